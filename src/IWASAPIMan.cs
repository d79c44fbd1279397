/*
 * Declares the COM-visible contract for WASAPI audio devices and for a mixer of attached input
 * devices. Every per-device call names its device by an index paired with an enumWasapiDeviceTypes
 * value. Most methods return enumErrorCodes and pass results back through ref parameters.
 * DeviceGetDesc, DeviceIsFormatSupported and DeviceIsStarted instead return their result directly,
 * so they give the caller no error code.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    [ComVisible(true)]
    [Guid("79E95CD8-26F0-41C0-B67D-E7D3ECEAA803")]
    public interface IWASAPIMan
    {
        enumErrorCodes DeviceChannelsGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nChannelsCount);
        enumErrorCodes DeviceCoreAudioIndexGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nIndexCoreAudio);
        /// <summary>
        /// The count comes back through the ref argument because the return value is taken by the
        /// error code.
        /// </summary>
        enumErrorCodes DeviceGetCount(enumWasapiDeviceTypes nDeviceType, ref int nDevicesCount);
        string DeviceGetDesc(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType);
        bool DeviceIsFormatSupported(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, int nFrequency, Int16 nChannels);
        bool DeviceIsStarted(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType);
        enumErrorCodes DeviceLatencyGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nLatencyMs);
        enumErrorCodes DeviceMuteGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref bool bMute);
        enumErrorCodes DeviceMuteSet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, bool bMute);
        enumErrorCodes DeviceSharedFormatGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nFrequency, ref Int16 nChannels);
        /// <summary>
        /// Exclusive start takes an explicit sample rate and Int16 channel count, while
        /// DeviceStartShared takes an enumWasapiChannelModes value instead. DeviceIsFormatSupported
        /// and DeviceSharedFormatGet work with the same frequency and Int16 channel pair.
        /// </summary>
        enumErrorCodes DeviceStartExclusive(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, int nSampleRate, Int16 nChannels, int nBufferLengthMs, int nBufferUpdateTimeMs);
        enumErrorCodes DeviceStartShared(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumWasapiChannelModes nChannelMode, int nBufferLengthMs, int nBufferUpdateTimeMs);
        enumErrorCodes DeviceStop(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, bool bReset);
        enumErrorCodes DeviceVolumeGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumVolumeScales nScaleType, ref float fVolume);
        enumErrorCodes DeviceVolumeSet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumVolumeScales nScaleType, float fVolume);
        enumErrorCodes MixerInputDeviceAttach(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType);
        enumErrorCodes MixerInputDeviceAttachedCountGet(ref int nCount);
        /// <summary>
        /// nListIndex is a position in the attached-input list, whose size comes from
        /// MixerInputDeviceAttachedCountGet. The device index and type stored at that position are
        /// written back through the ref arguments.
        /// </summary>
        enumErrorCodes MixerInputDeviceAttachedInfoGet(int nListIndex, ref int nDeviceIndex, ref enumWasapiDeviceTypes nDeviceType);
        enumErrorCodes MixerInputDeviceDetach(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType);
        enumErrorCodes MixerInputDeviceIsAttached(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref bool bIsAttached);
        enumErrorCodes ListenInputDeviceStart(int nInputDeviceIndex, int nRenderDeviceIndex);
        enumErrorCodes ListenInputDeviceStop(int nInputDeviceIndex);
        /// <summary>
        /// pPeakLevels is an unmanaged pointer to memory supplied by the caller. The signature
        /// passes no byte length for that memory, only a duration in milliseconds plus the RMS,
        /// stereo and volume-scale options.
        /// </summary>
        enumErrorCodes MixerInputDevicePeakLevelsGet(int nListIndex, ref int nDeviceIndex, ref enumWasapiDeviceTypes nDeviceType, IntPtr pPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType);


    }
}
