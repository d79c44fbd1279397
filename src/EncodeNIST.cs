/*
 * Holds the NIST encode-mode setting, which starts as NIST_ENCODE_PCM_S16, and lets COM clients
 * list the NIST encoder's modes through IEncodeNIST. Both queries pass G_ENCODENIST_INDEX to
 * m_recorder.DJ and leave their outcome in m_recorder.m_errorLast, so Init must run first.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeNIST")]
    [Guid("882E20B6-FE58-41CD-AE63-AA77E9FE3A91")]
    [ComVisible(true)]
    public class EncodeNIST : IEncodeNIST
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumNISTEncodeModes m_nEncodeMode;

        public EncodeNIST()
        {
            m_nEncodeMode = enumNISTEncodeModes.NIST_ENCODE_PCM_S16;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumNISTEncodeModes EncodeMode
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
        /// A positive value is returned as the count. Zero or a negative value is stored as the
        /// error code and returned, so callers test the sign.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODENIST_INDEX);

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
        /// Builds the string from the whole 1024-char buffer, then trims the NUL padding and
        /// whitespace. On failure it returns an empty string and leaves the code in m_errorLast.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODENIST_INDEX, nEncodeModeIndex, szDesc, 1024);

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
