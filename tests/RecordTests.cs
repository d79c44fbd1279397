using System.IO;
using Xunit;

namespace AudioSoundRecorderApi.Tests
{
    public class RecordTests
    {
        [Fact]
        public void StartFromFileConvertsToTheChosenFormat()
        {
            string dir = TestSound.Dir();
            string input = TestSound.Sine(Path.Combine(dir, "in.wav"), 22050, 2, 0.5);
            string output = Path.Combine(dir, "out.flac");
            var rec = TestSound.NewRecorder();
            rec.EncodeFormats.ForRecording = enumEncodingFormats.ENCODING_FORMAT_FLAC;

            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.StartFromFile(output, input));
            rec.ConsoleWait(10);

            var got = TestSound.Read(output);
            Assert.Equal(0x170000, got.Format & 0xff0000);
            Assert.Equal(2, got.Channels);
            Assert.Equal(44100, got.Rate);
            Assert.Equal(22050, got.Frames);
            Assert.Equal(500, rec.RecordedSound.GetDuration());
            rec.Dispose();
        }
    }
}
