/* Engine stand-in: what the record files (record*.c) and the extra reading and writing of audio_io.c share. */
#ifndef RECORD_H
#define RECORD_H
#include "engine.h"

/* how a file is written: sound_write_file with the encoder's settings */
typedef struct {
	int format;          /* enumEncodingFormats */
	int sub;             /* libsndfile subformat (and endianness), 0: the format's plainest */
	int brmode;          /* libsndfile bitrate mode, -1: the encoder's default */
	double level;        /* libsndfile compression level, < 0: the encoder's default */
	int kbps;            /* MP2 bitrate, 0: twolame's default */
	const char *tags[4]; /* artist, title, album, date; NULL when none */
} wopts_t;
int sound_write_ex(const char *path, const wopts_t *o, const sound_t *s);
/* headerless samples (libsndfile RAW subformat and endianness), from memory or from a file when buf is NULL */
int sound_read_raw(const void *buf, int64_t len, const char *path, int sub, int rate, int channels, sound_t *s);

/* the encoder settings of a recorder, as SendRecordingParameters passes them */
typedef struct {
	int format;                        /* enumEncodingFormats for recording */
	ENCODING_MODES_DESC modes;
	int raw_big;
	int mp3_mode, mp3_preset, mp3_abr, mp3_cbr, mp3_downmix;
	int ogg_mode, ogg_bitrate, ogg_rate, ogg_downmix;
	float ogg_quality;
	int mp2_mode, mp2_cbr, mp2_downmix;
	int opus_mode, opus_bitrate, opus_downmix;
} enc_t;

extern enc_t g_enc[MAX_RECORDERS];
/* the write options, and the rate and channels the encoder wants, for a sound of rate x channels; an error when it can't */
int enc_options(const enc_t *e, int *rate, int *channels, wopts_t *o);
/* libsndfile's subformat for an enumRAWEncodeModes value, 0 when none */
int raw_sub(int mode);
/* the native formats of the stand-in input devices */
int native_format(int idx, int *rate, int *channels);
void enc_reset(int idx);

/* a copy of the newest ms of what the device session of a recorder (index) has captured, in the device's format;
 * 0 when no device session runs */
int rec_captured(int idx, int ms, sound_t *s);

/* exports that the other parts call */
int16_t djRecorderStartFromFile(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath);
int16_t djRecorderStartParamFromFile(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath);

#endif
