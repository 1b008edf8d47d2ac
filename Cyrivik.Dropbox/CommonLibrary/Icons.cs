/*
 * Asks the Windows shell for the icon it shows for a file extension. The lookup goes through
 * SHGetFileInfo with SHGFI_USEFILEATTRIBUTES, so no file has to exist. Where there is no shell
 * (Mono on Linux) the P/Invoke throws DllNotFoundException or EntryPointNotFoundException; the
 * callers catch that and use Functions.NodeFileImageFetcher instead.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Cyrivik.Dropbox.CommonLibrary
{
    internal static class Icons
    {
        internal enum SystemIconSize
        {
            Large,
            Small
        }

        #region Native
        /// <summary>
        /// Layout of the native SHFILEINFO structure; the string sizes (MAX_PATH and 80) fix the
        /// size passed as cbFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        private const uint SHGFI_ICON               = 0x100;
        private const uint SHGFI_LARGEICON          = 0x0;
        private const uint SHGFI_SMALLICON          = 0x1;
        private const uint SHGFI_USEFILEATTRIBUTES  = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL    = 0x80;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);
        #endregion

        /// <summary>
        /// Returns the shell's icon for files of this extension ("txt" or ".txt"). The icon is a
        /// managed copy, so the caller may keep or dispose it. Throws when the shell is missing or
        /// has no icon for the extension.
        /// </summary>
        internal static Icon IconFromExtension(string extension, SystemIconSize size)
        {
            string fileName = "file" + (String.IsNullOrEmpty(extension) || extension.StartsWith(".") ? extension : "." + extension);
            uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (size == SystemIconSize.Small ? SHGFI_SMALLICON : SHGFI_LARGEICON);

            SHFILEINFO shinfo = new SHFILEINFO();
            SHGetFileInfo(fileName, FILE_ATTRIBUTE_NORMAL, ref shinfo, (uint)Marshal.SizeOf(shinfo), flags);

            if (shinfo.hIcon == IntPtr.Zero)
            {
                throw new InvalidOperationException("The shell has no icon for \"" + extension + "\" files.");
            }

            try
            {
                // The shell hands over a handle the caller owns: copy it, then free the handle.
                using (Icon shellIcon = Icon.FromHandle(shinfo.hIcon))
                {
                    return (Icon)shellIcon.Clone();
                }
            }
            finally
            {
                DestroyIcon(shinfo.hIcon);
            }
        }
    }
}
