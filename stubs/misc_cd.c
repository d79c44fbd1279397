/* Engine stand-in, misc area: the CD drive, its tracks and the ripping. The one stand-in drive holds the WAV files of
   the folder named by ASR_STANDIN_CD (sorted by name) as its tracks; no disc when it's unset. CDDB and cover art
   servers can't be had: their requests answer the connection error. */
#include "misc.h"
#include "record.h"
#include <stdio.h>
#include <math.h>
#include <strings.h>
#include <dirent.h>
#include <sys/stat.h>
#include <sndfile.h>

#define CD_DRIVES 1
#define CD_MAX_SPEED 48
#define CD_MAX_TRACKS 99

int g_cd_format[MAX_RECORDERS] = { [0 ... MAX_RECORDERS - 1] = ENC_WAV };

typedef struct { char path[1024]; int64_t frames; int rate; } track_t;

static track_t g_tracks[CD_MAX_TRACKS];
static int g_tray_open, g_speed = CD_MAX_SPEED, g_auto_speed = 1, g_offset;
static int g_monitor, g_monitor_disc, g_ripping;
static int64_t g_monitor_ms;
static char g_proxy[512];

static int wav_name(const struct dirent *e)
{
	size_t n = strlen(e->d_name);
	return n > 4 && !strcasecmp(e->d_name + n - 4, ".wav");
}

/* reads the disc: the number of tracks, 0 when there's no disc */
static int cd_scan(void)
{
	const char *dir = getenv("ASR_STANDIN_CD");
	struct dirent **names;
	int n, count = 0;
	if (!dir || !*dir || g_tray_open || (n = scandir(dir, &names, wav_name, alphasort)) < 0) return 0;
	for (int i = 0; i < n; i++) {
		SF_INFO info = { 0 };
		SNDFILE *f;
		track_t *t = &g_tracks[count];
		snprintf(t->path, sizeof t->path, "%s/%s", dir, names[i]->d_name);
		if (count < CD_MAX_TRACKS && (f = sf_open(t->path, SFM_READ, &info))) {
			t->frames = info.frames;
			t->rate = info.samplerate;
			sf_close(f);
			count++;
		}
		free(names[i]);
	}
	free(names);
	return count;
}

/* checks the drive and its disc, and the track when one is asked (>= 0) */
static int cd_check(int drive, int track, int *count)
{
	int n;
	if (drive < 0 || drive >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	if (!(n = cd_scan())) return ERR_CD_DRIVE_NOT_READY;
	if (count) *count = n;
	return track >= -1 && track < n ? ERR_NOERROR : ERR_CD_INVALID_TRACK;
}

int16_t djGetCdDrivesCount(void) { return CD_DRIVES; }

uint32_t djGetCdDriveDescDotNet(int16_t nCdDriveIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return (uint32_t)ERR_INVALID_CD_DRIVE;
	put_wstr(aDesc, nBufferLength, "Stand-in CD drive");
	return ERR_NOERROR;
}

uint32_t djGetCdDriveLetterDotNet(int16_t nCdDriveIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	char s[4] = { (char)('D' + nCdDriveIndex), ':', 0 };
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return (uint32_t)ERR_INVALID_CD_DRIVE;
	put_wstr(aDesc, nBufferLength, s);
	return ERR_NOERROR;
}

/* enumCdStatus: open, closed (no disc), ready, busy (ripping) */
int16_t djGetCdStatus(int16_t nCdDriveIndex)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	return g_tray_open ? 0 : g_ripping ? 3 : cd_scan() ? 2 : 1;
}

/* enumCdActions: open, close */
int16_t djPerformActionOnCd(int16_t nCdDriveIndex, int16_t nAction)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	if (nAction != 0 && nAction != 1) return ERR_CD_INVALID_ACTION;
	if (g_ripping) return ERR_CD_DRIVE_BUSY;
	g_tray_open = nAction == 0;
	return ERR_NOERROR;
}

int16_t djGetCdNumTracks(int16_t nCdDriveIndex)
{
	int n, err = cd_check(nCdDriveIndex, -1, &n);
	return err ? err : n;
}

int32_t djGetCdTrackDuration(int16_t nCdDriveIndex, int16_t nTrackIndex)
{
	int err = cd_check(nCdDriveIndex, nTrackIndex, NULL);
	return err ? err : (int32_t)(g_tracks[nTrackIndex].frames * 1000 / g_tracks[nTrackIndex].rate);
}

