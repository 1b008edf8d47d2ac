// Desktop shortcuts, watches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyrivik.Dropbox.Support;
using Cyrivik.Dropbox.WatchManager;
using Telerik.WinControls.UI;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    /// <summary>
    /// Each test signs in on a fresh copy of the sample store, then checks files written under
    /// Desktop and the isolated data folder.
    /// </summary>
    public class ShortcutWatchTests : UiTest
    {
        // A desktop shortcut for a space or a folder starts this program with /upload for it and is
        // recorded in CreatedShortcuts.xml.
        [Theory]
        [InlineData("Company Space", "RadContextMenuTreeRoot_Shortcut_Desktop", "Company space at Cyrivik", "/upload [share=Company|folder=0|shareid=0]")]
        [InlineData("Company Space/Reports", "RadContextMenuTreeFolder_Shortcut_Desktop", "Reports folder at Cyrivik", "/upload [share=Company|folder=1|shareid=0]")]
        public void DesktopShortcut_IsWrittenAndRecorded(string node, string item, string name, string arguments)
        {
            var pad = SignIn("demo");
            // Right-clicks the node, opens and closes its context menu, and clicks the
            // desktop-shortcut item found by field name.
            Ui.Menu(pad, node, item);
            string link = File.ReadAllText(Path.Combine(Desktop, name + ".lnk"));
            // The .lnk file is read as text, and the /upload arguments must appear in it: folder=0
            // for the space root and folder=1 for Reports.
            Assert.Contains(arguments, link);
            Assert.Contains(name + ".lnk", File.ReadAllText(Path.Combine(Isolated, "CreatedShortcuts.xml")));
            // No message box may have been shown during shortcut creation.
            Assert.Empty(Boxes);
        }

        // Manage Watches adds a watch through NewWatch (local folder + remote folder), Save writes
        // WatchStorage.xml, and the watch starts a FileSystemWatcher on the local folder.
        [Fact]
        public void ManageWatches_AddSave_StartsWatching()
        {
            // Removes any saved watches, so both the file read later and the single active watcher
            // come from this test alone.
            File.Delete(Path.Combine(Isolated, "WatchStorage.xml"));
            var pad = SignIn("demo");
            // The ManageWatches answer queues the NewWatch answer before clicking Add, so that
            // answer is already waiting when NewWatch opens inside ManageWatches' modal loop.
            Answer.Next<ManageWatches>(manage =>
            {
                Func<NewWatch, string, RadTreeView> tree = (add, name) => Ui.Get<RadTreeView>(add, name);
                Answer.Next<NewWatch>(add =>
                {
                    // Desktop is looked for one level below the local tree's roots.
                    tree(add, "TreeViewLocal").SelectedNode = tree(add, "TreeViewLocal").Nodes.SelectMany(n => n.Nodes).First(n => n.Text == "Desktop");
                    tree(add, "TreeViewSpaces").SelectedNode = tree(add, "TreeViewSpaces").Nodes["Company"].Nodes.First(n => n.Text == "Reports");
                    Ui.Find<RadButton>(add, "ButtonAccept").PerformClick();
                    // If Accept did not close the window, closing it ends its modal loop, so the
                    // asserts below fail instead of the test hanging.
                    if (add.DialogResult == DialogResult.None) add.Close();   // not accepted: the asserts below tell
                }, add => tree(add, "TreeViewSpaces").Nodes["Company"].Nodes.Any(n => n.Text == "Reports" && n.Enabled));   // listed, selectable
                Ui.Find<RadButton>(manage, "ButtonWatchAdd").PerformClick();
                Ui.Find<RadButton>(manage, "ButtonAccept").PerformClick();
            });
            pad.MenuMain_ItemApplication_ManageWatches.PerformClick();
            string saved = File.ReadAllText(Path.Combine(Isolated, "WatchStorage.xml"));
            // Folder id 1 is the one the Reports shortcut test expects as folder=1.
            Assert.Contains("<CyrivikFolderID>1</CyrivikFolderID>", saved);
            Assert.Contains("<LocalFolderPath>" + Desktop + "</LocalFolderPath>", saved);
            // Exactly one FileSystemWatcher exists, and it watches the chosen local folder.
            Assert.Equal(Desktop, Ui.Get<List<FileSystemWatcher>>(pad, "ListOfActiveFileWatchers").Single().Path);
            Assert.Empty(Boxes);
        }

        // NewWatch reports a space whose listing fails on the server (here its store can't be read).
        [Fact]
        public void NewWatch_ReportsAFailedSpaceListing()
        {
            var pad = SignIn("demo");
            // The catalogue is spoiled only after sign-in succeeded, so only the listings made by
            // NewWatch fail.
            File.WriteAllText(InStore("catalogue.xml"), "not a catalogue");
            Answer.Next<ManageWatches>(manage =>
            {
                // NewWatch is closed only after three boxes were recorded, so every failed listing
                // has been reported first.
                Answer.Next<NewWatch>(add => add.Close(), add => Boxes.Count == 3);
                Ui.Find<RadButton>(manage, "ButtonWatchAdd").PerformClick();
                manage.Close();
            });
            pad.MenuMain_ItemApplication_ManageWatches.PerformClick();
            Assert.Equal(3, Boxes.Count(b => b.Contains("Error while loading spaces.")));
        }

        // Saved watches come back at sign-in, and only existing local folders are watched.
        [Fact]
        public void SavedWatches_AreLoadedAtSignIn()
        {
            // Resets the session's watch set, so only the watches loaded at sign-in are counted.
            SessionLifetimeStuff.CurrentWatchSet = new WatchSetEntities();
            Directory.CreateDirectory(Isolated);   // made at every sign-in
            // The list control serves only to supply the item collection that
            // SaveWatchesInformation takes.
            var items = new RadListControl().Items;
            string watched = LocalFolder("Watched");
            foreach (string local in new[] { watched, "/nonexistent/folder" })
                items.Add(new DescriptionTextListDataItem { Text = "Company Space / Reports", DescriptionText = local, Value = Guid.NewGuid(), Tag = 1 });
            MyFunctions.SaveWatchesInformation(items);
            var pad = SignIn("demo");
            // Both saved entries are loaded in their saved order, including the folder that does
            // not exist.
            Assert.Equal(new[] { watched, "/nonexistent/folder" }, SessionLifetimeStuff.CurrentWatchSet.Select(w => w.LocalFolderPath));
            // Only the existing folder gets a watcher.
            Assert.Equal(watched, Ui.Get<List<FileSystemWatcher>>(pad, "ListOfActiveFileWatchers").Single().Path);
        }
    }
}
