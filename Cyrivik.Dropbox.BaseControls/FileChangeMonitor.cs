/*
 * Watches one folder, without subfolders, for files matching a filter and passes created and
 * changed notifications on through its own events. Created is raised only once the file can be
 * opened with no sharing; the check repeats every 3 seconds and gives up without raising after
 * about a minute. A Changed notification that comes within 100 ms of the last forwarded one is
 * dropped. When the watcher reports an error, it is replaced by a new one on the same path and
 * filter, retried every 5 seconds until it starts. No SynchronizingObject is set, so the handlers
 * run on thread pool threads.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace Cyrivik.Dropbox.BaseControls
{
    public class FileChangeMonitor
    {
        /// <summary>
        /// A new Guid is made for each instance; nothing in this class reads it.
        /// </summary>
        private readonly Guid _WatchID;
        public Guid WatchID { get { return _WatchID; } }

        private readonly string _path;
        public string FolderPath { get { return _path; } }

        private FileSystemWatcher _fsw;
        public FileChangeMonitor(string path, string filter)
        {
            _WatchID = Guid.NewGuid();
            this._path = path;
            _fsw = new FileSystemWatcher(this._path, filter)
            {
                EnableRaisingEvents = true,
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName,
                IncludeSubdirectories = false
            };
            _fsw.Created += _fsw_Created;
            _fsw.Changed += _fsw_Changed;
            _fsw.Error += _fsw_Error;
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so the first Changed notification always passes the 100 ms
        /// gate.
        /// </summary>
        private DateTime _lastEventTime;
        public event FileSystemEventHandler Created;
        public event FileSystemEventHandler Changed;

        private void _fsw_Created(object sender, FileSystemEventArgs e)
        {
            // Example: a file locked for 7 s is checked at about 0, 3, 6 and 9 s, and Created is
            // raised at 9 s. This thread is blocked the whole time.
            DateTime start = DateTime.Now;
            while (true)
            {
                if (CanOpenExclusively(e.FullPath))
                {
                    if (Created != null)
                        Created(sender, e);

                    break;
                }

                var diff = DateTime.Now - start;
                // After more than a minute the loop stops and Created is never raised for this
                // file.
                if (diff.TotalMinutes > 1)
                {
                    break;
                }

                //else sleep for a while and check again
                System.Threading.Thread.Sleep(3000);
            }
        }

        private void _fsw_Changed(object sender, FileSystemEventArgs e)
		{
		    var now = DateTime.Now;
		    var diff = now.Subtract(_lastEventTime);

		    // The gap is measured from the last forwarded event, not the last one received.
		    // Notifications at 0, 50 and 120 ms forward the first and the third.
		    if (diff.TotalMilliseconds <= 100) return;

		    _lastEventTime = DateTime.Now;
		    Changed?.Invoke(sender, e);
		}

        private void _fsw_Error(object sender, ErrorEventArgs e)
        {
            //This can happen if the FSW is no longer acccessible

            var filter = _fsw.Filter;
            _fsw.Dispose();
            // Path is not set here, so EnableRaisingEvents stays false and the loop below runs at
            // least once.
            _fsw = new FileSystemWatcher { Filter = filter, NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName, IncludeSubdirectories = false };
            _fsw.Created += _fsw_Created;
            _fsw.Changed += _fsw_Changed;
            _fsw.Error += _fsw_Error;

            // Setting Path throws while the folder cannot be reached. Each failure waits 5 s and
            // tries again, and this thread is blocked until it succeeds.
            while (!_fsw.EnableRaisingEvents)
            {
                try
                {
                    _fsw.Path = _path;
                    _fsw.EnableRaisingEvents = true;
                    Console.WriteLine("I'm Back!!");
                }
                catch
                {
                    System.Threading.Thread.Sleep(5000);
                }
            }
        }

        private static bool CanOpenExclusively(string filename)
        {
            try
            {
                // FileShare.None fails with an IOException while another handle has the file open.
                // A missing file also raises an IOException, so it just keeps polling. Other
                // exceptions are not caught here.
                using (File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None)) { return true; }
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
