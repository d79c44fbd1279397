/*
 * Holds the ACM encoding choice (encode mode, codec index and codec format index) and forwards
 * codec queries and format-data calls to the DJ member of the recorder given to Init. Every method
 * except the two count queries stores its outcome in the recorder's m_errorLast, so that field
 * reflects only the latest such call. Init must run first, because m_recorder stays null until
 * then and every query would throw NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	/// <summary>
	/// ClassInterfaceType.None means COM clients reach this class only through IEncodeACM, and the
	/// fixed Guid and ProgId identify it to COM.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("225CB3CA-6D36-45BF-AAAF-B2B6680CF52D")]
	[ProgId("AudioSoundRecorderApi.EncodeACM")]

	public class EncodeACM : IEncodeACM
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal enumAcmEncodeModes m_nEncodeMode;
		internal short				m_nCodecIndex;
		internal short				m_nCodecFormatIndex;


		/// <summary>
		/// Defaults select encoding by codec index, with codec 0 and format 0. The properties below
		/// store any value without checking it.
		/// </summary>
		public EncodeACM()
		{
			m_nEncodeMode		= enumAcmEncodeModes.ACM_ENCODE_USE_CODEC_INDEX;
			m_nCodecIndex		= 0;
			m_nCodecFormatIndex	= 0;
		}

		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;
		}

		public enumAcmEncodeModes EncodeMode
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

		public short CodecIndex
		{
			get
			{
				return m_nCodecIndex;
			}

			set
			{
				m_nCodecIndex = value;
			}
		}

		public short CodecFormatIndex
		{
			get
			{
				return m_nCodecFormatIndex;
			}

			set
			{
				m_nCodecFormatIndex = value;
			}
		}


		public enumErrorCodes InitCodecs()
		{
			// The raw integer result is cast to enumErrorCodes, kept as the last error and
			// returned.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ACMCreate();
			return m_recorder.m_errorLast;
		}


		public int GetCodecsCount()
		{
			return m_recorder.DJ.ACMGetCodecsCount();
		}


		public string GetCodecDesc(short nCodecIndex)
		{
			// The text is read into a fixed 1024-char buffer and trimmed of trailing nulls and
			// then whitespace, so "abc" followed by 1021 null chars gives "abc". On failure an
			// empty string is returned with the code in m_errorLast, which is the only way to tell
			// a failure from an empty description.
			char[] pBuffer = new char[1024];

			int nErrCode = m_recorder.DJ.ACMGetCodecDescDotNet(nCodecIndex, pBuffer, 1024);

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


		public int GetCodecFormatsCount(short nCodecIndex)
		{
			return m_recorder.DJ.ACMGetCodecFormatsCount(nCodecIndex);
		}


		public string GetCodecFormatDesc(short nCodecIndex, short nCodecFormatIndex)
		{
			// Same buffer and trimming rules as GetCodecDesc, but keyed by both codec and format
			// index.
			char[] pBuffer = new char[1024];

			int nErrCode = m_recorder.DJ.ACMGetCodecFormatDescDotNet(nCodecIndex, nCodecFormatIndex, pBuffer, 1024);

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


		public enumErrorCodes GetCodecFormatWavDataLength(short nCodecIndex, short nFormatIndex, ref int sizeWavData)
		{
			// sizeWavData is passed by ref so the call can write a length back, and that length
			// can then size the byte array handed to GetCodecFormatWavData.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ACMGetCodecFormatWavDataLength(nCodecIndex, nFormatIndex, ref sizeWavData);
			return m_recorder.m_errorLast;
		}


		public enumErrorCodes GetCodecFormatWavData(short nCodecIndex, short nFormatIndex, byte[] pWavData, int sizeWavData)
		{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ACMGetCodecFormatWavData(nCodecIndex, nFormatIndex, pWavData, sizeWavData);
			return m_recorder.m_errorLast;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes GetCodecFormatWavData(short nCodecIndex, short nFormatIndex, IntPtr pWavData, int sizeWavData)
		{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ACMGetCodecFormatWavData(nCodecIndex, nFormatIndex, pWavData, sizeWavData);
			return m_recorder.m_errorLast;
		}


		public enumErrorCodes SetCodecFormatWavData(byte[] pWavData, int sizeWavData)
		{
			// The target index is the recorder's index plus 1000, cast to short, so recorder index
			// 2 passes 1002.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.SetCodecFormatWavData((short)(m_recorder.m_nRecorderIndex + 1000), pWavData, sizeWavData);
			return m_recorder.m_errorLast;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SetCodecFormatWavData(IntPtr pWavData, int sizeWavData)
		{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.SetCodecFormatWavData((short)(m_recorder.m_nRecorderIndex + 1000), pWavData, sizeWavData);
			return m_recorder.m_errorLast;
		}



	}
}
