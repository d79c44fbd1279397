using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalteBex;


namespace AudioSoundRecorderApi   
	{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("AudioSoundRecorderApi.WaveformScroller")]
	[Guid("97C96877-86CB-441A-AFAF-691ED0C03286")]
	public class WaveformScroller : IWaveformScroller
		{
		AudioSoundRecorderApiObj m_recorder;
		public WaveformScroller()
			{
			}


		internal void Init(AudioSoundRecorderApiObj sender)
			{
			m_recorder = sender;
			}

		public IntPtr Create(IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight, Color colorParentBackColor)
			{
			m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
			Int32 iCol = m_recorder.ColorToInt(colorParentBackColor);
			IntPtr hRes = (System.IntPtr)m_recorder.DJ.WaveformScrollerCreateDotNet((short)(m_recorder.m_nRecorderIndex + 1000), hWndParent, nLeft, nTop, nWidth, nHeight, iCol);
			if (hRes == (IntPtr)0)
				{
				m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();
				}
			else
				{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				}
			return (hRes);
			}

		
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





		public enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS settings)
			{
			WSCROLLER_SETTINGS_DLL wAudioOptions = new WSCROLLER_SETTINGS_DLL();
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsGet(hWndWaveformScroller, ref wAudioOptions);
			settings.bAppearance3d = wAudioOptions.bAppearance3d == 1 ? true : false;
			m_recorder.IntToColor(wAudioOptions.colorWaveBackground, ref settings.colorWaveBackground);
			m_recorder.IntToColor(wAudioOptions.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			m_recorder.IntToColor(wAudioOptions.colorWaveLineCenter, ref settings.colorWaveLineCenter);
			m_recorder.IntToColor(wAudioOptions.colorPositionLine, ref settings.colorPositionLine);
			m_recorder.IntToColor(wAudioOptions.colorBorder, ref settings.colorBorder);
			settings.nWaveLineIntensityFactor = wAudioOptions.nWaveLineIntensityFactor;
			settings.bPositionLineShow = wAudioOptions.bPositionLineShow == 1 ? true : false; 
			settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)wAudioOptions.nPositionLineDashStyle;
			settings.nPositionLineWidth = wAudioOptions.nPositionLineWidth;
			settings.nPositionLineHighCap = (enumLineCaps)wAudioOptions.nPositionLineHighCap;
			settings.nPositionLineLowCap = (enumLineCaps)wAudioOptions.nPositionLineLowCap;
			settings.nPositionLineDashCap = (enumLineDashCaps)wAudioOptions.nPositionLineDashCap;
			settings.nPositionLineTranspFactor = wAudioOptions.nPositionLineTranspFactor;
			settings.bUseHalfColorsForPeaks = wAudioOptions.bUseHalfColorsForPeaks == 1 ? true : false; 
			settings.nStereoVisualizationMode = (enumWaveformStereoModes)wAudioOptions.nStereoVisualizationMode;
			settings.nGraphicItemsMask = (enumGraphicItemMaskValues)wAudioOptions.nGraphicItemsMask;
			settings.nUpdateSpeed = (enumWaveScrollerAutoUpdate)wAudioOptions.nUpdateSpeed;
			settings.fVerticalZoomFactor = wAudioOptions.fVerticalZoomFactor;
			return (m_recorder.m_errorLast);
			}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsGet(hWndWaveformScroller, ref settings);
			return (m_recorder.m_errorLast);
			}



		public enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, WSCROLLER_SETTINGS settings)
			{
			WSCROLLER_SETTINGS_DLL wAudioOptions = new WSCROLLER_SETTINGS_DLL();
			wAudioOptions.bAppearance3d = settings.bAppearance3d == true ? (Int16)1 : (Int16)0;
			wAudioOptions.colorWaveBackground = m_recorder.ColorToInt(settings.colorWaveBackground);
			wAudioOptions.colorWaveLinePeak = m_recorder.ColorToInt(settings.colorWaveLinePeak);
			wAudioOptions.colorWaveLineCenter= m_recorder.ColorToInt(settings.colorWaveLineCenter);
			wAudioOptions.colorPositionLine = m_recorder.ColorToInt(settings.colorPositionLine);
			wAudioOptions.colorBorder = m_recorder.ColorToInt(settings.colorBorder);
			wAudioOptions.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
			wAudioOptions.bPositionLineShow = settings.bPositionLineShow == true ? (Int16)1 : (Int16)0;
			wAudioOptions.nPositionLineDashStyle = (Int32)settings.nPositionLineDashStyle;
			wAudioOptions.nPositionLineWidth = settings.nPositionLineWidth;
			wAudioOptions.nPositionLineHighCap = (Int32)settings.nPositionLineHighCap;
			wAudioOptions.nPositionLineLowCap = (Int32)settings.nPositionLineLowCap;
			wAudioOptions.nPositionLineDashCap = (Int32)settings.nPositionLineDashCap;
			wAudioOptions.nPositionLineTranspFactor = settings.nPositionLineTranspFactor;
			wAudioOptions.bUseHalfColorsForPeaks = settings.bUseHalfColorsForPeaks == true ? (Int16)1 : (Int16)0;
			wAudioOptions.nStereoVisualizationMode = (Int32)settings.nStereoVisualizationMode;
			wAudioOptions.nGraphicItemsMask = (Int32)settings.nGraphicItemsMask;
			wAudioOptions.nUpdateSpeed = (Int32)settings.nUpdateSpeed;
			wAudioOptions.fVerticalZoomFactor = settings.fVerticalZoomFactor;
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsSet(hWndWaveformScroller, ref wAudioOptions);
			return (m_recorder.m_errorLast);
			}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS_DLL settings)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerSettingsSet(hWndWaveformScroller, ref settings);
			return (m_recorder.m_errorLast);
			}



		public enumErrorCodes PlaybackOnScrollEnable(IntPtr hWndWaveformScroller, Boolean bEnable, Int32 nScrollSensitivity)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerPlaybackOnScrollEnable(hWndWaveformScroller, bEnable, (Int16)nScrollSensitivity);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes PlaybackOnScrollInfoGet(IntPtr hWndWaveformScroller, ref Boolean bEnable, ref Int32 nScrollSensitivity)
			{
			Int16 nSensitivity=0;
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WaveformScrollerPlaybackOnScrollInfoGet(hWndWaveformScroller, ref bEnable, ref nSensitivity);
			nScrollSensitivity = nSensitivity;
			return (m_recorder.m_errorLast);
			}
		}
	}
