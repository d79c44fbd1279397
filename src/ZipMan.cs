/*
 * Exposes zip archive handling to COM and .NET callers. Each request is forwarded through
 * m_recorder.DJ with an identifier built from the owning recorder: its m_nRecorderIndex plus 1000,
 * narrowed to short. Every method records the returned code in m_recorder.m_errorLast, the same
 * field the recorder's other wrappers write. All methods except EntryNameGet also return that
 * code. Init must be called first, because every method dereferences m_recorder.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
	{
	
	/// <summary>
	/// As with the scroller, COM clients see only IZipMan members under this ProgId and Guid.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("AudioSoundRecorderApi.ZipMan")]
	[Guid("209CD3CB-6D29-4dac-A0AA-32EE02EE989F")]
	public class ZipMan : IZipMan
		{
		/// <summary>
		/// Stays null until Init; any call made earlier throws a NullReferenceException.
		/// </summary>
		AudioSoundRecorderApiObj m_recorder = null;

		public ZipMan() 
			{
			}

		internal void Init(AudioSoundRecorderApiObj sender)
			{
			m_recorder = sender;
			}




		public enumErrorCodes Open(String strZipFilePathname, String strPassword)
			{
			// With recorder index 0 the identifier is 1000; the password is forwarded exactly as
			// given.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipOpenFileW((short)(m_recorder.m_nRecorderIndex + 1000), strZipFilePathname, strPassword);
            return (m_recorder.m_errorLast);
			}


		public enumErrorCodes Close()
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipCloseFile((short)(m_recorder.m_nRecorderIndex + 1000));
            return (m_recorder.m_errorLast);
			}


		public enumErrorCodes EntriesCountGet(ref Int32 nCount)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntriesNumGet((short)(m_recorder.m_nRecorderIndex + 1000), ref nCount);
            return (m_recorder.m_errorLast);
			}



		public String EntryNameGet(Int32 nEntryIndex, ref Boolean bIsDirectory)
			{
			// Uses a fixed buffer of 1024 characters. nLength is passed by ref with the buffer,
			// but the string is later built from the whole array.
			Int32 nLength = 1024;
			char[] strName = new Char[nLength];
			Int32 nResult = m_recorder.DJ.ZipEntryGetName((short)(m_recorder.m_nRecorderIndex + 1000), nEntryIndex, ref bIsDirectory, strName, ref nLength);
			if (nResult == 0)
				{
				m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
				String str = new String(strName);
				// Trailing null characters are stripped first, then Trim also removes surrounding
				// whitespace. For example, "take1.wav" followed by nulls becomes "take1.wav", and
				// a name with leading spaces loses them.
				str = str.TrimEnd('\0').Trim();
				return (str);
				}
			else
				{
				// On a nonzero result the code is stored and an empty string is returned, so
				// callers must check m_errorLast to tell a failure from an empty name.
				m_recorder.m_errorLast = (enumErrorCodes)nResult;
				return ("");
				}
			}



		public enumErrorCodes EntryUncompressedSizeGet(String strEntryName, ref Int32 nSize)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryGetUncompressedSizeW((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, ref nSize);
            return (m_recorder.m_errorLast);
			}



		public enumErrorCodes EntryExtractToFile(String strEntryName, String strPassword, String strDestPath, Boolean bAddRelativePathToDest)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryExtractW((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, strPassword, strDestPath, bAddRelativePathToDest);
            return (m_recorder.m_errorLast);
			}


		/// <summary>
		/// nBufferLength is forwarded as given rather than taken from pBuffer.Length.
		/// </summary>
		public enumErrorCodes EntryExtractToMemory(String strEntryName, String strPassword, Byte[] pBuffer, Int32 nBufferLength)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryExtractToMemoryW((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, strPassword, pBuffer, nBufferLength);
            return (m_recorder.m_errorLast);
			}

		[EditorBrowsable(EditorBrowsableState.Never)]  //removed from Intellisense because of that IntPtr value
		public enumErrorCodes EntryExtractToMemory(String strEntryName, String strPassword, IntPtr pBuffer, Int32 nBufferLength)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryExtractToMemoryW((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, strPassword, pBuffer, nBufferLength);
            return (m_recorder.m_errorLast);
			}


		/// <summary>
		/// Both flags are filled through their ref parameters by the call.
		/// </summary>
		public enumErrorCodes IsProtected(ref Boolean bHasPassword, ref Boolean bHasEncryption)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipIsProtected((short)(m_recorder.m_nRecorderIndex + 1000), ref bHasPassword, ref bHasEncryption);
            return (m_recorder.m_errorLast);
			}



		public enumErrorCodes Create(String strZipFilePathname, enumZipEncryptionTypes nEncryptionType, String strPassword, Boolean bReplaceExisting)
			{
			// The encryption type enum is narrowed to Int16; bReplaceExisting is forwarded
			// unchanged.
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipCreateFileW((short)(m_recorder.m_nRecorderIndex + 1000), strZipFilePathname, (Int16)nEncryptionType, strPassword, bReplaceExisting);
            return (m_recorder.m_errorLast);
			}



		public enumErrorCodes EntryAdd(String strSourcePath, Boolean bRecurseDirs, Boolean bAddExtraPath)
			{
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryAddW((short)(m_recorder.m_nRecorderIndex + 1000), strSourcePath, bRecurseDirs, bAddExtraPath);
            return (m_recorder.m_errorLast);
			}


		/// <summary>
		/// As with extraction, the length travels separately from the byte array.
		/// </summary>
		public enumErrorCodes EntryAddFromMemory(String strEntryName, Byte[] pBuffer, Int32 nBufferLength)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryAddFromMemory((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, pBuffer, nBufferLength);
			return (m_recorder.m_errorLast);
			}

		[EditorBrowsable(EditorBrowsableState.Never)]  //removed from Intellisense because of that IntPtr value
		public enumErrorCodes EntryAddFromMemory(String strEntryName, IntPtr pBuffer, Int32 nBufferLength)
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryAddFromMemory((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName, pBuffer, nBufferLength);
			return (m_recorder.m_errorLast);
			}

		public enumErrorCodes Save()
			{
			m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipSaveFile((short)(m_recorder.m_nRecorderIndex + 1000));
			return (m_recorder.m_errorLast);
			}


		public enumErrorCodes EntryRemove(String strEntryName)
			{
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.ZipEntryRemoveW((short)(m_recorder.m_nRecorderIndex + 1000), strEntryName);
            return (m_recorder.m_errorLast);
			}
		
		} //end of CLASS class ZipMan
	} //end of NAMESPACE namespace AudioSoundRecorderApi
