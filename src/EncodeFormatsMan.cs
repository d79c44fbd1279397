/*
 * Gathers one settings object per output format, the format chosen for recording, CD ripping and
 * exporting, and the resampling settings. The constructor creates all 21 encoder objects with
 * their own defaults, and Init then gives each the same recorder, so they all share that
 * recorder's m_errorLast and cannot be queried before Init. Besides plain properties, two queries
 * list the native record formats of an input device through the recorder's DJ member.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("ED7F0B5F-AF73-476F-A847-9E2CA231B02D")]
	[ProgId("AudioSoundRecorderApi.EncodeFormatsMan")]

	public class EncodeFormatsMan : IEncodeFormatsMan
	{
		private AudioSoundRecorderApiObj m_recorder;
		/// <summary>
		/// Each target format defaults to ENCODING_FORMAT_WAV, and the properties accept any value
		/// unchecked.
		/// </summary>
		internal enumEncodingFormats m_nForRecording;
		internal enumEncodingFormats m_nForCdRipping;
		internal enumEncodingFormats m_nForExporting;
		

		/// <summary>
		/// Resampling defaults to RESAMPLE_MODE_CUSTOM_FORMAT at 44100 with 2 channels, and the
		/// native format index starts at -1.
		/// </summary>
		internal enumResampleModes m_nResampleMode;
		internal short m_nResampleNativeFormat;
		internal int   m_nResampleCustomFrequency;
		internal short m_nResampleCustomChannels;




		/// <summary>
		/// These are public fields, so a caller can replace an encoder. An object assigned after
		/// Init never receives the recorder, and setting a field to null before Init makes Init
		/// throw NullReferenceException.
		/// </summary>
		public EncodeWAV		WAV;
		public EncodeWMA		WMA;
		public EncodeMP3		MP3;
		public EncodeOGG		OGG;
		public EncodeAAC		AAC;
		public EncodeACM		ACM;
		public EncodeW64		W64;
		public EncodeAIFF		AIFF;
		public EncodeAU			AU;
		public EncodePAF		PAF;
		public EncodeSVX		SVX;
		public EncodeNIST		NIST;
		public EncodeVOC		VOC;
		public EncodeIRCAM		IRCAM;
		public EncodePVF		PVF;
		public EncodeCAF		CAF;
		public EncodeRAW		RAW;
		public EncodeFLAC		FLAC;
		public EncodeMP2		MP2;
		public EncodeOPUS		OPUS;
		public EncodeAACPlus	AACPlus;




		/// <summary>
		/// Each hidden getter returns whatever the field of the same name holds.
		/// EditorBrowsable(Never) keeps these getters out of editor completion lists.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeWAV WAVGet() { return WAV; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeWMA WMAGet() { return WMA; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeMP3 MP3Get() { return MP3; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeOGG OGGGet() { return OGG; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeAAC AACGet() { return AAC; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeACM ACMGet() { return ACM; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeW64 W64Get() { return W64; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeAIFF AIFFGet() { return AIFF; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeAU AUGet() { return AU; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodePAF PAFGet() { return PAF; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeSVX SVXGet() { return SVX; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeNIST NISTGet() { return NIST; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeVOC VOCGet() { return VOC; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeIRCAM IRCAMGet() { return IRCAM; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodePVF PVFGet() { return PVF; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeCAF CAFGet() { return CAF; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeRAW RAWGet() { return RAW; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeFLAC FLACGet() { return FLAC; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeMP2 MP2Get() { return MP2; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeOPUS OPUSGet() { return OPUS; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EncodeAACPlus AACPlusGet() { return AACPlus; }


		/// <summary>
		/// Because the encoders are created here rather than in Init, their fields and settings can
		/// be read and set before Init, though none of their queries can run until then.
		/// </summary>
		public EncodeFormatsMan()
		{
			m_nForRecording				=	enumEncodingFormats.ENCODING_FORMAT_WAV;
			m_nForCdRipping				=	enumEncodingFormats.ENCODING_FORMAT_WAV;
			m_nForExporting				=	enumEncodingFormats.ENCODING_FORMAT_WAV;

			m_nResampleMode				=	enumResampleModes.RESAMPLE_MODE_CUSTOM_FORMAT;
			m_nResampleNativeFormat		=	-1;
			m_nResampleCustomFrequency	=	44100;
			m_nResampleCustomChannels	=	2;




			WAV		= new EncodeWAV();
			WMA		= new EncodeWMA();
			MP3		= new EncodeMP3();
			OGG		= new EncodeOGG();
			AAC		= new EncodeAAC();
			ACM		= new EncodeACM();
			W64		= new EncodeW64();
			AIFF	= new EncodeAIFF();
			AU		= new EncodeAU();
			PAF		= new EncodePAF();
			SVX		= new EncodeSVX();
			NIST	= new EncodeNIST();
			VOC		= new EncodeVOC();
			IRCAM	= new EncodeIRCAM();
			PVF		= new EncodePVF();
			CAF		= new EncodeCAF();
			RAW		= new EncodeRAW();
			FLAC	= new EncodeFLAC();
			MP2		= new EncodeMP2();
			OPUS	= new EncodeOPUS();
			AACPlus	= new EncodeAACPlus();

		}

		/// <summary>
		/// All 21 encoders are given the same recorder reference, so an error written by any one of
		/// them overwrites the last error seen through the others.
		/// </summary>
		internal void Init(AudioSoundRecorderApiObj sender)
		{
			m_recorder = sender;

			WAV.Init(m_recorder);			
			WMA.Init(m_recorder);			
			MP3.Init(m_recorder);			
			OGG.Init(m_recorder);			
			AAC.Init(m_recorder);			
			ACM.Init(m_recorder);			
			W64.Init(m_recorder);			
			AIFF.Init(m_recorder);			
			AU.Init(m_recorder);			
			PAF.Init(m_recorder);			
			SVX.Init(m_recorder);			
			NIST.Init(m_recorder);			
			VOC.Init(m_recorder);			
			IRCAM.Init(m_recorder);			
			PVF.Init(m_recorder);			
			CAF.Init(m_recorder);			
			RAW.Init(m_recorder);			
			FLAC.Init(m_recorder);			
			MP2.Init(m_recorder);			
			OPUS.Init(m_recorder);			
			AACPlus.Init(m_recorder);			
		}



		public enumEncodingFormats ForRecording
		{
			get
			{
				return m_nForRecording;
			}

			set
			{
				m_nForRecording = value;
			}
		}

		public enumEncodingFormats ForCdRipping
		{
			get
			{
				return m_nForCdRipping;
			}

			set
			{
				m_nForCdRipping = value;
			}
		}

		public enumEncodingFormats ForExporting
		{
			get
			{
				return m_nForExporting;
			}

			set
			{
				m_nForExporting = value;
			}
		}




		public enumResampleModes ResampleMode
		{
			get
			{
				return m_nResampleMode;
			}

			set
			{
				m_nResampleMode = value;
			}
		}
		
		public short ResampleNativeFormat
		{
			get
			{
				return m_nResampleNativeFormat;
			}

			set
			{
				m_nResampleNativeFormat = value;
			}
		}
		
		public int ResampleCustomFrequency
		{
			get
			{
				return m_nResampleCustomFrequency;
			}

			set
			{
				m_nResampleCustomFrequency = value;
			}
		}
		
		public short ResampleCustomChannels
		{
			get
			{
				return m_nResampleCustomChannels;
			}

			set
			{
				m_nResampleCustomChannels = value;
			}
		}


		public short ResampleNativeFormatsGetCount(short nInputDevice)
		{
			// Unlike the encoder mode counts, zero is accepted here as a valid count. Only a
			// negative result is treated as an error code, stored and returned unchanged.
			short nResult = m_recorder.DJ.GetSupportedRecordFormatsCount(nInputDevice);

			if(nResult >= 0)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return nResult;
			}

			m_recorder.m_errorLast = (enumErrorCodes)(int)nResult;
			return (short)m_recorder.m_errorLast;
		}


		public string ResampleNativeFormatGetDesc(short nInputDevice, short nFormatIndex)
		{
			char[] pBuffer = new char[1024];
		
			// The status comes back unsigned and is compared with ERR_NOERROR as an int. On
			// failure it is converted to int before the enum, so values above int.MaxValue wrap to
			// negative codes. Text trimming and the empty string on failure match the other
			// description queries.
			uint nErrCode = m_recorder.DJ.GetSupportedRecordFormatDescDotNet(nInputDevice, nFormatIndex, pBuffer, 1024);

			if(nErrCode == (int)enumErrorCodes.ERR_NOERROR)
			{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				string str = (new string(pBuffer));
				str = str.TrimEnd('\0').Trim();
				return str;
			}

			m_recorder.m_errorLast = (enumErrorCodes)(int)nErrCode;
			return "";
		}



		
	}
}
