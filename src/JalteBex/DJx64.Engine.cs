/*
 * Binds the entry points of AdjRenvatecEng64.dll through DllImport and exposes each one through a
 * public instance method that forwards its arguments in the same order and returns the native
 * result unchanged. The externs in the first region are internal and static. The wrappers in the
 * second region hold no state and make no checks or conversions, so behaviour, status codes and
 * marshalling are exactly those of the matching import. Values come back to callers through return
 * values, ref parameters, [In, Out] arrays and descriptor objects. Imports with no CharSet pass
 * strings as ANSI, and those declared with CharSet.Unicode pass strings and char buffers as
 * UTF-16.
 */
using System;
using System.Runtime.InteropServices;
using AudioSoundRecorderApi;


namespace JalteBex
{
	partial class DJx64
	{
		#region "DllImport"

		/// <summary>
		/// Takes no arguments. Each import is resolved on its first call: if AdjRenvatecEng64.dll
		/// cannot be loaded, that call throws DllNotFoundException, and an export the library does
		/// not provide throws EntryPointNotFoundException only when that particular method is first
		/// called.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djACMCreate();
		/// <summary>
		/// CharSet.Unicode makes pBuffer a run of 2-byte UTF-16 code units, and [In, Out] returns
		/// what the native side writes into the caller's array. nBufferLength travels separately
		/// and the marshaller never compares it with pBuffer.Length, so callers must pass a value
		/// no larger than the array.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djACMGetCodecDescDotNet(Int16 nCodecIndex, [In, Out] char[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// Same buffer contract as the codec description above. The codec is picked by nCodecIndex
		/// and the format within it by nCodecFormatIndex, both Int16, so an int loop counter needs
		/// an explicit cast for each. The Int32 result is returned untouched.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djACMGetCodecFormatDescDotNet(Int16 nCodecIndex, Int16 nCodecFormatIndex, [In, Out] char[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// Managed overload: the byte array is pinned for the duration of the call, so the native
		/// side writes straight into it. sizeWavData should not exceed pWavData.Length, because
		/// nothing on the managed side checks it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djACMGetCodecFormatWavData(Int16 nCodecIndex, Int16 nFormatIndex, [In, Out] byte[] pWavData, Int32 sizeWavData);
		/// <summary>
		/// IntPtr overload of the same export. The native side sees a raw address in memory the
		/// caller allocated, for example with Marshal.AllocHGlobal, and the caller stays
		/// responsible for its size and its release.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djACMGetCodecFormatWavData(Int16 nCodecIndex, Int16 nFormatIndex, IntPtr pWavData, Int32 sizeWavData);
		/// <summary>
		/// ref Int32 passes the address of the caller's variable, so the native side can read its
		/// starting value and overwrite it with the length it reports, while the Int16 return
		/// carries the status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djACMGetCodecFormatWavDataLength(Int16 nCodecIndex, Int16 nFormatIndex, ref Int32 sizeWavData);
		/// <summary>
		/// The count comes back as Int32, but the index calls above take Int16. A count above
		/// 32,767 could not be fully addressed by them, and an int loop variable needs a cast when
		/// passed back.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djACMGetCodecFormatsCount(Int16 nCodecIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djACMGetCodecsCount();
		/// <summary>
		/// hCtrlHandle is IntPtr, so it keeps full pointer width in a 64-bit process, unlike the
		/// Int32 window handles taken by the graphic bar imports further down.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAddPlayerForRecorder(IntPtr hCtrlHandle, Int16 nRecorder);
		/// <summary>
		/// nValue is a 32-bit integer passed by value, and its meaning rests entirely with the
		/// native side. The Int16 result is returned as produced.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAddRecorder(IntPtr hCtrlHandle, Int32 nValue);
		/// <summary>
		/// The answer is the Int16 return value itself. No separate status parameter exists, so the
		/// caller must tell a result from an error code by value alone.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceGetIndexFromInput(Int16 nInputIndex);
		/// <summary>
		/// ref float lets the native side write a 4-byte float into the caller's variable. The
		/// Int16 return is a separate status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceInputChannelAmplifyFactorGet(Int16 nDeviceIndex, Int16 nChannelIndex, ref float fFactor);
		/// <summary>
		/// The factor goes out as a 4-byte float by value, so a double argument needs an explicit
		/// cast to float first.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceInputChannelAmplifyFactorSet(Int16 nDeviceIndex, Int16 nChannelIndex, float fFactor);
		/// <summary>
		/// The state comes back as the Int16 return rather than through a bool or a ref parameter.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceIsStarted(Int16 nDeviceIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceListenInputPause(Int16 nDeviceIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceListenInputResume(Int16 nDeviceIndex);
		/// <summary>
		/// Four Int16 arguments in the order device, first input channel, first output channel and
		/// channel total. They share one type, so swapping two of them still compiles.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceListenInputStart(Int16 nDeviceIndex, Int16 nInputChannelFirst, Int16 nOutputChannelFirst, Int16 nTotalChannels);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceRateCurrGet(Int16 nDeviceIndex, ref Int32 nRate);
		/// <summary>
		/// nSampleRateIndex is Int32 while the device index is Int16. The rate itself is written
		/// into the caller's variable through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceRateGet(Int16 nDeviceIndex, Int32 nSampleRateIndex, ref Int32 nRate);
		/// <summary>
		/// Writes the number of available rates into the caller's Int32 through ref. That count is
		/// the range the Int32 index on the line above walks through.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceRatesCountGet(Int16 nDeviceIndex, ref Int32 nCount);
		/// <summary>
		/// ref bool is marshalled as a pointer to a 4-byte Win32 BOOL, not a one-byte bool, and any
		/// nonzero value the native side writes comes back as true. The second output is an Int16
		/// through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceRecordParamsGet(Int16 nDeviceIndex, ref bool bPerformMixOnStereoOut, ref Int16 nAsioRecordMonoToStereoMode);
		/// <summary>
		/// bool by value crosses as a 4-byte BOOL holding 1 or 0. The mode parameter has a
		/// different name here than in the getter above, but the same Int16 type and position.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceRecordParamsSet(Int16 nDeviceIndex, bool bPerformMixOnStereoOut, Int16 nMonoChanToStereoOutMode);
		/// <summary>
		/// nSampleRate is Int32, but nChannelMode and nOutputChannelFirst are Int16, so only the
		/// rate accepts an int variable without a cast.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceStart(Int16 nDeviceIndex, Int32 nSampleRate, Int16 nChannelMode, Int16 nOutputChannelFirst);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioDeviceStop(Int16 nDeviceIndex);
		/// <summary>
		/// Same UTF-16 buffer pattern with an unsigned size. A negative length cannot be expressed,
		/// and sz should not exceed chars.Length. The bool picks input or output channels as a
		/// 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djAsioGetDeviceChannelDescDotNet(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, [In, Out] char[] chars, UInt32 sz);
		/// <summary>
		/// Returns the volume as a float directly, so this entry point has no status code in its
		/// signature. nScaleType selects how the value is expressed.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern float djAsioGetDeviceChannelVolume(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, Int16 nScaleType);
		/// <summary>
		/// The channel count is the Int16 return itself, and the bool chooses input or output
		/// channels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioGetDeviceChannelsCount(Int16 nDeviceIndex, bool bInputChannel);
		/// <summary>
		/// A UInt32 parameter does not accept an int variable without a cast, though a non-negative
		/// integer constant converts implicitly. The description arrives as UTF-16 code units in
		/// chars.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djAsioGetDeviceDescDotNet(Int16 nDeviceIndex, [In, Out] char[] chars, UInt32 sz);
		/// <summary>
		/// Identical shape to the description call above, reading a different string into the
		/// caller's UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djAsioGetDeviceDriverNameDotNet(Int16 nDeviceIndex, [In, Out] char[] chars, UInt32 sz);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioGetDeviceInputIndex(Int16 nDeviceIndex);
		/// <summary>
		/// Latency comes back as the Int32 return, and the bool chooses the direction it refers to.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djAsioGetDeviceLatency(Int16 nDeviceIndex, bool bInputChannel);
		/// <summary>
		/// Returns a float directly, like the per-channel volume above, with the bool choosing the
		/// direction and nScaleType the scale.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern float djAsioGetDeviceMasterVolume(Int16 nDeviceIndex, bool bInputChannel, Int16 nScaleType);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioGetDevicesCount();
		/// <summary>
		/// Volume and scale type follow the bool positionally. fVolume is a 4-byte float, and
		/// nScaleType an Int16 whose accepted values are set by the native side.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioSetDeviceChannelVolume(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, float fVolume, Int16 nScaleType);
		/// <summary>
		/// Same as the per-channel setter without the channel index, so the argument positions
		/// shift by one compared with it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioSetDeviceMasterVolume(Int16 nDeviceIndex, bool bInputChannel, float fVolume, Int16 nScaleType);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djAsioShowControlPanel(Int16 nDeviceIndex);
		/// <summary>
		/// No CharSet is set, so both strings cross as ANSI. The runtime copies each into a
		/// temporary null-terminated buffer in the system code page and frees it after the call,
		/// and characters that code page cannot hold are replaced.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djBassPluginStreamCreateFunc(string strPluginPathname, string strFuncName, Int16 nType);
		/// <summary>
		/// CharSet.Unicode makes aDesc carry UTF-16 code units whatever the name says. nLen is a
		/// ref UInt32, so the native side sees the value the caller put in and can overwrite it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djCDDBGetCdAlbumInfoUtf8DotNet(Int16 nCdDriveIndex, Int16 nInfo, [In, Out] char[] aDesc, ref UInt32 nLen);
		/// <summary>
		/// Same in/out length contract as the album info call above, keyed by track index instead
		/// of info selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djCDDBGetCdTrackTitleUtf8DotNet(Int16 nCdDriveIndex, Int16 nTrackIndex, [In, Out] char[] aDesc, ref UInt32 nLen);
		/// <summary>
		/// Unlike the two calls above, the length here is an Int32 passed by value, so the native
		/// side cannot report a length back through it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djCDDBGetServerNameDotNet(Int16 nServerIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// Mixes an Int16 drive index, an IntPtr control handle and an Int16 server index. The
		/// handle is passed as a value and nothing ties it to a managed object's lifetime.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCDDBRequestAlbumInfo(Int16 nCdDriveIndex, IntPtr hCtrlHandle, Int16 nServerIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCDDBRequestServersList(IntPtr hCtrlHandle);
		/// <summary>
		/// Host, user name and password go out as ANSI strings because no CharSet is set. A null
		/// string reaches the native side as a null pointer, and nPort is a plain Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCDDBSetProxyDetails(string strHost, Int32 nPort, string strUsername, string strPassword);
		/// <summary>
		/// The control handle is passed as-is. The native side receives the handle value, not a
		/// reference that would keep any managed object alive.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackManagerCreate(IntPtr hCtrlHandle);
		/// <summary>
		/// The marshaller turns the delegate into a native function pointer that stays valid only
		/// while the delegate object is reachable. The native side's copy is invisible to the
		/// garbage collector, so the caller must hold its own reference for as long as callbacks
		/// may arrive.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackSetLastErrorSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSetLastError addrCallbackSetLastError);
		/// <summary>
		/// Same delegate lifetime rule as the line above. The marshaller builds the thunk at this
		/// call, and collecting the delegate afterwards leaves the native side holding a dead
		/// pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackSoundDoneSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSoundPlaybackDone function);
		/// <summary>
		/// Takes the callback as a raw 64-bit address, such as
		/// Marshal.GetFunctionPointerForDelegate(d).ToInt64(). The delegate behind that address
		/// must stay reachable just as with the delegate overload, and nothing is checked on the
		/// way.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCallbackSoundDoneSetPtr(Int16 nRecorder, Int64 function);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCancelAnalyseSoundWaveform(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCancelUploadToFTP(Int16 nRecorder);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL. This setting takes no drive index, unlike the speed
		/// calls below.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdAutoSpeedSet(bool bAutoSpeed);
		/// <summary>
		/// The maximum speed is written through ref Int32 into the caller's variable. The drive
		/// index is Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdMaxSpeedGet(Int16 nCdDriveIndex, ref Int32 nMaxSpeed);
		/// <summary>
		/// nMaxErrors is an Int32 passed by value. No clamping happens on the managed side, so a
		/// negative value reaches the native side unchanged.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdReadMaxAllowedErrors(Int32 nMaxErrors);
		/// <summary>
		/// The offset is an Int32 and may be negative. It goes through unchanged with no range
		/// check here.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdReadOffsetSet(Int16 nCdDriveIndex, Int32 nOffset);
		/// <summary>
		/// The retry count is Int16, so values above 32,767 cannot be expressed, and an int
		/// variable needs a cast.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdReadRetryNumberSet(Int16 nRetries);
		/// <summary>
		/// All three strings are ANSI. strReserved is still marshalled like the others, so passing
		/// null sends a null pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRequestAlbumInfo(IntPtr hCtrlHandle, string strArtist, string strAlbum, string strReserved);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingAutomationExec(Int16 nRecorder);
		/// <summary>
		/// Mixes a bool, an Int32 silence length and an ANSI output path. A null path crosses as a
		/// null pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingAutomationInit(Int16 nRecorder, Int16 nCdDriveIndex, bool bSingleOutputFile, Int32 nSingleFileInterTrackSilence, string strSingleFileOutputPath);
		/// <summary>
		/// Track index is Int16 and the output path is ANSI, copied into a temporary buffer that is
		/// freed when the call returns.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingAutomationTrackAdd(Int16 nRecorder, Int16 nCdTrackIndex, string strOutputPath);
		/// <summary>
		/// Three percentages as 4-byte floats after the enable flag. They are positional and share
		/// a type, so their order is not checked by the compiler.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingNormalizationEnable(Int16 nRecorder, bool bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc);
		/// <summary>
		/// Start and end are Int32 and the unit selector nScaleUnits is Int16. Nothing on the
		/// managed side checks that start precedes end.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingSetRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int16 nScaleUnits);
		/// <summary>
		/// nResampleChannels is Int32 here while nResampleBitsPerSample is Int16, so the same int
		/// variable works for one but needs a cast for the other.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingSetResampleParams(Int16 nRecorder, Int32 nResampleFrequency, Int32 nResampleChannels, Int16 nResampleBitsPerSample);
		/// <summary>
		/// The output path crosses as ANSI, so characters outside the system code page are replaced
		/// before the native side sees the path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingStart(Int16 nRecorder, Int16 nCdDriveIndex, Int16 nTrackIndex, string strOutputPath);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdRippingStop(Int16 nRecorder);
		/// <summary>
		/// The speed is read through ref Int32 and set on the next line as Int32 by value, so a
		/// value read here can be passed straight back without conversion.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdSpeedGet(Int16 nCdDriveIndex, ref Int32 nSpeed);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCdSpeedSet(Int16 nCdDriveIndex, Int32 nSpeed);
		/// <summary>
		/// Both recorder number and output index are Int16 and positional.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djChangeOutputDevice(Int16 nRecorder, Int16 nOutputIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCloseSound(Int16 nRecorder);
		/// <summary>
		/// nWaitTimeMs is an Int32 in milliseconds. Like every call here it is synchronous, so the
		/// calling thread is held until the native function returns.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djConsoleWait(Int32 nWaitTimeMs);
		/// <summary>
		/// No arguments. The answer is the Int16 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djContainerIsWinService();
		/// <summary>
		/// The device index is Int32 while the part id is Int16, and the channel count is written
		/// into an Int16 through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesCapturePartChannelCountGet(Int32 nDeviceIndex, Int16 nPartId, ref Int16 nChannelsCount);
		/// <summary>
		/// Four separate ref float outputs for the level, the range bounds and the step, each the
		/// address of a distinct caller variable the native side writes.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesCapturePartChannelVolumeGet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB);
		/// <summary>
		/// The level is one 4-byte float by value. The three range values reported by the getter
		/// above are not passed here.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesCapturePartChannelVolumeSet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, float fLevelIndB);
		/// <summary>
		/// nDataFlow is Int16 but nDeviceIndex is Int32. C# does not narrow Int32 to Int16
		/// implicitly, so passing them in the wrong order fails to compile unless the caller casts.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesChannelCountGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nChannelsCount);
		/// <summary>
		/// The scale type comes before the output, and the volume lands in the caller's float
		/// through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesChannelVolumeGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, Int16 nScaleType, ref float fVolumeLevel);
		/// <summary>
		/// Mirrors the getter above with the float passed by value instead of by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesChannelVolumeSet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, Int16 nScaleType, float fVolumeLevel);
		/// <summary>
		/// Writes the device count into an Int16 through ref, while device indexes elsewhere in
		/// this group are Int32, so a loop counter of either type works as the index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesCountGet(Int16 nDataFlow, ref Int16 nDevicesCount);
		/// <summary>
		/// The default device index is written through ref Int32 and set from an Int32 on the next
		/// line, so the value round-trips without casts while nDataFlow and nRole stay Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesDefaultGet(Int16 nDataFlow, Int16 nRole, ref Int32 nDeviceIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesDefaultSet(Int16 nDataFlow, Int16 nRole, Int32 nDeviceIndex);
		/// <summary>
		/// The name arrives as UTF-16 code units in chars. sz is unsigned, and nTypeOfName selects
		/// which name is returned.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djCoreAudioDevicesDescGetDotNet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nTypeOfName, [In, Out] char[] chars, UInt32 sz);
		/// <summary>
		/// The optional parameter string crosses as ANSI, and a null string reaches the native side
		/// as a null pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesDisplaySoundApplet(string strOptionalParams);
		/// <summary>
		/// nStateMask is an Int16 passed by value, so any mask bits above bit 15 cannot be
		/// expressed.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesEnum(Int16 nStateMask);
		/// <summary>
		/// No arguments and no outputs besides the Int16 status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesFree();
		/// <summary>
		/// Same UTF-16 buffer contract as the description call above, without the name selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djCoreAudioDevicesGuidGetDotNet(Int16 nDataFlow, Int32 nDeviceIndex, [In, Out] char[] chars, UInt32 sz);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesJackCountGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nJacksCount);
		/// <summary>
		/// The struct goes by reference. The marshaller pins it when its layout is blittable, or
		/// else copies it to a native buffer and back after the call, so either way the native side
		/// fills the caller's variable.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesJackDescriptorGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nJackIndex, ref KSJACK_DESCRIPTION_DLL descDll);
		/// <summary>
		/// Four ref float outputs follow the scale type. fVolumeLevel is reported in the chosen
		/// scale, and the remaining three by their names in dB.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesMasterVolumeGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nScaleType, ref float fVolumeLevel, ref float fLevelMinIndB, ref float fLevelMaxIndB, ref float fVolumeIncrementIndB);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesMasterVolumeSet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nScaleType, float fVolumeLevel);
		/// <summary>
		/// The mute flag comes back through a pointer to a 4-byte BOOL, and any nonzero value
		/// becomes true.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesMuteGet(Int16 nDataFlow, Int32 nDeviceIndex, ref bool bMute);
		/// <summary>
		/// The flag crosses as a 4-byte BOOL holding 1 or 0.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesMuteSet(Int16 nDataFlow, Int32 nDeviceIndex, bool bMute);
		/// <summary>
		/// Render-side twin of the capture part count above, with the same Int32 device index and
		/// Int16 part id.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesRenderPartChannelCountGet(Int32 nDeviceIndex, Int16 nPartId, ref Int16 nChannelsCount);
		/// <summary>
		/// Same four ref float outputs as the capture part volume getter, in the same order.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesRenderPartChannelVolumeGet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesRenderPartChannelVolumeSet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, float fLevelIndB);
		/// <summary>
		/// The mute flag comes back through a 4-byte BOOL pointer. No data-flow argument appears
		/// because the render side is fixed by the entry point.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesRenderPartMuteGet(Int32 nDeviceIndex, Int16 nPartId, ref bool bMute);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesRenderPartMuteSet(Int32 nDeviceIndex, Int16 nPartId, bool bMute);
		/// <summary>
		/// The device state is written into an Int16 through ref. It is separate from the Int16
		/// status returned.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesStatusGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nDeviceState);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesTypeGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nType);
		/// <summary>
		/// The peak value is written into the caller's float through ref, one channel at a time.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesVuMeterChannelPeakValueGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, ref float fPeakValue);
		/// <summary>
		/// One global bool with no device or flow argument.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesVuMeterEnableNotifications(bool bEnable);
		/// <summary>
		/// Same as the per-channel peak call without the channel index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCoreAudioDevicesVuMeterMasterPeakValueGet(Int16 nDataFlow, Int32 nDeviceIndex, ref float fPeakValue);
		/// <summary>
		/// The target window is an IntPtr and keeps full width. nType is an Int16 selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCreateFeedback(Int16 nRecorder, Int16 nType, IntPtr hWndTarget);
		/// <summary>
		/// Parent handle plus four Int32 coordinates, so it can place a window where the call above
		/// attaches to an existing one.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCreateFeedbackEx(Int16 nRecorder, Int16 nType, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight);
		/// <summary>
		/// The path is ANSI. Start and end positions and bitmap size are Int32, and the waveform
		/// type is Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCreateSoundWaveformOnSizedBitmap(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, string strPathname);
		/// <summary>
		/// Adds an Int16 format and an Int32 format parameter after the path, otherwise identical
		/// in argument order to the call above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCreateSoundWaveformOnSizedBitmap2(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, string strPathname, Int16 nFormat, Int32 nFormatParameter);
		/// <summary>
		/// Unlike the two calls above, nMode comes second and nChannel comes before the path, so
		/// arguments cannot be copied across positionally.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCreateWaveSnapshotViewOnSizedBitmap(Int16 nRecorder, Int16 nMode, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nChannel, string strPathname, Int16 nFormat, Int32 nFormatParameter);
		/// <summary>
		/// nUserData and nPriority are Int32 values passed by value, and the native side receives
		/// them as plain numbers.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspEnable(Int16 nRecorder, Int32 nIdDsp, bool bEnable, Int32 nUserData, Int32 nPriority);
		/// <summary>
		/// pInfo is a raw address, and the marshaller knows nothing about what will be written
		/// there. The caller must point it at memory at least as large as the native side expects.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspExternalEditorGetInfo(Int16 nRecorder, Int32 nIdDsp, IntPtr pInfo);
		/// <summary>
		/// bShow crosses as a 4-byte BOOL, and the parent window handle keeps full IntPtr width.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspExternalEditorShow(Int16 nRecorder, Int32 nIdDsp, bool bShow, IntPtr hWndParent, Int32 nLeft, Int32 nTop);
		/// <summary>
		/// Same raw pointer contract as the editor info call: the caller owns the memory and its
		/// size.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspExternalGetParameters(Int16 nRecorder, Int32 nIdDsp, IntPtr pParameters);
		/// <summary>
		/// Returns an Int32 rather than an Int16 status, and it is used as nIdDsp by the calls
		/// around it. The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djCustomDspExternalLoad(Int16 nRecorder, string strPathname);
		/// <summary>
		/// strCommand crosses as ANSI, and the result is an Int32 rather than the usual Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djCustomDspExternalSendCommand(Int16 nRecorder, Int32 nIdDsp, IntPtr hWndParent, string strCommand);
		/// <summary>
		/// The function name is an ANSI string naming something inside the loaded external module,
		/// selected by nFunctionType.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspExternalSetFunction(Int16 nRecorder, Int32 nIdDsp, Int16 nFunctionType, string strFunctionName);
		/// <summary>
		/// Raw pointer in, so the caller keeps the parameter block allocated at least for the
		/// duration of the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspExternalSetParameters(Int16 nRecorder, Int32 nIdDsp, IntPtr pParameters);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspFree(Int16 nRecorder, Int32 nIdDsp);
		/// <summary>
		/// Returns an Int32 rather than an Int16, like the external load call, and it takes only
		/// the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djCustomDspInternalLoad(Int16 nRecorder);
		/// <summary>
		/// function is a raw address, typically obtained from
		/// Marshal.GetFunctionPointerForDelegate. The delegate it came from must stay reachable for
		/// as long as the native side may call it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspInternalSetFunction(Int16 nRecorder, Int32 nIdDsp, IntPtr function);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djCustomDspUseFloatSamples(Int16 nRecorder, bool bUseFloatSamples);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDotNetExit();
		/// <summary>
		/// Both timeouts are Int32 milliseconds, passed by value next to the control handle.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderCreate(IntPtr hCtrlHandle, Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderDestroy(IntPtr hCtrlHandle);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL, keyed by the same control handle as the create call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderEnableParallelDownload(IntPtr hCtrlHandle, bool bEnableParallelDownload);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderLastFileExceptionGet(IntPtr hCtrlHandle);
		/// <summary>
		/// CharSet.Unicode applies to every string in a signature, so URL, user name and password
		/// all cross as UTF-16 here, while the start calls below take them as ANSI. The data size
		/// and an error code come back through ref Int32, and strMsg through the UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djDownloaderSessionDataSizeGetDotNet(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, ref Int32 nDataSize, ref Int32 nSdkError, [In, Out] char[] strMsg, UInt32 nLength);
		/// <summary>
		/// The session id is an Int32, as returned by the start calls below. The pathname arrives
		/// as UTF-16 code units within nLength.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djDownloaderSessionPathnameGetDotNet(IntPtr hCtrlHandle, Int32 nDllSessionUniqueId, [In, Out] char[] strPathname, UInt32 nLength);
		/// <summary>
		/// The strings cross as ANSI because no CharSet is set. The Int32 result is the session id
		/// taken by the stop and pathname calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djDownloaderSessionStartToFile(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, string strDestinationPath, bool bDisableCache);
		/// <summary>
		/// A pinned managed array would be released when the call returns, but an IntPtr to
		/// caller-owned memory stays valid for as long as the caller keeps it allocated. The
		/// strings here cross as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djDownloaderSessionStartToMemory(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, IntPtr pBuffer, Int32 nBufferLength, bool bDisableCache);
		/// <summary>
		/// Takes the Int32 session id returned by one of the start calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderSessionStop(IntPtr hCtrlHandle, Int32 nDllSessionUniqueId);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDownloaderSetTimeouts(IntPtr hCtrlHandle, Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs);
		/// <summary>
		/// The device context arrives as Int32, so a handle held as IntPtr must be narrowed to 32
		/// bits before the call. The two bools cross as 4-byte BOOLs.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDrawWaveSnapshotViewOnHDC(Int16 nRecorder, Int16 nMode, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nChannel, bool bShowMaskedGraphicItems, Int32 nStartPos, Int32 nEndPos);
		/// <summary>
		/// Same Int32 device context as the snapshot call above. The position arguments come last
		/// here as well, but nWaveformStereoMode takes the slot where the snapshot call has nMode.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djDrawWaveformOnHDC(Int16 nRecorder, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformStereoMode, bool bUseHalfColorsForPeaks, bool bShowMaskedGraphicItems, Int32 nStartPos, Int32 nEndPos);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL, and the Int16 return is the status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnableAutomaticGainController(Int16 nRecorder, bool bEnable);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnableCdMonitor(bool bEnable);
		/// <summary>
		/// Returns a bool marshalled from a 4-byte BOOL, nonzero becoming true, and has no Int16
		/// status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern bool djEnableFloatingPointQuality(bool bEnable);
		/// <summary>
		/// Input index and enable flag, with the flag as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnableInputDevice(Int16 nInputIndex, bool bEnable);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnableInternalEncoders(bool bEnable);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnableOutputDevice(Int16 nOutputIndex, bool bEnable);
		/// <summary>
		/// Takes no arguments and returns only the Int16 status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djEnumInputFormats();
		/// <summary>
		/// CharSet.Unicode makes both paths UTF-16. With CharSet.Unicode and ExactSpelling left
		/// false, the runtime first looks for the export name with another W appended and then
		/// falls back to the name as written.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djExtractAudioFromVideoFileParamW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath);
		/// <summary>
		/// Filter name and type are Int16, followed by four floats whose order matters because they
		/// share one type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djFilterApplyRecorder(Int16 nRecorder, Int16 nFilterName, Int16 nFilterType, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime);
		/// <summary>
		/// The getter writes filter name and type as Int32 while the apply and set calls take
		/// Int16. Reading the values back and reapplying them needs an explicit narrowing cast.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djFilterGetParametersRecorder(Int16 nRecorder, ref Int32 nFilterName, ref Int32 nFilterType, ref float fFrequency1, ref float fFrequency2, ref float fGain, ref float fTransitionTime);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djFilterResetRecorder(Int16 nRecorder);
		/// <summary>
		/// The setter takes four floats without name or type, so it works on whatever filter the
		/// apply call chose.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djFilterSetParametersRecorder(Int16 nRecorder, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime);
		/// <summary>
		/// Four ref Int16 outputs in the same order as the Int16 inputs of the matching setter, so
		/// the values read here pass straight back.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetAutomaticGainControllerSettings(Int16 nRecorder, ref Int16 nAmplificationTargetLevel, ref Int16 nAmplificationQuietLevel, ref Int16 nAmplificationAdjustmentRate, ref Int16 nAmplificationGain);
		/// <summary>
		/// The module handle is written as a 32-bit integer through ref Int32, so the caller gets
		/// only 32 bits even in a 64-bit process.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetBassModule(Int16 nModule, ref Int32 hModule);
		/// <summary>
		/// The stream handle comes back through ref Int32, and the bool chooses which of the
		/// recorder's streams is meant.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetBassStreamRecorder(Int16 nRecorder, bool bRecordingStream, ref Int32 hStream);
		/// <summary>
		/// CharSet.Unicode buffer with an Int32 length and a UInt32 result. nCoverSize is an Int16
		/// selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdCoverPictureFileDotNet(Int16 nCdDriveIndex, Int16 nCoverSize, [In, Out] char[] aDesc, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdCoverPictureURLDotNet(Int16 nCdDriveIndex, Int16 nCoverSize, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// Same UTF-16 buffer contract as the cover calls, keyed only by drive index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdDriveDescDotNet(Int16 nCdDriveIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdDriveLetterDotNet(Int16 nCdDriveIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetCdDrivesCount();
		/// <summary>
		/// nIdentType picks which identification string is written into the UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdIdentificationDotNet(Int16 nCdDriveIndex, Int16 nIdentType, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// The track count is the Int16 return value itself.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetCdNumTracks(Int16 nCdDriveIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetCdStatus(Int16 nCdDriveIndex);
		/// <summary>
		/// The duration is the Int32 return value, with no separate status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetCdTrackDuration(Int16 nCdDriveIndex, Int16 nTrackIndex);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetCdTrackPathnameDotNet(Int16 nCdDriveIndex, Int16 nTrackIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// config is passed without ref. If the descriptor type is a class, the marshaller sends a
		/// pointer to a copy and [In, Out] writes the native changes back into the caller's object;
		/// a value type passed this way would only reach the native side as a copy.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetConfigOscilloscope(Int16 nRecorder, [In, Out] OSCILL_PARAMS_DESC config);
		/// <summary>
		/// Same [In, Out] descriptor contract as the oscilloscope getter.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetConfigSpectrum(Int16 nRecorder, [In, Out] SPECTR_PARAMS_DESC config);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetConfigVuMeter(Int16 nRecorder, [In, Out] VU_PARAMS_DESC config);
		/// <summary>
		/// Same descriptor contract, and the setter further down takes the same type with the same
		/// attributes.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetConfigWaveform(Int16 nRecorder, [In, Out] WAVEFORM_DISPLAY_DESC config);
		/// <summary>
		/// The position is the Int32 return value, with no separate status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetCurrentPos(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetDirectSoundVersion(Int16 nRecorder);
		/// <summary>
		/// The encoding format is Int32 here but Int16 in the mode count call on the next line, so
		/// the same variable needs a cast for one of them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djGetEncodeModeDescDotNet(Int32 nEncodingFormat, Int16 nEncodeModeIndex, [In, Out] char[] pBuffer, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodeModesCount(Int16 nEncodingFormat);
		/// <summary>
		/// Input device, format index and bitrate index are all Int16, and the bitrate is the Int32
		/// return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingMp2Bitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex);
		/// <summary>
		/// Takes the frequency as Int32 in place of the device and format pair used by the call
		/// above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingMp2BitrateEx(Int32 nFrequency, Int16 nBitrateIndex);
		/// <summary>
		/// The count comes back as Int16, matching the Int16 bitrate index in the call two lines
		/// up.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingMp2BitratesCount(Int16 nInputDevice, Int16 nFormatIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingMp2BitratesCountEx(Int32 nFrequency);
		/// <summary>
		/// Same argument shape as the Mp2 bitrate call, with the bitrate as the Int32 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingMp3Bitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex);
		/// <summary>
		/// Frequency-based variant, with no device or format index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingMp3BitrateEx(Int32 nFrequency, Int16 nBitrateIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingMp3BitratesCount(Int16 nInputDevice, Int16 nFormatIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingMp3BitratesCountEx(Int32 nFrequency);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingWmaBitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex);
		/// <summary>
		/// Adds an Int16 channel count between frequency and bitrate index, unlike the Mp2 and Mp3
		/// frequency variants.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingWmaBitrateEx(Int32 nFrequency, Int16 nChannels, Int16 nBitrateIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaBitratesCount(Int16 nInputDevice, Int16 nFormatIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaBitratesCountEx(Int32 nFrequency, Int16 nChannels);
		/// <summary>
		/// Frequency, channels, encode mode and bitrate index, with the bitrate returned as Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingWmaCBR(Int32 nFrequency, Int16 nChannels, Int16 nEncodeMode, Int16 nBitrateIndex);
		/// <summary>
		/// Count for the index taken by the CBR call above, using the same three leading arguments.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaCBRCount(Int32 nFrequency, Int16 nChannels, Int16 nEncodeMode);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaProfileCount();
		/// <summary>
		/// Frequency, channels, info and mode come back through ref parameters, and the profile
		/// name arrives as UTF-16 code units in chars, bounded by nBufferLength.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djGetEncodingWmaProfileInfo(Int16 nIndexProfile, ref Int32 nFrequency, ref Int16 nChannels, ref Int32 nInfo, ref Int32 nMode, [In, Out] char[] chars, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaProfileProCount();
		/// <summary>
		/// Like the profile info call above, with an extra ref Int16 for bits per sample between
		/// channels and info.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djGetEncodingWmaProfileProInfo(Int16 nIndexProfile, ref Int32 nFrequency, ref Int16 nChannels, ref Int16 nBitsPerSample, ref Int32 nInfo, ref Int32 nMode, [In, Out] char[] chars, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaVBRQualitiesCount(Int16 nInputDevice, Int16 nFormatIndex);
		/// <summary>
		/// Frequency-based variant of the VBR quality count, with channels as Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetEncodingWmaVBRQualitiesCountEx(Int32 nFrequency, Int16 nChannels);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingWmaVBRQuality(Int16 nInputDevice, Int16 nFormatIndex, Int16 nQualityIndex);
		/// <summary>
		/// The quality is the Int32 return value for the given frequency, channel count and quality
		/// index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetEncodingWmaVBRQualityEx(Int32 nFrequency, Int16 nChannels, Int16 nQualityIndex);
		/// <summary>
		/// fTimeInMs is a double, the formatted text arrives in the UTF-16 buffer, and the two
		/// separator strings also cross as UTF-16 because CharSet.Unicode covers every string in
		/// the signature.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djGetFormattedTimeFloat(double fTimeInMs, [In, Out] char[] aDesc, Int32 nBufferLength, bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, Int16 nNumberOfMsDigits);
		/// <summary>
		/// strInfo crosses as ANSI and in only, so anything the native side writes into that buffer
		/// never reaches the caller's string.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInitInfo(Int32 nValue, string strInfo);
		/// <summary>
		/// Returns the default channel as an Int16 value rather than through a ref parameter.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDeviceChannelDefault(Int16 nInputDevice);
		/// <summary>
		/// Device and channel indexes are Int16, and the description arrives in the UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetInputDeviceChannelDescDotNet(Int16 nInputDevice, Int16 nInputChannel, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// The level is the Int16 return value, with no separate status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDeviceChannelLevel(Int16 nInputDevice, Int16 nInputChannel);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDeviceChannelType(Int16 nInputDevice, Int16 nInputChannel);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDeviceChannelsCount(Int16 nInputDevice);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetInputDeviceDescDotNet(Int16 nInputDevice, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// The driver type is the Int16 return value for the given input index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDeviceDriverType(Int16 nInputIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetInputDevicesCount();
		/// <summary>
		/// Returns an Int32 rather than the usual Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetInternalBuild();
		/// <summary>
		/// None of the imports here sets DllImport.SetLastError, so Marshal.GetLastWin32Error says
		/// nothing reliable about these calls. The native error code comes from this entry point
		/// instead.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetLastError();
		/// <summary>
		/// The mixer description arrives in the UTF-16 buffer, and the result is a UInt32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetMixerDescDotNet(Int16 nMixerIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetMixersCount();
		/// <summary>
		/// Same buffer contract as the mixer description, keyed by output index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetOutputDescDotNet(Int16 nOutputIndex, [In, Out] char[] aDesc, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetOutputDevice(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetOutputsCount();
		/// <summary>
		/// Returns a float directly, with no status code in the signature.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern float djGetPlayerVolume(Int16 nRecorder, Int16 nScaleType);
		/// <summary>
		/// The status is the Int16 return value itself.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetRecorderStatus(Int16 nRecorder);
		/// <summary>
		/// Returns a raw handle as IntPtr. The marshaller neither copies nor releases what it
		/// refers to.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern IntPtr djGetSoundWaveformBitmap(Int16 nRecorder);
		/// <summary>
		/// Two ref float outputs for the minimum and maximum over a range given in milliseconds,
		/// with the waveform type last.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSoundWaveformMinMaxPeakLevelsForRange(Int16 nRecorder, Int32 nBeginPosInMs, Int32 nEndPosInMs, ref float fPeakMin, ref float fPeakMax, Int16 nWaveformType);
		/// <summary>
		/// Both Int16 arrays are pinned during the call. One nBufferLength covers both, so each
		/// array must hold at least that many elements.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSoundWaveformPeakLevelsForRange(Int16 nRecorder, Int16 nChannel, Int32 nStartPos, Int32 nEndPos, bool bValueInPerc, [In, Out] Int16[] pBufferMin, [In, Out] Int16[] pBufferMax, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload: both addresses point to caller-owned memory, each sized for
		/// nBufferLength Int16 elements.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSoundWaveformPeakLevelsForRange(Int16 nRecorder, Int16 nChannel, Int32 nStartPos, Int32 nEndPos, bool bValueInPerc, IntPtr pBufferMin, IntPtr pBufferMax, Int32 nBufferLength);
		/// <summary>
		/// Writes the element count for the range through ref Int32. That count is the
		/// nBufferLength taken by the two overloads above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSoundWaveformPeakLevelsForRangeSize(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, ref Int32 nBufferLength);
		/// <summary>
		/// The number of peaks is the Int32 return value for the range.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djGetSoundWaveformPeaksNumForRange(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos);
		/// <summary>
		/// The Int16 array is pinned, and nTableLength is unsigned and should not exceed
		/// tableValues.Length.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSpectrumTable(Int16 nRecorder, [In, Out] Int16[] tableValues, UInt32 nTableLength);
		/// <summary>
		/// IntPtr overload pointing at caller memory sized for nTableLength Int16 values.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSpectrumTable(Int16 nRecorder, IntPtr tableValues, UInt32 nTableLength);
		/// <summary>
		/// The format description arrives in the UTF-16 buffer, and the result is a UInt32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern UInt32 djGetSupportedRecordFormatDescDotNet(Int16 nInputDevice, Int16 nFormatIndex, [In, Out] char[] pBuffer, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGetSupportedRecordFormatsCount(Int16 nInputDevice);
		/// <summary>
		/// A string return is decoded as ANSI text because no CharSet is set. The marshaller copies
		/// it into a managed string and then releases the native pointer with CoTaskMemFree.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern string djGetVersion();
		/// <summary>
		/// The parent window arrives as Int32 but the new bar comes back as IntPtr, and the bar
		/// calls that follow take Int32 again. Callers therefore narrow the returned IntPtr with an
		/// explicit cast before each of them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern IntPtr djGraphicBarCreateDotNet(Int32 hWndParent, Int32 nValue, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor);
		/// <summary>
		/// The bar handle is Int32, unlike the scroller calls near the end of this region, which
		/// keep IntPtr handles.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarDestroy(Int32 hWndGraphicBar);
		/// <summary>
		/// Minimum and maximum come back through two ref Int32 parameters into the caller's
		/// variables.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarGetRange(Int32 hWndGraphicBar, ref Int32 nMinValue, ref Int32 nMaxValue);
		/// <summary>
		/// The settings struct goes by ref, so the native side fills the caller's own copy.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarGetSettings(Int32 hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings);
		/// <summary>
		/// The current value comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarGetValue(Int32 hWndGraphicBar, ref Int32 nValue);
		/// <summary>
		/// Left, top, width and height as Int32 values in that order.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarMove(Int32 hWndGraphicBar, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarRefresh(Int32 hWndGraphicBar);
		/// <summary>
		/// The border width is Int16 and the color an Int32, so a wider int width must be cast
		/// before the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarSetFlatBorder(Int32 hWndGraphicBar, Int16 nWidth, Int32 nColor);
		/// <summary>
		/// The setter takes minimum and maximum by value in the same order the getter writes them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarSetRange(Int32 hWndGraphicBar, Int32 nMinValue, Int32 nMaxValue);
		/// <summary>
		/// Passed by ref even for setting, so the native side receives the struct's address.
		/// Nothing in the signature stops it from writing into the caller's copy.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarSetSettings(Int32 hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings);
		/// <summary>
		/// The value is an Int32 passed by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarSetValue(Int32 hWndGraphicBar, Int32 nValue);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarShow(Int32 hWndGraphicBar, bool bShow);
		/// <summary>
		/// Takes the control handle as a full-width IntPtr, unlike the per-bar Int32 handles above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djGraphicBarsDestroyFromCtrl(IntPtr hCtrlHandle);
		/// <summary>
		/// The driver type is an Int16 passed by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djInitDriverType(Int16 nDriverType);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djInitInputsEx(Int32 nValue);
		/// <summary>
		/// Three Int32 values passed by value, positional and of one type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djInitOutputsEx(Int32 nValue, Int32 nValue2, Int32 nValue3);
		/// <summary>
		/// Returns a bool from a 4-byte BOOL, with no status code.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern bool djIsSoundAvailableInClipboard();
		/// <summary>
		/// Same bool return pattern as the clipboard check above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern bool djIsWmaAvailable();
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djLasciaAndare(Int16 nFeatureIdentifier, Int32 nUserIdentifier);
		/// <summary>
		/// Two Int16 recorder numbers of one type, so swapping them still compiles.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djLinkRecorderToPlayer(Int16 nRecorder, Int16 nRecorder2);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djLoadSoundFast(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The mute flag comes back through a 4-byte BOOL pointer. Mixer index and component type
		/// are Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djMixerMuteGet(Int16 nIndex, Int16 nComponentType, ref bool bMute);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djMixerMuteSet(Int16 nIndex, Int16 nComponentType, bool bMute);
		/// <summary>
		/// The volume comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djMixerVolumeGet(Int16 nIndex, Int16 nComponentType, ref Int32 nValue);
		/// <summary>
		/// The volume goes in as Int32, so a value read by the getter above can be passed back
		/// directly.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djMixerVolumeSet(Int16 nIndex, Int16 nComponentType, Int32 nValue);
		/// <summary>
		/// Output index and a bool flag sent as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djOutputDisconnectSyncEnable(Int16 nOutputIndex, bool bEnable);
		/// <summary>
		/// Drive index and action selector, both Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPerformActionOnCd(Int16 nCdDriveIndex, Int16 nAction);
		/// <summary>
		/// The description crosses as ANSI, and the result is an Int32 rather than an Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djPositionMarkerAdd(Int16 nRecorder, Int32 nUniqueId, string strDescription);
		/// <summary>
		/// Same as the add call with an extra Int32 position in milliseconds and an Int16 result.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerAddOffline(Int16 nRecorder, Int32 nUniqueId, string strDescription, Int32 nPositionMs);
		/// <summary>
		/// Markers are counted through an Int16 ref, and the unique id getter below takes an Int16
		/// index.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerCountGet(Int16 nRecorder, ref Int16 nCount);
		/// <summary>
		/// The description arrives in UTF-16, while the add calls above send it as ANSI. nMaxLen is
		/// ref, so the native side reads the caller's size and can write a new value back.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djPositionMarkerDescGet(Int16 nRecorder, Int32 nUniqueId, [In, Out] char[] aDesc, ref Int32 nMaxLen);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerLoad(Int16 nRecorder, string strPathname);
		/// <summary>
		/// Two Int32 unique ids of one type, so swapping them still compiles.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerPlayFromTo(Int16 nRecorder, Int32 nUniqueIdStart, Int32 nUniqueIdEnd);
		/// <summary>
		/// The position comes back through ref Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerPosGet(Int16 nRecorder, Int32 nUniqueId, ref Int32 nPositionInMs);
		/// <summary>
		/// The new position is an Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerPosSet(Int16 nRecorder, Int32 nUniqueId, Int32 nNewPositionInMs);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerRemove(Int16 nRecorder, Int32 nUniqueId);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerSave(Int16 nRecorder, string strPathname);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerSeekTo(Int16 nRecorder, Int32 nUniqueId);
		/// <summary>
		/// Int16 index in, Int32 unique id out through ref. The index comes from the range reported
		/// by the count call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djPositionMarkerUniqueIdGet(Int16 nRecorder, Int16 nIndex, ref Int32 nUniqueId);
		/// <summary>
		/// One global bool, sent as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecFeedbacksWithDspFx(bool bEnable);
		/// <summary>
		/// The entry name crosses as ANSI, and the bool as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundAddToZip(Int16 nRecorder, string strEntryName, bool bAddExtraPath);
		/// <summary>
		/// Start and end positions as Int32 values.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundCopyRangeToClipboard(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundDirectionEnable(Int16 nRecorder, bool bEnable);
		/// <summary>
		/// The direction comes back through ref Int32, while the setter takes Int16, so passing a
		/// read value back needs a cast.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundDirectionGet(Int16 nRecorder, ref Int32 nDirection);
		/// <summary>
		/// The enabled flag comes back through a 4-byte BOOL pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundDirectionIsEnabled(Int16 nRecorder, ref bool bEnabled);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundDirectionSet(Int16 nRecorder, Int16 nDirection);
		/// <summary>
		/// Takes only the recorder number and returns the Int16 status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundFreeMemory(Int16 nRecorder);
		/// <summary>
		/// The Int32 return caps at 2,147,483,647 units. The 64-bit variant on the next line
		/// carries larger values.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djRecordedSoundGetDuration(Int16 nRecorder);
		/// <summary>
		/// Returns the duration as Int64, with no status code.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int64 djRecordedSoundGetDuration64(Int16 nRecorder);
		/// <summary>
		/// Returns an address as Int64. new IntPtr(value) turns it into a pointer that Marshal
		/// methods accept.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int64 djRecordedSoundGetMemoryPtr(Int16 nRecorder);
		/// <summary>
		/// The size is Int64, but Marshal.Copy takes an int length, so a size above Int32.MaxValue
		/// has to be copied in chunks.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int64 djRecordedSoundGetMemorySize(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPause(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlay(Int16 nRecorder);
		/// <summary>
		/// Start and end positions as Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlayFromTo(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition);
		/// <summary>
		/// The rate comes back through ref float.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlaybackRateGet(Int16 nRecorder, ref float fRatePerc);
		/// <summary>
		/// The ratio comes back through ref float, separate from the percentage above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlaybackRateRatioGet(Int16 nRecorder, ref float fRatio);
		/// <summary>
		/// The rate percentage goes in as a float by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlaybackRateSet(Int16 nRecorder, float fRatePerc);
		/// <summary>
		/// The tempo comes back through ref float.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlaybackTempoGet(Int16 nRecorder, ref float fTempoPerc);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundPlaybackTempoSet(Int16 nRecorder, float fTempoPerc);
		/// <summary>
		/// The range comes first, then Int16 filter name and type, then four floats of one type
		/// whose order the compiler cannot check.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestApplyFilter(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int16 nFilterName, Int16 nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime);
		/// <summary>
		/// Start and end positions as Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestDeleteRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition);
		/// <summary>
		/// The second Int32 is a silence length, not an end position, unlike the range calls around
		/// it.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestInsertSilence(Int16 nRecorder, Int32 nStartPosition, Int32 nSilenceLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestKeepRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition);
		/// <summary>
		/// The threshold is an Int16 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestTrimSilence(Int16 nRecorder, Int16 nSilenceThreshold);
		/// <summary>
		/// Two Int16 thresholds of one type, initial first and final second.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundRequestTrimSilenceEnh(Int16 nRecorder, Int16 nSilenceThresholdInitial, Int16 nSilenceThresholdFinal);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundResume(Int16 nRecorder);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundSaveMemory(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The position is Int32 and the unit selector Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundSeek(Int16 nRecorder, Int32 nPosition, Int16 nScaleUnits);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecordedSoundStop(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderCancelExportToFile(Int16 nRecorder);
		/// <summary>
		/// Recorder number and input device, both Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderChangeInput(Int16 nRecorder, Int16 nInputDevice);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderDisableSecondaryThreads(Int16 nRecorder, bool bDisable);
		/// <summary>
		/// The path crosses as ANSI, and a null string reaches the native side as a null pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderDotNetInit(string pstrCustomDspPlugin);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEnableSoundPreloadForPlayback(Int16 nRecorder, bool bEnable);
		/// <summary>
		/// Path and key cross as ANSI, so characters outside the system code page are replaced
		/// before the native side sees them. bFreeContents crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEncryptCurrentSession(Int16 nRecorder, string strOutputPath, string strEncryptionKey, bool bFreeContents);
		/// <summary>
		/// Takes no recorder number. Three ANSI strings and a bool, with input and output paths of
		/// one type, so swapping them still compiles.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEncryptFile(string strInputPath, string strOutputPath, string strEncryptionKey, bool bDeleteInputFile);
		/// <summary>
		/// Frequency, bandwidth and gain as three floats in that order.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandAdd(Int16 nRecorder, float fFrequency, float fBandwidth, float fGain);
		/// <summary>
		/// The band count is the Int16 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandGetCount(Int16 nRecorder);
		/// <summary>
		/// Int32 index in, float frequency out as the return value, with no status code.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern float djRecorderEqualizerBandGetFrequency(Int16 nRecorder, Int32 nIndex);
		/// <summary>
		/// Bands are addressed by float frequency rather than by index. The value crosses unchanged
		/// as a 4-byte float, and bandwidth and gain come back through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandGetParams(Int16 nRecorder, float fFrequency, ref float fBandWidth, ref float fGain);
		/// <summary>
		/// Removes by float frequency, like the other per-band calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandRemove(Int16 nRecorder, float fFrequency);
		/// <summary>
		/// The gain is a float following the band frequency.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandSetGain(Int16 nRecorder, float fFrequency, float fGainDecibel);
		/// <summary>
		/// Bandwidth and gain follow the frequency as floats, in the order the getter writes them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerBandSetParams(Int16 nRecorder, float fFrequency, float fBandwidth, float fGain);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerEnable(Int16 nRecorder, bool bEnable);
		/// <summary>
		/// The flag comes back through a 4-byte BOOL pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerIsEnabled(Int16 nRecorder, ref bool bEnabled);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerLoad(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The byte array is pinned during the call, and nBufferLength should not exceed its
		/// length.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerLoadFromBuffer(Int16 nRecorder, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The preset is an Int16 selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerLoadPresets(Int16 nRecorder, Int16 nPreset);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerReset(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerSave(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The array is pinned and written during the call, so it must hold at least nBufferLength
		/// bytes.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerSaveToBuffer(Int16 nRecorder, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// Writes the needed byte count through ref Int32. That count sizes the array for the save
		/// call above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderEqualizerSaveToBufferGetLength(Int16 nRecorder, ref Int32 nBufferLength);
		/// <summary>
		/// The playback status is the Int16 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderGetPlaybackStatus(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderPause(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderResume(Int16 nRecorder);
		/// <summary>
		/// The byte array is pinned only for the duration of this call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSendDataToQueue(Int16 nRecorder, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload: the caller owns the memory and sets its length in nBufferLength.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSendDataToQueue(Int16 nRecorder, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The quality is an Int16 selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSetDownmixFilterQuality(Int16 nRecorder, Int16 nQuality);
		/// <summary>
		/// The position is an Int32 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSetInsertionPos(Int16 nRecorder, Int32 nPosition);
		/// <summary>
		/// Three Int32 positions, two bools sent as 4-byte BOOLs, two float volumes and an Int16
		/// scale type. Arguments of one type can be swapped without a compile error.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSetMixingParams(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int32 nNewSoundSeekPosition, bool bStopMixOnCompletion, bool bLoop, float fVolumeOriginalSound, float fVolumeNewSound, Int16 nScaleType);
		/// <summary>
		/// The position is an Int32 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSetMixingPos(Int16 nRecorder, Int32 nPosition);
		/// <summary>
		/// The position is an Int32 by value, with the same shape as the insertion and mixing
		/// position calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderSetOverwritePos(Int16 nRecorder, Int32 nPosition);
		/// <summary>
		/// The output path crosses as ANSI. The W variant further down takes the same arguments as
		/// UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStart(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath);
		/// <summary>
		/// Device index, first channel and channel total are all Int16, placed before the ANSI
		/// path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromAsioDevice(Int16 nRecorder, Int16 nResampleNativeFormat, Int16 nDeviceIndex, Int16 nFirstChannel, Int16 nTotalChannels, string strOutputPath);
		/// <summary>
		/// ANSI counterpart of the W variant on the next line.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromClipboard(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath);
		/// <summary>
		/// The export name already ends in W. With CharSet.Unicode and ExactSpelling left false,
		/// the runtime first looks for the name with another W appended and then falls back to the
		/// name as written.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromClipboardW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath);
		/// <summary>
		/// The editor control handle is an Int32, so an IntPtr handle must be narrowed before the
		/// call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromEditingSession(Int16 nRecorder, Int32 hWndEditorCtrl, string strOutputPath);
		/// <summary>
		/// Output path first, then input path, both ANSI and of one type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromFile(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath);
		/// <summary>
		/// The decryption key crosses as ANSI together with both paths.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromFileEncrypted(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, string strDecryptionKey);
		/// <summary>
		/// Raw input description: Int16 encode mode, bool endianness as a 4-byte BOOL, then Int32
		/// frequency and channels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromFileRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 twin of the raw file call above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromFileRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 twin of the plain file start, with the same argument order.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromFileW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath);
		/// <summary>
		/// The byte array is pinned only while this call runs.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromMemory(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload of the same export, with the buffer owned by the caller.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromMemory(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// Managed-array raw variant, with the encode mode after the buffer length.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromMemoryRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// IntPtr raw variant, otherwise identical in argument order.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromMemoryRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 raw memory variant with a pinned array.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromMemoryRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromMemoryRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 memory variant with a pinned array.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromMemoryW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromMemoryW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The stream mixer id is an Int16 placed before the ANSI path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromStreamMixer(Int16 nRecorder, Int16 nStreamMixerID, string strOutputPath);
		/// <summary>
		/// The URL and path cross as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromURL(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strURL);
		/// <summary>
		/// UTF-16 twin of the URL start above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromURLW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strURL);
		/// <summary>
		/// The video id and path cross as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartFromYoutube(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strVideoId);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartFromYoutubeW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strVideoId);
		/// <summary>
		/// Frequency is Int32, channels Int16 and nValue Int32, ahead of the ANSI path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParam(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath);
		/// <summary>
		/// The Asio device arguments follow nValue, and the path comes last.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromAsioDevice(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, Int16 nDeviceIndex, Int16 nFirstChannel, Int16 nTotalChannels, string strOutputPath);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromClipboard(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath);
		/// <summary>
		/// UTF-16 twin of the clipboard param start.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromClipboardW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath);
		/// <summary>
		/// Output path before input path, both ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromFile(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath);
		/// <summary>
		/// The decryption key follows the two paths, all ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromFileEncrypted(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, string strDecryptionKey);
		/// <summary>
		/// Raw description after both paths: Int16 mode, BOOL endianness, Int32 frequency and
		/// channels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromFileRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromFileRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 twin of the param file start.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromFileW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath);
		/// <summary>
		/// nResampleCustomChannels is Int32 in the plain memory variants but Int16 in the other
		/// param starts, so one variable may need a cast for one family and not the other.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromMemory(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload with the same Int32 channels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromMemory(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The memory raw variants go back to Int16 channels while keeping the pinned byte array.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromMemoryRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromMemoryRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 raw memory variant with Int16 channels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromMemoryRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromMemoryRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// UTF-16 memory variant with Int32 channels, matching the non-W memory variants.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromMemoryW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromMemoryW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// Has no nValue argument, and the raw input description comes after the ANSI path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromQueue(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, string strOutputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);
		/// <summary>
		/// URL start with custom frequency and channels, all strings ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromURL(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strURL);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromURLW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strURL);
		/// <summary>
		/// Device type and capture device are Int16, placed before the ANSI path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromWasapiDevice(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, Int16 nDeviceType, Int16 nCaptureDevice, string strOutputPath);
		/// <summary>
		/// Same shape as the plain param start, without any device argument.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromWasapiMixer(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath);
		/// <summary>
		/// Video id start with custom resampling, strings ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStartParamFromYoutube(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strVideoId);
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromYoutubeW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strVideoId);
		/// <summary>
		/// Zip pathname, password and entry name all cross as UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamFromZipW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strZipPathname, string strPassword, string strEntryName);
		/// <summary>
		/// UTF-16 twin of the plain param start.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartParamW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath);
		/// <summary>
		/// UTF-16 twin of the native-format start.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djRecorderStartW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL, and its meaning rests with the native side.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderStop(Int16 nRecorder, bool bValue);
		/// <summary>
		/// Device index and type are Int16 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerAttachInput(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType);
		/// <summary>
		/// The count comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerAttachedInputCountGet(Int16 nRecorder, ref Int32 nCount);
		/// <summary>
		/// Device index and type come back through ref Int32, while attach and detach take them as
		/// Int16, so passing them back needs casts.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerAttachedInputInfoGet(Int16 nRecorder, Int32 nListIndex, ref Int32 nDeviceIndex, ref Int32 nDeviceType);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerDetachInput(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType);
		/// <summary>
		/// The attached state comes back as Int32 through ref, not as a bool.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerInputIsAttached(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nAttached);
		/// <summary>
		/// Writes device index and type through ref and peak levels into caller memory at
		/// pPeakLevels. The caller must size that memory for what the stereo and length arguments
		/// ask for.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRecorderWasapiMixerStreamPeakLevelsGet(Int16 nRecorder, Int32 nListIndex, ref Int32 nDeviceIndex, ref Int32 nDeviceType, IntPtr pPeakLevels, Int32 nLengthInMs, bool bRms, bool bStereo, Int16 nScaleType);
		/// <summary>
		/// The final position is an Int32 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djReduceWavRecSessionLength(Int16 nRecorder, Int32 nFinalPosition);
		/// <summary>
		/// nValue is an Int32 by value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRemoveAllocatedPlayers(Int16 nRecorder, Int32 nValue);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRemoveRecorder(Int16 nRecorder);
		/// <summary>
		/// Frequency, channels and nValue are Int32, nForExporting is Int16, the range is Int32,
		/// and the path is ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRequestExportToFile(Int16 nRecorder, Int32 nFrequency, Int32 nChannels, Int32 nValue, Int16 nForExporting, Int32 nStartPosition, Int32 nEndPosition, string strPathname);
		/// <summary>
		/// ref IntPtr passes the caller's variable, so the native side can replace the handle value
		/// the caller holds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRequestUniqueIdInPlaceOfHwndCtrl(Int16 nRecorder, ref IntPtr hCtrlHandle);
		/// <summary>
		/// All strings cross as ANSI, the port is Int32, and the passive flag is a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRequestUploadFileToFTP(Int16 nRecorder, string strInputPathname, string strHost, string strUsername, string strPassword, Int32 nPort, bool bPassiveMode, string strDirectory, string strFilename);
		/// <summary>
		/// Same as the file upload above without the input pathname.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djRequestUploadToFTP(Int16 nRecorder, string strHost, string strUsername, string strPassword, Int32 nPort, bool bPassiveMode, string strDirectory, string strFilename);
		/// <summary>
		/// The plugin path crosses as ANSI, matching the init call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djResetEngineDotNet(string pstrCustomDspPlugin);
		/// <summary>
		/// Width and height are unsigned here, while the create call for feedbacks takes Int32, so
		/// an int variable needs a cast.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djResizeFeedback(Int16 nRecorder, Int16 nType, UInt32 nWidth, UInt32 nHeight);
		/// <summary>
		/// Four Int16 values, in the order the getter writes them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetAutomaticGainControllerSettings(Int16 nRecorder, Int16 nAmplificationTargetLevel, Int16 nAmplificationQuietLevel, Int16 nAmplificationAdjustmentRate, Int16 nAmplificationGain);
		/// <summary>
		/// Codec and format indexes are Int16, matching the codec enumeration calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetCodecACM(Int16 nRecorder, Int16 nCodecIndex, Int16 nCodecFormatIndex);
		/// <summary>
		/// The array is pinned for the call, and sizeWavData should not exceed its length.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetCodecFormatWavData(Int16 nRecorder, [In, Out] byte[] pWavData, Int32 sizeWavData);
		/// <summary>
		/// IntPtr overload with caller-owned memory.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetCodecFormatWavData(Int16 nRecorder, IntPtr pWavData, Int32 sizeWavData);
		/// <summary>
		/// Same [In, Out] descriptor contract as the config getters.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetConfigOscilloscope(Int16 nRecorder, [In, Out] OSCILL_PARAMS_DESC config);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetConfigSpectrum(Int16 nRecorder, [In, Out] SPECTR_PARAMS_DESC config);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetConfigVuMeter(Int16 nRecorder, [In, Out] VU_PARAMS_DESC config);
		/// <summary>
		/// Same descriptor type as the waveform getter, so one object can be read, changed and sent
		/// back.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetConfigWaveform(Int16 nRecorder, [In, Out] WAVEFORM_DISPLAY_DESC config);
		/// <summary>
		/// The picture path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetFeedbackBackPictureFromFile(Int16 nRecorder, Int16 nFeedbackType, string strPathname);
		/// <summary>
		/// The bitmap handle is an Int32, so an IntPtr handle must be narrowed first.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetFeedbackBackPictureFromHandle(Int16 nRecorder, Int16 nFeedbackType, Int32 hBitmap);
		/// <summary>
		/// The target window keeps full IntPtr width.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetFeedbackHwnd(Int16 nRecorder, Int16 nType, IntPtr hWndTarget);
		/// <summary>
		/// The folder path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetFolderForTempFiles(string strPath);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetInputDeviceChannelDefault(Int16 nInputDevice, Int16 nInputChannel);
		/// <summary>
		/// The volume is an Int16, like the level getter's return.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetInputDeviceChannelLevel(Int16 nInputDevice, Int16 nInputChannel, Int16 nVolume);
		/// <summary>
		/// Same [In, Out] contract for the encoding descriptor.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetMiscEncodingModes(Int16 nRecorder, [In, Out] ENCODING_MODES_DESC desc);
		/// <summary>
		/// The volume is a float, the counterpart of the float the player volume getter returns.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetPlayerVolume(Int16 nRecorder, float fValue, Int16 nScaleType);
		/// <summary>
		/// Endianness is an Int16 here, while the raw start calls take a bool.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRawEndianness(Int16 nRecorder, Int16 nBigEndian);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecorderDiscardSilence(Int16 nRecorder, bool bDiscardSilence);
		/// <summary>
		/// The log file path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecorderDiscardSilenceLogFile(Int16 nRecorder, string strDiscardSilenceLogFile);
		/// <summary>
		/// The minimum length is Int32 while the threshold on the next line is Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecorderSilenceMinLength(Int16 nRecorder, Int32 nSilenceMinLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecorderSilenceThreshold(Int16 nRecorder, Int16 nSilenceThreshold);
		/// <summary>
		/// The mode is an Int16 selector.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingMode(Int16 nRecorder, Int16 nMode);
		/// <summary>
		/// Same [In, Out] descriptor contract as the config calls.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingParameters(Int16 nRecorder, [In, Out] RECORDING_DESC desc);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingParametersAac(Int16 nRecorder, [In, Out] RECORDING_AAC_DESC desc);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingParametersAacPlus(Int16 nRecorder, [In, Out] RECORDING_AACP_DESC desc);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingParametersMp2(Int16 nRecorder, [In, Out] RECORDING_MP2_DESC desc);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingParametersOpus(Int16 nRecorder, [In, Out] RECORDING_OPUS_DESC desc);
		/// <summary>
		/// Start and end positions as Int32 values.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRecordingRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetRewindOnEOF(Int16 nRecorder, bool bRewind);
		/// <summary>
		/// The band count is an Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSetSpectrumNumberOfBands(Int16 nRecorder, Int16 nBands);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djShowFeedback(Int16 nRecorder, Int16 nType, bool bShow);
		/// <summary>
		/// Mode, threshold and minimum length come back through ref, in the order the setter takes
		/// them.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundActivationSystemGet(Int16 nRecorder, ref Int16 nMode, ref Int16 nSilenceThreshold, ref Int32 nSilenceMinLength);
		/// <summary>
		/// Adds an ANSI log file path after the three values the getter returns.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundActivationSystemSet(Int16 nRecorder, Int16 nMode, Int16 nSilenceThreshold, Int32 nSilenceMinLength, string strLogFile);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundWaveformPeaksLoad(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The array is pinned for the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundWaveformPeaksLoadFromMemory(Int16 nRecorder, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload with caller-owned memory.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundWaveformPeaksLoadFromMemory(Int16 nRecorder, IntPtr pBuffer, Int32 nBufferLength);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSoundWaveformPeaksSave(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The general settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhGetGeneralSettings(Int16 nRecorder, ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings);
		/// <summary>
		/// The method's CharSet.Unicode governs strings and char arrays in this signature, but not
		/// fields inside ADJ_LOGFONT_DLL, which follow that struct's own layout attributes. The
		/// font name arrives in the UTF-16 buffer with its size through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djSpectrumEnhGetRulersSettings(Int16 nRecorder, ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref ADJ_LOGFONT_DLL font, [In, Out] char[] fontNameBuffer, ref Int32 fontNameBufferSize);
		/// <summary>
		/// The wave settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhGetWaveSettings(Int16 nRecorder, ref SPECTR_ENH_WAVE_SETTINGS_DLL settings);
		/// <summary>
		/// Four Int32 coordinates.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhMove(Int16 nRecorder, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhSetGeneralSettings(Int16 nRecorder, ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings);
		/// <summary>
		/// The font is an Int32 handle, not the font struct the getter fills, so an IntPtr font
		/// handle must be narrowed.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhSetRulersSettings(Int16 nRecorder, ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, Int32 hFontText);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumEnhSetWaveSettings(Int16 nRecorder, ref SPECTR_ENH_WAVE_SETTINGS_DLL settings);
		/// <summary>
		/// The flag comes back through a 4-byte BOOL pointer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumUseLogarithmicGet(Int16 nRecorder, ref bool bUseLogarithmic);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSpectrumUseLogarithmicSet(Int16 nRecorder, bool bUseLogarithmic);
		/// <summary>
		/// The chunk duration is Int32 milliseconds, and both strings cross as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSplitWavRecordingEnable(Int16 nRecorder, bool bEnable, Int32 nChunkDurationInMs, string strChunkOutputPath, string strChunkFilenamePrefix);
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djStopRealTimeClock();
		/// <summary>
		/// The peak levels land in caller memory at pPeakLevels, which must be large enough for the
		/// length and stereo choice.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djStreamPeakLevelsGet(Int16 nRecorder, IntPtr pPeakLevels, Int32 nLengthInMs, bool bRms, bool bStereo, Int16 nScaleType);
		/// <summary>
		/// The output path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSwitchOutputFile(Int16 nRecorder, string strOutputPath);
		/// <summary>
		/// The extra bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSwitchOutputFileEx(Int16 nRecorder, string strOutputPath, bool bResetEncoderCmdLine);
		/// <summary>
		/// Left and right paths cross as ANSI and are of one type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djSwitchOutputFileSplit(Int16 nRecorder, string strOutputPathLeft, string strOutputPathRight);
		/// <summary>
		/// The count is the Int32 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djSwitchedOutputFileGetCount(Int16 nRecorder);
		/// <summary>
		/// The file id is Int32, and the duration is the Int32 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djSwitchedOutputFileGetDuration(Int16 nRecorder, Int32 nFileId);
		/// <summary>
		/// The pathname arrives in the UTF-16 buffer with an Int16 status.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djSwitchedOutputFileGetPathname(Int16 nRecorder, Int32 nFileId, [In, Out] char[] aDesc, Int32 nBufferLength);
		/// <summary>
		/// The size is an Int32 return, so sizes above 2,147,483,647 cannot be represented.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djSwitchedOutputFileGetSize(Int16 nRecorder, Int32 nFileId);
		/// <summary>
		/// Four ANSI strings of one type, whose order the compiler cannot check.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djTagInfoAddToRecSession(Int16 nRecorder, string strAuthor, string strTitle, string strAlbum, string strYear);
		/// <summary>
		/// Returns an Int32 rather than an Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djVideoAudioTrackExtractAbort(Int16 nRecorder);
		/// <summary>
		/// The Core Audio index comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceCoreAudioIndexGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nIndexCoreAudio);
		/// <summary>
		/// The exclusive flag is an Int32 here but a bool in the start call below.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceIsFormatSupported(Int16 nDeviceIndex, Int16 nDeviceType, Int32 nFrequency, Int16 nChannels, Int32 nExclusive);
		/// <summary>
		/// The started state is the Int16 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceIsStarted(Int16 nDeviceIndex, Int16 nDeviceType);
		/// <summary>
		/// The latency comes back through ref Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceLatencyGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nLatencyMs);
		/// <summary>
		/// Mute comes back as Int32 through ref but is set as Int16 on the next line, while the
		/// Core Audio mute calls use bool.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceMuteGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nMute);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceMuteSet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nMute);
		/// <summary>
		/// Frequency and bits come back as Int32 but channels as Int16, all through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceSharedFormatGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nFrequency, ref Int16 nChannels, ref Int32 nBitsPerSample);
		/// <summary>
		/// Frequency and channels are Int32 here, unlike the Int16 channels of the format check
		/// above, and the exclusive flag is a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceStart(Int16 nDeviceIndex, Int16 nDeviceType, Int32 nFrequency, Int32 nChannels, bool bExclusive, Int32 nBufferLengthMs, Int32 nBufferUpdateTimeMs);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceStop(Int16 nDeviceIndex, Int16 nDeviceType, bool bReset);
		/// <summary>
		/// The volume comes back through ref float.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceVolumeGet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nScaleType, ref float fVolume);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiDeviceVolumeSet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nScaleType, float fVolume);
		/// <summary>
		/// The channel count is the Int32 return value.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djWasapiGetDeviceChannelsCount(Int16 nDeviceIndex, Int16 nDeviceType);
		/// <summary>
		/// The description arrives in the UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djWasapiGetDeviceDescDotNet(Int16 nDeviceIndex, Int16 nDeviceType, [In, Out] char[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The device count is the Int32 return value for the given device type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int32 djWasapiGetDevicesCount(Int16 nDeviceType);
		/// <summary>
		/// Input and render device indexes, both Int16 and positional.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiListenCaptureDeviceStart(Int16 nInputDeviceIndex, Int16 nRenderDeviceIndex);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWasapiListenCaptureDeviceStop(Int16 nInputDeviceIndex);
		/// <summary>
		/// Takes only the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerAnalyzeSound(Int16 nRecorder);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerAutoZoomEnable(Int16 nRecorder, bool bEnable);
		/// <summary>
		/// Returns an Int16 status, while the scroller create call near the end returns an IntPtr
		/// handle.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerCreateDotNet(Int16 nRecorder, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerDestroy(Int16 nRecorder);
		/// <summary>
		/// The mask is an Int32 and the flag a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerEnableGraphicItemsMouseMove(Int16 nRecorder, Int32 nGraphicItemsMask, bool bEnable);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerEnableSelection(Int16 nRecorder, bool bEnable);
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerEnableSettings2();
		/// <summary>
		/// No CharSet is set, so both separators cross as ANSI, unlike the UTF-16 separators of the
		/// formatted time call above.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerFormattedTimeSettings(Int16 nRecorder, bool bShowHour, string strHourSeparator, string strMsSeparator, Int16 nNumberOfMsDigits, bool bRemoveZeroes);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerFreeMemory(Int16 nRecorder);
		/// <summary>
		/// Begin and end come back through ref Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetDisplayRange(Int16 nRecorder, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs);
		/// <summary>
		/// Width in milliseconds and in pixels come back through two ref Int32 parameters.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetDisplayWidth(Int16 nRecorder, ref Int32 nWidthInMs, ref Int32 nWidthInPixels);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetGeneralSettings(Int16 nRecorder, ref WANALYZER_GENERAL_SETTINGS_DLL settings);
		/// <summary>
		/// Two Int16 selectors in, four Int32 rectangle values out through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetRectangle(Int16 nRecorder, Int16 nIdRectangle, Int16 nIdSecondary, ref Int32 nLeft, ref Int32 nTop, ref Int32 nWidth, ref Int32 nHeight);
		/// <summary>
		/// Same struct and font pattern as the spectrum rulers getter, with the font name in a
		/// UTF-16 buffer.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djWaveformAnalyzerGetRulersSettings(Int16 nRecorder, ref WANALYZER_RULERS_SETTINGS_DLL settings, ref ADJ_LOGFONT_DLL font, [In, Out] char[] fontNameBuffer, ref Int32 fontNameBufferSize);
		/// <summary>
		/// The scrollbar settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetScrollbarsSettings(Int16 nRecorder, ref WANALYZER_SCROLLBARS_SETTINGS_DLL settings);
		/// <summary>
		/// The availability flag comes back through a 4-byte BOOL pointer, and the range through
		/// two ref Int32 parameters.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetSelection(Int16 nRecorder, ref bool bSelectionAvailable, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGetWaveSettings(Int16 nRecorder, ref WANALYZER_WAVEFORM_SETTINGS_DLL settings);
		/// <summary>
		/// The bitmap handle comes back as Int32 through ref, while the set-from-handle call takes
		/// an IntPtr.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 hBitmap);
		/// <summary>
		/// The picture parameters struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureGetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL settings);
		/// <summary>
		/// The picture path crosses as ANSI together with the settings struct by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureSet(Int16 nRecorder, Int16 nUniqueID, string strPathname, ref WANALYZER_BUDDY_PICTURE_DLL settings);
		/// <summary>
		/// The bitmap handle keeps full IntPtr width here.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int16 nRecorder, Int16 nUniqueID, IntPtr hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL settings);
		/// <summary>
		/// The image bytes are pinned for the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int16 nRecorder, Int16 nUniqueID, [In, Out] byte[] buf, Int32 nBufLength, ref WANALYZER_BUDDY_PICTURE_DLL settings);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyPictureSetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL settings);
		/// <summary>
		/// Two UTF-16 buffers, each with its own ref Int32 size, plus the font struct by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyTextGet(Int16 nRecorder, Int16 nUniqueID, [In, Out] char[] pText, ref Int32 nTextMaxSize, ref ADJ_LOGFONT_DLL font, [In, Out] char[] pFontName, ref Int32 nFontNameMaxSize);
		/// <summary>
		/// The text parameters struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyTextGetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_TEXT_DLL settings);
		/// <summary>
		/// No CharSet is set, so text and font name cross as ANSI, while the getter above returns
		/// them as UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyTextSet(Int16 nRecorder, Int16 nUniqueID, string strText, ref WANALYZER_BUDDY_TEXT_DLL settings, ref ADJ_LOGFONT_DLL font, string strFontName);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemBuddyTextSetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_TEXT_DLL settings);
		/// <summary>
		/// The description arrives in UTF-16 with its size through ref, while the setter below
		/// sends it as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djWaveformAnalyzerGraphicItemGetDescription(Int16 nRecorder, Int16 nUniqueId, [In, Out] char[] pNewStr, ref Int32 nMaxSize);
		/// <summary>
		/// Same UTF-16 getter pattern for the item name.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djWaveformAnalyzerGraphicItemGetName(Int16 nRecorder, Int16 nUniqueId, [In, Out] char[] pNewStr, ref Int32 nMaxSize);
		/// <summary>
		/// The item type comes back through ref Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemGetType(Int16 nRecorder, Int16 nUniqueID, ref Int16 nType);
		/// <summary>
		/// Name and description cross as ANSI, and the line settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemHorizontalLineAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nStartPosInMs, Int32 nEndPosInMs, ref WANALYZER_HORIZONTAL_LINE_DLL settings);
		/// <summary>
		/// The line settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_HORIZONTAL_LINE_DLL settings);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_HORIZONTAL_LINE_DLL settings);
		/// <summary>
		/// Start and end come back through ref Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemPositionGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs);
		/// <summary>
		/// Start and end go in as Int32 milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemPositionSet(Int16 nRecorder, Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);
		/// <summary>
		/// Takes the Int16 unique id.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemRemove(Int16 nRecorder, Int16 nUniqueID);
		/// <summary>
		/// The description crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemSetDescription(Int16 nRecorder, Int16 nUniqueId, string strDescription);
		/// <summary>
		/// The name crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemSetName(Int16 nRecorder, Int16 nUniqueId, string strFriendlyName);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemShow(Int16 nRecorder, Int16 nUniqueID, bool bShow);
		/// <summary>
		/// Type and index in, unique id out through ref Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemUniqueIdGet(Int16 nRecorder, Int16 nType, Int16 nIndex, ref Int16 nUniqueId);
		/// <summary>
		/// The vertical position comes back through ref Int32 as a percentage.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemVertPositionGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 nPosInPerc);
		/// <summary>
		/// The vertical position goes in as an Int32 percentage.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemVertPositionSet(Int16 nRecorder, Int16 nUniqueID, Int32 nPosInPerc);
		/// <summary>
		/// One Int32 position in milliseconds, unlike the start and end taken by the horizontal
		/// line add.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemVerticalLineAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nPositionInMs, ref WANALYZER_VERTICAL_LINE_DLL settings);
		/// <summary>
		/// The vertical line settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_VERTICAL_LINE_DLL settings);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_VERTICAL_LINE_DLL settings);
		/// <summary>
		/// Same add pattern as the horizontal line, with its own settings struct.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemWaveRangeAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nStartPosInMs, Int32 nEndPosInMs, ref WANALYZER_WAVE_RANGE_DLL settings);
		/// <summary>
		/// The wave range settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_WAVE_RANGE_DLL settings);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_WAVE_RANGE_DLL settings);
		/// <summary>
		/// The count comes back through ref Int16 for the given type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsCountGet(Int16 nRecorder, Int16 nType, ref Int16 nCount);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsLoad(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The buffer is pinned for the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsLoadFromBuffer(Int16 nRecorder, [In, Out] byte[] buf, Int32 nBufLength);
		/// <summary>
		/// The mask is an Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsMaskSet(Int16 nRecorder, Int32 nGraphicItemsMask);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsSave(Int16 nRecorder, string strPathname);
		/// <summary>
		/// Removes by Int16 type.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsTypeRemove(Int16 nRecorder, Int16 nType);
		/// <summary>
		/// The type is Int16 and the flag a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerGraphicItemsTypeShow(Int16 nRecorder, Int16 nType, bool bShow);
		/// <summary>
		/// Four ref outputs of mixed types: Int32, float, Int32, Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerInfoGet(Int16 nRecorder, ref Int32 nTotalPeaksDetected, ref float fPeakDurationInMs, ref Int32 nMaxPeakLeft, ref Int32 nMaxPeakRight);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerLoadSettings(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The buffer is pinned for the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerLoadSettingsFromBuffer(Int16 nRecorder, [In, Out] byte[] buf, Int32 nBufLength);
		/// <summary>
		/// Mouse x and y as Int32 values, with the rectangle id out through ref Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerMouseActionRectangleGet(Int16 nRecorder, Int32 xPos, Int32 yPos, ref Int16 nRectangle);
		/// <summary>
		/// Four Int32 coordinates.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerMove(Int16 nRecorder, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight);
		/// <summary>
		/// Takes only the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerRefresh(Int16 nRecorder);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSaveSettings(Int16 nRecorder, string strPathname);
		/// <summary>
		/// The pixel count is an Int32 and may be negative.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerScroll(Int16 nRecorder, Int32 nPixels);
		/// <summary>
		/// The path crosses as ANSI, and the mode is an Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetBackPictureFromFile(Int16 nRecorder, string strPathname, Int16 nMode);
		/// <summary>
		/// The bitmap handle is an Int32, so an IntPtr must be narrowed.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetBackPictureFromHandle(Int16 nRecorder, Int32 hBitmap, Int16 nMode);
		/// <summary>
		/// Both cursors keep full IntPtr width, unlike the Int32 cursor of the scroller setter.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetCursors(Int16 nRecorder, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan);
		/// <summary>
		/// Begin and end in milliseconds as Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetDisplayRange(Int16 nRecorder, Int32 nBeginPosInMs, Int32 nEndPosInMs);
		/// <summary>
		/// The duration is Int32 milliseconds and the channel count Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetEmptySettings(Int16 nRecorder, Int32 nDurationMs, Int16 nChannels);
		/// <summary>
		/// The general settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetGeneralSettings(Int16 nRecorder, ref WANALYZER_GENERAL_SETTINGS_DLL settings);
		/// <summary>
		/// The width is an Int16 in pixels.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetPlaybackLineWidth(Int16 nRecorder, Int16 nWidthInPixels);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetPositionLineWidth(Int16 nRecorder, Int16 nWidthInPixels);
		/// <summary>
		/// The font is an Int32 handle.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetRulersSettings(Int16 nRecorder, ref WANALYZER_RULERS_SETTINGS_DLL settings, Int32 hFontText);
		/// <summary>
		/// The scrollbar settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetScrollbarsSettings(Int16 nRecorder, ref WANALYZER_SCROLLBARS_SETTINGS_DLL settings);
		/// <summary>
		/// The flag is a 4-byte BOOL, followed by begin and end as Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetSelection(Int16 nRecorder, bool bSelectionAvailable, Int32 nBeginPosInMs, Int32 nEndPosInMs);
		/// <summary>
		/// The percentage is Int16, so it cannot exceed 32,767.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetVerticalZoomFactor(Int16 nRecorder, Int16 nZoomPercentage);
		/// <summary>
		/// The waveform settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSetWaveSettings(Int16 nRecorder, ref WANALYZER_WAVEFORM_SETTINGS_DLL settings);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerShow(Int16 nRecorder, bool bShow);
		/// <summary>
		/// The path crosses as ANSI, followed by an Int16 format and an Int32 parameter.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerSnapshotWindowSaveToFile(Int16 nRecorder, string strPathname, Int16 nFormat, Int32 nFormatParameter);
		/// <summary>
		/// The mode comes back through ref Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerViewModeGet(Int16 nRecorder, ref Int16 nMode);
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerViewModeSet(Int16 nRecorder, Int16 nMode);
		/// <summary>
		/// The zoom value is an Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerZoom(Int16 nRecorder, Int32 nValue);
		/// <summary>
		/// Takes only the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerZoomToFullSound(Int16 nRecorder);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformAnalyzerZoomToSelection(Int16 nRecorder, bool bRemoveSelectionAfterZoom);
		/// <summary>
		/// Returns the scroller as an IntPtr, and every scroller call below takes IntPtr too, so no
		/// narrowing happens on this path.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern IntPtr djWaveformScrollerCreateDotNet(Int16 nRecorder, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor);
		/// <summary>
		/// Takes the IntPtr returned by the create call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerDestroy(IntPtr hWndWaveformScroller);
		/// <summary>
		/// The duration comes back through ref Int32 in milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerGetDisplayDuration(IntPtr hWndWaveformScroller, ref Int32 nLengthInMs);
		/// <summary>
		/// Four Int32 coordinates.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerMove(IntPtr hWndWaveformScroller, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight);
		/// <summary>
		/// The flag is a 4-byte BOOL and the sensitivity an Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerPlaybackOnScrollEnable(IntPtr hWndWaveformScroller, bool bEnable, Int16 nScrollSensitivity);
		/// <summary>
		/// The flag comes back through a 4-byte BOOL pointer and the sensitivity through ref Int16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerPlaybackOnScrollInfoGet(IntPtr hWndWaveformScroller, ref bool bEnable, ref Int16 nSensitivity);
		/// <summary>
		/// Takes only the scroller handle.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerRefresh(IntPtr hWndWaveformScroller);
		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSetBackPictureFromFile(IntPtr hWndWaveformScroller, string strPathname, Int16 nMode);
		/// <summary>
		/// The bitmap handle is an Int32 while the scroller handle is IntPtr.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSetBackPictureFromHandle(IntPtr hWndWaveformScroller, Int32 hBitmap, Int16 nMode);
		/// <summary>
		/// The cursor is an Int32 handle.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSetCursor(IntPtr hWndWaveformScroller, Int32 hCursor);
		/// <summary>
		/// The duration is Int32 milliseconds.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSetDisplayDuration(IntPtr hWndWaveformScroller, Int32 nLengthInMs);
		/// <summary>
		/// The settings struct goes by ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings);
		/// <summary>
		/// Same struct by ref for setting, so the native side receives its address.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerSettingsSet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings);
		/// <summary>
		/// The bool crosses as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djWaveformScrollerShow(IntPtr hWndWaveformScroller, bool bShow);
		/// <summary>
		/// Takes only the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipCloseFile(Int16 nRecorder);
		/// <summary>
		/// Path and password cross as UTF-16, and bReplaceExisting as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipCreateFileW(Int16 nRecorder, string strZipFilePathname, Int16 nEncryptionType, string strPassword, bool bReplaceExisting);
		/// <summary>
		/// The entry count comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipEntriesNumGet(Int16 nRecorder, ref Int32 nCount);
		/// <summary>
		/// No CharSet is set, so strEntryName crosses as ANSI here, unlike the W entry calls below
		/// that pass names as UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipEntryAddFromMemory(Int16 nRecorder, string strEntryName, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload with caller-owned memory.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipEntryAddFromMemory(Int16 nRecorder, string strEntryName, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// The path crosses as UTF-16, with two bools as 4-byte BOOLs.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryAddW(Int16 nRecorder, string strSourcePath, bool bRecurseDirs, bool bAddExtraPath);
		/// <summary>
		/// Name and password cross as UTF-16, and the array is pinned for the call.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryExtractToMemoryW(Int16 nRecorder, string strEntryName, string strPassword, [In, Out] byte[] pBuffer, Int32 nBufferLength);
		/// <summary>
		/// IntPtr overload with caller-owned memory sized by nBufferLength.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryExtractToMemoryW(Int16 nRecorder, string strEntryName, string strPassword, IntPtr pBuffer, Int32 nBufferLength);
		/// <summary>
		/// All three strings cross as UTF-16, and the bool as a 4-byte BOOL.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryExtractW(Int16 nRecorder, string strEntryName, string strPassword, string strDestPath, bool bAddRelativePathToDest);
		/// <summary>
		/// Returns an Int32. The directory flag comes back through a 4-byte BOOL pointer, and the
		/// name arrives in the UTF-16 buffer with its length through ref.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int32 djZipEntryGetName(Int16 nRecorder, Int32 nEntryIndex, ref bool bIsDirectory, [In, Out] char[] strName, ref Int32 nLength);
		/// <summary>
		/// The size comes back through ref Int32.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryGetUncompressedSizeW(Int16 nRecorder, string strEntryName, ref Int32 nSize);
		/// <summary>
		/// The name crosses as UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipEntryRemoveW(Int16 nRecorder, string strEntryName);
		/// <summary>
		/// Two flags come back through 4-byte BOOL pointers.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipIsProtected(Int16 nRecorder, ref bool bHasPassword, ref bool bHasEncryption);
		/// <summary>
		/// Path and password cross as UTF-16.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll", CharSet = CharSet.Unicode)] internal static extern Int16 djZipOpenFileW(Int16 nRecorder, string strZipFilePathname, string strPassword);
		/// <summary>
		/// Takes only the recorder number.
		/// </summary>
		[DllImport("AdjRenvatecEng64.dll")] internal static extern Int16 djZipSaveFile(Int16 nRecorder);

