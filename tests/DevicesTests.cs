/*
 * Exercises the recorder's device layers: DirectSound input devices and the mixer, output devices,
 * ASIO, WASAPI and Core Audio endpoints. Each test sets values and reads them back, checks the
 * empty result and LastError for indexes past the end, and checks the events raised. Every test
 * builds its own recorder with TestSound.NewRecorder and disposes it. Tests that need sound first
 * write a constant-level stereo WAV and put its path in ASR_STANDIN_INPUT, so the expected levels
 * are known before capture. Event handlers only count or record arguments.
 */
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
using EV = AudioSoundRecorderApi.enumCoreAudioEvents;
using ST = AudioSoundRecorderApi.enumCoreAudioDeviceStates;
using DN = AudioSoundRecorderApi.enumCoreAudioDeviceNames;
using AM = AudioSoundRecorderApi.enumAsioChannelModes;
using DT = AudioSoundRecorderApi.enumDriverTypes;

namespace AudioSoundRecorderApi.Tests
{
    public class DevicesTests
    {
        /// <summary>
        /// LOOP and REN reach the same endpoint, which the mute check in the WASAPI test relies on.
        /// </summary>
        private const WT REN = WT.WASAPI_TYPE_RENDER_DEVICE, CAP = WT.WASAPI_TYPE_CAPTURE_DEVICE, LOOP = WT.WASAPI_TYPE_CAPTURE_DEVICE_LOOPBACK;
        private const VS LIN = VS.SCALE_LINEAR, LOG = VS.SCALE_LOG;
        private const DF R = DF.DEVICE_DATA_FLOW_RENDER, C = DF.DEVICE_DATA_FLOW_CAPTURE;

        // a stand-in input of constant levels: left 0.25, right -0.5
        private static string ConstantInput()
        {
            // Interleaved stereo: 44100 * 2 = 88200 floats make one second at 44100 Hz. Even
            // indexes hold left 0.25 and odd indexes right -0.5, so the peak magnitudes are 0.25
            // and 0.5 on every frame.
            var samples = new float[44100 * 2];
            for (int i = 0; i < samples.Length; i += 2) { samples[i] = 0.25f; samples[i + 1] = -0.5f; }
            // Every call writes the same input.wav under TestSound.Dir(), replacing the previous
            // file.
            string path = Path.Combine(TestSound.Dir(), "input.wav");
            TestSound.Write(path, 44100, 2, samples);
            return path;
        }

