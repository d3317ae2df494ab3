/*
 * Keeps two pairs of flag arrays, one pair for the object families and one for the device types.
 * In each pair, the shown flag is what the user picks and the present flag marks what the loaded
 * file holds. Device types become array positions through one shared clsCANopenAddressMap, so each
 * type property works on the slot that MapIndexByType gives its type. Pass combines the object's
 * family flag with the type flag of its address. EnableAll and DisableAll change only shown flags;
 * present flags change only through SetFamilyEnableValue and EnableDevice.
 */
namespace EDS
{
    /// <summary>
    /// Which object families and device types are shown, and which of them are present in the
    /// loaded file. frmFilter binds each shown flag to a check box's Checked state and each present
    /// flag (XxxEnabled) to its Enabled state.
    /// </summary>
    public class clsFilter
    {
        /// <summary>
        /// Family arrays are indexed by casting enObjectFamilies to int, so each family used here
        /// must cast to 0, 1 or 2.
        /// </summary>
        const int FAMILY_COUNT = 3;

        /// <summary>
        /// Shared by every filter: it turns an address into a device type, and a type into its
        /// array position.
        /// </summary>
        static clsCANopenAddressMap _addressMap = new clsCANopenAddressMap();

        /// <summary>
        /// Indexed by (int)enObjectFamilies; shown is what the user wants, present is what the file
        /// holds.
        /// </summary>
        bool[] _familyShown;
        bool[] _familyPresent;
        /// <summary>
        /// Indexed by MapIndexByType rather than by the enum value, so both lengths follow the map.
        /// </summary>
        bool[] _typeShown;
        bool[] _typePresent;

        /// <summary>
        /// Shows everything; nothing is present until a file marks it.
        /// </summary>
        public clsFilter()
        {
            // eDT_Last's map index is the type count, so every other type must map below it to
            // have a slot.
            int nTypeCount = _addressMap.MapIndexByType(enDeviceType.eDT_Last);
            _familyShown = new bool[FAMILY_COUNT];
            _familyPresent = new bool[FAMILY_COUNT];
            _typeShown = new bool[nTypeCount];
            _typePresent = new bool[nTypeCount];
            // The present arrays stay all false, the default for a new bool array, until the
            // loader marks them.
            EnableAll();
        }

        public clsFilter(clsFilter pFilter)
        {
            // Each array is cloned, so changing the copy's flags leaves pFilter's flags unchanged.
            _familyShown = (bool[])pFilter._familyShown.Clone();
            _familyPresent = (bool[])pFilter._familyPresent.Clone();
            _typeShown = (bool[])pFilter._typeShown.Clone();
            _typePresent = (bool[])pFilter._typePresent.Clone();
        }

        #region Families

        /// <summary>
        /// Shown flag of the family; its XxxEnabled partner below only reports presence and has no
        /// setter.
        /// </summary>
        public bool Mandatory
        {
            get { return _familyShown[(int)enObjectFamilies.eOF_MandatoryObjects]; }
            set { _familyShown[(int)enObjectFamilies.eOF_MandatoryObjects] = value; }
        }

        public bool MandatoryEnabled
        {
            get { return _familyPresent[(int)enObjectFamilies.eOF_MandatoryObjects]; }
        }

        public bool Manufacturer
        {
            get { return _familyShown[(int)enObjectFamilies.eOF_ManufacturerObjects]; }
            set { _familyShown[(int)enObjectFamilies.eOF_ManufacturerObjects] = value; }
        }

        public bool ManufacturerEnabled
        {
            get { return _familyPresent[(int)enObjectFamilies.eOF_ManufacturerObjects]; }
        }

        public bool Optional
        {
            get { return _familyShown[(int)enObjectFamilies.eOF_OptionalObjects]; }
            set { _familyShown[(int)enObjectFamilies.eOF_OptionalObjects] = value; }
        }

        public bool OptionalEnabled
        {
            get { return _familyPresent[(int)enObjectFamilies.eOF_OptionalObjects]; }
        }

        #endregion

        #region Device types

        /// <summary>
        /// Each type property goes through prvGetShown or prvSetShown, so it reads and writes the
        /// map slot of the named type.
        /// </summary>
        public bool Undefined
        {
            get { return prvGetShown(enDeviceType.eDT_Undefined); }
            set { prvSetShown(enDeviceType.eDT_Undefined, value); }
        }

