/*
 * Handles user actions on the LaunchPad form's space tree (TreeViewSpaces), file grid (GridFiles)
 * and queue grid. Tree nodes carry either a String tag, treated as a space root, or a
 * FileSystemObject tag, treated as a folder. Each handler checks the selection, the bound data and
 * the object's CanRead, CanWrite and CanDownload flags before passing the target's FileSystemType,
 * ShareId and Id to UploadFile, DownloadFile, DeleteFSO, MoveFSO, RenameFSO or
 * RetrieveFolderMutexCheck. Drops onto the grid upload to the RadTreeNode held in GridFiles.Tag,
 * while drops onto the tree upload to the selected tree node. Most failures surface as exceptions
 * that the handler's catch shows in an error dialog.
 */
using Cyrivik.APICore;
using Cyrivik.APICore.Enums;
using Cyrivik.APICore.Objects;
using Cyrivik.Dropbox.BaseControls;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.CommonLibrary;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.Dropbox.Properties;
using Cyrivik.Dropbox.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Localization;
using FileSystemType = Cyrivik.APICore.TypeSafeEnums.FileSystemType;

namespace Cyrivik.Dropbox.Shared
{
    public sealed partial class LaunchPad : BaseRadForm
    {
        /// <summary>
        /// Uploads one chosen local file into the folder selected on the tree. The checks run in
        /// order: a selection, a FileSystemObject tag (a String-tagged space root fails here), a
        /// folder type, then read and write rights. Any failed check throws and is shown by the
        /// catch. Cancelling the file dialog returns without a message.
        /// </summary>
        private void RadContextMenuTreeFolder_Upload_File_Click(object sender, EventArgs e)
        {
            try
            {
                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");
                // The is test comes before the as cast below, so _SelectedFSO cannot be null when
                // its ObjectType is read.
                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject _SelectedFSO = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;
                if (_SelectedFSO.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");
                if (!_SelectedFSO.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");
                if (!_SelectedFSO.CanWrite)
                    throw new Exception("Selected node on tree is readonly.");

                if (OpenFileDialogMain.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                FileInfo _SelectedFile = new FileInfo(OpenFileDialogMain.FileName);
                // The target folder is identified by its FileSystemType in string form, its
                // ShareId and its Id.
                UploadFile(_SelectedFSO.FileSystemType.ToString(), _SelectedFSO.ShareId, _SelectedFSO.Id, _SelectedFile);
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Upload file error.", excp, this);
            }
        }

        /// <summary>
        /// Runs the same checks as the file upload, then picks a local directory and calls the
        /// folder overload of UploadFile, passing the directory's Name alongside the DirectoryInfo.
        /// </summary>
        private void RadContextMenuTreeFolder_Upload_Folder_Click(object sender, EventArgs e)
        {
            try
            {
                if (TreeViewSpaces.SelectedNode == null)
                    throw new Exception("No folder selected on tree.");
                if (!(TreeViewSpaces.SelectedNode.Tag is FileSystemObject))
                    throw new Exception("Non-sub folder selected on tree.");

                FileSystemObject _SelectedFSO = TreeViewSpaces.SelectedNode.Tag as FileSystemObject;
                if (_SelectedFSO.ObjectType != FileSystemObjectType.Folder)
                    throw new Exception("Selected node on tree is not a Cyrivik folder.");
                if (!_SelectedFSO.CanRead)
                    throw new Exception("Selected node on tree is not a accessible.");
                if (!_SelectedFSO.CanWrite)
                    throw new Exception("Selected node on tree is readonly.");

                if (FolderBrowserDialogMain.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                DirectoryInfo _SelectedFolder = new DirectoryInfo(FolderBrowserDialogMain.SelectedPath);
                UploadFile(_SelectedFSO.FileSystemType.ToString(), _SelectedFSO.ShareId, _SelectedFSO.Id, _SelectedFolder.Name, _SelectedFolder);
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Upload folder error.", excp, this);
            }
        }

        /// <summary>
        /// Downloads the ticked grid files into a chosen local folder. The grid must be bound to a
        /// GridFileObjects collection; a null or other data source throws. If nothing is ticked, a
        /// warning is shown and the folder dialog never opens.
        /// </summary>
        private void MenuFile_ButtonItem_Download_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridFiles.DataSource == null)
                    throw new Exception("Grid is not bound.");
                if (!(GridFiles.DataSource is GridFileObjects))
                    throw new Exception("Grid is not bound to proper FS.");

                GridFiles.ClearSelection();
                // The files are chosen by each bound item's IsSelected flag. The query is
                // deferred: Count() below enumerates it, and DownloadFile enumerates it again,
                // reading the flags each time.
                IEnumerable<GridFileObject> SelectedFiles = (GridFiles.DataSource as GridFileObjects).Where(t => t.IsSelected);
                if (SelectedFiles.Count() <= 0)
                {
                    DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "No files selected.", null, this);
                    return;
                }

                if (FolderBrowserDialogMain.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                string _SelectedFolder = FolderBrowserDialogMain.SelectedPath;
                DownloadFile(SelectedFiles, _SelectedFolder);
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Download file(s) error.", excp, this);
            }
        }

        /// <summary>
        /// Deletes the ticked grid files using the same binding and selection checks as the
        /// download. The confirmation text takes its count from the same deferred query; for
        /// example, three ticked items give "delete 3 file(s)". Only a Yes answer reaches
        /// DeleteFSO.
        /// </summary>
        private void MenuFile_ButtonItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridFiles.DataSource == null)
                    throw new Exception("Grid is not bound.");
                if (!(GridFiles.DataSource is GridFileObjects))
                    throw new Exception("Grid is not bound to proper FS.");

