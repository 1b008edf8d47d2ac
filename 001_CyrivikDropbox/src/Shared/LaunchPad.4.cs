using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Cyrivik.APICore;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.Dropbox.Properties;
using Cyrivik.Dropbox.Shared;
using Cyrivik.Dropbox.Support;

namespace Cyrivik.Dropbox.Shared
{
    public sealed partial class LaunchPad : BaseRadForm
    {
        #region :: Take dragged files and folders and upload them to the drop target ::
        private void UploadDraggedItems(String[] DropTargetAttributes, String[] DraggedFilesAndFolders)
        {
            // :: Drop target attributes come as key=value pairs
            var ArgsAndParams = new Dictionary<String, String>();

            // Each attribute must contain '='; an entry without one throws IndexOutOfRange, and a
            // repeated key throws from Dictionary.Add. Text after a second '=' is dropped, so
            // "a=b=c" stores "b".
            Array.ForEach(DropTargetAttributes, OneOfTheAttrib =>
            {
                var KeyAndValue = OneOfTheAttrib.Split('=');
                ArgsAndParams.Add(KeyAndValue[0], KeyAndValue[1]);
            });

            Array.ForEach(DraggedFilesAndFolders, DraggedFileAndFolder =>
            {
                // GetAttributes throws if the dragged path no longer exists, which aborts the
                // remaining items in the loop.
                var DraggedAttributes = File.GetAttributes(DraggedFileAndFolder);
                var DraggedDirectoryInfo = new DirectoryInfo(DraggedFileAndFolder);

                // :: If folder, create it remotely and upload its content, otherwise upload the file
                if ((DraggedAttributes & FileAttributes.Directory) == FileAttributes.Directory)
                    UploadFile(FileSystemType.GetFileSystemType(ArgsAndParams["share"]).ToString(),
                               int.Parse(ArgsAndParams["shareid"]),
                               int.Parse(ArgsAndParams["folder"]),
                               DraggedDirectoryInfo.Name,
                               DraggedDirectoryInfo);
                else
                    UploadFile(FileSystemType.GetFileSystemType(ArgsAndParams["share"]).ToString(),
                               int.Parse(ArgsAndParams["shareid"]),
                               int.Parse(ArgsAndParams["folder"]),
                               new FileInfo(DraggedFileAndFolder));
            });
        }
        #endregion


        #region :: Write a task description into the log ::
        private void LogTaskDescription(String TaskDescription)
        {
            // The log is written through InvokeEx, so this method can be called from a worker
            // thread.
            this.RadTextLog.InvokeEx(f =>
            {
                // The older log has its "<html>" prefix stripped so the new entry can be placed in
                // front with a single prefix; the newest entry always ends up on top.
                var PreviousLog = this.RadTextLog.Text.Replace("<html>", String.Empty);
                this.RadTextLog.Text = String.Format("<html><i><color= Purple>{0}</i> <color= Orange>| {1}<br>{2}", DateTime.Now.ToString(), TaskDescription, PreviousLog);
            });
        }
        #endregion


        #region :: Take target folder and upload multiple files there ::
        private void UploadFile(String cSpace, int cShareID, int cFolderID, String FolderName, DirectoryInfo DraggedDirectoryInfo)
        {
            // :: Notify the user operation is in progress
            var NotificationHtml = String.Format("<i><color= Purple>{0}</i> <color= Orange>| Creating remote folder <b>{1}</b> in <b>{2}</b><br>\n",
                                                 DateTime.Now.ToString(), DraggedDirectoryInfo.Name, (CyrivikSpaceLite)Convert.ToInt32(cSpace));

            // This prepends without the "<html>" prefix or stripping the old one, unlike the other
            // log writers, and it writes directly, so it must run on the UI thread; it does when
            // it is called recursively from inside the InvokeEx callback.
            this.RadTextLog.Text = NotificationHtml + this.RadTextLog.Text;

            // :: Add a context record in queue ::                    
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, String.Format("Creating <b>{0}</b> folder", DraggedDirectoryInfo.Name));

            // :: Show it in forground as well ::
            this.RadTextQueueLog.Text = newTaskQueue.TaskDescription;
            this.RadTextQueueLogPercentage.Text = "0% - queued";
            this.RadProgressBarEnded.Visible = false;
            this.RadTextQueueLogPercentage.Visible = true;

