using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Tag and node export
        /// <summary>
        /// Writes the nodes and tags of the project to the export file: the file header, the node
        /// section and the tag section, as the import reads them back. The export progress event
        /// reports each tag, and the last report says the export finished.
        /// </summary>
        public void ExportTagInfo(CommonConstants.ExportTagInfo pobjExportTagInfo, int piProductID)
        {
            ImportFileHandler objHandler = new ImportFileHandler(pobjExportTagInfo);
            try
            {
                List<CommonConstants.Prizm3TagStructure> lstTags = ProjectTagInformation.GetAllTagInfoList(_projectID);
                objHandler.TotalTagsTobeExported = lstTags.Count;
                objHandler.WriteExportFileHeader();
                objHandler.CreateNodeHeader();
                List<CommonConstants.NodeInfo> lstNodes = _projectNodeManager.GetNodeInformation();
                for (int i = 0; i < lstNodes.Count; i++)
                    objHandler.WriteNodeInformation(lstNodes[i], i + 1, piProductID);
                objHandler.CreateTagHeader();
                for (int i = 0; i < lstTags.Count; i++)
                {
                    objHandler.WriteTagInformation(lstTags[i], new CommonConstants.Prizm3BlockStructure(), i + 1, piProductID);
                    OnExportProgressValue(i + 1, lstTags.Count, false);
                }
            }
            finally
            {
                objHandler.CloseTheFiles();
            }
            OnExportProgressValue(0, 0, true);
        }
        #endregion

        #region Tag and node import
        /// <summary>
        /// Counts the node and tag rows of an import file, the way the import handler counts
        /// them: the rows after the "$Nodes" line up to the "$Tags" line, and the rows after it.
        /// </summary>
        private static void CountImportRows(string pstrFileName, bool pblAscii, out int piNodes, out int piTags)
        {
            piNodes = 0;
            piTags = 0;
            bool blNodes = false;
            bool blTags = false;
            foreach (string strLine in File.ReadAllLines(pstrFileName, pblAscii ? Encoding.ASCII : Encoding.Unicode))
            {
                if (strLine.Trim().Length == 0 || strLine.StartsWith(","))
                    continue;
                if (strLine.Contains(CommonConstants.strImportTagStartCharacter))
                {
                    blTags = true;
                    blNodes = false;
                    continue;
                }
                if (strLine.Contains(CommonConstants.strImportNodeStartCharacter) && !blTags)
                {
                    blNodes = true;
                    continue;
                }
                if (strLine.StartsWith("$"))
                    continue;
                if (blNodes)
                    piNodes++;
                else if (blTags)
                    piTags++;
            }
        }

        /// <summary>
        /// Imports the nodes and tags of an import file into the project.
        /// </summary>
        public void SetImportTagDataInfo(CommonConstants.ImportTagInfo pobjImportTag, int piProductID)
        {
            ImportTags(pobjImportTag, null, true);
        }

        /// <summary>
        /// Imports the tags of an import file onto the selected node (the nodes of the file are
        /// not added): every tag row goes to that node.
        /// </summary>
        public void GetImportTagDataInfoFromCSV(CommonConstants.ImportTagInfo pobjImportTag, int piProductID, string pstrSelectedNodeName, bool pblCom1Selected, bool pblCom2Selected)
        {
            ImportTags(pobjImportTag, pstrSelectedNodeName, false);
        }

        private void ImportTags(CommonConstants.ImportTagInfo pobjImportTag, string pstrNodeName, bool pblImportNodes)
        {
            // Tags imported onto one node with none chosen: the user picks one of the project's
            // nodes.
            if (!pblImportNodes && string.IsNullOrEmpty(pstrNodeName) && _importNodeSelection != null)
                pstrNodeName = _importNodeSelection(_projectNodeManager.GetNodeNames());
            int iNodes, iTags;
            CountImportRows(pobjImportTag._ImportFileName, pobjImportTag._IsAscii, out iNodes, out iTags);
            ImportFileHandler objHandler = new ImportFileHandler(pobjImportTag);
            objHandler._importSlaveTagAtCom1Com2 += new ImportFileHandler.ImportSlaveTagAtCom1Com2(ImportFileHandler__importSlaveTagAtCom1Com2);
            objHandler._importSlaveTagAtEthernet += new ImportFileHandler.ImportSlaveTagAtEthernet(ImportFileHandler__importSlaveTagAtEthernet);
            objHandler._importModbusSlaveTagAtCom1Com2 += new ImportFileHandler.ImportModbusSlaveTagAtCom1Com2(ImportFileHandler__importModbusSlaveTagAtCom1Com2);
            objHandler._importModbusSlaveTagAtEthernet += new ImportFileHandler.ImportModbusSlaveTagAtEthernet(ImportFileHandler__importModbusSlaveTagAtEthernet);
            ArrayList arrImported = new ArrayList();
            int iTotal = iNodes + iTags;
            int iDone = 0;
            try
            {
                for (int i = 0; i < iNodes; i++)
                {
                    CommonConstants.ImportNodeData objNode = objHandler.GetNodeInformation();
                    iDone++;
                    OnImportProgressValue(iDone, iTotal);
                    if (!pblImportNodes)
                        continue;
                    if (objNode._NodeError != Convert.ToInt32(ImportNodeErrorWarning.NO_ERROR))
                    {
                        objHandler.WriteNodeErrorWarningToLogFile((ImportNodeErrorWarning)objNode._NodeError, objNode._NodeName);
                        continue;
                    }
                    // A row without a node address gets the next free one on its port.
                    int iAddress;
                    if (!int.TryParse(objNode._NodeAddress, out iAddress))
                        iAddress = -1;
                    _projectNodeManager.Gwy_AdddNode(objNode, iAddress);
                    OnAddNodeStatusTagOnImport(objNode._NodeName);
                }
                for (int i = 0; i < iTags; i++)
                {
                    CommonConstants.ImportTagData objImport = objHandler.GetTagInformation();
                    iDone++;
                    OnImportProgressValue(iDone, iTotal);
                    if (objImport._TagError != Convert.ToInt32(ImportTagErrors.NO_ERROR))
                    {
                        objHandler.WriteTagErrorWarningToLogFile((ImportTagErrors)objImport._TagError, objImport._TagName, objImport._TagNodeName);
                        continue;
                    }
                    CommonConstants.Prizm3TagStructure objTag = new CommonConstants.Prizm3TagStructure();
                    objTag._TagName = objImport._TagName;
                    objTag._TagAddress = objImport._TagAddress;
                    objTag._strPrefix = objImport._TagPrefix;
                    objTag._NoOfBytes = (byte)objImport._TagBytes;
                    objTag._LowHigh = (byte)objImport._LowHigh;
                    objTag._StratonDataType = objImport._stratonDataType;
                    objTag._StratonInitialValue = objImport._StratonInitialValue;
                    objTag._StratonBlockType = objImport._StratonBlockType;
                    objTag._nativePrefix = objImport._NativePrefix;
                    objTag._nativeAddress = objImport._NativeAddr;
                    objTag._nativeAddrVal = objImport._NativeAddrVal;
                    objTag._Dimension = objImport._Dimension;
                    objTag._ArrTagInfo = objImport._ArrTagInfo;
                    objTag._IsRetentiveRegister = objImport._IsRetentive;
                    objTag._slotNo = (byte)objImport._SlotNo;
                    objTag._NodeName = string.IsNullOrEmpty(pstrNodeName) ? objImport._TagNodeName : pstrNodeName;
                    objTag._NodeID = _projectNodeManager.GetNodeID(objTag._NodeName);
                    if (objTag._NodeID == -1 || string.IsNullOrEmpty(objTag._TagName) || ProjectTagInformation.IsTagNamePresent(_projectID, objTag._TagName))
                        continue;
                    // Free variables of IEC projects are also created in the unit's variable
                    // database.
                    if (objTag._NodeID == 0 && CommonConstants.g_Support_IEC_Ladder)
                        OnAddTagInStratonVMDB(objTag._strPrefix, objTag._StratonBlockType, objTag._StratonInitialValue, objImport._StratonBlockName, objTag);
                    ProjectTagInformation.AddTag(true, _projectID, objTag);
                    arrImported.Add(objTag);
                }
            }
            finally
            {
                objHandler.CloseTheFiles();
            }
            DirtyFlag = true;
            if (_ShowImportTags != null)
                _ShowImportTags(arrImported);
        }

        private int ImportFileHandler__importSlaveTagAtCom1Com2(string pstrPort)
        {
            return _importSlaveTagAtCom1Com2 != null ? _importSlaveTagAtCom1Com2(pstrPort) : 0;
        }

        private int ImportFileHandler__importSlaveTagAtEthernet(string pstrPort)
        {
            return _importSlaveTagAtEthernet != null ? _importSlaveTagAtEthernet(pstrPort) : 0;
        }

        private int ImportFileHandler__importModbusSlaveTagAtCom1Com2(string pstrPort)
        {
            return _importModbusSlaveTagAtCom1Com2 != null ? _importModbusSlaveTagAtCom1Com2(pstrPort) : 0;
        }

        private int ImportFileHandler__importModbusSlaveTagAtEthernet(string pstrPort)
        {
            return _importModbusSlaveTagAtEthernet != null ? _importModbusSlaveTagAtEthernet(pstrPort) : 0;
        }
        #endregion

        #region Object text export and import
        /// <summary>
        /// Writes the texts of the objects of the chosen screens to the export file: the file
        /// header, the column line (one text column per project language) and a line per object
        /// property, through the writer the export opens.
        /// </summary>
        public void ExporObjects(CommonConstants.ExportObjectsInfo pobjExportObjectsInfo)
        {
            ImportExportObjects objExport = new ImportExportObjects(pobjExportObjectsInfo);
            try
            {
                foreach (CommonConstants.LanguageInformation objLanguage in _projectLanguageInfoList)
                    objExport.Languages.Add(objLanguage.LanguageName);
                objExport.WriteHeaderInformationSreamWriter();
                StreamWriter objWriter = objExport.WriteObjectInfoHeaderStreamWriter();
                _projectScreenManager.ExportObjectsInfoforStreamWriter(objWriter, pobjExportObjectsInfo);
            }
            finally
            {
                objExport.DisposeAllObjects();
            }
        }

        /// <summary>
        /// Reads the object texts of the import file and gives them to the screens' objects;
        /// objects that can't take them are logged. The file's language columns are matched to
        /// the project's languages by name (a column of a language the project lacks gets no id);
        /// project languages the file lacks are logged. true when at least one object took its
        /// texts.
        /// </summary>
        public bool ImportObjectsInfo(CommonConstants.ImportObjectsInfo pobjImportObjectsInfo)
        {
            ImportExportObjects objImport = new ImportExportObjects(pobjImportObjectsInfo);
            bool blImported = false;
            List<int> lstLanguageIds = new List<int>();
            List<string> lstLanguageNames = new List<string>();
            try
            {
                objImport.WriteLogFileHeader();
                if (!objImport.ReadSuccess)
                {
                    objImport.WriteImportObjectsError(ImportObjectErrorsAndWarnings.Wrong_FileHeader);
                    return false;
                }
                foreach (string strLanguage in objImport.Languages)
                {
                    int iLanguageId = -1;
                    foreach (CommonConstants.LanguageInformation objLanguage in _projectLanguageInfoList)
                    {
                        if (objLanguage.LanguageName == strLanguage)
                        {
                            iLanguageId = objLanguage.LanguageId;
                            break;
                        }
                    }
                    lstLanguageIds.Add(iLanguageId);
                    lstLanguageNames.Add(strLanguage);
                }
                foreach (CommonConstants.LanguageInformation objLanguage in _projectLanguageInfoList)
                {
                    if (!objImport.Languages.Contains(objLanguage.LanguageName))
                        objImport.LanguageNotPresent.Add(objLanguage.LanguageName);
                }
                if (objImport.LanguageNotPresent.Count > 0)
                    objImport.WriteImportObjectsError(ImportObjectErrorsAndWarnings.LanguageNotPresentInCSV);
                while (true)
                {
                    CommonConstants.ImportObj objObject = objImport.ReadObjectsInformation();
                    if (!objImport.ReadSuccess || string.IsNullOrEmpty(objObject._ScreenName))
                        break;
                    ImportObjectErrorsAndWarnings enResult = _projectScreenManager.ImportObjectsInfo(objObject, lstLanguageIds, lstLanguageNames);
                    if (enResult == ImportObjectErrorsAndWarnings.None)
                        blImported = true;
                    else
                        objImport.WriteImportObjectsError(enResult);
                }
            }
            finally
            {
                objImport.DisposeAllObjects();
            }
            if (blImported)
                DirtyFlag = true;
            return blImported;
        }
        #endregion

        #region Alarm import and export
        /// <summary>
        /// Writes the alarms to the file (CSV, or an Excel workbook for "xls"/"xlsx"); the
        /// format's extension is added when the path has none.
        /// </summary>
        public void Export(string pstrFilePath, string pstrFileFormat)
        {
            string strPath = pstrFilePath;
            if (Path.GetExtension(strPath).Length == 0 && !string.IsNullOrEmpty(pstrFileFormat))
                strPath = strPath + "." + pstrFileFormat.TrimStart('.');
            _projectAlarmManager.Export_AlarmProperties(strPath);
        }

        public void Import(string pstrFilePath)
        {
            _projectAlarmManager.Import_AlarmProperties(pstrFilePath);
            DirtyFlag = true;
        }
        #endregion

        #region Uploaded logs
        /// <summary>
        /// Turns an uploaded logger database into CSV (beside it).
        /// </summary>
        public void DisplayLoggerDataCSV(string pstrFileName)
        {
            new LogDataQT(pstrFileName).GenerateCSV();
        }

        /// <summary>
        /// As DisplayLoggerDataCSV, for the logger file in the given folder.
        /// </summary>
        public void DisplayLoggerDataCSV_New(string pstrFileName, string pstrPath)
        {
            new LogDataQT(Path.Combine(pstrPath ?? "", pstrFileName)).GenerateCSV();
        }

        /// <summary>
        /// Turns an uploaded historical alarm database into CSV (beside it).
        /// </summary>
        public void DisplayHistAlarmDataCSV(string pstrFileName)
        {
            new LogDataQT(CommonConstants.HISTORICAL_ALARM_TABLE_NAME, pstrFileName).GenerateCSV();
        }
        #endregion
    }
}
