/* Engine stand-in: the recorded sound (duration, memory image, save, export, edits, clipboard, zip) and its
 * playback. The stand-in output device plays nothing: the position advances with the clock, scaled by rate and
 * tempo, in the direction set, and the playback callbacks fire at its end (from the call that sees it or from
 * ConsoleWait). Positions and ranges are in ms of the sound; an end of -1 means the end of the sound. */
#include "sound.h"
#include "misc.h"
#include "display.h"
#include <stdio.h>
#include <math.h>
#include <unistd.h>

#define EX_CHUNK 8192 /* frames an export processes each time the engine polls */

snd_t g_snd[MAX_RECORDERS];
static void snd_poll(void);

void snd_reset(snd_t *d)
{
	free(d->img);
	free(d->ex.pcm);
	free(d->ex_path);
	memset(d, 0, sizeof *d);
	d->live = 1;
	d->pb = PLAYBACK_STOPPED;
	d->rate = d->tempo = 100;
	d->volume = 1;
	d->dsp_next = 1;
}

snd_t *snd_get(int idx, recorder_t **rp)
{
	recorder_t *r = rec_get(idx);
	snd_t *d;
	if (!r) return NULL;
	engine_add_poller(snd_poll);
	d = &g_snd[rec_index(r)];
	if (!d->live) snd_reset(d);
	if (rp) *rp = r;
	return d;
}

#define SND(idx) recorder_t *r; snd_t *d = snd_get(idx, &r); if (!d) return ERR_INVALID_RECORDER

static double dur_ms(const recorder_t *r) { return r->rate ? r->frames * 1000.0 / r->rate : 0; }
static int64_t fr(const recorder_t *r, double ms) { return (int64_t)(ms * r->rate / 1000.0 + 0.5); }
static int empty(const recorder_t *r) { return !r->pcm || r->frames <= 0; }
static int reverse(const snd_t *d) { return d->dir_on && d->dir == 1; }

/* a capture or conversion going on owns the recorded sound */
static int busy(const recorder_t *r)
{
	return r->status != RECORD_STATUS_READY && r->status != RECORD_STATUS_PLAYING && r->status != RECORD_STATUS_PLAYING_PAUSED;
}

/* a range in ms to frames [a, b); call with r->lock held */
static int range(const recorder_t *r, int32_t start, int32_t end, int64_t *a, int64_t *b)
{
	if (empty(r)) return ERR_RECORDER_EMPTY;
	*a = fr(r, start);
	*b = end == -1 ? r->frames : fr(r, end);
	if (start < 0 || *b > r->frames || *a >= *b) return ERR_INVALID_RANGE;
	return ERR_NOERROR;
}

/* --- playback --- */

static void pb_set(recorder_t *r, snd_t *d, int st)
{
	cb_int_t f = (cb_int_t)r->cb[CB_SOUND_STATUS];
	d->pb = st;
	if (!busy(r)) r->status = st == PLAYBACK_PLAYING ? RECORD_STATUS_PLAYING : st == PLAYBACK_PAUSED ? RECORD_STATUS_PLAYING_PAUSED : RECORD_STATUS_READY;
	if (f) f(st);
}

/* advances a playing position with the clock; at the end of its range playback stops and the callbacks fire */
static void pb_update(recorder_t *r, snd_t *d)
{
	int64_t now = now_ms();
	double dur = dur_ms(r), was = d->pos;
	cb_void_t done;
	if (d->pb != PLAYBACK_PLAYING) return;
	d->pos += (reverse(d) ? -1 : 1) * (now - d->tick) * d->rate / 100 * d->tempo / 100;
	d->tick = now;
	if (d->to > dur) d->to = dur;
	wa_playback(rec_index(r), was, reverse(d) ? fmax(d->pos, d->from) : fmin(d->pos, d->to));
	if (reverse(d) ? d->pos > d->from : d->pos < d->to) return;
	d->pos = reverse(d) != d->rewind ? d->from : d->to;
	pb_set(r, d, PLAYBACK_STOPPED);
	if ((done = (cb_void_t)r->cb[CB_SOUND_DONE])) done();
}

