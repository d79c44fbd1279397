/* Engine stand-in: recording sessions. A session's sound comes from a source converted at once (a file, memory, raw data, a
 * zip entry, a URL, the clipboard) or, in time, from the raw queue or a stand-in capture device; at its end it joins the
 * recorded sound as the recording mode says and goes to the output file(s) in the chosen format. A capture device delivers
 * the WAV file named by ASR_STANDIN_INPUT (read at start, looped; silence when unset) in real time, computed from the clock
 * by a poller that ConsoleWait and GetRecorderStatus run. */
#include "record.h"
#include "sound.h"
#include "devices.h"
#include "misc.h"
#include <stdio.h>
#include <math.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sndfile.h>
#include <zip.h>
#include <curl/curl.h>

enum { SRC_NONE, SRC_DEVICE, SRC_QUEUE };
enum { REC_NEW, REC_APPEND, REC_MIX, REC_INSERT, REC_OVERWRITE };
enum { ACT_OFF, ACT_DISCARD, ACT_KEEP };
#define SPLIT_SEP "|@#|" /* the library joins the left and right output paths of a split recording with it */

typedef struct { char *path; int64_t size; int ms; } outfile_t;
typedef struct { int id, ms; char *desc; } marker_t;

typedef struct {
	enc_t enc;                 /* the encoder settings in force for the session's files */
	int threads_sync;
	int mode, ins_pos, ovr_pos, range_a, range_b;
	int mix_a, mix_b, mix_seek, mix_loop, mix_scale;
	float vol_old, vol_new;
	int act_mode, act_thr, act_min;
	char act_log[1024];
	int split_on, split_ms, chunks;
	char split_dir[1024], split_prefix[256];
	char *tags[4];
	marker_t *mk;
	int nmk;
	outfile_t *sw;
	int nsw;
	/* the session */
	int src, split_out, orate, och, first_ch, nch, silent, base_ms;
	char out[2][1024];
	sound_t in, cap;           /* a device's input and what the session took, in the device's (or the queue's) format */
	int64_t t0, in_pos, seg0, chunk0, run, seen, sil0;
	uint8_t *q;                /* raw bytes the queue got since the last switch */
	int64_t qlen, qtotal;
	int qsub;
} rstate_t;

static rstate_t g_rs[MAX_RECORDERS];

static rstate_t *rs_get(int16_t nRecorder, recorder_t **rp)
{
	recorder_t *r = rec_get(nRecorder);
	if (rp) *rp = r;
	return r ? &g_rs[rec_index(r)] : NULL;
}

/* --- sounds --- */

static void snd_cat(sound_t *d, const float *pcm, int64_t frames)
{
	if (frames <= 0) return;
	d->pcm = realloc(d->pcm, sizeof(float) * (d->frames + frames) * d->channels);
	memcpy(d->pcm + d->frames * d->channels, pcm, sizeof(float) * frames * d->channels);
	d->frames += frames;
}

static int64_t snd_ms(const sound_t *s) { return s->rate ? s->frames * 1000 / s->rate : 0; }

/* a position in ms as a frame of a sound; -1 (or past its end) is its end */
static int64_t ms2f(const sound_t *s, int ms)
{
	int64_t f = (int64_t)ms * s->rate / 1000;
	return ms < 0 || f > s->frames ? s->frames : f;
}

/* a volume of SetMixingParams (percent, linear or logarithmic scale) as a gain */
static float gain(float v, int scale)
{
	if (v <= 0) return 0;
	return scale ? (powf(10, v / 50) - 1) / 99 : v / 100;
}

/* --- session settings --- */

static void free_list(rstate_t *s)
{
	for (int i = 0; i < s->nsw; i++) free(s->sw[i].path);
	free(s->sw);
	s->sw = NULL;
	s->nsw = 0;
}

static void free_markers(rstate_t *s)
{
	for (int i = 0; i < s->nmk; i++) free(s->mk[i].desc);
	free(s->mk);
	s->mk = NULL;
	s->nmk = 0;
}

static void free_session(rstate_t *s)
{
	free(s->cap.pcm);
	free(s->q);
	s->in.pcm = s->cap.pcm = NULL;
	s->q = NULL;
	s->in.frames = s->cap.frames = s->qlen = 0;
	s->src = SRC_NONE;
}

static void free_tags(rstate_t *s)
{
	for (int i = 0; i < 4; i++) { free(s->tags[i]); s->tags[i] = NULL; }
}

/* a new recorder starts from the default settings */
static void rs_reset(int idx)
{
	rstate_t *s = &g_rs[idx];
	free_session(s);
	free_list(s);
	free_markers(s);
	free_tags(s);
	memset(s, 0, sizeof *s);
	s->ins_pos = s->mix_b = s->range_a = s->range_b = -1;
	s->vol_old = s->vol_new = 100;
	s->act_min = 10;
	enc_reset(idx);
}

/* --- sound activation: silence longer than the minimum length is left out (discard) or only reported (keep) --- */

static void act_log(rstate_t *s, int rate)
{
	FILE *f;
	if (!*s->act_log || !(f = fopen(s->act_log, "a"))) return;
	fprintf(f, "%lld-%lld\n", (long long)(s->sil0 * 1000 / rate), (long long)(s->seen * 1000 / rate));
	fclose(f);
}

static int64_t activation(recorder_t *r, rstate_t *s, float *pcm, int64_t frames, int ch, int rate)
{
	int64_t o = 0, minf = (int64_t)s->act_min * rate / 1000;
	float thr = s->act_thr / 100.0f;
	if (s->act_mode == ACT_OFF) return frames;
	for (int64_t i = 0; i < frames; i++, s->seen++) {
		float pk = 0;
		for (int c = 0; c < ch; c++) pk = fmaxf(pk, fabsf(pcm[i * ch + c]));
		s->run = pk < thr ? s->run + 1 : 0;
		if ((s->run > minf) != s->silent) {
			s->silent = !s->silent;
			if (s->silent) s->sil0 = s->seen;
			else if (s->act_mode == ACT_DISCARD) act_log(s, rate);
			fire_recorder_event(r, s->silent ? EV_REC_SILENT_DATA : EV_REC_AUDIBLE_DATA, 0, 0, s->seen * 1000 / rate, 0);
		}
		if (s->silent && s->act_mode == ACT_DISCARD) continue;
		if (o != i) memmove(pcm + o * ch, pcm + i * ch, sizeof(float) * ch);
		o++;
	}
	return o;
}

/* --- output --- */

static int64_t file_size(const char *path)
{
	struct stat st;
	return path && stat(path, &st) == 0 ? st.st_size : 0;
}

/* writes a sound (in the session's output format) to output files: the left and right channels to two when split */
static int write_out(rstate_t *s, char out[2][1024], const sound_t *snd)
{
	int err = ERR_NOERROR;
	for (int k = 0; k <= s->split_out && !err; k++) {
		int rate = snd->rate, ch = s->split_out ? 1 : snd->channels;
		wopts_t o;
		sound_t w = sound_part(snd, 0, snd->frames);
		if ((err = enc_options(&s->enc, &rate, &ch, &o))) { free(w.pcm); break; }
		memcpy(o.tags, s->tags, sizeof o.tags);
		if (s->split_out) /* the channel k alone */
			for (int64_t i = 0; i < w.frames; i++) w.pcm[i] = snd->pcm[i * snd->channels + k];
		if (s->split_out) w.channels = 1;
		if (!(err = sound_convert(&w, rate, ch)) && *out[k]) err = sound_write_ex(out[k], &o, &w);
		free(w.pcm);
	}
	return err;
}

