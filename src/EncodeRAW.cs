/*
 * Holds the raw-audio encode mode, which starts as RAW_ENCODE_PCM_S16, and a byte-order flag,
 * which starts false. It lets COM clients list the raw encoder's modes through IEncodeRAW. Both
 * queries forward to m_recorder.DJ with G_ENCODERAW_INDEX and record their outcome in
 * m_recorder.m_errorLast, so Init must run first.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeRAW")]
    [Guid("AABA0653-4F04-42C0-BAAB-16179E7817DD")]
    [ComVisible(true)]
    public class EncodeRAW : IEncodeRAW
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumRAWEncodeModes m_nEncodeMode;

        /// <summary>
        /// This field is internal like the mode, so the owning recorder can read the byte-order
        /// choice directly.
        /// </summary>
        internal bool m_bUseBigEndian;

        public EncodeRAW()
        {
            m_nEncodeMode = enumRAWEncodeModes.RAW_ENCODE_PCM_S16;
            m_bUseBigEndian = false;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumRAWEncodeModes EncodeMode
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

        public bool UseBigEndian
        {
            set
            {
                m_bUseBigEndian = value;
            }

            get
            {
                return m_bUseBigEndian;
            }
        }

        /// <summary>
        /// A positive count clears the error. Zero or a negative value is treated as an error code,
        /// stored and returned, so the result's sign tells success.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODERAW_INDEX);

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
        /// Reads the description into a 1024-char buffer and trims the NUL padding and whitespace.
        /// On a nonzero result it stores the code and returns an empty string.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODERAW_INDEX, nEncodeModeIndex, szDesc, 1024);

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
