/*
 * Lets the user pair a local folder with a remote folder and hands the pair back as a list item.
 * On Load, the left tree gets fixed Favorites, Libraries and Computer groups. Their child nodes
 * carry filesystem paths in Tag; deeper levels load on demand through NodesNeeded, and
 * NodeFormatting draws each path's shell icon. The right tree starts with three space nodes
 * defined in the designer. Each is filled by a GetListing request, and every folder in a result
 * starts its own request, so the whole remote hierarchy is fetched up front. Accepting stores the
 * built item in NewWatchSet, sets DialogResult to OK and closes.
 */
using System.IO;
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.DialogBoxes;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.APICore.TypeSafeEnums;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Objects;
using Cyrivik.APICore;
using Cyrivik.APICore.Enums;

namespace Cyrivik.Dropbox.WatchManager
{
    public sealed partial class NewWatch : BaseRadCenterForm
    {
        #region Events
        private static Cyrivik.APICore.Events.OperationProgressReportEventHandler OperationProgressReport_Handler;
        private static Cyrivik.APICore.Events.OperationProgressReportEventHandler OperationProgressReport_HandlerSilent;
        #endregion

        #region "Variables"
        /// <summary>
        /// Backing field for NewWatchSet; null until ButtonAccept_Click builds an item or a caller
        /// assigns one through the property.
        /// </summary>
        private DescriptionTextListDataItem newWatchSet;
        /// <summary>
        /// Sequential layout makes the marshaller pass the fields in declared order for
        /// SHGetFileInfo to fill; the ByValTStr fields are fixed-length character buffers stored
        /// inline rather than string pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// One instance is shared by every NodeFormatting call and overwritten by each
        /// SHGetFileInfo call; only its hIcon field is read afterward.
        /// </summary>
        SHFILEINFO shinfo = new SHFILEINFO();

        /// <summary>
        /// Releases an icon handle. SHGetFileInfo with SHGFI_ICON hands back a new handle that the
        /// caller must free.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Fills psfi with information about the path; cbFileInfo must be the marshalled size of
        /// SHFILEINFO, which NodeFormatting passes via Marshal.SizeOf.
        /// </summary>
        [DllImport("Shell32.dll")]
        public static extern IntPtr SHGetFileInfo(
        string pszPath,
        uint dwFileAttributes,
        ref SHFILEINFO psfi,
        int cbFileInfo,
        uint uFlags);
        
        /// <summary>
        /// SHGFI_ICON asks for an icon handle in hIcon; OR-ing in SHGFI_SMALLICON (0x100 | 0x1 =
        /// 0x101) picks the small size used for tree nodes.
        /// </summary>
        private const int SHGFI_ICON = 0x100;
        private const int SHGFI_SMALLICON = 0x1;
        private const int SHGFI_LARGEICON = 0x0;
        #endregion

