// Stand-in for the Cyrivik.APICore client library (whose server can't be had): the Cyrivik class,
// the one entry point the program calls. Sign-in checks users.xml; every other call does its work
// on the local store (Store.cs) on a worker thread and reports progress and completion on the
// caller's SynchronizationContext (directly on the worker thread when there is none).
// Failures come back as failed results with a readable message, never as exceptions.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Events;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;

namespace Cyrivik.APICore
{
    public class Cyrivik
    {
        private const int BlockSize = 64 * 1024;

        private sealed class Account
        {
            public UserInformation Info;
            public long SpaceLimit;
        }

        private readonly string dataFolder, storeRoot;
        private Account account;
        private int lastOperationId;

        public Cyrivik()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            dataFolder = FromSettings("CyrivikDataFolder", Path.Combine(baseDir, "APICoreData"));
            storeRoot = FromSettings("CyrivikStoreRoot", Path.Combine(Path.Combine(baseDir, "APICoreData"), "SampleStore"));
        }

        private static string FromSettings(string key, string fallback)
        {
            string value = null;
            try { value = ConfigurationManager.AppSettings[key]; }
            catch (ConfigurationErrorsException) { }
            return string.IsNullOrEmpty(value) ? fallback : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value));
        }

        private string DataFile(string name) { return Path.Combine(dataFolder, name); }

        private T UseStore<T>(Account who, Func<Store, T> work)
        {
            return Store.Use(storeRoot, DataFile("SampleStore"), who.Info, work);
        }

        private static void Finish(OperationResult result, bool success, string message)
        {
            result.ExecutionSuccess = success;
            result.Status = success ? OperationExitStatus.Success : OperationExitStatus.Error;
            result.LastMessage = message;
        }

        /// <summary>Signs in against users.xml (synchronously); the user is remembered for all later calls.</summary>
        public OperationResult Login(string userName, string password)
        {
            OperationResult result = new OperationResult();
            try
            {
                account = null;
                XElement found = null;
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    found = XDocument.Load(DataFile("users.xml")).Root.Elements("user").FirstOrDefault(u =>
                        string.Equals((string)u.Attribute("name"), userName, StringComparison.OrdinalIgnoreCase) && (string)u.Attribute("password") == password);
                if (found == null)
                    throw new Refusal("Invalid user name or password.");
                bool guest = (bool?)found.Attribute("guest") ?? false;
                Account who = new Account
                {
                    Info = new UserInformation
                    {
                        UserName = (string)found.Attribute("name"),
                        FirstName = (string)found.Attribute("firstName") ?? "",
                        LastName = (string)found.Attribute("lastName") ?? "",
                        TimeZone = (string)found.Attribute("timeZone") ?? "UTC",
                        IsGuest = guest,
                        HasPersonalSpace = !guest && ((bool?)found.Attribute("personalSpace") ?? false),
                    },
                    SpaceLimit = (long?)found.Attribute("spaceLimit") ?? 0,
                };
                UseStore(who, s => s.RootPath(FileSystemType.Shared)); // creates the store on first use
                account = who;
                result.Data = new object[] { who.Info };
                Finish(result, true, "Signed in as " + who.Info.UserName + ".");
            }
            catch (Exception ex)
            {
                Finish(result, false, ex.Message);
            }
            return result;
        }

        /// <summary>Runs work on a worker thread; work fills the result and returns the success message.</summary>
        private int Run<T>(T result, OperationProgressReportEventHandler progress, Action<T> completed, Func<Account, Action<int, int>, string> work) where T : OperationResult
        {
            int id = Interlocked.Increment(ref lastOperationId);
            SynchronizationContext context = SynchronizationContext.Current;
            Account who = account;
            Action<Action> raise = call => { if (context == null) call(); else context.Post(state => call(), null); };
            Action<int, int> report = (percent, kb) =>
            {
                OperationProgressEventArg e = new OperationProgressEventArg { Progress = Math.Min(100, percent), BlockSizeInKB = kb };
                if (progress != null)
                    raise(() => progress(e));
            };
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    if (who == null)
                        throw new Refusal("Not signed in.");
                    string message = work(who, report);
                    long used = UseStore(who, s => s.UsedBytes());
                    result.Session = new SessionInformation
                    {
                        UtilizedSpaceType = "full",
                        MaximumSpaceLimit = who.SpaceLimit,
                        CurrentSpaceUsed = used,
                        CurrentCapacity = new SpaceCapacity { MaximumSpaceLimit = who.SpaceLimit, CurrentSpaceUsed = used },
                    };
                    Finish(result, true, message);
                }
                catch (Exception ex)
                {
                    Finish(result, false, ex.Message);
                }
                if (completed != null)
                    raise(() =>
                    {
                        try { completed(result); }
                        catch (Exception ex) when (context == null) { Console.Error.WriteLine("Cyrivik.APICore: completion callback failed: " + ex); }
                    });
            });
            return id;
        }

        /// <summary>Copies source to target in 64 KB blocks, reporting each block.</summary>
        private static void Copy(string source, string target, Action<int, int> report)
        {
            using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                long total = input.Length, done = 0;
                byte[] buffer = new byte[BlockSize];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    done += read;
                    report(total == 0 ? 100 : (int)(done * 100 / total), (read + 1023) / 1024);
                }
                if (done == 0)
                    report(100, 0);
            }
        }

        private static FileSystemType Space(string space)
        {
            try { return FileSystemType.GetFileSystemType(space); }
            catch (ArgumentException ex) { throw new Refusal(ex.Message.Split('\n')[0].Trim()); }
        }

        private static void RequireObject(FileSystemObject fso)
        {
            if (fso == null || fso.FileSystemType == null)
                throw new Refusal("No folder or file was given.");
        }

        public int GetListing(string space, int shareId, int parentId, bool recursive, OperationProgressReportEventHandler progress, Action<ListObjectOperationEventArg> completed)
        {
            ListObjectOperationEventArg result = new ListObjectOperationEventArg { ParentFolderID = parentId };
            try { result.ParentFileSystemType = FileSystemType.GetFileSystemType(space); }
            catch (ArgumentException) { }
            return Run(result, progress, completed, (who, report) =>
            {
                FileSystemType type = Space(space);
                UseStore(who, s =>
                {
                    // A space the user doesn't have lists as empty at its root, as the server shows nothing there.
                    if (parentId == 0 && !s.CanSee(type))
                        return null;
                    Entry folder = s.FindFolder(type, parentId);
                    s.Require(folder, Store.Right.Read);
                    s.List(folder, "", recursive, result.FileSystemObjects);
                    return folder;
                });
                result.Data = new object[] { result.FileSystemObjects.ToArray() };
                report(100, 0);
                return string.Format("Listed {0} folders and files.", result.FileSystemObjects.Count);
            });
        }

        public int GetListing(string space, int shareId, int parentId, bool recursive, OperationProgressReportEventHandler progress, ListObjectOperationCompletedEventHandler completed)
        {
            return GetListing(space, shareId, parentId, recursive, progress, completed == null ? null : new Action<ListObjectOperationEventArg>(result => completed(result, recursive)));
        }

        public int DownloadFileSystemObject(FileSystemObject fso, string localFolder, bool overwrite, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                RequireObject(fso);
                if (string.IsNullOrEmpty(localFolder))
                    throw new Refusal("No download folder was given.");
                string source = null;
                string name = UseStore(who, s =>
                {
                    Entry e = s.Find(fso.FileSystemType, fso.Id);
                    if (e.IsFolder)
                        throw new Refusal("{0} is a folder; only files can be downloaded.", Store.Label(e));
                    s.Require(e, Store.Right.Read);
                    s.Require(e, Store.Right.Download);
                    source = s.Disk(e);
                    return e.Name;
                });
                string folder = Path.GetFullPath(localFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                string target = Path.GetFullPath(Path.Combine(folder, name));
                if (!target.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    throw new Refusal("The file name \"{0}\" would place the file outside the folder {1}.", name, folder);
                if (!overwrite && File.Exists(target))
                    throw new Refusal("The file {0} already exists.", target);
                Directory.CreateDirectory(folder);
                Copy(source, target, report);
                result.Data = new object[] { fso };
                return target;
            });
        }

        public int UploadFile(string space, int shareId, int parentId, FileInfo file, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                FileSystemType type = Space(space);
                if (file == null || !File.Exists(file.FullName))
                    throw new Refusal("The file {0} could not be found.", file == null ? "" : file.FullName);
                bool replaced = false;
                string target = UseStore(who, s =>
                {
                    Entry folder = s.FindFolder(type, parentId);
                    s.Require(folder, Store.Right.Write);
                    Store.CheckName(file.Name);
                    string path = Path.Combine(s.Disk(folder), file.Name);
                    if (Directory.Exists(path))
                        throw new Refusal("A folder named {0} already exists.", file.Name);
                    if (string.Equals(Path.GetFullPath(path), Path.GetFullPath(file.FullName), StringComparison.Ordinal))
                        throw new Refusal("The file {0} is already in that folder.", file.Name);
                    replaced = File.Exists(path);
                    return path;
                });
                try { Copy(file.FullName, target, report); }
                catch
                {
                    if (!replaced) File.Delete(target);
                    throw;
                }
                result.Data = new object[] { UseStore(who, s => s.Describe(s.Written(s.FindFolder(type, parentId), file.Name, false, replaced), "")) };
                return (replaced ? "Replaced " : "Uploaded ") + file.Name + ".";
            });
        }

        public int UploadFileToFolder(string space, int shareId, int parentId, FileInfo file, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            return UploadFile(space, shareId, parentId, file, progress, completed);
        }

        public int CreateFolder(string space, int shareId, int parentId, string name, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                FileSystemType type = Space(space);
                result.Data = new object[] { UseStore(who, s =>
                {
                    Entry folder = s.FindFolder(type, parentId);
                    s.Require(folder, Store.Right.Write);
                    Store.CheckName(name);
                    Store.RefuseClash(s.Disk(folder), name, null);
                    Directory.CreateDirectory(Path.Combine(s.Disk(folder), name));
                    return s.Describe(s.Written(folder, name, true, false), "");
                }) };
                report(100, 0);
                return "Created the folder " + name + ".";
            });
        }

        /// <summary>Second shape: completed(result, id of the new folder as text, "0" on failure).</summary>
        public int CreateFolder(string space, int shareId, int parentId, string name, Action<OperationResult, string> completed, OperationProgressReportEventHandler progress)
        {
            return CreateFolder(space, shareId, parentId, name, progress, completed == null ? null : new Action<OperationResult>(result =>
                completed(result, result.ExecutionSuccess ? ((FileSystemObject)result.Data[0]).Id.ToString() : "0")));
        }

        /// <summary>For files newName is the title; the extension is kept.</summary>
        public int RenameObject(FileSystemObject fso, string newName, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                RequireObject(fso);
                result.Data = new object[] { UseStore(who, s =>
                {
                    Entry e = s.Find(fso.FileSystemType, fso.Id);
                    if (e.Id == 0)
                        throw new Refusal("A space cannot be renamed.");
                    s.Require(e, Store.Right.Write);
                    Store.CheckName(newName);
                    string name = e.IsFolder ? newName : newName + Path.GetExtension(e.Name);
                    if (name != e.Name)
                    {
                        Store.RefuseClash(Path.GetDirectoryName(s.Disk(e)), name, e.Name);
                        s.Relocate(e, Store.Join(Store.Parent(e.RelPath), name));
                    }
                    return s.Describe(e, "");
                }) };
                report(100, 0);
                return "Renamed to " + ((FileSystemObject)result.Data[0]).DocumentFullname + ".";
            });
        }

        /// <summary>Deletes a file, or a folder with everything in it.</summary>
        public int DeleteObject(FileSystemObject fso, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                RequireObject(fso);
                result.Data = new object[] { UseStore(who, s =>
                {
                    Entry e = s.Find(fso.FileSystemType, fso.Id);
                    if (e.Id == 0)
                        throw new Refusal("A space cannot be deleted.");
                    s.Require(e, Store.Right.Write);
                    s.RequireChangeableTree(e);
                    FileSystemObject deleted = s.Describe(e, "");
                    if (e.IsFolder)
                        Directory.Delete(s.Disk(e), true);
                    else
                        File.Delete(s.Disk(e));
                    s.Forget(e);
                    return deleted;
                }) };
                report(100, 0);
                return "Deleted " + ((FileSystemObject)result.Data[0]).DocumentFullname + ".";
            });
        }

        /// <summary>sourceDefinition is "1-&lt;id&gt;": the id of a folder or file of the space.</summary>
        public int MoveObject(string space, int shareId, string sourceDefinition, int targetFolderId, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                FileSystemType type = Space(space);
                int id;
                if (sourceDefinition == null || !int.TryParse(sourceDefinition.Substring(sourceDefinition.IndexOf('-') + 1), out id))
                    throw new Refusal("\"{0}\" does not name a folder or file to move.", sourceDefinition);
                result.Data = new object[] { UseStore(who, s =>
                {
                    Entry e = s.Find(type, id);
                    if (e.Id == 0)
                        throw new Refusal("A space cannot be moved.");
                    Entry target;
                    try { target = s.FindFolder(type, targetFolderId); }
                    catch (Refusal) { throw new Refusal("The target folder was not found in the {0} space.", type); }
                    if (e.IsFolder && (target.RelPath == e.RelPath || target.RelPath.StartsWith(e.RelPath + "/", StringComparison.Ordinal)))
                        throw new Refusal("A folder cannot be moved into itself or one of its own subfolders.");
                    if (Store.Parent(e.RelPath) == target.RelPath)
                        throw new Refusal("{0} is already in that folder.", Store.Label(e));
                    s.Require(e, Store.Right.Write);
                    s.Require(target, Store.Right.Write);
                    Store.RefuseClash(s.Disk(target), e.Name, null);
                    s.Relocate(e, Store.Join(target.RelPath, e.Name));
                    return s.Describe(e, "");
                }) };
                report(100, 0);
                return "Moved " + ((FileSystemObject)result.Data[0]).DocumentFullname + ".";
            });
        }

        /// <summary>Compares version with the latest one in version.xml.</summary>
        public int CheckClientVersion(string product, string version, OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                XElement latest = XDocument.Load(DataFile("version.xml")).Root;
                VersionInformation info = new VersionInformation
                {
                    LatestVersion = ((string)latest.Element("latest") ?? "").Trim(),
                    ReleaseLink = ((string)latest.Element("link") ?? "").Trim(),
                    ReleaseNotes = ((string)latest.Element("notes") ?? "").Trim(),
                };
                Version newest, running;
                if (!Version.TryParse(info.LatestVersion, out newest))
                    throw new Refusal("The latest version number \"{0}\" is not valid.", info.LatestVersion);
                if (!Version.TryParse(version, out running))
                    throw new Refusal("The version number \"{0}\" is not valid.", version);
                info.UpgradeAvailable = newest > running;
                info.UpdateMessage = info.UpgradeAvailable ? ((string)latest.Element("message") ?? "").Trim() : "You are running the latest version.";
                result.Data = new object[] { info };
                report(100, 0);
                return info.UpdateMessage;
            });
        }

        /// <summary>Data = the allowed patterns from extensions.xml, e.g. "*.txt", "*.pdf".</summary>
        public int GetAllowedExtensions(OperationProgressReportEventHandler progress, Action<OperationResult> completed)
        {
            OperationResult result = new OperationResult();
            return Run(result, progress, completed, (who, report) =>
            {
                result.Data = XDocument.Load(DataFile("extensions.xml")).Root.Elements("extension").Select(x => (object)x.Value.Trim()).ToArray();
                report(100, 0);
                return string.Format("{0} file extensions are allowed.", result.Data.Length);
            });
        }
    }
}
