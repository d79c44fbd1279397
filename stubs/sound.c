/* Engine stand-in: sound. */
#include "engine.h"

int16_t djCloseSound(int16_t nRecorder)
{
	return 0;
}

int16_t djCustomDspEnable(int16_t nRecorder, int32_t nIdDsp, int32_t bEnable, int32_t nUserData, int32_t nPriority)
{
	return 0;
}

int16_t djCustomDspExternalEditorGetInfo(int16_t nRecorder, int32_t nIdDsp, intptr_t pInfo)
{
	return 0;
}

int16_t djCustomDspExternalEditorShow(int16_t nRecorder, int32_t nIdDsp, int32_t bShow, intptr_t hWndParent, int32_t leftPos, int32_t topPos)
{
	return 0;
}

int16_t djCustomDspExternalGetParameters(int16_t nRecorder, int32_t nIdDsp, intptr_t pParameters)
{
	return 0;
}

int32_t djCustomDspExternalLoad(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int32_t djCustomDspExternalSendCommand(int16_t nRecorder, int32_t nIdDsp, intptr_t hWndParent, const char *strCommand)
{
	return 0;
}

int16_t djCustomDspExternalSetFunction(int16_t nRecorder, int32_t nIdDsp, int16_t nFunctionType, const char *strFunctionName)
{
	return 0;
}

int16_t djCustomDspExternalSetParameters(int16_t nRecorder, int32_t nIdDsp, intptr_t pParameters)
{
	return 0;
}

int16_t djCustomDspFree(int16_t nRecorder, int32_t nIdDsp)
{
	return 0;
}

int32_t djCustomDspInternalLoad(int16_t nRecorder)
{
	return 0;
}

int16_t djCustomDspInternalSetFunction(int16_t nRecorder, int32_t nIdDsp, intptr_t function)
{
	return 0;
}

int16_t djCustomDspUseFloatSamples(int16_t nRecorder, int32_t bUseFloatSamples)
{
	return 0;
}

int16_t djEnableAutomaticGainController(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int32_t djEnableFloatingPointQuality(int32_t bEnable)
{
	return 0;
}

int16_t djFilterApplyRecorder(int16_t nRecorder, int16_t nFilterName, int16_t nFilterType, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
{
	return 0;
}

int16_t djFilterGetParametersRecorder(int16_t nRecorder, int32_t *nFilterNameTemp, int32_t *nFilterTypeTemp, float *fFrequency1, float *fFrequency2, float *fGain, float *fTransitionTime)
{
	return 0;
}

int16_t djFilterResetRecorder(int16_t nRecorder)
{
	return 0;
}

int16_t djFilterSetParametersRecorder(int16_t nRecorder, float fFrequency1, float fFrequency2, float fValue, float fTransitionTime)
{
	return 0;
}

int16_t djGetAutomaticGainControllerSettings(int16_t nRecorder, int16_t *nAmplificationTargetLevel, int16_t *nAmplificationQuietLevel, int16_t *nAmplificationAdjustmentRate, int16_t *nAmplificationGain)
{
	return 0;
}

int32_t djGetCurrentPos(int16_t nRecorder)
{
	return 0;
}

float djGetPlayerVolume(int16_t nRecorder, int16_t nScaleType)
{
	return 0;
}

int16_t djLoadSoundFast(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djRecordedSoundAddToZip(int16_t nRecorder, const char *strEntryName, int32_t bAddExtraPath)
{
	return 0;
}

int16_t djRecordedSoundCopyRangeToClipboard(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	return 0;
}

int16_t djRecordedSoundDirectionEnable(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int16_t djRecordedSoundDirectionGet(int16_t nRecorder, int32_t *nTemp)
{
	return 0;
}

int16_t djRecordedSoundDirectionIsEnabled(int16_t nRecorder, int32_t *bEnabled)
{
	return 0;
}

int16_t djRecordedSoundDirectionSet(int16_t nRecorder, int16_t nDirection)
{
	return 0;
}

int16_t djRecordedSoundFreeMemory(int16_t nRecorder)
{
	return 0;
}

int32_t djRecordedSoundGetDuration(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	return r->rate ? (int32_t)(r->frames * 1000 / r->rate) : 0;
}

int64_t djRecordedSoundGetDuration64(int16_t nRecorder)
{
	return 0;
}

int64_t djRecordedSoundGetMemoryPtr(int16_t nRecorder)
{
	return 0;
}

int64_t djRecordedSoundGetMemorySize(int16_t nRecorder)
{
	return 0;
}

int16_t djRecordedSoundPause(int16_t nRecorder)
{
	return 0;
}

int16_t djRecordedSoundPlay(int16_t nRecorder)
{
	return 0;
}

int16_t djRecordedSoundPlayFromTo(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	return 0;
}

int16_t djRecordedSoundPlaybackRateGet(int16_t nRecorder, float *fRatePerc)
{
	return 0;
}

int16_t djRecordedSoundPlaybackRateRatioGet(int16_t nRecorder, float *fRatio)
{
	return 0;
}

int16_t djRecordedSoundPlaybackRateSet(int16_t nRecorder, float fRatePerc)
{
	return 0;
}

int16_t djRecordedSoundPlaybackTempoGet(int16_t nRecorder, float *fTempoPerc)
{
	return 0;
}

int16_t djRecordedSoundPlaybackTempoSet(int16_t nRecorder, float fTempoPerc)
{
	return 0;
}

int16_t djRecordedSoundRequestApplyFilter(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int16_t nFilterName, int16_t nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime)
{
	return 0;
}

int16_t djRecordedSoundRequestDeleteRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	return 0;
}

int16_t djRecordedSoundRequestInsertSilence(int16_t nRecorder, int32_t nStartPosition, int32_t nSilenceLength)
{
	return 0;
}

int16_t djRecordedSoundRequestKeepRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	return 0;
}

int16_t djRecordedSoundRequestTrimSilence(int16_t nRecorder, int16_t nSilenceThreshold)
{
	return 0;
}

int16_t djRecordedSoundRequestTrimSilenceEnh(int16_t nRecorder, int16_t nSilenceThresholdInitial, int16_t nSilenceThresholdFinal)
{
	return 0;
}

int16_t djRecordedSoundResume(int16_t nRecorder)
{
	return 0;
}

int16_t djRecordedSoundSaveMemory(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djRecordedSoundSeek(int16_t nRecorder, int32_t nPosition, int16_t nScaleUnits)
{
	return 0;
}

int16_t djRecordedSoundStop(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderCancelExportToFile(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderEnableSoundPreloadForPlayback(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int16_t djRecorderEqualizerBandAdd(int16_t nRecorder, float fFrequency, float fBandwidth, float fGain)
{
	return 0;
}

int16_t djRecorderEqualizerBandGetCount(int16_t nRecorder)
{
	return 0;
}

float djRecorderEqualizerBandGetFrequency(int16_t nRecorder, int32_t nIndex)
{
	return 0;
}

int16_t djRecorderEqualizerBandGetParams(int16_t nRecorder, float fFrequency, float *fBandWidth, float *fGain)
{
	return 0;
}

int16_t djRecorderEqualizerBandRemove(int16_t nRecorder, float fFrequency)
{
	return 0;
}

int16_t djRecorderEqualizerBandSetGain(int16_t nRecorder, float fFrequency, float fGainDecibel)
{
	return 0;
}

int16_t djRecorderEqualizerBandSetParams(int16_t nRecorder, float fFrequency, float fBandwidth, float fGain)
{
	return 0;
}

int16_t djRecorderEqualizerEnable(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int16_t djRecorderEqualizerIsEnabled(int16_t nRecorder, int32_t *bEnabled)
{
	return 0;
}

int16_t djRecorderEqualizerLoad(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djRecorderEqualizerLoadFromBuffer(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderEqualizerLoadPresets(int16_t nRecorder, int16_t nPreset)
{
	return 0;
}

int16_t djRecorderEqualizerReset(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderEqualizerSave(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djRecorderEqualizerSaveToBuffer(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderEqualizerSaveToBufferGetLength(int16_t nRecorder, int32_t *nBufferLength)
{
	return 0;
}

int16_t djRecorderGetPlaybackStatus(int16_t nRecorder)
{
	return 0;
}

int16_t djReduceWavRecSessionLength(int16_t nRecorder, int32_t nFinalPosition)
{
	return 0;
}

int16_t djRequestExportToFile(int16_t nRecorder, int32_t nFrequency, int32_t nChannels, int32_t nValue, int16_t nForExporting, int32_t nStartPosition, int32_t nEndPosition, const char *strPathname)
{
	return 0;
}

int16_t djSetAutomaticGainControllerSettings(int16_t nRecorder, int16_t nAmplificationTargetLevel, int16_t nAmplificationQuietLevel, int16_t nAmplificationAdjustmentRate, int16_t nAmplificationGain)
{
	return 0;
}

int16_t djSetPlayerVolume(int16_t nRecorder, float fValue, int16_t nScaleType)
{
	return 0;
}

int16_t djSetRewindOnEOF(int16_t nRecorder, int32_t bRewind)
{
	return 0;
}

int16_t djStreamPeakLevelsGet(int16_t nRecorder, intptr_t pointer, int32_t nLengthInMs, int32_t bRms, int32_t bStereo, int16_t nScaleType)
{
	return 0;
}

int16_t djRecorderSetDownmixFilterQuality(int16_t nRecorder, int16_t nQuality)
{
	return 0;
}

