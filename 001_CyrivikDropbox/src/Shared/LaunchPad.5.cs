#region [ Using Statements ]
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cyrivik.APICore;
using Cyrivik.APICore.Helper;
using Cyrivik.APICore.Utilities;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore.Reference;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.APICore.Utilities.PathUtilities;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.CommonLibrary.Helper;
using Cyrivik.Dropbox.CommonLibrary.IO;
using Cyrivik.Dropbox.CommonLibrary.IO.Archiveing;
using Cyrivik.Dropbox.CommonLibrary.IO.Archiveing.Zip;
using Cyrivik.Dropbox.CommonLibrary.Shell;
#region VersionManagement
using Cyrivik.Dropbox.CommonLibrary.VersionManagement;
#endregion
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.DialogBoxes.FolderExplorer;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.Dropbox.Support;
using DrawingText = System.Drawing.Text;
using Cyrivik.APICore.Utilities.UriUtilities;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Styles;
using Telerik.WinControls.UI.Docking;
#endregion
namespace Cyrivik.Dropbox.Shared 
{
    public sealed partial class LaunchPad : BaseRadForm
    {
        #region [ Methods ]
        #region CheckVersion
        /// <summary>
        /// version check
        /// </summary>
        private void CheckVersion()
        {
            // Nothing is sent, queued or reported while offline; the check is silently skipped.
            if (NetChangeHelper.ConnectionState)
            {                
                // The task id is only the first 8 hex characters of a new GUID, e.g. "3f2a9c1b",
                // so ids are short but not guaranteed unique.
                string GUID = Guid.NewGuid().ToString().Substring(0, 8);

                // The task queue entry is created before the request is sent so progress events
                // always have an entry to update.
                var newTaskQueue = new TaskQueue(GUID,
                    this.StataBarControl.CreateTaskQueuePanelInstance(),
                    this.StataBarControl.CreateTaskQueueTreeListViewInstance());

                var requestHandler = new VersionCheckRequestEventArg(Utilities.ApplicationNameVersion);

                // Progress and completion may arrive off the UI thread, so each handler marshals
                // onto the form through InvokeEx before touching controls.
                requestHandler.OperationProgress    += PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress));

                requestHandler.OperationCompleted   += Result => this.InvokeEx(f =>
                {
                    var status = Result.Status.ToString();

                    // The dialog is offered only on success with an upgrade available; a canceled
                    // or failed check shows nothing to the user.
                    if (Result.Status == OperationExitStatus.Success)
                    {
                        if (Result.UpgradeAvailable)
                        {
                            var info = new NewVersionAvailable(Result.ReleaseLink, Result.ReleaseNotes);

                            info.ShowDialog(this);
                        }
                    }
                    else if(Result.Status == OperationExitStatus.Canceled)
                    {
                    }
                    else if(Result.Status == OperationExitStatus.Error)
                    {
                    }

                    // Every outcome falls through to here, so the queue entry is removed whether
                    // the request succeeded, was canceled or failed.
                    this.RemoveTaskFromQueue(newTaskQueue.OID, status);
                });

