/*
 * Holds AAC encoding settings for a recorder in four plain fields whose defaults are set by the
 * constructor, and answers questions about AAC encode modes by calling DJ with
 * ENCODING_FORMAT_AAC. The properties only read and write the fields. The two query methods need
 * Init to have run first and report their outcome in the recorder's m_errorLast.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeAAC")]
    [Guid("A9D15C76-044D-4D44-B05A-A35037A7AA73")]
    [ComVisible(true)]
    public class EncodeAAC : IEncodeAAC
    {
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// Internal, so code elsewhere in the assembly can read the settings directly; the
        /// properties below store values without any range check.
        /// </summary>
        internal enumAacEncodeModes m_nEncodeMode;
        internal float m_fQuality;
        internal bool m_bWrapInMP4;
        internal string m_strCustomString;

        public EncodeAAC()
        {
            m_nEncodeMode = enumAacEncodeModes.AAC_ENCODE_VBR_QUALITY;
            m_fQuality = 100.0f;
            m_bWrapInMP4 = false;
            m_strCustomString = "";
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumAacEncodeModes EncodeMode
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

        public bool WrapInMP4
        {
            set
            {
                m_bWrapInMP4 = value;
            }

            get
            {
                return m_bWrapInMP4;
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

        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_AAC);

            // Only a positive count is success; zero or a negative result is stored as the error
            // code and returned as is, so -3 comes back as -3.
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
            char[] szDesc = new char[1024];

            // The result is held in an Int64, and 0 alone means success; the description is then
            // trimmed of its zero tail and surrounding whitespace.
            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                (short)enumEncodingFormats.ENCODING_FORMAT_AAC, nEncodeModeIndex, szDesc, 1024);

            if (nError == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                string s = new string(szDesc);
                s = s.TrimEnd('\0').Trim();
                return s;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nError;
                return "";
            }
        }
    }
}
