/* The marshalling structures of namespace JalteBex (Structs.cs), laid out as the library passes them */
#ifndef STRUCTS_H
#define STRUCTS_H
#include <stdint.h>

typedef struct {
	int32_t lfHeight;
	int32_t lfWidth;
	int32_t lfEscapement;
	int32_t lfOrientation;
	int32_t lfWeight;
	uint8_t lfItalic;
	uint8_t lfUnderline;
	uint8_t lfStrikeOut;
	uint8_t lfCharSet;
	uint8_t lfOutPrecision;
	uint8_t lfClipPrecision;
	uint8_t lfQuality;
	uint8_t lfPitchAndFamily;
} ADJ_LOGFONT_DLL;

typedef struct {
	int32_t lfHeight;
	int32_t lfWidth;
	int32_t lfEscapement;
	int32_t lfOrientation;
	int32_t lfWeight;
	uint8_t lfItalic;
	uint8_t lfUnderline;
	uint8_t lfStrikeOut;
	uint8_t lfCharSet;
	uint8_t lfOutPrecision;
	uint8_t lfClipPrecision;
	uint8_t lfQuality;
	uint8_t lfPitchAndFamily;
	uint16_t lfFaceName[32];
} LOGFONT;

typedef struct {
	int32_t bAppearance3d;
	int32_t nResolution;
	float fHorizontalZoomFactor;
	float fVerticalZoomFactor;
	int16_t nPositionLineWidth;
	int32_t nPositionLineDashStyle;
	int32_t colorPositionLine;
	int32_t bPlaybackLineVisible;
	int16_t nPlaybackLineWidth;
	int32_t nPlaybackLineDashStyle;
	int32_t colorPlaybackLine;
	int32_t nPositionLineHighCap;
	int32_t nPositionLineLowCap;
	int32_t nPositionLineDashCap;
	int16_t nPositionLineTranspFactor;
	int32_t nPlaybackLineHighCap;
	int32_t nPlaybackLineLowCap;
	int32_t nPlaybackLineDashCap;
	int16_t nPlaybackLineTranspFactor;
	int32_t bVerticalLinesOnTimeRuler;
	int32_t bAutoRefresh;
} WANALYZER_GENERAL_SETTINGS_DLL;

typedef struct {
	int32_t nAmplitudeScale;
	int32_t bVisibleLeft;
	int32_t bTicksLeft;
	int32_t bVisibleRight;
	int32_t bTicksRight;
	int32_t bVisibleTop;
	int32_t bTicksTop;
	int32_t bVisibleBottom;
	int32_t bTicksBottom;
	int32_t colorBackground;
	int32_t colorTicks;
	int32_t colorText;
	int16_t nTopRulerHeightInPix;
	int16_t nBottomRulerHeightInPix;
	int16_t nVertRulerWidthInPix;
	float fTimeTicksFrequencyInPix;
} WANALYZER_RULERS_SETTINGS_DLL;

typedef struct {
	int16_t nHeightInPixels;
	int32_t nType;
	int32_t nGraphicItemsMask;
	int32_t bVisibleTop;
	int32_t bVisibleBottom;
	int32_t colorBackground;
	int32_t colorThumb;
	int32_t colorVisibleRange;
	int32_t nVisibleRangeType;
	int16_t nVisibleRangeTranspGlassFactor;
	int16_t nVisibleRangeLinesWidth;
	int32_t bEnabledDuringPlayback;
	int32_t nTransparentGlassType;
	int16_t nTransparentGlassPos3D;
	int32_t bTransparentGlassInvert3D;
} WANALYZER_SCROLLBARS_SETTINGS_DLL;

