using System;
using System.IO;
using AudioSoundRecorderApi;

// Converts a sound file into another file and format, e.g.: Example.exe song.wav song.flac ENCODING_FORMAT_FLAC
static class Example
{
    static int Main(string[] args)
    {
        if (args.Length != 3) {
            Console.Error.WriteLine("usage: Example.exe INPUT OUTPUT FORMAT, FORMAT one of " + string.Join(", ", Enum.GetNames(typeof(enumEncodingFormats))));
            return 2;
        }
        string name = args[2].ToUpperInvariant();
        if (!Enum.IsDefined(typeof(enumEncodingFormats), name)) name = "ENCODING_FORMAT_" + name; // FLAC for ENCODING_FORMAT_FLAC
        if (!Enum.IsDefined(typeof(enumEncodingFormats), name)) {
            Console.Error.WriteLine("unknown format: " + args[2]);
            return 2;
        }

        var recorder = new AudioSoundRecorderApiObj();
        enumErrorCodes err = recorder.InitRecordingSystem();
        if (err == enumErrorCodes.ERR_NOERROR) {
            recorder.EncodeFormats.ForRecording = (enumEncodingFormats)Enum.Parse(typeof(enumEncodingFormats), name);
            recorder.EncodeFormats.ResampleMode = enumResampleModes.RESAMPLE_MODE_NATIVE_FORMAT; // keeps the input's rate and channels
            err = recorder.StartFromFile(Path.GetFullPath(args[1]), Path.GetFullPath(args[0]));
        }
        // the engine converts while the recorder waits; it is ready again when the output is written
        while (err == enumErrorCodes.ERR_NOERROR && recorder.Status != enumRecorderStates.RECORD_STATUS_READY)
            recorder.ConsoleWait(50);

        if (err == enumErrorCodes.ERR_NOERROR)
            Console.WriteLine("{0}: {1:0.000} s", args[1], recorder.RecordedSound.GetDuration() / 1000.0);
        else
            Console.Error.WriteLine("conversion failed: " + err);
        recorder.Dispose();
        return err == enumErrorCodes.ERR_NOERROR ? 0 : 1;
    }
}
