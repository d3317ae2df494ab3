namespace EDS
{
    partial class frmMainGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            _edsLoader.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("EDS Object", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Sub EDS Objects", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Mapping Object", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Mapping Sub Obgects", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainGUI));
            this.splitView = new System.Windows.Forms.SplitContainer();
            this.trvObjects = new System.Windows.Forms.TreeView();
            this.splitObjView = new System.Windows.Forms.SplitContainer();
            this.lstObjDetails = new System.Windows.Forms.ListView();
            this.colSubIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colObject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDataType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDefValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colLowLimit = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colHighLimit = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.coPDOmapping = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAccess = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colValueMeaning = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.popFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnFindAgain = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stripStatus = new System.Windows.Forms.StatusStrip();
            this.stripFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeNodes = new System.Windows.Forms.ImageList(this.components);
            this.stripFilterNotifier = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAttr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnDevInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileTimer = new System.Windows.Forms.Timer(this.components);
            this.splitView.Panel1.SuspendLayout();
            this.splitView.Panel2.SuspendLayout();
            this.splitView.SuspendLayout();
            this.splitObjView.Panel1.SuspendLayout();
            this.splitObjView.Panel2.SuspendLayout();
            this.splitObjView.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.stripStatus.SuspendLayout();
            this.contextMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitView
            // 
            this.splitView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitView.Location = new System.Drawing.Point(0, 27);
            this.splitView.Name = "splitView";
            // 
            // splitView.Panel1
            // 
            this.splitView.Panel1.Controls.Add(this.trvObjects);
            // 
            // splitView.Panel2
            // 
            this.splitView.Panel2.Controls.Add(this.splitObjView);
            this.splitView.Size = new System.Drawing.Size(873, 427);
            this.splitView.SplitterDistance = 245;
            this.splitView.TabIndex = 0;
            // 
            // trvObjects
            // 
            this.trvObjects.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvObjects.HideSelection = false;
            this.trvObjects.ImageIndex = 0;
            this.trvObjects.ImageList = this.treeNodes;
            this.trvObjects.Location = new System.Drawing.Point(0, 0);
            this.trvObjects.Name = "trvObjects";
            this.trvObjects.SelectedImageIndex = 0;
            this.trvObjects.Size = new System.Drawing.Size(245, 427);
            this.trvObjects.TabIndex = 0;
            this.trvObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvObjects_AfterSelect);
            this.trvObjects.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvObjects_BeforeSelect);
            // 
            // splitObjView
            // 
            this.splitObjView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitObjView.Location = new System.Drawing.Point(0, 0);
            this.splitObjView.Name = "splitObjView";
            this.splitObjView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitObjView.Panel1
            // 
            this.splitObjView.Panel1.Controls.Add(this.lstObjDetails);
            // 
            // splitObjView.Panel2
            // 
            this.splitObjView.Panel2.Controls.Add(this.pnlDetails);
            this.splitObjView.Panel2MinSize = 0;
            this.splitObjView.Size = new System.Drawing.Size(624, 427);
            this.splitObjView.SplitterDistance = 300;
            this.splitObjView.TabIndex = 0;
            // 
            // lstObjDetails
            // 
            this.lstObjDetails.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstObjDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstObjDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSubIndex,
            this.colIndex,
            this.colObject,
            this.colName,
            this.colDataType,
            this.colDefValue,
            this.colLowLimit,
            this.colHighLimit,
            this.coPDOmapping,
            this.colAccess,
            this.colValueMeaning});
            this.lstObjDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstObjDetails.FullRowSelect = true;
            listViewGroup1.Header = "EDS Object";
            listViewGroup1.Name = "lvgParentGroup";
            listViewGroup2.Header = "Sub EDS Objects";
            listViewGroup2.Name = "lvgSubObjectsGroup";
            listViewGroup3.Header = "Mapping Object";
            listViewGroup3.Name = "lvgMapGroup";
            listViewGroup4.Header = "Mapping Sub Obgects";
            listViewGroup4.Name = "lvgMapSubObjects";
            this.lstObjDetails.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4});
            this.lstObjDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstObjDetails.HideSelection = false;
            this.lstObjDetails.Location = new System.Drawing.Point(0, 0);
            this.lstObjDetails.MultiSelect = false;
            this.lstObjDetails.Name = "lstObjDetails";
            this.lstObjDetails.Size = new System.Drawing.Size(624, 300);
            this.lstObjDetails.TabIndex = 0;
            this.lstObjDetails.UseCompatibleStateImageBehavior = false;
            this.lstObjDetails.View = System.Windows.Forms.View.Details;
            // 
            // colSubIndex
            // 
            this.colSubIndex.Text = "Sub Index";
            this.colSubIndex.Width = 66;
            // 
            // colIndex
            // 
            this.colIndex.Text = "Index";
            this.colIndex.Width = 58;
            // 
            // colObject
            // 
            this.colObject.Text = "Object";
            this.colObject.Width = 71;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 63;
            // 
            // colDataType
            // 
            this.colDataType.Text = "Data Type";
            this.colDataType.Width = 83;
            // 
            // colDefValue
            // 
            this.colDefValue.Text = "Default Value";
            this.colDefValue.Width = 91;
            // 
            // colLowLimit
            // 
            this.colLowLimit.Text = "Low Limit";
            // 
            // colHighLimit
            // 
            this.colHighLimit.Text = "High Limit";
            // 
            // coPDOmapping
            // 
            this.coPDOmapping.Text = "PDO Mapping";
            // 
            // colAccess
            // 
            this.colAccess.Text = "Access";
            this.colAccess.Width = 51;
            // 
            // colValueMeaning
            // 
            this.colValueMeaning.Text = "Value Details";
            this.colValueMeaning.Width = 196;
            // 
            // pnlDetails
            // 
            this.pnlDetails.AutoSize = true;
            this.pnlDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(624, 123);
            this.pnlDetails.TabIndex = 2;
            this.pnlDetails.TabStop = true;
            this.pnlDetails.MouseEnter += new System.EventHandler(this.pnlDetails_MouseEnter);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popFile,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(873, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // popFile
            // 
            this.popFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.toolStripMenuItem1,
            this.mnuExit});
            this.popFile.Name = "popFile";
            this.popFile.Size = new System.Drawing.Size(35, 20);
            this.popFile.Text = "&File";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(137, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilter,
            this.mnuFileAttr,
            this.mnuBtnDevInfo,
            this.toolStripMenuItem2,
            this.mnuBtnFind,
            this.mnuBtnFindAgain});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(136, 6);
            // 
            // mnuBtnFindAgain
            // 
            this.mnuBtnFindAgain.Name = "mnuBtnFindAgain";
            this.mnuBtnFindAgain.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuBtnFindAgain.Size = new System.Drawing.Size(139, 22);
            this.mnuBtnFindAgain.Text = "Find Next";
            this.mnuBtnFindAgain.Click += new System.EventHandler(this.mnuBtnFindAgain_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout,
            this.mnuHelp});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(114, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // stripStatus
            // 
            this.stripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripFileName,
            this.toolStripStatusLabel1,
            this.stripFilterNotifier,
            this.lblStatus});
            this.stripStatus.Location = new System.Drawing.Point(0, 457);
            this.stripStatus.Name = "stripStatus";
            this.stripStatus.Size = new System.Drawing.Size(873, 22);
            this.stripStatus.TabIndex = 1;
            this.stripStatus.Text = "statusStrip1";
            // 
            // stripFileName
            // 
            this.stripFileName.Name = "stripFileName";
            this.stripFileName.Size = new System.Drawing.Size(0, 17);
            // 
            // contextMenus
            // 
            this.contextMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDetails});
            this.contextMenus.Name = "contextMenus";
            this.contextMenus.Size = new System.Drawing.Size(107, 26);
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // treeNodes
            // 
            this.treeNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeNodes.ImageStream")));
            this.treeNodes.TransparentColor = System.Drawing.Color.Magenta;
            this.treeNodes.Images.SetKeyName(0, "folder.bmp");
            this.treeNodes.Images.SetKeyName(1, "singleObject.bmp");
            this.treeNodes.Images.SetKeyName(2, "multipleObjects.bmp");
            // 
            // stripFilterNotifier
            // 
            this.stripFilterNotifier.Image = ((System.Drawing.Image)(resources.GetObject("stripFilterNotifier.Image")));
            this.stripFilterNotifier.ImageTransparentColor = System.Drawing.Color.White;
            this.stripFilterNotifier.Name = "stripFilterNotifier";
            this.stripFilterNotifier.Size = new System.Drawing.Size(16, 16);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpen.Image")));
            this.mnuOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.mnuOpen.Size = new System.Drawing.Size(140, 22);
            this.mnuOpen.Text = "&Open";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(140, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuFilter
            // 
            this.mnuFilter.Image = ((System.Drawing.Image)(resources.GetObject("mnuFilter.Image")));
            this.mnuFilter.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuFilter.Name = "mnuFilter";
            this.mnuFilter.Size = new System.Drawing.Size(139, 22);
            this.mnuFilter.Text = "Filter";
            this.mnuFilter.Click += new System.EventHandler(this.mnuFilter_Click);
            // 
            // mnuFileAttr
            // 
            this.mnuFileAttr.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileAttr.Image")));
            this.mnuFileAttr.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuFileAttr.Name = "mnuFileAttr";
            this.mnuFileAttr.Size = new System.Drawing.Size(139, 22);
            this.mnuFileAttr.Text = "File Info";
            this.mnuFileAttr.Click += new System.EventHandler(this.mnuFileAttr_Click);
            // 
            // mnuBtnDevInfo
            // 
            this.mnuBtnDevInfo.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnDevInfo.Image")));
            this.mnuBtnDevInfo.Name = "mnuBtnDevInfo";
            this.mnuBtnDevInfo.Size = new System.Drawing.Size(139, 22);
            this.mnuBtnDevInfo.Text = "Device Info";
            this.mnuBtnDevInfo.Click += new System.EventHandler(this.mnuBtnDevInfo_Click);
            // 
            // mnuBtnFind
            // 
            this.mnuBtnFind.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnFind.Image")));
            this.mnuBtnFind.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuBtnFind.Name = "mnuBtnFind";
            this.mnuBtnFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.mnuBtnFind.Size = new System.Drawing.Size(139, 22);
            this.mnuBtnFind.Text = "&Find";
            this.mnuBtnFind.Click += new System.EventHandler(this.mnuBtnFind_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelp.Image")));
            this.mnuHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelp.Size = new System.Drawing.Size(114, 22);
            this.mnuHelp.Text = "Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuDetails
            // 
            this.mnuDetails.Image = ((System.Drawing.Image)(resources.GetObject("mnuDetails.Image")));
            this.mnuDetails.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuDetails.Name = "mnuDetails";
            this.mnuDetails.Size = new System.Drawing.Size(106, 22);
            this.mnuDetails.Text = "Details";
            // 
            // openFileTimer
            // 
            this.openFileTimer.Tick += new System.EventHandler(this.tmr_Elapsed);
            // 
            // frmMainGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 479);
            this.Controls.Add(this.stripStatus);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.splitView);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMainGUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EDS file Observer";
            this.splitView.Panel1.ResumeLayout(false);
            this.splitView.Panel2.ResumeLayout(false);
            this.splitView.ResumeLayout(false);
            this.splitObjView.Panel1.ResumeLayout(false);
            this.splitObjView.Panel2.ResumeLayout(false);
            this.splitObjView.Panel2.PerformLayout();
            this.splitObjView.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.stripStatus.ResumeLayout(false);
            this.stripStatus.PerformLayout();
            this.contextMenus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitView;
        private System.Windows.Forms.TreeView trvObjects;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.StatusStrip stripStatus;
        private System.Windows.Forms.ToolStripMenuItem popFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFilter;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripStatusLabel stripFileName;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAttr;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnDevInfo;
        private System.Windows.Forms.ToolStripStatusLabel stripFilterNotifier;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnFind;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.SplitContainer splitObjView;
        private System.Windows.Forms.ListView lstObjDetails;
        private System.Windows.Forms.ColumnHeader colSubIndex;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colObject;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDataType;
        private System.Windows.Forms.ColumnHeader colDefValue;
        private System.Windows.Forms.ColumnHeader colLowLimit;
        private System.Windows.Forms.ColumnHeader colHighLimit;
        private System.Windows.Forms.ColumnHeader coPDOmapping;
        private System.Windows.Forms.ColumnHeader colAccess;
        private System.Windows.Forms.ColumnHeader colValueMeaning;
        private System.Windows.Forms.ToolStripMenuItem mnuDetails;
        private System.Windows.Forms.ContextMenuStrip contextMenus;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnFindAgain;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ImageList treeNodes;
        private System.Windows.Forms.Timer openFileTimer;
    }
}
