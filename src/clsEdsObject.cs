/*
 * Represents one entry of a sectioned INI-style data file and turns its raw fields into display
 * text; an entry is either a simple value or a container of sub-entries. Load reads the entry's
 * own section through clsIniFileUtil. For a container it reads only the name and type, and
 * GetSubObjects later scans the numbered sub-sections and builds child objects that carry the
 * parent's name and their sub-index. Numeric strings pass through prvNumericStringToInt, and
 * PropsForDisplay combines the typed getters with bit-field explanations chosen by the entry's
 * address. Ordering, equality and hashing all use Address, which sub-entries take from their
 * parent.
 */
using System;
using System.Collections.Generic;

namespace EDS
{
    public class clsEdsObject : IDisposable, IComparable
    {
        /// <summary>
        /// Sentinels for fields the file did not supply, which the getters turn into empty text. A
        /// read fallback of -1 cast to uint gives 0xFFFFFFFF, the same value as
        /// UNDEFINED_UINT_VALUE, which is why the ObjectType checks compare against it.
        /// </summary>
        const string MISSING_STRING_VALUE   = "MISSING";
        const string UNDEFINED_STRING_VALUE = "Not Defined";
        const int UNDEFINED_INT_VALUE       = -1;
        const uint UNDEFINED_UINT_VALUE     = 0xffffffff;
        public static long ObjCount         = 0;
        public static long IterCount        = 0;

        #region ctor & data members

        /// <summary>
        /// Section name as it appears in the file; the first two characters are a prefix that
        /// SectionName drops, and sub-entry names add "sub" plus a hex sub-index.
        /// </summary>
        string _sName;
        string _sAccessType;
        string _sParamName;
        string _sDefaultValue;
        /// <summary>
        /// Name of the owning entry, or MISSING_STRING_VALUE for a top-level entry; when set,
        /// Address parses it in place of the entry's own name.
        /// </summary>
        string _sParentName;
        int _iNumOfSubObjects;        
        int _iLimitHigh;
        int _iLimitLow;
        uint _dwFlags;
        uint _dwDataType;
        uint _dwPdoMapping;
        uint _dwObjectType;
        /// <summary>
        /// Position inside the parent, 0 for top-level entries; several detail texts appear only
        /// when it is 1 or more.
        /// </summary>
        uint _dwSubIndex;

        enObjectFamilies _family;
        List<clsEdsObject> _subObjects;

        clsEdsObject _mapObject;

        /// <summary>
        /// Starts every field at its sentinel so the getters report empty text until Load or
        /// prvLoadSimpleObject fills them; only the sub-entry loaders set _sParentName and
        /// _dwSubIndex afterwards.
        /// </summary>
        public clsEdsObject(string pName, enObjectFamilies pFamily)
        {
            _sName = pName;
            _sParentName = MISSING_STRING_VALUE;
            _family = pFamily;
            _subObjects = new List<clsEdsObject>();

            _sAccessType = MISSING_STRING_VALUE ;
            _sParamName = MISSING_STRING_VALUE;
            _sDefaultValue = MISSING_STRING_VALUE;
            _iNumOfSubObjects = 0;
            _dwObjectType = UNDEFINED_UINT_VALUE;
            _iLimitHigh = UNDEFINED_INT_VALUE;
            _iLimitLow = UNDEFINED_INT_VALUE;
            _dwFlags = 0;
            _dwDataType = UNDEFINED_UINT_VALUE;
            _dwPdoMapping = UNDEFINED_UINT_VALUE;
            _dwSubIndex = 0;
            _mapObject = null;
        }

        #endregion

        #region Properties

        public string SectionName
        {
            get
            {
                // Drops the first two characters and uppercases the rest, so "0x1018" reads
                // section "1018" and "0x1018sub2" reads "1018SUB2"; a name shorter than two
                // characters makes Substring throw.
                return _sName.Substring(2).ToUpper();
            }
        }

