/*
 * Stores the AU encode mode (default AU_ENCODE_PCM_S16) and queries the count and names of AU
 * encode modes through the DJ member of the recorder given to Init. Each query writes its outcome
 * to the recorder's shared m_errorLast.
 */
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("84BCCA42-171A-45E8-88FF-ABF3EA1B2BC3")]
	[ProgId("AudioSoundRecorderApi.EncodeAU")]

	public class EncodeAU : IEncodeAU
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal enumAUEncodeModes m_nEncodeMode;

		public EncodeAU()
		{
			m_nEncodeMode = enumAUEncodeModes.AU_ENCODE_PCM_S16;
		}

		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;
		}

		public enumAUEncodeModes EncodeMode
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
			// Only a result above zero is a count. Any other value is kept as the last error and
			// returned as is.
			short nResult = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_AU);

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
			// The name is read into a 1024-char buffer and trimmed of trailing nulls and
			// whitespace. A failure yields an empty string.
			char[] pBuffer = new char[1024];

			int nErrCode = m_recorder.DJ.GetEncodeModeDescDotNet((int)enumEncodingFormats.ENCODING_FORMAT_AU, nEncodeModeIndex, pBuffer, 1024);
			
			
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
