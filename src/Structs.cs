/*
 * Declares the value types that callers and the recorder exchange for jack and device
 * descriptions, display settings, VST effect information and wave formats. Every type is a struct
 * of public fields with no methods or constructors. A default instance therefore holds zeros,
 * false values, Color.Empty and each enum's zero value. None sets a StructLayout, so C# gives them
 * sequential layout, and a marshaled struct keeps its fields in declaration order. Reordering
 * fields or changing a field's type changes that layout.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// CoreAudioDevices.JackDescriptorGet fills this for one endpoint and jack index. The tests
    /// read back IsConnected, a color.G of 255 and a 3.5 mm connection type.
    /// </summary>
    public struct KSJACK_DESCRIPTION
    {
         public int ChannelMapping;
         public Color color;
         public EPcxConnectionType ConnectionType;
         public EPcxGeoLocation GeoLocation;
         public EPcxGenLocation GenLocation;
         public EPxcPortConnection PortConnection;
         public bool IsConnected; 
    }

    /// <summary>
    /// Mirrors WANALYZER_BUDDY_TEXT: both carry a transparency factor, an enumBuddyAlignment and a
    /// bKeepVisible flag, so code that handles alignment and visibility can treat the two alike.
    /// </summary>
    public struct WANALYZER_BUDDY_PICTURE
    {
        public Color colorTransp;
        public Int16 nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public int nResizeWidth;
        public int nResizeHeight;
        public bool bKeepVisible;
    }

    /// <summary>
    /// The three SPECTR_ENH structs split the enhanced spectrum settings into general, ruler and
    /// wave groups. The general colorBackground and the ruler colorBackground are separate fields,
    /// set independently.
    /// </summary>
    public struct SPECTR_ENH_GENERAL_SETTINGS
    {
        public bool bAppearance3d;
        public int nResolution;
        public enumSpectrumEnhTypes nGraphType;
        public enumSpectrumEnhWindowTypes nFFTWindowType;
        public bool bFreqGridVisible;
        public bool bDbGridVisible;
        public bool bSubGridVisible;
        public bool bBackBitmapVisible;
        public bool bBackBitmapStretch;
        public Color colorBackground;
        public Color colorFreqGrid;
        public Color colorDbGrid;
        public Color colorSubGrid;
    }

    public struct SPECTR_ENH_RULERS_SETTINGS
    {
        public bool bLinearScale;
        public bool bScaleTopVisible;
        public bool bScaleBottomVisible;
        public bool bScaleLeftVisible;
        public bool bScaleRightVisible;
        public Color colorBackground;
        public Color colorTicks;
        public Color colorText;
    }

    public struct SPECTR_ENH_WAVE_SETTINGS
    {
        public Int16 nAreaTransparency;
        public bool bClearSpectralViewOnEnd;
        /// <summary>
        /// Per-channel colors come in left and right pairs for the top line, covered line, area and
        /// covered area. colorVertLineSpectralView has no channel split.
        /// </summary>
        public Color colorLineTopLeftChan;
        public Color colorLineTopRightChan;
        public Color colorLineCoveredLeftChan;
        public Color colorLineCoveredRightChan;
        public Color colorAreaLeftChan;
        public Color colorAreaRightChan;
        public Color colorAreaCoveredLeftChan;
        public Color colorAreaCoveredRightChan;
        public Color colorVertLineSpectralView;
    }

    /// <summary>
    /// All eight fields are 32-bit ints, so the struct has no padding and marshals as a flat block
    /// of ints.
    /// </summary>
    public struct VstEffectInfo
    {
        public int nRegisteredUniqueID;
        public int nVersion;
        public int nVstVersion;
        public int nVstMaxSupportedVersion;
        public int nInputChannels;
        public int nOutputChannels;
        public int nInitialDelay;
        public int ptrUnderlyingAEffect;
       
    }

    public struct VstEditorInfo
    {
        public bool bIsEditorAvailable;
        public bool bIsEditorVisible;
        /// <summary>
        /// Editor position and size are Int16, so coordinates outside -32768 to 32767 cannot be
        /// stored.
        /// </summary>
        public Int16 nEditorLeft;
        public Int16 nEditorTop;
        public Int16 nEditorWidth;
        public Int16 nEditorHeight;
    }

    public struct WANALYZER_BUDDY_TEXT
    {
        public Color colorText;
        public Color colorTextOutline;
        public Int16 nOutlineWidth;
        public Int16 nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public bool bKeepVisible;
    }

    /// <summary>
    /// Position and playback lines have parallel field sets: width, dash style, color, high cap,
    /// low cap, dash cap and transparency factor. Only the playback line has a visibility flag
    /// here.
    /// </summary>
    public struct WANALYZER_GENERAL_SETTINGS
    {
        public bool bAppearance3d;
        public enumAnalyzerResolutions nResolution;
        public float fHorizontalZoomFactor;
        public float fVerticalZoomFactor;
        public Int16 nPositionLineWidth;
        public enumWaveformLineDashStyles nPositionLineDashStyle;
        public Color colorPositionLine;
        public bool bPlaybackLineVisible;
        public Int16 nPlaybackLineWidth;
        public enumWaveformLineDashStyles nPlaybackLineDashStyle;
        public Color colorPlaybackLine;
        public enumLineCaps nPositionLineHighCap;
        public enumLineCaps nPositionLineLowCap;
        public enumLineDashCaps nPositionLineDashCap;
        public Int16 nPositionLineTranspFactor;
        public enumLineCaps nPlaybackLineHighCap;
        public enumLineCaps nPlaybackLineLowCap;
        public enumLineDashCaps nPlaybackLineDashCap;
        public Int16 nPlaybackLineTranspFactor;
        public bool bVerticalLinesOnTimeRuler;
        public bool bAutoRefresh;
    }

    /// <summary>
    /// Unlike WANALYZER_VERTICAL_LINE, a horizontal line names a channel and a vertical position in
    /// percent, and its caps are left and right rather than high and low.
    /// </summary>
    public struct WANALYZER_HORIZONTAL_LINE
    {
        public Color color;
        public enumHorizontalLineChannel nChannel;
        public enumWaveformLineDashStyles nDashStyle;
        public Int16 nHeightInPix;
        public Int16 nTranspFactor;
        public Int16 nVertPosInPerc;
        public enumLineCaps nLeftCap;
        public enumLineCaps nRightCap;
        public enumLineDashCaps nDashCap;
    }

    /// <summary>
    /// Each of the four rulers has its own visibility flag and a separate ticks flag. Sizes are in
    /// pixels: one height per horizontal ruler and a single width field for the vertical ones.
    /// fTimeTicksFrequencyInPix is a float, so tick spacing need not be a whole number of pixels.
    /// </summary>
    public struct WANALYZER_RULERS_SETTINGS
    {
        public enumVolumeScales nAmplitudeScale;

        public Boolean bVisibleLeft;
        public Boolean bTicksLeft;
        public Boolean bVisibleRight;
        public Boolean bTicksRight;
        public Boolean bVisibleTop;
        public Boolean bTicksTop;
        public Boolean bVisibleBottom;
        public Boolean bTicksBottom;
        public Color colorBackground;
        public Color colorTicks;
        public Color colorText;
        public short nTopRulerHeightInPix;
        public short nBottomRulerHeightInPix;
        public short nVertRulerWidthInPix;
        public float fTimeTicksFrequencyInPix;
    };

    /// <summary>
    /// Top and bottom scrollbars share one height and one type and differ only in their visibility
    /// flags.
    /// </summary>
    public struct WANALYZER_SCROLLBARS_SETTINGS
    {
        public short nHeightInPixels;
        public enumWaveScrollbarType nType;
        public enumGraphicItemMaskValues nGraphicItemsMask;
        public Boolean bVisibleTop;
        public Boolean bVisibleBottom;
        public Color colorBackground;
        public Color colorThumb;
        public Color colorVisibleRange;
        public enumScrollbarWaveVisibleRangeType nVisibleRangeType;
        public short nVisibleRangeTranspGlassFactor;
        public short nVisibleRangeLinesWidth;
        public Boolean bEnabledDuringPlayback;
        /// <summary>
        /// The glass type, 3D position and invert flag also appear in WANALYZER_WAVEFORM_SETTINGS,
        /// so the scrollbar and the waveform each keep their own glass settings.
        /// </summary>
        public enumTranspGlassType nTransparentGlassType;
        public short nTransparentGlassPos3D;
        public Boolean bTransparentGlassInvert3D;
    };

    public struct WANALYZER_VERTICAL_LINE
    {
        public Color color;
        public enumWaveformLineDashStyles nDashStyle;
        public short nWidth;
        public short nTranspFactor;
        public enumLineCaps nHighCap;
        public enumLineCaps nLowCap;
        public enumLineDashCaps nDashCap;
    };

    public struct WANALYZER_WAVEFORM_SETTINGS
    {
        public enumWaveformStereoModes nStereoVisualizationMode;
        /// <summary>
        /// Normal and selected ranges each have a peak line, a center line and a background color.
        /// WANALYZER_WAVE_RANGE uses the same three-color split for a single range.
        /// </summary>
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public Color colorWaveBackground;
        public Boolean bUseHalfColorsForPeaks;
        public enumWaveformSelectionMode nSelectionMode;
        public Color colorWaveLineSelPeak;
        public Color colorWaveLineSelCenter;
        public Color colorWaveSelBackground;
        public Color colorTransparentGlass;
        public short nTransparentGlassFactor;
        public Color colorVolumeLevelLine;
        public Color colorTimeLine;
        public enumTranspGlassType nTransparentGlassType;
        public short nTransparentGlassPos3D;
        public Boolean bTransparentGlassInvert3D;
        public Boolean bDrawLinesOverWave;
    };

    public struct WANALYZER_WAVE_RANGE
    {
        public Color colorBack;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
    };

    /// <summary>
    /// Follows the Windows WAVEFORMATEX field order. For PCM the derived fields follow from the
    /// others: 44100 Hz, 2 channels and 16 bits give nBlockAlign = 2 * 16 / 8 = 4 and
    /// nAvgBytesPerSec = 44100 * 4 = 176400. cbSize counts extra format bytes after the structure
    /// and is 0 for plain PCM.
    /// </summary>
    public struct WAVEFORMATEX
    {
        public short wFormatTag;
        public short nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public short nBlockAlign;
        public short wBitsPerSample;
        public short cbSize;
    };

    public struct WAVEFORM_ANALYZER_SETTINGS
    {
        public Boolean bAppearance3d;
        public Color colorWaveLine;
        public Color colorWaveBackground;
        public Color colorWavePositionLine;
        public Color colorWavePlaybackLine;
        public Color colorRulersBackground;
        public Color colorRulersLines;
        public Color colorRulersText;
        public Color colorScrollbarsBackground;
        public Color colorScrollbarsThumb;
        public Boolean bRulerAmplitudeVisibleLeft;
        public Boolean bRulerAmplitudeVisibleRight;
        public Boolean bRulerTimeVisibleTop;
        public Boolean bRulerTimeVisibleBottom;
        public Boolean bScrollbarVisibleTop;
        public Boolean bScrollbarVisibleBottom;
        public enumAnalyzerResolutions nResolution;
        public float fZoomFactor;
        public enumWaveformStereoModes nStereoVisualizationMode;
        public enumWaveformLineModes nWavePositionLineType;
        public enumWaveformLineModes nWavePlaybackLineType;
        public Boolean bWavePlaybackLineVisible;
    };

    /// <summary>
    /// Repeats every field of WAVEFORM_ANALYZER_SETTINGS in the same order, with fZoomFactor
    /// renamed fHorizontalZoomFactor, so the shared leading fields sit at the same offsets. It then
    /// appends vertical zoom, volume and time line colors, half-color peaks, a scale type and
    /// bInvalidateAll.
    /// </summary>
    public struct WAVEFORM_ANALYZER_SETTINGS_2
    {
        public Boolean bAppearance3d;
        public Color colorWaveLine;
        public Color colorWaveBackground;
        public Color colorWavePositionLine;
        public Color colorWavePlaybackLine;
        public Color colorRulersBackground;
        public Color colorRulersLines;
        public Color colorRulersText;
        public Color colorScrollbarsBackground;
        public Color colorScrollbarsThumb;
        public Boolean bRulerAmplitudeVisibleLeft;
        public Boolean bRulerAmplitudeVisibleRight;
        public Boolean bRulerTimeVisibleTop;
        public Boolean bRulerTimeVisibleBottom;
        public Boolean bScrollbarVisibleTop;
        public Boolean bScrollbarVisibleBottom;
        public enumAnalyzerResolutions nResolution;
        public float fHorizontalZoomFactor;
        public enumWaveformStereoModes nStereoVisualizationMode;
        public enumWaveformLineModes nWavePositionLineType;
        public enumWaveformLineModes nWavePlaybackLineType;
        public Boolean bWavePlaybackLineVisible;
        public float fVerticalZoomFactor;
        public Color colorVolumeLevelLine;
        public Color colorTimeLine;
        public Boolean bUseHalfColorsForPeaks;
        public enumVolumeScales nScaleType;
        public Boolean bInvalidateAll;
    };

    public struct WAVEFORM_SCROLLER_SETTINGS
    {
        public Boolean bAppearance3d;
        public Color colorBackground;
        public Color colorWaveform;
        public Color colorPositionLine;
        public Color colorBorder;
        public short nPositionLineWidth;
        public enumWaveformLineModes nPositionLineType;
        public Boolean bUseHalfColorsForPeaks;
        public enumWaveformStereoModes nStereoVisualizationMode;
        public Boolean bPositionLineShow;
        public Boolean bVerticalLinesShow;
        public enumWaveScrollerAutoUpdate nUpdateSpeed;
    };

    /// <summary>
    /// Covers much of WAVEFORM_SCROLLER_SETTINGS in a different field order. Peak and center colors
    /// replace a single waveform color, and dash style, caps and transparency replace
    /// nPositionLineType. Values must therefore be mapped field by field, not copied between the
    /// two.
    /// </summary>
    public struct WSCROLLER_SETTINGS
    {
        public enumWaveformStereoModes nStereoVisualizationMode;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public Color colorWaveBackground;
        public Boolean bUseHalfColorsForPeaks;
        public Boolean bAppearance3d;
        public Color colorPositionLine;
        public Color colorBorder;
        public Boolean bPositionLineShow;
        public enumWaveformLineDashStyles nPositionLineDashStyle;
        public short nPositionLineWidth;
        public enumLineCaps nPositionLineHighCap;
        public enumLineCaps nPositionLineLowCap;
        public enumLineDashCaps nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        public enumGraphicItemMaskValues nGraphicItemsMask;
        public enumWaveScrollerAutoUpdate nUpdateSpeed;
        public float fVerticalZoomFactor;
    };

    /// <summary>
    /// Follows the Win32 LOGFONT field order and widths up to lfPitchAndFamily. A negative lfHeight
    /// asks for a character height, a positive one a cell height, and 0 a default size.
    /// lfEscapement and lfOrientation are in tenths of a degree, so 900 means 90 degrees. lfWeight
    /// 400 is normal and 700 bold, and the byte flags are nonzero for true.
    /// </summary>
    public struct ADJ_LOGFONT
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
    }

    /// <summary>
    /// Waveform analyzer Curve Designer display settings
    /// </summary>
    public struct CURVE_DESIGNER_SETTINGS
    {
        /// <summary>
        /// MarshalAs(UnmanagedType.Bool) requests the 4-byte Win32 BOOL, the same form a bool field
        /// takes by default when a struct is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool bAppearance3d;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bFadeIn; //Fade out or faide in
        public System.Drawing.Color colorCurveLine;
        public System.Drawing.Color colorBackground;
        public System.Drawing.Color colorHandles;
        public System.Drawing.Color colorHandlesBorder;
        public System.Drawing.Color colorHandleLines;
        public System.Drawing.Color colorBorder;
        public Int16 nCurveLineWidth; //2 to 10
        [MarshalAs(UnmanagedType.Bool)]
        public bool bHandleLinesVisible;
    }

    /// <summary>
    /// Graphic Bar display settings
    /// </summary>
    public struct GRAPHIC_BAR_SETTINGS
    {
        public enumGraphicBarOrientations nOrientation;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bAppearance3d;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bSmoothing;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bAutomaticDrop;
        public System.Drawing.Color colorStart;
        public System.Drawing.Color colorEnd;
        public System.Drawing.Color colorBackground;
        public enumGraphicBarShapes nShape;
    }
}
