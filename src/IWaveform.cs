/*
 * Declares the COM-visible contract for a waveform display control. Colour, resolution and zoom
 * are properties, and methods create the control or attach it to a window, resize it, set a
 * background picture and show or hide it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("D1E73CA5-FDAF-42BC-8AE7-6C012B6F0905")]
    public interface IWaveform
    {
        //properties
        Color ColorBackground { get; set; }
        Color ColorLine { get; set; }
        enumErrorCodes Create(IntPtr hWndTarget);
        enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight);
        enumErrorCodes Resize(int nWidth, int nHeight);
        enumWaveformRes Resolution { get; set; }
        enumErrorCodes SetBackPictureFromFile(string strPathname);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap);
        enumErrorCodes SetHwnd(IntPtr hWndTarget);
        enumErrorCodes Show(bool bShow);
        Int16 ZoomPerc { get; set; }

    }
}
