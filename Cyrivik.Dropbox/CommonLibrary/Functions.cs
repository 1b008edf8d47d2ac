/*
 * Small helpers shared by the program's windows. NodeFileImageFetcher gives the image shown for a
 * file when the shell can't supply one (no shell on this system, or no icon registered for the
 * extension).
 */
using System.Drawing;

using Cyrivik.Dropbox.Properties;

namespace Cyrivik.Dropbox.CommonLibrary
{
    internal static class Functions
    {
        /// <summary>
        /// Returns a new 24x24 file image for the extension ("txt", with or without the dot); every
        /// extension gets the same generic document image. Each call builds a new Image, which the
        /// caller owns.
        /// </summary>
        internal static Image NodeFileImageFetcher(string extension)
        {
            return Resources.Icon_Document_01_24x24;
        }
    }
}
