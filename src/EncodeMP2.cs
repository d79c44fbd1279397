/*
 * Holds the MP2 settings (encode mode, constant bitrate, custom string and downmix flag) and
 * answers queries about MP2 encode modes and the bitrates on offer, either for an input device's
 * format or for a frequency. All queries go through the DJ member of the recorder set in Init and
 * leave their outcome in its m_errorLast. The count and bitrate queries share one rule: a positive
 * result is the answer, and anything else is an error code that is stored and returned unchanged.
 */
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("593F3609-ED35-4240-9386-F3330192A564")]
	[ProgId("AudioSoundRecorderApi.EncodeMP2")]

	public class EncodeMP2 : IEncodeMP2
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal enumMp2EncodeModes m_nEncodeMode;
		internal int m_nCBR;
		internal string m_strCustomString;
		internal bool m_bDownmix;


		/// <summary>
		/// Defaults are MP2_ENCODE_CBR, a CBR of -1, no downmix, and an empty custom string rather
		/// than null.
		/// </summary>
		public EncodeMP2()
		{
			m_nEncodeMode		= enumMp2EncodeModes.MP2_ENCODE_CBR;
			m_nCBR				= -1;
			m_bDownmix			= false;
			m_strCustomString	= "";
		}

		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;
		}

		public enumMp2EncodeModes EncodeMode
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
		
		public string CustomString
		{
			get
			{
				return m_strCustomString;
			}

			set
			{
				m_strCustomString = value;
			}
		}
		
		public bool Downmix
		{
			get
			{
				return m_bDownmix;
			}

			set
			{
				m_bDownmix = value;
			}
		}


		public short GetEncodeModesCount()
		{
			short nResult = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_MP2);

			if (nResult > 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nResult;
			}
			
			m_recorder.m_errorLast = (enumErrorCodes)nResult;
			return (short)m_recorder.m_errorLast;
		}


		public string GetEncodeModeDesc(short nEncodeModeIndex)
		{
			char[] pBuffer = new char[1024];

			// The text is trimmed of trailing nulls and whitespace, and failure returns an empty
			// string with the code in m_errorLast.
			int nErrCode = m_recorder.DJ.GetEncodeModeDescDotNet((int)enumEncodingFormats.ENCODING_FORMAT_MP2, nEncodeModeIndex, pBuffer, 1024);
			
			
			if (nErrCode == (int)enumErrorCodes.ERR_NOERROR)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				string str = (new string(pBuffer));
				str = str.TrimEnd('\0').Trim();
				return str;
			}

			m_recorder.m_errorLast = (enumErrorCodes)nErrCode;
			return "";
		}


		public short GetTwoLameEncodingBitratesCount(short nInputDevice, short nFormatIndex)
		{
			// Counts are looked up per input device and native format index, the same pair
			// GetTwoLameEncodingBitrate takes.
			short nBitratesCount = m_recorder.DJ.GetEncodingMp2BitratesCount(nInputDevice, nFormatIndex);

			if(nBitratesCount > 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nBitratesCount;
			}

			m_recorder.m_errorLast = (enumErrorCodes)nBitratesCount;
			return (short)m_recorder.m_errorLast;
		}


		public int GetTwoLameEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex)
		{
			// The result is an int, so an error code comes back widened from its enum value, and a
			// bitrate of zero is treated as an error.
			int nBitrate = m_recorder.DJ.GetEncodingMp2Bitrate(nInputDevice, nFormatIndex, nBitrateIndex);

			if(nBitrate > 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nBitrate;
			}

			m_recorder.m_errorLast = (enumErrorCodes)nBitrate;
			return (int)m_recorder.m_errorLast;
		}


		public short GetTwoLameEncodingBitratesCountEx(int nFrequency)
		{
			// The Ex variants take a frequency instead of a device and format pair. A call with
			// 44100 asks for the count at that frequency under the same positive-or-error rule.
			short nBitratesCount = m_recorder.DJ.GetEncodingMp2BitratesCountEx(nFrequency);

			if(nBitratesCount > 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nBitratesCount;
			}

			m_recorder.m_errorLast = (enumErrorCodes)nBitratesCount;
			return (short)m_recorder.m_errorLast;
		}


		public int GetTwoLameEncodingBitrateEx(int nFrequency, short nBitrateIndex)
		{
			// As with GetTwoLameEncodingBitrate, any result of zero or below is stored as the last
			// error and returned as is.
			int nBitrate = m_recorder.DJ.GetEncodingMp2BitrateEx(nFrequency, nBitrateIndex);

			if(nBitrate > 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nBitrate;
			}

			m_recorder.m_errorLast = (enumErrorCodes)nBitrate;
			return (int)m_recorder.m_errorLast;
		}
	}
}
