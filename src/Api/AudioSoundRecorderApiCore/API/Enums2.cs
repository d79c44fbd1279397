using System;

namespace AudioSoundRecorderApi
{
    // engine's indexes of the encoder classes, the same as their enumEncodingFormats values
    internal static class enumClassIndex
    {
        internal const Int16 G_ENCODEWAV_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_WAV;
        internal const Int16 G_ENCODEMP3_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_MP3;
        internal const Int16 G_ENCODEOGG_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_OGG;
        internal const Int16 G_ENCODEPAF_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_PAF;
        internal const Int16 G_ENCODESVX_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_SVX;
        internal const Int16 G_ENCODENIST_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_NIST;
        internal const Int16 G_ENCODEVOC_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_VOC;
        internal const Int16 G_ENCODEW64_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_W64;
        internal const Int16 G_ENCODEPVF_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_PVF;
        internal const Int16 G_ENCODERAW_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_RAW;
        internal const Int16 G_ENCODEOPUS_INDEX = (Int16)enumEncodingFormats.ENCODING_FORMAT_OPUS;
    }

    public enum enumSpectrumEnhTypes
    {
        SPECTR_ENH_TYPE_LINES, // 0
        SPECTR_ENH_TYPE_AREA
    }

    public enum enumSpectrumEnhWindowTypes
    {
        SPECTR_ENH_WINDOW_RECTANGULAR, // 0
        SPECTR_ENH_WINDOW_HANNING,
        SPECTR_ENH_WINDOW_HAMMING,
        SPECTR_ENH_WINDOW_BLACKMAN
    }

    public enum enumTrackerCursorModes
    {
        TC_NONE, // 0
        TC_RESIZE, // resizing cursor
        TC_PAN // panning cursor
    }

    public enum enumTranspGlassType
    {
        TRANSP_GLASS_TYPE_FLAT, // 0
        TRANSP_GLASS_TYPE_3D
    }

    public enum enumVOCEncodeModes
    {
        VOC_ENCODE_PCM_U8, // 0
        VOC_ENCODE_PCM_S16,
        VOC_ENCODE_G711_ULAW,
        VOC_ENCODE_G711_ALAW
    }

    public enum enumVolumeScales
    {
        SCALE_LINEAR, // 0
        SCALE_LOG // logarithmic
    }

    public enum enumVuBandsMode
    {
        VU_BANDS_MODE_SOLID, // 0
        VU_BANDS_MODE_SEGMENTED
    }

    public enum enumW64EncodeModes
    {
        W64_ENCODE_PCM_U8, // 0
        W64_ENCODE_PCM_S16,
        W64_ENCODE_PCM_S24,
        W64_ENCODE_PCM_S32,
        W64_ENCODE_FLOAT32,
        W64_ENCODE_FLOAT64,
        W64_ENCODE_G711_ULAW,
        W64_ENCODE_G711_ALAW,
        W64_ENCODE_IMA_ADPCM,
        W64_ENCODE_MS_ADPCM,
        W64_ENCODE_GSM_610
    }

    public enum enumWasapiChannelModes
    {
        WASAPI_CHANNEL_MODE_MONO, // 0
        WASAPI_CHANNEL_MODE_STEREO,
        WASAPI_CHANNEL_MODE_MULTI
    }

    public enum enumWasapiDeviceTypes
    {
        WASAPI_TYPE_RENDER_DEVICE, // 0
        WASAPI_TYPE_CAPTURE_DEVICE,
        WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK
    }

    public enum enumWavEncodeModes
    {
        WAV_ENCODE_PCM_U8, // 0
        WAV_ENCODE_PCM_S16,
        WAV_ENCODE_PCM_S24,
        WAV_ENCODE_PCM_S32,
        WAV_ENCODE_FLOAT32,
        WAV_ENCODE_FLOAT64,
        WAV_ENCODE_G711_ULAW,
        WAV_ENCODE_G711_ALAW,
        WAV_ENCODE_IMA_ADPCM,
        WAV_ENCODE_MS_ADPCM,
        WAV_ENCODE_GSM_610
    }

