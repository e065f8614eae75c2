using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using ExpansionConfiguration;

namespace ClassList
{
    /// <summary>
    /// The conversion steps that XmlToSqliteConversion and the object handlers call: the screen,
    /// node, MQTT and expansion sections, and the writers of the object kinds that the other pieces
    /// leave out (static shapes, word buttons, bit data, meters, alarm windows, XY reference lines
    /// and the label texts). Like their siblings they append value tuples to the shared builders,
    /// which ExecuteAllObjects and Execute_All_Animation insert; the sections that have no builder
    /// insert their own rows with parameters.
    /// </summary>
    public partial class SqliteConvert
    {
        #region Colour

        /// <summary>
        /// Colour text of the runtime database for a colour value of the project files. A value
        /// below the palette size is a palette index (the colour-index columns of the object
        /// files) and is looked up in Col256Supported; any other value is a true colour ARGB
        /// value (the ...TrueCol columns), whose alpha is dropped. The text is "#RRGGBB", the form
        /// that sits beside the literal "transparent" in the same columns (guess: the tree shows
        /// no consumer of the text).
        /// </summary>
        public static string TrueRGBSupportColor(uint pColor)
        {
            byte red;
            byte green;
            byte blue;
            if (pColor < (uint)Col256Supported.GetLength(0))
            {
                red = Col256Supported[pColor, 0];
                green = Col256Supported[pColor, 1];
                blue = Col256Supported[pColor, 2];
            }
            else
            {
                red = (byte)(pColor >> 16);
                green = (byte)(pColor >> 8);
                blue = (byte)pColor;
            }
            return "#" + red.ToString("X2") + green.ToString("X2") + blue.ToString("X2");
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The rows of an object in an object file table. Most tables key the object by ObjID;
        /// the analog meter tables key it by PObjID (the object that owns the meter parts).
        /// </summary>
        private static DataRow[] SelectObjectRows(DataTable pTable, uint pObjID)
        {
            if (pTable == null)
                return new DataRow[0];
            if (pTable.Columns.Contains("ObjID"))
                return pTable.Select("ObjID = '" + pObjID + "'");
            if (pTable.Columns.Contains("PObjID"))
                return pTable.Select("PObjID = '" + pObjID + "'");
            return new DataRow[0];
        }

        /// <summary>
        /// The text of an optional column: an empty string when the column is absent or empty.
        /// </summary>
        private static string ColumnText(DataRow pRow, string pColumn)
        {
            if (!pRow.Table.Columns.Contains(pColumn) || pRow[pColumn] == DBNull.Value)
                return string.Empty;
            return Convert.ToString(pRow[pColumn]);
        }

        /// <summary>
        /// The number of an optional column: 0 when the column is absent or empty. Flags stored
        /// as "True"/"False" give 1 and 0.
        /// </summary>
        private static double ColumnNumber(DataRow pRow, string pColumn)
        {
            string text = ColumnText(pRow, pColumn);
            if (text.Length == 0)
                return 0;
            bool flag;
            if (bool.TryParse(text, out flag))
                return flag ? 1 : 0;
            return Convert.ToDouble(text, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Registers a data tag of an object with its screen, passing the object row along when
        /// the tag is an array element, as the display and entry writers do. Returns the tag ID to
        /// store, with -1 (no tag) stored as 0.
        /// </summary>
        private int RegisterObjectDataTag(DataRow pObjRow, uint pScreenNo, int pTagID)
        {
            if (pTagID == -1)
                return 0;
            if (pTagID > 0)
            {
                if (pObjRow.Table.Columns.Contains("ATgIsTA") && Convert.ToBoolean(pObjRow["ATgIsTA"]))
                {
                    _istagApresentForArray = true;
                    Write_ScreenTag(pScreenNo, pTagID, pObjRow);
                }
                else
                    Write_ScreenTag(pScreenNo, pTagID);
            }
            return pTagID;
        }

        /// <summary>
        /// Text of a project file placed in a quoted SQL literal: quotes are doubled.
        /// </summary>
        private static string SqlText(string pText)
        {
            return (pText ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Reads an XML data file of the project into a DataSet; null when the file is absent.
        /// </summary>
        private static DataSet ReadProjectDataFile(string pFilePath)
        {
            if (!File.Exists(pFilePath))
                return null;
            DataSet ds = new DataSet();
            ds.ReadXml(pFilePath);
            return ds;
        }

        /// <summary>
        /// The file of a screen folder that holds the objects of one ObjType, as the objects write
        /// it: the number of the type, except the single bar graph (21), which writes the file of
        /// its drawing tool, and the historical trend, whose file bears its name.
        /// </summary>
        private static string ObjectDataFile(int pObjType)
        {
            if (pObjType == (int)ScreenObjectType.BARDISPLAY)
                pObjType = (int)DrawingObjects.SINGLEBARGRAPH;
            string strName = pObjType == (int)ScreenObjectType.HISTORICALTRENDS ? DrawingObjects.HISTORICALTRENDS.ToString() : pObjType.ToString();
            return strName + CommonConstants.objectXMLFileExtension;
        }

        #endregion

        #region Screens

        /// <summary>
        /// Loads the screen headers (ScreenHeader.xml) into pScreenHeaders for Write_ScreenInfo,
        /// writes one Screen row per screen and fills _ScrnnoList, the order in which the next and
        /// previous screen tasks step through the base screens. Width and Height receive BRX and
        /// BRY, as the Object rows do.
        /// </summary>
        private void Write_ScreenHeader(DataSet pScreenHeaders)
        {
            string headerPath = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.screenHeader;
            _ScrnnoList = new List<int>();
            if (!File.Exists(headerPath))
                return;

            foreach (DataTable table in pScreenHeaders.Tables)
                table.BeginLoadData();
            pScreenHeaders.ReadXml(headerPath);
            foreach (DataTable table in pScreenHeaders.Tables)
                table.EndLoadData();
            xmlScreenHeaderDataSet = pScreenHeaders;

            DataTable screenInfo = pScreenHeaders.Tables["ScreenInfo"];
            if (screenInfo == null)
                return;

            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            string query = "INSERT INTO Screen (ScreenID,TLX,TLY,Width,Height,BgColor,TotalAssoScreens,AccsessLevel,ScreenPassword) values (@ScreenID,@TLX,@TLY,@Width,@Height,@BgColor,@TotalAssoScreens,@AccsessLevel,@ScreenPassword)";
            foreach (DataRow row in screenInfo.Rows)
            {
                int screenNo = Convert.ToInt32(row["ScrnNo"]);
                // QT products keep the true background colour; the others the palette index.
                uint bgColor = (uint)(row.Table.Columns.Contains("ScrnBgTrClr") && ColumnText(row, "ScrnBgTrClr").Length > 0
                    ? ColumnNumber(row, "ScrnBgTrClr") : ColumnNumber(row, "ScrnBgColorIndex"));

                SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
                command.Parameters.AddWithValue("@ScreenID", screenNo);
                command.Parameters.AddWithValue("@TLX", (int)ColumnNumber(row, "TLX"));
                command.Parameters.AddWithValue("@TLY", (int)ColumnNumber(row, "TLY"));
                command.Parameters.AddWithValue("@Width", (int)ColumnNumber(row, "BRX"));
                command.Parameters.AddWithValue("@Height", (int)ColumnNumber(row, "BRY"));
                command.Parameters.AddWithValue("@BgColor", TrueRGBSupportColor(bgColor));
                command.Parameters.AddWithValue("@TotalAssoScreens", (int)ColumnNumber(row, "TlAssocScrns"));
                command.Parameters.AddWithValue("@AccsessLevel", (int)ColumnNumber(row, "AccessLevel"));
                command.Parameters.AddWithValue("@ScreenPassword", (long)ColumnNumber(row, "Pwd"));
                command.ExecuteNonQuery();

                // Only base screens (BasePopupType 0) that are converted take part in the
                // next/previous order; popups and the reserved system screens do not.
                if (ColumnNumber(row, "BasePopupType") == 0 && NotAllowedScreens((uint)screenNo) && !_ScrnnoList.Contains(screenNo))
                    _ScrnnoList.Add(screenNo);
            }
            transaction.Commit();
            _ScrnnoList.Sort();
        }

        #endregion

        #region Nodes

        /// <summary>
        /// Loads the node table of the node and tag file (table NodeInfo of NTDB.fpx) into
        /// NodeDataTable, numbers the nodes in tblNodeIndex (1, 2, ... in file order; 0 stays "no
        /// node" for the BRT, RPT and FLT rows) and writes one Node row per node with the port's
        /// data formats (ProjectInfoForDefAllComPort) and the HMI data-info bits
        /// (ProjectInfoForDefComm). The node table keeps the column names that the tag writer
        /// reads (NdID, NdPort, NdAddr, PLCCode, PLCModel, RecCnt, RecTg, SpD1..SpD3, MRead,
        /// ModSlaveID, FltFrmtPort, ByteFrmtPort, IntFrmtPort, Lrl8btcom) and the node file names
        /// of NodeManager for the rest.
        /// </summary>
        private void Write_NodeDB()
        {
            ProjectInfoForDefComm();
            tblNodeIndex.Clear();

            DataSet ds = null;
            try
            {
                ds = ReadProjectDataFile(DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.NodeDBXMLFile);
            }
            catch
            {
                ds = null;
            }
            if (ds != null && ds.Tables.Contains("NodeInfo"))
                NodeDataTable = ds.Tables["NodeInfo"];
            else
                NodeDataTable = new DataTable("NodeInfo");
            // The object writers filter this table by node ID, port and address, so those columns
            // exist even when the project has no node.
            foreach (string column in new string[] { "NdID", "NdPort", "NdAddr" })
            {
                if (!NodeDataTable.Columns.Contains(column))
                    NodeDataTable.Columns.Add(column, typeof(string));
            }

            DataRow hardwareRow = null;
            if (HardwareInfo != null && HardwareInfo.Rows.Count > 0)
                hardwareRow = HardwareInfo.Rows[HardwareInfo.Rows.Count - 1];

            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            string query = "INSERT INTO Node (NodeID,NodeType,NodePort,NodeAddress,PLCCode,PLCModel,NodeName,BaudRate,Parity,DataInfo,RetryCount,InterFrameDelay,RespTime,InterBitDelay,IPAddr,IPPort,ScanTime,RespTimeOut,StopBit,DefaultReg_AddrType,DefaultReg_NoOfwords,DefaultReg_SA,PLCFloatformat,PLCIntFormat,PLCDIntFormat,PLCLongFloatformat,NodeIndex,EnableReconnectCntrl,StatusTagID,FailedNodeRecnctTagID) values (@NodeID,@NodeType,@NodePort,@NodeAddress,@PLCCode,@PLCModel,@NodeName,@BaudRate,@Parity,@DataInfo,@RetryCount,@InterFrameDelay,@RespTime,@InterBitDelay,@IPAddr,@IPPort,@ScanTime,@RespTimeOut,@StopBit,@DefaultReg_AddrType,@DefaultReg_NoOfwords,@DefaultReg_SA,@PLCFloatformat,@PLCIntFormat,@PLCDIntFormat,@PLCLongFloatformat,@NodeIndex,@EnableReconnectCntrl,@StatusTagID,@FailedNodeRecnctTagID)";
            uint nodeIndex = 0;
            foreach (DataRow node in NodeDataTable.Rows)
            {
                int nodeID = (int)ColumnNumber(node, "NdID");
                byte nodePort = (byte)ColumnNumber(node, "NdPort");
                int nodeAddress = (int)ColumnNumber(node, "NdAddr");
                nodeIndex++;
                tblNodeIndex[nodeID] = nodeIndex;

                // The data formats of the node's port; without hardware settings they stay as the
                // previous node left them (0 for the first).
                if (hardwareRow != null)
                    ProjectInfoForDefAllComPort(hardwareRow, nodePort);

                // The node's status tag is the tag that reports the state of this port and
                // address.
                int statusTagID = 0;
                if (TagDataTable != null && TagDataTable.Columns.Contains("StNodePort") && TagDataTable.Columns.Contains("StNodeAddr"))
                {
                    DataRow[] statusRows = TagDataTable.Select("StNodePort = '" + nodePort + "' AND StNodeAddr = '" + nodeAddress + "'");
                    if (statusRows.Length > 0)
                        statusTagID = Convert.ToInt32(statusRows[0]["TagID"]);
                }

                SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
                command.Parameters.AddWithValue("@NodeID", nodeID);
                command.Parameters.AddWithValue("@NodeType", (int)ColumnNumber(node, "NdType"));
                command.Parameters.AddWithValue("@NodePort", (int)nodePort);
                command.Parameters.AddWithValue("@NodeAddress", ColumnText(node, "NdAddr"));
                command.Parameters.AddWithValue("@PLCCode", (int)ColumnNumber(node, "PLCCode"));
                command.Parameters.AddWithValue("@PLCModel", (int)ColumnNumber(node, "PLCModel"));
                command.Parameters.AddWithValue("@NodeName", ColumnText(node, "NdNm"));
                command.Parameters.AddWithValue("@BaudRate", (int)ColumnNumber(node, "BaudRate"));
                command.Parameters.AddWithValue("@Parity", (int)ColumnNumber(node, "Parity"));
                command.Parameters.AddWithValue("@DataInfo", (int)HwDataInfoForNode);
                command.Parameters.AddWithValue("@RetryCount", (int)ColumnNumber(node, "RetryCnt"));
                command.Parameters.AddWithValue("@InterFrameDelay", (int)ColumnNumber(node, "IFDelay"));
                command.Parameters.AddWithValue("@RespTime", (int)ColumnNumber(node, "RespTime"));
                command.Parameters.AddWithValue("@InterBitDelay", (int)ColumnNumber(node, "IBDelay"));
                command.Parameters.AddWithValue("@IPAddr", ColumnText(node, "IPAddr"));
                command.Parameters.AddWithValue("@IPPort", (int)ColumnNumber(node, "IPPort"));
                command.Parameters.AddWithValue("@ScanTime", (int)ColumnNumber(node, "ScanTime"));
                command.Parameters.AddWithValue("@RespTimeOut", (int)ColumnNumber(node, "RespTimeOut"));
                command.Parameters.AddWithValue("@StopBit", (int)ColumnNumber(node, "StopBits"));
                command.Parameters.AddWithValue("@DefaultReg_AddrType", ColumnText(node, "DefRegType"));
                command.Parameters.AddWithValue("@DefaultReg_NoOfwords", (int)ColumnNumber(node, "DefRegSize"));
                command.Parameters.AddWithValue("@DefaultReg_SA", (int)ColumnNumber(node, "DefRegAddr"));
                command.Parameters.AddWithValue("@PLCFloatformat", (int)PLCFloatformat);
                command.Parameters.AddWithValue("@PLCIntFormat", (int)PLCIntFormat);
                command.Parameters.AddWithValue("@PLCDIntFormat", (int)PLCDIntFormat);
                command.Parameters.AddWithValue("@PLCLongFloatformat", (int)PLCLongFloatformat);
                command.Parameters.AddWithValue("@NodeIndex", nodeIndex.ToString());
                command.Parameters.AddWithValue("@EnableReconnectCntrl", (int)ColumnNumber(node, "RecCnt"));
                command.Parameters.AddWithValue("@StatusTagID", statusTagID);
                command.Parameters.AddWithValue("@FailedNodeRecnctTagID", (long)ColumnNumber(node, "RecTg"));
                command.ExecuteNonQuery();
            }
            transaction.Commit();
        }

        #endregion

        #region MQTT and expansion

        /// <summary>
        /// Writes the MQTT broker settings of the project (table MTInfo of MQTT.xml, beside
        /// MQTTPublish.xml and MQTTSubscribe.xml of the publish and subscribe topics) as
        /// (Identifier, Value) rows of MQTTBrokerConfiguration, as Write_FTPClient writes the FTP
        /// client. A project without the file writes nothing.
        /// </summary>
        private void Write_MQTTConfig()
        {
            mqttConfigbuilder.Clear();
            DataSet ds;
            try
            {
                ds = ReadProjectDataFile(DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.MQTTXMLFile);
            }
            catch
            {
                return;
            }
            if (ds == null || !ds.Tables.Contains("MTInfo") || ds.Tables["MTInfo"].Rows.Count == 0)
                return;

            DataRow broker = ds.Tables["MTInfo"].Rows[0];
            string[,] settings = new string[,]
            {
                { "Cloud", "bMTCld" },
                { "Protocol", "bMTprtcl" },
                { "ServerAddress", "bSrv" },
                { "Port", "bPrt" },
                { "UserName", "bUsrNm" },
                { "Password", "bPswd" },
                { "SSL", "bSL" },
                { "KeepAliveTime", "bKAT" },
                { "RegistrationID", "bRegId" }
            };

            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            string query = "INSERT INTO MQTTBrokerConfiguration (Identifier,Value) values (@Identifier,@Value)";
            for (int i = 0; i < settings.GetLength(0); i++)
            {
                SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
                command.Parameters.AddWithValue("@Identifier", settings[i, 0]);
                command.Parameters.AddWithValue("@Value", ColumnText(broker, settings[i, 1]));
                command.ExecuteNonQuery();
                mqttConfigbuilder.Append(settings[i, 0] + ",");
            }
            transaction.Commit();
        }

        /// <summary>
        /// Writes the expansion modules of the products with expansion slots: one ExpansionInfo
        /// row per slot of the expansion list given to the constructor, with the module and
        /// product codes and whether its configuration goes down with the application (the
        /// per-slot check boxes of the IO configuration file).
        /// </summary>
        private void write_ExpansionInfo()
        {
            ReadExpansionChekBxStatus();
            DownloadExpConfiguration = false;

            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            string query = "INSERT INTO ExpansionInfo (SlotNo,ExpCode,ProdCode,DownloadConfig) values (@SlotNo,@ExpCode,@ProdCode,@DownloadConfig)";
            for (int slot = 0; _objExpansionInfo != null && slot < _objExpansionInfo.Count; slot++)
            {
                if (!(_objExpansionInfo[slot] is IOConfigurationSetting))
                    continue;
                IOConfigurationSetting setting = (IOConfigurationSetting)_objExpansionInfo[slot];
                bool download = CheckSlotChkBoxStaus(slot);
                if (download)
                    DownloadExpConfiguration = true;

                SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
                command.Parameters.AddWithValue("@SlotNo", slot);
                command.Parameters.AddWithValue("@ExpCode", (int)setting.btExpCode);
                command.Parameters.AddWithValue("@ProdCode", (int)setting.btProdCode);
                command.Parameters.AddWithValue("@DownloadConfig", download ? 1 : 0);
                command.ExecuteNonQuery();
            }
            transaction.Commit();
        }

        /// <summary>
        /// True when the digital expansion module pExpCode has channel pChannel of I/O type
        /// pIOType (1 counter input, 2 pulse output): a row of the module's channel list
        /// (ExpChannel of FP_DigitalExpansionConfigure.xml in the working folder, as
        /// GetExpansiontagInitialValue reads the module modes).
        /// </summary>
        private bool IsChannelSupported(byte pExpCode, int pChannel, int pIOType)
        {
            DataSet dsDigital = new DataSet();
            dsDigital.ReadXml("FP_DigitalExpansionConfigure.xml");
            if (!dsDigital.Tables.Contains("ExpChannel"))
                return false;
            DataRow[] channels = dsDigital.Tables["ExpChannel"].Select("ExpId = '" + pExpCode + "' and IOType = '" + pIOType + "' and Channel = '" + pChannel + "'");
            return channels.Length > 0;
        }

        #endregion

        #region Animation

        /// <summary>
        /// Queues the flashing of an object that flashes (or scrolls) all the time at the object's
        /// speed: a FlashAnimation row with no tag (TagID 0) and an empty range.
        /// </summary>
        private void Write_Static_Animation(uint _ObjID, ushort _flashscrollspd, uint _scrno)
        {
            flashval.Append("('" + _ObjID + "','0','0','0','" + _flashscrollspd + "','0'),");
        }

        #endregion

        #region Static objects

        /// <summary>
        /// Queues the StaticObject row of an object: its fill pattern and colour, line colour
        /// (the header's foreground colour), line thickness (the header's thickness) and gradient.
        /// The kinds are those of the callers: 1 a line (no fill), 2 a rectangle-like shape
        /// (FillPtrn, PtrnColr), 3 a bar graph or scale (RectFillPtrn, RectPtrnColr), 0 a meter
        /// and 4 a bit button, whose ON and OFF label patterns fill Pattern and OffTextpattern.
        /// For the kinds other than the bit button (whose handler sets them) the object's data tag
        /// and transparency are taken here.
        /// </summary>
        private void Write_Static_ObjectProperty(DataSet xmlStaticObjDataSet, uint Screen_no, ushort _thickness, uint _fgClr, uint ObjectID, int _staticKind)
        {
            int pattern = 0;
            int offPattern = 0;
            int gradient = 0;
            uint patternColor = 0;
            uint offPatternColor = 0;
            uint gradientColor = 0;

            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = new DataRow[0];
            if (xmlStaticObjDataSet != null)
                objRows = SelectObjectRows(xmlStaticObjDataSet.Tables["ObjInfo"], ObjectID);

            if (objRows.Length > 0)
            {
                DataRow objRow = objRows[0];
                gradient = (int)ColumnNumber(objRow, "Gradient");
                gradientColor = (uint)ColumnNumber(objRow, "GradientCol");
                if (_staticKind == 4)
                {
                    DataRow[] onRows = SelectObjectRows(xmlStaticObjDataSet.Tables["OnTextInfo"], ObjectID);
                    DataRow[] offRows = SelectObjectRows(xmlStaticObjDataSet.Tables["OffTextInfo"], ObjectID);
                    if (onRows.Length > 0)
                    {
                        pattern = (int)ColumnNumber(onRows[0], "LblTxtPtrn");
                        patternColor = (uint)ColumnNumber(onRows[0], "LblTxtPtrnCol");
                        gradientColor = (uint)ColumnNumber(onRows[0], "GradientCol");
                    }
                    if (offRows.Length > 0)
                    {
                        offPattern = (int)ColumnNumber(offRows[0], "LblTxtPtrn");
                        offPatternColor = (uint)ColumnNumber(offRows[0], "LblTxtPtrnCol");
                    }
                    // A label text pattern on either state turns the gradient off, as in the
                    // button state records.
                    if (pattern != 0 || offPattern != 0)
                        gradient = 0;
                }
                else
                {
                    if (_staticKind == 2)
                    {
                        pattern = (int)ColumnNumber(objRow, "FillPtrn");
                        patternColor = (uint)ColumnNumber(objRow, "PtrnColr");
                    }
                    else if (_staticKind == 3)
                    {
                        pattern = (int)ColumnNumber(objRow, "RectFillPtrn");
                        patternColor = (uint)ColumnNumber(objRow, "RectPtrnColr");
                    }
                    if (objRow.Table.Columns.Contains("Trans"))
                        isTransparent = Convert.ToString(objRow["Trans"]);
                    if (objRow.Table.Columns.Contains("IDTgID"))
                        DataTagID = RegisterObjectDataTag(objRow, Screen_no, Convert.ToInt32(objRow["IDTgID"]));
                }
            }
            if (isTransparent == "True")
                gradient = 0;

            StaticObjbuilder.Append("('" + ObjectID + "','" + pattern + "','" + TrueRGBSupportColor(patternColor) + "','" + TrueRGBSupportColor(_fgClr) + "','"
                + _thickness + "','" + offPattern + "','" + TrueRGBSupportColor(offPatternColor) + "','" + gradient + "','" + TrueRGBSupportColor(gradientColor) + "'),");
            sqlTran.Commit();
        }

        #endregion

        #region Word button and label texts

        /// <summary>
        /// Queues one ButtonProperty row per state of a word (multi-state) button: the state's
        /// limits, style, colours, image and text font, each state with a new state ID and text
        /// ID, and the state texts of every language under that text ID. Sets the object's data
        /// tag, transparency and border (Borderindx) and returns through pWordTextID the label text
        /// ID to use (0 when the button has no label).
        /// </summary>
        private void Word_Button(DataSet xmlWordObjDataSet, uint Screen_no, ushort _objType, uint ObjectID, ref ushort pWordTextID)
        {
            pWordTextID = 0;
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = SelectObjectRows(xmlWordObjDataSet.Tables["ObjInfo"], ObjectID);
            if (objRows.Length == 0)
            {
                sqlTran.Commit();
                return;
            }
            DataRow objRow = objRows[0];
            int labelCheck = (int)ColumnNumber(objRow, "LblChk");
            int align = (int)ColumnNumber(objRow, "TextAlign");
            isTransparent = ColumnText(objRow, "Trans");
            DataTagID = RegisterObjectDataTag(objRow, Screen_no, Convert.ToInt32(objRow["IDTgID"]));
            // As for the bit buttons, a transparent button has no border and an opaque one the
            // plain border.
            Borderindx = (ushort)(isTransparent == "True" ? 0 : 1);

            DataRow[] stateRows = SelectObjectRows(xmlWordObjDataSet.Tables["StateInfo"], ObjectID);
            DataRow[] textRows = SelectObjectRows(xmlWordObjDataSet.Tables["TxtInfo"], ObjectID);
            DataRow[] frameRows = SelectObjectRows(xmlWordObjDataSet.Tables["FrameInfo"], ObjectID);
            DataRow[] charRows = SelectObjectRows(xmlWordObjDataSet.Tables["TxtChrInfo"], ObjectID);

            for (int state = 0; state < stateRows.Length; state++)
            {
                DataRow stateRow = stateRows[state];
                DataRow textRow = state < textRows.Length ? textRows[state] : null;
                DataRow frameRow = state < frameRows.Length ? frameRows[state] : null;

                string imageName = ColumnText(stateRow, "ImgNm");
                if (imageName != "" && !imglist.Contains(imageName))
                    imglist.Add(imageName);
                string filteredImage = imageName != "" ? FilterImageName(imageName) : "";

                int gradient = (int)ColumnNumber(stateRow, "Gradient");
                string backColor = TrueRGBSupportColor((uint)ColumnNumber(stateRow, "TxtBGColr"));
                if (isTransparent == "True")
                {
                    backColor = "transparent";
                    gradient = 0;
                }
                // The click action is stored as its name ("Reverse", "Zoom In" ...) or as its
                // index.
                string action = ColumnText(stateRow, "OnClickAction");
                int actionIndex;
                if (!int.TryParse(action, out actionIndex))
                    actionIndex = OnClickActionIndex(action);

                string textColor = TrueRGBSupportColor(textRow != null ? (uint)ColumnNumber(textRow, "TxtColr") : 0);
                int fontID = FontIndexcalc(textRow != null ? ColumnText(textRow, "TxtChrOfFaceNm") : "Arial");
                string fontSize = textRow != null ? FontSzFormat(ColumnText(textRow, "TxtFntSz")) : "";
                int fontStyle = textRow != null ? (int)ColumnNumber(textRow, "TxtFntStyle") : 0;
                string borderColor = TrueRGBSupportColor(frameRow != null ? (uint)ColumnNumber(frameRow, "BrdrColr") : 0);

                int stateID = ++iButtonStateID;
                int textID = ++iTextID;
                bitbuttonpro.Append("('" + stateID + "','" + state + "','" + (int)ColumnNumber(stateRow, "BtnStyle") + "','" + backColor + "','" + Borderindx + "','"
                    + borderColor + "','" + SqlText(filteredImage) + "','" + ColumnNumber(stateRow, "LoLmt") + "','" + ColumnNumber(stateRow, "HiLmt") + "','" + textID + "','"
                    + ObjectID + "','" + labelCheck + "','" + textColor + "','" + fontID + "','" + fontSize + "','" + align + "','" + fontStyle + "','" + gradient + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(stateRow, "GradientCol")) + "','" + actionIndex + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(stateRow, "MouseHoverCol")) + "','" + TrueRGBSupportColor((uint)ColumnNumber(stateRow, "OnClickActionCol")) + "','"
                    + (int)ColumnNumber(stateRow, "MouseHover") + "'),");

                // The state's text in every language, stored one language ID higher as the other
                // texts are.
                foreach (DataRow charRow in charRows)
                {
                    if ((int)ColumnNumber(charRow, "StateNo") != state)
                        continue;
                    int languageID = (int)ColumnNumber(charRow, "LangId") + 1;
                    txtval.Append("('" + textID + "','" + SqlText(ColumnText(charRow, "TxtChr")) + "','" + languageID + "'),");
                }
            }
            if (labelCheck != 0)
                pWordTextID = (ushort)(iTextID + 1);
            sqlTran.Commit();
        }

        /// <summary>
        /// Queues the label text of a word button in every language (table LblChrInfo) under the
        /// label's text ID.
        /// </summary>
        private void Label_Text_Entry(DataSet xmlWordObjDataSet, uint ObjectID, int pTextID)
        {
            DataRow[] labelRows = SelectObjectRows(xmlWordObjDataSet.Tables["LblChrInfo"], ObjectID);
            foreach (DataRow labelRow in labelRows)
            {
                int languageID = (int)ColumnNumber(labelRow, "LangId") + 1;
                txtval.Append("('" + pTextID + "','" + SqlText(ColumnText(labelRow, "TxtChr")) + "','" + languageID + "'),");
            }
        }

        /// <summary>
        /// Queues the label text of a trend in every language (table TxtChrInfo) under the
        /// label's text ID.
        /// </summary>
        private void Trend_Label_Text_Entry(DataSet xmlTrendObjDataSet, uint ObjectID, int pTextID)
        {
            DataRow[] labelRows = SelectObjectRows(xmlTrendObjDataSet.Tables["TxtChrInfo"], ObjectID);
            foreach (DataRow labelRow in labelRows)
            {
                int languageID = (int)ColumnNumber(labelRow, "LangID") + 1;
                txtval.Append("('" + pTextID + "','" + SqlText(ColumnText(labelRow, "LblTxtChr")) + "','" + languageID + "'),");
            }
        }

        #endregion

        #region Bit data

        /// <summary>
        /// Queues the NumDataProperty row of a bit (coil) display or entry object: data type 1
        /// (BOOL, the tag type code of the conversion), its ON and OFF texts, colour, font and
        /// alignment. Sets the object's data tag, its enable tag (when the show/hide enable task
        /// is on) and transparency.
        /// </summary>
        private void Bit_Data_Entry(DataSet xmlBitObjDataSet, uint ObjectID, uint Screen_no, uint _fgClr, ushort _thickness)
        {
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = SelectObjectRows(xmlBitObjDataSet.Tables["ObjInfo"], ObjectID);
            if (objRows.Length > 0)
            {
                DataRow objRow = objRows[0];
                DataTagID = RegisterObjectDataTag(objRow, Screen_no, Convert.ToInt32(objRow["IDTgID"]));
                if (ColumnText(objRow, "ShwHdEnblTsk") == "True")
                    ControlTagID = (int)ColumnNumber(objRow, "EnblBitTgID");
                else
                    ControlTagID = 0;
                if (ControlTagID == -1)
                    ControlTagID = 0;
                else if (ControlTagID > 0)
                    Write_ScreenTag(Screen_no, ControlTagID);
                isTransparent = ColumnText(objRow, "Trans");

                string onText = SqlText(ColumnText(objRow, "OnTxt"));
                string offText = SqlText(ColumnText(objRow, "OffTxt"));
                int fontID = FontIndexcalc(ColumnText(objRow, "ChrOfFaceNm"));
                string fontSize = FontSzFormat(ColumnText(objRow, "FntSz"));
                int fontStyle = (int)ColumnNumber(objRow, "FntStyle");
                int align = (int)ColumnNumber(objRow, "TxtAlign");

                Dispdatabuilder.Append("('" + ObjectID + "','" + IEC_BOOL + "','0','0','0','0','0','0','0','0','0','" + TrueRGBSupportColor(_fgClr) + "','"
                    + fontSize + "','" + fontID + "','0','" + onText + "','" + offText + "','" + fontStyle + "','" + align + "','0','0','0','0','0','0','0'),");
            }
            sqlTran.Commit();
        }

        #endregion

        #region Meters

        /// <summary>
        /// The MeterObject columns common to both meter kinds, from the meter's ObjInfo row, as a
        /// quoted value list without brackets.
        /// </summary>
        private string MeterValues(DataRow objRow, uint ObjectID, int pTagID, ushort _thickness)
        {
            return "'" + ObjectID + "','" + pTagID + "','" + (int)ColumnNumber(objRow, "btStyle") + "','" + ColumnNumber(objRow, "StrtAngle") + "','"
                + ColumnNumber(objRow, "EndAngle") + "','" + (int)ColumnNumber(objRow, "MtrDTytpe") + "','" + ColumnNumber(objRow, "StrtVal") + "','"
                + ColumnNumber(objRow, "EndVal") + "','" + (int)ColumnNumber(objRow, "DispRngeChk") + "','" + ColumnNumber(objRow, "MinDispRnge") + "','"
                + ColumnNumber(objRow, "MaxDispRnge") + "','" + (int)ColumnNumber(objRow, "MajorDiv") + "','" + (int)ColumnNumber(objRow, "MinorDiv") + "','"
                + ColumnNumber(objRow, "NdlLen") + "','" + ColumnNumber(objRow, "NdlStrtX") + "','" + ColumnNumber(objRow, "NdlStrtY") + "','" + _thickness + "','"
                + TrueRGBSupportColor((uint)ColumnNumber(objRow, "NdlColr")) + "','" + (int)ColumnNumber(objRow, "MtrBgChk") + "','"
                + TrueRGBSupportColor((uint)ColumnNumber(objRow, "IndxOfBgColr")) + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "MtrColr")) + "','"
                + (int)ColumnNumber(objRow, "ColrRngchk") + "','" + (int)ColumnNumber(objRow, "NoOfColrPatches") + "','" + (int)ColumnNumber(objRow, "Gradient") + "','"
                + TrueRGBSupportColor((uint)ColumnNumber(objRow, "GradientCol")) + "'";
        }

        /// <summary>
        /// Queues the colour patches of a meter: n patches are stored as n + 1 PatchInfo rows of
        /// range boundaries, so patch k runs from row k to row k + 1 in the colour of row k, as
        /// Write_Advanced_Bargraph reads its patches. Patches are numbered from 1.
        /// </summary>
        private void MeterPatches(DataSet xmlMeterDataSet, DataRow objRow, uint ObjectID, System.Text.StringBuilder pBuilder)
        {
            DataRow[] patchRows = SelectObjectRows(xmlMeterDataSet.Tables["PatchInfo"], ObjectID);
            // A meter of a speedometer keeps the parts of its sub-meters under one PObjID; only
            // the patches of this sub-meter belong to it.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow patchRow in patchRows)
            {
                if (objRow.Table.Columns.Contains("sObjID") && patchRow.Table.Columns.Contains("sObjID")
                    && ColumnText(patchRow, "sObjID") != ColumnText(objRow, "sObjID"))
                    continue;
                rows.Add(patchRow);
            }
            for (int j = 0; j < rows.Count - 1; j++)
            {
                pBuilder.Append("('" + ObjectID + "','" + (j + 1) + "','" + ColumnNumber(rows[j], "RngeIndx") + "','" + ColumnNumber(rows[j + 1], "RngeIndx") + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(rows[j], "ColrID")) + "'),");
            }
        }

