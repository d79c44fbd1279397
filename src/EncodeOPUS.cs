/*
 * Holds the Opus encode mode, downmix mode, bitrate and custom string for the owning recorder. It
 * also lets COM clients list the Opus encoder's modes through IEncodeOPUS. Both queries forward to
 * m_recorder.DJ with G_ENCODEOPUS_INDEX and leave their result code in m_recorder.m_errorLast.
 * Init must be called before either query.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeOPUS")]
    [Guid("E63D70BA-DA08-47C5-8181-AB8D9354AAC1")]
    [ComVisible(true)]
    public class EncodeOPUS : IEncodeOPUS
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumOpusEncodeModes m_nEncodeMode;
        internal enumOpusDownmixModes m_nDownmixMode;

        internal int m_nBitrate;
        internal string m_strCustomString;

        /// <summary>
        /// The constructor assigns nothing, so both enums start at their zero value, Bitrate at 0
        /// and CustomString at null. The other encoders' constructors set explicit defaults, and
        /// callers reading CustomString here can get null.
        /// </summary>
        public EncodeOPUS()
        {
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumOpusEncodeModes EncodeMode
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

        public enumOpusDownmixModes DownmixMode
        {
            set
            {
                m_nDownmixMode = value;
            }

            get
            {
                return m_nDownmixMode;
            }
        }

        /// <summary>
        /// A positive count clears the error. Zero or a negative value is stored as the error code
        /// and returned, so a result of 0 or less means failure.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEOPUS_INDEX);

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
            // The 1024-char buffer and its length go to the callee. On success the NUL padding and
            // surrounding whitespace are trimmed off. On a nonzero result the code is stored and
            // an empty string returned.
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEOPUS_INDEX, nEncodeModeIndex, szDesc, 1024);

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
