using System;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// Callback to call for downloader events. 
    /// </summary>
    /// <param name="nEvent">Event code</param>
    /// <param name="nDllSessionUniqueId">Unique Session ID (from 1 to 64).</param>
    /// <param name="nParam1">Additional parameter for event. Meaning depend of event code</param>
    /// <param name="nParam2">Additional parameter for event. Meaning depend of event code</param>
    /// <param name="nParam3">Additional parameter for event. Meaning depend of event code</param>
    public delegate void CallbackForDownloaderEvents(enumDownloaderEvents nEvent, Int32 nDllSessionUniqueId, Int32 nParam1, Int32 nParam2, Int32 nParam3);

}
