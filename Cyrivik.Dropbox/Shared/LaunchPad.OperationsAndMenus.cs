/*
 * Runs the form's remote file operations and the tree menu handlers that start them. Each
 * single-object operation creates a TaskQueue entry with CreateTask and calls an asynchronous
 * method on SessionLifetimeStuff.APICore, passing a progress callback and a completion callback.
 * It then stores the returned ID in TaskID. The completion callback stores the result in ResultBag
 * and, for most operations, shows an error dialog when ExecutionSuccess is false. The tree
 * handlers check the selected node's Tag (a string for a space root, a FileSystemObject for a sub
 * folder) and its permission flags, throw on a bad state, and send every exception to one error
 * dialog. Folder download lists the remote folder, mirrors its subfolders on disk and queues one
 * file download per document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.Support;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.HelpingExtensions;

using Cyrivik.APICore.Objects;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.APICore;

namespace Cyrivik.Dropbox.Shared
{
    /// <summary>
    /// Dropbox Client Form
    /// </summary>
    public sealed partial class LaunchPad : BaseRadForm
    {
        #region Utility

        /// <summary>
        /// Lists the root of a space into its tree node. The node is disabled and emptied first.
        /// The completion callback then records the result, updates the space usage display,
        /// rebuilds the children with PopulateChildNodes and enables the node again. The enable
        /// step runs on both the success path and the failure path.
        /// </summary>
        private void RetrieveRootFolder(string cSpace, int cShareID, int cParentID)
        {
            RadTreeNode theTargetParentNode = this.DetermineSpaceTypeNode(FileSystemType.GetFileSystemType(cSpace));

            // Disabling keeps the user from acting on the node while its children are being
            // rebuilt. Only the completion callback turns it back on.
            theTargetParentNode.Enabled = false;

            // The old children are removed before the request is sent, so they are gone even if
            // the listing fails. PopulateChildNodes still receives the failed result in that case.
            theTargetParentNode.Nodes.Clear();

            TaskQueue newTaskQueue = CreateTask(OperationType.List, string.Format("Listing for <b>{0} space</b>", theTargetParentNode.Text), true);

            // The fourth argument is false here, while the recursive folder download passes true
            // to the same call.
            var response = SessionLifetimeStuff.APICore.GetListing(cSpace, cShareID, cParentID, false, (PercentageCompleted) =>
            {
                this.InvokeEx(f =>
                {
                });

            }, (result) =>
            {
                newTaskQueue.ResultBag = result; // Just save

                if (result.ExecutionSuccess)
                {
                    // A "lite" session has a single space. Its limits come straight from the
                    // session and are also copied into SessionLifetimeStuff. Other sessions read
                    // them from CurrentCapacity and leave SessionLifetimeStuff unchanged.
                    if (result.Session.UtilizedSpaceType == "lite")
                    {
                        // Only one space will exist
                        theTargetParentNode.Text = "Cloud storage";

                        SessionLifetimeStuff.MaximumSpaceLimit = result.Session.MaximumSpaceLimit;
                        SessionLifetimeStuff.CurrentSpaceUsed = result.Session.CurrentSpaceUsed;

                        ShowInfoOnSpaces(result.Session.MaximumSpaceLimit, result.Session.CurrentSpaceUsed);
                    }
                    else
                    {
                        // Only the "lite" branch above updates the stored totals in
                        // SessionLifetimeStuff. This branch only refreshes the display.
                        ShowInfoOnSpaces(result.Session.CurrentCapacity.MaximumSpaceLimit, result.Session.CurrentCapacity.CurrentSpaceUsed);
                    }
                }
                else
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Failed to fetch folders.", result.LastMessage, this);
                }

                // The tree is filled and the folder lock released after the result is stored.
                this.PopulateChildNodes(theTargetParentNode, result, newTaskQueue);
                theTargetParentNode.Enabled = true;
            });

            // The ID is assigned only after the API call has returned. The callbacks capture the
            // TaskQueue object itself rather than this ID.
            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Downloads one document into LocalDownloadFolder as its own task. On success, when
        /// OpenAfterDownload is set, the callback opens the path held in result.LastMessage through
        /// the shell.
        /// </summary>
        private void DownloadFile(FileSystemObject SelectedFSO, string LocalDownloadFolder, bool OpenAfterDownload)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.DownloadFile, string.Format("<html>Downloading file <b>{0}</b>", SelectedFSO.DocumentFullname), false);

            var response = SessionLifetimeStuff.APICore.DownloadFileSystemObject(SelectedFSO, LocalDownloadFolder, true, (PercentageCompleted) =>
            {
                // Each progress report counts as one processed item and adds its block size. For
                // example, three reports of 64 KB raise the count by 3 and TaskProcessedSize by
                // 192.
                newTaskQueue.IncrementProcessedItemsCount();
                newTaskQueue.TaskProcessedSize += PercentageCompleted.BlockSizeInKB;

            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (result.ExecutionSuccess)
                {
                    if (OpenAfterDownload)
                    {
                        try
                        {
                            // On success LastMessage is treated as the local file path. Any error
                            // from starting the associated program is ignored, so the download
                            // still stands as successful.
                            System.Diagnostics.Process.Start(result.LastMessage);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "File download failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Batch download of grid selections. The target folder is created first, then each
        /// selected item that is a readable, downloadable document gets its own task through the
        /// single-file overload, never opened afterwards. Folders and items without those rights
        /// are skipped with no message.
        /// </summary>
        private void DownloadFile(IEnumerable<Cyrivik.Dropbox.Support.GridFileObject> SelectedFiles, string LocalDownloadFolder)
        {
            // Folder will be created automatically

            DirectoryInfo TargetDir = new DirectoryInfo(LocalDownloadFolder);

            // DirectoryInfo.Create also creates any missing parent folders.
            if (!TargetDir.Exists)
                TargetDir.Create();

            FileSystemObject FSO;

            foreach (var FileToDownload in SelectedFiles)
            {
                FSO = FileToDownload.InternalObject;

                if (FSO.ObjectType == FileSystemObjectType.Document && FSO.CanRead && FSO.CanDownload)
                    this.DownloadFile(FSO, TargetDir.FullName, false);
                else
                    continue;
            }
        }

        /// <summary>
        /// Downloads a remote folder into a new local folder named after its ObjectTitle. It
        /// requests one recursive listing and maps each listed document to a local subfolder. It
        /// then starts a separate DownloadFile task per document on the UI thread. The name check
        /// below throws before any task is created, so the calling handler's catch reports it.
        /// </summary>
        private void DownloadFolder(FileSystemObject CyrivikFolderToDownload, string LocalDownloadFolder, bool ActRecursively)
        {
            // Filled in the completion callback and read afterwards inside the InvokeEx block.
            FileSystemObjectCollection DocumentsToDownload = new FileSystemObjectCollection();

            // Folder will be created automatically

            DirectoryInfo TargetDir = new DirectoryInfo(string.Format(@"{0}\{1}", LocalDownloadFolder, CyrivikFolderToDownload.ObjectTitle));

            // The folder name comes from the remote title, so the resolved path must stay under
            // the chosen folder. For example, base C:\Down with title ..\x resolves to C:\x, which
            // fails the check and throws.
            if (!IsInsideFolder(LocalDownloadFolder, TargetDir.FullName))
                throw new Exception("Invalid folder name provided.");

            if (!TargetDir.Exists)
                TargetDir.Create();

            // Listing will serve the purpose of traversal

            TaskQueue newTaskQueue = CreateTask(OperationType.List, string.Format("<html>Listing (recursive download) for <b>{0}</b>", CyrivikFolderToDownload.ObjectTitle), false);

            // Passes the space type as a string along with the folder's ShareId and Id. The fourth
            // argument is true here, unlike the root refresh listing.
            var response = SessionLifetimeStuff.APICore.GetListing(CyrivikFolderToDownload.FileSystemType.ToString(), CyrivikFolderToDownload.ShareId, CyrivikFolderToDownload.Id, true, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result; // Just save

                if (result.ExecutionSuccess)
                {
                    // The listed objects arrive as an array in the first element of Data. Folders
                    // and documents are mixed in it.
                    var fsoList = result.Data[0] as FileSystemObject[];

                    foreach (var FSO in fsoList)
                    {
                        if (FSO.ObjectType == FileSystemObjectType.Document)
                        {
                            // FolderPath is appended by plain concatenation, the same way BasePath
                            // is built below. A document whose path would resolve outside
                            // TargetDir is skipped silently rather than ending the whole download.
                            if (!IsInsideFolder(TargetDir.FullName, TargetDir.FullName + FSO.FolderPath))
                                continue;

                            // Documents directly in the requested folder go to TargetDir. Those in
                            // deeper folders get their FolderPath appended. For example, with
                            // requested Id 10 and TargetDir C:\Down\Docs, a document with FolderId
                            // 10 goes to C:\Down\Docs. One with FolderId 12 and FolderPath \a\b
                            // goes to C:\Down\Docs\a\b.
                            FSO.BasePath = TargetDir.FullName;

                            if (FSO.FolderId != CyrivikFolderToDownload.Id)
                                FSO.BasePath += FSO.FolderPath;

                            // CreateDirectory also creates any missing intermediate folders.
                            // Calling it again for a folder that already exists is harmless, so
                            // files that share a folder do not need a separate check.
                            Directory.CreateDirectory(FSO.BasePath);

                            DocumentsToDownload.Add(FSO);
                        }
                    }

                    // Downloads are started inside InvokeEx. IsCanceled is read before each start,
                    // so setting it stops further starts but leaves earlier tasks running.
                    this.InvokeEx(f =>
                    {
                        // TotalItems counts every listed object, folders included, not just the
                        // queued documents. For example, a listing of 2 folders and 5 documents
                        // sets it to 7.
                        newTaskQueue.TotalItems = fsoList.Length;

                        foreach (FileSystemObject FSO in DocumentsToDownload)
                        {
                            // The first loop kept documents whatever their rights. Documents
                            // without CanDownload are dropped only here.
                            if (FSO.ObjectType != FileSystemObjectType.Document || !FSO.CanDownload)
                                continue;

                            if (f.IsCanceled)
                                return;

                            // Each document becomes its own DownloadFile task, with
                            // OpenAfterDownload set to false.
                            DownloadFile(FSO, FSO.BasePath, false);
                        }
                    });
                }
                else
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Failed to download folder.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Both paths are made absolute with Path.GetFullPath, so relative parts and .. segments
        /// are resolved. Trailing separators are trimmed and exactly one is added back, then a
        /// case-insensitive prefix test is made. The added separator stops C:\Data2 from passing as
        /// inside C:\Data. For example, C:\Data\a\..\b becomes C:\Data\b\, which starts with
        /// C:\Data\ and returns true. An equal path also returns true.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string candidatePath)
        {
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string candidateFull = Path.GetFullPath(candidatePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            return candidateFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uploads one local file into the given space, share and parent folder. When
        /// CheckIfFileIsOkayForUpload rejects the file, the method returns before any task is
        /// created. On success the parent folder is listed again.
        /// </summary>
        private void UploadFile(string cSpace, int cShareID, int cParentID, FileInfo DraggedFileInfo)
        {
            if (!CheckIfFileIsOkayForUpload(DraggedFileInfo))
                return;

            TaskQueue newTaskQueue = CreateTask(OperationType.UploadFile, string.Format("<html>Uploading file <b>{0}</b>", DraggedFileInfo.Name), false);

            var response = SessionLifetimeStuff.APICore.UploadFile(cSpace, cShareID, cParentID, DraggedFileInfo, (PercentageCompleted) =>
            {
                // Same accounting as the download progress: one item and BlockSizeInKB per report.
                newTaskQueue.IncrementProcessedItemsCount();
                newTaskQueue.TaskProcessedSize += PercentageCompleted.BlockSizeInKB;

            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (result.ExecutionSuccess)
                {
                    // The space type is taken from the uploaded object returned in Data[0]. The
                    // parent and share IDs are the ones passed in, given here in parent-then-share
                    // order.
                    this.ListCurrentFolderAgain(((FileSystemObject)result.Data[0]).FileSystemType, cParentID, cShareID);
                }
                else
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "File upload failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Creates one folder as a task. Only failure gets a response here, and this method does
        /// not list the parent again on success.
        /// </summary>
        private void CreateFolder(string cSpace, int cShareID, int cParentID, string cNewFolderName)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.CreateFolder, string.Format("<html>Creating folder <b>{0}</b>", cNewFolderName), false);

            var response = SessionLifetimeStuff.APICore.CreateFolder(cSpace, cShareID, cParentID, cNewFolderName, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (!result.ExecutionSuccess)
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Failed to create folder.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Renames without touching the tree. The overload below also puts back a tree node's text
        /// when the rename fails.
        /// </summary>
        private void RenameFSO(FileSystemObject ObjectToBeRenamed, string NewName)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.RenameFileSystemObject, string.Format("<html>Renaming {0} from <b>{1}</b> to <b>{2}</b>", ObjectToBeRenamed.ObjectType == FileSystemObjectType.Folder ? "folder" : "file", ObjectToBeRenamed.ObjectTitle, NewName), false);

            var response = SessionLifetimeStuff.APICore.RenameObject(ObjectToBeRenamed, NewName, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (!result.ExecutionSuccess)
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Rename failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// OldName and NodeToUndo come from the tree rename handler, which passes the node's text
        /// as it was before the request.
        /// </summary>
        private void RenameFSO(FileSystemObject ObjectToBeRenamed, string NewName, string OldName, RadTreeNode NodeToUndo)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.RenameFileSystemObject, string.Format("<html>Renaming {0} from <b>{1}</b> to <b>{2}</b>", ObjectToBeRenamed.ObjectType == FileSystemObjectType.Folder ? "folder" : "file", ObjectToBeRenamed.ObjectTitle, NewName), false);

            var response = SessionLifetimeStuff.APICore.RenameObject(ObjectToBeRenamed, NewName, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (!result.ExecutionSuccess)
                {
                    // Execution failed, restore the old name

                    this.InvokeEx(f =>
                    {
                        // Run through InvokeEx so the node text is set by the form. The error
                        // dialog that follows is not wrapped this way.
                        NodeToUndo.Text = OldName;
                    });

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Rename failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Deletes one object as a task without asking. The tree handler asks for confirmation
        /// before calling it. The tree is not updated here.
        /// </summary>
        private void DeleteFSO(FileSystemObject ObjectToBeDeleted)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.DeleteFileSystemObject, string.Format("<html>Deleting {0} <b>{1}</b>", ObjectToBeDeleted.ObjectType == FileSystemObjectType.Folder ? "folder" : "file", ObjectToBeDeleted.ObjectTitle), false);

            var response = SessionLifetimeStuff.APICore.DeleteObject(ObjectToBeDeleted, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (!result.ExecutionSuccess)
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Delete failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Only documents that are readable and writable are deleted; other selected items are
        /// skipped silently. Each item is deleted as a separate task.
        /// </summary>
        private void DeleteFSO(IEnumerable<Cyrivik.Dropbox.Support.GridFileObject> SelectedFiles)
        {
            FileSystemObject FSO;

            foreach (var FileToDelete in SelectedFiles)
            {
                FSO = FileToDelete.InternalObject;

                if (FSO.ObjectType == FileSystemObjectType.Document && FSO.CanRead && FSO.CanWrite)
                    this.DeleteFSO(FSO);
                else
                    continue;
            }
        }

        /// <summary>
        /// Moves whatever cSourceDefination names into folder cHolderFolderID within one space and
        /// share. It runs as a single task with a fixed description, and only failure is reported.
        /// </summary>
        private void MoveFSO(string cSpace, int cShareID, string cSourceDefination, int cHolderFolderID)
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.Move, "<html>Moving...", false);

            var response = SessionLifetimeStuff.APICore.MoveObject(cSpace, cShareID, cSourceDefination, cHolderFolderID, (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;

                if (!result.ExecutionSuccess)
                {
                    // Execution failed

                    DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Move failed.", result.LastMessage, this);
                }
            });

            newTaskQueue.TaskID = response;
        }

        #endregion

        #region Cool event handlers

        private void MenuMain_ItemApplication_Logout_Click(object sender, EventArgs e)
        {
            // Passes true to DoLoginRoutine to run the login routine again from logout.
            this.DoLoginRoutine(true);
        }

        private void MenuMain_ItemApplication_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MenuMain_ItemAbout_About_Click(object sender, EventArgs e)
        {
            // The using block disposes the About form once its modal dialog closes.
            using (AboutForm f = new AboutForm())
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Creates a folder directly under a space root. Root nodes carry the space name as a
        /// string Tag. Roots of the Shared space are refused, and other roots get the folder with
        /// share 0 and parent 0.
        /// </summary>
        private void RadContextMenuTreeRoot_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                FileSystemType selectedNodeSpaceType = DetermineSpaceType(TreeViewSpaces.SelectedNode.Tag as string);

                if (selectedNodeSpaceType == FileSystemType.Shared)
                {
                    // ApplicationException derives from Exception, so the catch below reports it
                    // like the other errors.
                    throw new ApplicationException("Cannot create a folder at share's root.");
                }
                else
                {
                    string cNewFolderName = string.Empty;

                    DialogResult dr = DialogManager.ShowInputStringDialog("Dropbox", "Enter new folder name.", ref cNewFolderName, this);

                    // Cancelling the name dialog ends quietly, without the error dialog.
                    if (dr != DialogResult.OK)
                        return;

                    if (string.IsNullOrWhiteSpace(cNewFolderName))
                        throw new Exception("Invalid name provided.");

                    CreateFolder(selectedNodeSpaceType.ToString(), 0, 0, cNewFolderName);
                }
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Folder create error.", Ex, this);
            }
        }

        /// <summary>
        /// Downloads a whole space. Its root is described by a new FileSystemObject with only the
        /// space type and zero folder and share IDs set.
        /// </summary>
        private void RadContextMenuTreeRoot_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                FileSystemType selectedNodeSpaceType = DetermineSpaceType(TreeViewSpaces.SelectedNode.Tag as string);

                DialogResult Result = this.FolderBrowserDialogMain.ShowDialog(this);

                if (Result != System.Windows.Forms.DialogResult.OK)
                    return;

                string LocalStorePath = this.FolderBrowserDialogMain.SelectedPath;
                // Members not set here, such as Id and ObjectTitle, keep their defaults when
                // DownloadFolder uses them.
                FileSystemObject ObjectToDownload = new FileSystemObject() { FileSystemType = selectedNodeSpaceType, FolderId = 0, ShareId = 0 };

                this.DownloadFolder(ObjectToDownload, LocalStorePath, true);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Download folder error.", Ex, this);
            }
        }

        private void RadContextMenuTreeRoot_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");
                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                FileSystemType selectedNodeSpaceType = DetermineSpaceType(TreeViewSpaces.SelectedNode.Tag as string);

                // Zero for both folder and share IDs plus a null node identifies the space root.
                this.RetrieveFolderMutexCheck(selectedNodeSpaceType, 0, 0, null);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Refresh error.", Ex, this);
            }
        }

        void RadContextMenuTreeRoot_Shortcut_Desktop_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");
                
                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                FileSystemType selectedNodeSpaceType = DetermineSpaceType(TreeViewSpaces.SelectedNode.Tag as string);

                // The shortcut targets the space by its type name.
                MyFunctions.CreateShortcutAtDesktopToSpace(selectedNodeSpaceType.ToString());
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while creating shortcut.", Ex, this);
            }
        }

        void RadContextMenuTreeRoot_Shortcut_SendTo_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                FileSystemType selectedNodeSpaceType = DetermineSpaceType(TreeViewSpaces.SelectedNode.Tag as string);

                // Same as the desktop shortcut, but placed in the Send To location.
                MyFunctions.CreateShortcutAtSendToToSpace(selectedNodeSpaceType.ToString());
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while creating shortcut.", Ex, this);
            }
        }

        void RadContextMenuTreeRoot_Upload_File_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                DialogResult Result = this.OpenFileDialogMain.ShowDialog(this);

                if (Result != System.Windows.Forms.DialogResult.OK)
                    return;

                FileInfo FileToUpload = new FileInfo(this.OpenFileDialogMain.FileName);

                // ExtractFSO supplies the space type, share and folder IDs for the selected root
                // node.
                FileSystemObject TargetFSO = ExtractFSO(this.TreeViewSpaces.SelectedNode);

                this.UploadFile(TargetFSO.FileSystemType.ToString(), TargetFSO.ShareId, TargetFSO.Id, FileToUpload);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Upload file error.", Ex, this);
            }
        }

        private void RadContextMenuTreeRoot_Upload_Folder_Click(object sender, EventArgs e)
        {
            try
            {
                // SPACE ROOT

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is string))
                    throw new Exception("Non-root folder selected on tree.");

                DialogResult Result = this.FolderBrowserDialogMain.ShowDialog(this);

                if (Result != System.Windows.Forms.DialogResult.OK)
                    return;

                FileSystemObject ParentFSO = ExtractFSO(this.TreeViewSpaces.SelectedNode);

                DirectoryInfo FolderToUpload = new DirectoryInfo(this.FolderBrowserDialogMain.SelectedPath);

                // Calls the UploadFile overload that takes a folder name and a DirectoryInfo, with
                // the local folder's own name as the remote name.
                this.UploadFile(ParentFSO.FileSystemType.ToString(), ParentFSO.ShareId, ParentFSO.Id, FolderToUpload.Name, FolderToUpload);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Upload folder error.", Ex, this);
            }
        }

        #region Sub root level

        /// <summary>
        /// Sub-folder nodes carry a FileSystemObject Tag. Only readable folders can be refreshed,
        /// and the node is passed so the listing knows which tree node it belongs to.
        /// </summary>
        private void RadContextMenuTreeFolder_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject ObjectToBeRefreshed = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if(ObjectToBeRefreshed.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if(!ObjectToBeRefreshed.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                // Arguments go in type, folder Id, ShareId, node order, matching the root
                // refresh's zero values.
                this.RetrieveFolderMutexCheck(ObjectToBeRefreshed.FileSystemType, ObjectToBeRefreshed.Id, ObjectToBeRefreshed.ShareId, TreeViewSpaces.SelectedNode);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Refresh error.", Ex, this);
            }
        }

        /// <summary>
        /// The dialog starts with the current title. An empty or whitespace name is rejected, and
        /// so is one equal to the current title. The comparison is case-sensitive, so Docs to docs
        /// is allowed.
        /// </summary>
        private void RadContextMenuTreeFolder_Rename_Click(object sender, EventArgs e)
        {
             try
             {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject ObjectToBeRenamed = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (ObjectToBeRenamed.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!ObjectToBeRenamed.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                string cNewFolderName = ObjectToBeRenamed.ObjectTitle;

                DialogResult dr = DialogManager.ShowInputStringDialog("Dropbox", "Enter new folder name.", ref cNewFolderName, this);

                if (dr != DialogResult.OK)
                    return;

                if (string.IsNullOrWhiteSpace(cNewFolderName) || ObjectToBeRenamed.ObjectTitle.Equals(cNewFolderName))
                    throw new Exception("Invalid name provided.");

                // The node's current text is passed as the undo value, so a failed rename restores
                // it.
                this.RenameFSO(ObjectToBeRenamed, cNewFolderName, TreeViewSpaces.SelectedNode.Text, TreeViewSpaces.SelectedNode);
             }
             catch (Exception Ex)
             {
                 DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error renaming.", Ex, this);
             }
        }

        /// <summary>
        /// Besides being a readable folder, the parent must be writable before the name is asked
        /// for.
        /// </summary>
        private void RadContextMenuTreeFolder_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject currentFSO = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (currentFSO.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!currentFSO.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                if (!currentFSO.CanWrite)
                    throw new Exception("Selected node on tree is read-only.");

                string cNewFolderName = string.Empty;

                DialogResult dr = DialogManager.ShowInputStringDialog("Dropbox", "Enter new folder name.", ref cNewFolderName, this);

                if (dr != DialogResult.OK)
                    return;

                if (string.IsNullOrWhiteSpace(cNewFolderName))
                    throw new Exception("Invalid name provided.");

                this.CreateFolder(currentFSO.FileSystemType.ToString(), currentFSO.ShareId, currentFSO.Id, cNewFolderName);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Folder create error.", Ex, this);
            }
        }

        /// <summary>
        /// Requires a readable and writable folder and an explicit Yes before the delete task
        /// starts. Any other answer returns without error.
        /// </summary>
        private void RadContextMenuTreeFolder_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject ObjectToBeDeleted = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (ObjectToBeDeleted.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!ObjectToBeDeleted.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                if (!ObjectToBeDeleted.CanWrite)
                    throw new Exception("Selected node on tree is read-only.");

                if (DialogManager.ShowDialog(DialogTypeEnum.Question, "Dropbox", "Are you sure you want to delete {0}?".FormatCurrent(ObjectToBeDeleted.ObjectTitle), null, this) != DialogResult.Yes)
                    return;

                DeleteFSO(ObjectToBeDeleted);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while deleting.", Ex, this);
            }
        }

        /// <summary>
        /// Requires CanDownload as well as CanRead before asking for the local folder. The chosen
        /// path becomes the parent of the new local folder.
        /// </summary>
        private void RadContextMenuTreeFolder_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject objectToDownload = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (objectToDownload.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!objectToDownload.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                if (!objectToDownload.CanDownload)
                    throw new Exception("Selected node on tree is not download able.");

                DialogResult Result = this.FolderBrowserDialogMain.ShowDialog(this);

                if (Result != System.Windows.Forms.DialogResult.OK)
                    return;

                string localStorePath = this.FolderBrowserDialogMain.SelectedPath;

                this.DownloadFolder(objectToDownload, localStorePath, true);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Download folder error.", Ex, this);
            }
        }

        /// <summary>
        /// Creating a shortcut requires CanWrite here as well as CanRead.
        /// </summary>
        private void RadContextMenuTreeFolder_Shortcut_Desktop_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject objectToMakeLink = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (objectToMakeLink.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!objectToMakeLink.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                if (!objectToMakeLink.CanWrite)
                    throw new Exception("Selected node on tree is readonly.");

                MyFunctions.CreateShortcutAtDesktopToFolder(objectToMakeLink);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while creating shortcut.", Ex, this);
            }
        }

        /// <summary>
        /// Same rights checks as the desktop shortcut handler.
        /// </summary>
        private void RadContextMenuTreeFolder_Shortcut_SendTo_Click(object sender, EventArgs e)
        {
            try
            {
                // SUB ROOT LEVEL

                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");

                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject objectToMakeLink = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;

                if (objectToMakeLink.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");

                if (!objectToMakeLink.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");

                if (!objectToMakeLink.CanWrite)
                    throw new Exception("Selected node on tree is readonly.");

                MyFunctions.CreateShortcutAtSendToToFolder(objectToMakeLink);
            }
            catch (Exception Ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while creating shortcut.", Ex, this);
            }
        }

        #endregion

        #endregion

        private void ExecuteVersionCheck()
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.VersionCheck, "<html>Checking version...", false);

            // The client reports its assembly version under the product key "dropbox". A
            // successful reply offering a newer version opens its release link and notes.
            var response = SessionLifetimeStuff.APICore.CheckClientVersion("dropbox", Assembly.GetExecutingAssembly().GetName().Version.ToString(), (PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;
                // Data[0] is read only on success. If it is not a VersionInformation, info is null
                // and nothing is shown. A failed check shows no dialog either.
                VersionInformation info = result.ExecutionSuccess ? result.Data[0] as VersionInformation : null;
                if (info != null && info.UpgradeAvailable)
                    using (NewVersionAvailable f = new NewVersionAvailable(info.ReleaseLink, info.ReleaseNotes))
                        f.ShowDialog(this);
            });

            newTaskQueue.TaskID = response;
        }

        /// <summary>
        /// Fetches the allowed upload extensions and passes them to SetupAllowedExtensions as a
        /// list of strings. On failure nothing is passed on, so the earlier setup stays.
        /// </summary>
        private void GetAllowedExtensions()
        {
            TaskQueue newTaskQueue = CreateTask(OperationType.GetAllowedExtensions, "<html>Getting allowed file extensions...", false);

            var response = SessionLifetimeStuff.APICore.GetAllowedExtensions((PercentageCompleted) =>
            {
            }, (result) =>
            {
                newTaskQueue.ResultBag = result;
                if (result.ExecutionSuccess)
                {
                    // A reply made of one string is treated as comma-separated. For example,
                    // "jpg,png,pdf" becomes three entries. A reply already made of several
                    // elements is used as it is.
                    if (result.Data.Length == 1 && result.Data[0] is string)
                    {
                        result.Data = ((string)result.Data[0]).Split(',');
                    }

                    this.SetupAllowedExtensions(result.Data.Cast<string>().ToList());
                }
            });

            newTaskQueue.TaskID = response;
        }
    }
}
