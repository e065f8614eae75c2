using System.Data.OleDb;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Drawing;
using System.Data;
using System.Xml.XPath;
using System.Data.SQLite;
using System.Collections;
using System.Security.Cryptography;

namespace ClassList
{
    public partial class SqliteConvert
    {
        /// <summary>
        /// Expects m_dbConnection and memdbConnection to be open, and TagDataTable, NodeDataTable,
        /// Tag_Table, _OffsetAddr and the CommonConstants offset lists to be loaded first. Only two
        /// local try blocks catch anything. A failed conversion, lookup or insert anywhere else
        /// leaves the method before sl_tran.Commit is reached.
        /// </summary>
        private void Write_TagDB()
        {
            string str = "";
            // Written as the first column of every LogicTags tuple appended below. Nothing in the
            // method changes it, so that column is always 65535 (0xFFFF).
            uint virTagAdd = 0xFFFF;
            string str2 = "";
            string str3 = "";
            uint tagId = 0;
            string tgName = "";
            string nAddr = "";
            // Comport of the current tag. The value 3 selects the Modbus slave-ID lookup and the
            // alternative NodeID value in the Tag tuple.
            ushort com = 0;
            ushort NoOfBytes = 0;
            ushort NodeId = 0;
            ushort bitnumber = 0;
            ushort PLCCode = 0;
            // Numeric type code stored as TagDataType and in the RetentiveTag and LogicTags
            // tuples; it also selects the alignment of PLC arrays and the offset list a tag joins.
            // It stays 0 when no mapping below matches.
            byte PLCdatatype = 0;
            string Dtype = "";
            string sysTag = "";
            string nodeTag = "";
            // Becomes the TagType column of the Tag tuple. Every row sets it again: 1 for system
            // tags, 2 or the slave value for internal tags, and 3 for tags on a node.
            ushort StaId = 1;

            // NdID of the node found for a node status tag. It is used as NodeID and as the key
            // into tblNodeIndex, and it is read only after being set for the same row.
            ushort TopNodeAdd = 0;
            ushort nodePort = 0;
            ushort readNodeAddr = 0;
            // Shared-memory offset written to StratonOffset and RetentiveTag. It is a double
            // because _OffsetAddr stores doubles. Each row resets it to 0, and a counter or the
            // array placement may then replace it.
            double SMOffset = 0;
            ushort TagType = 0;
            ushort IsRetRTag = 0;
            ushort StartBlockType = 0;
            ushort IsLogicTag = 0;
            ushort StrLen = 0;

            ushort IsExptag = 0;
            ushort info = 0;
            string dimension = "";
            string _strDimension = "";
            int slaveID = 0;
            uint loggerId = 0;
            string topNm = "";
            bool bPublish = false;
            bool bSubscribe = false;

            // Each builder collects "('..','..')," tuples for one table. After the loop the
            // trailing comma is removed and the whole builder becomes a single multi-row INSERT,
            // so an empty builder skips its insert.
            StringBuilder sbTagInfo = new StringBuilder();
            StringBuilder sbNodeStatus = new StringBuilder();
            StringBuilder sbStrlen = new StringBuilder();
            StringBuilder sbRDB = new StringBuilder();
            StringBuilder sbMQTT = new StringBuilder();
            StringBuilder sqlSpecData = new StringBuilder();

            // Refilled with exactly one entry per tag row. It holds the offset taken from
            // _OffsetAddr, or 0, and not the counter offsets assigned later to retentive PLC tags.
            dictTagOffset.Clear();

            // Name and offset pairs, grouped by element size and by array use. Each row adds to at
            // most one list, and all lists are sorted by offset after the loop.
            List<stSMemTagOffset> lstBitOffsets = new List<stSMemTagOffset>();
            List<stSMemTagOffset> lstByteOffsets = new List<stSMemTagOffset>();
            List<stSMemTagOffset> lstWordOffsets = new List<stSMemTagOffset>();
            List<stSMemTagOffset> lstTimeOffsets = new List<stSMemTagOffset>();
            List<stSMemTagOffset> lstStrOffsets = new List<stSMemTagOffset>();
            List<stSMemTagOffset> lstArrayOffsets = new List<stSMemTagOffset>();


            // The _ArrayOffsets sort matters here, because its last element is read just below as
            // the highest array offset.
            ClassList.CommonConstants._BYTEOffsets.Sort();
            ClassList.CommonConstants._WORDOffsets.Sort();
            ClassList.CommonConstants._DWORDOffsets.Sort();
            ClassList.CommonConstants._TIMEOffsets.Sort();
            ClassList.CommonConstants._STRINGOffsets.Sort();
            ClassList.CommonConstants._ArrayOffsets.Sort();

            // Slot counters per size class, seeded from the current maxima so new PLC tags
            // continue after existing ones. Despite the names, _wBit serves 1-byte types and
            // RETENVTAG, _wByte 2-byte types, _wWord 4-byte types, _wLong TIME and _wFloat STRING.
            // Each is pre-incremented, so a counter at 7 gives its next tag offset 8. After the
            // loop its final value is taken as that region's slot count.
            double _wBit = ClassList.CommonConstants._MAXBYTEOffset;
            double _wByte = ClassList.CommonConstants._MAXWORDOffset;
            double _wWord = ClassList.CommonConstants._MAXDWORDOffset;
            double _wLong = ClassList.CommonConstants._MAXTIMEOffset;
            double _wFloat = ClassList.CommonConstants._MAXSTRINGOffset;
            // Start of the PLC array area: the highest internal array offset, or 1 when there is
            // none. The code below moves it past that array, and it then grows as each PLC array
            // of code 187 is placed.
            double dCurrentOffset = ClassList.CommonConstants._ArrayOffsets.Count > 0 ? ClassList.CommonConstants._ArrayOffsets[ClassList.CommonConstants._ArrayOffsets.Count - 1] : 1;

            // Per-type tallies of mapped tags. Of these, only expansionTagCount and _strMemorySize
            // feed the SMemory layout after the loop.
            int bitCount = 0, byteCount = 0, wordCount = 0, intCount = 0, dwordCount = 0;
            int dintCount = 0, SintCount = 0, strCount = 0, realCount = 0;
            int LrealCount = 0, USintCount = 0, UintCount = 0, UdintCount = 0, timeCount = 0;
            int _strMemorySize = 0;
            int expansionTagCount = 0;

            string _strDatatype = "";
            // Element count taken from a dimension string. It is reused for every PLC array placed
            // inside the loop.
            uint _dCountDimension = 0;

            // Finds the internal tag that starts at dCurrentOffset and, if it is an array, keeps
            // its Straton data type and element count. Entries at that offset with dimension "0"
            // are passed over, and the search stops at the first array.
            foreach (KeyValuePair<int, double> dictoffset in _OffsetAddr)
            {
                if (dictoffset.Value == dCurrentOffset)
                {
                    int _iTagID = dictoffset.Key;
                    ClassList.CommonConstants.Prizm3TagStructure _sTagStructure = ClassList.ProjectTagInformation.GetTagInformation(ClassList.CommonConstants.SelectedProjectID, _iTagID);
                    if (_sTagStructure._Dimension != "0")
                    {
                        _strDatatype = _sTagStructure._StratonDataType;
                        string _strTagDimension = _sTagStructure._Dimension;
                        _dCountDimension = getmultiDimensionValue(_strTagDimension);
                        break;
                    }
                }
            }
            // Both values must be set, otherwise dCurrentOffset stays at the start of that array.
            // getMaxOffsetValueArray returns the offset just past the array, which is where the
            // first PLC array may begin.
            if (_strDatatype != "" && _dCountDimension != 0)
            {
                dCurrentOffset = getMaxOffsetValueArray(_strDatatype, _dCountDimension, dCurrentOffset);
            }

            // Product 1860 prepares its expansion tags here. The ExepansionTags membership test
            // near the end of the loop is limited to the same product.
            if (ClassList.CommonConstants.ProductDataInfo.iProductID == 1860)
            {
                ExpansionTags();
            }
            // IO-wizard products split into non-PLC and PLC variants. Each variant reads the
            // expansion checkbox state and builds its own tag list, and the initial-value override
            // inside the loop tests the matching list under the same condition.
            if (CommonConstants.IsProductSupports_IOWizard(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductPLC(CommonConstants.ProductIdentifier))
            {
                ReadExpansionChekBxStatus();
                TotalExepansionIOWizardTags();
            }
            else if (CommonConstants.IsProductSupports_IOWizard(CommonConstants.ProductIdentifier) && CommonConstants.IsProductPLC(CommonConstants.ProductIdentifier))
            {
                ReadExpansionChekBxStatus();
                TotalFL_ExepansionIOWizardTags();
            }

            SQLiteTransaction sl_tran;
            // Every insert issued on m_dbConnection below runs inside this transaction and becomes
            // visible together at Commit.
            sl_tran = m_dbConnection.BeginTransaction();
            // initVal and temp are assigned again on every row before they are read.
            string initVal = "0";
            string temp = "0";
            uint memsize = 0;
            double newByteOrder;
            int iValue = 0;

            // One pass per tag row. It reads the columns, maps the type, assigns an offset, builds
            // any node-status details, registers logic entries and then appends the row's tuples.
            // Later steps depend on values set by earlier ones.
            for (int dtRows = 0; dtRows < TagDataTable.Rows.Count; dtRows++)
            {
                // Holds the tag ID and the initial value text that go into RDBTagData.
                TagInitialVal _sTag = new TagInitialVal();
                // Only some branches below set these values, so they are cleared on each row.
                // Otherwise a tag would inherit the previous tag's type code, logic flag or slave
                // ID.
                IsLogicTag = 0;
                IsRetRTag = 0;
                PLCdatatype = 0;
                iValue = 0;

                // Each Convert call throws on a DBNull or out-of-range column value, which ends
                // the method with the transaction uncommitted.
                tagId = Convert.ToUInt32(TagDataTable.Rows[dtRows]["TagID"]);
                tgName = Convert.ToString(TagDataTable.Rows[dtRows]["TgNm"]);
                nAddr = Convert.ToString(TagDataTable.Rows[dtRows]["NAddr"]);
                com = Convert.ToUInt16(TagDataTable.Rows[dtRows]["Comport"]);
                NoOfBytes = Convert.ToUInt16(TagDataTable.Rows[dtRows]["NoOfBytes"]);
                NodeId = Convert.ToUInt16(TagDataTable.Rows[dtRows]["NodeID"]);
                bitnumber = Convert.ToUInt16(TagDataTable.Rows[dtRows]["TgBy"]);
                PLCCode = Convert.ToUInt16(TagDataTable.Rows[dtRows]["PLCCode"]);
                TagType = Convert.ToUInt16(TagDataTable.Rows[dtRows]["TgType"]);
                IsExptag = Convert.ToUInt16(TagDataTable.Rows[dtRows]["IsExpTg"]);
                StrLen = Convert.ToUInt16(TagDataTable.Rows[dtRows]["StrLen"]);
                dimension = TagDataTable.Rows[dtRows]["Dimen"].ToString();
                bPublish = Convert.ToBoolean(TagDataTable.Rows[dtRows]["IsMPub"]);
                bSubscribe = Convert.ToBoolean(TagDataTable.Rows[dtRows]["IsMSub"]);
                topNm = TagDataTable.Rows[dtRows]["TopNm"].ToString();
                // Under the new Ethernet scheme, a comport 3 tag of a Modbus TCP client takes its
                // node's ModSlaveID into iValue, which later replaces NodeId in the Tag tuple.
                // With several matching node rows the last one wins, and with none iValue stays 0.
                if (ClassList.CommonConstants.g_New_ETH_SCHEME)
                {
                    if (com == 3)
                    {
                        DataRow[] dRows = NodeDataTable.Select("NdID = '" + NodeId + "'");
                        foreach (DataRow dRow in dRows)
                        {
                            if (PLCCode == Convert.ToByte(ClassList.PLCCode.MODBUS_TCP_CLIENT))
                                iValue = Convert.ToUInt16(dRow["ModSlaveID"]);
                        }
                    }
                }
                StartBlockType = Convert.ToUInt16(TagDataTable.Rows[dtRows]["StrtnBlkType"]);
                IsRetRTag = Convert.ToUInt16(TagDataTable.Rows[dtRows]["IsRetR"]);
                // A logic tag is an internal tag (PLCCode 0) with StrtnBlkType enabled and IsRetR
                // disabled. Simulation mode turns the flag off for every tag.
                if (StartBlockType == (int)EnableORDisable.Enable && IsRetRTag == (int)EnableORDisable.Disable && PLCCode == 0)
                {
                    IsLogicTag = 1;
                }
                if (ClassList.CommonConstants.g_Sqlite_Simulation)
                    IsLogicTag = 0;
                // A DBNull InitVal falls back to "0".
                if (TagDataTable.Rows[dtRows]["InitVal"] != "" && !Convert.IsDBNull(TagDataTable.Rows[dtRows]["InitVal"]))
                {
                    initVal = Convert.ToString(TagDataTable.Rows[dtRows]["InitVal"]);
                }
                else
                {
                    initVal = "0";
                }
                temp = "0";

                StreamReader sr = null;

                // The STRING tag at SW0286 bit 0 takes its initial value from the first line of
                // FirmVer.txt in the current directory, trimmed. A missing file keeps the row's
                // value. An empty file makes ReadLine return null, and that exception, like any
                // other here, is swallowed with initVal unchanged.
                if (nAddr == "SW0286" && bitnumber == 0 && TagDataTable.Rows[dtRows]["DType"].ToString() == "STRING")
                {

                    try
                    {
                        if (File.Exists(Directory.GetCurrentDirectory() + "\\FirmVer.txt"))
                        {
                            sr = new StreamReader(Directory.GetCurrentDirectory() + "\\FirmVer.txt");
                            string fileVersion = sr.ReadLine();
                            if (fileVersion.Length > 0)
                            {
                                temp = fileVersion.Trim();
                                initVal = temp;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        // Closes the reader whether or not reading failed.
                        if (sr != null)
                        {
                            sr.Close();
                        }
                    }
                }

                // Internal tags (NodeId 0) take their offset from _OffsetAddr, or 0 when it has no
                // entry, and tags on a node start at 0. In every case dictTagOffset receives this
                // value.
                SMOffset = 0;
                if (NodeId == 0)
                {
                    if (_OffsetAddr.ContainsKey(Convert.ToInt32(tagId)))
                    {
                        _OffsetAddr.TryGetValue(Convert.ToInt32(tagId), out SMOffset);
                        dictTagOffset.Add(tagId, SMOffset);
                    }
                    else
                    {
                        dictTagOffset.Add(tagId, 0);
                    }
                }
                else
                {
                    dictTagOffset.Add(tagId, 0);
                    SMOffset = 0;
                }
                Dtype = TagDataTable.Rows[dtRows]["DType"].ToString();
                // Type mapping. Retentive tags with a PLCCode get a type code and a new slot from
                // the counter for their size. Every other tag gets only a code, because its offset
                // already came from _OffsetAddr. Arrays get only a code and are counted in
                // expansionTagCount.
                if (TagType == (int)ClassList.Tagtype.RETENVTAG && PLCCode != 0)
                {
                    PLCdatatype = 1;
                    // RETENVTAG shares the 1-byte counter with BYTE, SINT and USINT, while
                    // RETWORDTAG below shares the 2-byte counter.
                    SMOffset = _wBit = _wBit + 1;
                    bitCount++;
                }
                else if (TagType == (int)ClassList.Tagtype.RETWORDTAG && PLCCode != 0)
                {
                    PLCdatatype = 17;
                    SMOffset = _wByte = _wByte + 1;
                    wordCount++;
                }
                else if (TagType == (int)ClassList.Tagtype.RETINTTAG && PLCCode != 0)
                {
                    // PLCCode 187 tags are mapped by their declared DType. Other PLC codes use the
                    // NoOfBytes branch further down.
                    if (PLCCode == 187)
                    {
                        // The Contains(",") test runs first, so Convert.ToInt32 only sees Dimen
                        // values without a comma, and a value like "2,3" never reaches it. A
                        // non-numeric Dimen without a comma throws.
                        if (dimension.Contains(",") || (Convert.ToInt32(TagDataTable.Rows[dtRows]["Dimen"]) > 0) || (_strDimension.Length > 1))
                        {
                            // Array tags get only a type code here. Their offset comes from the
                            // array placement after the type mapping.
                            expansionTagCount++;
                            if (Dtype == "BOOL")
                            {
                                PLCdatatype = 1;
                            }
                            else if (Dtype == "BYTE")
                            {
                                PLCdatatype = 16;
                            }
                            else if (Dtype == "WORD")
                            {
                                PLCdatatype = 17;
                            }
                            else if (Dtype == "DWORD")
                            {
                                PLCdatatype = 18;
                            }
                            else if (Dtype == "TIME")
                            {
                                PLCdatatype = 7;
                            }
                            else if (Dtype == "STRING")
                            {
                                PLCdatatype = 8;
                            }
                            else if (Dtype == "REAL")
                            {
                                PLCdatatype = 5;
                            }
                            else if (Dtype == "INT")
                            {
                                PLCdatatype = 12;
                            }
                            else if (Dtype == "LINT")
                            {
                                PLCdatatype = 4;
                            }
                            else if (Dtype == "SINT")
                            {
                                PLCdatatype = 2;
                            }
                            else if (Dtype == "DINT")
                            {
                                PLCdatatype = 3;
                            }
                            else if (Dtype == "USINT")
                            {
                                PLCdatatype = 26;
                            }
                            else if (Dtype == "UINT")
                            {
                                PLCdatatype = 27;
                            }
                            else if (Dtype == "UDINT")
                            {
                                PLCdatatype = 28;
                            }
                        }
                        else
                        {
                            // Scalars of PLCCode 187 take a slot by size: 1-byte types from _wBit,
                            // 2-byte from _wByte, 4-byte and REAL from _wWord, TIME from _wLong
                            // and STRING from _wFloat. LINT gets a code but no slot and keeps the
                            // earlier SMOffset, and BOOL matches no case here and keeps code 0.
                            if (Dtype == "BYTE")
                            {
                                PLCdatatype = 16;
                                SMOffset = _wBit = _wBit + 1;
                                byteCount++;
                            }
                            else if (Dtype == "WORD")
                            {
                                PLCdatatype = 17;
                                SMOffset = _wByte = _wByte + 1;
                                wordCount++;
                            }
                            else if (Dtype == "DWORD")
                            {
                                PLCdatatype = 18;
                                SMOffset = _wWord = _wWord + 1;
                                dwordCount++;
                            }
                            else if (Dtype == "TIME")
                            {
                                PLCdatatype = 7;
                                SMOffset = _wLong = _wLong + 1;
                                timeCount++;
                            }
                            else if (Dtype == "STRING")
                            {
                                PLCdatatype = 8;
                                SMOffset = _wFloat = _wFloat + 1;
                                strCount++;
                                // String memory is counted in bytes as StrLen + 5 per tag, so
                                // StrLen 20 adds 25. This total later sizes SMemory region 5.
                                _strMemorySize += StrLen + 5;
                            }
                            else if (Dtype == "REAL")
                            {
                                PLCdatatype = 5;
                                SMOffset = _wWord = _wWord + 1;
                                realCount++;
                            }
                            else if (Dtype == "INT")
                            {
                                PLCdatatype = 12;
                                SMOffset = _wByte = _wByte + 1;
                                intCount++;
                            }
                            else if (Dtype == "LINT")
                            {
                                PLCdatatype = 4;
                            }
                            else if (Dtype == "SINT")
                            {
                                PLCdatatype = 2;
                                SMOffset = _wBit = _wBit + 1;
                                SintCount++;
                            }
                            else if (Dtype == "DINT")
                            {
                                PLCdatatype = 3;
                                SMOffset = _wWord = _wWord + 1;
                                dintCount++;
                            }
                            else if (Dtype == "USINT")
                            {
                                PLCdatatype = 26;
                                SMOffset = _wBit = _wBit + 1;
                                USintCount++;
                            }
                            else if (Dtype == "UINT")
                            {
                                PLCdatatype = 27;
                                SMOffset = _wByte = _wByte + 1;
                                UintCount++;
                            }
                            else if (Dtype == "UDINT")
                            {
                                PLCdatatype = 28;
                                SMOffset = _wWord = _wWord + 1;
                                UdintCount++;
                            }
                        }
                    }
                    else
                    {
                        // Inside this branch the test is always true. The size comes from
                        // NoOfBytes instead of DType: 1 uses the 1-byte counter, 2 the 2-byte
                        // counter and 4 the 4-byte counter. Other sizes leave code 0 and take no
                        // new slot.
                        if (TagType == (int)ClassList.Tagtype.RETINTTAG)
                        {
                            if (NoOfBytes == 1)
                            {
                                PLCdatatype = 16;
                                SMOffset = _wBit = _wBit + 1;
                                byteCount++;
                            }
                            else if (NoOfBytes == 2)
                            {
                                PLCdatatype = 17;
                                SMOffset = _wByte = _wByte + 1;
                                wordCount++;
                            }
                            else if (NoOfBytes == 4)
                            {
                                PLCdatatype = 18;
                                SMOffset = _wWord = _wWord + 1;
                                dwordCount++;
                            }
                        }
                    }
                }
                else
                {
                    // Every tag not handled above, including internal tags and retentive tags
                    // without a PLCCode. The offset is not touched here; only the code and the
                    // per-type tallies change. LREAL shares code 5 with REAL.
                    if (dimension.Contains(",") || (Convert.ToInt32(TagDataTable.Rows[dtRows]["Dimen"]) > 0) || (_strDimension.Length > 1))
                    {
                        expansionTagCount++;
                        if (Dtype == "BOOL")
                        {
                            PLCdatatype = 1;
                        }
                        else if (Dtype == "BYTE")
                        {
                            PLCdatatype = 16;
                        }
                        else if (Dtype == "WORD")
                        {
                            PLCdatatype = 17;
                        }
                        else if (Dtype == "DWORD")
                        {
                            PLCdatatype = 18;
                        }
                        else if (Dtype == "TIME")
                        {
                            PLCdatatype = 7;
                        }
                        else if (Dtype == "STRING")
                        {
                            PLCdatatype = 8;
                        }
                        else if (Dtype == "REAL")
                        {
                            PLCdatatype = 5;
                        }
                        else if (Dtype == "INT")
                        {
                            PLCdatatype = 12;
                        }
                        else if (Dtype == "LINT")
                        {
                            PLCdatatype = 4;
                        }
                        else if (Dtype == "SINT")
                        {
                            PLCdatatype = 2;
                        }
                        else if (Dtype == "DINT")
                        {
                            PLCdatatype = 3;
                        }
                        else if (Dtype == "USINT")
                        {
                            PLCdatatype = 26;
                        }
                        else if (Dtype == "UINT")
                        {
                            PLCdatatype = 27;
                        }
                        else if (Dtype == "UDINT")
                        {
                            PLCdatatype = 28;
                        }
                        else if (Dtype == "LREAL")
                        {
                            PLCdatatype = 5;
                        }
                    }
                    else
                    {
                        if (Dtype == "BOOL")
                        {
                            PLCdatatype = 1;
                            bitCount++;
                        }
                        else if (Dtype == "BYTE")
                        {
                            PLCdatatype = 16;
                            byteCount++;
                        }
                        else if (Dtype == "WORD")
                        {
                            PLCdatatype = 17;
                            wordCount++;
                        }
                        else if (Dtype == "DWORD")
                        {
                            PLCdatatype = 18;
                            dwordCount++;
                        }
                        else if (Dtype == "TIME")
                        {
                            PLCdatatype = 7;
                            timeCount++;
                        }
                        else if (Dtype == "STRING")
                        {
                            PLCdatatype = 8;
                            strCount++;
                            _strMemorySize += StrLen + 5;
                        }
                        else if (Dtype == "REAL")
                        {
                            PLCdatatype = 5;
                            realCount++;
                        }
                        else if (Dtype == "INT")
                        {
                            PLCdatatype = 12;
                            intCount++;
                        }
                        else if (Dtype == "LINT")
                        {
                            PLCdatatype = 4;
                        }
                        else if (Dtype == "SINT")
                        {
                            PLCdatatype = 2;
                            SintCount++;
                        }
                        else if (Dtype == "DINT")
                        {
                            PLCdatatype = 3;
                            dintCount++;
                        }
                        else if (Dtype == "USINT")
                        {
                            PLCdatatype = 26;
                            USintCount++;
                        }
                        else if (Dtype == "UINT")
                        {
                            PLCdatatype = 27;
                            UintCount++;
                        }
                        else if (Dtype == "UDINT")
                        {
                            PLCdatatype = 28;
                            UdintCount++;
                        }
                        else if (Dtype == "LREAL")
                        {
                            PLCdatatype = 5;
                            LrealCount++;
                        }
                    }
                }

                // PLC arrays of code 187 are placed one after another from dCurrentOffset. The
                // start is aligned to the element size: 2 for codes 17, 27 and 12, 4 for codes 3,
                // 5, 18 and 28, and 1 for any other code, including 7 and 8.
                if (PLCCode == 187 && dimension != "0")
                {
                    int Ioffset;

                    Ioffset = 1;
                    if (PLCdatatype == 17 || PLCdatatype == 27 ||
                       PLCdatatype == 12) Ioffset = 2;
                    else if (PLCdatatype == 3 || PLCdatatype == 5
                         || PLCdatatype == 18 || PLCdatatype == 28) Ioffset = 4;

                    // Rounds up to the next multiple. With dCurrentOffset 13 and Ioffset 4, 13 % 4
                    // is 1, so 3 is added and the array starts at 16.
                    if ((dCurrentOffset % Ioffset) != 0)
                        dCurrentOffset += Ioffset - (dCurrentOffset % Ioffset);

                    SMOffset = dCurrentOffset;

                    // getMaxOffsetValueArray moves dCurrentOffset past this array, so the next PLC
                    // array starts after it. With an empty DType or a zero element count,
                    // dCurrentOffset is not advanced.
                    _dCountDimension = getmultiDimensionValue(dimension);
                    if (Dtype != "" && _dCountDimension != (uint)0)
                    {
                        dCurrentOffset = getMaxOffsetValueArray(Dtype, _dCountDimension, dCurrentOffset);
                    }
                    // Entries in lstPLCArrayTags for this base tag get absolute offsets. The base
                    // entry, whose BaseTagID equals its VirtualTagID, takes the array start.
                    // Element entries hold an index in offset, which is scaled by the element size
                    // and added. Example: start 16 and a DINT element with index 3 give 16 + 3 * 4
                    // = 28.
                    for (int j = 0; j < lstPLCArrayTags.Count; j++)
                    {
                        stPLCArrayData _tempData = lstPLCArrayTags[j];
                        if (_tempData.BaseTagID == (long)tagId)
                        {
                            stPLCArrayData _UpdateData = _tempData;
                            double duOffset = SMOffset;
                            if (_tempData.BaseTagID != _tempData.VirtualTagID)
                            {
                                double dOffset = _tempData.offset;
                                switch (_tempData.DataType)
                                {
                                    case (int)dataType.BOOL:
                                    case (int)dataType.SINT:
                                    case (int)dataType.BYTE:
                                    case (int)dataType.USINT:
                                        duOffset += dOffset;
                                        break;
                                    case (int)dataType.INT:
                                    case (int)dataType.WORD:
                                    case (int)dataType.UINT:
                                        duOffset += dOffset * 2;
                                        break;
                                    case (int)dataType.DINT:
                                    case (int)dataType.REAL:
                                    case (int)dataType.DWORD:
                                    case (int)dataType.UDINT:
                                        duOffset += dOffset * 4;
                                        break;
                                    // LINT, LWORD, LREAL, ULINT and unlisted types add nothing, so
                                    // those elements keep the array start as their offset.
                                    case (int)dataType.LINT:
                                        break;
                                    case (int)dataType.LWORD:
                                        break;
                                    case (int)dataType.LREAL:
                                        break;
                                    case (int)dataType.ULINT:
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The updated copy is written back into the list by index.
                            _UpdateData.offset = duOffset;
                            lstPLCArrayTags[j] = _UpdateData;
                        }

                    }
                }

                // Both flags are read as column text, so they are compared against "True" and
                // "False".
                sysTag = TagDataTable.Rows[dtRows]["IsSysTg"].ToString();
                nodeTag = TagDataTable.Rows[dtRows]["IsNodeStTg"].ToString();

                // System tags use StaId 1. When dictSysTagAddr holds their name, they take the
                // address stored there instead of NAddr, and the address checks further down see
                // that replaced address.
                if (sysTag == "True")
                {
                    StaId = 1;
                    if (dictSysTagAddr.ContainsKey(tgName))
                    {
                        dictSysTagAddr.TryGetValue(tgName, out nAddr);
                    }
                }
                else
                {
                    if (NodeId == 0 && bSlave == false)
                    {
                        StaId = 2;
                    }
                    // In a slave project, an internal tag gets the SLAVE value when any Tag_Table
                    // name contains this tag's name, matched without case through LIKE '%name%',
                    // with single quotes doubled. Otherwise internal tags get 2, and tags on a
                    // node get 3.
                    if (NodeId == 0 && bSlave == true)
                    {
                        Tag_Table.CaseSensitive = false;
                        DataRow[] dr = Tag_Table.Select("TgNm LIKE '%" + tgName.Replace("'", "''") + "%'");
                        int iRowCount = dr.Length;
                        if (iRowCount > 0)
                            StaId = (ushort)ETagStaId.SLAVE;
                        else
                            StaId = 2;
                    }
                    else if (NodeId != 0)
                        StaId = 3;
                }

                // Node status tags: the node is looked up by port and address in NodeDataTable,
                // and a NodeStatus tuple is built from that node's settings. When no node matches,
                // no tuple is written and the tag is not registered in logic here.
                if (nodeTag == "True")
                {
                    memsize = 0;
                    readNodeAddr = Convert.ToUInt16(TagDataTable.Rows[dtRows]["StNodeAddr"]);
                    nodePort = Convert.ToUInt16(TagDataTable.Rows[dtRows]["StNodePort"]);
                    // Port and address are matched as text in the filter. When several nodes
                    // match, only the first row is read.
                    DataRow[] dr1 = NodeDataTable.Select("NdPort = '" + nodePort + "' AND NdAddr = '" + readNodeAddr + "'");
                    // On a Modbus TCP client port, every node model other than the two listed
                    // replaces readNodeAddr with column 31 of the node row. That value and the
                    // model read from column 4 depend on the column order of NodeDataTable.
                    if (nodePort == (int)TcpModbusTypeClient.client)
                    {
                        if (dr1.Length > 0)
                        {
                            int nodeModel = Convert.ToUInt16(dr1[0].ItemArray[4]);
                            if (nodeModel != (int)PLCModelName.ML1500_SERIES_TCP && nodeModel != (int)PLCModelName.ObsoleteEIO0000DT) //ML1500TCP
                                readNodeAddr = Convert.ToUInt16(dr1[0].ItemArray[31]);
                        }
                    }
                    if (dr1.Length > 0)
                    {
                        TopNodeAdd = Convert.ToUInt16(dr1[0]["NdID"]);
                        // memsize goes into the ReconnectTagID column. It is the node's RecTg only
                        // when RecCnt is 1; otherwise it stays 0.
                        byte RecCnt = Convert.ToByte(dr1[0]["RecCnt"]);
                        if (RecCnt == 1)
                        {
                            memsize = Convert.ToUInt32(dr1[0]["RecTg"]);
                        }
                        int comType = Convert.ToInt32(dr1[0]["SpD1"]);
                        // ReadTag is 1 only when SpD1 shifted right by six equals exactly 1, that
                        // is, bit 6 is set and no higher bit is. SpD1 69 gives 1, while 197 shifts
                        // to 3 and gives 0.
                        byte ReadTag = Convert.ToByte((comType >> 6)) == Convert.ToByte(1) ? (byte)1 : (byte)0;
                        byte MR = 0;
                        // MR fills MultiR. It is the node's MRead value for PLC code 9 with the
                        // ML1400 model, Enable for a Modbus TCP client node, and 0 otherwise.
                        if (Convert.ToByte(dr1[0]["PLCCode"]) == 9 && Convert.ToByte(dr1[0]["PLCModel"]) == (int)PLCModelName.ML1400)
                            MR = Convert.ToByte(dr1[0]["MRead"]);
                        if (Convert.ToByte(dr1[0]["PLCCode"]) == (int)ClassList.PLCCode.MODBUS_TCP_CLIENT)
                            MR = (byte)EnableORDisable.Enable;


                        // Defaults written when the node's PLC code is not one of the four handled
                        // in the switch below.
                        string Swaptype = "0";
                        string startAdr = "0";
                        ushort iAddr = 0;

                        byte plc = Convert.ToByte(dr1[0]["PLCCode"]);
                        // For these PLC codes the register address comes from SpD2 and SpD3, and
                        // the low six bits of SpD1 select the register mode that decides Swaptype
                        // and the address prefix.
                        switch (plc)
                        {
                            case (int)ClassList.PLCCode.ML1400T:
                            case 9:
                            case (int)ClassList.PLCCode.ML1400B:
                            case (int)ClassList.PLCCode.MODBUS_TCP_CLIENT:
                                {
                                    byte regType = Convert.ToByte(dr1[0]["SpD2"]);
                                    byte regNumber = Convert.ToByte(dr1[0]["SpD3"]);
                                    byte[] bytes = { regType, regNumber };
                                    // RawDeserialize combines the two bytes, regType first, into
                                    // the 16-bit iAddr.
                                    iAddr = (ushort)ClassList.CommonConstants.RawDeserialize(bytes, iAddr.GetType());

                                    int value = Convert.ToInt32(dr1[0]["SpD1"]);
                                    // The mask keeps bits 0 to 5 of SpD1. Bit 6 and above were
                                    // used for ReadTag above.
                                    int temp1 = value & 0b_0011_1111;
                                    // Swaptype follows the register width of the mode: the 1bit
                                    // group gives "1", 1Byte "2", 2Byte "3", 4Byte "4" and 8Byte
                                    // "8". A mode in none of the groups keeps "0".
                                    switch (temp1)
                                    {
                                        case (int)ML1400_Model.Bit_MReg1bit_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg1bit_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg1bit_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg1bit_4BtSwap:
                                            Swaptype = "1";
                                            break;
                                        case (int)ML1400_Model.Bit_MReg1Byte_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg1Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg1Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg1Byte_4BtSwap:
                                            Swaptype = "2";
                                            break;
                                        case (int)ML1400_Model.Bit_MReg2Byte_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg2Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg2Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg2Byte_4BtSwap:
                                            Swaptype = "3";
                                            break;
                                        case (int)ML1400_Model.Bit_MReg4Byte_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg4Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg4Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg4Byte_4BtSwap:
                                            Swaptype = "4";
                                            break;
                                        case (int)ML1400_Model.Bit_MReg8Byte_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg8Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg8Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg8Byte_4BtSwap:
                                            Swaptype = "8";
                                            break;
                                    }

                                    // startAdr is a leading digit chosen by mode group, followed
                                    // by iAddr zero-padded to five digits. The 4BtSwap group uses
                                    // 4, the listed 2BtSwap modes 3, the next group 1 and the last
                                    // group 0. With prefix 4 and iAddr 25, the length-2 case gives
                                    // "4000" + "25" = "400025". Modes outside all four groups
                                    // leave startAdr at "0".
                                    switch (temp1)
                                    {
                                        case (int)ML1400_Model.Bit_MReg1bit_4BtSwap:
                                        case (int)ML1400_Model.Bit_MReg1Byte_4BtSwap:
                                        case (int)ML1400_Model.Bit_MReg2Byte_4BtSwap:
                                        case (int)ML1400_Model.Bit_MReg4Byte_4BtSwap:
                                        case (int)ML1400_Model.Bit_MReg8Byte_4BtSwap:
                                            {
                                                // A ushort has at most five digits, so these five
                                                // cases cover every iAddr.
                                                switch (iAddr.ToString().Length)
                                                {
                                                    case 1:
                                                        startAdr = "40000" + iAddr.ToString();
                                                        break;
                                                    case 2:
                                                        startAdr = "4000" + iAddr.ToString();
                                                        break;
                                                    case 3:
                                                        startAdr = "400" + iAddr.ToString();
                                                        break;
                                                    case 4:
                                                        startAdr = "40" + iAddr.ToString();
                                                        break;
                                                    case 5:
                                                        startAdr = "4" + iAddr.ToString();
                                                        break;
                                                }

                                                break;
                                            }
                                        case (int)ML1400_Model.Bit_MReg1bit_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg2Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg4Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg8Byte_2BtSwap:
                                            {
                                                switch (iAddr.ToString().Length)
                                                {
                                                    case 1:
                                                        startAdr = "30000" + iAddr.ToString();
                                                        break;
                                                    case 2:
                                                        startAdr = "3000" + iAddr.ToString();
                                                        break;
                                                    case 3:
                                                        startAdr = "300" + iAddr.ToString();
                                                        break;
                                                    case 4:
                                                        startAdr = "30" + iAddr.ToString();
                                                        break;
                                                    case 5:
                                                        startAdr = "3" + iAddr.ToString();
                                                        break;
                                                }

                                                break;
                                            }
                                        case (int)ML1400_Model.Bit_MReg1bit_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg1Byte_2BtSwap:
                                        case (int)ML1400_Model.Bit_MReg2Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg8Byte_HiOrder:
                                            {
                                                switch (iAddr.ToString().Length)
                                                {
                                                    case 1:
                                                        startAdr = "10000" + iAddr.ToString();
                                                        break;
                                                    case 2:
                                                        startAdr = "1000" + iAddr.ToString();
                                                        break;
                                                    case 3:
                                                        startAdr = "100" + iAddr.ToString();
                                                        break;
                                                    case 4:
                                                        startAdr = "10" + iAddr.ToString();
                                                        break;
                                                    case 5:
                                                        startAdr = "1" + iAddr.ToString();
                                                        break;
                                                }

                                                break;
                                            }
                                        case (int)ML1400_Model.Bit_MReg1bit_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg1Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg2Byte_LoOrder:
                                        case (int)ML1400_Model.Bit_MReg4Byte_HiOrder:
                                        case (int)ML1400_Model.Bit_MReg8Byte_LoOrder:
                                            {
                                                switch (iAddr.ToString().Length)
                                                {
                                                    case 1:
                                                        startAdr = "00000" + iAddr.ToString();
                                                        break;
                                                    case 2:
                                                        startAdr = "0000" + iAddr.ToString();
                                                        break;
                                                    case 3:
                                                        startAdr = "000" + iAddr.ToString();
                                                        break;
                                                    case 4:
                                                        startAdr = "00" + iAddr.ToString();
                                                        break;
                                                    case 5:
                                                        startAdr = "0" + iAddr.ToString();
                                                        break;
                                                }

                                                break;
                                            }
                                    }

                                    // A Modbus TCP client node overrides both results. It uses
                                    // prefix 0 for the 1bit LoOrder mode and 4 for every other
                                    // mode, then sets Swaptype to "2" for the three listed 1Byte
                                    // modes and 14, "4" for 13 and "1" for the rest.
                                    if (plc == (int)ClassList.PLCCode.MODBUS_TCP_CLIENT)
                                    {
                                        if (temp1 == (int)ML1400_Model.Bit_MReg1bit_LoOrder)
                                        {
                                            if (iAddr.ToString().Length == 1)
                                                startAdr = "00000" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 2)
                                                startAdr = "0000" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 3)
                                                startAdr = "000" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 4)
                                                startAdr = "00" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 5)
                                                startAdr = "0" + iAddr.ToString();
                                        }
                                        else
                                        {
                                            if (iAddr.ToString().Length == 1)
                                                startAdr = "40000" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 2)
                                                startAdr = "4000" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 3)
                                                startAdr = "400" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 4)
                                                startAdr = "40" + iAddr.ToString();
                                            else if (iAddr.ToString().Length == 5)
                                                startAdr = "4" + iAddr.ToString();
                                        }
                                        switch (temp1)
                                        {
                                            case (int)ML1400_Model.Bit_MReg1Byte_LoOrder:
                                            case (int)ML1400_Model.Bit_MReg1Byte_HiOrder:
                                            case (int)ML1400_Model.Bit_MReg1Byte_4BtSwap:
                                            case 14:
                                                Swaptype = "2";
                                                break;
                                            case 13:
                                                Swaptype = "4";
                                                break;
                                            default:
                                                Swaptype = "1";
                                                break;
                                        }
                                    }

                                    break;
                                }
                        }

                        // Each format flag is the inverse of its node column: 1 when the column is
                        // 0, otherwise 0. They fill FloatFrmt, TwoBtIntFrmt, FourBtIntFrmt and
                        // LongFloatFrmt in that order, so FltFrmtPort feeds FloatFrmt and
                        // ByteFrmtPort feeds TwoBtIntFrmt.
                        byte _iOrg_Update = 1, _iFloat_Update = 1, _iBint_Update = 1, _iLongFloat_Update = 1;
                        if (Convert.ToByte(dr1[0]["FltFrmtPort"]) == 0) _iOrg_Update = 1;
                        else _iOrg_Update = 0;
                        if (Convert.ToByte(dr1[0]["ByteFrmtPort"]) == 0) _iFloat_Update = 1;
                        else _iFloat_Update = 0;
                        if (Convert.ToByte(dr1[0]["IntFrmtPort"]) == 0) _iBint_Update = 1;
                        else _iBint_Update = 0;
                        if (Convert.ToByte(dr1[0]["Lrl8btcom"]) == 0) _iLongFloat_Update = 1;
                        else _iLongFloat_Update = 0;

                        // nodeIndex stays 0 when tblNodeIndex has no entry for TopNodeAdd.
                        uint nodeIndex = 0;
                        tblNodeIndex.TryGetValue(TopNodeAdd, out nodeIndex);
                        // The three appends differ only in the first value: under the new Ethernet
                        // scheme a port-3 node uses readNodeAddr as NodeID, and every other case
                        // uses the node's NdID. The values follow the NodeStatus column list of
                        // the insert after the loop, with memsize as ReconnectTagID, ReadTag as
                        // ForceCmdFlg, and startAdr, Swaptype and iAddr as the three DefaultReg
                        // columns.
                        if (ClassList.CommonConstants.g_New_ETH_SCHEME)
                        {
                            if (nodePort == 3)
                            {
                                sbNodeStatus.Append("('" + readNodeAddr + "','" + tagId + "','" + nodePort + "','" + readNodeAddr + "',"
                                    + "'" + nodeIndex + "','" + memsize + "','" + ReadTag
                                    + "','" + _iOrg_Update + "','" + _iFloat_Update + "','" + _iBint_Update + "','" + _iLongFloat_Update + "','" + MR + "'," + "'" + startAdr + "'"
                                    + ",'" + Swaptype + "','" + iAddr + "'),");
                            }
                            else
                            {
                                sbNodeStatus.Append("('" + TopNodeAdd + "','" + tagId + "','" + nodePort + "','" + readNodeAddr + "',"
                                    + "'" + nodeIndex + "','" + memsize + "','" + ReadTag
                                    + "','" + _iOrg_Update + "','" + _iFloat_Update + "','" + _iBint_Update + "','" + _iLongFloat_Update + "','" + MR + "'," + "'" + startAdr + "'"
                                    + ",'" + Swaptype + "','" + iAddr + "'),");
                            }
                        }
                        else
                        {
                            sbNodeStatus.Append("('" + TopNodeAdd + "','" + tagId + "','" + nodePort + "','" + readNodeAddr + "',"
                                    + "'" + nodeIndex + "','" + memsize + "','" + ReadTag
                                    + "','" + _iOrg_Update + "','" + _iFloat_Update + "','" + _iBint_Update + "','" + _iLongFloat_Update + "','" + MR + "'," + "'" + startAdr + "'"
                                    + ",'" + Swaptype + "','" + iAddr + "'),");
                        }

                        // The node status tag is registered in logic with 65535, once for each
                        // TagDataTable row that carries this TagID.
                        DataRow[] Etag = TagDataTable.Select("TagID = '" + tagId + "'");
                        foreach (DataRow row in Etag)
                        {
                            RetentiveTagEntryInLogic(row, 65535);
                        }

                    }
                }

