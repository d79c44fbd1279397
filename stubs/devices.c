/* Engine stand-in: input devices (DirectSound and ASIO, as InitDriversType lists them), their channels, the mixer,
 * the output devices of the atomic mixing system, and what the device parts share (endpoints, volumes, the stand-in input). */
#include "devices.h"
#include <math.h>
#include <stdio.h>

int g_dev_driver_type;
static int driver_type_chosen; /* InitDriversType was called for the session to come */

/* a session lasts while the library keeps a recorder */
static int in_session(void)
{
	for (int i = 0; i < MAX_RECORDERS; i++) if (g_rec[i].used) return 1;
	return 0;
}

/* --- endpoints (Core Audio and WASAPI) --- */

#define EP(n, t, s, c, r, p, j0, j1, j2, j3) { n, t, s, c, r, p, { j0, j1, j2, j3 }, 1.0f, { 1.0f, 1.0f } }
static const endpoint_t ep_init[2][EP_COUNT] = {
	{ EP("Stand-in HDMI Output", 8, ST_UNPLUGGED, 2, 48000, 0, -1, 6, 11, 3),
	  EP("Stand-in Speakers", 1, ST_ACTIVE, 2, 48000, 1, 0x00ff00, 1, 1, 3),
	  EP("Stand-in Headphones", 3, ST_ACTIVE, 2, 44100, 0, 0x00ff00, 1, 2, 3) },
	{ EP("Stand-in Digital Input", 7, ST_DISABLED, 2, 48000, 0, -1, 5, 1, 3),
	  EP("Stand-in Microphone", 4, ST_ACTIVE, 2, 44100, 1, 0xff80ff, 1, 2, 3),
	  EP("Stand-in Line In", 2, ST_ACTIVE, 2, 44100, 0, 0xff8000, 1, 1, 3) },
};
endpoint_t g_dev_ep[2][EP_COUNT];

int dev_ep_slot(int flow, int mask, int idx)
{
	for (int s = 0; s < EP_COUNT && idx >= 0; s++)
		if ((g_dev_ep[flow][s].state & mask) && idx-- == 0) return s;
	return -1;
}

int dev_ep_index(int flow, int mask, int slot)
{
	int n = 0;
	if (slot < 0 || !(g_dev_ep[flow][slot].state & mask)) return -1;
	for (int s = 0; s < slot; s++) n += (g_dev_ep[flow][s].state & mask) != 0;
	return n;
}

/* the logarithmic scale: 0..100 positions spread over 40 dB */
float dev_vol_out(float gain, int scale)
{
	return scale ? 50.0f * log10f(1.0f + 99.0f * gain) : gain * 100.0f;
}

int dev_vol_in(float v, int scale, float *gain)
{
	if ((scale != 0 && scale != 1) || !(v >= 0 && v <= 100)) return ERR_VALUE_OUT_OF_RANGE;
	*gain = scale ? (powf(10.0f, v / 50.0f) - 1.0f) / 99.0f : v / 100.0f;
	return ERR_NOERROR;
}

const sound_t *dev_standin_input(void)
{
	static sound_t snd;
	static char path[1024];
	const char *p = getenv("ASR_STANDIN_INPUT");
	if (!p) p = "";
	if (strcmp(p, path)) {
		free(snd.pcm);
		if (!*p || sound_read_file(p, &snd) != ERR_NOERROR) memset(&snd, 0, sizeof snd);
		snprintf(path, sizeof path, "%s", p);
	}
	return &snd;
}

float dev_input_level(int64_t pos_ms, int len_ms, int ch, int rms)
{
	return dev_level(dev_standin_input(), pos_ms, len_ms, ch, rms);
}

float dev_level(const sound_t *s, int64_t pos_ms, int len_ms, int ch, int rms)
{
	double acc = 0;
	int64_t n = 0, b, e;
	if (!s->frames) return 0;
	if (ch >= s->channels) ch = s->channels - 1;
	b = (pos_ms - len_ms) * s->rate / 1000;
	e = pos_ms * s->rate / 1000;
	if (b < 0) b = 0;
	if (e > s->frames) e = s->frames;
	for (int64_t i = b; i < e; i++)
		for (int c = 0; c < s->channels; c++) {
			float v = fabsf(s->pcm[i * s->channels + c]);
			if (ch >= 0 && c != ch) continue;
			if (rms) acc += v * v, n++;
			else if (v > acc) acc = v;
		}
	return (float)(rms ? (n ? sqrt(acc / n) : 0) : acc);
}

