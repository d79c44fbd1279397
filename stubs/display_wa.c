/* Engine stand-in: the waveform analyzer of a recorder. Its analysis keeps the peaks of the recorded sound (the lowest
 * and highest sample of each stretch of frames, per channel); display range, zoom, selection, settings and graphic
 * items are kept, read back, saved and loaded. Its window draws nothing; the bitmaps it is asked for are drawn from the
 * peaks and written as BMP or PNG files, or kept in memory as a DIB. */
#include "display.h"
#include <math.h>
#include <stdio.h>
#include <stddef.h>

#define WA_HWND_BASE 0x6300   /* the analyzer window of recorder i */
#define PICTURE_BASE 0x6400   /* the bitmaps the engine makes for buddy pictures */

enum { GI_VLINE, GI_HLINE, GI_RANGE };
enum { FMT_BMP, FMT_JPEG, FMT_PNG };
enum { RECT_WAVEFORM, RECT_RULER_LEFT, RECT_RULER_RIGHT, RECT_SCROLLBAR_TOP, RECT_SCROLLBAR_BOTTOM };

typedef struct {
	int16_t id, type;
	int32_t shown, start, end;
	union { WANALYZER_VERTICAL_LINE_DLL v; WANALYZER_HORIZONTAL_LINE_DLL h; WANALYZER_WAVE_RANGE_DLL w; } p;
	WANALYZER_BUDDY_TEXT_DLL tp;
	ADJ_LOGFONT_DLL font;
	WANALYZER_BUDDY_PICTURE_DLL pp;
	int32_t hpic;                           /* buddy picture, 0 when none */
	char *name, *desc, *text, *font_name;   /* text: buddy text, NULL when none */
} item_t;

typedef struct {
	int init, created, shown;
	intptr_t parent;
	int32_t left, top, width, height, parent_color;
	/* settings: saved and loaded as they lie, gen to font */
	WANALYZER_GENERAL_SETTINGS_DLL gen;
	WANALYZER_RULERS_SETTINGS_DLL rul;
	WANALYZER_SCROLLBARS_SETTINGS_DLL sb;
	WANALYZER_WAVEFORM_SETTINGS_DLL wave;
	LOGFONT font;
	/* the analysis: peaks of fpp frames, [peak * channels + channel] */
	int analyzed, rate, channels, fpp;
	int64_t frames, npeaks;
	int16_t *pmin, *pmax;
	int32_t begin, end, sel, sel_begin, sel_end, mask;
	int16_t view_mode;
	char time_format[64];
	item_t *items;
	int nitems;
	int16_t next_id;
	uint8_t *dib;                           /* the last bitmap made in memory */
} wa_t;

static wa_t g_wa[MAX_RECORDERS];
static int32_t g_pictures;

static void analysis_free(wa_t *a)
{
	free(a->pmin);
	free(a->pmax);
	a->pmin = a->pmax = NULL;
	a->analyzed = a->sel = 0;
	a->npeaks = 0;
}

static void item_free(item_t *t)
{
	free(t->name); free(t->desc); free(t->text); free(t->font_name);
}

static void items_free(wa_t *a)
{
	for (int i = 0; i < a->nitems; i++) item_free(&a->items[i]);
	free(a->items);
	a->items = NULL;
	a->nitems = 0;
}

void wa_reset(int idx)
{
	wa_t *a = &g_wa[idx];
	analysis_free(a);
	items_free(a);
	free(a->dib);
	memset(a, 0, sizeof *a);
	a->init = 1;
	a->gen = (WANALYZER_GENERAL_SETTINGS_DLL){ 1, 103, 2.0f, 1.0f, 1, 0, 0xffffff, 1, 1, 0, 0x00ffff, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1 };
	a->rul = (WANALYZER_RULERS_SETTINGS_DLL){ 0, 1, 1, 0, 0, 1, 1, 0, 0, 0x303030, 0xc0c0c0, 0xffffff, 20, 20, 40, 80.0f };
	a->sb = (WANALYZER_SCROLLBARS_SETTINGS_DLL){ 16, 0, 0, 1, 0, 0x202020, 0x808080, 0xffffff, 0, 50, 1, 1, 0, 0, 0 };
	a->wave = (WANALYZER_WAVEFORM_SETTINGS_DLL){ 0, 0x00ff00, 0x00a000, 100, 0x000000, 0, 0, 0x000000, 0x404040, 0xffffff,
		0xffffff, 50, 0x00ffff, 0x808080, 0, 0, 0, 1 };
	disp_font_default(&a->font);
	a->mask = 7;
	a->next_id = 1;
}

static wa_t *wa_of(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return NULL;
	if (!g_wa[rec_index(r)].init) wa_reset(rec_index(r));
	return &g_wa[rec_index(r)];
}

#define WA(a, n) wa_t *a = wa_of(n); if (!a) return ERR_INVALID_RECORDER
#define WIN(a) if (!a->created) return ERR_INVALID_WINDOW
#define ANALYSED(a) if (!a->analyzed) return ERR_SOUND_WAVEFORM_NOT_ANALYSED
#define CB(a, slot) (g_rec[(a) - g_wa].cb[slot])

static int32_t dur(const wa_t *a) { return a->rate ? (int32_t)(a->frames * 1000 / a->rate) : 0; }

/* the parts of the window: the waveform between the rulers and scrollbars that are visible */
static void layout(const wa_t *a, int id, int32_t *x, int32_t *y, int32_t *w, int32_t *h)
{
	int st = a->sb.bVisibleTop ? a->sb.nHeightInPixels : 0, sbt = a->sb.bVisibleBottom ? a->sb.nHeightInPixels : 0;
	int rt = a->rul.bVisibleTop ? a->rul.nTopRulerHeightInPix : 0, rb = a->rul.bVisibleBottom ? a->rul.nBottomRulerHeightInPix : 0;
	int vl = a->rul.bVisibleLeft ? a->rul.nVertRulerWidthInPix : 0, vr = a->rul.bVisibleRight ? a->rul.nVertRulerWidthInPix : 0;
	int32_t wy = st + rt, wh = a->height - st - sbt - rt - rb, r[5][4] = {
		{ vl, wy, a->width - vl - vr, wh }, { 0, wy, vl, wh }, { a->width - vr, wy, vr, wh },
		{ 0, 0, a->width, st }, { 0, a->height - sbt, a->width, sbt } };
	*x = r[id][0]; *y = r[id][1];
	*w = r[id][2] > 0 ? r[id][2] : 0;
	*h = r[id][3] > 0 ? r[id][3] : 0;
}

/* a new displayed range: its callbacks say so */
static void view_set(wa_t *a, int32_t b, int32_t e)
{
	int32_t x, y, w, h;
	a->begin = b;
	a->end = e;
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	if (CB(a, CB_WA_RANGE)) ((cb_int2_t)CB(a, CB_WA_RANGE))(b, e);
	if (CB(a, CB_WA_WIDTH)) ((cb_int2_t)CB(a, CB_WA_WIDTH))(e - b, w);
}

static void selection_set(wa_t *a, int32_t on, int32_t b, int32_t e)
{
	a->sel = on;
	a->sel_begin = on ? b : 0;
	a->sel_end = on ? e : 0;
	if (CB(a, CB_WA_SELECTION)) ((cb_int3_t)CB(a, CB_WA_SELECTION))(a->sel, a->sel_begin, a->sel_end);
}

/* an analysis of a sound of frames frames: the resolution of the general settings gives the peaks per second */
static void analysis_new(wa_t *a, int rate, int channels, int64_t frames)
{
	int res = a->gen.nResolution >= 100 && a->gen.nResolution <= 106 ? a->gen.nResolution : 103;
	analysis_free(a);
	a->rate = rate;
	a->channels = channels;
	a->frames = frames;
	a->fpp = rate / (25 << (res - 100)) > 0 ? rate / (25 << (res - 100)) : 1;
	a->npeaks = (frames + a->fpp - 1) / a->fpp;
	a->pmin = calloc(a->npeaks * channels + 1, sizeof *a->pmin);
	a->pmax = calloc(a->npeaks * channels + 1, sizeof *a->pmax);
	a->analyzed = 1;
}

