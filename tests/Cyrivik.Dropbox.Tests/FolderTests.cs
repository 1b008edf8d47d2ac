// Browse, create, rename, delete, move; the refusals they rest on.
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyrivik.Dropbox.DialogBoxes;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class FolderTests : UiTest
    {
        // A click lists the folder into the tree (unreadable folders hidden) and its files into the
        // grid, with path, info and rights; clicking it again lists it again (the folder lock was released).
        [Fact]
        public void ClickFolder_ListsTreeGridPathAndInfo_AgainAndAgain()
        {
            var pad = SignIn("demo");
            Assert.False(Ui.Node(pad, "Company Space/Locked").Visible);
            Ui.Open(pad, "Company Space/Reports");
            var reports = Ui.Open(pad, "Company Space/Reports");
            Assert.Equal("Archive", reports.Nodes.Single(n => n.Visible).Text);
            Assert.Single(pad.GridFiles.Rows);
            Assert.Equal("q1|txt|1.00 KB|1|system", string.Join("|", new[] { "DocumentName", "DocumentExtension", "FileSize", "FileVersion", "CreatedBy" }.Select(c => pad.GridFiles.GetCellText(0, c))));
            Assert.True(pad.GridFiles.Enabled);
            Assert.Equal("Company Space / Reports /", Ui.Plain(pad.LabelNav.Text).Trim());
            Assert.Equal("Sub Folders: 1, File Count: 1, Tasks: 0", Ui.Plain(pad.Label_Info_01.Text));
            Assert.Equal("Can Read: True\nCan Write: True\nCan Download: True", pad.TreeViewSpaces.RaiseToolTipTextNeeded(reports));
            ((Cyrivik.APICore.Objects.FileSystemObject)reports.Tag).LastModified = null;   // no modified date: Updated is hidden
            Ui.Open(pad, "Company Space/Reports");
            Assert.False(pad.Label_Info_04.Visible);
            Ui.Open(pad, "Company Space/Reports/Archive");
            Assert.True(pad.Label_Info_04.Visible);
        }

        // Add Folder at a space root and in a writable folder.
        [Theory]
        [InlineData("Company Space", "RadContextMenuTreeRoot_Add", "Company/New")]
        [InlineData("Company Space/Reports", "RadContextMenuTreeFolder_Add", "Company/Reports/New")]
        public void AddFolder_CreatesIt(string node, string item, string created)
        {
            var pad = SignIn("demo");
            Answer.Next<DialogRadForm>(f => Ui.Type(f, "New"));
            Ui.Menu(pad, node, item);
            Pump.Until(() => Directory.Exists(InStore(created)));
            Assert.Empty(Boxes);
        }

        // Refused before any request: a folder at Shared's root, an empty or unchanged new name
        // (shown as an error, for a file too).
        [Theory]
        [InlineData("Shared Space", "RadContextMenuTreeRoot_Add", null, "Cannot create a folder at share's root.")]
        [InlineData("Company Space/Reports", "RadContextMenuTreeFolder_Add", " ", "Invalid name provided.")]
        [InlineData("Company Space/Reports", "RadContextMenuTreeFolder_Rename", "", "Invalid name provided.")]
        [InlineData("Company Space/Reports", "RadContextMenuTreeFolder_Rename", "Reports", "Invalid name provided.")]
        [InlineData("Company Space/Reports", "Rename", "q1", "Invalid name provided.")]   // a file, from the grid
        public void FolderName_Refused(string node, string item, string typed, string reason)
        {
            var pad = SignIn("demo");
            Answer.Next<DialogRadForm>(f => Ui.Type(f, typed));
            if (item == "Rename") { Ui.Open(pad, node); Ui.GridMenu(pad, 0, item); }
            else Ui.Menu(pad, node, item);
            Assert.Contains(reason, Assert.Single(Boxes));
            Assert.Equal(typed == null ? 1 : 0, Answer.Pending);   // Shared's root is refused before asking
        }

        // Rename a folder from the tree menu and a file from the grid's context menu.
        [Fact]
        public void Rename_FolderFromTree_FileFromGrid()
        {
            var pad = SignIn("demo");
            Ui.Open(pad, "Company Space/Reports");
            Answer.Next<DialogRadForm>(f => Ui.Type(f, "q2"));
            Ui.GridMenu(pad, 0, "Rename");
            Pump.Until(() => File.Exists(InStore("Company/Reports/q2.txt")));
            Answer.Next<DialogRadForm>(f => Ui.Type(f, "Renamed"));
            Ui.Menu(pad, "Company Space/Reports", "RadContextMenuTreeFolder_Rename");
            Pump.Until(() => Directory.Exists(InStore("Company/Renamed")));
            Assert.Empty(Boxes);
        }

        // When the server refuses a rename, the node gets its old text back.
        [Fact]
        public void Rename_RefusedByServer_RestoresTheNodeText()
        {
            var pad = SignIn("demo");
            var reports = Ui.Node(pad, "Company Space/Reports");
            reports.Text = "Locked";   // as an in-place edit leaves it; a folder of that name exists
            Ui.Call(pad, "RenameFSO", reports.Tag, "Locked", "Reports", reports);
            Pump.Until(() => Boxes.Count > 0);
            Assert.Equal("Reports", reports.Text);
            Assert.StartsWith("Rename failed.", Boxes[0]);
        }

        // The Delete key deletes the selected folder after Yes; File menu Delete deletes the ticked files.
        [Fact]
        public void Delete_FolderByKeyAfterYes_AndTickedFiles()
        {
            var pad = SignIn("demo");
            File.WriteAllText(InStore("Company/Reports/a.txt"), "a");
            Ui.Open(pad, "Company Space/Reports");
            Ui.Tick(pad, 0);
            Ui.Tick(pad, 1);
            Questions.Enqueue(DialogResult.Yes);
            pad.MenuFile_ButtonItem_Delete.PerformClick();
            Pump.Until(() => !File.Exists(InStore("Company/Reports/q1.txt")) && !File.Exists(InStore("Company/Reports/a.txt")));
            Assert.Contains("2 file(s)", Boxes[0]);
            pad.TreeViewSpaces.SelectedNode = Ui.Node(pad, "Company Space/Reports/Archive");
            Questions.Enqueue(DialogResult.Yes);
            Ui.Call(pad.TreeViewSpaces, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Pump.Until(() => !Directory.Exists(InStore("Company/Reports/Archive")));
            Assert.Equal(2, Boxes.Count);   // the two questions
        }

        // Dragging a folder onto another folder of the same space moves it.
        [Fact]
        public void DragFolderOntoFolder_MovesIt()
        {
            var pad = SignIn("demo", null, "Company/Target");
            Ui.Open(pad, "Company Space/Reports");
            Assert.True(pad.TreeViewSpaces.PerformNodeDrop(Ui.Node(pad, "Company Space/Reports/Archive"), Ui.Node(pad, "Company Space/Target")));
            Pump.Until(() => Directory.Exists(InStore("Company/Target/Archive")));
            Assert.Empty(Boxes);
        }

        // Spaces cannot be moved or be targets; no moves in Shared or across spaces.
        [Theory]
        [InlineData("Company Space", "Shared Space/Team", "Cannot move space.")]
        [InlineData("Company Space/Reports", "Company Space", "Cannot move to/from space.")]
        [InlineData("Shared Space/Team", "Company Space/Reports", "Cannot move in Shared space.")]
        [InlineData("Company Space/Reports", "My Space/Notes", "Cannot move to different space.")]
        public void Drag_Refused(string source, string target, string reason)
        {
            var pad = SignIn("demo");
            Assert.False(pad.TreeViewSpaces.PerformNodeDrop(Ui.Node(pad, source), Ui.Node(pad, target)));
            Assert.Contains(reason, Assert.Single(Boxes));
        }
    }
}
