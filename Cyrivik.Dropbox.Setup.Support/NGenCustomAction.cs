/*
 * Acts as an installer custom action that precompiles program files to native images and later
 * removes them. On install it reads a semicolon-separated file list from the "Args" parameter and
 * stores it in the installer's saved state under "NgenCAArgs". It then runs ngen.exe once per
 * file. Uninstall and rollback read that stored list back and run ngen's uninstall command over
 * it. Before doing so, they delete the recorded desktop shortcuts and the saved watch-folder file.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Cyrivik.Dropbox.Setup.Support
{
    /// <summary>
    /// RunInstaller(true) lets the installer utility discover and run this class.
    /// </summary>
    [RunInstallerAttribute(true)]
    public class NGenCustomAction : Installer
    {
        [System.Security.Permissions.SecurityPermission(
           System.Security.Permissions.SecurityAction.Demand)]
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
            Context.LogMessage(">>>> ngenCA: install");
            ngenCA(savedState, "install");
        }

        [System.Security.Permissions.SecurityPermission(
           System.Security.Permissions.SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            Context.LogMessage(">>>> ngenCA: commit");
        }

        [System.Security.Permissions.SecurityPermission(
           System.Security.Permissions.SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            // Cleanup runs first, so if it throws, the native images are not removed.
            CleanUpShortcuts();
            Context.LogMessage(">>>> ngenCA: uninstall");
            ngenCA(savedState, "uninstall");
        }

        [System.Security.Permissions.SecurityPermission(
           System.Security.Permissions.SecurityAction.Demand)]
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
            CleanUpShortcuts();
            Context.LogMessage(">>>> ngenCA: rollback");
            // Rollback reverses an install with the uninstall command, using the same saved list.
            ngenCA(savedState, "uninstall");
        }

        [System.Security.Permissions.SecurityPermission(
           System.Security.Permissions.SecurityAction.Demand)]
        private void ngenCA(IDictionary savedState, string ngenCommand)
        {
            // Only the install path reads the parameter; every later phase depends on the list it
            // saved, and finds no files when an install failed before saving one.
            if (string.Compare(ngenCommand, "install", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var fileList = Context.Parameters["Args"];
                if (string.IsNullOrEmpty(fileList))
                    throw new InstallException("No arguments specified");

                // For example, "a.exe;lib\b.dll" becomes two entries, and each one gets its own
                // ngen run.
                var fileNames = fileList.Split(new char[] { ';' });
                savedState.Add("NgenCAArgs", fileNames);
            }
            var savedFileNames = (string[])savedState["NgenCAArgs"] ?? new string[0];

            // Ngen is taken from the running runtime's directory, so images are built for that
            // framework.
            string runtimeDirectory = RuntimeEnvironment.GetRuntimeDirectory();

            string ngenFilepath = Path.Combine(runtimeDirectory, "ngen.exe");

            for (int i = 0; i < savedFileNames.Length; i++)
            {
                var fileName = savedFileNames[i];
                // A relative entry resolves against the current working directory through
                // FullName.
                var info = new FileInfo(fileName);

                // This produces, for example, install "C:\App\a.exe", with the path quoted so
                // spaces survive.
                string ngenArguments = string.Format("{0} \"{1}\"", ngenCommand, info.FullName);

                ProcessStartInfo startInfo = new ProcessStartInfo(ngenFilepath,ngenArguments);
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                Process proc = null;
                try
                {
                    Context.LogMessage(string.Format(">>>> ngenCA: {0}{1}", ngenFilepath, ngenArguments));
                    proc = Process.Start(startInfo);
                    // Runs are sequential; only failure to start or wait becomes an
                    // InstallException, and the exit code is not examined.
                    proc.WaitForExit();
                    proc.Dispose();
                }
                catch (Exception e)
                {
                    throw new InstallException("Failed to ngen " + info.FullName, e);
                }
            }
        }

        [SecurityPermission(SecurityAction.Demand)]
        private void CleanUpShortcuts()
        {
            try
            {
                // The shortcut record sits under the current user's roaming application data
                // folder.
                string ReferenceFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Cyrivik\\IsolatedData\\CreatedShortcuts.xml";
                if (System.IO.File.Exists(ReferenceFile))
                {
                    using (System.Data.DataSet CreatedShortcuts = new System.Data.DataSet())
                    {
                        // With schema inference, the first column of the first table is taken as
                        // each shortcut's path.
                        CreatedShortcuts.ReadXml(ReferenceFile, System.Data.XmlReadMode.InferSchema);
                        if (CreatedShortcuts.Tables.Count > 0)
                        {
                            foreach (System.Data.DataRow row in CreatedShortcuts.Tables[0].Rows)
                            {
                                string deleteLink = row[0].ToString();
                                // A path that is already gone is skipped, so a partial earlier
                                // cleanup does not fail.
                                if (System.IO.File.Exists(deleteLink))
                                {
                                    System.IO.File.Delete(deleteLink);
                                }
                            }
                        }
                    }
                    // The record is deleted only after the DataSet is disposed, even when it held
                    // no tables.
                    System.IO.File.Delete(ReferenceFile);
                }

                //Delete WatchStorage files

                ReferenceFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Cyrivik\\IsolatedData\\WatchStorage.xml";
                if (System.IO.File.Exists(ReferenceFile))
                {
                    System.IO.File.Delete(ReferenceFile);
                }
            }
            catch (Exception Exc)
            {
                // Any failure is rethrown wrapped, which aborts the calling phase.
                throw new Exception("Shortcut clean failed.", Exc);
            }
        }
    }
}
