/*
 * Declares the COM-visible contract for waveform scroller windows. Create returns the new window's
 * handle as an IntPtr. Every other method takes that handle back as hWndWaveformScroller to say
 * which scroller it acts on.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("DC1FD6B1-7426-49F8-A70D-151BB714B7BD")]
    public interface IWaveformScroller
    {
        IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorParentBackColor);
        enumErrorCodes Destroy(IntPtr hWndWaveformScroller);
        enumErrorCodes GetViewLength(IntPtr hWndWaveformScroller, ref int nLengthInMs);
        enumErrorCodes Move(IntPtr hWndWaveformScroller, int nLeft, int nTop, int nWidth, int nHeight);
        enumErrorCodes Refresh(IntPtr hWndWaveformScroller);
        enumErrorCodes SetBackPictureFromFile(IntPtr hWndWaveformScroller, string strPathname, enumBitmapModes nMode);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hWndWaveformScroller, IntPtr hBitmap, enumBitmapModes nMode);
        enumErrorCodes SetCursor(IntPtr hWndWaveformScroller, IntPtr hCursor);
        /// <summary>
        /// Settings follow the analyzer's pattern: a COM-hidden overload with the managed
        /// WSCROLLER_SETTINGS struct, and a COM-visible one taking JalteBex.WSCROLLER_SETTINGS_DLL
        /// by ref.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref WSCROLLER_SETTINGS settings);
        enumErrorCodes SettingsGet(IntPtr hWndWaveformScroller, ref JalteBex.WSCROLLER_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, WSCROLLER_SETTINGS settings);
        enumErrorCodes SettingsSet(IntPtr hWndWaveformScroller, ref JalteBex.WSCROLLER_SETTINGS_DLL settings);
        enumErrorCodes SetViewLength(IntPtr hWndWaveformScroller, int nLengthInMs);
        enumErrorCodes Show(IntPtr hWndWaveformScroller, bool bShow);
        /// <summary>
        /// nScrollSensitivity is set together with the enable flag, and PlaybackOnScrollInfoGet
        /// returns both through ref arguments.
        /// </summary>
        enumErrorCodes PlaybackOnScrollEnable(IntPtr hWndWaveformScroller, bool bEnable, int nScrollSensitivity);
        enumErrorCodes PlaybackOnScrollInfoGet(IntPtr hWndWaveformScroller, ref bool bEnable, ref int nScrollSensitivity);

    }
}
