/*
 * Holds the fields describing one block of Modbus map entries: a byte count, a count of
 * consecutive items, a prefix byte, start and end addresses, and an ArrayList of entries. It has
 * no logic, and its setters do no validation. Keeping StartAddress, EndAddress and
 * TotalConsecutive consistent with each other is left to callers.
 */
using System.Collections;

namespace ClassList
{
    class ModbusMapBlock
    {
        private int _noOfBytes;
        private int _totalConsecutive;
        private byte _prefix;
        private int _startAddress;
        private int _endAddress;
        /// <summary>
        /// Starts as an empty list, so a new block's HRandCoilList is empty rather than null unless
        /// a caller assigns null.
        /// </summary>
        private ArrayList _objHRandCoilList = new ArrayList();

        public int NoOfBytes
        {
            get
            {
                return _noOfBytes;
            }
            set
            {
                _noOfBytes = value;
            }
        }

        public int TotalConsecutive
        {
            get
            {
                return _totalConsecutive;
            }
            set
            {
                _totalConsecutive = value;
            }
        }

        public byte Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                _prefix = value;
            }
        }

        public int StartAddress
        {
            get
            {
                return _startAddress;
            }
            set
            {
                _startAddress = value;
            }
        }

        public int EndAddress
        {
            get
            {
                return _endAddress;
            }
            set
            {
                _endAddress = value;
            }
        }

        public ArrayList HRandCoilList
        {
            get
            {
                return _objHRandCoilList;
            }
            // The getter hands out the same list instance, so items that callers add change this
            // block's contents directly.
            set
            {
                _objHRandCoilList = value;
            }
        }
    }
}
