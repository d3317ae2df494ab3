/*
 * Reads and writes keys of one INI file through the Windows profile-string functions, with the
 * file path fixed at construction.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace EDS
{
    public class clsIniFileUtil
    {
        /// <summary>
        /// One buffer is shared by every instance; each ReadString overwrites it before copying its
        /// content out.
        /// </summary>
        private static StringBuilder _buffer = new StringBuilder(255);

        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileInt(string Section, string Key, int Default, string FilePath);
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder retVal, int Size, string FilePath);

        private string _fileName = "";

        public clsIniFileUtil(string pFileName)
        {
            _fileName = pFileName;
        }

        public string ReadString(string Section, string Key, string Default)
        {
            // With a size of 255, the API returns at most 254 characters and cuts longer values.
            // It copies the default when the section or key is absent.
            GetPrivateProfileString(Section, Key, Default, _buffer, 255, _fileName);
            return _buffer.ToString();
        }

        public int ReadInt(string Section, string Key, int Default)
        {
            // Returns the default when the key is missing.
            return GetPrivateProfileInt(Section, Key, Default, _fileName);
        }

        public void WriteString(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, _fileName);
        }

        public void WriteInt(string Section, string Key, int Value)
        {
            WritePrivateProfileString(Section, Key, Value.ToString(), _fileName);
        }
    }
}
