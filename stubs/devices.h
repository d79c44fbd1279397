/* Engine stand-in: the stand-in devices, shared by devices*.c (and readable by the parts that capture from them). */
#ifndef DEVICES_H
#define DEVICES_H
#include "engine.h"

enum { FLOW_RENDER, FLOW_CAPTURE };                  /* enumCoreAudioDataFlows */
enum { WT_RENDER, WT_CAPTURE, WT_LOOPBACK };         /* enumWasapiDeviceTypes */
enum { DRV_DS, DRV_ASIO, DRV_BOTH_DS_FIRST, DRV_BOTH_ASIO_FIRST, DRV_WASAPI }; /* enumDriverTypes */
enum { ST_ACTIVE = 1, ST_DISABLED = 2, ST_NOTPRESENT = 4, ST_UNPLUGGED = 8 }; /* enumCoreAudioDeviceStates */
enum { CA_STATE_CHANGED, CA_ADDED, CA_REMOVED, CA_DEFAULT_CHANGE, CA_VOLUME_CHANGE, CA_VUMETER_CHANGE }; /* enumCoreAudioEvents */

#define ASIO_INPUTS 2
#define ASIO_OUTPUTS 4
#define EP_COUNT 3    /* Core Audio endpoints per data flow: an inactive one, then the active ones WASAPI lists */
#define EP_CHANNELS 2
#define EP_PARTS 3    /* enumCoreAudioRenderParts (capture devices use the first one: mic boost) */

/* a Core Audio endpoint: WASAPI devices are its active ones, in the same order */
typedef struct {
	const char *name;
	int type;      /* enumCoreAudioDeviceTypes */
	int state;     /* enumCoreAudioDeviceStates */
	int channels, rate;
	int parts;     /* has topology parts */
	int jack[4];   /* color (0x00bbggrr, -1 none), EPcxConnectionType, EPcxGeoLocation, ChannelMapping */
	float vol, ch_vol[EP_CHANNELS], part_db[EP_PARTS][EP_CHANNELS];
	int mute, part_mute[EP_PARTS];
} endpoint_t;

extern endpoint_t g_dev_ep[2][EP_COUNT];
extern int g_dev_driver_type; /* InitDriversType */

/* slot in g_dev_ep of the idx-th endpoint whose state is in mask, -1 when none; and back */
int dev_ep_slot(int flow, int mask, int idx);
int dev_ep_index(int flow, int mask, int slot);

/* volumes: the engine keeps a linear gain 0..1; callers see 0..100 in linear or logarithmic scale (enumVolumeScales) */
float dev_vol_out(float gain, int scale);
int dev_vol_in(float v, int scale, float *gain); /* ERR_VALUE_OUT_OF_RANGE when out of 0..100 or of the scales */

/* the stand-in input every capture delivers: the sound of the WAV named by ASR_STANDIN_INPUT, empty (silence) when unset */
const sound_t *dev_standin_input(void);
/* peak (or rms) 0..1 of a channel (-1: all) of the stand-in input over the len_ms before pos_ms of the capture */
float dev_input_level(int64_t pos_ms, int len_ms, int ch, int rms);
/* the same of a sound */
float dev_level(const sound_t *s, int64_t pos_ms, int len_ms, int ch, int rms);

/* ERR_NOERROR for an input device (GetInputDevicesCount's list) that can be opened, ERR_INVALID_INPUT_DEVICE otherwise */
int dev_input_check(int idx);
/* the time (now_ms) a WASAPI device of enumWasapiDeviceTypes started, -1 when stopped */
int64_t dev_wasapi_since(int idx, int type);

/* Core Audio events to the library's callback, with the device's index in the current enumeration */
void dev_core_event(int ev, int flow, int slot, int data3);
void dev_device_change(void);
/* a device's index in the Core Audio enumeration: -1 when the enumeration leaves it out, ERR_NOT_INITIALIZED before Enum */
int dev_core_index(int flow, int slot);

/* a fresh engine session (no recorder left) starts from the devices' initial state */
void dev_asio_reset(void);
void dev_wasapi_reset(int all);
void dev_core_reset(void);
int16_t djAsioGetDeviceChannelsCount(int16_t nDeviceIndex, int32_t bInputChannel);
int16_t djGetOutputDevice(int16_t nRecorder);

#endif
