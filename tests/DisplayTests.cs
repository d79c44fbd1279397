using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalteBex;
using Xunit;
using static AudioSoundRecorderApi.enumErrorCodes;

namespace AudioSoundRecorderApi.Tests
{
    // the displays are made in a form's window under Xvfb; what they would show is computed from the recorded sound
    public class DisplayTests
    {
        static Form NewForm()
        {
            var f = new Form { Width = 640, Height = 480 };
            f.CreateControl();
            return f;
        }

        // a recorder whose recorded sound is the given samples, converted from a WAV file the test writes
        static AudioSoundRecorderApiObj Recorded(string dir, int rate, int channels, float[] samples)
        {
            string input = Path.Combine(dir, "in.wav");
            TestSound.Write(input, rate, channels, samples);
            var rec = TestSound.NewRecorder();
            Ok(rec.StartFromFile(Path.Combine(dir, "out.wav"), input));
            return rec;
        }

        // a picture file: the displays only keep it
        static string Picture(string dir)
        {
            string path = Path.Combine(dir, "back.bmp");
            File.WriteAllBytes(path, new byte[] { 0x42, 0x4d, 0, 0 });
            return path;
        }

        static int Argb(Color c) => c.ToArgb();
        static void Ok(enumErrorCodes e) => Assert.Equal(ERR_NOERROR, e);

        [Fact]
        public void FeedbacksAreMadeInAWindowAndKeepTheirConfiguration()
        {
            string dir = TestSound.Dir();
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var vu = rec.DisplayVUMeter;
            Assert.Equal(ERR_FEEDBACK_NOT_CREATED, vu.Resize(100, 20));
            Ok(vu.Create(form.Handle));
            Assert.Equal(ERR_FEEDBACK_ALREADY_AVAILABLE, vu.Create(form.Handle));
            Ok(vu.Resize(100, 20));
            Ok(vu.Show(false));
            Ok(vu.SetHwnd(form.Handle));
            Ok(vu.SetBackPictureFromFile(Picture(dir)));
            Assert.Equal(ERR_INVALID_FILE, vu.SetBackPictureFromFile(Path.Combine(dir, "none.bmp")));
            vu.ColorBands = Color.FromArgb(10, 20, 30);
            vu.BandType = enumVuBandsMode.VU_BANDS_MODE_SEGMENTED;
            vu.ZoomPerc = 150;
            vu.HasPeaks = false;
            Assert.Equal(Argb(Color.FromArgb(10, 20, 30)), Argb(vu.ColorBands));
            Assert.Equal(enumVuBandsMode.VU_BANDS_MODE_SEGMENTED, vu.BandType);
            Assert.Equal(150, vu.ZoomPerc);
            Assert.False(vu.HasPeaks);

            var osc = rec.DisplayOscilloscope;
            Ok(osc.CreateNew(form.Handle, 10, 10, 200, 100));
            osc.LineWidth = 3;
            osc.Type = (enumOscillType)1;
            Assert.Equal(3, osc.LineWidth);
            Assert.Equal((enumOscillType)1, osc.Type);

            var wf = rec.DisplayWaveform;
            Ok(wf.CreateNew(form.Handle, 0, 120, 200, 100));
            wf.Resolution = enumWaveformRes.WAVEFORM_RES_HIGH;
            wf.ZoomPerc = -5; // refused: the zoom stays
            Assert.Equal(enumWaveformRes.WAVEFORM_RES_HIGH, wf.Resolution);
            Assert.Equal(100, wf.ZoomPerc);
            rec.Dispose();
        }

        [Fact]
        public void VuMeterAndWaveformValuesComeFromTheRecordedSound()
        {
            var vu = new List<short[]>();
            var wave = new List<short[]>();
            CallbackVuMeterValueChange onVu = (l, r) => vu.Add(new[] { l, r });
            CallbackWaveformValueChange onWave = (lo, hi) => wave.Add(new[] { lo, hi });
            var s = new float[44100 / 5 * 2];
            for (int i = 0; i < s.Length / 2; i++) { s[i * 2] = 0.5f * (float)Math.Sin(i * 0.1); s[i * 2 + 1] = s[i * 2] / 2; }
            var rec = Recorded(TestSound.Dir(), 44100, 2, s);
            rec.CallbackVuMeterValueChangeSet(onVu);
            rec.CallbackWaveformValueChangeSet(onWave);
            rec.ConsoleWait(20);

            Assert.NotEmpty(vu); // the latest levels: 0.5 and 0.25 of full scale
            Assert.InRange(vu[vu.Count - 1][0], 16000, 16500);
            Assert.InRange(vu[vu.Count - 1][1], 8000, 8300);
            Assert.InRange(wave[wave.Count - 1][0], -16500, -16000);
            Assert.InRange(wave[wave.Count - 1][1], 16000, 16500);
            GC.KeepAlive(onVu);
            GC.KeepAlive(onWave);
            rec.Dispose();
        }