void dev_device_change(void)
{
	if (g_cb_device_change) ((cb_void_t)g_cb_device_change)();
}

/* --- input devices: the DirectSound ones and the ASIO ones, in the order the driver type gives --- */

#define IN_MAX_CH 3
static const struct { const char *name; int channels; const char *ch[IN_MAX_CH]; int type[IN_MAX_CH]; } ds_in[STANDIN_INPUTS] = {
	{ "Stand-in Microphone", 2, { "Microphone", "Stereo Mix" }, { 1, 8 } },
	{ "Stand-in Line In", 3, { "Line In", "CD Audio", "Digital In" }, { 2, 5, 3 } },
};
/* state of the DirectSound inputs, then of the ASIO devices seen as inputs */
static struct { int disabled, def; int16_t vol[IN_MAX_CH]; } in_st[STANDIN_INPUTS + STANDIN_ASIO];

static int has_ds(void) { return g_dev_driver_type != DRV_ASIO; }
static int has_asio(void) { return g_dev_driver_type >= DRV_ASIO && g_dev_driver_type <= DRV_BOTH_ASIO_FIRST; }

/* the input of a list index: n for DirectSound input n, STANDIN_INPUTS + n for ASIO device n, -1 when none */
static int in_entry(int idx)
{
	int nd = has_ds() ? STANDIN_INPUTS : 0, na = has_asio() ? STANDIN_ASIO : 0;
	int asio_first = g_dev_driver_type == DRV_ASIO || g_dev_driver_type == DRV_BOTH_ASIO_FIRST;
	if (idx < 0 || idx >= nd + na) return -1;
	if (asio_first) return idx < na ? STANDIN_INPUTS + idx : idx - na;
	return idx < nd ? idx : STANDIN_INPUTS + idx - nd;
}

static int in_channels(int e) { return e < STANDIN_INPUTS ? ds_in[e].channels : ASIO_INPUTS; }

#define IN(idx) int e = in_entry(idx); if (e < 0) return ERR_INVALID_INPUT_DEVICE
#define IN_CH(idx, ch) IN(idx); if ((ch) < 0 || (ch) >= in_channels(e)) return ERR_INVALID_INPUT_CHANNEL

int dev_input_check(int idx)
{
	int e = in_entry(idx);
	return e < 0 || in_st[e].disabled ? ERR_INVALID_INPUT_DEVICE : ERR_NOERROR;
}

int16_t djGetInputDevicesCount(void)
{
	return (int16_t)((has_ds() ? STANDIN_INPUTS : 0) + (has_asio() ? STANDIN_ASIO : 0));
}

uint32_t djGetInputDeviceDescDotNet(int16_t nInputDevice, uint16_t *aDesc, int32_t nBufferLength)
{
	IN(nInputDevice);
	put_wstr(aDesc, nBufferLength, e < STANDIN_INPUTS ? ds_in[e].name : "Stand-in ASIO Device");
	return ERR_NOERROR;
}

int16_t djGetInputDeviceDriverType(int16_t nInputIndex)
{
	IN(nInputIndex);
	return e < STANDIN_INPUTS ? DRV_DS : DRV_ASIO;
}

int16_t djGetInputDeviceChannelsCount(int16_t nInputDevice)
{
	IN(nInputDevice);
	return (int16_t)in_channels(e);
}

uint32_t djGetInputDeviceChannelDescDotNet(int16_t nInputDevice, int16_t nInputChannel, uint16_t *aDesc, int32_t nBufferLength)
{
	char s[64];
	IN_CH(nInputDevice, nInputChannel);
	if (e < STANDIN_INPUTS) snprintf(s, sizeof s, "%s", ds_in[e].ch[nInputChannel]);
	else snprintf(s, sizeof s, "Stand-in ASIO Input %d", nInputChannel + 1);
	put_wstr(aDesc, nBufferLength, s);
	return ERR_NOERROR;
}