    public enum enumWaveAnalyzerRectangles
    {
        WAVE_ANALYZER_RECTANGLE_WAVEFORM, // 0
        WAVE_ANALYZER_RECTANGLE_TIME_RULER_LEFT,
        WAVE_ANALYZER_RECTANGLE_TIME_RULER_RIGHT,
        WAVE_ANALYZER_RECTANGLE_SCROLLBAR_TOP,
        WAVE_ANALYZER_RECTANGLE_SCROLLBAR_BOTTOM
    }

    public enum enumWaveAnalyzerViewModes
    {
        WAVE_ANALYZER_VIEW_MODE_WAVEFORM, // 0
        WAVE_ANALYZER_VIEW_MODE_SPECTRAL
    }

    public enum enumWaveScrollbarType
    {
        WAVE_SCROLLBAR_TYPE_STANDARD, // 0
        WAVE_SCROLLBAR_TYPE_WAVEFORM
    }

    public enum enumWaveScrollerAutoUpdate
    {
        WAVE_SCROLLER_AUTO_UPDATE_NONE, // 0
        WAVE_SCROLLER_AUTO_UPDATE_SLOW,
        WAVE_SCROLLER_AUTO_UPDATE_MEDIUM,
        WAVE_SCROLLER_AUTO_UPDATE_FAST
    }

    public enum enumWaveSnapshotViewMode
    {
        WAVE_SNAPSHOT_VIEW_MODE_FULL_RES, // 0 - bitmap containing all the resolution
        WAVE_SNAPSHOT_VIEW_MODE_DISPLAYED // bitmap containing only the displayed information
    }

    public enum enumWaveformChannels
    {
        WAVEFORM_CHANNEL_ALL, // 0
        WAVEFORM_CHANNEL_LEFT,
        WAVEFORM_CHANNEL_RIGHT
    }

    public enum enumWaveformLineDashStyles
    {
        LINE_DASH_STYLE_SOLID, // 0
        LINE_DASH_STYLE_DASH,
        LINE_DASH_STYLE_DOT,
        LINE_DASH_STYLE_DASH_DOT,
        LINE_DASH_STYLE_DASH_DOT_DOT
    }

    public enum enumWaveformLineModes
    {
        LINE_MODE_SOLID, // 0
        LINE_MODE_DASH,
        LINE_MODE_DOT,
        LINE_MODE_DASH_DOT,
        LINE_MODE_DASH_DOT_DOT
    }

    public enum enumWaveformRes
    {
        WAVEFORM_RES_LOW, // 0
        WAVEFORM_RES_MIDDLE,
        WAVEFORM_RES_HIGH
    }

    public enum enumWaveformSelectionMode
    {
        SELECTION_MODE_COLORS, // 0 - selection painted with the selection colors
        SELECTION_MODE_TRANSP_GLASS // selection painted with the transparent glass
    }

    public enum enumWaveformStereoModes
    {
        STEREO_MODE_SEPARATED, // 0 - each channel drawn on its own
        STEREO_MODE_MIXED // channels mixed into a single waveform
    }

    public enum enumWaveformTypes
    {
        WAVEFORM_TYPE_STEREO, // 0
        WAVEFORM_TYPE_LEFT,
        WAVEFORM_TYPE_RIGHT
    }

    public enum enumWmaEncodeModes
    {
        WMA_ENCODE_VBR_QUALITY, // 0
        WMA_ENCODE_CBR,
        WMA_ENCODE_PROFILE
    }

    public enum enumZipEncryptionTypes
    {
        ZIP_ENCRYPTION_NONE, // 0
        ZIP_ENCRYPTION_TRAD_PKWARE,
        ZIP_ENCRYPTION_AES_128,
        ZIP_ENCRYPTION_AES_192,
        ZIP_ENCRYPTION_AES_256
    }
}