/* split recording: each full chunk of what the session took (all that is left when last) goes to its own WAV file */
static void write_chunks(recorder_t *r, rstate_t *s, const sound_t *snd, int last)
{
	int64_t cf = (int64_t)s->split_ms * snd->rate / 1000;
	if (!s->split_on || cf <= 0) return;
	while (snd->frames - s->chunk0 >= cf || (last && snd->frames > s->chunk0)) {
		int64_t a = s->chunk0, b = a + cf < snd->frames ? a + cf : snd->frames;
		sound_t c = sound_part(snd, a, b);
		char path[1400];
		snprintf(path, sizeof path, "%s/%s%04d.wav", s->split_dir, s->split_prefix, ++s->chunks);
		sound_convert(&c, s->orate, s->och);
		sound_write_file(path, ENC_WAV, 0, &c);
		free(c.pcm);
		s->chunk0 = b;
		fire_recorder_event(r, EV_REC_WAV_CHUNK_SAVED, s->chunks, 0, (b - a) * 1000 / snd->rate, 0);
	}
}

/* the new sound joined to the recorded one (both in the new one's format) as the recording mode says */
static sound_t join(rstate_t *s, const sound_t *old, sound_t *nw)
{
	sound_t o, d;
	int64_t a, b;
	if (s->mode == REC_NEW || !old->frames || !old->rate) return *nw;
	o = sound_part(old, 0, old->frames);
	sound_convert(&o, nw->rate, nw->channels);
	if (s->mode == REC_MIX) {
		int64_t seek = (int64_t)s->mix_seek * nw->rate / 1000, n = nw->frames - seek, len, ch = nw->channels;
		float go = gain(s->vol_old, s->mix_scale), gn = gain(s->vol_new, s->mix_scale);
		a = ms2f(&o, s->mix_a);
		len = s->mix_b >= 0 ? ms2f(&o, s->mix_b) - a : s->mix_loop ? o.frames - a : n;
		if (n <= 0 || len < 0) len = 0;
		if (!s->mix_loop && len > n) len = n;
		d = (sound_t){ NULL, a + len > o.frames ? a + len : o.frames, o.rate, o.channels };
		d.pcm = calloc(d.frames ? d.frames : 1, sizeof(float) * ch);
		for (int64_t i = 0; i < d.frames; i++)
			for (int c = 0; c < ch; c++) {
				float v = i < o.frames ? o.pcm[i * ch + c] * go : 0;
				if (i >= a && i < a + len) v += nw->pcm[(seek + (i - a) % n) * ch + c] * gn;
				d.pcm[i * ch + c] = v > 1 ? 1 : v < -1 ? -1 : v;
			}
		free(o.pcm);
		free(nw->pcm);
		return d;
	}
	if (s->mode == REC_APPEND) a = b = o.frames;
	else if (s->mode == REC_INSERT) a = b = ms2f(&o, s->ins_pos);
	else if (s->range_a >= 0) { a = ms2f(&o, s->range_a); b = ms2f(&o, s->range_b); }
	else { a = ms2f(&o, s->ovr_pos); b = a + nw->frames; }
	if (b < a) b = a;
	d = sound_part(&o, 0, a);
	snd_cat(&d, nw->pcm, nw->frames);
	if (b < o.frames) snd_cat(&d, o.pcm + b * o.channels, o.frames - b);
	free(o.pcm);
	free(nw->pcm);
	return d;
}

/* the end of a session: the new sound (in the output format) joins the recorded one and the output file is written;
 * after switches the output file gets the last part (seg) only */
static int finish(recorder_t *r, rstate_t *s, sound_t *nw, sound_t *seg)
{
	sound_t old, doc;
	int err;
	s->src = SRC_NONE;
	fire_recorder_event(r, EV_REC_FINALIZATION_STARTED, 0, 0, 0, 0);
	pthread_mutex_lock(&r->lock);
	old = (sound_t){ r->pcm, r->frames, r->rate, r->channels };
	doc = join(s, &old, nw);
	pthread_mutex_unlock(&r->lock);
	err = write_out(s, s->out, seg ? seg : &doc);
	if (seg) free(seg->pcm);
	pthread_mutex_lock(&r->lock);
	if (r->pcm != doc.pcm) free(r->pcm);
	r->pcm = doc.pcm;
	r->frames = doc.frames;
	r->rate = doc.rate;
	r->channels = doc.channels;
	pthread_mutex_unlock(&r->lock);
	free_session(s);
	free_tags(s);
	r->status = RECORD_STATUS_READY;
	fire_recorder_event(r, EV_REC_FINALIZATION_DONE, err, 0, 0, 0);
	fire_recorder_event(r, EV_REC_STOP, err, 0, snd_ms(&doc), 0);
	return err;
}

/* --- starting --- */

/* the output format of a start: custom rate and channels, or a native format index (-1: the source's own) */
static int set_format(rstate_t *s, int custom, int rate, int ch, int native, int src_rate, int src_ch)
{
	if (!custom && native >= 0 && native_format(native, &rate, &ch)) return ERR_INVALID_INPUT_FORMAT;
	if (!custom && native < 0) rate = ch = 0;
	s->orate = rate > 0 ? rate : src_rate;
	s->och = ch > 0 ? ch : src_ch;
	if (s->orate < 1000 || s->orate > 768000 || s->och > 32) return ERR_UNSUPPORTED_AUDIO_FORMAT;
	return s->split_out && s->och < 2 ? ERR_OUTPUT_FORMAT_NOT_STEREO : ERR_NOERROR;
}

/* where the session lands in the recorded sound, in ms */
static int landing(recorder_t *r, rstate_t *s)
{
	int dur = r->rate ? (int)(r->frames * 1000 / r->rate) : 0, p;
	switch (s->mode) {
	case REC_NEW: return 0;
	case REC_MIX: p = s->mix_a; break;
	case REC_INSERT: p = s->ins_pos; break;
	case REC_OVERWRITE: p = s->range_a >= 0 ? s->range_a : s->ovr_pos; break;
	default: p = -1;
	}
	return p < 0 || p > dur ? dur : p;
}

/* a session starts on a ready recorder, with the encoder settings the library sent, an output format set_format takes
 * for the source's rate and channels and an output file it can create */
