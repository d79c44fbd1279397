using System;
using System.Drawing;

namespace AudioSoundRecorderApi
{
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

    public struct WANALYZER_BUDDY_PICTURE
    {
        public Color colorTransp;
        public Int16 nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public int nResizeWidth;
        public int nResizeHeight;
        public bool bKeepVisible;
    }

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
}
