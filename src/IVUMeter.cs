/*
 * Declares the COM-visible contract for a level-meter control. Colours, band mode, peak display
 * and zoom are properties. Creating or attaching the window, resizing it, setting a background
 * picture and showing or hiding it are methods that return enumErrorCodes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("AC0F3EED-21E7-4748-B61D-BD6FBE5858DF")]
    public interface IVUMeter
    {
        //properties
        enumVuBandsMode BandType { get; set; }
        Color ColorBackground { get; set; }
        Color ColorBands { get; set; }
        Color ColorPeaks { get; set; }
        /// <summary>
        /// Create and SetHwnd take an existing target window handle, whereas CreateNew takes a
        /// parent handle plus a position and size in pixels.
        /// </summary>
        enumErrorCodes Create(IntPtr hWndTarget);
        enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight);
        bool HasPeaks { get; set; }
        enumErrorCodes Resize(int nWidth, int nHeight);
        enumErrorCodes SetBackPictureFromFile(string strPathname);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap);
        enumErrorCodes SetHwnd(IntPtr hWndTarget);
        enumErrorCodes Show(bool bShow);
        short ZoomPerc { get; set; }
    }
}
