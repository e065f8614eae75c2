/*
 * Keeps one device of the project: all its settings live in the _nodeInfo structure, with separate
 * records for the Mitsubishi Q, Siemens USS and G9SP drivers and a set of parallel lists
 * describing the register types of its PLC model. Settings arrive through the constructors,
 * UpdateNode and UpdateNode_Info, which all go through CopyNodeInfo so the node ID survives, or
 * come from a binary record (Read) or an XML row (ReadData). Write, Read and GetRecordSize must
 * agree byte for byte: the 16-byte Prizm3NodeInfo, the port-dependent settings, the name, the
 * format byte and, for Ethernet, the multiple-read byte. The block count and NodeManager's record
 * size reach the record only through SetTotalBlocks or Read, so one of them must run before Write.
 * SetNodeXMLData rebuilds the model lists from the PLC file that ModelInformation.xml names, whose
 * contents are cached in the shared CommonConstants.PLCInformation, and the lookup methods find a
 * register type by its position in those lists.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// One device of the project, kept by NodeManager: its settings (the CommonConstants.NodeInfo
    /// the dialogs fill), its record in the download file (Prizm3NodeInfo), the driver settings of
    /// some protocols (Mitsubishi Q, Siemens USS, G9SP) and the register ranges of its PLC model
    /// read from the PLC file that ModelInformation.xml names for its protocol.
    /// </summary>
    public class Node
    {
        #region Structures
        /// <summary>
        /// The fixed part of a node's record in the download file. NodeManager sizes the record
        /// as the marshalled size of this structure plus the port settings and the name (see
        /// FillNodeInformation), which is what Write emits. The field order is a guess.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Prizm3NodeInfo
        {
            /// <summary>
            /// Record size in bytes: the size NodeManager passed to SetTotalBlocks, or the one read
            /// back by Read, or else GetRecordSize. With Pack = 1 the whole structure marshals to
            /// 16 bytes (4 + 1 + 1 + 2 + 6 + 2).
            /// </summary>
            public uint _uiNodeSize;
            public byte _btNodeType;
            public byte _btNodePort;
            /// <summary>
            /// Copied from _nodeInfo._usAddress; on the panel node it is the COM1 address.
            /// </summary>
            public ushort _usNodeAddress;
            public byte _btPLCCode;
            public byte _btPLCModel;
            /// <summary>
            /// The register length as a digit character code, as held in RegisterLength.
            /// </summary>
            public byte _btRegLength;
            public byte _btSpData1;
            public byte _btSpData2;
            public byte _btSpData3;
            /// <summary>
            /// The block count from SetTotalBlocks, converted to ushort by FillNodeStructure.
            /// </summary>
            public ushort _usTotalBlocks;
        }

        /// <summary>
        /// The Ethernet settings of a G9SP safety controller node, written as one record per G9SP
        /// node (WriteG9SPNode). The field order is a guess.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EthernetG9SPNodeInfo
        {
            /// <summary>
            /// Not set by CopyG9SPSettings or SetG9SPSettings; Prizm3G9SPNodeInfoProp copies the
            /// node address in each time it is read, so the written record always carries the
            /// current address.
            /// </summary>
            public ushort _usNodeAddress;
            /// <summary>
            /// The IP address packed into one 32-bit value, taken from _uiEthernetIpAddress of a
            /// G9SPNodeInfo or from the IPAddr column.
            /// </summary>
            public uint _uiIPAddress;
            public ushort _usPortNumber;
            public ushort _usScanTime;
            public ushort _usResponseTimeOut;
            public byte _btRetryCount;
            public byte _btG9SPSrcNetwork;
            public byte _btG9SPSrcNode;
            public byte _btG9SPSrcID;
            public byte _btG9SPDestNetwork;
            public byte _btG9SPDestNode;
            public byte _btG9SPDestID;
            /// <summary>
            /// Taken from G9SPNodeInfo._btReserved or from a read record; SetG9SPSettings leaves it
            /// unchanged. With Pack = 1 the structure is 20 bytes (2 + 4 + 2 + 2 + 2 + 8).
            /// </summary>
            public byte _btReserved;
        }
        #endregion

        #region Variables
        /// <summary>
        /// The last node ID given out; NodeManager takes the next new ID from it.
        /// </summary>
        public static int NodeIDCount = 0;

        /// <summary>
        /// Every setting of the node; Write, FillDataset and the getters read only from here, and
        /// GetNodeInformation hands out a copy of it.
        /// </summary>
        private CommonConstants.NodeInfo _nodeInfo;
        /// <summary>
        /// The download record, rebuilt from _nodeInfo by FillNodeStructure on every read of
        /// Prizm3NodeInfoProp and replaced as a whole by Read.
        /// </summary>
        private Prizm3NodeInfo _nodePrizm3NodeInfo;
        /// <summary>
        /// The Ethernet settings of a G9SP node, kept apart from _nodeInfo's own Ethernet fields;
        /// GetG9SPNodeInformation takes its Ethernet values from here.
        /// </summary>
        private EthernetG9SPNodeInfo _nodeG9SPNodeInfo;
        /// <summary>
        /// Mitsubishi Q settings; SetMITSQSettings overwrites its Port and NodeAddress with the
        /// node's own.
        /// </summary>
        private CommonConstants.MITQSettings _nodeMITQSettings;
        /// <summary>
        /// Siemens USS settings; only the three control words and two status words are read back by
        /// GetUSSDriverSettings.
        /// </summary>
        private CommonConstants.USSDriverInfo _nodeUSSDriverInfo;
        /// <summary>
        /// Set by SetTotalBlocks or Read; it becomes _usTotalBlocks of the record and the number of
        /// block name pairs WriteNodeNames emits.
        /// </summary>
        private int _nodeTotalBlock = 0;
        /// <summary>
        /// Stays 0 until SetTotalBlocks or Read sets it; while it is 0, FillNodeStructure puts
        /// GetRecordSize into the record instead.
        /// </summary>
        private uint _nodeStructSize = 0;
        /// <summary>
        /// Six bytes held by reference: both the setter and SetInDirectAddressReconnectBit keep the
        /// caller's array itself.
        /// </summary>
        private byte[] _nodeInDirectAddressReconnectBit = new byte[6];

        // Default communication register (the register a Modbus or FlexiLogics master reads to
        // check the link): its register type, its size in bytes and its two address bytes.
        private byte _nodeDefCommRegType = 0;
        /// <summary>
        /// Size of the default communication register's tag, kept only for the NodeInfo table
        /// (DefRegSize).
        /// </summary>
        private ushort _nodeDefCommTagSize = 0;
        /// <summary>
        /// The two address bytes in call order: pbtAddress at [0] and pbtAddress1 at [1]; ReadData
        /// puts the low byte of DefRegAddr at [0] and the high byte at [1].
        /// </summary>
        private byte[] _nodeDefCommAddress = new byte[2];

        // Register ranges of the node's PLC model.
        private string _nodePLCFileName = "";
        /// <summary>
        /// The model number used to select RegisterInformation rows: the ModelNo of the
        /// ModelInformation row whose name equals the node's model, else the PLC model byte.
        /// </summary>
        private int _nodeModelNumber = 0;
        /// <summary>
        /// One entry per register type of the model, in file order; entry i here and entry i of
        /// each list below describe the same register type.
        /// </summary>
        private List<CommonConstants.PLCRangeInfo> _nodePlcRangeInfo = new List<CommonConstants.PLCRangeInfo>();
        private List<CommonConstants.PLCGeneralInfo> _nodePLCGeneralInfo = new List<CommonConstants.PLCGeneralInfo>();
        /// <summary>
        /// The Name1 column of each register type, the key by which GetPrefix, GetBlockSize,
        /// GetBlockType, GetReadWriteByte and IsTagValueWithinRange find the index into the other
        /// lists.
        /// </summary>
        private List<string> _nodeRegCoilTypeList = new List<string>();
        private List<string> _nodePrefixList = new List<string>();
        /// <summary>
        /// Range limits parsed as decimal integers; text that does not parse is stored as 0.
        /// </summary>
        private List<int> _nodeMinRangeList = new List<int>();
        private List<int> _nodeMaxRangeList = new List<int>();
        /// <summary>
        /// Display text of each range: prefix "D", minimum "0" and maximum "1023" give "D0 -
        /// D1023".
        /// </summary>
        private List<string> _nodePrefixRange = new List<string>();
        /// <summary>
        /// Both _nodeBitRegType and _nodeBlockType are filled from the same Type column.
        /// </summary>
        private List<string> _nodeBitRegType = new List<string>();
        private List<string> _nodeBlockType = new List<string>();
        /// <summary>
        /// Read/write flag of each register type as a character code, 0 when the Type1 column is
        /// empty.
        /// </summary>
        private List<byte> _nodeReadWrite = new List<byte>();
        #endregion

        #region Constructors
        /// <summary>
        /// An empty node (type 0, the panel), filled afterwards by Read or ReadData.
        /// </summary>
        public Node()
        {
            // Strings start empty rather than null and every number is 0, so the node is of type 0
            // and has no register ranges until Read, ReadData, SetModelInfo or an UpdateNode that
            // changes the model loads them.
            _nodeInfo = new CommonConstants.NodeInfo();
            _nodeInfo._strName = "";
            _nodeInfo._strProtocol = "";
            _nodeInfo._strModel = "";
            _nodeInfo._strPortName = "";
            _nodeInfo._strMQTTTokenID = "";
        }

        /// <summary>
        /// No register ranges are loaded here; the caller triggers that through SetNodeXMLData or
        /// SetModelInfo.
        /// </summary>
        public Node(CommonConstants.NodeInfo pNodeInfo) : this()
        {
            // CopyNodeInfo keeps the current node ID, which is 0 after this(), so the ID in
            // pNodeInfo is not taken and the caller has to assign NodeID.
            CopyNodeInfo(pNodeInfo);
            // The reconnect settings are copied separately because CopyNodeInfo does not copy
            // them.
            _nodeInfo._btReconnectCntrl = pNodeInfo._btReconnectCntrl;
            _nodeInfo._ReconnectTag = pNodeInfo._ReconnectTag;
        }

        /// <summary>
        /// Unlike the NodeInfo constructor, the reconnect settings stay 0 here.
        /// </summary>
        public Node(CommonConstants.G9SPNodeInfo pNodeInfo) : this()
        {
            // Goes through the G9SP overload of CopyNodeInfo, which builds a NodeInfo and hands it
            // to the NodeInfo overload.
            CopyNodeInfo(pNodeInfo);
            // Fills the separate G9SP Ethernet record; the node address is added later by
            // Prizm3G9SPNodeInfoProp.
            CopyG9SPSettings(pNodeInfo);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each read refreshes the record from the current settings first, so a change made after
        /// SetTotalBlocks still reaches the file.
        /// </summary>
        public Prizm3NodeInfo Prizm3NodeInfoProp
        {
            get
            {
                // Rebuilds every field, including the size and block count, from _nodeInfo,
                // _nodeStructSize and _nodeTotalBlock.
                FillNodeStructure();
                return _nodePrizm3NodeInfo;
            }
        }

        /// <summary>
        /// Returns the stored G9SP record with the node's current address copied in; all other
        /// fields keep whatever was last set.
        /// </summary>
        public EthernetG9SPNodeInfo Prizm3G9SPNodeInfoProp
        {
            get
            {
                _nodeG9SPNodeInfo._usNodeAddress = _nodeInfo._usAddress;
                return _nodeG9SPNodeInfo;
            }
        }

        /// <summary>
        /// Reads and writes the ID inside _nodeInfo; CopyNodeInfo preserves it across updates.
        /// </summary>
        public int NodeID
        {
            get { return _nodeInfo._iNodeId; }
            set { _nodeInfo._iNodeId = value; }
        }

        /// <summary>
        /// Read only here; it changes only through CopyNodeInfo, Read or ReadData, and its value
        /// selects the PLCTypes row in ModelInformation.xml.
        /// </summary>
        public byte PLCCode
        {
            get { return _nodeInfo._btPLCCode; }
        }

        public string NodeName
        {
            get { return _nodeInfo._strName; }
            set { _nodeInfo._strName = value; }
        }

        /// <summary>
        /// Node address; on the panel node (index 0) it is the panel's COM1 address.
        /// </summary>
        public ushort NodeAddress
        {
            get { return _nodeInfo._usAddress; }
            set { _nodeInfo._usAddress = value; }
        }

        /// <summary>
        /// On the panel node it is the panel's COM2 address; bit 7 and bit 6 are the broadcast and
        /// force-command flags of a Modbus node.
        /// </summary>
        public byte SpecialPLCData1
        {
            get { return _nodeInfo._btSpecialData1; }
            set { _nodeInfo._btSpecialData1 = value; }
        }

        /// <summary>
        /// On the panel node it is the panel's Ethernet address.
        /// </summary>
        public byte SpecialPLCData2
        {
            get { return _nodeInfo._btSpecialData2; }
            set { _nodeInfo._btSpecialData2 = value; }
        }

        /// <summary>
        /// For a Modbus master node SetNodeAddressForDefComm stores the second address byte of the
        /// default communication register here.
        /// </summary>
        public byte SpecialPLCData3
        {
            get { return _nodeInfo._btSpecialData3; }
            set { _nodeInfo._btSpecialData3 = value; }
        }

        /// <summary>
        /// The register length as a digit character code ('6' = 54).
        /// </summary>
        public byte RegisterLength
        {
            get { return _nodeInfo._btRegLength; }
            set { _nodeInfo._btRegLength = value; }
        }

        /// <summary>
        /// The port name (COM1, COM2, Ethernet ...).
        /// </summary>
        public string Port
        {
            get { return _nodeInfo._strPortName; }
            set { _nodeInfo._strPortName = value; }
        }

        /// <summary>
        /// Read only; after Read it is the PLCName looked up from the PLC code, empty when
        /// ModelInformation.xml has no matching row.
        /// </summary>
        public string Protocol
        {
            get { return _nodeInfo._strProtocol; }
        }

        /// <summary>
        /// Model and ModelName read the same field.
        /// </summary>
        public string Model
        {
            get { return _nodeInfo._strModel; }
        }

        /// <summary>
        /// Setting ModelName does not reload the register ranges; SetModelInfo does.
        /// </summary>
        public string ModelName
        {
            get { return _nodeInfo._strModel; }
            set { _nodeInfo._strModel = value; }
        }

        /// <summary>
        /// Stored as a byte code, so the setter accepts only decimal text from 0 to 255;
        /// Convert.ToByte throws FormatException or OverflowException otherwise. The same holds for
        /// the other byte-valued string properties below.
        /// </summary>
        public string BaudRate
        {
            get { return Convert.ToString(_nodeInfo._btBaudRate); }
            set { _nodeInfo._btBaudRate = Convert.ToByte(value); }
        }

        public string DataLength
        {
            get { return Convert.ToString(_nodeInfo._btDataBits); }
            set { _nodeInfo._btDataBits = Convert.ToByte(value); }
        }

        public string Parity
        {
            get { return Convert.ToString(_nodeInfo._btParity); }
            set { _nodeInfo._btParity = Convert.ToByte(value); }
        }

        public string StopBits
        {
            get { return Convert.ToString(_nodeInfo._btStopBits); }
            set { _nodeInfo._btStopBits = Convert.ToByte(value); }
        }

        /// <summary>
        /// Stored as ushort, so the setter accepts decimal text from 0 to 65535.
        /// </summary>
        public string InterFrameDelay
        {
            get { return Convert.ToString(_nodeInfo._usInterframeDelay); }
            set { _nodeInfo._usInterframeDelay = Convert.ToUInt16(value); }
        }

        public string InterByteDelay
        {
            get { return Convert.ToString(_nodeInfo._btInterByteDelay); }
            set { _nodeInfo._btInterByteDelay = Convert.ToByte(value); }
        }

        public byte ExpansionModuleType
        {
            get { return _nodeInfo._btExpansionType; }
            set { _nodeInfo._btExpansionType = value; }
        }

        public byte ModbusSlaveID
        {
            get { return _nodeInfo._modbusSlaveID; }
            set { _nodeInfo._modbusSlaveID = value; }
        }

        public byte NodeReconnectCntrl
        {
            get { return _nodeInfo._btReconnectCntrl; }
            set { _nodeInfo._btReconnectCntrl = value; }
        }

        public int NodeReconnectTag
        {
            get { return _nodeInfo._ReconnectTag; }
            set { _nodeInfo._ReconnectTag = value; }
        }

        /// <summary>
        /// The first byte of the record WriteBlockSize emits.
        /// </summary>
        public byte NodeModbusBlkSz
        {
            get { return _nodeInfo._btModbusBlkSz; }
            set { _nodeInfo._btModbusBlkSz = value; }
        }

        public string MQTTTokenID
        {
            get { return _nodeInfo._strMQTTTokenID; }
            set { _nodeInfo._strMQTTTokenID = value; }
        }

        /// <summary>
        /// Written to the download record only when the node is on the Ethernet port (PortThree).
        /// </summary>
        public byte Modbus_MRead
        {
            get { return _nodeInfo._btModbus_MRead; }
            set { _nodeInfo._btModbus_MRead = value; }
        }

        /// <summary>
        /// Any nonzero value becomes bit 0 of the format byte, so after Read this and the three
        /// format properties below hold only 0 or 1.
        /// </summary>
        public byte FloatFormat
        {
            get { return _nodeInfo._btFloatFormat; }
            set { _nodeInfo._btFloatFormat = value; }
        }

        public byte IntFormat
        {
            get { return _nodeInfo._btIntFormat; }
            set { _nodeInfo._btIntFormat = value; }
        }

        public byte IntFourFormat
        {
            get { return _nodeInfo._btIntFourFormat; }
            set { _nodeInfo._btIntFourFormat = value; }
        }

        public byte FloatFormatfor8byte
        {
            get { return _nodeInfo._btFloatFormatfor8byte; }
            set { _nodeInfo._btFloatFormatfor8byte = value; }
        }

        public byte DwnldSerialParams
        {
            get { return _nodeInfo._dwnldSerialParams; }
            set { _nodeInfo._dwnldSerialParams = value; }
        }

        /// <summary>
        /// Written by Write as four bytes through BREAKINT when the node is on the Ethernet port.
        /// </summary>
        public uint UIEthernetIPAddress
        {
            get { return _nodeInfo._uiEthernetIpAddress; }
            set { _nodeInfo._uiEthernetIpAddress = value; }
        }

        public ushort USEthernetPLCPort
        {
            get { return _nodeInfo._usEthernetPortNumber; }
            set { _nodeInfo._usEthernetPortNumber = value; }
        }

        /// <summary>
        /// The 6-byte indirect address of the reconnect-control bit tag.
        /// </summary>
        public byte[] InDirectAddressReconnectBit
        {
            // Returns the stored array itself, so changes made through it alter the node's bytes.
            get { return _nodeInDirectAddressReconnectBit; }
            set { _nodeInDirectAddressReconnectBit = value; }
        }

        /// <summary>
        /// Number of tag blocks of the node, set with the download (SetTotalBlocks).
        /// </summary>
        public int TotalBlock
        {
            // Setting TotalBlock alone leaves _nodeStructSize unchanged; SetTotalBlocks sets both.
            get { return _nodeTotalBlock; }
            set { _nodeTotalBlock = value; }
        }

        /// <summary>
        /// True for the PLCs whose addresses have a special range (SpecialRangePLC).
        /// </summary>
        public bool SpecialRangePresent
        {
            // The PLC code is widened to int before the check, because Enum.IsDefined needs a
            // value of the enum's underlying type.
            get { return Enum.IsDefined(typeof(SpecialRangePLC), (int)_nodeInfo._btPLCCode); }
        }

        public List<CommonConstants.PLCRangeInfo> NodePlcRangeInfo
        {
            // The live list: SetNodeXMLData clears and refills it in place, so a caller keeping
            // the reference sees the new model's ranges after a reload.
            get { return _nodePlcRangeInfo; }
        }

        public List<CommonConstants.PLCGeneralInfo> PLCGeneralInfo
        {
            get { return _nodePLCGeneralInfo; }
        }

        public string PLCFileName
        {
            // The file name as listed in ModelInformation.xml, trimmed; empty when the PLC code
            // has no row.
            get { return _nodePLCFileName; }
        }

        public int ModelNumber
        {
            // Valid only after SetNodeXMLData has found a PLC file; otherwise it keeps its
            // previous value.
            get { return _nodeModelNumber; }
        }

        public List<string> RegCoilTypeList
        {
            get { return _nodeRegCoilTypeList; }
        }

        public List<string> PrefixList
        {
            get { return _nodePrefixList; }
        }

        public List<int> MinRangeList
        {
            get { return _nodeMinRangeList; }
        }

        public List<int> MaxRangeList
        {
            get { return _nodeMaxRangeList; }
        }

        public List<string> PrefixRange
        {
            get { return _nodePrefixRange; }
        }

        public List<string> BitRegType
        {
            get { return _nodeBitRegType; }
        }
        #endregion

        #region Node information
        public string GetNodeName()
        {
            return _nodeInfo._strName;
        }

        public void SetNodeName(string pstrNodeName)
        {
            _nodeInfo._strName = pstrNodeName;
        }

        /// <summary>
        /// The type changes only through CopyNodeInfo, Read or ReadData; the constructor leaves it
        /// 0.
        /// </summary>
        public byte GetNodeType()
        {
            return _nodeInfo._btType;
        }

        public string GetProtocol()
        {
            return _nodeInfo._strProtocol;
        }

        public void SetProtocol(string pstrProtocol)
        {
            _nodeInfo._strProtocol = pstrProtocol;
        }

        /// <summary>
        /// Convert.ToUInt16 throws OverflowException for values above 65535.
        /// </summary>
        public void SetNodeAddress(uint puiNodeAddress)
        {
            _nodeInfo._usAddress = Convert.ToUInt16(puiNodeAddress);
        }

        public void SetSpecialPLCData1(byte pbtData)
        {
            _nodeInfo._btSpecialData1 = pbtData;
        }

        public void SetSpecialPLCData2(byte pbtData)
        {
            _nodeInfo._btSpecialData2 = pbtData;
        }

        /// <summary>
        /// Sets all three bytes at once, including the ones a Modbus master uses for its default
        /// communication register.
        /// </summary>
        public void SetNodeSpecialPLCData(byte pbtData1, byte pbtData2, byte pbtData3)
        {
            _nodeInfo._btSpecialData1 = pbtData1;
            _nodeInfo._btSpecialData2 = pbtData2;
            _nodeInfo._btSpecialData3 = pbtData3;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException outside 0 to 255.
        /// </summary>
        public void SetNodePort(int piPort)
        {
            _nodeInfo._btPort = Convert.ToByte(piPort);
        }

        /// <summary>
        /// Keeps the caller's array, not a copy.
        /// </summary>
        public void SetInDirectAddressReconnectBit(byte[] pbtAddress)
        {
            _nodeInDirectAddressReconnectBit = pbtAddress;
        }

        /// <summary>
        /// A copy of the node's settings, with _iNodeId = NodeID.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInformation()
        {
            // The copy is changed, not _nodeInfo, so the node's own stored _usTotalBlocks is left
            // as it was.
            CommonConstants.NodeInfo objNodeInfo = _nodeInfo;
            // Convert.ToUInt16 throws OverflowException when the block count exceeds 65535.
            objNodeInfo._usTotalBlocks = Convert.ToUInt16(_nodeTotalBlock);
            return objNodeInfo;
        }

        public CommonConstants.G9SPNodeInfo GetG9SPNodeInformation()
        {
            // Combines the common settings from _nodeInfo with the Ethernet values of the separate
            // G9SP record; _nodeInfo's own Ethernet fields are not used.
            CommonConstants.G9SPNodeInfo objG9SP = new CommonConstants.G9SPNodeInfo();
            objG9SP._iNodeId = _nodeInfo._iNodeId;
            objG9SP._strName = _nodeInfo._strName;
            objG9SP._usAddress = _nodeInfo._usAddress;
            objG9SP._btType = _nodeInfo._btType;
            objG9SP._btPort = _nodeInfo._btPort;
            objG9SP._strProtocol = _nodeInfo._strProtocol;
            objG9SP._strModel = _nodeInfo._strModel;
            objG9SP._btHasTag = _nodeInfo._btHasTag;
            objG9SP._strPortName = _nodeInfo._strPortName;
            objG9SP._btPLCCode = _nodeInfo._btPLCCode;
            objG9SP._btPLCModel = _nodeInfo._btPLCModel;
            objG9SP._btRegLength = _nodeInfo._btRegLength;
            objG9SP._btSpecialData1 = _nodeInfo._btSpecialData1;
            objG9SP._btSpecialData2 = _nodeInfo._btSpecialData2;
            objG9SP._btSpecialData3 = _nodeInfo._btSpecialData3;
            objG9SP._usTotalBlocks = Convert.ToUInt16(_nodeTotalBlock);
            objG9SP._btBaudRate = _nodeInfo._btBaudRate;
            objG9SP._btParity = _nodeInfo._btParity;
            objG9SP._btDataBits = _nodeInfo._btDataBits;
            objG9SP._btStopBits = _nodeInfo._btStopBits;
            objG9SP._usInterframeDelay = _nodeInfo._usInterframeDelay;
            objG9SP._usResponseTime = _nodeInfo._usResponseTime;
            objG9SP._btInterByteDelay = _nodeInfo._btInterByteDelay;
            objG9SP._btFloatFormat = _nodeInfo._btFloatFormat;
            objG9SP._btIntFormat = _nodeInfo._btIntFormat;
            objG9SP._btExpansionType = _nodeInfo._btExpansionType;
            // The IP address, port, timing and retry count come from the G9SP record filled by
            // CopyG9SPSettings, SetG9SPSettings or ReadG9SPNode.
            objG9SP._uiEthernetIpAddress = _nodeG9SPNodeInfo._uiIPAddress;
            objG9SP._usEthernetPortNumber = _nodeG9SPNodeInfo._usPortNumber;
            objG9SP._usEthernetScanTime = _nodeG9SPNodeInfo._usScanTime;
            objG9SP._usEthernetResponseTimeOut = _nodeG9SPNodeInfo._usResponseTimeOut;
            objG9SP._btRetryCount = _nodeG9SPNodeInfo._btRetryCount;
            objG9SP._btG9SPSrcNetwork = _nodeG9SPNodeInfo._btG9SPSrcNetwork;
            objG9SP._btG9SPSrcNode = _nodeG9SPNodeInfo._btG9SPSrcNode;
            objG9SP._btG9SPSrcID = _nodeG9SPNodeInfo._btG9SPSrcID;
            objG9SP._btG9SPDestNetwork = _nodeG9SPNodeInfo._btG9SPDestNetwork;
            objG9SP._btG9SPDestNode = _nodeG9SPNodeInfo._btG9SPDestNode;
            objG9SP._btG9SPDestID = _nodeG9SPNodeInfo._btG9SPDestID;
            objG9SP._btReserved = _nodeG9SPNodeInfo._btReserved;
            return objG9SP;
        }

        /// <summary>
        /// Takes the edited settings of this node; a change of protocol or model reloads the
        /// register ranges.
        /// </summary>
        public void UpdateNode(CommonConstants.NodeInfo pNodeInfo)
        {
            // The comparison must be made before copying, as CopyNodeInfo overwrites the old
            // values. With the same PLC code and model byte but a new model name the ranges are
            // still reloaded, because SetNodeXMLData picks the model number by name.
            bool blReload = pNodeInfo._btPLCCode != _nodeInfo._btPLCCode || pNodeInfo._btPLCModel != _nodeInfo._btPLCModel
                || pNodeInfo._strModel != _nodeInfo._strModel;
            // The node ID in pNodeInfo is ignored; CopyNodeInfo keeps the current one.
            CopyNodeInfo(pNodeInfo);
            _nodeInfo._btReconnectCntrl = pNodeInfo._btReconnectCntrl;
            _nodeInfo._ReconnectTag = pNodeInfo._ReconnectTag;
            // Reloads every model list from the PLC file of the new PLC code.
            if (blReload)
                SetNodeXMLData();
        }

        public void UpdateNode(CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            // Same test as the NodeInfo overload, made before the copy.
            bool blReload = pNodeInfo._btPLCCode != _nodeInfo._btPLCCode || pNodeInfo._btPLCModel != _nodeInfo._btPLCModel
                || pNodeInfo._strModel != _nodeInfo._strModel;
            CopyNodeInfo(pNodeInfo);
            // Replaces the G9SP Ethernet record; the reconnect settings are not part of a
            // G9SPNodeInfo and keep their values.
            CopyG9SPSettings(pNodeInfo);
            if (blReload)
                SetNodeXMLData();
        }

        /// <summary>
        /// Takes the port settings pushed from another node of the same port; the structure
        /// carries this node's own name, address, model and special data.
        /// </summary>
        public void UpdateNode_Info(CommonConstants.NodeInfo pNodeInfo)
        {
            // No reload here, even if the structure carries another PLC code or model.
            CopyNodeInfo(pNodeInfo);
            _nodeInfo._btReconnectCntrl = pNodeInfo._btReconnectCntrl;
            _nodeInfo._ReconnectTag = pNodeInfo._ReconnectTag;
        }

        public void UpdateNode_Info(CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            // Only the common settings are taken; the G9SP Ethernet record keeps its values.
            CopyNodeInfo(pNodeInfo);
        }

        private void CopyNodeInfo(CommonConstants.NodeInfo pNodeInfo)
        {
            // The ID is saved before the copy and put back at the end, so no update can change a
            // node's identity.
            int iNodeId = _nodeInfo._iNodeId;
            _nodeInfo._btPLCCode = pNodeInfo._btPLCCode;
            _nodeInfo._btPort = pNodeInfo._btPort;
            _nodeInfo._usAddress = pNodeInfo._usAddress;
            // Null names, protocols and models become empty strings, so FillDataset and the string
            // comparisons in SetNodeXMLData never meet null.
            _nodeInfo._strName = pNodeInfo._strName ?? "";
            _nodeInfo._strProtocol = pNodeInfo._strProtocol ?? "";
            _nodeInfo._strModel = pNodeInfo._strModel ?? "";
            _nodeInfo._btPLCModel = pNodeInfo._btPLCModel;
            _nodeInfo._btBaudRate = pNodeInfo._btBaudRate;
            _nodeInfo._btDataBits = pNodeInfo._btDataBits;
            _nodeInfo._btParity = pNodeInfo._btParity;
            _nodeInfo._btStopBits = pNodeInfo._btStopBits;
            // A null port name keeps the current one rather than clearing it.
            if (pNodeInfo._strPortName != null)
                _nodeInfo._strPortName = pNodeInfo._strPortName;
            _nodeInfo._btSpecialData1 = pNodeInfo._btSpecialData1;
            _nodeInfo._btSpecialData2 = pNodeInfo._btSpecialData2;
            _nodeInfo._btSpecialData3 = pNodeInfo._btSpecialData3;
            _nodeInfo._modbusSlaveID = pNodeInfo._modbusSlaveID;
            _nodeInfo._btRegLength = pNodeInfo._btRegLength;
            _nodeInfo._btType = pNodeInfo._btType;
            _nodeInfo._btFloatFormat = pNodeInfo._btFloatFormat;
            _nodeInfo._btIntFormat = pNodeInfo._btIntFormat;
            _nodeInfo._btIntFourFormat = pNodeInfo._btIntFourFormat;
            _nodeInfo._btFloatFormatfor8byte = pNodeInfo._btFloatFormatfor8byte;
            _nodeInfo._btModbusBlkSz = pNodeInfo._btModbusBlkSz;
            _nodeInfo._usInterframeDelay = pNodeInfo._usInterframeDelay;
            _nodeInfo._usResponseTime = pNodeInfo._usResponseTime;
            _nodeInfo._btModbus_MRead = pNodeInfo._btModbus_MRead;
            _nodeInfo._dwnldSerialParams = pNodeInfo._dwnldSerialParams;
            _nodeInfo._btExpansionType = pNodeInfo._btExpansionType;
            _nodeInfo._strMQTTTokenID = pNodeInfo._strMQTTTokenID ?? "";
            _nodeInfo._btInterByteDelay = pNodeInfo._btInterByteDelay;
            _nodeInfo._uiEthernetIpAddress = pNodeInfo._uiEthernetIpAddress;
            _nodeInfo._btRetryCount = pNodeInfo._btRetryCount;
            _nodeInfo._btHasTag = pNodeInfo._btHasTag;
            _nodeInfo._usEthernetScanTime = pNodeInfo._usEthernetScanTime;
            _nodeInfo._usEthernetResponseTimeOut = pNodeInfo._usEthernetResponseTimeOut;
            _nodeInfo._usEthernetPortNumber = pNodeInfo._usEthernetPortNumber;
            // Restores the saved ID; the reconnect settings and _usTotalBlocks are left out of the
            // copy altogether.
            _nodeInfo._iNodeId = iNodeId;
        }

        private void CopyNodeInfo(CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            // Starting from the current settings means the fields a G9SPNodeInfo lacks (slave ID,
            // 4-byte integer and 8-byte float formats, Modbus block size and multiple read, serial
            // download flag, MQTT token) keep their values through the NodeInfo overload.
            CommonConstants.NodeInfo objNodeInfo = _nodeInfo;
            objNodeInfo._btPLCCode = pNodeInfo._btPLCCode;
            objNodeInfo._btPort = pNodeInfo._btPort;
            objNodeInfo._usAddress = pNodeInfo._usAddress;
            objNodeInfo._strName = pNodeInfo._strName;
            objNodeInfo._strProtocol = pNodeInfo._strProtocol;
            objNodeInfo._strModel = pNodeInfo._strModel;
            objNodeInfo._btPLCModel = pNodeInfo._btPLCModel;
            objNodeInfo._btBaudRate = pNodeInfo._btBaudRate;
            objNodeInfo._btDataBits = pNodeInfo._btDataBits;
            objNodeInfo._btParity = pNodeInfo._btParity;
            objNodeInfo._btStopBits = pNodeInfo._btStopBits;
            // A null port name here also keeps the current one, because the NodeInfo overload
            // skips null port names; null name, protocol and model become empty strings there.
            objNodeInfo._strPortName = pNodeInfo._strPortName;
            objNodeInfo._btSpecialData1 = pNodeInfo._btSpecialData1;
            objNodeInfo._btSpecialData2 = pNodeInfo._btSpecialData2;
            objNodeInfo._btSpecialData3 = pNodeInfo._btSpecialData3;
            objNodeInfo._btRegLength = pNodeInfo._btRegLength;
            objNodeInfo._btType = pNodeInfo._btType;
            objNodeInfo._btFloatFormat = pNodeInfo._btFloatFormat;
            objNodeInfo._btIntFormat = pNodeInfo._btIntFormat;
            objNodeInfo._usInterframeDelay = pNodeInfo._usInterframeDelay;
            objNodeInfo._usResponseTime = pNodeInfo._usResponseTime;
            objNodeInfo._btExpansionType = pNodeInfo._btExpansionType;
            objNodeInfo._btInterByteDelay = pNodeInfo._btInterByteDelay;
            objNodeInfo._uiEthernetIpAddress = pNodeInfo._uiEthernetIpAddress;
            objNodeInfo._btRetryCount = pNodeInfo._btRetryCount;
            objNodeInfo._btHasTag = pNodeInfo._btHasTag;
            objNodeInfo._usEthernetScanTime = pNodeInfo._usEthernetScanTime;
            objNodeInfo._usEthernetResponseTimeOut = pNodeInfo._usEthernetResponseTimeOut;
            objNodeInfo._usEthernetPortNumber = pNodeInfo._usEthernetPortNumber;
            // The NodeInfo overload does the actual assignment and keeps the node ID.
            CopyNodeInfo(objNodeInfo);
        }

        private void CopyG9SPSettings(CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            // The node address is not part of this copy; Prizm3G9SPNodeInfoProp supplies it when
            // the record is read.
            _nodeG9SPNodeInfo._uiIPAddress = pNodeInfo._uiEthernetIpAddress;
            _nodeG9SPNodeInfo._usPortNumber = pNodeInfo._usEthernetPortNumber;
            _nodeG9SPNodeInfo._usScanTime = pNodeInfo._usEthernetScanTime;
            _nodeG9SPNodeInfo._usResponseTimeOut = pNodeInfo._usEthernetResponseTimeOut;
            _nodeG9SPNodeInfo._btRetryCount = pNodeInfo._btRetryCount;
            _nodeG9SPNodeInfo._btG9SPSrcNetwork = pNodeInfo._btG9SPSrcNetwork;
            _nodeG9SPNodeInfo._btG9SPSrcNode = pNodeInfo._btG9SPSrcNode;
            _nodeG9SPNodeInfo._btG9SPSrcID = pNodeInfo._btG9SPSrcID;
            _nodeG9SPNodeInfo._btG9SPDestNetwork = pNodeInfo._btG9SPDestNetwork;
            _nodeG9SPNodeInfo._btG9SPDestNode = pNodeInfo._btG9SPDestNode;
            _nodeG9SPNodeInfo._btG9SPDestID = pNodeInfo._btG9SPDestID;
            _nodeG9SPNodeInfo._btReserved = pNodeInfo._btReserved;
        }

        /// <summary>
        /// Changes the model of the node and reloads its register ranges.
        /// </summary>
        public void SetModelInfo(byte pbtModel, string pstrModel)
        {
            // Both the byte and the name are set before the reload, since SetNodeXMLData matches
            // the model by name and falls back to the byte.
            _nodeInfo._btPLCModel = pbtModel;
            _nodeInfo._strModel = pstrModel;
            SetNodeXMLData();
        }
        #endregion

        #region Default communication register
        /// <summary>
        /// Stores the default communication register of a Modbus master node when pblReplace is
        /// set (no tag of the node uses the stored one any more): its register type goes to the low
        /// nibble of special data 1 (the high nibble keeps the broadcast and force flags) and its
        /// address bytes to special data 2 and 3, as SetModbus_NodeSpecial_PLCData stores them.
        /// </summary>
        public void SetNodeAddressForDefComm(byte pbtAddress, byte pbtRegType, ushort pusTagSize, byte pbtAddress1, bool pblReplace)
        {
            // When pblReplace is false nothing changes: neither the stored register nor the
            // special data.
            if (!pblReplace)
                return;
            StoreDefComm(pbtAddress, pbtRegType, pusTagSize, pbtAddress1);
            // Only the low nibble changes: special data 0xC3 with register type 5 gives (0xC3 &
            // 0xF0) | 5 = 0xC5. A register type above 15 loses its high nibble here (0x12 becomes
            // 2), though the stored register type keeps 0x12.
            _nodeInfo._btSpecialData1 = Convert.ToByte((_nodeInfo._btSpecialData1 & 0xF0) | (pbtRegType & 0x0F));
            // The two address bytes overwrite the panel or protocol meanings these special data
            // bytes have for other node types.
            _nodeInfo._btSpecialData2 = pbtAddress;
            _nodeInfo._btSpecialData3 = pbtAddress1;
        }

        /// <summary>
        /// Same for the FlexiLogics master driver, whose register type is the code of the tag's
        /// data type; the driver reads it from the stored register, not from special data.
        /// </summary>
        public void SetNodeAddressForDefCommForFlexiMaster(byte pbtAddress, byte pbtDataType, ushort pusTagSize, byte pbtAddress1, bool pblReplace)
        {
            if (!pblReplace)
                return;
            // Special data is left alone; only the stored register changes.
            StoreDefComm(pbtAddress, pbtDataType, pusTagSize, pbtAddress1);
        }

        private void StoreDefComm(byte pbtAddress, byte pbtRegType, ushort pusTagSize, byte pbtAddress1)
        {
            _nodeDefCommRegType = pbtRegType;
            _nodeDefCommTagSize = pusTagSize;
            // A new array each time, so an array earlier returned by GetNodeAddressForDefComm is
            // not affected.
            _nodeDefCommAddress = new byte[] { pbtAddress, pbtAddress1 };
        }

        /// <summary>
        /// The two address bytes of the stored default communication register (an Int16 when
        /// deserialized).
        /// </summary>
        public byte[] GetNodeAddressForDefComm()
        {
            // Returns a fresh two-byte copy, so the caller cannot change the stored address.
            return new byte[] { _nodeDefCommAddress[0], _nodeDefCommAddress[1] };
        }
        #endregion

        #region Mitsubishi Q, Siemens USS, GSM and G9SP settings
        public void SetMITSQSettings(CommonConstants.MITQSettings pSettings)
        {
            // After the copy, Port and NodeAddress are overwritten with the node's own port and
            // the low byte of its address; address 0x0105 gives node address 5.
            _nodeMITQSettings = pSettings;
            _nodeMITQSettings.Port = _nodeInfo._btPort;
            _nodeMITQSettings.NodeAddress = Convert.ToByte(_nodeInfo._usAddress & 0xFF);
        }

        public void GetMITSQSettings(ref CommonConstants.MITQSettings pSettings)
        {
            // Only these four values are given back; the caller's Port and NodeAddress are left as
            // they were.
            pSettings.NetworkNumber = _nodeMITQSettings.NetworkNumber;
            pSettings.PCNumber = _nodeMITQSettings.PCNumber;
            pSettings.DestModuleIONo = _nodeMITQSettings.DestModuleIONo;
            pSettings.DestModuleStNo = _nodeMITQSettings.DestModuleStNo;
        }

        /// <summary>
        /// 7 bytes (NodeManager.GetBytes_MITSQSettings): port, node address, network number, PC
        /// number, destination module I/O number (2) and destination module station number.
        /// </summary>
        public void WriteMITSQSettings(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            // The port and address bytes come from _nodeInfo, not from the stored settings, so
            // they always match the node's current port and address.
            pFileStream.WriteByte(_nodeInfo._btPort);
            pFileStream.WriteByte(Convert.ToByte(_nodeInfo._usAddress & 0xFF));
            pFileStream.WriteByte(_nodeMITQSettings.NetworkNumber);
            pFileStream.WriteByte(_nodeMITQSettings.PCNumber);
            // BREAKWORD fills the two bytes and ReadMITSQSettings reverses it with
            // MAKEUSHORT(btTemp[0], btTemp[1]); the two must keep the same byte order.
            CommonConstants.BREAKWORD(btTemp, _nodeMITQSettings.DestModuleIONo);
            pFileStream.Write(btTemp, 0, 2);
            pFileStream.WriteByte(_nodeMITQSettings.DestModuleStNo);
        }

        public void ReadMITSQSettings(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            // Port and address are read into the Mitsubishi settings, not into _nodeInfo. ReadByte
            // returns -1 at the end of the stream, and Convert.ToByte(-1) throws
            // OverflowException.
            _nodeMITQSettings.Port = Convert.ToByte(pFileStream.ReadByte());
            _nodeMITQSettings.NodeAddress = Convert.ToByte(pFileStream.ReadByte());
            _nodeMITQSettings.NetworkNumber = Convert.ToByte(pFileStream.ReadByte());
            _nodeMITQSettings.PCNumber = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.Read(btTemp, 0, 2);
            _nodeMITQSettings.DestModuleIONo = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
            _nodeMITQSettings.DestModuleStNo = Convert.ToByte(pFileStream.ReadByte());
        }

        /// <summary>
        /// Fills the row for one node of the Mitsubishi Q table; only the low byte of the node
        /// address is written.
        /// </summary>
        public void FillMITSQDataRow(ref DataRow pRow)
        {
            pRow["NdID"] = _nodeInfo._iNodeId;
            pRow["NdAddr"] = _nodeInfo._usAddress & 0xFF;
            pRow["NetwrkNo"] = _nodeMITQSettings.NetworkNumber;
            pRow["PCNo"] = _nodeMITQSettings.PCNumber;
            pRow["DestModIONo"] = _nodeMITQSettings.DestModuleIONo;
            pRow["DestModStNo"] = _nodeMITQSettings.DestModuleStNo;
        }

        public void SetUSSDriverSettings(CommonConstants.USSDriverInfo pSettings)
        {
            // The whole structure is kept as given, but WriteUSSDriverSettings writes the node's
            // own port and address instead of the ones stored here.
            _nodeUSSDriverInfo = pSettings;
        }

        public void GetUSSDriverSettings(ref CommonConstants.USSDriverInfo pSettings)
        {
            // Only the five words are copied back, not the port or node address.
            pSettings._usControlWord1 = _nodeUSSDriverInfo._usControlWord1;
            pSettings._usControlWord2 = _nodeUSSDriverInfo._usControlWord2;
            pSettings._usControlWord3 = _nodeUSSDriverInfo._usControlWord3;
            pSettings._usStatusWord1 = _nodeUSSDriverInfo._usStatusWord1;
            pSettings._usStatusWord2 = _nodeUSSDriverInfo._usStatusWord2;
        }

        /// <summary>
        /// The 22-byte record of NodeManager.GetTotalBytesForUSSDriver: port, node address, three
        /// control words, two status words and 10 reserved bytes.
        /// </summary>
        public void WriteUSSDriverSettings(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            // Port and the low address byte from _nodeInfo, then five words of two bytes and ten
            // zero bytes: 2 + 10 + 10 = 22 bytes.
            pFileStream.WriteByte(_nodeInfo._btPort);
            pFileStream.WriteByte(Convert.ToByte(_nodeInfo._usAddress & 0xFF));
            // The word order is fixed: control words 1 to 3, then status words 1 and 2;
            // ReadUSSDriverSettings reads them back in the same order.
            foreach (ushort usWord in new ushort[] { _nodeUSSDriverInfo._usControlWord1, _nodeUSSDriverInfo._usControlWord2,
                _nodeUSSDriverInfo._usControlWord3, _nodeUSSDriverInfo._usStatusWord1, _nodeUSSDriverInfo._usStatusWord2 })
            {
                CommonConstants.BREAKWORD(btTemp, usWord);
                pFileStream.Write(btTemp, 0, 2);
            }
            // Ten zero bytes fill the reserved part of the record.
            pFileStream.Write(new byte[10], 0, 10);
        }

        public void ReadUSSDriverSettings(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            // Port and address are read into the USS structure, leaving _nodeInfo untouched.
            _nodeUSSDriverInfo._btPort = Convert.ToByte(pFileStream.ReadByte());
            _nodeUSSDriverInfo._btNodeAddress = Convert.ToByte(pFileStream.ReadByte());
            ushort[] usWords = new ushort[5];
            for (int i = 0; i < usWords.Length; i++)
            {
                pFileStream.Read(btTemp, 0, 2);
                usWords[i] = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
            }
            _nodeUSSDriverInfo._usControlWord1 = usWords[0];
            _nodeUSSDriverInfo._usControlWord2 = usWords[1];
            _nodeUSSDriverInfo._usControlWord3 = usWords[2];
            _nodeUSSDriverInfo._usStatusWord1 = usWords[3];
            _nodeUSSDriverInfo._usStatusWord2 = usWords[4];
            // Skips the ten reserved bytes so the stream ends at the next record.
            pFileStream.Read(new byte[10], 0, 10);
        }

        public void FillSiemensUSSDataRow(ref DataRow pRow)
        {
            pRow["Port"] = _nodeInfo._btPort;
            pRow["NdAddr"] = _nodeInfo._usAddress & 0xFF;
            pRow["CWrd1"] = _nodeUSSDriverInfo._usControlWord1;
            pRow["CWrd2"] = _nodeUSSDriverInfo._usControlWord2;
            pRow["CWrd3"] = _nodeUSSDriverInfo._usControlWord3;
            pRow["SWrd1"] = _nodeUSSDriverInfo._usStatusWord1;
            pRow["SWrd2"] = _nodeUSSDriverInfo._usStatusWord2;
        }

        /// <summary>
        /// The GSM driver's two address bytes, which NodeManager.SetGSMDriverSettings keeps in
        /// special data 1 and 2.
        /// </summary>
        public void ReadGSMSettings(FileStream pFileStream)
        {
            // Replaces special data 1 and 2 only; special data 3 is untouched.
            _nodeInfo._btSpecialData1 = Convert.ToByte(pFileStream.ReadByte());
            _nodeInfo._btSpecialData2 = Convert.ToByte(pFileStream.ReadByte());
        }

        public void SetG9SPSettings(DataRow pRow)
        {
            // Each of these columns must exist: the DataRow indexer throws ArgumentException for a
            // missing column, and converting DBNull throws InvalidCastException. The reserved byte
            // and the node address are not set here.
            _nodeG9SPNodeInfo._uiIPAddress = Convert.ToUInt32(pRow["IPAddr"]);
            _nodeG9SPNodeInfo._usPortNumber = Convert.ToUInt16(pRow["PortNo"]);
            _nodeG9SPNodeInfo._usScanTime = Convert.ToUInt16(pRow["ScanTime"]);
            _nodeG9SPNodeInfo._usResponseTimeOut = Convert.ToUInt16(pRow["RespTimeOut"]);
            _nodeG9SPNodeInfo._btRetryCount = Convert.ToByte(pRow["RetryCnt"]);
            _nodeG9SPNodeInfo._btG9SPSrcNetwork = Convert.ToByte(pRow["SNetwrk"]);
            _nodeG9SPNodeInfo._btG9SPSrcNode = Convert.ToByte(pRow["SNode"]);
            _nodeG9SPNodeInfo._btG9SPSrcID = Convert.ToByte(pRow["SID"]);
            _nodeG9SPNodeInfo._btG9SPDestNetwork = Convert.ToByte(pRow["DNetwrk"]);
            _nodeG9SPNodeInfo._btG9SPDestNode = Convert.ToByte(pRow["DNode"]);
            _nodeG9SPNodeInfo._btG9SPDestID = Convert.ToByte(pRow["DID"]);
        }

        public void SetG9SPSrcNodeAddr(byte pbtSrcNode)
        {
            // Changes only the source node number; the other G9SP values stay.
            _nodeG9SPNodeInfo._btG9SPSrcNode = pbtSrcNode;
        }

        public void WriteG9SPNode(FileStream pFileStream)
        {
            // Goes through Prizm3G9SPNodeInfoProp so the record carries the current node address;
            // the record is 20 bytes.
            byte[] btRecord = CommonConstants.RawSerialize(Prizm3G9SPNodeInfoProp);
            pFileStream.Write(btRecord, 0, btRecord.Length);
        }

        public void ReadG9SPNode(FileStream pFileStream)
        {
            // Reads the 20-byte record and replaces the whole G9SP structure, including the node
            // address, which the property overwrites on its next read.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(EthernetG9SPNodeInfo))];
            pFileStream.Read(btRecord, 0, btRecord.Length);
            _nodeG9SPNodeInfo = (EthernetG9SPNodeInfo)CommonConstants.RawDeserialize(btRecord, typeof(EthernetG9SPNodeInfo));
        }
        #endregion

        #region Download record
        /// <summary>
        /// Copies the node's settings into its download record. The size and the block count come
        /// from SetTotalBlocks; before that the size is the record's own size.
        /// </summary>
        public void FillNodeStructure()
        {
            // A size from SetTotalBlocks or Read wins; with none, the record's own size is
            // computed, so the field is never 0.
            _nodePrizm3NodeInfo._uiNodeSize = _nodeStructSize != 0 ? _nodeStructSize : Convert.ToUInt32(GetRecordSize());
            _nodePrizm3NodeInfo._btNodeType = _nodeInfo._btType;
            _nodePrizm3NodeInfo._btNodePort = _nodeInfo._btPort;
            _nodePrizm3NodeInfo._usNodeAddress = _nodeInfo._usAddress;
            _nodePrizm3NodeInfo._btPLCCode = _nodeInfo._btPLCCode;
            _nodePrizm3NodeInfo._btPLCModel = _nodeInfo._btPLCModel;
            _nodePrizm3NodeInfo._btRegLength = _nodeInfo._btRegLength;
            _nodePrizm3NodeInfo._btSpData1 = _nodeInfo._btSpecialData1;
            _nodePrizm3NodeInfo._btSpData2 = _nodeInfo._btSpecialData2;
            _nodePrizm3NodeInfo._btSpData3 = _nodeInfo._btSpecialData3;
            // Convert.ToUInt16 throws OverflowException when the block count exceeds 65535.
            _nodePrizm3NodeInfo._usTotalBlocks = Convert.ToUInt16(_nodeTotalBlock);
        }

        /// <summary>
        /// The byte size of the record Write emits, as NodeManager.FillNodeInformation counts it.
        /// </summary>
        private int GetRecordSize()
        {
            // The name is trimmed exactly as Write trims it, so the counted and the written length
            // agree.
            int iNameLength = (_nodeInfo._strName ?? "").Trim().Length;
            if (_nodeInfo._btPort == (byte)IOPort.PortThree)
                return Marshal.SizeOf(typeof(Prizm3NodeInfo)) + 11 + 2 * iNameLength + 1 + 1 + 1;
            // Serial: 16 + 10 port bytes + 2 bytes a name character + length byte + format byte;
            // name "PLC1" gives 16 + 10 + 8 + 2 = 36.
            return Marshal.SizeOf(typeof(Prizm3NodeInfo)) + 10 + 2 * iNameLength + 1 + 1;
        }

        public void SetTotalBlocks(ushort pusTotalBlocks, uint puiNodeStructSize)
        {
            // Both values go into the record on the next FillNodeStructure, which every read of
            // Prizm3NodeInfoProp runs.
            _nodeTotalBlock = pusTotalBlocks;
            _nodeStructSize = puiNodeStructSize;
        }

        /// <summary>
        /// A GSM node counts its blocks the same way; its record has the same layout.
        /// </summary>
        public void SetTotalGSMBlocks(ushort pusTotalBlocks, uint puiNodeStructSize)
        {
            SetTotalBlocks(pusTotalBlocks, puiNodeStructSize);
        }

        /// <summary>
        /// The node's record, as many bytes as NodeManager.FillNodeInformation counts: the
        /// Prizm3NodeInfo structure; for a serial port 10 bytes (baud rate, parity, data bits,
        /// stop bits, inter-frame delay (2), response time (2), retry count, inter-byte delay),
        /// for Ethernet 11 bytes (IP address (4), port (2), scan time (2), response time-out (2),
        /// retry count); the name as a length byte and UTF-16 characters; a data-format byte
        /// (bit 0 float, bit 1 int, bit 2 4-byte int, bit 3 8-byte float format) and, for
        /// Ethernet, the Modbus multiple-read byte. The order after the structure is a guess.
        /// </summary>
        public void Write(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            byte[] btTempInt = new byte[4];
            // Reading the property refreshes the record from the current settings before it is
            // serialized.
            byte[] btRecord = CommonConstants.RawSerialize(Prizm3NodeInfoProp);
            pFileStream.Write(btRecord, 0, btRecord.Length);

            // PortThree is the Ethernet port: it writes the 11 Ethernet bytes, any other port the
            // 10 serial bytes, as GetRecordSize counts them.
            if (_nodeInfo._btPort == (byte)IOPort.PortThree)
            {
                // BREAKINT splits the 32-bit IP address into four bytes, which Read joins again
                // with MAKEUINT.
                CommonConstants.BREAKINT(btTempInt, _nodeInfo._uiEthernetIpAddress);
                pFileStream.Write(btTempInt, 0, 4);
                CommonConstants.BREAKWORD(btTemp, _nodeInfo._usEthernetPortNumber);
                pFileStream.Write(btTemp, 0, 2);
                CommonConstants.BREAKWORD(btTemp, _nodeInfo._usEthernetScanTime);
                pFileStream.Write(btTemp, 0, 2);
                CommonConstants.BREAKWORD(btTemp, _nodeInfo._usEthernetResponseTimeOut);
                pFileStream.Write(btTemp, 0, 2);
                pFileStream.WriteByte(_nodeInfo._btRetryCount);
            }
            else
            {
                pFileStream.WriteByte(_nodeInfo._btBaudRate);
                pFileStream.WriteByte(_nodeInfo._btParity);
                pFileStream.WriteByte(_nodeInfo._btDataBits);
                pFileStream.WriteByte(_nodeInfo._btStopBits);
                CommonConstants.BREAKWORD(btTemp, _nodeInfo._usInterframeDelay);
                pFileStream.Write(btTemp, 0, 2);
                CommonConstants.BREAKWORD(btTemp, _nodeInfo._usResponseTime);
                pFileStream.Write(btTemp, 0, 2);
                pFileStream.WriteByte(_nodeInfo._btRetryCount);
                pFileStream.WriteByte(_nodeInfo._btInterByteDelay);
            }

            string strName = (_nodeInfo._strName ?? "").Trim();
            // The length byte counts characters, not bytes; Convert.ToByte throws
            // OverflowException for a name longer than 255 characters.
            pFileStream.WriteByte(Convert.ToByte(strName.Length));
            // Encoding.Unicode writes two bytes for each UTF-16 character, which is why
            // GetRecordSize counts 2 bytes a character.
            byte[] btName = Encoding.Unicode.GetBytes(strName);
            pFileStream.Write(btName, 0, btName.Length);

            // Packs the four format flags into one byte (see GetDataFormatByte).
            pFileStream.WriteByte(GetDataFormatByte());
            if (_nodeInfo._btPort == (byte)IOPort.PortThree)
                pFileStream.WriteByte(_nodeInfo._btModbus_MRead);
        }

        /// <summary>
        /// Reads back the record Write emits. The ID is given by NodeManager; the register ranges
        /// of the model are loaded afterwards.
        /// </summary>
        public void Read(FileStream pFileStream)
        {
            byte[] btTemp = new byte[2];
            byte[] btTempInt = new byte[4];
            // Reads the fixed 16-byte part first; its port byte decides which port block follows.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(Prizm3NodeInfo))];
            pFileStream.Read(btRecord, 0, btRecord.Length);
            _nodePrizm3NodeInfo = (Prizm3NodeInfo)CommonConstants.RawDeserialize(btRecord, typeof(Prizm3NodeInfo));

            // Keeping the stored size and block count means a later Write emits the same values
            // until SetTotalBlocks changes them.
            _nodeStructSize = _nodePrizm3NodeInfo._uiNodeSize;
            _nodeTotalBlock = _nodePrizm3NodeInfo._usTotalBlocks;
            _nodeInfo._btType = _nodePrizm3NodeInfo._btNodeType;
            _nodeInfo._btPort = _nodePrizm3NodeInfo._btNodePort;
            _nodeInfo._usAddress = _nodePrizm3NodeInfo._usNodeAddress;
            _nodeInfo._btPLCCode = _nodePrizm3NodeInfo._btPLCCode;
            _nodeInfo._btPLCModel = _nodePrizm3NodeInfo._btPLCModel;
            _nodeInfo._btRegLength = _nodePrizm3NodeInfo._btRegLength;
            _nodeInfo._btSpecialData1 = _nodePrizm3NodeInfo._btSpData1;
            _nodeInfo._btSpecialData2 = _nodePrizm3NodeInfo._btSpData2;
            _nodeInfo._btSpecialData3 = _nodePrizm3NodeInfo._btSpData3;

            // Must test the same port as Write did, since the port block decides where the name
            // starts.
            if (_nodeInfo._btPort == (byte)IOPort.PortThree)
            {
                pFileStream.Read(btTempInt, 0, 4);
                _nodeInfo._uiEthernetIpAddress = CommonConstants.MAKEUINT(btTempInt);
                pFileStream.Read(btTemp, 0, 2);
                _nodeInfo._usEthernetPortNumber = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
                pFileStream.Read(btTemp, 0, 2);
                _nodeInfo._usEthernetScanTime = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
                pFileStream.Read(btTemp, 0, 2);
                _nodeInfo._usEthernetResponseTimeOut = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
                _nodeInfo._btRetryCount = Convert.ToByte(pFileStream.ReadByte());
            }
            else
            {
                _nodeInfo._btBaudRate = Convert.ToByte(pFileStream.ReadByte());
                _nodeInfo._btParity = Convert.ToByte(pFileStream.ReadByte());
                _nodeInfo._btDataBits = Convert.ToByte(pFileStream.ReadByte());
                _nodeInfo._btStopBits = Convert.ToByte(pFileStream.ReadByte());
                pFileStream.Read(btTemp, 0, 2);
                _nodeInfo._usInterframeDelay = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
                pFileStream.Read(btTemp, 0, 2);
                _nodeInfo._usResponseTime = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);
                _nodeInfo._btRetryCount = Convert.ToByte(pFileStream.ReadByte());
                _nodeInfo._btInterByteDelay = Convert.ToByte(pFileStream.ReadByte());
            }

            // The name length is a character count, so twice as many bytes follow.
            int iNameLength = pFileStream.ReadByte();
            byte[] btName = new byte[2 * iNameLength];
            pFileStream.Read(btName, 0, btName.Length);
            // The name is taken as decoded, without trimming.
            _nodeInfo._strName = Encoding.Unicode.GetString(btName);

            // Splits the format byte back into the four 0/1 format flags.
            SetDataFormatByte(Convert.ToByte(pFileStream.ReadByte()));
            if (_nodeInfo._btPort == (byte)IOPort.PortThree)
                _nodeInfo._btModbus_MRead = Convert.ToByte(pFileStream.ReadByte());

            // The protocol and port names are not in the binary record, so they are looked up in
            // ModelInformation.xml; each stays empty when no row matches.
            _nodeInfo._strProtocol = GetProtocolNameFromPLCCode(_nodeInfo._btPLCCode);
            _nodeInfo._strPortName = GetPortNameFromPortId(_nodeInfo._btPort);
            // The model name must be set before SetNodeXMLData, which matches the model by name
            // and otherwise falls back to the model byte.
            SetModelFromModelNumber();
            SetNodeXMLData();
        }

        /// <summary>
        /// The block size record of the node: the Modbus block size and, per register type of the
        /// model, the block size of that type (a length byte first).
        /// </summary>
        public void WriteBlockSize(FileStream pFileStream)
        {
            // With block sizes 300, 64 and 16 the record is the Modbus block size, then 3, then 44
            // (300 & 0xFF), 64 and 16; only the low byte of each size is kept.
            pFileStream.WriteByte(_nodeInfo._btModbusBlkSz);
            // Convert.ToByte throws OverflowException when the model has more than 255 register
            // types.
            pFileStream.WriteByte(Convert.ToByte(_nodePlcRangeInfo.Count));
            for (int i = 0; i < _nodePlcRangeInfo.Count; i++)
                pFileStream.WriteByte(Convert.ToByte(_nodePlcRangeInfo[i]._BlockSize & 0xFF));
        }

        /// <summary>
        /// The node name (a length byte and ASCII) and, for each of its TotalBlock blocks, two
        /// length-prefixed strings, which NodeManager.ReadNodeNames reads back (keeping the first
        /// as the block prefix): the prefix and suffix of the register type at that index, empty
        /// when the model has fewer types. The pairing is a guess from ReadNodeNames.
        /// </summary>
        public void WriteNodeNames(FileStream pFileStream)
        {
            // Encoding.ASCII turns any non-ASCII character of the name into '?', and the length
            // byte counts those bytes.
            WriteASCIIString(pFileStream, _nodeInfo._strName);
            // One pair per block, matched to register types by index: with TotalBlock 4 and three
            // register types the fourth block gets two empty strings, each written as a single 0
            // length byte.
            for (int i = 0; i < _nodeTotalBlock; i++)
            {
                if (i < _nodePlcRangeInfo.Count)
                {
                    WriteASCIIString(pFileStream, _nodePlcRangeInfo[i]._Prefix);
                    WriteASCIIString(pFileStream, _nodePlcRangeInfo[i]._Suffix);
                }
                else
                {
                    WriteASCIIString(pFileStream, "");
                    WriteASCIIString(pFileStream, "");
                }
            }
        }

        private void WriteASCIIString(FileStream pFileStream, string pstrText)
        {
            // A null string is written as an empty one, a single 0 byte; text longer than 255
            // bytes makes Convert.ToByte throw OverflowException.
            byte[] btText = Encoding.ASCII.GetBytes(pstrText ?? "");
            pFileStream.WriteByte(Convert.ToByte(btText.Length));
            pFileStream.Write(btText, 0, btText.Length);
        }

        private byte GetDataFormatByte()
        {
            // Any nonzero flag sets its bit: float format 1, integer format 0, 4-byte integer
            // format 2 and 8-byte float format 0 give 1 | 4 = 5.
            int iFormat = 0;
            if (_nodeInfo._btFloatFormat != 0) iFormat |= 1;
            if (_nodeInfo._btIntFormat != 0) iFormat |= 2;
            if (_nodeInfo._btIntFourFormat != 0) iFormat |= 4;
            if (_nodeInfo._btFloatFormatfor8byte != 0) iFormat |= 8;
            return Convert.ToByte(iFormat);
        }

        private void SetDataFormatByte(byte pbtFormat)
        {
            // Each bit comes back as 0 or 1: the byte 5 gives float format 1, integer format 0,
            // 4-byte integer format 1 and 8-byte float format 0, so a stored 2 reads back as 1.
            _nodeInfo._btFloatFormat = Convert.ToByte(pbtFormat & 1);
            _nodeInfo._btIntFormat = Convert.ToByte((pbtFormat >> 1) & 1);
            _nodeInfo._btIntFourFormat = Convert.ToByte((pbtFormat >> 2) & 1);
            _nodeInfo._btFloatFormatfor8byte = Convert.ToByte((pbtFormat >> 3) & 1);
        }
        #endregion

        #region Node XML (NodeInfo table)
        /// <summary>
        /// Fills a row of the NodeInfo table of the node XML with the node's settings.
        /// </summary>
        public void FillDataset(ref DataRow pRow)
        {
            // Every column named here must exist in the table; the DataRow indexer throws
            // ArgumentException for a missing one.
            pRow["NdID"] = _nodeInfo._iNodeId;
            pRow["NdNm"] = _nodeInfo._strName;
            pRow["NdType"] = _nodeInfo._btType;
            pRow["NdPort"] = _nodeInfo._btPort;
            // Null strings are written as empty strings, as ReadData reads empty text back as its
            // default.
            pRow["PortNm"] = _nodeInfo._strPortName ?? "";
            pRow["NdAddr"] = _nodeInfo._usAddress;
            pRow["PLCCode"] = _nodeInfo._btPLCCode;
            pRow["PLCModel"] = _nodeInfo._btPLCModel;
            pRow["Protocol"] = _nodeInfo._strProtocol ?? "";
            pRow["Model"] = _nodeInfo._strModel ?? "";
            pRow["RegLen"] = _nodeInfo._btRegLength;
            pRow["BaudRate"] = _nodeInfo._btBaudRate;
            pRow["Parity"] = _nodeInfo._btParity;
            pRow["DataBits"] = _nodeInfo._btDataBits;
            pRow["StopBits"] = _nodeInfo._btStopBits;
            pRow["IFDelay"] = _nodeInfo._usInterframeDelay;
            pRow["IBDelay"] = _nodeInfo._btInterByteDelay;
            pRow["RespTime"] = _nodeInfo._usResponseTime;
            pRow["RetryCnt"] = _nodeInfo._btRetryCount;
            pRow["SpData1"] = _nodeInfo._btSpecialData1;
            pRow["SpData2"] = _nodeInfo._btSpecialData2;
            pRow["SpData3"] = _nodeInfo._btSpecialData3;
            pRow["ExpType"] = _nodeInfo._btExpansionType;
            pRow["SlaveID"] = _nodeInfo._modbusSlaveID;
            pRow["ModbusBlkSz"] = _nodeInfo._btModbusBlkSz;
            pRow["ModbusMRead"] = _nodeInfo._btModbus_MRead;
            pRow["DwnldSerPrms"] = _nodeInfo._dwnldSerialParams;
            pRow["FltFrmt"] = _nodeInfo._btFloatFormat;
            pRow["IntFrmt"] = _nodeInfo._btIntFormat;
            pRow["IntFourFrmt"] = _nodeInfo._btIntFourFormat;
            pRow["FltFrmt8Byte"] = _nodeInfo._btFloatFormatfor8byte;
            pRow["IPAddr"] = _nodeInfo._uiEthernetIpAddress;
            pRow["IPPort"] = _nodeInfo._usEthernetPortNumber;
            pRow["ScanTime"] = _nodeInfo._usEthernetScanTime;
            pRow["RespTimeOut"] = _nodeInfo._usEthernetResponseTimeOut;
            pRow["RecnctCntrl"] = _nodeInfo._btReconnectCntrl;
            pRow["RecnctTg"] = _nodeInfo._ReconnectTag;
            pRow["MQTTTokenID"] = _nodeInfo._strMQTTTokenID ?? "";
            pRow["DefRegType"] = _nodeDefCommRegType;
            pRow["DefRegSize"] = _nodeDefCommTagSize;
            // The two stored address bytes are joined into one ushort; ReadData splits it again
            // with LOBYTE and HIBYTE.
            pRow["DefRegAddr"] = CommonConstants.MAKEUSHORT(_nodeDefCommAddress[0], _nodeDefCommAddress[1]);
        }

        /// <summary>
        /// Fills the node from a row of the NodeInfo table (the reverse of FillDataset) and loads
        /// the register ranges of its model. Columns missing from an older file keep their
        /// defaults. pHWInfo is the project's hardware table, which the node does not need.
        /// </summary>
        public void ReadData(DataRow pRow, DataTable pHWInfo)
        {
            // The node ID comes from the row here, unlike the update methods, which keep the
            // current one.
            _nodeInfo._iNodeId = Convert.ToInt32(GetValue(pRow, "NdID", 0));
            _nodeInfo._strName = Convert.ToString(GetValue(pRow, "NdNm", ""));
            _nodeInfo._btType = Convert.ToByte(GetValue(pRow, "NdType", 0));
            _nodeInfo._btPort = Convert.ToByte(GetValue(pRow, "NdPort", 0));
            _nodeInfo._strPortName = Convert.ToString(GetValue(pRow, "PortNm", ""));
            _nodeInfo._usAddress = Convert.ToUInt16(GetValue(pRow, "NdAddr", 0));
            _nodeInfo._btPLCCode = Convert.ToByte(GetValue(pRow, "PLCCode", 0));
            _nodeInfo._btPLCModel = Convert.ToByte(GetValue(pRow, "PLCModel", 0));
            _nodeInfo._strProtocol = Convert.ToString(GetValue(pRow, "Protocol", ""));
            _nodeInfo._strModel = Convert.ToString(GetValue(pRow, "Model", ""));
            _nodeInfo._btRegLength = Convert.ToByte(GetValue(pRow, "RegLen", 0));
            _nodeInfo._btBaudRate = Convert.ToByte(GetValue(pRow, "BaudRate", 0));
            _nodeInfo._btParity = Convert.ToByte(GetValue(pRow, "Parity", 0));
            _nodeInfo._btDataBits = Convert.ToByte(GetValue(pRow, "DataBits", 0));
            _nodeInfo._btStopBits = Convert.ToByte(GetValue(pRow, "StopBits", 0));
            _nodeInfo._usInterframeDelay = Convert.ToUInt16(GetValue(pRow, "IFDelay", 0));
            _nodeInfo._btInterByteDelay = Convert.ToByte(GetValue(pRow, "IBDelay", 0));
            _nodeInfo._usResponseTime = Convert.ToUInt16(GetValue(pRow, "RespTime", 0));
            _nodeInfo._btRetryCount = Convert.ToByte(GetValue(pRow, "RetryCnt", 0));
            _nodeInfo._btSpecialData1 = Convert.ToByte(GetValue(pRow, "SpData1", 0));
            _nodeInfo._btSpecialData2 = Convert.ToByte(GetValue(pRow, "SpData2", 0));
            _nodeInfo._btSpecialData3 = Convert.ToByte(GetValue(pRow, "SpData3", 0));
            _nodeInfo._btExpansionType = Convert.ToByte(GetValue(pRow, "ExpType", 0));
            _nodeInfo._modbusSlaveID = Convert.ToByte(GetValue(pRow, "SlaveID", 0));
            _nodeInfo._btModbusBlkSz = Convert.ToByte(GetValue(pRow, "ModbusBlkSz", 0));
            _nodeInfo._btModbus_MRead = Convert.ToByte(GetValue(pRow, "ModbusMRead", 0));
            _nodeInfo._dwnldSerialParams = Convert.ToByte(GetValue(pRow, "DwnldSerPrms", 0));
            _nodeInfo._btFloatFormat = Convert.ToByte(GetValue(pRow, "FltFrmt", 0));
            _nodeInfo._btIntFormat = Convert.ToByte(GetValue(pRow, "IntFrmt", 0));
            _nodeInfo._btIntFourFormat = Convert.ToByte(GetValue(pRow, "IntFourFrmt", 0));
            _nodeInfo._btFloatFormatfor8byte = Convert.ToByte(GetValue(pRow, "FltFrmt8Byte", 0));
            _nodeInfo._uiEthernetIpAddress = Convert.ToUInt32(GetValue(pRow, "IPAddr", 0));
            _nodeInfo._usEthernetPortNumber = Convert.ToUInt16(GetValue(pRow, "IPPort", 0));
            _nodeInfo._usEthernetScanTime = Convert.ToUInt16(GetValue(pRow, "ScanTime", 0));
            _nodeInfo._usEthernetResponseTimeOut = Convert.ToUInt16(GetValue(pRow, "RespTimeOut", 0));
            _nodeInfo._btReconnectCntrl = Convert.ToByte(GetValue(pRow, "RecnctCntrl", 0));
            _nodeInfo._ReconnectTag = Convert.ToInt32(GetValue(pRow, "RecnctTg", 0));
            _nodeInfo._strMQTTTokenID = Convert.ToString(GetValue(pRow, "MQTTTokenID", ""));
            _nodeDefCommRegType = Convert.ToByte(GetValue(pRow, "DefRegType", 0));
            _nodeDefCommTagSize = Convert.ToUInt16(GetValue(pRow, "DefRegSize", 0));
            ushort usDefRegAddr = Convert.ToUInt16(GetValue(pRow, "DefRegAddr", 0));
            // The low byte goes to [0] and the high byte to [1], the order FillDataset joins them
            // in.
            _nodeDefCommAddress = new byte[] { CommonConstants.LOBYTE(usDefRegAddr), CommonConstants.HIBYTE(usDefRegAddr) };

            // Loads the register ranges for the PLC code and model just read.
            SetNodeXMLData();
        }

        private static object GetValue(DataRow pRow, string pstrColumn, object pDefault)
        {
            // Also returns the default for empty text, so a numeric column holding "" gives 0
            // instead of a FormatException from the conversion.
            if (!pRow.Table.Columns.Contains(pstrColumn) || pRow[pstrColumn] == DBNull.Value || Convert.ToString(pRow[pstrColumn]) == "")
                return pDefault;
            return pRow[pstrColumn];
        }
        #endregion

        #region PLC model ranges
        /// <summary>
        /// Loads the register ranges of the node's model from the PLC file that ModelInformation.xml
        /// (table PLCTypes, in the working folder) names for the node's PLC code: the
        /// RegisterInformation rows of the model number and their PartInformation parts. A node
        /// whose protocol has no PLC file (the panel) keeps empty lists.
        /// </summary>
        public void SetNodeXMLData()
        {
            // All lists are cleared first, so a node whose new PLC has no file ends with empty
            // lists rather than the old model's ranges.
            _nodePlcRangeInfo.Clear();
            _nodePLCGeneralInfo.Clear();
            _nodeRegCoilTypeList.Clear();
            _nodePrefixList.Clear();
            _nodeMinRangeList.Clear();
            _nodeMaxRangeList.Clear();
            _nodePrefixRange.Clear();
            _nodeBitRegType.Clear();
            _nodeBlockType.Clear();
            _nodeReadWrite.Clear();

            DataRow objPLCRow = GetPLCTypeRow(_nodeInfo._btPLCCode);
            // The FileName column is trimmed; no PLCTypes row means no file.
            _nodePLCFileName = objPLCRow == null ? "" : Convert.ToString(objPLCRow["FileName"]).Trim();
            // A relative file name is checked against the process's current folder, the same
            // folder ReadXml reads from.
            if (_nodePLCFileName == "" || !File.Exists(_nodePLCFileName))
                return;

            DataSet dsPLCFile = new DataSet();
            dsPLCFile.ReadXml(_nodePLCFileName);

            // The model byte is the fallback model number when no ModelInformation row has the
            // node's model name.
            _nodeModelNumber = _nodeInfo._btPLCModel;
            if (dsPLCFile.Tables.Contains("ModelInformation") && dsPLCFile.Tables["ModelInformation"].Columns.Contains("ModelNo"))
            {
                foreach (DataRow objRow in dsPLCFile.Tables["ModelInformation"].Rows)
                {
                    // The name comparison is exact and case sensitive; the first matching row
                    // wins.
                    if (Convert.ToString(objRow["ModelName"]) == _nodeInfo._strModel)
                    {
                        _nodeModelNumber = Convert.ToInt32(objRow["ModelNo"]);
                        break;
                    }
                }
            }

            // Without a RegisterInformation table the lists stay empty.
            if (!dsPLCFile.Tables.Contains("RegisterInformation"))
                return;
            // Null when the PLC file has no PartInformation table; each register then keeps the
            // ranges and types of its own row.
            DataTable dtParts = dsPLCFile.Tables["PartInformation"];
            foreach (DataRow objRow in dsPLCFile.Tables["RegisterInformation"].Rows)
            {
                // Only the rows of the chosen model are kept, in file order, which fixes the index
                // each register type has in every list.
                if (Convert.ToInt32(objRow["ModelNo"]) != _nodeModelNumber)
                    continue;

                CommonConstants.PLCRangeInfo objRange = new CommonConstants.PLCRangeInfo();
                // Missing or empty columns fall back through GetValue: prefix and suffix "", block
                // size 1, register number 0, one part, and ranges "0".
                objRange._Prefix = Convert.ToString(GetValue(objRow, "Prefix", "")).Trim();
                objRange._Suffix = Convert.ToString(GetValue(objRow, "Suffix", "")).Trim();
                objRange._BlockSize = Convert.ToInt32(GetValue(objRow, "BlockSize", 1));
                objRange._RegNo = Convert.ToInt32(GetValue(objRow, "RegNo", 0));
                objRange.NoOfParts = Convert.ToInt32(GetValue(objRow, "NoofParts", 1));
                objRange._RegMinRange = Convert.ToString(GetValue(objRow, "MinRange", "0")).Trim();
                objRange._RegMaxRange = Convert.ToString(GetValue(objRow, "MaxRange", "0")).Trim();
                if (dtParts != null)
                {
                    // The parts of a register are the PartInformation rows of its model and register
                    // number, in file order.
                    int iPart = 0;
                    foreach (DataRow objPart in dtParts.Rows)
                    {
                        if (Convert.ToInt32(objPart["ModelNo"]) != _nodeModelNumber || Convert.ToInt32(objPart["RegNo"]) != objRange._RegNo)
                            continue;
                        // The first matching part gives the data type and length of part 1.
                        if (iPart == 0)
                        {
                            objRange._DataTypePart1 = Convert.ToString(objPart["PartType"]).Trim();
                            objRange._LengthPart1 = Convert.ToInt32(objPart["PartLength"]);
                            // For a two-part register the first part's limits replace the row's
                            // MinRange and MaxRange.
                            if (objRange.NoOfParts == 2)
                            {
                                objRange._RegMinRange = Convert.ToString(objPart["LowLimit"]).Trim();
                                objRange._RegMaxRange = Convert.ToString(objPart["HighLimit"]).Trim();
                            }
                        }
                        else if (iPart == 1)
                        {
                            // The second part's limits go to the second range, which
                            // GetMinRangeValue2 and GetMaxRangeValue2 read.
                            objRange._DataTypePart2 = Convert.ToString(objPart["PartType"]).Trim();
                            objRange._LengthPart2 = Convert.ToInt32(objPart["PartLength"]);
                            objRange._RegMinRange2 = Convert.ToString(objPart["LowLimit"]).Trim();
                            objRange._RegMaxRange2 = Convert.ToString(objPart["HighLimit"]).Trim();
                        }
                        // A third matching part and later ones are counted but not stored.
                        iPart++;
                    }
                }
                _nodePlcRangeInfo.Add(objRange);

                CommonConstants.PLCGeneralInfo objGeneral = new CommonConstants.PLCGeneralInfo();
                objGeneral._Prefix = objRange._Prefix;
                objGeneral._Suffix = objRange._Suffix;
                _nodePLCGeneralInfo.Add(objGeneral);

                // TryParse leaves 0 when the text is not a decimal integer, so a range such as
                // "1F" is stored as 0.
                int iMin, iMax;
                int.TryParse(objRange._RegMinRange, out iMin);
                int.TryParse(objRange._RegMaxRange, out iMax);
                _nodeRegCoilTypeList.Add(Convert.ToString(GetValue(objRow, "Name1", "")).Trim());
                _nodePrefixList.Add(objRange._Prefix);
                _nodeMinRangeList.Add(iMin);
                _nodeMaxRangeList.Add(iMax);
                // Built from the range text, not the parsed numbers, so it shows the limits
                // exactly as the file gives them.
                _nodePrefixRange.Add(objRange._Prefix + objRange._RegMinRange + " - " + objRange._Prefix + objRange._RegMaxRange);
                _nodeBitRegType.Add(Convert.ToString(GetValue(objRow, "Type", "")).Trim());
                _nodeBlockType.Add(Convert.ToString(GetValue(objRow, "Type", "")).Trim());
                // Type1 is the read/write flag as a digit ('2' = 50, read only), stored as its
                // character code like the tag's _ReadWrite.
                string strReadWrite = Convert.ToString(GetValue(objRow, "Type1", "")).Trim();
                // The first character's code is stored: "2" gives 50, the READ value of
                // SIMULATORREADWRITE; an empty column gives 0.
                _nodeReadWrite.Add(strReadWrite.Length > 0 ? Convert.ToByte(strReadWrite[0]) : (byte)0);
            }
        }

        private int GetRegCoilTypeIndex(string pstrRegCoilType)
        {
            // Exact and case sensitive; with duplicate names the first register type wins, and -1
            // means not found.
            return _nodeRegCoilTypeList.IndexOf(pstrRegCoilType);
        }

        public string GetPrefix(string pstrRegCoilType)
        {
            int iIndex = GetRegCoilTypeIndex(pstrRegCoilType);
            // An unknown register type gives an empty prefix.
            return iIndex < 0 ? "" : _nodePrefixList[iIndex];
        }

        public byte GetBlockSize(string pstrRegCoilType)
        {
            int iIndex = GetRegCoilTypeIndex(pstrRegCoilType);
            // Only the low byte of the block size is returned, as in WriteBlockSize; an unknown
            // type gives 0.
            return iIndex < 0 ? (byte)0 : Convert.ToByte(_nodePlcRangeInfo[iIndex]._BlockSize & 0xFF);
        }

        public string GetBlockType(string pstrRegCoilType)
        {
            int iIndex = GetRegCoilTypeIndex(pstrRegCoilType);
            return iIndex < 0 ? "" : _nodeBlockType[iIndex];
        }

        public byte GetReadWriteByte(string pstrRegCoilType)
        {
            int iIndex = GetRegCoilTypeIndex(pstrRegCoilType);
            // An unknown type gives 0, the same as a register type with an empty Type1 column.
            return iIndex < 0 ? (byte)0 : _nodeReadWrite[iIndex];
        }

        /// <summary>
        /// True when the value lies in the range of the register or coil type.
        /// </summary>
        public bool IsTagValueWithinRange(string pstrRegCoilType, int piTagValue)
        {
            int iIndex = GetRegCoilTypeIndex(pstrRegCoilType);
            if (iIndex < 0)
                return false;
            // Both limits are inclusive: with 0 to 1023, the value 1023 is within range and 1024
            // is not; an unknown type is never within range.
            return piTagValue >= _nodeMinRangeList[iIndex] && piTagValue <= _nodeMaxRangeList[iIndex];
        }

        /// <summary>
        /// Lower limit of the second address part of the first register type with the prefix; -1
        /// when none.
        /// </summary>
        public int GetMinRangeValue2(string pstrPrefix)
        {
            int iValue;
            foreach (CommonConstants.PLCRangeInfo objRange in _nodePlcRangeInfo)
            {
                // Only the first register type with the prefix is tried; a single-part register
                // has no second range, so TryParse fails and the result is -1 even if a later type
                // with the same prefix has one.
                if (objRange._Prefix == pstrPrefix)
                    return int.TryParse(objRange._RegMinRange2, out iValue) ? iValue : -1;
            }
            return -1;
        }

        public int GetMaxRangeValue2(string pstrPrefix)
        {
            int iValue;
            foreach (CommonConstants.PLCRangeInfo objRange in _nodePlcRangeInfo)
            {
                if (objRange._Prefix == pstrPrefix)
                    return int.TryParse(objRange._RegMaxRange2, out iValue) ? iValue : -1;
            }
            return -1;
        }

        /// <summary>
        /// The row of the PLC table of ModelInformation.xml (working folder) with the PLC code;
        /// null when none. CommonConstants.PLCInformation is used when the host has loaded it.
        /// </summary>
        private static DataRow GetPLCTypeRow(byte pbtPLCCode)
        {
            DataSet dsModelInfo = GetModelInformation();
            if (dsModelInfo == null || !dsModelInfo.Tables.Contains("PLCTypes"))
                return null;
            foreach (DataRow objRow in dsModelInfo.Tables["PLCTypes"].Rows)
            {
                // The PLCCode column is converted to int and compared with the code; the first
                // matching row is returned.
                if (Convert.ToInt32(objRow["PLCCode"]) == pbtPLCCode)
                    return objRow;
            }
            return null;
        }

        private static DataSet GetModelInformation()
        {
            // Once PLCTypes is in the shared DataSet the file is not read again, so whatever the
            // host loaded first is used by every node.
            if (CommonConstants.PLCInformation.Tables.Contains("PLCTypes"))
                return CommonConstants.PLCInformation;
            // A relative path, looked up in the process's current folder.
            if (!File.Exists("ModelInformation.xml"))
                return null;
            // Reads into the shared DataSet, so every later call and every other node reuses it.
            CommonConstants.PLCInformation.ReadXml("ModelInformation.xml");
            return CommonConstants.PLCInformation;
        }

        private static string GetProtocolNameFromPLCCode(byte pbtPLCCode)
        {
            DataRow objRow = GetPLCTypeRow(pbtPLCCode);
            // Empty when the PLC code has no row.
            return objRow == null ? "" : Convert.ToString(objRow["PLCName"]).Trim();
        }

        private static string GetPortNameFromPortId(byte pbtPort)
        {
            DataSet dsModelInfo = GetModelInformation();
            if (dsModelInfo == null || !dsModelInfo.Tables.Contains("PortData"))
                return "";
            foreach (DataRow objRow in dsModelInfo.Tables["PortData"].Rows)
            {
                // The first PortData row with the port ID gives the name; no match gives an empty
                // name.
                if (Convert.ToInt32(objRow["PortId"]) == pbtPort)
                    return Convert.ToString(objRow["PortName"]);
            }
            return "";
        }

        /// <summary>
        /// After a binary read, which carries only the model number, takes the model name from the
        /// ModelInformation table of the PLC file.
        /// </summary>
        private void SetModelFromModelNumber()
        {
            // Finds the PLC file the same way SetNodeXMLData does and reads it separately.
            DataRow objPLCRow = GetPLCTypeRow(_nodeInfo._btPLCCode);
            string strFileName = objPLCRow == null ? "" : Convert.ToString(objPLCRow["FileName"]).Trim();
            if (strFileName == "" || !File.Exists(strFileName))
                return;
            DataSet dsPLCFile = new DataSet();
            dsPLCFile.ReadXml(strFileName);
            if (!dsPLCFile.Tables.Contains("ModelInformation"))
                return;
            foreach (DataRow objRow in dsPLCFile.Tables["ModelInformation"].Rows)
            {
                // The first row whose ModelNo equals the model byte gives the name; with no match
                // the name stays as it was.
                if (Convert.ToInt32(objRow["ModelNo"]) == _nodeInfo._btPLCModel)
                {
                    _nodeInfo._strModel = Convert.ToString(objRow["ModelName"]);
                    break;
                }
            }
        }
        #endregion
    }
}
