/*
 * Declares the named numeric codes used across the recorder API: output formats and the encode
 * modes for each format, device, driver and Core Audio choices, waveform and graphics display
 * options, event identifiers, recorder states and error codes. Most enums take implicit values
 * counting up from 0 in declaration order, so a member's position is its number; inserting,
 * removing or reordering members changes the numbers seen by any code that stores or exchanges
 * them. A few enums set explicit values instead, such as single-bit masks, a range starting at
 * 100, plugin file types starting at 1000 and the fully numbered error codes. The static class of
 * Int16 constants copies values from enumEncodingFormats, so those constants follow that enum's
 * order.
 */
using System;
using System.ComponentModel;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// Runs from 0 (PCM_U8) to 8 (GSM_610). The first nine members of enumRAWEncodeModes have the
    /// same names in the same order, so casting a value from one enum to the other keeps its sample
    /// format; for example, 2 is PCM_S16 in both.
    /// </summary>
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

    /// <summary>
    /// Runs from 0 (PCM_S8) to 9 (G723_ADPCM_40). This list has no unsigned 8-bit mode, so the same
    /// format has a different number than in enumAIFFEncodeModes: PCM_S16 is 1 here but 2 there.
    /// Casting between the two enums therefore shifts the format by one.
    /// </summary>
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

    /// <summary>
    /// VBR_QUALITY is 0, which is also the value of an unassigned field of this type; CUSTOM is 1.
    /// </summary>
    public enum enumAacEncodeModes
    {
        AAC_ENCODE_VBR_QUALITY,
        AAC_ENCODE_CUSTOM
    };

    /// <summary>
    /// MPEG4_LC is 0 and therefore the default; HE is 1, HE_V2 is 2 and CUSTOM is 3. As in the
    /// other encode-mode enums, the custom choice comes last.
    /// </summary>
    public enum enumAacPlusEncodeModes
    {
        AACPLUS_ENCODE_MPEG4_LC,
        AACPLUS_ENCODE_MPEG4_HE,
        AACPLUS_ENCODE_MPEG4_HE_V2,
        AACPLUS_ENCODE_CUSTOM
    };

    /// <summary>
    /// USE_CODEC_INDEX is 0, so a field left at its default selects it; USE_WAV_FORMAT is 1.
    /// </summary>
    public enum enumAcmEncodeModes
    {
        ACM_ENCODE_USE_CODEC_INDEX,
        ACM_ENCODE_USE_WAV_FORMAT
    };

    /// <summary>
    /// Numbering starts at 100, so the seven levels run from 100 (MINIMUM) to 106 (MAXIMUM). A
    /// field left at its default of 0 matches none of them. Values rise in the same order as the
    /// names, so LOW (102) &lt; HIGH (104) holds as a plain numeric comparison.
    /// </summary>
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

    /// <summary>
    /// MULTI is 0 and the default, STEREO is 1 and MIRROR is 2.
    /// </summary>
    public enum enumAsioChannelModes
    {
        ASIO_CHANNEL_MODE_MULTI,
        ASIO_CHANNEL_MODE_STEREO,
        ASIO_CHANNEL_MODE_MIRROR
    };

    /// <summary>
    /// BOTH_CHANS is 0, so an unassigned field of this type selects it; LEFT_CHAN is 1 and
    /// RIGHT_CHAN is 2.
    /// </summary>
    public enum enumAsioRecordMonoToStereoMode
    {
        ASIO_REC_MONO_BOTH_CHANS,
        ASIO_REC_MONO_LEFT_CHAN,
        ASIO_REC_MONO_RIGHT_CHAN
    };

    /// <summary>
    /// Implicit numbering runs from MODULE_BASS at 0 to MODULE_BASS_SPX at 15. WASAPI is then set
    /// to 17, leaving 16 without a name, and OPUS follows at 18. A loop that counts from 0 up to
    /// the last member therefore meets 16, which Enum.IsDefined reports as undefined;
    /// Enum.GetValues returns only the named values.
    /// </summary>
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

    /// <summary>
    /// FILE is 0 and URL is 1; FILE is the default.
    /// </summary>
    public enum enumBassPluginStreamCreateFuncs
    {
        BASS_PLUGIN_STREAM_CREATE_FILE,
        BASS_PLUGIN_STREAM_CREATE_URL
    }

    /// <summary>
    /// TOP_LEFT is 0 and the default; then CENTER is 1, STRETCH is 2 and TILE is 3.
    /// </summary>
    public enum enumBitmapModes
    {
        BITMAP_MODE_TOP_LEFT,
        BITMAP_MODE_CENTER,
        BITMAP_MODE_STRETCH,
        BITMAP_MODE_TILE
    };

    /// <summary>
    /// The nine positions are in row-major order: top row first, and left to right within each row.
    /// So value = row * 3 + column, with row and column each from 0 to 2. For example, RIGHT_MIDDLE
    /// is 1 * 3 + 2 = 5, and CENTER_BOTTOM is 2 * 3 + 1 = 7.
    /// </summary>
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

    /// <summary>
    /// Members 0 to 6 have the same names and order as the first seven members of
    /// enumAUEncodeModes, so PCM_S24 is 2 and G711_ALAW is 6 in both enums.
    /// </summary>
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

    /// <summary>
    /// OPEN is 0 and the default, CLOSE is 1.
    /// </summary>
    public enum enumCdActions
    {
        CD_ACTION_OPEN,
        CD_ACTION_CLOSE
    };

    /// <summary>
    /// Sizes rise with value: SMALL is 0, MEDIUM is 1 and LARGE is 2. A field left at its default
    /// means SMALL.
    /// </summary>
    public enum enumCdCoverSizes
    {
        CD_COVER_SIZE_SMALL,
        CD_COVER_SIZE_MEDIUM,
        CD_COVER_SIZE_LARGE
    };

    /// <summary>
    /// TEXT is 0 and the default; the others follow as CDDB 1, MS 2, UPC 3 and MUSICBRAINZ 4.
    /// </summary>
    public enum enumCdIdCodes
    {
        CD_IDENTIF_TEXT,
        CD_IDENTIF_CDDB,
        CD_IDENTIF_MS,
        CD_IDENTIF_UPC,
        CD_IDENTIF_MUSICBRAINZ
    };

    /// <summary>
    /// Four states from OPEN (0) to BUSY (3); a field left unassigned reads as OPEN.
    /// </summary>
    public enum enumCdStatus
    {
        CD_STATUS_OPEN,
        CD_STATUS_CLOSED,
        CD_STATUS_READY,
        CD_STATUS_BUSY
    };

    /// <summary>
    /// TITLE is 0 and CLIENT_INFO is 4, the last member.
    /// </summary>
    public enum enumCddbAlbumInfo
    {
        CDDB_ALBUM_TITLE,
        CDDB_ALBUM_ARTIST,
        CDDB_ALBUM_YEAR,
        CDDB_ALBUM_GENRE,
        CDDB_ALBUM_CLIENT_INFO
    };

    /// <summary>
    /// FULLPATHNAME (0) through EXT (4) name parts of a file path, and FILTER_INDEX (5) is last.
    /// Adding another path part before it would renumber FILTER_INDEX.
    /// </summary>
    public enum enumCommonDialogInfo
    {
        COMMON_DLG_FULLPATHNAME,
        COMMON_DLG_PATH,
        COMMON_DLG_FILENAME,
        COMMON_DLG_FILENAME_NOEXT,
        COMMON_DLG_EXT,
        COMMON_DLG_FILTER_INDEX
    };

    /// <summary>
    /// Destination types take 0 to 7 (DST_DIGITAL to DST_VOICEIN) and source types take 8 to 17
    /// (SRC_DIGITAL to SRC_ANALOG). Every DST member is below every SRC member, so value &gt;=
    /// COMPONENTTYPE_SRC_DIGITAL separates the two groups for as long as this order is kept.
    /// </summary>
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

    /// <summary>
    /// The only member is 0, so every field of this type left at its default already holds
    /// MIC_BOOST.
    /// </summary>
    public enum enumCoreAudioCaptureParts
    {
        CAPTURE_PART_MIC_BOOST
    };

    /// <summary>
    /// RENDER is 0 and CAPTURE is 1.
    /// </summary>
    public enum enumCoreAudioDataFlows
    {
        DEVICE_DATA_FLOW_RENDER,
        DEVICE_DATA_FLOW_CAPTURE
    };

    /// <summary>
    /// COMPOSITE is 0 and the default, DESCRIPTION is 1 and SOUND_CARD is 2.
    /// </summary>
    public enum enumCoreAudioDeviceNames
    {
        DEVICE_NAME_COMPOSITE,
        DEVICE_NAME_DESCRIPTION,
        DEVICE_NAME_SOUND_CARD
    };

    /// <summary>
    /// Each state is a separate single bit (1, 2, 4, 8), so states OR-ed into one mask can be
    /// tested one by one with &amp;. For example, 1 | 8 = 9 holds ACTIVE and UNPLUGGED. The enum
    /// has no [Flags] attribute, so ToString on such a combination prints the number 9 rather than
    /// the names.
    /// </summary>
    public enum enumCoreAudioDeviceStates
    {
        DEVICE_STATE_ACTIVE = 0x00000001,
        DEVICE_STATE_DISABLED = 0x00000002,
        DEVICE_STATE_NOTPRESENT = 0x00000004,
        DEVICE_STATE_UNPLUGGED = 0x00000008
    };

    /// <summary>
    /// UNKNOWN is the last member at 9, not 0. An unassigned field of this type therefore reads as
    /// NETWORK_DEVICE (0), not UNKNOWN.
    /// </summary>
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

    /// <summary>
    /// Six event codes from STATE_CHANGED (0) to VUMETER_CHANGE (5).
    /// </summary>
    public enum enumCoreAudioEvents
    {
        EV_COREAUDIO_DEVICE_STATE_CHANGED,
        EV_COREAUDIO_DEVICE_ADDED,
        EV_COREAUDIO_DEVICE_REMOVED,
        EV_COREAUDIO_DEVICE_DEFAULT_CHANGE,
        EV_COREAUDIO_DEVICE_VOLUME_CHANGE,
        EV_COREAUDIO_DEVICE_VUMETER_CHANGE
    };

    /// <summary>
    /// CD_AUDIO is 0, MIC is 1 and LINEIN is 2.
    /// </summary>
    public enum enumCoreAudioRenderParts
    {
        RENDER_PART_CD_AUDIO,
        RENDER_PART_MIC,
        RENDER_PART_LINEIN
    };

    /// <summary>
    /// CONSOLE is 0, MULTIMEDIA is 1 and COMMUNICATIONS is 2. C# accepts the trailing comma after
    /// the last member.
    /// </summary>
    public enum enumCoreAudioRoles
    {
        DEVICE_ROLE_CONSOLE,
        DEVICE_ROLE_MULTIMEDIA,
        DEVICE_ROLE_COMMUNICATIONS,
    };

    /// <summary>
    /// Values run from COMPLETED (0) to STOPPED (5). STARTED is 4, above COMPLETED and FAILED, so
    /// comparing these values with &lt; or &gt; says nothing about how far a session has
    /// progressed; each event has to be matched by name.
    /// </summary>
    public enum enumDownloaderEvents
    {
        EV_DOWNLOADER_SESSION_COMPLETED,
        EV_DOWNLOADER_SESSION_FAILED,
        EV_DOWNLOADER_SESSION_PROGRESS,
        EV_DOWNLOADER_INVALID_FILE,
        EV_DOWNLOADER_SESSION_STARTED,
        EV_DOWNLOADER_SESSION_STOPPED
    };

    /// <summary>
    /// DIRECT_SOUND is 0 and the default. The two combined choices are 2 (DS_FIRST) and 3
    /// (ASIO_FIRST), and WASAPI comes after them at 4.
    /// </summary>
    public enum enumDriverTypes
    {
        DRIVER_TYPE_DIRECT_SOUND,
        DRIVER_TYPE_ASIO,
        DRIVER_TYPE_BOTH_DS_FIRST,
        DRIVER_TYPE_BOTH_ASIO_FIRST,
        DRIVER_TYPE_WASAPI
    }

    /// <summary>
    /// Six function selectors, from CALLBACK (0) to EDITOR_GET_INFO (5).
    /// </summary>
    public enum enumDspExternalFunctions
    {
        DSP_FUNC_CALLBACK,
        DSP_FUNC_PARAMS_GET,
        DSP_FUNC_PARAMS_SET,
        DSP_FUNC_COMMAND_SEND,
        DSP_FUNC_EDITOR_DISPLAY,
        DSP_FUNC_EDITOR_GET_INFO
    }

    /// <summary>
    /// enumClassIndex copies several of these values into Int16 constants. Inserting, removing or
    /// reordering members here changes those constants too; for example, OGG is 4 only because WMA
    /// sits between MP3 and OGG. NOFILE is 0, so an unassigned field of this type holds it.
    /// </summary>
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

    /// <summary>
    /// Seventeen presets, 0 (CLASSICAL) to 16 (TECHNO), in alphabetical order. Adding a preset in
    /// its alphabetical place renumbers every preset after it, while appending at the end keeps the
    /// existing numbers.
    /// </summary>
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

    /// <summary>
    /// Visible only inside this assembly. Built-in types count up implicitly from MP3 at 0 to OPUS
    /// at 36, and the plugin types restart at 1000. Built-in types could grow to 999 members before
    /// their values reach the plugin range.
    /// </summary>
    internal enum enumFileTypes
    {
        SOUNDTYPE_MP3, // 0
        SOUNDTYPE_WAV, // 1
        SOUNDTYPE_MP2, // 2
        SOUNDTYPE_MP1, // 3
        SOUNDTYPE_OGG, // 4
        SOUNDTYPE_WMA, // 5
        SOUNDTYPE_MOD, // 6
        SOUNDTYPE_MTM, // 7
        SOUNDTYPE_S3M, // 8
        SOUNDTYPE_XM, // 9
        SOUNDTYPE_IT, // 10
        SOUNDTYPE_MO3, // 11
        SOUNDTYPE_CD, // 12
        SOUNDTYPE_AIFF, // 13
        SOUNDTYPE_FLAC, // 14
        SOUNDTYPE_AAC, // 15
        SOUNDTYPE_MP4, // 16
        SOUNDTYPE_AC3, // 17
        SOUNDTYPE_ALAC, // 18
        SOUNDTYPE_WV, // 19
        SOUNDTYPE_WAV_ENCODED, // 20
        SOUNDTYPE_AU, // 21
        SOUNDTYPE_PAF, // 22
        SOUNDTYPE_SVX, // 23
        SOUNDTYPE_NIST, // 24
        SOUNDTYPE_VOC, // 25
        SOUNDTYPE_IRCAM, // 26
        SOUNDTYPE_W64, // 27
        SOUNDTYPE_PVF, // 28
        SOUNDTYPE_CAF, // 29
        SOUNDTYPE_RAW, // 30
        SOUNDTYPE_APE, // 31
        SOUNDTYPE_MPC, // 32
        SOUNDTYPE_SPX, // 33
        SOUNDTYPE_MIDI, // 34
        SOUNDTYPE_MIDI_INSTRUMENT, // 35
        SOUNDTYPE_OPUS, // 36
        /// <summary>
        /// Plugin types follow from 1000: AIX is 1001, OFR 1002, TTA 1003 and EXT_PLUGIN_OPUS 1004.
        /// That makes it a different value from SOUNDTYPE_OPUS (36), so the two compare as
        /// different types.
        /// </summary>
        SOUNDTYPE_EXT_PLUGIN_ADX = 1000,
        SOUNDTYPE_EXT_PLUGIN_AIX,
        SOUNDTYPE_EXT_PLUGIN_OFR,
        SOUNDTYPE_EXT_PLUGIN_TTA,
        SOUNDTYPE_EXT_PLUGIN_OPUS
    }

    // Errors
    public enum enumErrorCodes
    {
        /// <summary>
        /// Every member has an explicit value, so codes can be added anywhere without renumbering
        /// the others. ERR_NOERROR is the only member equal to zero.
        /// </summary>
        ERR_NOERROR = 0,
        ERR_INVALID_PLAYER = -1,
        ERR_NOT_ENOUGH_MEMORY = -2,
        ERR_VALUE_OUT_OF_RANGE = -3,
        ERR_INVALID_WINDOW = -4,
        ERR_INVALID_DS_CARD = -5,
        ERR_INVALID_FILE = -6,
        ERR_INVALID_PLAYLIST_FILE = -7,
        ERR_CANNOT_CREATE_FILE = -8,
        ERR_INVALID_SOURCE_POS = -9,
        ERR_INVALID_DEST_POS = -10,
        ERR_INVALID_MIXER = -11,
        ERR_FX_EFFECT_UNAVAILABLE = -12,
        ERR_BUFFERING = -13,
        ERR_ALREADY_INITIALIZED = -14,
        ERR_INTERNET_UNAVAILABLE = -15,
        ERR_TIMEOUT = -16,
        ERR_EAX_UNAVAILABLE = -17,
        ERR_DMOFX_UNAVAILABLE = -18,
        ERR_DIRECTX_OLDER = -19,
        ERR_SOUND_NOT_LOADED = -20,
        ERR_INVALID_FORMAT = -21,
        ERR_INVALID_DRIVER = -22,
        ERR_CANNOT_LOAD_FOR_MIXING = -23,
        ERR_NOT_LOADED_FOR_MIXING = -24,
        ERR_CHANGING_TEMPO = -25,
        ERR_CHANGING_RATE = -26,
        ERR_CHANGING_PITCH = -27,
        ERR_EQUALIZER_BAND_UNAVAILABLE = -28,
        ERR_FEEDBACK_ALREADY_AVAILABLE = -29,
        ERR_FEEDBACK_NOT_CREATED = -30,
        ERR_CANNOT_FADE_ON_SAME_PLAYER = -31,
        ERR_FADER_NOT_READY = -32,
        ERR_TRIGGER_ALREADY_EXISTS = -33,
        ERR_TRIGGER_NOT_FOUND = -34,
        ERR_INVALID_CD_DRIVE = -35,
        ERR_CD_DRIVE_NOT_READY = -36,
        ERR_CD_INVALID_TRACK = -37,
        ERR_CD_INVALID_ACTION = -38,
        ERR_CD_INVALID_IDENTIF_CODE = -39,
        ERR_CD_IDENTIF_UNAVAIL = -40,
        ERR_CD_TRACK_NOAUDIO = -41,
        ERR_CD_DRIVE_BUSY = -42,
        ERR_CANNOT_FADE_PLAYER_A = -43,
        ERR_CANNOT_FADE_PLAYER_B = -44,
        ERR_CANNOT_FADE_SMALL_SONGS = -45,
        ERR_FADER_BOTH_PLAYING = -46,
        ERR_CANNOT_LOAD_FOR_FADING = -47,
        ERR_INFO_UNAVAILABLE = -48,
        ERR_NOT_INITIALIZED = -49,
        ERR_INVALID_INPUT_DEVICE = -50,
        ERR_INVALID_INPUT_CHANNEL = -51,
        ERR_INVALID_RECORDER = -52,
        ERR_INVALID_INPUT_FORMAT = -53,
        ERR_OPENING_REC_SILENCE_LOGFILE = -54,
        ERR_CD_COVER_URL_NOT_AVAILABLE = -55,
        ERR_CD_COVER_FILE_NOT_AVAILABLE = -56,
        ERR_CDDB_QUERY_FAILED = -57,
        ERR_CDDB_INFO_NOT_AVAIL = -58,
        ERR_CDDB_DATA_NOT_AVAIL = -59,
        ERR_CDDB_SERVERS_NOT_AVAIL = -60,
        ERR_CDDB_CONNECTION_FAILURE = -61,
        ERR_CD_MCI_ERROR = -62,
        ERR_INTERNET_NOT_CONNECTED = -63,
        ERR_RECORDER_BUSY = -64,
        ERR_SOUND_WAVEFORM_NOT_ANALYSED = -65,
        ERR_SPEAKERS_DISABLED = -66,
        ERR_SPEAKER_REAR_UNSUPPORTED = -67,
        ERR_SPEAKER_CENTER_LFE_UNSUPPORTED = -68,
        ERR_SPEAKER_REAR_CENTER_UNSUPPORTED = -69,
        ERR_SPEAKER_NEEDS_MONO = -70,
        ERR_INVALID_SPEAKERS_CONFIG = -71,
        ERR_SOUND_WAV_NOT_IN_MEMORY = -72,
        ERR_RECORDER_EMPTY = -73,
        ERR_REVERSED_SOUND_NOT_AVAIL = -74,
        ERR_INVALID_EQUALIZER_FILE = -75,
        ERR_EQUALIZER_BAND_NOT_AVAIL = -76,
        ERR_ACM_CODEC_FORMAT_UNSUPPORTED = -77,
        ERR_ACM_CODEC_CANCEL = -78,
        ERR_WAV_DATA_NOT_ENOUGH_ROOM = -79,
        ERR_INVALID_POSITION = -80,
        ERR_NO_SELECTION_AVAIL = -81,
        ERR_INVALID_EXPORT_SETTINGS = -82,
        ERR_ENCODER_NOT_AVAILABLE = -83,
        ERR_ENCODER_ERROR = -84,
        ERR_CANNOT_MIX_REMOTE_URL = -85,
        ERR_FTP_CONNECTION_FAILED = -86,
        ERR_FTP_DIRECTORY_NOT_FOUND = -87,
        ERR_FTP_UPLOAD_FAILURE = -88,
        ERR_FTP_UPLOAD_CANCELED = -89,
        ERR_SOCKET_NOT_AVAILABLE = -90,
        ERR_DSP_INVALID_DLL = -91,
        ERR_DSP_FUNCTION_NOT_AVAIL = -92,
        ERR_DSP_INVALID_ID = -93,
        ERR_DSP_FAILURE = -94,
        ERR_DSP_IS_NOT_EXTERNAL = -95,
        ERR_REVERSE_NOT_AVAILABLE = -96,
        ERR_MEMORY_REC_SESSION = -97,
        ERR_UNAVAIL_EDITION = -98,
        /// <summary>
        /// This name uses the ERROR_ prefix instead of ERR_, so a search or filter on the ERR_
        /// prefix misses it.
        /// </summary>
        ERROR_TOO_MANY_PLAYERS = -99,
        ERR_GENERIC = -100,
        ERR_VST_FILE_NOT_FOUND = -101,
        ERR_VST_INVALID_ID = -102,
        ERR_VST_FAILURE = -103,
        ERR_VST_NOT_LOADED = -104,
        ERR_VST_NOT_COMPATIBLE = -105,
        ERR_VST_NO_EDITOR_AVAIL = -106,
        ERR_VST_EDITOR_IS_VISIBLE = -107,
        ERR_VST_INVALID_PROGRAM = -108,
        ERR_INVALID_EDITOR = -109,
        ERR_EDITOR_BUSY = -110,
        ERR_EDITOR_EMPTY = -111,
        ERR_ALREADY_EXISTS = -112,
        ERR_NOT_FOUND = -113,
        ERR_PLAYER_BUSY = -114,
        ERR_DELAYED_PLAYBACK_OVERLAP = -115,
        ERR_NO_UNDO_AVAILABLE = -116,
        ERR_RAW_PCM_WITHOUT_HEADER = -117,
        ERR_INCOHERENT_REC_SESSION = -118,
        ERR_INVALID_FILTER_NAME = -119,
        ERR_INVALID_FILTER_TYPE = -120,
        ERR_INVALID_WINDOW_TYPE = -121,
        ERR_CANNOT_ADD_PLAYER_TO_MIXER = -122,
        ERR_OUTPUT_NOT_FOR_MIXING = -123,
        ERR_INVALID_CASTING_ID = 124,
        ERR_INVALID_ENCODE_MODE = 125,
        ERR_INVALID_SERVER_ADDRESS = -126,
        ERR_CONNECTION_FAILED = -127,
        ERR_INVALID_PASSWORD = -128,
        ERR_CASTING_ALREADY_STARTED = -129,
        ERR_CONNECTION_DIED = 130,
        ERR_INVALID_STREAM_MIXER = -131,
        ERR_ASIO_INVALID_DEVICE = -132,
        ERR_ASIO_INVALID_CHANNEL = -133,
        ERR_ASIO_CPANEL_NOT_AVAILABLE = -134,
        ERR_ASIO_SYSTEM_NOT_INITIALIZED = -135,
        ERR_ASIO_DEVICE_NOT_INITIALIZED = -136,
        ERR_ASIO_CANNOT_START_DEVICE = -137,
        ERR_ASIO_INPUT_CHAN_BUSY = -138,
        ERR_INVALID_DEVICE = -139,
        ERR_CANNOT_CREATE_DS_BUFFER = -140,
        ERR_INVALID_DRIVER_TYPE = -141,
        ERR_ASIO_DEVICE_ALREADY_STARTED = -142,
        ERR_NOT_IMPLEMENTED = -143,
        ERR_CANNOT_INIT_GDIPLUS = -144,
        ERR_INVALID_ENCR_KEY = -145,
        ERR_NOT_QUEUED_SOUND = -146,
        ERR_MISSING_NOISE_PROFILE = -147,
        ERR_INVALID_BITRATE = -148,
        ERR_AUDIO_RENDERERS_ENUM_FAILED = -149,
        ERR_NO_AUDIO_RENDERERS = -150,
        ERR_INVALID_VIDEO_MIXER_ID = -151,
        ERR_PLAYER_NOT_ON_MIXER = -152,
        ERR_FONT_NOT_GDIPLUS_COMPATIBLE = -153,
        ERR_PL_NOT_AUTOMATION_MODE = -154,
        ERR_INVALID_PLATFORM = -155,
        ERR_NOT_MULTISTREAM = -156,
        ERR_INVALID_FRAME_ID = -157,
        ERR_CANNOT_CREATE_BITMAP = -158,
        ERR_STRING_TOO_SHORT = -159,
        ERR_STRING_TOO_LONG = -160,
        ERR_INVALID_RECORDING_MODE = -161,
        ERR_INVALID_OUTPUT_FORMAT = -162,
        ERR_SOUND_NOT_STEREO = -163,
        ERR_INVALID_STATE = -164,
        ERR_FFDSHOW_NOT_AVAILABLE = -165,
        ERR_SOUND_NOT_MONO = -166,
        ERR_OUTPUT_FORMAT_NOT_STEREO = -167,
        ERR_INVALID_CURVE_DESIGNER_ID = -168,
        ERR_FULLSCREEN_NOT_PREDISPOSED = -169,
        ERR_NOT_MIDI = -170,
        ERR_INVALID_MIDI_SOUNDFONT_ID = -171,
        ERR_INVALID_MIDI_PARAM = -172,
        ERR_LIST_EMPTY = -173,
        ERR_INVALID_MIDI_EVENT_ID = -174,
        ERR_NO_DEFAULT_SOUNDFONT = -175,
        ERR_INVALID_KEYBOARD = -176,
        ERR_MIDI_DEVICE_ALREADY_STARTED = -177,
        ERR_MIDI_DEVICE_NOT_STARTED = -178,
        ERR_INVALID_RANGE = -179,
        ERR_WASAPI_SYSTEM_NOT_INITIALIZED = -180,
        ERR_WASAPI_DEVICE_NOT_STARTED = -181,
        ERR_WASAPI_CANNOT_START_DEVICE = -182,
        ERR_WASAPI_DEVICE_ALREADY_STARTED = -183,
        ERR_WASAPI_DEVICE_BUSY = -184,
        ERR_WASAPI_VOLUME_UNAVAIL = -185,
        ERR_UNSUPPORTED_AUDIO_FORMAT = -186,
        ERR_ASIO_DEVICE_NOT_STARTED = -187,
        ERR_CODEC_NOT_AVAILABLE = -188,
        ERR_INVALID_FUNC = -189,
        ERR_INVALID_PLUGIN = -190,
        ERR_DOWNLOADER_REMOTE_FILE_FAILURE = -191,
        ERR_DOWNLOADER_LOCAL_FILE_FAILURE = -192,
        ERR_DOWNLOADER_INVALID_SERVICE = -193,
        ERR_DOWNLOADER_INVALID_PARAM = -194,
        ERR_DOWNLOADER_INVALID_MEMORY = -195,
        ERR_DOWNLOADER_CONNECTION_TIMEOUT = -196,
        ERR_DOWNLOADER_DATA_TIMEOUT = -197,
        ERR_DOWNLOADER_URL_NOT_FOUND = -198,
        ERR_DOWNLOADER_FILE_NOT_FOUND = -199,
        ERR_SOUNDGEN_CHANNEL_EMPTY = -200,
        ERR_SOUNDGEN_INVALID_TYPE = -201,
        ERR_SOUNDCOMPOSER_EMPTY = -202,
        ERR_SAPI_VOICE_CANNOT_CREATE = -203,
        ERR_SAPI_STREAM_CANNOT_CREATE = -204,
        ERR_SAPI_VOICE_INVALID_OUTPUT = -205,
        ERR_SAPI_VOICE_CANNOT_SPEAK = -206,
        ERR_SAPI_VOICE_CANNOT_ENUM = -207,
        ERR_SAPI_VOICE_CANNOT_SET = -208,
        ERR_SOUNDCOMPOSER_INVALID_CHANNEL = -209,
        /// <summary>
        /// This is the lowest value. A member appended after it without an explicit value would get
        /// -210 + 1 = -209 and duplicate ERR_SOUNDCOMPOSER_INVALID_CHANNEL, so any new code here
        /// needs an explicit number such as -211.
        /// </summary>
        ERR_INVALID_CHANNEL_PAIR = -210
    }

    /// <summary>
    /// RECORDER is 0 and the rest count up implicitly to DOWNLOADER at 26. VU_METER is 19,
    /// COREAUDIO 20 and DEVICE_CHANGE 23.
    /// </summary>
    public enum enumEventTypesRec
    {
        EVENT_TYPE_RECORDER = 0,
        EVENT_TYPE_REC_SOUND_DONE,
        EVENT_TYPE_REC_SOUND_STATUS_CHANGED,
        EVENT_TYPE_REC_WAVE_SEL_CHANGED,
        EVENT_TYPE_REC_WAVE_RANGE_CHANGED,
        EVENT_TYPE_REC_WAVE_WIDTH_CHANGED,
        EVENT_TYPE_REC_WAVE_MOUSE,
        EVENT_TYPE_REC_WAVE_VERT_LINE_MOVED,
        EVENT_TYPE_REC_WAVE_VERT_LINE_REACHED,
        EVENT_TYPE_REC_WAVE_PAINT_DONE,
        EVENT_TYPE_REC_WAVE_SCROLL_MOUSE,
        EVENT_TYPE_REC_WAVE_SCROLL_MANUAL,
        EVENT_TYPE_REC_WAVE_HORZ_LINE_MOVED,
        EVENT_TYPE_REC_WAVE_HORZ_LINE_REACHED,
        EVENT_TYPE_REC_WAVE_HORZ_LINE_LEAVED,
        EVENT_TYPE_REC_WAVE_RANGE_REACHED,
        EVENT_TYPE_REC_WAVE_RANGE_LEAVED,
        EVENT_TYPE_REC_WAVE_ITEM_CLICK,
        EVENT_TYPE_REC_WAVE_ITEM_DBL_CLICK,
        EVENT_TYPE_REC_VU_METER,
        EVENT_TYPE_REC_COREAUDIO,
        EVENT_TYPE_REC_WAVE_SPECTRAL_START,
        EVENT_TYPE_REC_WAVE_SPECTRAL_DONE,
        EVENT_TYPE_REC_DEVICE_CHANGE,
        EVENT_TYPE_REC_ZIP_PERC,
        EVENT_TYPE_REC_WAVEFORM_VALUE,
        EVENT_TYPE_REC_DOWNLOADER
    }

    /// <summary>
    /// Internal to this assembly; seven feedback kinds from VUMETER (0) to INTERNAL_RECORDER (6).
    /// </summary>
    internal enum enumFeedbacks
    {
        FBK_VUMETER,
        FBK_SPECTRUM,
        FBK_OSCILLOSCOPE,
        FBK_WAVEFORM,
        FBK_FADERDISPLAY,
        FBK_SPECTR_ENH,
        FBK_INTERNAL_RECORDER
    }

    /// <summary>
    /// Seven names, 0 to 6. BESSEL and BUTTERWORTH come first, followed by the window names HAMMING
    /// through KAISER.
    /// </summary>
    public enum enumFilterNames
    {
        FILTER_NAME_BESSEL, // 0
        FILTER_NAME_BUTTERWORTH,
        FILTER_NAME_HAMMING,
        FILTER_NAME_HANNING,
        FILTER_NAME_BLACKMAN,
        FILTER_NAME_RECTANGULAR,
        FILTER_NAME_KAISER
    }

    /// <summary>
    /// LOW_PASS is 0 and the default; BAND_STOP is 3, the last.
    /// </summary>
    public enum enumFilterTypes
    {
        FILTER_TYPE_LOW_PASS, // 0
        FILTER_TYPE_HIGH_PASS,
        FILTER_TYPE_BAND_PASS,
        FILTER_TYPE_BAND_STOP
    }

    /// <summary>
    /// Only signed integer depths: S8 is 0, S16 is 1 and S24 is 2. There is no unsigned or float
    /// member.
    /// </summary>
    public enum enumFLACEncodeModes
    {
        FLAC_ENCODE_PCM_S8, // 0
        FLAC_ENCODE_PCM_S16,
        FLAC_ENCODE_PCM_S24
    }

    /// <summary>
    /// VERTICAL is 0 and the default, HORIZONTAL is 1.
    /// </summary>
    public enum enumGraphicBarOrientations
    {
        GRAPHIC_BAR_ORIENT_VERTICAL,
        GRAPHIC_BAR_ORIENT_HORIZONTAL
    }

    /// <summary>
    /// RECT is 0 and the default, ROUND_RECT is 1 and ELLIPSE is 2.
    /// </summary>
    public enum enumGraphicBarShapes
    {
        GRAPHIC_BAR_SHAPE_RECT,
        GRAPHIC_BAR_SHAPE_ROUND_RECT,
        GRAPHIC_BAR_SHAPE_ELLIPSE
    }

    public enum enumGraphicFormats
    {
        GRAPHIC_FORMAT_BMP,			// 0
        GRAPHIC_FORMAT_JPEG,		// 1
        GRAPHIC_FORMAT_PNG,			// 2
        GRAPHIC_FORMAT_GIF,			// 3
        GRAPHIC_FORMAT_TIFF			// 4
    }

    /// <summary>
    /// Each nonzero mask is a single bit, and it equals 1 shifted left by the value of the matching
    /// enumGraphicItemType member. For example, WAVE_RANGE type 2 gives 1 &lt;&lt; 2 = 4. OR-ing
    /// masks selects several item kinds: 1 | 4 = 5 selects vertical lines and wave ranges. NONE (0)
    /// selects nothing.
    /// </summary>
    public enum enumGraphicItemMaskValues
    {
        MASK_GRAPHIC_ITEM_NONE = 0,
        MASK_GRAPHIC_ITEM_VERTICAL_LINE = 1,
        MASK_GRAPHIC_ITEM_HORIZONTAL_LINE = 2,
        MASK_GRAPHIC_ITEM_WAVE_RANGE = 4
    }

    /// <summary>
    /// Uses consecutive values 0 to 2, not bits. Converting a type to its mask in
    /// enumGraphicItemMaskValues takes 1 &lt;&lt; value.
    /// </summary>
    public enum enumGraphicItemType
    {
        GRAPHIC_ITEM_VERTICAL_LINE,
        GRAPHIC_ITEM_HORIZONTAL_LINE,
        GRAPHIC_ITEM_WAVE_RANGE
    }

    /// <summary>
    /// ALL is 0, LEFT is 1 and RIGHT is 2, the same order and values as enumWaveformChannels, so a
    /// cast between the two keeps the channel.
    /// </summary>
    public enum enumHorizontalLineChannel
    {
        HORZ_LINE_CHANNEL_ALL,
        HORZ_LINE_CHANNEL_LEFT,
        HORZ_LINE_CHANNEL_RIGHT
    }

    /// <summary>
    /// RECT is 0 and the default, ROUNDRECT is 1.
    /// </summary>
    public enum enumHorizontalLineHeadlineType
    {
        HORZ_LINE_HEADLINE_RECT,
        HORZ_LINE_HEADLINE_ROUNDRECT
    }

    /// <summary>
    /// This list starts at PCM_S16, so 0 here means 16-bit PCM, while 0 in enumWavEncodeModes means
    /// unsigned 8-bit. Values run to G711_ALAW at 5.
    /// </summary>
    public enum enumIRCAMEncodeModes
    {
        IRCAM_ENCODE_PCM_S16, // 0
        IRCAM_ENCODE_PCM_S24,
        IRCAM_ENCODE_PCM_S32,
        IRCAM_ENCODE_FLOAT32,
        IRCAM_ENCODE_G711_ULAW,
        IRCAM_ENCODE_G711_ALAW
    }

    /// <summary>
    /// UNDEF is 0, so an unassigned field reads as undefined rather than as a real input. ANALOG is
    /// the last member at 10.
    /// </summary>
    public enum enumInputChannelTypes
    {
        INPUT_CHANNEL_TYPE_UNDEF, // 0
        INPUT_CHANNEL_TYPE_MIC,
        INPUT_CHANNEL_TYPE_LINEIN,
        INPUT_CHANNEL_TYPE_DIGITAL_INTERFACE,
        INPUT_CHANNEL_TYPE_MIDI_SYNTH,
        INPUT_CHANNEL_TYPE_ANALOG_AUDIO_CD,
        INPUT_CHANNEL_TYPE_PHONE,
        INPUT_CHANNEL_TYPE_PC_SPEAKER,
        INPUT_CHANNEL_TYPE_WAVEMIX,
        INPUT_CHANNEL_TYPE_AUX,
        INPUT_CHANNEL_TYPE_ANALOG
    }

    /// <summary>
    /// The three plain caps take 0 to 2 (SQUARE, ROUND, TRIANGLE) and the four anchor caps take 3
    /// to 6, so value &gt;= LINE_CAP_SQUARE_ANCHOR identifies an anchor cap.
    /// </summary>
    public enum enumLineCaps
    {
        LINE_CAP_SQUARE,
        LINE_CAP_ROUND,
        LINE_CAP_TRIANGLE,
        LINE_CAP_SQUARE_ANCHOR,
        LINE_CAP_ROUND_ANCHOR,
        LINE_CAP_DIAMOND_ANCHOR,
        LINE_CAP_ARROW_ANCHOR
    }

    /// <summary>
    /// FLAT is 0 and the default, ROUND is 1 and TRIANGLE is 2.
    /// </summary>
    public enum enumLineDashCaps
    {
        LINE_DASH_CAP_FLAT,
        LINE_DASH_CAP_ROUND,
        LINE_DASH_CAP_TRIANGLE
    }

    /// <summary>
    /// Left-button actions take 0 to 3 and right-button actions 4 to 7, in the same order DOWN, UP,
    /// CLICK, DBLCLICK, so each right action is its left action + 4 (RIGHT_CLICK 6 = LEFT_CLICK 2 +
    /// 4). MOVE sits at 8, so middle-button actions are left + 9 (MIDDLE_CLICK 11). The wheel
    /// actions end the list at 13 and 14.
    /// </summary>
    public enum enumMouseActions
    {
        MOUSE_ACTION_LEFT_DOWN,
        MOUSE_ACTION_LEFT_UP,
        MOUSE_ACTION_LEFT_CLICK,
        MOUSE_ACTION_LEFT_DBLCLICK,
        MOUSE_ACTION_RIGHT_DOWN,
        MOUSE_ACTION_RIGHT_UP,
        MOUSE_ACTION_RIGHT_CLICK,
        MOUSE_ACTION_RIGHT_DBLCLICK,
        MOUSE_ACTION_MOVE,
        MOUSE_ACTION_MIDDLE_DOWN,
        MOUSE_ACTION_MIDDLE_UP,
        MOUSE_ACTION_MIDDLE_CLICK,
        MOUSE_ACTION_MIDDLE_DBLCLICK,
        MOUSE_ACTION_WHEEL_SCROLL_BACK,
        MOUSE_ACTION_WHEEL_SCROLL_FORWARD
    }

    /// <summary>
    /// LEFT is 0, RIGHT is 1 and MIDDLE is 2. This is a different order from the button groups in
    /// enumMouseActions, where the middle button's actions come after MOVE.
    /// </summary>
    public enum enumMouseButtons
    {
        MOUSE_BTN_LEFT,
        MOUSE_BTN_RIGHT,
        MOUSE_BTN_MIDDLE
    }

    /// <summary>
    /// CBR is 0 and the default, CUSTOM is 1.
    /// </summary>
    public enum enumMp2EncodeModes
    {
        MP2_ENCODE_CBR, // 0
        MP2_ENCODE_CUSTOM
    }

    /// <summary>
    /// PRESETS is 0 and the default; CBR is 1, ABR is 2 and CUSTOM is 3.
    /// </summary>
    public enum enumMp3EncodeModes
    {
        MP3_ENCODE_PRESETS, // 0
        MP3_ENCODE_CBR,
        MP3_ENCODE_ABR,
        MP3_ENCODE_CUSTOM
    }

    /// <summary>
    /// MEDIUM is 0 and INSANE is 3, with the presets listed in rising order of their names.
    /// </summary>
    public enum enumMp3EncodePresets
    {
        MP3_PRESET_MEDIUM,
        MP3_PRESET_STANDARD,
        MP3_PRESET_EXTREME,
        MP3_PRESET_INSANE
    }

    /// <summary>
    /// Signed PCM from S8 (0) to S32 (3), then the two G711 modes at 4 and 5. There is no float
    /// member.
    /// </summary>
    public enum enumNISTEncodeModes
    {
        NIST_ENCODE_PCM_S8, // 0
        NIST_ENCODE_PCM_S16,
        NIST_ENCODE_PCM_S24,
        NIST_ENCODE_PCM_S32,
        NIST_ENCODE_G711_ULAW,
        NIST_ENCODE_G711_ALAW
    }

    /// <summary>
    /// QUALITY is 0 and the default, BITRATE is 1 and CUSTOM is 2.
    /// </summary>
    public enum enumOggEncodeModes
    {
        OGG_ENCODE_QUALITY, // 0
        OGG_ENCODE_BITRATE,
        OGG_ENCODE_CUSTOM
    }

    /// <summary>
    /// NONE is 0, so an unassigned field leaves the channels as they are; MONO is 1 and STEREO is
    /// 2.
    /// </summary>
    public enum enumOpusDownmixModes
    {
        OPUS_DOWNMIX_NONE, // 0
        OPUS_DOWNMIX_MONO,
        OPUS_DOWNMIX_STEREO
    }

    /// <summary>
    /// VBR is 0 and the default, then CONSTR_VBR is 1, HARD_CBR is 2 and CUSTOM is 3.
    /// </summary>
    public enum enumOpusEncodeModes
    {
        OPUS_ENCODE_VBR, // 0
        OPUS_ENCODE_CONSTR_VBR,
        OPUS_ENCODE_HARD_CBR,
        OPUS_ENCODE_CUSTOM
    }

    /// <summary>
    /// LINES is 0 and the default, DOTS is 1.
    /// </summary>
    public enum enumOscillType
    {
        OSCILL_TYPE_LINES,
        OSCILL_TYPE_DOTS
    }

    /// <summary>
    /// Signed PCM only: S8 is 0, S16 is 1 and S24 is 2.
    /// </summary>
    public enum enumPAFEncodeModes
    {
        PAF_ENCODE_PCM_S8, // 0
        PAF_ENCODE_PCM_S16,
        PAF_ENCODE_PCM_S24
    }

    /// <summary>
    /// NO_SOUND is 0, so an unassigned status reads as having no sound loaded. PLAYING is 1, PAUSED
    /// is 2 and STOPPED is 3.
    /// </summary>
    public enum enumPlaybackStatus
    {
        PLAYBACK_NO_SOUND,
        PLAYBACK_PLAYING,
        PLAYBACK_PAUSED,
        PLAYBACK_STOPPED
    }

    /// <summary>
    /// There is no 24-bit member, so S32 takes 2 directly after S16 (1).
    /// </summary>
    public enum enumPVFEncodeModes
    {
        PVF_ENCODE_PCM_S8, // 0
        PVF_ENCODE_PCM_S16,
        PVF_ENCODE_PCM_S32
    }

    /// <summary>
    /// Matches enumAIFFEncodeModes for 0 to 8 and adds DIALOGIC_VOX as 9.
    /// </summary>
    public enum enumRAWEncodeModes
    {
        RAW_ENCODE_PCM_U8, // 0
        RAW_ENCODE_PCM_S8,
        RAW_ENCODE_PCM_S16,
        RAW_ENCODE_PCM_S24,
        RAW_ENCODE_PCM_S32,
        RAW_ENCODE_FLOAT32,
        RAW_ENCODE_G711_ULAW,
        RAW_ENCODE_G711_ALAW,
        RAW_ENCODE_GSM_610,
        RAW_ENCODE_DIALOGIC_VOX
    }

    /// <summary>
    /// CD ripping events take 0 to 9 and recording events begin at REC_START (10). The later
    /// members mix CD and recording events: CD_ERROR is 27, CD_SPEED_CHANGE is 28, and the CDDB and
    /// cover events run from 29 to 34. So no single value range separates CD events from recording
    /// events.
    /// </summary>
    public enum enumRecorderEvents
    {
        EV_CD_RIPPING_PERC = 0,
        EV_CD_RIPPING_ENCODE_PERC,
        EV_CD_RIPPING_SIZE,
        EV_CD_RIPPING_START,
        EV_CD_RIPPING_STOP,
        EV_CD_RIPPING_AUTOMATION_START,
        EV_CD_RIPPING_AUTOMATION_TOTAL_PERC,
        EV_CD_RIPPING_AUTOMATION_STOP,
        EV_CD_RIPPING_EXTRACT_PERC,
        EV_CD_RIPPING_NORM_PERC,
        EV_REC_START,
        EV_REC_STOP,
        EV_REC_AUDIBLE_DATA,
        EV_REC_SILENT_DATA,
        EV_REC_SIZE,
        EV_REC_PAUSED,
        EV_REC_RESUMED,
        EV_REC_DURATION,
        EV_REC_POSITION,
        EV_REC_PERC,
        EV_REC_SPLIT_SIZE,
        EV_REC_WAV_CHUNK_SAVED,
        EV_REC_FINALIZATION_STARTED,
        EV_REC_FINALIZATION_DONE,
        EV_REC_OUTPUT_FILE_SWITCH,
        EV_REC_CONNECTION_STARTED,
        EV_REC_CONNECTION_DONE,
        EV_CD_ERROR,
        EV_CD_SPEED_CHANGE,
        EV_REC_CDDB_SERVERS_AVAIL,
        EV_REC_CDDB_ALBUM_INFO_AVAIL,
        EV_REC_CD_COVER_URLS_AVAIL,
        EV_REC_CD_COVER_SMALL_FILE_AVAIL,
        EV_REC_CD_COVER_MEDIUM_FILE_AVAIL,
        EV_REC_CD_COVER_LARGE_FILE_AVAIL,
        EV_REC_WAVE_ANALYSIS_PERC,
        EV_REC_SOUND_UPLOAD_PERC,
        EV_REC_SPECTRAL_ANALYSIS_PERC,
        EV_REC_SOUND_EXPORT_PERC,
        EV_REC_AUDIO_EXTRACT_PERC,
        EV_REC_DURATION_AFTER_SWITCH
    }

    /// <summary>
    /// NOT_READY is set to -1, below every other state. NONE and READY share the value 0, so no
    /// comparison can tell them apart, and Enum.GetName or ToString on 0 may return either name.
    /// NONE carries EditorBrowsable(Never) so editors hide it from code completion. The remaining
    /// states count up implicitly from READY, giving RECORDING 1 through RECORDING_CLIPBOARD 10.
    /// </summary>
    public enum enumRecorderStates
    {
        RECORD_STATUS_NOT_READY = -1,
        [EditorBrowsable(EditorBrowsableState.Never)] RECORD_STATUS_NONE = 0,
        RECORD_STATUS_READY = 0,
        RECORD_STATUS_RECORDING,
        RECORD_STATUS_SILENT,
        RECORD_STATUS_CD_RIPPING,
        RECORD_STATUS_PAUSED,
        RECORD_STATUS_PLAYING,
        RECORD_STATUS_PLAYING_PAUSED,
        RECORD_STATUS_RECORDING_URL,
        RECORD_STATUS_RECORDING_FILE,
        RECORD_STATUS_RECORDING_MEMORY,
        RECORD_STATUS_RECORDING_CLIPBOARD
    }

    /// <summary>
    /// NEW is 0 and the default; APPEND is 1, MIX is 2, INSERT is 3 and OVERWRITE is 4.
    /// </summary>
    public enum enumRecordingModes
    {
        REC_MODE_NEW, // 0
        REC_MODE_APPEND,
        REC_MODE_MIX,
        REC_MODE_INSERT, // inserts the source audio into the destination document at the current position
        REC_MODE_OVERWRITE
    }

    /// <summary>
    /// CUSTOM_FORMAT is 0, so a field left at its default resamples with the custom format.
    /// </summary>
    public enum enumResampleModes
    {
        RESAMPLE_MODE_CUSTOM_FORMAT,    // Means resampling the opened document with the settings of rec. sound object
        RESAMPLE_MODE_NATIVE_FORMAT     // Resampling the opened document with original resolution, channel count and sample rate
    }

    /// <summary>
    /// The time units rise with value from MILLISECONDS (0) to HOURS (3), while PERCENTAGE (4) is
    /// not a time unit. Code that compares values to order time units must exclude 4.
    /// </summary>
    public enum enumScaleUnits
    {
        SCALE_MILLISECONDS, // 0
        SCALE_SECONDS,
        SCALE_MINUTES,
        SCALE_HOURS,
        SCALE_PERCENTAGE
    }

    /// <summary>
    /// Three line styles (0 to 2) are followed by two transparent glass styles (3 and 4).
    /// </summary>
    public enum enumScrollbarWaveVisibleRangeType
    {
        SCROLL_WAVE_VISIBLE_LINES, // 0
        SCROLL_WAVE_VISIBLE_LINE_TOP,
        SCROLL_WAVE_VISIBLE_LINE_BOTTOM,
        SCROLL_WAVE_VISIBLE_TRANSP_GLASS_INNER,
        SCROLL_WAVE_VISIBLE_TRANSP_GLASS_OUTER
    }

    /// <summary>
    /// DISABLED is 0, so an unassigned field leaves the system off. DISCARD_SILENCE is 1 and
    /// KEEP_SILENCE is 2.
    /// </summary>
    public enum enumSoundActivationSystemModes
    {
        SOUND_ACTIVATION_SYSTEM_DISABLED, // 0
        SOUND_ACTIVATION_SYSTEM_DISCARD_SILENCE,
        SOUND_ACTIVATION_SYSTEM_KEEP_SILENCE
    }

    // Sound Direction (used in Visual Waveform Control, Graphic Items)
    public enum enumSoundDirections
    {
        DIRECTION_FORWARD, // 0
        DIRECTION_REVERSE // 1
    }

    /// <summary>
    /// S8 is 0 and S16 is 1, the only two choices.
    /// </summary>
    public enum enumSVXEncodeModes
    {
        SVX_ENCODE_PCM_S8, // 0
        SVX_ENCODE_PCM_S16
    }

    // engine's indexes of the encoder classes, the same as their enumEncodingFormats values
    internal static class enumClassIndex
    {
        /// <summary>
        /// Each constant equals the numeric value of its enumEncodingFormats member: WAV 1, MP3 2,
        /// OGG 4, PAF 10, SVX 11, NIST 12, VOC 14, W64 15, PVF 16, RAW 18 and OPUS 21. Being const,
        /// these numbers are compiled into every place that uses them. A change to
        /// enumEncodingFormats only reaches those places when they are rebuilt.
        /// </summary>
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

    /// <summary>
    /// LINES is 0 and the default, AREA is 1.
    /// </summary>
    public enum enumSpectrumEnhTypes
    {
        SPECTR_ENH_TYPE_LINES, // 0
        SPECTR_ENH_TYPE_AREA
    }

    /// <summary>
    /// RECTANGULAR is 0 and the default; HANNING is 1, HAMMING is 2 and BLACKMAN is 3. This differs
    /// from the order of the same window names in enumFilterNames, so values cannot be cast between
    /// the two enums.
    /// </summary>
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

    /// <summary>
    /// FLAT is 0 and the default, 3D is 1.
    /// </summary>
    public enum enumTranspGlassType
    {
        TRANSP_GLASS_TYPE_FLAT, // 0
        TRANSP_GLASS_TYPE_3D
    }

    /// <summary>
    /// U8 is 0, S16 is 1, and the two G711 modes are 2 and 3.
    /// </summary>
    public enum enumVOCEncodeModes
    {
        VOC_ENCODE_PCM_U8, // 0
        VOC_ENCODE_PCM_S16,
        VOC_ENCODE_G711_ULAW,
        VOC_ENCODE_G711_ALAW
    }

    /// <summary>
    /// LINEAR is 0, so a field left at its default uses the linear scale.
    /// </summary>
    public enum enumVolumeScales
    {
        SCALE_LINEAR, // 0
        SCALE_LOG // logarithmic
    }

    /// <summary>
    /// SOLID is 0 and the default, SEGMENTED is 1.
    /// </summary>
    public enum enumVuBandsMode
    {
        VU_BANDS_MODE_SOLID, // 0
        VU_BANDS_MODE_SEGMENTED
    }

    /// <summary>
    /// Same names and order as enumWavEncodeModes, from PCM_U8 (0) to GSM_610 (10), so a value
    /// keeps its format when cast between the two; for example, IMA_ADPCM is 8 in both.
    /// </summary>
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

    /// <summary>
    /// MONO is 0 and the default, STEREO is 1 and MULTI is 2.
    /// </summary>
    public enum enumWasapiChannelModes
    {
        WASAPI_CHANNEL_MODE_MONO, // 0
        WASAPI_CHANNEL_MODE_STEREO,
        WASAPI_CHANNEL_MODE_MULTI
    }

    /// <summary>
    /// RENDER_DEVICE is 0; CAPTURE_DEVICE is 1 and CAPTURE_DEVICE_LOOPBACK is 2.
    /// </summary>
    public enum enumWasapiDeviceTypes
    {
        WASAPI_TYPE_RENDER_DEVICE, // 0
        WASAPI_TYPE_CAPTURE_DEVICE,
        WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK
    }

    /// <summary>
    /// Eleven modes from PCM_U8 (0) to GSM_610 (10). Integer depths come first, then FLOAT32 (4)
    /// and FLOAT64 (5), then the compressed modes from 6 to 10.
    /// </summary>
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

    /// <summary>
    /// WAVEFORM is 0, followed by the two time rulers (1 and 2) and the two scrollbars (3 and 4).
    /// </summary>
    public enum enumWaveAnalyzerRectangles
    {
        WAVE_ANALYZER_RECTANGLE_WAVEFORM, // 0
        WAVE_ANALYZER_RECTANGLE_TIME_RULER_LEFT,
        WAVE_ANALYZER_RECTANGLE_TIME_RULER_RIGHT,
        WAVE_ANALYZER_RECTANGLE_SCROLLBAR_TOP,
        WAVE_ANALYZER_RECTANGLE_SCROLLBAR_BOTTOM
    }

    /// <summary>
    /// WAVEFORM is 0 and the default, SPECTRAL is 1.
    /// </summary>
    public enum enumWaveAnalyzerViewModes
    {
        WAVE_ANALYZER_VIEW_MODE_WAVEFORM, // 0
        WAVE_ANALYZER_VIEW_MODE_SPECTRAL
    }

    /// <summary>
    /// STANDARD is 0 and the default, WAVEFORM is 1.
    /// </summary>
    public enum enumWaveScrollbarType
    {
        WAVE_SCROLLBAR_TYPE_STANDARD, // 0
        WAVE_SCROLLBAR_TYPE_WAVEFORM
    }

    /// <summary>
    /// NONE is 0, then SLOW, MEDIUM and FAST at 1 to 3, so a larger value names a faster update
    /// setting.
    /// </summary>
    public enum enumWaveScrollerAutoUpdate
    {
        WAVE_SCROLLER_AUTO_UPDATE_NONE, // 0
        WAVE_SCROLLER_AUTO_UPDATE_SLOW,
        WAVE_SCROLLER_AUTO_UPDATE_MEDIUM,
        WAVE_SCROLLER_AUTO_UPDATE_FAST
    }

    /// <summary>
    /// FULL_RES is 0, so a field left at its default selects the full-resolution bitmap.
    /// </summary>
    public enum enumWaveSnapshotViewMode
    {
        WAVE_SNAPSHOT_VIEW_MODE_FULL_RES, // 0 - bitmap containing all the resolution
        WAVE_SNAPSHOT_VIEW_MODE_DISPLAYED // bitmap containing only the displayed information
    }

    /// <summary>
    /// ALL is 0, LEFT is 1 and RIGHT is 2, the same values as enumHorizontalLineChannel.
    /// </summary>
    public enum enumWaveformChannels
    {
        WAVEFORM_CHANNEL_ALL, // 0
        WAVEFORM_CHANNEL_LEFT,
        WAVEFORM_CHANNEL_RIGHT
    }

    /// <summary>
    /// The five styles have the same order and values as enumWaveformLineModes, SOLID 0 to
    /// DASH_DOT_DOT 4, so a cast between the two enums keeps the matching style.
    /// </summary>
    public enum enumWaveformLineDashStyles
    {
        LINE_DASH_STYLE_SOLID, // 0
        LINE_DASH_STYLE_DASH,
        LINE_DASH_STYLE_DOT,
        LINE_DASH_STYLE_DASH_DOT,
        LINE_DASH_STYLE_DASH_DOT_DOT
    }

    /// <summary>
    /// Parallel to enumWaveformLineDashStyles: each name suffix has the same value in both enums.
    /// </summary>
    public enum enumWaveformLineModes
    {
        LINE_MODE_SOLID, // 0
        LINE_MODE_DASH,
        LINE_MODE_DOT,
        LINE_MODE_DASH_DOT,
        LINE_MODE_DASH_DOT_DOT
    }

    /// <summary>
    /// LOW is 0 and the default; MIDDLE is 1 and HIGH is 2, rising in resolution.
    /// </summary>
    public enum enumWaveformRes
    {
        WAVEFORM_RES_LOW, // 0
        WAVEFORM_RES_MIDDLE,
        WAVEFORM_RES_HIGH
    }

    /// <summary>
    /// COLORS is 0, so a field left at its default paints the selection with colors.
    /// </summary>
    public enum enumWaveformSelectionMode
    {
        SELECTION_MODE_COLORS, // 0 - selection painted with the selection colors
        SELECTION_MODE_TRANSP_GLASS // selection painted with the transparent glass
    }

    /// <summary>
    /// SEPARATED is 0 and the default; MIXED is 1.
    /// </summary>
    public enum enumWaveformStereoModes
    {
        STEREO_MODE_SEPARATED, // 0 - each channel drawn on its own
        STEREO_MODE_MIXED // channels mixed into a single waveform
    }

    /// <summary>
    /// STEREO is 0, LEFT is 1 and RIGHT is 2. These are the same numbers as ALL, LEFT and RIGHT in
    /// enumWaveformChannels.
    /// </summary>
    public enum enumWaveformTypes
    {
        WAVEFORM_TYPE_STEREO, // 0
        WAVEFORM_TYPE_LEFT,
        WAVEFORM_TYPE_RIGHT
    }

    /// <summary>
    /// VBR_QUALITY is 0 and the default, CBR is 1 and PROFILE is 2.
    /// </summary>
    public enum enumWmaEncodeModes
    {
        WMA_ENCODE_VBR_QUALITY, // 0
        WMA_ENCODE_CBR,
        WMA_ENCODE_PROFILE
    }

    /// <summary>
    /// NONE is 0, so an unassigned field means no encryption. TRAD_PKWARE is 1, and the AES members
    /// take 2 to 4 with key sizes of 128, 192 and 256 bits in rising order.
    /// </summary>
    public enum enumZipEncryptionTypes
    {
        ZIP_ENCRYPTION_NONE, // 0
        ZIP_ENCRYPTION_TRAD_PKWARE,
        ZIP_ENCRYPTION_AES_128,
        ZIP_ENCRYPTION_AES_192,
        ZIP_ENCRYPTION_AES_256
    }
}