static int begin(int16_t n, const char *outpath, int custom, int rate, int ch, int native, int src_rate, int src_ch, recorder_t **rp, rstate_t **sp)
{
	recorder_t *r;
	rstate_t *s = rs_get(n, &r);
	char *sep;
	int err, erate = 44100, ech = 2;
	wopts_t o;
	if (!s) return ERR_INVALID_RECORDER;
	if (r->status != RECORD_STATUS_READY || s->src != SRC_NONE) return ERR_RECORDER_BUSY;
	free_session(s);
	s->enc = g_enc[rec_index(r)];
	if ((err = enc_options(&s->enc, &erate, &ech, &o))) return err;
	snprintf(s->out[0], sizeof s->out[0], "%s", outpath ? outpath : "");
	s->out[1][0] = 0;
	s->split_out = 0;
	if ((sep = strstr(s->out[0], SPLIT_SEP))) {
		snprintf(s->out[1], sizeof s->out[1], "%s", sep + strlen(SPLIT_SEP));
		*sep = 0;
		s->split_out = 1;
	}
	if ((err = set_format(s, custom, rate, ch, native, src_rate, src_ch))) return err;
	for (int k = 0; k <= s->split_out && s->enc.format != ENC_NOFILE; k++) {
		FILE *f = *s->out[k] ? fopen(s->out[k], "ab") : NULL;
		if (!f) return ERR_CANNOT_CREATE_FILE;
		fclose(f);
	}
	free_list(s);
	if (s->mode == REC_NEW) free_markers(s);
	s->base_ms = landing(r, s);
	s->chunks = 0;
	s->seg0 = s->chunk0 = s->run = s->seen = s->qtotal = 0;
	s->silent = 0;
	*rp = r;
	*sp = s;
	return ERR_NOERROR;
}

/* a source converted at once: it becomes the new sound of the session, which ends at once */
static int16_t convert(int16_t n, int custom, int rate, int ch, int native, const char *out, sound_t *in, int err, int status)
{
	recorder_t *r;
	rstate_t *s;
	if (!err) err = begin(n, out, custom, rate, ch, native, in->rate, in->channels, &r, &s);
	if (!err) err = sound_convert(in, s->orate, s->och);
	if (err) { free(in->pcm); return err; }
	fx_dsp(snd_get(n, NULL), in, 0, in->frames); /* the custom DSPs process what is recorded */
	r->status = status;
	fire_recorder_event(r, EV_REC_START, 0, 0, 0, 0);
	fire_recorder_event(r, EV_REC_PERC, 0, 0, 0, 0);
	in->frames = activation(r, s, in->pcm, in->frames, in->channels, in->rate);
	write_chunks(r, s, in, 1);
	fire_recorder_event(r, EV_REC_SIZE, 0, 0, in->frames * in->channels * 2, 0);
	fire_recorder_event(r, EV_REC_DURATION, 0, 0, snd_ms(in), 0);
	fire_recorder_event(r, EV_REC_PERC, 100, 0, 0, 0);
	return finish(r, s, in, NULL);
}

/* the wide-string forms: UTF-16 paths to UTF-8 */
#define W1(call, a) do { char *a##8 = w2u(a); int16_t e_ = call; free(a##8); return e_; } while (0)
#define W2(call, a, b) do { char *a##8 = w2u(a), *b##8 = w2u(b); int16_t e_ = call; free(a##8); free(b##8); return e_; } while (0)

/* file */
static int16_t from_file(int16_t n, int custom, int rate, int ch, int native, const char *out, const char *path)
{
	sound_t in;
	int err = sound_read_file(path, &in);
	return convert(n, custom, rate, ch, native, out, &in, err, RECORD_STATUS_RECORDING_FILE);
}

int16_t djRecorderStartFromFile(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath)
{
	return from_file(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath, strInputPath);
}

int16_t djRecorderStartParamFromFile(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath)
{
	return from_file(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath, strInputPath);
}

int16_t djRecorderStartFromFileW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	W2(djRecorderStartFromFile(nRecorder, nResampleNativeFormat, strOutputPath8, strInputPath8), strOutputPath, strInputPath);
}

int16_t djRecorderStartParamFromFileW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	W2(djRecorderStartParamFromFile(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8, strInputPath8), strOutputPath, strInputPath);
}

/* raw file or memory (buf): headerless samples in an enumRAWEncodeModes encoding */
static int16_t from_raw(int16_t n, int custom, int rate, int ch, int native, const char *out, const uint8_t *buf, int32_t len, const char *path, int mode, int big, int frq, int chans)
{
	sound_t in = { 0 };
	int sub = raw_sub(mode), err = sub ? sound_read_raw(buf, len, path, sub | (big ? SF_ENDIAN_BIG : SF_ENDIAN_LITTLE), frq, chans, &in) : ERR_INVALID_FORMAT;
	return convert(n, custom, rate, ch, native, out, &in, err, path ? RECORD_STATUS_RECORDING_FILE : RECORD_STATUS_RECORDING_MEMORY);
}

int16_t djRecorderStartFromFileRaw(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return from_raw(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath, NULL, 0, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
}

int16_t djRecorderStartParamFromFileRaw(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return from_raw(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath, NULL, 0, strInputPath, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
}

int16_t djRecorderStartFromFileRawW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	W2(djRecorderStartFromFileRaw(nRecorder, nResampleNativeFormat, strOutputPath8, strInputPath8, nEncodeMode, bIsBigEndian, nFrequency, nChannels), strOutputPath, strInputPath);
}

int16_t djRecorderStartParamFromFileRawW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	W2(djRecorderStartParamFromFileRaw(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8, strInputPath8, nEncodeMode, bIsBigEndian, nFrequency, nChannels), strOutputPath, strInputPath);
}

/* memory: a sound file image */
static int16_t from_memory(int16_t n, int custom, int rate, int ch, int native, const char *out, const uint8_t *buf, int32_t len)
{
	sound_t in;
	int err = sound_read_memory(buf, len, &in);
	return convert(n, custom, rate, ch, native, out, &in, err, RECORD_STATUS_RECORDING_MEMORY);
}

int16_t djRecorderStartFromMemory(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return from_memory(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength);
}

int16_t djRecorderStartParamFromMemory(int16_t nRecorder, int32_t nResampleCustomFrequency, int32_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return from_memory(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength);
}

int16_t djRecorderStartFromMemoryW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	W1(djRecorderStartFromMemory(nRecorder, nResampleNativeFormat, strOutputPath8, pBuffer, nBufferLength), strOutputPath);
}

int16_t djRecorderStartParamFromMemoryW(int16_t nRecorder, int32_t nResampleCustomFrequency, int32_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	W1(djRecorderStartParamFromMemory(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8, pBuffer, nBufferLength), strOutputPath);
}

/* raw memory */
int16_t djRecorderStartFromMemoryRaw(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return from_raw(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath, pBuffer, nBufferLength, NULL, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
}

int16_t djRecorderStartParamFromMemoryRaw(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return from_raw(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath, pBuffer, nBufferLength, NULL, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
}

int16_t djRecorderStartFromMemoryRawW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	W1(djRecorderStartFromMemoryRaw(nRecorder, nResampleNativeFormat, strOutputPath8, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels), strOutputPath);
}

int16_t djRecorderStartParamFromMemoryRawW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	W1(djRecorderStartParamFromMemoryRaw(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8, pBuffer, nBufferLength, nEncodeMode, bIsBigEndian, nFrequency, nChannels), strOutputPath);
}

