/*
 * Exposes Core Audio device functions to .NET and COM clients as thin wrappers around the
 * recorder's DJ member. Most methods narrow their enum arguments to Int16, call the matching
 * CoreAudioDevices* method on DJ, cast the integer result to enumErrorCodes, store it in the
 * recorder's m_errorLast and return it. The only state is the recorder reference set by Init,
 * which must run before any other member, and the shared m_errorLast, which every wrapper
 * overwrites. Methods returning void or a string report their outcome only through m_errorLast.
 * String results come back through fixed char buffers that are trimmed, and jack descriptors are
 * translated field by field.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JalteBex;
namespace AudioSoundRecorderApi
{
	#region Interfaces
	/// <summary>
	/// Exposed to COM under the fixed GUID and ProgId below; with ClassInterfaceType.None, COM
	/// clients reach members only through ICoreAudioDevicesMan, so a member missing from that
	/// interface is invisible to them.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("95474E4B-223C-4423-8652-FF5BC91C5F66")]
	[ProgId("AudioSoundRecorderApi.CoreAudioDevicesMan")]
	[ClassInterface(ClassInterfaceType.None)]
	//None is recommended rather than AutoDual because AutoDual creates a dual interface for the class and assigns a unique DISPID to each member.
	public class CoreAudioDevicesMan : ICoreAudioDevicesMan
	{
		/// <summary>
		/// Owning recorder, which supplies DJ for every call and m_errorLast, where every method
		/// leaves its result code; it is null until Init runs, so any member called earlier throws
		/// NullReferenceException.
		/// </summary>
		private AudioSoundRecorderApiObj m_recorder;
		/// <summary>
		/// Internal, so only code in this assembly can attach the manager to a recorder; calling it
		/// again retargets all later calls to the new recorder.
		/// </summary>
		internal void Init(AudioSoundRecorderApiObj sender)
		{
			this.m_recorder = sender;
		}

		#region ICoreAudioDevicesMan Members

		// devices enumeration
		public enumErrorCodes Enum(enumCoreAudioDeviceStates nStateMask)
		{
			// The mask is narrowed to Int16 and passed unchanged; the result code is both stored
			// in m_errorLast and returned.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesEnum((Int16)nStateMask);
			return this.m_recorder.m_errorLast;
		}
		public void Free()
		{
			// Returns nothing, so a failure is visible only in the recorder's m_errorLast.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesFree();
		}
		public enumErrorCodes CountGet(enumCoreAudioDataFlows nDataFlow, ref Int16 nDevicesCount)
		{
			// nDevicesCount is passed by reference, so DJ writes the count straight into the
			// caller's variable; its value after a failed call depends on DJ alone.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesCountGet((Int16)nDataFlow, ref nDevicesCount);
			return this.m_recorder.m_errorLast;
		}
		public string DescGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, enumCoreAudioDeviceNames nTypeOfName)
		{
			// A 1024-char buffer, zeroed by the runtime, receives the text, and the same 1024 is
			// passed as its capacity.
			char[] chars = new char[1024];
			// Only 0 counts as success here; any other value is treated as an error code.
			int Result = this.m_recorder.DJ.CoreAudioDevicesDescGetDotNet((Int16)nDataFlow, nDeviceIndex, (Int16)nTypeOfName, chars, 1024);
			if (Result == 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				// The string is built from all 1024 chars, so the unwritten zero tail is removed
				// first and then surrounding whitespace; for example, ' Speakers ' followed by
				// 1014 zero chars yields 'Speakers'.
				string s = new String(chars); s = s.TrimEnd('\0').Trim();
				return s;
			}
			else
			{
				// On failure the code is kept only in m_errorLast and an empty string is returned,
				// so an empty result has to be checked against m_errorLast.
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return "";
			}
		}
		public string GuidGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex)
		{
			// Same buffer, success test and trimming as DescGet, without a name-type argument.
			char[] chars = new char[1024];
			int Result = this.m_recorder.DJ.CoreAudioDevicesGuidGetDotNet((Int16)nDataFlow, nDeviceIndex, chars, 1024);
			if (Result == 0)
			{
				this.m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				string s = new String(chars); s = s.TrimEnd('\0').Trim();
				return s;
			}
			else
			{
				this.m_recorder.m_errorLast = (AudioSoundRecorderApi.enumErrorCodes)Result;
				return "";
			}
		}
		public enumErrorCodes StatusGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, ref enumCoreAudioDeviceStates nStatus)
		{
			// A local Int16 receives the state, which is converted to the enum afterwards.
			Int16 nDeviceState = 0;
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesStatusGet((Int16)nDataFlow, nDeviceIndex, ref nDeviceState);
			// Assigned whatever code came back, so on failure nStatus holds 0 cast to the enum
			// unless DJ wrote the local.
			nStatus = (enumCoreAudioDeviceStates)nDeviceState;
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes TypeGet(enumCoreAudioDataFlows nDataFlow, Int16 nDeviceIndex, ref enumCoreAudioDeviceTypes nDeviceType)
		{
			Int16 nType = 0;
			// Unlike its neighbours this method takes the index as Int16 and widens it to Int32
			// for DJ, so indexes above 32767 cannot be passed here.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesTypeGet((Int16)nDataFlow, (Int32)nDeviceIndex, ref nType);
			nDeviceType = (enumCoreAudioDeviceTypes)nType;
			return this.m_recorder.m_errorLast;
		}

		// default devices
		public enumErrorCodes DefaultGet(enumCoreAudioDataFlows nDataFlow, enumCoreAudioRoles nRole, ref Int32 nDeviceIndex)
		{
			// nRole selects which default is read; the index is written into the caller's variable
			// by reference.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesDefaultGet((Int16)nDataFlow, (Int16)nRole, ref nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes DefaultSet(enumCoreAudioDataFlows nDataFlow, enumCoreAudioRoles nRole, Int32 nDeviceIndex)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesDefaultSet((Int16)nDataFlow, (Int16)nRole, nDeviceIndex);
			return this.m_recorder.m_errorLast;
		}

		// displays the Sound applet of the Control Panel
		public void DisplaySoundApplet(string strOptionalParams)
		{
			// The parameter string is passed through untouched; the outcome lands only in
			// m_errorLast, since the method returns nothing.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesDisplaySoundApplet(strOptionalParams);
		}

		// master volume and mute
		public enumErrorCodes MasterVolumeGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, enumVolumeScales nScaleType, ref float fVolumeLevel, ref float fLevelMinIndB, ref float fLevelMaxIndB, ref float fVolumeIncrementIndB)
		{
			// Four floats are filled by reference in one call: the level on the chosen scale, plus
			// the minimum, maximum and increment values.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesMasterVolumeGet((Int16)nDataFlow, nDeviceIndex, (Int16)nScaleType, ref fVolumeLevel, ref fLevelMinIndB, ref fLevelMaxIndB, ref fVolumeIncrementIndB);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes MasterVolumeSet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, enumVolumeScales nScaleType, Single fVolumeLevel)
		{
			// The level is passed along with nScaleType, and this wrapper does no range check on
			// it, so any limit is whatever DJ applies.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesMasterVolumeSet((Int16)nDataFlow, nDeviceIndex, (Int16)nScaleType, fVolumeLevel);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes MuteGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, ref bool bMute)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesMuteGet((Int16)nDataFlow, nDeviceIndex, ref bMute);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes MuteSet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, bool bMute)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesMuteSet((Int16)nDataFlow, nDeviceIndex, bMute);
			return this.m_recorder.m_errorLast;
		}

		// single channels volume
		public enumErrorCodes ChannelCountGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, ref Int16 nChannelsCount)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesChannelCountGet((Int16)nDataFlow, nDeviceIndex, ref nChannelsCount);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes ChannelVolumeGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, Int16 nChannel, enumVolumeScales nScaleType, ref float fVolumeLevel)
		{
			// The channel number and scale both go as Int16, and the level is written back into
			// the caller's float by reference.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesChannelVolumeGet((Int16)nDataFlow, nDeviceIndex, nChannel, (Int16)nScaleType, ref fVolumeLevel);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes ChannelVolumeSet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, Int16 nChannel, enumVolumeScales nScaleType, Single fVolumeLevel)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesChannelVolumeSet((Int16)nDataFlow, nDeviceIndex, nChannel, (Int16)nScaleType, fVolumeLevel);
			return this.m_recorder.m_errorLast;
		}

		// parts of capture devices (topology)
		public enumErrorCodes CapturePartChannelCountGet(Int32 nDeviceIndex, enumCoreAudioCaptureParts nPartId, ref Int16 nChannelsCount)
		{
			// Part methods take no data-flow argument; the capture and render groups call separate
			// DJ methods and take separate part enums instead.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesCapturePartChannelCountGet(nDeviceIndex, (Int16)nPartId, ref nChannelsCount);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes CapturePartChannelVolumeGet(Int32 nDeviceIndex, enumCoreAudioCaptureParts nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesCapturePartChannelVolumeGet(nDeviceIndex, (Int16)nPartId, nChannel, ref fLevelIndB, ref fRangeMinIndB, ref fRangeMaxIndB, ref fSteppingIndB);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes CapturePartChannelVolumeSet(Int32 nDeviceIndex, enumCoreAudioCaptureParts nPartId, Int16 nChannel, Single fLevelIndB)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesCapturePartChannelVolumeSet(nDeviceIndex, (Int16)nPartId, nChannel, fLevelIndB);
			return this.m_recorder.m_errorLast;
		}

		// parts of render devices (topology)
		public enumErrorCodes RenderPartChannelCountGet(Int32 nDeviceIndex, enumCoreAudioRenderParts nPartId, ref Int16 nChannelsCount)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesRenderPartChannelCountGet(nDeviceIndex, (Int16)nPartId, ref nChannelsCount);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes RenderPartChannelVolumeGet(Int32 nDeviceIndex, enumCoreAudioRenderParts nPartId, Int16 nChannel, ref float fLevelIndB, ref float fRangeMinIndB, ref float fRangeMaxIndB, ref float fSteppingIndB)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesRenderPartChannelVolumeGet(nDeviceIndex, (Int16)nPartId, nChannel, ref fLevelIndB, ref fRangeMinIndB, ref fRangeMaxIndB, ref fSteppingIndB);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes RenderPartChannelVolumeSet(Int32 nDeviceIndex, enumCoreAudioRenderParts nPartId, Int16 nChannel, Single fLevelIndB)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesRenderPartChannelVolumeSet(nDeviceIndex, (Int16)nPartId, nChannel, fLevelIndB);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes RenderPartMuteGet(Int32 nDeviceIndex, enumCoreAudioRenderParts nPartId, ref bool bMute)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesRenderPartMuteGet(nDeviceIndex, (Int16)nPartId, ref bMute);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes RenderPartMuteSet(Int32 nDeviceIndex, enumCoreAudioRenderParts nPartId, bool bMute)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesRenderPartMuteSet(nDeviceIndex, (Int16)nPartId, bMute);
			return this.m_recorder.m_errorLast;
		}

		// jacks
		public enumErrorCodes JackCountGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, ref Int16 nJacksCount)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesJackCountGet((Int16)nDataFlow, nDeviceIndex, ref nJacksCount);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes JackDescriptorGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, Int16 nJackIndex, ref KSJACK_DESCRIPTION desc)
		{
			// DJ fills a separate KSJACK_DESCRIPTION_DLL struct, and the public KSJACK_DESCRIPTION
			// is then built from it field by field.
			KSJACK_DESCRIPTION_DLL descDll = new KSJACK_DESCRIPTION_DLL();
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesJackDescriptorGet((Int16)nDataFlow, nDeviceIndex, nJackIndex, ref descDll);
			// On failure the method returns before touching desc, so the caller's struct keeps its
			// previous contents.
			if (this.m_recorder.m_errorLast != enumErrorCodes.ERR_NOERROR) return this.m_recorder.m_errorLast;
			desc.ChannelMapping = descDll.ChannelMapping;
			// The color field goes through the recorder's IntToColor, which writes desc.color by
			// reference.
			this.m_recorder.IntToColor(descDll.color, ref desc.color);
			desc.ConnectionType = (EPcxConnectionType)descDll.ConnectionType;
			desc.GeoLocation = (EPcxGeoLocation)descDll.GeoLocation;
			desc.GenLocation = (EPcxGenLocation)descDll.GenLocation;
			desc.PortConnection = (EPxcPortConnection)descDll.PortConnection;
			// Any nonzero value counts as connected; for example, 1 and -1 both give true.
			desc.IsConnected = (descDll.IsConnected != 0 ? true : false);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Hidden from editor completion lists by EditorBrowsable(Never) but still public; it hands
		/// the DLL-layout struct straight through without any conversion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes JackDescriptorGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, Int16 nJackIndex, ref KSJACK_DESCRIPTION_DLL desc)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesJackDescriptorGet((Int16)nDataFlow, nDeviceIndex, nJackIndex, ref desc);
			return this.m_recorder.m_errorLast;
		}

		// VU meters of devices: peak values are reported through the OnCoreAudioEvents event of the main object
		public enumErrorCodes VuMeterEnableNotifications(bool bEnable)
		{
			// Takes no device or flow arguments; only bEnable is passed.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesVuMeterEnableNotifications(bEnable);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes VuMeterMasterPeakValueGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, ref float fPeakValue)
		{
			// Reads one peak value on demand into the caller's float for the device addressed by
			// flow and index, while the channel variant below adds nChannel.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesVuMeterMasterPeakValueGet((Int16)nDataFlow, nDeviceIndex, ref fPeakValue);
			return this.m_recorder.m_errorLast;
		}
		public enumErrorCodes VuMeterChannelPeakValueGet(enumCoreAudioDataFlows nDataFlow, Int32 nDeviceIndex, Int16 nChannel, ref float fPeakValue)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.CoreAudioDevicesVuMeterChannelPeakValueGet((Int16)nDataFlow, nDeviceIndex, nChannel, ref fPeakValue);
			return this.m_recorder.m_errorLast;
		}

		#endregion
	}
	#endregion
}