            // :: Create the folder and upload files in it :)                                                
            APIAndHttpCore.Instance.CreateFolder(CurrentUserIdentity.UserAccessToken,
                                                 cSpace,
                                                 cShareID,
                                                 cFolderID,
                                                 FolderName,
                                                 (Result, NewFolderID) =>
                                                 {
                                                     // The create callback may arrive on a worker thread;
                                                     // the whole continuation, including the recursive
                                                     // uploads that touch controls, is marshalled to the
                                                     // UI thread.
                                                     this.InvokeEx(f =>
                                                                   {
                                                                       #region :: Did Main folder creation succeeded? ::
                                                                       // The status is captured before the branch so the
                                                                       // queue entry is closed with the same text whether
                                                                       // the create succeeded or failed.
                                                                       String LogStatus = Result.Status.ToString();

                                                                       // :: This is a big deal, Inner folders and files depends on success of   parent folder
                                                                       if (Result.Status == OperationExitStatus.Success)
                                                                       {
                                                                           // :: Folder created, let's do recursive decent in the folder and see what do we have?
                                                                           #region :: Get list of files and folders and upload them one by one ::

                                                                           Array.ForEach(DraggedDirectoryInfo.GetFileSystemInfos(), oneFile => {

                                                                               // :: If folder, go in and recusrsive and do the upload again ::                                                                                                   
                                                                               if ((oneFile.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                                                                               {
                                                                                   var newDI = new DirectoryInfo(oneFile.FullName);
                                                                                   // Children are uploaded only after the parent's
                                                                                   // create callback returns its new ID, so each nested
                                                                                   // level waits on the level above and a failed folder
                                                                                   // skips its whole subtree.
                                                                                   UploadFile(cSpace, cShareID, int.Parse(NewFolderID), newDI.Name, newDI);
                                                                               }
                                                                               else
                                                                               {
                                                                                   UploadFile(cSpace,
                                                                                              cShareID,
                                                                                              Int32.Parse(NewFolderID),
                                                                                              new FileInfo(oneFile.FullName));
                                                                               }
                                                                           });

                                                                           #endregion
                                                                       }
                                                                       #endregion


                                                                       #region :: It doesn’t matter even if we got error, completed operation needs to be removed ::

                                                                       // The parent task is removed as soon as its direct
                                                                       // children are started, not when they finish; each
                                                                       // child file or folder tracks its own queue entry.
                                                                       RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                                                       #endregion
                                                                   });
                                                 },
                                                 (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress))));
        }
        #endregion


        #region :: Create a single remote folder ::
        /// <summary>
        /// This creates only the folder, with no child uploads and no foreground queue display,
        /// unlike the directory overload of UploadFile.
        /// </summary>
        private void CreateRemoteFolder(String cSpace, int cShareID, int cFolderID, String FolderName)
        {
            // :: Add a context record in queue ::                    
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, String.Format("Creating <b>{0}</b> folder", FolderName));

