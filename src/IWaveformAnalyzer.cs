/*
 * Declares the COM-visible contract for a waveform analyzer window that analyzes sound into peaks
 * and shows them with zoom, scroll and selection. It overlays graphic items such as vertical
 * lines, horizontal lines and wave ranges, each with a buddy picture and text, and renders views
 * to files, memory or device contexts. Many features come in pairs: a ComVisible(false) overload
 * taking a managed WANALYZER_* struct or System.Drawing.Font, and a COM-visible overload taking a
 * JalteBex ..._DLL struct by ref and an int font handle. The Add methods return an Int16, and
 * per-item methods address items by an Int16 nUniqueID.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("0B3566F6-82B0-4E5D-81F3-F82DE4F1D794")]
    public interface IWaveformAnalyzer
    {
        /// <summary>
        /// Aborts the analysis process at the next opportunity.
        /// </summary>
        enumErrorCodes AnalyzeAbort();
        /// <summary>
        /// AnalyzeFullSound runs the analysis that AnalyzeAbort can cut short. GetAnalysisInfo
        /// reports its totals through ref arguments: peak count, duration of one peak in ms, and
        /// maximum left and right peaks.
        /// </summary>
        enumErrorCodes AnalyzeFullSound();
        /// <summary>
        /// The BitmapView members are hidden from COM and have no COM-visible twin. The
        /// SnapshotView members further down offer similar drawing, width and saving operations
        /// with COM visibility, adding a view mode and a channel argument.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes BitmapViewDrawToHdc(IntPtr hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight, enumWaveformStereoModes nWaveformStereoMode, bool bUseHalfColorsForPeaks, bool bShowMaskedGraphicItems, int nStartPos, int nEndPos);
        [ComVisible(false)]
        int BitmapViewGetWidth(int nStartPos, int nEndPos);
        [ComVisible(false)]
        enumErrorCodes BitmapViewGraphicItemsMaskSet(enumGraphicItemMaskValues nGraphicItemsMask);
        [ComVisible(false)]
        enumErrorCodes BitmapViewSaveToFile(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, enumWaveformTypes nWaveformType, string strPathname, enumGraphicFormats nFormat, int nFormatParameter);
        /// <summary>
        /// Returns an IntPtr rather than enumErrorCodes, so this call gives the caller no error
        /// code. The same holds for SnapshotViewSaveToMemory.
        /// </summary>
        [ComVisible(false)]
        IntPtr  BitmapViewSaveToMemory(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, enumWaveformTypes nWaveformType);
        /// <summary>
        /// Creates the analyzer window inside the parent at the given rectangle, and
        /// colorParentBackColor passes the parent's background colour in. Move and Show later act
        /// on this same window.
        /// </summary>
        enumErrorCodes Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorParentBackColor);
        /// <summary>
        /// Destroy the WaveformAnalyzer.
        /// You *must* call this method at the end of the analysis!
        /// </summary>
        enumErrorCodes Destroy();
        /// <summary>
        /// Manually free memory after large peak buffer loadings and when Destroy() is not called.
        /// Depending on the amount of memory the Operating System makes available to your application,
        /// this call will be useful (and sometimes necessary) when RAM resources are scarce.
        /// </summary>
        enumErrorCodes FreeMemory();
        enumErrorCodes GetAnalysisInfo(ref int nTotalPeaksDetected, ref float fPeakDurationInMs, ref int nMaxPeakLeft, ref int nMaxPeakRight);
        /// <summary>
        /// GetDisplayRange, GetDisplayWidth and GetSelection hand positions back through ref
        /// arguments. They pair with SetDisplayRange and SetSelection further down.
        /// </summary>
        enumErrorCodes GetDisplayRange(ref int nBeginPosInMs, ref int nEndPosInMs);
        enumErrorCodes GetDisplayWidth(ref int nWidthInMs, ref int nWidthInPixels);
        enumErrorCodes GetMinMaxPeakLevelsForRange(int nBeginPosInMs, int nEndPosInMs, ref float fPeakMin, ref float fPeakMax, enumWaveformTypes nWaveformType);
        /// <summary>
        /// The rectangle selected by nIdRectangle together with nIdSecondary comes back through
        /// four ref arguments as left, top, width and height.
        /// </summary>
        enumErrorCodes GetRectangle(enumWaveAnalyzerRectangles nIdRectangle, Int16 nIdSecondary, ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight);
        enumErrorCodes GetSelection(ref bool bSelectionAvailable, ref int nBeginPosInMs, ref int nEndPosInMs);
        /// <summary>
        /// The buddy picture's bitmap handle comes back through the ref IntPtr. Unlike the params
        /// methods that follow, this getter has no managed and COM pair.
        /// </summary>
        enumErrorCodes GraphicItemBuddyPictureGet(Int16 nUniqueID, ref IntPtr hBitmap);
        /// <summary>
        /// The managed getter takes its struct by ref, and the managed setters take theirs by
        /// value. Every COM-facing setter in this interface takes its DLL struct by ref.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyPictureParamsGet(Int16 nUniqueID, ref WANALYZER_BUDDY_PICTURE settings);
        enumErrorCodes GraphicItemBuddyPictureParamsGet(Int16 nUniqueID, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyPictureParamsSet(Int16 nUniqueID, WANALYZER_BUDDY_PICTURE settings);
        enumErrorCodes GraphicItemBuddyPictureParamsSet(Int16 nUniqueID, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyPictureSetFromFile(Int16 nUniqueID, string strPathname, WANALYZER_BUDDY_PICTURE settings);
        enumErrorCodes GraphicItemBuddyPictureSetFromFile(Int16 nUniqueID, string strPathname, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyPictureSetFromHandle(Int16 nUniqueID, IntPtr hBitmap, WANALYZER_BUDDY_PICTURE settings);
        enumErrorCodes GraphicItemBuddyPictureSetFromHandle(Int16 nUniqueID, IntPtr hBitmap, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings);
        /// <summary>
        /// Loading a buddy picture from a MemoryStream is available only through this COM-hidden
        /// overload.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyPictureSetFromMemoryStream(Int16 nUniqueID, MemoryStream ms, WANALYZER_BUDDY_PICTURE settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyTextGet(Int16 nUniqueID, ref string strText, ref System.Drawing.Font fontText);
        /// <summary>
        /// COM form of the buddy-text getter: the text is the return value and the font comes back
        /// as an int handle in hFontText, instead of a string and a Font through ref.
        /// </summary>
        string GraphicItemBuddyTextGet(Int16 nUniqueID, ref int hFontText);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyTextParamsGet(Int16 nUniqueID, ref WANALYZER_BUDDY_TEXT settings);
        enumErrorCodes GraphicItemBuddyTextParamsGet(Int16 nUniqueID, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyTextParamsSet(Int16 nUniqueID, WANALYZER_BUDDY_TEXT settings);
        enumErrorCodes GraphicItemBuddyTextParamsSet(Int16 nUniqueID, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemBuddyTextSet(Int16 nUniqueID, string strText, WANALYZER_BUDDY_TEXT settings, ref  System.Drawing.Font fontText);
        /// <summary>
        /// The COM setter takes the font as an int handle, where the managed overload above takes a
        /// Font by ref.
        /// </summary>
        enumErrorCodes GraphicItemBuddyTextSet(Int16 nUniqueID, string strText, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings, ref int hFontText);
        /// <summary>
        /// Description and name getters return the string directly, so they report no
        /// enumErrorCodes value.
        /// </summary>
        string GraphicItemDescriptionGet(Int16 nUniqueId);
        enumErrorCodes GraphicItemDescriptionSet(Int16 nUniqueId, string strDescription);
        [ComVisible(false)]
        Int16 GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription, int nStartPosInMs, int nEndPosInMs, WANALYZER_HORIZONTAL_LINE settings);
        /// <summary>
        /// Add methods return an Int16 rather than an error code. The per-item methods below
        /// address items by an Int16 nUniqueID.
        /// </summary>
        Int16 GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription, int nStartPosInMs, int nEndPosInMs, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemHorizontalLineParamsGet(Int16 nUniqueID, ref WANALYZER_HORIZONTAL_LINE settings);
        enumErrorCodes GraphicItemHorizontalLineParamsGet(Int16 nUniqueID, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemHorizontalLineParamsSet(Int16 nUniqueID, WANALYZER_HORIZONTAL_LINE settings);
        enumErrorCodes GraphicItemHorizontalLineParamsSet(Int16 nUniqueID, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings);
        /// <summary>
        /// Horizontal position is a start and end pair in milliseconds, while the vertical position
        /// methods below use a single int percentage.
        /// </summary>
        enumErrorCodes GraphicItemHorzPositionGet(Int16 nUniqueID, ref int nStartPosInMs, ref int nEndPosInMs);
        enumErrorCodes GraphicItemHorzPositionSet(Int16 nUniqueID, int nStartPosInMs, int nEndPosInMs);
        string GraphicItemNameGet(Int16 nUniqueId);
        enumErrorCodes GraphicItemNameSet(Int16 nUniqueId, string strFriendlyName);
        enumErrorCodes GraphicItemRemove(Int16 nUniqueID);
        enumErrorCodes GraphicItemShow(Int16 nUniqueID, bool bShow);
        /// <summary>
        /// GraphicItemsLoad and GraphicItemsSave read and write by file path.
        /// GraphicItemsLoadFromMemoryStream loads only; there is no matching save to a stream.
        /// </summary>
        enumErrorCodes GraphicItemsLoad(string strPathname);
        enumErrorCodes GraphicItemsLoadFromMemoryStream(MemoryStream ms);
        /// <summary>
        /// Enables or disables the ability to move the graphic items using the mouse.
        /// </summary>
        /// <param name="nGraphicItemsMask">Specifies the category of items that you want to be movable with the mouse (see enumGraphicItemMaskValues).</param>
        /// <param name="bEnable">Set it to TRUE to enable, FALSE to disable the capability.</param>
        enumErrorCodes GraphicItemsMouseMoveEnable(enumGraphicItemMaskValues nGraphicItemsMask, bool bEnable);
        enumErrorCodes GraphicItemsSave(string strPathname);
        /// <summary>
        /// Items are counted and indexed per enumGraphicItemType. GraphicItemUniqueIdGet turns a
        /// type and an index within it into the Int16 unique ID that the per-item methods take.
        /// </summary>
        enumErrorCodes GraphicItemsTypeCountGet(enumGraphicItemType nType, ref Int16 nCount);
        enumErrorCodes GraphicItemsTypeRemove(enumGraphicItemType nType);
        enumErrorCodes GraphicItemsTypeShow(enumGraphicItemType nType, bool bShow);
        enumErrorCodes GraphicItemTypeGet(Int16 nUniqueID, ref enumGraphicItemType nType);
        enumErrorCodes GraphicItemUniqueIdGet(enumGraphicItemType nType, Int16 nIndex, ref Int16 nUniqueId);
        [ComVisible(false)]
        Int16 GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, int nPositionInMs, WANALYZER_VERTICAL_LINE settings);
        Int16 GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, int nPositionInMs, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemVerticalLineParamsGet(Int16 nUniqueID, ref WANALYZER_VERTICAL_LINE settings);
        enumErrorCodes GraphicItemVerticalLineParamsGet(Int16 nUniqueID, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemVerticalLineParamsSet(Int16 nUniqueID, WANALYZER_VERTICAL_LINE settings);
        enumErrorCodes GraphicItemVerticalLineParamsSet(Int16 nUniqueID, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings);
        /// <summary>
        /// nPosInPerc is an int percentage, whereas SetVerticalZoomFactor takes its percentage as
        /// an Int16.
        /// </summary>
        enumErrorCodes GraphicItemVertPositionGet(Int16 nUniqueID, ref int nPosInPerc);
        enumErrorCodes GraphicItemVertPositionSet(Int16 nUniqueID, int nPosInPerc);
        [ComVisible(false)]
        Int16 GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription, int nStartPosInMs, int nEndPosInMs, WANALYZER_WAVE_RANGE settings);
        Int16 GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription, int nStartPosInMs, int nEndPosInMs, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemWaveRangeParamsGet(Int16 nUniqueID, ref WANALYZER_WAVE_RANGE settings);
        enumErrorCodes GraphicItemWaveRangeParamsGet(Int16 nUniqueID, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings);
        [ComVisible(false)]
        enumErrorCodes GraphicItemWaveRangeParamsSet(Int16 nUniqueID, WANALYZER_WAVE_RANGE settings);
        enumErrorCodes GraphicItemWaveRangeParamsSet(Int16 nUniqueID, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings);
        /// <summary>
        /// Enables or disables the user ability to make selections in the WaveformAnalyzer using the mouse.
        /// </summary>
        enumErrorCodes MouseSelectionEnable(bool bEnable);
        /// <summary>
        /// Moves the WaveformAnalyzer window with the given size and position on the parent window.
        /// </summary>
        /// <param name="nLeft">The horizontal coordinate of the new position (relative to the parent window).</param>
        /// <param name="nTop">The vertical coordinate of the new position (relative to the parent window).</param>
        /// <param name="nWidth">The new width.</param>
        /// <param name="nHeight">The new height.</param>
        enumErrorCodes Move(int nLeft, int nTop, int nWidth, int nHeight);
        /// <summary>
        /// Peaks can be saved to and loaded from a file, or loaded from an unmanaged buffer whose
        /// length the caller passes in nBufferLength.
        /// </summary>
        enumErrorCodes PeaksLoad(string strPathname);
        enumErrorCodes PeaksLoadFromMemory(IntPtr pBuffer, int nBufferLength);
        enumErrorCodes PeaksSave(string strPathname);
        enumErrorCodes PlaybackLineWidthSet(int nWidthInPixels);
        enumErrorCodes PositionLineWidthSet(int nWidthInPixels);
        enumErrorCodes Refresh();
        /// <summary>
        /// Scroll takes a pixel offset, while SetDisplayRange works in milliseconds.
        /// GetDisplayWidth reports both units for the current view.
        /// </summary>
        enumErrorCodes Scroll(int nPixels);
        enumErrorCodes SetBackPictureFromFile(string strPathname, enumBitmapModes nMode);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap, enumBitmapModes nMode);
        enumErrorCodes SetDisplayRange(int nBeginPosInMs, int nEndPosInMs);
        /// <summary>
        /// Takes only a duration in milliseconds and a channel count, with no peak data.
        /// </summary>
        enumErrorCodes SetEmptySettings(int nDurationMs, int nChannels);
        enumErrorCodes SetSelection(bool bSelectionAvailable, int nBeginPosInMs, int nEndPosInMs);
        [ComVisible(false)]
        enumErrorCodes SettingsGeneralGet(ref WANALYZER_GENERAL_SETTINGS settings);
        enumErrorCodes SettingsGeneralGet(ref JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsGeneralSet(WANALYZER_GENERAL_SETTINGS settings);
        enumErrorCodes SettingsGeneralSet(ref JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settings);
        /// <summary>
        /// Settings load and save by file path, with a MemoryStream load but no stream save, as for
        /// graphic items.
        /// </summary>
        enumErrorCodes SettingsLoad(string strPathname);
        enumErrorCodes SettingsLoadFromMemoryStream(MemoryStream ms);
        [ComVisible(false)]
        enumErrorCodes SettingsRulersGet(ref WANALYZER_RULERS_SETTINGS settings, ref System.Drawing.Font fontText);
        enumErrorCodes SettingsRulersGet(ref JalteBex.WANALYZER_RULERS_SETTINGS_DLL settings, ref int hFontText);
        /// <summary>
        /// The managed rulers setter passes the font as a System.Drawing.Font. The COM form takes
        /// an int font handle, matching the ref int the COM rulers getter fills.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes SettingsRulersSet(WANALYZER_RULERS_SETTINGS settings, System.Drawing.Font fontText);
        enumErrorCodes SettingsRulersSet(ref JalteBex.WANALYZER_RULERS_SETTINGS_DLL settings, int hFontText);
        enumErrorCodes SettingsSave(string strPathname);
        [ComVisible(false)]
        enumErrorCodes SettingsScrollbarsGet(ref WANALYZER_SCROLLBARS_SETTINGS settings);
        enumErrorCodes SettingsScrollbarsGet(ref JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsScrollbarsSet(WANALYZER_SCROLLBARS_SETTINGS settings);
        enumErrorCodes SettingsScrollbarsSet(ref JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsWaveGet(ref WANALYZER_WAVEFORM_SETTINGS settings);
        enumErrorCodes SettingsWaveGet(ref JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsWaveSet(WANALYZER_WAVEFORM_SETTINGS settings);
        enumErrorCodes SettingsWaveSet(ref JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settings);
        enumErrorCodes SetTrackerCursors(enumTrackerCursorModes nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan);
        enumErrorCodes SetVerticalZoomFactor(Int16 nZoomPercentage);
        enumErrorCodes Show(bool bShow);
        enumErrorCodes ZoomIn();
        enumErrorCodes ZoomOut();
        enumErrorCodes ZoomToFullSound();
        enumErrorCodes ZoomToSelection(bool bRemoveSelectionAfterZoom);
        enumErrorCodes ViewModeSet(enumWaveAnalyzerViewModes nMode);
        enumErrorCodes ViewModeGet(ref enumWaveAnalyzerViewModes nMode);
        /// <summary>
        /// Snapshot members add an enumWaveSnapshotViewMode and an enumWaveformChannels channel to
        /// the BitmapView arguments. Their graphic-item mask is set separately through
        /// SnapshotViewGraphicItemsMaskSet.
        /// </summary>
        enumErrorCodes SnapshotViewSaveToFile(enumWaveSnapshotViewMode nMode, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, enumWaveformChannels nChannel, string strPathname, enumGraphicFormats nFormat, int nFormatParameter);
        IntPtr SnapshotViewSaveToMemory(enumWaveSnapshotViewMode nMode, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, enumWaveformChannels nChannel);
        enumErrorCodes SnapshotViewDrawToHdc(enumWaveSnapshotViewMode nMode, int hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight, enumWaveformChannels nChannel, bool bShowMaskedGraphicItems, int nStartPos, int nEndPos);
        enumErrorCodes SnapshotViewGraphicItemsMaskSet(enumGraphicItemMaskValues nGraphicItemsMask);
        enumErrorCodes SnapshotViewGetWidthForWaveform(int nStartPos, int nEndPos, ref int nWidth);
        /// <summary>
        /// Ruler time formatting takes whether hours show, how many millisecond digits appear, the
        /// separator strings named for hours and milliseconds, and whether zeroes are removed.
        /// </summary>
        enumErrorCodes SettingsRulersTimeFormatSet(bool bShowHour, int nNumberOfMsDigits, string strHourSeparator, string strMsSeparator, bool bRemoveZeroes);
        enumErrorCodes AutoZoomEnable(bool bEnable);
        /// <summary>
        /// Takes the same start and end positions as PeaksBufferGet and reports a length through
        /// ref. That length lines up with the nBufferLength that PeaksBufferGet takes for its
        /// pBufferMin and pBufferMax pointers.
        /// </summary>
        enumErrorCodes PeaksBufferLengthGet(int  nStartPos, int  nEndPos, ref int nBufferLength);
        /// <summary>
        /// nChannel is an Int16 channel number, and bValueInPerc selects percentage values. Both
        /// IntPtr buffers are unmanaged memory supplied by the caller.
        /// </summary>
        enumErrorCodes PeaksBufferGet(Int16 nChannel, int nStartPos, int nEndPos, bool bValueInPerc, IntPtr pBufferMin, IntPtr pBufferMax, int nBufferLength);
        enumErrorCodes SnapshotWindowSaveToFile(string strPathname, enumGraphicFormats nFormat, int  nFormatParameter);
        /// <summary>
        /// Reports through a ref argument which enumWaveAnalyzerRectangles area the given point
        /// maps to, using the same rectangle identifiers as GetRectangle.
        /// </summary>
        enumErrorCodes MouseActionRectangleGet(int xPos, int yPos , ref enumWaveAnalyzerRectangles nRectangle);
    }
}
