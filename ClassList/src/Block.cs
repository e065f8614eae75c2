/*
 * Keeps one block of tags in an ArrayList and moves them between memory and the binary project
 * file. The readers take one fixed record per tag from a FileStream, rebuild the tag's address,
 * prefix, value and register number from register tables, and append the tag to both lists. The
 * writers emit the same fields in the same order, so each read branch and each version test must
 * stay paired with its writer. Lookups, updates and deletes scan _blockTags linearly, matching on
 * the address, an "_nn" bit suffix, the byte count and low/high. Reading relies on static state
 * such as ProjectReadVersion and Tag.TagIDCount being set beforehand.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Tags are kept as plain objects in untyped ArrayLists, so every access casts the element to
    /// Tag. An element of any other type would fail at the first such cast.
    /// </summary>
    public class Block
    {
        #region Private variables
        /// <summary>
        /// The working list of Tag objects, in block order. Every lookup, writer and size sum walks
        /// this list. Several methods treat a tag's position in it as the tag number, so reordering
        /// by CheckBlockTagList or SortTagData changes the numbers that GetTagNumber,
        /// GetTagIDFromOffSet and GetTagInformation report.
        /// </summary>
        private ArrayList _blockTags;
        /// <summary>
        /// A second list that both readers fill alongside _blockTags. SortTagData clears it and
        /// uses it to stage the name-ordered tags. AddNewTag, CopyTag and the delete methods touch
        /// only _blockTags, so the two lists can hold different tags after edits.
        /// </summary>
        private ArrayList _blockSortedTags;
        /// <summary>
        /// FillStructure sets this to the serialized block size minus the two leading bytes. It is
        /// an Int16, so Convert.ToInt16 in that method throws once the total passes 32767.
        /// </summary>
        private short _blockByteSize = 0;
        /// <summary>
        /// FillStructure adds this length to the block size and uses its parity to choose one or
        /// two continuation bytes. The copy constructor carries it over through
        /// LengthOfStartingAddress.
        /// </summary>
        private Int32 _blockStartAddressLength = 0;  //for accessing the length of the starting address
        /// <summary>
        /// The block's first address, as text. GetOffset, GetFirstTagValue and IsTagOutOfBlock
        /// parse numbers out of it. UpdateTagData replaces it when the first tag of a one-slot or
        /// two-slot block changes, and the GetTagInformation overloads copy it into
        /// _blockStartAdderess.
        /// </summary>
        private string _blockStringAddress = "";
        /// <summary>
        /// The number of address slots the block covers. IsTagOutOfBlock uses it as the width of
        /// the accepted range, and AddNewTag and UpdateTagData raise it by one for a double word
        /// placed at the last address. Being a byte, it holds at most 255.
        /// </summary>
        private byte _blockSize = 0;
        /// <summary>
        /// A stored tag count, kept apart from the live BlockNoOfTags. FillStructure and every
        /// DeleteTag overload except the one taking an ID refresh it. AddNewTag and DeleteTag(int)
        /// leave it as it was, so read it only after one of those refreshes.
        /// </summary>
        private byte _blockNoOfTags = 0;
        /// <summary>
        /// The block type flag. GetTagType, GetTagTypeForModbusSlave and GetTagType_Flexi report
        /// SystemWordBit only when this differs from DISPLAYDATATYPE.
        /// </summary>
        private byte _blockTypes = 0;
        private Int32 _blockNodeNo = 0;
        /// <summary>
        /// The lowest address value of the block. Together with MaxAddressValue it bounds tags that
        /// have no address parts in IsTagOutOfBlock. Both single-tag GetTagInformation overloads
        /// copy it into _RegMinRange.
        /// </summary>
        private Int32 _blockMinAddValue = 0;
        /// <summary>
        /// The highest address value of the block. IsLastTaginBlock compares a tag's value with it,
        /// and it grows by one together with BlockSize when a double word lands on it.
        /// </summary>
        private Int32 _blockMaxAddValue = 0;
        /// <summary>
        /// The block's register prefix. GetTagType compares it with "S", and GetTagType_Flexi
        /// compares it with "a" or "SW". WriteBlockName writes it, and GetOffset and
        /// GetTagInformationByNode use it in place of the tag's own prefix.
        /// </summary>
        private string _blockPrefix = "";
        private Int32 _blockID = 0;

        /// <summary>
        /// The lower bound of the second address range. IsTagOutOfBlock checks TagValue2 against
        /// it, but only for special-range tags.
        /// </summary>
        private int _blockMinRangeValue2 = 0;
        /// <summary>
        /// The upper bound of the second address range, used in the same way as MinRange2.
        /// </summary>
        private int _blockMaxRangeValue2 = 0;
        /// <summary>
        /// The block suffix. The address-keyed GetTagInformation copies it as _strSuffix, taking
        /// the block's prefix and suffix rather than the tag's.
        /// </summary>
        private string _blockSuffix = "";
        /// <summary>
        /// The block number, reported as _blockNumber by GetTagInformation(int).
        /// </summary>
        private Int32 _blockNumber = 0;
        /// <summary>
        /// Scratch text that the reader and WritePrizm3DownLoadableTagInfo share for the PLC code
        /// 187 conversion. It is overwritten for each tag, so nothing may rely on its value between
        /// calls.
        /// </summary>
        private string tempOrigianl = "";
        /// <summary>
        /// The same address with its first character removed. It is also reused across tags and
        /// across both methods.
        /// </summary>
        string tempOrigianl_1 = "";
        /// <summary>
        /// The PLC code of the block. FillStructure compares it with one PLC type to decide whether
        /// tags on other nodes add a type byte and a string-length byte.
        /// </summary>
        private int _blockPlcCode = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates both lists empty. The readers, AddNewTag and CopyTag add to these lists without
        /// a null check, so a usable block must come from this constructor or from the copy
        /// constructor.
        /// </summary>
        public Block()
        {
            _blockTags = new ArrayList();
            _blockSortedTags = new ArrayList();
        }

        /// <summary>
        /// This path leaves both lists null. IsBlockEmpty treats null as empty, but the other
        /// members use the lists directly.
        /// </summary>
        public Block(int piInitialise)
        {
            Tag objTag = new Tag(piInitialise);
        }

        /// <summary>
        /// Copies the block fields through their properties and then rebuilds each tag with
        /// CopyTag. The new block therefore has its own Tag objects carrying the same IDs.
        /// _blockSortedTags starts empty and is not filled.
        /// </summary>
        public Block(Block pBlock)
        {
            _blockTags = new ArrayList();
            _blockSortedTags = new ArrayList();
            BlockByteSize = pBlock.BlockByteSize;
            BlockID = pBlock.BlockID; 
            BlockSize = pBlock.BlockSize;   
            BlockTypes = pBlock.BlockTypes;         
            LengthOfStartingAddress  = pBlock.LengthOfStartingAddress; 
            MaxAddressValue = pBlock.MaxAddressValue;      
            MinAddressValue = pBlock.MinAddressValue;
            NodeNo =pBlock.NodeNo;
            NoOfTags = pBlock.NoOfTags;
            // This replaces the count copied on the line above with the actual number of tags. It
            // throws above 255.
            NoOfTags = Convert.ToByte(pBlock._blockTags.Count);
            Prefix = pBlock.Prefix;
            Suffix = pBlock.Suffix;
            MinRange2 = pBlock.MinRange2;
            MaxRange2 = pBlock.MaxRange2;
            BlockPLCCode = pBlock.BlockPLCCode;
            BlockNumber = pBlock.BlockNumber;
            StartingAddress = pBlock.StartingAddress;

            // Tags are copied in source order, so tag numbers taken from list position are the
            // same in both blocks.
            for (int i = 0; i < pBlock._blockTags.Count; i++)
                CopyTag((Tag)pBlock._blockTags[i]);
        }

        //Destructor
        ~Block()
        {
            // The finalizer clears both lists and then drops them. The null checks cover a block
            // built by the int constructor, whose lists were never created.
            if (_blockTags != null)
                _blockTags.Clear();
            if (_blockSortedTags != null)
                _blockSortedTags.Clear();
            _blockTags = null;
            _blockSortedTags = null;
        }
        #endregion

        

        #region Block Public Methods

        /// <summary>
        /// Reads pNoOfTags tag records starting at the stream's current position and appends each
        /// tag to both lists. Each record is the marshalled Prizm3TagStructure, then a register
        /// field of pbtNodeRegisterLength bytes and an optional pad byte. After that come fields
        /// chosen by ProjectReadVersion: a tag number or ID, a name, a status byte, a status
        /// address, an extension record and a type byte. The method returns piMaxTagID after the
        /// per-tag increments and leaves the stream after the last record.
        /// </summary>
        public int ReadPrizm3DownLoadableTagInfo(FileStream pFileStream, int pNoOfTags, int piNodeID, int piProductID, int piMaxTagID,
                                    DataSet pdsSystemTags, List<CommonConstants.PLCGeneralInfo> pPLCGeneralInfo, byte pbtNodeRegisterLength,
                                    bool pblIsSpecialRangePLC, int piModelNo, string pstrPLCFileName, DataSet ds, int iPlcCode)
        {
            // The loop counter also feeds the per-tag increment of piMaxTagID. That increment
            // grows with each record.
            int iCounter = 0;
            // ASCII decodes the register field, and UnicodeEncoding decodes the tag names further
            // down.
            ASCIIEncoding objCom = new ASCIIEncoding();
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();
            Tag.Prizm3TagStructure objTagStructure = new Tag.Prizm3TagStructure();
            // The buffer is sized to the marshalled structure, so the first Marshal.SizeOf bytes
            // of every record must match the Tag.Prizm3TagStructure layout exactly.
            byte[] localbyteArray = new byte[Marshal.SizeOf(objTagStructure)];    
            byte[] byteArray;
            string TempAddress;
            string temp_String = "";
            string TempSetAddress = "";
            if(pbtNodeRegisterLength > 6)
                TempAddress = string.Empty;
            // Every field of one record is consumed inside one pass of this loop. Reading one byte
            // too many or too few anywhere shifts all later tags.
            for (iCounter = 0; iCounter < pNoOfTags; iCounter++)
            {
                pFileStream.Read(localbyteArray, 0, localbyteArray.Length);
                // RawDeserialize maps the raw bytes onto the structure type. The resulting
                // structure supplies _TagBy for the choice between the two prefix branches below.
                objTagStructure = (Tag.Prizm3TagStructure)CommonConstants.RawDeserialize(localbyteArray, objTagStructure.GetType());
                Tag objTag = new Tag(objTagStructure, true);
                // From version 73 the ID is read from the file further down. The shared counter is
                // stepped back here and then raised at 683 to the highest ID read.
                if (CommonConstants.ProjectReadVersion >= 73)
                    Tag.TagIDCount--; 
                // This adds 1 + iCounter on every pass, so the total grows as 1, 2, 3 and so on.
                // Three tags raise piMaxTagID by 6.
                piMaxTagID += 1 + iCounter;
                // The register field has a fixed width per node, taken from pbtNodeRegisterLength,
                // and is decoded as ASCII. Shorter addresses are padded with NUL characters, which
                // are trimmed further down.
                byteArray = new byte[pbtNodeRegisterLength];
                pFileStream.Read(byteArray, 0, byteArray.Length);
                

                // For PLC code 187 without IEC ladder, the file stores a numeric register such as
                // "450010". It is turned into a lettered address here, and
                // WritePrizm3DownLoadableTagInfo converts it back, so every range and offset below
                // must stay paired with its inverse in the writer.
                if (iPlcCode == 187 && !CommonConstants.g_Support_IEC_Ladder)
                {
                    uint tempInt = 0;
                    // tempOrigianl keeps the full text, leading digit included. The range tests
                    // below parse this whole string, while the offsets subtract from
                    // tempOrigianl_1. For "450010" the tests see 450010 and the offset works on
                    // 50010.
                    tempOrigianl = objCom.GetString(byteArray);
                    // The leading digit is dropped so the offsets below subtract from a five-digit
                    // value. For example, "450010" becomes "50010".
                    tempOrigianl_1 = tempOrigianl.Substring(1);
                    uint.TryParse(tempOrigianl_1, out tempInt);
                    string strFieldLength = Convert.ToString(tempOrigianl_1.Length);
                    int iValueDigits = tempInt.ToString().Length;
                    int iPadCount = Convert.ToInt32(strFieldLength) - iValueDigits;
                    // Only the three exact values 43001, 43002 and 43003 mark an I, J or K
                    // register. temp_String carries that mark into the XW and YW tests below so
                    // those ranges skip these three values. Convert.ToInt32 throws if the field is
                    // not numeric.
                    if (Convert.ToInt32(tempOrigianl_1) == 43001)
                    {
                        temp_String = "I";
                    }
                    if (Convert.ToInt32(tempOrigianl_1) == 43002)
                    {
                        temp_String = "J";
                    }
                    if (Convert.ToInt32(tempOrigianl_1) == 43003)
                    {
                        temp_String = "K";
                    }

                    if (Convert.ToInt32(tempOrigianl_1) != 43001 && Convert.ToInt32(tempOrigianl_1) != 43002 && Convert.ToInt32(tempOrigianl_1) != 43003)
                    {
                        temp_String = "";
                    }


                    // Each range test below runs in turn, so when ranges overlap the last match
                    // decides. For example, 441001 to 443101 satisfies both the XW and the YW
                    // test, and ends up as YW.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("443001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("443001"))
                    {
                        // Here "443001" gives tt = 0, and padding to five digits yields "I00000".
                        // The writer adds 43001 back and puts a leading "4".
                        int tt = Convert.ToInt32(tempOrigianl_1) - 43001;//443 eg theme 90
                        // Padding to five digits makes each one-letter address six characters
                        // long, the same width as the numeric register text it replaces.
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "I";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "443002" gives an offset of 0 and becomes "J00000". The writer adds 43002
                    // and prefixes "4".
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("443002") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("443002"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 43002;
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "J";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }

                    // "443003" likewise becomes "K00000", and the writer adds 43003 back.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("443003") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("443003"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 43003;
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "K";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }

                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("450001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("454096"))
                    {
                        // For example, "450010" gives 50010 - 50001 = 9, which pads to "D00009".
                        // The writer computes 9 + 50001 and prefixes "4", giving "450010" again.
                        int tt = Convert.ToInt32(tempOrigianl_1) - 50001;//445 eg theme 90
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "D";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }

                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("400001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("400256"))
                    {
                        // The T registers are offset by one. "400001" becomes "T00000", and the
                        // writer adds 1 back to produce "400001".
                        int tt = Convert.ToInt32(tempOrigianl_1) - 1;//400
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "T";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "410256" gives 10256 - 10001 = 255, which pads to "C00255". The writer
                    // computes 255 + 10001 and prefixes "4", giving "410256" again.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("410001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("410256"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 10001;//41 Reasonable eg theme 90W
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "C";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "431400" gives 31400 - 30001 = 1399, which pads to "R01399". The writer
                    // parses "01399" as 1399 and adds 30001.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("430001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("431400"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 30001;//431 eg theme 9
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "R";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("420001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("420256"))
                    {
                        // Two-letter prefixes pad to four digits, so the result stays six
                        // characters long. For example, "420005" gives 4, which becomes "SW0004".
                        int tt = Convert.ToInt32(tempOrigianl_1) - 20001;//420 eg theme 90
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "SW";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // The top of this range, "443101", gives 43101 - 40001 = 3100 and becomes
                    // "XW3100". The writer adds 40001 back and prefixes "4".
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("440001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("443101") && temp_String != "I" && temp_String != "J" && temp_String != "K")
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 40001;//444 eg theme 90
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "XW";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // The top of this range, "444101", gives 44101 - 41001 = 3100 and becomes
                    // "YW3100". The writer adds 41001 back.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("441001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("444101") && temp_String != "I" && temp_String != "J" && temp_String != "K")
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 41001;//444 eg theme 90
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "YW";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // This range lies inside both the XW and the YW ranges, so it depends on
                    // running last of the three. "442010" is first set to "XW2009", then "YW1009"
                    // and finally "BW0009". The writer turns that back into 9 + 42001 with a "4"
                    // prefix.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("442001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("442256"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 42001;//442 eg theme 90 W
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "BW";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "461600" gives 61600 - 60001 = 1599 and becomes "MW1599". The writer adds
                    // 60001 and prefixes "4".
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("460001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("461600"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 60001;//446 eg theme 90 W
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "MW";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // The ranges from here on start with a 0 digit. The integer comparison ignores
                    // that leading zero, so "022001" is tested as 22001. The writer restores the
                    // zero by prefixing "0".
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("022001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("022256"))
                    {
                        // "022001" parses as the integer 22001 and gives offset 0, so it becomes
                        // "C.0000". The writer strips the two-character prefix, adds 22001 and
                        // prefixes "0", which gives "022001".
                        int tt = Convert.ToInt32(tempOrigianl_1) - 22001;//450 eg theme 90
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "C.";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("030001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("034096"))
                    {
                        // For example, "030001" gives tt = 0, which becomes "B00000". The writer
                        // emits "0" + (0 + 30001), which is "030001".
                        int tt = Convert.ToInt32(tempOrigianl_1) - 30001;//030 eg theme 10000 to 10356
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "B";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // The parsed values in this range run from 35001 to 66016. "066016" gives
                    // 66016 - 35001 = 31015 and becomes "M31015". The writer adds 35001 and
                    // prefixes "0".
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("035001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("066016"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 35001;
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "M";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "020100" gives 99 and becomes "S00099". The writer recognizes this form by
                    // its first letter "S", but only when the tag's Prefix is not one of its
                    // two-character prefixes.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("020001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("020100"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 20001;//020  theme 10000 to 10356
                        iPadCount = 5 - tt.ToString().Length;
                        TempSetAddress = "S";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // "021001" becomes "T.0000". The dot keeps this form apart from the one-letter
                    // "T" form when the writer checks the tag's Prefix.
                    if (Convert.ToInt32(tempOrigianl) >= Convert.ToInt32("021001") && Convert.ToInt32(tempOrigianl) <= Convert.ToInt32("021256"))
                    {
                        int tt = Convert.ToInt32(tempOrigianl_1) - 21001;//450 eg theme 90
                        iPadCount = 4 - tt.ToString().Length;
                        TempSetAddress = "T.";
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress = TempSetAddress + "0";
                        }
                        TempSetAddress = TempSetAddress + tt.ToString();
                    }
                    // If no range matched, TempSetAddress keeps whatever value it already held.
                    objTag.TagAddress = TempSetAddress;
                }
                else
                {
                    // Other PLC codes keep the register text exactly as read, NUL padding
                    // included, until the trim below.
                    objTag.TagAddress = objCom.GetString(byteArray);
                }
                // The address field is padded to an even length in the file. An odd register
                // length such as 7 is followed by one filler byte, which is skipped here so the
                // next field starts aligned.
                if (objTag.TagAddress.Length % 2 == 1)
                    pFileStream.ReadByte();
                #region Get Prefix and Suffix
                // The NUL padding is trimmed only after the parity test above, so that test sees
                // the full field length. TempAddress is the working copy that the prefix matching
                // below cuts apart.
                objTag.TagAddress = TempAddress = objTag.TagAddress.Trim(new char[]{'\0'});
                // TagBy 0 or 1 takes the prefix from the PLC register table. Other values fall to
                // the branch that uses the stored register number.
                if (objTagStructure._TagBy < 2) //If Tag is internal or external 
                {
                    // For special-range PLCs the number after the prefix holds two values side by
                    // side. Table entries are tried in order. The first entry whose prefix starts
                    // the address and leaves a number wins. An entry that leaves other characters
                    // only records its register number, and the search goes on.
                    if (pblIsSpecialRangePLC)//if PLC is gesamakkupa or Toyopuc
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            // StartsWith matches the first table entry whose prefix fits, so the
                            // table order matters when one prefix begins another.
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                int conv = 0;
                                // Replace removes every occurrence of the prefix, not only the
                                // leading one, and the suffix is removed the same way. A prefix
                                // that also appears inside the number therefore changes the digits
                                // that are left.
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    // The digits are split in half. "1234" gives TagValue 12 and
                                    // TagValue2 34, and the odd-length "12345" gives 12 and 345.
                                    objTag.TagValue = Convert.ToInt32(strAddress.Substring(0, (strAddress.Length / 2)));
                                    objTag.TagValue2 = Convert.ToInt32(strAddress.Substring(strAddress.Length / 2));
                                    objTag.IsSpecialRangePlcTag = true;
                                    // RegisterNumber is the 1-based position of the matching entry
                                    // in pPLCGeneralInfo. Convert.ToByte throws if the table has
                                    // more than 255 entries.
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else if (TempAddress.Contains("."))//if PLC is MITtoyo eg.xyz
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                string strTimercounter = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                // For a dotted address the part after the dot becomes TagValue2.
                                // For example, "10.5" after the prefix gives TagValue2 5, and
                                // TagValue 10 once ".5" is removed.
                                if (int.TryParse(strAddress.Substring(strAddress.IndexOf(".") + 1), out conv))
                                {
                                    // The text after the dot is kept so that exactly ".n" can be
                                    // cut out before the first part is parsed.
                                    strTimercounter = (strAddress.Substring(strAddress.IndexOf(".") + 1));//store the timer counter and use later
                                    objTag.TagValue2 = conv;
                                }
                                // If the part after the dot did not parse, strTimercounter is
                                // empty and this call removes every dot. "10.A" then becomes
                                // "10A", which fails to parse, so only the register number is set.
                                strAddress = strAddress.Replace("." + strTimercounter, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = conv;
                                    objTag.IsSpecialCharacterPresent = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }//if PLC is other then special 
                    else
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            // For a prefix that starts with a digit, the digits are cut by length
                            // rather than by Replace, so a prefix that repeats inside the number
                            // is not removed twice.
                            if (char.IsNumber(pPLCGeneralInfo[i]._Prefix[0]))
                            {
                                string strAddress = "";
                                int conv = 0;
                                if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                                {
                                    // Prefix and Suffix are assigned before the parse. An entry
                                    // that fits but leaves non-digits therefore still leaves its
                                    // prefix on the tag unless a later entry matches.
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    // Substring cuts exactly the prefix length from the front.
                                    // With prefix "4", the address "400010" leaves "00010", which
                                    // parses as 10.
                                    strAddress = TempAddress.Substring(pPLCGeneralInfo[i]._Prefix.Length);
                                    if (int.TryParse(strAddress, out conv))
                                    {
                                        
                                        objTag.TagValue = conv;
                                        objTag.RegisterNumber = Convert.ToByte(i + 1);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                                {
                                    string strAddress = "";
                                    int conv = 0;
                                    // For letter prefixes Replace is used, and the prefix and
                                    // suffix are assigned only after the remainder parses.
                                    // "D00100" with prefix "D" gives 100.
                                    strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                    if (pPLCGeneralInfo[i]._Suffix != "")
                                        strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                    if (int.TryParse(strAddress, out conv))
                                    {
                                        objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                        objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                        objTag.TagValue = conv;
                                        objTag.RegisterNumber = Convert.ToByte(i + 1);
                                        break;
                                    }
                                }
                            }
                            // When no entry matches, the loop finishes with RegisterNumber equal
                            // to the number of entries.
                            objTag.RegisterNumber = Convert.ToByte(i + 1);
                        }
                    }


                    // In this branch only a _TagBy of 0 marks a system tag.
                    objTag.SystemTag = ((objTagStructure._TagBy == 0) ? true : false);
                
                }
                else//if external and internalis 0x2 or 0x3 when using flood project for Prizm
                {
                    if (pblIsSpecialRangePLC)//if gesamakkupa or toyopuc
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = Convert.ToInt32(strAddress.Substring(0, (strAddress.Length / 2)));
                                    objTag.TagValue2 = Convert.ToInt32(strAddress.Substring(strAddress.Length / 2));
                                    objTag.IsSpecialRangePlcTag = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else if (TempAddress.Contains("."))// if Mitsubishi
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                string strTimercounter = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress.Substring(strAddress.IndexOf(".") + 1), out conv))//test break is terminating from '.', after this index value works only of mc protocol timer
                                {
                                    strTimercounter = (strAddress.Substring(strAddress.IndexOf(".") + 1));//store the timer counter and use later
                                    objTag.TagValue2 = conv;
                                }
                                strAddress = strAddress.Replace("." + strTimercounter, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = conv;
                                    objTag.IsSpecialCharacterPresent = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else//general regtester 
                    {
                        // This branch relies on the register number already stored in the tag
                        // record and looks up that register's prefix and parts in the model
                        // tables.
                        if (objTag.RegisterNumber - 1 < pPLCGeneralInfo.Count)
                        {
                            //Here use Regtr No stored in tag.
                            int TempRegNum = objTag.RegisterNumber;
                            string strPrefix = "";
                            string strSuffix = "";
                            string strTemp = "";
                            string strNOOfParts = "";
                            string strAddress = "";
                            // Both DataSet tables are optional. Without "RegisterInformation",
                            // nothing in this branch changes the tag's prefix or value.
                            if (ds.Tables.Contains("RegisterInformation"))
                            {
                                // Rows are matched on ModelNo and RegNo as text. Each returned row
                                // is applied in turn, so when several rows match, the last one
                                // decides.
                                DataRow[] _foundRows = ds.Tables["RegisterInformation"].Select("ModelNo='" + piModelNo.ToString() + "' and RegNo='" + TempRegNum.ToString() + "'");
                                foreach (DataRow dr in _foundRows)
                                {
                                    strPrefix = dr["Prefix"].ToString();
                                    if (ds.Tables["RegisterInformation"].Columns.Contains("Suffix"))
                                        strSuffix = dr["Suffix"].ToString();
                                    strNOOfParts = dr["NoofParts"].ToString();
                                    objTag.Prefix = strPrefix;
                                    objTag.Suffix = strSuffix;
                                    strAddress = objTag.TagAddress;
                                    if (ds.Tables.Contains("PartInformation"))
                                    {
                                        strTemp = "";
                                        // Here the prefix is removed by length from the front, not
                                        // by Replace, and the suffix is removed by length from the
                                        // end. Both Remove calls throw if TagAddress is shorter
                                        // than these lengths.
                                        strAddress = strAddress.Remove(0, strPrefix.Length);
                                        if (strSuffix != "")
                                        {
                                            strAddress = strAddress.Remove((strAddress.Length - strSuffix.Length), strSuffix.Length);
                                        }
                                        // Part 2 appends to the text built by part 1, so the part
                                        // 1 row must come first among the selected rows. If part 2
                                        // comes first, the part 1 row then overwrites strTemp and
                                        // TagValue holds part 1 alone.
                                        DataRow[] dataR = ds.Tables["PartInformation"].Select("ModelNo='" + piModelNo + "' and RegNo='" + TempRegNum + "'");
                                        foreach (DataRow dr1 in dataR)
                                        {
                                            if (dr1["PartNo"].ToString() == "1")
                                            {
                                                if (dr1["PartType"].ToString() == "H")
                                                {
                                                    // Part 1 is taken from the left and part 2 from the
                                                    // right, and their decimal text is concatenated. For
                                                    // example, "1A05" with two hex digits and then two
                                                    // decimal digits gives "26" + "05", which is 2605.
                                                    strTemp = Convert.ToInt32(strAddress.Substring(0, Convert.ToInt32(dr1["PartLength"].ToString())), 16).ToString();
                                                }
                                                else
                                                {
                                                    // A decimal part 1 is parsed and printed again, so
                                                    // its leading zeros disappear and "05" becomes "5".
                                                    // Convert.ToInt32 throws on any non-digit.
                                                    strTemp = Convert.ToInt32(strAddress.Substring(0, Convert.ToInt32(dr1["PartLength"].ToString()))).ToString();
                                                    
                                                }
                                                int conv = 0;
                                                // TagValue is set after each part, so the value left
                                                // after part 1 is replaced once part 2 is appended.
                                                // TryParse gives 0 if the joined text overflows an
                                                // int.
                                                int.TryParse(strTemp, out conv);
                                                objTag.TagValue = conv;
                                            }
                                            else if (dr1["PartNo"].ToString() == "2")
                                            {
                                                if (dr1["PartType"].ToString() == "H")
                                                {
                                                    strTemp += Convert.ToInt32(strAddress.Substring((strAddress.Length - Convert.ToInt32(dr1["PartLength"].ToString())), Convert.ToInt32(dr1["PartLength"].ToString())), 16).ToString();
                                                }
                                                else
                                                {
                                                    int iTemp = 0;
                                                    iTemp = Convert.ToInt32(dr1["PartLength"].ToString());
                                                    // A decimal part 2 is appended as text with its
                                                    // leading zeros, so part 1 "12" and part 2 "05" give
                                                    // 1205. A hex part 2 is appended in decimal without
                                                    // padding.
                                                    string tempstring = strAddress.Substring((strAddress.Length - iTemp), iTemp);
                                                    strTemp += tempstring;
                                                }

                                                int conv = 0;
                                                int.TryParse(strTemp, out conv);
                                                objTag.TagValue = conv;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Without part information only the prefix is removed. A
                                        // suffix stays in the string, TryParse then fails, and
                                        // TagValue becomes 0.
                                        strAddress = strAddress.Replace(strPrefix, "");
                                        int conv = 0;
                                        int.TryParse(strAddress, out conv);
                                        objTag.TagValue = conv;
                                    }
                                }
                            }
                        }
                    }

                    // This branch reads the Tag's TagBy property, rather than the structure's
                    // _TagBy used in the first branch.
                    objTag.SystemTag = ((objTag.TagBy == 0) ? true : false);
                }

                #endregion 

                //S0 and S1 should be shown as Special
                if (CommonConstants.Show_PRIZM_710_S0)
                {
                    if (CommonConstants.ProductIdentifier == 1234)//as of now enabling only for PRIZM
                    {
                        // The register number is reassigned from fixed ranges only when the flag,
                        // the product identifier 1234 and one of these two PLC types all hold.
                        // Convert.ToInt32 below throws if the address after its first character is
                        // not a number, and an empty address makes Remove throw.
                        if (iPlcCode == (int)CommonConstants.PLCType.PRIZM || iPlcCode == (int)CommonConstants.PLCType.Genius)
                        {
                            int tempint = 0;
                            string StrAdd = objTag.TagAddress;
                            string strprefix = "";
                            // The first character becomes the prefix and the rest is parsed as a
                            // number. For example, "400010" gives prefix "4" and 10, which is
                            // register 6. The 40001 to 40007 test comes before 1 to 128, so the
                            // order of these tests matters.
                            strprefix = StrAdd.Remove(1, StrAdd.Length - 1);
                            StrAdd = StrAdd.Remove(0, 1);
                            tempint = Convert.ToInt32(StrAdd);
                            objTag.Prefix = strprefix;
                            // Prefix "0" covers registers 1 to 4. "010050" gives 10050, which is
                            // register 2. A value outside every range keeps the register number
                            // found earlier.
                            if (objTag.Prefix == "0")
                            {
                                if (tempint >= 1 && tempint <= 100)
                                {
                                    objTag.RegisterNumber = 1;
                                }
                                else if (tempint >= 10001 && tempint <= 10100)
                                {
                                    objTag.RegisterNumber = 2;
                                }
                                else if (tempint >= 20001 && tempint <= 20100)
                                {
                                    objTag.RegisterNumber = 3;
                                }
                                else if (tempint >= 30001 && tempint <= 35000)
                                {
                                    objTag.RegisterNumber = 4;
                                }
                            }
                            else if (objTag.Prefix == "4")
                            {
                                if (tempint >= 40001 && tempint <= 40007)
                                {
                                    objTag.RegisterNumber = 5;
                                }
                                else if (tempint >= 1 && tempint <= 128)
                                {
                                    objTag.RegisterNumber = 6;
                                }
                                else if (tempint >= 10001 && tempint <= 10356)
                                {
                                    objTag.RegisterNumber = 7;
                                }
                                else if (tempint >= 20001 && tempint <= 20064)
                                {
                                    objTag.RegisterNumber = 8;
                                }
                                else if (tempint >= 30001 && tempint <= 31400)
                                {
                                    objTag.RegisterNumber = 9;
                                }
                                else if (tempint >= 41001 && tempint <= 41007)
                                {
                                    objTag.RegisterNumber = 10;
                                }
                                else if (tempint >= 42001 && tempint <= 42313)
                                {
                                    objTag.RegisterNumber = 11;
                                }
                                else if (tempint >= 50001 && tempint <= 51000)
                                {
                                    objTag.RegisterNumber = 12;
                                }
                            }
                        }
                    }
                }

                // NodeId must be set here, before the checks below that compare it with 0 to
                // decide whether extension data follows in the record.
                objTag.NodeId = piNodeID;
                // The record layout depends on the project version. Versions 62 to 72 carry a
                // two-byte tag number. Version 73 and later carry a four-byte tag ID instead.
                if (CommonConstants.ProjectReadVersion >= 62 && CommonConstants.ProjectReadVersion < 73)
                {
                    // Versions 62 to 72 store a two-byte tag number, and the first byte read is
                    // passed first to MAKEWORD. Records before version 62 store neither a number
                    // nor an ID.
                    byte TagOff = System.Convert.ToByte(pFileStream.ReadByte());
                    byte TagNumberH = System.Convert.ToByte(pFileStream.ReadByte());
                    objTag.TagNumber = (ushort)CommonConstants.MAKEWORD(TagOff, TagNumberH);
                }
                else if (CommonConstants.ProjectReadVersion >= 73)
                {                  
                    // From version 73 the four ID bytes are combined by MAKEINT into TagID.
                    byte[] TagID = new byte[4];
                    pFileStream.Read(TagID, 0, 4);
                    objTag.TagID = CommonConstants.MAKEINT(TagID);
                    // Tag.TagIDCount must end at the highest ID in the file so that IDs handed out
                    // later do not collide with loaded ones.
                    if (objTag.TagID > Tag.TagIDCount)
                    {
                        Tag.TagIDCount = objTag.TagID;
                    }
                }

                // From version 82 each record carries a name, which is present only when names are
                // downloaded, and a status byte.
                if (CommonConstants.ProjectReadVersion >= 82)
                {
                    #region FL004
                    // On FL004 and FL055 products from version 136, the names of IEC ladder tags
                    // on node 0 are not stored in this record. All other tags carry a name
                    // whenever DownloadTagNames is set.
                    if (CommonConstants.ProjectReadVersion >= 136 &&
                        (CommonConstants.IsProductSupported_FL004(piProductID) || CommonConstants.IsProductSupported_FL055(piProductID)))
                    {
                        if (CommonConstants.g_Support_IEC_Ladder)
                        {
                            // For IEC ladder with node 0 the name is not stored in this record.
                            if (piNodeID == 0)
                            {
                                //if IEC LADDER, then onlt IL For Tags
                            }
                            else
                            {
                                if (CommonConstants.DownloadTagNames)
                                {
                                    // The name is stored as a one-byte byte count followed by
                                    // UTF-16 bytes, so it can hold at most 127 characters.
                                    byte TagLength = System.Convert.ToByte(pFileStream.ReadByte());
                                    byte[] TagName = new byte[TagLength];
                                    pFileStream.Read(TagName, 0, TagName.Length);
                                    // UnicodeEncoding decodes UTF-16 little-endian, so a name of n
                                    // characters takes 2n bytes after its length byte.
                                    objTag.TagName = objUnicodeEncoding.GetString(TagName);
                                }
                            }
                        }
                        else
                        {
                            if (CommonConstants.DownloadTagNames)
                            {
                                byte TagLength = System.Convert.ToByte(pFileStream.ReadByte());
                                byte[] TagName = new byte[TagLength];
                                pFileStream.Read(TagName, 0, TagName.Length);
                                objTag.TagName = objUnicodeEncoding.GetString(TagName);
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        if (CommonConstants.DownloadTagNames)
                        {
                            byte TagLength = System.Convert.ToByte(pFileStream.ReadByte());
                            byte[] TagName = new byte[TagLength];
                            pFileStream.Read(TagName, 0, TagName.Length);
                            objTag.TagName = objUnicodeEncoding.GetString(TagName);
                        }
                    }
                    // The status byte follows the name in every record from version 82. Bit 0 is
                    // the expansion flag and bit 1 is the status-tag flag. Other bits are ignored.
                    byte StatusByte = 0;
                    StatusByte = System.Convert.ToByte(pFileStream.ReadByte());
                    objTag.IsExpansionTag = (((StatusByte & 0x01) == 0x01 ? true : false));
                    objTag.IsStatusTag = (((StatusByte & 0x02) == 0x02 ? true : false));
                    if (objTag.IsStatusTag == true)
                    {
                        // A status tag carries three more bytes: the node port, and then a
                        // two-byte node address combined by MAKEWORD.
                        objTag.StatusTagNodePort = System.Convert.ToByte(pFileStream.ReadByte());
                        byte[] StatusTagAddr = new byte[2];
                        pFileStream.Read(StatusTagAddr, 0, StatusTagAddr.Length);
                        objTag.StatusTagNodeAddress = System.Convert.ToUInt16(CommonConstants.MAKEWORD(StatusTagAddr[0], StatusTagAddr[1]));
                    }
                }

                //read the straton info only when straton support
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 55 && objTag.NodeId == 0)
                {
                    #region FL004
                    // On FL004 and FL055 products from version 136, no extension record is read,
                    // and the writer also skips it for those products. For every other node 0 tag
                    // under IEC ladder from version 55, ReadStratonTagInfo consumes the record
                    // here.
                    if (CommonConstants.ProjectReadVersion >= 136 &&
                       (CommonConstants.IsProductSupported_FL004(piProductID) || CommonConstants.IsProductSupported_FL055(piProductID)))
                    {

                    }
                    #endregion
                    else
                        ReadStratonTagInfo(objTag, pFileStream);
                }

                //additional as we do not have straton for prizm34 awds and hence the no tagname and prefix is done here
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 62 && objTag.NodeId == 0)
                {
                    // For expansion tags the prefix is replaced through the table. The loop does
                    // not break, so when several entries fit, the last one in the table decides.
                    if (objTag.IsExpansionTag == true)
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                            }
                        }

                        //get the tag value 
                        string strAddress = objTag.TagAddress;
                        // TagValue is whatever remains after every occurrence of the prefix is
                        // removed. TryParse leaves 0 when a suffix or other characters remain.
                        strAddress = strAddress.Replace(objTag.Prefix, "");
                        int conv = 0;
                        int.TryParse(strAddress, out conv);
                        objTag.TagValue = conv;
                    }

                    // A system tag at S00091 that is typed WORD is shown as BOOL.
                    if (objTag.SystemTag && objTag.NativeAddress == "S00091" && objTag.StratonDataType == "WORD")
                    {
                        objTag.StratonDataType = "BOOL";
                    }
                }

                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsProductWithLocalIO()) //Added for FLEXI-EV4 Local IO handling
                {
                    // The lookup needs both the "TagData" table and its "IsLocalIOTag" column.
                    // Without either, IsLocalIOTag is left as the Tag already had it.
                    if (pdsSystemTags.Tables.Contains("TagData"))
                    {
                        if (pdsSystemTags.Tables["TagData"].Columns.Contains("IsLocalIOTag"))
                        {
                            Boolean blIsLocalIOTag = false;
                            // Only the first matching row is used. If there is no row, the tag is
                            // marked as not local IO.
                            DataRow[] drArr = pdsSystemTags.Tables["TagData"].Select("TagAddress ='" + objTag._nativeAddress + "' and BitNumber =" + objTag.BitNumber);
                            foreach (DataRow dr in drArr)
                            {
                                blIsLocalIOTag = Convert.ToBoolean(dr["IsLocalIOTag"]);
                                break;
                            }
                            objTag.IsLocalIOTag = Convert.ToByte(blIsLocalIOTag == true ? 1 : 0);
                        }
                    }
                }

                //Read the Dimension and it Array info only when straton support 

                if (CommonConstants.g_Support_IEC_Ladder )
                {
                    // These conversions apply only under IEC ladder when the PLC code is
                    // PLCType.Invalid. When ReadStratonTagInfo ran for the tag, it left Dimension
                    // as "0" and ArrTagInfo as "" unless array data was stored, so plain tags skip
                    // both conversions.
                    if (iPlcCode == (int)CommonConstants.PLCType.Invalid)
                    {
                        if (objTag.Dimension != null)
                        {
                            if (objTag.Dimension != "0")
                            {
                                // For array and structure tags, the number after the first
                                // character becomes TagValue. Convert.ToInt32 throws if that text
                                // is not numeric.
                                objTag.Prefix = objTag.Prefix.ToUpper();
                                if (objTag.TagAddress.Length > 0)
                                {
                                    // "A00012" loses its first character and parses as 12. A
                                    // prefix longer than one character leaves letters in the text
                                    // and makes Convert.ToInt32 throw.
                                    string strTagvalue = objTag.TagAddress.Remove(0, 1);
                                    objTag.TagValue = System.Convert.ToInt32(strTagvalue);
                                }
                            }
                        }
                        if (objTag.ArrTagInfo != null)
                        {
                            if (objTag.ArrTagInfo.Length > 0)
                            {
                                // Only array info that contains a comma triggers the conversion,
                                // and the same first-character rule applies.
                                if (objTag.ArrTagInfo.Contains(","))
                                {
                                    objTag.Prefix = objTag.Prefix.ToUpper();
                                    if (objTag.TagAddress.Length > 0)
                                    {
                                        string strTagvalue = objTag.TagAddress.Remove(0, 1);
                                        objTag.TagValue = System.Convert.ToInt32(strTagvalue);
                                    }
                                }
                            }
                        }
                    }
                }

                //read the straton info only when straton support
                if (CommonConstants.g_Support_IEC_Ladder)
                {
                    //Structure
                    if (iPlcCode == (int)CommonConstants.PLCType.Invalid)
                    {
                        // Structure members get the same treatment. StructureName is "0" when the
                        // tag belongs to no structure.
                        if (objTag.StructureName != null)
                        {
                            if (objTag.StructureName != "0")
                            {
                                objTag.Prefix = objTag.Prefix.ToUpper();
                                if (objTag.TagAddress.Length > 0)
                                {
                                    string strTagvalue = objTag.TagAddress.Remove(0, 1);
                                    objTag.TagValue = System.Convert.ToInt32(strTagvalue);
                                }
                            }
                        }
                    }
                }
                if (CommonConstants.ProjectReadVersion > 131)
                {
                    if (iPlcCode == (int)CommonConstants.PLCType.Siemens)
                    {
                        // The type byte is an index into the table of GetStratonDataTypeFromIndex.
                        // An unknown index gives "", and then no length byte is read.
                        byte tmpType = System.Convert.ToByte(pFileStream.ReadByte());
                        objTag.StratonDataType = GetStratonDataTypeFromIndex(tmpType);
                        if (objTag.StratonDataType == "STRING" && CommonConstants.ProjectReadVersion >= 133)
                        {
                            byte stringLen = System.Convert.ToByte(pFileStream.ReadByte());
                            objTag.StratonStringDataTypeLength = stringLen;
                        }
                    }
                }
                // Both lists receive the same Tag object, so a change made through either list
                // shows in the other until SortTagData rebuilds them.
                _blockTags.Add(objTag);
                _blockSortedTags.Add(objTag);
            }//End Of Tag Loop
            objCom = null;
            localbyteArray = null;
            byteArray = null;
            return piMaxTagID;
        }

        /// <summary>
        /// This finds the tag with this ID and reads its name and Straton info from the current
        /// stream position. When no tag matches, nothing is read and false is returned, so the
        /// caller must stop or skip the record itself.
        /// </summary>
        public bool ReadPrizm3DownloadableVblInfo(FileStream fsTagInfoBinData, int pTagID, DataSet pdsSystemTags)
        {
            int iCounter = 0;
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();
            byte[] localbyteArray;
            int iBlockTagId = 0;
            Boolean blTagIdFound = false;

            // The search stops at the first tag with the ID. If a block holds duplicate IDs, later
            // tags with that ID never receive their data here.
            for (iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                Tag objTag = (Tag)_blockTags[iCounter];
                if (pTagID == objTag.TagID)
                {
                    blTagIdFound = true;
                    if (CommonConstants.DownloadTagNames)
                    {
                        // The name is present only when DownloadTagNames is set.
                        // WritePrizm3DownLoadableTagIBinInfo writes it under the same flag.
                        byte TagLength = System.Convert.ToByte(fsTagInfoBinData.ReadByte());
                        byte[] TagName = new byte[TagLength];
                        fsTagInfoBinData.Read(TagName, 0, TagName.Length);
                        objTag.TagName = objUnicodeEncoding.GetString(TagName);
                    }
                    //read straton info
                    ReadStratonTagInfo(objTag, fsTagInfoBinData);
                    // The local IO flag is resolved the same way as in the main reader: the first
                    // row with the same native address and bit decides.
                    if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsProductWithLocalIO()) //Changes For Local IO
                    {
                        if (pdsSystemTags.Tables.Contains("TagData"))
                        {
                            if (pdsSystemTags.Tables["TagData"].Columns.Contains("IsLocalIOTag"))
                            {
                                Boolean blIsLocalIOTag = false;
                                DataRow[] drArr = pdsSystemTags.Tables["TagData"].Select("TagAddress ='" + objTag._nativeAddress + "' and BitNumber =" + objTag.BitNumber);
                                foreach (DataRow dr in drArr)
                                {
                                    blIsLocalIOTag =Convert.ToBoolean( dr["IsLocalIOTag"]);
                                    break;
                                }
                                objTag.IsLocalIOTag = Convert.ToByte(blIsLocalIOTag == true ? 1 : 0);
                            }
                        }
                    }
                    break;
                }
            }
            return blTagIdFound;
        }

        /// <summary>
        /// This is the same reader as ReadPrizm3DownLoadableTagInfo, without the PLC 187 conversion
        /// or the FL004 branches. It also rewrites addresses when the PLC type is Invalid.
        /// </summary>
        public int ReadPrizm3DownLoadableTagInfo_Prizm(FileStream pFileStream, int pNoOfTags, int piNodeID, int piProductID, int piMaxTagID,
                                    DataSet pdsSystemTags, List<CommonConstants.PLCGeneralInfo> pPLCGeneralInfo, byte pbtNodeRegisterLength,
                                    bool pblIsSpecialRangePLC, int piModelNo, string pstrPLCFileName, DataSet ds, int iPlcCode)
        {
            int iCounter = 0;
            ASCIIEncoding objCom = new ASCIIEncoding();
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();
            Tag.Prizm3TagStructure objTagStructure = new Tag.Prizm3TagStructure();
            byte[] localbyteArray = new byte[Marshal.SizeOf(objTagStructure)];
            byte[] byteArray;
            string TempAddress;
            string temp_String = "";
            string TempSetAddress = "";
            if (pbtNodeRegisterLength > 6)
                TempAddress = string.Empty;
            for (iCounter = 0; iCounter < pNoOfTags; iCounter++)
            {
                pFileStream.Read(localbyteArray, 0, localbyteArray.Length);
                objTagStructure = (Tag.Prizm3TagStructure)CommonConstants.RawDeserialize(localbyteArray, objTagStructure.GetType());
                // As in the other reader, the Tag is built from the structure, and the shared ID
                // counter is stepped back from version 73 because the ID is read later in the
                // record.
                Tag objTag = new Tag(objTagStructure, true);
                if (CommonConstants.ProjectReadVersion >= 73)
                    Tag.TagIDCount--;
                piMaxTagID += 1 + iCounter;
                byteArray = new byte[pbtNodeRegisterLength];
                pFileStream.Read(byteArray, 0, byteArray.Length);
                // Addresses are taken as read, without the PLC code 187 conversion done in the
                // other reader.
                objTag.TagAddress = objCom.GetString(byteArray);
                if (objTag.TagAddress.Length % 2 == 1)
                    pFileStream.ReadByte();
                #region Get Prefix and Suffix
                objTag.TagAddress = TempAddress = objTag.TagAddress.Trim(new char[] { '\0' });
                // For PLCType.Invalid the address is rewritten from its one-letter stored form
                // into the six-character register form before any table matching runs.
                if (iPlcCode == (int)CommonConstants.PLCType.Invalid)
                {
                    string Add = objTag.TagAddress;
                    string strAdd = "";
                    // The first letter selects the prefix and the tag kind. 'S' and 's' are system
                    // tags (TagBy 0) and the others are set to 1. The change applies to the local
                    // structure used by the test at 1014.
                    if (Add[0] == 'S')
                    {
                        // "S12" becomes prefix "SW" and, after padding, "SW0012". A lower-case "s"
                        // gives the one-letter "S" form instead, so "s5" becomes "S00005".
                        strAdd = "SW";
                        objTagStructure._TagBy = 0;
                    }
                    else if (Add[0] == 's')
                    {
                        strAdd = "S";
                        objTagStructure._TagBy = 0;
                    }
                    else if (Add[0] == 'J')
                    {
                        // The letters "J", "U" and "L" become "BW", "XW" and "YW". "J5" becomes
                        // "BW0005", and "U300" becomes "XW0300".
                        strAdd = "BW";
                        objTagStructure._TagBy = 1;
                    }
                    else if (Add[0] == 'U')
                    {
                        strAdd = "XW";
                        objTagStructure._TagBy = 1;
                    }
                    else if (Add[0] == 'L')
                    {
                        strAdd = "YW";
                        objTagStructure._TagBy = 1;
                    }
                    else
                    {
                        // Any other first letter is kept as a one-letter prefix, so "D100" becomes
                        // "D00100".
                        strAdd += Add[0];
                        objTagStructure._TagBy = 1;
                    }
                    Add = Add.Remove(0, 1);
                    // The remainder must be a plain number, or Convert.ToInt32 throws. An empty
                    // address already fails at Add[0]. A number too long for six characters is
                    // kept whole, because the padding loop then runs zero times.
                    int temp = Convert.ToInt32(Add);
                    string strbuild = "";
                    // The address is padded to six characters in total. For example, "S12" becomes
                    // prefix "SW" with 12, giving 6 - 2 - 2 = 2 zeros and the result "SW0012".
                    int iPadCount = 6 - temp.ToString().Length - strAdd.Length;
                    strbuild += strAdd;
                    for (int j = 0; j < iPadCount; j++)
                    {
                        strbuild += "0";
                    }
                    strbuild += temp.ToString();
                    objTag.TagAddress = strbuild;
                    TempAddress = strbuild;
                    // The Prefix and Suffix set here can be overwritten by the table matching
                    // below, which runs on the rebuilt TempAddress.
                    objTag.Prefix = strAdd;
                    objTag.Suffix = "";
                }
                // This test sees the _TagBy value that the Invalid branch may just have rewritten
                // to 0 or 1, so those tags always take the table-matching branch.
                if (objTagStructure._TagBy < 2) //If Tag is internal or external 
                {
                    if (pblIsSpecialRangePLC)//if PLC is gesamakkupa or Toyopuc
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = Convert.ToInt32(strAddress.Substring(0, (strAddress.Length / 2)));
                                    objTag.TagValue2 = Convert.ToInt32(strAddress.Substring(strAddress.Length / 2));
                                    objTag.IsSpecialRangePlcTag = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else if (TempAddress.Contains("."))//if PLC is MITtoyo eg.xyz
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                string strTimercounter = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress.Substring(strAddress.IndexOf(".") + 1), out conv))
                                {
                                    strTimercounter = (strAddress.Substring(strAddress.IndexOf(".") + 1));//store the timer counter and use later
                                    objTag.TagValue2 = conv;
                                }
                                strAddress = strAddress.Replace("." + strTimercounter, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = conv;
                                    objTag.IsSpecialCharacterPresent = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }//if PLC is other then special 
                    else
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (char.IsNumber(pPLCGeneralInfo[i]._Prefix[0]))
                            {
                                string strAddress = "";
                                int conv = 0;
                                if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    strAddress = TempAddress.Substring(pPLCGeneralInfo[i]._Prefix.Length);
                                    if (int.TryParse(strAddress, out conv))
                                    {
                                        objTag.TagValue = conv;
                                        objTag.RegisterNumber = Convert.ToByte(i + 1);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                                {
                                    string strAddress = "";
                                    int conv = 0;
                                    strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                    if (pPLCGeneralInfo[i]._Suffix != "")
                                        strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                    if (int.TryParse(strAddress, out conv))
                                    {
                                        objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                        objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                        objTag.TagValue = conv;
                                        objTag.RegisterNumber = Convert.ToByte(i + 1);
                                        break;
                                    }
                                }
                            }
                            objTag.RegisterNumber = Convert.ToByte(i + 1);
                        }
                    }


                    objTag.SystemTag = ((objTagStructure._TagBy == 0) ? true : false);

                }
                else//if external and internalis 0x2 or 0x3 when using flood project for Prizm
                {
                    if (pblIsSpecialRangePLC)//if gesamakkupa or toyopuc
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = Convert.ToInt32(strAddress.Substring(0, (strAddress.Length / 2)));
                                    objTag.TagValue2 = Convert.ToInt32(strAddress.Substring(strAddress.Length / 2));
                                    objTag.IsSpecialRangePlcTag = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else if (TempAddress.Contains("."))// if Mitsubishi
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                string strAddress = "";
                                string strTimercounter = "";
                                int conv = 0;
                                strAddress = TempAddress.Replace(pPLCGeneralInfo[i]._Prefix, "");
                                if (pPLCGeneralInfo[i]._Suffix != "")
                                    strAddress = strAddress.Replace(pPLCGeneralInfo[i]._Suffix, "");
                                if (int.TryParse(strAddress.Substring(strAddress.IndexOf(".") + 1), out conv))//test break is terminating from '.', after this index value works only of mc protocol timer
                                {
                                    strTimercounter = (strAddress.Substring(strAddress.IndexOf(".") + 1));//store the timer counter and use later
                                    objTag.TagValue2 = conv;
                                }
                                strAddress = strAddress.Replace("." + strTimercounter, "");
                                if (int.TryParse(strAddress, out conv))
                                {
                                    objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                    objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                                    objTag.TagValue = conv;
                                    objTag.IsSpecialCharacterPresent = true;
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                                    break;
                                }
                                else
                                    objTag.RegisterNumber = Convert.ToByte(i + 1);
                            }
                        }
                    }
                    else//general regtester 
                    {
                        if (objTag.RegisterNumber - 1 < pPLCGeneralInfo.Count)
                        {
                            //Here use Regtr No stored in tag.
                            int TempRegNum = objTag.RegisterNumber;
                            string strPrefix = "";
                            string strSuffix = "";
                            string strTemp = "";
                            string strNOOfParts = "";
                            string strAddress = "";
                            if (ds.Tables.Contains("RegisterInformation"))
                            {
                                DataRow[] _foundRows = ds.Tables["RegisterInformation"].Select("ModelNo='" + piModelNo.ToString() + "' and RegNo='" + TempRegNum.ToString() + "'");
                                foreach (DataRow dr in _foundRows)
                                {
                                    strPrefix = dr["Prefix"].ToString();
                                    if (ds.Tables["RegisterInformation"].Columns.Contains("Suffix"))
                                        strSuffix = dr["Suffix"].ToString();
                                    strNOOfParts = dr["NoofParts"].ToString();
                                    objTag.Prefix = strPrefix;
                                    objTag.Suffix = strSuffix;
                                    strAddress = objTag.TagAddress;
                                    if (ds.Tables.Contains("PartInformation"))
                                    {
                                        strTemp = "";
                                        strAddress = strAddress.Remove(0, strPrefix.Length);
                                        if (strSuffix != "")
                                        {
                                            strAddress = strAddress.Remove((strAddress.Length - strSuffix.Length), strSuffix.Length);
                                        }
                                        DataRow[] dataR = ds.Tables["PartInformation"].Select("ModelNo='" + piModelNo + "' and RegNo='" + TempRegNum + "'");
                                        foreach (DataRow dr1 in dataR)
                                        {
                                            if (dr1["PartNo"].ToString() == "1")
                                            {
                                                if (dr1["PartType"].ToString() == "H")
                                                {
                                                    strTemp = Convert.ToInt32(strAddress.Substring(0, Convert.ToInt32(dr1["PartLength"].ToString())), 16).ToString();
                                                }
                                                else
                                                {
                                                    strTemp = Convert.ToInt32(strAddress.Substring(0, Convert.ToInt32(dr1["PartLength"].ToString()))).ToString();

                                                }
                                                int conv = 0;
                                                int.TryParse(strTemp, out conv);
                                                objTag.TagValue = conv;
                                            }
                                            else if (dr1["PartNo"].ToString() == "2")
                                            {
                                                if (dr1["PartType"].ToString() == "H")
                                                {
                                                    strTemp += Convert.ToInt32(strAddress.Substring((strAddress.Length - Convert.ToInt32(dr1["PartLength"].ToString())), Convert.ToInt32(dr1["PartLength"].ToString())), 16).ToString();
                                                }
                                                else
                                                {
                                                    int iTemp = 0;
                                                    iTemp = Convert.ToInt32(dr1["PartLength"].ToString());
                                                    string tempstring = strAddress.Substring((strAddress.Length - iTemp), iTemp);
                                                    strTemp += tempstring;
                                                }

                                                int conv = 0;
                                                int.TryParse(strTemp, out conv);
                                                objTag.TagValue = conv;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        strAddress = strAddress.Replace(strPrefix, "");
                                        int conv = 0;
                                        int.TryParse(strAddress, out conv);
                                        objTag.TagValue = conv;
                                    }
                                }
                            }
                        }
                    }

                    objTag.SystemTag = ((objTag.TagBy == 0) ? true : false);
                }
                #endregion

                // This runs for PRIZM or Genius without the Show_PRIZM_710_S0 and product checks
                // used in the other reader. Addresses must then start with a digit prefix followed
                // by a number, or Convert.ToInt32 throws.
                if (iPlcCode == (int)CommonConstants.PLCType.PRIZM || iPlcCode == (int)CommonConstants.PLCType.Genius)
                {
                    int tempint = 0;
                    string StrAdd = objTag.TagAddress;
                    string strprefix = "";
                    strprefix = StrAdd.Remove(1, StrAdd.Length - 1);
                    StrAdd = StrAdd.Remove(0, 1);
                    tempint = Convert.ToInt32(StrAdd);
                    objTag.Prefix = strprefix;
                    // These are the same ranges as in ReadPrizm3DownLoadableTagInfo. For example,
                    // "420010" gives 20010, which is register 8.
                    if (objTag.Prefix == "0")
                    {
                        if (tempint >= 1 && tempint <= 100)
                        {
                            objTag.RegisterNumber = 1;
                        }
                        else if (tempint >= 10001 && tempint <= 10100)
                        {
                            objTag.RegisterNumber = 2;
                        }
                        else if (tempint >= 20001 && tempint <= 20100)
                        {
                            objTag.RegisterNumber = 3;
                        }
                        else if (tempint >= 30001 && tempint <= 35000)
                        {
                            objTag.RegisterNumber = 4;
                        }
                    }
                    else if (objTag.Prefix == "4")
                    {
                        if (tempint >= 40001 && tempint <= 40007)
                        {
                            objTag.RegisterNumber = 5;
                        }
                        else if (tempint >= 1 && tempint <= 128)
                        {
                            objTag.RegisterNumber = 6;
                        }
                        else if (tempint >= 10001 && tempint <= 10356)
                        {
                            objTag.RegisterNumber = 7;
                        }
                        else if (tempint >= 20001 && tempint <= 20064)
                        {
                            objTag.RegisterNumber = 8;
                        }
                        else if (tempint >= 30001 && tempint <= 31400)
                        {
                            objTag.RegisterNumber = 9;
                        }
                        else if (tempint >= 41001 && tempint <= 41007)
                        {
                            objTag.RegisterNumber = 10;
                        }
                        else if (tempint >= 42001 && tempint <= 42313)
                        {
                            objTag.RegisterNumber = 11;
                        }
                        else if (tempint >= 50001 && tempint <= 51000)
                        {
                            objTag.RegisterNumber = 12;
                        }
                    }
                }

                objTag.NodeId = piNodeID;
                // The layout depends on the version in the same way as in the other reader.
                // Versions 62 to 72 carry a two-byte number. From version 73 a four-byte ID
                // follows, which also raises Tag.TagIDCount to the highest ID seen.
                if (CommonConstants.ProjectReadVersion >= 62 && CommonConstants.ProjectReadVersion < 73)
                {
                    byte TagOff = System.Convert.ToByte(pFileStream.ReadByte());
                    byte TagNumberH = System.Convert.ToByte(pFileStream.ReadByte());
                    objTag.TagNumber = (ushort)CommonConstants.MAKEWORD(TagOff, TagNumberH);
                }
                else if (CommonConstants.ProjectReadVersion >= 73)
                {
                    byte[] TagID = new byte[4];
                    pFileStream.Read(TagID, 0, 4);
                    objTag.TagID = CommonConstants.MAKEINT(TagID);
                    if (objTag.TagID > Tag.TagIDCount)
                    {
                        Tag.TagIDCount = objTag.TagID;
                    }
                }

                // Here the name is read whenever DownloadTagNames is set, with no product
                // exception. The status byte follows, and status tags then carry a port and an
                // address.
                if (CommonConstants.ProjectReadVersion >= 82)
                {
                    if (CommonConstants.DownloadTagNames)
                    {
                        byte TagLength = System.Convert.ToByte(pFileStream.ReadByte());
                        byte[] TagName = new byte[TagLength];
                        pFileStream.Read(TagName, 0, TagName.Length);
                        objTag.TagName = objUnicodeEncoding.GetString(TagName);
                    }
                    byte StatusByte = 0;
                    StatusByte = System.Convert.ToByte(pFileStream.ReadByte());
                    objTag.IsExpansionTag = (((StatusByte & 0x01) == 0x01 ? true : false));
                    objTag.IsStatusTag = (((StatusByte & 0x02) == 0x02 ? true : false));
                    if (objTag.IsStatusTag == true)
                    {
                        objTag.StatusTagNodePort = System.Convert.ToByte(pFileStream.ReadByte());
                        byte[] StatusTagAddr = new byte[2];
                        pFileStream.Read(StatusTagAddr, 0, StatusTagAddr.Length);
                        objTag.StatusTagNodeAddress = System.Convert.ToUInt16(CommonConstants.MAKEWORD(StatusTagAddr[0], StatusTagAddr[1]));
                    }
                }

                // The extension record is read for node 0 tags under IEC ladder from version 55,
                // again with no product exception.
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 55 && objTag.NodeId == 0)
                    ReadStratonTagInfo(objTag, pFileStream);

                // Expansion tags take their prefix from the last table entry that fits, and their
                // value from what remains after that prefix is removed.
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 62 && objTag.NodeId == 0)
                {
                    if (objTag.IsExpansionTag == true)
                    {
                        for (int i = 0; i < pPLCGeneralInfo.Count; i++)
                        {
                            if (TempAddress.StartsWith(pPLCGeneralInfo[i]._Prefix))
                            {
                                objTag.Prefix = pPLCGeneralInfo[i]._Prefix;
                                objTag.Suffix = pPLCGeneralInfo[i]._Suffix;
                            }
                        }

                        //get the tag value 
                        string strAddress = objTag.TagAddress;
                        strAddress = strAddress.Replace(objTag.Prefix, "");
                        int conv = 0;
                        int.TryParse(strAddress, out conv);
                        objTag.TagValue = conv;
                    }
                }

                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsProductWithLocalIO()) //Added for FLEXI-EV4 Local IO handling
                {
                    if (pdsSystemTags.Tables.Contains("TagData"))
                    {
                        if (pdsSystemTags.Tables["TagData"].Columns.Contains("IsLocalIOTag"))
                        {
                            Boolean blIsLocalIOTag = false;
                            DataRow[] drArr = pdsSystemTags.Tables["TagData"].Select("TagAddress ='" + objTag._nativeAddress + "' and BitNumber =" + objTag.BitNumber);
                            foreach (DataRow dr in drArr)
                            {
                                blIsLocalIOTag = Convert.ToBoolean(dr["IsLocalIOTag"]);
                                break;
                            }
                            objTag.IsLocalIOTag = Convert.ToByte(blIsLocalIOTag == true ? 1 : 0);
                        }
                    }
                }

                // Each tag goes into both lists, as in the other reader.
                _blockTags.Add(objTag);
                _blockSortedTags.Add(objTag);

            }//End Of Tag Loop
            objCom = null;
            localbyteArray = null;
            byteArray = null;
            // As in the other reader, the result is piMaxTagID after 1 + iCounter is added for
            // each tag.
            return piMaxTagID;
        }

        /// <summary>
        /// Each list entry is "address,bit,prefix,name". Every tag is first reset to user-defined,
        /// and a match turns it into a system tag with that name and prefix.
        /// </summary>
        public void AssignDefTagNames(ArrayList prrList)
        {
            for (int j = 0; j < _blockTags.Count; j++)
            {
                string szbitaddr = ((Tag)_blockTags[j]).TagAddress;
                string szTagType = ((Tag)_blockTags[j]).BitNumber.ToString();
                string szStrPrefix = ((Tag)_blockTags[j]).Prefix;
                ((Tag)_blockTags[j]).TagBy = 1;
                ((Tag)_blockTags[j]).SystemTag = false;

                // Each tag stops at its first matching entry, so when two entries name the same
                // address and bit, the earlier entry wins.
                for (int i = 0; i < prrList.Count; i++)
                {
                    string sz = (string)prrList[i];
                    // An entry with fewer than four comma-separated fields makes szResult[2] or
                    // szResult[3] throw when it matches. For bit registers, the bit field must be
                    // numeric.
                    string[] szResult = sz.Split(new char[] { ',' });

                    if (((Tag)_blockTags[j])._TagStructure._TagType == (byte)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {

                        // SW0064 bit tags are named from their bit number as the COM1 node status
                        // tag. The break happens before any entry is compared.
                        if (((Tag)_blockTags[j]).TagAddress == "SW0064")
                        {
                            // The break happens on the first list entry, so the prefix is taken
                            // from that entry, whatever address it names.
                            int TagValue = Convert.ToInt32(szTagType);
                            ((Tag)_blockTags[j]).TagName = "Status tag:Com1: Node address " + TagValue;
                            ((Tag)_blockTags[j]).SystemTag = true;
                            ((Tag)_blockTags[j]).TagBy = 0;
                            ((Tag)_blockTags[j]).Prefix = szResult[2];
                            break;
                        }

                        // For bit registers the second field is compared with the tag's bit as a
                        // number, so "05" and "5" match the same bit.
                        int bitAddrCompare = Convert.ToInt32(szResult[1]);
                        int bitAddrPresent = Convert.ToInt32(szTagType);
                        if (szResult[0] == szbitaddr && bitAddrCompare == bitAddrPresent)
                        {
                            ((Tag)_blockTags[j]).TagName = szResult[3];
                            ((Tag)_blockTags[j]).SystemTag = true;
                            ((Tag)_blockTags[j]).TagBy = 0;
                            ((Tag)_blockTags[j]).Prefix = szResult[2];
                            break;
                        }
                    }
                    else
                    {
                        // Other tag types compare the address alone and ignore the bit field.
                        if (szResult[0] == szbitaddr)
                        {
                            ((Tag)_blockTags[j]).TagName = szResult[3];
                            ((Tag)_blockTags[j]).SystemTag = true;
                            ((Tag)_blockTags[j]).TagBy = 0;
                            ((Tag)_blockTags[j]).Prefix = szResult[2];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This reads the Straton extension in the order WriteStratonTagInfo writes it. Each string
        /// is a one-byte length followed by one byte per character, and an empty string leaves the
        /// field null, which is mapped to "" or "0".
        /// </summary>
        public void ReadStratonTagInfo(Tag tag, FileStream pFileStream)
        {
            int localbyteVal;
            localbyteVal = 0;
            CommonConstants.StratonTagStructure stratonInfo = new CommonConstants.StratonTagStructure();
            // The block type byte comes first and is stored on both the local structure and the
            // tag.
            stratonInfo._blockType
                = tag.StratonBlockType
                = (byte)pFileStream.ReadByte();     // read one byte
            // ReadByte returns -1 at end of stream, which makes the loop run zero times.
            localbyteVal = pFileStream.ReadByte();//read the length

            // Each byte becomes one char, so only character values up to 255 survive a write
            // followed by a read.
            for (int i = 0; i < localbyteVal; i++)
            {
                System.Byte Ch = (byte)pFileStream.ReadByte();
                stratonInfo._initalValue += (char)Ch;
            }
            if (stratonInfo._initalValue == null)
                stratonInfo._initalValue = "";
            tag.StratonInitialValue = stratonInfo._initalValue;


            // The data type is stored as an index and turned back into a name through
            // GetStratonDataTypeFromIndex. An unknown index gives "".
            stratonInfo._dataType
                = (byte)pFileStream.ReadByte();//read o0ne byte
            tag.StratonDataType = GetStratonDataTypeFromIndex(stratonInfo._dataType);

            // The string length byte is kept even when the type is not STRING.
            tag.StratonStringDataTypeLength = (byte)pFileStream.ReadByte();//read one byte

            // Projects before version 82 keep the expansion flag here rather than in the status
            // byte.
            if (CommonConstants.ProjectReadVersion < 82)
                tag.IsExpansionTag = System.Convert.ToBoolean(pFileStream.ReadByte());//read one byte

            // Any non-zero byte counts as true. At end of stream ReadByte returns -1, which also
            // converts to true.
            tag.IsRetentiveRegister = System.Convert.ToBoolean(pFileStream.ReadByte());//read one byte

            // One reserved byte. The writer puts _reserved5 in this position.
            pFileStream.ReadByte();//dummy read reserved

            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 62 && tag.NodeId == 0)
            {
                // This byte is discarded. The writer puts the system-tag flag in this position.
                pFileStream.ReadByte();//read slot address
                // The slot number follows the discarded byte.
                tag.SlotNo = (byte)pFileStream.ReadByte();//read one byte

                //read one byte
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._nativePrefix += (char)Ch;
                }
                // A null left by an empty string becomes "", so NativePrefix is never null after
                // this block. WriteStratonTagInfo depends on that, since it reads Length without a
                // null check.
                tag.NativePrefix = stratonInfo._nativePrefix == null ? "" : stratonInfo._nativePrefix;

                //read one byte
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._nativeAddrVal += (char)Ch;
                }
                tag.NativeAddrVal = stratonInfo._nativeAddrVal == null ? "" : stratonInfo._nativeAddrVal;

                //read one byte
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._nativeAddress += (char)Ch;
                }
                // IsTagNativeAddressPresent and IsTagAddressPresent compare lookups against
                // NativeAddress.
                tag.NativeAddress = stratonInfo._nativeAddress == null ? "" : stratonInfo._nativeAddress;


            }

            // To read 'Dimension' and 'ArrTagInfo' 
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 85 && tag.NodeId == 0)
            {
                // From version 85 the dimension string and the array info follow, each with its
                // own length byte.
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._Dimension += (char)Ch;
                    // The assignment inside the loop is overwritten by the one after it, so
                    // Dimension always ends as the full string, or "0" when the string is empty.
                    if (stratonInfo._Dimension != "0")
                    {
                        tag.Dimension = stratonInfo._Dimension == null ? "0" : stratonInfo._Dimension;
                    }
                }
                tag.Dimension = stratonInfo._Dimension == null ? "0" : stratonInfo._Dimension;
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._ArrTagInfo += (char)Ch;
                }
                // An empty array info string ends as "", which the comma test in the reader treats
                // as no array.
                tag.ArrTagInfo = stratonInfo._ArrTagInfo == null ? "" : stratonInfo._ArrTagInfo;
            }
            else
            {
                // Older versions and non-local tags get the defaults "0" and "", which later code
                // tests against.
                tag.Dimension = "0";
                tag.ArrTagInfo = "";
            }

            //To read 'StructureName' and 'StructureInsName'
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.ProjectReadVersion >= 90 && tag.NodeId == 0)
            {
                // From version 90 the structure name and the instance name follow. An empty name
                // ends as "0", and an empty instance name ends as "".
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._StructureName += (char)Ch;
                    if (stratonInfo._StructureName != "0")
                    {
                        tag.StructureName = stratonInfo._StructureName == null ? "0" : stratonInfo._StructureName;
                    }
                }
                tag.StructureName = stratonInfo._StructureName == null ? "0" : stratonInfo._StructureName;
                localbyteVal = (byte)pFileStream.ReadByte();
                for (int i = 0; i < localbyteVal; i++)
                {
                    System.Byte Ch = (byte)pFileStream.ReadByte();
                    stratonInfo._StructureObjName += (char)Ch;
                }
                tag.StructureInsName = stratonInfo._StructureObjName == null ? "" : stratonInfo._StructureObjName;
            }
            else
            {
                // Without structure data both names default to "0". An empty instance name that
                // was actually read becomes "" instead.
                tag.StructureName = "0";
                tag.StructureInsName = "0";
            }
        }

        /// <summary>
        /// Writes the extension record for one tag, always in the full layout with every field,
        /// including slot, native strings, dimension, array info and structure names. The object
        /// must be a Tag. Only _initalValue is checked for null. The other strings must be
        /// non-null, because their Length is read directly.
        /// </summary>
        public void WriteStratonTagInfo(object _blockTag, FileStream pFileStream)
        {
            CommonConstants.StratonTagStructure stratonInfo = new CommonConstants.StratonTagStructure();
            stratonInfo._initalValue = ((Tag)_blockTag).StratonInitialValue;
            stratonInfo._blockType = ((Tag)_blockTag).StratonBlockType;
            stratonInfo._dataType = GetStratonIndexFromDataType(((Tag)_blockTag).StratonDataType);
            stratonInfo._stringLength = System.Convert.ToByte(((Tag)_blockTag).StratonStringDataTypeLength);
            stratonInfo._IsRetentiveRegister = System.Convert.ToByte(((Tag)_blockTag).IsRetentiveRegister);
            stratonInfo._nativePrefix = "";
            stratonInfo._nativeAddrVal = "";
            stratonInfo._nativeAddress = "";
            stratonInfo._IsSystemTag = System.Convert.ToByte(((Tag)_blockTag).SystemTag);

            stratonInfo._slotNo = ((Tag)_blockTag).SlotNo;
            stratonInfo._nativePrefix = ((Tag)_blockTag).NativePrefix;
            stratonInfo._nativeAddrVal = ((Tag)_blockTag).NativeAddrVal;
            stratonInfo._nativeAddress = ((Tag)_blockTag).NativeAddress;

            //for PLCSupport_MultipleRegs
            stratonInfo._Dimension = ((Tag)_blockTag).Dimension;
            stratonInfo._ArrTagInfo = ((Tag)_blockTag).ArrTagInfo;
            stratonInfo._StructureName = ((Tag)_blockTag).StructureName;
            stratonInfo._StructureObjName = ((Tag)_blockTag).StructureInsName;

            if (stratonInfo._initalValue == null)
                stratonInfo._initalValue = "";

            // The field order here must match ReadStratonTagInfo. The system-tag byte written
            // after the reserved byte sits where the reader skips one byte before the slot number.
            // Every string is written as a one-byte length followed by one byte per character, so
            // strings longer than 255 characters, or characters above 255, make Convert.ToByte
            // throw.
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._blockType));
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._initalValue.Length));//write length
            for (int i = 0; i < stratonInfo._initalValue.Length; i++)
            {
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._initalValue[i]));//write one byte String
            }
            // The data type name is mapped back to its index. An unknown name becomes 0, which
            // reads back as "BOOL".
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._dataType));//write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._stringLength));// write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._IsRetentiveRegister)); // write one byte

            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._reserved5));//write one byte reserved

            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._IsSystemTag));//write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._slotNo));//write one byte
            //write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativePrefix.Length));
            for (int i = 0; i < stratonInfo._nativePrefix.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativePrefix[i]));

            //write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativeAddrVal.Length));
            for (int i = 0; i < stratonInfo._nativeAddrVal.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativeAddrVal[i]));

            //write one byte
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativeAddress.Length));
            for (int i = 0; i < stratonInfo._nativeAddress.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._nativeAddress[i]));

            //for PLCSupport_MultipleRegs
            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._Dimension.Length));
            // Dimension, array info and structure names are written for every tag. The reader
            // takes them only from versions 85 and 90, and only for node 0 tags under IEC ladder.
            for (int i = 0; i < stratonInfo._Dimension.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._Dimension[i]));


            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._ArrTagInfo.Length));
            for (int i = 0; i < stratonInfo._ArrTagInfo.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._ArrTagInfo[i]));

            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._StructureName.Length));
            for (int i = 0; i < stratonInfo._StructureName.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._StructureName[i]));

            pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._StructureObjName.Length));
            for (int i = 0; i < stratonInfo._StructureObjName.Length; i++)
                pFileStream.WriteByte(System.Convert.ToByte(stratonInfo._StructureObjName[i]));
        }


        /// <summary>
        /// Writes every tag in _blockTags as one record. Each record holds the serialized
        /// structure, the address text, a pad byte for odd lengths, a four-byte ID, an optional
        /// name, and the status byte with an optional port and address. Node 0 tags under IEC
        /// ladder then get the extension record, and one PLC type also gets type bytes. Only the
        /// four-byte ID form is written, the form the readers take from version 73. iPlcCode
        /// selects the 187 address conversion and the type bytes.
        /// </summary>
        public void WritePrizm3DownLoadableTagInfo(FileStream pFileStream, int iPlcCode)
        {
            int iCounter = 0;
            byte[] byteArray;
            byte[] byteArray1;
            byte TagLength;
            ASCIIEncoding objCom = new ASCIIEncoding();
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();
            uint conv;
            string temp;
            string TempSetAddress = "";
            string strTagPrefix = "";
            string TempPre = "";
            int TempINt;
            byte[] TN = new byte[1];
            for (iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                byteArray = new byte[Marshal.SizeOf(((Tag)_blockTags[iCounter])._TagStructure)];
                // RawSerialize produces the structure bytes that the reader's RawDeserialize
                // expects at the start of each record.
                byteArray = CommonConstants.RawSerialize(((Tag)_blockTags[iCounter])._TagStructure);

                pFileStream.Write(byteArray, 0, byteArray.Length);
                // This is the inverse of the PLC 187 read conversion. Two-character prefixes such
                // as "SW" or "C." are identified from Prefix, and one-letter prefixes are taken
                // from the first character of the address. Each offset added here must equal the
                // one subtracted in ReadPrizm3DownLoadableTagInfo.
                if (iPlcCode == 187 && !CommonConstants.g_Support_IEC_Ladder)
                {
                    // The address is taken from the tag, and tempOrigianl_1 drops its first
                    // character, which suits one-letter prefixes. Two-character prefixes are cut
                    // again below.
                    tempOrigianl = ((Tag)_blockTags[iCounter]).TagAddress;
                    tempOrigianl_1 = tempOrigianl.Substring(1);
                    strTagPrefix = ((Tag)_blockTags[iCounter]).Prefix;
                    if (strTagPrefix == "BW" || strTagPrefix == "SW" || strTagPrefix == "YW" || strTagPrefix == "XW" || strTagPrefix == "MW" || strTagPrefix == "C." || strTagPrefix == "T.")
                    {
                        // Clearing TempPre for two-character prefixes keeps "SW", "MW", "C." and
                        // "T." from also matching the one-letter "S", "M", "C" and "T" tests
                        // below.
                        TempPre = "";
                        // Two-character prefixes leave only the digits. For example, "SW0004"
                        // leaves "0004", so conv is 4 and 4 + 20001 gives "420005".
                        tempOrigianl_1 = tempOrigianl.Substring(2);
                    }
                    else
                    {
                        // The first character picks the one-letter form, so "D00009" gives "D".
                        TempPre = tempOrigianl.Substring(0, 1);
                    }
                    // TryParse leaves conv at 0 when the digits do not parse, and the lowest
                    // register of that form is then written.
                    uint.TryParse(tempOrigianl_1, out conv);
                    string strFieldLength = Convert.ToString(tempOrigianl_1.Length);
                    int iValueDigits = conv.ToString().Length;
                    int iPadCount = Convert.ToInt32(strFieldLength) - iValueDigits;
                    if (TempPre == "D")
                    {
                        // Here the digits are parsed directly rather than through conv. "D00009"
                        // gives 9 + 50001 = 50010, which is written as "450010".
                        TempINt = Convert.ToInt32(tempOrigianl_1) + 50001;
                        TempSetAddress = "4";
                        TempSetAddress += TempINt.ToString();
                    }
                    if (TempPre == "T")
                    {
                        // The T offset is one. "T00000" becomes 1, which is padded to five digits
                        // and written as "400001".
                        temp = Convert.ToString(conv + 1);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        iPadCount = 5 - temp.Length;
                        for (int i = 0; i < iPadCount; i++)
                        {
                            TempSetAddress += "0";
                        }
                        TempSetAddress += temp.ToString();
                    }
                    // "C00255" gives 255 + 10001 = 10256, written as "410256".
                    if (TempPre == "C")
                    {
                        temp = Convert.ToString(conv + 10001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "R01399" gives 1399 + 30001 = 31400, written as "431400".
                    if (TempPre == "R")
                    {
                        temp = Convert.ToString(conv + 30001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    if (strTagPrefix == "SW")
                    {
                        temp = Convert.ToString(conv + 20001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "XW3100" gives 3100 + 40001 = 43101, written as "443101".
                    if (strTagPrefix == "XW")
                    {
                        temp = Convert.ToString(conv + 40001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "YW3100" gives 3100 + 41001 = 44101, written as "444101".
                    if (strTagPrefix == "YW")
                    {
                        temp = Convert.ToString(conv + 41001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "BW0009" gives 42010, written as "442010". The reader passes that value
                    // through the XW, YW and BW tests in turn and ends at BW.
                    if (strTagPrefix == "BW")
                    {
                        temp = Convert.ToString(conv + 42001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "MW1599" gives 1599 + 60001 = 61600, written as "461600".
                    if (strTagPrefix == "MW")
                    {
                        temp = Convert.ToString(conv + 60001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // "I00000" gives 0 + 43001, written as "443001". "J" and "K" add 43002 and
                    // 43003 instead.
                    if (TempPre == "I")
                    {
                        temp = Convert.ToString(conv + 43001);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    if (TempPre == "J")
                    {
                        temp = Convert.ToString(conv + 43002);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    if (TempPre == "K")
                    {
                        temp = Convert.ToString(conv + 43003);
                        TempSetAddress = "";
                        TempSetAddress = "4";
                        TempSetAddress += temp.ToString();
                    }
                    // These prefixes map to registers that start with 0, so "0" is prepended
                    // instead of "4".
                    if (TempPre == "B")
                    {
                        // "B00000" uses the offset 30001 with a "0" prefix. B and R therefore
                        // share the same offset and differ only in the leading digit.
                        temp = Convert.ToString(conv + 30001);
                        TempSetAddress = "";
                        TempSetAddress = "0";
                        TempSetAddress += temp.ToString();
                    }
                    if (strTagPrefix == "C.")
                    {
                        temp = Convert.ToString(conv + 22001);
                        TempSetAddress = "";
                        TempSetAddress = "0";
                        TempSetAddress += temp.ToString();
                    }
                    // "M31015" gives 31015 + 35001 = 66016, written as "066016".
                    if (TempPre == "M")
                    {
                        temp = Convert.ToString(conv + 35001);
                        TempSetAddress = "";
                        TempSetAddress = "0";
                        TempSetAddress += temp.ToString();
                    }
                    // "S00099" gives 99 + 20001 = 20100, written as "020100".
                    if (TempPre == "S")
                    {
                        temp = Convert.ToString(conv + 20001);
                        TempSetAddress = "";
                        TempSetAddress = "0";
                        TempSetAddress += temp.ToString();
                    }
                    // "T.0000" gives 21001, written as "021001".
                    if (strTagPrefix == "T.")
                    {
                        temp = Convert.ToString(conv + 21001);
                        TempSetAddress = "";
                        TempSetAddress = "0";
                        TempSetAddress += temp.ToString();
                    }
                    // The reader takes a fixed pbtNodeRegisterLength bytes for this field and
                    // applies its odd-length skip to that count. The text written must therefore
                    // have that length for the later fields to line up. An address that matches no
                    // form keeps TempSetAddress from the previous tag.
                    byteArray1 = new byte[TempSetAddress.Length];
                    objCom.GetBytes(TempSetAddress, 0, TempSetAddress.Length, byteArray1, 0);
                    pFileStream.Write(byteArray1, 0, byteArray1.Length);
                }
                else
                {
                    // Other PLC codes write the stored address text in ASCII.
                    byteArray1 = new byte[((Tag)_blockTags[iCounter]).TagAddress.Length];
                    objCom.GetBytes(((Tag)_blockTags[iCounter]).TagAddress, 0, ((Tag)_blockTags[iCounter]).TagAddress.Length, byteArray1, 0);
                    pFileStream.Write(byteArray1, 0, byteArray1.Length);
                }
                // The pad byte keeps each address field even in length. The reader at 339 skips
                // one byte whenever the register field it read has odd length, so both sides must
                // apply the same rule.
                if (byteArray1.Length % 2 != 0)
                    pFileStream.WriteByte(0x00);

                // BREAKINT splits the ID into four bytes. It is the counterpart of MAKEINT in the
                // reader.
                byte[] TagID = new byte[4];
                CommonConstants.BREAKINT(TagID, ((Tag)_blockTags[iCounter]).TagID);
                pFileStream.Write(TagID, 0, TagID.Length);

                // The product comes from the global ProductDataInfo, not from a parameter. On
                // FL004 and FL055 under IEC ladder, node 0 tags carry no name in this record.
                if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                            CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                {
                    //if IEC LADDER, then onlt IL For Tags
                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                        if (((Tag)_blockTags[iCounter]).NodeId == 0)
                        {
                            //if IEC LADDER, then onlt IL For Tags
                        }
                        else
                        {
                            if (CommonConstants.DownloadTagNames)
                            {
                                // The name is trimmed and encoded as UTF-16, and its byte count
                                // goes into the length byte. Convert.ToByte throws for names
                                // longer than 127 characters.
                                TN = objUnicodeEncoding.GetBytes(((Tag)_blockTags[iCounter]).TagName.Trim());
                                pFileStream.WriteByte(Convert.ToByte(TN.Length));
                                pFileStream.Write(TN, 0, TN.Length);
                            }
                        }
                    }
                    else
                    {
                        if (CommonConstants.DownloadTagNames)
                        {
                            TN = objUnicodeEncoding.GetBytes(((Tag)_blockTags[iCounter]).TagName.Trim());
                            pFileStream.WriteByte(Convert.ToByte(TN.Length));
                            pFileStream.Write(TN, 0, TN.Length);
                        }
                    }
                }
                else
                {
                    if (CommonConstants.DownloadTagNames)
                    {
                        // On other products the name is written for every tag whenever
                        // DownloadTagNames is set.
                        TN = objUnicodeEncoding.GetBytes(((Tag)_blockTags[iCounter]).TagName.Trim());
                        pFileStream.WriteByte(Convert.ToByte(TN.Length));
                        pFileStream.Write(TN, 0, TN.Length);
                    }
                }

                byte StatusByte = Convert.ToByte(0);
                byte TempByte = Convert.ToByte(0);
                // Convert.ToByte of a bool gives 0 or 1, so the expansion flag lands directly in
                // bit 0.
                StatusByte = Convert.ToByte(((Tag)_blockTags[iCounter]).IsExpansionTag);
                TempByte = Convert.ToByte(((Tag)_blockTags[iCounter]).IsStatusTag);
                // Bit 0 of the status byte holds the expansion flag and bit 1 holds the status-tag
                // flag. The reader decodes the same bits at 739 and 740.
                StatusByte = Convert.ToByte(StatusByte | Convert.ToByte(TempByte << 1));
                pFileStream.WriteByte(StatusByte);

                // Port and address follow only for status tags. The reader checks the same flag
                // before reading these three bytes.
                if (((Tag)_blockTags[iCounter]).IsStatusTag == true)
                {
                    pFileStream.WriteByte(((Tag)_blockTags[iCounter]).StatusTagNodePort);
                    byte[] StatusTagAddres = new byte[2];
                    CommonConstants.BREAKWORD(StatusTagAddres, ((Tag)_blockTags[iCounter]).StatusTagNodeAddress);
                    pFileStream.Write(StatusTagAddres, 0, StatusTagAddres.Length);
                }

                // Straton info is written only for node 0 tags, and is skipped on FL004 and FL055
                // products. The read side uses matching conditions at 751.
                if (CommonConstants.g_Support_IEC_Ladder && ((Tag)_blockTags[iCounter]).NodeId == 0)
                {
                    if (CommonConstants.IsProductSupported_FL004(CommonConstants.ProductDataInfo.iProductID) ||
                            CommonConstants.IsProductSupported_FL055(CommonConstants.ProductDataInfo.iProductID))
                    {
                        //if IEC LADDER, then onlt IL For Tags, so skip Straton info on local registers
                    }
                    else
                        WriteStratonTagInfo(_blockTags[iCounter], pFileStream);
                }

                // The Siemens type byte, plus a length byte for STRING, follows the tag record.
                // The reader expects it when ProjectReadVersion is greater than 131, and expects
                // the length only from version 133.
                if (iPlcCode == (int)CommonConstants.PLCType.Siemens)
                {
                    // TagLength is reused here to hold the type index.
                    TagLength = Convert.ToByte(GetStratonIndexFromDataType(((Tag)_blockTags[iCounter]).StratonDataType));
                    pFileStream.WriteByte(TagLength);
                    if (((Tag)_blockTags[iCounter]).StratonDataType == "STRING")
                    {
                        // The length byte follows only for STRING, which matches the reader's
                        // check on the decoded type name.
                        TagLength = Convert.ToByte(((Tag)_blockTags[iCounter]).StratonStringDataTypeLength);
                        pFileStream.WriteByte(TagLength);
                    }
                }

            }//End Of Tag Loop
            byteArray = null;
            byteArray1 = null;
            objCom = null;
        }

        /// <summary>
        /// Only node 0 tags are written here, each as its ID, optional name and Straton info.
        /// </summary>
        public void WritePrizm3DownLoadableTagIBinInfo(FileStream pFileStream)
        {
            int iCounter = 0;
            byte[] localbyteArray;
            byte[] byteArray;
            ASCIIEncoding objCom = new ASCIIEncoding();
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();

            byte[] TN = new byte[1];
            for (iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                // For each node 0 tag the four-byte ID comes first, then the name when
                // DownloadTagNames is set. ReadPrizm3DownloadableVblInfo reads the name in that
                // position once the ID is known.
                if (((Tag)_blockTags[iCounter]).NodeId == 0)
                {
                    byte[] TagID = new byte[4];
                    CommonConstants.BREAKINT(TagID, ((Tag)_blockTags[iCounter]).TagID);
                    pFileStream.Write(TagID, 0, TagID.Length);
                    if (CommonConstants.DownloadTagNames)
                    {
                        TN = objUnicodeEncoding.GetBytes(((Tag)_blockTags[iCounter]).TagName.Trim());
                        pFileStream.WriteByte(Convert.ToByte(TN.Length));
                        pFileStream.Write(TN, 0, TN.Length);
                    }
                }

                // The extension record follows the name for the same tags. Each node 0 entry is
                // therefore ID, name and extension record back to back, and other tags write
                // nothing.
                if (((Tag)_blockTags[iCounter]).NodeId == 0)
                {
                    WriteStratonTagInfo(_blockTags[iCounter], pFileStream);
                }
            }//End Of Tag Loop
            byteArray = null;
            localbyteArray = null;
            objCom = null;
        }

        public int GetBytesForAllTags()
        {
            int iCounter;
            int iLocalByteSize = 0;
            for (iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                // The extra 2 bytes per tag count the TagID and TagNumber stored beside each tag
                // record.
                iLocalByteSize += ((Tag)_blockTags[iCounter]).
                                    _TagStructure._TagSize + 2;//for TagID and TagNumber
            }
            // An empty block gives 0. GetTagListSize computes the same sum.
            return iLocalByteSize;
        }

        /// <summary>
        /// Appends one structure per tag, in list order, holding the address, byte count, low/high,
        /// bit, ID and node. Other fields stay at their defaults. The caller's list is extended in
        /// place.
        /// </summary>
        public void GetTagList(ref ArrayList objTaglist)
        {
            CommonConstants.Prizm3TagStructure TagStruct;
            for (int i = 0; i < _blockTags.Count; i++)
            {
                TagStruct = new CommonConstants.Prizm3TagStructure();
                TagStruct._TagAddress = ((Tag)_blockTags[i]).TagAddress;
                TagStruct._NoOfBytes = ((Tag)_blockTags[i])._TagStructure._NoOfBytes;
                TagStruct._LowHigh = ((Tag)_blockTags[i])._TagStructure._LowHigh;
                TagStruct._BitNumber = ((Tag)_blockTags[i])._TagStructure._BitNumber;
                TagStruct._TagTagID = ((Tag)_blockTags[i]).TagID;
                TagStruct._NodeID = ((Tag)_blockTags[i]).NodeId;
                objTaglist.Add(TagStruct);
            }
        }

        //getting the first tag and last tag
        public void GetBlockTagLastAddress(ref int _FirstAddr, ref int _LastAddr, ref int LastTagID, int PlcCode)
        {
            // Reports the first address, the last address and the last tag's ID through the ref
            // parameters. Both addresses come from the first and last tags in list order, so they
            // are the lowest and highest only when the list is in address order.
            int LastAdress = 0;//
            int tempTagid = 0;//
            string First_Part = "";
            string Second_Part = "";
            string TotalPart = "";
            int FirstAdd = 0;
            // For PLC codes 134 and 27, the first and last addresses are rebuilt from zero-padded
            // parts. For example, part lengths 2 and 3 with values 5 and 7 give "05" + "007",
            // which is 5007.
            if (PlcCode == 134 || PlcCode == 27) // get the straton tag slast address including the parts tag address (if any)
            {
                for (int i = 0; i < _blockTags.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first tag's stored structure is fetched from ProjectTagInformation
                        // by project and ID, and its two parts are zero-padded to their lengths.
                        CommonConstants.Prizm3TagStructure objTagStruct = ProjectTagInformation.GetTagInformation(
                                                                            CommonConstants.SelectedProjectID,
                                                                            Convert.ToInt32(((Tag)_blockTags[i]).TagID));
                        for (int j = 0; j < objTagStruct._LengthPart1 - objTagStruct._TagValue.ToString().Length; j++) First_Part += "0";
                        First_Part += objTagStruct._TagValue;
                        for (int j = 0; j < objTagStruct._LengthPart2 - objTagStruct._TagValue2.ToString().Length; j++) Second_Part += "0";
                        Second_Part += objTagStruct._TagValue2;
                        TotalPart = First_Part + Second_Part;
                        FirstAdd = Convert.ToInt32(TotalPart);
                        _FirstAddr = Convert.ToInt32(TotalPart);
                    }
                    // Inside the loop these two values follow each tag in turn, so afterwards they
                    // belong to the last tag. _LastAddr gets its final value from the rebuild
                    // below.
                    LastAdress = ((Tag)_blockTags[i]).TagValue2;
                    tempTagid = ((Tag)_blockTags[i]).TagID;
                }
                _LastAddr = LastAdress;
                LastTagID = tempTagid;

                First_Part = "";
                Second_Part = "";
                TotalPart = "";
                // The last tag's address is rebuilt the same way. With an empty block, LastTagID
                // is 0, _FirstAddr is left as passed, and the lookup runs with ID 0.
                CommonConstants.Prizm3TagStructure objTagStruct1 =
                    ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID,
                    Convert.ToInt32(LastTagID));
                for (int j = 0; j < objTagStruct1._LengthPart1 - objTagStruct1._TagValue.ToString().Length; j++)
                    First_Part += "0";
                First_Part += objTagStruct1._TagValue;
                for (int j = 0; j < objTagStruct1._LengthPart2 - objTagStruct1._TagValue2.ToString().Length; j++)
                    Second_Part += "0";
                Second_Part += objTagStruct1._TagValue2;
                TotalPart = First_Part + Second_Part;
                _LastAddr = Convert.ToInt32(TotalPart);
            }
            else // for all other PLC
            {
                // Other PLCs use TagValue directly. With an empty block, _FirstAddr is left as
                // passed, and _LastAddr and LastTagID become 0.
                for (int i = 0; i < _blockTags.Count; i++)
                {
                    if (i == 0)
                        _FirstAddr = ((Tag)_blockTags[i]).TagValue;//
                    LastAdress = ((Tag)_blockTags[i]).TagValue;//
                    tempTagid = ((Tag)_blockTags[i]).TagID;
                }
                _LastAddr = LastAdress;
                LastTagID = tempTagid;//
            }
        }

        /// <summary>
        /// Builds a Tag from the shape fields of pTagStructure, copies the remaining values and
        /// appends the tag to _blockTags only. piNewTagID returns the ID the tag ended with, and
        /// the method returns piMaxTagID plus one. NoOfTags is not refreshed here.
        /// </summary>
        public int AddNewTag(CommonConstants.Prizm3TagStructure pTagStructure, Int32 piNodeID, int piProductID, Int32 piMaxTagID, DataSet pdsSystemTag, ref int piNewTagID, bool pblUpdateTagId)
        {
            Tag.Prizm3TagStructure TagStruct;
            TagStruct = new Tag.Prizm3TagStructure();
            TagStruct._BitNumber = pTagStructure._BitNumber;
            TagStruct._LowHigh = pTagStructure._LowHigh;
            TagStruct._NoOfBytes = pTagStructure._NoOfBytes;
            TagStruct._ReadWrite = pTagStructure._ReadWrite;
            // _TagSize is converted to a byte, so a value above 255 throws.
            TagStruct._TagSize = Convert.ToByte(pTagStructure._TagSize);
            TagStruct._TagType = pTagStructure._TagType;

            // A double word placed at the last address of a block with more than two slots extends
            // the block by one, so its second word stays inside the block.
            if (BlockSize > 2 && IsLastTaginBlock(pTagStructure._TagValue)
                && pTagStructure._NoOfBytes == (byte)CommonConstants.TagDataType.DoubleWORD)
            {
                // With BlockSize 5 and MaxAddressValue 104, a double word at 104 makes the size 6
                // and the maximum 105.
                BlockSize += Convert.ToByte(1);
                MaxAddressValue += 1;
            }

            // When pblUpdateTagId is false, the ID from the caller is kept instead of a new one.
            Tag objTag = new Tag(TagStruct, pblUpdateTagId);
            if (!pblUpdateTagId)
                objTag.TagID = pTagStructure._TagTagID;
            objTag.TagUsed = false;
            objTag.NodeId = piNodeID;
            objTag.TagBy = pTagStructure._TagBy;
            objTag.RegisterNumber = Convert.ToByte(pTagStructure._RegNo);
            piMaxTagID++;
            objTag.TagName = pTagStructure._TagName;
            objTag.NodeName = pTagStructure._NodeName;
            objTag.TagValue = pTagStructure._TagValue;
            objTag.TagValue2 = pTagStructure._TagValue2;
            piNewTagID = objTag.TagID;
            // SystemTagCheck decides from _TagBy, the suffix, a dotted address and the prefix
            // range. It does not read a stored flag.
            objTag.SystemTag = SystemTagCheck(pTagStructure);
            objTag.TagAddress = pTagStructure._TagAddress;
            objTag.IsSpecialRangePlcTag = pTagStructure._IsSpecialRangePLCTag;
            objTag.Prefix = pTagStructure._strPrefix;
            objTag.StratonDataType = pTagStructure._StratonDataType;
            objTag.StratonBlockType = pTagStructure._StratonBlockType;
            objTag.StratonInitialValue = pTagStructure._StratonInitialValue;
            objTag.StratonStringDataTypeLength = pTagStructure._StratonDataTypeStringLength;
            objTag.IsExpansionTag = Convert.ToBoolean(pTagStructure._IsExpansionTag);
            objTag.IsRetentiveRegister = Convert.ToBoolean(pTagStructure._IsRetentiveRegister);
            objTag.SlotNo = pTagStructure._slotNo;
            objTag.NativePrefix = pTagStructure._nativePrefix;
            objTag.NativeAddrVal = pTagStructure._nativeAddrVal;
            objTag.NativeAddress = pTagStructure._nativeAddress;
            //
            objTag.IsStatusTag = pTagStructure._IsNodeStatusTag;
            objTag.StatusTagNodePort = pTagStructure._StatusNodePort;
            objTag.StatusTagNodeAddress = pTagStructure._StatusNodeAddr;
            //for PLCSupport_MultipleRegs
            objTag.TagGroup = pTagStructure._TagGroup;
            objTag.Dimension = pTagStructure._Dimension;
            objTag.ArrTagInfo = pTagStructure._ArrTagInfo;
            objTag.StructureName = pTagStructure._StructureName;
            objTag.StructureInsName = pTagStructure._StructureObjName;
            objTag.IsLocalIOTag = pTagStructure.IsLocalIOTag;
            if (pTagStructure._strSuffix != null) objTag.Suffix = pTagStructure._strSuffix;  //bug in upd file read fix

            _blockTags.Add(objTag);

            // The new ID is written back to pTagStructure only for IEC ladder node 0 tags that
            // received a fresh ID. piNewTagID carries the ID in every case.
            if (CommonConstants.g_Support_IEC_Ladder && pTagStructure._NodeID == 0 && pblUpdateTagId)
            {
                //remember this does not work on ExpandISTegrated project
                pTagStructure._TagTagID = piNewTagID;
            }

            return piMaxTagID;
        }

        /// <summary>
        /// Checks whether a tag exists at the address with the same bit, tag type, low/high and
        /// byte count. The bit comes from the structure for bit registers, and an "_nn" suffix in
        /// the address overrides it.
        /// </summary>
        public bool IsTagAddressPresent(CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            string strLocalTagAddress;

            strLocalTagAddress = pstrTagAddress;
            byte iBitNumber = 0;
            if (pTagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                iBitNumber = pTagStructure._BitNumber;

            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                // An address such as "SW0010_05" splits into the address "SW0010" and bit 5. A
                // non-numeric or negative bit part makes Convert.ToByte throw.
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }

            for (int i = 0; i < _blockTags.Count; i++)
            {

                if ((CommonConstants.g_Support_IEC_Ladder && pTagStructure._IsExpansionTag == 1)
                    || (CommonConstants.g_Support_IEC_Ladder && pTagStructure._TagBy == 0))
                {
                    // For IEC expansion or system tags a match may come either from NativeAddress
                    // or from TagAddress. Type, low/high and byte count must match in both cases.
                    if (((Tag)_blockTags[i]).NativeAddress == strLocalTagAddress
                        && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                        && ((Tag)_blockTags[i])._TagStructure._TagType == pTagStructure._TagType
                        && ((Tag)_blockTags[i])._TagStructure._LowHigh == pTagStructure._LowHigh
                        && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pTagStructure._NoOfBytes)
                    {
                        return true;
                    }
                    else if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                        && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                        && ((Tag)_blockTags[i])._TagStructure._TagType == pTagStructure._TagType
                        && ((Tag)_blockTags[i])._TagStructure._LowHigh == pTagStructure._LowHigh
                        && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pTagStructure._NoOfBytes)
                    {
                        return true;
                    }

                }
                else
                {
                    //One Tag has NativeAddress which we are not interested, hence check for other conditions too
                    if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                        && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                        && ((Tag)_blockTags[i])._TagStructure._TagType == pTagStructure._TagType
                        && ((Tag)_blockTags[i])._TagStructure._LowHigh == pTagStructure._LowHigh
                        && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pTagStructure._NoOfBytes)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The address is compared whole, with no "_nn" split, so callers must pass the native form
        /// exactly as it is stored.
        /// </summary>
        public bool IsTagNativeAddressPresent(CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            byte iBitNumber = 0;
            if (pTagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                iBitNumber = pTagStructure._BitNumber;
            
                for (int i = 0; i < _blockTags.Count; i++)
                {
                    // Only bit-register lookups also compare the bit and type. Other types match
                    // on NativeAddress alone.
                    if (pTagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[i]).NativeAddress == pstrTagAddress
                        && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                        && ((Tag)_blockTags[i])._TagStructure._TagType == pTagStructure._TagType)       
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (((Tag)_blockTags[i]).NativeAddress == pstrTagAddress)
                            return true;
                    }
                }

            return false;
        }

        /// <summary>
        /// Returns the ID of the first tag that matches address, bit, tag type, low/high and byte
        /// count, or -1. It never looks at NativeAddress, unlike IsTagAddressPresent under IEC
        /// ladder.
        /// </summary>
        public int GetTagID(CommonConstants.Prizm3TagStructure pTagStructure, string pstrTagAddress)
        {
            string strLocalTagAddress;

            strLocalTagAddress = pstrTagAddress;
            byte iBitNumber = 0;

            if (pTagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                iBitNumber = pTagStructure._BitNumber;
            

            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
           
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                    && ((Tag)_blockTags[i]).BitNumber == iBitNumber    
                    && ((Tag)_blockTags[i])._TagStructure._TagType == pTagStructure._TagType
                    && ((Tag)_blockTags[i])._TagStructure._LowHigh == pTagStructure._LowHigh
                    && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pTagStructure._NoOfBytes)
                    return ((Tag)_blockTags[i]).TagID;
            }
            return -1;
        }

        /// <summary>
        /// Matches the address and bit only. Without an "_nn" suffix the bit is 0, so "D00100"
        /// matches a word at D00100 but not bit 3 of it.
        /// </summary>
        public bool IsTagAddressPresent(string pstrTagAddress)
        {
            string strLocalTagAddress;

            strLocalTagAddress = pstrTagAddress;
            byte iBitNumber = 0;
            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                     && ((Tag)_blockTags[i]).BitNumber == iBitNumber)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds low/high to the match, so "SW0010_05" with low/high 0 needs the address, the bit
        /// and low/high all to agree.
        /// </summary>
        public bool IsTagAddressPresent(string pstrTagAddress, byte pbtLowHigh)
        {
            string strLocalTagAddress;

            strLocalTagAddress = pstrTagAddress;
            byte iBitNumber = 0;
            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
            
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                    && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the byte count to the match, so a word and a double word at the same address are
        /// told apart.
        /// </summary>
        public bool IsTagAddressPresent(string pstrTagAddress, byte pbtLowHigh, byte pbtTagNoOfByte)
        {
            string strLocalTagAddress;

            strLocalTagAddress = pstrTagAddress;
            byte iBitNumber = 0;
            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                    && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh
                    && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pbtTagNoOfByte)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive, and the first match ends the scan.
        /// </summary>
        public bool IsTagNamePresent(string pstrTagName)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagName == pstrTagName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one structure per tag to the caller's list and returns that same list. _TagSize
        /// receives the block size rather than the tag's own size. _IsSpecialRangePLCTag is not set
        /// here, while the overload that takes a block number sets it.
        /// </summary>
        public ArrayList GetTagInformation(ArrayList parrTagObjList)
        {
            for (int iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                CommonConstants.Prizm3TagStructure localTagObject = new CommonConstants.Prizm3TagStructure();

                localTagObject._TagName = ((Tag)_blockTags[iLoop]).TagName;
                localTagObject._TagAddress = ((Tag)_blockTags[iLoop]).TagAddress;
                localTagObject._NoOfBytes = ((Tag)_blockTags[iLoop])._TagStructure._NoOfBytes;
                localTagObject._NodeName = ((Tag)_blockTags[iLoop]).NodeName;
                localTagObject._LowHigh = ((Tag)_blockTags[iLoop])._TagStructure._LowHigh;
                localTagObject._IsTagSystem = ((Tag)_blockTags[iLoop]).SystemTag;
                localTagObject._IsTagUsed = ((Tag)_blockTags[iLoop]).TagUsed;
                localTagObject._NodeID = ((Tag)_blockTags[iLoop]).NodeId;
                localTagObject._BitNumber = ((Tag)_blockTags[iLoop])._TagStructure._BitNumber;
                localTagObject._ReadWrite = ((Tag)_blockTags[iLoop])._TagStructure._ReadWrite;
                localTagObject._TagBy = ((Tag)_blockTags[iLoop]).TagBy;
                localTagObject._RegNo = ((Tag)_blockTags[iLoop]).RegisterNumber;
                localTagObject._TagType = ((Tag)_blockTags[iLoop])._TagStructure._TagType;
                localTagObject._TagTagID = ((Tag)_blockTags[iLoop]).TagID;
                localTagObject._TagValue = ((Tag)_blockTags[iLoop]).TagValue;
                localTagObject._strPrefix = ((Tag)_blockTags[iLoop]).Prefix;
                localTagObject._strSuffix = ((Tag)_blockTags[iLoop]).Suffix;
                localTagObject._TagValue2 = ((Tag)_blockTags[iLoop]).TagValue2;
                localTagObject._IsSpecialCharPresentInTagAddr = ((Tag)_blockTags[iLoop]).IsSpecialCharacterPresent;
                //
                localTagObject._StratonDataType = ((Tag)_blockTags[iLoop]).StratonDataType;
                localTagObject._StratonBlockType = ((Tag)_blockTags[iLoop]).StratonBlockType;
                localTagObject._StratonInitialValue = ((Tag)_blockTags[iLoop]).StratonInitialValue;
                localTagObject._StratonDataTypeStringLength = ((Tag)_blockTags[iLoop]).StratonStringDataTypeLength;
                localTagObject._IsExpansionTag = Convert.ToByte(((Tag)_blockTags[iLoop]).IsExpansionTag);
                localTagObject._IsRetentiveRegister = Convert.ToByte(((Tag)_blockTags[iLoop]).IsRetentiveRegister);

                localTagObject._slotNo = ((Tag)_blockTags[iLoop]).SlotNo;
                localTagObject._nativePrefix = ((Tag)_blockTags[iLoop]).NativePrefix;
                localTagObject._nativeAddrVal = ((Tag)_blockTags[iLoop]).NativeAddrVal;
                localTagObject._nativeAddress = ((Tag)_blockTags[iLoop]).NativeAddress;
                //

                localTagObject._IsNodeStatusTag = ((Tag)_blockTags[iLoop]).IsStatusTag;
                localTagObject._StatusNodePort = ((Tag)_blockTags[iLoop]).StatusTagNodePort;
                localTagObject._StatusNodeAddr = ((Tag)_blockTags[iLoop]).StatusTagNodeAddress;
                localTagObject.IsLocalIOTag = ((Tag)_blockTags[iLoop]).IsLocalIOTag;

                localTagObject._TagSize = this._blockSize;
                localTagObject._Dimension = ((Tag)_blockTags[iLoop]).Dimension;
                localTagObject._ArrTagInfo = ((Tag)_blockTags[iLoop]).ArrTagInfo;

                if (localTagObject._Dimension != "0")
                { localTagObject._Dimension = ((Tag)_blockTags[iLoop]).Dimension; }
                //
                localTagObject._StructureName = ((Tag)_blockTags[iLoop]).StructureName;
                localTagObject._StructureObjName = ((Tag)_blockTags[iLoop]).StructureInsName;


                //for PLCSupport_MultipleRegs
                localTagObject._TagGroup = ((Tag)_blockTags[iLoop]).TagGroup;

                parrTagObjList.Add(localTagObject);

            }
            return parrTagObjList;
        }

        /// <summary>
        /// Works like the overload above, and also adds the block number, the tag's list position
        /// as _TagNumber, the block start address and the special-range flag.
        /// </summary>
        public ArrayList GetTagInformation(ArrayList parrTagObjList, Int32 piBlockNumber)
        {
            for (int iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                CommonConstants.Prizm3TagStructure localTagObject = new CommonConstants.Prizm3TagStructure();

                localTagObject._TagName = ((Tag)_blockTags[iLoop]).TagName;
                localTagObject._TagAddress = ((Tag)_blockTags[iLoop]).TagAddress;
                localTagObject._NoOfBytes = ((Tag)_blockTags[iLoop])._TagStructure._NoOfBytes;
                localTagObject._NodeName = ((Tag)_blockTags[iLoop]).NodeName;
                localTagObject._LowHigh = ((Tag)_blockTags[iLoop])._TagStructure._LowHigh;
                localTagObject._IsTagSystem = ((Tag)_blockTags[iLoop]).SystemTag;
                localTagObject._IsTagUsed = ((Tag)_blockTags[iLoop]).TagUsed;
                localTagObject._NodeID = ((Tag)_blockTags[iLoop]).NodeId;
                localTagObject._BitNumber = ((Tag)_blockTags[iLoop])._TagStructure._BitNumber;
                localTagObject._ReadWrite = ((Tag)_blockTags[iLoop])._TagStructure._ReadWrite;
                localTagObject._TagBy = ((Tag)_blockTags[iLoop]).TagBy;
                localTagObject._RegNo = ((Tag)_blockTags[iLoop]).RegisterNumber;
                localTagObject._TagType = ((Tag)_blockTags[iLoop])._TagStructure._TagType;
                localTagObject._TagTagID = ((Tag)_blockTags[iLoop]).TagID;
                localTagObject._TagValue = ((Tag)_blockTags[iLoop]).TagValue;
                localTagObject._strPrefix = ((Tag)_blockTags[iLoop]).Prefix;
                localTagObject._strSuffix = ((Tag)_blockTags[iLoop]).Suffix;
                localTagObject._TagValue2 = ((Tag)_blockTags[iLoop]).TagValue2;
                localTagObject._IsSpecialCharPresentInTagAddr = ((Tag)_blockTags[iLoop]).IsSpecialCharacterPresent;
                localTagObject._IsSpecialRangePLCTag = ((Tag)_blockTags[iLoop]).IsSpecialRangePlcTag;
                localTagObject._TagSize = this._blockSize;
                localTagObject._blockNumber = piBlockNumber;
                localTagObject._TagNumber = iLoop;
                localTagObject._blockStartAdderess = this._blockStringAddress;

                localTagObject._StratonDataType = ((Tag)_blockTags[iLoop]).StratonDataType;
                localTagObject._StratonBlockType = ((Tag)_blockTags[iLoop]).StratonBlockType;
                localTagObject._StratonInitialValue = ((Tag)_blockTags[iLoop]).StratonInitialValue;
                localTagObject._StratonDataTypeStringLength = ((Tag)_blockTags[iLoop]).StratonStringDataTypeLength;
                localTagObject._IsExpansionTag = Convert.ToByte(((Tag)_blockTags[iLoop]).IsExpansionTag);
                localTagObject._IsRetentiveRegister = Convert.ToByte(((Tag)_blockTags[iLoop]).IsRetentiveRegister);

                localTagObject._slotNo = ((Tag)_blockTags[iLoop]).SlotNo;
                localTagObject._nativePrefix = ((Tag)_blockTags[iLoop]).NativePrefix;
                localTagObject._nativeAddrVal = ((Tag)_blockTags[iLoop]).NativeAddrVal;
                localTagObject._nativeAddress = ((Tag)_blockTags[iLoop]).NativeAddress;
                //

                localTagObject._IsNodeStatusTag = ((Tag)_blockTags[iLoop]).IsStatusTag;
                localTagObject._StatusNodePort = ((Tag)_blockTags[iLoop]).StatusTagNodePort;
                localTagObject._StatusNodeAddr = ((Tag)_blockTags[iLoop]).StatusTagNodeAddress;

                //for PLCSupport_MultipleRegs
                localTagObject._Dimension = ((Tag)_blockTags[iLoop]).Dimension;
                localTagObject._ArrTagInfo = ((Tag)_blockTags[iLoop]).ArrTagInfo;
                localTagObject._StructureName = ((Tag)_blockTags[iLoop]).StructureName;
                localTagObject._StructureObjName = ((Tag)_blockTags[iLoop]).StructureInsName;
                localTagObject.IsLocalIOTag = ((Tag)_blockTags[iLoop]).IsLocalIOTag;

                localTagObject._TagGroup = ((Tag)_blockTags[iLoop]).TagGroup;

                parrTagObjList.Add(localTagObject);

            }
            return parrTagObjList;
        }


        /// <summary>
        /// Removes one tag that matches address, bit and name. The loop keeps going after a match,
        /// so with duplicates the last one is removed. The stored count is refreshed either way.
        /// </summary>
        public bool DeleteTag(string pstrTagAddress, string pstrTagName)
        {
            int piTagIndex = -1;
            byte iBitNumber = 0;

            string strLocalTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
            else
            {
                strLocalTagAddress = pstrTagAddress;
                iBitNumber = 0;
            }

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && ((Tag)_blockTags[i]).TagName == pstrTagName)
                    piTagIndex = i;
            }

            if (piTagIndex != -1)
            {
                _blockTags.RemoveAt(piTagIndex);
                // NoOfTags is a byte, so Convert.ToByte throws once the block holds more than 255
                // tags.
                _blockNoOfTags = Convert.ToByte(_blockTags.Count);
                return true;
            }
            else
            {
                _blockNoOfTags = Convert.ToByte(_blockTags.Count);
                return false;
            }
        }

        /// <summary>
        /// Works like the overload above, except that an address without "_nn" takes its bit from
        /// the structure instead of using 0.
        /// </summary>
        public bool DeleteTag(string pstrTagAddress, string pstrTagName, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            int piTagIndex = -1;
            byte iBitNumber = 0;
            string strLocalTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
            else
            {
                strLocalTagAddress = pstrTagAddress;
                iBitNumber = pTagStructure._BitNumber;
            }

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && ((Tag)_blockTags[i]).TagName == pstrTagName)
                    piTagIndex = i;
            }
            if (piTagIndex != -1)
            {
                _blockTags.RemoveAt(piTagIndex);
                _blockNoOfTags = Convert.ToByte(_blockTags.Count);
                return true;
            }
            else
            {
                _blockNoOfTags = Convert.ToByte(_blockTags.Count);
                return false;
            }
        }

        /// <summary>
        /// Removes every tag that is neither a system tag nor used. System and used tags keep their
        /// relative order.
        /// </summary>
        public void DeleteTag()
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).SystemTag == false && ((Tag)_blockTags[i]).TagUsed == false)
                {
                    _blockTags.RemoveAt(i);
                    // Setting i to -1 restarts the scan from index 0 after each removal, so no
                    // element is skipped when the list shifts.
                    i = -1;
                }
            }
            _blockNoOfTags = Convert.ToByte(_blockTags.Count);
        }

        /// <summary>
        /// Only the first tag with exactly this address counts, whatever its bit. When several bit
        /// tags share an address, the answer therefore depends on which comes first. An absent
        /// address gives false.
        /// </summary>
        public bool IsSystemTag(string pstrTagAddress)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == pstrTagAddress)
                    return ((Tag)_blockTags[i]).SystemTag;
            }
            return false;
        }

        /// <summary>
        /// Uses the same first-match rule by address as IsSystemTag and returns TagUsed.
        /// </summary>
        public bool IsUsedTag(string pstrTagAddress)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == pstrTagAddress)
                    return ((Tag)_blockTags[i]).TagUsed;
            }
            return false;
        }

        /// <summary>
        /// Fills a structure from the tag that matches address, bit, byte count and low/high. The
        /// loop does not break, so the last match wins, and no match returns a default structure.
        /// Prefix, suffix and ranges come from the block, not from the tag.
        /// </summary>
        public CommonConstants.Prizm3TagStructure GetTagInformation(string pstrTagAddress, byte pbtTagBytes, byte pbtHighLow)
        {
            CommonConstants.Prizm3TagStructure localTagStructure = new CommonConstants.Prizm3TagStructure();
            string strLocalTagAddress;
            byte iBitNumber = 0;

            if (pstrTagAddress.Contains("_"))
            {
                strLocalTagAddress = pstrTagAddress.Substring(0, pstrTagAddress.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrTagAddress.Substring(pstrTagAddress.IndexOf("_") + 1, pstrTagAddress.Length - pstrTagAddress.IndexOf("_") - 1));
            }
            else
                strLocalTagAddress = pstrTagAddress;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress
                    && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && ((Tag)_blockTags[i])._TagStructure._NoOfBytes == pbtTagBytes
                    && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtHighLow)
                {
                    localTagStructure._TagName = ((Tag)_blockTags[i]).TagName;
                    localTagStructure._TagAddress = ((Tag)_blockTags[i]).TagAddress;
                    localTagStructure._NoOfBytes = ((Tag)_blockTags[i])._TagStructure._NoOfBytes;
                    localTagStructure._NodeName = ((Tag)_blockTags[i]).NodeName;
                    localTagStructure._LowHigh = ((Tag)_blockTags[i])._TagStructure._LowHigh;
                    localTagStructure._IsTagSystem = ((Tag)_blockTags[i]).SystemTag;
                    localTagStructure._IsTagUsed = ((Tag)_blockTags[i]).TagUsed;
                    localTagStructure._NodeID = ((Tag)_blockTags[i]).NodeId;
                    localTagStructure._TagType = ((Tag)_blockTags[i])._TagStructure._TagType;
                    localTagStructure._BitNumber = ((Tag)_blockTags[i])._TagStructure._BitNumber;
                    localTagStructure._ReadWrite = ((Tag)_blockTags[i])._TagStructure._ReadWrite;
                    localTagStructure._TagTagID = ((Tag)_blockTags[i]).TagID;
                    localTagStructure._IsSpecialRangePLCTag = ((Tag)_blockTags[i]).IsSpecialRangePlcTag;
                    localTagStructure._TagValue = ((Tag)_blockTags[i]).TagValue;
                    localTagStructure._TagValue2 = ((Tag)_blockTags[i]).TagValue2;
                    localTagStructure._RegMinRange = _blockMinAddValue;
                    localTagStructure._RegMaxRange = _blockMaxAddValue;
                    localTagStructure._RegMinRange2 = _blockMinRangeValue2;
                    localTagStructure._RegMaxRange2 = _blockMaxRangeValue2;
                    localTagStructure._strPrefix = _blockPrefix;
                    localTagStructure._strSuffix = _blockSuffix;
                    localTagStructure._TagBy = ((Tag)_blockTags[i]).TagBy;
                    localTagStructure._RegNo = ((Tag)_blockTags[i]).RegisterNumber;
                    localTagStructure._IsSpecialCharPresentInTagAddr = ((Tag)_blockTags[i]).IsSpecialCharacterPresent;
                    //
                    localTagStructure._StratonDataType = ((Tag)_blockTags[i]).StratonDataType;
                    localTagStructure._StratonBlockType = ((Tag)_blockTags[i]).StratonBlockType;
                    localTagStructure._StratonInitialValue = ((Tag)_blockTags[i]).StratonInitialValue;
                    localTagStructure._StratonDataTypeStringLength = ((Tag)_blockTags[i]).StratonStringDataTypeLength;
                    localTagStructure._IsExpansionTag = Convert.ToByte(((Tag)_blockTags[i]).IsExpansionTag);
                    localTagStructure._IsRetentiveRegister = Convert.ToByte(((Tag)_blockTags[i]).IsRetentiveRegister);

                    localTagStructure._slotNo = ((Tag)_blockTags[i]).SlotNo;
                    localTagStructure._nativePrefix = ((Tag)_blockTags[i]).NativePrefix;
                    localTagStructure._nativeAddrVal = ((Tag)_blockTags[i]).NativeAddrVal;
                    localTagStructure._nativeAddress = ((Tag)_blockTags[i]).NativeAddress;
                    //
                    localTagStructure._IsNodeStatusTag = ((Tag)_blockTags[i]).IsStatusTag;
                    localTagStructure._StatusNodePort = ((Tag)_blockTags[i]).StatusTagNodePort;
                    localTagStructure._StatusNodeAddr = ((Tag)_blockTags[i]).StatusTagNodeAddress;
                    localTagStructure._Dimension = ((Tag)_blockTags[i]).Dimension;
                    localTagStructure._ArrTagInfo = ((Tag)_blockTags[i]).ArrTagInfo;
                    localTagStructure.IsLocalIOTag = ((Tag)_blockTags[i]).IsLocalIOTag;

                    localTagStructure._TagGroup = ((Tag)_blockTags[i]).TagGroup;
                }
            }

            return localTagStructure;
        }

        /// <summary>
        /// Looks the tag up by ID, and again the last match wins. Here prefix and suffix come from
        /// the tag, and the block number, list position and start address are added.
        /// </summary>
        public CommonConstants.Prizm3TagStructure GetTagInformation(int piTagID)
        {
            CommonConstants.Prizm3TagStructure localTagStructure = new CommonConstants.Prizm3TagStructure();
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagID)
                {
                    localTagStructure._TagName = ((Tag)_blockTags[i]).TagName;
                    localTagStructure._TagAddress = ((Tag)_blockTags[i]).TagAddress;
                    localTagStructure._NoOfBytes = ((Tag)_blockTags[i])._TagStructure._NoOfBytes;
                    localTagStructure._NodeName = ((Tag)_blockTags[i]).NodeName;
                    localTagStructure._LowHigh = ((Tag)_blockTags[i])._TagStructure._LowHigh;
                    localTagStructure._IsTagSystem = ((Tag)_blockTags[i]).SystemTag;
                    localTagStructure._IsTagUsed = ((Tag)_blockTags[i]).TagUsed;
                    localTagStructure._NodeID = ((Tag)_blockTags[i]).NodeId;
                    localTagStructure._TagType = ((Tag)_blockTags[i])._TagStructure._TagType;
                    localTagStructure._BitNumber = ((Tag)_blockTags[i])._TagStructure._BitNumber;
                    localTagStructure._ReadWrite = ((Tag)_blockTags[i])._TagStructure._ReadWrite;
                    localTagStructure._TagTagID = piTagID;
                    localTagStructure._strPrefix = ((Tag)_blockTags[i]).Prefix;
                    localTagStructure._strSuffix = ((Tag)_blockTags[i]).Suffix;
                    localTagStructure._RegMinRange = _blockMinAddValue;
                    localTagStructure._RegMaxRange = _blockMaxAddValue;
                    localTagStructure._RegMinRange2 = _blockMinRangeValue2;
                    localTagStructure._RegMaxRange2 = _blockMaxRangeValue2;
                    localTagStructure._blockNumber = BlockNumber;
                    localTagStructure._TagNumber = i;
                    localTagStructure._blockStartAdderess = _blockStringAddress;
                    localTagStructure._TagValue = ((Tag)_blockTags[i]).TagValue;
                    localTagStructure._TagValue2 = ((Tag)_blockTags[i]).TagValue2;
                    localTagStructure._IsSpecialRangePLCTag = ((Tag)_blockTags[i]).IsSpecialRangePlcTag;
                    localTagStructure._TagBy = ((Tag)_blockTags[i]).TagBy;
                    localTagStructure._RegNo = ((Tag)_blockTags[i]).RegisterNumber;
                    localTagStructure._IsSpecialCharPresentInTagAddr = ((Tag)_blockTags[i]).IsSpecialCharacterPresent;
                    //
                    localTagStructure._StratonDataType = ((Tag)_blockTags[i]).StratonDataType;
                    localTagStructure._StratonBlockType = ((Tag)_blockTags[i]).StratonBlockType;
                    localTagStructure._StratonInitialValue = ((Tag)_blockTags[i]).StratonInitialValue;
                    localTagStructure._StratonDataTypeStringLength = ((Tag)_blockTags[i]).StratonStringDataTypeLength;
                    localTagStructure._IsExpansionTag = Convert.ToByte(((Tag)_blockTags[i]).IsExpansionTag);
                    localTagStructure._IsRetentiveRegister = Convert.ToByte(((Tag)_blockTags[i]).IsRetentiveRegister);

                    localTagStructure._slotNo = ((Tag)_blockTags[i]).SlotNo;
                    localTagStructure._nativePrefix = ((Tag)_blockTags[i]).NativePrefix;
                    localTagStructure._nativeAddrVal = ((Tag)_blockTags[i]).NativeAddrVal;
                    localTagStructure._nativeAddress = ((Tag)_blockTags[i]).NativeAddress;
                    //
                    localTagStructure._IsNodeStatusTag = ((Tag)_blockTags[i]).IsStatusTag;
                    localTagStructure._StatusNodePort = ((Tag)_blockTags[i]).StatusTagNodePort;
                    localTagStructure._StatusNodeAddr = ((Tag)_blockTags[i]).StatusTagNodeAddress;

                    //for PLCSupport_MultipleRegs
                    localTagStructure._Dimension = ((Tag)_blockTags[i]).Dimension;
                    localTagStructure._ArrTagInfo = ((Tag)_blockTags[i]).ArrTagInfo;
                    localTagStructure._StructureName = ((Tag)_blockTags[i]).StructureName;
                    localTagStructure._StructureObjName = ((Tag)_blockTags[i]).StructureInsName;

                    localTagStructure.IsLocalIOTag = ((Tag)_blockTags[i]).IsLocalIOTag;
                    localTagStructure._TagGroup = ((Tag)_blockTags[i]).TagGroup;

                }
            }
            return localTagStructure;
        }

        /// <summary>
        /// Rewrites the name, address, value, bit, byte count and low/high of the tag found by its
        /// old address, old bit and ID. Returns false when no tag matches.
        /// </summary>
        public bool UpdateTagData(CommonConstants.Prizm3TagStructure pTagStruct, string pstrPrevTagAdd)
        {
            bool blUpdated = false;
            string strLocalTagAddress;

            byte iBitNumber = 0;

            if (pstrPrevTagAdd.Contains("_"))
            {
                strLocalTagAddress = pstrPrevTagAdd.Substring(0, pstrPrevTagAdd.IndexOf("_"));
                iBitNumber = System.Convert.ToByte(pstrPrevTagAdd.Substring(pstrPrevTagAdd.IndexOf("_") + 1, pstrPrevTagAdd.Length - pstrPrevTagAdd.IndexOf("_") - 1));
            }
            else
            {
                strLocalTagAddress = pstrPrevTagAdd;
                iBitNumber = 0;
            }

            for (int i = 0; i < _blockTags.Count; i++)
            {
                // The match needs the old address and bit together with the same tag ID, so a
                // renamed address still finds its record.
                if (((Tag)_blockTags[i]).TagAddress == strLocalTagAddress && ((Tag)_blockTags[i]).BitNumber == iBitNumber
                    && pTagStruct._TagTagID == ((Tag)_blockTags[i]).TagID)
                {
                    ((Tag)_blockTags[i]).TagName = pTagStruct._TagName;
                    // Only the part before "_" is stored as the address. The bit comes from
                    // _BitNumber.
                    if (pTagStruct._TagAddress.Contains("_"))
                        ((Tag)_blockTags[i]).TagAddress = pTagStruct._TagAddress.Substring(0, pTagStruct._TagAddress.IndexOf("_"));
                    else
                        ((Tag)_blockTags[i]).TagAddress = pTagStruct._TagAddress;
                    ((Tag)_blockTags[i]).TagValue = pTagStruct._TagValue;
                    ((Tag)_blockTags[i]).BitNumber = pTagStruct._BitNumber;
                    ((Tag)_blockTags[i]).NoOfByte = pTagStruct._NoOfBytes;
                    ((Tag)_blockTags[i]).HighLow = pTagStruct._LowHigh;
                    ((Tag)_blockTags[i]).TagValue2 = pTagStruct._TagValue2;

                    //for updating start addr for the block, in case if updated the first tag
                    if (BlockSize == 1 && pTagStruct._NoOfBytes == 0)
                        _blockStringAddress = pTagStruct._TagAddress;
                    else if (BlockSize == 2 && pTagStruct._NoOfBytes == 4 && _blockTags.Count == 1)
                        _blockStringAddress = pTagStruct._TagAddress;

                    // This is the same growth rule as in AddNewTag, here comparing _NoOfBytes with
                    // 4. The start address set just above is taken from _TagAddress whole,
                    // including any "_nn" part.
                    if (BlockSize > 2 && IsLastTaginBlock(pTagStruct._TagValue) && pTagStruct._NoOfBytes == 4)
                    {
                        BlockSize += Convert.ToByte(1);
                        MaxAddressValue += 1;
                    }
                    // Setting the index past the end and the break both end the search after the
                    // first update.
                    i = _blockTags.Count;
                    blUpdated = true;
                    break;
                }
            }

            return blUpdated;
        }

        /// <summary>
        /// True only for an exact match with MaxAddressValue. With a maximum of 104, the value 104
        /// is last and 103 is not.
        /// </summary>
        private bool IsLastTaginBlock(int tagValue)
        {
            if (MaxAddressValue == tagValue)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The first tag with the ID decides. The method returns true when that tag's address, bit,
        /// byte count and low/high all equal the structure's, so any change lies in other fields
        /// such as the name. An unknown ID gives false.
        /// </summary>
        public bool IsOnlyTagNameChange(CommonConstants.Prizm3TagStructure pTagStruct)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == pTagStruct._TagTagID)
                {
                    if (((Tag)_blockTags[i]).TagAddress == pTagStruct._TagAddress
                        && ((Tag)_blockTags[i]).BitNumber == pTagStruct._BitNumber
                        && ((Tag)_blockTags[i]).NoOfByte == pTagStruct._NoOfBytes
                        && ((Tag)_blockTags[i]).HighLow == pTagStruct._LowHigh)
                        return true;
                    else
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the first tag with the ID from this block and from the ProjectTagInformation
        /// store. The stored count is not refreshed, and an unknown ID does nothing.
        /// </summary>
        public void DeleteTag(int piTagId)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagId)
                {
                    _blockTags.RemoveAt(i);
                    ProjectTagInformation.DeleteTag(CommonConstants.SelectedProjectID, piTagId);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true when the tag lies outside this block. The number of address parts selects
        /// which test applies.
        /// </summary>
        public bool IsTagOutOfBlock(CommonConstants.Prizm3TagStructure pTagStruct)
        {   
            int StartAddress = 0;
            int EndAddress = 0;            
            int CompareTagAddress, iStartPartAdd, iEndPartAdd, StartTagAdd, EndTagAdd;
            iStartPartAdd = 0;
            iEndPartAdd = 0;
            StartTagAdd = 0;
            EndTagAdd = 0;

            // For two-part addresses the tag is inside the block only if part 1 equals the block
            // start's part 1 and part 2 lies in start to start + BlockSize - 1. For example, start
            // 10 with size 8 accepts 10 to 17.
            if (pTagStruct._NoofParts == 2)
            {
                // TagSize 1 and tag type 49 are always reported as outside the block.
                if (pTagStruct._TagSize == 1)
                    return true;
                else if (pTagStruct._TagType == (int)CommonConstants.DataTypeFlag.BITTYPE)
                    return true;
                else
                {
                    CompareTagAddress = 0;
                    iStartPartAdd = 0;
                    iEndPartAdd = 0;
                    StartTagAdd = 0;
                    int EndTagAdd1 = 0;
                    // The tag's structure describes the address layout for both the tag and the
                    // block start, so the start address must share the tag's prefix and part
                    // lengths.
                    CompareTagAddress = GetAddress_Part1Value(pTagStruct._TagAddress, pTagStruct);
                    iStartPartAdd = GetAddress_Part2Value(pTagStruct._TagAddress, pTagStruct);
                    StartTagAdd = GetAddress_Part1Value(this.StartingAddress, pTagStruct);
                    EndTagAdd1 = GetAddress_Part2Value(this.StartingAddress, pTagStruct);
                    if (CompareTagAddress == StartTagAdd)
                    {
                        StartAddress = EndTagAdd1;
                        EndAddress = StartAddress + this.BlockSize - 1;
                        if (iStartPartAdd >= StartAddress && iStartPartAdd <= EndAddress)
                            return false;
                    }
                    return true;
                }
            }
            else if (pTagStruct._NoofParts == 1)
            {
                if (pTagStruct._TagSize == 1)
                    return true;
                else if (pTagStruct._TagType == (int)CommonConstants.DataTypeFlag.BITTYPE)
                    return true;
                else
                {
                    CompareTagAddress = 0;
                    StartTagAdd = 0;
                    // With one part, a start of "D100" with prefix "D", part length 3 and
                    // BlockSize 8 accepts 100 to 107, so "D108" is outside.
                    CompareTagAddress = GetAddress_Part1Value(pTagStruct._TagAddress, pTagStruct);
                    StartTagAdd = GetAddress_Part1Value(this.StartingAddress, pTagStruct);                
                    StartAddress = StartTagAdd;
                    EndAddress = StartAddress + this.BlockSize - 1;
                    if (CompareTagAddress >= StartAddress && CompareTagAddress <= EndAddress)
                        return false;
                    else
                        return true;
                }
            }
            else
            {
                // Without parts the check uses the block limits. Special-range tags must also fit
                // the second range.
                if (pTagStruct._IsSpecialRangePLCTag)
                {
                    // For example, block limits of 0 to 99 put a TagValue of 100 outside the
                    // block.
                    if (pTagStruct._TagValue > _blockMaxAddValue || pTagStruct._TagValue2 > _blockMaxRangeValue2 ||
                        pTagStruct._TagValue < _blockMinAddValue || pTagStruct._TagValue2 < _blockMinRangeValue2)
                        return true;
                }
                else
                {
                    if (pTagStruct._TagValue > _blockMaxAddValue || pTagStruct._TagValue < _blockMinAddValue)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The part is cut after the prefix. For example, with prefix "X" and part length 2,
        /// "X1A05" gives "1A", which is 26 when the part type is H. Type "O" is parsed as decimal,
        /// and an unknown type gives 0.
        /// </summary>
        public int GetAddress_Part1Value(string strAddress, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            string strHC = "";
            int ivalue = 0;
            int iTempLocation = pTagStructure._strPrefix.Length;
            strHC = strAddress.Substring(iTempLocation, pTagStructure._LengthPart1);

            if (pTagStructure._DataTypePart1 == "D" || pTagStructure._DataTypePart1 == "F")
                ivalue = System.Convert.ToInt32(strHC);
            else if (pTagStructure._DataTypePart1 == "H")
                ivalue = Convert.ToInt32(strHC, 16);
            else if (pTagStructure._DataTypePart1 == "O")
                ivalue = Convert.ToInt32(strHC);
            return ivalue;
        }

        /// <summary>
        /// Part 2 starts after the prefix and part 1. With prefix "X" and part lengths 2 and 2,
        /// "X1A05" gives "05", which is 5 for type D. Substring throws when the address is shorter
        /// than these lengths.
        /// </summary>
        public int GetAddress_Part2Value(string strAddress, CommonConstants.Prizm3TagStructure pTagStructure)
        {
            string strHC = "";
            int ivalue = 0;
            int iTempLocation = pTagStructure._strPrefix.Length + pTagStructure._LengthPart1;
            strHC = strAddress.Substring(iTempLocation, pTagStructure._LengthPart2);

            if (pTagStructure._DataTypePart2 == "D" || pTagStructure._DataTypePart2 == "F")
                ivalue = System.Convert.ToInt32(strHC);
            else if (pTagStructure._DataTypePart2 == "H")
                ivalue = Convert.ToInt32(strHC, 16);
            else if (pTagStructure._DataTypePart2 == "O")
                ivalue = Convert.ToInt32(strHC);
            return ivalue;
        }

        /// <summary>
        /// A null list counts as empty, which covers blocks built by the int constructor.
        /// </summary>
        public bool IsBlockEmpty()
        {
            bool blIsEmpty = false;

            if (_blockTags == null)
                blIsEmpty = true;
            else if (_blockTags.Count == 0)
                blIsEmpty = true;

            return blIsEmpty;
        }

        /// <summary>
        /// The count of used tags is added to the value passed in, so several blocks can be
        /// totalled.
        /// </summary>
        public int GetUsedTagCount(int piUsedTagCount)
        {
            for (int iCount = 0; iCount < _blockTags.Count; iCount++)
                if (((Tag)_blockTags[iCount]).TagUsed == true)
                    piUsedTagCount++;
            return piUsedTagCount;
        }

        /// <summary>
        /// Returns the ID at a list position. An index outside the list throws, unlike
        /// GetTagIDFromOffSet, which returns -1 past the end.
        /// </summary>
        public int GetTagID(int piTagNumber)
        {
            return ((Tag)_blockTags[piTagNumber]).TagID;
        }

        /// <summary>
        /// Returns the ID of the first tag at a numeric address, or -1. Special-character and
        /// special-range tags are matched on TagValue2, and other tags on TagValue. pbtLowHigh is
        /// compared with the bit number for bit registers and with low/high for other types.
        /// </summary>
        public int GetTagIdFromAddress(int piTagAddress, byte pbtLowHigh)
        {
            int piTagID = -1;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).IsSpecialCharacterPresent || ((Tag)_blockTags[i]).IsSpecialRangePlcTag)//Mitsubishi toyopuc special characters were using tag address compare so for our own plcs spl char pres code had to use tag2 value.
                {
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[i]).TagValue2 == piTagAddress && ((Tag)_blockTags[i])._TagStructure._BitNumber == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                    else
                    {
                        if (((Tag)_blockTags[i]).TagValue2 == piTagAddress && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                }
                else
                {
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[i]).TagValue == piTagAddress && ((Tag)_blockTags[i])._TagStructure._BitNumber == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                    else
                    {
                        if (((Tag)_blockTags[i]).TagValue == piTagAddress && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                }
            }

            return piTagID;
        }

        /// <summary>
        /// Adds the byte count to the tests for tags that are not bit registers.
        /// </summary>
        public int GetTagIdFromAddress(int piTagAddress, byte pbtLowHigh, byte pbtNoofbyte)
        {
            int piTagID = -1;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).IsSpecialCharacterPresent || ((Tag)_blockTags[i]).IsSpecialRangePlcTag)//Mitsubishi toyopuc special characters were using tag address compare so for our own plcs spl char pres code had to use tag2 value.
                {
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[i]).TagValue2 == piTagAddress && ((Tag)_blockTags[i])._TagStructure._BitNumber == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                    else
                    {
                        // A special-character tag of BITTYPE is returned whatever the address and
                        // byte arguments are.
                        if (((Tag)_blockTags[i]).IsSpecialCharacterPresent && ((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITTYPE)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                        if (((Tag)_blockTags[i]).TagValue2 == piTagAddress && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh && ((Tag)_blockTags[i]).NoOfByte == pbtNoofbyte)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                }
                else
                {
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[i]).TagValue == piTagAddress && ((Tag)_blockTags[i])._TagStructure._BitNumber == pbtLowHigh)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                    else
                    {
                        if (((Tag)_blockTags[i]).TagValue == piTagAddress && ((Tag)_blockTags[i])._TagStructure._LowHigh == pbtLowHigh && ((Tag)_blockTags[i]).NoOfByte == pbtNoofbyte)
                        {
                            piTagID = ((Tag)_blockTags[i]).TagID;
                            break;
                        }
                    }
                }
            }
            return piTagID;
        }

        /// <summary>
        /// Indexes past the end give -1. A negative index still reaches the list indexer, which
        /// throws.
        /// </summary>
        public int GetTagIDFromOffSet(int piTagIndex)
        {
            int piTagId = -1;

            if (piTagIndex < _blockTags.Count)
                piTagId = ((Tag)_blockTags[piTagIndex]).TagID;

            return piTagId;
        }

        /// <summary>
        /// Fills the name and the display address of the first tag with the ID, adding an "_nn"
        /// suffix for bit registers. A false return means no tag was found, and both outputs are
        /// left untouched.
        /// </summary>
        public bool GetTagAdderessandNameFromTagId(int piTagId, ref string pstrTagName, ref string pstrTagAdderess)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagId)
                {
                    pstrTagName = ((Tag)_blockTags[i]).TagName;
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        // A single-digit bit is written as "_0" followed by the digit, so bit 3
                        // gives "addr_03".
                        if (((Tag)_blockTags[i]).BitNumber.ToString().Length == 1)
                            pstrTagAdderess = ((Tag)_blockTags[i]).TagAddress + "_0" + ((Tag)_blockTags[i]).BitNumber.ToString();
                        else
                            pstrTagAdderess = ((Tag)_blockTags[i]).TagAddress + "_" + ((Tag)_blockTags[i]).BitNumber.ToString();
                    }
                    else
                        pstrTagAdderess = ((Tag)_blockTags[i]).TagAddress;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same value choice as GetTagIdFromAddress: TagValue2 for special tags and
        /// TagValue for all others, with no type or bit test.
        /// </summary>
        public Boolean IsTagReadValuePresent(Int32 piTagValue)
        {
            Boolean blIsPresent = false;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).IsSpecialCharacterPresent || ((Tag)_blockTags[i]).IsSpecialRangePlcTag)//Mitsubishi toyopuc special characters were using tag address compare so for our own plcs spl char pres code had to use tag2 value.
                {
                    if (((Tag)_blockTags[i]).TagValue2 == piTagValue)
                    {
                        blIsPresent = true;
                        break;
                    }
                }
                else
                {
                    if (((Tag)_blockTags[i]).TagValue == piTagValue)
                    {
                        blIsPresent = true;
                        break;
                    }
                }
            }

            return blIsPresent;
        }

        /// <summary>
        /// Returns "" when no tag has the ID.
        /// </summary>
        public string GetTagName(int piTagID)
        {
            string strTagName = "";
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagID)
                {
                    strTagName = ((Tag)_blockTags[i]).TagName;
                    break;
                }
            }
            return strTagName;
        }

        /// <summary>
        /// This returns the block's serialized size. Each tag adds its own bytes, and Siemens tags
        /// on other nodes add a type byte plus a length byte for STRING. Then 2 bytes are added for
        /// the size and count, 1 or 2 bytes so the start address is followed to an even boundary,
        /// the address itself, and 3 bytes for types and node. BlockByteSize stores that total
        /// minus the 2 leading bytes.
        /// </summary>
        public int FillStructure()
        {
            int iLocalByteSize = 0;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                // Each tag's FillTagStructure runs as part of this sum and returns that tag's
                // size.
                iLocalByteSize += ((Tag)_blockTags[i]).FillTagStructure();

                //Flexi Master Change
                if (_blockPlcCode == (int)CommonConstants.PLCType.Siemens && ((Tag)_blockTags[i]).NodeId != 0)
                {
                    ((Tag)_blockTags[i]).AddFlexiMasterByte();
                    iLocalByteSize += 1;

                    if (((Tag)_blockTags[i]).StratonDataType == "STRING")
                        iLocalByteSize += 1;
                }
            }

            iLocalByteSize += 2;//For Block Size and NoOfTags
            //for starting address byte continuation
            if (_blockStartAddressLength % 2 == 0)
                iLocalByteSize += 1;
            else
                iLocalByteSize += 2;

            iLocalByteSize += _blockStartAddressLength;//Length of startAddress + starting tag address info
            iLocalByteSize += 3;//types,nodeno
            // Two tags of 10 bytes each with a six-character start address give 20 + 2 + 1 + 6 + 3
            // = 32. BlockByteSize becomes 30 and NoOfTags becomes 2.
            _blockByteSize = Convert.ToInt16(iLocalByteSize - 2);
            _blockNoOfTags = Convert.ToByte(_blockTags.Count);
            return iLocalByteSize;
        }

        /// <summary>
        /// Adds up each tag's own count, giving 0 for an empty block.
        /// </summary>
        public int GetTagDBBytesInVbleHdr()
        {
            Int32 iLocalByteSize = 0;
            for (int i = 0; i < _blockTags.Count; i++)
                iLocalByteSize += ((Tag)_blockTags[i]).GetTagDBBytesInVbleHdr();
            return iLocalByteSize;
        }

        /// <summary>
        /// Each tag adds its _TagSize plus 2, the same sum GetBytesForAllTags returns.
        /// </summary>
        public int GetTagListSize()
        {
            Int32 iLocalByteSize = 0;

            for (int i = 0; i < _blockTags.Count; i++)
                iLocalByteSize += Convert.ToInt32(((Tag)_blockTags[i])._TagStructure._TagSize) + 2;
            return iLocalByteSize;
        }

        /// <summary>
        /// This reports only whether the ID exists. The index it finds is assigned to the parameter
        /// copy.
        /// </summary>
        public Boolean SetBlockTagNumber(int piTagID, Int32 piTagNumber)
        {
            bool blSet = false;
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagID)
                {
                    piTagNumber = i;
                    blSet = true;
                    break;
                }
            }
            return blSet;
        }

        /// <summary>
        /// Nothing is written for an empty block. Otherwise the prefix and default block name are
        /// each written as a length byte followed by ASCII.
        /// </summary>
        public void WriteBlockName(FileStream pFileStream)
        {
            if (_blockTags.Count > 0)
            {
                ASCIIEncoding objCom = new ASCIIEncoding();
                // The lengths are character counts, which equal byte counts in ASCII. Characters
                // outside ASCII are written as '?', and Convert.ToByte throws above 255
                // characters.
                pFileStream.WriteByte(Convert.ToByte(_blockPrefix.Length));
                pFileStream.Write(objCom.GetBytes(_blockPrefix), 0, _blockPrefix.Length);
                pFileStream.WriteByte(Convert.ToByte(CommonConstants.DefaultBlockName.Length));
                pFileStream.Write(objCom.GetBytes(CommonConstants.DefaultBlockName), 0, CommonConstants.DefaultBlockName.Length);
            }
        }

        /// <summary>
        /// Appends each address in the current list order and returns the caller's list. No
        /// ordering happens here.
        /// </summary>
        public ArrayList SortTagAddress(ArrayList parrTagAddress)
        {
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
                parrTagAddress.Add(((Tag)_blockTags[iCounter]).TagAddress);
            return parrTagAddress;
        }

        /// <summary>
        /// Returns the ID of the first tag with this address and bit, or -1. Without "_nn" the bit
        /// is 0, and "SW0010_05" finds bit 5 at "SW0010". Byte count and type are not compared.
        /// </summary>
        public int GetTagID(string pstrTagAddress)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;
            string strLocalAddress = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress)
                {
                    if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                    {
                        piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                        break;
                    }
                }
            }
            return piTagId;
        }

        /// <summary>
        /// Adds a byte-count match against objOperandInfo.intBytes, so a word and a double word at
        /// the same address stay apart.
        /// </summary>
        public int GetTagID(string pstrTagAddress, CommonConstants.LadderOperandInfo objOperandInfo)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;
            string strLocalAddress = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress)
                {
                    if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == objOperandInfo.intBytes)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                        {
                            piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                            break;
                        }
                    }
                }
            }
            return piTagId;
        }

        /// <summary>
        /// When pbtTagType is 101, only bit-register tags are considered. Any other value accepts
        /// every tag with the address and bit.
        /// </summary>
        public int GetTagID(string pstrTagAddress, byte pbtTagType)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;
            string strLocalAddress = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            if (pbtTagType == 101)
            {
                for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
                {
                    if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress && ((Tag)_blockTags[piTagIndex])._TagStructure._TagType == (int)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                        {
                            piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
                {
                    if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                        {
                            piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                            break;
                        }
                    }
                }
            }
            return piTagId;
        }


        /// <summary>
        /// Matching uses the address, low/high against HighLow, pTagType against the byte count,
        /// and then the bit.
        /// </summary>
        public int GetTagID(string pstrTagAddress, int pNodeId, byte pLowHighByte, byte pTagType)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;
            string strLocalAddress = pstrTagAddress;

            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress)
                {
                    if (pLowHighByte == ((Tag)_blockTags[piTagIndex]).HighLow && pTagType == ((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                        {
                            piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                            break;
                        }
                    }
                }
            }
            return piTagId;
        }

        /// <summary>
        /// Maps pTagType to a byte count first, then matches the address. Bit types compare the bit
        /// alone, and other types compare low/high and the bit. For example, a Word lookup of
        /// "D00100" on node 1 looks for a two-byte tag.
        /// </summary>
        public int GetTagID(string pstrTagAddress, Int32 pNodeId, byte pLowHighByte, TagType pTagType)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;

            byte bytes;
            // A word at an S address containing "0125" on node 0 is matched as a 4-byte tag.
            if (pTagType == TagType.Word && pstrTagAddress.StartsWith("S") && pstrTagAddress.Contains("0125") && pNodeId == 0)
            {
                bytes = 4;
            }
            else
                bytes = GetTagByte(pTagType);


            bool containss = pstrTagAddress.Contains("_");
            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (bytes == ((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes)
                {
                    if (pstrTagAddress == ((Tag)_blockTags[piTagIndex]).TagAddress)
                    {
                        if (pTagType == TagType.SystemWordBit)
                        {
                            if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                            {
                                piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                break;
                            }
                        }
                        else if (pTagType == TagType.BitOrCoil)
                        {
                            if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                            {
                                piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                break;
                            }
                        }
                        else
                        {
                            if (pLowHighByte == ((Tag)_blockTags[piTagIndex]).HighLow)
                            {
                                if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                                {
                                    piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                    break;
                                }
                            }
                        }

                    }
                }
            }
            return piTagId;
        }

        /// <summary>
        /// True when any tag in this block has the ID.
        /// </summary>
        public bool IsTagIDPresent(int piTagID)
        {
            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (piTagID == ((Tag)_blockTags[piTagIndex]).TagID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// For PLC and Ev4 products the choice is handed to GetTagType_Flexi. Otherwise the byte
        /// count decides. A zero-byte tag counts as SystemWordBit only when the block prefix is "S"
        /// and the block type is not DISPLAYDATATYPE. Eight-byte and unknown sizes give Invalid.
        /// </summary>
        public TagType GetTagType(int piTagID)
        {
            if (CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductEv4(CommonConstants.ProductDataInfo.iProductID))
            {
                return GetTagType_Flexi(piTagID);
            }
            else
            {
                TagType stTagType = TagType.Invalid;
                for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
                {
                    if (piTagID == ((Tag)_blockTags[piTagIndex]).TagID)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                             Prefix == "S" && _blockTypes != (byte)CommonConstants.DataTypeFlag.DISPLAYDATATYPE)
                            stTagType = TagType.SystemWordBit;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0)
                            stTagType = TagType.BitOrCoil;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 1)
                            stTagType = TagType.Byte;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 2)
                            stTagType = TagType.Word;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 4)
                            stTagType = TagType.DoubleWord;
                        break;
                    }
                }
                return stTagType;
            }
        }

        /// <summary>
        /// Works like GetTagType, but splits zero-byte tags by tag type into BitOrCoil and
        /// BitAdderessRegister. A zero-byte tag of any other type stays Invalid.
        /// </summary>
        public TagType GetTagTypeForModbusSlave(int piTagID)
        {
            TagType stTagType = TagType.Invalid;
            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (piTagID == ((Tag)_blockTags[piTagIndex]).TagID)
                {
                    if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                         Prefix == "S" && _blockTypes != (byte)CommonConstants.DataTypeFlag.DISPLAYDATATYPE)
                        stTagType = TagType.SystemWordBit;
                    else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                        ((Tag)_blockTags[piTagIndex])._TagStructure._TagType == (byte)CommonConstants.DataTypeFlag.BITTYPE)
                        stTagType = TagType.BitOrCoil;
                    else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                        ((Tag)_blockTags[piTagIndex])._TagStructure._TagType == (byte)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                        stTagType = TagType.BitAdderessRegister;
                    else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 1)
                        stTagType = TagType.Byte;
                    else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 2)
                        stTagType = TagType.Word;
                    else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 4)
                        stTagType = TagType.DoubleWord;
                    break;
                }
            }
            return stTagType;
        }

        /// <summary>
        /// Returns the parsed address as two serialized bytes. Convert.ToUInt16 throws for values
        /// below 0 or above 65535. An unknown ID returns two zero bytes.
        /// </summary>
        public byte[] GetTagActualAddress(int piTagID)
        {
            byte[] lbytTagAddress = new byte[2];
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                if (piTagID == ((Tag)_blockTags[iCounter]).TagID)
                {
                    lbytTagAddress = CommonConstants.RawSerialize(Convert.ToUInt16(GetAddress(((Tag)_blockTags[iCounter]).TagAddress,
                        ((Tag)_blockTags[iCounter]).Prefix, ((Tag)_blockTags[iCounter]).Suffix, ((Tag)_blockTags[iCounter]).TagValue)));
                    return lbytTagAddress;
                }
            }
            return lbytTagAddress;
        }

        /// <summary>
        /// Returns 0 when the ID is absent, which is also a valid address, so callers cannot tell
        /// the two apart.
        /// </summary>
        public int GetActualTagAdderess(int piTagId)
        {
            int piTagAddress = 0;
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (piTagId == ((Tag)_blockTags[i]).TagID)
                {
                    piTagAddress = GetAddress(((Tag)_blockTags[i]).TagAddress, ((Tag)_blockTags[i]).Prefix,
                                                 ((Tag)_blockTags[i]).Suffix, ((Tag)_blockTags[i]).TagValue);
                    break;
                }
            }
            return piTagAddress;
        }

        /// <summary>
        /// This strips the prefix and suffix and parses the rest as a number. For example, "D00100"
        /// with prefix "D" gives 100, and "T0010.5" gives 10. If parsing fails, the stored TagValue
        /// is returned instead.
        /// </summary>
        private int GetAddress(string pstrTagAddress, string pstrPrefix, string pstrSuffix, int piTagvalue)
        {
            string strAddress = pstrTagAddress;
            int piAddress = 0;
            bool blConvInRight = false;
            if (pstrSuffix != "" && pstrSuffix != null)
            {
                strAddress = strAddress.Substring(pstrPrefix.Length);
                strAddress = strAddress.Substring(0, strAddress.Length - pstrSuffix.Length);
                blConvInRight = int.TryParse(strAddress, out piAddress);

            }
            else
            {
                strAddress = strAddress.Substring(pstrPrefix.Length);

                if (strAddress.Contains("."))
                {
                    strAddress = strAddress.Substring(0, strAddress.IndexOf('.'));
                    blConvInRight = int.TryParse(strAddress, out piAddress);
                }
                else
                {
                    blConvInRight = int.TryParse(strAddress, out piAddress);
                }
            }

            if (!blConvInRight)
            {
                piAddress = piTagvalue;
            }

            return piAddress;
        }

        /// <summary>
        /// Works like GetAddress, except for the hexadecimal case handled for three prefixes below.
        /// </summary>
        private int GetAddress_MitsQ(string pstrTagAddress, string pstrPrefix, string pstrSuffix, int piTagvalue)
        {
            string strAddress = pstrTagAddress;
            int piAddress = 0;
            bool blConvInRight = false;
            if (pstrSuffix != "" && pstrSuffix != null)
            {
                strAddress = strAddress.Substring(pstrPrefix.Length);
                strAddress = strAddress.Substring(0, strAddress.Length - pstrSuffix.Length);
                blConvInRight = int.TryParse(strAddress, out piAddress);

            }
            else
            {
                strAddress = strAddress.Substring(pstrPrefix.Length);
                if (strAddress.Contains("."))
                {
                    strAddress = strAddress.Substring(0, strAddress.IndexOf('.'));
                    blConvInRight = int.TryParse(strAddress, out piAddress);
                }
                else
                {
                    // For the prefixes X*, Y* and B* the number is hexadecimal, so "X*1F" gives
                    // 31. This path throws instead of falling back to TagValue.
                    if (pstrPrefix == "X*" || pstrPrefix == "Y*" || pstrPrefix == "B*")
                    {
                        piAddress = Convert.ToInt32(strAddress, 16);
                        return piAddress;
                    }
                    blConvInRight = int.TryParse(strAddress, out piAddress);
                }
            }

            if (!blConvInRight)
            {
                piAddress = piTagvalue;
            }

            return piAddress;
        }

        /// <summary>
        /// Returns the list position as a byte. An unknown ID gives 0, the same as the first tag,
        /// and positions above 255 throw.
        /// </summary>
        public byte GetTagNumber(int piTagID)
        {
            byte piTagNumber = 0;
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                if (((Tag)_blockTags[iCounter]).TagID == piTagID)
                {
                    piTagNumber = System.Convert.ToByte(iCounter);
                    break;
                }
            }
            return piTagNumber;
        }

        /// <summary>
        /// Returns -1 when the ID is absent.
        /// </summary>
        public Int32 GetNodeID(int piTagID)
        {
            Int32 piNodeId = -1;
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                if (piTagID == ((Tag)_blockTags[iCounter]).TagID)
                    return ((Tag)_blockTags[iCounter]).NodeId;
            }
            return piNodeId;
        }

        /// <summary>
        /// The offset is the tag's address minus the block's first address. For example, start
        /// "D00100" and tag "D00105" give 5. A tag that is not in the block gives -1.
        /// </summary>
        public int GetOffset(int piTagID)
        {
            Int16 piOffset = 0;
            int piFirstAddress = 0;
            int piOffsetAddress = -1;
            int piTagAddress = 0;
            byte[] lBytetagAdd = new byte[2];

            if (_blockTags.Count > 0)
            {
                // When a start address is present, the first address is parsed with the block
                // prefix and the first tag's suffix, falling back to that tag's TagValue. Without
                // a start address, the first tag's own address is used.
                if (StartingAddress != "")
                {
                    piFirstAddress = GetAddress(StartingAddress,
              _blockPrefix, ((Tag)_blockTags[0]).Suffix, ((Tag)_blockTags[0]).TagValue);
                }
                else
                    piFirstAddress = GetActualTagAdderess(((Tag)_blockTags[0]).TagID);
            }

            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                if (((Tag)_blockTags[iCounter]).TagID == piTagID)
                {
                    piTagAddress = GetActualTagAdderess(piTagID);
                    piOffsetAddress = piTagAddress - piFirstAddress;
                    break;
                }
            }

            return piOffsetAddress;
        }

        /// <summary>
        /// ASCII turns non-ASCII characters into '?', and the length byte counts characters. Names
        /// longer than 255 characters make Convert.ToByte throw.
        /// </summary>
        public void WriteTagNameList(FileStream pFileStream)
        {
            string strTagName;
            Int32 iLoop;
            ASCIIEncoding localTempBuffer = new ASCIIEncoding();
            for (iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                strTagName = ((Tag)_blockTags[iLoop]).TagName;
                // Each name is written twice, each copy with its own one-byte length and in ASCII.
                pFileStream.WriteByte(Convert.ToByte(strTagName.ToString().Length));
                pFileStream.Write(localTempBuffer.GetBytes(strTagName.ToString()), 0, strTagName.ToString().Length);
                pFileStream.WriteByte(Convert.ToByte(strTagName.ToString().Length));
                pFileStream.Write(localTempBuffer.GetBytes(strTagName.ToString()), 0, strTagName.ToString().Length);
            }
        }

        /// <summary>
        /// Every tag with the ID is renamed, because the loop does not stop at the first.
        /// </summary>
        public void SetTagName(string pstrTagName, int piTagId)
        {
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagId)
                    ((Tag)_blockTags[i]).TagName = pstrTagName;
            }
        }

        /// <summary>
        /// Appends the IDs in list order and returns the caller's list.
        /// </summary>
        public List<int> GetTagIdList(List<int> plstTagIdList)
        {
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                plstTagIdList.Add(((Tag)_blockTags[iCounter]).TagID);
            }
            return plstTagIdList;
        }

        /// <summary>
        /// Returns the TagValue of the first tag with the ID, or 0 if there is none.
        /// </summary>
        public int GetTagAddressValue(int piTagId)
        {
            int piTagAddress = 0;
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagID == piTagId)
                {
                    piTagAddress = ((Tag)_blockTags[i]).TagValue;
                    break;
                }
            }
            return piTagAddress;
        }

        /// <summary>
        /// Appends a structure for every tag in the block, with the block prefix as _strPrefix.
        /// Suffix, TagValue and the structure names are not filled.
        /// </summary>
        public void GetTagInformationByNode(int piNodeId, ref List<CommonConstants.Prizm3TagStructure> plstPrizm3TagStructure)
        {
            for (int iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                CommonConstants.Prizm3TagStructure localTagObject = new CommonConstants.Prizm3TagStructure();

                localTagObject._TagName = ((Tag)_blockTags[iLoop]).TagName;
                localTagObject._TagAddress = ((Tag)_blockTags[iLoop]).TagAddress;
                localTagObject._NoOfBytes = ((Tag)_blockTags[iLoop])._TagStructure._NoOfBytes;
                localTagObject._NodeName = ((Tag)_blockTags[iLoop]).NodeName;
                localTagObject._LowHigh = ((Tag)_blockTags[iLoop])._TagStructure._LowHigh;
                localTagObject._IsTagSystem = ((Tag)_blockTags[iLoop]).SystemTag;
                localTagObject._IsTagUsed = ((Tag)_blockTags[iLoop]).TagUsed;
                localTagObject._NodeID = ((Tag)_blockTags[iLoop]).NodeId;
                localTagObject._TagType = ((Tag)_blockTags[iLoop])._TagStructure._TagType;
                localTagObject._BitNumber = ((Tag)_blockTags[iLoop])._TagStructure._BitNumber;
                localTagObject._ReadWrite = ((Tag)_blockTags[iLoop])._TagStructure._ReadWrite;
                localTagObject._TagTagID = ((Tag)_blockTags[iLoop]).TagID;
                localTagObject._strPrefix = _blockPrefix;
                localTagObject._TagBy = ((Tag)_blockTags[iLoop]).TagBy;
                localTagObject._RegNo = ((Tag)_blockTags[iLoop]).RegisterNumber;
                localTagObject._IsSpecialCharPresentInTagAddr = ((Tag)_blockTags[iLoop]).IsSpecialCharacterPresent;
                //
                localTagObject._StratonDataType = ((Tag)_blockTags[iLoop]).StratonDataType;
                localTagObject._StratonInitialValue = ((Tag)_blockTags[iLoop]).StratonInitialValue;
                localTagObject._StratonBlockType = ((Tag)_blockTags[iLoop]).StratonBlockType;
                localTagObject._StratonDataTypeStringLength = ((Tag)_blockTags[iLoop]).StratonStringDataTypeLength;
                localTagObject._IsExpansionTag = Convert.ToByte(((Tag)_blockTags[iLoop]).IsExpansionTag);
                localTagObject._IsRetentiveRegister = Convert.ToByte(((Tag)_blockTags[iLoop]).IsRetentiveRegister);

                localTagObject._slotNo = ((Tag)_blockTags[iLoop]).SlotNo;
                localTagObject._nativePrefix = ((Tag)_blockTags[iLoop]).NativePrefix;
                localTagObject._nativeAddrVal = ((Tag)_blockTags[iLoop]).NativeAddrVal;
                localTagObject._nativeAddress = ((Tag)_blockTags[iLoop]).NativeAddress;
                //
                localTagObject._IsNodeStatusTag = ((Tag)_blockTags[iLoop]).IsStatusTag;
                localTagObject._StatusNodePort = ((Tag)_blockTags[iLoop]).StatusTagNodePort;
                localTagObject._StatusNodeAddr = ((Tag)_blockTags[iLoop]).StatusTagNodeAddress;

                localTagObject._Dimension = ((Tag)_blockTags[iLoop]).Dimension;
                localTagObject._ArrTagInfo = ((Tag)_blockTags[iLoop]).ArrTagInfo;
                localTagObject.IsLocalIOTag = ((Tag)_blockTags[iLoop]).IsLocalIOTag;

                localTagObject._TagGroup = ((Tag)_blockTags[iLoop]).TagGroup;

                plstPrizm3TagStructure.Add(localTagObject);
            }
        }

        public int GetTagIndex(CommonConstants.Prizm3TagStructure pTagStruct)
        {
            int TagIndex = 0;
            // A block with one tag always reports index 0, and an ID that is not found also gives
            // 0.
            if (_blockTags.Count == 1)
                TagIndex = 0;
            else
            {
                for (int i = 0; i < _blockTags.Count; i++)
                {
                    if (((Tag)_blockTags[i]).TagID == pTagStruct._TagTagID)
                        return i;
                }
            }
            return TagIndex;
        }

        /// <summary>
        /// Picks a drawing object for the tag with the ID. A tag-type byte equal to the value of
        /// TagType.DoubleWord gives a register object, and any other value gives a coil object.
        /// READ gives the display form, and anything else gives data entry. An unknown ID gives
        /// NOOBJECT.
        /// </summary>
        public DrawingObjects GetTagTypeForObjects(int piTagId)
        {
            DrawingObjects DrawObj = DrawingObjects.NOOBJECT;
            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (((Tag)_blockTags[piTagIndex]).TagID == piTagId)
                {
                    if (((Tag)_blockTags[piTagIndex])._TagStructure._TagType == (byte)TagType.DoubleWord)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._ReadWrite == (byte)SIMULATORREADWRITE.READ)
                        {
                            DrawObj = DrawingObjects.DISPLAYDATAREGISTER;
                            break;
                        }
                        DrawObj = DrawingObjects.DATAENTRYREGISTER;
                        break;
                    }
                    else
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._ReadWrite == (byte)SIMULATORREADWRITE.READ)
                        {
                            DrawObj = DrawingObjects.DISPLAYDATACOIL;
                            break;
                        }
                        DrawObj = DrawingObjects.DATAENTRYCOIL;
                        break;
                    }
                }
            }
            return DrawObj;
        }

        /// <summary>
        /// The checks run in order. TagBy 1 means external and TagBy 0 means internal. After that,
        /// a suffix or a dotted address means not a system tag. For TagBy 2 or 3, an S prefix on
        /// node 0 with a range inside 0 to 127 counts as a system tag.
        /// </summary>
        public bool SystemTagCheck(CommonConstants.Prizm3TagStructure pobjTagStructure)
        {
            int piTagID = 0;
            string strAddress = "0";

            if (pobjTagStructure._TagBy == 1)// tag is external
                return false;
            else if (pobjTagStructure._TagBy == 0)//tag is internal
                return true;
            else if (pobjTagStructure._strSuffix != null && pobjTagStructure._strSuffix.Length > 0)
                return false;
            else if (pobjTagStructure._TagAddress.Contains("."))
                return false;
            else
            {
                // StartsWith with ignoreCase true matches "S", "s", "SW" and "sw". A tag on node 0
                // whose range lies within 0 to 127 is a system tag, and a range above 127 falls
                // through.
                if (pobjTagStructure._strPrefix.StartsWith("S", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    if (pobjTagStructure._NodeID > 0)
                        return false;
                    if (pobjTagStructure._RegMinRange >= 0 && pobjTagStructure._RegMaxRange <= 127)
                        return true;
                }
                if (CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductEv4(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (pobjTagStructure._strPrefix.StartsWith("SW", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        if (pobjTagStructure._NodeID > 0)
                            return false;
                        if (pobjTagStructure._RegMinRange >= 0 && pobjTagStructure._RegMaxRange <= 127)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Appends the names in list order.
        /// </summary>
        public void ReAssignTagNames(ArrayList prrList)
        {
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                prrList.Add(((Tag)_blockTags[iCounter]).TagName);
            }
        }

        /// <summary>
        /// Sets the name by list position. A position past the end is ignored, and a negative one
        /// throws.
        /// </summary>
        public void AssignTagNames(string pstrTagName, int piCount)
        {
            if (piCount < _blockTags.Count)
            {
                ((Tag)_blockTags[piCount]).TagName = pstrTagName;
            }
        }

        /// <summary>
        /// The type is set only when the tag at that position still has the given name, so after a
        /// reorder the tag is left unchanged.
        /// </summary>
        public void AssignStratonDatatype(string Tagname, string DataType, int piCount)
        {
            if (piCount < _blockTags.Count)
            {
                if (((Tag)_blockTags[piCount]).TagName == Tagname)
                    ((Tag)_blockTags[piCount]).StratonDataType = DataType;
            }
        }

        /// <summary>
        /// This reads one length-prefixed ASCII name per tag, in list order.
        /// </summary>
        public void ReadTagNamesMethod(FileStream pFileStream)
        {
            byte[] localbyteArray;


            for (int iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                //implemented new  method for reading name
                string strTagName;
                ASCIIEncoding objCom = new ASCIIEncoding();
                // At end of stream ReadByte returns -1 and Convert.ToByte throws. The stream must
                // hold exactly one name per tag, in list order.
                byte len = System.Convert.ToByte(pFileStream.ReadByte());
                localbyteArray = new byte[(int)len];
                pFileStream.Read(localbyteArray, 0, localbyteArray.Length);
                strTagName = objCom.GetString(localbyteArray);

                ((Tag)_blockTags[iLoop]).TagName = strTagName;
            }
        }

        /// <summary>
        /// The tags are re-ordered by a text key of the address plus "_Bnn" for bit registers or
        /// "_n" for the byte count. Single bytes use "#" for low and "*" for high. The key format
        /// must match GetTagObject.
        /// </summary>
        public void CheckBlockTagList()
        {
            string sztemp = "";
            int iVar = 0;

            // Blocks with zero tags or one tag are left alone.
            if (_blockTags.Count > 1)
            {
                ArrayList tempList = new ArrayList();

                for (int i = 0; i < _blockTags.Count; i++)
                {
                    tempList.Add(_blockTags[i]);
                }

                List<string> sortList = new List<string>();
                int iNoOfBytes = 0;
                for (int i = 0; i < _blockTags.Count; i++)
                {
                    sztemp = ((Tag)_blockTags[i]).TagAddress;
                    if (((Tag)_blockTags[i])._TagStructure._TagType == (byte)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                    {
                        iVar = ((Tag)_blockTags[i]).BitNumber;
                        // Bits below 10 get a leading zero, so "_B05" sorts before "_B12" as text.
                        if (iVar < 10)
                            sztemp = sztemp + "_B0" + ((Tag)_blockTags[i]).BitNumber.ToString();
                        else
                            sztemp = sztemp + "_B" + ((Tag)_blockTags[i]).BitNumber.ToString();
                    }
                    else
                    {
                        sztemp = sztemp + "_" + ((Tag)_blockTags[i])._TagStructure._NoOfBytes;
                        iNoOfBytes = ((Tag)_blockTags[i])._TagStructure._NoOfBytes;
                        // For one byte the key is rebuilt as "_1#" or "_1*". "D00100" gives
                        // "D00100_1#" for the low byte and "D00100_1*" for the high one, and
                        // "D00100_2" for a word.
                        if (iNoOfBytes == 1)
                        {
                            sztemp = ((Tag)_blockTags[i]).TagAddress;
                            if (((Tag)_blockTags[i])._TagStructure._LowHigh == 0)
                                sztemp += "_1#";
                            else
                                sztemp += "_1*";
                        }
                    }
                    sortList.Add(sztemp);
                }
                // List<string>.Sort uses the current culture's string comparison, so the order is
                // textual, not numeric.
                sortList.Sort();

                _blockTags.Clear();
                for (int i = 0; i < sortList.Count; i++)
                {
                    // Each key is resolved back to a Tag through GetTagObject. When two tags share
                    // a key, both lookups return the first of them, so that tag appears twice and
                    // the other is dropped.
                    _blockTags.Add(GetTagObject(sortList[i], tempList));
                }
            }
        }
        /// <summary>
        /// Rebuilds each tag's key the same way CheckBlockTagList does and returns the first tag
        /// whose key matches. An empty list makes tempList[0] throw.
        /// </summary>
        public Tag GetTagObject(string strTagInfo, ArrayList tempList)
        {
            int iNoOfBytes = 0;
            int iVar = 0;
            string sztemp = "";
            // If no tag produces the key, the first tag is returned.
            Tag tempTag = (Tag)tempList[0];
            for (int i = 0; i < tempList.Count; i++)
            {
                sztemp = ((Tag)tempList[i]).TagAddress;
                if (((Tag)tempList[i])._TagStructure._TagType == (byte)CommonConstants.DataTypeFlag.BITADDRREGTYPE)
                {
                    iVar = ((Tag)tempList[i]).BitNumber;
                    if (iVar < 10)
                        sztemp = sztemp + "_B0" + ((Tag)tempList[i]).BitNumber.ToString();
                    else
                        sztemp = sztemp + "_B" + ((Tag)tempList[i]).BitNumber.ToString();
                }
                else
                {
                    sztemp = sztemp + "_" + ((Tag)tempList[i])._TagStructure._NoOfBytes;
                    iNoOfBytes = ((Tag)tempList[i])._TagStructure._NoOfBytes;
                    if (iNoOfBytes == 1)
                    {
                        sztemp = ((Tag)tempList[i]).TagAddress;
                        if (((Tag)tempList[i])._TagStructure._LowHigh == 0)
                            sztemp += "_1#";
                        else
                            sztemp += "_1*";
                    }
                }
                if (strTagInfo == sztemp)
                {
                    tempTag = (Tag)tempList[i];
                    break;
                }
            }
            return tempTag;
        }

        /// <summary>
        /// Works like the GetTagID overload that takes a TagType, but compares the native address
        /// field instead of TagAddress.
        /// </summary>
        public int GetTagIDSystemTags(string pstrTagAddress, Int32 pNodeId, byte pLowHighByte, TagType pTagType)
        {
            int piTagId = -1;
            int index;
            byte piBitNumber = 0;

            byte bytes;
            if (pTagType == TagType.Word && pstrTagAddress.StartsWith("S") && pstrTagAddress.Contains("0125") && pNodeId == 0)
                bytes = 4;
            else
                bytes = GetTagByte(pTagType);
            
            bool containss = pstrTagAddress.Contains("_");
            if (pstrTagAddress.Contains("_"))
            {
                index = pstrTagAddress.IndexOf("_");
                piBitNumber = Convert.ToByte(pstrTagAddress.Substring(index + 1, pstrTagAddress.Length - index - 1).ToString());
                pstrTagAddress = pstrTagAddress.Substring(0, index);
            }

            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (bytes == ((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes)
                {
                    if (pstrTagAddress == ((Tag)_blockTags[piTagIndex])._nativeAddress)
                    {
                        if (pTagType == TagType.SystemWordBit)
                        {
                            if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                            {
                                piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                break;
                            }
                        }
                        else if (pTagType == TagType.BitOrCoil)
                        {
                            if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                            {
                                piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                break;
                            }
                        }
                        else
                        {
                            if (pLowHighByte == ((Tag)_blockTags[piTagIndex]).HighLow)
                            {
                                if (((Tag)_blockTags[piTagIndex])._TagStructure._BitNumber == piBitNumber)
                                {
                                    piTagId = ((Tag)_blockTags[piTagIndex]).TagID;
                                    break;
                                }
                            }
                        }

                    }
                }
            }
            return piTagId;
        }
        
        /// <summary>
        /// For special-range tags the block starts at the first tag's TagValue2. Other blocks parse
        /// StartingAddress with the first tag's prefix and suffix and fall back to its TagValue. An
        /// empty block gives 0.
        /// </summary>
        public int GetFirstTagValue()
        {
            int iStartValue = 0;

            if (_blockTags.Count > 0)
            {
                if (((Tag)_blockTags[0]).IsSpecialRangePlcTag)
                    iStartValue = ((Tag)_blockTags[0]).TagValue2;
                else
                    iStartValue = GetAddress(this.StartingAddress, ((Tag)_blockTags[0]).Prefix, ((Tag)_blockTags[0]).Suffix, ((Tag)_blockTags[0]).TagValue);
            }
            return iStartValue;
        }

        /// <summary>
        /// Does the same through GetAddress_MitsQ, so the three hexadecimal prefixes parse in base
        /// 16.
        /// </summary>
        public int GetFirstTagValue_MitsQ()
        {
            int iStartValue = 0;

            if (_blockTags.Count > 0)
            {
                if (((Tag)_blockTags[0]).IsSpecialRangePlcTag)
                    iStartValue = ((Tag)_blockTags[0]).TagValue2;
                else
                    iStartValue = GetAddress_MitsQ(this.StartingAddress, ((Tag)_blockTags[0]).Prefix, ((Tag)_blockTags[0]).Suffix, ((Tag)_blockTags[0]).TagValue);
            }
            return iStartValue;
       }

        /// <summary>
        /// Returns the first tag's byte count, or 0 for an empty block.
        /// </summary>
        public byte GetFirstTagNoofBytes()
        {
            if (_blockTags.Count > 0)
                return ((Tag)_blockTags[0]).NoOfByte;
            else
                return 0;
        }

        /// <summary>
        /// This orders tags by the given name list and rebuilds them as new Tag objects. A tag with
        /// the same address and name is added only once. If nothing matches, the current tags are
        /// kept.
        /// </summary>
        public void SortTagData(ArrayList parrSortedTagNameList)
        {
            _blockSortedTags.Clear();
            for (int i = 0; i < parrSortedTagNameList.Count; i++)
            {
                // For each name in order, every tag with that name is copied, comparing the
                // trimmed texts, so the result follows the order of the name list.
                for (int j = 0; j < _blockTags.Count; j++)
                    if (parrSortedTagNameList[i].ToString().Trim() == ((Tag)_blockTags[j]).TagName.ToString().Trim())
                    {
                        // A new Tag is built and the listed fields are copied onto it. Fields not
                        // listed here, such as RegisterNumber and the special-character flags, are
                        // not copied.
                        Tag objTag = new Tag();

                        objTag._TagStructure = ((Tag)_blockTags[j])._TagStructure;
                        objTag.BitNumber = ((Tag)_blockTags[j]).BitNumber;
                        objTag.NodeId = ((Tag)_blockTags[j]).NodeId;
                        objTag.NodeName = ((Tag)_blockTags[j]).NodeName;
                        objTag.SystemTag = ((Tag)_blockTags[j]).SystemTag;
                        objTag.TagAddress = ((Tag)_blockTags[j]).TagAddress;
                        objTag.TagID = ((Tag)_blockTags[j]).TagID;
                        objTag.TagName = ((Tag)_blockTags[j]).TagName.Trim();
                        objTag.TagUsed = ((Tag)_blockTags[j]).TagUsed;
                        objTag.TagValue = ((Tag)_blockTags[j]).TagValue;
                        objTag.Prefix = ((Tag)_blockTags[j]).Prefix;
                        objTag.Suffix = ((Tag)_blockTags[j]).Suffix;
                        objTag.TagValue2 = ((Tag)_blockTags[j]).TagValue2;               
                        objTag.StratonDataType = ((Tag)_blockTags[j]).StratonDataType;
                        objTag.StratonBlockType = ((Tag)_blockTags[j]).StratonBlockType;
                        objTag.StratonInitialValue = ((Tag)_blockTags[j]).StratonInitialValue;
                        objTag.StratonStringDataTypeLength = ((Tag)_blockTags[j]).StratonStringDataTypeLength;
                        objTag.IsExpansionTag = ((Tag)_blockTags[j]).IsExpansionTag;
                        objTag.IsRetentiveRegister = ((Tag)_blockTags[j]).IsRetentiveRegister;
                        objTag.SlotNo = ((Tag)_blockTags[j]).SlotNo;
                        objTag.NativePrefix = ((Tag)_blockTags[j]).NativePrefix;
                        objTag.NativeAddrVal = ((Tag)_blockTags[j]).NativeAddrVal;
                        objTag.NativeAddress = ((Tag)_blockTags[j]).NativeAddress;
                        objTag.IsStatusTag = ((Tag)_blockTags[j]).IsStatusTag;
                        objTag.StatusTagNodePort = ((Tag)_blockTags[j]).StatusTagNodePort;
                        objTag.StatusTagNodeAddress = ((Tag)_blockTags[j]).StatusTagNodeAddress;
                        objTag.Dimension = ((Tag)_blockTags[j]).Dimension;
                        objTag.ArrTagInfo = ((Tag)_blockTags[j]).ArrTagInfo;
                        objTag.StructureName = ((Tag)_blockTags[j]).StructureName;
                        objTag.StructureInsName = ((Tag)_blockTags[j]).StructureInsName;
                        objTag.IsLocalIOTag = ((Tag)_blockTags[j]).IsLocalIOTag;

                        objTag.TagGroup = ((Tag)_blockTags[j]).TagGroup;

                        // A tag with the same address and name is skipped so that duplicate names
                        // in the list do not copy it twice.
                        if (!IsBlockPresentInList(_blockSortedTags, objTag))
                            _blockSortedTags.Add(objTag);
                    }

            }

            // The tag list is cleared only when at least one name matched. Otherwise the old order
            // survives.
            if (_blockSortedTags.Count > 0)
                _blockTags.Clear();

            // When at least one name matched, _blockTags is rebuilt from _blockSortedTags with
            // further new Tag objects. Tags whose names are not in the list are dropped, and the
            // two lists no longer share objects.
            for (int i = 0; i < _blockSortedTags.Count; i++)
            {
                Tag objTag = new Tag();

                objTag._TagStructure = ((Tag)_blockSortedTags[i])._TagStructure;
                objTag.BitNumber = ((Tag)_blockSortedTags[i]).BitNumber;
                objTag.NodeId = ((Tag)_blockSortedTags[i]).NodeId;
                objTag.NodeName = ((Tag)_blockSortedTags[i]).NodeName;
                objTag.SystemTag = ((Tag)_blockSortedTags[i]).SystemTag;
                objTag.TagAddress = ((Tag)_blockSortedTags[i]).TagAddress;
                objTag.TagID = ((Tag)_blockSortedTags[i]).TagID;
                objTag.TagName = ((Tag)_blockSortedTags[i]).TagName;
                objTag.TagUsed = ((Tag)_blockSortedTags[i]).TagUsed;
                objTag.TagValue = ((Tag)_blockSortedTags[i]).TagValue;
                objTag.Prefix = ((Tag)_blockSortedTags[i]).Prefix;
                objTag.Suffix = ((Tag)_blockSortedTags[i]).Suffix;
                objTag.TagValue2 = ((Tag)_blockSortedTags[i]).TagValue2;               
                objTag.StratonDataType = ((Tag)_blockSortedTags[i]).StratonDataType;
                objTag.StratonBlockType = ((Tag)_blockSortedTags[i]).StratonBlockType;
                objTag.StratonInitialValue = ((Tag)_blockSortedTags[i]).StratonInitialValue;
                objTag.StratonStringDataTypeLength = ((Tag)_blockSortedTags[i]).StratonStringDataTypeLength;
                objTag.IsExpansionTag = ((Tag)_blockSortedTags[i]).IsExpansionTag;
                objTag.IsRetentiveRegister = ((Tag)_blockSortedTags[i]).IsRetentiveRegister;
                objTag.SlotNo = ((Tag)_blockSortedTags[i]).SlotNo;
                objTag.NativePrefix = ((Tag)_blockSortedTags[i]).NativePrefix;
                objTag.NativeAddrVal = ((Tag)_blockSortedTags[i]).NativeAddrVal;
                objTag.NativeAddress = ((Tag)_blockSortedTags[i]).NativeAddress;
                objTag.IsStatusTag = ((Tag)_blockSortedTags[i]).IsStatusTag;
                objTag.StatusTagNodePort = ((Tag)_blockSortedTags[i]).StatusTagNodePort;
                objTag.StatusTagNodeAddress = ((Tag)_blockSortedTags[i]).StatusTagNodeAddress;
                objTag.Dimension = ((Tag)_blockSortedTags[i]).Dimension;
                objTag.ArrTagInfo = ((Tag)_blockSortedTags[i]).ArrTagInfo;
                objTag.StructureName = ((Tag)_blockSortedTags[i]).StructureName;
                objTag.StructureInsName = ((Tag)_blockSortedTags[i]).StructureInsName;
                objTag.IsLocalIOTag = ((Tag)_blockSortedTags[i]).IsLocalIOTag;

                objTag.TagGroup = ((Tag)_blockSortedTags[i]).TagGroup;

                _blockTags.Add(objTag);
            }
        }

        /// <summary>
        /// True when a tag in the list has the same address and name. Bit and size are not
        /// compared.
        /// </summary>
        public bool IsBlockPresentInList(ArrayList objList, Tag objTagNew)
        {
            Tag objTag = null;
            for (int i = 0; i < objList.Count; i++)
            {
                objTag = (Tag)objList[i];
                if (objTag.TagAddress == objTagNew.TagAddress)
                {
                    if (objTag.TagName == objTagNew.TagName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Every ordered pair is compared by the number left after removing the prefix and suffix,
        /// with TryParse giving 0 on failure. Ties are broken by tag type and then by byte count,
        /// low/high and bit, swapping in place.
        /// </summary>
        public void SortTagData()
        {
            // "D00010" with prefix "D" compares as 10. This all-pairs exchange swaps whenever the
            // value at i is smaller than the value at j, which leaves the values in ascending
            // order, and the tie rules decide the order among equal values. _blockSortedTags is
            // emptied and stays empty.
            _blockSortedTags.Clear();
            object objTempTag;
            int val1 = 0;
            int val2 = 0;
            string str_tempString = "";
            for (int i = 0; i < _blockTags.Count; i++)
            {
                for (int j = 0; j < _blockTags.Count; j++)
                {
                    if (_blockTags[i] != _blockTags[j])
                    {
                        str_tempString = ((Tag)_blockTags[i]).TagAddress.Replace(((Tag)_blockTags[i]).Prefix, "");
                        if (((Tag)_blockTags[i]).Suffix != null && ((Tag)_blockTags[i]).Suffix != "")
                            str_tempString = str_tempString.Replace(((Tag)_blockTags[i]).Suffix, "");
                        int.TryParse(str_tempString, out val1);
                        str_tempString = "";
                        str_tempString = ((Tag)_blockTags[j]).TagAddress.Replace(((Tag)_blockTags[j]).Prefix, "");
                        if (((Tag)_blockTags[j]).Suffix != null && ((Tag)_blockTags[j]).Suffix != "")
                            str_tempString = str_tempString.Replace(((Tag)_blockTags[j]).Suffix, "");
                        int.TryParse(str_tempString, out val2);
                        str_tempString = "";

                        if (val1 < val2)
                        {
                            objTempTag = _blockTags[i];
                            _blockTags[i] = _blockTags[j];
                            _blockTags[j] = objTempTag;
                        }
                        else if (val1 == val2)
                        {
                            if (((Tag)_blockTags[i])._TagStructure._TagType != ((Tag)_blockTags[j])._TagStructure._TagType)
                            {
                                if (((Tag)_blockTags[i])._TagStructure._TagType < ((Tag)_blockTags[j])._TagStructure._TagType)
                                {
                                    objTempTag = _blockTags[i];
                                    _blockTags[i] = _blockTags[j];
                                    _blockTags[j] = objTempTag;
                                }
                            }
                            else if (((Tag)_blockTags[i])._TagStructure._TagType == ((Tag)_blockTags[j])._TagStructure._TagType)
                            {
                                if (((Tag)_blockTags[i])._TagStructure._NoOfBytes >= ((Tag)_blockTags[j])._TagStructure._NoOfBytes &&
                                    ((Tag)_blockTags[j])._TagStructure._LowHigh <= ((Tag)_blockTags[i])._TagStructure._LowHigh &&
                                    ((Tag)_blockTags[i])._TagStructure._BitNumber <= ((Tag)_blockTags[j])._TagStructure._BitNumber)
                                {
                                    objTempTag = _blockTags[i];
                                    _blockTags[i] = _blockTags[j];
                                    _blockTags[j] = objTempTag;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first tag with the name gets the initial value, and the method returns true when
        /// such a tag was found.
        /// </summary>
        public bool SetTagValue(string strName, string strValue)
        {
            bool flag = false;

            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (((Tag)_blockTags[i]).TagName == strName)
                {
                    ((Tag)_blockTags[i]).StratonInitialValue = strValue;
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        private void CopyTag(Tag pObjTag)
        {
            // The copy gets a new structure built from the shape fields, with the ID and other
            // values copied afterwards. No new ID is assigned because the second argument is
            // false.
            Tag objTag = new Tag(new Tag.Prizm3TagStructure
                                    {
                                        _BitNumber = pObjTag._TagStructure._BitNumber,
                                        _LowHigh = pObjTag._TagStructure._LowHigh,
                                        _NoOfBytes = pObjTag._TagStructure._NoOfBytes,
                                        _ReadWrite = pObjTag._TagStructure._ReadWrite,
                                        _TagBy = pObjTag._TagStructure._TagBy,//
                                        _TagType = pObjTag._TagStructure._TagType
                                    }, false);
            objTag.TagID = pObjTag.TagID;
            objTag.TagUsed = pObjTag.TagUsed;
            objTag.NodeId = pObjTag.NodeId;
            objTag.TagName = pObjTag.TagName;
            objTag.NodeName = pObjTag.NodeName;
            objTag.TagValue = pObjTag.TagValue;
            objTag.TagValue2 = pObjTag.TagValue2;
            objTag.SystemTag = pObjTag.SystemTag;
            objTag.TagAddress = pObjTag.TagAddress;
            objTag.Prefix = pObjTag.Prefix;
            objTag.Suffix = pObjTag.Suffix;
            objTag.StratonDataType = pObjTag.StratonDataType;
            objTag.StratonBlockType = pObjTag.StratonBlockType;
            objTag.StratonInitialValue = pObjTag.StratonInitialValue;
            objTag.StratonStringDataTypeLength = pObjTag.StratonStringDataTypeLength;
            objTag.IsExpansionTag = Convert.ToBoolean(pObjTag.IsExpansionTag);
            objTag.IsRetentiveRegister = Convert.ToBoolean(pObjTag.IsRetentiveRegister);
            objTag.SlotNo = pObjTag.SlotNo;
            objTag.NativePrefix = pObjTag.NativePrefix;
            objTag.NativeAddrVal = pObjTag.NativeAddrVal;
            objTag.NativeAddress = pObjTag.NativeAddress;
            objTag.IsStatusTag = pObjTag.IsStatusTag;
            objTag.StatusTagNodePort = pObjTag.StatusTagNodePort;
            objTag.StatusTagNodeAddress = pObjTag.StatusTagNodeAddress;
            objTag.Dimension = pObjTag.Dimension;
            objTag.ArrTagInfo = pObjTag.ArrTagInfo;
            objTag.StructureName = pObjTag.StructureName;
            objTag.StructureInsName = pObjTag.StructureInsName;
            objTag.IsLocalIOTag = pObjTag.IsLocalIOTag;

            objTag.TagGroup = pObjTag.TagGroup;

            // The copy is added to _blockTags only.
            _blockTags.Add(objTag);


        }

        /// <summary>
        /// Returns the ID of the first exact name match, or -1.
        /// </summary>
        public int GetTagIDByTagName(string pstrTagName)
        {
            int tagId = -1;
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (pstrTagName == ((Tag)_blockTags[i]).TagName)
                {
                    tagId = ((Tag)_blockTags[i]).TagID;
                    break;
                }
            }
            return tagId;
        }

        //needed for user maps
        public int GetTagIDByTagNameForAnimation(string pstrTagName)
        {
            int tagId = -1;
            // A name written as "Label (Tag1)" is reduced to "Tag1" before the lookup. A name
            // without both brackets is used as it stands.
            int startIndex = pstrTagName.IndexOf('(');
            int endIndex = pstrTagName.LastIndexOf(')');
            // "Pump (Tank1)" gives start 5, end 11 and length 5, so "Tank1" is looked up. When ')'
            // comes before '(', the length is negative and Substring throws.
            int length = endIndex - (startIndex + 1);

            if (startIndex != -1 && endIndex != -1)
            {
                startIndex++;
                pstrTagName = pstrTagName.Substring(startIndex, length);
                pstrTagName = pstrTagName.Trim();
            }
            for (int i = 0; i < _blockTags.Count; i++)
            {
                if (pstrTagName == ((Tag)_blockTags[i]).TagName)
                {
                    tagId = ((Tag)_blockTags[i]).TagID;
                    break;
                }
            }
            return tagId;
        }

        /// <summary>
        /// Bit kinds use 0 bytes, which matches _NoOfBytes for coils and system word bits. An
        /// unknown type also gives 0.
        /// </summary>
        public byte GetTagByte(TagType pTagType)
        {
            byte bytNoOfBytes = 0;
            if (pTagType == TagType.SystemWordBit)
                bytNoOfBytes = 0;
            else if (pTagType == TagType.BitOrCoil)
                bytNoOfBytes = 0;
            else if (pTagType == TagType.Byte)
                bytNoOfBytes = 1;
            else if (pTagType == TagType.Word)
                bytNoOfBytes = 2;
            else if (pTagType == TagType.DoubleWord)
                bytNoOfBytes = 4;
            else if (pTagType == TagType.LrealDoubleWord)
                bytNoOfBytes = 8;
            return bytNoOfBytes;
        }

        #endregion

        #region Block Properties

        /// <summary>
        /// Set by FillStructure and by the copy constructor.
        /// </summary>
        public short BlockByteSize
        {
            get { return this._blockByteSize; }
            set { this._blockByteSize = value; }
        }

        public Int32 LengthOfStartingAddress
        {
            get { return this._blockStartAddressLength; }
            set { this._blockStartAddressLength = value; }
        }

        /// <summary>
        /// The setter stores the text as given. Any "_nn" part stays in it, and the parsers that
        /// read it must cope with that.
        /// </summary>
        public string StartingAddress
        {
            get { return this._blockStringAddress; }
            set { this._blockStringAddress = value; }
        }

        /// <summary>
        /// The width used by IsTagOutOfBlock. AddNewTag and UpdateTagData may raise it by one.
        /// </summary>
        public byte BlockSize
        {
            get { return this._blockSize; }
            set { this._blockSize = value; }
        }

        /// <summary>
        /// The stored count. BlockNoOfTags below gives the live list count.
        /// </summary>
        public byte NoOfTags
        {
            get { return this._blockNoOfTags; }
            set { this._blockNoOfTags = value; }
        }

        /// <summary>
        /// The live count of _blockTags. It throws NullReferenceException for a block built by the
        /// int constructor.
        /// </summary>
        public int BlockNoOfTags
        {
            get { return this._blockTags.Count; }
        }

        public byte BlockTypes
        {
            get { return this._blockTypes; }
            set { this._blockTypes = value; }
        }

        public Int32 NodeNo
        {
            get { return this._blockNodeNo; }
            set { this._blockNodeNo = value; }
        }

        public Int32 MinAddressValue
        {
            get { return this._blockMinAddValue; }
            set { this._blockMinAddValue = value; }
        }

        /// <summary>
        /// Grows by one together with BlockSize when a double word is placed at the current
        /// maximum.
        /// </summary>
        public Int32 MaxAddressValue
        {
            get { return this._blockMaxAddValue; }
            set { this._blockMaxAddValue = value; }
        }

        /// <summary>
        /// The block prefix, as opposed to each tag's own Prefix.
        /// </summary>
        public string Prefix
        {
            get { return this._blockPrefix; }
            set { this._blockPrefix = value; }
        }

        public Int32 BlockID
        {
            get { return this._blockID; }
            set { this._blockID = value; }
        }

        public int MinRange2 { set { _blockMinRangeValue2 = value; } get { return _blockMinRangeValue2; } }
        public int MaxRange2 { set { _blockMaxRangeValue2 = value; } get { return _blockMaxRangeValue2; } }
        public string Suffix { set { _blockSuffix = value; } get { return _blockSuffix; } }
        public Int32 BlockNumber { set { _blockNumber = value; } get { return _blockNumber; } }
        /// <summary>
        /// Read by FillStructure to decide on the extra per-tag bytes.
        /// </summary>
        public int BlockPLCCode { set { this._blockPlcCode = value; } get { return this._blockPlcCode; } }

        /// <summary>
        /// Appends the names in list order, unchanged. No encoding happens here.
        /// </summary>
        public void GetUnicodeTagNameListForFileSaving(ref ArrayList objTagList)
        {
            string strTagName;
            Int32 iLoop;
            for (iLoop = 0; iLoop < _blockTags.Count; iLoop++)
            {
                strTagName = ((Tag)_blockTags[iLoop]).TagName;
                objTagList.Add(strTagName);
            }
        }
        #endregion

        #region Flexi Specific Functions

        /// <summary>
        /// Under IEC ladder, a zero-byte tag on node 0 is a system bit when the block prefix is
        /// "a". Otherwise the prefix must be "SW". Both paths also recognize eight-byte tags as
        /// LrealDoubleWord, which GetTagType does not.
        /// </summary>
        public TagType GetTagType_Flexi(int piTagID)
        {
            TagType stTagType = TagType.Invalid;
            for (int piTagIndex = 0; piTagIndex < _blockTags.Count; piTagIndex++)
            {
                if (piTagID == ((Tag)_blockTags[piTagIndex]).TagID)
                {
                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                             Prefix == "a" && _blockTypes != (byte)CommonConstants.DataTypeFlag.DISPLAYDATATYPE &&
                             ((Tag)_blockTags[piTagIndex]).NodeId == 0)
                            stTagType = TagType.SystemWordBit;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0)
                            stTagType = TagType.BitOrCoil;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 1)
                            stTagType = TagType.Byte;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 2)
                            stTagType = TagType.Word;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 4)
                            stTagType = TagType.DoubleWord;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 8)
                            stTagType = TagType.LrealDoubleWord;
                    }
                    else
                    {
                        if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0 &&
                             Prefix == "SW" && _blockTypes != (byte)CommonConstants.DataTypeFlag.DISPLAYDATATYPE &&
                             ((Tag)_blockTags[piTagIndex]).NodeId == 0)
                            stTagType = TagType.SystemWordBit;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 0)
                            stTagType = TagType.BitOrCoil;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 1)
                            stTagType = TagType.Byte;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 2)
                            stTagType = TagType.Word;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 4)
                            stTagType = TagType.DoubleWord;
                        else if (((Tag)_blockTags[piTagIndex])._TagStructure._NoOfBytes == 8)
                            stTagType = TagType.LrealDoubleWord;
                    }
                    
                    break;
                }
            }

            return stTagType;
        }

        /// <summary>
        /// Appends each tag's TagValue in list order and returns the caller's list.
        /// </summary>
        public List<int> getStratonNextTagAddress(List<int> plstTagAddress)
        {
            for (int iCounter = 0; iCounter < _blockTags.Count; iCounter++)
            {
                plstTagAddress.Add(((Tag)_blockTags[iCounter]).TagValue);
            }
            return plstTagAddress;
        }
        #endregion

        /// <summary>
        /// These indexes are stored in the file, and this table must mirror
        /// GetStratonIndexFromDataType. An unknown index gives "", and an unknown name maps to 0,
        /// which is BOOL.
        /// </summary>
        public string GetStratonDataTypeFromIndex(byte index)
        {
            string type = "";
            switch (index)
            {
                case 0: type = "BOOL"; break;
                case 1: type = "SINT"; break;
                case 2: type = "USINT"; break;
                case 3: type = "BYTE"; break;
                case 4: type = "INT"; break;
                case 5: type = "UINT"; break;
                case 6: type = "WORD"; break;
                case 7: type = "DINT"; break;
                case 8: type = "UDINT"; break;
                case 9: type = "DWORD"; break;
                case 10: type = "LINT"; break;
                case 11: type = "REAL"; break;
                case 12: type = "LREAL"; break;
                case 13: type = "TIME"; break;
                case 14: type = "STRING"; break;
                default: break;
            }

            return type;
        }

        /// <summary>
        /// Names are matched case-sensitively. "dint" maps to 0 like any unknown name, while "DINT"
        /// gives 7 and reads back as "DINT".
        /// </summary>
        public byte GetStratonIndexFromDataType(string type)
        {
            byte index = 0;
            switch (type)
            {
                case "BOOL": index = 0; break;
                case "SINT": index = 1; break;
                case "USINT": index = 2; break;
                case "BYTE": index = 3; break;
                case "INT": index = 4; break;
                case "UINT": index = 5; break;
                case "WORD": index = 6; break;
                case "DINT": index = 7; break;
                case "UDINT": index = 8; break;
                case "DWORD": index = 9; break;
                case "LINT": index = 10; break;
                case "REAL": index = 11; break;
                case "LREAL": index = 12; break;
                case "TIME": index = 13; break;
                case "STRING": index = 14; break;
                default: break;
            }

            return index;
        }
    }
}
