/*
 * Exposes a COM-visible sound recorder object whose public methods pass their arguments to the DJ
 * field, whose class the constructor picks from the process pointer size. The constructor builds
 * the display and manager sub-objects and initializes those that need no recorder.
 * InitRecordingSystem must run next to obtain a recorder index and a linked player index,
 * initialize the remaining sub-objects and register the last-error callback. The usual method
 * shape casts the integer DJ returns to enumErrorCodes, stores it in m_errorLast, which LastError
 * reports, and returns it. Before starting, the StartFrom and StartSplitFrom methods convert
 * output paths through CheckUnicodePathname, push encoder settings through SendRecordingParameters
 * and close the player's sound; color helpers, file dialog wrappers and event-to-callback
 * registration complete the class.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace AudioSoundRecorderApi {
    /// <summary>
    /// ClassInterfaceType.None makes COM generate no class interface, so COM clients reach the
    /// members through IAudioSoundRecorderApiObj, while the fixed Guid and ProgId give COM a stable
    /// class identity and a name to create the object by.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("23556B60-5FD1-4881-8E7E-8427153784D3")]
    [ProgId("AudioSoundRecorderApi.AudioSoundRecorderApiObj")]
    public class AudioSoundRecorderApiObj : IAudioSoundRecorderApiObj {

        #region external callback events

        /// <summary>
        /// None of these events is raised inside this class; COMEventsEnable and COMEventEnable
        /// read each event's current delegate and hand it to the matching Callback...Set method, so
        /// handlers have to be attached before those calls to be registered at all.
        /// </summary>
        public event CallbackSoundPlaybackDone OnSoundPlaybackDone;
        public event CallbackSoundPlaybackStatusChanged OnSoundPlaybackStatusChanged;
        public event CallbackWaveformAnalyzerSelection OnWaveformAnalyzerSelection;
        public event CallbackWaveformAnalyzerRange OnWaveformAnalyzerRange;
        public event CallbackWaveformAnalyzerWidth OnWaveformAnalyzerWidth;
        public event CallbackWaveformAnalyzerMouseNotif OnWaveformAnalyzerMouseNotif;
        public event CallbackWaveformAnalyzerLineMoved OnWaveformAnalyzerLineMoved;
        public event CallbackWaveformAnalyzerLineReached OnWaveformAnalyzerLineReached;
        public event CallbackWaveformAnalyzerPaintDone OnWaveformAnalyzerPaintDone;
        public event CallbackWaveformScrollerMouseNotif OnWaveformScrollerMouseNotif;
        public event CallbackWaveformScrollerManualScroll OnWaveformScrollerManualScroll;
        public event CallbackWaveformAnalyzerHorzLineMoved OnWaveformAnalyzerHorzLineMoved;
        public event CallbackWaveformAnalyzerHorzLineReached OnWaveformAnalyzerHorzLineReached;
        public event CallbackWaveformAnalyzerHorzLineLeaved OnWaveformAnalyzerHorzLineLeaved;
        public event CallbackWaveformAnalyzerWaveRangeReached OnWaveformAnalyzerWaveRangeReached;
        public event CallbackWaveformAnalyzerWaveRangeLeaved OnWaveformAnalyzerWaveRangeLeaved;
        public event CallbackWaveformAnalyzerGraphicItemClick OnWaveformAnalyzerGraphicItemClick;
        public event CallbackWaveformAnalyzerGraphicItemDblClick OnWaveformAnalyzerGraphicItemDblClick;
        public event CallbackVuMeterValueChange OnVuMeterValueChange;
        public event CallbackWaveformValueChange OnWaveformValueChange;
        public event CallbackForRecorderEvents OnRecorderEvents;
        public event CallbackForCoreAudioEvents OnCoreAudioEvents;
        public event CallbackWaveAnalyzerSpectralViewStart OnWaveAnalyzerSpectralViewStart;
        public event CallbackWaveAnalyzerSpectralViewDone OnWaveAnalyzerSpectralViewDone;
        public event CallbackDeviceChange OnDeviceChange;
        public event CallbackZipOperationPerc OnZipOperationPerc;
        public event CallbackForDownloaderEvents OnDownloaderEvents;

        #endregion

        #region private data members

        /// <summary>
        /// True only between a successful InitRecordingSystem and Dispose, ResetEngine or
        /// ResetControl; it blocks a second initialization and makes Dispose skip teardown when
        /// nothing was allocated.
        /// </summary>
        private bool m_bInitialized;
        /// <summary>
        /// Player index returned by AddPlayerForRecorder, -1 until InitRecordingSystem gets that
        /// far; the Start methods pass it to CloseSound before recording and Dispose removes it.
        /// </summary>
        internal short m_nPlayerIndex;
        /// <summary>
        /// Recorder index returned by AddRecorder, -1 until allocated. Recorder calls take it as
        /// is, while feedback, player and callback calls take it plus 1000, so index 0 is sent as
        /// 1000 and index 3 as 1003.
        /// </summary>
        internal short m_nRecorderIndex;
        /// <summary>
        /// Holds the last result stored by the methods below, and is also written from the static
        /// SetLastErrorCallback through g_this; LastError simply returns it.
        /// </summary>
        internal enumErrorCodes m_errorLast;

        /// <summary>
        /// Created in the constructor and not reassigned in this class; each receives this object
        /// through Init, with ASIO, CoreAudioDevices, WASAPI, DisplayWaveformScroller,
        /// DisplaySpectrumEnh, ZIP and Downloader initialized in the constructor and the rest in
        /// InitRecordingSystem.
        /// </summary>
        public VUMeter DisplayVUMeter;
        public Spectrum DisplaySpectrum;
        public Oscilloscope DisplayOscilloscope;
        public Waveform DisplayWaveform;
        public RecordedSoundMan RecordedSound;
        public WaveformAnalyzer DisplayWaveformAnalyzer;
        public GraphicBarsMan GraphicBarsManager;
        public CustomDSPs CustomDSP;
        public EncodeFormatsMan EncodeFormats;
        public ASIOMan ASIO;
        public CoreAudioDevicesMan CoreAudioDevices;
        public WASAPIMan WASAPI;
        public WaveformScroller DisplayWaveformScroller;
        public SpectrumEnh DisplaySpectrumEnh;
        public ZipMan ZIP;
        public DownloaderRec Downloader;

        /// <summary>
        /// Discard-silence settings with constructor defaults of off, threshold 0, minimum length
        /// 10 and an empty log path; InitRecordingSystem copies them to the recorder once, so
        /// values changed afterwards reach it only on the next initialization.
        /// </summary>
        internal bool m_bDiscardSilence;
        internal short m_nSilenceThreshold;
        internal int m_nSilenceMinLength;
        internal string m_strDiscardSilenceLogFile;
        /// <summary>
        /// Read by SendRecordingParameters, which sends it as 1 or 0 in bCddbAddTagOnCdRipping at
        /// the start of each session.
        /// </summary>
        internal bool m_bCddbAddTagOnCdRipping;

        /// <summary>
        /// Static, so there is one per process: each successful InitRecordingSystem points it at
        /// that instance, and SetLastErrorCallback then writes LastError of whichever instance
        /// initialized last.
        /// </summary>
        internal static AudioSoundRecorderApiObj g_this;

        #endregion

        #region native functions

        [DllImport("User32.Dll", EntryPoint = "PostMessage")]
        internal static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// CreateFeedback and CreateFeedbackEx treat a zero result as a handle that does not name
        /// an existing window.
        /// </summary>
        [DllImport("user32.Dll", EntryPoint = "IsWindow")]
        internal static extern int IsWindow(IntPtr hwnd);

        [DllImport("kernel32.dll", EntryPoint = "SleepEx")]
        private static extern uint SleepEx(uint dwMilliseconds, bool bAlertable);

        /// <summary>
        /// CharSet.Auto selects the wide-character GetShortPathNameW on NT-based Windows, so
        /// non-ASCII input paths reach it intact; CheckUnicodePathname is its caller in this class.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        internal static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder shortPath, int shortPathLength);

        #endregion

        #region public properties
        /// <summary>
        /// Each of these getters returns the public field as it is; the null check returns the same
        /// null the field would hold, so the result always equals the field. EditorBrowsable Never
        /// hides them from IntelliSense while leaving them callable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public VUMeter DisplayVUMeterGet() {
            if (null == DisplayVUMeter) return null;
            return this.DisplayVUMeter;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Spectrum DisplaySpectrumGet() {
            if (null == DisplaySpectrum) return null;
            return this.DisplaySpectrum;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Oscilloscope DisplayOscilloscopeGet() {
            if (null == DisplayOscilloscope) return null;
            return this.DisplayOscilloscope;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Waveform DisplayWaveformGet() {
            if (null == DisplayWaveform) return null;
            return this.DisplayWaveform;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public RecordedSoundMan RecordedSoundGet() {
            if (null == RecordedSound) return null;
            return this.RecordedSound;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WaveformAnalyzer DisplayWaveformAnalyzerGet() {
            if (null == DisplayWaveformAnalyzer) return null;
            return this.DisplayWaveformAnalyzer;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public GraphicBarsMan GraphicBarsManagerGet() {
            if (null == GraphicBarsManager) return null;
            return this.GraphicBarsManager;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CustomDSPs CustomDSPGet() {
            if (null == CustomDSP) return null;
            return this.CustomDSP;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EncodeFormatsMan EncodeFormatsGet() {
            if (null == EncodeFormats) return null;
            return this.EncodeFormats;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ASIOMan ASIOGet() {
            if (null == ASIO) return null;
            return this.ASIO;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CoreAudioDevicesMan CoreAudioDevicesGet() {
            if (null == CoreAudioDevices) return null;
            return this.CoreAudioDevices;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WASAPIMan WASAPIGet() {
            if (null == WASAPI) return null;
            return this.WASAPI;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WaveformScroller DisplayWaveformScrollerGet() {
            if (null == DisplayWaveformScroller) return null;
            return this.DisplayWaveformScroller;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SpectrumEnh DisplaySpectrumEnhGet() {
            if (null == DisplaySpectrumEnh) return null;
            return this.DisplaySpectrumEnh;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ZipMan ZIPGet() {
            if (null == ZIP) return null;
            return this.ZIP;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DownloaderRec DownloaderGet() {
            if (null == Downloader) return null;
            return this.Downloader;
        }

        #endregion

        #region properties

        /// <summary>
        /// Starts at IntPtr.Zero, which is what the first AddRecorder call receives;
        /// InitRecordingSystem then lets RequestUniqueIdInPlaceOfHwndCtrl overwrite it by ref, and
        /// that later value is what AddPlayerForRecorder, CallbackManagerCreate, the CDDB requests,
        /// the downloader callback and Dispose receive.
        /// </summary>
        internal IntPtr m_hCtrlHandle = IntPtr.Zero;

        public IntPtr Handle {
            get {
                return m_hCtrlHandle;
            }
        }

        /// <summary>
        /// Assigned once in the constructor before anything else runs there, so the other members
        /// call it without a null check.
        /// </summary>
        internal JalteBex.djWrapper DJ = null;

        /// <summary>
        /// Reports m_errorLast, which reflects the latest method that stores a result, not
        /// necessarily the latest call; GetInputDevicesCount, GetCdDriveCount and EnableFeature,
        /// for example, leave it unchanged.
        /// </summary>
        [Browsable(false)]
        public enumErrorCodes LastError {
            get {
                return m_errorLast;
            }
        }

        /// <summary>
        /// Queried from DJ on every read rather than cached; before InitRecordingSystem the
        /// recorder index passed is -1.
        /// </summary>
        [Browsable(false)]
        public enumRecorderStates Status {
            get {
                return (enumRecorderStates)DJ.GetRecorderStatus(m_nRecorderIndex);
            }
        }

        /// <summary>
        /// Only stored here; the flag takes effect when SendRecordingParameters runs at the start
        /// of the next CD ripping or recording session.
        /// </summary>
        [Category("Behaviour")]
        [Description("Automatically adds tag information to the file generated by a CD ripping session")]
        [DefaultValue(false)]
        public bool CddbAddTagOnCdRipping {
            get {
                return m_bCddbAddTagOnCdRipping;
            }
            set {
                m_bCddbAddTagOnCdRipping = value;
            }
        }

        #endregion

        #region public interface

        /// <summary>
        /// Builds everything that does not need an allocated recorder; clients still have to call
        /// InitRecordingSystem before recording, as the note further down says.
        /// </summary>
        public AudioSoundRecorderApiObj() {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the DJ class chosen
            // matches the bitness of the hosting process.
            if (8 == IntPtr.Size)
                DJ = new JalteBex.DJx64(); // client is 64bit
            else
                DJ = new JalteBex.DJx86(); // client is 32bit

            m_bInitialized = false;
            // -1 marks both indices as not yet allocated; InitRecordingSystem replaces them with
            // the values returned by AddRecorder and AddPlayerForRecorder.
            m_nRecorderIndex = -1;
            m_nPlayerIndex = -1;
            m_errorLast = enumErrorCodes.ERR_NOERROR;
            m_bDiscardSilence = false;
            m_nSilenceThreshold = 0;
            m_nSilenceMinLength = 10;
            m_strDiscardSilenceLogFile = "";
            m_bCddbAddTagOnCdRipping = false;
            //
            DisplayVUMeter = new VUMeter();
            // From this point every sub-object field is set, so the Get methods above return
            // non-null objects right after construction.
            DisplaySpectrum = new Spectrum();
            DisplayOscilloscope = new Oscilloscope();
            DisplayWaveform = new Waveform();
            RecordedSound = new RecordedSoundMan();
            DisplayWaveformAnalyzer = new WaveformAnalyzer();
            GraphicBarsManager = new GraphicBarsMan();
            CustomDSP = new CustomDSPs();
            EncodeFormats = new EncodeFormatsMan();
            ASIO = new ASIOMan();
            CoreAudioDevices = new CoreAudioDevicesMan();
            WASAPI = new WASAPIMan();
            DisplayWaveformScroller = new WaveformScroller();
            DisplaySpectrumEnh = new SpectrumEnh();
            ZIP = new ZipMan();
            Downloader = new DownloaderRec();

            // NB: the client part of the object must call InitRecordingSystem before using the other object's methods.
            // To initialize some things in the constructor is ok because it's pure software-based (not connected with the hardware)

            // initializes vars in the wrapper
            DJ.GetInitInfo(0, "asrecnetapi"); //"asrecnetapi" is not used after all

            // inits custom DSPs
            String pstrCustomDspPlugin = "rum.st;Trum.st;";
            // The plugin list string is passed unchanged, and ResetEngine passes the identical
            // string to ResetEngineDotNet.
            DJ.RecorderDotNetInit(pstrCustomDspPlugin);

            // Turned on by default here; the public EnableInternalEncoders later passes a client's
            // choice to the same call.
            DJ.EnableInternalEncoders(true);

            // inits asio
            ASIO.Init(this);
            // inits core audio
            CoreAudioDevices.Init(this);
            // inits wasapi
            WASAPI.Init(this);
            // inits waveform scroller
            DisplayWaveformScroller.Init(this);
            // inits a second spectrum
            DisplaySpectrumEnh.Init(this);
            // inits zip
            ZIP.Init(this);
            // inits downloader
            Downloader.Init(this);
        }

        /// <summary>
        /// Does nothing unless InitRecordingSystem succeeded; the flag is cleared first, so a
        /// second call returns at once. Teardown runs clock, graphic bars, player, recorder, then
        /// DotNetExit.
        /// </summary>
        public void Dispose() {
            if (m_bInitialized) {
                m_bInitialized = false;

                // immediately stops the realtime clock thread but doesn't remove and frees it
                DJ.StopRealTimeClock();

                // Uses m_hCtrlHandle, which by now holds the value written by
                // RequestUniqueIdInPlaceOfHwndCtrl rather than the initial IntPtr.Zero.
                DJ.GraphicBarsDestroyFromCtrl(m_hCtrlHandle);

                // The player is removed before the recorder, the same order ResetControl uses.
                DJ.RemoveAllocatedPlayers(m_nPlayerIndex, 1);
                DJ.RemoveRecorder(m_nRecorderIndex);

                DJ.DotNetExit();

                // LastError reads ERR_NOERROR after teardown whatever the teardown calls returned,
                // since their results are not kept.
                m_errorLast = enumErrorCodes.ERR_NOERROR;
            }
        }

        /// <summary>
        /// Packs a Color into the 0x00BBGGRR layout with red in the lowest byte and alpha dropped:
        /// R=0x12, G=0x34, B=0x56 gives 0x563412. Color.Empty maps to -1, which no packed color can
        /// produce because the top byte of a packed value stays zero.
        /// </summary>
        internal int ColorToInt(Color color) {
            if (color.IsEmpty) return -1;

            int color32 = 0;
            color32 |= color.R;
            color32 |= (color.G << 8);
            color32 |= (color.B << 16);
            return color32;
        }

        /// <summary>
        /// Inverse of ColorToInt: -1 gives Color.Empty, anything else is unpacked with alpha forced
        /// to 0xff, so 0x563412 becomes R=0x12, G=0x34, B=0x56; bits above 0x00FFFFFF are ignored
        /// by the masks.
        /// </summary>
        internal void IntToColor(int color32, ref Color color) {
            if (-1 == color32) color = Color.Empty;
            else color = Color.FromArgb(0xff, color32 & 0xff, (color32 & 0xff00) >> 8, (color32 & 0xff0000) >> 16);
        }

        /// <summary>
        /// Same unpacking as IntToColor into three ints; all outputs are set to 0 first so they
        /// hold defined values when -1 makes it return false.
        /// </summary>
        internal bool GetRGB(int colorRGB, out int red, out int green, out int blue) {
            red = 0;
            green = 0;
            blue = 0;

            if (-1 == colorRGB) {
                return false;
            }

            red = colorRGB & 0x000000ff;
            green = (colorRGB & 0x0000ff00) >> 8;
            blue = (colorRGB & 0x00ff0000) >> 16;
            return true;
        }

        /// <summary>
        /// For every feedback type other than FBK_INTERNAL_RECORDER and FBK_SPECTRUM the target
        /// must be a live window; on rejection ERR_INVALID_WINDOW is returned without being stored,
        /// so LastError keeps its earlier value.
        /// </summary>
        internal enumErrorCodes CreateFeedback(enumFeedbacks nType, IntPtr hWndTarget) {
            // feedback is able to accept null window
            if (enumFeedbacks.FBK_INTERNAL_RECORDER != nType && enumFeedbacks.FBK_SPECTRUM != nType) {
                if (0 == hWndTarget.ToInt32() || 0 == IsWindow(hWndTarget)) {
                    return enumErrorCodes.ERR_INVALID_WINDOW;
                }
            }
            // The feedback calls address the recorder through its index plus 1000; with recorder
            // index 2 the value passed is 1002, cast to short.
            m_errorLast = (enumErrorCodes)DJ.CreateFeedback((short)(m_nRecorderIndex + 1000), (short)nType, hWndTarget);
            return m_errorLast;
        }

        /// <summary>
        /// Same window rule as CreateFeedback, applied to the parent window, with the rectangle
        /// passed through unchanged.
        /// </summary>
        internal enumErrorCodes CreateFeedbackEx(enumFeedbacks nType, IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight) {

            if (enumFeedbacks.FBK_INTERNAL_RECORDER != nType && enumFeedbacks.FBK_SPECTRUM != nType) {
                if (0 == hWndParent.ToInt32() || 0 == IsWindow(hWndParent)) {
                    return enumErrorCodes.ERR_INVALID_WINDOW;
                }
            }
            m_errorLast = (enumErrorCodes)DJ.CreateFeedbackEx((short)(m_nRecorderIndex + 1000), (short)nType, hWndParent, nLeft, nTop, nWidth, nHeight);
            return m_errorLast;
        }

        /// <summary>
        /// Width and height are cast to uint, so a negative value such as -1 arrives as 4294967295.
        /// </summary>
        internal enumErrorCodes ResizeFeedback(enumFeedbacks nType, int nWidth, int nHeight) {
            m_errorLast = (enumErrorCodes)DJ.ResizeFeedback((short)(m_nRecorderIndex + 1000), (short)nType, (uint)nWidth, (uint)nHeight);
            return m_errorLast;
        }

        /// <summary>
        /// Shows or hides the feedback of the given type through the offset index and stores the
        /// result.
        /// </summary>
        internal enumErrorCodes ShowFeedback(enumFeedbacks nType, bool bShow) {
            m_errorLast = (enumErrorCodes)DJ.ShowFeedback((short)(m_nRecorderIndex + 1000), (short)nType, bShow);
            return m_errorLast;
        }

        /// <summary>
        /// Points the feedback of the given type at another window handle; unlike CreateFeedback,
        /// no IsWindow check is made here.
        /// </summary>
        internal enumErrorCodes SetFeedbackHwnd(enumFeedbacks nType, IntPtr hWndTarget) {
            m_errorLast = (enumErrorCodes)DJ.SetFeedbackHwnd((short)(m_nRecorderIndex + 1000), (short)nType, hWndTarget);
            return m_errorLast;
        }

        /// <summary>
        /// Overloads chosen by the config struct type, each reading the matching configuration
        /// through the offset index; they return nothing and leave LastError untouched.
        /// </summary>
        internal void GetConfigFeedback(ref JalteBex.VU_PARAMS_DESC config) {
            DJ.GetConfigVuMeter((short)(m_nRecorderIndex + 1000), config);
        }

        internal void GetConfigFeedback(ref JalteBex.SPECTR_PARAMS_DESC config) {
            DJ.GetConfigSpectrum((short)(m_nRecorderIndex + 1000), config);
        }

        internal void GetConfigFeedback(ref JalteBex.OSCILL_PARAMS_DESC config) {
            DJ.GetConfigOscilloscope((short)(m_nRecorderIndex + 1000), config);
        }

        internal void GetConfigFeedback(ref JalteBex.WAVEFORM_DISPLAY_DESC config) {
            DJ.GetConfigWaveform((short)(m_nRecorderIndex + 1000), config);
        }

        /// <summary>
        /// Overloads matching the GetConfigFeedback ones; each sends the config through the offset
        /// index and stores the result.
        /// </summary>
        internal enumErrorCodes SetConfigFeedback(ref JalteBex.VU_PARAMS_DESC config) {
            m_errorLast = (enumErrorCodes)DJ.SetConfigVuMeter((short)(m_nRecorderIndex + 1000), config);
            return m_errorLast;
        }

        internal enumErrorCodes SetConfigFeedback(ref JalteBex.SPECTR_PARAMS_DESC config) {
            m_errorLast = (enumErrorCodes)DJ.SetConfigSpectrum((short)(m_nRecorderIndex + 1000), config);
            return m_errorLast;
        }

        internal enumErrorCodes SetConfigFeedback(ref JalteBex.OSCILL_PARAMS_DESC config) {
            m_errorLast = (enumErrorCodes)DJ.SetConfigOscilloscope((short)(m_nRecorderIndex + 1000), config);
            return m_errorLast;
        }

        internal enumErrorCodes SetConfigFeedback(ref JalteBex.WAVEFORM_DISPLAY_DESC config) {
            m_errorLast = (enumErrorCodes)DJ.SetConfigWaveform((short)(m_nRecorderIndex + 1000), config);
            return m_errorLast;
        }

        /// <summary>
        /// Copies the encoder settings held by EncodeFormats into the structs DJ takes and sends
        /// them in groups: general plus WMA, OGG and MP3, then AAC, MP2, Opus, AAC+, the per-format
        /// modes, RAW byte order and the ACM codec. The Start methods call it right before
        /// starting, so each session uses the settings current at its start; the results of these
        /// calls are not kept.
        /// </summary>
        internal void SendRecordingParameters() {
            JalteBex.RECORDING_DESC RecParams = new JalteBex.RECORDING_DESC();

            // Separate format choices for CD ripping and for ordinary recording; both are sent
            // every time, whichever kind of session is about to start.
            RecParams.nEncodeFormatForCdRipping = (short)EncodeFormats.m_nForCdRipping;
            RecParams.nEncodeFormatForRecording = (short)EncodeFormats.m_nForRecording;

            RecParams.nEncodeWmaMode = (short)EncodeFormats.WMA.m_nEncodeMode;
            RecParams.nEncodeWmaVBRQuality = EncodeFormats.WMA.m_nQuality;
            RecParams.nEncodeWmaCBR = EncodeFormats.WMA.m_nCBR;

            RecParams.nEncodeOggMode = (short)EncodeFormats.OGG.m_nEncodeMode;
            RecParams.fEncodeOggQuality = EncodeFormats.OGG.m_fQuality;
            RecParams.nEncodeOggBitrate = EncodeFormats.OGG.m_nBitrate;
            RecParams.nEncodeOggResampleFreq = EncodeFormats.OGG.m_nResampleFrequency;
            // The struct carries flags as 1 or 0 rather than bool, so this bool and every bool
            // setting below is converted explicitly.
            if (true == EncodeFormats.OGG.m_bDownmix) RecParams.bEncodeOggDownmix = 1;
            else RecParams.bEncodeOggDownmix = 0;

            RecParams.nEncodeMp3Mode = (short)EncodeFormats.MP3.m_nEncodeMode;
            RecParams.nEncodeMp3Presets = (short)EncodeFormats.MP3.m_nPreset;
            RecParams.nEncodeMp3ABR = EncodeFormats.MP3.m_nABR;
            RecParams.nEncodeMp3CBR = EncodeFormats.MP3.m_nCBR;

            if (true == EncodeFormats.MP3.m_bDownmix) RecParams.bEncodeMp3Downmix = 1;
            else RecParams.bEncodeMp3Downmix = 0;

            if (true == m_bCddbAddTagOnCdRipping) RecParams.bCddbAddTagOnCdRipping = 1;
            else RecParams.bCddbAddTagOnCdRipping = 0;

            RecParams.strEncodeOggCustomString = EncodeFormats.OGG.m_strCustomString;
            RecParams.strEncodeMp3CustomString = EncodeFormats.MP3.m_strCustomString;

            RecParams.nEncodeWmaProfile = EncodeFormats.WMA.m_nProfile;


            // General, WMA, OGG and MP3 settings go out through the bare recorder index.
            DJ.SetRecordingParameters(m_nRecorderIndex, RecParams);

            // AAC has its own struct; bEncodeAacWrapMp4 follows the same 1 or 0 flag rule.
            JalteBex.RECORDING_AAC_DESC RecParamsAac = new JalteBex.RECORDING_AAC_DESC();

            RecParamsAac.nEncodeAacMode = (short)EncodeFormats.AAC.m_nEncodeMode;
            RecParamsAac.fEncodeAacQuality = EncodeFormats.AAC.m_fQuality;

            if (true == EncodeFormats.AAC.m_bWrapInMP4) RecParamsAac.bEncodeAacWrapMp4 = 1;
            else RecParamsAac.bEncodeAacWrapMp4 = 0;

            RecParamsAac.strEncodeAacCustomString = EncodeFormats.AAC.m_strCustomString;

            DJ.SetRecordingParametersAac(m_nRecorderIndex, RecParamsAac);

            // MP2 settings, including its downmix flag as 1 or 0.
            JalteBex.RECORDING_MP2_DESC RecParamsMp2 = new JalteBex.RECORDING_MP2_DESC();

            RecParamsMp2.nEncodeMp2Mode = (short)EncodeFormats.MP2.m_nEncodeMode;
            RecParamsMp2.nEncodeMp2CBR = EncodeFormats.MP2.m_nCBR;

            if (true == EncodeFormats.MP2.m_bDownmix) RecParamsMp2.bEncodeMp2Downmix = 1;
            else RecParamsMp2.bEncodeMp2Downmix = 0;

            RecParamsMp2.strEncodeMp2CustomString = EncodeFormats.MP2.m_strCustomString;

            DJ.SetRecordingParametersMp2(m_nRecorderIndex, RecParamsMp2);

            // Opus settings; unlike OGG and MP3, the downmix here is a mode value cast to short,
            // not a flag.
            JalteBex.RECORDING_OPUS_DESC RecParamsOpus = new JalteBex.RECORDING_OPUS_DESC();

            RecParamsOpus.nEncodeOpusMode = (short)EncodeFormats.OPUS.m_nEncodeMode;
            RecParamsOpus.nEncodeOpusBitrate = EncodeFormats.OPUS.m_nBitrate;
            RecParamsOpus.nEncodeOpusDownmixMode = (short)EncodeFormats.OPUS.m_nDownmixMode;
            RecParamsOpus.strEncodeOpusCustomString = EncodeFormats.OPUS.m_strCustomString;

            DJ.SetRecordingParametersOpus(m_nRecorderIndex, RecParamsOpus);

            // AAC+ settings; the bitrate field is filled from m_nEncodeCBR.
            JalteBex.RECORDING_AACP_DESC RecParamsAacPlus = new JalteBex.RECORDING_AACP_DESC();

            RecParamsAacPlus.nEncodeMode = (short)EncodeFormats.AACPlus.m_nEncodeMode;
            RecParamsAacPlus.nEncodeBitrate = EncodeFormats.AACPlus.m_nEncodeCBR;
            RecParamsAacPlus.strEncodeCustomString = EncodeFormats.AACPlus.m_strCustomString;

            DJ.SetRecordingParametersAacPlus(m_nRecorderIndex, RecParamsAacPlus);

            // One encode mode per container or lossless format, each enum cast to short; this
            // struct and the two calls after it take the recorder index plus 1000 instead of the
            // bare index.
            JalteBex.ENCODING_MODES_DESC EncodingModes = new JalteBex.ENCODING_MODES_DESC();

            EncodingModes.nWavMode = (short)EncodeFormats.WAV.m_nEncodeMode;
            EncodingModes.nW64Mode = (short)EncodeFormats.W64.m_nEncodeMode;
            EncodingModes.nAIFFMode = (short)EncodeFormats.AIFF.m_nEncodeMode;
            EncodingModes.nAUMode = (short)EncodeFormats.AU.m_nEncodeMode;
            EncodingModes.nPAFMode = (short)EncodeFormats.PAF.m_nEncodeMode;
            EncodingModes.nSVXMode = (short)EncodeFormats.SVX.m_nEncodeMode;
            EncodingModes.nNISTMode = (short)EncodeFormats.NIST.m_nEncodeMode;
            EncodingModes.nVOCMode = (short)EncodeFormats.VOC.m_nEncodeMode;
            EncodingModes.nIRCAMMode = (short)EncodeFormats.IRCAM.m_nEncodeMode;
            EncodingModes.nPVFMode = (short)EncodeFormats.PVF.m_nEncodeMode;
            EncodingModes.nCAFMode = (short)EncodeFormats.CAF.m_nEncodeMode;
            EncodingModes.nRAWMode = (short)EncodeFormats.RAW.m_nEncodeMode;
            EncodingModes.nFLACMode = (short)EncodeFormats.FLAC.m_nEncodeMode;

            DJ.SetMiscEncodingModes((short)(m_nRecorderIndex + 1000), EncodingModes);

            // RAW byte order as a short, 1 for big-endian and 0 otherwise.
            short nBigEndian = 0;
            if (true == EncodeFormats.RAW.m_bUseBigEndian) nBigEndian = 1;

            DJ.SetRawEndianness((short)(m_nRecorderIndex + 1000), nBigEndian);

            // Only the two listed ACM modes lead to a call; any other value makes no ACM call at
            // all. ACM_ENCODE_USE_WAV_FORMAT sends -2 for both indices, as its own note says.
            switch (EncodeFormats.ACM.m_nEncodeMode) {
                case enumAcmEncodeModes.ACM_ENCODE_USE_CODEC_INDEX:
                    DJ.SetCodecACM((short)(m_nRecorderIndex + 1000), EncodeFormats.ACM.m_nCodecIndex, EncodeFormats.ACM.m_nCodecFormatIndex);
                    break;
                case enumAcmEncodeModes.ACM_ENCODE_USE_WAV_FORMAT:
                    DJ.SetCodecACM((short)(m_nRecorderIndex + 1000), -2, -2); // classic wav-format, without codecs
                    break;
            }
        }

        /// <summary>
        /// The picture path goes through CheckUnicodePathname with bForSave false, so a non-ASCII
        /// path is swapped for its short form and no file is created.
        /// </summary>
        internal enumErrorCodes SetFeedbackBackPictureFromFile(enumFeedbacks nFeedbackType, string strPathname) {
            // must use unicode path name
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumErrorCodes)DJ.SetFeedbackBackPictureFromFile((short)(m_nRecorderIndex + 1000), (short)nFeedbackType, strPathname);
            return m_errorLast;
        }

        /// <summary>
        /// The bitmap handle is passed as the 32-bit value from ToInt32.
        /// </summary>
        internal enumErrorCodes SetFeedbackBackPictureFromHandle(enumFeedbacks nFeedbackType, IntPtr hBitmap) {
            m_errorLast = (enumErrorCodes)DJ.SetFeedbackBackPictureFromHandle((short)(m_nRecorderIndex + 1000), (short)nFeedbackType, hBitmap.ToInt32());
            return m_errorLast;
        }

        /// <summary>
        /// Returns the path unchanged when it is pure ASCII, otherwise its 8.3 short form from
        /// GetShortPathName. With bForSave true a missing file is created empty first, since
        /// GetShortPathName resolves only existing paths. If GetShortPathName fails, the builder
        /// stays empty and the empty string is returned.
        /// </summary>
        internal string CheckUnicodePathname(string strPathname, bool bForSave) {
            // the pathname that contains special chars must be converted in short format, because
            // this control uses the ANSI's functions for file manipulations when must save.
            // The input file is supported with all pathnames, but the output file only with ascii pathnames
            string strPathnameGet = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(strPathname));
            // ASCII encoding turns every character above 0x7F into '?', so the round trip equals
            // the input only when all characters are ASCII; "C:\Müsik\a.wav" comes back as
            // "C:\M?sik\a.wav" and fails the test.
            if (strPathnameGet == strPathname) return strPathname;

            // File.Create returns an open stream, which is closed at once so no handle to the new
            // empty file stays open while DJ uses the path.
            if (true == bForSave) {
                if (!File.Exists(strPathname)) {
                    // to create the file
                    File.Create(strPathname).Close();
                }
            }
            // Capacity is 255 characters, and that same capacity is passed as the buffer length.
            System.Text.StringBuilder sbShortPath = new System.Text.StringBuilder(255);
            GetShortPathName(strPathname, sbShortPath, sbShortPath.Capacity);
            return sbShortPath.ToString();
        }

        /// <summary>
        /// Overloads for a managed short array or a raw pointer; both pass the length as uint
        /// through the offset index and store the result.
        /// </summary>
        internal enumErrorCodes GetSpectrumTable(short[] tableValues, int nTableLength) {
            m_errorLast = (enumErrorCodes)DJ.GetSpectrumTable((short)(m_nRecorderIndex + 1000), tableValues, (uint)nTableLength);
            return m_errorLast;
        }

        internal enumErrorCodes GetSpectrumTable(IntPtr tableValues, int nTableLength) {
            m_errorLast = (enumErrorCodes)DJ.GetSpectrumTable((short)(m_nRecorderIndex + 1000), tableValues, (uint)nTableLength);
            return m_errorLast;
        }

        //
        private static void SetLastErrorCallback(int nLastError) {
            // Static so it can be wrapped in a delegate without an instance; it reaches the
            // instance through g_this, which InitRecordingSystem sets before registering this
            // callback.
            g_this.m_errorLast = (enumErrorCodes)nLastError;
        }
        /// <summary>
        /// Holding the delegate in an instance field keeps it reachable as long as this object
        /// lives; a delegate created inline in the registration call could be collected once no
        /// managed reference to it remained.
        /// </summary>
        private CallbackSetLastError addrCallbackSetLastError = new CallbackSetLastError(SetLastErrorCallback);

        /// <summary>
        /// Shows the about form modally and returns when it closes.
        /// </summary>
        public void AboutBox() {
            AboutBoxForm formAbout = new AboutBoxForm();
            formAbout.ShowDialog();
        }

        /// <summary>
        /// Allocates and wires the recorder: outputs and inputs, the recorder, the unique id into
        /// m_hCtrlHandle, silence settings, the internal feedback, the sub-objects, the player
        /// linked to the recorder, the last-error callback and the callback manager. A second call
        /// returns ERR_ALREADY_INITIALIZED, and a negative index from AddRecorder or
        /// AddPlayerForRecorder is returned as the error with m_bInitialized left false.
        /// </summary>
        public enumErrorCodes InitRecordingSystem() {
            m_errorLast = enumErrorCodes.ERR_NOERROR;

            Int16 nStreamIndex;

            // The guard keeps a second call from adding another recorder and player while the
            // first pair is still allocated; ResetControl clears the flag before calling again.
            if (true == m_bInitialized) {
                m_errorLast = enumErrorCodes.ERR_ALREADY_INITIALIZED;
                return m_errorLast;
            }

            // initializes atomic mixing system
            DJ.InitOutputsEx(0, 0, 500);
            DJ.InitInputsEx(0);

            // initializes a recorder object
            DJ.WaveformAnalyzerEnableSettings2();

            // On the first initialization m_hCtrlHandle is still IntPtr.Zero here; it is replaced
            // a few steps later by RequestUniqueIdInPlaceOfHwndCtrl.
            nStreamIndex = DJ.AddRecorder(m_hCtrlHandle, -1);
            // A negative value is an error code, so it becomes the return value directly; nothing
            // has been allocated yet, so no cleanup is needed.
            if (nStreamIndex < 0) {
                m_errorLast = (enumErrorCodes)nStreamIndex;
                return m_errorLast;
            }
            // From here on recorder calls use this index and feedback and player calls add 1000 to
            // it.
            m_nRecorderIndex = nStreamIndex; // audio stream index for a recorder object

            // we don't want other threads in the engine
            DJ.RecorderDisableSecondaryThreads(m_nRecorderIndex, true);

            // requests a unique id instead of hwnd control
            DJ.RequestUniqueIdInPlaceOfHwndCtrl((short)(m_nRecorderIndex + 1000), ref m_hCtrlHandle);
            // the object is in the initialized state

            // sets discard silence properties
            DJ.SetRecorderDiscardSilence(m_nRecorderIndex, m_bDiscardSilence);
            // These four settings are copied from the fields only here, so the fields must hold
            // their values before initialization to have any effect.
            DJ.SetRecorderDiscardSilenceLogFile(m_nRecorderIndex, m_strDiscardSilenceLogFile);
            DJ.SetRecorderSilenceThreshold(m_nRecorderIndex, m_nSilenceThreshold);
            DJ.SetRecorderSilenceMinLength(m_nRecorderIndex, m_nSilenceMinLength);

            // creates a default feedback for the recorder, but without VU window.
            // It is necessary for the recorder work!
            DJ.CreateFeedback((short)(m_nRecorderIndex + 1000), (short)(enumFeedbacks.FBK_INTERNAL_RECORDER), IntPtr.Zero);

            // inits VU meter
            DisplayVUMeter.Init(this);

            // inits Spectrum
            DisplaySpectrum.Init(this);

            // inits Oscilloscope
            DisplayOscilloscope.Init(this);

            // inits Waveform
            DisplayWaveform.Init(this);

            // inits RecordedSound object
            RecordedSound.Init(this);

            // inits WaveformAnalyzer
            DisplayWaveformAnalyzer.Init(this);

            // inits GraphicBarsManager
            GraphicBarsManager.Init(this);

            // inits CustomDSP object
            CustomDSP.Init(this);

            // inits EncodeFormats
            EncodeFormats.Init(this);


            // initializes an audio stream object acting as player
            nStreamIndex = DJ.AddPlayerForRecorder(m_hCtrlHandle, m_nRecorderIndex);
            // The recorder added above is removed before returning; m_nRecorderIndex keeps its now
            // stale value and m_bInitialized stays false.
            if (nStreamIndex < 0) {
                m_errorLast = (enumErrorCodes)nStreamIndex;
                DJ.RemoveRecorder(m_nRecorderIndex);
                return m_errorLast;
            }
            // Later passed to CloseSound by the Start methods and to RemoveAllocatedPlayers by
            // Dispose and ResetControl.
            m_nPlayerIndex = nStreamIndex; // audio stream index for a player object

            // links to the first standard audio stream
            DJ.LinkRecorderToPlayer(m_nRecorderIndex, m_nPlayerIndex);
            //
            g_this = this; // because it's useful to pass the object to global function

            // sets the address of this function in the 'engine-inner' code so to receive
            // automatically the last error triggered in the 'engine-inner' code.
            DJ.CallbackSetLastErrorSet((short)(m_nRecorderIndex + 1000), addrCallbackSetLastError);

            // enums input formats. It is not mandatory, but faster
            DJ.EnumInputFormats();

            // inits manager for callbacks
            DJ.CallbackManagerCreate(m_hCtrlHandle);

            // Set only at the end, after both indices are valid and the callbacks are registered,
            // so Dispose and ResetControl tear down only a recorder and player that both exist.
            m_bInitialized = true;
            return enumErrorCodes.ERR_NOERROR;
        }

        // Records sound from audio input devices

        public Int16 GetInputDevicesCount() {
            return DJ.GetInputDevicesCount();
        }

        /// <summary>
        /// Pattern shared by the string getters below: a 1024-char buffer is filled, 0 means
        /// success, and any other code is stored in LastError and yields the empty string.
        /// </summary>
        public string GetInputDeviceDesc(Int16 nInputDevice) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetInputDeviceDescDotNet(nInputDevice, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                // new String(aDesc) keeps all 1024 characters, so the trailing NUL padding is
                // stripped first, then surrounding whitespace.
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        /// <summary>
        /// Pattern shared by the numeric getters: a non-negative result is the value and clears
        /// LastError, while a negative one is an error code that is stored and returned cast back
        /// to the same type, so callers test for less than zero.
        /// </summary>
        public Int16 GetInputDeviceChannelsCount(Int16 nInputDevice) {
            Int16 nRetCode = DJ.GetInputDeviceChannelsCount(nInputDevice);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (Int16)m_errorLast;
        }

        public string GetInputDeviceChannelDesc(Int16 nInputDevice, Int16 nInputChannel) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetInputDeviceChannelDescDotNet(nInputDevice, nInputChannel, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public Int16 GetInputDeviceChannelDefault(Int16 nInputDevice) {
            Int16 nRetCode = DJ.GetInputDeviceChannelDefault(nInputDevice);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (Int16)m_errorLast;
        }

        public enumErrorCodes SetInputDeviceChannelDefault(Int16 nInputDevice, Int16 nInputChannel) {
            m_errorLast = (enumErrorCodes)DJ.SetInputDeviceChannelDefault(nInputDevice, nInputChannel);
            return m_errorLast;
        }

        /// <summary>
        /// Reads through GetInputDeviceChannelLevel, so the volume reported here is that level
        /// value, with the same negative-means-error rule.
        /// </summary>
        public Int16 GetInputDeviceChannelVolume(Int16 nInputDevice, Int16 nInputChannel) {
            Int16 nRetCode = DJ.GetInputDeviceChannelLevel(nInputDevice, nInputChannel);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (Int16)m_errorLast;
        }

        public enumErrorCodes SetInputDeviceChannelVolume(Int16 nInputDevice, Int16 nInputChannel, Int16 nVolume) {
            m_errorLast = (enumErrorCodes)DJ.SetInputDeviceChannelLevel(nInputDevice, nInputChannel, nVolume);
            return m_errorLast;
        }

        // CD ripping

        public Int16 GetCdDriveCount() {
            // Returns the count directly and leaves LastError as it was.
            return DJ.GetCdDrivesCount();
        }

        public string GetCdDriveDesc(int nCdDriveIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdDriveDescDotNet((Int16)nCdDriveIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim(); // removes white spaces
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public string GetCdDriveLetter(int nCdDriveIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdDriveLetterDotNet((Int16)nCdDriveIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public Int16 GetCdNumTracks(int nCdDriveIndex) {
            Int16 nRetCode = DJ.GetCdNumTracks((Int16)nCdDriveIndex);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (Int16)m_errorLast;
        }

        public string GetCdIdentification(int nCdDriveIndex, enumCdIdCodes nIdentType) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdIdentificationDotNet((Int16)nCdDriveIndex, (Int16)nIdentType, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        /// <summary>
        /// The raw value is divided by 1000 with integer division, so 185400 gives 185;
        /// GetCdTrackDurationMs returns the same raw value undivided. Negative results are error
        /// codes and are returned unchanged.
        /// </summary>
        public int GetCdTrackDuration(int nCdDriveIndex, int nTrackIndex) {
            int nTrackDuration;

            nTrackDuration = DJ.GetCdTrackDuration((Int16)nCdDriveIndex, (Int16)nTrackIndex);
            if (0 <= nTrackDuration) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nTrackDuration/1000;
            }
            m_errorLast = (enumErrorCodes)nTrackDuration;
            return (int)m_errorLast;
        }

        /// <summary>
        /// Same call as GetCdTrackDuration without the division, so 185400 stays 185400.
        /// </summary>
        public int GetCdTrackDurationMs(int nCdDriveIndex, int nTrackIndex) {
            int nTrackDuration;

            nTrackDuration = DJ.GetCdTrackDuration((Int16)nCdDriveIndex, (Int16)nTrackIndex);
            if (0 <= nTrackDuration) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nTrackDuration;
            }
            m_errorLast = (enumErrorCodes)nTrackDuration;
            return (int)m_errorLast;
        }

        public string GetCdTrackPathname(int nCdDriveIndex, int nTrackIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdTrackPathnameDotNet((Int16)nCdDriveIndex, (Int16)nTrackIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        /// <summary>
        /// The enum is compared with 0 after the cast, so negative results are still recognized as
        /// error codes and returned as enumCdStatus values.
        /// </summary>
        public enumCdStatus GetCdStatus(int nCdDriveIndex) {
            enumCdStatus nRetCode = (enumCdStatus)DJ.GetCdStatus((Int16)nCdDriveIndex);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (enumCdStatus)m_errorLast;
        }

        public enumErrorCodes PerformActionOnCd(int nCdDriveIndex, enumCdActions nAction) {
            m_errorLast = (enumErrorCodes)DJ.PerformActionOnCd((Int16)nCdDriveIndex, (Int16)nAction);
            return m_errorLast;
        }

        public string GetCdCoverPictureURL(int nCdDriveIndex, enumCdCoverSizes nCoverSize) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdCoverPictureURLDotNet((Int16)nCdDriveIndex, (Int16)nCoverSize, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public string GetCdCoverPictureFile(int nCdDriveIndex, enumCdCoverSizes nCoverSize) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetCdCoverPictureFileDotNet((Int16)nCdDriveIndex, (Int16)nCoverSize, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes CddbRequestServersList() {
            // Passes m_hCtrlHandle, which holds IntPtr.Zero until InitRecordingSystem has run.
            m_errorLast = (enumErrorCodes)DJ.CDDBRequestServersList(m_hCtrlHandle);
            return m_errorLast;
        }

        public string CddbGetServerName(int nServerIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.CDDBGetServerNameDotNet((Int16)nServerIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes CddbRequestAlbumInfo(int nCdDriveIndex, int nServerIndex) {
            m_errorLast = (enumErrorCodes)DJ.CDDBRequestAlbumInfo((Int16)nCdDriveIndex, m_hCtrlHandle, (Int16)nServerIndex);
            return m_errorLast;
        }

        /// <summary>
        /// The UTF-8 variant takes the buffer length by ref, and the result is trimmed of NUL
        /// characters only, at both ends, so surrounding spaces stay, unlike the other string
        /// getters. Listing '\0' twice in charsToTrim trims the same as listing it once.
        /// </summary>
        public string CddbGetAlbumInfo(int nCdDriveIndex, enumCddbAlbumInfo nInfo) {
            uint nLen = 1024;
            Char[] aDesc = new Char[nLen];

            uint retCode = DJ.CDDBGetCdAlbumInfoUtf8DotNet((Int16)nCdDriveIndex, (Int16)nInfo, aDesc, ref nLen);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                char[] charsToTrim = { '\0', '\0' };
                strDesc = strDesc.Trim(charsToTrim);
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        /// <summary>
        /// Host, port and credentials are passed as given, with no conversion or check.
        /// </summary>
        public void CddbSetProxyDetails(string strHost, int nPort, string strUsername, string strPassword) {
            DJ.CDDBSetProxyDetails(strHost, nPort, strUsername, strPassword);
        }

        /// <summary>
        /// Same buffer, length and trimming rules as CddbGetAlbumInfo, keyed by track.
        /// </summary>
        public string CddbGetTrackTitle(int nCdDriveIndex, int nTrackIndex) {
            uint nLen = 1024;
            Char[] aDesc = new Char[nLen];

            uint retCode = DJ.CDDBGetCdTrackTitleUtf8DotNet((Int16)nCdDriveIndex, (Int16)nTrackIndex, aDesc, ref nLen);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                char[] charsToTrim = { '\0', '\0' };
                strDesc = strDesc.Trim(charsToTrim);
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public void EnableCdMonitor(bool bEnable) {
            DJ.EnableCdMonitor(bEnable);
        }

        public Int16 GetDirectSoundVersion() {
            // Read through the offset index and returned without touching LastError.
            return DJ.GetDirectSoundVersion((Int16)(m_nRecorderIndex + 1000));
        }

        public Boolean IsWmaAvailable() {
            return DJ.IsWmaAvailable();
        }

        /// <summary>
        /// The output path is converted with bForSave true, which creates it empty only when it is
        /// non-ASCII and missing; then the current encoder settings are sent and the player's sound
        /// closed before ripping starts.
        /// </summary>
        public enumErrorCodes CdRippingStart(int nCdDriveIndex, int nTrackIndex, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.CdRippingStart(m_nRecorderIndex, (Int16)nCdDriveIndex, (Int16)nTrackIndex, strOutputPath);
            return m_errorLast;
        }

        public enumErrorCodes CdRippingStop() {
            m_errorLast = (enumErrorCodes)DJ.CdRippingStop(m_nRecorderIndex);
            return m_errorLast;
        }

        /// <summary>
        /// Calls the same RecorderChangeInput that StartFromDirectSoundDevice uses to assign the
        /// input device, so a successful check also leaves that device assigned to the recorder.
        /// </summary>
        public enumErrorCodes VerifyDirectSoundInputDevice(Int16 nInputDevice) {
            m_errorLast = (enumErrorCodes)DJ.RecorderChangeInput(m_nRecorderIndex, nInputDevice);
            return m_errorLast;
        }

        /// <summary>
        /// Each setup step returns on its first failure, before SendRecordingParameters and
        /// CloseSound, so a failed start does not close the sound loaded for playback.
        /// </summary>
        public enumErrorCodes StartFromDirectSoundDevice(Int16 nInputDevice, Int16 nInputChannel, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            // assigns the input device to the recorder object
            m_errorLast = (enumErrorCodes)DJ.RecorderChangeInput(m_nRecorderIndex, nInputDevice);
            if (m_errorLast != enumErrorCodes.ERR_NOERROR) return m_errorLast;

            // assigns the input channel to the input device
            m_errorLast = (enumErrorCodes)DJ.SetInputDeviceChannelDefault(nInputDevice, nInputChannel);
            if (m_errorLast != enumErrorCodes.ERR_NOERROR) return m_errorLast;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // In native-format mode only the native format value is passed; otherwise the custom
            // frequency and channel count go out with -1 as the following argument. Many Start
            // methods below repeat this branch.
            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStart(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParam(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath);

            return m_errorLast;
        }

        public enumErrorCodes Stop() {
            m_errorLast = (enumErrorCodes)DJ.RecorderStop(m_nRecorderIndex, true);
            return m_errorLast;
        }

        public enumErrorCodes Pause() {
            m_errorLast = (enumErrorCodes)DJ.RecorderPause(m_nRecorderIndex);
            return m_errorLast;
        }

        public enumErrorCodes Resume() {
            m_errorLast = (enumErrorCodes)DJ.RecorderResume(m_nRecorderIndex);
            return m_errorLast;
        }

        #region Atomic mixing system

        /// <summary>
        /// Same call as OutputDeviceGetCount; the count is returned as is, without touching
        /// LastError.
        /// </summary>
        public Int32 GetOutputDevicesCount() {
            return DJ.GetOutputsCount();
        }

        public string GetOutputDeviceDesc(Int16 nOutputIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetOutputDescDotNet(nOutputIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes EnableOutputDevice(Int16 nOutputIndex, bool bEnable) {
            m_errorLast = (enumErrorCodes)DJ.EnableOutputDevice(nOutputIndex, bEnable);
            return m_errorLast;
        }

        public enumErrorCodes EnableInputDevice(Int16 nInputIndex, bool bEnable) {
            m_errorLast = (enumErrorCodes)DJ.EnableInputDevice(nInputIndex, bEnable);
            return m_errorLast;
        }

        // These methods set the behaviors of the recorder object used in InitRecordingSystem()


        public enumErrorCodes SetRecordingMode(enumRecordingModes nMode) {
            m_errorLast = (enumErrorCodes)DJ.SetRecordingMode(m_nRecorderIndex, (Int16)nMode);
            return m_errorLast;
        }

        public enumErrorCodes SetInsertPos(int nPosition) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSetInsertionPos(m_nRecorderIndex, nPosition);
            return m_errorLast;
        }

        public enumErrorCodes SetMixingPos(int nPosition) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSetMixingPos(m_nRecorderIndex, nPosition);
            return m_errorLast;
        }

        /// <summary>
        /// The arguments pass through in order, with nScaleType narrowed to Int16; the inline notes
        /// describe each one.
        /// </summary>
        public enumErrorCodes SetMixingParams(int nStartPosition, int nEndPosition,
            int nNewSoundSeekPosition, bool bStopMixOnCompletion, bool bLoop,
            float fVolumeOriginalSound, float fVolumeNewSound, enumVolumeScales nScaleType) {

            m_errorLast = (enumErrorCodes)DJ.RecorderSetMixingParams(m_nRecorderIndex,
                nStartPosition, // mix start position, new sound will be mixed from here
                nEndPosition, // mix end position (-1 => means the end of the sound)
                nNewSoundSeekPosition, // new sound start position, depends on nStartPosition
                bStopMixOnCompletion, // auto stop when it is done? or rewind to 0?
                bLoop, // auto loop
                fVolumeOriginalSound, // volume on orginal sound (%)
                fVolumeNewSound, // volume of the new sound inserted (%)
                (Int16)nScaleType // scale type
            );

            return m_errorLast;
        }

        public enumErrorCodes SetOverwritePos(int nPosition) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSetOverwritePos(m_nRecorderIndex, nPosition);
            return m_errorLast;
        }

        // For simple overwriting, set the insert or mixing position to -1
        public enumErrorCodes SetRecordingRange(int nStartPosition, int nEndPosition) {
            m_errorLast = (enumErrorCodes)DJ.SetRecordingRange(m_nRecorderIndex, nStartPosition, nEndPosition);
            return m_errorLast;
        }

        public Boolean IsSoundAvailableInClipboard() {
            return DJ.IsSoundAvailableInClipboard();
        }

        /// <summary>
        /// The input path is converted with bForSave false and the output path with true, so only
        /// the output may be created empty before the start.
        /// </summary>
        public enumErrorCodes StartFromFile(string strOutputPath, string strInputPath) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromFile(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strInputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromFile(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strInputPath);

            return m_errorLast;
        }

        /// <summary>
        /// The byte array is handed over as it is together with its length; the hidden IntPtr
        /// overload below does the same for unmanaged memory.
        /// </summary>
        public enumErrorCodes StartFromMemory(string strOutputPath, byte[] pBuffer, Int32 nBufferLength) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemory(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemory(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, (int)EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength);

            return m_errorLast;
        }

        /// <summary>
        /// Identical flow to the byte array overload, taking a raw pointer whose memory the caller
        /// must keep valid for the call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes StartFromMemory(string strOutputPath, IntPtr pBuffer, Int32 nBufferLength) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemory(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemory(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, (int)EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength);

            return m_errorLast;
        }

        /// <summary>
        /// Clipboard input needs no path, so only the output path is converted;
        /// IsSoundAvailableInClipboard can be checked first.
        /// </summary>
        public enumErrorCodes StartFromClipboard(string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromClipboard(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromClipboard(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Only the output path is converted; the URL string goes through as given.
        /// </summary>
        public enumErrorCodes StartFromURL(string strOutputPath, string strURL) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromURL(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strURL);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromURL(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strURL);

            return m_errorLast;
        }

        /// <summary>
        /// The video id is passed untouched alongside the converted output path, with the usual
        /// resample branch.
        /// </summary>
        public enumErrorCodes StartFromYoutube(string strOutputPath, string strVideoId) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromYoutube(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strVideoId);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromYoutube(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strVideoId);

            return m_errorLast;
        }

        /// <summary>
        /// The start and end positions are interpreted in the unit given by nScaleUnits, which is
        /// narrowed to Int16.
        /// </summary>
        public enumErrorCodes CdRippingSetRange(int nStartPosition, int nEndPosition, enumScaleUnits nScaleUnits) {
            m_errorLast = (enumErrorCodes)DJ.CdRippingSetRange(m_nRecorderIndex, nStartPosition, nEndPosition, (Int16)nScaleUnits);
            return m_errorLast;
        }

        public enumErrorCodes CdRippingSetResampleParams(int nResampleFrequency, int nResampleChannels, int nResampleBitsPerSample) {
            m_errorLast = (enumErrorCodes)DJ.CdRippingSetResampleParams(m_nRecorderIndex, nResampleFrequency, nResampleChannels, (Int16)nResampleBitsPerSample);
            return m_errorLast;
        }

        #endregion

        #region DSP

        public enumErrorCodes EnableAutoGainController(Boolean bEnable) {
            m_errorLast = (enumErrorCodes)DJ.EnableAutomaticGainController(m_nRecorderIndex, bEnable);
            return m_errorLast;
        }

        /// <summary>
        /// The four ref values are filled through the bare recorder index and the result stored.
        /// </summary>
        public enumErrorCodes GetAutoGainControllerSettings(ref short nAmplificationTargetLevel, ref short nAmplificationQuietLevel, ref short nAmplificationAdjustmentRate, ref short nAmplificationGain) {
            m_errorLast = (enumErrorCodes)DJ.GetAutomaticGainControllerSettings(m_nRecorderIndex, ref nAmplificationTargetLevel, ref nAmplificationQuietLevel, ref nAmplificationAdjustmentRate, ref nAmplificationGain);
            return m_errorLast;
        }

        public enumErrorCodes SetAutoGainControllerSettings(Int16 nAmplificationTargetLevel, Int16 nAmplificationQuietLevel, Int16 nAmplificationAdjustmentRate, Int16 nAmplificationGain) {
            m_errorLast = (enumErrorCodes)DJ.SetAutomaticGainControllerSettings(m_nRecorderIndex, nAmplificationTargetLevel, nAmplificationQuietLevel, nAmplificationAdjustmentRate, nAmplificationGain);
            return m_errorLast;
        }
        
        #endregion

        #region advanced implementation

        public enumErrorCodes CdRequestAlbumInfo(String strArtist, String strAlbum, String strReserved) {
            m_errorLast = (enumErrorCodes)DJ.CdRequestAlbumInfo(m_hCtrlHandle, strArtist, strAlbum, strReserved);
            return m_errorLast;
        }

        /// <summary>
        /// The editor control's window handle is narrowed with ToInt32; no resample branch applies
        /// here.
        /// </summary>
        public enumErrorCodes StartFromEditingSession(IntPtr hWndEditorCtrl, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.RecorderStartFromEditingSession(m_nRecorderIndex, hWndEditorCtrl.ToInt32(), strOutputPath);
            return m_errorLast;
        }

        /// <summary>
        /// Clears m_bInitialized without removing the recorder or player, so InitRecordingSystem
        /// can run again afterwards; the plugin list string matches the one the constructor sends.
        /// </summary>
        public void ResetEngine() {
            m_bInitialized = false;
            DJ.GetInitInfo(0, "asrecnet");
            String pstrCustomDspPlugin = "rum.st;Trum.st;";
            DJ.ResetEngineDotNet(pstrCustomDspPlugin);
        }

        /// <summary>
        /// Removes the current player and recorder only when initialized, then runs
        /// InitRecordingSystem and returns its result; the new indices come from fresh AddRecorder
        /// and AddPlayerForRecorder calls.
        /// </summary>
        public enumErrorCodes ResetControl() {
            if (m_bInitialized) {
                DJ.RemoveAllocatedPlayers(m_nPlayerIndex, 1);
                DJ.RemoveRecorder(m_nRecorderIndex);
            }
            m_bInitialized = false;
            return InitRecordingSystem();
        }

        /// <summary>
        /// The chunk length in milliseconds, folder and file name prefix pass through as given,
        /// without path conversion.
        /// </summary>
        public enumErrorCodes SplitWavRecordingEnable(bool bEnable, Int32 nChunkDurationInMs, string strChunkOutputPath, string strChunkFilenamePrefix) {
            m_errorLast = (enumErrorCodes)DJ.SplitWavRecordingEnable(m_nRecorderIndex, bEnable, nChunkDurationInMs, strChunkOutputPath, strChunkFilenamePrefix);
            return m_errorLast;
        }

        /// <summary>
        /// RAW input carries no header, so encode mode, byte order, frequency and channel count are
        /// passed next to the usual resample branch.
        /// </summary>
        public enumErrorCodes StartFromFileRaw(string strOutputPath, string strInputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);
            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartFromFileRaw(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strInputPath,
                                                                            (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            }
            else {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromFileRaw(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1,
                                                                                    strOutputPath, strInputPath, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            }
            return m_errorLast;
        }

        /// <summary>
        /// Memory variant of StartFromFileRaw; the buffer and its length pass as given alongside
        /// the RAW layout values.
        /// </summary>
        public enumErrorCodes StartFromMemoryRaw(string strOutputPath, byte[] pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryRaw(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryRaw(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;

        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes StartFromMemoryRaw(string strOutputPath, IntPtr pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryRaw(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryRaw(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;

        }

        /// <summary>
        /// Converts the new output path and switches to it without resending encoder settings.
        /// </summary>
        public enumErrorCodes SwitchOutputFile(string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            m_errorLast = (enumErrorCodes)DJ.SwitchOutputFile(m_nRecorderIndex, strOutputPath);
            return m_errorLast;
        }

        /// <summary>
        /// With bResetEncoderCmdLine true the current settings are sent first, so the next file
        /// uses them; with false nothing is resent.
        /// </summary>
        public enumErrorCodes SwitchOutputFileEx(string strOutputPath, bool bResetEncoderCmdLine) {

            if (bResetEncoderCmdLine) SendRecordingParameters();

            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            m_errorLast = (enumErrorCodes)DJ.SwitchOutputFileEx(m_nRecorderIndex, strOutputPath, bResetEncoderCmdLine);
            return m_errorLast;
        }

        /// <summary>
        /// Both halves' paths are converted separately and passed as two arguments, unlike the
        /// StartSplit methods, which join them into one string.
        /// </summary>
        public enumErrorCodes SwitchOutputFilesOnSplit(string strOutputPathLeft, string strOutputPathRight) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            m_errorLast = (enumErrorCodes)DJ.SwitchOutputFileSplit(m_nRecorderIndex, strOutputPathLeft, strOutputPathRight);
            return m_errorLast;
        }

        /// <summary>
        /// No resample branch: only the mixer id and the converted output path go with the recorder
        /// index.
        /// </summary>
        public enumErrorCodes StartFromDjStudioMixer(Int16 nStreamMixerID, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.RecorderStartFromStreamMixer(m_nRecorderIndex, nStreamMixerID, strOutputPath);
            return m_errorLast;
        }

        /// <summary>
        /// Device index and channel arguments pass through as given; the format follows the usual
        /// resample branch.
        /// </summary>
        public enumErrorCodes StartFromAsioDevice(Int16 nDeviceIndex, Int16 nFirstChannel, Int16 nTotalChannels, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartFromAsioDevice(m_nRecorderIndex,
                    EncodeFormats.m_nResampleNativeFormat, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
            }
            else {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromAsioDevice(m_nRecorderIndex,
                    EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
            }

            return m_errorLast;
        }

        public enumErrorCodes InitDriversType(enumDriverTypes nDriverType) {
            m_errorLast = (enumErrorCodes)DJ.InitDriverType((Int16)nDriverType);
            return m_errorLast;
        }

        /// <summary>
        /// A negative result is cast to enumDriverTypes to carry the error code back, so callers
        /// compare the value with zero.
        /// </summary>
        public enumDriverTypes GetInputDeviceDriverType(Int16 nInputIndex) {
            Int16 nRetCode = DJ.GetInputDeviceDriverType(nInputIndex);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return (enumDriverTypes)nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (enumDriverTypes)m_errorLast;
        }

        public enumErrorCodes SetDownmixFilterQuality(Int16 nQuality) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSetDownmixFilterQuality(m_nRecorderIndex, nQuality);
            return m_errorLast;
        }

        // not useful outside the office
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes EnableFeature(Int16 nFeatureIdentifier, Int32 nUserIdentifier) {
            // Returns the DJ result directly, without storing it in LastError.
            return (enumErrorCodes)DJ.LasciaAndare(nFeatureIdentifier, nUserIdentifier);
        }

        /// <summary>
        /// The key string and bFreeContents pass through unchanged; only the output path is
        /// converted.
        /// </summary>
        public enumErrorCodes EncryptCurrentSession(string strOutputPath, string strEncryptionKey, Boolean bFreeContents) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            m_errorLast = (enumErrorCodes)DJ.RecorderEncryptCurrentSession(m_nRecorderIndex, strOutputPath, strEncryptionKey, bFreeContents);
            return m_errorLast;
        }

        /// <summary>
        /// Both paths are converted, the input one without file creation; the decryption key passes
        /// through unchanged.
        /// </summary>
        public enumErrorCodes StartFromFileEncrypted(string strOutputPath, string strInputPath, string strDecryptionKey) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromFileEncrypted(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strInputPath, strDecryptionKey);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromFileEncrypted(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strInputPath, strDecryptionKey);

            return m_errorLast;
        }

        public enumInputChannelTypes GetInputDeviceChannelType(Int16 nInputDevice, Int16 nInputChannel) {
            Int16 nRetCode = DJ.GetInputDeviceChannelType(nInputDevice, nInputChannel);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return (enumInputChannelTypes)nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (enumInputChannelTypes)m_errorLast;
        }

        /// <summary>
        /// Tag strings are passed as given and no result is kept.
        /// </summary>
        public void TagInfoAddToRecSession(string strAuthor, string strTitle, string strAlbum, string strYear) {
            DJ.TagInfoAddToRecSession(m_nRecorderIndex, strAuthor, strTitle, strAlbum, strYear);
        }

        /// <summary>
        /// The single-file output path is passed without conversion, unlike the per-track paths
        /// given to CdRippingAutomationTrackAdd.
        /// </summary>
        public enumErrorCodes CdRippingAutomationInit(int nCdDriveIndex, Boolean bSingleOutputFile, int nSingleFileInterTrackSilence, string strSingleFileOutputPath) {
            m_errorLast = (enumErrorCodes)DJ.CdRippingAutomationInit(m_nRecorderIndex, (Int16)nCdDriveIndex, bSingleOutputFile, nSingleFileInterTrackSilence, strSingleFileOutputPath);
            return m_errorLast;
        }

        /// <summary>
        /// Each track's output path is converted with bForSave true at the moment the track is
        /// added.
        /// </summary>
        public enumErrorCodes CdRippingAutomationTrackAdd(Int16 nCdTrackIndex, String strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            m_errorLast = (enumErrorCodes)DJ.CdRippingAutomationTrackAdd(m_nRecorderIndex, nCdTrackIndex, strOutputPath);
            return m_errorLast;
        }

        /// <summary>
        /// Encoder settings are sent at execution time, not when tracks are added, so changes made
        /// between adding tracks and executing apply to all of them.
        /// </summary>
        public enumErrorCodes CdRippingAutomationExec() {
            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.CdRippingAutomationExec(m_nRecorderIndex);
            return m_errorLast;
        }

        public int SwitchedOutputFileGetCount() {
            int nRetCode = DJ.SwitchedOutputFileGetCount(m_nRecorderIndex);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }
            m_errorLast = (enumErrorCodes)nRetCode;
            return (int)m_errorLast;
        }

        public string SwitchedOutputFileGetPathname(Int32 nFileId) {
            Char[] aDesc = new Char[1024];

            // This call returns a short code rather than uint, with 0 still meaning success.
            short retCode = DJ.SwitchedOutputFileGetPathname(m_nRecorderIndex, nFileId, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }

            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public int SwitchedOutputFileGetSize(Int32 nFileId) {
            int nRetCode = DJ.SwitchedOutputFileGetSize(m_nRecorderIndex, nFileId);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }

            m_errorLast = (enumErrorCodes)nRetCode;
            return (int)m_errorLast;
        }

        public int SwitchedOutputFileGetDuration(Int32 nFileId) {
            int nRetCode = DJ.SwitchedOutputFileGetDuration(m_nRecorderIndex, nFileId);
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }

            m_errorLast = (enumErrorCodes)nRetCode;
            return (int)m_errorLast;
        }

        public enumErrorCodes CdRippingNormalizationEnable(Boolean bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc) {
            m_errorLast = (enumErrorCodes)DJ.CdRippingNormalizationEnable(m_nRecorderIndex, bEnable, fTargetLevelPerc, fBelowLevelPerc, fAboveLevelPerc);
            return m_errorLast;
        }

        /// <summary>
        /// Reads the Win32 file version resource of the assembly file on disk, not the assembly
        /// version attribute.
        /// </summary>
        public string GetControlVersion() {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(assembly.Location);
            return fileVer.FileVersion;
        }

        public string GetEngineVersion() {
            String strVerInfo;
            strVerInfo = DJ.GetVersion();
            strVerInfo = strVerInfo.Replace(",", ".");
            strVerInfo = strVerInfo.Replace(" ", "");
            return strVerInfo;
        }

        /// <summary>
        /// FileDescription from the same file version resource used by GetControlVersion.
        /// </summary>
        public string GetControlTitle() {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(assembly.Location);
            return fileVer.FileDescription;
        }

        /// <summary>
        /// The local file path is converted with bForSave false; host, credentials, directory and
        /// remote file name pass through as given.
        /// </summary>
        public enumErrorCodes RequestUploadFileToFTP(string strInputPathname, string strHost, string strUsername, string strPassword, int nPort, Boolean bPassiveMode, string strDirectory, string strFilename) {
            strInputPathname = CheckUnicodePathname(strInputPathname, false);

            m_errorLast = (enumErrorCodes)DJ.RequestUploadFileToFTP(m_nRecorderIndex, strInputPathname, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory, strFilename);
            return m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Boolean EnableFloatingPointQuality(Boolean bEnable) {
            // Returns DJ's bool directly, without touching LastError.
            return DJ.EnableFloatingPointQuality(bEnable);
        }

        /// <summary>
        /// Like StartFromDirectSoundDevice, with the same early returns, but both output paths
        /// travel in one string to the W entry points.
        /// </summary>
        public enumErrorCodes StartSplitFromDirectSoundDevice(Int16 nInputDevice, Int16 nInputChannel, String strOutputPathLeft, String strOutputPathRight) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            // The two converted paths are joined with "|@#|", so "L.wav" and "R.wav" become
            // "L.wav|@#|R.wav".
            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            // assigns the input device to the recorder object
            m_errorLast = (enumErrorCodes)DJ.RecorderChangeInput(m_nRecorderIndex, nInputDevice);
            if (m_errorLast != enumErrorCodes.ERR_NOERROR) return m_errorLast;

            // assigns the input channel to the input device
            m_errorLast = (enumErrorCodes)DJ.SetInputDeviceChannelDefault(nInputDevice, nInputChannel);
            if (m_errorLast != enumErrorCodes.ERR_NOERROR) return m_errorLast;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Same join as the other split starts; the input path is converted without file creation.
        /// </summary>
        public enumErrorCodes StartSplitFromFile(String strOutputPathLeft, String strOutputPathRight, String strInputPath) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromFileW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strInputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromFileW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strInputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Memory source with joined output paths; the hidden IntPtr overload below repeats the
        /// flow for unmanaged memory.
        /// </summary>
        public enumErrorCodes StartSplitFromMemory(String strOutputPathLeft, String strOutputPathRight, byte[] pBuffer, Int32 nBufferLength) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, (int)EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength);

            return m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes StartSplitFromMemory(String strOutputPathLeft, String strOutputPathRight, IntPtr pBuffer, Int32 nBufferLength) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, (int)EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength);

            return m_errorLast;
        }

        /// <summary>
        /// RAW file source with joined output paths and the RAW layout values passed next to the
        /// resample branch.
        /// </summary>
        public enumErrorCodes StartSplitFromFileRaw(string strOutputPathLeft, string strOutputPathRight, string strInputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);
            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartFromFileRawW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strInputPath,
                                                                            (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            }
            else {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromFileRawW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1,
                                                                                    strOutputPath, strInputPath, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            }
            return m_errorLast;
        }

        public enumErrorCodes StartSplitFromMemoryRaw(string strOutputPathLeft, string strOutputPathRight, byte[] pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryRawW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryRawW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes StartSplitFromMemoryRaw(string strOutputPathLeft, string strOutputPathRight, IntPtr pBuffer, int nBufferLength, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromMemoryRawW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromMemoryRawW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;
        }

        /// <summary>
        /// Joined output paths with the URL passed through unchanged.
        /// </summary>
        public enumErrorCodes StartSplitFromURL(string strOutputPathLeft, string strOutputPathRight, string strURL) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromURLW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strURL);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromURLW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strURL);

            return m_errorLast;
        }

        public enumErrorCodes StartSplitFromYoutube(string strOutputPathLeft, string strOutputPathRight, string strVideoId) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromYoutubeW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath, strVideoId);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromYoutubeW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strVideoId);

            return m_errorLast;
        }

        /// <summary>
        /// Clipboard source with joined output paths and the usual resample branch.
        /// </summary>
        public enumErrorCodes StartSplitFromClipboard(String strOutputPathLeft, String strOutputPathRight) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) m_errorLast = (enumErrorCodes)DJ.RecorderStartFromClipboardW(m_nRecorderIndex, EncodeFormats.m_nResampleNativeFormat, strOutputPath);
            else m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromClipboardW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Uses the custom frequency and channels whatever the resample mode, as the note below
        /// explains, and passes the capture device type with the joined paths.
        /// </summary>
        public enumErrorCodes StartSplitFromWasapiCaptureDevice(int nCaptureDevice, string strOutputPathLeft, string strOutputPathRight) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // format is unknown because depends on the user device selection
            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromWasapiDevice(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, (Int16)enumWasapiDeviceTypes.WASAPI_TYPE_CAPTURE_DEVICE, (Int16)nCaptureDevice, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Same as the split capture variant except for the loopback device type.
        /// </summary>
        public enumErrorCodes StartSplitFromWasapiLoopbackDevice(int nLoopbackDevice, string strOutputPathLeft, string strOutputPathRight) {
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // format is unknown because depends on the user device selection
            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromWasapiDevice(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, (Int16)enumWasapiDeviceTypes.WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK, (Int16)nLoopbackDevice, strOutputPath);

            return m_errorLast;
        }

        #endregion

        #region PositionMarker

        /// <summary>
        /// Markers are keyed by the caller's unique id; the description passes through as given.
        /// </summary>
        public enumErrorCodes PositionMarkerAdd(int nUniqueId, string strDescription) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerAdd(m_nRecorderIndex, nUniqueId, strDescription);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerCountGet(ref short nCount) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerCountGet(m_nRecorderIndex, ref nCount);
            return m_errorLast;
        }

        /// <summary>
        /// The marker index is narrowed to Int16, while the unique id comes back as an int through
        /// the ref argument.
        /// </summary>
        public enumErrorCodes PositionMarkerUniqueIdGet(int nIndex, ref int nUniqueId) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerUniqueIdGet(m_nRecorderIndex, (Int16)nIndex, ref nUniqueId);
            return m_errorLast;
        }

        /// <summary>
        /// The maximum length goes by ref; trimming follows the other string getters.
        /// </summary>
        public string PositionMarkerDescGet(int nUniqueId) {
            int nMaxLen = 1024;
            Char[] aDesc = new Char[nMaxLen];

            Int16 retCode = DJ.PositionMarkerDescGet(m_nRecorderIndex, nUniqueId, aDesc, ref nMaxLen);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes PositionMarkerPosGet(int nUniqueId, ref int nPositionInMs) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerPosGet(m_nRecorderIndex, nUniqueId, ref nPositionInMs);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerPosSet(int nUniqueId, int nNewPositionInMs) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerPosSet(m_nRecorderIndex, nUniqueId, nNewPositionInMs);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerRemove(int nUniqueId) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerRemove(m_nRecorderIndex, nUniqueId);
            return m_errorLast;
        }

        /// <summary>
        /// Same call as GetOutputDevicesCount with an int return type.
        /// </summary>
        public int OutputDeviceGetCount() {
            return DJ.GetOutputsCount();
        }

        /// <summary>
        /// Same call as GetOutputDeviceDesc, but the int index is narrowed to Int16.
        /// </summary>
        public string OutputDeviceGetDesc(int nOutputIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetOutputDescDotNet((Int16)nOutputIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }

            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        /// <summary>
        /// Read through the offset index; negatives are error codes returned as Int16.
        /// </summary>
        public Int16 OutputDeviceGet() {
            Int16 nRetCode = DJ.GetOutputDevice((Int16)(m_nRecorderIndex + 1000));
            if (0 <= nRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nRetCode;
            }

            m_errorLast = (enumErrorCodes)nRetCode;
            return (Int16)m_errorLast;
        }

        public enumErrorCodes OutputDeviceSet(int nOutputIndex) {
            m_errorLast = (enumErrorCodes)DJ.ChangeOutputDevice((Int16)(m_nRecorderIndex + 1000), (Int16)nOutputIndex);
            return m_errorLast;
        }

        /// <summary>
        /// The input path is converted without file creation and the output path with it;
        /// bDeleteInputFile passes through.
        /// </summary>
        public enumErrorCodes EncryptFile(string strInputPath, string strOutputPath, string strEncryptionKey, bool bDeleteInputFile) {
            strInputPath = CheckUnicodePathname(strInputPath, false);
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            m_errorLast = (enumErrorCodes)DJ.RecorderEncryptFile(strInputPath, strOutputPath, strEncryptionKey, bDeleteInputFile);
            return m_errorLast;
        }

        /// <summary>
        /// Paths are passed as given, without CheckUnicodePathname, and the custom frequency and
        /// channels are used whatever the resample mode.
        /// </summary>
        public enumErrorCodes ExtractAudioFromVideoFile(string strOutputPath, string strInputPath) {
            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.ExtractAudioFromVideoFileParamW((Int16)(m_nRecorderIndex + 1000),
                                           EncodeFormats.m_nResampleCustomFrequency,
                                           EncodeFormats.m_nResampleCustomChannels, -1,
                                           strOutputPath, strInputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Uses the offset index, matching the extraction call above.
        /// </summary>
        public enumErrorCodes ExtractAudioAbort() {
            m_errorLast = (enumErrorCodes)DJ.VideoAudioTrackExtractAbort((Int16)(m_nRecorderIndex + 1000));
            return m_errorLast;
        }

        /// <summary>
        /// A non-negative volume is returned as is; a negative result is stored as an error and
        /// returned as its integer value converted to float.
        /// </summary>
        public float OutputVolumeGet(enumVolumeScales nScaleType) {
            float fRetCode = DJ.GetPlayerVolume((Int16)(m_nRecorderIndex + 1000), (Int16)nScaleType);
            if (0 <= fRetCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                return fRetCode;
            }

            m_errorLast = (enumErrorCodes)fRetCode;
            return (int)m_errorLast;
        }

        public enumErrorCodes OutputVolumeSet(float fValue, enumVolumeScales nScaleType) {
            m_errorLast = (enumErrorCodes)DJ.SetPlayerVolume((Int16)(m_nRecorderIndex + 1000), fValue, (Int16)nScaleType);
            return m_errorLast;
        }

        /// <summary>
        /// Same call InitRecordingSystem makes with true, so passing false reverses that setting.
        /// </summary>
        public enumErrorCodes UseThreadsInSyncMode(bool bUseThreadsInSyncMode) {
            m_errorLast = (enumErrorCodes)DJ.RecorderDisableSecondaryThreads(m_nRecorderIndex, bUseThreadsInSyncMode);
            return m_errorLast;
        }
        public enumPlaybackStatus GetPlaybackStatus() {
            return (enumPlaybackStatus)DJ.RecorderGetPlaybackStatus(m_nRecorderIndex);
        }

        public enumErrorCodes EnableSoundPreloadForPlayback(bool bEnable) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEnableSoundPreloadForPlayback(m_nRecorderIndex, bEnable);
            return m_errorLast;
        }

        /// <summary>
        /// Uses the custom frequency and channels whatever the resample mode and passes the capture
        /// device type.
        /// </summary>
        public enumErrorCodes StartFromWasapiCaptureDevice(int nCaptureDevice, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // format is unknown because depends on the user device selection
            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromWasapiDevice(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, (Int16)enumWasapiDeviceTypes.WASAPI_TYPE_CAPTURE_DEVICE, (Int16)nCaptureDevice, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// Same as StartFromWasapiCaptureDevice except for the loopback device type.
        /// </summary>
        public enumErrorCodes StartFromWasapiLoopbackDevice(int nLoopbackDevice, string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // format is unknown because depends on the user device selection
            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromWasapiDevice(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, (Int16)enumWasapiDeviceTypes.WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK, (Int16)nLoopbackDevice, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// The time string is built in a 64-char buffer; both separators pass through and the digit
        /// count is narrowed to short.
        /// </summary>
        public string FromMsToFormattedTime(double fTimeInMs, bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, Int32 nNumberOfMsDigits) {
            Char[] aDesc = new Char[64];

            Int32 retCode = DJ.GetFormattedTimeFloat(fTimeInMs, aDesc, 64, bShowHour, bShowMs, strHourSeparator, strMsSeparator, (short)nNumberOfMsDigits);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }

            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes OutputDisconnetionMonitorEnable(Int16 nOutputIndex, bool bEnable) {
            m_errorLast = (enumErrorCodes)DJ.OutputDisconnectSyncEnable(nOutputIndex, bEnable);
            return m_errorLast;
        }

        /// <summary>
        /// Queue input works only with a custom resample format.
        /// </summary>
        public enumErrorCodes StartFromQueueRaw(string strOutputPath, enumRAWEncodeModes nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            if (EncodeFormats.m_nResampleMode == enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT) {
                // Native mode returns ERR_INVALID_FORMAT without starting, although the settings
                // have already been sent and the player sound closed.
                m_errorLast = enumErrorCodes.ERR_INVALID_FORMAT;
            }
            else {
                m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromQueue(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels,
                                                                            strOutputPath, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);
            }

            return m_errorLast;
        }

        /// <summary>
        /// Feeds data to the session started by StartFromQueueRaw; the hidden overload below takes
        /// unmanaged memory.
        /// </summary>
        public enumErrorCodes SendDataToQueueRaw(byte[] pBuffer, int nBufferLength) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSendDataToQueue(m_nRecorderIndex, pBuffer, nBufferLength);
            return m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SendDataToQueueRaw(IntPtr pBuffer, int nBufferLength) {
            m_errorLast = (enumErrorCodes)DJ.RecorderSendDataToQueue(m_nRecorderIndex, pBuffer, nBufferLength);
            return m_errorLast;
        }

        /// <summary>
        /// The module handle is written into hModule by ref and the result stored.
        /// </summary>
        public enumErrorCodes BassModuleGet(enumBassModules nModule, ref Int32 hModule) {
            m_errorLast = (enumErrorCodes)DJ.GetBassModule((Int16)nModule, ref hModule);
            return m_errorLast;
        }

        /// <summary>
        /// bRecordingStream is passed with the recorder index and the stream handle comes back
        /// through hStream.
        /// </summary>
        public enumErrorCodes BassStreamGet(bool bRecordingStream, ref Int32 hStream) {
            m_errorLast = (enumErrorCodes)DJ.GetBassStreamRecorder(m_nRecorderIndex, bRecordingStream, ref hStream);
            return m_errorLast;
        }

        public enumErrorCodes BassPluginStreamCreateFunc(string strPluginPathname, string strFuncName, enumBassPluginStreamCreateFuncs nType) {
            m_errorLast = (enumErrorCodes)DJ.BassPluginStreamCreateFunc(strPluginPathname, strFuncName, (Int16)nType);
            return m_errorLast;
        }

        public Int32 MixerGetCount() {
            return DJ.GetMixersCount();
        }

        public string MixerGetDesc(Int16 nMixerIndex) {
            Char[] aDesc = new Char[1024];

            uint retCode = DJ.GetMixerDescDotNet(nMixerIndex, aDesc, 1024);
            if (0 == retCode) {
                m_errorLast = enumErrorCodes.ERR_NOERROR;
                string strDesc = new String(aDesc);
                strDesc = strDesc.TrimEnd('\0').Trim();
                return strDesc;
            }
            m_errorLast = (enumErrorCodes)retCode;
            return "";
        }

        public enumErrorCodes MixerVolumeSet(Int16 nIndex, enumComponentTypes nComponentType, Int32 nValue) {
            m_errorLast = (enumErrorCodes)DJ.MixerVolumeSet(nIndex, (Int16)nComponentType, nValue);
            return m_errorLast;
        }

        public enumErrorCodes MixerVolumeGet(Int16 nIndex, enumComponentTypes nComponentType, ref Int32 nValue) {
            m_errorLast = (enumErrorCodes)DJ.MixerVolumeGet(nIndex, (Int16)nComponentType, ref nValue);
            return m_errorLast;
        }

        public enumErrorCodes MixerMuteSet(Int16 nIndex, enumComponentTypes nComponentType, bool bMute) {
            m_errorLast = (enumErrorCodes)DJ.MixerMuteSet(nIndex, (Int16)nComponentType, bMute);
            return m_errorLast;
        }

        public enumErrorCodes MixerMuteGet(Int16 nIndex, enumComponentTypes nComponentType, ref bool bMute) {
            m_errorLast = (enumErrorCodes)DJ.MixerMuteGet(nIndex, (Int16)nComponentType, ref bMute);
            return m_errorLast;
        }

        public void CdDriveReadRetriesNumberSet(Int16 nRetries) {
            DJ.CdReadRetryNumberSet(nRetries);
        }

        public void CdDriveAutoSpeedSet(bool bAutoSpeed) {
            DJ.CdAutoSpeedSet(bAutoSpeed);
        }

        public void CdDriveReadMaxAllowedErrors(int nMaxErrors) {
            DJ.CdReadMaxAllowedErrors(nMaxErrors);
        }

        public enumErrorCodes CdDriveSpeedSet(int nCdDriveIndex, int nSpeed) {
            m_errorLast = (enumErrorCodes)DJ.CdSpeedSet((Int16)nCdDriveIndex, nSpeed);
            return m_errorLast;
        }

        public enumErrorCodes CdDriveSpeedGet(int nCdDriveIndex, ref int nSpeed) {
            m_errorLast = (enumErrorCodes)DJ.CdSpeedGet((Int16)nCdDriveIndex, ref nSpeed);
            return m_errorLast;
        }

        public enumErrorCodes CdDriveMaxSpeedGet(int nCdDriveIndex, ref int nMaxSpeed) {
            m_errorLast = (enumErrorCodes)DJ.CdMaxSpeedGet((Int16)nCdDriveIndex, ref nMaxSpeed);
            return m_errorLast;
        }

        public enumErrorCodes CdDriveReadOffsetSet(int nCdDriveIndex, int nOffset) {
            m_errorLast = (enumErrorCodes)DJ.CdReadOffsetSet((Int16)nCdDriveIndex, nOffset);
            return m_errorLast;
        }

        /// <summary>
        /// DJ fills Int16 temporaries, which are then widened into the int and enum outputs;
        /// nSilenceMinLength is filled directly.
        /// </summary>
        public enumErrorCodes SoundActivationSystemGet(ref enumSoundActivationSystemModes nMode, ref int nSilenceThreshold, ref int nSilenceMinLength) {
            Int16 nModeTemp = 0;
            Int16 nSilenceThresholdTemp = 0;

            m_errorLast = (enumErrorCodes)DJ.SoundActivationSystemGet(m_nRecorderIndex, ref nModeTemp, ref nSilenceThresholdTemp, ref nSilenceMinLength);
            nMode = (enumSoundActivationSystemModes)nModeTemp;
            nSilenceThreshold = nSilenceThresholdTemp;
            return m_errorLast;
        }

        public enumErrorCodes SoundActivationSystemSet(enumSoundActivationSystemModes nMode, int nSilenceThreshold, int nSilenceMinLength, string strLogFile) {
            // The threshold is narrowed to Int16, so values above 32767 wrap, for example 40000
            // becomes -25536.
            m_errorLast = (enumErrorCodes)DJ.SoundActivationSystemSet(m_nRecorderIndex, (Int16)nMode, (Int16)nSilenceThreshold, nSilenceMinLength, strLogFile);
            return m_errorLast;
        }

        /// <summary>
        /// Uses the custom frequency and channels whatever the resample mode, as the note below
        /// explains.
        /// </summary>
        public enumErrorCodes StartFromWasapiMixer(string strOutputPath) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // format is unknown because depends on the user device selection
            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromWasapiMixer(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath);

            return m_errorLast;
        }

        /// <summary>
        /// The pathname passes without CheckUnicodePathname, here and in PositionMarkerLoad.
        /// </summary>
        public enumErrorCodes PositionMarkerSave(string strPathname) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerSave(m_nRecorderIndex, strPathname);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerLoad(string strPathname) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerLoad(m_nRecorderIndex, strPathname);
            return m_errorLast;
        }

        /// <summary>
        /// Adds a marker at an explicit millisecond position under the caller's unique id.
        /// </summary>
        public enumErrorCodes PositionMarkerAddOffline(int nUniqueId, string strDescription, int nPositionMs) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerAddOffline(m_nRecorderIndex, nUniqueId, strDescription, nPositionMs);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerSeekPlayPositionTo(int nUniqueId) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerSeekTo(m_nRecorderIndex, nUniqueId);
            return m_errorLast;
        }

        public enumErrorCodes PositionMarkerPlayRange(int nUniqueIdStart, int nUniqueIdEnd) {
            m_errorLast = (enumErrorCodes)DJ.PositionMarkerPlayFromTo(m_nRecorderIndex, nUniqueIdStart, nUniqueIdEnd);
            return m_errorLast;
        }
        #endregion

        #region callbacks

        /// <summary>
        /// Each callback kind has a delegate setter and a Ptr setter taking a raw function address
        /// as a long; most of these pairs address the recorder by the offset index and store the
        /// result.
        /// </summary>
        public enumErrorCodes CallbackSoundPlaybackDoneSet(CallbackSoundPlaybackDone function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackSoundDoneSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        /// <summary>
        /// Takes the function address as a long and passes it as is.
        /// </summary>
        public enumErrorCodes CallbackSoundPlaybackDoneSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackSoundDoneSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackSoundPlaybackStatusChangedSet(CallbackSoundPlaybackStatusChanged function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackSoundStatusChangedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackSoundPlaybackStatusChangedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackSoundStatusChangedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerSelectionSet(CallbackWaveformAnalyzerSelection function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerSelectionSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerSelectionSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerSelectionSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerRangeSet(CallbackWaveformAnalyzerRange function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerRangeSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerRangeSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerRangeSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerWidthSet(CallbackWaveformAnalyzerWidth function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWidthSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerWidthSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWidthSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerMouseNotifSet(CallbackWaveformAnalyzerMouseNotif function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerMouseNotifSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerMouseNotifSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerMouseNotifSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerLineMovedSet(CallbackWaveformAnalyzerLineMoved function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerLineMovedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerLineMovedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerLineMovedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerLineReachedSet(CallbackWaveformAnalyzerLineReached function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerLineReachedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerLineReachedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerLineReachedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerPaintDoneSet(CallbackWaveformAnalyzerPaintDone function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerPaintDoneSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerPaintDoneSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerPaintDoneSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformScrollerMouseNotifSet(CallbackWaveformScrollerMouseNotif function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformScrollerMouseNotifSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformScrollerMouseNotifSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformScrollerMouseNotifSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformScrollerManualScrollSet(CallbackWaveformScrollerManualScroll function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformScrollerManualScrollSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformScrollerManualScrollSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformScrollerManualScrollSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerHorzLineMovedSet(CallbackWaveformAnalyzerHorzLineMoved function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineMovedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerHorzLineMovedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineMovedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerHorzLineReachedSet(CallbackWaveformAnalyzerHorzLineReached function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineReachedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerHorzLineReachedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineReachedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerHorzLineLeavedSet(CallbackWaveformAnalyzerHorzLineLeaved function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineLeavedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerHorzLineLeavedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerHorzLineLeavedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerWaveRangeReachedSet(CallbackWaveformAnalyzerWaveRangeReached function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWaveRangeReachedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerWaveRangeReachedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWaveRangeReachedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerWaveRangeLeavedSet(CallbackWaveformAnalyzerWaveRangeLeaved function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWaveRangeLeavedSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerWaveRangeLeavedSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerWaveRangeLeavedSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerGraphicItemClickSet(CallbackWaveformAnalyzerGraphicItemClick function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerGraphItemClickSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerGraphicItemClickSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerGraphItemClickSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformAnalyzerGraphicItemDblClickSet(CallbackWaveformAnalyzerGraphicItemDblClick function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerGraphItemDblClickSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformAnalyzerGraphicItemDblClickSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformAnalyzerGraphItemDblClickSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        /// <summary>
        /// Registered through CallbackEditorVuMeterValueChangeSet with the offset index.
        /// </summary>
        public enumErrorCodes CallbackVuMeterValueChangeSet(CallbackVuMeterValueChange function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackEditorVuMeterValueChangeSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackVuMeterValueChangeSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackEditorVuMeterValueChangeSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveformValueChangeSet(CallbackWaveformValueChange function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformValueChangeSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveformValueChangeSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackWaveformValueChangeSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        /// <summary>
        /// Recorder events use the bare recorder index, unlike the playback and waveform callbacks
        /// above.
        /// </summary>
        public enumErrorCodes CallbackForRecorderEventsSet(CallbackForRecorderEvents function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForRecorderEventsSet(m_nRecorderIndex, function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackForRecorderEventsSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForRecorderEventsSetPtr(m_nRecorderIndex, function);
            return m_errorLast;
        }

        /// <summary>
        /// Core audio events are registered with no index at all.
        /// </summary>
        public enumErrorCodes CallbackForCoreAudioEventsSet(CallbackForCoreAudioEvents function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForCoreAudioEventsSet(function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackForCoreAudioEventsSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForCoreAudioEventsSetPtr(function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveAnalyzerSpectralViewStartSet(CallbackWaveAnalyzerSpectralViewStart function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForWAnalyzerSpectralViewStartEventsSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveAnalyzerSpectralViewStartSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForWAnalyzerSpectralViewStartEventsSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackWaveAnalyzerSpectralViewDoneSet(CallbackWaveAnalyzerSpectralViewDone function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForWAnalyzerSpectralViewStopEventsSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackWaveAnalyzerSpectralViewDoneSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForWAnalyzerSpectralViewStopEventsSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        /// <summary>
        /// Device change events are also registered with no index.
        /// </summary>
        public enumErrorCodes CallbackDeviceChangeSet(CallbackDeviceChange function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackDeviceChangeSet(function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackDeviceChangeSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackDeviceChangeSetPtr(function);
            return m_errorLast;
        }

        public enumErrorCodes CallbackZipOperationPercSet(CallbackZipOperationPerc function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForZipOperationPercSet((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackZipOperationPercSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForZipOperationPercSetPtr((Int16)(m_nRecorderIndex + 1000), function);
            return m_errorLast;
        }

        /// <summary>
        /// Downloader events are registered against Handle, the value
        /// RequestUniqueIdInPlaceOfHwndCtrl stored.
        /// </summary>
        public enumErrorCodes CallbackForDownloaderEventsSet(CallbackForDownloaderEvents function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForDownloaderEventsParamSet(Handle, function);
            return m_errorLast;
        }
        public enumErrorCodes CallbackForDownloaderEventsSetPtr(long function) {
            m_errorLast = (enumErrorCodes)DJ.CallbackForDownloaderEventsParamSetPtr(Handle, function);
            return m_errorLast;
        }

        /// <summary>
        /// Registers every public event's current delegate at once; an event with no subscribers
        /// passes null. Handlers added later are not seen, because the delegate value is copied
        /// when passed. Before InitRecordingSystem the offset index would be 999, since
        /// m_nRecorderIndex is still -1.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void COMEventsEnable() {
            CallbackForRecorderEventsSet(OnRecorderEvents);
            CallbackSoundPlaybackDoneSet(OnSoundPlaybackDone);
            CallbackSoundPlaybackStatusChangedSet(OnSoundPlaybackStatusChanged);

            CallbackWaveformAnalyzerSelectionSet(OnWaveformAnalyzerSelection);
            CallbackWaveformAnalyzerRangeSet(OnWaveformAnalyzerRange);
            CallbackWaveformAnalyzerWidthSet(OnWaveformAnalyzerWidth);
            CallbackWaveformAnalyzerMouseNotifSet(OnWaveformAnalyzerMouseNotif);
            CallbackWaveformAnalyzerLineMovedSet(OnWaveformAnalyzerLineMoved);
            CallbackWaveformAnalyzerLineReachedSet(OnWaveformAnalyzerLineReached);
            CallbackWaveformAnalyzerPaintDoneSet(OnWaveformAnalyzerPaintDone);
            CallbackWaveformScrollerMouseNotifSet(OnWaveformScrollerMouseNotif);
            CallbackWaveformScrollerManualScrollSet(OnWaveformScrollerManualScroll);
            CallbackWaveformAnalyzerHorzLineMovedSet(OnWaveformAnalyzerHorzLineMoved);
            CallbackWaveformAnalyzerHorzLineReachedSet(OnWaveformAnalyzerHorzLineReached);
            CallbackWaveformAnalyzerHorzLineLeavedSet(OnWaveformAnalyzerHorzLineLeaved);
            CallbackWaveformAnalyzerWaveRangeReachedSet(OnWaveformAnalyzerWaveRangeReached);
            CallbackWaveformAnalyzerWaveRangeLeavedSet(OnWaveformAnalyzerWaveRangeLeaved);
            CallbackWaveformAnalyzerGraphicItemClickSet(OnWaveformAnalyzerGraphicItemClick);
            CallbackWaveformAnalyzerGraphicItemDblClickSet(OnWaveformAnalyzerGraphicItemDblClick);

            CallbackVuMeterValueChangeSet(OnVuMeterValueChange);

            CallbackForCoreAudioEventsSet(OnCoreAudioEvents);

            CallbackWaveAnalyzerSpectralViewStartSet(OnWaveAnalyzerSpectralViewStart);
            CallbackWaveAnalyzerSpectralViewDoneSet(OnWaveAnalyzerSpectralViewDone);

            CallbackDeviceChangeSet(OnDeviceChange);

            CallbackZipOperationPercSet(OnZipOperationPerc);

            CallbackWaveformValueChangeSet(OnWaveformValueChange);

            CallbackForDownloaderEventsSet(OnDownloaderEvents);
        }

        /// <summary>
        /// Registers only the event named by nEventType; values outside the listed cases do
        /// nothing.
        /// </summary>
        public void COMEventEnable(enumEventTypesRec nEventType) {
            switch (nEventType) {
                case enumEventTypesRec.EVENT_TYPE_RECORDER: CallbackForRecorderEventsSet(OnRecorderEvents); break;
                case enumEventTypesRec.EVENT_TYPE_REC_SOUND_DONE: CallbackSoundPlaybackDoneSet(OnSoundPlaybackDone); break;
                case enumEventTypesRec.EVENT_TYPE_REC_SOUND_STATUS_CHANGED: CallbackSoundPlaybackStatusChangedSet(OnSoundPlaybackStatusChanged); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_SEL_CHANGED: CallbackWaveformAnalyzerSelectionSet(OnWaveformAnalyzerSelection); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_RANGE_CHANGED: CallbackWaveformAnalyzerRangeSet(OnWaveformAnalyzerRange); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_WIDTH_CHANGED: CallbackWaveformAnalyzerWidthSet(OnWaveformAnalyzerWidth); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_MOUSE: CallbackWaveformAnalyzerMouseNotifSet(OnWaveformAnalyzerMouseNotif); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_VERT_LINE_MOVED: CallbackWaveformAnalyzerLineMovedSet(OnWaveformAnalyzerLineMoved); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_VERT_LINE_REACHED: CallbackWaveformAnalyzerLineReachedSet(OnWaveformAnalyzerLineReached); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_PAINT_DONE: CallbackWaveformAnalyzerPaintDoneSet(OnWaveformAnalyzerPaintDone); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_SCROLL_MOUSE: CallbackWaveformScrollerMouseNotifSet(OnWaveformScrollerMouseNotif); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_SCROLL_MANUAL: CallbackWaveformScrollerManualScrollSet(OnWaveformScrollerManualScroll); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_HORZ_LINE_MOVED: CallbackWaveformAnalyzerHorzLineMovedSet(OnWaveformAnalyzerHorzLineMoved); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_HORZ_LINE_REACHED: CallbackWaveformAnalyzerHorzLineReachedSet(OnWaveformAnalyzerHorzLineReached); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_HORZ_LINE_LEAVED: CallbackWaveformAnalyzerHorzLineLeavedSet(OnWaveformAnalyzerHorzLineLeaved); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_RANGE_REACHED: CallbackWaveformAnalyzerWaveRangeReachedSet(OnWaveformAnalyzerWaveRangeReached); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_RANGE_LEAVED: CallbackWaveformAnalyzerWaveRangeLeavedSet(OnWaveformAnalyzerWaveRangeLeaved); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_ITEM_CLICK: CallbackWaveformAnalyzerGraphicItemClickSet(OnWaveformAnalyzerGraphicItemClick); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_ITEM_DBL_CLICK: CallbackWaveformAnalyzerGraphicItemDblClickSet(OnWaveformAnalyzerGraphicItemDblClick); break;
                case enumEventTypesRec.EVENT_TYPE_REC_VU_METER: CallbackVuMeterValueChangeSet(OnVuMeterValueChange); break;
                case enumEventTypesRec.EVENT_TYPE_REC_COREAUDIO: CallbackForCoreAudioEventsSet(OnCoreAudioEvents); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_SPECTRAL_START: CallbackWaveAnalyzerSpectralViewStartSet(OnWaveAnalyzerSpectralViewStart); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVE_SPECTRAL_DONE: CallbackWaveAnalyzerSpectralViewDoneSet(OnWaveAnalyzerSpectralViewDone); break;
                case enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE: CallbackDeviceChangeSet(OnDeviceChange); break;
                case enumEventTypesRec.EVENT_TYPE_REC_ZIP_PERC: CallbackZipOperationPercSet(OnZipOperationPerc); break;
                case enumEventTypesRec.EVENT_TYPE_REC_WAVEFORM_VALUE: CallbackWaveformValueChangeSet(OnWaveformValueChange); break;
                case enumEventTypesRec.EVENT_TYPE_REC_DOWNLOADER: CallbackForDownloaderEventsSet(OnDownloaderEvents); break;
            }
        }

        #endregion

        /// <summary>
        /// Shows an open dialog and on success records the full path, folder, file name, name
        /// without extension, extension and filter index for CommonDialogGetInfoFromLastOpen. An
        /// empty initial directory reuses the folder from the previous successful open. Cancel
        /// returns the empty string and keeps the stored values.
        /// </summary>
        public string CommonDialogShowOpen(string strDialogTitle, string strInitialDirectory, string strFilter, ref Int32 nFilterIndex) {
            string strRet = "";
            string strInitDir = strInitialDirectory;
            string strDialogFilter = strFilter;

            if (strInitDir.Equals("")) strInitDir = m_strCommonDialogOpenPath;

            // removes the last | which is not necessary here
            int nPos = strDialogFilter.LastIndexOf("|");
            // Removes a single trailing '|', so "Wave|*.wav|" becomes "Wave|*.wav".
            if (nPos >= 0 && nPos == strDialogFilter.Length - 1) strDialogFilter = strDialogFilter.Substring(0, (strDialogFilter.Length - 1));

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = strDialogTitle;
            dlg.Filter = strDialogFilter;
            dlg.InitialDirectory = strInitDir;
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.Cancel)
                return strRet;

            m_strCommonDialogOpenFullPathname = dlg.FileName;
            m_strCommonDialogOpenFilename = dlg.SafeFileName;

            // extracts the other items
            int nPosLastSeparator = m_strCommonDialogOpenFullPathname.LastIndexOf(Path.DirectorySeparatorChar);
            // For "C:\music\song.mp3" the last separator is at 8 and the last dot at 13, giving
            // path "C:\music", name "song" and extension "mp3".
            int nPosLastDot = m_strCommonDialogOpenFullPathname.LastIndexOf(".");

            m_strCommonDialogOpenPath = m_strCommonDialogOpenFullPathname.Substring(0, nPosLastSeparator);
            // A dot before the last separator, as in "C:\my.dir\track", belongs to a folder name,
            // so the file is treated as having no extension.
            if (nPosLastDot > nPosLastSeparator) {
                m_strCommonDialogOpenFilenameNoExt = m_strCommonDialogOpenFullPathname.Substring(nPosLastSeparator + 1, (nPosLastDot - 1 - nPosLastSeparator));
                m_strCommonDialogOpenExt = m_strCommonDialogOpenFullPathname.Substring(nPosLastDot + 1);
            } else {
                m_strCommonDialogOpenFilenameNoExt = m_strCommonDialogOpenFullPathname.Substring(nPosLastSeparator + 1);
                m_strCommonDialogOpenExt = "";
            }

            // The 1-based filter index is returned by ref and also kept as a string for the info
            // getter.
            nFilterIndex = dlg.FilterIndex;
            m_strCommonDialogOpenFilterIndex = nFilterIndex.ToString();
            return m_strCommonDialogOpenFullPathname;
        }

        /// <summary>
        /// Returns a field saved by the last successful CommonDialogShowOpen; before any such call
        /// the fields are null, and an unlisted nInfo gives the empty string.
        /// </summary>
        public string CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo nInfo) {
            string strRet = "";
            switch (nInfo) {
                case enumCommonDialogInfo.COMMON_DLG_FULLPATHNAME:
                    strRet = m_strCommonDialogOpenFullPathname;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_PATH:
                    strRet = m_strCommonDialogOpenPath;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILENAME:
                    strRet = m_strCommonDialogOpenFilename;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT:
                    strRet = m_strCommonDialogOpenFilenameNoExt;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_EXT:
                    strRet = m_strCommonDialogOpenExt;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILTER_INDEX:
                    strRet = m_strCommonDialogOpenFilterIndex;
                    break;

            }
            return strRet;
        }

        /// <summary>
        /// Mirror of CommonDialogShowOpen for saving, with its own remembered fields, including a
        /// separate last folder.
        /// </summary>
        public string CommonDialogShowSave(string strDialogTitle, string strInitialDirectory, string strFilter, ref Int32 nFilterIndex) {
            string strRet = "";
            string strInitDir = strInitialDirectory;
            string strDialogFilter = strFilter;

            if (strInitDir.Equals("")) strInitDir = m_strCommonDialogSavePath;

            // removes the last | which is not necessary here
            int nPos = strDialogFilter.LastIndexOf("|");
            if (nPos >= 0 && nPos == strDialogFilter.Length - 1) strDialogFilter = strDialogFilter.Substring(0, (strDialogFilter.Length - 1));

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = strDialogTitle;
            dlg.Filter = strDialogFilter;
            dlg.InitialDirectory = strInitDir;
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.Cancel)
                return strRet;

            m_strCommonDialogSaveFullPathname = dlg.FileName;
            // The file name comes from FileInfo.Name rather than the SafeFileName used on the open
            // side.
            FileInfo fileInfo = new FileInfo(dlg.FileName);
            m_strCommonDialogSaveFilename = fileInfo.Name;

            // extracts the other items
            int nPosLastSeparator = m_strCommonDialogSaveFullPathname.LastIndexOf(Path.DirectorySeparatorChar);
            m_strCommonDialogSavePath = m_strCommonDialogSaveFullPathname.Substring(0, nPosLastSeparator);

            int nPosLastDot = m_strCommonDialogSaveFullPathname.LastIndexOf(".");
            if (nPosLastDot > nPosLastSeparator) {
                m_strCommonDialogSaveFilenameNoExt = m_strCommonDialogSaveFullPathname.Substring(nPosLastSeparator + 1, (nPosLastDot - 1 - nPosLastSeparator));
                m_strCommonDialogSaveExt = m_strCommonDialogSaveFullPathname.Substring(nPosLastDot + 1);
            } else {
                // Takes everything after the last separator; for "C:\out\take1" that is "take1",
                // with an empty extension.
                int nLen = m_strCommonDialogSaveFullPathname.Length;
                m_strCommonDialogSaveFilenameNoExt = m_strCommonDialogSaveFullPathname.Substring(nPosLastSeparator + 1, (nLen - 1 - nPosLastSeparator));
                m_strCommonDialogSaveExt = "";
            }
            nFilterIndex = dlg.FilterIndex;
            m_strCommonDialogSaveFilterIndex = nFilterIndex.ToString();

            return m_strCommonDialogSaveFullPathname;
        }

        public string CommonDialogGetInfoFromLastSave(enumCommonDialogInfo nInfo) {
            string strRet = "";
            switch (nInfo) {
                case enumCommonDialogInfo.COMMON_DLG_FULLPATHNAME:
                    strRet = m_strCommonDialogSaveFullPathname;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_PATH:
                    strRet = m_strCommonDialogSavePath;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILENAME:
                    strRet = m_strCommonDialogSaveFilename;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT:
                    strRet = m_strCommonDialogSaveFilenameNoExt;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_EXT:
                    strRet = m_strCommonDialogSaveExt;
                    break;
                case enumCommonDialogInfo.COMMON_DLG_FILTER_INDEX:
                    strRet = m_strCommonDialogSaveFilterIndex;
                    break;

            }
            return strRet;
        }

        #region private methods

        /// <summary>
        /// Results of the last successful open and save dialogs, read back by the two GetInfo
        /// methods; they stay null until a dialog returns a file.
        /// </summary>
        private string m_strCommonDialogOpenFullPathname;
        private string m_strCommonDialogOpenPath;
        private string m_strCommonDialogOpenFilename;
        private string m_strCommonDialogOpenFilenameNoExt;
        private string m_strCommonDialogOpenExt;
        private string m_strCommonDialogOpenFilterIndex;

        private string m_strCommonDialogSaveFullPathname;
        private string m_strCommonDialogSavePath;
        private string m_strCommonDialogSaveFilename;
        private string m_strCommonDialogSaveFilenameNoExt;
        private string m_strCommonDialogSaveExt;
        private string m_strCommonDialogSaveFilterIndex;

        #endregion

        /// <summary>
        /// The gain is divided by 100 before sending, so 50 arrives as 0.5; frequencies and
        /// transition time pass unchanged.
        /// </summary>
        public enumErrorCodes FilterApply(enumFilterNames nFilterName, enumFilterTypes nFilterType,
            float fFrequency1, float fFrequency2, float fGain, float fTransitionTime) {

            m_errorLast = (enumErrorCodes)DJ.FilterApplyRecorder(m_nRecorderIndex, (Int16)nFilterName, (Int16)nFilterType, 
                fFrequency1, fFrequency2, fGain/100.0F, fTransitionTime);

            return m_errorLast;
        }

        public enumErrorCodes FilterReset() {
            m_errorLast = (enumErrorCodes)DJ.FilterResetRecorder(m_nRecorderIndex);
            return m_errorLast;
        }

        /// <summary>
        /// Same gain scaling as FilterApply, applied to the recorder's current filter.
        /// </summary>
        public enumErrorCodes FilterParametersSet(float fFrequency1, float fFrequency2, float fGain, float fTransitionTime) {
            m_errorLast = (enumErrorCodes)DJ.FilterSetParametersRecorder(m_nRecorderIndex, 
                fFrequency1, fFrequency2, fGain/100.0F, fTransitionTime);

            return m_errorLast;
        }

        /// <summary>
        /// Name and type are filled as ints first, then cast to the enums.
        /// </summary>
        public enumErrorCodes FilterParametersGet(ref enumFilterNames nFilterName, ref enumFilterTypes nFilterType,
            ref float fFrequency1, ref float fFrequency2, ref float fGain, ref float fTransitionTime) {

                int nFilterNameTemp = 0;
                int nFilterTypeTemp = 0;

            m_errorLast = (enumErrorCodes)DJ.FilterGetParametersRecorder(m_nRecorderIndex, ref nFilterNameTemp, ref nFilterTypeTemp, 
                ref fFrequency1, ref fFrequency2, ref fGain, ref fTransitionTime);
            
            // Multiplying by 100 undoes the division in FilterApply, so a gain sent as 50 and
            // stored as 0.5 reads back as 50.
            fGain = fGain*100.0F;
            nFilterName = (enumFilterNames)nFilterNameTemp;
            nFilterType = (enumFilterTypes)nFilterTypeTemp;

            return m_errorLast;
        }



        // Container distillation, used when the application acting as audio container runs in a Windows Service

        public void ConsoleWait(int nWaitTimeMs) {
            DJ.ConsoleWait(nWaitTimeMs);
        }

        public void ContainerIsWindowsService() {
            DJ.ContainerIsWinService();
        }

        /// <summary>
        /// Uses the custom frequency and channels whatever the resample mode; the zip path,
        /// password and entry name pass as given, and only the output path is converted.
        /// </summary>
        public enumErrorCodes StartFromZipFile(string strOutputPath, string strZipPathname, string strPassword, string strEntryName) {
            strOutputPath = CheckUnicodePathname(strOutputPath, true);

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // NB: specific zip functions work with every audio format

            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromZipW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strZipPathname, strPassword, strEntryName);

            return m_errorLast;
        }

        public enumErrorCodes StartSplitFromZipFile(String strOutputPathLeft, String strOutputPathRight, String strZipPathname, String strPassword, String strEntryName) {
            // Unlike StartFromZipFile, the zip path is converted here too, with bForSave false.
            strZipPathname = CheckUnicodePathname(strZipPathname, false);
            strOutputPathLeft = CheckUnicodePathname(strOutputPathLeft, true);
            strOutputPathRight = CheckUnicodePathname(strOutputPathRight, true);

            string strOutputPath = strOutputPathLeft;
            strOutputPath += "|@#|";
            strOutputPath += strOutputPathRight;

            SendRecordingParameters();
            DJ.CloseSound(m_nPlayerIndex);

            // NB: specific zip functions work with every audio format

            m_errorLast = (enumErrorCodes)DJ.RecorderStartParamFromZipW(m_nRecorderIndex, EncodeFormats.m_nResampleCustomFrequency, EncodeFormats.m_nResampleCustomChannels, -1, strOutputPath, strZipPathname, strPassword, strEntryName);

            return m_errorLast;
        }

        /// <summary>
        /// Closes the current playback sound first, then loads the converted path through the
        /// offset index; no encoder settings are sent.
        /// </summary>
        public enumErrorCodes LoadSoundForPlayback(string strPathname) {
            strPathname = CheckUnicodePathname(strPathname, false);

            DJ.CloseSound(m_nPlayerIndex);

            m_errorLast = (enumErrorCodes)DJ.LoadSoundFast((Int16)(m_nRecorderIndex + 1000), strPathname);

            return m_errorLast;
        }

        /// <summary>
        /// The array is pinned so the garbage collector cannot move it while DJ writes through the
        /// raw pointer.
        /// </summary>
        public enumErrorCodes StreamPeakLevelsGet(float[] tPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType) {
            GCHandle pinnedArray = GCHandle.Alloc(tPeakLevels, GCHandleType.Pinned);
            try {
                IntPtr pointer = pinnedArray.AddrOfPinnedObject();
                m_errorLast = (enumErrorCodes)DJ.StreamPeakLevelsGet((Int16)(m_nRecorderIndex + 1000), pointer, nLengthInMs, bRms, bStereo, (Int16)nScaleType);
            } finally {
                // The finally block frees the pin even when the call throws, so the array does not
                // stay pinned.
                if (true == pinnedArray.IsAllocated) {
                    pinnedArray.Free();
                }
            }
            return m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes StreamPeakLevelsGet(IntPtr pPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType) {
            m_errorLast = (enumErrorCodes)DJ.StreamPeakLevelsGet((Int16)(m_nRecorderIndex + 1000), pPeakLevels, nLengthInMs, bRms, bStereo, (Int16)nScaleType);
            return m_errorLast;
        }

        /// <summary>
        /// Bands are identified by their frequency, which also serves as the key for removal, gain
        /// changes and parameter reads.
        /// </summary>
        public enumErrorCodes EqualizerBandAdd(float fFrequency, float fBandwidth, float fGain) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerBandAdd(m_nRecorderIndex, fFrequency, fBandwidth, fGain);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerBandRemove(float fFrequency) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerBandRemove(m_nRecorderIndex, fFrequency);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerBandGainSet(float fFrequency, float fGainDecibel) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerBandSetGain(m_nRecorderIndex, fFrequency, fGainDecibel);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerLoadPresets(enumEqualizerPresets nPreset) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerLoadPresets(m_nRecorderIndex, (Int16)nPreset);
            return m_errorLast;
        }

        /// <summary>
        /// A negative return is an error code and leaves nCount untouched; otherwise the Int16
        /// count is widened into it.
        /// </summary>
        public enumErrorCodes EqualizerBandCountGet(ref Int32 nCount) {
            Int16 nRetCode = DJ.RecorderEqualizerBandGetCount(m_nRecorderIndex);
            if (0 <= nRetCode) {
                nCount = nRetCode;
                m_errorLast = enumErrorCodes.ERR_NOERROR;
            }
            else m_errorLast = (enumErrorCodes)nRetCode;
            return m_errorLast;
        }

        public enumErrorCodes EqualizerBandParamsGet(float fFrequency, ref float fBandWidth, ref float fGain) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerBandGetParams(m_nRecorderIndex, fFrequency, ref fBandWidth, ref fGain);
            return m_errorLast;
        }

        /// <summary>
        /// fBandwidth and fGain are declared ref, but only their values are sent and neither is
        /// written back.
        /// </summary>
        public enumErrorCodes EqualizerBandParamsSet(float fFrequency, ref float fBandwidth, ref float fGain) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerBandSetParams(m_nRecorderIndex, fFrequency, fBandwidth, fGain);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerReset() {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerReset(m_nRecorderIndex);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerEnable(Boolean bEnable) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerEnable(m_nRecorderIndex, bEnable);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerIsEnabled(ref Boolean bEnabled) {
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerIsEnabled(m_nRecorderIndex, ref bEnabled);
            return m_errorLast;
        }

        /// <summary>
        /// Only a positive frequency counts as success; zero or a negative value is cast to the
        /// error code, and fFrequency keeps its input value.
        /// </summary>
        public enumErrorCodes EqualizerBandFrequencyGet(int nIndex, ref float fFrequency) {
            float fRetCode = DJ.RecorderEqualizerBandGetFrequency(m_nRecorderIndex, nIndex);
            if (0 < fRetCode) {
                fFrequency = fRetCode;
                m_errorLast = enumErrorCodes.ERR_NOERROR;
            }
            else m_errorLast = (enumErrorCodes)fRetCode;
            return m_errorLast;
        }

        public enumErrorCodes EqualizerLoadFromFile(string strPathname) {
            strPathname = CheckUnicodePathname(strPathname, false);
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerLoad(m_nRecorderIndex, strPathname);
            return m_errorLast;
        }

        /// <summary>
        /// ToArray copies the whole stream content regardless of Position, and the length sent is
        /// the stream's Length.
        /// </summary>
        public enumErrorCodes EqualizerLoadFromMemoryStream(MemoryStream ms) {
            byte[] pBuffer = ms.ToArray();
            int nBufferLength = (int)ms.Length;
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerLoadFromBuffer(m_nRecorderIndex, pBuffer, nBufferLength);
            return m_errorLast;
        }

        public enumErrorCodes EqualizerSaveToFile(string strPathname) {
            strPathname = CheckUnicodePathname(strPathname, true);
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerSave(m_nRecorderIndex, strPathname);
            return m_errorLast;
        }

        /// <summary>
        /// Two-step save: the required length is read first, the stream is resized to it, and DJ
        /// writes into the stream's own buffer. GetBuffer throws UnauthorizedAccessException for a
        /// MemoryStream whose buffer is not publicly visible.
        /// </summary>
        public enumErrorCodes EqualizerSaveToMemoryStream(MemoryStream ms) {
            int nBufferLength = 0;
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerSaveToBufferGetLength(m_nRecorderIndex, ref nBufferLength);
            if (enumErrorCodes.ERR_NOERROR != m_errorLast) return m_errorLast;

            // GetBuffer can return an array longer than Length, which is why Length is passed as
            // the size rather than the array length.
            ms.SetLength(nBufferLength);
            byte[] pBuffer = ms.GetBuffer();
            nBufferLength = (int)ms.Length;
            m_errorLast = (enumErrorCodes)DJ.RecorderEqualizerSaveToBuffer(m_nRecorderIndex, pBuffer, nBufferLength);

            return m_errorLast;
        }

        /// <summary>
        /// Passes the flag through as given; nothing is stored here.
        /// </summary>
        public void EffectsOnSpectrumEnable(bool bEnable) {
            DJ.RecFeedbacksWithDspFx(bEnable);
        }

        public void EnableInternalEncoders(bool bEnable) {
            DJ.EnableInternalEncoders(bEnable);
        }

        /// <summary>
        /// The folder path passes without CheckUnicodePathname and the result is stored.
        /// </summary>
        public enumErrorCodes SetFolderForTempFiles(string strPath) {
            m_errorLast = (enumErrorCodes)DJ.SetFolderForTempFiles(strPath);
            return m_errorLast;
        }

        #endregion
    }
}
