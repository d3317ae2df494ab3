/*
 * Main window of a viewer for EDS files. It loads a file through clsEdsLoader and lists the file's
 * objects in a tree under three fixed root nodes, choosing the root with clsCANopenAddressMap from
 * each object's address. The selected object's sub-objects and mapping object appear in a grouped
 * list, with an optional details image below it. A file is opened through prvHandleOpenEdsFile,
 * either from the Open menu or once from a timer when the constructor receives a file name; that
 * method stores the attributes and the loader's filter, then rebuilds the tree with
 * prvDisplayObjects. Tree selection runs through BeforeSelect, which cancels selections that would
 * not change what is shown, and AfterSelect, which fills the list; both share _nodeToDisplay with
 * the find-next command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace EDS
{
    public partial class frmMainGUI : Form
    {
        const string HELP_FILE_NAME = "EdsHelp.chm";
        /// <summary>
        /// Keys of the three root tree nodes. Every tree lookup uses them, so the roots must keep
        /// these keys and must never be removed; prvClearGUI clears only their children.
        /// </summary>
        const string TREE_KEY_COMM_PROF = "0";
        const string TREE_KEY_MANU_PROF = "1";
        const string TREE_KEY_STND_PROF = "2";
        const string TREE_NODE_NAME_COMM_PROF = "Communication Profile Area";
        const string TREE_NODE_NAME_MANU_PROF = "Manufacturer Profile Area";
        const string TREE_NODE_NAME_STND_PROF = "Standard Profile Area";
        /// <summary>
        /// The two background colours alternate on list rows within a group, with even rows (0, 2,
        /// ...) getting ROW_COLOR and odd rows getting ROW_COLOR_ALT.
        /// </summary>
        readonly System.Drawing.Color ROW_COLOR = System.Drawing.Color.FromArgb(234, 234, 234);
        readonly System.Drawing.Color ROW_COLOR_ALT = System.Drawing.Color.Linen;
        /// <summary>
        /// The active filter. Opening a file replaces it with the loader's filter, and the filter
        /// dialog replaces it with a copy of the dialog's filter.
        /// </summary>
        clsFilter _currFilter;
        clsEdsLoader _edsLoader;
        string _fileName;
        clsIniSection _fileAttributes;
        clsIniSection _deviceAttributes;
        /// <summary>
        /// The EDS-object node (a direct child of a root) whose details are in the list. It stays
        /// null until the first selection, which lets any first selection through.
        /// </summary>
        TreeNode _nodeToDisplay;
        clsFind _findUtil;
        /// <summary>
        /// Set to true between the loader's start and finish events.
        /// </summary>
        bool _onLoad;

        public frmMainGUI(string pFileName)
        {
            InitializeComponent();
            // The window title shows the executing assembly's version number.
            this.Text = "UniEDSco " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            _currFilter = new clsFilter();
            _currFilter.EnableAll();
            _edsLoader = new clsEdsLoader();
            // Both loader events use the same parameterless delegate type, so the start and finish
            // handlers take no arguments.
            _edsLoader.OnLoadStart += new EdsLoadFinishHandler(EdsLoader_OnLoadStart);
            _edsLoader.OnLoadFinish += new EdsLoadFinishHandler(EdsLoader_OnLoadFinish);
            _findUtil = new clsFind();
            _findUtil.NoResultsFunc = new NotFoundNotifier(ShowNotFoundMsgBox);
            _fileName = "";
            stripFileName.Text = "";
            _nodeToDisplay = null;
            // Adds the roots with image index 0 (the first image in treeNodes) for both the normal
            // and the selected state.
            trvObjects.Nodes.Add(TREE_KEY_COMM_PROF, TREE_NODE_NAME_COMM_PROF, 0, 0);
            trvObjects.Nodes.Add(TREE_KEY_MANU_PROF, TREE_NODE_NAME_MANU_PROF, 0, 0);
            trvObjects.Nodes.Add(TREE_KEY_STND_PROF, TREE_NODE_NAME_STND_PROF, 0, 0);
            // _fileName is still empty here, so the file-dependent menu items start out disabled
            // even when a file name was passed; prvHandleOpenEdsFile re-enables them after
            // loading.
            prvSetMenuButtonsEnableState();
            stripFilterNotifier.Visible = !_currFilter.AllEnabled;
            splitObjView.Panel2Collapsed = true;
            // A file given at start-up is not loaded in the constructor. The WinForms timer ticks
            // from the message loop, so the load happens only once the form is running.
            if (!string.IsNullOrEmpty(pFileName))
            {
                openFileTimer.Enabled = true;
                _fileName = pFileName;
            }

        }

        private void EdsLoader_OnObjectLoad(clsEdsObject pObject)
        {
            // Objects rejected by the filter get no node at all.
            if (_currFilter.Pass(pObject))
            {
                TreeNode treeObj = null;
                // Image 2 marks objects that have sub-objects and image 1 marks single objects.
                // For example, an object with 3 sub-objects gets image 2, and one with 0 gets
                // image 1.
                int imgIndex = (pObject.NumOfSubObjects > 0) ? 2 : 1;
                treeObj = new TreeNode(pObject.SectionName + " - " + pObject.ParamName, imgIndex, imgIndex);
                treeObj.Tag = pObject;
                // An address that matches none of the three profile ranges leaves the node
                // unattached, so the object does not appear.
                if (clsCANopenAddressMap.IsCommunicationProfile(pObject.Address))
                {
                    trvObjects.Nodes[TREE_KEY_COMM_PROF].Nodes.Add(treeObj);
                    if (!trvObjects.Nodes[TREE_KEY_COMM_PROF].IsExpanded)
                    {
                        trvObjects.Nodes[TREE_KEY_COMM_PROF].Expand();
                    }
                }
                else if (clsCANopenAddressMap.IsManufacturerProfile(pObject.Address))
                {
                    if (!trvObjects.Nodes[TREE_KEY_MANU_PROF].IsExpanded)
                    {
                        trvObjects.Nodes[TREE_KEY_MANU_PROF].Expand();
                    }
                    trvObjects.Nodes[TREE_KEY_MANU_PROF].Nodes.Add(treeObj);
                }
                else if (clsCANopenAddressMap.IsStandardProfile(pObject.Address))
                {
                    if (!trvObjects.Nodes[TREE_KEY_STND_PROF].IsExpanded)
                    {
                        trvObjects.Nodes[TREE_KEY_STND_PROF].Expand();
                    }
                    trvObjects.Nodes[TREE_KEY_STND_PROF].Nodes.Add(treeObj);
                }
                // The tree repaints and pending messages are processed after each object, so the
                // tree grows visibly while the file is loading.
                trvObjects.Refresh();
                Application.DoEvents();
            }
        }

        private void EdsLoader_OnLoadStart()
        {
            // Open stays disabled until the finish handler runs, which keeps a second load from
            // starting in the middle of this one.
            stripFileName.Text = "Loading " + _fileName;
            mnuOpen.Enabled = false;
            _onLoad = true;
            prvClearGUI();
            Application.DoEvents();
        }

        private void EdsLoader_OnLoadFinish()
        {
            // Selects the first child of the first root that has any children, in root order
            // (communication, manufacturer, standard). That selection raises the select events,
            // which fill the details list.
            foreach (TreeNode node in trvObjects.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    trvObjects.SelectedNode = node.Nodes[0];
                    break;
                }
            }
            stripFilterNotifier.Visible = !_currFilter.AllEnabled;
            stripFileName.Text = _fileName;
            mnuOpen.Enabled = true;
            _onLoad = false;
        }

        private void mnuFilter_Click(object sender, EventArgs e)
        {
            this.prvFilterView();
        }

        private void prvFilterView()
        {
            using (frmFilter dlgFilter = new frmFilter(_currFilter))
            {
                if (DialogResult.OK == dlgFilter.ShowDialog())
                {
                    // If the dialog's filter compares equal to the current one, the tree is left
                    // as it is.
                    if (_currFilter == dlgFilter.Filter)
                    {
                        //no changes, nothing to reload
                        return;
                    }
                    // Stores a new clsFilter built from the dialog's filter, so the field does not
                    // point to the dialog's object after the dialog is disposed.
                    _currFilter = new clsFilter(dlgFilter.Filter);
                    // BeginUpdate and EndUpdate enclose the clear and the refill, so the tree
                    // repaints once instead of once per node.
                    trvObjects.BeginUpdate();
                    prvClearGUI();
                    prvDisplayObjects();
                    trvObjects.EndUpdate();
                }
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void prvClearGUI()
        {
            trvObjects.Nodes[TREE_KEY_COMM_PROF].Nodes.Clear();
            trvObjects.Nodes[TREE_KEY_MANU_PROF].Nodes.Clear();
            trvObjects.Nodes[TREE_KEY_STND_PROF].Nodes.Clear();
            lstObjDetails.Items.Clear();
            lstObjDetails.Refresh();
        }

        /// <summary>
        /// When the filter lets no object through, the tree stays empty; the filter indicator is
        /// updated either way.
        /// </summary>
        private void prvDisplayObjects()
        {
            // Rebuilds the tree from the loader's already-loaded objects, so the file is not
            // parsed again. Node text and image choice follow the same rules as during loading.
            List<clsEdsObject> objs = _edsLoader.GetObjectsByFilter(_currFilter);
            if (0 < objs.Count)
            {
                TreeNode treeObj = null;
                int imgIndex;
                foreach (clsEdsObject edsObj in objs)
                {
                    imgIndex = (edsObj.NumOfSubObjects > 0) ? 2 : 1;
                    treeObj = new TreeNode(edsObj.SectionName + " - " + edsObj.ParamName, imgIndex, imgIndex);
                    treeObj.Tag = edsObj;
                    if (clsCANopenAddressMap.IsCommunicationProfile(edsObj.Address))
                    {
                        trvObjects.Nodes[TREE_KEY_COMM_PROF].Nodes.Add(treeObj);
                    }
                    else if (clsCANopenAddressMap.IsManufacturerProfile(edsObj.Address))
                    {
                        trvObjects.Nodes[TREE_KEY_MANU_PROF].Nodes.Add(treeObj);
                    }
                    else if (clsCANopenAddressMap.IsStandardProfile(edsObj.Address))
                    {
                        trvObjects.Nodes[TREE_KEY_STND_PROF].Nodes.Add(treeObj);
                    }
                }
                // All three roots are expanded only after every node has been added.
                trvObjects.Nodes[TREE_KEY_COMM_PROF].Expand();
                trvObjects.Nodes[TREE_KEY_MANU_PROF].Expand();
                trvObjects.Nodes[TREE_KEY_STND_PROF].Expand();
                // Selecting the first available object here triggers the select handlers, which
                // refresh the list and the image panel for the new tree.
                foreach (TreeNode node in trvObjects.Nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        trvObjects.SelectedNode = node.Nodes[0];
                        break;
                    }
                }
            }
            stripFilterNotifier.Visible = !_currFilter.AllEnabled;
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            prvOpenEdsFile();
        }

        private void prvOpenEdsFile()
        {
            string fileName = "";
            string title = "Select an EDS file";
            string filter = "EDS files (*." + clsEdsLoader.FileExtension + ")|*." + clsEdsLoader.FileExtension;
            string lastFolder = EDS.Properties.Settings.Default.LastEdsFileFolder;
            // If no folder has been saved yet (an empty setting), the dialog starts at the user's
            // desktop.
            if (lastFolder.Length == 0)
            {
                lastFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            // fileName changes only when the user confirms the dialog; a cancel leaves nothing to
            // open.
            if (prvBrowseForFileToOpen(title, filter, lastFolder, ref fileName))
            {
                prvHandleOpenEdsFile(fileName);
            }

        }

        private void prvHandleOpenEdsFile(string pFileName)
        {
            Cursor = Cursors.WaitCursor;
            _fileName = pFileName;
            stripFileName.Text = "File Path: " + _fileName;
            // The folder is saved before loading, so the next Open dialog starts there even if
            // this file turns out to be unusable.
            EDS.Properties.Settings.Default.LastEdsFileFolder = Path.GetDirectoryName(pFileName);
            EDS.Properties.Settings.Default.Save();
            // The attributes and the filter are read from the loader after LoadFromFile returns.
            // The loader's filter replaces any filter the user chose for the previous file.
            _edsLoader.LoadFromFile(_fileName);
            _fileAttributes = _edsLoader.FileAttributes;
            _deviceAttributes = _edsLoader.DeviceAttributes;
            _currFilter = _edsLoader.Filter;
            prvSetMenuButtonsEnableState();
            prvDisplayObjects();
            Cursor = Cursors.Default;
        }

        private bool prvBrowseForFileToOpen(string pTitle, string pFilter, string pInitDir, ref string pFileName)
        {
            bool bret = false;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = pTitle;
                dlg.Filter = pFilter;
                dlg.InitialDirectory = pInitDir;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    pFileName = dlg.FileName;
                    bret = true;
                }
                // Lets the form repaint the area the dialog covered before the slower load begins.
                Application.DoEvents();
            }
            return bret;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            using (AboutEdsViewer abtEds = new AboutEdsViewer())
            {
                abtEds.ShowDialog();
            }
        }

        private void trvObjects_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // While nothing is selected, every selection is allowed.
            if (trvObjects.SelectedNode == null)
            {
                return;
            }
            // Cancelling stops AfterSelect from running, so the list is not rebuilt for a node
            // whose object is already shown.
            if (!prvIsSelectionChanged(e.Node))
            {
                e.Cancel = true;
            }
        }

        private void trvObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            prvShowSelectedEdsObjectsDetails(trvObjects.SelectedNode);
        }

        /// <summary>
        /// Decides by node depth. A root always counts as no change once something is shown. A
        /// depth-1 object node counts as a change when it is not the shown node. A depth-2 node
        /// counts as a change when its parent is not the shown node.
        /// </summary>
        private bool prvIsSelectionChanged(TreeNode pSelNode)
        {
            if (_nodeToDisplay == null)
            {
                return true;
            }
            else
            {
                if (pSelNode == null)
                {
                    return false;
                }
                else
                {
                    // Depth 2: the node is one level below an object node, so its parent is what
                    // would be displayed.
                    if ((pSelNode.Parent != null) && (pSelNode.Parent.Parent != null))
                    {
                        return (_nodeToDisplay != pSelNode.Parent);
                    }
                    else
                    {
                        if (pSelNode.Parent == null) //Branch nodes
                        {
                            return false;
                        }
                        else
                        {
                            return (_nodeToDisplay != pSelNode);
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Works out which object node to show: the parent of a depth-2 node, the first child of a
        /// root, or the node itself at depth 1. A root with no children returns early and leaves
        /// the list as it is.
        /// </summary>
        private void prvShowSelectedEdsObjectsDetails(TreeNode pSelNode)
        {
            int idx = -1;
            int subIdx = 0;
            if ((pSelNode.Parent != null) && (pSelNode.Parent.Parent != null))
            {
                _nodeToDisplay = pSelNode.Parent;
                // Remembers the depth-2 node's position so the list row with the same position is
                // selected. idx stays -1 otherwise, which never equals subIdx, so no row is
                // selected.
                idx = pSelNode.Index;
            }
            else
            {
                if (pSelNode.Parent == null) //Branch nodes
                {
                    if (pSelNode.Nodes.Count == 0) //'EDS Object' with no sub objects
                    {
                        return;
                    }
                    _nodeToDisplay = pSelNode.Nodes[0];
                }
                else
                {
                    _nodeToDisplay = pSelNode;
                }
            }
            lstObjDetails.BeginUpdate();
            this.Cursor = Cursors.WaitCursor;
            clsEdsObject eo = _nodeToDisplay.Tag as clsEdsObject;
            lstObjDetails.Items.Clear();
            ListViewItem itm;
            int rowIndex = 0;
            if (eo.NumOfSubObjects > 0)
            {
                lstObjDetails.Groups[0].Header = "EDS Object: " + eo.PropsForDisplay[0];
                // Sub-objects are read through a new clsIniFileUtil on _fileName each time, so the
                // list reflects the file on disk at the moment of selection.
                foreach (clsEdsObject subObj in eo.GetSubObjects(new clsIniFileUtil(_fileName)))
                {
                    itm = prvCreateListItemOfEdsObj(subObj);
                    itm.Group = lstObjDetails.Groups[0];
                    itm.BackColor = ((rowIndex & 1) == 0) ? ROW_COLOR : ROW_COLOR_ALT;
                    rowIndex++;
                    if (idx == subIdx)
                    {
                        itm.Selected = true;
                    }
                    lstObjDetails.Items.Add(itm);
                    subIdx++;
                }
            }
            else
            {
                lstObjDetails.Groups[0].Header = "EDS Object";
                itm = prvCreateListItemOfEdsObj(eo);
                itm.Group = lstObjDetails.Groups[0];
                lstObjDetails.Items.Add(itm);
            }
            rowIndex = 0;
            // The mapping object goes into the list group at index 1, whose header is replaced
            // here, and only when the current filter lets it pass. rowIndex was reset, so its rows
            // restart the colour alternation.
            if (_currFilter.Pass(eo.MapObject))
            {
                if (eo.MapObject.NumOfSubObjects > 0)
                {
                    lstObjDetails.Groups[1].Header = "Mapping EDS Object: " + eo.MapObject.PropsForDisplay[0];
                    foreach (clsEdsObject mapSubObj in eo.MapObject.GetSubObjects(new clsIniFileUtil(_fileName)))
                    {
                        itm = prvCreateListItemOfEdsObj(mapSubObj);
                        itm.Group = lstObjDetails.Groups[1];
                        itm.BackColor = ((rowIndex & 1) == 0) ? ROW_COLOR : ROW_COLOR_ALT;
                        rowIndex++;
                        lstObjDetails.Items.Add(itm);
                    }
                }
                else
                {
                    lstObjDetails.Groups[1].Header = "Mapping EDS Object";
                    itm = prvCreateListItemOfEdsObj(eo.MapObject);
                    itm.Group = lstObjDetails.Groups[1];
                    lstObjDetails.Items.Add(itm);
                }
            }
            // Each column is sized to its header text, not to its cell contents.
            foreach (ColumnHeader col in lstObjDetails.Columns)
            {
                col.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            lstObjDetails.EndUpdate();
            // Records whether the panel had an image before the new one was assigned. This decides
            // whether to open the panel and reset the splitter.
            bool pictureWasEmpty = (null == pnlDetails.BackgroundImage);
            pnlDetails.BackgroundImage = clsEdsObjDetailsRetriever.DetailsImageFor(eo.Address);
            if (pnlDetails.BackgroundImage != null)
            {
                if (pictureWasEmpty)
                {
                    splitObjView.Panel2Collapsed = false;
                    // The splitter is reset only when the panel was closed before, so a position
                    // the user set survives while images keep appearing. For example, a height of
                    // 427 puts the splitter at 284, giving the list about two-thirds of the space.
                    splitObjView.SplitterDistance = (splitObjView.Height * 2) / 3;
                }
                // Setting the minimum scroll size to the image's size makes the panel scroll when
                // the image is larger than the visible area.
                pnlDetails.AutoScrollMinSize = new Size(pnlDetails.BackgroundImage.Width, pnlDetails.BackgroundImage.Height);
            }
            else
            {
                // Objects with no details image collapse the panel, and the list gets the whole
                // area.
                splitObjView.Panel2Collapsed = true;
            }
            this.Cursor = Cursors.Default;
        }

        private ListViewItem prvCreateListItemOfEdsObj(clsEdsObject pEdsObj)
        {
            // Each element of PropsForDisplay becomes one cell, in column order, starting with the
            // Sub Index column.
            string[] propsArr = pEdsObj.PropsForDisplay;
            return new ListViewItem(propsArr);
        }

        private void mnuFileAttr_Click(object sender, EventArgs e)
        {
            prvShowFileAttributes();
        }

        private void prvShowFileAttributes()
        {
            using (frmFileAttributes dlgAttr = new frmFileAttributes(_fileAttributes))
            {
                dlgAttr.ShowDialog();
            }
        }

        private void prvSetMenuButtonsEnableState()
        {
            // Whether a file is open is judged only by _fileName being non-empty, not by whether
            // the load succeeded.
            bool fileOpened = _fileName.Length > 0;
            mnuFileAttr.Enabled = fileOpened;
            mnuFilter.Enabled = fileOpened;
            mnuBtnDevInfo.Enabled = fileOpened;
            mnuBtnFind.Enabled = fileOpened;
            mnuBtnFindAgain.Enabled = fileOpened;

        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file from the folder of the executable through a file: URL.
            Help.ShowHelp(this, "file:" + Application.StartupPath + "\\" + HELP_FILE_NAME);
        }

        private void mnuBtnDevInfo_Click(object sender, EventArgs e)
        {
            prvShowDeviceInfo();
        }

        private void prvShowDeviceInfo()
        {
            using (frmFileAttributes dlgDev = new frmFileAttributes(_deviceAttributes))
            {
                dlgDev.ShowDialog();
            }
        }
        /// <summary>
        /// Passed to _findUtil as its NoResultsFunc, so the find helper calls it when a search
        /// matches nothing. The title uses the open file's name without its extension.
        /// </summary>
        private void ShowNotFoundMsgBox(string pFindWhat)
        {
            MessageBox.Show("None of EDS objects matches '" + pFindWhat + "'",
                   "Search in '" + Path.GetFileNameWithoutExtension(_fileName) + "'",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void mnuBtnFind_Click(object sender, EventArgs e)
        {
            // Setting SelectedNode runs the normal BeforeSelect and AfterSelect path, so a match
            // on an object already shown is not redisplayed.
            TreeNode node = _findUtil.FindTreeNode(trvObjects.Nodes);
            if (node != null)
            {
                trvObjects.SelectedNode = node;
            }
        }

        private void notifyIconMainApp_MouseClick(object sender, MouseEventArgs e)
        {
            // Brings the form back to a visible, normal (not minimised) window.
            this.Show();
            WindowState = FormWindowState.Normal;
        }

        private void pnlDetails_MouseEnter(object sender, EventArgs e)
        {
            // Gives the image panel focus while the mouse is over it, so input sent to the focused
            // control goes to the scrolling panel.
            pnlDetails.Focus();
        }

        private void mnuBtnFindAgain_Click(object sender, EventArgs e)
        {
            // The search continues from the object node currently shown rather than from the
            // tree's selected node.
            TreeNode node = _findUtil.FindNextTreeNode(trvObjects.Nodes, _nodeToDisplay);
            if (node != null)
            {
                trvObjects.SelectedNode = node;
            }
        }

        private void tmr_Elapsed(object sender, EventArgs e)
        {
            // The timer is stopped before loading, so the start-up file is opened only once.
            openFileTimer.Enabled = false;
            prvHandleOpenEdsFile(_fileName);
        }
    }
}
