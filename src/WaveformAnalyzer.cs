using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using System.Drawing;

using JalteBex;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// WaveformAnalyzer API class object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E687704B-B1DE-429F-BE81-4597947DFEC9")]
    [ProgId("AudioSoundRecorderApi.WaveformAnalyzer")]
    public class WaveformAnalyzer : IWaveformAnalyzer
    {
        /// <summary>
        /// Object pointer
        /// </summary>
        AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// Creates a logical font from the given LOGFONT structure.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateFontIndirect", CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)] LOGFONT lplf);

        /// <summary>
        /// Class constructor
        /// </summary>
        public WaveformAnalyzer()
        {
        }

        // Initializes class members
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            // Every other member dereferences m_recorder, so this must run first. All native calls
            // in this class address the analyzer as (short)(m_nRecorderIndex + 1000); for example,
            // recorder index 3 is sent as 1003. Keep the offset identical in every call. Indices
            // above 31767 no longer fit the short cast.
            m_recorder = sender;
        }

        /// <summary>
        /// Creates the associated Windows subclassed controls used to displays sound waveform.
        /// </summary>
        /// <param name="hWndParent">Handle of the parent window.</param>
        /// <param name="nLeft">Left coordinate of the client area (in pixels).</param>
        /// <param name="nTop">Top coordinate of the client area (in pixels).</param>
        /// <param name="nWidth">Width of the client area (in pixels).</param>
        /// <param name="nHeight">Height of the client area (in pixels).</param>
        /// <param name="colorParentBackColor">RGB value that represents the parent window background color. This parameter is used to set the transparency property of the sound waveform, if it is set transparent.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, System.Drawing.Color colorParentBackColor)
        {
            // The parent background color is converted with ColorToInt, the same conversion used
            // for every color sent from this class.
            int nColorParentBack = m_recorder.ColorToInt(colorParentBackColor);

            // The window coordinates and size go through unchecked, in pixels. The result code is
            // also stored in m_errorLast, as in every wrapper here.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerCreateDotNet(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        hWndParent,
                                                        nLeft,
                                                        nTop,
                                                        nWidth,
                                                        nHeight,
                                                        nColorParentBack);

            return m_recorder.m_errorLast;
        } // Create

        /// <summary>
        /// Moves the waveform analyzer at the new specified location.
        /// </summary>
        /// <param name="nLeft">Left coordinate of the client area (in pixels).</param>
        /// <param name="nTop">Top coordinate of the client area (in pixels).</param>
        /// <param name="nWidth">Width of the client area (in pixels).</param>
        /// <param name="nHeight">Height of the client area (in pixels).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Move(int nLeft, int nTop, int nWidth, int nHeight)
        {
            // Coordinates and size are forwarded exactly as given. No check is made here that
            // width or height is positive.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerMove(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        nLeft,
                                                        nTop,
                                                        nWidth,
                                                        nHeight);

            return m_recorder.m_errorLast;
        } // Move

        /// <summary>
        /// Displays or hides the object.
        /// </summary>
        /// <param name="bShow">True to show the object, false to hide it.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Show(bool bShow)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerShow(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            bShow);

            return m_recorder.m_errorLast;
        } // Show

        /// <summary>
        /// Destroys the Windows subclassed control used to displays sound waveform.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Destroy()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerDestroy(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // Destroy

        /// <summary>
        /// Refreshes the client area of the window used to display sound waveform.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Refresh()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerRefresh(
                                                (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // Refresh

        /// <summary>
        /// Starts analyzing entire sound (all channels) and updates waveform analyzer
        /// accordingly. This function immediately returns and the analysis is executed in a separate thread.
        /// When analysis is completed the coded message WM_REC_EVENT is sent to parent window with the
        /// lEvent field of the CodedMessageParams structure set to WAE_ANALYSIS_COMPLETED.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes AnalyzeFullSound()
        {
            // A success code here covers only the start of the analysis. Values from
            // GetAnalysisInfo are meaningful after the completion event described above.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerAnalyzeSound(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // AnalyzeFullSound

        /// <summary>
        /// Get last analysis information.
        /// </summary>
        /// <param name="nTotalPeaksDetected">Number of peaks found.</param>
        /// <param name="fPeakDurationInMs">Average duration of a single peak (in milliseconds).</param>
        /// <param name="nMaxPeakLeft">Maximum audio volume level found on left channel.<p/>
        ///  Value ranges from 0 to 100 (0%=silence, 100%=max volume).</param>
        /// <param name="nMaxPeakRight">Maximum audio volume level found on right channel.<p/>
        ///  Value ranges from 0 to 100 (0%=silence, 100%=max volume).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GetAnalysisInfo(ref int nTotalPeaksDetected, ref float fPeakDurationInMs,
                                                ref int nMaxPeakLeft, ref int nMaxPeakRight)
        {
            // All four outputs are written by the native call through the ref arguments. Read them
            // only when ERR_NOERROR comes back.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerInfoGet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    ref nTotalPeaksDetected,
                                                    ref fPeakDurationInMs,
                                                    ref nMaxPeakLeft,
                                                    ref nMaxPeakRight);

            return m_recorder.m_errorLast;
        } // GetAnalysisInfo

        /// <summary>
        /// Aborts an ongoing analysis for sound waveform.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes AnalyzeAbort()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.CancelAnalyseSoundWaveform(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // AnalyzeAbort

        /// <summary>
        /// Free all the memory currently used for analysis results and display. After calling this function 
        /// <see cref="AudioSoundRecorderApi.WaveformAnalyzer.Refresh"/> and the waveform 
        /// analysis view and scrollbar view will be empty.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes FreeMemory()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerFreeMemory(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // FreeMemory

        /// <summary>
        /// Retrieves the current visible range of the waveform view.
        /// </summary>
        /// <param name="nBeginPosInMs">Start position of visible sound waveform (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of visible sound waveform (in milliseconds).</param>
        /// <returns></returns>
        public enumErrorCodes GetDisplayRange(ref int nBeginPosInMs, ref int nEndPosInMs)
        {
            // Both positions come back in milliseconds through the ref arguments. They are not
            // adjusted here.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetDisplayRange(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            ref nBeginPosInMs,
                                                            ref nEndPosInMs);

            return m_recorder.m_errorLast;
        } // GetDisplayRange


        /// <summary>
        /// Sets the visible range in the waveform view.
        /// </summary>
        /// <param name="nBeginPosInMs">Start position of visible sound waveform (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of visible sound waveform (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetDisplayRange(int nBeginPosInMs, int nEndPosInMs)
        {
            // Begin and end are forwarded as given. No check is made here that begin precedes end.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetDisplayRange(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nBeginPosInMs,
                                                            nEndPosInMs);

            return m_recorder.m_errorLast;
        } // SetDisplayRange

        /// <summary>
        /// Retrieves the current selection in the waveform view.
        /// </summary>
        /// <param name="bSelectionAvailable">Flag set if there is a current selection.</param>
        /// <param name="nBeginPosInMs">Start position of visible sound waveform (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of visible sound waveform (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GetSelection(ref bool bSelectionAvailable, ref int nBeginPosInMs, ref int nEndPosInMs)
        {
            // The positions are meaningful only when the native call sets bSelectionAvailable.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetSelection(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            ref bSelectionAvailable,
                                                            ref nBeginPosInMs,
                                                            ref nEndPosInMs);

            return m_recorder.m_errorLast;
        } // GetSelection

        /// <summary>
        /// Sets the selection in the waveform view.
        /// </summary>
        /// <param name="bSelectionAvailable">Flag set if there is current selection.</param>
        /// <param name="nBeginPosInMs">Start position of visible sound waveform (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of visible sound waveform (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetSelection(bool bSelectionAvailable, int nBeginPosInMs, int nEndPosInMs)
        {
            // The positions are forwarded even when bSelectionAvailable is false.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetSelection(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            bSelectionAvailable,
                                                            nBeginPosInMs,
                                                            nEndPosInMs);

            return m_recorder.m_errorLast;
        } // SetSelection

        /// <summary>
        /// Gets the current display width in both milliseconds and pixels.
        /// </summary>
        /// <param name="nWidthInMs">Display width (in milliseconds).</param>
        /// <param name="nWidthInPixels">Display width (in pixels).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GetDisplayWidth(ref int nWidthInMs, ref int nWidthInPixels)
        {
            // Both widths come back through ref, so their ratio gives milliseconds per pixel. For
            // example, 10000 ms over 500 pixels is 20 ms per pixel.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetDisplayWidth(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            ref nWidthInMs,
                                                            ref nWidthInPixels);

            return m_recorder.m_errorLast;
        } // GetDisplayWidth

        /// <summary>
        /// Scrolls the waveform view.
        /// </summary>
        /// <param name="nPixels">Number of pixels to scroll waveform view.<p/>
        /// A positive number means scrolling right, a negative number means scrolling left. A 
        /// value of zero triggers a <see cref="AudioSoundRecorderApi.WaveformAnalyzer.Refresh"/> 
        /// operation without scrolling. This function sends a WM_REC_EVENT to parent windows with 
        /// WAE_BEGIN_POS_CHANGED and WAE_END_POS_CHANGED after redraw operation is completed.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes Scroll(int nPixels)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerScroll(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nPixels);

            return m_recorder.m_errorLast;
        } // Scroll

        /// <summary>
        /// Sets the waveform view range to the selection.
        /// </summary>
        /// <param name="bRemoveSelectionAfterZoom">Flag set to remove selection after zoom.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ZoomToSelection(bool bRemoveSelectionAfterZoom)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerZoomToSelection(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            bRemoveSelectionAfterZoom);

            return m_recorder.m_errorLast;
        } // ZoomToSelection

        /// <summary>
        /// Sets the waveform view range to entire sound waveform.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ZoomToFullSound()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerZoomToFullSound(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000));

            return m_recorder.m_errorLast;
        } // ZoomToFullSound

        /// <summary>
        /// Decreases the waveform view range by 50% keeping current center position.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ZoomIn()
        {
            // The second argument picks the direction: 0 here, and 1 in ZoomOut.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerZoom(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000), 0);

            return m_recorder.m_errorLast;
        } // ZoomIn

        /// <summary>
        /// Increases the waveform view range by 50% keeping current center position.
        /// </summary>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ZoomOut()
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerZoom(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000), 1);

            return m_recorder.m_errorLast;
        } // ZoomOut

        /// <summary>
        /// Sets the tracker cursors for waveform.
        /// </summary>
        /// <param name="nCursorMode">
        /// <see cref="AudioSoundRecorderApi.enumTrackerCursorModes"/> cursor mode to use if there is available sound.
        /// </param>
        /// <param name="hCursorResize">Handle of the resizing cursor to replace the TC_RESIZE mode.</param>
        /// <param name="hCursorPan">Handle of the panning cursor to replace the TC_PAN mode.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetTrackerCursors(enumTrackerCursorModes nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan)
        {
            // The cursor mode is narrowed to short, and the two cursor handles go through as
            // IntPtr.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetCursors(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (short)nCursorMode,
                                                            hCursorResize,
                                                            hCursorPan);

            return m_recorder.m_errorLast;
        } // SetTrackerCursors

        /// <summary>
        /// Enables or disables the mouse operation to modify waveform view range through the mouse.
        /// </summary>
        /// <param name="bEnable">Flag set if want to enable mouse activity.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes MouseSelectionEnable(bool bEnable)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerEnableSelection(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            bEnable);

            return m_recorder.m_errorLast;
        } // MouseSelectionEnable

        /// <summary>
        /// Loads a background picture for waveform view and increases both vertical and horizontal resolution appropriately.<p/>
        /// Common image formats (BMP, JPG, GIF, TIFF) are supported.
        /// </summary>
        /// <param name="strPathname">Full path to the file containing the bitmap to be attached.</param>
        /// <param name="nMode">Flag that specifies how we must manage background image.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetBackPictureFromFile(string strPathname, enumBitmapModes nMode)
        {
            // Load paths in this class pass false to CheckUnicodePathname, and save paths pass
            // true.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetBackPictureFromFile(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            strPathname,
                                                            (short)nMode);

            return m_recorder.m_errorLast;
        } // SetBackPictureFromFile

        /// <summary>
        /// Attaches a background picture to waveform view and increases both vertical and horizontal resolution appropriately.
        /// </summary>
        /// <param name="hBitmap">Handle to a bitmap object.</param>
        /// <param name="nMode">Flag that specifies how we must manage background image.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap, enumBitmapModes nMode)
        {
            // hBitmap.ToInt32() narrows the handle to 32 bits. In a 64-bit process it throws
            // OverflowException when the value does not fit.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetBackPictureFromHandle(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            hBitmap.ToInt32(),
                                                            (short)nMode);

            return m_recorder.m_errorLast;
        } // SetBackPictureFromHandle

        /// <summary>
        /// Changes the vertical zoom factor (waveform representation only).
        /// </summary>
        /// <param name="nZoomPercentage">Zoom value in percentage.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetVerticalZoomFactor(short nZoomPercentage)
        {
            // The percentage is forwarded as a short without any range check.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetVerticalZoomFactor(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nZoomPercentage);

            return m_recorder.m_errorLast;
        } // SetVerticalZoomFactor

        /// <summary>
        /// Retrieves rectangle of the specified element of the waveform analyzer.
        /// </summary>
        /// <param name="nIdRectangle">
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerRectangles"/> identifier of the element of the 
        /// waveform analyzer.
        /// </param>
        /// <param name="nIdSecondary">
        /// Additional identifier of the element. Currently not used in this implementation.
        /// </param>
        /// <param name="nLeft">Left coordinate of the client area.</param>
        /// <param name="nTop">Top coordinate of the client area.</param>
        /// <param name="nWidth">Width of the client area.</param>
        /// <param name="nHeight">Height of the client area.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GetRectangle(enumWaveAnalyzerRectangles nIdRectangle, short nIdSecondary,
                                            ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight)
        {
            // The rectangle id is narrowed to short, and nIdSecondary is forwarded as given.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetRectangle(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (short)nIdRectangle,
                                                            nIdSecondary,
                                                            ref nLeft,
                                                            ref nTop,
                                                            ref nWidth,
                                                            ref nHeight);

            return m_recorder.m_errorLast;
        } // GetRectangle

        /// <summary>
        /// Gets the min and max peak levels for a range of sound waveform.
        /// </summary>
        /// <param name="nBeginPosInMs">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position within the sound (in milliseconds).</param>
        /// <param name="fPeakMin">Local minimum peak level found in that range.</param>
        /// <param name="fPeakMax">Local maximum peak level found in that range.</param>
        /// <param name="nWaveformType">
        /// <see cref="AudioSoundRecorderApi.enumWaveformTypes"/> type of waveform to get.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GetMinMaxPeakLevelsForRange(int nBeginPosInMs, int nEndPosInMs,
                                                            ref float fPeakMin, ref float fPeakMax,
                                                            enumWaveformTypes nWaveformType)
        {
            // The waveform type is narrowed to short. fPeakMin and fPeakMax come back through ref
            // and are meaningful only on success.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.GetSoundWaveformMinMaxPeakLevelsForRange(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nBeginPosInMs,
                                                            nEndPosInMs,
                                                            ref fPeakMin,
                                                            ref fPeakMax,
                                                            (short)nWaveformType);

            return m_recorder.m_errorLast;
        } // GetMinMaxPeakLevelsForRange

        /// <summary>
        /// Saves a bitmap image of the waveform to a file using the specified format.<p/>
        /// Special note: this method does not require any parent window creation.
        /// </summary>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nBitmapWidth">Width of the bitmap (in pixels).</param>
        /// <param name="nBitmapHeight">Height of the bitmap (in pixels).</param>
        /// <param name="nWaveformType">
        /// <see cref="AudioSoundRecorderApi.enumWaveformTypes"/> type of waveform to save.
        /// </param>
        /// <param name="strPathname">Pathname of the file where to store bitmap.</param>
        /// <param name="nFormat">
        /// <see cref="AudioSoundRecorderApi.enumGraphicFormats"/> Format of the graphic file to be saved.
        /// </param>
        /// <param name="nFormatParameter">Optional parameters needed by some file formats.</param>
        /// <returns></returns>
        public enumErrorCodes BitmapViewSaveToFile(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight,
                                                   enumWaveformTypes nWaveformType, string strPathname,
                                                   enumGraphicFormats nFormat, int nFormatParameter)
        {
            // Save paths in this class pass true to CheckUnicodePathname, and load paths pass
            // false.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.CreateSoundWaveformOnSizedBitmap2(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nStartPos,
                                                            nEndPos,
                                                            nBitmapWidth,
                                                            nBitmapHeight,
                                                            (short)nWaveformType,
                                                            strPathname,
                                                            (short)nFormat,
                                                            nFormatParameter);

            if (nResult == enumErrorCodes.ERR_NOERROR)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = nResult;

            return m_recorder.m_errorLast;
        } // BitmapViewSaveToFile

        /// <summary>
        /// Saves a bitmap image of the waveform to a memory buffer.<p/>
        /// The memory buffer will contain a global memory handle to a DIB. Uses include placing it to the clipboard 
        /// (with the CF_DIB flag) and to save it to a .BMP file.
        /// </summary>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nBitmapWidth">Width of the bitmap (in pixels).</param>
        /// <param name="nBitmapHeight">Height of the bitmap (in pixels).</param>
        /// <param name="nWaveformType">
        /// <see cref="AudioSoundRecorderApi.enumWaveformTypes"/> type of waveform to save.
        /// </param>
        /// <returns>Handle of the memory buffer containing the bitmap image.</returns>
        public IntPtr BitmapViewSaveToMemory(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight,
                                             enumWaveformTypes nWaveformType)
        {
            // The waveform type is narrowed to short, as in BitmapViewSaveToFile.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.CreateSoundWaveformOnSizedBitmap(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nStartPos,
                                                            nEndPos,
                                                            nBitmapWidth,
                                                            nBitmapHeight,
                                                            (short)nWaveformType,
                                                            "");

            // The handle is fetched with GetSoundWaveformBitmap only after
            // CreateSoundWaveformOnSizedBitmap succeeded. Otherwise IntPtr.Zero is returned and
            // m_errorLast holds the code.
            return m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR ? (IntPtr)0 :
                    m_recorder.DJ.GetSoundWaveformBitmap(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000));
        } // BitmapViewSaveToMemory

        /// <summary>
        /// Sets the width of the position line in pixels.
        /// </summary>
        /// <param name="nWidthInPixels">Width of the position line (in pixels).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PositionLineWidthSet(int nWidthInPixels)
        {
            // The int is narrowed to short, so widths above 32767 wrap; for example, 40000 is sent
            // as -25536.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetPositionLineWidth(
                                                           (short)(m_recorder.m_nRecorderIndex + 1000),
                                                           (short)nWidthInPixels);

            return m_recorder.m_errorLast;
        } // PositionLineWidthSet

        /// <summary>
        /// Sets the width of the playback line in pixels.
        /// </summary>
        /// <param name="nWidthInPixels">Width of the playback line (in pixels).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PlaybackLineWidthSet(int nWidthInPixels)
        {
            // Same narrowing to short as PositionLineWidthSet.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetPlaybackLineWidth(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (short)nWidthInPixels);

            return m_recorder.m_errorLast;
        } // PlaybackLineWidthSet

        /// <summary>
        /// Draws the sound waveform to a device context handle.
        /// </summary>
        /// <param name="hDC">Handle (HDC) of the device context.</param>
        /// <param name="nPosLeft">Left coordinate of target rectangle in the device context.</param>
        /// <param name="nPosTop">Top coordinate of target rectangle in the device context.</param>
        /// <param name="nWidth">Width of target rectangle in the device context.</param>
        /// <param name="nHeight">Height of target rectangle in the device context.</param>
        /// <param name="nWaveformStereoMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveformStereoModes"/> mode to be used for stereo sounds.
        /// </param>
        /// <param name="bUseHalfColorsForPeaks">Flag set if want to use half colors to paint the peaks.</param>
        /// <param name="bShowMaskedGraphicItems">Flag set if want to shows graphic items masked
        ///  with the active <see cref="AudioSoundRecorderApi.WaveformAnalyzer.BitmapViewGraphicItemsMaskSet"/> value.</param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes BitmapViewDrawToHdc(IntPtr hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight,
                                                  enumWaveformStereoModes nWaveformStereoMode,
                                                  bool bUseHalfColorsForPeaks, bool bShowMaskedGraphicItems,
                                                  int nStartPos, int nEndPos)
        {
            // hDC.ToInt32() narrows the device context to 32 bits. In a 64-bit process it throws
            // OverflowException when the handle does not fit. The stereo mode is narrowed to
            // short.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.DrawWaveformOnHDC(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    hDC.ToInt32(),
                                                    nPosLeft,
                                                    nPosTop,
                                                    nWidth,
                                                    nHeight,
                                                    (short)nWaveformStereoMode,
                                                    bUseHalfColorsForPeaks,
                                                    bShowMaskedGraphicItems,
                                                    nStartPos,
                                                    nEndPos);
            return m_recorder.m_errorLast;
        } // BitmapViewDrawToHdc

        /// <summary>
        /// Sets the mask to be used to show graphic items.
        /// </summary>
        /// <param name="nGraphicItemsMask">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemMaskValues"/> values for the mask.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes BitmapViewGraphicItemsMaskSet(enumGraphicItemMaskValues nGraphicItemsMask)
        {
            // This is the same native mask call that SnapshotViewGraphicItemsMaskSet makes, so
            // both views share one mask.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsMaskSet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (int)nGraphicItemsMask);

            return m_recorder.m_errorLast;
        } // BitmapViewGraphicItemsMaskSet

        /// <summary>
        /// Retrieves the natural width in pixels of the bitmap created for the specified range.
        /// </summary>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <returns></returns>
        public int BitmapViewGetWidth(int nStartPos, int nEndPos)
        {
            // A non-negative result is the peak count, which is returned as the natural width in
            // pixels. Negative results are error codes.
            int nResult = m_recorder.DJ.GetSoundWaveformPeaksNumForRange(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nStartPos,
                                                    nEndPos);

            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nResult;
            }

            // On failure the negative error code itself is returned, so callers must treat any
            // negative width as an error.
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return (int)m_recorder.m_errorLast;
        } // BitmapViewGetWidth

        /// <summary>
        /// Adds a new vertical line item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nPositionInMs">Initial horizontal position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns>
        /// Unique identifier of the vertical line item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        public short GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, int nPositionInMs, WANALYZER_VERTICAL_LINE settings)
        {
            // Vertical Line Settings 
            JalteBex.WANALYZER_VERTICAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_VERTICAL_LINE_DLL();

            // Cleared first, so that a successful add does not leave an earlier error in
            // m_errorLast.
            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

            // Fills the settings structure with the properties
            settingsDll.color = m_recorder.ColorToInt(settings.color);
            // Enum members are sent as their int values. Reordering or renumbering the public
            // enums changes what the native side receives.
            settingsDll.nDashStyle = (int)(settings.nDashStyle);
            settingsDll.nWidth = settings.nWidth;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nHighCap = (int)(settings.nHighCap);
            settingsDll.nLowCap = (int)(settings.nLowCap);
            settingsDll.nDashCap = (int)(settings.nDashCap);

            // settingsDll goes by ref, but nothing from it is copied back into the caller's
            // settings.
            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nPositionInMs,
                                                    ref settingsDll);
            // An id of 0 is treated as failure, and the error code is then taken from GetLastError
            // on DJ.
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemVerticalLineAdd

        /// <summary>
        /// Adds a new vertical line item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nPositionInMs">Initial horizontal position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns>
        /// Unique identifier of the vertical line item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public short GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, int nPositionInMs, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings)
        {
            // The caller's struct is passed by ref directly. m_errorLast is written only when the
            // returned id is 0.
            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nPositionInMs,
                                                    ref settings);
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemVerticalLineAdd

        /// <summary>
        /// Change appearance setting of a single Vertical Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the conteined item.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemVerticalLineParamsSet(short nUniqueID, WANALYZER_VERTICAL_LINE settings)
        {
            // Settings
            JalteBex.WANALYZER_VERTICAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_VERTICAL_LINE_DLL();

            // Fills the settings structure with the properties
            settingsDll.color = m_recorder.ColorToInt(settings.color);
            // This mapping is the same as in GraphicItemVerticalLineAdd. A field added to the
            // struct has to be mapped in the add, set and get methods alike.
            settingsDll.nDashStyle = (int)(settings.nDashStyle);
            settingsDll.nWidth = settings.nWidth;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nHighCap = (int)(settings.nHighCap);
            settingsDll.nLowCap = (int)(settings.nLowCap);
            settingsDll.nDashCap = (int)(settings.nDashCap);

            // The caller's settings are not updated from settingsDll after the call.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            return m_recorder.m_errorLast;
        } // GraphicItemVerticalLineParamsSet

        /// <summary>
        /// Change appearance setting of a single Vertical Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemVerticalLineParamsSet(short nUniqueID, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);

            return m_recorder.m_errorLast;
        } // GraphicItemVerticalLineParamsSet

        /// <summary>
        /// Retrieve appearance setting of a single Vertical Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemVerticalLineParamsGet(short nUniqueID, ref WANALYZER_VERTICAL_LINE settings)
        {
            // Settings
            JalteBex.WANALYZER_VERTICAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_VERTICAL_LINE_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            m_recorder.IntToColor(settingsDll.color, ref settings.color);
            // The ints are cast back to enums without validation, so an unknown native value
            // reaches the caller as an undefined enum member.
            settings.nDashStyle = (enumWaveformLineDashStyles)(settingsDll.nDashStyle);
            settings.nWidth = settingsDll.nWidth;
            settings.nTranspFactor = settingsDll.nTranspFactor;
            settings.nHighCap = (enumLineCaps)(settingsDll.nHighCap);
            settings.nLowCap = (enumLineCaps)(settingsDll.nLowCap);
            settings.nDashCap = (enumLineDashCaps)(settingsDll.nDashCap);

            return m_recorder.m_errorLast;
        } // GraphicItemVerticalLineParamsGet

        /// <summary>
        /// Retrieve appearance setting of a single Vertical Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemVerticalLineParamsGet(short nUniqueID, ref JalteBex.WANALYZER_VERTICAL_LINE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);

            return m_recorder.m_errorLast;
        } // GraphicItemVerticalLineParamsGet

        /// <summary>
        /// Adds a new horizontal line item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nStartPosInMs">Start position in milliseconds.</param>
        /// <param name="nEndPosInMs">End position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns>
        /// Unique identifier of the vertical line item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        public short GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription,
            int nStartPosInMs, int nEndPosInMs, WANALYZER_HORIZONTAL_LINE settings)
        {
            // Horizontal Line Settings 
            JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_HORIZONTAL_LINE_DLL();

            // Cleared first, so that a successful add does not leave an earlier error in
            // m_errorLast.
            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

            // Fills the settings structure with the properties
            settingsDll.color = m_recorder.ColorToInt(settings.color);
            // The channel, dash style and cap fields are sent as enum int values. This list must
            // match the mapping in the set and get methods below.
            settingsDll.nChannel = (int)(settings.nChannel);
            settingsDll.nDashStyle = (int)(settings.nDashStyle);
            settingsDll.nHeightInPix = settings.nHeightInPix;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nVertPosInPerc = settings.nVertPosInPerc;
            settingsDll.nLeftCap = (int)(settings.nLeftCap);
            settingsDll.nRightCap = (int)(settings.nRightCap);
            settingsDll.nDashCap = (int)(settings.nDashCap);

            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nStartPosInMs,
                                                    nEndPosInMs,
                                                    ref settingsDll);
            // An id of 0 is treated as failure, and the error code then comes from GetLastError on
            // DJ.
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemHorizontalLineAdd

        /// <summary>
        /// Adds a new horizontal line item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nStartPosInMs">Start position in milliseconds.</param>
        /// <param name="nEndPosInMs">End position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single vertical line graphic item.</param>
        /// <returns>
        /// Unique identifier of the vertical line item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public short GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription,
            int nStartPosInMs, int nEndPosInMs, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings)
        {
            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nStartPosInMs,
                                                    nEndPosInMs,
                                                    ref settings);
            // m_errorLast is written only when the returned id is 0.
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemHorizontalLineAdd

        /// <summary>
        /// Change appearance setting of a single Horizontal Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single horizontal line graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemHorizontalLineParamsSet(short nUniqueID, WANALYZER_HORIZONTAL_LINE settings)
        {
            // Settings
            JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_HORIZONTAL_LINE_DLL();

            // Fills the settings structure with the properties
            settingsDll.color = m_recorder.ColorToInt(settings.color);
            // This mapping is the same as in GraphicItemHorizontalLineAdd, field for field.
            settingsDll.nChannel = (int)(settings.nChannel);
            settingsDll.nDashStyle = (int)(settings.nDashStyle);
            settingsDll.nHeightInPix = settings.nHeightInPix;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nVertPosInPerc = settings.nVertPosInPerc;
            settingsDll.nLeftCap = (int)(settings.nLeftCap);
            settingsDll.nRightCap = (int)(settings.nRightCap);
            settingsDll.nDashCap = (int)(settings.nDashCap);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);
            return m_recorder.m_errorLast;
        } // GraphicItemHorizontalLineParamsSet

        /// <summary>
        /// Change appearance setting of a single Horizontal Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single horizontal line graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemHorizontalLineParamsSet(short nUniqueID, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemHorizontalLineParamsSet

        /// <summary>
        /// Retrieve appearance setting of a single Horizontal Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single horizontal line graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemHorizontalLineParamsGet(short nUniqueID, ref WANALYZER_HORIZONTAL_LINE settings)
        {
            // Settings
            JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_HORIZONTAL_LINE_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            m_recorder.IntToColor(settingsDll.color, ref settings.color);
            // The ints are cast back to enums without validation, as in the vertical line getter.
            settings.nChannel = (enumHorizontalLineChannel)(settingsDll.nChannel);
            settings.nDashStyle = (enumWaveformLineDashStyles)(settingsDll.nDashStyle);
            settings.nHeightInPix = settingsDll.nHeightInPix;
            settings.nTranspFactor = settingsDll.nTranspFactor;
            settings.nVertPosInPerc = settingsDll.nVertPosInPerc;
            settings.nLeftCap = (enumLineCaps)(settingsDll.nLeftCap);
            settings.nRightCap = (enumLineCaps)(settingsDll.nRightCap);
            settings.nDashCap = (enumLineDashCaps)(settingsDll.nDashCap);

            return m_recorder.m_errorLast;
        } // GraphicItemHorizontalLineParamsGet

        /// <summary>
        /// Retrieve appearance setting of a single Horizontal Line graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single horizontal line graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemHorizontalLineParamsGet(short nUniqueID, ref JalteBex.WANALYZER_HORIZONTAL_LINE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);

            return m_recorder.m_errorLast;
        } // GraphicItemHorizontalLineParamsGet

        /// <summary>
        /// Adds a new wave range item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nStartPosInMs">Start position in milliseconds.</param>
        /// <param name="nEndPosInMs">End position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns>
        /// Unique identifier of the wave range item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        public short GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription,
            int nStartPosInMs, int nEndPosInMs, WANALYZER_WAVE_RANGE settings)
        {
            // Wave Range Settings 
            JalteBex.WANALYZER_WAVE_RANGE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_WAVE_RANGE_DLL();

            // Cleared first, so that a successful add does not leave an earlier error in
            // m_errorLast.
            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

            // Fills the settings structure with the properties
            settingsDll.colorBack = m_recorder.ColorToInt(settings.colorBack);
            // Only the three colors are taken from settings for a wave range.
            settingsDll.colorWaveLinePeak = m_recorder.ColorToInt(settings.colorWaveLinePeak);
            settingsDll.colorWaveLineCenter = m_recorder.ColorToInt(settings.colorWaveLineCenter);

            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nStartPosInMs,
                                                    nEndPosInMs,
                                                    ref settingsDll);
            // An id of 0 is treated as failure, and the error code is then read with GetLastError.
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemWaveRangeAdd

        /// <summary>
        /// Adds a new wave range item to the container.
        /// </summary>
        /// <param name="strFriendlyName">Short description of the item.</param>
        /// <param name="strDescription">Long description the item.</param>
        /// <param name="nStartPosInMs">Start position in milliseconds.</param>
        /// <param name="nEndPosInMs">End position in milliseconds.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns>
        /// Unique identifier of the wave range item you may use to perform other operation or -1 if error occurred.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public short GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription,
            int nStartPosInMs, int nEndPosInMs, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings)
        {
            short nUniqueID = m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeAddEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strFriendlyName,
                                                    strDescription,
                                                    nStartPosInMs,
                                                    nEndPosInMs,
                                                    ref settings);
            // m_errorLast is written only when the returned id is 0.
            if (nUniqueID == 0)
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();

            return nUniqueID;
        } // GraphicItemWaveRangeAdd

        /// <summary>
        /// Change appearance setting of a single Wave Range graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemWaveRangeParamsSet(short nUniqueID, WANALYZER_WAVE_RANGE settings)
        {
            // Settings
            JalteBex.WANALYZER_WAVE_RANGE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_WAVE_RANGE_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorBack = m_recorder.ColorToInt(settings.colorBack);
            settingsDll.colorWaveLinePeak = m_recorder.ColorToInt(settings.colorWaveLinePeak);
            settingsDll.colorWaveLineCenter = m_recorder.ColorToInt(settings.colorWaveLineCenter);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);
            return m_recorder.m_errorLast;
        } // GraphicItemWaveRangeParamsSet

        /// <summary>
        /// Change appearance setting of a single Wave Range graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemWaveRangeParamsSet(short nUniqueID, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemWaveRangeParamsSet

        /// <summary>
        /// Retrieve appearance setting of a single Wave Range graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns></returns>
        public enumErrorCodes GraphicItemWaveRangeParamsGet(short nUniqueID, ref WANALYZER_WAVE_RANGE settings)
        {
            // Settings
            JalteBex.WANALYZER_WAVE_RANGE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_WAVE_RANGE_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            m_recorder.IntToColor(settingsDll.colorBack, ref settings.colorBack);
            // IntToColor writes each color straight into the ref field of settings.
            m_recorder.IntToColor(settingsDll.colorWaveLinePeak, ref settings.colorWaveLinePeak);
            m_recorder.IntToColor(settingsDll.colorWaveLineCenter, ref settings.colorWaveLineCenter);

            return m_recorder.m_errorLast;
        } // GraphicItemWaveRangeParamsGet

        /// <summary>
        /// Retrieve appearance setting of a single Wave Range graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a single wave range graphic item.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemWaveRangeParamsGet(short nUniqueID, ref JalteBex.WANALYZER_WAVE_RANGE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);

            return m_recorder.m_errorLast;
        } // GraphicItemWaveRangeParamsGet

        /// <summary>
        /// Inserts a picture into a Buddy item from a pathname corresponding to a physical file.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="strPathname">Path to the file with the image.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureSetFromFile(short nUniqueID, string strPathname, WANALYZER_BUDDY_PICTURE settings)
        {
            // Load paths pass false to CheckUnicodePathname.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            // Settings
            JalteBex.WANALYZER_BUDDY_PICTURE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_PICTURE_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorTransp = m_recorder.ColorToInt(settings.colorTransp);
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            settingsDll.nResizeWidth = settings.nResizeWidth;
            settingsDll.nResizeHeight = settings.nResizeHeight;
            // bKeepVisible is sent as 1 or 0. The getter treats only a stored 1 as true.
            settingsDll.bKeepVisible = (settings.bKeepVisible ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    strPathname,
                                                    ref settingsDll);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureSetFromFile

        /// <summary>
        /// Inserts a picture into a Buddy item from a pathname corresponding to a physical file.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="strPathname">Path to the file with the image.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyPictureSetFromFile(short nUniqueID, string strPathname, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    strPathname,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureSetFromFile

        /// <summary>
        /// Inserts a picture into a Buddy item from a pathname corresponding to a physical file.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="ms">MemoryStream with the buffer containing the image.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureSetFromMemoryStream(short nUniqueID, MemoryStream ms, WANALYZER_BUDDY_PICTURE settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_PICTURE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_PICTURE_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorTransp = m_recorder.ColorToInt(settings.colorTransp);
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            settingsDll.nResizeWidth = settings.nResizeWidth;
            settingsDll.nResizeHeight = settings.nResizeHeight;
            settingsDll.bKeepVisible = (settings.bKeepVisible ? (short)1 : (short)0);

            // Converts managed MemoryStream to byte[]
            byte[] buf = ms.ToArray();
            // ms.Length equals buf.Length, because ToArray copies every byte whatever the stream's
            // current Position. The stream does not need rewinding first.
            int nBufLength = (int)ms.Length;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    buf,
                                                    nBufLength,
                                                    ref settingsDll);

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureSetFromMemoryStream

        /// <summary>
        /// Inserts a picture into a Buddy item from a bitmap handle.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="hBitmap">Handle to a bitmap object.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureSetFromHandle(short nUniqueID, IntPtr hBitmap, WANALYZER_BUDDY_PICTURE settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_PICTURE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_PICTURE_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorTransp = m_recorder.ColorToInt(settings.colorTransp);
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            settingsDll.nResizeWidth = settings.nResizeWidth;
            settingsDll.nResizeHeight = settings.nResizeHeight;
            // This builds the short from an int expression but sends the same 1 or 0 as the other
            // methods.
            settingsDll.bKeepVisible = (short)(settings.bKeepVisible ? 1 : 0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    hBitmap,
                                                    ref settingsDll);

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureSetFromHandle

        /// <summary>
        /// Inserts a picture into a Buddy item from a bitmap handle.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="hBitmap">Handle to a bitmap object.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyPictureSetFromHandle(short nUniqueID, IntPtr hBitmap, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    hBitmap,
                                                    ref settings);

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureSetFromHandle

        /// <summary>
        /// Retrieves current bitmap the graphic buddy item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="hBitmap">Handle to a bitmap object.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureGet(short nUniqueID, ref IntPtr hBitmap)
        {
            // The native call reports the bitmap handle as an int, which is widened back to IntPtr
            // below.
            int _hBitmap = 0;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureGet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref _hBitmap);
            // hBitmap is assigned even when the call fails, from whatever _hBitmap holds at that
            // point.
            hBitmap = (System.IntPtr)_hBitmap;

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureGet

        /// <summary>
        /// Change appearance settings of a picture graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureParamsSet(short nUniqueID, WANALYZER_BUDDY_PICTURE settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_PICTURE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_PICTURE_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorTransp = m_recorder.ColorToInt(settings.colorTransp);
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            settingsDll.nResizeWidth = settings.nResizeWidth;
            settingsDll.nResizeHeight = settings.nResizeHeight;
            settingsDll.bKeepVisible = (settings.bKeepVisible ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureParamsSet

        /// <summary>
        /// Change appearance settings of a picture graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyPictureParamsSet(short nUniqueID, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureSetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureParamsSet

        /// <summary>
        /// Retrieve appearance settings of a picture graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyPictureParamsGet(short nUniqueID, ref WANALYZER_BUDDY_PICTURE settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_PICTURE_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_PICTURE_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureGetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            m_recorder.IntToColor(settingsDll.colorTransp, ref settings.colorTransp);
            // The alignment int is cast back to enumBuddyAlignment without validation.
            settings.nTranspFactor = settingsDll.nTranspFactor;
            settings.nAlignment = (enumBuddyAlignment)(settingsDll.nAlignment);
            settings.nResizeWidth = settingsDll.nResizeWidth;
            settings.nResizeHeight = settingsDll.nResizeHeight;
            // Only a stored 1 reads back as true. Any other nonzero value reads as false.
            settings.bKeepVisible = (settingsDll.bKeepVisible == 1);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureParamsGet

        /// <summary>
        /// Retrieve appearance settings of a picture graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a picture graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyPictureParamsGet(short nUniqueID, ref JalteBex.WANALYZER_BUDDY_PICTURE_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyPictureGetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyPictureParamsGet

        /// <summary>
        /// Sets the text of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="strText">Text to display.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <param name="fontText">Font settings to use to display the text.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyTextSet(short nUniqueID, string strText, WANALYZER_BUDDY_TEXT settings, ref System.Drawing.Font fontText)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_TEXT_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_TEXT_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorText = m_recorder.ColorToInt(settings.colorText);
            // Colors go through ColorToInt, and the flag is sent as 1 or 0, matching
            // GraphicItemBuddyTextParamsSet.
            settingsDll.colorTextOutline = m_recorder.ColorToInt(settings.colorTextOutline);
            settingsDll.nOutlineWidth = settings.nOutlineWidth;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            settingsDll.bKeepVisible = (settings.bKeepVisible ? (short)1 : (short)0);

            // Converts .Net Font structure to C++ match LOGFONT
            JalteBex.ADJ_LOGFONT_DLL font;

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();

            // LOGFONT must stay a reference type, because ToLogFont fills the object it is given.
            // A struct would be boxed, filled and then discarded.
            LOGFONT lf = new LOGFONT();

            // fontText is only read here. Although it is passed by ref, it is never reassigned.
            fontText.ToLogFont(lf);

            // Copies the structure
            font.lfHeight = lf.lfHeight;
            font.lfWidth = lf.lfWidth;
            font.lfEscapement = lf.lfEscapement;
            font.lfOrientation = lf.lfOrientation;
            font.lfWeight = lf.lfWeight;
            font.lfItalic = lf.lfItalic;
            font.lfUnderline = lf.lfUnderline;
            font.lfStrikeOut = lf.lfStrikeOut;
            font.lfCharSet = lf.lfCharSet;
            font.lfOutPrecision = lf.lfOutPrecision;
            font.lfClipPrecision = lf.lfClipPrecision;
            font.lfQuality = lf.lfQuality;
            font.lfPitchAndFamily = lf.lfPitchAndFamily;

            // The face name is not among the copied fields, so it travels as a separate string
            // argument.
            string strFontName = fontText.Name;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextSet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    strText,
                                                    ref settingsDll,
                                                    ref font,
                                                    strFontName);

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextSet

        /// <summary>
        /// Sets the text of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="strText">Text to display.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <param name="hFontText">Font used to display the text.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyTextSet(short nUniqueID, string strText, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings, ref int hFontText)
        {
            // Converts .Net Font structure to C++ match LOGFONT
            JalteBex.ADJ_LOGFONT_DLL font;

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();

            // strText must not be null, because its Length is read. With empty text no font is
            // read: the LOGFONT keeps the values of a new struct and an empty face name is sent.
            if (strText.Length != 0)
            {
                // Font.FromHfont builds a Font from the caller's handle. That temporary Font is
                // disposed once its LOGFONT and name have been read.
                Font f = Font.FromHfont((System.IntPtr)hFontText);

                LOGFONT lf = new LOGFONT();
                f.ToLogFont(lf);

                // Copies the structure
                font.lfHeight = lf.lfHeight;
                font.lfWidth = lf.lfWidth;
                font.lfEscapement = lf.lfEscapement;
                font.lfOrientation = lf.lfOrientation;
                font.lfWeight = lf.lfWeight;
                font.lfItalic = lf.lfItalic;
                font.lfUnderline = lf.lfUnderline;
                font.lfStrikeOut = lf.lfStrikeOut;
                font.lfCharSet = lf.lfCharSet;
                font.lfOutPrecision = lf.lfOutPrecision;
                font.lfClipPrecision = lf.lfClipPrecision;
                font.lfQuality = lf.lfQuality;
                font.lfPitchAndFamily = lf.lfPitchAndFamily;

                string strFontName = f.Name;
                f.Dispose();

                m_recorder.m_errorLast =
                (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextSet(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        nUniqueID,
                                                        strText,
                                                        ref settings,
                                                        ref font,
                                                        strFontName);
            }
            else
            {
                m_recorder.m_errorLast =
                (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextSet(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        nUniqueID,
                                                        strText,
                                                        ref settings,
                                                        ref font,
                                                        "");
            }

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextSet

        /// <summary>
        /// Retrieves the text of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="strText">Text to display.</param>
        /// <param name="fontText">Font settings to use to display the text.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyTextGet(short nUniqueID, ref string strText, ref System.Drawing.Font fontText)
        {
            // Buffer to keep the text
            // The text are of type NULL_CHAR (=\0) separated strings, with a double 
            // NULL_CHAR as terminator value.
            int nTextMaxSize = 1024;
            // The text and face-name buffers hold 1024 and 256 characters. Both sizes are passed
            // by ref to the native call.
            int nFontNameMaxSize = 256;
            char[] pText = new char[nTextMaxSize];
            char[] pFontName = new char[nFontNameMaxSize];

            // Converts .Net Font structure to C++ match LOGFONT
            JalteBex.ADJ_LOGFONT_DLL font;

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();

            // The value nTextMaxSize holds after this call is used as the character count below. A
            // value above 1024 would make new string throw ArgumentOutOfRangeException.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextGet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    pText,
                                                    ref nTextMaxSize,
                                                    ref font,
                                                    pFontName,
                                                    ref nFontNameMaxSize);
            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Copies the result buffer into a new string
            strText = new string(pText, 0, nTextMaxSize);
            // TrimEnd removes only trailing NULs. NUL separators inside the text stay in the
            // returned string.
            strText = strText.TrimEnd('\0').Trim();

            // The LOGFONT is rebuilt field by field from the native font struct, and the face name
            // comes from its own buffer.
            LOGFONT lf = new LOGFONT();

            lf.lfHeight = font.lfHeight;
            lf.lfWidth = font.lfWidth;
            lf.lfEscapement = font.lfEscapement;
            lf.lfOrientation = font.lfOrientation;
            lf.lfWeight = font.lfWeight;
            lf.lfItalic = font.lfItalic;
            lf.lfUnderline = font.lfUnderline;
            lf.lfStrikeOut = font.lfStrikeOut;
            lf.lfCharSet = font.lfCharSet;
            lf.lfOutPrecision = font.lfOutPrecision;
            lf.lfClipPrecision = font.lfClipPrecision;
            lf.lfQuality = font.lfQuality;
            lf.lfPitchAndFamily = font.lfPitchAndFamily;
            lf.lfFaceName = new string(pFontName);
            lf.lfFaceName = lf.lfFaceName.Trim();
            // FromLogFont returns a new Font that replaces the caller's reference. Disposing it is
            // up to the caller.
            fontText = System.Drawing.Font.FromLogFont(lf);

            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextGet


        /// <summary>
        /// Retrieves the text of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="hFontText">Font settings to use to display the text.</param>
        /// <returns>
        /// If top value different from NULL, returns the text, otherwise an undefined value
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GraphicItemBuddyTextGet(short nUniqueID, ref int hFontText)
        {
            // Buffer to keep the text
            // The text are of type NULL_CHAR (=\0) separated strings, with a double 
            // NULL_CHAR as terminator value.
            int nTextMaxSize = 1024;
            int nFontNameMaxSize = 256;
            char[] pText = new char[nTextMaxSize];
            char[] pFontName = new char[nFontNameMaxSize];

            // Converts .Net Font structure to C++ match LOGFONT
            JalteBex.ADJ_LOGFONT_DLL font;

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();


            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextGet(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    pText,
                                                    ref nTextMaxSize,
                                                    ref font,
                                                    pFontName,
                                                    ref nFontNameMaxSize);
            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
            {
                // On failure an empty string is returned and hFontText is left unchanged.
                return "";
            }

            // Copies the result buffer into a new string
            string strText;

            strText = new string(pText, 0, nTextMaxSize);
            strText = strText.TrimEnd('\0').Trim();

            LOGFONT lf = new LOGFONT();

            lf.lfHeight = font.lfHeight;
            lf.lfWidth = font.lfWidth;
            lf.lfEscapement = font.lfEscapement;
            lf.lfOrientation = font.lfOrientation;
            lf.lfWeight = font.lfWeight;
            lf.lfItalic = font.lfItalic;
            lf.lfUnderline = font.lfUnderline;
            lf.lfStrikeOut = font.lfStrikeOut;
            lf.lfCharSet = font.lfCharSet;
            lf.lfOutPrecision = font.lfOutPrecision;
            lf.lfClipPrecision = font.lfClipPrecision;
            lf.lfQuality = font.lfQuality;
            lf.lfPitchAndFamily = font.lfPitchAndFamily;
            lf.lfFaceName = new string(pFontName);
            lf.lfFaceName = lf.lfFaceName.Trim();
            // CreateFontIndirect creates a new GDI font. Whoever receives hFontText owns it and
            // must release it with DeleteObject. The handle is narrowed to int here.
            hFontText = (int)CreateFontIndirect(lf);
            return strText;
        } // GraphicItemBuddyTextGet

        /// <summary>
        /// Sets the graphic properties of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyTextParamsSet(short nUniqueID, WANALYZER_BUDDY_TEXT settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_TEXT_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_TEXT_DLL();

            // Fills the settings structure with the properties
            settingsDll.colorText = m_recorder.ColorToInt(settings.colorText);
            settingsDll.colorTextOutline = m_recorder.ColorToInt(settings.colorTextOutline);
            settingsDll.nOutlineWidth = settings.nOutlineWidth;
            settingsDll.nTranspFactor = settings.nTranspFactor;
            settingsDll.nAlignment = (int)(settings.nAlignment);
            // The flag is sent as 1 or 0. GraphicItemBuddyTextParamsGet reads back only a 1 as
            // true.
            settingsDll.bKeepVisible = (settings.bKeepVisible ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextSetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextParamsSet

        /// <summary>
        /// Sets the graphic properties of a font text graphic item (same of buddy text).
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyTextParamsSet(short nUniqueID, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextSetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextParamsSet

        /// <summary>
        /// Retrieve appearance settings of a buddy text graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemBuddyTextParamsGet(short nUniqueID, ref WANALYZER_BUDDY_TEXT settings)
        {
            // Settings
            JalteBex.WANALYZER_BUDDY_TEXT_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_BUDDY_TEXT_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextGetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            m_recorder.IntToColor(settingsDll.colorText, ref settings.colorText);
            m_recorder.IntToColor(settingsDll.colorTextOutline, ref settings.colorTextOutline);
            settings.nOutlineWidth = settingsDll.nOutlineWidth;
            settings.nTranspFactor = settingsDll.nTranspFactor;
            settings.nAlignment = (enumBuddyAlignment)(settingsDll.nAlignment);
            // Only a stored 1 reads back as true.
            settings.bKeepVisible = (settingsDll.bKeepVisible == 1);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextParamsGet

        /// <summary>
        /// Retrieve appearance settings of a buddy text graphic item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="settings">Annotation settings for a buddy text graphic item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GraphicItemBuddyTextParamsGet(short nUniqueID, ref JalteBex.WANALYZER_BUDDY_TEXT_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemBuddyTextGetParams(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nUniqueID,
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // GraphicItemBuddyTextParamsGet

        /// <summary>
        /// Removes a given waveform analyzer annotation item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemRemove(short nUniqueID)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemRemove(
                                                (short)(m_recorder.m_nRecorderIndex + 1000), nUniqueID);
            return m_recorder.m_errorLast;
        } // GraphicItemRemove

        /// <summary>
        /// Changes the horizontal position of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="nStartPosInMs">Start position of the item (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of the item (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemHorzPositionSet(short nUniqueID, int nStartPosInMs, int nEndPosInMs)
        {
            // Start and end are forwarded without checking that start precedes end.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemPositionSet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueID, nStartPosInMs, nEndPosInMs);
            return m_recorder.m_errorLast;
        } // GraphicItemHorzPositionSet

        /// <summary>
        /// Retrieves the horizontal position of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="nStartPosInMs">Start position of the item (in milliseconds).</param>
        /// <param name="nEndPosInMs">End position of the item (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemHorzPositionGet(short nUniqueID, ref int nStartPosInMs, ref int nEndPosInMs)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemPositionGet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueID, ref nStartPosInMs, ref nEndPosInMs);
            return m_recorder.m_errorLast;
        }// GraphicItemHorzPositionGet

        /// <summary>
        /// Changes the vertical position of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="nPosInPerc">Vertical position of the item (in percent).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemVertPositionSet(short nUniqueID, int nPosInPerc)
        {
            // The percentage is forwarded without a range check.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVertPositionSet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueID, nPosInPerc);
            return m_recorder.m_errorLast;
        } // GraphicItemVertPositionSet

        /// <summary>
        /// Retrieves the vertical position of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="nPosInPerc">Vertical position of the item (in percent).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemVertPositionGet(short nUniqueID, ref int nPosInPerc)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemVertPositionGet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueID, ref nPosInPerc);
            return m_recorder.m_errorLast;
        } // GraphicItemVertPositionGet

        /// <summary>
        /// Retrieves the short description of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueId">Unique identifier of the contained item.</param>
        /// <returns>Name of the item or empty string if an error occurred.</returns>
        public string GraphicItemNameGet(short nUniqueId)
        {
            // The buffer holds 1024 characters. nMaxSize goes in as that capacity, and its value
            // afterwards becomes the character count.
            char[] pNewStr = new char[1024];
            int nMaxSize = 1024;
            short nResult =
            m_recorder.DJ.WaveformAnalyzerGraphicItemGetName(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                nUniqueId, pNewStr, ref nMaxSize);
            // Checks if an ERROR occurred
            if (nResult == 0)
            {
                // Only a result of 0 counts as success here, unlike the count calls, which accept
                // any non-negative result.
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                string str;

                str = new string(pNewStr, 0, nMaxSize);
                str = str.TrimEnd('\0').Trim();

                return str;
            }

            m_recorder.m_errorLast = (enumErrorCodes)nResult;

            // An empty string is returned on failure, so m_errorLast is what tells it apart from
            // an empty name.
            return "";
        } // GraphicItemNameGet

        /// <summary>
        /// Sets the short description of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueId">Unique identifier of the contained item.</param>
        /// <param name="strFriendlyName">New name for the item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemNameSet(short nUniqueId, string strFriendlyName)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemSetName(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueId, strFriendlyName);
            return m_recorder.m_errorLast;
        } // GraphicItemNameSet

        /// <summary>
        /// Retrieves the long description of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueId">Unique identifier of the contained item.</param>
        /// <returns>Description of the item or empty string if an error occurred.</returns>
        public string GraphicItemDescriptionGet(short nUniqueId)
        {
            // Same buffer rule as GraphicItemNameGet: 1024 characters, and the size is passed in
            // and out.
            char[] pNewStr = new char[1024];
            int nMaxSize = 1024;
            short nResult =
            m_recorder.DJ.WaveformAnalyzerGraphicItemGetDescription(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                nUniqueId, pNewStr, ref nMaxSize);
            // Checks if an ERROR occurred
            if (nResult == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

                string str;

                str = new string(pNewStr, 0, nMaxSize);
                str = str.TrimEnd('\0').Trim();

                return str;
            }

            m_recorder.m_errorLast = (enumErrorCodes)nResult;

            // An empty string is returned on failure, so check m_errorLast.
            return "";
        } // GraphicItemDescriptionGet

        /// <summary>
        /// Sets the long description of a waveform analyzer item.
        /// </summary>
        /// <param name="nUniqueId">Unique identifier of the contained item.</param>
        /// <param name="strDescription">New description for the item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemDescriptionSet(short nUniqueId, string strDescription)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemSetDescription(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            nUniqueId, strDescription);
            return m_recorder.m_errorLast;
        } // GraphicItemDescriptionSet

        /// <summary>
        /// Hides or show a waveform analyzer annotation item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="bShow">Flag set to True to shows, otherwise False.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemShow(short nUniqueID, bool bShow)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemShow(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        nUniqueID, bShow);
            return m_recorder.m_errorLast;
        } // GraphicItemShow

        /// <summary>
        /// Retrieves the type of a waveform analyzer annotation item.
        /// </summary>
        /// <param name="nUniqueID">Unique identifier of the contained item.</param>
        /// <param name="nType">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemType"/> Type of the item.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemTypeGet(short nUniqueID, ref enumGraphicItemType nType)
        {
            // The native call reports the type as a short, which is cast to the enum even after a
            // failed call.
            short _nType = 0;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemGetType(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        nUniqueID, ref _nType);
            nType = (enumGraphicItemType)_nType;

            return m_recorder.m_errorLast;
        } // GraphicItemTypeGet

        /// <summary>
        /// Saves waveform analyzer annotaton items.
        /// </summary>
        /// <param name="strPathname">Pathname of the file containing settings.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsSave(string strPathname)
        {
            // Save paths pass true to CheckUnicodePathname.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsSave(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            strPathname);
            return m_recorder.m_errorLast;
        } // GraphicItemsSave

        /// <summary>
        /// Loads waveform analyzer annotaton items.<p/>
        /// The file used MUST previously be saved with the 
        /// <see cref="AudioSoundRecorderApi.WaveformAnalyzer.GraphicItemsSave"/> method.
        /// </summary>
        /// <param name="strPathname">Path of the file that must be read.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsLoad(string strPathname)
        {
            // Load paths pass false to CheckUnicodePathname.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsLoad(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        strPathname);

            return m_recorder.m_errorLast;
        } // GraphicItemsLoad

        /// <summary>
        /// Loads waveform analyzer annotaton items.<p/>
        /// </summary>
        /// <param name="ms">The memory containing the buffer of the grapchic items to read.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsLoadFromMemoryStream(MemoryStream ms)
        {
            // ToArray copies the whole stream regardless of Position, so nBufLength always matches
            // buf.Length.
            byte[] buf = ms.ToArray();
            int nBufLength = (int)ms.Length;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsLoadFromBuffer(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        buf,
                                                        nBufLength);

            return m_recorder.m_errorLast;
        } // GraphicItemsLoadFromMemoryStream

        /// <summary>
        /// Enables or disables the mouse operation to modify waveform analyzer annotation items.
        /// </summary>
        /// <param name="nGraphicItemsMask">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemMaskValues"/> Graphic items mask.
        /// </param>
        /// <param name="bEnable">Flag set to True to Enable, otherwise False.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsMouseMoveEnable(enumGraphicItemMaskValues nGraphicItemsMask, bool bEnable)
        {
            // The mask is sent as its int value, so combined flags pass through unchanged.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerEnableGraphicItemsMouseMove(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        (int)nGraphicItemsMask,
                                                        bEnable);

            return m_recorder.m_errorLast;
        } // GraphicItemsMouseMoveEnable

        /// <summary>
        /// Obtains the number of items for a specified type.
        /// </summary>
        /// <param name="nType">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemType"/> Type of the items to get.
        /// </param>
        /// <param name="nCount">Number of items found into the container.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsTypeCountGet(enumGraphicItemType nType, ref short nCount)
        {
            // The type is narrowed to short, and the count comes back as a short through ref.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsCountGet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (short)nType, ref nCount);
            return m_recorder.m_errorLast;
        } // GraphicItemsTypeCountGet

        /// <summary>
        /// Obtains the unique id of an item by type and sequential index. The sequential index will
        /// be from 0 to N, where N is the total number of items depicted by the currently active
        /// graphic items mask.
        /// </summary>
        /// <param name="nType">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemType"/> Type of the item to get.
        /// </param>
        /// <param name="nIndex">Sequential number of the item of type nType that you want to know.</param>
        /// <param name="nUniqueId">Unique identifier of the item if found, otherwise undefined.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemUniqueIdGet(enumGraphicItemType nType, short nIndex, ref short nUniqueId)
        {
            // The type is narrowed to short, and nIndex and the returned id are shorts.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemUniqueIdGet(
                                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                                            (short)nType,
                                                            nIndex,
                                                            ref nUniqueId);
            return m_recorder.m_errorLast;
        } // GraphicItemUniqueIdGet

        /// <summary>
        /// Shows or hides all items for a given type.
        /// </summary>
        /// <param name="nType">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemType"/> Type of the items to get.
        /// </param>
        /// <param name="bShow">Flag set to True to Shows, otherwise False.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsTypeShow(enumGraphicItemType nType, bool bShow)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsTypeShow(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        (short)nType, bShow);
            return m_recorder.m_errorLast;
        }// GraphicItemsTypeShow

        /// <summary>
        /// Removes all items for a given type.
        /// </summary>
        /// <param name="nType">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemType"/> Type of the items to get.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes GraphicItemsTypeRemove(enumGraphicItemType nType)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsTypeRemove(
                                            (short)(m_recorder.m_nRecorderIndex + 1000), (short)nType);

            return m_recorder.m_errorLast;
        } // GraphicItemsTypeRemove

        /// <summary>
        /// Retrieve the general settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">General settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsGeneralGet(ref WANALYZER_GENERAL_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_GENERAL_SETTINGS_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetGeneralSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            settings.bAppearance3d = (settingsDll.bAppearance3d == 1);
            // Flags read back as true only when the stored short is exactly 1, matching the 1 or 0
            // written by SettingsGeneralSet. Enums are cast back without validation.
            settings.nResolution = (enumAnalyzerResolutions)(settingsDll.nResolution);
            settings.fHorizontalZoomFactor = settingsDll.fHorizontalZoomFactor;
            settings.fVerticalZoomFactor = settingsDll.fVerticalZoomFactor;
            settings.nPositionLineWidth = settingsDll.nPositionLineWidth;
            settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)(settingsDll.nPositionLineDashStyle);
            m_recorder.IntToColor(settingsDll.colorPositionLine, ref settings.colorPositionLine);
            settings.nPlaybackLineWidth = settingsDll.nPlaybackLineWidth;
            settings.nPlaybackLineDashStyle = (enumWaveformLineDashStyles)(settingsDll.nPlaybackLineDashStyle);
            settings.bPlaybackLineVisible = (settingsDll.bPlaybackLineVisible == 1);
            m_recorder.IntToColor(settingsDll.colorPlaybackLine, ref settings.colorPlaybackLine);
            settings.nPositionLineHighCap = (enumLineCaps)(settingsDll.nPositionLineHighCap);
            settings.nPositionLineLowCap = (enumLineCaps)(settingsDll.nPositionLineLowCap);
            settings.nPositionLineDashCap = (enumLineDashCaps)(settingsDll.nPositionLineDashCap);
            settings.nPositionLineTranspFactor = settingsDll.nPositionLineTranspFactor;
            settings.nPlaybackLineHighCap = (enumLineCaps)(settingsDll.nPlaybackLineHighCap);
            settings.nPlaybackLineLowCap = (enumLineCaps)(settingsDll.nPlaybackLineLowCap);
            settings.nPlaybackLineDashCap = (enumLineDashCaps)(settingsDll.nPlaybackLineDashCap);
            settings.nPlaybackLineTranspFactor = settingsDll.nPlaybackLineTranspFactor;
            settings.bVerticalLinesOnTimeRuler = (settingsDll.bVerticalLinesOnTimeRuler == 1);
            settings.bAutoRefresh = (settingsDll.bAutoRefresh == 1);

            return m_recorder.m_errorLast;
        } // Get Settings

        /// <summary>
        /// Retrieve the general settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">General settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsGeneralGet(ref JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetGeneralSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings);
            return m_recorder.m_errorLast;
        } // Get Settings

        /// <summary>
        /// Sets new general settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">General settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsGeneralSet(WANALYZER_GENERAL_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_GENERAL_SETTINGS_DLL();

            // Fills the settings structure with the properties
            settingsDll.bAppearance3d = (settings.bAppearance3d ? (short)1 : (short)0);
            // Booleans are sent as 1 or 0 because the struct holds them as shorts, and enums are
            // sent as int values. Any field added to the struct has to be mapped here and in
            // SettingsGeneralGet.
            settingsDll.nResolution = (int)(settings.nResolution);
            settingsDll.fHorizontalZoomFactor = settings.fHorizontalZoomFactor;
            settingsDll.fVerticalZoomFactor = settings.fVerticalZoomFactor;
            settingsDll.nPositionLineWidth = settings.nPositionLineWidth;
            settingsDll.nPositionLineDashStyle = (int)(settings.nPositionLineDashStyle);
            settingsDll.colorPositionLine = m_recorder.ColorToInt(settings.colorPositionLine);
            settingsDll.bPlaybackLineVisible = (settings.bPlaybackLineVisible ? (short)1 : (short)0);
            settingsDll.nPlaybackLineWidth = settings.nPlaybackLineWidth;
            settingsDll.nPlaybackLineDashStyle = (int)(settings.nPlaybackLineDashStyle);
            settingsDll.colorPlaybackLine = m_recorder.ColorToInt(settings.colorPlaybackLine);
            settingsDll.nPositionLineHighCap = (int)(settings.nPositionLineHighCap);
            settingsDll.nPositionLineLowCap = (int)(settings.nPositionLineLowCap);
            settingsDll.nPositionLineDashCap = (int)(settings.nPositionLineDashCap);
            settingsDll.nPositionLineTranspFactor = settings.nPositionLineTranspFactor;
            settingsDll.nPlaybackLineHighCap = (int)(settings.nPlaybackLineHighCap);
            settingsDll.nPlaybackLineLowCap = (int)(settings.nPlaybackLineLowCap);
            settingsDll.nPlaybackLineDashCap = (int)(settings.nPlaybackLineDashCap);
            settingsDll.nPlaybackLineTranspFactor = settings.nPlaybackLineTranspFactor;
            settingsDll.bVerticalLinesOnTimeRuler = (settings.bVerticalLinesOnTimeRuler ? (short)1 : (short)0);
            settingsDll.bAutoRefresh = (settings.bAutoRefresh ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetGeneralSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll);
            return m_recorder.m_errorLast;
        } // Set Settings

        /// <summary>
        /// Sets new general settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">General settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsGeneralSet(ref JalteBex.WANALYZER_GENERAL_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetGeneralSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings);
            return m_recorder.m_errorLast;
        } // Set Settings

        /// <summary>
        /// Retrieve the scrollbar settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsScrollbarsGet(ref WANALYZER_SCROLLBARS_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetScrollbarsSettings(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            settings.nHeightInPixels = settingsDll.nHeightInPixels;
            // Enum fields are cast back without validation, and flags count as true only when
            // stored as 1.
            settings.nType = (enumWaveScrollbarType)(settingsDll.nType);
            settings.nGraphicItemsMask = (enumGraphicItemMaskValues)(settingsDll.nGraphicItemsMask);
            settings.bVisibleTop = (settingsDll.bVisibleTop == 1);
            settings.bVisibleBottom = (settingsDll.bVisibleBottom == 1);
            m_recorder.IntToColor(settingsDll.colorBackground, ref settings.colorBackground);
            m_recorder.IntToColor(settingsDll.colorThumb, ref settings.colorThumb);
            m_recorder.IntToColor(settingsDll.colorVisibleRange, ref settings.colorVisibleRange);
            settings.nVisibleRangeType = (enumScrollbarWaveVisibleRangeType)(settingsDll.nVisibleRangeType);
            settings.nVisibleRangeTranspGlassFactor = settingsDll.nVisibleRangeTranspGlassFactor;
            settings.nVisibleRangeLinesWidth = settingsDll.nVisibleRangeLinesWidth;
            settings.bEnabledDuringPlayback = (settingsDll.bEnabledDuringPlayback == 1);
            settings.nTransparentGlassType = (enumTranspGlassType)(settingsDll.nTransparentGlassType);
            settings.nTransparentGlassPos3D = settingsDll.nTransparentGlassPos3D;
            settings.bTransparentGlassInvert3D = (settingsDll.bTransparentGlassInvert3D == 1);

            return m_recorder.m_errorLast;
        } // SettingsScrollbarsGet

        /// <summary>
        /// Retrieve the scrollbar settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsScrollbarsGet(ref JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetScrollbarsSettings(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    ref settings);
            return m_recorder.m_errorLast;
        } // SettingsScrollbarsGet

        /// <summary>
        /// Sets new scrollbar settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsScrollbarsSet(WANALYZER_SCROLLBARS_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL();

            // Fills the settings structure with the properties
            settingsDll.nHeightInPixels = settings.nHeightInPixels;
            settingsDll.nType = (int)(settings.nType);
            settingsDll.nGraphicItemsMask = (int)(settings.nGraphicItemsMask);
            // Flags are sent as 1 or 0, and the mask and enums are sent as int values, mirroring
            // SettingsScrollbarsGet.
            settingsDll.bVisibleTop = (settings.bVisibleTop ? (short)1 : (short)0);
            settingsDll.bVisibleBottom = (settings.bVisibleBottom ? (short)1 : (short)0);
            settingsDll.colorBackground = m_recorder.ColorToInt(settings.colorBackground);
            settingsDll.colorThumb = m_recorder.ColorToInt(settings.colorThumb);
            settingsDll.colorVisibleRange = m_recorder.ColorToInt(settings.colorVisibleRange);
            settingsDll.nVisibleRangeType = (int)(settings.nVisibleRangeType);
            settingsDll.nVisibleRangeTranspGlassFactor = settings.nVisibleRangeTranspGlassFactor;
            settingsDll.nVisibleRangeLinesWidth = settings.nVisibleRangeLinesWidth;
            settingsDll.bEnabledDuringPlayback = (settings.bEnabledDuringPlayback ? (short)1 : (short)0);
            settingsDll.nTransparentGlassType = (int)(settings.nTransparentGlassType);
            settingsDll.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
            settingsDll.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetScrollbarsSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll);
            return m_recorder.m_errorLast;
        } // SettingsScrollbarsSet

        /// <summary>
        /// Sets new scrollbar settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsScrollbarsSet(ref JalteBex.WANALYZER_SCROLLBARS_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetScrollbarsSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings);
            return m_recorder.m_errorLast;
        } // SettingsScrollbarsSet

        /// <summary>
        /// Retrieve the rulers settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <param name="fontText">Font structure where store properties of the font used for rulers.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsRulersGet(ref WANALYZER_RULERS_SETTINGS settings, ref System.Drawing.Font fontText)
        {
            // Font structure
            JalteBex.ADJ_LOGFONT_DLL font;

            // Gets buffer for the fonte name
            int nFontNameMaxSize = 256;
            // The face-name buffer holds 256 characters, and its size is passed by ref to the
            // native call.
            char[] pFontName = new char[nFontNameMaxSize];

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();

            // Settings structure
            JalteBex.WANALYZER_RULERS_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_RULERS_SETTINGS_DLL();

            // settingsDll, font and the face-name buffer are all filled by this one call.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetRulersSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll,
                                                ref font,
                                                pFontName,
                                                ref nFontNameMaxSize);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            settings.nAmplitudeScale = (enumVolumeScales)(settingsDll.nAmplitudeScale);
            // Only a stored 1 reads back as true for each visibility and tick flag.
            settings.bVisibleLeft = (settingsDll.bVisibleLeft == 1);
            settings.bTicksLeft = (settingsDll.bTicksLeft == 1);
            settings.bVisibleRight = (settingsDll.bVisibleRight == 1);
            settings.bTicksRight = (settingsDll.bTicksRight == 1);
            settings.bVisibleTop = (settingsDll.bVisibleTop == 1);
            settings.bTicksTop = (settingsDll.bTicksTop == 1);
            settings.bVisibleBottom = (settingsDll.bVisibleBottom == 1);
            settings.bTicksBottom = (settingsDll.bTicksBottom == 1);
            m_recorder.IntToColor(settingsDll.colorBackground, ref settings.colorBackground);
            m_recorder.IntToColor(settingsDll.colorTicks, ref settings.colorTicks);
            m_recorder.IntToColor(settingsDll.colorText, ref settings.colorText);
            settings.nTopRulerHeightInPix = settingsDll.nTopRulerHeightInPix;
            settings.nBottomRulerHeightInPix = settingsDll.nBottomRulerHeightInPix;
            settings.nVertRulerWidthInPix = settingsDll.nVertRulerWidthInPix;
            settings.fTimeTicksFrequencyInPix = settingsDll.fTimeTicksFrequencyInPix;

            // Copies the structure
            LOGFONT lf = new LOGFONT();
            lf.lfHeight = font.lfHeight;
            lf.lfWidth = font.lfWidth;
            lf.lfEscapement = font.lfEscapement;
            lf.lfOrientation = font.lfOrientation;
            lf.lfWeight = font.lfWeight;
            lf.lfItalic = font.lfItalic;
            lf.lfUnderline = font.lfUnderline;
            lf.lfStrikeOut = font.lfStrikeOut;
            lf.lfCharSet = font.lfCharSet;
            lf.lfOutPrecision = font.lfOutPrecision;
            lf.lfClipPrecision = font.lfClipPrecision;
            lf.lfQuality = font.lfQuality;
            lf.lfPitchAndFamily = font.lfPitchAndFamily;
            lf.lfFaceName = new string(pFontName);
            lf.lfFaceName = lf.lfFaceName.Trim();
            // FromLogFont returns a new Font that replaces the caller's reference. Disposing it is
            // up to the caller.
            fontText = System.Drawing.Font.FromLogFont(lf);

            return m_recorder.m_errorLast;
        } // SettingsRulersGet

        /// <summary>
        /// Retrieve the rulers settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <param name="hFontText">Font used for ruler drawing.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsRulersGet(ref JalteBex.WANALYZER_RULERS_SETTINGS_DLL settings, ref int hFontText)
        {
            // Gets buffer for the fonte name
            int nFontNameMaxSize = 256;
            char[] pFontName = new char[nFontNameMaxSize];

            // Font structure
            JalteBex.ADJ_LOGFONT_DLL font;

            // Okay now setting the fields
            font = new ADJ_LOGFONT_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetRulersSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings,
                                                ref font,
                                                pFontName,
                                                ref nFontNameMaxSize);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Copies the structure
            LOGFONT lf = new LOGFONT();
            lf.lfHeight = font.lfHeight;
            lf.lfWidth = font.lfWidth;
            lf.lfEscapement = font.lfEscapement;
            lf.lfOrientation = font.lfOrientation;
            lf.lfWeight = font.lfWeight;
            lf.lfItalic = font.lfItalic;
            lf.lfUnderline = font.lfUnderline;
            lf.lfStrikeOut = font.lfStrikeOut;
            lf.lfCharSet = font.lfCharSet;
            lf.lfOutPrecision = font.lfOutPrecision;
            lf.lfClipPrecision = font.lfClipPrecision;
            lf.lfQuality = font.lfQuality;
            lf.lfPitchAndFamily = font.lfPitchAndFamily;
            lf.lfFaceName = new string(pFontName);
            lf.lfFaceName = lf.lfFaceName.Trim();
            // CreateFontIndirect creates a new GDI font. Whoever receives hFontText owns it and
            // must release it with DeleteObject.
            hFontText = (int)WaveformAnalyzer.CreateFontIndirect(lf);

            return m_recorder.m_errorLast;
        } // SettingsRulersGet

        /// <summary>
        /// Sets new rulers settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <param name="fontText">Font used for ruler drawing.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsRulersSet(WANALYZER_RULERS_SETTINGS settings, System.Drawing.Font fontText)
        {
            // Settings structure
            JalteBex.WANALYZER_RULERS_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_RULERS_SETTINGS_DLL();

            // Fills the settings structure with the properties
            settingsDll.nAmplitudeScale = (int)(settings.nAmplitudeScale);
            settingsDll.bVisibleLeft = (settings.bVisibleLeft ? (short)1 : (short)0);
            settingsDll.bTicksLeft = (settings.bTicksLeft ? (short)1 : (short)0);
            settingsDll.bVisibleRight = (settings.bVisibleRight ? (short)1 : (short)0);
            settingsDll.bTicksRight = (settings.bTicksRight ? (short)1 : (short)0);
            settingsDll.bVisibleTop = (settings.bVisibleTop ? (short)1 : (short)0);
            settingsDll.bTicksTop = (settings.bTicksTop ? (short)1 : (short)0);
            settingsDll.bVisibleBottom = (settings.bVisibleBottom ? (short)1 : (short)0);
            settingsDll.bTicksBottom = (settings.bTicksBottom ? (short)1 : (short)0);
            settingsDll.colorBackground = m_recorder.ColorToInt(settings.colorBackground);
            settingsDll.colorTicks = m_recorder.ColorToInt(settings.colorTicks);
            settingsDll.colorText = m_recorder.ColorToInt(settings.colorText);
            settingsDll.nTopRulerHeightInPix = settings.nTopRulerHeightInPix;
            settingsDll.nBottomRulerHeightInPix = settings.nBottomRulerHeightInPix;
            settingsDll.nVertRulerWidthInPix = settings.nVertRulerWidthInPix;
            settingsDll.fTimeTicksFrequencyInPix = settings.fTimeTicksFrequencyInPix;

            // Gets font
            int hFontText = (int)fontText.ToHfont();

            // ToHfont above creates a new GDI font on every call and narrows it to int. The native
            // call receives only that handle, not the Font.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetRulersSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll,
                                                hFontText);
            return m_recorder.m_errorLast;
        } // SettingsRulersSet

        /// <summary>
        /// Sets new rulers settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Scrollbar settings structure.</param>
        /// <param name="hFontText">Handle to font.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsRulersSet(ref JalteBex.WANALYZER_RULERS_SETTINGS_DLL settings, int hFontText)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetRulersSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings,
                                                hFontText);
            return m_recorder.m_errorLast;
        } // SettingsRulersSet

        /// <summary>
        /// Retrieve the sound waveform settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Waveform settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsWaveGet(ref WANALYZER_WAVEFORM_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL();

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetWaveSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll);

            // Checks if an ERROR occurred
            if (m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR)
                return m_recorder.m_errorLast;

            // Get the struct back from the DLL
            settings.nStereoVisualizationMode = (enumWaveformStereoModes)(settingsDll.nStereoVisualizationMode);
            // Colors are converted back with IntToColor, which writes into the ref fields of
            // settings.
            m_recorder.IntToColor(settingsDll.colorWaveLinePeak, ref settings.colorWaveLinePeak);
            m_recorder.IntToColor(settingsDll.colorWaveLineCenter, ref settings.colorWaveLineCenter);
            settings.nWaveLineIntensityFactor = settingsDll.nWaveLineIntensityFactor;
            m_recorder.IntToColor(settingsDll.colorWaveBackground, ref settings.colorWaveBackground);
            settings.bUseHalfColorsForPeaks = (settingsDll.bUseHalfColorsForPeaks == 1);
            settings.nSelectionMode = (enumWaveformSelectionMode)(settingsDll.nSelectionMode);
            m_recorder.IntToColor(settingsDll.colorWaveLineSelPeak, ref settings.colorWaveLineSelPeak);
            m_recorder.IntToColor(settingsDll.colorWaveLineSelCenter, ref settings.colorWaveLineSelCenter);
            m_recorder.IntToColor(settingsDll.colorWaveSelBackground, ref settings.colorWaveSelBackground);
            m_recorder.IntToColor(settingsDll.colorTransparentGlass, ref settings.colorTransparentGlass);
            settings.nTransparentGlassFactor = settingsDll.nTransparentGlassFactor;
            m_recorder.IntToColor(settingsDll.colorVolumeLevelLine, ref settings.colorVolumeLevelLine);
            m_recorder.IntToColor(settingsDll.colorTimeLine, ref settings.colorTimeLine);
            settings.nTransparentGlassType = (enumTranspGlassType)(settingsDll.nTransparentGlassType);
            settings.nTransparentGlassPos3D = settingsDll.nTransparentGlassPos3D;
            settings.bTransparentGlassInvert3D = (settingsDll.bTransparentGlassInvert3D == 1);
            settings.bDrawLinesOverWave = (settingsDll.bDrawLinesOverWave == 1);

            return m_recorder.m_errorLast;
        } // SettingsWaveGet

        /// <summary>
        /// Retrieve the sound waveform settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Waveform settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsWaveGet(ref JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGetWaveSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings);
            return m_recorder.m_errorLast;
        } // SettingsWaveGet

        /// <summary>
        /// Sets new sound waveform settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Waveform settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsWaveSet(WANALYZER_WAVEFORM_SETTINGS settings)
        {
            // Settings structure
            JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settingsDll;

            // Initializes members
            settingsDll = new JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL();

            // Fills the settings structure with the properties
            settingsDll.nStereoVisualizationMode = (int)(settings.nStereoVisualizationMode);
            settingsDll.colorWaveLinePeak = m_recorder.ColorToInt(settings.colorWaveLinePeak);
            settingsDll.colorWaveLineCenter = m_recorder.ColorToInt(settings.colorWaveLineCenter);
            settingsDll.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
            settingsDll.colorWaveBackground = m_recorder.ColorToInt(settings.colorWaveBackground);
            settingsDll.bUseHalfColorsForPeaks = (settings.bUseHalfColorsForPeaks ? (short)1 : (short)0);
            // nSelectionMode is the one enum in this struct sent as a short, and the cast has to
            // follow the DLL field type.
            settingsDll.nSelectionMode = (short)(settings.nSelectionMode);
            settingsDll.colorWaveLineSelPeak = m_recorder.ColorToInt(settings.colorWaveLineSelPeak);
            settingsDll.colorWaveLineSelCenter = m_recorder.ColorToInt(settings.colorWaveLineSelCenter);
            settingsDll.colorWaveSelBackground = m_recorder.ColorToInt(settings.colorWaveSelBackground);
            settingsDll.colorTransparentGlass = m_recorder.ColorToInt(settings.colorTransparentGlass);
            settingsDll.nTransparentGlassFactor = settings.nTransparentGlassFactor;
            settingsDll.colorVolumeLevelLine = m_recorder.ColorToInt(settings.colorVolumeLevelLine);
            settingsDll.colorTimeLine = m_recorder.ColorToInt(settings.colorTimeLine);
            settingsDll.nTransparentGlassType = (int)(settings.nTransparentGlassType);
            settingsDll.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
            settingsDll.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D ? (short)1 : (short)0);
            settingsDll.bDrawLinesOverWave = (settings.bDrawLinesOverWave ? (short)1 : (short)0);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetWaveSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settingsDll);
            return m_recorder.m_errorLast;
        } // SettingsWaveSet

        /// <summary>
        /// Sets new sound waveform settings for the waveform analyzer.
        /// </summary>
        /// <param name="settings">Waveform settings structure.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SettingsWaveSet(ref JalteBex.WANALYZER_WAVEFORM_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetWaveSettings(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref settings);
            return m_recorder.m_errorLast;
        } // SettingsWaveSet

        /// <summary>
        /// Saves waveform analyzer settings.
        /// </summary>
        /// <param name="strPathname">Pathname of the file containing settings.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsSave(string strPathname)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSaveSettings(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        strPathname);

            return m_recorder.m_errorLast;
        } // SettingsSave

        /// <summary>
        /// Loads waveform analyzer settings.<p/>
        /// The file used MUST previously be saved with the <see cref="AudioSoundRecorderApi.WaveformAnalyzer.SettingsSave"/>
        /// </summary>
        /// <param name="strPathname">Path of the file that must be read.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsLoad(string strPathname)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerLoadSettings(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        strPathname);

            return m_recorder.m_errorLast;
        } // SettingsLoad

        /// <summary>
        /// Loads waveform analyzer settings.<p/>
        /// The file used MUST previously be saved with the <see cref="AudioSoundRecorderApi.WaveformAnalyzer.SettingsSave"/>
        /// </summary>
        /// <param name="ms">The MemoryStream with the buffer of settings to be loaded.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsLoadFromMemoryStream(MemoryStream ms)
        {
            // Converts managed MemoryStream to byte[]
            byte[] buf = ms.ToArray();
            // ToArray copies the whole stream regardless of Position.
            int nBufLength = (int)ms.Length;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerLoadSettingsFromBuffer(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        buf,
                                                        nBufLength);

            return m_recorder.m_errorLast;
        } // SettingsLoadFromMemoryStream

        /// <summary>
        /// Saves waveform peaks to a file.
        /// </summary>
        /// <param name="strPathname">Pathname of the file that must be created with analysis results.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PeaksSave(string strPathname)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.SoundWaveformPeaksSave(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    strPathname);

            return m_recorder.m_errorLast;
        } // PeaksSave

        /// <summary>
        /// Loads waveform peaks from a file.
        /// </summary>
        /// <param name="strPathname">Path of the file that must be read.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PeaksLoad(string strPathname)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.SoundWaveformPeaksLoad(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                strPathname);

            return m_recorder.m_errorLast;
        } // PeaksLoad

        /// <summary>
        /// Loads waveform peaks from a memory buffer.
        /// </summary>
        /// <param name="pBuffer">Buffer with waveform information.</param>
        /// <param name="nBufferLength">Number of bytes in the buffer.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PeaksLoadFromMemory(byte[] pBuffer, int nBufferLength)
        {
            // nBufferLength is passed as the byte count without checking it against
            // pBuffer.Length, so it must not exceed the array length.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.SoundWaveformPeaksLoadFromMemory(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        pBuffer,
                                                        nBufferLength);

            return m_recorder.m_errorLast;
        } // PeaksLoadFromMemory

        /// <summary>
        /// Loads waveform peaks from a memory buffer.
        /// </summary>
        /// <param name="pBuffer">Buffer with waveform information.</param>
        /// <param name="nBufferLength">Number of bytes in the buffer.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes PeaksLoadFromMemory(IntPtr pBuffer, int nBufferLength)
        {
            // Hidden from IntelliSense. The caller owns the memory and must keep it valid for
            // nBufferLength bytes.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.SoundWaveformPeaksLoadFromMemory(
                                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                                        pBuffer,
                                                        nBufferLength);

            return m_recorder.m_errorLast;
        } // PeaksLoadFromMemory

        /// <summary>
        /// Initializes the waveform analyzer with an empty, silence wave.
        /// </summary>
        /// <param name="nDurationMs">Duration of the silent wave (in milliseconds).</param>
        /// <param name="nChannels">
        /// Number of channels to use for the silent wave (1, mono; 2, stereo).
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SetEmptySettings(int nDurationMs, int nChannels)
        {
            // The channel count is narrowed to short.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSetEmptySettings(
                                                    (short)(m_recorder.m_nRecorderIndex + 1000),
                                                    nDurationMs, (short)nChannels);

            return m_recorder.m_errorLast;
        } // SetEmptySettings

        /// <summary>
        /// Sets the current view mode for the waveform analyzer.
        /// </summary>
        /// <param name="nMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerViewModes"/> mode.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ViewModeSet(enumWaveAnalyzerViewModes nMode)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerViewModeSet(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                (short)nMode);

            return m_recorder.m_errorLast;
        } // ViewModeSet

        /// <summary>
        /// Gets the current view mode for the waveform analyzer.
        /// </summary>
        /// <param name="nMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerViewModes"/> mode.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes ViewModeGet(ref enumWaveAnalyzerViewModes nMode)
        {
            short _nMode = 0;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerViewModeGet(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                ref _nMode);
            // The mode is cast to the enum without validation, even after a failed call.
            nMode = (enumWaveAnalyzerViewModes)_nMode;

            return m_recorder.m_errorLast;
        } // ViewModeGet

        /// <summary>
        /// Saves a bitmap image of the waveform to a file using the specified format.<p/>
        /// Special note: this method does not require any parent window creation.
        /// </summary>
        /// <param name="nMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveSnapshotViewMode"/> if
        /// this function has to create a waveform analyzer bitmap contaning all the resolution,
        /// or a bitmap contaning only the displayed information.
        /// </param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nBitmapWidth">Width of the bitmap (in pixels).</param>
        /// <param name="nBitmapHeight">Height of the bitmap (in pixels).</param>
        /// <param name="nChannel">
        /// <see cref="AudioSoundRecorderApi.enumWaveformChannels"/> channels to save.
        /// </param>
        /// <param name="strPathname">Pathname of the file where to store bitmap.</param>
        /// <param name="nFormat">
        /// <see cref="AudioSoundRecorderApi.enumGraphicFormats"/> Format of the graphic file to be saved.
        /// </param>
        /// <param name="nFormatParameter">Optional parameters needed by some file formats.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SnapshotViewSaveToFile(enumWaveSnapshotViewMode nMode,
                                                     int nStartPos, int nEndPos,
                                                     int nBitmapWidth, int nBitmapHeight,
                                                     enumWaveformChannels nChannel,
                                                     string strPathname, enumGraphicFormats nFormat,
                                                     int nFormatParameter)
        {
            // Mode, channel and format are narrowed to short. The pathname is forwarded as given.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.CreateWaveSnapshotViewOnSizedBitmap(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                (short)nMode,
                                                nStartPos, nEndPos,
                                                nBitmapWidth, nBitmapHeight,
                                                (short)nChannel,
                                                strPathname,
                                                (short)nFormat, nFormatParameter);
            return m_recorder.m_errorLast;
        } // SnapshotViewSaveToFile

        /// <summary>
        /// Returns the handle to the global memory block that contains the bitmap image of the waveform 
        /// started from the specified time position having the exact visible waveform.<p/>
        /// The memory buffer will contain a global memory handle to a DIB. Uses include placing it to the clipboard 
        /// (with the CF_DIB flag) and to save it to a .BMP file.
        /// </summary>
        /// <param name="nMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveSnapshotViewMode"/> if
        /// this function has to create a waveform analyzer bitmap contaning all the resolution,
        /// or a bitmap contaning only the displayed information.
        /// </param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nBitmapWidth">Width of the bitmap (in pixels).</param>
        /// <param name="nBitmapHeight">Height of the bitmap (in pixels).</param>
        /// <param name="nChannel">
        /// <see cref="AudioSoundRecorderApi.enumWaveformChannels"/> channels to save.
        /// </param>
        /// <returns>Handle to the global memory block that contains the bitmap image of the waveform</returns>
        public IntPtr SnapshotViewSaveToMemory(enumWaveSnapshotViewMode nMode,
                                               int nStartPos, int nEndPos,
                                               int nBitmapWidth, int nBitmapHeight,
                                               enumWaveformChannels nChannel)
        {
            // The handle is fetched with GetSoundWaveformBitmap only after the snapshot call
            // succeeded. Otherwise IntPtr.Zero is returned and m_errorLast holds the code.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.CreateWaveSnapshotViewOnSizedBitmap(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                (short)nMode,
                                                nStartPos, nEndPos,
                                                nBitmapWidth, nBitmapHeight,
                                                (short)nChannel,
                                                "", 0, 0);
            return m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR ? (IntPtr)0 :
                    m_recorder.DJ.GetSoundWaveformBitmap(
                                                (short)(m_recorder.m_nRecorderIndex + 1000));
        } // SnapshotViewSaveToMemory

        /// <summary>
        /// Draws the sound waveform to a device context handle.
        /// </summary>
        /// <param name="nMode">
        /// <see cref="AudioSoundRecorderApi.enumWaveSnapshotViewMode"/> if
        /// this function has to create a waveform analyzer bitmap contaning all the resolution,
        /// or a bitmap contaning only the displayed information.
        /// </param>
        /// <param name="hDC">Handle (HDC) of the device context.</param>
        /// <param name="nPosLeft">Left coordinate of target rectangle in the device context.</param>
        /// <param name="nPosTop">Top coordinate of target rectangle in the device context.</param>
        /// <param name="nWidth">Width of target rectangle in the device context.</param>
        /// <param name="nHeight">Height of target rectangle in the device context.</param>
        /// <param name="nChannel">
        /// <see cref="AudioSoundRecorderApi.enumWaveformChannels"/> channels to draw.
        /// </param>
        /// <param name="bShowMaskedGraphicItems">Flag set if want to shows graphic items masked
        /// with the active <see cref="AudioSoundRecorderApi.WaveformAnalyzer.SnapshotViewGraphicItemsMaskSet"/> value.</param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SnapshotViewDrawToHdc(enumWaveSnapshotViewMode nMode,
                                                    int hDC, int nPosLeft, int nPosTop,
                                                    int nWidth, int nHeight,
                                                    enumWaveformChannels nChannel,
                                                    bool bShowMaskedGraphicItems,
                                                    int nStartPos, int nEndPos)
        {
            // hDC arrives here as an int and goes through unchanged, unlike BitmapViewDrawToHdc,
            // which takes an IntPtr.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.DrawWaveSnapshotViewOnHDC(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                (short)nMode,
                                                hDC,
                                                nPosLeft, nPosTop,
                                                nWidth, nHeight,
                                                (short)nChannel,
                                                bShowMaskedGraphicItems,
                                                nStartPos, nEndPos);

            return m_recorder.m_errorLast;
        } // SnapshotViewDrawToHdc

        /// <summary>
        /// Sets the mask to be used to show graphic items.
        /// </summary>
        /// <param name="nGraphicItemsMask">
        /// <see cref="AudioSoundRecorderApi.enumGraphicItemMaskValues"/> values for the mask.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SnapshotViewGraphicItemsMaskSet(enumGraphicItemMaskValues nGraphicItemsMask)
        {
            // This is the same native mask call as BitmapViewGraphicItemsMaskSet, so both views
            // share one mask.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerGraphicItemsMaskSet(
                                                (short)(m_recorder.m_nRecorderIndex + 1000),
                                                (int)nGraphicItemsMask);
            return m_recorder.m_errorLast;
        } // SnapshotViewGraphicItemsMaskSet

        /// <summary>
        /// Retrieves the natural width in pixels of the bitmap created for the specified range.
        /// </summary>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nWidth">Width of the waveform (in pixels).</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SnapshotViewGetWidthForWaveform(int nStartPos, int nEndPos, ref int nWidth)
        {
            // This is the same count call as BitmapViewGetWidth, but nWidth is written only on
            // success and the error travels in the return value.
            int nResult = m_recorder.DJ.GetSoundWaveformPeaksNumForRange(
                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                        nStartPos, nEndPos);
            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                nWidth = nResult;
            }
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;

            return m_recorder.m_errorLast;
        } // SnapshotViewGetWidthForWaveform

        /// <summary>
        /// Sets the format used to display time information with the
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerRectangles.WAVE_ANALYZER_RECTANGLE_TIME_RULER_LEFT"/>
        /// and <see cref="AudioSoundRecorderApi.enumWaveAnalyzerRectangles.WAVE_ANALYZER_RECTANGLE_TIME_RULER_RIGHT"/>
        /// time rulers.
        /// </summary>
        /// <param name="bShowHour">True to show hour format, false not to show it.</param>
        /// <param name="nNumberOfMsDigits">Number of digits to display for milliseconds
        /// (0 = Hideen, 1 = <i>n</i>s, 2 = <i>n</i>htm, 3 = <i>nn</i>htm, 4 = <i>nnn</i>htm).</param>
        /// <param name="strHourSeparator">Separator between hour and minutes.</param>
        /// <param name="strMsSeparator">Separator between seconds and milliseconds.</param>
        /// <param name="bRemoveZeroes">True to remove preceeding zeroes to hour,
        /// false to show them.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SettingsRulersTimeFormatSet(bool bShowHour, int nNumberOfMsDigits,
                                                          string strHourSeparator,
                                                          string strMsSeparator,
                                                          bool bRemoveZeroes)
        {
            // The argument order differs from the parameter list: the separators go before the
            // digit count, which is narrowed to short.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerFormattedTimeSettings(
                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                        bShowHour, strHourSeparator, strMsSeparator,
                                        (short)nNumberOfMsDigits, bRemoveZeroes);
            return m_recorder.m_errorLast;
        } // SettingsRulersTimeFormatSet

        /// <summary>
        /// Enables the automatic zoom feature to automatically set the best resolution to be used to display 
        /// the waveform analysis data when setting a new visible range through 
        /// <see cref="AudioSoundRecorderApi.WaveformAnalyzer.SetDisplayRange"/> or similar methods.
        /// </summary>
        /// <param name="bEnable">True to enable feature, false to disable it.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes AutoZoomEnable(bool bEnable)
        {
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerAutoZoomEnable(
                                        (short)(m_recorder.m_nRecorderIndex + 1000), bEnable);
            return m_recorder.m_errorLast;
        } // AutoZoomEnable

        /// <summary>
        /// Gets the min and max peak levels count for a range of sound waveform, so the client software
        /// knows how much minimum and maximun values may fetch from current and future calls.
        /// </summary>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="nBufferLength">Local variable that will contain the amount of vertical
        /// lines that represent current sound in the specified range.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PeaksBufferLengthGet(int nStartPos, int nEndPos, ref int nBufferLength)
        {
            // The count returned here sizes both arrays passed to PeaksBufferGet for the same
            // range.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.GetSoundWaveformPeakLevelsForRangeSize(
                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                        nStartPos, nEndPos, ref nBufferLength);
            return m_recorder.m_errorLast;
        } // PeaksBufferLengthGet

        /// <summary>
        /// Gets the required min and max peak levels in percent for the given range of sound waveform across 
        /// the given number of samples.
        /// </summary>
        /// <param name="nChannel">Which channel you wish to retrieve informations.</param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="bValueInPerc">True to get waveform data in ercentage,false to get values in milliseconds.</param>
        /// <param name="pBufferMin">Minimun levels per vertical line.</param>
        /// <param name="pBufferMax">Maximum levels per vertical line.</param>
        /// <param name="nBufferLength">The amount of vertical lines that represent current 
        /// sound in the specified range.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes PeaksBufferGet(short nChannel, int nStartPos, int nEndPos,
                                            bool bValueInPerc,
                                            short[] pBufferMin, short[] pBufferMax, int nBufferLength)
        {
            // Both arrays need at least nBufferLength elements. PeaksBufferLengthGet with the same
            // start and end gives that count.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.GetSoundWaveformPeakLevelsForRange(
                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                        nChannel, nStartPos, nEndPos,
                                        bValueInPerc, pBufferMin, pBufferMax, nBufferLength);

            return m_recorder.m_errorLast;
        } // PeaksBufferGet

        /// <summary>
        /// Gets the required min and max peak levels in percent for the given range of sound waveform across 
        /// the given number of samples.
        /// </summary>
        /// <param name="nChannel">Which channel you wish to retrieve informations.</param>
        /// <param name="nStartPos">Start position within the sound (in milliseconds).</param>
        /// <param name="nEndPos">End position within the sound (in milliseconds).</param>
        /// <param name="bValueInPerc">True to get waveform data in ercentage,false to get values in milliseconds.</param>
        /// <param name="pBufferMin">Minimun levels per vertical line.</param>
        /// <param name="pBufferMax">Maximum levels per vertical line.</param>
        /// <param name="nBufferLength">The amount of vertical lines that represent current 
        /// sound in the specified range.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes PeaksBufferGet(short nChannel, int nStartPos, int nEndPos,
                                            bool bValueInPerc,
                                            IntPtr pBufferMin, IntPtr pBufferMax, int nBufferLength)
        {
            // Hidden from IntelliSense. The caller owns both memory blocks and must keep them
            // valid for nBufferLength entries.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.GetSoundWaveformPeakLevelsForRange(
                                        (short)(m_recorder.m_nRecorderIndex + 1000),
                                        nChannel, nStartPos, nEndPos,
                                        bValueInPerc, pBufferMin, pBufferMax, nBufferLength);

            return m_recorder.m_errorLast;
        } // PeaksBufferGet

        /// <summary>
        /// Saves waveform analyzer snapshot content to a file.
        /// </summary>
        /// <param name="strPathname">Pathname of the file where to store snapshot.</param>
        /// <param name="nFormat">
        /// <see cref="AudioSoundRecorderApi.enumGraphicFormats"/> Format of the graphic file to be saved.
        /// </param>
        /// <param name="nFormatParameter">Optional parameters needed by some file formats.</param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes SnapshotWindowSaveToFile(string strPathname, enumGraphicFormats nFormat,
                                                        int nFormatParameter)
        {
            // The format is narrowed to short, and the pathname is forwarded as given.
            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerSnapshotWindowSaveToFile(
                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                            strPathname, (short)nFormat, nFormatParameter);
            return m_recorder.m_errorLast;
        } // SnapshotWindowSaveToFile

        /// <summary>
        /// Retrieves rectangle where mouse is actually in.
        /// </summary>
        /// <param name="xPos">Horizontal position of the mouse.</param>
        /// <param name="yPos">Vertical position of the mouse.</param>
        /// <param name="nRectangle">
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerRectangles"/>
        /// where the mouse is actually in. If rectangle is not a valid value for 
        /// <see cref="AudioSoundRecorderApi.enumWaveAnalyzerRectangles"/>
        /// enumerator it means that the mouse is over a non redeable part of the control.
        /// </param>
        /// <returns>
        /// <see cref="AudioSoundRecorderApi.enumErrorCodes"/>
        /// </returns>
        public enumErrorCodes MouseActionRectangleGet(int xPos, int yPos, ref enumWaveAnalyzerRectangles nRectangle)
        {
            short _nRectangle = 0;

            m_recorder.m_errorLast =
            (enumErrorCodes)m_recorder.DJ.WaveformAnalyzerMouseActionRectangleGet(
                                            (short)(m_recorder.m_nRecorderIndex + 1000),
                                            xPos, yPos, ref _nRectangle);
            // The cast keeps any value, so a result outside enumWaveAnalyzerRectangles reaches the
            // caller as an undefined member.
            nRectangle = (enumWaveAnalyzerRectangles)_nRectangle;

            return m_recorder.m_errorLast;
        } // MouseActionRectangleGet
    } // WaveformAnalyzer
} // AudioSoundRecorderApi