        [Fact]
        public void SpectrumTableShowsTheToneInItsLinearOrLogarithmicBand()
        {
            var s = new float[44100 / 5];
            for (int i = 0; i < s.Length; i++) s[i] = 0.5f * (float)Math.Sin(2 * Math.PI * 7500 * i / 44100);
            var rec = Recorded(TestSound.Dir(), 44100, 1, s);
            var sp = rec.DisplaySpectrum;
            var table = new short[20];
            Assert.Equal(ERR_FEEDBACK_NOT_CREATED, sp.GetTable(table, table.Length));
            Ok(sp.Create(IntPtr.Zero)); // a spectrum may go without a window
            Ok(sp.SetNumberOfBands(16));
            Assert.Equal(ERR_VALUE_OUT_OF_RANGE, sp.SetNumberOfBands(0));

            Ok(sp.GetTable(table, table.Length));
            Assert.Equal(5, Array.IndexOf(table, Max(table))); // 22050 Hz in 16 bands of 1378 Hz
            Assert.InRange(Max(table), 12000, 16500);
            Assert.Equal(0, table[16]); // no band beyond the 16

            sp.UseLogarithmic = true;
            Assert.True(sp.UseLogarithmic);
            Ok(sp.GetTable(table, table.Length));
            Assert.Equal(13, Array.IndexOf(table, Max(table))); // 20 Hz to 22050 Hz in 16 steps of x1.55
            rec.Dispose();
        }

        static short Max(short[] t) { short m = 0; foreach (var v in t) if (v > m) m = v; return m; }

        [Fact]
        public void GraphicBarKeepsItsRangeValueAndSettings()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var bars = rec.GraphicBarsManager;
            IntPtr bar = bars.Create(form.Handle, 10, 10, 20, 100, Color.Gray);
            Assert.NotEqual(IntPtr.Zero, bar);
            int min = 0, max = 0, value = -1;
            Ok(bars.GetRange(bar, ref min, ref max));
            Assert.Equal(new[] { 0, 100 }, new[] { min, max });
            Ok(bars.SetRange(bar, 10, 50));
            Assert.Equal(ERR_VALUE_OUT_OF_RANGE, bars.SetValue(bar, 60));
            Ok(bars.SetValue(bar, 30));
            bars.GetValue(bar, ref value);
            Assert.Equal(30, value);
            Ok(bars.SetRange(bar, 40, 50)); // the value follows the range
            bars.GetValue(bar, ref value);
            Assert.Equal(40, value);

            var set = new GRAPHIC_BAR_SETTINGS { nOrientation = enumGraphicBarOrientations.GRAPHIC_BAR_ORIENT_HORIZONTAL, bSmoothing = true,
                colorStart = Color.FromArgb(1, 2, 3), colorEnd = Color.FromArgb(4, 5, 6), colorBackground = Color.FromArgb(7, 8, 9),
                nShape = enumGraphicBarShapes.GRAPHIC_BAR_SHAPE_ELLIPSE };
            Ok(bars.SetGraphicalSettings(bar, set));
            var got = new GRAPHIC_BAR_SETTINGS();
            Ok(bars.GetGraphicalSettings(bar, ref got));
            Assert.Equal(enumGraphicBarOrientations.GRAPHIC_BAR_ORIENT_HORIZONTAL, got.nOrientation);
            Assert.True(got.bSmoothing);
            Assert.False(got.bAppearance3d);
            Assert.Equal(Argb(set.colorEnd), Argb(got.colorEnd));
            Assert.Equal(enumGraphicBarShapes.GRAPHIC_BAR_SHAPE_ELLIPSE, got.nShape);

