using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
	{
	
	/// <summary>
	/// Every downloader call is keyed by m_recorder.Handle, so Init must run before any member.
	/// Each call leaves its outcome in m_errorLast.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("AudioSoundRecorderApi.DownloaderRec")]
	[Guid("383A81D6-8E36-4F6B-B9FE-6E71B1033209")]
	public class DownloaderRec : IDownloaderRec
		{
		AudioSoundRecorderApiObj m_recorder = null;

		// buffers of the sessions started by SessionStartToMemory: the engine fills them asynchronously so they
		// must stay pinned until the session is stopped or the downloader is destroyed
		Dictionary<Int32, GCHandle> m_pinnedBuffers = new Dictionary<Int32, GCHandle>();

		public DownloaderRec() 
			{
			}

		internal void Init(AudioSoundRecorderApiObj sender)
			{
			m_recorder = sender;
			}




		// the downloader is keyed by the control handle, the same used by CallbackForDownloaderEventsSet
		public void Create(Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderCreate(m_recorder.Handle, nTimeoutConnectionInMs, nTimeoutDataInMs);
			}


		public void Destroy()
			{
			// Buffers are unpinned only after the engine call, and even if it fails. Unpinning
			// first would let the collector move a buffer the engine may still write into.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderDestroy(m_recorder.Handle);

			// no session can be alive anymore
			foreach (GCHandle handle in m_pinnedBuffers.Values)
				handle.Free();
			m_pinnedBuffers.Clear();
			}


		public void SetTimeouts(Int32 nTimeoutConnectionInMs, Int32 nTimeoutDataInMs)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderSetTimeouts(m_recorder.Handle, nTimeoutConnectionInMs, nTimeoutDataInMs);
			}


		public void EnableParallelDownload(Boolean bEnableParallelDownload)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderEnableParallelDownload(m_recorder.Handle, bEnableParallelDownload);
			}


		public Int16 LastFileExceptionGet()
			{
			Int16 nResult = m_recorder.DJ.DownloaderLastFileExceptionGet(m_recorder.Handle);
			// Non-negative values are results, and negative values are error codes.
			if (nResult >= 0)
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
			else
				m_recorder.m_errorLast = (enumErrorCodes)nResult;
			return (nResult);
			}



		public enumErrorCodes SessionDataSizeGet(String strURL, String strUsername, String strPassword, ref Int32 nDataSize, ref Int32 nSdkError, ref String strExtededErrorMsg)
			{
			Int32 nLength = 1024;
			char[] strMsg = new Char[nLength];
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderSessionDataSizeGetDotNet(m_recorder.Handle, strURL, strUsername, strPassword, ref nDataSize, ref nSdkError, strMsg, (UInt32)nLength);

			// the extended error message, if any, is available also when the request fails
			String str = new String(strMsg);
			// The fixed 1024-char buffer is padded with zero chars, and a message such as
			// "Timeout" comes back as "Timeout" once they are trimmed.
			strExtededErrorMsg = str.TrimEnd('\0').Trim();
			return (m_recorder.m_errorLast);
			}


		// returns the unique identifier of the new session (from 1 to 64) or a negative error code
		public Int32 SessionStartToFile(String strURL, String strUsername, String strPassword, String strDestinationPath, Boolean bDisableCache)
			{
			Int32 nResult = m_recorder.DJ.DownloaderSessionStartToFile(m_recorder.Handle, strURL, strUsername, strPassword, strDestinationPath, bDisableCache);
			if (nResult >= 0)
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
			else
				m_recorder.m_errorLast = (enumErrorCodes)nResult;
			return (nResult);
			}


		// nBufferLength is the number of bytes that the engine can write inside pBuffer
		public Int32 SessionStartToMemory(String strURL, String strUsername, String strPassword, char[] pBuffer, Int32 nBufferLength, Boolean bDisableCache)
			{
			// The array must be pinned before its address is taken, or the collector could move it
			// while the engine fills it.
			GCHandle pinnedArray = GCHandle.Alloc(pBuffer, GCHandleType.Pinned);
			IntPtr pointer = pinnedArray.AddrOfPinnedObject();
			// nBufferLength counts bytes and each char takes two, so it must not exceed 2 ×
			// pBuffer.Length. For example, a char[512] allows at most 1024.
			Int32 nResult = m_recorder.DJ.DownloaderSessionStartToMemory(m_recorder.Handle, strURL, strUsername, strPassword, pointer, nBufferLength, bDisableCache);
			if (nResult >= 0)
				{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				GCHandle handleOld;
				// Identifiers can be reused, so the old pin is released here. Otherwise it would
				// stay pinned forever.
				if (m_pinnedBuffers.TryGetValue(nResult, out handleOld))
					handleOld.Free();   // a previous session with the same identifier is over
				m_pinnedBuffers[nResult] = pinnedArray;
				}
			else
				{
				m_recorder.m_errorLast = (enumErrorCodes)nResult;
				// No session exists after a failed start, so the pin is released at once.
				pinnedArray.Free();
				}
			return (nResult);
			}


		public enumErrorCodes SessionStop(Int32 nDllSessionUniqueId)
			{
			// The buffer is unpinned only after the stop call, so the engine is no longer writing
			// into it.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.DownloaderSessionStop(m_recorder.Handle, nDllSessionUniqueId);

			GCHandle handle;
			// Sessions started to a file, or already released, have no entry, so nothing is freed
			// for them.
			if (m_pinnedBuffers.TryGetValue(nDllSessionUniqueId, out handle))
				{
				handle.Free();
				m_pinnedBuffers.Remove(nDllSessionUniqueId);
				}
			return (m_recorder.m_errorLast);
			}



		public String SessionPathnameGet(Int32 nDllSessionUniqueId)
			{
			Int32 nLength = 1024;
			char[] strPathname = new Char[nLength];
			Int32 nResult = m_recorder.DJ.DownloaderSessionPathnameGetDotNet(m_recorder.Handle, nDllSessionUniqueId, strPathname, (UInt32)nLength);
			// Only zero means success here, unlike the sign tests used elsewhere in this class.
			if (nResult == 0)
				{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				String str = new String(strPathname);
				str = str.TrimEnd('\0').Trim();
				return (str);
				}
			else
				{
				m_recorder.m_errorLast = (enumErrorCodes)nResult;
				// On failure an empty string is returned, and m_errorLast holds the reason.
				return ("");
				}
			}
		
		} //end of CLASS class DownloaderRec
	} //end of NAMESPACE namespace AudioSoundRecorderApi
