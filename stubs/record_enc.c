/* Engine stand-in: output formats. The encoder settings SendRecordingParameters passes, their modes and descriptions (the
 * library's enum*EncodeModes), the MP3/MP2 bitrate tables, the native formats of the input devices; WMA, AAC and ACM codecs
 * belong to Windows and answer ERR_CODEC_NOT_AVAILABLE. */
#include "record.h"
#include "misc.h"
#include <stdio.h>
#include <sndfile.h>

enc_t g_enc[MAX_RECORDERS];

/* libsndfile subformats, in the order of each enum*EncodeModes */
enum { U8 = SF_FORMAT_PCM_U8, S8 = SF_FORMAT_PCM_S8, S16 = SF_FORMAT_PCM_16, S24 = SF_FORMAT_PCM_24, S32 = SF_FORMAT_PCM_32,
	F32 = SF_FORMAT_FLOAT, F64 = SF_FORMAT_DOUBLE, UL = SF_FORMAT_ULAW, AL = SF_FORMAT_ALAW, IMA = SF_FORMAT_IMA_ADPCM,
	MS = SF_FORMAT_MS_ADPCM, GSM = SF_FORMAT_GSM610, G721 = SF_FORMAT_G721_32, G723 = SF_FORMAT_G723_24,
	G723_40 = SF_FORMAT_G723_40, VOX = SF_FORMAT_VOX_ADPCM };
static const int wav_subs[] = { U8, S16, S24, S32, F32, F64, UL, AL, IMA, MS, GSM, 0 };
static const int aiff_subs[] = { U8, S8, S16, S24, S32, F32, UL, AL, GSM, 0 };
static const int au_subs[] = { S8, S16, S24, S32, F32, UL, AL, G721, G723, G723_40, 0 };
static const int paf_subs[] = { S8, S16, S24, 0 };
static const int svx_subs[] = { S8, S16, 0 };
static const int nist_subs[] = { S8, S16, S24, S32, UL, AL, 0 };
static const int voc_subs[] = { U8, S16, UL, AL, 0 };
static const int ircam_subs[] = { S16, S24, S32, F32, UL, AL, 0 };
static const int pvf_subs[] = { S8, S16, S32, 0 };
static const int caf_subs[] = { S8, S16, S24, S32, F32, UL, AL, 0 };
static const int raw_subs[] = { U8, S8, S16, S24, S32, F32, UL, AL, GSM, VOX, 0 };

static const char *sub_desc(int sub)
{
	switch (sub) {
	case U8: return "Linear 8 bit unsigned integer PCM";
	case S8: return "Linear 8 bit signed integer PCM";
	case S16: return "Linear 16 bit signed integer PCM";
	case S24: return "Linear 24 bit signed integer PCM";
	case S32: return "Linear 32 bit signed integer PCM";
	case F32: return "32-bit floating point";
	case F64: return "64-bit floating point";
	case UL: return "G711 u-law 8 bit";
	case AL: return "G711 A-law 8 bit";
	case IMA: return "IMA ADPCM";
	case MS: return "Microsoft ADPCM";
	case GSM: return "GSM 6.10 lossy";
	case G721: return "G721 ADPCM 32 kbit/s";
	case G723: return "G723 ADPCM 24 kbit/s";
	case G723_40: return "G723 ADPCM 40 kbit/s";
	}
	return "Dialogic VOX ADPCM";
}

static const char *const mp3_modes[] = { "Preset", "Constant bitrate (CBR)", "Average bitrate (ABR)", "Custom encoder settings", 0 };
static const char *const wma_modes[] = { "Variable bitrate, quality based (VBR)", "Constant bitrate (CBR)", "Profile", 0 };
static const char *const ogg_modes[] = { "Variable bitrate, quality based (VBR)", "Bitrate", "Custom encoder settings", 0 };
static const char *const aac_modes[] = { "Variable bitrate, quality based (VBR)", "Custom encoder settings", 0 };
static const char *const acm_modes[] = { "ACM codec by index", "WAV format data", 0 };
static const char *const mp2_modes[] = { "Constant bitrate (CBR)", "Custom encoder settings", 0 };
static const char *const opus_modes[] = { "Variable bitrate (VBR)", "Constrained variable bitrate", "Hard constant bitrate (CBR)",
	"Custom encoder settings", 0 };