static int16_t pb_start(int16_t nRecorder, int32_t nStart, int32_t nEnd, int keep)
{
	int64_t a, b;
	int err;
	SND(nRecorder);
	if (busy(r)) return ERR_RECORDER_BUSY;
	pb_update(r, d);
	if (keep && d->pb == PLAYBACK_PLAYING) return ERR_NOERROR;
	pthread_mutex_lock(&r->lock);
	err = range(r, nStart, nEnd, &a, &b);
	pthread_mutex_unlock(&r->lock);
	if (err) return err;
	d->from = a * 1000.0 / r->rate;
	d->to = b * 1000.0 / r->rate;
	if (!keep || !(reverse(d) ? d->pos > d->from && d->pos <= d->to : d->pos >= d->from && d->pos < d->to))
		d->pos = reverse(d) ? d->to : d->from;
	d->tick = now_ms();
	pb_set(r, d, PLAYBACK_PLAYING);
	return ERR_NOERROR;
}

int16_t djRecordedSoundPlay(int16_t nRecorder) { return pb_start(nRecorder, 0, -1, 1); }
int16_t djRecordedSoundPlayFromTo(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition) { return pb_start(nRecorder, nStartPosition, nEndPosition, 0); }

int16_t djRecordedSoundPause(int16_t nRecorder)
{
	SND(nRecorder);
	pb_update(r, d);
	if (d->pb != PLAYBACK_PLAYING) return ERR_INVALID_STATE;
	pb_set(r, d, PLAYBACK_PAUSED);
	return ERR_NOERROR;
}

int16_t djRecordedSoundResume(int16_t nRecorder)
{
	SND(nRecorder);
	if (d->pb != PLAYBACK_PAUSED) return ERR_INVALID_STATE;
	d->tick = now_ms();
	pb_set(r, d, PLAYBACK_PLAYING);
	return ERR_NOERROR;
}

/* stops playback and goes back to the start; nothing to do when it isn't playing */
int16_t djRecordedSoundStop(int16_t nRecorder)
{
	SND(nRecorder);
	pb_update(r, d);
	if (d->pb != PLAYBACK_PLAYING && d->pb != PLAYBACK_PAUSED) return ERR_NOERROR;
	d->pos = 0;
	pb_set(r, d, PLAYBACK_STOPPED);
	return ERR_NOERROR;
}

/* the library closes the player's sound before each new recording: playback stops */
int16_t djCloseSound(int16_t nRecorder) { return djRecordedSoundStop(nRecorder); }

int16_t djRecorderGetPlaybackStatus(int16_t nRecorder)
{
	SND(nRecorder);
	pb_update(r, d);
	return empty(r) ? PLAYBACK_NO_SOUND : d->pb;
}

double snd_play_pos(int idx)
{
	recorder_t *r;
	snd_t *d = snd_get(idx, &r);
	if (!d) return -1;
	pb_update(r, d);
	return d->pb == PLAYBACK_PLAYING ? d->pos : -1;
}

int32_t djGetCurrentPos(int16_t nRecorder)
{
	double dur;
	SND(nRecorder);
	pb_update(r, d);
	if (empty(r)) return ERR_RECORDER_EMPTY;
	dur = dur_ms(r);
	return (int32_t)(d->pos < dur ? d->pos : dur);
}

/* moves the position (enumScaleUnits) without changing the playback status */
int16_t djRecordedSoundSeek(int16_t nRecorder, int32_t nPosition, int16_t nScaleUnits)
{
	static const double unit[] = { 1, 1000, 60000, 3600000 };
	double ms, dur;
	SND(nRecorder);
	if (nScaleUnits < 0 || nScaleUnits > 4) return ERR_VALUE_OUT_OF_RANGE;
	if (empty(r)) return ERR_RECORDER_EMPTY;
	dur = dur_ms(r);
	ms = nScaleUnits == 4 ? nPosition * dur / 100 : nPosition * unit[nScaleUnits];
	if (ms < 0 || ms > dur) return ERR_INVALID_POSITION;
	pb_update(r, d);
	d->pos = ms;
	d->tick = now_ms();
	return ERR_NOERROR;
}

int16_t djSetRewindOnEOF(int16_t nRecorder, int32_t bRewind) { SND(nRecorder); d->rewind = !!bRewind; return ERR_NOERROR; }
int16_t djRecorderEnableSoundPreloadForPlayback(int16_t nRecorder, int32_t bEnable) { SND(nRecorder); return ERR_NOERROR; }

