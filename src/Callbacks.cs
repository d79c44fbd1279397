using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// Callback to call for Record events. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nEvent">Event code</param>
    /// <param name="nData1">nData1</param>
    /// <param name="nData2">nData2</param>
    /// <param name="nDataHigh3">nDataHigh3</param>
    /// <param name="nDataLow3">nDataLow3</param>
    /// <param name="nDataHigh4">nDataHigh4</param>
    /// <param name="nDataLow4">nDataLow4</param>
    public delegate void CallbackForRecorderEvents(enumRecorderEvents nEvent, Int32 nData1, Int32 nData2, Int32 nDataHigh3, Int32 nDataLow3, Int32 nDataHigh4, Int32 nDataLow4);

    /// <summary>
    /// Callback to call for playback status changes. Optionnal. Attention, this function is not called within the 
    /// main thread and so if you want to modify some window components you have here to call Invoke. 
    /// </summary>
    /// <param name="nStatus">New playback status</param>
    public delegate void CallbackSoundPlaybackStatusChanged(enumPlaybackStatus nStatus);

    /// <summary>
    /// Callback to call when playback is finished. This is raise only when end of sound is reached (no play nor pause action) 
    /// and is placed into the message queue and so will be done by main thread. No C# Invoke required.
    /// </summary>
    public delegate void CallbackSoundPlaybackDone();

    /// <summary>
    /// Callback to call when Input Volume level changes by VU Meter recorder display
    /// </summary>
    /// <param name="nPeakLeft">Peak, 0 to 32767, No Peak = 0, Max Peak = 32767</param>
    /// <param name="nPeakRight">Peak, 0 to 32767, No Peak = 0, Max Peak = 32767</param>
    public delegate void CallbackVuMeterValueChange(Int16 nPeakLeft, Int16 nPeakRight);

    /// <summary>
    /// Receives the progress of a zip operation as a percentage, passed as an Int16.
    /// </summary>
    public delegate void CallbackZipOperationPerc(Int16 nPercentage);

    /// <summary>
    /// The samples arrive as a raw pointer, so managed code can reach them only through Marshal or
    /// unsafe code, and bufferLength is needed to know how far the buffer extends.
    /// </summary>
    public delegate void DSPCallbackFunction(IntPtr bufferSamples, Int32 bufferLength, Int32 userData);

    /// <summary>
    /// Callback to call for downloader events. 
    /// </summary>
    /// <param name="nEvent">Event code</param>
    /// <param name="nDllSessionUniqueId">Unique Session ID (from 1 to 64).</param>
    /// <param name="nParam1">Additional parameter for event. Meaning depend of event code</param>
    /// <param name="nParam2">Additional parameter for event. Meaning depend of event code</param>
    /// <param name="nParam3">Additional parameter for event. Meaning depend of event code</param>
    public delegate void CallbackForDownloaderEvents(enumDownloaderEvents nEvent, Int32 nDllSessionUniqueId, Int32 nParam1, Int32 nParam2, Int32 nParam3);

    /// <summary>
    /// Internal, so it is not part of the public API; it carries a last-error code as a plain int
    /// rather than as enumErrorCodes.
    /// </summary>
    internal delegate void CallbackSetLastError(int nLastError);
}
