/* Engine stand-in: display. */
#include "engine.h"

int16_t djCancelAnalyseSoundWaveform(int16_t nRecorder)
{
	return 0;
}

int16_t djCreateFeedback(int16_t nRecorder, int16_t nType, intptr_t hWndTarget)
{
	return 0;
}

int16_t djCreateFeedbackEx(int16_t nRecorder, int16_t nType, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	return 0;
}

int16_t djCreateSoundWaveformOnSizedBitmap(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nWaveformType, const char *strValue)
{
	return 0;
}

int16_t djCreateSoundWaveformOnSizedBitmap2(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nWaveformType, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	return 0;
}

int16_t djCreateWaveSnapshotViewOnSizedBitmap(int16_t nRecorder, int16_t nMode, int32_t nStartPos, int32_t nEndPos, int32_t nBitmapWidth, int32_t nBitmapHeight, int16_t nChannel, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	return 0;
}

int16_t djDrawWaveSnapshotViewOnHDC(int16_t nRecorder, int16_t nMode, int32_t hDC, int32_t nPosLeft, int32_t nPosTop, int32_t nWidth, int32_t nHeight, int16_t nChannel, int32_t bShowMaskedGraphicItems, int32_t nStartPos, int32_t nEndPos)
{
	return 0;
}

int16_t djDrawWaveformOnHDC(int16_t nRecorder, int32_t hDC, int32_t nPosLeft, int32_t nPosTop, int32_t nWidth, int32_t nHeight, int16_t nWaveformStereoMode, int32_t bUseHalfColorsForPeaks, int32_t bShowMaskedGraphicItems, int32_t nStartPos, int32_t nEndPos)
{
	return 0;
}

int16_t djGetConfigOscilloscope(int16_t nRecorder, OSCILL_PARAMS_DESC *config)
{
	return 0;
}

int16_t djGetConfigSpectrum(int16_t nRecorder, SPECTR_PARAMS_DESC *config)
{
	return 0;
}

int16_t djGetConfigVuMeter(int16_t nRecorder, VU_PARAMS_DESC *config)
{
	return 0;
}

int16_t djGetConfigWaveform(int16_t nRecorder, WAVEFORM_DISPLAY_DESC *config)
{
	return 0;
}

intptr_t djGetSoundWaveformBitmap(int16_t nRecorder)
{
	return 0;
}

int16_t djGetSoundWaveformMinMaxPeakLevelsForRange(int16_t nRecorder, int32_t nBeginPosInMs, int32_t nEndPosInMs, float *fPeakMin, float *fPeakMax, int16_t nWaveformType)
{
	return 0;
}

int16_t djGetSoundWaveformPeakLevelsForRange(int16_t nRecorder, int16_t nChannel, int32_t nStartPos, int32_t nEndPos, int32_t bValueInPerc, int16_t *pBufferMin, int16_t *pBufferMax, int32_t nBufferLength)
{
	return 0;
}

int16_t djGetSoundWaveformPeakLevelsForRangeSize(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos, int32_t *nBufferLength)
{
	return 0;
}

int32_t djGetSoundWaveformPeaksNumForRange(int16_t nRecorder, int32_t nStartPos, int32_t nEndPos)
{
	return 0;
}

int16_t djGetSpectrumTable(int16_t nRecorder, int16_t *tableValues, uint32_t nTableLength)
{
	return 0;
}

intptr_t djGraphicBarCreateDotNet(int32_t hWndParent, int32_t nValue, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t nColorVB)
{
	return 0;
}

int16_t djGraphicBarDestroy(int32_t hWndGraphicBar)
{
	return 0;
}

int16_t djGraphicBarGetRange(int32_t hWndGraphicBar, int32_t *nMinValue, int32_t *nMaxValue)
{
	return 0;
}

int16_t djGraphicBarGetSettings(int32_t hWndGraphicBar, GRAPHIC_BAR_SETTINGS_DLL *modif)
{
	return 0;
}

int16_t djGraphicBarGetValue(int32_t hWndGraphicBar, int32_t *nValue)
{
	return 0;
}

int16_t djGraphicBarMove(int32_t hWndGraphicBar, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	return 0;
}