		#endregion "DllImport"

		#region "Function Wrapper"

		/// <summary>
		/// Wrappers start here. Each forwards its arguments in the same order and returns the
		/// native result unchanged, so any instance of this class gives the same results.
		/// </summary>
		public Int16 ACMCreate()
		{
			return djACMCreate();
		}

		/// <summary>
		/// The array reference itself is forwarded, so the [In, Out] copy-back from the import
		/// lands in the caller's array even though this parameter has no attribute.
		/// </summary>
		public Int32 ACMGetCodecDescDotNet(Int16 nCodecIndex, char[] pBuffer, Int32 nBufferLength)
		{
			return djACMGetCodecDescDotNet(nCodecIndex, pBuffer, nBufferLength);
		}

		public Int32 ACMGetCodecFormatDescDotNet(Int16 nCodecIndex, Int16 nCodecFormatIndex, char[] pBuffer, Int32 nBufferLength)
		{
			return djACMGetCodecFormatDescDotNet(nCodecIndex, nCodecFormatIndex, pBuffer, nBufferLength);
		}

		/// <summary>
		/// A null argument converts to byte[] but not to IntPtr, so a call passing null resolves to
		/// this overload and sends a null pointer.
		/// </summary>
		public Int16 ACMGetCodecFormatWavData(Int16 nCodecIndex, Int16 nFormatIndex, byte[] pWavData, Int32 sizeWavData)
		{
			return djACMGetCodecFormatWavData(nCodecIndex, nFormatIndex, pWavData, sizeWavData);
		}

