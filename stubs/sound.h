/* Engine stand-in: the sound area's state for each recorder (sound.c: the recorded sound, its playback, export and
 * edits; sound_fx.c: filters, equalizer, custom DSPs and the other effect settings). */
#ifndef SOUND_H
#define SOUND_H
#include "record.h"

#define EQ_MAX_BANDS 32
#define DSP_MAX 16

/* enumPlaybackStatus */
enum { PLAYBACK_NO_SOUND, PLAYBACK_PLAYING, PLAYBACK_PAUSED, PLAYBACK_STOPPED };

typedef struct { float freq, bw, gain; } eq_band_t; /* Hz, semitones, dB */
typedef struct { int id, on, user, prio; void *fn; } dsp_t;

typedef struct {
	int live;              /* set up for the recorder now in the slot */
	/* playback: positions in ms of the sound, advanced with the clock */
	int pb;                /* enumPlaybackStatus while a sound is there */
	double pos, from, to;
	int64_t tick;
	int rewind, dir_on, dir;
	float rate, tempo, volume; /* rate and tempo in %, volume as a linear gain */
	/* the PCM image handed out by GetMemoryPtr */
	void *img;
	/* an export in progress: the range to write, processed buffer by buffer by the poller */
	int ex_on, ex_rate, ex_ch;
	wopts_t ex_o;          /* written with the encoder settings for the export format */
	sound_t ex;
	int64_t ex_done;
	char *ex_path;
	/* live effects of the recorder */
	int flt_on, flt_name, flt_type;
	float flt_f1, flt_f2, flt_gain, flt_trans;
	eq_band_t eq[EQ_MAX_BANDS];
	int eq_count, eq_on;
	dsp_t dsp[DSP_MAX];
	int dsp_count, dsp_next, dsp_float;
	int agc_on;
	int16_t agc[4];
	int downmix;
} snd_t;

/* the state of a recorder (index or index + 1000), set up on first use; NULL when there's no recorder */
snd_t *snd_get(int idx, recorder_t **r);
extern int g_float_quality; /* EnableFloatingPointQuality: float samples in the memory image and saved file */

/* filters frames [a, b) of s in place (enumFilterNames, enumFilterTypes; gain as a signed fraction) */
int fx_filter(sound_t *s, int64_t a, int64_t b, int name, int type, float f1, float f2, float gain, float trans);
/* the recorder's live filter and equalizer on the whole of s */
void fx_static(snd_t *d, sound_t *s);
/* the enabled custom DSPs on frames [a, b) of s, highest priority first */
void fx_dsp(snd_t *d, sound_t *s, int64_t a, int64_t b);
/* to another rate and channel count, low-pass filtered first when going down in rate and the downmix quality asks */
int fx_convert(snd_t *d, sound_t *s, int rate, int channels);
/* frees what the state holds and sets it up afresh */
void snd_reset(snd_t *d);
/* forgets the state of a recorder slot (index), so that the next recorder there starts afresh: the poller does it
 * when it finds the slot unused; a removal of the recorder should do it at once (core's RemoveRecorder) */
void snd_forget(int idx);

/* the playback position (ms) of a recorder (index) while its sound plays, -1 when it doesn't */
double snd_play_pos(int idx);

int16_t djRecordedSoundPlayFromTo(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition);
int16_t djRecordedSoundSeek(int16_t nRecorder, int32_t nPosition, int16_t nScaleUnits);

#endif
