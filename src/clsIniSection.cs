/*
 * Binds a named INI section to a set of fields, fills their values from a clsIniFileUtil, and
 * formats them as text.
 */
using System.Collections.Generic;
using System.Text;

namespace EDS
{
    public class clsIniSection
    {
        public const string MISSING_STRING_VALUE = "MISSING";

        string _sectionName;
        string _name;
        Field[] _fields;

        public clsIniSection(string pSectionName, Field[] pFields, string pName)
        {
            _sectionName = pSectionName;
            _name = pName;
            _fields = pFields;
        }

        /// <summary>
        /// Leaves the section name as "MISSING" and the display name null until SectionName is set.
        /// </summary>
        public clsIniSection(Field[] pFields)
        {
            _sectionName = MISSING_STRING_VALUE;
            _fields = pFields;
        }

        /// <summary>
        /// Writes into the Field objects the caller passed in, so any array holding them sees the
        /// values.
        /// </summary>
        public void Load(clsIniFileUtil pIniUtil)
        {
            foreach (Field field in _fields)
            {
                field.Value = pIniUtil.ReadString(_sectionName, field.Name, MISSING_STRING_VALUE);
            }
        }

        public Field[] Fields
        {
            get { return _fields; }
        }

        public string SectionName
        {
            get { return _sectionName; }
            set { _sectionName = value; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Produces one "Name: Value" line per field. It expects at least one field, since the last
        /// newline is removed at Length - 1.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            foreach (Field field in _fields)
            {
                builder.Append(field.Name + ": " + field.Value + '\n');
            }
            builder.Remove(builder.Length - 1, 1); //remove last '\n' symbol

            return builder.ToString();
        }
    }
}