        #region "Properties"
        /// <summary>
        /// Read by whoever opened the dialog once it returns OK; ButtonAccept_Click assigns it just
        /// before closing.
        /// </summary>
        public DescriptionTextListDataItem NewWatchSet
        {
            get { return newWatchSet; }
            set { newWatchSet = value; }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Only builds the designer controls; both trees are filled later, in NewWatch_Load.
        /// </summary>
        public NewWatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The local tree is built synchronously. The three remote listings are only started here,
        /// so Load returns before their results arrive.
        /// </summary>
        private void NewWatch_Load(object sender, EventArgs e)
        {
            LocalTree();
            CyrivikTree();
        }

        /// <summary>
        /// If AddNodes throws, the error dialog is shown and the tree keeps whatever nodes were
        /// added before the failure.
        /// </summary>
        private void LocalTree()
        {
            try
            {
                AddNodes();
            }
            catch (Exception ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while loading local folders.", ex, this);
            }
        }

        /// <summary>
        /// All three requests share one try block, so a synchronous throw from an earlier request
        /// keeps the later spaces from being requested. Each passes 0 for share id and parent id.
        /// </summary>
        private void CyrivikTree()
        {
            try
            {
                RetrieveRootFolder(FileSystemType.Company.ToString(), 0, 0);
                RetrieveRootFolder(FileSystemType.Personal.ToString(), 0, 0);
                RetrieveRootFolder(FileSystemType.Shared.ToString(), 0, 0);
            }
            catch (Exception ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while loading spaces.", ex, this);
            }
        }

        /// <summary>
        /// Fills AttachNode with the listing for one remote folder and calls itself for every
        /// folder child, so a deep hierarchy costs one request per folder. The full or empty folder
        /// icon is chosen from FileCount.
        /// </summary>
        private void RetrieveSubFolder(string cSpace, Int32 cShareID, Int32 cParentID, RadTreeNode AttachNode)
        {
            // The node is disabled and emptied before the request goes out, so children from an
            // earlier listing never mix with the new ones. The listing's callback enables it
            // again.
            AttachNode.Enabled = false;
            AttachNode.Nodes.Clear();

            // The progress callback does nothing. All tree changes are made inside the completion
            // callback, wrapped in InvokeEx.
            SessionLifetimeStuff.APICore.GetListing(cSpace, cShareID, cParentID, false, delegate(OperationProgressEventArg PercentageCompleted) { },
                delegate(ListObjectOperationEventArg Result, bool GetEverything)
                    {
                        this.InvokeEx(f => {
                            // Re-enabled before the status check, so the node becomes usable again
                            // on success, cancel and error alike.
                            AttachNode.Enabled = true;
                            if (Result.Status == OperationExitStatus.Success)
                            {
                                Result.FileSystemObjects.ForEach(delegate(FileSystemObject oneFSO)
                                {
                                    #region "Local Variables"
                                    // Tag holds the FileSystemObject itself. ButtonAccept_Click
                                    // reads its Id and tells these nodes apart from the space
                                    // roots, whose Tag is a string.
                                    RadTreeNode singleSystemNode = new RadTreeNode() { Text = oneFSO.ObjectTitle, Tag = oneFSO };

                                    if (oneFSO.ObjectType == FileSystemObjectType.Folder)
                                    {
                                        ///Has children, the icon is different.
                                        ///THen we'll add a nested call to get all the subFolders.
                                        singleSystemNode.Image = ((oneFSO.FileCount > 0 && oneFSO.FileCount != null)
                                                                     ? Properties.Resources.Icon_FolderFull_01_24x24
                                                                     : Properties.Resources.Icon_FolderEmpty_01_24x24);
                                        RetrieveSubFolder(oneFSO.FileSystemType.ToString(), oneFSO.ShareId, oneFSO.Id, singleSystemNode);
                                    }

                                    ///Finally add this node to the main node.
                                    AttachNode.Nodes.Add(singleSystemNode);

                                    #endregion
                                });
                            }
                            else if (Result.Status == OperationExitStatus.Canceled)
                            {
                                // On cancel the node stays empty but enabled, and no message is
                                // shown.
                                return;
                            }
                            else if (Result.Status == OperationExitStatus.Error)
                            {
                                // On error the node stays empty and the service's LastMessage is
                                // shown in the dialog.
                                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Failed to fetch folders.", Result.LastMessage, this);
                            }

                        });
                    });
        }

        /// <summary>
        /// Works like RetrieveSubFolder but targets one of the three space nodes. It picks the
        /// folder icon from FolderCount, fetches children only for readable folders, and expands
        /// the space node once it holds a folder.
        /// </summary>
        private void RetrieveRootFolder(string cSpace, Int32 cShareID, Int32 cParentID)
        {
            // The space string is parsed back into a FileSystemType so DetermineSpaceTypeNode can
            // find the designer node to fill.
            RadTreeNode theTargetParentNode = DetermineSpaceTypeNode(FileSystemType.GetFileSystemType(cSpace));
            theTargetParentNode.Enabled = false;
            theTargetParentNode.Nodes.Clear();
                        
            SessionLifetimeStuff.APICore.GetListing(cSpace, cShareID, cParentID, false, delegate(OperationProgressEventArg PercentageCompleted) { },
                delegate(ListObjectOperationEventArg Result, bool GetEverything)
                    {
                        this.InvokeEx(f => {
                            theTargetParentNode.Enabled = true;
                            if (Result.Status == OperationExitStatus.Success)
                            {
                                Result.FileSystemObjects.ForEach(delegate(FileSystemObject oneFSO)
                                {
                                    #region "Local Variables"
                                    RadTreeNode singleSystemNode = new RadTreeNode() { Text = oneFSO.ObjectTitle, Tag = oneFSO};

                                    if (oneFSO.ObjectType == FileSystemObjectType.Folder)
                                    {
                                        ///Has children, the icon is different.
                                        ///THen we'll add a nested call to get all the subFolders.
                                        singleSystemNode.Image = ((oneFSO.FolderCount > 0 && oneFSO.FolderCount != null)
                                                                     ? Properties.Resources.Icon_FolderFull_01_24x24
                                                                     : Properties.Resources.Icon_FolderEmpty_01_24x24);
                                        if (oneFSO.CanRead)
                                        {
                                            // Folders without read access still get a node, but no
                                            // listing is requested for their children.
                                            RetrieveSubFolder(oneFSO.FileSystemType.ToString(), oneFSO.ShareId, oneFSO.Id, singleSystemNode);
                                        }
                                    }

                                    ///Finally add this node to the main node.
                                    theTargetParentNode.Nodes.Add(singleSystemNode);
                                    // Re-checked after every add, so the space opens as soon as
                                    // its first folder arrives; a space holding only files stays
                                    // collapsed. The cast holds because the node was cleared above
                                    // and only FileSystemObject-tagged nodes are added.
                                    if ((from t in theTargetParentNode.Nodes where ((FileSystemObject) t.Tag).ObjectType == FileSystemObjectType.Folder select t).Count() > 0) theTargetParentNode.Expand();
                                    #endregion
                                });
                            }
                            else if (Result.Status == OperationExitStatus.Canceled)
                            {
                                return;
                            }
                            else if (Result.Status == OperationExitStatus.Error)
                            {
                                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while loading spaces.", Result.LastMessage, this);
                            }
                        });
                    });
        }

        /// <summary>
        /// Group headers have no Tag, so NodesNeeded adds nothing under them and NodeFormatting
        /// keeps their resource images. Every child added here carries a path string in Tag.
        /// </summary>
        private void AddNodes()
        {
            #region "Local Variables"
            //For the "<Favorites>" section of the tree.
            RadTreeNode myFavorites = new RadTreeNode() { Text = "Favorites", Image = Properties.Resources.Icon_Favorites };
            TreeViewLocal.Nodes.Add(myFavorites);
            RadTreeNode myDesktop = new RadTreeNode() { Tag = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Text = "Desktop" };
            myFavorites.Nodes.Add(myDesktop);

            //For the "<Libraries>" section of the tree.
            RadTreeNode Libraries = new RadTreeNode() { Text = "Libraries", Image = Properties.Resources.Icon_Documents };
            TreeViewLocal.Nodes.Add(Libraries);
            // SpecialFolder.Personal resolves to the user's Documents folder.
            RadTreeNode myDocuments = new RadTreeNode("Documents") { Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
            Libraries.Nodes.Add(myDocuments);
            RadTreeNode myMusic = new RadTreeNode("Music") { Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) };
            Libraries.Nodes.Add(myMusic);
            RadTreeNode myVideos = new RadTreeNode("Videos") { Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) };
            Libraries.Nodes.Add(myVideos);
            RadTreeNode myPictures = new RadTreeNode("Pictures") { Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) };
            Libraries.Nodes.Add(myPictures);
            #endregion
            // Each drive string from GetLogicalDrives (for example "C:\") becomes both the text
            // and the Tag of a child node, so expanding it lists the drive root.
            RadTreeNode myComputerNode = new RadTreeNode("Computer") {Image = Properties.Resources.Icon_Computer};
            ///Get a list of all the root directories as a string array.
            string[] drives = System.IO.Directory.GetLogicalDrives();

