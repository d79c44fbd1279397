/* Engine stand-in: the real-time displays (VU meter, spectrum, oscilloscope, waveform, enhanced spectrum), the graphic
 * bars and the waveform scrollers. The renderer draws nothing: windows, positions and settings are kept and read back,
 * and what the displays would show (levels, spectrum bands) is computed from the sound being captured or played, or else
 * from the recorded sound. */
#include "display.h"
#include "record.h"
#include "sound.h"
#include <math.h>
#include <stdio.h>

enum { FBK_VUMETER, FBK_SPECTRUM, FBK_OSCILLOSCOPE, FBK_WAVEFORM, FBK_FADERDISPLAY, FBK_SPECTR_ENH, FBK_INTERNAL_RECORDER, FBK_COUNT };

typedef struct {
	int created;
} fbk_t;

typedef struct {
	int init;
	fbk_t fbk[FBK_COUNT];
	VU_PARAMS_DESC vu;
	SPECTR_PARAMS_DESC sp;
	OSCILL_PARAMS_DESC osc;
	WAVEFORM_DISPLAY_DESC wf;
	int16_t bands;
	int32_t logarithmic;
	SPECTR_ENH_GENERAL_SETTINGS_DLL se_gen;
	SPECTR_ENH_RULERS_SETTINGS_DLL se_rul;
	SPECTR_ENH_WAVE_SETTINGS_DLL se_wave;
	LOGFONT se_font;
	int64_t seen_frames, last_ms;   /* the poller's last look at the recorded sound */
} disp_t;

static disp_t g_disp[MAX_RECORDERS];
static int g_fbk_with_fx;
static void disp_poll(void);
static void scrollers_drop(int rec);

/* --- shared helpers --- */

void disp_font_default(LOGFONT *lf)
{
	memset(lf, 0, sizeof *lf);
	lf->lfHeight = -11;
	lf->lfWeight = 400;
	put_wstr(lf->lfFaceName, 6, "Tahoma");
}

void disp_font_from_handle(LOGFONT *lf, int32_t hFont)
{
	const LOGFONT *f = font_from_handle(hFont);
	if (f) *lf = *f;
}

void disp_font_get(const LOGFONT *lf, ADJ_LOGFONT_DLL *fnt, uint16_t *name, int32_t *len)
{
	uint16_t face[33] = { 0 };
	char *s;
	if (fnt) memcpy(fnt, lf, sizeof *fnt); /* the LOGFONT without its face name */
	memcpy(face, lf->lfFaceName, sizeof lf->lfFaceName);
	s = w2u(face);
	if (name && len) put_wstr(name, *len, s);
	free(s);
}

int disp_picture(const char *file)
{
	FILE *f = file && *file ? fopen(file, "rb") : NULL;
	if (!f) return ERR_INVALID_FILE;
	fclose(f);
	return ERR_NOERROR;
}

/* --- the recorder's displays --- */

static void disp_reset(disp_t *d)
{
	memset(d, 0, sizeof *d);
	d->init = 1;
	d->vu = (VU_PARAMS_DESC){ 0x000000, 0x0000ff, 0x00ff00, 0, 1, 100 };
	d->sp = (SPECTR_PARAMS_DESC){ 0x000000, 0x0000ff, 0x00ff00, 4, 1, 100 };
	d->osc = (OSCILL_PARAMS_DESC){ 0x000000, 0x00ff00, 1, 0, 100 };
	d->wf = (WAVEFORM_DISPLAY_DESC){ 0x000000, 0x00ff00, 1, 100 };
	d->bands = 32;
	d->se_gen = (SPECTR_ENH_GENERAL_SETTINGS_DLL){ 1, 1024, 0, 0, 1, 1, 0, 0, 0, 0x000000, 0x404040, 0x404040, 0x202020 };
	d->se_rul = (SPECTR_ENH_RULERS_SETTINGS_DLL){ 0, 0, 1, 1, 0, 0x303030, 0xc0c0c0, 0xffffff };
	d->se_wave = (SPECTR_ENH_WAVE_SETTINGS_DLL){ 50, 1, 0x00ff00, 0x0000ff, 0x008000, 0x000080, 0x00c000, 0x0000c0, 0x006000, 0x000060, 0xffffff };
	disp_font_default(&d->se_font);
}

