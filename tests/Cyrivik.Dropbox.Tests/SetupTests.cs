// The setup custom action, driven as examples/SetupExample drives it in the installer's place.
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using Cyrivik.Dropbox.Setup.Support;
using Xunit;

namespace Cyrivik.Dropbox.Tests
{
    /// <summary>
    /// Each phase runs against the same sandbox, so the files this test writes on the desktop and
    /// in the isolated data folder are its own and are checked by exact path.
    /// </summary>
    public class SetupTests : UiTest
    {
        // Install runs ngen install per /Args file; uninstall and rollback delete the recorded shortcuts,
        // CreatedShortcuts.xml and WatchStorage.xml, then run ngen uninstall on the same files.
        [Theory]
        [InlineData("Uninstall")]
        [InlineData("Rollback")]
        public void InstallThen_CleansUpAndUninstallsImages(string phase)
        {
            string log = Path.Combine(Sandbox, phase + "-ngen.log");
            // Every ngen run appends its command line to this log, one file per phase, so the
            // Uninstall and Rollback cases never read each other's lines.
            Environment.SetEnvironmentVariable("NGEN_STANDIN_LOG", log);
            string[] files = { Path.Combine(Bin, "Cyrivik.Dropbox.exe"), Path.Combine(Bin, "Cyrivik.Dropbox.Setup.Support.dll") };
            // The context takes a log path and no command-line arguments, so Args is set
            // afterwards through its Parameters.
            var action = new NGenCustomAction { Context = new InstallContext(Path.Combine(Sandbox, "install.log"), new string[0]) };
            // Args lists the files separated by ';', and each of the two files should get one ngen
            // install and, later, one ngen uninstall.
            action.Context.Parameters["Args"] = string.Join(";", files);
            var state = new Hashtable();
            // The same Hashtable goes to Install, Commit and the later phase, as an installer
            // would pass its saved state along.
            action.Install(state);
            action.Commit(state);

            // The shortcut and both XML files are written only after Commit, so only the Uninstall
            // or Rollback call can remove them.
            string shortcut = Path.Combine(Desktop, "Company space at Cyrivik.lnk");
            File.WriteAllText(shortcut, "link");
            Directory.CreateDirectory(Isolated);
            File.WriteAllText(Path.Combine(Isolated, "CreatedShortcuts.xml"), "<NewDataSet><CShortcut><ShortcutLocation>" + shortcut + "</ShortcutLocation></CShortcut></NewDataSet>");
            File.WriteAllText(Path.Combine(Isolated, "WatchStorage.xml"), "<NewDataSet />");
            // Reflection calls Uninstall or Rollback by name, so one test body covers both phases.
            typeof(NGenCustomAction).GetMethod(phase).Invoke(action, new object[] { state });

            Assert.False(File.Exists(shortcut) || File.Exists(Path.Combine(Isolated, "CreatedShortcuts.xml")) || File.Exists(Path.Combine(Isolated, "WatchStorage.xml")));
            // Each log line is cut after "ngen.exe " (9 characters) and its quotes are dropped;
            // for example, `ngen.exe install "/bin/x.exe"` becomes `install /bin/x.exe`. The whole
            // sequence must match: both installs, then both uninstalls, with no other lines from
            // Commit.
            Assert.Equal(files.Select(f => "install " + f).Concat(files.Select(f => "uninstall " + f)),
                File.ReadAllLines(log).Select(l => l.Substring(l.IndexOf("ngen.exe ") + 9).Replace("\"", "")));
        }
    }
}
