using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// This COM-visible wrapper drives the recorded session of one recorder, chosen by
    /// m_recorder.m_nRecorderIndex. Nearly every method stores its result in m_recorder.m_errorLast
    /// before returning it, so a COM client that ignores return values can still read the last
    /// error.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5AA8E731-116E-4C92-AE67-5DACB1EEC56F")]
    [ProgId("AudioSoundRecorderApi.RecordedSoundMan")]
    [ComVisible(true)]
    public class RecordedSoundMan : IRecordedSoundMan
    {
        /// <summary>
        /// Only Init assigns this. Every method dereferences it, so calls made before Init throw
        /// NullReferenceException.
        /// </summary>
        AudioSoundRecorderApiObj m_recorder = null;

        public RecordedSoundMan()
        {
        }
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            this.m_recorder = sender;
        }

        /// <summary>
        /// Start playback of all recorded session. Method returns immediately, so playback continue asynchronously. Playback can be stopped by function " Stop", completed once the playback session is ended.If the playback session is already started, the function do nothing.
        /// </summary>
        public enumErrorCodes Play()
        {
            // The native int result is cast straight onto enumErrorCodes. The recorder is chosen
            // only by m_nRecorderIndex read at call time, so this object acts on whatever index
            // its recorder holds then.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlay(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Start playback of all recorded session from a defined position to another, both expressed in milliseconds. Method returns immediately, so playback continue asynchronously. Playback can be stopped by function "Stop".
        /// </summary>
        /// <param name="nStartPosition">Time in millisecond from which playback must start.</param>
        /// <param name="nEndPosition">Time in millisecond forwhich playback must continue. If less the one (-1), playback will be ended when an end is found in the recorded data.</param>
        public enumErrorCodes PlayRange(int nStartPosition, int nEndPosition)
        {
            // Both positions are in milliseconds and are passed on unchanged; this method does no
            // range check.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlayFromTo(m_recorder.m_nRecorderIndex, nStartPosition, nEndPosition);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Put in pause a recorder.
        /// </summary>
        public enumErrorCodes Pause()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPause(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Resume a recorder put in pause by function "Pause".
        /// </summary>
        public enumErrorCodes Resume()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundResume(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Stop playback operation, either recording or exporting.
        /// </summary>
        public enumErrorCodes Stop()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundStop(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Provides pointer to the PCM memory holding the recorder session: uses this functionit you need to interface directly your recorder with the component buffers, without exporting to file.
        /// Attention: the component must be inactive to be sure the memory is stable and not changing; the recorder should be either in "Idle", "Recording finished" or "Playback Finished" mode.
        /// </summary>
        /// <returns>Pointer to the memory address. If negative, an error form enumErrorCodes enumaration has occurred.</returns>
        public Int64 GetMemoryPtr()
        {
            Int64 lResult = m_recorder.DJ.RecordedSoundGetMemoryPtr(m_recorder.m_nRecorderIndex);
            // One 64-bit result carries either the address or a negative error code, and its sign
            // decides which. Zero or above is returned as the value and clears m_errorLast to
            // ERR_NOERROR.
            if (lResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return lResult;
            }
            else
            {
                // Error codes fit in int, so the value is narrowed before becoming an enum. The
                // error branch returns that same code widened back to Int64, so callers compare it
                // against enumErrorCodes unchanged.
                m_recorder.m_errorLast = (enumErrorCodes)((int)lResult);
                return (int)m_recorder.m_errorLast;
            }
        }
        /// <summary>
        /// This is the 32 bits equivalent of GetMemoryPtr to allow macros command usage.
        /// </summary>
        public System.Int32 GetMemoryPtr32()
        {
            // This follows the same sign convention as GetMemoryPtr, but the whole result is
            // handled as Int32 for callers limited to 32-bit values.
            int nResult = (int)m_recorder.DJ.RecordedSoundGetMemoryPtr(m_recorder.m_nRecorderIndex);
            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nResult;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                return (int)m_recorder.m_errorLast;
            }
        }

        /// <summary>
        /// Provide the size in byte of the memory allocated by the audio recorder.
        /// </summary>
        /// <returns>Size of the recorder memory in byte; if value is negative an error form "enumErrorCodes" occurred.</returns>
        public System.Int64 GetMemorySize()
        {
            // A non-negative result is the size in bytes. A negative one is an error code, which
            // is also stored in m_errorLast.
            Int64 lResult = m_recorder.DJ.RecordedSoundGetMemorySize(m_recorder.m_nRecorderIndex);
            if (lResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return lResult;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)((int)lResult);
                return (int)m_recorder.m_errorLast;
            }
        }
        /// <summary>
        /// This is the 32 bits equivalent to GetMemorySize to allow macros command usage.
        /// </summary>
        public System.Int32 GetMemorySize32()
        {
            // This follows the same sign convention as GetMemorySize, handled as Int32.
            int nResult = (int)m_recorder.DJ.RecordedSoundGetMemorySize(m_recorder.m_nRecorderIndex);
            if (nResult >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nResult;
            }
            else
            {
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
                return (int)m_recorder.m_errorLast;
            }
        }

        /// <summary>
        /// Save the PCM recorded session to a file; if an empty string, an empty file will be created.
        /// </summary>
        /// <param name="strPathname">Path and filename of the file to be created.</param>
        public enumErrorCodes SaveToFile(string strPathname)
        {
            // The pathname is normalised with the flag true before the native save. An empty
            // string still reaches the native call.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);

            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundSaveMemory(m_recorder.m_nRecorderIndex, strPathname);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Release the memory resource allocated for the recorder.
        /// </summary>
        public enumErrorCodes FreeMemory()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundFreeMemory(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// This function allow to remove from the recording everything except what is between the specified start and end position; this is useful to remove blank heading or tailing before a request to export to file.
        /// </summary>
        /// <param name="nStartPosition">Time position in millisecond form which the reduction to range must start.</param>
        /// <param name="nEndPosition">Time position in millisecond until which the reduction to range must last.</param>
        public enumErrorCodes RequestReduceToRange(int nStartPosition, int nEndPosition)
        {
            // Positions are passed unchanged in milliseconds, and no ordering or range check is
            // made here.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestKeepRange(m_recorder.m_nRecorderIndex, nStartPosition, nEndPosition);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Return the duration of the recorded sound in milliseconds upon limit of signed 32 bits integer (around 596 hours).
        /// </summary>
        public Int32 GetDuration()
        {
            // A negative duration is an error code, which is stored and returned as is. Sessions
            // longer than Int32.MaxValue milliseconds (2,147,483,647 ms, about 596.5 hours) need
            // GetDuration64.
            int nDuration = m_recorder.DJ.RecordedSoundGetDuration(m_recorder.m_nRecorderIndex);
            if (nDuration >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nDuration;
            }
            else
            {
                // error
                m_recorder.m_errorLast = (enumErrorCodes)nDuration;
                return (int)m_recorder.m_errorLast;
            }
        }

        /// <summary>
        /// Return the duration of the recorded sound in milliseconds upon limit of signed 64 bits integer.
        /// </summary>
        public Int64 GetDuration64()
        {
            // The same sign convention applies here in 64 bits. On error the int code is widened
            // back to Int64, so its numeric value still matches enumErrorCodes.
            Int64 nDuration = m_recorder.DJ.RecordedSoundGetDuration64(m_recorder.m_nRecorderIndex);
            if (nDuration >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nDuration;
            }
            else
            {
                // error
                m_recorder.m_errorLast = (enumErrorCodes)nDuration;
                return (int)m_recorder.m_errorLast;
            }
        }

        /// <summary>
        /// This function allow to remove from the recording one piece of audio of the specified block position expressed in millisecond.
        /// </summary>
        /// <param name="nStartPosition">Time position in millisecond form which the delete of material must start.</param>
        /// <param name="nEndPosition">Time position in millisecond until which the delete of material must last.</param>
        public enumErrorCodes RequestDeleteRange(int nStartPosition, int nEndPosition)
        {
            // Positions are passed unchanged in milliseconds, and no ordering or range check is
            // made here.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestDeleteRange(m_recorder.m_nRecorderIndex, nStartPosition, nEndPosition);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// This function insert a block of silence in the given position of the audio sequence, inecessary the length has to be given in millisecond too.
        /// </summary>
        /// <param name="nStartPosition">Time position in millisecond form where the silence has to be inserted.</param>
        /// <param name="nSilenceLength">Duration in millisecond of the silence to be inserted.</param>
        public enumErrorCodes RequestInsertSilence(int nStartPosition, int nSilenceLength)
        {
            // The start position and silence length are both in milliseconds and are forwarded
            // unchanged.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestInsertSilence(m_recorder.m_nRecorderIndex, nStartPosition, nSilenceLength);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// This function copy a range of recorded sound to the clipboard (windows internal buffer), expressed in milliseconds.
        /// </summary>
        /// <param name="nStartPosition">Time in millisecond from which copy to clipboard must start.</param>
        /// <param name="nEndPosition">Time in millisecond forwhich copy to clipboard must continue.</param>
        public enumErrorCodes CopyRangeToClipboard(int nStartPosition, int nEndPosition)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundCopyRangeToClipboard(m_recorder.m_nRecorderIndex, nStartPosition, nEndPosition);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Ask to re-encode the PCM data in a file with a codec at the given frequency and number of channels (mono/stereo).
        /// 
        /// </summary>
        /// <param name="nFrequency">Sampling frequency (i.e. 16000/22050/32000/44100/48000 if using RECORDER_ENCODE_ALAW or RECORDER_ENCODE_ULAW file format)</param>
        /// <param name="nChannels">Channels in the output encoding format (usually 1 for mono or 2 for stereo)</param>
        /// <param name="nBitsPerSample">Bits per sample in the output encoding format; at present 16 bits are always used</param>
        /// <param name="nStartPosition">Time position in millisecond from which exporting must start</param>
        /// <param name="nEndPosition">Time position in millisecond until which exporting must last</param>
        /// <param name="strPathname">Path and filename of the file to be created</param>
        public enumErrorCodes RequestExportToFile(System.Int32 nFrequency, System.Int32 nChannels, System.Int32 nBitsPerSample, System.Int32 nStartPosition, System.Int32 nEndPosition, string strPathname)
        {
            // The pathname passes through CheckUnicodePathname with true before anything is sent,
            // the same as in SaveToFile.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, true);
            // before exporting, we need to send the recording parameters to the destination
            this.m_recorder.SendRecordingParameters();

            // The encoding format comes from EncodeFormats.m_nForExporting, not from a parameter,
            // so it has to be set before this call. It is narrowed to short for the native
            // signature.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RequestExportToFile(m_recorder.m_nRecorderIndex, nFrequency, nChannels, 16, (short)this.m_recorder.EncodeFormats.m_nForExporting, nStartPosition, nEndPosition, strPathname);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Cancel an export operation in progress.
        /// </summary>
        public enumErrorCodes CancelExportToFile()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecorderCancelExportToFile(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Move the position cursor inside playback session at the specifued millisecond position or alternatively at the specified percentage of the length; this function does not change the playback status.
        /// </summary>
        /// <param name="nPosition">Position at which the recorder will move in millisecond or percentage using 100 scale</param>
        /// <param name="nScaleUnits">Scale on which the value is based</param> 
        public enumErrorCodes SeekPlayPosition(int nPosition, enumScaleUnits nScaleUnits)
        {
            // The scale enum is narrowed to short. Depending on it, nPosition is read either as
            // milliseconds or as a 0 to 100 percentage.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundSeek(m_recorder.m_nRecorderIndex, nPosition, (short)nScaleUnits);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Return the position in milliseconds at which the recorder is playing during a playback operation.
        /// </summary>
        public Int32 GetPlaybackPosition()
        {
            // Position queries pass the recorder index plus 1000, while the RecordedSound calls
            // pass the plain index. SetRewindOnEndOfPlayback uses the same offset, so the two must
            // change together.
            int nCursorPosition = m_recorder.DJ.GetCurrentPos((short)(m_recorder.m_nRecorderIndex + 1000));
            if (nCursorPosition >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                return nCursorPosition;
            }
            else
            {
                // error
                m_recorder.m_errorLast = (enumErrorCodes)nCursorPosition;
                return (int)m_recorder.m_errorLast;
            }
        }

        #region FTP upload management

        /// <summary>
        /// Start an upload of the recording to the specified FTP account.
        /// </summary>
        /// <param name="strHost">IP address or host name of the sever which must receive the file.</param>
        /// <param name="strUsername">Username of the FTP account on the destination server.</param>
        /// <param name="strPassword">Password of the FTP account on the destination server.</param>
        /// <param name="nPort">Open port for communication of the destination server.</param>
        /// <param name="bPassiveMode">Flag to use passive (TRUE) or alctive (FALSE) mode for FTP transfer.</param>
        /// <param name="strDirectory">Specific folder on destination server to receive the file; use empty string, if not to be used.</param>
        /// <param name="strFilename">Specific filename on destination server to receive the file; use empty string, by default the file it el uploaded with the name of the source.</param>
        public enumErrorCodes RequestUploadToFTP(string strHost, string strUsername, string strPassword, int nPort, bool bPassiveMode, string strDirectory, string strFilename)
        {
            // The credentials and target are forwarded as given, and this object keeps none of
            // them after the call.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RequestUploadToFTP(m_recorder.m_nRecorderIndex, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory, strFilename);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Cancel an upload to FTP in progress.
        /// </summary>
        public enumErrorCodes CancelUploadToFTP()
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.CancelUploadToFTP(m_recorder.m_nRecorderIndex);
            return m_recorder.m_errorLast;
        }
        #endregion

        #region WAV rec mode management

        /// <summary>
        /// Shrink and complete the ongoing recording session up to the specified position. After a call to this function, the recording session is ceased and file is properly closed.
        /// </summary>
        /// <param name="nFinalPosition">Time position in millisecond where the recording session must be complete and file closed.</param>
        public enumErrorCodes RewindWavRecPosition(int nFinalPosition)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ReduceWavRecSessionLength(m_recorder.m_nRecorderIndex, nFinalPosition);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Enable the feature to rewind automatically the position at the end of a playback operation.
        /// </summary>
        /// <param name="bRewind">Enable or disable (TRUE/FALSE) automatic rewind at end of playback</param>
        public void SetRewindOnEndOfPlayback(bool bRewind)
        {
            // Unlike the other methods, this returns nothing and leaves m_errorLast unchanged. It
            // uses the same index offset of 1000 as the position queries.
            m_recorder.DJ.SetRewindOnEOF((short)(m_recorder.m_nRecorderIndex + 1000), bRewind);
        }
        #endregion

        #region localisation support

        /// <summary>
        /// Return the formatted position time of the player during a playback operation using a string in normal or long form.
        /// </summary>
        /// <param name="bShowHour">Flag to indicate (TRUE/FALSE) if the hours part must be shown.</param>
        /// <param name="bShowMs">Flag to indicate (TRUE/FALSE) if the milliseconds part must be shown.</param>
        /// <param name="strHourSeparator">Multiple characters separator symbol to be used for hour.</param>
        /// <param name="strMsSeparator">Multiple characters separator symbol to be used for millisecond.</param>
        /// <param name="nNumberOfMsDigits">Number of digit for millisecond; valid value are 1,2 or 3.</param>

        public string PositionStringGet(bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits)
        {
            // The length 64 is also passed to the native call as the buffer capacity, so both must
            // change together.
            char[] chFormattedTime = new char[64];
            int nCursorPosition = m_recorder.DJ.GetCurrentPos((short)(m_recorder.m_nRecorderIndex + 1000));
            if (nCursorPosition >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                m_recorder.DJ.GetFormattedTimeFloat(nCursorPosition, chFormattedTime, 64, bShowHour, bShowMs, strHourSeparator, strMsSeparator, (short)nNumberOfMsDigits);
                string strFormattedTime = new string(chFormattedTime);
                // Slots the native call leaves untouched stay '\0' from allocation. Trailing nulls
                // are therefore stripped first, then surrounding whitespace; without TrimEnd the
                // string would always be 64 characters long.
                strFormattedTime = strFormattedTime.TrimEnd('\0').Trim();
                return strFormattedTime;
            }
            else
            {
                // error
                m_recorder.m_errorLast = (enumErrorCodes)nCursorPosition;
                // On error the caller gets an empty string, and the negative position is kept in
                // m_errorLast as the error code.
                return "";
            }
        }


        /// <summary>
        /// Return the formatted duration time of the recording using a string in normal or long form.
        /// </summary>
        /// <param name="bShowHour">Flag to indicate (TRUE/FALSE) if the hours part must be shown.</param>
        /// <param name="bShowMs">Flag to indicate (TRUE/FALSE) if the milliseconds part must be shown.</param>
        /// <param name="strHourSeparator">Multiple characters separator symbol to be used for hour.</param>
        /// <param name="strMsSeparator">Multiple characters separator symbol to be used for millisecond.</param>
        /// <param name="nNumberOfMsDigits">Number of digit for millisecond; valid value are 1,2 or 3.</param>
        public string DurationStringGet(bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits)
        {
            char[] chFormattedTime = new char[64];
            // This uses the 32-bit duration, so a negative value is treated as an error and yields
            // an empty string. The buffer and trimming rules match PositionStringGet.
            int nDuration = m_recorder.DJ.RecordedSoundGetDuration(m_recorder.m_nRecorderIndex);
            if (nDuration >= 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                m_recorder.DJ.GetFormattedTimeFloat(nDuration, chFormattedTime, 64, bShowHour, bShowMs, strHourSeparator, strMsSeparator, (short)nNumberOfMsDigits);
                string strFormattedTime = new string(chFormattedTime);
                // trim end
                strFormattedTime = strFormattedTime.TrimEnd('\0').Trim();
                return strFormattedTime;
            }
            else
            {
                // error
                m_recorder.m_errorLast = (enumErrorCodes)nDuration;
                return "";
            }
        }
        #endregion

        #region recording editing management

        /// <summary>
        /// Request to trim blank initial and final of a recording
        /// </summary>
        /// <param name="nSilenceThreshold">Silence threshold: valid values is a percentage between 0 and 100: a value of 0 function will only cut away complete a 100% silence part, a 100% value will cut away a part with a volume of 1 which at this time is hardly perceptible</param>
        public enumErrorCodes TrimSilence(short nSilenceThreshold)
        {
            // The threshold is forwarded unchanged as a short, so any bounds check happens outside
            // this method.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestTrimSilence(m_recorder.m_nRecorderIndex, nSilenceThreshold);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Request to trim blank initial and final range of a recording with enhanced features: it uses a threshold for the initial trim and a different one for the final trim.
        /// </summary>
        public enumErrorCodes TrimSilenceEnhanced(short nSilenceThresholdInitial, short nSilenceThresholdFinal)
        {
            // The initial and final thresholds are separate arguments in that order; swapping them
            // trims the wrong end with the wrong value.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestTrimSilenceEnh(m_recorder.m_nRecorderIndex, nSilenceThresholdInitial, nSilenceThresholdFinal);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// This function apply a specified filter to the defined range of the recorder content; the operation is synchronous for small range and becomes asynchronous for large one: in this case it "will return immediately and perform the task on a background thread while you continue to do more work on the main thread" (cited from .net 4.0 documentation).
        /// </summary>
        /// <param name="nStartPosition">Time position in millisecond form which the filter must start.</param>
        /// <param name="nEndPosition">Time position in millisecond until which the filter must last. If equal to "-1", filter will last until the content end.</param>
        /// <param name="nFilterName">Filter name to be used: valid values range from SimpleLowPassFilter to ParametricFilter and they are defined by the ENUM_FILTER_NAMES enumeration; any value above will be considered as ParametricFilter.</param>
        /// <param name="nFilterType">Filter type to be used: valid values range from LOW_PASS_FILTER_TYPE to BAND_PASS_FILTER_TYPE and they are defined by the ENUM_FILTER_TYPES enumeration.</param>
        /// <param name="fFrequency1">First cut frequency in Hz; valid value range from 10 to 1000.</param>
        /// <param name="fFrequency2">Second cut frequency in Hz, only needed for band filters; valid value range from 10 to 1000.</param>
        /// <param name="fGain">Gain signed percentage to be applied to the audio signal after the filtering (only on flat filters): a gain of -100% will apply a valued 0.00 that means silence; positive percentage will apply higher / lower layers till 127%, higher value will be rounded down to 127% because of a restriction in VoIP internal. The gain value is kept in percentage for compatibility with older versions, in future releases will be stored.</param>
        /// <param name="fTransitionTime">Transition frequency bandwidth in Hz: this parameter represent the frequency bandwidth where the operation is applied on the signal, below and above that on gain will be maintained at 100%; on the limit of the transition band iun both down and up direction, the filter will deeply change the frequence response following the kind of filter choosed. Set to zero if you want to have closer to a brick wall filter, clearing completely the original frequencies; values above 0 will maintain higher sound of the filtered signal, like a mix between the original and filtered one.</param>
        public enumErrorCodes FilterApply(int nStartPosition,
                            int nEndPosition,
                            enumFilterNames nFilterName,
                            enumFilterTypes nFilterType,
                            float fFrequency1,
                            float fFrequency2,
                            float fGain,
                            float fTransitionTime)
        {
            // The gain arrives as a percentage, but the native call takes it divided by 100. For
            // example, -100 becomes -1.0, 50 becomes 0.5 and 127 becomes 1.27. Filter name and
            // type are narrowed to Int16 to fit the native signature.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundRequestApplyFilter(
                                m_recorder.m_nRecorderIndex,
                                nStartPosition,
                                nEndPosition,
                                (Int16)nFilterName,
                                (Int16)nFilterType,
                                fFrequency1,
                                fFrequency2,
                                fGain / 100,
                                fTransitionTime); // transition bandwidth
            return m_recorder.m_errorLast;
        }
        #endregion recording editing management

        #region zip bundle management

        /// <summary>
        /// This function add a recorded PCM session to a previously created ZIP container which must have been opened by calling RequestCreateZipFile().
        /// </summary>
        /// <param name="strEntryName">Entry name inside the zip container.</param>
        /// <param name="bAddExtraPath">If true, an extra path structure base one the recorder number will be added.</param>
        public enumErrorCodes AddToZip(string strEntryName, bool bAddExtraPath)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundAddToZip(m_recorder.m_nRecorderIndex, strEntryName, bAddExtraPath);
            return m_recorder.m_errorLast;
        }
        #endregion

        #region Playback speed management

        /// <summary>
        /// This adjust the tempo at which the playback basic content is played.
        /// </summary>
        /// <param name="fTempoPerc">Tempo percentage: 100.00% unchanged playback sped, 50.0% playback at half speed, 25.0% at quarter speed and so on; features is only available in Gold version.</param>
        public enumErrorCodes PlaybackTempoSet(System.Single fTempoPerc)
        {
            // The tempo percentage is forwarded unchanged, with no conversion to a ratio, unlike
            // the gain in FilterApply.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlaybackTempoSet(m_recorder.m_nRecorderIndex, fTempoPerc);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// This gets the tempo at which the playback of a recorded session.
        /// </summary>
        /// <param name="fTempoPerc">Tempo percentage at which the recorded session is played during playback operation: 100.00% indicate unchanged playback sped, 50.0% playback at half speed, 25.0% at quarter speed and so on.</param>
        public enumErrorCodes PlaybackTempoGet(ref System.Single fTempoPerc)
        {
            // The caller's variable is passed by reference to the native call, which supplies the
            // tempo. The returned code tells whether the call succeeded.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlaybackTempoGet(m_recorder.m_nRecorderIndex, ref fTempoPerc);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Adjust the playback rate of a recorded session.
        /// </summary>
        /// <param name="fRatePerc">Rate percentage: 100.00% indicate unchanged playback sped, 50.0% playback at half speed, 25.0% at quarter speed and so on; value accepted are only between 0.1% and 100%, higher value will be capped to 100%.</param>
        public enumErrorCodes PlaybackRateSet(System.Single fRatePerc)
        {
            // The rate percentage is forwarded unchanged.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlaybackRateSet(m_recorder.m_nRecorderIndex, fRatePerc);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Get the current playback rate of a recorder session.
        /// </summary>
        /// <param name="fRatePerc">Rate percentage at which the recorded session is played during playback operation:  100.00% indicate unchanged playback sped, 50.0% playback at half speed, 25.0% at quarter speed and so on.</param>
        public enumErrorCodes PlaybackRateGet(ref System.Single fRatePerc)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlaybackRateGet(m_recorder.m_nRecorderIndex, ref fRatePerc);
            return m_recorder.m_errorLast;
        }


        /// <summary>
        /// Get the current playback rate of a recorder session expressed as sampling rate of the recorder session content.
        /// </summary>
        /// <param name="fRatio">Decimal ratio number, greater than 1.0 is the playback is accelerated or lower than 1.0 if playback is slower.</param>
        public enumErrorCodes PlaybackRateRatioGet(ref System.Single fRatio)
        {
            // This reports a ratio rather than a percentage: 1.0 means unchanged speed, so a rate
            // of 50% corresponds to 0.5.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundPlaybackRateRatioGet(m_recorder.m_nRecorderIndex, ref fRatio);
            return m_recorder.m_errorLast;
        }
        #endregion

        #region Audio axis

        /// <summary>
        /// Enable or disable the use of a customized directional audio axis, used in playback operation as show by following image in case of "AtPosition" direction
        /// 
        /// </summary>
        /// <param name="bEnable">Flag to enable the customized axis</param>
        public enumErrorCodes SoundDirectionEnable(System.Boolean bEnable)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundDirectionEnable(m_recorder.m_nRecorderIndex, bEnable);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Get the current enable/disable status of the customized axis.
        /// </summary>
        /// <param name="bEnabled">Flag to show if enbale or disable</param>
        public enumErrorCodes SoundDirectionIsEnabled(ref System.Boolean bEnabled)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundDirectionIsEnabled(m_recorder.m_nRecorderIndex, ref bEnabled);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Set the main direction to be used in playback operation.
        /// </summary>
        /// <param name="nDirection">Wave Axis</param>
        public enumErrorCodes SoundDirectionSet(enumSoundDirections nDirection)
        {
            // The direction enum is narrowed to short for the native call, and SoundDirectionGet
            // reads it back as an int.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundDirectionSet(m_recorder.m_nRecorderIndex, (short)nDirection);
            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Get the main direction used for playback operation.
        /// </summary>
        /// <param name="nDirection">Wave Axis</param>
        public enumErrorCodes SoundDirectionGet(ref enumSoundDirections nDirection)
        {
            // The native call writes an int, so the value goes through nTemp and is cast to the
            // enum afterwards. nDirection is assigned even when the call fails; it then holds
            // whatever nTemp contains, which starts at 0.
            int nTemp = 0;            

            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.RecordedSoundDirectionGet(m_recorder.m_nRecorderIndex, ref nTemp);
            nDirection = (enumSoundDirections)nTemp;
            return m_recorder.m_errorLast;
        }

        #endregion
    }

}
