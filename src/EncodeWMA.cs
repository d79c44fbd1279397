/*
 * Keeps WMA encoding settings (mode, CBR, quality, profile) in four internal fields with defaults
 * from the constructor, and offers read-only queries that call DJ to list encode modes, bitrates,
 * VBR qualities, profiles and CBR values. Most queries follow one pattern: a positive result is
 * the answer and sets m_errorLast to ERR_NOERROR, and anything else is stored as the error and
 * returned as is. Some queries are keyed by input device and format index, while the Ex ones and
 * the CBR pair are keyed by frequency and channels. Init must run first, since every query goes
 * through the recorder's DJ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JalteBex;

namespace AudioSoundRecorderApi
{
    [ComVisible(true), Guid("3ED79859-0FD2-4DEC-961F-8C55021B3B2A"), ProgId("AudioSoundRecorderApi.EncodeWMA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EncodeWMA : IEncodeWMA
    {
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// Internal fields, reachable within the assembly without going through the properties,
        /// whose accessors store and return values unchecked.
        /// </summary>
        internal enumWmaEncodeModes m_nEncodeMode;
        internal int m_nCBR;
        internal int m_nQuality;
        internal int m_nProfile;

        public EncodeWMA()
        {
            m_nEncodeMode = enumWmaEncodeModes.WMA_ENCODE_VBR_QUALITY;
            // -1 is the starting CBR, kept until the property is set; nothing in this class checks
            // these defaults or sends them anywhere.
            m_nCBR = -1;
            m_nQuality = 100;
            m_nProfile = 0;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumWmaEncodeModes EncodeMode
        {
            get
            {
                return m_nEncodeMode;
            }
            set
            {
                m_nEncodeMode = value;
            }
        }

        public int CBR
        {
            get
            {
                return m_nCBR;
            }
            set
            {
                m_nCBR = value;
            }
        }

        public int Quality
        {
            get
            {
                return m_nQuality;
            }
            set
            {
                m_nQuality = value;
            }
        }

        public int Profile
        {
            get
            {
                return m_nProfile;
            }
            set
            {
                m_nProfile = value;
            }
        }

        //**************************************************************************************//
        //**************************************************************************************//
        //**************************************************************************************//

        public short GetEncodeModesCount()
        {
            short nResult = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_WMA);
            // Zero falls into the error branch too, so m_errorLast becomes (enumErrorCodes)0 while
            // 0 is returned; a count of 4 sets ERR_NOERROR and returns 4.
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public String GetEncodeModeDesc(short nEncodeModeIndex)
        {
            char[] chars = new char[1024];
            // The format goes as int here, while the count query uses short; on success the
            // 1024-char buffer is trimmed of its zero tail and whitespace.
            int nResult = m_recorder.DJ.GetEncodeModeDescDotNet((int)enumEncodingFormats.ENCODING_FORMAT_WMA, nEncodeModeIndex, chars, 1024);
            if (nResult == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String strDesc = new string(chars);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            // Failure falls through the if with no else, storing the code and returning an empty
            // string.
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingBitratesCount(short nInputDevice, short nFormatIndex)
        {
            // Same positive-is-success rule; the pair nInputDevice and nFormatIndex is also the
            // key for GetEncodingBitrate, which adds a bitrate index.
            short nResult = m_recorder.DJ.GetEncodingWmaBitratesCount(nInputDevice, nFormatIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaBitrate(nInputDevice, nFormatIndex, nBitrateIndex);
            // The bitrate itself is the return value, so a positive result doubles as the answer
            // and clears the error, while any value of 0 or less is stored as an error code.
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
        public short GetEncodingVBRQualitiesCount(short nInputDevice, short nFormatIndex)
        {
            // The VBR quality queries have the same shape as the bitrate pair: a count first, then
            // one value per index.
            short nResult = m_recorder.DJ.GetEncodingWmaVBRQualitiesCount(nInputDevice, nFormatIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingVBRQuality(short nInputDevice, short nFormatIndex, short nQualityIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaVBRQuality(nInputDevice, nFormatIndex, nQualityIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        /// <summary>
        /// Hidden from editor completion lists but public; it keys the lookup by frequency and
        /// channel count instead of device and format index.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public short GetEncodingBitratesCountEx(int nFrequency, short nChannels)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaBitratesCountEx(nFrequency, nChannels);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetEncodingBitrateEx(int nFrequency, short nChannels, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaBitrateEx(nFrequency, nChannels, nBitrateIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
        /// <summary>
        /// Unlike the bitrate Ex pair, the VBR Ex pair is not hidden from editor completion lists.
        /// </summary>
        public short GetEncodingVBRQualitiesCountEx(int nFrequency, short nChannels)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaVBRQualitiesCountEx(nFrequency, nChannels);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingVBRQualityEx(int nFrequency, short nChannels, short nQualityIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaVBRQualityEx(nFrequency, nChannels, nQualityIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        /// <summary>
        /// Returns DJ's value raw and leaves m_errorLast as it was, so the code from an earlier
        /// call may still be there.
        /// </summary>
        public short GetEncodingProfileCount()
        {
            return m_recorder.DJ.GetEncodingWmaProfileCount();
        }

        public String GetEncodingProfileInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref int nInfo, ref enumWmaEncodeModes nEncodeMode)
        {
            char[] chars = new char[1024];
            int nMode = 0;
            // nFrequency, nChannels and nInfo go straight to DJ by reference, while the mode comes
            // through the local nMode and reaches nEncodeMode only on success, so a failed call
            // leaves nEncodeMode untouched.
            int nResult = m_recorder.DJ.GetEncodingWmaProfileInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nInfo, ref nMode, chars, 1024);
            if (nResult == 0)
            {
                nEncodeMode = (enumWmaEncodeModes)nMode;
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String strDesc = new string(chars);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingProfileProCount()
        {
            // Same raw return as GetEncodingProfileCount, without updating m_errorLast.
            return m_recorder.DJ.GetEncodingWmaProfileProCount();
        }

        public String GetEncodingProfileProInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref short nBitsPerSample, ref int nInfo, ref enumWmaEncodeModes nEncodeMode)
        {
            char[] chars = new char[1024];
            int nMode = 0;
            // Like GetEncodingProfileInfo, plus nBitsPerSample, which is also written directly by
            // reference.
            int nResult = m_recorder.DJ.GetEncodingWmaProfileProInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nBitsPerSample, ref nInfo, ref nMode, chars, 1024);
            if (nResult == 0)
            {
                nEncodeMode = (enumWmaEncodeModes)nMode;
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String strDesc = new string(chars);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingCBRCount(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode)
        {
            // The mode is narrowed to short, and the same frequency, channels and mode triple keys
            // GetEncodingCBR, which adds the bitrate index.
            short nResult = m_recorder.DJ.GetEncodingWmaCBRCount(nFrequency, nChannels, (short)nEncodeMode);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingCBR(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaCBR(nFrequency, nChannels, (short)nEncodeMode, nBitrateIndex);
            // A positive value is the CBR bitrate, and zero or less is stored as the error code.
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
    };  // class EncodeWMA
}
