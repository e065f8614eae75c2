/*
 * Holds one tag's settings, including a packed header struct, and works out how many bytes the tag
 * takes when it is written out. FillTagStructure adds up the header, the address, a four-byte id,
 * an optional Unicode name, status-tag bytes and an IEC ladder extension block, then stores the
 * total minus two in the header's _TagSize. AddFlexiMasterByte adds to that stored size, so it has
 * to run after FillTagStructure, which overwrites it. A static counter shared by every instance
 * hands out TagID values and can be reset; both steps are skipped while
 * CommonConstants.ImportScreenFlag is set. RegisterNumber and TagBy share the bits of the header's
 * _TagBy byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ClassList
{
    /**
    * @brief Tag class contain the tag properties
    * 
    */
    public class Tag
    {
        /**
         * @brief Prizm3 used structure
         * 
         */

        //Declaring member of the structure
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Prizm3TagStructure
        {
            /// <summary>
            /// With sequential layout and Pack = 1 there is no padding, so Marshal.SizeOf reports 8
            /// bytes: two for this field and one for each of the six byte fields.
            /// </summary>
            public UInt16 _TagSize;
            /// <summary>
            /// Bit 0 is read and written through TagBy and IsUserDefinedTag, and bits 1 to 7
            /// through RegisterNumber, so the two properties must keep each other's bits intact.
            /// </summary>
            public byte _TagBy;
            public byte _TagType;
            public byte _ReadWrite;
            public byte _BitNumber;
            public byte _NoOfBytes;
            public byte _LowHigh;
        }

        private int _tagStratonStringLength;//For string data type length
        private bool _tagIsExpansionTag;
        private bool _tagIsRetentiveRegister;



        private UInt16 _tagNumber;

        /// <summary>
        /// This is a value-type field, so BitNumber, NoOfByte, HighLow and the _TagBy properties
        /// change this stored copy in place; a struct read through _TagStructure is a separate
        /// copy.
        /// </summary>
        private Prizm3TagStructure _tagStructure = new Prizm3TagStructure();
        private string _tagAddress = "";
        private string _tagName = "";
        /// <summary>
        /// The default of -1 is not 0, so a new tag leaves out the IEC extension block until NodeId
        /// is set to 0.
        /// </summary>
        private int _tagNodeID = -1;
        private string _tagNodeName ="";
        private bool _tagSystemTag = false;
        private bool _tagUsed = false;
        private int _tagValue = 0;
        private int _tagTagID = 0;
        private bool _tagIsSpecialPlcTag = false;
        private int _tagValue2 = 0;

        private string _tagPrefix = ""; 
        private string _tagSuffix = "";
        private bool _tagIsSpecialCharPresent = false;

        private string _tagStratonDataType = "";
        private byte _tagStratonBlockType = 0;
        private string _tagStratonInitalValue = "";
        private byte _slotNo = 0;
        private string _nativePrefix = "";
        private string _nativeAddrVal = "";
        public string _nativeAddress = "";        

        private byte _isLocalIOTag = 0;//added for editable

        /// <summary>
        /// These "0" defaults are one character each, so each adds two bytes (character plus
        /// terminator) when the extension block is counted.
        /// </summary>
        private string _Dimension = "0";
        private string _ArrTagInfo = "";
        private string _StructureName = "0";
        private string _StructureInstanceName = "0";
        /// <summary>
        /// Static, so one counter is shared by all Tag instances and by the TagIDCount property.
        /// </summary>
        private static int _TagTagIDCount = 0;

        private bool _isStatusTag = false;

        private byte _statusTagNodePort = 0;
        private UInt16 _statusTagNodeAddress = 0;

        private int _tagGroup = 0; // For FPCS control creation

         /**
         * @brief Tag constructor
         * 
         */
        public Tag()
        {
        }

        /**
         * @brief Tag constructor
         * 
         * @param pTagStructure 
         * @param pblUpdateTagId 
         */
        public Tag(Prizm3TagStructure pTagStructure, bool pblUpdateTagId)
        {
            // _TagSize is kept as passed in until FillTagStructure recomputes it.
            _tagStructure = pTagStructure;
            // The counter is raised first and then copied, so a counter at 5 gives this tag ID 6
            // and leaves the counter at 6; with the flag false or the import flag set, TagID stays
            // 0 and the counter is untouched.
            if(pblUpdateTagId && !CommonConstants.ImportScreenFlag ) _tagTagID = _TagTagIDCount = _TagTagIDCount + 1;
         }

        /**
         * @brief Tag constructor
         * 
         * @param piInitialiase 
         */
        public Tag(Int32 piInitialiase)
        {
            // After this reset the next ID-assigning constructor hands out 1; this instance itself
            // keeps TagID 0, and nothing is reset while the import flag is set.
            if (!CommonConstants.ImportScreenFlag) _TagTagIDCount = 0;
        }

        /**
         * @brief This function fill the only
         * Tag structure
         * 
         * @return int 
         */
        public Int32 FillTagStructure()
        {
            // Running byte count that starts with the 8-byte header, the 2-byte size field
            // included.
            Int32 tagBytes = 0;

            //Unicode
            UnicodeEncoding uniEnc = new UnicodeEncoding();
            //Fill the tag structure add up size

            tagBytes += Marshal.SizeOf(_tagStructure);


            // Adds one byte per address character, not per UTF-16 byte as is done for the name.
            tagBytes += _tagAddress.Length;

            //Add up PLC ID
            tagBytes += 4;

            //For FL4.0, FL5.0 TAG NAMES SHOULD NOT BE DOWNLOADED FOR PLC TAGS
            if ((CommonConstants.g_Support_IEC_Ladder) && ((CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                     (CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))) ))
            {
                // For these two products with IEC ladder, node 0 tags never count a name; other
                // nodes count it only when DownloadTagNames is on.
                if (NodeId == 0)
                {
                    //do nothing
                }
                else
                {
                    //tag name + NULL character 
                    if ((CommonConstants.DownloadTagNames))
                    {
                        // One byte for the terminator plus the UTF-16 bytes of the trimmed name,
                        // so "Pump" adds 1 + 8 = 9; GetBytes writes no byte-order mark.
                        tagBytes += 1;
                        tagBytes += (uniEnc.GetBytes(_tagName.Trim()).Length);
                    }
                }
            }
            else
            {
                //tag name + NULL character 
                if ((CommonConstants.DownloadTagNames))
                {
                    tagBytes += 1;
                    tagBytes += (uniEnc.GetBytes(_tagName.Trim()).Length);
                }
            }

            // One more byte is counted for every tag, whatever the flags.
            tagBytes += 1;

            // Status tags add three bytes, the sizes of StatusTagNodePort (byte) and
            // StatusTagNodeAddress (UInt16).
            if (IsStatusTag)
            {
                tagBytes += 1;
                tagBytes += 2;
            }

            if (!(CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID)))
            {
                // The extension block is counted only outside the FL004/FL055 products, with IEC
                // ladder on and NodeId 0.
                if ((CommonConstants.g_Support_IEC_Ladder) && (_tagNodeID == 0))
                {
                    //Add Address,Nativeprefix,NativeAddrVal,NativeAddress,Dimension, Structure Name, StructureInstanceName. 
                    tagBytes += 6+_tagStratonInitalValue.Length; // Reset/Set tag Initial value

                    // Each string counts its length plus one terminator, on top of 6 +
                    // initial-value length and a fixed 2; with empty native strings, empty initial
                    // value and ArrTagInfo, and "0" defaults, this block adds 18.
                    tagBytes += 2 + (NativePrefix.Length + 1);
                    tagBytes += (NativeAddrVal.Length + 1);
                    tagBytes += (NativeAddress.Length + 1);
                    tagBytes += (Dimension.Length + 1);
                    tagBytes += (ArrTagInfo.Length + 1);
                    tagBytes += (StructureName.Length + 1);
                    tagBytes += (StructureInsName.Length + 1);
                }
            }

            //Padding
            if ((_tagAddress.Length % 2) != 0) tagBytes += 1;

            //Fill tag size
            _tagStructure._TagSize = Convert.ToUInt16(tagBytes-2);

            // The result includes the size field, while _TagSize leaves it out: header 8 + address
            // "D0010" 5 + id 4 + name "A" 3 + 1 = 21, plus one pad byte for the odd address length
            // = 22, stored as 20. Convert.ToUInt16 throws if the total minus two exceeds 65535.
            return tagBytes;
        }

        /// <summary>
        /// Counts only the id, the optional name and the IEC extension block, leaving out the
        /// header, address, padding, extra byte and status bytes; there is no product check, the
        /// name is counted for any node, and _TagSize is left unchanged.
        /// </summary>
        public Int32 GetTagDBBytesInVbleHdr()
        {
            Int32 tagBytes = 0;
            //Unicode
            UnicodeEncoding uniEnc = new UnicodeEncoding();
            // The same four id bytes that FillTagStructure counts as the PLC ID.
            tagBytes += 4;

            //tag name + NULL character 
            if ((CommonConstants.DownloadTagNames))
            {
                tagBytes++;
                tagBytes += (uniEnc.GetBytes(_tagName.Trim()).Length);
            }

            if (CommonConstants.g_Support_IEC_Ladder && _tagNodeID == 0)
            {
                //Add Address,Nativeprefix,NativeAddrVal,NativeAddress,Dimension, Structure Name, StructureInstanceName. 
                tagBytes += 6+_tagStratonInitalValue.Length; // Reset/Set tag Initial value

                tagBytes += 2 + (NativePrefix.Length + 1);
                tagBytes += (NativeAddrVal.Length + 1);
                tagBytes += (NativeAddress.Length + 1);
                tagBytes += (Dimension.Length + 1);
                tagBytes += (ArrTagInfo.Length + 1);
                tagBytes += (StructureName.Length + 1);
                tagBytes += (StructureInsName.Length + 1);
            }

            return tagBytes;
        }

        /// <summary>
        /// Maps an IEC type name to an index from 0 to 14 by exact, case-sensitive match;
        /// lowercase, unknown or null names fall through without a match and return 0, the same as
        /// "BOOL".
        /// </summary>
        public byte GetStratonIndexFromDataType(string type)
        {
            byte iType=0;

            switch (type)
            {
                case ("BOOL"): 
                    {
                      iType=0;
                      break;  
                    }
                case ("SINT"): 
                    {
                      iType=1;
                      break;  
                    }
                case ("USINT"): 
                    {
                      iType=2;
                      break;  
                    }
                case ("BYTE"): 
                    {
                      iType=3;
                      break;  
                    }
                case ("INT"): 
                    {
                      iType=4;
                      break;  
                    }
                case ("UINT"): 
                    {
                      iType=5;
                      break;  
                    }
                case ("WORD"): 
                    {
                      iType=6;
                      break;  
                    }
                case ("DINT"): 
                    {
                      iType=7;
                      break;  
                    }
                case ("UDINT"): 
                    {
                      iType=8;
                      break;  
                    }
                case ("DWORD"): 
                    {
                      iType=9;
                      break;  
                    }
                case ("LINT"): 
                    {
                      iType=10;
                      break;  
                    }
                case ("REAL"): 
                    {
                      iType=11;
                      break;  
                    }
                case ("LREAL"): 
                    {
                      iType=12;
                      break;  
                    }
                case ("TIME"): 
                    {
                      iType=13;
                      break;  
                    }
               case ("STRING"): 
                    {
                      iType=14;
                      break;  
                    }


            }

            return iType;
        }

        //For Mdoubus master
        public void AddFlexiMasterByte()
        {
            // Adds one byte to the stored size, plus one more for STRING tags; FillTagStructure
            // overwrites _TagSize, so call this afterwards, and each further call adds again.
            _tagStructure._TagSize += 1;

            if (StratonDataType == "STRING")
            {
                _tagStructure._TagSize += 1;
            }
        }

        //===================== GETTER SETTER FUNCTION =========================

        //This function `_TagStructure` getter store the property
        public Prizm3TagStructure _TagStructure
        {
            // Returns a copy of the struct, so changing the returned value has no effect unless it
            // is assigned back through the setter.
            get { return _tagStructure; }
            set { _tagStructure = value; }
        }

        //This function store the tag address
        public string TagAddress
        {
            get { return _tagAddress; }
            set { _tagAddress = value; }
        }

        //This function store the tag name
        public string TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }

        //This function store the DIM file node id
        public Int32 NodeId
        {
            get { return _tagNodeID; }
            set { _tagNodeID = value; }
        }

        //This function store the DIM file tag name
        public string NodeName
        {
            get { return _tagNodeName; }
            set { _tagNodeName = value; }
        }

        //This function identified tag is user define or system tag
        public bool SystemTag
        {
            get { return _tagSystemTag; }
            set { _tagSystemTag = value; }
        }

        //Initially tag is not used.
        public bool TagUsed
        {

            get { return _tagUsed; }
            set { _tagUsed = value; }
        }

        //This function is used to aassigned old tag value
        public Int32 TagValue
        {
            get { return _tagValue; }
            set { _tagValue = value; }
        }

        public byte BitNumber
        {
            get { return _tagStructure._BitNumber; }
            set { _tagStructure._BitNumber = value; }
        }

        public bool IsUserDefinedTag
        {
            get
            {
                // Bit 0 of _TagBy set means user-defined, so 0x0B gives true and 0x0A false.
                if (!((_tagStructure._TagBy & 1) == 0)) return true;
                return false;
            }

        }

        public byte RegisterNumber
        {
            get
            {
                byte temp1 = _tagStructure._TagBy;
                // Drops bit 0, so _TagBy 0x0B (11) gives register 5.
                return Convert.ToByte(temp1 >> 1);
            }
            set
            {
                byte temp = _tagStructure._TagBy;
                // Shifts the value up one bit and keeps the old bit 0: value 5 over 0x01 gives (10
                // & 254) | 1 = 11. Values above 127 lose their top bit, for example 200 is stored
                // as 72.
                _tagStructure._TagBy = Convert.ToByte(((value << 1) & 254) | (temp & 1));
            }

        }

        public byte TagBy
        {
            get
            {
                byte temp1 = _tagStructure._TagBy;
                // Returns only bit 0, so it is always 0 or 1.
                return Convert.ToByte(temp1 & 1);
            }
            set
            {
                byte temp1 = _tagStructure._TagBy;
                // Only the low bit of the value is kept, so 2 stores 0, and RegisterNumber bits 1
                // to 7 are left unchanged.
                _tagStructure._TagBy = Convert.ToByte((value & 1) | (temp1 & 254));
            }
        }


        //TAg ID genrate for PRIZM 2.0 FBD screen
        public Int32 TagID
        {
            get { return _tagTagID; }
            set { _tagTagID = value; }
        }

        //Tag id count
        public static Int32 TagIDCount
        {
            // Reads and writes the counter shared by all instances, so setting it changes the next
            // ID that any ID-assigning constructor hands out.
            get { return Tag._TagTagIDCount; }
            set { Tag._TagTagIDCount = value; }
        }

        public byte NoOfByte
        {
            get { return _tagStructure._NoOfBytes; }
            set { _tagStructure._NoOfBytes = value; }
        }

        public byte HighLow
        {
            get { return _tagStructure._LowHigh; }
            set { _tagStructure._LowHigh = value; }
        }

        //Getting Refered for %I, %Q plc tags
        public bool IsSpecialRangePlcTag
        {
            get { return _tagIsSpecialPlcTag; }
            set { _tagIsSpecialPlcTag = value; }
        }

        public Int32 TagValue2
        {
            get { return _tagValue2; }
            set { _tagValue2 = value; }
        }

        //Added for FLEXI 4.0 and FLEXI 5.0

        public string Suffix
        {
            get { return _tagSuffix; }
            set { _tagSuffix = value; }
        }

        public string Prefix
        {
            get { return _tagPrefix; }
            set { _tagPrefix = value; }
        }

        public bool IsSpecialCharacterPresent
        {
            get { return _tagIsSpecialCharPresent; }
            set { _tagIsSpecialCharPresent = value; }
        }

        public Int32 TagGroup
        {
            get { return 0; }
            set { _tagGroup = 0; }
        }

        public string StratonDataType
        {
            get { return _tagStratonDataType; }
            set { _tagStratonDataType = value; }
        }
        public byte StratonBlockType
        {
            get { return _tagStratonBlockType; }
            set { _tagStratonBlockType = value; }
        }
        public string StratonInitialValue
        {
            get { return _tagStratonInitalValue; }
            set { _tagStratonInitalValue = value; }
        }

        public int StratonStringDataTypeLength
        {
            get { return _tagStratonStringLength; }
            set { _tagStratonStringLength = value; }
        }
        public bool IsExpansionTag
        {
            get { return _tagIsExpansionTag; }
            set { _tagIsExpansionTag = value; }
        }

        public byte SlotNo
        {
            get { return _slotNo; }
            set { _slotNo = value; }
        }
        public string NativePrefix
        {
            get { return _nativePrefix; }
            set { _nativePrefix = value; }
        }
        public string NativeAddrVal
        {
            get { return _nativeAddrVal; }
            set { _nativeAddrVal = value; }
        }

        public string NativeAddress
        {
            get { return _nativeAddress; }
            set { _nativeAddress = value; }
        }



        public UInt16 TagNumber
        {
            get { return _tagNumber; }
            set { _tagNumber = value; }
        }


        public string Dimension
        {
            get { return _Dimension; }
            set { _Dimension = value; }
        }

        public string ArrTagInfo
        {
            get { return _ArrTagInfo; }
            set { _ArrTagInfo = value; }
        }

        public string StructureName
        {
            get { return _StructureName; }
            set { _StructureName = value; }
        }

        public string StructureInsName
        {
            get { return _StructureInstanceName; }
            set { _StructureInstanceName = value; }
        }

        public byte IsLocalIOTag
        {
            get { return _isLocalIOTag; }
            set { _isLocalIOTag = value; }
        }

        //added for flexi 5.0 splitscreen        
        public bool IsRetentiveRegister
        {
            get { return _tagIsRetentiveRegister; }
            set { _tagIsRetentiveRegister = value; }
        }

        public bool IsStatusTag
        {
            get { return _isStatusTag; }
            set { _isStatusTag = value; }
        }


        public byte StatusTagNodePort
        {
            get { return _statusTagNodePort; }
            set { _statusTagNodePort = value; }
        }

        public UInt16 StatusTagNodeAddress
        {
            get { return _statusTagNodeAddress; }
            set { _statusTagNodeAddress = value; }
        }
    }
}