int16_t djGetInputDeviceChannelType(int16_t nInputDevice, int16_t nInputChannel)
{
	IN_CH(nInputDevice, nInputChannel);
	return (int16_t)(e < STANDIN_INPUTS ? ds_in[e].type[nInputChannel] : 10);
}

int16_t djGetInputDeviceChannelDefault(int16_t nInputDevice)
{
	IN(nInputDevice);
	return (int16_t)in_st[e].def;
}

int16_t djSetInputDeviceChannelDefault(int16_t nInputDevice, int16_t nInputChannel)
{
	IN_CH(nInputDevice, nInputChannel);
	in_st[e].def = nInputChannel;
	return ERR_NOERROR;
}

int16_t djGetInputDeviceChannelLevel(int16_t nInputDevice, int16_t nInputChannel)
{
	IN_CH(nInputDevice, nInputChannel);
	return in_st[e].vol[nInputChannel];
}

int16_t djSetInputDeviceChannelLevel(int16_t nInputDevice, int16_t nInputChannel, int16_t nVolume)
{
	IN_CH(nInputDevice, nInputChannel);
	if (nVolume < 0 || nVolume > 100) return ERR_VALUE_OUT_OF_RANGE;
	in_st[e].vol[nInputChannel] = nVolume;
	return ERR_NOERROR;
}

/* a disabled input can't be opened (dev_input_check); the change reaches OnDeviceChange */
int16_t djEnableInputDevice(int16_t nInputIndex, int32_t bEnable)
{
	IN(nInputIndex);
	if (in_st[e].disabled == !bEnable) return ERR_NOERROR;
	in_st[e].disabled = !bEnable;
	dev_device_change();
	return ERR_NOERROR;
}

int16_t djInitDriverType(int16_t nDriverType)
{
	if (nDriverType < DRV_DS || nDriverType > DRV_WASAPI) return ERR_INVALID_DRIVER_TYPE;
	g_dev_driver_type = nDriverType;
	driver_type_chosen = !in_session();
	return ERR_NOERROR;
}

/* ASIO devices in the input list */
int16_t djAsioDeviceGetIndexFromInput(int16_t nInputIndex)
{
	IN(nInputIndex);
	return e < STANDIN_INPUTS ? ERR_INVALID_INPUT_DEVICE : (int16_t)(e - STANDIN_INPUTS);
}

int16_t djAsioGetDeviceInputIndex(int16_t nDeviceIndex)
{
	if (nDeviceIndex < 0 || nDeviceIndex >= STANDIN_ASIO) return ERR_ASIO_INVALID_DEVICE;
	for (int i = 0, n = djGetInputDevicesCount(); i < n; i++)
		if (in_entry(i) == STANDIN_INPUTS + nDeviceIndex) return (int16_t)i;
	return ERR_ASIO_SYSTEM_NOT_INITIALIZED;
}

int16_t djEnumInputFormats(void) { return ERR_NOERROR; }

/* --- the mixer: a volume (0..100) and a mute for each line it has --- */

#define MIX_LINES ((1 << 3) | (1 << 6) | (1 << 9) | (1 << 10) | (1 << 12) | (1 << 15)) /* enumComponentTypes it has */
static struct { int32_t vol[18]; int mute[18]; } mix[STANDIN_MIXERS];

static int mix_check(int i, int t)
{
	if (i < 0 || i >= STANDIN_MIXERS) return ERR_INVALID_MIXER;
	if (t < 0 || t >= 18) return ERR_VALUE_OUT_OF_RANGE;
	return MIX_LINES & (1 << t) ? ERR_NOERROR : ERR_NOT_FOUND;
}

#define MIX(i, t) int err_ = mix_check(i, t); if (err_) return (int16_t)err_

int32_t djGetMixersCount(void) { return STANDIN_MIXERS; }

uint32_t djGetMixerDescDotNet(int16_t nMixerIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	if (nMixerIndex < 0 || nMixerIndex >= STANDIN_MIXERS) return (uint32_t)ERR_INVALID_MIXER;
	put_wstr(aDesc, nBufferLength, "Stand-in Mixer");
	return ERR_NOERROR;
}

int16_t djMixerVolumeGet(int16_t nIndex, int16_t nComponentType, int32_t *nValue)
{
	MIX(nIndex, nComponentType);
	*nValue = mix[nIndex].vol[nComponentType];
	return ERR_NOERROR;
}

