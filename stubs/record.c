/* Engine stand-in: record. */
#include "engine.h"

static int g_format[MAX_RECORDERS] = { [0 ... MAX_RECORDERS - 1] = ENC_WAV }; /* the output format of each recorder */

/* a conversion: the source sound becomes the recorded sound, written to the output file in the chosen format */
static int16_t convert(int16_t nRecorder, int rate, int channels, const char *strOutputPath, sound_t *in, int err)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) { free(in->pcm); return ERR_INVALID_RECORDER; }
	if (err != ERR_NOERROR) return err;
	if (r->status != RECORD_STATUS_READY) { free(in->pcm); return ERR_RECORDER_BUSY; }
	fire_recorder_event(r, EV_REC_START, 0, 0, 0, 0);
	if ((err = sound_convert(in, rate, channels)) != ERR_NOERROR) { free(in->pcm); return err; }
	err = sound_write_file(strOutputPath, g_format[rec_index(r)], 0, in);
	pthread_mutex_lock(&r->lock);
	free(r->pcm);
	r->pcm = in->pcm;
	r->frames = in->frames;
	r->rate = in->rate;
	r->channels = in->channels;
	pthread_mutex_unlock(&r->lock);
	fire_recorder_event(r, EV_REC_STOP, 0, 0, 0, 0);
	return err;
}

int16_t djACMCreate(void)
{
	return 0;
}

int32_t djACMGetCodecDescDotNet(int16_t nCodecIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	put_wstr(pBuffer, 0, "");
	return 0;
}

int32_t djACMGetCodecFormatDescDotNet(int16_t nCodecIndex, int16_t nCodecFormatIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	put_wstr(pBuffer, 0, "");
	return 0;
}

int16_t djACMGetCodecFormatWavData(int16_t nCodecIndex, int16_t nFormatIndex, uint8_t *pWavData, int32_t sizeWavData)
{
	return 0;
}

int16_t djACMGetCodecFormatWavDataLength(int16_t nCodecIndex, int16_t nFormatIndex, int32_t *sizeWavData)
{
	return 0;
}

int32_t djACMGetCodecFormatsCount(int16_t nCodecIndex)
{
	return 0;
}

int32_t djACMGetCodecsCount(void)
{
	return 0;
}

int32_t djGetEncodeModeDescDotNet(int32_t nValue, int16_t nEncodeModeIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	put_wstr(pBuffer, 0, "");
	return 0;
}

int16_t djGetEncodeModesCount(int16_t nValue)
{
	return 0;
}

int32_t djGetEncodingMp2Bitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex)
{
	return 0;
}

int32_t djGetEncodingMp2BitrateEx(int32_t nFrequency, int16_t nBitrateIndex)
{
	return 0;
}

int16_t djGetEncodingMp2BitratesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	return 0;
}

int16_t djGetEncodingMp2BitratesCountEx(int32_t nFrequency)
{
	return 0;
}

int32_t djGetEncodingMp3Bitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex)
{
	return 0;
}

int32_t djGetEncodingMp3BitrateEx(int32_t nFrequency, int16_t nBitrateIndex)
{
	return 0;
}

int16_t djGetEncodingMp3BitratesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	return 0;
}

int16_t djGetEncodingMp3BitratesCountEx(int32_t nFrequency)
{
	return 0;
}

int32_t djGetEncodingWmaBitrate(int16_t nInputDevice, int16_t nFormatIndex, int16_t nBitrateIndex)
{
	return 0;
}

int32_t djGetEncodingWmaBitrateEx(int32_t nFrequency, int16_t nChannels, int16_t nBitrateIndex)
{
	return 0;
}

int16_t djGetEncodingWmaBitratesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	return 0;
}

int16_t djGetEncodingWmaBitratesCountEx(int32_t nFrequency, int16_t nChannels)
{
	return 0;
}