uint32_t djGetCdTrackPathnameDotNet(int16_t nCdDriveIndex, int16_t nTrackIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	int err = cd_check(nCdDriveIndex, nTrackIndex, NULL);
	if (!err) put_wstr(aDesc, nBufferLength, g_tracks[nTrackIndex].path);
	return (uint32_t)err;
}

/* enumCdIdCodes: the CDDB disc id and the table of contents (track offsets in frames of 1/75 s, from 150) are computed
   from the tracks; the disc has no CD-Text, UPC or MusicBrainz id */
uint32_t djGetCdIdentificationDotNet(int16_t nCdDriveIndex, int16_t nIdentType, uint16_t *aDesc, int32_t nBufferLength)
{
	int n, err = cd_check(nCdDriveIndex, -1, &n), sum = 0;
	int64_t start[CD_MAX_TRACKS + 1];
	char s[1200];
	if (err) return (uint32_t)err;
	if (nIdentType < 0 || nIdentType > 4) return (uint32_t)ERR_CD_INVALID_IDENTIF_CODE;
	if (nIdentType != 1 && nIdentType != 2) return (uint32_t)ERR_CD_IDENTIF_UNAVAIL;
	start[0] = 150;
	for (int i = 0; i < n; i++) start[i + 1] = start[i] + (g_tracks[i].frames * 75 + g_tracks[i].rate - 1) / g_tracks[i].rate;
	if (nIdentType == 1) {
		for (int i = 0; i < n; i++)
			for (int64_t sec = start[i] / 75; sec > 0; sec /= 10) sum += sec % 10;
		snprintf(s, sizeof s, "%08x", (unsigned)((sum % 0xff) << 24 | (start[n] / 75 - start[0] / 75) << 8 | n));
	} else {
		int o = snprintf(s, sizeof s, "%X", n);
		for (int i = 0; i <= n; i++) o += snprintf(s + o, sizeof s - o, "+%llX", (long long)start[i]);
	}
	put_wstr(aDesc, nBufferLength, s);
	return ERR_NOERROR;
}

/* --- speed, read offset, retries, allowed errors, monitor --- */

int16_t djCdSpeedSet(int16_t nCdDriveIndex, int32_t nSpeed)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	if (nSpeed < 1 || nSpeed > CD_MAX_SPEED) return ERR_VALUE_OUT_OF_RANGE;
	g_speed = nSpeed;
	g_auto_speed = 0;
	return ERR_NOERROR;
}

int16_t djCdSpeedGet(int16_t nCdDriveIndex, int32_t *nSpeed)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	*nSpeed = g_auto_speed ? CD_MAX_SPEED : g_speed;
	return ERR_NOERROR;
}

int16_t djCdMaxSpeedGet(int16_t nCdDriveIndex, int32_t *nMaxSpeed)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	*nMaxSpeed = CD_MAX_SPEED;
	return ERR_NOERROR;
}

int16_t djCdAutoSpeedSet(int32_t bAutoSpeed) { g_auto_speed = bAutoSpeed != 0; return ERR_NOERROR; }

/* the offset, in samples, is where the drive's reading starts against the track's own start */
int16_t djCdReadOffsetSet(int16_t nCdDriveIndex, int32_t nOffset)
{
	if (nCdDriveIndex < 0 || nCdDriveIndex >= CD_DRIVES) return ERR_INVALID_CD_DRIVE;
	g_offset = nOffset;
	return ERR_NOERROR;
}

/* the files of the stand-in disc read without errors: retries and allowed errors have nothing to do */
int16_t djCdReadRetryNumberSet(int16_t nRetries) { return ERR_NOERROR; }
int16_t djCdReadMaxAllowedErrors(int32_t nMaxErrors) { return ERR_NOERROR; }

static void cd_poll(void);

/* a disc arriving or leaving is told to the device change callback */
static void cd_monitor_poll(void)
{
	int disc;
	if (!g_monitor || now_ms() - g_monitor_ms < 100) return;
	g_monitor_ms = now_ms();
	if ((disc = cd_scan() > 0) == g_monitor_disc) return;
	g_monitor_disc = disc;
	if (g_cb_device_change) ((cb_void_t)g_cb_device_change)();
}

int16_t djEnableCdMonitor(int32_t bEnable)
{
	g_monitor = bEnable != 0;
	g_monitor_disc = cd_scan() > 0;
	engine_add_poller(cd_poll);
	return ERR_NOERROR;
}

/* --- CDDB and cover art: no server can be reached --- */

