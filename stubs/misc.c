/* Engine stand-in: misc. */
#include "engine.h"

uint32_t djCDDBGetCdAlbumInfoUtf8DotNet(int16_t nCdDriveIndex, int16_t nInfo, uint16_t *aDesc, uint32_t *nLen)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

uint32_t djCDDBGetCdTrackTitleUtf8DotNet(int16_t nCdDriveIndex, int16_t nTrackIndex, uint16_t *aDesc, uint32_t *nLen)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

uint32_t djCDDBGetServerNameDotNet(int16_t nServerIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djCDDBRequestAlbumInfo(int16_t nCdDriveIndex, intptr_t hCtrlHandle, int16_t nServerIndex)
{
	return 0;
}

int16_t djCDDBRequestServersList(intptr_t hCtrlHandle)
{
	return 0;
}

int16_t djCDDBSetProxyDetails(const char *strHost, int32_t nPort, const char *strUsername, const char *strPassword)
{
	return 0;
}

int16_t djCancelUploadToFTP(int16_t nRecorder)
{
	return 0;
}

int16_t djCdAutoSpeedSet(int32_t bAutoSpeed)
{
	return 0;
}

int16_t djCdMaxSpeedGet(int16_t nCdDriveIndex, int32_t *nMaxSpeed)
{
	return 0;
}

int16_t djCdReadMaxAllowedErrors(int32_t nMaxErrors)
{
	return 0;
}

int16_t djCdReadOffsetSet(int16_t nCdDriveIndex, int32_t nOffset)
{
	return 0;
}

int16_t djCdReadRetryNumberSet(int16_t nRetries)
{
	return 0;
}

int16_t djCdRequestAlbumInfo(intptr_t hCtrlHandle, const char *strArtist, const char *strAlbum, const char *strReserved)
{
	return 0;
}

int16_t djCdRippingAutomationExec(int16_t nRecorder)
{
	return 0;
}

int16_t djCdRippingAutomationInit(int16_t nRecorder, int16_t nCdDriveIndex, int32_t bSingleOutputFile, int32_t nSingleFileInterTrackSilence, const char *strSingleFileOutputPath)
{
	return 0;
}

int16_t djCdRippingAutomationTrackAdd(int16_t nRecorder, int16_t nCdTrackIndex, const char *strOutputPath)
{
	return 0;
}

int16_t djCdRippingNormalizationEnable(int16_t nRecorder, int32_t bEnable, float fTargetLevelPerc, float fBelowLevelPerc, float fAboveLevelPerc)
{
	return 0;
}

int16_t djCdRippingSetRange(int16_t nRecorder, int32_t nStartPosition, int32_t nEndPosition, int16_t nScaleUnits)
{
	return 0;
}

int16_t djCdRippingSetResampleParams(int16_t nRecorder, int32_t nResampleFrequency, int32_t nResampleChannels, int16_t nResampleBitsPerSample)
{
	return 0;
}

int16_t djCdRippingStart(int16_t nRecorder, int16_t nCdDriveIndex, int16_t nTrackIndex, const char *strOutputPath)
{
	return 0;
}

int16_t djCdRippingStop(int16_t nRecorder)
{
	return 0;
}

int16_t djCdSpeedGet(int16_t nCdDriveIndex, int32_t *nSpeed)
{
	return 0;
}

int16_t djCdSpeedSet(int16_t nCdDriveIndex, int32_t nSpeed)
{
	return 0;
}

int16_t djDownloaderCreate(intptr_t pValue, int32_t nTimeoutConnectionInMs, int32_t nTimeoutDataInMs)
{
	return 0;
}

int16_t djDownloaderDestroy(intptr_t pValue)
{
	return 0;
}

int16_t djDownloaderEnableParallelDownload(intptr_t pValue, int32_t bEnableParallelDownload)
{
	return 0;
}

int16_t djDownloaderLastFileExceptionGet(intptr_t pValue)
{
	return 0;
}

int16_t djDownloaderSessionDataSizeGetDotNet(intptr_t pValue, const uint16_t *strURL, const uint16_t *strUsername, const uint16_t *strPassword, int32_t *nDataSize, int32_t *nSdkError, uint16_t *strMsg, uint32_t nLength)
{
	put_wstr(strMsg, 0, "");
	return 0;
}

int32_t djDownloaderSessionPathnameGetDotNet(intptr_t pValue, int32_t nDllSessionUniqueId, uint16_t *strPathname, uint32_t nLength)
{
	put_wstr(strPathname, 0, "");
	return 0;
}

int32_t djDownloaderSessionStartToFile(intptr_t pValue, const char *strURL, const char *strUsername, const char *strPassword, const char *strDestinationPath, int32_t bDisableCache)
{
	return 0;
}

int32_t djDownloaderSessionStartToMemory(intptr_t pValue, const char *strURL, const char *strUsername, const char *strPassword, intptr_t pointer, int32_t nBufferLength, int32_t bDisableCache)
{
	return 0;
}

int16_t djDownloaderSessionStop(intptr_t pValue, int32_t nDllSessionUniqueId)
{
	return 0;
}

int16_t djDownloaderSetTimeouts(intptr_t pValue, int32_t nTimeoutConnectionInMs, int32_t nTimeoutDataInMs)
{
	return 0;
}

int16_t djEnableCdMonitor(int32_t bEnable)
{
	return 0;
}

int16_t djExtractAudioFromVideoFileParamW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	return 0;
}