/* loads a sound file as the recorder's sound, ready for playback and editing */
int16_t djLoadSoundFast(int16_t nRecorder, const char *strPathname)
{
	sound_t s;
	int err;
	SND(nRecorder);
	if (busy(r)) return ERR_RECORDER_BUSY;
	if ((err = sound_read_file(strPathname, &s))) return err;
	djRecordedSoundStop(nRecorder);
	pthread_mutex_lock(&r->lock);
	free(r->pcm);
	r->pcm = s.pcm;
	r->frames = s.frames;
	r->rate = s.rate;
	r->channels = s.channels;
	pthread_mutex_unlock(&r->lock);
	d->pos = 0;
	return ERR_NOERROR;
}

/* rate and tempo (%) both scale the speed at which the position advances; rate: 0.1% to 100%, higher values capped
 * to 100% (the library's own rule); tempo: any percentage from 0.1% */
int16_t djRecordedSoundPlaybackRateSet(int16_t nRecorder, float fRatePerc)
{
	SND(nRecorder);
	if (!(fRatePerc >= 0.1f)) return ERR_VALUE_OUT_OF_RANGE;
	pb_update(r, d);
	d->rate = fRatePerc > 100 ? 100 : fRatePerc;
	return ERR_NOERROR;
}

int16_t djRecordedSoundPlaybackTempoSet(int16_t nRecorder, float fTempoPerc)
{
	SND(nRecorder);
	if (!(fTempoPerc >= 0.1f)) return ERR_VALUE_OUT_OF_RANGE;
	pb_update(r, d);
	d->tempo = fTempoPerc;
	return ERR_NOERROR;
}

int16_t djRecordedSoundPlaybackRateGet(int16_t nRecorder, float *fRatePerc) { SND(nRecorder); *fRatePerc = d->rate; return ERR_NOERROR; }
int16_t djRecordedSoundPlaybackRateRatioGet(int16_t nRecorder, float *fRatio) { SND(nRecorder); *fRatio = d->rate / 100; return ERR_NOERROR; }
int16_t djRecordedSoundPlaybackTempoGet(int16_t nRecorder, float *fTempoPerc) { SND(nRecorder); *fTempoPerc = d->tempo; return ERR_NOERROR; }

/* enumSoundDirections; the direction set plays only while the custom axis is enabled */
int16_t djRecordedSoundDirectionEnable(int16_t nRecorder, int32_t bEnable) { SND(nRecorder); pb_update(r, d); d->dir_on = !!bEnable; return ERR_NOERROR; }
int16_t djRecordedSoundDirectionIsEnabled(int16_t nRecorder, int32_t *bEnabled) { SND(nRecorder); *bEnabled = d->dir_on; return ERR_NOERROR; }
int16_t djRecordedSoundDirectionGet(int16_t nRecorder, int32_t *nDirection) { SND(nRecorder); *nDirection = d->dir; return ERR_NOERROR; }

int16_t djRecordedSoundDirectionSet(int16_t nRecorder, int16_t nDirection)
{
	SND(nRecorder);
	if (nDirection != 0 && nDirection != 1) return ERR_VALUE_OUT_OF_RANGE;
	pb_update(r, d);
	d->dir = nDirection;
	return ERR_NOERROR;
}

/* enumVolumeScales: linear 0..100 is the gain in %; log 0..100 puts 100 at 0 dB and 40 units to a decade */
static float to_scale(double g, int scale)
{
	double v = scale ? (g > 0 ? 100 + 40 * log10(g) : 0) : g * 100;
	return (float)(v < 0 ? 0 : v);
}

int16_t djSetPlayerVolume(int16_t nRecorder, float fValue, int16_t nScaleType)
{
	SND(nRecorder);
	if ((nScaleType != 0 && nScaleType != 1) || !(fValue >= 0 && fValue <= 100)) return ERR_VALUE_OUT_OF_RANGE;
	d->volume = nScaleType ? (fValue > 0 ? (float)pow(10, (fValue - 100) / 40) : 0) : fValue / 100;
	return ERR_NOERROR;
}

float djGetPlayerVolume(int16_t nRecorder, int16_t nScaleType)
{
	SND(nRecorder);
	if (nScaleType != 0 && nScaleType != 1) return ERR_VALUE_OUT_OF_RANGE;
	return to_scale(d->volume, nScaleType);
}

/* levels of the sound in a window of nLengthInMs centred on the playback position, in the volume scales:
 * one value (all channels) or two (left, right) */