            Ok(bars.Move(bar, 0, 0, 30, 120));
            Ok(bars.Show(bar, false));
            Ok(bars.SetFlatBorder(bar, 1, Color.Black));
            Ok(bars.Refresh(bar));
            Ok(bars.Destroy(bar));
            Assert.Equal(ERR_INVALID_WINDOW, bars.Refresh(bar));
            rec.Dispose();
        }

        [Fact]
        public void SpectrumEnhKeepsItsSettingsAndRulersFont()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var se = rec.DisplaySpectrumEnh;
            Assert.Equal(ERR_FEEDBACK_NOT_CREATED, se.Move(0, 0, 100, 100));
            Ok(se.CreateNew(form.Handle, 0, 0, 300, 200));
            Ok(se.Move(5, 5, 320, 240));

            var gen = new SPECTR_ENH_GENERAL_SETTINGS();
            se.SettingsGeneralGet(ref gen);
            gen.nResolution = 512;
            gen.bDbGridVisible = false;
            gen.colorFreqGrid = Color.FromArgb(11, 22, 33);
            Ok(se.SettingsGeneralSet(gen));
            var gen2 = new SPECTR_ENH_GENERAL_SETTINGS();
            se.SettingsGeneralGet(ref gen2);
            Assert.Equal(512, gen2.nResolution);
            Assert.False(gen2.bDbGridVisible);
            Assert.Equal(Argb(gen.colorFreqGrid), Argb(gen2.colorFreqGrid));

            var wave = new SPECTR_ENH_WAVE_SETTINGS();
            se.SettingsWaveGet(ref wave);
            wave.nAreaTransparency = 70;
            wave.colorAreaRightChan = Color.FromArgb(3, 4, 5);
            Ok(se.SettingsWaveSet(wave));
            var wave2 = new SPECTR_ENH_WAVE_SETTINGS();
            se.SettingsWaveGet(ref wave2);
            Assert.Equal(70, wave2.nAreaTransparency);
            Assert.Equal(Argb(wave.colorAreaRightChan), Argb(wave2.colorAreaRightChan));