int32_t djGetEncodingWmaCBR(int32_t nFrequency, int16_t nChannels, int16_t nEncodeMode, int16_t nBitrateIndex)
{
	return 0;
}

int16_t djGetEncodingWmaCBRCount(int32_t nFrequency, int16_t nChannels, int16_t nEncodeMode)
{
	return 0;
}

int16_t djGetEncodingWmaProfileCount(void)
{
	return 0;
}

int32_t djGetEncodingWmaProfileInfo(int16_t nIndexProfile, int32_t *nFrequency, int16_t *nChannels, int32_t *nInfo, int32_t *nMode, uint16_t *chars, int32_t nBufferLength)
{
	put_wstr(chars, 0, "");
	return 0;
}

int16_t djGetEncodingWmaProfileProCount(void)
{
	return 0;
}

int32_t djGetEncodingWmaProfileProInfo(int16_t nIndexProfile, int32_t *nFrequency, int16_t *nChannels, int16_t *nBitsPerSample, int32_t *nInfo, int32_t *nMode, uint16_t *chars, int32_t nBufferLength)
{
	put_wstr(chars, 0, "");
	return 0;
}

int16_t djGetEncodingWmaVBRQualitiesCount(int16_t nInputDevice, int16_t nFormatIndex)
{
	return 0;
}

int16_t djGetEncodingWmaVBRQualitiesCountEx(int32_t nFrequency, int16_t nChannels)
{
	return 0;
}

int32_t djGetEncodingWmaVBRQuality(int16_t nInputDevice, int16_t nFormatIndex, int16_t nQualityIndex)
{
	return 0;
}

int32_t djGetEncodingWmaVBRQualityEx(int32_t nFrequency, int16_t nChannels, int16_t nQualityIndex)
{
	return 0;
}

uint32_t djGetSupportedRecordFormatDescDotNet(int16_t nInputDevice, int16_t nFormatIndex, uint16_t *pBuffer, int32_t nBufferLength)
{
	put_wstr(pBuffer, 0, "");
	return 0;
}

int16_t djGetSupportedRecordFormatsCount(int16_t nInputDevice)
{
	return 0;
}

int32_t djIsSoundAvailableInClipboard(void)
{
	return 0;
}

int32_t djIsWmaAvailable(void)
{
	return 0;
}

int32_t djPositionMarkerAdd(int16_t nRecorder, int32_t nUniqueId, const char *strDescription)
{
	return 0;
}

int16_t djPositionMarkerAddOffline(int16_t nRecorder, int32_t nUniqueId, const char *strDescription, int32_t nPositionMs)
{
	return 0;
}

int16_t djPositionMarkerCountGet(int16_t nRecorder, int16_t *nCount)
{
	return 0;
}

