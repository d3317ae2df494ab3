/*
 * Loads an EDS file through the INI reader. It reads the file and device information sections,
 * then the object lists of the three families, building a clsEdsObject for each listed name and
 * keeping those whose Load succeeds. While loading it updates a clsFilter with enabled families
 * and devices and raises start, per-object and finish events in that order. After all objects are
 * read, it links each PDO communication parameter object to its mapping object by address and
 * sorts the list. Callers then query the loaded objects through a filter; a new load first
 * disposes the previous objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EDS
{
    /// <summary>
    /// Signature of the start and finish events, which carry no data.
    /// </summary>
    public delegate void EdsLoadFinishHandler();
    public delegate void EdsObjectLoadedHandler(clsEdsObject pEdsObj);

    /// <summary>
    /// Families are read in the order of _objectFamilies; each value's section name comes from
    /// ObjectFamilyToString.
    /// </summary>
    public enum enObjectFamilies
    {
        eOF_MandatoryObjects,
        eOF_ManufacturerObjects,
        eOF_OptionalObjects
    }

    /// <summary>
    /// Reads a caller-supplied field array from the [FileInfo] section. Attributes must be set
    /// before ReadAttributes, which fills the Value of each of those fields in place.
    /// </summary>
    public struct EdsFileAttributes
    {
        private Field[] _Attributes;

        public Field[] Attributes
        {
            set { _Attributes = value; }
        }

        public void ReadAttributes(clsIniFileUtil pIniUtil)
        {
            clsIniSection section = new clsIniSection("FileInfo", _Attributes, "File");
            section.Load(pIniUtil);
        }
    }

    /// <summary>
    /// This class can perform:
    /// -  load from file
    /// -  get objects by filter
    /// -  create a mapping between communication profile and
    ///    communication mapping objects
    /// </summary>
    public class clsEdsLoader : IDisposable
    {
        public const string MISSING_STRING_VALUE = "MISSING";
        public const int MISSING_INT_VALUE = -1;

        const string EDS_FILE_EXTENSION = "eds";

        clsIniFileUtil _iniUtil;

        /// <summary>
        /// Objects that loaded successfully, in file order until the end of a load and sorted after
        /// it.
        /// </summary>
        List<clsEdsObject> _edsObjects = new List<clsEdsObject>();

        enObjectFamilies[] _objectFamilies = new enObjectFamilies[] {enObjectFamilies.eOF_MandatoryObjects,
                                                                         enObjectFamilies.eOF_ManufacturerObjects,
                                                                         enObjectFamilies.eOF_OptionalObjects};

        clsIniSection _fileAttributes = null;
        clsIniSection _deviceAttributes = null;

        /// <summary>
        /// Rebuilt on each load; null until the first load.
        /// </summary>
        clsFilter _filter = null;

        //events
        public event EdsLoadFinishHandler OnLoadStart;
        public event EdsObjectLoadedHandler OnObjectLoad;
        public event EdsLoadFinishHandler OnLoadFinish;
        
        public clsEdsLoader()
        {
            _filter = null;
            _fileAttributes = null;
            _deviceAttributes = null;
        }

        public static string FileExtension
        {
            get { return EDS_FILE_EXTENSION; }
        }

        public clsIniSection FileAttributes
        {
            get { return _fileAttributes; }
        }

        public clsIniSection DeviceAttributes
        {
            get { return _deviceAttributes; }
        }

        public clsFilter Filter
        {
            get { return _filter; }
        }

        /// <summary>
        /// Disposes and clears the objects of a previous load first, so objects do not pile up
        /// across files. The attribute sections and the filter are replaced inside the worker.
        /// </summary>
        public void LoadFromFile(string pFileName)
        {
            Dispose();

            _iniUtil = new clsIniFileUtil(pFileName);
            prvLoadFromFileWorker();
        }

        #region "CORE FUNCTIONALITY"

        public void prvLoadFromFileWorker()
        {
            prvOnLoadStart(); //Here invoked "OnLoadStart()" !

            // Each field's Value becomes the key's text, or "MISSING" when the key is absent.
            _fileAttributes = new clsIniSection("FileInfo", prvCreateFileAttrFields(), "File");
            _fileAttributes.Load(_iniUtil);

            _deviceAttributes = new clsIniSection("DeviceInfo", prvCreateDeviceAttrFields(), "Device");
            _deviceAttributes.Load(_iniUtil);
            
            bool bObjectLoadSucceeded = false;
            int nObjCount = 0;
            string sFamilyName = "";
            string sObjectName = "";
            _filter = new clsFilter();

            foreach (enObjectFamilies _objFamily in _objectFamilies)
            {
                sFamilyName = ObjectFamilyToString(_objFamily);
                // A family without a SupportedObjects key reads as 0, which disables it in the
                // filter and skips its loop.
                nObjCount = _iniUtil.ReadInt(sFamilyName, "SupportedObjects", 0);
                _filter.SetFamilyEnableValue(_objFamily, nObjCount > 0);

                // Object names are listed under keys "1" up to the count; a missing key gives the
                // name "MISSING", which is passed on to the object's Load.
                for (int i = 1; i <= nObjCount; i++)
                {
                    sObjectName = _iniUtil.ReadString(sFamilyName, i.ToString(), clsEdsLoader.MISSING_STRING_VALUE);

                    clsEdsObject obj = new clsEdsObject(sObjectName, _objFamily);
                    bObjectLoadSucceeded = obj.Load(_iniUtil);

                    // Objects whose Load fails are dropped: they neither enter the filter nor
                    // raise OnObjectLoad.
                    if (bObjectLoadSucceeded)
                    {
                        _filter.EnableDevice(obj);
                        _edsObjects.Add(obj);
                        prvOnObjectLoad(obj); //Here invoked "OnObjectLoad(pEdsObj)" !
                    }
                }
            }

            //Create map between Comm Profile Objects and MAP/UPM Duplicates.
            prvCreateMap();

            //here sort comes
            _edsObjects.Sort();

            // Listeners of OnObjectLoad saw objects in file order; by the time this event fires,
            // the list has been linked and sorted.
            prvOnLoadFinish(); //Here invoked OnLoadFinish()!
        }
        
        /// <summary>
        /// The event raisers check for null because invoking an event with no subscribers would
        /// throw.
        /// </summary>
        void prvOnObjectLoad(clsEdsObject pEdsObj)
        {
            if (OnObjectLoad != null)
            {
                OnObjectLoad(pEdsObj);
            }
        }

        void prvOnLoadFinish()
        {
            if (OnLoadFinish != null)
            {
                OnLoadFinish();
            }
        }

        void prvOnLoadStart()
        {
            if (OnLoadStart != null)
            {
                OnLoadStart();
            }
        }

        #endregion // CORE FUNCTIONALITY

        #region "INTERFACE"

        public void DisplayInTree(ref TreeView pTree)
        {
        }

        /// <summary>
        /// Returns a new list of the objects for which pFilter.Pass is true, in the current list
        /// order, which after a load is the sorted order.
        /// </summary>
        public List<clsEdsObject> GetObjectsByFilter(clsFilter pFilter)
        {
            clsEdsObject edsObj;
            List<clsEdsObject> objects = new List<clsEdsObject>();

            for (int i = 0; i < _edsObjects.Count; i++)
            {
                edsObj = _edsObjects[i];

                if (pFilter.Pass(edsObj))
                {
                    objects.Add(edsObj);
                }
            }
            return objects;
        }

        #endregion // INTERFACE

        #region " DISPOSE "

        /// <summary>
        /// Disposes every loaded object and empties the list; the file and device sections and the
        /// filter keep their last values.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < _edsObjects.Count; i++)
            {
                _edsObjects[i].Dispose();
            }
            _edsObjects.Clear();
        }

        #endregion // DISPOSE

        #region " INTERNAL "

        /// <summary>
        /// that function sets object's 'Map' property to point to a specific object.
        /// 
        /// So basically we set a 'Map' property to point to another object in _EdsObjects[] array.
        /// </summary>
        private void prvCreateMap()
        {
            //
            // PDO:
            //     Communication Profile objects:
            //         RPDO Params --> 0x1400 -- 0x15FF
            //         RPDO Map    --> 0x1600 -- 0x17FF
            //         TPDO Params --> 0x1800 -- 0x19FF
            //         TPDO Map    --> 0x1A00 -- 0x1BFF
            //
            uint nMappedAddr = 0;
            // For each object, the paired mapping address is computed and the first object with
            // exactly that address becomes its MapObject. If no object has that address, MapObject
            // is left as it was. Example: an object at 0x1401 is linked to one at 0x1601. The
            // search covers the whole list, so the order before sorting does not matter.
            foreach (clsEdsObject obj in _edsObjects)
            {
                nMappedAddr = clsCANopenAddressMap.MapObjectAddress(obj.Address);
                if (nMappedAddr > 0)
                {
                    foreach (clsEdsObject obj2 in _edsObjects)
                    {
                        if (nMappedAddr == obj2.Address)
                        {
                            obj.MapObject = obj2;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the eleven [FileInfo] keys; the names must match the INI keys exactly, since
        /// clsIniSection.Load looks them up by Name.
        /// </summary>
        Field[] prvCreateFileAttrFields()
        {
            Field[] attrs;

            attrs = new Field[11];

            for (int i = 0; i < attrs.Length; i++)
            {
                attrs[i] = new Field();
            }

            attrs[0].Name = "FileName";
            attrs[1].Name = "FileVersion";
            attrs[2].Name = "FileRevision";
            attrs[3].Name = "EDSVersion";
            attrs[4].Name = "Description";
            attrs[5].Name = "CreatedBy";
            attrs[6].Name = "CreationTime";
            attrs[7].Name = "CreationDate";
            attrs[8].Name = "ModifiedBy";
            attrs[9].Name = "ModificationTime";
            attrs[10].Name = "ModificationDate";
            return attrs;
        }

        /// <summary>
        /// The same rules apply to [DeviceInfo]: 22 slots, indices 0 to 21.
        /// </summary>
        Field[] prvCreateDeviceAttrFields()
        {
            Field[] attrs;

            attrs = new Field[22];

            for (int i = 0; i < attrs.Length; i++)
            {
                attrs[i] = new Field();
            }

            attrs[0].Name = "VendorNumber";
            attrs[1].Name = "ProductNumber";
            attrs[2].Name = "RevisionNumber";
            attrs[3].Name = "OrderCode";
            attrs[4].Name = "BaudRate_10";
            attrs[5].Name = "BaudRate_20";
            attrs[6].Name = "BaudRate_50";
            attrs[7].Name = "BaudRate_125";
            attrs[8].Name = "BaudRate_250";
            attrs[9].Name = "BaudRate_500";
            attrs[10].Name = "BaudRate_800";
            attrs[11].Name = "BaudRate_1000";
            attrs[12].Name = "SimpleBootUpMaster";
            attrs[13].Name = "SimpleBootUpSlave";
            attrs[14].Name = "Granularity";
            attrs[15].Name = "DynamicChannelsSupported";
            attrs[16].Name = "VendorName";
            attrs[17].Name = "ProductName";
            attrs[18].Name = "NrOfRXPDO";
            attrs[19].Name = "LSS_Supported";
            attrs[20].Name = "GroupMessaging";
            attrs[21].Name = "NrOfTXPDO";
            return attrs;
        }

        /// <summary>
        /// Returns the INI section name for a family; a value outside the three cases yields an
        /// empty string.
        /// </summary>
        public static string ObjectFamilyToString(enObjectFamilies pObjFamily)
        {
            string sFamilyName = "";
            switch (pObjFamily)
            {
                case enObjectFamilies.eOF_MandatoryObjects:   sFamilyName = "MandatoryObjects";
                    break;
                case enObjectFamilies.eOF_ManufacturerObjects: sFamilyName = "ManufacturerObjects";
                    break;
                case enObjectFamilies.eOF_OptionalObjects: sFamilyName = "OptionalObjects";
                    break;
            }

            return sFamilyName;
        }

        #endregion // INTERNAL     
    }
}
