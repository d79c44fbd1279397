using System;
using System.Runtime.InteropServices;

// Marshalling types exchanged by P/Invoke with the native engine (AdjRenvatecEng64.dll).
// All layouts are LayoutKind.Sequential with default packing, i.e. natural alignment: a C mirror
// declares the same fields in the same order with int (Int32), short (Int16), float (Single),
// unsigned char (byte) and wchar_t[N] (ByValTStr strings, CharSet.Unicode).
// Conventions:
//   colorXxx : Int32, 0x00BBGGRR (see AudioSoundRecorderApiObj.ColorToInt), -1 = empty color.
//   bXxx     : Int32 boolean flag, 0 = false, 1 = true (4-byte int / BOOL on the C side).
//   nXxx enum values are stored as Int32 or Int16 exactly as the managed code casts them.
// Types declared as "class" are passed by value from managed code (e.g. DJ.GetConfigVuMeter(n, desc)),
// which the marshaler turns into a pointer to the structure (C side: TYPE*). Getter imports need
// [In, Out] on such parameters so that the engine can fill them.

namespace JalteBex
{
	/// <summary>
	/// Font description exchanged with the engine (Win32 LOGFONT without the face name, which travels in a separate buffer).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ADJ_LOGFONT_DLL
	{
		/// <summary>
		/// Five Int32 fields plus eight bytes give 28 bytes with no padding. This is the same
		/// prefix as LOGFONT, field for field.
		/// </summary>
		public Int32 lfHeight;
		public Int32 lfWidth;
		public Int32 lfEscapement;
		public Int32 lfOrientation;
		public Int32 lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
	}

