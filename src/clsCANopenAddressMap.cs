/*
 * Classifies CANopen object dictionary addresses. Static checks test which profile area an address
 * falls in and pair PDO parameter objects with their mapping objects. An instance holds one
 * inclusive address range per device type and finds the type of an address by scanning those
 * ranges in slot order. Slot index and enum value are tied together, slot i standing for value
 * 2^i, so the constructor's fill order, the enum values and MapIndexByType must stay in step.
 */
using System;
using System.Drawing;

namespace EDS
{
    /// <summary>
    /// Device types by address-map slot: slot i is type 2^i. eDT_Last is returned for an address
    /// in no slot.
    /// </summary>
    public enum enDeviceType : uint
    {
        eDT_Undefined = 1,
        eDT_DeviceConfig = 2,
        eDT_EdsStorage = 4,
        eDT_OsCmdAndPrompt = 8,
        eDT_Modular = 16,
        eDT_Emergency = 32,
        eDT_ServerSDO = 64,
        eDT_ClientSDO = 128,
        eDT_RPDO_COMM = 256,
        eDT_RPDO_MAP = 512,
        eDT_TPDO_COMM = 1024,
        eDT_TPDO_MAP = 2048,
        eDT_MuxPDO = 4096,
        eDT_Last = 8192
    }

    public class clsCANopenAddressMap
    {
        //CANopen device address limits.
        const int FIRST_UNDEFINED_DEVICE = 0x1000;
        const int LAST_UNDEFINED_DEVICE = 0x1019;
        const int FIRST_DEVICE_CONFIG = 0x1020;
        const int LAST_DEVICE_CONFIG = 0x1020;
        const int FIRST_EDS_STORAGE = 0x1021;
        const int LAST_EDS_STORAGE = 0x1022;
        const int FIRST_OS_CMD_AND_PROMPT = 0x1023;
        const int LAST_OS_CMD_AND_PROMPT = 0x1026;
        const int FIRST_MODULAR_DEVICE = 0x1027;
        const int LAST_MODULAR_DEVICE = 0x1027;
        const int FIRST_EMERGENCY_ERR_BEHAVIOR = 0x1028;
        const int LAST_EMERGENCY_ERR_BEHAVIOR = 0x1029;
        const int FIRST_SDO_SERVER = 0x1200;
        const int LAST_SDO_SERVER = 0x127F;
        const int FIRST_SDO_CLIENT = 0x1280;
        const int LAST_SDO_CLIENT = 0x12FF;
        const int FIRST_RPDO_COMM_PARAMS = 0x1400;
        const int LAST_RPDO_COMM_PARAMS = 0x15FF;
        const int FIRST_RPDO_MAPPING = 0x1600;
        const int LAST_RPDO_MAPPING = 0x17FF;
        const int FIRST_TPDO_COMM_PARAMS = 0x1800;
        const int LAST_TPDO_COMM_PARAMS = 0x19FF;
        const int FIRST_TPDO_MAPPING = 0x1A00;
        const int LAST_TPDO_MAPPING = 0x1BFF;
        const int FIRST_MULTIPLEX_PDO = 0x1FA0;
        const int LAST_MULTIPLEX_PDO = 0x1FFF;
        /// <summary>
        /// Both heartbeat addresses lie inside the first slot's range, so TypeByAddress reports
        /// them as eDT_Undefined.
        /// </summary>
        const int CONSUMER_HEART_BEAT = 0x1016;
        const int PRODUCER_HEART_BEAT = 0x1017;

        const int PROFILE_AREA_START_COMMUNICATION = 0x1000;
        const int PROFILE_AREA_END_COMMUNICATION = 0x1FFF;
        const int PROFILE_AREA_START_MANUFACTURER = 0x2000;
        const int PROFILE_AREA_END_MANUFACTURER = 0x5FFF;
        const int PROFILE_AREA_START_STANDARD = 0x6000;

        /// <summary>
        /// One entry per slot: X is the first and Y the last address of the range, both inclusive.
        /// </summary>
        Point[] _map;

        public static bool IsCommunicationProfile(uint pAddress)
        {
            if (pAddress >= PROFILE_AREA_START_COMMUNICATION &&
                pAddress <= PROFILE_AREA_END_COMMUNICATION)
            {
                return true;
            }
            return false;
        }

        public static bool IsStandardProfile(uint pAddress)
        {
            // There is no upper bound: any address from 0x6000 upward, including values past
            // 0xFFFF, counts as standard.
            if (pAddress >= PROFILE_AREA_START_STANDARD)
            {
                return true;
            }
            return false;
        }