typedef struct {
	int32_t nStereoVisualizationMode;
	int32_t colorWaveLinePeak;
	int32_t colorWaveLineCenter;
	int16_t nWaveLineIntensityFactor;
	int32_t colorWaveBackground;
	int32_t bUseHalfColorsForPeaks;
	int16_t nSelectionMode;
	int32_t colorWaveLineSelPeak;
	int32_t colorWaveLineSelCenter;
	int32_t colorWaveSelBackground;
	int32_t colorTransparentGlass;
	int16_t nTransparentGlassFactor;
	int32_t colorVolumeLevelLine;
	int32_t colorTimeLine;
	int32_t nTransparentGlassType;
	int16_t nTransparentGlassPos3D;
	int32_t bTransparentGlassInvert3D;
	int32_t bDrawLinesOverWave;
} WANALYZER_WAVEFORM_SETTINGS_DLL;

typedef struct {
	int32_t color;
	int32_t nDashStyle;
	int16_t nWidth;
	int16_t nTranspFactor;
	int32_t nHighCap;
	int32_t nLowCap;
	int32_t nDashCap;
} WANALYZER_VERTICAL_LINE_DLL;

typedef struct {
	int32_t color;
	int32_t nChannel;
	int32_t nDashStyle;
	int16_t nHeightInPix;
	int16_t nTranspFactor;
	int16_t nVertPosInPerc;
	int32_t nLeftCap;
	int32_t nRightCap;
	int32_t nDashCap;
} WANALYZER_HORIZONTAL_LINE_DLL;

typedef struct {
	int32_t colorBack;
	int32_t colorWaveLinePeak;
	int32_t colorWaveLineCenter;
} WANALYZER_WAVE_RANGE_DLL;

typedef struct {
	int32_t colorText;
	int32_t colorTextOutline;
	int16_t nOutlineWidth;
	int16_t nTranspFactor;
	int32_t nAlignment;
	int32_t bKeepVisible;
} WANALYZER_BUDDY_TEXT_DLL;

typedef struct {
	int32_t colorTransp;
	int16_t nTranspFactor;
	int32_t nAlignment;
	int32_t nResizeWidth;
	int32_t nResizeHeight;
	int32_t bKeepVisible;
} WANALYZER_BUDDY_PICTURE_DLL;

typedef struct {
	int32_t nStereoVisualizationMode;
	int32_t colorWaveLinePeak;
	int32_t colorWaveLineCenter;
	int16_t nWaveLineIntensityFactor;
	int32_t colorWaveBackground;
	int32_t bUseHalfColorsForPeaks;
	int32_t bAppearance3d;
	int32_t colorPositionLine;
	int32_t colorBorder;
	int32_t bPositionLineShow;
	int32_t nPositionLineDashStyle;
	int16_t nPositionLineWidth;
	int32_t nPositionLineHighCap;
	int32_t nPositionLineLowCap;
	int32_t nPositionLineDashCap;
	int16_t nPositionLineTranspFactor;
	int32_t nGraphicItemsMask;
	int32_t nUpdateSpeed;
	float fVerticalZoomFactor;
} WSCROLLER_SETTINGS_DLL;

typedef struct {
	int32_t nOrientation;
	int32_t bAppearance3d;
	int32_t bSmoothing;
	int32_t bAutomaticDrop;
	int32_t colorStart;
	int32_t colorEnd;
	int32_t colorBackground;
	int32_t nShape;
} GRAPHIC_BAR_SETTINGS_DLL;

typedef struct {
	int32_t bAppearance3d;
	int32_t nResolution;
	int32_t nGraphType;
	int32_t nFFTWindowType;
	int32_t bFreqGridVisible;
	int32_t bDbGridVisible;
	int32_t bSubGridVisible;
	int32_t bBackBitmapVisible;
	int32_t bBackBitmapStretch;
	int32_t colorBackground;
	int32_t colorFreqGrid;
	int32_t colorDbGrid;
	int32_t colorSubGrid;
} SPECTR_ENH_GENERAL_SETTINGS_DLL;

typedef struct {
	int32_t bLinearScale;
	int32_t bScaleTopVisible;
	int32_t bScaleBottomVisible;
	int32_t bScaleLeftVisible;
	int32_t bScaleRightVisible;
	int32_t colorBackground;
	int32_t colorTicks;
	int32_t colorText;
} SPECTR_ENH_RULERS_SETTINGS_DLL;

