/*
 * Manages the project's node list: it adds, updates, replaces and deletes nodes under port, name,
 * address and protocol rules, and answers lookups by ID, name, list index and port. Nodes also
 * move between memory and binary download streams or project XML files. Element 0 of the shared
 * ArrayList is treated as the operator panel, and several methods store per-port panel addresses
 * on it. Binary readers walk the list and consume stream bytes for each matching node, so a
 * section must be read with the same nodes in the same order as when it was written. Reconnect
 * counts, broadcast settings and the per-port broadcast and force-command flags live in fields
 * that the size, write and read methods share, so a size method runs before its matching write.
 */
using System;
using System.IO;
using System.Text;

using System.Collections;
using System.Collections.Generic;

using System.Data;

namespace ClassList
{
    /// <summary>
    /// Keeps every node of the project in one list. Element 0 is the operator-panel node. Several
    /// methods keep that panel's per-port addresses on it: NodeAddress for COM1, SpecialPLCData1
    /// for COM2 and SpecialPLCData2 for Ethernet.
    /// </summary>
    public class NodeManager
    {
        #region  Variables

        /// <summary>
        /// Holds Node objects in project order. Code here indexes element 0 as the panel node, so
        /// nodes must never be inserted ahead of it.
        /// </summary>
        ArrayList _nodeMgrNodeList;
        /// <summary>
        /// Backing field for DirtyFlag. It starts false, and none of the read methods here set it,
        /// so a project freshly loaded from a stream or XML counts as clean until an add, update,
        /// delete, replace or panel-address edit runs. Nothing in this class sets it back to false,
        /// so the owner of the manager must reset it after a save.
        /// </summary>
        bool _nodeMgrDirtyFlag = false;
        /// <summary>
        /// Collects the first string of every block pair that ReadNodeNames reads, for all nodes,
        /// in one flat list in stream order. Nothing marks where one node's prefixes end and the
        /// next node's begin. The list is never cleared here, so calling ReadNodeNames a second
        /// time on the same manager appends a second full set after the first.
        /// </summary>
        private List<string> _nodeMgrlstBlockPrefix = new List<string>();
        /// <summary>
        /// Parallel to _nodeMgrBroadCastPortList: entry i holds the broadcast settings for the port
        /// stored at index i there. Both lists must be added to and updated together.
        /// </summary>
        List<CommonConstants.BroadcastSettings> _nodeMgrBroadcastSettingsList;
        /// <summary>
        /// A reused instance that serves as the size template and the target type when broadcast
        /// settings are read back from the binary file.
        /// </summary>
        CommonConstants.BroadcastSettings objBroadcastSettings = new CommonConstants.BroadcastSettings();
        /// <summary>
        /// Port numbers boxed as byte. Contains and IndexOf only match byte values, so callers must
        /// pass a byte and not an int.
        /// </summary>
        ArrayList _nodeMgrBroadCastPortList;
        /// <summary>
        /// Per-port broadcast flags, exposed through BroadcastCheckCom1 and BroadcastCheckCom2. In
        /// this class, ReadNodeInformationXML and ReadModbusBroadcastSettings derive them from bit
        /// 7 of SpecialPLCData1 on the qualifying nodes, and SetBroadcastSettings copies them from
        /// element 0 of the caller's flag list. Only ports 1 and 2 have a flag. Nodes on any other
        /// port leave both flags unchanged.
        /// </summary>
        bool _nodeMgrblBroadcastCheckCom1 = false;
        bool _nodeMgrblBroadcastCheckCom2 = false;

        /// <summary>
        /// Force-command flags for ports 1 and 2. Within this class, only the three methods that
        /// write the broadcast flags also write these. They come from bit 6 of the same
        /// SpecialPLCData1 values, or from element 1 of the list passed to SetBroadcastSettings.
        /// Because the properties are public, callers can also change them directly.
        /// </summary>
        bool _nodeMgrblForceCommandCheckCom1 = false;
        bool _nodeMgrblForceCommandCheckCom2 = false;
        /// <summary>
        /// Reconnect counts per port. GetReconnectNodeTotalBytes or ReadReconnectNodeInformation
        /// fills them, and WriteReconnectNodeInformation writes them as each port's header. One of
        /// the first two must run before any write.
        /// </summary>
        ushort _ReconnectCom1NodesCount=0;
        ushort _ReconnectCom2NodesCount = 0;
        /// <summary>
        /// In the reconnect size, write and read methods, the Ethernet count goes with port 3 and
        /// the COM4 count with port 5. No reconnect count exists for port 4, so a node on port 4 is
        /// never counted or written by those methods.
        /// </summary>
        ushort _ReconnectEthernetNodesCount = 0;
        ushort _ReconnectCom4NodesCount = 0;

        #endregion

        #region constructor/destructor
        /// <summary>
        /// Starts with all three lists empty and no panel node. Any method that indexes element 0
        /// directly needs at least one node read or added first, otherwise it throws
        /// ArgumentOutOfRangeException. This includes the address branches of AddNode,
        /// ResetNodeAddressToZero and EditNodeAddrOperatorPanelSettings.
        /// </summary>
        public NodeManager()
        {
            _nodeMgrNodeList = new ArrayList();
            _nodeMgrBroadcastSettingsList = new List<CommonConstants.BroadcastSettings>();
            _nodeMgrBroadCastPortList = new ArrayList();
        }

        /// <summary>
        /// Clears and drops the three lists when the manager is finalized.
        /// </summary>
        ~NodeManager()
        {
            _nodeMgrNodeList.Clear();
            _nodeMgrNodeList = null;

            _nodeMgrBroadcastSettingsList.Clear();
            _nodeMgrBroadcastSettingsList = null;

            _nodeMgrBroadCastPortList.Clear();
            _nodeMgrBroadCastPortList = null;
        }
        #endregion

        #region V1
        /// <summary>
        /// Appends one node from a binary project stream and returns the stream position after it.
        /// The new ID is the last node's ID plus one, so IDs keep the read order.
        /// </summary>
        public long ReadPrizm3NodeInfo(FileStream pFileStream)
        {
            Node objNode = new Node();
            // An empty list gives ID 0, so the first record read from the stream lands at element
            // 0. That node is the one the panel-slot methods later read and change, so the panel
            // record must come first in the stream.
            if (_nodeMgrNodeList.Count == 0)
                objNode.NodeID = 0;
            else
                objNode.NodeID = ((Node)_nodeMgrNodeList[_nodeMgrNodeList.Count - 1]).NodeID + 1;

            // During a screen import the shared NodeIDCount stays unchanged, so imported IDs do
            // not move the counter of the open project.
            if (CommonConstants.ImportScreenFlag == false)
            {
                // Outside a screen import, NodeIDCount only moves upward here. For example,
                // reading nodes with IDs 0 to 5 leaves it at 5. The next AddNode then
                // pre-increments it and gives ID 6, so an added node never takes an ID that was
                // read from the file.
                if (objNode.NodeID < Node.NodeIDCount)
                { ;}
                else
                {
                    Node.NodeIDCount = objNode.NodeID;
                }
            }

            // The ID is assigned before Read runs, and Read consumes this node's bytes from the
            // current position. The caller must therefore place the stream exactly at the start of
            // a node record. A misplaced position shifts every later record.
            objNode.Read(pFileStream);
            _nodeMgrNodeList.Add(objNode);

            // The returned position is where the next node record or the next section starts. A
            // caller can chain one call per node by continuing from it, without tracking record
            // sizes itself.
            return pFileStream.Position;
        }

        /// <summary>
        /// Same as ReadPrizm3NodeInfo, except the shared counter is always raised and a panel node
        /// gets a fixed register length.
        /// </summary>
        public long ReadPrizm3NodeInfo_Prizm(FileStream pFileStream)
        {
            Node objNode = new Node();
            if (_nodeMgrNodeList.Count == 0)
                objNode.NodeID = 0;
            else
                objNode.NodeID = ((Node)_nodeMgrNodeList[_nodeMgrNodeList.Count - 1]).NodeID + 1;

            if (objNode.NodeID < Node.NodeIDCount)
            { ;}
            else
            {
                Node.NodeIDCount = objNode.NodeID;
            }
                // Read must come before the PLCCode test below, because the code only becomes
                // known once the record has been read. A panel node read here, which has PLC code
                // 0, then has its stored register length replaced by the fixed value.
                objNode.Read(pFileStream);

            // RegisterLength holds a digit character code (see GetRegisterLength, which subtracts
            // 48). 54 therefore stands for a register length of 6.
            if (objNode.PLCCode == 0)
            {
                objNode.RegisterLength = 54;
                
            }

            _nodeMgrNodeList.Add(objNode);

            return pFileStream.Position;
        }

        /// <summary>
        /// Returns 0 on an empty list. With a non-empty list, the index must be in range.
        /// </summary>
        public int NodeBlockSize(int pNodeIndex)
        {
            if (_nodeMgrNodeList.Count > 0)
                return ((Node)_nodeMgrNodeList[pNodeIndex]).TotalBlock;
            else
                return 0;
        }

        /// <summary>
        /// Reads, for each of pTotalNodes nodes, a length-prefixed ASCII name. For each of that
        /// node's TotalBlock blocks it then reads two length-prefixed strings. The list must
        /// already hold those nodes in file order.
        /// </summary>
        public void ReadNodeNames(FileStream pFileStream, int pTotalNodes)
        {
            // Each name and block string is decoded from raw bytes as ASCII. Bytes above 127 come
            // out as question marks, as ASCIIEncoding does for input outside the ASCII range.
            ASCIIEncoding objEncoding = new ASCIIEncoding();
            int i, j;
            // A single buffer is reused for the one-byte length that comes before every string.
            // That is why a name or block string can be at most 255 bytes long.
            byte[] btSize = new byte[1];
            byte[] btTemp = null;
            for (i = 0; i < pTotalNodes; i++)
            {
                // Each length prefix is one byte, so no name or block string can exceed 255 bytes.
                pFileStream.Read(btSize, 0, 1);
                // The length byte sets the string buffer size. For example, a prefix of 5
                // allocates five bytes, and the next Read fills them with the name. A prefix of 0
                // gives an empty name and reads no further bytes.
                btTemp = new byte[System.Convert.ToInt32(btSize.GetValue(0))];
                pFileStream.Read(btTemp, 0, System.Convert.ToInt32(btSize.GetValue(0)));
                ((Node)_nodeMgrNodeList[i]).NodeName = objEncoding.GetString(btTemp);
                ((Node)_nodeMgrNodeList[i]).SetNodeName(objEncoding.GetString(btTemp));

                // The block count comes from the node's TotalBlock, so it must match what the
                // writer stored for this node. With a wrong count, this node's block strings are
                // over- or under-read, and every later name and block string is read from the
                // wrong offset.
                int iTotalBlocks = NodeBlockSize(i);

                for (j = 0; j < iTotalBlocks; j++)
                {
                    pFileStream.Read(btSize, 0, 1);
                    btTemp = new byte[System.Convert.ToInt32(btSize.GetValue(0))];
                    pFileStream.Read(btTemp, 0, System.Convert.ToInt32(btSize.GetValue(0)));

                    // Only the first string of each block pair is kept, as a prefix. The second is
                    // read just to move the stream past it.
                    _nodeMgrlstBlockPrefix.Add(objEncoding.GetString(btTemp));
                    btTemp = null;

                    // The second string of each pair follows the same one-byte length rule. It is
                    // read only to move the stream past it, and its text is dropped.
                    pFileStream.Read(btSize, 0, 1);
                    btTemp = new byte[System.Convert.ToInt32(btSize.GetValue(0))];
                    pFileStream.Read(btTemp, 0, System.Convert.ToInt32(btSize.GetValue(0)));
                    btTemp = null;
                }
            }
            btSize = null;
            btTemp = null;
            objEncoding = null;
        }

