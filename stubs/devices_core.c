/* Engine stand-in: Core Audio endpoints (CoreAudioDevicesMan): enumeration by state, defaults per role, volumes and mute,
 * topology parts, jacks, peak meters, and the events they raise (OnCoreAudioEvents, OnDeviceChange). */
#include "devices.h"
#include "sound.h"
#include <math.h>
#include <stdio.h>

#define CARD "Stand-in Sound Card"

static int ca_mask;        /* the state mask of the enumeration; 0 before Enum and after Free */
static int ca_vu;          /* VU notifications on */
static int ca_def[2][3];   /* default endpoint slot per data flow and enumCoreAudioRoles */
static float ca_vu_last[2][EP_COUNT];
static int64_t ca_vu_time;
/* topology parts: level range and stepping in dB, render parts (CD audio, mic, line in) then the capture one (mic boost) */
static const float part_range[2][3] = { { -34.5f, 12.0f, 1.5f }, { 0.0f, 30.0f, 10.0f } };

void dev_core_reset(void)
{
	ca_mask = ca_vu = 0;
	for (int f = 0; f < 2; f++)
		for (int r = 0; r < 3; r++) ca_def[f][r] = dev_ep_slot(f, ST_ACTIVE, 0);
}

int dev_core_index(int flow, int slot) { return ca_mask ? dev_ep_index(flow, ca_mask, slot) : ERR_NOT_INITIALIZED; }

/* nData1 the data flow, nData2 the device's index, nData3 what the event adds */
void dev_core_event(int ev, int flow, int slot, int data3)
{
	int idx = dev_core_index(flow, slot);
	if (g_cb_core_audio && idx >= 0) ((cb_int4_t)g_cb_core_audio)(ev, flow, idx, data3);
}

/* an enumerated endpoint; volumes, meters and parts need an active one */
static int ep_get(int flow, int idx, int active, endpoint_t **e, int *slot)
{
	int s;
	if (!ca_mask) return ERR_NOT_INITIALIZED;
	if (flow != FLOW_RENDER && flow != FLOW_CAPTURE) return ERR_VALUE_OUT_OF_RANGE;
	if ((s = dev_ep_slot(flow, ca_mask, idx)) < 0) return ERR_INVALID_DEVICE;
	if (active && !(g_dev_ep[flow][s].state & ST_ACTIVE)) return ERR_WASAPI_VOLUME_UNAVAIL;
	*e = &g_dev_ep[flow][s];
	*slot = s;
	return ERR_NOERROR;
}

#define EP(f, i, act) endpoint_t *e; int s, err_ = ep_get(f, i, act, &e, &s); if (err_) return (int16_t)err_
#define CH(c) if ((c) < 0 || (c) >= e->channels) return ERR_VALUE_OUT_OF_RANGE
#define SCALE(t) if ((t) != 0 && (t) != 1) return ERR_VALUE_OUT_OF_RANGE