        /// <summary>
        /// Queues the MeterObject row and the patches of an analog meter, registers its tag and
        /// sets the object's border from the meter border.
        /// </summary>
        private void Write_Meter(DataSet xmlMeterDataSet, uint Screen_no, uint ObjectID, ushort _thickness)
        {
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = SelectObjectRows(xmlMeterDataSet.Tables["ObjInfo"], ObjectID);
            if (objRows.Length > 0)
            {
                DataRow objRow = objRows[0];
                DataTagID = RegisterObjectDataTag(objRow, Screen_no, Convert.ToInt32(objRow["IDTgID"]));
                Borderindx = (ushort)ColumnNumber(objRow, "MtrBrdr");
                Meterobj.Append("(" + MeterValues(objRow, ObjectID, DataTagID, _thickness) + "),");
                MeterPatches(xmlMeterDataSet, objRow, ObjectID, MeterPatch);
            }
            sqlTran.Commit();
        }

        /// <summary>
        /// Queues the AdvAnalogMeterObj row and the patches of an advanced analog meter: the
        /// analog meter columns plus glow, value display, label, division colours, needle style,
        /// opacity, transparency, text colours, value font, division and range colour, and the
        /// meter image (collected for the image copy). Registers its tag and sets the border.
        /// </summary>
        private void Write_AdvanceAnalogMeter(DataSet xmlMeterDataSet, uint Screen_no, uint ObjectID, ushort _thickness)
        {
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = SelectObjectRows(xmlMeterDataSet.Tables["ObjInfo"], ObjectID);
            if (objRows.Length > 0)
            {
                DataRow objRow = objRows[0];
                DataTagID = RegisterObjectDataTag(objRow, Screen_no, Convert.ToInt32(objRow["IDTgID"]));
                Borderindx = (ushort)ColumnNumber(objRow, "MtrBrdr");
                isTransparent = ColumnText(objRow, "Trans");

                string imageName = ColumnText(objRow, "ImgNm");
                if (imageName != "" && !imglist.Contains(imageName))
                    imglist.Add(imageName);
                string filteredImage = imageName != "" ? FilterImageName(imageName) : "";
                int fontID = FontIndexcalc(ColumnText(objRow, "ChrOfFaceNm"));

                AdvanceAnalogMeterobj.Append("(" + MeterValues(objRow, ObjectID, DataTagID, _thickness) + ",'"
                    + (int)ColumnNumber(objRow, "GlowEffect") + "','" + (int)ColumnNumber(objRow, "ShowValueonMeter") + "','" + SqlText(ColumnText(objRow, "Label")) + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(objRow, "MinorDivColor")) + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "MajorDivColor")) + "','"
                    + (int)ColumnNumber(objRow, "NdleStyl") + "','" + ColumnNumber(objRow, "Opcty") + "','" + (isTransparent == "True" ? 1 : 0) + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(objRow, "LblTxtClr")) + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "ShwMtrTxtValClr")) + "','"
                    + fontID + "','" + FontSzFormat(ColumnText(objRow, "FntSz")) + "','" + (int)ColumnNumber(objRow, "FntStyle") + "','"
                    + ColumnNumber(objRow, "Dvsn") + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "DsplyRngClr")) + "','" + SqlText(filteredImage) + "'),");
                MeterPatches(xmlMeterDataSet, objRow, ObjectID, AdvanceAnalogMeterPatch);
            }
            sqlTran.Commit();
        }

        #endregion

        #region Alarm window

        /// <summary>
        /// Queues the AlarmWindow row of an alarm object (type, headings, the three state
        /// colours, severity, order, column count, scroll style, font colour and size, flash
        /// colour and type, group) and one AlarmWindowCols row per column. pIsHistAlarm tells
        /// whether the object is a historical alarm log (type 2), which the caller stores shorter.
        /// </summary>
        private void Write_Alarm_Object(uint Screen_no, uint ObjectID, uint _fgClr, ushort _thickness, DataSet xmlAlarmObjDataSet, out bool pIsHistAlarm)
        {
            pIsHistAlarm = false;
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataRow[] objRows = SelectObjectRows(xmlAlarmObjDataSet.Tables["ObjInfo"], ObjectID);
            if (objRows.Length > 0)
            {
                DataRow objRow = objRows[0];
                int alarmType = (int)ColumnNumber(objRow, "Type");
                pIsHistAlarm = alarmType == (int)AlarmHistAlarmLog.HistoryAlarmLog;
                DataRow[] columnRows = SelectObjectRows(xmlAlarmObjDataSet.Tables["ColInfo"], ObjectID);
                // The font size is the pixel height of the alarm text, the same for every column.
                int fontSize = columnRows.Length > 0 ? (int)ColumnNumber(columnRows[0], "NoOfAlrmTxtPixels") : 0;
                string groupName = ColumnText(objRow, "GrpName");
                if (groupName.Length == 0)
                    groupName = "All";

                Almbuilder.Append("('" + ObjectID + "','" + alarmType + "','" + (int)ColumnNumber(objRow, "ShwHdngs") + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(objRow, "AckAlrmColr")) + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "ActAlrmColr")) + "','"
                    + TrueRGBSupportColor((uint)ColumnNumber(objRow, "InActAlrmColr")) + "','" + (int)ColumnNumber(objRow, "Severity") + "','"
                    + (int)ColumnNumber(objRow, "Order") + "','" + (int)ColumnNumber(objRow, "NoOfCol") + "','" + (int)ColumnNumber(objRow, "ScrollStyle") + "','"
                    + TrueRGBSupportColor(_fgClr) + "','" + fontSize + "','" + TrueRGBSupportColor((uint)ColumnNumber(objRow, "AlmFColr")) + "','"
                    + (int)ColumnNumber(objRow, "AlmFtyp") + "','" + SqlText(groupName) + "'),");

                foreach (DataRow columnRow in columnRows)
                {
                    alminfoval.Append("('" + ObjectID + "','" + (int)ColumnNumber(columnRow, "Colno") + "','" + (int)ColumnNumber(columnRow, "SeqID") + "','"
                        + SqlText(ColumnText(columnRow, "HdngTxtChr")) + "','" + (int)ColumnNumber(columnRow, "ColLn") + "'),");
                }
            }
            sqlTran.Commit();
        }

        /// <summary>
        /// Queues one AlarmButtonInfo row per button of an alarm object (table Nobtn): its number,
        /// the screen sequence it belongs to, position, size and name.
        /// </summary>
        private void Write_Alarm_Coil_Info(uint ObjectID, DataSet xmlAlarmObjDataSet)
        {
            DataRow[] buttonRows = SelectObjectRows(xmlAlarmObjDataSet.Tables["Nobtn"], ObjectID);
            foreach (DataRow buttonRow in buttonRows)
            {
                AlmButtonbld.Append("('" + ObjectID + "','" + (int)ColumnNumber(buttonRow, "btnseqNo") + "','" + (int)ColumnNumber(buttonRow, "ScreenSeqID") + "','"
                    + (int)ColumnNumber(buttonRow, "X") + "','" + (int)ColumnNumber(buttonRow, "Y") + "','" + (int)ColumnNumber(buttonRow, "Wid") + "','"
                    + (int)ColumnNumber(buttonRow, "Hei") + "','" + SqlText(ColumnText(buttonRow, "btnName")) + "'),");
            }
        }

        #endregion

        #region XY plot reference lines

        /// <summary>
        /// Queues one XY_Ref_Line_Info row per reference line of an XY plot (table RefLineAttrib)
        /// and registers the cross-over detection tag of each line with the screen.
        /// </summary>
        private void Write_XY_Line_Info(DataRow[] pRefLineRows, uint _ObjID, uint _scrno)
        {
            foreach (DataRow lineRow in pRefLineRows)
            {
                int crossOver = (int)ColumnNumber(lineRow, "CrossOverDetectChk");
                int crossOverTagID = (int)ColumnNumber(lineRow, "LnCrossOvrDetTgID");
                if (crossOver != 0 && crossOverTagID > 0)
                    Write_ScreenTag(_scrno, crossOverTagID);
                xylineval.Append("('" + _ObjID + "','" + (int)ColumnNumber(lineRow, "LnIndx") + "','" + crossOver + "','" + crossOverTagID + "','"
                    + (int)ColumnNumber(lineRow, "LnType") + "','" + TrueRGBSupportColor((uint)ColumnNumber(lineRow, "Lncolr")) + "','"
                    + (int)ColumnNumber(lineRow, "LnLblChk") + "'),");
            }
        }

        /// <summary>
        /// Queues one XY_Ref_Point_Info row per point of the reference lines (table
        /// RfLnPntTgAttrib). A check of 1 means the value is a tag ID, otherwise a fixed value.
        /// </summary>
        private void Write_XY_Point_Info(DataRow[] pPointRows, uint _ObjID)
        {
            foreach (DataRow pointRow in pPointRows)
            {
                pointval.Append("('" + _ObjID + "','" + (int)ColumnNumber(pointRow, "LnIndx") + "','" + (int)ColumnNumber(pointRow, "LnPntIndx") + "','"
                    + (int)ColumnNumber(pointRow, "LnPntXTgValchk") + "','" + ColumnNumber(pointRow, "LnPntXTgVal") + "','"
                    + (int)ColumnNumber(pointRow, "LnPntYTgValchk") + "','" + ColumnNumber(pointRow, "LnPntYTgVal") + "'),");
            }
        }

        #endregion
    }
}
