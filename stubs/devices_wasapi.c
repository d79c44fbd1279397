/* Engine stand-in: WASAPI devices (WASAPIMan): the active endpoints, started shared or exclusive, listening,
 * and the WASAPI mixer of each recorder with the peak levels of its inputs. */
#include "devices.h"

_Static_assert(STANDIN_WASAPI_RENDER <= STANDIN_WASAPI_CAPTURE, "loopback devices use g_wasapi_started[0]");

static const int32_t excl_rates[] = { 44100, 48000, 88200, 96000 };

typedef struct { int rate, channels, latency; int64_t since; } wstream_t;
static wstream_t ws[3][STANDIN_WASAPI_CAPTURE];     /* by enumWasapiDeviceTypes */
static int render_started[STANDIN_WASAPI_RENDER];   /* render devices started for output */
static int listen_to[STANDIN_WASAPI_CAPTURE];       /* render device + 1 a capture device is heard on, 0 none */
#define MIX_MAX 8
static struct { int n; int16_t dev[MIX_MAX], type[MIX_MAX]; } wmix[MAX_RECORDERS];

/* a fresh session stops every device; a recorder slot not in use loses its mixer inputs */
void dev_wasapi_reset(int all)
{
	for (int i = 0; i < MAX_RECORDERS; i++) if (!g_rec[i].used) wmix[i].n = 0;
	if (!all) return;
	memset(g_wasapi_started, 0, sizeof g_wasapi_started);
	memset(render_started, 0, sizeof render_started);
	memset(listen_to, 0, sizeof listen_to);
}

static int count(int type) { return type == WT_CAPTURE ? STANDIN_WASAPI_CAPTURE : STANDIN_WASAPI_RENDER; }
static int *flag(int idx, int type) { return type == WT_RENDER ? &render_started[idx] : &g_wasapi_started[type == WT_CAPTURE][idx]; }
static int flow(int type) { return type == WT_CAPTURE ? FLOW_CAPTURE : FLOW_RENDER; }
static int slot(int idx, int type) { return dev_ep_slot(flow(type), ST_ACTIVE, idx); }
static endpoint_t *ep(int idx, int type) { return &g_dev_ep[flow(type)][slot(idx, type)]; }

#define DEV(i, t) if ((t) < WT_RENDER || (t) > WT_LOOPBACK) return ERR_VALUE_OUT_OF_RANGE; \
	if ((i) < 0 || (i) >= count(t)) return ERR_INVALID_DEVICE
#define STARTED(i, t) DEV(i, t); if (!*flag(i, t)) return ERR_WASAPI_DEVICE_NOT_STARTED

int64_t dev_wasapi_since(int idx, int type)
{
	if (type < WT_RENDER || type > WT_LOOPBACK || idx < 0 || idx >= count(type) || !*flag(idx, type)) return -1;
	return ws[type][idx].since;
}

int32_t djWasapiGetDevicesCount(int16_t nDeviceType)
{
	if (nDeviceType < WT_RENDER || nDeviceType > WT_LOOPBACK) return ERR_VALUE_OUT_OF_RANGE;
	return count(nDeviceType);
}

int32_t djWasapiGetDeviceDescDotNet(int16_t nDeviceIndex, int16_t nDeviceType, uint16_t *pBuffer, int32_t nBufferLength)
{
	DEV(nDeviceIndex, nDeviceType);
	put_wstr(pBuffer, nBufferLength, ep(nDeviceIndex, nDeviceType)->name);
	return ERR_NOERROR;
}

int32_t djWasapiGetDeviceChannelsCount(int16_t nDeviceIndex, int16_t nDeviceType)
{
	DEV(nDeviceIndex, nDeviceType);
	return ep(nDeviceIndex, nDeviceType)->channels;
}

/* exclusive mode takes the rates of excl_rates and up to the device's channels; shared mode only the mix format */
static int format_ok(endpoint_t *e, int32_t rate, int channels, int excl)
{
	int ok = 0;
	if (!excl) return rate == e->rate && channels == e->channels;
	for (int i = 0; i < 4; i++) ok |= excl_rates[i] == rate;
	return ok && channels >= 1 && channels <= e->channels;
}

int16_t djWasapiDeviceIsFormatSupported(int16_t nDeviceIndex, int16_t nDeviceType, int32_t nFrequency, int16_t nChannels, int32_t nExclusive)
{
	DEV(nDeviceIndex, nDeviceType);
	return (int16_t)format_ok(ep(nDeviceIndex, nDeviceType), nFrequency, nChannels, nExclusive);
}

int16_t djWasapiDeviceSharedFormatGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nFrequency, int16_t *nChannels, int32_t *nBitsPerSample)
{
	DEV(nDeviceIndex, nDeviceType);
	*nFrequency = ep(nDeviceIndex, nDeviceType)->rate;
	*nChannels = (int16_t)ep(nDeviceIndex, nDeviceType)->channels;
	*nBitsPerSample = 32; /* float samples */
	return ERR_NOERROR;
}

/* shared (bExclusive false): nFrequency unused, nChannels 0 for the device's channels else a channel count;
 * exclusive: nFrequency the rate, nChannels the channels */
int16_t djWasapiDeviceStart(int16_t nDeviceIndex, int16_t nDeviceType, int32_t nFrequency, int32_t nChannels, int32_t bExclusive, int32_t nBufferLengthMs, int32_t nBufferUpdateTimeMs)
{
	endpoint_t *e;
	wstream_t *w;
	DEV(nDeviceIndex, nDeviceType);
	e = ep(nDeviceIndex, nDeviceType);
	w = &ws[nDeviceType][nDeviceIndex];
	if (*flag(nDeviceIndex, nDeviceType)) return ERR_WASAPI_DEVICE_ALREADY_STARTED;
	if (bExclusive && !format_ok(e, nFrequency, nChannels, 1)) return ERR_UNSUPPORTED_AUDIO_FORMAT;
	w->rate = bExclusive ? nFrequency : e->rate;
	w->channels = bExclusive || nChannels > 0 ? nChannels : e->channels;
	w->latency = nBufferLengthMs > 0 ? nBufferLengthMs : 100;
	w->since = now_ms();
	*flag(nDeviceIndex, nDeviceType) = 1;
	return ERR_NOERROR;
}

int16_t djWasapiDeviceStop(int16_t nDeviceIndex, int16_t nDeviceType, int32_t bReset)
{
	STARTED(nDeviceIndex, nDeviceType);
	*flag(nDeviceIndex, nDeviceType) = 0;
	if (nDeviceType == WT_CAPTURE) listen_to[nDeviceIndex] = 0;
	return ERR_NOERROR;
}

int16_t djWasapiDeviceIsStarted(int16_t nDeviceIndex, int16_t nDeviceType)
{
	DEV(nDeviceIndex, nDeviceType);
	return (int16_t)*flag(nDeviceIndex, nDeviceType);
}

int16_t djWasapiDeviceLatencyGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nLatencyMs)
{
	STARTED(nDeviceIndex, nDeviceType);
	*nLatencyMs = ws[nDeviceType][nDeviceIndex].latency;
	return ERR_NOERROR;
}

/* volume and mute are the endpoint's: Core Audio sees the same, and hears of the change */
int16_t djWasapiDeviceVolumeGet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t nScaleType, float *fVolume)
{
	DEV(nDeviceIndex, nDeviceType);
	if (nScaleType != 0 && nScaleType != 1) return ERR_VALUE_OUT_OF_RANGE;
	*fVolume = dev_vol_out(ep(nDeviceIndex, nDeviceType)->vol, nScaleType);
	return ERR_NOERROR;
}

int16_t djWasapiDeviceVolumeSet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t nScaleType, float fVolume)
{
	int err;
	DEV(nDeviceIndex, nDeviceType);
	if ((err = dev_vol_in(fVolume, nScaleType, &ep(nDeviceIndex, nDeviceType)->vol))) return (int16_t)err;
	dev_core_event(CA_VOLUME_CHANGE, flow(nDeviceType), slot(nDeviceIndex, nDeviceType), -1);
	return ERR_NOERROR;
}

int16_t djWasapiDeviceMuteGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nMute)
{
	DEV(nDeviceIndex, nDeviceType);
	*nMute = ep(nDeviceIndex, nDeviceType)->mute;
	return ERR_NOERROR;
}

int16_t djWasapiDeviceMuteSet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t nMute)
{
	DEV(nDeviceIndex, nDeviceType);
	ep(nDeviceIndex, nDeviceType)->mute = nMute != 0;
	dev_core_event(CA_VOLUME_CHANGE, flow(nDeviceType), slot(nDeviceIndex, nDeviceType), -1);
	return ERR_NOERROR;
}

int16_t djWasapiDeviceCoreAudioIndexGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nIndexCoreAudio)
{
	int n;
	DEV(nDeviceIndex, nDeviceType);
	n = dev_core_index(flow(nDeviceType), slot(nDeviceIndex, nDeviceType));
	if (n < 0) return n == -1 ? ERR_NOT_FOUND : (int16_t)n;
	*nIndexCoreAudio = n;
	return ERR_NOERROR;
}

/* hearing a started capture device on a render device */
int16_t djWasapiListenCaptureDeviceStart(int16_t nInputDeviceIndex, int16_t nRenderDeviceIndex)
{
	STARTED(nInputDeviceIndex, WT_CAPTURE);
	DEV(nRenderDeviceIndex, WT_RENDER);
	if (listen_to[nInputDeviceIndex]) return ERR_WASAPI_DEVICE_ALREADY_STARTED;
	listen_to[nInputDeviceIndex] = nRenderDeviceIndex + 1;
	return ERR_NOERROR;
}

