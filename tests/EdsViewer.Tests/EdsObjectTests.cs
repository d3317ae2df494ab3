/*
 * Builds small EDS files section by section, loads single objects from them and compares the Value
 * Details column. Since every entry has the same data type, that column decodes each default value
 * by the object's address.
 */
using System.Linq;
using Xunit;

namespace EDS.Tests
{
    public class EdsObjectTests
    {
        static string Entry(string pSection, string pDefaultValue)
        {
            // Every entry gets DataType 0x0007, so the decoded text depends only on the section's
            // address and default value.
            return "[" + pSection + "]\nParameterName=Entry " + pSection + "\nDataType=0x0007\nDefaultValue=" + pDefaultValue + "\n";
        }

        static string Container(string pIndex, params string[] pDefaultValues)
        {
            // Uses ObjectType 0x9 with SubNumber equal to the value count. Sub-entry sections are
            // named like 1003sub0 and 1003sub1, one value each.
            return "[" + pIndex + "]\nParameterName=Object " + pIndex + "\nObjectType=0x9\nSubNumber=" + pDefaultValues.Length + "\n" +
                   string.Concat(pDefaultValues.Select((v, i) => Entry(pIndex + "sub" + i, v)));
        }

        /// <summary>
        /// The Value Details column of the object, or of each of its sub-entries.
        /// </summary>
        static string[] Details(clsIniFileUtil pIni, string pIndex)
        {
            clsEdsObject obj = new clsEdsObject("0x" + pIndex, enObjectFamilies.eOF_OptionalObjects);
            Assert.True(obj.Load(pIni));
            // With no sub-entries the object itself holds the value; otherwise each entry, sub0
            // included, gives one string.
            if (obj.NumOfSubObjects == 0)
                return new[] { obj.PropsForDisplay[10] };
            return obj.GetSubObjects(pIni).Select(s => s.PropsForDisplay[10]).ToArray();
        }

        [Fact]
        public void ValueDetailsDecodeTheCommunicationObjects()
        {
            clsIniFileUtil ini = new clsIniFileUtil(EdsFiles.Write("details.eds",
                Entry("1000", "0x00020191") + Container("1003", "1", "0x00015000") + Entry("1005", "0x40000080") +
                Entry("1012", "0xA0000100") + Entry("1014", "$NODEID+0x80") + Entry("1017", "0") +
                Container("1010", "2", "save", "3") + Container("1011", "2", "load", "1") +
                Container("1200", "2", "$NODEID+0x600", "0xA0000580", "5") + Entry("1400", "1")));

            // Traced: 0x00020191 keeps its low 16 bits, 0x191. 0x40000080 sets bit 30, clears bit
            // 29 and leaves ID 0x80.
            Assert.Equal(new[] { "Device Profile Number = 0x191" }, Details(ini, "1000"));
            Assert.Equal(new[] { "Error code = 0x1", "Error code = 0x5000" }, Details(ini, "1003"));
            Assert.Equal(new[] { "Bit30=1: device generates SYNC message, Bit29=0: 11-bit ID (CAN 2.0A), SYNC-COB-ID=0x80" }, Details(ini, "1005"));
            Assert.Equal(new[] { "Bit31=1: device consumes Time message, Bit30=0: device does not produce Time message, " +
                                 "Bit29=1: 29-bit ID (CAN 2.0B), TIME-COB-ID=0x100" }, Details(ini, "1012"));
            Assert.Equal(new[] { "Bit31=0: EMCY is valid, Bit29=0: 11-bit ID (CAN 2.0A), COB-ID=0x80" }, Details(ini, "1014"));
            // A heartbeat time of 0 reads as not in use.
            Assert.Equal(new[] { "Not in use" }, Details(ini, "1017"));
            // Sub0 of 0x1010, 0x1011 and 0x1200 gives an empty string, while sub0 of 0x1003 is
            // decoded as an error code like the other entries.
            Assert.Equal(new[] { "", "Signature 'save'",
                                 "Bit1=1: device saves parameters autonomously, Bit0=1: device saves parameters on command" }, Details(ini, "1010"));
            Assert.Equal(new[] { "", "Signature 'load'", "Bit0=1: device restores parameters" }, Details(ini, "1011"));
            Assert.Equal(new[] { "", "Bit31=0: SDO is valid, Bit29=0: 11-bit ID (CAN 2.0A), COB-ID=0x600",
                                 "Bit31=1: SDO is not valid, Bit29=1: 29-bit ID (CAN 2.0B), COB-ID=0x580", "" }, Details(ini, "1200"));
            Assert.Equal(new[] { "" }, Details(ini, "1400"));
        }

        [Fact]
        public void NumbersReadNodeIdPrefixHexAndDecimalAndZeroForTheRest()
        {
            clsIniFileUtil ini = new clsIniFileUtil(EdsFiles.Write("numbers.eds",
                Container("1016", "4", "$NODEID+0x000503E8", "0x000203E8", "1000", "none") + Entry("1017", "1000")));

            // Traced: 0x000503E8 after $NODEID+ splits into node ID 5 and 0x3E8, which is 1000 ms.
            // Decimal 1000 gives node 0, and the unreadable 'none' gives zeros.
            Assert.Equal(new[] { "", "Node ID=5, Heartbeat time=1000ms", "Node ID=2, Heartbeat time=1000ms",
                                 "Node ID=0, Heartbeat time=1000ms", "Node ID=0, Heartbeat time=0ms" }, Details(ini, "1016"));
            Assert.Equal(new[] { "Heartbeat time=1000ms" }, Details(ini, "1017"));
        }
    }
}