int16_t djPositionMarkerDescGet(int16_t nRecorder, int32_t nUniqueId, uint16_t *aDesc, int32_t *nMaxLen)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djPositionMarkerLoad(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djPositionMarkerPlayFromTo(int16_t nRecorder, int32_t nUniqueIdStart, int32_t nUniqueIdEnd)
{
	return 0;
}

int16_t djPositionMarkerPosGet(int16_t nRecorder, int32_t nUniqueId, int32_t *nPositionInMs)
{
	return 0;
}

int16_t djPositionMarkerPosSet(int16_t nRecorder, int32_t nUniqueId, int32_t nNewPositionInMs)
{
	return 0;
}

int16_t djPositionMarkerRemove(int16_t nRecorder, int32_t nUniqueId)
{
	return 0;
}

int16_t djPositionMarkerSave(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djPositionMarkerSeekTo(int16_t nRecorder, int32_t nUniqueId)
{
	return 0;
}

int16_t djPositionMarkerUniqueIdGet(int16_t nRecorder, int16_t nIndex, int32_t *nUniqueId)
{
	return 0;
}

int16_t djRecorderChangeInput(int16_t nRecorder, int16_t nInputDevice)
{
	return 0;
}

int16_t djRecorderDisableSecondaryThreads(int16_t nRecorder, int32_t bValue)
{
	return 0;
}

int16_t djRecorderPause(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderResume(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderSendDataToQueue(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderSetInsertionPos(int16_t nRecorder, int32_t nPosition)
{
	return 0;
}

int16_t djRecorderSetMixingParams(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int32_t nNewSoundSeekPosition, int32_t bStopMixOnCompletion, int32_t bLoop, float fVolumeOriginalSound, float fVolumeNewSound, int16_t nScaleType)
{
	return 0;
}

int16_t djRecorderSetMixingPos(int16_t nRecorder, int32_t nPosition)
{
	return 0;
}

int16_t djRecorderSetOverwritePos(int16_t nRecorder, int32_t nPosition)
{
	return 0;
}

int16_t djRecorderStart(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromAsioDevice(int16_t nRecorder, int16_t nResampleNativeFormat, int16_t nDeviceIndex, int16_t nFirstChannel, int16_t nTotalChannels, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromClipboard(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromClipboardW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromEditingSession(int16_t nRecorder, int32_t hWndEditorCtrl, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromFile(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath)
{
	sound_t in;
	int err = sound_read_file(strInputPath, &in);
	return convert(nRecorder, 0, 0, strOutputPath, &in, err);
}

int16_t djRecorderStartFromFileRaw(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return 0;
}

int16_t djRecorderStartFromFileRawW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return 0;
}

int16_t djRecorderStartFromFileW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	return 0;
}

int16_t djRecorderStartFromMemory(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderStartFromMemoryW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderStartFromStreamMixer(int16_t nRecorder, int16_t nStreamMixerID, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartFromURL(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strURL)
{
	return 0;
}

int16_t djRecorderStartFromURLW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strURL)
{
	return 0;
}

int16_t djRecorderStartFromYoutube(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strVideoId)
{
	return 0;
}

int16_t djRecorderStartFromYoutubeW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath, const uint16_t *strVideoId)
{
	return 0;
}

int16_t djRecorderStartParam(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromAsioDevice(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, int16_t nDeviceIndex, int16_t nFirstChannel, int16_t nTotalChannels, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromClipboard(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromClipboardW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromFile(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath)
{
	sound_t in;
	int err = sound_read_file(strInputPath, &in);
	return convert(nRecorder, nResampleCustomFrequency, nResampleCustomChannels, strOutputPath, &in, err);
}

int16_t djRecorderStartParamFromFileRaw(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return 0;
}

int16_t djRecorderStartParamFromFileRawW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return 0;
}

int16_t djRecorderStartParamFromFileW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromMemory(int16_t nRecorder, int32_t nResampleCustomFrequency, int32_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderStartParamFromMemoryW(int16_t nRecorder, int32_t nResampleCustomFrequency, int32_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djRecorderStartParamFromQueue(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, const char *strOutputPath, int16_t nEncodeMode, int32_t bIsBigEndian, int32_t nFrequency, int32_t nChannels)
{
	return 0;
}

int16_t djRecorderStartParamFromURL(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strURL)
{
	return 0;
}

int16_t djRecorderStartParamFromURLW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strURL)
{
	return 0;
}

int16_t djRecorderStartParamFromWasapiDevice(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, int16_t nValue2, int16_t nCaptureDevice, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromWasapiMixer(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartParamFromYoutube(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strVideoId)
{
	return 0;
}

int16_t djRecorderStartParamFromYoutubeW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strVideoId)
{
	return 0;
}

int16_t djRecorderStartParamFromZipW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strZipPathname, const uint16_t *strPassword, const uint16_t *strEntryName)
{
	return 0;
}

int16_t djRecorderStartParamW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath)
{
	return 0;
}

int16_t djRecorderStartW(int16_t nRecorder, int16_t nResampleNativeFormat, const uint16_t *strOutputPath)
{
	return 0;
}

int16_t djRecorderStop(int16_t nRecorder, int32_t bValue)
{
	return 0;
}

int16_t djSetCodecACM(int16_t nRecorder, int16_t nCodecIndex, int16_t nCodecFormatIndex)
{
	return 0;
}

int16_t djSetCodecFormatWavData(int16_t nRecorder, uint8_t *pWavData, int32_t sizeWavData)
{
	return 0;
}

int16_t djSetMiscEncodingModes(int16_t nRecorder, ENCODING_MODES_DESC *recParams6)
{
	return 0;
}

int16_t djSetRawEndianness(int16_t nRecorder, int16_t nBigEndian)
{
	return 0;
}

int16_t djSetRecorderDiscardSilence(int16_t nRecorder, int32_t bDiscardSilence)
{
	return 0;
}

int16_t djSetRecorderDiscardSilenceLogFile(int16_t nRecorder, const char *strDiscardSilenceLogFile)
{
	return 0;
}

int16_t djSetRecorderSilenceMinLength(int16_t nRecorder, int32_t nSilenceMinLength)
{
	return 0;
}

int16_t djSetRecorderSilenceThreshold(int16_t nRecorder, int16_t nSilenceThreshold)
{
	return 0;
}

int16_t djSetRecordingMode(int16_t nRecorder, int16_t nMode)
{
	return 0;
}

int16_t djSetRecordingParameters(int16_t nRecorder, RECORDING_DESC *recParams)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	g_format[rec_index(r)] = recParams->nEncodeFormatForRecording;
	return ERR_NOERROR;
}

int16_t djSetRecordingParametersAac(int16_t nRecorder, RECORDING_AAC_DESC *recParams2)
{
	return 0;
}

int16_t djSetRecordingParametersAacPlus(int16_t nRecorder, RECORDING_AACP_DESC *recParams5)
{
	return 0;
}

int16_t djSetRecordingParametersMp2(int16_t nRecorder, RECORDING_MP2_DESC *recParams3)
{
	return 0;
}

int16_t djSetRecordingParametersOpus(int16_t nRecorder, RECORDING_OPUS_DESC *recParams4)
{
	return 0;
}

int16_t djSetRecordingRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition)
{
	return 0;
}

int16_t djSoundActivationSystemGet(int16_t nRecorder, int16_t *nModeTemp, int16_t *nSilenceThresholdTemp, int32_t *nSilenceMinLength)
{
	return 0;
}

int16_t djSoundActivationSystemSet(int16_t nRecorder, int16_t nMode, int16_t nSilenceThreshold, int32_t nSilenceMinLength, const char *strLogFile)
{
	return 0;
}

int16_t djSplitWavRecordingEnable(int16_t nRecorder, int32_t bEnable, int32_t nChunkDurationInMs, const char *strChunkOutputPath, const char *strChunkFilenamePrefix)
{
	return 0;
}

int16_t djSwitchOutputFile(int16_t nRecorder, const char *strOutputPath)
{
	return 0;
}

int16_t djSwitchOutputFileEx(int16_t nRecorder, const char *strOutputPath, int32_t bResetEncoderCmdLine)
{
	return 0;
}

int16_t djSwitchOutputFileSplit(int16_t nRecorder, const char *strOutputPathLeft, const char *strOutputPathRight)
{
	return 0;
}

int32_t djSwitchedOutputFileGetCount(int16_t nRecorder)
{
	return 0;
}

int32_t djSwitchedOutputFileGetDuration(int16_t nRecorder, int32_t nFileId)
{
	return 0;
}

int16_t djSwitchedOutputFileGetPathname(int16_t nRecorder, int32_t nFileId, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int32_t djSwitchedOutputFileGetSize(int16_t nRecorder, int32_t nFileId)
{
	return 0;
}

int16_t djTagInfoAddToRecSession(int16_t nRecorder, const char *strAuthor, const char *strTitle, const char *strAlbum, const char *strYear)
{
	return 0;
}