static const char *const aacp_modes[] = { "MPEG-4 AAC LC", "MPEG-4 HE-AAC", "MPEG-4 HE-AAC v2", "Custom encoder settings", 0 };

/* the subformats of a libsndfile container, NULL for the others */
static const int *subs_of(int format)
{
	switch (format) {
	case ENC_WAV: case ENC_W64: return wav_subs;
	case ENC_AIFF: return aiff_subs;
	case ENC_AU: return au_subs;
	case ENC_PAF: case ENC_FLAC: return paf_subs;
	case ENC_SVX: return svx_subs;
	case ENC_NIST: return nist_subs;
	case ENC_VOC: return voc_subs;
	case ENC_IRCAM: return ircam_subs;
	case ENC_PVF: return pvf_subs;
	case ENC_CAF: return caf_subs;
	case ENC_RAW: return raw_subs;
	}
	return NULL;
}

static const char *const *names_of(int format)
{
	switch (format) {
	case ENC_MP3: return mp3_modes;
	case ENC_WMA: return wma_modes;
	case ENC_OGG: return ogg_modes;
	case ENC_AAC: return aac_modes;
	case ENC_ACM: return acm_modes;
	case ENC_MP2: return mp2_modes;
	case ENC_OPUS: return opus_modes;
	case ENC_AAC_PLUS: return aacp_modes;
	}
	return NULL;
}

static int count_of(int format)
{
	const int *s = subs_of(format);
	const char *const *n = names_of(format);
	int k = 0;
	if (s) while (s[k]) k++;
	else if (n) while (n[k]) k++;
	return k;
}

/* the mode ENCODING_MODES_DESC holds for a libsndfile container */
static int mode_of(const enc_t *e, int format)
{
	const ENCODING_MODES_DESC *m = &e->modes;
	switch (format) {
	case ENC_WAV: return m->nWavMode;
	case ENC_W64: return m->nW64Mode;
	case ENC_AIFF: return m->nAIFFMode;
	case ENC_AU: return m->nAUMode;
	case ENC_PAF: return m->nPAFMode;
	case ENC_SVX: return m->nSVXMode;
	case ENC_NIST: return m->nNISTMode;
	case ENC_VOC: return m->nVOCMode;
	case ENC_IRCAM: return m->nIRCAMMode;
	case ENC_PVF: return m->nPVFMode;
	case ENC_CAF: return m->nCAFMode;
	case ENC_RAW: return m->nRAWMode;
	}
	return m->nFLACMode;
}

int raw_sub(int mode)
{
	return mode >= 0 && mode < count_of(ENC_RAW) ? raw_subs[mode] : 0;
}

void enc_reset(int idx)
{
	memset(&g_enc[idx], 0, sizeof g_enc[idx]);
	g_enc[idx].format = ENC_WAV;
	g_enc[idx].modes.nWavMode = 1;
}

static double clamp01(double v) { return v < 0 ? 0 : v > 1 ? 1 : v; }

/* the rate an encoder that takes only some rates is given: the first one at least as high, else the highest */
static int fit_rate(int rate, const int *rates)
{
	int k = 0;
	while (rates[k + 1] && rates[k] < rate) k++;
	return rates[k];
}

