/*
 * Holds one named INI key and the text value read for it.
 */
namespace EDS
{
    public class Field
    {
        public string Name;
        string _sValue;

        public string Value
        {
            get { return _sValue; }
            set { _sValue = value; }
        }
    }
}