/* the engine's clipboard */
static int16_t from_clipboard(int16_t n, int custom, int rate, int ch, int native, const char *out)
{
	sound_t in;
	pthread_mutex_lock(&g_clipboard_lock);
	in = sound_part(&g_clipboard, 0, g_clipboard.frames);
	pthread_mutex_unlock(&g_clipboard_lock);
	return convert(n, custom, rate, ch, native, out, &in, in.frames && in.rate ? ERR_NOERROR : ERR_SOUND_NOT_LOADED, RECORD_STATUS_RECORDING_CLIPBOARD);
}

int32_t djIsSoundAvailableInClipboard(void)
{
	int avail;
	pthread_mutex_lock(&g_clipboard_lock);
	avail = g_clipboard.frames > 0;
	pthread_mutex_unlock(&g_clipboard_lock);
	return avail;
}

int16_t djRecorderStartFromClipboard(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath)
{
	return from_clipboard(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath);
}

int16_t djRecorderStartParamFromClipboard(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return from_clipboard(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath);
}

int16_t djRecorderStartFromClipboardW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath)
{
	W1(djRecorderStartFromClipboard(nRecorder, nResampleNativeFormat, strOutputPath8), strOutputPath);
}

int16_t djRecorderStartParamFromClipboardW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath)
{
	W1(djRecorderStartParamFromClipboard(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8), strOutputPath);
}

/* a zip entry (libzip) */
int16_t djRecorderStartParamFromZipW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strZipPathname, const uint16_t *strPassword, const uint16_t *strEntryName)
{
	char *out = w2u(strOutputPath), *zp = w2u(strZipPathname), *pw = w2u(strPassword), *en = w2u(strEntryName);
	sound_t in = { 0 };
	zip_t *z = zip_open(zp, ZIP_RDONLY, NULL);
	zip_stat_t zs;
	zip_file_t *f = NULL;
	uint8_t *buf = NULL;
	int err = ERR_INVALID_FILE;
	if (z && zip_stat(z, en, 0, &zs) != 0) err = ERR_NOT_FOUND;
	else if (z) {
		f = *pw ? zip_fopen_encrypted(z, en, 0, pw) : zip_fopen(z, en, 0);
		if (!f) err = zip_error_code_zip(zip_get_error(z)) == ZIP_ER_WRONGPASSWD || zip_error_code_zip(zip_get_error(z)) == ZIP_ER_NOPASSWD ? ERR_INVALID_PASSWORD : ERR_INVALID_FILE;
		else if ((buf = malloc(zs.size + 1)) && zip_fread(f, buf, zs.size) == (zip_int64_t)zs.size) err = sound_read_memory(buf, zs.size, &in);
		else err = *pw ? ERR_INVALID_PASSWORD : ERR_INVALID_FILE; /* a wrong password can pass the entry's first check */
	}
	if (f) zip_fclose(f);
	if (z) zip_discard(z);
	free(buf);
	err = convert(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, out, &in, err, RECORD_STATUS_RECORDING_FILE);
	free(out); free(zp); free(pw); free(en);
	return err;
}

/* a URL (libcurl) */
static size_t url_data(char *p, size_t size, size_t nmemb, void *u)
{
	sound_t *b = u; /* the bytes so far: pcm holds them, frames counts them */
	b->pcm = realloc(b->pcm, b->frames + size * nmemb);
	memcpy((char *)b->pcm + b->frames, p, size * nmemb);
	b->frames += size * nmemb;
	return size * nmemb;
}

static int16_t from_url(int16_t n, int custom, int rate, int ch, int native, const char *out, const char *url)
{
	recorder_t *r;
	sound_t b = { 0 }, in = { 0 };
	CURL *c;
	CURLcode res;
	int err;
	if (!rs_get(n, &r)) return ERR_INVALID_RECORDER;
	if (r->status != RECORD_STATUS_READY) return ERR_RECORDER_BUSY;
	if (!url || !*url || !(c = curl_easy_init())) return ERR_INVALID_FILE;
	curl_easy_setopt(c, CURLOPT_URL, url);
	curl_easy_setopt(c, CURLOPT_FOLLOWLOCATION, 1L);
	curl_easy_setopt(c, CURLOPT_FAILONERROR, 1L);
	curl_easy_setopt(c, CURLOPT_CONNECTTIMEOUT, 10L);
	curl_easy_setopt(c, CURLOPT_WRITEFUNCTION, url_data);
	curl_easy_setopt(c, CURLOPT_WRITEDATA, &b);
	r->status = RECORD_STATUS_RECORDING_URL;
	fire_recorder_event(r, EV_REC_CONNECTION_STARTED, 0, 0, 0, 0);
	res = curl_easy_perform(c);
	curl_easy_cleanup(c);
	r->status = RECORD_STATUS_READY;
	fire_recorder_event(r, EV_REC_CONNECTION_DONE, res, 0, b.frames, 0);
	err = res == CURLE_OK ? sound_read_memory(b.pcm, b.frames, &in) : res == CURLE_HTTP_RETURNED_ERROR ? ERR_INVALID_FILE : ERR_CONNECTION_FAILED;
	free(b.pcm);
	return convert(n, custom, rate, ch, native, out, &in, err, RECORD_STATUS_RECORDING_URL);
}

int16_t djRecorderStartFromURL(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strURL)
{
	return from_url(nRecorder, 0, 0, 0, nResampleNativeFormat, strOutputPath, strURL);
}

int16_t djRecorderStartParamFromURL(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strURL)
{
	return from_url(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, strOutputPath, strURL);
}

int16_t djRecorderStartFromURLW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strURL)
{
	W2(djRecorderStartFromURL(nRecorder, nResampleNativeFormat, strOutputPath8, strURL8), strOutputPath, strURL);
}

int16_t djRecorderStartParamFromURLW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strURL)
{
	W2(djRecorderStartParamFromURL(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8, strURL8), strOutputPath, strURL);
}

/* what can't be had here: YouTube's servers, a DJ Studio stream mixer, an editing session's window */
static int16_t cannot(int16_t n, int err) { return rec_get(n) ? err : ERR_INVALID_RECORDER; }
int16_t djRecorderStartFromYoutube(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strVideoId) { return cannot(nRecorder, ERR_CONNECTION_FAILED); }
int16_t djRecorderStartParamFromYoutube(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strVideoId) { return cannot(nRecorder, ERR_CONNECTION_FAILED); }
int16_t djRecorderStartFromYoutubeW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strVideoId) { return cannot(nRecorder, ERR_CONNECTION_FAILED); }
int16_t djRecorderStartParamFromYoutubeW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strVideoId) { return cannot(nRecorder, ERR_CONNECTION_FAILED); }
int16_t djRecorderStartFromStreamMixer(int16_t nRecorder, int16_t nStreamMixerID, const char *strOutputPath) { return cannot(nRecorder, ERR_INVALID_STREAM_MIXER); }
int16_t djRecorderStartFromEditingSession(int16_t nRecorder, int32_t hWndEditorCtrl, const char *strOutputPath) { return cannot(nRecorder, ERR_INVALID_EDITOR); }

/* --- capture devices --- */

