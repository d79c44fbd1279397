/*
 * Holds the SVX encode-mode setting, which starts as SVX_ENCODE_PCM_S16, and lets COM clients list
 * the SVX encoder's modes through IEncodeSVX. Both queries forward to m_recorder.DJ with
 * G_ENCODESVX_INDEX and record the outcome in m_recorder.m_errorLast, so Init must have run.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeSVX")]
    [Guid("87A9011C-4365-4BA9-BEAB-811D885C55DC")]
    [ComVisible(true)]
    public class EncodeSVX : IEncodeSVX
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumSVXEncodeModes m_nEncodeMode;

        public EncodeSVX()
        {
            m_nEncodeMode = enumSVXEncodeModes.SVX_ENCODE_PCM_S16;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumSVXEncodeModes EncodeMode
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
        /// A value above zero is the count and clears the error. Any other value is stored as the
        /// error code and returned, so callers test for a positive result.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODESVX_INDEX);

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
        /// The whole buffer is turned into a string, then trailing NULs and whitespace are cut. On
        /// failure it returns an empty string, with the code left in m_errorLast.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODESVX_INDEX, nEncodeModeIndex, szDesc, 1024);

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