        public string Name
        {
            get { return _sName; }
        }

        public int NumOfSubObjects
        {
            get { return _iNumOfSubObjects; }
        }        

        public string ParamName
        {
            get { return _sParamName; }
        }

        public string DefaultValue
        {
            get { return _sDefaultValue == MISSING_STRING_VALUE ? "" : _sDefaultValue; }
        }        

        public string AccessType
        {
            get { return _sAccessType == MISSING_STRING_VALUE ? "" : _sAccessType.ToLower(); }
        }

        public string ObjectType
        {
            get { return prvGetObjectTypeDescription(_dwObjectType); }
        }

        public string DataType
        {
            get { return prvGetDataTypeDescription(_dwDataType); }
        }

        public string LimitLow
        {
            // -1 doubles as the not-read marker, so a limit stored as -1 is also shown empty.
            get { return _iLimitLow == UNDEFINED_INT_VALUE ? "" : _iLimitLow.ToString(); }
        }

        public string LimitHigh
        { 
            get { return _iLimitHigh == UNDEFINED_INT_VALUE ? "" : _iLimitHigh.ToString(); }
        }

        public string PDOmapping
        {
            // Gives Y only when the key was read and is nonzero; an absent key keeps 0xFFFFFFFF
            // and shows N.
            get { return (_dwPdoMapping != 0 && _dwPdoMapping != UNDEFINED_UINT_VALUE) ? "Y" : "N"; }           
        }

        public uint Address
        {
            get
            {
                // Sub-entry names carry a "sub" suffix, so their address is taken from the
                // parent's name instead; all sub-entries of 0x1018 therefore report 0x1018.
                if(_sParentName != MISSING_STRING_VALUE)
                    return prvNumericStringToInt(_sParentName); 

                return prvNumericStringToInt(_sName);
            }
        }

        public enObjectFamilies Family
        {
            get { return _family; }
        }

        public string[] PropsForDisplay
        {
            get
            {
                string[] propsArr;

                // Leaf entries fill eleven detail columns in this order. A container gets one
                // heading made of address, object type and parameter name joined by " - ": for
                // example, 0x1018 with type 9 gives "0x1018 - RECORD - " followed by the name.
                if (_iNumOfSubObjects == 0)
                {
                    propsArr = new string[11];

                    propsArr[0] = "0x" + string.Format("{0:X}", _dwSubIndex);
                    propsArr[1] = "0x" + string.Format("{0:X}", Address);
                    propsArr[2] = ObjectType;
                    propsArr[3] = ParamName;
                    propsArr[4] = DataType;
                    propsArr[5] = DefaultValue;
                    propsArr[6] = LimitLow;
                    propsArr[7] = LimitHigh;
                    propsArr[8] = PDOmapping;
                    propsArr[9] = AccessType;
                    // Chosen by Address, so all sub-entries of one parent follow the same rule;
                    // most rules then filter further on _dwSubIndex.
                    propsArr[10] = prvGetDeviceDetails();
                }
                else
                {
                    propsArr = new string[1];
                    propsArr[0] = "0x" + string.Format("{0:X}", Address) + " - " + ObjectType + " - " + ParamName;
                }

            
                return propsArr;
            }
        }