            ///Create a node for each root directory.
            Array.ForEach(drives, delegate(string Drive)
            {
                RadTreeNode driveNode = new RadTreeNode(Drive) { Tag = Drive };
                myComputerNode.Nodes.Add(driveNode);
            });
            ///At last add this custom node element to our tree.
            TreeViewLocal.Nodes.Add(myComputerNode);
        }

        /// <summary>
        /// Company maps to the node named "Company", Personal to "My", and any other type to
        /// "Shared". These keys must match the Name values set in the designer.
        /// </summary>
        private RadTreeNode DetermineSpaceTypeNode(FileSystemType SpaceType)
        {
            return (SpaceType == FileSystemType.Company)
                       ? TreeViewSpaces.Nodes["Company"]
                       : (SpaceType == FileSystemType.Personal) ? TreeViewSpaces.Nodes["My"] : TreeViewSpaces.Nodes["Shared"];
        }

        /// <summary>
        /// Called when the tree needs a node's children. Only the immediate subdirectories of the
        /// path in the parent's Tag are added, each tagged with its full path, so expanding a child
        /// repeats the same step one level down.
        /// </summary>
        private void TreeViewLocal_NodesNeeded(object sender, NodesNeededEventArgs e)
        {
            #region "Local Variables"
            string folderPath;
            string[] dirs;
            #endregion
            try
            {
                // A null parent or an untagged header yields no children and no error.
                if (e.Parent != null && e.Parent.Tag != null)
                {
                    #region "If you have access"
                    folderPath = e.Parent.Tag.ToString();
                    // A path that does not exist, such as an empty special-folder path, is skipped
                    // silently.
                    if (Directory.Exists(folderPath))
                    {
                        #region "Try-Catch-Statement"
                        try
                        {
                            // GetDirectories returns the whole array or throws before the loop, so
                            // a denied folder gets no children at all, never a partial list.
                            dirs = Directory.GetDirectories(folderPath);
                            Array.ForEach(dirs, delegate(string oneDirectory)
                            {
                                RadTreeNode _node = new RadTreeNode(Path.GetFileName(oneDirectory)) { Tag = oneDirectory };
                                e.Nodes.Add(_node);
                            });
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At NodesNeeded, an UnauthorizedAccessException", ex, this);
                        }
                        catch (IOException ex)
                        {
                            DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At NodesNeeded, an IOException", ex, this);
                        }
                        catch (Exception ex)
                        {
                            DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At NodesNeeded, an Exception", ex, this);
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner try, such as a failing Tag.ToString().
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At NodesNeeded, a weird exception.", ex, this);
            }
        }

        /// <summary>
        /// Calls GetDirectories on the selected path only to trigger an access exception, which
        /// shows an error dialog. Expansion comes after that call, so an unreadable folder is not
        /// expanded.
        /// </summary>
        private void TreeViewLocal_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            if (e.Node == null) return;
            #region "Do-Nothing"
            try
            {
                #region "If you have access"
                if (e.Node.Tag != null)
                {
                    Directory.GetDirectories(e.Node.Tag.ToString());
                }
                // Expands the node only when it already has children; selection alone never loads
                // them.
                if (e.Node.Nodes.Count > 0 && e.Node.Expanded != true)
                {
                    e.Node.Expanded = true;
                }
                #endregion
            }
            catch (UnauthorizedAccessException ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At SelectedNodeChanged, an UnauthorizedAccessException", ex, this);
            }
            catch (IOException ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At SelectedNodeChanged, an IOException", ex, this);
            }
            catch (Exception ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At SelectedNodeChanged, an Exception", ex, this);
            }
            #endregion
        }

        /// <summary>
        /// Replaces each tagged node's image with the shell's small icon for its path.
        /// </summary>
        private void TreeViewLocal_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            try
            {
                if (e.Node.Tag != null)
                {
                    SHGetFileInfo(e.Node.Tag.ToString(), 0, ref shinfo, System.Runtime.InteropServices.Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_SMALLICON);
                    // ToBitmap copies the pixels, so the bitmap stays valid after DestroyIcon
                    // frees the handle on the next line; Icon.FromHandle does not take ownership
                    // of the handle.
                    e.NodeElement.ImageElement.Image = System.Drawing.Icon.FromHandle(shinfo.hIcon).ToBitmap();
                    DestroyIcon(shinfo.hIcon);
                }
            }
            catch (Exception ex)
            { 
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "At NodeFormatting, an Exception", ex, this);
            }
        }