int16_t djWasapiListenCaptureDeviceStop(int16_t nInputDeviceIndex)
{
	DEV(nInputDeviceIndex, WT_CAPTURE);
	if (!listen_to[nInputDeviceIndex]) return ERR_WASAPI_DEVICE_NOT_STARTED;
	listen_to[nInputDeviceIndex] = 0;
	return ERR_NOERROR;
}

/* --- the WASAPI mixer of a recorder: started capture (or loopback) devices it mixes --- */

static int find(int r, int d, int t)
{
	for (int i = 0; i < wmix[r].n; i++) if (wmix[r].dev[i] == d && wmix[r].type[i] == t) return i;
	return -1;
}

#define REC(n) recorder_t *rec = rec_get(n); if (!rec) return ERR_INVALID_RECORDER; int r = rec_index(rec)
#define INPUT(i, t) DEV(i, t); if ((t) == WT_RENDER) return ERR_INVALID_DEVICE

int16_t djRecorderWasapiMixerAttachInput(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType)
{
	REC(nRecorder);
	INPUT(nDeviceIndex, nDeviceType);
	if (!*flag(nDeviceIndex, nDeviceType)) return ERR_WASAPI_DEVICE_NOT_STARTED;
	if (find(r, nDeviceIndex, nDeviceType) >= 0) return ERR_ALREADY_EXISTS;
	if (wmix[r].n == MIX_MAX) return ERR_NOT_ENOUGH_MEMORY;
	wmix[r].dev[wmix[r].n] = nDeviceIndex;
	wmix[r].type[wmix[r].n++] = nDeviceType;
	return ERR_NOERROR;
}

int16_t djRecorderWasapiMixerDetachInput(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType)
{
	int i;
	REC(nRecorder);
	INPUT(nDeviceIndex, nDeviceType);
	if ((i = find(r, nDeviceIndex, nDeviceType)) < 0) return ERR_NOT_FOUND;
	for (wmix[r].n--; i < wmix[r].n; i++) wmix[r].dev[i] = wmix[r].dev[i + 1], wmix[r].type[i] = wmix[r].type[i + 1];
	return ERR_NOERROR;
}

int16_t djRecorderWasapiMixerInputIsAttached(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nAttached)
{
	REC(nRecorder);
	INPUT(nDeviceIndex, nDeviceType);
	*nAttached = find(r, nDeviceIndex, nDeviceType) >= 0;
	return ERR_NOERROR;
}

int16_t djRecorderWasapiMixerAttachedInputCountGet(int16_t nRecorder, int32_t *nCount)
{
	REC(nRecorder);
	*nCount = wmix[r].n;
	return ERR_NOERROR;
}

int16_t djRecorderWasapiMixerAttachedInputInfoGet(int16_t nRecorder, int32_t nListIndex, int32_t *nDeviceIndex, int32_t *nDeviceType)
{
	REC(nRecorder);
	if (nListIndex < 0 || nListIndex >= wmix[r].n) return ERR_VALUE_OUT_OF_RANGE;
	*nDeviceIndex = wmix[r].dev[nListIndex];
	*nDeviceType = wmix[r].type[nListIndex];
	return ERR_NOERROR;
}

/* the levels of an attached input over its last nLengthInMs: one value, or left and right */
int16_t djRecorderWasapiMixerStreamPeakLevelsGet(int16_t nRecorder, int32_t nListIndex, int32_t *nDeviceIndex, int32_t *nDeviceType, intptr_t pPeakLevels, int32_t nLengthInMs, int32_t bRms, int32_t bStereo, int16_t nScaleType)
{
	float *out = (float *)pPeakLevels;
	int d, t;
	int64_t pos;
	REC(nRecorder);
	if (nListIndex < 0 || nListIndex >= wmix[r].n) return ERR_VALUE_OUT_OF_RANGE;
	d = *nDeviceIndex = wmix[r].dev[nListIndex];
	t = *nDeviceType = wmix[r].type[nListIndex];
	if (!*flag(d, t)) return ERR_WASAPI_DEVICE_NOT_STARTED;
	if (nLengthInMs <= 0 || !out || (nScaleType != 0 && nScaleType != 1)) return ERR_VALUE_OUT_OF_RANGE;
	pos = now_ms() - ws[t][d].since;
	for (int c = 0; c < (bStereo ? 2 : 1); c++)
		out[c] = dev_vol_out(dev_input_level(pos, nLengthInMs, bStereo ? c : -1, bRms), nScaleType);
	return ERR_NOERROR;
}