static disp_t *disp_of(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	disp_t *d = r ? &g_disp[rec_index(r)] : NULL;
	if (d && !d->init) disp_reset(d);
	return d;
}

#define DISP(d, n) disp_t *d = disp_of(n); if (!d) return ERR_INVALID_RECORDER
#define FBK(f, d, t) if (t < 0 || t >= FBK_COUNT) return ERR_VALUE_OUT_OF_RANGE; fbk_t *f = &d->fbk[t]; if (!f->created) return ERR_FEEDBACK_NOT_CREATED

static int16_t feedback_create(int16_t nRecorder, int16_t nType, intptr_t hWnd)
{
	DISP(d, nRecorder);
	if (nType < 0 || nType >= FBK_COUNT) return ERR_VALUE_OUT_OF_RANGE;
	if (nType == FBK_INTERNAL_RECORDER) {
		/* made once for each new recorder: its displays start afresh */
		disp_reset(d);
		wa_reset(d - g_disp);
		scrollers_drop(d - g_disp);
		engine_add_poller(disp_poll);
	} else if (!hWnd && nType != FBK_SPECTRUM) return ERR_INVALID_WINDOW;
	else if (d->fbk[nType].created) return ERR_FEEDBACK_ALREADY_AVAILABLE;
	d->fbk[nType].created = 1;
	return ERR_NOERROR;
}

int16_t djCreateFeedback(int16_t nRecorder, int16_t nType, intptr_t hWndTarget)
{
	return feedback_create(nRecorder, nType, hWndTarget);
}

int16_t djCreateFeedbackEx(int16_t nRecorder, int16_t nType, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	return feedback_create(nRecorder, nType, hWndParent);
}