        public clsEdsObject MapObject
        {
            get { return _mapObject; }
            set { _mapObject = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false when a required key is absent, but keeps whatever was read. A SubNumber
        /// above zero marks a container: only its name and type are read here, and its children
        /// wait for GetSubObjects. Otherwise the section is read as a single value.
        /// </summary>
        public bool Load(clsIniFileUtil pIniUtil)
        {
            bool bOk = true;

            _iNumOfSubObjects = pIniUtil.ReadInt(SectionName, "SubNumber", 0);
            if (_iNumOfSubObjects > 0)
            {
                _sParamName = pIniUtil.ReadString(SectionName, "ParameterName", UNDEFINED_STRING_VALUE);
                bOk &= (_sParamName != MISSING_STRING_VALUE);

                _dwObjectType = (uint)pIniUtil.ReadInt(SectionName, "ObjectType", UNDEFINED_INT_VALUE);
                if (UNDEFINED_UINT_VALUE == _dwObjectType)
                    _dwObjectType = 0x07; //var
            }
            else
            {
                bOk = prvLoadSimpleObject(pIniUtil);
            }
            
            return bOk;
        }

        /// <summary>
        /// Loads the children on first use only. If none of the sub-sections loads, the list stays
        /// empty and each later call scans again. The returned list is the object's own, which
        /// Dispose clears.
        /// </summary>
        public List<clsEdsObject> GetSubObjects(clsIniFileUtil pIniUtil)
        {
            if (_iNumOfSubObjects > 0 && _subObjects.Count == 0)
            {
                prvLoadSubObjects(pIniUtil);
            }

            return _subObjects;
        }        
        
        private void prvLoadSubObjects(clsIniFileUtil pIniUtil)
        {
            string objSectionName = "";
            int iLoadedSubObjects = 0;

            clsEdsObject subObj = null;
            // Walks sub-indices 0 to 255 and stops once SubNumber children have loaded, passing
            // over sub-sections that fail; with SubNumber 2 where only sub0 and sub3 load, it
            // tries 0, 1, 2 and 3.
            for (int i = 0; iLoadedSubObjects < _iNumOfSubObjects && i < 256 ; i++)
            {
                // Joins the parent name, "sub" and the hex sub-index: "0x1018" with i = 10 gives
                // "0x1018subA". The parent name and sub-index are set before loading so the
                // child's Address and detail text refer to its parent.
                objSectionName = _sName + "sub" + string.Format("{0:X}", i);
                subObj = new clsEdsObject(objSectionName, _family);
                subObj._sParentName = _sName;
                subObj._dwSubIndex = (uint)i;

                if (subObj.prvLoadSimpleObject(pIniUtil))
                {
                    iLoadedSubObjects++;
                    _subObjects.Add(subObj);
                }
            }  
        }

        /// <summary>
        /// Reads every field of a single-value section and falls back to the sentinels for absent
        /// keys. Only ParamName and DataType affect the result. Access type, default value, limits,
        /// flags and PDO mapping are optional, and ObjFlags and PDOMapping keep their constructor
        /// values when absent.
        /// </summary>
        private bool prvLoadSimpleObject(clsIniFileUtil pIniUtil)
        {
            string sNumber = MISSING_STRING_VALUE;
            bool bOk = true;

            _sParamName = pIniUtil.ReadString(SectionName, "ParameterName", UNDEFINED_STRING_VALUE);
            bOk &= (_sParamName != MISSING_STRING_VALUE);

            _dwObjectType = (uint)pIniUtil.ReadInt(SectionName, "ObjectType", UNDEFINED_INT_VALUE);
            if (UNDEFINED_UINT_VALUE == _dwObjectType)
                _dwObjectType = 0x07; //var

            _sAccessType = pIniUtil.ReadString(SectionName, "AccessType", MISSING_STRING_VALUE);
            _sDefaultValue = pIniUtil.ReadString(SectionName, "DefaultValue", MISSING_STRING_VALUE);

            // DataType is read as text so hex forms such as 0x0007 go through
            // prvNumericStringToInt.
            sNumber = pIniUtil.ReadString(SectionName, "DataType", MISSING_STRING_VALUE);
            bOk &= (sNumber != MISSING_STRING_VALUE);
            if (sNumber != MISSING_STRING_VALUE)
            {
                _dwDataType = prvNumericStringToInt(sNumber);
            }

            _iLimitHigh = pIniUtil.ReadInt(SectionName, "HighLimit", UNDEFINED_INT_VALUE);
            _iLimitLow = pIniUtil.ReadInt(SectionName, "LowLimit", UNDEFINED_INT_VALUE);

            sNumber = pIniUtil.ReadString(SectionName, "ObjFlags", MISSING_STRING_VALUE);
            if (sNumber != MISSING_STRING_VALUE)
            {
                _dwFlags = prvNumericStringToInt(sNumber);
            }

            sNumber = pIniUtil.ReadString(SectionName, "PDOMapping", MISSING_STRING_VALUE);
            if (sNumber != MISSING_STRING_VALUE)
            {
                _dwPdoMapping = prvNumericStringToInt(sNumber);
            }

            return bOk;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Only empties the child list; the children themselves are not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (_subObjects != null)
                _subObjects.Clear();
        }

        #endregion

        #region < > == != Equal

        /// <summary>
        /// Both operands are cast to object so the null tests compare references; calling the
        /// overloaded == here would recurse. A null on either side is never greater.
        /// </summary>
        public static bool operator >(clsEdsObject o1, clsEdsObject o2)
        {
            object obj1 = o1;
            object obj2 = o2;

            if (obj1 == null && obj2 == null)
                return false;

            if (obj1 == null || obj2 == null)
                return false;

            return o1.Address > o2.Address;
        }

        #endregion

       
        
        #region IComparable Members

        public int CompareTo(object pObjToCompare)
        {
            clsEdsObject objToCompare = pObjToCompare as clsEdsObject;

            // Uses the overloaded ==, so equal addresses give 0, including a parent and its
            // sub-entries. A null or non-clsEdsObject argument becomes null through as, fails both
            // tests and gives -1.
            if (this == objToCompare)
                return 0;

            if (this > objToCompare)
                return 1;

            return -1;
        }

        #endregion

        public static bool operator <(clsEdsObject o1, clsEdsObject o2)
        {
            // Defined through >, so it also returns false whenever either side is null.
            return o2 > o1;
        }

        public static bool operator ==(clsEdsObject o1, clsEdsObject o2)
        {
            // Casts to object for the same reason as in >: two nulls are equal, a single null is
            // not, and otherwise only Address decides.
            object obj1 = o1;
            object obj2 = o2;

            if (obj1 == null && obj2 == null)
                return true;

            if (obj1 == null || obj2 == null)
                return false;

            return o1.Address == o2.Address;
        }

        public static bool operator !=(clsEdsObject o1, clsEdsObject o2)
        {
            return !(o1 == o2);
        }

        public override bool Equals(Object obj)
        {
            if (obj != null)
            {
                clsEdsObject objToCompare = obj as clsEdsObject;
                if (objToCompare == null)
                    return false;

                return this.Address == objToCompare.Address;
            }

            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        ///                 GetHashCode is suitable for use in hashing algorithms and 
        ///                 data structures such as a hash table.
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            // Hashes Address so that entries Equals treats as the same, such as the sub-entries of
            // one parent, get the same hash.
            return Address.GetHashCode();
        }                

        /// <summary>
        /// Parses the file's number formats into uint. Null or empty gives 0. A leading $NODEID+ in
        /// any case is dropped, so "$NODEID+0x180" gives 0x180. A 0x prefix selects hexadecimal,
        /// and any other text is tried as decimal.
        /// </summary>
        uint prvNumericStringToInt(string sNumber)
        {
            if (sNumber == null || sNumber.Length == 0)
                return 0;

            uint dwRes = 0;
            bool bDecimal = false;

            if (sNumber.StartsWith("$NODEID+", true, null))
            {
                sNumber = sNumber.Substring(8);
            }

            if(sNumber.StartsWith("0x", true, null))
            {
                // Convert.ToUInt32 with base 16 accepts the 0x prefix; a malformed hex string
                // throws FormatException here instead of falling back to 0.
                dwRes = System.Convert.ToUInt32(sNumber, 16);
            }
            else
            {
                // Decimal text that does not parse, such as "abc" or a negative number, yields 0.
                bDecimal = UInt32.TryParse(sNumber, out dwRes);
                if(!bDecimal)
                {
                    dwRes = 0;
                }
            }

            return dwRes;
        }        

        /// <summary>
        /// Same walk as prvLoadSubObjects, but each child goes through Load, so a child with its
        /// own SubNumber keeps only its name and type.
        /// </summary>
        private void prvLoadStructuredObjects(clsIniFileUtil pIniUtil)
        {
            string objSectionName = "";
            int iLoadedSubObjects = 0;

            clsEdsObject subObj = null;
            for (int i = 0; iLoadedSubObjects < _iNumOfSubObjects && i < 256 ; i++)
            {
                objSectionName = _sName + "sub" + string.Format("{0:X}", i);
                subObj = new clsEdsObject(objSectionName, _family);
                subObj._sParentName = _sName;
                subObj._dwSubIndex = (uint)i;

                if (subObj.Load(pIniUtil))
                {
                    iLoadedSubObjects++;
                    _subObjects.Add(subObj);
                }
            }  
        }
        /// <summary>
        /// Maps the numeric object type to its label; unlisted codes, including the unread value
        /// 0xFFFFFFFF, give empty text.
        /// </summary>
        private string prvGetObjectTypeDescription(uint pTypeCode)
        {
            switch (pTypeCode)
            {
                case 0x00: return "NULL";
                case 0x02: return "DOMAIN";
                case 0x05: return "DEFTYPE";
                case 0x06: return "DEFSTRUCT";
                case 0x07: return "VAR";
                case 0x08: return "ARRAY";
                case 0x09: return "RECORD";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the data type code to its label. Codes marked reserved return a single space, and
        /// unlisted codes such as the unread value 0xFFFFFFFF return empty text.
        /// </summary>
        private string prvGetDataTypeDescription(uint pDataType)
        {
            switch (pDataType)
            {
                case 0x01: return "Boolean";
                case 0x02: return "Integer 8";
                case 0x03: return "Intger 16";
                case 0x04: return "Integer 32";
                case 0x05: return "Unsigned 8";
                case 0x06: return "Unsigned 16";
                case 0x07: return "Unsigned 32";
                case 0x08: return "Real 32";
                case 0x09: return "Visible String";
                case 0x0A: return "Octet String";
                case 0x0B: return "Unicode String";
                case 0x0C: return "Time of Day";
                case 0x0D: return "Time Difference";
                case 0x0E: return " "; // Reserved
                case 0x0F: return "Domain";
                case 0x10: return "Integer 24";
                case 0x11: return "Real 64";
                case 0x12: return "Integer 40";
                case 0x13: return "Integer 48";
                case 0x14: return "Integer 56";
                case 0x15: return "Integer 64";
                case 0x16: return "unsigned 24";
                case 0x17: return " "; // Reserved
                case 0x18: return "Unsigned 40";
                case 0x19: return "unsigned 48";
                case 0x1A: return "unsigned 56";
                case 0X1B: return "Unsigned 64";
                case 0x1C: return " "; // Reserved
                case 0X1D: return " ";
                case 0X1E: return " ";
                case 0X1F: return " ";
                case 0x20: return "PDO Communication Parameter";
                case 0x21: return "PDO Mapping";
                case 0x22: return "SDO Parameter";
                case 0x23: return "Identity";
                default:
                    return "";
            }
        }

        private string prvGetDeviceDetails()
        {
            uint targetedObject = Address;

            // Block ranges are tested before single indices. The two SDO blocks together cover
            // 0x1200 to 0x12FF, and each PDO block spans 512 indices: 0x1A05, for example, falls
            // in the 0x1A00 block.
            if ((targetedObject >= 0x1200 && targetedObject < (0x1200 + 128)) || 
                (targetedObject >= 0x1280 && targetedObject < (0x1280 + 128)))
            {
                // SDO
                return prvSdoDetails();
            }
            else if(targetedObject >= 0x1400 && targetedObject < (0x1400 + 512))
            {
                return prvRPdoCommDetails();
            }
            else if(targetedObject >= 0x1600 && targetedObject < (0x1600 + 512))
            {
                return prvRPdoMapDetails();
            }
            else if (targetedObject >= 0x1800 && targetedObject < (0x1800 + 512) )
            {
                return prvTPdoCommDetails();
            }
            else if (targetedObject >= 0x1A00 && targetedObject < (0x1A00 + 512))
            {
                return prvTPdoMapDetails();
            }

            switch (targetedObject)
            {
                case 0x1000: // Device Profile
                    return prvDeviceTypeDetails();

                case 0x1003:    // Pre-Defined Error
                    return prvPreDefinedErrDetails();

                case 0x1005:    // SYNC Object
                    return prvSYNCDetails();

                case 0x1010:    // save all parameters
                    return prvSaveParamDetails();

                case 0x1011:    // restore default parameters
                    return prvLoadParamDetails();

                case 0x1012: // TIME
                    return prvTimeStampDetails();

                case 0x1014:    // EMERGENCY
                    return prvEmergencyDetails();

                case 0x1016:
                    return prvConsumerHeartBeatDetails();

                case 0x1017:
                    return prvProdHeartBeatDetails();

                case 0x1018:    // IDENTITY
                    return prvIdentityObjectDetails();
            }

            // Indices with no rule, such as 0x1008, get no details.
            return "";
        }

        private string prvDeviceTypeDetails()
        {
            uint dwVal = prvNumericStringToInt(_sDefaultValue);

            // Keeps only the low 16 bits, so a default of 0x00020192 shows "Device Profile Number
            // = 0x192".
            dwVal &= 0x0000ffff;

            return "Device Profile Number = 0x" + string.Format("{0:X}", dwVal);
        }

        private string prvPreDefinedErrDetails()
        {
            uint dwVal = prvNumericStringToInt(_sDefaultValue);

            // Uses the same low-16-bit extraction, so 0x00011000 shows "Error code = 0x1000".
            dwVal &= 0x0000ffff;

            return "Error code = 0x" + string.Format("{0:X}", dwVal);
        }

        private string prvSaveParamDetails()
        {
            // Sub-index 0, and entries whose name reads as the Not Defined fallback, get no text;
            // the name test ignores case.
            if(_dwSubIndex == UNDEFINED_UINT_VALUE || _dwSubIndex < 1 || string.Compare(_sParamName, UNDEFINED_STRING_VALUE, true) == 0)
            {
                return "";
            }

            // The literal signature is matched case-sensitively; any other text goes through the
            // number parser, where non-numeric text becomes 0.
            if(string.Compare(_sDefaultValue, "save", false) == 0)
            {
                return "Signature 'save'";
            }

            // Bit 1 is reported before bit 0, so a default of 1 gives the Bit1=0 text followed by
            // the Bit0=1 text.
            uint dwVal = prvNumericStringToInt(_sDefaultValue);


            string sMsgBit0 = "Bit0=0: device does not save parameters on command";
            if ((dwVal & 0x00000001) > 0)
            {
                sMsgBit0 = "Bit0=1: device saves parameters on command";
            }
            
            string sMsgBit1 = "Bit1=0: device does not save parameters autonomously";
            if ((dwVal & 0x00000002) > 0)
            {
                sMsgBit1 = "Bit1=1: device saves parameters autonomously";
            }

            return sMsgBit1 + ", " + sMsgBit0;
        }

        private string prvLoadParamDetails()
        {
            if (_dwSubIndex == UNDEFINED_UINT_VALUE || _dwSubIndex < 1 || 
                string.Compare(_sParamName, UNDEFINED_STRING_VALUE, true) == 0)
            {
                return "";
            }

            // Uses the same guard and signature rule as the save entry, but with "load" and only
            // bit 0.
            if (string.Compare(_sDefaultValue, "load", false) == 0)
            {
                return "Signature 'load'";
            }

            uint dwVal = prvNumericStringToInt(_sDefaultValue);

            string sMsgBit0 = "Bit0=0: device does not restore default parameters";
            if ((dwVal & 0x00000001) > 0)
            {
                sMsgBit0 = "Bit0=1: device restores parameters";
            }

            return sMsgBit0;

        }

        private string prvSYNCDetails()
        {
            string msgBit30 = "";
            string msgBit29 = "";
            uint cobID = 0;

            uint defaultVal = prvNumericStringToInt(_sDefaultValue);

            msgBit30 = "Bit30=0: device does not generate SYNC message, ";
            if ((defaultVal & 0x40000000) > 0)
            {
                msgBit30 = "Bit30=1: device generates SYNC message, ";
            }

            // The 11-bit case masks 12 bits (0xFFF) and the 29-bit case 29 bits; 0x40000080, for
            // example, gives the Bit30=1 and Bit29=0 texts and SYNC-COB-ID=0x80.
            cobID = defaultVal & 0x00000FFF;
            msgBit29 = "Bit29=0: 11-bit ID (CAN 2.0A), ";
            if ((defaultVal & 0x20000000) > 0)
            {
                cobID = defaultVal & 0x1FFFFFFF;
                msgBit29 = "Bit29=1: 29-bit ID (CAN 2.0B), ";
            }

            return msgBit30 + msgBit29 + "SYNC-COB-ID=0x" + string.Format("{0:X}", cobID);
        }

        private string prvTimeStampDetails()
        {
            string msgBit31 = "";
            string msgBit30 = "";
            string msgBit29 = "";
            uint cobID = 0;

            // Bit 31 reports consuming and bit 30 producing; 0x80000100 reads as consuming, not
            // producing, 11-bit ID and TIME-COB-ID=0x100.
            uint defaultVal = prvNumericStringToInt(_sDefaultValue);

            msgBit31 = "Bit31=0: device does not consume Time message, ";
            if ((defaultVal & 0x80000000) > 0)
            {
                msgBit31 = "Bit31=1: device consumes Time message, ";
            }

            msgBit30 = "Bit30=0: device does not produce Time message, ";
            if ((defaultVal & 0x40000000) > 0)
            {
                msgBit30 = "Bit30=1: device producee Time message, ";
            }

            cobID = defaultVal & 0x00000FFF;
            msgBit29 = "Bit29=0: 11-bit ID (CAN 2.0A), ";
            if ((defaultVal & 0x20000000) > 0)
            {
                cobID = defaultVal & 0x1FFFFFFF;
                msgBit29 = "Bit29=1: 29-bit ID (CAN 2.0B), ";
            }

            return msgBit31 + msgBit30 + msgBit29 + "TIME-COB-ID=0x" + string.Format("{0:X}", cobID);
            
        }

        private string prvEmergencyDetails()
        {
            string msgBit31 = "";
            string msgBit29 = "";
            uint cobID = 0;

            uint defaultVal = prvNumericStringToInt(_sDefaultValue);

            // Here a set bit 31 means invalid. "$NODEID+0x80" parses to 0x80, giving valid, 11-bit
            // ID and COB-ID=0x80; the node id itself is not added.
            msgBit31 = "Bit31=0: EMCY is valid, ";
            if ((defaultVal & 0x80000000) > 0)
            {
                msgBit31 = "Bit31=1: EMCY is not valid, ";
            }

            cobID = defaultVal & 0x00000FFF;
            msgBit29 = "Bit29=0: 11-bit ID (CAN 2.0A), ";
            if ((defaultVal & 0x20000000) > 0)
            {
                cobID = defaultVal & 0x1FFFFFFF;
                msgBit29 = "Bit29=1: 29-bit ID (CAN 2.0B), ";
            }

            return msgBit31 + msgBit29 + "COB-ID=0x" + string.Format("{0:X}", cobID);
        }

        private string prvConsumerHeartBeatDetails()
        {
            if (_dwSubIndex == UNDEFINED_UINT_VALUE || _dwSubIndex < 1 || string.Compare(_sParamName, UNDEFINED_STRING_VALUE, true) == 0)
            {
                return "";
            }

            uint dwDefaultValue = prvNumericStringToInt(_sDefaultValue);

            // Bits 16 to 23 hold the node id and the low 16 bits hold the time, so 0x00050064
            // gives "Node ID=5, Heartbeat time=100ms"; bits 24 to 31 are ignored.
            uint dwNodeId = (dwDefaultValue & 0x00FF0000) >> 16;
            uint dwProdTime = (dwDefaultValue & 0x0000FFFF);

            return "Node ID=" + dwNodeId.ToString() + ", Heartbeat time=" + dwProdTime.ToString() + "ms";

        }

        private string prvProdHeartBeatDetails()
        {
            uint dwDefaultValue = prvNumericStringToInt(_sDefaultValue);

            // Applies to every sub-index of the entry; a zero or unparsable default shows Not in
            // use.
            if (dwDefaultValue == 0)
                return "Not in use";   

            return "Heartbeat time=" + dwDefaultValue.ToString() + "ms";

        }

        private string prvIdentityObjectDetails()
        {
            if (_dwSubIndex == UNDEFINED_UINT_VALUE || _dwSubIndex < 1 || string.Compare(_sParamName, UNDEFINED_STRING_VALUE, true) == 0)
            {
                return "";
            }

            uint dwDefaultValue = prvNumericStringToInt(_sDefaultValue);

            // The high half is the major number and the low half the minor, so 0x00010002 gives
            // "Major=1, Minor=2".
            uint dwMajor = (dwDefaultValue & 0xFFFF0000) >> 16;
            uint dwMinor = dwDefaultValue & 0x0000FFFF;

            return "Major=" + dwMajor.ToString() + ", Minor=" + dwMinor.ToString();
        }

        private string prvSdoDetails()
        {
            // Only sub-indices 1 and 2 are decoded as COB-ID values; every other sub-index returns
            // empty text.
            if ((_dwSubIndex != 1 && _dwSubIndex != 2) ||
                string.Compare(_sParamName, UNDEFINED_STRING_VALUE, true) == 0)
            {
                return "";
            }

            string msgBit31 = "";
            string msgBit29 = "";
            uint cobID = 0;

            // A default of "$NODEID+0x600" parses to 0x600 and reads as valid, 11-bit ID and
            // COB-ID=0x600.
            uint defaultVal = prvNumericStringToInt(_sDefaultValue);

            msgBit31 = "Bit31=0: SDO is valid, ";
            if ((defaultVal & 0x80000000) > 0)
            {
                msgBit31 = "Bit31=1: SDO is not valid, ";
            }

            cobID = defaultVal & 0x00000FFF;
            msgBit29 = "Bit29=0: 11-bit ID (CAN 2.0A), ";
            if ((defaultVal & 0x20000000) > 0)
            {
                cobID = defaultVal & 0x1FFFFFFF;
                msgBit29 = "Bit29=1: 29-bit ID (CAN 2.0B), ";
            }

            return msgBit31 + msgBit29 + "COB-ID=0x" + string.Format("{0:X}", cobID);
        }

        /// <summary>
        /// The four PDO helpers return empty text, so PDO entries show an empty details column.
        /// </summary>
        private string prvRPdoCommDetails()
        {
            return "";
        }

        private string prvRPdoMapDetails()
        { 
            return "";
        }

        private string prvTPdoCommDetails()
        {
            return "";
        }

        private string prvTPdoMapDetails()
        {
            return "";
        }
    }
}