int enc_options(const enc_t *e, int *rate, int *ch, wopts_t *o)
{
	int f = e->format, m, kbps;
	memset(o, 0, sizeof *o);
	o->format = f;
	o->brmode = -1;
	o->level = -1;
	switch (f) {
	case ENC_NOFILE: return ERR_NOERROR;
	case ENC_WMA: case ENC_AAC: case ENC_AAC_PLUS: case ENC_ACM: return ERR_CODEC_NOT_AVAILABLE;
	case ENC_WAV_IEEE_FLOAT: o->sub = F32; return ERR_NOERROR;
	case ENC_MP3:
		if (e->mp3_downmix) *ch = 1;
		if (e->mp3_mode == 0) { /* presets: LAME's VBR qualities, insane is 320 kbit/s */
			if (e->mp3_preset < 0 || e->mp3_preset > 3) return ERR_INVALID_ENCODE_MODE;
			o->brmode = e->mp3_preset == 3 ? SF_BITRATE_MODE_CONSTANT : SF_BITRATE_MODE_VARIABLE;
			o->level = (double[]){ 0.4, 0.2, 0.0, 0.0 }[e->mp3_preset];
		} else if (e->mp3_mode == 1 || e->mp3_mode == 2) { /* libsndfile picks the bitrate from the level */
			kbps = e->mp3_mode == 1 ? e->mp3_cbr : e->mp3_abr;
			if (kbps <= 0) kbps = 128;
			o->brmode = e->mp3_mode == 1 ? SF_BITRATE_MODE_CONSTANT : SF_BITRATE_MODE_AVERAGE;
			o->level = *rate >= 32000 ? 1 - (kbps - 32) / 288.0 : *rate >= 16000 ? 1 - (kbps - 8) / 152.0 : 1 - (kbps - 8) / 56.0;
			o->level = clamp01(o->level);
		} else if (e->mp3_mode != 3) return ERR_INVALID_ENCODE_MODE;
		return ERR_NOERROR;
	case ENC_MP2:
		if (e->mp2_mode < 0 || e->mp2_mode > 1) return ERR_INVALID_ENCODE_MODE;
		if (e->mp2_downmix) *ch = 1;
		if (*ch > 2) *ch = 2;
		*rate = fit_rate(*rate, (const int[]){ 16000, 22050, 24000, 32000, 44100, 48000, 0 });
		o->kbps = e->mp2_mode == 0 && e->mp2_cbr > 0 ? e->mp2_cbr : 0;
		return ERR_NOERROR;
	case ENC_OGG:
		if (e->ogg_downmix) *ch = 1;
		if (e->ogg_rate > 0) *rate = e->ogg_rate;
		if (e->ogg_mode == 0) o->level = 1 - clamp01(e->ogg_quality / 10.0);
		else if (e->ogg_mode == 1) o->level = e->ogg_bitrate > 0 ? 1 - clamp01((e->ogg_bitrate - 32) / 288.0) : -1;
		else if (e->ogg_mode != 2) return ERR_INVALID_ENCODE_MODE;
		return ERR_NOERROR;
	case ENC_OPUS:
		if (e->opus_mode < 0 || e->opus_mode > 3) return ERR_INVALID_ENCODE_MODE;
		if (e->opus_downmix == 1) *ch = 1;
		else if (e->opus_downmix == 2 && *ch > 2) *ch = 2;
		*rate = fit_rate(*rate, (const int[]){ 8000, 12000, 16000, 24000, 48000, 0 });
		if (e->opus_mode < 3) o->brmode = (int[]){ SF_BITRATE_MODE_VARIABLE, SF_BITRATE_MODE_AVERAGE, SF_BITRATE_MODE_CONSTANT }[e->opus_mode];
		if (e->opus_mode < 3 && e->opus_bitrate > 0) o->level = 1 - clamp01(((double)e->opus_bitrate / *ch - 6) / 250.0);
		return ERR_NOERROR;
	}
	if (!subs_of(f)) return ERR_INVALID_OUTPUT_FORMAT;
	if (f == ENC_SVX) *ch = 1; /* the container holds one channel */
	m = mode_of(e, f);
	if (m < 0 || m >= count_of(f)) return ERR_INVALID_ENCODE_MODE;
	o->sub = subs_of(f)[m];
	if (f == ENC_RAW) o->sub |= e->raw_big ? SF_ENDIAN_BIG : SF_ENDIAN_LITTLE;
	return ERR_NOERROR;
}