int16_t djCoreAudioDevicesEnum(int16_t nStateMask)
{
	if (nStateMask < 1 || nStateMask > 15) return ERR_VALUE_OUT_OF_RANGE;
	ca_mask = nStateMask;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesFree(void)
{
	ca_mask = ca_vu = 0;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesCountGet(int16_t nDataFlow, int16_t *nDevicesCount)
{
	int16_t n = 0;
	if (!ca_mask) return ERR_NOT_INITIALIZED;
	if (nDataFlow != FLOW_RENDER && nDataFlow != FLOW_CAPTURE) return ERR_VALUE_OUT_OF_RANGE;
	while (dev_ep_slot(nDataFlow, ca_mask, n) >= 0) n++;
	*nDevicesCount = n;
	return ERR_NOERROR;
}

/* enumCoreAudioDeviceNames: composite, description, sound card */
int32_t djCoreAudioDevicesDescGetDotNet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nTypeOfName, uint16_t *chars, uint32_t sz)
{
	char n[128];
	EP(nDataFlow, nDeviceIndex, 0);
	if (nTypeOfName < 0 || nTypeOfName > 2) return ERR_VALUE_OUT_OF_RANGE;
	snprintf(n, sizeof n, nTypeOfName == 0 ? "%s (" CARD ")" : "%s", nTypeOfName == 2 ? CARD : e->name);
	put_wstr(chars, (int32_t)sz, n);
	return ERR_NOERROR;
}

int32_t djCoreAudioDevicesGuidGetDotNet(int16_t nDataFlow, int32_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	char g[64];
	EP(nDataFlow, nDeviceIndex, 0);
	snprintf(g, sizeof g, "{0.0.%d.00000000}.{5354414e-4449-4e00-%04d-%012d}", nDataFlow, nDataFlow, s);
	put_wstr(chars, (int32_t)sz, g);
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesStatusGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nDeviceState)
{
	EP(nDataFlow, nDeviceIndex, 0);
	*nDeviceState = (int16_t)e->state;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesTypeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nType)
{
	EP(nDataFlow, nDeviceIndex, 0);
	*nType = (int16_t)e->type;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesDefaultGet(int16_t nDataFlow, int16_t nRole, int32_t *nDeviceIndex)
{
	int idx;
	if (!ca_mask) return ERR_NOT_INITIALIZED;
	if (nDataFlow != FLOW_RENDER && nDataFlow != FLOW_CAPTURE) return ERR_VALUE_OUT_OF_RANGE;
	if (nRole < 0 || nRole > 2) return ERR_VALUE_OUT_OF_RANGE;
	if ((idx = dev_ep_index(nDataFlow, ca_mask, ca_def[nDataFlow][nRole])) < 0) return ERR_NOT_FOUND;
	*nDeviceIndex = idx;
	return ERR_NOERROR;
}

/* only an active device can be the default; the change reaches OnCoreAudioEvents (nData3 the role) and OnDeviceChange */
int16_t djCoreAudioDevicesDefaultSet(int16_t nDataFlow, int16_t nRole, int32_t nDeviceIndex)
{
	EP(nDataFlow, nDeviceIndex, 0);
	if (nRole < 0 || nRole > 2) return ERR_VALUE_OUT_OF_RANGE;
	if (!(e->state & ST_ACTIVE)) return ERR_INVALID_STATE;
	if (ca_def[nDataFlow][nRole] == s) return ERR_NOERROR;
	ca_def[nDataFlow][nRole] = s;
	dev_core_event(CA_DEFAULT_CHANGE, nDataFlow, s, nRole);
	dev_device_change();
	return ERR_NOERROR;
}

/* there's no Control Panel here */
int16_t djCoreAudioDevicesDisplaySoundApplet(const char *strOptionalParams) { return ERR_INVALID_PLATFORM; }

/* --- master and channel volumes, mute: changes reach OnCoreAudioEvents (nData3 the channel, -1 master and mute) --- */

int16_t djCoreAudioDevicesMasterVolumeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nScaleType, float *fVolumeLevel, float *fLevelMinIndB, float *fLevelMaxIndB, float *fVolumeIncrementIndB)
{
	EP(nDataFlow, nDeviceIndex, 1);
	SCALE(nScaleType);
	*fVolumeLevel = dev_vol_out(e->vol, nScaleType);
	*fLevelMinIndB = nDataFlow == FLOW_RENDER ? -64.0f : -12.0f;
	*fLevelMaxIndB = nDataFlow == FLOW_RENDER ? 0.0f : 30.0f;
	*fVolumeIncrementIndB = 0.5f;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesMasterVolumeSet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nScaleType, float fVolumeLevel)
{
	EP(nDataFlow, nDeviceIndex, 1);
	if ((err_ = dev_vol_in(fVolumeLevel, nScaleType, &e->vol))) return (int16_t)err_;
	dev_core_event(CA_VOLUME_CHANGE, nDataFlow, s, -1);
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesMuteGet(int16_t nDataFlow, int32_t nDeviceIndex, int32_t *bMute)
{
	EP(nDataFlow, nDeviceIndex, 1);
	*bMute = e->mute;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesMuteSet(int16_t nDataFlow, int32_t nDeviceIndex, int32_t bMute)
{
	EP(nDataFlow, nDeviceIndex, 1);
	e->mute = bMute != 0;
	dev_core_event(CA_VOLUME_CHANGE, nDataFlow, s, -1);
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesChannelCountGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nChannelsCount)
{
	EP(nDataFlow, nDeviceIndex, 1);
	*nChannelsCount = (int16_t)e->channels;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesChannelVolumeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, int16_t nScaleType, float *fVolumeLevel)
{
	EP(nDataFlow, nDeviceIndex, 1);
	CH(nChannel);
	SCALE(nScaleType);
	*fVolumeLevel = dev_vol_out(e->ch_vol[nChannel], nScaleType);
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesChannelVolumeSet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, int16_t nScaleType, float fVolumeLevel)
{
	EP(nDataFlow, nDeviceIndex, 1);
	CH(nChannel);
	if ((err_ = dev_vol_in(fVolumeLevel, nScaleType, &e->ch_vol[nChannel]))) return (int16_t)err_;
	dev_core_event(CA_VOLUME_CHANGE, nDataFlow, s, nChannel);
	return ERR_NOERROR;
}

/* --- topology parts: the microphone boost of capture devices, the inputs mixed into render devices --- */

static int part_get(int flow, int idx, int part, endpoint_t **e)
{
	int s, err = ep_get(flow, idx, 1, e, &s);
	if (err) return err;
	if (part < 0 || part >= (flow == FLOW_CAPTURE ? 1 : EP_PARTS)) return ERR_VALUE_OUT_OF_RANGE;
	return (*e)->parts ? ERR_NOERROR : ERR_NOT_FOUND;
}

#define PART(f, i, p) endpoint_t *e; int err_ = part_get(f, i, p, &e); if (err_) return (int16_t)err_

static int16_t part_count(int flow, int32_t idx, int16_t part, int16_t *n)
{
	PART(flow, idx, part);
	*n = (int16_t)e->channels;
	return ERR_NOERROR;
}

static int16_t part_vol_get(int flow, int32_t idx, int16_t part, int16_t c, float *db, float *mn, float *mx, float *step)
{
	PART(flow, idx, part);
	CH(c);
	*db = e->part_db[part][c];
	*mn = part_range[flow][0];
	*mx = part_range[flow][1];
	*step = part_range[flow][2];
	return ERR_NOERROR;
}

static int16_t part_vol_set(int flow, int32_t idx, int16_t part, int16_t c, float db)
{
	PART(flow, idx, part);
	CH(c);
	if (!(db >= part_range[flow][0] && db <= part_range[flow][1])) return ERR_VALUE_OUT_OF_RANGE;
	e->part_db[part][c] = db;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesCapturePartChannelCountGet(int32_t nDeviceIndex, int16_t nPartId, int16_t *nChannelsCount)
{
	return part_count(FLOW_CAPTURE, nDeviceIndex, nPartId, nChannelsCount);
}

int16_t djCoreAudioDevicesCapturePartChannelVolumeGet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float *fLevelIndB, float *fRangeMinIndB, float *fRangeMaxIndB, float *fSteppingIndB)
{
	return part_vol_get(FLOW_CAPTURE, nDeviceIndex, nPartId, nChannel, fLevelIndB, fRangeMinIndB, fRangeMaxIndB, fSteppingIndB);
}

int16_t djCoreAudioDevicesCapturePartChannelVolumeSet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float fLevelIndB)
{
	return part_vol_set(FLOW_CAPTURE, nDeviceIndex, nPartId, nChannel, fLevelIndB);
}

int16_t djCoreAudioDevicesRenderPartChannelCountGet(int32_t nDeviceIndex, int16_t nPartId, int16_t *nChannelsCount)
{
	return part_count(FLOW_RENDER, nDeviceIndex, nPartId, nChannelsCount);
}

int16_t djCoreAudioDevicesRenderPartChannelVolumeGet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float *fLevelIndB, float *fRangeMinIndB, float *fRangeMaxIndB, float *fSteppingIndB)
{
	return part_vol_get(FLOW_RENDER, nDeviceIndex, nPartId, nChannel, fLevelIndB, fRangeMinIndB, fRangeMaxIndB, fSteppingIndB);
}

int16_t djCoreAudioDevicesRenderPartChannelVolumeSet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float fLevelIndB)
{
	return part_vol_set(FLOW_RENDER, nDeviceIndex, nPartId, nChannel, fLevelIndB);
}