        /// <summary>
        /// Uses binary thresholds. "{0:##.##}" keeps up to two decimals and drops trailing zeros:
        /// 1536 gives "1.5 KB", 2048 gives "2 KB", 1610612736 gives "1.5 GB". Zero or negative
        /// input stays "0 Bytes".
        /// </summary>
        private String GetFileSize(double byteCount)
        {
            string size = "0 Bytes";
            if (byteCount >= 1073741824.0)
                size = String.Format("{0:##.##}", byteCount / 1073741824.0) + " GB";
            else if (byteCount >= 1048576.0)
                size = String.Format("{0:##.##}", byteCount / 1048576.0) + " MB";
            else if (byteCount >= 1024.0)
                size = String.Format("{0:##.##}", byteCount / 1024.0) + " KB";
            else if (byteCount > 0 && byteCount < 1024.0)
                size = byteCount.ToString() + " Bytes";

            return size;
        }

        /// <summary>
        /// Stretches the whole image into a new bitmap of the requested size with bicubic sampling.
        /// Aspect ratio is not kept, so 48x24 into 24x24 squeezes it horizontally. The caller owns
        /// the returned bitmap.
        /// </summary>
        private Image ImageResize(Image img, Size size)
        {
            int sourceWidth = img.Width;
            int sourceHeight = img.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;
            int destWidth = size.Width;
            int destHeight = size.Height;

            Bitmap bm = new Bitmap(destWidth, destHeight);
            Graphics gfx = Graphics.FromImage(bm);
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, destX, destY, destWidth, destHeight);
            gfx.Dispose();

