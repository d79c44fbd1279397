/* Engine stand-in: devices. */
#include "engine.h"

int16_t djAsioDeviceGetIndexFromInput(int16_t nInputIndex)
{
	return 0;
}

int16_t djAsioDeviceInputChannelAmplifyFactorGet(int16_t nDeviceIndex, int16_t nChannelIndex, float *fFactor)
{
	return 0;
}

int16_t djAsioDeviceInputChannelAmplifyFactorSet(int16_t nDeviceIndex, int16_t nChannelIndex, float fFactor)
{
	return 0;
}

int16_t djAsioDeviceIsStarted(int16_t nDeviceIndex)
{
	return 0;
}

int16_t djAsioDeviceListenInputPause(int16_t nDeviceIndex)
{
	return 0;
}

int16_t djAsioDeviceListenInputResume(int16_t nDeviceIndex)
{
	return 0;
}

int16_t djAsioDeviceListenInputStart(int16_t nDeviceIndex, int16_t nInputChannelFirst, int16_t nOutputChannelFirst, int16_t nTotalChannels)
{
	return 0;
}

int16_t djAsioDeviceRateCurrGet(int16_t nDeviceIndex, int32_t *nRate)
{
	return 0;
}

int16_t djAsioDeviceRateGet(int16_t nDeviceIndex, int32_t nSampleRateIndex, int32_t *nRate)
{
	return 0;
}

int16_t djAsioDeviceRatesCountGet(int16_t nDeviceIndex, int32_t *nCount)
{
	return 0;
}

int16_t djAsioDeviceRecordParamsGet(int16_t nDeviceIndex, int32_t *bPerformMixOnStereoOut, int16_t *nAsioRecordMonoToStereoMode)
{
	return 0;
}

int16_t djAsioDeviceRecordParamsSet(int16_t nDeviceIndex, int32_t bPerformMixOnStereoOut, int16_t nMonoChanToStereoOutMode)
{
	return 0;
}

int16_t djAsioDeviceStart(int16_t nDeviceIndex, int32_t nSampleRate, int16_t nChannelMode, int16_t nOutputChannelFirst)
{
	return 0;
}

int16_t djAsioDeviceStop(int16_t nDeviceIndex)
{
	return 0;
}

int32_t djAsioGetDeviceChannelDescDotNet(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, uint16_t *chars, uint32_t sz)
{
	put_wstr(chars, 0, "");
	return 0;
}

float djAsioGetDeviceChannelVolume(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, int16_t nScaleType)
{
	return 0;
}

int16_t djAsioGetDeviceChannelsCount(int16_t nDeviceIndex, int32_t bInputChannel)
{
	return 0;
}

int32_t djAsioGetDeviceDescDotNet(int16_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	put_wstr(chars, 0, "");
	return 0;
}

int32_t djAsioGetDeviceDriverNameDotNet(int16_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	put_wstr(chars, 0, "");
	return 0;
}

int32_t djAsioGetDeviceLatency(int16_t nDeviceIndex, int32_t bInputChannel)
{
	return 0;
}

float djAsioGetDeviceMasterVolume(int16_t nDeviceIndex, int32_t bInputChannel, int16_t nScaleType)
{
	return 0;
}

int16_t djAsioGetDeviceOutputIndex(int16_t nDeviceIndex)
{
	return 0;
}

int16_t djAsioGetDevicesCount(void)
{
	return 0;
}

int16_t djAsioSetDeviceChannelVolume(int16_t nDeviceIndex, int16_t nChannelIndex, int32_t bInputChannel, float fVolume, int16_t nScaleType)
{
	return 0;
}

int16_t djAsioSetDeviceMasterVolume(int16_t nDeviceIndex, int32_t bInputChannel, float fVolume, int16_t nScaleType)
{
	return 0;
}

int16_t djAsioShowControlPanel(int16_t nDeviceIndex)
{
	return 0;
}

int16_t djChangeOutputDevice(int16_t nRecorder, int16_t nOutputIndex)
{
	return 0;
}

int16_t djCoreAudioDevicesCapturePartChannelCountGet(int32_t nDeviceIndex, int16_t nPartId, int16_t *nChannelsCount)
{
	return 0;
}

int16_t djCoreAudioDevicesCapturePartChannelVolumeGet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float *fLevelIndB, float *fRangeMinIndB, float *fRangeMaxIndB, float *fSteppingIndB)
{
	return 0;
}

int16_t djCoreAudioDevicesCapturePartChannelVolumeSet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float fLevelIndB)
{
	return 0;
}

int16_t djCoreAudioDevicesChannelCountGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nChannelsCount)
{
	return 0;
}

int16_t djCoreAudioDevicesChannelVolumeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, int16_t nScaleType, float *fVolumeLevel)
{
	return 0;
}

int16_t djCoreAudioDevicesChannelVolumeSet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, int16_t nScaleType, float fVolumeLevel)
{
	return 0;
}

int16_t djCoreAudioDevicesCountGet(int16_t nDataFlow, int16_t *nDevicesCount)
{
	return 0;
}