        /// <summary>
        /// Names are returned in list order. Index i of this result therefore lines up with index i
        /// of GetNodeBlocks, GetNodeAddress, GetNodePort and the other list-shaped getters, and
        /// element 0 is the panel.
        /// </summary>
        public ArrayList GetNodeNames()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).NodeName);
            }

            return objTempList;
        }

        /// <summary>
        /// Each entry is the node's TotalBlock as an int, in list order. It holds whatever was last
        /// stored by SetTotalBlocks, SetGsmTotalBlocks or the node itself.
        /// </summary>
        public ArrayList GetNodeBlocks()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).TotalBlock);
            }

            return objTempList;
        }

        /// <summary>
        /// iNodeNo is a list index, not a NodeID.
        /// </summary>
        public void WriteNodeDownLoadInfo(FileStream pFileStream, int iNodeNo)
        {
            ((Node)_nodeMgrNodeList[iNodeNo]).Write(pFileStream);
        }

        /// <summary>
        /// As with WriteNodeDownLoadInfo, iNodeNo is a list index and not a NodeID. The node writes
        /// its own block-size data through WriteBlockSize at the stream's current position.
        /// </summary>
        public void WriteNodeDownLoadInfoForBlockSize(FileStream pFileStream, int iNodeNo)
        {
            ((Node)_nodeMgrNodeList[iNodeNo]).WriteBlockSize(pFileStream);
        }
        #endregion

        #region V2
        /// <summary>
        /// Saves all nodes to the project's node XML. The template DataSet comes from the current
        /// working directory, its tables are emptied, and it is refilled from the list. The
        /// template must contain all five tables or the Clear calls throw.
        /// </summary>
        public void WriteNodeDownLoadInfoXML(FileStream pFileStream)
        {
            // The template is loaded fresh on every save, so the output always has the template's
            // schema. Tables that no node fills, such as the MITSQ or G9SP tables, are still
            // written, just with no rows.
            DataSet objDs = new DataSet();
            // The template path depends on the process's current directory and not on the project
            // path. If the working directory has changed, ReadXml throws here, before any node is
            // processed.
            String strXMLName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.NodeDBXMLFile;
            objDs.ReadXml(strXMLName);
            DataTable objDataTable = objDs.Tables["NodeInfo"];
            DataTable objMITDt = objDs.Tables["MITSQSetgs"];
            DataTable objModBrdCstDt = objDs.Tables["ModBrdcastSetgs"];
            DataTable objG9SPDt = objDs.Tables["G9SP"];
            DataTable objSiemensUSS = objDs.Tables["SiemensUSS"];

            // The rows shipped in the template are removed first, so the file written below holds
            // only rows built from the current node list.
            objDataTable.Rows.Clear();
            objMITDt.Rows.Clear();
            objModBrdCstDt.Rows.Clear();
            objG9SPDt.Clear();
            objSiemensUSS.Clear();

            // The project folder is the download file path without its extension. For example,
            // "C:\p\a.prj" gives "C:\p\a\<XProjectData>\".
            FileInfo objF = new FileInfo(pFileStream.Name);
            string strFilePath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objF.Extension));
            string strProjPath = strFilePath + "\\" + CommonConstants.XProjectData + "\\";
            // The node XML is placed inside the project data folder, which is the same folder
            // ReadNodeInformationXML derives from its own stream name. Saving and loading with the
            // same file name therefore meet in one place.
            string strXMLPath = strProjPath + CommonConstants.NodeDBXMLFile;

            // The data folder is created on demand, so WriteXml below does not fail on a project
            // saved for the first time.
            if (!Directory.Exists(strProjPath))
                Directory.CreateDirectory(strProjPath);

            // iNodeCount walks the node list. iPort3NodeCount is the index of the next broadcast
            // settings entry to consume, and it only advances when a broadcast row is actually
            // written.
            int iNodeCount = 0;
            int iPort3NodeCount = 0;
            while (iNodeCount < _nodeMgrNodeList.Count)
            {

                // A failure on one node is logged under that node's name and the loop moves on, so
                // one bad node does not stop the file being written.
                try
                {
                    // The main NodeInfo row is built for every node. The extra tables below only
                    // get rows for nodes whose PLC code, and for G9SP also port, match their
                    // conditions.
                    DataRow foRow = objDataTable.NewRow();
                    ((Node)_nodeMgrNodeList[iNodeCount]).FillDataset(ref foRow);
                    objDataTable.Rows.Add(foRow);

                    // Nodes of either MITSQ code also get a row in the MITSQSetgs table, filled by
                    // the node itself. The reader later matches these rows back by NdID.
                    if (((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                        || ((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                    {
                        DataRow objMITQrow = objMITDt.NewRow();
                        ((Node)_nodeMgrNodeList[iNodeCount]).FillMITSQDataRow(ref objMITQrow);
                        objMITDt.Rows.Add(objMITQrow);
                    }

                    if (((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                    {
                        DataRow objUSSRow = objSiemensUSS.NewRow();
                        // NdID is set here from NodeID so the reader can pair the row with its
                        // node. FillSiemensUSSDataRow then fills in the driver settings columns.
                        objUSSRow["NdID"] = ((Node)_nodeMgrNodeList[iNodeCount]).NodeID;
                        

                        ((Node)_nodeMgrNodeList[iNodeCount]).FillSiemensUSSDataRow(ref objUSSRow);
                        objSiemensUSS.Rows.Add(objUSSRow);
                    }

                    // Only nodes whose NodeAddress is 0 can own a broadcast row.
                    // WriteModbusBroadcastSettings applies the same condition to the binary form,
                    // so both formats pick the same nodes.
                    if (((Node)_nodeMgrNodeList[iNodeCount]).NodeAddress == 0)
                    {
                        if (((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_SLAVE
                            || ((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == (byte)PLCCode.MODBUS_ASCII_SLAVE)
                        {
                            // Bit 7 of SpecialPLCData1 is the broadcast flag. Shifting the byte
                            // right by 7 leaves 1 only when that bit is set, e.g. 0x80 or 0xC0.
                            if (((((Node)_nodeMgrNodeList[iNodeCount]).SpecialPLCData1) >> 7) == Convert.ToByte(1) && _nodeMgrBroadcastSettingsList.Count > 0)
                            {
                                // Broadcast settings are taken in list order, one per broadcasting
                                // slave node. The settings list must hold them in the same order
                                // as these nodes appear in the node list.
                                CommonConstants.BroadcastSettings objtemp = _nodeMgrBroadcastSettingsList[iPort3NodeCount];
                                // Each broadcast column is copied from the settings entry by name.
                                // ReadNodeInformationXML reads these six columns back into a
                                // BroadcastSettings structure for the node with the same NdID.
                                DataRow objModBcstRow = objModBrdCstDt.NewRow();
                                objModBcstRow["NdID"] = ((Node)_nodeMgrNodeList[iNodeCount]).NodeID;
                                objModBcstRow["EnblBit"] = objtemp._usBroadcastEnableBit;
                                objModBcstRow["TypeNoOfReg"] = objtemp._btTypeNoOfRegister;
                                objModBcstRow["NoOfRegData"] = objtemp._usNoOfRegisterData;
                                objModBcstRow["TgType"] = objtemp._btModbusTagType;

                                objModBcstRow["ModbusTgStrtAddr"] = objtemp._usModbusTagStartAddr;
                                objModBcstRow["PzmTgStrtAddr"] = objtemp._usPrizmTagStartAddr;
                                objModBrdCstDt.Rows.Add(objModBcstRow);
                                iPort3NodeCount++;
                            }
                        }
                    }

                    // Only G9SP nodes on port 3 (Ethernet) get a row in the G9SP table. The reader
                    // applies the same filter.
                    if (((Node)_nodeMgrNodeList[iNodeCount]).Prizm3NodeInfoProp._btNodePort == (byte)IOPort.PortThree
                         && ((Node)_nodeMgrNodeList[iNodeCount]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                    {
                        // The G9SP values come from the node's Ethernet G9SP structure and not
                        // from FillDataset. They go into twelve columns, counting NdID, which the
                        // reader hands back to the node as a whole row.
                        Node.EthernetG9SPNodeInfo objG9SPNodeInfo = ((Node)_nodeMgrNodeList[iNodeCount]).Prizm3G9SPNodeInfoProp;

                        DataRow objG9SPRow = objG9SPDt.NewRow();
                        objG9SPRow["NdID"] = ((Node)_nodeMgrNodeList[iNodeCount]).NodeID;
                        objG9SPRow["IPAddr"] = objG9SPNodeInfo._uiIPAddress;
                        objG9SPRow["PortNo"] = objG9SPNodeInfo._usPortNumber;
                        objG9SPRow["ScanTime"] = objG9SPNodeInfo._usScanTime;
                        objG9SPRow["RespTimeOut"] = objG9SPNodeInfo._usResponseTimeOut;
                        objG9SPRow["RetryCnt"] = objG9SPNodeInfo._btRetryCount;
                        objG9SPRow["SNetwrk"] = objG9SPNodeInfo._btG9SPSrcNetwork;
                        objG9SPRow["SNode"] = objG9SPNodeInfo._btG9SPSrcNode;
                        objG9SPRow["SID"] = objG9SPNodeInfo._btG9SPSrcID;
                        objG9SPRow["DNetwrk"] = objG9SPNodeInfo._btG9SPDestNetwork;
                        objG9SPRow["DNode"] = objG9SPNodeInfo._btG9SPDestNode;
                        objG9SPRow["DID"] = objG9SPNodeInfo._btG9SPDestID;
                        objG9SPDt.Rows.Add(objG9SPRow);
                    }
                }
                catch (Exception e)
                {

                    // The failing node's name is appended to the operation text, and the log is
                    // written under the project data folder path built above.
                    String strOperation = CoreConstStrings.ExWrNodeInfo + ((Node)_nodeMgrNodeList[iNodeCount]).NodeName;
                    ExceptionLogger.log(e, strOperation, CoreConstStrings.ExWrNodeHdr, strProjPath);
                }

                iNodeCount++;
            }

            // The dataset is written once, after all nodes. Nodes whose processing threw are still
            // represented by any rows added before the exception, and an exception before the loop
            // leaves any existing node XML untouched.
            objDs.WriteXml(strXMLPath);

            // The tag XML is written after the node XML and shares the same file stream for its
            // path.
            ProjectTagInformation.WriteTagXML(pFileStream);

        }

        /// <summary>
        /// Loads nodes from the project's node XML and appends them to the list without clearing it
        /// first. Returns false if the header XML is unreadable, the node XML is missing or
        /// unreadable, or the tag XML fails to load.
        /// </summary>
        public bool ReadNodeInformationXML(FileStream pFilestream)
        {
            DataSet objXmlDataset = new DataSet();
            // The project folder is derived from the stream's file name exactly as in
            // WriteNodeDownLoadInfoXML. For example, "C:\p\a.prj" gives "C:\p\a", plus the data
            // folder name.
            FileInfo fiInfo = new FileInfo(pFilestream.Name);
            string strFilePath = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fiInfo.Extension));
            string strProjPath = strFilePath + "\\" + CommonConstants.XProjectData + "\\";

            System.Data.DataSet objHWInfoDS = new System.Data.DataSet();
            // This empty table is what every node receives when the header file is missing, and
            // also when the file exists but has no HWInfo table.
            DataTable objHWDt = new DataTable();

            // The header XML is optional. When it is absent, an empty hardware table is passed to
            // each node.
            if (File.Exists(strProjPath + CommonConstants.HeaderXMLFile))
            {
                try
                {
                    // A header file that exists but cannot be parsed ends the whole read with
                    // false. This happens before the node file is opened, so no node is added.
                    objHWInfoDS.ReadXml(strProjPath + CommonConstants.HeaderXMLFile);

                    if (objHWInfoDS.Tables.Contains("HWInfo"))
                    {
                        objHWDt = objHWInfoDS.Tables["HWInfo"];
                    }
                }
                catch (Exception e)
                {
                    ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                    return false;
                }
            }

            if (File.Exists(strProjPath + CommonConstants.NodeDBXMLFile))
            {
                try
                {
                    // The whole node file is parsed before any node is created. A parse error
                    // jumps to the outer catch and returns false without changing the list.
                    objXmlDataset.ReadXml(strProjPath + CommonConstants.NodeDBXMLFile);
                    if (objXmlDataset.Tables.Contains("NodeInfo"))
                    {
                        DataTable objDataTable = objXmlDataset.Tables["NodeInfo"];

                        // Nodes are appended in row order. If the list was empty beforehand, the
                        // first NodeInfo row becomes element 0 and serves as the panel node for
                        // every later panel-slot operation.
                        for (int i = 0; i < objDataTable.Rows.Count; i++)
                        {
                            DataRow objDr = objDataTable.Rows[i];

                            Node objNode = new Node();

                            //Fills and Validated Teh DataBase
                            objNode.ReadData(objDr, objHWDt);

                            _nodeMgrNodeList.Add(objNode);
                        }

                        // The secondary tables are matched to nodes through NdID. That NodeID was
                        // written out by WriteNodeDownLoadInfoXML, so the IDs read from NodeInfo
                        // must stay the same as written. Each table is wrapped in its own try, so
                        // a bad table is logged without losing the nodes already read.
                        DataTable objMITTbl;
                        int i2;
                        DataRow[] foRows;
                        CommonConstants.MITQSettings objMITQSetts;
                        try
                        {
                            if (objXmlDataset.Tables.Contains("MITSQSetgs"))
                            {
                                objMITTbl = objXmlDataset.Tables["MITSQSetgs"];

                                // Every node in the list is scanned, including nodes that were
                                // there before this call. A pre-existing node whose NodeID equals
                                // a row's NdID therefore also receives that row's settings.
                                for (i2 = 0; i2 < _nodeMgrNodeList.Count; i2++)
                                {
                                    if (((Node)_nodeMgrNodeList[i2]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                                        || ((Node)_nodeMgrNodeList[i2]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                                    {
                                        // NdID is compared as a string, so the filter quotes the
                                        // NodeID. Only the first matching row is used.
                                        foRows = objMITTbl.Select("NdID='" + ((Node)_nodeMgrNodeList[i2]).NodeID.ToString() + "'");

                                        if (foRows.Length > 0)
                                        {
                                            objMITQSetts = new CommonConstants.MITQSettings();
                                            // If a column is missing or empty, Convert throws. The
                                            // catch below then ends this table's pass, and nodes
                                            // already updated earlier in the loop keep their new
                                            // settings.
                                            objMITQSetts.NodeAddress = Convert.ToByte(foRows[0]["NdAddr"]);
                                            objMITQSetts.NetworkNumber = Convert.ToByte(foRows[0]["NetwrkNo"]);
                                            objMITQSetts.PCNumber = Convert.ToByte(foRows[0]["PCNo"]);
                                            objMITQSetts.DestModuleIONo = Convert.ToUInt16(foRows[0]["DestModIONo"]);
                                            objMITQSetts.DestModuleStNo = Convert.ToByte(foRows[0]["DestModStNo"]);

                                            ((Node)_nodeMgrNodeList[i2]).SetMITSQSettings(objMITQSetts);
                                        }
                                    }
                                }
                                if (objMITTbl != null)
                                    objMITTbl.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeMITInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                        }

                        DataTable objUSSTbl;
                        CommonConstants.USSDriverInfo objUSSSetts;
                        try
                        {
                            if (objXmlDataset.Tables.Contains("SiemensUSS"))
                            {
                                objUSSTbl = objXmlDataset.Tables["SiemensUSS"];

                                for (i2 = 0; i2 < _nodeMgrNodeList.Count; i2++)
                                {
                                    if (((Node)_nodeMgrNodeList[i2]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                                    {
                                        // The same NdID matching as the MITSQ pass, limited to
                                        // nodes with the USS code. Only the first matching row is
                                        // applied to each node.
                                        foRows = objUSSTbl.Select("NdID='" + ((Node)_nodeMgrNodeList[i2]).NodeID.ToString() + "'");

                                        if (foRows.Length > 0)
                                        {
                                            objUSSSetts = new CommonConstants.USSDriverInfo();
                                            // Port and NdAddr go back into the driver structure
                                            // together with three control words and two status
                                            // words. The structure is then handed to the node as a
                                            // whole.
                                            objUSSSetts._btPort = Convert.ToByte(foRows[0]["Port"]);
                                            objUSSSetts._btNodeAddress = Convert.ToByte(foRows[0]["NdAddr"]);
                                            objUSSSetts._usControlWord1 = Convert.ToUInt16(foRows[0]["CWrd1"]);
                                            objUSSSetts._usControlWord2 = Convert.ToUInt16(foRows[0]["CWrd2"]);
                                            objUSSSetts._usControlWord3 = Convert.ToUInt16(foRows[0]["CWrd3"]);
                                            objUSSSetts._usStatusWord1 = Convert.ToUInt16(foRows[0]["SWrd1"]);
                                            objUSSSetts._usStatusWord2 = Convert.ToUInt16(foRows[0]["SWrd2"]);

                                            ((Node)_nodeMgrNodeList[i2]).SetUSSDriverSettings(objUSSSetts);
                                        }
                                    }
                                }
                                if (objUSSTbl != null)
                                    objUSSTbl.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeUSSInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                        }

                        DataTable objG9SPTbl;
                        try
                        {
                            if (objXmlDataset.Tables.Contains("G9SP"))
                            {
                                objG9SPTbl = objXmlDataset.Tables["G9SP"];

                                for (i2 = 0; i2 < _nodeMgrNodeList.Count; i2++)
                                {
                                    // The filter repeats the writer's condition of port three plus
                                    // the G9SP code. A G9SP node on another port is never matched,
                                    // even if the table holds a row with its NdID.
                                    if (((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort == (byte)IOPort.PortThree
                                        && ((Node)_nodeMgrNodeList[i2]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                                    {
                                        foRows = objG9SPTbl.Select("NdID='" + ((Node)_nodeMgrNodeList[i2]).NodeID.ToString() + "'");

                                        // The whole first matching row is handed to the node,
                                        // which reads the columns it needs. A node without a row
                                        // keeps its current G9SP settings.
                                        if (foRows.Length > 0)
                                        {
                                            ((Node)_nodeMgrNodeList[i2]).SetG9SPSettings(foRows[0]);
                                        }
                                    }
                                }
                                if (objG9SPTbl != null)
                                    objG9SPTbl.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeG9SPInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                        }

                        DataTable objModBrdCstDt;
                        CommonConstants.BroadcastSettings objSetting;
                        try
                        {

                            if (objXmlDataset.Tables.Contains("ModBrdcastSetgs"))
                            {
                                objModBrdCstDt = objXmlDataset.Tables["ModBrdcastSetgs"];
                                // An empty broadcast table changes nothing, and the per-port
                                // broadcast flags keep their earlier values.
                                if (objModBrdCstDt.Rows.Count > 0)
                                {
                                    for (i2 = 0; i2 < _nodeMgrNodeList.Count; i2++)
                                    {
                                        // Only the two slave codes are examined. Every other node
                                        // leaves the broadcast settings list, the port list and
                                        // the port flags exactly as they are.
                                        if (((Node)_nodeMgrNodeList[i2]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_SLAVE
                                            || ((Node)_nodeMgrNodeList[i2]).PLCCode == (byte)PLCCode.MODBUS_ASCII_SLAVE)
                                        {
                                            if ((((Node)_nodeMgrNodeList[i2]).SpecialPLCData1 >> 7) == Convert.ToByte(1))
                                            {
                                                // A slave with bit 7 set but no matching NdID row
                                                // adds no settings entry and leaves that port's
                                                // flags unchanged.
                                                foRows = objModBrdCstDt.Select("NdID='" + ((Node)_nodeMgrNodeList[i2]).NodeID.ToString() + "'");

                                                if (foRows.Length > 0)
                                                {
                                                    // Each matched row becomes a new entry appended
                                                    // after any entries already held. Reading into a
                                                    // manager that already has settings therefore adds
                                                    // more entries instead of replacing them.
                                                    objSetting = new CommonConstants.BroadcastSettings();
                                                    objSetting._usBroadcastEnableBit
                                                                = Convert.ToUInt16(foRows[0]["EnblBit"]);
                                                    objSetting._btTypeNoOfRegister
                                                                = Convert.ToByte(foRows[0]["TypeNoOfReg"]);
                                                    objSetting._usNoOfRegisterData
                                                                = Convert.ToUInt16(foRows[0]["NoOfRegData"]);
                                                    objSetting._btModbusTagType
                                                                = Convert.ToByte(foRows[0]["TgType"]);
                                                    objSetting._usModbusTagStartAddr
                                                                = Convert.ToUInt16(foRows[0]["ModbusTgStrtAddr"]);
                                                    objSetting._usPrizmTagStartAddr
                                                        = Convert.ToUInt16(foRows[0]["PzmTgStrtAddr"]);
                                                    _nodeMgrBroadcastSettingsList.Add(objSetting);
                                                    // Adds a port entry together with each settings
                                                    // entry, so the two lists stay the same length.
                                                    _nodeMgrBroadCastPortList.Add(((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort);

                                                    // When several nodes on one port are matched, the
                                                    // last one sets that port's flags. Bit 6 of
                                                    // SpecialPLCData1 is the force-command flag.
                                                    if (((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                                                    {
                                                        BroadcastCheckCom1 = true;
                                                        if (((Node)_nodeMgrNodeList[i2]).SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                                            ForceCommandCheckCom1 = true;
                                                        else
                                                            ForceCommandCheckCom1 = false;
                                                    }
                                                    else if (((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                                                    {
                                                        BroadcastCheckCom2 = true;

                                                        if (((Node)_nodeMgrNodeList[i2]).SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                                            ForceCommandCheckCom2 = true;
                                                        else
                                                            ForceCommandCheckCom2 = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A slave without the broadcast bit still clears the
                                                // port's broadcast flag and sets the force flag from
                                                // its own bit 6.
                                                if (((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                                                {
                                                    // With bit 7 clear, shifting right by 6 leaves only
                                                    // bit 6, so comparing with 1 tests that bit
                                                    // directly. For example, 0x40 gives 1 and sets the
                                                    // force flag, and 0x00 clears it.
                                                    BroadcastCheckCom1 = false;
                                                    if (((Node)_nodeMgrNodeList[i2]).SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                                        ForceCommandCheckCom1 = true;
                                                    else
                                                        ForceCommandCheckCom1 = false;
                                                }
                                                else if (((Node)_nodeMgrNodeList[i2]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                                                {
                                                    BroadcastCheckCom2 = false;

                                                    if (((Node)_nodeMgrNodeList[i2]).SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                                        ForceCommandCheckCom2 = true;
                                                    else
                                                        ForceCommandCheckCom2 = false;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeBroadInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                        }

                        // This dispose runs after all four table passes, each of which was
                        // completed or caught. The tag XML read below still follows.
                        if (objDataTable != null)
                            objDataTable.Dispose();
                    }

                    // A tag XML load failure fails the whole read, although the nodes have already
                    // been added.
                    if (!ProjectTagInformation.ReadTagXML(pFilestream))
                        return false;
                }
                catch (Exception e)
                {
                    // Any failure not caught by a per-table catch is logged and reported as false,
                    // including one while reading the NodeInfo rows or loading the tag XML. Nodes
                    // added before the failure stay in the list.
                    ExceptionLogger.Readlog(e, CoreConstStrings.ExRdNodeInfo, CoreConstStrings.ExRdNodeHdr, strProjPath);
                    return false;
                }

            }
            else
            {                
                // A missing node file is shown to the user as an error instead of being logged,
                // and the read fails with the list unchanged.
                ExceptionLogger.DisplayError(CoreConstStrings.ExRdNodeInfoNotFound, CoreConstStrings.ExRdNodeHdr);
                return false;
            }

            // The dataset is only disposed on the success path. The early returns above leave it
            // to the garbage collector.
            if (objXmlDataset != null)
                objXmlDataset.Dispose();

            return true;
        }

        #endregion

        #region V1

        /// <summary>
        /// Returns an empty list when no node has that ID.
        /// </summary>
        public List<CommonConstants.PLCRangeInfo> GetPLCRangeInfo(int pNodeID)
        {
            List<CommonConstants.PLCRangeInfo> objTempList = new List<CommonConstants.PLCRangeInfo>();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // The first node with the ID decides. A later node with the same ID is never
                // consulted.
                if (((Node)_nodeMgrNodeList[i]).NodeID == pNodeID)
                {
                    objTempList = ((Node)_nodeMgrNodeList[i]).NodePlcRangeInfo;
                    break;
                }
            }
            return objTempList;
        }

        /// <summary>
        /// Each node counts as its structure size plus 4 bytes. For example, two nodes of 100 bytes
        /// each give 208.
        /// </summary>
        public int GetAllNodeBytes()
        {
            int i;

            int iAllNodeBytes = 0;
            // The 4 extra bytes per node are added on top of _uiNodeSize exactly as stored in the
            // structure. The size is not recomputed here, so it reflects whatever the node last
            // filled in.
            for (i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                iAllNodeBytes = iAllNodeBytes +
                    Convert.ToInt32(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._uiNodeSize) + 4;
            }

            return iAllNodeBytes;
        }

        /// <summary>
        /// Same rule for a single node. Returns 0 if the ID is absent.
        /// </summary>
        public int GetNodeBytesByNodeId(int piNodeID)
        {
            int i;

            int iAllNodeBytes = 0;
            for (i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                {
                    iAllNodeBytes = iAllNodeBytes +
                        Convert.ToInt32(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._uiNodeSize) + 4;
                    break;
                }
            }

            return iAllNodeBytes;
        }

        /// <summary>
        /// Adds a node when the port limit, the name, the address and the protocol rules allow it.
        /// Returns the first rule that fails, or None. The node is only created for project type 0
        /// or Prizm4. Any other type returns None without adding.
        /// </summary>
        public AddNode AddNode(ProjectType pProjectType, 
            CommonConstants.NodeInfo pNodeInfo)
        {
            // eRetVal holds the result of the general rule checks. eRetVal1 holds only the
            // product-specific single-port rule, and when that is set the method returns at once.
            AddNode eRetVal = ClassList.AddNode.None;
            AddNode eRetVal1 = ClassList.AddNode.None;
            int iMaxNode = 0;
            // A PLC code of 6 allows at most 32 nodes per port, and every other code allows 256.
            if (pNodeInfo._btPLCCode == 6)
                iMaxNode = 32;
            else
                iMaxNode = 256;

            int iPrizmNodeCnt = 0;
            int iTotalNumberOfNodesOnCom1Port = 0;
            int iTotalNumberOfNodesOnCom2Port = 0;
            int iTotalNumberOfNodesOnEth = 0;
            int iTotalNumberOfNodesOnCom4 = 0;
            // All four port counts are taken before anything changes, so they describe the list as
            // it stands before this node is added.
            iTotalNumberOfNodesOnCom1Port = GetTotalNumberOfNodesOnCom1Port();
            iTotalNumberOfNodesOnCom2Port = GetTotalNumberOfNodesOnCom2Port();
            iTotalNumberOfNodesOnEth = GetTotalNumberOfNodesOnEthernetPort();
            // Product identifier 992 counts its fourth serial port as port 5. Other products count
            // it as port 4.
            if (CommonConstants.ProductIdentifier == 992)
                iTotalNumberOfNodesOnCom4 = GetTotalNumberOfNodesOnCom4SerielPort();
            else
                iTotalNumberOfNodesOnCom4 = GetTotalNumberOfNodesOnCom4Port();

            iPrizmNodeCnt = GetNodeCountForThisPort(1);
            eRetVal1 = ClassList.AddNode.None;

            // For the listed product IDs and the two families checked by helper, a node may go on
            // port 1, 2, 3 or 5 only while the other three of those ports are empty. The fourth
            // count comes from port 4 or port 5 depending on the identifier above. Port 4 has no
            // case, so it is not restricted here.
            if (CommonConstants.ProductDataInfo.iProductID == 1218 ||
                CommonConstants.ProductDataInfo.iProductID == 1236 ||
                CommonConstants.ProductDataInfo.iProductID == 1215 ||
                CommonConstants.ProductDataInfo.iProductID == 1216 ||
                CommonConstants.ProductDataInfo.iProductID == 1219 ||
                CommonConstants.ProductDataInfo.iProductID == 1220 ||
                CommonConstants.ProductDataInfo.iProductID == 1217 ||
                CommonConstants.ProductDataInfo.iProductID == 1909 ||
                CommonConstants.ProductDataInfo.iProductID == 1910 ||
                CommonConstants.ProductDataInfo.iProductID == 1221 ||
                CommonConstants.ProductDataInfo.iProductID == 1222 ||
                CommonConstants.ProductDataInfo.iProductID == 1223 ||
                CommonConstants.ProductDataInfo.iProductID == 1224 ||
                CommonConstants.ProductDataInfo.iProductID == 1225 ||
                CommonConstants.ProductDataInfo.iProductID == 1303 ||
                CommonConstants.ProductDataInfo.iProductID == 1226 ||
                CommonConstants.ProductDataInfo.iProductID == 1227 ||
                CommonConstants.ProductDataInfo.iProductID == 1301 ||
                CommonConstants.ProductDataInfo.iProductID == 1302 ||
                CommonConstants.ProductDataInfo.iProductID == 1623 ||
                CommonConstants.ProductDataInfo.iProductID == 1624 ||
                CommonConstants.IsProductFL005MicroPLCBase(CommonConstants.ProductDataInfo.iProductID) ||
                CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID))
            {
                switch (pNodeInfo._btPort)
                {
                    case 1:
                        if (iTotalNumberOfNodesOnCom2Port != 0 ||
                            iTotalNumberOfNodesOnEth != 0 ||
                            iTotalNumberOfNodesOnCom4 != 0)
                        {
                            eRetVal1 = ClassList.AddNode.MultiNodeNotValidForPrduct;
                        }
                        break;
                    case 2:
                        if (iTotalNumberOfNodesOnCom1Port != 0 ||
                            iTotalNumberOfNodesOnEth != 0 ||
                            iTotalNumberOfNodesOnCom4 != 0)
                        {
                            eRetVal1 = ClassList.AddNode.MultiNodeNotValidForPrduct;
                        }
                        break;
                    case 3:
                        if (iTotalNumberOfNodesOnCom2Port != 0 ||
                            iTotalNumberOfNodesOnCom1Port != 0 ||
                            iTotalNumberOfNodesOnCom4 != 0)
                        {
                            eRetVal1 = ClassList.AddNode.MultiNodeNotValidForPrduct;
                        }
                        break;
                    case 5:
                        if (iTotalNumberOfNodesOnCom2Port != 0 ||
                            iTotalNumberOfNodesOnCom1Port != 0 ||
                            iTotalNumberOfNodesOnEth != 0)
                        {
                            eRetVal1 = ClassList.AddNode.MultiNodeNotValidForPrduct;
                        }
                        break;
                }
            }
            // A product-rule failure returns before the limit, name, address and protocol checks,
            // so it takes priority over every other result.
            if (eRetVal1 != ClassList.AddNode.None)
                return eRetVal1;
            // The limit counts every node already on the port, including the panel if its port
            // matches. For example, a code-6 request with 32 nodes already on the port is not
            // below 32, so the result is NodeLimitExceed.
            if (GetNodeCountForThisPort(pNodeInfo._btPort) < iMaxNode)
            {

                // The checks run in this order: name unique, address free on the port, same
                // protocol as nodes already on the port, and then the serial-driver and single-PLC
                // rules. The first failure decides the result.
                if (IsNodeNamePresent(pNodeInfo._strName))
                    eRetVal = ClassList.AddNode.NodeNamePresent;
                else if (IsNodeAddressPresentOnSamePort(pNodeInfo._usAddress, pNodeInfo._strName, pNodeInfo._btPort, pNodeInfo._btPLCCode))
                    eRetVal = ClassList.AddNode.NodeAddressPresent;
                else if (IsSameProtocolOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                {
                    // MultiNodeNotValid comes back when the port already holds either a serial
                    // driver with the same code, or one of the single-instance codes checked by
                    // IsThisPLCPresentOnPort.
                    if (!IsSerialDriverPresentOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode) &&
                            !IsThisPLCPresentOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                    {

                        // Only project type 0 or Prizm4 creates the node. Any other type falls
                        // through with None, and the list, the panel slots and DirtyFlag stay
                        // unchanged.
                        if ((int)pProjectType == 0 || pProjectType == ProjectType.Prizm4)
                        {
                            // Runs before the new node is added, so it only pushes the new serial
                            // settings onto the nodes already on this port that share the PLC
                            // code.
                            UpdateAllNodeOnSamePort(pNodeInfo);
                            //--- Create new node object---
                            Node objNode = new Node(pNodeInfo);

                            //---Assign unique node id---
                            if (_nodeMgrNodeList.Count == 0)
                            {
                                // The first node resets the shared counter to 0, so IDs in an
                                // empty project start from zero. For any later node the counter is
                                // pre-incremented: with the counter at 5, the node gets 6 and the
                                // counter stays at 6, so the next add gives 7. IDs of deleted
                                // nodes are never reused.
                                objNode.NodeID = 0;
                                Node.NodeIDCount = 0;
                            }
                            else
                                objNode.NodeID = ++Node.NodeIDCount;

                            // While a paste of multiple instances is in progress, the register
                            // length from the pasted data is kept.
                            if (CommonConstants.g_Add_MInstance_Paste == false)
                            {

                                // The register length is stored as the character code of the first
                                // digit of _btRegLength. For example, 6 gives '6', code 54, and 16
                                // gives '1', code 49. Nodes with code 0 or MODBUS_T1H keep
                                // whatever the Node constructor set.
                                if (pNodeInfo._btPLCCode != 0)
                                    if (pNodeInfo._btPLCCode != (byte)PLCCode.MODBUS_T1H)
                                        objNode.RegisterLength = Convert.ToByte(pNodeInfo._btRegLength.ToString()[0]);
                            }

                            // These setters copy the display fields. Numeric values such as baud
                            // rate, data bits and the two delays are stored as their decimal text,
                            // so 9 becomes "9".
                            objNode.Port = pNodeInfo._strPortName;
                            //--Set node info---
                            objNode.NodeName = pNodeInfo._strName;
                            objNode.SetProtocol(pNodeInfo._strProtocol);
                            objNode.BaudRate = Convert.ToString(pNodeInfo._btBaudRate);
                            objNode.DataLength = Convert.ToString(pNodeInfo._btDataBits);
                            objNode.ModelName = pNodeInfo._strModel;
                            objNode.InterFrameDelay = Convert.ToString(pNodeInfo._usInterframeDelay);
                            objNode.InterByteDelay = Convert.ToString(pNodeInfo._btInterByteDelay);
                            objNode.ExpansionModuleType = pNodeInfo._btExpansionType;

                            if (pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_SLC
                                || pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_RSLOGIX
                                || pNodeInfo._btPLCCode == (byte)PLCCode.NBLOGIX
                                || pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_RSLOGIX_SERIAL)
                            {
                                // If this PLC type is already on the port, the new node takes the
                                // requested address. Otherwise the new node gets 0, and the
                                // requested address goes into the panel node's slot for that port:
                                // NodeAddress for COM1, SpecialPLCData1 for COM2, SpecialPLCData2
                                // otherwise.
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 0;
                                    objNode.SetNodeAddress(0);
                                    if (pNodeInfo._btPort == (byte)IOPort.PortOne)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                    else
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                }
                            }
                            else if (pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_ETHERNET)
                            {
                                // Without an existing node of this type, the new node is given
                                // address 10. The panel's COM1 address is reset to 0 when it is
                                // above 7. The requested address goes into the port slot only when
                                // it is 7 or less, otherwise the slot becomes 0.
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 10;
                                    objNode.SetNodeAddress(10);
                                    if (pNodeInfo._btPort == (byte)IOPort.PortOne)
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                        // Convert.ToByte throws OverflowException for an address
                                        // above 255.
                                        if (System.Convert.ToByte(pNodeInfo._usAddress) > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(0);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(0));
                                        }
                                        else
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                        }
                                    }
                                    else
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                        if (System.Convert.ToByte(pNodeInfo._usAddress) > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(0);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(0));
                                        }
                                        else
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                        }
                                    }
                                }
                            }
                            else if (pNodeInfo._btPLCCode == (byte)PLCCode.TOSHIBA_INVERTERS || pNodeInfo._btPLCCode == (byte)PLCCode.TOSHIBA_INVERTERS_Rev1)
                            {
                                // Without an existing node of this type, the new node is given
                                // address 2. On port one or COM4, a requested address of 2 sets
                                // the panel address to 0 so the two do not coincide.
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 2;
                                    objNode.SetNodeAddress(2);
                                    if (pNodeInfo._usAddress == 2 &&
                                        (pNodeInfo._btPort == (byte)IOPort.PortOne || pNodeInfo._btPort == (byte)IOPort.COM4))
                                    {
                                        ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                        ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(0));
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortOne || pNodeInfo._btPort == (byte)IOPort.COM4)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        if (pNodeInfo._usAddress == 2)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(0));
                                        }
                                        else
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                        }
                                    }
                                    else
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                }
                            }
                            else
                            {
                                // Every other PLC code takes the requested address unchanged, and
                                // the panel slots on element 0 are left alone.
                                objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                            }

                            //---Insert node info in node info list---
                            _nodeMgrNodeList.Add(objNode);
                            ((Node)_nodeMgrNodeList[_nodeMgrNodeList.Count - 1]).SetNodeXMLData();

                            // Stores the ID so a paste in progress can find the node it just
                            // created.
                            CommonConstants.g_Paste_AddedNodeID = objNode.NodeID;

                            //---Set dirty flag---
                            DirtyFlag = true;
                        }

                    }
                    else
                        eRetVal = ClassList.AddNode.MultiNodeNotValid;
                }
                else
                    eRetVal = ClassList.AddNode.InvalidProtocol;
            }
            else
                eRetVal = ClassList.AddNode.NodeLimitExceed;

            return eRetVal;
        }

        /// <summary>
        /// G9SP overload of AddNode with the same rule order. G9SP nodes are limited to 32 per port
        /// and others to 256. Unlike the other overload, it does not skip the register-length copy
        /// during a paste.
        /// </summary>
        public AddNode AddNode(ProjectType pProjectType,
            CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            AddNode eRetVal = ClassList.AddNode.None;
            int iMaxNode = 0;
            if (pNodeInfo._btPLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                iMaxNode = 32;
            else
                iMaxNode = 256;

            // The same per-port limit as the NodeInfo overload. This overload has no
            // product-specific single-port rule, so the port counts are not gathered here.
            if (GetNodeCountForThisPort(pNodeInfo._btPort) < iMaxNode)
            {

                if (IsNodeNamePresent(pNodeInfo._strName))
                    eRetVal = ClassList.AddNode.NodeNamePresent;
                else if (IsNodeAddressPresentOnSamePort(pNodeInfo._usAddress,
                            pNodeInfo._strName, pNodeInfo._btPort,
                            pNodeInfo._btPLCCode))
                    eRetVal = ClassList.AddNode.NodeAddressPresent;
                else if (IsSameProtocolOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                {
                    if (!IsSerialDriverPresentOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode) &&
                            !IsThisPLCPresentOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                    {

                        if ((int)pProjectType == 0 || pProjectType == ProjectType.Prizm4)
                        {
                            // This resolves to the G9SPNodeInfo overload, which only pushes
                            // parity, baud, stop bits and data bits to the matching nodes before
                            // the new node exists.
                            UpdateAllNodeOnSamePort(pNodeInfo);
                            //--- Create new node object---
                            Node objNode = new Node(pNodeInfo);

                            //---Assign unique node id---
                            if (_nodeMgrNodeList.Count == 0)
                            {
                                objNode.NodeID = 0;
                                Node.NodeIDCount = 0;
                            }
                            else
                                objNode.NodeID = ++Node.NodeIDCount;


                            // The same character-code conversion as the other overload, for
                            // example 6 becomes 54. It runs even while a paste is in progress.
                            if (pNodeInfo._btPLCCode != 0)
                                if (pNodeInfo._btPLCCode != (byte)PLCCode.MODBUS_T1H)
                                    objNode.RegisterLength = Convert.ToByte(pNodeInfo._btRegLength.ToString()[0]);

                            objNode.Port = pNodeInfo._strPortName;
                            //--Set node info---
                            objNode.NodeName = pNodeInfo._strName;
                            objNode.SetProtocol(pNodeInfo._strProtocol);
                            objNode.BaudRate = Convert.ToString(pNodeInfo._btBaudRate);
                            objNode.DataLength = Convert.ToString(pNodeInfo._btDataBits);
                            objNode.ModelName = pNodeInfo._strModel;
                            objNode.InterFrameDelay = Convert.ToString(pNodeInfo._usInterframeDelay);
                            objNode.InterByteDelay = Convert.ToString(pNodeInfo._btInterByteDelay);
                            objNode.ExpansionModuleType = pNodeInfo._btExpansionType;

                            if (pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_SLC
                                || pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_RSLOGIX
                                || pNodeInfo._btPLCCode == (byte)PLCCode.NBLOGIX
                                || pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_RSLOGIX_SERIAL)
                            {
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 0;
                                    objNode.SetNodeAddress(0);
                                    if (pNodeInfo._btPort == (byte)IOPort.PortOne)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                    else
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                }
                            }
                            else if (pNodeInfo._btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_ETHERNET)
                            {
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 10;
                                    objNode.SetNodeAddress(10);
                                    if (pNodeInfo._btPort == (byte)IOPort.PortOne)
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                        if (System.Convert.ToByte(pNodeInfo._usAddress) > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(0);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(0));
                                        }
                                        else
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                        }
                                    }
                                    else
                                    {
                                        if (((Node)_nodeMgrNodeList[0]).NodeAddress > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                                            ((Node)_nodeMgrNodeList[0]).SetNodeAddress(0);
                                        }
                                        if (System.Convert.ToByte(pNodeInfo._usAddress) > 7)
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(0);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(0));
                                        }
                                        else
                                        {
                                            ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                            ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                        }
                                    }
                                }
                            }
                            else if (pNodeInfo._btPLCCode == (byte)PLCCode.TOSHIBA_INVERTERS ||
                                    pNodeInfo._btPLCCode == (byte)PLCCode.TOSHIBA_INVERTERS_Rev1)
                            {
                                if (IsThisPLCPresentOnPort(objNode))
                                {
                                    objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                    objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                }
                                else
                                {
                                    objNode.NodeAddress = 2;
                                    objNode.SetNodeAddress(2);
                                    // Unlike the NodeInfo overload, this version does not clear
                                    // the panel slot when the requested address equals 2.
                                    if (pNodeInfo._btPort == (byte)IOPort.PortOne || pNodeInfo._btPort == (byte)IOPort.COM4)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                                    }
                                    else if (pNodeInfo._btPort == (byte)IOPort.PortTwo)
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                    else
                                    {
                                        ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = System.Convert.ToByte(pNodeInfo._usAddress);
                                        ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(System.Convert.ToByte(pNodeInfo._usAddress));
                                    }
                                }
                            }
                            else
                            {
                                objNode.NodeAddress = System.Convert.ToUInt16(pNodeInfo._usAddress);
                                objNode.SetNodeAddress(System.Convert.ToUInt16(pNodeInfo._usAddress));
                            }

                            //---Insert node info in node info list---
                            _nodeMgrNodeList.Add(objNode);
                            ((Node)_nodeMgrNodeList[_nodeMgrNodeList.Count - 1]).SetNodeXMLData();

                            //---Set dirty flag---
                            DirtyFlag = true;
                        }

                    }
                    else
                        eRetVal = ClassList.AddNode.MultiNodeNotValid;
                }
                else
                    eRetVal = ClassList.AddNode.InvalidProtocol;
            }
            else
                eRetVal = ClassList.AddNode.NodeLimitExceed;

            return eRetVal;
        }

        /// <summary>
        /// Updates the G9SP node found by its current name. The name and address checks exclude
        /// that node itself. If the node matches the port's protocol, the serial settings are then
        /// pushed to every node on that port with the same PLC code.
        /// </summary>
        public AddNode UpdateG9SPNode(string pstrNodeName,
            CommonConstants.G9SPNodeInfo pNodeInfo)
        {
            AddNode eRetVal = ClassList.AddNode.None;

            // The name check excludes pstrNodeName. Keeping the current name therefore passes, and
            // taking the name of another node returns NodeNamePresent with nothing changed.
            if (IsNodeNamePresentForUpdate(pstrNodeName, pNodeInfo._strName))
                eRetVal = ClassList.AddNode.NodeNamePresent;
            else if (IsNodeAddressPresentOnSamePort(pNodeInfo._usAddress,
                pstrNodeName, pNodeInfo._btPort, pNodeInfo._btPLCCode))
                eRetVal = ClassList.AddNode.NodeAddressPresent;
            else
            {
                // The port must carry the same protocol as the update. That is judged by the first
                // node found on the port, and if it differs the result is InvalidProtocol and
                // nothing changes.
                if (IsSameProtocolOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                {
                    for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                    {
                        // The node is found by its current name and not by pNodeInfo._strName. A
                        // rename works because the old name is still stored at this point.
                        if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                        {
                            ((Node)_nodeMgrNodeList[i]).UpdateNode(pNodeInfo);
                            ((Node)_nodeMgrNodeList[i]).NodeAddress = pNodeInfo._usAddress;
                            DirtyFlag = true;
                            break;
                        }
                    }

                    // This runs even when no node matched the name. It pushes the serial settings
                    // to every node on the port with the same PLC code and sets DirtyFlag if any
                    // match.
                    UpdateAllNodeOnSamePort(pNodeInfo);
                }
                else
                    eRetVal = ClassList.AddNode.InvalidProtocol;
            }

            return eRetVal;

        }

        /// <summary>
        /// Gives every G9SP node the same new source node address, e.g. after the panel IP changes.
        /// </summary>
        public void UpdateAllNodesOnIPChange(byte pNewSourceNodeAddr)
        {
            // Only the PLC code selects nodes and the port is not checked, so G9SP nodes on every
            // port receive the new source node address.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                {
                    ((Node)_nodeMgrNodeList[i]).SetG9SPSrcNodeAddr(pNewSourceNodeAddr);
                }
            }
        }

        /// <summary>
        /// Copies parity, baud, stop bits and data bits to every node on the same port with the
        /// same PLC code. Each node keeps its own name, address, register length, model and special
        /// data. Nodes with PLC code 0 are skipped.
        /// </summary>
        public void UpdateAllNodeOnSamePort(CommonConstants.G9SPNodeInfo pG9SPNodeInfo)
        {
            // The incoming settings fill the working structure first. The fields below are then
            // rewritten for each matching node before its UpdateNode_Info call.
            CommonConstants.G9SPNodeInfo objNodeInfo = new CommonConstants.G9SPNodeInfo();
            objNodeInfo = pG9SPNodeInfo;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode != 0
                    && ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPort == pG9SPNodeInfo._btPort
                    && ((Node)_nodeMgrNodeList[i]).PLCCode == pG9SPNodeInfo._btPLCCode)
                {
                    objNodeInfo._btParity = pG9SPNodeInfo._btParity;
                    objNodeInfo._btBaudRate = pG9SPNodeInfo._btBaudRate;
                    objNodeInfo._btStopBits = pG9SPNodeInfo._btStopBits;
                    objNodeInfo._btDataBits = pG9SPNodeInfo._btDataBits;

                    // Identity fields are reloaded from the node on each pass. The node keeps its
                    // own name, address, register length, model and special data, and takes only
                    // the four serial values from the request.
                    objNodeInfo._strName = ((Node)_nodeMgrNodeList[i]).NodeName;
                    objNodeInfo._usAddress = System.Convert.ToUInt16(((Node)_nodeMgrNodeList[i]).NodeAddress);
                    objNodeInfo._btRegLength = ((Node)_nodeMgrNodeList[i]).RegisterLength;
                    objNodeInfo._btPLCModel = ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPLCModel;
                    objNodeInfo._strModel = ((Node)_nodeMgrNodeList[i]).Model;

                    objNodeInfo._btSpecialData1 = ((Node)_nodeMgrNodeList[i]).SpecialPLCData1;
                    objNodeInfo._btSpecialData2 = ((Node)_nodeMgrNodeList[i]).SpecialPLCData2;
                    objNodeInfo._btSpecialData3 = ((Node)_nodeMgrNodeList[i]).SpecialPLCData3;

                    ((Node)_nodeMgrNodeList[i]).UpdateNode_Info(objNodeInfo);
                    DirtyFlag = true;
                }
            }
        }

        /// <summary>
        /// When several nodes share the name, the last one wins. If none matches, a default
        /// structure is returned.
        /// </summary>
        public CommonConstants.G9SPNodeInfo GetG9SPNodeInformation(string pstrNodeName)
        {
            CommonConstants.G9SPNodeInfo eRetVal = new CommonConstants.G9SPNodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetG9SPNodeInformation();
            }
            return eRetVal;
        }

        public CommonConstants.G9SPNodeInfo GetG9SPNodeInfoByComPortNodeName(byte piComPort, string pstrNodeName)
        {
            CommonConstants.G9SPNodeInfo eRetVal = new CommonConstants.G9SPNodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // Both the port and the NodeName must match, and the last such node in list order
                // decides. _iNodeId is filled from NodeID on the returned structure.
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piComPort &&
                    ((Node)_nodeMgrNodeList[i]).NodeName == pstrNodeName)
                {
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetG9SPNodeInformation();
                    eRetVal._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                }
            }

            return eRetVal;
        }

        /// <summary>
        /// Builds G9SP settings from a serial node structure with fixed values: Ethernet port 3,
        /// PLC code 177, model 1, port number 9600, 3 retries and source node 100. The other source
        /// and destination fields start at 0.
        /// </summary>
        private CommonConstants.G9SPNodeInfo copyComNodeStructureToG9SP(CommonConstants.NodeInfo objNode)
        {
            CommonConstants.G9SPNodeInfo objG9SPNInfo = new CommonConstants.G9SPNodeInfo();

            // Identity, protocol text, model and tag flag are copied from the serial structure
            // unchanged. Only the port, PLC code and model number are forced to fixed values.
            objG9SPNInfo._iNodeId = objNode._iNodeId;
            objG9SPNInfo._strName = objNode._strName;
            objG9SPNInfo._usAddress = objNode._usAddress;
            objG9SPNInfo._btType = objNode._btType;

            objG9SPNInfo._btPort = 3;       //Ethernet Port

            objG9SPNInfo._strProtocol = objNode._strProtocol;
            objG9SPNInfo._strModel = objNode._strModel;
            objG9SPNInfo._btHasTag = objNode._btHasTag;
            objG9SPNInfo._strPortName = Port.Ethernet.ToString();
            objG9SPNInfo._btPLCCode = 177;       //G9SP
            objG9SPNInfo._btPLCModel = 1;       //G9SP

            objG9SPNInfo._btRegLength = objNode._btRegLength;

            objG9SPNInfo._btSpecialData1 = objNode._btSpecialData1;
            objG9SPNInfo._btSpecialData2 = objNode._btSpecialData2;
            objG9SPNInfo._btSpecialData3 = objNode._btSpecialData3;

            objG9SPNInfo._usTotalBlocks = objNode._usTotalBlocks;

            objG9SPNInfo._uiEthernetIpAddress = objNode._uiEthernetIpAddress;
            objG9SPNInfo._usEthernetPortNumber = 9600;
            objG9SPNInfo._usEthernetScanTime = objNode._usEthernetScanTime;
            objG9SPNInfo._usEthernetResponseTimeOut = objNode._usEthernetResponseTimeOut;

            // The serial line fields are copied too, even though the result is set to the Ethernet
            // port. The delays and response time carry over as they are.
            objG9SPNInfo._btBaudRate = objNode._btBaudRate;
            objG9SPNInfo._btParity = objNode._btParity;
            objG9SPNInfo._btDataBits = objNode._btDataBits;
            objG9SPNInfo._btStopBits = objNode._btStopBits;
            objG9SPNInfo._btRetryCount = 3;
            objG9SPNInfo._usInterframeDelay = objNode._usInterframeDelay;
            objG9SPNInfo._usResponseTime = objNode._usResponseTime;

            objG9SPNInfo._btInterByteDelay = objNode._btInterByteDelay;

            objG9SPNInfo._btFloatFormat = objNode._btFloatFormat;
            objG9SPNInfo._btIntFormat = objNode._btIntFormat;
            objG9SPNInfo._btExpansionType = objNode._btExpansionType;

            // These two lines overwrite the scan time and timeout copied above. The interframe
            // delay and response time are what end up in them.
            objG9SPNInfo._usEthernetScanTime = objNode._usInterframeDelay;
            objG9SPNInfo._usEthernetResponseTimeOut = objNode._usResponseTime;

            objG9SPNInfo._btG9SPSrcNetwork = 0;
            objG9SPNInfo._btG9SPSrcNode = 100;
            objG9SPNInfo._btG9SPSrcID = 0;
            objG9SPNInfo._btG9SPDestNetwork = 0;
            objG9SPNInfo._btG9SPDestNode = 0;
            objG9SPNInfo._btG9SPDestID = 0;
            objG9SPNInfo._btReserved = 0;

            return objG9SPNInfo;
        }

        /// <summary>
        /// Reports a clash only when source network, node and ID, destination network, node and ID,
        /// and IP address all match an existing G9SP node. When pAddOrEdit is true, the node with
        /// the same name is ignored, so editing a node does not clash with itself. Both byte arrays
        /// need at least 3 entries.
        /// </summary>
        public bool CheckDuplicateG9SPEthernetSettings(byte[] pG9SPSrcAddress,
            byte[] pG9SPDestAddress, UInt32 pIpaddress, String pnodename, bool pAddOrEdit)
        {
            // Only G9SP nodes are compared. The first node that matches all seven values ends the
            // search with true, and no match gives false.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                {
                    bool blSrcAddr = false;
                    bool blIpAddr = false;
                    bool blcheck = false;
                    bool blDestAddr = false;


                    // Source group: network, node and ID must all equal pG9SPSrcAddress[0], [1]
                    // and [2]. Arrays shorter than 3 throw IndexOutOfRangeException.
                    blcheck = ((pG9SPSrcAddress[0]
                            == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPSrcNetwork)
                            && (pG9SPSrcAddress[1]
                            == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPSrcNode)
                            && (pG9SPSrcAddress[2]
                            == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPSrcID));


                    blDestAddr = ((pG9SPDestAddress[0]
                           == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPDestNetwork)
                           && (pG9SPDestAddress[1]
                           == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPDestNode)
                           && (pG9SPDestAddress[2]
                           == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._btG9SPDestID));
                    blIpAddr = (pIpaddress == ((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp._uiIPAddress);
                    if (pAddOrEdit)
                    {
                        if ((blcheck == true) && (blDestAddr != false) && (blIpAddr != false) && (pnodename != ((Node)_nodeMgrNodeList[i]).GetNodeName()))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if ((blcheck == true) && (blDestAddr != false) && (blIpAddr != false))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the marshalled structure size of each G9SP node on port 3. This matches the nodes
        /// that WriteG9SPNodeInformation writes only when no G9SP node is on another port.
        /// </summary>
        public int GetG9SPNodeTotalBytes()
        {
            // Only port-3 G9SP nodes are counted. Each adds the marshalled size of its own G9SP
            // structure, so two nodes give twice that size.
            int iTotalBytes = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(3) &&
                    ((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                {
                    iTotalBytes = iTotalBytes +
                        System.Runtime.InteropServices.Marshal.SizeOf(((Node)_nodeMgrNodeList[i]).Prizm3G9SPNodeInfoProp);
                }
            }
            return iTotalBytes;
        }

        /// <summary>
        /// Function to get Total reconnect node count
        /// </summary>
        /// <param name="pTlCom1Bytes"></param>
        /// <param name="pTlCom2Bytes"></param>
        /// <param name="pTlEthBytes"></param>
        public void GetReconnectNodeTotalBytes(ref int pTlCom1Bytes, ref int pTlCom2Bytes, ref int pTlEthBytes, ref int pTlCom4Bytes)
        {
            // The four counts are reset on every call, but the ref totals are not. The method adds
            // to whatever the caller passes in, so the caller supplies the starting size of each
            // port section.
            _ReconnectCom1NodesCount = 0;
            _ReconnectCom2NodesCount = 0;
            _ReconnectEthernetNodesCount = 0;
            _ReconnectCom4NodesCount = 0;

            // Products without reconnect control leave all totals unchanged and all counts at 0.
            if (CommonConstants.isProductSupportsReconnectControl(CommonConstants.ProductDataInfo.iProductID))
            {
                for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                {
                    // Each reconnect-enabled node adds 8 bytes: 2 for its address and 6 for its
                    // bit address. This matches one entry as WriteReconnectNodeInformation writes
                    // it.
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1)
                        && ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl == Convert.ToByte(1))
                    {
                        _ReconnectCom1NodesCount++;

                        pTlCom1Bytes = pTlCom1Bytes + 8;
                    }
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2)
                        && ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl == Convert.ToByte(1))
                    {
                        _ReconnectCom2NodesCount++;

                        pTlCom2Bytes = pTlCom2Bytes + 8;
                    }
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(5)
                        && ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl == Convert.ToByte(1))
                    {
                        _ReconnectCom4NodesCount++;

                        pTlCom4Bytes = pTlCom4Bytes + 8;
                    }
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(3)
                        && ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl == Convert.ToByte(1))
                    {
                        _ReconnectEthernetNodesCount++;

                        pTlEthBytes = pTlEthBytes + 8;
                    }

                }

                // The 2-byte count header is only added for ports with at least one entry. For
                // example, three COM1 reconnect nodes add 3 × 8 + 2 = 26 bytes to pTlCom1Bytes.
                if (_ReconnectCom1NodesCount > 0)
                    pTlCom1Bytes = pTlCom1Bytes + 2;
                if (_ReconnectCom2NodesCount > 0)
                    pTlCom2Bytes = pTlCom2Bytes + 2;
                if (_ReconnectEthernetNodesCount > 0)
                    pTlEthBytes = pTlEthBytes + 2;
                if (_ReconnectCom4NodesCount > 0)
                    pTlCom4Bytes = pTlCom4Bytes + 2;
            }
        }

        /// <summary>
        /// Appends one usage entry for every node whose reconnect tag is pTagID, and returns the
        /// same list that was passed in.
        /// </summary>
        public ArrayList GetTagUsageInformation(ArrayList parrTagUsageInfo, int pTagID)
        {
            // One structure is appended per match. A tag used by three nodes therefore yields
            // three entries, each naming its node, all tagged as the node class.
            CommonConstants.TagUsageInformation objTagUsageInfo = new CommonConstants.TagUsageInformation();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (pTagID == ((Node)_nodeMgrNodeList[i]).NodeReconnectTag)
                {
                    objTagUsageInfo = new CommonConstants.TagUsageInformation();
                    objTagUsageInfo.iClassIdentification = ClassIdentification.NODE_CLASS;
                    objTagUsageInfo.strEntityName = ((Node)_nodeMgrNodeList[i]).NodeName;
                    parrTagUsageInfo.Add(objTagUsageInfo);
                }
            }

            return parrTagUsageInfo;
        }

        /// <summary>
        /// Unlike GetNodeReconnectBitIndirectAddrTagID, this ignores NodeReconnectCntrl. A node
        /// with reconnect turned off that still stores the tag counts as a user.
        /// </summary>
        public bool isTagUsedinNode(int pTagID)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (pTagID == ((Node)_nodeMgrNodeList[i]).NodeReconnectTag)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Function to write Node Reconnect Information in S3 file
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteReconnectNodeInformation(FileStream pFileStream, byte pPort)
        {
            // Writes one port's reconnect section: a 2-byte count, then one sorted address and
            // bit-address pair per reconnect-enabled node on that port.
            byte[] btTemp = new byte[2];

            ArrayList arrReconnectNodeList = new ArrayList();
            ushort uConnectNodeCount = 0;
            // The count comes from the fields last set by GetReconnectNodeTotalBytes or
            // ReadReconnectNodeInformation. A port value other than the four handled here writes a
            // count of 0.
            if (pPort == (byte)IOPort.PortOne)
                uConnectNodeCount = _ReconnectCom1NodesCount;
            else if (pPort == (byte)IOPort.PortTwo)
                uConnectNodeCount = _ReconnectCom2NodesCount;
            else if (pPort == (byte)IOPort.PortThree)
                uConnectNodeCount = _ReconnectEthernetNodesCount;
            else if (pPort == 5)
                uConnectNodeCount = _ReconnectCom4NodesCount;

            CommonConstants.BREAKWORD(btTemp, uConnectNodeCount);

            // The count header is written on every call, even when the count is 0.
            pFileStream.Write(btTemp, 0, 2);

            for (int iCntLoop = 0; iCntLoop < _nodeMgrNodeList.Count; iCntLoop++)
            {
                // Entries are picked with the same port and reconnect-flag test used for counting.
                // When the counts were just computed, the number of entries therefore equals the
                // header count.
                if (((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._btNodePort == pPort
                    && ((Node)_nodeMgrNodeList[iCntLoop]).NodeReconnectCntrl == Convert.ToByte(1))
                {
                    // Each entry is created with size 6, which matches the 6-byte bit address the
                    // reader expects per node.
                    CommonConstants.stReconnectNode objTempStNode
                        = new CommonConstants.stReconnectNode(6);

                    objTempStNode._usAddr
                        = ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._usNodeAddress;

                    objTempStNode._BitAddr
                        = ((Node)_nodeMgrNodeList[iCntLoop]).InDirectAddressReconnectBit;

                    arrReconnectNodeList.Add(objTempStNode);
                }
            }

            //Function to Sort the Reconnect nodes based on Node Address
            arrReconnectNodeList.Sort(new CommonConstants.StructReconnectNodeComparer());

            // Entries are written in the order the comparer sorted them. Each is the 2-byte
            // address followed by the bit-address array, which with 6-byte bit addresses makes 8
            // bytes per node.
            for (int i = 0; i < arrReconnectNodeList.Count; i++)
            {
                ushort uiAddr = ((CommonConstants.stReconnectNode)arrReconnectNodeList[i])._usAddr;
                CommonConstants.BREAKWORD(btTemp, uiAddr);
                pFileStream.Write(btTemp, 0, 2);
                byte[] btBitAddr = ((CommonConstants.stReconnectNode)arrReconnectNodeList[i])._BitAddr;
                pFileStream.Write(btBitAddr, 0, btBitAddr.Length);
            }
        }

        /// <summary>
        /// Function to write modbus block size Information
        /// </summary>
        /// <param name="pFileStream">FileStream</param>
        public void WriteModbusBlockSzInformation(FileStream pFileStream)
        {
            // Writes a 4-byte count, then one 4-byte entry for each node with code
            // MODBUS_UNIT_AS_MASTER and model 6. Both loops use the same test, so the count
            // matches the entries.
            byte[] btTemp = new byte[2];
            byte[] btTempInt = new byte[4];

            int iBlkSzNodeCount = 0;
            for (int iCntLoop = 0; iCntLoop < _nodeMgrNodeList.Count; iCntLoop++)
            {
                if (((Node)_nodeMgrNodeList[iCntLoop]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER &&
                    ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._btPLCModel == 6)
                    iBlkSzNodeCount++;
            }

            // If no node qualifies, nothing at all is written, not even a zero count. This agrees
            // with GetModbusBlockSizeBytes returning 0.
            if (iBlkSzNodeCount > 0)
            {
                CommonConstants.BREAKINT(btTempInt, iBlkSzNodeCount);
                pFileStream.Write(btTempInt, 0, 4);
                for (int iCntLoop = 0; iCntLoop < _nodeMgrNodeList.Count; iCntLoop++)
                {
                    if (((Node)_nodeMgrNodeList[iCntLoop]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER &&
                        ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._btPLCModel == 6)
                    {
                        // Each entry is the port (1 byte), the address (2 bytes via BREAKWORD) and
                        // the block size (1 byte), in list order.
                        byte btPort = ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._btNodePort;
                        ushort uiAddr = ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._usNodeAddress;
                        byte btBlkSz = ((Node)_nodeMgrNodeList[iCntLoop]).NodeModbusBlkSz;

                        pFileStream.WriteByte(btPort);
                        CommonConstants.BREAKWORD(btTemp, uiAddr);

                        pFileStream.Write(btTemp, 0, 2);
                        pFileStream.WriteByte(btBlkSz);

                    }
                }
            }
        }

        /// <summary>
        /// Function to Get the Modbus block size Bytes
        /// </summary>
        /// <returns>No. of bytes needed to store modbus block size info</returns>
        public int GetModbusBlockSizeBytes()
        {
            // Example: three qualifying nodes give 3 × 4 + 4 = 16 bytes, the 4-byte count plus
            // three entries. With none, the result is 0.
            int iTlBytes = 0;

            int iBlkSzNodeCount = 0;
            for (int iCntLoop = 0; iCntLoop < _nodeMgrNodeList.Count; iCntLoop++)
            {
                if (((Node)_nodeMgrNodeList[iCntLoop]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER &&
                    ((Node)_nodeMgrNodeList[iCntLoop]).Prizm3NodeInfoProp._btPLCModel == 6)
                {
                    iBlkSzNodeCount++;
                    iTlBytes += 4;
                }
            }

            if (iBlkSzNodeCount > 0)
                iTlBytes += 4;

            return iTlBytes;
        }

        /// <summary>
        /// Function to Read the modbus block size Infromation from S3 file
        /// </summary>
        /// <param name="pFileStream"></param>
        public void ReadModbusBlockSzInformation(FileStream pFileStream)
        {

            byte[] btTempInt = new byte[4];
            byte[] btTempNodeAddr2Byte = new byte[2];

            // The reader always consumes the 4-byte count, while the writer skips it when empty.
            // The caller must only call this when the section was written.
            pFileStream.Read(btTempInt, 0, btTempInt.Length);
            int iBlkSzNodeCount = CommonConstants.MAKEINT(btTempInt);
            for (int x = 0; x < iBlkSzNodeCount; x++)
            {
                byte btPort = (byte)pFileStream.ReadByte();

                pFileStream.Read(btTempNodeAddr2Byte, 0, btTempNodeAddr2Byte.Length);
                ushort usNodeAddress
                    = CommonConstants.MAKEUSHORT(btTempNodeAddr2Byte[0], btTempNodeAddr2Byte[1]);

                byte btBlkSz = (byte)pFileStream.ReadByte();

                // Each entry goes to the first qualifying node with the same port and address. An
                // entry with no match is still read and then dropped, so the stream stays aligned.
                for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                {
                    if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER &&
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCModel == 6)
                    {
                        if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == btPort
                            && (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == usNodeAddress))
                        {
                            ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz = btBlkSz;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function to Read the Node Reconnect Information from S3 file
        /// </summary>
        /// <param name="pFileStream"></param>
        public void ReadReconnectNodeInformation(FileStream pFileStream, byte pPort)
        {
            byte[] btTemp = new byte[2];
            byte[] btTempNodeAddr2Byte = new byte[2];
            byte[] btTempNodeBitAddr = new byte[6];

            // The count header replaces the stored count for this port. A later
            // WriteReconnectNodeInformation therefore writes the count read here unless
            // GetReconnectNodeTotalBytes runs first.
            pFileStream.Read(btTemp, 0, btTemp.Length);
            ushort uDataNodeCount = CommonConstants.MAKEUSHORT(btTemp[0], btTemp[1]);

            if (pPort == (byte)IOPort.PortOne)
                _ReconnectCom1NodesCount = uDataNodeCount;
            else if (pPort == (byte)IOPort.PortTwo)
                _ReconnectCom2NodesCount = uDataNodeCount;
            else if (pPort == (byte)IOPort.PortThree)
                _ReconnectEthernetNodesCount = uDataNodeCount;
            else if (pPort == 5)
                _ReconnectCom4NodesCount = uDataNodeCount;

            for (int x = 0; x < uDataNodeCount; x++)
            {
                pFileStream.Read(btTempNodeAddr2Byte, 0, btTempNodeAddr2Byte.Length);
                ushort usNodeAddress
                    = CommonConstants.MAKEUSHORT(btTempNodeAddr2Byte[0], btTempNodeAddr2Byte[1]);

                // A fresh array per entry means a node that keeps the array it is given does not
                // see it overwritten by the next entry.
                btTempNodeBitAddr = new byte[6]; //Reinitialize the array 
                pFileStream.Read(btTempNodeBitAddr, 0, btTempNodeBitAddr.Length);

                // The first node on pPort with this address gets the reconnect flag and the bit
                // address. No PLC code filter applies, and an unmatched entry is dropped.
                for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPort
                        && (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == usNodeAddress))
                    {
                        ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl = 1;
                        ((Node)_nodeMgrNodeList[i]).SetInDirectAddressReconnectBit(btTempNodeBitAddr);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns each reconnect tag ID once, from the reconnect-enabled nodes only.
        /// </summary>
        public List<int> GetNodeReconnectBitIndirectAddrTagID()
        {
            // Only enabled nodes contribute. Contains keeps each tag ID once, at the position of
            // its first appearance in list order.
            List<int> lstNodeReconnectBitIndAddrTagID = new List<int>();
            for (int iLoopVar = 0; iLoopVar < _nodeMgrNodeList.Count; iLoopVar++)
            {
                if (((Node)_nodeMgrNodeList[iLoopVar]).NodeReconnectCntrl == Convert.ToByte(1))
                {
                    if (!lstNodeReconnectBitIndAddrTagID.Contains(((Node)_nodeMgrNodeList[iLoopVar]).NodeReconnectTag))
                        lstNodeReconnectBitIndAddrTagID.Add(((Node)_nodeMgrNodeList[iLoopVar]).NodeReconnectTag);
                }
            }

            return lstNodeReconnectBitIndAddrTagID;
        }

        /// <summary>
        /// Every node with the ID is updated, not just the first. A tag ID listed as old is
        /// replaced by the default register tag right after.
        /// </summary>
        public void SetNodeReconnectBitIndirectAddrTagID(int pNodeID, int pTagID)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == pNodeID)
                {
                    ((Node)_nodeMgrNodeList[i]).NodeReconnectTag = pTagID;
                    // Tag IDs listed in _intOldArrayTagID are replaced with the default register
                    // tag.
                    if(CommonConstants._intOldArrayTagID.Contains(pTagID)) ((Node)_nodeMgrNodeList[i]).NodeReconnectTag = CommonConstants.DefaultRegTagId;
                }
            }
        }

        /// <summary>
        /// Updates every reconnect-enabled node that uses this tag, and they are all given the same
        /// array instance.
        /// </summary>
        public void SetNodeReconnectBitIndirectAddr(int pTagID, byte[] pIndirectAddr)
        {
            // Nodes with reconnect turned off keep their bit address even when they store this tag
            // ID.
            for (int iLoopVar = 0; iLoopVar < _nodeMgrNodeList.Count; iLoopVar++)
            {
                if (((Node)_nodeMgrNodeList[iLoopVar]).NodeReconnectCntrl == Convert.ToByte(1))
                {
                    if (((Node)_nodeMgrNodeList[iLoopVar]).NodeReconnectTag == pTagID)
                        ((Node)_nodeMgrNodeList[iLoopVar]).InDirectAddressReconnectBit = pIndirectAddr;
                }
            }
        }

        /// <summary>
        /// Returns a zeroed 6-byte array when no node has the ID.
        /// </summary>
        public byte[] GetNodeReconnectBitIndirectAddr(int pNodeID)
        {
            byte[] btIndirectAddr = new byte[6];

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == pNodeID)
                {
                    btIndirectAddr = ((Node)_nodeMgrNodeList[i]).InDirectAddressReconnectBit;
                    break;
                }
            }

            return btIndirectAddr;
        }

        /// <summary>
        /// G9SP Ethernet node information related functions
        /// </summary>
        /// <param name="pFileStream"></param>
        public void WriteG9SPNodeInformation(FileStream pFileStream)
        {
            // All G9SP nodes are written in list order, whatever their port. GetG9SPNodeTotalBytes
            // only counts those on port 3.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                {
                    ((Node)_nodeMgrNodeList[i]).WriteG9SPNode(pFileStream);
                }
            }
        }

        /// <summary>
        /// Reads in the same list order as the writer. The list must hold the same G9SP nodes in
        /// the same order, or each node reads another node's record.
        /// </summary>
        public void ReadG9SPNodeInformation(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte((int)PLCCode.G9SP_SAFETY_CONTROLLER))
                {
                    ((Node)_nodeMgrNodeList[i]).ReadG9SPNode(pFileStream);
                }
            }
        }

        /// <summary>
        /// Every Siemens USS node adds the fixed record size from GetTotalBytesForUSSDriver.
        /// </summary>
        public int GetUSSDriverNodeTotalBytes()
        {
            // Example: two USS nodes give 2 × 22 = 44 bytes. Other nodes add nothing.
            int iTotalBytes = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                {
                    iTotalBytes = iTotalBytes + GetTotalBytesForUSSDriver();
                }
            }
            return iTotalBytes;
        }

        /// <summary>
        /// 1 + 1 + 5 × 2 + 10 = 22 bytes per USS record, following the layout in the block comment.
        /// </summary>
        public int GetTotalBytesForUSSDriver()
        {
            int iTotalBytes = 0;

            /*
                Port                        //1 byte
                NodeAddress                 //1 byte
                ControlWord1                //2 byte
                ControlWord2                //2 byte
                ControlWord3                //2 byte
                StatusWord1                 //2 byte
                StatusWord2                 //2 byte
                Reserved                    //10 byte
            */

            iTotalBytes++;
            iTotalBytes++;
            iTotalBytes = iTotalBytes + 2;
            iTotalBytes = iTotalBytes + 2;
            iTotalBytes = iTotalBytes + 2;
            iTotalBytes = iTotalBytes + 2;
            iTotalBytes = iTotalBytes + 2;
            iTotalBytes = iTotalBytes + 10;

            return iTotalBytes;
        }

        /// <summary>
        /// True if any node, including the panel, has the same PLC code on the same port.
        /// </summary>
        private bool IsThisPLCPresentOnPort(Node pPrizmNode)
        {
            // Compares the structure's PLC code and port. The node being added must not be in the
            // list yet, or it would always match itself and take the requested address.
            bool bRetVal = false;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pPrizmNode.Prizm3NodeInfoProp._btPLCCode
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPrizmNode.Prizm3NodeInfoProp._btNodePort)
                {
                    bRetVal = true;
                    break;
                }
            }

            return bRetVal;
        }

        public int GetTotalNumberOfNodes()
        {
            return _nodeMgrNodeList.Count;
        }

        /// <summary>
        /// The per-port counters include every node on the port, including the panel if its port
        /// matches. AddNode compares these counts with its node limit.
        /// </summary>
        public int GetTotalNumberOfNodesOnCom1Port()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                    iCnt++;
            }
            return iCnt;
        }

        public int GetTotalNumberOfNodesOnCom2Port()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                    iCnt++;
            }
            return iCnt;
        }

        public int GetTotalNumberOfNodesOnEthernetPort()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(3))
                    iCnt++;
            }
            return iCnt;
        }

        /// <summary>
        /// Counts port 4. Port 5 is counted by GetTotalNumberOfNodesOnCom4SerielPort.
        /// </summary>
        public int GetTotalNumberOfNodesOnCom4Port()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(4))
                    iCnt++;
            }
            return iCnt;
        }

        public int GetTotalNumberOfNodesOnCom4SerielPort()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(5))
                    iCnt++;
            }
            return iCnt;
        }

        /// <summary>
        /// Unknown port numbers count as 0 nodes, which lets AddNode pass the limit check for them.
        /// </summary>
        public int GetNodeCountForThisPort(byte pbtPort)
        {
            if (pbtPort == Convert.ToByte(1))
                return GetTotalNumberOfNodesOnCom1Port();
            else if (pbtPort == Convert.ToByte(2))
                return GetTotalNumberOfNodesOnCom2Port();
            else if (pbtPort == Convert.ToByte(3))
                return GetTotalNumberOfNodesOnEthernetPort();
            else if (pbtPort == Convert.ToByte(4))
                return GetTotalNumberOfNodesOnCom4Port();
            else if (pbtPort == Convert.ToByte(5))
                return GetTotalNumberOfNodesOnCom4SerielPort();
            else
                return 0;
        }

        /// <summary>
        /// Each entry is the NodeAddress property, boxed, in list order. It is not the structure's
        /// _usNodeAddress, which other lookups use.
        /// </summary>
        public ArrayList GetNodeAddress()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).NodeAddress);
            }

            return objTempList;
        }

        /// <summary>
        /// Returns the structure's node address, or 0 when the ID is absent.
        /// </summary>
        public int GetNodeAddress(int piNodeID)
        {
            // Uses the structure's _usNodeAddress rather than the NodeAddress property. The first
            // node with the ID returns its address at once.
            int iRet = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                    return ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress;
            }
            return iRet;
        }

        public ArrayList GetNodeType()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).GetNodeType());
            }

            return objTempList;
        }

        public ArrayList GetNodePort()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort);
            }

            return objTempList;
        }

        public ArrayList GetNodeProtocol()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).GetProtocol());
            }

            return objTempList;
        }

        public ArrayList GetNodeModel()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objTempList.Add(((Node)_nodeMgrNodeList[i]).ModelName);
            }

            return objTempList;
        }

        /// <summary>
        /// Finds a node with the same PLC code, model, port and address. The returned structure has
        /// _iNodeId set to -1 when none matches.
        /// </summary>
        public CommonConstants.NodeInfo GetNode_ScreenImport(CommonConstants.NodeInfo pNodeinfo)
        {
            // _iNodeId set to -1 marks the not-found result. Every other field stays at its
            // default value.
            CommonConstants.NodeInfo objNodeInfo = new CommonConstants.NodeInfo();
            objNodeInfo._iNodeId = -1;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // All four fields must match. The first node that matches is returned exactly as
                // GetNodeInformation gives it.
                if (pNodeinfo._btPLCCode == ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode &&
                    pNodeinfo._btPLCModel == ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCModel &&
                    pNodeinfo._btPort == ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort &&
                    pNodeinfo._usAddress == ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress)
                    return ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
            }
            return objNodeInfo;
        }

        /// <summary>
        /// The node with ID 0 is reported under the product name. Its own stored name is not used.
        /// </summary>
        public ArrayList GetPrizmNodeCommStruct()
        {
            ArrayList objTempList = new ArrayList();
            CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // A new structure is created for each node, so every list entry holds its own
                // values and not one shared instance.
                objNode = new CommonConstants.NodeInfo();
                if (((Node)_nodeMgrNodeList[i]).NodeID == 0)
                {
                    objNode._strName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
                }
                else
                {
                    objNode._strName = ((Node)_nodeMgrNodeList[i]).GetNodeName();
                }
                objNode._usAddress = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress;
                objNode._modbusSlaveID = ((Node)_nodeMgrNodeList[i]).ModbusSlaveID;
                objNode._btPLCCode = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode;
                objNode._btType = ((Node)_nodeMgrNodeList[i]).GetNodeType();
                objNode._btPort = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort;
                objNode._strProtocol = ((Node)_nodeMgrNodeList[i]).GetProtocol();
                objNode._strModel = ((Node)_nodeMgrNodeList[i]).ModelName;
                objNode._btExpansionType = ((Node)_nodeMgrNodeList[i]).ExpansionModuleType;
                // A null port name becomes an empty string, so consumers of the list do not need a
                // null check.
                if (((Node)_nodeMgrNodeList[i]).Port == null)
                    objNode._strPortName = "";
                else
                    objNode._strPortName = ((Node)_nodeMgrNodeList[i]).Port;
                objNode._btSpecialData1 = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btSpData1;
                objNode._btSpecialData2 = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btSpData2;
                // Special data 3 is only copied for product identifier 992.
                if(CommonConstants.ProductIdentifier == 992)
                    objNode._btSpecialData3 = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btSpData3;
                objNode._btReconnectCntrl = ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl;
                objNode._ReconnectTag = ((Node)_nodeMgrNodeList[i]).NodeReconnectTag;
                objNode._btModbusBlkSz = ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz;
                objNode._strMQTTTokenID = ((Node)_nodeMgrNodeList[i]).MQTTTokenID;
                objNode._btModbus_MRead = ((Node)_nodeMgrNodeList[i]).Modbus_MRead;
                // The format fields are only filled for QT products and stay default otherwise.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    objNode._btFloatFormat = ((Node)_nodeMgrNodeList[i]).FloatFormat;
                    objNode._btIntFormat = ((Node)_nodeMgrNodeList[i]).IntFormat;
                    objNode._btIntFourFormat = ((Node)_nodeMgrNodeList[i]).IntFourFormat;
                    objNode._btFloatFormatfor8byte = ((Node)_nodeMgrNodeList[i]).FloatFormatfor8byte;
                }
                objTempList.Add(objNode);
            }

            return objTempList;
        }


        /// <summary>
        /// Same flow as UpdateG9SPNode for a serial node: the node is found by its current name,
        /// and the requested address is applied after UpdateNode.
        /// </summary>
        public AddNode UpdateNode(string pstrNodeName,
            CommonConstants.NodeInfo pNodeInfo)
        {
            AddNode eRetVal = ClassList.AddNode.None;

            // The name check skips the node being updated, and the address check excludes
            // pstrNodeName too. A node can therefore keep both its name and its address.
            if (IsNodeNamePresentForUpdate(pstrNodeName, pNodeInfo._strName))
                eRetVal = ClassList.AddNode.NodeNamePresent;
            else if (IsNodeAddressPresentOnSamePort(pNodeInfo._usAddress,
                pstrNodeName, pNodeInfo._btPort, pNodeInfo._btPLCCode))
                eRetVal = ClassList.AddNode.NodeAddressPresent;
            else
            {
                if (IsSameProtocolOnPort(pNodeInfo._btPort, pNodeInfo._btPLCCode))
                {
                    for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                    {
                        // The first node with the current name gets the full update, and then its
                        // NodeAddress is set from the request.
                        if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                        {
                            ((Node)_nodeMgrNodeList[i]).UpdateNode(pNodeInfo);
                            ((Node)_nodeMgrNodeList[i]).NodeAddress = pNodeInfo._usAddress;
                            DirtyFlag = true;
                            break;
                        }
                    }

                    // This runs after the single-node update. The updated node therefore also gets
                    // its serial settings again, through UpdateNode_Info with its own identity
                    // fields.
                    UpdateAllNodeOnSamePort(pNodeInfo);
                }
                else
                    eRetVal = ClassList.AddNode.InvalidProtocol;
            }

            return eRetVal;
        }

        /// <summary>
        /// True when another node already uses the new name. Keeping the current name is not a
        /// clash.
        /// </summary>
        public bool IsNodeNamePresentForUpdate(string pstrPrevNodeName, string pstrNewNodeName)
        {
            // Example: renaming "A" to "B" returns true only if some node other than "A" is named
            // "B". Renaming "A" to "A" returns false.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNewNodeName
                    && ((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrPrevNodeName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Pushes serial settings to all nodes with the same PLC code on the port, after checking
        /// name and address against other nodes. Each node keeps its own identity fields.
        /// </summary>
        public AddNode UpdateAllNodeOnSamePort(string pstrNodeName,
            CommonConstants.NodeInfo pNodeInfo)
        {
            CommonConstants.NodeInfo objNodeInfo = new CommonConstants.NodeInfo();
            objNodeInfo = pNodeInfo;
            AddNode eRetVal = ClassList.AddNode.None;

            // Name clashes only count on the same port. A node with the same name on another port
            // is not a clash here, unlike IsNodeNamePresentForUpdate.
            if (IsNodeNamePresentOnSamePort(pNodeInfo._strName, pstrNodeName, pNodeInfo._btPort))
                eRetVal = ClassList.AddNode.NodeNamePresent;
            else if (IsNodeAddressPresentOnSamePort(pNodeInfo._usAddress,
                pstrNodeName, pNodeInfo._btPort, pNodeInfo._btPLCCode))
                eRetVal = ClassList.AddNode.NodeAddressPresent;
            else
            {
                for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                {
                    // Matching uses the port from GetNodeInformation and the PLCCode property.
                    // Nodes with code 0 never match, so the panel is not rewritten.
                    if (((Node)_nodeMgrNodeList[i]).PLCCode != 0
                        && ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPort == pNodeInfo._btPort
                        && ((Node)_nodeMgrNodeList[i]).PLCCode == pNodeInfo._btPLCCode)
                    {
                        objNodeInfo._btParity = pNodeInfo._btParity;
                        objNodeInfo._btBaudRate = pNodeInfo._btBaudRate;
                        objNodeInfo._btStopBits = pNodeInfo._btStopBits;
                        objNodeInfo._btDataBits = pNodeInfo._btDataBits;

                        objNodeInfo._strName = ((Node)_nodeMgrNodeList[i]).NodeName;
                        objNodeInfo._usAddress = System.Convert.ToUInt16(((Node)_nodeMgrNodeList[i]).NodeAddress);
                        objNodeInfo._btRegLength = ((Node)_nodeMgrNodeList[i]).RegisterLength;
                        objNodeInfo._btPLCModel = ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPLCModel;
                        objNodeInfo._strModel = ((Node)_nodeMgrNodeList[i]).Model;
                        // If ModbusSlaveID is wider than a byte, a value above 255 makes
                        // Convert.ToByte throw, and nodes later in the list are not updated.
                        objNodeInfo._modbusSlaveID = Convert.ToByte(((Node)_nodeMgrNodeList[i]).ModbusSlaveID);
                        objNodeInfo._btReconnectCntrl = ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl;
                        objNodeInfo._ReconnectTag = ((Node)_nodeMgrNodeList[i]).NodeReconnectTag;

                        objNodeInfo._btModbusBlkSz = ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz;
                        objNodeInfo._strMQTTTokenID = ((Node)_nodeMgrNodeList[i]).MQTTTokenID;

                        objNodeInfo._btModbus_MRead = ((Node)_nodeMgrNodeList[i]).Modbus_MRead;
                        // On QT products each node keeps its own special data 1 and number
                        // formats. On other products these fields keep the values taken from
                        // pNodeInfo.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            objNodeInfo._btSpecialData1 = ((Node)_nodeMgrNodeList[i]).SpecialPLCData1;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            objNodeInfo._btFloatFormat = ((Node)_nodeMgrNodeList[i]).FloatFormat;
                            objNodeInfo._btIntFormat = ((Node)_nodeMgrNodeList[i]).IntFormat;
                            objNodeInfo._btIntFourFormat = ((Node)_nodeMgrNodeList[i]).IntFourFormat;
                            objNodeInfo._btFloatFormatfor8byte = ((Node)_nodeMgrNodeList[i]).FloatFormatfor8byte;
                        }

                        ((Node)_nodeMgrNodeList[i]).UpdateNode(objNodeInfo);
                        DirtyFlag = true;
                    }
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Carries the download-serial flag along with the serial settings. On QT products, or on
        /// port 5 of product 992, the number formats also come from the new settings instead of the
        /// node's own.
        /// </summary>
        public void UpdateAllNodeOnSamePort(CommonConstants.NodeInfo pNodeInfo)
        {
            CommonConstants.NodeInfo objNodeInfo = new CommonConstants.NodeInfo();
            objNodeInfo = pNodeInfo;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode != 0
                    && ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPort == pNodeInfo._btPort
                    && ((Node)_nodeMgrNodeList[i]).PLCCode == pNodeInfo._btPLCCode)
                {
                    objNodeInfo._btParity = pNodeInfo._btParity;
                    objNodeInfo._btBaudRate = pNodeInfo._btBaudRate;
                    objNodeInfo._btStopBits = pNodeInfo._btStopBits;
                    objNodeInfo._btDataBits = pNodeInfo._btDataBits;
                    objNodeInfo._dwnldSerialParams = pNodeInfo._dwnldSerialParams;

                    objNodeInfo._strName = ((Node)_nodeMgrNodeList[i]).NodeName;
                    objNodeInfo._usAddress = System.Convert.ToUInt16(((Node)_nodeMgrNodeList[i]).NodeAddress);
                    objNodeInfo._btRegLength = ((Node)_nodeMgrNodeList[i]).RegisterLength;
                    objNodeInfo._btPLCModel = ((Node)_nodeMgrNodeList[i]).GetNodeInformation()._btPLCModel;
                    objNodeInfo._strModel = ((Node)_nodeMgrNodeList[i]).Model;
                    objNodeInfo._modbusSlaveID = Convert.ToByte(((Node)_nodeMgrNodeList[i]).ModbusSlaveID);
                    objNodeInfo._btReconnectCntrl = ((Node)_nodeMgrNodeList[i]).NodeReconnectCntrl;
                    objNodeInfo._ReconnectTag = ((Node)_nodeMgrNodeList[i]).NodeReconnectTag;

                    objNodeInfo._btModbusBlkSz = ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz;
                    objNodeInfo._btModbus_MRead = ((Node)_nodeMgrNodeList[i]).Modbus_MRead;
                    objNodeInfo._strMQTTTokenID = ((Node)_nodeMgrNodeList[i]).MQTTTokenID;

                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        objNodeInfo._btSpecialData1 = ((Node)_nodeMgrNodeList[i]).SpecialPLCData1;
                    // The number formats come from pNodeInfo here. UpdateAllNodeOnSamePort(string,
                    // NodeInfo) instead keeps each node's own formats.
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier)
                        || (CommonConstants.ProductIdentifier == 992 && pNodeInfo._btPort == 5))
                    {
                        objNodeInfo._btFloatFormat = pNodeInfo._btFloatFormat;
                        objNodeInfo._btIntFormat = pNodeInfo._btIntFormat;
                        objNodeInfo._btIntFourFormat = pNodeInfo._btIntFourFormat;
                        objNodeInfo._btFloatFormatfor8byte = pNodeInfo._btFloatFormatfor8byte;
                    }

                    ((Node)_nodeMgrNodeList[i]).UpdateNode_Info(objNodeInfo);
                    DirtyFlag = true;
                }
            }
        }
        
        /// <summary>
        /// Sets the download flag per port. Nodes with PLC code 0, such as the panel, keep theirs.
        /// </summary>
        public void UpdateAllNodeCommParametersonPort(byte pCom1Dwnld, byte pCom2Dwnld)
        {
            // Only nodes on ports 1 and 2 with a non-zero code are changed. Every other port keeps
            // its download flag.
            CommonConstants.NodeInfo objNodeInfo = new CommonConstants.NodeInfo();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                if (objNodeInfo._btPort == Convert.ToByte(1) && objNodeInfo._btPLCCode > 0)
                    ((Node)_nodeMgrNodeList[i]).DwnldSerialParams = pCom1Dwnld;
                if (objNodeInfo._btPort == Convert.ToByte(2) && objNodeInfo._btPLCCode > 0)
                    ((Node)_nodeMgrNodeList[i]).DwnldSerialParams = pCom2Dwnld;
            }
        }

        /// <summary>
        /// Changes only nodes that match the protocol, the previous model and the node name
        /// together. Always returns None.
        /// </summary>
        public AddNode UpdateProtocol(string pstrProtocolName,
            string pstrModelName, string pstrPrevModel, CommonConstants.NodeInfo pNodeInfo)
        {
            AddNode eRetVal = ClassList.AddNode.None;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                string strProtocol = ((Node)_nodeMgrNodeList[i]).GetProtocol();
                string strTempNode = ((Node)_nodeMgrNodeList[i]).GetNodeName();
                // Only the requested protocol is trimmed. The stored protocol, the previous model
                // and the node name must match exactly, case included.
                if (strProtocol == pstrProtocolName.Trim()
                    && ((Node)_nodeMgrNodeList[i]).ModelName == pstrPrevModel && strTempNode == pNodeInfo._strName)
                {
                    ((Node)_nodeMgrNodeList[i]).ModelName = pNodeInfo._strModel;
                    ((Node)_nodeMgrNodeList[i]).BaudRate = Convert.ToString(pNodeInfo._btBaudRate);
                    ((Node)_nodeMgrNodeList[i]).DataLength = Convert.ToString(pNodeInfo._btDataBits);
                    ((Node)_nodeMgrNodeList[i]).Parity = Convert.ToString(pNodeInfo._btParity);
                    ((Node)_nodeMgrNodeList[i]).StopBits = Convert.ToString(pNodeInfo._btStopBits);
                    ((Node)_nodeMgrNodeList[i]).UIEthernetIPAddress = pNodeInfo._uiEthernetIpAddress;
                    ((Node)_nodeMgrNodeList[i]).USEthernetPLCPort = pNodeInfo._usEthernetPortNumber;
                }
            }

            return eRetVal;
        }

        /// <summary>
        /// Removes only the first node with this name.
        /// </summary>
        public void DeleteNode(string pstrNodeName)
        {
            // Removing by index and returning at once avoids the index shift that RemoveAt causes.
            // No panel address is reset here, unlike DeleteNode(string, byte).
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                {
                    _nodeMgrNodeList.RemoveAt(i);
                    DirtyFlag = true;
                    return;
                }
            }
        }

        public void DeleteNode(string pstrNodeName, byte pbtPort)
        {
            // Holds the removed node so that its port can still be read after RemoveAt has taken
            // it out of the list.
            Node objPrizmNode = new Node();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                {
                    // Removing a node with PLC code 6, 85, 29 or 77 may also reset the panel
                    // address for its port.
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(6)
                        || ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(85)
                        || ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(29)
                        || ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(77))
                    {
                        objPrizmNode = (Node)_nodeMgrNodeList[i];
                        _nodeMgrNodeList.RemoveAt(i);
                        // Runs after the removal, so the deleted node no longer counts when the
                        // port is checked.
                        ResetNodeAddressToZero(objPrizmNode, i);
                    }
                    else
                        _nodeMgrNodeList.RemoveAt(i);

                    DirtyFlag = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Index 0 is skipped so that the panel node is not reported as the port's protocol.
        /// Returns 0 when no other node is on the port.
        /// </summary>
        public byte GetProtocolonPort(byte pbtPort)
        {
            byte btProtocol = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if(i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                    return ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode;
            }
            return btProtocol;
        }

        /// <summary>
        /// When no node left on the port uses address 0, the panel's slot for that port is reset to
        /// 0: NodeAddress for port 1, SpecialPLCData1 for port 2. piCount is not used.
        /// </summary>
        private void ResetNodeAddressToZero(Node pnode, int piCount)
        {
            /* if only one node on this port exists, reset address of node 0 to 0 */
            if (!IsNodeAddressPresentOnSamePort(0, pnode.Prizm3NodeInfoProp._btNodePort))
            {
                // For port 1, both the panel's NodeAddress property and SetNodeAddress are set to
                // 0. SetNodeAddress reads the value back from NodeAddress.
                if (pnode.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                {
                    ((Node)_nodeMgrNodeList[0]).NodeAddress = 0;
                    ((Node)_nodeMgrNodeList[0]).SetNodeAddress(Convert.ToUInt32(((Node)_nodeMgrNodeList[0]).NodeAddress));
                }

                if (pnode.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                    ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = 0;
            }
        }

        /// <summary>
        /// Replaces the node in place and keeps its ID. For project types other than Prizm3, the
        /// old node is only removed and nothing is inserted.
        /// </summary>
        public void ReplaceNode(ProjectType pProjectType,
            string pstrNodeName, CommonConstants.NodeInfo pNodeInfo)
        {
            // The ID is captured before removal so that the replacement can keep it.
            int iNodeId;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                {
                    iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                    _nodeMgrNodeList.RemoveAt(i);

                    if (pProjectType == ProjectType.Prizm3)
                    {
                        Node objNode = new Node(pNodeInfo);
                        objNode.NodeID = iNodeId;
                        objNode.Port = pNodeInfo._strPortName;
                        // Inserting at the same index keeps the list order. Callers that work by
                        // list index, and element 0 as the panel, still find each node where it
                        // was.
                        _nodeMgrNodeList.Insert(i, objNode);
                    }
                    DirtyFlag = true;
                    return;
                }
            }
        }

        public int GetNodeID(string pstrNodeName)
        {

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // "Operator Panel" is looked up under the product name, since the panel node
                // carries that name.
                if(pstrNodeName == "Operator Panel")
                {
                    // After the first pass, pstrNodeName already holds the product name. The
                    // mapping therefore happens once, and every later node is compared with that
                    // name.
                    pstrNodeName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
                }
                if (((Node)_nodeMgrNodeList[i]).NodeName == pstrNodeName)
                    return ((Node)_nodeMgrNodeList[i]).NodeID;
            }
            return -1;
        }

        /// <summary>
        /// The first node in list order with the code wins, and -1 means none. The panel can match
        /// if its code is asked for.
        /// </summary>
        public int GetNodeID(byte pbtPlcCode)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pbtPlcCode)
                    return ((Node)_nodeMgrNodeList[i]).NodeID;
            }
            return -1;
        }

        /// <summary>
        /// Convert.ToUInt16 throws for a negative address or one above 65535 before any comparison
        /// is made.
        /// </summary>
        public int GetNodeID(int piNodeAddress, int piNodePort)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == System.Convert.ToUInt16(piNodeAddress)
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodePort)
                    return ((Node)_nodeMgrNodeList[i]).NodeID;
            }
            return -1;
        }

        /// <summary>
        /// When the ID is absent, the name of the node at index 0 is returned; "" when there is
        /// no node (a project not set up yet also answers the tag table's node-name event).
        /// </summary>
        public string GetNodeName(int piNodeID)
        {
            // An empty list returns early, because the fallback index 0 would not exist.
            int iIndex = 0;
            if (_nodeMgrNodeList.Count == 0)
                return "";
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                {
                    iIndex = i;
                    break;
                }
            }
            return ((Node)_nodeMgrNodeList[iIndex]).NodeName;
        }

        /// <summary>
        /// When the ID is absent, the port of the node at index 0 is returned.
        /// </summary>
        public int GetNodeCom(int piNodeID)
        {
            // This method has no empty-list guard, so with an empty list the fallback to element 0
            // throws ArgumentOutOfRangeException.
            int iIndex = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                {
                    iIndex = i;
                    break;
                }
            }
            return ((Node)_nodeMgrNodeList[iIndex]).Prizm3NodeInfoProp._btNodePort;
        }

        /// <summary>
        /// Falls back to element 0 like GetNodeCom when the ID is absent, and an empty list throws
        /// the same exception.
        /// </summary>
        public int GetNodePLCCode(int piNodeID)
        {
            int iIndex = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                {
                    iIndex = i;
                    break;
                }
            }
            return ((Node)_nodeMgrNodeList[iIndex]).Prizm3NodeInfoProp._btPLCCode;
        }

        /// <summary>
        /// The last node on the port sets the returned code. Returns 0 if the port is empty.
        /// </summary>
        public byte GetNodePLCCode(byte piNodeComPort)
        {

            byte btRetPlcCode = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                    btRetPlcCode = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode;
            }
            return btRetPlcCode;
        }
        
        /// <summary>
        /// Get Pass Through Plc model code based on port
        /// </summary>
        /// <param name="piNodeComPort"></param>
        /// <param name="psearchDir">search directory path</param>
        /// <returns></returns>
        public byte GetPassThruModelPLCCode(byte piNodeComPort, string psearchDir)
        {
            // Only the first node on the port is used. Its model number selects a ModelInformation
            // row in the pass-through XML under psearchDir. A port with no node returns 0 without
            // reading the file.
            byte btRetPlcCode = 0;
            DataSet PLCTypeInfo = new DataSet();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                {
                    int ibtPlcModel = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCModel;

                    PLCTypeInfo.ReadXml(psearchDir + "\\" + CommonConstants.PassThruXMLFilename);

                    DataRow[] drs = PLCTypeInfo.Tables["ModelInformation"].Select("ModelNo='" + ibtPlcModel + "'");
                    // The Select filter compares ModelNo as quoted text. drs[0] needs at least one
                    // matching row, otherwise indexing throws IndexOutOfRangeException.
                    btRetPlcCode = Convert.ToByte(drs[0]["PLCCode"]);
                    break;
                }
            }
            return btRetPlcCode;
        }

        /// <summary>
        /// The last node on the port wins. The value is the stored digit character code.
        /// </summary>
        public byte GetRegisterLength(byte piNodeComPort)
        {
            byte btRetRegLen = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                    btRetRegLen = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btRegLength;
            }
            return btRetRegLen;
        }

        /// <summary>
        /// Sets the block size on the first node with the ID. An unknown ID changes nothing.
        /// </summary>
        public void SetASCIINodeblblksz(int piNodeID, byte pbtvarblBlkSz)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                {
                    ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz = pbtvarblBlkSz;
                    break;
                }
            }
        }

        /// <summary>
        /// Fills the node's download structure and returns its size in bytes. For Ethernet:
        /// structure size + 11 + 2 × trimmed name length + 3. For other ports: structure size + 10
        /// + 2 × name length + 2. For example, a 5-letter name on Ethernet adds 24 to the structure
        /// size.
        /// </summary>
        public int FillNodeInformation(int piNodeCount)
        {
            byte btPLCCode;
            byte[] Addr;
            byte[] Addr1;
            // FillNodeStructure runs before the special-data changes below. Those changes are
            // therefore made after the structure has been filled for this call.
            btPLCCode = ((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._btPLCCode;
            ((Node)_nodeMgrNodeList[piNodeCount]).FillNodeStructure();

            if (btPLCCode != (byte)PLCCode.MODBUS_UNIT_AS_MASTER)
            {
                // For these seven codes, the 16-bit address is split into two bytes by
                // RawSerialize. They are then stored as special data 1 and 2.
                if (btPLCCode == 39
                     || btPLCCode == 2
                     || btPLCCode == 131
                     || btPLCCode == 26
                     || btPLCCode == 29
                     || btPLCCode == 193
                     || btPLCCode == 197)
                {
                    // Splits the 16-bit node address into its two bytes, stored in special data 1
                    // and 2.
                    Addr = CommonConstants.RawSerialize(((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._usNodeAddress);
                    ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData1 = Addr[0];
                    ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData2 = Addr[1];
                }
                else if (btPLCCode == 86)
                {
                    ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData1 = GetAnimaticsPlcNodeCountOnPort1();
                    ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData2 = GetAnimaticsPlcNodeCountOnPort2();
                }
                else if (btPLCCode == (byte)PLCCode.ALLEN_BRADLEY_SLC)
                {
                    Addr = CommonConstants.RawSerialize(((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._usNodeAddress);
                    ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData1 = Addr[0];
                    // Code 7 pairs its own low address byte with the panel's address for its port.
                    // COM1 uses the panel NodeAddress and COM2 uses the panel SpecialPLCData1.
                    Addr1 = CommonConstants.RawSerialize(((Node)_nodeMgrNodeList[0]).Prizm3NodeInfoProp._usNodeAddress);
                    if (((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                        ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData2 = Addr1[0];
                    else if (((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                        ((Node)_nodeMgrNodeList[piNodeCount]).SpecialPLCData2 = ((Node)_nodeMgrNodeList[0]).SpecialPLCData1;
                }
            }

            // The Ethernet size adds one byte more than the other ports: 11 + 3 instead of 10 + 2,
            // on top of twice the trimmed name length.
            if (((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp._btNodePort == (byte)IOPort.PortThree)
            {
                return System.Runtime.InteropServices.Marshal.SizeOf(((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp) + 11 + 2
                    * ((Node)_nodeMgrNodeList[piNodeCount]).NodeName.Trim().Length + 1 + 1 + 1;
            }
            else
            {
                // Example: a 5-letter name on a serial port gives structure size + 10 + 10 + 2, so
                // 22 bytes more than the structure.
                return System.Runtime.InteropServices.Marshal.SizeOf(((Node)_nodeMgrNodeList[piNodeCount]).Prizm3NodeInfoProp) + 10 + 2
                    * ((Node)_nodeMgrNodeList[piNodeCount]).NodeName.Trim().Length + 1 + 1;
            }
        }

        /// <summary>
        /// Sets the blocks on the node's structure and mirrors the count in TotalBlock, which
        /// ReadNodeNames and GetNodeBlocks use.
        /// </summary>
        public void SetTotalBlocks(int piNodeCount, UInt16 usTotalBlock, uint puiNodeStructSize)
        {
            ((Node)_nodeMgrNodeList[piNodeCount]).SetTotalBlocks(usTotalBlock, puiNodeStructSize);

            ((Node)_nodeMgrNodeList[piNodeCount]).TotalBlock = Convert.ToInt32(usTotalBlock);
        }

        /// <summary>
        /// Same as SetTotalBlocks, except that the node stores the blocks through its GSM variant.
        /// TotalBlock is mirrored in the same way.
        /// </summary>
        public void SetGsmTotalBlocks(int piNodeCount, UInt16 usTotalBlock, uint puiNodeStructSize)
        {
            ((Node)_nodeMgrNodeList[piNodeCount]).SetTotalGSMBlocks(usTotalBlock, puiNodeStructSize);

            ((Node)_nodeMgrNodeList[piNodeCount]).TotalBlock = Convert.ToInt32(usTotalBlock);
        }

        /// <summary>
        /// The argument is a list index. The node writes its own name record at the stream's
        /// current position.
        /// </summary>
        public void WriteNodeNames(FileStream pFileStream, int piNodeIndex)
        {
            ((Node)_nodeMgrNodeList[piNodeIndex]).WriteNodeNames(pFileStream);
        }

        /// <summary>
        /// Writes one broadcast settings record per broadcasting Modbus node (code 9 or 67, address
        /// 0, bit 7 set), in list order. The nth such node uses the nth settings entry, so the
        /// settings list must hold at least that many.
        /// </summary>
        public void WriteModbusBroadcastSettings(FileStream fStream)
        {
            // intNext walks the settings list in step with the qualifying nodes. This is the same
            // pairing WriteNodeDownLoadInfoXML uses for the broadcast rows.
            int intNext = 0;
            CommonConstants.BroadcastSettings objTemp;
            BinaryWriter objWriter;
            byte[] btArr;
            foreach (Node obj in _nodeMgrNodeList)
            {
                if (obj.NodeAddress == 0)
                {
                    if (obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(9)
                        || obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(67))
                    {
                        if (obj.SpecialPLCData1 >> 7 == Convert.ToByte(1))//Check Broadcast flag
                        {
                            objTemp = new CommonConstants.BroadcastSettings();
                            // A new BinaryWriter wraps fStream for each record and is dropped
                            // without Dispose. That leaves fStream open for the caller's later
                            // writes.
                            objWriter = new BinaryWriter(fStream);
                            // This buffer is replaced by the result of RawSerialize below, and
                            // only the serialized bytes are written.
                            btArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(objTemp)];
                            // If more nodes qualify than there are settings entries, indexing the
                            // list throws ArgumentOutOfRangeException.
                            objTemp = _nodeMgrBroadcastSettingsList[intNext];
                            btArr = CommonConstants.RawSerialize(objTemp);
                            objWriter.Write(btArr, 0, btArr.Length);
                            objWriter = null;
                            btArr = null;
                            intNext++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of WriteModbusBroadcastSettings. It appends to the settings and port lists
        /// without clearing them, so a second read duplicates the entries.
        /// pusBytesForBroadcastSettings is not used.
        /// </summary>
        public void ReadModbusBroadcastSettings(FileStream fStream, UInt16 pusBytesForBroadcastSettings)
        {
            byte[] btArr;
            foreach (Node obj in _nodeMgrNodeList)
            {
                if (obj.NodeAddress == 0)
                {
                    if (obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(9)
                        || obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(67))
                    {
                        if (obj.SpecialPLCData1 >> 7 == Convert.ToByte(1))//Check Broadcast flag
                        {
                            // The buffer size is the marshalled size of the settings type, the
                            // same size the writer emits per record. Each record is read in full.
                            btArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(objBroadcastSettings)];
                            fStream.Read(btArr, 0, btArr.Length);
                            objBroadcastSettings = ((CommonConstants.BroadcastSettings)CommonConstants.RawDeserialize(btArr, objBroadcastSettings.GetType()));
                            // The node's port is added to the port list at the same time, so both
                            // lists stay the same length.
                            _nodeMgrBroadcastSettingsList.Add(objBroadcastSettings);
                            _nodeMgrBroadCastPortList.Add(obj.Prizm3NodeInfoProp._btNodePort);
                            if (obj.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                            {
                                BroadcastCheckCom1 = true;
                                if (obj.SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                    ForceCommandCheckCom1 = true;
                                else
                                    ForceCommandCheckCom1 = false;
                            }
                            else if (obj.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                            {
                                BroadcastCheckCom2 = true;

                                if (obj.SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                    ForceCommandCheckCom2 = true;
                                else
                                    ForceCommandCheckCom2 = false;
                            }
                        }
                        else
                        {
                            if (obj.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(1))
                            {
                                BroadcastCheckCom1 = false;
                                if (obj.SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                    ForceCommandCheckCom1 = true;
                                else
                                    ForceCommandCheckCom1 = false;
                            }
                            else if (obj.Prizm3NodeInfoProp._btNodePort == Convert.ToByte(2))
                            {
                                BroadcastCheckCom2 = false;

                                if (obj.SpecialPLCData1 >> 6 == Convert.ToByte(1))
                                    ForceCommandCheckCom2 = true;
                                else
                                    ForceCommandCheckCom2 = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same selection as the writer, so the size matches what
        /// WriteModbusBroadcastSettings emits.
        /// </summary>
        public ushort GetBytesForBroadcastSettigs()
        {
            // Example: two qualifying nodes give twice the marshalled settings size. No node
            // qualifying gives 0.
            ushort ustotalSize = 0;
            foreach (Node obj in _nodeMgrNodeList)
            {
                if (obj.NodeAddress == 0)
                {
                    if (obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(9)
                        || obj.Prizm3NodeInfoProp._btPLCCode == Convert.ToByte(67))//If Modbus Master.Increase the size by Brodcast settings structure size
                    {
                        if (obj.SpecialPLCData1 >> 7 == Convert.ToByte(1))
                        {
                            ustotalSize += Convert.ToUInt16(System.Runtime.InteropServices.Marshal.SizeOf(objBroadcastSettings));
                        }
                    }
                }
            }
            return ustotalSize;
        }

        /// <summary>
        /// Takes a list index, not an ID.
        /// </summary>
        public int GetNodeID(int piNodeIndex)
        {
            return ((Node)_nodeMgrNodeList[piNodeIndex]).NodeID;
        }


        /// <summary>
        /// The last node with the ID wins. Returns 0 if none matches.
        /// </summary>
        public int GetNodeTagAddress(int piNodeID)
        {
            int iRet = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                    iRet = System.Convert.ToInt32(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress);
            }
            return iRet;
        }

        /// <summary>
        /// An exact, case-sensitive comparison through GetNodeName across all ports. The first
        /// match returns true.
        /// </summary>
        public bool IsNodeNamePresent(string pstrNodeName)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same as IsNodeNamePresent, except that a node named pstrPrevNodeName is ignored, so a
        /// node may keep its own name.
        /// </summary>
        public bool IsNodeNamePresent(string pstrNodeName, string pstrPrevNodeName)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrPrevNodeName && ((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                    return true;
            }
            return false;

        }

        /// <summary>
        /// Only nodes on pbtPort count. The same name on another port returns false.
        /// </summary>
        public bool IsNodeNamePresentOnSamePort(string pstrNodeName, byte pbtPort)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName &&
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                    return true;
            }
            return false;
        }

        public bool IsNodeNamePresentOnSamePort(string pstrNodeName, string pstrPrevNodeName, byte pbtPort)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrPrevNodeName && ((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The device node name is first mapped to the real name of the type-0 node, and then the
        /// last node with that name is returned.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInformation(string pstrNodeName)
        {
            CommonConstants.NodeInfo eRetVal = new CommonConstants.NodeInfo();
           
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeType() == 0)
                {
                    // The mapping only happens for a type-0 node, and only when the request is the
                    // device node name. The first such node supplies the real name.
                    if (pstrNodeName == CommonConstants.strDeviceNodeName)
                    {
                        pstrNodeName = ((Node)_nodeMgrNodeList[i]).NodeName;
                        break;
                    }
                }
            }
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() == pstrNodeName)
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
            }
            return eRetVal;
        }

        /// <summary>
        /// Gets the node info with respect to NodeID
        /// </summary>
        /// <param name="piNodeID"></param>
        /// <returns></returns>
        public CommonConstants.NodeInfo GetNodeInformation(int piNodeID)
        {
            // The last node with the ID wins. An unknown ID gives a default structure.
            CommonConstants.NodeInfo eRetVal = new CommonConstants.NodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeID)
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
            }
            return eRetVal;
        }

        /// <summary>
        /// Appends the IDs of model-5 master nodes on the port to the caller's list. The list is
        /// not cleared first.
        /// </summary>
        public void GetEnronModbus_NodeIDList(int port, ref ArrayList listNodeID)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {

                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == port)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER &&
                        ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCModel == 5)
                    {
                        listNodeID.Add(((Node)_nodeMgrNodeList[i]).NodeID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the last node on the port, or a default structure when the port is empty.
        /// </summary>
        public CommonConstants.NodeInfo GetComPortNodeInformation(int pCompPort)
        {
            CommonConstants.NodeInfo eRetVal = new CommonConstants.NodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                Node objNInfo = (Node)_nodeMgrNodeList[i];

                if (objNInfo.Prizm3NodeInfoProp._btNodePort == pCompPort)
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
            }
            return eRetVal;
        }

        /// <summary>
        /// Renames every node to "Node" plus its list index, and the type-0 node to the product
        /// name.
        /// </summary>
        public void AssignDefaultNodeName(int pProductID)
        {
            // Nodes whose Model is FTP or Transparent Gateway are not renamed. Instead, every node
            // on their port is deleted.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Model != "FTP" && ((Node)_nodeMgrNodeList[i]).Model != "Transparent Gateway")
                {
                    if (((Node)_nodeMgrNodeList[i]).GetNodeType() != 0)
                        ((Node)_nodeMgrNodeList[i]).SetNodeName("Node" + i);
                    else
                    {
                        ((Node)_nodeMgrNodeList[i]).NodeName = CommonConstants.GetProductName(pProductID);
                    }
                }
                else
                {
                    // Setting i to -1 restarts the loop at 0 after the deletion, because removal
                    // shifts the later nodes. Nodes already renamed are renamed again using their
                    // new indexes.
                    DeleteAllNodesOnPort(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort);
                    i = -1;
                }
            }
        }

        /// <summary>
        /// Renames only the first type-0 node that still has the device node name.
        /// </summary>
        public void SetDeviceNodeName_OldProjects(int pProductID)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeType() == 0)
                {
                    if (((Node)_nodeMgrNodeList[i]).NodeName == CommonConstants.strDeviceNodeName)
                    {
                        ((Node)_nodeMgrNodeList[i]).NodeName = CommonConstants.GetProductName(pProductID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any port counts. The result is true as soon as one node has both the code and the model.
        /// </summary>
        public bool IsNodePresent(byte pbtPLCCode, byte pbtPLCModel)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pbtPLCCode
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCModel == pbtPLCModel)
                    return true;
            }
            return false;
        }

        public List<int> GetNodeIDList()
        {
            List<int> nodeIDList = new List<int>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                nodeIDList.Add(((Node)_nodeMgrNodeList[i]).NodeID);
            }

            return nodeIDList;
        }

        /// <summary>
        /// Names are matched exactly against NodeName. IDs come out in list order, not in the order
        /// of pNodeNames.
        /// </summary>
        public List<int> GetNodeIDList(List<string> pNodeNames)
        {
            List<int> nodeIDList = new List<int>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if(pNodeNames.Contains(((Node)_nodeMgrNodeList[i]).NodeName))
                    nodeIDList.Add(((Node)_nodeMgrNodeList[i]).NodeID);
            }

            return nodeIDList;
        }

        /// <summary>
        /// Skips index 0 so that the panel's protocol is not returned. Returns an empty string if
        /// no other node is on the port.
        /// </summary>
        public string GetProtocolName(byte pbtPort)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                {
                    return ((Node)_nodeMgrNodeList[i]).GetProtocol();
                }
            }
            return "";
        }

        /// <summary>
        /// Maps the node type of the first non-panel node on port 1: types 1 and 2 give 2, type 0
        /// gives 0, others give 1. An empty port gives 0.
        /// </summary>
        public byte GetProtocolOnPort1()
        {
            // Only the first non-panel node on port 1 is read. Later nodes do not affect the
            // result.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)1)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 1 ||
                        ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 2)
                            return 2;
                    else if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 0)
                            return 0;
                    else
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same mapping as GetProtocolOnPort1, applied to the first non-panel node on port 2.
        /// </summary>
        public byte GetProtocolOnPort2()
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)2)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 1 ||
                        ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 2)
                        return 2;
                    else if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 0)
                        return 0;
                    else
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks port 5, even though the name says port 4.
        /// </summary>
        public byte GetProtocolOnPort4()
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)5)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 1 ||
                        ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 2)
                        return 2;
                    else if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 0)
                        return 0;
                    else
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same mapping, applied to the first non-panel node on port 3.
        /// </summary>
        public byte GetProtocolOnEthernet()
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (i != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)3)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 1 ||
                        ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 2)
                        return 2;
                    else if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodeType == 0)
                        return 0;
                    else
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Each returned structure gets _iNodeId from NodeID, replacing whatever GetNodeInformation
        /// put there.
        /// </summary>
        public List<CommonConstants.NodeInfo> GetNodeInformation()
        {
            List<CommonConstants.NodeInfo> lstNodeInfo = new List<CommonConstants.NodeInfo>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
                objNode = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                objNode._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;

                lstNodeInfo.Add(objNode);
            }

            return lstNodeInfo;
        }
        /// <summary>
        /// Matches on the ID in GetNodeInformation, not on NodeID, and stops at the first match.
        /// </summary>
        public void SetNodeAddress(int _nodeID, byte Address, byte _regLen, UInt16 _TagSize, byte pAddress1, bool IsTagPresent)
        {
            // The ID compared is the _iNodeId from GetNodeInformation. A node whose structure
            // holds a value different from NodeID is found under that value.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo _tempNodeInfo = new CommonConstants.NodeInfo();
                _tempNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                if (_tempNodeInfo._iNodeId == _nodeID)
                {
                    ((Node)_nodeMgrNodeList[i]).SetNodeAddressForDefComm(Address, _regLen, _TagSize, pAddress1, IsTagPresent);
                    return;
                }
            }
        }
        /// <summary>
        /// The same search as SetNodeAddress, but it calls the flexi-master variant on the node.
        /// </summary>
        public void SetNodeAddressForFlexiMaster(int _nodeID, byte Address, byte _regLen, UInt16 _TagSize, byte pAddress1, bool IsTagPresent)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo _tempNodeInfo = new CommonConstants.NodeInfo();
                _tempNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                if (_tempNodeInfo._iNodeId == _nodeID)
                {
                    ((Node)_nodeMgrNodeList[i]).SetNodeAddressForDefCommForFlexiMaster(Address, _regLen, _TagSize, pAddress1, IsTagPresent);
                    return;
                }
            }
        }
        public byte[] GetNodeAddressForDefComm(int _nodeID)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo _tempNodeInfo = new CommonConstants.NodeInfo();
                _tempNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                if (_tempNodeInfo._iNodeId == _nodeID)
                {
                    return ((Node)_nodeMgrNodeList[i]).GetNodeAddressForDefComm();
                }
            }
            // Returns two zero bytes when no node matches.
            return new byte[2];
        }

        /// <summary>
        /// The argument is a list index. Only SetNodeName is called here.
        /// </summary>
        public void SetNodeName(int piNodeIndex, string pstrNodeName)
        {
            ((Node)_nodeMgrNodeList[piNodeIndex]).SetNodeName(pstrNodeName);
        }

        /// <summary>
        /// Gets the Node ID with respect to Com
        /// </summary>
        /// <param name="piNodeComPort"></param>
        /// <returns></returns>
        public int GetNodeIdByComPort(byte piNodeComPort)
        {
            // Returns the first node on the port in list order, or -1 when the port is empty.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                    return ((Node)_nodeMgrNodeList[i]).NodeID;
            }
            return -1;
        }

        /// <summary>
        /// Gets the Node ID with respect to Com
        /// </summary>
        /// <param name="piNodeComPort"></param>
        /// <returns></returns>
        public List<int> GetQTNodeIdByComPort(byte piNodeComPort)
        {
            // Returns all nodes on the port in list order, or an empty list when there are none.
            List<int> qtnodeids = new List<int>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                    qtnodeids.Add(((Node)_nodeMgrNodeList[i]).NodeID);
            }
            return qtnodeids;
        }

        /// <summary>
        /// Gets the Selected Modbus Block Size, if modbus node else return 1
        /// </summary>
        /// <param name="piNodeId"></param>
        /// <returns></returns>
        public int GetBlockSizeByNodeId(int piNodeId)
        {
            // Returns 1 when the ID is absent, or when the node has neither of the two Modbus
            // codes handled below.
            int iRet = 1; //initialize with 1
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    // For the master code, the model text gives 16 or 1. Any other model falls
                    // back to the node's stored block size.
                    if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte(PLCCode.MODBUS_UNIT_AS_MASTER))
                    {
                        //modbus master
                        if (((Node)_nodeMgrNodeList[i]).Model == "16 words")
                            iRet = 16;
                        else if (((Node)_nodeMgrNodeList[i]).Model == "1 word")
                            iRet = 1;
                        else
                            iRet = ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz;
                    }
                    else
                    {
                        if (((Node)_nodeMgrNodeList[i]).PLCCode == Convert.ToByte(PLCCode.MODBUS_TCP_CLIENT))
                        {
                            // For the TCP client, the model text gives 16, 1 or 8. Any other model
                            // uses the stored block size.
                            if (((Node)_nodeMgrNodeList[i]).Model == "MODBUS" || ((Node)_nodeMgrNodeList[i]).Model == "MODBUS (16 Words)")
                                iRet = 16;
                            else if (((Node)_nodeMgrNodeList[i]).Model == "MODBUS GENERIC" || ((Node)_nodeMgrNodeList[i]).Model == "MODBUS GENERIC (1 Word)")
                                iRet = 1;
                            else if (((Node)_nodeMgrNodeList[i]).Model == "8 Words")
                                iRet = 8;
                            else
                                iRet = ((Node)_nodeMgrNodeList[i]).NodeModbusBlkSz;
                        }
                    }
                    break;
                }
            }
            return iRet;
        }

        public List<CommonConstants.NodeInfo> GetNodeInfoByComPort(byte piNodeComPort)
        {
            List<CommonConstants.NodeInfo> oNodeInfoList = new List<CommonConstants.NodeInfo>();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piNodeComPort)
                {
                    CommonConstants.NodeInfo oTempNodeInfo = new CommonConstants.NodeInfo();
                    oTempNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                    oTempNodeInfo._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                    oNodeInfoList.Add(oTempNodeInfo);
                }
            }
            return oNodeInfoList;
        }

        public List<CommonConstants.NodeInfo> GetNodeList()
        {
            List<CommonConstants.NodeInfo> oNodeInfoList = new List<CommonConstants.NodeInfo>();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo oTempNodeInfo = new CommonConstants.NodeInfo();
                oTempNodeInfo = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                oTempNodeInfo._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                oNodeInfoList.Add(oTempNodeInfo);
            }
            return oNodeInfoList;
        }

        /// <summary>
        /// The last node matching both port and name wins, and _iNodeId is taken from NodeID.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInfoByComPortNodeName(byte piComPort, string pstrNodeName)
        {
            CommonConstants.NodeInfo eRetVal = new CommonConstants.NodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == piComPort &&
                    ((Node)_nodeMgrNodeList[i]).NodeName == pstrNodeName)
                {
                    eRetVal = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                    eRetVal._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                }
            }

            return eRetVal;
        }

        /// <summary>
        /// Compares each node's code with CommonConstants.PrizmPlcCode. Every node with a different
        /// code is listed, in list order.
        /// </summary>
        public List<int> GetPlcNodeIds()
        {
            List<int> nodeIds= new List<int>();
            for(int i=0; i < this._nodeMgrNodeList.Count;i++)
            {
                // Every node whose PLC code differs from the panel code counts as a PLC node.
                if(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode != CommonConstants.PrizmPlcCode)
                {
                    nodeIds.Add(((Node)_nodeMgrNodeList[i]).NodeID);
                }
            }

            return nodeIds;
        }

        /// <summary>
        /// A node with the ID but the panel code does not stop the search. The loop goes on to
        /// later nodes with the same ID and otherwise returns false.
        /// </summary>
        public bool IsPlcNode(int piNodeId)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode != CommonConstants.PrizmPlcCode)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The IBM comm name matches regardless of case. All other names are compared
        /// case-sensitively after trimming, against ModelInformation.xml in the working directory.
        /// </summary>
        public bool IsProtocolCorrect(string pstrProtocol)
        {
            // The IBMComm name passes, ignoring case, before any file is read.
            if (pstrProtocol.ToLower().Equals(CommonConstants.IBMComm.ToLower()))
            {
                return true;
            }

            //Read from the appropriate DB based on HMI
            DataSet objDS = new DataSet();
            // The relative file name is resolved against the current directory on every call.
            objDS.ReadXml("ModelInformation.xml");
            // CaseSensitive only affects Select filters. The comparison below uses ==, which is
            // case-sensitive anyway.
            objDS.Tables["PLCTypes"].CaseSensitive = true;
            DataRow[] foRows = objDS.Tables["PLCTypes"].Select();

            foreach (DataRow objRow in foRows)
            {
                if (objRow["PLCName"].ToString().Trim() == pstrProtocol.Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Refuses one Toshiba inverter revision while a node of the other revision exists. The
        /// check only runs in the three named software builds. Any other build accepts every
        /// protocol.
        /// </summary>
        public bool IsToshibaProtocolCompatible(string pstrProtocol)
        {
            // iPLCCode stays 0 when the protocol is not found in PLCTypes, and then neither
            // revision check runs.
            int iPLCCode = 0;
            if (CommonConstants._isSoftwareFlexiSoft || CommonConstants._isSoftwareMaple || CommonConstants._isSoftwareGTXLSoft)
            {
                //Read from the appropriate DB based on HMI
                DataSet objDS = new DataSet();
                objDS.ReadXml("ModelInformation.xml");
                objDS.Tables["PLCTypes"].CaseSensitive = true;
                DataRow[] foRows = objDS.Tables["PLCTypes"].Select();

                foreach (DataRow objRow in foRows)
                {
                    if (objRow["PLCName"].ToString().Trim() == pstrProtocol.Trim())
                    {
                        iPLCCode = Convert.ToInt32(objRow["PLCCode"]);
                        break;
                    }
                }

                // The base revision is refused if any node holds Rev1, and the reverse check
                // follows.
                if (iPLCCode == Convert.ToInt32((int)PLCCode.TOSHIBA_INVERTERS))
                {
                    List<CommonConstants.NodeInfo> objNodeInfolst = GetNodeInformation();

                    for (int i = 0; i < objNodeInfolst.Count; i++)
                    {
                        if (objNodeInfolst[i]._btPLCCode == Convert.ToInt32((int)PLCCode.TOSHIBA_INVERTERS_Rev1))
                            return false;

                    }


                }

                if (iPLCCode == Convert.ToInt32((int)PLCCode.TOSHIBA_INVERTERS_Rev1))
                {
                    List<CommonConstants.NodeInfo> objNodeInfolst = GetNodeInformation();

                    for (int i = 0; i < objNodeInfolst.Count; i++)
                    {
                        if (objNodeInfolst[i]._btPLCCode == Convert.ToInt32((int)PLCCode.TOSHIBA_INVERTERS))
                            return false;

                    }


                }
            }
            return true;
            
        }

        /// <summary>
        /// The model file comes from the PLCTypes row for the protocol, and the model name must
        /// match exactly.
        /// </summary>
        public bool IsModelNameCorrect(string pstrProtocol, string pstrModel)
        {
            DataSet objDS = new DataSet();

            DataRow[] foRows;

            string strFileName = GetXMLFileName("PLCTypes", "FileName", "PLCName", pstrProtocol);

            //Read from the appropriate DB based on HMI
            objDS.ReadXml(strFileName);
            // Model names are compared exactly. Unlike the protocol check, no trimming is applied.
            objDS.Tables["ModelInformation"].CaseSensitive = true;
            foRows = objDS.Tables["ModelInformation"].Select();

            foreach (DataRow objRow in foRows)
            {
                if (objRow["ModelName"].ToString() == pstrModel)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The panel and COM1/COM2 names are accepted without a lookup. Other names are compared
        /// case-insensitively with the PortData table.
        /// </summary>
        public bool IsPortNameCorrect(string pStrPortName)
        {
            // The panel and COM1/COM2 names pass without reading the file.
            if (pStrPortName == CommonConstants.PrizmUnit || pStrPortName == CommonConstants.Com1Com2)
                return true;
            else
            {
                //Read from the appropriate DB based on HMI
                DataSet objDS = new DataSet();

                objDS.ReadXml("ModelInformation.xml");
                objDS.Tables["PortData"].CaseSensitive = true;

                DataRow[] foRows = objDS.Tables["PortData"].Select();

                foreach (DataRow objRow in foRows)
                {
                    // Both sides are lower-cased, so the CaseSensitive setting above does not
                    // affect this comparison.
                    if (objRow["PortName"].ToString().ToLower() == pStrPortName.ToLower())
                        return true;
                }

                return false;
            }
        }


        /// <summary>
        /// Runs the checks in order: protocol exists, Toshiba revisions compatible, model exists,
        /// port exists, name unused, port supported by product. The first failure is returned.
        /// NODE_ADDRESS_AUTOGENERATED means the node was passed to AddNode, but AddNode's own
        /// result is not reported here.
        /// </summary>
        public ImportNodeErrorWarning ImportNode(CommonConstants.ImportNodeData pImportNodeData, int piProductId)
        {
            ImportNodeErrorWarning eRetVal = ImportNodeErrorWarning.NODE_ADDRESS_AUTOGENERATED;
            // The panel protocol is never imported as a node.
            if (pImportNodeData._Protocol.Trim() == CommonConstants.IBMComm)
                return ImportNodeErrorWarning.PRIZM_UNIT_DEFAULT_NODE;

            if (IsProtocolCorrect(pImportNodeData._Protocol))
            {
                if (IsToshibaProtocolCompatible(pImportNodeData._Protocol))
                {
                    if (IsModelNameCorrect(pImportNodeData._Protocol, pImportNodeData._Model))
                    {
                        if (IsPortNameCorrect(pImportNodeData._Port))
                        {
                            // The name check covers all ports, as in AddNode.
                            if (!IsNodeNamePresent(pImportNodeData._NodeName))
                            {
                                if (IsNodeSupportForProduct(piProductId, pImportNodeData._Port))
                                {
                                    // ImportNodeData fills in the remaining fields from
                                    // PLCInformation and picks the next free address before it
                                    // calls AddNode.
                                    ImportNodeData(pImportNodeData);
                                    eRetVal = ImportNodeErrorWarning.NODE_ADDRESS_AUTOGENERATED;
                                }
                                else
                                    eRetVal = ImportNodeErrorWarning.NODE_NOT_SUPPORTED_FOR_PRODUCT;
                            }
                            else
                                eRetVal = ImportNodeErrorWarning.NODE_NAME_PRESENT;
                        }
                        else
                            eRetVal = ImportNodeErrorWarning.INVALID_PORT;
                    }
                    else
                        eRetVal = ImportNodeErrorWarning.INVALID_MODEL;
                }
                else
                    eRetVal = ImportNodeErrorWarning.INVALID_TOSHIBA_PROTOCOL;
            }
            else
                eRetVal = ImportNodeErrorWarning.INVALID_PROTOCOL;

            return eRetVal;
        }

        /// <summary>
        /// The NQ3 products accept only COM1 and HMI, and the NQ5 products COM1, COM2 and HMI,
        /// compared case-insensitively. Every other product accepts any port.
        /// </summary>
        private bool IsNodeSupportForProduct(int piProductID, string pstrPortName)
        {
            if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_MQ000_B) ||
                    piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ000_B) ||
                    piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ010_B))
            {
                if (pstrPortName.ToLower() == "com1" || pstrPortName.ToLower() == "hmi")
                    return true;
                else
                    return false;
            }
            else if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ000_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ001_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ010_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ011_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ000_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ001_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ010_B) ||
                     piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ011_B))
            {
                if (pstrPortName.ToLower() == "com1" || pstrPortName.ToLower() == "com2" || pstrPortName.ToLower() == "hmi")
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Returns the Protocol property of the first node with the ID, or an empty string.
        /// </summary>
        public string GetProtocol(int piNodeId)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                    return ((Node)_nodeMgrNodeList[i]).Protocol;
            }
            return "";
        }

        public string GetModel(int piNodeId)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                    return ((Node)_nodeMgrNodeList[i]).Model;
            }
            return "";
        }

        public List<CommonConstants.PropertyGridNodeInfo> GetPropertyGridNodeInfo()
        {
            List<CommonConstants.PropertyGridNodeInfo> lstPropertyGridNodeInfo = new List<CommonConstants.PropertyGridNodeInfo>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.PropertyGridNodeInfo objNode = new CommonConstants.PropertyGridNodeInfo();
                objNode._strNodeName = ((Node)_nodeMgrNodeList[i]).NodeName;
                objNode._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;

                lstPropertyGridNodeInfo.Add(objNode);
            }
            return lstPropertyGridNodeInfo;
        }

        /// <summary>
        /// One entry per node, holding that node's register, coil, prefix and range lists as its
        /// properties return them.
        /// </summary>
        public List<CommonConstants.PropertyGridRegCoilType> GetPropertyGridRegCoilTypeList()
        {
            List<CommonConstants.PropertyGridRegCoilType> lstPropertyGridRegCoilType = new List<CommonConstants.PropertyGridRegCoilType>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.PropertyGridRegCoilType objNode = new CommonConstants.PropertyGridRegCoilType();
                objNode._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                objNode._lstStrRegCoilType = ((Node)_nodeMgrNodeList[i]).RegCoilTypeList;
                objNode._lstStrPrefix = ((Node)_nodeMgrNodeList[i]).PrefixList;
                objNode._lstIntMinRange = ((Node)_nodeMgrNodeList[i]).MinRangeList;
                objNode._lstIntMaxRange = ((Node)_nodeMgrNodeList[i]).MaxRangeList;
                objNode._lstStrPrefixRange = ((Node)_nodeMgrNodeList[i]).PrefixRange;
                objNode._lstStrBitRegType = ((Node)_nodeMgrNodeList[i]).BitRegType;
                lstPropertyGridRegCoilType.Add(objNode);
            }
            return lstPropertyGridRegCoilType;
        }

        /// <summary>
        /// Returns -1 when the ID is absent.
        /// </summary>
        public int GetMinRangeValue2(int piNodeId, string pstrPrefix)
        {
            int iMinRange = -1;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    return ((Node)_nodeMgrNodeList[i]).GetMinRangeValue2(pstrPrefix);


                }
            }
            return iMinRange;
        }

        public int GetMaxRangeValue2(int piNodeId, string pstrPrefix)
        {
            int iMaxRange = -1;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    return ((Node)_nodeMgrNodeList[i]).GetMaxRangeValue2(pstrPrefix);
                }
            }
            return iMaxRange;
        }

        public bool IspecialRangePlcTag(int piNodeId)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    return ((Node)_nodeMgrNodeList[i]).SpecialRangePresent;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for an unknown ID. For a known ID the node gives the answer.
        /// </summary>
        public byte GetReadWriteByte(int piNodeId, string pstrRegCoilType)
        {
            byte btReadWrite = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    btReadWrite = ((Node)_nodeMgrNodeList[i]).GetReadWriteByte(pstrRegCoilType);
                    break;
                }
            }
            return btReadWrite;
        }

        public string GetPrefix(int piNodeId, string pstrRegCoilType)
        {
            string strPrefix = "";
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    strPrefix = ((Node)_nodeMgrNodeList[i]).GetPrefix(pstrRegCoilType);
                    break;
                }
            }
            return strPrefix;
        }

        public byte GetBlockSize(int piNodeId, string pstrRegCoilType)
        {
            byte btBlockSize = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    btBlockSize = ((Node)_nodeMgrNodeList[i]).GetBlockSize(pstrRegCoilType);
                    break;
                }
            }
            return btBlockSize;
        }

        public string GetBlockType(int piNodeId, string pstrRegCoilType)
        {
            string strPrefix = "";
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    strPrefix = ((Node)_nodeMgrNodeList[i]).GetBlockType(pstrRegCoilType);
                    break;
                }
            }
            return strPrefix;
        }

        public bool IsTagValueWithinRange(int piNodeId, int piTagValue, string pstrRegCoilType)
        {
            bool bRetVal = false;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == piNodeId)
                {
                    return ((Node)_nodeMgrNodeList[i]).IsTagValueWithinRange(pstrRegCoilType, piTagValue);
                }
            }
            return bRetVal;
        }

        public List<CommonConstants.NodeInfo> GetProtocolInformation()
        {
            List<CommonConstants.NodeInfo> lstProtooclInfo = new List<CommonConstants.NodeInfo>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
                objNode = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                objNode._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                lstProtooclInfo.Add(objNode);
            }

            return lstProtooclInfo;
        }

        /// <summary>
        /// Keeps the first node for each protocol and model pair, in list order.
        /// </summary>
        public List<CommonConstants.NodeInfo> GetUniqueProtocolInfo()
        {
            List<CommonConstants.NodeInfo> lstProtooclInfo = new List<CommonConstants.NodeInfo>();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
                objNode = ((Node)_nodeMgrNodeList[i]).GetNodeInformation();
                objNode._iNodeId = ((Node)_nodeMgrNodeList[i]).NodeID;
                if (IsProtocolWithSameModel(lstProtooclInfo, objNode))
                    continue;
                else
                    lstProtooclInfo.Add(objNode);
            }

            return lstProtooclInfo;
        }

        /// <summary>
        /// The argument is a list index.
        /// </summary>
        public List<CommonConstants.PLCGeneralInfo> GetPLCGeneralInfo(int piNodeCount)
        {
            return ((Node)_nodeMgrNodeList[piNodeCount]).PLCGeneralInfo;
        }

        /// <summary>
        /// Checks and sets the panel addresses: COM1 goes to NodeAddress, COM2 to SpecialPLCData1,
        /// COM3 to SpecialPLCData2. Each address is checked against the nodes on its port in turn,
        /// and the first clash names the port.
        /// </summary>
        public AddNode EditNodeAddrOperatorPanelSettings(byte pCom1Address, byte pCom2Address, byte pCom3Address)
        {
            AddNode eRetVal;
            // Each port address is first checked against every node on that port, without
            // excluding any name.
            if (IsNodeAddressPresentOnSamePort((ushort)pCom1Address, (byte)IOPort.PortOne))
            {
                eRetVal = ClassList.AddNode.NodeAddressPresentOnCom1;
                return eRetVal;
            }
            else if (IsNodeAddressPresentOnSamePort((ushort)pCom2Address, (byte)IOPort.PortTwo))
            {
                eRetVal = ClassList.AddNode.NodeAddressPresentOnCom2;
                return eRetVal;
            }
            else if (IsNodeAddressPresentOnSamePort((ushort)pCom3Address, (byte)IOPort.PortThree))
            {
                eRetVal = ClassList.AddNode.NodeAddressPresentOnCom3;
                return eRetVal;
            }
            else if (!IsNodeAddressPresentOnSamePort((ushort)pCom1Address, (byte)IOPort.PortOne) &&
                !IsNodeAddressPresentOnSamePort((ushort)pCom2Address, (byte)IOPort.PortTwo) &&
                !IsNodeAddressPresentOnSamePort((ushort)pCom3Address, (byte)IOPort.PortThree))
            {
                // A second check excludes the panel by name. When it finds a clash, the result is
                // NodeAddressPresent and the project is still marked dirty.
                if (!IsNodeAddrPresentOnSamePortDifferentName((ushort)pCom1Address, ((Node)_nodeMgrNodeList[0]).NodeName, (byte)IOPort.PortOne) &&
                    !IsNodeAddrPresentOnSamePortDifferentName((ushort)pCom2Address, ((Node)_nodeMgrNodeList[0]).NodeName, (byte)IOPort.PortTwo) &&
                    !IsNodeAddrPresentOnSamePortDifferentName((ushort)pCom3Address, ((Node)_nodeMgrNodeList[0]).NodeName, (byte)IOPort.PortThree))
                {
                    ((Node)_nodeMgrNodeList[0]).NodeAddress = pCom1Address;
                    ((Node)_nodeMgrNodeList[0]).SetNodeAddress(System.Convert.ToUInt16(pCom1Address));
                    ((Node)_nodeMgrNodeList[0]).SpecialPLCData1 = pCom2Address;
                    ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData1(pCom2Address);
                    ((Node)_nodeMgrNodeList[0]).SpecialPLCData2 = pCom3Address;
                    ((Node)_nodeMgrNodeList[0]).SetSpecialPLCData2(pCom3Address);
                    eRetVal = ClassList.AddNode.None;
                    //---Set dirty flag---
                    DirtyFlag = true;
                    return eRetVal;
                }
                else
                {
                    eRetVal = ClassList.AddNode.NodeAddressPresent;
                    //---Set dirty flag---
                    DirtyFlag = true;
                    return eRetVal;
                }
            }
            else
            {
                eRetVal = ClassList.AddNode.NodeAddressPresent;
                return eRetVal;
            }
        }

        /// <summary>
        /// Counts nodes with PLC code 116 or 191, the codes IsSerialDriverPresentOnPort treats as
        /// serial drivers.
        /// </summary>
        public int GetTotalNoOfSerialDriverNodes()
        {
            int iCnt = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 116 ||
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 191)
                    iCnt++;
            }
            return iCnt;
        }

        /// <summary>
        /// Returns the ports of the serial-driver nodes, boxed, in list order. A port appears once
        /// for each node on it.
        /// </summary>
        public ArrayList GetSerDriverPortList()
        {
            ArrayList objTempList = new ArrayList();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 116 ||
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 191)
                    objTempList.Add(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort);
            }
            return objTempList;
        }

        /// <summary>
        /// RegisterLength stores a digit character code, and subtracting 48 gives the number: 50
        /// gives 2. The index is a list index.
        /// </summary>
        public byte GetRegisterLength(int piNodeIndex)
        {
            byte btRegSize = 0;
            byte btSub = Convert.ToByte(48);
            // A stored code below 48 makes the byte conversion throw OverflowException.
            btRegSize = Convert.ToByte(((Node)_nodeMgrNodeList[piNodeIndex]).RegisterLength - btSub);
            return btRegSize;
        }

        /// <summary>
        /// The argument is a list index.
        /// </summary>
        public bool IsSpecialRangePLCPresent(int piCount)
        {
            return ((Node)_nodeMgrNodeList[piCount]).SpecialRangePresent;
        }

        /// <summary>
        /// Keeps one settings entry per port. A new port is added to both parallel lists, and an
        /// existing port's entry is replaced. plstFLags[0] is the broadcast flag and [1] the
        /// force-command flag, and only ports 1 and 2 have flags.
        /// </summary>
        public void SetBroadcastSettings(CommonConstants.BroadcastSettings pobjBroadcastSettings, byte pbtPort, List<bool> plstFLags)
        {
            // pbtPort is a byte, so Contains compares it with the boxed bytes that the read
            // methods stored.
            if (_nodeMgrBroadCastPortList.Contains(pbtPort) == false)//if port not exists, add new
            {
                _nodeMgrBroadcastSettingsList.Add(pobjBroadcastSettings);
                _nodeMgrBroadCastPortList.Add(pbtPort);
                if (pbtPort == (byte)IOPort.PortOne)
                {
                    BroadcastCheckCom1 = plstFLags[0];
                    ForceCommandCheckCom1 = plstFLags[1];
                }
                else if (pbtPort == (byte)IOPort.PortTwo)
                {
                    BroadcastCheckCom2 = plstFLags[0];
                    ForceCommandCheckCom2 = plstFLags[1];
                }

            }
            else//if port exists
            {
                // IndexOf finds the first entry for the port, and the parallel settings list is
                // updated at that same position.
                _nodeMgrBroadcastSettingsList[_nodeMgrBroadCastPortList.IndexOf(pbtPort)] = pobjBroadcastSettings;//update 
                if (pbtPort == (byte)IOPort.PortOne)
                {
                    BroadcastCheckCom1 = plstFLags[0];
                    ForceCommandCheckCom1 = plstFLags[1];
                }
                else if (pbtPort == (byte)IOPort.PortTwo)
                {
                    BroadcastCheckCom2 = plstFLags[0];
                    ForceCommandCheckCom2 = plstFLags[1];
                }
            }
        }

        /// <summary>
        /// Every node with the ID gets the three bytes.
        /// </summary>
        public void SetNodeSpecialPLCData(int pNodeID, byte pbtSpcldata1, byte pbtSpcldata2, byte pbtSpcldata3)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == pNodeID)
                    ((Node)_nodeMgrNodeList[i]).SetNodeSpecialPLCData(pbtSpcldata1, pbtSpcldata2, pbtSpcldata3);
            }
        }

        /// <summary>
        /// A port with no entry returns default settings.
        /// </summary>
        public CommonConstants.BroadcastSettings GetBroadcastSettings(byte pbtPort)
        {
            if (_nodeMgrBroadCastPortList.Contains(pbtPort) == true)//if port exists
            {
                return _nodeMgrBroadcastSettingsList[_nodeMgrBroadCastPortList.IndexOf(pbtPort)];
            }
            else
                return new CommonConstants.BroadcastSettings();
        }

        /// <summary>
        /// Function to return broadcast and
        /// force command check box flags
        /// </summary>
        /// <param name="pbtPort"></param>
        /// <returns></returns>
        public List<bool> GetBroadcastForceCommandFlags(byte pbtPort, int nodeId)
        {
            // Returns [broadcast, force] from SpecialPLCData1 of the Modbus node (code 9, 67 or
            // 132) on the port: bit 7 is broadcast and bit 6 is force. For example, 0xC0 gives
            // [true, true] and 0x40 gives [false, true]. On QT products only the node with nodeId
            // is read. Otherwise the last matching node on the port wins.
            List<bool> lstFlags = new List<bool>();
            List<CommonConstants.NodeInfo> lstCommNodeInfo = new List<CommonConstants.NodeInfo>();
            byte btSpecialDataRead = Convert.ToByte(0);
            byte byteTemp = Convert.ToByte(0);
            lstCommNodeInfo = GetNodeInfoByComPort(pbtPort);
            foreach (CommonConstants.NodeInfo objComNodeInfo in lstCommNodeInfo)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if (objComNodeInfo._iNodeId == nodeId
                           && (objComNodeInfo._btPLCCode == Convert.ToByte(9)//modbus master
                    || objComNodeInfo._btPLCCode == Convert.ToByte(67) || objComNodeInfo._btPLCCode == Convert.ToByte(132)))
                    {
                        btSpecialDataRead = objComNodeInfo._btSpecialData1;
                    }
                }
                else
                {
                    if (objComNodeInfo._btPLCCode == Convert.ToByte(9)//modbus master
                        || objComNodeInfo._btPLCCode == Convert.ToByte(67) || objComNodeInfo._btPLCCode == Convert.ToByte(132))
                    {
                        btSpecialDataRead = objComNodeInfo._btSpecialData1;
                    }
                }

            }
            // A port with no matching node reads as 0, which gives [false, false].
            if (Convert.ToByte(btSpecialDataRead >> 7) == Convert.ToByte(1))
                lstFlags.Add(true);
            else
                lstFlags.Add(false);

            // byteTemp is bit 7 on its own, so it is 0 or 1.
            byteTemp = Convert.ToByte(btSpecialDataRead >> 7);

            if (byteTemp == Convert.ToByte(1))
            {
                // With bit 7 set, shifting right by 6 keeps bits 7 and 6, so 0xC0 gives 3. ANDing
                // with 1 isolates bit 6: 0xC0 gives true and 0x80 gives false.
                if (Convert.ToByte((btSpecialDataRead >> 6) & byteTemp) == Convert.ToByte(1))
                    lstFlags.Add(true);
                else
                    lstFlags.Add(false);//If bit is not set, return false
            }
            else
            {
                // With bit 7 clear, shifting right by 6 leaves only bit 6, so 0x40 gives true.
                if (Convert.ToByte(btSpecialDataRead >> 6) == Convert.ToByte(1))
                    lstFlags.Add(true);
                else
                    lstFlags.Add(false);//If bit is not set, return false
            }
            return lstFlags;
        }

        /// <summary>
        /// Returns float, int, 4-byte int and 8-byte float formats for nodeId, on QT products only.
        /// Otherwise it returns an empty list.
        /// </summary>
        public List<byte> GetFormatTypeFlags(byte pbtPort, int nodeId)
        {
            // On QT products, the node with nodeId on the port adds its four formats in the order
            // listed.
            List<bool> lstFlags = new List<bool>();
            List<CommonConstants.NodeInfo> lstCommNodeInfo = new List<CommonConstants.NodeInfo>();
            List<byte> lstrFormatType = new List<byte>();
            lstCommNodeInfo = GetNodeInfoByComPort(pbtPort);
            foreach (CommonConstants.NodeInfo objComNodeInfo in lstCommNodeInfo)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if (objComNodeInfo._iNodeId == nodeId)
                    {
                        lstrFormatType.Add(objComNodeInfo._btFloatFormat);
                        lstrFormatType.Add(objComNodeInfo._btIntFormat);
                        lstrFormatType.Add(objComNodeInfo._btIntFourFormat);
                        lstrFormatType.Add(objComNodeInfo._btFloatFormatfor8byte);
                    }
                }
            }
            return lstrFormatType;
        }

        /// <summary>
        /// Only for codes 39, 77, 131, 193 and 197: the first node found on the port decides. It
        /// returns true only if that node has the same code. All other codes return false.
        /// </summary>
        private bool IsThisPLCPresentOnPort(byte pbtPort, byte pbtPlcCode)
        {
            // Other codes leave the switch and return false, so they never count as
            // single-instance on a port.
            switch (pbtPlcCode)
            {
                case 39:
                case 77:
                case 131:
                case 193:
                case 197:
                    for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                    {
                        if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                        {
                            if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pbtPlcCode)
                                return true;
                            else
                                return false;
                        }
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Gives the highest address on the port, ignoring the panel (code 0) and OMRON NT link
        /// nodes. Returns false when none has an address above 0.
        /// </summary>
        public bool GetProtocolLastAdderess(byte pbtPort, out int piLastAdderess)
        {
            // Example: addresses 2, 5 and 3 on the port give 5 and true. If only the panel is
            // there, or only address-0 nodes, the result is 0 and false.
            int iMaxAddr = 0;
            bool bTemp = false;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode != 0 && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode != (byte)PLCCode.OMRON_NT_LINK)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                    {
                        if (iMaxAddr < ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress)
                        {
                            iMaxAddr = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress;
                            bTemp = true;
                        }
                    }
                }
            }
            piLastAdderess = iMaxAddr;
            return bTemp;
        }

        public string GetPLCFileName(int piNodeCnt)
        {
            return ((Node)_nodeMgrNodeList[piNodeCnt]).PLCFileName;
        }

        public int GetModelNumber(int piNodeCnt)
        {
            return ((Node)_nodeMgrNodeList[piNodeCnt]).ModelNumber;
        }

        /// <summary>
        /// A single structure is filled and added each time. ArrayList boxes a struct on every Add,
        /// so each entry keeps its own copy, assuming NodeInfo is a struct.
        /// </summary>
        public void GetNodeDetails(ref ArrayList objList)
        {
            CommonConstants.NodeInfo objNodeInfo = new CommonConstants.NodeInfo();

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                objNodeInfo._strName = ((Node)_nodeMgrNodeList[i]).NodeName;
                objNodeInfo._strModel = ((Node)_nodeMgrNodeList[i]).ModelName;
                objNodeInfo._strPortName = ((Node)_nodeMgrNodeList[i]).Port;
                objNodeInfo._btPort = ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort;
                objList.Add(objNodeInfo);
            }
        }

        /// <summary>
        /// Only the first node with the ID is changed.
        /// </summary>
        public void SetModelInfo(int NodeID, byte Model, string strModel)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == NodeID)
                {
                    ((Node)_nodeMgrNodeList[i]).SetModelInfo(Model, strModel);
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the first Mitsubishi Q node that matches the port and the address in objSettings.
        /// </summary>
        public void GetMITSQSettings(ref CommonConstants.MITQSettings objSettings)
        {
            // objSettings carries the port and node address to search for on the way in, and
            // receives the node's settings on the way out.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                    || ((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == objSettings.Port)
                    {
                        if (((Node)_nodeMgrNodeList[i]).NodeAddress == objSettings.NodeAddress)
                        {
                            ((Node)_nodeMgrNodeList[i]).GetMITSQSettings(ref objSettings);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same search as GetMITSQSettings. The first matching node takes the settings.
        /// </summary>
        public void SetMITSQSettings(CommonConstants.MITQSettings objSettings)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                    || ((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == objSettings.Port)
                    {
                        if (((Node)_nodeMgrNodeList[i]).NodeAddress == objSettings.NodeAddress)
                        {
                            ((Node)_nodeMgrNodeList[i]).SetMITSQSettings(objSettings);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes every MITSQ node's settings in list order, whatever its port. ReadMITSQSettings
        /// must see the same nodes in the same order.
        /// </summary>
        public void WriteMITSQSettings(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                    || ((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                {
                    ((Node)_nodeMgrNodeList[i]).WriteMITSQSettings(pFileStream);
                }
            }
        }

        public void ReadMITSQSettings(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                    || ((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                {
                    ((Node)_nodeMgrNodeList[i]).ReadMITSQSettings(pFileStream);
                }
            }
        }

        /// <summary>
        /// Every GSM node gets both bytes through the setters.
        /// </summary>
        public void SetGSMDriverSettings(byte addr1, byte addr2)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.GSM_OMRON)
                {
                    ((Node)_nodeMgrNodeList[i]).SetSpecialPLCData1(addr1);
                    ((Node)_nodeMgrNodeList[i]).SetSpecialPLCData2(addr2);
                }
            }
        }

        /// <summary>
        /// The ref structure is used in and out, as in GetMITSQSettings, keyed on port and node
        /// address.
        /// </summary>
        public void GetUSSDriverSettings(ref CommonConstants.USSDriverInfo objUSSSettings)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == objUSSSettings._btPort)
                    {
                        if (((Node)_nodeMgrNodeList[i]).NodeAddress == objUSSSettings._btNodeAddress)
                        {
                            ((Node)_nodeMgrNodeList[i]).GetUSSDriverSettings(ref objUSSSettings);
                            break;
                        }
                    }
                }
            }
        }

        public void SetUSSDriverSettings(CommonConstants.USSDriverInfo objUSSSettings)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == objUSSSettings._btPort)
                    {
                        if (((Node)_nodeMgrNodeList[i]).NodeAddress == objUSSSettings._btNodeAddress)
                        {
                            ((Node)_nodeMgrNodeList[i]).SetUSSDriverSettings(objUSSSettings);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// List order pairs these writes with ReadUSSDriverSettings.
        /// </summary>
        public void WriteUSSDriverSettings(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                {
                    ((Node)_nodeMgrNodeList[i]).WriteUSSDriverSettings(pFileStream);
                }
            }
        }

        public void ReadUSSDriverSettings(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.SIEMENS_USS)
                {
                    ((Node)_nodeMgrNodeList[i]).ReadUSSDriverSettings(pFileStream);
                }
            }
        }

        public void ReadGSMSettings(FileStream pFileStream)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.GSM_OMRON)
                {
                    ((Node)_nodeMgrNodeList[i]).ReadGSMSettings(pFileStream);
                }
            }
        }

        /// <summary>
        /// 7 bytes per Mitsubishi Q node, matching the five settings fields read from XML.
        /// </summary>
        public int GetBytes_MITSQSettings()
        {
            // Example: three MITSQ nodes give 21 bytes.
            int iRet = 0;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71E
                    || ((Node)_nodeMgrNodeList[i]).PLCCode == (byte)PLCCode.MITSUBISHI_QJ71C24N)
                {
                    iRet += 7;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Checks a tag-copy action between ports against ModelInformation.xml. Each branch walks
        /// the source port's nodes and returns false on the first node whose code is not the
        /// destination port's protocol. Otherwise it looks up an LH7A400PLC row by a node name or
        /// protocol. Branches that read column 12 return true when the summed node counts exceed
        /// it.
        /// </summary>
        public bool IsSameProtocolExceedConvertModel(string strCopySourceFrom)
        {
            List<CommonConstants.NodeInfo> lstPortInfo_1 = new List<CommonConstants.NodeInfo>();

            List<CommonConstants.NodeInfo> lstPortInfo_2 = new List<CommonConstants.NodeInfo>();

            List<CommonConstants.NodeInfo> lstPortInfo_3 = new List<CommonConstants.NodeInfo>();

            CommonConstants.NodeInfo objNodeInfo;
            DataSet objDS = new DataSet();
            objDS.Tables.Clear();
            // The model file is read from the current directory on every call.
            objDS.ReadXml(Directory.GetCurrentDirectory() + "\\ModelInformation.xml");
            int iTotalNode;
            iTotalNode = GetTotalNumberOfNodes();

            CommonConstants.NodeInfo objtemp;

            DataRow[] foRows;
            if (strCopySourceFrom == Convert.ToString(PortActions.CopyCOM1TagtoCOM2Tag))
            {
                lstPortInfo_1 = GetNodeInfoByComPort(Convert.ToByte(1));
                lstPortInfo_2 = GetNodeInfoByComPort(Convert.ToByte(2));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_1)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;

                    objNodeInfo._btPort = Convert.ToByte(2);

                    // The branches whose source is COM1 only run their checks when
                    // IsCOM1SupportedByDestinationModel is false. Otherwise the loop does nothing
                    // and the result is false.
                    if (!CommonConstants.IsCOM1SupportedByDestinationModel())
                    {
                        if (!IsSameProtocolOnPort(Convert.ToByte(2), objNodeInfo._btPLCCode))
                        {
                            return false;
                        }

                        // Doubling single quotes keeps the name inside the filter's quoted
                        // literal.
                        foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_2[0]._strName.Replace("'", "''") + "'");
                        if (foRows[0]["PLCName"].ToString() == lstPortInfo_2[0]._strName)
                            return true;
                    }


                }
            }

            else if (strCopySourceFrom == Convert.ToString(PortActions.CopyCOM1TagtoEthernetTag))
            {
                lstPortInfo_1 = GetNodeInfoByComPort(Convert.ToByte(1));
                lstPortInfo_3 = GetNodeInfoByComPort(Convert.ToByte(3));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_1)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;

                    objNodeInfo._btPort = Convert.ToByte(3);

                    if(!CommonConstants.IsCOM1SupportedByDestinationModel())
                    {
                        if (!IsSameProtocolOnPort(Convert.ToByte(3), objNodeInfo._btPLCCode))
                        {
                            return false;
                        }

                        foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_1[0]._strName.Replace("'", "''") + "'");
                        if (foRows[0]["PLCName"].ToString() == lstPortInfo_1[0]._strName)
                            return true;
                    }

                }
            }

            else if (strCopySourceFrom == Convert.ToString(PortActions.CopyCOM2TagtoCOM1Tag))
            {
                lstPortInfo_1 = GetNodeInfoByComPort(Convert.ToByte(1));
                lstPortInfo_2 = GetNodeInfoByComPort(Convert.ToByte(2));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_2)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;
                    objNodeInfo._btPort = Convert.ToByte(1);

                    if (!IsSameProtocolOnPort(Convert.ToByte(1), objNodeInfo._btPLCCode))
                    {
                        return false;
                    }

                    // Column 0 of the row must equal the protocol text, and column 12 is read as
                    // the node limit.
                    foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_2[0]._strProtocol.Replace("'", "''") + "'");
                    if (foRows[0].ItemArray[0].ToString() == lstPortInfo_2[0]._strProtocol)
                        if (lstPortInfo_1.Count + lstPortInfo_2.Count > Convert.ToInt32(foRows[0].ItemArray[12]))
                            return true;

                }
            }

            else if (strCopySourceFrom == Convert.ToString(PortActions.CopyCOM2TagtoEthernetTag))
            {
                lstPortInfo_2 = GetNodeInfoByComPort(Convert.ToByte(2));
                lstPortInfo_3 = GetNodeInfoByComPort(Convert.ToByte(3));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_2)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;
                    objNodeInfo._btPort = Convert.ToByte(3);

                    if (!IsSameProtocolOnPort(Convert.ToByte(3), objNodeInfo._btPLCCode))
                    {
                        return false;
                    }

                    foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_2[0]._strName.Replace("'", "''") + "'");
                    if (foRows.Length > 0)
                        if (foRows[0].ItemArray[0].ToString() == lstPortInfo_2[0]._strName)
                            if (lstPortInfo_1.Count + lstPortInfo_2.Count > Convert.ToInt32(foRows[0].ItemArray[12]))
                                return true;

                }
            }

            else if (strCopySourceFrom == Convert.ToString(PortActions.CopyEthernetTagtoCOM1Tag))
            {
                lstPortInfo_3 = GetNodeInfoByComPort(Convert.ToByte(3));
                lstPortInfo_1 = GetNodeInfoByComPort(Convert.ToByte(1));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_3)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;
                    objNodeInfo._btPort = Convert.ToByte(1);

                    if (!IsSameProtocolOnPort(Convert.ToByte(1), objNodeInfo._btPLCCode))
                    {
                        return false;
                    }

                    foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_3[0]._strName.Replace("'", "''") + "'");
                    if (foRows[0].ItemArray[0].ToString() == lstPortInfo_3[0]._strName)
                        if (lstPortInfo_1.Count + lstPortInfo_2.Count > Convert.ToInt32(foRows[0].ItemArray[12]))
                            return true;


                }
            }

            else if (strCopySourceFrom == Convert.ToString(PortActions.CopyEthernetTagtoCOM2Tag))
            {
                lstPortInfo_3 = GetNodeInfoByComPort(Convert.ToByte(3));
                lstPortInfo_1 = GetNodeInfoByComPort(Convert.ToByte(1));

                foreach (CommonConstants.NodeInfo objSorcePortinfo in lstPortInfo_3)
                {
                    objtemp = objSorcePortinfo;

                    objNodeInfo = new CommonConstants.NodeInfo();

                    objNodeInfo = objtemp;
                    objNodeInfo._btPort = Convert.ToByte(2);

                    if (!IsSameProtocolOnPort(Convert.ToByte(2), objNodeInfo._btPLCCode))
                    {
                        return false;
                    }

                    foRows = objDS.Tables["LH7A400PLC"].Select("PLCName='" + lstPortInfo_3[0]._strName.Replace("'", "''") + "'");
                    if (foRows[0].ItemArray[0].ToString() == lstPortInfo_3[0]._strName)
                        if (lstPortInfo_1.Count + lstPortInfo_2.Count > Convert.ToInt32(foRows[0].ItemArray[12]))
                            return true;


                }
            }

            return false;
        }

        /// <summary>
        /// Takes the node list of that port first and then deletes each node by name and port, so
        /// removing nodes does not disturb the loop.
        /// </summary>
        public void DeleteAllNodesOnPort(int Port)
        {
            List<CommonConstants.NodeInfo> lstNodeinfo = new List<CommonConstants.NodeInfo>();

            lstNodeinfo = GetNodeInfoByComPort(Convert.ToByte(Port));

            for (int k = 0; k < lstNodeinfo.Count; k++)
            {
                DeleteNode(lstNodeinfo[k]._strName, lstNodeinfo[k]._btPort);
            }
        }


        /// <summary>
        /// Moves every node with the PLC code to the new port.
        /// </summary>
        public void SetNodePort(int PlCCode, int newPort)
        {
            // Every node with the code is moved, on all ports. Panel slots are not changed here.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).PLCCode == PlCCode)
                {
                    ((Node)_nodeMgrNodeList[i]).SetNodePort(newPort);
                }
            }
        }

        /// <summary>
        /// The argument is a list index. The result is true only for code 138.
        /// </summary>
        public bool IsNodeLogixPLC(int iNodeNo)
        {
            if (((Node)_nodeMgrNodeList[iNodeNo]).PLCCode == 138)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds a gateway node from import data at a given address. It builds the node structure
        /// from the PLCInformation tables just like ImportNodeData.
        /// </summary>
        public void Gwy_AdddNode(CommonConstants.ImportNodeData pNodeData, int nodeAddress)
        {
            CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
            string strFileName = "";

            int btPlcModel = 0;

            byte bySpecialPlcData = 0;

            // Only the first PLCTypes row for the trimmed protocol is used. With none, the code
            // and the timing values stay 0.
            DataRow[] foRows = CommonConstants.PLCInformation.Tables["PLCTypes"].Select("PLCName='" + pNodeData._Protocol.Trim().Replace("'", "''") + "'");

            foreach (DataRow objRow in foRows)
            {
                strFileName = objRow["FileName"].ToString();
                objNode._btPLCCode = Convert.ToByte(objRow["PLCCode"]);
                objNode._btRetryCount = Convert.ToByte(objRow["RetryCount"]);
                objNode._usInterframeDelay = Convert.ToUInt16(objRow["InterFrameDelay"]);
                objNode._usResponseTime = Convert.ToUInt16(objRow["ResponseTime"]);
                bySpecialPlcData = Convert.ToByte(objRow["SpecialPLCData"]);
                break;
            }

            // A SpecialPLCData value of 1 in the row makes the node type 2. Any other value gives
            // type 1.
            if (bySpecialPlcData == 1)
                objNode._btType = 2;
            else
                objNode._btType = 1;

            // The port ID comes from the first PortData row with the exact port name. With none,
            // it stays 0.
            DataRow[] foPortRows = CommonConstants.PLCInformation.Tables["PortData"].Select("PortName = '" + pNodeData._Port.Replace("'", "''") + "'");

            foreach (System.Data.DataRow objRowPort in foPortRows)
            {
                objNode._btPort = Convert.ToByte(objRowPort["PortId"]);
                break;
            }

            // The serial defaults come from the PortPLCData row for this code and port. The filter
            // compares the numbers as quoted strings.
            DataRow[] foPortPlcRows = CommonConstants.PLCInformation.Tables["PortPLCData"].Select("PLCCode= '" + objNode._btPLCCode.ToString() + "' and " +
                "PortId= '" + objNode._btPort.ToString() + "'");

            foreach (System.Data.DataRow objRowPortPlc in foPortPlcRows)
            {
                objNode._btBaudRate = Convert.ToByte(objRowPortPlc["BaudRate"]);
                objNode._btParity = Convert.ToByte(objRowPortPlc["Parity"]);
                objNode._btDataBits = Convert.ToByte(objRowPortPlc["DataBit"]);
                objNode._btStopBits = Convert.ToByte(objRowPortPlc["StopBit"]);
                break;
            }

            DataSet ds = new DataSet();

            // With no file name, the model loop is skipped and the model number stays 0.
            if (!(strFileName == ""))
            {
                ds.ReadXml(strFileName);
 
                DataRow[] rowCollection = ds.Tables["ModelInformation"].Select();
                // The model number is the 1-based position of the matching model row. Without a
                // match it becomes the row count, and the register length of the last row is kept.
                foreach (DataRow row in rowCollection)
                {
                    btPlcModel++;
                    objNode._btRegLength = Convert.ToByte(row["RegisterLength"]);
                    if (pNodeData._Model == row["ModelName"].ToString())
                    {
                        break;
                    }
                }

            }
            if (btPlcModel == -1)
                btPlcModel = 0;
            objNode._btPLCModel = Convert.ToByte(btPlcModel);

            
            // The next free address on the port, one above the highest, is computed before the
            // caller's address is applied.
            objNode._usAddress = GetImportTagAddress(objNode._btPort);

            objNode._strModel = pNodeData._Model;
            objNode._strName = pNodeData._NodeName;
            objNode._strProtocol = pNodeData._Protocol;
            objNode._strPortName = pNodeData._Port;
            // Every gateway node gets the download-serial flag set to 1.
            objNode._dwnldSerialParams = 1;
            objNode._modbusSlaveID = Convert.ToByte(pNodeData._slaveID);
            // The caller's address replaces the automatically chosen one set above; a negative
            // one (the file gave none) keeps it.
            if (nodeAddress >= 0)
                objNode._usAddress = (ushort)nodeAddress;
            // For PLC code 9, special data 1 is 4, and the value 20 is split by RawSerialize into
            // special data 2 and 3.
            if(objNode._btPLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER)
            {
                byte[] addrs = new byte[2];
                addrs = CommonConstants.RawSerialize(20);
                objNode._btSpecialData1 = Convert.ToByte(4);
                objNode._btSpecialData2 = Convert.ToByte(addrs.GetValue(0));
                objNode._btSpecialData3 = Convert.ToByte(addrs.GetValue(1));
            }

            // The node is added through AddNode as a Prizm4 project, so all of AddNode's checks
            // apply. Its result is not returned.
            AddNode(ProjectType.Prizm4, objNode);
        }

        /// <summary>
        /// For each Modbus node (code 9, 90 or 132), finds the first tag on a node with the same
        /// port and address. It stores that tag's format in the low bits of special data 1 and the
        /// tag's numeric address in special data 2 and 3.
        /// </summary>
        public void SetModbus_NodeSpecial_PLCData()
        {
            // All tags of the selected project are fetched once and reused for every qualifying
            // node.
            List<CommonConstants.Prizm3TagStructure> lstTags_1 = ProjectTagInformation.GetAllTagInfoList(CommonConstants.SelectedProjectID);
            CommonConstants.Prizm3TagStructure objTag;

            int iTagPort = -1;
            int iNodeID = -1;
            int iTagAddress = 0;

            byte btFormat = 0;
            int iDTAddress = 0;
            string strStringTemp = "";
            byte btTemp1 = 0;
            byte btTemp2 = 0;
            byte btTemp3 = 0;
            byte btTemp4 = 0;

            for (int intNode = 0; intNode < _nodeMgrNodeList.Count; intNode++)
            {
                CommonConstants.NodeInfo objNodeInfo =
                    ((Node)_nodeMgrNodeList[intNode]).GetNodeInformation();

                if (objNodeInfo._btPLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER || objNodeInfo._btPLCCode == (byte)PLCCode.MODBUS_T1H || objNodeInfo._btPLCCode == (byte)PLCCode.MODBUS_TCP_CLIENT)
                {
                    for (int intTag = 0; intTag < lstTags_1.Count; intTag++)
                    {
                        objTag = lstTags_1[intTag];
                        
                        // The tag's owning node is looked up for each tag. It must have one of the
                        // same three codes and share the port and address.
                        iNodeID = ProjectTagInformation.GetNodeID
                            (CommonConstants.SelectedProjectID, lstTags_1[intTag]._TagTagID);
                        /* check for modbus unit as master and modbus tcp client */
                        if (iNodeID >= 0)
                        {
                            CommonConstants.NodeInfo objNode = GetNodeInformation(iNodeID);
                            if (objNode._btPLCCode == (byte)PLCCode.MODBUS_UNIT_AS_MASTER || objNode._btPLCCode == (byte)PLCCode.MODBUS_T1H || objNode._btPLCCode == (byte)PLCCode.MODBUS_TCP_CLIENT)
                            {
                                if (objNode._btPort == objNodeInfo._btPort)
                                {
                                    if (objNode._usAddress == objNodeInfo._usAddress)
                                    {
                                        // The prefixes "0", "1", "3" and "4" map to formats 1 to
                                        // 4. Any other prefix keeps the format left over from an
                                        // earlier tag.
                                        if (lstTags_1[intTag]._strPrefix == "0")
                                        {
                                            btFormat = 1;
                                        }
                                        else if (lstTags_1[intTag]._strPrefix == "1")
                                        {
                                            btFormat = 2;
                                        }
                                        else if (lstTags_1[intTag]._strPrefix == "3")
                                        {
                                            btFormat = 3;
                                        }
                                        else if (lstTags_1[intTag]._strPrefix == "4")
                                        {
                                            btFormat = 4;
                                        }
                                        strStringTemp = lstTags_1[intTag]._TagAddress;
                                        // The first character of the tag address is dropped before
                                        // parsing. For example, "D0010" gives 10.
                                        strStringTemp = strStringTemp.Remove(0, 1);

                                        // Convert.ToInt32 throws FormatException if the rest of
                                        // the address is not a plain number.
                                        iDTAddress = Convert.ToInt32(strStringTemp);

                                        // Keeps the high nibble of special data 1, which holds the
                                        // broadcast and force bits, and places the format in the
                                        // low bits.
                                        btTemp4 = Convert.ToByte(objNodeInfo._btSpecialData1 & 0xf0);
                                        btTemp1 = Convert.ToByte(btTemp4 | btFormat);
                                        // LOBYTE and HIBYTE give the two bytes that are stored as
                                        // special data 2 and 3.
                                        btTemp2 = CommonConstants.LOBYTE(iDTAddress);
                                        btTemp3 = CommonConstants.HIBYTE(iDTAddress);

                                        ((Node)_nodeMgrNodeList[intNode]).SetNodeSpecialPLCData(btTemp1, btTemp2, btTemp3);
                                        // Only the first matching tag is used for each node.
                                        break;
                                    }
                                }
                            }
                        }


                    }
                }
            }
        }

        public List<CommonConstants.NodeInfo> Copy_GetNodeList()
        {
            return GetNodeInformation();
        }

        /// <summary>
        /// True when a node has the same port, PLC code and address.
        /// </summary>
        public bool Paste_IsNodePresent(byte Port, byte PLC, int NodeAdress)
        {
            // The stored ushort is compared as an int, so a negative NodeAdress never matches.
            for (int k = 0; k < _nodeMgrNodeList.Count; k++)
            {
                if ((((Node)_nodeMgrNodeList[k]).Prizm3NodeInfoProp._btNodePort == Port) &&
                     (((Node)_nodeMgrNodeList[k]).Prizm3NodeInfoProp._btPLCCode == PLC) &&
                     (((Node)_nodeMgrNodeList[k]).Prizm3NodeInfoProp._usNodeAddress == NodeAdress))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region private methods
        /// <summary>
        /// True if the list already holds the same protocol and model, which is used to keep each
        /// pair once.
        /// </summary>
        private bool IsProtocolWithSameModel(List<CommonConstants.NodeInfo> plstProtocolInfo, CommonConstants.NodeInfo pNodeInfo)
        {
            foreach (CommonConstants.NodeInfo obj in plstProtocolInfo)
            {
                if (obj._strProtocol == pNodeInfo._strProtocol &&
                    obj._strModel == pNodeInfo._strModel)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the list entries with the port name and protocol of the node at list index
        /// iCount.
        /// </summary>
        private bool IsProtocolPresent(List<CommonConstants.NodeInfo> plstProtocolInfo, CommonConstants.NodeInfo pInfo, int iCount)
        {
            foreach (CommonConstants.NodeInfo obj in plstProtocolInfo)
            {
                if (obj._strPortName == ((Node)_nodeMgrNodeList[iCount]).Port &&
                    obj._strProtocol == ((Node)_nodeMgrNodeList[iCount]).Protocol)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Also checks the panel's COM2 slot. Convert.ToByte throws for addresses above 255.
        /// </summary>
        private bool IsNodeAddressPresent(ushort pusNodeAdd)
        {
            // A node with the address counts whatever its port.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd)
                    return true;

            if (_nodeMgrNodeList.Count != 0)
            {
                // The panel's special data 1 is checked after the scan over all ports.
                if (((Node)_nodeMgrNodeList[0]).Prizm3NodeInfoProp._btSpData1 == System.Convert.ToByte(pusNodeAdd))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Only ports one, two and three are checked, so any other port always returns false.
        /// </summary>
        private bool IsNodeAddressPresentOnSamePort(ushort pusNodeAdd, byte pPort)
        {
            // The for statement's body is the whole if chain, so the port test repeats for each
            // node. Only ports one, two and three can ever match.
            bool isPresent = false;
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                if (pPort == (byte)IOPort.PortOne)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd
                        && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPort)
                        isPresent = true;
                }
                else if (pPort == (byte)IOPort.PortTwo)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd
                        && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPort)
                        isPresent = true;
                }
                else if (pPort == (byte)IOPort.PortThree)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd
                        && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPort)
                        isPresent = true;
                }


            return isPresent;
        }

        /// <summary>
        /// The port is tested first, then the name and address. The first hit returns true.
        /// </summary>
        private bool IsNodeAddrPresentOnSamePortDifferentName(ushort pusNodeAdd,string pstrNodeName, byte pPort)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pPort)
                    if (((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrNodeName
                        && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd)
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Any port counts. Only the named node is excluded.
        /// </summary>
        private bool IsNodeAddressPresent(ushort pusNodeAdd, string pstrNodeName)
        {
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrNodeName
                    && ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Index 0, the panel, is checked against its own slot for the port: NodeAddress for port
        /// one, special data 1 for two, 2 for three, and 3 for COM4 and COM6. G9SP is exempt on
        /// port three. The remaining nodes are then checked by address and port, excluding the
        /// named node. The list must not be empty.
        /// </summary>
        public bool IsNodeAddressPresentOnSamePort(ushort pusNodeAdd, string pstrNodeName, byte pbtPort, byte pPLCCode)
        {
            int iCount;
            iCount = 0;
            if (pbtPort == (byte)IOPort.PortOne)
            {

                // On port one the panel's _usNodeAddress is compared. A matching address clashes
                // unless the request names the panel.
                if (((Node)_nodeMgrNodeList[iCount]).GetNodeName() != pstrNodeName
                    && ((Node)_nodeMgrNodeList[iCount]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd)
                    return true;
            }
            else if (pbtPort == (byte)IOPort.PortTwo)
            {
                if (((Node)_nodeMgrNodeList[iCount]).GetNodeName() != pstrNodeName
                    && ((Node)_nodeMgrNodeList[iCount]).Prizm3NodeInfoProp._btSpData1 == pusNodeAdd)
                    return true;
            }
            else if (pbtPort == (byte)IOPort.PortThree)
            {
                if (((Node)_nodeMgrNodeList[iCount]).GetNodeName() != pstrNodeName
                     && pPLCCode != (byte)PLCCode.G9SP_SAFETY_CONTROLLER && ((Node)_nodeMgrNodeList[iCount]).Prizm3NodeInfoProp._btSpData2 == pusNodeAdd)
                    return true;
            }
            else if (pbtPort == (byte)IOPort.COM4)
            {
                if (((Node)_nodeMgrNodeList[iCount]).GetNodeName() != pstrNodeName
                    && ((Node)_nodeMgrNodeList[iCount]).Prizm3NodeInfoProp._btSpData3 == pusNodeAdd)
                    return true;
            }
            else if (pbtPort == (byte)IOPort.COM6)
            {
                if (((Node)_nodeMgrNodeList[iCount]).GetNodeName() != pstrNodeName
                    && ((Node)_nodeMgrNodeList[iCount]).Prizm3NodeInfoProp._btSpData3 == pusNodeAdd)
                    return true;
            }
            // Starts at index 1: the panel was already checked through its slot, so its own port
            // and address are not compared again.
            for (int i = 1; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).GetNodeName() != pstrNodeName)
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress == pusNodeAdd)
                        if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                            return true;
            }

            return false;
        }

        /// <summary>
        /// Counts code-86 nodes on port one. FillNodeInformation stores the result in special data
        /// 1.
        /// </summary>
        private byte GetAnimaticsPlcNodeCountOnPort1()
        {
            byte btCount = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 86 &&
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)IOPort.PortOne)
                    btCount++;
            }
            return btCount;
        }

        private byte GetAnimaticsPlcNodeCountOnPort2()
        {

            byte btCount = 0;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 86 &&
                    ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == (byte)IOPort.PortTwo)
                    btCount++;
            }
            return btCount;
        }

        /// <summary>
        /// The first node found on the port decides, so only that node's code has to match. An
        /// empty port accepts any code.
        /// </summary>
        private bool IsSameProtocolOnPort(byte pbtPort, byte pbtPlcCode)
        {
            // Example: if the first node on port 2 has code 9, the check is true for 9 and false
            // for any other code.
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pbtPlcCode)
                        return true;
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// For the serial driver codes 116 and 191: true if the first node on the port has the same
        /// code. Other codes always return false.
        /// </summary>
        private bool IsSerialDriverPresentOnPort(byte pbtPort, byte pbtPlcCode)
        {
            if (pbtPlcCode == 116 || pbtPlcCode == 191)
            {
                for (int i = 0; i < _nodeMgrNodeList.Count; i++)
                {
                    if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort == pbtPort)
                    {
                        if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == pbtPlcCode)
                            return true;
                        else
                            return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This function return the port id with respect to portname.
        /// </summary>
        /// <param name="pstrPortName">portname</param>
        /// <returns>port id</returns>
        private byte GetPortIdFromPortName(string pstrPortName)
        {
            //Read from the appropriate DB based on HMI
            DataSet objPrizmModbusTable = new DataSet();
            objPrizmModbusTable.ReadXml("ModelInformation.xml");
            objPrizmModbusTable.Tables["PortData"].CaseSensitive = true;
            DataRow[] objRows = objPrizmModbusTable.Tables["PortData"].Select("PortName = '" + pstrPortName.Replace("'", "''") + "'");

            if (objRows.Length > 0)
            {
                // The first column of the first matching row is taken as the port ID.
                return Convert.ToByte(objRows[0].ItemArray.GetValue(0).ToString());
            }


            return 0;
        }

        /// <summary>
        /// This function return the plc code from DB.
        /// </summary>
        /// <param name="pstrProtocol">plcname</param>
        /// <returns>plc code</returns>
        private byte GetPlcCodeFromPLCName(string pstrProtocol)
        {
            //Read from the appropriate DB based on HMI
            DataSet objPrizmModbusTable = new DataSet();
            objPrizmModbusTable.ReadXml("ModelInformation.xml");
            objPrizmModbusTable.Tables["PLCTypes"].CaseSensitive = true;
            DataRow[] objRows = objPrizmModbusTable.Tables["PLCTypes"].Select("PLCName = '" + pstrProtocol.Replace("'", "''") + "'");

            if (objRows.Length > 0)
            {
                // The third column of the matching row is taken as the PLC code.
                return Convert.ToByte(objRows[0].ItemArray.GetValue(2));
            }



            return 0;
        }
        /// <summary>
        /// When several rows match, the last one wins. Returns an empty string when none matches.
        /// </summary>
        private string GetXMLFileName(string strTableName, string strSearchColName, string strCondColName, string strColValue)
        {
            //Read from the appropriate DB based on HMI
            DataSet objPrizmModbusTable = new DataSet();
            objPrizmModbusTable.ReadXml("ModelInformation.xml");
            string strRetVal="";
            objPrizmModbusTable.Tables[strTableName].CaseSensitive = true;
            // Single quotes in the condition value are doubled for the filter. The column names
            // are inserted as given.
            DataRow[] objRows = objPrizmModbusTable.Tables[strTableName].Select(strCondColName + "='" + strColValue.Replace("'", "''") + "'");
            foreach (DataRow objRow in objRows)
                strRetVal = objRow[strSearchColName].ToString();

            objPrizmModbusTable.Dispose();
            return strRetVal;
        }

        /// <summary>
        /// Builds a node structure from the import data, looks up the code, timing, serial defaults
        /// and model in PLCInformation, and adds it with AddNode. The address is the next free one
        /// on the port.
        /// </summary>
        private void ImportNodeData(CommonConstants.ImportNodeData pNodeData)
        {
            CommonConstants.NodeInfo objNode = new CommonConstants.NodeInfo();
            string strFileName = "";

            int btPlcModel = 0;

            byte bySpecialPlcData = 0;

            // The same lookups as Gwy_AdddNode, using the in-memory PLCInformation tables.
            DataRow[] foRows = CommonConstants.PLCInformation.Tables["PLCTypes"].Select("PLCName='" + pNodeData._Protocol.Trim().Replace("'", "''") + "'");

            foreach (DataRow objRow in foRows)
            {
                strFileName = objRow["FileName"].ToString();
                objNode._btPLCCode = Convert.ToByte(objRow["PLCCode"]);
                objNode._btRetryCount = Convert.ToByte(objRow["RetryCount"]);
                objNode._usInterframeDelay = Convert.ToUInt16(objRow["InterFrameDelay"]);
                objNode._usResponseTime = Convert.ToUInt16(objRow["ResponseTime"]);
                bySpecialPlcData = Convert.ToByte(objRow["SpecialPLCData"]);
                break;
            }

            if (bySpecialPlcData == 1)
                objNode._btType = 2;
            else
                objNode._btType = 1;

            DataRow[] foPortRows = CommonConstants.PLCInformation.Tables["PortData"].Select("PortName = '" + pNodeData._Port.Replace("'", "''") + "'");

            foreach (System.Data.DataRow objRowPort in foPortRows)
            {
                objNode._btPort = Convert.ToByte(objRowPort["PortId"]);
                break;
            }

            DataRow[] foPortPlcRows = CommonConstants.PLCInformation.Tables["PortPLCData"].Select("PLCCode= '" + objNode._btPLCCode.ToString() + "' and " +
                "PortId= '" + objNode._btPort.ToString() + "'");

            foreach (System.Data.DataRow objRowPortPlc in foPortPlcRows)
            {
                objNode._btBaudRate = Convert.ToByte(objRowPortPlc["BaudRate"]);
                objNode._btParity = Convert.ToByte(objRowPortPlc["Parity"]);
                objNode._btDataBits = Convert.ToByte(objRowPortPlc["DataBit"]);
                objNode._btStopBits = Convert.ToByte(objRowPortPlc["StopBit"]);
                break;
            }

            DataSet ds = new DataSet();

            if (!(strFileName == ""))
            {
                ds.ReadXml(strFileName);

                DataRow[] rowCollection = ds.Tables["ModelInformation"].Select();
                foreach (DataRow row in rowCollection)
                {
                    btPlcModel++;
                    objNode._btRegLength = Convert.ToByte(row["RegisterLength"]);
                    if (pNodeData._Model == row["ModelName"].ToString())
                    {
                        break;
                    }
                }
            }

            if (btPlcModel == -1)
                btPlcModel = 0;

            objNode._btPLCModel = Convert.ToByte(btPlcModel);
            // There is no caller address here, so the next free address on the port is always
            // used.
            objNode._usAddress = GetImportTagAddress(objNode._btPort);

            objNode._strModel = pNodeData._Model;
            objNode._strName = pNodeData._NodeName;
            objNode._strProtocol = pNodeData._Protocol;
            objNode._strPortName = pNodeData._Port;
            // The import data also sets the Modbus block size and clears the multi-read flag.
            objNode._modbusSlaveID = Convert.ToByte(pNodeData._slaveID);
            objNode._dwnldSerialParams = Convert.ToByte(1);
            objNode._btModbusBlkSz = Convert.ToByte(pNodeData._ModbusBlkSz);
            objNode._btModbus_MRead = 0;
            AddNode(ProjectType.Prizm4, objNode);
        }

        /// <summary>
        /// Next address = highest address on the port + 1, counting the panel's slot for ports 1 to
        /// 3. For example, addresses 1 and 3 with a panel slot of 0 give 4. If no panel node has
        /// code 0, a default Node stands in for it.
        /// </summary>
        private ushort GetImportTagAddress(byte pPort)
        {
            List<ushort> lstTagAddress = new List<ushort>();

            Node oNode = new Node();
            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                // The last node with code 0 becomes the panel reference. Without one, the default
                // Node's values are used instead.
                if (((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btPLCCode == 0)
                    oNode = (Node)_nodeMgrNodeList[i];

                if (pPort == ((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._btNodePort)
                    lstTagAddress.Add(((Node)_nodeMgrNodeList[i]).Prizm3NodeInfoProp._usNodeAddress);
            }
            if (pPort == Convert.ToByte(1))
            {
                lstTagAddress.Add(oNode.Prizm3NodeInfoProp._usNodeAddress);
            }
            else if (pPort == Convert.ToByte(2))
            {
                lstTagAddress.Add((ushort)oNode.SpecialPLCData1);
            }
            else if (pPort == Convert.ToByte(3))
                lstTagAddress.Add((ushort)oNode.SpecialPLCData2);

            // Sorting puts the highest address last, so that element plus one is the next free
            // address.
            lstTagAddress.Sort();

            // An empty list gives 1. For ports 1 to 3 the panel slot keeps the list from being
            // empty.
            if(lstTagAddress.Count > 0)
                return Convert.ToUInt16(Convert.ToInt32(lstTagAddress[lstTagAddress.Count - 1]) + 1);
            else
                return Convert.ToUInt16(1);
        }
        #endregion VCNode Util functions

        #region Properties
        /// <summary>
        /// Set by every change in this class. Nothing here clears it.
        /// </summary>
        public bool DirtyFlag
        {
            get
            {
                return _nodeMgrDirtyFlag;
            }
            set
            {
                _nodeMgrDirtyFlag = value;
            }
        }

        public bool BroadcastCheckCom1
        {
            get
            {
                return _nodeMgrblBroadcastCheckCom1;
            }
            set
            {
                _nodeMgrblBroadcastCheckCom1 = value;
            }
        }

        public bool BroadcastCheckCom2
        {
            get
            {
                return _nodeMgrblBroadcastCheckCom2;
            }
            set
            {
                _nodeMgrblBroadcastCheckCom2 = value;
            }
        }

        public bool ForceCommandCheckCom1
        {
            get
            {
                return _nodeMgrblForceCommandCheckCom1;
            }
            set
            {
                _nodeMgrblForceCommandCheckCom1 = value;
            }
        }

        public bool ForceCommandCheckCom2
        {
            get
            {
                return _nodeMgrblForceCommandCheckCom2;
            }
            set
            {
                _nodeMgrblForceCommandCheckCom2 = value;
            }
        }
        #endregion

        #region Modified Node manager Functions
        /// <summary>
        /// Returns the block size of the first range entry matching the tag's prefix, suffix and
        /// register number. A tag with register number 0 matches on prefix and suffix alone.
        /// Otherwise the result is 1.
        /// </summary>
        public int GetPLCRangeInfo_BlockSize(int pNodeID, CommonConstants.Prizm3TagStructure pTag)
        {
            // iRetVal is the fallback when the ID is missing or no range entry matches.
            List<CommonConstants.PLCRangeInfo> objTempList = new List<CommonConstants.PLCRangeInfo>();
            CommonConstants.PLCRangeInfo objPLCRangeInfo = new CommonConstants.PLCRangeInfo();
            int iRetVal = 1;

            for (int i = 0; i < _nodeMgrNodeList.Count; i++)
            {
                if (((Node)_nodeMgrNodeList[i]).NodeID == pNodeID)
                {
                    objTempList = ((Node)_nodeMgrNodeList[i]).NodePlcRangeInfo;
                    // Entries are checked in order, and the first match wins.
                    for (int k = 0; k < objTempList.Count; k++)
                    {
                        if (objTempList[k]._Prefix == pTag._strPrefix && objTempList[k]._Suffix == pTag._strSuffix
                            && objTempList[k]._RegNo == pTag._RegNo)
                        {
                            objPLCRangeInfo = objTempList[k];
                            return objPLCRangeInfo._BlockSize;
                        }

                        else if (pTag._RegNo == 0 && objTempList[k]._Prefix == pTag._strPrefix && objTempList[k]._Suffix == pTag._strSuffix)
                        {
                            objPLCRangeInfo = objTempList[k];
                            return objPLCRangeInfo._BlockSize;
                        }


                    }
                    // The search stops at the first node with the ID, even if none of its entries
                    // matched.
                    break;
                }
            }
            return iRetVal;
        }
        #endregion
    }
}