int16_t djMixerVolumeSet(int16_t nIndex, int16_t nComponentType, int32_t nValue)
{
	MIX(nIndex, nComponentType);
	if (nValue < 0 || nValue > 100) return ERR_VALUE_OUT_OF_RANGE;
	mix[nIndex].vol[nComponentType] = nValue;
	return ERR_NOERROR;
}

int16_t djMixerMuteGet(int16_t nIndex, int16_t nComponentType, int32_t *bMute)
{
	MIX(nIndex, nComponentType);
	*bMute = mix[nIndex].mute[nComponentType];
	return ERR_NOERROR;
}

int16_t djMixerMuteSet(int16_t nIndex, int16_t nComponentType, int32_t bMute)
{
	MIX(nIndex, nComponentType);
	mix[nIndex].mute[nComponentType] = bMute != 0;
	return ERR_NOERROR;
}

/* --- output devices: the active render endpoints; each player sends its sound to one --- */

static struct { int disabled; } out_st[STANDIN_OUTPUTS];
static int out_of[MAX_RECORDERS];

#define OUT(i) if ((i) < 0 || (i) >= STANDIN_OUTPUTS) return ERR_INVALID_DS_CARD


int32_t djGetOutputsCount(void) { return STANDIN_OUTPUTS; }

uint32_t djGetOutputDescDotNet(int16_t nOutputIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	OUT(nOutputIndex);
	put_wstr(aDesc, nBufferLength, g_dev_ep[FLOW_RENDER][dev_ep_slot(FLOW_RENDER, ST_ACTIVE, nOutputIndex)].name);
	return ERR_NOERROR;
}

int16_t djEnableOutputDevice(int16_t nOutputIndex, int32_t bEnable)
{
	OUT(nOutputIndex);
	if (out_st[nOutputIndex].disabled == !bEnable) return ERR_NOERROR;
	out_st[nOutputIndex].disabled = !bEnable;
	dev_device_change();
	return ERR_NOERROR;
}

int16_t djOutputDisconnectSyncEnable(int16_t nOutputIndex, int32_t bEnable)
{
	OUT(nOutputIndex); /* the stand-in outputs never get disconnected */
	return ERR_NOERROR;
}

int16_t djChangeOutputDevice(int16_t nRecorder, int16_t nOutputIndex)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_PLAYER;
	OUT(nOutputIndex);
	if (out_st[nOutputIndex].disabled) return ERR_INVALID_STATE;
	out_of[rec_index(r)] = nOutputIndex;
	return ERR_NOERROR;
}

int16_t djGetOutputDevice(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	return r ? (int16_t)out_of[rec_index(r)] : ERR_INVALID_PLAYER;
}

int16_t djGetDirectSoundVersion(int16_t nRecorder) { return rec_get(nRecorder) ? 9 : ERR_INVALID_PLAYER; }

/* --- engine session: InitRecordingSystem calls these before it adds its recorder --- */

int16_t djInitOutputsEx(int32_t nValue, int32_t nValue2, int32_t nValue3)
{
	for (int i = 0; i < MAX_RECORDERS; i++) if (!g_rec[i].used) out_of[i] = 0;
	return ERR_NOERROR;
}

static void dev_reset(void)
{
	if (!driver_type_chosen) g_dev_driver_type = DRV_DS;
	driver_type_chosen = 0;
	memcpy(g_dev_ep, ep_init, sizeof g_dev_ep);
	memset(in_st, 0, sizeof in_st);
	for (int e = 0; e < STANDIN_INPUTS + STANDIN_ASIO; e++)
		for (int c = 0; c < IN_MAX_CH; c++) in_st[e].vol[c] = 100;
	memset(out_st, 0, sizeof out_st);
	for (int m = 0; m < STANDIN_MIXERS; m++)
		for (int t = 0; t < 18; t++) mix[m].vol[t] = 100, mix[m].mute[t] = 0;
	dev_wasapi_reset(1);
	dev_asio_reset();
	dev_core_reset();
}

static void __attribute__((constructor)) dev_load(void) { dev_reset(); }

int16_t djInitInputsEx(int32_t nValue)
{
	if (in_session()) dev_wasapi_reset(0);
	else dev_reset();
	return ERR_NOERROR;
}
