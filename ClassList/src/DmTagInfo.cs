/*
 * Holds one address of a block: its address string, prefix, type, a double value, data type and
 * size, and a colour. It is saved as a binary record or a DataRow, each with a matching reader.
 * For downloads it is rebuilt from its block and an offset instead, with the address recomputed
 * and the value reset to 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ClassList;

namespace ClassList
{
    public class DmTagInfo
    {
        #region Variable declaration groups

        private string _strTagAddress;
        private string _strPrefix;
        private string _strType;
        private double _doubleTagValue;
        private Int32 _intdataType;
        private Int32 _intdataSize;
        private Color _TagColor;

        public string strPrefix
        {
            get
            {
                return _strPrefix;
            }
            set
            {
                _strPrefix = value;
            }
        }
        public string strTagAddress
        {
            get
            {
                return _strTagAddress;
            }
            set
            {
                _strTagAddress = value;
            }
        }
        public string strType
        {
            get
            {
                return _strType;
            }
            set
            {
                _strType = value;
            }
        }
        public double doubleTagValue
        {
            get
            {
                return _doubleTagValue;
            }
            set
            {
                _doubleTagValue = value;
            }
        }
        public Int32 intDataType
        {
            get
            {
                return _intdataType;
            }
            set
            {
                _intdataType = value;
            }
        }
        public Int32 intDataSize
        {
            get
            {
                return _intdataSize;
            }
            set
            {
                _intdataSize = value;
            }
        }
        public Color TagColor
        {
            get
            {
                return _TagColor;
            }
            set
            {
                _TagColor = value;
            }
        }

        #endregion

        /// <summary>
        /// Data type and size are not set here and stay 0.
        /// </summary>
        public DmTagInfo(string strType, string strAddress, string Prefix, double doubleValue, Color RGB)
        {
            this._strTagAddress = strAddress;
            this._strPrefix = Prefix;
            this._strType = strType;
            this._doubleTagValue = doubleValue;
            this._TagColor = RGB;
        }

        /// <summary>
        /// The colour is fixed to black, and data type and size come from the arguments.
        /// </summary>
        public DmTagInfo(string strType, string strAddress, string Prefix, double doubleValue, Int32 DataType, Int32 DataSize)
        {
            this._strTagAddress = strAddress;
            this._strPrefix = Prefix;
            this._strType = strType;
            this._doubleTagValue = doubleValue;
            this._TagColor = Color.Black;
            this._intdataType = DataType;
            this._intdataSize = DataSize;
        }

        public DmTagInfo()
        {

        }

        /// <summary>
        /// Fields are written in this order: address, prefix and type as strings, data type and
        /// size as bytes, colour as an ARGB dword, then the value as a double. ReadTagInfo reads
        /// the same order, so the two must change together.
        /// </summary>
        public void WriteTagInfo(ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            Int32 intColorValue = 0;
            intColorValue = _TagColor.ToArgb();
            objPrizm3.WriteStringToFile(pFileStream, this._strTagAddress);
            objPrizm3.WriteStringToFile(pFileStream, this._strPrefix);
            objPrizm3.WriteStringToFile(pFileStream, this._strType);
            objPrizm3.WriteByte(pFileStream, (byte)this._intdataType);
            objPrizm3.WriteByte(pFileStream, (byte)this._intdataSize);
            objPrizm3.WriteDWord(pFileStream, intColorValue);
            objPrizm3.WriteDouble(pFileStream, this._doubleTagValue);
        }

        public void ReadTagInfo(int version, ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            Int32 intColorValue = 0;

            _strTagAddress = objPrizm3.ReadStringFromFile(pFileStream);
            _strPrefix = objPrizm3.ReadStringFromFile(pFileStream);
            _strType = objPrizm3.ReadStringFromFile(pFileStream);
            _intdataType = objPrizm3.ReadByte(pFileStream);
            _intdataSize = objPrizm3.ReadByte(pFileStream);
            intColorValue = objPrizm3.ReadDWord(pFileStream);
            // The colour dword is read before the value but converted only afterwards; only the
            // stream order matters.
            _doubleTagValue = objPrizm3.ReadDouble(pFileStream);
            _TagColor = Color.FromArgb(intColorValue);
        }

        /// <summary>
        /// Unlike the block row, the type is stored as its text rather than as 0 or 1.
        /// </summary>
        public void FillDMDatarow(ref System.Data.DataRow pRow)
        {
            Int32 intColorValue = 0;
            intColorValue = _TagColor.ToArgb();

            pRow["TgAddr"] = this._strTagAddress;
            pRow["pfx"] = this._strPrefix;
            pRow["type"] = this._strType;
            pRow["dtype"] = this._intdataType;
            pRow["dsz"] = this._intdataSize;
            pRow["clrVal"] = intColorValue;
            pRow["tgVal"] = this._doubleTagValue;
        }

        public void FillDataXML(System.Data.DataRow pRow)
        {
            Int32 intColorValue = 0;

            _strTagAddress = pRow["TgAddr"].ToString();
            _strPrefix = pRow["pfx"].ToString();
            _strType = pRow["type"].ToString();
            // Convert.ToByte throws for values above 255, so dtype and dsz must fit in a byte.
            _intdataType = Convert.ToByte(pRow["dtype"]);
            _intdataSize = Convert.ToByte(pRow["dsz"]);
            intColorValue = Convert.ToInt32(pRow["clrVal"]);
            _doubleTagValue = Convert.ToDouble(pRow["tgVal"]);
            _TagColor = Color.FromArgb(intColorValue);
        }

        /// <summary>
        /// This rebuilds the tag at offset AddrValue inside objBlockInfo; for example, start D00010
        /// with offset 3 gives D00013. Type, data type, data size and colour come from the block,
        /// and the value starts at 0.
        /// </summary>
        public void ReadTagInfo_Downloadable(DmBlockInfo objBlockInfo, int AddrValue)
        {
            Int32 intColorValue = 0;

            _strTagAddress = CalculateAddress(objBlockInfo.Prefix, objBlockInfo.strBlockStartAddress, AddrValue);
            _strPrefix = objBlockInfo.Prefix;
            _strType = objBlockInfo.strType;
            _intdataType = objBlockInfo.intDataType;
            _intdataSize = objBlockInfo.intDataSize;
            _doubleTagValue = 0.0;

            intColorValue = objBlockInfo.objColor.ToArgb();
            _TagColor = Color.FromArgb(intColorValue);
        }

        /// <summary>
        /// This removes as many characters as the prefix has, adds the offset to the parsed number
        /// and re-pads it. For example, prefix XW, start XW0100 and offset 5 give 105, then 6 - (3
        /// + 2) = 1 zero, and XW0105.
        /// </summary>
        public string CalculateAddress(string prefix, string startAddr, int AddrValue)
        {
            int temp = 0;
            string str = string.Empty;
            string strZeros = string.Empty;
            startAddr = startAddr.Remove(0, prefix.Length);
            temp = Convert.ToInt32(startAddr) + AddrValue;
            strZeros = GetNumberofZerosForOprand(temp, prefix);
            str = prefix + strZeros + temp.ToString();
            return str;
        }

        /// <summary>
        /// This follows the same rule as the block's helper: 6 - (digit count + prefix length)
        /// zeros, or none when that is not positive.
        /// </summary>
        public string GetNumberofZerosForOprand(int ActualAddr, string prefix)
        {
            int temp = 6;
            string strZeros = string.Empty;

            temp -= (ActualAddr.ToString().Length + prefix.Length);

            if (temp > 0)
            {
                for (int i = 0; i < temp; i++)
                {
                    strZeros += '0';
                }
            }
            return strZeros;
        }
    }
}