static void progress(recorder_t *r, rstate_t *s)
{
	int64_t frames = s->cap.frames;
	fire_recorder_event(r, EV_REC_SIZE, 0, 0, s->src == SRC_QUEUE ? s->qtotal : frames * s->orate / s->cap.rate * s->och * 2, 0);
	if (s->src == SRC_DEVICE) fire_recorder_event(r, EV_REC_DURATION, 0, 0, snd_ms(&s->cap), 0);
	if (s->src == SRC_DEVICE && s->nsw) fire_recorder_event(r, EV_REC_DURATION_AFTER_SWITCH, 0, 0, (s->cap.frames - s->seg0) * 1000 / s->cap.rate, 0);
}

/* each capturing session takes the frames its device delivered since the last poll (and drops them while paused) */
static void capture_poll(void)
{
	static int busy;
	if (busy) return;
	busy = 1;
	for (int i = 0; i < MAX_RECORDERS; i++) {
		rstate_t *s = &g_rs[i];
		recorder_t *r = &g_rec[i];
		int64_t due, n;
		float *buf;
		if (s->src != SRC_DEVICE) continue;
		if (!r->used) { free_session(s); continue; } /* removed while recording */
		due = (now_ms() - s->t0) * s->cap.rate / 1000;
		if ((n = due - s->in_pos) <= 0) continue;
		if (r->status == RECORD_STATUS_PAUSED) { s->in_pos = due; continue; }
		buf = malloc(sizeof(float) * n * s->nch);
		for (int64_t k = 0; k < n; k++, s->in_pos++)
			for (int c = 0; c < s->nch; c++)
				buf[k * s->nch + c] = s->in.frames ? s->in.pcm[(s->in_pos % s->in.frames) * s->in.channels + (s->first_ch + c) % s->in.channels] : 0;
		fx_dsp(snd_get(i, NULL), &(sound_t){ buf, n, s->cap.rate, s->nch }, 0, n);
		n = activation(r, s, buf, n, s->nch, s->cap.rate);
		if (s->src == SRC_DEVICE) snd_cat(&s->cap, buf, n); /* (unless an event's callback stopped it) */
		free(buf);
		if (s->src != SRC_DEVICE) continue;
		r->status = s->silent ? RECORD_STATUS_SILENT : RECORD_STATUS_RECORDING;
		write_chunks(r, s, &s->cap, 0);
		if (s->src == SRC_DEVICE) progress(r, s);
	}
	busy = 0;
}

int rec_captured(int idx, int ms, sound_t *out)
{
	rstate_t *s = &g_rs[idx];
	if (s->src != SRC_DEVICE) return 0;
	pthread_mutex_lock(&g_rec[idx].lock);
	*out = sound_part(&s->cap, s->cap.frames - (int64_t)ms * s->cap.rate / 1000, s->cap.frames);
	pthread_mutex_unlock(&g_rec[idx].lock);
	return 1;
}

/* a device session: first_ch/count pick the input's channels (count 0: all of them) */
static int16_t start_device(int16_t n, int custom, int rate, int ch, int native, int first_ch, int count, const char *out)
{
	recorder_t *r;
	rstate_t *s;
	const char *env = getenv("ASR_STANDIN_INPUT");
	sound_t in = *dev_standin_input(); /* the devices' copy of the input; silence when unset */
	int err;
	if (env && *env && !in.frames) return ERR_INVALID_FILE;
	if (!in.frames) in = (sound_t){ NULL, 0, 44100, 2 };
	if ((err = begin(n, out, custom, rate, ch, native, in.rate, count > 0 ? count : in.channels, &r, &s))) return err;
	s->first_ch = first_ch;
	s->nch = count > 0 ? count : in.channels;
	s->in = in;
	s->cap = (sound_t){ NULL, 0, in.rate, s->nch };
	s->in_pos = 0;
	s->t0 = now_ms();
	s->src = SRC_DEVICE;
	r->status = RECORD_STATUS_RECORDING;
	engine_add_poller(capture_poll);
	fire_recorder_event(r, EV_REC_START, 0, 0, 0, 0);
	return ERR_NOERROR;
}

/* DirectSound: the input device RecorderChangeInput chose */
int16_t djRecorderChangeInput(int16_t nRecorder, int16_t nInputDevice)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	return dev_input_check(nInputDevice);
}

int16_t djRecorderStart(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath)
{
	return start_device(nRecorder, 0, 0, 0, nResampleNativeFormat, 0, 0, strOutputPath);
}

int16_t djRecorderStartParam(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return start_device(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, 0, 0, strOutputPath);
}

int16_t djRecorderStartW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath)
{
	W1(djRecorderStart(nRecorder, nResampleNativeFormat, strOutputPath8), strOutputPath);
}

int16_t djRecorderStartParamW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath)
{
	W1(djRecorderStartParam(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath8), strOutputPath);
}

/* ASIO: the channels nFirstChannel.. of a started device */
static int16_t start_asio(int16_t n, int custom, int rate, int ch, int native, int dev, int first, int total, const char *out)
{
	int chans;
	if (!rec_get(n)) return ERR_INVALID_RECORDER;
	if (dev < 0 || dev >= STANDIN_ASIO) return ERR_ASIO_INVALID_DEVICE;
	if (!g_asio_started[dev]) return ERR_ASIO_DEVICE_NOT_STARTED;
	chans = djAsioGetDeviceChannelsCount(dev, 1);
	if (first < 0 || total < 1 || (chans > 0 && first + total > chans)) return ERR_ASIO_INVALID_CHANNEL;
	return start_device(n, custom, rate, ch, native, first, total, out);
}

int16_t djRecorderStartFromAsioDevice(int16_t nRecorder, int16_t nResampleNativeFormat, int16_t nDeviceIndex, int16_t nFirstChannel, int16_t nTotalChannels, const char *strOutputPath)
{
	return start_asio(nRecorder, 0, 0, 0, nResampleNativeFormat, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
}

int16_t djRecorderStartParamFromAsioDevice(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, int16_t nDeviceIndex, int16_t nFirstChannel, int16_t nTotalChannels, const char *strOutputPath)
{
	return start_asio(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, nDeviceIndex, nFirstChannel, nTotalChannels, strOutputPath);
}

/* WASAPI: a started capture device (type 1), or a started render device's loopback (type 2); the mixer of the recorder */
int16_t djRecorderStartParamFromWasapiDevice(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, int16_t nType, int16_t nCaptureDevice, const char *strOutputPath)
{
	int count = nType == 1 ? STANDIN_WASAPI_CAPTURE : STANDIN_WASAPI_RENDER;
	if (!rec_get(nRecorder)) return ERR_INVALID_RECORDER;
	if ((nType != 1 && nType != 2) || nCaptureDevice < 0 || nCaptureDevice >= count) return ERR_INVALID_DEVICE;
	if (!g_wasapi_started[nType == 1][nCaptureDevice]) return ERR_WASAPI_DEVICE_NOT_STARTED;
	return start_device(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, 0, 0, strOutputPath);
}

int16_t djRecorderStartParamFromWasapiMixer(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return start_device(nRecorder, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, 0, 0, strOutputPath);
}

/* the raw queue: SendDataToQueue feeds it until the session stops */
int16_t djRecorderStartParamFromQueue(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, const char *strOutputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	recorder_t *r;
	rstate_t *s;
	int sub = raw_sub(nEncodeMode), err;
	SF_INFO info = { 0, nFrequency, nChannels, SF_FORMAT_RAW | sub };
	if (!rec_get(nRecorder)) return ERR_INVALID_RECORDER;
	if (!sub || nFrequency <= 0 || nChannels <= 0 || !sf_format_check(&info)) return ERR_INVALID_FORMAT;
	if ((err = begin(nRecorder, strOutputPath, 1, nResampleCustomFrequency, nResampleCustomChannels, -1, nFrequency, nChannels, &r, &s))) return err;
	s->qsub = sub | (bIsBigEndian ? SF_ENDIAN_BIG : SF_ENDIAN_LITTLE);
	s->cap = (sound_t){ NULL, 0, nFrequency, nChannels };
	s->src = SRC_QUEUE;
	r->status = RECORD_STATUS_RECORDING;
	fire_recorder_event(r, EV_REC_START, 0, 0, 0, 0);
	return ERR_NOERROR;
}

int16_t djRecorderSendDataToQueue(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src != SRC_QUEUE) return ERR_INVALID_STATE;
	if (!pBuffer || nBufferLength < 0) return ERR_VALUE_OUT_OF_RANGE;
	if (r->status == RECORD_STATUS_PAUSED) return ERR_NOERROR; /* paused: not recorded */
	s->q = realloc(s->q, s->qlen + nBufferLength + 1);
	memcpy(s->q + s->qlen, pBuffer, nBufferLength);
	s->qlen += nBufferLength;
	s->qtotal += nBufferLength;
	progress(r, s);
	return ERR_NOERROR;
}