        [Fact]
        public void InputDevicesMixerAndOutputsKeepWhatIsSet()
        {
            var rec = TestSound.NewRecorder();
            int changes = 0;
            // The handler is attached and the event type enabled before any change, so the one
            // change raised by EnableInputDevice makes changes equal 1.
            rec.OnDeviceChange += () => changes++;
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE);
            try
            {
                Assert.Equal(2, rec.GetInputDevicesCount());
                Assert.Equal("Stand-in Line In", rec.GetInputDeviceDesc(1));
                Assert.Equal(DT.DRIVER_TYPE_DIRECT_SOUND, rec.GetInputDeviceDriverType(1));
                // Device 1 has three channels, and channel 1 is the CD one, so device and channel
                // indexes both start at 0.
                Assert.Equal(3, rec.GetInputDeviceChannelsCount(1));
                Assert.Equal("CD Audio", rec.GetInputDeviceChannelDesc(1, 1));
                Assert.Equal(enumInputChannelTypes.INPUT_CHANNEL_TYPE_ANALOG_AUDIO_CD, rec.GetInputDeviceChannelType(1, 1));
                // a description past the devices is empty, the error in LastError
                Assert.Equal("", rec.GetInputDeviceDesc(2));
                Assert.Equal(E.ERR_INVALID_INPUT_DEVICE, rec.LastError);

                rec.SetInputDeviceChannelDefault(1, 2);
                Assert.Equal(2, rec.GetInputDeviceChannelDefault(1));
                rec.SetInputDeviceChannelVolume(1, 2, 35);
                Assert.Equal(35, rec.GetInputDeviceChannelVolume(1, 2));
                Assert.Equal(E.ERR_NOERROR, rec.EnableInputDevice(1, false));
                Assert.Equal(1, changes);

                Assert.Equal("Stand-in Mixer", rec.MixerGetDesc(0));
                rec.MixerVolumeSet(0, CT.COMPONENTTYPE_SRC_MICROPHONE, 40);
                rec.MixerMuteSet(0, CT.COMPONENTTYPE_SRC_LINE, true);
                // vol and mute start different from the values set, so the assertions show the ref
                // reads overwrote them.
                int vol = 0;
                bool mute = false;
                rec.MixerVolumeGet(0, CT.COMPONENTTYPE_SRC_MICROPHONE, ref vol);
                Assert.Equal(40, vol);
                rec.MixerMuteGet(0, CT.COMPONENTTYPE_SRC_LINE, ref mute);
                Assert.True(mute);

                Assert.Equal("Stand-in Headphones", rec.GetOutputDeviceDesc(1));
                Assert.Equal(E.ERR_NOERROR, rec.OutputDeviceSet(1));
                Assert.Equal(1, rec.OutputDeviceGet());
            }
            finally
            {
                // In finally, so null reaches CallbackDeviceChangeSet and the recorder is disposed
                // even when an assertion throws.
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
            // Index 1 is past the single ASIO device, so the result is an empty string with
            // ERR_ASIO_INVALID_DEVICE in LastError.
            Assert.Equal("", asio.DeviceGetDesc(1));
            Assert.Equal(E.ERR_ASIO_INVALID_DEVICE, rec.LastError);
            Assert.Equal("Stand-in ASIO Input 2", asio.DeviceGetChannelDesc(0, 1, true));

            int rate = 0;
            Assert.Equal(E.ERR_NOERROR, asio.DeviceStart(0, 48000, AM.ASIO_CHANNEL_MODE_STEREO, 2));
            Assert.True(asio.DeviceIsStarted(0));
            asio.DeviceSampleRateCurrentGet(0, ref rate);
            Assert.Equal(48000, rate);
            asio.DeviceMasterVolumeSet(0, true, 30, LOG);
            // Set and read on the LOG scale and compared to 3 decimal places.
            Assert.Equal(30, asio.DeviceMasterVolumeGet(0, true, LOG), 3);
            Assert.Equal(E.ERR_NOERROR, asio.DeviceStop(0));
            Assert.False(asio.DeviceIsStarted(0));

            // the driver type puts the ASIO device in the input list
            Assert.Equal(E.ERR_NOERROR, rec.InitDriversType(DT.DRIVER_TYPE_BOTH_DS_FIRST));
            Assert.Equal(3, rec.GetInputDevicesCount());
            Assert.Equal(DT.DRIVER_TYPE_ASIO, rec.GetInputDeviceDriverType(2));
            Assert.Equal(2, asio.DeviceGetInputIndex(0));
            Assert.Equal(0, asio.DeviceGetIndexFromInput(2));
            rec.Dispose();
        }