int16_t djCoreAudioDevicesRenderPartMuteGet(int32_t nDeviceIndex, int16_t nPartId, int32_t *bMute)
{
	PART(FLOW_RENDER, nDeviceIndex, nPartId);
	*bMute = e->part_mute[nPartId];
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesRenderPartMuteSet(int32_t nDeviceIndex, int16_t nPartId, int32_t bMute)
{
	PART(FLOW_RENDER, nDeviceIndex, nPartId);
	e->part_mute[nPartId] = bMute != 0;
	return ERR_NOERROR;
}

/* --- jacks: one for each device --- */

int16_t djCoreAudioDevicesJackCountGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nJacksCount)
{
	EP(nDataFlow, nDeviceIndex, 0);
	*nJacksCount = 1;
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesJackDescriptorGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nJackIndex, KSJACK_DESCRIPTION_DLL *descDll)
{
	EP(nDataFlow, nDeviceIndex, 0);
	if (nJackIndex != 0) return ERR_VALUE_OUT_OF_RANGE;
	descDll->color = e->jack[0];
	descDll->ConnectionType = e->jack[1];
	descDll->GeoLocation = e->jack[2];
	descDll->ChannelMapping = e->jack[3];
	descDll->GenLocation = 0;
	descDll->PortConnection = 0;
	descDll->IsConnected = !(e->state & ST_UNPLUGGED);
	return ERR_NOERROR;
}

