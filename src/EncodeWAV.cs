/*
 * Holds the WAV encode-mode setting, which starts as WAV_ENCODE_PCM_S16, and lets COM clients list
 * the WAV encoder's modes through IEncodeWAV. Both queries pass G_ENCODEWAV_INDEX to m_recorder.DJ
 * and record their outcome in m_recorder.m_errorLast, so Init has to run first.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeWAV")]
    [Guid("A6BD08B3-92E3-4473-B824-C5966D09D2C5")]
    [ComVisible(true)]
    public class EncodeWAV : IEncodeWAV
    {
        private AudioSoundRecorderApiObj m_recorder;

        internal enumWavEncodeModes m_nEncodeMode;

        public EncodeWAV()
        {
            m_nEncodeMode = enumWavEncodeModes.WAV_ENCODE_PCM_S16;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumWavEncodeModes EncodeMode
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
        /// A positive count is returned and clears the error. Zero or a negative value is kept as
        /// the error code and returned, so callers check the sign.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEWAV_INDEX);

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
        /// Converts the full 1024-char buffer, removing trailing NULs and then whitespace. If the
        /// call fails, the error goes into m_errorLast and an empty string is returned.
        /// </summary>
        public string GetEncodeModeDesc(Int16 nEncodeModeIndex)
        {
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEWAV_INDEX, nEncodeModeIndex, szDesc, 1024);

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