        public bool UndefinedEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_Undefined); }
        }

        public bool DeviceConfig
        {
            get { return prvGetShown(enDeviceType.eDT_DeviceConfig); }
            set { prvSetShown(enDeviceType.eDT_DeviceConfig, value); }
        }

        public bool DeviceConfigEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_DeviceConfig); }
        }

        public bool EdsStorage
        {
            get { return prvGetShown(enDeviceType.eDT_EdsStorage); }
            set { prvSetShown(enDeviceType.eDT_EdsStorage, value); }
        }

        public bool EdsStorageEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_EdsStorage); }
        }

        public bool OsCmdAndPrompt
        {
            get { return prvGetShown(enDeviceType.eDT_OsCmdAndPrompt); }
            set { prvSetShown(enDeviceType.eDT_OsCmdAndPrompt, value); }
        }

        public bool OsCmdAndPromptEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_OsCmdAndPrompt); }
        }

        public bool Modular
        {
            get { return prvGetShown(enDeviceType.eDT_Modular); }
            set { prvSetShown(enDeviceType.eDT_Modular, value); }
        }

        public bool ModularEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_Modular); }
        }

        public bool Emergency
        {
            get { return prvGetShown(enDeviceType.eDT_Emergency); }
            set { prvSetShown(enDeviceType.eDT_Emergency, value); }
        }

        public bool EmergencyEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_Emergency); }
        }

        public bool ServerSDO
        {
            get { return prvGetShown(enDeviceType.eDT_ServerSDO); }
            set { prvSetShown(enDeviceType.eDT_ServerSDO, value); }
        }

        public bool ServerSDOEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_ServerSDO); }
        }

        public bool ClientSDO
        {
            get { return prvGetShown(enDeviceType.eDT_ClientSDO); }
            set { prvSetShown(enDeviceType.eDT_ClientSDO, value); }
        }

        public bool ClientSDOEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_ClientSDO); }
        }

        public bool RPDO_COMM
        {
            get { return prvGetShown(enDeviceType.eDT_RPDO_COMM); }
            set { prvSetShown(enDeviceType.eDT_RPDO_COMM, value); }
        }

        public bool RPDO_COMMEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_RPDO_COMM); }
        }

        public bool RPDO_MAP
        {
            get { return prvGetShown(enDeviceType.eDT_RPDO_MAP); }
            set { prvSetShown(enDeviceType.eDT_RPDO_MAP, value); }
        }

        public bool RPDO_MAPEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_RPDO_MAP); }
        }

        public bool TPDO_COMM
        {
            get { return prvGetShown(enDeviceType.eDT_TPDO_COMM); }
            set { prvSetShown(enDeviceType.eDT_TPDO_COMM, value); }
        }

        public bool TPDO_COMMEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_TPDO_COMM); }
        }

        public bool TPDO_MAP
        {
            get { return prvGetShown(enDeviceType.eDT_TPDO_MAP); }
            set { prvSetShown(enDeviceType.eDT_TPDO_MAP, value); }
        }

        public bool TPDO_MAPEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_TPDO_MAP); }
        }

        public bool MuxPDO
        {
            get { return prvGetShown(enDeviceType.eDT_MuxPDO); }
            set { prvSetShown(enDeviceType.eDT_MuxPDO, value); }
        }

        public bool MuxPDOEnabled
        {
            get { return prvGetPresent(enDeviceType.eDT_MuxPDO); }
        }

        #endregion

        /// <summary>
        /// True when every family and every device type is shown.
        /// </summary>
        public bool AllEnabled
        {
            // Only shown flags count: a filter that hides a type absent from the file is still not
            // all enabled.
            get
            {
                foreach (bool bShown in _familyShown)
                {
                    if (!bShown)
                        return false;
                }
                foreach (bool bShown in _typeShown)
                {
                    if (!bShown)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// EnableAll and DisableAll leave both present arrays as they are.
        /// </summary>
        public void EnableAll()
        {
            prvSetAllShown(true);
        }

        public void DisableAll()
        {
            prvSetAllShown(false);
        }

        /// <summary>
        /// Sets the family's present flag either way; unlike EnableDevice, this can also clear a
        /// flag.
        /// </summary>
        public void SetFamilyEnableValue(enObjectFamilies pFamily, bool pValue)
        {
            _familyPresent[(int)pFamily] = pValue;
        }

        /// <summary>
        /// Marks the object's device type as present. An object in no address-map slot marks
        /// nothing.
        /// </summary>
        public void EnableDevice(clsEdsObject pObj)
        {
            // TypeByAddress gives eDT_Last for an address in no slot, such as 0x2000 or 0x101A.
            // eDT_Last's index equals the array length, so it is kept out.
            enDeviceType type = _addressMap.TypeByAddress(pObj.Address);
            if (type != enDeviceType.eDT_Last)
            {
                _typePresent[_addressMap.MapIndexByType(type)] = true;
            }
        }

        /// <summary>
        /// The object's family and device type must both be shown. An object in no address-map
        /// slot is filtered by its family alone. Null never passes.
        /// </summary>
        public bool Pass(clsEdsObject pObj)
        {
            // The family is checked first, and null stops the check before any lookup. For
            // example, 0x2000 in the manufacturer family passes with every type hidden as long as
            // Manufacturer is shown.
            if (pObj == null || !_familyShown[(int)pObj.Family])
            {
                return false;
            }

            enDeviceType type = _addressMap.TypeByAddress(pObj.Address);
            // Example: with TPDO_MAP cleared, 0x1A00 maps to eDT_TPDO_MAP and fails, while 0x1800
            // maps to eDT_TPDO_COMM and passes.
            return type == enDeviceType.eDT_Last || prvGetShown(type);
        }

        private void prvSetAllShown(bool pValue)
        {
            for (int i = 0; i < _familyShown.Length; i++)
            {
                _familyShown[i] = pValue;
            }
            for (int i = 0; i < _typeShown.Length; i++)
            {
                _typeShown[i] = pValue;
            }
        }

        /// <summary>
        /// All type flags are reached through MapIndexByType; the arrays hold no slot for eDT_Last.
        /// </summary>
        private bool prvGetShown(enDeviceType pType)
        {
            return _typeShown[_addressMap.MapIndexByType(pType)];
        }

        private void prvSetShown(enDeviceType pType, bool pValue)
        {
            _typeShown[_addressMap.MapIndexByType(pType)] = pValue;
        }

        private bool prvGetPresent(enDeviceType pType)
        {
            return _typePresent[_addressMap.MapIndexByType(pType)];
        }
    }
}
