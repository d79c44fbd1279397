/*
 * Holds the W64 encode-mode setting and lets COM clients list the W64 encoder's modes through
 * IEncodeW64. Both queries forward to m_recorder.DJ with G_ENCODEW64_INDEX and store their outcome
 * in m_recorder.m_errorLast, so Init must be called first.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeW64")]
    [Guid("83F42DAF-A8E0-41BD-82B9-A6A0B491CBA6")]
    [ComVisible(true)]
    public class EncodeW64 : IEncodeW64
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumW64EncodeModes m_nEncodeMode;

        /// <summary>
        /// The constructor sets nothing, so the mode starts at the enum's zero value rather than an
        /// explicitly chosen one.
        /// </summary>
        public EncodeW64()
        {
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumW64EncodeModes EncodeMode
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

        /// <summary>
        /// Counts above zero clear the error. Zero or a negative value is stored as the error code
        /// and returned.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEW64_INDEX);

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

        /// <summary>
        /// Strips the NUL padding and whitespace from the 1024-char buffer on success. Otherwise it
        /// stores the code and returns an empty string.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEW64_INDEX, nEncodeModeIndex, szDesc, 1024);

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