/* --- the settings SendRecordingParameters passes --- */

static enc_t *enc_get(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	return r ? &g_enc[rec_index(r)] : NULL;
}

int16_t djSetRecordingParameters(int16_t nRecorder, RECORDING_DESC *desc)
{
	enc_t *e = enc_get(nRecorder);
	if (!e) return ERR_INVALID_RECORDER;
	e->format = desc->nEncodeFormatForRecording;
	g_cd_format[rec_index(rec_get(nRecorder))] = desc->nEncodeFormatForCdRipping;
	e->mp3_mode = desc->nEncodeMp3Mode;
	e->mp3_preset = desc->nEncodeMp3Presets;
	e->mp3_abr = desc->nEncodeMp3ABR;
	e->mp3_cbr = desc->nEncodeMp3CBR;
	e->mp3_downmix = desc->bEncodeMp3Downmix;
	e->ogg_mode = desc->nEncodeOggMode;
	e->ogg_quality = desc->fEncodeOggQuality;
	e->ogg_bitrate = desc->nEncodeOggBitrate;
	e->ogg_rate = desc->nEncodeOggResampleFreq;
	e->ogg_downmix = desc->bEncodeOggDownmix;
	return ERR_NOERROR;
}

int16_t djSetRecordingParametersMp2(int16_t nRecorder, RECORDING_MP2_DESC *desc)
{
	enc_t *e = enc_get(nRecorder);
	if (!e) return ERR_INVALID_RECORDER;
	e->mp2_mode = desc->nEncodeMp2Mode;
	e->mp2_cbr = desc->nEncodeMp2CBR;
	e->mp2_downmix = desc->bEncodeMp2Downmix;
	return ERR_NOERROR;
}

int16_t djSetRecordingParametersOpus(int16_t nRecorder, RECORDING_OPUS_DESC *desc)
{
	enc_t *e = enc_get(nRecorder);
	if (!e) return ERR_INVALID_RECORDER;
	e->opus_mode = desc->nEncodeOpusMode;
	e->opus_bitrate = desc->nEncodeOpusBitrate;
	e->opus_downmix = desc->nEncodeOpusDownmixMode;
	return ERR_NOERROR;
}

int16_t djSetMiscEncodingModes(int16_t nRecorder, ENCODING_MODES_DESC *desc)
{
	enc_t *e = enc_get(nRecorder);
	if (!e) return ERR_INVALID_RECORDER;
	e->modes = *desc;
	return ERR_NOERROR;
}

int16_t djSetRawEndianness(int16_t nRecorder, int16_t nBigEndian)
{
	enc_t *e = enc_get(nRecorder);
	if (!e) return ERR_INVALID_RECORDER;
	e->raw_big = nBigEndian != 0;
	return ERR_NOERROR;
}