            return bm;
        }

        /// <summary>
        /// Failed checks return silently and leave the form open; the designer sets this button's
        /// DialogResult to None, so only the code below closes the dialog.
        /// </summary>
        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                #region "Validation"
                if (TreeViewLocal.SelectedNode == null) return;
                if (TreeViewSpaces.SelectedNode == null) return;
                // A string Tag marks one of the three space roots, which cannot be watched; only
                // nodes created from a listing carry a FileSystemObject.
                if(TreeViewSpaces.SelectedNode.Tag is string) return;
                #endregion
                #region "build New Thing"
                var watchOid = Guid.NewGuid();
                var LocalPath = TreeViewLocal.SelectedNode.Tag.ToString();
                // FullPath joins node texts from the space root down, so the displayed remote path
                // begins with the space name.
                var RemoteID = (TreeViewSpaces.SelectedNode.Tag as FileSystemObject).Id;
                var RemotePath = TreeViewSpaces.SelectedNode.FullPath;
                // Text shows the remote path and DescriptionText the local path. Value is a fresh
                // Guid, so each accepted watch gets its own identity even when the same folders
                // are chosen twice.
                var newWatchItem = new DescriptionTextListDataItem
                    {Image = Properties.Resources.Sync_01_24x24,
                    Text = RemotePath,
                    DescriptionText = LocalPath,
                    Value = watchOid, Tag = RemoteID};
                #endregion
                // The result is stored before DialogResult and Close, so it can be read once the
                // dialog returns OK.
                NewWatchSet = newWatchItem;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                DialogManager.ShowDialog(DialogTypeEnum.Error, "Dropbox", "Error while calculating a watch-set.", ex, this);
            }
        }
        #endregion
    }
}