uint32_t djGetCdCoverPictureFileDotNet(int16_t nCdDriveIndex, int16_t nCoverSize, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

uint32_t djGetCdCoverPictureURLDotNet(int16_t nCdDriveIndex, int16_t nCoverSize, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

uint32_t djGetCdDriveDescDotNet(int16_t nCdDriveIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

uint32_t djGetCdDriveLetterDotNet(int16_t nCdDriveIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetCdDrivesCount(void)
{
	return 0;
}

uint32_t djGetCdIdentificationDotNet(int16_t nCdDriveIndex, int16_t nIdentType, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetCdNumTracks(int16_t nCdDriveIndex)
{
	return 0;
}

int16_t djGetCdStatus(int16_t nCdDriveIndex)
{
	return 0;
}

int32_t djGetCdTrackDuration(int16_t nCdDriveIndex, int16_t nTrackIndex)
{
	return 0;
}

uint32_t djGetCdTrackPathnameDotNet(int16_t nCdDriveIndex, int16_t nTrackIndex, uint16_t *aDesc, int32_t nBufferLength)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djGetFormattedTime(int32_t nValue, uint32_t nCursorPosition, uint16_t *chTemp, int32_t nBufferLength, int32_t bShowHour, int32_t bShowMs)
{
	put_wstr(chTemp, 0, "");
	return 0;
}

int32_t djGetFormattedTimeFloat(double fTimeInMs, uint16_t *aDesc, int32_t nBufferLength, int32_t bShowHour, int32_t bShowMs, const uint16_t *strHourSeparator, const uint16_t *strMsSeparator, int16_t nNumberOfMsDigits)
{
	put_wstr(aDesc, 0, "");
	return 0;
}

int16_t djPerformActionOnCd(int16_t nCdDriveIndex, int16_t nAction)
{
	return 0;
}

int16_t djRequestUploadFileToFTP(int16_t nRecorder, const char *strInputPathname, const char *strHost, const char *strUsername, const char *strPassword, int32_t nPort, int32_t bPassiveMode, const char *strDirectory, const char *strFilename)
{
	return 0;
}

int16_t djRequestUploadToFTP(int16_t nRecorder, const char *strHost, const char *strUsername, const char *strPassword, int32_t nPort, int32_t bPassiveMode, const char *strDirectory, const char *strFilename)
{
	return 0;
}

int32_t djVideoAudioTrackExtractAbort(int16_t nRecorder)
{
	return 0;
}

int16_t djZipCloseFile(int16_t nRecorder)
{
	return 0;
}

int16_t djZipCreateFileW(int16_t nRecorder, const uint16_t *strZipFilePathname, int16_t nEncryptionType, const uint16_t *strPassword, int32_t bReplaceExisting)
{
	return 0;
}

int16_t djZipEntriesNumGet(int16_t nRecorder, int32_t *nCount)
{
	return 0;
}

int16_t djZipEntryAddFromMemory(int16_t nRecorder, const char *strEntryName, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djZipEntryAddW(int16_t nRecorder, const uint16_t *strSourcePath, int32_t bRecurseDirs, int32_t bAddExtraPath)
{
	return 0;
}

int16_t djZipEntryExtractToMemoryW(int16_t nRecorder, const uint16_t *strEntryName, const uint16_t *strPassword, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djZipEntryExtractW(int16_t nRecorder, const uint16_t *strEntryName, const uint16_t *strPassword, const uint16_t *strDestPath, int32_t bAddRelativePathToDest)
{
	return 0;
}

int32_t djZipEntryGetName(int16_t nRecorder, int32_t nEntryIndex, int32_t *bIsDirectory, uint16_t *strName, int32_t *nLength)
{
	put_wstr(strName, 0, "");
	return 0;
}

int16_t djZipEntryGetUncompressedSizeW(int16_t nRecorder, const uint16_t *strEntryName, int32_t *nSize)
{
	return 0;
}

int16_t djZipEntryRemoveW(int16_t nRecorder, const uint16_t *strEntryName)
{
	return 0;
}

int16_t djZipIsProtected(int16_t nRecorder, int32_t *bHasPassword, int32_t *bHasEncryption)
{
	return 0;
}

int16_t djZipOpenFileW(int16_t nRecorder, const uint16_t *strZipFilePathname, const uint16_t *strPassword)
{
	return 0;
}

int16_t djZipSaveFile(int16_t nRecorder)
{
	return 0;
}

int16_t djRecorderEncryptCurrentSession(int16_t nRecorder, const char *strOutputPath, const char *strEncryptionKey, int32_t bFreeContents)
{
	return 0;
}

int16_t djRecorderEncryptFile(const char *strInputPath, const char *strOutputPath, const char *strEncryptionKey, int32_t bDeleteInputFile)
{
	return 0;
}

int16_t djRecorderStartFromFileEncrypted(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath, const char *strDecryptionKey)
{
	return 0;
}

int16_t djRecorderStartParamFromFileEncrypted(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath, const char *strDecryptionKey)
{
	return 0;
}