                // Handlers are attached before the request is issued so no early progress or
                // completion event is missed.
                ocApi.VersionCheckRequest(requestHandler);
            }
        }
        #endregion
        #region AllowedExtensions
        /// <summary>
        /// AllowedExtensions
        /// </summary>
        private void AllowedExtensions()
        {
            // In theory user preferences should not be checked since this function
            // cannot be called if user preferences are restricted.

            if (NetChangeHelper.ConnectionState)
            {
                string GUID = Guid.NewGuid().ToString().Substring(0, 8);

                var newTaskQueue = new TaskQueue(GUID,
                    this.StataBarControl.CreateTaskQueuePanelInstance(),
                    this.StataBarControl.CreateTaskQueueTreeListViewInstance());

                var requestHandler = new AllowedExtensionsRequestEventArg();

                requestHandler.OperationProgress    += PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress));

                requestHandler.OperationCompleted   += Result => this.InvokeEx(f =>
                {
                    var status = Result.Status.ToString();

                    if (Result.Status == OperationExitStatus.Success)
                    {
                        // Only the success branch updates the allowed list, so after a failed
                        // request the previous list stays in place.
                        var allowedExtensions = Result.AllowedExtensionsPretty;
                        this.SetupAllowedExtensions(allowedExtensions);
                        // The "<html>" prefix makes the status label render its text as HTML
                        // markup.
                        this.StatusStripMain_ElementLabelStatus.Text = "<html>Got allowed file extensions successfully.";
                    }
                    else if(Result.Status == OperationExitStatus.Canceled)
                    {
                    }
                    else if(Result.Status == OperationExitStatus.Error)
                    {
                    }

                    this.RemoveTaskFromQueue(newTaskQueue.OID, status);
                });

                ocApi.AllowedExtensionsRequest(requestHandler);
            }
        }
        #endregion
        
        #region GridFiles_ActualRename
        /// <summary>
        /// Purpose: Renames file or folder from the grid to the newly entered name
        /// </summary>
        private void GridFiles_ActualRename(FileSystemObject renameListItem)
        {
            // A null item is rejected before the connection check, so it throws even while
            // offline.
            if (null == renameListItem)
            {
                throw new ArgumentNullException("renameListItem", "method name is GridFiles_ActualRename");
            }

            if (NetChangeHelper.ConnectionState)
            {
                // The local rename runs first; if it reports false, no task is queued and no
                // request is sent.
                if (renameListItem.Rename(renameListItem.TemporaryText) == false)
                {
                    return;
                }

                string GUID = Guid.NewGuid().ToString().Substring(0, 8);

                TaskQueue newTaskQueue = new TaskQueue(GUID,
                    this.StataBarControl.CreateTaskQueuePanelInstance(),
                    this.StataBarControl.CreateTaskQueueTreeListViewInstance());

                // The same temporary text passed to the local rename is sent as the new name,
                // keeping both in step.
                var requestHandler = new RenameFileSystemObjectRequestEventArg(renameListItem, renameListItem.TemporaryText);

                requestHandler.OperationProgress    += PercentageCompleted => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress));

                requestHandler.OperationCompleted   += Result => this.InvokeEx(f =>
                {
                    var status = Result.Status.ToString();
                    if (Result.Status == OperationExitStatus.Success)
                    {
                        // The console line goes only to the debug output; the status bar carries
                        // the user-facing message.
                        Console.WriteLine("Rename successful!");
                        this.StatusStripMain_ElementLabelStatus.Text = "<html>Rename successful.";
                    }
                    else if(Result.Status == OperationExitStatus.Canceled)
                    {
                    }
                    else if(Result.Status == OperationExitStatus.Error)
                    {
                    }

                    // The queue entry is removed on every outcome, including cancel and error,
                    // which leave the status bar untouched.
                    this.RemoveTaskFromQueue(newTaskQueue.OID, status);
                });
                
                ocApi.RenameRequest(requestHandler);
            }
        }
        #endregion
        #region GridFiles_ActualDelete
        /// <summary>
        /// Purpose: Deletes a file or folder
        /// </summary>
        private void GridFiles_ActualDelete(FileSystemObject _deleteListItem)
        {
            if (NetChangeHelper.ConnectionState)
            {
                string GUID = Guid.NewGuid().ToString().Substring(0, 8);

                var newTaskQueue = new TaskQueue(GUID,
                    this.StataBarControl.CreateTaskQueuePanelInstance(),
                    this.StataBarControl.CreateTaskQueueTreeListViewInstance());

                // The item is passed on as given, with no null check here, unlike the rename path.
                var requestFileDeletion = new DeleteFileSystemObjectRequestEventArg(_deleteListItem);

                requestFileDeletion.OperationProgress   += PercentageCompleted    => this.InvokeEx(f => this.UpdateTaskProgress(newTaskQueue.OID, PercentageCompleted.Progress));

                requestFileDeletion.OperationCompleted  += Result           => this.InvokeEx(f =>
                {
                    var status = Result.Status.ToString();

                    if (Result.Status == OperationExitStatus.Success)
                    {
                        this.StatusStripMain_ElementLabelStatus.Text = "<html>Delete successful.";
                    }
                    else if(Result.Status == OperationExitStatus.Canceled)
                    {
                    }
                    else if(Result.Status == OperationExitStatus.Error)
                    {
                    }

                    // Removal happens for all outcomes; only success changes the status bar text.
                    this.RemoveTaskFromQueue(newTaskQueue.OID, status);
                });

                ocApi.DeleteRequest(requestFileDeletion);
            }
        }
        #endregion
        #region Move implementation/hookup
        /// <summary>
        /// Purpose: Starts the move process
        /// </summary>
        /// <param name="_moveListItem"></param>
        /// <param name="_moveDestinationFolder"></param>
        private void Move(FileSystemObject _moveListItem, FileSystemObject _moveDestinationFolder)
        {
            if (NetChangeHelper.ConnectionState)
            {
                string GUID = Guid.NewGuid().ToString().Substring(0, 8);

                var newTaskQueue = new TaskQueue(GUID,
                    this.StataBarControl.CreateTaskQueuePanelInstance(),
                    this.StataBarControl.CreateTaskQueueTreeListViewInstance());

                // Unlike the other requests, no progress handler is attached, so the queue entry
                // shows no progress until it is removed.
                var requestMove = new MoveFileSystemObjectRequestEventArg(_moveListItem, _moveDestinationFolder);

                requestMove.OperationCompleted  += Result           => this.InvokeEx(f =>
                {
                    var status = Result.Status.ToString();

                    if (Result.Status == OperationExitStatus.Success)
                    {
                        this.StatusStripMain_ElementLabelStatus.Text = "<html>Move successful.";
                    }
                    else if(Result.Status == OperationExitStatus.Canceled)
                    {
                    }
                    else if(Result.Status == OperationExitStatus.Error)
                    {
                    }

                    // The status string records how the move ended when its queue entry is
                    // removed.
                    this.RemoveTaskFromQueue(newTaskQueue.OID, status);
                });

                ocApi.MoveRequest(requestMove); 
            }
            else
            {
                // Only the move path reacts to being offline, by starting the no-transmit message
                // timer; the other requests just do nothing.
                this.timerNoTransmitMessage.Enabled = true;
            }
        }
        #endregion
        #endregion
    }
}
