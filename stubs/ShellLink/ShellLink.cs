/*
 * Stand-in for vbAccelerator ShellLink (Windows .lnk writer). Save writes the shortcut as a
 * readable freedesktop-style "[Desktop Entry]" text file at ShortCutFile, holding the target,
 * arguments, description and working folder, and creates the parent folder if it is missing.
 */
using System;
using System.IO;
using System.Text;

namespace vbAccelerator.Components.Shell.ShellLink
{
    public class ShellLink : IDisposable
    {
        public enum LinkDisplayMode { edmNormal = 1, edmMaximized = 3, edmMinimized = 7 }

        public string ShortCutFile { get; set; } = "";
        public string Target { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public LinkDisplayMode DisplayMode { get; set; } = LinkDisplayMode.edmNormal;

        public void Save()
        {
            if (string.IsNullOrEmpty(ShortCutFile))
                throw new InvalidOperationException("ShortCutFile is not set.");
            string folder = Path.GetDirectoryName(ShortCutFile);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            var text = new StringBuilder();
            text.Append("[Desktop Entry]\n");
            text.Append("Type=Application\n");
            text.Append("Name=").Append(Path.GetFileNameWithoutExtension(ShortCutFile)).Append('\n');
            text.Append("Exec=mono \"").Append(Target).Append("\" ").Append(Arguments).Append('\n');
            text.Append("Comment=").Append(Description).Append('\n');
            text.Append("Path=").Append(WorkingDirectory).Append('\n');
            text.Append("X-DisplayMode=").Append(DisplayMode).Append('\n');
            File.WriteAllText(ShortCutFile, text.ToString());
        }

        public void Dispose() { }
    }
}