int16_t djCoreAudioDevicesDefaultGet(int16_t nDataFlow, int16_t nRole, int32_t *nDeviceIndex)
{
	return 0;
}

int16_t djCoreAudioDevicesDefaultSet(int16_t nDataFlow, int16_t nRole, int32_t nDeviceIndex)
{
	return 0;
}

int32_t djCoreAudioDevicesDescGetDotNet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nTypeOfName, uint16_t *chars, uint32_t sz)
{
	put_wstr(chars, 0, "");
	return 0;
}

int16_t djCoreAudioDevicesDisplaySoundApplet(const char *strOptionalParams)
{
	return 0;
}

int16_t djCoreAudioDevicesEnum(int16_t nStateMask)
{
	return 0;
}

int16_t djCoreAudioDevicesFree(void)
{
	return 0;
}

int32_t djCoreAudioDevicesGuidGetDotNet(int16_t nDataFlow, int32_t nDeviceIndex, uint16_t *chars, uint32_t sz)
{
	put_wstr(chars, 0, "");
	return 0;
}

int16_t djCoreAudioDevicesJackCountGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nJacksCount)
{
	return 0;
}

int16_t djCoreAudioDevicesJackDescriptorGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nJackIndex, KSJACK_DESCRIPTION_DLL *descDll)
{
	return 0;
}

int16_t djCoreAudioDevicesMasterVolumeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nScaleType, float *fVolumeLevel, float *fLevelMinIndB, float *fLevelMaxIndB, float *fVolumeIncrementIndB)
{
	return 0;
}

int16_t djCoreAudioDevicesMasterVolumeSet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nScaleType, float fVolumeLevel)
{
	return 0;
}

int16_t djCoreAudioDevicesMuteGet(int16_t nDataFlow, int32_t nDeviceIndex, int32_t *bMute)
{
	return 0;
}

int16_t djCoreAudioDevicesMuteSet(int16_t nDataFlow, int32_t nDeviceIndex, int32_t bMute)
{
	return 0;
}

int16_t djCoreAudioDevicesRenderPartChannelCountGet(int32_t nDeviceIndex, int16_t nPartId, int16_t *nChannelsCount)
{
	return 0;
}

int16_t djCoreAudioDevicesRenderPartChannelVolumeGet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float *fLevelIndB, float *fRangeMinIndB, float *fRangeMaxIndB, float *fSteppingIndB)
{
	return 0;
}

int16_t djCoreAudioDevicesRenderPartChannelVolumeSet(int32_t nDeviceIndex, int16_t nPartId, int16_t nChannel, float fLevelIndB)
{
	return 0;
}

int16_t djCoreAudioDevicesRenderPartMuteGet(int32_t nDeviceIndex, int16_t nPartId, int32_t *bMute)
{
	return 0;
}

int16_t djCoreAudioDevicesRenderPartMuteSet(int32_t nDeviceIndex, int16_t nPartId, int32_t bMute)
{
	return 0;
}

int16_t djCoreAudioDevicesStatusGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nDeviceState)
{
	return 0;
}

int16_t djCoreAudioDevicesTypeGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t *nType)
{
	return 0;
}

int16_t djCoreAudioDevicesVuMeterChannelPeakValueGet(int16_t nDataFlow, int32_t nDeviceIndex, int16_t nChannel, float *fPeakValue)
{
	return 0;
}

int16_t djCoreAudioDevicesVuMeterEnableNotifications(int32_t bEnable)
{
	return 0;
}

int16_t djCoreAudioDevicesVuMeterMasterPeakValueGet(int16_t nDataFlow, int32_t nDeviceIndex, float *fPeakValue)
{
	return 0;
}

int16_t djEnableInputDevice(int16_t nInputIndex, int32_t bEnable)
{
	return 0;
}

int16_t djEnableOutputDevice(int16_t nOutputIndex, int32_t bEnable)
{
	return 0;
}

int16_t djEnumInputFormats(void)
{
	return 0;
}

int16_t djGetDirectSoundVersion(int16_t nRecorder)
{
	return 0;
}

int16_t djGetInputDeviceChannelDefault(int16_t nInputDevice)
{
	return 0;
}