                GridFiles.ClearSelection();
                IEnumerable<GridFileObject> SelectedFiles = (GridFiles.DataSource as GridFileObjects).Where(t => t.IsSelected);
                if (SelectedFiles.Count() <= 0)
                {
                    DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "No files selected.", null, this);
                    return;
                }

                if (DialogManager.ShowDialog(DialogTypeEnum.Question, "Dropbox", "Are you sure you want to delete {0} file(s)?".FormatCurrent(SelectedFiles.Count()), null, this) != System.Windows.Forms.DialogResult.Yes)
                    return;

                DeleteFSO(SelectedFiles);
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Delete file(s) error.", excp, this);
            }
        }

        /// <summary>
        /// Sets up the tree context menu for the node under the cursor, and cancels it when there
        /// is no node. A String tag selects the root menu and any other tag selects the folder
        /// menu. Each branch enables all of its items first, because the menu items persist between
        /// openings and would otherwise keep state left by a previous node.
        /// </summary>
        private void TreeViewSpaces_ContextMenuOpening(object sender, TreeViewContextMenuOpeningEventArgs e)
        {
            RadTreeNode SelectedNode = e.Node;
            if (SelectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            if (SelectedNode.Tag is String)
            {
                FileSystemType FSType = DetermineSpaceType(SelectedNode.Tag as String);

                RadContextMenuTreeRoot_Add.Enabled = true;
                RadContextMenuTreeRoot_Download.Enabled = true;
                RadContextMenuTreeRoot_Refresh.Enabled = true;
                RadContextMenuTreeRoot_Shortcut.Enabled = true;
                RadContextMenuTreeRoot_Upload_File.Enabled = true;
                RadContextMenuTreeRoot_Upload_Folder.Enabled = true;

                // In the Shared space, uploading a single file at root level is turned off, but
                // uploading a folder stays enabled.
                if (FSType == FileSystemType.Shared)
                {
                    RadContextMenuTreeRoot_Upload_File.Enabled = false;
                }
            }
            else
            {
                FileSystemObject SelectedObject = SelectedNode.Tag as FileSystemObject;

                RadContextMenuTreeFolder_Add.Enabled = true;
                RadContextMenuTreeFolder_Delete.Enabled = true;
                RadContextMenuTreeFolder_Download.Enabled = true;
                RadContextMenuTreeFolder_Refresh.Enabled = true;
                RadContextMenuTreeFolder_Shortcut.Enabled = true;
                RadContextMenuTreeFolder_Upload_File.Enabled = true;
                RadContextMenuTreeFolder_Upload_Folder.Enabled = true;

                // Example: CanRead false leaves only Add and Refresh enabled. The CanWrite block
                // below cannot turn anything back on, because it only disables items or re-enables
                // Add.
                if (!SelectedObject.CanRead)
                {
                    RadContextMenuTreeFolder_Add.Enabled = true;
                    RadContextMenuTreeFolder_Delete.Enabled = false;
                    RadContextMenuTreeFolder_Download.Enabled = false;
                    RadContextMenuTreeFolder_Shortcut.Enabled = false;
                    RadContextMenuTreeFolder_Upload_File.Enabled = false;
                    RadContextMenuTreeFolder_Upload_Folder.Enabled = false;
                }

                if (!SelectedObject.CanDownload)
                {
                    RadContextMenuTreeFolder_Download.Enabled = false;
                }

                // Example: CanRead true, CanWrite false and CanDownload true leave Add, Refresh
                // and Download enabled, with Delete, Shortcut and both uploads disabled. Add stays
                // enabled in every case.
                if (!SelectedObject.CanWrite)
                {
                    RadContextMenuTreeFolder_Add.Enabled = true;
                    RadContextMenuTreeFolder_Delete.Enabled = false;
                    RadContextMenuTreeFolder_Shortcut.Enabled = false;
                    RadContextMenuTreeFolder_Upload_File.Enabled = false;
                    RadContextMenuTreeFolder_Upload_Folder.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Accepts a drag only when it carries file-system paths (FileDrop). Any other drag gets no
        /// drop effect, so DragDrop is not raised for it.
        /// </summary>
        private void TreeViewSpaces_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) ? System.Windows.Forms.DragDropEffects.All : System.Windows.Forms.DragDropEffects.None);
        }

        /// <summary>
        /// Uploads every dropped path into the node currently selected on the tree, not the node
        /// under the mouse pointer. With no selection, a warning is shown and nothing is uploaded.
        /// </summary>
        private void TreeViewSpaces_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (TreeViewSpaces.SelectedNode == null)
                {
                    DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "Please select a space/folder first.", null, this);
                    return;
                }

                string[] DraggedFilesAndFolders = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false) as string[];
                if (DraggedFilesAndFolders == null)
                    return;
                if (DraggedFilesAndFolders.Length <= 0)
                {
                    StatusStripMain_ElementLabelStatus.Text = "Nothing dragged to upload.";
                    return;
                }

                // The paths are handled in order. An exception on one path leaves Array.ForEach,
                // so the paths after it are not uploaded, and the catch reports the error once.
                Array.ForEach(DraggedFilesAndFolders, delegate (string DraggedFileAndFolder)
                {
                    // GetAttributes accepts both files and directories, so its Directory flag
                    // picks the overload. SrcDir is built for every path but is used only for
                    // directories.
                    FileAttributes DraggedAttributes = System.IO.File.GetAttributes(DraggedFileAndFolder);
                    DirectoryInfo SrcDir = new DirectoryInfo(DraggedFileAndFolder);
                    FileSystemObject TargetFSO = ExtractFSO(TreeViewSpaces.SelectedNode);

                    if ((DraggedAttributes & FileAttributes.Directory) == FileAttributes.Directory)
                        UploadFile(TargetFSO.FileSystemType.ToString(), TargetFSO.ShareId, TargetFSO.Id, SrcDir.Name, SrcDir);
                    else UploadFile(TargetFSO.FileSystemType.ToString(), TargetFSO.ShareId, TargetFSO.Id, new FileInfo(DraggedFileAndFolder));
                });
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error processing dropped files..", excp, this);
            }
        }

        /// <summary>
        /// Runs while a tree node is being dragged onto another node, and asks the server to move
        /// it. If any check fails or the move throws, the catch sets e.Cancel so the node stays
        /// where it was, then shows the error.
        /// </summary>
        private void TreeViewSpaces_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            try
            {
                FileSystemObject _Source = ExtractFSO(e.Node);
                FileSystemObject _Target = ExtractFSO(e.TargetNode);

                // A non-positive Id on either end is refused, which the messages tie to spaces.
                // Moves are allowed only within one non-Shared space type.
                if (_Source.Id <= 0)
                    throw new Exception("Cannot move space.");
                if (_Target.Id <= 0)
                    throw new Exception("Cannot move to/from space.");
                if (_Source.FileSystemType == FileSystemType.Shared)
                    throw new Exception("Cannot move in Shared space.");
                if (_Source.FileSystemType != _Target.FileSystemType)
                    throw new Exception("Cannot move to different space.");

                // The source is sent as a string id with a "1-" prefix and a share id of 0. For
                // example, Id 42 is sent as "1-42".
                String _SourceFileObjectId = "1-" + _Source.Id;
                MoveFSO(_Source.FileSystemType.ToString(), 0, _SourceFileObjectId, _Target.Id);
            }
            catch (Exception excp)
            {
                e.Cancel = true;
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error occurred while moving.", excp, this);
            }
        }

        /// <summary>
        /// After a completed move, reloads both the source and target nodes so that both reflect
        /// the new layout. TreeNodeClickMain ignores nodes with no tag.
        /// </summary>
        private void TreeViewSpaces_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            TreeNodeClickMain(e.Node);
            TreeNodeClickMain(e.TargetNode);
        }

        /// <summary>
        /// The Delete key reuses the folder context menu's delete handler, passing a null sender
        /// and null arguments.
        /// </summary>
        private void TreeViewSpaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                RadContextMenuTreeFolder_Delete_Click(null, null);
            }
        }

        /// <summary>
        /// Only left-button presses load the node's contents. The previous cursor is restored in
        /// finally even when loading throws, and the exception still propagates.
        /// </summary>
        private void TreeViewSpaces_NodeMouseDown(object sender, RadTreeViewMouseEventArgs e)
        {
            if (e.OriginalEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Windows.Forms.Cursor PreviousCursor = System.Windows.Forms.Cursor.Current;
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    TreeNodeClickMain(e.Node);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = PreviousCursor;
                }
            }
        }

        /// <summary>
        /// Shows the node's read, write and download rights as a tooltip. When the Tag is not a
        /// FileSystemObject, row is null and reading it throws. The catch then writes the status
        /// text, and the tooltip falls through to empty.
        /// </summary>
        private void TreeViewSpaces_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            TreeNodeElement treeElement = sender as TreeNodeElement;

            if (treeElement != null)
            {
                try
                {
                    FileSystemObject row = treeElement.Data.Tag as FileSystemObject;
                    e.ToolTipText = "Can Read: {0}\nCan Write: {1}\nCan Download: {2}".FormatCurrent(row.CanRead.ToString(), row.CanWrite.ToString(), row.CanDownload.ToString());
                    return;
                }
                catch (Exception)
                {
                    StatusStripMain_ElementLabelStatus.Text = "Error getting tooltip info for row.";
                }
            }
            e.ToolTipText = String.Empty;
        }

        /// <summary>
        /// Loads the contents of a node. A String tag loads the whole space with folder and share
        /// ids 0 and no node. A folder tag loads that folder with its Id, ShareId and node. File
        /// tags and null tags are ignored.
        /// </summary>
        void TreeNodeClickMain(RadTreeNode ClickedNode)
        {
            if (ClickedNode.Tag == null)
                return;

            if (ClickedNode.Tag is String)
            {
                FileSystemType FSType = DetermineSpaceType(ClickedNode.Tag as String);
                RetrieveFolderMutexCheck(FSType, 0, 0, null);
            }
            else if (ClickedNode.Tag is FileSystemObject)
            {
                FileSystemObject SelectedObject = ClickedNode.Tag as FileSystemObject;
                if (SelectedObject.ObjectType != FileSystemObjectType.Folder)
                    return;

                RetrieveFolderMutexCheck(SelectedObject.FileSystemType, SelectedObject.Id, SelectedObject.ShareId, ClickedNode);
            }
        }

        /// <summary>
        /// Refreshes the grid from the selected tree node and shows that node's path, formatted, in
        /// the navigation label.
        /// </summary>
        void VirtualNodeClicker()
        {
            if (TreeViewSpaces.SelectedNode == null)
                return;

            RefreshGridSourceWithNode(TreeViewSpaces.SelectedNode);
            LabelNav.Text = FormattedPath(TreeViewSpaces.SelectedNode.FullPath);
        }

        /// <summary>
        /// Splits the path only on the exact separator " / " and joins the parts with a red slash,
        /// restarting blue text after each slash. A red slash is also appended at the end. Example:
        /// "A / B" becomes "&lt;html&gt;&lt;color= Blue&gt;A &lt;b&gt;&lt;color= Red&gt;/&lt;/b&gt;
        /// &lt;color= Blue&gt;B &lt;b&gt;&lt;color= Red&gt;/&lt;/b&gt; ".
        /// </summary>
        static String FormattedPath(string SourcePath)
        {
            List<string> PathParts = SourcePath.Split(new string[] { " / " }, StringSplitOptions.None).ToList();
            SourcePath = String.Join(" <b><color= Red>/</b> <color= Blue>", PathParts);
            return String.Format("<html><color= Blue>{0} <b><color= Red>/</b> ", SourcePath);
        }

        /// <summary>
        /// Fills the four info labels from the folder. ShouldHide resets them to their bare
        /// captions and does not read _Source. That branch does not touch Label_Info_04.Visible, so
        /// the label keeps whatever visibility it had.
        /// </summary>
        void LoadFolderInfo(FileSystemObject _Source, bool ShouldHide)
        {
            if (ShouldHide)
            {
                Label_Info_01.Text = @"<html>Sub Folders: ";
                Label_Info_02.Text = @"<html>Shares: ";
                Label_Info_03.Text = @"<html>Created: ";
                Label_Info_04.Text = @"<html>Updated: ";
            }
            else
            {
                // A null FolderCount or FileCount shows as 0 through GetValueOrDefault.
                Label_Info_01.Text = @"<html>Sub Folders: <b>{0}</b>, File Count: <b>{1}</b>, Tasks: <b>{2}</b>".FormatCurrent(_Source.FolderCount.GetValueOrDefault(), _Source.FileCount.GetValueOrDefault(), _Source.TaskCount);
                Label_Info_02.Text = @"<html>Shares: <b>{0}</b> (Active: <b>{1}</b>, Pending: <b>{2}</b>)".FormatCurrent(_Source.ShareCount, _Source.ActiveShareCount, _Source.PendingShareCount);
                Label_Info_03.Text = @"<html>Created: <b>{0:dd-MMM-yyyy HH:mm}</b>".FormatCurrent(_Source.CreatedOn);

                // Label_Info_04 is hidden when there is no modified date and shown again for the
                // next folder that has one.
                Label_Info_04.Visible = true;
                if (_Source.LastModified.HasValue)
                    Label_Info_04.Text = @"<html>Updated: <b>{0:dd-MMM-yyyy HH:mm}</b>".FormatCurrent(_Source.LastModified.Value);
                else
                    Label_Info_04.Visible = false;
            }
        }

        /// <summary>
        /// Formats only the FileSize column (name match is case-sensitive) with
        /// FileSizeFormatProvider's "fs" format. The cell value is unboxed as int, so any other
        /// boxed type throws an InvalidCastException.
        /// </summary>
        private void GridFiles_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (String.Compare(e.CellElement.ColumnInfo.Name, "FileSize", false) == 0)
            {
                e.CellElement.Text = String.Format(new FileSizeFormatProvider(), "{0:fs}", (int)e.CellElement.Value);
            }
        }

        /// <summary>
        /// Double-clicking a file row asks for a local folder and downloads the file there, with
        /// the third argument set to true. Header rows (index -1), rows without cells and rows not
        /// bound to a GridFileObject are ignored.
        /// </summary>
        private void GridFiles_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row.Cells.Count == 0 || e.RowIndex == -1)
                return;

            GridFileObject FileCell = e.Row.DataBoundItem as GridFileObject;
            if (FileCell == null)
                return;
            if (FolderBrowserDialogMain.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            string SelectedFolder = FolderBrowserDialogMain.SelectedPath;
            // Only the download is inside the try. Its errors go to the console and the status bar
            // rather than to a dialog.
            try
            {
                DownloadFile(FileCell.InternalObject, SelectedFolder, true);
            }
            catch (Exception excp)
            {
                Console.WriteLine(String.Format("Download and open file error.\nMessage: {0}", excp.Message));
                StatusStripMain_ElementLabelStatus.Text = "Download and open file error.";
            }
        }

        /// <summary>
        /// Uses the same FileDrop test as the tree, so the grid accepts only dragged file-system
        /// paths.
        /// </summary>
        private void GridFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) ? System.Windows.Forms.DragDropEffects.All : System.Windows.Forms.DragDropEffects.None);
        }

        /// <summary>
        /// Uploads dropped paths into the node stored in GridFiles.Tag. When the Tag holds no
        /// RadTreeNode, a warning is shown and nothing is uploaded.
        /// </summary>
        private void GridFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (!(GridFiles.Tag is RadTreeNode))
                {
                    DialogManager.ShowDialog(DialogTypeEnum.Warning, "Dropbox", "Incorrect location to upload.", null, this);
                    return;
                }

                string[] DraggedFilesAndFolders = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false) as string[];
                if (DraggedFilesAndFolders.Length <= 0)
                {
                    StatusStripMain_ElementLabelStatus.Text = "Nothing dragged to upload.";
                    return;
                }

                Array.ForEach(DraggedFilesAndFolders, delegate (string DraggedFileAndFolder)
                {
                    FileAttributes DraggedAttributes = System.IO.File.GetAttributes(DraggedFileAndFolder);
                    DirectoryInfo SrcDir = new DirectoryInfo(DraggedFileAndFolder);

                    // Identify the used node.
                    FileSystemObject TargetFSO = ExtractFSO(GridFiles.Tag as RadTreeNode);

                    // Delegate upload operation based on the type of FSO.
                    if ((DraggedAttributes & FileAttributes.Directory) == FileAttributes.Directory)
                        UploadFile(TargetFSO.FileSystemType.ToString(), TargetFSO.ShareId, TargetFSO.Id, SrcDir.Name, SrcDir);
                    else UploadFile(TargetFSO.FileSystemType.ToString(), TargetFSO.ShareId, TargetFSO.Id, new FileInfo(DraggedFileAndFolder));
                });
            }
            catch (Exception excp)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error processing dropped files..", excp, this);
            }
        }

        /// <summary>
        /// Renames one file. The object must be a file with both read and write rights. The input
        /// box starts with the current title, and cancelling returns quietly. A blank name, or one
        /// equal to the current title, throws. The comparison is case-sensitive, so changing only
        /// letter case counts as a new name.
        /// </summary>
        private void GridFiles_ActualRename(FileSystemObject cell)
        {
            if (cell.ObjectType != FileSystemObjectType.File)
                throw new Exception("Selected row in grid is not a Cyrivik file.");
            if (!cell.CanRead)
                throw new Exception("Selected row in grid is not a accessible.");
            if (!cell.CanWrite)
                throw new Exception("Selected row in grid is readonly.");

            String _NewFileName = cell.ObjectTitle;
            if (DialogManager.ShowInputStringDialog("Dropbox", "Enter new file name.", ref _NewFileName, this) != System.Windows.Forms.DialogResult.OK)
                return;
            if (String.IsNullOrWhiteSpace(_NewFileName) || cell.ObjectTitle.Equals(_NewFileName))
                throw new Exception("Invalid name provided.");

            RenameFSO(cell, _NewFileName);
        }

        /// <summary>
        /// Deletes one file after the same type and rights checks, with a confirmation that names
        /// its DocumentFullname. Only Yes proceeds.
        /// </summary>
        private void GridFiles_ActualDelete(FileSystemObject cell)
        {
            if (cell.ObjectType != FileSystemObjectType.File)
                throw new Exception("Selected row in grid is not a Cyrivik file.");
            if (!cell.CanRead)
                throw new Exception("Selected row in grid is not a accessible.");
            if (!cell.CanWrite)
                throw new Exception("Selected row in grid is readonly.");

            if (DialogManager.ShowDialog(DialogTypeEnum.Question, "Dropbox", "Are you sure you want to delete {0}?".FormatCurrent(cell.DocumentFullname), null, this) != System.Windows.Forms.DialogResult.Yes)
                return;

            DeleteFSO(cell);
        }

        /// <summary>
        /// Holds the most recently built grid context menu so it can be disposed when the next one
        /// is built.
        /// </summary>
        private RadDropDownMenu GridFilesContextMenu;

        /// <summary>
        /// Offers a Rename and Delete menu only on data cells in the DocumentName column whose file
        /// is readable; every other case cancels the menu. CanWrite is not checked here, because
        /// the rename and delete paths check it on click.
        /// </summary>
        private void GridFiles_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            GridDataCellElement dataCellElement = e.ContextMenuProvider as GridDataCellElement;
            if (dataCellElement == null)
            {
                e.Cancel = true;
            }
            else if (String.Compare(dataCellElement.ColumnInfo.Name, "DocumentName", false) == 0)
            {
                GridFileObject _SelectedGridFile = dataCellElement.RowInfo.DataBoundItem as GridFileObject;
                FileSystemObject SelectedFSO = _SelectedGridFile.InternalObject;
                if (!SelectedFSO.CanRead)
                {
                    e.Cancel = true;
                    return;
                }

                // A new menu is built on every opening and the previous one is disposed; the
                // handlers keep the FileSystemObject of the clicked row.
                if (this.GridFilesContextMenu != null) this.GridFilesContextMenu.Dispose();
                RadDropDownMenu RadDropDownMenu = this.GridFilesContextMenu = new RadDropDownMenu();
                RadMenuItem RadMenuItemRename = new RadMenuItem("Rename") { Image = Resources.Rename_01_24x24 };
                RadMenuItem RadMenuItemDelete = new RadMenuItem("Delete") { Image = Resources.Delete_01_24x24 };

                // The Click handlers run after this method has returned, so each one catches its
                // own exceptions and shows them in a dialog.
                RadMenuItemRename.Click += delegate { try { GridFiles_ActualRename(SelectedFSO); } catch (Exception Ex) { DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error renaming.", Ex, this); } };
                RadMenuItemDelete.Click += delegate { try { GridFiles_ActualDelete(SelectedFSO); } catch (Exception Ex) { DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while deleting.", Ex, this); } };

                RadDropDownMenu.Items.Add(RadMenuItemRename);
                RadDropDownMenu.Items.Add(RadMenuItemDelete);
                RadDropDownMenu.Items.Add(new RadMenuSeparatorItem());
                // The Close item has no Click handler attached.
                RadDropDownMenu.Items.Add(new RadMenuItem("Close"));

                e.ContextMenu = RadDropDownMenu;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the bound file's read, write and download rights as the cell tooltip. On failure
        /// it writes the status text and returns an empty tooltip, like the tree version.
        /// </summary>
        private void GridFiles_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement dataCellElement = sender as GridDataCellElement;

            if (dataCellElement != null)
            {
                try
                {
                    GridFileObject row = dataCellElement.RowElement.Data.DataBoundItem as GridFileObject;
                    FileSystemObject FSInnerObject = row.InternalObject;
                    e.ToolTipText = "Can Read: {0}\nCan Write: {1}\nCan Download: {2}".FormatCurrent(FSInnerObject.CanRead.ToString(), FSInnerObject.CanWrite.ToString(), FSInnerObject.CanDownload.ToString());
                    return;
                }
                catch (Exception)
                {
                    StatusStripMain_ElementLabelStatus.Text = "Error getting tooltip info for row.";
                }
            }
            e.ToolTipText = String.Empty;
        }

        /// <summary>
        /// Gives the progress column a GridProgressCellElement, but only in data rows. Header and
        /// other non-data rows keep their default cells.
        /// </summary>
        private void GridQueues_CreateCell(object sender, GridViewCreateCellEventArgs e)
        {
            if (String.Compare(e.Column.Name, Constants._CONST_DEFAULT_PROGRESSBAR_COLUMN_FIELD_NAME, false) == 0 && e.Row.Data is GridViewDataRowInfo)
            {
                e.CellType = typeof(GridProgressCellElement);
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true; the base form's Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
