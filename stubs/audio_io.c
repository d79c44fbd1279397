/* Engine stand-in: reading and writing sound files and memory images (libsndfile, libtwolame for MP2). */
#include "record.h"
#include <stdio.h>
#include <sndfile.h>
#include <twolame.h>

/* enumEncodingFormats -> libsndfile major format, 0 when libsndfile doesn't write it */
static int sf_major(int format)
{
	switch (format) {
	case ENC_WAV: case ENC_WAV_IEEE_FLOAT: return SF_FORMAT_WAV;
	case ENC_MP3: return SF_FORMAT_MPEG;
	case ENC_OGG: case ENC_OPUS: return SF_FORMAT_OGG;
	case ENC_AIFF: return SF_FORMAT_AIFF;
	case ENC_AU: return SF_FORMAT_AU;
	case ENC_PAF: return SF_FORMAT_PAF;
	case ENC_SVX: return SF_FORMAT_SVX;
	case ENC_NIST: return SF_FORMAT_NIST;
	case ENC_IRCAM: return SF_FORMAT_IRCAM;
	case ENC_VOC: return SF_FORMAT_VOC;
	case ENC_W64: return SF_FORMAT_W64;
	case ENC_PVF: return SF_FORMAT_PVF;
	case ENC_CAF: return SF_FORMAT_CAF;
	case ENC_RAW: return SF_FORMAT_RAW;
	case ENC_FLAC: return SF_FORMAT_FLAC;
	}
	return 0;
}

/* the plainest subformat each container takes */
static int sf_default_sub(int format)
{
	switch (format) {
	case ENC_WAV_IEEE_FLOAT: return SF_FORMAT_FLOAT;
	case ENC_MP3: return SF_FORMAT_MPEG_LAYER_III;
	case ENC_OGG: return SF_FORMAT_VORBIS;
	case ENC_OPUS: return SF_FORMAT_OPUS;
	case ENC_SVX: case ENC_PVF: return SF_FORMAT_PCM_16;
	}
	return SF_FORMAT_PCM_16;
}

static int sound_from_sndfile(SNDFILE *f, const SF_INFO *info, sound_t *s)
{
	int64_t got, cap = info->frames > 0 ? info->frames : 65536;
	s->rate = info->samplerate;
	s->channels = info->channels;
	s->frames = 0;
	s->pcm = malloc(sizeof(float) * cap * info->channels);
	if (!s->pcm) return ERR_NOT_ENOUGH_MEMORY;
	for (;;) {
		if (s->frames == cap) {
			cap *= 2;
			s->pcm = realloc(s->pcm, sizeof(float) * cap * info->channels);
			if (!s->pcm) return ERR_NOT_ENOUGH_MEMORY;
		}
		got = sf_readf_float(f, s->pcm + s->frames * info->channels, cap - s->frames);
		if (got <= 0) break;
		s->frames += got;
	}
	return ERR_NOERROR;
}

int sound_read_file(const char *path, sound_t *s)
{
	SF_INFO info;
	SNDFILE *f;
	int err;
	memset(&info, 0, sizeof info);
	memset(s, 0, sizeof *s);
	f = path ? sf_open(path, SFM_READ, &info) : NULL;
	if (!f) return ERR_INVALID_FILE;
	err = sound_from_sndfile(f, &info, s);
	sf_close(f);
	return err;
}

/* --- memory images read through libsndfile's virtual io --- */
typedef struct { const uint8_t *data; sf_count_t len, pos; } vmem_t;
static sf_count_t vm_len(void *u) { return ((vmem_t *)u)->len; }
static sf_count_t vm_tell(void *u) { return ((vmem_t *)u)->pos; }
static sf_count_t vm_seek(sf_count_t off, int whence, void *u)
{
	vmem_t *m = u;
	sf_count_t p = whence == SEEK_SET ? off : whence == SEEK_CUR ? m->pos + off : m->len + off;
	if (p < 0 || p > m->len) return -1;
	return m->pos = p;
}
static sf_count_t vm_read(void *ptr, sf_count_t n, void *u)
{
	vmem_t *m = u;
	if (n > m->len - m->pos) n = m->len - m->pos;
	memcpy(ptr, m->data + m->pos, n);
	m->pos += n;
	return n;
}
static sf_count_t vm_write(const void *ptr, sf_count_t n, void *u) { return 0; }

