/* Engine stand-in: the ASIO device (ASIOMan), with ASIO_INPUTS inputs and ASIO_OUTPUTS outputs. */
#include "devices.h"
#include <stdio.h>

static const int32_t rates[] = { 44100, 48000, 88200, 96000 };
#define RATES ((int)(sizeof rates / sizeof rates[0]))

static struct {
	int32_t rate;
	int mode;
	int listen;           /* 0 off, 1 listening, 2 paused */
	int mix_stereo, mono_mode;
	float master[2], vol[2][ASIO_OUTPUTS], amp[ASIO_INPUTS]; /* [0] outputs, [1] inputs */
} as[STANDIN_ASIO];

void dev_asio_reset(void)
{
	memset(as, 0, sizeof as);
	for (int d = 0; d < STANDIN_ASIO; d++) {
		g_asio_started[d] = 0;
		as[d].rate = rates[0];
		as[d].master[0] = as[d].master[1] = 1.0f;
		for (int c = 0; c < ASIO_OUTPUTS; c++) as[d].vol[0][c] = as[d].vol[1][c] = 1.0f;
		for (int c = 0; c < ASIO_INPUTS; c++) as[d].amp[c] = 1.0f;
	}
}


static int chans(int in) { return in ? ASIO_INPUTS : ASIO_OUTPUTS; }

#define DEV(d) if ((d) < 0 || (d) >= STANDIN_ASIO) return ERR_ASIO_INVALID_DEVICE
#define CH(d, c, in) DEV(d); if ((c) < 0 || (c) >= chans(in)) return ERR_ASIO_INVALID_CHANNEL
#define STARTED(d) DEV(d); if (!g_asio_started[d]) return ERR_ASIO_DEVICE_NOT_STARTED

int16_t djAsioGetDevicesCount(void) { return STANDIN_ASIO; }

int32_t djAsioGetDeviceDescDotNet(int16_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	DEV(nDeviceIndex);
	put_wstr(chars, (int32_t)sz, "Stand-in ASIO Device");
	return ERR_NOERROR;
}

int32_t djAsioGetDeviceDriverNameDotNet(int16_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	DEV(nDeviceIndex);
	put_wstr(chars, (int32_t)sz, "StandinAsio64.dll");
	return ERR_NOERROR;
}

int16_t djAsioGetDeviceChannelsCount(int16_t nDeviceIndex, int32_t bInputChannel)
{
	DEV(nDeviceIndex);
	return (int16_t)chans(bInputChannel);
}

int32_t djAsioGetDeviceChannelDescDotNet(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, uint16_t *chars, uint32_t sz)
{
	char s[64];
	CH(nDeviceIndex, nChannelIndex, bInputChannel);
	snprintf(s, sizeof s, "Stand-in ASIO %s %d", bInputChannel ? "Input" : "Output", nChannelIndex + 1);
	put_wstr(chars, (int32_t)sz, s);
	return ERR_NOERROR;
}

int16_t djAsioShowControlPanel(int16_t nDeviceIndex)
{
	DEV(nDeviceIndex);
	return ERR_ASIO_CPANEL_NOT_AVAILABLE;
}

/* nSampleRate 0 keeps the current rate; the channel mode (enumAsioChannelModes) routes to outputs from nOutputChannelFirst */
int16_t djAsioDeviceStart(int16_t nDeviceIndex, int32_t nSampleRate, int16_t nChannelMode, int16_t nOutputChannelFirst)
{
	int ok = !nSampleRate;
	DEV(nDeviceIndex);
	if (g_asio_started[nDeviceIndex]) return ERR_ASIO_DEVICE_ALREADY_STARTED;
	for (int i = 0; i < RATES; i++) ok |= rates[i] == nSampleRate;
	if (!ok) return ERR_ASIO_CANNOT_START_DEVICE;
	if (nChannelMode < 0 || nChannelMode > 2) return ERR_VALUE_OUT_OF_RANGE;
	if (nOutputChannelFirst < 0 || nOutputChannelFirst + (nChannelMode ? 1 : 0) >= ASIO_OUTPUTS) return ERR_ASIO_INVALID_CHANNEL;
	if (nSampleRate) as[nDeviceIndex].rate = nSampleRate;
	as[nDeviceIndex].mode = nChannelMode;
	g_asio_started[nDeviceIndex] = 1;
	return ERR_NOERROR;
}

int16_t djAsioDeviceStop(int16_t nDeviceIndex)
{
	STARTED(nDeviceIndex);
	g_asio_started[nDeviceIndex] = 0;
	as[nDeviceIndex].listen = 0;
	return ERR_NOERROR;
}

int16_t djAsioDeviceIsStarted(int16_t nDeviceIndex)
{
	DEV(nDeviceIndex);
	return (int16_t)g_asio_started[nDeviceIndex];
}

int16_t djAsioDeviceRatesCountGet(int16_t nDeviceIndex, int32_t *nCount)
{
	DEV(nDeviceIndex);
	*nCount = RATES;
	return ERR_NOERROR;
}

int16_t djAsioDeviceRateGet(int16_t nDeviceIndex, int32_t nSampleRateIndex, int32_t *nRate)
{
	DEV(nDeviceIndex);
	if (nSampleRateIndex < 0 || nSampleRateIndex >= RATES) return ERR_VALUE_OUT_OF_RANGE;
	*nRate = rates[nSampleRateIndex];
	return ERR_NOERROR;
}

