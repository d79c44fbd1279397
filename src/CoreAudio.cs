using System;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// Values are positional from 0, so inserting or reordering members shifts every later value.
    /// ePortConnUnknown is 3.
    /// </summary>
    public enum EPxcPortConnection
    {
        ePortConnJack = 0,
        ePortConnIntegratedDevice,
        ePortConnBothIntegratedAndJack,
        ePortConnUnknown
    }

    /// <summary>
    /// Counted from 0, so eConnTypeCombination ends up as 11.
    /// </summary>
    public enum EPcxConnectionType
    {
        eConnTypeUnknown = 0,
        eConnType3Point5mm,
        eConnTypeQuarter,
        eConnTypeAtapiInternal,
        eConnTypeRCA,
        eConnTypeOptical,
        eConnTypeOtherDigital,
        eConnTypeOtherAnalog,
        eConnTypeMultichannelAnalogDIN,
        eConnTypeXlrProfessional,
        eConnTypeRJ11Modem,
        eConnTypeCombination
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member. Later members count up from
    /// there, which makes eGeoLocReserved6 equal 15.
    /// </summary>
    public enum EPcxGeoLocation
    {
        eGeoLocRear = 0x1,
        eGeoLocFront,
        eGeoLocLeft,
        eGeoLocRight,
        eGeoLocTop,
        eGeoLocBottom,
        eGeoLocRearPanel,
        eGeoLocRiser,
        eGeoLocInsideMobileLid,
        eGeoLocDrivebay,
        eGeoLocHDMI,
        eGeoLocOutsideMobileLid,
        eGeoLocATAPI,
        eGeoLocReserved5,
        eGeoLocReserved6
    }

    public enum EPcxGenLocation
    {
        eGenLocPrimaryBox = 0,
        eGenLocInternal,
        eGenLocSeparate,
        eGenLocOther
    }

    /// <summary>
    /// Callback to call when audio devices are changed or removed.
    /// </summary>
    public delegate void CallbackDeviceChange();

    /// <summary>
    /// Callback to call for Core Audio events.
    /// </summary>
    /// <param name="nEvent">Event code</param>
    /// <param name="nData1">Additional parameter for event</param>
    /// <param name="nData2">Additional parameter for event</param>
    /// <param name="nData3">Additional parameter for event</param>
    public delegate void CallbackForCoreAudioEvents(enumCoreAudioEvents nEvent, Int32 nData1, Int32 nData2, Int32 nData3);

}
