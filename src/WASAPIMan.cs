/*
 * Exposes WASAPI device control to COM clients as a thin wrapper over the owning
 * AudioSoundRecorderApiObj. Each method narrows its device index and enum arguments to short and
 * forwards them to a call on m_recorder.DJ. Most methods store the resulting code in the shared
 * m_recorder.m_errorLast before returning it, or a value derived from it. Where a call returns
 * data, negative values are taken as error codes and non-negative ones as the data. The Mixer
 * methods also pass m_recorder.m_nRecorderIndex, so attach, detach and query calls apply to that
 * one recorder. Init must run before any member that reaches m_recorder.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// COM-visible with no generated class interface, so COM clients reach it only through
    /// IWASAPIMan, under the fixed GUID and ProgId.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D3BADC0F-7203-4F8A-8121-B1B916A05CF9")]
    [ProgId("AudioSoundRecorderApi.WASAPIMan")]
    public class WASAPIMan : IWASAPIMan
    {
        /// <summary>
        /// Owning recorder. It supplies the DJ member used by every forwarding call, the shared
        /// m_errorLast slot and the recorder index, and it is set by Init.
        /// </summary>
        internal AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// A public parameterless constructor is needed for COM creation; m_recorder stays null
        /// until Init is called.
        /// </summary>
        public WASAPIMan()
        {

        }

        /// <summary>
        /// Binds this wrapper to its recorder. Without this call, any member that reaches
        /// m_recorder throws NullReferenceException.
        /// </summary>
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumErrorCodes DeviceGetCount(enumWasapiDeviceTypes nDeviceType, ref int nDevicesCount)
        {
            // A non-negative result is the count and a negative one is an error code. For example,
            // 3 gives nDevicesCount = 3 with ERR_NOERROR, while -5 gives nDevicesCount = 0 with
            // (enumErrorCodes)-5, so the caller never keeps a stale count.
            int nResult = m_recorder.DJ.WasapiGetDevicesCount((short)nDeviceType);
            if (nResult>=0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                nDevicesCount = nResult;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                nDevicesCount = 0;
            }
            return m_recorder.m_errorLast;
        }

        public string DeviceGetDesc(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType)
        {
            // The 1024 passed as the buffer length must match this array's size, so the call has
            // room to fill it.
            char[] pBuffer = new char[1024];
            int nResult = m_recorder.DJ.WasapiGetDeviceDescDotNet((short)nDeviceIndex, (short)nDeviceType, pBuffer, 1024);
            // Only 0 counts as success here, unlike the count methods, which accept any
            // non-negative result.
            if (nResult==0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                string str = new string(pBuffer);
                // The fixed-size buffer is padded with NUL characters, so "Mic\0\0…" becomes
                // "Mic"; Trim then removes any surrounding whitespace.
                str = str.TrimEnd('\0').Trim();
                return str;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                // An empty string is also what a blank description would give, so callers must
                // check m_errorLast to detect failure.
                return "";
            }
        }

        public enumErrorCodes DeviceStartShared(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumWasapiChannelModes nChannelMode, int nBufferLengthMs, int nBufferUpdateTimeMs)
        {
            // The range check relies on the enum's order from MONO to MULTI. An out-of-range mode
            // returns the error directly and leaves m_errorLast unchanged.
            if (nChannelMode < enumWasapiChannelModes.WASAPI_CHANNEL_MODE_MONO || nChannelMode > enumWasapiChannelModes.WASAPI_CHANNEL_MODE_MULTI)
                return enumErrorCodes.ERR_VALUE_OUT_OF_RANGE;

            // Channel count mapping: MULTI gives 0, MONO gives 1, and any other in-range mode
            // gives 2.
            int nChannels = 2;
            if (nChannelMode == enumWasapiChannelModes.WASAPI_CHANNEL_MODE_MULTI)
            {
                nChannels = 0;
            }
            else if (nChannelMode == enumWasapiChannelModes.WASAPI_CHANNEL_MODE_MONO)
            {
                nChannels = 1;
            }
            // Passes 0 as the sample rate and false as the exclusive flag, where
            // DeviceStartExclusive passes the caller's nSampleRate and true.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceStart((short)nDeviceIndex, (short)nDeviceType, 0, nChannels, false, nBufferLengthMs, nBufferUpdateTimeMs);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceStartExclusive(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, int nSampleRate, short nChannels, int nBufferLengthMs, int nBufferUpdateTimeMs)
        {
            // The sample rate and channel count are forwarded unchecked; DeviceIsFormatSupported
            // can be called beforehand to test a combination.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceStart((short)nDeviceIndex, (short)nDeviceType, nSampleRate, nChannels, true, nBufferLengthMs, nBufferUpdateTimeMs);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceStop(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, bool bReset)
        {
            // bReset is forwarded as is, together with the same index and type pair that was used
            // to start the device.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceStop((short)nDeviceIndex, (short)nDeviceType, bReset);
            return m_recorder.m_errorLast;
        }
        public enumErrorCodes DeviceChannelsGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nChannelsCount)
        {
            // Same pattern as DeviceGetCount: a negative result is an error code and sets
            // nChannelsCount to 0.
            int nResult = m_recorder.DJ.WasapiGetDeviceChannelsCount((short)nDeviceIndex, (short)nDeviceType);
            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                nChannelsCount = nResult;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                nChannelsCount = 0;
            }
            return m_recorder.m_errorLast;
        }

        public bool DeviceIsStarted(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType)
        {
            // The result has three states: 0 gives false, a positive value gives true, and a
            // negative value records an error and also gives false. So false alone does not prove
            // the device is stopped.
            short nResult = m_recorder.DJ.WasapiDeviceIsStarted((short)nDeviceIndex, (short)nDeviceType);
            if (nResult>=0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                if (nResult == 0)
                    return false;
                else
                    return true;

            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                return false;
            }
        }

        public enumErrorCodes DeviceVolumeGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumVolumeScales nScaleType, ref float fVolume)
        {
            // fVolume is filled through the ref argument, in the units chosen by nScaleType.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceVolumeGet((short)nDeviceIndex, (short)nDeviceType, (short)nScaleType, ref fVolume);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceVolumeSet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, enumVolumeScales nScaleType, float fVolume)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceVolumeSet((short)nDeviceIndex, (short)nDeviceType, (short)nScaleType, fVolume);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceMuteGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref bool bMute)
        {
            int nMute = 0;
            // bMute is derived from nMute even when the call fails. Because nMute starts at 0, an
            // untouched value comes out as false.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceMuteGet((short)nDeviceIndex, (short)nDeviceType, ref nMute);
            if (nMute == 0) 
                bMute = false;
            else 
                bMute = true;
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceMuteSet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, bool bMute)
        {
            // The bool is sent as a short: 1 for muted, 0 otherwise.
            short nMute = 0;
            if (bMute) 
                nMute = 1;
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceMuteSet((short)nDeviceIndex, (short)nDeviceType, nMute);
            return m_recorder.m_errorLast;
        }

        public bool DeviceIsFormatSupported(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, int nFrequency, short nChannels)
        {
            // Uses the same three-state result handling as DeviceIsStarted; the trailing constant
            // 1 is passed unchanged on every call.
            short nResult = m_recorder.DJ.WasapiDeviceIsFormatSupported((short)nDeviceIndex, (short)nDeviceType, nFrequency, nChannels, 1);
            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                if (nResult == 0)
                    return false;
                else
                    return true;

            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                return false;
            }
        }

        public enumErrorCodes DeviceSharedFormatGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nFrequency, ref short nChannels)
        {
            // The call fills a third output into tmp, which is not returned to the caller.
            int tmp = 0;
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceSharedFormatGet((short)nDeviceIndex, (short)nDeviceType, ref nFrequency, ref nChannels, ref tmp);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceCoreAudioIndexGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nIndexCoreAudio)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceCoreAudioIndexGet((short)nDeviceIndex, (short)nDeviceType, ref nIndexCoreAudio);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes DeviceLatencyGet(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref int nLatencyMs)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiDeviceLatencyGet((short)nDeviceIndex, (short)nDeviceType, ref nLatencyMs);
            return m_recorder.m_errorLast;
        }



        public enumErrorCodes MixerInputDeviceAttach(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType)
        {
            // Attaches the device to this recorder's mixer, identified by m_nRecorderIndex.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerAttachInput(m_recorder.m_nRecorderIndex, (short)nDeviceIndex, (short)nDeviceType);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes MixerInputDeviceDetach(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerDetachInput(m_recorder.m_nRecorderIndex, (short)nDeviceIndex, (short)nDeviceType);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes MixerInputDeviceIsAttached(int nDeviceIndex, enumWasapiDeviceTypes nDeviceType, ref bool bIsAttached)
        {
            int nAttached = 0;
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerInputIsAttached(m_recorder.m_nRecorderIndex, (short)nDeviceIndex, (short)nDeviceType, ref nAttached);
            // Any non-zero value from the call means attached.
            bIsAttached = nAttached == 0 ? false : true;
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes MixerInputDeviceAttachedCountGet(ref int nCount)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerAttachedInputCountGet(m_recorder.m_nRecorderIndex, ref nCount);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes MixerInputDeviceAttachedInfoGet(int nListIndex, ref int nDeviceIndex, ref enumWasapiDeviceTypes nDeviceType)
        {
            int nType = 0;
            // nListIndex selects an entry in the attached-input list, whose size
            // MixerInputDeviceAttachedCountGet reports.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerAttachedInputInfoGet(m_recorder.m_nRecorderIndex, nListIndex, ref nDeviceIndex, ref nType);
            // The device type arrives as an int and is cast to the enum unchecked.
            nDeviceType = (enumWasapiDeviceTypes)nType;
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes ListenInputDeviceStart(int nInputDeviceIndex, int nRenderDeviceIndex)
        {
            // Takes a capture device index and a render device index, with no device type
            // arguments.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiListenCaptureDeviceStart((short)nInputDeviceIndex, (short)nRenderDeviceIndex);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes ListenInputDeviceStop(int nInputDeviceIndex)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.WasapiListenCaptureDeviceStop((short)nInputDeviceIndex);
            return m_recorder.m_errorLast;
        }

        public enumErrorCodes MixerInputDevicePeakLevelsGet(int nListIndex, ref int nDeviceIndex, ref enumWasapiDeviceTypes nDeviceType, float[] tPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType)
        {
            int nType = 0;
            // Pins the array so the garbage collector cannot move it while the call writes through
            // the raw pointer. The finally block releases the handle even if the call throws.
            GCHandle pinnedArray = GCHandle.Alloc(tPeakLevels, GCHandleType.Pinned);
            try
            {
                IntPtr pointer = pinnedArray.AddrOfPinnedObject();
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerStreamPeakLevelsGet(m_recorder.m_nRecorderIndex, nListIndex, ref nDeviceIndex, ref nType, pointer, nLengthInMs, bRms, bStereo, (short)nScaleType);
            }
            finally
            {
                // Free (release) pinned array.
                if (pinnedArray.IsAllocated)
                {
                    pinnedArray.Free();
                }
            }
            // The device type is converted only after the handle has been freed and the call has
            // filled nType.
            nDeviceType = (enumWasapiDeviceTypes)nType;
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Hidden from editor completion. The caller owns pPeakLevels and must keep that memory
        /// valid for the call. This overload passes the recorder index plus 1000, narrowed to
        /// short, where the array overload passes m_nRecorderIndex unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes MixerInputDevicePeakLevelsGet(int nListIndex, ref int nDeviceIndex, ref enumWasapiDeviceTypes nDeviceType, IntPtr pPeakLevels, int nLengthInMs, bool bRms, bool bStereo, enumVolumeScales nScaleType)
        {
            int nType = 0;
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderWasapiMixerStreamPeakLevelsGet((short)(m_recorder.m_nRecorderIndex+1000), nListIndex, ref nDeviceIndex, ref nType, pPeakLevels, nLengthInMs, bRms, bStereo, (short)nScaleType);
            nDeviceType = (enumWasapiDeviceTypes)nType;
            return m_recorder.m_errorLast;
        }

    }
}
