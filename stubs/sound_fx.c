/* Engine stand-in: the recorder's effects. Filters (Bessel and Butterworth as 4th-order IIR biquad cascades, the
 * window names as windowed-sinc FIR), the equalizer (a peaking biquad for each band), custom DSPs (internal ones: the
 * caller's callback on each buffer of samples; DLLs can't be loaded here), the automatic gain controller's settings,
 * the downmix filter quality (the anti-alias filter used when a sound goes down in rate) and floating point quality.
 * The live filter, equalizer and DSPs act on what the engine renders from the recorded sound: its exports (sound.c). */
#include "sound.h"
#include <stdio.h>
#include <math.h>

#define DSP_BUF 4096 /* frames in each buffer a DSP callback gets */

int g_float_quality;

#define FX(idx) recorder_t *r; snd_t *d = snd_get(idx, &r); if (!d) return ERR_INVALID_RECORDER

/* --- filters --- */

enum { F_LP, F_HP, F_BP, F_BS, F_PEAK }; /* the first four are enumFilterTypes */
typedef struct { double b0, b1, b2, a1, a2; } bq_t;

/* biquads of the audio EQ cookbook */
static bq_t bq_make(int kind, double f, double rate, double q, double db)
{
	double w = 2 * M_PI * f / rate, cs = cos(w), al = sin(w) / (2 * q), A = pow(10, db / 40), a0 = 1 + al;
	bq_t c;
	switch (kind) {
	case F_LP: c = (bq_t){ (1 - cs) / 2, 1 - cs, (1 - cs) / 2, -2 * cs, 1 - al }; break;
	case F_HP: c = (bq_t){ (1 + cs) / 2, -(1 + cs), (1 + cs) / 2, -2 * cs, 1 - al }; break;
	case F_BP: c = (bq_t){ al, 0, -al, -2 * cs, 1 - al }; break;
	case F_BS: c = (bq_t){ 1, -2 * cs, 1, -2 * cs, 1 - al }; break;
	default: c = (bq_t){ 1 + al * A, -2 * cs, 1 - al * A, -2 * cs, 1 - al / A }; a0 = 1 + al / A;
	}
	return (bq_t){ c.b0 / a0, c.b1 / a0, c.b2 / a0, c.a1 / a0, c.a2 / a0 };
}

static void bq_run(bq_t c, sound_t *s, int64_t a, int64_t b)
{
	for (int ch = 0; ch < s->channels; ch++) {
		double x1 = 0, x2 = 0, y1 = 0, y2 = 0;
		for (int64_t i = a; i < b; i++) {
			float *p = s->pcm + i * s->channels + ch;
			double x = *p, y = c.b0 * x + c.b1 * x1 + c.b2 * x2 - c.a1 * y1 - c.a2 * y2;
			x2 = x1; x1 = x; y2 = y1; y1 = y;
			*p = (float)y;
		}
	}
}

static double i0(double x)
{
	double s = 1, t = 1;
	for (int k = 1; k < 30; k++) { t *= x / 2 / k; s += t * t; }
	return s;
}

/* enumFilterNames 2..6: Hamming, Hanning, Blackman, Rectangular, Kaiser (beta 6) */
static double win(int name, int n, int N)
{
	double x = 2 * M_PI * n / (N - 1), t = 2.0 * n / (N - 1) - 1;
	switch (name) {
	case 2: return 0.54 - 0.46 * cos(x);
	case 3: return 0.5 - 0.5 * cos(x);
	case 4: return 0.42 - 0.5 * cos(x) + 0.08 * cos(2 * x);
	case 6: return i0(6 * sqrt(1 - t * t)) / i0(6);
	}
	return 1;
}

/* a windowed low-pass at f (Hz), unit gain at DC */
static void fir_lp(double *h, int N, double f, double rate, int name)
{
	double sum = 0, fc = f / rate;
	for (int n = 0; n < N; n++) {
		double k = n - N / 2;
		h[n] = (k == 0 ? 2 * fc : sin(2 * M_PI * fc * k) / (M_PI * k)) * win(name, n, N);
		sum += h[n];
	}
	for (int n = 0; n < N; n++) h[n] /= sum;
}