int16_t djStreamPeakLevelsGet(int16_t nRecorder, intptr_t pPeakLevels, int32_t nLengthInMs, int32_t bRms, int32_t bStereo, int16_t nScaleType)
{
	float *out = (float *)pPeakLevels;
	int64_t a, b, n;
	SND(nRecorder);
	if (!out || nLengthInMs <= 0 || (nScaleType != 0 && nScaleType != 1)) return ERR_VALUE_OUT_OF_RANGE;
	pb_update(r, d);
	pthread_mutex_lock(&r->lock);
	if (empty(r)) { pthread_mutex_unlock(&r->lock); return ERR_RECORDER_EMPTY; }
	n = fr(r, nLengthInMs);
	a = fr(r, d->pos) - n / 2;
	if (a + n > r->frames) a = r->frames - n;
	if (a < 0) a = 0;
	b = a + n < r->frames ? a + n : r->frames;
	for (int k = 0; k < (bStereo ? 2 : 1); k++) {
		double acc = 0;
		int64_t cnt = 0;
		for (int64_t i = a; i < b; i++)
			for (int c = 0; c < r->channels; c++) {
				double v;
				if (bStereo && c != (k < r->channels ? k : r->channels - 1)) continue;
				v = fabs(r->pcm[i * r->channels + c]);
				if (bRms) acc += v * v; else if (v > acc) acc = v;
				cnt++;
			}
		out[k] = to_scale(bRms && cnt ? sqrt(acc / cnt) : acc, nScaleType);
	}
	pthread_mutex_unlock(&r->lock);
	return ERR_NOERROR;
}

/* --- the sound itself --- */

int32_t djRecordedSoundGetDuration(int16_t nRecorder)
{
	int32_t ms;
	SND(nRecorder);
	pthread_mutex_lock(&r->lock);
	ms = (int32_t)dur_ms(r);
	pthread_mutex_unlock(&r->lock);
	return ms;
}

int64_t djRecordedSoundGetDuration64(int16_t nRecorder)
{
	int64_t ms;
	SND(nRecorder);
	pthread_mutex_lock(&r->lock);
	ms = r->rate ? r->frames * 1000 / r->rate : 0;
	pthread_mutex_unlock(&r->lock);
	return ms;
}

/* the memory image: interleaved 16-bit signed PCM, or 32-bit float while EnableFloatingPointQuality is on;
 * it stays where it is until FreeMemory, and is refreshed in place by the next call unless the sound changed size */
int64_t djRecordedSoundGetMemorySize(int16_t nRecorder)
{
	int64_t n;
	SND(nRecorder);
	pthread_mutex_lock(&r->lock);
	n = empty(r) ? ERR_RECORDER_EMPTY : r->frames * r->channels * (g_float_quality ? 4 : 2);
	pthread_mutex_unlock(&r->lock);
	return n;
}

int64_t djRecordedSoundGetMemoryPtr(int16_t nRecorder)
{
	int64_t size = djRecordedSoundGetMemorySize(nRecorder), n;
	void *img;
	SND(nRecorder);
	if (size < 0) return size;
	pthread_mutex_lock(&r->lock);
	n = r->frames * r->channels;
	if (!(img = realloc(d->img, n * (g_float_quality ? 4 : 2)))) { pthread_mutex_unlock(&r->lock); return ERR_NOT_ENOUGH_MEMORY; }
	d->img = img;
	for (int64_t i = 0; i < n; i++) {
		float v = r->pcm[i];
		if (g_float_quality) ((float *)img)[i] = v;
		else ((int16_t *)img)[i] = (int16_t)(v >= 1 ? 32767 : v <= -1 ? -32768 : lrintf(v * 32767));
	}
	pthread_mutex_unlock(&r->lock);
	return (int64_t)(intptr_t)img;
}

int16_t djRecordedSoundFreeMemory(int16_t nRecorder)
{
	SND(nRecorder);
	if (busy(r)) return ERR_RECORDER_BUSY;
	if (!r->pcm) return ERR_RECORDER_EMPTY;
	djRecordedSoundStop(nRecorder);
	free(d->img);
	d->img = NULL;
	pthread_mutex_lock(&r->lock);
	free(r->pcm);
	r->pcm = NULL;
	r->frames = 0;
	pthread_mutex_unlock(&r->lock);
	return ERR_NOERROR;
}

