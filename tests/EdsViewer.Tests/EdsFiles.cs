using System.IO;

namespace EDS.Tests
{
    /// <summary>
    /// EDS files for the tests: the sample beside the test assembly, and small ones written on
    /// demand.
    /// </summary>
    internal static class EdsFiles
    {
        public static readonly string Sample = Path.Combine(Path.GetDirectoryName(typeof(EdsFiles).Assembly.Location), "sample.eds");

        /// <summary>
        /// Mandatory and manufacturer objects only: 0x1001 lacks its DataType, and there is no
        /// [OptionalObjects] section.
        /// </summary>
        public const string SECOND =
            "[FileInfo]\nFileName=second.eds\n" +
            "[MandatoryObjects]\nSupportedObjects=3\n1=0x1000\n2=0x1001\n3=0x1017\n" +
            "[1000]\nParameterName=Device type\nDataType=0x0007\nDefaultValue=0x192\n" +
            "[1001]\nParameterName=Error register\n" +
            "[1017]\nParameterName=Producer heartbeat time\nDataType=0x0006\nDefaultValue=0\n" +
            "[ManufacturerObjects]\nSupportedObjects=1\n1=0x2100\n" +
            "[2100]\nParameterName=Vendor setting\nDataType=0x0006\n";

        /// <summary>
        /// Writes pText to pName in a folder of its own under the temporary folder.
        /// </summary>
        public static string Write(string pName, string pText)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "eds-viewer-tests");
            Directory.CreateDirectory(sFolder);
            string sPath = Path.Combine(sFolder, pName);
            File.WriteAllText(sPath, pText);
            return sPath;
        }
    }
}