int sound_read_memory(const void *buf, int64_t len, sound_t *s)
{
	SF_VIRTUAL_IO io = { vm_len, vm_seek, vm_read, vm_write, vm_tell };
	vmem_t m = { buf, len, 0 };
	SF_INFO info;
	SNDFILE *f;
	int err;
	memset(&info, 0, sizeof info);
	memset(s, 0, sizeof *s);
	if (!buf || len <= 0) return ERR_INVALID_FILE;
	f = sf_open_virtual(&io, SFM_READ, &info, &m);
	if (!f) return ERR_INVALID_FILE;
	err = sound_from_sndfile(f, &info, s);
	sf_close(f);
	return err;
}

static int write_mp2(const char *path, const sound_t *s, int bitrate)
{
	twolame_options *opt = twolame_init();
	FILE *out = fopen(path, "wb");
	int16_t *pcm;
	unsigned char mp2[16384];
	int n, ch = s->channels > 2 ? 2 : s->channels;
	if (!out || !opt) { if (out) fclose(out); twolame_close(&opt); return ERR_CANNOT_CREATE_FILE; }
	twolame_set_num_channels(opt, ch);
	twolame_set_mode(opt, ch == 1 ? TWOLAME_MONO : TWOLAME_STEREO);
	twolame_set_in_samplerate(opt, s->rate);
	twolame_set_out_samplerate(opt, s->rate);
	if (bitrate > 0) twolame_set_bitrate(opt, bitrate);
	if (twolame_init_params(opt) != 0) { fclose(out); twolame_close(&opt); return ERR_ENCODER_ERROR; }
	pcm = malloc(sizeof(int16_t) * 1152 * 2);
	for (int64_t i = 0; i < s->frames; i += 1152) {
		int64_t k = s->frames - i < 1152 ? s->frames - i : 1152;
		for (int64_t j = 0; j < k; j++)
			for (int c = 0; c < ch; c++) {
				float v = s->pcm[(i + j) * s->channels + c];
				pcm[j * ch + c] = (int16_t)(v > 1 ? 32767 : v < -1 ? -32768 : v * 32767);
			}
		n = twolame_encode_buffer_interleaved(opt, pcm, (int)k, mp2, sizeof mp2);
		if (n > 0) fwrite(mp2, 1, n, out);
	}
	n = twolame_encode_flush(opt, mp2, sizeof mp2);
	if (n > 0) fwrite(mp2, 1, n, out);
	free(pcm);
	fclose(out);
	twolame_close(&opt);
	return ERR_NOERROR;
}

int sound_write_ex(const char *path, const wopts_t *o, const sound_t *s)
{
	SF_INFO info;
	SNDFILE *f;
	int major = sf_major(o->format);
	if (o->format == ENC_MP2) return write_mp2(path, s, o->kbps);
	if (o->format == ENC_AAC || o->format == ENC_AAC_PLUS || o->format == ENC_WMA || o->format == ENC_ACM) return ERR_CODEC_NOT_AVAILABLE;
	if (o->format == ENC_NOFILE) return ERR_NOERROR;
	if (!major) return ERR_INVALID_OUTPUT_FORMAT;
	memset(&info, 0, sizeof info);
	info.samplerate = s->rate;
	info.channels = s->channels;
	info.format = major | (o->sub > 0 ? o->sub : sf_default_sub(o->format));
	if (!sf_format_check(&info)) return ERR_INVALID_ENCODE_MODE;
	f = sf_open(path, SFM_WRITE, &info);
	if (!f) return ERR_CANNOT_CREATE_FILE;
	if (o->brmode >= 0) sf_command(f, SFC_SET_BITRATE_MODE, (void *)&o->brmode, sizeof o->brmode);
	if (o->level >= 0) sf_command(f, SFC_SET_COMPRESSION_LEVEL, (void *)&o->level, sizeof o->level);
	for (int i = 0; i < 4; i++) /* where the format holds them */
		if (o->tags[i] && *o->tags[i]) sf_set_string(f, (int[]){ SF_STR_ARTIST, SF_STR_TITLE, SF_STR_ALBUM, SF_STR_DATE }[i], o->tags[i]);
	sf_writef_float(f, s->pcm, s->frames);
	sf_close(f);
	return ERR_NOERROR;
}

