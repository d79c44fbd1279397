/*
 * Holds the MP3 encoder settings that an owning AudioSoundRecorderApiObj reads through the
 * internal fields, and lets COM clients query the encoder's modes and its available bitrates.
 * Bitrates can be queried per input device and format, or per sample frequency. Each query
 * forwards to m_recorder.DJ and records its outcome in the shared m_recorder.m_errorLast, so
 * callers check that field after every call. The property accessors only store and return values
 * and validate nothing.
 */
using System;

using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach these members
    /// only through IEncodeMP3. The ProgId and Guid are the identity under which COM registration
    /// exposes the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AudioSoundRecorderApi.EncodeMP3")]
    [Guid("892B8772-E6E3-4012-863B-423CD8033809")]
    [ComVisible(true)]
    public class EncodeMP3 : IEncodeMP3
    {
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// These fields are internal, so other types in the assembly can read the settings directly
        /// instead of going through the properties.
        /// </summary>
        internal enumMp3EncodeModes m_nEncodeMode;
        internal enumMp3EncodePresets m_nPreset;
        internal int m_nCBR;
        internal int m_nABR;
        internal string m_strCustomString;
        internal bool m_bDownmix;

        public EncodeMP3()
        {
            m_nEncodeMode = enumMp3EncodeModes.MP3_ENCODE_PRESETS;
            m_nPreset = enumMp3EncodePresets.MP3_PRESET_STANDARD;
            m_nABR = -1;
            m_nCBR = -1;
            m_bDownmix = false;
            m_strCustomString = "";
        }

        /// <summary>
        /// Every query method dereferences m_recorder, so calling one before Init throws
        /// NullReferenceException. Calling Init again makes later errors land in the new recorder.
        /// </summary>
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumMp3EncodeModes EncodeMode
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
                m_nCBR = value;
            }

            get
            {
                return m_nCBR;
            }
        }

        public enumMp3EncodePresets Preset
        {
            set
            {
                m_nPreset = value;
            }

            get
            {
                return m_nPreset;
            }
        }

        public int ABR
        {
            set
            {
                m_nABR = value;
            }

            get
            {
                return m_nABR;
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

        public bool Downmix
        {
            set
            {
                m_bDownmix = value;
            }

            get
            {
                return m_bDownmix;
            }
        }

        /// <summary>
        /// A positive result is a count and clears the last error. Zero or a negative value is
        /// treated as an error code: it is stored in m_errorLast and returned through the same
        /// cast. For example, -3 is stored as (enumErrorCodes)(-3) and returned as -3, so callers
        /// can test the sign.
        /// </summary>
        public Int16 GetEncodeModesCount()
        {
            Int16 nCount = m_recorder.DJ.GetEncodeModesCount(enumClassIndex.G_ENCODEMP3_INDEX);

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
            // The buffer length is passed along with the buffer so the callee knows its capacity.
            // A zero return means success.
            char[] szDesc = new char[1024];

            Int64 nError = m_recorder.DJ.GetEncodeModeDescDotNet(
                enumClassIndex.G_ENCODEMP3_INDEX, nEncodeModeIndex, szDesc, 1024);

            if (nError == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                // new string copies all 1024 chars, including the unused NUL tail. Trailing NULs
                // are stripped first and then surrounding whitespace, so " Stereo" followed by
                // NULs becomes "Stereo".
                string s = new string(szDesc);
                s = s.TrimEnd('\0').Trim();
                return s;
            }
            else
            {
                // An empty string can also come from a successful call, so only m_errorLast tells
                // failure from success.
                m_recorder.m_errorLast = (enumErrorCodes)nError;
                return "";
            }
        }

        /// <summary>
        /// Uses the same sign convention as GetEncodeModesCount, but the count depends on the
        /// chosen input device and format index.
        /// </summary>
        public Int16 GetLameEncodingBitratesCount(Int16 nInputDevice, Int16 nFormatIndex)
        {
            Int16 nCount = m_recorder.DJ.GetEncodingMp3BitratesCount(nInputDevice, nFormatIndex);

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
        /// nBitrateIndex picks one entry of the list counted by GetLameEncodingBitratesCount for
        /// the same device and format. A positive value is the bitrate; anything else is an error
        /// code returned as Int32.
        /// </summary>
        public Int32 GetLameEncodingBitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex)
        {
            Int32 nBitrate = m_recorder.DJ.GetEncodingMp3Bitrate(nInputDevice, nFormatIndex, nBitrateIndex);

            if (nBitrate > 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nBitrate;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nBitrate;
                return (Int32)m_recorder.m_errorLast;
            }
        }

        public Int16 GetLameEncodingBitratesCountEx(Int32 nFrequency)
        {
            Int16 nCount = m_recorder.DJ.GetEncodingMp3BitratesCountEx(nFrequency);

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
        /// Pairs with GetLameEncodingBitratesCountEx for the same nFrequency, with the same
        /// positive-or-error rule.
        /// </summary>
        public Int32 GetLameEncodingBitrateEx(Int32 nFrequency, Int16 nBitrateIndex)
        {
            Int32 nBitrate = m_recorder.DJ.GetEncodingMp3BitrateEx(nFrequency, nBitrateIndex);

            if (nBitrate > 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nBitrate;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nBitrate;
                return (Int32)m_recorder.m_errorLast;
            }
        }
    }
}