/* AAC, AAC+ and the ACM codecs are Windows' */
int16_t djSetRecordingParametersAac(int16_t nRecorder, RECORDING_AAC_DESC *desc) { return enc_get(nRecorder) ? ERR_CODEC_NOT_AVAILABLE : ERR_INVALID_RECORDER; }
int16_t djSetRecordingParametersAacPlus(int16_t nRecorder, RECORDING_AACP_DESC *desc) { return enc_get(nRecorder) ? ERR_CODEC_NOT_AVAILABLE : ERR_INVALID_RECORDER; }
int16_t djSetCodecACM(int16_t nRecorder, int16_t nCodecIndex, int16_t nCodecFormatIndex) { return enc_get(nRecorder) ? ERR_CODEC_NOT_AVAILABLE : ERR_INVALID_RECORDER; }
int16_t djSetCodecFormatWavData(int16_t nRecorder, uint8_t *pWavData, int32_t sizeWavData) { return enc_get(nRecorder) ? ERR_CODEC_NOT_AVAILABLE : ERR_INVALID_RECORDER; }
int16_t djACMCreate(void) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djACMGetCodecsCount(void) { return 0; }
int32_t djACMGetCodecFormatsCount(int16_t nCodecIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djACMGetCodecFormatWavData(int16_t nCodecIndex, int16_t nFormatIndex, uint8_t *pWavData, int32_t sizeWavData) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djACMGetCodecFormatWavDataLength(int16_t nCodecIndex, int16_t nFormatIndex, int32_t *sizeWavData) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djACMGetCodecDescDotNet(int16_t nCodecIndex, uint16_t *pBuffer, int32_t nBufferLength) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djACMGetCodecFormatDescDotNet(int16_t nCodecIndex, int16_t nCodecFormatIndex, uint16_t *pBuffer, int32_t nBufferLength) { return ERR_CODEC_NOT_AVAILABLE; }

/* --- modes and their descriptions --- */

int16_t djGetEncodeModesCount(int16_t nFormat)
{
	int n = count_of(nFormat);
	return n ? n : ERR_INVALID_OUTPUT_FORMAT;
}

int32_t djGetEncodeModeDescDotNet(int32_t nFormat, int16_t nEncodeModeIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	int n = count_of(nFormat);
	if (!n) return ERR_INVALID_OUTPUT_FORMAT;
	if (nEncodeModeIndex < 0 || nEncodeModeIndex >= n) return ERR_INVALID_ENCODE_MODE;
	put_wstr(pBuffer, nBufferLength, subs_of(nFormat) ? sub_desc(subs_of(nFormat)[nEncodeModeIndex]) : names_of(nFormat)[nEncodeModeIndex]);
	return ERR_NOERROR;
}

/* --- the native formats of the stand-in input devices: 16 bit, mono and stereo at these rates --- */

static const int g_rates[] = { 8000, 11025, 16000, 22050, 32000, 44100, 48000 };
#define NATIVE_FORMATS ((int)(sizeof g_rates / sizeof g_rates[0]) * 2)

int native_format(int idx, int *rate, int *channels)
{
	if (idx < 0 || idx >= NATIVE_FORMATS) return ERR_INVALID_INPUT_FORMAT;
	*rate = g_rates[idx / 2];
	*channels = idx % 2 + 1;
	return ERR_NOERROR;
}

int16_t djGetSupportedRecordFormatsCount(int16_t nInputDevice)
{
	return nInputDevice >= 0 && nInputDevice < STANDIN_INPUTS ? NATIVE_FORMATS : ERR_INVALID_INPUT_DEVICE;
}

uint32_t djGetSupportedRecordFormatDescDotNet(int16_t nInputDevice, int16_t nFormatIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	int rate, ch;
	char desc[64];
	if (nInputDevice < 0 || nInputDevice >= STANDIN_INPUTS) return (uint32_t)ERR_INVALID_INPUT_DEVICE;
	if (native_format(nFormatIndex, &rate, &ch)) return (uint32_t)ERR_INVALID_INPUT_FORMAT;
	snprintf(desc, sizeof desc, "%d Hz, 16 bit, %s", rate, ch == 1 ? "Mono" : "Stereo");
	put_wstr(pBuffer, nBufferLength, desc);
	return ERR_NOERROR;
}

/* --- MP3 (LAME) and MP2 (twolame) bitrates: MPEG-1 for 32-48 kHz, MPEG-2 for 16-24 kHz, MPEG-2.5 (MP3 only) below --- */

static const int mp3_br[3][15] = {
	{ 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 },
	{ 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 },
	{ 8, 16, 24, 32, 40, 48, 56, 64, 0 } };
static const int mp2_br[15] = { 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384, 0 };

/* the bitrate table for a rate, NULL when the encoder doesn't take the rate */
static const int *bitrates(int mp2, int rate)
{
	switch (rate) {
	case 32000: case 44100: case 48000: return mp2 ? mp2_br : mp3_br[0];
	case 16000: case 22050: case 24000: return mp3_br[1];
	case 8000: case 11025: case 12000: return mp2 ? NULL : mp3_br[2];
	}
	return NULL;
}

static int br_count(int mp2, int rate)
{
	const int *t = bitrates(mp2, rate);
	int n = 0;
	if (!t) return ERR_UNSUPPORTED_AUDIO_FORMAT;
	while (t[n]) n++;
	return n;
}

static int br_get(int mp2, int rate, int idx)
{
	int n = br_count(mp2, rate);
	if (n < 0) return n;
	return idx >= 0 && idx < n ? bitrates(mp2, rate)[idx] : ERR_VALUE_OUT_OF_RANGE;
}

/* the rate of an input device's native format */
static int dev_rate(int dev, int fmt, int *rate)
{
	int ch;
	if (dev < 0 || dev >= STANDIN_INPUTS) return ERR_INVALID_INPUT_DEVICE;
	return native_format(fmt, rate, &ch);
}

int16_t djGetEncodingMp3BitratesCountEx(int32_t nFrequency) { return br_count(0, nFrequency); }
int32_t djGetEncodingMp3BitrateEx(int32_t nFrequency, int16_t nBitrateIndex) { return br_get(0, nFrequency, nBitrateIndex); }
int16_t djGetEncodingMp2BitratesCountEx(int32_t nFrequency) { return br_count(1, nFrequency); }
int32_t djGetEncodingMp2BitrateEx(int32_t nFrequency, int16_t nBitrateIndex) { return br_get(1, nFrequency, nBitrateIndex); }

int16_t djGetEncodingMp3BitratesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	int rate, err = dev_rate(nInputDevice, nFormatIndex, &rate);
	return err ? err : br_count(0, rate);
}

