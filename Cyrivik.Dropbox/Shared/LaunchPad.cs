/*
 * Hosts the main window. After a modal login it lists the company, personal and shared spaces into
 * a tree and shows a folder node's files in a grid. Long-running operations are queued as tasks in
 * a second grid, and both their start and their end are written to an HTML log. It also keeps
 * FileSystemWatchers on configured local folders. Load runs InitializeStore, SetupUI and
 * DoLoginRoutine in that order, because the grids bind to the stores the first creates. Folder
 * listings go through RetrieveFolderMutexCheck, which records each space and folder pair in a
 * static list under a lock before asking the API; results come back through callbacks, and
 * command-line arguments passed to the public entry point can start uploads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cyrivik.APICore;
using Cyrivik.APICore.Events;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.Dropbox.Support;
using Cyrivik.Dropbox.WatchManager;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace Cyrivik.Dropbox.Shared {
    public sealed partial class LaunchPad : BaseRadForm {

        #region "Fields and Properties"
        //Fields
        private BindingList<string> FetchedCommandLines = new BindingList<string>();
        /// <summary>
        /// Rows for the files of the folder node last shown; RefreshGridSourceWithNode rebuilds it
        /// from that node's children.
        /// </summary>
        private GridFileObjects FileGridSource;
        /// <summary>
        /// Tasks shown in the queue grid, newest at index 0; its ListChanged handler keeps the
        /// status-bar task count current.
        /// </summary>
        private TaskQueues TaskGridSource;
        /// <summary>
        /// Watchers created by TouchWatches, one for each watch entry whose local folder exists.
        /// </summary>
        private List<FileSystemWatcher> ListOfActiveFileWatchers;
        /// <summary>
        /// Wildcard patterns such as "*.pdf"; CheckIfFileIsOkayForUpload searches this list.
        /// </summary>
        private List<string> OfficiallyAllowedExtensions;
        /// <summary>
        /// True while RecieveCommandLineArgs is working, so a second call in that time is ignored.
        /// </summary>
        private bool CommandLineArgsInProcess;

        //Static areas
        private const int RF_TESTMESSAGE = 41251;
        /// <summary>
        /// Static, so every instance shares it; callers lock on the list itself before reading or
        /// changing it.
        /// </summary>
        private static List<FolderMutexPairThingy> FolderRefreshMonitor;

        //Controls
        private IContainer components = null;

        //Native
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr hwnd, uint Msg, IntPtr wParam, IntPtr lParam);

        //Properties
        /// <summary>Set once the window closes, so a running folder download starts no further files.</summary>
        public bool IsCanceled { get; private set; }
        #endregion

        #region "Constructor/Deconstructor Stuff"
        //Constructor
        public LaunchPad() {
            this.InitializeComponent();
            System.Windows.Forms.Application.Idle += this.OnLoaded;
        }

        /// <summary>
        /// Runs at the first Application.Idle, once the startup messages have been handled, and
        /// sends RF_TESTMESSAGE to each process with that name.
        /// </summary>
        private void OnLoaded(object sender, EventArgs e) {
            // The handler unsubscribes first, because Idle fires every time the queue empties and
            // this must run only once.
            Application.Idle -= this.OnLoaded;
            Process[] processes = Process.GetProcessesByName("Cyrivik.Splash");
            foreach (Process p in processes) {
                // SendMessage is synchronous: it returns only once the target window has handled
                // the message.
                LaunchPad.SendMessage(p.MainWindowHandle, RF_TESTMESSAGE, IntPtr.Zero, IntPtr.Zero);
                // Disposing the Process object only frees its handle; the other program keeps
                // running.
                p.Dispose();
            }
        }
        #endregion

        #region "Form Event Handlers"
        //Form Event Handlers
        private void LaunchPad_Load(object sender, EventArgs e) {
            // The stores must exist before SetupUI binds the grids to them, and the login routine
            // fills them afterwards.
            this.InitializeStore();
            this.SetupUI();
            this.DoLoginRoutine(false);
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            // Set before the base call raises the FormClosing event.
            this.IsCanceled = true;
            base.OnFormClosing(e);
        }
        #endregion

        #region "Initializing, Sending, Setting Up, Loading"
        //Routines
        private void InitializeStore() {
            SessionLifetimeStuff.CurrentWatchSet = new WatchSetEntities();
            this.FileGridSource = new GridFileObjects();
            this.TaskGridSource = new TaskQueues();
            this.ListOfActiveFileWatchers = new List<FileSystemWatcher>();
            this.OfficiallyAllowedExtensions = new List<string>();
            // Replacing the static list forgets any pairs recorded by an earlier load.
            LaunchPad.FolderRefreshMonitor = new List<FolderMutexPairThingy>();
        }

        private void SetupUI() {
            this.RadTextLog.Text = @"<html>Cyrivik Dropbox connected.";
            this.GridFiles.DataSource = this.FileGridSource;
            this.GridQueues.DataSource = this.TaskGridSource;
            this.TabControl.SelectedPage = this.TabControlPageQueue;
            foreach (RadTreeNode node in this.TreeViewSpaces.Nodes) {
                node.ContextMenu = this.RadContextMenuTreeRoot;
            }
            // The filter takes the form "description|patterns" and uses the ';'-separated list
            // saved by the last SetupAllowedExtensions call.
            this.OpenFileDialogMain.Filter = "Allowed files on Cyrivik|" + Properties.Settings.Default.AllowedExtensionsPretty;
            // Splitting on ';' undoes the join in SetupAllowedExtensions, so the saved list is
            // usable before the server's list arrives.
            this.OfficiallyAllowedExtensions = new List<string>(Properties.Settings.Default.AllowedExtensionsPretty.Split(';'));

            // Fires on every add, remove or item change, so the label follows inserts and removals
            // made by CreateTask and RemoveTaskFromQueue.
            this.TaskGridSource.ListChanged += ((TaskGridSource_sender, TaskGridSource_e) => {
                this.StatusStripMain_ElementLabelTasksCount.Text = "Tasks: " + this.TaskGridSource.Count;
            });
        }

        private void DoLoginRoutine(Boolean AutoLoginSkip) {

            //Check to see if we're logged in.
            if (!this.AttemptLogin(AutoLoginSkip)) {
                // BeginInvoke posts Close, so it runs after Load has returned rather than in the
                // middle of it.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }

            //We are
            this.SetTreesAccess();
            // Each loader below catches its own errors, so one failing step does not stop the
            // steps after it.
            this.LoadLoginInfo();
            this.LoadSpaces();
            this.LoadAllowedExtensions();
            this.PerformVersionCheck();
            this.LoadCurrentWatches();
            this.TouchWatches();
        }

        private Boolean AttemptLogin(Boolean SkipAutoLogin) {
            Boolean loginAccepted;
            using (LoginForm ClientAuthForm = new LoginForm(SkipAutoLogin)) {
                // Modal; any result other than OK counts as a failed login, and the using block
                // disposes the form either way.
                DialogResult AuthResult = ClientAuthForm.ShowDialog(this);
                loginAccepted = (AuthResult == DialogResult.OK);
            }
            return loginAccepted;
        }

        private void SetTreesAccess() {
            // Both nodes are shown first, so each call decides from a clean state; the Shared node
            // is never hidden here.
            this.TreeViewSpaces.Nodes["Company"].Visible = this.TreeViewSpaces.Nodes["My"].Visible = true;
            if (UserStuff.IsGuest) {
                this.TreeViewSpaces.Nodes["Company"].Visible = false;
                this.TreeViewSpaces.Nodes["My"].Visible = false;
            }
            // A non-guest without a personal space keeps Company and loses My; a guest loses both
            // whatever this check says.
            if (!UserStuff.HasPersonalSpace) {
                this.TreeViewSpaces.Nodes["My"].Visible = false;
            }
        }

        private void LoadLoginInfo() {
            this.StatusStripMain_ElementLabelLogin.Text = StringExtensions.FormatCurrent("<html>Login: <b>{0} {1}</b> (<i>{2}</i>) @ {3}",
                UserStuff.FirstName, UserStuff.LastName, UserStuff.UserName, UserStuff.TimeZone);
        }

        private void LoadSpaces() {
            try {
                // Folder 0 selects a root listing. All three calls share one try, so an exception
                // in the first skips the other two.
                RetrieveFolderMutexCheck(FileSystemType.Company, 0, 0, null);
                RetrieveFolderMutexCheck(FileSystemType.Personal, 0, 0, null);
                RetrieveFolderMutexCheck(FileSystemType.Shared, 0, 0, null);
            }
            catch (Exception ex) {
                Console.WriteLine(@"Error while loading spaces: " + ex.Message);
                this.StatusStripMain_ElementLabelStatus.Text = @"Error while loading spaces.";
            }

        }

        private void PerformVersionCheck() {
            try {
                // Errors only reach the console and the status label; the login routine carries
                // on.
                this.ExecuteVersionCheck();
            }
            catch (Exception ex) {
                Console.WriteLine(@"Error while loading allowed extensions: " + ex.Message);
                this.StatusStripMain_ElementLabelStatus.Text = @"Error while allowed extensions.";
            }
        }

        private void LoadAllowedExtensions() {
            try {
                this.GetAllowedExtensions();
            }
            catch (Exception ex) {
                Console.WriteLine(@"Error while loading allowed extensions: " + ex.Message);
                this.StatusStripMain_ElementLabelStatus.Text = @"Error while allowed extensions.";
            }

        }

        private void LoadCurrentWatches() {
            try {
                MyFunctions.LoadWatchesInformation();
            }
            catch (Exception ex) {
                // A warning dialog is shown, and TouchWatches still runs on whatever watch set is
                // present.
                DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", @"Error initializing watches.", ex, this);
            }
        }
        #endregion

        #region "Launch Declaration Processing"
        //Processing LaunchDeclaration
        public void RecieveCommandLineArgs(ReadOnlyCollection<string> _Source) {
            // Arguments that arrive while a call is still running are dropped rather than queued.
            if (this.CommandLineArgsInProcess) {
                return;
            }
            try {
                this.CommandLineArgsInProcess = true;
                // The source is copied into a new list, so removing entries later leaves the
                // caller's collection unchanged.
                this.FetchedCommandLines = new BindingList<string>(_Source.ToList());

                //Remove the first item
                if (this.FetchedCommandLines.Count <= 1) {
                    this.CommandLineArgsInProcess = false;
                    return;
                }
                // Dropping the first entry leaves the command at index 0, which is where
                // ProcessCommandLineArgs looks for it.
                this.FetchedCommandLines.RemoveAt(0);
                this.ProcessCommandLineArgs();
            }
            catch (Exception ex) {
                DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "Error processing commands.", ex, this);
            }
            // Reached after success or after a caught exception, so the flag never stays set.
            this.CommandLineArgsInProcess = false;
        }

        private void ProcessCommandLineArgs_Upload() {
            //Process Arguments
            //Break down into bits

            //Contents found in between [] brackets represent the origin FSO Information

            var ArgsBits = this.FetchedCommandLines[1].Replace("[", string.Empty).Replace("]", string.Empty).Split('|');
            // ArgsBits holds the second remaining entry with its brackets stripped and split on
            // '|'; for example "[a=1|b=2]" becomes ["a=1","b=2"].
            var ArgsAndParams = new Dictionary<string, string>();
            Array.ForEach(ArgsBits, ArgsBit => {
                //NameAndCSV in this instance is essentially: 'name=value'
                //Sure, I could use a wordy-er string overload, but this is just cleaner code.
                var NameAndValue = ArgsBit.Split('=');
                // For a repeated name the first value is kept; "[a=1|a=2]" yields a=1.
                if(!ArgsAndParams.ContainsKey(NameAndValue[0])) { 
                    ArgsAndParams.Add(NameAndValue[0], NameAndValue[1]);
                }
            });
            // Entries after the bracketed one are items to upload. For example,
            // ["/upload","[...]","C:\x.txt","C:\dir"] makes two UploadDraggedItems calls, one per
            // item, each with the same ArgsBits.
            String[] Operands = this.FetchedCommandLines.Skip(2).ToArray();
            if (Operands.Length <= 0) {
                return;
            }
            Array.ForEach(Operands, Operand => {
                //In this instance: file or folder to be uploaded
                this.UploadDraggedItems(ArgsBits, new String[] { Operand });
            });
        }

        private void ProcessCommandLineArgs() {
            if (this.FetchedCommandLines.Count <= 0) {
                return;
            }
            // Only "/upload" is handled, matched exactly and case-sensitively; any other command
            // does nothing.
            switch (this.FetchedCommandLines.First()) {
                case @"/upload":
                    // The upload needs the bracketed entry at index 1; without it nothing happens.
                    if (this.FetchedCommandLines.Count < 2) {
                        break;
                    }
                    try {

                        this.ProcessCommandLineArgs_Upload();
                    }
                    catch (Exception ex) {
                        DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "Error uploading files and folder from shortcut.", ex, this);
                    }
                    break;
            }
        }
        #endregion

        #region "Retrievals"
        //Insta-Thread Stuff
        private void RetrieveFolderMutexCheck(FileSystemType SpaceType, Int32 FolderID, Int32 ShareID, RadTreeNode AttachNode) {
            // The grid stays disabled until RefreshGridSourceWithNode enables it again.
            this.GridFiles.Enabled = false;
            FolderMutexPairThingy FolderMutexPair = new FolderMutexPairThingy(SpaceType, FolderID);
            // The check and the add happen under one lock, so two callers cannot both claim the
            // same space and folder pair; Contains relies on the pair type's equality.
            lock (LaunchPad.FolderRefreshMonitor) {
                if (LaunchPad.FolderRefreshMonitor.Contains(FolderMutexPair)) {
                    Console.WriteLine(@"Skipping {0}, Folder ID: {1}".FormatCurrent(FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                    return;
                }
                Console.WriteLine(@"Locking {0}, Folder ID: {1}".FormatCurrent(FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                LaunchPad.FolderRefreshMonitor.Add(FolderMutexPair);
            }
            // A positive folder id lists that subfolder into AttachNode; zero or less lists the
            // space root, ignoring ShareID and AttachNode.
            if (FolderID > 0) {
                this.RetrieveSubFolder(SpaceType.ToString(), ShareID, FolderID, AttachNode);
            }
            else {
                this.RetrieveRootFolder(SpaceType.ToString(), 0, 0);
            }
        }

        //Data Placement
        private void RefreshGridSourceWithNode(RadTreeNode FolderNode) {
            try {
                // Detaching the grid during the rebuild stops it from refreshing once per added
                // row.
                this.GridFiles.DataSource = null;
                this.FileGridSource.Clear();
                foreach (RadTreeNode subNode in FolderNode.Nodes) {
                    FileSystemObject subFSO = subNode.Tag as FileSystemObject;
                    // Subfolder nodes are skipped; the grid lists files only.
                    if (subFSO.ObjectType == FileSystemObjectType.File) {
                        this.FileGridSource.Add(new GridFileObject(subFSO));
                    }
                }
                this.GridFiles.DataSource = this.FileGridSource;
                // The grid's Tag remembers the node it currently shows.
                this.GridFiles.Tag = FolderNode;
                // A space root node carries a string Tag rather than a FileSystemObject, so the
                // flag is true and the object passed is null.
                this.LoadFolderInfo(FolderNode.Tag as FileSystemObject, !(FolderNode.Tag is FileSystemObject));
            }
            catch (Exception ex) {
                // Any failure propagates to the caller, and the line that enables the grid is not
                // reached.
                throw ex;
            }
            this.GridFiles.Enabled = true;
        }
        #endregion

        #region "Static Handlers"
        //Static Handlers
        private static FileSystemType DetermineSpaceType(String SpaceName) {
            // Case-sensitive match: "Space_C" gives Company, "Space_M" gives Personal, and any
            // other name gives Shared.
            return SpaceName.Equals("Space_C") ? FileSystemType.Company : SpaceName.Equals("Space_M") ? FileSystemType.Personal : FileSystemType.Shared;
        }

        private RadTreeNode DetermineSpaceTypeNode(FileSystemType SpaceType) {
            // Any type other than Company or Personal maps to the "Shared" node.
            return SpaceType == FileSystemType.Company ? this.TreeViewSpaces.Nodes["Company"] :
                   SpaceType == FileSystemType.Personal ? this.TreeViewSpaces.Nodes["My"] : this.TreeViewSpaces.Nodes["Shared"];
        }

        /// <summary>The listed tree node of a folder (the space node for folder 0), or null when it isn't in the tree.</summary>
        private RadTreeNode FindFolderNode(FileSystemType SpaceType, Int32 FolderID) {
            RadTreeNode spaceNode = this.DetermineSpaceTypeNode(SpaceType);
            // Folder ids of zero or less mean the space root.
            if (FolderID <= 0) {
                return spaceNode;
            }
            // The delegate is declared as null first, so the lambda assigned to it can call
            // itself.
            Func<IEnumerable<RadTreeNode>, RadTreeNode> findIn = null;
            // A depth-first search: a node whose FileSystemObject Id matches is returned,
            // otherwise its children are searched. Select is lazy, so FirstOrDefault stops at the
            // first match; for folder 7 under A/B the search returns B without visiting A's later
            // siblings.
            findIn = nodes => nodes.Select(n => n.Tag is FileSystemObject && (n.Tag as FileSystemObject).Id == FolderID ? n : findIn(n.Nodes)).FirstOrDefault(n => n != null);
            // Only nodes already loaded into the tree are searched; a folder that was never
            // expanded yields null.
            return findIn(spaceNode.Nodes);
        }

        /// <summary>Lists a folder again after an upload into it, when the tree shows it.</summary>
        private void ListCurrentFolderAgain(FileSystemType SpaceType, Int32 FolderID, Int32 ShareID) {
            RadTreeNode folderNode = this.FindFolderNode(SpaceType, FolderID);
            // A folder that isn't in the tree is left alone; a FolderID of zero relists the space
            // root.
            if (folderNode != null) {
                this.RetrieveFolderMutexCheck(SpaceType, FolderID, ShareID, folderNode);
            }
        }

        private void ShowInfoOnSpaces(long MaximumSpaceLimit, long CurrentSpaceUsed) {
            // Used space comes first and the limit second, both written in the provider's "fs"
            // format.
            this.radLabel1.Text = String.Format(new FileSizeFormatProvider(), "Space used: {0:fs} of {1:fs}", CurrentSpaceUsed, MaximumSpaceLimit);
        }

        private Boolean CheckIfFileIsOkayForUpload(FileInfo DraggedFileInfo) {
            // Allowed extensions are stored as wildcard patterns such as "*.pdf", so the file's
            // extension gets a "*" prefix before the lookup. The match ignores case, and a
            // file with no extension is checked as "*".
            return this.OfficiallyAllowedExtensions.Contains(@"*" + DraggedFileInfo.Extension, StringComparer.OrdinalIgnoreCase);
        }

        private FileSystemObject ExtractFSO(RadTreeNode Source) {
            // Only the four fields that locate the item are copied into a new object, so the
            // node's own Tag object is never returned or changed.
            FileSystemObject extractedFSO = null;
            if (Source.Tag is FileSystemObject) {
                FileSystemObject _Source = Source.Tag as FileSystemObject;
                extractedFSO = new FileSystemObject() {
                    FileSystemType = _Source.FileSystemType,
                    ShareId = _Source.ShareId,
                    Id = _Source.Id,
                    FolderId = _Source.FolderId
                };
            }
            else {
                // Root nodes hold a space name such as "Space_C", which gives the space type; all
                // ids are zero.
                extractedFSO = new FileSystemObject() {
                    FileSystemType = LaunchPad.DetermineSpaceType(Source.Tag as String),
                    ShareId = 0,
                    Id = 0,
                    FolderId = 0
                };
            }
            return extractedFSO;
        }

        private static void FileSystemWatcher_Created(object sender, FileSystemEventArgs e) {
            // Created is the only event handled, and it writes only to the console.
            Console.WriteLine(String.Format("BING! File created: {0}", e.FullPath));
        }
        #endregion

        #region "Watches and Extensions"
        private void TouchWatches() {
            // With no set or an empty set, the current watcher list is left as it is.
            if (SessionLifetimeStuff.CurrentWatchSet == null) {
                return;
            }
            if (SessionLifetimeStuff.CurrentWatchSet.Count <= 0) {
                return;
            }
            // Clearing only empties the list; it does not touch the watchers it held.
            this.ListOfActiveFileWatchers.Clear();
            foreach (WatchSetEntity watchEntity in SessionLifetimeStuff.CurrentWatchSet) {
                // Entries whose local folder is missing on this machine get no watcher.
                if (!Directory.Exists(watchEntity.LocalFolderPath)) {
                    continue;
                }
                // Until allowed extensions are known, no watcher is created for any entry.
                if (String.IsNullOrWhiteSpace(SessionLifetimeStuff.AllowedExtensionsPretty)) {
                    continue;
                }
                // The watcher observes the configured folder itself. SynchronizingObject set to
                // this form makes its events run on the UI thread.
                FileSystemWatcher watcher = new FileSystemWatcher() {
                    SynchronizingObject = this,
                    Path = watchEntity.LocalFolderPath,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite
                };
                watcher.Created += LaunchPad.FileSystemWatcher_Created;
                // Events are raised only once this is set, after Path is already assigned.
                watcher.EnableRaisingEvents = true;
                this.ListOfActiveFileWatchers.Add(watcher);
            }
        }

        private void MenuMain_ItemApplication_ManageWatches_Click(object sender, EventArgs e) {
            using (ManageWatches manageWatchesForm = new ManageWatches()) {
                // Saved watches are started again at once.
                if (manageWatchesForm.ShowDialog(this) == DialogResult.OK) {
                    this.TouchWatches();
                }
            }
        }

        private void SetupAllowedExtensions(List<string> _Source) {
            // The list is stored by reference, so later changes the caller makes to it also apply
            // to the upload check.
            this.OfficiallyAllowedExtensions = _Source;
            // Joining with ';' gives the form that SetupUI splits at the next start;
            // ["*.pdf","*.docx"] gives "*.pdf;*.docx".
            String joinedExtensions = String.Join(";", this.OfficiallyAllowedExtensions);
            this.OpenFileDialogMain.Filter = "Allowed files on Cyrivik|" + joinedExtensions;
            // The joined list goes into both the session and the user settings, and Save writes it
            // to disk for later runs.
            Properties.Settings.Default.AllowedExtensionsPretty = SessionLifetimeStuff.AllowedExtensionsPretty = joinedExtensions;
            Properties.Settings.Default.Save();
            // The watchers need the allowed extensions, which arrive after the login routine ran.
            this.TouchWatches();
        }
        #endregion

        #region "Worker Action Methods"
        private static void OpenDownloadedFile(string DownloadedFile) {
            using (var p = new Process()) {
                // The file path itself is given as the program to start, so it opens the way the
                // shell opens that file.
                p.StartInfo.FileName = DownloadedFile;
                p.Start();
            }
        }

        private void PostToLog(String TaskDescription) {
            this.RadTextLog.InvokeEx(logLabel => {
                // The description is appended as it is, so braces in a description (a folder
                // name, say) stay plain text.
                logLabel.Text += @"<br />" + TaskDescription;
                // Once the log passes 20000 characters, the oldest entries making up about 15% of
                // it are dropped. For example, at 20100 characters the cut starts at the first
                // entry after character 20100 - 17085 = 3015. The cut falls between entries and
                // the opening "<html>" prefix is put back.
                if (logLabel.Text.Length > 20000) logLabel.Text = @"<html>" + logLabel.Text.Substring(logLabel.Text.IndexOf(@"<br />", logLabel.Text.Length - (int)Math.Round(logLabel.Text.Length * .85, MidpointRounding.ToEven)));
            });
        }

        private TaskQueue CreateTask(OperationType TaskType, String TaskDescription, Boolean SkipTheGrid = false) {
            // Each task's PropertyChanged handler holds newTask, so it can remove its own task.
            TaskQueue newTask = new TaskQueue(TaskType, TaskDescription);
            // A task whose result arrived is finished and leaves the queue grid.
            newTask.PropertyChanged += (TaskSender, TaskChange) => {
                // Only a change to ResultBag ends the task; a progress change leaves it in the
                // grid.
                if (TaskChange.PropertyName == "ResultBag") {
                    this.RemoveTaskFromQueue(newTask.OID, newTask.Status);
                }
            };
            // A task kept out of the grid is never found by RemoveTaskFromQueue, so it gets a
            // start entry in the log but no end entry.
            if (!SkipTheGrid) {
                this.TaskGridSource.Insert(0, newTask);
            }
            // The start entry is logged whether or not the task is shown in the grid.
            this.PostToLog(String.Format(@"<color= Red><b>Start a {0} task. {1}</b>", TaskType, TaskDescription));
            return newTask;
        }

        private void UpdateTaskProgress(Guid TaskIdentifier, int ProgressValue) {
            if (this.TaskGridSource.Count <= 0) {
                return;
            }
            // A task that isn't in the grid (already removed, or never inserted) is ignored.
            if (this.TaskGridSource.SingleOrDefault(queuedTask => queuedTask.OID == TaskIdentifier) == null) {
                return;
            }
            this.TaskGridSource.SingleOrDefault(queuedTask => queuedTask.OID == TaskIdentifier).ProgressPercentage = ProgressValue;
        }

        private void RemoveTaskFromQueue(Guid TaskIdentifier, String Result) {
            if (this.TaskGridSource.Count <= 0) {
                return;
            }
            if (this.TaskGridSource.SingleOrDefault(queuedTask => queuedTask.OID == TaskIdentifier) == null) {
                return;
            }
            TaskQueue completedTask = this.TaskGridSource.SingleOrDefault(queuedTask => queuedTask.OID == TaskIdentifier);
            // The end entry is logged before removal, while the task's type and description are
            // still available.
            this.PostToLog(String.Format(@"<color= Green><b>Ended a {0} task.</b> {1}, Status: <b>{2}</b>", completedTask.TaskType, completedTask.Description, Result));
            // The removal raises ListChanged, which updates the task count label.
            this.TaskGridSource.Remove(this.TaskGridSource.SingleOrDefault(queuedTask => queuedTask.OID == TaskIdentifier));
        }

        private void RetrieveSubFolder(String cSpace, Int32 cShareID, Int32 cParentID, RadTreeNode AttachNode) {
            // The node is disabled and emptied before the request goes out, so it shows no stale
            // children while the listing runs.
            AttachNode.Enabled = false;
            AttachNode.Nodes.Clear();
            // True keeps this listing out of the queue grid; it appears only in the log.
            TaskQueue newTaskQueue = this.CreateTask(OperationType.List, String.Format(@"Listing for <b>{0} folder</b>", AttachNode.Text), true);
            // GetListing returns the task's identifier. The last callback gives RefreshFolderNode
            // the node, the result and this task once the listing is done.
            newTaskQueue.TaskID = SessionLifetimeStuff.APICore.GetListing(cSpace, cShareID, cParentID, false, PercentageCompleted => {
                this.InvokeEx(f => {
                });
            }, (listingResult, recursive) => this.RefreshFolderNode(AttachNode, listingResult, newTaskQueue));
        }
        #endregion
    }
}
