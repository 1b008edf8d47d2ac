// Version check; task queue, task count, log, About, Exit; TaskQueue's rules.
using System;
using System.IO;
using System.Linq;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.Shared;
using Cyrivik.Dropbox.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    public class QueueTests : UiTest
    {
        // After sign-in a newer version opens NewVersionAvailable with the notes; its link opens the
        // browser (the registry's htmlfile command, here the stand-in that records the address).
        [Fact]
        public void NewerVersion_ShowsNotes_LinkOpensTheBrowser()
        {
            string notes = null, log = Path.Combine(Sandbox, "browser.log");
            SignIn("demo", f =>
            {
                notes = f.Controls.OfType<RadTextBox>().Single().Text;
                Ui.Call(f, "LinkRegister_LinkClicked", f, null);   // no browser registered: an error, the window stays
                RegisterBrowser(log);
                Ui.Call(f, "LinkRegister_LinkClicked", f, null);
                f.Close();
            });
            Assert.StartsWith("What's new in 9.9.0.0", notes);
            Assert.Contains("Error while opening the release link.", Assert.Single(Boxes));
            Pump.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("http://localhost/cyrivik/release-notes"));
        }

        private static void RegisterBrowser(string log)
        {
            string command = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "ClassesRoot", "htmlfile", "shell", "open", "command");
            Directory.CreateDirectory(command);
            string browser = Path.GetFullPath(Path.Combine(Bin, "..", "..", "..", "..", "..", "stubs", "browser", "record-url.sh"));
            File.WriteAllText(Path.Combine(command, "values.xml"), "<values>\n<value name=\"\"\ntype=\"string\">&quot;" + browser + "&quot; &quot;%1&quot;</value>\n</values>\n");
            Environment.SetEnvironmentVariable("BROWSER_STANDIN_LOG", log);
        }

        // A task is a queue row whose progress cell follows its progress, the status bar counts the
        // tasks, the log tab records start and end, and a finished task leaves the queue.
        [Fact]
        public void TaskQueue_ProgressCellCountAndLog()
        {
            var pad = SignIn("demo");
            var task = (TaskQueue)Ui.Call(pad, "CreateTask", OperationType.UploadFile, "Uploading x.txt", false);
            Ui.Call(pad, "UpdateTaskProgress", task.OID, 40);
            Pump.For(0.1);
            Assert.Equal("Tasks: 1", pad.StatusStripMain_ElementLabelTasksCount.Text);
            var cell = Assert.IsType<GridProgressCellElement>(pad.GridQueues.GetCellElement(0, "ProgressPercentage"));
            Assert.Equal(40, Ui.Get<RadProgressBarElement>(cell, "progressBar").Value1);
            Assert.Equal("Working...", pad.GridQueues.GetCellText(0, "Status"));
            task.ResultBag = new OperationResult { ExecutionSuccess = true };
            Assert.Equal("Tasks: 0", pad.StatusStripMain_ElementLabelTasksCount.Text);
            string log = Ui.Plain(pad.RadTextLog.Text);
            Assert.Contains("Start a UploadFile task. Uploading x.txt", log);
            Assert.Contains("Ended a UploadFile task. Uploading x.txt, Status: Complete!", log);
            Assert.StartsWith("<html>Cyrivik Dropbox connected.", pad.RadTextLog.Text);   // nothing cut from a short log
        }

        // About opens with the version; Exit closes the main window.
        [Fact]
        public void About_Opens_Exit_Closes()
        {
            var pad = SignIn("demo");
            string version = null;
            Answer.Next<AboutForm>(f => { version = Ui.Find<RadLabel>(f, "LabelVersion").Text; f.Close(); });
            pad.MenuMain_ItemAbout_About.PerformClick();
            Assert.Equal("Version " + typeof(LaunchPad).Assembly.GetName().Version, version);
            pad.MenuMain_ItemApplication_Exit.PerformClick();
            Assert.True(pad.IsDisposed || !pad.Visible);
        }

        // Progress is clamped to 0..100 with a matching status.
        [Theory]
        [InlineData(-5, 0, "Ready!")]
        [InlineData(40, 40, "Working...")]
        [InlineData(150, 100, "Complete!")]
        public void Progress_IsClampedWithStatus(int set, int kept, string status)
        {
            var task = new TaskQueue(OperationType.List, "x") { ProgressPercentage = set };
            Assert.Equal(kept, task.ProgressPercentage);
            Assert.Equal(status, task.Status);
        }

        // A result completes the task, or shows the failure's message as its status.
        [Theory]
        [InlineData(true, "Complete!")]
        [InlineData(false, "The disk is full.")]
        public void Result_CompletesOrShowsTheFailure(bool success, string status)
        {
            var task = new TaskQueue(OperationType.List, "x") { ResultBag = new OperationResult { ExecutionSuccess = success, LastMessage = "The disk is full." } };
            Assert.Equal(status, task.Status);
            Assert.Equal(success ? 100 : 0, task.ProgressPercentage);
        }
    }
}
