using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// Callback to call for waveform analyzer X PositionChanged (value on X). Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nBeginPosInMs">New position</param>
    /// <param name="nEndPosInMs"></param>
    public delegate void CallbackWaveformAnalyzerRange(Int32 nBeginPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer Width changes due to zoom. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nWidthInMs">Waveform Analyzer width : range of visible area</param>
    /// <param name="nWidthInPixels">Waveform Analyzer width: range of visible area</param>
    public delegate void CallbackWaveformAnalyzerWidth(Int32 nWidthInMs, Int32 nWidthInPixels);

    /// <summary>
    /// Callback to call for waveform analyzer a line has been keypressed and it's position changed with keys actions. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic line item</param>
    /// <param name="nPosInMs">Line position</param>
    public delegate void CallbackWaveformAnalyzerLineMoved(Int16 nUniqueID, Int32 nPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer a Line has reached waveform analyzer begin or end when scrolling (Play). Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic line item</param>
    /// <param name="nPosInMs">Line position</param>
    public delegate void CallbackWaveformAnalyzerLineReached(Int16 nUniqueID, Int32 nPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer a horizontal line range has been moved. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic line item</param>
    /// <param name="nStartPosInMs">Horizontal line start range position</param>
    /// <param name="nEndPosInMs">Horizontal line end range position</param>
    public delegate void CallbackWaveformAnalyzerHorzLineMoved(Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer a horizontal line range has reached waveform analyzer begin or end when scrolling (Play).. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic line item</param>
    /// <param name="nStartPosInMs">Horizontal line start range position</param>
    /// <param name="nEndPosInMs">Horizontal line end range position</param>
    public delegate void CallbackWaveformAnalyzerHorzLineReached(Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer a horizontal line has leaved waveform analyzer when scrolling (Play).. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic line item</param>
    /// <param name="nStartPosInMs">Horizontal line start range position</param>
    /// <param name="nEndPosInMs">Horizontal line end range position</param>
    public delegate void CallbackWaveformAnalyzerHorzLineLeaved(Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer wave range has reached waveform analyzer begin or end when scrolling (Play).. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic wave range item</param>
    /// <param name="nStartPosInMs">Wave Range start range position</param>
    /// <param name="nEndPosInMs">Wave range end range position</param>
    public delegate void CallbackWaveformAnalyzerWaveRangeReached(Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer wave range has leaved waveform analyzer begin or end when scrolling (Play).. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nUniqueID">Unique ID of graphic wave range item</param>
    /// <param name="nStartPosInMs">Wave Range start range position</param>
    /// <param name="nEndPosInMs">Wave range end range position</param>
    public delegate void CallbackWaveformAnalyzerWaveRangeLeaved(Int16 nUniqueID, Int32 nStartPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer mouse notification (Leave, button & wheel notifications). 
    /// Attention, this function is not called within the main thread and so if you want to modify some 
    /// window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nAction">Action which has been done</param>
    /// <param name="nFlags">Flags, see also MOUSE_EVENTS_FLAG.../param>
    /// <param name="xPos">Value on X axis = Time.</param>
    /// <param name="yPos">Value on Y axis = Dotted line positioned value on Left Y axis</param>
    /// <param name="nPressPosInPix">Position in Pixels of the PRESS on the waveform analyzer (not valid for movements notifs)</param>
    /// <param name="nPressPosInMs">Position in Ms of the PRESS on the waveform analyzer (not valid for movements notifs)</param>
    public delegate void CallbackWaveformAnalyzerMouseNotif(enumMouseActions nAction, int nFlags, int xPos, int yPos, Int32 nPressPosInPix, Int32 nPressPosInMs);

    /// <summary>
    /// Callback to call for waveform analyzer graphic item click notification (Left & Right button). 
    /// Attention, this function is not called within the main thread and so if you want to modify some 
    /// window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nButton">Button which has been pressed</param>
    /// <param name="nUniqueID">Unique ID of graphic item</param>
    /// <param name="nFlags">Flags (not used yet)</param>
    /// <param name="nGraphicItemType">Unique ID of graphic item type</param>
    /// <param name="xPos">Value on X axis = Time.</param>
    /// <param name="yPos">Value on Y axis = Dotted line positioned value on Left Y axis</param>    
    public delegate void CallbackWaveformAnalyzerGraphicItemClick(enumMouseButtons nButton, Int16 nUniqueID, enumGraphicItemType nGraphicItemType, Int32 nFlags, int xPos, int yPos);

    /// <summary>
    /// Callback to call for waveform analyzer graphic item double click notification. 
    /// Attention, this function is not called within the main thread and so if you want to modify some 
    /// window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nButton">Button which has been pressed</param>
    /// <param name="nUniqueID">Unique ID of graphic item</param>
    /// <param name="nFlags">Flags (not used yet)</param>
    /// <param name="nGraphicItemType">Unique ID of graphic item type</param>
    /// <param name="xPos">Value on X axis = Time.</param>
    /// <param name="yPos">Value on Y axis = Dotted line positioned value on Left Y axis</param>    
    public delegate void CallbackWaveformAnalyzerGraphicItemDblClick(enumMouseButtons nButton, Int16 nUniqueID, enumGraphicItemType nGraphicItemType, Int32 nFlags, int xPos, int yPos);

    /// <summary>
    /// Callback to call for waveform analyzer selection change (from player or alteration). Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="bSelectionAvailable">Selection enabled or not</param>
    /// <param name="nBeginPosInMs">Position in Ms of selection</param>
    /// <param name="nEndPosInMs">Position in Ms of selection</param>
    public delegate void CallbackWaveformAnalyzerSelection(bool bSelectionAvailable, Int32 nBeginPosInMs, Int32 nEndPosInMs);

    /// <summary>
    /// Callback to call for Zoom changes (from user action). Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="hWndWaveformScroller">Handle of Waveform Analyzer to scroll</param>
    /// <param name="nNewPosInMs">New Zoom Height in Ms</param>
    public delegate void CallbackWaveformScrollerManualScroll(IntPtr hWndWaveformScroller, Int32 nNewPosInMs);

    /// <summary>
    /// Callback to call for waveform scroller mouse notification (Leave, button & wheel notifications). 
    /// Attention, this function is not called within the main thread and so if you want to modify some 
    /// window components you have here to call Invoke. 
    /// </summary>
    /// <param name="hWndWaveformScroller">Handle of Waveform Scroller which generate notif</param>
    /// <param name="nAction">Action which has been done</param>
    /// <param name="nFlags">Flags, see also MOUSE_EVENTS_FLAG.../param>
    /// <param name="xPos">Value on X axis = Time in Ms</param>
    /// <param name="yPos">Value on Y axis = Zoom height</param>
    /// <param name="nPressPosInPix">Position in Pixels of the PRESS on the waveform scroller (not valid for movements notifs)</param>
    /// <param name="nPressPosInMs">Position in Ms of the PRESS on the waveform scroller (not valid for movements notifs)</param>
    public delegate void CallbackWaveformScrollerMouseNotif(IntPtr hWndWaveformScroller, enumMouseActions nAction, Int32 nFlags, int xPos, int yPos, Int32 nPressPosInPix, Int32 nPressPosInMs);

    /// <summary>
    /// Callback to call for Output Volume level changes (peaks). Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nPeakMin">Peak, -32768 to 32767, No Peak = 0, Max Peak = 32767</param>
    /// <param name="nPeakMax">Peak, -32768 to 32767, No Peak = 0, Max Peak = 32767</param>
    public delegate void CallbackWaveformValueChange(Int16 nPeakMin, Int16 nPeakMax);

    /// <summary>
    /// Callback to call when spectral view done. This is raise in differed mode and is placed into the message queue and so will be done by main thread. No C# Invoke required.
    /// </summary>
    public delegate void CallbackWaveAnalyzerSpectralViewDone(enumErrorCodes nResult);

    /// <summary>
    /// Callback to call when spectral view starts. This is raise in differed mode and is placed into the message queue and so will be done by main thread. No C# Invoke required.
    /// </summary>
    public delegate void CallbackWaveAnalyzerSpectralViewStart();

    /// <summary>
    /// Callback to call when waveform analyzer PAINT is done. 
    /// This is raise after PAINT IS DONE and posted and so will be done by main thread. No C# Invoke required.
    /// </summary>
    /// <param name="hWnd">Handle of Waveform Analyzer</param>
    public delegate void CallbackWaveformAnalyzerPaintDone(IntPtr hWnd);

}
