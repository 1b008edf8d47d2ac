// Download, upload (drops), /upload from a second launch, allowed extensions.
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.Dropbox.Shared;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class TransferTests : UiTest
    {
        // A folder (as the tree menu passes it) or a whole space (as the space menu builds it) is
        // downloaded recursively, mirroring the subfolders. Mono's FolderBrowserDialog writes into the real
        // home (~/.mono, HOME is read at start), so the test calls the method behind the dialog.
        [Theory]
        [InlineData("Company Space/Reports", "Reports/q1.txt|Reports/Archive/old.txt")]
        [InlineData("Company Space", "readme.txt|Reports/q1.txt|Reports/Archive/old.txt")]
        public void DownloadFolder_MirrorsSubfolders(string node, string files)
        {
            var pad = SignIn("demo");
            object folder = Ui.Node(pad, node).Tag as FileSystemObject ?? new FileSystemObject { FileSystemType = FileSystemType.Company };
            string target = LocalFolder("Downloads");
            Ui.Call(pad, "DownloadFolder", folder, target, true);
            Pump.Until(() => files.Split('|').All(f => File.Exists(Path.Combine(target, f))));
            Assert.Empty(Boxes);
        }

        // Only paths that stay inside the chosen folder are written to.
        [Theory]
        [InlineData("/tmp/a", "/tmp/a", true)]
        [InlineData("/tmp/a", "/tmp/a/b/c", true)]
        [InlineData("/tmp/a/", "/tmp/a/../b", false)]
        [InlineData("/tmp/a", "/tmp/ab/c", false)]
        public void IsInsideFolder(string folder, string path, bool inside)
        {
            Assert.Equal(inside, Ui.Call(typeof(LaunchPad), "IsInsideFolder", folder, path));
        }

        // Files and folders dropped on the tree or the grid are uploaded (folders recursively, only
        // allowed extensions) into the folder shown, which is then listed again.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Drop_UploadsIntoTheFolderAndListsItAgain(bool onTree)
        {
            var pad = SignIn("demo");
            Ui.Open(pad, "Company Space/Reports");
            string loose = LocalFolder("Loose", "c.txt", "bad.exe");
            var data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(loose, "c.txt"), Path.Combine(loose, "bad.exe"), LocalFolder("Drop", "a.txt", "Inner/b.txt") });
            if (onTree) pad.TreeViewSpaces.PerformExternalDrop(data, System.Drawing.Point.Empty);
            else pad.GridFiles.PerformExternalDrop(data);
            Pump.Until(() => File.Exists(InStore("Company/Reports/Drop/Inner/b.txt")) && File.Exists(InStore("Company/Reports/Drop/a.txt"))
                && Ui.Idle(pad) && Ui.Node(pad, "Company Space/Reports").Nodes.Any(n => n.Text == "Drop"));
            Assert.Contains("c.txt", pad.GridFiles.Rows.Select(r => ((Support.GridFileObject)r.DataBoundItem).DocumentFullname));
            Assert.False(File.Exists(InStore("Company/Reports/bad.exe")));
            Assert.Empty(Boxes);
        }

        // "/upload [share=..|folder=..|shareid=..] files..." handed over by a second launch.
        [Fact]
        public void UploadArguments_FromASecondLaunch()
        {
            var pad = SignIn("demo");
            string file = Path.Combine(LocalFolder("One", "z.txt"), "z.txt");
            string folder = LocalFolder("Batch", "x.txt", "Deep/y.txt");
            pad.RecieveCommandLineArgs(new ReadOnlyCollection<string>(new[] { "Cyrivik.Dropbox.exe", "/upload", "[share=Company|folder=1|shareid=0]", file, folder }));
            Pump.Until(() => File.Exists(InStore("Company/Reports/z.txt")) && File.Exists(InStore("Company/Reports/Batch/Deep/y.txt")));
            Assert.Empty(Boxes);
        }

        // The server's list replaces the saved one: file dialog filter, upload check, saved setting.
        [Fact]
        public void AllowedExtensions_FromTheServer()
        {
            Properties.Settings.Default.AllowedExtensionsPretty = "*.zzz";
            var pad = SignIn("demo");
            const string list = "*.txt;*.pdf;*.docx;*.xlsx;*.png;*.jpg;*.zip";
            Assert.Equal("Allowed files on Cyrivik|" + list, pad.OpenFileDialogMain.Filter);
            Assert.Equal(list, Properties.Settings.Default.AllowedExtensionsPretty);
            Assert.Equal(true, Ui.Call(pad, "CheckIfFileIsOkayForUpload", new FileInfo("a.pdf")));
            Assert.Equal(false, Ui.Call(pad, "CheckIfFileIsOkayForUpload", new FileInfo("a.zzz")));
        }
    }
}