                // Logic tags are registered in logic and get a RetentiveTag tuple with their type
                // code, their offset and an array flag. The flag is 1 when Dimen holds a comma or
                // a positive number.
                if (IsLogicTag == (int)EnableORDisable.Enable)
                {
                    RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    int Larray = 0;
                    dimension = TagDataTable.Rows[dtRows]["Dimen"].ToString();
                    if (dimension.Contains(",") || (Convert.ToInt32(TagDataTable.Rows[dtRows]["Dimen"]) > 0) || (_strDimension.Length > 1))
                    {
                        Larray = 1;
                    }
                    retentiveTag.Append("('" + tagId + "','" + PLCdatatype + "','" + SMOffset + "','" + Larray + "'),");

                    ArrayList list = new ArrayList();
                    // When ArrayTagStructure has elements for the tag, each element gets its own
                    // tuples, keyed by its virtual address. That address is held in the shared
                    // DataTagID field while the element is handled.
                    if (ArrayTagStructure.TryGetValue(tagId, out list))
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            ArrayStructForFP4 element = (ArrayStructForFP4)list[i];
                            DataTagID = element.virtualAddress;
                            try
                            {
                                if (Larray.Equals(1))
                                {
                                    // For array elements, the LogicTags flag combines alarm and
                                    // logger use: 3 when both lists hold the element, 2 for alarm
                                    // only, 1 for logger only and 0 otherwise. An element found
                                    // only in LoggerTag gets 1.
                                    int alarmAndLoggerTag = 0;
                                    if (AlarmusedTags.Contains(DataTagID) && LoggerTag.Contains(DataTagID))
                                        alarmAndLoggerTag = 3;
                                    else if (AlarmusedTags.Contains(DataTagID))
                                        alarmAndLoggerTag = 2;
                                    else if (LoggerTag.Contains(DataTagID))
                                        alarmAndLoggerTag = 1;
                                    else
                                        alarmAndLoggerTag = 0;
                                    int logictagInt = (int)virTagAdd;
                                    LogicTags.Append("('" + logictagInt + "','" + DataTagID + "','" + PLCdatatype + "','" + element.SToffset + "','" + alarmAndLoggerTag + "','" + IsLogicTag + "','" + Larray + "'),");
                                    // PLCCode is always 0 in this block, because IsLogicTag is
                                    // only set for internal tags, so only the SToffset test
                                    // selects elements. Elements at SToffset 0 are left out, and
                                    // each other element goes to strArraySMem once, because
                                    // lstInternalArrayTags records the ones already written.
                                    if (element.SToffset > 0 && PLCCode == 0)
                                    {
                                        stPLCArrayData _TEMPPLCArray = new stPLCArrayData();
                                        _TEMPPLCArray.BaseTagID = Convert.ToInt32(tagId);
                                        _TEMPPLCArray.VirtualTagID = DataTagID;
                                        _TEMPPLCArray.DataType = PLCdatatype;
                                        _TEMPPLCArray.offset = element.SToffset;
                                        if (!lstInternalArrayTags.Contains(_TEMPPLCArray))
                                        {
                                            strArraySMem.Append("('" + tagId + "','" + DataTagID + "','" + PLCdatatype + "','" + element.SToffset + "'),");
                                            lstInternalArrayTags.Add(_TEMPPLCArray);
                                        }
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                            // Appended for every element, array or not.
                            retentiveTag.Append("('" + DataTagID + "','" + PLCdatatype + "','" + element.SToffset + "','" + Larray + "'),");
                        }
                    }
                }
                // Expansion tags and the addresses MW0000, MW0001 and MW0002 are registered in
                // logic with 65535. The fixed address lists below choose 65535 or 65537 per
                // address, and product 1860 has its own list.
                if (IsExptag == (int)EnableORDisable.Enable || nAddr == "MW0000" || nAddr == "MW0001" || nAddr == "MW0002")
                    RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);

