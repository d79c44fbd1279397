/*
 * Holds the Ogg encoder settings that the owning recorder reads through the internal fields, and
 * lets COM clients list the Ogg encoder's modes through IEncodeOGG. The starting mode is
 * quality-based, with quality 3.0, bitrate and resample frequency -1, no downmix and an empty
 * custom string. The two queries forward to m_recorder.DJ with G_ENCODEOGG_INDEX and record their
 * outcome in m_recorder.m_errorLast. They depend on Init having supplied the recorder.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeOGG")]
    [Guid("27042F93-7ADC-4D0E-B8E7-8ABE03969253")]
    [ComVisible(true)]
    public class EncodeOGG : IEncodeOGG
    {
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// These fields are internal, so assembly code reads them directly. The property setters
        /// store any value, including out-of-range quality, bitrate or frequency, without checks.
        /// </summary>
        internal enumOggEncodeModes m_nEncodeMode;
        internal float m_fQuality;
        internal int m_nBitrate;
        internal string m_strCustomString;
        internal bool m_bDownmix;
        internal int m_nResampleFrequency;

        public EncodeOGG()
        {
            m_nEncodeMode = enumOggEncodeModes.OGG_ENCODE_QUALITY;
            m_fQuality = 3.0f;
            m_nBitrate = -1;
            m_strCustomString = "";
            m_bDownmix = false;
            m_nResampleFrequency = -1;
        }

        /// <summary>
        /// Without this call m_recorder stays null and both query methods throw
        /// NullReferenceException.
        /// </summary>
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumOggEncodeModes EncodeMode
        {
            set
            {
                m_nEncodeMode = value;
            }

            get
            {
                return m_nEncodeMode;
            }
        }

        public float Quality
        {
            set
            {
                m_fQuality = value;
            }

            get
            {
                return m_fQuality;
            }
        }

        public int Bitrate
        {
            set
            {
                m_nBitrate = value;
            }

            get
            {
                return m_nBitrate;
            }
        }

        public string CustomString
        {
            set
            {
                m_strCustomString = value;
            }

            get
            {
                return m_strCustomString;
            }
        }

        public bool Downmix
        {
            set
            {
                m_bDownmix = value;
            }

            get
            {
                return m_bDownmix;
            }
        }

        public int ResampleFrequency
        {
            set
            {
                m_nResampleFrequency = value;
            }

            get
            {
                return m_nResampleFrequency;
            }
        }

        /// <summary>
        /// A positive result clears the last error and is returned. Zero or a negative result
        /// becomes the stored error code and is returned as that code's Int16 value.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEOGG_INDEX);

            if (nCount > 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nCount;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nCount;
                return (Int16)m_recorder.m_errorLast;
            }
        }

        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            // The fresh array is all NULs, so after the callee writes its text, TrimEnd('\0')
            // removes the unused tail before Trim removes surrounding whitespace.
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEOGG_INDEX, nEncodeModeIndex, szDesc, 1024);

            if (nError == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                string s = new string(szDesc);
                s = s.TrimEnd('\0').Trim();
                return s;
            }
            else
            {
                // A nonzero Int64 result is cast to the error enum and an empty string is
                // returned, so m_errorLast, not the string, signals failure.
                m_recorder.m_errorLast = (enumErrorCodes)nError;
                return "";
            }
        }
    }
}