typedef struct {
	int16_t nAreaTransparency;
	int32_t bClearSpectralViewOnEnd;
	int32_t colorLineTopLeftChan;
	int32_t colorLineTopRightChan;
	int32_t colorLineCoveredLeftChan;
	int32_t colorLineCoveredRightChan;
	int32_t colorAreaLeftChan;
	int32_t colorAreaRightChan;
	int32_t colorAreaCoveredLeftChan;
	int32_t colorAreaCoveredRightChan;
	int32_t colorVertLineSpectralView;
} SPECTR_ENH_WAVE_SETTINGS_DLL;

typedef struct {
	int32_t ChannelMapping;
	int32_t color;
	int32_t ConnectionType;
	int32_t GeoLocation;
	int32_t GenLocation;
	int32_t PortConnection;
	int32_t IsConnected;
} KSJACK_DESCRIPTION_DLL;

typedef struct {
	int32_t colorBackground;
	int32_t colorPeaks;
	int32_t colorBands;
	int16_t nBandType;
	int32_t bHasPeaks;
	int16_t nZoomPerc;
} VU_PARAMS_DESC;

typedef struct {
	int32_t colorBackground;
	int32_t colorPeaks;
	int32_t colorBands;
	int16_t nBandsWidth;
	int32_t bHasPeaks;
	int16_t nZoomPerc;
} SPECTR_PARAMS_DESC;

typedef struct {
	int32_t colorBackground;
	int32_t colorLine;
	int16_t nLineWidth;
	int16_t nType;
	int16_t nZoomPerc;
} OSCILL_PARAMS_DESC;

typedef struct {
	int32_t colorBackground;
	int32_t colorLine;
	int16_t nResolution;
	int16_t nZoomPerc;
} WAVEFORM_DISPLAY_DESC;

typedef struct {
	int16_t nEncodeFormatForCdRipping;
	int16_t nEncodeFormatForRecording;
	int16_t nEncodeWmaMode;
	int32_t nEncodeWmaVBRQuality;
	int32_t nEncodeWmaCBR;
	int16_t nEncodeOggMode;
	float fEncodeOggQuality;
	int32_t nEncodeOggBitrate;
	int32_t nEncodeOggResampleFreq;
	int32_t bEncodeOggDownmix;
	int16_t nEncodeMp3Mode;
	int16_t nEncodeMp3Presets;
	int32_t nEncodeMp3ABR;
	int32_t nEncodeMp3CBR;
	int32_t bEncodeMp3Downmix;
	int32_t bCddbAddTagOnCdRipping;
	uint16_t strEncodeOggCustomString[512];
	uint16_t strEncodeMp3CustomString[512];
	int32_t nEncodeWmaProfile;
} RECORDING_DESC;

typedef struct {
	int16_t nEncodeAacMode;
	float fEncodeAacQuality;
	int32_t bEncodeAacWrapMp4;
	uint16_t strEncodeAacCustomString[512];
} RECORDING_AAC_DESC;

typedef struct {
	int16_t nEncodeMp2Mode;
	int32_t nEncodeMp2CBR;
	int32_t bEncodeMp2Downmix;
	uint16_t strEncodeMp2CustomString[512];
} RECORDING_MP2_DESC;

typedef struct {
	int16_t nEncodeOpusMode;
	int32_t nEncodeOpusBitrate;
	int16_t nEncodeOpusDownmixMode;
	uint16_t strEncodeOpusCustomString[512];
} RECORDING_OPUS_DESC;

typedef struct {
	int16_t nEncodeMode;
	int32_t nEncodeBitrate;
	uint16_t strEncodeCustomString[512];
} RECORDING_AACP_DESC;

typedef struct {
	int16_t nWavMode;
	int16_t nW64Mode;
	int16_t nAIFFMode;
	int16_t nAUMode;
	int16_t nPAFMode;
	int16_t nSVXMode;
	int16_t nNISTMode;
	int16_t nVOCMode;
	int16_t nIRCAMMode;
	int16_t nPVFMode;
	int16_t nCAFMode;
	int16_t nRAWMode;
	int16_t nFLACMode;
} ENCODING_MODES_DESC;

#endif
