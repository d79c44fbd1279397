/*
 * Declares the COM-visible contract for building and reading zip archives. Create or Open names
 * the archive and its password, and entries are added, extracted, listed or removed by name. Save
 * and Close take no path argument, so they act on the archive opened or created earlier.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AudioSoundRecorderApi
{
    [ComVisibleAttribute(true)]
    [GuidAttribute("9CFA52D3-BBD9-4e0a-A8B5-FB9AECED6F12")]
    public interface IZipMan
    {
        enumErrorCodes Close();
        enumErrorCodes Create(string strZipFilePathname, enumZipEncryptionTypes nEncryptionType, string strPassword, bool bReplaceExisting);
        enumErrorCodes EntriesCountGet(ref int nCount);
        enumErrorCodes EntryAdd(string strSourcePath, bool bRecurseDirs, bool bAddExtraPath);
        enumErrorCodes EntryAddFromMemory(string strEntryName, IntPtr pBuffer, int nBufferLength);
        enumErrorCodes EntryExtractToFile(string strEntryName, string strPassword, string strDestPath, bool bAddRelativePathToDest);
        enumErrorCodes EntryExtractToMemory(string strEntryName, string strPassword, IntPtr pBuffer, int nBufferLength);
        /// <summary>
        /// Entries are listed by index up to the count from EntriesCountGet. The name is the return
        /// value, and bIsDirectory is set through ref.
        /// </summary>
        string EntryNameGet(int nEntryIndex, ref bool bIsDirectory);
        enumErrorCodes EntryRemove(string strEntryName);
        enumErrorCodes EntryUncompressedSizeGet(string strEntryName, ref int nSize);
        enumErrorCodes IsProtected(ref bool bHasPassword, ref bool bHasEncryption);
        enumErrorCodes Open(string strZipFilePathname, string strPassword);
        enumErrorCodes Save();
    }
}
