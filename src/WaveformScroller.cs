/*
 * Wraps a waveform scroller window for COM and .NET callers. Each public method forwards its
 * arguments through m_recorder.DJ, casts the returned integer to enumErrorCodes, stores it in the
 * shared m_recorder.m_errorLast and returns it, so the owning recorder holds the outcome of the
 * latest call. Init must run before any other member, because every method dereferences
 * m_recorder. Create yields the window handle that the other methods take as their first argument.
 * Settings are translated between WSCROLLER_SETTINGS and WSCROLLER_SETTINGS_DLL: booleans become
 * Int16 1 or 0, colors go through the recorder's ColorToInt and IntToColor, and enums are cast to
 * and from Int32.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalteBex;


namespace AudioSoundRecorderApi   
	{
	/// <summary>
	/// ClassInterfaceType.None means COM clients see only the members of IWaveformScroller, while
	/// the fixed ProgId and Guid give the class its COM identity.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("AudioSoundRecorderApi.WaveformScroller")]
	[Guid("97C96877-86CB-441A-AFAF-691ED0C03286")]
	public class WaveformScroller : IWaveformScroller
		{
		/// <summary>
		/// Owning recorder: it is null until Init runs, and it supplies the index, the color
		/// conversions and the error field that every method uses.
		/// </summary>
		AudioSoundRecorderApiObj m_recorder;
		/// <summary>
		/// COM creation needs a public parameterless constructor; the object cannot do anything
		/// until Init supplies the recorder.
		/// </summary>
		public WaveformScroller()
			{
			}


		/// <summary>
		/// Binds this wrapper to the recorder whose state all the other methods read and write.
		/// </summary>
		internal void Init(AudioSoundRecorderApiObj sender)
			{
			m_recorder = sender;
			}

		public IntPtr Create(IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Color colorParentBackColor)
			{
			m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
			Int32 nColorParentBack = m_recorder.ColorToInt(colorParentBackColor);
			// The recorder index is offset by 1000 and narrowed to short, so index 2 is passed as
			// 1002. The parent's background color is passed as the integer from ColorToInt.
			IntPtr hWndWaveformScroller = m_recorder.DJ.WaveformScrollerCreateDotNet((short)(m_recorder.m_nRecorderIndex + 1000), hWndParent, nLeft, nTop, nWidth, nHeight, nColorParentBack);
			// A zero handle signals failure, and the code is then fetched with GetLastError. The
			// other methods instead receive their code as the call's return value.
			if (hWndWaveformScroller == (IntPtr)0)
				{
				m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();
				}
			else
				{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				}
			// The handle is returned even when it is zero, so callers must check it or m_errorLast
			// before passing it to Move, Show or the other methods.
			return (hWndWaveformScroller);
			}

		
		/// <summary>
		/// Move, Show, Destroy and Refresh are direct pass-throughs keyed by the handle from
		/// Create.
		/// </summary>
		public enumErrorCodes Move(IntPtr hWndWaveformScroller, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerMove(hWndWaveformScroller, nLeft, nTop, nWidth, nHeight);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes Show(IntPtr hWndWaveformScroller, Boolean bShow)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerShow(hWndWaveformScroller, bShow);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes Destroy(IntPtr hWndWaveformScroller)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerDestroy(hWndWaveformScroller);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes Refresh(IntPtr hWndWaveformScroller)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerRefresh(hWndWaveformScroller);
			return (m_recorder.m_errorLast);
			}


		public enumErrorCodes SetBackPictureFromFile(IntPtr hWndWaveformScroller, String strPathname, enumBitmapModes nMode)
			{
			// The bitmap mode enum is narrowed to Int16 for the call.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSetBackPictureFromFile(hWndWaveformScroller, strPathname, (Int16)nMode);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes SetBackPictureFromHandle(IntPtr hWndWaveformScroller, IntPtr hBitmap, enumBitmapModes nMode)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSetBackPictureFromHandle(hWndWaveformScroller, (System.Int32)hBitmap, (Int16)nMode);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes SetViewLength(IntPtr hWndWaveformScroller, Int32 nLengthInMs)
			{
			// The length is in milliseconds and maps to the display duration; GetViewLength reads
			// the same value back through its ref parameter.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSetDisplayDuration(hWndWaveformScroller, nLengthInMs);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes GetViewLength(IntPtr hWndWaveformScroller, ref Int32 nLengthInMs)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerGetDisplayDuration(hWndWaveformScroller, ref nLengthInMs);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes SetCursor(IntPtr hWndWaveformScroller, IntPtr hCursor)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSetCursor(hWndWaveformScroller, (System.Int32)hCursor);
			return (m_recorder.m_errorLast);
			}





		/// <summary>
		/// Reads into a fresh WSCROLLER_SETTINGS_DLL and then copies every field into the caller's
		/// settings. The copy runs whatever code the call returned.
		/// </summary>
		public enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS settings)
			{
			WSCROLLER_SETTINGS_DLL settingsDll = new WSCROLLER_SETTINGS_DLL();
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsGet(hWndWaveformScroller, ref settingsDll);
			// Only an exact 1 becomes true; 0 or any other value reads as false, which mirrors
			// SettingsSet writing 1 or 0.
			settings.bAppearance3d = settingsDll.bAppearance3d == 1 ? true : false;
			// Each color comes back as an integer and is converted by IntToColor straight into the
			// caller's field.
			m_recorder.IntToColor(settingsDll.colorWaveBackground, ref settings.colorWaveBackground);
			m_recorder.IntToColor(settingsDll.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			m_recorder.IntToColor(settingsDll.colorWaveLineCenter, ref settings.colorWaveLineCenter);
			m_recorder.IntToColor(settingsDll.colorPositionLine, ref settings.colorPositionLine);
			m_recorder.IntToColor(settingsDll.colorBorder, ref settings.colorBorder);
			settings.nWaveLineIntensityFactor = settingsDll.nWaveLineIntensityFactor;
			settings.bPositionLineShow = settingsDll.bPositionLineShow == 1 ? true : false; 
			// Enum casts accept any integer, so a value outside the defined members passes through
			// unchanged.
			settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)settingsDll.nPositionLineDashStyle;
			settings.nPositionLineWidth = settingsDll.nPositionLineWidth;
			settings.nPositionLineHighCap = (enumLineCaps)settingsDll.nPositionLineHighCap;
			settings.nPositionLineLowCap = (enumLineCaps)settingsDll.nPositionLineLowCap;
			settings.nPositionLineDashCap = (enumLineDashCaps)settingsDll.nPositionLineDashCap;
			settings.nPositionLineTranspFactor = settingsDll.nPositionLineTranspFactor;
			settings.bUseHalfColorsForPeaks = settingsDll.bUseHalfColorsForPeaks == 1 ? true : false; 
			settings.nStereoVisualizationMode = (enumWaveformStereoModes)settingsDll.nStereoVisualizationMode;
			settings.nGraphicItemsMask = (enumGraphicItemMaskValues)settingsDll.nGraphicItemsMask;
			settings.nUpdateSpeed = (enumWaveScrollerAutoUpdate)settingsDll.nUpdateSpeed;
			settings.fVerticalZoomFactor = settingsDll.fVerticalZoomFactor;
			return (m_recorder.m_errorLast);
			}

		/// <summary>
		/// Raw overload hidden from IntelliSense; it passes the DLL-layout struct through with no
		/// conversion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsGet(hWndWaveformScroller, ref settings);
			return (m_recorder.m_errorLast);
			}



		/// <summary>
		/// Builds the DLL-layout struct field by field from the managed settings before making a
		/// single call.
		/// </summary>
		public enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, WSCROLLER_SETTINGS settings)
			{
			WSCROLLER_SETTINGS_DLL settingsDll = new WSCROLLER_SETTINGS_DLL();
			// true is stored as Int16 1 and false as 0, the encoding SettingsGet decodes.
			settingsDll.bAppearance3d = settings.bAppearance3d == true ? (Int16)1 : (Int16)0;
			settingsDll.colorWaveBackground = m_recorder.ColorToInt(settings.colorWaveBackground);
			settingsDll.colorWaveLinePeak = m_recorder.ColorToInt(settings.colorWaveLinePeak);
			settingsDll.colorWaveLineCenter= m_recorder.ColorToInt(settings.colorWaveLineCenter);
			settingsDll.colorPositionLine = m_recorder.ColorToInt(settings.colorPositionLine);
			settingsDll.colorBorder = m_recorder.ColorToInt(settings.colorBorder);
			settingsDll.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
			settingsDll.bPositionLineShow = settings.bPositionLineShow == true ? (Int16)1 : (Int16)0;
			// Enum members are widened to Int32 as their underlying numbers.
			settingsDll.nPositionLineDashStyle = (Int32)settings.nPositionLineDashStyle;
			settingsDll.nPositionLineWidth = settings.nPositionLineWidth;
			settingsDll.nPositionLineHighCap = (Int32)settings.nPositionLineHighCap;
			settingsDll.nPositionLineLowCap = (Int32)settings.nPositionLineLowCap;
			settingsDll.nPositionLineDashCap = (Int32)settings.nPositionLineDashCap;
			settingsDll.nPositionLineTranspFactor = settings.nPositionLineTranspFactor;
			settingsDll.bUseHalfColorsForPeaks = settings.bUseHalfColorsForPeaks == true ? (Int16)1 : (Int16)0;
			settingsDll.nStereoVisualizationMode = (Int32)settings.nStereoVisualizationMode;
			settingsDll.nGraphicItemsMask = (Int32)settings.nGraphicItemsMask;
			settingsDll.nUpdateSpeed = (Int32)settings.nUpdateSpeed;
			settingsDll.fVerticalZoomFactor = settings.fVerticalZoomFactor;
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsSet(hWndWaveformScroller, ref settingsDll);
			return (m_recorder.m_errorLast);
			}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsSet(hWndWaveformScroller, ref settings);
			return (m_recorder.m_errorLast);
			}



		/// <summary>
		/// Sensitivity is narrowed to Int16; in an unchecked context a value such as 40000 wraps to
		/// -25536.
		/// </summary>
		public enumErrorCodes PlaybackOnScrollEnable(IntPtr hWndWaveformScroller, Boolean bEnable, Int32 nScrollSensitivity)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerPlaybackOnScrollEnable(hWndWaveformScroller, bEnable, (Int16)nScrollSensitivity);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes PlaybackOnScrollInfoGet(IntPtr hWndWaveformScroller, ref Boolean bEnable, ref Int32 nScrollSensitivity)
			{
			// The sensitivity arrives as an Int16 in a local and is widened into the caller's
			// Int32, while bEnable is filled directly by ref.
			Int16 nSensitivity=0;
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerPlaybackOnScrollInfoGet(hWndWaveformScroller, ref bEnable, ref nSensitivity);
			nScrollSensitivity = nSensitivity;
			return (m_recorder.m_errorLast);
			}
		}
	}
