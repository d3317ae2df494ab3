/*
 * Dialog that lets the user edit a clsFilter through check boxes for object families and object
 * types. The constructor builds its own clsFilter from the one passed in, and prvFilterToGUI
 * copies each flag and its Enabled state onto the matching box. The boxes are written back to that
 * object only by prvFilterFromGUI, which runs when the form closes. Check All and Clear All change
 * the object directly and then redraw the boxes, and Filter hands the edited object to the caller.
 */
using System;
using System.Windows.Forms;

namespace EDS
{
    public partial class frmFilter : Form
    {
        /// <summary>
        /// The filter this dialog edits; both the GUI-to-filter and filter-to-GUI copies go through
        /// this one object.
        /// </summary>
        private clsFilter _filter;

        public frmFilter(clsFilter pFilter)
        {
            InitializeComponent();
            // The dialog works on a new clsFilter built from pFilter, so Filter returns that new
            // object, not pFilter; the boxes are filled right away so they show its state when the
            // form opens.
            _filter = new clsFilter(pFilter);
            prvFilterToGUI();
        }

        /// <summary>
        /// Read after the dialog closes; by then FormClosing has copied the enabled boxes into it.
        /// </summary>
        public clsFilter Filter
        {
            get { return _filter; }
        }

        /// <summary>
        /// Each *Enabled flag sets whether its box can be changed, and Checked is set only for
        /// enabled boxes. A disabled box keeps whatever Checked it had before, which is unchecked
        /// on first display.
        /// </summary>
        private void prvFilterToGUI()
        {
            chkMandatory.Enabled = _filter.MandatoryEnabled;
            if (chkMandatory.Enabled)
            {
                chkMandatory.Checked = _filter.Mandatory;
            }

            chkManufacture.Enabled = _filter.ManufacturerEnabled;
            if (chkManufacture.Enabled)
            {
                chkManufacture.Checked = _filter.Manufacturer;
            }

            chkOptional.Enabled = _filter.OptionalEnabled;
            if (chkOptional.Enabled)
            {
                chkOptional.Checked = _filter.Optional;
            }

            chkDevConfig.Enabled = _filter.DeviceConfigEnabled;
            if (chkDevConfig.Enabled)
            {
                chkDevConfig.Checked = _filter.DeviceConfig;
            }

            chkEdsStorage.Enabled = _filter.EdsStorageEnabled;
            if (chkEdsStorage.Enabled)
            {
                chkEdsStorage.Checked = _filter.EdsStorage;
            }

            chkEmergency.Enabled = _filter.EmergencyEnabled;
            if (chkEmergency.Enabled)
            {
                chkEmergency.Checked = _filter.Emergency;
            }

            chkModular.Enabled = _filter.ModularEnabled;
            if (chkModular.Enabled)
            {
                chkModular.Checked = _filter.Modular;
            }

            chkMuxPDO.Enabled = _filter.MuxPDOEnabled;
            if (chkMuxPDO.Enabled)
            {
                chkMuxPDO.Checked = _filter.MuxPDO;
            }

            chkOsCmdAndPrompt.Enabled = _filter.OsCmdAndPromptEnabled;
            if (chkOsCmdAndPrompt.Enabled)
            {
                chkOsCmdAndPrompt.Checked = _filter.OsCmdAndPrompt;
            }

            chkRPdoComm.Enabled = _filter.RPDO_COMMEnabled;
            if (chkRPdoComm.Enabled)
            {
                chkRPdoComm.Checked = _filter.RPDO_COMM;
            }

            chkRPdoMap.Enabled = _filter.RPDO_MAPEnabled;
            if (chkRPdoMap.Enabled)
            {
                chkRPdoMap.Checked = _filter.RPDO_MAP;
            }

            chkSdoClient.Enabled = _filter.ClientSDOEnabled;
            if (chkSdoClient.Enabled)
            {
                chkSdoClient.Checked = _filter.ClientSDO;
            }

            chkSdoServer.Enabled = _filter.ServerSDOEnabled;
            if (chkSdoServer.Enabled)
            {
                chkSdoServer.Checked = _filter.ServerSDO;
            }

            // The Standard box is bound to the filter's Undefined flag, not to a property with a
            // matching name.
            chkStandart.Enabled = _filter.UndefinedEnabled;
            if (chkStandart.Enabled)
            {
                chkStandart.Checked = _filter.Undefined;
            }

            chkTPdoComm.Enabled = _filter.TPDO_COMMEnabled;
            if (chkTPdoComm.Enabled)
            {
                chkTPdoComm.Checked = _filter.TPDO_COMM;
            }

            chkTPdoMap.Enabled = _filter.TPDO_MAPEnabled;
            if (chkTPdoMap.Enabled)
            {
                chkTPdoMap.Checked = _filter.TPDO_MAP;
            }
        }

