using System;
using System.Drawing;

namespace AudioSoundRecorderApi
{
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

    public enum enumAIFFEncodeModes
    {
        AIFF_ENCODE_PCM_U8,//	Linear 8 bit unsigned integer PCM.
        AIFF_ENCODE_PCM_S8,//	Linear 8 bit signed integer PCM.
        AIFF_ENCODE_PCM_S16,//	Linear 16 bit signed integer PCM.
        AIFF_ENCODE_PCM_S24,//	Linear 24 bit signed integer PCM.
        AIFF_ENCODE_PCM_S32,//	Linear 32 bit signed integer PCM.
        AIFF_ENCODE_FLOAT32,//	32-bit floating point.
        AIFF_ENCODE_G711_ULAW,//	G711 ULAW 8 bit. Encode-only, non-seekable file writer.
        AIFF_ENCODE_G711_ALAW,//	G711 ALAW 8 bit. Encode-only, non-seekable file writer.
        AIFF_ENCODE_GSM_610//	GSM 610 10:1 lossy. Encode-only, non-seekable file writer.
    };

    public enum enumAUEncodeModes
    {
        AU_ENCODE_PCM_S8,//	Linear 8 bit signed integer PCM.
        AU_ENCODE_PCM_S16,//	Linear 16 bit signed integer PCM.
        AU_ENCODE_PCM_S24,//	Linear 24 bit signed integer PCM.
        AU_ENCODE_PCM_S32,//	Linear 32 bit signed integer PCM.
        AU_ENCODE_FLOAT32,//	32-bit floating point.
        AU_ENCODE_G711_ULAW,//	G711 ULAW 8 bit.Encode - only, non - seekable file writer.
        AU_ENCODE_G711_ALAW,//	G711 ALAW 8 bit.Encode - only, non - seekable file writer.
        AU_ENCODE_G721_ADPCM_32,//	G721 ADPCM 32kbits/s. Encode-only, non-seekable file writer.
        AU_ENCODE_G723_ADPCM_24,//	G723 ADPCM 24kbits/s. Encode-only, non-seekable file writer.
        AU_ENCODE_G723_ADPCM_40//	G723 FPCM 40kbits/s.Encode - only, non - seekable file writer.
    };

    public enum enumAacEncodeModes
    {
        AAC_ENCODE_VBR_QUALITY,
        AAC_ENCODE_CUSTOM
    };

    public enum enumAacPlusEncodeModes
    {
        AACPLUS_ENCODE_MPEG4_LC,
        AACPLUS_ENCODE_MPEG4_HE,
        AACPLUS_ENCODE_MPEG4_HE_V2,
        AACPLUS_ENCODE_CUSTOM
    };

    public enum enumAcmEncodeModes
    {
        ACM_ENCODE_USE_CODEC_INDEX,
        ACM_ENCODE_USE_WAV_FORMAT
    };

    public enum enumAnalyzerResolutions
    {
        WAVEANALYZER_RES_MINIMUM = 100,
        WAVEANALYZER_RES_VERY_LOW,
        WAVEANALYZER_RES_LOW,
        WAVEANALYZER_RES_MIDDLE,
        WAVEANALYZER_RES_HIGH,
        WAVEANALYZER_RES_VERY_HIGH,
        WAVEANALYZER_RES_MAXIMUM
    };

    public enum enumAsioChannelModes
    {
        ASIO_CHANNEL_MODE_MULTI,
        ASIO_CHANNEL_MODE_STEREO,
        ASIO_CHANNEL_MODE_MIRROR
    };

    public enum enumAsioRecordMonoToStereoMode
    {
        ASIO_REC_MONO_BOTH_CHANS,
        ASIO_REC_MONO_LEFT_CHAN,
        ASIO_REC_MONO_RIGHT_CHAN
    };

    public enum enumBassModules
    {
        MODULE_BASS,
        MODULE_BASS_FX,
        MODULE_BASS_CD,
        MODULE_BASS_ENC,
        MODULE_BASS_MIX,
        MODULE_BASS_WMA,
        MODULE_BASS_MIDI,
        MODULE_BASS_VST,
        MODULE_BASS_FLAC,
        MODULE_BASS_AAC,
        MODULE_BASS_AC3,
        MODULE_BASS_WAVPACK,
        MODULE_BASS_ALAC,
        MODULE_BASS_APE,
        MODULE_BASS_MPC,
        MODULE_BASS_SPX,
        MODULE_BASS_WASAPI = 17,
        MODULE_BASS_OPUS
    };

    public enum enumBassPluginStreamCreateFuncs
    {
        BASS_PLUGIN_STREAM_CREATE_FILE,
        BASS_PLUGIN_STREAM_CREATE_URL
    }

    public enum enumBitmapModes
    {
        BITMAP_MODE_TOP_LEFT,
        BITMAP_MODE_CENTER,
        BITMAP_MODE_STRETCH,
        BITMAP_MODE_TILE
    };

