/*
 * Stores AAC+ encoding settings (mode, CBR value, custom string) in internal fields defaulted by
 * the constructor and exposed through unchecked properties, and queries AAC+ encode modes through
 * DJ with ENCODING_FORMAT_AAC_PLUS. Init must run before either query method, and both leave their
 * outcome in the recorder's m_errorLast.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeAACPlus")]
    [Guid("31B9E461-EAD2-45B6-B6E0-087416CD290B")]
    [ComVisible(true)]
    public class EncodeAACPlus : IEncodeAACPlus
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumAacPlusEncodeModes m_nEncodeMode;
        internal int m_nEncodeCBR;
        internal string m_strCustomString;

        /// <summary>
        /// The defaults apply to each new instance, and nothing in this class sends them anywhere.
        /// </summary>
        public EncodeAACPlus()
        {
            m_nEncodeMode = enumAacPlusEncodeModes.AACPLUS_ENCODE_MPEG4_HE;
            // Stays -1 until CBR is assigned, and the setter accepts any int.
            m_nEncodeCBR = -1;
            m_strCustomString = "";
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumAacPlusEncodeModes EncodeMode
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

        public int CBR
        {
            set
            {
                m_nEncodeCBR = value;
            }

            get
            {
                return m_nEncodeCBR;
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
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_AAC_PLUS);

            // A positive value is the count; anything else, zero included, becomes m_errorLast and
            // is returned unchanged, so callers test for values above zero.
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

            // Only 0 is success; on failure the empty string is returned and the code sits in
            // m_errorLast.
            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                (short)enumEncodingFormats.ENCODING_FORMAT_AAC_PLUS, nEncodeModeIndex, szDesc, 1024);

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