uint32_t djGetInputDeviceChannelDescDotNet(int16_t nInputDevice, int16_t nInputChannel, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetInputDeviceChannelLevel(int16_t nInputDevice, int16_t nInputChannel)
{
	return 0;
}

int16_t djGetInputDeviceChannelType(int16_t nInputDevice, int16_t nInputChannel)
{
	return 0;
}

int16_t djGetInputDeviceChannelsCount(int16_t nInputDevice)
{
	return 0;
}

uint32_t djGetInputDeviceDescDotNet(int16_t nInputDevice, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetInputDeviceDriverType(int16_t nInputIndex)
{
	return 0;
}

int16_t djGetInputDevicesCount(void)
{
	return 0;
}

uint32_t djGetMixerDescDotNet(int16_t nMixerIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int32_t djGetMixersCount(void)
{
	return 0;
}

uint32_t djGetOutputDescDotNet(int16_t nOutputIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetOutputDevice(int16_t nRecorder)
{
	return 0;
}

int32_t djGetOutputsCount(void)
{
	return 0;
}

int16_t djInitDriverType(int16_t nDriverType)
{
	return 0;
}

int16_t djInitInputsEx(int32_t nValue)
{
	return 0;
}

int16_t djInitOutputsEx(int32_t nValue, int32_t nValue2, int32_t nValue3)
{
	return 0;
}

int16_t djMixerMuteGet(int16_t nIndex, int16_t nComponentType, int32_t *bMute)
{
	return 0;
}

int16_t djMixerMuteSet(int16_t nIndex, int16_t nComponentType, int32_t bMute)
{
	return 0;
}

int16_t djMixerVolumeGet(int16_t nIndex, int16_t nComponentType, int32_t *nValue)
{
	return 0;
}

int16_t djMixerVolumeSet(int16_t nIndex, int16_t nComponentType, int32_t nValue)
{
	return 0;
}

int16_t djOutputDisconnectSyncEnable(int16_t nOutputIndex, int32_t bEnable)
{
	return 0;
}

int16_t djRecorderWasapiMixerAttachInput(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType)
{
	return 0;
}

int16_t djRecorderWasapiMixerAttachedInputCountGet(int16_t nRecorder, int32_t *nCount)
{
	return 0;
}

int16_t djRecorderWasapiMixerAttachedInputInfoGet(int16_t nRecorder, int32_t nListIndex, int32_t *nDeviceIndex, int32_t *tmp)
{
	return 0;
}

int16_t djRecorderWasapiMixerDetachInput(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType)
{
	return 0;
}

int16_t djRecorderWasapiMixerInputIsAttached(int16_t nRecorder, int16_t nDeviceIndex, int16_t nDeviceType, int32_t *tAttached)
{
	return 0;
}

int16_t djRecorderWasapiMixerStreamPeakLevelsGet(int16_t nRecorder, int32_t nListIndex, int32_t *nDeviceIndex, int32_t *nDT, intptr_t pointer, int32_t nLengthInMs, int32_t bRms, int32_t bStereo, int16_t nScaleType)
{
	return 0;
}

int16_t djSetInputDeviceChannelDefault(int16_t nInputDevice, int16_t nInputChannel)
{
	return 0;
}

int16_t djSetInputDeviceChannelLevel(int16_t nInputDevice, int16_t nInputChannel, int16_t nVolume)
{
	return 0;
}

int16_t djWasapiDeviceCoreAudioIndexGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nIndexCoreAudio)
{
	return 0;
}

int16_t djWasapiDeviceIsFormatSupported(int16_t nDeviceIndex, int16_t nDeviceType, int32_t nFrequency, int16_t nChannels, int32_t nValue)
{
	return 0;
}

int16_t djWasapiDeviceIsStarted(int16_t nDeviceIndex, int16_t nDeviceType)
{
	return 0;
}

int16_t djWasapiDeviceLatencyGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nLatencyMs)
{
	return 0;
}

int16_t djWasapiDeviceMuteGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *tOut)
{
	return 0;
}

int16_t djWasapiDeviceMuteSet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t tVal)
{
	return 0;
}

int16_t djWasapiDeviceSharedFormatGet(int16_t nDeviceIndex, int16_t nDeviceType, int32_t *nFrequency, int16_t *nChannels, int32_t *tmp)
{
	return 0;
}

int16_t djWasapiDeviceStart(int16_t nDeviceIndex, int16_t nDeviceType, int32_t nValue, int32_t tMode, int32_t bValue, int32_t nBufferLengthMs, int32_t nBufferUpdateTimeMs)
{
	return 0;
}

int16_t djWasapiDeviceStop(int16_t nDeviceIndex, int16_t nDeviceType, int32_t bReset)
{
	return 0;
}

int16_t djWasapiDeviceVolumeGet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t nScaleType, float *fVolume)
{
	return 0;
}

int16_t djWasapiDeviceVolumeSet(int16_t nDeviceIndex, int16_t nDeviceType, int16_t nScaleType, float fVolume)
{
	return 0;
}

int32_t djWasapiGetDeviceChannelsCount(int16_t nDeviceIndex, int16_t nDeviceType)
{
	return 0;
}

int32_t djWasapiGetDeviceDescDotNet(int16_t nDeviceIndex, int16_t nDeviceType, uint16_t *pBuffer, int32_t nBufferLength)
{
	put_wstr(pBuffer, 0, "");
	return 0;
}

int32_t djWasapiGetDevicesCount(int16_t nDeviceType)
{
	return 0;
}

int16_t djWasapiListenCaptureDeviceStart(int16_t nInputDeviceIndex, int16_t nRenderDeviceIndex)
{
	return 0;
}

int16_t djWasapiListenCaptureDeviceStop(int16_t nInputDeviceIndex)
{
	return 0;
}

