/*
 * Models a run of consecutive device addresses that share a prefix, a type such as Bit or Reg, a
 * data type and size, and a colour, and keeps a TagList of DmTagInfo entries with one per address.
 * Addresses are strings made of the prefix and a zero-padded number, six characters in all, such
 * as D00010. Depending on the constructor, the list is filled with zero-valued tags, filled only
 * from an import list where the original blocks lack the address, or left empty. A block is saved
 * in three forms, each with a matching reader: a string-based binary record, a compact
 * downloadable record holding a prefix code and a numeric address, and a DataRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ClassList;

namespace ClassList
{
    public class DmBlockInfo
    {
        #region Variable declaration

        private string _strBlockStartAddress;
        private string _strType;
        private Int32 _intBlockSize;
        private Color _objColor;
        private string _strPrefix;
        /// <summary>
        /// These are the prefix strings. SetPrefixValue and GetPrefixValue use these constants for
        /// the two-letter and dotted forms but write the single-letter forms as literals, so a
        /// change here must be made in both places.
        /// </summary>
        private const string X_Prefix = "X";
        private const string Y_Prefix = "Y";
        private const string R_Prefix = "B";
        private const string S_Prefix = "S";
        private const string M_Prefix = "M";
        private const string TDevice_Prefix = "T.";
        private const string CDevice_Prefix = "C.";
        private const string XW_Prefix = "XW";
        private const string YW_Prefix = "YW";
        private const string RW_Prefix = "BW";
        private const string SW_Prefix = "SW";
        private const string MW_Prefix = "MW";
        private const string T_Prefix = "T";
        private const string C_Prefix = "C";
        private const string D_Prefix = "D";
        private const string I_Prefix = "I";
        private const string J_Prefix = "J";
        private const string K_Prefix = "K";
        private const string Retentive_Prefix = "R";
        /// <summary>
        /// These defaults of 1 remain on blocks built by the parameterless constructor until a
        /// reader fills them.
        /// </summary>
        private Int32 _intDataType = 1;
        private Int32 _intDataSize = 1;
        /// <summary>
        /// The list holds only DmTagInfo objects, because IfAddressExistInOriginalList casts the
        /// items of other blocks' lists to DmTagInfo.
        /// </summary>
        private ArrayList _TagList = new ArrayList();

        public string strBlockStartAddress
        {
            get
            {
                return _strBlockStartAddress;
            }
            set
            {
                _strBlockStartAddress = value;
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
        public Int32 intBlockSize
        {
            get
            {
                return _intBlockSize;
            }
            set
            {
                _intBlockSize = value;
            }
        }
        public Color objColor
        {
            get
            {
                return _objColor;
            }
            set
            {
                _objColor = value;
            }
        }

        public string Prefix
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
        public ArrayList TagList
        {
            get
            {
                return _TagList;
            }
            set
            {
                _TagList = value;
            }
        }
        public Int32 intDataType
        {
            get
            {
                return _intDataType;
            }
            set
            {
                _intDataType = value;
            }
        }
        public Int32 intDataSize
        {
            get
            {
                return _intDataSize;
            }
            set
            {
                _intDataSize = value;
            }
        }
        #endregion


        /// <summary>
        /// This builds intSize tags from strAddress, each with value 0 and the block colour, by
        /// parsing the number after the prefix, stepping it and re-padding it. For example, prefix
        /// D, address D00010 and size 3 give D00010, D00011 and D00012. strAddress must start with
        /// strPrefix and the rest must parse as an integer, or the parse throws.
        /// </summary>
        public DmBlockInfo(string strType, string strPrefix, string strAddress, Int32 intSize, Color RGB, Int32 intDataType, Int32 intDataSize)
        {
            this._strBlockStartAddress = strAddress;
            this._intBlockSize = intSize;
            this._objColor = RGB;
            this._strPrefix = strPrefix;
            this._strType = strType;
            this._intDataType = intDataType;
            this._intDataSize = intDataSize;
            int i = this._strBlockStartAddress.Length;
            int j = Convert.ToInt32(this._strBlockStartAddress.Substring(this._strPrefix.Length, i - this._strPrefix.Length));
            float floatTagValue = 0.0f;
            while (intSize != 0)
            {
                string NewAddr = "";
                NewAddr = FormatAddressString(strPrefix, j);
                DmTagInfo objTag = new DmTagInfo(strType, NewAddr, strPrefix, floatTagValue, _objColor);
                _TagList.Add(objTag);
                j++;
                intSize--;
            }
        }

        /// <summary>
        /// This import variant walks from the start address through intSize + 1 addresses; for
        /// example, start D00010 with size 2 checks D00010, D00011 and D00012. A tag is added only
        /// where the address is in ImportArrList and in no block of OriginalList. The tag's value
        /// comes from the import entry, but its type, data type and data size come from this
        /// constructor's arguments.
        /// </summary>
        public DmBlockInfo(string strType, string strPrefix, string strAddress, Int32 intSize, Int32 intDataType, Int32 intDataSize, ArrayList ImportArrList, ArrayList OriginalList)
        {
            this._strBlockStartAddress = strAddress;
            this._intBlockSize = intSize;
            this._objColor = Color.Black;
            this._strPrefix = strPrefix;
            this._strType = strType;
            this._intDataType = intDataType;
            this._intDataSize = intDataSize;
            int i = this._strBlockStartAddress.Length;
            int j = Convert.ToInt32(this._strBlockStartAddress.Substring(this._strPrefix.Length, i - this._strPrefix.Length));


            while (intSize != -1)
            {
                double doubleTagValue = 0;

                string FormattedNewAddr = "";
                FormattedNewAddr = FormatAddressString(strPrefix, j);

                // A match also overwrites this block's data type and size with the import entry's,
                // even when the next check skips the address. The block therefore ends with the
                // values of the last matched entry.
                if (IfAddressExistInImportList(FormattedNewAddr, strPrefix, ref doubleTagValue, ImportArrList))
                {
                    if (!IfAddressExistInOriginalList(FormattedNewAddr, strPrefix, OriginalList))
                    {
                        DmTagInfo objTag = new DmTagInfo(strType, FormattedNewAddr, strPrefix, doubleTagValue, intDataType, intDataSize);
                        _TagList.Add(objTag);
                    }
                }

                j++;
                intSize--;
            }
        }

        /// <summary>
        /// This starts with a fresh empty TagList, and the data type and size stay 1 from the field
        /// initialisers.
        /// </summary>
        public DmBlockInfo()
        {
            this.TagList = new ArrayList();
        }

        /// <summary>
        /// Only the block fields are set here, and no tags are generated, so TagList stays empty.
        /// </summary>
        public DmBlockInfo(string strType, string strPrefix, string strAddress, Int32 intSize, Int32 intDataType, Int32 intDataSize)
        {
            this._strBlockStartAddress = strAddress;
            this._intBlockSize = intSize;
            this._objColor = Color.Black;
            this._strPrefix = strPrefix;
            this._strType = strType;
            this._intDataType = intDataType;
            this._intDataSize = intDataSize;
            this._objColor = Color.Black;
        }

        /// <summary>
        /// Fields are written in this order: start address, type and prefix as strings, block size
        /// as a word, data type and size as single bytes, then the colour as its ARGB value in a
        /// dword. ReadBlockInfo reads the same order, so the two must change together.
        /// </summary>
        public void WriteBlockInfo(ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            Int32 intColorValue = 0;
            intColorValue = _objColor.ToArgb();
            objPrizm3.WriteStringToFile(pFileStream, this._strBlockStartAddress);
            objPrizm3.WriteStringToFile(pFileStream, this._strType);
            objPrizm3.WriteStringToFile(pFileStream, this._strPrefix);
            objPrizm3.WriteWord(pFileStream, this._intBlockSize);
            objPrizm3.WriteByte(pFileStream, (byte)this._intDataType);
            objPrizm3.WriteByte(pFileStream, (byte)this._intDataSize);
            objPrizm3.WriteDWord(pFileStream, intColorValue);
        }

        /// <summary>
        /// This reverses WriteBlockInfo field by field, and Color.FromArgb brings back the full
        /// ARGB value, alpha included. Tags are not part of this record, so TagList is left as it
        /// was.
        /// </summary>
        public void ReadBlockInfo(int version, ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            Int32 intColorValue = 0;

            _strBlockStartAddress = objPrizm3.ReadStringFromFile(pFileStream);
            _strType = objPrizm3.ReadStringFromFile(pFileStream);
            _strPrefix = objPrizm3.ReadStringFromFile(pFileStream);
            _intBlockSize = objPrizm3.ReadWord(pFileStream);
            this._intDataType = objPrizm3.ReadByte(pFileStream);
            this._intDataSize = objPrizm3.ReadByte(pFileStream);
            intColorValue = objPrizm3.ReadDWord(pFileStream);
            _objColor = Color.FromArgb(intColorValue);
        }

        /// <summary>
        /// This finds the first entry with the same prefix and address, using exact, case-sensitive
        /// comparison, and puts its value in defaultValue. Bit values are clamped to 0..1, so -2
        /// becomes 0, 3.5 becomes 1 and 0.5 stays 0.5, while other types are copied unchanged. A
        /// match also replaces the block's data type and size with the entry's, and with no match
        /// defaultValue is untouched and false is returned.
        /// </summary>
        public bool IfAddressExistInImportList(string NewAddress, string strPrefix, ref double defaultValue, ArrayList ImportArrList)
        {
            for (int i = 0; i < ImportArrList.Count; i++)
            {

                DmTagInfo objtemp = (DmTagInfo)ImportArrList[i];
                if (strPrefix == objtemp.strPrefix)
                {
                    if (NewAddress == objtemp.strTagAddress)
                    {
                        if (objtemp.strType == "Bit")
                        {
                            if (objtemp.doubleTagValue >= 0)
                            {
                                if (objtemp.doubleTagValue > 1.0)
                                {
                                    defaultValue = 1;
                                }
                                else
                                    defaultValue = objtemp.doubleTagValue;
                            }
                            else
                            {
                                defaultValue = 0;
                            }
                        }
                        else
                        {
                            defaultValue = objtemp.doubleTagValue;
                        }
                        _intDataType = objtemp.intDataType;
                        _intDataSize = objtemp.intDataSize;

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This scans every tag of every block in OriginalList and returns true at the first tag
        /// with the same prefix and address. An empty list returns false.
        /// </summary>
        public bool IfAddressExistInOriginalList(string NewAddress, string strPrefix, ArrayList OriginalList)
        {
            for (int i = 0; i < OriginalList.Count; i++)
            {
                DmBlockInfo objtemp = (DmBlockInfo)OriginalList[i];
                for (int j = 0; j < objtemp.TagList.Count; j++)
                {
                    DmTagInfo tag = (DmTagInfo)objtemp.TagList[j];
                    if (strPrefix == tag.strPrefix)
                    {
                        if (NewAddress == tag.strTagAddress)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The zero count is 6 - (prefix length + digit count). Prefix D with 12 gives 3 zeros and
        /// D00012, and XW with 1234 gives 0 and XW1234. A count outside 0 to 5, as when the number
        /// has too many digits, matches no branch, so an empty string is returned.
        /// </summary>
        private string FormatAddressString(string Prefix, Int32 strAddress)
        {
            int outvalue = 0;
            int SplitValue = 6;
            string SplittedAddrString = "";

            outvalue = SplitValue - (Prefix.Length + strAddress.ToString().Length);
            if (outvalue == 0)
                SplittedAddrString = Prefix + strAddress;
            if (outvalue == 1)
                SplittedAddrString = Prefix + "0" + strAddress;
            if (outvalue == 2)
                SplittedAddrString = Prefix + "00" + strAddress;
            if (outvalue == 3)
                SplittedAddrString = Prefix + "000" + strAddress;
            if (outvalue == 4)
                SplittedAddrString = Prefix + "0000" + strAddress;
            if (outvalue == 5)
                SplittedAddrString = Prefix + "00000" + strAddress;

            return SplittedAddrString;
        }

        /// <summary>
        /// The compact record holds a prefix code byte, the numeric address as a word, data type
        /// and size bytes, the colour dword, a type byte of 0 for Bit and 1 for anything else, and
        /// the block size word. The address drops the prefix that GetPrefix finds in the start
        /// address itself, so D00010 is stored as 10.
        /// </summary>
        public void WriteBlockInfo_Downloadable(ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            string strTemp = this._strBlockStartAddress;
            Int32 intColorValue = 0;
            intColorValue = _objColor.ToArgb();
            objPrizm3.WriteByte(pFileStream, (byte)SetPrefixValue(this._strPrefix));
            objPrizm3.WriteWord(pFileStream, Convert.ToInt32(strTemp.Remove(0, GetPrefix(strTemp).Length)));
            objPrizm3.WriteByte(pFileStream, (byte)this._intDataType);
            objPrizm3.WriteByte(pFileStream, (byte)this._intDataSize);
            objPrizm3.WriteDWord(pFileStream, intColorValue);
            objPrizm3.WriteByte(pFileStream, this._strType == "Bit" ? (byte)0 : (byte)1);
            objPrizm3.WriteWord(pFileStream, this._intBlockSize);
        }

        /// <summary>
        /// The row's table must have every column named here. Type is stored as 0 for Bit and 1
        /// otherwise.
        /// </summary>
        public void FillDMDatarow(ref System.Data.DataRow pRow)
        {
            Int32 intColorValue = 0;
            intColorValue = _objColor.ToArgb();

            pRow["Prfx"] = this._strPrefix;
            pRow["BlkStrtAddr"] = this._strBlockStartAddress;
            pRow["DType"] = this._intDataType;
            pRow["DSz"] = this._intDataSize;
            pRow["ColrVal"] = intColorValue;
            pRow["Type"] = this._strType == "Bit" ? 0 : 1;
            pRow["BlkSz"] = this._intBlockSize;
        }

        /// <summary>
        /// Loads a block from a row written by FillDMDatarow. A Type cell of "0" becomes "Bit" and
        /// "1" becomes "Reg"; any other cell text is kept as it is.
        /// </summary>
        public void FillDataXML(System.Data.DataRow pRow)
        {
            Int32 intColorValue = 0;

            _strPrefix = pRow["Prfx"].ToString();
            this._strBlockStartAddress = pRow["BlkStrtAddr"].ToString();
            // Convert.ToInt32 throws on a DBNull cell, so each numeric column must hold a value.
            this._intDataType = Convert.ToInt32(pRow["DType"]);
            this._intDataSize = Convert.ToInt32(pRow["DSz"]);

            intColorValue = Convert.ToInt32(pRow["ColrVal"]);
            _objColor = Color.FromArgb(intColorValue);

            string strTypeCell = pRow["Type"].ToString();
            this._strType = strTypeCell == "0" ? "Bit" : (strTypeCell == "1" ? "Reg" : strTypeCell);
            this._intBlockSize = Convert.ToInt32(pRow["BlkSz"]);
        }

        /// <summary>
        /// This reads the compact record in write order. The prefix code goes back through
        /// GetPrefixValue and the number is re-padded by CalculateAddress, so 10 with prefix D
        /// becomes D00010 again. A type byte of 0 gives Bit and any other value gives Reg, and an
        /// unknown prefix code yields an empty prefix.
        /// </summary>
        public void ReadBlockInfo_Downloadable(int version, ProjectPrizm3 objPrizm3, FileStream pFileStream)
        {
            Int32 intColorValue = 0;

            _strPrefix = GetPrefixValue(objPrizm3.ReadByte(pFileStream));
            _strBlockStartAddress = objPrizm3.ReadWord(pFileStream).ToString();
            _strBlockStartAddress = CalculateAddress(_strPrefix, _strBlockStartAddress);
            this._intDataType = objPrizm3.ReadByte(pFileStream);
            this._intDataSize = objPrizm3.ReadByte(pFileStream);
            intColorValue = objPrizm3.ReadDWord(pFileStream);
            _objColor = Color.FromArgb(intColorValue);
            _strType = objPrizm3.ReadByte(pFileStream) == (byte)0 ? "Bit" : "Reg";
            _intBlockSize = objPrizm3.ReadWord(pFileStream);
        }

        /// <summary>
        /// This joins the prefix, the padding zeros and the number; for example, prefix XW with "5"
        /// gets 6 - (2 + 1) = 3 zeros and becomes XW0005. The zero count comes from the parsed
        /// number, but startAddr's own text is appended, so text with leading zeros comes out
        /// longer than six characters.
        /// </summary>
        public string CalculateAddress(string prefix, string startAddr)
        {
            string str = string.Empty;
            string strNumberofZeros = string.Empty;
            strNumberofZeros = GetNumberofZerosForOprand(Convert.ToInt32(startAddr), prefix);
            str = prefix + strNumberofZeros + startAddr;
            return str;
        }

        /// <summary>
        /// This returns 6 - (digit count + prefix length) zeros, or none when that is zero or
        /// negative, so an address of six or more characters is left unpadded.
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

        /// <summary>
        /// This returns the leading run of capital letters and dots: T.0005 gives T. and BW0100
        /// gives BW. A bare I, J or K is returned as it is without scanning, and Insert at index i
        /// appends because the prefix so far is always i characters long.
        /// </summary>
        public string GetPrefix(string pStr)
        {
            string strPrefix = string.Empty;

            if (pStr == "I" || pStr == "J" || pStr == "K")
                strPrefix = pStr;
            else
            {
                for (int i = 0; i <= pStr.Length; i++)
                {
                    if ((pStr[i] >= 'A' && pStr[i] <= 'Z') || pStr[i] == '.')
                        strPrefix = strPrefix.Insert(i, pStr[i].ToString());
                    else
                    {
                        break;
                    }
                }
            }
            return strPrefix;
        }

        /// <summary>
        /// This maps a prefix to its download code from 1 to 19, and GetPrefixValue is its exact
        /// inverse. Any prefix not listed, including a lowercase one, gives 0.
        /// </summary>
        public int SetPrefixValue(string prefix)
        {
            int result = 0;
            switch (prefix)
            {
                case "B":
                    result = 1;
                    break;
                case RW_Prefix:
                    result = 2;
                    break;
                case "X":
                    result = 3;
                    break;
                case XW_Prefix:
                    result = 4;
                    break;
                case "Y":
                    result = 5;
                    break;
                case YW_Prefix:
                    result = 6;
                    break;
                case "S":
                    result = 7;
                    break;
                case SW_Prefix:
                    result = 8;
                    break;
                case "M":
                    result = 9;
                    break;
                case MW_Prefix:
                    result = 10;
                    break;
                case "C":
                    result = 11;
                    break;
                case CDevice_Prefix:
                    result = 12;
                    break;
                case "T":
                    result = 13;
                    break;
                case TDevice_Prefix:
                    result = 14;
                    break;
                case "D":
                    result = 15;
                    break;
                case "I":
                    result = 16;
                    break;
                case "J":
                    result = 17;
                    break;
                case "K":
                    result = 18;
                    break;
                case "R":
                    result = 19;
                    break;
            }
            return result;
        }
        /// <summary>
        /// This is the inverse of SetPrefixValue, and a code outside 1 to 19 gives an empty string.
        /// </summary>
        public string GetPrefixValue(int Prefix_Value)
        {
            string PrefixVal = string.Empty;
            switch (Prefix_Value)
            {
                case 1:
                    PrefixVal = "B";
                    break;
                case 2:
                    PrefixVal = RW_Prefix;
                    break;
                case 3:
                    PrefixVal = "X";
                    break;
                case 4:
                    PrefixVal = XW_Prefix;
                    break;
                case 5:
                    PrefixVal = "Y";
                    break;
                case 6:
                    PrefixVal = YW_Prefix;
                    break;
                case 7:
                    PrefixVal = "S";
                    break;
                case 8:
                    PrefixVal = SW_Prefix;
                    break;
                case 9:
                    PrefixVal = "M";
                    break;
                case 10:
                    PrefixVal = MW_Prefix;
                    break;
                case 11:
                    PrefixVal = "C";
                    break;
                case 12:
                    PrefixVal = CDevice_Prefix;
                    break;
                case 13:
                    PrefixVal = "T";
                    break;
                case 14:
                    PrefixVal = TDevice_Prefix;
                    break;
                case 15:
                    PrefixVal = "D";
                    break;
                case 16:
                    PrefixVal = "I";
                    break;
                case 17:
                    PrefixVal = "J";
                    break;
                case 18:
                    PrefixVal = "K";
                    break;
                case 19:
                    PrefixVal = "R";
                    break;
            }
            return PrefixVal;
        }

    }
}