            // the rulers font travels as a font handle made by CreateFontIndirect
            var rul = new SPECTR_ENH_RULERS_SETTINGS_DLL();
            int font = 0;
            Ok(se.SettingsRulersGet(ref rul, ref font));
            Assert.NotEqual(0, font);
            rul.bScaleTopVisible = 1;
            rul.colorText = 0x123456;
            Ok(se.SettingsRulersSet(ref rul, ref font));
            var rul2 = new SPECTR_ENH_RULERS_SETTINGS_DLL();
            int font2 = 0;
            se.SettingsRulersGet(ref rul2, ref font2);
            Assert.Equal(1, rul2.bScaleTopVisible);
            Assert.Equal(0x123456, rul2.colorText);
            Assert.NotEqual(font, font2);
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerAnalysesTheSoundAndMovesItsView()
        {
            var events = new List<int>();
            var ranges = new List<int[]>();
            var selections = new List<int[]>();
            CallbackForRecorderEvents onEvent = (ev, d1, d2, h3, l3, h4, l4) => { if (ev == enumRecorderEvents.EV_REC_WAVE_ANALYSIS_PERC) events.Add(d1); };
            CallbackWaveformAnalyzerRange onRange = (b, e) => ranges.Add(new[] { b, e });
            CallbackWaveformAnalyzerSelection onSel = (on, b, e) => selections.Add(new[] { on ? 1 : 0, b, e });
            // one second of stereo: silence for half a second, then 0.8 on the left and -0.4 on the right
            var s = new float[44100 * 2];
            for (int i = 22050; i < 44100; i++) { s[i * 2] = (i % 2 == 0) ? 0.8f : -0.8f; s[i * 2 + 1] = -0.4f; }
            string dir = TestSound.Dir();
            var rec = Recorded(dir, 44100, 2, s);
            rec.CallbackForRecorderEventsSet(onEvent);
            rec.CallbackWaveformAnalyzerRangeSet(onRange);
            rec.CallbackWaveformAnalyzerSelectionSet(onSel);
            var wa = rec.DisplayWaveformAnalyzer;
            using var form = NewForm();
            Ok(wa.Create(form.Handle, 0, 0, 400, 200, Color.Gray));
            Ok(wa.AnalyzeFullSound());
            Assert.Equal(new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, events);

            int peaks = 0, left = 0, right = 0, b = 0, e = 0, ms = 0, px = 0;
            float duration = 0, lo = 0, hi = 0;
            Ok(wa.GetAnalysisInfo(ref peaks, ref duration, ref left, ref right));
            Assert.Equal(new[] { 80, 40 }, new[] { left, right });
            Assert.InRange(peaks * duration, 1000f, 1000f + duration); // peaks cover the second
            wa.GetMinMaxPeakLevelsForRange(0, 450, ref lo, ref hi, enumWaveformTypes.WAVEFORM_TYPE_STEREO);
            Assert.Equal(new[] { 0f, 0f }, new[] { lo, hi });
            wa.GetMinMaxPeakLevelsForRange(600, -1, ref lo, ref hi, enumWaveformTypes.WAVEFORM_TYPE_RIGHT);
            Assert.Equal(-0.4f, lo, 3);
            Assert.Equal(0f, hi);

            int n = 0;
            Ok(wa.PeaksBufferLengthGet(500, 1000, ref n));
            Assert.InRange(n, peaks / 2, peaks / 2 + 1);
            Assert.Equal(n, wa.BitmapViewGetWidth(500, 1000));
            var min = new short[n];
            var max = new short[n];
            Ok(wa.PeaksBufferGet(0, 500, 1000, true, min, max, n));
            Assert.All(max, v => Assert.Equal(80, v));
            Assert.All(min, v => Assert.Equal(-80, v));

            // the view: the whole sound, zoomed about its middle, to the selection, and scrolled by its width
            wa.GetDisplayRange(ref b, ref e);
            Assert.Equal(new[] { 0, 1000 }, new[] { b, e });
            wa.GetDisplayWidth(ref ms, ref px);
            Assert.Equal(new[] { 1000, 360 }, new[] { ms, px }); // 400 less the left ruler
            Ok(wa.ZoomIn());
            Assert.Equal(new[] { 250, 750 }, ranges[ranges.Count - 1]);
            wa.ZoomOut();
            Assert.Equal(new[] { 0, 1000 }, ranges[ranges.Count - 1]);
            Assert.Equal(ERR_NO_SELECTION_AVAIL, wa.ZoomToSelection(false));
            Ok(wa.SetSelection(true, 200, 400));
            Ok(wa.ZoomToSelection(true));
            Assert.Equal(new[] { 200, 400 }, ranges[ranges.Count - 1]);
            Assert.Equal(new[] { new[] { 1, 200, 400 }, new[] { 0, 0, 0 } }, selections);
            Ok(wa.Scroll(360));
            wa.GetDisplayRange(ref b, ref e);
            Assert.Equal(new[] { 400, 600 }, new[] { b, e });
            Assert.Equal(ERR_INVALID_POSITION, wa.SetDisplayRange(500, 1200));
            wa.ZoomToFullSound();

            Ok(wa.ViewModeSet(enumWaveAnalyzerViewModes.WAVE_ANALYZER_VIEW_MODE_SPECTRAL));
            var mode = enumWaveAnalyzerViewModes.WAVE_ANALYZER_VIEW_MODE_WAVEFORM;
            wa.ViewModeGet(ref mode);
            Assert.Equal(enumWaveAnalyzerViewModes.WAVE_ANALYZER_VIEW_MODE_SPECTRAL, mode);

            // a snapshot of the window (a plain BMP): in the left channel's lane, silence at 250 ms, the wave at 750 ms
            string snap = Path.Combine(dir, "snap.bmp");
            Ok(wa.SnapshotWindowSaveToFile(snap, enumGraphicFormats.GRAPHIC_FORMAT_BMP, 0));
            byte[] bmp = File.ReadAllBytes(snap);
            Assert.Equal(new[] { 400, 200 }, new[] { BitConverter.ToInt32(bmp, 18), BitConverter.ToInt32(bmp, 22) });
            Func<int, int, int> green = (x, y) => bmp[54 + (199 - y) * 1200 + x * 3 + 1];
            Assert.Equal(new[] { 0, 255 }, new[] { green(40 + 90, 50), green(40 + 270, 50) });
            Assert.Equal(ERR_INVALID_FORMAT, wa.SnapshotWindowSaveToFile(snap, enumGraphicFormats.GRAPHIC_FORMAT_JPEG, 0));
            Ok(wa.BitmapViewSaveToFile(0, -1, 100, 50, enumWaveformTypes.WAVEFORM_TYPE_LEFT,
                Path.Combine(dir, "view.png"), enumGraphicFormats.GRAPHIC_FORMAT_PNG, 0));
            var png = Image.FromFile(Path.Combine(dir, "view.png"));
            Assert.Equal(new[] { 100, 50 }, new[] { png.Width, png.Height });

            // peaks saved and loaded again after the memory is freed
            string peaksFile = Path.Combine(dir, "peaks.bin");
            Ok(wa.PeaksSave(peaksFile));
            wa.FreeMemory();
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.PeaksBufferLengthGet(0, 1000, ref n));
            Ok(wa.PeaksLoad(peaksFile));
            Ok(wa.GetAnalysisInfo(ref peaks, ref duration, ref left, ref right));
            Assert.Equal(80, left);
            Ok(wa.Destroy());
            Assert.Equal(ERR_INVALID_WINDOW, wa.Refresh());
            GC.KeepAlive(onEvent); GC.KeepAlive(onRange); GC.KeepAlive(onSel);
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerSettingsAreSavedAndLoadedAndShapeTheWindow()
        {
            string dir = TestSound.Dir();
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var wa = rec.DisplayWaveformAnalyzer;
            Ok(wa.Create(form.Handle, 0, 0, 500, 300, Color.Gray));
            var gen = new WANALYZER_GENERAL_SETTINGS();
            wa.SettingsGeneralGet(ref gen);
            gen.nResolution = enumAnalyzerResolutions.WAVEANALYZER_RES_MINIMUM;
            gen.colorPlaybackLine = Color.FromArgb(5, 6, 7);
            Ok(wa.SettingsGeneralSet(gen));
            Ok(wa.PositionLineWidthSet(4));
            var sb = new WANALYZER_SCROLLBARS_SETTINGS();
            wa.SettingsScrollbarsGet(ref sb);
            sb.nHeightInPixels = 30;
            sb.bVisibleBottom = true;
            wa.SettingsScrollbarsSet(sb);
            var wave = new WANALYZER_WAVEFORM_SETTINGS();
            wa.SettingsWaveGet(ref wave);
            wave.colorWaveLinePeak = Color.FromArgb(200, 100, 50);
            wa.SettingsWaveSet(wave);
            var rul = new WANALYZER_RULERS_SETTINGS_DLL();
            int font = 0;
            wa.SettingsRulersGet(ref rul, ref font);
            rul.bVisibleRight = 1;
            rul.nVertRulerWidthInPix = 50;
            Ok(wa.SettingsRulersSet(ref rul, font));

            // rulers and scrollbars take their room from the waveform
            int x = 0, y = 0, w = 0, h = 0;
            Ok(wa.GetRectangle(enumWaveAnalyzerRectangles.WAVE_ANALYZER_RECTANGLE_WAVEFORM, 0, ref x, ref y, ref w, ref h));
            Assert.Equal(new[] { 50, 50, 400, 220 }, new[] { x, y, w, h }); // 30 + 20 at the top, 30 at the bottom
            var where = enumWaveAnalyzerRectangles.WAVE_ANALYZER_RECTANGLE_WAVEFORM;
            Ok(wa.MouseActionRectangleGet(480, 100, ref where));
            Assert.Equal(enumWaveAnalyzerRectangles.WAVE_ANALYZER_RECTANGLE_TIME_RULER_RIGHT, where);

            string file = Path.Combine(dir, "wa.settings");
            Ok(wa.SettingsSave(file));
            gen.colorPlaybackLine = Color.White;
            wa.SettingsGeneralSet(gen);
            sb.nHeightInPixels = 10;
            wa.SettingsScrollbarsSet(sb);
            Ok(wa.SettingsLoadFromMemoryStream(new MemoryStream(File.ReadAllBytes(file))));
            var gen2 = new WANALYZER_GENERAL_SETTINGS();
            wa.SettingsGeneralGet(ref gen2);
            Assert.Equal(Argb(Color.FromArgb(5, 6, 7)), Argb(gen2.colorPlaybackLine));
            Assert.Equal(4, gen2.nPositionLineWidth);
            var sb2 = new WANALYZER_SCROLLBARS_SETTINGS();
            wa.SettingsScrollbarsGet(ref sb2);
            Assert.Equal(30, sb2.nHeightInPixels);
            var wave2 = new WANALYZER_WAVEFORM_SETTINGS();
            wa.SettingsWaveGet(ref wave2);
            Assert.Equal(Argb(wave.colorWaveLinePeak), Argb(wave2.colorWaveLinePeak));
            Assert.Equal(ERR_INVALID_FILE, wa.SettingsLoadFromMemoryStream(new MemoryStream(new byte[] { 1, 2, 3 })));

            // the resolution sets the peaks: 25 a second at the minimum
            Ok(wa.SetEmptySettings(2000, 2));
            Assert.Equal(50, wa.BitmapViewGetWidth(0, 2000));
            rec.Dispose();
        }