/* --- peak meters: a capture device delivers the stand-in input while WASAPI captures from it; a render device, the
 * recorded sounds that play on its output at their positions (the loudest when several do) --- */

static float peak(int flow, int slot, int ch)
{
	int64_t since;
	float p = 0;
	for (int i = 0; flow == FLOW_RENDER && i < MAX_RECORDERS; i++) {
		recorder_t *r = &g_rec[i];
		double pos = djGetOutputDevice(i) == dev_ep_index(FLOW_RENDER, ST_ACTIVE, slot) ? snd_play_pos(i) : -1;
		if (pos < 0) continue;
		pthread_mutex_lock(&r->lock);
		p = fmaxf(p, dev_level(&(sound_t){ r->pcm, r->frames, r->rate, r->channels }, (int64_t)pos, 100, ch, 0));
		pthread_mutex_unlock(&r->lock);
	}
	if (flow != FLOW_CAPTURE) return p;
	since = dev_wasapi_since(dev_ep_index(FLOW_CAPTURE, ST_ACTIVE, slot), WT_CAPTURE);
	return since < 0 ? 0 : dev_input_level(now_ms() - since, 100, ch, 0);
}

int16_t djCoreAudioDevicesVuMeterMasterPeakValueGet(int16_t nDataFlow, int32_t nDeviceIndex, float *fPeakValue)
{
	EP(nDataFlow, nDeviceIndex, 1);
	*fPeakValue = peak(nDataFlow, s, -1);
	return ERR_NOERROR;
}

int16_t djCoreAudioDevicesVuMeterChannelPeakValueGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, float *fPeakValue)
{
	EP(nDataFlow, nDeviceIndex, 1);
	CH(nChannel);
	*fPeakValue = peak(nDataFlow, s, nChannel);
	return ERR_NOERROR;
}

/* run by ConsoleWait: each 50 ms, a changed master peak reaches OnCoreAudioEvents (nData3 the peak in percent) */
static void vu_poll(void)
{
	if (!ca_vu || !ca_mask || now_ms() - ca_vu_time < 50) return;
	ca_vu_time = now_ms();
	for (int f = 0; f < 2; f++)
		for (int s = 0; s < EP_COUNT; s++) {
			float p = peak(f, s, -1);
			if (!(g_dev_ep[f][s].state & ST_ACTIVE) || fabsf(p - ca_vu_last[f][s]) < 0.01f) continue;
			ca_vu_last[f][s] = p;
			dev_core_event(CA_VUMETER_CHANGE, f, s, (int)lrintf(p * 100));
		}
}

int16_t djCoreAudioDevicesVuMeterEnableNotifications(int32_t bEnable)
{
	if (!ca_mask) return ERR_NOT_INITIALIZED;
	ca_vu = bEnable != 0;
	memset(ca_vu_last, 0, sizeof ca_vu_last);
	engine_add_poller(vu_poll);
	return ERR_NOERROR;
}
