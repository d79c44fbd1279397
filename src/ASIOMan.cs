/*
 * Exposes ASIO device operations to COM and .NET callers by forwarding each call to m_recorder.DJ
 * and storing the outcome in the recorder's m_errorLast field. Init must run first, because every
 * member reads m_recorder. Numeric getters all follow one rule: a non-negative result is data and
 * sets ERR_NOERROR, while a negative result is an error code that is stored and returned in place
 * of the data. String getters instead treat exactly 0 as success, read text from a 1024-char
 * buffer and return an empty string on failure. Setters and actions return the stored code
 * directly.
 */
using System;
using System.Runtime.InteropServices;
namespace AudioSoundRecorderApi
{
	#region Interfaces
	/// <summary>
	/// With ClassInterfaceType.None, COM clients reach the members only through the IASIOMan
	/// interface, and the GUID and ProgId fix the identity under which COM registers and creates
	/// the class.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("98C53241-7378-4797-8666-61BB945BE75A")]
	[ProgId("AudioSoundRecorderApi.ASIOMan")]
	[ClassInterface(ClassInterfaceType.None)]
	//None is recommended rather than AutoDual because AutoDual creates a dual interface for the class and assigns a unique DISPID to each member.
	public class ASIOMan : IASIOMan
	{
		/// <summary>
		/// Every member sends its call through this recorder's DJ and overwrites its m_errorLast,
		/// so that field reflects only the most recent call made here.
		/// </summary>
		private AudioSoundRecorderApiObj m_recorder;
		/// <summary>
		/// Must be called before any other member, since until then m_recorder is null and every
		/// call throws NullReferenceException.
		/// </summary>
		internal void Init(AudioSoundRecorderApiObj sender)
		{
			this.m_recorder = sender;
		}

		#region IASIOMan Members