        [Fact]
        public void WaveformAnalyzerGraphicItemsKeepTheirParamsBuddiesAndIds()
        {
            string dir = TestSound.Dir();
            var rec = TestSound.NewRecorder();
            var wa = rec.DisplayWaveformAnalyzer;
            short v = wa.GraphicItemVerticalLineAdd("mark", "a mark", 100, new WANALYZER_VERTICAL_LINE { color = Color.Red, nWidth = 2 });
            short hl = wa.GraphicItemHorizontalLineAdd("level", "", 200, 300, new WANALYZER_HORIZONTAL_LINE { color = Color.Blue, nVertPosInPerc = 25 });
            short r1 = wa.GraphicItemWaveRangeAdd("intro", "", 0, 50, new WANALYZER_WAVE_RANGE { colorBack = Color.Green });
            short r2 = wa.GraphicItemWaveRangeAdd("outro", "", 400, 600, new WANALYZER_WAVE_RANGE { colorBack = Color.Yellow });
            Assert.Equal(4, new HashSet<short> { v, hl, r1, r2 }.Count);
            Assert.DoesNotContain((short)0, new[] { v, hl, r1, r2 });
            short count = 0, id = 0;
            wa.GraphicItemsTypeCountGet(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE, ref count);
            Assert.Equal(2, count);
            wa.GraphicItemUniqueIdGet(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE, 1, ref id);
            Assert.Equal(r2, id);

            var vp = new WANALYZER_VERTICAL_LINE();
            Ok(wa.GraphicItemVerticalLineParamsGet(v, ref vp));
            Assert.Equal(2, vp.nWidth);
            Assert.Equal(Argb(Color.Red), Argb(vp.color));
            int perc = 0, s = 0, e = 0;
            Ok(wa.GraphicItemVertPositionSet(hl, 75));
            wa.GraphicItemVertPositionGet(hl, ref perc);
            Assert.Equal(75, perc);
            var hp = new WANALYZER_HORIZONTAL_LINE();
            wa.GraphicItemHorizontalLineParamsGet(hl, ref hp);
            Assert.Equal(75, hp.nVertPosInPerc);
            Ok(wa.GraphicItemHorzPositionSet(hl, 250, 350));
            wa.GraphicItemHorzPositionGet(hl, ref s, ref e);
            Assert.Equal(new[] { 250, 350 }, new[] { s, e });
            wa.GraphicItemNameSet(v, "cue");
            wa.GraphicItemDescriptionSet(v, "the first cue");
            Assert.Equal("cue", wa.GraphicItemNameGet(v));
            Assert.Equal("the first cue", wa.GraphicItemDescriptionGet(v));
            var type = enumGraphicItemType.GRAPHIC_ITEM_VERTICAL_LINE;
            wa.GraphicItemTypeGet(hl, ref type);
            Assert.Equal(enumGraphicItemType.GRAPHIC_ITEM_HORIZONTAL_LINE, type);
            Ok(wa.GraphicItemShow(r1, false));

            // buddies: a text with its font and a picture from a file
            var font = new Font("DejaVu Sans", 12, FontStyle.Bold);
            Ok(wa.GraphicItemBuddyTextSet(v, "Verse", new WANALYZER_BUDDY_TEXT { colorText = Color.White, nOutlineWidth = 2 }, ref font));
            int hFont = 0;
            Assert.Equal("Verse", wa.GraphicItemBuddyTextGet(v, ref hFont));
            Assert.NotEqual(0, hFont);
            var tp = new WANALYZER_BUDDY_TEXT();
            wa.GraphicItemBuddyTextParamsGet(v, ref tp);
            Assert.Equal(2, tp.nOutlineWidth);
            Ok(wa.GraphicItemBuddyPictureSetFromFile(r2, Picture(dir), new WANALYZER_BUDDY_PICTURE { nResizeWidth = 32, bKeepVisible = true }));
            IntPtr hPicture = IntPtr.Zero;
            Ok(wa.GraphicItemBuddyPictureGet(r2, ref hPicture));
            Assert.NotEqual(IntPtr.Zero, hPicture);
            var pp = new WANALYZER_BUDDY_PICTURE();
            wa.GraphicItemBuddyPictureParamsGet(r2, ref pp);
            Assert.Equal(32, pp.nResizeWidth);
            Assert.True(pp.bKeepVisible);

            // saved, removed, and loaded back from a buffer with their ids
            string file = Path.Combine(dir, "items.bin");
            Ok(wa.GraphicItemsSave(file));
            Ok(wa.GraphicItemRemove(v));
            Ok(wa.GraphicItemsTypeRemove(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE));
            wa.GraphicItemsTypeCountGet(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE, ref count);
            Assert.Equal(0, count);
            Ok(wa.GraphicItemsLoadFromMemoryStream(new MemoryStream(File.ReadAllBytes(file))));
            wa.GraphicItemsTypeCountGet(enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE, ref count);
            Assert.Equal(2, count);
            Assert.Equal("cue", wa.GraphicItemNameGet(v));
            Assert.Equal("Verse", wa.GraphicItemBuddyTextGet(v, ref hFont));
            Ok(wa.GraphicItemBuddyPictureGet(r2, ref hPicture));
            short added = wa.GraphicItemVerticalLineAdd("next", "", 10, new WANALYZER_VERTICAL_LINE());
            Assert.DoesNotContain(added, new[] { v, hl, r1, r2 });
            rec.Dispose();
        }

