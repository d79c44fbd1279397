using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using E = AudioSoundRecorderApi.enumErrorCodes;
using WT = AudioSoundRecorderApi.enumWasapiDeviceTypes;
using VS = AudioSoundRecorderApi.enumVolumeScales;
using DF = AudioSoundRecorderApi.enumCoreAudioDataFlows;
using CT = AudioSoundRecorderApi.enumComponentTypes;
using WM = AudioSoundRecorderApi.enumWasapiChannelModes;
using RO = AudioSoundRecorderApi.enumCoreAudioRoles;
using RP = AudioSoundRecorderApi.enumCoreAudioRenderParts;
using EV = AudioSoundRecorderApi.enumCoreAudioEvents;
using ST = AudioSoundRecorderApi.enumCoreAudioDeviceStates;
using DN = AudioSoundRecorderApi.enumCoreAudioDeviceNames;
using CP = AudioSoundRecorderApi.enumCoreAudioCaptureParts;
using AM = AudioSoundRecorderApi.enumAsioChannelModes;
using AR = AudioSoundRecorderApi.enumAsioRecordMonoToStereoMode;
using DT = AudioSoundRecorderApi.enumDriverTypes;

namespace AudioSoundRecorderApi.Tests
{
    public class DevicesTests
    {
        private const WT REN = WT.WASAPI_TYPE_RENDER_DEVICE, CAP = WT.WASAPI_TYPE_CAPTURE_DEVICE, LOOP = WT.WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK;
        private const VS LIN = VS.SCALE_LINEAR, LOG = VS.SCALE_LOG;
        private const DF R = DF.DEVICE_DATA_FLOW_RENDER, C = DF.DEVICE_DATA_FLOW_CAPTURE;

        // a stand-in input of constant levels: left 0.25, right -0.5
        private static string ConstantInput()
        {
            var samples = new float[44100 * 2];
            for (int i = 0; i < samples.Length; i += 2) { samples[i] = 0.25f; samples[i + 1] = -0.5f; }
            string path = Path.Combine(TestSound.Dir(), "input.wav");
            TestSound.Write(path, 44100, 2, samples);
            return path;
        }

        [Fact]
        public void InputDevicesMixerAndOutputsKeepWhatIsSet()
        {
            var rec = TestSound.NewRecorder();
            int changes = 0;
            rec.OnDeviceChange += () => changes++;
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE);
            try
            {
                Assert.Equal(2, rec.GetInputDevicesCount());
                Assert.Equal("Stand-in Line In", rec.GetInputDeviceDesc(1));
                Assert.Equal(DT.DRIVER_TYPE_DIRECT_SOUND, rec.GetInputDeviceDriverType(1));
                Assert.Equal(3, rec.GetInputDeviceChannelsCount(1));
                Assert.Equal("CD Audio", rec.GetInputDeviceChannelDesc(1, 1));
                Assert.Equal(enumInputChannelTypes.INPUT_CHANNEL_TYPE_ANALOG_AUDIO_CD, rec.GetInputDeviceChannelType(1, 1));

                Assert.Equal(E.ERR_NOERROR, rec.SetInputDeviceChannelDefault(1, 2));
                Assert.Equal(2, rec.GetInputDeviceChannelDefault(1));
                Assert.Equal(E.ERR_NOERROR, rec.SetInputDeviceChannelVolume(1, 2, 35));
                Assert.Equal(35, rec.GetInputDeviceChannelVolume(1, 2));
                Assert.Equal(100, rec.GetInputDeviceChannelVolume(1, 1));

                Assert.Equal(E.ERR_NOERROR, rec.EnableInputDevice(1, false));
                Assert.Equal(E.ERR_NOERROR, rec.EnableInputDevice(1, false));
                Assert.Equal(1, changes);

                Assert.Equal(1, rec.MixerGetCount());
                Assert.Equal("Stand-in Mixer", rec.MixerGetDesc(0));
                Assert.Equal(E.ERR_NOERROR, rec.MixerVolumeSet(0, CT.COMPONENTTYPE_SRC_MICROPHONE, 40));
                Assert.Equal(E.ERR_NOERROR, rec.MixerMuteSet(0, CT.COMPONENTTYPE_SRC_LINE, true));
                int vol = 0;
                bool mute = false;
                rec.MixerVolumeGet(0, CT.COMPONENTTYPE_SRC_MICROPHONE, ref vol);
                Assert.Equal(40, vol);
                rec.MixerVolumeGet(0, CT.COMPONENTTYPE_DST_SPEAKERS, ref vol);
                Assert.Equal(100, vol);
                rec.MixerMuteGet(0, CT.COMPONENTTYPE_SRC_LINE, ref mute);
                Assert.True(mute);

                Assert.Equal(2, rec.GetOutputDevicesCount());
                Assert.Equal("Stand-in Headphones", rec.GetOutputDeviceDesc(1));
                Assert.Equal(0, rec.OutputDeviceGet());
                Assert.Equal(E.ERR_NOERROR, rec.OutputDeviceSet(1));
                Assert.Equal(1, rec.OutputDeviceGet());
            }
            finally
            {
                rec.CallbackDeviceChangeSet(null);
                rec.Dispose();
            }
        }