int sound_write_file(const char *path, int format, int subformat, const sound_t *s)
{
	wopts_t o = { format, format == ENC_MP2 ? 0 : subformat, -1, -1, format == ENC_MP2 ? subformat : 0 };
	return sound_write_ex(path, &o, s);
}

int sound_read_raw(const void *buf, int64_t len, const char *path, int sub, int rate, int channels, sound_t *s)
{
	SF_VIRTUAL_IO io = { vm_len, vm_seek, vm_read, vm_write, vm_tell };
	vmem_t m = { buf, len, 0 };
	SF_INFO info = { 0, rate, channels, SF_FORMAT_RAW | sub };
	SNDFILE *f;
	int err;
	memset(s, 0, sizeof *s);
	if (rate <= 0 || channels <= 0 || !sf_format_check(&info)) return ERR_INVALID_FORMAT;
	f = buf ? (len > 0 ? sf_open_virtual(&io, SFM_READ, &info, &m) : NULL) : path ? sf_open(path, SFM_READ, &info) : NULL;
	if (!f) return ERR_INVALID_FILE;
	err = sound_from_sndfile(f, &info, s);
	sf_close(f);
	return err;
}

/* changes a sound's rate (linear interpolation) and channels (mono to all, all to mono, or the first ones); <= 0 keeps */
int sound_convert(sound_t *s, int rate, int channels)
{
	int64_t frames;
	float *out;
	if (rate <= 0) rate = s->rate;
	if (channels <= 0) channels = s->channels;
	if (rate == s->rate && channels == s->channels) return ERR_NOERROR;
	frames = s->rate > 0 ? (int64_t)((double)s->frames * rate / s->rate) : 0;
	out = malloc(sizeof(float) * (frames ? frames : 1) * channels);
	if (!out) return ERR_NOT_ENOUGH_MEMORY;
	for (int64_t i = 0; i < frames; i++) {
		double pos = (double)i * s->rate / rate;
		int64_t a = (int64_t)pos, b = a + 1 < s->frames ? a + 1 : a;
		double t = pos - a;
		for (int c = 0; c < channels; c++) {
			double va = 0, vb = 0;
			if (s->channels == 1 || channels == s->channels || c < s->channels) {
				int sc = s->channels == 1 ? 0 : c;
				if (channels == 1 && s->channels > 1) {
					for (int k = 0; k < s->channels; k++) { va += s->pcm[a * s->channels + k]; vb += s->pcm[b * s->channels + k]; }
					va /= s->channels; vb /= s->channels;
				} else { va = s->pcm[a * s->channels + sc]; vb = s->pcm[b * s->channels + sc]; }
			} else { va = s->pcm[a * s->channels]; vb = s->pcm[b * s->channels]; }
			out[i * channels + c] = (float)(va + (vb - va) * t);
		}
	}
	free(s->pcm);
	s->pcm = out;
	s->frames = frames;
	s->rate = rate;
	s->channels = channels;
	return ERR_NOERROR;
}

sound_t sound_part(const sound_t *s, int64_t a, int64_t b)
{
	sound_t p = { NULL, 0, s->rate, s->channels };
	if (a < 0) a = 0;
	if (b > s->frames) b = s->frames;
	p.frames = b > a ? b - a : 0;
	p.pcm = malloc(sizeof(float) * (p.frames ? p.frames : 1) * s->channels);
	if (p.frames) memcpy(p.pcm, s->pcm + a * s->channels, sizeof(float) * p.frames * s->channels);
	return p;
}