        [Fact]
        public void WaveformScrollerKeepsItsViewAndSettings()
        {
            string dir = TestSound.Dir();
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var ws = rec.DisplayWaveformScroller;
            IntPtr h = ws.Create(form.Handle, 0, 0, 300, 80, Color.Black);
            Assert.NotEqual(IntPtr.Zero, h);
            int length = 0;
            Ok(ws.SetViewLength(h, 3000));
            Ok(ws.SetCursor(h, new IntPtr(77))); // the cursor leaves the view alone
            ws.GetViewLength(h, ref length);
            Assert.Equal(3000, length);
            Assert.Equal(ERR_VALUE_OUT_OF_RANGE, ws.SetViewLength(h, 0));

            var set = new WSCROLLER_SETTINGS();
            ws.SettingsGet(h, ref set);
            set.colorWaveLinePeak = Color.FromArgb(12, 34, 56);
            set.nPositionLineWidth = 3;
            set.nUpdateSpeed = enumWaveScrollerAutoUpdate.WAVE_SCROLLER_AUTO_UPDATE_FAST;
            set.fVerticalZoomFactor = 1.5f;
            Ok(ws.SettingsSet(h, set));
            var got = new WSCROLLER_SETTINGS();
            ws.SettingsGet(h, ref got);
            Assert.Equal(Argb(set.colorWaveLinePeak), Argb(got.colorWaveLinePeak));
            Assert.Equal(3, got.nPositionLineWidth);
            Assert.Equal(enumWaveScrollerAutoUpdate.WAVE_SCROLLER_AUTO_UPDATE_FAST, got.nUpdateSpeed);
            Assert.Equal(1.5f, got.fVerticalZoomFactor);

            bool on = false;
            int sensitivity = 0;
            Ok(ws.PlaybackOnScrollEnable(h, true, 7));
            ws.PlaybackOnScrollInfoGet(h, ref on, ref sensitivity);
            Assert.True(on);
            Assert.Equal(7, sensitivity);

            Ok(ws.Move(h, 10, 10, 320, 90));
            Ok(ws.Show(h, true));
            Ok(ws.Refresh(h));
            Ok(ws.SetBackPictureFromFile(h, Picture(dir), enumBitmapModes.BITMAP_MODE_STRETCH));
            Ok(ws.Destroy(h));
            Assert.Equal(ERR_INVALID_WINDOW, ws.Refresh(h));
            rec.Dispose();
        }