	/// <summary>
	/// Win32 LOGFONTW. A class so that it can be filled by System.Drawing.Font.ToLogFont(object), read by Font.FromLogFont(object)
	/// and passed to gdi32 CreateFontIndirect as [In, MarshalAs(UnmanagedType.LPStruct)].
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class LOGFONT
	{
		public Int32 lfHeight;
		public Int32 lfWidth;
		public Int32 lfEscapement;
		public Int32 lfOrientation;
		public Int32 lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		/// <summary>
		/// The buffer holds 32 wchar_t including the terminating null, so at most 31 characters of
		/// face name survive. The class totals 92 bytes: 28 bytes of numeric fields plus 64 bytes
		/// of name.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}

	/// <summary>
	/// Waveform analyzer general settings (marshalling twin of AudioSoundRecorderApi.WANALYZER_GENERAL_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_GENERAL_SETTINGS_DLL
	{
		public Int32 bAppearance3d;
		public Int32 nResolution;
		public Single fHorizontalZoomFactor;
		public Single fVerticalZoomFactor;
		/// <summary>
		/// Every Int16 in this struct that precedes an Int32 leaves a two-byte gap. Here
		/// nPositionLineWidth at 16 leaves bytes 18-19 empty and nPositionLineDashStyle starts at
		/// 20.
		/// </summary>
		public Int16 nPositionLineWidth;
		public Int32 nPositionLineDashStyle;
		public Int32 colorPositionLine;
		public Int32 bPlaybackLineVisible;
		public Int16 nPlaybackLineWidth;
		public Int32 nPlaybackLineDashStyle;
		public Int32 colorPlaybackLine;
		public Int32 nPositionLineHighCap;
		public Int32 nPositionLineLowCap;
		public Int32 nPositionLineDashCap;
		public Int16 nPositionLineTranspFactor;
		public Int32 nPlaybackLineHighCap;
		public Int32 nPlaybackLineLowCap;
		public Int32 nPlaybackLineDashCap;
		public Int16 nPlaybackLineTranspFactor;
		public Int32 bVerticalLinesOnTimeRuler;
		public Int32 bAutoRefresh;
	}

	/// <summary>
	/// Waveform analyzer rulers settings (marshalling twin of AudioSoundRecorderApi.WANALYZER_RULERS_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_RULERS_SETTINGS_DLL
	{
		public Int32 nAmplitudeScale;
		public Int32 bVisibleLeft;
		public Int32 bTicksLeft;
		public Int32 bVisibleRight;
		public Int32 bTicksRight;
		public Int32 bVisibleTop;
		public Int32 bTicksTop;
		public Int32 bVisibleBottom;
		public Int32 bTicksBottom;
		public Int32 colorBackground;
		public Int32 colorTicks;
		public Int32 colorText;
		/// <summary>
		/// The three Int16 fields occupy bytes 48-53, and two padding bytes put
		/// fTimeTicksFrequencyInPix at 56, for 60 bytes in all.
		/// </summary>
		public Int16 nTopRulerHeightInPix;
		public Int16 nBottomRulerHeightInPix;
		public Int16 nVertRulerWidthInPix;
		public Single fTimeTicksFrequencyInPix;
	}

	/// <summary>
	/// Waveform analyzer scrollbars settings (marshalling twin of AudioSoundRecorderApi.WANALYZER_SCROLLBARS_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_SCROLLBARS_SETTINGS_DLL
	{
		/// <summary>
		/// The leading Int16 is followed by two padding bytes, so nType sits at offset 4.
		/// </summary>
		public Int16 nHeightInPixels;
		public Int32 nType;
		public Int32 nGraphicItemsMask;
		public Int32 bVisibleTop;
		public Int32 bVisibleBottom;
		public Int32 colorBackground;
		public Int32 colorThumb;
		public Int32 colorVisibleRange;
		public Int32 nVisibleRangeType;
		public Int16 nVisibleRangeTranspGlassFactor;
		public Int16 nVisibleRangeLinesWidth;
		public Int32 bEnabledDuringPlayback;
		public Int32 nTransparentGlassType;
		public Int16 nTransparentGlassPos3D;
		public Int32 bTransparentGlassInvert3D;
	}

	/// <summary>
	/// Waveform analyzer sound waveform settings (marshalling twin of AudioSoundRecorderApi.WANALYZER_WAVEFORM_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_WAVEFORM_SETTINGS_DLL
	{
		public Int32 nStereoVisualizationMode;
		public Int32 colorWaveLinePeak;
		public Int32 colorWaveLineCenter;
		public Int16 nWaveLineIntensityFactor;
		public Int32 colorWaveBackground;
		public Int32 bUseHalfColorsForPeaks;
		public Int16 nSelectionMode;
		public Int32 colorWaveLineSelPeak;
		public Int32 colorWaveLineSelCenter;
		public Int32 colorWaveSelBackground;
		public Int32 colorTransparentGlass;
		public Int16 nTransparentGlassFactor;
		public Int32 colorVolumeLevelLine;
		public Int32 colorTimeLine;
		public Int32 nTransparentGlassType;
		public Int16 nTransparentGlassPos3D;
		public Int32 bTransparentGlassInvert3D;
		public Int32 bDrawLinesOverWave;
	}

	/// <summary>
	/// Waveform analyzer vertical line graphic item settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_VERTICAL_LINE_DLL
	{
		public Int32 color;
		public Int32 nDashStyle;
		/// <summary>
		/// The two Int16 fields pair up at 12 and 14, so nHighCap follows at 16 with no padding.
		/// </summary>
		public Int16 nWidth;
		public Int16 nTranspFactor;
		public Int32 nHighCap;
		public Int32 nLowCap;
		public Int32 nDashCap;
	}

	/// <summary>
	/// Waveform analyzer horizontal line graphic item settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_HORIZONTAL_LINE_DLL
	{
		public Int32 color;
		public Int32 nChannel;
		public Int32 nDashStyle;
		public Int16 nHeightInPix;
		public Int16 nTranspFactor;
		/// <summary>
		/// The three consecutive Int16 fields end at byte 18, so nLeftCap starts at 20 after two
		/// bytes of padding.
		/// </summary>
		public Int16 nVertPosInPerc;
		public Int32 nLeftCap;
		public Int32 nRightCap;
		public Int32 nDashCap;
	}

	/// <summary>
	/// Waveform analyzer wave range graphic item settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_WAVE_RANGE_DLL
	{
		public Int32 colorBack;
		public Int32 colorWaveLinePeak;
		public Int32 colorWaveLineCenter;
	}

	/// <summary>
	/// Waveform analyzer buddy text graphic item settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_BUDDY_TEXT_DLL
	{
		public Int32 colorText;
		public Int32 colorTextOutline;
		public Int16 nOutlineWidth;
		public Int16 nTranspFactor;
		public Int32 nAlignment;
		public Int32 bKeepVisible;
	}

	/// <summary>
	/// Waveform analyzer buddy picture graphic item settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WANALYZER_BUDDY_PICTURE_DLL
	{
		public Int32 colorTransp;
		public Int16 nTranspFactor;
		public Int32 nAlignment;
		public Int32 nResizeWidth;
		public Int32 nResizeHeight;
		public Int32 bKeepVisible;
	}

	/// <summary>
	/// Waveform scroller settings (marshalling twin of AudioSoundRecorderApi.WSCROLLER_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WSCROLLER_SETTINGS_DLL
	{
		public Int32 nStereoVisualizationMode;
		public Int32 colorWaveLinePeak;
		public Int32 colorWaveLineCenter;
		/// <summary>
		/// This Int16 at offset 12 is followed by two padding bytes, so colorWaveBackground sits at
		/// 16.
		/// </summary>
		public Int16 nWaveLineIntensityFactor;
		public Int32 colorWaveBackground;
		public Int32 bUseHalfColorsForPeaks;
		public Int32 bAppearance3d;
		public Int32 colorPositionLine;
		public Int32 colorBorder;
		public Int32 bPositionLineShow;
		public Int32 nPositionLineDashStyle;
		public Int16 nPositionLineWidth;
		public Int32 nPositionLineHighCap;
		public Int32 nPositionLineLowCap;
		public Int32 nPositionLineDashCap;
		public Int16 nPositionLineTranspFactor;
		public Int32 nGraphicItemsMask;
		public Int32 nUpdateSpeed;
		public Single fVerticalZoomFactor;
	}

	/// <summary>
	/// Graphic bar settings (marshalling twin of AudioSoundRecorderApi.GRAPHIC_BAR_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GRAPHIC_BAR_SETTINGS_DLL
	{
		public Int32 nOrientation;
		public Int32 bAppearance3d;
		public Int32 bSmoothing;
		public Int32 bAutomaticDrop;
		public Int32 colorStart;
		public Int32 colorEnd;
		public Int32 colorBackground;
		public Int32 nShape;
	}

	/// <summary>
	/// Enhanced spectrum general settings (marshalling twin of AudioSoundRecorderApi.SPECTR_ENH_GENERAL_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SPECTR_ENH_GENERAL_SETTINGS_DLL
	{
		public Int32 bAppearance3d;
		public Int32 nResolution;
		public Int32 nGraphType;
		public Int32 nFFTWindowType;
		public Int32 bFreqGridVisible;
		public Int32 bDbGridVisible;
		public Int32 bSubGridVisible;
		public Int32 bBackBitmapVisible;
		public Int32 bBackBitmapStretch;
		public Int32 colorBackground;
		public Int32 colorFreqGrid;
		public Int32 colorDbGrid;
		public Int32 colorSubGrid;
	}

	/// <summary>
	/// Enhanced spectrum rulers settings (marshalling twin of AudioSoundRecorderApi.SPECTR_ENH_RULERS_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SPECTR_ENH_RULERS_SETTINGS_DLL
	{
		public Int32 bLinearScale;
		public Int32 bScaleTopVisible;
		public Int32 bScaleBottomVisible;
		public Int32 bScaleLeftVisible;
		public Int32 bScaleRightVisible;
		public Int32 colorBackground;
		public Int32 colorTicks;
		public Int32 colorText;
	}

	/// <summary>
	/// Enhanced spectrum wave settings (marshalling twin of AudioSoundRecorderApi.SPECTR_ENH_WAVE_SETTINGS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SPECTR_ENH_WAVE_SETTINGS_DLL
	{
		/// <summary>
		/// The leading Int16 is followed by two padding bytes, so bClearSpectralViewOnEnd sits at
		/// offset 4.
		/// </summary>
		public Int16 nAreaTransparency;
		public Int32 bClearSpectralViewOnEnd;
		public Int32 colorLineTopLeftChan;
		public Int32 colorLineTopRightChan;
		public Int32 colorLineCoveredLeftChan;
		public Int32 colorLineCoveredRightChan;
		public Int32 colorAreaLeftChan;
		public Int32 colorAreaRightChan;
		public Int32 colorAreaCoveredLeftChan;
		public Int32 colorAreaCoveredRightChan;
		public Int32 colorVertLineSpectralView;
	}

	/// <summary>
	/// Audio jack description (mirrors Win32 KSJACK_DESCRIPTION; twin of AudioSoundRecorderApi.KSJACK_DESCRIPTION).
	/// Enum members (ConnectionType, GeoLocation, GenLocation, PortConnection) are plain 4-byte ints.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KSJACK_DESCRIPTION_DLL
	{
		public Int32 ChannelMapping;
		public Int32 color;
		public Int32 ConnectionType;
		public Int32 GeoLocation;
		public Int32 GenLocation;
		public Int32 PortConnection;
		public Int32 IsConnected;
	}

	/// <summary>
	/// VU meter feedback parameters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class VU_PARAMS_DESC
	{
		public Int32 colorBackground;
		public Int32 colorPeaks;
		public Int32 colorBands;
		/// <summary>
		/// This Int16 sits between Int32 fields, so bHasPeaks lands at offset 16 after two padding
		/// bytes. The trailing Int16 is padded out to a total of 24 bytes.
		/// </summary>
		public Int16 nBandType;
		public Int32 bHasPeaks;
		public Int16 nZoomPerc;
	}

	/// <summary>
	/// Spectrum feedback parameters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class SPECTR_PARAMS_DESC
	{
		public Int32 colorBackground;
		public Int32 colorPeaks;
		public Int32 colorBands;
		/// <summary>
		/// The layout matches VU_PARAMS_DESC: bHasPeaks at 16 and 24 bytes in all.
		/// </summary>
		public Int16 nBandsWidth;
		public Int32 bHasPeaks;
		public Int16 nZoomPerc;
	}

	/// <summary>
	/// Oscilloscope feedback parameters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class OSCILL_PARAMS_DESC
	{
		public Int32 colorBackground;
		public Int32 colorLine;
		public Int16 nLineWidth;
		/// <summary>
		/// The three Int16 fields sit at 8, 10 and 12 without gaps, and two trailing padding bytes
		/// make the size 16.
		/// </summary>
		public Int16 nType;
		public Int16 nZoomPerc;
	}

	/// <summary>
	/// Waveform feedback parameters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class WAVEFORM_DISPLAY_DESC
	{
		public Int32 colorBackground;
		public Int32 colorLine;
		/// <summary>
		/// The two trailing Int16 fields fill bytes 8-11, so the size is 12 with no padding.
		/// </summary>
		public Int16 nResolution;
		public Int16 nZoomPerc;
	}

	/// <summary>
	/// Recording / encoding parameters (WMA, OGG, MP3).
	/// Strings are fixed-size inline wchar_t[512] buffers (ByValTStr, CharSet.Unicode), including the terminating null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class RECORDING_DESC
	{
		/// <summary>
		/// The three Int16 fields take bytes 0-5, and natural alignment puts nEncodeWmaVBRQuality
		/// at 8. A C mirror must keep short here rather than int, or every later field shifts.
		/// </summary>
		public Int16 nEncodeFormatForCdRipping;
		public Int16 nEncodeFormatForRecording;
		public Int16 nEncodeWmaMode;
		public Int32 nEncodeWmaVBRQuality;
		public Int32 nEncodeWmaCBR;
		/// <summary>
		/// Two padding bytes follow this Int16, which puts fEncodeOggQuality at offset 20.
		/// </summary>
		public Int16 nEncodeOggMode;
		public Single fEncodeOggQuality;
		public Int32 nEncodeOggBitrate;
		public Int32 nEncodeOggResampleFreq;
		public Int32 bEncodeOggDownmix;
		public Int16 nEncodeMp3Mode;
		public Int16 nEncodeMp3Presets;
		public Int32 nEncodeMp3ABR;
		public Int32 nEncodeMp3CBR;
		public Int32 bEncodeMp3Downmix;
		public Int32 bCddbAddTagOnCdRipping;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeOggCustomString;
		/// <summary>
		/// Both custom strings are 1024-byte inline buffers, so a value of 512 characters or more
		/// is cut to fit with its terminating null. nEncodeWmaProfile follows them at byte offset
		/// 2104, and the whole class marshals as 2108 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeMp3CustomString;
		public Int32 nEncodeWmaProfile;
	}

	/// <summary>
	/// AAC encoding parameters.
	/// Strings are fixed-size inline wchar_t[512] buffers (ByValTStr, CharSet.Unicode), including the terminating null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class RECORDING_AAC_DESC
	{
		/// <summary>
		/// Two padding bytes follow nEncodeAacMode. fEncodeAacQuality sits at 4 and the string
		/// buffer at 12, for 1036 bytes in all.
		/// </summary>
		public Int16 nEncodeAacMode;
		public Single fEncodeAacQuality;
		public Int32 bEncodeAacWrapMp4;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeAacCustomString;
	}

	/// <summary>
	/// MP2 encoding parameters.
	/// Strings are fixed-size inline wchar_t[512] buffers (ByValTStr, CharSet.Unicode), including the terminating null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class RECORDING_MP2_DESC
	{
		/// <summary>
		/// Two padding bytes follow the Int16, and the string buffer starts at 12, for 1036 bytes
		/// in all.
		/// </summary>
		public Int16 nEncodeMp2Mode;
		public Int32 nEncodeMp2CBR;
		public Int32 bEncodeMp2Downmix;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeMp2CustomString;
	}

	/// <summary>
	/// Opus encoding parameters.
	/// Strings are fixed-size inline wchar_t[512] buffers (ByValTStr, CharSet.Unicode), including the terminating null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class RECORDING_OPUS_DESC
	{
		public Int16 nEncodeOpusMode;
		public Int32 nEncodeOpusBitrate;
		/// <summary>
		/// This Int16 at offset 8 is followed directly by the string buffer at 10, because wchar_t
		/// needs only 2-byte alignment. The 1034 bytes are rounded up to 1036.
		/// </summary>
		public Int16 nEncodeOpusDownmixMode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeOpusCustomString;
	}

	/// <summary>
	/// AAC+ encoding parameters.
	/// Strings are fixed-size inline wchar_t[512] buffers (ByValTStr, CharSet.Unicode), including the terminating null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class RECORDING_AACP_DESC
	{
		/// <summary>
		/// The Int32 at 4 is followed by the string buffer at 8, for 1032 bytes with no trailing
		/// padding.
		/// </summary>
		public Int16 nEncodeMode;
		public Int32 nEncodeBitrate;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string strEncodeCustomString;
	}

	/// <summary>
	/// Encoding modes of the PCM-like formats.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class ENCODING_MODES_DESC
	{
		/// <summary>
		/// Thirteen Int16 fields and nothing wider give 26 bytes with 2-byte alignment and no
		/// padding.
		/// </summary>
		public Int16 nWavMode;
		public Int16 nW64Mode;
		public Int16 nAIFFMode;
		public Int16 nAUMode;
		public Int16 nPAFMode;
		public Int16 nSVXMode;
		public Int16 nNISTMode;
		public Int16 nVOCMode;
		public Int16 nIRCAMMode;
		public Int16 nPVFMode;
		public Int16 nCAFMode;
		public Int16 nRAWMode;
		public Int16 nFLACMode;
	}
}
