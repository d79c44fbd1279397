/*
 * Declares the COM-visible contract for AAC+ encoder settings, with a constant bitrate, a custom
 * string, an encode mode and short-indexed mode descriptions.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices; 
using System.Runtime.CompilerServices; 
using JalteBex; 

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("CBF9931A-7CBD-4319-9B31-FC6309B16854")]
    interface IEncodeAACPlus
    {
        int CBR { get; set; }
        string CustomString { get; set; }
        enumAacPlusEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
}