        [Fact]
        public void DisplaysRefuseANullWindow()
        {
            var rec = TestSound.NewRecorder();
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayVUMeter.Create(IntPtr.Zero));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayOscilloscope.CreateNew(IntPtr.Zero, 0, 0, 10, 10));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplaySpectrumEnh.Create(IntPtr.Zero));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayWaveformAnalyzer.Create(IntPtr.Zero, 0, 0, 10, 10, Color.Black));
            Assert.Equal(ERR_INVALID_WINDOW, rec.DisplayWaveformAnalyzer.Move(0, 0, 10, 10));
            Assert.Equal(IntPtr.Zero, rec.GraphicBarsManager.Create(IntPtr.Zero, 0, 0, 10, 10, Color.Black));
            Assert.Equal(ERR_INVALID_WINDOW, rec.LastError);
            Assert.Equal(IntPtr.Zero, rec.DisplayWaveformScroller.Create(IntPtr.Zero, 0, 0, 10, 10, Color.Black));
            Assert.Equal(ERR_INVALID_WINDOW, rec.LastError);
            rec.Dispose();
        }

        [Fact]
        public void UnknownGraphicItemIdsAreNotFound()
        {
            var rec = TestSound.NewRecorder();
            var wa = rec.DisplayWaveformAnalyzer;
            Assert.Equal(0, wa.GraphicItemVerticalLineAdd("v", "", -5, new WANALYZER_VERTICAL_LINE()));
            Assert.Equal(enumErrorCodes.ERR_INVALID_POSITION, rec.LastError);
            short line = wa.GraphicItemHorizontalLineAdd("l", "", 0, 10, new WANALYZER_HORIZONTAL_LINE());
            var vp = new WANALYZER_VERTICAL_LINE();
            int hFont = 0;
            Assert.Equal(ERR_NOT_FOUND, wa.GraphicItemVerticalLineParamsGet(line, ref vp)); // not a vertical line
            Assert.Equal(ERR_NOT_FOUND, wa.GraphicItemNameSet(99, "x"));
            Assert.Equal("", wa.GraphicItemNameGet(99));
            Assert.Equal(ERR_NOT_FOUND, rec.LastError);
            Assert.Equal("", wa.GraphicItemBuddyTextGet(line, ref hFont)); // no buddy text yet
            Assert.Equal(ERR_NOT_FOUND, rec.LastError);
            Assert.Equal(ERR_NOT_FOUND, wa.GraphicItemRemove(99));
            short id = 0;
            Assert.Equal(ERR_VALUE_OUT_OF_RANGE, wa.GraphicItemUniqueIdGet(enumGraphicItemType.GRAPHIC_ITEM_HORIZONTAL_LINE, 1, ref id));
            Ok(wa.GraphicItemRemove(line));
            Assert.Equal(ERR_NOT_FOUND, wa.GraphicItemRemove(line));
            rec.Dispose();
        }

        [Fact]
        public void AnalysisWithoutARecordedSoundIsRefused()
        {
            using var form = NewForm();
            var rec = TestSound.NewRecorder();
            var wa = rec.DisplayWaveformAnalyzer;
            int n = 0, b = 0, e = 0;
            Ok(wa.Create(form.Handle, 0, 0, 300, 100, Color.Black));
            Assert.Equal(ERR_RECORDER_EMPTY, wa.AnalyzeFullSound());
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.PeaksBufferLengthGet(0, 100, ref n));
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.GetDisplayRange(ref b, ref e));
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.ZoomIn());
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED, wa.SetSelection(true, 0, 10));
            Assert.Equal(ERR_SOUND_WAVEFORM_NOT_ANALYSED,
                wa.SnapshotWindowSaveToFile(Path.Combine(TestSound.Dir(), "s.bmp"), enumGraphicFormats.GRAPHIC_FORMAT_BMP, 0));
            Assert.Equal(ERR_INVALID_FILE, wa.PeaksLoadFromMemory(new byte[] { 1, 2, 3, 4 }, 4));
            rec.Dispose();
        }
    }
}
