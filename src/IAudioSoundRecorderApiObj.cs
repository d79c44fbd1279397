/*
 * Declares the contract between a sound-recorder component and its callers, as two interfaces.
 * IAudioSoundRecorderApiObj is marked COM-visible with a fixed GUID, so COM clients can bind to
 * its methods, properties and events. ICOMComponentEvents lists the notification methods an event
 * receiver implements. Most operations return an enumErrorCodes value and pass further results
 * back through ref parameters. Helper objects come from parameterless getter methods.
 * Notifications can be registered in three ways: .NET events, setters that take typed delegates,
 * and setters that take a long.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;


namespace AudioSoundRecorderApi
{

	#region ComInterfaceDefinitions

	// Interface
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("14823474-5D38-4139-9F1A-D8B09B926162")]
	public interface IAudioSoundRecorderApiObj
	{
		/// <summary>
		/// ASIOGet and the getters from CoreAudioDevicesGet to ZIPGet, RecordedSoundGet, WASAPIGet
		/// and DownloaderGet each fix only a return type. Whether repeated calls hand back one
		/// shared instance or a new one depends on the implementing class.
		/// </summary>
		ASIOMan ASIOGet();
		/// <summary>
		/// The module handle comes back through the ref argument, next to the enumErrorCodes
		/// result. C# requires a ref variable to be definitely assigned before the call, so callers
		/// must initialize hModule, for example to 0, even though they only read it afterwards.
		/// </summary>
		enumErrorCodes BassModuleGet(enumBassModules nModule, ref int hModule);
		/// <summary>
		/// Names a function by the pathname of its file plus its name as a string, and an
		/// enumBassPluginStreamCreateFuncs value states its kind. Nothing in the signature returns
		/// a handle, so the error code is the only result.
		/// </summary>
		enumErrorCodes BassPluginStreamCreateFunc(string strPluginPathname, string strFuncName, enumBassPluginStreamCreateFuncs nType);
		/// <summary>
		/// One bool picks which of two streams to query, and the handle goes back through hStream
		/// as in BassModuleGet.
		/// </summary>
		enumErrorCodes BassStreamGet(bool bRecordingStream, ref int hStream);
		/// <summary>
		/// Every notification kind from here to CallbackForDownloaderEventsSetPtr has two setters.
		/// One takes a typed delegate. The other takes the target as a long, so a client without
		/// .NET delegates can pass a function address. A C# long is 64 bits, wide enough for a
		/// pointer in both 32-bit and 64-bit processes.
		/// </summary>
		enumErrorCodes CallbackForCoreAudioEventsSet(CallbackForCoreAudioEvents function);
		enumErrorCodes CallbackForCoreAudioEventsSetPtr(long function);
		enumErrorCodes CallbackForRecorderEventsSet(CallbackForRecorderEvents function);
		enumErrorCodes CallbackForRecorderEventsSetPtr(long function);
		/// <summary>
		/// The delegate type given here is also the type of the OnSoundPlaybackDone event below.
		/// The same holds for most pairs in this block, so a handler can be attached either with
		/// this call or with +=.
		/// </summary>
		enumErrorCodes CallbackSoundPlaybackDoneSet(CallbackSoundPlaybackDone function);
		enumErrorCodes CallbackSoundPlaybackDoneSetPtr(long function);
		/// <summary>
		/// No event is declared below for this delegate type, so among .NET members this interface
		/// offers only the delegate or pointer setter for it. A COM receiver sees the same
		/// notification as ICOMComponentEvents.OnSoundPlaybackStatusChanged, which carries an
		/// enumPlaybackStatus.
		/// </summary>
		enumErrorCodes CallbackSoundPlaybackStatusChangedSet(CallbackSoundPlaybackStatusChanged function);
		enumErrorCodes CallbackSoundPlaybackStatusChangedSetPtr(long function);
		enumErrorCodes CallbackVuMeterValueChangeSet(CallbackVuMeterValueChange function);
		enumErrorCodes CallbackVuMeterValueChangeSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerGraphicItemClickSet(CallbackWaveformAnalyzerGraphicItemClick function);
		enumErrorCodes CallbackWaveformAnalyzerGraphicItemClickSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerGraphicItemDblClickSet(CallbackWaveformAnalyzerGraphicItemDblClick function);
		enumErrorCodes CallbackWaveformAnalyzerGraphicItemDblClickSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineLeavedSet(CallbackWaveformAnalyzerHorzLineLeaved function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineLeavedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineMovedSet(CallbackWaveformAnalyzerHorzLineMoved function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineMovedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineReachedSet(CallbackWaveformAnalyzerHorzLineReached function);
		enumErrorCodes CallbackWaveformAnalyzerHorzLineReachedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerLineMovedSet(CallbackWaveformAnalyzerLineMoved function);
		enumErrorCodes CallbackWaveformAnalyzerLineMovedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerLineReachedSet(CallbackWaveformAnalyzerLineReached function);
		enumErrorCodes CallbackWaveformAnalyzerLineReachedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerMouseNotifSet(CallbackWaveformAnalyzerMouseNotif function);
		enumErrorCodes CallbackWaveformAnalyzerMouseNotifSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerPaintDoneSet(CallbackWaveformAnalyzerPaintDone function);
		enumErrorCodes CallbackWaveformAnalyzerPaintDoneSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerRangeSet(CallbackWaveformAnalyzerRange function);
		enumErrorCodes CallbackWaveformAnalyzerRangeSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerSelectionSet(CallbackWaveformAnalyzerSelection function);
		enumErrorCodes CallbackWaveformAnalyzerSelectionSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerWaveRangeLeavedSet(CallbackWaveformAnalyzerWaveRangeLeaved function);
		enumErrorCodes CallbackWaveformAnalyzerWaveRangeLeavedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerWaveRangeReachedSet(CallbackWaveformAnalyzerWaveRangeReached function);
		enumErrorCodes CallbackWaveformAnalyzerWaveRangeReachedSetPtr(long function);
		enumErrorCodes CallbackWaveformAnalyzerWidthSet(CallbackWaveformAnalyzerWidth function);
		enumErrorCodes CallbackWaveformAnalyzerWidthSetPtr(long function);
		enumErrorCodes CallbackWaveformScrollerManualScrollSet(CallbackWaveformScrollerManualScroll function);
		enumErrorCodes CallbackWaveformScrollerManualScrollSetPtr(long function);
		enumErrorCodes CallbackWaveformScrollerMouseNotifSet(CallbackWaveformScrollerMouseNotif function);
		enumErrorCodes CallbackWaveformScrollerMouseNotifSetPtr(long function);
		enumErrorCodes CallbackWaveAnalyzerSpectralViewStartSet(CallbackWaveAnalyzerSpectralViewStart function);
		enumErrorCodes CallbackWaveAnalyzerSpectralViewStartSetPtr(long function);
		enumErrorCodes CallbackWaveAnalyzerSpectralViewDoneSet(CallbackWaveAnalyzerSpectralViewDone function);
		enumErrorCodes CallbackWaveAnalyzerSpectralViewDoneSetPtr(long function);
		enumErrorCodes CallbackDeviceChangeSet(CallbackDeviceChange function);
		enumErrorCodes CallbackDeviceChangeSetPtr(long function);
		enumErrorCodes CallbackZipOperationPercSet(CallbackZipOperationPerc function);
		enumErrorCodes CallbackZipOperationPercSetPtr(long function);
		enumErrorCodes CallbackWaveformValueChangeSet(CallbackWaveformValueChange function);
		enumErrorCodes CallbackWaveformValueChangeSetPtr(long function);
		enumErrorCodes CallbackForDownloaderEventsSet(CallbackForDownloaderEvents function);
		enumErrorCodes CallbackForDownloaderEventsSetPtr(long function);
		/// <summary>
		/// A read-write bool property, so COM clients see it as a property with both accessors
		/// rather than as two methods.
		/// </summary>
		bool CddbAddTagOnCdRipping
		{
			set;
			get;
		}
		/// <summary>
		/// The album value to return is chosen by drive index and an enumCddbAlbumInfo selector.
		/// The result is a plain string with no error code, so failures are not reported through
		/// the return value here.
		/// </summary>
		string CddbGetAlbumInfo(int nCdDriveIndex, enumCddbAlbumInfo nInfo);
		string CddbGetServerName(int nServerIndex);
		string CddbGetTrackTitle(int nCdDriveIndex, int nTrackIndex);
		enumErrorCodes CddbRequestAlbumInfo(int nCdDriveIndex, int nServerIndex);
		enumErrorCodes CddbRequestServersList();
		/// <summary>
		/// Returns void, so a caller cannot learn from the call itself whether the proxy host, port
		/// or credentials were accepted.
		/// </summary>
		void CddbSetProxyDetails(string strHost, int nPort, string strUsername, string strPassword);
		void CdDriveAutoSpeedSet(bool bAutoSpeed);
		/// <summary>
		/// The speed read back is written into nMaxSpeed. CdDriveSpeedGet follows the same ref
		/// pattern for the current speed.
		/// </summary>
		enumErrorCodes CdDriveMaxSpeedGet(int nCdDriveIndex, ref int nMaxSpeed);
		void CdDriveReadMaxAllowedErrors(int nMaxErrors);
		enumErrorCodes CdDriveReadOffsetSet(int nCdDriveIndex, int nOffset);
		/// <summary>
		/// The retry count is a short, so it cannot go above 32767.
		/// </summary>
		void CdDriveReadRetriesNumberSet(short nRetries);
		enumErrorCodes CdDriveSpeedGet(int nCdDriveIndex, ref int nSpeed);
		enumErrorCodes CdDriveSpeedSet(int nCdDriveIndex, int nSpeed);
		enumErrorCodes CdRequestAlbumInfo(string strArtist, string strAlbum, string strReserved);
		enumErrorCodes CdRippingAutomationExec();
		/// <summary>
		/// Takes the drive index, a bool choosing one output file, the silence to insert between
		/// tracks in that single file, and its path. Per-track output paths are given separately
		/// through CdRippingAutomationTrackAdd, which takes a short track index.
		/// </summary>
		enumErrorCodes CdRippingAutomationInit(int nCdDriveIndex, bool bSingleOutputFile, int nSingleFileInterTrackSilence, string strSingleFileOutputPath);
		enumErrorCodes CdRippingAutomationTrackAdd(short nCdTrackIndex, string strOutputPath);
		enumErrorCodes CdRippingNormalizationEnable(bool bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc);
		/// <summary>
		/// The enumScaleUnits argument tells how nStartPosition and nEndPosition are to be read, so
		/// the same integers can mean different spans depending on that value.
		/// </summary>
		enumErrorCodes CdRippingSetRange(int nStartPosition, int nEndPosition, enumScaleUnits nScaleUnits);
		enumErrorCodes CdRippingSetResampleParams(int nResampleFrequency, int nResampleChannels, int nResampleBitsPerSample);
		enumErrorCodes CdRippingStart(int nCdDriveIndex, int nTrackIndex, string strOutputPath);
		enumErrorCodes CdRippingStop();
		/// <summary>
		/// EditorBrowsableState.Never hides COMEventsEnable from IntelliSense in editors that
		/// honour the attribute. It stays public and callable, and COMEventEnable below takes one
		/// enumEventTypesRec value at a time.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void COMEventsEnable();
		void COMEventEnable(enumEventTypesRec nEventType);
		/// <summary>
		/// Because nFilterIndex is passed by ref, the implementation can both read the starting
		/// filter and write a value back. CommonDialogGetInfoFromLastOpen then returns details of
		/// the most recent open dialog, selected by enumCommonDialogInfo.
		/// </summary>
		string CommonDialogShowOpen(string strDialogTitle, string strInitialDirectory, string strFilter, ref int nFilterIndex);
		string CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo nInfo);
		string CommonDialogShowSave(string strDialogTitle, string strInitialDirectory, string strFilter, ref int nFilterIndex);
		string CommonDialogGetInfoFromLastSave(enumCommonDialogInfo nInfo);
		CoreAudioDevicesMan CoreAudioDevicesGet();
		CustomDSPs CustomDSPGet();
		Oscilloscope DisplayOscilloscopeGet();
		SpectrumEnh DisplaySpectrumEnhGet();
		Spectrum DisplaySpectrumGet();
		VUMeter DisplayVUMeterGet();
		WaveformAnalyzer DisplayWaveformAnalyzerGet();
		Waveform DisplayWaveformGet();
		WaveformScroller DisplayWaveformScrollerGet();
		ZipMan ZIPGet();
		/// <summary>
		/// Dispose is declared directly here and the interface does not derive from IDisposable. A
		/// variable typed as this interface therefore cannot be used in a C# using statement, and
		/// callers must call Dispose explicitly.
		/// </summary>
		void Dispose();
		enumErrorCodes EnableAutoGainController(bool bEnable);
		void EnableCdMonitor(bool bEnable);
		enumErrorCodes EnableFeature(short nFeatureIdentifier, int nUserIdentifier);
		/// <summary>
		/// Unlike most Enable methods here, this one returns a bool rather than an enumErrorCodes
		/// value.
		/// </summary>
		bool EnableFloatingPointQuality(bool bEnable);
		enumErrorCodes EnableInputDevice(short nInputIndex, bool bEnable);
		enumErrorCodes EnableOutputDevice(short nOutputIndex, bool bEnable);
		enumErrorCodes EnableSoundPreloadForPlayback(bool bEnable);
		EncodeFormatsMan EncodeFormatsGet();
		enumErrorCodes EncryptCurrentSession(string strOutputPath, string strEncryptionKey, bool bFreeContents);
		enumErrorCodes EncryptFile(string strInputPath, string strOutputPath, string strEncryptionKey, bool bDeleteInputFile);
		enumErrorCodes ExtractAudioAbort();
		enumErrorCodes ExtractAudioFromVideoFile(string strOutputPath, string strInputPath);
		/// <summary>
		/// Takes the time as a double in milliseconds. The two bools decide whether hour and
		/// millisecond parts appear, the separator strings are placed between parts, and
		/// nNumberOfMsDigits sets how many millisecond digits are written.
		/// </summary>
		string FromMsToFormattedTime(
			double fTimeInMs,
			bool bShowHour,
			bool bShowMs,
			string strHourSeparator,
			string strMsSeparator,
			int nNumberOfMsDigits);
		/// <summary>
		/// All four settings are written back through ref shorts. SetAutoGainControllerSettings
		/// takes the same four values in the same order, so values read here can be passed straight
		/// back.
		/// </summary>
		enumErrorCodes GetAutoGainControllerSettings(
			ref short nAmplificationTargetLevel,
			ref short nAmplificationQuietLevel,
			ref short nAmplificationAdjustmentRate,
			ref short nAmplificationGain);
		string GetCdCoverPictureFile(int nCdDriveIndex, enumCdCoverSizes nCoverSize);
		string GetCdCoverPictureURL(int nCdDriveIndex, enumCdCoverSizes nCoverSize);
		/// <summary>
		/// Counts and indices use different integer widths across this interface. Input devices and
		/// CD counts use short, GetOutputDevicesCount and OutputDeviceGetCount return int, and
		/// OutputDeviceGetDesc takes an int where GetOutputDeviceDesc takes a short, so callers
		/// mixing them must cast.
		/// </summary>
		short GetCdDriveCount();
		string GetCdDriveDesc(int nCdDriveIndex);
		string GetCdDriveLetter(int nCdDriveIndex);
		string GetCdIdentification(int nCdDriveIndex, enumCdIdCodes nIdentType);
		short GetCdNumTracks(int nCdDriveIndex);
		enumCdStatus GetCdStatus(int nCdDriveIndex);
		int GetCdTrackDuration(int nCdDriveIndex, int nTrackIndex);
		/// <summary>
		/// Returns the track duration in milliseconds as an int. GetCdTrackDuration has the same
		/// parameters but a separate name.
		/// </summary>
		int GetCdTrackDurationMs(int nCdDriveIndex, int nTrackIndex);
		string GetCdTrackPathname(int nCdDriveIndex, int nTrackIndex);
		string GetControlTitle();
		string GetControlVersion();
		short GetDirectSoundVersion();
		string GetEngineVersion();
		short GetInputDeviceChannelDefault(short nInputDevice);
		string GetInputDeviceChannelDesc(short nInputDevice, short nInputChannel);
		short GetInputDeviceChannelsCount(short nInputDevice);
		enumInputChannelTypes GetInputDeviceChannelType(short nInputDevice, short nInputChannel);
		short GetInputDeviceChannelVolume(short nInputDevice, short nInputChannel);
		string GetInputDeviceDesc(short nInputDevice);
		enumDriverTypes GetInputDeviceDriverType(short nInputIndex);
		short GetInputDevicesCount();
		string GetOutputDeviceDesc(short nOutputIndex);
		int GetOutputDevicesCount();
		enumPlaybackStatus GetPlaybackStatus();
		GraphicBarsMan GraphicBarsManagerGet();
		/// <summary>
		/// The native handle is read-only through this interface.
		/// </summary>
		IntPtr Handle { get; }
		enumErrorCodes InitDriversType(enumDriverTypes nDriverType);
		enumErrorCodes InitRecordingSystem();
		bool IsSoundAvailableInClipboard();
		bool IsWmaAvailable();
		/// <summary>
		/// Exposes an error value as a property. For members that return a string, bool, short or
		/// void, this is the only error channel this interface declares.
		/// </summary>
		enumErrorCodes LastError { get; }
		int MixerGetCount();
		string MixerGetDesc(short nMixerIndex);
		enumErrorCodes MixerMuteGet(short nIndex, enumComponentTypes nComponentType, ref bool bMute);
		enumErrorCodes MixerMuteSet(short nIndex, enumComponentTypes nComponentType, bool bMute);
		enumErrorCodes MixerVolumeGet(short nIndex, enumComponentTypes nComponentType, ref int nValue);
		enumErrorCodes MixerVolumeSet(short nIndex, enumComponentTypes nComponentType, int nValue);
		/// <summary>
		/// The events declared from here use the same delegate types as the setters above. They
		/// offer += and -= subscription as an alternative to the Set methods.
		/// </summary>
		event CallbackForCoreAudioEvents OnCoreAudioEvents;
		event CallbackForRecorderEvents OnRecorderEvents;
		event CallbackSoundPlaybackDone OnSoundPlaybackDone;
		event CallbackVuMeterValueChange OnVuMeterValueChange;
		event CallbackWaveformValueChange OnWaveformValueChange;
		event CallbackWaveformAnalyzerGraphicItemClick OnWaveformAnalyzerGraphicItemClick;
		event CallbackWaveformAnalyzerGraphicItemDblClick OnWaveformAnalyzerGraphicItemDblClick;
		event CallbackWaveformAnalyzerHorzLineLeaved OnWaveformAnalyzerHorzLineLeaved;
		event CallbackWaveformAnalyzerHorzLineMoved OnWaveformAnalyzerHorzLineMoved;
		event CallbackWaveformAnalyzerHorzLineReached OnWaveformAnalyzerHorzLineReached;
		event CallbackWaveformAnalyzerLineMoved OnWaveformAnalyzerLineMoved;
		event CallbackWaveformAnalyzerLineReached OnWaveformAnalyzerLineReached;
		event CallbackWaveformAnalyzerMouseNotif OnWaveformAnalyzerMouseNotif;
		event CallbackWaveformAnalyzerPaintDone OnWaveformAnalyzerPaintDone;
		event CallbackWaveformAnalyzerRange OnWaveformAnalyzerRange;
		event CallbackWaveformAnalyzerSelection OnWaveformAnalyzerSelection;
		event CallbackWaveformAnalyzerWaveRangeLeaved OnWaveformAnalyzerWaveRangeLeaved;
		event CallbackWaveformAnalyzerWaveRangeReached OnWaveformAnalyzerWaveRangeReached;
		event CallbackWaveformAnalyzerWidth OnWaveformAnalyzerWidth;
		event CallbackWaveformScrollerManualScroll OnWaveformScrollerManualScroll;
		event CallbackWaveformScrollerMouseNotif OnWaveformScrollerMouseNotif;
		event CallbackWaveAnalyzerSpectralViewStart OnWaveAnalyzerSpectralViewStart;
		event CallbackWaveAnalyzerSpectralViewDone OnWaveAnalyzerSpectralViewDone;
		event CallbackDeviceChange OnDeviceChange;
		event CallbackZipOperationPerc OnZipOperationPerc;
		event CallbackForDownloaderEvents OnDownloaderEvents;
		short OutputDeviceGet();
		int OutputDeviceGetCount();
		string OutputDeviceGetDesc(int nOutputIndex);
		/// <summary>
		/// Selects the output device by int index. OutputDeviceGet reads the current one back as a
		/// short.
		/// </summary>
		enumErrorCodes OutputDeviceSet(int nOutputIndex);
		enumErrorCodes OutputDisconnetionMonitorEnable(short nOutputIndex, bool bEnable);
		/// <summary>
		/// The float is read according to enumVolumeScales. OutputVolumeSet must be given the same
		/// scale for a value read here to mean the same level.
		/// </summary>
		float OutputVolumeGet(enumVolumeScales nScaleType);
		enumErrorCodes OutputVolumeSet(float fValue, enumVolumeScales nScaleType);
		enumErrorCodes Pause();
		enumErrorCodes PerformActionOnCd(int nCdDriveIndex, enumCdActions nAction);
		/// <summary>
		/// Markers are keyed by an int unique id chosen by the caller, while
		/// PositionMarkerAddOffline also takes an explicit position in milliseconds. To walk all
		/// markers, read the count with PositionMarkerCountGet, map each index to an id with
		/// PositionMarkerUniqueIdGet, then query by id.
		/// </summary>
		enumErrorCodes PositionMarkerAdd(int nUniqueId, string strDescription);
		enumErrorCodes PositionMarkerAddOffline(int nUniqueId, string strDescription, int nPositionMs);
		enumErrorCodes PositionMarkerCountGet(ref short nCount);
		string PositionMarkerDescGet(int nUniqueId);
		enumErrorCodes PositionMarkerLoad(string strPathname);
		/// <summary>
		/// Takes two marker ids, for the start and the end of the range to play.
		/// </summary>
		enumErrorCodes PositionMarkerPlayRange(int nUniqueIdStart, int nUniqueIdEnd);
		enumErrorCodes PositionMarkerPosGet(int nUniqueId, ref int nPositionInMs);
		enumErrorCodes PositionMarkerPosSet(int nUniqueId, int nNewPositionInMs);
		enumErrorCodes PositionMarkerRemove(int nUniqueId);
		enumErrorCodes PositionMarkerSave(string strPathname);
		enumErrorCodes PositionMarkerSeekPlayPositionTo(int nUniqueId);
		enumErrorCodes PositionMarkerUniqueIdGet(int nIndex, ref int nUniqueId);
		RecordedSoundMan RecordedSoundGet();
		/// <summary>
		/// The host, credentials, port, passive-mode flag, remote directory and remote filename are
		/// all passed as separate arguments. The method only returns an error code; no progress
		/// value is exposed.
		/// </summary>
		enumErrorCodes RequestUploadFileToFTP(string strInputPathname, string strHost, string strUsername, string strPassword, int nPort, bool bPassiveMode, string strDirectory, string strFilename);
		enumErrorCodes ResetControl();
		void ResetEngine();
		enumErrorCodes Resume();
		/// <summary>
		/// Takes an unmanaged pointer and a length in bytes as an int, so a single call can pass at
		/// most 2147483647 bytes. StartFromQueueRaw takes the encode mode, byte order, frequency
		/// and channels that describe this data.
		/// </summary>
		enumErrorCodes SendDataToQueueRaw(IntPtr pBuffer, int nBufferLength);
		enumErrorCodes SetAutoGainControllerSettings(short nAmplificationTargetLevel, short nAmplificationQuietLevel, short nAmplificationAdjustmentRate, short nAmplificationGain);
		enumErrorCodes SetDownmixFilterQuality(short nQuality);
		enumErrorCodes SetInputDeviceChannelDefault(short nInputDevice, short nInputChannel);
		enumErrorCodes SetInputDeviceChannelVolume(short nInputDevice, short nInputChannel, short nVolume);
		enumErrorCodes SetInsertPos(int nPosition);
		/// <summary>
		/// Takes the start and end of the range, a seek position in the new sound, flags for
		/// stopping at completion and looping, two float volumes, and an enumVolumeScales value
		/// that governs how both volumes are read.
		/// </summary>
		enumErrorCodes SetMixingParams(
			int nStartPosition,
			int nEndPosition,
			int nNewSoundSeekPosition,
			bool bStopMixOnCompletion,
			bool bLoop,
			float fVolumeOriginalSound,
			float fVolumeNewSound,
			enumVolumeScales nScaleType);
		enumErrorCodes SetMixingPos(int nPosition);
		enumErrorCodes SetOverwritePos(int nPosition);
		enumErrorCodes SetRecordingMode(enumRecordingModes nMode);
		enumErrorCodes SetRecordingRange(int nStartPosition, int nEndPosition);
		/// <summary>
		/// Returns mode, threshold and minimum length through refs. SoundActivationSystemSet takes
		/// a log file path as well, which this getter does not return.
		/// </summary>
		enumErrorCodes SoundActivationSystemGet(ref enumSoundActivationSystemModes nMode, ref int nSilenceThreshold, ref int nSilenceMinLength);
		enumErrorCodes SoundActivationSystemSet(enumSoundActivationSystemModes nMode, int nSilenceThreshold, int nSilenceMinLength, string strLogFile);
		/// <summary>
		/// Takes an enable flag, a chunk length in milliseconds, and an output folder and filename
		/// prefix for the chunks.
		/// </summary>
		enumErrorCodes SplitWavRecordingEnable(bool bEnable, int nChunkDurationInMs, string strChunkOutputPath, string strChunkFilenamePrefix);
		/// <summary>
		/// From here the Start methods differ by source: device index, clipboard, file, memory
		/// pointer, URL, string id, zip entry or editor window. Each takes one output path, and
		/// each StartSplit variant takes separate left and right output paths instead.
		/// </summary>
		enumErrorCodes StartFromAsioDevice(short nDeviceIndex, short nFirstChannel, short nTotalChannels, string strOutputPath);
		enumErrorCodes StartFromClipboard(string strOutputPath);
		enumErrorCodes StartFromDirectSoundDevice(short nInputDevice, short nInputChannel, string strOutputPath);
		enumErrorCodes StartFromDjStudioMixer(short nStreamMixerID, string strOutputPath);
		/// <summary>
		/// The source is given as a window handle, passed as an IntPtr.
		/// </summary>
		enumErrorCodes StartFromEditingSession(IntPtr hWndEditorCtrl, string strOutputPath);
		enumErrorCodes StartFromFile(string strOutputPath, string strInputPath);
		enumErrorCodes StartFromFileEncrypted(string strOutputPath, string strInputPath, string strDecryptionKey);
		/// <summary>
		/// The raw variants take the sample encoding, byte order, frequency and channel count as
		/// arguments, because the caller describes the input format rather than having it read from
		/// a header.
		/// </summary>
		enumErrorCodes StartFromFileRaw(string strOutputPath, string strInputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);
		/// <summary>
		/// The memory variants take a pointer and a byte count, and the caller owns that memory.
		/// Nothing here states when the component stops reading it.
		/// </summary>
		enumErrorCodes StartFromMemory(string strOutputPath, IntPtr pBuffer, int nBufferLength);
		enumErrorCodes StartFromMemoryRaw(string strOutputPath, IntPtr pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);
		enumErrorCodes StartFromQueueRaw(string strOutputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);
		enumErrorCodes StartFromURL(string strOutputPath, string strURL);
		enumErrorCodes StartFromYoutube(string strOutputPath, string strVideoId);
		enumErrorCodes StartFromWasapiCaptureDevice(int nCaptureDevice, string strOutputPath);
		enumErrorCodes StartFromWasapiLoopbackDevice(int nLoopbackDevice, string strOutputPath);
		enumErrorCodes StartFromWasapiMixer(string strOutputPath);
		enumErrorCodes StartSplitFromClipboard(string strOutputPathLeft, string strOutputPathRight);
		enumErrorCodes StartSplitFromDirectSoundDevice(short nInputDevice, short nInputChannel, string strOutputPathLeft, string strOutputPathRight);
		enumErrorCodes StartSplitFromFile(string strOutputPathLeft, string strOutputPathRight, string strInputPath);
		enumErrorCodes StartSplitFromFileRaw(string strOutputPathLeft, string strOutputPathRight, string strInputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);
		enumErrorCodes StartSplitFromMemory(string strOutputPathLeft, string strOutputPathRight, IntPtr pBuffer, int nBufferLength);
		enumErrorCodes StartSplitFromMemoryRaw(string strOutputPathLeft, string strOutputPathRight, IntPtr pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);
		enumErrorCodes StartSplitFromURL(string strOutputPathLeft, string strOutputPathRight, string strURL);
		enumErrorCodes StartSplitFromYoutube(string strOutputPathLeft, string strOutputPathRight, string strVideoId);
		enumErrorCodes StartSplitFromWasapiCaptureDevice(int nCaptureDevice, string strOutputPathLeft, string strOutputPathRight);
		enumErrorCodes StartSplitFromWasapiLoopbackDevice(int nLoopbackDevice, string strOutputPathLeft, string strOutputPathRight);
		/// <summary>
		/// A read-only enumRecorderStates value. No event in this interface is declared with that
		/// enum type.
		/// </summary>
		enumRecorderStates Status { get; }
		enumErrorCodes Stop();
		/// <summary>
		/// Switched output files are listed by count, and each is then queried by an int nFileId
		/// for its duration, pathname and size.
		/// </summary>
		int SwitchedOutputFileGetCount();
		int SwitchedOutputFileGetDuration(int nFileId);
		string SwitchedOutputFileGetPathname(int nFileId);
		int SwitchedOutputFileGetSize(int nFileId);
		enumErrorCodes SwitchOutputFile(string strOutputPath);
		/// <summary>
		/// Same as SwitchOutputFile, plus a bool controlling whether the encoder command line is
		/// reset.
		/// </summary>
		enumErrorCodes SwitchOutputFileEx(string strOutputPath, bool bResetEncoderCmdLine);
		enumErrorCodes SwitchOutputFilesOnSplit(string strOutputPathLeft, string strOutputPathRight);
		void TagInfoAddToRecSession(string strAuthor, string strTitle, string strAlbum, string strYear);
		enumErrorCodes UseThreadsInSyncMode(bool bUseThreadsInSyncMode);
		enumErrorCodes VerifyDirectSoundInputDevice(short nInputDevice);
		WASAPIMan WASAPIGet();
		/// <summary>
		/// Takes a filter name and type plus two frequencies, a gain and a transition time.
		/// FilterParametersGet returns all six through refs, and FilterParametersSet changes only
		/// the four numeric values.
		/// </summary>
		enumErrorCodes FilterApply(enumFilterNames nFilterName, enumFilterTypes nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime);
		enumErrorCodes FilterReset();
		enumErrorCodes FilterParametersSet(float fFrequency1, float fFrequency2, float fGain, float fTransitionTime);
		enumErrorCodes FilterParametersGet(ref enumFilterNames nFilterName, ref enumFilterTypes nFilterType, ref float fFrequency1, ref float fFrequency2, ref float fGain, ref float fTransitionTime);
		/// <summary>
		/// Takes a wait time in milliseconds and returns nothing.
		/// </summary>
		void ConsoleWait(int nWaitTimeMs);
		/// <summary>
		/// The zip source is named by archive pathname, password and entry name, so one archive can
		/// supply different entries on different calls.
		/// </summary>
		enumErrorCodes StartFromZipFile(string strOutputPath, string strZipPathname, string strPassword, string strEntryName);
		enumErrorCodes StartSplitFromZipFile(string strOutputPathLeft, string strOutputPathRight, string strZipPathname, string strPassword, string strEntryName);
		enumErrorCodes LoadSoundForPlayback(string strPathname);
		/// <summary>
		/// The destination is a raw pointer with no byte length given. The caller must size that
		/// buffer for whatever nLengthInMs, bRms and bStereo produce, and the signature does not
		/// state the element type.
		/// </summary>
		enumErrorCodes StreamPeakLevelsGet(System.IntPtr pPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType);
		/// <summary>
		/// Equalizer bands are addressed by their frequency as a float rather than by an index.
		/// EqualizerBandFrequencyGet is the exception: it maps an index to that frequency, and
		/// EqualizerBandCountGet gives the number of indices.
		/// </summary>
		enumErrorCodes EqualizerBandAdd(float fFrequency, float fBandwidth, float fGain);
		enumErrorCodes EqualizerBandRemove(float fFrequency);
		enumErrorCodes EqualizerBandGainSet(float fFrequency, float fGainDecibel);
		enumErrorCodes EqualizerLoadPresets(enumEqualizerPresets nPreset);
		enumErrorCodes EqualizerBandCountGet(ref int nCount);
		enumErrorCodes EqualizerBandParamsGet(float fFrequency, ref float fBandWidth, ref float fGain);
		/// <summary>
		/// Although a setter, it takes bandwidth and gain by ref, so the implementation may write
		/// back into the caller's variables.
		/// </summary>
		enumErrorCodes EqualizerBandParamsSet(float fFrequency, ref float fBandwidth, ref float fGain);
		enumErrorCodes EqualizerReset();
		enumErrorCodes EqualizerEnable(bool bEnable);
		enumErrorCodes EqualizerIsEnabled(ref bool bEnabled);
		enumErrorCodes EqualizerBandFrequencyGet(int nIndex, ref float fFrequency);
		enumErrorCodes EqualizerLoadFromFile(string strPathname);
		/// <summary>
		/// Equalizer settings can be loaded from or saved to a System.IO.MemoryStream supplied by
		/// the caller, as an alternative to a file pathname.
		/// </summary>
		enumErrorCodes EqualizerLoadFromMemoryStream(System.IO.MemoryStream ms);
		enumErrorCodes EqualizerSaveToFile(string strPathname);
		enumErrorCodes EqualizerSaveToMemoryStream(System.IO.MemoryStream ms);
		void EffectsOnSpectrumEnable(bool bEnable);
		void EnableInternalEncoders(bool bEnable);
		/// <summary>
		/// Takes a folder path for temporary files and returns an error code.
		/// </summary>
		enumErrorCodes SetFolderForTempFiles(string strPath);
		DownloaderRec DownloaderGet();
		void AboutBox();
	}

	#endregion

	#region ComEventDefinitions

	/// <summary>
	/// 	The interface of the object that will receive the Com Events from .Net
	/// </summary>
	public interface ICOMComponentEvents
	{
		/// <summary>
		/// Methods a COM event receiver implements. Their parameter lists match the delegate types
		/// used by the setters and events above, for example the two shorts of
		/// OnVuMeterValueChange.
		/// </summary>
		void OnSoundPlaybackDone();
		void OnSoundPlaybackStatusChanged(enumPlaybackStatus nStatus);
		/// <summary>
		/// The bool states whether a selection exists, and the positions are given in milliseconds.
		/// </summary>
		void OnWaveformAnalyzerSelection(bool bSelectionAvailable, int nBeginPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerRange(int nBeginPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerWidth(int nWidthInMs, int nWidthInPixels);
		/// <summary>
		/// Gives both the screen point, xPos and yPos, and the position where the button was
		/// pressed, once in pixels and once in milliseconds.
		/// </summary>
		void OnWaveformAnalyzerMouseNotif(
			enumMouseActions nAction,
			int nFlags,
			int xPos,
			int yPos,
			int nPressPosInPix,
			int nPressPosInMs);
		/// <summary>
		/// Graphic items carry a short nUniqueID here, while position markers use int ids, so the
		/// two id spaces have different ranges.
		/// </summary>
		void OnWaveformAnalyzerLineMoved(short nUniqueID, int nPosInMs);
		void OnWaveformAnalyzerLineReached(short nUniqueID, int nPosInMs);
		/// <summary>
		/// Passes the handle of the window that finished painting, as an IntPtr.
		/// </summary>
		void OnWaveformAnalyzerPaintDone(System.IntPtr hWnd);
		/// <summary>
		/// Unlike the analyzer notification, this one starts with the scroller's window handle, so
		/// one receiver can tell several scrollers apart.
		/// </summary>
		void OnWaveformScrollerMouseNotif(
			IntPtr hWndWaveformScroller,
			enumMouseActions nAction,
			int nFlags,
			int xPos,
			int yPos,
			int nPressPosInPix,
			int nPressPosInMs);
		void OnWaveformScrollerManualScroll(IntPtr hWndWaveformScroller, int nNewPosInMs);
		void OnWaveformAnalyzerHorzLineMoved(short nUniqueID, int nStartPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerHorzLineReached(short nUniqueID, int nStartPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerHorzLineLeaved(short nUniqueID, int nStartPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerWaveRangeReached(short nUniqueID, int nStartPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerWaveRangeLeaved(short nUniqueID, int nStartPosInMs, int nEndPosInMs);
		void OnWaveformAnalyzerGraphicItemClick(
			enumMouseButtons nButton,
			short nUniqueID,
			enumGraphicItemType nGraphicItemType,
			int nFlags,
			int xPos,
			int yPos);
		void OnWaveformAnalyzerGraphicItemDblClick(
			enumMouseButtons nButton,
			short nUniqueID,
			enumGraphicItemType nGraphicItemType,
			int nFlags,
			int xPos,
			int yPos);
		/// <summary>
		/// Left and right peaks arrive as shorts.
		/// </summary>
		void OnVuMeterValueChange(short nPeakLeft, short nPeakRight);
		void OnWaveformValueChange(short nPeakMin, short nPeakMax);
		/// <summary>
		/// The third and fourth values each arrive as a high and a low int. Joining a pair into one
		/// 64-bit number takes ((long)high &lt;&lt; 32) | (uint)low. The uint cast stops a negative
		/// low half from sign-extending over the high bits. For example, high 1 and low 5 give
		/// 4294967301, while low -1 without the cast would give -1 overall.
		/// </summary>
		void OnRecorderEvents(
			enumRecorderEvents nEvent,
			int nData1,
			int nData2,
			int nDataHigh3,
			int nDataLow3,
			int nDataHigh4,
			int nDataLow4);
		/// <summary>
		/// Carries an enumCoreAudioEvents code and three ints.
		/// </summary>
		void OnCoreAudioEvents(
			enumCoreAudioEvents nEvent,
			int nData1,
			int nData2,
			int nData3);
		void OnWaveAnalyzerSpectralViewStart();
		/// <summary>
		/// Receives the outcome as an enumErrorCodes value. OnWaveAnalyzerSpectralViewStart takes
		/// no arguments.
		/// </summary>
		void OnWaveAnalyzerSpectralViewDone(enumErrorCodes nResult);
		void OnDeviceChange();
		/// <summary>
		/// The percentage is a short.
		/// </summary>
		void OnZipOperationPerc(short nPercentage);
		/// <summary>
		/// Besides the event code and three parameters, it carries an int session id.
		/// </summary>
		void OnDownloaderEvents(
			enumDownloaderEvents nEvent,
			int nDllSessionUniqueId,
			int nParam1,
			int nParam2,
			int nParam3);
	}
	#endregion COMEventDefinitions

}