int16_t djCDDBSetProxyDetails(const char *strHost, int32_t nPort, const char *strUsername, const char *strPassword)
{
	snprintf(g_proxy, sizeof g_proxy, "%s:%d", strHost ? strHost : "", nPort);
	return ERR_NOERROR;
}

int16_t djCDDBRequestServersList(intptr_t hCtrlHandle) { return ERR_CDDB_CONNECTION_FAILURE; }

uint32_t djCDDBGetServerNameDotNet(int16_t nServerIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	return (uint32_t)ERR_CDDB_SERVERS_NOT_AVAIL;
}

int16_t djCDDBRequestAlbumInfo(int16_t nCdDriveIndex, intptr_t hCtrlHandle, int16_t nServerIndex)
{
	int err = cd_check(nCdDriveIndex, -1, NULL);
	return err ? err : ERR_CDDB_CONNECTION_FAILURE;
}

uint32_t djCDDBGetCdAlbumInfoUtf8DotNet(int16_t nCdDriveIndex, int16_t nInfo, uint16_t *aDesc, uint32_t *nLen)
{
	int err = cd_check(nCdDriveIndex, -1, NULL);
	return (uint32_t)(err ? err : ERR_CDDB_INFO_NOT_AVAIL);
}

uint32_t djCDDBGetCdTrackTitleUtf8DotNet(int16_t nCdDriveIndex, int16_t nTrackIndex, uint16_t *aDesc, uint32_t *nLen)
{
	int err = cd_check(nCdDriveIndex, nTrackIndex, NULL);
	return (uint32_t)(err ? err : ERR_CDDB_INFO_NOT_AVAIL);
}

int16_t djCdRequestAlbumInfo(intptr_t hCtrlHandle, const char *strArtist, const char *strAlbum, const char *strReserved)
{
	return ERR_INTERNET_UNAVAILABLE;
}

static uint32_t cover(int16_t drive, int16_t size, int err)
{
	int e = cd_check(drive, -1, NULL);
	return (uint32_t)(e ? e : size < 0 || size > 2 ? ERR_VALUE_OUT_OF_RANGE : err);
}

uint32_t djGetCdCoverPictureURLDotNet(int16_t nCdDriveIndex, int16_t nCoverSize, uint16_t *aDesc, int32_t nBufferLength)
{
	return cover(nCdDriveIndex, nCoverSize, ERR_CD_COVER_URL_NOT_AVAILABLE);
}

uint32_t djGetCdCoverPictureFileDotNet(int16_t nCdDriveIndex, int16_t nCoverSize, uint16_t *aDesc, int32_t nBufferLength)
{
	return cover(nCdDriveIndex, nCoverSize, ERR_CD_COVER_FILE_NOT_AVAILABLE);
}

/* --- ripping: each recorder rips a list of tracks (one for CdRippingStart), at the drive's speed times real time --- */

typedef struct {
	int count, cur, automation, single, silence_ms, running;
	int16_t tracks[CD_MAX_TRACKS];
	char *paths[CD_MAX_TRACKS], *single_path;
	int32_t range_start, range_end;
	int16_t range_units;
	int rs_rate, rs_channels, rs_bits;
	int norm;
	float norm_target, norm_below, norm_above;
	sound_t snd, all;   /* the track being ripped; the tracks ripped into a single file */
	int64_t t0;
	int perc;
} rip_t;

static rip_t g_rip[MAX_RECORDERS];

static rip_t *rip_of(int16_t nRecorder, recorder_t **r)
{
	*r = rec_get(nRecorder);
	return *r ? &g_rip[rec_index(*r)] : NULL;
}

int16_t djCdRippingSetRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int16_t nScaleUnits)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	if (!p) return ERR_INVALID_RECORDER;
	if (nScaleUnits < 0 || nScaleUnits > 4) return ERR_VALUE_OUT_OF_RANGE;
	if (nStartPosition < 0 || (nEndPosition > 0 && nEndPosition <= nStartPosition) || (nScaleUnits == 4 && nEndPosition > 100)) return ERR_INVALID_RANGE;
	p->range_start = nStartPosition;
	p->range_end = nEndPosition;
	p->range_units = nScaleUnits;
	return ERR_NOERROR;
}