/* zero-phase FIR on frames [a, b); the samples around the range feed it, silence outside the sound */
static int fir_run(sound_t *s, int64_t a, int64_t b, int type, double f1, double f2, int name, int N)
{
	int M = N / 2, ch = s->channels;
	int64_t lo = a - M, len = b - a + 2 * M;
	double *h = malloc(sizeof(double) * N * 2), *h2 = h + N;
	float *in = calloc((size_t)(len * ch), sizeof(float));
	if (!h || !in) { free(h); free(in); return ERR_NOT_ENOUGH_MEMORY; }
	fir_lp(h, N, f1, s->rate, name);
	if (type >= F_BP) fir_lp(h2, N, f2, s->rate, name);
	for (int n = 0; n < N; n++) {
		double v = type == F_LP ? h[n] : type == F_HP ? -h[n] : h2[n] - h[n];
		h[n] = type == F_BS ? -v : v;
		if (n == M && (type == F_HP || type == F_BS)) h[n] += 1;
	}
	for (int64_t i = 0; i < len; i++)
		if (lo + i >= 0 && lo + i < s->frames) memcpy(in + i * ch, s->pcm + (lo + i) * ch, sizeof(float) * ch);
	for (int64_t i = a; i < b; i++)
		for (int c = 0; c < ch; c++) {
			double acc = 0;
			for (int n = 0; n < N; n++) acc += h[n] * in[(i - a + n) * ch + c];
			s->pcm[i * ch + c] = (float)acc;
		}
	free(h);
	free(in);
	return ERR_NOERROR;
}

/* frequencies must lie under half the rate (when known), the second one above the first for band filters */
static int flt_check(int name, int type, float f1, float f2, int rate)
{
	double ny = rate > 0 ? rate / 2.0 : 1e9;
	if (name < 0 || name > 6) return ERR_INVALID_FILTER_NAME;
	if (type < 0 || type > 3) return ERR_INVALID_FILTER_TYPE;
	if (!(f1 > 0 && f1 < ny) || (type >= F_BP && !(f2 > f1 && f2 < ny))) return ERR_VALUE_OUT_OF_RANGE;
	return ERR_NOERROR;
}

/* the gain is a signed fraction applied after filtering: -1 silences, up to +1.27 */
int fx_filter(sound_t *s, int64_t a, int64_t b, int name, int type, float f1, float f2, float gain, float trans)
{
	static const double q[2][2] = { { 0.5219, 0.8055 }, { 0.5412, 1.3066 } };
	double g = 1 + (gain > 1.27f ? 1.27 : gain < -1 ? -1 : gain), fc = sqrt((double)f1 * f2);
	int err = flt_check(name, type, f1, f2, s->rate), n;
	if (err) return err;
	if (name <= 1)
		for (int k = 0; k < 2; k++)
			bq_run(type <= F_HP ? bq_make(type, f1, s->rate, q[name][k], 0) : bq_make(type, fc, s->rate, fc / (f2 - f1), 0), s, a, b);
	else {
		/* the transition band (Hz) sets the length: none asks for the sharpest */
		n = trans > 0 ? (int)(4.0 * s->rate / trans) : 511;
		n = (n < 31 ? 31 : n > 1023 ? 1023 : n) | 1;
		if ((err = fir_run(s, a, b, type, f1, f2, name, n))) return err;
	}
	if (g != 1)
		for (int64_t i = a * s->channels; i < b * s->channels; i++) s->pcm[i] *= (float)g;
	return ERR_NOERROR;
}

/* a peaking biquad for each equalizer band (bandwidth in semitones) */
static void eq_run(snd_t *d, sound_t *s)
{
	for (int i = 0; i < d->eq_count; i++) {
		double w = 2 * M_PI * d->eq[i].freq / s->rate;
		if (d->eq[i].freq >= s->rate / 2.0 || d->eq[i].gain == 0) continue;
		bq_run(bq_make(F_PEAK, d->eq[i].freq, s->rate, 1 / (2 * sinh(log(2) / 2 * d->eq[i].bw / 12 * w / sin(w))), d->eq[i].gain), s, 0, s->frames);
	}
}

