/*
 * Checks clsCANopenAddressMap at the edges of its ranges. It covers the three area predicates, the
 * pairing of PDO parameter objects with their mapping objects, and the device types of sample
 * addresses, including the gaps between slots.
 */
using Xunit;

namespace EDS.Tests
{
    public class AddressMapTests
    {
        [Fact]
        public void AreasSplitAt0x2000And0x6000()
        {
            // Each predicate is tested on both sides of its lower edge. Communication starts at
            // 0x1000, manufacturer at 0x2000, and standard at 0x6000, which still holds at 0xFFFF.
            Assert.False(clsCANopenAddressMap.IsCommunicationProfile(0x0FFF));
            Assert.True(clsCANopenAddressMap.IsCommunicationProfile(0x1000));
            Assert.True(clsCANopenAddressMap.IsCommunicationProfile(0x1FFF));
            Assert.False(clsCANopenAddressMap.IsManufacturerProfile(0x1FFF));
            Assert.True(clsCANopenAddressMap.IsManufacturerProfile(0x2000));
            Assert.True(clsCANopenAddressMap.IsManufacturerProfile(0x5FFF));
            Assert.False(clsCANopenAddressMap.IsStandardProfile(0x5FFF));
            Assert.True(clsCANopenAddressMap.IsStandardProfile(0x6000));
            Assert.True(clsCANopenAddressMap.IsStandardProfile(0xFFFF));
        }

        [Fact]
        public void MapObjectAddressPairsOnlyPdoParametersWithTheirMapping()
        {
            // A parameter address maps 0x200 higher, so 0x1400 gives 0x1600 and 0x1800 gives
            // 0x1A00. Any other address, including the mapping addresses themselves, gives
            // uint.MaxValue.
            Assert.Equal(0x1600u, clsCANopenAddressMap.MapObjectAddress(0x1400));
            Assert.Equal(0x17FFu, clsCANopenAddressMap.MapObjectAddress(0x15FF));
            Assert.Equal(0x1A00u, clsCANopenAddressMap.MapObjectAddress(0x1800));
            Assert.Equal(0x1BFFu, clsCANopenAddressMap.MapObjectAddress(0x19FF));
            Assert.Equal(uint.MaxValue, clsCANopenAddressMap.MapObjectAddress(0x13FF));
            Assert.Equal(uint.MaxValue, clsCANopenAddressMap.MapObjectAddress(0x1600));
            Assert.Equal(uint.MaxValue, clsCANopenAddressMap.MapObjectAddress(0x1A00));
        }

        [Fact]
        public void TypeByAddressGivesTheSlotsTypeAndLastOutsideEverySlot()
        {
            clsCANopenAddressMap map = new clsCANopenAddressMap();
            // Pairs of address and expected type. 0x101A and 0x102A fall in gaps between slots,
            // and 0x2000 and 0x6000 lie past the last slot, so all four expect eDT_Last.
            object[,] cases =
            {
                { 0x0000u, enDeviceType.eDT_Undefined }, { 0x1019u, enDeviceType.eDT_Undefined },
                { 0x101Au, enDeviceType.eDT_Last }, { 0x1020u, enDeviceType.eDT_DeviceConfig },
                { 0x1022u, enDeviceType.eDT_EdsStorage }, { 0x1023u, enDeviceType.eDT_OsCmdAndPrompt },
                { 0x1027u, enDeviceType.eDT_Modular }, { 0x1029u, enDeviceType.eDT_Emergency },
                { 0x102Au, enDeviceType.eDT_Last }, { 0x1200u, enDeviceType.eDT_ServerSDO },
                { 0x1280u, enDeviceType.eDT_ClientSDO }, { 0x15FFu, enDeviceType.eDT_RPDO_COMM },
                { 0x1600u, enDeviceType.eDT_RPDO_MAP }, { 0x1800u, enDeviceType.eDT_TPDO_COMM },
                { 0x1BFFu, enDeviceType.eDT_TPDO_MAP }, { 0x1FA0u, enDeviceType.eDT_MuxPDO },
                { 0x1FFFu, enDeviceType.eDT_MuxPDO }, { 0x2000u, enDeviceType.eDT_Last },
                { 0x6000u, enDeviceType.eDT_Last }
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                // The addresses carry a u suffix so their boxed values unbox as uint; a plain int
                // literal would throw InvalidCastException here.
                Assert.Equal((enDeviceType)cases[i, 1], map.TypeByAddress((uint)cases[i, 0]));
            }
        }
    }
}
