/*
 * Checks that a second InitRecordingSystem call fails with ERR_ALREADY_INITIALIZED, which also
 * becomes LastError, while the recorder keeps its engine version and ready status.
 */
using AudioSoundRecorderApi;
using Xunit;

namespace AudioSoundRecorderApi.Tests
{
    public class SetupTests
    {
        [Fact]
        public void InitTwiceAnswersAlreadyInitializedAndEngineVersionReachesTheCaller()
        {
            var rec = new AudioSoundRecorderApiObj();
            Assert.Equal(enumErrorCodes.ERR_NOERROR, rec.InitRecordingSystem());
            // The repeated call leaves the first setup standing: the status read afterwards is
            // still ready.
            Assert.Equal(enumErrorCodes.ERR_ALREADY_INITIALIZED, rec.InitRecordingSystem());
            Assert.Equal(enumErrorCodes.ERR_ALREADY_INITIALIZED, rec.LastError);
            Assert.Equal("7.3.0.1", rec.GetEngineVersion());
            Assert.Equal(enumRecorderStates.RECORD_STATUS_READY, rec.Status);
            Assert.Equal(enumErrorCodes.ERR_UNAVAIL_EDITION, rec.EnableFeature(1, 12345)); // the licence is always refused
            rec.Dispose();
        }
    }
}
