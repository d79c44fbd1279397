/*
 * Exercises a recorder's recorded sound end to end: most tests start from samples passed to
 * TestSound.Recorded, then drive duration, memory, save, export, playback, editing, filter,
 * equalizer, custom DSP, downmix and ZIP calls and check the outcome through TestSound.Read or the
 * recorder's own getters. Small helpers build sample arrays (Tone, Level, Concat), measure them
 * (Peak), and export and read back in one step (Export). Asynchronous work such as exports and
 * playback is given time with ConsoleWait before its result is checked. Delegates handed to the
 * recorder are held with GC.KeepAlive until their test ends, and every recorder is finished with
 * Done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace AudioSoundRecorderApi.Tests
{
    public class SoundTests
    {
        // the engine forgets a removed recorder's playback and effect settings when it next runs its pending work
        static void Done(AudioSoundRecorderApiObj rec)
        {
            // Dispose comes first so that the ConsoleWait(0) right after it runs that pending work
            // before the next test begins.
            rec.Dispose();
            rec.ConsoleWait(0);
        }

        /// <summary>
        /// Gives rate·seconds mono samples, truncated to an int, with sample i equal to
        /// amp·sin(2π·freq·i/rate); for example Tone(16000, 0.5, 3000) is 8000 samples peaking near
        /// 0.5.
        /// </summary>
        static float[] Tone(int rate, double seconds, double freq, double amp = 0.5)
        {
            return Enumerable.Range(0, (int)(rate * seconds)).Select(i => (float)(amp * Math.Sin(2 * Math.PI * freq * i / rate))).ToArray();
        }

        /// <summary>
        /// Joins arrays end to end, so Concat(Level(800, 0), Level(1600, 0.25f)) is 2400 samples.
        /// </summary>
        static float[] Concat(params float[][] parts) { return parts.SelectMany(p => p).ToArray(); }
        /// <summary>
        /// The count is of samples, not frames: for two channels, Level(16000, v) is 8000 frames.
        /// </summary>
        static float[] Level(int frames, float v) { return Enumerable.Repeat(v, frames).ToArray(); }

        // the peak of a sound's samples away from its edges, where filters settle
        static float Peak(float[] s, int margin) { return s.Skip(margin).Take(s.Length - 2 * margin).Max(Math.Abs); }

        /// <summary>
        /// The FLAC call below shows the argument order (rate, channels, bits, start ms, end ms);
        /// an end of -1 reaches the end of the sound, which the 1 s MP3 size check relies on.
        /// </summary>
        static float[] Export(AudioSoundRecorderApiObj rec, string path, int rate = 0)
        {
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.RequestExportToFile(rate, 0, 16, 0, -1, path));
            // Gives the export time to finish before the file is opened; the samples come back as
            // floats, interleaved across channels.
            rec.ConsoleWait(50);
            return TestSound.Read(path).Samples;
        }

        [Fact]
        public void DurationMemoryImageAndSavedFileFollowTheRecordedSound()
        {
            string dir = TestSound.Dir();
            // 22050 samples in stereo are 11025 frames, which at 22050 Hz is the 500 ms asserted
            // next.
            var rec = TestSound.Recorded(dir, 22050, 2, Concat(Level(11025 * 2, 0.25f)));
            Assert.Equal(500, rec.RecordedSound.GetDuration());

            // 16-bit PCM image, or float under floating point quality
            Assert.Equal(11025L * 2 * 2, rec.RecordedSound.GetMemorySize());
            // 22050 samples at 2 bytes give the 44100 bytes above; 0.25 in 16 bits is about
            // 0.25·32767 ≈ 8192, and the range 8190–8193 admits rounding either way.
            var pcm = new short[11025 * 2];
            Marshal.Copy(new IntPtr(rec.RecordedSound.GetMemoryPtr()), pcm, 0, pcm.Length);
            Assert.All(pcm, v => Assert.InRange(v, 8190, 8193));
            // The finally turns floating point quality off again whatever happens inside, so the
            // checks that follow see the default sample format.
            try {
                Assert.True(rec.EnableFloatingPointQuality(true));
                // The same 22050 samples at 4 bytes each: 88200 bytes.
                Assert.Equal(11025L * 2 * 4, rec.RecordedSound.GetMemorySize());
                var f = new float[11025 * 2];
                Marshal.Copy(new IntPtr(rec.RecordedSound.GetMemoryPtr()), f, 0, f.Length);
                Assert.All(f, v => Assert.Equal(0.25f, v));
            } finally {
                rec.EnableFloatingPointQuality(false);
            }

            string saved = Path.Combine(dir, "saved.wav");
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.SaveToFile(saved));
            var got = TestSound.Read(saved);
            Assert.Equal(22050, got.Rate);
            Assert.Equal(2, got.Channels);
            Assert.Equal(11025, got.Frames);
            // Sample 5000 lies well inside the sound; the narrow range admits the rounding of 0.25
            // to 16 bits.
            Assert.InRange(got.Samples[5000], 0.2499f, 0.2501f);

            // After FreeMemory the sound is empty: its duration is 0, and GetMemorySize returns
            // the ERR_RECORDER_EMPTY code itself as its size while setting LastError to it.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.FreeMemory());
            Assert.Equal(0, rec.RecordedSound.GetDuration());
            Assert.Equal((long)enumErrorCodes.ERR_RECORDER_EMPTY, rec.RecordedSound.GetMemorySize());
            Assert.Equal(enumErrorCodes.ERR_RECORDER_EMPTY, rec.LastError);
            Done(rec);
        }

        [Fact]
        public void ExportWritesTheRangeInTheExportFormatWithProgressAndCanBeCancelled()
        {
            string dir = TestSound.Dir();
            // Left is the tone and right its negation, so any mono mix of the two sums to about
            // zero.
            var rec = TestSound.Recorded(dir, 22050, 2, Tone(22050, 1.0, 440).SelectMany(v => new[] { v, -v }).ToArray());
            var perc = new List<int>();
            // Only export progress events are kept, with d1 taken as the percentage.
            CallbackForRecorderEvents events = (ev, d1, d2, h3, l3, h4, l4) => { if (ev == enumRecorderEvents.EV_REC_SOUND_EXPORT_PERC) perc.Add(d1); };
            rec.CallbackForRecorderEventsSet(events);
            rec.EncodeFormats.ForExporting = enumEncodingFormats.ENCODING_FORMAT_FLAC;
            rec.EncodeFormats.FLAC.EncodeMode = enumFLACEncodeModes.FLAC_ENCODE_PCM_S24;

            string flac = Path.Combine(dir, "range.flac");
            // The range 100–400 ms is 300 ms, and at 8000 Hz that is the 2400 frames checked
            // below; the file still comes out in the 24-bit FLAC mode although 16 bits are passed
            // here.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.RequestExportToFile(8000, 1, 16, 100, 400, flac));
            rec.ConsoleWait(100);
            var got = TestSound.Read(flac);
            Assert.Equal(0x170003, got.Format); // FLAC in its 24-bit mode
            Assert.Equal(8000, got.Rate);
            Assert.Equal(1, got.Channels);
            Assert.Equal(2400, got.Frames);
            Assert.InRange(got.Samples.Max(Math.Abs), 0, 0.01f); // left and right cancel out in the mono mix
            // Progress must start at 0, end at 100 and never go down; comparing with the sorted
            // copy allows repeated values.
            Assert.Equal(0, perc.First());
            Assert.Equal(100, perc.Last());
            Assert.Equal(perc.OrderBy(p => p), perc);

            string cancelled = Path.Combine(dir, "cancelled.wav");
            // Cancelling right after the request, before any ConsoleWait, must leave no file on
            // disk.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.RequestExportToFile(0, 0, 16, 0, -1, cancelled));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.CancelExportToFile());
            rec.ConsoleWait(50);
            Assert.False(File.Exists(cancelled));

            string mp3 = Path.Combine(dir, "cbr.mp3");
            rec.EncodeFormats.ForExporting = enumEncodingFormats.ENCODING_FORMAT_MP3;
            rec.EncodeFormats.MP3.EncodeMode = enumMp3EncodeModes.MP3_ENCODE_CBR;
            rec.EncodeFormats.MP3.CBR = 96;
            // The whole one-second tone is exported as MP3 at a constant 96 kbit/s.
            Export(rec, mp3);
            Assert.Equal(0, TestSound.Read(mp3).BitrateMode);
            // Bytes times 8 over 1000 give kbit, which for 1 s of sound is the bitrate: 12000
            // bytes give 96.
            Assert.InRange(new FileInfo(mp3).Length * 8 / 1000, 96, 112); // 1 s at 96 kbit/s and LAME's header frame
            // The events delegate must stay reachable until here, or it could be collected while
            // the recorder may still call it.
            GC.KeepAlive(events);
            Done(rec);
        }

        [Fact]
        public void PlaybackAdvancesWithTheClockAndFiresTheCallbacksAtItsEnd()
        {
            // 2400 samples at 8000 Hz mono make a 300 ms sound, the position reached when playback
            // ends.
            var rec = TestSound.Recorded(TestSound.Dir(), 8000, 1, Level(2400, 0.1f));
            var statuses = new List<enumPlaybackStatus>();
            int done = 0;
            CallbackSoundPlaybackStatusChanged onStatus = s => statuses.Add(s);
            CallbackSoundPlaybackDone onDone = () => done++;
            rec.CallbackSoundPlaybackStatusChangedSet(onStatus);
            rec.CallbackSoundPlaybackDoneSet(onDone);
            Assert.Equal(enumPlaybackStatus.PLAYBACK_STOPPED, rec.GetPlaybackStatus());

            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.Play());
            Assert.Equal(enumPlaybackStatus.PLAYBACK_PLAYING, rec.GetPlaybackStatus());
            rec.ConsoleWait(100);
            // A wide window around the 100 ms waited, since the position follows the playback
            // clock.
            Assert.InRange(rec.RecordedSound.GetPlaybackPosition(), 60, 250);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.Pause());
            // While paused, 60 ms of waiting must leave the position where it was.
            int paused = rec.RecordedSound.GetPlaybackPosition();
            rec.ConsoleWait(60);
            Assert.Equal(paused, rec.RecordedSound.GetPlaybackPosition());
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.Resume());
            // 400 ms is more than the roughly 200 ms still to play, so playback reaches the end,
            // fires the done callback once and stops at 300 ms.
            rec.ConsoleWait(400);
            Assert.Equal(1, done);
            // Play, Pause, Resume and the end of the sound each give exactly one status callback,
            // in that order.
            Assert.Equal(new[] { enumPlaybackStatus.PLAYBACK_PLAYING, enumPlaybackStatus.PLAYBACK_PAUSED, enumPlaybackStatus.PLAYBACK_PLAYING, enumPlaybackStatus.PLAYBACK_STOPPED }, statuses.ToArray());
            Assert.Equal(enumPlaybackStatus.PLAYBACK_STOPPED, rec.GetPlaybackStatus());
            Assert.Equal(300, rec.RecordedSound.GetPlaybackPosition());

            // a range, rewound at its end; Stop goes back to the start without the done callback
            rec.RecordedSound.SetRewindOnEndOfPlayback(true);
            // The 100 ms range ends within the 250 ms wait; with rewind on, the position goes back
            // to the range start, 100, instead of staying at 200.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.PlayRange(100, 200));
            rec.ConsoleWait(250);
            Assert.Equal(2, done);
            Assert.Equal(100, rec.RecordedSound.GetPlaybackPosition());
            rec.RecordedSound.Play();
            rec.ConsoleWait(50);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.Stop());
            Assert.Equal(0, rec.RecordedSound.GetPlaybackPosition());
            Assert.Equal(2, done);
            // Both callbacks have to stay reachable until the recorder can no longer call them.
            GC.KeepAlive(onStatus);
            GC.KeepAlive(onDone);
            Done(rec);
        }

        [Fact]
        public void SeekRateTempoAndDirectionMoveThePosition()
        {
            // 8000 samples at 8000 Hz last 1000 ms, so 50 percent is 500 ms.
            var rec = TestSound.Recorded(TestSound.Dir(), 8000, 1, Level(8000, 0.1f));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.SeekPlayPosition(50, enumScaleUnits.SCALE_PERCENTAGE));
            Assert.Equal(500, rec.RecordedSound.GetPlaybackPosition());

            // reverse from the end of the range at half the rate and four times the tempo: twice the speed
            rec.RecordedSound.PlaybackRateSet(50);
            rec.RecordedSound.PlaybackTempoSet(400);
            rec.RecordedSound.SoundDirectionEnable(true);
            rec.RecordedSound.SoundDirectionSet(enumSoundDirections.DIRECTION_REVERSE);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.PlayRange(0, 1000));
            rec.ConsoleWait(100);
            // Going back from 1000 ms at twice the speed, 100 ms of waiting lands near 800; the
            // window 500–880 leaves room on both sides.
            Assert.InRange(rec.RecordedSound.GetPlaybackPosition(), 500, 880);
            rec.RecordedSound.Stop();
            Done(rec);
        }

        [Fact]
        public void LoadedSoundGivesPeakLevelsAndKeepsItsVolume()
        {
            string dir = TestSound.Dir(), path = Path.Combine(dir, "load.wav");
            // peaks of 0.25 on the left, 0.5 on the right
            TestSound.Write(path, 8000, 2, Enumerable.Range(0, 4000).SelectMany(i => new[] { i % 2 == 0 ? 0.25f : -0.25f, 0.5f }).ToArray());
            var rec = TestSound.NewRecorder();
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EnableSoundPreloadForPlayback(true));
            // Preloading is switched on before the file is loaded; the 4000 stereo frames at 8000
            // Hz give the 500 ms checked next.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.LoadSoundForPlayback(path));
            Assert.Equal(500, rec.RecordedSound.GetDuration());
            Assert.Equal(enumPlaybackStatus.PLAYBACK_STOPPED, rec.GetPlaybackStatus());

            var levels = new float[2];
            // One slot per channel; on the linear scale full scale reads 100, so peaks of 0.25 and
            // 0.5 read 25 and 50.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.StreamPeakLevelsGet(levels, 50, false, true, enumVolumeScales.SCALE_LINEAR));
            Assert.Equal(new[] { 25f, 50f }, levels);

            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.OutputVolumeSet(40, enumVolumeScales.SCALE_LINEAR));
            // The volume set on the linear scale must read back as 40 to three decimal places.
            Assert.Equal(40f, rec.OutputVolumeGet(enumVolumeScales.SCALE_LINEAR), 3);
            Done(rec);
        }

        [Fact]
        public void EditsChangeTheRecordedSound()
        {
            string dir = TestSound.Dir(), saved = Path.Combine(dir, "saved.wav");
            // a ramp: each sample tells its original position
            var rec = TestSound.Recorded(dir, 8000, 1, Enumerable.Range(0, 8000).Select(i => i / 16000f).ToArray());
            var rs = rec.RecordedSound;
            // Deleting 100–300 ms removes samples 800 to 2399 of 8000, so 1000 ms become 800.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rs.RequestDeleteRange(100, 300));
            Assert.Equal(800, rs.GetDuration());
            // Keeping 100–500 ms of the shortened sound keeps its samples 800 to 3999, which were
            // originally 2400 to 5599 since 1600 samples went before them: 400 ms.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rs.RequestReduceToRange(100, 500));
            // Silence of 100 ms at 200 ms makes samples 1600 to 2399 zero and moves the rest back
            // by 800 samples, for 500 ms in all.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rs.RequestInsertSilence(200, 100));
            Assert.Equal(500, rs.GetDuration());
            rs.SaveToFile(saved);
            var s = TestSound.Read(saved).Samples;
            // Through the three edits, s[0] is original 2400, s[1599] original 3999, then 800
            // zeros, and s[2400] original 4000; four decimal places absorb the 16-bit round trip
            // of the saved file.
            Assert.Equal(2400 / 16000f, s[0], 4);
            Assert.Equal(3999 / 16000f, s[1599], 4);
            Assert.All(s.Skip(1600).Take(800), v => Assert.Equal(0f, v));
            Assert.Equal(4000 / 16000f, s[2400], 4);

            // a low-pass filter on the range from 250 ms takes away a 3 kHz tone
            Done(rec);
            // 0.5 s of a 3 kHz tone at 16 kHz is 8000 samples; the 300 Hz Butterworth low pass
            // runs from 250 ms to the end.
            rec = TestSound.Recorded(dir, 16000, 1, Tone(16000, 0.5, 3000));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.FilterApply(250, -1, enumFilterNames.FILTER_NAME_BUTTERWORTH, enumFilterTypes.FILTER_TYPE_LOW_PASS, 300, 0, 0, 0));
            rec.RecordedSound.SaveToFile(saved);
            s = TestSound.Read(saved).Samples;
            // The first 4000 samples, 250 ms, are untouched at peak 0.5; from sample 4800, 50 ms
            // into the filtered range so the filter has settled, the tone must be gone.
            Assert.InRange(Peak(s.Take(4000).ToArray(), 0), 0.49f, 0.51f);
            Assert.InRange(Peak(s.Skip(4800).ToArray(), 0), 0, 0.01f);

            // silence trimmed: true silence on both ends, then low noise only at the start
            Done(rec);
            // 100 ms of silence, 200 ms at 0.25 and 100 ms of silence at 8000 Hz: trimming leaves
            // the 200 ms of sound.
            rec = TestSound.Recorded(dir, 8000, 1, Concat(Level(800, 0), Level(1600, 0.25f), Level(800, 0)));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.TrimSilence(0));
            Assert.Equal(200, rec.RecordedSound.GetDuration());
            Done(rec);
            rec = TestSound.Recorded(dir, 8000, 1, Concat(Level(800, 0.005f), Level(1600, 0.25f), Level(800, 0.005f)));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.TrimSilenceEnhanced(100, 0));
            // 400 ms become 300, so only one 100 ms stretch of the 0.005 noise is taken away.
            Assert.Equal(300, rec.RecordedSound.GetDuration());
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.RewindWavRecPosition(250));
            // Rewinding the recording position to 250 ms cuts the 300 ms sound back to 250.
            Assert.Equal(250, rec.RecordedSound.GetDuration());
            Done(rec);
        }

        [Fact]
        public void RecorderFilterAndEqualizerShapeTheExportedSound()
        {
            string dir = TestSound.Dir();
            // 8000 samples of a 1 kHz tone; the 3 kHz Hamming high pass must remove it, and Peak's
            // margin of 400 samples skips 25 ms at each edge where the filter settles.
            var rec = TestSound.Recorded(dir, 16000, 1, Tone(16000, 0.5, 1000));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.FilterApply(enumFilterNames.FILTER_NAME_HAMMING, enumFilterTypes.FILTER_TYPE_HIGH_PASS, 3000, 0, 0, 500));
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "hp.wav")), 400), 0, 0.01f);

            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.FilterReset());
            // After FilterReset the tone passes unchanged at peak 0.5.
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "flat.wav")), 0), 0.49f, 0.51f);

            // a band cut of 12 dB at the tone
            rec.EqualizerBandAdd(1000, 12, -12);
            // Adding a band changes nothing until the equalizer is enabled.
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "eq-off.wav")), 0), 0.49f, 0.51f);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerEnable(true));
            // −12 dB is a factor of about 0.251, so 0.5 falls to about 0.126, inside 0.11–0.14;
            // the 800-sample margin skips 50 ms at each end.
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "eq.wav")), 800), 0.11f, 0.14f);
            Done(rec);
        }

        [Fact]
        public void EqualizerBandsPresetsAndSavedSettingsRoundTrip()
        {
            string dir = TestSound.Dir(), file = Path.Combine(dir, "eq.txt");
            var rec = TestSound.NewRecorder();
            int count = 0;
            float freq = 0, bw = 0, gain = 0;
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerLoadPresets(enumEqualizerPresets.EQU_PRESET_WINAMP_ROCK));
            rec.EqualizerBandCountGet(ref count);
            // The rock preset loads 10 bands.
            Assert.Equal(10, count);
            // From the readback below, the arguments are frequency, bandwidth and gain; the gain
            // is then set to −2.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerBandAdd(100, 6, 3));
            rec.EqualizerBandGainSet(100, -2);
            // Removing the 16000 Hz band after adding one at 100 Hz keeps the count at 10 and
            // leaves 14000 as the highest band.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerBandRemove(16000));
            rec.EqualizerEnable(true);

            var ms = new MemoryStream();
            // Both saves hold the 100 Hz band at gain −2 and the equalizer enabled.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerSaveToMemoryStream(ms));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerSaveToFile(file));
            rec.EqualizerReset();
            rec.EqualizerBandParamsGet(100, ref bw, ref gain);
            // EqualizerReset zeroes the gains but keeps the bands, so the 100 Hz band still has
            // width 6.
            Assert.Equal((6f, 0f), (bw, gain));
            rec.EqualizerEnable(false);
            // A fresh stream over the saved bytes brings back gain −2 and also the enabled flag
            // switched off just before.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerLoadFromMemoryStream(new MemoryStream(ms.ToArray())));
            rec.EqualizerBandParamsGet(100, ref bw, ref gain);
            Assert.Equal((6f, -2f), (bw, gain));
            bool enabled = false;
            rec.EqualizerIsEnabled(ref enabled);
            Assert.True(enabled);

            rec.EqualizerLoadPresets(enumEqualizerPresets.EQU_PRESET_WINAMP_CLASSICAL);
            // Loading the file replaces the classical preset with the saved bands: 10 of them,
            // topped by 14000 Hz.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.EqualizerLoadFromFile(file));
            rec.EqualizerBandCountGet(ref count);
            rec.EqualizerBandFrequencyGet(count - 1, ref freq);
            Assert.Equal((10, 14000f), (count, freq));
            rec.EqualizerBandParamsGet(60, ref bw, ref gain);
            // The 60 Hz gain of 5 came from the rock preset through the saved file.
            Assert.Equal(5f, gain);
            rec.EqualizerBandAdd(31.5f, 1, 3);
            rec.EqualizerBandFrequencyGet(0, ref freq);
            // Bands are kept in frequency order: the new 31.5 Hz band, below all others, becomes
            // index 0.
            Assert.Equal(31.5f, freq);
            Done(rec);
        }

        [Fact]
        public void CustomDspCallbackChangesEachBufferOfTheRecordedAndExportedSound()
        {
            string dir = TestSound.Dir();
            // 16000 samples in stereo are 8000 frames, one second at 8000 Hz.
            var rec = TestSound.Recorded(dir, 8000, 2, Level(16000, 0.5f));
            int calls = 0, bytes = 0, user = 0;
            bool floats = false;
            // length is in bytes, so the buffer holds length/2 shorts or length/4 floats depending
            // on floats; each sample is halved in place, and the call count, byte total and user
            // value are recorded.
            DSPCallbackFunction halve = (buffer, length, data) => {
                if (floats) {
                    var f = new float[length / 4];
                    Marshal.Copy(buffer, f, 0, f.Length);
                    Marshal.Copy(f.Select(v => v / 2).ToArray(), 0, buffer, f.Length);
                } else {
                    var s = new short[length / 2];
                    Marshal.Copy(buffer, s, 0, s.Length);
                    Marshal.Copy(s.Select(v => (short)(v / 2)).ToArray(), 0, buffer, s.Length);
                }
                calls++; bytes += length; user = data;
            };
            // The DSP gets an id above zero, then the native pointer of halve, then is enabled
            // with user value 7, which comes back as data on each call.
            int id = rec.CustomDSP.InternalLoad();
            Assert.True(id > 0);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.CustomDSP.InternalSetFunction(id, Marshal.GetFunctionPointerForDelegate(halve)));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.CustomDSP.Enable(id, true, 7, 0));

            var s1 = Export(rec, Path.Combine(dir, "dsp.wav"));
            Assert.InRange(s1.Min(), 0.2499f, 0.2501f);
            Assert.True(calls >= 2);
            // One second of 16-bit stereo at 8000 Hz is 8000·2·2 = 32000 bytes, spread over at
            // least two calls.
            Assert.Equal(8000 * 2 * 2, bytes);
            Assert.Equal(7, user);
            string take = Path.Combine(dir, "take2.wav");
            // Recording again from the same in.wav must pass through the DSP too, so the new
            // recorded sound is the halved 0.25.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.StartFromFile(take, Path.Combine(dir, "in.wav")));
            Assert.InRange(TestSound.Read(take).Samples.Max(), 0.2499f, 0.2501f); // the change reaches the recording
            // The delegate's floats flag must change before UseFloatSamples, or it would read
            // float buffers as shorts.
            floats = true;
            bytes = 0;
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.CustomDSP.UseFloatSamples(true));
            // The recorded sound is now the halved take at 0.25, so halving again gives 0.125;
            // floats double the bytes to 8000·2·4 = 64000.
            Assert.InRange(Export(rec, Path.Combine(dir, "dsp-float.wav")).Max(), 0.1249f, 0.1251f);
            Assert.Equal(8000 * 2 * 4, bytes);

            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.CustomDSP.Free(id));
            // Once the DSP is freed the export passes the take through unchanged at 0.25.
            Assert.InRange(Export(rec, Path.Combine(dir, "none.wav")).Min(), 0.2499f, 0.2501f);
            // halve must stay reachable while its function pointer is held by the recorder.
            GC.KeepAlive(halve);
            Done(rec);
        }

        [Fact]
        public void DownmixQualityFiltersAnExportGoingDownInRate()
        {
            string dir = TestSound.Dir();
            // 0.25 s of a 6 kHz tone at 32 kHz is 8000 samples; a margin of 50 skips the edges.
            var rec = TestSound.Recorded(dir, 32000, 1, Tone(32000, 0.25, 6000));
            // 6 kHz can't be kept at 8 kHz: plain interpolation folds it to 2 kHz, the filter takes it away
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "plain.wav"), 8000), 50), 0.3f, 0.51f);
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.SetDownmixFilterQuality(4));
            // At filter quality 4 the folded tone must fall below 0.02.
            Assert.InRange(Peak(Export(rec, Path.Combine(dir, "filtered.wav"), 8000), 50), 0, 0.02f);
            Done(rec);
        }

        [Fact]
        public void AddToZipPutsTheRecordedSoundInTheOpenArchive()
        {
            string dir = TestSound.Dir(), zip = Path.Combine(dir, "takes.zip"), outDir = Path.Combine(dir, "out");
            // 4000 samples at 8000 Hz mono are 500 ms at 0.25.
            var rec = TestSound.Recorded(dir, 8000, 1, Level(4000, 0.25f));
            // A new archive without encryption and with an empty password; AddToZip puts the
            // recorded sound into this open archive.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.ZIP.Create(zip, enumZipEncryptionTypes.ZIP_ENCRYPTION_NONE, "", false));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.RecordedSound.AddToZip("take.wav", false));
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.ZIP.Save());
            // The entry is extracted from the saved archive into outDir, and its rate, frame count
            // and level must match the recorded sound.
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.ZIP.EntryExtractToFile("take.wav", "", outDir, false));
            var got = TestSound.Read(Path.Combine(outDir, "take.wav"));
            Assert.Equal(8000, got.Rate);
            Assert.Equal(4000, got.Frames);
            Assert.Equal(0.25f, got.Samples[2000], 3);
            rec.ZIP.Close();
            Done(rec);
        }
    }
}