		/// <summary>
		/// Chosen when the caller passes an IntPtr, such as one from Marshal.AllocHGlobal.
		/// </summary>
		public Int16 ACMGetCodecFormatWavData(Int16 nCodecIndex, Int16 nFormatIndex, IntPtr pWavData, Int32 sizeWavData)
		{
			return djACMGetCodecFormatWavData(nCodecIndex, nFormatIndex, pWavData, sizeWavData);
		}

		/// <summary>
		/// ref is passed through, so the native side writes into the caller's own variable, not
		/// into a copy held by the wrapper.
		/// </summary>
		public Int16 ACMGetCodecFormatWavDataLength(Int16 nCodecIndex, Int16 nFormatIndex, ref Int32 sizeWavData)
		{
			return djACMGetCodecFormatWavDataLength(nCodecIndex, nFormatIndex, ref sizeWavData);
		}

		public Int32 ACMGetCodecFormatsCount(Int16 nCodecIndex)
		{
			return djACMGetCodecFormatsCount(nCodecIndex);
		}

		public Int32 ACMGetCodecsCount()
		{
			return djACMGetCodecsCount();
		}

		/// <summary>
		/// The handle is forwarded as a full-width IntPtr.
		/// </summary>
		public Int16 AddPlayerForRecorder(IntPtr hCtrlHandle, Int16 nRecorder)
		{
			return djAddPlayerForRecorder(hCtrlHandle, nRecorder);
		}

