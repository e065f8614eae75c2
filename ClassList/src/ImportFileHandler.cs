/*
 * Reads and writes the comma-separated file that carries nodes and tags between projects. The
 * import constructor scans the file for the node and tag section markers, checks the header lines
 * and keeps one FileStream open. GetNodeInformation and the GetTagInformation variants then each
 * seek to a saved byte offset, read one row, parse it into a CommonConstants record and save the
 * new offset. Node reading can rewrite slave rows through caller-supplied event handlers, and the
 * resulting status, Count, OrigianlName and CommonConstants flags then steer how later tag rows
 * are renamed and remapped. The export constructor instead writes header, node and tag sections,
 * and a group of splice methods inserts new rows into an existing file through a temporary file.
 * Problems go to a log file prefixed with a running row number, and CloseTheFiles releases the
 * stream, the log writer and the lookup DataSets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;


namespace ClassList
{
    // ========================================================
    //	Classname: ImportFileHandler
    //
    //	Description:
    //              Reads tag and node information from .csv file.
    // =========================================================

    class ImportFileHandler
    {
        #region Constructors
        /// <summary>
        /// Prepares a reading session. The steps run in a fixed order: the encoding flag is set
        /// before the scan that uses it, the log writer is created before the header check that
        /// writes into it, and the long-lived stream is opened only after the scan and the header
        /// check have closed their own handles on the same file. Any exception here, such as a
        /// missing import file or lookup XML, leaves the object unconstructed.
        /// </summary>
        public ImportFileHandler(CommonConstants.ImportTagInfo objImportTagInfo)
        {
            // Running row counter used as the prefix of every log line; a header problem found
            // below is logged with the value 1.
            _importFileHCurrLineNumber = 1;
            _importFileHImportTagInfo = objImportTagInfo;
            // Must be assigned before ReadFile runs, because SetNodeTagStartPointers decodes each
            // line with this ASCII or UTF-16 flag.
            _importFileHblAscii = objImportTagInfo._IsAscii;
            // Scans the whole file once to record where the node and tag sections start and how
            // many data rows each holds; it also sets the resume offset to the first node row,
            // which is where the first GetNodeInformation call begins.
            ReadFile(objImportTagInfo._ImportFileName);
            // append is false, so every import replaces the previous log file rather than adding
            // to it.
            _importFileHErrWr = new StreamWriter(CommonConstants.strImportLogFileName, false);
            // ReadHeader opens and closes its own StreamReader, so the file is not held open when
            // the session stream is created on the next line.
            WriteFileHeaderErrors(ReadHeader(objImportTagInfo._ImportFileName, objImportTagInfo._IsAscii));
            // The single stream used by every row reader for the rest of the session; each reader
            // seeks it to _importFileHCurrPointerPos before reading, so the stream's own position
            // between calls does not matter.
            _importFileHFStream = new FileStream(objImportTagInfo._ImportFileName, FileMode.Open);
            // Holds the model table that IsModelSupport queries.
            dsReadPLCFile = new DataSet();

            //fill connection string properties
            if(CommonConstants.g_Support_IEC_Ladder)
                strPLCFileName = "FlexiLogics_IEC.xml";
            else
                strPLCFileName = "FlexiLogics.xml";

            // The file name carries no folder, so ReadXml resolves it against the process's
            // current working directory; which of the two files is loaded follows
            // g_Support_IEC_Ladder as it stands at construction time.
            dsReadPLCFile.ReadXml(strPLCFileName);


            // Holds the LH7A400PLC table that the three protocol lookup methods query.
            dsReadModelInfoFile = new DataSet();
            strModelInfoFileName = "ModelInformation.xml";
            // Also a bare file name, resolved against the current working directory like the PLC
            // file above.
            dsReadModelInfoFile.ReadXml(strModelInfoFileName);
           
        }

        /// <summary>
        /// Prepares a writing session for the export file named in the export settings; nothing is
        /// read from that file here.
        /// </summary>
        public ImportFileHandler(CommonConstants.ExportTagInfo objExportTagInfo)
        {
            // Kept for the whole session: its column indexes drive GetTagColValue and
            // GetNodeColValue, and its _Ascii flag picks the encoding of every byte written.
            _importFileHExportTagInfo = objExportTagInfo;
            // With _OverWrite false no stream is opened here; StoretagsInTemporaryFile later opens
            // the existing file for reading and writing, after FindNodeAndTagStartAdd has measured
            // it.
            if (_importFileHExportTagInfo._OverWrite)
                _importFileHFStream = new FileStream(objExportTagInfo._FileName, FileMode.Create, FileAccess.ReadWrite);
            // The single-argument StreamWriter overwrites any existing export log instead of
            // appending.
            _importFileHErrWr = new StreamWriter(CommonConstants.strExportLogFileName);

            dsReadPLCFile = new DataSet();

            //fill connection string properties
            if (CommonConstants.g_Support_IEC_Ladder)
                strPLCFileName = "FlexiLogics_IEC.xml";
            else
                strPLCFileName = "FlexiLogics.xml";

            // The same lookup files as the import constructor, loaded from the current working
            // directory, so IsModelSupport and the protocol lookups work in both modes.
            dsReadPLCFile.ReadXml(strPLCFileName);

            dsReadModelInfoFile = new DataSet();

            //fill connection string properties
            strModelInfoFileName = "ModelInformation.xml";
            // A missing or unreadable model information file throws here, after the log writer has
            // already been created.
            dsReadModelInfoFile.ReadXml(strModelInfoFileName);
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Has an empty body, so nothing releases the stream or the log writer when the object is
        /// collected; CloseTheFiles is the only member here that closes them.
        /// </summary>
        ~ImportFileHandler() 
        { 
        }
        #endregion

        #region NodeInformation

        /// <summary>
        /// Reads the next node row from the saved offset and returns it as ImportNodeData.
        /// _NodeError stays NO_ERROR for a plain row, becomes WRONG_NODE_INFORMATION at the first
        /// missing or out-of-range required cell, or becomes 10 when a slave row has been remapped
        /// through the event handlers. The handler events must be subscribed before a slave row
        /// reaches them, because raising an event with no subscriber throws NullReferenceException.
        /// </summary>
        public CommonConstants.ImportNodeData GetNodeInformation()
        {
            string strlReadLine = "";
            string[] strlNodeColumns,strNewArray;
            // set the delimiter as comma
            char[] delimiteChar = {','};
            CommonConstants.ImportNodeData objImportNodeData = new CommonConstants.ImportNodeData();

            //initialise the node information
            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.NO_ERROR);

            // Name of the current product; node rows of kind Device get their name cell replaced
            // with it below.
            _productName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);           

            // Resumes where the previous row read ended, independent of where any earlier read
            // left the stream.
            _importFileHFStream.Seek(_importFileHCurrPointerPos, SeekOrigin.Begin);
            // Skips blank results; ReadLine returns an empty string for the line feed that follows
            // each carriage return, so one blank result between rows is normal.
            while (strlReadLine.Trim() == "")
                strlReadLine = ReadLine(_importFileHFStream, _importFileHblAscii);

            if (strlReadLine.Trim() != "")
            {
                // A plain split on commas with no quote handling, so a quoted cell that contains a
                // comma is cut into two cells.
                strlNodeColumns = strlReadLine.Split(delimiteChar);
                // Compacts the row: non-empty cells move to the front in order and the tail stays
                // null, while Length stays the raw cell count. The length tests below therefore
                // count empty cells too. Example: "1,,A,B" becomes ["1","A","B",null] with Length
                // 4.
                strNewArray = new string[strlNodeColumns.Length];
                int count = 0;
                for (int cnt = 0; cnt < strlNodeColumns.Length; cnt++)
                {
                    // Cells that are only whitespace are dropped as well; kept cells are stored
                    // untrimmed.
                    if (strlNodeColumns[cnt].Trim() != "")
                    {
                        strNewArray[count] = strlNodeColumns[cnt];
                        count++;
                    }
                }
                // Length is the raw split count, which is at least one for any line, so this
                // branch runs for every non-blank row.
                if (strNewArray.Length > 0)
                {
                    // OrigianlName is captured from the first row read in this instance and kept
                    // for all later rows; it is the base of every generated slave node name.
                    if (OrigianlName == null || OrigianlName == "")
                    {
                        // Index 0 holds the leading row number in files written by
                        // WriteNodeInformation, so index 1 is the first real value.
                        OrigianlName = strNewArray[1];
                    }
                    // A row whose fifth compacted cell is "Device" gets the current product's name
                    // in place of the one it was exported with; OrigianlName above keeps the name
                    // as read.
                    if ((strNewArray[1] != _productName) && (strNewArray[4] == "Device"))
                    {
                        strNewArray[1] = _productName;
                    }
                    strlNodeColumns = strNewArray;
                    #region Node Name
                    // Every configured column index gets +1 to step over the row number at index
                    // 0. A null cell means compaction left the row too short; the method then
                    // returns at once with WRONG_NODE_INFORMATION, and because the offset update
                    // at the end is skipped, a following call reads this same row again.
                    if (strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1] != null && strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1] != "")
                        objImportNodeData._NodeName = strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1];
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    } 
                    #endregion

                    #region Protocol
                    // The protocol text is kept exactly as written, because the remapping stage
                    // below compares it with fixed protocol names including spacing and case.
                    if (strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1] != "")
                        objImportNodeData._Protocol = strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1];
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Model
                    // A model cell is required for every node row, not only for slave rows.
                    if (strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1] != "")
                    {
                        objImportNodeData._Model = strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1];
                        // This CommonConstants flag is read later by the non-IEC Modbus RTU branch
                        // and by GetTagInformation; each node row sets it, so it always reflects
                        // the most recent node read.
                        if (objImportNodeData._Model == "MODBUS Slave (Ev3)")
                        {
                            CommonConstants._isModbusSlave_Ev3defined = true;
                        }
                        else 
                        {
                            CommonConstants._isModbusSlave_Ev3defined = false;
                        }
                    }
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Port
                    // Trimmed, unlike the other cells, because the port is compared with exact
                    // literals such as "COM1", "COM2" and "Ethernet" below.
                    if (strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1] != "")
                        objImportNodeData._Port = strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1].Trim();
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Modbus Slave ID
                    // Accepts 0 to 255 inclusive, so "255" passes and "256" returns
                    // WRONG_NODE_INFORMATION. A cell that is not a number makes Convert.ToInt32
                    // throw FormatException out of this method instead of setting the error code.
                    if (strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1] != "" &&
                        (Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1]) >= 0 && Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1]) <= 255))
                        objImportNodeData._slaveID = Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1].Trim());
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Modbus Blk Size
                    // A raw row of more than six cells carries the block-size column; shorter rows
                    // leave _ModbusBlkSz at its default.
                    if (strlNodeColumns.Length > 6)
                    {
                        // Same 0 to 255 range and the same FormatException behaviour for
                        // non-numeric text as the slave ID.
                        if (strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1] != "" &&
                        (Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1]) >= 0 && Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1]) <= 255))
                            objImportNodeData._ModbusBlkSz = Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1].Trim());
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion

                    #region Node Address
                    // Taken as is once the raw row has more than 12 cells; the value may be null
                    // if compaction left fewer non-empty cells than that index.
                    if (strlNodeColumns.Length > 12)
                        objImportNodeData._NodeAddress = strlNodeColumns[_importFileHImportTagInfo._NodeAddress + 1];
                    #endregion
                }
                // Counts rows consumed rather than physical lines; skipped blank lines do not
                // advance it. Log lines written after this point carry the new value.
                _importFileHCurrLineNumber++;
            }

            // Saved after the row so that the next node or tag read resumes just past it.
            _importFileHCurrPointerPos = _importFileHFStream.Position;

            // Second stage: for slave protocols on a real port, the caller's handlers decide
            // whether the row becomes a generated slave node, and its name, port, model and
            // protocol are then rewritten. In IEC mode only the two Modbus slave protocols are
            // considered; other protocols return as parsed.
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // Exact match on the protocol text read from the row.
                if (objImportNodeData._Protocol == "Modbus RTU ( Unit as Slave )")
                {
                    // Ports written as "device" in any letter case are left as read.
                    if (objImportNodeData._Port.ToLower() != "device")
                    {
                        DataRow[] dr = null;
                        string protocolname = "";
                        int PLCCodeint = 0;
                        int productID = CommonConstants.ProductDataInfo.iProductID;
                        // Looks up the Modbus master code padded to two digits. If several rows
                        // match, the loop keeps the last row's protocol name (item 0) and code
                        // (item 2); with no match protocolname stays empty and the code stays 0.
                        DataRow[] drNames = GetProtocolNameFromPLCCodeModbus(PLCCode.MODBUS_UNIT_AS_MASTER, ref dr);
                        if (drNames.Length > 0)
                        {
                            foreach (DataRow tempRow in drNames)
                            {
                                protocolname = tempRow[0].ToString();
                                PLCCodeint = Convert.ToInt32(tempRow[2].ToString());
                            }
                        }

                        // IsPLCSupported decides from product, code and port; rows that fail this
                        // test return unchanged with NO_ERROR.
                        if (CommonConstants.IsPLCSupported(productID, PLCCodeint, objImportNodeData._Port))
                        {
                            // These upper-case literals are the forms GetNodePortName writes for
                            // ports 1 and 2 on export.
                            if (objImportNodeData._Port == "COM1" || objImportNodeData._Port == "COM2")
                            {
                                // Skipped while this shared flag is set; the flag is cleared at
                                // the end of the method once status becomes -1.
                                if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                                {
                                    if (objImportNodeData._Port == "COM1")
                                    {
                                        // Clears both port flags and then raises only the one for
                                        // this row; GetTagInformation_IEC reads these flags to
                                        // choose which mapping address a tag uses.
                                        CommonConstants._scrCom1 = false;
                                        CommonConstants._scrCom2 = false;
                                        objImportNodeData._Port = CoreConstStrings.strCom1;
                                        CommonConstants._scrCom1 = true;
                                    }
                                    else
                                    {
                                        CommonConstants._scrCom1 = false;
                                        CommonConstants._scrCom2 = false;
                                        objImportNodeData._Port = CoreConstStrings.strCom2;
                                        CommonConstants._scrCom2 = true;
                                    }
                                    // status -1 is a stop value: once a handler has returned it,
                                    // the handler is not called again in this instance, and since
                                    // -1 is not positive the row then passes through unchanged.
                                    if (!(status == -1))
                                    {
                                        status = _importModbusSlaveTagAtCom1Com2(objImportNodeData._Port);
                                    }
                                    // Codes used here: 1 and 3 move the node to COM1, 2 and 4 to
                                    // COM2; 1 and 2 give the "16 words" model, 3 and 4 give "1
                                    // word". Any other positive code keeps the read port, gets
                                    // OrigianlName as its name, and still receives the looked-up
                                    // protocol and the 10 code.
                                    if (status > 0)
                                    {
                                        objImportNodeData._NodeName = OrigianlName;
                                        if ((status == 1) || (status == 3))
                                        {
                                            objImportNodeData._Port = CoreConstStrings.strCom1;
                                            // port becomes 1 only if CoreConstStrings.strCom1
                                            // equals "Com1"; otherwise it keeps the value from an
                                            // earlier row.
                                            if (objImportNodeData._Port == "Com1")
                                                port = Convert.ToByte(1);
                                            // The handler may update Count through ref, and the
                                            // name is formed the same way on both outcomes:
                                            // OrigianlName, the COM1 suffix, then Count + 1. With
                                            // Count 2 after the call the number appended is 3.
                                            if (_IsProtocolDefine(port, ref Count))
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                            }
                                            else
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                            }
                                            if (status == 1)
                                                objImportNodeData._Model = "16 words";
                                            else
                                                 objImportNodeData._Model = "1 word";
                                        }
                                        else if ((status == 2) || (status == 4))
                                        {
                                            // Mirrors the COM1 case with the COM2 port string,
                                            // port byte 2 and the COM2 suffix.
                                            objImportNodeData._Port = CoreConstStrings.strCom2;
                                            if (objImportNodeData._Port == "Com2")
                                                port = Convert.ToByte(2);
                                            if (_IsProtocolDefine(port, ref Count))
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                            }
                                            else
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                            }
                                            if (status == 2)
                                                objImportNodeData._Model = "16 words";
                                            else
                                                objImportNodeData._Model = "1 word";
                                        }
                                        // protocolname comes from the lookup above, so it replaces
                                        // the protocol text read from the row; it is empty when
                                        // the lookup matched no row.
                                        objImportNodeData._Protocol = protocolname;
                                        // 10 is set only on this path, after a positive handler
                                        // code, and is distinct from both NO_ERROR and
                                        // WRONG_NODE_INFORMATION.
                                        objImportNodeData._NodeError = 10;
                                    }
                                }
                            }
                            else
                            {
                                // Any supported port other than the two COM literals is handed to
                                // the Ethernet handler.
                                if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                                {
                                    if (objImportNodeData._Port == "Ethernet")
                                    {
                                        objImportNodeData._Port = CoreConstStrings.strEthernet;
                                    }
                                    if (!(status == -1))
                                    {
                                        // The handler receives the port as rewritten just above,
                                        // so "Ethernet" reaches it as the CoreConstStrings form.
                                        status = _importModbusSlaveTagAtEthernet(objImportNodeData._Port);
                                    }
                                    if (status > 0)
                                    {
                                        objImportNodeData._NodeName = OrigianlName;
                                        // Only code 5 renames the node and sets port byte 3; other
                                        // positive codes keep the port and take OrigianlName as
                                        // the node name.
                                        if (status == 5)
                                        {
                                            objImportNodeData._Port = CoreConstStrings.strEthernet;
                                            if (objImportNodeData._Port == "Ethernet")
                                                port = Convert.ToByte(3);
                                            if (_IsProtocolDefine(port, ref Count))
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                            }
                                            else
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                            }
                                        }
                                        // The model read from the row is kept on the Ethernet
                                        // path; only protocol and error code change.
                                        objImportNodeData._Protocol = protocolname;
                                        objImportNodeData._NodeError = 10;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (objImportNodeData._Protocol == "Modbus/TCP Server (Slave)")
                {
                    // Same "device" exclusion as the serial protocol branch.
                    if (objImportNodeData._Port.ToLower() != "device")
                    {
                        DataRow[] dr = null;
                        string protocolname = "";
                        // 132 is passed to the lookup as is; a matching row replaces it with the
                        // code from the row's third item.
                        int PLCCodeint = 132;
                        int productID = CommonConstants.ProductDataInfo.iProductID;
                        // Filters on the unpadded integer text, so only rows whose PLCCode is
                        // exactly "132" match.
                        DataRow[] drNames = GetEthernetProtocolNameFromPLCCodeModbusSlave(PLCCodeint, ref dr);
                        if (drNames.Length > 0)
                        {
                            foreach (DataRow tempRow in drNames)
                            {
                                protocolname = tempRow[0].ToString();
                                PLCCodeint = Convert.ToInt32(tempRow[2].ToString());
                            }
                        }

                        if (CommonConstants.IsPLCSupported(productID, PLCCodeint, objImportNodeData._Port))
                        {
                            // The TCP slave path is guarded by the same Modbus flag as the serial
                            // path.
                            if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                            {
                                if (objImportNodeData._Port == "Ethernet")
                                {
                                    objImportNodeData._Port = CoreConstStrings.strEthernet;
                                }
                                if (!(status == -1))
                                {
                                    status = _importModbusSlaveTagAtEthernet(objImportNodeData._Port);
                                }
                                if (status > 0)
                                {
                                    objImportNodeData._NodeName = OrigianlName;
                                    // Codes 6 and 7 rename the node with the Ethernet suffix and
                                    // set port byte 3.
                                    if ((status == 6)||(status == 7))
                                    {
                                        objImportNodeData._Port = CoreConstStrings.strEthernet;
                                        if (objImportNodeData._Port == "Ethernet")
                                            port = Convert.ToByte(3);
                                        if (_IsProtocolDefine(port, ref Count))
                                        {
                                            int i = Count;
                                            i++;
                                            objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                        }
                                        else
                                        {
                                            int i = Count;
                                            i++;
                                            objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                        }
                                    }
                                    // Any positive code other than 6, including 7 and codes
                                    // outside that pair, gives "MODBUS GENERIC".
                                    if (status == 6)
                                    {
                                        objImportNodeData._Model = "MODBUS";
                                    }
                                    else 
                                    {
                                        objImportNodeData._Model = "MODBUS GENERIC";
                                    }
                                    objImportNodeData._Protocol = protocolname;
                                    objImportNodeData._NodeError = 10;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without IEC mode, four slave-driver protocol names are remapped in addition to
                // the two Modbus slave protocols; each is an exact, case-sensitive match.
                if ((objImportNodeData._Protocol == "FlexiLogics Slave Driver") || (objImportNodeData._Protocol == "Toshiba V200/OIS PLUS Slave Driver") || (objImportNodeData._Protocol == "HMC/PLC Slave Driver") || (objImportNodeData._Protocol == "Compact Serie PLC Slave Driver"))
                {
                    // Rows on the "device" port keep all their read values.
                    if (objImportNodeData._Port.ToLower() != "device")
                    {
                        // To retrieve the data row from the xml file to get modelname PLC code, protocolname, PLC name, max driver,blksz and max variable

                        // Check model is supported by this product or not
                        if (IsModelSupport(OrigianlName))
                        {
                            //initialise all the parameters
                            DataRow[] dr = null;
                            string protocolname = "";
                            int PLCCodeint = 0;
                            int productID = CommonConstants.ProductDataInfo.iProductID;
                            // Uses the unpadded byte value of the code, unlike the Modbus lookup
                            // which pads to two digits.
                            DataRow[] drNames = GetProtocolNameFromPLCCode(PLCCode.FLEXILOGICS, ref dr);
                            if (drNames.Length > 0)
                            {
                                //get the data row for flexi logics
                                foreach (DataRow tempRow in drNames)
                                {
                                    protocolname = tempRow[0].ToString();
                                    // As in the other lookups, the last matching row wins.
                                    PLCCodeint = Convert.ToInt32(tempRow[2].ToString());
                                }
                            }


                            // Check to see if the model is supported by the product
                            if (CommonConstants.IsPLCSupported(productID, PLCCodeint, objImportNodeData._Port))
                            {
                                if (objImportNodeData._Port == "COM1" || objImportNodeData._Port == "COM2")
                                {
                                    // This path has its own shared flag,
                                    // _importInternelTagsCom1Com2, separate from the Modbus one.
                                    if (!CommonConstants._importInternelTagsCom1Com2)
                                    {
                                        if (objImportNodeData._Port == "COM1")
                                        {
                                            CommonConstants._scrCom1 = false;
                                            CommonConstants._scrCom2 = false;
                                            objImportNodeData._Port = CoreConstStrings.strCom1;
                                            CommonConstants._scrCom1 = true;
                                        }
                                        else
                                        {
                                            CommonConstants._scrCom1 = false;
                                            CommonConstants._scrCom2 = false;
                                            objImportNodeData._Port = CoreConstStrings.strCom2;
                                            CommonConstants._scrCom2 = true;
                                        }
                                        if (!(status == -1))
                                        {
                                            // Uses the slave-driver handler rather than the Modbus
                                            // one; both return the same kind of status code.
                                            status = _importSlaveTagAtCom1Com2(objImportNodeData._Port);
                                        }
                                        if (status > 0)
                                        {
                                            objImportNodeData._NodeName = OrigianlName;
                                            // Only codes 1 and 2 rename the node here; 3 and 4 are
                                            // not treated as serial codes on this path.
                                            if (status == 1)
                                            {
                                                objImportNodeData._Port = CoreConstStrings.strCom1;
                                                if (objImportNodeData._Port == "Com1")
                                                    port = Convert.ToByte(1);
                                                if (_IsProtocolDefine(port, ref Count))
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                                }
                                                else
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                                }
                                            }
                                            else if (status == 2)
                                            {
                                                objImportNodeData._Port = CoreConstStrings.strCom2;
                                                if (objImportNodeData._Port == "Com2")
                                                    port = Convert.ToByte(2);
                                                if (_IsProtocolDefine(port, ref Count))
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                                }
                                                else
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                                }
                                            }
                                            // Protocol, error code and model are set for every
                                            // positive code, including codes that did not rename
                                            // the node.
                                            objImportNodeData._Protocol = protocolname;
                                            objImportNodeData._NodeError = 10;
                                            // The model becomes the first row's name, replacing
                                            // the model read from this row.
                                            objImportNodeData._Model = OrigianlName;
                                        }
                                    }
                                }
                                else
                                {
                                    if (!CommonConstants._importInternelTagsCom1Com2)
                                    {
                                        if (objImportNodeData._Port == "Ethernet")
                                        {
                                            objImportNodeData._Port = CoreConstStrings.strEthernet;
                                        }
                                        if (!(status == -1))
                                        {
                                            // Ethernet slave-driver rows go to their own handler.
                                            status = _importSlaveTagAtEthernet(objImportNodeData._Port);
                                        }
                                        if (status > 0)
                                        {
                                            objImportNodeData._NodeName = OrigianlName;
                                            // Only code 5 renames; the model is still replaced
                                            // below for every positive code.
                                            if (status == 5)
                                            {
                                                objImportNodeData._Port = CoreConstStrings.strEthernet;
                                                if (objImportNodeData._Port == "Ethernet")
                                                    port = Convert.ToByte(3);
                                                if (_IsProtocolDefine(port, ref Count))
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                                }
                                                else
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                                }
                                            }
                                            objImportNodeData._Protocol = protocolname;
                                            objImportNodeData._NodeError = 10;
                                            objImportNodeData._Model = OrigianlName;
                                        }
                                    }
                                }
                            }
                        }//if model is supprted ends here
                    }
                }
                else if (objImportNodeData._Protocol == "Modbus RTU ( Unit as Slave )")
                {
                    // Without IEC mode the Modbus RTU branch also takes the latest model flag into
                    // account.
                    if (objImportNodeData._Port.ToLower() != "device")
                    {
                        DataRow[] dr = null;
                        string protocolname = "";
                        int PLCCodeint = 0;
                        int productID = CommonConstants.ProductDataInfo.iProductID;
                        DataRow[] drNames = GetProtocolNameFromPLCCodeModbus(PLCCode.MODBUS_UNIT_AS_MASTER, ref dr);
                        if (drNames.Length > 0)
                        {
                            foreach (DataRow tempRow in drNames)
                            {
                                protocolname = tempRow[0].ToString();
                                PLCCodeint = Convert.ToInt32(tempRow[2].ToString());
                            }
                        }

                        if (CommonConstants.IsPLCSupported(productID, PLCCodeint, objImportNodeData._Port))
                        {
                            if (objImportNodeData._Port == "COM1" || objImportNodeData._Port == "COM2")
                            {
                                if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                                {
                                    if (objImportNodeData._Port == "COM1")
                                    {
                                        CommonConstants._scrCom1 = false;
                                        CommonConstants._scrCom2 = false;
                                        objImportNodeData._Port = CoreConstStrings.strCom1;
                                        CommonConstants._scrCom1 = true;
                                    }
                                    else
                                    {
                                        CommonConstants._scrCom1 = false;
                                        CommonConstants._scrCom2 = false;
                                        objImportNodeData._Port = CoreConstStrings.strCom2;
                                        CommonConstants._scrCom2 = true;
                                    }
                                    if (!(status == -1))
                                    {
                                        // Same Modbus handler as the IEC branch, called with the
                                        // rewritten port string.
                                        status = _importModbusSlaveTagAtCom1Com2(objImportNodeData._Port);
                                    }
                                    if (status > 0)
                                    {
                                        // When the latest node row's model was "MODBUS Slave
                                        // (Ev3)", the name and port stay as read and only model,
                                        // protocol and the 10 code are set.
                                        if (!CommonConstants._isModbusSlave_Ev3defined)
                                        {
                                            objImportNodeData._NodeName = OrigianlName;
                                            if ((status == 1) || (status == 3))
                                            {
                                                objImportNodeData._Port = CoreConstStrings.strCom1;
                                                if (objImportNodeData._Port == "Com1")
                                                    port = Convert.ToByte(1);
                                                if (_IsProtocolDefine(port, ref Count))
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                                }
                                                else
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom1 + i;
                                                }
                                                if (status == 1)
                                                    objImportNodeData._Model = "16 words";
                                                else
                                                    objImportNodeData._Model = "1 word";
                                            }
                                            else if ((status == 2) || (status == 4))
                                            {
                                                objImportNodeData._Port = CoreConstStrings.strCom2;
                                                if (objImportNodeData._Port == "Com2")
                                                    port = Convert.ToByte(2);
                                                if (_IsProtocolDefine(port, ref Count))
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                                }
                                                else
                                                {
                                                    int i = Count;
                                                    i++;
                                                    objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeCom2 + i;
                                                }
                                                if (status == 2)
                                                    objImportNodeData._Model = "16 words";
                                                else
                                                    objImportNodeData._Model = "1 word";
                                            }
                                            objImportNodeData._Protocol = protocolname;
                                            objImportNodeData._NodeError = 10;
                                        }
                                        else
                                        {
                                            // On the Ev3 path codes 1 and 2 give "16 words" and
                                            // every other positive code gives "1 word".
                                            if ((status == 1) || (status == 2))
                                                objImportNodeData._Model = "16 words";
                                            else
                                                objImportNodeData._Model = "1 word";
                                            objImportNodeData._Protocol = protocolname;
                                            objImportNodeData._NodeError = 10;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                                {
                                    if (objImportNodeData._Port == "Ethernet")
                                    {
                                        objImportNodeData._Port = CoreConstStrings.strEthernet;
                                    }
                                    if (!(status == -1))
                                    {
                                        // Ethernet Modbus RTU rows go to the Modbus Ethernet
                                        // handler and only code 5 renames them.
                                        status = _importModbusSlaveTagAtEthernet(objImportNodeData._Port);
                                    }
                                    if (status > 0)
                                    {
                                        objImportNodeData._NodeName = OrigianlName;
                                        if (status == 5)
                                        {
                                            objImportNodeData._Port = CoreConstStrings.strEthernet;
                                            if (objImportNodeData._Port == "Ethernet")
                                                port = Convert.ToByte(3);
                                            if (_IsProtocolDefine(port, ref Count))
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                            }
                                            else
                                            {
                                                int i = Count;
                                                i++;
                                                objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                            }
                                        }
                                        objImportNodeData._Protocol = protocolname;
                                        objImportNodeData._NodeError = 10;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (objImportNodeData._Protocol == "Modbus/TCP Server (Slave)")
                {
                    // Same handling as the IEC branch for the TCP slave protocol, including the
                    // starting code 132 and the "MODBUS" or "MODBUS GENERIC" model choice.
                    if (objImportNodeData._Port.ToLower() != "device")
                    {
                        DataRow[] dr = null;
                        string protocolname = "";
                        int PLCCodeint = 132;
                        int productID = CommonConstants.ProductDataInfo.iProductID;
                        DataRow[] drNames = GetEthernetProtocolNameFromPLCCodeModbusSlave(PLCCodeint, ref dr);
                        if (drNames.Length > 0)
                        {
                            foreach (DataRow tempRow in drNames)
                            {
                                protocolname = tempRow[0].ToString();
                                PLCCodeint = Convert.ToInt32(tempRow[2].ToString());
                            }
                        }

                        if (CommonConstants.IsPLCSupported(productID, PLCCodeint, objImportNodeData._Port))
                        {
                            if (!CommonConstants._importModbusSlaveTagsCom1Com2)
                            {
                                if (objImportNodeData._Port == "Ethernet")
                                {
                                    objImportNodeData._Port = CoreConstStrings.strEthernet;
                                }
                                if (!(status == -1))
                                {
                                    status = _importModbusSlaveTagAtEthernet(objImportNodeData._Port);
                                }
                                if (status > 0)
                                {
                                    objImportNodeData._NodeName = OrigianlName;
                                    if ((status == 6) || (status == 7))
                                    {
                                        objImportNodeData._Port = CoreConstStrings.strEthernet;
                                        if (objImportNodeData._Port == "Ethernet")
                                            port = Convert.ToByte(3);
                                        if (_IsProtocolDefine(port, ref Count))
                                        {
                                            int i = Count;
                                            i++;
                                            objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                        }
                                        else
                                        {
                                            int i = Count;
                                            i++;
                                            objImportNodeData._NodeName = OrigianlName + CoreConstStrings.strNodeEthernet + i;
                                        }
                                    }
                                    if (status == 6)
                                    {
                                        objImportNodeData._Model = "MODBUS";
                                    }
                                    else
                                    {
                                        objImportNodeData._Model = "MODBUS GENERIC";
                                    }
                                    objImportNodeData._Protocol = protocolname;
                                    objImportNodeData._NodeError = 10;
                                }
                            }
                        }
                    }
                }
            }

            // A stop code clears both shared import flags; status itself stays -1 for the rest of
            // this instance, so the handlers are not called again.
            if (status == -1)
            {
                CommonConstants._importInternelTagsCom1Com2 = false;
                CommonConstants._importModbusSlaveTagsCom1Com2 = false;
            }
           
            return objImportNodeData;
        }
        /// <summary>
        /// True when the PLC file's ModelInformation table has a row whose ModelName equals
        /// strModel exactly. Single quotes are doubled for the Select filter, so A'B is searched as
        /// 'A''B'; null is searched as an empty name. The result is also stored in the flag field.
        /// </summary>
        public bool IsModelSupport(string strModel)
        {
            flag = false;
            DataRow[] drModelInfo = dsReadPLCFile.Tables["ModelInformation"].Select("ModelName='" + (strModel ?? "").Replace("'", "''") + "'");
            if (drModelInfo.Length > 0)
                flag = true;
            
            return flag;

        }
        /// <summary>
        /// Returns the rows of the LH7A400PLC table in the model information file whose PLCCode
        /// equals the byte value of the given code.
        /// </summary>
        public DataRow[] GetProtocolNameFromPLCCode(PLCCode PLCCode, ref DataRow[] dr)
        {
            // Convert.ToByte gives the enum's numeric value and the filter compares it as text, so
            // code 9 matches "9" but not "09".
            return dsReadModelInfoFile.Tables["LH7A400PLC"].Select("PLCCode='" + Convert.ToByte(PLCCode) + "'");
        }

        /// <summary>
        /// Looks up the rows of the LH7A400PLC table whose PLCCode is the given code written with
        /// two digits ("09" for the Modbus master).
        /// </summary>
        public DataRow[] GetProtocolNameFromPLCCodeModbus(PLCCode PLCCode, ref DataRow[] dr)
        {
            // Codes of three digits pass unchanged, so only one-digit codes gain a leading zero.
            string _PlcCode = Convert.ToByte(PLCCode).ToString("00");
            return dsReadModelInfoFile.Tables["LH7A400PLC"].Select("PLCCode='" + _PlcCode + "'");
        }

        public DataRow[] GetEthernetProtocolNameFromPLCCodeModbusSlave(int PLCCode, ref DataRow[] dr)
        {
            // The integer is placed in the filter as plain text with no padding.
            return dsReadModelInfoFile.Tables["LH7A400PLC"].Select("PLCCode='" + PLCCode + "'");
        }


        #endregion NodeInformation

        #region ReadFromCsVFile

        /// <summary>
        /// Opens its own reader, ASCII or UTF-16 little-endian by the flag, and checks that the
        /// first cell of each of the first three lines is exactly "#". An exception, such as the
        /// one from splitting the null that ReadLine returns when the file has fewer than three
        /// lines, is swallowed and the status assigned so far is returned; the finally block always
        /// closes the reader.
        /// </summary>
        private ExportTagErrors ReadHeader(string pstrFileName, bool pblAscii)
        {
            ExportTagErrors ResultStatus = ExportTagErrors.NOERROR;
            string[] MyArray;
            string strTempData = "";
            // Separate from the session stream, which is opened later by the constructor.
            StreamReader reader = new StreamReader(pstrFileName, pblAscii ? System.Text.Encoding.ASCII : System.Text.Encoding.Unicode);
            try
            {
                // find the header i.e file type.
                strTempData = reader.ReadLine();
                char[] charToSplit = new char[] { ',' };
                MyArray = strTempData.Split(charToSplit);
                if (MyArray.Length > 0)
                {
                    if (MyArray[0] == "#")
                        ResultStatus = ExportTagErrors.NOERROR;
                    else
                        ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;
                }
                else
                    ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;

                // find the version of file
                strTempData = reader.ReadLine();
                charToSplit = new char[] { ',' };
                MyArray = strTempData.Split(charToSplit);
                if (MyArray.Length > 0)
                {
                    if (MyArray[0] == "#")
                        ResultStatus = ExportTagErrors.NOERROR;
                    else
                        ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;
                }
                else
                    ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;

                // now find the total number of tags

                strTempData = reader.ReadLine();
                charToSplit = new char[] { ',' };

                MyArray = strTempData.Split(charToSplit);

                if (MyArray.Length > 0)
                {
                    if (MyArray[0] == "#")
                        ResultStatus = ExportTagErrors.NOERROR;
                    else
                        ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;
                }
                else
                    ResultStatus = ExportTagErrors.WRONG_FILE_HEADER;

            }
            catch
            {
            }
            finally
            {
                // Close already releases the reader; Dispose after it has no further effect.
                reader.Close();
                reader.Dispose();
            }
            return ResultStatus;
        }
        /// <summary>
        /// Maps an IEC type name to a size in bytes: BOOL 0; BYTE, SINT and USINT 1; INT, UINT and
        /// WORD 2; DINT, DWORD, UDINT, REAL, TIME and STRING 4; LREAL 8. Any other name, such as
        /// LINT, leaves dataTypebyte as the caller passed it, which the callers here set to 0. The
        /// return value equals the stored value.
        /// </summary>
        public int GetstratonDataTypeByte(string _StratonDataType, ref int dataTypebyte)
        {
            if (Convert.ToString(_StratonDataType) == "BOOL")
            {
                dataTypebyte = 0;
            }
            else if (Convert.ToString(_StratonDataType) == "BYTE" || Convert.ToString(_StratonDataType) == "SINT"
                    || Convert.ToString(_StratonDataType) == "USINT")
            {
                dataTypebyte = 1;
            }
            else if (Convert.ToString(_StratonDataType) == "INT" || Convert.ToString(_StratonDataType) == "UINT"
                || Convert.ToString(_StratonDataType) == "WORD")
            {
                dataTypebyte = 2;
            }
            else if (Convert.ToString(_StratonDataType) == "LREAL")
            {
                dataTypebyte = 8;
            }
            else if (Convert.ToString(_StratonDataType) == "DINT" || Convert.ToString(_StratonDataType) == "DWORD"
                  || Convert.ToString(_StratonDataType) == "UDINT" || Convert.ToString(_StratonDataType) == "REAL" || Convert.ToString(_StratonDataType) == "TIME")
            {
                dataTypebyte = 4;
            }
            else if (Convert.ToString(_StratonDataType) == "STRING")
            {
                dataTypebyte = 4;
            }


            return dataTypebyte;
        }

        //Convert the prefix based on the straon data type
        public string GetPrefixFromStratonDataType(string _StratonDataType)
        {
            string _prefix = "";
            // One letter per IEC type; a name not listed gives "", and the callers then keep the
            // prefix read from the CSV row.
            switch (_StratonDataType)
            {
                case "BOOL":
                    _prefix = "a";
                    break;
                case "SINT":
                    _prefix = "b";
                    break;
                case "USINT":
                    _prefix = "c";
                    break;
                case "BYTE":
                    _prefix = "d";
                    break;
                case "INT":
                    _prefix = "e";
                    break;
                case "UINT":
                    _prefix = "f";
                    break;
                case "WORD":
                    _prefix = "g";
                    break;
                case "DINT":
                    _prefix = "h";
                    break;
                case "UDINT":
                    _prefix = "i";
                    break;
                case "DWORD":
                    _prefix = "j";
                    break;
                case "LINT":
                    _prefix = "k";
                    break;
                case "REAL":
                    _prefix = "l";
                    break;
                case "LREAL":
                    _prefix = "m";
                    break;
                case "TIME":
                    _prefix = "n";
                    break;
                case "STRING":
                    _prefix = "o";
                    break;
                default :
                    _prefix = "";
                    break;
            }
            return _prefix;
        }

        /// <summary>
        /// Reads the next tag row for a native or IEC project and returns it as ImportTagData. Rows
        /// with eight or fewer non-empty cells come back with default fields and NO_ERROR. When the
        /// last node row produced a slave code, the tag's port and node name are rewritten to match
        /// that generated node.
        /// </summary>
        public CommonConstants.ImportTagData GetTagInformation()
        {
            string strlReadLine = "";
            string name = "";
            string[] strlTagsColumns;
            // set the delimiter as comma
            char[] delimiteChar = {','};
            CommonConstants.ImportTagData objImportTagData = new CommonConstants.ImportTagData();

            //initialise the tag information
            objImportTagData._TagError = Convert.ToInt32(ImportTagErrors.NO_ERROR);
            // Product name used for the Device rename and the operator-panel test below.
            _productName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
            // Resumes from the offset left by the previous node or tag read.
            _importFileHFStream.Seek(_importFileHCurrPointerPos, SeekOrigin.Begin);
            // Skips blank results, lines starting with "$" and lines starting with a comma;
            // SetNodeTagStartPointers uses the same blank and comma rules when it counts rows.
            while ((strlReadLine.Trim() == "" || strlReadLine.StartsWith("$") == true || strlReadLine.StartsWith(",") == true) == true)
                strlReadLine = ReadLine(_importFileHFStream, _importFileHblAscii);

            if (strlReadLine.Trim() != "")
            {
                strlTagsColumns = strlReadLine.Split(delimiteChar);
                // Unlike the node reader, the compacted array here is exactly as long as the
                // number of non-empty cells, so the length tests below count only real values.
                List<string> newarrayString = new List<string>();
                for (int i = 0; i < strlTagsColumns.Length; i++)
                {
                    if (strlTagsColumns[i] != null && strlTagsColumns[i].Trim() != "")
                        newarrayString.Add(strlTagsColumns[i]);
                }
                strlTagsColumns = new string[newarrayString.Count];

                for (int i = 0; i < newarrayString.Count; i++)
                    strlTagsColumns[i] = newarrayString[i];
                // Rows of eight or fewer non-empty cells are returned with default fields, while
                // the offset still moves past them.
                if (strlTagsColumns.Length > 7)
                {
                    // name keeps the cell as read before any Device rename; generated node names
                    // below are built from it.
                    name = strlTagsColumns[7];
                    // A Device row of another product is renamed to the current product so the
                    // operator-panel test below matches it.
                    if ((strlTagsColumns[7] != _productName) && (strlTagsColumns[6] == "Device"))
                    {
                        strlTagsColumns[7] = _productName;
                    }
                    #region TagName
                    // Each field is read only when its configured column, plus one for the leading
                    // row number, lies inside the compacted row; otherwise the field keeps its
                    // ImportTagData default.
                    if (_importFileHImportTagInfo._TagNameColumn + 1 < (strlTagsColumns.Length))
                        objImportTagData._TagName = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagNameColumn + 1).ToString();
                    #endregion
                    #region TagType
                    if (_importFileHImportTagInfo._TagTypeColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagType = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagTypeColumn + 1).ToString();
                    #endregion
                    #region TagPrefix
                    if (_importFileHImportTagInfo._TagPrefixColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPrefixColumn + 1).ToString();
                    #endregion
                    #region TagAddress
                    if (_importFileHImportTagInfo._TagAddressColumn + 1 < strlTagsColumns.Length)
                        {                       
                        objImportTagData._TagAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagAddressColumn + 1).ToString();
                    }
                    #endregion
                    #region TagBytes
                    if (_importFileHImportTagInfo._BytesColumn + 1 < strlTagsColumns.Length)
                    {
                        // "-" is what GetTagColValue writes for a zero byte count, so it reads
                        // back as 0.
                        if (strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString().Equals("-"))
                            objImportTagData._TagBytes = 0;
                        else
                        {
                            // In IEC mode, tags of "Operator Panel" or of the current product
                            // carry an IEC type name in this column instead of a count; it is
                            // turned into a size, stored as the type name and used to choose a
                            // prefix.
                            if (CommonConstants.g_Support_IEC_Ladder &&(strlTagsColumns[7] == "Operator Panel" || strlTagsColumns[7] == _productName))   // ie TAUR_OP panel model is found with ladder logic enabled
                            {
                                int dataTypebyte = 0;
                                string _StratonDataType = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                GetstratonDataTypeByte(_StratonDataType, ref dataTypebyte); 
                                objImportTagData._TagBytes = dataTypebyte;
                                objImportTagData._stratonDataType = _StratonDataType;
                                string _prefix = GetPrefixFromStratonDataType(objImportTagData._stratonDataType);
                                // An unknown type gives "", so the prefix read from the CSV row
                                // stays.
                                if (_prefix != "")
                                    objImportTagData._TagPrefix = _prefix;
                            }
                            else
                            {
                                // this will be from the native logic .. i.e FlexiTag registers for OP Panel and unit
                                string _TagBytes = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                int appsTagBytes = 0;
                                // Round trip with GetTagColValue: "2" gives 2 bytes, while "1L"
                                // and "1H" fail to parse and give 1 byte with _LowHigh 0 or 1. A
                                // value containing neither letter still gets 1 byte and leaves
                                // _LowHigh unchanged.
                                bool result = int.TryParse(_TagBytes, out appsTagBytes);
                                if (result)
                                    objImportTagData._TagBytes = appsTagBytes;
                                else
                                {
                                    objImportTagData._TagBytes = 1;
                                    if (_TagBytes.Contains("L"))
                                        objImportTagData._LowHigh = 0;
                                    else if (_TagBytes.Contains("H"))
                                        objImportTagData._LowHigh = 1;
                                }
                            }
                        }
                    }
                    #endregion
                    #region TagPort
                    if (_importFileHImportTagInfo._TagPortcolumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPort = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPortcolumn + 1).ToString();
                    #endregion
                    #region TagNodeName
                    if (_importFileHImportTagInfo._NodeName2Column + 1 < strlTagsColumns.Length)
                        objImportTagData._TagNodeName = strlTagsColumns.GetValue(_importFileHImportTagInfo._NodeName2Column + 1).ToString();
                    // Uses the model flag and status left by the most recent node read; a status
                    // of 0, -1 or any code outside 1 to 7 leaves the port and node name as read.
                    if (!CommonConstants._isModbusSlave_Ev3defined)
                    {
                        // COM1 codes: the port becomes the COM1 string and the node name becomes
                        // the row's name cell, the COM1 suffix and Count + 1, the same pattern
                        // GetNodeInformation uses with OrigianlName. With Count 0 the number is 1.
                        if ((status == 1) || (status == 3))
                        {
                            objImportTagData._TagPort = CoreConstStrings.strCom1;
                            if (Count > 0)
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                            }
                            else
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                            }
                        }
                        else if ((status == 2) || (status == 4))
                        {
                            // COM2 codes follow the same pattern with the COM2 string and suffix.
                            objImportTagData._TagPort = CoreConstStrings.strCom2;
                            if (Count > 0)
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                            }
                            else
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                            }
                        }
                        else if ((status == 5) || (status == 6) || (status == 7))
                        {
                            // Ethernet codes 5, 6 and 7 use the Ethernet string and suffix.
                            objImportTagData._TagPort = CoreConstStrings.strEthernet;
                            if (Count > 0)
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                            }
                            else
                            {
                                int i = Count;
                                i++;
                                objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                            }
                        }
                    }
                    else
                    {
                        // For the Ev3 model only the port is rewritten; the node name read from
                        // the row stays.
                        if ((status == 1) || (status == 3))
                        {
                            objImportTagData._TagPort = CoreConstStrings.strCom1;
                        }
                        else if ((status == 2) || (status == 4))
                        {
                            objImportTagData._TagPort = CoreConstStrings.strCom2;
                        }
                        else if ((status == 5) || (status == 6) || (status == 7))
                        {
                            objImportTagData._TagPort = CoreConstStrings.strEthernet;
                        }
                    }
                    #endregion
                    #region for Straton Tags
                    // In IEC mode the native fields are read only when the row reaches the slot
                    // column; otherwise they are cleared.
                    if (CommonConstants.g_Support_IEC_Ladder)
                    {
                        // get the StratonTag information from the csv File
                        if (_importFileHImportTagInfo._SlotNumberColumn + 1 < strlTagsColumns.Length)
                        {
                            if (_importFileHImportTagInfo._NativePrefixColumn + 1 < strlTagsColumns.Length)
                                objImportTagData._NativePrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativePrefixColumn + 1).ToString();
                            if (_importFileHImportTagInfo._NativeAddressColumn + 1 < strlTagsColumns.Length)
                                objImportTagData._NativeAddr = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddressColumn + 1).ToString();
                            if (_importFileHImportTagInfo._NativeAddrValColumn + 1 < strlTagsColumns.Length)
                                objImportTagData._NativeAddrVal = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddrValColumn + 1).ToString();
                            // Convert.ToByte throws FormatException for non-numeric text and
                            // OverflowException for values above 255.
                            if (_importFileHImportTagInfo._SlotNumberColumn + 1 < strlTagsColumns.Length)
                                objImportTagData._SlotNo = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString());
                        }
                        else
                        {
                            // Rows too short for the slot column get empty native fields and slot
                            // 0.
                            objImportTagData._NativePrefix = "";
                            objImportTagData._NativeAddr = "";
                            objImportTagData._NativeAddrVal = "";
                            objImportTagData._SlotNo = 0;
                        }
                    }
                    else
                    {
                        // Native projects never carry these fields, so they are always cleared.
                        objImportTagData._NativePrefix = "";
                        objImportTagData._NativeAddr = "";
                        objImportTagData._NativeAddrVal = "";
                        objImportTagData._SlotNo = 0;
                    }
                    #endregion
                }
                
            }

            // Counted once per call, even for a row too short to hold a tag.
            _importFileHCurrLineNumber++;
            // The next row read resumes just past this one.
            _importFileHCurrPointerPos = _importFileHFStream.Position;
            return objImportTagData;

        }

        /// <summary>
        /// Reads the next tag row of an IEC-layout file, including block, initial value, retentive,
        /// mapping, string length, dimension and array columns. After parsing, a tag whose row
        /// carries a mapping address for the port chosen by the last node read is moved onto the
        /// generated slave node, with the mapping address as its address.
        /// </summary>
        public CommonConstants.ImportTagData GetTagInformation_IEC()
        {
            string strlReadLine = "";
            string name = "";
            string[] strlTagsColumns;
            // set the delimiter as comma
            char[] delimiteChar = { ',' };
            CommonConstants.ImportTagData objImportTagData = new CommonConstants.ImportTagData();

            //initialise the tag information
            objImportTagData._TagError = Convert.ToInt32(ImportTagErrors.NO_ERROR);
            _productName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
            _importFileHFStream.Seek(_importFileHCurrPointerPos, SeekOrigin.Begin);

            // Same skipping rules as GetTagInformation: blank results and lines starting with "$"
            // or a comma.
            while ((strlReadLine.Trim() == "" || strlReadLine.StartsWith("$") == true || strlReadLine.StartsWith(",") == true) == true)
                strlReadLine = ReadLine(_importFileHFStream, _importFileHblAscii);
            if (strlReadLine.Trim() != "")
            {
                strlTagsColumns = strlReadLine.Split(delimiteChar);
                List<string> newarrayString = new List<string>();
                for (int i = 0; i < strlTagsColumns.Length; i++)
                {
                    if (strlTagsColumns[i] != null && strlTagsColumns[i].Trim() != "")
                        newarrayString.Add(strlTagsColumns[i]);
                }
                strlTagsColumns = new string[newarrayString.Count];

                for (int i = 0; i < newarrayString.Count; i++)
                    strlTagsColumns[i] = newarrayString[i];
                // Needs at least 16 non-empty cells. Exported IEC rows write "-" for empty values,
                // so their cells survive compaction and keep their positions.
                if (strlTagsColumns.Length > 15)
                {
                    #region TagName
                    // Index 7 holds the node name in this layout; it is kept before the Device
                    // rename and used for generated names.
                    name = strlTagsColumns[7];
                    if ((strlTagsColumns[7] != _productName) && (strlTagsColumns[6] == "Device"))
                    {
                        strlTagsColumns[7] = _productName;
                    }
                    if (_importFileHImportTagInfo._TagNameColumn + 1 < (strlTagsColumns.Length))
                        objImportTagData._TagName = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagNameColumn + 1).ToString();
                    #endregion
                    #region TagType
                    if (_importFileHImportTagInfo._TagTypeColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagType = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagTypeColumn + 1).ToString();
                    #endregion
                    #region TagPrefix
                    if (_importFileHImportTagInfo._TagPrefixColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPrefixColumn + 1).ToString();
                    #endregion
                    #region TagAddress
                    if (_importFileHImportTagInfo._TagAddressColumn + 1 < strlTagsColumns.Length)                      
                        objImportTagData._TagAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagAddressColumn + 1).ToString();
                    #endregion
                    #region TagBytes
                    if (_importFileHImportTagInfo._BytesColumn + 1 < strlTagsColumns.Length)
                    {
                        if (strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString().Equals("-"))
                            objImportTagData._TagBytes = 0;
                        else
                        {
                            //findout if it is an OP tag
                            if (CommonConstants.g_Support_IEC_Ladder && (strlTagsColumns[7] == "Operator Panel" || strlTagsColumns[7] == _productName))   // ie TAUR_OP panel model is found with ladder logic enabled
                            {
                                int dataTypebyte = 0;
                                string _StratonDataType = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                GetstratonDataTypeByte(_StratonDataType, ref dataTypebyte);
                                objImportTagData._TagBytes = dataTypebyte;
                                objImportTagData._stratonDataType = _StratonDataType;
                                string _prefix = GetPrefixFromStratonDataType(objImportTagData._stratonDataType);
                                if (_prefix != "")
                                    objImportTagData._TagPrefix = _prefix;
                            }
                            else
                            {
                                // this will be from the native logic .. i.e FlexiTag registers for OP Panel and unit
                                string _TagBytes = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                int appsTagBytes = 0;
                                bool result = int.TryParse(_TagBytes, out appsTagBytes);
                                if (result)
                                    objImportTagData._TagBytes = appsTagBytes;
                                else
                                {
                                    objImportTagData._TagBytes = 1;
                                    if (_TagBytes.Contains("L"))
                                        objImportTagData._LowHigh = 0;
                                    else if (_TagBytes.Contains("H"))
                                        objImportTagData._LowHigh = 1;
                                }
                            }
                           
                        }
                    }
                    #endregion
                    #region TagPort
                    if (_importFileHImportTagInfo._TagPortcolumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPort = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPortcolumn + 1).ToString();
                    #endregion
                    #region TagNodeName
                    if (_importFileHImportTagInfo._NodeName2Column + 1 < strlTagsColumns.Length)
                        objImportTagData._TagNodeName = strlTagsColumns.GetValue(_importFileHImportTagInfo._NodeName2Column + 1).ToString();
                    #endregion
                    #region Straton Tags
                    // this will be for straton tags which will have retentive register colomn as +ve value
                    if (_importFileHImportTagInfo._IsRetentiveColumn + 1 < strlTagsColumns.Length)
                    {
                        if (_importFileHImportTagInfo._NativePrefixColumn + 1 < strlTagsColumns.Length)
                        {
                            // "-" is the export placeholder for an empty value and reads back as
                            // "".
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativePrefixColumn + 1).ToString() != "-")
                                objImportTagData._NativePrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativePrefixColumn + 1).ToString();
                            else
                                objImportTagData._NativePrefix = "";
                        }
                        if (_importFileHImportTagInfo._NativeAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddressColumn + 1).ToString() != "-")
                                objImportTagData._NativeAddr = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddressColumn + 1).ToString();
                            else
                                objImportTagData._NativeAddr = "";
                        }
                        if (_importFileHImportTagInfo._NativeAddrValColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddrValColumn + 1).ToString() != "-")
                                objImportTagData._NativeAddrVal = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddrValColumn + 1).ToString();
                            else
                                objImportTagData._NativeAddrVal = "";
                        }
                        if (_importFileHImportTagInfo._SlotNumberColumn + 1 < strlTagsColumns.Length)
                        {
                            // Empty or "-" leaves the slot at its default; other text goes through
                            // Convert.ToByte, which throws FormatException or OverflowException
                            // for bad values.
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString() != "-")
                                objImportTagData._SlotNo = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString());
                        }
                        if (_importFileHImportTagInfo._StratonBlockTypeColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1).ToString() != "-")
                                objImportTagData._StratonBlockType = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1));
                        }
                        if (_importFileHImportTagInfo._StratonBlockNameColumn + 1 < strlTagsColumns.Length)
                            objImportTagData._StratonBlockName = strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockNameColumn + 1).ToString();
                        // "-" again means no initial value and becomes "".
                        if (_importFileHImportTagInfo._StratonInitialValueColumn + 1 < strlTagsColumns.Length)
                        {
                            objImportTagData._StratonInitialValue = strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonInitialValueColumn + 1).ToString();
                            if (objImportTagData._StratonInitialValue == "-")
                                objImportTagData._StratonInitialValue = "";
                        }
                        if (_importFileHImportTagInfo._IsRetentiveColumn + 1 < strlTagsColumns.Length)
                        {
                            // Retentive is a byte, so only values 0 to 255 convert.
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString() != "-")
                                objImportTagData._IsRetentive = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString());
                        }
                    }
                    else
                    {
                        // Rows without the retentive column get every IEC text field empty and
                        // retentive 0.
                        objImportTagData._NativePrefix = "";
                        objImportTagData._NativeAddr = "";
                        objImportTagData._NativeAddrVal = "";
                        objImportTagData._StratonBlockName = "";
                        objImportTagData._StratonInitialValue = "";
                        objImportTagData._IsRetentive = Convert.ToByte(0);
                        objImportTagData._Dimension = "";
                        objImportTagData._ArrTagInfo = "";
                    }

                    // Mapping, string-length, dimension and array columns exist only in rows with
                    // 20 or more non-empty cells.
                    if (strlTagsColumns.Length > 19)
                    {
                        //get the com port mapping addresses
                        if (_importFileHImportTagInfo._Com1MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            // A missing or "-" cell leaves the address null, which later means
                            // this tag has no mapping for that port.
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com1MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com1MappingAddress != null)
                            {
                                if (objImportTagData._Com1MappingAddress.Contains("'"))
                                {
                                    // Export wraps mapping addresses in single quotes; removing
                                    // them makes "'X12'" read back as "X12".
                                    objImportTagData._Com1MappingAddress = objImportTagData._Com1MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        // Same handling for the COM2 mapping address.
                        if (_importFileHImportTagInfo._Com2MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com2MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com2MappingAddress != null)
                            {
                                if (objImportTagData._Com2MappingAddress.Contains("'"))
                                {
                                    objImportTagData._Com2MappingAddress = objImportTagData._Com2MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        // The third mapping address is the one used for Ethernet codes.
                        if (_importFileHImportTagInfo._Com3MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com3MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com3MappingAddress != null)
                            {
                                if (objImportTagData._Com3MappingAddress.Contains("'"))
                                {
                                    objImportTagData._Com3MappingAddress = objImportTagData._Com3MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        if (_importFileHImportTagInfo._StringLength + 1 < strlTagsColumns.Length)
                        {
                            // "-" becomes "" first.
                            objImportTagData._StringLength = strlTagsColumns.GetValue(_importFileHImportTagInfo._StringLength + 1).ToString();
                            if (objImportTagData._StringLength == "-")
                                objImportTagData._StringLength = "";
                            // _stratonDataType is only set on the operator-panel path above; for
                            // other tags it is null, so the length becomes "0" for every tag that
                            // is not a STRING.
                            if (objImportTagData._stratonDataType != "STRING")
                                objImportTagData._StringLength = "0";
                        }
                        if (_importFileHImportTagInfo._dimensionColumn + 1 < strlTagsColumns.Length)
                        {
                            // Export writes "2*3" for a two-by-three array; this turns it back
                            // into "2,3" and totals 6 elements. Empty means "0". A value with four
                            // or more parts leaves the total at 0, and non-numeric parts make
                            // Convert.ToInt32 throw FormatException.
                            string dimnString = "";
                            dimnString = strlTagsColumns.GetValue(_importFileHImportTagInfo._dimensionColumn + 1).ToString();
                            if (dimnString == "")
                                dimnString = "0";
                            if (dimnString.Contains("*"))
                                dimnString = dimnString.Replace("*", ",");
                            objImportTagData._Dimension = dimnString;
                            int totalElements = 0;
                            if (objImportTagData._Dimension.Contains(","))
                            {
                                string[] dimensions = objImportTagData._Dimension.Split(',');
                                if (dimensions.Length == 2)
                                {
                                    int firstDimension = Convert.ToInt32(dimensions[0]);
                                    int secondDimension = Convert.ToInt32(dimensions[1]);
                                    totalElements = firstDimension * secondDimension;
                                }
                                else if (dimensions.Length == 3)
                                {
                                    int firstDimension = Convert.ToInt32(dimensions[0]);
                                    int secondDimension = Convert.ToInt32(dimensions[1]);
                                    int thirdDimension = Convert.ToInt32(dimensions[2]);
                                    totalElements = firstDimension * secondDimension * thirdDimension;
                                }
                            }
                            else
                                totalElements = Convert.ToInt32(objImportTagData._Dimension);
                            // Array tags get their prefix in upper case; scalars, with a total of
                            // 0, keep the case read from the row.
                            if (totalElements > 0)
                            {
                                objImportTagData._TagPrefix = objImportTagData._TagPrefix.ToUpper();
                            }
                        }
                        if (_importFileHImportTagInfo._arrTagInfoColumn + 1 < strlTagsColumns.Length)
                        {
                            string arrTagInfoString = "";
                            arrTagInfoString = strlTagsColumns.GetValue(_importFileHImportTagInfo._arrTagInfoColumn + 1).ToString();
                            if (arrTagInfoString == null)
                                arrTagInfoString = "";
                            // Same "*" to "," conversion as the dimension, reversing what
                            // GetTagColValue writes.
                            if (arrTagInfoString.Contains("*"))
                                arrTagInfoString = arrTagInfoString.Replace("*", ",");
                            objImportTagData._ArrTagInfo = arrTagInfoString;
                        }
                    }
                    #endregion

                }
            }
            // Applies when the last node read produced a COM1 code. The COM1 mapping is used if
            // present and the COM1 port flag is raised; otherwise the COM2 mapping is used if the
            // COM2 flag is raised. In both cases the tag takes the COM1 port string and node-name
            // suffix, the mapping address becomes the tag address, its first character the prefix,
            // and the IEC type is cleared.
            if(status == 1 ||status == 3)//if com1 unit
            {
                if (objImportTagData._Com1MappingAddress != null && CommonConstants._scrCom1)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom1;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com1MappingAddress;
                    objImportTagData._stratonDataType = null;
                    string comAdress = objImportTagData._Com1MappingAddress;
                    // Example: mapping "X12" makes the tag address "X12" and the prefix "X".
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
                else if (objImportTagData._Com2MappingAddress != null && CommonConstants._scrCom2)
                {
                    // The COM2 mapping address is placed under the COM1 port string and suffix,
                    // following the node's port.
                    objImportTagData._TagPort = CoreConstStrings.strCom1;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com2MappingAddress;
                    objImportTagData._stratonDataType = null;
                    string comAdress = objImportTagData._Com2MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }
            else if(status == 2 ||status == 4)//if com2 unit
            {
                // COM2 codes mirror the COM1 case: the COM2 mapping is tried first, then the COM1
                // mapping, and the tag takes the COM2 port string and suffix in both.
                if (objImportTagData._Com2MappingAddress != null && CommonConstants._scrCom2)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom2;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com2MappingAddress;
                    objImportTagData._stratonDataType = null;
                    string comAdress = objImportTagData._Com2MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
                else if (objImportTagData._Com1MappingAddress != null && CommonConstants._scrCom1)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom2;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com1MappingAddress;
                    objImportTagData._stratonDataType = null;
                    string comAdress = objImportTagData._Com1MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }
            else if (status == 5 || status == 6 || status == 7)//if ethernet unit
            {
                // Ethernet codes use the third mapping address and need no port flag.
                if (objImportTagData._Com3MappingAddress != null)
                {
                    objImportTagData._TagPort = CoreConstStrings.strEthernet;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com3MappingAddress;
                    objImportTagData._stratonDataType = null;
                    string comAdress = objImportTagData._Com3MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }

            // The row counter and offset advance even when no tag was parsed.
            _importFileHCurrLineNumber++;
            _importFileHCurrPointerPos = _importFileHFStream.Position;
            return objImportTagData;

        }

        /// <summary>
        /// Parses like GetTagInformation_IEC, with three differences: STRING tags get 2 bytes, the
        /// string length and dimension are stored without further checks, and status is recomputed
        /// from the row's own mapping addresses before any remapping. That recomputed status stays
        /// in the field for later calls.
        /// </summary>
        public CommonConstants.ImportTagData GetTagInformation_IECFromCSV()
        {
            string strlReadLine = "";
            string name = "";
            string[] strlTagsColumns;
            // set the delimiter as comma
            char[] delimiteChar = { ',' };
            CommonConstants.ImportTagData objImportTagData = new CommonConstants.ImportTagData();

            //initialise the tag information
            objImportTagData._TagError = Convert.ToInt32(ImportTagErrors.NO_ERROR);
            _productName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
            _importFileHFStream.Seek(_importFileHCurrPointerPos, SeekOrigin.Begin);
            // Same skipping rules as the other tag readers.
            while ((strlReadLine.Trim() == "" || strlReadLine.StartsWith("$") == true || strlReadLine.StartsWith(",") == true) == true)
                strlReadLine = ReadLine(_importFileHFStream, _importFileHblAscii);
            if (strlReadLine.Trim() != "")
            {
                strlTagsColumns = strlReadLine.Split(delimiteChar);
                List<string> newarrayString = new List<string>();
                for (int i = 0; i < strlTagsColumns.Length; i++)
                {
                    if (strlTagsColumns[i] != null && strlTagsColumns[i].Trim() != "")
                        newarrayString.Add(strlTagsColumns[i]);
                }
                strlTagsColumns = new string[newarrayString.Count];

                for (int i = 0; i < newarrayString.Count; i++)
                    strlTagsColumns[i] = newarrayString[i];
                if (strlTagsColumns.Length > 15)
                {
                    #region TagName
                    name = strlTagsColumns[7];
                    if ((strlTagsColumns[7] != _productName) && (strlTagsColumns[6] == "Device"))
                    {
                        strlTagsColumns[7] = _productName;
                    }
                    if (_importFileHImportTagInfo._TagNameColumn + 1 < (strlTagsColumns.Length))
                        objImportTagData._TagName = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagNameColumn + 1).ToString();
                    #endregion
                    #region TagType
                    if (_importFileHImportTagInfo._TagTypeColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagType = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagTypeColumn + 1).ToString();
                    #endregion
                    #region TagPrefix
                    if (_importFileHImportTagInfo._TagPrefixColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPrefixColumn + 1).ToString();
                    #endregion
                    #region TagAddress
                    if (_importFileHImportTagInfo._TagAddressColumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagAddressColumn + 1).ToString();
                    #endregion
                    #region TagBytes
                    if (_importFileHImportTagInfo._BytesColumn + 1 < strlTagsColumns.Length)
                    {
                        if (strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString().Equals("-"))
                            objImportTagData._TagBytes = 0;
                        else
                        {
                            //findout if it is an OP tag
                            if (CommonConstants.g_Support_IEC_Ladder && (strlTagsColumns[7] == "Operator Panel" || strlTagsColumns[7] == _productName))   // ie TAUR_OP panel model is found with ladder logic enabled
                            {
                                int dataTypebyte = 0;
                                string _StratonDataType = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                GetstratonDataTypeByte(_StratonDataType, ref dataTypebyte);
                                // Overrides the 4 bytes the size helper gives STRING.
                                if (_StratonDataType == "STRING")
                                {
                                    objImportTagData._TagBytes = 2;
                                }
                                else
                                    objImportTagData._TagBytes = dataTypebyte;
                                objImportTagData._stratonDataType = _StratonDataType;
                                string _prefix = GetPrefixFromStratonDataType(objImportTagData._stratonDataType);
                                if (_prefix != "")
                                    objImportTagData._TagPrefix = _prefix;
                            }
                            else
                            {
                                // this will be from the native logic .. i.e FlexiTag registers for OP Panel and unit
                                string _TagBytes = strlTagsColumns.GetValue(_importFileHImportTagInfo._BytesColumn + 1).ToString();
                                int appsTagBytes = 0;
                                bool result = int.TryParse(_TagBytes, out appsTagBytes);
                                if (result)
                                    objImportTagData._TagBytes = appsTagBytes;
                                else
                                {
                                    objImportTagData._TagBytes = 1;
                                    if (_TagBytes.Contains("L"))
                                        objImportTagData._LowHigh = 0;
                                    else if (_TagBytes.Contains("H"))
                                        objImportTagData._LowHigh = 1;
                                }
                            }

                        }
                    }
                    #endregion
                    #region TagPort
                    if (_importFileHImportTagInfo._TagPortcolumn + 1 < strlTagsColumns.Length)
                        objImportTagData._TagPort = strlTagsColumns.GetValue(_importFileHImportTagInfo._TagPortcolumn + 1).ToString();
                    #endregion
                    #region TagNodeName
                    if (_importFileHImportTagInfo._NodeName2Column + 1 < strlTagsColumns.Length)
                        objImportTagData._TagNodeName = strlTagsColumns.GetValue(_importFileHImportTagInfo._NodeName2Column + 1).ToString();
                    #endregion
                    #region Straton Tags
                    // this will be for straton tags which will have retentive register colomn as +ve value
                    if (_importFileHImportTagInfo._IsRetentiveColumn + 1 < strlTagsColumns.Length)
                    {
                        if (_importFileHImportTagInfo._NativePrefixColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativePrefixColumn + 1).ToString() != "-")
                                objImportTagData._NativePrefix = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativePrefixColumn + 1).ToString();
                            else
                                objImportTagData._NativePrefix = "";
                        }
                        if (_importFileHImportTagInfo._NativeAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddressColumn + 1).ToString() != "-")
                                objImportTagData._NativeAddr = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddressColumn + 1).ToString();
                            else
                                objImportTagData._NativeAddr = "";
                        }
                        if (_importFileHImportTagInfo._NativeAddrValColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddrValColumn + 1).ToString() != "-")
                                objImportTagData._NativeAddrVal = strlTagsColumns.GetValue(_importFileHImportTagInfo._NativeAddrValColumn + 1).ToString();
                            else
                                objImportTagData._NativeAddrVal = "";
                        }
                        if (_importFileHImportTagInfo._SlotNumberColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString() != "-")
                                objImportTagData._SlotNo = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._SlotNumberColumn + 1).ToString());
                        }
                        if (_importFileHImportTagInfo._StratonBlockTypeColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1).ToString() != "-")
                                objImportTagData._StratonBlockType = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockTypeColumn + 1));
                        }
                        if (_importFileHImportTagInfo._StratonBlockNameColumn + 1 < strlTagsColumns.Length)
                            objImportTagData._StratonBlockName = strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonBlockNameColumn + 1).ToString();
                        if (_importFileHImportTagInfo._StratonInitialValueColumn + 1 < strlTagsColumns.Length)
                        {
                            objImportTagData._StratonInitialValue = strlTagsColumns.GetValue(_importFileHImportTagInfo._StratonInitialValueColumn + 1).ToString();
                            if (objImportTagData._StratonInitialValue == "-")
                                objImportTagData._StratonInitialValue = "";
                        }
                        if (_importFileHImportTagInfo._IsRetentiveColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString() != "-")
                                objImportTagData._IsRetentive = Convert.ToByte(strlTagsColumns.GetValue(_importFileHImportTagInfo._IsRetentiveColumn + 1).ToString());
                        }
                    }
                    else
                    {
                        objImportTagData._NativePrefix = "";
                        objImportTagData._NativeAddr = "";
                        objImportTagData._NativeAddrVal = "";
                        objImportTagData._StratonBlockName = "";
                        objImportTagData._StratonInitialValue = "";
                        objImportTagData._IsRetentive = Convert.ToByte(0);
                        objImportTagData._Dimension = "";
                        objImportTagData._ArrTagInfo = "";
                    }

                    if (strlTagsColumns.Length > 19)
                    {
                        //get the com port mapping addresses
                        if (_importFileHImportTagInfo._Com1MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com1MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com1MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com1MappingAddress != null)
                            {
                                if (objImportTagData._Com1MappingAddress.Contains("'"))
                                {
                                    objImportTagData._Com1MappingAddress = objImportTagData._Com1MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        if (_importFileHImportTagInfo._Com2MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com2MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com2MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com2MappingAddress != null)
                            {
                                if (objImportTagData._Com2MappingAddress.Contains("'"))
                                {
                                    objImportTagData._Com2MappingAddress = objImportTagData._Com2MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        if (_importFileHImportTagInfo._Com3MappingAddressColumn + 1 < strlTagsColumns.Length)
                        {
                            if (strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString() != "" && strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString() != "-")
                                objImportTagData._Com3MappingAddress = strlTagsColumns.GetValue(_importFileHImportTagInfo._Com3MappingAddressColumn + 1).ToString();
                            if (objImportTagData._Com3MappingAddress != null)
                            {
                                if (objImportTagData._Com3MappingAddress.Contains("'"))
                                {
                                    objImportTagData._Com3MappingAddress = objImportTagData._Com3MappingAddress.Replace("'", "");
                                }
                            }
                        }
                        if (_importFileHImportTagInfo._StringLength + 1 < strlTagsColumns.Length)
                        {
                            objImportTagData._StringLength = strlTagsColumns.GetValue(_importFileHImportTagInfo._StringLength + 1).ToString();
                            // Unlike GetTagInformation_IEC, the length is kept for every data
                            // type.
                            if (objImportTagData._StringLength == "-")
                                objImportTagData._StringLength = "";
                        }
                        if (_importFileHImportTagInfo._dimensionColumn + 1 < strlTagsColumns.Length)
                        {
                            string dimnString = "";
                            dimnString = strlTagsColumns.GetValue(_importFileHImportTagInfo._dimensionColumn + 1).ToString();
                            if (dimnString == "")
                                dimnString = "0";
                            if (dimnString.Contains("*"))
                                dimnString = dimnString.Replace("*", ",");
                            // The dimension is stored after the "*" conversion, and the prefix
                            // case is left as read.
                            objImportTagData._Dimension = dimnString;
                        }
                        if (_importFileHImportTagInfo._arrTagInfoColumn + 1 < strlTagsColumns.Length)
                        {
                            string arrTagInfoString = "";
                            arrTagInfoString = strlTagsColumns.GetValue(_importFileHImportTagInfo._arrTagInfoColumn + 1).ToString();
                            if (arrTagInfoString == null)
                                arrTagInfoString = "";
                            if (arrTagInfoString.Contains("*"))
                                arrTagInfoString = arrTagInfoString.Replace("*", ",");
                            objImportTagData._ArrTagInfo = arrTagInfoString;
                        }
                    }
                    #endregion

                }
            }
            // The last present address wins, so a row with both a COM1 and an Ethernet mapping
            // gets status 5. With no mapping address, status keeps its value from the previous
            // call or node row, and since every branch below then finds null addresses, the tag is
            // not remapped.
            if (objImportTagData._Com1MappingAddress != null)
                status = 1;
            if (objImportTagData._Com2MappingAddress != null)
                status = 2;
            if (objImportTagData._Com3MappingAddress != null)
                status = 5;

            // Unlike GetTagInformation_IEC, the COM1 case here does not check the COM1 port flag.
            if (status == 1 || status == 3)//if com1 unit
            {
                if (objImportTagData._Com1MappingAddress != null)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom1;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    // The mapping address replaces the tag address, and its first character
                    // replaces the prefix.
                    objImportTagData._TagAddress = objImportTagData._Com1MappingAddress;
                    string comAdress = objImportTagData._Com1MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
                else if (objImportTagData._Com2MappingAddress != null && CommonConstants._scrCom2)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom1;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom1 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com2MappingAddress;
                    string comAdress = objImportTagData._Com2MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }
            else if (status == 2 || status == 4)//if com2 unit
            {
                // COM2 rows take the COM2 port string, suffix and mapping address.
                if (objImportTagData._Com2MappingAddress != null)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom2;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com2MappingAddress;
                    string comAdress = objImportTagData._Com2MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
                else if (objImportTagData._Com1MappingAddress != null)
                {
                    objImportTagData._TagPort = CoreConstStrings.strCom2;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeCom2 + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com1MappingAddress;
                    string comAdress = objImportTagData._Com1MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }
            else if (status == 5 || status == 6 || status == 7)//if ethernet unit
            {
                // Ethernet rows take the third mapping address.
                if (objImportTagData._Com3MappingAddress != null)
                {
                    objImportTagData._TagPort = CoreConstStrings.strEthernet;
                    if (Count > 0)
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                    }
                    else
                    {
                        int i = Count;
                        i++;
                        objImportTagData._TagNodeName = name + CoreConstStrings.strNodeEthernet + i;
                    }
                    objImportTagData._TagAddress = objImportTagData._Com3MappingAddress;
                    string comAdress = objImportTagData._Com3MappingAddress;
                    comAdress = comAdress.Substring(0, 1);
                    objImportTagData._TagPrefix = comAdress;
                }
            }

            // Advances the counter and saves the offset after the row.
            _importFileHCurrLineNumber++;
            _importFileHCurrPointerPos = _importFileHFStream.Position;
            return objImportTagData;

        }

        /// <summary>
        /// Like GetNodeInformation, but it also reads the baud rate, parity, data bits, stop bits
        /// and Ethernet IP address. It records the first model name in
        /// CommonConstants._modelImported and does no slave port mapping.
        /// </summary>
        public CommonConstants.ImportNodeData GetNodeInformationFromCSV()
        {
            // Like GetNodeInformation, but it also reads the serial settings, the Ethernet IP
            // address and the node address, each required once the raw row is long enough to hold
            // it, and it does no slave remapping.
            string strlReadLine = "";
            string[] strlNodeColumns, strNewArray;
            // set the delimiter as comma
            char[] delimiteChar = { ',' };
            CommonConstants.ImportNodeData objImportNodeData = new CommonConstants.ImportNodeData();

            //initialise the node information
            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.NO_ERROR);

            _productName = CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID);
            _importFileHFStream.Seek(_importFileHCurrPointerPos, SeekOrigin.Begin);
            // Same blank-line skipping as GetNodeInformation.
            while (strlReadLine.Trim() == "")
                strlReadLine = ReadLine(_importFileHFStream, _importFileHblAscii);
            if (strlReadLine.Trim() != "")
            {
                strlNodeColumns = strlReadLine.Split(delimiteChar);
                // Same compaction: non-empty cells move to the front, the tail stays null and
                // Length stays the raw count.
                strNewArray = new string[strlNodeColumns.Length];
                int count = 0;
                for (int cnt = 0; cnt < strlNodeColumns.Length; cnt++)
                {
                    if (strlNodeColumns[cnt].Trim() != "")
                    {
                        strNewArray[count] = strlNodeColumns[cnt];
                        count++;
                    }
                }
                if (strNewArray.Length > 0)
                {
                    if (OrigianlName == null || OrigianlName == "")
                    {
                        OrigianlName = strNewArray[1];
                        // Published through CommonConstants only for the first row of the
                        // instance, while OrigianlName is still empty.
                        CommonConstants._modelImported = OrigianlName;
                    }
                    if ((strNewArray[1] != _productName) && (strNewArray[4] == "Device"))
                    {
                        strNewArray[1] = _productName;
                    }
                    strlNodeColumns = strNewArray;
                    #region Node Name
                    if (strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1] != null && strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1] != "")
                        objImportNodeData._NodeName = strlNodeColumns[_importFileHImportTagInfo._NodeName1Column + 1];
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Protocol
                    if (strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1] != "")
                        objImportNodeData._Protocol = strlNodeColumns[_importFileHImportTagInfo._ProtocolColumn + 1];
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Model
                    if (strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1] != "")
                    {
                        objImportNodeData._Model = strlNodeColumns[_importFileHImportTagInfo._ModelColumn + 1];
                        if (objImportNodeData._Model == "MODBUS Slave (Ev3)")
                        {
                            CommonConstants._isModbusSlave_Ev3defined = true;
                        }
                        else 
                        {
                            CommonConstants._isModbusSlave_Ev3defined = false;
                        }
                    }
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Port
                    if (strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1] != "")
                        objImportNodeData._Port = strlNodeColumns[_importFileHImportTagInfo._PortColumn + 1].Trim();
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Modbus Slave ID
                    // Same 0 to 255 range and FormatException behaviour as in GetNodeInformation.
                    if (strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1] != "" &&
                        (Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1]) >= 0 && Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1]) <= 255))
                        objImportNodeData._slaveID = Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusSlaveIDColumn + 1].Trim());
                    else
                    {
                        objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                        return objImportNodeData;
                    }
                    #endregion

                    #region Modbus Blk Size
                    if (strlNodeColumns.Length > 6)
                    {
                        if (strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1] != null && strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1] != "" &&
                        (Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1]) >= 0 && Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1]) <= 255))
                            objImportNodeData._ModbusBlkSz = Convert.ToInt32(strlNodeColumns[_importFileHImportTagInfo._modbusWordsColumn + 1].Trim());
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion

                    #region BaudRate
                    // Each later setting is required once the raw row is long enough: a row of 9
                    // raw cells must carry baud rate and parity but not data bits, stop bits or
                    // addresses.
                    if (strlNodeColumns.Length > 7)
                    {
                        if (strlNodeColumns[_importFileHImportTagInfo._BaudRate + 1] != null && strlNodeColumns[_importFileHImportTagInfo._BaudRate + 1] != "")
                            objImportNodeData._BaudRate = strlNodeColumns[_importFileHImportTagInfo._BaudRate + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                    #region Parity
                    if (strlNodeColumns.Length > 8)
                    {
                        if (strlNodeColumns[_importFileHImportTagInfo._Parity + 1] != null && strlNodeColumns[_importFileHImportTagInfo._Parity + 1] != "")
                            objImportNodeData._Parity = strlNodeColumns[_importFileHImportTagInfo._Parity + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                    #region DataBit
                    if (strlNodeColumns.Length > 9)
                    {
                        if (strlNodeColumns[_importFileHImportTagInfo._DataBit + 1] != null && strlNodeColumns[_importFileHImportTagInfo._DataBit + 1] != "")
                            objImportNodeData._DataBit = strlNodeColumns[_importFileHImportTagInfo._DataBit + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                    #region StopBit
                    if (strlNodeColumns.Length > 10)
                    {

                        if (strlNodeColumns[_importFileHImportTagInfo._StopBit + 1] != null && strlNodeColumns[_importFileHImportTagInfo._StopBit + 1] != "")
                            objImportNodeData._StopBit = strlNodeColumns[_importFileHImportTagInfo._StopBit + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                    #region Ethernet IPAddress
                    if (strlNodeColumns.Length > 11)
                    {
                        // A null here, left by compaction, returns WRONG_NODE_INFORMATION without
                        // advancing the offset.
                        if (strlNodeColumns[_importFileHImportTagInfo._EthernetIPAddress + 1] != null && strlNodeColumns[_importFileHImportTagInfo._EthernetIPAddress + 1] != "")
                            objImportNodeData._EthernetIPAddress = strlNodeColumns[_importFileHImportTagInfo._EthernetIPAddress + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                    #region Ip Address
                    // Unlike GetNodeInformation, the node address is checked and an empty one is
                    // reported as an error.
                    if (strlNodeColumns.Length > 12)
                    {
                        if (strlNodeColumns[_importFileHImportTagInfo._NodeAddress + 1] != null && strlNodeColumns[_importFileHImportTagInfo._NodeAddress + 1] != "")
                            objImportNodeData._NodeAddress = strlNodeColumns[_importFileHImportTagInfo._NodeAddress + 1];
                        else
                        {
                            objImportNodeData._NodeError = Convert.ToInt32(ImportNodeErrorWarning.WRONG_NODE_INFORMATION);
                            return objImportNodeData;
                        }
                    }
                    #endregion
                }
                _importFileHCurrLineNumber++;
            }

            // No remapping stage follows, so the row is returned as parsed.
            _importFileHCurrPointerPos = _importFileHFStream.Position;
            return objImportNodeData;
        }
        #endregion ReadFromCsVFile

        #region Log

        /// <summary>
        /// Writes one "row:message" line for each recognised code; codes not listed write nothing.
        /// The row number is the running counter, so it names the most recently consumed row rather
        /// than a physical line.
        /// </summary>
        public void WriteNodeErrorWarningToLogFile(ImportNodeErrorWarning pNodeErrWarning, string _nodeName)
        {
            if (pNodeErrWarning == ImportNodeErrorWarning.INVALID_MODEL)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodeInvalidModel);
            else if (pNodeErrWarning == ImportNodeErrorWarning.INVALID_PROTOCOL)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodeInvalidProtocol);
            else if (pNodeErrWarning == ImportNodeErrorWarning.NODE_ADDRESS_AUTOGENERATED)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodeAddAutoGenerated);
            else if (pNodeErrWarning == ImportNodeErrorWarning.NODE_NAME_PRESENT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodeNamePresent);
            else if (pNodeErrWarning == ImportNodeErrorWarning.PROTOCOL_DEFINED_ON_PORT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodeProtocolDefinedOnPort);
            else if (pNodeErrWarning == ImportNodeErrorWarning.PRIZM_UNIT_DEFAULT_NODE)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportNodePrizmUnitDefaultNode);
            else if (pNodeErrWarning == ImportNodeErrorWarning.WRONG_NODE_INFORMATION)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber+":"+_nodeName+" is either not supported or information in csv is incorrect, hence cannot import tags for this node.");
            else if (pNodeErrWarning == ImportNodeErrorWarning.NODE_NOT_SUPPORTED_FOR_PRODUCT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":Node port is not supported for the current product");
            // A separate test after the chain, so it runs whichever branch above was taken.
            if (pNodeErrWarning == ImportNodeErrorWarning.INVALID_TOSHIBA_PROTOCOL)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":Incompatible Toshiba node found in application.");
        }
        /// <summary>
        /// Writes one "row:message" line per recognised tag code, with the tag name and node name
        /// inserted where a message uses them; codes not listed write nothing.
        /// </summary>
        public void WriteTagErrorWarningToLogFile(ImportTagErrors pTagErrWarning, string _tagName, string _nodeName)
        {
            if (pTagErrWarning == ImportTagErrors.WRONG_TAG_HEADER)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongTagHeader);
            else if (pTagErrWarning == ImportTagErrors.INVALID_TAG_COLUMN_COUNT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrInvalidTagColumnCount);
            else if (pTagErrWarning == ImportTagErrors.INVALID_TAG_INFORMATION)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrInvalidTagInformation);
            else if (pTagErrWarning == ImportTagErrors.DUPLICATE_TAG_ADDRESS)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber+":Tag "+_tagName+" is already present, hence it is not imported.");
            else if (pTagErrWarning == ImportTagErrors.DUPLICATE_NATIVE_ADDRESS)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrDupNativeTagAddress);
            else if (pTagErrWarning == ImportTagErrors.DUPLICATE_TAG_NAME)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrDuplicateTagName);
            else if (pTagErrWarning == ImportTagErrors.WRONG_TAG_ADDRESS)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":Tag " + _tagName + " is not imported, It is either not supported for "+_nodeName+" or the address is invalid.");
            else if (pTagErrWarning == ImportTagErrors.WRONG_TAG_NAME)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongTagName + _tagName);
            else if (pTagErrWarning == ImportTagErrors.WRONG_TAG_TYPE)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongTagType);
            else if (pTagErrWarning == ImportTagErrors.WRONG_NO_OF_BYTES)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongNoofBytes);
            else if (pTagErrWarning == ImportTagErrors.WRONG_PREFIX)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongPrefix);
            else if (pTagErrWarning == ImportTagErrors.WRONG_NODE_NAME)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":Tag " + _tagName + " not imported, as modbus mapping is not defined.");
            else if (pTagErrWarning == ImportTagErrors.WRONG_PORT_NAME)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrWrongPortName);
            else if (pTagErrWarning == ImportTagErrors.TAG_LIMIT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrTagLimitReached);
            else if (pTagErrWarning == ImportTagErrors.TAG_ADDED_WITH_AUTOGENERATED_TAG_NAME)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrTagAddedWithAutoGeneratedTagName);
            else if (pTagErrWarning == ImportTagErrors.TAG_CANNOT_REPLACE)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrTagAddedWithAutoGeneratedTagName);
            else if (pTagErrWarning == ImportTagErrors.TAG_REPLACED)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrTagAddedWithAutoGeneratedTagName);
            else if (pTagErrWarning == ImportTagErrors.STRING_NOT_SUPPORT)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strStringNotSupport);
            else if (pTagErrWarning == ImportTagErrors.WRONG_TAG_INFORMATION)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":Wrong tag information. Import cannot continue further");
            else if (pTagErrWarning == ImportTagErrors.TAG_MAPPING_ERROR)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strTagMappingError + _tagName);
            else if(pTagErrWarning == ImportTagErrors.EXPANSION_TAG)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ":" + CommonConstants.strImportTagErrExpansion+ "." + _tagName);

        }
        /// <summary>
        /// NOERROR writes nothing; the three header codes each write one line prefixed with the
        /// current row counter.
        /// </summary>
        public void WriteFileHeaderErrors(ExportTagErrors pExportTagErrors)
        {
            if (pExportTagErrors == ExportTagErrors.WRONG_FILE_HEADER)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ": Wrong File Header");
            else if (pExportTagErrors == ExportTagErrors.WRONG_SLAVEHEADER)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ": Incorrect Flexilogics Slave File");
            else if (pExportTagErrors == ExportTagErrors.WRONG_IMPORT_FILE)
                _importFileHErrWr.WriteLine(_importFileHCurrLineNumber + ": Incorrect Import Tag File");
        }
        #endregion Log

        #region CloseFiles

        /// <summary>
        /// Closes the session stream and log writer and empties and disposes both lookup DataSets;
        /// the null checks allow it after an export construction that opened no stream. Lookups
        /// through IsModelSupport and the protocol methods no longer find rows after this.
        /// </summary>
        public void CloseTheFiles()
        {
            if (_importFileHFStream != null)
            {
                _importFileHFStream.Close();
                _importFileHFStream.Dispose();
            }
            if (_importFileHErrWr != null)
            {
                _importFileHErrWr.Close();
                _importFileHErrWr.Dispose();
            }
            if (dsReadPLCFile != null)
            {
                dsReadPLCFile.Clear();
                dsReadPLCFile.Dispose();
            }

            if (dsReadModelInfoFile != null)
            {
                dsReadModelInfoFile.Clear();
                dsReadModelInfoFile.Dispose();
            }
        }

        #endregion CloseFiles

        #region WrittenToDatabase

        /// <summary>
        /// Writes the header block at the stream's current position, one line per item: project
        /// type ("IEC" or "Native"), version, a slave header line with value 1 only when
        /// _g_ExportTagAtSaving is set, the current date and time, the total tag count and a blank
        /// line. Each item line is start character, separator, label and separator, followed by its
        /// value and a newline.
        /// </summary>
        public void WriteExportFileHeader()
        {
            int fileByteLength = 1;
            byte[] bArray = new byte[500];
            bArray = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV + CommonConstants.strProjectType + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            // The project type follows g_Support_IEC_Ladder at the moment of writing.
            if (CommonConstants.g_Support_IEC_Ladder)
                bArray = StringToByte("IEC"+ CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);//straon project type
            else
                bArray = StringToByte("Native" + CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);//native project type
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV + CommonConstants.strImportTagsVersion + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            // _importFileHVersion is 2 unless ModifyFileHeaderInformation has read and raised it.
            bArray = StringToByte(_importFileHVersion.ToString() + CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            if (CommonConstants._g_ExportTagAtSaving)
            {
                bArray = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV + CoreConstStrings.SlaveVHdr + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
                _importFileHFStream.Write(bArray, 0, bArray.Length);
                bArray = StringToByte("1" + CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
                _importFileHFStream.Write(bArray, 0, bArray.Length);
            }
            bArray = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV + CommonConstants.strImportTagsDate + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            // DateTime.ToString without a format uses the current culture, so the text differs
            // between machines.
            bArray = StringToByte(DateTime.Now.ToString() + CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strImportTagsFileStartCharacter + CommonConstants.strImportTagsCSV + CommonConstants.strImportTagsTotalTags + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            // The count set through TotalTagsTobeExported or by the last WriteTagInformation call.
            bArray = StringToByte(_importFileHTotalTags.ToString() + CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);

        }

        /// <summary>
        /// Writes the node section's marker line: start character, separator, then the names from
        /// lstNodeColInformation joined by the separator with none after the last, then a newline.
        /// SetNodeTagStartPointers finds the node section by this marker when the file is read
        /// back.
        /// </summary>
        public void CreateNodeHeader()
        {
            byte[] bArray = new byte[500];
            bArray = StringToByte(CommonConstants.strImportNodeStartCharacter + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            for (int iCount = 0; iCount < CommonConstants.lstNodeColInformation.Count; iCount++)
            {
                bArray = StringToByte(CommonConstants.lstNodeColInformation[iCount].ToString(), _importFileHExportTagInfo._Ascii);
                _importFileHFStream.Write(bArray, 0, bArray.Length);
                if (iCount != CommonConstants.lstNodeColInformation.Count - 1)
                {
                    bArray = StringToByte(CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
                    _importFileHFStream.Write(bArray, 0, bArray.Length);
                }
            }
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
        }
        /// <summary>
        /// Writes a blank line, then the tag marker line with the IEC or native column-name list
        /// chosen by g_Support_IEC_Ladder, then a newline; the reader measures this line's length
        /// to find where the tag section starts.
        /// </summary>
        public void CreateTagHeader()
        {
            byte[] bArray = new byte[500];
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strImportTagStartCharacter + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                for (int iCount = 0; iCount < CommonConstants.lstTagColInformation.Count; iCount++)
                {
                    bArray = StringToByte(CommonConstants.lstTagColInformation[iCount].ToString(), _importFileHExportTagInfo._Ascii);
                    _importFileHFStream.Write(bArray, 0, bArray.Length);
                    if (iCount != CommonConstants.lstTagColInformation.Count - 1)
                    {
                        bArray = StringToByte(CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
                        _importFileHFStream.Write(bArray, 0, bArray.Length);
                    }
                }
            }
            else
            {
                for (int iCount = 0; iCount < CommonConstants.lstTagColInformation_Native.Count; iCount++)
                {
                    bArray = StringToByte(CommonConstants.lstTagColInformation_Native[iCount].ToString(), _importFileHExportTagInfo._Ascii);
                    _importFileHFStream.Write(bArray, 0, bArray.Length);
                    if (iCount != CommonConstants.lstTagColInformation_Native.Count - 1)
                    {
                        bArray = StringToByte(CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);
                        _importFileHFStream.Write(bArray, 0, bArray.Length);
                    }
                }
            }
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);

        }

        /// <summary>
        /// Writes one node row: the number piNumber + _importFileHNodeCount, the separator, the
        /// node's 12 column values and a newline. The offset is 0 until StoretagsInTemporaryFile
        /// stores the existing node count, so with 5 nodes already in the file piNumber 1 is
        /// written as 6.
        /// </summary>
        public void WriteNodeInformation(CommonConstants.NodeInfo pobjNodeInfo, int piNumber, int piProductId)
        {
            byte[] bArray = new byte[2000];
            bArray = StringToByte((piNumber + _importFileHNodeCount).ToString() + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);

            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(GetNodeColumnMatchingString(pobjNodeInfo, piProductId), _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = null;
        }
        /// <summary>
        /// Writes one tag row: its number, the separator, the column values from
        /// GetTagColumnMatchingString and a newline.
        /// </summary>
        public void WriteTagInformation(CommonConstants.Prizm3TagStructure pobjPrizm3TagStructure, CommonConstants.Prizm3BlockStructure pobjPrizm3BlockStructure, int piNumber, int piProductID)
        {
            byte[] bArray = new byte[2000];
            string tagString = "";
            bArray = StringToByte((piNumber + _importFileHTagCount).ToString() + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);

            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(GetTagColumnMatchingString(pobjPrizm3TagStructure, pobjPrizm3BlockStructure, piProductID), _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = null;

            // Keeps the highest number written as the total for the header; with 10 existing tags,
            // piNumber 3 gives 13.
            _importFileHTotalTags = piNumber + _importFileHTagCount;
        }
        /// <summary>
        /// Same as the overload above, but the row also carries the three mapping addresses, each
        /// quoted or written as "-".
        /// </summary>
        public void WriteTagInformation(CommonConstants.Prizm3TagStructure pobjPrizm3TagStructure, CommonConstants.Prizm3BlockStructure pobjPrizm3BlockStructure, int piNumber, int piProductID, string com1Add, string com2Add, string com3Add)
        {
            byte[] bArray = new byte[2000];
            string tagString = "";
            bArray = StringToByte((piNumber + _importFileHTagCount).ToString() + CommonConstants.strImportTagsCSV, _importFileHExportTagInfo._Ascii);

            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(GetTagColumnMatchingString(pobjPrizm3TagStructure, pobjPrizm3BlockStructure, piProductID, com1Add, com2Add, com3Add), _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            bArray = null;
            _importFileHTotalTags = piNumber + _importFileHTagCount;
        }

        /// <summary>
        /// Rescans the export target with its own encoding flag to find the tag header's position
        /// and length and the existing node and tag counts. StoretagsInTemporaryFile depends on
        /// these values, so this runs first; the file must already exist because the scan opens it
        /// with FileMode.Open.
        /// </summary>
        public void FindNodeAndTagStartAdd()
        {
            _importFileHblAscii = _importFileHExportTagInfo._Ascii;
            SetNodeTagStartPointers(_importFileHExportTagInfo._FileName);
        }

        /// <summary>
        /// Saves the tag section, header line included, to the temporary file, then reopens the
        /// export file for reading and writing and positions it so that new node rows are written
        /// where the tag section began. The existing counts are stored so that new rows are
        /// numbered after them.
        /// </summary>
        public void StoretagsInTemporaryFile()
        {
            // unicode files use two bytes per character
            int fileByteLength = 1;
            if (!_importFileHExportTagInfo._Ascii)
                fileByteLength = 2;
            FileStream tmpFileStream = new FileStream(_importFileHExportTagInfo._FileName, FileMode.Open, FileAccess.Read);
            FileStream tmpFile = new FileStream(_importFileHTempFile, FileMode.Create, FileAccess.Write);
            // ASCII example: a 50-byte tag header starting at byte 1000; the scan stopped after
            // its carriage return at 1051, so 1051 − 50 − 1 = 1000, the header's first byte.
            tmpFileStream.Seek(_importFileHTagStartPos - _importFileHTagHeaderLength - fileByteLength, SeekOrigin.Begin);
            // Copies from there to the end of file: the tag header line and every tag row after
            // it.
            byte[] bArray = new byte[tmpFileStream.Length - _importFileHTagStartPos + _importFileHTagHeaderLength + fileByteLength];
            tmpFileStream.Read(bArray, 0, bArray.Length);
            tmpFile.Write(bArray, 0, bArray.Length);
            tmpFileStream.Close();
            tmpFileStream.Dispose();
            tmpFile.Close();
            tmpFile.Dispose();
            // New nodes and tags are numbered after the existing ones from here on.
            _importFileHTagCount = _importFileHTotalTags;
            _importFileHNodeCount = _importFileHTotalNodes;
            // FileMode.Open keeps the existing content; the previous reference in
            // _importFileHFStream is replaced.
            _importFileHFStream = new FileStream(_importFileHExportTagInfo._FileName, FileMode.Open, FileAccess.ReadWrite);
            bArray = null;
            bArray = new byte[10];
            bArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            // Steps back a further newline length, so rows written next start at the newline
            // before the tag header and overwrite the old tag section, which StoreTagsFromTempFile
            // then writes back after them.
            _importFileHFStream.Seek(_importFileHTagStartPos - _importFileHTagHeaderLength - bArray.Length - fileByteLength, SeekOrigin.Begin);


        }
        /// <summary>
        /// Writes a newline and the saved tag section at the stream's current position, then
        /// deletes the temporary file. It depends on the file created by StoretagsInTemporaryFile,
        /// so it must run after that call and after the new node rows.
        /// </summary>
        public void StoreTagsFromTempFile()
        {
            FileStream tmpFileStream = new FileStream(_importFileHTempFile, FileMode.Open, FileAccess.Read);

            byte[] bArray = new byte[tmpFileStream.Length];
            byte[] bNewArray = new byte[100];
            tmpFileStream.Read(bArray, 0, bArray.Length);
            bNewArray = StringToByte(CommonConstants.strNewLineCharacter, _importFileHExportTagInfo._Ascii);
            _importFileHFStream.Write(bNewArray, 0, bNewArray.Length);
            bNewArray = null;
            _importFileHFStream.Write(bArray, 0, bArray.Length);
            tmpFileStream.Close();
            tmpFileStream.Dispose();
            File.Delete(_importFileHTempFile);

        }

        /// <summary>
        /// Rewrites the header with a raised version number. It reads lines from the start until
        /// the total-tags label, copies everything after that line to the temporary file, writes a
        /// fresh header at offset 0, copies the saved rest back and cuts the file to the new end.
        /// It uses the same temporary file name as the tag splice, so it must not run between
        /// StoretagsInTemporaryFile and StoreTagsFromTempFile.
        /// </summary>
        public void ModifyFileHeaderInformation()
        {
            System.Text.ASCIIEncoding objAscii = new System.Text.ASCIIEncoding();
            String strTempString = "";
            FileStream tmpFile = new FileStream(_importFileHTempFile, FileMode.Create, FileAccess.ReadWrite);
            _importFileHFStream.Seek(0, SeekOrigin.Begin);
            bool flag = true;
            string readData = "";
            string[] s = new string[10];
            while (flag && _importFileHFStream.Position < _importFileHFStream.Length)
            {
                readData = ReadLine(_importFileHFStream, _importFileHExportTagInfo._Ascii);
                if (readData.Contains(CommonConstants.strImportTagsFileStartCharacter))
                {
                    if (readData.Contains(CommonConstants.strImportTagsVersion))
                    {

                        // When the separator is a comma, a version line "start,label,3" splits so
                        // that s[2] is "3" and the version becomes 4; text that does not parse
                        // sets the version to 1.
                        s = readData.Split(',');
                        bool result = Int32.TryParse(s[2], out _importFileHVersion);
                        if (!result)
                            _importFileHVersion = 1;
                        else
                            _importFileHVersion = _importFileHVersion + 1;
                    }
                }

                // The header ends at the total-tags line; if that label is never found, the loop
                // reads to the end of file and nothing is copied afterwards.
                if (readData.Contains(CommonConstants.strImportTagsTotalTags))
                {
                    break;
                }
            }

            // unicode files use two bytes per character
            int fileByteLength = 1;
            if (!_importFileHExportTagInfo._Ascii)
                fileByteLength = 2;
            // In an ASCII file ReadLine stopped after the carriage return, so this steps over the
            // line feed that follows it.
            _importFileHFStream.Seek(_importFileHFStream.Position + fileByteLength, SeekOrigin.Begin);




            while (_importFileHFStream.Position < _importFileHFStream.Length)
            {
                long temp = 0;
                // Copies in chunks of at most 1000 bytes; a 2500-byte remainder goes as 1000, 1000
                // and 500.
                if ((_importFileHFStream.Length - _importFileHFStream.Position) < 1000)
                    temp = (_importFileHFStream.Length - _importFileHFStream.Position);
                else
                    temp = 1000;
                byte[] bArray;
                bArray = new byte[temp];
                _importFileHFStream.Read(bArray, 0, bArray.Length);
                tmpFile.Write(bArray, 0, bArray.Length);
                strTempString = objAscii.GetString(bArray);
                bArray = null;
            }

            _importFileHFStream.Seek(0, SeekOrigin.Begin);
           
            // The new header may differ in length from the old one, because the version, date and
            // tag count change.
            WriteExportFileHeader();

            tmpFile.Seek(0, SeekOrigin.Begin);
            while (tmpFile.Position < tmpFile.Length)
            {
                long temp = 0;
                if ((tmpFile.Length - tmpFile.Position) < 1000)
                    temp = (tmpFile.Length - tmpFile.Position);
                else
                    temp = 1000;
                byte[] bArray1;
                bArray1 = new byte[temp];
                tmpFile.Read(bArray1, 0, bArray1.Length);
                _importFileHFStream.Write(bArray1, 0, bArray1.Length);
                bArray1 = null;
            }
            // Cuts the file at the end of the restored data, so a header that became shorter
            // leaves no old bytes behind.
            _importFileHFStream.SetLength(_importFileHFStream.Position);
            
            tmpFile.Close();
            tmpFile.Dispose();
            // The temporary file name is relative, so it lives in the current working directory.
            File.Delete(_importFileHTempFile);
        }
        #endregion WrittenToDatabase

        #region Properties
        /// <summary>
        /// Data-row count of the node section from the last scan.
        /// </summary>
        public int TotalNodes
        {
            get { return _importFileHTotalNodes; }
        }
        /// <summary>
        /// On import this is the scan's count; on export it is the value set through
        /// TotalTagsTobeExported or by WriteTagInformation.
        /// </summary>
        public int TotalTags
        {
            get { return _importFileHTotalTags; }
        }
        /// <summary>
        /// Reads _ViewLogFile from the import settings on each access and caches it in
        /// _importFileErrOpenFile.
        /// </summary>
        public bool IsImportFileErrFileView
        {
            get
            {
                _importFileErrOpenFile = _importFileHImportTagInfo._ViewLogFile;
                return _importFileErrOpenFile;
            }
        }
        /// <summary>
        /// Sets the count that WriteExportFileHeader writes into the total-tags line.
        /// </summary>
        public int TotalTagsTobeExported
        {
            set { _importFileHTotalTags = value; }
        }

        #endregion Properties

        #region PrivateFunctions
        /// <summary>
        /// Only delegates to SetNodeTagStartPointers for the import file.
        /// </summary>
        private void ReadFile(string pstrFileName)
        {
            SetNodeTagStartPointers(pstrFileName);
        }

        /// <summary>
        /// Reads one byte at a time from the stream's current position until a carriage return, a
        /// line feed or end of file, and returns the decoded text without the terminator. A
        /// carriage return ends the line without consuming the line feed, so the next call meets it
        /// at once and returns "", which is why callers skip blank results. In UTF-16 mode a line
        /// feed also consumes the byte after it.
        /// </summary>
        private string ReadLine(FileStream pFileStream, bool pblAscii)
        {
            byte[] bChar = new byte[500];
            byte bIndividualChar = 0;
            string strActualReadLine = "";
            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();
            ASCIIEncoding objASCIIEncoding = new ASCIIEncoding();
            int iCount = 0;
            // Stopping at the stream's length keeps ReadByte from returning -1, which
            // Convert.ToByte would reject.
            while (!(pFileStream.Position == pFileStream.Length))
            {
                bIndividualChar = Convert.ToByte(pFileStream.ReadByte());
                if (Convert.ToChar(bIndividualChar) != '\r' && Convert.ToChar(bIndividualChar) != '\n')
                {
                    // Doubles the 500-byte buffer whenever it is full, so a 700-byte line grows it
                    // to 1000.
                    if (iCount == bChar.Length)
                        Array.Resize(ref bChar, bChar.Length * 2);
                    bChar[iCount] = bIndividualChar;
                    iCount++;
                }
                else if (Convert.ToChar(bIndividualChar) == '\n' && !pblAscii)
                {
                    pFileStream.ReadByte();
                    break;
                }
                else
                    break;
            }
            // With no bytes collected the result is "", both at end of file and at a terminator
            // met straight away.
            if (iCount > 0)
            {
                // The whole buffer is decoded, not only the iCount bytes filled. The
                // unused zero bytes decode to '\0' characters, and the Trim below removes them
                // from both ends.
                if (pblAscii)

                    strActualReadLine = objASCIIEncoding.GetString(bChar).Trim('\0');
                else
                    strActualReadLine = objUnicodeEncoding.GetString(bChar).Trim('\0');
            }
            return strActualReadLine;

        }

        /// <summary>
        /// Scans the file from the start with a separate stream. It records the position after the
        /// node marker line and after the tag marker line, the tag marker line's byte length, and
        /// the number of data rows after each marker, then sets the resume offset to the first node
        /// row.
        /// </summary>
        private void SetNodeTagStartPointers(string pstrFileName)
        {
            bool blTagStart = false;
            bool blNodeStart = false;
            int iNodeCount = -1;
            int iTagCount = -1;
            // A separate stream, closed at the end, so the scan does not disturb the session
            // stream.
            FileStream tmpFileStream = new FileStream(pstrFileName, FileMode.Open);
            string strTempString = "";
            while (!(tmpFileStream.Position == tmpFileStream.Length))
            {
                strTempString = ReadLine(tmpFileStream, _importFileHblAscii);
                // Blank lines and lines starting with a comma are neither examined for markers nor
                // counted.
                if (strTempString.Trim() == "" || strTempString.StartsWith(","))
                    continue;
                // A node marker counts only before any tag marker; the saved position is just
                // after the marker line, where the first node read begins.
                if (strTempString.Contains(CommonConstants.strImportNodeStartCharacter))
                {
                    if (!blTagStart)
                    {
                        _importFileHNodeStartPos = tmpFileStream.Position;
                        blNodeStart = true;
                    }
                }
                // The header length is measured with the export encoding flag;
                // StoretagsInTemporaryFile uses it to step back from the tag start to the header's
                // first byte.
                if (strTempString.Contains(CommonConstants.strImportTagStartCharacter))
                {
                    byte[] strTemp = new byte[200];
                    blTagStart = true;
                    blNodeStart = false;
                    strTemp = StringToByte(strTempString, _importFileHExportTagInfo._Ascii);
                    _importFileHTagHeaderLength = strTemp.Length;
                    _importFileHTagStartPos = tmpFileStream.Position;
                }
                // The marker line raises its counter from -1 to 0, so each count is the number of
                // data rows after its marker. Example: a node marker followed by 3 node rows gives
                // 3; the tag marker line stops node counting.
                if (blNodeStart)
                    iNodeCount++;
                if (blTagStart)
                    iTagCount++;
            }
           
            // A file without a marker reports 0 rows instead of -1.
            if (iTagCount == -1)
                iTagCount = 0;
            if (iNodeCount == -1)
                iNodeCount = 0;
            _importFileHTotalTags = iTagCount;
            _importFileHTotalNodes = iNodeCount;
            tmpFileStream.Close();
            tmpFileStream.Dispose();
            // Import reading starts at the first node row.
            _importFileHCurrPointerPos = _importFileHNodeStartPos;
           
        }


        /// <summary>
        /// ASCII or UTF-16 little-endian; GetBytes adds no byte-order mark, and in ASCII mode
        /// characters outside ASCII become '?'.
        /// </summary>
        private byte[] StringToByte(string strtoConvert, bool pIsAscii)
        {
            Encoding encAscii = Encoding.ASCII;
            Encoding encUnicode = Encoding.Unicode;
            if (pIsAscii)
            {
                return (Encoding.ASCII.GetBytes(strtoConvert));
            }
            return (Encoding.Unicode.GetBytes(strtoConvert));
        }
        /// <summary>
        /// Maps a tag type byte to its export text; Bit gives "Coil", Mapped gives "bit-addressed
        /// register", and Word and every other value give "Register".
        /// </summary>
        private string GetTagType(byte pbtTagType)
        {
            string strTagType = "";
            if (pbtTagType == (byte)TagTypeList.Bit)
                strTagType = "Coil";
            else if (pbtTagType == (byte)TagTypeList.Word)
                strTagType = "Register";
            else if (pbtTagType == (byte)TagTypeList.Mapped)
                strTagType = "bit-addressed register";
            else
                strTagType = "Register";
            return strTagType;
        }
        /// <summary>
        /// COM IDs 1, 2 and 3 give "Com1", "Com2" and "Ethernet". Any other ID gives "HMI" for the
        /// listed product IDs and CommonConstants.PrizmUnit for all remaining products.
        /// </summary>
        private string GetTagPortName(int piComId, int piProductID)
        {
            string strPort = "";
            if (piComId == 1)
                strPort = "Com1";
            else if (piComId == 2)
                strPort = "Com2";
            else if (piComId == 3)
                strPort = "Ethernet";
            else
                if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_MQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ010_B))
                    strPort = "HMI";
                else if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ001_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ010_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ011_B) ||
                         piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ001_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ010_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ011_B))
                    strPort = "HMI";
                else strPort = CommonConstants.PrizmUnit;
            return strPort;
        }

        /// <summary>
        /// Port bytes 1, 2 and 3 give "COM1", "COM2" and "Ethernet", the upper-case forms that
        /// GetNodeInformation compares against on import; any byte above 3 gives "".
        /// </summary>
        private string GetNodePortName(byte pbtNode, int piProductID)
        {
            string strNodeName = "";
            switch (pbtNode)
            {
                case 0:
                    strNodeName = "Com1";
                    if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_MQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ3_TQ010_B))
                        strNodeName = "HMI";
                    else if (piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ000_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ001_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ010_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_MQ011_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ000_B) ||
                             piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ001_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ010_B) || piProductID == Convert.ToInt32(ProductID.PRODUCT_NQ5_SQ011_B))
                        strNodeName = "HMI";
                    strNodeName = CommonConstants.PrizmUnit;
                    break;
                case 1:
                    strNodeName = "COM1";
                    break;
                case 2:
                    strNodeName = "COM2";
                    break;
                case 3:
                    strNodeName = "Ethernet";
                    break;
            }
            return strNodeName;

        }
        /// <summary>
        /// Builds the text of one tag row. Values come from GetTagColValue by column index; in IEC
        /// mode several are replaced by "-" when they do not apply, so that every cell is non-empty
        /// and keeps its position when the importer drops empty cells.
        /// </summary>
        private string GetTagColumnMatchingString(CommonConstants.Prizm3TagStructure pobjTagStructure, CommonConstants.Prizm3BlockStructure pobjBlockStructure, int piProductId)
        {
            string strArray1, strArray3, strArray4, strArray5, strArray6, strArray7, strArray8;
            string strArray17 = "";
            string strArray18 = "";
            string strArray19 = "";
            string strArray20 = "";
            string strArray21 = "";
            string strArray22 = "";
            string strArray23 = "";
            string strArray24 = "";
            string strArray25 = "";
            string strArray26 = "";

            strArray1 = GetTagColValue(0, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray3 = GetTagColValue(1, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray4 = GetTagColValue(2, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray5 = GetTagColValue(3, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray6 = GetTagColValue(4, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray7 = GetTagColValue(5, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray8 = GetTagColValue(6, pobjTagStructure, pobjBlockStructure, piProductId);

            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // Unit tags, node ID 0, get "-" in column 3.
                if (pobjTagStructure._NodeID == 0) // for native pobjTagStructure._NodeID == 0 corresponds to unit
                {
                    strArray5 = "-";
                }
                // Columns 7 to 9 are exported only for system or expansion tags; all others get
                // "-".
                if (pobjTagStructure._IsTagSystem || pobjTagStructure._IsExpansionTag == Convert.ToByte(1))
                {
                    strArray17 = GetTagColValue(7, pobjTagStructure, pobjBlockStructure, piProductId);
                    strArray18 = GetTagColValue(8, pobjTagStructure, pobjBlockStructure, piProductId);
                    strArray19 = GetTagColValue(9, pobjTagStructure, pobjBlockStructure, piProductId);

                }
                else
                {
                    strArray17 = "-";
                    strArray18 = "-";
                    strArray19 = "-";

                }
                // Column 10 applies only to expansion tags.
                if (pobjTagStructure._IsExpansionTag == Convert.ToByte(1))
                    strArray20 = GetTagColValue(10, pobjTagStructure, pobjBlockStructure, piProductId);
                else strArray20 = "-";
                strArray21 = GetTagColValue(11, pobjTagStructure, pobjBlockStructure, piProductId);
                // Column 12 applies only to unit tags.
                if (pobjTagStructure._NodeID == 0)
                    strArray22 = GetTagColValue(12, pobjTagStructure, pobjBlockStructure, piProductId);
                else
                    strArray22 = "-";
                // An absent initial value is written as "-", which the importer turns back into
                // "".
                if ((pobjTagStructure._StratonInitialValue == null || pobjTagStructure._StratonInitialValue == ""))
                    strArray23 = "-";
                else
                    strArray23 = GetTagColValue(13, pobjTagStructure, pobjBlockStructure, piProductId);
                strArray24 = GetTagColValue(14, pobjTagStructure, pobjBlockStructure, piProductId);

                // A null dimension is exported as "0", which the importer treats as a scalar.
                if (pobjTagStructure._Dimension != null)
                    strArray25 = GetTagColValue(15, pobjTagStructure, pobjBlockStructure, piProductId);
                else
                    strArray25 = "0";
                if (pobjTagStructure._ArrTagInfo != null)
                    strArray26 = GetTagColValue(16, pobjTagStructure, pobjBlockStructure, piProductId);
                else
                    strArray26 = "";


                // 33 slots: 17 values with 16 separators between them and none after the last.
                string[] array = new string[33];
                array[0] = strArray1;
                array[1] = CommonConstants.strImportTagsCSV;
                array[2] = strArray3;
                array[3] = CommonConstants.strImportTagsCSV;
                array[4] = strArray4;
                array[5] = CommonConstants.strImportTagsCSV;
                array[6] = strArray5;
                array[7] = CommonConstants.strImportTagsCSV;
                array[8] = strArray6;
                array[9] = CommonConstants.strImportTagsCSV;
                array[10] = strArray7;
                array[11] = CommonConstants.strImportTagsCSV;
                array[12] = strArray8;
                array[13] = CommonConstants.strImportTagsCSV;
                array[14] = strArray17;
                array[15] = CommonConstants.strImportTagsCSV;
                array[16] = strArray18;
                array[17] = CommonConstants.strImportTagsCSV;
                array[18] = strArray19;
                array[19] = CommonConstants.strImportTagsCSV;
                array[20] = strArray20;
                array[21] = CommonConstants.strImportTagsCSV;
                array[22] = strArray21;
                array[23] = CommonConstants.strImportTagsCSV;
                array[24] = strArray22;
                array[25] = CommonConstants.strImportTagsCSV;
                array[26] = strArray23;
                array[27] = CommonConstants.strImportTagsCSV;
                array[28] = strArray24;
                array[29] = CommonConstants.strImportTagsCSV;
                array[30] = strArray25;
                array[31] = CommonConstants.strImportTagsCSV;
                array[32] = strArray26;
                return string.Concat(array);
            }
            else
            {
                //"TagId,TagName,TagType,PrefixType,Addr,NoOfBytes,Port,NodeName"
                string[] array = new string[13];
                // 13 slots: 7 values and 6 separators, the layout named in the comment above.
                array[0] = strArray1;
                array[1] = CommonConstants.strImportTagsCSV;
                array[2] = strArray3;
                array[3] = CommonConstants.strImportTagsCSV;
                array[4] = strArray4;
                array[5] = CommonConstants.strImportTagsCSV;
                array[6] = strArray5;
                array[7] = CommonConstants.strImportTagsCSV;
                array[8] = strArray6;
                array[9] = CommonConstants.strImportTagsCSV;
                array[10] = strArray7;
                array[11] = CommonConstants.strImportTagsCSV;
                array[12] = strArray8;
                return string.Concat(array);
            }
        }
        // exports tags together with their com port mapping addresses
        private string GetTagColumnMatchingString(CommonConstants.Prizm3TagStructure pobjTagStructure, CommonConstants.Prizm3BlockStructure pobjBlockStructure, int piProductId, string com1Add, string com2Add, string com3Add)
        {
            // Same as the overload above for columns 0 to 14, followed by the three mapping
            // addresses and three more columns taken from indexes 18 to 20.
            string strArray1, strArray3, strArray4, strArray5, strArray6, strArray7, strArray8;
            string strArray17 = "";
            string strArray18 = "";
            string strArray19 = "";
            string strArray20 = "";
            string strArray21 = "";
            string strArray22 = "";
            string strArray23 = "";
            string strArray24 = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";

            strArray1 = GetTagColValue(0, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray3 = GetTagColValue(1, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray4 = GetTagColValue(2, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray5 = GetTagColValue(3, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray6 = GetTagColValue(4, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray7 = GetTagColValue(5, pobjTagStructure, pobjBlockStructure, piProductId);
            strArray8 = GetTagColValue(6, pobjTagStructure, pobjBlockStructure, piProductId);
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                if (pobjTagStructure._NodeID == 0) // for native pobjTagStructure._NodeID == 0 corresponds to unit
                {
                    strArray5 = "-";

                }
                if (pobjTagStructure._IsTagSystem || pobjTagStructure._IsExpansionTag == Convert.ToByte(1))
                {
                    strArray17 = GetTagColValue(7, pobjTagStructure, pobjBlockStructure, piProductId);
                    strArray18 = GetTagColValue(8, pobjTagStructure, pobjBlockStructure, piProductId);
                    strArray19 = GetTagColValue(9, pobjTagStructure, pobjBlockStructure, piProductId);

                }
                else
                {
                    strArray17 = "-";
                    strArray18 = "-";
                    strArray19 = "-";

                }
                if (pobjTagStructure._IsExpansionTag == Convert.ToByte(1))
                    strArray20 = GetTagColValue(10, pobjTagStructure, pobjBlockStructure, piProductId);
                else strArray20 = "-";
                strArray21 = GetTagColValue(11, pobjTagStructure, pobjBlockStructure, piProductId);
                if (pobjTagStructure._NodeID == 0)
                    strArray22 = GetTagColValue(12, pobjTagStructure, pobjBlockStructure, piProductId);
                else
                    strArray22 = "-";
                if ((pobjTagStructure._StratonInitialValue == null || pobjTagStructure._StratonInitialValue == ""))
                    strArray23 = "-";
                else
                    strArray23 = GetTagColValue(13, pobjTagStructure, pobjBlockStructure, piProductId);
                strArray24 = GetTagColValue(14, pobjTagStructure, pobjBlockStructure, piProductId);
                // Present mapping addresses are wrapped in single quotes and missing ones become
                // "-"; GetTagInformation_IEC strips the quotes again on import.
                if ((com1Add == null || com1Add == ""))
                    str1 = "-";
                else
                {
                    com1Add = "'" + com1Add + "'";
                    str1 = com1Add;
                }
                if ((com2Add == null || com2Add == ""))
                    str2 = "-";
                else
                {
                    com2Add = "'" + com2Add + "'";
                    str2 = com2Add;
                }
                if ((com3Add == null || com3Add == ""))
                    str3 = "-";
                else
                {
                    com3Add = "'" + com3Add + "'";
                    str3 = com3Add;
                }

                // Columns 18 to 20 come from whichever export columns those indexes are configured
                // to.
                string strArray27 = GetTagColValue(18, pobjTagStructure, pobjBlockStructure, piProductId);
                string strArray28 = GetTagColValue(19, pobjTagStructure, pobjBlockStructure, piProductId);
                string strArray29 = GetTagColValue(20, pobjTagStructure, pobjBlockStructure, piProductId);

                // 41 slots: 21 values and 20 separators.
                string[] array = new string[41];
                array[0] = strArray1;
                array[1] = CommonConstants.strImportTagsCSV;
                array[2] = strArray3;
                array[3] = CommonConstants.strImportTagsCSV;
                array[4] = strArray4;
                array[5] = CommonConstants.strImportTagsCSV;
                array[6] = strArray5;
                array[7] = CommonConstants.strImportTagsCSV;
                array[8] = strArray6;
                array[9] = CommonConstants.strImportTagsCSV;
                array[10] = strArray7;
                array[11] = CommonConstants.strImportTagsCSV;
                array[12] = strArray8;
                array[13] = CommonConstants.strImportTagsCSV;
                array[14] = strArray17;
                array[15] = CommonConstants.strImportTagsCSV;
                array[16] = strArray18;
                array[17] = CommonConstants.strImportTagsCSV;
                array[18] = strArray19;
                array[19] = CommonConstants.strImportTagsCSV;
                array[20] = strArray20;
                array[21] = CommonConstants.strImportTagsCSV;
                array[22] = strArray21;
                array[23] = CommonConstants.strImportTagsCSV;
                array[24] = strArray22;
                array[25] = CommonConstants.strImportTagsCSV;
                array[26] = strArray23;
                array[27] = CommonConstants.strImportTagsCSV;
                array[28] = strArray24;
                array[29] = CommonConstants.strImportTagsCSV;
                array[30] = str1;
                array[31] = CommonConstants.strImportTagsCSV;
                array[32] = str2;
                array[33] = CommonConstants.strImportTagsCSV;
                array[34] = str3;
                array[35] = CommonConstants.strImportTagsCSV;
                array[36] = strArray27;
                array[37] = CommonConstants.strImportTagsCSV;
                array[38] = strArray28;
                array[39] = CommonConstants.strImportTagsCSV;
                array[40] = strArray29;
                return string.Concat(array);
            }
            else
            {
                //"TagId,TagName,TagType,PrefixType,Addr,NoOfBytes,Port,NodeName"
                string[] array = new string[13];
                // Without IEC mode the mapping addresses are not written at all.
                array[0] = strArray1;
                array[1] = CommonConstants.strImportTagsCSV;
                array[2] = strArray3;
                array[3] = CommonConstants.strImportTagsCSV;
                array[4] = strArray4;
                array[5] = CommonConstants.strImportTagsCSV;
                array[6] = strArray5;
                array[7] = CommonConstants.strImportTagsCSV;
                array[8] = strArray6;
                array[9] = CommonConstants.strImportTagsCSV;
                array[10] = strArray7;
                array[11] = CommonConstants.strImportTagsCSV;
                array[12] = strArray8;
                return string.Concat(array);
            }

        }
        /// <summary>
        /// Returns the value for the export column whose configured index equals piColIndex. The
        /// configured columns are tested in a fixed order, so the first match wins, and an index
        /// that matches none returns "".
        /// </summary>
        private string GetTagColValue(int piColIndex, CommonConstants.Prizm3TagStructure pobjTagStructure, CommonConstants.Prizm3BlockStructure pobjBlockStructure, int piProductId)
        {
            if (_importFileHExportTagInfo._TagNameColumn == piColIndex)
                return pobjTagStructure._TagName;
            else if (_importFileHExportTagInfo._TagTypeColumn == piColIndex)
                return GetTagType(pobjTagStructure._TagType);
            else if (_importFileHExportTagInfo._TagPrefixColumn == piColIndex)
                return pobjTagStructure._strPrefix;
            else if (_importFileHExportTagInfo._TagAddressColumn == piColIndex)
            {
                // Mapped tags get the bit number after "_", padded to two digits: address A with
                // bit 5 gives "A_05", with bit 12 "A_12".
                string strReturnAddress = pobjTagStructure._TagAddress;
                if (pobjTagStructure._TagType == (byte)TagTypeList.Mapped)
                {
                    strReturnAddress = strReturnAddress + "_";
                    if (pobjTagStructure._BitNumber.ToString().Length == 1)
                        strReturnAddress = strReturnAddress + "0";
                    strReturnAddress = strReturnAddress + pobjTagStructure._BitNumber.ToString();
                }
                return strReturnAddress;
            }
            else if (_importFileHExportTagInfo._BytesColumn == piColIndex)
            {
                // IEC operator-panel and product-node tags export their IEC type name; the
                // importer derives the size again from it.
                if (CommonConstants.g_Support_IEC_Ladder && (pobjTagStructure._NodeName == "Operator Panel" || pobjTagStructure._NodeName == CommonConstants.GetProductName(CommonConstants.ProductDataInfo.iProductID)))   // ie TAUR_OP panel model is found with ladder logic enabled
                {
                    return pobjTagStructure._StratonDataType;
                }
                else
                {
                    // 0 gives "-", 1 gives "1L" or "1H" from _LowHigh, larger counts their number;
                    // the tag readers reverse each form.
                    if (pobjTagStructure._NoOfBytes == 0)
                        return "-";
                    else if (pobjTagStructure._NoOfBytes == 1)
                    {
                        if (pobjTagStructure._LowHigh == 0)
                            return pobjTagStructure._NoOfBytes.ToString() + "L";
                        else
                            return pobjTagStructure._NoOfBytes.ToString() + "H";
                    }
                    else
                        return pobjTagStructure._NoOfBytes.ToString();

                }
            }
            else if (_importFileHExportTagInfo._TagPortcolumn == piColIndex)
                return GetTagPortName(pobjTagStructure._ComID, piProductId);
            else if (_importFileHExportTagInfo._NodeName2Column == piColIndex)
                return pobjTagStructure._NodeName;
            else if (_importFileHExportTagInfo._NativePrefixColumn == piColIndex)
                return pobjTagStructure._nativePrefix;
            else if (_importFileHExportTagInfo._NativeAddressColumn == piColIndex)
            {
                if (pobjTagStructure._TagType == (byte)TagTypeList.Mapped)
                    return pobjTagStructure._nativeAddress + "_" + pobjTagStructure._BitNumber;
                else
                    return pobjTagStructure._nativeAddress;
            }
            else if (_importFileHExportTagInfo._NativeAddrValColumn == piColIndex)
                return pobjTagStructure._nativeAddrVal;
            else if (_importFileHExportTagInfo._SlotNumberColumn == piColIndex)
                return pobjTagStructure._slotNo.ToString();
            else if (_importFileHExportTagInfo._StratonBlockTypeColumn == piColIndex)
                return pobjTagStructure._StratonBlockType.ToString();
            else if (_importFileHExportTagInfo._StratonBlockNameColumn == piColIndex)
            {
                // Block types 0 and 1 give fixed group names; type 2 gives the tag name before its
                // first "/", so "B/V" gives "B", or "" when there is no slash. Other types reach
                // the final return "".
                if (pobjTagStructure._StratonBlockType == Convert.ToByte(0))
                    return CommonConstants.strGroupName_Global;
                else if (pobjTagStructure._StratonBlockType == Convert.ToByte(1))
                    return CommonConstants.strGroupName_Retain;
                else if (pobjTagStructure._StratonBlockType == Convert.ToByte(2))
                {
                    string strBlkName = "";
                    if (pobjTagStructure._TagName.Contains("/"))
                        strBlkName = pobjTagStructure._TagName.Substring(0, pobjTagStructure._TagName.IndexOf('/'));
                    return strBlkName;
                }
            }
            else if (_importFileHExportTagInfo._StratonInitialValueColumn == piColIndex)
                return pobjTagStructure._StratonInitialValue.ToString();
            else if (_importFileHExportTagInfo._IsRetentiveColumn == piColIndex)
                return pobjTagStructure._IsRetentiveRegister.ToString();
            else if (_importFileHExportTagInfo._StringLength == piColIndex)
                return pobjTagStructure._StratonDataTypeStringLength.ToString();
            else if (_importFileHExportTagInfo._DimensionColumn == piColIndex)
            {
                string dimnString = "";
                dimnString = pobjTagStructure._Dimension;
                // Commas become "*" so the value does not split into extra CSV cells: "2,3" is
                // written as "2*3".
                if (dimnString.Contains(","))
                    dimnString = dimnString.Replace(",", "*");
                return dimnString;
            }
            else if (_importFileHExportTagInfo._arrTagInfoColumn == piColIndex)
            {
                string arrTagInfoString = "";
                arrTagInfoString = pobjTagStructure._ArrTagInfo;
                // Same comma replacement as the dimension, reversed by the importer.
                if (arrTagInfoString.Contains(","))
                    arrTagInfoString = arrTagInfoString.Replace(",", "*");
                return arrTagInfoString;
            }
            return "";
        }
        /// <summary>
        /// Twelve values for column indexes 0 to 11, joined by the separator with none at the end.
        /// </summary>
        private string GetNodeColumnMatchingString(CommonConstants.NodeInfo pobjNodeInfo, int piProductId)
        {
            string strArray1 = GetNodeColValue(0, pobjNodeInfo, piProductId);
            string strArray2 = GetNodeColValue(1, pobjNodeInfo, piProductId);
            string strArray3 = GetNodeColValue(2, pobjNodeInfo, piProductId);
            string strArray4 = GetNodeColValue(3, pobjNodeInfo, piProductId);
            string strArray5 = GetNodeColValue(4, pobjNodeInfo, piProductId);
            string strArray6 = GetNodeColValue(5, pobjNodeInfo, piProductId);
            string strArray7 = GetNodeColValue(6, pobjNodeInfo, piProductId);
            string strArray8 = GetNodeColValue(7, pobjNodeInfo, piProductId);
            string strArray9 = GetNodeColValue(8, pobjNodeInfo, piProductId);
            string strArray10 = GetNodeColValue(9, pobjNodeInfo, piProductId);
            string strArray11 = GetNodeColValue(10, pobjNodeInfo, piProductId);
            string strArray12 = GetNodeColValue(11, pobjNodeInfo, piProductId);

            return strArray1 + CommonConstants.strImportTagsCSV + strArray2 + CommonConstants.strImportTagsCSV + strArray3 + CommonConstants.strImportTagsCSV + strArray4 + CommonConstants.strImportTagsCSV + strArray5 + CommonConstants.strImportTagsCSV + strArray6 + CommonConstants.strImportTagsCSV + strArray7 + CommonConstants.strImportTagsCSV + strArray8 + CommonConstants.strImportTagsCSV + strArray9 + CommonConstants.strImportTagsCSV + strArray10 + CommonConstants.strImportTagsCSV + strArray11 + CommonConstants.strImportTagsCSV + strArray12;

        }

        /// <summary>
        /// Returns the value for the node column whose configured index equals piColIndex; an empty
        /// model is written as "-", numeric settings as their decimal text, and an unmatched index
        /// as "".
        /// </summary>
        private string GetNodeColValue(int piColIndex, CommonConstants.NodeInfo pobjNodeInfo, int piProductId)
        {
            if (_importFileHExportTagInfo._NodeName1Column == piColIndex)
                return pobjNodeInfo._strName;
            else if (_importFileHExportTagInfo._ProtocolColumn == piColIndex)
                return pobjNodeInfo._strProtocol;
            else if (_importFileHExportTagInfo._ModelColumn == piColIndex)
            {
                if (pobjNodeInfo._strModel != "")

                    return pobjNodeInfo._strModel;

                else
                    return "-";
            }
            else if (_importFileHExportTagInfo._PortColumn == piColIndex)
                return GetNodePortName(pobjNodeInfo._btPort, piProductId);
            else if (_importFileHExportTagInfo._ModbusSlaveIDColumn == piColIndex)
            {
                return pobjNodeInfo._modbusSlaveID.ToString();
            }
            else if (_importFileHExportTagInfo._ModbusBlkSzColumn == piColIndex)
                return pobjNodeInfo._btModbusBlkSz.ToString();
            else if (_importFileHExportTagInfo._BaudRate == piColIndex)
                return pobjNodeInfo._btBaudRate.ToString();
            else if (_importFileHExportTagInfo._Parity == piColIndex)
                return pobjNodeInfo._btParity.ToString();
            else if (_importFileHExportTagInfo._DataBit == piColIndex)
                return pobjNodeInfo._btDataBits.ToString();
            else if (_importFileHExportTagInfo._StopBit == piColIndex)
                return pobjNodeInfo._btStopBits.ToString();
            else if (_importFileHExportTagInfo._EthernetIPAddress == piColIndex)
            {
                // Read from the project's header XML on every call, so each exported node row
                // reads that file again.
                string EthernetIPAddress = "0.0.0.0";

                EthernetIPAddress = GetEthernetIPAddress(_importFileHExportTagInfo._FileName);

                return EthernetIPAddress.ToString();
            }
            else if (_importFileHExportTagInfo._NodeAddress == piColIndex)
                return pobjNodeInfo._usAddress.ToString();
            return "";
        }
        public string GetEthernetIPAddress(string FileName)
        {
            string dataValue = "0.0.0.0";
            try
            {
                System.Data.DataTable dtPLCSettings = new System.Data.DataTable();
                int noofRow = 0;
                FileInfo fInfo = new FileInfo(FileName);
                

                // The path is the export file's folder, then the XProjectData subfolder, then the
                // header file name, joined with backslashes.
                string xmlFilePath = Path.GetDirectoryName(FileName) + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.HeaderXMLFile;

                if (File.Exists(xmlFilePath))
                {
                
                    System.Data.DataSet dsPLCSetting = new System.Data.DataSet();
                    dsPLCSetting.ReadXml(xmlFilePath);
                    // A missing EthStngs table leaves dtPLCSettings null; the exception from
                    // Select is caught below and the default returned.
                    dtPLCSettings = dsPLCSetting.Tables["EthStngs"];
                    System.Data.DataRow[] dr1 = dtPLCSettings.Select();

                    if (dr1.Length > 0)
                    {
                      
                            dataValue = dr1[0].ItemArray[2].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                ExceptionLogger.Operationslog(ex, "Error occurred in checking application's ethernet setting", "Error");
            }
            return dataValue;
             }
        #endregion PrivateFunctions

        #region Variables
        /// <summary>
        /// Row count written into the header; on import it comes from the scan.
        /// </summary>
        int _importFileHTotalTags = 0;
        int _importFileHTotalNodes = 0;
        /// <summary>
        /// Byte offset just after the node marker line.
        /// </summary>
        long _importFileHNodeStartPos;
        /// <summary>
        /// Byte offset just after the tag marker line; the splice methods step back from it.
        /// </summary>
        long _importFileHTagStartPos;
        /// <summary>
        /// Running row counter used as the prefix of every log line.
        /// </summary>
        int _importFileHCurrLineNumber = 0;
        /// <summary>
        /// Byte offset where the next row read resumes; every reader seeks here first and stores
        /// the stream position afterwards.
        /// </summary>
        long _importFileHCurrPointerPos;
        /// <summary>
        /// Encoding flag for ReadLine: ASCII when true, UTF-16 little-endian otherwise.
        /// </summary>
        bool _importFileHblAscii = false;
        /// <summary>
        /// The one stream shared by all readers and writers of this instance.
        /// </summary>
        FileStream _importFileHFStream;
        StreamWriter _importFileHErrWr;
        bool _importFileErrOpenFile = false;
        CommonConstants.ImportTagInfo _importFileHImportTagInfo;
        CommonConstants.ExportTagInfo _importFileHExportTagInfo;
        /// <summary>
        /// Offset added to new node row numbers; set to the existing count before a splice.
        /// </summary>
        int _importFileHNodeCount = 0;
        /// <summary>
        /// Offset added to new tag row numbers; set to the existing count before a splice.
        /// </summary>
        int _importFileHTagCount = 0;
        /// <summary>
        /// Relative name, so the temporary file is created in the current working directory and
        /// shared by the tag splice and the header rewrite.
        /// </summary>
        string _importFileHTempFile = "tempFile.csv";
        /// <summary>
        /// Encoded byte length of the tag marker line, without its terminator.
        /// </summary>
        int _importFileHTagHeaderLength = 0;
        /// <summary>
        /// Version written by WriteExportFileHeader; ModifyFileHeaderInformation replaces it with
        /// the file's version plus one.
        /// </summary>
        int _importFileHVersion = 2;
        DataSet dsReadPLCFile;// this contains the xml file record to get the datarow
        DataSet dsReadModelInfoFile;
        string _productName = "";
        /// <summary>
        /// Name from the first node row of this instance; base of every generated slave node name.
        /// </summary>
        string OrigianlName = "";
        string strPLCFileName = "";
        string strModelInfoFileName = "";
        /// <summary>
        /// Also the return value of the most recent IsModelSupport call.
        /// </summary>
        bool flag = false;// to check if particular model is supported by this product or not
        /// <summary>
        /// Code from the port-mapping handlers, shared between node reading and later tag reading:
        /// 1 to 7 select port and model, -1 stops further handler calls, and 0 means no mapping
        /// yet.
        /// </summary>
        int status = 0;
        /// <summary>
        /// Port byte passed to the protocol-count handler: 1 for COM1, 2 for COM2, 3 for Ethernet,
        /// as set in GetNodeInformation.
        /// </summary>
        public byte port = 0;
        /// <summary>
        /// Count returned through ref by the protocol-count handler; generated node and tag names
        /// append Count + 1.
        /// </summary>
        private int Count = 0;
        #endregion Variables

        #region EventDelegates
        /// <summary>
        /// Handlers return the code stored in status: 1 to 4 for COM1 and COM2 nodes, 5 to 7 for
        /// Ethernet, -1 to stop further calls, and zero or another negative value to leave the row
        /// unchanged.
        /// </summary>
        public delegate int ImportSlaveTagAtCom1Com2(string port);
        public delegate int ImportSlaveTagAtEthernet(string port);
        public delegate int ImportModbusSlaveTagAtCom1Com2(string port);
        public delegate int ImportModbusSlaveTagAtEthernet(string port);
        /// <summary>
        /// The ref count a handler leaves is used as Count + 1 in generated names; the bool result
        /// does not change the name.
        /// </summary>
        public delegate bool IsProtocolDefine(byte Port, ref int count);
        public delegate string ModelImported(string modelName);
        public event ImportSlaveTagAtCom1Com2 _importSlaveTagAtCom1Com2;
        public event ImportSlaveTagAtEthernet _importSlaveTagAtEthernet;
        public event ImportModbusSlaveTagAtCom1Com2 _importModbusSlaveTagAtCom1Com2;
        public event ImportModbusSlaveTagAtEthernet _importModbusSlaveTagAtEthernet;
        public event IsProtocolDefine _IsProtocolDefine;
        public event ModelImported _ModelImported;
        #endregion
    }
}
