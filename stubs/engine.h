/*
 * Stand-in for AdjRenvatecEng64, the maker's native audio engine, which can't be had here.
 * It is a plain replacement written from the calls that JalteBex.DJx64 makes: it keeps the
 * state the library sets and reads back, and does the audio work on PCM kept in memory.
 * Devices, the renderer of the display windows and remote services are stand-ins.
 */
#ifndef ENGINE_H
#define ENGINE_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include "errors.h"
#include "structs.h"

#define MAX_RECORDERS 32
#define PLAYER_BASE 1000 /* the library names a recorder's player-side parts as its index + 1000 */

/* enumRecorderStates */
enum {
	RECORD_STATUS_NOT_READY = -1, RECORD_STATUS_READY = 0, RECORD_STATUS_RECORDING, RECORD_STATUS_SILENT,
	RECORD_STATUS_CD_RIPPING, RECORD_STATUS_PAUSED, RECORD_STATUS_PLAYING, RECORD_STATUS_PLAYING_PAUSED,
	RECORD_STATUS_RECORDING_URL, RECORD_STATUS_RECORDING_FILE, RECORD_STATUS_RECORDING_MEMORY,
	RECORD_STATUS_RECORDING_CLIPBOARD
};

/* the callbacks a recorder keeps, one slot for each Callback...Set of the library */
enum {
	CB_RECORDER_EVENTS, CB_SOUND_DONE, CB_SOUND_STATUS, CB_SET_LAST_ERROR, CB_VU_VALUE, CB_WAVEFORM_VALUE,
	CB_WA_SELECTION, CB_WA_RANGE, CB_WA_WIDTH, CB_WA_MOUSE, CB_WA_LINE_MOVED, CB_WA_LINE_REACHED,
	CB_WA_PAINT_DONE, CB_WS_MOUSE, CB_WS_MANUAL_SCROLL, CB_WA_HLINE_MOVED, CB_WA_HLINE_REACHED,
	CB_WA_HLINE_LEAVED, CB_WA_RANGE_REACHED, CB_WA_RANGE_LEAVED, CB_WA_ITEM_CLICK, CB_WA_ITEM_DBLCLICK,
	CB_WA_SPECTRAL_START, CB_WA_SPECTRAL_DONE, CB_ZIP_PERC, CB_DOWNLOADER, CB_COUNT
};

typedef void (*cb_recorder_events_t)(int32_t nEvent, int32_t nData1, int32_t nData2, int32_t nDataHigh3,
	int32_t nDataLow3, int32_t nDataHigh4, int32_t nDataLow4);
typedef void (*cb_void_t)(void);
typedef void (*cb_int_t)(int32_t n);
typedef void (*cb_int2_t)(int32_t a, int32_t b);
typedef void (*cb_short2_t)(int16_t a, int16_t b);
typedef void (*cb_short_int_t)(int16_t a, int32_t b);
typedef void (*cb_short_int2_t)(int16_t a, int32_t b, int32_t c);
typedef void (*cb_int4_t)(int32_t a, int32_t b, int32_t c, int32_t d);
typedef void (*cb_int5_t)(int32_t a, int32_t b, int32_t c, int32_t d, int32_t e);

typedef struct {
	int used;
	int status;           /* enumRecorderStates */
	int16_t player;       /* the player linked to it, -1 when none */
	intptr_t hwnd;        /* the control's unique id */
	/* the recorded sound: interleaved float samples */
	float *pcm;
	int64_t frames;
	int rate;
	int channels;
	void *cb[CB_COUNT];
	pthread_mutex_t lock;
} recorder_t;

extern recorder_t g_rec[MAX_RECORDERS];
extern void *g_cb_core_audio;     /* cb_int4_t */
extern void *g_cb_device_change;  /* cb_void_t */
extern char g_temp_folder[1024];

/* the recorder of an index, or of an index + PLAYER_BASE; NULL when there's none */
recorder_t *rec_get(int idx);
int rec_index(const recorder_t *r);

/* recorder events: 64-bit data travel as high and low halves */
void fire_recorder_event(recorder_t *r, int32_t nEvent, int32_t nData1, int32_t nData2, int64_t nData3, int64_t nData4);

/* work that ConsoleWait runs while it waits (the parts register theirs) */
typedef void (*poller_t)(void);
void engine_add_poller(poller_t p);
void engine_poll(void);

/* strings: a char[] buffer of the library is UTF-16; the text ends at a null, and the rest of the buffer is nulls */
void put_wstr(uint16_t *buf, int32_t len, const char *utf8);
char *w2u(const uint16_t *w); /* malloc-ed UTF-8 copy, "" for NULL */
int64_t now_ms(void);