		public Int16 AddRecorder(IntPtr hCtrlHandle, Int32 nValue)
		{
			return djAddRecorder(hCtrlHandle, nValue);
		}

		public Int16 AsioDeviceGetIndexFromInput(Int16 nInputIndex)
		{
			return djAsioDeviceGetIndexFromInput(nInputIndex);
		}

		/// <summary>
		/// ref float passes straight through to the import.
		/// </summary>
		public Int16 AsioDeviceInputChannelAmplifyFactorGet(Int16 nDeviceIndex, Int16 nChannelIndex, ref float fFactor)
		{
			return djAsioDeviceInputChannelAmplifyFactorGet(nDeviceIndex, nChannelIndex, ref fFactor);
		}

		public Int16 AsioDeviceInputChannelAmplifyFactorSet(Int16 nDeviceIndex, Int16 nChannelIndex, float fFactor)
		{
			return djAsioDeviceInputChannelAmplifyFactorSet(nDeviceIndex, nChannelIndex, fFactor);
		}

		public Int16 AsioDeviceIsStarted(Int16 nDeviceIndex)
		{
			return djAsioDeviceIsStarted(nDeviceIndex);
		}

		public Int16 AsioDeviceListenInputPause(Int16 nDeviceIndex)
		{
			return djAsioDeviceListenInputPause(nDeviceIndex);
		}

		public Int16 AsioDeviceListenInputResume(Int16 nDeviceIndex)
		{
			return djAsioDeviceListenInputResume(nDeviceIndex);
		}

		public Int16 AsioDeviceListenInputStart(Int16 nDeviceIndex, Int16 nInputChannelFirst, Int16 nOutputChannelFirst, Int16 nTotalChannels)
		{
			return djAsioDeviceListenInputStart(nDeviceIndex, nInputChannelFirst, nOutputChannelFirst, nTotalChannels);
		}

		public Int16 AsioDeviceRateCurrGet(Int16 nDeviceIndex, ref Int32 nRate)
		{
			return djAsioDeviceRateCurrGet(nDeviceIndex, ref nRate);
		}

		public Int16 AsioDeviceRateGet(Int16 nDeviceIndex, Int32 nSampleRateIndex, ref Int32 nRate)
		{
			return djAsioDeviceRateGet(nDeviceIndex, nSampleRateIndex, ref nRate);
		}

		public Int16 AsioDeviceRatesCountGet(Int16 nDeviceIndex, ref Int32 nCount)
		{
			return djAsioDeviceRatesCountGet(nDeviceIndex, ref nCount);
		}

		/// <summary>
		/// Both ref parameters pass through, so the caller's bool and Int16 receive what the native
		/// side writes.
		/// </summary>
		public Int16 AsioDeviceRecordParamsGet(Int16 nDeviceIndex, ref bool bPerformMixOnStereoOut, ref Int16 nAsioRecordMonoToStereoMode)
		{
			return djAsioDeviceRecordParamsGet(nDeviceIndex, ref bPerformMixOnStereoOut, ref nAsioRecordMonoToStereoMode);
		}

		public Int16 AsioDeviceRecordParamsSet(Int16 nDeviceIndex, bool bPerformMixOnStereoOut, Int16 nMonoChanToStereoOutMode)
		{
			return djAsioDeviceRecordParamsSet(nDeviceIndex, bPerformMixOnStereoOut, nMonoChanToStereoOutMode);
		}

		public Int16 AsioDeviceStart(Int16 nDeviceIndex, Int32 nSampleRate, Int16 nChannelMode, Int16 nOutputChannelFirst)
		{
			return djAsioDeviceStart(nDeviceIndex, nSampleRate, nChannelMode, nOutputChannelFirst);
		}

		public Int16 AsioDeviceStop(Int16 nDeviceIndex)
		{
			return djAsioDeviceStop(nDeviceIndex);
		}

		/// <summary>
		/// sz stays unsigned through the wrapper, with no conversion.
		/// </summary>
		public Int32 AsioGetDeviceChannelDescDotNet(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, char[] chars, UInt32 sz)
		{
			return djAsioGetDeviceChannelDescDotNet(nDeviceIndex, nChannelIndex, bInputChannel, chars, sz);
		}

		/// <summary>
		/// Returns the float directly, with no status in the signature.
		/// </summary>
		public float AsioGetDeviceChannelVolume(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, Int16 nScaleType)
		{
			return djAsioGetDeviceChannelVolume(nDeviceIndex, nChannelIndex, bInputChannel, nScaleType);
		}

		public Int16 AsioGetDeviceChannelsCount(Int16 nDeviceIndex, bool bInputChannel)
		{
			return djAsioGetDeviceChannelsCount(nDeviceIndex, bInputChannel);
		}

		public Int32 AsioGetDeviceDescDotNet(Int16 nDeviceIndex, char[] chars, UInt32 sz)
		{
			return djAsioGetDeviceDescDotNet(nDeviceIndex, chars, sz);
		}

		public Int32 AsioGetDeviceDriverNameDotNet(Int16 nDeviceIndex, char[] chars, UInt32 sz)
		{
			return djAsioGetDeviceDriverNameDotNet(nDeviceIndex, chars, sz);
		}

		public Int16 AsioGetDeviceInputIndex(Int16 nDeviceIndex)
		{
			return djAsioGetDeviceInputIndex(nDeviceIndex);
		}

		public Int32 AsioGetDeviceLatency(Int16 nDeviceIndex, bool bInputChannel)
		{
			return djAsioGetDeviceLatency(nDeviceIndex, bInputChannel);
		}

		public float AsioGetDeviceMasterVolume(Int16 nDeviceIndex, bool bInputChannel, Int16 nScaleType)
		{
			return djAsioGetDeviceMasterVolume(nDeviceIndex, bInputChannel, nScaleType);
		}

		public Int16 AsioGetDevicesCount()
		{
			return djAsioGetDevicesCount();
		}

		public Int16 AsioSetDeviceChannelVolume(Int16 nDeviceIndex, Int16 nChannelIndex, bool bInputChannel, float fVolume, Int16 nScaleType)
		{
			return djAsioSetDeviceChannelVolume(nDeviceIndex, nChannelIndex, bInputChannel, fVolume, nScaleType);
		}

		public Int16 AsioSetDeviceMasterVolume(Int16 nDeviceIndex, bool bInputChannel, float fVolume, Int16 nScaleType)
		{
			return djAsioSetDeviceMasterVolume(nDeviceIndex, bInputChannel, fVolume, nScaleType);
		}

		public Int16 AsioShowControlPanel(Int16 nDeviceIndex)
		{
			return djAsioShowControlPanel(nDeviceIndex);
		}

		public Int16 BassPluginStreamCreateFunc(string strPluginPathname, string strFuncName, Int16 nType)
		{
			return djBassPluginStreamCreateFunc(strPluginPathname, strFuncName, nType);
		}

		/// <summary>
		/// nLen stays a ref through the wrapper, so the native side's update reaches the caller.
		/// </summary>
		public UInt32 CDDBGetCdAlbumInfoUtf8DotNet(Int16 nCdDriveIndex, Int16 nInfo, char[] aDesc, ref UInt32 nLen)
		{
			return djCDDBGetCdAlbumInfoUtf8DotNet(nCdDriveIndex, nInfo, aDesc, ref nLen);
		}

		public UInt32 CDDBGetCdTrackTitleUtf8DotNet(Int16 nCdDriveIndex, Int16 nTrackIndex, char[] aDesc, ref UInt32 nLen)
		{
			return djCDDBGetCdTrackTitleUtf8DotNet(nCdDriveIndex, nTrackIndex, aDesc, ref nLen);
		}

		public UInt32 CDDBGetServerNameDotNet(Int16 nServerIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djCDDBGetServerNameDotNet(nServerIndex, aDesc, nBufferLength);
		}

		public Int16 CDDBRequestAlbumInfo(Int16 nCdDriveIndex, IntPtr hCtrlHandle, Int16 nServerIndex)
		{
			return djCDDBRequestAlbumInfo(nCdDriveIndex, hCtrlHandle, nServerIndex);
		}

		public Int16 CDDBRequestServersList(IntPtr hCtrlHandle)
		{
			return djCDDBRequestServersList(hCtrlHandle);
		}

		public Int16 CDDBSetProxyDetails(string strHost, Int32 nPort, string strUsername, string strPassword)
		{
			return djCDDBSetProxyDetails(strHost, nPort, strUsername, strPassword);
		}

		public Int16 CallbackManagerCreate(IntPtr hCtrlHandle)
		{
			return djCallbackManagerCreate(hCtrlHandle);
		}

