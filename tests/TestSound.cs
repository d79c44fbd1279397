using System;
using System.IO;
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

        public static AudioSoundRecorderApiObj NewRecorder()
        {
            var rec = new AudioSoundRecorderApiObj();
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.InitRecordingSystem());
            return rec;
        }
    }
}