        /// <summary>
        /// Only enabled boxes are written back, so a flag whose box is disabled keeps its value in
        /// _filter. This mirrors the Enabled test in prvFilterToGUI.
        /// </summary>
        private void prvFilterFromGUI()
        {
            if (chkMandatory.Enabled)
            {
                _filter.Mandatory = chkMandatory.Checked;
            }

            if (chkManufacture.Enabled)
            {
                _filter.Manufacturer = chkManufacture.Checked;
            }

            if (chkOptional.Enabled)
            {
                _filter.Optional = chkOptional.Checked;
            }

            if (chkDevConfig.Enabled)
            {
                _filter.DeviceConfig = chkDevConfig.Checked;
            }

            if (chkEdsStorage.Enabled)
            {
                _filter.EdsStorage = chkEdsStorage.Checked;
            }

            if (chkEmergency.Enabled)
            {
                _filter.Emergency = chkEmergency.Checked;
            }

            if (chkModular.Enabled)
            {
                _filter.Modular = chkModular.Checked;
            }

            if (chkMuxPDO.Enabled)
            {
                _filter.MuxPDO = chkMuxPDO.Checked;
            }

            if (chkOsCmdAndPrompt.Enabled)
            {
                _filter.OsCmdAndPrompt = chkOsCmdAndPrompt.Checked;
            }

            if (chkRPdoComm.Enabled)
            {
                _filter.RPDO_COMM = chkRPdoComm.Checked;
            }

            if (chkRPdoMap.Enabled)
            {
                _filter.RPDO_MAP = chkRPdoMap.Checked;
            }

            if (chkSdoClient.Enabled)
            {
                _filter.ClientSDO = chkSdoClient.Checked;
            }

            if (chkSdoServer.Enabled)
            {
                _filter.ServerSDO = chkSdoServer.Checked;
            }

            if (chkStandart.Enabled)
            {
                _filter.Undefined = chkStandart.Checked;
            }

            if (chkTPdoComm.Enabled)
            {
                _filter.TPDO_COMM = chkTPdoComm.Checked;
            }

            if (chkTPdoMap.Enabled)
            {
                _filter.TPDO_MAP = chkTPdoMap.Checked;
            }
        }

        /// <summary>
        /// Runs on every close, whether by OK, Cancel or the window's close box, so Filter holds
        /// the boxes' values whatever the dialog result is.
        /// </summary>
        private void frmFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            prvFilterFromGUI();
        }


        /// <summary>
        /// EnableAll acts on _filter, and any box changes not yet saved are overwritten. The
        /// refresh then re-reads every flag and its Enabled state; without it the boxes would stay
        /// stale and FormClosing would write the old values back over EnableAll.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            _filter.EnableAll();
            prvFilterToGUI();
        }

        /// <summary>
        /// Same order as Check All: change the filter, then redraw, so the closing copy does not
        /// undo DisableAll.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            _filter.DisableAll();
            prvFilterToGUI();
        }       
    }
}
