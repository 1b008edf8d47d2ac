/*
 * Keeps two XML files in a fixed folder under the roaming application data directory. One pairs
 * watched local folders with remote folders; the other lists the shortcut files this program
 * created. Each reader first makes sure its folder and file exist, then reads with an inferred
 * schema. Saving watches rewrites the whole file and reloads it into the shared session watch set.
 * The shortcut helpers build an upload argument string, write a .lnk pointing back at this
 * executable on the Desktop or in Send To, and record its path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;

using vbAccelerator.Components.Shell.ShellLink;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.APICore.Objects;
using Telerik.WinControls.UI;

namespace Cyrivik.Dropbox.Support
{
    internal class MyFunctions
    {

        static void CheckIsolatedStorageFileForCommonDirectory()
        {
            // CreateDirectory also builds any missing parent folders. Both file checks call this
            // first so that WriteXml has a folder to write into.
            string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Cyrivik\IsolatedData\";

            if (!Directory.Exists(SetupPath))
            {
                Directory.CreateDirectory(SetupPath);
            }
        }

        static void CheckIsolatedStorageFileForWatches()
        {
            CheckIsolatedStorageFileForCommonDirectory();

            string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + @"\Cyrivik\IsolatedData\WatchStorage.xml";

            // The file is seeded only once, so existing watches are never overwritten here. The
            // table has no rows and WriteXml writes no schema, so the file holds just an empty
            // root element, which reads back with no tables.
            if (!File.Exists(SetupPath))
            {

                DataSet SetupDS = new DataSet();

                using (DataTable seedTable = SetupDS.Tables.Add("WatchSet"))
                {
                    seedTable.Columns.Add(new DataColumn("OID", typeof(System.Guid)));
                    seedTable.Columns.Add(new DataColumn("CyrivikFolderID", typeof(int)));
                    seedTable.Columns.Add(new DataColumn("CyrivikFolderPath", typeof(string)));
                    seedTable.Columns.Add(new DataColumn("LocalFolderPath", typeof(string)));
                }

                SetupDS.WriteXml(SetupPath);
            }
        }

        static void CheckIsolatedStorageFileForShortcuts()
        {
            CheckIsolatedStorageFileForCommonDirectory();

            string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + @"\Cyrivik\IsolatedData\CreatedShortcuts.xml";

            // The seeding works as for the watch file, and the empty file likewise reads back
            // without a CShortcut table.
            if (!File.Exists(SetupPath))
            {

                DataSet SetupDS = new DataSet();

                using (DataTable seedTable = SetupDS.Tables.Add("CShortcut"))
                {
                    seedTable.Columns.Add(new DataColumn("ShortcutLocation", typeof(string)));
                }

                SetupDS.WriteXml(SetupPath);
            }
        }

        /// <summary>
        /// Builds the same four-column WatchSet layout the check and load paths use, so saved files
        /// keep one column set.
        /// </summary>
        static DataSet GenerateWatchDataSet()
        {
            DataSet WatchDataSet = new DataSet();

            DataTable WatchTable = WatchDataSet.Tables.Add("WatchSet");
            WatchTable.Columns.Add(new DataColumn("OID", typeof(System.Guid)));
            WatchTable.Columns.Add(new DataColumn("CyrivikFolderID", typeof(int)));
            WatchTable.Columns.Add(new DataColumn("CyrivikFolderPath", typeof(string)));
            WatchTable.Columns.Add(new DataColumn("LocalFolderPath", typeof(string)));

            return WatchDataSet;
        }

        internal static void LoadWatchesInformation()
        {
            CheckIsolatedStorageFileForWatches();

            using (DataSet _Watches = new DataSet())
            {

                string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + @"\Cyrivik\IsolatedData\WatchStorage.xml";

                _Watches.ReadXml(SetupPath, XmlReadMode.InferSchema);

                // An empty file read with an inferred schema yields no tables. The table is added
                // here so that Tables[0] exists below; with no rows, the session set ends up
                // empty.
                if (!(_Watches.Tables.Count > 0))
                {
                    using (DataTable WatchTable = _Watches.Tables.Add("WatchSet"))
                    {
                        WatchTable.Columns.Add(new DataColumn("OID", typeof(System.Guid)));
                        WatchTable.Columns.Add(new DataColumn("CyrivikFolderID", typeof(int)));
                        WatchTable.Columns.Add(new DataColumn("CyrivikFolderPath", typeof(string)));
                        WatchTable.Columns.Add(new DataColumn("LocalFolderPath", typeof(string)));
                    }
                }

                if (_Watches.Tables.Count > 0)
                {
                    // The set is cleared first so it mirrors the file instead of growing with each
                    // load. A row with a missing OID or folder ID yields an empty string, and
                    // Parse throws with the set only partly filled.
                    SessionLifetimeStuff.CurrentWatchSet.Clear();

                    foreach (DataRow _Watch in _Watches.Tables[0].Rows)
                    {
                        SessionLifetimeStuff.CurrentWatchSet.Add(new WatchSetEntity()
                        {
                            OID = Guid.Parse(_Watch["OID"].ToString()),
                            CyrivikFolderID = int.Parse(_Watch["CyrivikFolderID"].ToString()),
                            CyrivikFolderPath = _Watch["CyrivikFolderPath"].ToString(),
                            LocalFolderPath = _Watch["LocalFolderPath"].ToString()
                        });
                    }
                }

            }

        }

        /// <summary>
        /// Each list item must be a DescriptionTextListDataItem whose Value is a Guid and whose Tag
        /// is an int, or the casts throw before anything is written. Items not in the list are
        /// dropped from the file, and the reload at the end brings the session set in line with
        /// what was saved.
        /// </summary>
        internal static void SaveWatchesInformation(RadListDataItemCollection _Source)
        {
            DataSet WatchDataSet = GenerateWatchDataSet();

            foreach (DescriptionTextListDataItem _Data in _Source)
            {
                DataRow WatchRow = WatchDataSet.Tables[0].NewRow();
                WatchRow["OID"] = (Guid)_Data.Value;
                WatchRow["CyrivikFolderID"] = (int)_Data.Tag;
                WatchRow["CyrivikFolderPath"] = _Data.Text;
                WatchRow["LocalFolderPath"] = _Data.DescriptionText;

                WatchDataSet.Tables[0].Rows.Add(WatchRow);
            }

            string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + @"\Cyrivik\IsolatedData\WatchStorage.xml";

            WatchDataSet.WriteXml(SetupPath);

            LoadWatchesInformation();

        }

        internal static void AddShortcutsInformation(string ShortcutLocation)
        {
            CheckIsolatedStorageFileForShortcuts();

            using (DataSet _Shortcuts = new DataSet())
            {

                string SetupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + @"\Cyrivik\IsolatedData\CreatedShortcuts.xml";

                _Shortcuts.ReadXml(SetupPath, XmlReadMode.InferSchema);

                // This covers the first call, when the seeded file reads back with no table.
                if (!(_Shortcuts.Tables.Count > 0))
                {
                    using (DataTable ShortcutTable = _Shortcuts.Tables.Add("CShortcut"))
                    {
                        ShortcutTable.Columns.Add(new DataColumn("ShortcutLocation", typeof(string)));
                    }
                }

                // Rows are appended without checking for the same path, so recreating a shortcut
                // adds a second entry for it.
                DataRow ShortcutRow = _Shortcuts.Tables[0].NewRow();
                ShortcutRow["ShortcutLocation"] = ShortcutLocation;

                _Shortcuts.Tables[0].Rows.Add(ShortcutRow);

                _Shortcuts.WriteXml(SetupPath);
            }
        }

        static void CreateShortcut(string ShortcutActualName, string ShortcutArguments, Environment.SpecialFolder ShortcutLocation)
        {
            string ShortcutFullLocation = string.Format("{0}\\{1}.lnk",
                    Environment.GetFolderPath(ShortcutLocation),
                    ShortcutActualName);

            // Any existing shortcut with this name is deleted, so the saved link is built only
            // from the values set below.
            if (File.Exists(ShortcutFullLocation))
            {
                File.Delete(ShortcutFullLocation);
            }

            using (ShellLink _Shortcut = new ShellLink())
            {

                _Shortcut.ShortCutFile = ShortcutFullLocation;
                // The link starts this executable with the upload arguments. The Windows shell
                // passes files dropped onto the link as extra command-line arguments after them.
                _Shortcut.Target = Application.ExecutablePath;
                _Shortcut.Arguments = ShortcutArguments;
                _Shortcut.Description = string.Format("Upload your files and folders to {0} by dragging and dropping onto this shortcut!",
                    ShortcutActualName);
                _Shortcut.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                _Shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
                _Shortcut.Save();
            }

            // The path is recorded only after Save returns; an exception above skips the record.
            AddShortcutsInformation(ShortcutFullLocation);
        }

        internal static void CreateShortcutAtDesktopToSpace(string SpaceName)
        {
            string ActualShortcutName = SpaceName +  " space at Cyrivik";
            // For SpaceName "Team" this gives "/upload [share=Team|folder=0|shareid=0]". For
            // spaces, the folder and share IDs are always 0.
            string Arguments = string.Format(@"/upload [share={0}|folder={1}|shareid={2}]", SpaceName, 0, 0);
            CreateShortcut(ActualShortcutName, Arguments, Environment.SpecialFolder.Desktop);

        }

        internal static void CreateShortcutAtSendToToSpace(string SpaceName)
        {
            string ActualShortcutName = SpaceName + " space at Cyrivik";
            // Same name and arguments as the desktop variant, placed in the Send To folder so the
            // link appears in Explorer's Send to menu.
            string Arguments = string.Format(@"/upload [share={0}|folder={1}|shareid={2}]", SpaceName, 0, 0);
            CreateShortcut(ActualShortcutName, Arguments, Environment.SpecialFolder.SendTo);
        }

        internal static void CreateShortcutAtDesktopToFolder(FileSystemObject _Incoming)
        {
            string ActualShortcutName = _Incoming.ObjectTitle + " folder at Cyrivik";
            // share holds the enum name of FileSystemType, folder holds Id and shareid holds
            // ShareId. For example, Id 42 and ShareId 7 give "folder=42|shareid=7".
            string Arguments = string.Format(@"/upload [share={0}|folder={1}|shareid={2}]", _Incoming.FileSystemType.ToString(), _Incoming.Id, _Incoming.ShareId);
            CreateShortcut(ActualShortcutName, Arguments, Environment.SpecialFolder.Desktop);
        }
        internal static void CreateShortcutAtSendToToFolder(FileSystemObject _Incoming)
        {
            string ActualShortcutName = _Incoming.ObjectTitle + " folder at Cyrivik";
            // Same arguments as the desktop folder shortcut, written to Send To instead.
            string Arguments = string.Format(@"/upload [share={0}|folder={1}|shareid={2}]", _Incoming.FileSystemType.ToString(), _Incoming.Id, _Incoming.ShareId);
            CreateShortcut(ActualShortcutName, Arguments, Environment.SpecialFolder.SendTo);

        }

        public static string GetDefaultBrowserPath()
        {
            Microsoft.Win32.RegistryKey regKey =
                Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                "htmlfile\\shell\\open\\command", false);
            // Takes the text between the first pair of double quotes. For a command like
            // "C:\Apps\browser.exe" -url "%1", the split gives an empty first piece, then
            // C:\Apps\browser.exe at index 1. A command with no quotes makes the index throw.
            string openCommand = (string)regKey.GetValue(null, null);
            regKey.Close();
            return openCommand.Split(new char[] { '"' })[1];
        }

    }

    /// <summary>
    /// A named list type for watch entries that adds no members of its own.
    /// </summary>
    class WatchSetEntities : List<WatchSetEntity>
    {
    }
}