                // Every row with this address is registered, the current one included. When k rows
                // share the address, each of their passes registers all k rows.
                if (nAddr == "S00061")
                {
                    DataRow[] derow = TagDataTable.Select("NAddr = '" + nAddr + "'");
                    foreach (DataRow row in derow)
                    {
                        RetentiveTagEntryInLogic(row, 65535);
                    }
                }
                // S00062 and SW0268 are handled the same way: every row sharing the address is
                // registered.
                if (nAddr == "S00062" || nAddr == "SW0268")
                {
                    DataRow[] dr = TagDataTable.Select("NAddr = '" + nAddr + "'");
                    foreach (DataRow row in dr)
                    {
                        RetentiveTagEntryInLogic(row, 65535);
                    }
                }

                // Addresses found in Email_tagsList are registered with 65535.
                if (Email_tagsList.Contains(nAddr))
                {
                    RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                }

                // For product 1860, S00063 uses 65537, and S00067, SW0273 and SW0275 use 65535.
                // Other products use the lists in the else branch, where SW0273 is registered with
                // 65537 instead.
                if (ClassList.CommonConstants.ProductDataInfo.iProductID == 1860)
                {
                    if (nAddr == "S00063")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65537);
                    }
                    if (nAddr == "S00067" || nAddr == "SW0273" || nAddr == "SW0275")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }
                }
                else
                {
                    // In this branch, the S00063 group, the S00272 pair and the long M and SW list
                    // use 65537, and the remaining lists use 65535.
                    if (nAddr == "S00063" || nAddr == "SW0269" || nAddr == "S00064" || nAddr == "S00065")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65537);
                    }

                    if (nAddr == "S00088" || nAddr == "SW0279")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }
					
					if (nAddr == "S00272" || nAddr == "S00273")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65537);
                    }

                    if (nAddr == "M00016" || nAddr == "M00017" || nAddr == "M00018" || nAddr == "M00029" ||
                        nAddr == "M00031" || nAddr == "M00033" || nAddr == "SW0271" || nAddr == "SW0272" ||
                        nAddr == "SW0273" || nAddr == "S00271" || nAddr == "SW0034")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65537);
                    }

                    if (nAddr == "SW0276" ||
                       nAddr == "SW0277" ||
                       nAddr == "SW0278" ||
                       nAddr == "SW0284")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }

                    if (nAddr == "S00008" || nAddr == "S00097")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }

                    if (nAddr == "S00047" || nAddr == "S00048" || nAddr == "S00049")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }

                    if (nAddr == "SW0254" || nAddr == "S00043")
                    {
                        RetentiveTagEntryInLogic(TagDataTable.Rows[dtRows], 65535);
                    }
                }

                // PLC tags are stored without an address. The clearing happens after the
                // address-based checks above, so those still saw NAddr, but the expansion checks
                // further down compare an empty string for these tags.
                if (PLCCode != 0)
                {
                    nAddr = "";
                }
                // For code 187 scalars other than TIME and STRING, the stored type code is reset
                // from NoOfBytes: 0 gives 1, 2 gives 17 and 4 gives 18, and other sizes keep the
                // earlier code. The array alignment above used the DType-based code, and the
                // offset list chosen at the end of the row uses this final code.
                if (PLCCode == 187)
                {
                    if (Dtype == "TIME" || Dtype == "STRING")
                    {
                    }
                    else
                    {
                        if (NoOfBytes == 0) PLCdatatype = 1;
                        else if (NoOfBytes == 2) PLCdatatype = 17;
                        else if (NoOfBytes == 4) PLCdatatype = 18;
                    }
                }
                // Values follow the column order of the Tag insert: NoOfBytes fills Size, StaId
                // fills TagType, SMOffset fills StratonOffset and IsLogicTag fills RetentiveTag.
                // Only the new Ethernet scheme with comport 3 puts iValue, the Modbus slave ID, in
                // the NodeID column.
                if (com == 3)
                {
                    if (ClassList.CommonConstants.g_New_ETH_SCHEME)
                        sbTagInfo.Append("('" + tagId + "','" + tgName.Replace("'", "''") + "','" + nAddr.Replace("'", "''") + "','" + PLCdatatype + "','" + com + "','" + NoOfBytes + "','" + iValue + "','" + StaId + "','" + SMOffset + "','" + IsLogicTag + "'),");
                    else
                        sbTagInfo.Append("('" + tagId + "','" + tgName.Replace("'", "''") + "','" + nAddr.Replace("'", "''") + "','" + PLCdatatype + "','" + com + "','" + NoOfBytes + "','" + NodeId + "','" + StaId + "','" + SMOffset + "','" + IsLogicTag + "'),");
                }
                else
                    sbTagInfo.Append("('" + tagId + "','" + tgName.Replace("'", "''") + "','" + nAddr.Replace("'", "''") + "','" + PLCdatatype + "','" + com + "','" + NoOfBytes + "','" + NodeId + "','" + StaId + "','" + SMOffset + "','" + IsLogicTag + "'),");

                // Every STRING tag, array or not, records its StrLen.
                if (Dtype == "STRING")
                {
                    sbStrlen.Append("('" + tagId + "','" + StrLen + "'),");
                }

                // MQTT tuples are written only for tags whose IsSysTg text is exactly "False". A
                // null value, which the StaId test treats as non-system, is skipped here. A topic
                // of "0" or "" means the tag has none.
                if (sysTag == "False")
                {
                    if (topNm != "0")
                    {
                        if (topNm != "")
                        {
                            // iPublishorSubscribe and iQos are fields, read right after
                            // GetMQTTInfo is called with this tag's flags and topic.
                            GetMQTTInfo(bPublish, bSubscribe, topNm);
                            sbMQTT.Append("('" + tagId + "','" + iPublishorSubscribe + "','" + topNm.Replace("'", "''") + "','" + iQos + "'),");

                            if (bPublish == true || bSubscribe == true)
                            {
                                // Tags that publish or subscribe are registered with 65535, once
                                // for each row carrying the TagID.
                                DataRow[] drRows = TagDataTable.Select("TagID = '" + tagId + "'");
                                foreach (DataRow dr in drRows)
                                {
                                    RetentiveTagEntryInLogic(dr, 65535);
                                }
                            }
                        }
                    }
                }

                if (uiReconnectTagList.Contains(tagId))
                {
                    // Tags in uiReconnectTagList are also registered in logic with 65535.
                    DataRow[] dr = TagDataTable.Select("TagID = '" + tagId + "'");
                    foreach (DataRow row in dr)
                    {
                        RetentiveTagEntryInLogic(row, 65535);
                    }
                }

                _sTag._Tagid = tagId;
                // A value containing '#' keeps the text between the first '#' and the next '#' or
                // the end, cut at its first 'm' if it has one. "T#500ms" becomes "500ms" and then
                // "500", and "16#FF" becomes "FF".
                if (initVal.Contains("#"))
                {
                    string[] infoval = initVal.Split('#');
                    if (infoval[1].Contains("m"))
                    {
                        string[] Complimentval = infoval[1].Split('m');
                        initVal = Complimentval[0];
                    }
                    else
                        initVal = infoval[1];
                }

                // An enabled expansion tag found in the list of the product's IO-wizard variant
                // takes its initial value from GetExpansiontagInitialValue, which receives initVal
                // by reference.
                if (CommonConstants.IsProductSupports_IOWizard(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductPLC(CommonConstants.ProductIdentifier))
                {
                    if (IsExptag == (int)EnableORDisable.Enable && TotalExpansionIOWizardTags.Contains(nAddr))
                        GetExpansiontagInitialValue(nAddr, ref initVal);
                }
                else if (CommonConstants.IsProductSupports_IOWizard(CommonConstants.ProductIdentifier) && CommonConstants.IsProductPLC(CommonConstants.ProductIdentifier))
                {
                    if (IsExptag == (int)EnableORDisable.Enable && TotalFL_ExpansionIOWizardTags.Contains(nAddr))
                        GetExpansiontagInitialValue(nAddr, ref initVal);
                }
                // Trim removes single quotes only at both ends, so "'abc'" gives "abc". Quotes
                // inside remain and are doubled when the RDB tuple is built.
                if (initVal.Contains("'"))
                    _sTag.value = initVal.Trim('\'');
                else
                    _sTag.value = initVal;

                bool bSpecialChar = false;

                // Only scalar tags (Dimen "0") get an initial-value row in RDBTagData.
                if (dimension == "0")
                    sbRDB.Append("('" + _sTag._Tagid + "','" + _sTag.value.Replace("'", "''") + "'),");

                bSpecialChar = false;

                // Product 1860 also registers tags whose address is in ExepansionTags.
                if (ClassList.CommonConstants.ProductDataInfo.iProductID == 1860)
                {
                    if (ExepansionTags.Contains(nAddr))
                    {
                        DataRow[] dr = TagDataTable.Select("TagID = '" + tagId + "'");
                        foreach (DataRow row in dr)
                        {
                            RetentiveTagEntryInLogic(row, 65535);
                        }
                    }
                }

                // Each tag's name and final offset join one list: arrays go by Dimen, and scalars
                // go by their type code compared with the dataType members. A code equal to none
                // of those members puts the tag in no list.
                stSMemTagOffset _STData = new stSMemTagOffset();
                _STData.tgnm = tgName;
                _STData.offset = SMOffset;
                if (dimension != "0")
                    lstArrayOffsets.Add(_STData);
                else
                {
                    if (PLCdatatype == (int)dataType.BOOL || PLCdatatype == (int)dataType.BYTE || PLCdatatype == (int)dataType.SINT || PLCdatatype == (int)dataType.USINT)
                        lstBitOffsets.Add(_STData);
                    else if (PLCdatatype == (int)dataType.UINT
                        || PLCdatatype == (int)dataType.WORD || PLCdatatype == (int)dataType.INT)
                        lstByteOffsets.Add(_STData);
                    else if (PLCdatatype == (int)dataType.DWORD || PLCdatatype == (int)dataType.DINT
                        || PLCdatatype == (int)dataType.REAL || PLCdatatype == (int)dataType.UDINT)
                        lstWordOffsets.Add(_STData);
                    else if (PLCdatatype == (int)dataType.TIME)
                        lstTimeOffsets.Add(_STData);
                    else if (PLCdatatype == (int)dataType.STRING)
                        lstStrOffsets.Add(_STData);
                }
            }

            // SMemory layout. The final counters give the slot counts per size, laid out in the
            // order 4-byte, TIME, 2-byte, 1-byte, STRING, with _sizeBit holding the running byte
            // address. A region is written only when its count is positive, and its start is the
            // address before its size is added.
            double _sizeBit = 0;
            double _sizebyte = _wBit;
            double _sizeword = _wByte;
            double _sizedword = _wWord;
            int _sizeTime = (int)_wLong;
            int _sizeFloatNdStr = (int)_wFloat;
            int count = 1;

            // Example: _wWord 3, _wLong 0, _wByte 2, _wBit 5, _wFloat 1 and _strMemorySize 25 put
            // region 1 at 0, skip region 2, and put region 3 at 12, region 4 at 16 and region 5 at
            // 21, giving a running total of 46.
            count = 4;
            if (_sizedword > 0)
            {
                sqlSpecData.Append("('1','" + _sizeBit + "'),");
                _sizeBit += (_sizedword * count);
            }
            count = 4;
            if (_sizeTime > 0)
            {
                sqlSpecData.Append("('2','" + _sizeBit + "'),");
                _sizeBit += (_sizeTime * count);
            }
            count = 2;
            if (_sizeword > 0)
            {
                sqlSpecData.Append("('3','" + _sizeBit + "'),");
                _sizeBit += (_sizeword * count);
            }
            count = 1;
            if (_sizebyte > 0)
            {
                sqlSpecData.Append("('4','" + _sizeBit + "'),");
                _sizeBit += (_sizebyte * count);
            }
            // The string region is sized by _strMemorySize, the StrLen + 5 bytes summed over the
            // STRING tags seen in the loop, and not by its slot counter.
            count = _strMemorySize;
            if (_sizeFloatNdStr > 0)
            {
                sqlSpecData.Append("('5','" + _sizeBit + "'),");
                _sizeBit += count;
            }
            // Rounds the end up to a multiple of 4 before the array region: 46 becomes 48.
            if (_sizeBit % 4 != 0)
                _sizeBit += (4 - (_sizeBit % 4));
            // Region 6, for arrays, is written only when some row was counted in
            // expansionTagCount, and it starts at the padded address.
            if (expansionTagCount > 0)
            {
                sqlSpecData.Append("('6','" + _sizeBit + "'),");
            }
            if (sqlSpecData.Length > 0)
            {
                // Removes the comma after the last tuple, which is what makes the statement valid.
                sqlSpecData = sqlSpecData.Remove(sqlSpecData.Length - 1, 1);
                string speT = "INSERT INTO SMemory(DType,StartAddr) values " + sqlSpecData;
                SQLiteCommand cmdSpecData = new SQLiteCommand(speT, m_dbConnection);
                cmdSpecData.ExecuteNonQuery();
            }

            // lstPLCArrayTags now holds the absolute offsets set during the loop. They are
            // appended to the shared strPLCArraySMem builder, which this method does not execute.
            foreach (stPLCArrayData _tmpArrayData in lstPLCArrayTags)
            {
                // Base Tag ID, virtual Tag ID, datatype and Offset
                stPLCArrayData _TempStruct = _tmpArrayData;
                strPLCArraySMem.Append("('" + _TempStruct.BaseTagID + "','" + _TempStruct.VirtualTagID + "','" + _TempStruct.DataType + "','" + _TempStruct.offset + "'),");
            }

            //sort the list based on offset
            lstBitOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });
            // Each list is ordered ascending by offset. List.Sort is not stable, so tags with
            // equal offsets keep no fixed order.
            lstByteOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });
            lstWordOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });
            lstTimeOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });
            lstStrOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });
            lstArrayOffsets.Sort(delegate (stSMemTagOffset s1, stSMemTagOffset s2) { return s1.offset.CompareTo(s2.offset); });

            // Reset to 65535 once all rows have been handled, before the inserts.
            VirtualAddNumber = 65535;
            // Each insert below sends all of a builder's tuples as one statement. The values are
            // embedded as quoted text, so names and topics depend on the quote doubling done when
            // they were appended.
            if (sbTagInfo.Length > 0)
            {
                sbTagInfo = sbTagInfo.Remove(sbTagInfo.Length - 1, 1);
                // The column order here must match the order of values in each Tag tuple built in
                // the loop.
                string sTags = "INSERT INTO Tag (TagID,TagName,TagAddress,TagDataType,ComPort,Size,NodeID,TagType,StratonOffset,RetentiveTag) values " + sbTagInfo;
                SQLiteCommand cmdTags = new SQLiteCommand(sTags, m_dbConnection);
                cmdTags.ExecuteNonQuery();
            }
            if (sbNodeStatus.Length > 0)
            {
                sbNodeStatus = sbNodeStatus.Remove(sbNodeStatus.Length - 1, 1);
                // The NodeStatus column order must match the 15 values of each tuple built for
                // node status tags.
                string Nstatus = "INSERT INTO NodeStatus (NodeID,TagID,NodePort,StNodeAddr,NodeIndex,ReconnectTagID,ForceCmdFlg,FloatFrmt,TwoBtIntFrmt,FourBtIntFrmt,LongFloatFrmt,MultiR,DefaultReg_AddrType,DefaultReg_NoOfwords,DefaultReg_SA) values" + sbNodeStatus;
                SQLiteCommand cmdNStatus = new SQLiteCommand(Nstatus, m_dbConnection);
                cmdNStatus.ExecuteNonQuery();
            }
            // retentiveTag is a field that this method appends to but never clears, so any tuples
            // it held on entry are inserted along with this run's.
            if (retentiveTag.Length > 0)
            {
                retentiveTag = retentiveTag.Remove(retentiveTag.Length - 1, 1);
                string sRetentiveTag = "INSERT INTO RetentiveTag (TagID,TagDataType,StratonOffset,ArrayTag) values" + retentiveTag;
                SQLiteCommand cmdRTags = new SQLiteCommand(sRetentiveTag, m_dbConnection);
                cmdRTags.ExecuteNonQuery();
            }

            if (sbStrlen.Length > 0)
            {
                sbStrlen = sbStrlen.Remove(sbStrlen.Length - 1, 1);
                // StringLength gets one row for each STRING tag.
                string sStrlenTag = "INSERT INTO StringLength (TagID,Length) values" + sbStrlen;
                SQLiteCommand cmdStrlenTags = new SQLiteCommand(sStrlenTag, m_dbConnection);
                cmdStrlenTags.ExecuteNonQuery();
            }

            // RDBTagData goes to memdbConnection. sl_tran was begun on m_dbConnection, so it
            // covers this insert only if both names refer to the same connection.
            if (sbRDB.Length > 0)
            {
                sbRDB = sbRDB.Remove(sbRDB.Length - 1, 1);
                string sRDBTag = "INSERT INTO RDBTagData (TagID,TagValue) values" + sbRDB;
                SQLiteCommand cmdRDBTags = new SQLiteCommand(sRDBTag, memdbConnection);
                cmdRDBTags.ExecuteNonQuery();
            }



            if (sbMQTT.Length > 0)
            {
                sbMQTT = sbMQTT.Remove(sbMQTT.Length - 1, 1);
                // Topic names were quote-doubled when their tuples were appended.
                string sTagMQTT = "INSERT INTO MQTTTag (TagID,PublishorSubscribe,TopicName,QoS) values" + sbMQTT;
                SQLiteCommand cmdMQTTTag = new SQLiteCommand(sTagMQTT, m_dbConnection);
                cmdMQTTTag.ExecuteNonQuery();
            }

            // Commits every m_dbConnection insert above at once. It is reached only if no earlier
            // step threw.
            sl_tran.Commit();
        }
    }
}