int16_t djGraphicBarRefresh(int32_t hWndGraphicBar)
{
	return 0;
}

int16_t djGraphicBarSetFlatBorder(int32_t hWndGraphicBar, int16_t nWidth, int32_t nColor)
{
	return 0;
}

int16_t djGraphicBarSetRange(int32_t hWndGraphicBar, int32_t nMinValue, int32_t nMaxValue)
{
	return 0;
}

int16_t djGraphicBarSetSettings(int32_t hWndGraphicBar, GRAPHIC_BAR_SETTINGS_DLL *modif)
{
	return 0;
}

int16_t djGraphicBarSetValue(int32_t hWndGraphicBar, int32_t nValue)
{
	return 0;
}

int16_t djGraphicBarShow(int32_t hWndGraphicBar, int32_t bShow)
{
	return 0;
}

int16_t djGraphicBarsDestroyFromCtrl(intptr_t hCtrlHandle)
{
	return 0;
}

int16_t djRecFeedbacksWithDspFx(int32_t bEnable)
{
	return 0;
}

int16_t djResizeFeedback(int16_t nRecorder, int16_t nType, uint32_t nWidth, uint32_t nHeight)
{
	return 0;
}

int16_t djSetConfigOscilloscope(int16_t nRecorder, OSCILL_PARAMS_DESC *config)
{
	return 0;
}

int16_t djSetConfigSpectrum(int16_t nRecorder, SPECTR_PARAMS_DESC *config)
{
	return 0;
}

int16_t djSetConfigVuMeter(int16_t nRecorder, VU_PARAMS_DESC *config)
{
	return 0;
}

int16_t djSetConfigWaveform(int16_t nRecorder, WAVEFORM_DISPLAY_DESC *config)
{
	return 0;
}

int16_t djSetFeedbackBackPictureFromFile(int16_t nRecorder, int16_t nFeedbackType, const char *strPathname)
{
	return 0;
}

int16_t djSetFeedbackBackPictureFromHandle(int16_t nRecorder, int16_t nFeedbackType, int32_t hBitmap)
{
	return 0;
}

int16_t djSetFeedbackHwnd(int16_t nRecorder, int16_t nType, intptr_t hWndTarget)
{
	return 0;
}

int16_t djSetSpectrumNumberOfBands(int16_t nRecorder, int16_t nBands)
{
	return 0;
}

int16_t djShowFeedback(int16_t nRecorder, int16_t nType, int32_t bShow)
{
	return 0;
}