        [Fact]
        public void AsioDeviceKeepsItsSettingsAndJoinsTheInputList()
        {
            var rec = TestSound.NewRecorder();
            var asio = rec.ASIO;
            Assert.Equal(1, asio.DeviceGetCount());
            Assert.Equal("Stand-in ASIO Device", asio.DeviceGetDesc(0));
            Assert.NotEqual("", asio.DeviceGetDriverPathname(0));
            Assert.Equal(2, asio.DeviceGetChannelsCount(0, true));
            Assert.Equal(4, asio.DeviceGetChannelsCount(0, false));
            Assert.Equal("Stand-in ASIO Input 2", asio.DeviceGetChannelDesc(0, 1, true));
            Assert.Equal(E.ERR_ASIO_CPANEL_NOT_AVAILABLE, asio.ControlPanelDisplay(0));

            int count = 0, rate = 0;
            asio.DeviceSampleRateSupportedCountGet(0, ref count);
            Assert.Equal(4, count);
            asio.DeviceSampleRateSupportedGet(0, 1, ref rate);
            Assert.Equal(48000, rate);

            Assert.Equal(E.ERR_NOERROR, asio.DeviceStart(0, 48000, AM.ASIO_CHANNEL_MODE_STEREO, 2));
            Assert.True(asio.DeviceIsStarted(0));
            asio.DeviceSampleRateCurrentGet(0, ref rate);
            Assert.Equal(48000, rate);
            Assert.Equal(480, asio.DeviceLatencyGet(0, true));
            Assert.Equal(960, asio.DeviceLatencyGet(0, false));

            Assert.Equal(E.ERR_NOERROR, asio.DeviceMasterVolumeSet(0, true, 30, LOG));
            Assert.Equal(30, asio.DeviceMasterVolumeGet(0, true, LOG), 3);
            Assert.InRange(asio.DeviceMasterVolumeGet(0, true, LIN), 0.1f, 29.9f);
            Assert.Equal(100, asio.DeviceMasterVolumeGet(0, false, LIN), 3);
            Assert.Equal(E.ERR_NOERROR, asio.DeviceChannelVolumeSet(0, 3, false, 25, LIN));
            Assert.Equal(25, asio.DeviceChannelVolumeGet(0, 3, false, LIN), 3);
            Assert.Equal(100, asio.DeviceChannelVolumeGet(0, 1, true, LIN), 3);

            bool mix = false;
            var mono = AR.ASIO_REC_MONO_BOTH_CHANS;
            Assert.Equal(E.ERR_NOERROR, asio.DeviceRecordParamsSet(0, true, AR.ASIO_REC_MONO_RIGHT_CHAN));
            asio.DeviceRecordParamsGet(0, ref mix, ref mono);
            Assert.True(mix);
            Assert.Equal(AR.ASIO_REC_MONO_RIGHT_CHAN, mono);
            float factor = 0;
            Assert.Equal(E.ERR_NOERROR, asio.DeviceChannelInputAmplyfierSet(0, 1, 2.5f));
            asio.DeviceChannelInputAmplyfierGet(0, 1, ref factor);
            Assert.Equal(2.5f, factor);

            Assert.Equal(E.ERR_NOERROR, asio.DeviceListenInputStart(0, 0, 2, 2));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceListenInputPause(0));
            Assert.Equal(E.ERR_INVALID_STATE, asio.DeviceListenInputPause(0));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceListenInputResume(0));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceStop(0));
            Assert.False(asio.DeviceIsStarted(0));

            // the driver type puts the ASIO device in the input list
            Assert.Equal(E.ERR_ASIO_SYSTEM_NOT_INITIALIZED, (E)asio.DeviceGetInputIndex(0));
            Assert.Equal(E.ERR_NOERROR, rec.InitDriversType(DT.DRIVER_TYPE_BOTH_DS_FIRST));
            Assert.Equal(3, rec.GetInputDevicesCount());
            Assert.Equal(DT.DRIVER_TYPE_ASIO, rec.GetInputDeviceDriverType(2));
            Assert.Equal("Stand-in ASIO Device", rec.GetInputDeviceDesc(2));
            Assert.Equal(2, asio.DeviceGetInputIndex(0));
            Assert.Equal(0, asio.DeviceGetIndexFromInput(2));
            Assert.Equal(E.ERR_INVALID_INPUT_DEVICE, (E)asio.DeviceGetIndexFromInput(0));
            rec.InitDriversType(DT.DRIVER_TYPE_BOTH_ASIO_FIRST);
            Assert.Equal(0, asio.DeviceGetInputIndex(0));
            Assert.Equal("Stand-in Microphone", rec.GetInputDeviceDesc(1));
            rec.Dispose();

            // a type chosen before InitRecordingSystem holds for that session only
            rec = new AudioSoundRecorderApiObj();
            rec.InitDriversType(DT.DRIVER_TYPE_ASIO);
            rec.InitRecordingSystem();
            Assert.Equal(1, rec.GetInputDevicesCount());
            rec.Dispose();
            rec = TestSound.NewRecorder();
            Assert.Equal(2, rec.GetInputDevicesCount());
            rec.Dispose();
        }

        [Fact]
        public void WasapiDevicesStartAndFeedTheRecordersMixer()
        {
            Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", ConstantInput());
            var rec = TestSound.NewRecorder();
            var w = rec.WASAPI;
            try
            {
                int n = 0, rate = 0, latency = 0;
                short channels = 0;
                w.DeviceGetCount(CAP, ref n);
                Assert.Equal(2, n);
                Assert.Equal("Stand-in Line In", w.DeviceGetDesc(1, CAP));
                Assert.Equal("Stand-in Headphones", w.DeviceGetDesc(1, LOOP));
                w.DeviceSharedFormatGet(0, REN, ref rate, ref channels);
                Assert.Equal(48000, rate);
                Assert.Equal(2, channels);
                Assert.True(w.DeviceIsFormatSupported(0, CAP, 96000, 1));
                Assert.False(w.DeviceIsFormatSupported(0, CAP, 22050, 2));

                // loopback devices are the render devices' endpoints: one volume, one mute
                float vol = 0;
                bool mute = false;
                Assert.Equal(E.ERR_NOERROR, w.DeviceVolumeSet(1, REN, LIN, 40));
                w.DeviceVolumeGet(1, LOOP, LIN, ref vol);
                Assert.Equal(40, vol, 3);
                w.DeviceVolumeGet(1, CAP, LIN, ref vol);
                Assert.Equal(100, vol, 3);
                w.DeviceMuteSet(0, LOOP, true);
                w.DeviceMuteGet(0, REN, ref mute);
                Assert.True(mute);

                Assert.Equal(E.ERR_NOERROR, w.DeviceStartExclusive(0, CAP, 48000, 2, 50, 10));
                Assert.True(w.DeviceIsStarted(0, CAP));
                Assert.False(w.DeviceIsStarted(0, LOOP));
                w.DeviceLatencyGet(0, CAP, ref latency);
                Assert.Equal(50, latency);

                Assert.Equal(E.ERR_NOERROR, w.MixerInputDeviceAttach(0, CAP));
                Assert.Equal(E.ERR_ALREADY_EXISTS, w.MixerInputDeviceAttach(0, CAP));
                bool attached = false;
                int dev = -1;
                var type = REN;
                w.MixerInputDeviceIsAttached(0, CAP, ref attached);
                Assert.True(attached);
                w.MixerInputDeviceAttachedCountGet(ref n);
                Assert.Equal(1, n);
                w.MixerInputDeviceAttachedInfoGet(0, ref dev, ref type);
                Assert.Equal(0, dev);
                Assert.Equal(CAP, type);

                // levels of what the device captured in its last 100 ms
                rec.ConsoleWait(150);
                var levels = new float[2];
                dev = -1;
                Assert.Equal(E.ERR_NOERROR, w.MixerInputDevicePeakLevelsGet(0, ref dev, ref type, levels, 100, false, true, LIN));
                Assert.Equal(0, dev);
                Assert.Equal(25, levels[0], 2);
                Assert.Equal(50, levels[1], 2);
                w.MixerInputDevicePeakLevelsGet(0, ref dev, ref type, levels, 100, true, false, LIN);
                Assert.Equal(Math.Sqrt((0.25 * 0.25 + 0.5 * 0.5) / 2) * 100, levels[0], 2);

                Assert.Equal(E.ERR_NOERROR, w.ListenInputDeviceStart(0, 1));
                Assert.Equal(E.ERR_WASAPI_DEVICE_ALREADY_STARTED, w.ListenInputDeviceStart(0, 0));
                Assert.Equal(E.ERR_NOERROR, w.ListenInputDeviceStop(0));

                Assert.Equal(E.ERR_NOERROR, w.MixerInputDeviceDetach(0, CAP));
                w.MixerInputDeviceAttachedCountGet(ref n);
                Assert.Equal(0, n);
                Assert.Equal(E.ERR_NOERROR, w.DeviceStop(0, CAP, true));
                Assert.False(w.DeviceIsStarted(0, CAP));
            }
            finally
            {
                rec.Dispose();
                Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", null);
            }
        }

        [Fact]
        public void CoreAudioDevicesKeepTheirStateAndRaiseEvents()
        {
            Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", ConstantInput());
            var rec = TestSound.NewRecorder();
            var ca = rec.CoreAudioDevices;
            var events = new List<int[]>();
            int changes = 0;
            rec.OnCoreAudioEvents += (ev, d1, d2, d3) => events.Add(new[] { (int)ev, d1, d2, d3 });
            rec.OnDeviceChange += () => changes++;
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_COREAUDIO);
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE);
            try
            {
                short n = 0;
                Assert.Equal(E.ERR_NOERROR, ca.Enum(ST.DEVICE_STATE_ACTIVE | ST.DEVICE_STATE_UNPLUGGED));
                ca.CountGet(R, ref n);
                Assert.Equal(3, n);
                ca.CountGet(C, ref n);
                Assert.Equal(2, n);
                Assert.Equal("Stand-in Speakers", ca.DescGet(R, 1, DN.DEVICE_NAME_DESCRIPTION));
                Assert.Equal("Stand-in Speakers (Stand-in Sound Card)", ca.DescGet(R, 1, DN.DEVICE_NAME_COMPOSITE));
                var state = ST.DEVICE_STATE_ACTIVE;
                var devType = enumCoreAudioDeviceTypes.DEVICE_TYPE_UNKNOWN;
                ca.StatusGet(R, 0, ref state);
                Assert.Equal(ST.DEVICE_STATE_UNPLUGGED, state);
                ca.TypeGet(C, 0, ref devType);
                Assert.Equal(enumCoreAudioDeviceTypes.DEVICE_TYPE_MICROPHONE, devType);
                int index = -1;
                rec.WASAPI.DeviceCoreAudioIndexGet(0, REN, ref index);
                Assert.Equal(1, index);

                ca.DefaultGet(R, RO.DEVICE_ROLE_CONSOLE, ref index);
                Assert.Equal(1, index);
                Assert.Equal(E.ERR_NOERROR, ca.DefaultSet(R, RO.DEVICE_ROLE_MULTIMEDIA, 2));
                ca.DefaultGet(R, RO.DEVICE_ROLE_MULTIMEDIA, ref index);
                Assert.Equal(2, index);
                ca.DefaultGet(R, RO.DEVICE_ROLE_CONSOLE, ref index);
                Assert.Equal(1, index);
                Assert.Equal(new[] { (int)EV.EV_COREAUDIO_DEVICE_DEFAULT_CHANGE, 0, 2, 1 }, events[0]);
                Assert.Equal(1, changes);

                // the capture endpoint's volume is the WASAPI device's
                float vol = 0, min = 0, max = 0, step = 0;
                Assert.Equal(E.ERR_NOERROR, ca.MasterVolumeSet(C, 1, LIN, 60));
                ca.MasterVolumeGet(C, 1, LIN, ref vol, ref min, ref max, ref step);
                Assert.Equal(60, vol, 3);
                rec.WASAPI.DeviceVolumeGet(1, CAP, LIN, ref vol);
                Assert.Equal(60, vol, 3);
                Assert.Equal(new[] { (int)EV.EV_COREAUDIO_DEVICE_VOLUME_CHANGE, 1, 1, -1 }, events[1]);
                ca.ChannelVolumeSet(R, 1, 1, LOG, 70);
                ca.ChannelVolumeGet(R, 1, 1, LOG, ref vol);
                Assert.Equal(70, vol, 3);
                ca.ChannelVolumeGet(R, 1, 0, LIN, ref vol);
                Assert.Equal(100, vol, 3);
                Assert.Equal(new[] { (int)EV.EV_COREAUDIO_DEVICE_VOLUME_CHANGE, 0, 1, 1 }, events[2]);
                bool mute = false;
                ca.MuteSet(R, 2, true);
                ca.MuteGet(R, 2, ref mute);
                Assert.True(mute);

                Assert.Equal(E.ERR_NOERROR, ca.CapturePartChannelVolumeSet(0, CP.CAPTURE_PART_MIC_BOOST, 1, 20));
                ca.CapturePartChannelVolumeGet(0, CP.CAPTURE_PART_MIC_BOOST, 1, ref vol, ref min, ref max, ref step);
                Assert.Equal(20, vol);
                Assert.Equal(E.ERR_NOT_FOUND, ca.CapturePartChannelCountGet(1, CP.CAPTURE_PART_MIC_BOOST, ref n));
                ca.RenderPartChannelVolumeSet(1, RP.RENDER_PART_CD_AUDIO, 0, -6);
                ca.RenderPartChannelVolumeGet(1, RP.RENDER_PART_CD_AUDIO, 0, ref vol, ref min, ref max, ref step);
                Assert.Equal(-6, vol);
                ca.RenderPartMuteSet(1, RP.RENDER_PART_LINEIN, true);
                ca.RenderPartMuteGet(1, RP.RENDER_PART_LINEIN, ref mute);
                Assert.True(mute);

                var jack = new KSJACK_DESCRIPTION();
                ca.JackCountGet(R, 0, ref n);
                Assert.Equal(1, n);
                Assert.Equal(E.ERR_NOERROR, ca.JackDescriptorGet(R, 0, 0, ref jack));
                Assert.False(jack.IsConnected);
                ca.JackDescriptorGet(R, 1, 0, ref jack);
                Assert.True(jack.IsConnected);
                Assert.Equal(255, jack.color.G);
                Assert.Equal(EPcxConnectionType.eConnType3Point5mm, jack.ConnectionType);

                // meters follow what the started capture device delivers
                events.Clear();
                Assert.Equal(E.ERR_NOERROR, ca.VuMeterEnableNotifications(true));
                rec.WASAPI.DeviceStartShared(0, CAP, WM.WASAPI_CHANNEL_MODE_STEREO, 0, 0);
                rec.ConsoleWait(150);
                Assert.Contains(events, e => e[0] == (int)EV.EV_COREAUDIO_DEVICE_VUMETER_CHANGE && e[1] == 1 && e[2] == 0 && e[3] == 50);
                float peak = 0;
                ca.VuMeterChannelPeakValueGet(C, 0, 0, ref peak);
                Assert.Equal(0.25f, peak, 3);
                ca.VuMeterMasterPeakValueGet(C, 1, ref peak);
                Assert.Equal(0f, peak);
                rec.WASAPI.DeviceStop(0, CAP, true);

                ca.Free();
                Assert.Equal(E.ERR_NOT_INITIALIZED, ca.CountGet(R, ref n));
            }
            finally
            {
                rec.CallbackForCoreAudioEventsSet(null);
                rec.CallbackDeviceChangeSet(null);
                rec.Dispose();
                Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", null);
            }
        }

        [Fact]
        public void AnIndexPastTheCountAnswersTheMatchingError()
        {
            var rec = TestSound.NewRecorder();
            Assert.Equal("", rec.GetInputDeviceDesc(2));
            Assert.Equal(E.ERR_INVALID_INPUT_DEVICE, rec.LastError);
            Assert.Equal(E.ERR_INVALID_INPUT_DEVICE, rec.SetInputDeviceChannelDefault(-1, 0));
            Assert.Equal("", rec.MixerGetDesc(1));
            Assert.Equal(E.ERR_INVALID_MIXER, rec.LastError);
            Assert.Equal(E.ERR_NOT_FOUND, rec.MixerVolumeSet(0, CT.COMPONENTTYPE_SRC_SYNTHESIZER, 50));
            Assert.Equal(E.ERR_INVALID_DS_CARD, rec.OutputDeviceSet(2));

            Assert.Equal("", rec.ASIO.DeviceGetDesc(1));
            Assert.Equal(E.ERR_ASIO_INVALID_DEVICE, rec.LastError);
            Assert.Equal(E.ERR_ASIO_INVALID_DEVICE, rec.ASIO.DeviceStart(1, 44100, AM.ASIO_CHANNEL_MODE_STEREO, 0));

            Assert.Equal("", rec.WASAPI.DeviceGetDesc(2, CAP));
            Assert.Equal(E.ERR_INVALID_DEVICE, rec.LastError);
            int dev = 0;
            var type = CAP;
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.WASAPI.MixerInputDeviceAttachedInfoGet(0, ref dev, ref type));

            // the enumeration's state mask decides what an index reaches
            var ca = rec.CoreAudioDevices;
            ca.Enum(ST.DEVICE_STATE_ACTIVE);
            Assert.Equal("", ca.DescGet(C, 2, DN.DEVICE_NAME_DESCRIPTION));
            Assert.Equal(E.ERR_INVALID_DEVICE, rec.LastError);
            ca.Enum((ST)15);
            Assert.Equal("Stand-in Line In", ca.DescGet(C, 2, DN.DEVICE_NAME_DESCRIPTION));
            short jacks = 0;
            var jack = new KSJACK_DESCRIPTION();
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, ca.JackDescriptorGet(R, 1, 1, ref jack));
            Assert.Equal(E.ERR_INVALID_DEVICE, ca.JackCountGet(R, 3, ref jacks));
            rec.Dispose();
        }

        [Fact]
        public void AChannelPastTheDevicesAnswersTheMatchingError()
        {
            var rec = TestSound.NewRecorder();
            Assert.Equal("", rec.GetInputDeviceChannelDesc(0, 2));
            Assert.Equal(E.ERR_INVALID_INPUT_CHANNEL, rec.LastError);
            Assert.Equal(E.ERR_INVALID_INPUT_CHANNEL, rec.SetInputDeviceChannelVolume(0, 2, 50));
            Assert.Equal(E.ERR_NOERROR, rec.SetInputDeviceChannelVolume(1, 2, 50));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.SetInputDeviceChannelVolume(1, 2, 101));

            var asio = rec.ASIO;
            Assert.Equal(E.ERR_ASIO_INVALID_CHANNEL, asio.DeviceChannelVolumeSet(0, 2, true, 50, LIN));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceChannelVolumeSet(0, 2, false, 50, LIN));
            Assert.Equal(E.ERR_ASIO_INVALID_CHANNEL, asio.DeviceChannelInputAmplyfierSet(0, 2, 1));
            Assert.Equal(E.ERR_ASIO_INVALID_CHANNEL, asio.DeviceStart(0, 44100, AM.ASIO_CHANNEL_MODE_STEREO, 3));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceStart(0, 44100, AM.ASIO_CHANNEL_MODE_MULTI, 3));
            Assert.Equal(E.ERR_ASIO_INVALID_CHANNEL, asio.DeviceListenInputStart(0, 1, 0, 2));
            asio.DeviceStop(0);

            var ca = rec.CoreAudioDevices;
            ca.Enum(ST.DEVICE_STATE_ACTIVE);
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, ca.ChannelVolumeSet(R, 0, 2, LIN, 50));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, ca.CapturePartChannelVolumeSet(0, CP.CAPTURE_PART_MIC_BOOST, 2, 10));
            rec.Dispose();
        }

        [Fact]
        public void DevicesAnswerTheirStateWhenNotStartedOrStartedTwice()
        {
            var rec = TestSound.NewRecorder();
            var asio = rec.ASIO;
            Assert.Equal(E.ERR_ASIO_DEVICE_NOT_STARTED, asio.DeviceStop(0));
            Assert.Equal(E.ERR_ASIO_DEVICE_NOT_STARTED, asio.DeviceListenInputStart(0, 0, 0, 1));
            Assert.Equal(E.ERR_ASIO_DEVICE_NOT_STARTED, (E)asio.DeviceLatencyGet(0, true));
            Assert.Equal(E.ERR_ASIO_CANNOT_START_DEVICE, asio.DeviceStart(0, 22050, AM.ASIO_CHANNEL_MODE_STEREO, 0));
            Assert.Equal(E.ERR_NOERROR, asio.DeviceStart(0, 0, AM.ASIO_CHANNEL_MODE_STEREO, 0));
            Assert.Equal(E.ERR_ASIO_DEVICE_ALREADY_STARTED, asio.DeviceStart(0, 44100, AM.ASIO_CHANNEL_MODE_STEREO, 0));
            Assert.Equal(E.ERR_INVALID_STATE, asio.DeviceListenInputResume(0));

            var w = rec.WASAPI;
            int latency = 0, dev = 0;
            var type = CAP;
            Assert.Equal(E.ERR_WASAPI_DEVICE_NOT_STARTED, w.DeviceStop(1, CAP, false));
            Assert.Equal(E.ERR_WASAPI_DEVICE_NOT_STARTED, w.DeviceLatencyGet(1, CAP, ref latency));
            Assert.Equal(E.ERR_WASAPI_DEVICE_NOT_STARTED, w.MixerInputDeviceAttach(1, CAP));
            Assert.Equal(E.ERR_WASAPI_DEVICE_NOT_STARTED, w.ListenInputDeviceStart(1, 0));
            Assert.Equal(E.ERR_UNSUPPORTED_AUDIO_FORMAT, w.DeviceStartExclusive(1, CAP, 22050, 2, 0, 0));
            Assert.Equal(E.ERR_NOERROR, w.DeviceStartShared(1, CAP, WM.WASAPI_CHANNEL_MODE_STEREO, 0, 0));
            Assert.Equal(E.ERR_WASAPI_DEVICE_ALREADY_STARTED, w.DeviceStartShared(1, CAP, WM.WASAPI_CHANNEL_MODE_STEREO, 0, 0));
            Assert.Equal(E.ERR_NOERROR, w.MixerInputDeviceAttach(1, CAP));
            w.DeviceStop(1, CAP, false);
            Assert.Equal(E.ERR_WASAPI_DEVICE_NOT_STARTED, w.MixerInputDevicePeakLevelsGet(0, ref dev, ref type, new float[2], 100, false, true, LIN));

            // Core Audio needs its enumeration; an inactive device has no volume and can't be the default
            var ca = rec.CoreAudioDevices;
            short n = 0;
            Assert.Equal(E.ERR_NOT_INITIALIZED, ca.CountGet(R, ref n));
            Assert.Equal(E.ERR_NOT_INITIALIZED, w.DeviceCoreAudioIndexGet(0, CAP, ref dev));
            ca.Enum((ST)15);
            Assert.Equal(E.ERR_WASAPI_VOLUME_UNAVAIL, ca.MasterVolumeSet(R, 0, LIN, 50));
            Assert.Equal(E.ERR_INVALID_STATE, ca.DefaultSet(R, RO.DEVICE_ROLE_CONSOLE, 0));

            Assert.Equal(E.ERR_NOERROR, rec.EnableOutputDevice(0, false));
            Assert.Equal(E.ERR_INVALID_STATE, rec.OutputDeviceSet(0));
            rec.Dispose();

            // a new session finds the devices stopped
            rec = TestSound.NewRecorder();
            Assert.False(rec.ASIO.DeviceIsStarted(0));
            Assert.Equal(E.ERR_NOERROR, rec.OutputDeviceSet(0));
            rec.Dispose();
        }
    }
}
