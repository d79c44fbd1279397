/*
 * Keeps the CAF encode mode (default CAF_ENCODE_PCM_S16) and asks the DJ member of the recorder
 * set in Init how many CAF encode modes there are and how each is described. Results are mirrored
 * into the recorder's shared m_errorLast.
 */
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CC687EBB-C0BB-47E3-8B84-7FDB253B7D90")]
	[ProgId("AudioSoundRecorderApi.EncodeCAF")]

	public class EncodeCAF : IEncodeCAF
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal enumCAFEncodeModes m_nEncodeMode;


		public EncodeCAF()
		{
			m_nEncodeMode = enumCAFEncodeModes.CAF_ENCODE_PCM_S16;
		}

		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;
		}

		public enumCAFEncodeModes EncodeMode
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
			// Values above zero are counts. Zero or below is cast to enumErrorCodes, stored and
			// handed back unchanged.
			short nResult = m_recorder.DJ.GetEncodeModesCount((short)enumEncodingFormats.ENCODING_FORMAT_CAF);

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
			// An empty string means failure, and the reason is only in m_errorLast.
			char[] pBuffer = new char[1024];

			int nErrCode = m_recorder.DJ.GetEncodeModeDescDotNet((int)enumEncodingFormats.ENCODING_FORMAT_CAF, nEncodeModeIndex, pBuffer, 1024);
			
			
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
