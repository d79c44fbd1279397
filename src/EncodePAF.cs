/*
 * Holds the PAF encode-mode setting, which starts as PAF_ENCODE_PCM_S16, and lets COM clients list
 * the PAF encoder's modes through IEncodePAF. Both queries go to m_recorder.DJ with
 * G_ENCODEPAF_INDEX and store their outcome in m_recorder.m_errorLast, which requires Init
 * beforehand.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodePAF")]
    [Guid("D0445823-905B-4FAE-BB60-C9574ABD6822")]
    [ComVisible(true)]
    public class EncodePAF : IEncodePAF
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumPAFEncodeModes m_nEncodeMode;

        public EncodePAF()
        {
            m_nEncodeMode = enumPAFEncodeModes.PAF_ENCODE_PCM_S16;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumPAFEncodeModes EncodeMode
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
        /// A result above zero is the count. Any other value is kept as the error code and
        /// returned, so callers check for a positive value.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEPAF_INDEX);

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
        /// Converts the full 1024-char buffer, strips trailing NULs and then whitespace. If the
        /// call fails, the error is stored and an empty string comes back.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEPAF_INDEX, nEncodeModeIndex, szDesc, 1024);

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
