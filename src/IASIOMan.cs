/*
 * Declares a COM-visible interface for multi-channel audio devices addressed by an integer device
 * index. Callers enumerate devices and channels, read descriptions and driver paths, and get or
 * set master and per-channel volume in a chosen scale. They also query sample rates, start and
 * stop a device, route input to output for listening, and adjust per-channel input amplification.
 * Most operations return enumErrorCodes, and queried values come back through ref parameters.
 */
namespace AudioSoundRecorderApi
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed Guid gives COM clients a stable identity for this interface, and COM binds members
    /// by declaration order, so adding, removing or reordering members changes the contract for
    /// existing callers.
    /// </summary>
    [ComVisible(true), Guid("7AE1A6B2-3729-4EC3-BBD2-B2AC4C3D40FA")]
    public interface IASIOMan
    {
        enumErrorCodes ControlPanelDisplay(int nDeviceIndex);
        /// <summary>
        /// Each bool marked UnmanagedType.Bool crosses as a 4-byte Win32 BOOL; here it selects an
        /// input channel (true) or an output channel (false).
        /// </summary>
        float DeviceChannelVolumeGet(int nDeviceIndex, short nChannelIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel, enumVolumeScales nScaleType);
        enumErrorCodes DeviceChannelVolumeSet(int nDeviceIndex, short nChannelIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel, float fVolume, enumVolumeScales nScaleType);
        string DeviceGetChannelDesc(int nDeviceIndex, short nChannelIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel);
        short DeviceGetChannelsCount(int nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel);
        short DeviceGetCount();
        string DeviceGetDesc(int nDeviceIndex);
        string DeviceGetDriverPathname(int nDeviceIndex);
        short DeviceGetIndexFromInput(short nInputIndex);
        short DeviceGetInputIndex(int nDeviceIndex);
        /// <summary>
        /// The return value is marshaled as a 4-byte BOOL as well.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        bool DeviceIsStarted(int nDeviceIndex);
        int DeviceLatencyGet(int nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel);
        float DeviceMasterVolumeGet(int nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel, enumVolumeScales nScaleType);
        enumErrorCodes DeviceMasterVolumeSet(int nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] bool bInputChannel, float fVolume, enumVolumeScales nScaleType);
        /// <summary>
        /// Both ref parameters are read back after the call, so callers pass variables rather than
        /// constants.
        /// </summary>
        enumErrorCodes DeviceRecordParamsGet(Int16 nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] ref bool bPerformMixOnStereoOut, ref enumAsioRecordMonoToStereoMode nMonoChanToStereoOutMode);
        enumErrorCodes DeviceRecordParamsSet(Int16 nDeviceIndex, [MarshalAs(UnmanagedType.Bool)] bool bPerformMixOnStereoOut, enumAsioRecordMonoToStereoMode nMonoChanToStereoOutMode);
        /// <summary>
        /// The rate is written into the ref int, and the result code reports whether it is valid.
        /// </summary>
        enumErrorCodes DeviceSampleRateCurrentGet(int nDeviceIndex, ref int nRate);
        enumErrorCodes DeviceSampleRateSupportedCountGet(int nDeviceIndex, ref int nCount);
        enumErrorCodes DeviceSampleRateSupportedGet(int nDeviceIndex, int nSampleRateIndex, ref int nRate);
        enumErrorCodes DeviceStart(int nDeviceIndex, int nSampleRate, enumAsioChannelModes nChannelMode, Int16 nOutputChannelFirst);
        enumErrorCodes DeviceStop(int nDeviceIndex);

        /// <summary>
        /// Listening uses a starting input channel, a starting output channel and a total channel
        /// count.
        /// </summary>
        enumErrorCodes DeviceListenInputStart(int nDeviceIndex, int nInputChannelFirst, int nOutputChannelFirst, int nTotalChannels);
        enumErrorCodes DeviceListenInputPause(int nDeviceIndex);
        enumErrorCodes DeviceListenInputResume(int nDeviceIndex);

        enumErrorCodes DeviceChannelInputAmplyfierGet(int nDeviceIndex, int nChannelIndex, ref float fFactor);
        enumErrorCodes DeviceChannelInputAmplyfierSet(Int16 nDeviceIndex, Int16 nChannelIndex, float fFactor);
    }

}