int16_t djResizeFeedback(int16_t nRecorder, int16_t nType, uint32_t nWidth, uint32_t nHeight)
{
	DISP(d, nRecorder);
	FBK(f, d, nType);
	if (nWidth > 0x7fffffff || nHeight > 0x7fffffff) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

int16_t djShowFeedback(int16_t nRecorder, int16_t nType, int32_t bShow)
{
	DISP(d, nRecorder);
	FBK(f, d, nType);
	return ERR_NOERROR;
}

int16_t djSetFeedbackHwnd(int16_t nRecorder, int16_t nType, intptr_t hWndTarget)
{
	DISP(d, nRecorder);
	FBK(f, d, nType);
	if (!hWndTarget && nType != FBK_SPECTRUM) return ERR_INVALID_WINDOW;
	return ERR_NOERROR;
}

int16_t djSetFeedbackBackPictureFromFile(int16_t nRecorder, int16_t nFeedbackType, const char *strPathname)
{
	DISP(d, nRecorder);
	FBK(f, d, nFeedbackType);
	return disp_picture(strPathname);
}

int16_t djSetFeedbackBackPictureFromHandle(int16_t nRecorder, int16_t nFeedbackType, int32_t hBitmap)
{
	DISP(d, nRecorder);
	FBK(f, d, nFeedbackType);
	return ERR_NOERROR;
}

int16_t djRecFeedbacksWithDspFx(int32_t bEnable) { g_fbk_with_fx = bEnable != 0; return ERR_NOERROR; }

/* the configuration of each display: what Set stores, Get returns */
#define CONFIG(name, type, field) \
	int16_t djGetConfig##name(int16_t nRecorder, type *config) { DISP(d, nRecorder); if (!config) return ERR_VALUE_OUT_OF_RANGE; *config = d->field; return ERR_NOERROR; } \
	int16_t djSetConfig##name(int16_t nRecorder, type *config) { DISP(d, nRecorder); if (!config || config->nZoomPerc <= 0) return ERR_VALUE_OUT_OF_RANGE; d->field = *config; return ERR_NOERROR; }

CONFIG(VuMeter, VU_PARAMS_DESC, vu)
CONFIG(Spectrum, SPECTR_PARAMS_DESC, sp)
CONFIG(Oscilloscope, OSCILL_PARAMS_DESC, osc)
CONFIG(Waveform, WAVEFORM_DISPLAY_DESC, wf)

/* --- levels of the latest samples: VU meter and waveform values while recording or playing, and for a conversion's sound --- */

static int16_t to16(float v)
{
	return (int16_t)lrintf((v > 1 ? 1 : v < -1 ? -1 : v) * 32767);
}

/* a copy of the newest ms that the displays show: what a device session is capturing, the part of the recorded sound
   that ends at the playback position while it plays, or else the end of the recorded sound; no samples when none */
static sound_t shown(recorder_t *r, int ms)
{
	sound_t s = { NULL, 0, 0, 0 };
	double pos = snd_play_pos(rec_index(r));
	int64_t end;
	if (rec_captured(rec_index(r), ms, &s)) return s;
	pthread_mutex_lock(&r->lock);
	if (r->pcm && r->frames > 0 && r->rate > 0) {
		end = pos < 0 || pos * r->rate / 1000 > r->frames ? r->frames : (int64_t)(pos * r->rate / 1000);
		s = sound_part(&(sound_t){ r->pcm, r->frames, r->rate, r->channels }, end - (int64_t)r->rate * ms / 1000, end);
	}
	pthread_mutex_unlock(&r->lock);
	return s;
}

/* the peak of each of the first two channels (mono: both the same) and the lowest and highest sample of the last ms */
static void levels(recorder_t *r, int ms, float pk[2], float *lo, float *hi)
{
	sound_t s = shown(r, ms);
	pk[0] = pk[1] = *lo = *hi = 0;
	for (int64_t i = 0; i < s.frames * s.channels; i++) {
		float v = s.pcm[i];
		int c = (int)(i % s.channels);
		if (c < 2 && fabsf(v) > pk[c]) pk[c] = fabsf(v);
		if (v < *lo) *lo = v;
		if (v > *hi) *hi = v;
	}
	if (s.channels == 1) pk[1] = pk[0];
	free(s.pcm);
}

/* the displays move while a recorder records or plays */
static int live(int s)
{
	return s == RECORD_STATUS_RECORDING || s == RECORD_STATUS_SILENT || s == RECORD_STATUS_CD_RIPPING || s == RECORD_STATUS_PLAYING || s >= RECORD_STATUS_RECORDING_URL;
}

/* run by ConsoleWait: every 50 ms while a recorder records or plays, and once when its sound changed */
static void disp_poll(void)
{
	for (int i = 0; i < MAX_RECORDERS; i++) {
		recorder_t *r = &g_rec[i];
		disp_t *d = &g_disp[i];
		int64_t now = now_ms(), frames;
		float pk[2], lo, hi;
		if (!r->used || !d->init) continue;
		pthread_mutex_lock(&r->lock);
		frames = r->frames;
		pthread_mutex_unlock(&r->lock);
		if (frames == d->seen_frames && !(live(r->status) && now - d->last_ms >= 50)) continue;
		d->seen_frames = frames;
		d->last_ms = now;
		levels(r, 50, pk, &lo, &hi);
		if (r->cb[CB_VU_VALUE]) ((cb_short2_t)r->cb[CB_VU_VALUE])(to16(pk[0]), to16(pk[1]));
		if (r->cb[CB_WAVEFORM_VALUE]) ((cb_short2_t)r->cb[CB_WAVEFORM_VALUE])(to16(lo), to16(hi));
	}
}

/* --- spectrum: bands of an FFT of the latest samples --- */

static void fft(double *re, double *im, int n)
{
	for (int i = 1, j = 0; i < n; i++) {
		int bit = n >> 1;
		for (; j & bit; bit >>= 1) j ^= bit;
		j ^= bit;
		if (i < j) { double t = re[i]; re[i] = re[j]; re[j] = t; t = im[i]; im[i] = im[j]; im[j] = t; }
	}
	for (int len = 2; len <= n; len <<= 1) {
		double a = -2 * M_PI / len;
		for (int i = 0; i < n; i += len)
			for (int k = 0; k < len / 2; k++) {
				double wr = cos(a * k), wi = sin(a * k), *ur = &re[i + k], *ui = &im[i + k];
				double vr = re[i + k + len / 2] * wr - im[i + k + len / 2] * wi, vi = re[i + k + len / 2] * wi + im[i + k + len / 2] * wr;
				re[i + k + len / 2] = *ur - vr; im[i + k + len / 2] = *ui - vi;
				*ur += vr; *ui += vi;
			}
	}
}

int16_t djSetSpectrumNumberOfBands(int16_t nRecorder, int16_t nBands)
{
	DISP(d, nRecorder);
	if (nBands < 1 || nBands > 1024) return ERR_VALUE_OUT_OF_RANGE;
	d->bands = nBands;
	return ERR_NOERROR;
}

int16_t djSpectrumUseLogarithmicGet(int16_t nRecorder, int32_t *bUseLogarithmic)
{
	DISP(d, nRecorder);
	if (bUseLogarithmic) *bUseLogarithmic = d->logarithmic;
	return ERR_NOERROR;
}

int16_t djSpectrumUseLogarithmicSet(int16_t nRecorder, int32_t bUseLogarithmic)
{
	DISP(d, nRecorder);
	d->logarithmic = bUseLogarithmic != 0;
	return ERR_NOERROR;
}

/* each band, linear or logarithmic in frequency up to half the rate, holds the highest magnitude of its bins:
   0..32767, a full-scale sine reaching 32767 */
int16_t djGetSpectrumTable(int16_t nRecorder, int16_t *tableValues, uint32_t nTableLength)
{
	enum { N = 2048 };
	static double re[N], im[N];
	recorder_t *r = rec_get(nRecorder);
	sound_t s;
	int rate;
	DISP(d, nRecorder);
	if (!d->fbk[FBK_SPECTRUM].created) return ERR_FEEDBACK_NOT_CREATED;
	if (!tableValues) return ERR_VALUE_OUT_OF_RANGE;
	memset(re, 0, sizeof re);
	memset(im, 0, sizeof im);
	s = shown(r, N * 1000 / 8000); /* N frames at 8 kHz and above */
	rate = s.rate;
	for (int64_t i = s.frames > N ? s.frames - N : 0, from = i; i < s.frames; i++) {
		double v = 0;
		for (int c = 0; c < s.channels; c++) v += s.pcm[i * s.channels + c];
		re[i - from] = v / s.channels * (0.5 - 0.5 * cos(2 * M_PI * (i - from) / (N - 1)));
	}
	free(s.pcm);
	fft(re, im, N);
	for (uint32_t b = 0; b < nTableLength; b++) {
		double lo, hi, m = 0, ny = rate / 2.0;
		int k0, k1;
		tableValues[b] = 0;
		if (b >= (uint32_t)d->bands || !rate) continue;
		lo = d->logarithmic ? 20 * pow(ny / 20, (double)b / d->bands) : ny * b / d->bands;
		hi = d->logarithmic ? 20 * pow(ny / 20, (double)(b + 1) / d->bands) : ny * (b + 1) / d->bands;
		k0 = (int)ceil(lo * N / rate);
		k1 = (int)ceil(hi * N / rate);
		if (k1 <= k0) k1 = (k0 = (int)lrint((lo + hi) / 2 * N / rate)) + 1;
		for (int k = k0; k < k1 && k <= N / 2; k++) m = fmax(m, hypot(re[k], im[k]));
		m = m / (N / 4) * 32767;
		tableValues[b] = (int16_t)(m > 32767 ? 32767 : m);
	}
	return ERR_NOERROR;
}

/* --- enhanced spectrum --- */

#define SE_SETTINGS(name, type, field) \
	int16_t djSpectrumEnhGet##name##Settings(int16_t nRecorder, type *settingsDll) { DISP(d, nRecorder); if (settingsDll) *settingsDll = d->field; return ERR_NOERROR; } \
	int16_t djSpectrumEnhSet##name##Settings(int16_t nRecorder, type *settingsDll) { DISP(d, nRecorder); if (!settingsDll) return ERR_VALUE_OUT_OF_RANGE; d->field = *settingsDll; return ERR_NOERROR; }

SE_SETTINGS(General, SPECTR_ENH_GENERAL_SETTINGS_DLL, se_gen)
SE_SETTINGS(Wave, SPECTR_ENH_WAVE_SETTINGS_DLL, se_wave)

int16_t djSpectrumEnhGetRulersSettings(int16_t nRecorder, SPECTR_ENH_RULERS_SETTINGS_DLL *settingsDll, ADJ_LOGFONT_DLL *font, uint16_t *fontNameBuffer, int32_t *fontNameBufferSize)
{
	DISP(d, nRecorder);
	if (settingsDll) *settingsDll = d->se_rul;
	disp_font_get(&d->se_font, font, fontNameBuffer, fontNameBufferSize);
	return ERR_NOERROR;
}

int16_t djSpectrumEnhSetRulersSettings(int16_t nRecorder, SPECTR_ENH_RULERS_SETTINGS_DLL *settingsDll, int32_t hFontText)
{
	DISP(d, nRecorder);
	if (!settingsDll) return ERR_VALUE_OUT_OF_RANGE;
	d->se_rul = *settingsDll;
	disp_font_from_handle(&d->se_font, hFontText);
	return ERR_NOERROR;
}

int16_t djSpectrumEnhMove(int16_t nRecorder, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	DISP(d, nRecorder);
	fbk_t *f = &d->fbk[FBK_SPECTR_ENH];
	if (!f->created) return ERR_FEEDBACK_NOT_CREATED;
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

/* --- graphic bars: windows of their own, named by handles --- */

#define MAX_BARS 64
#define BAR_BASE 0x6100

typedef struct {
	int used;
	int32_t parent, value, min, max;
	GRAPHIC_BAR_SETTINGS_DLL set;
} bar_t;

static bar_t g_bars[MAX_BARS];

static bar_t *bar_get(int32_t h)
{
	int i = h - BAR_BASE;
	return i >= 0 && i < MAX_BARS && g_bars[i].used ? &g_bars[i] : NULL;
}

#define BAR(b, h) bar_t *b = bar_get(h); if (!b) return ERR_INVALID_WINDOW

intptr_t djGraphicBarCreateDotNet(int32_t hWndParent, int32_t nValue, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t nParentBackColor)
{
	if (!hWndParent) return fail0(ERR_INVALID_WINDOW);
	if (nWidth < 0 || nHeight < 0) return fail0(ERR_VALUE_OUT_OF_RANGE);
	for (int i = 0; i < MAX_BARS; i++) {
		if (g_bars[i].used) continue;
		g_bars[i] = (bar_t){ 1, hWndParent, 0, 0, 100, { 0, 1, 0, 0, 0x00ff00, 0x0000ff, 0x000000, 0 } };
		g_bars[i].value = nValue < 0 ? 0 : nValue > 100 ? 100 : nValue;
		return BAR_BASE + i;
	}
	return fail0(ERR_NOT_ENOUGH_MEMORY);
}

int16_t djGraphicBarDestroy(int32_t hWndGraphicBar) { BAR(b, hWndGraphicBar); b->used = 0; return ERR_NOERROR; }
int16_t djGraphicBarRefresh(int32_t hWndGraphicBar) { BAR(b, hWndGraphicBar); return ERR_NOERROR; }
int16_t djGraphicBarShow(int32_t hWndGraphicBar, int32_t bShow) { BAR(b, hWndGraphicBar); return ERR_NOERROR; }

/* the bars made in the control's window go with it */
int16_t djGraphicBarsDestroyFromCtrl(intptr_t hCtrlHandle)
{
	for (int i = 0; i < MAX_BARS; i++) if (g_bars[i].parent == hCtrlHandle) g_bars[i].used = 0;
	return ERR_NOERROR;
}

int16_t djGraphicBarGetRange(int32_t hWndGraphicBar, int32_t *nMinValue, int32_t *nMaxValue)
{
	BAR(b, hWndGraphicBar);
	if (nMinValue) *nMinValue = b->min;
	if (nMaxValue) *nMaxValue = b->max;
	return ERR_NOERROR;
}

/* a new range keeps the value within it */
int16_t djGraphicBarSetRange(int32_t hWndGraphicBar, int32_t nMinValue, int32_t nMaxValue)
{
	BAR(b, hWndGraphicBar);
	if (nMinValue >= nMaxValue) return ERR_VALUE_OUT_OF_RANGE;
	b->min = nMinValue;
	b->max = nMaxValue;
	b->value = b->value < nMinValue ? nMinValue : b->value > nMaxValue ? nMaxValue : b->value;
	return ERR_NOERROR;
}

int16_t djGraphicBarGetValue(int32_t hWndGraphicBar, int32_t *nValue)
{
	BAR(b, hWndGraphicBar);
	if (nValue) *nValue = b->value;
	return ERR_NOERROR;
}

int16_t djGraphicBarSetValue(int32_t hWndGraphicBar, int32_t nValue)
{
	BAR(b, hWndGraphicBar);
	if (nValue < b->min || nValue > b->max) return ERR_VALUE_OUT_OF_RANGE;
	b->value = nValue;
	return ERR_NOERROR;
}

int16_t djGraphicBarGetSettings(int32_t hWndGraphicBar, GRAPHIC_BAR_SETTINGS_DLL *settings)
{
	BAR(b, hWndGraphicBar);
	if (settings) *settings = b->set;
	return ERR_NOERROR;
}

int16_t djGraphicBarSetSettings(int32_t hWndGraphicBar, GRAPHIC_BAR_SETTINGS_DLL *settings)
{
	BAR(b, hWndGraphicBar);
	if (!settings) return ERR_VALUE_OUT_OF_RANGE;
	b->set = *settings;
	return ERR_NOERROR;
}

int16_t djGraphicBarMove(int32_t hWndGraphicBar, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	BAR(b, hWndGraphicBar);
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

int16_t djGraphicBarSetFlatBorder(int32_t hWndGraphicBar, int16_t nWidth, int32_t nColor)
{
	BAR(b, hWndGraphicBar);
	if (nWidth < 0) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

/* --- waveform scrollers: windows of a recorder, named by handles --- */

#define MAX_SCROLLERS 32
#define SCROLLER_BASE 0x6200

typedef struct {
	int used, rec;
	int32_t duration, playback_on_scroll;
	int16_t sensitivity;
	WSCROLLER_SETTINGS_DLL set;
} scroller_t;

static scroller_t g_scrollers[MAX_SCROLLERS];

static scroller_t *scroller_get(intptr_t h)
{
	intptr_t i = h - SCROLLER_BASE;
	return i >= 0 && i < MAX_SCROLLERS && g_scrollers[i].used && rec_get(g_scrollers[i].rec) ? &g_scrollers[i] : NULL;
}

static void scrollers_drop(int rec)
{
	for (int i = 0; i < MAX_SCROLLERS; i++) if (g_scrollers[i].rec == rec) g_scrollers[i].used = 0;
}

#define SCROLLER(s, h) scroller_t *s = scroller_get(h); if (!s) return ERR_INVALID_WINDOW

intptr_t djWaveformScrollerCreateDotNet(int16_t nRecorder, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t nParentBackColor)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return fail0(ERR_INVALID_RECORDER);
	if (!hWndParent) return fail0(ERR_INVALID_WINDOW);
	if (nWidth < 0 || nHeight < 0) return fail0(ERR_VALUE_OUT_OF_RANGE);
	for (int i = 0; i < MAX_SCROLLERS; i++) {
		scroller_t *s = &g_scrollers[i];
		if (s->used && rec_get(s->rec)) continue;
		*s = (scroller_t){ 1, rec_index(r), 5000, 0, 5,
			{ 0, 0x00ff00, 0x008000, 100, 0x000000, 0, 1, 0xffffff, 0x808080, 1, 0, 1, 0, 0, 0, 0, 0, 2, 1.0f } };
		return SCROLLER_BASE + i;
	}
	return fail0(ERR_NOT_ENOUGH_MEMORY);
}

int16_t djWaveformScrollerDestroy(intptr_t hWndWaveformScroller) { SCROLLER(s, hWndWaveformScroller); s->used = 0; return ERR_NOERROR; }
int16_t djWaveformScrollerRefresh(intptr_t hWndWaveformScroller) { SCROLLER(s, hWndWaveformScroller); return ERR_NOERROR; }
int16_t djWaveformScrollerShow(intptr_t hWndWaveformScroller, int32_t bShow) { SCROLLER(s, hWndWaveformScroller); return ERR_NOERROR; }

int16_t djWaveformScrollerMove(intptr_t hWndWaveformScroller, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	SCROLLER(s, hWndWaveformScroller);
	if (nWidth < 0 || nHeight < 0) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerGetDisplayDuration(intptr_t hWndWaveformScroller, int32_t *nLengthInMs)
{
	SCROLLER(s, hWndWaveformScroller);
	if (nLengthInMs) *nLengthInMs = s->duration;
	return ERR_NOERROR;
}

/* the renderer draws nothing: the mouse cursor over a scroller has nothing to change */
int16_t djWaveformScrollerSetCursor(intptr_t hWndWaveformScroller, int32_t hCursor) { SCROLLER(s, hWndWaveformScroller); return ERR_NOERROR; }

int16_t djWaveformScrollerSetDisplayDuration(intptr_t hWndWaveformScroller, int32_t nLengthInMs)
{
	SCROLLER(s, hWndWaveformScroller);
	if (nLengthInMs <= 0) return ERR_VALUE_OUT_OF_RANGE;
	s->duration = nLengthInMs;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerSettingsGet(intptr_t hWndWaveformScroller, WSCROLLER_SETTINGS_DLL *settings)
{
	SCROLLER(s, hWndWaveformScroller);
	if (settings) *settings = s->set;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerSettingsSet(intptr_t hWndWaveformScroller, WSCROLLER_SETTINGS_DLL *settings)
{
	SCROLLER(s, hWndWaveformScroller);
	if (!settings || settings->fVerticalZoomFactor <= 0) return ERR_VALUE_OUT_OF_RANGE;
	s->set = *settings;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerPlaybackOnScrollEnable(intptr_t hWndWaveformScroller, int32_t bEnable, int16_t nScrollSensitivity)
{
	SCROLLER(s, hWndWaveformScroller);
	if (nScrollSensitivity < 0) return ERR_VALUE_OUT_OF_RANGE;
	s->playback_on_scroll = bEnable != 0;
	s->sensitivity = nScrollSensitivity;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerPlaybackOnScrollInfoGet(intptr_t hWndWaveformScroller, int32_t *bEnable, int16_t *nSensitivity)
{
	SCROLLER(s, hWndWaveformScroller);
	if (bEnable) *bEnable = s->playback_on_scroll;
	if (nSensitivity) *nSensitivity = s->sensitivity;
	return ERR_NOERROR;
}

int16_t djWaveformScrollerSetBackPictureFromFile(intptr_t hWndWaveformScroller, const char *strPathname, int16_t nMode)
{
	SCROLLER(s, hWndWaveformScroller);
	return disp_picture(strPathname);
}

int16_t djWaveformScrollerSetBackPictureFromHandle(intptr_t hWndWaveformScroller, int32_t hBitmap, int16_t nMode)
{
	SCROLLER(s, hWndWaveformScroller);
	return ERR_NOERROR;
}