int16_t djAsioDeviceRateCurrGet(int16_t nDeviceIndex, int32_t *nRate)
{
	DEV(nDeviceIndex);
	*nRate = as[nDeviceIndex].rate;
	return ERR_NOERROR;
}

/* in samples: the started device's buffers hold 10 ms; output goes through two of them */
int32_t djAsioGetDeviceLatency(int16_t nDeviceIndex, int32_t bInputChannel)
{
	STARTED(nDeviceIndex);
	return as[nDeviceIndex].rate / 100 * (bInputChannel ? 1 : 2);
}

/* volumes: errors travel as negative values */
float djAsioGetDeviceMasterVolume(int16_t nDeviceIndex, int32_t bInputChannel, int16_t nScaleType)
{
	DEV(nDeviceIndex);
	if (nScaleType != 0 && nScaleType != 1) return ERR_VALUE_OUT_OF_RANGE;
	return dev_vol_out(as[nDeviceIndex].master[bInputChannel != 0], nScaleType);
}

int16_t djAsioSetDeviceMasterVolume(int16_t nDeviceIndex, int32_t bInputChannel, float fVolume, int16_t nScaleType)
{
	DEV(nDeviceIndex);
	return (int16_t)dev_vol_in(fVolume, nScaleType, &as[nDeviceIndex].master[bInputChannel != 0]);
}

float djAsioGetDeviceChannelVolume(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, int16_t nScaleType)
{
	CH(nDeviceIndex, nChannelIndex, bInputChannel);
	if (nScaleType != 0 && nScaleType != 1) return ERR_VALUE_OUT_OF_RANGE;
	return dev_vol_out(as[nDeviceIndex].vol[bInputChannel != 0][nChannelIndex], nScaleType);
}

int16_t djAsioSetDeviceChannelVolume(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, float fVolume, int16_t nScaleType)
{
	CH(nDeviceIndex, nChannelIndex, bInputChannel);
	return (int16_t)dev_vol_in(fVolume, nScaleType, &as[nDeviceIndex].vol[bInputChannel != 0][nChannelIndex]);
}

int16_t djAsioDeviceRecordParamsGet(int16_t nDeviceIndex, int32_t *bPerformMixOnStereoOut, int16_t *nAsioRecordMonoToStereoMode)
{
	DEV(nDeviceIndex);
	*bPerformMixOnStereoOut = as[nDeviceIndex].mix_stereo;
	*nAsioRecordMonoToStereoMode = (int16_t)as[nDeviceIndex].mono_mode;
	return ERR_NOERROR;
}

int16_t djAsioDeviceRecordParamsSet(int16_t nDeviceIndex, int32_t bPerformMixOnStereoOut, int16_t nMonoChanToStereoOutMode)
{
	DEV(nDeviceIndex);
	if (nMonoChanToStereoOutMode < 0 || nMonoChanToStereoOutMode > 2) return ERR_VALUE_OUT_OF_RANGE;
	as[nDeviceIndex].mix_stereo = bPerformMixOnStereoOut != 0;
	as[nDeviceIndex].mono_mode = nMonoChanToStereoOutMode;
	return ERR_NOERROR;
}

/* listening: the started device sends its inputs to its outputs */
int16_t djAsioDeviceListenInputStart(int16_t nDeviceIndex, int16_t nInputChannelFirst, int16_t nOutputChannelFirst, int16_t nTotalChannels)
{
	STARTED(nDeviceIndex);
	if (nTotalChannels < 1 || nInputChannelFirst < 0 || nOutputChannelFirst < 0 ||
		nInputChannelFirst + nTotalChannels > ASIO_INPUTS || nOutputChannelFirst + nTotalChannels > ASIO_OUTPUTS)
		return ERR_ASIO_INVALID_CHANNEL;
	as[nDeviceIndex].listen = 1;
	return ERR_NOERROR;
}

int16_t djAsioDeviceListenInputPause(int16_t nDeviceIndex)
{
	STARTED(nDeviceIndex);
	if (as[nDeviceIndex].listen != 1) return ERR_INVALID_STATE;
	as[nDeviceIndex].listen = 2;
	return ERR_NOERROR;
}

int16_t djAsioDeviceListenInputResume(int16_t nDeviceIndex)
{
	STARTED(nDeviceIndex);
	if (as[nDeviceIndex].listen != 2) return ERR_INVALID_STATE;
	as[nDeviceIndex].listen = 1;
	return ERR_NOERROR;
}

int16_t djAsioDeviceInputChannelAmplifyFactorGet(int16_t nDeviceIndex, int16_t nChannelIndex, float *fFactor)
{
	CH(nDeviceIndex, nChannelIndex, 1);
	*fFactor = as[nDeviceIndex].amp[nChannelIndex];
	return ERR_NOERROR;
}

int16_t djAsioDeviceInputChannelAmplifyFactorSet(int16_t nDeviceIndex, int16_t nChannelIndex, float fFactor)
{
	CH(nDeviceIndex, nChannelIndex, 1);
	if (!(fFactor >= 0)) return ERR_VALUE_OUT_OF_RANGE;
	as[nDeviceIndex].amp[nChannelIndex] = fFactor;
	return ERR_NOERROR;
}
