/*
 * Covers the recorder's ZIP archives, downloads from a local HTTP server, a CD drive read from a
 * folder of WAV files, encryption, FTP uploads to a pyftpdlib process, time formatting and the
 * common open and save dialogs. Background work is waited on with WaitFor, which pumps the
 * recorder through ConsoleWait until a condition on gathered events or Status holds or the time
 * runs out. The CD tests set an environment variable through Disc and clear it in a finally block
 * so it can't reach other tests. Random payloads come from fixed seeds, so the data is the same on
 * every run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using D = AudioSoundRecorderApi.enumDownloaderEvents;
using E = AudioSoundRecorderApi.enumErrorCodes;
using R = AudioSoundRecorderApi.enumRecorderEvents;

namespace AudioSoundRecorderApi.Tests
{
    // ZIP archives, downloads, the CD drive, encryption, FTP uploads and the utilities
    public class MiscTests
    {
        /// <summary>
        /// polls done, pumping the recorder 10 ms at a time for up to ms milliseconds; done is
        /// checked once more after the loop, so a condition met at the deadline still passes, and
        /// otherwise the message reads timed out.
        /// </summary>
        static void WaitFor(AudioSoundRecorderApiObj rec, Func<bool> done, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) rec.ConsoleWait(10);
            Assert.True(done(), "timed out");
        }

        static byte[] Bytes(int n, int seed)
        {
            // the same seed gives the same bytes, so a failure repeats with identical data.
            var b = new byte[n];
            new Random(seed).NextBytes(b);
            return b;
        }

        // Debian's pyftpdlib, anonymous with write access to a folder
        sealed class Ftp : IDisposable
        {
            readonly Process p;
            /// <summary>
            /// the free port is picked when the object is made, before the server starts, and is
            /// the port the tests connect to.
            /// </summary>
            public readonly int Port = TestSound.FreePort();

            public Ftp(string dir)
            {
                // sh's exec replaces the shell with python, so the process started is the server
                // itself and Kill stops it; -i binds to loopback, -w allows writes, -d serves dir,
                // and stderr is discarded.
                p = Process.Start(new ProcessStartInfo("/bin/sh", "-c 'exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + dir + " 2>/dev/null'") { UseShellExecute = false });
                var sw = Stopwatch.StartNew();
                // the constructor returns on the first TCP connect that succeeds, retrying every
                // 50 ms, and stops waiting after 5 s without raising an error.
                while (sw.ElapsedMilliseconds < 5000) {
                    try { new TcpClient("127.0.0.1", Port).Close(); return; } catch (SocketException) { System.Threading.Thread.Sleep(50); }
                }
            }

            /// <summary>
            /// WaitForExit after Kill makes sure the server process is gone before the test
            /// continues.
            /// </summary>
            public void Dispose() { p.Kill(); p.WaitForExit(); }
        }

        [Fact]
        public void ZipArchiveRoundTripsEntriesWithAesAndReportsPercentages()
        {
            // the WAV is 0.25 s of mono at 8000 Hz; the data entry is 50000 seeded bytes.
            string dir = TestSound.Dir(), zip = Path.Combine(dir, "a.zip"), wav = TestSound.Sine(Path.Combine(dir, "s.wav"), 8000, 1, 0.25);
            byte[] data = Bytes(50000, 1);
            var rec = TestSound.NewRecorder();
            var percs = new List<short>();
            rec.OnZipOperationPerc += p => percs.Add(p);
            // zip progress arrives as short percentages once this event type is enabled; after
            // Save the list holds 100.
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_ZIP_PERC);

            // AES-256 with the password pw, the same password that opens the archive again below.
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Create(zip, enumZipEncryptionTypes.ZIP_ENCRYPTION_AES_256, "pw", false));
            // the entry name carries a folder, d/, yet EntryNameGet reports it as not a folder.
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryAddFromMemory("d/data.bin", data, data.Length));
            // the file goes in under its own name, s.wav, which EntryExtractToFile uses below.
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryAdd(wav, false, false));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Save());
            Assert.Contains((short)100, percs);
            rec.ZIP.Close();

            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Open(zip, "pw"));
            int count = 0;
            bool isDir = true;
            rec.ZIP.EntriesCountGet(ref count);
            Assert.Equal(2, count);
            Assert.Equal("d/data.bin", rec.ZIP.EntryNameGet(0, ref isDir));
            Assert.False(isDir);
            // with two entries at indexes 0 and 1, index 2 is past the end: the name is empty and
            // LastError is ERR_VALUE_OUT_OF_RANGE.
            Assert.Equal("", rec.ZIP.EntryNameGet(2, ref isDir));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.LastError);

            var buf = new byte[data.Length];
            // extracting into a buffer of the data's exact length gives back the 50000 bytes
            // unchanged.
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToMemory("d/data.bin", "", buf, buf.Length));
            Assert.Equal(data, buf);
            string outDir = Path.Combine(dir, "out");
            // extracted into out, the WAV matches the original byte for byte.
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToFile("s.wav", "", outDir, false));
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(Path.Combine(outDir, "s.wav")));
            rec.ZIP.Close();
            rec.Dispose();
        }

        [Fact]
        public void DownloaderFetchesToFileAndMemory()
        {
            string dir = TestSound.Dir();
            var rec = TestSound.NewRecorder();
            // each event is kept as [event, session id, first parameter].
            var ev = new List<int[]>(); // event, session, param1
            rec.OnDownloaderEvents += (e, id, p1, p2, p3) => ev.Add(new[] { (int)e, id, p1 });
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DOWNLOADER);
            // completed tells whether a given session has reported
            // EV_DOWNLOADER_SESSION_COMPLETED.
            Func<int, bool> completed = id => ev.Any(x => x[0] == (int)D.EV_DOWNLOADER_SESSION_COMPLETED && x[1] == id);
            // a second recorder with its own list shows that one object's download events don't
            // reach the other's handler.
            var rec2 = TestSound.NewRecorder(); // each object's events reach its own handler
            var ev2 = new List<int>();
            rec2.OnDownloaderEvents += (e, id, p1, p2, p3) => ev2.Add((int)e);
            rec2.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DOWNLOADER);
            using (var http = new Http()) {
                byte[] a = Bytes(300000, 2), b = Bytes(1000, 3);
                // the server answers each path with its array; Url is the base the file names are
                // appended to.
                http.Files["/a.bin"] = a;
                http.Files["/b.bin"] = b;
                rec.Downloader.Create(2000, 2000);
                int size = 0, sdk = -1;
                string msg = null;
                // the size query returns the 300000 bytes of a.bin before any session starts.
                Assert.Equal(E.ERR_NOERROR, rec.Downloader.SessionDataSizeGet(http.Url + "a.bin", "", "", ref size, ref sdk, ref msg));
                Assert.Equal(a.Length, size);

                string dest = Path.Combine(dir, "a.bin");
                // the download to file runs in the background; WaitFor pumps until its completed
                // event arrives.
                int s1 = rec.Downloader.SessionStartToFile(http.Url + "a.bin", "", "", dest, true);
                WaitFor(rec, () => completed(s1));
                Assert.Equal(a, File.ReadAllBytes(dest));
                Assert.Equal(dest, rec.Downloader.SessionPathnameGet(s1));
                // at least one progress event came for this session.
                Assert.Contains(ev, x => x[0] == (int)D.EV_DOWNLOADER_SESSION_PROGRESS && x[1] == s1);

                // 1000 bytes fit in 500 chars of two bytes each; the size passed is in bytes, and
                // BlockCopy turns the chars back into the 1000 bytes for comparison.
                var mem = new char[b.Length / 2];
                int s2 = rec.Downloader.SessionStartToMemory(http.Url + "b.bin", "", "", mem, b.Length, false);
                WaitFor(rec, () => completed(s2));
                var got = new byte[b.Length];
                Buffer.BlockCopy(mem, 0, got, 0, b.Length);
                Assert.Equal(b, got);
                rec.Downloader.SessionStop(s2);
                // nothing from rec's two sessions reached rec2.
                Assert.Empty(ev2);

                // cleared so the list can show that rec2's download leaves it empty.
                ev.Clear();
                rec2.Downloader.Create(2000, 2000);
                rec2.Downloader.SessionStartToFile(http.Url + "b.bin", "", "", Path.Combine(dir, "b2"), false);
                WaitFor(rec2, () => ev2.Contains((int)D.EV_DOWNLOADER_SESSION_COMPLETED));
                Assert.Empty(ev);
                rec2.Downloader.Destroy();
                rec2.Dispose();
                rec.Downloader.Destroy();
            }
            rec.Dispose();
        }

        // a disc of two tracks: 0.5 s stereo at 44100 and 0.3 s mono at 22050
        static string Disc()
        {
            // the folder holds two WAV tracks and a text file; the track count of 2 shows the text
            // file isn't taken as a track.
            string cd = TestSound.Dir();
            TestSound.Sine(Path.Combine(cd, "01.wav"), 44100, 2, 0.5);
            TestSound.Sine(Path.Combine(cd, "02.wav"), 22050, 1, 0.3, 1000);
            File.WriteAllText(Path.Combine(cd, "notes.txt"), "not a track");
            // the variable points the CD calls at this folder; callers clear it in their finally
            // blocks.
            Environment.SetEnvironmentVariable("ASR_STANDIN_CD", cd);
            return cd;
        }

        [Fact]
        public void CdDriveShowsTheTracksAndRipsOneWithRangeResampleAndNormalisation()
        {
            string cd = Disc(), dir = TestSound.Dir(), output = Path.Combine(dir, "rip.wav");
            try {
                var rec = TestSound.NewRecorder();
                var ev = TestSound.Events(rec);
                // one drive, index 0; asking for drive 1 gives an empty description and
                // ERR_INVALID_CD_DRIVE.
                Assert.Equal(1, rec.GetCdDriveCount());
                Assert.Equal("", rec.GetCdDriveDesc(1));
                Assert.Equal(E.ERR_INVALID_CD_DRIVE, rec.LastError);
                Assert.Equal(enumCdStatus.CD_STATUS_READY, rec.GetCdStatus(0));
                Assert.Equal(2, rec.GetCdNumTracks(0));
                // track 1 is 02.wav, 0.3 s or 300 ms, and its pathname is that file in the folder.
                Assert.Equal(300, rec.GetCdTrackDurationMs(0, 1));
                Assert.Equal(Path.Combine(cd, "02.wav"), rec.GetCdTrackPathname(0, 1));

                // 100–400 ms of track 0 is 300 ms; resampled to 8000 Hz mono 8-bit, that is 0.3 ×
                // 8000 = 2400 frames.
                rec.CdRippingSetRange(100, 400, enumScaleUnits.SCALE_MILLISECONDS);
                rec.CdRippingSetResampleParams(8000, 1, 8);
                rec.CdRippingNormalizationEnable(true, 100, 90, 100);
                // the rip runs in the background with status CD_RIPPING and is over when status is
                // back at READY.
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingStart(0, 0, output));
                Assert.Equal(enumRecorderStates.RECORD_STATUS_CD_RIPPING, rec.Status);
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);

                var got = TestSound.Read(output);
                Assert.Equal(0x010000 | 0x0005, got.Format); // WAV, unsigned 8 bit
                Assert.Equal(8000, got.Rate);
                Assert.Equal(1, got.Channels);
                Assert.Equal(2400, got.Frames);
                // the sine written at 0.5 peaks near full scale after normalisation.
                Assert.InRange(got.Samples.Max(), 0.95f, 1f); // the 0.5 peak brought to full scale
                Assert.Equal(300, rec.RecordedSound.GetDuration());
                var kinds = ev.Select(e => e.e).ToList();
                // start comes before the first percentage, 100 is reported, the size event's third
                // value equals the output file's length, and stop is last.
                Assert.True(kinds.IndexOf(R.EV_CD_RIPPING_START) < kinds.IndexOf(R.EV_CD_RIPPING_PERC));
                Assert.Contains(ev, e => e.e == R.EV_CD_RIPPING_PERC && e.d1 == 100);
                Assert.Contains(ev, e => e.e == R.EV_CD_RIPPING_SIZE && e.d3 == new FileInfo(output).Length);
                Assert.Equal(R.EV_CD_RIPPING_STOP, kinds.Last());
                rec.Dispose();
            } finally { Environment.SetEnvironmentVariable("ASR_STANDIN_CD", null); }
        }

        [Fact]
        public void CdRippingAutomationWritesOneFileOrOneFileEachTrack()
        {
            string cd = Disc(), dir = TestSound.Dir(), single = Path.Combine(dir, "all.mp3");
            try {
                var rec = TestSound.NewRecorder();
                var ev = TestSound.Events(rec);
                // the ripping settings stay with the recorder index: back to the whole track as it is
                rec.CdRippingSetRange(0, 0, enumScaleUnits.SCALE_MILLISECONDS);
                rec.CdRippingSetResampleParams(0, 0, 0);
                rec.CdRippingNormalizationEnable(false, 0, 0, 0);
                rec.EncodeFormats.ForCdRipping = enumEncodingFormats.ENCODING_FORMAT_MP3;
                rec.EncodeFormats.MP3.EncodeMode = enumMp3EncodeModes.MP3_ENCODE_CBR;
                rec.EncodeFormats.MP3.CBR = 128;
                // all tracks into one file, with 100 ms of silence between them.
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingAutomationInit(0, true, 100, single));
                rec.CdRippingAutomationTrackAdd(0, "");
                rec.CdRippingAutomationTrackAdd(1, "");
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingAutomationExec());
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);
                var all = TestSound.Read(single);
                Assert.Equal(44100, all.Rate);
                Assert.Equal(2, all.Channels);
                // 22050 frames of track 0 (0.5 s at 44100), 4410 of silence (100 ms) and 13230 of
                // track 1 (0.3 s brought from 22050 to 44100 Hz); the output follows the first
                // track's rate and channels.
                Assert.Equal(22050 + 4410 + 13230, all.Frames);
                // frame 22150 is 100 frames into the gap; index times 2 reads its left channel.
                Assert.InRange(all.Samples[(22050 + 100) * 2], -0.001f, 0.001f); // in the silence between the tracks
                Assert.Equal(0, all.BitrateMode);
                // the file's bits divided by 900 ms give kbit/s: 128 for the audio, with room up
                // to 144 for the header frame.
                Assert.InRange(new FileInfo(single).Length * 8 / 900, 128, 144); // 0.9 s at 128 kbit/s and LAME's header frame
                Assert.Equal(R.EV_CD_RIPPING_AUTOMATION_START, ev[0].e);
                Assert.Contains(ev, e => e.e == R.EV_CD_RIPPING_AUTOMATION_TOTAL_PERC && e.d1 == 100);
                Assert.Equal(R.EV_CD_RIPPING_AUTOMATION_STOP, ev.Last().e);

                // then one file per track: only track 0, into t1.wav, as FLAC 24-bit.
                rec.CdRippingAutomationInit(0, false, 0, "");
                rec.CdRippingAutomationTrackAdd(0, Path.Combine(dir, "t1.wav"));
                rec.EncodeFormats.ForCdRipping = enumEncodingFormats.ENCODING_FORMAT_FLAC;
                rec.EncodeFormats.FLAC.EncodeMode = enumFLACEncodeModes.FLAC_ENCODE_PCM_S24;
                rec.CdRippingAutomationExec();
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);
                var t1 = TestSound.Read(Path.Combine(dir, "t1.wav"));
                Assert.Equal(0x170003, t1.Format); // the ForCdRipping format in its 24-bit mode, whatever the name says
                // the whole 0.5 s at 44100 Hz, so the reset range holds.
                Assert.Equal(22050, t1.Frames);
                rec.Dispose();
            } finally { Environment.SetEnvironmentVariable("ASR_STANDIN_CD", null); }
        }

        [Fact]
        public void EncryptedSessionsAndFilesComeBackOnlyWithTheirKey()
        {
            string dir = TestSound.Dir(), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 44100, 2, 0.25);
            string enc = Path.Combine(dir, "s.enc"), enc2 = Path.Combine(dir, "f.enc"), output = Path.Combine(dir, "out.wav");
            var rec = TestSound.NewRecorder();
            // converting the WAV into conv.wav gives the recorder a session to encrypt.
            Assert.Equal(E.ERR_NOERROR, rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav));
            rec.ConsoleWait(10);
            // after the current session is encrypted to s.enc, the recorded sound reports 0 ms.
            Assert.Equal(E.ERR_NOERROR, rec.EncryptCurrentSession(enc, "secret", true));
            Assert.Equal(0, rec.RecordedSound.GetDuration());
            // the file is encrypted separately with a different key; past the first 12 bytes its
            // content differs from the WAV.
            Assert.Equal(E.ERR_NOERROR, rec.EncryptFile(wav, enc2, "other key", false));
            Assert.NotEqual(File.ReadAllBytes(wav), File.ReadAllBytes(enc2).Skip(12).ToArray());

            // a key that differs only in case is refused with ERR_INVALID_ENCR_KEY and no output
            // file is made.
            Assert.Equal(E.ERR_INVALID_ENCR_KEY, rec.StartFromFileEncrypted(output, enc, "secreT"));
            Assert.False(File.Exists(output));
            // the right key gives back a WAV with the same frame count, sample 1000 equal to three
            // places, and 250 ms long.
            Assert.Equal(E.ERR_NOERROR, rec.StartFromFileEncrypted(output, enc, "secret"));
            rec.ConsoleWait(10);
            var src = TestSound.Read(wav);
            var got = TestSound.Read(output);
            Assert.Equal(src.Frames, got.Frames);
            Assert.Equal(src.Samples[1000], got.Samples[1000], 3);
            Assert.Equal(250, rec.RecordedSound.GetDuration());

            // the file made by EncryptFile decodes with its own key to the same frame count.
            Assert.Equal(E.ERR_NOERROR, rec.StartFromFileEncrypted(output, enc2, "other key"));
            rec.ConsoleWait(10);
            Assert.Equal(src.Frames, TestSound.Read(output).Frames);
            rec.Dispose();
        }

        [Fact]
        public void FtpUploadsFilesAndTheRecordedSound()
        {
            string dir = TestSound.Dir(), root = Path.Combine(dir, "ftp"), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 16000, 1, 0.25);
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            byte[] data = Bytes(200000, 5);
            File.WriteAllBytes(Path.Combine(dir, "data.bin"), data);
            var rec = TestSound.NewRecorder();
            var ev = TestSound.Events(rec);
            // an upload is over once its percentage event reaches 100 or carries a non-zero second
            // value; the same test serves both uploads.
            Func<bool> over = () => ev.Any(e => e.e == R.EV_REC_SOUND_UPLOAD_PERC && (e.d1 == 100 || e.d2 != 0));
            using (var ftp = new Ftp(root)) {
                // the file goes to up.bin at the server root, and the bytes on disk must match the
                // 200000 sent.
                Assert.Equal(E.ERR_NOERROR, rec.RequestUploadFileToFTP(Path.Combine(dir, "data.bin"), "127.0.0.1", "", "", ftp.Port, true, "", "up.bin"));
                WaitFor(rec, over);
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(root, "up.bin")));

                rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav);
                // cleared after the conversion so over looks only at the second upload.
                ev.Clear();
                Assert.Equal(E.ERR_NOERROR, rec.RecordedSound.RequestUploadToFTP("127.0.0.1", "", "", ftp.Port, false, "/sub", "rec.wav"));
                WaitFor(rec, over);
                // the last event's second value is 0 for the finished upload.
                Assert.Equal(0, ev.Last().d2);
                // the uploaded recording has 11025 frames, 0.25 s at 44100 Hz, not the 4000 frames
                // of the 16000 Hz input.
                Assert.Equal(11025, TestSound.Read(Path.Combine(root, "sub", "rec.wav")).Frames);
            }
            rec.Dispose();
        }

        [Fact]
        public void UtilitiesFormatTimesAndVideoExtractionIsUnavailable()
        {
            string dir = TestSound.Dir(), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 8000, 1, 0.5);
            var rec = TestSound.NewRecorder();
            // 3723456.7 ms is 1 h, 2 min and 3.456 s; three decimals drop the 0.7.
            Assert.Equal("01:02:03.456", rec.FromMsToFormattedTime(3723456.7, true, true, ":", ".", 3));
            // four decimals are out of range: the result is empty and LastError is
            // ERR_VALUE_OUT_OF_RANGE.
            Assert.Equal("", rec.FromMsToFormattedTime(1000, true, true, ":", ".", 4));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.LastError);

            rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav);
            rec.ConsoleWait(10);
            // the 0.5 s sound, written with h and ms as separators and two decimals, ends in 50;
            // the position, still at 0, ends in 00.
            Assert.Equal("00h00ms50", rec.RecordedSound.DurationStringGet(false, true, "h", "ms", 2));
            Assert.Equal("00h00ms00", rec.RecordedSound.PositionStringGet(false, true, "h", "ms", 2));
            // extraction from video answers ERR_FFDSHOW_NOT_AVAILABLE, here given a WAV as input.
            Assert.Equal(E.ERR_FFDSHOW_NOT_AVAILABLE, rec.ExtractAudioFromVideoFile(Path.Combine(dir, "o.wav"), wav));
            rec.Dispose();
        }

        // answers the dialog that will open: picks a filter, types a pathname and presses Open or Save
        static void AnswerDialog(int filter, string path)
        {
            // a Windows Forms timer ticks on the thread running the message loop, so it can act
            // while the dialog is open; it is started before the dialog call, which returns only
            // once the dialog is answered.
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) => {
                // the form opened last is taken as the dialog; until one exists the tick does
                // nothing and waits for the next.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null) return;
                // the timer stops at once so the dialog is answered a single time.
                t.Stop();
                Func<Control, IEnumerable<Control>> all = null;
                // all walks the control tree depth first, each control before its children; it is
                // declared null first so the lambda can call itself.
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                // only controls of exactly type ComboBox count; the first is taken as the filter
                // list and the second as the pathname box.
                var combos = all(form).Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().ToList();
                // filters are numbered from 1 and list items from 0: filter 2 selects index 1, and
                // 0 gives -1, no selection.
                combos[0].SelectedIndex = filter - 1;
                combos[1].Text = path;
                // the first button reading Open or Save is pressed.
                all(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
            t.Start();
        }

        [Fact]
        public void CommonDialogsGiveThePathnameAndItsParts()
        {
            string dir = TestSound.Dir(), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 8000, 1, 0.1);
            var rec = TestSound.NewRecorder();
            int filter = 1;
            AnswerDialog(2, wav);
            // filter starts at 1; picking the second filter, All, sets it to 2 through ref.
            Assert.Equal(wav, rec.CommonDialogShowOpen("Open", dir, "Wav|*.wav|All|*.*|", ref filter));
            Assert.Equal(2, filter);
            // the parts of the last opened pathname: its folder, in without extension, and wav.
            Assert.Equal(dir, rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_PATH));
            Assert.Equal("in", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT));
            Assert.Equal("wav", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_EXT));
            // the folder a.b has a dot but the file out has none, so the extension is empty and
            // the name without extension is out.
            string dotted = Directory.CreateDirectory(Path.Combine(dir, "a.b")).FullName, saved = Path.Combine(dotted, "out");
            AnswerDialog(1, saved); // no extension, in a folder with a dot
            Assert.Equal(saved, rec.CommonDialogShowSave("Save", dir, "All|*", ref filter));
            Assert.Equal("out", rec.CommonDialogGetInfoFromLastSave(enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT));
            Assert.Equal("", rec.CommonDialogGetInfoFromLastSave(enumCommonDialogInfo.COMMON_DLG_EXT));
            // the filter index comes back as the string 1.
            Assert.Equal("1", rec.CommonDialogGetInfoFromLastSave(enumCommonDialogInfo.COMMON_DLG_FILTER_INDEX));
            // the last-open parts are still those of in.wav after a save dialog.
            Assert.Equal("in", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT));
            AnswerDialog(0, wav); // no filter
            // an empty filter string with nothing selected still returns the typed pathname.
            Assert.Equal(wav, rec.CommonDialogShowOpen("Open", dir, "", ref filter));
            rec.Dispose();
        }
    }
}
