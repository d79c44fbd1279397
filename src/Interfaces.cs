/*
 * Declares the COM-visible interfaces through which device control, DSP, downloading, encoding,
 * visual displays and recorded-sound editing are called. Each interface is pinned to a fixed Guid
 * so COM clients can bind to it. The interfaces only fix signatures. Many members report status
 * through an enumErrorCodes return and hand results back through ref parameters. Where a member
 * needs a managed struct or Font, a ComVisible(false) overload keeps it out of COM while a _DLL
 * struct overload stays exposed. These interfaces are dual by default, so COM clients depend on
 * member order, and reordering, inserting or removing members breaks clients that are already
 * built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices; 
using System.Runtime.CompilerServices; 
using JalteBex; 

namespace AudioSoundRecorderApi
{   
    /// <summary>
    /// Core Audio device manager. Most device members take a data-flow selector plus an int device
    /// index, while the capture-part and render-part members take a part id instead of a flow.
    /// </summary>
    [ComVisible(true)]
    [Guid("0905BEAD-CBB6-4B0C-B70A-1FD6DBE459F1")]
    public interface ICoreAudioDevicesMan
    { 
        enumErrorCodes CapturePartChannelCountGet(int nDeviceIndex, enumCoreAudioCaptureParts nPartId, ref short nChannelsCount);
        /// <summary>
        /// Reports a part channel's level together with its allowed minimum, maximum and step, all
        /// in dB, through ref parameters; CapturePartChannelVolumeSet takes its level in the same
        /// dB units.
        /// </summary>
        enumErrorCodes CapturePartChannelVolumeGet(int nDeviceIndex, enumCoreAudioCaptureParts nPartId, short nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB);
        enumErrorCodes CapturePartChannelVolumeSet(int nDeviceIndex, enumCoreAudioCaptureParts nPartId, short nChannel, float fLevelIndB);
        enumErrorCodes ChannelCountGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, ref short nChannelsCount);
        /// <summary>
        /// nScaleType selects the scale in which fVolumeLevel is expressed; ChannelVolumeSet takes
        /// the same enumVolumeScales argument.
        /// </summary>
        enumErrorCodes ChannelVolumeGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, short nChannel, enumVolumeScales nScaleType, ref float fVolumeLevel);
        enumErrorCodes ChannelVolumeSet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, short nChannel, enumVolumeScales nScaleType, float fVolumeLevel);
        /// <summary>
        /// The device count comes back as a short, while device indexes in DefaultGet, DefaultSet
        /// and most other members are int.
        /// </summary>
        enumErrorCodes CountGet(enumCoreAudioDataFlows nDataFlow, ref short nDevicesCount);
        enumErrorCodes DefaultGet(enumCoreAudioDataFlows nDataFlow, enumCoreAudioRoles nRole, ref int nDeviceIndex);
        enumErrorCodes DefaultSet(enumCoreAudioDataFlows nDataFlow, enumCoreAudioRoles nRole, int nDeviceIndex);        
        /// <summary>
        /// Returns the name string directly, so there is no enumErrorCodes status to check here;
        /// nTypeOfName picks which name is returned.
        /// </summary>
        string DescGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, enumCoreAudioDeviceNames nTypeOfName);
        void DisplaySoundApplet(string strOptionalParams);
        /// <summary>
        /// Enum takes a state mask rather than a device index; StatusGet writes a value of the same
        /// enum type back for a single device.
        /// </summary>
        enumErrorCodes Enum(enumCoreAudioDeviceStates nStateMask);
        void Free();
        enumErrorCodes JackCountGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, ref short nJacksCount);
        /// <summary>
        /// COM has no overloading; with this managed KSJACK_DESCRIPTION overload hidden, only the
        /// KSJACK_DESCRIPTION_DLL form is exposed to COM clients.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes JackDescriptorGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, short nJackIndex, ref KSJACK_DESCRIPTION desc);
        enumErrorCodes JackDescriptorGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, short nJackIndex, ref KSJACK_DESCRIPTION_DLL desc);
        /// <summary>
        /// Besides the current level in the chosen scale, this writes the dB minimum, maximum and
        /// increment, so a caller can clamp and step a value before calling MasterVolumeSet.
        /// </summary>
        enumErrorCodes MasterVolumeGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, enumVolumeScales nScaleType, ref float fVolumeLevel, ref float fLevelMinIndB, ref float fLevelMaxIndB, ref float fVolumeIncrementIndB);
        enumErrorCodes MasterVolumeSet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, enumVolumeScales nScaleType, float fVolumeLevel);
        /// <summary>
        /// The device-level and render-part mute pairs exchange a bool; this interface has no
        /// capture-part mute member.
        /// </summary>
        enumErrorCodes MuteGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, ref bool bMute);
        enumErrorCodes MuteSet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, bool bMute);        
        enumErrorCodes RenderPartChannelCountGet(int nDeviceIndex, enumCoreAudioRenderParts nPartId, ref short nChannelsCount);
        enumErrorCodes RenderPartChannelVolumeGet(int nDeviceIndex, enumCoreAudioRenderParts nPartId, short nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB);
        enumErrorCodes RenderPartChannelVolumeSet(int nDeviceIndex, enumCoreAudioRenderParts nPartId, short nChannel, float fLevelIndB);
        enumErrorCodes RenderPartMuteGet(int nDeviceIndex, enumCoreAudioRenderParts nPartId, ref bool bMute);
        enumErrorCodes RenderPartMuteSet(int nDeviceIndex, enumCoreAudioRenderParts nPartId, bool bMute);        
        enumErrorCodes StatusGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, ref enumCoreAudioDeviceStates nStatus);
        enumErrorCodes TypeGet(enumCoreAudioDataFlows nDataFlow, short nDeviceIndex, ref enumCoreAudioDeviceTypes nDeviceType);
        /// <summary>
        /// The channel peak form needs a channel index and the master form does not;
        /// VuMeterEnableNotifications takes only a bool and no device.
        /// </summary>
        enumErrorCodes VuMeterChannelPeakValueGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, short nChannel, ref float fPeakValue);
        enumErrorCodes VuMeterEnableNotifications(bool bEnable);
        enumErrorCodes VuMeterMasterPeakValueGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex, ref float fPeakValue);
        /// <summary>
        /// Returns a string, not a System.Guid value, and carries no enumErrorCodes status.
        /// </summary>
        string GuidGet(enumCoreAudioDataFlows nDataFlow, int nDeviceIndex);
    }
    
 
    /// <summary>
    /// DSPs are addressed by an int id. ExternalLoad and InternalLoad return an int, and every
    /// other member except UseFloatSamples takes an int nIdDsp as its first argument.
    /// </summary>
    [ComVisible(true)]
    [Guid("40A3DE1C-2C15-47FB-9E89-95B7EBD2105D")]
    public interface ICustomDSPs
    {
        enumErrorCodes Enable(int nIdDsp, bool bEnable, int nUserData, int nPriority);
        /// <summary>
        /// pInfo and pParameters are raw pointers whose size and layout the signature does not
        /// describe, so the caller must supply memory laid out as the implementation expects.
        /// </summary>
        enumErrorCodes ExternalEditorGetInfo(int nIdDsp, IntPtr pInfo);
        /// <summary>
        /// hWndParent and the two positions place the editor; bShow selects showing or hiding, so
        /// the same call does both.
        /// </summary>
        enumErrorCodes ExternalEditorShow(int nIdDsp, bool bShow, IntPtr hWndParent, int leftPos, int topPos);
        enumErrorCodes ExternalGetParameters(int nIdDsp, IntPtr pParameters);
        int ExternalLoad(string strPathname);
        /// <summary>
        /// Returns an int rather than enumErrorCodes, so its result is not read through the
        /// error-code enum.
        /// </summary>
        int ExternalSendCommand(int nIdDsp, IntPtr hWndParent, string strCommand);
        /// <summary>
        /// Binds a function type to a function name given as a string, whereas InternalSetFunction
        /// takes the function itself as an IntPtr.
        /// </summary>
        enumErrorCodes ExternalSetFunction(int nIdDsp, enumDspExternalFunctions nFunctionType, string strFunctionName);
        enumErrorCodes ExternalSetParameters(int nIdDsp, IntPtr pParameters);
        enumErrorCodes Free(int nIdDsp);
        int InternalLoad();
        enumErrorCodes InternalSetFunction(int nIdDsp, IntPtr function);
        /// <summary>
        /// Takes no nIdDsp, unlike the per-DSP members above.
        /// </summary>
        enumErrorCodes UseFloatSamples(bool bUseFloatSamples); 
    }



    /// <summary>
    /// Declared without an access modifier, so this interface is internal and other assemblies
    /// cannot name it, despite ComVisible(true).
    /// </summary>
    [ComVisible(true)]
    [Guid("1430C1CA-877E-4B46-8B0A-8A945E463F22")] 
    interface IDownloaderRec 
    { 
        /// <summary>
        /// Create and SetTimeouts take the same pair of millisecond timeouts; Destroy takes
        /// nothing, so no handle from Create is passed around.
        /// </summary>
        void Create(int nTimeoutConnectionInMs, int nTimeoutDataInMs);
        void Destroy();
        void EnableParallelDownload(bool bEnableParallelDownload);
        short LastFileExceptionGet();
        /// <summary>
        /// Besides the returned status, writes the data size, an SDK error number and an extended
        /// message through ref parameters.
        /// </summary>
        enumErrorCodes SessionDataSizeGet(string strURL, string strUsername, string strPassword, ref int nDataSize, ref int nSdkError, ref string strExtededErrorMsg);
        /// <summary>
        /// The session start methods return an int, the same type that SessionStop and
        /// SessionPathnameGet take as nDllSessionUniqueId.
        /// </summary>
        int SessionStartToFile(string strURL, string strUsername, string strPassword, string strDestinationPath, bool bDisableCache);
        /// <summary>
        /// The buffer length is passed separately, so nothing in the signature ties nBufferLength
        /// to pBuffer.Length.
        /// </summary>
        int SessionStartToMemory(string strURL, string strUsername, string strPassword, char[] pBuffer, int nBufferLength, bool bDisableCache);
        enumErrorCodes SessionStop(int nDllSessionUniqueId);
        void SetTimeouts(int nTimeoutConnectionInMs, int nTimeoutDataInMs);
        string SessionPathnameGet(int nDllSessionUniqueId);
    }
       
   

    /// <summary>
    /// Unlike the AAC+ interface, this one has no CBR property; it exposes a float Quality and a
    /// bool WrapInMP4 instead.
    /// </summary>
    [ComVisible(true)]
    [Guid("3E72A295-4C8E-44A1-8678-6A6619059D37")]
    public interface IEncodeAAC
    {
        string CustomString { get; set; }
        enumAacEncodeModes EncodeMode { get; set; }

        /// <summary>
        /// This short-indexed description plus short count pair recurs on most encoder interfaces
        /// in this file.
        /// </summary>
        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        float Quality { get; set; }
        bool WrapInMP4 { get; set; }
    }
    
 
    /// <summary>
    /// Codecs are chosen by a short codec index and then a short format index within that codec,
    /// while the format and codec counts come back as int.
    /// </summary>
    [ComVisible(true)]
    [Guid("0421C0AB-8A5E-448D-8894-2E5C08A92B05")]
    public interface IEncodeACM
    {
        short CodecFormatIndex { get; set; }
        short CodecIndex { get; set; }
        enumAcmEncodeModes EncodeMode { get; set; }

        string GetCodecDesc(short nCodecIndex);
        string GetCodecFormatDesc(short nCodecIndex, short nCodecFormatIndex);
        int GetCodecFormatsCount(short nCodecIndex);
        /// <summary>
        /// Paired with GetCodecFormatWavDataLength, which reports a size through ref, so a caller
        /// can size pWavData before making this call.
        /// </summary>
        enumErrorCodes GetCodecFormatWavData(short nCodecIndex, short nFormatIndex, IntPtr pWavData, int sizeWavData);
        enumErrorCodes GetCodecFormatWavDataLength(short nCodecIndex, short nFormatIndex, ref int sizeWavData);
        int GetCodecsCount();
        enumErrorCodes InitCodecs();
        /// <summary>
        /// Takes a caller-owned block as an IntPtr plus an int size, the same shape that
        /// GetCodecFormatWavData fills.
        /// </summary>
        enumErrorCodes SetCodecFormatWavData(IntPtr pWavData, int sizeWavData);
    }

    /// <summary>
    /// The AU, CAF, FLAC, IRCAM, NIST, PAF, PVF, SVX, VOC, W64 and WAV interfaces below share this
    /// three-member shape: an enum EncodeMode, a short-indexed description and a short count.
    /// </summary>
    [ComVisible(true)]
    [Guid("09DDAF57-3E1E-4837-AABC-577DE3BD75AA")]
    public interface IEncodeAIFF
    {
        enumAIFFEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
  

    [ComVisible(true)]
    [Guid("DBB82318-1EEE-430E-B0F5-F49C66CA5B92")]
    public interface IEncodeAU
    {
        enumAUEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    } 


    [ComVisible(true)]
    [Guid("23915A63-E562-4692-8518-496ABF28C56A")]
    public interface IEncodeCAF
    {
        enumCAFEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
    

    [ComVisible(true)]
    [Guid("DB12A515-DDFB-4377-90B6-F2758D34D480")]
    public interface IEncodeFLAC
    {
        enumFLACEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    } 


    /// <summary>
    /// Hub for encoder settings objects. Each Get method returns a concrete Encode class rather
    /// than the matching interface, and the three For properties each hold an enumEncodingFormats
    /// value.
    /// </summary>
    [ComVisible(true)]
    [Guid("7A88B41D-621B-4AF2-9669-44518EBA15DC")]
    public interface IEncodeFormatsMan
           {
           EncodeAAC AACGet();
           EncodeAACPlus AACPlusGet();
           EncodeACM ACMGet();
           EncodeAIFF AIFFGet();
           EncodeAU AUGet();
           EncodeCAF CAFGet();
           EncodeFLAC FLACGet();
           enumEncodingFormats ForCdRipping { get; set; }
           enumEncodingFormats ForExporting { get; set; }
           enumEncodingFormats ForRecording { get; set; }
           EncodeIRCAM IRCAMGet();
           EncodeMP2 MP2Get();
           EncodeMP3 MP3Get();
           EncodeNIST NISTGet();
           EncodeOGG OGGGet();
           EncodeOPUS OPUSGet();
           EncodePAF PAFGet();
           EncodePVF PVFGet();
           EncodeRAW RAWGet();
           /// <summary>
           /// Resample settings: a custom channel count and frequency, a mode, and a native format
           /// index whose count and descriptions are looked up per input device index.
           /// </summary>
           short ResampleCustomChannels { get; set; }
           int ResampleCustomFrequency { get; set; }
           enumResampleModes ResampleMode { get; set; }
           short ResampleNativeFormat { get; set; }
           string ResampleNativeFormatGetDesc(short nInputDevice, short nFormatIndex);
           short ResampleNativeFormatsGetCount(short nInputDevice);
           EncodeSVX SVXGet();
           EncodeVOC VOCGet();
           EncodeW64 W64Get();
           EncodeWAV WAVGet();
           EncodeWMA WMAGet();
           }


    [ComVisible(true)]
    [Guid("728FB738-01A2-4E9E-BFA1-5BC3A4F49A8A")]
    public interface IEncodeIRCAM
    {
        enumIRCAMEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    } 
 

    /// <summary>
    /// Bitrate lookups come in two forms, by input device and format index or by frequency in the
    /// Ex variants, and each form has a matching count member.
    /// </summary>
    [ComVisible(true)]
    [Guid("C0042C9D-7C7D-4BC0-80E0-44E78264805D")]
    public interface IEncodeMP2
    {
        int CBR { get; set; }
        string CustomString { get; set; }
        bool Downmix { get; set; }
        enumMp2EncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        int GetTwoLameEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex);
        int GetTwoLameEncodingBitrateEx(int nFrequency, short nBitrateIndex);
        short GetTwoLameEncodingBitratesCount(short nInputDevice, short nFormatIndex);
        short GetTwoLameEncodingBitratesCountEx(int nFrequency);
    } 


    /// <summary>
    /// Adds ABR and a Preset to the MP2 shape; the Lame lookups keep the same split between
    /// device/format and frequency.
    /// </summary>
    [ComVisible(true)]
    [Guid("2AEE87D2-FD4B-4D41-8018-EF8F69240959")]
    public interface IEncodeMP3
    {
        int ABR { get; set; }
        int CBR { get; set; }
        string CustomString { get; set; }
        bool Downmix { get; set; }
        enumMp3EncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        int GetLameEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex);
        int GetLameEncodingBitrateEx(int nFrequency, short nBitrateIndex);
        short GetLameEncodingBitratesCount(short nInputDevice, short nFormatIndex);
        short GetLameEncodingBitratesCountEx(int nFrequency); 
        enumMp3EncodePresets Preset { get; set; }
    }  


    [ComVisible(true)]
    [Guid("21DF038B-C514-454E-9703-6F1360A4EF3A")]
    public interface IEncodeNIST
    {
        enumNISTEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    } 
    

    /// <summary>
    /// Exposes both Bitrate and Quality, along with a ResampleFrequency that no other encoder
    /// interface in this file has.
    /// </summary>
    [ComVisible(true)]
    [Guid("B6395FE9-1A59-4BFE-A948-6DAA7CCBD38E")]
    public interface IEncodeOGG
    {
        int Bitrate { get; set; }
        string CustomString { get; set; }
        bool Downmix { get; set; }
        enumOggEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        float Quality { get; set; }
        int ResampleFrequency { get; set; }
    }
 

    /// <summary>
    /// Downmixing is an enum mode here, where MP2, MP3 and OGG use a bool Downmix.
    /// </summary>
    [ComVisible(true)]
    [Guid("09F8D2CD-90C7-4BAE-90EB-286CF3F846AD")]
    public interface IEncodeOPUS
    {
        int Bitrate { get; set; }
        string CustomString { get; set; }
        enumOpusDownmixModes DownmixMode { get; set; }
        enumOpusEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
 

    [ComVisible(true)]
    [Guid("9A78C455-87BD-4C8B-B848-98DFA43F3178")]
    public interface IEncodePAF
    {
        enumPAFEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
    
 
    [ComVisible(true)]
    [Guid("7BA7CC2A-80A9-41CF-9F85-ECA76834CEC8")]
    public interface IEncodePVF
    {
        enumPVFEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
 

    /// <summary>
    /// Among the encoder interfaces, only this one adds UseBigEndian.
    /// </summary>
    [ComVisible(true)]
    [Guid("7C97878B-2382-4E08-9D49-BBF8890B2EB5")]
    public interface IEncodeRAW
    {
        enumRAWEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        bool UseBigEndian { get; set; }
    } 
     
 
    [ComVisible(true)]
    [Guid("456F0E92-0147-4D5A-985D-A42B826E14FC")]
    public interface IEncodeSVX
    {
        enumSVXEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }

    [ComVisible(true)]
    [Guid("99D44EEB-BAB9-4604-A765-6D7613865142")]
    public interface IEncodeVOC
    {
        enumVOCEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
   

    [ComVisible(true)]
    [Guid("5E9E40E4-6697-46CE-930F-A77E4BEDD366")]
    public interface IEncodeW64
    {
        enumW64EncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
   

    [ComVisible(true)]
    [Guid("825DBFF2-742E-4ADA-8D99-A343F50540F2")]
    public interface IEncodeWAV
    {
        enumWavEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
    }
   

    /// <summary>
    /// The frequency-based Ex lookups also take a channel count here, and the CBR lookups further
    /// depend on the encode mode.
    /// </summary>
    [ComVisible(true)]
    [Guid("B38DE89D-64E8-4CE9-B35B-CEE1F7CF5A9A")]
    public interface IEncodeWMA
    {
        int CBR { get; set; }
        enumWmaEncodeModes EncodeMode { get; set; }

        string GetEncodeModeDesc(short nEncodeModeIndex);
        short GetEncodeModesCount();
        int GetEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex);
        int GetEncodingBitrateEx(int nFrequency, short nChannels, short nBitrateIndex);
        short GetEncodingBitratesCount(short nInputDevice, short nFormatIndex);
        short GetEncodingBitratesCountEx(int nFrequency, short nChannels);
        int GetEncodingCBR(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode, short nBitrateIndex);
        short GetEncodingCBRCount(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode);
        short GetEncodingProfileCount();
        /// <summary>
        /// Returns the profile's text and writes its frequency, channels, an int info value and the
        /// encode mode through ref; the Pro variant below also writes bits per sample.
        /// </summary>
        string GetEncodingProfileInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref int nInfo, ref enumWmaEncodeModes nEncodeMode);
        short GetEncodingProfileProCount();
        string GetEncodingProfileProInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref short nBitsPerSample, ref int nInfo, ref enumWmaEncodeModes nEncodeMode);
        short GetEncodingVBRQualitiesCount(short nInputDevice, short nFormatIndex);
        short GetEncodingVBRQualitiesCountEx(int nFrequency, short nChannels);
        int GetEncodingVBRQuality(short nInputDevice, short nFormatIndex, short nQualityIndex);
        int GetEncodingVBRQualityEx(int nFrequency, short nChannels, short nQualityIndex);
        /// <summary>
        /// Profile and Quality are ints here, unlike the float Quality of the AAC and OGG
        /// interfaces.
        /// </summary>
        int Profile { get; set; }
        int Quality { get; set; }
    }
    

    /// <summary>
    /// Create returns an IntPtr window handle, and every other member takes that handle as
    /// hWndGraphicBar.
    /// </summary>
    [ComVisible(true)]
    [Guid("32C8D479-3C28-43E0-A965-462B78CF7690")]
    public interface IGraphicBarsMan
    {
        IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorParentBackColor);
        enumErrorCodes Destroy(IntPtr hWndGraphicBar);
        /// <summary>
        /// Takes the managed GRAPHIC_BAR_SETTINGS and is hidden from COM, so COM clients see only
        /// the _DLL overload.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS settings);
        enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings);
        enumErrorCodes GetRange(IntPtr hWndGraphicBar, ref int nMinValue, ref int nMaxValue);
        enumErrorCodes GetValue(IntPtr hWndGraphicBar, ref int nValue);
        enumErrorCodes Move(IntPtr hWndGraphicBar, int nLeft, int nTop, int nWidth, int nHeight);
        enumErrorCodes Refresh(IntPtr hWndGraphicBar);
        enumErrorCodes SetFlatBorder(IntPtr hWndGraphicBar, int nWidth, Color color); 
        /// <summary>
        /// The hidden managed setter takes its struct by value, while the COM-visible setter takes
        /// the _DLL struct by ref.
        /// </summary>
        [ComVisible(false)]
        enumErrorCodes SetGraphicalSettings(IntPtr hWndGraphicBar, GRAPHIC_BAR_SETTINGS settings);
        enumErrorCodes SetGraphicalSettings(IntPtr hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS_DLL settings);
        enumErrorCodes SetRange(IntPtr hWndGraphicBar, int nMinValue, int nMaxValue);
        enumErrorCodes SetValue(IntPtr hWndGraphicBar, int nValue);
        enumErrorCodes Show(IntPtr hWndGraphicBar, bool bShow); 
    }


    /// <summary>
    /// Create takes an existing target window, while CreateNew takes a parent window and a
    /// rectangle; SetHwnd takes a target window after creation.
    /// </summary>
    [ComVisible(true)]
    [Guid("0E493BAD-25FB-4AF1-B5EB-B018A6FD377A")]
    public interface IOscilloscope
    {
        Color ColorBackground { get; set; }
        Color ColorLine { get; set; }
        enumErrorCodes Create(IntPtr hWndTarget);
        enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight);
        short LineWidth { get; set; }
        enumErrorCodes Resize(int nWidth, int nHeight);
        enumErrorCodes SetBackPictureFromFile(string strPathname);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap);
        enumErrorCodes SetHwnd(IntPtr hWndTarget);
        enumErrorCodes Show(bool bShow);
        enumOscillType Type { get; set; }
        short ZoomPerc { get; set; }       
    }
        
     
    /// <summary>
    /// Positions are ints throughout. CancelExportToFile and CancelUploadToFTP match, by name, the
    /// RequestExportToFile and RequestUploadToFTP members.
    /// </summary>
    [ComVisible(true)]
    [Guid("F41D97E4-72AA-4276-8252-74A1B7C5F57D")]
    public interface IRecordedSoundMan    
    { 
        enumErrorCodes CancelExportToFile();
        enumErrorCodes CancelUploadToFTP();
        enumErrorCodes CopyRangeToClipboard(int nStartPosition, int nEndPosition);
        /// <summary>
        /// DurationStringGet and PositionStringGet take the same formatting arguments: whether to
        /// show hours and milliseconds, the two separators, and the number of millisecond digits.
        /// </summary>
        string DurationStringGet(bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits);
        enumErrorCodes FreeMemory();
        int GetDuration();
        /// <summary>
        /// GetMemoryPtr returns a long that can hold a 64-bit address; GetMemoryPtr32 and
        /// GetMemorySize32 return int.
        /// </summary>
        long GetMemoryPtr();
        int GetMemoryPtr32();
        int GetMemorySize32();
        int GetPlaybackPosition();
        enumErrorCodes Pause();
        enumErrorCodes Play();
        enumErrorCodes PlayRange(int nStartPosition, int nEndPosition);
        string PositionStringGet(bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits);
        enumErrorCodes RequestDeleteRange(int nStartPosition, int nEndPosition);
        enumErrorCodes RequestExportToFile(int nFrequency, int nChannels, int nBitsPerSample, int nStartPosition, int nEndPosition, string strPathname);
        enumErrorCodes RequestInsertSilence(int nStartPosition, int nSilenceLength);
        enumErrorCodes RequestReduceToRange(int nStartPosition, int nEndPosition);
        enumErrorCodes RequestUploadToFTP(string strHost, string strUsername, string strPassword, int nPort, bool bPassiveMode, string strDirectory, string strFilename);
        enumErrorCodes Resume();
        enumErrorCodes RewindWavRecPosition(int nFinalPosition);
        enumErrorCodes SaveToFile(string strPathname);
        /// <summary>
        /// Unlike the range members, SeekPlayPosition states the unit of its position through
        /// enumScaleUnits.
        /// </summary>
        enumErrorCodes SeekPlayPosition(int nPosition, enumScaleUnits nScaleUnits);
        void SetRewindOnEndOfPlayback(bool bRewind);
        enumErrorCodes Stop(); 
        /// <summary>
        /// Thresholds are Int16, and the enhanced form takes separate thresholds for the initial
        /// and final silence.
        /// </summary>
        enumErrorCodes TrimSilence(Int16 nSilenceThreshold);
        enumErrorCodes TrimSilenceEnhanced(Int16 nSilenceThresholdInitial, Int16 nSilenceThresholdFinal);
        enumErrorCodes FilterApply(int nStartPosition, int nEndPosition, enumFilterNames nFilterName, enumFilterTypes nFilterType, float fFrequency1, float fFrequency2, float fGain, float fTransitionTime);
        enumErrorCodes AddToZip(String strEntryName, Boolean bAddExtraPath);
        /// <summary>
        /// Tempo, rate and sound direction each have a setter taking a value and a getter writing
        /// through ref, while PlaybackRateRatioGet has no setter.
        /// </summary>
        enumErrorCodes PlaybackTempoSet(float fTempoPerc);
        enumErrorCodes PlaybackTempoGet(ref float fTempoPerc);
        enumErrorCodes PlaybackRateSet(float fRatePerc);
        enumErrorCodes PlaybackRateGet(ref float fRatePerc);
        enumErrorCodes PlaybackRateRatioGet(ref float fRatio);
        enumErrorCodes SoundDirectionEnable(bool bEnable);
        enumErrorCodes SoundDirectionIsEnabled(ref bool bEnabled);
        enumErrorCodes SoundDirectionSet(enumSoundDirections nDirection);
        enumErrorCodes SoundDirectionGet(ref enumSoundDirections nDirection); 
    } 
 

    /// <summary>
    /// Uses the same Create, CreateNew and SetHwnd window setup as the oscilloscope, and adds band
    /// and peak settings.
    /// </summary>
    [ComVisible(true)]
    [Guid("4DE01F1E-3D69-422D-9AAF-0705CD60B58C")]
    public interface ISpectrum
    {
        Int16 BandsWidth { get; set; }
        Color ColorBackground { get; set; }
        Color ColorBands { get; set; }
        Color ColorPeaks { get; set; }
        enumErrorCodes Create(IntPtr hWndTarget);
        enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight);
        /// <summary>
        /// Takes caller memory as a raw pointer plus a length; the signature does not fix the
        /// element type, so the caller sizes and owns that buffer.
        /// </summary>
        enumErrorCodes GetTable(IntPtr tableValues, int nTableLength);
        Boolean HasPeaks { get; set; }
        enumErrorCodes Resize(int nWidth, int nHeight);
        enumErrorCodes SetBackPictureFromFile(string strPathname);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap);
        enumErrorCodes SetHwnd(IntPtr hWndTarget);
        /// <summary>
        /// The band count is set through a method, while the band width is a property.
        /// </summary>
        enumErrorCodes SetNumberOfBands(Int16 nBands);
        enumErrorCodes Show(bool bShow);
        Boolean UseLogarithmic { get; set; }
        Int16 ZoomPerc { get; set; } 
    }
 
 
    /// <summary>
    /// Settings come in three groups, general, rulers and wave; each has a managed overload hidden
    /// from COM and a _DLL overload passed by ref.
    /// </summary>
    [ComVisible(true)]
    [Guid("B40A4DDF-6F1A-406B-B3CD-228F76F4C8A8")]
    public interface ISpectrumEnh
    {
        enumErrorCodes Create(IntPtr hWndTarget);
        enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight);
         
        enumErrorCodes Move(int nLeft, int nTop, int nWidth, int nHeight);
         
        enumErrorCodes SetBackPictureFromFile(string strPathname);
        enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap);
        enumErrorCodes SetHwnd(IntPtr hWndTarget);

        [ComVisible(false)]
        enumErrorCodes SettingsGeneralGet(ref SPECTR_ENH_GENERAL_SETTINGS settings);
        enumErrorCodes SettingsGeneralGet(ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsGeneralSet(SPECTR_ENH_GENERAL_SETTINGS settings);
        enumErrorCodes SettingsGeneralSet(ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings);

        [ComVisible(false)]
        enumErrorCodes SettingsRulersGet(ref SPECTR_ENH_RULERS_SETTINGS settings, ref Font fontText);
        /// <summary>
        /// The COM-visible rulers members pass the text font as an int handle, where the hidden
        /// managed overloads use a Font object.
        /// </summary>
        enumErrorCodes SettingsRulersGet(ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref int hFontText);
        [ComVisible(false)]
        enumErrorCodes SettingsRulersSet(SPECTR_ENH_RULERS_SETTINGS settings, Font fontText);
        enumErrorCodes SettingsRulersSet(ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref int hFontText);

        [ComVisible(false)]
        enumErrorCodes SettingsWaveGet(ref SPECTR_ENH_WAVE_SETTINGS settings);
        enumErrorCodes SettingsWaveGet(ref SPECTR_ENH_WAVE_SETTINGS_DLL settings);
        [ComVisible(false)]
        enumErrorCodes SettingsWaveSet(SPECTR_ENH_WAVE_SETTINGS settings);
        enumErrorCodes SettingsWaveSet(ref SPECTR_ENH_WAVE_SETTINGS_DLL settings);

        /// <summary>
        /// Takes a bool, so the same call either shows or hides the display.
        /// </summary>
        enumErrorCodes Show(bool bShow);
    }
}
