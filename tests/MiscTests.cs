using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using D = AudioSoundRecorderApi.enumDownloaderEvents;
using E = AudioSoundRecorderApi.enumErrorCodes;
using R = AudioSoundRecorderApi.enumRecorderEvents;
using Z = AudioSoundRecorderApi.enumZipEncryptionTypes;

namespace AudioSoundRecorderApi.Tests
{
    // ZIP archives, downloads, the CD drive, encryption, FTP uploads and the utilities
    public class MiscTests
    {
        static int FreePort()
        {
            var t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return port;
        }

        static void WaitFor(AudioSoundRecorderApiObj rec, Func<bool> done, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) rec.ConsoleWait(10);
            Assert.True(done(), "timed out");
        }

        // the recorder events as (event, data1, data2, data3)
        static List<int[]> Events(AudioSoundRecorderApiObj rec)
        {
            var list = new List<int[]>();
            rec.OnRecorderEvents += (ev, d1, d2, h3, l3, h4, l4) => list.Add(new[] { (int)ev, d1, d2, l3 });
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_RECORDER);
            return list;
        }

        // the downloader events as (event, session, param1)
        static List<int[]> DownloaderEvents(AudioSoundRecorderApiObj rec)
        {
            var list = new List<int[]>();
            rec.OnDownloaderEvents += (e, id, p1, p2, p3) => list.Add(new[] { (int)e, id, p1 });
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DOWNLOADER);
            return list;
        }

        static byte[] Bytes(int n, int seed)
        {
            var b = new byte[n];
            new Random(seed).NextBytes(b);
            return b;
        }

        // serves byte arrays by path; anything else is 404
        sealed class Http : IDisposable
        {
            readonly HttpListener l = new HttpListener();
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly string Url;

            public Http()
            {
                Url = "http://127.0.0.1:" + FreePort() + "/";
                l.Prefixes.Add(Url);
                l.Start();
                l.BeginGetContext(Serve, null);
            }

            void Serve(IAsyncResult ar)
            {
                HttpListenerContext c;
                try { c = l.EndGetContext(ar); l.BeginGetContext(Serve, null); } catch { return; }
                string path = c.Request.Url.AbsolutePath;
                if (path == "/slow" || path == "/stall") { // half of 2000 bytes, a pause, then the rest or nothing
                    c.Response.ContentLength64 = 2000;
                    try {
                        c.Response.OutputStream.Write(new byte[1000], 0, 1000);
                        c.Response.OutputStream.Flush();
                        System.Threading.Thread.Sleep(path == "/slow" ? 200 : 800);
                        if (path == "/stall") { c.Response.Abort(); return; }
                        c.Response.OutputStream.Write(new byte[1000], 0, 1000);
                    } catch { }
                    c.Response.Close();
                    return;
                }
                if (Files.TryGetValue(path, out byte[] b)) {
                    c.Response.ContentLength64 = b.Length;
                    if (c.Request.HttpMethod != "HEAD") c.Response.OutputStream.Write(b, 0, b.Length);
                } else c.Response.StatusCode = 404;
                c.Response.Close();
            }

            public void Dispose() { l.Close(); }
        }

        // Debian's pyftpdlib, anonymous with write access to a folder
        sealed class Ftp : IDisposable
        {
            readonly Process p;
            public readonly int Port = FreePort();

            public Ftp(string dir)
            {
                p = Process.Start(new ProcessStartInfo("/bin/sh", "-c 'exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + dir + " 2>/dev/null'") { UseShellExecute = false });
                var sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < 5000) {
                    try { new TcpClient("127.0.0.1", Port).Close(); return; } catch (SocketException) { System.Threading.Thread.Sleep(50); }
                }
            }

            public void Dispose() { p.Kill(); p.WaitForExit(); }
        }

        [Fact]
        public void ZipArchiveRoundTripsEntriesWithAesAndReportsPercentages()
        {
            string dir = TestSound.Dir(), zip = Path.Combine(dir, "a.zip"), wav = TestSound.Sine(Path.Combine(dir, "s.wav"), 8000, 1, 0.25);
            byte[] data = Bytes(50000, 1);
            var rec = TestSound.NewRecorder();
            var percs = new List<short>();
            rec.OnZipOperationPerc += p => percs.Add(p);
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_ZIP_PERC);

            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Create(zip, Z.ZIP_ENCRYPTION_AES_256, "pw", false));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryAddFromMemory("d/data.bin", data, data.Length));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryAdd(wav, false, false));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Save());
            Assert.Contains((short)100, percs);
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Close());

            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Open(zip, "pw"));
            int count = 0, size = 0;
            bool isDir = true, hasPassword = false, hasEncryption = false;
            rec.ZIP.EntriesCountGet(ref count);
            Assert.Equal(2, count);
            Assert.Equal("d/data.bin", rec.ZIP.EntryNameGet(0, ref isDir));
            Assert.False(isDir);
            Assert.Equal("s.wav", rec.ZIP.EntryNameGet(1, ref isDir));
            rec.ZIP.EntryUncompressedSizeGet("d/data.bin", ref size);
            Assert.Equal(data.Length, size);
            rec.ZIP.IsProtected(ref hasPassword, ref hasEncryption);
            Assert.True(hasPassword && hasEncryption);

            var buf = new byte[size];
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToMemory("d/data.bin", "", buf, size));
            Assert.Equal(data, buf);
            Assert.Equal(E.ERR_INVALID_PASSWORD, rec.ZIP.EntryExtractToMemory("d/data.bin", "wrong", buf, size));
            string outDir = Path.Combine(dir, "out");
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToFile("d/data.bin", "", outDir, true));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(outDir, "d", "data.bin")));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToFile("s.wav", "", outDir, false));
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(Path.Combine(outDir, "s.wav")));

            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryRemove("d/data.bin"));
            rec.ZIP.Save();
            rec.ZIP.EntriesCountGet(ref count);
            Assert.Equal(1, count);
            Assert.Equal("s.wav", rec.ZIP.EntryNameGet(0, ref isDir));
            rec.ZIP.Close();
            rec.Dispose();
        }

        [Fact]
        public void ZipAnswersErrorsForMissingArchivesEntriesAndState()
        {
            string dir = TestSound.Dir(), zip = Path.Combine(dir, "t.zip");
            var rec = TestSound.NewRecorder();
            int count = 0;
            bool isDir = false, hasPassword = false, hasEncryption = true;
            Assert.Equal(E.ERR_INVALID_STATE, rec.ZIP.EntriesCountGet(ref count));
            Assert.Equal(E.ERR_INVALID_FILE, rec.ZIP.Open(Path.Combine(dir, "none.zip"), ""));

            // traditional PKWARE: a password but no strong encryption; the archive exists afterwards
            Assert.Equal(E.ERR_INVALID_PASSWORD, rec.ZIP.Create(zip, Z.ZIP_ENCRYPTION_TRAD_PKWARE, "", true));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Create(zip, Z.ZIP_ENCRYPTION_TRAD_PKWARE, "k", true));
            rec.ZIP.EntryAddFromMemory("x", new byte[] { 1, 2, 3 }, 3);
            rec.ZIP.Save();
            rec.ZIP.IsProtected(ref hasPassword, ref hasEncryption);
            Assert.True(hasPassword);
            Assert.False(hasEncryption);
            rec.ZIP.Close();
            Assert.Equal(E.ERR_ALREADY_EXISTS, rec.ZIP.Create(zip, Z.ZIP_ENCRYPTION_NONE, "", false));

            Assert.Equal(E.ERR_NOERROR, rec.ZIP.Open(zip, ""));
            var buf = new byte[3];
            Assert.Equal(E.ERR_INVALID_PASSWORD, rec.ZIP.EntryExtractToMemory("x", "", buf, 3));
            Assert.Equal(E.ERR_NOERROR, rec.ZIP.EntryExtractToMemory("x", "k", buf, 3));
            Assert.Equal(new byte[] { 1, 2, 3 }, buf);
            Assert.Equal(E.ERR_NOT_ENOUGH_MEMORY, rec.ZIP.EntryExtractToMemory("x", "k", buf, 2));
            Assert.Equal(E.ERR_NOT_FOUND, rec.ZIP.EntryExtractToMemory("y", "k", buf, 3));
            Assert.Equal(E.ERR_NOT_FOUND, rec.ZIP.EntryRemove("y"));
            Assert.Equal("", rec.ZIP.EntryNameGet(1, ref isDir));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.LastError);
            rec.ZIP.Close();
            rec.Dispose();
        }

        [Fact]
        public void DownloaderFetchesToFileAndMemoryAndQueuesWithoutParallelDownload()
        {
            string dir = TestSound.Dir();
            var rec = TestSound.NewRecorder();
            var ev = DownloaderEvents(rec);
            Func<int, bool> completed = id => ev.Any(x => x[0] == (int)D.EV_DOWNLOADER_SESSION_COMPLETED && x[1] == id);
            using (var http = new Http()) {
                byte[] a = Bytes(300000, 2), b = Bytes(1000, 3);
                http.Files["/a.bin"] = a;
                http.Files["/b.bin"] = b;
                rec.Downloader.Create(2000, 2000);
                int size = 0, sdk = -1;
                string msg = null;
                Assert.Equal(E.ERR_NOERROR, rec.Downloader.SessionDataSizeGet(http.Url + "a.bin", "", "", ref size, ref sdk, ref msg));
                Assert.Equal(a.Length, size);

                string dest = Path.Combine(dir, "a.bin");
                int s1 = rec.Downloader.SessionStartToFile(http.Url + "a.bin", "", "", dest, true);
                WaitFor(rec, () => completed(s1));
                Assert.Equal(a, File.ReadAllBytes(dest));
                Assert.Equal(dest, rec.Downloader.SessionPathnameGet(s1));
                Assert.Contains(ev, x => x[0] == (int)D.EV_DOWNLOADER_SESSION_PROGRESS && x[1] == s1);

                var mem = new char[b.Length / 2];
                int s2 = rec.Downloader.SessionStartToMemory(http.Url + "b.bin", "", "", mem, b.Length, false);
                WaitFor(rec, () => completed(s2));
                var got = new byte[b.Length];
                Buffer.BlockCopy(mem, 0, got, 0, b.Length);
                Assert.Equal(b, got);
                rec.Downloader.SessionStop(s2);

                // one at a time: the second session makes no progress before the first completes
                rec.Downloader.EnableParallelDownload(false);
                ev.Clear();
                int q1 = rec.Downloader.SessionStartToFile(http.Url + "slow", "", "", Path.Combine(dir, "q1"), false);
                int q2 = rec.Downloader.SessionStartToFile(http.Url + "b.bin", "", "", Path.Combine(dir, "q2"), false);
                WaitFor(rec, () => completed(q1) && completed(q2));
                Assert.True(ev.FindIndex(x => x[1] == q2 && x[0] == (int)D.EV_DOWNLOADER_SESSION_PROGRESS) >
                    ev.FindIndex(x => x[1] == q1 && x[0] == (int)D.EV_DOWNLOADER_SESSION_COMPLETED));
                Assert.Equal(b, File.ReadAllBytes(Path.Combine(dir, "q2")));
                rec.Downloader.Destroy();
            }
            rec.Dispose();
        }

        [Fact]
        public void DownloaderReportsUnreachableHostsMissingFilesAndLocalFailures()
        {
            string dir = TestSound.Dir();
            var rec = TestSound.NewRecorder();
            var ev = DownloaderEvents(rec);
            Func<int, int> failure = id => {
                WaitFor(rec, () => ev.Any(x => x[1] == id && x[0] == (int)D.EV_DOWNLOADER_SESSION_FAILED));
                return ev.Last(x => x[1] == id)[2];
            };
            using (var http = new Http()) {
                http.Files["/big"] = Bytes(5000, 4);
                rec.Downloader.Create(1000, 1000);
                int size = 0, sdk = 0;
                string msg = null;
                Assert.Equal(E.ERR_DOWNLOADER_FILE_NOT_FOUND, rec.Downloader.SessionDataSizeGet(http.Url + "none", "", "", ref size, ref sdk, ref msg));
                Assert.NotEqual("", msg);

                int id = rec.Downloader.SessionStartToFile("http://127.0.0.1:" + FreePort() + "/x", "", "", Path.Combine(dir, "x"), false);
                Assert.Equal((int)E.ERR_DOWNLOADER_URL_NOT_FOUND, failure(id));
                Assert.Equal(E.ERR_INVALID_STATE, rec.Downloader.SessionStop(id));

                var small = new char[100];
                int m = rec.Downloader.SessionStartToMemory(http.Url + "big", "", "", small, 200, false);
                Assert.Equal((int)E.ERR_DOWNLOADER_INVALID_MEMORY, failure(m));

                rec.Downloader.SetTimeouts(1000, 300);
                int st = rec.Downloader.SessionStartToFile(http.Url + "stall", "", "", Path.Combine(dir, "st"), false);
                var sw = Stopwatch.StartNew();
                Assert.Equal((int)E.ERR_DOWNLOADER_DATA_TIMEOUT, failure(st));
                Assert.InRange(sw.ElapsedMilliseconds, 250, 1200);

                Assert.Equal((int)E.ERR_DOWNLOADER_LOCAL_FILE_FAILURE,
                    rec.Downloader.SessionStartToFile(http.Url + "big", "", "", Path.Combine(dir, "no", "such", "f"), false));
                Assert.True(rec.Downloader.LastFileExceptionGet() > 0);
                rec.Downloader.Destroy();
            }
            rec.Dispose();
        }

        // a disc of two tracks: 0.5 s stereo at 44100 and 0.3 s mono at 22050
        static string Disc()
        {
            string cd = TestSound.Dir();
            TestSound.Sine(Path.Combine(cd, "01.wav"), 44100, 2, 0.5);
            TestSound.Sine(Path.Combine(cd, "02.wav"), 22050, 1, 0.3, 1000);
            File.WriteAllText(Path.Combine(cd, "notes.txt"), "not a track");
            Environment.SetEnvironmentVariable("ASR_STANDIN_CD", cd);
            return cd;
        }

        [Fact]
        public void CdDriveShowsTheTracksAndRipsOneWithRangeResampleAndNormalisation()
        {
            string cd = Disc(), dir = TestSound.Dir(), output = Path.Combine(dir, "rip.wav");
            try {
                var rec = TestSound.NewRecorder();
                var ev = Events(rec);
                Assert.Equal(1, rec.GetCdDriveCount());
                Assert.NotEqual("", rec.GetCdDriveDesc(0));
                Assert.Equal(enumCdStatus.CD_STATUS_READY, rec.GetCdStatus(0));
                Assert.Equal(2, rec.GetCdNumTracks(0));
                Assert.Equal(500, rec.GetCdTrackDurationMs(0, 0));
                Assert.Equal(300, rec.GetCdTrackDurationMs(0, 1));
                Assert.Equal(Path.Combine(cd, "02.wav"), rec.GetCdTrackPathname(0, 1));
                // tracks of 38 and 23 frames of 1/75 s from 150; CDDB id: digit sums of the start seconds (2, 2), whole seconds (0), 2 tracks
                Assert.Equal("2+96+BC+D3", rec.GetCdIdentification(0, enumCdIdCodes.CD_IDENTIF_MS));
                Assert.Equal("04000002", rec.GetCdIdentification(0, enumCdIdCodes.CD_IDENTIF_CDDB));

                int speed = 0;
                Assert.Equal(E.ERR_NOERROR, rec.CdDriveSpeedSet(0, 4));
                rec.CdDriveSpeedGet(0, ref speed);
                Assert.Equal(4, speed);
                rec.CdRippingSetRange(100, 400, enumScaleUnits.SCALE_MILLISECONDS);
                rec.CdRippingSetResampleParams(8000, 1, 8);
                rec.CdRippingNormalizationEnable(true, 100, 90, 100);
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingStart(0, 0, output));
                Assert.Equal(enumRecorderStates.RECORD_STATUS_CD_RIPPING, rec.Status);
                Assert.Equal(enumCdStatus.CD_STATUS_BUSY, rec.GetCdStatus(0));
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);

                var got = TestSound.Read(output);
                Assert.Equal(0x010000 | 0x0005, got.Format); // WAV, unsigned 8 bit
                Assert.Equal(8000, got.Rate);
                Assert.Equal(1, got.Channels);
                Assert.Equal(2400, got.Frames);
                Assert.InRange(got.Samples.Max(), 0.95f, 1f); // the 0.5 peak brought to full scale
                Assert.Equal(300, rec.RecordedSound.GetDuration());
                var kinds = ev.Select(e => e[0]).ToList();
                Assert.True(kinds.IndexOf((int)R.EV_CD_RIPPING_START) < kinds.IndexOf((int)R.EV_CD_RIPPING_PERC));
                Assert.Contains(ev, e => e[0] == (int)R.EV_CD_RIPPING_PERC && e[1] == 100);
                Assert.Contains(ev, e => e[0] == (int)R.EV_CD_RIPPING_SIZE && e[3] == new FileInfo(output).Length);
                Assert.Equal((int)R.EV_CD_RIPPING_STOP, kinds.Last());
                rec.CdDriveAutoSpeedSet(true);
                rec.Dispose();
            } finally { Environment.SetEnvironmentVariable("ASR_STANDIN_CD", null); }
        }

        [Fact]
        public void CdRippingAutomationWritesOneFileOrOneFileEachTrack()
        {
            string cd = Disc(), dir = TestSound.Dir(), single = Path.Combine(dir, "all.wav");
            try {
                var rec = TestSound.NewRecorder();
                var ev = Events(rec);
                // the ripping settings stay with the recorder index: back to the whole track as it is
                rec.CdRippingSetRange(0, 0, enumScaleUnits.SCALE_MILLISECONDS);
                rec.CdRippingSetResampleParams(0, 0, 0);
                rec.CdRippingNormalizationEnable(false, 0, 0, 0);
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingAutomationInit(0, true, 100, single));
                Assert.Equal(E.ERR_LIST_EMPTY, rec.CdRippingAutomationExec());
                rec.CdRippingAutomationTrackAdd(0, "");
                rec.CdRippingAutomationTrackAdd(1, "");
                Assert.Equal(E.ERR_NOERROR, rec.CdRippingAutomationExec());
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);
                var all = TestSound.Read(single);
                Assert.Equal(44100, all.Rate);
                Assert.Equal(2, all.Channels);
                Assert.Equal(22050 + 4410 + 13230, all.Frames);
                Assert.Equal(0f, all.Samples[(22050 + 100) * 2]); // in the silence between the tracks
                Assert.Equal((int)R.EV_CD_RIPPING_AUTOMATION_START, ev[0][0]);
                Assert.Contains(ev, e => e[0] == (int)R.EV_CD_RIPPING_AUTOMATION_TOTAL_PERC && e[1] == 100);
                Assert.Equal((int)R.EV_CD_RIPPING_AUTOMATION_STOP, ev.Last()[0]);

                // a read offset of 10 samples: each file starts 10 samples into its track
                rec.CdDriveReadOffsetSet(0, 10);
                rec.CdRippingAutomationInit(0, false, 0, "");
                rec.CdRippingAutomationTrackAdd(1, Path.Combine(dir, "t2.wav"));
                rec.CdRippingAutomationTrackAdd(0, Path.Combine(dir, "t1.wav"));
                rec.EncodeFormats.ForCdRipping = enumEncodingFormats.ENCODING_FORMAT_FLAC;
                rec.CdRippingAutomationExec();
                WaitFor(rec, () => rec.Status == enumRecorderStates.RECORD_STATUS_READY);
                rec.CdDriveReadOffsetSet(0, 0);
                var t1 = TestSound.Read(Path.Combine(dir, "t1.wav"));
                var src = TestSound.Read(Path.Combine(cd, "01.wav"));
                Assert.Equal(0x170000, t1.Format & 0xff0000); // the ForCdRipping format, whatever the name says
                Assert.Equal(22050, t1.Frames);
                Assert.Equal(src.Samples[20], t1.Samples[0], 3);
                Assert.Equal(6615, TestSound.Read(Path.Combine(dir, "t2.wav")).Frames);
                rec.Dispose();
            } finally { Environment.SetEnvironmentVariable("ASR_STANDIN_CD", null); }
        }

        [Fact]
        public void CdAnswersNoDiscBadTracksTrayAndUnreachableServers()
        {
            var rec = TestSound.NewRecorder();
            bool changed = false;
            rec.OnDeviceChange += () => changed = true;
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_REC_DEVICE_CHANGE);
            Assert.Equal(enumCdStatus.CD_STATUS_CLOSED, rec.GetCdStatus(0));
            Assert.Equal((short)E.ERR_CD_DRIVE_NOT_READY, rec.GetCdNumTracks(0));
            Assert.Equal(E.ERR_CD_DRIVE_NOT_READY, rec.CdRippingStart(0, 0, Path.Combine(TestSound.Dir(), "x.wav")));
            Assert.Equal("", rec.GetCdDriveDesc(1));
            Assert.Equal(E.ERR_INVALID_CD_DRIVE, rec.LastError);
            Assert.Equal(E.ERR_CDDB_CONNECTION_FAILURE, rec.CddbRequestServersList());
            Assert.Equal(E.ERR_INTERNET_UNAVAILABLE, rec.CdRequestAlbumInfo("a", "b", ""));

            rec.EnableCdMonitor(true);
            Disc();
            try {
                WaitFor(rec, () => changed, 2000);
                Assert.Equal(E.ERR_CD_INVALID_TRACK, rec.CdRippingStart(0, 2, "x.wav"));
                Assert.Equal((int)E.ERR_CD_INVALID_TRACK, rec.GetCdTrackDurationMs(0, 2));
                Assert.Equal(E.ERR_CDDB_CONNECTION_FAILURE, rec.CddbRequestAlbumInfo(0, 0));
                Assert.Equal("", rec.GetCdCoverPictureURL(0, enumCdCoverSizes.CD_COVER_SIZE_LARGE));
                Assert.Equal(E.ERR_CD_COVER_URL_NOT_AVAILABLE, rec.LastError);
                Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.CdDriveSpeedSet(0, 100));
                Assert.Equal(E.ERR_NOERROR, rec.PerformActionOnCd(0, enumCdActions.CD_ACTION_OPEN));
                Assert.Equal(enumCdStatus.CD_STATUS_OPEN, rec.GetCdStatus(0));
                Assert.Equal((short)E.ERR_CD_DRIVE_NOT_READY, rec.GetCdNumTracks(0));
                rec.PerformActionOnCd(0, enumCdActions.CD_ACTION_CLOSE);
                Assert.Equal(2, rec.GetCdNumTracks(0));
            } finally { Environment.SetEnvironmentVariable("ASR_STANDIN_CD", null); }
            rec.EnableCdMonitor(false);
            rec.Dispose();
        }

        [Fact]
        public void EncryptedSessionsAndFilesComeBackOnlyWithTheirKey()
        {
            string dir = TestSound.Dir(), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 44100, 2, 0.25);
            string enc = Path.Combine(dir, "s.enc"), enc2 = Path.Combine(dir, "f.enc"), output = Path.Combine(dir, "out.wav");
            var rec = TestSound.NewRecorder();
            Assert.Equal(E.ERR_NOERROR, rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav));
            rec.ConsoleWait(10);
            Assert.Equal(E.ERR_NOERROR, rec.EncryptCurrentSession(enc, "secret", true));
            Assert.Equal(0, rec.RecordedSound.GetDuration());
            Assert.Equal(E.ERR_NOERROR, rec.EncryptFile(wav, enc2, "other key", false));
            Assert.NotEqual(File.ReadAllBytes(wav), File.ReadAllBytes(enc2).Skip(12).ToArray());

            Assert.Equal(E.ERR_INVALID_ENCR_KEY, rec.StartFromFileEncrypted(output, enc, "secreT"));
            Assert.False(File.Exists(output));
            Assert.Equal(E.ERR_INVALID_FILE, rec.StartFromFileEncrypted(output, wav, "secret"));
            Assert.Equal(E.ERR_NOERROR, rec.StartFromFileEncrypted(output, enc, "secret"));
            rec.ConsoleWait(10);
            var src = TestSound.Read(wav);
            var got = TestSound.Read(output);
            Assert.Equal(src.Frames, got.Frames);
            Assert.Equal(src.Samples[1000], got.Samples[1000], 3);
            Assert.Equal(250, rec.RecordedSound.GetDuration());

            Assert.Equal(E.ERR_NOERROR, rec.StartFromFileEncrypted(output, enc2, "other key"));
            rec.ConsoleWait(10);
            Assert.Equal(src.Frames, TestSound.Read(output).Frames);
            rec.Dispose();
        }

        [Fact]
        public void FtpUploadsFilesAndTheRecordedSoundAndReportsFailures()
        {
            string dir = TestSound.Dir(), root = Path.Combine(dir, "ftp"), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 16000, 1, 0.25);
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            byte[] data = Bytes(200000, 5);
            File.WriteAllBytes(Path.Combine(dir, "data.bin"), data);
            var rec = TestSound.NewRecorder();
            var ev = Events(rec);
            Func<bool> over = () => ev.Any(e => e[0] == (int)R.EV_REC_SOUND_UPLOAD_PERC && (e[1] == 100 || e[2] != 0));
            Assert.Equal(E.ERR_INVALID_STATE, rec.RecordedSound.CancelUploadToFTP());
            using (var ftp = new Ftp(root)) {
                Assert.Equal(E.ERR_NOERROR, rec.RequestUploadFileToFTP(Path.Combine(dir, "data.bin"), "127.0.0.1", "", "", ftp.Port, true, "", "up.bin"));
                WaitFor(rec, over);
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(root, "up.bin")));

                rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav);
                ev.Clear();
                Assert.Equal(E.ERR_NOERROR, rec.RecordedSound.RequestUploadToFTP("127.0.0.1", "", "", ftp.Port, false, "/sub", "rec.wav"));
                WaitFor(rec, over);
                Assert.Equal(0, ev.Last()[2]);
                Assert.Equal(11025, TestSound.Read(Path.Combine(root, "sub", "rec.wav")).Frames);

                ev.Clear();
                rec.RecordedSound.RequestUploadToFTP("127.0.0.1", "", "", ftp.Port, true, "missing", "x.wav");
                WaitFor(rec, over);
                Assert.Equal((int)E.ERR_FTP_DIRECTORY_NOT_FOUND, ev.Last()[2]);
            }
            ev.Clear();
            rec.RecordedSound.RequestUploadToFTP("127.0.0.1", "", "", FreePort(), true, "", "x.wav");
            WaitFor(rec, over);
            Assert.Equal((int)E.ERR_FTP_CONNECTION_FAILED, ev.Last()[2]);
            rec.Dispose();
        }

        [Fact]
        public void UtilitiesFormatTimesAndVideoExtractionIsUnavailable()
        {
            string dir = TestSound.Dir(), wav = TestSound.Sine(Path.Combine(dir, "in.wav"), 8000, 1, 0.5);
            var rec = TestSound.NewRecorder();
            Assert.Equal("01:02:03.456", rec.FromMsToFormattedTime(3723456.7, true, true, ":", ".", 3));
            Assert.Equal("62-03,45", rec.FromMsToFormattedTime(3723456.7, false, true, "-", ",", 2));
            Assert.Equal("00h00h59", rec.FromMsToFormattedTime(59999, true, false, "h", ".", 1));
            Assert.Equal("", rec.FromMsToFormattedTime(1000, true, true, ":", ".", 4));
            Assert.Equal(E.ERR_VALUE_OUT_OF_RANGE, rec.LastError);

            rec.StartFromFile(Path.Combine(dir, "conv.wav"), wav);
            rec.ConsoleWait(10);
            Assert.Equal("00:00.500", rec.RecordedSound.DurationStringGet(false, true, ":", ".", 3));

            Assert.Equal(E.ERR_INVALID_FILE, rec.SetFolderForTempFiles(Path.Combine(dir, "none")));
            Assert.Equal(E.ERR_NOERROR, rec.SetFolderForTempFiles(dir));
            Assert.Equal(E.ERR_NOERROR, rec.EncryptCurrentSession(Path.Combine(dir, "s.enc"), "k", false));
            rec.SetFolderForTempFiles("/tmp");

            Assert.Equal(E.ERR_INVALID_FILE, rec.ExtractAudioFromVideoFile(Path.Combine(dir, "o.wav"), Path.Combine(dir, "none.mp4")));
            Assert.Equal(E.ERR_FFDSHOW_NOT_AVAILABLE, rec.ExtractAudioFromVideoFile(Path.Combine(dir, "o.wav"), wav));
            Assert.Equal(E.ERR_INVALID_STATE, rec.ExtractAudioAbort());
            rec.Dispose();
        }

        // answers the dialog that will open: picks a filter, types a pathname and presses Open or Save
        static void AnswerDialog(int filter, string path)
        {
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) => {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null) return;
                t.Stop();
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                var combos = all(form).Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().ToList();
                combos[0].SelectedIndex = filter - 1;
                combos[1].Text = path;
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
            Assert.Equal(wav, rec.CommonDialogShowOpen("Open", dir, "Wav|*.wav|All|*.*|", ref filter));
            Assert.Equal(2, filter);
            Assert.Equal(dir, rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_PATH));
            Assert.Equal("in", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT));
            Assert.Equal("wav", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_EXT));
            AnswerDialog(1, Path.Combine(dir, "out.flac"));
            Assert.Equal(Path.Combine(dir, "out.flac"), rec.CommonDialogShowSave("Save", dir, "Flac|*.flac", ref filter));
            Assert.Equal("out.flac", rec.CommonDialogGetInfoFromLastSave(enumCommonDialogInfo.COMMON_DLG_FILENAME));
            Assert.Equal("1", rec.CommonDialogGetInfoFromLastSave(enumCommonDialogInfo.COMMON_DLG_FILTER_INDEX));
            Assert.Equal("in", rec.CommonDialogGetInfoFromLastOpen(enumCommonDialogInfo.COMMON_DLG_FILENAME_NOEXT));
            rec.Dispose();
        }
    }
}
