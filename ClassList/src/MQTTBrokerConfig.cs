/*
 * Keeps three MQTT settings records in memory: broker connection, publish topics and subscribe
 * topics. It saves or loads each record as its own XML file beside a project file. Each Write
 * method fills a DataSet loaded from a template XML under the working directory's template folder,
 * then writes it to the project's data folder. Each Read method loads that saved file and copies
 * its first config row, plus any grid rows, back into the matching record. The topic-list and cell
 * getters index the grid arrays that the Read methods rebuild or that callers supply through the
 * setters and properties. Errors inside each try block are logged through ExceptionLogger instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;


namespace ClassList
{
    /// <summary>
    /// Holds state between calls, so a Write saves whatever the record holds at that moment.
    /// Callers must therefore Set or Read a record before writing it.
    /// </summary>
    public class MQTTBrokerConfig
    {
        /// <summary>
        /// Created at construction, so the getters and Write methods have a record even before any
        /// Set or Read call. The setter, the Read method and the property all replace this same
        /// field.
        /// </summary>
        private CommonConstants.structMQTTBrokerInfo stMQTTBrokerInfo = new CommonConstants.structMQTTBrokerInfo();
        /// <summary>
        /// The publish and subscribe records carry a row count, a column count and a
        /// two-dimensional cell array. The list and cell getters index that array, so it must be
        /// filled before they are called.
        /// </summary>
        private CommonConstants.structMQTTPublishInfo stMQTTPublishInfo = new CommonConstants.structMQTTPublishInfo();
        private CommonConstants.structMQTTSubscribeInfo stMQTTSubscribeInfo = new CommonConstants.structMQTTSubscribeInfo();

        /// <summary>
        /// Each dataset is replaced at the start of its Write method and disposed at the end of a
        /// successful save, so no values carry from one save to the next.
        /// </summary>
        DataSet xmlMQTTBrokerDataset, xmlMQTTPublishDataset, xmlMQTTSubscribeDataset;


        //Set MQTT Broker information
        public void SetMQTTBrokerInformation(CommonConstants.structMQTTBrokerInfo pstMQTTBrokerInfo)
        {
            // Replaces the record that WriteXML saves and GetMQTTBrokerInformation returns.
            stMQTTBrokerInfo = pstMQTTBrokerInfo;
        }

        //Get MQTT Broker information
        public CommonConstants.structMQTTBrokerInfo GetMQTTBrokerInformation()
        {
            return stMQTTBrokerInfo;
        }

        #region BrokerInfo

        /// <summary>
        /// Write XML data to config file for MQTT Broker
        /// </summary>
        /// <param name="pFileStream"> Filestream reference for project file</param>
        public void WriteXML(System.IO.FileStream pFileStream)
        {
            // A new DataSet on each call. Its tables and columns come only from the template read
            // below, so that template defines the shape of the saved file.
            xmlMQTTBrokerDataset = new DataSet();
            // Stays empty until the output folder is known, so failures during the template stage
            // are logged with no path.
            string exceptionPath = "";
            try
            {
                // The template is looked up under the process's current working directory, not
                // beside the project. Which template is found therefore depends on where the
                // program was started.
                string XMLFileNamePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.MQTTXMLFile;
                // Without the template, the DataSet has no MTInfo table and tMT is null. The
                // Select call below then throws, the catch block logs it, and nothing is written.
                if (System.IO.File.Exists(XMLFileNamePath))
                {   //If template XML is present            
                    xmlMQTTBrokerDataset.ReadXml(XMLFileNamePath);
                }
                // Only the first template row is filled, so the template must hold at least one
                // MTInfo row. Otherwise indexing schMT[0] throws and the save is abandoned.
                DataTable tMT = xmlMQTTBrokerDataset.Tables["MTInfo"];
                DataRow[] schMT = tMT.Select();
                // Each field is copied only when the template defines its column, so a setting
                // without a column is silently left out of the file. bSL receives the byte SSL
                // flag; every other column receives a string.
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bMTCld"))
                    schMT[0]["bMTCld"] = stMQTTBrokerInfo._strMQTTCloud;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bMTprtcl"))
                    schMT[0]["bMTprtcl"] = stMQTTBrokerInfo._strMQTTProtocol;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bSrv"))
                    schMT[0]["bSrv"] = stMQTTBrokerInfo._strBrokerServerAddress;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bPrt"))
                    schMT[0]["bPrt"] = stMQTTBrokerInfo._strPort;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bUsrNm"))
                    schMT[0]["bUsrNm"] = stMQTTBrokerInfo._strUserName;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bPswd"))
                    schMT[0]["bPswd"] = stMQTTBrokerInfo._strPassword;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bSL"))
                    schMT[0]["bSL"] = stMQTTBrokerInfo._btSSLEnable;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bKAT"))
                    schMT[0]["bKAT"] = stMQTTBrokerInfo._strKeepAliveTime;
                if (xmlMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bRegId"))
                    schMT[0]["bRegId"] = stMQTTBrokerInfo._strRegistrationID;
                

                // Derives the project's data folder by cutting the extension off the stream's
                // path. For "D:\Jobs\Pump.prj", fi.Extension is ".prj", LastIndexOf finds it, and
                // Remove leaves "D:\Jobs\Pump".
                string fName = pFileStream.Name;
                FileInfo fi = new FileInfo(fName);
                fName = fName.Remove(fName.LastIndexOf(fi.Extension));

                // exceptionPath is set before WriteXml, so a write failure is logged against the
                // output folder. WriteXml does not create directories, so the data folder must
                // already exist.
                exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
                XMLFileNamePath = fName + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.MQTTXMLFile;
                xmlMQTTBrokerDataset.WriteXml(XMLFileNamePath);

                // Reached only when the write succeeded, so the file on disk is complete before
                // these objects are disposed.
                if (xmlMQTTBrokerDataset != null)
                    xmlMQTTBrokerDataset.Dispose();
                if (tMT != null)
                    tMT.Dispose();
            }
            catch (Exception ex)
            {
                // The error is logged with whatever path is known so far, and the method then
                // returns normally.
                ExceptionLogger.log(ex, "Error occurred while saving MQTT Broker information", "MQTT Broker Error", exceptionPath);
            }
        }

        /// <summary>
        /// Read MQTT Broker XML config file
        /// </summary>
        /// <param name="pFilestream">Filestream reference for project file</param>
        public void ReadXML(System.IO.FileStream pFilestream)
        {
            // Reads the file WriteXML saved, from the same derived folder. If that file is absent,
            // the method returns and the current broker record is left as it was.
            DataSet localMQTTBrokerDataset = new DataSet();
            FileInfo fi = new FileInfo(pFilestream.Name);
            string fName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fi.Extension));
            string exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
            if (System.IO.File.Exists(exceptionPath + CommonConstants.MQTTXMLFile))
            {
                // ReadXml sits outside the try block, so malformed XML throws to the caller
                // instead of being logged here.
                localMQTTBrokerDataset.ReadXml(exceptionPath + CommonConstants.MQTTXMLFile);
                // Requires the MTInfo table with at least one row. Only row 0 is used and any
                // further rows are ignored.
                if (localMQTTBrokerDataset.Tables.Contains("MTInfo") && localMQTTBrokerDataset.Tables["MTInfo"].Rows.Count > 0)
                {
                    try
                    {
                        DataRow[] schMT = localMQTTBrokerDataset.Tables["MTInfo"].Select();
                        // IsMQTTBrokerDefined is a shared flag in CommonConstants. It becomes
                        // false only when the stored cloud value is exactly "0" and true for any
                        // other value. It is left untouched when the column is absent.
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bMTCld"))
                        {
                            stMQTTBrokerInfo._strMQTTCloud = Convert.ToString(schMT[0]["bMTCld"]);
                            if (stMQTTBrokerInfo._strMQTTCloud == "0")
                                CommonConstants.IsMQTTBrokerDefined = false;
                            else
                                CommonConstants.IsMQTTBrokerDefined = true;
                        }
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bMTprtcl"))
                            stMQTTBrokerInfo._strMQTTProtocol = Convert.ToString(schMT[0]["bMTprtcl"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bSrv"))
                            stMQTTBrokerInfo._strBrokerServerAddress = Convert.ToString(schMT[0]["bSrv"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bPrt"))
                            stMQTTBrokerInfo._strPort = Convert.ToString(schMT[0]["bPrt"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bUsrNm"))
                            stMQTTBrokerInfo._strUserName = Convert.ToString(schMT[0]["bUsrNm"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bPswd"))
                            stMQTTBrokerInfo._strPassword = Convert.ToString(schMT[0]["bPswd"]);
                        // bSL is the only field converted to a byte, so text such as "yes" makes
                        // Convert.ToByte throw. Fields assigned above keep their new values, while
                        // fields below keep their earlier ones.
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bSL"))
                            stMQTTBrokerInfo._btSSLEnable = Convert.ToByte(schMT[0]["bSL"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bKAT"))
                            stMQTTBrokerInfo._strKeepAliveTime = Convert.ToString(schMT[0]["bKAT"]);
                        if (localMQTTBrokerDataset.Tables["MTInfo"].Columns.Contains("bRegId"))
                            stMQTTBrokerInfo._strRegistrationID = Convert.ToString(schMT[0]["bRegId"]);

                    }
                    catch (Exception ex)
                    {
                        // The read error is logged against the data folder and swallowed. The
                        // record may then hold a mix of loaded and earlier values.
                        ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdFTPInfo, "MQTT Broker Error", exceptionPath);
                    }
                }
            }
        }


        /// <summary>
        /// Get MQTT Broker
        /// </summary>
        public CommonConstants.structMQTTBrokerInfo StMQTTBrokerInfo { get { return stMQTTBrokerInfo; } set { stMQTTBrokerInfo = value; } }

        #endregion

        #region PublishInfo
        //Get MQTT Publish Topics as a list for Configuration
        public List<CommonConstants.PublishTopicInfo> GetPublishTopicList()
        {
            // Builds one entry per counted row, taking columns 0 to 3 of the cell array as id,
            // description, topic name and QoS. When countRows is 0, the list comes back empty.
            List<CommonConstants.PublishTopicInfo> mqttPublishInfoList = new List<CommonConstants.PublishTopicInfo>();
            // countRows, not the array's size, bounds the loop, so cells at or past that row are
            // never read.
            for (int i = 0; i < stMQTTPublishInfo.countRows; i++)
            {
                CommonConstants.PublishTopicInfo pubTopics = new CommonConstants.PublishTopicInfo();

                // Convert.ToInt32 parses the stored value, so an Id of "12" gives 12. Non-numeric
                // text throws to the caller, since nothing here catches it.
                pubTopics._iId = Convert.ToInt32(GetCell_DataInfo(i, 0).Value);
                pubTopics._strDescription = GetCell_DataInfo(i, 1).Value.ToString();
                pubTopics._strTopicName = GetCell_DataInfo(i, 2).Value.ToString();
                pubTopics._strQoS = GetCell_DataInfo(i, 3).Value.ToString();

                mqttPublishInfoList.Add(pubTopics);
            }
            return mqttPublishInfoList;
        }

        //Set MQTT Publish information
        public void SetMQTTPublishInformation(CommonConstants.structMQTTPublishInfo pstMQTTPublishInfo)
        {
            // Replaces the record used by WriteXMLPublish, GetPublishTopicList and
            // GetCell_DataInfo. Its cell array must cover countRows rows and four columns for
            // those calls to succeed.
            stMQTTPublishInfo = pstMQTTPublishInfo;
        }

        //Get MQTT Publish information
        public CommonConstants.structMQTTPublishInfo GetMQTTPublishInformation()
        {
            return stMQTTPublishInfo;
        }

        /// <summary>
        /// Write XML data to config file for MQTT Publish
        /// </summary>
        /// <param name="pFileStream"> Filestream reference for project file</param>
        public void WriteXMLPublish(System.IO.FileStream pFileStream)
        {
            // Rebuilt on each call from the publish template, which must define the CfgInfo and
            // GridInfo tables and every column set below. A missing table or column throws, and
            // the catch block logs it.
            xmlMQTTPublishDataset = new DataSet();
            string exceptionPath = "";
            try
            {
                string XMLFileNamePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.MQTTPublishXMLFile;
                if (System.IO.File.Exists(XMLFileNamePath))
                {   //If template XML is present            
                    xmlMQTTPublishDataset.ReadXml(XMLFileNamePath);
                }
                DataTable cfgTbl = xmlMQTTPublishDataset.Tables["CfgInfo"];
                // Clearing the template's existing rows leaves only the current record in the
                // output: one CfgInfo row, plus one GridInfo row per counted row.
                cfgTbl.Rows.Clear();
                DataTable gridTbl = xmlMQTTPublishDataset.Tables["GridInfo"];
                gridTbl.Rows.Clear();

                DataRow cfgRow = cfgTbl.NewRow();

                // The counts are stored as text and ReadXMLPublish parses them back. The countRows
                // saved here therefore sets how many rows GetPublishTopicList walks after a
                // reload.
                cfgRow["pubdef"] = stMQTTPublishInfo.publishDefined;
                cfgRow["cntrows"] = stMQTTPublishInfo.countRows.ToString();
                cfgRow["cntcolms"] = stMQTTPublishInfo.countColmns.ToString();

                cfgTbl.Rows.Add(cfgRow);
                
                // Exactly four grid columns are saved per row, whatever countColmns holds. For
                // countRows 3, this writes grid rows 0, 1 and 2.
                for (int row = 0; row < stMQTTPublishInfo.countRows; row++)
                {
                    DataRow gridRow = gridTbl.NewRow();

                    CommonConstants.MQTTPublishDataInfo dataInfo = GetCell_DataInfo(row, 0);
                    gridRow["Id"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_DataInfo(row, 1);
                    gridRow["Desc"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_DataInfo(row, 2);
                    gridRow["Topic"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_DataInfo(row, 3);
                    gridRow["Qos"] = dataInfo.Value.ToString();
                    
                    gridTbl.Rows.Add(gridRow);
                }

                // Uses the same extension stripping as WriteXML, so all three files land in the
                // one project data folder.
                string fName = pFileStream.Name;
                FileInfo fi = new FileInfo(fName);
                fName = fName.Remove(fName.LastIndexOf(fi.Extension));

                exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
                XMLFileNamePath = fName + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.MQTTPublishXMLFile;
                xmlMQTTPublishDataset.WriteXml(XMLFileNamePath);

                if (xmlMQTTPublishDataset != null)
                    xmlMQTTPublishDataset.Dispose();
                if (cfgTbl != null)
                    cfgTbl.Dispose();
                if (gridTbl != null)
                    gridTbl.Dispose();
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller continues as though the save finished.
                ExceptionLogger.log(ex, "Error occurred while saving MQTT Publish information", "MQTT Publish Error", exceptionPath);
            }
        }

        //Get cell info from MQTT Publish
        public CommonConstants.MQTTPublishDataInfo GetCell_DataInfo(int row, int col)
        {
            // Returns the stored cell straight from the publish array. A row or col outside the
            // array's bounds throws IndexOutOfRangeException. GetPublishTopicList and
            // WriteXMLPublish read columns 0 to 3 through this method.
            return stMQTTPublishInfo.ArrCellInfo[row, col];
        }

        /// <summary>
        /// Read MQTT XML config file
        /// </summary>
        /// <param name="pFilestream">Filestream reference for project file</param>
        public void ReadXMLPublish(System.IO.FileStream pFilestream)
        {
            // Loads the file written by WriteXMLPublish. When that file is missing, the current
            // publish record stays unchanged.
            DataSet localMQTTPublisDataset = new DataSet();
            FileInfo fi = new FileInfo(pFilestream.Name);
            string fName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fi.Extension));
            string exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
            if (System.IO.File.Exists(exceptionPath + CommonConstants.MQTTPublishXMLFile))
            {
                localMQTTPublisDataset.ReadXml(exceptionPath + CommonConstants.MQTTPublishXMLFile);
                try
                {
                    // The record is replaced before anything is parsed, so values from an earlier
                    // load or Set call do not survive into this one, even if parsing stops
                    // partway.
                    stMQTTPublishInfo = new CommonConstants.structMQTTPublishInfo();

                    if (localMQTTPublisDataset.Tables.Contains("CfgInfo"))
                    {
                        // Only the first CfgInfo row is read. If the table has these columns but
                        // no rows, schCfg[0] throws, and the exception is caught and logged.
                        DataRow[] schCfg = localMQTTPublisDataset.Tables["CfgInfo"].Select();
                        if (localMQTTPublisDataset.Tables["CfgInfo"].Columns.Contains("pubdef"))
                            stMQTTPublishInfo.publishDefined = Convert.ToByte(schCfg[0]["pubdef"]);
                        if (localMQTTPublisDataset.Tables["CfgInfo"].Columns.Contains("cntrows"))
                            stMQTTPublishInfo.countRows = Convert.ToInt32(schCfg[0]["cntrows"]);
                        if (localMQTTPublisDataset.Tables["CfgInfo"].Columns.Contains("cntcolms"))
                            stMQTTPublishInfo.countColmns = Convert.ToInt32(schCfg[0]["cntcolms"]);
                    }

                    // The array is fixed at 255 by 255, whatever counts were read above. A
                    // GridInfo table with more than 255 rows throws at row index 255, after the
                    // earlier rows have been stored, and the exception is caught.
                    stMQTTPublishInfo.ArrCellInfo = new CommonConstants.MQTTPublishDataInfo[255, 255];

                    if (localMQTTPublisDataset.Tables.Contains("GridInfo"))
                    {
                        DataTable gridTbl = localMQTTPublisDataset.Tables["GridInfo"];
                        DataRow gridRow = null;

                        // Grid rows are placed by their position in the file, so the XML row order
                        // becomes the array row order. The loop runs over the file's rows rather
                        // than countRows, so the two can differ if the file was edited by hand.
                        for (int row = 0; row < gridTbl.Rows.Count; row++)
                        {
                            CommonConstants.MQTTPublishDataInfo dataInfo = new CommonConstants.MQTTPublishDataInfo();
                            gridRow = gridTbl.Rows[row];

                            // A column missing from the file leaves that cell at the array's
                            // default in every row.
                            if (localMQTTPublisDataset.Tables["GridInfo"].Columns.Contains("Id"))
                            {
                                dataInfo.Value = gridRow["Id"].ToString();
                                stMQTTPublishInfo.ArrCellInfo[row, 0] = dataInfo;
                            }
                            if (localMQTTPublisDataset.Tables["GridInfo"].Columns.Contains("Desc"))
                            {
                                dataInfo.Value = gridRow["Desc"].ToString();
                                stMQTTPublishInfo.ArrCellInfo[row, 1] = dataInfo;
                            }
                            if (localMQTTPublisDataset.Tables["GridInfo"].Columns.Contains("Topic"))
                            {
                                dataInfo.Value = gridRow["Topic"].ToString();
                                stMQTTPublishInfo.ArrCellInfo[row, 2] = dataInfo;
                            }
                            if (localMQTTPublisDataset.Tables["GridInfo"].Columns.Contains("Qos"))
                            {
                                dataInfo.Value = gridRow["Qos"].ToString();
                                stMQTTPublishInfo.ArrCellInfo[row, 3] = dataInfo;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdFTPInfo, "MQTT Publish Error", exceptionPath);
                }
            }
            // Runs whether the file was missing or parsing failed inside the try. Only an
            // exception from ReadXml itself skips it.
            if (localMQTTPublisDataset != null)
                localMQTTPublisDataset.Dispose();
        }

        /// <summary>
        /// Get MQTT Publish
        /// </summary>
        public CommonConstants.structMQTTPublishInfo StMQTTPublishInfo { get { return stMQTTPublishInfo; } set { stMQTTPublishInfo = value; } }

        #endregion

        #region SubscribeInfo
        //Get MQTT Subscribe Topics as a list for Configuration
        public List<CommonConstants.SubscribeTopicInfo> GetSubscribeTopicList()
        {
            // Mirrors GetPublishTopicList over the subscribe record: one entry per counted row,
            // built from columns 0 to 3 of its cell array.
            List<CommonConstants.SubscribeTopicInfo> mqttSubscribeInfoList = new List<CommonConstants.SubscribeTopicInfo>();
            for (int i = 0; i < stMQTTSubscribeInfo.countRows; i++)
            {
                CommonConstants.SubscribeTopicInfo subTopics = new CommonConstants.SubscribeTopicInfo();

                // As in the publish list, the Id value must be numeric text, or Convert.ToInt32
                // throws to the caller.
                subTopics._iId = Convert.ToInt32(GetCell_SubscribeDataInfo(i, 0).Value);
                subTopics._strDescription = GetCell_SubscribeDataInfo(i, 1).Value.ToString();
                subTopics._strTopicName = GetCell_SubscribeDataInfo(i, 2).Value.ToString();
                subTopics._strQoS = GetCell_SubscribeDataInfo(i, 3).Value.ToString();

                mqttSubscribeInfoList.Add(subTopics);
            }
            return mqttSubscribeInfoList;
        }

        //Get cell info from MQTT Subscribe
        public CommonConstants.MQTTSubscribeDataInfo GetCell_SubscribeDataInfo(int row, int col)
        {
            // Same bounds rule as GetCell_DataInfo, applied to the subscribe array that
            // GetSubscribeTopicList and WriteXMLSubscribe read.
            return stMQTTSubscribeInfo.ArrCellInfo[row, col];
        }

        //Set MQTT Subscribe information
        public void SetMQTTSubscribeInformation(CommonConstants.structMQTTSubscribeInfo pstMQTTSubscribeInfo)
        {
            // Replaces the record used by WriteXMLSubscribe, GetSubscribeTopicList and
            // GetCell_SubscribeDataInfo. Its array must cover countRows rows and four columns.
            stMQTTSubscribeInfo = pstMQTTSubscribeInfo;
        }

        //Get MQTT Subscribe information
        public CommonConstants.structMQTTSubscribeInfo GetMQTTSubscribeInformation()
        {
            return stMQTTSubscribeInfo;
        }

        /// <summary>
        /// Write XML data to config file for MQTT Subscribe
        /// </summary>
        /// <param name="pFileStream"> Filestream reference for project file</param>
        public void WriteXMLSubscribe(System.IO.FileStream pFileStream)
        {
            // Follows the same sequence as WriteXMLPublish, using the subscribe template, the
            // subdef flag in place of pubdef, and the subscribe record's cells.
            xmlMQTTSubscribeDataset = new DataSet();
            string exceptionPath = "";
            try
            {
                string XMLFileNamePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.MQTTSubscribeXMLFile;
                if (System.IO.File.Exists(XMLFileNamePath))
                {   //If template XML is present            
                    xmlMQTTSubscribeDataset.ReadXml(XMLFileNamePath);
                }
                DataTable cfgTbl = xmlMQTTSubscribeDataset.Tables["CfgInfo"];
                // The template rows are cleared, so the saved file holds only the current
                // subscribe rows.
                cfgTbl.Rows.Clear();
                DataTable gridTbl = xmlMQTTSubscribeDataset.Tables["GridInfo"];
                gridTbl.Rows.Clear();

                DataRow cfgRow = cfgTbl.NewRow();

                // The counts are stored as text for ReadXMLSubscribe to parse back. countRows
                // decides how many rows the subscribe list covers after a reload.
                cfgRow["subdef"] = stMQTTSubscribeInfo.subscribeDefined;
                cfgRow["cntrows"] = stMQTTSubscribeInfo.countRows.ToString();
                cfgRow["cntcolms"] = stMQTTSubscribeInfo.countColmns.ToString();

                cfgTbl.Rows.Add(cfgRow);

                // Writes columns 0 to 3 of each counted row. Each cell must be set for its Value
                // to be read.
                for (int row = 0; row < stMQTTSubscribeInfo.countRows; row++)
                {
                    DataRow gridRow = gridTbl.NewRow();

                    CommonConstants.MQTTSubscribeDataInfo dataInfo = GetCell_SubscribeDataInfo(row, 0);
                    gridRow["Id"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_SubscribeDataInfo(row, 1);
                    gridRow["Desc"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_SubscribeDataInfo(row, 2);
                    gridRow["Topic"] = dataInfo.Value.ToString();

                    dataInfo = GetCell_SubscribeDataInfo(row, 3);
                    gridRow["Qos"] = dataInfo.Value.ToString();

                    gridTbl.Rows.Add(gridRow);
                }

                // Same project-folder derivation as the other Write methods, so the subscribe file
                // sits beside the broker and publish files.
                string fName = pFileStream.Name;
                FileInfo fi = new FileInfo(fName);
                fName = fName.Remove(fName.LastIndexOf(fi.Extension));

                exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
                XMLFileNamePath = fName + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.MQTTSubscribeXMLFile;
                xmlMQTTSubscribeDataset.WriteXml(XMLFileNamePath);

                if (xmlMQTTSubscribeDataset != null)
                    xmlMQTTSubscribeDataset.Dispose();
                if (cfgTbl != null)
                    cfgTbl.Dispose();
                if (gridTbl != null)
                    gridTbl.Dispose();
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller continues as though the save finished.
                ExceptionLogger.log(ex, "Error occurred while saving MQTT Subscribe information", "MQTT Subscribe Error", exceptionPath);
            }
        }

        /// <summary>
        /// Read MQTT Subscribe XML config file
        /// </summary>
        /// <param name="pFilestream">Filestream reference for project file</param>
        public void ReadXMLSubscribe(System.IO.FileStream pFilestream)
        {
            // Follows the same read sequence as ReadXMLPublish, for the file written by
            // WriteXMLSubscribe. When that file is missing, the current subscribe record stays
            // unchanged.
            DataSet localMQTTSubscribeDataset = new DataSet();
            FileInfo fi = new FileInfo(pFilestream.Name);
            string fName = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fi.Extension));
            string exceptionPath = fName + "\\" + CommonConstants.XProjectData + "\\";
            if (System.IO.File.Exists(exceptionPath + CommonConstants.MQTTSubscribeXMLFile))
            {
                // ReadXml is outside the try block, so malformed XML throws to the caller.
                localMQTTSubscribeDataset.ReadXml(exceptionPath + CommonConstants.MQTTSubscribeXMLFile);
                try
                {
                    // The record is replaced first, so nothing from an earlier load or Set call
                    // mixes with this file's contents.
                    stMQTTSubscribeInfo = new CommonConstants.structMQTTSubscribeInfo();

                    if (localMQTTSubscribeDataset.Tables.Contains("CfgInfo"))
                    {
                        // Only the first CfgInfo row is used. A table that has these columns but
                        // no rows throws at schCfg[0], and the exception is caught below.
                        DataRow[] schCfg = localMQTTSubscribeDataset.Tables["CfgInfo"].Select();
                        if (localMQTTSubscribeDataset.Tables["CfgInfo"].Columns.Contains("subdef"))
                            stMQTTSubscribeInfo.subscribeDefined = Convert.ToByte(schCfg[0]["subdef"]);
                        if (localMQTTSubscribeDataset.Tables["CfgInfo"].Columns.Contains("cntrows"))
                            stMQTTSubscribeInfo.countRows = Convert.ToInt32(schCfg[0]["cntrows"]);
                        if (localMQTTSubscribeDataset.Tables["CfgInfo"].Columns.Contains("cntcolms"))
                            stMQTTSubscribeInfo.countColmns = Convert.ToInt32(schCfg[0]["cntcolms"]);
                    }

                    // Uses the same fixed 255 by 255 array as the publish side. Only columns 0 to
                    // 3 are filled, and grid rows past index 254 throw.
                    stMQTTSubscribeInfo.ArrCellInfo = new CommonConstants.MQTTSubscribeDataInfo[255, 255];

                    if (localMQTTSubscribeDataset.Tables.Contains("GridInfo"))
                    {
                        DataTable gridTbl = localMQTTSubscribeDataset.Tables["GridInfo"];
                        DataRow gridRow = null;

                        // The loop follows the file's row count, not countRows, so
                        // GetSubscribeTopicList reads only the first countRows of these rows.
                        for (int row = 0; row < gridTbl.Rows.Count; row++)
                        {
                            CommonConstants.MQTTSubscribeDataInfo dataInfo = new CommonConstants.MQTTSubscribeDataInfo();
                            gridRow = gridTbl.Rows[row];

                            // A column absent from the file leaves that cell at the array's
                            // default for every row.
                            if (localMQTTSubscribeDataset.Tables["GridInfo"].Columns.Contains("Id"))
                            {
                                dataInfo.Value = gridRow["Id"].ToString();
                                stMQTTSubscribeInfo.ArrCellInfo[row, 0] = dataInfo;
                            }
                            if (localMQTTSubscribeDataset.Tables["GridInfo"].Columns.Contains("Desc"))
                            {
                                dataInfo.Value = gridRow["Desc"].ToString();
                                stMQTTSubscribeInfo.ArrCellInfo[row, 1] = dataInfo;
                            }
                            if (localMQTTSubscribeDataset.Tables["GridInfo"].Columns.Contains("Topic"))
                            {
                                dataInfo.Value = gridRow["Topic"].ToString();
                                stMQTTSubscribeInfo.ArrCellInfo[row, 2] = dataInfo;
                            }
                            if (localMQTTSubscribeDataset.Tables["GridInfo"].Columns.Contains("Qos"))
                            {
                                dataInfo.Value = gridRow["Qos"].ToString();
                                stMQTTSubscribeInfo.ArrCellInfo[row, 3] = dataInfo;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Readlog(ex, CoreConstStrings.ExRdFTPInfo, "MQTT Publish Error", exceptionPath);
                }
            }
            // Disposed whether or not the file existed or parsing failed inside the try.
            if (localMQTTSubscribeDataset != null)
                localMQTTSubscribeDataset.Dispose();
        }


        /// <summary>
        /// Get MQTT Subscribe
        /// </summary>
        public CommonConstants.structMQTTSubscribeInfo StMQTTSubscribeInfo { get { return stMQTTSubscribeInfo; } set { stMQTTSubscribeInfo = value; } }
        #endregion
    }
}