/* the whole sound as WAV: 16-bit PCM, or float while EnableFloatingPointQuality is on */
int16_t djRecordedSoundSaveMemory(int16_t nRecorder, const char *strPathname)
{
	sound_t s;
	int err;
	SND(nRecorder);
	if (!strPathname || !*strPathname) return ERR_CANNOT_CREATE_FILE;
	pthread_mutex_lock(&r->lock);
	s = (sound_t){ r->pcm, r->frames, r->rate, r->channels };
	err = empty(r) ? ERR_RECORDER_EMPTY : sound_write_file(strPathname, g_float_quality ? ENC_WAV_IEEE_FLOAT : ENC_WAV, 0, &s);
	pthread_mutex_unlock(&r->lock);
	return err;
}

/* a copy of frames [a, b); call with r->lock held */
static int copy_range(const recorder_t *r, int64_t a, int64_t b, sound_t *s)
{
	*s = sound_part(&(sound_t){ r->pcm, r->frames, r->rate, r->channels }, a, b);
	return s->pcm ? ERR_NOERROR : ERR_NOT_ENOUGH_MEMORY;
}

/* --- export: the range, through the recorder's live effects, in the ForExporting format at the rate and channels
 * asked (<= 0 keeps the sound's). The filter and equalizer run at the request; the custom DSPs see the sound buffer by
 * buffer as the engine polls (ConsoleWait), which fires EV_REC_SOUND_EXPORT_PERC; the file is written at 100%. --- */

int16_t djRequestExportToFile(int16_t nRecorder, int32_t nFrequency, int32_t nChannels, int32_t nValue, int16_t nForExporting, int32_t nStartPosition, int32_t nEndPosition, const char *strPathname)
{
	int64_t a, b;
	sound_t z;
	enc_t e;
	int err;
	SND(nRecorder);
	if (d->ex_on) return ERR_RECORDER_BUSY;
	if ((nFrequency > 0 && (nFrequency < 1000 || nFrequency > 384000)) || nChannels > 8) return ERR_INVALID_EXPORT_SETTINGS;
	pthread_mutex_lock(&r->lock);
	err = range(r, nStartPosition, nEndPosition, &a, &b);
	if (!err) err = copy_range(r, a, b, &d->ex);
	pthread_mutex_unlock(&r->lock);
	if (err) return err;
	/* the output file is created now, so that a wrong path, format or mode answers here */
	e = g_enc[rec_index(r)];
	e.format = nForExporting;
	z = (sound_t){ NULL, 0, nFrequency > 0 ? nFrequency : d->ex.rate, nChannels > 0 ? nChannels : d->ex.channels };
	if (!strPathname || (err = enc_options(&e, &z.rate, &z.channels, &d->ex_o)) || (err = sound_write_ex(strPathname, &d->ex_o, &z))) {
		free(d->ex.pcm);
		d->ex.pcm = NULL;
		return err ? err : ERR_CANNOT_CREATE_FILE;
	}
	fx_static(d, &d->ex);
	d->ex_rate = z.rate;
	d->ex_ch = z.channels;
	d->ex_done = 0;
	d->ex_path = strdup(strPathname);
	d->ex_on = 1;
	fire_recorder_event(r, EV_REC_SOUND_EXPORT_PERC, 0, 0, 0, 0);
	return ERR_NOERROR;
}

static void ex_end(snd_t *d)
{
	free(d->ex.pcm);
	free(d->ex_path);
	d->ex.pcm = NULL;
	d->ex_path = NULL;
	d->ex_on = 0;
}

static void ex_step(recorder_t *r, snd_t *d)
{
	int64_t n = d->ex.frames - d->ex_done;
	if (!d->ex_on) return;
	if (n > EX_CHUNK) n = EX_CHUNK;
	fx_dsp(d, &d->ex, d->ex_done, d->ex_done + n);
	d->ex_done += n;
	if (d->ex_done == d->ex.frames) {
		if (fx_convert(d, &d->ex, d->ex_rate, d->ex_ch) || sound_write_ex(d->ex_path, &d->ex_o, &d->ex)) unlink(d->ex_path);
		ex_end(d);
		fire_recorder_event(r, EV_REC_SOUND_EXPORT_PERC, 100, 0, 0, 0);
	} else fire_recorder_event(r, EV_REC_SOUND_EXPORT_PERC, (int32_t)(d->ex_done * 100 / d->ex.frames), 0, 0, 0);
}

/* an export cancelled leaves no file behind */
int16_t djRecorderCancelExportToFile(int16_t nRecorder)
{
	SND(nRecorder);
	if (!d->ex_on) return ERR_INVALID_STATE;
	unlink(d->ex_path);
	ex_end(d);
	return ERR_NOERROR;
}