int16_t djCdRippingSetResampleParams(int16_t nRecorder, int32_t nResampleFrequency, int32_t nResampleChannels, int16_t nResampleBitsPerSample)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	if (!p) return ERR_INVALID_RECORDER;
	if (nResampleFrequency < 0 || nResampleFrequency > 192000 || nResampleChannels < 0 || nResampleChannels > 8 ||
		(nResampleBitsPerSample && nResampleBitsPerSample != 8 && nResampleBitsPerSample != 16 && nResampleBitsPerSample != 24 && nResampleBitsPerSample != 32))
		return ERR_VALUE_OUT_OF_RANGE;
	p->rs_rate = nResampleFrequency;
	p->rs_channels = nResampleChannels;
	p->rs_bits = nResampleBitsPerSample;
	return ERR_NOERROR;
}

/* a track whose peak is below the lower level or above the upper one is brought to the target level (percentages of full scale) */
int16_t djCdRippingNormalizationEnable(int16_t nRecorder, int32_t bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	if (!p) return ERR_INVALID_RECORDER;
	if (bEnable && (fTargetLevelPerc <= 0 || fTargetLevelPerc > 100 || fBelowLevelPerc < 0 || fAboveLevelPerc > 100 || fBelowLevelPerc > fAboveLevelPerc))
		return ERR_VALUE_OUT_OF_RANGE;
	p->norm = bEnable != 0;
	p->norm_target = fTargetLevelPerc;
	p->norm_below = fBelowLevelPerc;
	p->norm_above = fAboveLevelPerc;
	return ERR_NOERROR;
}

static void rip_clear_list(rip_t *p)
{
	for (int i = 0; i < p->count; i++) free(p->paths[i]);
	free(p->single_path);
	free(p->snd.pcm);
	free(p->all.pcm);
	p->single_path = NULL;
	p->snd.pcm = p->all.pcm = NULL;
	p->all.frames = 0;
	p->count = p->cur = 0;
}

/* the track as the drive reads it: read offset, range, resampling and normalisation applied */
static int rip_read(rip_t *p, int track, sound_t *s)
{
	int err = sound_read_file(g_tracks[track].path, s);
	int64_t a, b, ch, n;
	static const double unit_ms[] = { 1, 1000, 60000, 3600000 };
	if (err) return err;
	ch = s->channels;
	if (g_offset) {
		float *o = calloc(s->frames * ch + 1, sizeof(float));
		for (int64_t i = 0; i < s->frames; i++)
			if (i + g_offset >= 0 && i + g_offset < s->frames) memcpy(o + i * ch, s->pcm + (i + g_offset) * ch, ch * sizeof(float));
		free(s->pcm);
		s->pcm = o;
	}
	if (p->range_units == 4) { a = s->frames * p->range_start / 100; b = p->range_end > 0 ? s->frames * p->range_end / 100 : s->frames; }
	else { a = (int64_t)(p->range_start * unit_ms[p->range_units] * s->rate / 1000); b = p->range_end > 0 ? (int64_t)(p->range_end * unit_ms[p->range_units] * s->rate / 1000) : s->frames; }
	if (b > s->frames) b = s->frames;
	if (a >= b) { free(s->pcm); s->pcm = NULL; return ERR_INVALID_RANGE; }
	memmove(s->pcm, s->pcm + a * ch, (b - a) * ch * sizeof(float));
	s->frames = b - a;
	if ((err = sound_convert(s, p->rs_rate, p->rs_channels))) return err;
	if (p->norm) {
		float peak = 0;
		n = s->frames * s->channels;
		for (int64_t i = 0; i < n; i++) if (fabsf(s->pcm[i]) > peak) peak = fabsf(s->pcm[i]);
		if (peak > 0 && (peak * 100 < p->norm_below || peak * 100 > p->norm_above))
			for (int64_t i = 0; i < n; i++) s->pcm[i] *= p->norm_target / 100 / peak;
	}
	return ERR_NOERROR;
}

/* the libsndfile subformat of the bits asked, for the formats that store PCM samples */
static int rip_subformat(int format, int bits)
{
	if (!bits || (format != ENC_WAV && format != ENC_AIFF && format != ENC_AU && format != ENC_CAF && format != ENC_W64 &&
		format != ENC_RAW && format != ENC_IRCAM && format != ENC_NIST && format != ENC_FLAC)) return 0;
	return bits == 8 ? (format == ENC_WAV || format == ENC_W64 || format == ENC_RAW ? SF_FORMAT_PCM_U8 : SF_FORMAT_PCM_S8)
		: bits == 16 ? SF_FORMAT_PCM_16 : bits == 24 ? SF_FORMAT_PCM_24 : SF_FORMAT_PCM_32;
}