/* the queue's bytes so far join what the session took */
static void queue_take(recorder_t *r, rstate_t *s)
{
	sound_t t;
	if (s->qlen && !sound_read_raw(s->q, s->qlen, NULL, s->qsub, s->cap.rate, s->cap.channels, &t)) {
		t.frames = activation(r, s, t.pcm, t.frames, t.channels, t.rate);
		snd_cat(&s->cap, t.pcm, t.frames);
		free(t.pcm);
	}
	free(s->q);
	s->q = NULL;
	s->qlen = 0;
}

/* --- pause, resume, stop --- */

int16_t djRecorderPause(int16_t nRecorder)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src == SRC_NONE || r->status == RECORD_STATUS_PAUSED) return ERR_INVALID_STATE;
	capture_poll();
	r->status = RECORD_STATUS_PAUSED;
	fire_recorder_event(r, EV_REC_PAUSED, 0, 0, snd_ms(&s->cap), 0);
	return ERR_NOERROR;
}

int16_t djRecorderResume(int16_t nRecorder)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src == SRC_NONE || r->status != RECORD_STATUS_PAUSED) return ERR_INVALID_STATE;
	capture_poll(); /* drops what the device delivered while paused */
	r->status = RECORD_STATUS_RECORDING;
	fire_recorder_event(r, EV_REC_RESUMED, 0, 0, snd_ms(&s->cap), 0);
	return ERR_NOERROR;
}

/* what the session took since the last switch, in the output format */
static sound_t segment(rstate_t *s)
{
	sound_t seg = sound_part(&s->cap, s->seg0, s->cap.frames);
	sound_convert(&seg, s->orate, s->och);
	return seg;
}

int16_t djRecorderStop(int16_t nRecorder, int32_t bValue)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	sound_t nw, seg;
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src == SRC_NONE) return ERR_INVALID_STATE;
	capture_poll();
	if (s->src == SRC_NONE) return ERR_NOERROR; /* an event's callback stopped it */
	queue_take(r, s);
	if (s->silent && s->act_mode == ACT_DISCARD) act_log(s, s->cap.rate);
	write_chunks(r, s, &s->cap, 1);
	if (s->src == SRC_NONE) return ERR_NOERROR;
	if (s->nsw) seg = segment(s);
	nw = s->cap;
	s->cap.pcm = NULL;
	s->cap.frames = 0;
	sound_convert(&nw, s->orate, s->och);
	return finish(r, s, &nw, s->nsw ? &seg : NULL);
}

/* --- output file switches --- */

static int16_t switch_out(int16_t n, const char *left, const char *right)
{
	recorder_t *r;
	rstate_t *s = rs_get(n, &r);
	sound_t seg;
	outfile_t *f;
	int err;
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src == SRC_NONE || (right != NULL) != s->split_out) return ERR_INVALID_STATE;
	capture_poll();
	queue_take(r, s);
	seg = segment(s);
	err = write_out(s, s->out, &seg);
	s->sw = realloc(s->sw, sizeof *s->sw * (s->nsw + 1));
	f = &s->sw[s->nsw++];
	f->path = strdup(s->out[0]);
	f->size = file_size(s->out[0]) + (s->split_out ? file_size(s->out[1]) : 0);
	f->ms = (int)snd_ms(&seg);
	free(seg.pcm);
	s->seg0 = s->cap.frames;
	snprintf(s->out[0], sizeof s->out[0], "%s", left ? left : "");
	snprintf(s->out[1], sizeof s->out[1], "%s", right ? right : "");
	fire_recorder_event(r, EV_REC_OUTPUT_FILE_SWITCH, s->nsw - 1, err, f->ms, 0);
	return err;
}

int16_t djSwitchOutputFile(int16_t nRecorder, const char *strOutputPath)
{
	return switch_out(nRecorder, strOutputPath, NULL);
}

/* with bResetEncoderCmdLine the new file takes the encoder settings the library has just sent */
int16_t djSwitchOutputFileEx(int16_t nRecorder, const char *strOutputPath, int32_t bResetEncoderCmdLine)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	int err = switch_out(nRecorder, strOutputPath, NULL), rate = 44100, ch = 2;
	wopts_t o;
	if (!err && bResetEncoderCmdLine && !(err = enc_options(&g_enc[rec_index(r)], &rate, &ch, &o))) s->enc = g_enc[rec_index(r)];
	return err;
}

int16_t djSwitchOutputFileSplit(int16_t nRecorder, const char *strOutputPathLeft, const char *strOutputPathRight)
{
	return switch_out(nRecorder, strOutputPathLeft, strOutputPathRight ? strOutputPathRight : "");
}

static outfile_t *switched(int16_t n, int id)
{
	rstate_t *s = rs_get(n, NULL);
	return s && id >= 0 && id < s->nsw ? &s->sw[id] : NULL;
}

int32_t djSwitchedOutputFileGetCount(int16_t nRecorder)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	return s ? s->nsw : ERR_INVALID_RECORDER;
}

int32_t djSwitchedOutputFileGetDuration(int16_t nRecorder, int32_t nFileId)
{
	outfile_t *f = switched(nRecorder, nFileId);
	return f ? f->ms : rec_get(nRecorder) ? ERR_VALUE_OUT_OF_RANGE : ERR_INVALID_RECORDER;
}

int32_t djSwitchedOutputFileGetSize(int16_t nRecorder, int32_t nFileId)
{
	outfile_t *f = switched(nRecorder, nFileId);
	return f ? (int32_t)f->size : rec_get(nRecorder) ? ERR_VALUE_OUT_OF_RANGE : ERR_INVALID_RECORDER;
}

