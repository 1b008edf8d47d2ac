// Test helpers: a private sandbox for the user folders, pumping the WinForms loop on the test
// thread, answering modal windows from a timer, recording message boxes, and signing in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Cyrivik.Dropbox.Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection { }

    /// <summary>Every test class derives from this: one sandbox per process, clean state per test.</summary>
    [Collection("UI")]
    public abstract class UiTest : IDisposable
    {
        /// <summary>Temp root standing in for the user's folders (Mono reads these variables lazily).</summary>
        public static readonly string Sandbox = MakeSandbox();
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string StoreRoot = Path.Combine(Bin, "TestStore");
        public static string Desktop { get { return Path.Combine(Sandbox, "Desktop"); } }
        public static string Isolated { get { return Path.Combine(Sandbox, "config", "Cyrivik", "IsolatedData"); } }

        /// <summary>Texts of the message boxes shown during the test (RadMessageBox's hook answers them).</summary>
        protected readonly List<string> Boxes = new List<string>();
        /// <summary>Answers for the next Yes/No questions, in order (unqueued questions get No).</summary>
        protected readonly Queue<DialogResult> Questions = new Queue<DialogResult>();

        [System.Runtime.InteropServices.DllImport("libX11")] private static extern IntPtr XOpenDisplay(string name);
        [System.Runtime.InteropServices.DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        private static string MakeSandbox()
        {
            // A display opened right at Xvfb's start can fail, and WinForms would then fail for good.
            for (int i = 0; i < 50; i++)
            {
                IntPtr display = XOpenDisplay(null);
                if (display != IntPtr.Zero) { XCloseDisplay(display); break; }
                Thread.Sleep(100);
            }
            string root = Path.Combine(Path.GetTempPath(), "cyrivik-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (var v in new[] { "XDG_CONFIG_HOME=config", "XDG_DATA_HOME=data", "XDG_DESKTOP_DIR=Desktop", "MONO_REGISTRY_PATH=registry" })
            {
                string dir = Path.Combine(root, v.Split('=')[1]);
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable(v.Split('=')[0], dir);
            }
            return root;
        }

        protected UiTest()
        {
            Directory.CreateDirectory(Desktop);   // first use of Sandbox: sets the variables before anything reads them
            Answer.Clear();
            Properties.Settings.Default.RememberMe = false;
            Properties.Settings.Default.RememberedPassword = "";
            RadMessageBox.AutoResponder = (owner, text, caption, buttons, icon) =>
            {
                Boxes.Add(text);
                if (Boxes.Count > 20) Answer.Abort();   // a box in a loop
                if (buttons != MessageBoxButtons.YesNo) return DialogResult.OK;
                return Questions.Count > 0 ? Questions.Dequeue() : DialogResult.No;
            };
        }

        public virtual void Dispose()
        {
            bool hung = Answer.TimedOut;
            Exception failed = Answer.Errors.FirstOrDefault();
            Answer.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); f.Dispose(); }
            Pump.For(0.1);
            RadMessageBox.AutoResponder = null;
            if (failed != null) throw new Exception("Answering a window failed: " + failed.Message, failed);
            Assert.False(hung, "A modal window stayed open 15 s, or message boxes came in a loop; the watchdog closed it.");
        }

        /// <summary>Starts from the sample store again, plus the given empty folders (store-relative).</summary>
        protected static void FreshStore(params string[] extraFolders)
        {
            if (Directory.Exists(StoreRoot)) Directory.Delete(StoreRoot, true);
            if (extraFolders.Length == 0) return;   // the stand-in copies the sample store itself
            Copy(Path.Combine(Bin, "APICoreData", "SampleStore"), StoreRoot);
            foreach (string f in extraFolders) Directory.CreateDirectory(InStore(f));
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        protected static string InStore(string relative) { return Path.Combine(StoreRoot, relative); }

        /// <summary>A new local folder in the sandbox holding the given files ("a.txt", "Sub/b.txt").</summary>
        protected static string LocalFolder(string name, params string[] files)
        {
            string dir = Path.Combine(Sandbox, Guid.NewGuid().ToString("N").Substring(0, 6), name);
            Directory.CreateDirectory(dir);
            foreach (string f in files)
            {
                string path = Path.Combine(dir, f);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "content of " + f);
            }
            return dir;
        }

        /// <summary>
        /// On a fresh store: opens LaunchPad, signs in through LoginForm (typing, clicking Accept),
        /// answers the NewVersionAvailable window that follows (closes it unless told otherwise)
        /// and waits until the spaces are listed and the allowed extensions are in.
        /// </summary>
        protected LaunchPad SignIn(string user, Action<NewVersionAvailable> onNewVersion = null, params string[] extraFolders)
        {
            FreshStore(extraFolders);
            Ui.UseWinFormsContext();
            SessionLifetimeStuff.AllowedExtensionsPretty = null;
            Answer.Next<LoginForm>(f => Ui.SignIn(f, user, user));
            Answer.Next<NewVersionAvailable>(onNewVersion ?? (f => f.Close()));
            var pad = new LaunchPad();
            pad.Show();
            Pump.Until(() => Answer.Pending == 0 && SessionLifetimeStuff.AllowedExtensionsPretty != null && Ui.Idle(pad), 20);
            return pad;
        }
    }

    internal static class Pump
    {
        /// <summary>Runs the message loop until the condition holds; fails the test after the timeout.</summary>
        public static void Until(Func<bool> condition, double seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) Assert.Fail("Timed out waiting (" + seconds + " s).");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void For(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }
    }

    /// <summary>
    /// Answers windows when they open: a WinForms timer (its ticks also run inside modal loops)
    /// hands the topmost visible form to the first waiting answer of its type, once. The answer
    /// may open further modal windows, answered the same way.
    /// </summary>
    internal static class Answer
    {
        private static readonly List<Func<Form, Action>> answers = new List<Func<Form, Action>>();
        private static System.Windows.Forms.Timer timer;

        public static int Pending { get { return answers.Count; } }

        /// <summary>After this, the timer closes every modal window (so no test hangs) and notes it.</summary>
        public static DateTime Deadline = DateTime.MaxValue;
        public static bool TimedOut;
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Answers the next T that opens (once ready(T) holds, when given).</summary>
        public static void Next<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            answers.Add(form =>
            {
                T f = form as T;
                return f == null || (ready != null && !ready(f)) ? null : (Action)(() => act(f));
            });
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += (s, e) =>
                {
                    if (DateTime.Now > Deadline) { Abort(); return; }
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                    if (top == null) return;
                    foreach (var answer in answers.ToList())
                    {
                        Action act = answer(top);
                        if (act == null) continue;
                        answers.Remove(answer);
                        top.BeginInvoke((Action)(() =>   // not in the tick: Mono holds a timer's ticks while one runs
                        {
                            try { act(); }
                            catch (Exception e) { Errors.Add(e); Abort(); }
                        }));
                        return;
                    }
                };
                timer.Start();
            }
        }

        /// <summary>Closes every modal window (ending their loops) and notes that the test hung.</summary>
        public static void Abort()
        {
            TimedOut = true;
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
        }

        public static void Clear()
        {
            answers.Clear();
            Deadline = DateTime.Now.AddSeconds(15);
            TimedOut = false;
            Errors.Clear();
            if (timer != null) { timer.Dispose(); timer = null; }
        }
    }

    internal static class Ui
    {
        /// <summary>xunit puts its own context on the test thread; the stand-in posts callbacks to the current one.</summary>
        public static void UseWinFormsContext()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void SignIn(LoginForm f, string user, string password, bool remember = false)
        {
            Find<RadTextBox>(f, "TextBoxUserName").Text = user;
            Find<RadTextBox>(f, "TextBoxPassword").Text = password;
            Find<CheckBox>(f, "CheckBoxRememberMe").Checked = remember;
            Find<RadButton>(f, "ButtonAccept").PerformClick();
        }

        /// <summary>Private field of an object (controls of LaunchPad are mostly internal anyway).</summary>
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Calls a private (or static) method of LaunchPad and the like, unwrapping its exception.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length
                    && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return m.Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>No folder lock is held and no space node is waiting for its listing.</summary>
        public static bool Idle(LaunchPad pad)
        {
            var locks = (System.Collections.ICollection)typeof(LaunchPad).GetField("FolderRefreshMonitor", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return locks.Count == 0 && pad.TreeViewSpaces.Nodes.All(n => n.Enabled);
        }

        /// <summary>The tree node at a path of node texts, e.g. "Company Space/Reports".</summary>
        public static RadTreeNode Node(LaunchPad pad, string path)
        {
            IEnumerable<RadTreeNode> level = pad.TreeViewSpaces.Nodes;
            RadTreeNode node = null;
            foreach (string part in path.Split('/'))
                level = (node = level.Single(n => n.Text == part)).Nodes;
            return node;
        }

        /// <summary>Left-clicks a tree node (selects and lists it) and waits for the listing.</summary>
        public static RadTreeNode Open(LaunchPad pad, string path)
        {
            RadTreeNode node = Node(pad, path);
            pad.TreeViewSpaces.RaiseNodeMouseDown(node, MouseButtons.Left);
            Pump.Until(() => Idle(pad));
            return node;
        }

        /// <summary>Right-clicks a tree node, lets its context menu open (and close) and clicks the item.</summary>
        public static void Menu(LaunchPad pad, string path, string item)
        {
            RadTreeNode node = Node(pad, path);
            pad.TreeViewSpaces.RaiseNodeMouseDown(node, MouseButtons.Right);
            pad.TreeViewSpaces.ShowNodeContextMenu(node).DropDown.ClosePopup();
            Get<RadMenuItem>(pad, item).PerformClick();
        }

        /// <summary>Right-clicks a file's name in the grid, lets the context menu open (and close) and clicks the item.</summary>
        public static void GridMenu(LaunchPad pad, int row, string item)
        {
            RadDropDownMenu menu = pad.GridFiles.ShowCellContextMenu(row, "DocumentName");
            menu.ClosePopup();
            menu.Items.OfType<RadMenuItem>().Single(i => i.Text == item).PerformClick();
        }

        /// <summary>Clicks the tick box of a row of the files grid, as the mouse does.</summary>
        public static void Tick(LaunchPad pad, int row)
        {
            DataGridView grid = pad.GridFiles.HostedGrid;
            System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(pad.GridFiles.Columns.IndexOf(pad.GridFiles.Columns["IsSelected"]), row, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
            Call(grid, "OnMouseDown", click);
            Call(grid, "OnMouseUp", click);
            Call(grid, "OnMouseClick", click);
        }

        /// <summary>Types into the input box (DialogManager.ShowInputStringDialog) and presses OK.</summary>
        public static void Type(Form box, string text)
        {
            box.Controls.OfType<RadTextBox>().Single().Text = text;
            ((Button)box.AcceptButton).PerformClick();
        }

        public static string Plain(string markup) { return Regex.Replace(markup ?? "", "<[^>]*>", ""); }
    }
}