            APIAndHttpCore.Instance.CreateFolder(CurrentUserIdentity.UserAccessToken,
                                                 cSpace,
                                                 cShareID,
                                                 cFolderID,
                                                 FolderName,
                                                 ((Result, NewFolderID) => this.InvokeEx(f =>
                                                                   {
                                                                       String LogStatus = Result.Status.ToString();

                                                                       if (Result.Status == OperationExitStatus.Success)
                                                                           StatusStripMain_ElementLabelStatus.Text = "<html>Folder created successfully.";

                                                                       // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                                                       RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);
                                                                   })),
                                                 (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress))));
        }
        #endregion


        #region :: Take several files in and upload them to Cyrivik network ::
        private void UploadFile(String cSpace, int cShareID, int cFolderID, FileInfo DroppedFileInfo)
        {
            // cSpace must be a numeric string, since it is converted to an integer and cast to
            // CyrivikSpaceLite only for display.
            this.RadTextLog.Text = String.Format("<html><i><color= Purple>{0}</i> <color= Orange>| Sending {1}</b> to Cyrivik <b>{2}<br>{3}", DateTime.Now.ToString(), DroppedFileInfo.Name, (CyrivikSpaceLite)Convert.ToInt32(cSpace), this.RadTextLog.Text.Replace("<html>", String.Empty));

            // :: Create a task entry ::
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, "Preparing to upload <b>" + DroppedFileInfo.Name + "</b> document");

            this.RadTextQueueLog.Text = newTaskQueue.TaskDescription;
            this.RadTextQueueLogPercentage.Text = "0% - Operation initializing please wait.";
            this.RadProgressBarEnded.Visible = false;
            this.RadTextQueueLogPercentage.Visible = true;

            // The folder ID is passed as text because UploadObject takes the folder index as a
            // string.
            String FolderIndex = cFolderID.ToString();

            // :: Start upload operation
            APIAndHttpCore.Instance.UploadObject(CurrentUserIdentity.UserAccessToken,
                                                 cSpace,
                                                 cShareID,
                                                 1,
                                                 FolderIndex,
                                                 (FileInfo)DroppedFileInfo,
                                                 (@currentOpArg => this.InvokeEx(f =>
                                                                                 {
                                                                                     #region :: Upload if finished ::                                                

                                                                                     var LogStatus = @currentOpArg.Status.ToString();

                                                                                     if (@currentOpArg.Status == OperationExitStatus.Success)
                                                                                     {
                                                                                         this.StatusStripMain_ElementLabelStatus.Text = String.Format("<html>File <b>{0}</b> uploaded successfully.",
                                                                                                                                                      @currentOpArg.UploadedFileSystemObject.DocumentFullname);
                                                                                     }

                                                                                     // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                                                                     RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);
                                                                                     #endregion
                                                                                 })),
                                                 (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress))));
        }
        #endregion


        #region :: Download Object Load for actual varieties ::
        private void DownloadObject(String CloudSpace, FileSystemObject CloudFSO, String LocalFolder, bool OpenAfterDownload)
        {
            // Path.GetFileName keeps only the last segment of title plus extension, so a title
            // containing path separators cannot write outside LocalFolder. For example, title
            // "a/b" with type "txt" becomes "b.txt".
            string FileName = Path.Combine(LocalFolder, Path.GetFileName(CloudFSO.ObjectTitle + "." + CloudFSO.FileType));

            this.RadTextLog.Text = String.Format("<html><i><color= Purple>{0}</i> <color= Orange>| Downloading {1}.{2} | Activiting Cyrivik code. Sending request this way..<br>{3}", DateTime.Now.ToString(),
                                                     CloudFSO.ObjectTitle, CloudFSO.FileType,
                                                     RadTextLog.Text.Replace("<html>", String.Empty));

            // :: Add in queue..
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, "Establishing the download stream for <b>" + CloudFSO.ObjectTitle + "</b> document");

            // :: Fore front ::
            RadTextQueueLog.Text = newTaskQueue.TaskDescription;
            RadTextQueueLogPercentage.Text = "0% - Operation initializing please wait.";

            // :: ########################################## ::
            // :: Start Object download operation
            // :: ########################################## ::
            APIAndHttpCore.Instance.DownloadObject(CurrentUserIdentity.UserAccessToken, CloudSpace, (int)CloudFSO.ShareID, 1, CloudFSO.ObjectID, FileName ,

                ((Result, TargetFolder, FileNameObtained) =>
                this.InvokeEx(f =>
                {
                    #region :: Download success ::
                    string LogStatus = Result.Status.ToString();

                    if (Result.Status == OperationExitStatus.Success)
                    {
                        StatusStripMain_ElementLabelStatus.Text = $"<html>File <b>{Result.ObtainedFileSystemObject.ObjectTitle}.{Result.ObtainedFileSystemObject.FileType}</b> downloaded successfully.";
 
                        // :: Should I open after download? 
                        if (OpenAfterDownload)
                            OpenDownloadedFile(FileNameObtained);
                    }

                    // :: It doesn’t matter even if we got error, completed operation needs to be removed
                    RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                    #endregion
                })),

                (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress)))

                );
        }
        #endregion


        #region :: Download folder, both as folder and as a ZIP format i.e. when downloading from lite app ::
        private void DownloadFolder(FileSystemObject CyrivikFolderToDownload, String TargetLocalPath, Boolean ActRecursively)
        {
            // :: To download a folder, we require its object ID ::
            var TargetDir = new DirectoryInfo(TargetLocalPath);

            this.RadTextLog.Text = String.Format("<html><i><color= Purple>{0}</i> <color= Orange>| Downloading remote folder {1} into your <b>{2}</b>. Activiting Cyrivik code. Sending request this way..<br>{3}", DateTime.Now.ToString(),
                                                 CyrivikFolderToDownload.ObjectTitle, TargetDir.Name, this.RadTextLog.Text.Replace("<html>", String.Empty));

            // :: Add in queue..
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, "Establishing the download stream for <b>" + CyrivikFolderToDownload.ObjectTitle + "</b> folder");

            // :: Fore front ::
            this.RadTextQueueLog.Text = newTaskQueue.TaskDescription;
            this.RadTextQueueLogPercentage.Text = "0% - queued";

            // This list collects the files of this one folder so their downloads start only after
            // the whole listing has been walked.
            var    ResponseList = new FileSystemObjectCollection();

            APIAndHttpCore.Instance.ExploreTenant(CurrentUserIdentity.UserAccessToken ,
                CyrivikFolderToDownload.Space,
                CyrivikFolderToDownload.ShareID, 
                Convert.ToInt32((OperationIdentifierTag)CyrivikFolderToDownload.OperationIdentifierTag),
                CyrivikFolderToDownload.ObjectID,

                false,

                ((Result, GetEverything) =>
                            this.InvokeEx(f =>
                            {
                                #region :: Folder exploration callback ::
                                string LogStatus = Result.Status.ToString();

                                if (Result.Status == OperationExitStatus.Success)
                                {
                                    // ResponseList is created once per DownloadFolder call and
                                    // filled only here, so files from nested folders never end up
                                    // in this list.
                                    Result.FileSystemObjects.ForEach(oneFSO =>{
                                        // :: If this is a file, put in a queue, when done, initiate download
                                        if (oneFSO.ObjectType == FileSystemObjectType.File) ResponseList.Add(oneFSO);

                                        // :: If this is a folder and recursive option is specified, explore it
                                        else if (ActRecursively) DownloadFolder(oneFSO, TargetDir.FullName, ActRecursively: true);                                                                          
                                    });

                                    // :: Looks like we have everything in good working order let's fire of downloading files.
                                    if (ResponseList.Count > 0)
                                    {
                                        foreach (var  oneFSO in ResponseList)
                                        {
                                            DownloadFile(oneFSO, TargetDir.FullName, false);
                                        }
                                    }

                                    // This message appears once the file downloads have been
                                    // started, before any of them complete; each DownloadFile call
                                    // reports its own result.
                                    StatusStripMain_ElementLabelStatus.Text = String.Format("<html>Folder <b>{0}</b> downloaded successfully.", CyrivikFolderToDownload.ObjectTitle);
                                }

                                // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);
                                #endregion
                            })),

                // :: Notify progress
                (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress)))

                );
        }
        #endregion


        #region :: Refresh the child nodes of a folder node ::
        private void RefreshFolderNode(RadTreeNode AttachNode)
        {
            var oFSO = (FileSystemObject)AttachNode.Tag;

            // :: Add in queue..
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, "Refreshing <b>" + oFSO.ObjectTitle + "</b> folder");

            // The node stays disabled until the callback re-enables it, which blocks a second
            // refresh of the same node while one is running. A failure still re-enables it.
            AttachNode.Enabled = false;

            APIAndHttpCore.Instance.ExploreTenant(CurrentUserIdentity.UserAccessToken,
                oFSO.Space,
                (int)oFSO.ShareID,
                1,
                oFSO.ObjectID,

                false,

                ((Result, GetEverything) =>
                            this.InvokeEx(f =>
                            {
                                string LogStatus = Result.Status.ToString();

                                if (Result.Status == OperationExitStatus.Success)
                                {
                                    Result.FileSystemObjects.ForEach(oneFSO => {
                                        var   node = new RadTreeNode() { Text = oneFSO.ObjectTitle, Tag = oneFSO, Expanded = true};
                                        if (oneFSO.ObjectType == FileSystemObjectType.Folder)
                                        { 
                                            // The refresh icon uses FileCount, while
                                            // PopulateChildNodes uses FolderCount for the same
                                            // choice.
                                            node.Image = (oneFSO.FileCount > 0 ? global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderFull_01_24x24 : global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderEmpty_01_24x24);
                                            node.ContextMenu = RadContextMenuTreeFolder;
                                            node.Visible = oneFSO.CanRead;
                                        } else
                                            node.Visible = false;

                                        // Refreshed children are appended to the existing ones;
                                        // nothing here clears AttachNode.Nodes first, so
                                        // previously loaded nodes remain.
                                        AttachNode.Nodes.Add(node);
                                    });

                                    StatusStripMain_ElementLabelStatus.Text = "Refreshed.";
                                }

                                #region :: Multiple Synchronized Thread:: folder-mutex pair cleaner  ::
                                // The monitor entry is released whether or not the exploration
                                // succeeded, so a failed refresh does not leave this folder locked
                                // against the next refresh.
                                var FolderMutexPair = new FolderMutexPairThingy(Result.ParentFileSystemType, Result.ParentFolderID);
                                Console.WriteLine(String.Format("Releasing {0}, Folder ID: {1}", FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                                LaunchPad.FolderRefreshMonitor.Remove(FolderMutexPair);
                                #endregion

                                // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                // VirtualNodeClicker runs after the new nodes are added and before
                                // the node is re-enabled.
                                VirtualNodeClicker();
                                AttachNode.Enabled = true;
                            })),

                null);
        }
        #endregion


        #region :: Populate the child nodes of a target parent node ::
        private void PopulateChildNodes(RadTreeNode theTargetParentNode)
        {
            var oFSO = (FileSystemObject)theTargetParentNode.Tag;

            // :: Add in queue..
            var newTaskQueue = TaskQueue.AddOneLogEntry(CurrentUserIdentity.UserIdentifier, CurrentUserIdentity.UserFirstname, "Exploring <b>" + oFSO.ObjectTitle + "</b> folder");

            theTargetParentNode.Enabled = false;

            APIAndHttpCore.Instance.ExploreTenant(CurrentUserIdentity.UserAccessToken,
                oFSO.Space,
                (int)oFSO.ShareID,
                1,
                oFSO.ObjectID,

                false,

                ((Result, GetEverything) =>
                            this.InvokeEx(f =>
                            {
                                var LogStatus = Result.Status.ToString();

                                if (Result.Status == OperationExitStatus.Success)
                                {
                                    Result.FileSystemObjects.ForEach(oneFSO => {
                                        var   node = new RadTreeNode() { Text = oneFSO.ObjectTitle, Tag = oneFSO, Expanded = true};
                                        if (oneFSO.ObjectType == FileSystemObjectType.Folder)
                                        { 
                                            node.Image = (oneFSO.FolderCount > 0 ? global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderFull_01_24x24 : global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderEmpty_01_24x24);
                                            node.ContextMenu = RadContextMenuTreeFolder;
                                            node.Visible = oneFSO.CanRead;
                                        } else
                                            node.Visible = false;

                                        theTargetParentNode.Nodes.Add(node);

                                        // :: Expand the parent as soon as it holds a folder
                                        if (theTargetParentNode.Nodes.Count(t => ((FileSystemObject)t.Tag).ObjectType == FileSystemObjectType.Folder) > 0)
                                            theTargetParentNode.Expand();
                                    });
                                }

                                #region :: Multiple Synchronized Thread:: folder-mutex pair cleaner  ::
                                // The released pair uses folder ID 0 rather than
                                // Result.ParentFolderID, so it only matches an entry registered
                                // with ID 0 for this file system type; a refresh of this same
                                // folder releases with the real parent ID instead.
                                var FolderMutexPair = new FolderMutexPairThingy(Result.ParentFileSystemType, 0);
                                Console.WriteLine(String.Format("Releasing {0}, Folder ID: {1}", FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                                LaunchPad.FolderRefreshMonitor.Remove(FolderMutexPair);
                                #endregion

                                // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                VirtualNodeClicker();
                                theTargetParentNode.Enabled = true;
                            })),

                null);
        }
        #endregion
    }
}