int32_t djGetEncodingMp3Bitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex)
{
	int rate, err = dev_rate(nInputDevice, nFormatIndex, &rate);
	return err ? err : br_get(0, rate, nBitrateIndex);
}

int16_t djGetEncodingMp2BitratesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	int rate, err = dev_rate(nInputDevice, nFormatIndex, &rate);
	return err ? err : br_count(1, rate);
}

int32_t djGetEncodingMp2Bitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex)
{
	int rate, err = dev_rate(nInputDevice, nFormatIndex, &rate);
	return err ? err : br_get(1, rate, nBitrateIndex);
}

/* --- WMA: Windows Media isn't here; no profiles --- */

int32_t djIsWmaAvailable(void) { return 0; }
int16_t djGetEncodingWmaProfileCount(void) { return 0; }
int16_t djGetEncodingWmaProfileProCount(void) { return 0; }
int32_t djGetEncodingWmaBitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaBitrateEx(int32_t nFrequency, int16_t nChannels, int16_t nBitrateIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djGetEncodingWmaBitratesCount(int16_t nInputDevice, int16_t nFormatIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djGetEncodingWmaBitratesCountEx(int32_t nFrequency, int16_t nChannels) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaCBR(int32_t nFrequency, int16_t nChannels, int16_t nEncodeMode, int16_t nBitrateIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djGetEncodingWmaCBRCount(int32_t nFrequency, int16_t nChannels, int16_t nEncodeMode) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djGetEncodingWmaVBRQualitiesCount(int16_t nInputDevice, int16_t nFormatIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int16_t djGetEncodingWmaVBRQualitiesCountEx(int32_t nFrequency, int16_t nChannels) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaVBRQuality(int16_t nInputDevice, int16_t nFormatIndex, int16_t nQualityIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaVBRQualityEx(int32_t nFrequency, int16_t nChannels, int16_t nQualityIndex) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaProfileInfo(int16_t nIndexProfile, int32_t *nFrequency, int16_t *nChannels, int32_t *nInfo, int32_t *nMode, uint16_t *chars, int32_t nBufferLength) { return ERR_CODEC_NOT_AVAILABLE; }
int32_t djGetEncodingWmaProfileProInfo(int16_t nIndexProfile, int32_t *nFrequency, int16_t *nChannels, int16_t *nBitsPerSample, int32_t *nInfo, int32_t *nMode, uint16_t *chars, int32_t nBufferLength) { return ERR_CODEC_NOT_AVAILABLE; }
