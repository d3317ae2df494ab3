/*
 * Loads the sample and a small second file through clsEdsLoader. It checks ordering, attributes,
 * sub-entries, PDO mapping links and the filter's presence flags.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EDS.Tests
{
    public class LoaderTests
    {
        [Fact]
        public void LoadsSampleSortedWithAttributesSubEntriesAndMapping()
        {
            clsEdsLoader loader = new clsEdsLoader();
            List<uint> loadOrder = new List<uint>();
            loader.OnObjectLoad += obj => loadOrder.Add(obj.Address);
            loader.LoadFromFile(EdsFiles.Sample);

            List<clsEdsObject> objs = loader.GetObjectsByFilter(loader.Filter);
            Assert.Equal(new uint[] { 0x1000, 0x1001, 0x1005, 0x1017, 0x1018, 0x1800, 0x1A00, 0x2000, 0x2001, 0x6000 },
                         objs.Select(o => o.Address).ToArray());
            // OnObjectLoad fires in the order the file lists objects, while GetObjectsByFilter
            // returns them sorted by address.
            Assert.Equal(new uint[] { 0x1000, 0x1001, 0x1018, 0x2001, 0x2000, 0x1800, 0x1A00, 0x1017, 0x1005, 0x6000 }, loadOrder.ToArray());

            Assert.Equal("File", loader.FileAttributes.Name);
            Assert.Equal("sample.eds", loader.FileAttributes.Fields[0].Value);
            Assert.Equal("Sample IO", loader.DeviceAttributes.Fields.Single(f => f.Name == "ProductName").Value);
            // A device key the file lacks is listed with the value MISSING.
            Assert.Equal("MISSING", loader.DeviceAttributes.Fields.Single(f => f.Name == "OrderCode").Value);

            clsEdsObject identity = objs.Single(o => o.Address == 0x1018);
            // An object with sub-entries has a single display string; its columns come from the
            // entries.
            Assert.Equal(new[] { "0x1018 - RECORD - Identity object" }, identity.PropsForDisplay);
            List<clsEdsObject> subs = identity.GetSubObjects(new clsIniFileUtil(EdsFiles.Sample));
            Assert.Equal(new[] { "Number of entries", "Vendor ID", "Product code" }, subs.Select(s => s.ParamName).ToArray());
            // Columns of sub2: sub-index, parent address, object type, name, data type, default,
            // two empty fields, mapping flag, access, and the decoded details.
            Assert.Equal(new[] { "0x2", "0x1018", "VAR", "Product code", "Unsigned 32", "0x00010002", "", "", "N", "ro", "Major=1, Minor=2" },
                         subs[2].PropsForDisplay);

            clsEdsObject tpdo = objs.Single(o => o.Address == 0x1800);
            // MapObject is the loaded 0x1A00 object itself, as paired by MapObjectAddress; 0x1018
            // has no mapping object.
            Assert.Same(objs.Single(o => o.Address == 0x1A00), tpdo.MapObject);
            Assert.Null(identity.MapObject);
        }

        [Fact]
        public void DropsAnObjectThatFailsToLoadAndMarksOnlyFamiliesWithObjects()
        {
            clsEdsLoader loader = new clsEdsLoader();
            loader.LoadFromFile(EdsFiles.Write("second.eds", EdsFiles.SECOND));

            // 0x1001 has no DataType and is dropped, while the rest load.
            Assert.Equal(new uint[] { 0x1000, 0x1017, 0x2100 },
                         loader.GetObjectsByFilter(loader.Filter).Select(o => o.Address).ToArray());
            Assert.True(loader.Filter.MandatoryEnabled);
            Assert.True(loader.Filter.ManufacturerEnabled);
            // With no optional section the optional family stays absent, and no TPDO communication
            // object was loaded.
            Assert.False(loader.Filter.OptionalEnabled);
            Assert.True(loader.Filter.UndefinedEnabled);
            Assert.False(loader.Filter.TPDO_COMMEnabled);
        }
    }
}
