/*
 * LibraryExample: shows, once each, the library calls that the program's own windows never reach,
 * and prints to the console what happened:
 *   DialogBoxes: DialogManager (Information, Warning, Error with an Exception, Question, ShowInputStringDialog)
 *   HelpingExtensions: StringExtensions (formatting, password strength, RSA by key container and by XML key file,
 *       native Encrypt/Decrypt through libldmsinst.so), LinqExtensions.ByHierarchy, InvokeExtensions
 *   BaseControls: FileChangeMonitor, NativeTreeView, RadTreeViewCustom (slow second click renames),
 *       FileGridView, GridProgressCellElement
 *   BaseForms: BaseRadCenterForm, BaseRadDialogForm; the program: AppSettings Save/Load (internal: by reflection)
 * Modal windows are answered by a WinForms Timer, so the example runs unattended and exits 0
 * when every step worked (1 otherwise). Run under Linux: xvfb-run -a mono LibraryExample.exe
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.HelpingExtensions;
using Telerik.WinControls.UI;
using Timer = System.Windows.Forms.Timer;

namespace LibraryExample
{
    /// <summary>
    /// Plain settings object with two public properties; the AppSettings step saves one and loads
    /// into a fresh one, so its printed Width and Name show whether the round trip kept the values.
    /// </summary>
    public class DemoSettings { public int Width { get; set; } public string Name { get; set; } }

    /// <summary>
    /// Every demonstration runs from the host form's Shown handler, so all steps execute on the UI
    /// thread inside the Application.Run message loop; failures counts the steps that threw and
    /// decides the exit code.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Raised only in Step's catch; Main returns 1 whenever it is nonzero.
        /// </summary>
        static int failures;
        /// <summary>
        /// Owner of the dialogs and parent of the controls under test; AnswerNextDialog skips it
        /// when looking for the modal form to answer.
        /// </summary>
        static Form host;
        /// <summary>
        /// A new scratch folder per run: the Guid in "N" format is 32 hex digits with no dashes, so
        /// two runs never share files.
        /// </summary>
        static readonly string temp = Path.Combine(Path.GetTempPath(), "LibraryExample-" + Guid.NewGuid().ToString("N"));

        [STAThread]
        static int Main()
        {
            // Must exist before the steps run, because FileChangeMonitor watches it and the RSA
            // step writes its key files into it.
            Directory.CreateDirectory(temp);
            host = new Form { Text = "LibraryExample host", Size = new Size(500, 400) };
            // Running in Shown means the host already has a handle and a running message loop,
            // which InvokeEx, the answering timers and modal dialogs need; closing host afterwards
            // ends Application.Run so Main can continue.
            host.Shown += (s, e) => { RunAll(); host.Close(); };
            Application.Run(host);
            // Recursive delete also removes the key files and note.txt that the steps wrote.
            Directory.Delete(temp, true);
            Console.WriteLine(failures == 0 ? "All steps done." : failures + " step(s) failed.");
            return failures == 0 ? 0 : 1;
        }

        /// <summary>
        /// Prints a header, runs the action and turns any exception into a FAILED line instead of
        /// ending the run, so later steps still execute; GetBaseException reports the innermost
        /// cause, e.g. the exception thrown inside Save or Load rather than the
        /// TargetInvocationException that wraps it in the AppSettings step.
        /// </summary>
        static void Step(string name, Action action)
        {
            Console.WriteLine("== " + name);
            try { action(); }
            catch (Exception ex) { failures++; Console.WriteLine("  FAILED: " + ex.GetBaseException().GetType().Name + ": " + ex.GetBaseException().Message); }
        }

        // Answers the next modal form that appears: the timer runs inside the form's modal loop.
        static void AnswerNextDialog(Action<Form> answer)
        {
            // Must be started before ShowDialog, which blocks; its Tick still fires every 300 ms
            // because the modal loop keeps pumping messages.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // A tick that finds no visible modal form besides host (the dialog is not shown
                // yet) returns and keeps polling.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != host && f.Visible && f.Modal);
                if (form == null) return;
                // Stopped and disposed before answering, so each timer answers exactly one dialog;
                // RunAll arms a new one right before each dialog it opens.
                timer.Stop(); timer.Dispose();
                Console.WriteLine("  open: " + form.GetType().Name + " \"" + form.Text + "\"" + Texts(form));
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first walk that yields each child control and then all of its descendants, used to
        /// find the text box to fill and to collect a dialog's texts.
        /// </summary>
        static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (var y in All(x)) yield return y; } }
        static string Texts(Form f)
        {
            // Buttons are left out so only labels and message text are printed; newlines become a
            // literal \n so each dialog prints on one console line.
            var texts = All(f).Where(c => !(c is ButtonBase) && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text.Replace(Environment.NewLine, "\\n"));
            // Mono's MessageBox (used by the RadMessageBox stand-in) draws its text: read it from its field.
            var drawn = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
            if (drawn != null) texts = texts.Concat(new[] { drawn.Replace(Environment.NewLine, "\\n") });
            // Gives an empty string when nothing was found, otherwise " text: " followed by the
            // texts joined with " / ".
            return texts.Any() ? " text: " + string.Join(" / ", texts) : "";
        }

        // Lets queued messages, timers and Invoke calls run until the condition holds or time runs out.
        static bool Pump(int ms, Func<bool> done = null)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            // The condition is checked before each DoEvents, so one that already holds returns at
            // once; DoEvents is what lets timers and marshalled calls run while RunAll occupies
            // the UI thread, and the 20 ms sleep keeps the loop from spinning.
            while (DateTime.Now < end) { if (done != null && done()) return true; Application.DoEvents(); Thread.Sleep(20); }
            // Without a condition Pump always returns false after the full wait, which is how
            // Pump(500) is used as a plain pause.
            return done != null && done();
        }

        static void RunAll()
        {
            Step("DialogManager", () =>
            {
                // Setting DialogResult on a modal form closes it, and that value is what
                // ShowDialog returns and the next line prints.
                AnswerNextDialog(f => f.DialogResult = DialogResult.OK);
                Console.WriteLine("  Information -> " + DialogManager.ShowDialog(DialogTypeEnum.Information, "Info", "Sync finished.", null));
                AnswerNextDialog(f => f.DialogResult = DialogResult.OK);
                Console.WriteLine("  Warning -> " + DialogManager.ShowDialog(DialogTypeEnum.Warning, "Warning", "Disk almost full.", null, host));
                AnswerNextDialog(f => f.DialogResult = DialogResult.OK);
                // Only the Error call passes an exception as the fourth argument; the other calls
                // pass null there.
                Console.WriteLine("  Error -> " + DialogManager.ShowDialog(DialogTypeEnum.Error, "Error", "Upload failed", new TimeoutException("Timeout")));
                AnswerNextDialog(f => f.DialogResult = DialogResult.Yes);
                Console.WriteLine("  Question -> " + DialogManager.ShowDialog(DialogTypeEnum.Question, "Question", "Delete the file?", null));
                string value = "New Folder";
                // Types into the first RadTextBox and clicks the accept button; value goes by ref,
                // so the printed value shows whether the dialog wrote the edited name back.
                AnswerNextDialog(f => { All(f).OfType<RadTextBox>().First().Text = "Renamed Folder"; f.AcceptButton.PerformClick(); });
                var result = DialogManager.ShowInputStringDialog("Rename", "New name:", ref value, host);
                Console.WriteLine("  ShowInputStringDialog -> " + result + ", value \"" + value + "\"");
            });

            Step("StringExtensions", () =>
            {
                var saved = Thread.CurrentThread.CurrentCulture;
                // Under de-DE "{0:N1}" with 1234.5 gives "1.234,5", the invariant culture gives
                // "1,234.5", and fr-FR uses a comma for decimals and a space-type group separator.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Console.WriteLine("  FormatCurrent (de-DE): " + "{0:N1}".FormatCurrent(1234.5) + ", FormatInvariant: " + "{0:N1}".FormatInvariant(1234.5)
                    + ", Format(fr-FR): " + "{0:N1}".Format(new System.Globalization.CultureInfo("fr-FR"), 1234.5));
                // Restored so the output of later steps is formatted in the culture the process
                // started with.
                Thread.CurrentThread.CurrentCulture = saved;
                Console.WriteLine("  \"hello\".FirstLetterUpperCase() = " + "hello".FirstLetterUpperCase() + ", \"abcdef\".LimitTo(3) = " + "abcdef".LimitTo(3)
                    + ", ConvertToSecureString length " + "secret".ConvertToSecureString().Length);
                // A seven-character password with an upper-case letter and a digit against an
                // eight-character one of lower-case letters and digits, so the two results show
                // which rule the check applies.
                foreach (var pw in new[] { "Abcdef1", "abcdef12" })
                    Console.WriteLine("  IsPasswordStrong(\"" + pw + "\") = " + pw.IsPasswordStrong());
                var cipher = "hello RSA".EncryptStringUsingRegistryKey();
                Console.WriteLine("  RSA key container: " + cipher.LimitTo(24) + "... -> \"" + cipher.DecryptStringUsingRegistryKey() + "\"");
                string pub = Path.Combine(temp, "public.xml"), priv = Path.Combine(temp, "private.xml");
                // 1024-bit key pair: ToXmlString(false) writes only the public parameters, true
                // adds the private ones; the text is encrypted with the public file and decrypted
                // with the private one.
                using (var rsa = new RSACryptoServiceProvider(1024)) { File.WriteAllText(pub, rsa.ToXmlString(false)); File.WriteAllText(priv, rsa.ToXmlString(true)); }
                cipher = "hello XML key".EncryptStringUsingXMLFile(pub);
                Console.WriteLine("  RSA XML key file: " + cipher.LimitTo(24) + "... -> \"" + cipher.DecryptStringUsingXMLFile(priv) + "\"");
                byte[] bytes = "p4ssw0rd".Encrypt();
                // BitConverter.ToString prints the bytes as dash-separated hex pairs.
                Console.WriteLine("  native Encrypt: " + BitConverter.ToString(bytes) + " -> Decrypt: \"" + bytes.Decrypt() + "\"");
            });

            Step("LinqExtensions.ByHierarchy", () =>
            {
                // Tree: root (1) holds Documents (2) and Photos (4), and Documents holds
                // report.pdf (3); Parent 0 marks the root.
                var items = new[] { new { Id = 1, Parent = 0, Name = "root" }, new { Id = 2, Parent = 1, Name = "Documents" },
                    new { Id = 3, Parent = 2, Name = "report.pdf" }, new { Id = 4, Parent = 1, Name = "Photos" } };
                // Indents two spaces per level and prints "-" as the parent of a root node.
                foreach (var node in items.ByHierarchy(i => i.Parent == 0, (parent, child) => child.Parent == parent.Id))
                    Console.WriteLine("  " + new string(' ', 2 * node.Level) + node.Item.Name + " (level " + node.Level + ", parent " + (node.Parent == null ? "-" : node.Parent.Item.Name) + ")");
            });

            Step("InvokeExtensions.InvokeEx", () =>
            {
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                var worker = new Thread(() =>
                {
                    int workerThread = Thread.CurrentThread.ManagedThreadId;
                    host.InvokeEx(f => { f.Text = "set from worker"; Console.WriteLine("  called on worker thread " + workerThread + ", action ran on thread "
                        + Thread.CurrentThread.ManagedThreadId + " (UI thread " + uiThread + ")"); });
                });
                worker.Start();
                // Pumps instead of calling Join: Join would block the UI thread, and if InvokeEx
                // marshals with a synchronous Invoke the worker would then wait on it forever;
                // gives up after 5 s.
                Pump(5000, () => !worker.IsAlive);
                Console.WriteLine("  worker finished: " + !worker.IsAlive + ", host.Text = \"" + host.Text + "\"");
            });

            Step("FileChangeMonitor", () =>
            {
                var monitor = new FileChangeMonitor(temp, "*.txt");
                string seen = null;
                monitor.Changed += (s, e) => seen = e.ChangeType + " " + e.Name;
                var file = Path.Combine(temp, "note.txt");
                File.WriteAllText(file, "first");
                // Half a second passes between creating the file and appending to it.
                Pump(500);
                File.AppendAllText(file, " and more");
                Console.WriteLine("  watching " + monitor.FolderPath + " (id " + monitor.WatchID + "), wrote note.txt");
                // Waits up to 5 s for the handler to store any change event.
                Console.WriteLine(Pump(5000, () => seen != null) ? "  Changed event: " + seen : "  no Changed event within 5 s");
            });

            Step("NativeTreeView", () =>
            {
                var tree = new NativeTreeView { Dock = DockStyle.Fill };
                tree.Nodes.Add("Dropbox").Nodes.Add("Documents");
                host.Controls.Add(tree);
                // CreateControl forces the native handle; GetNodeCount(true) counts every level,
                // so two nodes are expected.
                tree.CreateControl();
                Console.WriteLine("  handle created: " + tree.IsHandleCreated + ", nodes: " + tree.GetNodeCount(true));
                // Removed and disposed so the next control has the host's client area to itself.
                host.Controls.Remove(tree); tree.Dispose();
            });

            Step("RadTreeViewCustom", () =>
            {
                var tree = new RadTreeViewCustom { Dock = DockStyle.Fill };
                host.Controls.Add(tree);
                var node = tree.Nodes.Add("Documents");
                tree.Nodes.Add("Photos");
                // Selecting the node first makes both clicks land on an already selected node, the
                // case in which a slow second click starts a rename.
                tree.SelectedNode = node;
                // Gives the tree time to lay out its nodes so GetNodeAt can find them.
                Pump(200);
                var element = tree.TreeViewElement;
                // ProcessMouseUp is non-public, so it is found by reflection and called directly,
                // feeding mouse-ups to the element without a real pointer.
                var mouseUp = element.GetType().GetMethod("ProcessMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                // Scans y = 0, 2, ..., 198 at x = 20 for the first point over the node; if none is
                // found First throws and Step records a failure.
                var at = Enumerable.Range(0, 100).Select(y => new Point(20, 2 * y)).First(p => element.GetNodeAt(p) == node);
                Action click = () => mouseUp.Invoke(element, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                Console.WriteLine("  " + element.GetType().Name + ", theme class " + tree.ThemeClassName + "; click on \"" + node.Text + "\" at " + at);
                click();
                // Waiting DoubleClickTime plus 100 ms (e.g. 500 + 100 = 600 ms) keeps the second
                // click from counting as a double-click.
                Pump(SystemInformation.DoubleClickTime + 100);
                click();
                Console.WriteLine("  second click after " + (SystemInformation.DoubleClickTime + 100) + " ms; editing at once: " + tree.IsEditing);
                // Polls up to 3 s for edit mode, which is how a rename started after a delay shows
                // up.
                Console.WriteLine(Pump(3000, () => tree.IsEditing) ? "  rename started (timer fired BeginEdit)" : "  no rename within 3 s");
                tree.CancelEdit();
                host.Controls.Remove(tree); tree.Dispose();
            });

            Step("FileGridView + GridProgressCellElement", () =>
            {
                var grid = new FileGridView { Dock = DockStyle.Fill, BoundParentFSO = temp };
                // Only data-row cells of the ProgressPercentage column get the progress cell type;
                // header and other rows keep their default cells.
                grid.CreateCell += (s, e) => { if (e.Column.Name == "ProgressPercentage" && e.Row is GridDataRowElement) e.CellType = typeof(GridProgressCellElement); };
                grid.Columns.Add(new GridViewTextBoxColumn("Name"));
                grid.Columns.Add(new GridViewDecimalColumn("ProgressPercentage"));
                // One row per file in the scratch folder; if the earlier steps succeeded these are
                // public.xml, private.xml and note.txt, each with 42.7.
                foreach (var f in Directory.GetFiles(temp)) grid.Rows.Add(Path.GetFileName(f), 42.7);
                host.Controls.Add(grid);
                Pump(300);
                Console.WriteLine("  FileGridView theme class " + grid.ThemeClassName + ", rows " + grid.RowCount + ", parent " + grid.BoundParentFSO);
                // Cell elements exist only for rows currently on screen, so the count can be lower
                // than RowCount.
                var cells = grid.TableElement.VisualRows.SelectMany(r => r.VisualCells).OfType<GridProgressCellElement>().ToList();
                // Reads the private progressBar field of the first progress cell; with no cells it
                // is null and only the count is printed.
                var bar = cells.Select(c => (RadProgressBarElement)typeof(GridProgressCellElement).GetField("progressBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c)).FirstOrDefault();
                Console.WriteLine("  progress cells: " + cells.Count + (bar == null ? "" : ", first bar Value1 = " + bar.Value1 + ", editable " + cells[0].IsEditable));
                host.Controls.Remove(grid); grid.Dispose();
            });

            Step("BaseRadCenterForm / BaseRadDialogForm", () =>
            {
                using (var center = new BaseRadCenterForm { MyHeaderText = "Example header", MyAcceptButtonText = "Apply" })
                {
                    // Clicking the form's AcceptButton closes it; the next line prints the result
                    // ShowDialog returns and the caption.
                    AnswerNextDialog(f => f.AcceptButton.PerformClick());
                    Console.WriteLine("  BaseRadCenterForm -> " + center.ShowDialog(host) + ", caption \"" + center.Text + "\"");
                }
                using (var dialog = new BaseRadDialogForm())
                {
                    AnswerNextDialog(f => { Console.WriteLine("  location " + f.Location + ", size " + f.Size + ", border " + f.FormBorderStyle); f.DialogResult = DialogResult.Cancel; });
                    Console.WriteLine("  BaseRadDialogForm -> " + dialog.ShowDialog(host) + ", caption \"" + dialog.Text + "\"");
                }
            });

            Step("AppSettings Save/Load (the program's, internal, by reflection)", () =>
            {
                // throwOnError is true, so a missing type or assembly throws here and fails the
                // step with a readable message instead of giving null.
                var type = Type.GetType("Cyrivik.Dropbox.AppSettings, Cyrivik.Dropbox", true);
                // Save and Load are static and non-public, so plain GetMethod would not find them.
                const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
                // Arguments: the object to save, the property names "Width,Name", and the file
                // name that Load then reads.
                type.GetMethod("Save", flags).Invoke(null, new object[] { new DemoSettings { Width = 640, Name = "saved" }, "Width,Name", "LibraryExample.json" });
                // A fresh object starts with Width 0 and Name null, so printed values other than
                // these can only have come from the saved file.
                var loaded = new DemoSettings();
                type.GetMethod("Load", flags).Invoke(null, new object[] { loaded, "LibraryExample.json" });
                Console.WriteLine("  saved Width=640 Name=saved, loaded Width=" + loaded.Width + " Name=" + loaded.Name);
            });
        }
    }
}