		/// <summary>
		/// The delegate is forwarded but not stored, so this class keeps nothing alive. The
		/// caller's reference is the only one the garbage collector sees.
		/// </summary>
		public Int16 CallbackSetLastErrorSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSetLastError addrCallbackSetLastError)
		{
			return djCallbackSetLastErrorSet(nRecorder, addrCallbackSetLastError);
		}

		/// <summary>
		/// Same lifetime rule: the delegate passes through without being retained.
		/// </summary>
		public Int16 CallbackSoundDoneSet(Int16 nRecorder, AudioSoundRecorderApi.CallbackSoundPlaybackDone function)
		{
			return djCallbackSoundDoneSet(nRecorder, function);
		}

		/// <summary>
		/// The 64-bit address passes through without any checking.
		/// </summary>
		public Int16 CallbackSoundDoneSetPtr(Int16 nRecorder, Int64 function)
		{
			return djCallbackSoundDoneSetPtr(nRecorder, function);
		}

		public Int16 CancelAnalyseSoundWaveform(Int16 nRecorder)
		{
			return djCancelAnalyseSoundWaveform(nRecorder);
		}

		public Int16 CancelUploadToFTP(Int16 nRecorder)
		{
			return djCancelUploadToFTP(nRecorder);
		}

		public Int16 CdAutoSpeedSet(bool bAutoSpeed)
		{
			return djCdAutoSpeedSet(bAutoSpeed);
		}

		public Int16 CdMaxSpeedGet(Int16 nCdDriveIndex, ref Int32 nMaxSpeed)
		{
			return djCdMaxSpeedGet(nCdDriveIndex, ref nMaxSpeed);
		}

		public Int16 CdReadMaxAllowedErrors(Int32 nMaxErrors)
		{
			return djCdReadMaxAllowedErrors(nMaxErrors);
		}

		public Int16 CdReadOffsetSet(Int16 nCdDriveIndex, Int32 nOffset)
		{
			return djCdReadOffsetSet(nCdDriveIndex, nOffset);
		}

		public Int16 CdReadRetryNumberSet(Int16 nRetries)
		{
			return djCdReadRetryNumberSet(nRetries);
		}

		/// <summary>
		/// All strings pass as ANSI through to the import.
		/// </summary>
		public Int16 CdRequestAlbumInfo(IntPtr hCtrlHandle, string strArtist, string strAlbum, string strReserved)
		{
			return djCdRequestAlbumInfo(hCtrlHandle, strArtist, strAlbum, strReserved);
		}

		public Int16 CdRippingAutomationExec(Int16 nRecorder)
		{
			return djCdRippingAutomationExec(nRecorder);
		}

		public Int16 CdRippingAutomationInit(Int16 nRecorder, Int16 nCdDriveIndex, bool bSingleOutputFile, Int32 nSingleFileInterTrackSilence, string strSingleFileOutputPath)
		{
			return djCdRippingAutomationInit(nRecorder, nCdDriveIndex, bSingleOutputFile, nSingleFileInterTrackSilence, strSingleFileOutputPath);
		}

		public Int16 CdRippingAutomationTrackAdd(Int16 nRecorder, Int16 nCdTrackIndex, string strOutputPath)
		{
			return djCdRippingAutomationTrackAdd(nRecorder, nCdTrackIndex, strOutputPath);
		}

		public Int16 CdRippingNormalizationEnable(Int16 nRecorder, bool bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc)
		{
			return djCdRippingNormalizationEnable(nRecorder, bEnable, fTargetLevelPerc, fBelowLevelPerc, fAboveLevelPerc);
		}

		public Int16 CdRippingSetRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int16 nScaleUnits)
		{
			return djCdRippingSetRange(nRecorder, nStartPosition, nEndPosition, nScaleUnits);
		}

		public Int16 CdRippingSetResampleParams(Int16 nRecorder, Int32 nResampleFrequency, Int32 nResampleChannels, Int16 nResampleBitsPerSample)
		{
			return djCdRippingSetResampleParams(nRecorder, nResampleFrequency, nResampleChannels, nResampleBitsPerSample);
		}

		public Int16 CdRippingStart(Int16 nRecorder, Int16 nCdDriveIndex, Int16 nTrackIndex, string strOutputPath)
		{
			return djCdRippingStart(nRecorder, nCdDriveIndex, nTrackIndex, strOutputPath);
		}

		public Int16 CdRippingStop(Int16 nRecorder)
		{
			return djCdRippingStop(nRecorder);
		}

		public Int16 CdSpeedGet(Int16 nCdDriveIndex, ref Int32 nSpeed)
		{
			return djCdSpeedGet(nCdDriveIndex, ref nSpeed);
		}

		public Int16 CdSpeedSet(Int16 nCdDriveIndex, Int32 nSpeed)
		{
			return djCdSpeedSet(nCdDriveIndex, nSpeed);
		}

		public Int16 ChangeOutputDevice(Int16 nRecorder, Int16 nOutputIndex)
		{
			return djChangeOutputDevice(nRecorder, nOutputIndex);
		}

		public Int16 CloseSound(Int16 nRecorder)
		{
			return djCloseSound(nRecorder);
		}

		public Int16 ConsoleWait(Int32 nWaitTimeMs)
		{
			return djConsoleWait(nWaitTimeMs);
		}

		public Int16 ContainerIsWinService()
		{
			return djContainerIsWinService();
		}

		/// <summary>
		/// The ref count passes through to the import.
		/// </summary>
		public Int16 CoreAudioDevicesCapturePartChannelCountGet(Int32 nDeviceIndex, Int16 nPartId, ref Int16 nChannelsCount)
		{
			return djCoreAudioDevicesCapturePartChannelCountGet(nDeviceIndex, nPartId, ref nChannelsCount);
		}

		public Int16 CoreAudioDevicesCapturePartChannelVolumeGet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB)
		{
			return djCoreAudioDevicesCapturePartChannelVolumeGet(nDeviceIndex, nPartId, nChannel, ref fLevelIndB, ref fRangeMinIndB, ref fRangeMaxIndB, ref fSteppingIndB);
		}

		public Int16 CoreAudioDevicesCapturePartChannelVolumeSet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, float fLevelIndB)
		{
			return djCoreAudioDevicesCapturePartChannelVolumeSet(nDeviceIndex, nPartId, nChannel, fLevelIndB);
		}

		public Int16 CoreAudioDevicesChannelCountGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nChannelsCount)
		{
			return djCoreAudioDevicesChannelCountGet(nDataFlow, nDeviceIndex, ref nChannelsCount);
		}

		public Int16 CoreAudioDevicesChannelVolumeGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, Int16 nScaleType, ref float fVolumeLevel)
		{
			return djCoreAudioDevicesChannelVolumeGet(nDataFlow, nDeviceIndex, nChannel, nScaleType, ref fVolumeLevel);
		}

		public Int16 CoreAudioDevicesChannelVolumeSet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, Int16 nScaleType, float fVolumeLevel)
		{
			return djCoreAudioDevicesChannelVolumeSet(nDataFlow, nDeviceIndex, nChannel, nScaleType, fVolumeLevel);
		}

		public Int16 CoreAudioDevicesCountGet(Int16 nDataFlow, ref Int16 nDevicesCount)
		{
			return djCoreAudioDevicesCountGet(nDataFlow, ref nDevicesCount);
		}

		public Int16 CoreAudioDevicesDefaultGet(Int16 nDataFlow, Int16 nRole, ref Int32 nDeviceIndex)
		{
			return djCoreAudioDevicesDefaultGet(nDataFlow, nRole, ref nDeviceIndex);
		}

		public Int16 CoreAudioDevicesDefaultSet(Int16 nDataFlow, Int16 nRole, Int32 nDeviceIndex)
		{
			return djCoreAudioDevicesDefaultSet(nDataFlow, nRole, nDeviceIndex);
		}

		public Int32 CoreAudioDevicesDescGetDotNet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nTypeOfName, char[] chars, UInt32 sz)
		{
			return djCoreAudioDevicesDescGetDotNet(nDataFlow, nDeviceIndex, nTypeOfName, chars, sz);
		}

		public Int16 CoreAudioDevicesDisplaySoundApplet(string strOptionalParams)
		{
			return djCoreAudioDevicesDisplaySoundApplet(strOptionalParams);
		}

		public Int16 CoreAudioDevicesEnum(Int16 nStateMask)
		{
			return djCoreAudioDevicesEnum(nStateMask);
		}

		public Int16 CoreAudioDevicesFree()
		{
			return djCoreAudioDevicesFree();
		}

		public Int32 CoreAudioDevicesGuidGetDotNet(Int16 nDataFlow, Int32 nDeviceIndex, char[] chars, UInt32 sz)
		{
			return djCoreAudioDevicesGuidGetDotNet(nDataFlow, nDeviceIndex, chars, sz);
		}

		public Int16 CoreAudioDevicesJackCountGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nJacksCount)
		{
			return djCoreAudioDevicesJackCountGet(nDataFlow, nDeviceIndex, ref nJacksCount);
		}

		/// <summary>
		/// The struct stays by ref through the wrapper, so the native side fills the caller's
		/// variable.
		/// </summary>
		public Int16 CoreAudioDevicesJackDescriptorGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nJackIndex, ref KSJACK_DESCRIPTION_DLL descDll)
		{
			return djCoreAudioDevicesJackDescriptorGet(nDataFlow, nDeviceIndex, nJackIndex, ref descDll);
		}

		/// <summary>
		/// All four ref floats pass through to the caller's variables.
		/// </summary>
		public Int16 CoreAudioDevicesMasterVolumeGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nScaleType, ref float fVolumeLevel, ref float fLevelMinIndB, ref float fLevelMaxIndB, ref float fVolumeIncrementIndB)
		{
			return djCoreAudioDevicesMasterVolumeGet(nDataFlow, nDeviceIndex, nScaleType, ref fVolumeLevel, ref fLevelMinIndB, ref fLevelMaxIndB, ref fVolumeIncrementIndB);
		}

		public Int16 CoreAudioDevicesMasterVolumeSet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nScaleType, float fVolumeLevel)
		{
			return djCoreAudioDevicesMasterVolumeSet(nDataFlow, nDeviceIndex, nScaleType, fVolumeLevel);
		}

		public Int16 CoreAudioDevicesMuteGet(Int16 nDataFlow, Int32 nDeviceIndex, ref bool bMute)
		{
			return djCoreAudioDevicesMuteGet(nDataFlow, nDeviceIndex, ref bMute);
		}

		public Int16 CoreAudioDevicesMuteSet(Int16 nDataFlow, Int32 nDeviceIndex, bool bMute)
		{
			return djCoreAudioDevicesMuteSet(nDataFlow, nDeviceIndex, bMute);
		}

		public Int16 CoreAudioDevicesRenderPartChannelCountGet(Int32 nDeviceIndex, Int16 nPartId, ref Int16 nChannelsCount)
		{
			return djCoreAudioDevicesRenderPartChannelCountGet(nDeviceIndex, nPartId, ref nChannelsCount);
		}

		public Int16 CoreAudioDevicesRenderPartChannelVolumeGet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB)
		{
			return djCoreAudioDevicesRenderPartChannelVolumeGet(nDeviceIndex, nPartId, nChannel, ref fLevelIndB, ref fRangeMinIndB, ref fRangeMaxIndB, ref fSteppingIndB);
		}

		public Int16 CoreAudioDevicesRenderPartChannelVolumeSet(Int32 nDeviceIndex, Int16 nPartId, Int16 nChannel, float fLevelIndB)
		{
			return djCoreAudioDevicesRenderPartChannelVolumeSet(nDeviceIndex, nPartId, nChannel, fLevelIndB);
		}

		public Int16 CoreAudioDevicesRenderPartMuteGet(Int32 nDeviceIndex, Int16 nPartId, ref bool bMute)
		{
			return djCoreAudioDevicesRenderPartMuteGet(nDeviceIndex, nPartId, ref bMute);
		}

		public Int16 CoreAudioDevicesRenderPartMuteSet(Int32 nDeviceIndex, Int16 nPartId, bool bMute)
		{
			return djCoreAudioDevicesRenderPartMuteSet(nDeviceIndex, nPartId, bMute);
		}

		public Int16 CoreAudioDevicesStatusGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nDeviceState)
		{
			return djCoreAudioDevicesStatusGet(nDataFlow, nDeviceIndex, ref nDeviceState);
		}

		public Int16 CoreAudioDevicesTypeGet(Int16 nDataFlow, Int32 nDeviceIndex, ref Int16 nType)
		{
			return djCoreAudioDevicesTypeGet(nDataFlow, nDeviceIndex, ref nType);
		}

		public Int16 CoreAudioDevicesVuMeterChannelPeakValueGet(Int16 nDataFlow, Int32 nDeviceIndex, Int16 nChannel, ref float fPeakValue)
		{
			return djCoreAudioDevicesVuMeterChannelPeakValueGet(nDataFlow, nDeviceIndex, nChannel, ref fPeakValue);
		}

		public Int16 CoreAudioDevicesVuMeterEnableNotifications(bool bEnable)
		{
			return djCoreAudioDevicesVuMeterEnableNotifications(bEnable);
		}

		public Int16 CoreAudioDevicesVuMeterMasterPeakValueGet(Int16 nDataFlow, Int32 nDeviceIndex, ref float fPeakValue)
		{
			return djCoreAudioDevicesVuMeterMasterPeakValueGet(nDataFlow, nDeviceIndex, ref fPeakValue);
		}

		public Int16 CreateFeedback(Int16 nRecorder, Int16 nType, IntPtr hWndTarget)
		{
			return djCreateFeedback(nRecorder, nType, hWndTarget);
		}

		public Int16 CreateFeedbackEx(Int16 nRecorder, Int16 nType, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
		{
			return djCreateFeedbackEx(nRecorder, nType, hWndParent, nLeft, nTop, nWidth, nHeight);
		}

		public Int16 CreateSoundWaveformOnSizedBitmap(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, string strPathname)
		{
			return djCreateSoundWaveformOnSizedBitmap(nRecorder, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strPathname);
		}

		public Int16 CreateSoundWaveformOnSizedBitmap2(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, string strPathname, Int16 nFormat, Int32 nFormatParameter)
		{
			return djCreateSoundWaveformOnSizedBitmap2(nRecorder, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strPathname, nFormat, nFormatParameter);
		}

		public Int16 CreateWaveSnapshotViewOnSizedBitmap(Int16 nRecorder, Int16 nMode, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nChannel, string strPathname, Int16 nFormat, Int32 nFormatParameter)
		{
			return djCreateWaveSnapshotViewOnSizedBitmap(nRecorder, nMode, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nChannel, strPathname, nFormat, nFormatParameter);
		}

		public Int16 CustomDspEnable(Int16 nRecorder, Int32 nIdDsp, bool bEnable, Int32 nUserData, Int32 nPriority)
		{
			return djCustomDspEnable(nRecorder, nIdDsp, bEnable, nUserData, nPriority);
		}

		/// <summary>
		/// The raw pointer passes through unchanged.
		/// </summary>
		public Int16 CustomDspExternalEditorGetInfo(Int16 nRecorder, Int32 nIdDsp, IntPtr pInfo)
		{
			return djCustomDspExternalEditorGetInfo(nRecorder, nIdDsp, pInfo);
		}

		public Int16 CustomDspExternalEditorShow(Int16 nRecorder, Int32 nIdDsp, bool bShow, IntPtr hWndParent, Int32 nLeft, Int32 nTop)
		{
			return djCustomDspExternalEditorShow(nRecorder, nIdDsp, bShow, hWndParent, nLeft, nTop);
		}

		public Int16 CustomDspExternalGetParameters(Int16 nRecorder, Int32 nIdDsp, IntPtr pParameters)
		{
			return djCustomDspExternalGetParameters(nRecorder, nIdDsp, pParameters);
		}

		public Int32 CustomDspExternalLoad(Int16 nRecorder, string strPathname)
		{
			return djCustomDspExternalLoad(nRecorder, strPathname);
		}

		public Int32 CustomDspExternalSendCommand(Int16 nRecorder, Int32 nIdDsp, IntPtr hWndParent, string strCommand)
		{
			return djCustomDspExternalSendCommand(nRecorder, nIdDsp, hWndParent, strCommand);
		}

		public Int16 CustomDspExternalSetFunction(Int16 nRecorder, Int32 nIdDsp, Int16 nFunctionType, string strFunctionName)
		{
			return djCustomDspExternalSetFunction(nRecorder, nIdDsp, nFunctionType, strFunctionName);
		}

		public Int16 CustomDspExternalSetParameters(Int16 nRecorder, Int32 nIdDsp, IntPtr pParameters)
		{
			return djCustomDspExternalSetParameters(nRecorder, nIdDsp, pParameters);
		}

		public Int16 CustomDspFree(Int16 nRecorder, Int32 nIdDsp)
		{
			return djCustomDspFree(nRecorder, nIdDsp);
		}

		public Int32 CustomDspInternalLoad(Int16 nRecorder)
		{
			return djCustomDspInternalLoad(nRecorder);
		}

		/// <summary>
		/// The function pointer passes through. The delegate behind it must stay reachable.
		/// </summary>
		public Int16 CustomDspInternalSetFunction(Int16 nRecorder, Int32 nIdDsp, IntPtr function)
		{
			return djCustomDspInternalSetFunction(nRecorder, nIdDsp, function);
		}

		public Int16 CustomDspUseFloatSamples(Int16 nRecorder, bool bUseFloatSamples)
		{
			return djCustomDspUseFloatSamples(nRecorder, bUseFloatSamples);
		}

		public Int16 DotNetExit()
		{
			return djDotNetExit();
		}

		public Int16 DownloaderCreate(IntPtr hCtrlHandle, Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs)
		{
			return djDownloaderCreate(hCtrlHandle, nTimeoutConnectionInMs, nTimeoutDataInMs);
		}

		public Int16 DownloaderDestroy(IntPtr hCtrlHandle)
		{
			return djDownloaderDestroy(hCtrlHandle);
		}

		public Int16 DownloaderEnableParallelDownload(IntPtr hCtrlHandle, bool bEnableParallelDownload)
		{
			return djDownloaderEnableParallelDownload(hCtrlHandle, bEnableParallelDownload);
		}

		public Int16 DownloaderLastFileExceptionGet(IntPtr hCtrlHandle)
		{
			return djDownloaderLastFileExceptionGet(hCtrlHandle);
		}

		/// <summary>
		/// Both ref Int32 values and the UTF-16 buffer pass through.
		/// </summary>
		public Int16 DownloaderSessionDataSizeGetDotNet(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, ref Int32 nDataSize, ref Int32 nSdkError, char[] strMsg, UInt32 nLength)
		{
			return djDownloaderSessionDataSizeGetDotNet(hCtrlHandle, strURL, strUsername, strPassword, ref nDataSize, ref nSdkError, strMsg, nLength);
		}

		public Int32 DownloaderSessionPathnameGetDotNet(IntPtr hCtrlHandle, Int32 nDllSessionUniqueId, char[] strPathname, UInt32 nLength)
		{
			return djDownloaderSessionPathnameGetDotNet(hCtrlHandle, nDllSessionUniqueId, strPathname, nLength);
		}

		public Int32 DownloaderSessionStartToFile(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, string strDestinationPath, bool bDisableCache)
		{
			return djDownloaderSessionStartToFile(hCtrlHandle, strURL, strUsername, strPassword, strDestinationPath, bDisableCache);
		}

		/// <summary>
		/// The raw buffer address passes through. The caller keeps that memory valid.
		/// </summary>
		public Int32 DownloaderSessionStartToMemory(IntPtr hCtrlHandle, string strURL, string strUsername, string strPassword, IntPtr pBuffer, Int32 nBufferLength, bool bDisableCache)
		{
			return djDownloaderSessionStartToMemory(hCtrlHandle, strURL, strUsername, strPassword, pBuffer, nBufferLength, bDisableCache);
		}

		public Int16 DownloaderSessionStop(IntPtr hCtrlHandle, Int32 nDllSessionUniqueId)
		{
			return djDownloaderSessionStop(hCtrlHandle, nDllSessionUniqueId);
		}

		public Int16 DownloaderSetTimeouts(IntPtr hCtrlHandle, Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs)
		{
			return djDownloaderSetTimeouts(hCtrlHandle, nTimeoutConnectionInMs, nTimeoutDataInMs);
		}

		/// <summary>
		/// The Int32 device context passes through.
		/// </summary>
		public Int16 DrawWaveSnapshotViewOnHDC(Int16 nRecorder, Int16 nMode, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nChannel, bool bShowMaskedGraphicItems, Int32 nStartPos, Int32 nEndPos)
		{
			return djDrawWaveSnapshotViewOnHDC(nRecorder, nMode, hDC, nPosLeft, nPosTop, nWidth, nHeight, nChannel, bShowMaskedGraphicItems, nStartPos, nEndPos);
		}

		public Int16 DrawWaveformOnHDC(Int16 nRecorder, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformStereoMode, bool bUseHalfColorsForPeaks, bool bShowMaskedGraphicItems, Int32 nStartPos, Int32 nEndPos)
		{
			return djDrawWaveformOnHDC(nRecorder, hDC, nPosLeft, nPosTop, nWidth, nHeight, nWaveformStereoMode, bUseHalfColorsForPeaks, bShowMaskedGraphicItems, nStartPos, nEndPos);
		}

		public Int16 EnableAutomaticGainController(Int16 nRecorder, bool bEnable)
		{
			return djEnableAutomaticGainController(nRecorder, bEnable);
		}

		public Int16 EnableCdMonitor(bool bEnable)
		{
			return djEnableCdMonitor(bEnable);
		}

		/// <summary>
		/// Returns the bool directly.
		/// </summary>
		public bool EnableFloatingPointQuality(bool bEnable)
		{
			return djEnableFloatingPointQuality(bEnable);
		}

		public Int16 EnableInputDevice(Int16 nInputIndex, bool bEnable)
		{
			return djEnableInputDevice(nInputIndex, bEnable);
		}

		public Int16 EnableInternalEncoders(bool bEnable)
		{
			return djEnableInternalEncoders(bEnable);
		}

		public Int16 EnableOutputDevice(Int16 nOutputIndex, bool bEnable)
		{
			return djEnableOutputDevice(nOutputIndex, bEnable);
		}

		public Int16 EnumInputFormats()
		{
			return djEnumInputFormats();
		}

		public Int16 ExtractAudioFromVideoFileParamW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath)
		{
			return djExtractAudioFromVideoFileParamW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath);
		}

		public Int16 FilterApplyRecorder(Int16 nRecorder, Int16 nFilterName, Int16 nFilterType, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
		{
			return djFilterApplyRecorder(nRecorder, nFilterName, nFilterType, fFrequency1, fFrequency2, fValue, fTransitionTime);
		}

		/// <summary>
		/// Returns Int32 name and type through ref.
		/// </summary>
		public Int16 FilterGetParametersRecorder(Int16 nRecorder, ref Int32 nFilterName, ref Int32 nFilterType, ref float fFrequency1, ref float fFrequency2, ref float fGain, ref float fTransitionTime)
		{
			return djFilterGetParametersRecorder(nRecorder, ref nFilterName, ref nFilterType, ref fFrequency1, ref fFrequency2, ref fGain, ref fTransitionTime);
		}

		public Int16 FilterResetRecorder(Int16 nRecorder)
		{
			return djFilterResetRecorder(nRecorder);
		}

		public Int16 FilterSetParametersRecorder(Int16 nRecorder, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
		{
			return djFilterSetParametersRecorder(nRecorder, fFrequency1, fFrequency2, fValue, fTransitionTime);
		}

		public Int16 GetAutomaticGainControllerSettings(Int16 nRecorder, ref Int16 nAmplificationTargetLevel, ref Int16 nAmplificationQuietLevel, ref Int16 nAmplificationAdjustmentRate, ref Int16 nAmplificationGain)
		{
			return djGetAutomaticGainControllerSettings(nRecorder, ref nAmplificationTargetLevel, ref nAmplificationQuietLevel, ref nAmplificationAdjustmentRate, ref nAmplificationGain);
		}

		public Int16 GetBassModule(Int16 nModule, ref Int32 hModule)
		{
			return djGetBassModule(nModule, ref hModule);
		}

		public Int16 GetBassStreamRecorder(Int16 nRecorder, bool bRecordingStream, ref Int32 hStream)
		{
			return djGetBassStreamRecorder(nRecorder, bRecordingStream, ref hStream);
		}

		public UInt32 GetCdCoverPictureFileDotNet(Int16 nCdDriveIndex, Int16 nCoverSize, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdCoverPictureFileDotNet(nCdDriveIndex, nCoverSize, aDesc, nBufferLength);
		}

		public UInt32 GetCdCoverPictureURLDotNet(Int16 nCdDriveIndex, Int16 nCoverSize, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdCoverPictureURLDotNet(nCdDriveIndex, nCoverSize, aDesc, nBufferLength);
		}

		public UInt32 GetCdDriveDescDotNet(Int16 nCdDriveIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdDriveDescDotNet(nCdDriveIndex, aDesc, nBufferLength);
		}

		public UInt32 GetCdDriveLetterDotNet(Int16 nCdDriveIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdDriveLetterDotNet(nCdDriveIndex, aDesc, nBufferLength);
		}

		public Int16 GetCdDrivesCount()
		{
			return djGetCdDrivesCount();
		}

		public UInt32 GetCdIdentificationDotNet(Int16 nCdDriveIndex, Int16 nIdentType, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdIdentificationDotNet(nCdDriveIndex, nIdentType, aDesc, nBufferLength);
		}

		public Int16 GetCdNumTracks(Int16 nCdDriveIndex)
		{
			return djGetCdNumTracks(nCdDriveIndex);
		}

		public Int16 GetCdStatus(Int16 nCdDriveIndex)
		{
			return djGetCdStatus(nCdDriveIndex);
		}

		public Int32 GetCdTrackDuration(Int16 nCdDriveIndex, Int16 nTrackIndex)
		{
			return djGetCdTrackDuration(nCdDriveIndex, nTrackIndex);
		}

		public UInt32 GetCdTrackPathnameDotNet(Int16 nCdDriveIndex, Int16 nTrackIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djGetCdTrackPathnameDotNet(nCdDriveIndex, nTrackIndex, aDesc, nBufferLength);
		}

		/// <summary>
		/// The same object reference passes through, so the [In, Out] copy-back reaches the
		/// caller's object.
		/// </summary>
		public Int16 GetConfigOscilloscope(Int16 nRecorder, OSCILL_PARAMS_DESC config)
		{
			return djGetConfigOscilloscope(nRecorder, config);
		}

		public Int16 GetConfigSpectrum(Int16 nRecorder, SPECTR_PARAMS_DESC config)
		{
			return djGetConfigSpectrum(nRecorder, config);
		}

		public Int16 GetConfigVuMeter(Int16 nRecorder, VU_PARAMS_DESC config)
		{
			return djGetConfigVuMeter(nRecorder, config);
		}

		public Int16 GetConfigWaveform(Int16 nRecorder, WAVEFORM_DISPLAY_DESC config)
		{
			return djGetConfigWaveform(nRecorder, config);
		}

		public Int32 GetCurrentPos(Int16 nRecorder)
		{
			return djGetCurrentPos(nRecorder);
		}

		public Int16 GetDirectSoundVersion(Int16 nRecorder)
		{
			return djGetDirectSoundVersion(nRecorder);
		}

		public Int32 GetEncodeModeDescDotNet(Int32 nEncodingFormat, Int16 nEncodeModeIndex, char[] pBuffer, Int32 nBufferLength)
		{
			return djGetEncodeModeDescDotNet(nEncodingFormat, nEncodeModeIndex, pBuffer, nBufferLength);
		}

		public Int16 GetEncodeModesCount(Int16 nEncodingFormat)
		{
			return djGetEncodeModesCount(nEncodingFormat);
		}

		public Int32 GetEncodingMp2Bitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex)
		{
			return djGetEncodingMp2Bitrate(nInputDevice, nFormatIndex, nBitrateIndex);
		}

		public Int32 GetEncodingMp2BitrateEx(Int32 nFrequency, Int16 nBitrateIndex)
		{
			return djGetEncodingMp2BitrateEx(nFrequency, nBitrateIndex);
		}

		public Int16 GetEncodingMp2BitratesCount(Int16 nInputDevice, Int16 nFormatIndex)
		{
			return djGetEncodingMp2BitratesCount(nInputDevice, nFormatIndex);
		}

		public Int16 GetEncodingMp2BitratesCountEx(Int32 nFrequency)
		{
			return djGetEncodingMp2BitratesCountEx(nFrequency);
		}

		public Int32 GetEncodingMp3Bitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex)
		{
			return djGetEncodingMp3Bitrate(nInputDevice, nFormatIndex, nBitrateIndex);
		}

		public Int32 GetEncodingMp3BitrateEx(Int32 nFrequency, Int16 nBitrateIndex)
		{
			return djGetEncodingMp3BitrateEx(nFrequency, nBitrateIndex);
		}

		public Int16 GetEncodingMp3BitratesCount(Int16 nInputDevice, Int16 nFormatIndex)
		{
			return djGetEncodingMp3BitratesCount(nInputDevice, nFormatIndex);
		}

		public Int16 GetEncodingMp3BitratesCountEx(Int32 nFrequency)
		{
			return djGetEncodingMp3BitratesCountEx(nFrequency);
		}

		public Int32 GetEncodingWmaBitrate(Int16 nInputDevice, Int16 nFormatIndex, Int16 nBitrateIndex)
		{
			return djGetEncodingWmaBitrate(nInputDevice, nFormatIndex, nBitrateIndex);
		}

		public Int32 GetEncodingWmaBitrateEx(Int32 nFrequency, Int16 nChannels, Int16 nBitrateIndex)
		{
			return djGetEncodingWmaBitrateEx(nFrequency, nChannels, nBitrateIndex);
		}

		public Int16 GetEncodingWmaBitratesCount(Int16 nInputDevice, Int16 nFormatIndex)
		{
			return djGetEncodingWmaBitratesCount(nInputDevice, nFormatIndex);
		}

		public Int16 GetEncodingWmaBitratesCountEx(Int32 nFrequency, Int16 nChannels)
		{
			return djGetEncodingWmaBitratesCountEx(nFrequency, nChannels);
		}

		public Int32 GetEncodingWmaCBR(Int32 nFrequency, Int16 nChannels, Int16 nEncodeMode, Int16 nBitrateIndex)
		{
			return djGetEncodingWmaCBR(nFrequency, nChannels, nEncodeMode, nBitrateIndex);
		}

		public Int16 GetEncodingWmaCBRCount(Int32 nFrequency, Int16 nChannels, Int16 nEncodeMode)
		{
			return djGetEncodingWmaCBRCount(nFrequency, nChannels, nEncodeMode);
		}

		public Int16 GetEncodingWmaProfileCount()
		{
			return djGetEncodingWmaProfileCount();
		}

		/// <summary>
		/// Every ref passes through.
		/// </summary>
		public Int32 GetEncodingWmaProfileInfo(Int16 nIndexProfile, ref Int32 nFrequency, ref Int16 nChannels, ref Int32 nInfo, ref Int32 nMode, char[] chars, Int32 nBufferLength)
		{
			return djGetEncodingWmaProfileInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nInfo, ref nMode, chars, nBufferLength);
		}

		public Int16 GetEncodingWmaProfileProCount()
		{
			return djGetEncodingWmaProfileProCount();
		}

		public Int32 GetEncodingWmaProfileProInfo(Int16 nIndexProfile, ref Int32 nFrequency, ref Int16 nChannels, ref Int16 nBitsPerSample, ref Int32 nInfo, ref Int32 nMode, char[] chars, Int32 nBufferLength)
		{
			return djGetEncodingWmaProfileProInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nBitsPerSample, ref nInfo, ref nMode, chars, nBufferLength);
		}

		public Int16 GetEncodingWmaVBRQualitiesCount(Int16 nInputDevice, Int16 nFormatIndex)
		{
			return djGetEncodingWmaVBRQualitiesCount(nInputDevice, nFormatIndex);
		}

		public Int16 GetEncodingWmaVBRQualitiesCountEx(Int32 nFrequency, Int16 nChannels)
		{
			return djGetEncodingWmaVBRQualitiesCountEx(nFrequency, nChannels);
		}

		public Int32 GetEncodingWmaVBRQuality(Int16 nInputDevice, Int16 nFormatIndex, Int16 nQualityIndex)
		{
			return djGetEncodingWmaVBRQuality(nInputDevice, nFormatIndex, nQualityIndex);
		}

		public Int32 GetEncodingWmaVBRQualityEx(Int32 nFrequency, Int16 nChannels, Int16 nQualityIndex)
		{
			return djGetEncodingWmaVBRQualityEx(nFrequency, nChannels, nQualityIndex);
		}

		/// <summary>
		/// Separators pass as UTF-16 and the time as a double.
		/// </summary>
		public Int32 GetFormattedTimeFloat(double fTimeInMs, char[] aDesc, Int32 nBufferLength, bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, Int16 nNumberOfMsDigits)
		{
			return djGetFormattedTimeFloat(fTimeInMs, aDesc, nBufferLength, bShowHour, bShowMs, strHourSeparator, strMsSeparator, nNumberOfMsDigits);
		}

		/// <summary>
		/// strInfo is in only, so the caller's string is never changed.
		/// </summary>
		public Int16 GetInitInfo(Int32 nValue, string strInfo)
		{
			return djGetInitInfo(nValue, strInfo);
		}

		public Int16 GetInputDeviceChannelDefault(Int16 nInputDevice)
		{
			return djGetInputDeviceChannelDefault(nInputDevice);
		}

		public UInt32 GetInputDeviceChannelDescDotNet(Int16 nInputDevice, Int16 nInputChannel, char[] aDesc, Int32 nBufferLength)
		{
			return djGetInputDeviceChannelDescDotNet(nInputDevice, nInputChannel, aDesc, nBufferLength);
		}

		public Int16 GetInputDeviceChannelLevel(Int16 nInputDevice, Int16 nInputChannel)
		{
			return djGetInputDeviceChannelLevel(nInputDevice, nInputChannel);
		}

		public Int16 GetInputDeviceChannelType(Int16 nInputDevice, Int16 nInputChannel)
		{
			return djGetInputDeviceChannelType(nInputDevice, nInputChannel);
		}

		public Int16 GetInputDeviceChannelsCount(Int16 nInputDevice)
		{
			return djGetInputDeviceChannelsCount(nInputDevice);
		}

		public UInt32 GetInputDeviceDescDotNet(Int16 nInputDevice, char[] aDesc, Int32 nBufferLength)
		{
			return djGetInputDeviceDescDotNet(nInputDevice, aDesc, nBufferLength);
		}

		public Int16 GetInputDeviceDriverType(Int16 nInputIndex)
		{
			return djGetInputDeviceDriverType(nInputIndex);
		}

		public Int16 GetInputDevicesCount()
		{
			return djGetInputDevicesCount();
		}

		public Int32 GetInternalBuild()
		{
			return djGetInternalBuild();
		}

		/// <summary>
		/// Named like the Win32 function but calls the library's own export. It does not read
		/// Marshal.GetLastWin32Error.
		/// </summary>
		public Int16 GetLastError()
		{
			return djGetLastError();
		}

		public UInt32 GetMixerDescDotNet(Int16 nMixerIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djGetMixerDescDotNet(nMixerIndex, aDesc, nBufferLength);
		}

		public Int32 GetMixersCount()
		{
			return djGetMixersCount();
		}

		public UInt32 GetOutputDescDotNet(Int16 nOutputIndex, char[] aDesc, Int32 nBufferLength)
		{
			return djGetOutputDescDotNet(nOutputIndex, aDesc, nBufferLength);
		}

		public Int16 GetOutputDevice(Int16 nRecorder)
		{
			return djGetOutputDevice(nRecorder);
		}

		public Int32 GetOutputsCount()
		{
			return djGetOutputsCount();
		}

		public float GetPlayerVolume(Int16 nRecorder, Int16 nScaleType)
		{
			return djGetPlayerVolume(nRecorder, nScaleType);
		}

		public Int16 GetRecorderStatus(Int16 nRecorder)
		{
			return djGetRecorderStatus(nRecorder);
		}

		/// <summary>
		/// Returns the raw handle as IntPtr, neither copied nor released.
		/// </summary>
		public IntPtr GetSoundWaveformBitmap(Int16 nRecorder)
		{
			return djGetSoundWaveformBitmap(nRecorder);
		}

		public Int16 GetSoundWaveformMinMaxPeakLevelsForRange(Int16 nRecorder, Int32 nBeginPosInMs, Int32 nEndPosInMs, ref float fPeakMin, ref float fPeakMax, Int16 nWaveformType)
		{
			return djGetSoundWaveformMinMaxPeakLevelsForRange(nRecorder, nBeginPosInMs, nEndPosInMs, ref fPeakMin, ref fPeakMax, nWaveformType);
		}

		/// <summary>
		/// Both arrays pass through to be pinned, and one length covers both.
		/// </summary>
		public Int16 GetSoundWaveformPeakLevelsForRange(Int16 nRecorder, Int16 nChannel, Int32 nStartPos, Int32 nEndPos, bool bValueInPerc, Int16[] pBufferMin, Int16[] pBufferMax, Int32 nBufferLength)
		{
			return djGetSoundWaveformPeakLevelsForRange(nRecorder, nChannel, nStartPos, nEndPos, bValueInPerc, pBufferMin, pBufferMax, nBufferLength);
		}

		/// <summary>
		/// Both addresses pass through unchanged.
		/// </summary>
		public Int16 GetSoundWaveformPeakLevelsForRange(Int16 nRecorder, Int16 nChannel, Int32 nStartPos, Int32 nEndPos, bool bValueInPerc, IntPtr pBufferMin, IntPtr pBufferMax, Int32 nBufferLength)
		{
			return djGetSoundWaveformPeakLevelsForRange(nRecorder, nChannel, nStartPos, nEndPos, bValueInPerc, pBufferMin, pBufferMax, nBufferLength);
		}

		public Int16 GetSoundWaveformPeakLevelsForRangeSize(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos, ref Int32 nBufferLength)
		{
			return djGetSoundWaveformPeakLevelsForRangeSize(nRecorder, nStartPos, nEndPos, ref nBufferLength);
		}

		public Int32 GetSoundWaveformPeaksNumForRange(Int16 nRecorder, Int32 nStartPos, Int32 nEndPos)
		{
			return djGetSoundWaveformPeaksNumForRange(nRecorder, nStartPos, nEndPos);
		}

		public Int16 GetSpectrumTable(Int16 nRecorder, Int16[] tableValues, UInt32 nTableLength)
		{
			return djGetSpectrumTable(nRecorder, tableValues, nTableLength);
		}

		public Int16 GetSpectrumTable(Int16 nRecorder, IntPtr tableValues, UInt32 nTableLength)
		{
			return djGetSpectrumTable(nRecorder, tableValues, nTableLength);
		}

		public UInt32 GetSupportedRecordFormatDescDotNet(Int16 nInputDevice, Int16 nFormatIndex, char[] pBuffer, Int32 nBufferLength)
		{
			return djGetSupportedRecordFormatDescDotNet(nInputDevice, nFormatIndex, pBuffer, nBufferLength);
		}

		public Int16 GetSupportedRecordFormatsCount(Int16 nInputDevice)
		{
			return djGetSupportedRecordFormatsCount(nInputDevice);
		}

		/// <summary>
		/// Returns the managed string the marshaller built from the ANSI result.
		/// </summary>
		public string GetVersion()
		{
			return djGetVersion();
		}

		/// <summary>
		/// The parent arrives as Int32 and the new bar leaves as IntPtr.
		/// </summary>
		public IntPtr GraphicBarCreateDotNet(Int32 hWndParent, Int32 nValue, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor)
		{
			return djGraphicBarCreateDotNet(hWndParent, nValue, nLeft, nTop, nWidth, nHeight, nParentBackColor);
		}

		/// <summary>
		/// The bar handle is Int32, so callers narrow the IntPtr from the create call.
		/// </summary>
		public Int16 GraphicBarDestroy(Int32 hWndGraphicBar)
		{
			return djGraphicBarDestroy(hWndGraphicBar);
		}

		public Int16 GraphicBarGetRange(Int32 hWndGraphicBar, ref Int32 nMinValue, ref Int32 nMaxValue)
		{
			return djGraphicBarGetRange(hWndGraphicBar, ref nMinValue, ref nMaxValue);
		}

		/// <summary>
		/// The settings struct stays by ref.
		/// </summary>
		public Int16 GraphicBarGetSettings(Int32 hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings)
		{
			return djGraphicBarGetSettings(hWndGraphicBar, ref settings);
		}

		public Int16 GraphicBarGetValue(Int32 hWndGraphicBar, ref Int32 nValue)
		{
			return djGraphicBarGetValue(hWndGraphicBar, ref nValue);
		}

		public Int16 GraphicBarMove(Int32 hWndGraphicBar, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
		{
			return djGraphicBarMove(hWndGraphicBar, nLeft, nTop, nWidth, nHeight);
		}

		public Int16 GraphicBarRefresh(Int32 hWndGraphicBar)
		{
			return djGraphicBarRefresh(hWndGraphicBar);
		}

		/// <summary>
		/// The width stays Int16.
		/// </summary>
		public Int16 GraphicBarSetFlatBorder(Int32 hWndGraphicBar, Int16 nWidth, Int32 nColor)
		{
			return djGraphicBarSetFlatBorder(hWndGraphicBar, nWidth, nColor);
		}

		public Int16 GraphicBarSetRange(Int32 hWndGraphicBar, Int32 nMinValue, Int32 nMaxValue)
		{
			return djGraphicBarSetRange(hWndGraphicBar, nMinValue, nMaxValue);
		}

		public Int16 GraphicBarSetSettings(Int32 hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings)
		{
			return djGraphicBarSetSettings(hWndGraphicBar, ref settings);
		}

		public Int16 GraphicBarSetValue(Int32 hWndGraphicBar, Int32 nValue)
		{
			return djGraphicBarSetValue(hWndGraphicBar, nValue);
		}

		public Int16 GraphicBarShow(Int32 hWndGraphicBar, bool bShow)
		{
			return djGraphicBarShow(hWndGraphicBar, bShow);
		}

		/// <summary>
		/// The control handle stays a full-width IntPtr.
		/// </summary>
		public Int16 GraphicBarsDestroyFromCtrl(IntPtr hCtrlHandle)
		{
			return djGraphicBarsDestroyFromCtrl(hCtrlHandle);
		}

		public Int16 InitDriverType(Int16 nDriverType)
		{
			return djInitDriverType(nDriverType);
		}

		public Int16 InitInputsEx(Int32 nValue)
		{
			return djInitInputsEx(nValue);
		}

		public Int16 InitOutputsEx(Int32 nValue, Int32 nValue2, Int32 nValue3)
		{
			return djInitOutputsEx(nValue, nValue2, nValue3);
		}

		/// <summary>
		/// Returns the bool directly.
		/// </summary>
		public bool IsSoundAvailableInClipboard()
		{
			return djIsSoundAvailableInClipboard();
		}

		public bool IsWmaAvailable()
		{
			return djIsWmaAvailable();
		}

		public Int16 LasciaAndare(Int16 nFeatureIdentifier, Int32 nUserIdentifier)
		{
			return djLasciaAndare(nFeatureIdentifier, nUserIdentifier);
		}

		public Int16 LinkRecorderToPlayer(Int16 nRecorder, Int16 nRecorder2)
		{
			return djLinkRecorderToPlayer(nRecorder, nRecorder2);
		}

		public Int16 LoadSoundFast(Int16 nRecorder, string strPathname)
		{
			return djLoadSoundFast(nRecorder, strPathname);
		}

		public Int16 MixerMuteGet(Int16 nIndex, Int16 nComponentType, ref bool bMute)
		{
			return djMixerMuteGet(nIndex, nComponentType, ref bMute);
		}

		public Int16 MixerMuteSet(Int16 nIndex, Int16 nComponentType, bool bMute)
		{
			return djMixerMuteSet(nIndex, nComponentType, bMute);
		}

		public Int16 MixerVolumeGet(Int16 nIndex, Int16 nComponentType, ref Int32 nValue)
		{
			return djMixerVolumeGet(nIndex, nComponentType, ref nValue);
		}

		public Int16 MixerVolumeSet(Int16 nIndex, Int16 nComponentType, Int32 nValue)
		{
			return djMixerVolumeSet(nIndex, nComponentType, nValue);
		}

		public Int16 OutputDisconnectSyncEnable(Int16 nOutputIndex, bool bEnable)
		{
			return djOutputDisconnectSyncEnable(nOutputIndex, bEnable);
		}

		public Int16 PerformActionOnCd(Int16 nCdDriveIndex, Int16 nAction)
		{
			return djPerformActionOnCd(nCdDriveIndex, nAction);
		}

		public Int32 PositionMarkerAdd(Int16 nRecorder, Int32 nUniqueId, string strDescription)
		{
			return djPositionMarkerAdd(nRecorder, nUniqueId, strDescription);
		}

		public Int16 PositionMarkerAddOffline(Int16 nRecorder, Int32 nUniqueId, string strDescription, Int32 nPositionMs)
		{
			return djPositionMarkerAddOffline(nRecorder, nUniqueId, strDescription, nPositionMs);
		}

		public Int16 PositionMarkerCountGet(Int16 nRecorder, ref Int16 nCount)
		{
			return djPositionMarkerCountGet(nRecorder, ref nCount);
		}

		/// <summary>
		/// nMaxLen stays ref, so the native side's update reaches the caller.
		/// </summary>
		public Int16 PositionMarkerDescGet(Int16 nRecorder, Int32 nUniqueId, char[] aDesc, ref Int32 nMaxLen)
		{
			return djPositionMarkerDescGet(nRecorder, nUniqueId, aDesc, ref nMaxLen);
		}

		public Int16 PositionMarkerLoad(Int16 nRecorder, string strPathname)
		{
			return djPositionMarkerLoad(nRecorder, strPathname);
		}

		public Int16 PositionMarkerPlayFromTo(Int16 nRecorder, Int32 nUniqueIdStart, Int32 nUniqueIdEnd)
		{
			return djPositionMarkerPlayFromTo(nRecorder, nUniqueIdStart, nUniqueIdEnd);
		}

		public Int16 PositionMarkerPosGet(Int16 nRecorder, Int32 nUniqueId, ref Int32 nPositionInMs)
		{
			return djPositionMarkerPosGet(nRecorder, nUniqueId, ref nPositionInMs);
		}

		public Int16 PositionMarkerPosSet(Int16 nRecorder, Int32 nUniqueId, Int32 nNewPositionInMs)
		{
			return djPositionMarkerPosSet(nRecorder, nUniqueId, nNewPositionInMs);
		}

		public Int16 PositionMarkerRemove(Int16 nRecorder, Int32 nUniqueId)
		{
			return djPositionMarkerRemove(nRecorder, nUniqueId);
		}

		public Int16 PositionMarkerSave(Int16 nRecorder, string strPathname)
		{
			return djPositionMarkerSave(nRecorder, strPathname);
		}

		public Int16 PositionMarkerSeekTo(Int16 nRecorder, Int32 nUniqueId)
		{
			return djPositionMarkerSeekTo(nRecorder, nUniqueId);
		}

		public Int16 PositionMarkerUniqueIdGet(Int16 nRecorder, Int16 nIndex, ref Int32 nUniqueId)
		{
			return djPositionMarkerUniqueIdGet(nRecorder, nIndex, ref nUniqueId);
		}

		public Int16 RecFeedbacksWithDspFx(bool bEnable)
		{
			return djRecFeedbacksWithDspFx(bEnable);
		}

		public Int16 RecordedSoundAddToZip(Int16 nRecorder, string strEntryName, bool bAddExtraPath)
		{
			return djRecordedSoundAddToZip(nRecorder, strEntryName, bAddExtraPath);
		}

		public Int16 RecordedSoundCopyRangeToClipboard(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition)
		{
			return djRecordedSoundCopyRangeToClipboard(nRecorder, nStartPosition, nEndPosition);
		}

		public Int16 RecordedSoundDirectionEnable(Int16 nRecorder, bool bEnable)
		{
			return djRecordedSoundDirectionEnable(nRecorder, bEnable);
		}

		public Int16 RecordedSoundDirectionGet(Int16 nRecorder, ref Int32 nDirection)
		{
			return djRecordedSoundDirectionGet(nRecorder, ref nDirection);
		}

		public Int16 RecordedSoundDirectionIsEnabled(Int16 nRecorder, ref bool bEnabled)
		{
			return djRecordedSoundDirectionIsEnabled(nRecorder, ref bEnabled);
		}

		public Int16 RecordedSoundDirectionSet(Int16 nRecorder, Int16 nDirection)
		{
			return djRecordedSoundDirectionSet(nRecorder, nDirection);
		}

		public Int16 RecordedSoundFreeMemory(Int16 nRecorder)
		{
			return djRecordedSoundFreeMemory(nRecorder);
		}

		/// <summary>
		/// The 32-bit duration return.
		/// </summary>
		public Int32 RecordedSoundGetDuration(Int16 nRecorder)
		{
			return djRecordedSoundGetDuration(nRecorder);
		}

		/// <summary>
		/// The 64-bit duration return.
		/// </summary>
		public Int64 RecordedSoundGetDuration64(Int16 nRecorder)
		{
			return djRecordedSoundGetDuration64(nRecorder);
		}

		/// <summary>
		/// The address stays an Int64, for the caller to turn into an IntPtr.
		/// </summary>
		public Int64 RecordedSoundGetMemoryPtr(Int16 nRecorder)
		{
			return djRecordedSoundGetMemoryPtr(nRecorder);
		}

		/// <summary>
		/// The size stays an Int64.
		/// </summary>
		public Int64 RecordedSoundGetMemorySize(Int16 nRecorder)
		{
			return djRecordedSoundGetMemorySize(nRecorder);
		}

		public Int16 RecordedSoundPause(Int16 nRecorder)
		{
			return djRecordedSoundPause(nRecorder);
		}

		public Int16 RecordedSoundPlay(Int16 nRecorder)
		{
			return djRecordedSoundPlay(nRecorder);
		}

		public Int16 RecordedSoundPlayFromTo(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition)
		{
			return djRecordedSoundPlayFromTo(nRecorder, nStartPosition, nEndPosition);
		}

		public Int16 RecordedSoundPlaybackRateGet(Int16 nRecorder, ref float fRatePerc)
		{
			return djRecordedSoundPlaybackRateGet(nRecorder, ref fRatePerc);
		}

		public Int16 RecordedSoundPlaybackRateRatioGet(Int16 nRecorder, ref float fRatio)
		{
			return djRecordedSoundPlaybackRateRatioGet(nRecorder, ref fRatio);
		}

		public Int16 RecordedSoundPlaybackRateSet(Int16 nRecorder, float fRatePerc)
		{
			return djRecordedSoundPlaybackRateSet(nRecorder, fRatePerc);
		}

		public Int16 RecordedSoundPlaybackTempoGet(Int16 nRecorder, ref float fTempoPerc)
		{
			return djRecordedSoundPlaybackTempoGet(nRecorder, ref fTempoPerc);
		}

		public Int16 RecordedSoundPlaybackTempoSet(Int16 nRecorder, float fTempoPerc)
		{
			return djRecordedSoundPlaybackTempoSet(nRecorder, fTempoPerc);
		}

		public Int16 RecordedSoundRequestApplyFilter(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int16 nFilterName, Int16 nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime)
		{
			return djRecordedSoundRequestApplyFilter(nRecorder, nStartPosition, nEndPosition, nFilterName, nFilterType, fFrequency1, fFrequency2, fGain, fTransitionTime);
		}

		public Int16 RecordedSoundRequestDeleteRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition)
		{
			return djRecordedSoundRequestDeleteRange(nRecorder, nStartPosition, nEndPosition);
		}

		public Int16 RecordedSoundRequestInsertSilence(Int16 nRecorder, Int32 nStartPosition, Int32 nSilenceLength)
		{
			return djRecordedSoundRequestInsertSilence(nRecorder, nStartPosition, nSilenceLength);
		}

		public Int16 RecordedSoundRequestKeepRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition)
		{
			return djRecordedSoundRequestKeepRange(nRecorder, nStartPosition, nEndPosition);
		}

		public Int16 RecordedSoundRequestTrimSilence(Int16 nRecorder, Int16 nSilenceThreshold)
		{
			return djRecordedSoundRequestTrimSilence(nRecorder, nSilenceThreshold);
		}

		public Int16 RecordedSoundRequestTrimSilenceEnh(Int16 nRecorder, Int16 nSilenceThresholdInitial, Int16 nSilenceThresholdFinal)
		{
			return djRecordedSoundRequestTrimSilenceEnh(nRecorder, nSilenceThresholdInitial, nSilenceThresholdFinal);
		}

		public Int16 RecordedSoundResume(Int16 nRecorder)
		{
			return djRecordedSoundResume(nRecorder);
		}

		public Int16 RecordedSoundSaveMemory(Int16 nRecorder, string strPathname)
		{
			return djRecordedSoundSaveMemory(nRecorder, strPathname);
		}

		public Int16 RecordedSoundSeek(Int16 nRecorder, Int32 nPosition, Int16 nScaleUnits)
		{
			return djRecordedSoundSeek(nRecorder, nPosition, nScaleUnits);
		}

		public Int16 RecordedSoundStop(Int16 nRecorder)
		{
			return djRecordedSoundStop(nRecorder);
		}

		public Int16 RecorderCancelExportToFile(Int16 nRecorder)
		{
			return djRecorderCancelExportToFile(nRecorder);
		}

		public Int16 RecorderChangeInput(Int16 nRecorder, Int16 nInputDevice)
		{
			return djRecorderChangeInput(nRecorder, nInputDevice);
		}

		public Int16 RecorderDisableSecondaryThreads(Int16 nRecorder, bool bDisable)
		{
			return djRecorderDisableSecondaryThreads(nRecorder, bDisable);
		}

		public Int16 RecorderDotNetInit(string pstrCustomDspPlugin)
		{
			return djRecorderDotNetInit(pstrCustomDspPlugin);
		}

		public Int16 RecorderEnableSoundPreloadForPlayback(Int16 nRecorder, bool bEnable)
		{
			return djRecorderEnableSoundPreloadForPlayback(nRecorder, bEnable);
		}

		public Int16 RecorderEncryptCurrentSession(Int16 nRecorder, string strOutputPath, string strEncryptionKey, bool bFreeContents)
		{
			return djRecorderEncryptCurrentSession(nRecorder, strOutputPath, strEncryptionKey, bFreeContents);
		}

		public Int16 RecorderEncryptFile(string strInputPath, string strOutputPath, string strEncryptionKey, bool bDeleteInputFile)
		{
			return djRecorderEncryptFile(strInputPath, strOutputPath, strEncryptionKey, bDeleteInputFile);
		}

		public Int16 RecorderEqualizerBandAdd(Int16 nRecorder, float fFrequency, float fBandwidth, float fGain)
		{
			return djRecorderEqualizerBandAdd(nRecorder, fFrequency, fBandwidth, fGain);
		}

		public Int16 RecorderEqualizerBandGetCount(Int16 nRecorder)
		{
			return djRecorderEqualizerBandGetCount(nRecorder);
		}

		public float RecorderEqualizerBandGetFrequency(Int16 nRecorder, Int32 nIndex)
		{
			return djRecorderEqualizerBandGetFrequency(nRecorder, nIndex);
		}

		public Int16 RecorderEqualizerBandGetParams(Int16 nRecorder, float fFrequency, ref float fBandWidth, ref float fGain)
		{
			return djRecorderEqualizerBandGetParams(nRecorder, fFrequency, ref fBandWidth, ref fGain);
		}

		public Int16 RecorderEqualizerBandRemove(Int16 nRecorder, float fFrequency)
		{
			return djRecorderEqualizerBandRemove(nRecorder, fFrequency);
		}

		public Int16 RecorderEqualizerBandSetGain(Int16 nRecorder, float fFrequency, float fGainDecibel)
		{
			return djRecorderEqualizerBandSetGain(nRecorder, fFrequency, fGainDecibel);
		}

		public Int16 RecorderEqualizerBandSetParams(Int16 nRecorder, float fFrequency, float fBandwidth, float fGain)
		{
			return djRecorderEqualizerBandSetParams(nRecorder, fFrequency, fBandwidth, fGain);
		}

		public Int16 RecorderEqualizerEnable(Int16 nRecorder, bool bEnable)
		{
			return djRecorderEqualizerEnable(nRecorder, bEnable);
		}

		public Int16 RecorderEqualizerIsEnabled(Int16 nRecorder, ref bool bEnabled)
		{
			return djRecorderEqualizerIsEnabled(nRecorder, ref bEnabled);
		}

		public Int16 RecorderEqualizerLoad(Int16 nRecorder, string strPathname)
		{
			return djRecorderEqualizerLoad(nRecorder, strPathname);
		}

		public Int16 RecorderEqualizerLoadFromBuffer(Int16 nRecorder, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderEqualizerLoadFromBuffer(nRecorder, pBuffer, nBufferLength);
		}

		public Int16 RecorderEqualizerLoadPresets(Int16 nRecorder, Int16 nPreset)
		{
			return djRecorderEqualizerLoadPresets(nRecorder, nPreset);
		}

		public Int16 RecorderEqualizerReset(Int16 nRecorder)
		{
			return djRecorderEqualizerReset(nRecorder);
		}

		public Int16 RecorderEqualizerSave(Int16 nRecorder, string strPathname)
		{
			return djRecorderEqualizerSave(nRecorder, strPathname);
		}

		public Int16 RecorderEqualizerSaveToBuffer(Int16 nRecorder, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderEqualizerSaveToBuffer(nRecorder, pBuffer, nBufferLength);
		}

		public Int16 RecorderEqualizerSaveToBufferGetLength(Int16 nRecorder, ref Int32 nBufferLength)
		{
			return djRecorderEqualizerSaveToBufferGetLength(nRecorder, ref nBufferLength);
		}

		public Int16 RecorderGetPlaybackStatus(Int16 nRecorder)
		{
			return djRecorderGetPlaybackStatus(nRecorder);
		}

		public Int16 RecorderPause(Int16 nRecorder)
		{
			return djRecorderPause(nRecorder);
		}

		public Int16 RecorderResume(Int16 nRecorder)
		{
			return djRecorderResume(nRecorder);
		}

		/// <summary>
		/// The null rule matches the other overloads: a null byte[] selects this one.
		/// </summary>
		public Int16 RecorderSendDataToQueue(Int16 nRecorder, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderSendDataToQueue(nRecorder, pBuffer, nBufferLength);
		}

		/// <summary>
		/// The IntPtr path keeps the memory caller-owned.
		/// </summary>
		public Int16 RecorderSendDataToQueue(Int16 nRecorder, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djRecorderSendDataToQueue(nRecorder, pBuffer, nBufferLength);
		}

		public Int16 RecorderSetDownmixFilterQuality(Int16 nRecorder, Int16 nQuality)
		{
			return djRecorderSetDownmixFilterQuality(nRecorder, nQuality);
		}

		public Int16 RecorderSetInsertionPos(Int16 nRecorder, Int32 nPosition)
		{
			return djRecorderSetInsertionPos(nRecorder, nPosition);
		}

		public Int16 RecorderSetMixingParams(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition, Int32 nNewSoundSeekPosition, bool bStopMixOnCompletion, bool bLoop, float fVolumeOriginalSound, float fVolumeNewSound, Int16 nScaleType)
		{
			return djRecorderSetMixingParams(nRecorder, nStartPosition, nEndPosition, nNewSoundSeekPosition, bStopMixOnCompletion, bLoop, fVolumeOriginalSound, fVolumeNewSound, nScaleType);
		}

		public Int16 RecorderSetMixingPos(Int16 nRecorder, Int32 nPosition)
		{
			return djRecorderSetMixingPos(nRecorder, nPosition);
		}

		public Int16 RecorderSetOverwritePos(Int16 nRecorder, Int32 nPosition)
		{
			return djRecorderSetOverwritePos(nRecorder, nPosition);
		}

		/// <summary>
		/// The path crosses as ANSI.
		/// </summary>
		public Int16 RecorderStart(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath)
		{
			return djRecorderStart(nRecorder, nResampleNativeFormat, strOutputPath);
		}

		public Int16 RecorderStartFromAsioDevice(Int16 nRecorder, Int16 nResampleNativeFormat, Int16 nDeviceIndex, Int16 nFirstChannel, Int16 nTotalChannels, string strOutputPath)
		{
			return djRecorderStartFromAsioDevice(nRecorder, nResampleNativeFormat, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
		}

		public Int16 RecorderStartFromClipboard(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath)
		{
			return djRecorderStartFromClipboard(nRecorder, nResampleNativeFormat, strOutputPath);
		}

		public Int16 RecorderStartFromClipboardW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath)
		{
			return djRecorderStartFromClipboardW(nRecorder, nResampleNativeFormat, strOutputPath);
		}

		public Int16 RecorderStartFromEditingSession(Int16 nRecorder, Int32 hWndEditorCtrl, string strOutputPath)
		{
			return djRecorderStartFromEditingSession(nRecorder, hWndEditorCtrl, strOutputPath);
		}

		public Int16 RecorderStartFromFile(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath)
		{
			return djRecorderStartFromFile(nRecorder, nResampleNativeFormat, strOutputPath, strInputPath);
		}

		public Int16 RecorderStartFromFileEncrypted(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, string strDecryptionKey)
		{
			return djRecorderStartFromFileEncrypted(nRecorder, nResampleNativeFormat, strOutputPath, strInputPath, strDecryptionKey);
		}

		public Int16 RecorderStartFromFileRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromFileRaw(nRecorder, nResampleNativeFormat, strOutputPath, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromFileRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromFileRawW(nRecorder, nResampleNativeFormat, strOutputPath, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromFileW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strInputPath)
		{
			return djRecorderStartFromFileW(nRecorder, nResampleNativeFormat, strOutputPath, strInputPath);
		}

		public Int16 RecorderStartFromMemory(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartFromMemory(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartFromMemory(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartFromMemory(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartFromMemoryRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromMemoryRaw(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromMemoryRaw(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromMemoryRaw(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromMemoryRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromMemoryRawW(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromMemoryRawW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartFromMemoryRawW(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartFromMemoryW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartFromMemoryW(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartFromMemoryW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartFromMemoryW(nRecorder, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartFromStreamMixer(Int16 nRecorder, Int16 nStreamMixerID, string strOutputPath)
		{
			return djRecorderStartFromStreamMixer(nRecorder, nStreamMixerID, strOutputPath);
		}

		public Int16 RecorderStartFromURL(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strURL)
		{
			return djRecorderStartFromURL(nRecorder, nResampleNativeFormat, strOutputPath, strURL);
		}

		public Int16 RecorderStartFromURLW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strURL)
		{
			return djRecorderStartFromURLW(nRecorder, nResampleNativeFormat, strOutputPath, strURL);
		}

		public Int16 RecorderStartFromYoutube(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strVideoId)
		{
			return djRecorderStartFromYoutube(nRecorder, nResampleNativeFormat, strOutputPath, strVideoId);
		}

		public Int16 RecorderStartFromYoutubeW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath, string strVideoId)
		{
			return djRecorderStartFromYoutubeW(nRecorder, nResampleNativeFormat, strOutputPath, strVideoId);
		}

		public Int16 RecorderStartParam(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath)
		{
			return djRecorderStartParam(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath);
		}

		public Int16 RecorderStartParamFromAsioDevice(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, Int16 nDeviceIndex, Int16 nFirstChannel, Int16 nTotalChannels, string strOutputPath)
		{
			return djRecorderStartParamFromAsioDevice(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
		}

		public Int16 RecorderStartParamFromClipboard(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath)
		{
			return djRecorderStartParamFromClipboard(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath);
		}

		public Int16 RecorderStartParamFromClipboardW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath)
		{
			return djRecorderStartParamFromClipboardW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath);
		}

		public Int16 RecorderStartParamFromFile(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath)
		{
			return djRecorderStartParamFromFile(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath);
		}

		public Int16 RecorderStartParamFromFileEncrypted(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, string strDecryptionKey)
		{
			return djRecorderStartParamFromFileEncrypted(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath, strDecryptionKey);
		}

		public Int16 RecorderStartParamFromFileRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromFileRaw(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromFileRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromFileRawW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromFileW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strInputPath)
		{
			return djRecorderStartParamFromFileW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath);
		}

		public Int16 RecorderStartParamFromMemory(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartParamFromMemory(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartParamFromMemory(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartParamFromMemory(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartParamFromMemoryRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromMemoryRaw(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromMemoryRaw(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromMemoryRaw(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromMemoryRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, byte[] pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromMemoryRawW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromMemoryRawW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromMemoryRawW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromMemoryW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, byte[] pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartParamFromMemoryW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartParamFromMemoryW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int32 nResampleCustomChannels, Int32 nValue, string strOutputPath, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djRecorderStartParamFromMemoryW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, pBuffer, nBufferLength);
		}

		public Int16 RecorderStartParamFromQueue(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, string strOutputPath, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return djRecorderStartParamFromQueue(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, strOutputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		public Int16 RecorderStartParamFromURL(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strURL)
		{
			return djRecorderStartParamFromURL(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strURL);
		}

		public Int16 RecorderStartParamFromURLW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strURL)
		{
			return djRecorderStartParamFromURLW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strURL);
		}

		public Int16 RecorderStartParamFromWasapiDevice(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, Int16 nDeviceType, Int16 nCaptureDevice, string strOutputPath)
		{
			return djRecorderStartParamFromWasapiDevice(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, nDeviceType, nCaptureDevice, strOutputPath);
		}

		public Int16 RecorderStartParamFromWasapiMixer(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath)
		{
			return djRecorderStartParamFromWasapiMixer(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath);
		}

		public Int16 RecorderStartParamFromYoutube(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strVideoId)
		{
			return djRecorderStartParamFromYoutube(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strVideoId);
		}

		public Int16 RecorderStartParamFromYoutubeW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strVideoId)
		{
			return djRecorderStartParamFromYoutubeW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strVideoId);
		}

		public Int16 RecorderStartParamFromZipW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath, string strZipPathname, string strPassword, string strEntryName)
		{
			return djRecorderStartParamFromZipW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strZipPathname, strPassword, strEntryName);
		}

		public Int16 RecorderStartParamW(Int16 nRecorder, Int32 nResampleCustomFrequency, Int16 nResampleCustomChannels, Int32 nValue, string strOutputPath)
		{
			return djRecorderStartParamW(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath);
		}

		/// <summary>
		/// UTF-16 path variant.
		/// </summary>
		public Int16 RecorderStartW(Int16 nRecorder, Int16 nResampleNativeFormat, string strOutputPath)
		{
			return djRecorderStartW(nRecorder, nResampleNativeFormat, strOutputPath);
		}

		/// <summary>
		/// The bool passes through as a 4-byte BOOL.
		/// </summary>
		public Int16 RecorderStop(Int16 nRecorder, bool bValue)
		{
			return djRecorderStop(nRecorder, bValue);
		}

		public Int16 RecorderWasapiMixerAttachInput(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType)
		{
			return djRecorderWasapiMixerAttachInput(nRecorder, nDeviceIndex, nDeviceType);
		}

		public Int16 RecorderWasapiMixerAttachedInputCountGet(Int16 nRecorder, ref Int32 nCount)
		{
			return djRecorderWasapiMixerAttachedInputCountGet(nRecorder, ref nCount);
		}

		public Int16 RecorderWasapiMixerAttachedInputInfoGet(Int16 nRecorder, Int32 nListIndex, ref Int32 nDeviceIndex, ref Int32 nDeviceType)
		{
			return djRecorderWasapiMixerAttachedInputInfoGet(nRecorder, nListIndex, ref nDeviceIndex, ref nDeviceType);
		}

		public Int16 RecorderWasapiMixerDetachInput(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType)
		{
			return djRecorderWasapiMixerDetachInput(nRecorder, nDeviceIndex, nDeviceType);
		}

		public Int16 RecorderWasapiMixerInputIsAttached(Int16 nRecorder, Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nAttached)
		{
			return djRecorderWasapiMixerInputIsAttached(nRecorder, nDeviceIndex, nDeviceType, ref nAttached);
		}

		public Int16 RecorderWasapiMixerStreamPeakLevelsGet(Int16 nRecorder, Int32 nListIndex, ref Int32 nDeviceIndex, ref Int32 nDeviceType, IntPtr pPeakLevels, Int32 nLengthInMs, bool bRms, bool bStereo, Int16 nScaleType)
		{
			return djRecorderWasapiMixerStreamPeakLevelsGet(nRecorder, nListIndex, ref nDeviceIndex, ref nDeviceType, pPeakLevels, nLengthInMs, bRms, bStereo, nScaleType);
		}

		public Int16 ReduceWavRecSessionLength(Int16 nRecorder, Int32 nFinalPosition)
		{
			return djReduceWavRecSessionLength(nRecorder, nFinalPosition);
		}

		public Int16 RemoveAllocatedPlayers(Int16 nRecorder, Int32 nValue)
		{
			return djRemoveAllocatedPlayers(nRecorder, nValue);
		}

		public Int16 RemoveRecorder(Int16 nRecorder)
		{
			return djRemoveRecorder(nRecorder);
		}

		public Int16 RequestExportToFile(Int16 nRecorder, Int32 nFrequency, Int32 nChannels, Int32 nValue, Int16 nForExporting, Int32 nStartPosition, Int32 nEndPosition, string strPathname)
		{
			return djRequestExportToFile(nRecorder, nFrequency, nChannels, nValue, nForExporting, nStartPosition, nEndPosition, strPathname);
		}

		/// <summary>
		/// ref IntPtr passes through, so the caller's variable may change.
		/// </summary>
		public Int16 RequestUniqueIdInPlaceOfHwndCtrl(Int16 nRecorder, ref IntPtr hCtrlHandle)
		{
			return djRequestUniqueIdInPlaceOfHwndCtrl(nRecorder, ref hCtrlHandle);
		}

		public Int16 RequestUploadFileToFTP(Int16 nRecorder, string strInputPathname, string strHost, string strUsername, string strPassword, Int32 nPort, bool bPassiveMode, string strDirectory, string strFilename)
		{
			return djRequestUploadFileToFTP(nRecorder, strInputPathname, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory, strFilename);
		}

		public Int16 RequestUploadToFTP(Int16 nRecorder, string strHost, string strUsername, string strPassword, Int32 nPort, bool bPassiveMode, string strDirectory, string strFilename)
		{
			return djRequestUploadToFTP(nRecorder, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory, strFilename);
		}

		public Int16 ResetEngineDotNet(string pstrCustomDspPlugin)
		{
			return djResetEngineDotNet(pstrCustomDspPlugin);
		}

		public Int16 ResizeFeedback(Int16 nRecorder, Int16 nType, UInt32 nWidth, UInt32 nHeight)
		{
			return djResizeFeedback(nRecorder, nType, nWidth, nHeight);
		}

		public Int16 SetAutomaticGainControllerSettings(Int16 nRecorder, Int16 nAmplificationTargetLevel, Int16 nAmplificationQuietLevel, Int16 nAmplificationAdjustmentRate, Int16 nAmplificationGain)
		{
			return djSetAutomaticGainControllerSettings(nRecorder, nAmplificationTargetLevel, nAmplificationQuietLevel, nAmplificationAdjustmentRate, nAmplificationGain);
		}

		public Int16 SetCodecACM(Int16 nRecorder, Int16 nCodecIndex, Int16 nCodecFormatIndex)
		{
			return djSetCodecACM(nRecorder, nCodecIndex, nCodecFormatIndex);
		}

		/// <summary>
		/// The byte array overload of the codec data setter.
		/// </summary>
		public Int16 SetCodecFormatWavData(Int16 nRecorder, byte[] pWavData, Int32 sizeWavData)
		{
			return djSetCodecFormatWavData(nRecorder, pWavData, sizeWavData);
		}

		public Int16 SetCodecFormatWavData(Int16 nRecorder, IntPtr pWavData, Int32 sizeWavData)
		{
			return djSetCodecFormatWavData(nRecorder, pWavData, sizeWavData);
		}

		public Int16 SetConfigOscilloscope(Int16 nRecorder, OSCILL_PARAMS_DESC config)
		{
			return djSetConfigOscilloscope(nRecorder, config);
		}

		public Int16 SetConfigSpectrum(Int16 nRecorder, SPECTR_PARAMS_DESC config)
		{
			return djSetConfigSpectrum(nRecorder, config);
		}

		public Int16 SetConfigVuMeter(Int16 nRecorder, VU_PARAMS_DESC config)
		{
			return djSetConfigVuMeter(nRecorder, config);
		}

		public Int16 SetConfigWaveform(Int16 nRecorder, WAVEFORM_DISPLAY_DESC config)
		{
			return djSetConfigWaveform(nRecorder, config);
		}

		public Int16 SetFeedbackBackPictureFromFile(Int16 nRecorder, Int16 nFeedbackType, string strPathname)
		{
			return djSetFeedbackBackPictureFromFile(nRecorder, nFeedbackType, strPathname);
		}

		public Int16 SetFeedbackBackPictureFromHandle(Int16 nRecorder, Int16 nFeedbackType, Int32 hBitmap)
		{
			return djSetFeedbackBackPictureFromHandle(nRecorder, nFeedbackType, hBitmap);
		}

		public Int16 SetFeedbackHwnd(Int16 nRecorder, Int16 nType, IntPtr hWndTarget)
		{
			return djSetFeedbackHwnd(nRecorder, nType, hWndTarget);
		}

		public Int16 SetFolderForTempFiles(string strPath)
		{
			return djSetFolderForTempFiles(strPath);
		}

		public Int16 SetInputDeviceChannelDefault(Int16 nInputDevice, Int16 nInputChannel)
		{
			return djSetInputDeviceChannelDefault(nInputDevice, nInputChannel);
		}

		public Int16 SetInputDeviceChannelLevel(Int16 nInputDevice, Int16 nInputChannel, Int16 nVolume)
		{
			return djSetInputDeviceChannelLevel(nInputDevice, nInputChannel, nVolume);
		}

		/// <summary>
		/// The descriptor object passes through for [In, Out] marshalling.
		/// </summary>
		public Int16 SetMiscEncodingModes(Int16 nRecorder, ENCODING_MODES_DESC desc)
		{
			return djSetMiscEncodingModes(nRecorder, desc);
		}

		public Int16 SetPlayerVolume(Int16 nRecorder, float fValue, Int16 nScaleType)
		{
			return djSetPlayerVolume(nRecorder, fValue, nScaleType);
		}

		public Int16 SetRawEndianness(Int16 nRecorder, Int16 nBigEndian)
		{
			return djSetRawEndianness(nRecorder, nBigEndian);
		}

		public Int16 SetRecorderDiscardSilence(Int16 nRecorder, bool bDiscardSilence)
		{
			return djSetRecorderDiscardSilence(nRecorder, bDiscardSilence);
		}

		public Int16 SetRecorderDiscardSilenceLogFile(Int16 nRecorder, string strDiscardSilenceLogFile)
		{
			return djSetRecorderDiscardSilenceLogFile(nRecorder, strDiscardSilenceLogFile);
		}

		public Int16 SetRecorderSilenceMinLength(Int16 nRecorder, Int32 nSilenceMinLength)
		{
			return djSetRecorderSilenceMinLength(nRecorder, nSilenceMinLength);
		}

		public Int16 SetRecorderSilenceThreshold(Int16 nRecorder, Int16 nSilenceThreshold)
		{
			return djSetRecorderSilenceThreshold(nRecorder, nSilenceThreshold);
		}

		public Int16 SetRecordingMode(Int16 nRecorder, Int16 nMode)
		{
			return djSetRecordingMode(nRecorder, nMode);
		}

		public Int16 SetRecordingParameters(Int16 nRecorder, RECORDING_DESC desc)
		{
			return djSetRecordingParameters(nRecorder, desc);
		}

		public Int16 SetRecordingParametersAac(Int16 nRecorder, RECORDING_AAC_DESC desc)
		{
			return djSetRecordingParametersAac(nRecorder, desc);
		}

		public Int16 SetRecordingParametersAacPlus(Int16 nRecorder, RECORDING_AACP_DESC desc)
		{
			return djSetRecordingParametersAacPlus(nRecorder, desc);
		}

		public Int16 SetRecordingParametersMp2(Int16 nRecorder, RECORDING_MP2_DESC desc)
		{
			return djSetRecordingParametersMp2(nRecorder, desc);
		}

		public Int16 SetRecordingParametersOpus(Int16 nRecorder, RECORDING_OPUS_DESC desc)
		{
			return djSetRecordingParametersOpus(nRecorder, desc);
		}

		public Int16 SetRecordingRange(Int16 nRecorder, Int32 nStartPosition, Int32 nEndPosition)
		{
			return djSetRecordingRange(nRecorder, nStartPosition, nEndPosition);
		}

		public Int16 SetRewindOnEOF(Int16 nRecorder, bool bRewind)
		{
			return djSetRewindOnEOF(nRecorder, bRewind);
		}

		public Int16 SetSpectrumNumberOfBands(Int16 nRecorder, Int16 nBands)
		{
			return djSetSpectrumNumberOfBands(nRecorder, nBands);
		}

		public Int16 ShowFeedback(Int16 nRecorder, Int16 nType, bool bShow)
		{
			return djShowFeedback(nRecorder, nType, bShow);
		}

		public Int16 SoundActivationSystemGet(Int16 nRecorder, ref Int16 nMode, ref Int16 nSilenceThreshold, ref Int32 nSilenceMinLength)
		{
			return djSoundActivationSystemGet(nRecorder, ref nMode, ref nSilenceThreshold, ref nSilenceMinLength);
		}

		public Int16 SoundActivationSystemSet(Int16 nRecorder, Int16 nMode, Int16 nSilenceThreshold, Int32 nSilenceMinLength, string strLogFile)
		{
			return djSoundActivationSystemSet(nRecorder, nMode, nSilenceThreshold, nSilenceMinLength, strLogFile);
		}

		public Int16 SoundWaveformPeaksLoad(Int16 nRecorder, string strPathname)
		{
			return djSoundWaveformPeaksLoad(nRecorder, strPathname);
		}

		public Int16 SoundWaveformPeaksLoadFromMemory(Int16 nRecorder, byte[] pBuffer, Int32 nBufferLength)
		{
			return djSoundWaveformPeaksLoadFromMemory(nRecorder, pBuffer, nBufferLength);
		}

		public Int16 SoundWaveformPeaksLoadFromMemory(Int16 nRecorder, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djSoundWaveformPeaksLoadFromMemory(nRecorder, pBuffer, nBufferLength);
		}

		public Int16 SoundWaveformPeaksSave(Int16 nRecorder, string strPathname)
		{
			return djSoundWaveformPeaksSave(nRecorder, strPathname);
		}

		public Int16 SpectrumEnhGetGeneralSettings(Int16 nRecorder, ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings)
		{
			return djSpectrumEnhGetGeneralSettings(nRecorder, ref settings);
		}

		/// <summary>
		/// The struct, font and size refs all pass through.
		/// </summary>
		public Int16 SpectrumEnhGetRulersSettings(Int16 nRecorder, ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref ADJ_LOGFONT_DLL font, char[] fontNameBuffer, ref Int32 fontNameBufferSize)
		{
			return djSpectrumEnhGetRulersSettings(nRecorder, ref settings, ref font, fontNameBuffer, ref fontNameBufferSize);
		}

		public Int16 SpectrumEnhGetWaveSettings(Int16 nRecorder, ref SPECTR_ENH_WAVE_SETTINGS_DLL settings)
		{
			return djSpectrumEnhGetWaveSettings(nRecorder, ref settings);
		}

		public Int16 SpectrumEnhMove(Int16 nRecorder, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
		{
			return djSpectrumEnhMove(nRecorder, nLeft, nTop, nWidth, nHeight);
		}

		public Int16 SpectrumEnhSetGeneralSettings(Int16 nRecorder, ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings)
		{
			return djSpectrumEnhSetGeneralSettings(nRecorder, ref settings);
		}

		public Int16 SpectrumEnhSetRulersSettings(Int16 nRecorder, ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, Int32 hFontText)
		{
			return djSpectrumEnhSetRulersSettings(nRecorder, ref settings, hFontText);
		}

		public Int16 SpectrumEnhSetWaveSettings(Int16 nRecorder, ref SPECTR_ENH_WAVE_SETTINGS_DLL settings)
		{
			return djSpectrumEnhSetWaveSettings(nRecorder, ref settings);
		}

		public Int16 SpectrumUseLogarithmicGet(Int16 nRecorder, ref bool bUseLogarithmic)
		{
			return djSpectrumUseLogarithmicGet(nRecorder, ref bUseLogarithmic);
		}

		public Int16 SpectrumUseLogarithmicSet(Int16 nRecorder, bool bUseLogarithmic)
		{
			return djSpectrumUseLogarithmicSet(nRecorder, bUseLogarithmic);
		}

		public Int16 SplitWavRecordingEnable(Int16 nRecorder, bool bEnable, Int32 nChunkDurationInMs, string strChunkOutputPath, string strChunkFilenamePrefix)
		{
			return djSplitWavRecordingEnable(nRecorder, bEnable, nChunkDurationInMs, strChunkOutputPath, strChunkFilenamePrefix);
		}

		public Int16 StopRealTimeClock()
		{
			return djStopRealTimeClock();
		}

		public Int16 StreamPeakLevelsGet(Int16 nRecorder, IntPtr pPeakLevels, Int32 nLengthInMs, bool bRms, bool bStereo, Int16 nScaleType)
		{
			return djStreamPeakLevelsGet(nRecorder, pPeakLevels, nLengthInMs, bRms, bStereo, nScaleType);
		}

		public Int16 SwitchOutputFile(Int16 nRecorder, string strOutputPath)
		{
			return djSwitchOutputFile(nRecorder, strOutputPath);
		}

		public Int16 SwitchOutputFileEx(Int16 nRecorder, string strOutputPath, bool bResetEncoderCmdLine)
		{
			return djSwitchOutputFileEx(nRecorder, strOutputPath, bResetEncoderCmdLine);
		}

		public Int16 SwitchOutputFileSplit(Int16 nRecorder, string strOutputPathLeft, string strOutputPathRight)
		{
			return djSwitchOutputFileSplit(nRecorder, strOutputPathLeft, strOutputPathRight);
		}

		/// <summary>
		/// The Int32 count return.
		/// </summary>
		public Int32 SwitchedOutputFileGetCount(Int16 nRecorder)
		{
			return djSwitchedOutputFileGetCount(nRecorder);
		}

		public Int32 SwitchedOutputFileGetDuration(Int16 nRecorder, Int32 nFileId)
		{
			return djSwitchedOutputFileGetDuration(nRecorder, nFileId);
		}

		public Int16 SwitchedOutputFileGetPathname(Int16 nRecorder, Int32 nFileId, char[] aDesc, Int32 nBufferLength)
		{
			return djSwitchedOutputFileGetPathname(nRecorder, nFileId, aDesc, nBufferLength);
		}

		public Int32 SwitchedOutputFileGetSize(Int16 nRecorder, Int32 nFileId)
		{
			return djSwitchedOutputFileGetSize(nRecorder, nFileId);
		}

		public Int16 TagInfoAddToRecSession(Int16 nRecorder, string strAuthor, string strTitle, string strAlbum, string strYear)
		{
			return djTagInfoAddToRecSession(nRecorder, strAuthor, strTitle, strAlbum, strYear);
		}

		public Int32 VideoAudioTrackExtractAbort(Int16 nRecorder)
		{
			return djVideoAudioTrackExtractAbort(nRecorder);
		}

		public Int16 WasapiDeviceCoreAudioIndexGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nIndexCoreAudio)
		{
			return djWasapiDeviceCoreAudioIndexGet(nDeviceIndex, nDeviceType, ref nIndexCoreAudio);
		}

		public Int16 WasapiDeviceIsFormatSupported(Int16 nDeviceIndex, Int16 nDeviceType, Int32 nFrequency, Int16 nChannels, Int32 nExclusive)
		{
			return djWasapiDeviceIsFormatSupported(nDeviceIndex, nDeviceType, nFrequency, nChannels, nExclusive);
		}

		public Int16 WasapiDeviceIsStarted(Int16 nDeviceIndex, Int16 nDeviceType)
		{
			return djWasapiDeviceIsStarted(nDeviceIndex, nDeviceType);
		}

		public Int16 WasapiDeviceLatencyGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nLatencyMs)
		{
			return djWasapiDeviceLatencyGet(nDeviceIndex, nDeviceType, ref nLatencyMs);
		}

		public Int16 WasapiDeviceMuteGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nMute)
		{
			return djWasapiDeviceMuteGet(nDeviceIndex, nDeviceType, ref nMute);
		}

		public Int16 WasapiDeviceMuteSet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nMute)
		{
			return djWasapiDeviceMuteSet(nDeviceIndex, nDeviceType, nMute);
		}

		public Int16 WasapiDeviceSharedFormatGet(Int16 nDeviceIndex, Int16 nDeviceType, ref Int32 nFrequency, ref Int16 nChannels, ref Int32 nBitsPerSample)
		{
			return djWasapiDeviceSharedFormatGet(nDeviceIndex, nDeviceType, ref nFrequency, ref nChannels, ref nBitsPerSample);
		}

		public Int16 WasapiDeviceStart(Int16 nDeviceIndex, Int16 nDeviceType, Int32 nFrequency, Int32 nChannels, bool bExclusive, Int32 nBufferLengthMs, Int32 nBufferUpdateTimeMs)
		{
			return djWasapiDeviceStart(nDeviceIndex, nDeviceType, nFrequency, nChannels, bExclusive, nBufferLengthMs, nBufferUpdateTimeMs);
		}

		public Int16 WasapiDeviceStop(Int16 nDeviceIndex, Int16 nDeviceType, bool bReset)
		{
			return djWasapiDeviceStop(nDeviceIndex, nDeviceType, bReset);
		}

		public Int16 WasapiDeviceVolumeGet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nScaleType, ref float fVolume)
		{
			return djWasapiDeviceVolumeGet(nDeviceIndex, nDeviceType, nScaleType, ref fVolume);
		}

		public Int16 WasapiDeviceVolumeSet(Int16 nDeviceIndex, Int16 nDeviceType, Int16 nScaleType, float fVolume)
		{
			return djWasapiDeviceVolumeSet(nDeviceIndex, nDeviceType, nScaleType, fVolume);
		}

		/// <summary>
		/// The Int32 channel count return.
		/// </summary>
		public Int32 WasapiGetDeviceChannelsCount(Int16 nDeviceIndex, Int16 nDeviceType)
		{
			return djWasapiGetDeviceChannelsCount(nDeviceIndex, nDeviceType);
		}

		public Int32 WasapiGetDeviceDescDotNet(Int16 nDeviceIndex, Int16 nDeviceType, char[] pBuffer, Int32 nBufferLength)
		{
			return djWasapiGetDeviceDescDotNet(nDeviceIndex, nDeviceType, pBuffer, nBufferLength);
		}

		public Int32 WasapiGetDevicesCount(Int16 nDeviceType)
		{
			return djWasapiGetDevicesCount(nDeviceType);
		}

		public Int16 WasapiListenCaptureDeviceStart(Int16 nInputDeviceIndex, Int16 nRenderDeviceIndex)
		{
			return djWasapiListenCaptureDeviceStart(nInputDeviceIndex, nRenderDeviceIndex);
		}

		public Int16 WasapiListenCaptureDeviceStop(Int16 nInputDeviceIndex)
		{
			return djWasapiListenCaptureDeviceStop(nInputDeviceIndex);
		}

		public Int16 WaveformAnalyzerAnalyzeSound(Int16 nRecorder)
		{
			return djWaveformAnalyzerAnalyzeSound(nRecorder);
		}

		public Int16 WaveformAnalyzerAutoZoomEnable(Int16 nRecorder, bool bEnable)
		{
			return djWaveformAnalyzerAutoZoomEnable(nRecorder, bEnable);
		}

		public Int16 WaveformAnalyzerCreateDotNet(Int16 nRecorder, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor)
		{
			return djWaveformAnalyzerCreateDotNet(nRecorder, hWndParent, nLeft, nTop, nWidth, nHeight, nParentBackColor);
		}

		public Int16 WaveformAnalyzerDestroy(Int16 nRecorder)
		{
			return djWaveformAnalyzerDestroy(nRecorder);
		}

		public Int16 WaveformAnalyzerEnableGraphicItemsMouseMove(Int16 nRecorder, Int32 nGraphicItemsMask, bool bEnable)
		{
			return djWaveformAnalyzerEnableGraphicItemsMouseMove(nRecorder, nGraphicItemsMask, bEnable);
		}

		public Int16 WaveformAnalyzerEnableSelection(Int16 nRecorder, bool bEnable)
		{
			return djWaveformAnalyzerEnableSelection(nRecorder, bEnable);
		}

		public Int16 WaveformAnalyzerEnableSettings2()
		{
			return djWaveformAnalyzerEnableSettings2();
		}

		public Int16 WaveformAnalyzerFormattedTimeSettings(Int16 nRecorder, bool bShowHour, string strHourSeparator, string strMsSeparator, Int16 nNumberOfMsDigits, bool bRemoveZeroes)
		{
			return djWaveformAnalyzerFormattedTimeSettings(nRecorder, bShowHour, strHourSeparator, strMsSeparator, nNumberOfMsDigits, bRemoveZeroes);
		}

		public Int16 WaveformAnalyzerFreeMemory(Int16 nRecorder)
		{
			return djWaveformAnalyzerFreeMemory(nRecorder);
		}

		public Int16 WaveformAnalyzerGetDisplayRange(Int16 nRecorder, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerGetDisplayRange(nRecorder, ref nBeginPosInMs, ref nEndPosInMs);
		}

		public Int16 WaveformAnalyzerGetDisplayWidth(Int16 nRecorder, ref Int32 nWidthInMs, ref Int32 nWidthInPixels)
		{
			return djWaveformAnalyzerGetDisplayWidth(nRecorder, ref nWidthInMs, ref nWidthInPixels);
		}

		public Int16 WaveformAnalyzerGetGeneralSettings(Int16 nRecorder, ref WANALYZER_GENERAL_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerGetGeneralSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerGetRectangle(Int16 nRecorder, Int16 nIdRectangle, Int16 nIdSecondary, ref Int32 nLeft, ref Int32 nTop, ref Int32 nWidth, ref Int32 nHeight)
		{
			return djWaveformAnalyzerGetRectangle(nRecorder, nIdRectangle, nIdSecondary, ref nLeft, ref nTop, ref nWidth, ref nHeight);
		}

		public Int16 WaveformAnalyzerGetRulersSettings(Int16 nRecorder, ref WANALYZER_RULERS_SETTINGS_DLL settings, ref ADJ_LOGFONT_DLL font, char[] fontNameBuffer, ref Int32 fontNameBufferSize)
		{
			return djWaveformAnalyzerGetRulersSettings(nRecorder, ref settings, ref font, fontNameBuffer, ref fontNameBufferSize);
		}

		public Int16 WaveformAnalyzerGetScrollbarsSettings(Int16 nRecorder, ref WANALYZER_SCROLLBARS_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerGetScrollbarsSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerGetSelection(Int16 nRecorder, ref bool bSelectionAvailable, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerGetSelection(nRecorder, ref bSelectionAvailable, ref nBeginPosInMs, ref nEndPosInMs);
		}

		public Int16 WaveformAnalyzerGetWaveSettings(Int16 nRecorder, ref WANALYZER_WAVEFORM_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerGetWaveSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 hBitmap)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureGet(nRecorder, nUniqueID, ref hBitmap);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureGetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureGetParams(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureSet(Int16 nRecorder, Int16 nUniqueID, string strPathname, ref WANALYZER_BUDDY_PICTURE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureSet(nRecorder, nUniqueID, strPathname, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int16 nRecorder, Int16 nUniqueID, IntPtr hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(nRecorder, nUniqueID, hBitmap, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int16 nRecorder, Int16 nUniqueID, byte[] buf, Int32 nBufLength, ref WANALYZER_BUDDY_PICTURE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(nRecorder, nUniqueID, buf, nBufLength, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyPictureSetParams(nRecorder, nUniqueID, ref settings);
		}

		/// <summary>
		/// Both UTF-16 buffers and their size refs pass through.
		/// </summary>
		public Int16 WaveformAnalyzerGraphicItemBuddyTextGet(Int16 nRecorder, Int16 nUniqueID, char[] pText, ref Int32 nTextMaxSize, ref ADJ_LOGFONT_DLL font, char[] pFontName, ref Int32 nFontNameMaxSize)
		{
			return djWaveformAnalyzerGraphicItemBuddyTextGet(nRecorder, nUniqueID, pText, ref nTextMaxSize, ref font, pFontName, ref nFontNameMaxSize);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyTextGetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_TEXT_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyTextGetParams(nRecorder, nUniqueID, ref settings);
		}

		/// <summary>
		/// Text and font name pass as ANSI.
		/// </summary>
		public Int16 WaveformAnalyzerGraphicItemBuddyTextSet(Int16 nRecorder, Int16 nUniqueID, string strText, ref WANALYZER_BUDDY_TEXT_DLL settings, ref ADJ_LOGFONT_DLL font, string strFontName)
		{
			return djWaveformAnalyzerGraphicItemBuddyTextSet(nRecorder, nUniqueID, strText, ref settings, ref font, strFontName);
		}

		public Int16 WaveformAnalyzerGraphicItemBuddyTextSetParams(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_BUDDY_TEXT_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemBuddyTextSetParams(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemGetDescription(Int16 nRecorder, Int16 nUniqueId, char[] pNewStr, ref Int32 nMaxSize)
		{
			return djWaveformAnalyzerGraphicItemGetDescription(nRecorder, nUniqueId, pNewStr, ref nMaxSize);
		}

		public Int16 WaveformAnalyzerGraphicItemGetName(Int16 nRecorder, Int16 nUniqueId, char[] pNewStr, ref Int32 nMaxSize)
		{
			return djWaveformAnalyzerGraphicItemGetName(nRecorder, nUniqueId, pNewStr, ref nMaxSize);
		}

		public Int16 WaveformAnalyzerGraphicItemGetType(Int16 nRecorder, Int16 nUniqueID, ref Int16 nType)
		{
			return djWaveformAnalyzerGraphicItemGetType(nRecorder, nUniqueID, ref nType);
		}

		public Int16 WaveformAnalyzerGraphicItemHorizontalLineAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nStartPosInMs, Int32 nEndPosInMs, ref WANALYZER_HORIZONTAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemHorizontalLineAddEx(nRecorder, strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_HORIZONTAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_HORIZONTAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemPositionGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerGraphicItemPositionGet(nRecorder, nUniqueID, ref nStartPosInMs, ref nEndPosInMs);
		}

		public Int16 WaveformAnalyzerGraphicItemPositionSet(Int16 nRecorder, Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerGraphicItemPositionSet(nRecorder, nUniqueID, nStartPosInMs, nEndPosInMs);
		}

		public Int16 WaveformAnalyzerGraphicItemRemove(Int16 nRecorder, Int16 nUniqueID)
		{
			return djWaveformAnalyzerGraphicItemRemove(nRecorder, nUniqueID);
		}

		public Int16 WaveformAnalyzerGraphicItemSetDescription(Int16 nRecorder, Int16 nUniqueId, string strDescription)
		{
			return djWaveformAnalyzerGraphicItemSetDescription(nRecorder, nUniqueId, strDescription);
		}

		public Int16 WaveformAnalyzerGraphicItemSetName(Int16 nRecorder, Int16 nUniqueId, string strFriendlyName)
		{
			return djWaveformAnalyzerGraphicItemSetName(nRecorder, nUniqueId, strFriendlyName);
		}

		public Int16 WaveformAnalyzerGraphicItemShow(Int16 nRecorder, Int16 nUniqueID, bool bShow)
		{
			return djWaveformAnalyzerGraphicItemShow(nRecorder, nUniqueID, bShow);
		}

		public Int16 WaveformAnalyzerGraphicItemUniqueIdGet(Int16 nRecorder, Int16 nType, Int16 nIndex, ref Int16 nUniqueId)
		{
			return djWaveformAnalyzerGraphicItemUniqueIdGet(nRecorder, nType, nIndex, ref nUniqueId);
		}

		public Int16 WaveformAnalyzerGraphicItemVertPositionGet(Int16 nRecorder, Int16 nUniqueID, ref Int32 nPosInPerc)
		{
			return djWaveformAnalyzerGraphicItemVertPositionGet(nRecorder, nUniqueID, ref nPosInPerc);
		}

		public Int16 WaveformAnalyzerGraphicItemVertPositionSet(Int16 nRecorder, Int16 nUniqueID, Int32 nPosInPerc)
		{
			return djWaveformAnalyzerGraphicItemVertPositionSet(nRecorder, nUniqueID, nPosInPerc);
		}

		public Int16 WaveformAnalyzerGraphicItemVerticalLineAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nPositionInMs, ref WANALYZER_VERTICAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemVerticalLineAddEx(nRecorder, strFriendlyName, strDescription, nPositionInMs, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_VERTICAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_VERTICAL_LINE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemWaveRangeAddEx(Int16 nRecorder, string strFriendlyName, string strDescription, Int32 nStartPosInMs, Int32 nEndPosInMs, ref WANALYZER_WAVE_RANGE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemWaveRangeAddEx(nRecorder, strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_WAVE_RANGE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int16 nRecorder, Int16 nUniqueID, ref WANALYZER_WAVE_RANGE_DLL settings)
		{
			return djWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(nRecorder, nUniqueID, ref settings);
		}

		public Int16 WaveformAnalyzerGraphicItemsCountGet(Int16 nRecorder, Int16 nType, ref Int16 nCount)
		{
			return djWaveformAnalyzerGraphicItemsCountGet(nRecorder, nType, ref nCount);
		}

		public Int16 WaveformAnalyzerGraphicItemsLoad(Int16 nRecorder, string strPathname)
		{
			return djWaveformAnalyzerGraphicItemsLoad(nRecorder, strPathname);
		}

		public Int16 WaveformAnalyzerGraphicItemsLoadFromBuffer(Int16 nRecorder, byte[] buf, Int32 nBufLength)
		{
			return djWaveformAnalyzerGraphicItemsLoadFromBuffer(nRecorder, buf, nBufLength);
		}

		public Int16 WaveformAnalyzerGraphicItemsMaskSet(Int16 nRecorder, Int32 nGraphicItemsMask)
		{
			return djWaveformAnalyzerGraphicItemsMaskSet(nRecorder, nGraphicItemsMask);
		}

		public Int16 WaveformAnalyzerGraphicItemsSave(Int16 nRecorder, string strPathname)
		{
			return djWaveformAnalyzerGraphicItemsSave(nRecorder, strPathname);
		}

		public Int16 WaveformAnalyzerGraphicItemsTypeRemove(Int16 nRecorder, Int16 nType)
		{
			return djWaveformAnalyzerGraphicItemsTypeRemove(nRecorder, nType);
		}

		public Int16 WaveformAnalyzerGraphicItemsTypeShow(Int16 nRecorder, Int16 nType, bool bShow)
		{
			return djWaveformAnalyzerGraphicItemsTypeShow(nRecorder, nType, bShow);
		}

		public Int16 WaveformAnalyzerInfoGet(Int16 nRecorder, ref Int32 nTotalPeaksDetected, ref float fPeakDurationInMs, ref Int32 nMaxPeakLeft, ref Int32 nMaxPeakRight)
		{
			return djWaveformAnalyzerInfoGet(nRecorder, ref nTotalPeaksDetected, ref fPeakDurationInMs, ref nMaxPeakLeft, ref nMaxPeakRight);
		}

		public Int16 WaveformAnalyzerLoadSettings(Int16 nRecorder, string strPathname)
		{
			return djWaveformAnalyzerLoadSettings(nRecorder, strPathname);
		}

		public Int16 WaveformAnalyzerLoadSettingsFromBuffer(Int16 nRecorder, byte[] buf, Int32 nBufLength)
		{
			return djWaveformAnalyzerLoadSettingsFromBuffer(nRecorder, buf, nBufLength);
		}

		public Int16 WaveformAnalyzerMouseActionRectangleGet(Int16 nRecorder, Int32 xPos, Int32 yPos, ref Int16 nRectangle)
		{
			return djWaveformAnalyzerMouseActionRectangleGet(nRecorder, xPos, yPos, ref nRectangle);
		}

		public Int16 WaveformAnalyzerMove(Int16 nRecorder, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
		{
			return djWaveformAnalyzerMove(nRecorder, nLeft, nTop, nWidth, nHeight);
		}

		public Int16 WaveformAnalyzerRefresh(Int16 nRecorder)
		{
			return djWaveformAnalyzerRefresh(nRecorder);
		}

		public Int16 WaveformAnalyzerSaveSettings(Int16 nRecorder, string strPathname)
		{
			return djWaveformAnalyzerSaveSettings(nRecorder, strPathname);
		}

		public Int16 WaveformAnalyzerScroll(Int16 nRecorder, Int32 nPixels)
		{
			return djWaveformAnalyzerScroll(nRecorder, nPixels);
		}

		public Int16 WaveformAnalyzerSetBackPictureFromFile(Int16 nRecorder, string strPathname, Int16 nMode)
		{
			return djWaveformAnalyzerSetBackPictureFromFile(nRecorder, strPathname, nMode);
		}

		public Int16 WaveformAnalyzerSetBackPictureFromHandle(Int16 nRecorder, Int32 hBitmap, Int16 nMode)
		{
			return djWaveformAnalyzerSetBackPictureFromHandle(nRecorder, hBitmap, nMode);
		}

		public Int16 WaveformAnalyzerSetCursors(Int16 nRecorder, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan)
		{
			return djWaveformAnalyzerSetCursors(nRecorder, nCursorMode, hCursorResize, hCursorPan);
		}

		public Int16 WaveformAnalyzerSetDisplayRange(Int16 nRecorder, Int32 nBeginPosInMs, Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerSetDisplayRange(nRecorder, nBeginPosInMs, nEndPosInMs);
		}

		public Int16 WaveformAnalyzerSetEmptySettings(Int16 nRecorder, Int32 nDurationMs, Int16 nChannels)
		{
			return djWaveformAnalyzerSetEmptySettings(nRecorder, nDurationMs, nChannels);
		}

		public Int16 WaveformAnalyzerSetGeneralSettings(Int16 nRecorder, ref WANALYZER_GENERAL_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerSetGeneralSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerSetPlaybackLineWidth(Int16 nRecorder, Int16 nWidthInPixels)
		{
			return djWaveformAnalyzerSetPlaybackLineWidth(nRecorder, nWidthInPixels);
		}

		public Int16 WaveformAnalyzerSetPositionLineWidth(Int16 nRecorder, Int16 nWidthInPixels)
		{
			return djWaveformAnalyzerSetPositionLineWidth(nRecorder, nWidthInPixels);
		}

		public Int16 WaveformAnalyzerSetRulersSettings(Int16 nRecorder, ref WANALYZER_RULERS_SETTINGS_DLL settings, Int32 hFontText)
		{
			return djWaveformAnalyzerSetRulersSettings(nRecorder, ref settings, hFontText);
		}

		public Int16 WaveformAnalyzerSetScrollbarsSettings(Int16 nRecorder, ref WANALYZER_SCROLLBARS_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerSetScrollbarsSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerSetSelection(Int16 nRecorder, bool bSelectionAvailable, Int32 nBeginPosInMs, Int32 nEndPosInMs)
		{
			return djWaveformAnalyzerSetSelection(nRecorder, bSelectionAvailable, nBeginPosInMs, nEndPosInMs);
		}

		public Int16 WaveformAnalyzerSetVerticalZoomFactor(Int16 nRecorder, Int16 nZoomPercentage)
		{
			return djWaveformAnalyzerSetVerticalZoomFactor(nRecorder, nZoomPercentage);
		}

		public Int16 WaveformAnalyzerSetWaveSettings(Int16 nRecorder, ref WANALYZER_WAVEFORM_SETTINGS_DLL settings)
		{
			return djWaveformAnalyzerSetWaveSettings(nRecorder, ref settings);
		}

		public Int16 WaveformAnalyzerShow(Int16 nRecorder, bool bShow)
		{
			return djWaveformAnalyzerShow(nRecorder, bShow);
		}

		public Int16 WaveformAnalyzerSnapshotWindowSaveToFile(Int16 nRecorder, string strPathname, Int16 nFormat, Int32 nFormatParameter)
		{
			return djWaveformAnalyzerSnapshotWindowSaveToFile(nRecorder, strPathname, nFormat, nFormatParameter);
		}

		public Int16 WaveformAnalyzerViewModeGet(Int16 nRecorder, ref Int16 nMode)
		{
			return djWaveformAnalyzerViewModeGet(nRecorder, ref nMode);
		}

		public Int16 WaveformAnalyzerViewModeSet(Int16 nRecorder, Int16 nMode)
		{
			return djWaveformAnalyzerViewModeSet(nRecorder, nMode);
		}

		public Int16 WaveformAnalyzerZoom(Int16 nRecorder, Int32 nValue)
		{
			return djWaveformAnalyzerZoom(nRecorder, nValue);
		}

		public Int16 WaveformAnalyzerZoomToFullSound(Int16 nRecorder)
		{
			return djWaveformAnalyzerZoomToFullSound(nRecorder);
		}

		public Int16 WaveformAnalyzerZoomToSelection(Int16 nRecorder, bool bRemoveSelectionAfterZoom)
		{
			return djWaveformAnalyzerZoomToSelection(nRecorder, bRemoveSelectionAfterZoom);
		}

		/// <summary>
		/// Returns the scroller as a full-width IntPtr.
		/// </summary>
		public IntPtr WaveformScrollerCreateDotNet(Int16 nRecorder, IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Int32 nParentBackColor)
		{
			return djWaveformScrollerCreateDotNet(nRecorder, hWndParent, nLeft, nTop, nWidth, nHeight, nParentBackColor);
		}

		/// <summary>
		/// Takes the IntPtr from the create call.
		/// </summary>
		public Int16 WaveformScrollerDestroy(IntPtr hWndWaveformScroller)
		{
			return djWaveformScrollerDestroy(hWndWaveformScroller);
		}

		public Int16 WaveformScrollerGetDisplayDuration(IntPtr hWndWaveformScroller, ref Int32 nLengthInMs)
		{
			return djWaveformScrollerGetDisplayDuration(hWndWaveformScroller, ref nLengthInMs);
		}

		public Int16 WaveformScrollerMove(IntPtr hWndWaveformScroller, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
		{
			return djWaveformScrollerMove(hWndWaveformScroller, nLeft, nTop, nWidth, nHeight);
		}

		public Int16 WaveformScrollerPlaybackOnScrollEnable(IntPtr hWndWaveformScroller, bool bEnable, Int16 nScrollSensitivity)
		{
			return djWaveformScrollerPlaybackOnScrollEnable(hWndWaveformScroller, bEnable, nScrollSensitivity);
		}

		public Int16 WaveformScrollerPlaybackOnScrollInfoGet(IntPtr hWndWaveformScroller, ref bool bEnable, ref Int16 nSensitivity)
		{
			return djWaveformScrollerPlaybackOnScrollInfoGet(hWndWaveformScroller, ref bEnable, ref nSensitivity);
		}

		public Int16 WaveformScrollerRefresh(IntPtr hWndWaveformScroller)
		{
			return djWaveformScrollerRefresh(hWndWaveformScroller);
		}

		public Int16 WaveformScrollerSetBackPictureFromFile(IntPtr hWndWaveformScroller, string strPathname, Int16 nMode)
		{
			return djWaveformScrollerSetBackPictureFromFile(hWndWaveformScroller, strPathname, nMode);
		}

		public Int16 WaveformScrollerSetBackPictureFromHandle(IntPtr hWndWaveformScroller, Int32 hBitmap, Int16 nMode)
		{
			return djWaveformScrollerSetBackPictureFromHandle(hWndWaveformScroller, hBitmap, nMode);
		}

		public Int16 WaveformScrollerSetCursor(IntPtr hWndWaveformScroller, Int32 hCursor)
		{
			return djWaveformScrollerSetCursor(hWndWaveformScroller, hCursor);
		}

		public Int16 WaveformScrollerSetDisplayDuration(IntPtr hWndWaveformScroller, Int32 nLengthInMs)
		{
			return djWaveformScrollerSetDisplayDuration(hWndWaveformScroller, nLengthInMs);
		}

		public Int16 WaveformScrollerSettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
		{
			return djWaveformScrollerSettingsGet(hWndWaveformScroller, ref settings);
		}

		public Int16 WaveformScrollerSettingsSet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
		{
			return djWaveformScrollerSettingsSet(hWndWaveformScroller, ref settings);
		}

		public Int16 WaveformScrollerShow(IntPtr hWndWaveformScroller, bool bShow)
		{
			return djWaveformScrollerShow(hWndWaveformScroller, bShow);
		}

		public Int16 ZipCloseFile(Int16 nRecorder)
		{
			return djZipCloseFile(nRecorder);
		}

		public Int16 ZipCreateFileW(Int16 nRecorder, string strZipFilePathname, Int16 nEncryptionType, string strPassword, bool bReplaceExisting)
		{
			return djZipCreateFileW(nRecorder, strZipFilePathname, nEncryptionType, strPassword, bReplaceExisting);
		}

		public Int16 ZipEntriesNumGet(Int16 nRecorder, ref Int32 nCount)
		{
			return djZipEntriesNumGet(nRecorder, ref nCount);
		}

		public Int16 ZipEntryAddFromMemory(Int16 nRecorder, string strEntryName, byte[] pBuffer, Int32 nBufferLength)
		{
			return djZipEntryAddFromMemory(nRecorder, strEntryName, pBuffer, nBufferLength);
		}

		public Int16 ZipEntryAddFromMemory(Int16 nRecorder, string strEntryName, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djZipEntryAddFromMemory(nRecorder, strEntryName, pBuffer, nBufferLength);
		}

		public Int16 ZipEntryAddW(Int16 nRecorder, string strSourcePath, bool bRecurseDirs, bool bAddExtraPath)
		{
			return djZipEntryAddW(nRecorder, strSourcePath, bRecurseDirs, bAddExtraPath);
		}

		public Int16 ZipEntryExtractToMemoryW(Int16 nRecorder, string strEntryName, string strPassword, byte[] pBuffer, Int32 nBufferLength)
		{
			return djZipEntryExtractToMemoryW(nRecorder, strEntryName, strPassword, pBuffer, nBufferLength);
		}

		public Int16 ZipEntryExtractToMemoryW(Int16 nRecorder, string strEntryName, string strPassword, IntPtr pBuffer, Int32 nBufferLength)
		{
			return djZipEntryExtractToMemoryW(nRecorder, strEntryName, strPassword, pBuffer, nBufferLength);
		}

		public Int16 ZipEntryExtractW(Int16 nRecorder, string strEntryName, string strPassword, string strDestPath, bool bAddRelativePathToDest)
		{
			return djZipEntryExtractW(nRecorder, strEntryName, strPassword, strDestPath, bAddRelativePathToDest);
		}

		/// <summary>
		/// The bool and length refs and the UTF-16 buffer pass through.
		/// </summary>
		public Int32 ZipEntryGetName(Int16 nRecorder, Int32 nEntryIndex, ref bool bIsDirectory, char[] strName, ref Int32 nLength)
		{
			return djZipEntryGetName(nRecorder, nEntryIndex, ref bIsDirectory, strName, ref nLength);
		}

		public Int16 ZipEntryGetUncompressedSizeW(Int16 nRecorder, string strEntryName, ref Int32 nSize)
		{
			return djZipEntryGetUncompressedSizeW(nRecorder, strEntryName, ref nSize);
		}

		public Int16 ZipEntryRemoveW(Int16 nRecorder, string strEntryName)
		{
			return djZipEntryRemoveW(nRecorder, strEntryName);
		}

		public Int16 ZipIsProtected(Int16 nRecorder, ref bool bHasPassword, ref bool bHasEncryption)
		{
			return djZipIsProtected(nRecorder, ref bHasPassword, ref bHasEncryption);
		}

		public Int16 ZipOpenFileW(Int16 nRecorder, string strZipFilePathname, string strPassword)
		{
			return djZipOpenFileW(nRecorder, strZipFilePathname, strPassword);
		}

		/// <summary>
		/// The last wrapper: takes only the recorder number.
		/// </summary>
		public Int16 ZipSaveFile(Int16 nRecorder)
		{
			return djZipSaveFile(nRecorder);
		}

		#endregion "Function Wrapper"
	}
}