    public enum enumBuddyAlignment
    {
        BUDDY_ALIGN_LEFT_TOP,
        BUDDY_ALIGN_CENTER_TOP,
        BUDDY_ALIGN_RIGHT_TOP,
        BUDDY_ALIGN_LEFT_MIDDLE,
        BUDDY_ALIGN_CENTER_MIDDLE,
        BUDDY_ALIGN_RIGHT_MIDDLE,
        BUDDY_ALIGN_LEFT_BOTTOM,
        BUDDY_ALIGN_CENTER_BOTTOM,
        BUDDY_ALIGN_RIGHT_BOTTOM
    };

    public enum enumCAFEncodeModes
    {
        CAF_ENCODE_PCM_S8,//	Linear 8 bit signed integer PCM.
        CAF_ENCODE_PCM_S16,//	Linear 16 bit signed integer PCM.
        CAF_ENCODE_PCM_S24,//	Linear 24 bit signed integer PCM.
        CAF_ENCODE_PCM_S32,//	Linear 32 bit signed integer PCM.
        CAF_ENCODE_FLOAT32,//	32-bit floating point.
        CAF_ENCODE_G711_ULAW,//	G711 ULAW 8 bit.Encode-only, non-seekable file writer.
        CAF_ENCODE_G711_ALAW//	G711 ALAW 8 bit.Encode-only, non-seekable file writer.
    };

    public enum enumCdActions
    {
        CD_ACTION_OPEN,
        CD_ACTION_CLOSE
    };

    public enum enumCdCoverSizes
    {
        CD_COVER_SIZE_SMALL,
        CD_COVER_SIZE_MEDIUM,
        CD_COVER_SIZE_LARGE
    };

    public enum enumCdIdCodes
    {
        CD_IDENTIF_TEXT,
        CD_IDENTIF_CDDB,
        CD_IDENTIF_MS,
        CD_IDENTIF_UPC,
        CD_IDENTIF_MUSICBRAINZ
    };

    public enum enumCdStatus
    {
        CD_STATUS_OPEN,
        CD_STATUS_CLOSED,
        CD_STATUS_READY,
        CD_STATUS_BUSY
    };

    public enum enumCddbAlbumInfo
    {
        CDDB_ALBUM_TITLE,
        CDDB_ALBUM_ARTIST,
        CDDB_ALBUM_YEAR,
        CDDB_ALBUM_GENRE,
        CDDB_ALBUM_CLIENT_INFO
    };

    public enum enumCommonDialogInfo
    {
        COMMON_DLG_FULLPATHNAME,
        COMMON_DLG_PATH,
        COMMON_DLG_FILENAME,
        COMMON_DLG_FILENAME_NOEXT,
        COMMON_DLG_EXT,
        COMMON_DLG_FILTER_INDEX
    };

    public enum enumComponentTypes
    {
        COMPONENTTYPE_DST_DIGITAL,
        COMPONENTTYPE_DST_LINE,
        COMPONENTTYPE_DST_MONITOR,
        COMPONENTTYPE_DST_SPEAKERS,
        COMPONENTTYPE_DST_HEADPHONES,
        COMPONENTTYPE_DST_TELEPHONE,
        COMPONENTTYPE_DST_WAVEIN,
        COMPONENTTYPE_DST_VOICEIN,
        COMPONENTTYPE_SRC_DIGITAL,
        COMPONENTTYPE_SRC_LINE,
        COMPONENTTYPE_SRC_MICROPHONE,
        COMPONENTTYPE_SRC_SYNTHESIZER,
        COMPONENTTYPE_SRC_COMPACTDISC,
        COMPONENTTYPE_SRC_TELEPHONE,
        COMPONENTTYPE_SRC_PCSPEAKER,
        COMPONENTTYPE_SRC_WAVEOUT,
        COMPONENTTYPE_SRC_AUXILIARY,
        COMPONENTTYPE_SRC_ANALOG
    };

    public enum enumCoreAudioCaptureParts
    {
        CAPTURE_PART_MIC_BOOST
    };

    public enum enumCoreAudioDataFlows
    {
        DEVICE_DATA_FLOW_RENDER,
        DEVICE_DATA_FLOW_CAPTURE
    };

    public enum enumCoreAudioDeviceNames
    {
        DEVICE_NAME_COMPOSITE,
        DEVICE_NAME_DESCRIPTION,
        DEVICE_NAME_SOUND_CARD
    };

    public enum enumCoreAudioDeviceStates
    {
        DEVICE_STATE_ACTIVE = 0x00000001,
        DEVICE_STATE_DISABLED = 0x00000002,
        DEVICE_STATE_NOTPRESENT = 0x00000004,
        DEVICE_STATE_UNPLUGGED = 0x00000008
    };

