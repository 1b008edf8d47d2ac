using System.Windows.Forms;

namespace Cyrivik.Dropbox.Shared
{
    public sealed partial class LaunchPad : Cyrivik.Dropbox.BaseForms.BaseRadForm
    {

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.GridViewCheckBoxColumn DataGridViewColumnSelect = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn DataGridViewColumnFileImage = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnFileName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnFileExtension = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn DataGridViewColumnFileSize = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn DataGridViewColumnFileVersion = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn DataGridViewColumnFileCreated = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnFileCreatedBy = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn DataGridViewColumnFileModified = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnFileModifiedBy = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnQueueTask = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnQueueDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn DataGridViewColumnQueueProgress = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn DataGridViewColumnQueueStatus = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.StatusStripMain = new Telerik.WinControls.UI.RadStatusStrip();
            this.StatusStripMain_ElementLabelLogin = new Telerik.WinControls.UI.RadLabelElement();
            this.StatusStripMain_ElementLabelSpring = new Telerik.WinControls.UI.RadLabelElement();
            this.StatusStripMain_ElementLabelTasksCount = new Telerik.WinControls.UI.RadLabelElement();
            this.StatusStripMain_CommandBarSeparator01 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.StatusStripMain_ElementLabelStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.MenuMain_ItemApplication = new Telerik.WinControls.UI.RadMenuItem();
            this.MenuMain_ItemApplication_LogOff = new Telerik.WinControls.UI.RadMenuItem();
            this.MenuMain_ItemApplication_Exit = new Telerik.WinControls.UI.RadMenuItem();
            this.MenuMain_ItemApplication_ManageWatches = new Telerik.WinControls.UI.RadMenuItem();
            this.MenuMain_ItemAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.MenuMain_ItemAbout_About = new Telerik.WinControls.UI.RadMenuItem();
            this.PanelMain = new Telerik.WinControls.UI.RadPanel();
            this.PanelMainDock = new Telerik.WinControls.UI.Docking.RadDock();
            this.PanelMainDock_DocumentContainer_WindowTree = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.TreeViewSpaces = new Telerik.WinControls.UI.RadTreeView();
            this.PanelFolderInfo = new Telerik.WinControls.UI.RadPanel();
            this.PanelFolderInfoLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.Label_Info_01 = new Telerik.WinControls.UI.RadLabel();
            this.Label_Info_02 = new Telerik.WinControls.UI.RadLabel();
            this.Label_Info_03 = new Telerik.WinControls.UI.RadLabel();
            this.Label_Info_04 = new Telerik.WinControls.UI.RadLabel();
            this.PanelMainDock_DocumentContainer = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.documentTabStrip2 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.PanelMainDock_SplitContainer01 = new Telerik.WinControls.UI.RadSplitContainer();
            this.documentTabStrip1 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.PanelMainDock_DocumentContainer_WindowInformation = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.GridFiles = new Telerik.WinControls.UI.RadGridView();
            this.gridFileObjectsBindingSource = new BindingSource(components);
            this.LabelNav = new Telerik.WinControls.UI.RadLabel();
            this.PanelFSOControlGrid = new Telerik.WinControls.UI.RadPanel();
            this.MenuFile = new Telerik.WinControls.UI.RadMenu();
            this.MenuFile_ButtonItem_Download = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.MenuFile_ButtonItem_Delete = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.documentTabStrip3 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.PanelMainDock_DocumentContainer_WindowQueues = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.TabControl = new Telerik.WinControls.UI.RadPageView();
            this.TabControlPageLog = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadTextLog = new Telerik.WinControls.UI.RadLabel();
            this.TabControlPageQueue = new Telerik.WinControls.UI.RadPageViewPage();
            this.GridQueues = new Telerik.WinControls.UI.RadGridView();
            this.taskQueuesBindingSource = new BindingSource(components);
            this.FolderBrowserDialogMain = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
            this.RadContextMenuTreeRoot = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadContextMenuTreeRoot_Header01 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadContextMenuTreeRoot_Refresh = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Add = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Download = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Shortcut = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Shortcut_Desktop = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Shortcut_SendTo = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Header02 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadContextMenuTreeRoot_Upload_File = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeRoot_Upload_Folder = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RadContextMenuTreeFolder_Header01 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadContextMenuTreeFolder_Refresh = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Rename = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Add = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Delete = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Download = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Shortcut = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Shortcut_Desktop = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Shortcut_SendTo = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Header02 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadContextMenuTreeFolder_Upload_File = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuTreeFolder_Upload_Folder = new Telerik.WinControls.UI.RadMenuItem();
            this.RadContextMenuManagerMain = new Telerik.WinControls.UI.RadContextMenuManager();
            this.MenuMain = new Telerik.WinControls.UI.RadMenu();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)this.StatusStripMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelMain).BeginInit();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock).BeginInit();
            this.PanelMainDock.SuspendLayout();
            this.PanelMainDock_DocumentContainer_WindowTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.TreeViewSpaces).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelFolderInfo).BeginInit();
            this.PanelFolderInfo.SuspendLayout();
            this.PanelFolderInfoLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock_DocumentContainer).BeginInit();
            this.PanelMainDock_DocumentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip2).BeginInit();
            this.documentTabStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock_SplitContainer01).BeginInit();
            this.PanelMainDock_SplitContainer01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip1).BeginInit();
            this.documentTabStrip1.SuspendLayout();
            this.PanelMainDock_DocumentContainer_WindowInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridFiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridFileObjectsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.LabelNav).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelFSOControlGrid).BeginInit();
            this.PanelFSOControlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.MenuFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip3).BeginInit();
            this.documentTabStrip3.SuspendLayout();
            this.PanelMainDock_DocumentContainer_WindowQueues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.TabControl).BeginInit();
            this.TabControl.SuspendLayout();
            this.TabControlPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadTextLog).BeginInit();
            this.TabControlPageQueue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridQueues).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.taskQueuesBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.MenuMain).BeginInit();
            this.MenuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.radLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.AutoSize = true;
            this.StatusStripMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.StatusStripMain_ElementLabelLogin,
            this.StatusStripMain_ElementLabelSpring,
            this.StatusStripMain_ElementLabelTasksCount,
            this.StatusStripMain_CommandBarSeparator01,
            this.StatusStripMain_ElementLabelStatus});
            this.StatusStripMain.LayoutStyle = Telerik.WinControls.UI.RadStatusBarLayoutStyle.Stack;
            this.StatusStripMain.Location = new System.Drawing.Point(0, 419);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Size = new System.Drawing.Size(867, 24);
            this.StatusStripMain.SizingGrip = false;
            this.StatusStripMain.TabIndex = 0;
            // 
            // StatusStripMain_ElementLabelLogin
            // 
            this.StatusStripMain_ElementLabelLogin.AccessibleDescription = "Login";
            this.StatusStripMain_ElementLabelLogin.AccessibleName = "Login";
            this.StatusStripMain_ElementLabelLogin.Name = "StatusStripMain_ElementLabelLogin";
            this.StatusStripMain.SetSpring(this.StatusStripMain_ElementLabelLogin, false);
            this.StatusStripMain_ElementLabelLogin.Text = "";
            this.StatusStripMain_ElementLabelLogin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusStripMain_ElementLabelLogin.TextWrap = true;
            this.StatusStripMain_ElementLabelLogin.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // StatusStripMain_ElementLabelSpring
            // 
            this.StatusStripMain_ElementLabelSpring.Name = "StatusStripMain_ElementLabelSpring";
            this.StatusStripMain.SetSpring(this.StatusStripMain_ElementLabelSpring, true);
            this.StatusStripMain_ElementLabelSpring.Text = "";
            this.StatusStripMain_ElementLabelSpring.TextWrap = true;
            this.StatusStripMain_ElementLabelSpring.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // StatusStripMain_ElementLabelTasksCount
            // 
            this.StatusStripMain_ElementLabelTasksCount.AccessibleDescription = "Tasks: {0}";
            this.StatusStripMain_ElementLabelTasksCount.AccessibleName = "Tasks: {0}";
            this.StatusStripMain_ElementLabelTasksCount.Name = "StatusStripMain_ElementLabelTasksCount";
            this.StatusStripMain.SetSpring(this.StatusStripMain_ElementLabelTasksCount, false);
            this.StatusStripMain_ElementLabelTasksCount.Text = "Tasks: {0}";
            this.StatusStripMain_ElementLabelTasksCount.TextWrap = true;
            this.StatusStripMain_ElementLabelTasksCount.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // StatusStripMain_CommandBarSeparator01
            // 
            this.StatusStripMain_CommandBarSeparator01.AccessibleDescription = "commandBarSeparator1";
            this.StatusStripMain_CommandBarSeparator01.AccessibleName = "commandBarSeparator1";
            this.StatusStripMain_CommandBarSeparator01.DisplayName = null;
            this.StatusStripMain_CommandBarSeparator01.Name = "StatusStripMain_CommandBarSeparator01";
            this.StatusStripMain.SetSpring(this.StatusStripMain_CommandBarSeparator01, false);
            this.StatusStripMain_CommandBarSeparator01.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.StatusStripMain_CommandBarSeparator01.VisibleInOverflowMenu = false;
            // 
            // StatusStripMain_ElementLabelStatus
            // 
            this.StatusStripMain_ElementLabelStatus.AccessibleDescription = "Status";
            this.StatusStripMain_ElementLabelStatus.Name = "StatusStripMain_ElementLabelStatus";
            this.StatusStripMain.SetSpring(this.StatusStripMain_ElementLabelStatus, false);
            this.StatusStripMain_ElementLabelStatus.Text = "";
            this.StatusStripMain_ElementLabelStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusStripMain_ElementLabelStatus.TextWrap = true;
            this.StatusStripMain_ElementLabelStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // MenuMain_ItemApplication
            // 
            this.MenuMain_ItemApplication.AccessibleDescription = "Dropbox";
            this.MenuMain_ItemApplication.AccessibleName = "Dropbox";
            this.MenuMain_ItemApplication.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.MenuMain_ItemApplication_LogOff,
            this.MenuMain_ItemApplication_ManageWatches,
            this.MenuMain_ItemApplication_Exit});
            this.MenuMain_ItemApplication.Name = "MenuMain_ItemApplication";
            this.MenuMain_ItemApplication.Text = "Dropbox";
            this.MenuMain_ItemApplication.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // MenuMain_ItemApplication_LogOff
            // 
            this.MenuMain_ItemApplication_LogOff.AccessibleDescription = "Log Off";
            this.MenuMain_ItemApplication_LogOff.AccessibleName = "Log Off";
            this.MenuMain_ItemApplication_LogOff.Image = Properties.Resources.LogOff_01_24x24;
            this.MenuMain_ItemApplication_LogOff.Name = "MenuMain_ItemApplication_LogOff";
            this.MenuMain_ItemApplication_LogOff.Text = "Log Off";
            this.MenuMain_ItemApplication_LogOff.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuMain_ItemApplication_LogOff.Click += new System.EventHandler(MenuMain_ItemApplication_Logout_Click);
            // 
            // MenuMain_ItemApplication_ManageWatches
            // 
            this.MenuMain_ItemApplication_ManageWatches.AccessibleDescription = "Manage Watches";
            this.MenuMain_ItemApplication_ManageWatches.AccessibleName = "Manage Watches";
            this.MenuMain_ItemApplication_ManageWatches.Image = Properties.Resources.Sync_01_24x24;
            this.MenuMain_ItemApplication_ManageWatches.Name = "MenuMain_ItemApplication_ManageWatches";
            this.MenuMain_ItemApplication_ManageWatches.Text = "Manage Watches";
            this.MenuMain_ItemApplication_ManageWatches.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuMain_ItemApplication_ManageWatches.Click += new System.EventHandler(this.MenuMain_ItemApplication_ManageWatches_Click);
            // 
            // MenuMain_ItemApplication_Exit
            // 
            this.MenuMain_ItemApplication_Exit.AccessibleDescription = "Exit";
            this.MenuMain_ItemApplication_Exit.AccessibleName = "Exit";
            this.MenuMain_ItemApplication_Exit.Image = Properties.Resources.Exit_01_24x24;
            this.MenuMain_ItemApplication_Exit.Name = "MenuMain_ItemApplication_Exit";
            this.MenuMain_ItemApplication_Exit.Text = "Exit";
            this.MenuMain_ItemApplication_Exit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuMain_ItemApplication_Exit.Click += new System.EventHandler(this.MenuMain_ItemApplication_Exit_Click);
            // 
            // MenuMain_ItemAbout
            // 
            this.MenuMain_ItemAbout.AccessibleDescription = "About";
            this.MenuMain_ItemAbout.AccessibleName = "About";
            this.MenuMain_ItemAbout.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.MenuMain_ItemAbout_About});
            this.MenuMain_ItemAbout.Name = "MenuMain_ItemAbout";
            this.MenuMain_ItemAbout.Text = "About";
            this.MenuMain_ItemAbout.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // MenuMain_ItemAbout_About
            // 
            this.MenuMain_ItemAbout_About.AccessibleDescription = "About Dropbox";
            this.MenuMain_ItemAbout_About.AccessibleName = "About Dropbox";
            this.MenuMain_ItemAbout_About.Image = Properties.Resources.About_01_24x24;
            this.MenuMain_ItemAbout_About.Name = "MenuMain_ItemAbout_About";
            this.MenuMain_ItemAbout_About.Text = "About Dropbox";
            this.MenuMain_ItemAbout_About.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuMain_ItemAbout_About.Click += new System.EventHandler(MenuMain_ItemAbout_About_Click);
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.PanelMainDock);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 20);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(867, 399);
            this.PanelMain.TabIndex = 2;
            this.PanelMain.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelMainDock
            // 
            this.PanelMainDock.ActiveWindow = this.PanelMainDock_DocumentContainer_WindowTree;
            this.PanelMainDock.CausesValidation = false;
            this.PanelMainDock.Controls.Add(this.PanelMainDock_DocumentContainer);
            this.PanelMainDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMainDock.DocumentManager.DocumentInsertOrder = Telerik.WinControls.UI.Docking.DockWindowInsertOrder.InFront;
            this.PanelMainDock.IsCleanUpTarget = true;
            this.PanelMainDock.Location = new System.Drawing.Point(0, 0);
            this.PanelMainDock.MainDocumentContainer = this.PanelMainDock_DocumentContainer;
            this.PanelMainDock.Name = "PanelMainDock";
            this.PanelMainDock.Padding = new System.Windows.Forms.Padding(5);
            this.PanelMainDock.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.PanelMainDock.RootElement.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PanelMainDock.Size = new System.Drawing.Size(867, 399);
            this.PanelMainDock.SplitterWidth = 4;
            this.PanelMainDock.TabIndex = 0;
            this.PanelMainDock.TabStop = false;
            // 
            // PanelMainDock_DocumentContainer_WindowTree
            // 
            this.PanelMainDock_DocumentContainer_WindowTree.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.CloseAndDispose;
            this.PanelMainDock_DocumentContainer_WindowTree.Controls.Add(this.TreeViewSpaces);
            this.PanelMainDock_DocumentContainer_WindowTree.Controls.Add(this.PanelFolderInfo);
            this.PanelMainDock_DocumentContainer_WindowTree.Location = new System.Drawing.Point(6, 6);
            this.PanelMainDock_DocumentContainer_WindowTree.Name = "PanelMainDock_DocumentContainer_WindowTree";
            this.PanelMainDock_DocumentContainer_WindowTree.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.PanelMainDock_DocumentContainer_WindowTree.Size = new System.Drawing.Size(248, 377);
            this.PanelMainDock_DocumentContainer_WindowTree.Text = "Spaces";
            // 
            // TreeViewSpaces
            // 
            this.TreeViewSpaces.AllowDragDrop = true;
            this.TreeViewSpaces.AllowDrop = true;
            this.TreeViewSpaces.AllowPlusMinusAnimation = true;
            this.TreeViewSpaces.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.TreeViewSpaces.Cursor = System.Windows.Forms.Cursors.Default;
            this.TreeViewSpaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewSpaces.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TreeViewSpaces.ForeColor = System.Drawing.Color.Black;
            this.TreeViewSpaces.Location = new System.Drawing.Point(0, 0);
            this.TreeViewSpaces.Name = "TreeViewSpaces";
            radTreeNode1.Name = "Company";
            radTreeNode1.Tag = "Space_C";
            radTreeNode1.Text = "Company Space";
            radTreeNode2.Name = "My";
            radTreeNode2.Tag = "Space_M";
            radTreeNode2.Text = "My Space";
            radTreeNode3.Name = "Shared";
            radTreeNode3.Tag = "Space_S";
            radTreeNode3.Text = "Shared Space";
            this.TreeViewSpaces.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode1,
            radTreeNode2,
            radTreeNode3});
            this.TreeViewSpaces.PathSeparator = " / ";
            this.TreeViewSpaces.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TreeViewSpaces.ShowLines = true;
            this.TreeViewSpaces.ShowNodeToolTips = true;
            this.TreeViewSpaces.Size = new System.Drawing.Size(248, 277);
            this.TreeViewSpaces.SpacingBetweenNodes = -1;
            this.TreeViewSpaces.TabIndex = 0;
            this.TreeViewSpaces.DragEnding += new Telerik.WinControls.UI.RadTreeView.DragEndingHandler(this.TreeViewSpaces_DragEnding);
            this.TreeViewSpaces.DragEnded += new Telerik.WinControls.UI.RadTreeView.DragEndedHandler(this.TreeViewSpaces_DragEnded);
            this.TreeViewSpaces.NodeMouseDown += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.TreeViewSpaces_NodeMouseDown);
            this.TreeViewSpaces.ContextMenuOpening += new Telerik.WinControls.UI.TreeViewContextMenuOpeningEventHandler(this.TreeViewSpaces_ContextMenuOpening);
            this.TreeViewSpaces.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.TreeViewSpaces_ToolTipTextNeeded);
            this.TreeViewSpaces.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewSpaces_DragDrop);
            this.TreeViewSpaces.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewSpaces_DragEnter);
            this.TreeViewSpaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewSpaces_KeyDown);
            // 
            // PanelFolderInfo
            // 
            this.PanelFolderInfo.Controls.Add(this.PanelFolderInfoLayout);
            this.PanelFolderInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFolderInfo.Location = new System.Drawing.Point(0, 277);
            this.PanelFolderInfo.Name = "PanelFolderInfo";
            this.PanelFolderInfo.Size = new System.Drawing.Size(248, 100);
            this.PanelFolderInfo.TabIndex = 1;
            // 
            // PanelFolderInfoLayout
            // 
            this.PanelFolderInfoLayout.Controls.Add(this.Label_Info_01);
            this.PanelFolderInfoLayout.Controls.Add(this.Label_Info_02);
            this.PanelFolderInfoLayout.Controls.Add(this.Label_Info_03);
            this.PanelFolderInfoLayout.Controls.Add(this.Label_Info_04);
            this.PanelFolderInfoLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFolderInfoLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelFolderInfoLayout.Location = new System.Drawing.Point(0, 0);
            this.PanelFolderInfoLayout.Name = "PanelFolderInfoLayout";
            this.PanelFolderInfoLayout.Size = new System.Drawing.Size(248, 100);
            this.PanelFolderInfoLayout.TabIndex = 0;
            // 
            // Label_Info_01
            // 
            this.Label_Info_01.Location = new System.Drawing.Point(3, 3);
            this.Label_Info_01.Name = "Label_Info_01";
            this.Label_Info_01.Size = new System.Drawing.Size(63, 17);
            this.Label_Info_01.TabIndex = 0;
            this.Label_Info_01.Text = "<html>Sub Folders:";
            this.Label_Info_01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Info_01.TextWrap = false;
            // 
            // Label_Info_02
            // 
            this.Label_Info_02.Location = new System.Drawing.Point(3, 26);
            this.Label_Info_02.Name = "Label_Info_02";
            this.Label_Info_02.Size = new System.Drawing.Size(38, 17);
            this.Label_Info_02.TabIndex = 1;
            this.Label_Info_02.Text = "<html>Shares:";
            this.Label_Info_02.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Info_02.TextWrap = false;
            // 
            // Label_Info_03
            // 
            this.Label_Info_03.Location = new System.Drawing.Point(3, 49);
            this.Label_Info_03.Name = "Label_Info_03";
            this.Label_Info_03.Size = new System.Drawing.Size(44, 17);
            this.Label_Info_03.TabIndex = 2;
            this.Label_Info_03.Text = "<html>Created:";
            this.Label_Info_03.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Info_03.TextWrap = false;
            // 
            // Label_Info_04
            // 
            this.Label_Info_04.Location = new System.Drawing.Point(3, 72);
            this.Label_Info_04.Name = "Label_Info_04";
            this.Label_Info_04.Size = new System.Drawing.Size(48, 17);
            this.Label_Info_04.TabIndex = 3;
            this.Label_Info_04.Text = "<html>Updated:";
            this.Label_Info_04.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Info_04.TextWrap = false;
            // 
            // PanelMainDock_DocumentContainer
            // 
            this.PanelMainDock_DocumentContainer.CausesValidation = false;
            this.PanelMainDock_DocumentContainer.Controls.Add(this.documentTabStrip2);
            this.PanelMainDock_DocumentContainer.Controls.Add(this.PanelMainDock_SplitContainer01);
            this.PanelMainDock_DocumentContainer.Location = new System.Drawing.Point(5, 5);
            this.PanelMainDock_DocumentContainer.Name = "PanelMainDock_DocumentContainer";
            this.PanelMainDock_DocumentContainer.Padding = new System.Windows.Forms.Padding(5);
            this.PanelMainDock_DocumentContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.PanelMainDock_DocumentContainer.RootElement.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PanelMainDock_DocumentContainer.Size = new System.Drawing.Size(857, 389);
            this.PanelMainDock_DocumentContainer.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.PanelMainDock_DocumentContainer.SplitterWidth = 4;
            this.PanelMainDock_DocumentContainer.TabIndex = 0;
            this.PanelMainDock_DocumentContainer.TabStop = false;
            // 
            // documentTabStrip2
            // 
            this.documentTabStrip2.Controls.Add(this.PanelMainDock_DocumentContainer_WindowTree);
            this.documentTabStrip2.Location = new System.Drawing.Point(0, 0);
            this.documentTabStrip2.Name = "documentTabStrip2";
            this.documentTabStrip2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip2.SelectedIndex = 0;
            this.documentTabStrip2.Size = new System.Drawing.Size(260, 389);
            this.documentTabStrip2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1951934F, 0F);
            this.documentTabStrip2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-187, 0);
            this.documentTabStrip2.TabIndex = 1;
            this.documentTabStrip2.TabStop = false;
            this.documentTabStrip2.TabStripVisible = false;
            // 
            // PanelMainDock_SplitContainer01
            // 
            this.PanelMainDock_SplitContainer01.CausesValidation = false;
            this.PanelMainDock_SplitContainer01.Controls.Add(this.documentTabStrip1);
            this.PanelMainDock_SplitContainer01.Controls.Add(this.documentTabStrip3);
            this.PanelMainDock_SplitContainer01.IsCleanUpTarget = true;
            this.PanelMainDock_SplitContainer01.Location = new System.Drawing.Point(264, 0);
            this.PanelMainDock_SplitContainer01.Name = "PanelMainDock_SplitContainer01";
            this.PanelMainDock_SplitContainer01.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.PanelMainDock_SplitContainer01.Padding = new System.Windows.Forms.Padding(5);
            this.PanelMainDock_SplitContainer01.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.PanelMainDock_SplitContainer01.RootElement.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PanelMainDock_SplitContainer01.Size = new System.Drawing.Size(593, 389);
            this.PanelMainDock_SplitContainer01.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1951934F, 0F);
            this.PanelMainDock_SplitContainer01.SizeInfo.SplitterCorrection = new System.Drawing.Size(187, 0);
            this.PanelMainDock_SplitContainer01.SplitterWidth = 4;
            this.PanelMainDock_SplitContainer01.TabIndex = 2;
            this.PanelMainDock_SplitContainer01.TabStop = false;
            // 
            // documentTabStrip1
            // 
            this.documentTabStrip1.Controls.Add(this.PanelMainDock_DocumentContainer_WindowInformation);
            this.documentTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.documentTabStrip1.Name = "documentTabStrip1";
            this.documentTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip1.SelectedIndex = 0;
            this.documentTabStrip1.Size = new System.Drawing.Size(593, 247);
            this.documentTabStrip1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1747573F, 0.1402878F);
            this.documentTabStrip1.SizeInfo.SplitterCorrection = new System.Drawing.Size(108, 70);
            this.documentTabStrip1.TabIndex = 0;
            this.documentTabStrip1.TabStop = false;
            this.documentTabStrip1.TabStripVisible = false;
            // 
            // PanelMainDock_DocumentContainer_WindowInformation
            // 
            this.PanelMainDock_DocumentContainer_WindowInformation.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.CloseAndDispose;
            this.PanelMainDock_DocumentContainer_WindowInformation.Controls.Add(this.GridFiles);
            this.PanelMainDock_DocumentContainer_WindowInformation.Controls.Add(this.LabelNav);
            this.PanelMainDock_DocumentContainer_WindowInformation.Controls.Add(this.PanelFSOControlGrid);
            this.PanelMainDock_DocumentContainer_WindowInformation.Location = new System.Drawing.Point(6, 6);
            this.PanelMainDock_DocumentContainer_WindowInformation.Name = "PanelMainDock_DocumentContainer_WindowInformation";
            this.PanelMainDock_DocumentContainer_WindowInformation.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.PanelMainDock_DocumentContainer_WindowInformation.Size = new System.Drawing.Size(581, 235);
            this.PanelMainDock_DocumentContainer_WindowInformation.Text = "Information";
            // 
            // GridFiles
            // 
            this.GridFiles.AllowDrop = true;
            this.GridFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.GridFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.GridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFiles.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.GridFiles.ForeColor = System.Drawing.Color.Black;
            this.GridFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GridFiles.Location = new System.Drawing.Point(0, 26);
            this.GridFiles.MasterTemplate.AllowAddNewRow = false;
            this.GridFiles.MasterTemplate.AllowColumnChooser = false;
            this.GridFiles.MasterTemplate.AllowColumnReorder = false;
            this.GridFiles.MasterTemplate.AllowDragToGroup = false;
            this.GridFiles.MasterTemplate.AllowRowResize = false;
            this.GridFiles.MasterTemplate.AutoGenerateColumns = false;
            DataGridViewColumnSelect.AllowFiltering = false;
            DataGridViewColumnSelect.EnableExpressionEditor = false;
            DataGridViewColumnSelect.FieldName = "IsSelected";
            DataGridViewColumnSelect.FormatString = "";
            DataGridViewColumnSelect.IsAutoGenerated = true;
            DataGridViewColumnSelect.MaxWidth = 40;
            DataGridViewColumnSelect.MinWidth = 40;
            DataGridViewColumnSelect.Name = "IsSelected";
            DataGridViewColumnSelect.Width = 40;
            DataGridViewColumnFileImage.AllowFiltering = false;
            DataGridViewColumnFileImage.EnableExpressionEditor = false;
            DataGridViewColumnFileImage.FieldName = "ExtensionIcon";
            DataGridViewColumnFileImage.FormatString = "";
            DataGridViewColumnFileImage.IsAutoGenerated = true;
            DataGridViewColumnFileImage.MaxWidth = 25;
            DataGridViewColumnFileImage.MinWidth = 25;
            DataGridViewColumnFileImage.Name = "ExtensionIcon";
            DataGridViewColumnFileImage.Width = 25;
            DataGridViewColumnFileName.EnableExpressionEditor = false;
            DataGridViewColumnFileName.FieldName = "DocumentName";
            DataGridViewColumnFileName.FormatString = "";
            DataGridViewColumnFileName.HeaderText = "Document";
            DataGridViewColumnFileName.IsAutoGenerated = true;
            DataGridViewColumnFileName.MinWidth = 150;
            DataGridViewColumnFileName.Name = "DocumentName";
            DataGridViewColumnFileName.ReadOnly = true;
            DataGridViewColumnFileName.Width = 150;
            DataGridViewColumnFileExtension.EnableExpressionEditor = false;
            DataGridViewColumnFileExtension.FieldName = "DocumentExtension";
            DataGridViewColumnFileExtension.FormatString = "";
            DataGridViewColumnFileExtension.HeaderText = "Type";
            DataGridViewColumnFileExtension.IsAutoGenerated = true;
            DataGridViewColumnFileExtension.MinWidth = 100;
            DataGridViewColumnFileExtension.Name = "DocumentExtension";
            DataGridViewColumnFileExtension.ReadOnly = true;
            DataGridViewColumnFileExtension.Width = 100;
            DataGridViewColumnFileSize.DataType = typeof(int?);
            DataGridViewColumnFileSize.EnableExpressionEditor = false;
            DataGridViewColumnFileSize.FieldName = "FileSize";
            DataGridViewColumnFileSize.FormatString = "";
            DataGridViewColumnFileSize.HeaderText = "Size";
            DataGridViewColumnFileSize.IsAutoGenerated = true;
            DataGridViewColumnFileSize.MinWidth = 100;
            DataGridViewColumnFileSize.Name = "FileSize";
            DataGridViewColumnFileSize.ReadOnly = true;
            DataGridViewColumnFileSize.Width = 100;
            DataGridViewColumnFileVersion.DataType = typeof(int?);
            DataGridViewColumnFileVersion.EnableExpressionEditor = false;
            DataGridViewColumnFileVersion.FieldName = "FileVersion";
            DataGridViewColumnFileVersion.FormatString = "";
            DataGridViewColumnFileVersion.HeaderText = "Version";
            DataGridViewColumnFileVersion.IsAutoGenerated = true;
            DataGridViewColumnFileVersion.MinWidth = 100;
            DataGridViewColumnFileVersion.Name = "FileVersion";
            DataGridViewColumnFileVersion.ReadOnly = true;
            DataGridViewColumnFileVersion.Width = 100;
            DataGridViewColumnFileCreated.DataType = typeof(System.DateTime?);
            DataGridViewColumnFileCreated.EnableExpressionEditor = false;
            DataGridViewColumnFileCreated.FieldName = "CreatedOn";
            DataGridViewColumnFileCreated.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            DataGridViewColumnFileCreated.FormatString = "";
            DataGridViewColumnFileCreated.HeaderText = "Created On";
            DataGridViewColumnFileCreated.IsAutoGenerated = true;
            DataGridViewColumnFileCreated.MinWidth = 200;
            DataGridViewColumnFileCreated.Name = "CreatedOn";
            DataGridViewColumnFileCreated.ReadOnly = true;
            DataGridViewColumnFileCreated.Width = 200;
            DataGridViewColumnFileCreatedBy.EnableExpressionEditor = false;
            DataGridViewColumnFileCreatedBy.FieldName = "CreatedBy";
            DataGridViewColumnFileCreatedBy.HeaderText = "Created By";
            DataGridViewColumnFileCreatedBy.IsAutoGenerated = true;
            DataGridViewColumnFileCreatedBy.MinWidth = 150;
            DataGridViewColumnFileCreatedBy.Name = "CreatedBy";
            DataGridViewColumnFileCreatedBy.ReadOnly = true;
            DataGridViewColumnFileCreatedBy.Width = 150;
            DataGridViewColumnFileModified.DataType = typeof(System.DateTime?);
            DataGridViewColumnFileModified.EnableExpressionEditor = false;
            DataGridViewColumnFileModified.FieldName = "LastModifiedOn";
            DataGridViewColumnFileModified.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            DataGridViewColumnFileModified.HeaderText = "Last Modified On";
            DataGridViewColumnFileModified.IsAutoGenerated = true;
            DataGridViewColumnFileModified.MinWidth = 200;
            DataGridViewColumnFileModified.Name = "LastModifiedOn";
            DataGridViewColumnFileModified.ReadOnly = true;
            DataGridViewColumnFileModified.Width = 200;
            DataGridViewColumnFileModifiedBy.EnableExpressionEditor = false;
            DataGridViewColumnFileModifiedBy.FieldName = "LastModifiedBy";
            DataGridViewColumnFileModifiedBy.HeaderText = "Last Modified By";
            DataGridViewColumnFileModifiedBy.IsAutoGenerated = true;
            DataGridViewColumnFileModifiedBy.MinWidth = 150;
            DataGridViewColumnFileModifiedBy.Name = "LastModifiedBy";
            DataGridViewColumnFileModifiedBy.ReadOnly = true;
            DataGridViewColumnFileModifiedBy.Width = 150;
            this.GridFiles.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            DataGridViewColumnSelect,
            DataGridViewColumnFileImage,
            DataGridViewColumnFileName,
            DataGridViewColumnFileExtension,
            DataGridViewColumnFileSize,
            DataGridViewColumnFileVersion,
            DataGridViewColumnFileCreated,
            DataGridViewColumnFileCreatedBy,
            DataGridViewColumnFileModified,
            DataGridViewColumnFileModifiedBy});
            this.GridFiles.MasterTemplate.DataSource = this.gridFileObjectsBindingSource;
            this.GridFiles.MasterTemplate.EnableAlternatingRowColor = true;
            this.GridFiles.MasterTemplate.EnableFiltering = true;
            this.GridFiles.MasterTemplate.EnableGrouping = false;
            this.GridFiles.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridFiles.Name = "GridFiles";
            this.GridFiles.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GridFiles.ShowGroupPanel = false;
            this.GridFiles.Size = new System.Drawing.Size(581, 175);
            this.GridFiles.TabIndex = 1;
            this.GridFiles.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridFiles_CellFormatting);
            this.GridFiles.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GridFiles_CellDoubleClick);
            this.GridFiles.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.GridFiles_ContextMenuOpening);
            this.GridFiles.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.GridFiles_ToolTipTextNeeded);
            this.GridFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridFiles_DragDrop);
            this.GridFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.GridFiles_DragEnter);
            // 
            // gridFileObjectsBindingSource
            // 
            this.gridFileObjectsBindingSource.DataSource = typeof(Cyrivik.Dropbox.Support.GridFileObjects);
            // 
            // LabelNav
            // 
            this.LabelNav.AutoSize = false;
            this.LabelNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelNav.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNav.Location = new System.Drawing.Point(0, 0);
            this.LabelNav.Name = "LabelNav";
            this.LabelNav.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LabelNav.RootElement.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LabelNav.Size = new System.Drawing.Size(581, 26);
            this.LabelNav.TabIndex = 3;
            this.LabelNav.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelNav.TextWrap = false;
            // 
            // PanelFSOControlGrid
            // 
            this.PanelFSOControlGrid.Controls.Add(this.MenuFile);
            this.PanelFSOControlGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFSOControlGrid.Location = new System.Drawing.Point(0, 201);
            this.PanelFSOControlGrid.Name = "PanelFSOControlGrid";
            this.PanelFSOControlGrid.Size = new System.Drawing.Size(581, 34);
            this.PanelFSOControlGrid.TabIndex = 2;
            // 
            // MenuFile
            // 
            this.MenuFile.IsMainMenu = false;
            this.MenuFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.MenuFile_ButtonItem_Download,
            this.MenuFile_ButtonItem_Delete});
            this.MenuFile.Location = new System.Drawing.Point(0, 0);
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(581, 34);
            this.MenuFile.TabIndex = 2;
            this.MenuFile.Text = "File menu";
            // 
            // MenuFile_ButtonItem_Download
            // 
            this.MenuFile_ButtonItem_Download.AutoToolTip = true;
            this.MenuFile_ButtonItem_Download.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.MenuFile_ButtonItem_Download.Image = Properties.Resources.Download_01_24x24;
            this.MenuFile_ButtonItem_Download.Name = "MenuFile_ButtonItem_Download";
            this.MenuFile_ButtonItem_Download.Text = "";
            this.MenuFile_ButtonItem_Download.ToolTipText = "Download this File";
            this.MenuFile_ButtonItem_Download.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuFile_ButtonItem_Download.Click += new System.EventHandler(MenuFile_ButtonItem_Download_Click);
            // 
            // MenuFile_ButtonItem_Delete
            // 
            this.MenuFile_ButtonItem_Delete.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.MenuFile_ButtonItem_Delete.Image = Properties.Resources.Delete_01_24x24;
            this.MenuFile_ButtonItem_Delete.Name = "MenuFile_ButtonItem_Delete";
            this.MenuFile_ButtonItem_Delete.Text = "";
            this.MenuFile_ButtonItem_Delete.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.MenuFile_ButtonItem_Delete.Click += new System.EventHandler(this.MenuFile_ButtonItem_Delete_Click);
            // 
            // documentTabStrip3
            // 
            this.documentTabStrip3.CausesValidation = false;
            this.documentTabStrip3.Controls.Add(this.PanelMainDock_DocumentContainer_WindowQueues);
            this.documentTabStrip3.Location = new System.Drawing.Point(0, 251);
            this.documentTabStrip3.Name = "documentTabStrip3";
            this.documentTabStrip3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip3.SelectedIndex = 0;
            this.documentTabStrip3.Size = new System.Drawing.Size(593, 138);
            this.documentTabStrip3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1747573F, -0.1402878F);
            this.documentTabStrip3.SizeInfo.SplitterCorrection = new System.Drawing.Size(108, -70);
            this.documentTabStrip3.TabIndex = 1;
            this.documentTabStrip3.TabStop = false;
            this.documentTabStrip3.TabStripVisible = false;
            // 
            // PanelMainDock_DocumentContainer_WindowQueues
            // 
            this.PanelMainDock_DocumentContainer_WindowQueues.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.CloseAndDispose;
            this.PanelMainDock_DocumentContainer_WindowQueues.Controls.Add(this.TabControl);
            this.PanelMainDock_DocumentContainer_WindowQueues.Location = new System.Drawing.Point(6, 6);
            this.PanelMainDock_DocumentContainer_WindowQueues.Name = "PanelMainDock_DocumentContainer_WindowQueues";
            this.PanelMainDock_DocumentContainer_WindowQueues.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.PanelMainDock_DocumentContainer_WindowQueues.Size = new System.Drawing.Size(581, 126);
            this.PanelMainDock_DocumentContainer_WindowQueues.Text = "Queue";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabControlPageLog);
            this.TabControl.Controls.Add(this.TabControlPageQueue);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedPage = this.TabControlPageLog;
            ((Telerik.WinControls.UI.RadPageViewStripElement)this.TabControl.GetChildAt(0)).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            this.TabControl.Size = new System.Drawing.Size(581, 126);
            this.TabControl.TabIndex = 0;
            this.TabControl.Text = "radPageView1";
            // 
            // TabControlPageLog
            // 
            this.TabControlPageLog.AutoScroll = true;
            this.TabControlPageLog.Controls.Add(this.RadTextLog);
            this.TabControlPageLog.Location = new System.Drawing.Point(10, 37);
            this.TabControlPageLog.Name = "TabControlPageLog";
            this.TabControlPageLog.Size = new System.Drawing.Size(560, 78);
            this.TabControlPageLog.Text = "Log";
            // 
            // RadTextLog
            // 
            this.RadTextLog.Font = new System.Drawing.Font("Segoe UI Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadTextLog.Location = new System.Drawing.Point(0, 0);
            this.RadTextLog.Name = "RadTextLog";
            this.RadTextLog.Size = new System.Drawing.Size(2, 2);
            this.RadTextLog.TabIndex = 0;
            this.RadTextLog.TextWrap = false;
            // 
            // TabControlPageQueue
            // 
            this.TabControlPageQueue.Controls.Add(this.GridQueues);
            this.TabControlPageQueue.Location = new System.Drawing.Point(10, 37);
            this.TabControlPageQueue.Name = "TabControlPageQueue";
            this.TabControlPageQueue.Size = new System.Drawing.Size(560, 78);
            this.TabControlPageQueue.Text = "Queue";
            // 
            // GridQueues
            // 
            this.GridQueues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.GridQueues.Cursor = System.Windows.Forms.Cursors.Default;
            this.GridQueues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridQueues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.GridQueues.ForeColor = System.Drawing.Color.Black;
            this.GridQueues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GridQueues.Location = new System.Drawing.Point(0, 0);
            this.GridQueues.MasterTemplate.AllowAddNewRow = false;
            this.GridQueues.MasterTemplate.AllowCellContextMenu = false;
            this.GridQueues.MasterTemplate.AllowColumnChooser = false;
            this.GridQueues.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.GridQueues.MasterTemplate.AllowColumnReorder = false;
            this.GridQueues.MasterTemplate.AllowDeleteRow = false;
            this.GridQueues.MasterTemplate.AllowDragToGroup = false;
            this.GridQueues.MasterTemplate.AllowEditRow = false;
            this.GridQueues.MasterTemplate.AllowRowResize = false;
            this.GridQueues.MasterTemplate.AutoGenerateColumns = false;
            this.GridQueues.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            DataGridViewColumnQueueTask.FieldName = "TaskType";
            DataGridViewColumnQueueTask.HeaderText = "Operation";
            DataGridViewColumnQueueTask.IsAutoGenerated = true;
            DataGridViewColumnQueueTask.MinWidth = 100;
            DataGridViewColumnQueueTask.Name = "TaskType";
            DataGridViewColumnQueueTask.ReadOnly = true;
            DataGridViewColumnQueueTask.Width = 108;
            DataGridViewColumnQueueDescription.DisableHTMLRendering = false;
            DataGridViewColumnQueueDescription.FieldName = "Description";
            DataGridViewColumnQueueDescription.HeaderText = "Description";
            DataGridViewColumnQueueDescription.IsAutoGenerated = true;
            DataGridViewColumnQueueDescription.MinWidth = 200;
            DataGridViewColumnQueueDescription.Name = "Description";
            DataGridViewColumnQueueDescription.ReadOnly = true;
            DataGridViewColumnQueueDescription.Width = 200;
            DataGridViewColumnQueueProgress.DataType = typeof(int);
            DataGridViewColumnQueueProgress.FieldName = "ProgressPercentage";
            DataGridViewColumnQueueProgress.HeaderText = "Progress %";
            DataGridViewColumnQueueProgress.IsAutoGenerated = true;
            DataGridViewColumnQueueProgress.MinWidth = 100;
            DataGridViewColumnQueueProgress.Name = "ProgressPercentage";
            DataGridViewColumnQueueProgress.ReadOnly = true;
            DataGridViewColumnQueueProgress.Width = 108;
            DataGridViewColumnQueueStatus.FieldName = "Status";
            DataGridViewColumnQueueStatus.HeaderText = "Status";
            DataGridViewColumnQueueStatus.IsAutoGenerated = true;
            DataGridViewColumnQueueStatus.MinWidth = 100;
            DataGridViewColumnQueueStatus.Name = "Status";
            DataGridViewColumnQueueStatus.ReadOnly = true;
            DataGridViewColumnQueueStatus.Width = 146;
            this.GridQueues.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            DataGridViewColumnQueueTask,
            DataGridViewColumnQueueDescription,
            DataGridViewColumnQueueProgress,
            DataGridViewColumnQueueStatus});
            this.GridQueues.MasterTemplate.DataSource = this.taskQueuesBindingSource;
            this.GridQueues.MasterTemplate.EnableAlternatingRowColor = true;
            this.GridQueues.MasterTemplate.EnableGrouping = false;
            this.GridQueues.MasterTemplate.EnableSorting = false;
            this.GridQueues.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridQueues.Name = "GridQueues";
            this.GridQueues.ReadOnly = true;
            this.GridQueues.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GridQueues.ShowGroupPanel = false;
            this.GridQueues.Size = new System.Drawing.Size(560, 78);
            this.GridQueues.TabIndex = 2;
            this.GridQueues.CreateCell += new Telerik.WinControls.UI.GridViewCreateCellEventHandler(this.GridQueues_CreateCell);
            // 
            // taskQueuesBindingSource
            // 
            this.taskQueuesBindingSource.DataSource = typeof(Cyrivik.Dropbox.Support.TaskQueues);
            // 
            // FolderBrowserDialogMain
            // 
            this.FolderBrowserDialogMain.Description = "Chose a folder to download the file(s) to...";
            // 
            // RadContextMenuTreeRoot
            // 
            this.RadContextMenuTreeRoot.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadContextMenuTreeRoot_Header01,
            this.RadContextMenuTreeRoot_Refresh,
            this.RadContextMenuTreeRoot_Add,
            this.RadContextMenuTreeRoot_Download,
            this.RadContextMenuTreeRoot_Shortcut,
            this.RadContextMenuTreeRoot_Header02,
            this.RadContextMenuTreeRoot_Upload_File,
            this.RadContextMenuTreeRoot_Upload_Folder});
            // 
            // RadContextMenuTreeRoot_Header01
            // 
            this.RadContextMenuTreeRoot_Header01.AccessibleDescription = "Actions";
            this.RadContextMenuTreeRoot_Header01.AccessibleName = "Actions";
            this.RadContextMenuTreeRoot_Header01.Name = "RadContextMenuTreeRoot_Header01";
            this.RadContextMenuTreeRoot_Header01.Text = "Space Actions";
            this.RadContextMenuTreeRoot_Header01.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeRoot_Refresh
            // 
            this.RadContextMenuTreeRoot_Refresh.AccessibleDescription = "Refresh";
            this.RadContextMenuTreeRoot_Refresh.AccessibleName = "Refresh";
            this.RadContextMenuTreeRoot_Refresh.Image = Properties.Resources.Refresh_01_24x24;
            this.RadContextMenuTreeRoot_Refresh.Name = "RadContextMenuTreeRoot_Refresh";
            this.RadContextMenuTreeRoot_Refresh.Text = "Refresh";
            this.RadContextMenuTreeRoot_Refresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Refresh.Click += new System.EventHandler(RadContextMenuTreeRoot_Refresh_Click);
            // 
            // RadContextMenuTreeRoot_Add
            // 
            this.RadContextMenuTreeRoot_Add.AccessibleDescription = "Add Folder";
            this.RadContextMenuTreeRoot_Add.AccessibleName = "Add Folder";
            this.RadContextMenuTreeRoot_Add.Image = Properties.Resources.CreateFolder_01_24x24;
            this.RadContextMenuTreeRoot_Add.Name = "RadContextMenuTreeRoot_Add";
            this.RadContextMenuTreeRoot_Add.Text = "Add Folder";
            this.RadContextMenuTreeRoot_Add.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Add.Click += new System.EventHandler(RadContextMenuTreeRoot_Add_Click);
            // 
            // RadContextMenuTreeRoot_Download
            // 
            this.RadContextMenuTreeRoot_Download.AccessibleDescription = "Download";
            this.RadContextMenuTreeRoot_Download.AccessibleName = "Download";
            this.RadContextMenuTreeRoot_Download.Image = Properties.Resources.Download_01_24x24;
            this.RadContextMenuTreeRoot_Download.Name = "RadContextMenuTreeRoot_Download";
            this.RadContextMenuTreeRoot_Download.Text = "Download";
            this.RadContextMenuTreeRoot_Download.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Download.Click += new System.EventHandler(RadContextMenuTreeRoot_Download_Click);
            // 
            // RadContextMenuTreeRoot_Shortcut
            // 
            this.RadContextMenuTreeRoot_Shortcut.AccessibleDescription = "Create Shortcut";
            this.RadContextMenuTreeRoot_Shortcut.AccessibleName = "Create Shortcut";
            this.RadContextMenuTreeRoot_Shortcut.Image = Properties.Resources.Application_Icon_Upload_24x24;
            this.RadContextMenuTreeRoot_Shortcut.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadContextMenuTreeRoot_Shortcut_Desktop,
            this.RadContextMenuTreeRoot_Shortcut_SendTo});
            this.RadContextMenuTreeRoot_Shortcut.Name = "RadContextMenuTreeRoot_Shortcut";
            this.RadContextMenuTreeRoot_Shortcut.Text = "Create Shortcut";
            this.RadContextMenuTreeRoot_Shortcut.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeRoot_Shortcut_Desktop
            // 
            this.RadContextMenuTreeRoot_Shortcut_Desktop.AccessibleDescription = "Desktop";
            this.RadContextMenuTreeRoot_Shortcut_Desktop.AccessibleName = "Desktop";
            this.RadContextMenuTreeRoot_Shortcut_Desktop.Image = Properties.Resources.Desktop_01_24x24;
            this.RadContextMenuTreeRoot_Shortcut_Desktop.Name = "RadContextMenuTreeRoot_Shortcut_Desktop";
            this.RadContextMenuTreeRoot_Shortcut_Desktop.Text = "Desktop";
            this.RadContextMenuTreeRoot_Shortcut_Desktop.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Shortcut_Desktop.Click += new System.EventHandler(RadContextMenuTreeRoot_Shortcut_Desktop_Click);
            // 
            // RadContextMenuTreeRoot_Shortcut_SendTo
            // 
            this.RadContextMenuTreeRoot_Shortcut_SendTo.AccessibleDescription = "SendTo";
            this.RadContextMenuTreeRoot_Shortcut_SendTo.AccessibleName = "SendTo";
            this.RadContextMenuTreeRoot_Shortcut_SendTo.Image = Properties.Resources.SendTo_01_24x24;
            this.RadContextMenuTreeRoot_Shortcut_SendTo.Name = "RadContextMenuTreeRoot_Shortcut_SendTo";
            this.RadContextMenuTreeRoot_Shortcut_SendTo.Text = "SendTo";
            this.RadContextMenuTreeRoot_Shortcut_SendTo.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Shortcut_SendTo.Click += new System.EventHandler(RadContextMenuTreeRoot_Shortcut_SendTo_Click);
            // 
            // RadContextMenuTreeRoot_Header02
            // 
            this.RadContextMenuTreeRoot_Header02.AccessibleDescription = "Upload Manager";
            this.RadContextMenuTreeRoot_Header02.AccessibleName = "Upload Manager";
            this.RadContextMenuTreeRoot_Header02.Name = "RadContextMenuTreeRoot_Header02";
            this.RadContextMenuTreeRoot_Header02.Text = "Upload Manager";
            this.RadContextMenuTreeRoot_Header02.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeRoot_Upload_File
            // 
            this.RadContextMenuTreeRoot_Upload_File.AccessibleDescription = "File";
            this.RadContextMenuTreeRoot_Upload_File.AccessibleName = "File";
            this.RadContextMenuTreeRoot_Upload_File.Image = Properties.Resources.Upload_01_24x24;
            this.RadContextMenuTreeRoot_Upload_File.Name = "RadContextMenuTreeRoot_Upload_File";
            this.RadContextMenuTreeRoot_Upload_File.Text = "File";
            this.RadContextMenuTreeRoot_Upload_File.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Upload_File.Click += new System.EventHandler(RadContextMenuTreeRoot_Upload_File_Click);
            // 
            // RadContextMenuTreeRoot_Upload_Folder
            // 
            this.RadContextMenuTreeRoot_Upload_Folder.AccessibleDescription = "Folder";
            this.RadContextMenuTreeRoot_Upload_Folder.AccessibleName = "Folder";
            this.RadContextMenuTreeRoot_Upload_Folder.Image = Properties.Resources.Upload_01_24x24;
            this.RadContextMenuTreeRoot_Upload_Folder.Name = "RadContextMenuTreeRoot_Upload_Folder";
            this.RadContextMenuTreeRoot_Upload_Folder.Text = "Folder";
            this.RadContextMenuTreeRoot_Upload_Folder.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeRoot_Upload_Folder.Click += new System.EventHandler(RadContextMenuTreeRoot_Upload_Folder_Click);
            // 
            // RadContextMenuTreeFolder
            // 
            this.RadContextMenuTreeFolder.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadContextMenuTreeFolder_Header01,
            this.RadContextMenuTreeFolder_Refresh,
            this.RadContextMenuTreeFolder_Rename,
            this.RadContextMenuTreeFolder_Add,
            this.RadContextMenuTreeFolder_Delete,
            this.RadContextMenuTreeFolder_Download,
            this.RadContextMenuTreeFolder_Shortcut,
            this.RadContextMenuTreeFolder_Header02,
            this.RadContextMenuTreeFolder_Upload_File,
            this.RadContextMenuTreeFolder_Upload_Folder});
            // 
            // RadContextMenuTreeFolder_Header01
            // 
            this.RadContextMenuTreeFolder_Header01.AccessibleDescription = "Folder Actions";
            this.RadContextMenuTreeFolder_Header01.AccessibleName = "Folder Actions";
            this.RadContextMenuTreeFolder_Header01.Name = "RadContextMenuTreeFolder_Header01";
            this.RadContextMenuTreeFolder_Header01.Text = "Folder Actions";
            this.RadContextMenuTreeFolder_Header01.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeFolder_Refresh
            // 
            this.RadContextMenuTreeFolder_Refresh.AccessibleDescription = "Refresh";
            this.RadContextMenuTreeFolder_Refresh.AccessibleName = "Refresh";
            this.RadContextMenuTreeFolder_Refresh.Image = Properties.Resources.Refresh_01_24x24;
            this.RadContextMenuTreeFolder_Refresh.Name = "RadContextMenuTreeFolder_Refresh";
            this.RadContextMenuTreeFolder_Refresh.Text = "Refresh";
            this.RadContextMenuTreeFolder_Refresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Refresh.Click += new System.EventHandler(RadContextMenuTreeFolder_Refresh_Click);
            // 
            // RadContextMenuTreeFolder_Rename
            // 
            this.RadContextMenuTreeFolder_Rename.AccessibleDescription = "Rename";
            this.RadContextMenuTreeFolder_Rename.AccessibleName = "Rename";
            this.RadContextMenuTreeFolder_Rename.Image = Properties.Resources.Rename_01_24x24;
            this.RadContextMenuTreeFolder_Rename.Name = "RadContextMenuTreeFolder_Rename";
            this.RadContextMenuTreeFolder_Rename.Text = "Rename";
            this.RadContextMenuTreeFolder_Rename.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Rename.Click += new System.EventHandler(RadContextMenuTreeFolder_Rename_Click);
            // 
            // RadContextMenuTreeFolder_Add
            // 
            this.RadContextMenuTreeFolder_Add.AccessibleDescription = "Add Folder";
            this.RadContextMenuTreeFolder_Add.AccessibleName = "Add Folder";
            this.RadContextMenuTreeFolder_Add.Image = Properties.Resources.CreateFolder_01_24x24;
            this.RadContextMenuTreeFolder_Add.Name = "RadContextMenuTreeFolder_Add";
            this.RadContextMenuTreeFolder_Add.Text = "Add Folder";
            this.RadContextMenuTreeFolder_Add.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Add.Click += new System.EventHandler(RadContextMenuTreeFolder_Add_Click);
            // 
            // RadContextMenuTreeFolder_Delete
            // 
            this.RadContextMenuTreeFolder_Delete.AccessibleDescription = "Delete";
            this.RadContextMenuTreeFolder_Delete.AccessibleName = "Delete";
            this.RadContextMenuTreeFolder_Delete.Image = Properties.Resources.Delete_01_24x24;
            this.RadContextMenuTreeFolder_Delete.Name = "RadContextMenuTreeFolder_Delete";
            this.RadContextMenuTreeFolder_Delete.Text = "Delete";
            this.RadContextMenuTreeFolder_Delete.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Delete.Click += new System.EventHandler(RadContextMenuTreeFolder_Delete_Click);
            // 
            // RadContextMenuTreeFolder_Download
            // 
            this.RadContextMenuTreeFolder_Download.AccessibleDescription = "Download";
            this.RadContextMenuTreeFolder_Download.AccessibleName = "Download";
            this.RadContextMenuTreeFolder_Download.Image = Properties.Resources.Download_01_24x24;
            this.RadContextMenuTreeFolder_Download.Name = "RadContextMenuTreeFolder_Download";
            this.RadContextMenuTreeFolder_Download.Text = "Download";
            this.RadContextMenuTreeFolder_Download.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Download.Click += new System.EventHandler(RadContextMenuTreeFolder_Download_Click);
            // 
            // RadContextMenuTreeFolder_Shortcut
            // 
            this.RadContextMenuTreeFolder_Shortcut.AccessibleDescription = "Create Shortcut";
            this.RadContextMenuTreeFolder_Shortcut.AccessibleName = "Create Shortcut";
            this.RadContextMenuTreeFolder_Shortcut.Image = Properties.Resources.Application_Icon_Upload_24x24;
            this.RadContextMenuTreeFolder_Shortcut.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadContextMenuTreeFolder_Shortcut_Desktop,
            this.RadContextMenuTreeFolder_Shortcut_SendTo});
            this.RadContextMenuTreeFolder_Shortcut.Name = "RadContextMenuTreeFolder_Shortcut";
            this.RadContextMenuTreeFolder_Shortcut.Text = "Create Shortcut";
            this.RadContextMenuTreeFolder_Shortcut.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeFolder_Shortcut_Desktop
            // 
            this.RadContextMenuTreeFolder_Shortcut_Desktop.AccessibleDescription = "Desktop";
            this.RadContextMenuTreeFolder_Shortcut_Desktop.AccessibleName = "Desktop";
            this.RadContextMenuTreeFolder_Shortcut_Desktop.Image = Properties.Resources.Desktop_01_24x24;
            this.RadContextMenuTreeFolder_Shortcut_Desktop.Name = "RadContextMenuTreeFolder_Shortcut_Desktop";
            this.RadContextMenuTreeFolder_Shortcut_Desktop.Text = "Desktop";
            this.RadContextMenuTreeFolder_Shortcut_Desktop.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Shortcut_Desktop.Click += new System.EventHandler(RadContextMenuTreeFolder_Shortcut_Desktop_Click);
            // 
            // RadContextMenuTreeFolder_Shortcut_SendTo
            // 
            this.RadContextMenuTreeFolder_Shortcut_SendTo.AccessibleDescription = "SendTo";
            this.RadContextMenuTreeFolder_Shortcut_SendTo.AccessibleName = "SendTo";
            this.RadContextMenuTreeFolder_Shortcut_SendTo.Image = Properties.Resources.SendTo_01_24x24;
            this.RadContextMenuTreeFolder_Shortcut_SendTo.Name = "RadContextMenuTreeFolder_Shortcut_SendTo";
            this.RadContextMenuTreeFolder_Shortcut_SendTo.Text = "SendTo";
            this.RadContextMenuTreeFolder_Shortcut_SendTo.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Shortcut_SendTo.Click += new System.EventHandler(RadContextMenuTreeFolder_Shortcut_SendTo_Click);
            // 
            // RadContextMenuTreeFolder_Header02
            // 
            this.RadContextMenuTreeFolder_Header02.AccessibleDescription = "Upload Manager";
            this.RadContextMenuTreeFolder_Header02.AccessibleName = "Upload Manager";
            this.RadContextMenuTreeFolder_Header02.Name = "RadContextMenuTreeFolder_Header02";
            this.RadContextMenuTreeFolder_Header02.Text = "Upload Manager";
            this.RadContextMenuTreeFolder_Header02.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // RadContextMenuTreeFolder_Upload_File
            // 
            this.RadContextMenuTreeFolder_Upload_File.AccessibleDescription = "File";
            this.RadContextMenuTreeFolder_Upload_File.AccessibleName = "File";
            this.RadContextMenuTreeFolder_Upload_File.Image = Properties.Resources.Upload_01_24x24;
            this.RadContextMenuTreeFolder_Upload_File.Name = "RadContextMenuTreeFolder_Upload_File";
            this.RadContextMenuTreeFolder_Upload_File.Text = "File";
            this.RadContextMenuTreeFolder_Upload_File.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Upload_File.Click += new System.EventHandler(RadContextMenuTreeFolder_Upload_File_Click);
            // 
            // RadContextMenuTreeFolder_Upload_Folder
            // 
            this.RadContextMenuTreeFolder_Upload_Folder.AccessibleDescription = "Folder";
            this.RadContextMenuTreeFolder_Upload_Folder.AccessibleName = "Folder";
            this.RadContextMenuTreeFolder_Upload_Folder.Image = Properties.Resources.Upload_01_24x24;
            this.RadContextMenuTreeFolder_Upload_Folder.Name = "RadContextMenuTreeFolder_Upload_Folder";
            this.RadContextMenuTreeFolder_Upload_Folder.Text = "Folder";
            this.RadContextMenuTreeFolder_Upload_Folder.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.RadContextMenuTreeFolder_Upload_Folder.Click += new System.EventHandler(RadContextMenuTreeFolder_Upload_Folder_Click);
            // 
            // MenuMain
            // 
            this.MenuMain.Controls.Add(this.radLabel1);
            this.MenuMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.MenuMain_ItemApplication,
            this.MenuMain_ItemAbout});
            this.MenuMain.Location = new System.Drawing.Point(0, 0);
            this.MenuMain.Name = "MenuMain";
            this.MenuMain.Size = new System.Drawing.Size(867, 20);
            this.MenuMain.TabIndex = 1;
            this.MenuMain.Text = "radMenu1";
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.DarkGray;
            this.radLabel1.Location = new System.Drawing.Point(124, 3);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(196, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "(Right click folders or files for options)";
            // 
            // LaunchPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 443);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.MenuMain);
            this.Controls.Add(this.StatusStripMain);
            this.Name = "LaunchPad";
            this.RootElement.ApplyShapeToControl = true;
            this.Tag = "Dropbox";
            this.Text = "Base Form | Cyrivik";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LaunchPad_Load);
            ((System.ComponentModel.ISupportInitialize)this.StatusStripMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelMain).EndInit();
            this.PanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock).EndInit();
            this.PanelMainDock.ResumeLayout(false);
            this.PanelMainDock_DocumentContainer_WindowTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.TreeViewSpaces).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelFolderInfo).EndInit();
            this.PanelFolderInfo.ResumeLayout(false);
            this.PanelFolderInfoLayout.ResumeLayout(false);
            this.PanelFolderInfoLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_01).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_02).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_03).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Label_Info_04).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock_DocumentContainer).EndInit();
            this.PanelMainDock_DocumentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip2).EndInit();
            this.documentTabStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.PanelMainDock_SplitContainer01).EndInit();
            this.PanelMainDock_SplitContainer01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip1).EndInit();
            this.documentTabStrip1.ResumeLayout(false);
            this.PanelMainDock_DocumentContainer_WindowInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.GridFiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridFileObjectsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.LabelNav).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PanelFSOControlGrid).EndInit();
            this.PanelFSOControlGrid.ResumeLayout(false);
            this.PanelFSOControlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.MenuFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.documentTabStrip3).EndInit();
            this.documentTabStrip3.ResumeLayout(false);
            this.PanelMainDock_DocumentContainer_WindowQueues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.TabControl).EndInit();
            this.TabControl.ResumeLayout(false);
            this.TabControlPageLog.ResumeLayout(false);
            this.TabControlPageLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadTextLog).EndInit();
            this.TabControlPageQueue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.GridQueues).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.taskQueuesBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.MenuMain).EndInit();
            this.MenuMain.ResumeLayout(false);
            this.MenuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.radLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal Telerik.WinControls.UI.RadStatusStrip StatusStripMain;
        internal Telerik.WinControls.UI.RadLabelElement StatusStripMain_ElementLabelLogin;
        internal Telerik.WinControls.UI.RadLabelElement StatusStripMain_ElementLabelSpring;
        internal Telerik.WinControls.UI.RadLabelElement StatusStripMain_ElementLabelTasksCount;
        internal Telerik.WinControls.UI.CommandBarSeparator StatusStripMain_CommandBarSeparator01;
        internal Telerik.WinControls.UI.RadLabelElement StatusStripMain_ElementLabelStatus;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemApplication;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemApplication_LogOff;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemApplication_Exit;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemApplication_ManageWatches;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemAbout;
        internal Telerik.WinControls.UI.RadMenuItem MenuMain_ItemAbout_About;
        internal Telerik.WinControls.UI.RadPanel PanelMain;
        internal Telerik.WinControls.UI.Docking.RadDock PanelMainDock;
        internal Telerik.WinControls.UI.Docking.DocumentWindow PanelMainDock_DocumentContainer_WindowTree;
        internal Telerik.WinControls.UI.RadTreeView TreeViewSpaces;
        internal Telerik.WinControls.UI.Docking.DocumentContainer PanelMainDock_DocumentContainer;
        internal Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        internal Telerik.WinControls.UI.Docking.DocumentWindow PanelMainDock_DocumentContainer_WindowInformation;
        internal Telerik.WinControls.UI.RadGridView GridFiles;
        internal Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip2;
        internal Telerik.WinControls.UI.RadSplitContainer PanelMainDock_SplitContainer01;
        internal Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip3;
        internal Telerik.WinControls.UI.Docking.DocumentWindow PanelMainDock_DocumentContainer_WindowQueues;
        internal Telerik.WinControls.UI.RadGridView GridQueues;
        internal Telerik.WinControls.UI.RadMenu MenuFile;
        internal Telerik.WinControls.UI.RadMenuButtonItem MenuFile_ButtonItem_Download;
        internal Telerik.WinControls.UI.RadMenuButtonItem MenuFile_ButtonItem_Delete;
        internal Telerik.WinControls.UI.RadPageView TabControl;
        internal Telerik.WinControls.UI.RadPageViewPage TabControlPageLog;
        internal Telerik.WinControls.UI.RadPageViewPage TabControlPageQueue;
        internal Telerik.WinControls.UI.RadLabel RadTextLog;
        internal Telerik.WinControls.UI.RadContextMenu RadContextMenuTreeRoot;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Refresh;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Add;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Download;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Shortcut;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Upload_File;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Upload_Folder;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Shortcut_Desktop;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeRoot_Shortcut_SendTo;
        internal Telerik.WinControls.UI.RadMenuHeaderItem RadContextMenuTreeRoot_Header01;
        internal Telerik.WinControls.UI.RadMenuHeaderItem RadContextMenuTreeRoot_Header02;
        internal FolderBrowserDialog FolderBrowserDialogMain;
        internal Telerik.WinControls.UI.RadContextMenu RadContextMenuTreeFolder;
        internal Telerik.WinControls.UI.RadMenuHeaderItem RadContextMenuTreeFolder_Header01;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Refresh;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Rename;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Add;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Delete;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Download;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Shortcut;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Shortcut_Desktop;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Shortcut_SendTo;
        internal Telerik.WinControls.UI.RadMenuHeaderItem RadContextMenuTreeFolder_Header02;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Upload_File;
        internal Telerik.WinControls.UI.RadMenuItem RadContextMenuTreeFolder_Upload_Folder;
        internal OpenFileDialog OpenFileDialogMain;
        internal SaveFileDialog SaveFileDialogMain;
        internal Telerik.WinControls.UI.RadContextMenuManager RadContextMenuManagerMain;
        internal Telerik.WinControls.UI.RadMenu MenuMain;
        internal Telerik.WinControls.UI.RadPanel PanelFolderInfo;
        internal Telerik.WinControls.UI.RadLabel Label_Info_01;
        internal Telerik.WinControls.UI.RadLabel Label_Info_02;
        internal Telerik.WinControls.UI.RadLabel Label_Info_03;
        internal Telerik.WinControls.UI.RadLabel Label_Info_04;
        internal Telerik.WinControls.UI.RadLabel LabelNav;
        internal FlowLayoutPanel PanelFolderInfoLayout;
        internal Telerik.WinControls.UI.RadLabel radLabel1;
        internal BindingSource gridFileObjectsBindingSource;
        internal BindingSource taskQueuesBindingSource;
        internal Telerik.WinControls.UI.RadPanel PanelFSOControlGrid;
    }
}