void snd_forget(int idx)
{
	if (idx < 0 || idx >= MAX_RECORDERS || !g_snd[idx].live) return;
	snd_reset(&g_snd[idx]);
	g_snd[idx].live = 0;
}

static void snd_poll(void)
{
	for (int i = 0; i < MAX_RECORDERS; i++) {
		if (!g_rec[i].used) snd_forget(i);
		else if (g_snd[i].live) { pb_update(&g_rec[i], &g_snd[i]); ex_step(&g_rec[i], &g_snd[i]); }
	}
}

/* --- edits --- */

/* removes frames [a, b); call with r->lock held */
static void cut(recorder_t *r, int64_t a, int64_t b)
{
	int ch = r->channels;
	memmove(r->pcm + a * ch, r->pcm + b * ch, sizeof(float) * (r->frames - b) * ch);
	r->frames -= b - a;
}

/* an edit needs a sound and no capture going on; it returns with r->lock held when it may go on */
static int16_t edit_begin(recorder_t *r)
{
	if (busy(r)) return ERR_RECORDER_BUSY;
	pthread_mutex_lock(&r->lock);
	if (!empty(r)) return ERR_NOERROR;
	pthread_mutex_unlock(&r->lock);
	return ERR_RECORDER_EMPTY;
}

static int16_t edit_range(int16_t nRecorder, int32_t nStart, int32_t nEnd, int keep)
{
	int64_t a, b;
	int err;
	SND(nRecorder);
	if ((err = edit_begin(r))) return err;
	if (!(err = range(r, nStart, nEnd, &a, &b))) {
		if (keep) { cut(r, b, r->frames); cut(r, 0, a); }
		else cut(r, a, b);
	}
	pthread_mutex_unlock(&r->lock);
	return err;
}

int16_t djRecordedSoundRequestDeleteRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition) { return edit_range(nRecorder, nStartPosition, nEndPosition, 0); }
int16_t djRecordedSoundRequestKeepRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition) { return edit_range(nRecorder, nStartPosition, nEndPosition, 1); }

int16_t djRecordedSoundRequestInsertSilence(int16_t nRecorder, int32_t nStartPosition, int32_t nSilenceLength)
{
	int64_t a, n;
	float *p;
	int ch, err;
	SND(nRecorder);
	if ((err = edit_begin(r))) return err;
	a = fr(r, nStartPosition);
	n = fr(r, nSilenceLength);
	ch = r->channels;
	if (nStartPosition < 0 || a > r->frames) err = ERR_INVALID_POSITION;
	else if (n <= 0) err = ERR_VALUE_OUT_OF_RANGE;
	else if (!(p = realloc(r->pcm, sizeof(float) * (r->frames + n) * ch))) err = ERR_NOT_ENOUGH_MEMORY;
	else {
		r->pcm = p;
		memmove(p + (a + n) * ch, p + a * ch, sizeof(float) * (r->frames - a) * ch);
		memset(p + a * ch, 0, sizeof(float) * n * ch);
		r->frames += n;
	}
	pthread_mutex_unlock(&r->lock);
	return err;
}

/* a frame is silent when no channel goes above the threshold: 0% is true silence, 100% is 1% of full scale */
static int silent(const recorder_t *r, int64_t i, double lv)
{
	for (int c = 0; c < r->channels; c++) if (fabsf(r->pcm[i * r->channels + c]) > lv) return 0;
	return 1;
}

int16_t djRecordedSoundRequestTrimSilenceEnh(int16_t nRecorder, int16_t nSilenceThresholdInitial, int16_t nSilenceThresholdFinal)
{
	int64_t a = 0, b;
	int err;
	SND(nRecorder);
	if (nSilenceThresholdInitial < 0 || nSilenceThresholdInitial > 100 || nSilenceThresholdFinal < 0 || nSilenceThresholdFinal > 100)
		return ERR_VALUE_OUT_OF_RANGE;
	if ((err = edit_begin(r))) return err;
	b = r->frames;
	while (b > 0 && silent(r, b - 1, nSilenceThresholdFinal * 1e-4)) b--;
	while (a < b && silent(r, a, nSilenceThresholdInitial * 1e-4)) a++;
	cut(r, b, r->frames);
	cut(r, 0, a);
	pthread_mutex_unlock(&r->lock);
	return ERR_NOERROR;
}