        [Fact]
        public void WasapiDevicesStartAndFeedTheRecordersMixer()
        {
            // Set before NewRecorder, so the recorder captures the constant levels. The finally
            // block clears it so later tests start without it.
            Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", ConstantInput());
            var rec = TestSound.NewRecorder();
            var w = rec.WASAPI;
            try
            {
                int n = 0;
                w.DeviceGetCount(CAP, ref n);
                Assert.Equal(2, n);
                Assert.Equal("Stand-in Line In", w.DeviceGetDesc(1, CAP));
                Assert.Equal("", w.DeviceGetDesc(2, CAP));
                Assert.Equal(E.ERR_INVALID_DEVICE, rec.LastError);
                bool mute = false;
                w.DeviceMuteSet(0, LOOP, true); // a loopback device is its render device's endpoint
                w.DeviceMuteGet(0, REN, ref mute);
                Assert.True(mute);
                // A channel mode cast from 3 is rejected with ERR_VALUE_OUT_OF_RANGE. The same
                // device still starts afterwards in exclusive mode.
                Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, w.DeviceStartShared(0, CAP, (WM)3, 0, 0));

                Assert.Equal(E.ERR_NOERROR, w.DeviceStartExclusive(0, CAP, 48000, 2, 50, 10));
                Assert.True(w.DeviceIsStarted(0, CAP));
                Assert.Equal(E.ERR_NOERROR, w.MixerInputDeviceAttach(0, CAP));

                // levels of what the device captured in its last 100 ms
                rec.ConsoleWait(150);
                var levels = new float[2];
                // dev and type start at -1 and REN, so the assertion shows the call replaced them
                // with device 0 and CAP.
                int dev = -1;
                var type = REN;
                Assert.Equal(E.ERR_NOERROR, w.MixerInputDevicePeakLevelsGet(0, ref dev, ref type, levels, 100, false, true, LIN));
                Assert.Equal((0, CAP), (dev, type));
                // On the LIN scale levels come back as percentages of the magnitude: left 0.25
                // gives 25 and right -0.5 gives 50, compared to 2 decimal places.
                Assert.Equal(25, levels[0], 2);
                Assert.Equal(50, levels[1], 2);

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
            // Each Core Audio event is stored as {event, d1, d2, d3}, so whole events can be
            // compared with int arrays.
            rec.OnCoreAudioEvents += (ev, d1, d2, d3) => events.Add(new[] { (int)ev, d1, d2, d3 });
            rec.OnDeviceChange += () => changes++;
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_COREAUDIO);
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE);
            try
            {
                short n = 0;
                // The mask includes unplugged endpoints, so render endpoint 0 is counted among the
                // 3 even though its state reads DEVICE_STATE_UNPLUGGED.
                Assert.Equal(E.ERR_NOERROR, ca.Enum(ST.DEVICE_STATE_ACTIVE | ST.DEVICE_STATE_UNPLUGGED));
                ca.CountGet(R, ref n);
                Assert.Equal(3, n);
                Assert.Equal("Stand-in Speakers (Stand-in Sound Card)", ca.DescGet(R, 1, DN.DEVICE_NAME_COMPOSITE));
                Assert.Equal("", ca.DescGet(C, 2, DN.DEVICE_NAME_DESCRIPTION));
                Assert.Equal(E.ERR_INVALID_DEVICE, rec.LastError);
                var state = ST.DEVICE_STATE_ACTIVE;
                ca.StatusGet(R, 0, ref state);
                Assert.Equal(ST.DEVICE_STATE_UNPLUGGED, state);

                int index = -1;
                // Making render endpoint 2 the multimedia default raises one Core Audio event,
                // with the new index 2 as d2, and one OnDeviceChange.
                Assert.Equal(E.ERR_NOERROR, ca.DefaultSet(R, RO.DEVICE_ROLE_MULTIMEDIA, 2));
                ca.DefaultGet(R, RO.DEVICE_ROLE_MULTIMEDIA, ref index);
                Assert.Equal(2, index);
                Assert.Equal(new[] { (int)EV.EV_COREAUDIO_DEVICE_DEFAULT_CHANGE, 0, 2, 1 }, events[0]);
                Assert.Equal(1, changes);

                // the capture endpoint's volume is the WASAPI device's
                float vol = 0, min = 0, max = 0, step = 0;
                // Volume 60 set on capture endpoint 1 reads back as 60 here and from WASAPI
                // capture device 1, so both layers use the same index for this endpoint.
                Assert.Equal(E.ERR_NOERROR, ca.MasterVolumeSet(C, 1, LIN, 60));
                ca.MasterVolumeGet(C, 1, LIN, ref vol, ref min, ref max, ref step);
                Assert.Equal(60, vol, 3);
                rec.WASAPI.DeviceVolumeGet(1, CAP, LIN, ref vol);
                Assert.Equal(60, vol, 3);
                Assert.Equal(new[] { (int)EV.EV_COREAUDIO_DEVICE_VOLUME_CHANGE, 1, 1, -1 }, events[1]);

                var jack = new KSJACK_DESCRIPTION();
                Assert.Equal(E.ERR_NOERROR, ca.JackDescriptorGet(R, 1, 0, ref jack));
                Assert.True(jack.IsConnected);
                Assert.Equal(255, jack.color.G);
                Assert.Equal(EPcxConnectionType.eConnType3Point5mm, jack.ConnectionType);

                // meters follow what the started capture device delivers
                events.Clear();
                // events was cleared, so the search below sees only meter events. The peak getter
                // returns channel 0's raw 0.25, not a percentage like the event's 50.
                Assert.Equal(E.ERR_NOERROR, ca.VuMeterEnableNotifications(true));
                rec.WASAPI.DeviceStartShared(0, CAP, WM.WASAPI_CHANNEL_MODE_STEREO, 0, 0);
                rec.ConsoleWait(150);
                Assert.Contains(events, e => e[0] == (int)EV.EV_COREAUDIO_DEVICE_VUMETER_CHANGE && e[1] == 1 && e[2] == 0 && e[3] == 50);
                float peak = 0;
                ca.VuMeterChannelPeakValueGet(C, 0, 0, ref peak);
                Assert.Equal(0.25f, peak, 3);
                rec.WASAPI.DeviceStop(0, CAP, true);

                // a render endpoint meters the recorded sound that plays on its output
                Assert.Equal(E.ERR_NOERROR, rec.StartFromFile(Path.Combine(TestSound.Dir(), "out.wav"), ConstantInput()));
                rec.RecordedSound.Play();
                rec.ConsoleWait(100);
                ca.VuMeterChannelPeakValueGet(R, 1, 1, ref peak);
                Assert.Equal(0.5f, peak, 3);
            }
            finally
            {
                // Both callbacks are set to null, the recorder is disposed and the variable is
                // cleared even when an assertion fails.
                rec.CallbackForCoreAudioEventsSet(null);
                rec.CallbackDeviceChangeSet(null);
                rec.Dispose();
                Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", null);
            }
        }
    }
}
