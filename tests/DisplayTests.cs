/*
 * Checks the recorder's displays against what it records, plays and captures: windows from a fresh
 * Form go to the VU meter, oscilloscope, spectrum, graphic bars, waveform analyzer and waveform
 * scroller, and settings written into them are read back. Every test builds its recorder through
 * TestSound, either plain or holding a sound made here from float samples, and disposes it at the
 * end. The sound-driven checks register callbacks or events first, let the recorder run with
 * ConsoleWait, then read the last values reported. Colours are compared as ARGB integers and error
 * codes through Ok, so a failing call shows the code it returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalteBex;
using Xunit;
using static AudioSoundRecorderApi.enumErrorCodes;
using static AudioSoundRecorderApi.enumEventTypesRec;

namespace AudioSoundRecorderApi.Tests
{
    // the displays are made in a form's window under Xvfb; what they would show is computed from the sound recorded, played or captured
    public class DisplayTests
    {
        /// <summary>
        /// builds a 640 by 480 form and makes its window exist, so form.Handle names a real window
        /// that a display can be created in.
        /// </summary>
        static Form NewForm()
        {
            var f = new Form { Width = 640, Height = 480 };
            // CreateControl creates the handle now rather than on first show; the form is never
            // shown here.
            f.CreateControl();
            return f;
        }

        // a picture file: the displays only keep it
        static string Picture(string dir)
        {
            // the content is never checked; the full path is returned so callers can pass it
            // straight to a picture setter.
            string path = Path.Combine(dir, "back.bmp");
            File.WriteAllBytes(path, new byte[] { 0x42, 0x4d, 0, 0 });
            return path;
        }

        /// <summary>
        /// Color.Equals also compares how a colour was made (named or not), so colours read back
        /// are compared only by ARGB value: FromArgb(10, 20, 30) and a read-back colour with the
        /// same channels then count as equal.
        /// </summary>
        static int Argb(Color c) => c.ToArgb();
        /// <summary>
        /// a call that doesn't answer ERR_NOERROR fails the test with the returned code shown.
        /// </summary>
        static void Ok(enumErrorCodes e) => Assert.Equal(ERR_NOERROR, e);

        [Fact]
        public void FeedbacksAreMadeInAWindowAndKeepTheirConfiguration()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            // a zero window handle is refused with ERR_INVALID_WINDOW by the VU meter, the
            // oscilloscope and the enhanced spectrum alike, whether made with Create or CreateNew.
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayVUMeter.Create(IntPtr.Zero));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayOscilloscope.CreateNew(IntPtr.Zero, 0, 0, 10, 10));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplaySpectrumEnh.Create(IntPtr.Zero));

            // each setting is written back with the others: the colour keeps its RGB, the band type stays
            var vu = rec.DisplayVUMeter;
            Ok(vu.Create(form.Handle));
            vu.ColorBands = Color.FromArgb(10, 20, 30);
            vu.BandType = enumVuBandsMode.VU_BANDS_MODE_SEGMENTED;
            Assert.Equal(Argb(Color.FromArgb(10, 20, 30)), Argb(vu.ColorBands));
            Assert.Equal(enumVuBandsMode.VU_BANDS_MODE_SEGMENTED, vu.BandType);
            // the recorder is disposed while the form's window still exists; the using declaration
            // closes the form only when the method returns.
            rec.Dispose();
        }

        [Fact]
        public void VuMeterWaveformAndSpectrumShowTheSoundRecordedPlayedAndCaptured()
        {
            // the lists gather every value the callbacks report, in order; the checks only look at
            // the last one.
            var vu = new List<short[]>();
            var wave = new List<short[]>();
            // the VU callback gets left and right levels as shorts, the waveform callback a low
            // and a high value; each call is stored as a two-element array.
            CallbackVuMeterValueChange onVu = (l, r) => vu.Add(new[] { l, r });
            CallbackWaveformValueChange onWave = (lo, hi) => wave.Add(new[] { lo, hi });
            // a second of 440 Hz at 0.8 (left) and 0.4 (right), then a second of 5 kHz at 0.2 and 0.1
            var s = new float[44100 * 4];
            // 44100 * 4 floats are 88200 stereo frames, two seconds; left sits at even indexes and
            // right at odd ones as left halved, so 0.8 pairs with 0.4 and 0.2 with 0.1, and frame
            // 44100 changes level and frequency together.
            for (int i = 0; i < 88200; i++) { s[i * 2] = (i < 44100 ? 0.8f : 0.2f) * (float)Math.Sin(2 * Math.PI * (i < 44100 ? 440 : 5000) * i / 44100); s[i * 2 + 1] = s[i * 2] / 2; }
            string dir = TestSound.Dir();
            // the recorder holds these samples at 44100 Hz in two channels, as the call's
            // arguments give.
            var rec = TestSound.Recorded(dir, 44100, 2, s);
            // the callbacks are set before any waiting, so values reported during the waits below
            // reach the lists.
            rec.CallbackVuMeterValueChangeSet(onVu);
            rec.CallbackWaveformValueChangeSet(onWave);
            var sp = rec.DisplaySpectrum;
            // 20 entries though only 16 bands are asked for, so table[16] can show that nothing is
            // written past the last band.
            var table = new short[20];
            Ok(sp.Create(IntPtr.Zero)); // a spectrum may go without a window
            // 22050 / 16 = 1378.125 Hz per band: 440 Hz falls in band 0 and 5000 Hz in band 3,
            // since 5000 / 1378 is about 3.6.
            Ok(sp.SetNumberOfBands(16)); // 22050 Hz in 16 bands of 1378 Hz
            // shows checks the last VU pair within 100 of the expected levels and that the loudest
            // band is the expected one; Array.IndexOf on the maximum takes the first band if two
            // tie.
            Action<int, int, int> shows = (left, right, band) => {
                Assert.InRange(vu[vu.Count - 1][0], left - 100, left + 100);
                Assert.InRange(vu[vu.Count - 1][1], right - 100, right + 100);
                Ok(sp.GetTable(table, table.Length));
                Assert.Equal(band, Array.IndexOf(table, table.Max()));
            };
            // the wait lets the recorder report the recorded sound, whose last second is the 5 kHz
            // part.
            rec.ConsoleWait(20);
            // 0.2 × 32767 ≈ 6553 and 0.1 × 32767 ≈ 3277, with the 5 kHz tone in band 3.
            shows(6553, 3277, 3); // the end of the recorded sound
            // the last waveform pair matches the 0.2 amplitude, about -6553 low and 6553 high,
            // within roughly 100 either way.
            Assert.InRange(wave[wave.Count - 1][0], -6650, -6450);
            Assert.InRange(wave[wave.Count - 1][1], 6450, 6650);
            Assert.Equal(0, table[16]); // no band beyond the 16

            // 400 ms into playback the position is still in the first second, the 440 Hz part at
            // 0.8 and 0.4.
            Ok(rec.RecordedSound.Play()); // the sound at the playback position
            rec.ConsoleWait(400);
            // 0.8 × 32767 ≈ 26214 and 0.4 × 32767 ≈ 13107, with 440 Hz in band 0.
            shows(26214, 13107, 0);
            Assert.InRange(table.Max(), 15000, 20000); // 0.6, a full-scale sine reaching 32767
            // playback stops before the capture from the device begins.
            Ok(rec.RecordedSound.Stop());
            // the variable names in.wav in the test folder for the capture below; the finally
            // clears it even if an assertion fails, so later tests start without it.
            Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", Path.Combine(dir, "in.wav"));
            try
            {
                // the captured sound into dev.wav is expected to show the same 0.8 and 0.4 levels
                // at 440 Hz as playback did.
                Ok(rec.StartFromDirectSoundDevice(0, 0, Path.Combine(dir, "dev.wav"))); // what the device is capturing
                rec.ConsoleWait(300);
                shows(26214, 13107, 0);
                Ok(rec.Stop());
            }
            finally { Environment.SetEnvironmentVariable("ASR_STANDIN_INPUT", null); }
            // the delegates stay reachable up to here, so the garbage collector can't reclaim them
            // while the recorder may still call them.
            GC.KeepAlive(onVu);
            GC.KeepAlive(onWave);
            rec.Dispose();
        }

        [Fact]
        public void GraphicBarKeepsItsSettings()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var bars = rec.GraphicBarsManager;
            // with no window Create hands back IntPtr.Zero rather than an error code, so the
            // reason is read from LastError.
            Assert.Equal(IntPtr.Zero, bars.Create(IntPtr.Zero, 0, 0, 10, 10, Color.Black));
            Assert.Equal(ERR_INVALID_WINDOW, rec.LastError);
            // a bar 20 by 100 at (10, 10) in the form; its handle is what every later call on the
            // bar takes.
            IntPtr bar = bars.Create(form.Handle, 10, 10, 20, 100, Color.Gray);
            Assert.NotEqual(IntPtr.Zero, bar);

            // only the fields set here change; bAppearance3d stays at its default false, which the
            // read-back confirms.
            var set = new GRAPHIC_BAR_SETTINGS { nOrientation = enumGraphicBarOrientations.GRAPHIC_BAR_ORIENT_HORIZONTAL, bSmoothing = true,
                colorStart = Color.FromArgb(1, 2, 3), colorEnd = Color.FromArgb(4, 5, 6), colorBackground = Color.FromArgb(7, 8, 9),
                nShape = enumGraphicBarShapes.GRAPHIC_BAR_SHAPE_ELLIPSE };
            Ok(bars.SetGraphicalSettings(bar, set));
            var got = new GRAPHIC_BAR_SETTINGS();
            // got starts at defaults and is filled through ref, so matching values show they came
            // from the bar.
            Ok(bars.GetGraphicalSettings(bar, ref got));
            Assert.Equal(enumGraphicBarOrientations.GRAPHIC_BAR_ORIENT_HORIZONTAL, got.nOrientation);
            Assert.True(got.bSmoothing);
            Assert.False(got.bAppearance3d);
            Assert.Equal(Argb(set.colorEnd), Argb(got.colorEnd));
            Assert.Equal(enumGraphicBarShapes.GRAPHIC_BAR_SHAPE_ELLIPSE, got.nShape);
            TestSound.NewRecorder().Dispose(); // another object's bars go with it, not this one's
            // Refresh still succeeds on this bar after the other recorder has been disposed.
            Ok(bars.Refresh(bar));
            rec.Dispose();
        }

        [Fact]
        public void SpectrumEnhKeepsItsSettingsAndRulersFont()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var se = rec.DisplaySpectrumEnh;
            // the enhanced spectrum is made 300 by 200 at the form's top-left corner.
            Ok(se.CreateNew(form.Handle, 0, 0, 300, 200));

            var gen = new SPECTR_ENH_GENERAL_SETTINGS();
            // the general settings are read first and only three fields changed, so the write
            // keeps the rest as read.
            se.SettingsGeneralGet(ref gen);
            gen.nResolution = 512;
            gen.bDbGridVisible = false;
            gen.colorFreqGrid = Color.FromArgb(11, 22, 33);
            Ok(se.SettingsGeneralSet(gen));
            var gen2 = new SPECTR_ENH_GENERAL_SETTINGS();
            // a fresh struct is filled so the resolution of 512, the hidden dB grid and the new
            // grid colour can only come from the display.
            se.SettingsGeneralGet(ref gen2);
            Assert.Equal(512, gen2.nResolution);
            Assert.False(gen2.bDbGridVisible);
            Assert.Equal(Argb(gen.colorFreqGrid), Argb(gen2.colorFreqGrid));

            // the rulers font travels as a font handle made by CreateFontIndirect
            var rul = new SPECTR_ENH_RULERS_SETTINGS_DLL();
            // both start at 0, so a non-zero value shows a handle was filled in.
            int font = 0, font2 = 0;
            Ok(se.SettingsRulersGet(ref rul, ref font));
            Assert.NotEqual(0, font);
            // the handle just read is written back with the rulers unchanged.
            Ok(se.SettingsRulersSet(ref rul, ref font));
            // reading again gives a handle different from the one written, so the handles are
            // compared only for being different, not equal.
            se.SettingsRulersGet(ref rul, ref font2);
            Assert.NotEqual(font, font2);
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerAnalysesTheSoundAndMovesItsView()
        {
            var events = new List<int>();
            var ranges = new List<int[]>();
            var selections = new List<int[]>();
            // only EV_REC_WAVE_ANALYSIS_PERC is kept, with its first data value as the percentage.
            CallbackForRecorderEvents onEvent = (ev, d1, d2, h3, l3, h4, l4) => { if (ev == enumRecorderEvents.EV_REC_WAVE_ANALYSIS_PERC) events.Add(d1); };
            CallbackWaveformAnalyzerRange onRange = (b, e) => ranges.Add(new[] { b, e });
            // a selection report becomes [1 or 0, begin, end], so on and off compare as plain
            // ints.
            CallbackWaveformAnalyzerSelection onSel = (on, b, e) => selections.Add(new[] { on ? 1 : 0, b, e });
            // one second of stereo: silence for half a second, then 0.8 on the left and -0.4 on the right
            var s = new float[44100 * 2];
            // frames 22050 to 44099 are the second half; the left channel flips between 0.8 and
            // -0.8 each frame, the right holds -0.4, and the first half stays 0.
            for (int i = 22050; i < 44100; i++) { s[i * 2] = (i % 2 == 0) ? 0.8f : -0.8f; s[i * 2 + 1] = -0.4f; }
            string dir = TestSound.Dir();
            var rec = TestSound.Recorded(dir, 44100, 2, s);
            rec.CallbackForRecorderEventsSet(onEvent);
            rec.CallbackWaveformAnalyzerRangeSet(onRange);
            rec.CallbackWaveformAnalyzerSelectionSet(onSel);
            var wa = rec.DisplayWaveformAnalyzer;
            using var form = NewForm();
            // the analyzer gets a 400 by 200 area in the form on a grey background.
            Ok(wa.Create(form.Handle, 0, 0, 400, 200, Color.Gray));
            // analysing the whole sound reports progress in steps of ten, 0 through 100, eleven
            // events in all.
            Ok(wa.AnalyzeFullSound());
            Assert.Equal(new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, events);

            int peaks = 0, left = 0, right = 0, b = 0, e = 0;
            float duration = 0, lo = 0, hi = 0;
            // left and right come back as peak percentages: 0.8 gives 80 and the right's -0.4
            // gives 40, the sign dropped.
            Ok(wa.GetAnalysisInfo(ref peaks, ref duration, ref left, ref right));
            Assert.Equal(new[] { 80, 40 }, new[] { left, right });
            // peaks times duration, the ms per peak, is the length covered: at least the 1000 ms
            // of sound, at most one peak more.
            Assert.InRange(peaks * duration, 1000f, 1000f + duration); // peaks cover the second
            // from 600 ms to the end (-1), inside the -0.4 part, the right channel's low is -0.4
            // to three places and its high is 0.
            wa.GetMinMaxPeakLevelsForRange(600, -1, ref lo, ref hi, enumWaveformTypes.WAVEFORM_TYPE_RIGHT);
            Assert.Equal(-0.4f, lo, 3);
            Assert.Equal(0f, hi);

            int n = 0;
            // 500 to 1000 ms is half the sound, so the count is half the peaks, rounded either
            // way.
            Ok(wa.PeaksBufferLengthGet(500, 1000, ref n));
            Assert.InRange(n, peaks / 2, peaks / 2 + 1);
            var min = new short[n];
            var max = new short[n];
            // in that half the left channel flips sign every frame, so every peak holds both 80
            // and -80.
            Ok(wa.PeaksBufferGet(0, 500, 1000, true, min, max, n));
            Assert.All(max, v => Assert.Equal(80, v));
            Assert.All(min, v => Assert.Equal(-80, v));

            // the view: the whole sound, zoomed about its middle, to the selection, and scrolled by its width
            wa.GetDisplayRange(ref b, ref e);
            // before any zoom the view covers the whole 1000 ms.
            Assert.Equal(new[] { 0, 1000 }, new[] { b, e });
            // zooming in halves the width about the middle, 0–1000 becoming 250–750, and the range
            // callback reports the new view.
            Ok(wa.ZoomIn());
            Assert.Equal(new[] { 250, 750 }, ranges[ranges.Count - 1]);
            wa.ZoomOut();
            Assert.Equal(new[] { 0, 1000 }, ranges[ranges.Count - 1]);
            // selects 200–400 ms; zooming to it with true sets the view to 200–400, and the
            // selection callback then reports the selection cleared as [0, 0, 0].
            Ok(wa.SetSelection(true, 200, 400));
            Ok(wa.ZoomToSelection(true));
            Assert.Equal(new[] { 200, 400 }, ranges[ranges.Count - 1]);
            Assert.Equal(new[] { new[] { 1, 200, 400 }, new[] { 0, 0, 0 } }, selections);
            // asked to scroll by 360, the view moves by its own width of 200: 200–400 becomes
            // 400–600.
            Ok(wa.Scroll(360));
            wa.GetDisplayRange(ref b, ref e);
            Assert.Equal(new[] { 400, 600 }, new[] { b, e });

            string snap = Path.Combine(dir, "snap.bmp");
            // saves the analyzer's window as a BMP; only the file's existence is checked.
            Ok(wa.SnapshotWindowSaveToFile(snap, enumGraphicFormats.GRAPHIC_FORMAT_BMP, 0));
            Assert.True(File.Exists(snap));

            // peaks saved and loaded again after the memory is freed
            string peaksFile = Path.Combine(dir, "peaks.bin");
            Ok(wa.PeaksSave(peaksFile));
            // once the memory is freed, asking for peaks fails with
            // ERR_SOUND_WAVEFORM_NOT_ANALYSED until PeaksLoad brings back the saved analysis with
            // its 80 on the left.
            wa.FreeMemory();
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.PeaksBufferLengthGet(0, 1000, ref n));
            Ok(wa.PeaksLoad(peaksFile));
            Ok(wa.GetAnalysisInfo(ref peaks, ref duration, ref left, ref right));
            Assert.Equal(80, left);
            // keeps the three delegates reachable until every call above is done.
            GC.KeepAlive(onEvent); GC.KeepAlive(onRange); GC.KeepAlive(onSel);
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerSettingsAreSavedAndLoaded()
        {
            string dir = TestSound.Dir();
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var wa = rec.DisplayWaveformAnalyzer;
            Ok(wa.Create(form.Handle, 0, 0, 500, 300, Color.Gray));
            var gen = new WANALYZER_GENERAL_SETTINGS();
            // read, change, write: only colorPlaybackLine changes in the general settings and
            // nHeightInPixels in the scrollbar settings.
            wa.SettingsGeneralGet(ref gen);
            gen.colorPlaybackLine = Color.FromArgb(5, 6, 7);
            Ok(wa.SettingsGeneralSet(gen));
            var sb = new WANALYZER_SCROLLBARS_SETTINGS();
            wa.SettingsScrollbarsGet(ref sb);
            sb.nHeightInPixels = 30;
            // this set's result isn't checked; the read-back after loading shows the height was
            // saved.
            wa.SettingsScrollbarsSet(sb);

            string file = Path.Combine(dir, "wa.settings");
            // the file holds the state with the colour 5, 6, 7 and the height 30.
            Ok(wa.SettingsSave(file));
            // both values are then overwritten with white and 10, so only the load can bring back
            // the saved ones.
            gen.colorPlaybackLine = Color.White;
            wa.SettingsGeneralSet(gen);
            sb.nHeightInPixels = 10;
            wa.SettingsScrollbarsSet(sb);
            // the saved file is loaded from a MemoryStream of its bytes rather than by path.
            Ok(wa.SettingsLoadFromMemoryStream(new MemoryStream(File.ReadAllBytes(file))));
            var gen2 = new WANALYZER_GENERAL_SETTINGS();
            wa.SettingsGeneralGet(ref gen2);
            Assert.Equal(Argb(Color.FromArgb(5, 6, 7)), Argb(gen2.colorPlaybackLine));
            var sb2 = new WANALYZER_SCROLLBARS_SETTINGS();
            wa.SettingsScrollbarsGet(ref sb2);
            Assert.Equal(30, sb2.nHeightInPixels);
            // the waveform settings are written from a fresh struct with only
            // colorWaveSelBackground set, and that colour is read back.
            Ok(wa.SettingsWaveSet(new WANALYZER_WAVEFORM_SETTINGS { colorWaveSelBackground = Color.FromArgb(8, 9, 10) }));
            var wave = new WANALYZER_WAVEFORM_SETTINGS();
            wa.SettingsWaveGet(ref wave);
            Assert.Equal(Argb(Color.FromArgb(8, 9, 10)), Argb(wave.colorWaveSelBackground));
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerGraphicItemsKeepTheirParamsBuddiesAndIds()
        {
            string dir = TestSound.Dir();
            // a second of mono silence, 44100 zero samples at 44100 Hz; the items are laid over it
            // by position in ms.
            var rec = TestSound.Recorded(dir, 44100, 1, new float[44100]);
            var wa = rec.DisplayWaveformAnalyzer;
            // a vertical line at 100 ms, a horizontal line from 200 to 300 and two wave ranges,
            // 0–50 and 400–600; names and descriptions are strings, the rest comes in the
            // parameter structs.
            short v = wa.GraphicItemVerticalLineAdd("cue", "a mark", 100, new WANALYZER_VERTICAL_LINE { color = Color.Red, nWidth = 2 });
            short hl = wa.GraphicItemHorizontalLineAdd("level", "", 200, 300, new WANALYZER_HORIZONTAL_LINE { color = Color.Blue, nVertPosInPerc = 25 });
            short r1 = wa.GraphicItemWaveRangeAdd("intro", "", 0, 50, new WANALYZER_WAVE_RANGE { colorBack = Color.Green });
            short r2 = wa.GraphicItemWaveRangeAdd("outro", "", 400, 600, new WANALYZER_WAVE_RANGE { colorBack = Color.Yellow });
            // four distinct ids, none of them 0.
            Assert.Equal(4, new HashSet<short> { v, hl, r1, r2 }.Count);
            Assert.DoesNotContain((short)0, new[] { v, hl, r1, r2 });
            short count = 0;
            var vp = new WANALYZER_VERTICAL_LINE();
            Ok(wa.GraphicItemVerticalLineParamsGet(v, ref vp));
            Assert.Equal(2, vp.nWidth);
            Assert.Equal(Argb(Color.Red), Argb(vp.color));
            // an unknown id, 99, gives an empty name and sets LastError to ERR_NOT_FOUND.
            Assert.Equal("", wa.GraphicItemNameGet(99));
            Assert.Equal(ERR_NOT_FOUND, rec.LastError);

            // buddies: a text with its font and a picture from a file
            var font = new Font("DejaVu Sans", 12, FontStyle.Bold);
            // the font goes by ref; reading the text back also fills a font handle into hFont.
            Ok(wa.GraphicItemBuddyTextSet(v, "Verse", new WANALYZER_BUDDY_TEXT { colorText = Color.White, nOutlineWidth = 2 }, ref font));
            int hFont = 0;
            Assert.Equal("Verse", wa.GraphicItemBuddyTextGet(v, ref hFont));
            Assert.NotEqual(0, hFont);
            // only the resize width and the keep-visible flag of the picture buddy are read back.
            Ok(wa.GraphicItemBuddyPictureSetFromFile(r2, Picture(dir), new WANALYZER_BUDDY_PICTURE { nResizeWidth = 32, bKeepVisible = true }));
            var pp = new WANALYZER_BUDDY_PICTURE();
            wa.GraphicItemBuddyPictureParamsGet(r2, ref pp);
            Assert.Equal(32, pp.nResizeWidth);
            Assert.True(pp.bKeepVisible);

            // saved, removed, and loaded back from a buffer with their ids
            string file = Path.Combine(dir, "items.bin");
            // after removing v and both wave ranges, loading the saved bytes brings back both
            // ranges and v under the same id, with its name and buddy text.
            Ok(wa.GraphicItemsSave(file));
            Ok(wa.GraphicItemRemove(v));
            Ok(wa.GraphicItemsTypeRemove(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE));
            Ok(wa.GraphicItemsLoadFromMemoryStream(new MemoryStream(File.ReadAllBytes(file))));
            wa.GraphicItemsTypeCountGet(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE, ref count);
            Assert.Equal(2, count);
            Assert.Equal("cue", wa.GraphicItemNameGet(v));
            Assert.Equal("Verse", wa.GraphicItemBuddyTextGet(v, ref hFont));
            // an item added after the load gets an id not used by the four loaded, v included.
            short added = wa.GraphicItemVerticalLineAdd("next", "", 10, new WANALYZER_VERTICAL_LINE());
            Assert.DoesNotContain(added, new[] { v, hl, r1, r2 });

            // played across, the lines fire as the position passes them, the ranges as it goes in and out
            var fired = new List<string>();
            // the handlers only record which id fired and, for ranges, which bound, in the order
            // they arrive.
            rec.OnWaveformAnalyzerLineReached += (id, pos) => fired.Add($"line {id} {pos}");
            rec.OnWaveformAnalyzerHorzLineReached += (id, a, b) => fired.Add($"in {id}");
            rec.OnWaveformAnalyzerHorzLineLeaved += (id, a, b) => fired.Add($"out {id}");
            rec.OnWaveformAnalyzerWaveRangeReached += (id, a, b) => fired.Add($"in {id} {a}");
            rec.OnWaveformAnalyzerWaveRangeLeaved += (id, a, b) => fired.Add($"out {id} {b}");
            // the five event kinds the handlers above listen to are enabled before playback
            // starts.
            foreach (var e in new[] { EVENT_TYPE_REC_WAVE_VERT_LINE_REACHED, EVENT_TYPE_REC_WAVE_HORZ_LINE_REACHED,
                EVENT_TYPE_REC_WAVE_HORZ_LINE_LEAVED, EVENT_TYPE_REC_WAVE_RANGE_REACHED, EVENT_TYPE_REC_WAVE_RANGE_LEAVED })
                rec.COMEventEnable(e);
            // playing from 60 to 650 ms passes the line at 100 and enters and leaves 200–300 and
            // 400–600; the range 0–50 lies before 60 and fires nothing.
            Ok(rec.RecordedSound.PlayRange(60, 650));
            // the 700 ms wait outlasts the 590 ms played.
            rec.ConsoleWait(700);
            Assert.Equal(new[] { $"line {v} 100", $"in {hl}", $"out {hl}", $"in {r2} 400", $"out {r2} 600" }, fired);
            rec.Dispose();
        }

        [Fact]
        public void WaveformScrollerKeepsItsSettings()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var ws = rec.DisplayWaveformScroller;
            // as with the graphic bar, Create answers IntPtr.Zero for no window and leaves the
            // reason in LastError.
            Assert.Equal(IntPtr.Zero, ws.Create(IntPtr.Zero, 0, 0, 10, 10, Color.Black));
            Assert.Equal(ERR_INVALID_WINDOW, rec.LastError);
            IntPtr h = ws.Create(form.Handle, 0, 0, 300, 80, Color.Black);
            Assert.NotEqual(IntPtr.Zero, h);

            var set = new WSCROLLER_SETTINGS();
            // three fields are changed, written back and read into a fresh struct; the zoom factor
            // 1.5 is compared exactly.
            ws.SettingsGet(h, ref set);
            set.colorWaveLinePeak = Color.FromArgb(12, 34, 56);
            set.nUpdateSpeed = enumWaveScrollerAutoUpdate.WAVE_SCROLLER_AUTO_UPDATE_FAST;
            set.fVerticalZoomFactor = 1.5f;
            Ok(ws.SettingsSet(h, set));
            var got = new WSCROLLER_SETTINGS();
            ws.SettingsGet(h, ref got);
            Assert.Equal(Argb(set.colorWaveLinePeak), Argb(got.colorWaveLinePeak));
            Assert.Equal(enumWaveScrollerAutoUpdate.WAVE_SCROLLER_AUTO_UPDATE_FAST, got.nUpdateSpeed);
            Assert.Equal(1.5f, got.fVerticalZoomFactor);
            rec.Dispose();
        }
    }
}