int16_t djSoundWaveformPeaksLoad(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djSoundWaveformPeaksLoadFromMemory(int16_t nRecorder, uint8_t *pBuffer, int32_t nBufferLength)
{
	return 0;
}

int16_t djSoundWaveformPeaksSave(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djSpectrumEnhGetGeneralSettings(int16_t nRecorder, SPECTR_ENH_GENERAL_SETTINGS_DLL *settingsDll)
{
	return 0;
}

int16_t djSpectrumEnhGetRulersSettings(int16_t nRecorder, SPECTR_ENH_RULERS_SETTINGS_DLL *settingsDll, ADJ_LOGFONT_DLL *fnt, uint16_t *cLogFontName, int32_t *nTmpLength)
{
	put_wstr(cLogFontName, 0, "");
	return 0;
}

int16_t djSpectrumEnhGetWaveSettings(int16_t nRecorder, SPECTR_ENH_WAVE_SETTINGS_DLL *settingsDll)
{
	return 0;
}

int16_t djSpectrumEnhMove(int16_t nRecorder, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	return 0;
}

int16_t djSpectrumEnhSetGeneralSettings(int16_t nRecorder, SPECTR_ENH_GENERAL_SETTINGS_DLL *settingsDll)
{
	return 0;
}

int16_t djSpectrumEnhSetRulersSettings(int16_t nRecorder, SPECTR_ENH_RULERS_SETTINGS_DLL *settingsDll, int32_t hFontText)
{
	return 0;
}

int16_t djSpectrumEnhSetWaveSettings(int16_t nRecorder, SPECTR_ENH_WAVE_SETTINGS_DLL *settingsDll)
{
	return 0;
}

int16_t djSpectrumUseLogarithmicGet(int16_t nRecorder, int32_t *bUseLogarithmic)
{
	return 0;
}

int16_t djSpectrumUseLogarithmicSet(int16_t nRecorder, int32_t value)
{
	return 0;
}

int16_t djWaveformAnalyzerAnalyzeSound(int16_t nRecorder)
{
	return 0;
}

int16_t djWaveformAnalyzerAutoZoomEnable(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int16_t djWaveformAnalyzerCreateDotNet(int16_t nRecorder, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t colorr)
{
	return 0;
}

int16_t djWaveformAnalyzerDestroy(int16_t nRecorder)
{
	return 0;
}

int16_t djWaveformAnalyzerEnableGraphicItemsMouseMove(int16_t nRecorder, int32_t nGraphicItemsMask, int32_t bEnable)
{
	return 0;
}

int16_t djWaveformAnalyzerEnableSelection(int16_t nRecorder, int32_t bEnable)
{
	return 0;
}

int16_t djWaveformAnalyzerEnableSettings2(void)
{
	return 0;
}

int16_t djWaveformAnalyzerFormattedTimeSettings(int16_t nRecorder, int32_t bShowHour, const char *strHourSeparator, const char *strMsSeparator, int16_t nNumberOfMsDigits, int32_t bRemoveZeroes)
{
	return 0;
}

int16_t djWaveformAnalyzerFreeMemory(int16_t nRecorder)
{
	return 0;
}

int16_t djWaveformAnalyzerGetDisplayRange(int16_t nRecorder, int32_t *nBeginPosInMs, int32_t *nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerGetDisplayWidth(int16_t nRecorder, int32_t *nWidthInMs, int32_t *nWidthInPixels)
{
	return 0;
}

int16_t djWaveformAnalyzerGetGeneralSettings(int16_t nRecorder, WANALYZER_GENERAL_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGetRectangle(int16_t nRecorder, int16_t nIdRectangle, int16_t nIdSecondary, int32_t *nLeft, int32_t *nTop, int32_t *nWidth, int32_t *nHeight)
{
	return 0;
}

int16_t djWaveformAnalyzerGetRulersSettings(int16_t nRecorder, WANALYZER_RULERS_SETTINGS_DLL *nValue, ADJ_LOGFONT_DLL *font, uint16_t *fontNameBuffer, int32_t *fontNameBufferSize)
{
	put_wstr(fontNameBuffer, 0, "");
	return 0;
}

int16_t djWaveformAnalyzerGetScrollbarsSettings(int16_t nRecorder, WANALYZER_SCROLLBARS_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGetSelection(int16_t nRecorder, int32_t *bSelectionAvailable, int32_t *nBeginPosInMs, int32_t *nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerGetWaveSettings(int16_t nRecorder, WANALYZER_WAVEFORM_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureGet(int16_t nRecorder, int16_t nUniqueID, int32_t *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureGetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_PICTURE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSet(int16_t nRecorder, int16_t nUniqueID, const char *strPathname, WANALYZER_BUDDY_PICTURE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(int16_t nRecorder, int16_t nUniqueID, intptr_t hBitmap, WANALYZER_BUDDY_PICTURE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(int16_t nRecorder, int16_t nUniqueID, uint8_t *buf, int32_t nBufLength, WANALYZER_BUDDY_PICTURE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyPictureSetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_PICTURE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextGet(int16_t nRecorder, int16_t nUniqueID, uint16_t *pText, int32_t *nTextMaxSize, ADJ_LOGFONT_DLL *font, uint16_t *pFontName, int32_t *nFontNameMaxSize)
{
	put_wstr(pText, 0, "");
	put_wstr(pFontName, 0, "");
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextGetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_TEXT_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextSet(int16_t nRecorder, int16_t nUniqueID, const char *strText, WANALYZER_BUDDY_TEXT_DLL *nValue, ADJ_LOGFONT_DLL *font, const char *strFontName)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemBuddyTextSetParams(int16_t nRecorder, int16_t nUniqueID, WANALYZER_BUDDY_TEXT_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemGetDescription(int16_t nRecorder, int16_t nUniqueId, uint16_t *pNewStr, int32_t *nMaxSize)
{
	put_wstr(pNewStr, 0, "");
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemGetName(int16_t nRecorder, int16_t nUniqueId, uint16_t *pNewStr, int32_t *nMaxSize)
{
	put_wstr(pNewStr, 0, "");
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemGetType(int16_t nRecorder, int16_t nUniqueID, int16_t *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemHorizontalLineAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nStartPosInMs, int32_t nEndPosInMs, WANALYZER_HORIZONTAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_HORIZONTAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_HORIZONTAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemPositionGet(int16_t nRecorder, int16_t nUniqueID, int32_t *nStartPosInMs, int32_t *nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemPositionSet(int16_t nRecorder, int16_t nUniqueID, int32_t nStartPosInMs, int32_t nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemRemove(int16_t nRecorder, int16_t nUniqueID)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemSetDescription(int16_t nRecorder, int16_t nUniqueId, const char *strDescription)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemSetName(int16_t nRecorder, int16_t nUniqueId, const char *strFriendlyName)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemShow(int16_t nRecorder, int16_t nUniqueID, int32_t bShow)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemUniqueIdGet(int16_t nRecorder, int16_t nType, int16_t nIndex, int16_t *nUniqueId)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemVertPositionGet(int16_t nRecorder, int16_t nUniqueID, int32_t *nPosInPerc)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemVertPositionSet(int16_t nRecorder, int16_t nUniqueID, int32_t nPosInPerc)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemVerticalLineAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nPositionInMs, WANALYZER_VERTICAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_VERTICAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_VERTICAL_LINE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemWaveRangeAddEx(int16_t nRecorder, const char *strFriendlyName, const char *strDescription, int32_t nStartPosInMs, int32_t nEndPosInMs, WANALYZER_WAVE_RANGE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_WAVE_RANGE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(int16_t nRecorder, int16_t nUniqueID, WANALYZER_WAVE_RANGE_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsCountGet(int16_t nRecorder, int16_t nType, int16_t *nCount)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsLoad(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsLoadFromBuffer(int16_t nRecorder, uint8_t *buf, int32_t nBufLength)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsMaskSet(int16_t nRecorder, int32_t nGraphicItemsMask)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsSave(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsTypeRemove(int16_t nRecorder, int16_t nType)
{
	return 0;
}

int16_t djWaveformAnalyzerGraphicItemsTypeShow(int16_t nRecorder, int16_t nType, int32_t bShow)
{
	return 0;
}

int16_t djWaveformAnalyzerInfoGet(int16_t nRecorder, int32_t *nTotalPeaksDetected, float *fPeakDurationInMs, int32_t *nMaxPeakLeft, int32_t *nMaxPeakRight)
{
	return 0;
}

int16_t djWaveformAnalyzerLoadSettings(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djWaveformAnalyzerLoadSettingsFromBuffer(int16_t nRecorder, uint8_t *buf, int32_t nBufLength)
{
	return 0;
}

int16_t djWaveformAnalyzerMouseActionRectangleGet(int16_t nRecorder, int32_t xPos, int32_t yPos, int16_t *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerMove(int16_t nRecorder, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	return 0;
}

int16_t djWaveformAnalyzerRefresh(int16_t nRecorder)
{
	return 0;
}

int16_t djWaveformAnalyzerSaveSettings(int16_t nRecorder, const char *strPathname)
{
	return 0;
}

int16_t djWaveformAnalyzerScroll(int16_t nRecorder, int32_t nPixels)
{
	return 0;
}

int16_t djWaveformAnalyzerSetBackPictureFromFile(int16_t nRecorder, const char *strPathname, int16_t nMode)
{
	return 0;
}

int16_t djWaveformAnalyzerSetBackPictureFromHandle(int16_t nRecorder, int32_t hBitmap, int16_t nMode)
{
	return 0;
}

int16_t djWaveformAnalyzerSetCursors(int16_t nRecorder, int16_t nCursorMode, intptr_t hCursorResize, intptr_t hCursorPan)
{
	return 0;
}

int16_t djWaveformAnalyzerSetDisplayRange(int16_t nRecorder, int32_t nBeginPosInMs, int32_t nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerSetEmptySettings(int16_t nRecorder, int32_t nDurationMs, int16_t nChannels)
{
	return 0;
}

int16_t djWaveformAnalyzerSetGeneralSettings(int16_t nRecorder, WANALYZER_GENERAL_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerSetPlaybackLineWidth(int16_t nRecorder, int16_t nWidthInPixels)
{
	return 0;
}

int16_t djWaveformAnalyzerSetPositionLineWidth(int16_t nRecorder, int16_t nWidthInPixels)
{
	return 0;
}

int16_t djWaveformAnalyzerSetRulersSettings(int16_t nRecorder, WANALYZER_RULERS_SETTINGS_DLL *nValue, int32_t hFontText)
{
	return 0;
}

int16_t djWaveformAnalyzerSetScrollbarsSettings(int16_t nRecorder, WANALYZER_SCROLLBARS_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerSetSelection(int16_t nRecorder, int32_t bSelectionAvailable, int32_t nBeginPosInMs, int32_t nEndPosInMs)
{
	return 0;
}

int16_t djWaveformAnalyzerSetVerticalZoomFactor(int16_t nRecorder, int16_t nZoomPercentage)
{
	return 0;
}

int16_t djWaveformAnalyzerSetWaveSettings(int16_t nRecorder, WANALYZER_WAVEFORM_SETTINGS_DLL *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerShow(int16_t nRecorder, int32_t bShow)
{
	return 0;
}

int16_t djWaveformAnalyzerSnapshotWindowSaveToFile(int16_t nRecorder, const char *strPathname, int16_t nFormat, int32_t nFormatParameter)
{
	return 0;
}

int16_t djWaveformAnalyzerViewModeGet(int16_t nRecorder, int16_t *nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerViewModeSet(int16_t nRecorder, int16_t nMode)
{
	return 0;
}

int16_t djWaveformAnalyzerZoom(int16_t nRecorder, int32_t nValue)
{
	return 0;
}

int16_t djWaveformAnalyzerZoomToFullSound(int16_t nRecorder)
{
	return 0;
}

int16_t djWaveformAnalyzerZoomToSelection(int16_t nRecorder, int32_t bRemoveSelectionAfterZoom)
{
	return 0;
}

intptr_t djWaveformScrollerCreateDotNet(int16_t nRecorder, intptr_t hWndParent, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight, int32_t iCol)
{
	return 0;
}

int16_t djWaveformScrollerDestroy(intptr_t hWndWaveformScroller)
{
	return 0;
}

int16_t djWaveformScrollerGetDisplayDuration(intptr_t hWndWaveformScroller, int32_t *nLengthInMs)
{
	return 0;
}

int16_t djWaveformScrollerMove(intptr_t hWndWaveformScroller, int32_t nLeft, int32_t nTop, int32_t nWidth, int32_t nHeight)
{
	return 0;
}

int16_t djWaveformScrollerPlaybackOnScrollEnable(intptr_t hWndWaveformScroller, int32_t bEnable, int16_t nScrollSensitivity)
{
	return 0;
}

int16_t djWaveformScrollerPlaybackOnScrollInfoGet(intptr_t hWndWaveformScroller, int32_t *bEnable, int16_t *nSensitivity)
{
	return 0;
}

int16_t djWaveformScrollerRefresh(intptr_t hWndWaveformScroller)
{
	return 0;
}

int16_t djWaveformScrollerSetBackPictureFromFile(intptr_t hWndWaveformScroller, const char *strPathname, int16_t nMode)
{
	return 0;
}

int16_t djWaveformScrollerSetBackPictureFromHandle(intptr_t hWndWaveformScroller, int32_t hBitmap, int16_t nMode)
{
	return 0;
}

int16_t djWaveformScrollerSetDisplayDuration(intptr_t hWndWaveformScroller, int32_t nLengthInMs)
{
	return 0;
}

int16_t djWaveformScrollerSettingsGet(intptr_t hWndWaveformScroller, WSCROLLER_SETTINGS_DLL *wAudioOptions)
{
	return 0;
}

int16_t djWaveformScrollerSettingsSet(intptr_t hWndWaveformScroller, WSCROLLER_SETTINGS_DLL *wAudioOptions)
{
	return 0;
}

int16_t djWaveformScrollerShow(intptr_t hWndWaveformScroller, int32_t bShow)
{
	return 0;
}