void fx_static(snd_t *d, sound_t *s)
{
	if (d->flt_on) fx_filter(s, 0, s->frames, d->flt_name, d->flt_type, d->flt_f1, d->flt_f2, d->flt_gain, d->flt_trans);
	if (d->eq_on) eq_run(d, s);
}

int fx_convert(snd_t *d, sound_t *s, int rate, int channels)
{
	static const int taps[] = { 31, 63, 127, 255 };
	int err;
	if (rate > 0 && rate < s->rate && d->downmix > 0 && s->frames > 0
		&& (err = fir_run(s, 0, s->frames, F_LP, 0.45 * rate, 0, 4, taps[(d->downmix > 4 ? 4 : d->downmix) - 1]))) return err;
	return sound_convert(s, rate, channels);
}

/* the recorder's live filter, kept until FilterReset */
int16_t djFilterApplyRecorder(int16_t nRecorder, int16_t nFilterName, int16_t nFilterType, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
{
	int err;
	FX(nRecorder);
	if ((err = flt_check(nFilterName, nFilterType, fFrequency1, fFrequency2, 0))) return err;
	d->flt_name = nFilterName;
	d->flt_type = nFilterType;
	d->flt_on = 1;
	d->flt_f1 = fFrequency1;
	d->flt_f2 = fFrequency2;
	d->flt_gain = fValue;
	d->flt_trans = fTransitionTime;
	return ERR_NOERROR;
}

int16_t djFilterSetParametersRecorder(int16_t nRecorder, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
{
	int err;
	FX(nRecorder);
	if (!d->flt_on) return ERR_INVALID_STATE;
	if ((err = flt_check(d->flt_name, d->flt_type, fFrequency1, fFrequency2, 0))) return err;
	d->flt_f1 = fFrequency1;
	d->flt_f2 = fFrequency2;
	d->flt_gain = fValue;
	d->flt_trans = fTransitionTime;
	return ERR_NOERROR;
}

int16_t djFilterGetParametersRecorder(int16_t nRecorder, int32_t *nFilterName, int32_t *nFilterType, float *fFrequency1, float *fFrequency2, float *fGain, float *fTransitionTime)
{
	FX(nRecorder);
	*nFilterName = d->flt_name;
	*nFilterType = d->flt_type;
	*fFrequency1 = d->flt_f1;
	*fFrequency2 = d->flt_f2;
	*fGain = d->flt_gain;
	*fTransitionTime = d->flt_trans;
	return ERR_NOERROR;
}

int16_t djFilterResetRecorder(int16_t nRecorder)
{
	FX(nRecorder);
	d->flt_on = d->flt_name = d->flt_type = 0;
	d->flt_f1 = d->flt_f2 = d->flt_gain = d->flt_trans = 0;
	return ERR_NOERROR;
}

/* --- equalizer: bands kept in order of frequency, found by their frequency --- */

static eq_band_t *eq_find(snd_t *d, float f)
{
	for (int i = 0; i < d->eq_count; i++) if (fabsf(d->eq[i].freq - f) < 0.01f) return &d->eq[i];
	return NULL;
}

static int eq_add(snd_t *d, float f, float bw, float g)
{
	int i = 0;
	if (!(f > 0) || !(bw > 0) || !isfinite(g)) return ERR_VALUE_OUT_OF_RANGE;
	if (eq_find(d, f)) return ERR_ALREADY_EXISTS;
	if (d->eq_count == EQ_MAX_BANDS) return ERR_EQUALIZER_BAND_UNAVAILABLE;
	while (i < d->eq_count && d->eq[i].freq < f) i++;
	memmove(&d->eq[i + 1], &d->eq[i], sizeof(eq_band_t) * (d->eq_count - i));
	d->eq[i] = (eq_band_t){ f, bw, g };
	d->eq_count++;
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerBandAdd(int16_t nRecorder, float fFrequency, float fBandwidth, float fGain) { FX(nRecorder); return eq_add(d, fFrequency, fBandwidth, fGain); }
int16_t djRecorderEqualizerBandGetCount(int16_t nRecorder) { FX(nRecorder); return d->eq_count; }

int16_t djRecorderEqualizerBandRemove(int16_t nRecorder, float fFrequency)
{
	eq_band_t *b;
	FX(nRecorder);
	if (!(b = eq_find(d, fFrequency))) return ERR_EQUALIZER_BAND_NOT_AVAIL;
	memmove(b, b + 1, sizeof(eq_band_t) * (d->eq_count - (b - d->eq) - 1));
	d->eq_count--;
	return ERR_NOERROR;
}

float djRecorderEqualizerBandGetFrequency(int16_t nRecorder, int32_t nIndex)
{
	FX(nRecorder);
	return nIndex >= 0 && nIndex < d->eq_count ? d->eq[nIndex].freq : ERR_EQUALIZER_BAND_NOT_AVAIL;
}

int16_t djRecorderEqualizerBandGetParams(int16_t nRecorder, float fFrequency, float *fBandWidth, float *fGain)
{
	eq_band_t *b;
	FX(nRecorder);
	if (!(b = eq_find(d, fFrequency))) return ERR_EQUALIZER_BAND_NOT_AVAIL;
	*fBandWidth = b->bw;
	*fGain = b->gain;
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerBandSetParams(int16_t nRecorder, float fFrequency, float fBandwidth, float fGain)
{
	eq_band_t *b;
	FX(nRecorder);
	if (!(b = eq_find(d, fFrequency))) return ERR_EQUALIZER_BAND_NOT_AVAIL;
	if (!(fBandwidth > 0) || !isfinite(fGain)) return ERR_VALUE_OUT_OF_RANGE;
	b->bw = fBandwidth;
	b->gain = fGain;
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerBandSetGain(int16_t nRecorder, float fFrequency, float fGainDecibel)
{
	eq_band_t *b;
	FX(nRecorder);
	if (!(b = eq_find(d, fFrequency))) return ERR_EQUALIZER_BAND_NOT_AVAIL;
	if (!isfinite(fGainDecibel)) return ERR_VALUE_OUT_OF_RANGE;
	b->gain = fGainDecibel;
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerEnable(int16_t nRecorder, int32_t bEnable) { FX(nRecorder); d->eq_on = !!bEnable; return ERR_NOERROR; }
int16_t djRecorderEqualizerIsEnabled(int16_t nRecorder, int32_t *bEnabled) { FX(nRecorder); *bEnabled = d->eq_on; return ERR_NOERROR; }

/* flat again: every band keeps its place with no gain */
int16_t djRecorderEqualizerReset(int16_t nRecorder)
{
	FX(nRecorder);
	for (int i = 0; i < d->eq_count; i++) d->eq[i].gain = 0;
	return ERR_NOERROR;
}

/* enumEqualizerPresets: ten one-octave bands with the gains (dB) of each preset */
static const float preset_freq[10] = { 60, 170, 310, 600, 1000, 3000, 6000, 12000, 14000, 16000 };
static const signed char preset_gain[17][10] = {
	{ 0, 0, 0, 0, 0, 0, -4, -4, -4, -6 },   /* classical */
	{ 0, 0, 2, 3, 3, 3, 2, 0, 0, 0 },       /* club */
	{ 6, 4, 1, 0, 0, -3, -4, -4, 0, 0 },    /* dance */
	{ 6, 6, 6, 3, 1, -2, -5, -6, -7, -7 },  /* full bass */
	{ 4, 3, 0, -4, -3, 1, 5, 7, 8, 8 },     /* full bass and treble */
	{ -6, -6, -6, -2, 1, 7, 10, 10, 10, 11 }, /* full treble */
	{ 3, 7, 3, -2, -1, 1, 3, 6, 8, 9 },     /* laptop speakers */
	{ 6, 6, 3, 3, 0, -3, -3, -3, 0, 0 },    /* large hall */
	{ -3, 0, 2, 3, 3, 3, 2, 1, 1, 1 },      /* live */
	{ 4, 4, 0, 0, 0, 0, 0, 0, 4, 4 },       /* party */
	{ -1, 3, 4, 5, 3, 0, -1, -1, -1, -1 },  /* pop */
	{ 0, 0, 0, -3, 0, 4, 4, 0, 0, 0 },      /* reggae */
	{ 5, 3, -3, -5, -2, 2, 5, 6, 6, 6 },    /* rock */
	{ -1, -3, -2, 0, 2, 3, 5, 6, 6, 6 },    /* ska */
	{ 3, 1, 0, -1, 0, 2, 5, 6, 7, 8 },      /* soft */
	{ 2, 2, 1, 0, -2, -3, -2, 0, 1, 5 },    /* soft rock */
	{ 5, 3, 0, -3, -2, 0, 5, 6, 6, 5 },     /* techno */
};

int16_t djRecorderEqualizerLoadPresets(int16_t nRecorder, int16_t nPreset)
{
	FX(nRecorder);
	if (nPreset < 0 || nPreset >= 17) return ERR_VALUE_OUT_OF_RANGE;
	d->eq_count = 0;
	for (int i = 0; i < 10; i++) eq_add(d, preset_freq[i], 12, preset_gain[nPreset][i]);
	return ERR_NOERROR;
}

/* saved settings: a text with a header line "ASR-EQ <enabled> <bands>", then a line for each band */
static char *eq_text(snd_t *d)
{
	char *t = malloc(32 + 48 * EQ_MAX_BANDS);
	int n = sprintf(t, "ASR-EQ %d %d\n", d->eq_on, d->eq_count);
	for (int i = 0; i < d->eq_count; i++) n += sprintf(t + n, "%.9g %.9g %.9g\n", d->eq[i].freq, d->eq[i].bw, d->eq[i].gain);
	return t;
}

static int eq_parse(snd_t *d, const char *t)
{
	eq_band_t old[EQ_MAX_BANDS], b;
	int on, n, k, count = d->eq_count, err = ERR_NOERROR;
	if (sscanf(t, "ASR-EQ %d %d%n", &on, &n, &k) != 2 || n < 0 || n > EQ_MAX_BANDS) return ERR_INVALID_EQUALIZER_FILE;
	memcpy(old, d->eq, sizeof old);
	d->eq_count = 0;
	for (int i = 0; i < n && !err; i++) {
		t += k;
		if (sscanf(t, "%f %f %f%n", &b.freq, &b.bw, &b.gain, &k) != 3 || eq_add(d, b.freq, b.bw, b.gain)) err = ERR_INVALID_EQUALIZER_FILE;
	}
	if (err) { memcpy(d->eq, old, sizeof old); d->eq_count = count; return err; }
	d->eq_on = !!on;
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerSave(int16_t nRecorder, const char *strPathname)
{
	FILE *f;
	char *t;
	FX(nRecorder);
	if (!strPathname || !(f = fopen(strPathname, "w"))) return ERR_CANNOT_CREATE_FILE;
	fputs(t = eq_text(d), f);
	free(t);
	fclose(f);
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerLoad(int16_t nRecorder, const char *strPathname)
{
	FILE *f;
	char t[32 + 48 * EQ_MAX_BANDS];
	size_t n;
	FX(nRecorder);
	if (!strPathname || !(f = fopen(strPathname, "r"))) return ERR_INVALID_FILE;
	n = fread(t, 1, sizeof t - 1, f);
	fclose(f);
	t[n] = 0;
	return eq_parse(d, t);
}

int16_t djRecorderEqualizerSaveToBufferGetLength(int16_t nRecorder, int32_t *nBufferLength)
{
	char *t;
	FX(nRecorder);
	*nBufferLength = (int32_t)strlen(t = eq_text(d));
	free(t);
	return ERR_NOERROR;
}

int16_t djRecorderEqualizerSaveToBuffer(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	char *t;
	int32_t n;
	FX(nRecorder);
	n = (int32_t)strlen(t = eq_text(d));
	if (pBuffer && nBufferLength >= n) memcpy(pBuffer, t, n);
	free(t);
	return pBuffer && nBufferLength >= n ? ERR_NOERROR : ERR_VALUE_OUT_OF_RANGE;
}

int16_t djRecorderEqualizerLoadFromBuffer(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	char t[32 + 48 * EQ_MAX_BANDS];
	FX(nRecorder);
	if (!pBuffer || nBufferLength <= 0) return ERR_INVALID_EQUALIZER_FILE;
	if (nBufferLength > (int32_t)sizeof t - 1) nBufferLength = sizeof t - 1;
	memcpy(t, pBuffer, nBufferLength);
	t[nBufferLength] = 0;
	return eq_parse(d, t);
}

/* --- custom DSPs: ids from 1; the callback gets interleaved samples (16-bit, or float after UseFloatSamples),
 * the buffer's length in bytes and the user data given to Enable --- */

typedef void (*dsp_fn_t)(void *buffer, int32_t length, int32_t user);

static dsp_t *dsp_find(snd_t *d, int32_t id)
{
	for (int i = 0; i < d->dsp_count; i++) if (d->dsp[i].id == id) return &d->dsp[i];
	return NULL;
}

#define DSP(idx, id) FX(idx); dsp_t *p = dsp_find(d, id); if (!p) return ERR_DSP_INVALID_ID

void fx_dsp(snd_t *d, sound_t *s, int64_t a, int64_t b)
{
	dsp_t *order[DSP_MAX];
	int n = 0, ch = s->channels;
	int16_t *tmp = NULL;
	for (int i = 0; i < d->dsp_count; i++) {
		int j = n++;
		if (!d->dsp[i].on || !d->dsp[i].fn) { n--; continue; }
		for (; j > 0 && order[j - 1]->prio < d->dsp[i].prio; j--) order[j] = order[j - 1];
		order[j] = &d->dsp[i];
	}
	if (!n || (!d->dsp_float && !(tmp = malloc(sizeof(int16_t) * DSP_BUF * ch)))) return;
	for (int64_t i = a; i < b; i += DSP_BUF) {
		int64_t k = (b - i < DSP_BUF ? b - i : DSP_BUF) * ch;
		float *p = s->pcm + i * ch;
		if (tmp) for (int64_t j = 0; j < k; j++) tmp[j] = (int16_t)(p[j] >= 1 ? 32767 : p[j] <= -1 ? -32768 : lrintf(p[j] * 32767));
		for (int o = 0; o < n; o++) ((dsp_fn_t)order[o]->fn)(tmp ? (void *)tmp : (void *)p, (int32_t)(k * (tmp ? 2 : 4)), order[o]->user);
		if (tmp) for (int64_t j = 0; j < k; j++) p[j] = tmp[j] / 32767.0f;
	}
	free(tmp);
}

int32_t djCustomDspInternalLoad(int16_t nRecorder)
{
	FX(nRecorder);
	if (d->dsp_count == DSP_MAX) return ERR_NOT_ENOUGH_MEMORY;
	d->dsp[d->dsp_count] = (dsp_t){ d->dsp_next++, 0, 0, 0, NULL };
	return d->dsp[d->dsp_count++].id;
}

int16_t djCustomDspInternalSetFunction(int16_t nRecorder, int32_t nIdDsp, intptr_t function)
{
	DSP(nRecorder, nIdDsp);
	if (!function) return ERR_INVALID_FUNC;
	p->fn = (void *)function;
	return ERR_NOERROR;
}

int16_t djCustomDspEnable(int16_t nRecorder, int32_t nIdDsp, int32_t bEnable, int32_t nUserData, int32_t nPriority)
{
	DSP(nRecorder, nIdDsp);
	if (bEnable && !p->fn) return ERR_DSP_FUNCTION_NOT_AVAIL;
	p->on = !!bEnable;
	p->user = nUserData;
	p->prio = nPriority;
	return ERR_NOERROR;
}

int16_t djCustomDspFree(int16_t nRecorder, int32_t nIdDsp)
{
	DSP(nRecorder, nIdDsp);
	memmove(p, p + 1, sizeof(dsp_t) * (d->dsp_count - (p - d->dsp) - 1));
	d->dsp_count--;
	return ERR_NOERROR;
}

int16_t djCustomDspUseFloatSamples(int16_t nRecorder, int32_t bUseFloatSamples) { FX(nRecorder); d->dsp_float = !!bUseFloatSamples; return ERR_NOERROR; }

/* external DSPs live in Windows DLLs, which can't be loaded here: every DSP there is is internal */
int32_t djCustomDspExternalLoad(int16_t nRecorder, const char *strPathname) { FX(nRecorder); return ERR_DSP_INVALID_DLL; }
static int16_t dsp_external(int16_t nRecorder, int32_t nIdDsp) { DSP(nRecorder, nIdDsp); return ERR_DSP_IS_NOT_EXTERNAL; }
int16_t djCustomDspExternalEditorGetInfo(int16_t nRecorder, int32_t nIdDsp, intptr_t pInfo) { return dsp_external(nRecorder, nIdDsp); }
int16_t djCustomDspExternalEditorShow(int16_t nRecorder, int32_t nIdDsp, int32_t bShow, intptr_t hWndParent, int32_t nLeft, int32_t nTop) { return dsp_external(nRecorder, nIdDsp); }
int16_t djCustomDspExternalGetParameters(int16_t nRecorder, int32_t nIdDsp, intptr_t pParameters) { return dsp_external(nRecorder, nIdDsp); }
int32_t djCustomDspExternalSendCommand(int16_t nRecorder, int32_t nIdDsp, intptr_t hWndParent, const char *strCommand) { return dsp_external(nRecorder, nIdDsp); }
int16_t djCustomDspExternalSetFunction(int16_t nRecorder, int32_t nIdDsp, int16_t nFunctionType, const char *strFunctionName) { return dsp_external(nRecorder, nIdDsp); }
int16_t djCustomDspExternalSetParameters(int16_t nRecorder, int32_t nIdDsp, intptr_t pParameters) { return dsp_external(nRecorder, nIdDsp); }

/* --- other settings --- */

/* the automatic gain controller's settings are kept and read back; the stand-in applies no gain */
int16_t djEnableAutomaticGainController(int16_t nRecorder, int32_t bEnable) { FX(nRecorder); d->agc_on = !!bEnable; return ERR_NOERROR; }

int16_t djSetAutomaticGainControllerSettings(int16_t nRecorder, int16_t nAmplificationTargetLevel, int16_t nAmplificationQuietLevel, int16_t nAmplificationAdjustmentRate, int16_t nAmplificationGain)
{
	FX(nRecorder);
	d->agc[0] = nAmplificationTargetLevel;
	d->agc[1] = nAmplificationQuietLevel;
	d->agc[2] = nAmplificationAdjustmentRate;
	d->agc[3] = nAmplificationGain;
	return ERR_NOERROR;
}

int16_t djGetAutomaticGainControllerSettings(int16_t nRecorder, int16_t *nAmplificationTargetLevel, int16_t *nAmplificationQuietLevel, int16_t *nAmplificationAdjustmentRate, int16_t *nAmplificationGain)
{
	FX(nRecorder);
	*nAmplificationTargetLevel = d->agc[0];
	*nAmplificationQuietLevel = d->agc[1];
	*nAmplificationAdjustmentRate = d->agc[2];
	*nAmplificationGain = d->agc[3];
	return ERR_NOERROR;
}

/* 0: plain interpolation when an export goes down in rate; 1..4: a low-pass FIR of 31..255 taps first */
int16_t djRecorderSetDownmixFilterQuality(int16_t nRecorder, int16_t nQuality)
{
	FX(nRecorder);
	if (nQuality < 0) return ERR_VALUE_OUT_OF_RANGE;
	d->downmix = nQuality;
	return ERR_NOERROR;
}

int32_t djEnableFloatingPointQuality(int32_t bEnable) { g_float_quality = !!bEnable; return 1; }
