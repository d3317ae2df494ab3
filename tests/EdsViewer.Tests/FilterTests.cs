/*
 * Drives clsFilter through Pass and its presence flags, then through the filter dialog's Check all
 * and Clear all handlers.
 */
using System.Windows.Forms;
using Xunit;

namespace EDS.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// 0x1A00 lies in the TPDO mapping slot; 0x2000 lies in no slot, so only its family can
        /// filter it.
        /// </summary>
        static readonly clsEdsObject TPDO_MAP = new clsEdsObject("0x1A00", enObjectFamilies.eOF_OptionalObjects);
        static readonly clsEdsObject MANUFACTURER = new clsEdsObject("0x2000", enObjectFamilies.eOF_ManufacturerObjects);

        [Fact]
        public void PassNeedsTheFamilyAndTheDeviceTypeShownButNoTypeOutsideTheMap()
        {
            clsFilter filter = new clsFilter();
            Assert.True(filter.AllEnabled);
            Assert.True(filter.Pass(TPDO_MAP));
            Assert.False(filter.Pass(null));

            filter.TPDO_MAP = false;
            Assert.False(filter.AllEnabled);
            Assert.False(filter.Pass(TPDO_MAP));
            // 0x1800 is a TPDO communication object, whose type flag is still set.
            Assert.True(filter.Pass(new clsEdsObject("0x1800", enObjectFamilies.eOF_OptionalObjects)));

            filter.DisableAll();
            filter.Manufacturer = true;
            Assert.True(filter.Pass(MANUFACTURER));
            // The same address in the optional family fails, because only Manufacturer was
            // switched back on.
            Assert.False(filter.Pass(new clsEdsObject("0x2000", enObjectFamilies.eOF_OptionalObjects)));

            filter.EnableAll();
            filter.Optional = false;
            Assert.False(filter.Pass(TPDO_MAP));
        }

        [Fact]
        public void DialogChecksAndClearsOnlyTheBoxesPresentInTheFile()
        {
            clsFilter present = new clsFilter();
            // Only the optional family and the TPDO mapping type are marked present, while every
            // shown flag is still set.
            present.SetFamilyEnableValue(enObjectFamilies.eOF_OptionalObjects, true);
            present.EnableDevice(TPDO_MAP);
            Assert.True(present.TPDO_MAPEnabled);
            Assert.False(present.TPDO_COMMEnabled);

            Ui.Run(() =>
            {
                using (frmFilter dlg = new frmFilter(present))
                {
                    // Ui.Call invokes the named handler on the dialog, and the dialog's filter
                    // follows its check boxes.
                    Ui.Call(dlg, "btnClearAll_Click", null, null);
                    Assert.False(Ui.Get<CheckBox>(dlg, "chkTPdoMap").Checked);
                    Assert.False(dlg.Filter.Pass(TPDO_MAP));
                    Assert.False(dlg.Filter.AllEnabled);

                    Ui.Call(dlg, "btnCheckAll_Click", null, null);
                    Assert.True(Ui.Get<CheckBox>(dlg, "chkTPdoMap").Checked);
                    Assert.True(dlg.Filter.AllEnabled);
                }
            });
            // The filter passed in still shows everything after the dialog cleared and rechecked
            // its boxes.
            Assert.True(present.AllEnabled);
        }
    }
}