int16_t djSwitchedOutputFileGetPathname(int16_t nRecorder, int32_t nFileId, uint16_t *aDesc, int32_t nBufferLength)
{
	outfile_t *f = switched(nRecorder, nFileId);
	if (!f) return rec_get(nRecorder) ? ERR_VALUE_OUT_OF_RANGE : ERR_INVALID_RECORDER;
	put_wstr(aDesc, nBufferLength, f->path);
	return ERR_NOERROR;
}

/* --- recording modes and positions (ms) --- */

static int dur_of(recorder_t *r) { return r->rate ? (int)(r->frames * 1000 / r->rate) : 0; }

int16_t djSetRecordingMode(int16_t nRecorder, int16_t nMode)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nMode < REC_NEW || nMode > REC_OVERWRITE) return ERR_INVALID_RECORDING_MODE;
	s->mode = nMode;
	return ERR_NOERROR;
}

/* a position inside the recorded sound, or -1 for its end */
static int16_t set_pos(int16_t n, int pos, int which)
{
	recorder_t *r;
	rstate_t *s = rs_get(n, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (pos < -1 || pos > dur_of(r)) return ERR_INVALID_POSITION;
	*(int *[]){ &s->ins_pos, &s->ovr_pos, &s->mix_a }[which] = pos;
	if (which == 1) s->range_a = s->range_b = -1; /* simple overwriting */
	return ERR_NOERROR;
}

int16_t djRecorderSetInsertionPos(int16_t nRecorder, int32_t nPosition) { return set_pos(nRecorder, nPosition, 0); }
int16_t djRecorderSetOverwritePos(int16_t nRecorder, int32_t nPosition) { return set_pos(nRecorder, nPosition, 1); }
int16_t djRecorderSetMixingPos(int16_t nRecorder, int32_t nPosition) { return set_pos(nRecorder, nPosition, 2); }

/* overwriting replaces this range of the recorded sound (nEndPosition -1: to its end); nStartPosition -1 drops the range */
int16_t djSetRecordingRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nStartPosition < -1 || nEndPosition < -1 || (nStartPosition >= 0 && nEndPosition >= 0 && nEndPosition < nStartPosition)) return ERR_INVALID_RANGE;
	s->range_a = nStartPosition;
	s->range_b = nStartPosition < 0 ? -1 : nEndPosition;
	return ERR_NOERROR;
}

int16_t djRecorderSetMixingParams(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int32_t nNewSoundSeekPosition, int32_t bStopMixOnCompletion, int32_t bLoop, float fVolumeOriginalSound, float fVolumeNewSound, int16_t nScaleType)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nStartPosition < -1 || nNewSoundSeekPosition < 0) return ERR_INVALID_POSITION;
	if (nEndPosition < -1 || (nEndPosition >= 0 && nEndPosition < nStartPosition)) return ERR_INVALID_RANGE;
	if (fVolumeOriginalSound < 0 || fVolumeNewSound < 0 || nScaleType < 0 || nScaleType > 1) return ERR_VALUE_OUT_OF_RANGE;
	s->mix_a = nStartPosition;
	s->mix_b = nEndPosition;
	s->mix_seek = nNewSoundSeekPosition;
	s->mix_loop = bLoop != 0;
	s->vol_old = fVolumeOriginalSound;
	s->vol_new = fVolumeNewSound;
	s->mix_scale = nScaleType;
	return ERR_NOERROR;
}

/* --- sound activation and its older setters --- */

static int16_t set_log(rstate_t *s, const char *path)
{
	FILE *f;
	if (path && *path) {
		if (!(f = fopen(path, "a"))) return ERR_OPENING_REC_SILENCE_LOGFILE;
		fclose(f);
	}
	snprintf(s->act_log, sizeof s->act_log, "%s", path ? path : "");
	return ERR_NOERROR;
}

int16_t djSoundActivationSystemSet(int16_t nRecorder, int16_t nMode, int16_t nSilenceThreshold, int32_t nSilenceMinLength, const char *strLogFile)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	int err;
	if (!s) return ERR_INVALID_RECORDER;
	if (nMode < ACT_OFF || nMode > ACT_KEEP || nSilenceThreshold < 0 || nSilenceThreshold > 100 || nSilenceMinLength < 0) return ERR_VALUE_OUT_OF_RANGE;
	if ((err = set_log(s, strLogFile))) return err;
	s->act_mode = nMode;
	s->act_thr = nSilenceThreshold;
	s->act_min = nSilenceMinLength;
	return ERR_NOERROR;
}

int16_t djSoundActivationSystemGet(int16_t nRecorder, int16_t *nMode, int16_t *nSilenceThreshold, int32_t *nSilenceMinLength)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	*nMode = s->act_mode;
	*nSilenceThreshold = s->act_thr;
	*nSilenceMinLength = s->act_min;
	return ERR_NOERROR;
}

/* the library sets these four only when it initialises a recorder: a new recorder starts from the default settings */
int16_t djSetRecorderDiscardSilence(int16_t nRecorder, int32_t bDiscardSilence)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (r->status == RECORD_STATUS_READY && !r->pcm) rs_reset(rec_index(r));
	s->act_mode = bDiscardSilence ? ACT_DISCARD : ACT_OFF;
	return ERR_NOERROR;
}

int16_t djSetRecorderDiscardSilenceLogFile(int16_t nRecorder, const char *strDiscardSilenceLogFile)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	return s ? set_log(s, strDiscardSilenceLogFile) : ERR_INVALID_RECORDER;
}

int16_t djSetRecorderSilenceThreshold(int16_t nRecorder, int16_t nSilenceThreshold)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nSilenceThreshold < 0 || nSilenceThreshold > 100) return ERR_VALUE_OUT_OF_RANGE;
	s->act_thr = nSilenceThreshold;
	return ERR_NOERROR;
}

int16_t djSetRecorderSilenceMinLength(int16_t nRecorder, int32_t nSilenceMinLength)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nSilenceMinLength < 0) return ERR_VALUE_OUT_OF_RANGE;
	s->act_min = nSilenceMinLength;
	return ERR_NOERROR;
}

int16_t djRecorderDisableSecondaryThreads(int16_t nRecorder, int32_t bDisable)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	s->threads_sync = bDisable != 0;
	return ERR_NOERROR;
}

/* --- split WAV recording, tags --- */

int16_t djSplitWavRecordingEnable(int16_t nRecorder, int32_t bEnable, int32_t nChunkDurationInMs, const char *strChunkOutputPath, const char *strChunkFilenamePrefix)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (bEnable && nChunkDurationInMs <= 0) return ERR_VALUE_OUT_OF_RANGE;
	if (bEnable && (!strChunkOutputPath || access(strChunkOutputPath, W_OK))) return ERR_CANNOT_CREATE_FILE;
	s->split_on = bEnable != 0;
	s->split_ms = nChunkDurationInMs;
	snprintf(s->split_dir, sizeof s->split_dir, "%s", strChunkOutputPath ? strChunkOutputPath : "");
	snprintf(s->split_prefix, sizeof s->split_prefix, "%s", strChunkFilenamePrefix ? strChunkFilenamePrefix : "");
	return ERR_NOERROR;
}

