// Library rules the program rests on: file size text (grid, space info), password strength
// (HelpingExtensions); AppSettings, FileChangeMonitor and RadTreeViewCustom (BaseControls).
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.HelpingExtensions;
using Telerik.WinControls.UI;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class RuleTests : UiTest
    {
        [Theory]
        [InlineData(0, "{0:fs}", "0 bytes")]
        [InlineData(1023, "{0:fs}", "1023 bytes")]
        [InlineData(1536, "{0:fs}", "1.50 KB")]
        [InlineData(1536, "{0:fs1}", "1.5 KB")]
        [InlineData(5242880L, "{0:fs}", "5.00 MB")]
        [InlineData(3221225472L, "{0:fs}", "3.00 GB")]
        [InlineData(1536, "{0:N0}", "1,536")]
        [InlineData("n/a", "{0:fs}", "n/a")]
        public void FileSize_IsShownInBytesKbMbGb(object size, string format, string text)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try { Assert.Equal(text, string.Format(new FileSizeFormatProvider(), format, size)); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        // Strong: at least three of upper case, lower case, digit, other character.
        [Theory]
        [InlineData("Abcdef1", true)]
        [InlineData("abc!1", true)]
        [InlineData("ABC def", true)]
        [InlineData("abcdef12", false)]
        [InlineData("ABCDEF", false)]
        public void Password_IsStrongWithThreeKindsOfCharacters(string password, bool strong)
        {
            Assert.Equal(strong, password.IsPasswordStrong());
        }

        // AppSettings.Save writes the listed properties (a space after a comma or not), Load sets them back.
        [Fact]
        public void AppSettings_SaveThenLoad_RestoresEveryListedProperty()
        {
            AppSettings.Save(new Label { Text = "saved", Name = "box" }, "Text, Name", "rule-test.json");
            var loaded = new Label();
            AppSettings.Load(loaded, "rule-test.json");
            Assert.Equal("saved|box", loaded.Text + "|" + loaded.Name);
        }

        // FileChangeMonitor raises Created for a new file in the watched folder.
        [Fact]
        public void FileChangeMonitor_RaisesCreated()
        {
            string folder = LocalFolder("Watched");
            var monitor = new FileChangeMonitor(folder, "*.txt");
            string created = null;
            monitor.Created += (sender, e) => created = e.Name;
            File.WriteAllText(Path.Combine(folder, "new.txt"), "new");
            Pump.Until(() => created == "new.txt", 10);
        }

        // RadTreeViewCustom renames on a slow second click of the selected node, not when another
        // node was clicked in between.
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void TreeRename_OnASlowSecondClick_NotAfterAClickElsewhere(bool clickElsewhere, bool renames)
        {
            var host = new Form();
            var tree = new RadTreeViewCustom { Dock = DockStyle.Fill };
            host.Controls.Add(tree);
            host.Show();
            RadTreeNode first = tree.Nodes.Add("Documents"), second = tree.Nodes.Add("Photos");
            System.Action<RadTreeNode> click = node =>
            {
                Point at = Enumerable.Range(0, 100).Select(y => new Point(20, 2 * y)).First(p => tree.TreeViewElement.GetNodeAt(p) == node);
                var e = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
                Ui.Call(tree, "OnMouseDown", e);
                Ui.Call(tree, "OnMouseUp", e);
            };
            click(first);
            Pump.For(SystemInformation.DoubleClickTime / 1000.0 + 0.1);
            click(first);
            if (clickElsewhere) click(second);
            Pump.For(SystemInformation.DoubleClickTime / 1000.0 + 0.5);
            Assert.Equal(renames, tree.IsEditing);
        }
    }
}