/* keeps err as the engine's last error (GetLastError) and answers 0, the answer of a failed create or add */
int fail0(int err);

/* the LOGFONT of a handle made by CreateFontIndirect, NULL when unknown */
const LOGFONT *font_from_handle(intptr_t hFont);

/* enumEncodingFormats */
enum {
	ENC_NOFILE, ENC_WAV, ENC_MP3, ENC_WMA, ENC_OGG, ENC_WAV_IEEE_FLOAT, ENC_AAC, ENC_ACM, ENC_AIFF, ENC_AU, ENC_PAF,
	ENC_SVX, ENC_NIST, ENC_IRCAM, ENC_VOC, ENC_W64, ENC_PVF, ENC_CAF, ENC_RAW, ENC_FLAC, ENC_MP2, ENC_OPUS, ENC_AAC_PLUS
};

/* a sound in memory: interleaved float samples */
typedef struct {
	float *pcm;
	int64_t frames;
	int rate;
	int channels;
} sound_t;

/* read anything libsndfile reads; ERR_INVALID_FILE when it can't */
int sound_read_file(const char *path, sound_t *s);
int sound_read_memory(const void *buf, int64_t len, sound_t *s);
/* write in an enumEncodingFormats format; subformat is libsndfile's (0: the format's plainest), for MP2 the bitrate in kbps */
int sound_write_file(const char *path, int format, int subformat, const sound_t *s);
/* to another rate and channel count (<= 0 keeps the sound's own) */
int sound_convert(sound_t *s, int rate, int channels);
/* a copy of frames [a, b), clipped to the sound */
sound_t sound_part(const sound_t *s, int64_t a, int64_t b);

/* the engine's own clipboard: CopyRangeToClipboard (sound.c) fills it, StartFromClipboard (record.c) reads it */
extern sound_t g_clipboard;
extern pthread_mutex_t g_clipboard_lock;

/* the stand-in device sets: fixed counts; devices.c names them and keeps their state, a capture delivers ASR_STANDIN_INPUT */
enum { STANDIN_INPUTS = 2, STANDIN_OUTPUTS = 2, STANDIN_MIXERS = 1, STANDIN_ASIO = 1, STANDIN_WASAPI_RENDER = 2, STANDIN_WASAPI_CAPTURE = 2 };
extern int g_asio_started[STANDIN_ASIO];              /* AsioDeviceStart/Stop */
extern int g_wasapi_started[2][STANDIN_WASAPI_CAPTURE]; /* WasapiDeviceStart/Stop: [0] render (loopback capture), [1] capture */

/* enumRecorderEvents */
enum {
	EV_CD_RIPPING_PERC = 0, EV_CD_RIPPING_ENCODE_PERC, EV_CD_RIPPING_SIZE, EV_CD_RIPPING_START, EV_CD_RIPPING_STOP,
	EV_CD_RIPPING_AUTOMATION_START, EV_CD_RIPPING_AUTOMATION_TOTAL_PERC, EV_CD_RIPPING_AUTOMATION_STOP,
	EV_CD_RIPPING_EXTRACT_PERC, EV_CD_RIPPING_NORM_PERC, EV_REC_START, EV_REC_STOP, EV_REC_AUDIBLE_DATA,
	EV_REC_SILENT_DATA, EV_REC_SIZE, EV_REC_PAUSED, EV_REC_RESUMED, EV_REC_DURATION, EV_REC_POSITION, EV_REC_PERC,
	EV_REC_SPLIT_SIZE, EV_REC_WAV_CHUNK_SAVED, EV_REC_FINALIZATION_STARTED, EV_REC_FINALIZATION_DONE,
	EV_REC_OUTPUT_FILE_SWITCH, EV_REC_CONNECTION_STARTED, EV_REC_CONNECTION_DONE, EV_CD_ERROR, EV_CD_SPEED_CHANGE,
	EV_REC_CDDB_SERVERS_AVAIL, EV_REC_CDDB_ALBUM_INFO_AVAIL, EV_REC_CD_COVER_URLS_AVAIL, EV_REC_CD_COVER_SMALL_FILE_AVAIL,
	EV_REC_CD_COVER_MEDIUM_FILE_AVAIL, EV_REC_CD_COVER_LARGE_FILE_AVAIL, EV_REC_WAVE_ANALYSIS_PERC,
	EV_REC_SOUND_UPLOAD_PERC, EV_REC_SPECTRAL_ANALYSIS_PERC, EV_REC_SOUND_EXPORT_PERC, EV_REC_AUDIO_EXTRACT_PERC,
	EV_REC_DURATION_AFTER_SWITCH
};

#endif
