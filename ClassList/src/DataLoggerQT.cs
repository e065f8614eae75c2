/*
 * Keeps a data logger setup for a project and moves it between memory, binary project files and an
 * XML file. The outer class holds the header bytes, the register tag addresses shared by all
 * groups, the per-group logging bit and group control addresses, the time tag addresses and a list
 * of LoggerGroup objects. Each LoggerGroup holds one group's settings record, its logged tag ids,
 * data types and 6-byte direct and indirect addresses, plus its print settings and print tags.
 * Read, Read_Prizm and Write walk the same byte layout group by group, and GetTotalBytes and
 * GetTotalBytesofPrintTags count those bytes ahead of writing. Tag ids must be set first;
 * GetTotalBytes then sizes the address arrays, and the Assign and Set address methods fill them by
 * tag id before Write runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Xml;
namespace ClassList
{
    
    public partial class DataLoggerQT
    {
        public partial class LoggerGroup
        {
            /// <summary>
            /// One group's settings record: mode, timing, data type, tag counts and file name.
            /// Callers change a field by copying the record out, editing the copy and assigning it
            /// back, as Read, SetFrequencyTagsIndirectAddressBytes and
            /// SetDataLoggerInfoForProductConversion do.
            /// </summary>
            private CommonConstants.LoggerGroupInfoQT _loggerGroupInfo;
            /// <summary>
            /// Rows of 6 direct address bytes, one row per logged tag, in the order of
            /// _loggerGroupTags. Read sizes it from LoggedTags, and GetTotalBytes reallocates it
            /// from the tag list count, which zeroes every row.
            /// </summary>
            private byte[,] _loggerGroupDirectTagAddress;
            /// <summary>
            /// Indirect counterpart of the direct address rows. It has the same row order and is
            /// sized the same way by Read and GetTotalBytes. Write emits each tag's direct row
            /// first, then its indirect row.
            /// </summary>
            private byte[,] _loggerGroupIndirectTagAddress;
            private byte[] _loggerGroupTagsDataTypeByteArr;
            /// <summary>
            /// Logged tag ids. Position i here is row i of both address arrays and entry i of the
            /// data type list. AssignTagDirectAddressBytes and AssignTagIndirectAddressBytes rely
            /// on this to place each tag's bytes.
            /// </summary>
            private List<int> _loggerGroupTags;
            /// <summary>
            /// Data type per logged tag, filled by Read, ReadXML or SetTagListDataType. Write emits
            /// entry i as the 13th byte of tag i's record, so the list must hold at least
            /// LoggedTags entries and each value must fit in a byte.
            /// </summary>
            private List<int> _loggerGroupTagsDataType;
            private CommonConstants.PrintPropertiesInfo _printPropertiesInfo;
            /// <summary>
            /// Tag id per print tag, kept at the same index as _lstPrintingTags and _headerName.
            /// SetPrintTagsDirectAddressBytes and SetPrintTagsIndirectAddressBytes search this list
            /// and use the index they find to reach the matching print tag record.
            /// </summary>
            private List<int> _printPropTags;
            /// <summary>
            /// Page and margin settings of the print block, written and read as one packed 16-byte
            /// record. It starts zeroed and is filled by SetPrintPropertiesInfo,
            /// SetPrintPropInfoFromDatarow or ReadPrintPropInfo_Prizm.
            /// </summary>
            private PrintPropInfo _printPropInfo;
            private CommonConstants.PrintTagsInformation _printTagsInfo;
            /// <summary>
            /// Scratch total for GetTotalBytesofPrintTags. It is reset to zero at the start of
            /// every call, so it only ever holds the last result.
            /// </summary>
            private int _printTagsTotalBytes;
            private byte _length;
            /// <summary>
            /// Number of print tag records to write. It is set from the print properties or from
            /// the file, not from _lstPrintingTags.Count, so the header names and print tags must
            /// hold at least this many entries before WritePrintPropInfo runs.
            /// </summary>
            private byte _noofTagsToPrint;

            /// <summary>
            /// The 6 direct address bytes of the tag that supplies the page lines. They are written
            /// only when the page line tag type is 1. GetTotalBytesofPrintTags counts 6 for them
            /// whatever the array length, so an array set from outside must be 6 bytes long.
            /// </summary>
            private byte[] _LoggerGroupTagTypePageLinesDirectTagAddr;
            /// <summary>
            /// Indirect counterpart, written right after the direct bytes under the same condition
            /// and with the same 6-byte expectation.
            /// </summary>
            private byte[] _LoggerGroupTagTypePageLinesIndirectTagAddr;
            /// <summary>
            /// One packed 19-byte record per print tag, kept index-aligned with _headerName and
            /// _printPropTags.
            /// </summary>
            private List<PrintingTags> _lstPrintingTags;
            /// <summary>
            /// Fixed number of lines per page. It is written as one byte only when no tag supplies
            /// the page lines.
            /// </summary>
            private byte _LoggerGroupPageLines;
            /// <summary>
            /// Tag id of the page lines tag. IsTagUsed and ReplaceTagID both look at it, so a tag
            /// used only for the page lines still counts as used and is still renamed.
            /// </summary>
            private int _LoggerGroupPageLinesTagId;
            
            private string _headerLine1;
            private string _headerLine2;
            private string _headerLine3;
            private string _headerLine4;
            /// <summary>
            /// Footer texts, written after the four header lines and before the three event texts.
            /// Like the headers, they must not be null.
            /// </summary>
            private string _footerLine1;
            private string _footerLine2;
            private string _footerLine3;
            private string _footerLine4;
            /// <summary>
            /// Texts for the power failure, communication break and power up events, written in
            /// that order after the footers.
            /// </summary>
            private string _powerFailure;
            private string _communicationBreak;
            private string _powerUp;
            /// <summary>
            /// Header text per print tag. It starts with 20 null slots. SetPrintTagsInfo and
            /// SetPrintPropTagsFromDatarow replace it with an array sized to their input, while
            /// ReadPrintPropInfo_Prizm only ever grows it.
            /// </summary>
            private string[] _headerName;
            /// <summary>
            /// 1 means printing is on. With any other value the print block is a single status byte
            /// in the file, and its byte count is 1.
            /// </summary>
            private byte _LoggerGroupPrintingStatus;
            /// <summary>
            /// 1 means a tag's addresses supply the page lines. Any other value means the fixed
            /// line count is used.
            /// </summary>
            private byte _LoggergroupTagTypeForPageLines;

            /// <summary>
            /// Pack = 1 makes this a fixed 16-byte record with no padding, as written by
            /// RawSerialize.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            private struct PrintPropInfo
            {
                /// <summary>
                /// Field order is byte order in the file. Reordering or retyping a field moves
                /// every later byte of the record and breaks reading existing files: 2 + 1 + 1 + 2
                /// × 4 + 4 × 1 = 16 bytes.
                /// </summary>
                public UInt16 GroupBytes;
                public byte PaperSize;
                public byte AdjusingByte;
                public UInt16 LeftMargin;
                public UInt16 RightMargin;
                public UInt16 TopMargin;
                public UInt16 BottomMargin;
                public byte HeaderDateDisplay;
                public byte TimeColumnDisplay;
                public byte TimeColumnWidth;
                public byte FooterDateDisplay;
            }
            /// <summary>
            /// Pack = 1 with two fixed 6-byte arrays makes each print tag record 19 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            private struct PrintingTags
            {
                /// <summary>
                /// Byte order in the file follows this field order: 2 + 1 + 1 + 1 + 1 + 1 bytes,
                /// then the two 6-byte arrays, 19 bytes in all.
                /// </summary>
                public UInt16 ColumnWidth;
                public byte Format;
                public byte DecimalPointLocation;
                public byte DataType;
                public byte GroupofTag;
                public byte TagIndex;
                /// <summary>
                /// SizeConst fixes this array at 6 marshalled bytes. SetPrintTagsInfo and
                /// SetPrintPropTagsFromDatarow give every entry they create fresh 6-byte arrays for
                /// both addresses.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                public byte[] DirectAddressofTag;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                public byte[] IndirectAddressofTag;
            }
            /// <summary>
            /// 1 turns printing on for this group. GetTagIdForTagPageLines,
            /// GetTagPageLinesIndirectAdderessBytes and SetTagPageLinesTagId all check it before
            /// touching the page lines tag.
            /// </summary>
            public byte PrintingStatus
            {
                get { return _LoggerGroupPrintingStatus; }
                set { _LoggerGroupPrintingStatus = value; }
            }
            /// <summary>
            /// Page lines tag id. The -1 set by the constructor means no tag has been set yet.
            /// </summary>
            public int TagPageLinesTagID
            {
                get { return _LoggerGroupPageLinesTagId; }
                set { _LoggerGroupPageLinesTagId = value; }
            }
            public byte TagTypeForPageLines
            {
                get { return _LoggergroupTagTypeForPageLines; }
                set { _LoggergroupTagTypeForPageLines = value; }
            }
            public CommonConstants.LoggerGroupInfoQT LoggerGroupInfo
            {
                get { return _loggerGroupInfo; }
                set { _loggerGroupInfo = value; }
            }
            /// <summary>
            /// The list itself is returned, so callers such as SetIndirectAddressTagID, SetTagList
            /// and ReadXML change it in place.
            /// </summary>
            public List<int> LoggerGroupTags
            {
                get { return _loggerGroupTags; }
                set { _loggerGroupTags = value; }
            }
            public List<int> LoggerGroupTagsDataType
            {
                get { return _loggerGroupTagsDataType; }
                set { _loggerGroupTagsDataType = value; }
            }
            public byte[] LoggerGroupTagsDataTypeByteArr
            {
                get { return _loggerGroupTagsDataTypeByteArr; }
                set { _loggerGroupTagsDataTypeByteArr = value; }
            }
            public byte[,] LoggerGroupDirectTagAddress
            {
                get { return _loggerGroupDirectTagAddress; }
                set { _loggerGroupDirectTagAddress = value; }
            }
            /// <summary>
            /// Read-only here. It changes only through SetPrintPropertiesInfo,
            /// SetPrintPropInfoFromDatarow or ReadPrintPropInfo_Prizm.
            /// </summary>
            public byte NoOfTagsToPrint
            {
                get { return _noofTagsToPrint; }
            }
            public byte[,] LoggerGroupIndirectTagAddress
            {
                get { return _loggerGroupIndirectTagAddress; }
                set { _loggerGroupIndirectTagAddress = value; }
            }
            public CommonConstants.PrintPropertiesInfo PrintPropertiesInfo
            {
                get { return _printPropertiesInfo; }
                set { _printPropertiesInfo = value; }
            }
            /// <summary>
            /// The list itself is returned. SetPrintTagsIndirectAddressTagID and
            /// SetPrintPropTagsFromDatarow append to it in place.
            /// </summary>
            public List<int> PrintPropTags
            {
                get { return _printPropTags; }
                set { _printPropTags = value; }
            }
            public CommonConstants.PrintTagsInformation PrntTagsInfo
            {
                get { return _printTagsInfo; }
                set { _printTagsInfo = value; }
            }
            /// <summary>
            /// The result is only 0 or 1. It depends solely on whether the first print tag id is
            /// non-zero.
            /// </summary>
            public int PrintTagsCount
            {
                get
                {
                    int TagsCount = 0;                    
                    // An empty list gives 0 without indexing. Example: ids {0, 7} give 0 and ids
                    // {7, 0} give 1, because only entry 0 is tested.
                    if (_printPropTags.Count > 0)
                    {
                        if (_printPropTags[0] != 0)
                            TagsCount = 1;
                        else
                            TagsCount = 0;
                    }
                   return TagsCount;
                }
            }
            #region "Print Properties Methods..."

            /// <summary>
            /// A new group has printing off, zeroed print properties, no print tags and no logged
            /// tags. Every text is set to empty rather than left null, because WritePrintPropInfo
            /// and GetTotalBytesofPrintTags read their lengths.
            /// </summary>
            public LoggerGroup()
            {
                _loggerGroupInfo = new CommonConstants.LoggerGroupInfoQT();
                _loggerGroupTags = new List<int>();
                _loggerGroupTagsDataType = new List<int>();
                // The page lines addresses start as six zero bytes each. A group that never had
                // them set therefore still writes 12 bytes when its page line tag type is 1.
                _LoggerGroupTagTypePageLinesDirectTagAddr = new byte[6];
                _LoggerGroupTagTypePageLinesIndirectTagAddr = new byte[6];
                _lstPrintingTags = new List<PrintingTags>();
                _printPropTags = new List<int>();
                // A fixed page length of 10 lines is the default. A tag id of -1 means no tag
                // supplies the page lines.
                _LoggerGroupPageLines = 10;
                _LoggerGroupPageLinesTagId = -1;
                _headerLine1 = "";
                _headerLine2 = "";
                _headerLine3 = "";
                _headerLine4 = "";
                _footerLine1 = "";
                _footerLine2 = "";
                _footerLine3 = "";
                _footerLine4 = "";
                _powerFailure = "";
                _communicationBreak = "";
                _powerUp = "";
                // Room for 20 header names until print tag settings are applied. The unset entries
                // are null.
                _headerName = new string[20];
                // The remaining counters start at zero: no print bytes counted, printing off and
                // fixed page lines.
                _printTagsTotalBytes = 0;
                _LoggerGroupPrintingStatus = 0;
                _LoggergroupTagTypeForPageLines = 0;
            }
            /// <summary>
            /// To Write Print Properties Information Into Project File...
            /// </summary>
            /// <param name="pFileStream">Pass an Correct File Stream Object</param>
            public void WritePrintPropInfo(FileStream pFileStream)
            {
                // Used only for the print tag header names. The fixed texts below are written char
                // by char instead.
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                // These buffers are replaced by the RawSerialize results below. Their sizes are
                // the expected record sizes, 16 and 19 bytes.
                byte[] btPrintPropinfo = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                byte[] btPrintingTags = new byte[Marshal.SizeOf(typeof(PrintingTags))];

                // A status byte is always written. The rest of the block exists only when printing
                // is on (status 1).
                pFileStream.WriteByte(_LoggerGroupPrintingStatus);
                if (_LoggerGroupPrintingStatus == (byte)1)
                {
                    // RawSerialize turns the record into its 16 packed bytes, the same 16 that
                    // GetTotalBytesofPrintTags counts.
                    btPrintPropinfo = CommonConstants.RawSerialize(_printPropInfo);
                    pFileStream.Write(btPrintPropinfo, 0, btPrintPropinfo.Length);
                    // Each text is written as one length byte, then one byte per char. A length
                    // over 255 or a char above 255 throws OverflowException.
                    pFileStream.WriteByte(Convert.ToByte(_headerLine1.Length));
                    for (int btl = 0; btl < (_headerLine1.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine1[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine2.Length));
                    for (int btl = 0; btl < (_headerLine2.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine2[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine3.Length));
                    for (int btl = 0; btl < (_headerLine3.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine3[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_headerLine4.Length));
                    for (int btl = 0; btl < (_headerLine4.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_headerLine4[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine1.Length));
                    for (int btl = 0; btl < (_footerLine1.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine1[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine2.Length));
                    for (int btl = 0; btl < (_footerLine2.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine2[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine3.Length));
                    for (int btl = 0; btl < (_footerLine3.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine3[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_footerLine4.Length));
                    for (int btl = 0; btl < (_footerLine4.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_footerLine4[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_powerFailure.Length));
                    for (int btl = 0; btl < (_powerFailure.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_powerFailure[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_communicationBreak.Length));
                    for (int btl = 0; btl < (_communicationBreak.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_communicationBreak[btl]));
                    pFileStream.WriteByte(Convert.ToByte(_powerUp.Length));
                    for (int btl = 0; btl < (_powerUp.Length); btl++)
                        pFileStream.WriteByte(Convert.ToByte(_powerUp[btl]));
                    // The tag type byte comes first, so a reader can tell whether 12 address bytes
                    // or one line count byte follow.
                    pFileStream.WriteByte(_LoggergroupTagTypeForPageLines);
                    // When a tag supplies the page lines, its 6 direct and 6 indirect address
                    // bytes are written. Otherwise one byte holds the fixed line count.
                    if (_LoggergroupTagTypeForPageLines == (byte)1)
                    {
                        pFileStream.Write(_LoggerGroupTagTypePageLinesDirectTagAddr, 0, _LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Write(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        pFileStream.WriteByte(_LoggerGroupPageLines);
                    // Number of print tag records that follow. ReadPrintPropInfo_Prizm uses it as
                    // its loop bound.
                    pFileStream.WriteByte(_noofTagsToPrint);
                    // A zero byte follows the print tag count.
                    pFileStream.WriteByte(Convert.ToByte(0));
                    // _headerName and _lstPrintingTags must hold at least _noofTagsToPrint
                    // entries. Header names go through ASCII, so other chars become '?'.
                    for (int itL = 0; itL < (_noofTagsToPrint); itL++)
                    {
                        // Each print tag is written as a length byte, the name bytes and the
                        // 19-byte record. Example: the name "Temp" writes 4, then four name bytes,
                        // then 19 bytes, 24 bytes in all.
                        pFileStream.WriteByte(Convert.ToByte(_headerName[itL].Length));
                        byte[] bytes = new byte[_headerName[itL].Length];
                        // In ASCII each char becomes one byte, so the array length equals the
                        // length byte written above.
                        bytes = asciiEncoding.GetBytes(_headerName[itL]);
                        pFileStream.Write(bytes, 0, bytes.Length);
                        // The record carries the tag's current direct and indirect addresses.
                        // These must be filled through SetPrintTagsDirectAddressBytes and
                        // SetPrintTagsIndirectAddressBytes before writing, or zeros are written.
                        btPrintingTags = CommonConstants.RawSerialize(_lstPrintingTags[itL]);
                        pFileStream.Write(btPrintingTags, 0, btPrintingTags.Length);
                    }
                }
            }
            /// <summary>
            /// Reads back what WritePrintPropInfo writes (the layout of Prizm files): the status byte and, when printing is on, the print properties, the eleven texts, the page lines and the print tags.
            /// </summary>
            public void ReadPrintPropInfo_Prizm(FileStream pFileStream)
            {
                // ReadByte returns -1 at the end of the stream, and Convert.ToByte(-1) throws
                // OverflowException. A truncated file therefore stops the read here or at any
                // later converted ReadByte.
                _LoggerGroupPrintingStatus = Convert.ToByte(pFileStream.ReadByte());
                if (_LoggerGroupPrintingStatus == 1)
                {
                    // Buffers sized to the packed records, 16 and 19 bytes. The tag buffer is
                    // reused for every print tag.
                    byte[] btPrintPropRdBytes = new byte[Marshal.SizeOf(typeof(PrintPropInfo))];
                    byte[] btPrintTagsRdBytes = new byte[Marshal.SizeOf(typeof(PrintingTags))];
                    pFileStream.Read(btPrintPropRdBytes, 0, btPrintPropRdBytes.Length);
                    // RawDeserialize rebuilds the record from the bytes in field order.
                    _printPropInfo = (PrintPropInfo)CommonConstants.RawDeserialize(btPrintPropRdBytes, typeof(PrintPropInfo));
                    // The texts come back in the order WritePrintPropInfo writes them: four
                    // headers, four footers, then power failure, communication break and power up.
                    _headerLine1 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine2 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine3 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _headerLine4 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine1 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine2 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine3 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _footerLine4 = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _powerFailure = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _communicationBreak = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                    _powerUp = DataLogger.LoggerGroup.ReadPrintText(pFileStream);

                    // The tag type byte decides which form of the page lines follows, as on write.
                    _LoggergroupTagTypeForPageLines = Convert.ToByte(pFileStream.ReadByte());
                    if (_LoggergroupTagTypeForPageLines == 1)
                    {
                        // These reads fill the group's existing 6-byte arrays in place.
                        pFileStream.Read(_LoggerGroupTagTypePageLinesDirectTagAddr, 0, _LoggerGroupTagTypePageLinesDirectTagAddr.Length);
                        pFileStream.Read(_LoggerGroupTagTypePageLinesIndirectTagAddr, 0, _LoggerGroupTagTypePageLinesIndirectTagAddr.Length);
                    }
                    else
                        _LoggerGroupPageLines = Convert.ToByte(pFileStream.ReadByte());

                    // Print tag count. The zero byte written after it is skipped on the next line.
                    _noofTagsToPrint = Convert.ToByte(pFileStream.ReadByte());
                    pFileStream.ReadByte();//reserved byte

                    // The header name array only grows here. If it is already longer, entries past
                    // the count keep their earlier names, and GetHeaderString still sees them.
                    if (_headerName.Length < _noofTagsToPrint)
                        _headerName = new string[_noofTagsToPrint];
                    // Print tags from before are cleared so that the records read next start at
                    // index 0. _printPropTags is left alone; tag ids can be added through
                    // SetPrintTagsIndirectAddressTagID.
                    _lstPrintingTags.Clear();
                    for (int prCount = 0; prCount < _noofTagsToPrint; prCount++)
                    {
                        _headerName[prCount] = DataLogger.LoggerGroup.ReadPrintText(pFileStream);
                        pFileStream.Read(btPrintTagsRdBytes, 0, btPrintTagsRdBytes.Length);
                        // The 19-byte buffer is reused, and RawDeserialize builds a new record
                        // from it on each pass.
                        _lstPrintingTags.Add((PrintingTags)CommonConstants.RawDeserialize(btPrintTagsRdBytes, typeof(PrintingTags)));
                    }
                }
            }
            /// <summary>
            /// Copies the print block into named columns of the row. The columns must already
            /// exist, or the DataRow indexer throws ArgumentException. The printing status and the
            /// page lines addresses are not stored in the row.
            /// </summary>
            public void GetPrintPropInfoinDatarow(ref DataRow pdrPrinting)
            {
                pdrPrinting["GrpBytes"] = _printPropInfo.GroupBytes;
                pdrPrinting["PaperSz"] = _printPropInfo.PaperSize;
                pdrPrinting["AdjByte"] = _printPropInfo.AdjusingByte;
                pdrPrinting["LMargin"] = _printPropInfo.LeftMargin;
                pdrPrinting["RMargin"] = _printPropInfo.RightMargin;
                pdrPrinting["TMargin"] = _printPropInfo.TopMargin;
                pdrPrinting["BMargin"] = _printPropInfo.BottomMargin;
                pdrPrinting["HdrDateDisp"] = _printPropInfo.HeaderDateDisplay;
                pdrPrinting["TimeColDisp"] = _printPropInfo.TimeColumnDisplay;
                pdrPrinting["TimeColWidth"] = _printPropInfo.TimeColumnWidth;
                pdrPrinting["FtrDateDisp"] = _printPropInfo.FooterDateDisplay;

                pdrPrinting["HL1"] = _headerLine1;
                pdrPrinting["HL2"] = _headerLine2;
                pdrPrinting["HL3"] = _headerLine3;
                pdrPrinting["HL4"] = _headerLine4;
                pdrPrinting["FtrL1"] = _footerLine1;
                pdrPrinting["FtrL2"] = _footerLine2;
                pdrPrinting["FtrL3"] = _footerLine3;
                pdrPrinting["FtrL4"] = _footerLine4;
                pdrPrinting["PwrFail"] = _powerFailure;
                pdrPrinting["CommBrk"] = _communicationBreak;
                pdrPrinting["PowerUp"] = _powerUp;
                pdrPrinting["LgrGrpTgTypeFrPgLines"] = _LoggergroupTagTypeForPageLines;
                pdrPrinting["LgrGrpPgLinesTg"] = _LoggerGroupPageLinesTagId;
                pdrPrinting["LgrGrpPgLines"] = _LoggerGroupPageLines;
                pdrPrinting["NoofTgsToPrnt"] = _noofTagsToPrint;
            }
            /// <summary>
            /// Reverse of GetPrintPropInfoinDatarow. Convert.ToByte and Convert.ToUInt16 throw for
            /// DBNull or out-of-range values, and ToString turns DBNull into an empty text. The
            /// printing status is not read, so it keeps its current value.
            /// </summary>
            public void SetPrintPropInfoFromDatarow(DataRow pdrPrinting)
            {
                _printPropInfo.GroupBytes = Convert.ToUInt16(pdrPrinting["GrpBytes"]);
                _printPropInfo.PaperSize = Convert.ToByte(pdrPrinting["PaperSz"]);
                _printPropInfo.AdjusingByte = Convert.ToByte(pdrPrinting["AdjByte"]);
                _printPropInfo.LeftMargin = Convert.ToUInt16(pdrPrinting["LMargin"]);
                _printPropInfo.RightMargin = Convert.ToUInt16(pdrPrinting["RMargin"]);
                _printPropInfo.TopMargin = Convert.ToUInt16(pdrPrinting["TMargin"]);
                _printPropInfo.BottomMargin = Convert.ToUInt16(pdrPrinting["BMargin"]);
                _printPropInfo.HeaderDateDisplay = Convert.ToByte(pdrPrinting["HdrDateDisp"]);
                _printPropInfo.TimeColumnDisplay = Convert.ToByte(pdrPrinting["TimeColDisp"]);
                _printPropInfo.TimeColumnWidth = Convert.ToByte(pdrPrinting["TimeColWidth"]);
                _printPropInfo.FooterDateDisplay = Convert.ToByte(pdrPrinting["FtrDateDisp"]);
                _headerLine1 = pdrPrinting["HL1"].ToString();
                _headerLine2 = pdrPrinting["HL2"].ToString();
                _headerLine3 = pdrPrinting["HL3"].ToString();
                _headerLine4 = pdrPrinting["HL4"].ToString();
                _footerLine1 = pdrPrinting["FtrL1"].ToString();
                _footerLine2 = pdrPrinting["FtrL2"].ToString();
                _footerLine3 = pdrPrinting["FtrL3"].ToString();
                _footerLine4 = pdrPrinting["FtrL4"].ToString();
                _powerFailure = pdrPrinting["PwrFail"].ToString();
                _communicationBreak = pdrPrinting["CommBrk"].ToString();
                _powerUp = pdrPrinting["PowerUp"].ToString();
                _LoggergroupTagTypeForPageLines = Convert.ToByte(pdrPrinting["LgrGrpTgTypeFrPgLines"]);
                _LoggerGroupPageLinesTagId = Convert.ToInt32(pdrPrinting["LgrGrpPgLinesTg"]);
                _LoggerGroupPageLines = Convert.ToByte(pdrPrinting["LgrGrpPgLines"]);
                // The print tag count comes from the row. The print tag rows themselves are loaded
                // separately through SetPrintPropTagsFromDatarow.
                _noofTagsToPrint = Convert.ToByte(pdrPrinting["NoofTgsToPrnt"]);
            }

            /// <summary>
            /// Copies print tag pindex into a row. pindex must be valid in _headerName,
            /// _lstPrintingTags and PrintPropTags. The address bytes are not stored.
            /// </summary>
            public void GetPrintPropTagsinDatarow(ref DataRow pdrPrintingTags, int pindex)
            {                
                pdrPrintingTags["HdrNm"] = _headerName[pindex];
                pdrPrintingTags["ColWidth"] = _lstPrintingTags[pindex].ColumnWidth;
                pdrPrintingTags["Frmt"] = _lstPrintingTags[pindex].Format;
                pdrPrintingTags["DecPntLoc"] = _lstPrintingTags[pindex].DecimalPointLocation;
                pdrPrintingTags["DType"] = _lstPrintingTags[pindex].DataType;
                pdrPrintingTags["GrpofTg"] = _lstPrintingTags[pindex].GroupofTag;
                pdrPrintingTags["TgIndex"] = _lstPrintingTags[pindex].TagIndex;
                pdrPrintingTags["TagId"] = PrintPropTags[pindex];
            }
            /// <summary>
            /// Each row yields one header name, one print tag with zeroed 6-byte addresses and one
            /// tag id. The name array is replaced, while the print tags and tag ids are added to
            /// the end of their lists.
            /// </summary>
            public void SetPrintPropTagsFromDatarow(DataRow[] pdrPrintingTags)
            {
                _headerName = new string[pdrPrintingTags.Length];
                for (int index = 0; index < pdrPrintingTags.Length; index++)
                {
                    PrintingTags pTTagInfo = new PrintingTags();
                    _headerName[index] = pdrPrintingTags[index]["HdrNm"].ToString();
                    pTTagInfo.ColumnWidth = Convert.ToUInt16(pdrPrintingTags[index]["ColWidth"]);
                    pTTagInfo.Format = Convert.ToByte(pdrPrintingTags[index]["Frmt"]);
                    pTTagInfo.DecimalPointLocation = Convert.ToByte(pdrPrintingTags[index]["DecPntLoc"]);
                    pTTagInfo.DataType = Convert.ToByte(pdrPrintingTags[index]["DType"]);
                    pTTagInfo.GroupofTag = Convert.ToByte(pdrPrintingTags[index]["GrpofTg"]);
                    pTTagInfo.TagIndex = Convert.ToByte(pdrPrintingTags[index]["TgIndex"]);
                    // Addresses start as zeros. They are filled later through
                    // SetPrintTagsDirectAddressBytes and SetPrintTagsIndirectAddressBytes, which
                    // find this entry by its tag id.
                    pTTagInfo.DirectAddressofTag = new byte[6];
                    pTTagInfo.IndirectAddressofTag = new byte[6];

                    PrintPropTags.Add(Convert.ToInt32(pdrPrintingTags[index]["TagId"]));
                    _lstPrintingTags.Add(pTTagInfo);
                }
            }
            /// <summary>
            /// To GetTotalBytes...
            /// </summary>
            /// <returns>integer value for total bytes</returns>
            public int GetTotalBytesofPrintTags()
            {
                // This must mirror WritePrintPropInfo byte for byte. With printing on, empty
                // texts, fixed page lines and no print tags, the total is 1 + 16 + 11 + 1 + 1 + 2
                // = 32. Each print tag adds 1 + name length + 19.
                _printTagsTotalBytes = 0;
                // The status byte is counted even when printing is off, so a group with printing
                // off counts 1.
                _printTagsTotalBytes++;                        
                if (_LoggerGroupPrintingStatus == (byte)1)
                {
                    // 16 bytes for the packed print properties record.
                    _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintPropInfo));
                    
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_headerLine1.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_headerLine2.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_headerLine3.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_headerLine4.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_footerLine1.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_footerLine2.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_footerLine3.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_footerLine4.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_powerFailure.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_communicationBreak.Length); it++)
                        _printTagsTotalBytes++;
                    //Length Bytes
                    _printTagsTotalBytes++;
                    for (int it = 0; it < (_powerUp.Length); it++)
                        _printTagsTotalBytes++;
                    // The page line tag type byte.
                    _printTagsTotalBytes++;
                    // 12 address bytes when a tag supplies the page lines, otherwise one line
                    // count byte.
                    if (_LoggergroupTagTypeForPageLines == (byte)1)
                    {
                        _printTagsTotalBytes += 6;
                        _printTagsTotalBytes += 6;                        
                    }
                    else
                        _printTagsTotalBytes++;
                    // The print tag count byte, then the zero byte that follows it.
                    _printTagsTotalBytes++;
                    _printTagsTotalBytes++;
                    for (int itL = 0; itL < (_noofTagsToPrint); itL++)
                    {
                        // The length byte of the header name.
                        _printTagsTotalBytes++;
                        // Convert.ToByte throws for a header name longer than 255 chars, as the
                        // write does.
                        _printTagsTotalBytes += Convert.ToByte(_headerName[itL].Length); 
                        // 19 bytes for the packed print tag record.
                        _printTagsTotalBytes += Marshal.SizeOf(typeof(PrintingTags));
                    }
                }
                return _printTagsTotalBytes;
            }

            /// <summary>
            /// To Get Print Properties Information Methods...
            /// </summary>
            /// <returns></returns>
            public CommonConstants.PrintPropertiesInfo GetPrintPropertiesInfo()
            {
                // A new record is filled from the current fields. AdjusingByte has no counterpart
                // here, and SetPrintPropertiesInfo does not set it either, so it keeps the value
                // from the file or the data row.
                CommonConstants.PrintPropertiesInfo getPrintPropertiesInfo = new CommonConstants.PrintPropertiesInfo()
                {
                    PrintingStatus = _LoggerGroupPrintingStatus,
                    GroupBytes = _printPropInfo.GroupBytes,
                    PaperSize = _printPropInfo.PaperSize,
                    LeftMargin = _printPropInfo.LeftMargin,
                    RightMargin = _printPropInfo.RightMargin,
                    TopMargin = _printPropInfo.TopMargin,
                    BottomMargin = _printPropInfo.BottomMargin,
                    HeaderDateDisplay = _printPropInfo.HeaderDateDisplay,
                    TimeColumnDisplay = _printPropInfo.TimeColumnDisplay,
                    TimeColumnWidth = _printPropInfo.TimeColumnWidth,
                    FooterDateDisplay = _printPropInfo.FooterDateDisplay,
                    NoofTagstobePrinted = _noofTagsToPrint,
                    HeaderLine1 = _headerLine1,
                    HeaderLine2 = _headerLine2,
                    HeaderLine3 = _headerLine3,
                    HeaderLine4 = _headerLine4,
                    FooterLine1 = _footerLine1,
                    FooterLine2 = _footerLine2,
                    FooterLine3 = _footerLine3,
                    FooterLine4 = _footerLine4,
                    PowerFailure = _powerFailure,
                    CommBreak = _communicationBreak,
                    PowerUp = _powerUp,
                    TagTypeForPageLines = _LoggergroupTagTypeForPageLines,
                    PageLines = _LoggerGroupPageLines,
                    TagIdForPageLines = _LoggerGroupPageLinesTagId,
                };
                 return getPrintPropertiesInfo;
            }
            /// <summary>
            /// To Get Print TagsInformation...
            /// </summary>
            /// <returns></returns>
            public List<CommonConstants.PrintTagsInformation> GetPrintingTagsInfo()
            {
                // One entry per stored print tag. _printPropTags must hold at least as many
                // entries, since entry i's tag id is taken from it.
                List<CommonConstants.PrintTagsInformation> lstgetPrintTagsinfo = new List<CommonConstants.PrintTagsInformation>();
                for (int buindx = 0; buindx < _lstPrintingTags.Count; buindx++)
                {
                    CommonConstants.PrintTagsInformation getPrintTagsinfo = new CommonConstants.PrintTagsInformation();
                    // A missing name gets the first unused "ColumnN". Zero width, format and
                    // decimal position are replaced by the defaults 10, 52 and 48.
                    if ((buindx < _headerName.Length) && (_headerName[buindx] != null))
                        getPrintTagsinfo.HeaderName = _headerName[buindx];
                    else
                        getPrintTagsinfo.HeaderName = GetHeaderString();
                    // Example: a stored record with width 0, format 0 and decimal position 3 comes
                    // out as width 10, format 52 and decimal position 3.
                    if (_lstPrintingTags[buindx].ColumnWidth == 0)
                        getPrintTagsinfo.ColumnWidth = (byte)10;
                    else
                        getPrintTagsinfo.ColumnWidth = _lstPrintingTags[buindx].ColumnWidth;
                    if (_lstPrintingTags[buindx].Format == 0)
                        getPrintTagsinfo.Format = (byte)52;
                    else
                        getPrintTagsinfo.Format = _lstPrintingTags[buindx].Format;
                    if (_lstPrintingTags[buindx].DecimalPointLocation == 0)
                        getPrintTagsinfo.DecimalPointLocation = (byte)48;
                    else
                        getPrintTagsinfo.DecimalPointLocation = _lstPrintingTags[buindx].DecimalPointLocation;
                    // Data type, group and index pass through unchanged, even when they are zero.
                    getPrintTagsinfo.DataType = _lstPrintingTags[buindx].DataType;
                    getPrintTagsinfo.GroupofTag = _lstPrintingTags[buindx].GroupofTag;
                    getPrintTagsinfo.TagIndex = _lstPrintingTags[buindx].TagIndex;
                    getPrintTagsinfo.TagId = _printPropTags[buindx];
                    lstgetPrintTagsinfo.Add(getPrintTagsinfo);
                }
                return lstgetPrintTagsinfo;
            }
            /// <summary>
            /// To Get the Header String...
            /// </summary>
            /// <returns></returns>
            private string GetHeaderString()
            {
                // N starts at 1, so the first default name is Column1.
                int i = 1;
                bool nameExists = true;
                // Finds the lowest N whose "ColumnN" is not taken, restarting the scan after each
                // hit. With Column1 and Column2 taken, the result is Column3.
                while (nameExists)
                {
                    nameExists = false;
                    for (int buindx = 0; buindx < _headerName.Length; buindx++)
                    {
                        // A null entry never equals "ColumnN", so unset slots do not count as
                        // taken.
                        if (("Column" + Convert.ToString(i) == _headerName[buindx]) && (_headerName[buindx] != null))
                        {
                            i++;
                            nameExists = true;
                            break;
                        }
                    }
                }
                return "Column" + Convert.ToString(i);
            }
            /// <summary>
            /// Returns one byte of print tag Tagindex's indirect address. Count is the byte
            /// position, 0 to 5.
            /// </summary>
            public byte GetListofPrintingTags(int Tagindex, int Count)
            {
                return _lstPrintingTags[Tagindex].IndirectAddressofTag[Count];
            }

            /// <summary>
            /// To Set the Print Properties...
            /// </summary>
            /// <param name="SetPrintProperties"></param>
            public void SetPrintPropertiesInfo(CommonConstants.PrintPropertiesInfo SetPrintProperties)
            {
                // Copies each field from the record. AdjusingByte is left as it is.
                _LoggerGroupPrintingStatus = SetPrintProperties.PrintingStatus;
                _printPropInfo.GroupBytes = SetPrintProperties.GroupBytes;
                _printPropInfo.PaperSize = SetPrintProperties.PaperSize;
                _printPropInfo.LeftMargin = SetPrintProperties.LeftMargin;
                _printPropInfo.RightMargin = SetPrintProperties.RightMargin;
                _printPropInfo.TopMargin = SetPrintProperties.TopMargin;
                _printPropInfo.BottomMargin = SetPrintProperties.BottomMargin;
                _printPropInfo.HeaderDateDisplay = SetPrintProperties.HeaderDateDisplay;
                _printPropInfo.TimeColumnDisplay = SetPrintProperties.TimeColumnDisplay;
                _printPropInfo.TimeColumnWidth = SetPrintProperties.TimeColumnWidth;
                _printPropInfo.FooterDateDisplay = SetPrintProperties.FooterDateDisplay;
                // Convert.ToByte throws if the print count is above 255.
                _noofTagsToPrint = Convert.ToByte(SetPrintProperties.NoofTagstobePrinted);
                // Texts are taken as given. A null text here makes WritePrintPropInfo and
                // GetTotalBytesofPrintTags throw when they read its length.
                _headerLine1 = SetPrintProperties.HeaderLine1;
                _headerLine2 = SetPrintProperties.HeaderLine2;
                _headerLine3 = SetPrintProperties.HeaderLine3;
                _headerLine4 = SetPrintProperties.HeaderLine4;
                _footerLine1 = SetPrintProperties.FooterLine1;
                _footerLine2 = SetPrintProperties.FooterLine2;
                _footerLine3 = SetPrintProperties.FooterLine3;
                _footerLine4 = SetPrintProperties.FooterLine4;
                _powerFailure = SetPrintProperties.PowerFailure;
                _communicationBreak = SetPrintProperties.CommBreak;
                _powerUp = SetPrintProperties.PowerUp;
                // The page lines tag id is stored as well, so IsTagUsed reports that tag even when
                // the tag type is not 1.
                _LoggergroupTagTypeForPageLines = SetPrintProperties.TagTypeForPageLines;                
                _LoggerGroupPageLines = SetPrintProperties.PageLines;
                _LoggerGroupPageLinesTagId = SetPrintProperties.TagIdForPageLines;
            }
            /// <summary>
            /// To set the Print Tags Informations...
            /// </summary>
            /// <param name="SetPrintingTags"></param>
            public void SetPrintTagsInfo(List<CommonConstants.PrintTagsInformation> SetPrintingTags)
            {
                // The header names are replaced by an array sized exactly to the input, so
                // GetHeaderString afterwards sees only these names.
                _headerName = new string[SetPrintingTags.Count];
                for (int tCount = 0; tCount < SetPrintingTags.Count; tCount++)
                {
                    PrintingTags setPrintTags = new PrintingTags();
                    _headerName[tCount] = SetPrintingTags[tCount].HeaderName;
                    setPrintTags.ColumnWidth = SetPrintingTags[tCount].ColumnWidth;
                    setPrintTags.Format = SetPrintingTags[tCount].Format;
                    setPrintTags.DecimalPointLocation = SetPrintingTags[tCount].DecimalPointLocation;
                    setPrintTags.DataType = SetPrintingTags[tCount].DataType;
                    setPrintTags.GroupofTag = SetPrintingTags[tCount].GroupofTag;
                    setPrintTags.TagIndex = SetPrintingTags[tCount].TagIndex;
                    setPrintTags.IndirectAddressofTag = new byte[6];
                    setPrintTags.DirectAddressofTag = new byte[6];
                    // The two lists grow together, so print tag i and its tag id keep the same
                    // index.
                    if (_lstPrintingTags.Count < SetPrintingTags.Count)
                    {
                        _lstPrintingTags.Add(setPrintTags);
                        int TempID = 0;
                        _printPropTags.Add(TempID);
                    }
                    // The entry at tCount is overwritten whether or not it was just added, and so
                    // is its tag id. Example: three stored tags and a two-entry input overwrite
                    // entries 0 and 1, and the loop below trims entry 2.
                    _lstPrintingTags[tCount] = setPrintTags;
                    _printPropTags[tCount] = SetPrintingTags[tCount].TagId;
                }
                // Extra entries are trimmed from the end. Tag ids are removed by value, which
                // drops the first equal id in the list.
                while (_lstPrintingTags.Count > SetPrintingTags.Count)
                {
                    PrintingTags GetPrintTags = new PrintingTags();
                    // The last entry is read so that its copy can be passed to Remove.
                    GetPrintTags = _lstPrintingTags[_lstPrintingTags.Count - 1];
                    int TempID = _printPropTags[_lstPrintingTags.Count - 1];
                    _lstPrintingTags.Remove(GetPrintTags);
                    _printPropTags.Remove(TempID);
                }
            }

            public void SetDirectAddofPrintingTags(int tCount, byte[] pbtTagBytes)
            {
                // PrintingTags is a struct, so the list returns a copy. The write still lands in
                // the stored entry because the copy shares the same array. pbtTagBytes must have
                // at least 6 bytes.
                for (int bIndex = 0; bIndex < 6; bIndex++)
                {
                    _lstPrintingTags[tCount].DirectAddressofTag[bIndex] = pbtTagBytes[bIndex];
                }
            }

            /// <summary>
            /// Same as the direct form. The write reaches the stored record through the array it
            /// shares, and pbtTagBytes needs at least 6 bytes.
            /// </summary>
            public void SetIndirectAddofPrintingTags(int tCount, byte[] pbtTagBytes)
            {
                for (int bIndex = 0; bIndex < 6; bIndex++)
                {
                    _lstPrintingTags[tCount].IndirectAddressofTag[bIndex] = pbtTagBytes[bIndex];
                }
            }

            /// <summary>
            /// Stores the caller's array itself, so later changes to that array show up in the
            /// group. It must be 6 bytes long, the size that GetTotalBytesofPrintTags counts.
            /// </summary>
            public void SetIndirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                _LoggerGroupTagTypePageLinesIndirectTagAddr = pbtTagBytes;
            }

            /// <summary>
            /// Same rule as the indirect form: the array is kept by reference and must be 6 bytes
            /// long.
            /// </summary>
            public void SetDirectAdderessOfTagPageLines(byte[] pbtTagBytes)
            {
                _LoggerGroupTagTypePageLinesDirectTagAddr = pbtTagBytes;
            }

            /// <summary>
            /// Returns the stored array itself. A caller that writes into it changes the group's
            /// page lines address.
            /// </summary>
            public byte[] GetTagPageLinesIndirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesIndirectTagAddr;
            }

            public byte[] GetTagPageLinesDirectAdderessBytes()
            {
                return _LoggerGroupTagTypePageLinesDirectTagAddr; 
            }

            /// <summary>
            /// Sets the page lines tag id without checking the printing status or the tag type.
            /// DataLoggerQT.SetTagPageLinesTagId does those checks before calling here.
            /// </summary>
            public void SetTagPageLinesTagID(int piTagId)
            {
                _LoggerGroupPageLinesTagId = piTagId;
            }

            public bool IsTagUsed(int piTagId)
            {
                // A tag counts as used if it is logged or supplies the page lines. Print tags are
                // not checked here.
                if (_loggerGroupTags.Contains(piTagId))
                    return true;
                else if (_LoggerGroupPageLinesTagId == piTagId)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// True only when the stored mode byte equals LoggingMode.KEY_TASK. No FL100 remapping
            /// is applied here.
            /// </summary>
            public bool IsLoggingModeKeyTask()
            {
                    if (_loggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.KEY_TASK))
                        return true;
                    else
                        return false;
            }
            public void ReplaceTagID(int OldID, int NewTagID)
            {
                // Every occurrence is replaced, and the page lines tag id too. Print tag ids are
                // left as they are.
                for (int index = 0; index < _loggerGroupTags.Count; index++)
                {
                    if (_loggerGroupTags[index] == OldID)
                        _loggerGroupTags[index] = NewTagID;
                }
                if (_LoggerGroupPageLinesTagId == OldID)
                    _LoggerGroupPageLinesTagId = NewTagID;
                
            }
        
            #endregion
        }
        /// <summary>
        /// Single frequency tag id for the whole logger. WriteXML writes it into every group row,
        /// and ReadXML sets it from every row, so the last row's value wins.
        /// </summary>
        private int _frequencyTag;
        /// <summary>
        /// Logging bit tag id per group index, 50 slots. GetLoggingBitTagUsageGroupNos compares
        /// against it.
        /// </summary>
        private int[] _dataloggerLoggingBitTagId;
        /// <summary>
        /// Logging bit addresses per group index, 6 bytes per row. Write emits row i inside key
        /// group records, and Read fills it from them.
        /// </summary>
        private byte[,] _dataloggerLoggingBitIndirectTagAdd;
        private byte[,] _dataLoggerLoggingBitDirectTagAdd;
        /// <summary>
        /// Tag id of the memory used register. GetMemoryUsedRegTagUsage compares against it, and
        /// the XML header stores it as MemUseID.
        /// </summary>
        private int _dataloggermemoryUesdRegTagId;
        /// <summary>
        /// Indirect and direct address bytes of the memory used register. They form the first
        /// register block, direct first, right after the five header bytes.
        /// </summary>
        private byte[] _dataloggermemoryUesdRegIndirectTagAdd;
        private byte[] _dataLoggermemoryUesdRegDirectTagAdd;
        /// <summary>
        /// Tag id and addresses of the data log clear bit, written as the second register block.
        /// </summary>
        private int _dataloggerdataLogClearBitTagId;
        private byte[] _dataloggerdataLogClearBitIndirectTagAdd;
        private byte[] _dataLoggerdataLogClearBitDirectTagAdd;
        /// <summary>
        /// Tag id and addresses of the DeviceSafeRemovelBit register, written as the third register
        /// block.
        /// </summary>
        private int _dataloggerdeviceSafeRemovelBitTagId;
        private byte[] _dataloggerdeviceSafeRemovelBitIndirectTagAdd;
        private byte[] _dataLoggerdeviceSafeRemovelBitDirectTagAdd;
        /// <summary>
        /// Group control bit tag id per group index, 50 slots. Write uses the matching address rows
        /// in group control records.
        /// </summary>
        private int[] _dataloggergroupControlBitTagId;
        private byte[,] _dataloggergroupControlBitIndirectTagAdd;
        private byte[,] _dataLoggergroupControlBitDirectTagAdd;

        //Data Logger XML file
        private DataSet xmlDataLoggerDataSet;
        /// <summary>
        /// List of per-tag display info for ReadXML. It is recreated for each group read.
        /// </summary>
        private List<CommonConstants.DLoggerGroupInfoQT> readXMLDLogerInfoList;
        /// <summary>
        /// Resolves a tag id to its name. WriteLoggerTagNameInfo and GetLoggerTagNameTotalBytes
        /// call the _TagName event with it.
        /// </summary>
        public delegate String GetTagName(Int32 TagID);
        public event GetTagName _TagName;

        /// <summary>
        /// Group count written by Write and used as the loop bound of Write and GetTotalBytes. It
        /// must not exceed _dataLoggerGroups.Count; SetLoggerGrpsInfo keeps the two equal.
        /// </summary>
        private byte _dataLoggerTotalGroups = 0;
        private byte _dataLoggerMemorySize = 0;
        private byte _dataLoggerMemoryFullAction = 0;
        /// <summary>
        /// Logging type. Any non-zero value adds an 11-byte file name block to every group record.
        /// </summary>
        private byte _dataLoggingType = 0;
        /// <summary>
        /// CSV export flag. It is stored only in the XML header, and only when the table has an
        /// ExpC column.
        /// </summary>
        private byte _dataLoggingCSVExport = 0;
        /// <summary>
        /// The groups in group index order. Index i here is group i in every per-group array above.
        /// </summary>
        private List<DataLoggerQT.LoggerGroup> _dataLoggerGroups = new List<DataLoggerQT.LoggerGroup>();
        /// <summary>
        /// Number of print blocks read by Read_Prizm.
        /// </summary>
        private byte _noofLoggerGroups = 0;
        /// <summary>
        /// Direct addresses of the 12 time tags, one 6-byte row each. _indAddofTags holds their
        /// indirect addresses.
        /// </summary>
        private byte[,] _dAddofTags = new byte[12, 6];
        private byte[,] _indAddofTags = new byte[12, 6];
        /// <summary>
        /// The byte read at the end of Read_Prizm.
        /// </summary>
        private byte _btPrintingDuration = 0;
        /// <summary>
        /// Tag id per time tag slot, 0 to 11. The time tag address setters store bytes for a slot
        /// only when its tag id matches.
        /// </summary>
        private int[] _btTimeTagsIndTagId = new int[12];
        /// <summary>
        /// Six bytes tied to group 0's timing fields by GetFrequencyIndirectAddBytes and
        /// SetFrequencyTagsIndirectAddressBytes.
        /// </summary>
        private byte[] _btFrequencyTag = new byte[6];
        /// <summary>
        /// Sampling type. A value of 1 makes WriteXML and ReadXML use each group's own sample
        /// number.
        /// </summary>
        private byte _dataLoggerSamplingType = 0;
        /// <summary>
        /// Display info per logged tag, one flat list across all groups in group order, as WriteXML
        /// indexes it.
        /// </summary>
        private List<CommonConstants.DLoggerGroupInfoQT> _dloggerGroupInfo = new List<CommonConstants.DLoggerGroupInfoQT>();


        public DataLoggerQT()
        {
            // The logging bit and group control tables hold 50 groups. Group indexes of 50 or more
            // throw.
            _dataloggerLoggingBitTagId = new int[50];
            _dataloggerLoggingBitIndirectTagAdd = new byte[50, 6];
            _dataLoggerLoggingBitDirectTagAdd = new byte[50, 6];
            _dataloggermemoryUesdRegTagId = 0;
            _dataloggermemoryUesdRegIndirectTagAdd = new byte[6];
            _dataLoggermemoryUesdRegDirectTagAdd = new byte[6];
            _dataloggerdataLogClearBitTagId = 0;
            _dataloggerdataLogClearBitIndirectTagAdd = new byte[6];
            _dataLoggerdataLogClearBitDirectTagAdd = new byte[6];
            _dataloggerdeviceSafeRemovelBitTagId = 0;
            _dataloggerdeviceSafeRemovelBitIndirectTagAdd = new byte[6];
            _dataLoggerdeviceSafeRemovelBitDirectTagAdd = new byte[6];
            _dataloggergroupControlBitTagId = new int[50];
            _dataloggergroupControlBitIndirectTagAdd = new byte[50, 6];
            _dataLoggergroupControlBitDirectTagAdd = new byte[50, 6];
        }
        /// <summary>
        /// To Read the Data Logger Information for QT Project
        /// </summary>
        /// <param name="pFileStream"></param>
        public void Read(FileStream pFileStream)
        {
            // byPosition records where each group record starts, so the time group branch can
            // rewind to it.
            long byPosition = 0; 
            int size = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoQT));
            byte[] tmp = new byte[size];
            byte[] btDddress = new byte[6];
            byte[] indtDddress = new byte[6];
            byte[] btTmp = new byte[1];

            // The five header bytes are group count, memory size, memory full action, logging type
            // and a reserved byte, in the order Write uses.
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemorySize = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemoryFullAction = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggingType = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();//Reserved One
            //Logging Memory Used Register
            btTmp = null;
            // The first 6 bytes of each register block are the direct address and the next 6 are
            // the indirect address, as Write emits them.
            btTmp = new byte[6];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataLoggermemoryUesdRegDirectTagAdd[i] = btTmp[i];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataloggermemoryUesdRegIndirectTagAdd[i] = btTmp[i];
            //Reserved Two
            pFileStream.ReadByte();
            //DataLog Clear Bit Register
            btTmp = null;
            btTmp = new byte[6];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataLoggerdataLogClearBitDirectTagAdd[i] = btTmp[i];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataloggerdataLogClearBitIndirectTagAdd[i] = btTmp[i];
            //Reserved Three
            pFileStream.ReadByte();
            
            //Device Safe Removel Bit Register
            btTmp = null;
            btTmp = new byte[6];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataLoggerdeviceSafeRemovelBitDirectTagAdd[i] = btTmp[i];
            pFileStream.Read(btTmp, 0, btTmp.Length);
            for (int i = 0; i < 6; i++)
                _dataloggerdeviceSafeRemovelBitIndirectTagAdd[i] = btTmp[i];
            //Reserved Four
            pFileStream.ReadByte();

            // Reused across groups as a working copy of each group's settings.
            CommonConstants.LoggerGroupInfoQT tmpGroupInfo = new CommonConstants.LoggerGroupInfoQT();
            // Each group record starts with a mode byte. 5 marks a key group with a logging bit
            // address, 4 marks a group control group with a control bit address, and any other
            // value is a time group.
            for (int igrp = 0; igrp < _dataLoggerTotalGroups; igrp++)
            {
                LoggerGroup LoggerGroupInfo = new LoggerGroup();
                // Each group record starts with its mode byte.
                byPosition = pFileStream.Position;
                btTmp = null;
                btTmp = new byte[1];
                // The mode byte is read ahead. The time-group branch rewinds to byPosition and
                // reads it again as part of its 14-byte record.
                pFileStream.Read(btTmp, 0, btTmp.Length);

                //for XML grp type index 5 is for key grp and index 4 is group control grp
                if (btTmp[0] == 5)
                {
                    // Key group: the logging bit addresses go into row igrp of the shared arrays,
                    // not into the group object. igrp must be below 50.
                    CommonConstants.LoggerGroupInfoQT typeLoggerGroup = new CommonConstants.LoggerGroupInfoQT();
                    typeLoggerGroup.LoggerMode = btTmp[0];
                    btTmp = null; btTmp = new byte[6];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataLoggerLoggingBitDirectTagAdd[igrp, i] = btTmp[i];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataloggerLoggingBitIndirectTagAdd[igrp, i] = btTmp[i];
                    btTmp = null;
                    btTmp = new byte[1];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    // Reserved3 is stored as LggEvnt in the XML.
                    typeLoggerGroup.Reserved3 = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggingMode = btTmp[0];
                    // These two bytes are skipped. Write stores zeros in their place for key
                    // groups.
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.DataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggedTags = btTmp[0];
                    // The tag data type count is set equal to the tag count.
                    // GetLoggerGroupTagsDataType relies on this.
                    typeLoggerGroup.LoggedTagsDataType = btTmp[0];
                    pFileStream.ReadByte(); //reserved
                    LoggerGroupInfo.LoggerGroupInfo = typeLoggerGroup;

                    #region "Fl100 and V120 special case"
                    // For these products the stored mode index uses the FL100 list order. It is
                    // mapped back to the application list here, and Write maps it forward again.
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || (CommonConstants.ProductIdentifier == 970) || (CommonConstants.ProductIdentifier == 920) || (CommonConstants.ProductIdentifier == 1016))
                    {
                        tmpGroupInfo = LoggerGroupInfo.LoggerGroupInfo;
                        tmpGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGroupInfo.LoggerGroupInfo.LoggerMode));
                        LoggerGroupInfo.LoggerGroupInfo = tmpGroupInfo;
                    }
                    #endregion
                }
                else if (btTmp[0] == 4)
                {
                    // Group control record: the control bit addresses go into row igrp, then come
                    // the three frequency bytes.
                    CommonConstants.LoggerGroupInfoQT typeLoggerGroup = new CommonConstants.LoggerGroupInfoQT();
                    typeLoggerGroup.LoggerMode = btTmp[0];
                    btTmp = null; btTmp = new byte[6];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataLoggergroupControlBitDirectTagAdd[igrp, i] = btTmp[i];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataloggergroupControlBitIndirectTagAdd[igrp, i] = btTmp[i];
                    btTmp = null; btTmp = new byte[1];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggerFrequencyHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggerFrequencyMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggerFrequencySecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.DataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggedTags = btTmp[0];
                    typeLoggerGroup.LoggedTagsDataType = btTmp[0];
                    // btTmp is 1 byte again here, so this reads the single reserved byte.
                    pFileStream.Read(btTmp, 0, btTmp.Length); //reserved
                    LoggerGroupInfo.LoggerGroupInfo = typeLoggerGroup;

                    #region "Fl100 and V120 special case"
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || (CommonConstants.ProductIdentifier == 970) || (CommonConstants.ProductIdentifier == 920) || (CommonConstants.ProductIdentifier == 1016))
                    {
                        tmpGroupInfo = LoggerGroupInfo.LoggerGroupInfo;
                        tmpGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGroupInfo.LoggerGroupInfo.LoggerMode));
                        LoggerGroupInfo.LoggerGroupInfo = tmpGroupInfo;
                    }
                    #endregion
                }
                else
                {
                    // Time group: the read restarts at the mode byte and takes 14 single bytes, in
                    // the order that Write's last branch emits them.
                    pFileStream.Position = byPosition;
                    CommonConstants.LoggerGroupInfoQT tmpGrp = new CommonConstants.LoggerGroupInfoQT();
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerMode = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencyHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencyMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencySecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.Reserved1 = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeSecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeSecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.DataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggedTags = btTmp[0];
                    tmpGrp.LoggedTagsDataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.Reserved3 = btTmp[0];
                    LoggerGroupInfo.LoggerGroupInfo = tmpGrp;

                    #region "Fl100 and V120 special case"
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier) || (CommonConstants.ProductIdentifier == 970) || (CommonConstants.ProductIdentifier == 920) || (CommonConstants.ProductIdentifier == 1016))
                    {
                        tmpGroupInfo = LoggerGroupInfo.LoggerGroupInfo;
                        tmpGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGroupInfo.LoggerGroupInfo.LoggerMode));
                        LoggerGroupInfo.LoggerGroupInfo = tmpGroupInfo;
                    }
                    #endregion
                }
                // Snapshot of the settings after any remapping. The file name block below builds
                // on it.
                tmpGroupInfo = LoggerGroupInfo.LoggerGroupInfo;
                // Address arrays are sized by LoggedTags, so tag i's 6-byte direct and indirect
                // addresses sit at row i.
                LoggerGroupInfo.LoggerGroupDirectTagAddress = new byte[LoggerGroupInfo.LoggerGroupInfo.LoggedTags, 6];
                LoggerGroupInfo.LoggerGroupIndirectTagAddress = new byte[LoggerGroupInfo.LoggerGroupInfo.LoggedTags, 6];

                // Each tag is 12 address bytes, plus one data type byte in newer files.
                for (int i = 0; i < LoggerGroupInfo.LoggerGroupInfo.LoggedTags; i++)
                {
                    pFileStream.Read(btDddress, 0, btDddress.Length);
                    for (int b = 0; b < 6; b++)
                        LoggerGroupInfo.LoggerGroupDirectTagAddress[i, b] = btDddress[b];
                
                    pFileStream.Read(indtDddress, 0, indtDddress.Length);
                    for (int b = 0; b < 6; b++)
                        LoggerGroupInfo.LoggerGroupIndirectTagAddress[i, b] = indtDddress[b];

                    // Files of version 110 and later carry one data type byte per tag. Older files
                    // take every tag's type from the group's DataType.
                    if (CommonConstants.ProjectCurrentVersion >= 110)
                    {
                        // btTmp is a one-byte buffer in every branch at this point, so this reads
                        // exactly the per-tag data type.
                        pFileStream.Read(btTmp, 0, btTmp.Length);
                        LoggerGroupInfo.LoggerGroupTagsDataType.Add(Convert.ToInt32(btTmp[0]));
                    }
                    else
                    {
                        LoggerGroupInfo.LoggerGroupTagsDataType.Add((Int32)LoggerGroupInfo.LoggerGroupInfo.DataType);
                    }                
                }
                // A non-zero logging type adds 3 reserved bytes and an 8-byte file name per group.
                // Each byte becomes one char, so padding zeros stay in the name.
                if (_dataLoggingType != 0)
                {
                    pFileStream.ReadByte(); // reserved
                    pFileStream.ReadByte(); // reserved
                    pFileStream.ReadByte(); // reserved
                    byte[] bt8tmp = new byte[8];
                    String str = "";
                    for (int i = 0; i < bt8tmp.Length; i++)
                    {
                        bt8tmp[i] = Convert.ToByte(pFileStream.ReadByte());
                        // Example: the bytes L, O, G, 1, 0, 0, 0, 0 give a name of eight chars
                        // that ends in four zero chars.
                        tmpGroupInfo.LoggingFileName = tmpGroupInfo.LoggingFileName + (char)bt8tmp[i];
                    }
                    LoggerGroupInfo.LoggerGroupInfo = tmpGroupInfo;
                }
                // Groups are appended and nothing clears the list first, so Read expects a group
                // list that is still empty.
                _dataLoggerGroups.Add(LoggerGroupInfo);                
            }
        }

        /// <summary>
        /// To Read the data Logger Information for Prizm and PC3
        /// </summary>
        /// <param name="pFileStream"></param>
        public void Read_Prizm(FileStream pFileStream)
        {
            long byPosition = 0;
            int size = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoQT));
            byte[] tmp = new byte[size];
            byte[] btDddress = new byte[6];
            byte[] indtDddress = new byte[6];
            byte[] btTmp = new byte[1];

            // In this layout the header is four bytes and there are no control register blocks.
            // Tag records also have no data type byte.
            _dataLoggerTotalGroups = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemorySize = Convert.ToByte(pFileStream.ReadByte());
            _dataLoggerMemoryFullAction = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();//Reserved Byte
            CommonConstants.LoggerGroupInfoQT tmpGroupInfo = new CommonConstants.LoggerGroupInfoQT();
            // Each group record starts with a mode byte. 5 marks a key group and any other value a
            // 14-byte time group; this layout has no group control branch.
            for (int igrp = 0; igrp < _dataLoggerTotalGroups; igrp++)
            {
                LoggerGroup LoggerGroupInfo = new LoggerGroup();
                byPosition = pFileStream.Position;
                pFileStream.Read(btTmp, 0, btTmp.Length);
                //for XML index 5 is for key grp
                if (btTmp[0] == 5)
                {
                    CommonConstants.LoggerGroupInfoQT typeLoggerGroup = new CommonConstants.LoggerGroupInfoQT();
                    typeLoggerGroup.LoggerMode = btTmp[0];
                    btTmp = null; btTmp = new byte[6];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataLoggerLoggingBitDirectTagAdd[igrp, i] = btTmp[i];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    for (int i = 0; i < 6; i++)
                        _dataloggerLoggingBitIndirectTagAdd[igrp, i] = btTmp[i];
                    btTmp = null; btTmp = new byte[1];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.Reserved3 = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.LoggingMode = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    typeLoggerGroup.DataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    // This layout has no per-tag data type bytes, so LoggerGroupTagsDataType stays
                    // empty for these groups.
                    typeLoggerGroup.LoggedTags = btTmp[0];
                    pFileStream.ReadByte(); //reserved
                    LoggerGroupInfo.LoggerGroupInfo = typeLoggerGroup;

                    #region "Other products"
                    // Here only the key group mode is remapped, and only for products that pass
                    // IsProductMXSpecialCase_OldModel.
                    if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductIdentifier))
                    {
                        tmpGroupInfo = LoggerGroupInfo.LoggerGroupInfo;
                        tmpGroupInfo.LoggerMode = Convert.ToByte(ReadFL100Index(LoggerGroupInfo.LoggerGroupInfo.LoggerMode));
                        LoggerGroupInfo.LoggerGroupInfo = tmpGroupInfo;
                    }
                    #endregion
                }
                else
                {
                    // Rewinds to the mode byte and reads the 14-byte time group record.
                    pFileStream.Position = byPosition;
                    CommonConstants.LoggerGroupInfoQT tmpGrp = new CommonConstants.LoggerGroupInfoQT();
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerMode = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencyHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencyMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerFrequencySecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.Reserved1 = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStartTimeSecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeHour = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeMinute = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggerStopTimeSecond = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.DataType = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.LoggedTags = btTmp[0];
                    pFileStream.Read(btTmp, 0, btTmp.Length);
                    tmpGrp.Reserved3 = btTmp[0];
                    LoggerGroupInfo.LoggerGroupInfo = tmpGrp;
                }
                // Each tag is 12 bytes: 6 direct, then 6 indirect.
                LoggerGroupInfo.LoggerGroupDirectTagAddress = new byte[LoggerGroupInfo.LoggerGroupInfo.LoggedTags, 6];
                LoggerGroupInfo.LoggerGroupIndirectTagAddress = new byte[LoggerGroupInfo.LoggerGroupInfo.LoggedTags, 6];

                for (int i = 0; i < LoggerGroupInfo.LoggerGroupInfo.LoggedTags; i++)
                {
                    pFileStream.Read(btDddress, 0, btDddress.Length);
                    for (int b = 0; b < 6; b++)
                        LoggerGroupInfo.LoggerGroupDirectTagAddress[i, b] = btDddress[b];

                    pFileStream.Read(indtDddress, 0, indtDddress.Length);
                    for (int b = 0; b < 6; b++)
                        LoggerGroupInfo.LoggerGroupIndirectTagAddress[i, b] = indtDddress[b];
                }
                _dataLoggerGroups.Add(LoggerGroupInfo);
            }
            // The print section follows the groups. It has its own group count and a skipped
            // length byte, then one print block per group.
            _noofLoggerGroups = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.ReadByte();//length One
            // Print blocks are applied to groups by position. This count must not exceed the
            // number of groups read above.
            for (int i = 0; i < _noofLoggerGroups; i++)
            {
                // Each print block is read into the group at the same position by
                // ReadPrintPropInfo_Prizm.
                _dataLoggerGroups[i].ReadPrintPropInfo_Prizm(pFileStream);
            }
            // There are always 12 time tag address pairs after the print blocks, matching the
            // 12-row _dAddofTags and _indAddofTags.
            for (int i = 0; i < 12; i++)
            {
                // Time tag i's direct bytes go to row i of _dAddofTags and its indirect bytes to
                // row i of _indAddofTags.
                pFileStream.Read(btDddress, 0, btDddress.Length);
                for (int b = 0; b < 6; b++)
                    _dAddofTags[i, b] = btDddress[b];

                pFileStream.Read(indtDddress, 0, indtDddress.Length);
                for (int b = 0; b < 6; b++)
                    _indAddofTags[i, b] = indtDddress[b];
            }
            // The printing duration byte closes this section.
            _btPrintingDuration = Convert.ToByte(pFileStream.ReadByte());
            long tot = pFileStream.Position;
            
        }
        /// <summary>
        /// To convert FL100 Index to QT Mode(App) Index
        /// </summary>
        /// <param name="index"> pass the value of index</param>
        /// <returns></returns>
        private int WriteFL100Index(int index)
        {
            string Str = "";
            int tmpindex = 0;
            // Maps an FL100 list index to the index of the same text in ListofLogMod. An index
            // with no match is returned unchanged.
            for (int i = 0; i < CommonConstants.ListofLogModFL100.Length; i++)
            {
                // First pass: find the text at position index in the FL100 list. If index is past
                // the end of that list, the text stays empty.
                if (index == i)
                {
                    Str = CommonConstants.ListofLogModFL100[i].ToString();
                    break;
                }
            }
            // Second pass: find that text in ListofLogMod. Example: if entry 3 of
            // ListofLogModFL100 has the same text as entry 1 of ListofLogMod, index 3 becomes 1.
            for (int j = 0; j < CommonConstants.ListofLogMod.Length; j++)
            {
                if (Str == CommonConstants.ListofLogMod[j].ToString())
                {
                    index = j;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        ///  To convert QT Mode (App) Index to FL100 Index
        /// </summary>
        /// <param name="index">pass the index value</param>
        /// <returns></returns>
        private int ReadFL100Index(int index)
        {
            string Str = "";
            int tmpindex = 0;
            // Maps a ListofLogMod index to the index of the same text in ListofLogModFL100. An
            // unmatched index is returned unchanged.
            for (int i = 0; i < CommonConstants.ListofLogMod.Length; i++)
            {
                if (index == i)
                {
                    Str = CommonConstants.ListofLogMod[i].ToString();
                    break;
                }
            }
            // Example: if entry 1 of ListofLogMod reads the same as entry 3 of ListofLogModFL100,
            // index 1 becomes 3, and WriteFL100Index then maps 3 back to 1. A file read and
            // written without edits keeps its mode byte when each text appears once in each list.
            for (int j = 0; j < CommonConstants.ListofLogModFL100.Length; j++)
            {
                if (Str == CommonConstants.ListofLogModFL100[j].ToString())
                {
                    index = j;
                    break;
                }
            }
            return index;
        }
        public void Write(FileStream pFileStream)
        {
            // Working copy of each group's settings, used only to remap the mode byte.
            CommonConstants.LoggerGroupInfoQT typeLoggerGroup = new CommonConstants.LoggerGroupInfoQT();
            
            int size = Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoQT));
            byte[] tmpLoggerGroupInfo = new byte[size];

            // The header is five bytes, then three register blocks of 6 direct, 6 indirect and 1
            // reserved byte each. That is 44 bytes in all.
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerTotalGroups));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerMemorySize));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggerMemoryFullAction));
            pFileStream.WriteByte(Convert.ToByte(_dataLoggingType)); 
            pFileStream.WriteByte(Convert.ToByte(0));//Reserved One
            //Memory Used Register
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggermemoryUesdRegDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggermemoryUesdRegIndirectTagAdd[i]);
            pFileStream.WriteByte(Convert.ToByte(0)); //Reserved Two
            //DataLog Clear Bit Register 
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggerdataLogClearBitDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggerdataLogClearBitIndirectTagAdd[i]);
            pFileStream.WriteByte(Convert.ToByte(0)); //Reserved Three

            //Device Safe Removel Bit Register 
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataLoggerdeviceSafeRemovelBitDirectTagAdd[i]);
            for (int i = 0; i < 6; i++)
                pFileStream.WriteByte(_dataloggerdeviceSafeRemovelBitIndirectTagAdd[i]);
            pFileStream.WriteByte(Convert.ToByte(0)); //Reserved Four

            int j;
            // The loop runs over _dataLoggerTotalGroups, so _dataLoggerGroups must hold at least
            // that many groups.
            for (int i = 0; i < _dataLoggerTotalGroups; i++)
            {
                #region "Fl100 and V120 special case"
                // The mode is remapped in a copy, so the stored group keeps its in-memory mode and
                // a second Write remaps from the same value.
                typeLoggerGroup = _dataLoggerGroups[i].LoggerGroupInfo;
                if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID)
                    || (CommonConstants.ProductIdentifier == 970)
                    || (CommonConstants.ProductIdentifier == 920)
                    || (CommonConstants.ProductIdentifier == 1016))
                {
                    typeLoggerGroup.LoggerMode = Convert.ToByte(WriteFL100Index(_dataLoggerGroups[i].LoggerGroupInfo.LoggerMode));
                }
                #endregion
                // A key group record is 20 bytes: mode, 6 + 6 address bytes, Reserved3,
                // LoggingMode, two zero bytes, DataType, LoggedTags and a zero.
                if (typeLoggerGroup.LoggerMode == (byte)LoggingMode.KEY_TASK)
                {
                    // The mode byte is taken from the remapped copy, so it is the value Read
                    // expects to find on these products.
                    pFileStream.WriteByte(typeLoggerGroup.LoggerMode);
                    for (j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataLoggerLoggingBitDirectTagAdd[i, j]);
                    for (j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataloggerLoggingBitIndirectTagAdd[i, j]);
                    // The remaining fields come from the stored group, which differs from the copy
                    // only in the mode byte.
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved3);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggingMode);
                    pFileStream.WriteByte(Convert.ToByte(0));
                    pFileStream.WriteByte(Convert.ToByte(0));
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);                                       
                    pFileStream.WriteByte(Convert.ToByte(0)); //reserved
                }              
                else if (typeLoggerGroup.LoggerMode == (byte)LoggingMode.GROUP_CONTROL)
                {
                    // A group control record is 19 bytes: mode, 6 + 6 control bit address bytes,
                    // three frequency bytes, DataType, LoggedTags and a zero.
                    pFileStream.WriteByte(typeLoggerGroup.LoggerMode);
                    for (j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataLoggergroupControlBitDirectTagAdd[i, j]);
                    for (j = 0; j < 6; j++)
                        pFileStream.WriteByte(_dataloggergroupControlBitIndirectTagAdd[i, j]);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond);                  
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);                                    
                    pFileStream.WriteByte(Convert.ToByte(0)); //reserved
                }
                else
                {
                    // Any other mode gives the 14-byte time record that Read takes after
                    // rewinding.
                    pFileStream.WriteByte(typeLoggerGroup.LoggerMode);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencyMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerFrequencySecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved1);                  
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStartTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeHour);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeMinute);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggerStopTimeSecond);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.DataType);
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.LoggedTags);                   
                    pFileStream.WriteByte(_dataLoggerGroups[i].LoggerGroupInfo.Reserved3);
                }
                // Each tag takes 13 bytes: 6 direct, 6 indirect and 1 data type.
                // LoggerGroupTagsDataType must hold at least LoggedTags entries.
                for (j = 0; j < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; j++)
                {
                    // The 6-byte buffer is refilled for the direct row and then for the indirect
                    // row of tag j.
                    byte[] tmpAddr = new byte[6];
                    for (int b = 0; b < tmpAddr.Length; b++)
                        tmpAddr[b] = _dataLoggerGroups[i].LoggerGroupDirectTagAddress[j, b];
                    pFileStream.Write(tmpAddr, 0, tmpAddr.Length);
                    for (int b = 0; b < tmpAddr.Length; b++)
                        tmpAddr[b] = _dataLoggerGroups[i].LoggerGroupIndirectTagAddress[j, b];
                    pFileStream.Write(tmpAddr, 0, tmpAddr.Length);

                    // Convert.ToByte throws if a stored data type is above 255 or negative.
                    pFileStream.WriteByte(Convert.ToByte(_dataLoggerGroups[i].LoggerGroupTagsDataType[j]));
                }
                // Read skips this block under the same non-zero test, so the two stay in step.
                if (_dataLoggingType != 0)
                {
                    pFileStream.WriteByte(Convert.ToByte(0)); // reserved
                    pFileStream.WriteByte(Convert.ToByte(0)); // reserved
                    pFileStream.WriteByte(Convert.ToByte(0)); // reserved
                    // The new array starts as zeros, so the bytes past the end of the name are
                    // written as 0.
                    byte[] bt8tmp = new byte[8];
                    for (int b = 0; b < bt8tmp.Length; b++)
                    {
                        // The file name is cut to 8 chars or padded with zero bytes. For example,
                        // "LOG1" becomes L, O, G, 1 and four zeros.
                        if (_dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName.Length - 1 >= b)
                            bt8tmp[b] = (byte)_dataLoggerGroups[i].LoggerGroupInfo.LoggingFileName[b];
                    }
                    pFileStream.Write(bt8tmp, 0, bt8tmp.Length);
                }
            }
        }
        /// <summary>
        /// To Get the Bytes For Frequency Indirect Address..
        /// </summary>
        /// <returns></returns>
        public byte[] GetFrequencyIndirectAddBytes()
        {
            // Group 0 must exist. With no groups this indexing throws.
            if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.TIME_BASED)
            {
                // The six fields are packed into _btFrequencyTag: frequency hour, minute and
                // second, Reserved1, then start hour and start minute. When group 0 is not time
                // based, the bytes left from the last call or set are returned.
                _btFrequencyTag[0] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyHour;
                _btFrequencyTag[1] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencyMinute;
                _btFrequencyTag[2] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerFrequencySecond;
                _btFrequencyTag[3] = _dataLoggerGroups[0].LoggerGroupInfo.Reserved1;
                _btFrequencyTag[4] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeHour;
                _btFrequencyTag[5] = _dataLoggerGroups[0].LoggerGroupInfo.LoggerStartTimeMinute;
            }
            // The shared field array itself is returned, not a copy.
            return _btFrequencyTag;
        }
        /// <summary>
        /// To Send the frequency Tag to set
        /// </summary>
        /// <param name="piTagid">Tag id</param>
        public void SetFrequencyTagTagIdExternal(int piTagid)
        {
            _frequencyTag = piTagid;
        }

        /// <summary>
        /// To Get Time Tags IndirectAddress
        /// </summary>
        /// <param name="piTagIndex">Time Tag Index</param>
        /// <returns></returns>
        public byte[] GetTimeTagsIndirectAddressbytes(int piTagIndex)
        {
            // Returns a copy of time tag piTagIndex's indirect address. The index must be 0 to 11.
            byte[] tmp = new byte[6];
            for (int i = 0; i < 6; i++)
                tmp[i] = _indAddofTags[piTagIndex, i];
            return tmp;
        }

        /// <summary>
        /// To Set the TimeTags TagId
        /// </summary>
        /// <param name="iCount">Time Index</param>
        /// <param name="piTagid">Tag Id </param>
        public void SetTimeTagstagId(int iCount, int piTagid)
        {
            // Slot iCount, 0 to 11, must get its tag id before SetTimeTagsDirectAddressBytes and
            // SetTimeTagsIndirectAddressBytes are called for it.
            _btTimeTagsIndTagId[iCount] = piTagid;
        }

        /// <summary>
        /// To Get the Print Tags Bytes
        /// </summary>
        /// <param name="pigIndex">Group No</param>
        /// <param name="pitagIndex">Tag Index</param>
        /// <returns></returns>
        public byte[] GetPrintTagsIndirectAddressbytes(int pigIndex, int pitagIndex)
        {
            // Copies print tag pitagIndex's 6 indirect bytes from group pigIndex, one byte per
            // call.
            byte[] tmp = new byte[6];
            for (int i = 0; i < 6; i++)
                tmp[i] = _dataLoggerGroups[pigIndex].GetListofPrintingTags(pitagIndex, i);
            return tmp;
        }

        /// <summary>
        /// To Set the Print Tags Id...
        /// </summary>
        /// <param name="pigIndex"></param>
        /// <param name="piTagId"></param>
        public void SetPrintTagsIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // Appends, so the order of the calls decides which print tag each id belongs to.
            _dataLoggerGroups[pigIndex].PrintPropTags.Add(piTagId);
        }

        /// <summary>
        /// To Get the Logger Group Tags Indirect Bytes
        /// </summary>
        /// <param name="pigIndex">Group No</param>
        /// <param name="pitagIndex">Tag Index</param>
        /// <returns></returns>
        public byte[] GetIndirectAddressbytes(int pigIndex, int pitagIndex)
        {
            // Returns a copy of the tag's indirect row. The group's address arrays must already be
            // sized.
            byte[] tmp = new byte[6];
            for (int i = 0; i < 6; i++)
                tmp[i] = _dataLoggerGroups[pigIndex].LoggerGroupIndirectTagAddress[pitagIndex, i];
            return tmp;
        }
        /// <summary>
        /// To Add a Tag Id to the Logger Group Tags
        /// </summary>
        /// <param name="pigIndex">Group No</param>
        /// <param name="piTagId">Tag Id</param>
        public void SetIndirectAddressTagID(int pigIndex, int piTagId)
        {
            // Appends. GetTotalBytes later sizes the group's address arrays to the resulting
            // count.
            _dataLoggerGroups[pigIndex].LoggerGroupTags.Add(piTagId);
        }
        /// <summary>
        /// To Get the Logger Group Information
        /// </summary>
        /// <returns></returns>
        public List<CommonConstants.LoggerGroupInfoQT> GetLoggergrpsInfo()
        {
            List<CommonConstants.LoggerGroupInfoQT> lstLoggerGroupsinfo = new List<CommonConstants.LoggerGroupInfoQT>();
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                // A single group with no logged tags counts as no configuration, so an empty list
                // is returned.
                if (_dataLoggerGroups.Count == 1 && (_dataLoggerGroups[0].LoggerGroupInfo.LoggedTags == 0))
                {
                    break;
                }                
                // Example: two groups with 0 and 3 tags give two entries, because the empty check
                // applies only to a lone group.
                lstLoggerGroupsinfo.Add(_dataLoggerGroups[i].LoggerGroupInfo);
            }
            return lstLoggerGroupsinfo;
        }

        /// <summary>
        /// To Get Logged Group Tag Info
        /// </summary>
        /// <returns> List<CommonConstants.DLoggerGroupInfoQT></returns>
        public List<CommonConstants.DLoggerGroupInfoQT> getLoggedTagInformationQT()
        {
             // A new list with the same entries is returned, so adding or removing entries in it
             // does not touch DLoggerGroupInfo.
             List<CommonConstants.DLoggerGroupInfoQT> dataLoggetrInfQT = new List<CommonConstants.DLoggerGroupInfoQT>();
            dataLoggetrInfQT.AddRange(DLoggerGroupInfo);
            return dataLoggetrInfQT;
        }

        /// <summary>
        /// To Set Logged Group Tag Info
        /// </summary>
        /// <param name="DLoggerGroupinfoQT">List<CommonConstants.DLoggerGroupInfoQT></param>
        /// <param name="groupIndex">Int32</param>
        public void setLoggedTagInformationQT(List<CommonConstants.DLoggerGroupInfoQT> DLoggerGroupinfoQT, int groupIndex)
        {
            // The flat list is replaced as a whole by a new list holding the given entries.
            DLoggerGroupInfo = new List<CommonConstants.DLoggerGroupInfoQT>();
            DLoggerGroupInfo.AddRange(DLoggerGroupinfoQT);
        }

        /// <summary>
        /// To update tag name in grp info
        /// </summary>
        /// <param name="strOldName"> tag name to be replaced </param>
        /// <param name="strNewName"> replaced tag name </param>
        public void UpdateTagName_GroupInfo(string strOldName, string strNewName)
        {
            CommonConstants.DLoggerGroupInfoQT MathInfo;
            for (int i = 0; i < _dloggerGroupInfo.Count; i++)
            {
                // The edited entry is written back into the list at the same index.
                MathInfo = _dloggerGroupInfo[i];
                // Only the first matching entry is renamed. The header name is overwritten with
                // the new tag name as well.
                if (MathInfo._selectedTagName == strOldName)
                {
                    MathInfo._selectedTagName = strNewName;
                    MathInfo._HeaderName = strNewName;
                    _dloggerGroupInfo[i] = MathInfo;
                    return;
                }
            }
        }
        /// <summary>
        /// To Get Memory Full Action Information
        /// </summary>
        /// <returns></returns>
        public byte GetMemFullInfo()
        {
            return _dataLoggerMemoryFullAction;
        }
        /// <summary>
        /// To Get DataLogging Type Information
        /// </summary>
        /// <returns></returns>
        public byte GetLoggingTypeInfo()
        {
            return _dataLoggingType;
        }
        /// <summary>
        /// To Get Logging CSV Export Information
        /// </summary>
        /// <returns></returns>
        public byte GetLoggingCSVExport()
        {
            // The CSV export flag lives only here and in the XML header. Write and Read do not
            // carry it.
            return _dataLoggingCSVExport;
        }

        /// <summary>
        /// To Set Logging CSV Export Information
        /// </summary>
        public void SetLoggingCSVExport(byte pCSVExport)
        {
            _dataLoggingCSVExport = pCSVExport;
        }

        /// <summary>
        /// To Get Memory Size Information
        /// </summary>
        /// <returns></returns>
        public byte GetMemSizeInfo()
        {
            return _dataLoggerMemorySize;
        }
        /// <summary>
        /// To Get Data Logger groups Tags
        /// </summary>
        /// <param name="gGroupIndex">Group Index</param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTags(Int32 gGroupIndex)
        {
            List<int> lstLoggerTagsId = new List<int>();
            // LoggerGroupTags must hold at least LoggedTags entries, or this throws.
            for (int index = 0; index < _dataLoggerGroups[gGroupIndex].LoggerGroupInfo.LoggedTags; index++)
            {
                // Example: LoggedTags 2 with tags {4, 9, 6} returns {4, 9}.
                lstLoggerTagsId.Add(_dataLoggerGroups[gGroupIndex].LoggerGroupTags[index]);
            }
            return lstLoggerTagsId;

        }
        /// <summary>
        /// To Get Data Logger groups Tags Data Type
        /// </summary>
        /// <param name="gGroupIndex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsDataType(Int32 gGroupIndex)
        {
            List<int> lstLoggerTagsIddataType = new List<int>();
            // The count comes from LoggedTagsDataType, which the loaders set equal to LoggedTags.
            for (int index = 0; index < _dataLoggerGroups[gGroupIndex].LoggerGroupInfo.LoggedTagsDataType; index++)
            {
                // Example: LoggedTagsDataType 2 with types {1, 3, 5} returns {1, 3}.
                lstLoggerTagsIddataType.Add(_dataLoggerGroups[gGroupIndex].LoggerGroupTagsDataType[index]);
            }
            return lstLoggerTagsIddataType;

        }
        /// <summary>
        /// To Set Dataloghing Type Information
        /// </summary>
        /// <param name="LoggingType"></param>
        public void SetDataloggerLoggingTypeInfo(byte LoggingType)
        {
            // Changing the logging type changes the records that Write and GetTotalBytes produce,
            // by 11 bytes per group.
            _dataLoggingType = LoggingType;
        }
        /// <summary>
        /// To Set Memory Full Action Information
        /// </summary>
        /// <param name="MemoryFullinfo"></param>
        public void SetMemoryFullInfo(byte MemoryFullinfo)
        {
            _dataLoggerMemoryFullAction = MemoryFullinfo;
        }
        /// <summary>
        /// To Set Memory Size Information
        /// </summary>
        /// <param name="MemorySizeinfo"></param>
        public void SetMemSizeInfo(byte MemorySizeinfo)
        {
            _dataLoggerMemorySize = MemorySizeinfo;
        }        

        /// <summary>
        /// To Get Sample Type Information
        /// </summary>
        /// <returns></returns>
        public byte GetSampleTypeInfo()
        {
            // The sampling type lives only in memory and in the XML header.
            return _dataLoggerSamplingType;
        }
        /// <summary>
        /// To Set Sample Type Information
        /// </summary>
        /// <param name="SampleType"></param>
        public void SetSampleType(byte SampleType)
        {
            _dataLoggerSamplingType = SampleType;
        }

        /// <summary>
        /// To Set the TagList and Groups...
        /// </summary>
        /// <param name="LoggerGroupinfo"></param>
        public void SetLoggerGrpsInfo(List<CommonConstants.LoggerGroupInfoQT> LoggerGroupinfo)
        {
            // Convert.ToByte throws for more than 255 groups before any group changes.
            _dataLoggerTotalGroups = Convert.ToByte(LoggerGroupinfo.Count);
            for (int gCount = 0; gCount < LoggerGroupinfo.Count; gCount++)
            {
                // Existing LoggerGroup objects are reused by position, so their tags and print
                // settings are kept. Only the info struct is replaced.
                if (gCount >= _dataLoggerGroups.Count)
                {
                    LoggerGroup SetLoggerGroupInfo = new LoggerGroup();
                    _dataLoggerGroups.Add(SetLoggerGroupInfo);
                }
                _dataLoggerGroups[gCount].LoggerGroupInfo = LoggerGroupinfo[gCount];
            }
            // Surplus groups are removed from the end.
            if (_dataLoggerGroups.Count > (LoggerGroupinfo.Count))
            {
                // Example: five groups and three infos give removeCount 2, so the groups at
                // indexes 4 and 3 are removed, last first.
                int removeCount = _dataLoggerGroups.Count - LoggerGroupinfo.Count;
                for (int gCount = 0; gCount < removeCount; gCount++)
                {
                    LoggerGroup SetLoggerGroupInfo = new LoggerGroup();
                    SetLoggerGroupInfo = _dataLoggerGroups[_dataLoggerGroups.Count - 1];
                    // Each group object appears in the list once, so Remove drops the last one.
                    _dataLoggerGroups.Remove(SetLoggerGroupInfo);
                }
            }

        }

        /// <summary>
        /// To Set the Tag List for Data Logger...
        /// </summary>
        /// <param name="piGroupTagId"></param>
        public void SetTagList(int[,] piGroupTagId)
        {
            byte[] btDDresses = new byte[6];
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                // The list is cleared and refilled, so LoggedTags must already hold the new count,
                // set through SetLoggerGrpsInfo for example.
                _dataLoggerGroups[gCount].LoggerGroupTags.Clear();
                // piGroupTagId must have at least LoggedTags columns for every group.
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].LoggerGroupInfo.LoggedTags; tCount++)
                {
                    _dataLoggerGroups[gCount].LoggerGroupTags.Add(piGroupTagId[gCount, tCount]);
                }
            }
        }
        /// <summary>
        /// To Set the Tag Data Type List for Data Logger...
        /// </summary>
        /// <param name="piGroupTagId"></param>
        public void SetTagListDataType(int[,] piGroupTagId)
        {
            byte[] btDDresses = new byte[6];
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                // Same pattern for data types: the list is cleared, then LoggedTags entries are
                // taken from row gCount.
                _dataLoggerGroups[gCount].LoggerGroupTagsDataType.Clear();
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].LoggerGroupInfo.LoggedTags; tCount++)
                {
                    _dataLoggerGroups[gCount].LoggerGroupTagsDataType.Add(piGroupTagId[gCount, tCount]);
                }
            }
        }
        /// <summary>
        /// To Get the Tag Id List for Data Logger...
        /// </summary>
        /// <returns></returns>
        public List<int> GetLoggerTagIdList()
        {
            // Distinct tag ids in first-seen order across all groups. Example: groups with {4, 7}
            // and {7, 9} give {4, 7, 9}.
            List<int> lstTagId = new List<int>();
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].LoggerGroupTags.Count; tCount++)
                {
                    if(!lstTagId.Contains(_dataLoggerGroups[gCount].LoggerGroupTags[tCount]))
                    lstTagId.Add(_dataLoggerGroups[gCount].LoggerGroupTags[tCount]);
                }
            }
            return lstTagId;
        }
        /// <summary>
        /// To Set the Indirect address bytes for logger tags.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        public void AssignTagIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Every position holding this tag id is updated, across all groups. The address arrays
            // must already be sized by GetTotalBytes.
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].LoggerGroupTags.Count; tCount++)
                {
                    if (_dataLoggerGroups[gCount].LoggerGroupTags[tCount] == piTagId)
                    {
                        for (int bIndex = 0; bIndex < 6; bIndex++)
                        {
                            // pbtTagBytes must hold at least 6 bytes.
                            _dataLoggerGroups[gCount].LoggerGroupIndirectTagAddress[tCount, bIndex] = pbtTagBytes[bIndex];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// To Set the Direct address bytes for logger tags.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        public void AssignTagDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Same as the indirect form but for the direct rows. Every position with this tag id
            // in every group gets the bytes.
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].LoggerGroupTags.Count; tCount++)
                {
                    if (_dataLoggerGroups[gCount].LoggerGroupTags[tCount] == piTagId)
                    {
                        for (int bIndex = 0; bIndex < 6; bIndex++)
                        {
                            _dataLoggerGroups[gCount].LoggerGroupDirectTagAddress[tCount, bIndex] = pbtTagBytes[bIndex];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// To get Total File Bytes for Data Logger
        /// </summary>
        /// <returns></returns>
        public int GetTotalBytes()
        {
            byte[] tmp = new byte[Marshal.SizeOf(typeof(CommonConstants.LoggerGroupInfoQT))];

            int total = 0;
            int i;
            // 44 bytes for the header and register blocks: 5 header bytes plus three blocks of 13.
            total += 44;
            for (i = 0; i < _dataLoggerTotalGroups; i++)
            {
                // A key group is counted as 20 bytes. A group control group is 19 and any other
                // group is 14, as in the records Write produces from the mode it stores (remapped
                // from the FL100 list on those products).
                byte btMode = _dataLoggerGroups[i].LoggerGroupInfo.LoggerMode;
                if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID)
                    || (CommonConstants.ProductIdentifier == 970)
                    || (CommonConstants.ProductIdentifier == 920)
                    || (CommonConstants.ProductIdentifier == 1016))
                    btMode = Convert.ToByte(WriteFL100Index(btMode));
                if (btMode == (byte)LoggingMode.KEY_TASK)
                {
                    // 8 + 6 + 6 = 20, the key group record that Write emits.
                    total += 8;
                    total += 6;
                    total += 6;//key group logging group
                }
                else if (btMode == (byte)LoggingMode.GROUP_CONTROL)
                {
                    // 7 + 6 + 6 = 19, the group control record.
                    total += 7;
                    total += 6;
                    total += 6;//group control logging group
                }
                else
                {
                    tmp = CommonConstants.RawSerialize(_dataLoggerGroups[i].LoggerGroupInfo);
                    // 14 bytes for the time group record.
                    total += 14;
                }
                int tmpTotalTags = 0;
                // Each tag adds 13 bytes. For example, a time group with 3 tags adds 14 + 39 = 53.
                for (tmpTotalTags = 0; tmpTotalTags < _dataLoggerGroups[i].LoggerGroupInfo.LoggedTags; tmpTotalTags++)
                {
                    byte[] tmpAddr = new byte[6];
                    // 6 direct bytes, 6 indirect bytes and 1 data type byte per tag.
                    total += tmpAddr.Length;
                    total += tmpAddr.Length;
                    total += 1;
                }
                // Logging to a device adds 3 reserved bytes and an 8-byte file name per group, so
                // 11 bytes.
                if (_dataLoggingType != 0)
                {
                    total += 1; // reserved          
                    total += 1; // reserved          
                    total += 1; // reserved          
                    for (int j = 0; j < 8; j++)
                    {
                        total += 1;
                    }
                }
            }
            // This reallocates every group's address arrays to the current tag count, which zeroes
            // them. Addresses must be assigned after this call, not before.
            for (i = 0; i < _dataLoggerGroups.Count; i++)
            {
                _dataLoggerGroups[i].LoggerGroupIndirectTagAddress = new byte[_dataLoggerGroups[i].LoggerGroupTags.Count, 6];
                _dataLoggerGroups[i].LoggerGroupDirectTagAddress = new byte[_dataLoggerGroups[i].LoggerGroupTags.Count, 6];
            }

            return total;
        }

        #region "Print Properties/Tag Information..."
        /// <summary>
        /// To Get PrintProperties Information from The DataLogger
        /// </summary>
        /// <returns> List<CommonConstants.PrintPropertiesInfo></returns>
        public List<CommonConstants.PrintPropertiesInfo> GetPrintPropertiesInformation()
        {
            // One print properties record per group, in group order.
            List<CommonConstants.PrintPropertiesInfo> getPrintProperties = new List<CommonConstants.PrintPropertiesInfo>();
            for (int count = 0; count < _dataLoggerGroups.Count; count++)
            {                
                getPrintProperties.Add(_dataLoggerGroups[count].GetPrintPropertiesInfo());
            }
            return getPrintProperties;
        }
        /// <summary>
        /// To Get Print TagsInformation
        /// </summary>
        /// <param name="GroupIndex"></param>
        /// <returns>List<CommonConstants.PrintTagsInformation></returns>
        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformation(int GroupIndex)
        {           
            // GroupIndex must be a valid group index.
            return _dataLoggerGroups[GroupIndex].GetPrintingTagsInfo();        
        }
        /// <summary>
        /// To Set the PrintProperties Information in The DataLogger
        /// </summary>
        /// <param name="PrintPropInfo"></param>
        public void SetPrintPropertiesInformation(List<CommonConstants.PrintPropertiesInfo> PrintPropInfo)
        {
            for (int gIndex = 0; gIndex < _dataLoggerGroups.Count; gIndex++)
            {
                // Extra input entries are ignored, and groups beyond the input keep their print
                // settings.
                if (gIndex < PrintPropInfo.Count)
                    _dataLoggerGroups[gIndex].SetPrintPropertiesInfo(PrintPropInfo[gIndex]);
            }
        }
        /// <summary>
        /// To Set the Print Tags Information
        /// </summary>
        /// <param name="PrintTagsInfo"></param>
        public void SetPrintTagsInformation(int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            // Empty groups are appended until gIndex exists.
            while (_dataLoggerGroups.Count <= gIndex)
            {
                LoggerGroup NewLoggerGroup = new LoggerGroup();
                _dataLoggerGroups.Add(NewLoggerGroup);
            }
            _dataLoggerGroups[gIndex].SetPrintTagsInfo(PrintTagsInfo);
        }

        /// <summary>
        /// To Set the Time Tag Direct Address bytes.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        /// <param name="iCount"></param>
        public void SetTimeTagsDirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Bytes are stored only if this slot's recorded tag id matches. SetTimeTagstagId must
            // run first.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                for (int bIndex = 0; bIndex < 6; bIndex++)
                {
                    _dAddofTags[iCount, bIndex] = pbtTagBytes[bIndex];                   
                }
            }
        }

        /// <summary>
        /// To Set the Time Tag Indirect Address bytes.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        /// <param name="iCount"></param>
        public void SetTimeTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes, int iCount)
        {
            // Same rule as the direct form: the bytes are stored only when slot iCount holds this
            // tag id.
            if (_btTimeTagsIndTagId[iCount] == piTagId)
            {
                for (int bIndex = 0; bIndex < 6; bIndex++)
                {
                    _indAddofTags[iCount, bIndex] = pbtTagBytes[bIndex];
                }
            }
        }

        /// <summary>
        /// To Set the Print Tag Direct Address bytes.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        public void SetPrintTagsDirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Every print tag with this id in every group gets the bytes. tCount is used as the
            // index into the group's print tags, so PrintPropTags must stay aligned with them.
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].PrintPropTags.Count; tCount++)
                {
                    if (_dataLoggerGroups[gCount].PrintPropTags[tCount] == piTagId)
                    {
                        _dataLoggerGroups[gCount].SetDirectAddofPrintingTags(tCount, pbtTagBytes);
                    }
                }
            }
        }

        /// <summary>
        /// To Set the Print Tag Indirect Address bytes.
        /// </summary>
        /// <param name="piTagId"></param>
        /// <param name="pbtTagBytes"></param>
        public void SetPrintTagsIndirectAddressBytes(int piTagId, byte[] pbtTagBytes)
        {
            // Same search as the direct form, writing the indirect bytes instead.
            for (int gCount = 0; gCount < _dataLoggerGroups.Count; gCount++)
            {
                for (int tCount = 0; tCount < _dataLoggerGroups[gCount].PrintPropTags.Count; tCount++)
                {
                    if (_dataLoggerGroups[gCount].PrintPropTags[tCount] == piTagId)
                    {
                        _dataLoggerGroups[gCount].SetIndirectAddofPrintingTags(tCount, pbtTagBytes);
                    }
                }
            }
        }

        public void SetIndirectAdderessOfTagPageLines(int piGroupIndex, byte[] pbtTagBytes)
        {
            // Stores the caller's array by reference in group piGroupIndex.
            _dataLoggerGroups[piGroupIndex].SetIndirectAdderessOfTagPageLines(pbtTagBytes);
        }

        public void SetDirectAdderessOfTagPageLines(int piGroupIndex, byte[] pbtTagBytes)
        {
            _dataLoggerGroups[piGroupIndex].SetDirectAdderessOfTagPageLines(pbtTagBytes);
        }
        public int GetTagIdForTagPageLines(int piGroupIndex)
        {
            // -1 is returned unless printing is on and a tag supplies the page lines. This is the
            // same -1 the group uses for no tag.
            int tmpLineid =-1;
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == (byte)1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    tmpLineid = _dataLoggerGroups[piGroupIndex].TagPageLinesTagID;
            }
            return tmpLineid;
        }
        #endregion

        /// <summary>
        /// To Set the Indirect address bytes for Frequency Tag.
        /// </summary>
        /// <param name="pbtTagBytes"></param>
        public void SetFrequencyTagsIndirectAddressBytes(byte[] pbtTagBytes)
        {
            // The array is kept by reference, not copied.
            _btFrequencyTag = pbtTagBytes;
            if (_dataLoggerGroups.Count > 0)
            {
                // The group info of group 0 is copied, so only the frequency and start-time fields
                // take the address bytes.
                if (_dataLoggerGroups[0].LoggerGroupInfo.LoggerMode == (byte)LoggingMode.TIME_BASED && (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID)))
                {
                    CommonConstants.LoggerGroupInfoQT tempLoggerGroupInfo = _dataLoggerGroups[0].LoggerGroupInfo;
                    // Address bytes 0 to 5 go into frequency hour, minute and second, Reserved1,
                    // start hour and start minute, the reverse of GetFrequencyIndirectAddBytes.
                    // Example: bytes 1, 2, 3, 4, 5, 6 give frequency 1:2:3, Reserved1 4 and start
                    // 5:6.
                    tempLoggerGroupInfo.LoggerFrequencyHour = _btFrequencyTag[0];
                    tempLoggerGroupInfo.LoggerFrequencyMinute = _btFrequencyTag[1];
                    tempLoggerGroupInfo.LoggerFrequencySecond = _btFrequencyTag[2];
                    tempLoggerGroupInfo.Reserved1 = _btFrequencyTag[3];
                    tempLoggerGroupInfo.LoggerStartTimeHour = _btFrequencyTag[4];
                    tempLoggerGroupInfo.LoggerStartTimeMinute = _btFrequencyTag[5];                    
                    tempLoggerGroupInfo.DataType = _dataLoggerGroups[0].LoggerGroupInfo.DataType;
                    tempLoggerGroupInfo.LoggedTags = _dataLoggerGroups[0].LoggerGroupInfo.LoggedTags;
                    tempLoggerGroupInfo.LoggedTagsDataType = _dataLoggerGroups[0].LoggerGroupInfo.LoggedTagsDataType;
                    _dataLoggerGroups[0].LoggerGroupInfo = tempLoggerGroupInfo;                    
                }
            }
        }
        /// <summary>
        /// To Check Tag Usage in Data Logger...
        /// </summary>
        /// <param name="piTagId"></param>
        /// <returns></returns>
        public List<Int32> GetTagUsageGroupNos(Int32 piTagId)
        {
            List<Int32> lstTagUsage = new List<int>();
            for (int igrp = 0; igrp < _dataLoggerGroups.Count; igrp++)
            {
                if (_dataLoggerGroups[igrp].IsTagUsed(piTagId))
                {
                    // Group numbers are 1-based. At most one group is reported, because the search
                    // stops at the first match.
                    lstTagUsage.Add(igrp + 1);
                    break;
                }
            }
            return lstTagUsage;
        }

        public List<Int32> GetFrequencyTagUsageGroupNos(Int32 piTagId)
        {
            List<Int32> lstTagUsage = new List<int>();
            for (int igrp = 0; igrp < _dataLoggerGroups.Count; igrp++)
            {
                if (_dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.TIME_BASED))
                {
                    // Only one frequency tag exists for all groups. The first time group decides,
                    // so at most one number is returned.
                    if (FrequencyTags == piTagId)
                    {
                        lstTagUsage.Add(igrp + 1);
                        break;
                    }
                }
            }
            return lstTagUsage;
        }

        public List<Int32> GetLoggingBitTagUsageGroupNos(Int32 piTagId)
        {
            List<Int32> lstTagUsage = new List<int>();
            // Unlike GetTagUsageGroupNos, this reports every matching group. For non-PLC products
            // only key groups are checked, and for PLC products only group control groups; both
            // are compared against the logging bit ids.
            for (int igrp = 0; igrp < _dataLoggerGroups.Count; igrp++)
            {
                if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.KEY_TASK))
                    {
                        if (LoggingBitTags[igrp] == piTagId)
                        {
                            lstTagUsage.Add(igrp + 1);
                        }
                    }
                }
                else
                {
                    if (_dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.GROUP_CONTROL))
                    {
                        if (LoggingBitTags[igrp] == piTagId)
                        {
                            lstTagUsage.Add(igrp + 1);
                        }
                    }
                }

            }
            return lstTagUsage;
        }

        public List<Int32> GetGroupControlBitTagUsageGroupNos(Int32 piTagId)
        {
            List<Int32> lstTagUsage = new List<int>();
            // Every matching group is reported, compared against the group control bit ids.
            for (int igrp = 0; igrp < _dataLoggerGroups.Count; igrp++)
            {
                if (!CommonConstants.IsProductPLC(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode == Convert.ToByte(LoggingMode.GROUP_CONTROL))
                    {
                        if (GroupControlBitTag[igrp] == piTagId)
                        {
                            lstTagUsage.Add(igrp + 1);
                        }
                    }
                }
                else
                {
                    // For PLC products, mode 2 is tested directly here rather than through the
                    // LoggingMode names.
                    if (_dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode == Convert.ToByte(2))
                    {
                        if (GroupControlBitTag[igrp] == piTagId)
                        {
                            lstTagUsage.Add(igrp + 1);
                        }
                    }
                }

            }
            return lstTagUsage;
        }

        /// <summary>
        /// The register tag id starts at 0, so asking about tag id 0 returns true until a register
        /// tag is set.
        /// </summary>
        public bool GetMemoryUsedRegTagUsage(Int32 piTagId)
        {
            if (MemoryUesdRegTag == piTagId)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same comparison for the data log clear bit tag id.
        /// </summary>
        public bool GetDataLogClearBitTagUsage(Int32 piTagId)
        {
            if (DataLogClearBitTag == piTagId)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same comparison for DeviceSafeRemovelBitTag.
        /// </summary>
        public bool GetDeviceSafeRemovelBitTagUsage(Int32 piTagId)
        {
            if (DeviceSafeRemovelBitTag == piTagId)
            {
                return true;
            }
            return false;
        }

        public bool IsUsedInTimeTags(int piTagId)
        {
            if (_dataLoggerGroups.Count > 0)
            {
                // Time tags count as used only while some group has print tags.
                if (IsPrintingTagsPresent())
                {
                    for (int i = 0; i < TimeTagsTagId.Length; i++)
                    {
                        if (TimeTagsTagId[i] == piTagId) return true;
                    }
                }
            }
            return false;
        }
        public bool IsTagUsedInDatalogger(int piTagid)
        {            
            // Checks the time tags first, then each group's logged tags and page lines tag. The
            // frequency, logging bit, group control, register and print tag ids are not checked
            // here.
            if (IsUsedInTimeTags(piTagid))
                return true;

            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (_dataLoggerGroups[i].IsTagUsed(piTagid))
                {
                    return true;
                }
            }
            return false;           
        }

        public bool IsPrintingTagsPresent()
        {
            // True as soon as one group's first print tag id is non-zero.
            if (_dataLoggerGroups != null)
            {
                for (int i = 0; i < _dataLoggerGroups.Count; i++)
                {
                    if (_dataLoggerGroups[i].PrintTagsCount > 0)
                        return true;
                }
            }
            return false;
        }
        public bool IsPrintingTagsPresent(int piGroupNo)
        {
            // piGroupNo is 0-based. A number past the last group gives false.
            if ((_dataLoggerGroups != null) && (piGroupNo < _dataLoggerGroups.Count))
            {
                if (_dataLoggerGroups[piGroupNo].PrintTagsCount > 0)
                    return true;
            }
            return false;
        }
        public int[] TimeTagsTagId
        {
            // The array itself is returned, so callers change the slots in place, as ReplaceTagID
            // does.
            get { return _btTimeTagsIndTagId; }
            set { _btTimeTagsIndTagId = value; }
        }
        public int FrequencyTags
        {
            get { return _frequencyTag; }
            set { _frequencyTag = value; }
        }

        public void SetLoggingBitIndirectTagAdderess(int piGroupNo, byte[] pbtTagBytes)
        {
            // The input length is not checked. More than 6 bytes throws, fewer leave the rest
            // unchanged.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerLoggingBitIndirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }

        public void SetLoggingBitDirectTagAddress(int piGroupNo, byte[] pbtTagBytes)
        {
            // Same rule as the indirect form: there is no length check, and 6 bytes fill the row.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerLoggingBitDirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        public byte[] GetLoggingBitIndirectTagBytes(int piGroupNo)
        {
            // Returns a copy of group piGroupNo's logging bit indirect row.
            byte[] btTagBytes = new byte[6];
            for (int i = 0; i < btTagBytes.Length; i++)
            {
                btTagBytes[i] = _dataloggerLoggingBitIndirectTagAdd[piGroupNo, i];
            }
            return btTagBytes;
        }
        public byte[] GetMemoryUsedRegTagIndirectTagBytes()
        {
            byte[] btTagBytes = new byte[6];
            for (int i = 0; i < btTagBytes.Length; i++)
            {
                btTagBytes[i] = _dataloggermemoryUesdRegIndirectTagAdd[i];
            }
            return btTagBytes;
        }
        public byte[] GetDataLogClearBitTagIndirectTagBytes()
        {
            byte[] btTagBytes = new byte[6];
            for (int i = 0; i < btTagBytes.Length; i++)
            {
                btTagBytes[i] = _dataloggerdataLogClearBitIndirectTagAdd[i];
            }
            return btTagBytes;
        }
        public byte[] GetDeviceSafeRemovelBitTagIndirectTagBytes()
        {
            byte[] btTagBytes = new byte[6];
            for (int i = 0; i < btTagBytes.Length; i++)
            {
                btTagBytes[i] = _dataloggerdeviceSafeRemovelBitIndirectTagAdd[i];
            }
            return btTagBytes;
        }
        public byte[] GetGroupControlTagIndirectTagBytes(int piGroupNo)
        {
            byte[] btTagBytes = new byte[6];
            for (int i = 0; i < btTagBytes.Length; i++)
            {
                btTagBytes[i] = _dataloggergroupControlBitIndirectTagAdd[piGroupNo, i];
            }
            return btTagBytes;
        }

        public void SetmemoryUesdRegTagsIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // There is no length check. Up to 6 bytes are copied, and a longer array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggermemoryUesdRegIndirectTagAdd[i] = pbtTagBytes[i];
        }

        public void SetmemoryUesdRegTagsDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggermemoryUesdRegDirectTagAdd[i] = pbtTagBytes[i];
        }

        public void SetDataLogClearBitTagIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // Same copying rule as the memory used register setters.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerdataLogClearBitIndirectTagAdd[i] = pbtTagBytes[i];
        }
        public void SetDataLogClearBitTagDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerdataLogClearBitDirectTagAdd[i] = pbtTagBytes[i];
        }
        public void SetDeviceSafeRemovelBitTagIndirectTagAdderess(byte[] pbtTagBytes)
        {
            // Same copying rule: up to 6 bytes, no length check.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggerdeviceSafeRemovelBitIndirectTagAdd[i] = pbtTagBytes[i];
        }
        public void SetDeviceSafeRemovelBitTagDirectTagAddress(byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggerdeviceSafeRemovelBitDirectTagAdd[i] = pbtTagBytes[i];
        }
        public void SetGroupControlBitTagIndirectTagAdderess(int piGroupNo, byte[] pbtTagBytes)
        {
            // Same copying rule, into row piGroupNo, which must be below 50.
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataloggergroupControlBitIndirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }
        public void SetGroupControlBitTagDirectTagAddress(int piGroupNo, byte[] pbtTagBytes)
        {
            for (int i = 0; i < pbtTagBytes.Length; i++)
                _dataLoggergroupControlBitDirectTagAdd[piGroupNo, i] = pbtTagBytes[i];
        }

        public int[] LoggingBitTags
        {
            get { return _dataloggerLoggingBitTagId; }
            set { _dataloggerLoggingBitTagId = value; }
        }
        public int MemoryUesdRegTag
        {
            get { return _dataloggermemoryUesdRegTagId; }
            set { _dataloggermemoryUesdRegTagId = value; }
        }
        public int DataLogClearBitTag
        {
            get { return _dataloggerdataLogClearBitTagId; }
            set { _dataloggerdataLogClearBitTagId = value; }
        }
        public int DeviceSafeRemovelBitTag
        {
            get { return _dataloggerdeviceSafeRemovelBitTagId; }
            set { _dataloggerdeviceSafeRemovelBitTagId = value; }
        }
        public int[] GroupControlBitTag
        {
            get { return _dataloggergroupControlBitTagId; }
            set { _dataloggergroupControlBitTagId = value; }
        }

        public byte GetGroupNoFromLoggedTagsID(Int32 piTagId, out  int piTagIndex)
        {
            byte bGroupNo = 0;
            piTagIndex = 0;
            // Returns 0 with index 0 when the tag is in no group, which cannot be told apart from
            // the first tag of group 0.
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                if (_dataLoggerGroups[i].LoggerGroupTags.Contains(piTagId))
                {
                    // FindIndex gives the first position of the id. Example: group 1 with tags {3,
                    // 8} and id 8 returns 1 with index 1.
                    piTagIndex = _dataLoggerGroups[i].LoggerGroupTags.FindIndex(ii => ii == piTagId);
                    return Convert.ToByte(i);
                }
            }
            return bGroupNo;
        }

        public bool IsLoggingModeKeyTask(int piGroupNo)
        {
            // A group number past the end gives false instead of throwing.
            if (piGroupNo < _dataLoggerGroups.Count)
            {
                if (_dataLoggerGroups[piGroupNo].IsLoggingModeKeyTask())
                    return true;
            }
            return false;
        }
        public List<DataLoggerQT.LoggerGroup> DataLoggerGroups
        {
            // The list itself is exposed. Replacing it does not update _dataLoggerTotalGroups.
            get { return _dataLoggerGroups; }
            set { _dataLoggerGroups = value; }
        }
        public List<CommonConstants.DLoggerGroupInfoQT> DLoggerGroupInfo
        {
            get { return _dloggerGroupInfo; }
            set { _dloggerGroupInfo = value; }
        }

        public byte DataLoggerTotalGroups
        {
            get { return _dataLoggerTotalGroups; }
            set { _dataLoggerTotalGroups = value; }
        }
        public byte DataLoggerMemSize
        {
            get { return _dataLoggerMemorySize; }
            set { _dataLoggerMemorySize = value; }
        }
        public byte DataLoggerMemFullAction
        {
            get { return _dataLoggerMemoryFullAction; }
            set { _dataLoggerMemoryFullAction = value; }
        }
        public byte DataLoggingType
        {
            get { return _dataLoggingType; }
            set { _dataLoggingType = value; }
        }
        public byte PrintDuration
        {
            get { return _btPrintingDuration; }
            set { _btPrintingDuration = value; }
        }
        /// <summary>
        /// To Get the bytes for Tag Page Lines Indirect Address
        /// </summary>
        /// <param name="piGroupIndex"></param>
        /// <returns></returns>
        public byte[] GetTagPageLinesIndirectAdderessBytes(int piGroupIndex)
        {
            // Six zero bytes are returned unless printing is on and a tag supplies the page lines.
            // In that case the group's own array is returned, not a copy.
            byte[] bt6tagpagelines = new byte[6];
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == (byte)1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    bt6tagpagelines = _dataLoggerGroups[piGroupIndex].GetTagPageLinesIndirectAdderessBytes();
            }
            return bt6tagpagelines;
        }
        /// <summary>
        /// To Set Tag Page lines TagIds
        /// </summary>
        /// <param name="piGroupIndex"></param>
        /// <param name="piTagId"></param>
        public void SetTagPageLinesTagId(int piGroupIndex, int piTagId)
        {
            // The id is stored only when printing is on and a tag supplies the page lines.
            // Otherwise the call does nothing.
            if (_dataLoggerGroups[piGroupIndex].PrintingStatus == (byte)1)
            {
                if (_dataLoggerGroups[piGroupIndex].TagTypeForPageLines == 1)
                    _dataLoggerGroups[piGroupIndex].SetTagPageLinesTagID(piTagId);
            }
        }

        /// <summary>
        /// To Get PrintingStatus
        /// </summary>
        public bool GetPrintingStatus()
        {
            bool tmp = false;
            // True when any group has printing on.
            if (_dataLoggerGroups.Count != 0)
            {
                foreach (DataLoggerQT.LoggerGroup tmpgroup in _dataLoggerGroups)
                {
                    if (tmpgroup.PrintingStatus == (byte)(1))
                    {
                        tmp = true;
                        break;
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// To Write the Logger Tag Name Information...
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteLoggerTagNameInfo(FileStream pFileStream)
        {
            byte[] bytes = new byte[10];
            // The group count written comes from _dataLoggerTotalGroups, while the loop runs over
            // the group list. The two must agree for ReadLoggerTagNameInfo to parse the section.
            pFileStream.WriteByte((Convert.ToByte(_dataLoggerTotalGroups)));
            Byte[] outputbt;
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                // Group numbers are written 1-based. Each name is prefixed by its UTF-16 byte
                // length in one byte, so a name longer than 127 chars throws.
                pFileStream.WriteByte(Convert.ToByte(i + 1));
                // Tag count of this group. More than 255 tags throws.
                pFileStream.WriteByte(Convert.ToByte(_dataLoggerGroups[i].LoggerGroupTags.Count));
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {                    
                    // _TagName must have a handler attached, or this throws.
                    string tagname = _TagName(_dataLoggerGroups[i].LoggerGroupTags[j]); 
                    pFileStream.WriteByte(Convert.ToByte(tagname.Length * 2));
                    System.Text.UnicodeEncoding nDEncoding = new System.Text.UnicodeEncoding();
                    outputbt = new Byte[tagname.Length*2];
                    // UnicodeEncoding.GetBytes writes little-endian UTF-16 without a byte order
                    // mark. Example: "AB" writes length 4, then 0x41, 0x00, 0x42, 0x00.
                    outputbt = nDEncoding.GetBytes(tagname);
                    pFileStream.Write(outputbt, 0, outputbt.Length);
                }
            }
        }
        /// <summary>
        /// To Read the Logger Tag Name Information...
        /// </summary>
        /// <param name="pFileStream"></param>
        public void ReadLoggerTagNameInfo(FileStream pFileStream)
        {
            byte[] tmprawarray;
            // Group count, then for each group a group number byte, a tag count byte and the
            // length-prefixed names.
            byte dTotalgrp = Convert.ToByte(pFileStream.ReadByte());
            byte totaltag = 0, bytl;            
            // Names are read only to move past this section. They are not kept.
            for (int i = 0; i < dTotalgrp; i++)
            {
                // The group number byte, which is not used.
                pFileStream.ReadByte();
                totaltag = Convert.ToByte(pFileStream.ReadByte());
                for (int j = 0; j < totaltag; j++)
                {
                    // Length in bytes, two per char as written.
                    bytl = Convert.ToByte(pFileStream.ReadByte());
                    System.Text.UnicodeEncoding nDEncoding = new System.Text.UnicodeEncoding();
                    tmprawarray = new Byte[bytl];
                    pFileStream.Read(tmprawarray, 0, tmprawarray.Length);
                    string str = nDEncoding.GetString(tmprawarray);
                }
            }
        }
        /// <summary>
        /// To Get LoggerTag Name Total Bytes
        /// </summary>
        /// <returns></returns>
        public int GetLoggerTagNameTotalBytes()
        {
            int total = 0;
            // No groups gives 0.
            if (_dataLoggerGroups.Count == 0)
                return total;
            // Counted as 1 group count byte, then 2 bytes per group, then per tag 1 length byte
            // plus 2 bytes per char. For example, one group with tags "A1" and "B" gives 1 + 2 + 5
            // + 3 = 11.
            total++;
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                total++;
                total++;
                for (int j = 0; j < _dataLoggerGroups[i].LoggerGroupTags.Count; j++)
                {                    
                    total++;
                    string tagname = _TagName(_dataLoggerGroups[i].LoggerGroupTags[j]);
                    total += tagname.Length * 2;
                }
            }
            return total;
        }

        /// <summary>
        /// To Replace Tag Id
        /// </summary>
        /// <param name="OldID"></param>
        /// <param name="NewTagID"></param>
        public void ReplaceTagID(int OldID, int NewTagID)
        {
            if (_dataLoggerGroups.Count > 0)
            {
                if (IsPrintingTagsPresent())
                {
                    // Time tag ids are replaced only while some group has print tags, matching
                    // IsUsedInTimeTags.
                    for (int i = 0; i < TimeTagsTagId.Length; i++)
                    {
                        if (TimeTagsTagId[i] == OldID) TimeTagsTagId[i] = NewTagID;
                    }
                }
            }
            // Each group then replaces the id in its logged tags and its page lines tag. The
            // frequency, logging bit, group control and register ids are not replaced here.
            for (int ii = 0; ii < _dataLoggerGroups.Count; ii++)
            {
                _dataLoggerGroups[ii].ReplaceTagID(OldID, NewTagID);
            }
        }

        /// <summary>
        /// To check if group is not filled with tags
        /// Datalogger group Minimum 1 tag
        /// </summary>
        /// <param name="grpNumber"></param>
        /// <returns></returns>
        public bool Is_DataLogGroup_Empty(ref int grpNumber)
        {
            int tagCount = 0;

            //check if group is not filled with tags
            for (int i = 0; i < _dataLoggerGroups.Count; i++)
            {
                // The tag list count is tested here, not LoggedTags. grpNumber is left unchanged
                // when no group is empty.
                tagCount = _dataLoggerGroups[i].LoggerGroupTags.Count;
                // Group numbers are reported 1-based. Only the first empty group is returned.
                if (tagCount == 0)
                {
                    grpNumber = i + 1;
                    return true;       
                }
            }

            return false;
        }

        /// <summary>
        /// To read an XML file into the data set without resolving DTDs or external entities
        /// </summary>
        /// <param name="pXmlFile"></param>
        private void ReadXmlFileSafe(string pXmlFile)
        {
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            // DTDs are skipped and, with no resolver, external entities are not fetched while
            // reading.
            xmlSettings.DtdProcessing = DtdProcessing.Ignore;
            xmlSettings.XmlResolver = null;
            // The reader is disposed once ReadXml has loaded the tables.
            using (XmlReader xmlReader = XmlReader.Create(pXmlFile, xmlSettings))
                xmlDataLoggerDataSet.ReadXml(xmlReader);
        }

        /// <summary>
        /// To Write the Data Logger Information to the XML file..
        /// </summary>
        public void WriteXML(FileStream pFileStream)
        {
            // A fresh data set on each call, so tables from an earlier call do not carry over.
            xmlDataLoggerDataSet = new DataSet();
            FileInfo pInf = new FileInfo(pFileStream.Name);
            // The XML path is the project file path without its extension, then a folder named by
            // XProjectData. For example, "Plant.prj" in folder "D:\p" gives "D:\p\Plant\" plus
            // that folder name and a trailing backslash.
            string ProjectName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(pInf.Extension));
            string ProjectDataPath = ProjectName + "\\" + CommonConstants.XProjectData + "\\";
            string XMLFile = ProjectDataPath + CommonConstants.DataLoggerXMLFile;
            // The template is looked up under the current working directory, not the project
            // folder.
            string Templatepath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.DataLoggerXMLFile;
            // The project's own XML is preferred. The template is used only to supply the table
            // layout when the project has none yet. If neither exists, nothing is written.
            if (File.Exists(XMLFile))
                ReadXmlFileSafe(XMLFile);
            else if (File.Exists(Templatepath))
                ReadXmlFileSafe(Templatepath);
            else
                return;
            // The header table keeps exactly one row: existing rows are cleared and one new row is
            // added.
            if (xmlDataLoggerDataSet.Tables["HeaderQt"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["HeaderQT"].Rows.Clear();
            DataRow drH = xmlDataLoggerDataSet.Tables["HeaderQT"].NewRow();
            drH["TlGrps"] = _dataLoggerTotalGroups;
            drH["LogDev"] = _dataLoggingType;
            drH["MemSz"] = _dataLoggerMemorySize;
            drH["MemFullActn"] = _dataLoggerMemoryFullAction;
            drH["MemUseID"] = _dataloggermemoryUesdRegTagId;
            drH["MemClearID"] = _dataloggerdataLogClearBitTagId;
            drH["SafeRemID"] = _dataloggerdeviceSafeRemovelBitTagId;
            // Optional columns are filled only when the loaded table already has them.
            if (xmlDataLoggerDataSet.Tables["HeaderQT"].Columns.Contains("SmplTyp"))
                drH["SmplTyp"] = _dataLoggerSamplingType;
            if (xmlDataLoggerDataSet.Tables["HeaderQT"].Columns.Contains("ExpC"))
                drH["ExpC"] = _dataLoggingCSVExport;
            xmlDataLoggerDataSet.Tables["HeaderQT"].Rows.Add(drH);
            #region "Group list"
            // Group and tag rows are rebuilt from scratch.
            if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpInfoQT"].Rows.Clear();
            if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Rows.Count > 0)
                xmlDataLoggerDataSet.Tables["GrpTgsQT"].Rows.Clear();
            // DLoggerGroupInfo is indexed as one flat list across all groups. It must hold exactly
            // LoggedTags entries per group, ordered group by group, or names and formats land on
            // the wrong tags.
            int reservedCount = 0;
            for (int igrp = 0; igrp < _dataLoggerTotalGroups; igrp++)
            {
                // A failure in one group is logged and that group is skipped. Later groups are
                // still written, and the file is saved anyway.
                try
                {
                    DataRow dr = xmlDataLoggerDataSet.Tables["GrpInfoQT"].NewRow();

                    // GrpID is the 0-based group index. ReadXML selects tag rows by it.
                    dr["GrpID"] = igrp;
                    dr["LgrMode"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerMode;
                    dr["LggMode"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggingMode;
                    dr["LggEvnt"] = _dataLoggerGroups[igrp].LoggerGroupInfo.Reserved3;
                    dr["DType"] = _dataLoggerGroups[igrp].LoggerGroupInfo.DataType;
                    dr["NoOfLogdTgs"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggedTags;
                    dr["FreqTg"] = FrequencyTags;
                    dr["LgrFreqHr"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerFrequencyHour;
                    dr["LgrFreqMin"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerFrequencyMinute;
                    dr["LgrFreqSec"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerFrequencySecond;
                    dr["Rsrvd1"] = _dataLoggerGroups[igrp].LoggerGroupInfo.Reserved1;
                    dr["LgrStrtHr"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStartTimeHour;
                    dr["LgrStrtMin"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStartTimeMinute;
                    dr["LgrStrtSec"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStartTimeSecond;
                    dr["LgrStopHr"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStopTimeHour;
                    dr["LgrStopMin"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStopTimeMinute;
                    dr["LgrStopSec"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggerStopTimeSecond;
                    // Both per-group tag id arrays have 50 slots, so a group index of 50 or more
                    // throws, and the catch below logs it.
                    dr["LogBitTg"] = _dataloggerLoggingBitTagId[igrp];
                    dr["LgFlNm"] = _dataLoggerGroups[igrp].LoggerGroupInfo.LoggingFileName;
                    dr["GrpCntID"] = _dataloggergroupControlBitTagId[igrp];
                    // When sampling type is not 1, a sample number of 10 is stored instead of the
                    // group's value.
                    if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Columns.Contains("SmplNmbr"))
                    {
                        if (_dataLoggerSamplingType == Convert.ToByte(1))
                            dr["SmplNmbr"] = _dataLoggerGroups[igrp].LoggerGroupInfo._sampleNumber;
                        else
                            dr["SmplNmbr"] = Convert.ToByte(10);
                    }
                    // The group row is added before its tags, so a failure in the tag loop keeps
                    // this row and the tag rows already added.
                    xmlDataLoggerDataSet.Tables["GrpInfoQT"].Rows.Add(dr);

                    for (int grpTags = 0; grpTags < _dataLoggerGroups[igrp].LoggerGroupInfo.LoggedTags; grpTags++)
                    {                        
                        DataRow drTag = xmlDataLoggerDataSet.Tables["GrpTgsQT"].NewRow();
                        drTag["GrpID"] = igrp;
                        // LoggerGroupTags and LoggerGroupTagsDataType must hold at least
                        // LoggedTags entries.
                        drTag["TagID"] = _dataLoggerGroups[igrp].LoggerGroupTags[grpTags];
                        drTag["TagIDDT"] = _dataLoggerGroups[igrp].LoggerGroupTagsDataType[grpTags];                        
                        // Optional columns are written only if the loaded table already has them.
                        // This keeps older XML layouts readable.
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("TgNm"))
                            drTag["TgNm"] = DLoggerGroupInfo[reservedCount]._selectedTagName;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("TgHdrNm"))
                            drTag["TgHdrNm"] = DLoggerGroupInfo[reservedCount]._HeaderName;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("DtTyp"))
                            drTag["DtTyp"] = DLoggerGroupInfo[reservedCount]._DataType;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("DtDsplyFrmt"))
                            drTag["DtDsplyFrmt"] = DLoggerGroupInfo[reservedCount]._DispalyDataFormat;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("grpIndx"))
                            drTag["grpIndx"] = DLoggerGroupInfo[reservedCount].GrpIndex;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("Dgts"))
                            drTag["Dgts"] = DLoggerGroupInfo[reservedCount].Digits;
                        if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("Deciml"))
                            drTag["Deciml"] = DLoggerGroupInfo[reservedCount].Decimal;
                        // reservedCount moves on by one per tag across all groups, so group 1's
                        // first tag uses the entry after group 0's last.
                        reservedCount++;
                        xmlDataLoggerDataSet.Tables["GrpTgsQT"].Rows.Add(drTag);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.log(ex, CoreConstStrings.ExWrLoggerInfo, CoreConstStrings.ExWrLoggerHdr, ProjectDataPath);
                }
            }
            #endregion
            // Saving always goes to the project path, even when the tables were loaded from the
            // template, with the schema so that empty tables are kept.
            xmlDataLoggerDataSet.WriteXml(XMLFile, XmlWriteMode.WriteSchema);
            // The data set is disposed after saving. The next WriteXML or ReadXML creates a new
            // one.
            xmlDataLoggerDataSet.Dispose();
        }
        /// <summary>
        /// To Read the Data Logger Information from the XML file
        /// </summary>
        public void ReadXML(FileStream pFileStream)
        {
            // A fresh data set. The project's XML file is the only source here; there is no
            // template fallback.
            xmlDataLoggerDataSet = new DataSet();
            FileInfo pInf = new FileInfo(pFileStream.Name);
            string ProjectName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(pInf.Extension));
            string ProjectDataPath = ProjectName + "\\" + CommonConstants.XProjectData + "\\";
            string XMLFile = ProjectDataPath + CommonConstants.DataLoggerXMLFile;
            // Without the file, the method returns with nothing changed and no message.
            if (File.Exists(XMLFile))
                ReadXmlFileSafe(XMLFile);
            else
                return;
            // Header values are applied only when a HeaderQT row exists. Otherwise an error is
            // shown and nothing is loaded.
            if (xmlDataLoggerDataSet.Tables.Contains("HeaderQT") && xmlDataLoggerDataSet.Tables["HeaderQT"].Rows.Count > 0)
            {
                try
                {
                    //Header Information
                    DataRow drH = xmlDataLoggerDataSet.Tables["HeaderQT"].Rows[0];
                    // Header values are applied first. If a later step fails, they stay applied.
                    _dataLoggerTotalGroups = Convert.ToByte(drH["TlGrps"]);
                    _dataLoggingType = Convert.ToByte(drH["LogDev"]);
                    _dataLoggerMemorySize = Convert.ToByte(drH["MemSz"]);
                    _dataLoggerMemoryFullAction = Convert.ToByte(drH["MemFullActn"]);
                    _dataloggermemoryUesdRegTagId = Convert.ToInt32(drH["MemUseID"]);
                    _dataloggerdataLogClearBitTagId = Convert.ToInt32(drH["MemClearID"]);
                    _dataloggerdeviceSafeRemovelBitTagId = Convert.ToInt32(drH["SafeRemID"]);
                    // Missing optional header columns default to 0.
                    if (xmlDataLoggerDataSet.Tables["HeaderQT"].Columns.Contains("SmplTyp"))
                        _dataLoggerSamplingType = Convert.ToByte(drH["SmplTyp"]);
                    else
                        _dataLoggerSamplingType = 0;
                    if (xmlDataLoggerDataSet.Tables["HeaderQT"].Columns.Contains("ExpC"))
                        _dataLoggingCSVExport = Convert.ToByte(drH["ExpC"]);
                    else
                        _dataLoggingCSVExport = 0;
                    //Group list Information
                    try
                    {
                        // The DataTableCollection indexer returns null for a missing table, and
                        // then no group is read.
                        if (xmlDataLoggerDataSet.Tables["GrpInfoQT"] != null)
                        {
                            // Groups are appended to _dataLoggerGroups without clearing it first,
                            // so a fresh instance is expected.
                            for (int igrp = 0; igrp < xmlDataLoggerDataSet.Tables["GrpInfoQT"].Rows.Count; igrp++)
                            {
                                LoggerGroup LoggerGroupInfo = new LoggerGroup();
                                // One settings record and one display info record are built per
                                // group. The display record is refilled for each tag and added to
                                // the flat list.
                                CommonConstants.LoggerGroupInfoQT typeLoggerGroup = new CommonConstants.LoggerGroupInfoQT();
                                CommonConstants.DLoggerGroupInfoQT dlggerinfoqt = new CommonConstants.DLoggerGroupInfoQT();
                                readXMLDLogerInfoList = new List<CommonConstants.DLoggerGroupInfoQT>();
                                DataRow dr = xmlDataLoggerDataSet.Tables["GrpInfoQT"].Rows[igrp];
                                typeLoggerGroup.LoggerMode = Convert.ToByte(dr["LgrMode"]);
                                if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Columns.Contains("LggMode"))
                                    typeLoggerGroup.LoggingMode = Convert.ToByte(dr["LggMode"]);
                                if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Columns.Contains("LggEvnt"))
                                    typeLoggerGroup.Reserved3 = Convert.ToByte(dr["LggEvnt"]);
                                typeLoggerGroup.DataType = Convert.ToByte(dr["DType"]);
                                // LoggedTags comes from the group row, while the tag list below
                                // comes from the GrpTgsQT rows with this GrpID.
                                typeLoggerGroup.LoggedTags = Convert.ToByte(dr["NoOfLogdTgs"]);
                                // The tag data type count is kept equal to the tag count.
                                // GetLoggerGroupTagsDataType uses it as its loop bound.
                                typeLoggerGroup.LoggedTagsDataType = typeLoggerGroup.LoggedTags;
                                FrequencyTags = Convert.ToInt32(dr["FreqTg"]);
                                typeLoggerGroup.LoggerFrequencyHour = Convert.ToByte(dr["LgrFreqHr"]);
                                typeLoggerGroup.LoggerFrequencyMinute = Convert.ToByte(dr["LgrFreqMin"]);
                                typeLoggerGroup.LoggerFrequencySecond = Convert.ToByte(dr["LgrFreqSec"]);
                                typeLoggerGroup.Reserved1 = Convert.ToByte(dr["Rsrvd1"]);
                                typeLoggerGroup.LoggerStartTimeHour = Convert.ToByte(dr["LgrStrtHr"]);
                                typeLoggerGroup.LoggerStartTimeMinute = Convert.ToByte(dr["LgrStrtMin"]);
                                typeLoggerGroup.LoggerStartTimeSecond = Convert.ToByte(dr["LgrStrtSec"]);
                                typeLoggerGroup.LoggerStopTimeHour = Convert.ToByte(dr["LgrStopHr"]);
                                typeLoggerGroup.LoggerStopTimeMinute = Convert.ToByte(dr["LgrStopMin"]);
                                typeLoggerGroup.LoggerStopTimeSecond = Convert.ToByte(dr["LgrStopSec"]);
                                // The logging bit and group control arrays are sized 50 in the
                                // constructor. More group rows than that throws here and ends the
                                // group read.
                                _dataloggerLoggingBitTagId[igrp] = Convert.ToInt32(dr["LogBitTg"]);
                                // The file name is taken as stored. When the logging type is
                                // non-zero, Write later pads or cuts it to 8 bytes.
                                typeLoggerGroup.LoggingFileName = Convert.ToString(dr["LgFlNm"]);
                                _dataloggergroupControlBitTagId[igrp] = Convert.ToInt32(dr["GrpCntID"]);
                                // Per-group sampling type, 0 when the column is missing.
                                if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Columns.Contains("SmplTyp"))
                                    typeLoggerGroup._SamplingType = Convert.ToByte(dr["SmplTyp"]);
                                else
                                    typeLoggerGroup._SamplingType = 0;
                                // A sample number is read only for sampling type 1. Without the
                                // column, the default is 10.
                                if (_dataLoggerSamplingType == 1)
                                {
                                    if (xmlDataLoggerDataSet.Tables["GrpInfoQT"].Columns.Contains("SmplNmbr"))
                                        typeLoggerGroup._sampleNumber = Convert.ToUInt32(dr["SmplNmbr"]);
                                    else
                                        typeLoggerGroup._sampleNumber = 10;
                                }
                                LoggerGroupInfo.LoggerGroupInfo = typeLoggerGroup;
                                #region "Group Tags List"
                                // GrpID is matched as text, so rows must carry the same numeric
                                // index written by WriteXML.
                                DataRow[] drgrptags = xmlDataLoggerDataSet.Tables["GrpTgsQT"].Select("GrpID='" + igrp + "'");
                                for (int igrptgs = 0; igrptgs < drgrptags.Length; igrptgs++)
                                {
                                    DataRow drTag = drgrptags[igrptgs];
                                    // Each selected tag row adds one tag id and one data type, so
                                    // the two lists stay the same length.
                                    LoggerGroupInfo.LoggerGroupTags.Add(Convert.ToInt32(drTag["TagID"]));
                                    // Without a TagIDDT column, every tag takes the group's DType.
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("TagIDDT"))
                                        LoggerGroupInfo.LoggerGroupTagsDataType.Add(Convert.ToInt32(drTag["TagIDDT"]));
                                    else
                                        LoggerGroupInfo.LoggerGroupTagsDataType.Add((Int32)Convert.ToByte(dr["DType"]));
                                    #region "App Conv"
                                    dlggerinfoqt.GrpIndex = Convert.ToByte(igrp);
                                    Int32 tagId = Convert.ToInt32(drTag["TagID"]);
                                    // Without a TgNm column, the name is looked up from the
                                    // project's tags by id. The header name below uses the same
                                    // lookup.
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("TgNm"))
                                        dlggerinfoqt._selectedTagName = Convert.ToString(drTag["TgNm"]);
                                    else
                                        dlggerinfoqt._selectedTagName = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, tagId);
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("TgHdrNm"))
                                        dlggerinfoqt._HeaderName = Convert.ToString(drTag["TgHdrNm"]);
                                    else
                                        dlggerinfoqt._HeaderName = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, tagId);
                                    // Without a DtTyp column, the text is derived from the group's
                                    // DType.
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("DtTyp"))
                                        dlggerinfoqt._DataType = Convert.ToString(drTag["DtTyp"]);
                                    else
                                        dlggerinfoqt._DataType = CommonConstants.GetDataLoggerTagDataType(Convert.ToByte(dr["DType"]));
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("DtDsplyFrmt"))
                                        dlggerinfoqt._DispalyDataFormat = Convert.ToString(drTag["DtDsplyFrmt"]);
                                    else
                                        dlggerinfoqt._DispalyDataFormat = "None";
                                    // A stored group index overrides the loop index set above.
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("grpIndx"))
                                        dlggerinfoqt.GrpIndex = Convert.ToByte(drTag["grpIndx"]);
                                    // The tag's project info is fetched only so that
                                    // SetDefaultFormat can derive default digits from the display
                                    // format and the tag's byte count.
                                    CommonConstants.Prizm3TagStructure TempTagStructInfo = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tagId);
                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("Dgts"))
                                        dlggerinfoqt.Digits = Convert.ToByte(drTag["Dgts"]);
                                    else
                                        dlggerinfoqt.Digits = CommonConstants.SetDefaultFormat(dlggerinfoqt._DispalyDataFormat, TempTagStructInfo._NoOfBytes);

                                    if (xmlDataLoggerDataSet.Tables["GrpTgsQT"].Columns.Contains("Deciml"))
                                        dlggerinfoqt.Decimal = Convert.ToByte(drTag["Deciml"]);
                                    else
                                        dlggerinfoqt.Decimal = 0;
                                    // Entries are appended in group and tag order, the same flat
                                    // order that WriteXML indexes by.
                                    _dloggerGroupInfo.Add(dlggerinfoqt);
                                    #endregion
                                }
                                #endregion
                                _dataLoggerGroups.Add(LoggerGroupInfo);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure here keeps the header values and the groups added before it.
                        ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdLoggerGrpInfo, CoreConstStrings.ExRdLoggerHdr, ProjectDataPath);
                    }
                }
                catch (Exception e)
                {
                    ExceptionLogger.Readlog(e, CoreConstStrings.ExRdLoggerInfo, CoreConstStrings.ExRdLoggerHdr, ProjectDataPath);
                }
            }
            else
            {
                // A missing header row shows an error and leaves the logger as it was.
                ExceptionLogger.DisplayError(CoreConstStrings.ExRdLoggerNotFndInfo, CoreConstStrings.ExRdLoggerHdr);
            }
        }


        /// <summary>
        /// Set Datalogger Information For Convert Using Other Products.
        /// Logged tags found in the given Tag ID list are removed from the groups.
        /// </summary>
        /// <param name="lstConvertAppTagIdList">Tag ID list</param>
        /// <param name="ModelID">Selected Product ID</param>
        public void SetDataLoggerInfoForProductConversion(List<Int32> lstConvertAppTagIdList, int ModelID)
        {
            // count totals the tags kept across all groups. If it stays 0, every group is
            // discarded at the end.
            int count = 0;
            for (int groupNo = 0; groupNo < _dataLoggerGroups.Count; groupNo++)
            {
                CommonConstants.LoggerGroupInfoQT tmpLogGrpInfo = new CommonConstants.LoggerGroupInfoQT();
                int finalcount = 0; string tagname = "";
                // Working copy of the group's settings. Its counts and logging mode are updated
                // and stored back at the end.
                tmpLogGrpInfo = _dataLoggerGroups[groupNo].LoggerGroupInfo;
                // The loop walks backwards so that RemoveAt does not shift the indexes still to be
                // visited.
                for (int tagNo = (_dataLoggerGroups[groupNo].LoggerGroupInfo.LoggedTags) - 1; tagNo >= 0; tagNo--)
                {
                    // LoggerGroupTags must hold at least LoggedTags entries, because the walk
                    // starts at LoggedTags - 1.
                    if (!lstConvertAppTagIdList.Contains(_dataLoggerGroups[groupNo].LoggerGroupTags[tagNo]))
                    {
                        finalcount++;
                        count++;
                    }
                    else
                    {
                        // The conversion log gets one line per removed tag, with its 1-based group
                        // number.
                        tagname = CommonConstants.Conversion_GetTagNameFromTagID(_dataLoggerGroups[groupNo].LoggerGroupTags[tagNo]);
                        CommonConstants.ConversionLog("'" + tagname + "' tag is deleted from data logger logged tag list of group no. " + (groupNo + 1));
                        // Example for the flat index below: earlier groups kept 3 tags; here tag 2
                        // is kept (count 4, finalcount 1) and tag 1 is removed, giving flat index
                        // 4 - 1 + 1 = 4, this group's second entry.
                        _dataLoggerGroups[groupNo].LoggerGroupTags.RemoveAt(tagNo);
                        // The tag's data type goes with it (the types are set apart from the tags).
                        if (tagNo < _dataLoggerGroups[groupNo].LoggerGroupTagsDataType.Count)
                            _dataLoggerGroups[groupNo].LoggerGroupTagsDataType.RemoveAt(tagNo);
                        // So does its entry in the flat tag info list, which starts with the
                        // (count - finalcount) tags kept in the earlier groups.
                        if (count - finalcount + tagNo < _dloggerGroupInfo.Count)
                            _dloggerGroupInfo.RemoveAt(count - finalcount + tagNo);
                    }
                }
                // LoggedTags and LoggedTagsDataType become the number of kept tags. The address
                // arrays are not resized here.
                tmpLogGrpInfo.LoggedTags = Convert.ToByte(finalcount);
                // Example: a group of 5 tags with 2 removed ends with LoggedTags 3 and
                // LoggedTagsDataType 3.
                tmpLogGrpInfo.LoggedTagsDataType = Convert.ToByte(finalcount);
                //if fast logging mode (1) is not supported by the product, set normal mode
                if (!CommonConstants.IsProductMX257_Based(ModelID) && (!CommonConstants.IsProductMXSpecialCase_OldModel(ModelID)))
                {
                    // Only modes 1 and 0 are handled here. Any other LoggingMode value passes
                    // through unchanged.
                    if (tmpLogGrpInfo.LoggingMode == 1)
                    {
                        CommonConstants.ConversionLog("Fast logging mode is not applicable for this product, hence normal logging mode is set to group no. " + (groupNo + 1));
                        tmpLogGrpInfo.LoggingMode = 0;
                    }
                }
                // The edited copy replaces the group's settings, so LoggedTags now matches the
                // shortened tag list.
                _dataLoggerGroups[groupNo].LoggerGroupInfo = tmpLogGrpInfo;
            }
            //clear all group tag
            if ((_dataLoggerGroups.Count > 0) && count == 0)
            {
                // All groups are dropped only when no group keeps any tag. A single emptied group
                // among others stays, with LoggedTags 0.
                _dataLoggerGroups = new List<DataLoggerQT.LoggerGroup>();
                _dataLoggerTotalGroups = 0;
            }
        }
    }
}