/* the ripped sound becomes the recorder's recorded sound; the file takes the encoder settings for the ripping format */
static int rip_write(recorder_t *r, rip_t *p, const char *path, sound_t *s)
{
	enc_t e = g_enc[rec_index(r)];
	wopts_t o;
	int err, rate = s->rate, ch = s->channels, sub;
	struct stat st;
	pthread_mutex_lock(&r->lock);
	free(r->pcm);
	r->pcm = sound_part(s, 0, s->frames).pcm;
	r->frames = s->frames;
	r->rate = s->rate;
	r->channels = s->channels;
	pthread_mutex_unlock(&r->lock);
	e.format = g_cd_format[rec_index(r)];
	sub = rip_subformat(e.format, p->rs_bits);
	if (!(err = enc_options(&e, &rate, &ch, &o)) && !(err = sound_convert(s, rate, ch))) {
		if (sub) o.sub = (o.sub & SF_FORMAT_ENDMASK) | sub;
		err = sound_write_ex(path, &o, s);
	}
	fire_recorder_event(r, EV_CD_RIPPING_ENCODE_PERC, 100, 0, 0, 0);
	if (!err) fire_recorder_event(r, EV_CD_RIPPING_SIZE, 0, 0, stat(path, &st) == 0 ? st.st_size : 0, 0);
	return err;
}

static void rip_end(recorder_t *r, rip_t *p, int err)
{
	p->running = 0;
	g_ripping--;
	r->status = RECORD_STATUS_READY;
	if (p->automation) fire_recorder_event(r, EV_CD_RIPPING_AUTOMATION_STOP, p->cur, err, 0, 0);
}

/* starts the next track of the list */
static int rip_next(recorder_t *r, rip_t *p)
{
	int err;
	free(p->snd.pcm);
	p->snd.pcm = NULL;
	if (cd_check(0, p->tracks[p->cur], NULL)) return ERR_CD_INVALID_TRACK;
	if ((err = rip_read(p, p->tracks[p->cur], &p->snd))) return err;
	p->t0 = now_ms();
	p->perc = -1;
	fire_recorder_event(r, EV_CD_RIPPING_START, p->tracks[p->cur], 0, 0, 0);
	return ERR_NOERROR;
}

/* a track ripped into the single file follows the ones before, after the silence between tracks */
static void rip_append(rip_t *p)
{
	sound_t *a = &p->all, *s = &p->snd;
	int64_t gap;
	if (!a->pcm) { *a = *s; a->pcm = malloc(1); a->frames = 0; }
	sound_convert(s, a->rate, a->channels);
	gap = a->frames ? (int64_t)p->silence_ms * a->rate / 1000 : 0;
	a->pcm = realloc(a->pcm, sizeof(float) * ((a->frames + gap + s->frames) * a->channels + 1));
	memset(a->pcm + a->frames * a->channels, 0, sizeof(float) * gap * a->channels);
	memcpy(a->pcm + (a->frames + gap) * a->channels, s->pcm, sizeof(float) * s->frames * a->channels);
	a->frames += gap + s->frames;
}

static void rip_poll(void)
{
	for (int i = 0; i < MAX_RECORDERS; i++) {
		recorder_t *r = &g_rec[i];
		rip_t *p = &g_rip[i];
		int64_t done;
		int perc, err = ERR_NOERROR, speed = g_auto_speed ? CD_MAX_SPEED : g_speed;
		if (!p->running) continue;
		if (!r->used) { p->running = 0; g_ripping--; continue; }
		done = (now_ms() - p->t0) * p->snd.rate / 1000 * speed;
		perc = done >= p->snd.frames ? 100 : (int)(done * 100 / (p->snd.frames ? p->snd.frames : 1));
		if (perc != p->perc) {
			p->perc = perc;
			fire_recorder_event(r, EV_CD_RIPPING_EXTRACT_PERC, perc, 0, 0, 0);
			fire_recorder_event(r, EV_CD_RIPPING_PERC, perc, 0, 0, 0);
		}
		if (perc < 100) continue;
		if (p->norm) fire_recorder_event(r, EV_CD_RIPPING_NORM_PERC, 100, 0, 0, 0);
		if (p->single) rip_append(p);
		else err = rip_write(r, p, p->paths[p->cur], &p->snd);
		fire_recorder_event(r, EV_CD_RIPPING_STOP, p->tracks[p->cur], err, 0, 0);
		p->cur++;
		if (p->automation) fire_recorder_event(r, EV_CD_RIPPING_AUTOMATION_TOTAL_PERC, p->cur * 100 / p->count, 0, 0, 0);
		if (!err && p->cur < p->count && !(err = rip_next(r, p))) continue;
		if (!err && p->single) err = rip_write(r, p, p->single_path, &p->all);
		rip_end(r, p, err);
	}
}