static int16_t to16(float v) { return (int16_t)(v >= 1 ? 32767 : v <= -1 ? -32767 : v * 32767); }

/* the peaks of the recorded sound, a tenth at a time, each tenth told by EV_REC_WAVE_ANALYSIS_PERC */
int16_t djWaveformAnalyzerAnalyzeSound(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	WA(a, nRecorder);
	pthread_mutex_lock(&r->lock);
	if (!r->pcm || r->frames <= 0) { pthread_mutex_unlock(&r->lock); return ERR_RECORDER_EMPTY; }
	analysis_new(a, r->rate, r->channels, r->frames);
	pthread_mutex_unlock(&r->lock);
	fire_recorder_event(r, EV_REC_WAVE_ANALYSIS_PERC, 0, 0, 0, 0);
	for (int step = 1; step <= 10; step++) {
		pthread_mutex_lock(&r->lock);
		for (int64_t p = a->npeaks * (step - 1) / 10; p < a->npeaks * step / 10; p++)
			for (int c = 0; c < a->channels; c++) {
				float lo = 0, hi = 0;
				for (int64_t f = p * a->fpp; f < (p + 1) * a->fpp && f < a->frames && f < r->frames; f++) {
					float v = r->pcm[f * a->channels + c];
					if (v < lo) lo = v;
					if (v > hi) hi = v;
				}
				a->pmin[p * a->channels + c] = to16(lo);
				a->pmax[p * a->channels + c] = to16(hi);
			}
		pthread_mutex_unlock(&r->lock);
		fire_recorder_event(r, EV_REC_WAVE_ANALYSIS_PERC, step * 10, 0, 0, 0);
	}
	view_set(a, 0, dur(a));
	return ERR_NOERROR;
}

/* the analysis goes on within AnalyzeSound: there's none left to abort when this is called */
int16_t djCancelAnalyseSoundWaveform(int16_t nRecorder) { WA(a, nRecorder); return ERR_NOERROR; }