        public static bool IsManufacturerProfile(uint pAddress)
        {
            if (pAddress >= PROFILE_AREA_START_MANUFACTURER &&
                pAddress <= PROFILE_AREA_END_MANUFACTURER)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the mapping object address paired with a PDO communication parameter address by
        /// adding the fixed distance between the two ranges. For example, 0x1405 gives 0x1605 and
        /// 0x1802 gives 0x1A02; any other address yields uint.MaxValue.
        /// </summary>
        public static uint MapObjectAddress(uint pAddress)
        {
            if (pAddress >= FIRST_RPDO_COMM_PARAMS &&
                pAddress <= LAST_RPDO_COMM_PARAMS)
            {
                return pAddress + (FIRST_RPDO_MAPPING - FIRST_RPDO_COMM_PARAMS);
            }
            else if (pAddress >= FIRST_TPDO_COMM_PARAMS &&
                     pAddress <= LAST_TPDO_COMM_PARAMS)
            {
                return pAddress + (FIRST_TPDO_MAPPING - FIRST_TPDO_COMM_PARAMS);
            }
            return uint.MaxValue;
        }

        public clsCANopenAddressMap()
        {
            // log2(8192) is 13, so there is one slot for each enum value below eDT_Last.
            int nTypeCount = (int)Math.Log((int)(enDeviceType.eDT_Last), 2);
            _map = new Point[nTypeCount];

            for(int i=0; i<nTypeCount; i++)
            {
                _map[i] = new Point();
            }

            // The first range starts at 0 rather than at FIRST_UNDEFINED_DEVICE, so every address
            // up to 0x1019 maps to eDT_Undefined.
            _map[0].X = 0;
            _map[0].Y = LAST_UNDEFINED_DEVICE;

            _map[1].X = FIRST_DEVICE_CONFIG;
            _map[1].Y = LAST_DEVICE_CONFIG;

            _map[2].X = FIRST_EDS_STORAGE;
            _map[2].Y = LAST_EDS_STORAGE;

            _map[3].X = FIRST_OS_CMD_AND_PROMPT;
            _map[3].Y = LAST_OS_CMD_AND_PROMPT;

            _map[4].X = FIRST_MODULAR_DEVICE;
            _map[4].Y = LAST_MODULAR_DEVICE;

            _map[5].X = FIRST_EMERGENCY_ERR_BEHAVIOR;
            _map[5].Y = LAST_EMERGENCY_ERR_BEHAVIOR;

            _map[6].X = FIRST_SDO_SERVER;
            _map[6].Y = LAST_SDO_SERVER;

            _map[7].X = FIRST_SDO_CLIENT;
            _map[7].Y = LAST_SDO_CLIENT;

            _map[8].X = FIRST_RPDO_COMM_PARAMS;
            _map[8].Y = LAST_RPDO_COMM_PARAMS;

            _map[9].X = FIRST_RPDO_MAPPING;
            _map[9].Y = LAST_RPDO_MAPPING;

            _map[10].X = FIRST_TPDO_COMM_PARAMS;
            _map[10].Y = LAST_TPDO_COMM_PARAMS;

            _map[11].X = FIRST_TPDO_MAPPING;
            _map[11].Y = LAST_TPDO_MAPPING;

            _map[12].X = FIRST_MULTIPLEX_PDO;
            _map[12].Y = LAST_MULTIPLEX_PDO;
        }

        /// <summary>
        /// Returns the type of the first slot whose range holds the address; the ranges do not
        /// overlap, so at most one matches. When none matches, the loop ends with index 13 and 2^13
        /// yields eDT_Last. Example: 0x1A03 falls in slot 11, giving 2048, eDT_TPDO_MAP; 0x2000
        /// matches nothing and gives eDT_Last.
        /// </summary>
        public enDeviceType TypeByAddress(uint pAddress)
        {
            int index = 0;

            for (index = 0; index < MapIndexByType(enDeviceType.eDT_Last); index++)
            {
                if (_map[index].X <= pAddress && _map[index].Y >= pAddress)
                {
                    break;
                }
            }
            return (enDeviceType)(uint)(Math.Pow(2, index));
        }

        /// <summary>
        /// Inverse of the slot rule: log2 of the enum value. For example, eDT_TPDO_COMM (1024)
        /// gives 10, and eDT_Last gives 13, the slot count.
        /// </summary>
        public int MapIndexByType(enDeviceType pType)
        {
            return ((int)Math.Log((uint)pType, 2));
        }
    }
}
