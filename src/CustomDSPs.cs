using System;
using System.Runtime.InteropServices;
namespace AudioSoundRecorderApi
{
	#region Interfaces
	/// <summary>
	/// Wraps the custom DSP calls of one recorder, selected by its m_nRecorderIndex. Init must run
	/// before any member, or every call dereferences a null m_recorder. Each call stores its
	/// outcome in m_errorLast so callers can read it afterwards.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("E05E8F27-5622-4E50-8926-FAACC3342A01")]
	[ProgId("AudioSoundRecorderApi.CustomDSPs")]
	[ClassInterface(ClassInterfaceType.None)]
	//None is recommended rather than AutoDual because AutoDual creates a dual interface for the class and assigns a unique DISPID to each member.
	public class CustomDSPs : ICustomDSPs
	{
		private AudioSoundRecorderApiObj m_recorder;
		internal void Init(AudioSoundRecorderApiObj sender)
		{
			this.m_recorder = sender;
		}

		#region ICustomDSPs Members

		// loads an internal DSP (implemented inside the container application) and returns its unique identifier
		public Int32 InternalLoad()
		{
			// The engine returns either a DSP identifier (zero or more) or a negative error code
			// in the same Int32. The sign test below relies on this.
			Int32 Result = this.m_recorder.DJ.CustomDspInternalLoad(this.m_recorder.m_nRecorderIndex);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				// The value returned equals Result, so callers must test the sign to tell an
				// identifier from an error.
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int32)this.m_recorder.m_errorLast;
			}
		}
		// sets the address of the function that will process the sound samples of an internal DSP
		public enumErrorCodes InternalSetFunction(Int32 nIdDsp, IntPtr function)
		{
			// The engine result is cast straight to the enum and is both stored and returned, so
			// success is whatever code the engine reports for it.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspInternalSetFunction(this.m_recorder.m_nRecorderIndex, nIdDsp, function);
			return this.m_recorder.m_errorLast;
		}

		// loads an external DSP (stored inside an external DLL) and returns its unique identifier
		public Int32 ExternalLoad(string strPathname)
		{
			Int32 Result = this.m_recorder.DJ.CustomDspExternalLoad(this.m_recorder.m_nRecorderIndex, strPathname);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int32)this.m_recorder.m_errorLast;
			}
		}
		/// <summary>
		/// The function type is narrowed to Int16 for the engine, so enumDspExternalFunctions
		/// values must fit in 16 bits.
		/// </summary>
		public enumErrorCodes ExternalSetFunction(Int32 nIdDsp, enumDspExternalFunctions nFunctionType, string strFunctionName)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspExternalSetFunction(this.m_recorder.m_nRecorderIndex, nIdDsp, (Int16)nFunctionType, strFunctionName);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// The pointer is passed through unchanged. The caller owns the memory behind it and must
		/// keep it valid for the whole call.
		/// </summary>
		public enumErrorCodes ExternalGetParameters(Int32 nIdDsp, IntPtr pParameters)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspExternalGetParameters(this.m_recorder.m_nRecorderIndex, nIdDsp, pParameters);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes ExternalSetParameters(Int32 nIdDsp, IntPtr pParameters)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspExternalSetParameters(this.m_recorder.m_nRecorderIndex, nIdDsp, pParameters);
			return this.m_recorder.m_errorLast;
		}
		// sends a command string to the external DSP and returns the value answered by the DSP
		public Int32 ExternalSendCommand(Int32 nIdDsp, IntPtr hWndParent, string strCommand)
		{
			// The DSP answer shares its range with error codes, so a negative answer is recorded
			// in m_errorLast as an error.
			Int32 Result = this.m_recorder.DJ.CustomDspExternalSendCommand(this.m_recorder.m_nRecorderIndex, nIdDsp, hWndParent, strCommand);
			if (Result >= 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				return Result;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return (Int32)this.m_recorder.m_errorLast;
			}
		}
		public enumErrorCodes ExternalEditorShow(Int32 nIdDsp, bool bShow, IntPtr hWndParent, Int32 leftPos, Int32 topPos)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspExternalEditorShow(this.m_recorder.m_nRecorderIndex, nIdDsp, bShow, hWndParent, leftPos, topPos);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes ExternalEditorGetInfo(Int32 nIdDsp, IntPtr pInfo)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspExternalEditorGetInfo(this.m_recorder.m_nRecorderIndex, nIdDsp, pInfo);
			return this.m_recorder.m_errorLast;
		}

		// enables/disables a loaded DSP, internal or external
		public enumErrorCodes Enable(Int32 nIdDsp, bool bEnable, Int32 nUserData, Int32 nPriority)
		{
			// nUserData and nPriority are forwarded to the engine as given, with no check here.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspEnable(this.m_recorder.m_nRecorderIndex, nIdDsp, bEnable, nUserData, nPriority);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes Free(Int32 nIdDsp)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspFree(this.m_recorder.m_nRecorderIndex, nIdDsp);
			return this.m_recorder.m_errorLast;
		}
		// if true, DSPs will receive sound samples in floating point format instead of 16 bits integers
		public enumErrorCodes UseFloatSamples(bool bUseFloatSamples)
		{
			// This applies to the DSPs of this recorder only, because the call is keyed by
			// m_nRecorderIndex.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CustomDspUseFloatSamples(this.m_recorder.m_nRecorderIndex, bUseFloatSamples);
			return this.m_recorder.m_errorLast;
		}

		#endregion
	}
	#endregion
}