int16_t djRecordedSoundRequestTrimSilence(int16_t nRecorder, int16_t nSilenceThreshold)
{
	return djRecordedSoundRequestTrimSilenceEnh(nRecorder, nSilenceThreshold, nSilenceThreshold);
}

/* shortens the recorded sound to the position given */
int16_t djReduceWavRecSessionLength(int16_t nRecorder, int32_t nFinalPosition)
{
	int64_t b;
	int err;
	SND(nRecorder);
	pthread_mutex_lock(&r->lock);
	b = fr(r, nFinalPosition);
	err = empty(r) ? ERR_RECORDER_EMPTY : nFinalPosition < 0 || b > r->frames ? ERR_INVALID_POSITION : ERR_NOERROR;
	if (!err) r->frames = b;
	pthread_mutex_unlock(&r->lock);
	return err;
}

int16_t djRecordedSoundRequestApplyFilter(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int16_t nFilterName, int16_t nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime)
{
	int64_t a, b;
	int err;
	sound_t s;
	SND(nRecorder);
	if ((err = edit_begin(r))) return err;
	if (!(err = range(r, nStartPosition, nEndPosition, &a, &b))) {
		s = (sound_t){ r->pcm, r->frames, r->rate, r->channels };
		err = fx_filter(&s, a, b, nFilterName, nFilterType, fFrequency1, fFrequency2, fGain, fTransitionTime);
	}
	pthread_mutex_unlock(&r->lock);
	return err;
}

/* --- clipboard and zip --- */

int16_t djRecordedSoundCopyRangeToClipboard(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	int64_t a, b;
	sound_t s;
	int err;
	SND(nRecorder);
	pthread_mutex_lock(&r->lock);
	err = range(r, nStartPosition, nEndPosition, &a, &b);
	if (!err) err = copy_range(r, a, b, &s);
	pthread_mutex_unlock(&r->lock);
	if (err) return err;
	pthread_mutex_lock(&g_clipboard_lock);
	free(g_clipboard.pcm);
	g_clipboard = s;
	pthread_mutex_unlock(&g_clipboard_lock);
	return ERR_NOERROR;
}

static void le(uint8_t *p, uint32_t v, int n) { for (int i = 0; i < n; i++) p[i] = (uint8_t)(v >> (8 * i)); }

/* the whole sound as a 16-bit WAV entry of the zip archive the recorder's ZipMan created (ZipEntryAddFromMemory);
 * bAddExtraPath puts it in a folder named after the recorder */
int16_t djRecordedSoundAddToZip(int16_t nRecorder, const char *strEntryName, int32_t bAddExtraPath)
{
	uint8_t *w;
	uint32_t data;
	char name[1024];
	int err;
	SND(nRecorder);
	if (!strEntryName || !*strEntryName) return ERR_INVALID_FILE;
	pthread_mutex_lock(&r->lock);
	if (empty(r)) { pthread_mutex_unlock(&r->lock); return ERR_RECORDER_EMPTY; }
	data = (uint32_t)(r->frames * r->channels * 2);
	if (!(w = malloc(44 + (size_t)data))) { pthread_mutex_unlock(&r->lock); return ERR_NOT_ENOUGH_MEMORY; }
	memcpy(w, "RIFF....WAVEfmt ", 16);
	le(w + 4, 36 + data, 4);
	le(w + 16, 16, 4);
	le(w + 20, 1, 2);
	le(w + 22, r->channels, 2);
	le(w + 24, r->rate, 4);
	le(w + 28, r->rate * r->channels * 2, 4);
	le(w + 32, r->channels * 2, 2);
	le(w + 34, 16, 2);
	memcpy(w + 36, "data", 4);
	le(w + 40, data, 4);
	for (int64_t i = 0; i < r->frames * r->channels; i++) {
		float v = r->pcm[i];
		le(w + 44 + i * 2, (uint16_t)(int16_t)(v >= 1 ? 32767 : v <= -1 ? -32768 : lrintf(v * 32767)), 2);
	}
	pthread_mutex_unlock(&r->lock);
	if (bAddExtraPath) snprintf(name, sizeof name, "recorder%d/%s", rec_index(r), strEntryName);
	else snprintf(name, sizeof name, "%s", strEntryName);
	err = djZipEntryAddFromMemory((int16_t)(rec_index(r) + PLAYER_BASE), name, w, (int32_t)(44 + data));
	free(w);
	return err;
}
