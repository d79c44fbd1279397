/*
 * Registers managed callbacks with the native library AdjRenvatecEng64.dll. Each native export is
 * declared twice in the DllImport region: one form takes a managed delegate type from
 * AudioSoundRecorderApi, and the Ptr form takes a raw function address as Int64. Every public
 * wrapper passes its arguments straight to the matching extern and returns the native Int16 result
 * unchanged. Most registrations are scoped by an Int16 recorder index, the core-audio and
 * device-change ones take no index, and the downloader one is keyed by an IntPtr handle. No state
 * is kept here, so any ordering or lifetime rules come from the native side and from the callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AudioSoundRecorderApi;


namespace JalteBex
{
	partial class DJx64 : djWrapper
	{
		#region "DllImport"

		// --- callbacks ---
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackSoundStatusChangedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSoundPlaybackStatusChanged function);
		/// <summary>
		/// The Ptr form skips delegate marshaling and hands native code a plain address. An Int64
		/// holds a pointer without loss in a 64-bit process, so
		/// Marshal.GetFunctionPointerForDelegate(d).ToInt64() round-trips exactly. Whatever lives
		/// at that address must stay valid and match the native signature for as long as it is
		/// registered.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackSoundStatusChangedSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// No EntryPoint is set, so the runtime binds each extern to the export of the same name.
		/// Renaming a declaration therefore raises EntryPointNotFoundException on its first call. A
		/// missing DLL is likewise reported only on first call, as DllNotFoundException, not when
		/// the class loads.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerSelectionSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerSelection function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerSelectionSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// A delegate argument is turned into an unmanaged thunk, and the runtime does not root the
		/// delegate after the call returns. The caller must hold a reference for as long as native
		/// code may invoke it, or a later callback can reach a collected delegate.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerRangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerRange function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerRangeSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// The recorder index crosses as a 16-bit value, so only -32768..32767 can be expressed.
		/// Whether a given index is valid is left entirely to the native side.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWidthSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWidth function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWidthSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// The delegate and Ptr declarations of each pair bind to two separate exports. How a Set
		/// and a SetPtr registration for the same recorder interact is decided natively, not here.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerMouseNotifSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerMouseNotif function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerMouseNotifSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerLineMovedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerLineMoved function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerLineMovedSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerLineReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerLineReached function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerLineReachedSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// Like the others, this returns a native Int16 with no SetLastError flag. Failure
		/// therefore shows only through the returned value, not through Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerPaintDoneSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerPaintDone function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerPaintDoneSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformScrollerMouseNotifSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformScrollerMouseNotif function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformScrollerMouseNotifSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformScrollerManualScrollSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformScrollerManualScroll function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformScrollerManualScrollSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// The horizontal-line pairs mirror the vertical-line pairs above and differ only in export
		/// name and delegate type. Keeping the delegate types distinct lets the marshaler build a
		/// thunk with the right signature for each.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineMovedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineMoved function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineMovedSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineReached function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineReachedSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineLeavedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineLeaved function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerHorzLineLeavedSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWaveRangeReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWaveRangeReached function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWaveRangeReachedSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWaveRangeLeavedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWaveRangeLeaved function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerWaveRangeLeavedSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// The C# names say GraphItem while the delegate types say GraphicItem. Only the extern
		/// name matters for binding, so the delegate type name can differ freely.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerGraphItemClickSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerGraphicItemClick function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerGraphItemClickSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerGraphItemDblClickSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerGraphicItemDblClick function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformAnalyzerGraphItemDblClickSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackEditorVuMeterValueChangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackVuMeterValueChange function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackEditorVuMeterValueChangeSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForRecorderEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackForRecorderEvents function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForRecorderEventsSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// This pair takes no recorder index. A registration made through it therefore cannot be
		/// tied to a particular recorder from the managed side.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForCoreAudioEventsSet(AudioSoundRecorderApi.CallbackForCoreAudioEvents function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForCoreAudioEventsSetPtr(Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForWAnalyzerSpectralViewStartEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveAnalyzerSpectralViewStart function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForWAnalyzerSpectralViewStartEventsSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForWAnalyzerSpectralViewStopEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveAnalyzerSpectralViewDone function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForWAnalyzerSpectralViewStopEventsSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// The device-change pair also takes only the function, so the caller needs no recorder
		/// index before registering.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackDeviceChangeSet(AudioSoundRecorderApi.CallbackDeviceChange function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackDeviceChangeSetPtr(Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForZipOperationPercSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackZipOperationPerc function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForZipOperationPercSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformValueChangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformValueChange function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackWaveformValueChangeSetPtr(Int16 nRecorder, Int64 function);
		/// <summary>
		/// This pair is keyed by an IntPtr handle rather than a recorder index. IntPtr is
		/// pointer-sized, so the handle passes through unchanged on either bitness.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForDownloaderEventsParamSet(IntPtr hHWndCtrl, AudioSoundRecorderApi.CallbackForDownloaderEvents function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackForDownloaderEventsParamSetPtr(IntPtr hHWndCtrl, Int64 function);

		#endregion "DllImport"

		#region "Function Wrapper"

		// --- callbacks ---
		public Int16 CallbackSoundStatusChangedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSoundPlaybackStatusChanged function)
		{
			// Forwards to the extern and returns its Int16 as is. Nothing here validates input,
			// retries or turns a failure code into an exception, so callers must check the return
			// value themselves.
			return djCallbackSoundStatusChangedSet(nRecorder, function);
		}

		/// <summary>
		/// The caller owns the lifetime of the code behind the address. This wrapper keeps no
		/// reference that could hold it alive.
		/// </summary>
		public Int16 CallbackSoundStatusChangedSetPtr(Int16 nRecorder, Int64 function)
		{
			// No conversion happens here; the Int64 reaches native code bit for bit.
			return djCallbackSoundStatusChangedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerSelectionSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerSelection function)
		{
			// The delegate is marshaled per call. Passing a lambda that nothing else references
			// leaves it collectable once this returns.
			return djCallbackWaveformAnalyzerSelectionSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerSelectionSetPtr(Int16 nRecorder, Int64 function)
		{
			// Returns the native status unchanged.
			return djCallbackWaveformAnalyzerSelectionSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformAnalyzerRangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerRange function)
		{
			// Same pass-through pattern; only the extern and the delegate type differ from the
			// wrappers around it.
			return djCallbackWaveformAnalyzerRangeSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerRangeSetPtr(Int16 nRecorder, Int64 function)
		{
			// A zero address is forwarded as is; what native code does with it is not handled
			// here.
			return djCallbackWaveformAnalyzerRangeSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerWidthSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWidth function)
		{
			// The delegate argument is not checked for null before it reaches the marshaler.
			return djCallbackWaveformAnalyzerWidthSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerWidthSetPtr(Int16 nRecorder, Int64 function)
		{
			// Returns the native Int16 without interpreting it.
			return djCallbackWaveformAnalyzerWidthSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerMouseNotifSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerMouseNotif function)
		{
			// The index and delegate are forwarded in the order the extern declares them.
			return djCallbackWaveformAnalyzerMouseNotifSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerMouseNotifSetPtr(Int16 nRecorder, Int64 function)
		{
			// Nothing is cached, so registering again for the same recorder relies on native
			// behavior.
			return djCallbackWaveformAnalyzerMouseNotifSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformAnalyzerLineMovedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerLineMoved function)
		{
			// Pass-through to the line-moved export; the caller must keep the delegate reachable.
			return djCallbackWaveformAnalyzerLineMovedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerLineMovedSetPtr(Int16 nRecorder, Int64 function)
		{
			// The raw-address form of the line-moved registration.
			return djCallbackWaveformAnalyzerLineMovedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerLineReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerLineReached function)
		{
			// Forwards unchanged and returns the native result.
			return djCallbackWaveformAnalyzerLineReachedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerLineReachedSetPtr(Int16 nRecorder, Int64 function)
		{
			// The address must stay callable while it is registered.
			return djCallbackWaveformAnalyzerLineReachedSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformAnalyzerPaintDoneSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerPaintDone function)
		{
			// Same forwarding rules as the other delegate wrappers.
			return djCallbackWaveformAnalyzerPaintDoneSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerPaintDoneSetPtr(Int16 nRecorder, Int64 function)
		{
			// Returns the native status as is.
			return djCallbackWaveformAnalyzerPaintDoneSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformScrollerMouseNotifSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformScrollerMouseNotif function)
		{
			// The scroller registrations follow the same recorder-index scheme as the analyzer
			// ones.
			return djCallbackWaveformScrollerMouseNotifSet(nRecorder, function);
		}

		public Int16 CallbackWaveformScrollerMouseNotifSetPtr(Int16 nRecorder, Int64 function)
		{
			// The Int64 passes through untouched.
			return djCallbackWaveformScrollerMouseNotifSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformScrollerManualScrollSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformScrollerManualScroll function)
		{
			// The delegate must outlive any native use of it.
			return djCallbackWaveformScrollerManualScrollSet(nRecorder, function);
		}

		public Int16 CallbackWaveformScrollerManualScrollSetPtr(Int16 nRecorder, Int64 function)
		{
			// Forwards the raw address without checking it.
			return djCallbackWaveformScrollerManualScrollSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerHorzLineMovedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineMoved function)
		{
			// Pass-through for the horizontal-line-moved export.
			return djCallbackWaveformAnalyzerHorzLineMovedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerHorzLineMovedSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerHorzLineMovedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerHorzLineReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineReached function)
		{
			// Returns the native Int16 unchanged.
			return djCallbackWaveformAnalyzerHorzLineReachedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerHorzLineReachedSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerHorzLineReachedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerHorzLineLeavedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerHorzLineLeaved function)
		{
			// The delegate type must match the extern's parameter type exactly for this to
			// compile.
			return djCallbackWaveformAnalyzerHorzLineLeavedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerHorzLineLeavedSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerHorzLineLeavedSetPtr(nRecorder, function);
		}



		public Int16 CallbackWaveformAnalyzerWaveRangeReachedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWaveRangeReached function)
		{
			// Pass-through for the wave-range-reached export; the caller keeps the delegate alive.
			return djCallbackWaveformAnalyzerWaveRangeReachedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerWaveRangeReachedSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerWaveRangeReachedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerWaveRangeLeavedSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerWaveRangeLeaved function)
		{
			// Forwards to the wave-range-left export with no extra handling.
			return djCallbackWaveformAnalyzerWaveRangeLeavedSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerWaveRangeLeavedSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerWaveRangeLeavedSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerGraphItemClickSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerGraphicItemClick function)
		{
			// The wrapper and the extern share the GraphItem spelling, so the names line up for
			// callers.
			return djCallbackWaveformAnalyzerGraphItemClickSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerGraphItemClickSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerGraphItemClickSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformAnalyzerGraphItemDblClickSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformAnalyzerGraphicItemDblClick function)
		{
			// Same rules as the single-click wrapper above.
			return djCallbackWaveformAnalyzerGraphItemDblClickSet(nRecorder, function);
		}

		public Int16 CallbackWaveformAnalyzerGraphItemDblClickSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformAnalyzerGraphItemDblClickSetPtr(nRecorder, function);
		}



		public Int16 CallbackEditorVuMeterValueChangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackVuMeterValueChange function)
		{
			// Forwards the VU-meter delegate as is.
			return djCallbackEditorVuMeterValueChangeSet(nRecorder, function);
		}

		public Int16 CallbackEditorVuMeterValueChangeSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackEditorVuMeterValueChangeSetPtr(nRecorder, function);
		}


		public Int16 CallbackForRecorderEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackForRecorderEvents function)
		{
			// Pass-through for recorder events; the result is the native status.
			return djCallbackForRecorderEventsSet(nRecorder, function);
		}

		public Int16 CallbackForRecorderEventsSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackForRecorderEventsSetPtr(nRecorder, function);
		}


		public Int16 CallbackForCoreAudioEventsSet(AudioSoundRecorderApi.CallbackForCoreAudioEvents function)
		{
			// Needs no recorder index, so it can be called before any recorder exists as far as
			// this code is concerned.
			return djCallbackForCoreAudioEventsSet(function);
		}

		public Int16 CallbackForCoreAudioEventsSetPtr(Int64 function)
		{
			// Forwards the address with no recorder index.
			return djCallbackForCoreAudioEventsSetPtr(function);
		}


		public Int16 CallbackForWAnalyzerSpectralViewStartEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveAnalyzerSpectralViewStart function)
		{
			// Pass-through for the spectral-view start export.
			return djCallbackForWAnalyzerSpectralViewStartEventsSet(nRecorder, function);
		}

		public Int16 CallbackForWAnalyzerSpectralViewStartEventsSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackForWAnalyzerSpectralViewStartEventsSetPtr(nRecorder, function);
		}


		public Int16 CallbackForWAnalyzerSpectralViewStopEventsSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveAnalyzerSpectralViewDone function)
		{
			// The stop registration is a separate export, so start and stop handlers are
			// registered independently.
			return djCallbackForWAnalyzerSpectralViewStopEventsSet(nRecorder, function);
		}

		public Int16 CallbackForWAnalyzerSpectralViewStopEventsSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackForWAnalyzerSpectralViewStopEventsSetPtr(nRecorder, function);
		}


		public Int16 CallbackDeviceChangeSet(AudioSoundRecorderApi.CallbackDeviceChange function)
		{
			// Forwards the device-change delegate with no index.
			return djCallbackDeviceChangeSet(function);
		}

		public Int16 CallbackDeviceChangeSetPtr(Int64 function)
		{
			// Returns the native status for the raw-address form.
			return djCallbackDeviceChangeSetPtr(function);
		}


		public Int16 CallbackForZipOperationPercSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackZipOperationPerc function)
		{
			// Forwards the zip-progress delegate per recorder.
			return djCallbackForZipOperationPercSet(nRecorder, function);
		}

		public Int16 CallbackForZipOperationPercSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackForZipOperationPercSetPtr(nRecorder, function);
		}


		public Int16 CallbackWaveformValueChangeSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackWaveformValueChange function)
		{
			// Pass-through for the waveform value-change export.
			return djCallbackWaveformValueChangeSet(nRecorder, function);
		}

		public Int16 CallbackWaveformValueChangeSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackWaveformValueChangeSetPtr(nRecorder, function);
		}


		public Int16 CallbackForDownloaderEventsParamSet(IntPtr hHWndCtrl, AudioSoundRecorderApi.CallbackForDownloaderEvents function)
		{
			// The handle is forwarded untouched; this wrapper neither checks it nor owns it.
			return djCallbackForDownloaderEventsParamSet(hHWndCtrl, function);
		}

		public Int16 CallbackForDownloaderEventsParamSetPtr(IntPtr hHWndCtrl, Int64 function)
		{
			// Raw-address form keyed by the same IntPtr handle; returns the native Int16
			// unchanged.
			return djCallbackForDownloaderEventsParamSetPtr(hHWndCtrl, function);
		}

		#endregion "Function Wrapper"
	}
}