    public enum enumCoreAudioDeviceTypes
    {
        DEVICE_TYPE_NETWORK_DEVICE,
        DEVICE_TYPE_SPEAKERS,
        DEVICE_TYPE_LINE_LEVEL,
        DEVICE_TYPE_HEADPHONES,
        DEVICE_TYPE_MICROPHONE,
        DEVICE_TYPE_HANDSET,
        DEVICE_TYPE_DIGITAL_PASSTHROUGH,
        DEVICE_TYPE_SPDIF,
        DEVICE_TYPE_HDMI,
        DEVICE_TYPE_UNKNOWN
    };

    public enum enumCoreAudioEvents
    {
        EV_COREAUDIO_DEVICE_STATE_CHANGED,
        EV_COREAUDIO_DEVICE_ADDED,
        EV_COREAUDIO_DEVICE_REMOVED,
        EV_COREAUDIO_DEVICE_DEFAULT_CHANGE,
        EV_COREAUDIO_DEVICE_VOLUME_CHANGE,
        EV_COREAUDIO_DEVICE_VUMETER_CHANGE
    };

    public enum enumCoreAudioRenderParts
    {
        RENDER_PART_CD_AUDIO,
        RENDER_PART_MIC,
        RENDER_PART_LINEIN
    };

    public enum enumCoreAudioRoles
    {
        DEVICE_ROLE_CONSOLE,
        DEVICE_ROLE_MULTIMEDIA,
        DEVICE_ROLE_COMMUNICATIONS,
    };

    public enum enumDownloaderEvents
    {
        EV_DOWNLOADER_SESSION_COMPLETED,
        EV_DOWNLOADER_SESSION_FAILED,
        EV_DOWNLOADER_SESSION_PROGRESS,
        EV_DOWNLOADER_INVALID_FILE,
        EV_DOWNLOADER_SESSION_STARTED,
        EV_DOWNLOADER_SESSION_STOPPED
    };

    public enum enumDriverTypes
    {
        DRIVER_TYPE_DIRECT_SOUND,
        DRIVER_TYPE_ASIO,
        DRIVER_TYPE_BOTH_DS_FIRST,
        DRIVER_TYPE_BOTH_ASIO_FIRST,
        DRIVER_TYPE_WASAPI
    }

    public enum enumDspExternalFunctions
    {
        DSP_FUNC_CALLBACK,
        DSP_FUNC_PARAMS_GET,
        DSP_FUNC_PARAMS_SET,
        DSP_FUNC_COMMAND_SEND,
        DSP_FUNC_EDITOR_DISPLAY,
        DSP_FUNC_EDITOR_GET_INFO
    }

    public enum enumEncodingFormats
    {
        ENCODING_FORMAT_NOFILE,// do not write wav file, used for streaming only
        ENCODING_FORMAT_WAV,// default wav format
        ENCODING_FORMAT_MP3,
        ENCODING_FORMAT_WMA,
        ENCODING_FORMAT_OGG,
        ENCODING_FORMAT_WAV_IEEE_FLOAT,
        ENCODING_FORMAT_AAC,
        ENCODING_FORMAT_ACM,
        ENCODING_FORMAT_AIFF,
        ENCODING_FORMAT_AU,
        ENCODING_FORMAT_PAF,
        ENCODING_FORMAT_SVX,
        ENCODING_FORMAT_NIST,
        ENCODING_FORMAT_IRCAM,
        ENCODING_FORMAT_VOC,
        ENCODING_FORMAT_W64,
        ENCODING_FORMAT_PVF,
        ENCODING_FORMAT_CAF,
        ENCODING_FORMAT_RAW,
        ENCODING_FORMAT_FLAC,
        ENCODING_FORMAT_MP2,
        ENCODING_FORMAT_OPUS,
        ENCODING_FORMAT_AAC_PLUS
    }

    public enum enumEqualizerPresets
    {
        EQU_PRESET_WINAMP_CLASSICAL,
        EQU_PRESET_WINAMP_CLUB,
        EQU_PRESET_WINAMP_DANCE,
        EQU_PRESET_WINAMP_FULL_BASS,
        EQU_PRESET_WINAMP_FULL_BASS_TREBLE,
        EQU_PRESET_WINAMP_FULL_TREBLE,
        EQU_PRESET_WINAMP_LAPTOP_SPEAKERS,
        EQU_PRESET_WINAMP_LARGE_HALL,
        EQU_PRESET_WINAMP_LIVE,
        EQU_PRESET_WINAMP_PARTY,
        EQU_PRESET_WINAMP_POP,
        EQU_PRESET_WINAMP_REGGAE,
        EQU_PRESET_WINAMP_ROCK,
        EQU_PRESET_WINAMP_SKA,
        EQU_PRESET_WINAMP_SOFT,
        EQU_PRESET_WINAMP_SOFT_ROCK,
        EQU_PRESET_WINAMP_TECHNO,
    }
}