/* written into the session's output files where their format holds tags */
int16_t djTagInfoAddToRecSession(int16_t nRecorder, const char *strAuthor, const char *strTitle, const char *strAlbum, const char *strYear)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	const char *t[4] = { strAuthor, strTitle, strAlbum, strYear };
	if (!s) return ERR_INVALID_RECORDER;
	free_tags(s);
	for (int i = 0; i < 4; i++) s->tags[i] = t[i] && *t[i] ? strdup(t[i]) : NULL;
	return ERR_NOERROR;
}

/* --- position markers: ids with a position (ms in the recorded sound) and a description --- */

static marker_t *marker(rstate_t *s, int id)
{
	for (int i = 0; i < s->nmk; i++) if (s->mk[i].id == id) return &s->mk[i];
	return NULL;
}

static int16_t marker_add(rstate_t *s, int id, const char *desc, int ms)
{
	if (marker(s, id)) return ERR_ALREADY_EXISTS;
	if (ms < 0) return ERR_INVALID_POSITION;
	s->mk = realloc(s->mk, sizeof *s->mk * (s->nmk + 1));
	s->mk[s->nmk++] = (marker_t){ id, ms, strdup(desc ? desc : "") };
	return ERR_NOERROR;
}

/* at the position the session has reached */
int32_t djPositionMarkerAdd(int16_t nRecorder, int32_t nUniqueId, const char *strDescription)
{
	recorder_t *r;
	rstate_t *s = rs_get(nRecorder, &r);
	if (!s) return ERR_INVALID_RECORDER;
	if (s->src == SRC_NONE) return ERR_INVALID_STATE;
	capture_poll();
	return marker_add(s, nUniqueId, strDescription, s->base_ms + (int)snd_ms(&s->cap));
}

int16_t djPositionMarkerAddOffline(int16_t nRecorder, int32_t nUniqueId, const char *strDescription, int32_t nPositionMs)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	return s ? marker_add(s, nUniqueId, strDescription, nPositionMs) : ERR_INVALID_RECORDER;
}

int16_t djPositionMarkerCountGet(int16_t nRecorder, int16_t *nCount)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	*nCount = s->nmk;
	return ERR_NOERROR;
}

int16_t djPositionMarkerUniqueIdGet(int16_t nRecorder, int16_t nIndex, int32_t *nUniqueId)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	if (!s) return ERR_INVALID_RECORDER;
	if (nIndex < 0 || nIndex >= s->nmk) return ERR_VALUE_OUT_OF_RANGE;
	*nUniqueId = s->mk[nIndex].id;
	return ERR_NOERROR;
}

static marker_t *marker_of(int16_t n, int id, int *err)
{
	rstate_t *s = rs_get(n, NULL);
	marker_t *m = s ? marker(s, id) : NULL;
	*err = !s ? ERR_INVALID_RECORDER : m ? ERR_NOERROR : ERR_NOT_FOUND;
	return m;
}

/* the description's length goes back in nMaxLen; a buffer too short for it answers ERR_STRING_TOO_SHORT */
int16_t djPositionMarkerDescGet(int16_t nRecorder, int32_t nUniqueId, uint16_t *aDesc, int32_t *nMaxLen)
{
	int err, len = 0;
	marker_t *m = marker_of(nRecorder, nUniqueId, &err);
	if (!m) return err;
	for (const unsigned char *p = (const unsigned char *)m->desc; *p; p++) len += (*p & 0xc0) != 0x80 ? (*p >= 0xf0 ? 2 : 1) : 0;
	if (len > *nMaxLen) { *nMaxLen = len; return ERR_STRING_TOO_SHORT; }
	put_wstr(aDesc, *nMaxLen, m->desc);
	*nMaxLen = len;
	return ERR_NOERROR;
}

int16_t djPositionMarkerPosGet(int16_t nRecorder, int32_t nUniqueId, int32_t *nPositionInMs)
{
	int err;
	marker_t *m = marker_of(nRecorder, nUniqueId, &err);
	if (m) *nPositionInMs = m->ms;
	return err;
}

int16_t djPositionMarkerPosSet(int16_t nRecorder, int32_t nUniqueId, int32_t nNewPositionInMs)
{
	int err;
	marker_t *m = marker_of(nRecorder, nUniqueId, &err);
	if (m && nNewPositionInMs < 0) return ERR_INVALID_POSITION;
	if (m) m->ms = nNewPositionInMs;
	return err;
}

int16_t djPositionMarkerRemove(int16_t nRecorder, int32_t nUniqueId)
{
	int err;
	rstate_t *s = rs_get(nRecorder, NULL);
	marker_t *m = marker_of(nRecorder, nUniqueId, &err);
	if (!m) return err;
	free(m->desc);
	memmove(m, m + 1, sizeof *m * (s->mk + --s->nmk - m));
	return ERR_NOERROR;
}

/* a text file, one marker a line: id, position, description, separated by tabs */
int16_t djPositionMarkerSave(int16_t nRecorder, const char *strPathname)
{
	rstate_t *s = rs_get(nRecorder, NULL);
	FILE *f;
	if (!s) return ERR_INVALID_RECORDER;
	if (!strPathname || !(f = fopen(strPathname, "w"))) return ERR_CANNOT_CREATE_FILE;
	fprintf(f, "ASR-MARKERS 1\n");
	for (int i = 0; i < s->nmk; i++) fprintf(f, "%d\t%d\t%s\n", s->mk[i].id, s->mk[i].ms, s->mk[i].desc);
	fclose(f);
	return ERR_NOERROR;
}

int16_t djPositionMarkerLoad(int16_t nRecorder, const char *strPathname)
{
	rstate_t *s = rs_get(nRecorder, NULL), t = { 0 };
	char line[2048];
	int id, ms, k = 0, err = ERR_NOERROR;
	FILE *f;
	if (!s) return ERR_INVALID_RECORDER;
	if (!strPathname || !(f = fopen(strPathname, "r"))) return ERR_INVALID_FILE;
	if (!fgets(line, sizeof line, f) || strcmp(line, "ASR-MARKERS 1\n")) err = ERR_INVALID_FILE;
	while (!err && fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		k = strlen(line);
		if (sscanf(line, "%d\t%d\t%n", &id, &ms, &k) < 2 || (err = marker_add(&t, id, line + k, ms))) err = ERR_INVALID_FILE;
	}
	fclose(f);
	if (err) { free_markers(&t); return err; }
	free_markers(s);
	s->mk = t.mk;
	s->nmk = t.nmk;
	return ERR_NOERROR;
}

/* playback of the recorded sound from a marker (the player's seek and range playback) */
int16_t djPositionMarkerSeekTo(int16_t nRecorder, int32_t nUniqueId)
{
	int err;
	marker_t *m = marker_of(nRecorder, nUniqueId, &err);
	return m ? djRecordedSoundSeek(nRecorder, m->ms, 0) : err;
}

int16_t djPositionMarkerPlayFromTo(int16_t nRecorder, int32_t nUniqueIdStart, int32_t nUniqueIdEnd)
{
	int err;
	marker_t *a = marker_of(nRecorder, nUniqueIdStart, &err), *b = a ? marker_of(nRecorder, nUniqueIdEnd, &err) : NULL;
	return b ? djRecordedSoundPlayFromTo(nRecorder, a->ms, b->ms) : err;
}