/* the drive's one poller: the monitor and the ripping */
static void cd_poll(void)
{
	cd_monitor_poll();
	rip_poll();
}

static int16_t rip_start(recorder_t *r, rip_t *p)
{
	int err;
	if (r->status != RECORD_STATUS_READY) return ERR_RECORDER_BUSY;
	p->cur = 0;
	free(p->all.pcm);
	p->all.pcm = NULL;
	p->all.frames = 0;
	if (p->automation) fire_recorder_event(r, EV_CD_RIPPING_AUTOMATION_START, p->count, 0, 0, 0);
	if ((err = rip_next(r, p))) {
		if (p->automation) fire_recorder_event(r, EV_CD_RIPPING_AUTOMATION_STOP, 0, err, 0, 0);
		return err;
	}
	p->running = 1;
	g_ripping++;
	r->status = RECORD_STATUS_CD_RIPPING;
	engine_add_poller(cd_poll);
	return ERR_NOERROR;
}

int16_t djCdRippingStart(int16_t nRecorder, int16_t nCdDriveIndex, int16_t nTrackIndex, const char *strOutputPath)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	int err;
	if (!p) return ERR_INVALID_RECORDER;
	if ((err = cd_check(nCdDriveIndex, nTrackIndex, NULL))) return err;
	if (nTrackIndex < 0) return ERR_CD_INVALID_TRACK;
	if (p->running) return ERR_RECORDER_BUSY;
	rip_clear_list(p);
	p->automation = p->single = 0;
	p->tracks[0] = nTrackIndex;
	p->paths[0] = strdup(strOutputPath ? strOutputPath : "");
	p->count = 1;
	return rip_start(r, p);
}

int16_t djCdRippingStop(int16_t nRecorder)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	if (!p) return ERR_INVALID_RECORDER;
	if (!p->running) return ERR_INVALID_STATE;
	fire_recorder_event(r, EV_CD_RIPPING_STOP, p->tracks[p->cur], ERR_NOERROR, 0, 0);
	rip_end(r, p, ERR_NOERROR);
	return ERR_NOERROR;
}

int16_t djCdRippingAutomationInit(int16_t nRecorder, int16_t nCdDriveIndex, int32_t bSingleOutputFile, int32_t nSingleFileInterTrackSilence, const char *strSingleFileOutputPath)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	int err;
	if (!p) return ERR_INVALID_RECORDER;
	if ((err = cd_check(nCdDriveIndex, -1, NULL))) return err;
	if (p->running) return ERR_RECORDER_BUSY;
	if (nSingleFileInterTrackSilence < 0) return ERR_VALUE_OUT_OF_RANGE;
	rip_clear_list(p);
	p->automation = 1;
	p->single = bSingleOutputFile != 0;
	p->silence_ms = nSingleFileInterTrackSilence;
	p->single_path = strdup(strSingleFileOutputPath ? strSingleFileOutputPath : "");
	return ERR_NOERROR;
}

int16_t djCdRippingAutomationTrackAdd(int16_t nRecorder, int16_t nCdTrackIndex, const char *strOutputPath)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	int err;
	if (!p) return ERR_INVALID_RECORDER;
	if (!p->automation || p->running) return ERR_INVALID_STATE;
	if ((err = cd_check(0, nCdTrackIndex, NULL))) return err;
	if (nCdTrackIndex < 0 || p->count >= CD_MAX_TRACKS) return ERR_CD_INVALID_TRACK;
	p->tracks[p->count] = nCdTrackIndex;
	p->paths[p->count++] = strdup(strOutputPath ? strOutputPath : "");
	return ERR_NOERROR;
}

int16_t djCdRippingAutomationExec(int16_t nRecorder)
{
	recorder_t *r;
	rip_t *p = rip_of(nRecorder, &r);
	if (!p) return ERR_INVALID_RECORDER;
	if (!p->automation) return ERR_INVALID_STATE;
	if (!p->count) return ERR_LIST_EMPTY;
	if (p->running) return ERR_RECORDER_BUSY;
	return rip_start(r, p);
}
