/*
 * Runs the recorder end to end as xUnit facts. Each fact builds input sounds with TestSound
 * helpers, either sine files or mono runs of constant values, then starts a recording from one
 * source and reads the written file back to check its rate, channels, frame count and samples.
 * Facts that record from capture devices first set ASR_STANDIN_INPUT to an input file, wait a set
 * time with ConsoleWait and then stop. Sample checks use Near, which allows a small tolerance, and
 * At, which rounds chosen samples so that runs of constant values compare exactly.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace AudioSoundRecorderApi.Tests
{
    public class RecordTests : IDisposable
    {
        /// <summary>
        /// Name of the environment variable that the capture devices read their input file from.
        /// Dispose sets it back to null after each fact.
        /// </summary>
        const string Input = "ASR_STANDIN_INPUT";
        /// <summary>
        /// Short name for the success code that almost every recorder call is asserted against.
        /// </summary>
        const enumErrorCodes OK = enumErrorCodes.ERR_NOERROR;

        // the stand-in capture devices deliver the file ASR_STANDIN_INPUT names; no test leaves it set
        public void Dispose() => Environment.SetEnvironmentVariable(Input, null);

        // a mono sound made of constant parts (seconds, value)
        static string Parts(string path, int rate, params (double s, float v)[] parts)
        {
            // Each part contributes (int)(seconds × rate) copies of its value, and the parts are
            // joined in order. For example, (0.5, 0.1f) at 8000 Hz gives 4000 samples of 0.1.
            TestSound.Write(path, rate, 1, parts.SelectMany(p => Enumerable.Repeat(p.v, (int)(p.s * rate))).ToArray());
            return path;
        }

        /// <summary>
        /// A tolerance of 2e-4 is about 6.5 steps of a 16-bit sample (1/32768 ≈ 3.05e-5). It
        /// absorbs rounding in the encode and decode round trip but not a shifted or different
        /// sample.
        /// </summary>
        static void Near(double expected, double actual) => Assert.InRange(actual, expected - 2e-4, expected + 2e-4);
        /// <summary>
        /// Rounding to three decimals lets float values such as 0.25 compare exactly with the
        /// double literals given to Assert.Equal.
        /// </summary>
        static double[] At(float[] s, params int[] i) => i.Select(k => Math.Round(s[k], 3)).ToArray();

        /// <summary>
        /// Builds a recorder whose output is resampled to the given rate and channel count.
        /// </summary>
        static AudioSoundRecorderApiObj Recorder(int rate, short channels)
        {
            var rec = TestSound.NewRecorder();
            rec.EncodeFormats.ResampleCustomFrequency = rate;
            rec.EncodeFormats.ResampleCustomChannels = channels;
            return rec;
        }

        [Fact]
        public void StartFromFileConvertsToTheChosenFormat()
        {
            string dir = TestSound.Dir();
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 2, 0.5);
            string output = Path.Combine(dir, "out.flac");
            var rec = TestSound.NewRecorder();
            rec.EncodeFormats.ForRecording = enumEncodingFormats.ENCODING_FORMAT_FLAC;

            // The output format comes from ForRecording, not from the file's extension.
            Assert.Equal(OK, rec.StartFromFile(output, input));
            rec.ConsoleWait(10);

            var got = TestSound.Read(output);
            // The mask keeps only the top byte of the libsndfile format code, its major type, and
            // drops the subtype.
            Assert.Equal(0x170000, got.Format & 0xff0000);
            Assert.Equal(2, got.Channels);
            // No custom rate is set here, and the output comes out at 44100 Hz. So 0.5 s of 22050
            // Hz input (11025 frames) becomes 22050 frames.
            Assert.Equal(44100, got.Rate);
            Assert.Equal(22050, got.Frames);
            Assert.Equal(500, rec.RecordedSound.GetDuration());
            rec.Dispose();
        }

        [Fact]
        public void DeviceRecordingTakesTheInputInRealTimeAndLeavesOutPausedTime()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav");
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 2, 1.0);
            Environment.SetEnvironmentVariable(Input, input);
            var rec = TestSound.NewRecorder();
            rec.EncodeFormats.ResampleMode = enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT; // -1: the device's own format

            // The checks further down expect the recording to start at the first frame of the
            // input file.
            Assert.Equal(OK, rec.StartFromDirectSoundDevice(1, 0, output));
            Assert.Equal(enumRecorderStates.RECORD_STATUS_RECORDING, rec.Status);
            rec.ConsoleWait(200);
            Assert.Equal(OK, rec.Pause());
            Assert.Equal(enumRecorderStates.RECORD_STATUS_PAUSED, rec.Status);
            rec.ConsoleWait(200);
            Assert.Equal(OK, rec.Resume());
            rec.ConsoleWait(100);
            Assert.Equal(OK, rec.Stop());
            Assert.Equal(enumRecorderStates.RECORD_STATUS_READY, rec.Status);

            var got = TestSound.Read(output);
            var src = TestSound.Read(input);
            Assert.Equal(22050, got.Rate);
            Assert.Equal(2, got.Channels);
            Assert.InRange(got.Frames, 22050 * 0.28, 22050 * 0.45); // ~300 ms: the 200 ms paused aren't there
            // 4000 interleaved stereo samples are 2000 frames, about 91 ms, which all fall before
            // the pause.
            for (int i = 0; i < 4000; i++) Near(src.Samples[i], got.Samples[i]);
            // The duration is whole milliseconds from integer division. For example, 6615 frames
            // give 6615 × 1000 / 22050 = 300.
            Assert.Equal(got.Frames * 1000 / 22050, rec.RecordedSound.GetDuration());
            rec.Dispose();
        }

        [Fact]
        public void StartedAsioAndWasapiDevicesRecordTheStandInInput()
        {
            string dir = TestSound.Dir();
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 44100, 2, 1.0);
            Environment.SetEnvironmentVariable(Input, input);
            var src = TestSound.Read(input);
            var rec = Recorder(44100, 2);
            // Both devices are started before the start calls below that record from them.
            Assert.Equal(OK, rec.ASIO.DeviceStart(0, 44100, enumAsioChannelModes.ASIO_CHANNEL_MODE_STEREO, 0));
            Assert.Equal(OK, rec.WASAPI.DeviceStartShared(0, enumWasapiDeviceTypes.WASAPI_TYPE_CAPTURE_DEVICE, enumWasapiChannelModes.WASAPI_CHANNEL_MODE_STEREO, 0, 0));
            // The same recorder records from each source in turn. Each run writes to a new
            // GUID-named file, so the second run does not overwrite the first.
            foreach (var start in new Func<string, enumErrorCodes>[] { o => rec.StartFromAsioDevice(0, 0, 2, o), o => rec.StartFromWasapiCaptureDevice(0, o) }) {
                string output = Path.Combine(dir, Guid.NewGuid() + ".wav");
                Assert.Equal(OK, start(output));
                rec.ConsoleWait(150);
                Assert.Equal(OK, rec.Stop());
                var got = TestSound.Read(output);
                // A 150 ms wait is accepted as anything from 4410 to 13230 frames.
                Assert.InRange(got.Frames, 44100 * 0.1, 44100 * 0.3);
                for (int i = 0; i < 4000; i++) Near(src.Samples[i], got.Samples[i]);
            }
            rec.Dispose();
        }

        [Fact]
        public void ClipboardCarriesARangeOfTheRecordedSoundToAConversion()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "b.wav");
            var rec = Recorder(8000, 1);
            // The recorded sound is 4000 frames of 0.1 followed by 4000 frames of 0.7 at 8000 Hz.
            Assert.Equal(OK, rec.StartFromFile(Path.Combine(dir, "a.wav"), Parts(Path.Combine(dir, "in.wav"), 8000, (0.5, 0.1f), (0.5, 0.7f))));
            // 500 to 750 ms lies wholly in the second half. 250 ms at 8 frames per ms gives 2000
            // frames, all of value 0.7.
            Assert.Equal(OK, rec.RecordedSound.CopyRangeToClipboard(500, 750));
            Assert.True(rec.IsSoundAvailableInClipboard());
            Assert.Equal(OK, rec.StartFromClipboard(output));
            var got = TestSound.Read(output);
            Assert.Equal(2000, got.Frames);
            Near(0.7, got.Samples[0]);
            Near(0.7, got.Samples[1999]);
            rec.Dispose();
        }

        [Fact]
        public void SplitRecordingWritesTheLeftAndRightChannelsToTwoFiles()
        {
            string dir = TestSound.Dir(), left = Path.Combine(dir, "l.wav"), right = Path.Combine(dir, "r.wav");
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 2, 0.3);
            var src = TestSound.Read(input);
            var rec = Recorder(22050, 2);

            Assert.Equal(OK, rec.StartSplitFromFile(left, right, input));
            var l = TestSound.Read(left);
            var r = TestSound.Read(right);
            Assert.Equal(1, l.Channels);
            Assert.Equal(src.Frames, l.Frames);
            Assert.Equal(src.Frames, r.Frames);
            // Input samples are interleaved, so frame i's left value is at 2i and its right value
            // at 2i+1. Checking every seventh frame keeps the loop short.
            for (int i = 0; i < src.Frames; i += 7) { Near(src.Samples[2 * i], l.Samples[i]); Near(src.Samples[2 * i + 1], r.Samples[i]); }

            Environment.SetEnvironmentVariable(Input, input);
            // The same two paths are reused, and the device recording overwrites the files that
            // the file split wrote.
            Assert.Equal(OK, rec.StartSplitFromDirectSoundDevice(0, 0, left, right));
            rec.ConsoleWait(100);
            Assert.Equal(OK, rec.Stop());
            l = TestSound.Read(left);
            r = TestSound.Read(right);
            Assert.Equal(l.Frames, r.Frames);
            // A 100 ms wait is accepted as 1764 to about 5512 frames in each file.
            Assert.InRange(l.Frames, 22050 * 0.08, 22050 * 0.25);
            for (int i = 0; i < 1000; i++) { Near(src.Samples[2 * i], l.Samples[i]); Near(src.Samples[2 * i + 1], r.Samples[i]); }
            rec.Dispose();
        }

        [Fact]
        public void MemoryRawAndQueueSourcesGiveTheirSamples()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav");
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 1, 0.2);
            var src = TestSound.Read(input);
            // Each sample is scaled by 32768, rounded to a short and written as two little-endian
            // bytes.
            byte[] le = src.Samples.SelectMany(v => BitConverter.GetBytes((short)Math.Round(v * 32768))).ToArray();
            // Reading index i ^ 1 swaps the two bytes of each pair (0↔1, 2↔3), which gives a
            // big-endian copy of the same samples.
            byte[] be = le.Select((b, i) => le[i ^ 1]).ToArray();
            var rec = Recorder(22050, 1);
            // Checks the output's frame count and every third sample against the source.
            Action<int> same = frames => {
                var got = TestSound.Read(output);
                Assert.Equal(frames, got.Frames);
                for (int i = 0; i < frames; i += 3) Near(src.Samples[i], got.Samples[i]);
            };

            byte[] image = File.ReadAllBytes(input);
            // The whole WAV file image is passed from memory, with its length given explicitly.
            Assert.Equal(OK, rec.StartFromMemory(output, image, image.Length));
            same(4410);

            File.WriteAllBytes(Path.Combine(dir, "in.raw"), be);
            // The flag set to true makes the recorder read the swapped bytes as big-endian. Rate
            // and channels match the source, so 4410 frames come out.
            Assert.Equal(OK, rec.StartFromFileRaw(output, Path.Combine(dir, "in.raw"), enumRAWEncodeModes.RAW_ENCODE_PCM_S16, true, 22050, 1));
            same(4410);

            // raw memory in its own encoding, rate and channels: float samples at 11025 Hz become twice as many frames
            byte[] fl = src.Samples.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
            Assert.Equal(OK, rec.StartFromMemoryRaw(output, fl, fl.Length, enumRAWEncodeModes.RAW_ENCODE_FLOAT32, false, 11025, 1));
            var got2 = TestSound.Read(output);
            Assert.Equal(8820, got2.Frames);
            // 4410 floats declared at 11025 Hz last 0.4 s. Resampled to 22050 Hz they become 8820
            // frames, so output frame 2i corresponds to source sample i.
            for (int i = 0; i < 4410; i += 7) Near(src.Samples[i], got2.Samples[2 * i]);

            Assert.Equal(OK, rec.StartFromQueueRaw(output, enumRAWEncodeModes.RAW_ENCODE_PCM_S16, false, 22050, 1));
            Assert.Equal(enumRecorderStates.RECORD_STATUS_RECORDING, rec.Status);
            // 3000 bytes of 16-bit mono are 1500 frames.
            Assert.Equal(OK, rec.SendDataToQueueRaw(le.Take(3000).ToArray(), 3000));
            Assert.Equal(OK, rec.Pause());
            Assert.Equal(OK, rec.SendDataToQueueRaw(new byte[800], 800)); // paused: not recorded
            Assert.Equal(OK, rec.Resume());
            // The remaining 5820 bytes are 2910 frames, and 1500 + 2910 = 4410. The same(4410)
            // check after Stop therefore shows that the 400 frames sent while paused were left
            // out.
            Assert.Equal(OK, rec.SendDataToQueueRaw(le.Skip(3000).ToArray(), le.Length - 3000));
            Assert.Equal(OK, rec.Stop());
            same(4410);

            // a queue has no native format: refused before the engine is asked
            rec.EncodeFormats.ResampleMode = enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT;
            Assert.Equal(enumErrorCodes.ERR_INVALID_FORMAT, rec.StartFromQueueRaw(output, enumRAWEncodeModes.RAW_ENCODE_PCM_S16, false, 22050, 1));
            // A refused start does not change the recorder's state.
            Assert.Equal(enumRecorderStates.RECORD_STATUS_READY, rec.Status);
            rec.Dispose();
        }

        [Fact]
        public void ZipEntriesAndUrlsConvert()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav"), zipDir = Path.Combine(dir, "z");
            Directory.CreateDirectory(zipDir);
            string input = TestSound.Sine(Path.Combine(zipDir, "in.wav"), 16000, 2, 0.25);
            var src = TestSound.Read(input);
            // The archive holds in.wav at its root, which is the entry name asked for below.
            ZipFile.CreateFromDirectory(zipDir, Path.Combine(dir, "a.zip"));
            var rec = Recorder(16000, 2);

            Assert.Equal(OK, rec.StartFromZipFile(output, Path.Combine(dir, "a.zip"), "", "in.wav"));
            // Compares counts of interleaved samples, which covers frames and channels together.
            Assert.Equal(src.Samples.Length, TestSound.Read(output).Samples.Length);
            Near(src.Samples[777], TestSound.Read(output).Samples[777]);
            // The Http helper serves the bytes registered under a path. Its Url followed by in.wav
            // reaches the /in.wav entry, and the using block disposes the server.
            using (var http = new Http()) {
                http.Files["/in.wav"] = File.ReadAllBytes(input);
                Assert.Equal(OK, rec.StartFromURL(output, http.Url + "in.wav"));
                var got = TestSound.Read(output);
                Assert.Equal(src.Frames, got.Frames);
                Near(src.Samples[1001], got.Samples[1001]);
            }
            rec.Dispose();
        }

        [Fact]
        public void RecordingModesJoinTheNewSoundToTheRecordedOne()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav");
            string a = Parts(Path.Combine(dir, "a.wav"), 8000, (0.2, 0.25f)); // 1600 frames
            string b = Parts(Path.Combine(dir, "b.wav"), 8000, (0.1, -0.5f)); // 800
            string c = Parts(Path.Combine(dir, "c.wav"), 8000, (0.05, 0.75f)); // 400
            var rec = Recorder(8000, 1);
            // Converts a file into the same output and checks its frame count and its duration of
            // frames / 8 ms, since 8000 Hz is 8 frames per ms. What the output holds depends on
            // the recording mode set before the call.
            Func<string, int, float[]> take = (path, frames) => {
                Assert.Equal(OK, rec.StartFromFile(output, path));
                var got = TestSound.Read(output);
                Assert.Equal(frames, got.Frames);
                Assert.Equal(frames / 8, rec.RecordedSound.GetDuration());
                return got.Samples;
            };

            take(a, 1600);
            Assert.Equal(OK, rec.SetRecordingMode(enumRecordingModes.REC_MODE_APPEND));
            var s = take(b, 2400);
            // The join: frame 1599 is the last frame of a, and frame 1600 is the first frame of b.
            Assert.Equal(new[] { 0.25, -0.5 }, At(s, 1599, 1600));

            Assert.Equal(OK, rec.SetRecordingMode(enumRecordingModes.REC_MODE_INSERT));
            // 50 ms at 8 frames per ms is frame 400, where b's 800 frames are inserted.
            Assert.Equal(OK, rec.SetInsertPos(50));
            s = take(b, 3200); // .25 x400, -.5 x800, .25 x1200, -.5 x800
            Assert.Equal(new[] { 0.25, -0.5, -0.5, 0.25, 0.25, -0.5 }, At(s, 399, 400, 1199, 1200, 2399, 2400));

            Assert.Equal(OK, rec.SetRecordingMode(enumRecordingModes.REC_MODE_OVERWRITE));
            // 150 ms is frame 1200. c's 400 frames replace frames 1200 to 1599, which held 0.25,
            // and the length stays 3200.
            Assert.Equal(OK, rec.SetOverwritePos(150));
            s = take(c, 3200);
            Assert.Equal(new[] { -0.5, 0.75, 0.75, 0.25 }, At(s, 1199, 1200, 1599, 1600));

            Assert.Equal(OK, rec.SetRecordingRange(0, 200)); // frames 0-1600 give way to c
            // 3200 − 1600 + 400 = 2000 frames. The old frames 1600 to 2399 (0.25) move to 400 to
            // 1199, and the old frames 2400 to 3199 (−0.5) move to 1200 to 1999.
            s = take(c, 2000);
            Assert.Equal(new[] { 0.75, 0.25, -0.5 }, At(s, 399, 400, 1999));

            Assert.Equal(OK, rec.SetRecordingMode(enumRecordingModes.REC_MODE_MIX));
            Assert.Equal(OK, rec.SetMixingParams(25, -1, 0, true, false, 100, 50, enumVolumeScales.SCALE_LINEAR));
            s = take(b, 2000); // b at half volume over frames 200-1000
            // Adding b's −0.5 at half volume, −0.25, gives 0.75 − 0.25 = 0.5 at frame 200 and 0.25
            // − 0.25 = 0 at frame 400. Frame 1000 lies past b's 800 frames and keeps 0.25, and the
            // length stays 2000.
            Assert.Equal(new[] { 0.75, 0.5, 0, 0.25 }, At(s, 199, 200, 400, 1000));
            rec.Dispose();
        }

        [Fact]
        public void SoundActivationDiscardsSilenceBeyondTheMinimumLength()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav"), log = Path.Combine(dir, "silence.log");
            // 1600 + 4000 + 1600 = 7200 frames, with silence from 200 to 700 ms.
            string input = Parts(Path.Combine(dir, "in.wav"), 8000, (0.2, 0.5f), (0.5, 0f), (0.2, 0.5f));
            var rec = Recorder(8000, 1);
            var ev = TestSound.Events(rec);

            Assert.Equal(OK, rec.SoundActivationSystemSet(enumSoundActivationSystemModes.SOUND_ACTIVATION_SYSTEM_DISCARD_SILENCE, 5, 100, log));
            Assert.Equal(OK, rec.StartFromFile(output, input));
            Assert.Equal(4000, TestSound.Read(output).Frames); // 1600 + the first 100 ms of silence + 1600
            // The log holds the span that was dropped. Silence from 200 to 300 ms is kept, and 300
            // to 700 ms (400 ms, 3200 frames) goes, so 7200 − 3200 = 4000.
            Assert.Equal("300-700", File.ReadAllText(log).Trim());
            Assert.Equal(new[] { enumRecorderEvents.EV_REC_SILENT_DATA, enumRecorderEvents.EV_REC_AUDIBLE_DATA },
                ev.Where(x => x.e == enumRecorderEvents.EV_REC_SILENT_DATA || x.e == enumRecorderEvents.EV_REC_AUDIBLE_DATA).Select(x => x.e).ToArray());

            Assert.Equal(OK, rec.SoundActivationSystemSet(enumSoundActivationSystemModes.SOUND_ACTIVATION_SYSTEM_KEEP_SILENCE, 5, 100, ""));
            Assert.Equal(OK, rec.StartFromFile(output, input));
            // In this mode the silence stays, so all 7200 frames are written.
            Assert.Equal(7200, TestSound.Read(output).Frames);
            // The event list was not cleared, so 4 counts the first run's pair plus one more pair
            // from this run.
            Assert.Equal(4, ev.Count(x => x.e == enumRecorderEvents.EV_REC_SILENT_DATA || x.e == enumRecorderEvents.EV_REC_AUDIBLE_DATA));
            rec.Dispose();
        }

        [Fact]
        public void SplitWavRecordingWritesItsChunks()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav");
            string input = Parts(Path.Combine(dir, "in.wav"), 8000, (1.0, 0.5f));
            var rec = Recorder(8000, 1);
            var ev = TestSound.Events(rec);

            // 300 ms chunks at 8000 Hz are 2400 frames each.
            Assert.Equal(OK, rec.SplitWavRecordingEnable(true, 300, dir, "part"));
            Assert.Equal(OK, rec.StartFromFile(output, input));
            // 8000 = 3 × 2400 + 800. Chunk files are numbered from 1 with four digits.
            Assert.Equal(new long[] { 2400, 2400, 2400, 800 }, Enumerable.Range(1, 4).Select(i => TestSound.Read(Path.Combine(dir, $"part{i:0000}.wav")).Frames));
            Assert.False(File.Exists(Path.Combine(dir, "part0005.wav")));
            // Each chunk-saved event carries the chunk's number in d1.
            Assert.Equal(new[] { 1, 2, 3, 4 }, ev.Where(x => x.e == enumRecorderEvents.EV_REC_WAV_CHUNK_SAVED).Select(x => x.d1));
            // The main output still receives the whole recording alongside the chunks.
            Assert.Equal(8000, TestSound.Read(output).Frames);
            rec.Dispose();
        }

        [Fact]
        public void SwitchingOutputFilesKeepsEachPartAndItsEncoder()
        {
            string dir = TestSound.Dir();
            string[] path = { Path.Combine(dir, "a.wav"), Path.Combine(dir, "b.wav"), Path.Combine(dir, "c.flac") };
            Environment.SetEnvironmentVariable(Input, Parts(Path.Combine(dir, "in.wav"), 8000, (1.0, 0.5f)));
            var rec = Recorder(8000, 1);
            var ev = TestSound.Events(rec);

            Assert.Equal(OK, rec.StartFromWasapiMixer(path[0]));
            rec.ConsoleWait(150);
            Assert.Equal(OK, rec.SwitchOutputFile(path[1]));
            rec.ConsoleWait(150);
            // The format is changed during the recording and is expected only in the file opened
            // by SwitchOutputFileEx. The two earlier files are checked to still have their first
            // format.
            rec.EncodeFormats.ForRecording = enumEncodingFormats.ENCODING_FORMAT_FLAC;
            Assert.Equal(OK, rec.SwitchOutputFileEx(path[2], true));
            rec.ConsoleWait(100);
            Assert.Equal(OK, rec.Stop());

            var got = path.Select(TestSound.Read).ToArray();
            // The count covers the two files that were switched away from, not the file still
            // being written when Stop came.
            Assert.Equal(2, rec.SwitchedOutputFileGetCount());
            for (int i = 0; i < 2; i++) {
                Assert.Equal(path[i], rec.SwitchedOutputFileGetPathname(i));
                Assert.Equal(new FileInfo(path[i]).Length, rec.SwitchedOutputFileGetSize(i));
                Assert.Equal(got[i].Frames / 8, rec.SwitchedOutputFileGetDuration(i));
                // Each 150 ms wait is accepted as 960 to 2400 frames.
                Assert.InRange(got[i].Frames, 8000 * 0.12, 8000 * 0.3);
                Assert.Equal(0x010000, got[i].Format & 0xff0000);
            }
            Assert.Equal(0x170000, got[2].Format & 0xff0000);
            // The recorded duration spans all three files: the sum of their frames divided by 8
            // frames per ms.
            Assert.Equal(got.Sum(g => g.Frames) / 8, rec.RecordedSound.GetDuration());
            // Each switch event carries in d1 the index of the file it closed.
            Assert.Equal(new[] { 0, 1 }, ev.Where(x => x.e == enumRecorderEvents.EV_REC_OUTPUT_FILE_SWITCH).Select(x => x.d1));
            // Index 2 is past the count of 2, so the call returns an empty string and sets
            // LastError.
            Assert.Equal("", rec.SwitchedOutputFileGetPathname(2));
            Assert.Equal(enumErrorCodes.ERR_VALUE_OUT_OF_RANGE, rec.LastError);
            rec.Dispose();
        }

        [Fact]
        public void TagsReachTheOutputFile()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.flac");
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 8000, 1, 0.1);
            var rec = TestSound.NewRecorder();
            rec.EncodeFormats.ForRecording = enumEncodingFormats.ENCODING_FORMAT_FLAC;

            // The arguments go in as author, title, album, year. The read-back below asks for them
            // in the order title, author, date, album.
            rec.TagInfoAddToRecSession("Author", "Title", "Album", "2024");
            Assert.Equal(OK, rec.StartFromFile(output, input));
            // SF_STR_TITLE 1, SF_STR_ARTIST 4, SF_STR_DATE 6, SF_STR_ALBUM 7
            Assert.Equal(new[] { "Title", "Author", "2024", "Album" }, TestSound.Tags(output, 1, 4, 6, 7));
            rec.Dispose();
        }

        [Fact]
        public void PositionMarkersKeepTheirIdsPositionsAndDescriptions()
        {
            string dir = TestSound.Dir(), file = Path.Combine(dir, "markers.txt");
            var rec = TestSound.NewRecorder();
            short count = 0;
            int id = 0, pos = 0;

            Assert.Equal(OK, rec.PositionMarkerAddOffline(1, "intro", 100));
            Assert.Equal(OK, rec.PositionMarkerAddOffline(2, "verse ü", 250));
            Assert.Equal(OK, rec.PositionMarkerCountGet(ref count));
            Assert.Equal(2, count);
            // Asked for 1, the call returns id 2, the second marker added. The argument here is
            // not the id that the other calls take.
            Assert.Equal(OK, rec.PositionMarkerUniqueIdGet(1, ref id));
            Assert.Equal(2, id);
            // The non-ASCII character is expected back exactly.
            Assert.Equal("verse ü", rec.PositionMarkerDescGet(2));
            Assert.Equal(OK, rec.PositionMarkerPosSet(2, 300));
            Assert.Equal(OK, rec.PositionMarkerPosGet(2, ref pos));
            Assert.Equal(300, pos);
            Assert.Equal(OK, rec.PositionMarkerSave(file));
            Assert.Equal(OK, rec.PositionMarkerRemove(1));
            // A removed id yields an empty description and sets LastError, checked next.
            Assert.Equal("", rec.PositionMarkerDescGet(1));
            Assert.Equal(enumErrorCodes.ERR_NOT_FOUND, rec.LastError);
            Assert.Equal(OK, rec.PositionMarkerLoad(file));
            Assert.Equal(OK, rec.PositionMarkerCountGet(ref count));
            Assert.Equal(2, count);
            // Loading the saved file brings back marker 1, which had been removed after the save.
            Assert.Equal("intro", rec.PositionMarkerDescGet(1));

            // live markers mark the position the recording has reached; a new recording drops the old ones
            Assert.Equal(OK, rec.StartFromDirectSoundDevice(0, 0, Path.Combine(dir, "out.wav")));
            rec.ConsoleWait(120);
            // Added about 120 ms into the recording, so its position is expected to be at least
            // 100 ms.
            Assert.Equal(OK, rec.PositionMarkerAdd(3, "live"));
            rec.Stop();
            Assert.Equal(OK, rec.PositionMarkerCountGet(ref count));
            Assert.Equal(1, count);
            Assert.Equal(OK, rec.PositionMarkerPosGet(3, ref pos));
            // The upper bound is the smaller of 300 ms and the recorded duration.
            Assert.InRange(pos, 100, Math.Min(300, rec.RecordedSound.GetDuration()));
            rec.Dispose();
        }

        [Fact]
        public void OutputFormatsAndTheirModesReachTheFile()
        {
            // The path has no extension, since the format comes only from ForRecording.
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out");
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 2, 1.0);
            var rec = TestSound.NewRecorder();
            var ef = rec.EncodeFormats;
            Func<enumEncodingFormats, TestSound.Info> conv = f => {
                ef.ForRecording = f;
                Assert.Equal(OK, rec.StartFromFile(output, input));
                // RAW output has no header to read back, so the helper returns null and the bytes
                // are checked directly.
                return f == enumEncodingFormats.ENCODING_FORMAT_RAW ? null : TestSound.Read(output);
            };

            // the modes and their descriptions come from the engine; a mode past the list has none
            Assert.Equal("Linear 24 bit signed integer PCM", ef.WAV.GetEncodeModeDesc(2));
            Assert.Equal("Constant bitrate (CBR)", ef.WMA.GetEncodeModeDesc(1));
            Assert.Equal("", ef.FLAC.GetEncodeModeDesc(3));
            // The empty description above comes with this error code.
            Assert.Equal(enumErrorCodes.ERR_INVALID_ENCODE_MODE, rec.LastError);

            // each encoder's settings go with the start
            var wav = conv(enumEncodingFormats.ENCODING_FORMAT_WAV);
            ef.RAW.UseBigEndian = true;
            conv(enumEncodingFormats.ENCODING_FORMAT_RAW);
            byte[] raw = File.ReadAllBytes(output);
            // Two bytes for every interleaved sample of the WAV conversion of the same input.
            Assert.Equal(wav.Samples.Length * 2, raw.Length);
            // Rebuilds each 16-bit value high byte first, scales it back by 32768 and compares it
            // with the WAV conversion's sample.
            for (int i = 0; i < wav.Samples.Length; i += 101) Near(wav.Samples[i], (short)(raw[2 * i] << 8 | raw[2 * i + 1]) / 32768.0);
            ef.WAV.EncodeMode = enumWavEncodeModes.WAV_ENCODE_PCM_S24;
            // Here the whole format code is compared, not just its major type.
            Assert.Equal(0x010003, conv(enumEncodingFormats.ENCODING_FORMAT_WAV).Format);
            ef.MP3.EncodeMode = enumMp3EncodeModes.MP3_ENCODE_CBR;
            ef.MP3.CBR = 64;
            conv(enumEncodingFormats.ENCODING_FORMAT_MP3);
            // 64 kbps over the 1 s input is 8000 bytes, and the range leaves room for encoder
            // framing.
            Assert.InRange(new FileInfo(output).Length, 7500, 9500);
            ef.MP3.Downmix = true;
            Assert.Equal(1, conv(enumEncodingFormats.ENCODING_FORMAT_MP3).Channels);

            // custom rate and channels; native formats: the input device's list, or -1 for the source's own
            ef.ResampleCustomFrequency = 16000;
            ef.ResampleCustomChannels = 1;
            var c = conv(enumEncodingFormats.ENCODING_FORMAT_WAV);
            // 1 s at 16000 Hz mono gives 16000 frames.
            Assert.Equal((16000, 1, 16000L), (c.Rate, c.Channels, c.Frames));
            ef.ResampleMode = enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT;
            // Searches device 0's native format list for the one with this description. First
            // throws if no entry matches.
            short k = (short)Enumerable.Range(0, ef.ResampleNativeFormatsGetCount(0)).First(i => ef.ResampleNativeFormatGetDesc(0, (short)i) == "48000 Hz, 16 bit, Mono");
            ef.ResampleNativeFormat = k;
            c = conv(enumEncodingFormats.ENCODING_FORMAT_WAV);
            Assert.Equal((48000, 1), (c.Rate, c.Channels));
            // The value -1 takes the source's own 22050 Hz stereo, even though the custom 16000 Hz
            // mono settings are still set.
            ef.ResampleNativeFormat = -1;
            c = conv(enumEncodingFormats.ENCODING_FORMAT_WAV);
            Assert.Equal((22050, 2), (c.Rate, c.Channels));
            rec.Dispose();
        }

        [Fact]
        public void RecorderEventsReportTheSession()
        {
            string dir = TestSound.Dir(), output = Path.Combine(dir, "out.wav");
            var rec = Recorder(8000, 2);
            var ev = TestSound.Events(rec);

            Assert.Equal(OK, rec.StartFromWasapiMixer(output)); // silence: ASR_STANDIN_INPUT is unset
            rec.ConsoleWait(150);
            rec.Pause();
            rec.ConsoleWait(60);
            rec.Resume();
            rec.ConsoleWait(100);
            rec.Stop();
            int ms = rec.RecordedSound.GetDuration();
            // Size and duration events repeat throughout the session, so they are removed before
            // the order of the other events is compared.
            var kinds = ev.Select(x => x.e).Where(e => e != enumRecorderEvents.EV_REC_SIZE && e != enumRecorderEvents.EV_REC_DURATION).ToArray();
            Assert.Equal(new[] { enumRecorderEvents.EV_REC_START, enumRecorderEvents.EV_REC_PAUSED, enumRecorderEvents.EV_REC_RESUMED,
                enumRecorderEvents.EV_REC_FINALIZATION_STARTED, enumRecorderEvents.EV_REC_FINALIZATION_DONE, enumRecorderEvents.EV_REC_STOP }, kinds);
            var dur = ev.Where(x => x.e == enumRecorderEvents.EV_REC_DURATION).Select(x => x.d3).ToArray();
            // More than three duration reports, each no smaller than the one before.
            Assert.True(dur.Length > 3 && dur.Zip(dur.Skip(1), (a, b) => a <= b).All(x => x));
            Assert.Equal(ms, dur.Last());
            // 8000 frames per second × 2 channels × 2 bytes is 32000 bytes per second, or 32 bytes
            // per ms.
            Assert.Equal(ms, ev.Last(x => x.e == enumRecorderEvents.EV_REC_SIZE).d3 / (8 * 2 * 2)); // bytes of 16-bit stereo at 8 kHz
            // The last event, the stop, carries the final duration in d3.
            Assert.Equal(ms, ev.Last().d3);
            // 150 + 100 ms are recorded and the 60 ms pause is left out, about 250 ms in all.
            Assert.InRange(ms, 200, 400);

            ev.Clear();
            Assert.Equal(OK, rec.StartFromFile(output, TestSound.Sine(Path.Combine(dir, "in.wav"), 8000, 1, 0.1)));
            // A 100 ms conversion reports progress only at 0 and at 100 percent.
            Assert.Equal(new[] { 0, 100 }, ev.Where(x => x.e == enumRecorderEvents.EV_REC_PERC).Select(x => x.d1));
            // The stop event's d3 is the 100 ms duration of the converted file.
            Assert.Equal(100, ev.Single(x => x.e == enumRecorderEvents.EV_REC_STOP).d3);
            rec.Dispose();
        }
    }
}