		public Int16 DeviceGetCount()
		{
			// Example: a result of 3 sets ERR_NOERROR and returns 3, while a result of -2 stores
			// (enumErrorCodes)(-2) and returns -2, so callers detect failure by a negative return.
			Int16 Result = this.m_recorder.DJ.AsioGetDevicesCount();
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int16)this.m_recorder.m_errorLast;
			}
		}
		public string DeviceGetDesc(Int32 nDeviceIndex)
		{
			// A new char array is zero-filled, so chars the callee does not write stay NUL, and
			// the same 1024 is passed as the capacity.
			char[] chars = new char[1024];
			int Result = this.m_recorder.DJ.AsioGetDeviceDescDotNet((Int16)nDeviceIndex, chars, 1024);
			if (Result == 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				// The string is built from all 1024 chars, then TrimEnd('\0') drops the NUL
				// padding and Trim removes surrounding whitespace, so "Line In  " followed by NULs
				// becomes "Line In".
				string s = new String(chars); s = s.TrimEnd('\0').Trim();
				return s;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				// A successful call can also yield an empty string after trimming, so failure has
				// to be read from m_errorLast.
				return "";
			}
		}
		public enumErrorCodes DeviceStart(Int32 nDeviceIndex, Int32 nSampleRate, AudioSoundRecorderApi.enumAsioChannelModes nChannelMode, Int16 nOutputChannelFirst)
		{
			// The device index is narrowed to Int16 and must fit in -32768..32767, and the channel
			// mode travels as its numeric value.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceStart((Int16)nDeviceIndex, nSampleRate, (Int16)nChannelMode, nOutputChannelFirst);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceStop(Int32 nDeviceIndex)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceStop((Int16)nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}
		public Int16 DeviceGetInputIndex(Int32 nDeviceIndex)
		{
			Int16 Result = this.m_recorder.DJ.AsioGetDeviceInputIndex((Int16)nDeviceIndex);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int16)this.m_recorder.m_errorLast;
			}
		}
		public Int16 DeviceGetChannelsCount(Int32 nDeviceIndex, bool bInputChannel)
		{
			Int16 Result = this.m_recorder.DJ.AsioGetDeviceChannelsCount((Int16)nDeviceIndex, bInputChannel);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int16)this.m_recorder.m_errorLast;
			}
		}

		public string DeviceGetChannelDesc(Int32 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel)
		{
			char[] chars = new char[1024];
			int Result = this.m_recorder.DJ.AsioGetDeviceChannelDescDotNet((Int16)nDeviceIndex, nChannelIndex, bInputChannel, chars, 1024);
			if (Result == 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				string s = new String(chars); s = s.TrimEnd('\0').Trim();
				return s;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return "";
			}
		}

		public enumErrorCodes ControlPanelDisplay(Int32 nDeviceIndex)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioShowControlPanel((Int16)nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}
		public float DeviceMasterVolumeGet(Int32 nDeviceIndex, bool bInputChannel, enumVolumeScales nScaleType) 
		{
			float Result = this.m_recorder.DJ.AsioGetDeviceMasterVolume((Int16)nDeviceIndex, bInputChannel, (Int16)nScaleType);
			// Errors come back as negative floats: -3.0f is truncated through Int32 to code -3,
			// stored, and returned as -3.0f, and a fractional value such as -2.7f would truncate
			// toward zero to -2.
			if (Result >= 0.0f)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)(Int32)Result;
				return (Int32)this.m_recorder.m_errorLast;
			}
		}
		public enumErrorCodes DeviceMasterVolumeSet(Int32 nDeviceIndex, bool bInputChannel, Single fVolume, enumVolumeScales nScaleType)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioSetDeviceMasterVolume((Int16)nDeviceIndex, bInputChannel, fVolume, (Int16)nScaleType);
			return this.m_recorder.m_errorLast;
		}
		public float DeviceChannelVolumeGet(Int32 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, enumVolumeScales nScaleType)
		{
			float Result = this.m_recorder.DJ.AsioGetDeviceChannelVolume((Int16)nDeviceIndex, nChannelIndex, bInputChannel, (Int16)nScaleType);
			if (Result >= 0.0f)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)(Int32)Result;
				return (Int32)this.m_recorder.m_errorLast;
			}
		}

		public enumErrorCodes DeviceChannelVolumeSet(Int32 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, Single fVolume, enumVolumeScales nScaleType)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioSetDeviceChannelVolume((Int16)nDeviceIndex, nChannelIndex, bInputChannel, fVolume, (Int16)nScaleType);
			return this.m_recorder.m_errorLast;
		}

		public Int16 DeviceGetIndexFromInput(Int16 nInputIndex)
		{
			Int16 Result = this.m_recorder.DJ.AsioDeviceGetIndexFromInput(nInputIndex);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int16)this.m_recorder.m_errorLast;
			}
		}
		public Int32 DeviceLatencyGet(Int32 nDeviceIndex, bool bInputChannel)
		{
			Int32 Result = this.m_recorder.DJ.AsioGetDeviceLatency((Int16)nDeviceIndex, bInputChannel);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int16)this.m_recorder.m_errorLast;
			}
		}

		public bool DeviceIsStarted(Int32 nDeviceIndex)
		{
			// There are three outcomes: a positive result means true, 0 means false, and a
			// negative result is an error code that also yields false, so only m_errorLast tells a
			// stopped device from a failed query.
			Int16 Result = this.m_recorder.DJ.AsioDeviceIsStarted((Int16)nDeviceIndex);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				
				if (Result > 0)
					return true;
				else
					return false;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return false;
			}
		}

		public string DeviceGetDriverPathname(Int32 nDeviceIndex)
		{
			// This uses the same buffer handling as DeviceGetDesc: 1024 chars, success only when
			// the result is exactly 0, and NUL padding and whitespace trimmed.
			char[] chars = new char[1024];
			int Result = this.m_recorder.DJ.AsioGetDeviceDriverNameDotNet((Int16)nDeviceIndex, chars, 1024);
			if (Result == 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				string s = new String(chars); s = s.TrimEnd('\0').Trim();
				return s;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return "";
			}
		}

		public enumErrorCodes DeviceSampleRateSupportedCountGet(Int32 nDeviceIndex, ref Int32 nCount)
		{
			// The count arrives through the ref parameter, so callers should check the returned
			// code before relying on nCount.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceRatesCountGet((Int16)nDeviceIndex, ref nCount);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceSampleRateSupportedGet(Int32 nDeviceIndex, Int32 nSampleRateIndex, ref Int32 nRate)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceRateGet((Int16)nDeviceIndex, nSampleRateIndex, ref nRate);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceSampleRateCurrentGet(Int32 nDeviceIndex, ref Int32 nRate)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceRateCurrGet((Int16)nDeviceIndex, ref nRate);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceRecordParamsGet(Int16 nDeviceIndex, ref bool bPerformMixOnStereoOut, ref enumAsioRecordMonoToStereoMode nMonoChanToStereoOutMode)
		{
			// The engine returns the mode through a ref Int16, so this local, starting at 0,
			// receives it before the enum cast. The cast runs on failure too, so if the callee
			// leaves the local untouched the caller gets enum value 0.
			Int16 nAsioRecordMonoToStereoMode = 0;
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceRecordParamsGet(nDeviceIndex, ref bPerformMixOnStereoOut, ref nAsioRecordMonoToStereoMode);
			nMonoChanToStereoOutMode = (enumAsioRecordMonoToStereoMode)nAsioRecordMonoToStereoMode;
			return this.m_recorder.m_errorLast;
		}

		public enumErrorCodes DeviceRecordParamsSet(Int16 nDeviceIndex, bool bPerformMixOnStereoOut, enumAsioRecordMonoToStereoMode nMonoChanToStereoOutMode)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceRecordParamsSet(nDeviceIndex, bPerformMixOnStereoOut, (Int16)nMonoChanToStereoOutMode);
			return this.m_recorder.m_errorLast;
		}

		public enumErrorCodes DeviceListenInputStart(Int32 nDeviceIndex, Int32 nInputChannelFirst, Int32 nOutputChannelFirst, Int32 nTotalChannels)
		{
			// All four arguments are narrowed from Int32 to Int16, so each must fit in
			// -32768..32767.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceListenInputStart((Int16)nDeviceIndex, (Int16)nInputChannelFirst, (Int16)nOutputChannelFirst, (Int16)nTotalChannels);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceListenInputPause(Int32 nDeviceIndex)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceListenInputPause((Int16)nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceListenInputResume(Int32 nDeviceIndex)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceListenInputResume((Int16)nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}

		public enumErrorCodes DeviceChannelInputAmplyfierGet(Int32 nDeviceIndex, Int32 nChannelIndex, ref float fFactor)
		{
			// This getter takes Int32 indices and narrows them, while the setter below takes Int16
			// indices and passes them unchanged.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceInputChannelAmplifyFactorGet((Int16)nDeviceIndex, (Int16)nChannelIndex, ref fFactor);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DeviceChannelInputAmplyfierSet(Int16 nDeviceIndex, Int16 nChannelIndex, Single fFactor)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.AsioDeviceInputChannelAmplifyFactorSet(nDeviceIndex, nChannelIndex, fFactor);
			return this.m_recorder.m_errorLast;
		}

		#endregion
	}
	#endregion
}
