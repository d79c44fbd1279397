/*
 * Keeps the FLAC encode mode (default FLAC_ENCODE_PCM_S16) and lists FLAC encode modes by count
 * and description through the DJ member of the recorder passed to Init. Each query records its
 * status in that recorder's m_errorLast.
 */
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5B4BBE1B-9185-43CE-92EB-BCEC6450D6BA")]
	[ProgId("AudioSoundRecorderApi.EncodeFLAC")]

	public class EncodeFLAC : IEncodeFLAC
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal enumFLACEncodeModes m_nEncodeMode;


		public EncodeFLAC()
		{
			m_nEncodeMode = enumFLACEncodeModes.FLAC_ENCODE_PCM_S16;
		}

		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;
		}

		public enumFLACEncodeModes EncodeMode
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


		public short GetEncodeModesCount()
		{
			// A count must be positive. Otherwise the same value becomes the last error and is
			// returned, so callers test for a result above zero.
			short nResult = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_FLAC);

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
			// The 1024-char buffer is cut at trailing nulls and spaces, and an empty string is
			// returned on failure.
			char[] pBuffer = new char[1024];

			int nErrCode = m_recorder.DJ.GetEncodeModeDescDotNet((int)enumEncodingFormats.ENCODING_FORMAT_FLAC, nEncodeModeIndex, pBuffer, 1024);
			
			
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
	}
}
