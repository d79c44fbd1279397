using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Xunit;

// the engine stand-in keeps global state: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioSoundRecorderApi.Tests
{
    // makes the sound the tests start from, and reads back what the library wrote, through libsndfile
    internal static class TestSound
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SF_INFO { public long frames; public int samplerate; public int channels; public int format; public int sections; public int seekable; }

        [DllImport("libsndfile.so.1")] private static extern IntPtr sf_open(string path, int mode, ref SF_INFO info);
        [DllImport("libsndfile.so.1")] private static extern long sf_readf_float(IntPtr f, [Out] float[] buffer, long frames);
        [DllImport("libsndfile.so.1")] private static extern long sf_writef_float(IntPtr f, float[] buffer, long frames);
        [DllImport("libsndfile.so.1")] private static extern IntPtr sf_get_string(IntPtr f, int type);
        [DllImport("libsndfile.so.1")] private static extern int sf_close(IntPtr f);

        public class Info
        {
            public int Rate;
            public int Channels;
            public long Frames;
            public int Format;
            public float[] Samples;
        }

        public static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "asr-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // a sine of the given frequency (left) and twice it (right), at half scale, as 16-bit WAV
        public static string Sine(string path, int rate, int channels, double seconds, double freq = 440)
        {
            long frames = (long)(rate * seconds);
            var samples = new float[frames * channels];
            for (long i = 0; i < frames; i++)
                for (int c = 0; c < channels; c++)
                    samples[i * channels + c] = (float)(0.5 * Math.Sin(2 * Math.PI * freq * (c + 1) * i / rate));
            Write(path, rate, channels, samples);
            return path;
        }

        public static void Write(string path, int rate, int channels, float[] samples)
        {
            var info = new SF_INFO { samplerate = rate, channels = channels, format = 0x010000 | 0x0002 };
            IntPtr f = sf_open(path, 0x20, ref info);
            Assert.NotEqual(IntPtr.Zero, f);
            sf_writef_float(f, samples, samples.Length / channels);
            sf_close(f);
        }

        public static Info Read(string path)
        {
            var info = new SF_INFO();
            IntPtr f = sf_open(path, 0x10, ref info);
            Assert.True(f != IntPtr.Zero, "libsndfile can't read " + path);
            var samples = new float[info.frames * info.channels];
            long got = sf_readf_float(f, samples, info.frames);
            sf_close(f);
            return new Info { Rate = info.samplerate, Channels = info.channels, Frames = got, Format = info.format, Samples = samples };
        }

        // a file's text tags by libsndfile's SF_STR_* numbers
        public static string[] Tags(string path, params int[] types)
        {
            var info = new SF_INFO();
            IntPtr f = sf_open(path, 0x10, ref info);
            Assert.NotEqual(IntPtr.Zero, f);
            var tags = Array.ConvertAll(types, t => Marshal.PtrToStringAnsi(sf_get_string(f, t)));
            sf_close(f);
            return tags;
        }

        public static AudioSoundRecorderApiObj NewRecorder()
        {
            var rec = new AudioSoundRecorderApiObj();
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.InitRecordingSystem());
            return rec;
        }

        // a recorder whose recorded sound is the given samples, converted from a WAV file in its native format
        public static AudioSoundRecorderApiObj Recorded(string dir, int rate, int channels, float[] samples)
        {
            string input = Path.Combine(dir, "in.wav");
            Write(input, rate, channels, samples);
            var rec = NewRecorder();
            rec.EncodeFormats.ResampleMode = enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT;
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.StartFromFile(Path.Combine(dir, "rec.wav"), input));
            return rec;
        }

        // the recorder events: event, nData1, nData2 and the 64-bit nData3
        public static List<(enumRecorderEvents e, int d1, int d2, long d3)> Events(AudioSoundRecorderApiObj rec)
        {
            var list = new List<(enumRecorderEvents, int, int, long)>();
            rec.OnRecorderEvents += (e, d1, d2, h3, l3, h4, l4) => list.Add((e, d1, d2, ((long)h3 << 32) | (uint)l3));
            rec.COMEventEnable(enumEventTypesRec.EVENT_TYPE_RECORDER);
            return list;
        }

        public static int FreePort()
        {
            var t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return port;
        }
    }

    // serves byte arrays by path; anything else is 404
    internal sealed class Http : IDisposable
    {
        readonly HttpListener l = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;

        public Http()
        {
            Url = "http://127.0.0.1:" + TestSound.FreePort() + "/";
            l.Prefixes.Add(Url);
            l.Start();
            l.BeginGetContext(Serve, null);
        }

        void Serve(IAsyncResult ar)
        {
            HttpListenerContext c;
            try { c = l.EndGetContext(ar); l.BeginGetContext(Serve, null); } catch { return; }
            if (Files.TryGetValue(c.Request.Url.AbsolutePath, out byte[] b)) {
                c.Response.ContentLength64 = b.Length;
                if (c.Request.HttpMethod != "HEAD") c.Response.OutputStream.Write(b, 0, b.Length);
            } else c.Response.StatusCode = 404;
            c.Response.Close();
        }

        public void Dispose() { l.Close(); }
    }
}
