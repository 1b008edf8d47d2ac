/*
 * Uploads files and folders dropped onto the launch pad to a remote share, and fills tree nodes
 * from folder-listing results. UploadDraggedItems reads the drop target's share, share ID and
 * folder ID, then hands each dropped path to an UploadFile overload. The folder overload creates
 * the remote folder through the session's API core and, once that succeeds, recurses into the
 * folder's contents using the new folder's ID. Each operation is tracked as a queued task that is
 * removed when its callback finishes, whatever the outcome. The two listing handlers turn a result
 * into child nodes, release the folder's entry in the shared FolderRefreshMonitor and re-enable
 * the node they disabled.
 */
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
using Cyrivik.Dropbox.Support;

namespace Cyrivik.Dropbox.Shared
{
    public sealed partial class LaunchPad : BaseRadForm
    {
        #region :: Take dragged files and folders and upload them to the drop target ::
        /// <summary>
        /// Needs the attributes "share", "shareid" and "folder"; a missing key throws
        /// KeyNotFoundException, and a non-numeric ID makes int.Parse throw.
        /// </summary>
        private void UploadDraggedItems(String[] DropTargetAttributes, String[] DraggedFilesAndFolders)
        {
            // :: Drop target attributes come as key=value pairs
            var ArgsAndParams = new Dictionary<String, String>();

            // Each attribute is split on every '=', so "shareid=12" gives key "shareid" and value
            // "12". Any text after a second '=' is dropped. An attribute without '=' throws
            // IndexOutOfRangeException, and a repeated key makes Dictionary.Add throw before any
            // upload starts.
            Array.ForEach(DropTargetAttributes, OneOfTheAttrib =>
            {
                var KeyAndValue = OneOfTheAttrib.Split('=');
                ArgsAndParams.Add(KeyAndValue[0], KeyAndValue[1]);
            });

            Array.ForEach(DraggedFilesAndFolders, DraggedFileAndFolder =>
            {
                // GetAttributes throws if a dragged path no longer exists, which stops the
                // remaining paths.
                var DraggedAttributes = File.GetAttributes(DraggedFileAndFolder);
                // Built for every path but only used when the Directory flag is set; its Name
                // becomes the remote folder name.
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
        /// <summary>
        /// Entries are prepended, so the newest appears first. InvokeEx lets this be called from
        /// any thread.
        /// </summary>
        private void LogTaskDescription(String TaskDescription)
        {
            this.RadTextLog.InvokeEx(f =>
            {
                // Every "<html>" is stripped before one is put back in front, so the text keeps a
                // single prefix: "<html>A" becomes "<html>[time] | B<br>A".
                var PreviousLog = this.RadTextLog.Text.Replace("<html>", String.Empty);
                this.RadTextLog.Text = String.Format("<html><i><color= Purple>{0}</i> <color= Orange>| {1}<br>{2}", DateTime.Now.ToString(), TaskDescription, PreviousLog);
            });
        }
        #endregion


        #region :: Take target folder and upload multiple files there ::
        /// <summary>
        /// Folder overload: logs the step, queues a task, asks the API core to create FolderName
        /// under cFolderID, and only after success uploads the folder's entries into it.
        /// </summary>
        private void UploadFile(String cSpace, int cShareID, int cFolderID, String FolderName, DirectoryInfo DraggedDirectoryInfo)
        {
            // :: Notify the user operation is in progress
            var NotificationHtml = String.Format("<i><color= Purple>{0}</i> <color= Orange>| Creating remote folder <b>{1}</b> in <b>{2}</b><br>\n",
                                                 DateTime.Now.ToString(), DraggedDirectoryInfo.Name, cSpace);

            // This prepends behind a single "<html>" prefix, stripping the old one, and it writes
            // directly, so it must run on the UI thread; it does when
            // it is called recursively from inside the InvokeEx callback.
            this.RadTextLog.Text = "<html>" + NotificationHtml + this.RadTextLog.Text.Replace("<html>", String.Empty);

            // :: Add a context record in queue ::                    
            var newTaskQueue = CreateTask(OperationType.CreateFolder, String.Format("Creating <b>{0}</b> folder", DraggedDirectoryInfo.Name));

            // :: Show it in forground as well ::

            // :: Create the folder and upload files in it :)                                                
            SessionLifetimeStuff.APICore.CreateFolder(cSpace,
                                                 cShareID,
                                                 cFolderID,
                                                 FolderName,
                                                 (Result, NewFolderID) =>
                                                 {
                                                     // The completion callback is marshalled to the
                                                     // form's thread, so tree updates and the recursive
                                                     // calls below run on the UI thread.
                                                     this.InvokeEx(f =>
                                                                   {
                                                                       #region :: Did Main folder creation succeeded? ::
                                                                       // Taken before branching so RemoveTaskFromQueue gets
                                                                       // the status on both the success and failure paths.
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
                                                                                   // Only the top level of GetFileSystemInfos is walked
                                                                                   // here; deeper levels come from this recursive call.
                                                                                   var newDI = new DirectoryInfo(oneFile.FullName);
                                                                                   // The new remote folder's ID is the parent for the
                                                                                   // child. Each nested call waits for its own
                                                                                   // CreateFolder callback, so a subfolder is created
                                                                                   // only after its parent exists. A failed folder
                                                                                   // skips its whole subtree. NewFolderID must parse as
                                                                                   // an integer.
                                                                                   UploadFile(cSpace, cShareID, int.Parse(NewFolderID), newDI.Name, newDI);
                                                                               }
                                                                               else
                                                                               {
                                                                                   // Files go through the four-argument overload into
                                                                                   // the folder just created.
                                                                                   UploadFile(cSpace,
                                                                                              cShareID,
                                                                                              Int32.Parse(NewFolderID),
                                                                                              new FileInfo(oneFile.FullName));
                                                                               }
                                                                           });

                                                                           #endregion
                                                                           // The folder that received the new folder is listed again.
                                                                           this.ListCurrentFolderAgain(FileSystemType.GetFileSystemType(cSpace), cFolderID, cShareID);
                                                                       }
                                                                       #endregion


                                                                       #region :: It doesn’t matter even if we got error, completed operation needs to be removed ::

                                                                       // Runs after the child uploads have been started,
                                                                       // not finished, so this task can leave the queue
                                                                       // while nested tasks are still running.
                                                                       RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                                                       #endregion
                                                                   });
                                                 },
                                                 (PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress))));
        }
        #endregion


        #region :: Refresh the child nodes of a folder node ::
        /// <summary>
        /// Builds child nodes from a listing of an already shown folder. The node stays disabled
        /// until the callback below has run.
        /// </summary>
        private void RefreshFolderNode(RadTreeNode AttachNode, ListObjectOperationEventArg Result, TaskQueue newTaskQueue)
        {
            // :: Add in queue..

            AttachNode.Enabled = false;

                            // Everything after disabling the node runs through InvokeEx, because
                            // the listing result may arrive off the UI thread.
                            this.InvokeEx(f =>
                            {
                                string LogStatus = Result.Status.ToString();

                                if (Result.Status == OperationExitStatus.Success)
                                {
                                    Result.FileSystemObjects.ForEach(oneFSO => {
                                        // Each child node carries its FileSystemObject in Tag,
                                        // which later code reads back by casting.
                                        var   node = new RadTreeNode() { Text = oneFSO.ObjectTitle, Tag = oneFSO, Expanded = true};
                                        if (oneFSO.ObjectType == FileSystemObjectType.Folder)
                                        { 
                                            // The refresh icon uses FolderCount, as
                                            // PopulateChildNodes does for the same
                                            // choice.
                                            node.Image = (oneFSO.FolderCount > 0 ? global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderFull_01_24x24 : global::Cyrivik.Dropbox.Properties.Resources.Icon_FolderEmpty_01_24x24);
                                            node.ContextMenu = RadContextMenuTreeFolder;
                                            // Only folders can be visible, and only when readable;
                                            // file entries are added but always hidden.
                                            node.Visible = oneFSO.CanRead;
                                        } else
                                            node.Visible = false;

                                        // Nodes are added even to a folder whose own node is
                                        // hidden.
                                        AttachNode.Nodes.Add(node);
                                    });
                                    AttachNode.Expand();

                                    StatusStripMain_ElementLabelStatus.Text = "Refreshed.";
                                }

                                #region :: Multiple Synchronized Thread:: folder-mutex pair cleaner  ::
                                // The key is built from the parent's file-system type and folder
                                // ID, so it releases the entry for this folder. This runs whether
                                // or not the listing succeeded.
                                var FolderMutexPair = new FolderMutexPairThingy(Result.ParentFileSystemType, Result.ParentFolderID);
                                Console.WriteLine(String.Format("Releasing {0}, Folder ID: {1}", FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                                LaunchPad.FolderRefreshMonitor.Remove(FolderMutexPair);
                                #endregion

                                // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                // Runs on both success and failure, before the node is re-enabled.
                                VirtualNodeClicker();
                                AttachNode.Enabled = true;
                            });
        }
        #endregion


        #region :: Populate the child nodes of a target parent node ::
        /// <summary>
        /// Same node building as RefreshFolderNode, used to populate a parent node; it differs in
        /// when the parent expands and in the monitor key it releases.
        /// </summary>
        private void PopulateChildNodes(RadTreeNode theTargetParentNode, ListObjectOperationEventArg Result, TaskQueue newTaskQueue)
        {
            // :: Add in queue..

            theTargetParentNode.Enabled = false;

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

                                        // Hidden file nodes are counted among Nodes too.
                                        theTargetParentNode.Nodes.Add(node);

                                        // :: Expand the parent as soon as it holds a folder
                                        if (theTargetParentNode.Nodes.Count(t => ((FileSystemObject)t.Tag).ObjectType == FileSystemObjectType.Folder) > 0)
                                            theTargetParentNode.Expand();
                                    });
                                }

                                #region :: Multiple Synchronized Thread:: folder-mutex pair cleaner  ::
                                // Folder ID 0 is used instead of Result.ParentFolderID, so the
                                // entry released is the one keyed by file-system type and 0.
                                var FolderMutexPair = new FolderMutexPairThingy(Result.ParentFileSystemType, 0);
                                Console.WriteLine(String.Format("Releasing {0}, Folder ID: {1}", FolderMutexPair.PairFileSystemType.ToString(), FolderMutexPair.PairFolderID));
                                LaunchPad.FolderRefreshMonitor.Remove(FolderMutexPair);
                                #endregion

                                // :: It doesn’t matter even if we got error, completed operation needs to be removed
                                RemoveTaskFromQueue(newTaskQueue.OID, LogStatus);

                                // Called on both success and failure, before the parent node is
                                // re-enabled.
                                VirtualNodeClicker();
                                theTargetParentNode.Enabled = true;
                            });
        }
        #endregion
    }
}
