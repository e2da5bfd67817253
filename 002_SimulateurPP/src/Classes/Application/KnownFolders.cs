/*
 * Resolves the user's Downloads folder through the Windows shell known-folder API, copying the
 * native Unicode path into a managed string before freeing the buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace SimulateurPP.Classes.Application
{
    public static class KnownFolders
    {
        /// <summary>
        /// Dossier de téléchargements
        /// </summary>
        /// <returns></returns>
        public static string GetDownloadsFolder()
        {
            SHGetKnownFolderPath(FOLDERID_Downloads, 0, IntPtr.Zero, out IntPtr lPtr);
            string lDossier = Marshal.PtrToStringUni(lPtr);
            // The shell allocates the path with the COM task allocator, so it must be freed here
            // once copied.
            Marshal.FreeCoTaskMem(lPtr);
            return lDossier;
        }

        #region SHGetKnownFolderPath API

        [DllImport("shell32.dll")]
        static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, nint hToken, out nint ppszPath);

        static readonly Guid FOLDERID_Downloads = new ("374DE290-123F-4565-9164-39C4925E467B");
        #endregion SHGetKnownFolderPath API
    }
}