int16_t djWaveformAnalyzerInfoGet(int16_t nRecorder, int32_t *nTotalPeaksDetected, float *fPeakDurationInMs, int32_t *nMaxPeakLeft, int32_t *nMaxPeakRight)
{
	int m[2] = { 0, 0 };
	WA(a, nRecorder);
	ANALYSED(a);
	for (int64_t i = 0; i < a->npeaks * a->channels; i++) {
		int c = i % a->channels, v = -a->pmin[i] > a->pmax[i] ? -a->pmin[i] : a->pmax[i];
		if (c < 2 && v > m[c]) m[c] = v;
	}
	if (a->channels == 1) m[1] = m[0];
	if (nTotalPeaksDetected) *nTotalPeaksDetected = (int32_t)a->npeaks;
	if (fPeakDurationInMs) *fPeakDurationInMs = a->fpp * 1000.0f / a->rate;
	if (nMaxPeakLeft) *nMaxPeakLeft = (m[0] * 100 + 16383) / 32767;
	if (nMaxPeakRight) *nMaxPeakRight = (m[1] * 100 + 16383) / 32767;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerFreeMemory(int16_t nRecorder)
{
	WA(a, nRecorder);
	analysis_free(a);
	free(a->dib);
	a->dib = NULL;
	return ERR_NOERROR;
}

/* an empty sound of the given duration and channels, to show before there's one */
int16_t djWaveformAnalyzerSetEmptySettings(int16_t nRecorder, int32_t nDurationMs, int16_t nChannels)
{
	WA(a, nRecorder);
	if (nDurationMs <= 0 || nChannels < 1 || nChannels > 8) return ERR_VALUE_OUT_OF_RANGE;
	analysis_new(a, 44100, nChannels, (int64_t)nDurationMs * 44100 / 1000);
	view_set(a, 0, dur(a));
	return ERR_NOERROR;
}

/* the peaks of a range in ms (-1 as end: the end of the sound) */
static int peaks_of(wa_t *a, int32_t b, int32_t *e, int64_t *p0, int64_t *np)
{
	int64_t p1;
	if (!a->analyzed) return ERR_SOUND_WAVEFORM_NOT_ANALYSED;
	if (*e == -1 || *e > dur(a)) *e = dur(a);
	if (b < 0 || b >= *e) return ERR_INVALID_POSITION;
	*p0 = (int64_t)b * a->rate / 1000 / a->fpp;
	p1 = ((int64_t)*e * a->rate / 1000 + a->fpp - 1) / a->fpp;
	if (*p0 >= a->npeaks) *p0 = a->npeaks - 1;
	if (p1 > a->npeaks) p1 = a->npeaks;
	*np = p1 > *p0 ? p1 - *p0 : 1;
	return ERR_NOERROR;
}

int32_t djGetSoundWaveformPeaksNumForRange(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos)
{
	int64_t p0, np;
	WA(a, nRecorder);
	int err = peaks_of(a, nStartPos, &nEndPos, &p0, &np);
	return err ? err : (int32_t)np;
}

int16_t djGetSoundWaveformPeakLevelsForRangeSize(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t *nBufferLength)
{
	int64_t p0, np;
	WA(a, nRecorder);
	int err = peaks_of(a, nStartPos, &nEndPos, &p0, &np);
	if (!err && nBufferLength) *nBufferLength = (int32_t)np;
	return err;
}

/* the lowest and highest level of each peak of a channel, as samples or in percent */
int16_t djGetSoundWaveformPeakLevelsForRange(int16_t nRecorder, int16_t nChannel, int32_t nStartPos, int32_t nEndPos, int32_t bValueInPerc, int16_t *pBufferMin, int16_t *pBufferMax, int32_t nBufferLength)
{
	int64_t p0, np;
	WA(a, nRecorder);
	int err = peaks_of(a, nStartPos, &nEndPos, &p0, &np);
	if (err) return err;
	if (nChannel < 0 || nChannel >= a->channels || nBufferLength < 0) return ERR_VALUE_OUT_OF_RANGE;
	for (int64_t i = 0; i < np && i < nBufferLength; i++) {
		int lo = a->pmin[(p0 + i) * a->channels + nChannel], hi = a->pmax[(p0 + i) * a->channels + nChannel];
		if (pBufferMin) pBufferMin[i] = (int16_t)(bValueInPerc ? lrint(lo * 100.0 / 32767) : lo);
		if (pBufferMax) pBufferMax[i] = (int16_t)(bValueInPerc ? lrint(hi * 100.0 / 32767) : hi);
	}
	return ERR_NOERROR;
}

/* nWaveformType: enumWaveformTypes, stereo (every channel), left or right */
int16_t djGetSoundWaveformMinMaxPeakLevelsForRange(int16_t nRecorder, int32_t nBeginPosInMs, int32_t nEndPosInMs, float *fPeakMin, float *fPeakMax, int16_t nWaveformType)
{
	int64_t p0, np;
	int lo = 0, hi = 0;
	WA(a, nRecorder);
	int err = peaks_of(a, nBeginPosInMs, &nEndPosInMs, &p0, &np);
	if (err) return err;
	if (nWaveformType < 0 || nWaveformType > 2) return ERR_VALUE_OUT_OF_RANGE;
	for (int64_t p = p0; p < p0 + np; p++)
		for (int c = 0; c < a->channels; c++) {
			if (nWaveformType && c != (nWaveformType == 2 && a->channels > 1)) continue;
			if (a->pmin[p * a->channels + c] < lo) lo = a->pmin[p * a->channels + c];
			if (a->pmax[p * a->channels + c] > hi) hi = a->pmax[p * a->channels + c];
		}
	if (fPeakMin) *fPeakMin = lo / 32767.0f;
	if (fPeakMax) *fPeakMax = hi / 32767.0f;
	return ERR_NOERROR;
}

/* --- peaks, settings and items to files and buffers --- */

typedef struct { uint8_t *p; size_t n, cap; } buf_t;
typedef struct { const uint8_t *p; size_t n, at; int bad; } rd_t;

static void put(buf_t *b, const void *d, size_t n)
{
	if (b->n + n > b->cap) b->p = realloc(b->p, b->cap = (b->n + n) * 2);
	memcpy(b->p + b->n, d, n);
	b->n += n;
}

static void put_s(buf_t *b, const char *s)
{
	int32_t n = s ? (int32_t)strlen(s) : -1;
	put(b, &n, 4);
	if (n > 0) put(b, s, n);
}

static void get(rd_t *r, void *d, size_t n)
{
	if (r->bad || r->n - r->at < n) { r->bad = 1; memset(d, 0, n); return; }
	memcpy(d, r->p + r->at, n);
	r->at += n;
}

static char *get_s(rd_t *r)
{
	int32_t n;
	char *s;
	get(r, &n, 4);
	if (r->bad || n < 0 || r->n - r->at < (size_t)n) { r->bad |= n < -1 || n >= 0; return NULL; }
	s = malloc(n + 1);
	get(r, s, n);
	s[n] = 0;
	return s;
}

static int16_t buf_save(buf_t *b, const char *path)
{
	FILE *f = path && *path ? fopen(path, "wb") : NULL;
	int ok = f && fwrite(b->p, 1, b->n, f) == b->n;
	if (f) fclose(f);
	free(b->p);
	return ok ? ERR_NOERROR : ERR_CANNOT_CREATE_FILE;
}

static uint8_t *file_read(const char *path, size_t *n)
{
	FILE *f = path && *path ? fopen(path, "rb") : NULL;
	uint8_t *p = NULL;
	long len;
	if (!f) return NULL;
	if (fseek(f, 0, SEEK_END) == 0 && (len = ftell(f)) > 0 && fseek(f, 0, SEEK_SET) == 0) {
		p = malloc(len);
		*n = fread(p, 1, len, f);
	}
	fclose(f);
	return p;
}

static const char MAGIC_PEAKS[8] = "ASRWAP1", MAGIC_SETTINGS[8] = "ASRWAS1", MAGIC_ITEMS[8] = "ASRWAI1";

int16_t djSoundWaveformPeaksSave(int16_t nRecorder, const char *strPathname)
{
	buf_t b = { 0 };
	int32_t h[3];
	WA(a, nRecorder);
	ANALYSED(a);
	h[0] = a->rate; h[1] = a->channels; h[2] = a->fpp;
	put(&b, MAGIC_PEAKS, 8);
	put(&b, h, sizeof h);
	put(&b, &a->frames, 8);
	put(&b, a->pmin, a->npeaks * a->channels * 2);
	put(&b, a->pmax, a->npeaks * a->channels * 2);
	return buf_save(&b, strPathname);
}

int16_t djSoundWaveformPeaksLoadFromMemory(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	rd_t r = { pBuffer, nBufferLength > 0 && pBuffer ? nBufferLength : 0, 0, 0 };
	char magic[8];
	int32_t h[3];
	int64_t frames;
	WA(a, nRecorder);
	get(&r, magic, 8);
	get(&r, h, sizeof h);
	get(&r, &frames, 8);
	if (r.bad || memcmp(magic, MAGIC_PEAKS, 8) || h[0] <= 0 || h[1] < 1 || h[1] > 8 || h[2] < 1 || frames <= 0 ||
		r.n - r.at != (size_t)((frames + h[2] - 1) / h[2] * h[1] * 4)) return ERR_INVALID_FILE;
	analysis_new(a, h[0], h[1], frames);
	a->fpp = h[2];
	a->npeaks = (frames + h[2] - 1) / h[2];
	a->pmin = realloc(a->pmin, a->npeaks * h[1] * 2 + 2);
	a->pmax = realloc(a->pmax, a->npeaks * h[1] * 2 + 2);
	get(&r, a->pmin, a->npeaks * h[1] * 2);
	get(&r, a->pmax, a->npeaks * h[1] * 2);
	view_set(a, 0, dur(a));
	return ERR_NOERROR;
}

int16_t djSoundWaveformPeaksLoad(int16_t nRecorder, const char *strPathname)
{
	size_t n = 0;
	uint8_t *p = file_read(strPathname, &n);
	int16_t err = p ? djSoundWaveformPeaksLoadFromMemory(nRecorder, p, (int32_t)n) : rec_get(nRecorder) ? ERR_INVALID_FILE : ERR_INVALID_RECORDER;
	free(p);
	return err;
}

#define SETTINGS_SIZE (offsetof(wa_t, analyzed) - offsetof(wa_t, gen))

int16_t djWaveformAnalyzerSaveSettings(int16_t nRecorder, const char *strPathname)
{
	buf_t b = { 0 };
	WA(a, nRecorder);
	put(&b, MAGIC_SETTINGS, 8);
	put(&b, &a->gen, SETTINGS_SIZE);
	return buf_save(&b, strPathname);
}

int16_t djWaveformAnalyzerLoadSettingsFromBuffer(int16_t nRecorder, uint8_t *buf, int32_t nBufLength)
{
	WA(a, nRecorder);
	if (!buf || nBufLength != (int32_t)(8 + SETTINGS_SIZE) || memcmp(buf, MAGIC_SETTINGS, 8)) return ERR_INVALID_FILE;
	memcpy(&a->gen, buf + 8, SETTINGS_SIZE);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerLoadSettings(int16_t nRecorder, const char *strPathname)
{
	size_t n = 0;
	uint8_t *p = file_read(strPathname, &n);
	int16_t err = p ? djWaveformAnalyzerLoadSettingsFromBuffer(nRecorder, p, (int32_t)n) : rec_get(nRecorder) ? ERR_INVALID_FILE : ERR_INVALID_RECORDER;
	free(p);
	return err;
}

#define ITEM_FIXED offsetof(item_t, name)

int16_t djWaveformAnalyzerGraphicItemsSave(int16_t nRecorder, const char *strPathname)
{
	buf_t b = { 0 };
	WA(a, nRecorder);
	put(&b, MAGIC_ITEMS, 8);
	put(&b, &a->nitems, 4);
	for (int i = 0; i < a->nitems; i++) {
		item_t *t = &a->items[i];
		put(&b, t, ITEM_FIXED);
		put_s(&b, t->name); put_s(&b, t->desc); put_s(&b, t->text); put_s(&b, t->font_name);
	}
	return buf_save(&b, strPathname);
}

/* the loaded items take the place of the ones there are, with their own ids */
int16_t djWaveformAnalyzerGraphicItemsLoadFromBuffer(int16_t nRecorder, uint8_t *buf, int32_t nBufLength)
{
	rd_t r = { buf, buf && nBufLength > 0 ? nBufLength : 0, 0, 0 };
	char magic[8];
	int32_t n = 0, i;
	item_t *items;
	WA(a, nRecorder);
	get(&r, magic, 8);
	get(&r, &n, 4);
	if (r.bad || memcmp(magic, MAGIC_ITEMS, 8) || n < 0 || (size_t)n > r.n / ITEM_FIXED) return ERR_INVALID_FILE;
	items = calloc(n + 1, sizeof *items);
	for (i = 0; i < n && !r.bad; i++) {
		get(&r, &items[i], ITEM_FIXED);
		items[i].name = get_s(&r); items[i].desc = get_s(&r); items[i].text = get_s(&r); items[i].font_name = get_s(&r);
		if (!items[i].name || !items[i].desc || items[i].type < GI_VLINE || items[i].type > GI_RANGE) r.bad = 1;
	}
	if (r.bad || r.at != r.n) {
		for (int j = 0; j < i; j++) item_free(&items[j]);
		free(items);
		return ERR_INVALID_FILE;
	}
	items_free(a);
	a->items = items;
	a->nitems = n;
	for (i = 0; i < n; i++) if (items[i].id >= a->next_id) a->next_id = items[i].id + 1;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemsLoad(int16_t nRecorder, const char *strPathname)
{
	size_t n = 0;
	uint8_t *p = file_read(strPathname, &n);
	int16_t err = p ? djWaveformAnalyzerGraphicItemsLoadFromBuffer(nRecorder, p, (int32_t)n) : rec_get(nRecorder) ? ERR_INVALID_FILE : ERR_INVALID_RECORDER;
	free(p);
	return err;
}

/* --- bitmaps: drawn from the peaks --- */

typedef struct { int w, h, cx, cy, cw, ch; uint8_t *px; } pic_t; /* 24-bit, rows top-down of B, G, R; a clip */

static void fill(pic_t *p, int x, int y, int w, int h, int32_t c)
{
	int x1 = x + w, y1 = y + h;
	if (c == -1) return;
	if (x < p->cx) x = p->cx;
	if (y < p->cy) y = p->cy;
	if (x1 > p->cx + p->cw) x1 = p->cx + p->cw;
	if (y1 > p->cy + p->ch) y1 = p->cy + p->ch;
	for (int j = y; j < y1; j++)
		for (int i = x; i < x1; i++) {
			uint8_t *q = p->px + ((size_t)j * p->w + i) * 3;
			q[0] = (uint8_t)(c >> 16); q[1] = (uint8_t)(c >> 8); q[2] = (uint8_t)c;
		}
}

/* [b, e) ms of the analysis in a rectangle: chan -1 every channel in a lane of its own, -2 all in one, else that
   channel; the shown graphic items of the mask over it */
static void render(wa_t *a, pic_t *p, int x0, int y0, int w, int h, int32_t b, int32_t e, int chan)
{
	int lanes = chan == -1 ? a->channels : 1;
	double msx = (double)(e - b) / w;
	p->cx = x0; p->cy = y0; p->cw = w; p->ch = h;
	fill(p, x0, y0, w, h, a->wave.colorWaveBackground);
	if (e <= b) return;
	for (int i = 0; i < a->nitems; i++) {
		item_t *t = &a->items[i];
		if (t->shown && t->type == GI_RANGE && (a->mask & 4))
			fill(p, x0 + (int)((t->start - b) / msx), y0, (int)((t->end - t->start) / msx) + 1, h, t->p.w.colorBack);
	}
	for (int x = 0; x < w; x++) {
		int64_t q0 = (int64_t)((b + x * msx) * a->rate / 1000) / a->fpp, q1 = (int64_t)((b + (x + 1) * msx) * a->rate / 1000) / a->fpp;
		if (q1 <= q0) q1 = q0 + 1;
		if (q1 > a->npeaks) q1 = a->npeaks;
		for (int l = 0; l < lanes; l++) {
			int lh = h / lanes, mid = y0 + h * l / lanes + lh / 2, lo = 0, hi = 0;
			for (int64_t q = q0; q < q1; q++)
				for (int c = 0; c < a->channels; c++) {
					if (chan >= 0 ? c != chan : chan == -1 && c != l) continue;
					if (a->pmin[q * a->channels + c] < lo) lo = a->pmin[q * a->channels + c];
					if (a->pmax[q * a->channels + c] > hi) hi = a->pmax[q * a->channels + c];
				}
			fill(p, x0 + x, mid - hi * (lh / 2) / 32768, 1, (hi - lo) * (lh / 2) / 32768 + 1, a->wave.colorWaveLinePeak);
			fill(p, x0 + x, mid, 1, 1, a->wave.colorWaveLineCenter);
		}
	}
	for (int i = 0; i < a->nitems; i++) {
		item_t *t = &a->items[i];
		int x = x0 + (int)((t->start - b) / msx);
		if (!t->shown) continue;
		if (t->type == GI_VLINE && (a->mask & 1)) fill(p, x, y0, t->p.v.nWidth > 0 ? t->p.v.nWidth : 1, h, t->p.v.color);
		if (t->type == GI_HLINE && (a->mask & 2))
			fill(p, x, y0 + h * (100 - t->p.h.nVertPosInPerc) / 100, (int)((t->end - t->start) / msx) + 1,
				t->p.h.nHeightInPix > 0 ? t->p.h.nHeightInPix : 1, t->p.h.color);
	}
}

static void le(uint8_t *d, uint32_t v, int n) { for (int i = 0; i < n; i++) d[i] = (uint8_t)(v >> (8 * i)); }
static void be(uint8_t *d, uint32_t v) { for (int i = 0; i < 4; i++) d[i] = (uint8_t)(v >> (24 - 8 * i)); }

/* a DIB: BITMAPINFOHEADER and rows bottom-up */
static uint8_t *dib_of(const pic_t *p, size_t *n)
{
	size_t row = ((size_t)p->w * 3 + 3) & ~(size_t)3;
	uint8_t *d = calloc(1, 40 + row * p->h);
	le(d, 40, 4); le(d + 4, p->w, 4); le(d + 8, p->h, 4); le(d + 12, 1, 2); le(d + 14, 24, 2); le(d + 20, row * p->h, 4);
	for (int y = 0; y < p->h; y++) memcpy(d + 40 + row * (p->h - 1 - y), p->px + (size_t)y * p->w * 3, (size_t)p->w * 3);
	*n = 40 + row * p->h;
	return d;
}

static uint32_t crc(const uint8_t *d, size_t n, uint32_t c)
{
	c = ~c;
	while (n--) { c ^= *d++; for (int k = 0; k < 8; k++) c = c & 1 ? 0xedb88320 ^ (c >> 1) : c >> 1; }
	return ~c;
}

static void png_chunk(FILE *f, const char *type, const uint8_t *d, uint32_t n)
{
	uint8_t b[4];
	be(b, n);
	fwrite(b, 1, 4, f);
	fwrite(type, 1, 4, f);
	fwrite(d, 1, n, f);
	be(b, crc(d, n, crc((const uint8_t *)type, 4, 0)));
	fwrite(b, 1, 4, f);
}

/* a PNG whose deflate stream keeps the rows as they are (stored blocks) */
static void png_write(FILE *f, const pic_t *p)
{
	size_t row = (size_t)p->w * 3 + 1, n = row * p->h;
	uint8_t *raw = malloc(n), *z = malloc(n + (n / 65535 + 1) * 5 + 6), *o = z, ihdr[13] = { 0 };
	uint32_t s1 = 1, s2 = 0;
	for (int y = 0; y < p->h; y++) {
		raw[y * row] = 0;
		for (int x = 0; x < p->w; x++)
			for (int k = 0; k < 3; k++) raw[y * row + 1 + x * 3 + k] = p->px[((size_t)y * p->w + x) * 3 + 2 - k];
	}
	*o++ = 0x78; *o++ = 1;
	for (size_t i = 0; i < n; i += 65535) {
		size_t k = n - i < 65535 ? n - i : 65535;
		*o++ = i + k == n;
		le(o, (uint32_t)k, 2); le(o + 2, (uint32_t)~k, 2); o += 4;
		memcpy(o, raw + i, k);
		o += k;
	}
	for (size_t i = 0; i < n; i++) { s1 = (s1 + raw[i]) % 65521; s2 = (s2 + s1) % 65521; }
	be(o, s2 << 16 | s1);
	o += 4;
	fwrite("\x89PNG\r\n\x1a\n", 1, 8, f);
	be(ihdr, p->w); be(ihdr + 4, p->h); ihdr[8] = 8; ihdr[9] = 2;
	png_chunk(f, "IHDR", ihdr, 13);
	png_chunk(f, "IDAT", z, (uint32_t)(o - z));
	png_chunk(f, "IEND", NULL, 0);
	free(raw);
	free(z);
}

/* enumGraphicFormats: BMP and PNG are written here; JPEG, GIF and TIFF need the Windows encoders */
static int16_t image_write(const char *path, int fmt, const pic_t *p)
{
	FILE *f;
	size_t n;
	uint8_t hdr[14] = "BM", *d;
	if (fmt != FMT_BMP && fmt != FMT_PNG) return ERR_INVALID_FORMAT;
	if (!path || !*path || !(f = fopen(path, "wb"))) return ERR_CANNOT_CREATE_FILE;
	if (fmt == FMT_PNG) png_write(f, p);
	else {
		d = dib_of(p, &n);
		le(hdr + 2, (uint32_t)n + 14, 4);
		le(hdr + 10, 54, 4);
		fwrite(hdr, 1, 14, f);
		fwrite(d, 1, n, f);
		free(d);
	}
	return fclose(f) ? ERR_CANNOT_CREATE_FILE : ERR_NOERROR;
}

/* a bitmap of a range: to a file, or with none to memory, where GetSoundWaveformBitmap hands it out.
   nType (enumWaveformTypes, enumWaveformChannels): every channel, the left or the right one */
static int16_t bitmap(int16_t nRecorder, int32_t b, int32_t e, int32_t w, int32_t h, int nType, const char *path, int fmt)
{
	int64_t p0, np;
	pic_t p = { w, h };
	size_t n;
	WA(a, nRecorder);
	int err = peaks_of(a, b, &e, &p0, &np);
	if (err) return err;
	if (w <= 0 || h <= 0 || w > 16384 || h > 16384 || nType < 0 || nType > 2) return ERR_VALUE_OUT_OF_RANGE;
	p.px = calloc((size_t)w * h, 3);
	render(a, &p, 0, 0, w, h, b, e, nType == 0 ? -1 : nType == 2 && a->channels > 1);
	if (path && *path) err = image_write(path, fmt, &p);
	else { free(a->dib); a->dib = dib_of(&p, &n); }
	free(p.px);
	return err;
}

int16_t djCreateSoundWaveformOnSizedBitmap(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nWaveformType, const char *strPathname)
{
	return bitmap(nRecorder, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, NULL, FMT_BMP);
}

int16_t djCreateSoundWaveformOnSizedBitmap2(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nWaveformType, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	return bitmap(nRecorder, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strPathname, nFormat);
}

int16_t djCreateWaveSnapshotViewOnSizedBitmap(int16_t nRecorder, int16_t nMode, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nChannel, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	if (nMode < 0 || nMode > 1) return ERR_VALUE_OUT_OF_RANGE;
	return bitmap(nRecorder, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nChannel, strPathname, nFormat);
}

intptr_t djGetSoundWaveformBitmap(int16_t nRecorder)
{
	wa_t *a = wa_of(nRecorder);
	return a ? (intptr_t)a->dib : 0;
}

/* a device context can't be drawn on here: what is asked is checked */
static int16_t hdc_check(int16_t nRecorder, int32_t hDC, int32_t w, int32_t h, int32_t b, int32_t e)
{
	int64_t p0, np;
	WA(a, nRecorder);
	int err = peaks_of(a, b, &e, &p0, &np);
	return err ? err : !hDC || w <= 0 || h <= 0 ? ERR_VALUE_OUT_OF_RANGE : ERR_NOERROR;
}

int16_t djDrawWaveformOnHDC(int16_t nRecorder, int32_t hDC, int32_t nPosLeft, int32_t nPosTop, int32_t nWidth, int32_t nHeight, int16_t nWaveformStereoMode, int32_t bUseHalfColorsForPeaks, int32_t bShowMaskedGraphicItems, int32_t nStartPos, int32_t nEndPos)
{
	return hdc_check(nRecorder, hDC, nWidth, nHeight, nStartPos, nEndPos);
}

int16_t djDrawWaveSnapshotViewOnHDC(int16_t nRecorder, int16_t nMode, int32_t hDC, int32_t nPosLeft, int32_t nPosTop, int32_t nWidth, int32_t nHeight, int16_t nChannel, int32_t bShowMaskedGraphicItems, int32_t nStartPos, int32_t nEndPos)
{
	return hdc_check(nRecorder, hDC, nWidth, nHeight, nStartPos, nEndPos);
}

/* the window as it would look: scrollbars, rulers and the displayed range of the waveform */
int16_t djWaveformAnalyzerSnapshotWindowSaveToFile(int16_t nRecorder, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	int32_t x, y, w, h;
	int16_t err;
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	if (a->width <= 0 || a->height <= 0) return ERR_VALUE_OUT_OF_RANGE;
	pic_t p = { a->width, a->height, 0, 0, a->width, a->height, calloc((size_t)a->width * a->height, 3) };
	fill(&p, 0, 0, p.w, p.h, a->rul.colorBackground);
	for (int id = RECT_SCROLLBAR_TOP; id <= RECT_SCROLLBAR_BOTTOM; id++) {
		layout(a, id, &x, &y, &w, &h);
		fill(&p, x, y, w, h, a->sb.colorBackground);
	}
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	if (w > 0 && h > 0) render(a, &p, x, y, w, h, a->begin, a->end, a->wave.nStereoVisualizationMode ? -2 : -1);
	err = image_write(strPathname, nFormat, &p);
	free(p.px);
	return err;
}

/* --- the window --- */

int16_t djWaveformAnalyzerCreateDotNet(int16_t nRecorder, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t nParentBackColor)
{
	WA(a, nRecorder);
	if (!hWndParent) return ERR_INVALID_WINDOW;
	if (a->created) return ERR_ALREADY_EXISTS;
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	a->created = a->shown = 1;
	a->parent = hWndParent;
	a->left = nLeft; a->top = nTop; a->width = nWidth; a->height = nHeight;
	a->parent_color = nParentBackColor;
	return ERR_NOERROR;
}

/* the window goes, and the analysis with it */
int16_t djWaveformAnalyzerDestroy(int16_t nRecorder)
{
	WA(a, nRecorder);
	WIN(a);
	a->created = 0;
	return djWaveformAnalyzerFreeMemory(nRecorder);
}

int16_t djWaveformAnalyzerMove(int16_t nRecorder, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	int32_t x, y, w, h;
	WA(a, nRecorder);
	WIN(a);
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	a->left = nLeft; a->top = nTop; a->width = nWidth; a->height = nHeight;
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	if (a->analyzed && CB(a, CB_WA_WIDTH)) ((cb_int2_t)CB(a, CB_WA_WIDTH))(a->end - a->begin, w);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerShow(int16_t nRecorder, int32_t bShow) { WA(a, nRecorder); WIN(a); a->shown = bShow != 0; return ERR_NOERROR; }

/* nothing is painted, but the paint is done */
int16_t djWaveformAnalyzerRefresh(int16_t nRecorder)
{
	WA(a, nRecorder);
	WIN(a);
	if (CB(a, CB_WA_PAINT_DONE)) ((cb_ptr_t)CB(a, CB_WA_PAINT_DONE))(WA_HWND_BASE + (a - g_wa));
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGetRectangle(int16_t nRecorder, int16_t nIdRectangle, int16_t nIdSecondary, int32_t *nLeft, int32_t *nTop, int32_t *nWidth, int32_t *nHeight)
{
	int32_t x, y, w, h;
	WA(a, nRecorder);
	WIN(a);
	if (nIdRectangle < RECT_WAVEFORM || nIdRectangle > RECT_SCROLLBAR_BOTTOM) return ERR_VALUE_OUT_OF_RANGE;
	layout(a, nIdRectangle, &x, &y, &w, &h);
	if (nLeft) *nLeft = x;
	if (nTop) *nTop = y;
	if (nWidth) *nWidth = w;
	if (nHeight) *nHeight = h;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerMouseActionRectangleGet(int16_t nRecorder, int32_t xPos, int32_t yPos, int16_t *nRectangle)
{
	int32_t x, y, w, h;
	WA(a, nRecorder);
	WIN(a);
	for (int id = RECT_WAVEFORM; id <= RECT_SCROLLBAR_BOTTOM; id++) {
		layout(a, id, &x, &y, &w, &h);
		if (xPos >= x && xPos < x + w && yPos >= y && yPos < y + h) {
			if (nRectangle) *nRectangle = (int16_t)id;
			return ERR_NOERROR;
		}
	}
	return ERR_INVALID_POSITION;
}

int16_t djWaveformAnalyzerSetBackPictureFromFile(int16_t nRecorder, const char *strPathname, int16_t nMode)
{
	WA(a, nRecorder);
	return disp_picture(strPathname);
}

int16_t djWaveformAnalyzerSetBackPictureFromHandle(int16_t nRecorder, int32_t hBitmap, int16_t nMode)
{
	WA(a, nRecorder);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetCursors(int16_t nRecorder, int16_t nCursorMode, intptr_t hCursorResize, intptr_t hCursorPan)
{
	WA(a, nRecorder);
	if (nCursorMode < 0 || nCursorMode > 2) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerEnableSelection(int16_t nRecorder, int32_t bEnable) { WA(a, nRecorder); return ERR_NOERROR; }
int16_t djWaveformAnalyzerAutoZoomEnable(int16_t nRecorder, int32_t bEnable) { WA(a, nRecorder); return ERR_NOERROR; }
int16_t djWaveformAnalyzerEnableSettings2(void) { return ERR_NOERROR; }

int16_t djWaveformAnalyzerEnableGraphicItemsMouseMove(int16_t nRecorder, int32_t nGraphicItemsMask, int32_t bEnable)
{
	WA(a, nRecorder);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerFormattedTimeSettings(int16_t nRecorder, int32_t bShowHour, const char *strHourSeparator, const char *strMsSeparator, int16_t nNumberOfMsDigits, int32_t bRemoveZeroes)
{
	WA(a, nRecorder);
	if (nNumberOfMsDigits < 0 || nNumberOfMsDigits > 3) return ERR_VALUE_OUT_OF_RANGE;
	snprintf(a->time_format, sizeof a->time_format, "%d %s %s %d %d", bShowHour != 0, strHourSeparator ? strHourSeparator : "",
		strMsSeparator ? strMsSeparator : "", nNumberOfMsDigits, bRemoveZeroes != 0);
	return ERR_NOERROR;
}

/* --- the displayed range, zoom, scroll and selection --- */

int16_t djWaveformAnalyzerGetDisplayRange(int16_t nRecorder, int32_t *nBeginPosInMs, int32_t *nEndPosInMs)
{
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	if (nBeginPosInMs) *nBeginPosInMs = a->begin;
	if (nEndPosInMs) *nEndPosInMs = a->end;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetDisplayRange(int16_t nRecorder, int32_t nBeginPosInMs, int32_t nEndPosInMs)
{
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	if (nEndPosInMs == -1) nEndPosInMs = dur(a);
	if (nBeginPosInMs < 0 || nBeginPosInMs >= nEndPosInMs || nEndPosInMs > dur(a)) return ERR_INVALID_POSITION;
	view_set(a, nBeginPosInMs, nEndPosInMs);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGetDisplayWidth(int16_t nRecorder, int32_t *nWidthInMs, int32_t *nWidthInPixels)
{
	int32_t x, y, w, h;
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	if (nWidthInMs) *nWidthInMs = a->end - a->begin;
	if (nWidthInPixels) *nWidthInPixels = w;
	return ERR_NOERROR;
}

/* nValue 0 zooms in, 1 out, by the horizontal zoom factor of the general settings, about the middle of the range;
   the narrowest range shows a sample on each pixel */
int16_t djWaveformAnalyzerZoom(int16_t nRecorder, int32_t nValue)
{
	int32_t x, y, w, h, d, c, width, least;
	double f;
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	if (nValue < 0 || nValue > 1) return ERR_VALUE_OUT_OF_RANGE;
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	f = a->gen.fHorizontalZoomFactor > 1 ? a->gen.fHorizontalZoomFactor : 2;
	d = dur(a);
	least = (int32_t)((int64_t)w * 1000 / a->rate) > 1 ? (int32_t)((int64_t)w * 1000 / a->rate) : 1;
	width = (int32_t)(nValue ? (a->end - a->begin) * f : (a->end - a->begin) / f);
	width = width < least ? least : width;
	width = width > d ? d : width;
	c = (a->begin + a->end) / 2 - width / 2;
	c = c < 0 ? 0 : c + width > d ? d - width : c;
	view_set(a, c, c + width);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerZoomToFullSound(int16_t nRecorder)
{
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	view_set(a, 0, dur(a));
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerZoomToSelection(int16_t nRecorder, int32_t bRemoveSelectionAfterZoom)
{
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	if (!a->sel || a->sel_end <= a->sel_begin) return ERR_NO_SELECTION_AVAIL;
	view_set(a, a->sel_begin, a->sel_end);
	if (bRemoveSelectionAfterZoom) selection_set(a, 0, 0, 0);
	return ERR_NOERROR;
}

/* moves the range by nPixels of the waveform's width, within the sound */
int16_t djWaveformAnalyzerScroll(int16_t nRecorder, int32_t nPixels)
{
	int32_t x, y, w, h, width, b;
	WA(a, nRecorder);
	WIN(a);
	ANALYSED(a);
	layout(a, RECT_WAVEFORM, &x, &y, &w, &h);
	if (w <= 0) return ERR_NOERROR;
	width = a->end - a->begin;
	b = a->begin + (int32_t)((int64_t)nPixels * width / w);
	b = b < 0 ? 0 : b + width > dur(a) ? dur(a) - width : b;
	view_set(a, b, b + width);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGetSelection(int16_t nRecorder, int32_t *bSelectionAvailable, int32_t *nBeginPosInMs, int32_t *nEndPosInMs)
{
	WA(a, nRecorder);
	if (bSelectionAvailable) *bSelectionAvailable = a->sel;
	if (nBeginPosInMs) *nBeginPosInMs = a->sel_begin;
	if (nEndPosInMs) *nEndPosInMs = a->sel_end;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetSelection(int16_t nRecorder, int32_t bSelectionAvailable, int32_t nBeginPosInMs, int32_t nEndPosInMs)
{
	WA(a, nRecorder);
	ANALYSED(a);
	if (nEndPosInMs == -1) nEndPosInMs = dur(a);
	if (bSelectionAvailable && (nBeginPosInMs < 0 || nBeginPosInMs >= nEndPosInMs || nEndPosInMs > dur(a))) return ERR_INVALID_POSITION;
	selection_set(a, bSelectionAvailable != 0, nBeginPosInMs, nEndPosInMs);
	return ERR_NOERROR;
}

/* the spectral view is made from the analysed sound: its start and end are told */
int16_t djWaveformAnalyzerViewModeSet(int16_t nRecorder, int16_t nMode)
{
	WA(a, nRecorder);
	if (nMode < 0 || nMode > 1) return ERR_VALUE_OUT_OF_RANGE;
	a->view_mode = nMode;
	if (nMode && a->analyzed) {
		if (CB(a, CB_WA_SPECTRAL_START)) ((cb_void_t)CB(a, CB_WA_SPECTRAL_START))();
		fire_recorder_event(&g_rec[a - g_wa], EV_REC_SPECTRAL_ANALYSIS_PERC, 100, 0, 0, 0);
		if (CB(a, CB_WA_SPECTRAL_DONE)) ((cb_int_t)CB(a, CB_WA_SPECTRAL_DONE))(ERR_NOERROR);
	}
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerViewModeGet(int16_t nRecorder, int16_t *nMode) { WA(a, nRecorder); if (nMode) *nMode = a->view_mode; return ERR_NOERROR; }

/* --- settings --- */

#define WA_SETTINGS(name, type, field) \
	int16_t djWaveformAnalyzerGet##name##Settings(int16_t nRecorder, type *settings) { WA(a, nRecorder); if (settings) *settings = a->field; return ERR_NOERROR; } \
	int16_t djWaveformAnalyzerSet##name##Settings(int16_t nRecorder, type *settings) { WA(a, nRecorder); if (!settings) return ERR_VALUE_OUT_OF_RANGE; a->field = *settings; return ERR_NOERROR; }

WA_SETTINGS(General, WANALYZER_GENERAL_SETTINGS_DLL, gen)
WA_SETTINGS(Scrollbars, WANALYZER_SCROLLBARS_SETTINGS_DLL, sb)
WA_SETTINGS(Wave, WANALYZER_WAVEFORM_SETTINGS_DLL, wave)

int16_t djWaveformAnalyzerGetRulersSettings(int16_t nRecorder, WANALYZER_RULERS_SETTINGS_DLL *settings, ADJ_LOGFONT_DLL *font, uint16_t *fontNameBuffer, int32_t *fontNameBufferSize)
{
	WA(a, nRecorder);
	if (settings) *settings = a->rul;
	disp_font_get(&a->font, font, fontNameBuffer, fontNameBufferSize);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetRulersSettings(int16_t nRecorder, WANALYZER_RULERS_SETTINGS_DLL *settings, int32_t hFontText)
{
	WA(a, nRecorder);
	if (!settings) return ERR_VALUE_OUT_OF_RANGE;
	a->rul = *settings;
	disp_font_from_handle(&a->font, hFontText);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetPositionLineWidth(int16_t nRecorder, int16_t nWidthInPixels)
{
	WA(a, nRecorder);
	if (nWidthInPixels <= 0) return ERR_VALUE_OUT_OF_RANGE;
	a->gen.nPositionLineWidth = nWidthInPixels;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetPlaybackLineWidth(int16_t nRecorder, int16_t nWidthInPixels)
{
	WA(a, nRecorder);
	if (nWidthInPixels <= 0) return ERR_VALUE_OUT_OF_RANGE;
	a->gen.nPlaybackLineWidth = nWidthInPixels;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerSetVerticalZoomFactor(int16_t nRecorder, int16_t nZoomPercentage)
{
	WA(a, nRecorder);
	if (nZoomPercentage <= 0) return ERR_VALUE_OUT_OF_RANGE;
	a->gen.fVerticalZoomFactor = nZoomPercentage / 100.0f;
	return ERR_NOERROR;
}

/* --- graphic items: unique ids from 1, in the order they were added --- */

static item_t *item_get(wa_t *a, int16_t id, int type)
{
	for (int i = 0; i < a->nitems; i++) if (a->items[i].id == id && (type < 0 || a->items[i].type == type)) return &a->items[i];
	return NULL;
}

#define ITEM(t, a, id, type) item_t *t = item_get(a, id, type); if (!t) return ERR_NOT_FOUND

/* the id of the new item, 0 when it can't be added */
static int16_t item_add(int16_t nRecorder, int type, const char *name, const char *desc, int32_t s, int32_t e, const void *params, size_t size)
{
	wa_t *a = wa_of(nRecorder);
	item_t *t;
	if (!a) return fail0(ERR_INVALID_RECORDER);
	if (!params || s < 0 || e < s) return fail0(ERR_INVALID_POSITION);
	a->items = realloc(a->items, (a->nitems + 1) * sizeof *a->items);
	t = memset(&a->items[a->nitems++], 0, sizeof *t);
	t->id = a->next_id++;
	t->type = (int16_t)type;
	t->shown = 1;
	t->start = s;
	t->end = e;
	memcpy(&t->p, params, size);
	t->name = strdup(name ? name : "");
	t->desc = strdup(desc ? desc : "");
	return t->id;
}

int16_t djWaveformAnalyzerGraphicItemVerticalLineAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nPositionInMs, WANALYZER_VERTICAL_LINE_DLL *settings)
{
	return item_add(nRecorder, GI_VLINE, strFriendlyName, strDescription, nPositionInMs, nPositionInMs, settings, sizeof *settings);
}

int16_t djWaveformAnalyzerGraphicItemHorizontalLineAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nStartPosInMs, int32_t nEndPosInMs, WANALYZER_HORIZONTAL_LINE_DLL *settings)
{
	if (settings && (settings->nVertPosInPerc < 0 || settings->nVertPosInPerc > 100)) return fail0(ERR_VALUE_OUT_OF_RANGE);
	return item_add(nRecorder, GI_HLINE, strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, settings, sizeof *settings);
}

int16_t djWaveformAnalyzerGraphicItemWaveRangeAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nStartPosInMs, int32_t nEndPosInMs, WANALYZER_WAVE_RANGE_DLL *settings)
{
	return item_add(nRecorder, GI_RANGE, strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, settings, sizeof *settings);
}

#define ITEM_PARAMS(name, type, gi, field) \
	int16_t djWaveformAnalyzerGraphicItem##name##GetParamsEx(int16_t nRecorder, int16_t nUniqueID, type *settings) \
	{ WA(a, nRecorder); ITEM(t, a, nUniqueID, gi); if (settings) *settings = t->p.field; return ERR_NOERROR; } \
	int16_t djWaveformAnalyzerGraphicItem##name##SetParamsEx(int16_t nRecorder, int16_t nUniqueID, type *settings) \
	{ WA(a, nRecorder); ITEM(t, a, nUniqueID, gi); if (!settings) return ERR_VALUE_OUT_OF_RANGE; t->p.field = *settings; return ERR_NOERROR; }

ITEM_PARAMS(VerticalLine, WANALYZER_VERTICAL_LINE_DLL, GI_VLINE, v)
ITEM_PARAMS(HorizontalLine, WANALYZER_HORIZONTAL_LINE_DLL, GI_HLINE, h)
ITEM_PARAMS(WaveRange, WANALYZER_WAVE_RANGE_DLL, GI_RANGE, w)

int16_t djWaveformAnalyzerGraphicItemGetType(int16_t nRecorder, int16_t nUniqueID, int16_t *nType)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (nType) *nType = t->type;
	return ERR_NOERROR;
}

/* a vertical line has a position, the others a start and an end; a move is told to the line callbacks */
int16_t djWaveformAnalyzerGraphicItemPositionSet(int16_t nRecorder, int16_t nUniqueID, int32_t nStartPosInMs, int32_t nEndPosInMs)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (t->type == GI_VLINE) nEndPosInMs = nStartPosInMs;
	if (nStartPosInMs < 0 || nEndPosInMs < nStartPosInMs) return ERR_INVALID_POSITION;
	t->start = nStartPosInMs;
	t->end = nEndPosInMs;
	if (t->type == GI_VLINE && CB(a, CB_WA_LINE_MOVED)) ((cb_short_int_t)CB(a, CB_WA_LINE_MOVED))(t->id, t->start);
	if (t->type == GI_HLINE && CB(a, CB_WA_HLINE_MOVED)) ((cb_short_int2_t)CB(a, CB_WA_HLINE_MOVED))(t->id, t->start, t->end);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemPositionGet(int16_t nRecorder, int16_t nUniqueID, int32_t *nStartPosInMs, int32_t *nEndPosInMs)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (nStartPosInMs) *nStartPosInMs = t->start;
	if (nEndPosInMs) *nEndPosInMs = t->end;
	return ERR_NOERROR;
}

/* the height of a horizontal line, in percent of the waveform's */
int16_t djWaveformAnalyzerGraphicItemVertPositionSet(int16_t nRecorder, int16_t nUniqueID, int32_t nPosInPerc)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, GI_HLINE);
	if (nPosInPerc < 0 || nPosInPerc > 100) return ERR_VALUE_OUT_OF_RANGE;
	t->p.h.nVertPosInPerc = (int16_t)nPosInPerc;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemVertPositionGet(int16_t nRecorder, int16_t nUniqueID, int32_t *nPosInPerc)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, GI_HLINE);
	if (nPosInPerc) *nPosInPerc = t->p.h.nVertPosInPerc;
	return ERR_NOERROR;
}

static int16_t text_set(int16_t nRecorder, int16_t id, const char *s, int desc)
{
	WA(a, nRecorder);
	ITEM(t, a, id, -1);
	char **p = desc ? &t->desc : &t->name;
	free(*p);
	*p = strdup(s ? s : "");
	return ERR_NOERROR;
}

static int16_t text_get(int16_t nRecorder, int16_t id, uint16_t *buf, int32_t *len, int desc)
{
	WA(a, nRecorder);
	ITEM(t, a, id, -1);
	if (buf && len) put_wstr(buf, *len, desc ? t->desc : t->name);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemSetName(int16_t nRecorder, int16_t nUniqueId, const char *strFriendlyName) { return text_set(nRecorder, nUniqueId, strFriendlyName, 0); }
int16_t djWaveformAnalyzerGraphicItemSetDescription(int16_t nRecorder, int16_t nUniqueId, const char *strDescription) { return text_set(nRecorder, nUniqueId, strDescription, 1); }
int16_t djWaveformAnalyzerGraphicItemGetName(int16_t nRecorder, int16_t nUniqueId, uint16_t *pNewStr, int32_t *nMaxSize) { return text_get(nRecorder, nUniqueId, pNewStr, nMaxSize, 0); }
int16_t djWaveformAnalyzerGraphicItemGetDescription(int16_t nRecorder, int16_t nUniqueId, uint16_t *pNewStr, int32_t *nMaxSize) { return text_get(nRecorder, nUniqueId, pNewStr, nMaxSize, 1); }

int16_t djWaveformAnalyzerGraphicItemShow(int16_t nRecorder, int16_t nUniqueID, int32_t bShow)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	t->shown = bShow != 0;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemRemove(int16_t nRecorder, int16_t nUniqueID)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	item_free(t);
	memmove(t, t + 1, (a->items + --a->nitems - t) * sizeof *t);
	return ERR_NOERROR;
}

#define TYPE_CHECK(type) if (type < GI_VLINE || type > GI_RANGE) return ERR_VALUE_OUT_OF_RANGE

int16_t djWaveformAnalyzerGraphicItemsTypeRemove(int16_t nRecorder, int16_t nType)
{
	WA(a, nRecorder);
	TYPE_CHECK(nType);
	for (int i = a->nitems - 1; i >= 0; i--) if (a->items[i].type == nType) djWaveformAnalyzerGraphicItemRemove(nRecorder, a->items[i].id);
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemsTypeShow(int16_t nRecorder, int16_t nType, int32_t bShow)
{
	WA(a, nRecorder);
	TYPE_CHECK(nType);
	for (int i = 0; i < a->nitems; i++) if (a->items[i].type == nType) a->items[i].shown = bShow != 0;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemsCountGet(int16_t nRecorder, int16_t nType, int16_t *nCount)
{
	int16_t n = 0;
	WA(a, nRecorder);
	TYPE_CHECK(nType);
	for (int i = 0; i < a->nitems; i++) n += a->items[i].type == nType;
	if (nCount) *nCount = n;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemUniqueIdGet(int16_t nRecorder, int16_t nType, int16_t nIndex, int16_t *nUniqueId)
{
	WA(a, nRecorder);
	TYPE_CHECK(nType);
	for (int i = 0, k = 0; i < a->nitems; i++)
		if (a->items[i].type == nType && k++ == nIndex) {
			if (nUniqueId) *nUniqueId = a->items[i].id;
			return ERR_NOERROR;
		}
	return ERR_VALUE_OUT_OF_RANGE;
}

int16_t djWaveformAnalyzerGraphicItemsMaskSet(int16_t nRecorder, int32_t nGraphicItemsMask)
{
	WA(a, nRecorder);
	if (nGraphicItemsMask & ~7) return ERR_VALUE_OUT_OF_RANGE;
	a->mask = nGraphicItemsMask;
	return ERR_NOERROR;
}

/* the items that a playback crosses: a vertical line is reached when the position passes it; a horizontal line or a
 * wave range is reached when the position comes into its span and left when it goes out of it */
void wa_playback(int idx, double from, double to)
{
	wa_t *a = &g_wa[idx];
	for (int i = 0; a->init && i < a->nitems; i++) {
		item_t t = a->items[i];
		int in0 = from >= t.start && from < t.end, in1 = to >= t.start && to < t.end;
		int touched = fmin(from, to) < t.end && fmax(from, to) >= t.start, hl = t.type == GI_HLINE;
		if (t.type == GI_VLINE && (from < t.start) != (to < t.start) && CB(a, CB_WA_LINE_REACHED))
			((cb_short_int_t)CB(a, CB_WA_LINE_REACHED))(t.id, t.start);
		if (t.type == GI_VLINE) continue;
		if (touched && !in0 && CB(a, hl ? CB_WA_HLINE_REACHED : CB_WA_RANGE_REACHED))
			((cb_short_int2_t)CB(a, hl ? CB_WA_HLINE_REACHED : CB_WA_RANGE_REACHED))(t.id, t.start, t.end);
		if (touched && !in1 && CB(a, hl ? CB_WA_HLINE_LEAVED : CB_WA_RANGE_LEAVED))
			((cb_short_int2_t)CB(a, hl ? CB_WA_HLINE_LEAVED : CB_WA_RANGE_LEAVED))(t.id, t.start, t.end);
	}
}

/* --- buddies: a text and a picture that go with an item; an empty text takes the text away --- */

int16_t djWaveformAnalyzerGraphicItemBuddyTextSet(int16_t nRecorder, int16_t nUniqueID, const char *strText, WANALYZER_BUDDY_TEXT_DLL *settings, ADJ_LOGFONT_DLL *font, const char *strFontName)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!settings || !font) return ERR_VALUE_OUT_OF_RANGE;
	free(t->text);
	free(t->font_name);
	t->text = strText && *strText ? strdup(strText) : NULL;
	t->font_name = t->text ? strdup(strFontName ? strFontName : "") : NULL;
	t->tp = *settings;
	t->font = *font;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextGet(int16_t nRecorder, int16_t nUniqueID, uint16_t *pText, int32_t *nTextMaxSize, ADJ_LOGFONT_DLL *font, uint16_t *pFontName, int32_t *nFontNameMaxSize)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->text) return ERR_NOT_FOUND;
	if (pText && nTextMaxSize) put_wstr(pText, *nTextMaxSize, t->text);
	if (pFontName && nFontNameMaxSize) put_wstr(pFontName, *nFontNameMaxSize, t->font_name);
	if (font) *font = t->font;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextGetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_TEXT_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->text) return ERR_NOT_FOUND;
	if (settings) *settings = t->tp;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextSetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_TEXT_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->text) return ERR_NOT_FOUND;
	if (!settings) return ERR_VALUE_OUT_OF_RANGE;
	t->tp = *settings;
	return ERR_NOERROR;
}

/* a picture from a file or memory gets a bitmap handle of the engine; one from a handle keeps it (0 takes it away) */
static int16_t picture_set(int16_t nRecorder, int16_t id, int32_t h, WANALYZER_BUDDY_PICTURE_DLL *pp)
{
	WA(a, nRecorder);
	ITEM(t, a, id, -1);
	if (!pp) return ERR_VALUE_OUT_OF_RANGE;
	t->hpic = h;
	t->pp = *pp;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSet(int16_t nRecorder, int16_t nUniqueID, const char *strPathname, WANALYZER_BUDDY_PICTURE_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (disp_picture(strPathname)) return ERR_INVALID_FILE;
	return picture_set(nRecorder, nUniqueID, PICTURE_BASE + ++g_pictures, settings);
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(int16_t nRecorder, int16_t nUniqueID, uint8_t *buf, int32_t nBufLength, WANALYZER_BUDDY_PICTURE_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!buf || nBufLength <= 0) return ERR_INVALID_FILE;
	return picture_set(nRecorder, nUniqueID, PICTURE_BASE + ++g_pictures, settings);
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(int16_t nRecorder, int16_t nUniqueID, intptr_t hBitmap, WANALYZER_BUDDY_PICTURE_DLL *settings)
{
	return picture_set(nRecorder, nUniqueID, (int32_t)hBitmap, settings);
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureGet(int16_t nRecorder, int16_t nUniqueID, int32_t *hBitmap)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->hpic) return ERR_NOT_FOUND;
	if (hBitmap) *hBitmap = t->hpic;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureGetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_PICTURE_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->hpic) return ERR_NOT_FOUND;
	if (settings) *settings = t->pp;
	return ERR_NOERROR;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_PICTURE_DLL *settings)
{
	WA(a, nRecorder);
	ITEM(t, a, nUniqueID, -1);
	if (!t->hpic) return ERR_NOT_FOUND;
	if (!settings) return ERR_VALUE_OUT_OF_RANGE;
	t->pp = *settings;
	return ERR_NOERROR;
}
