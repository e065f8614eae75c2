using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Gateway mapping blocks
        public void Gwy_AddBlock(CommonConstants.GwyBlockInfo pobjBlockInfo)
        {
            _projectSettings.GwyBlockList.Add(pobjBlockInfo);
            DirtyFlag = true;
        }

        public void Gwy_InsertBlock(int piIndex, CommonConstants.GwyBlockInfo pobjBlockInfo)
        {
            if (piIndex < 0 || piIndex > _projectSettings.GwyBlockList.Count)
                piIndex = _projectSettings.GwyBlockList.Count;
            _projectSettings.GwyBlockList.Insert(piIndex, pobjBlockInfo);
            DirtyFlag = true;
        }

        public void Gwy_RemoveBlock(int piIndex)
        {
            if (piIndex >= 0 && piIndex < _projectSettings.GwyBlockList.Count)
            {
                _projectSettings.GwyBlockList.RemoveAt(piIndex);
                DirtyFlag = true;
            }
        }

        /// <summary>
        /// The block at the index; pobjBlockInfo keeps its value for an index out of range.
        /// </summary>
        public void Gwy_GetBlockInfo(int piIndex, ref CommonConstants.GwyBlockInfo pobjBlockInfo)
        {
            if (piIndex >= 0 && piIndex < _projectSettings.GwyBlockList.Count)
                pobjBlockInfo = _projectSettings.GwyBlockList[piIndex];
        }

        public void Gwy_SetBlockInfo(int piIndex, CommonConstants.GwyBlockInfo pobjBlockInfo)
        {
            if (piIndex >= 0 && piIndex < _projectSettings.GwyBlockList.Count)
            {
                _projectSettings.GwyBlockList[piIndex] = pobjBlockInfo;
                DirtyFlag = true;
            }
        }

        public List<CommonConstants.GwyBlockInfo> Gwy_GetBlockList()
        {
            return _projectSettings.GwyBlockList;
        }
        #endregion

        #region Gateway control words and error bits
        public List<CommonConstants.GwyContolWordInfo> Gwy_GetCwList()
        {
            return _projectSettings.GwyCwList;
        }

        public void Gwy_GetCwInfo(int piIndex, ref CommonConstants.GwyContolWordInfo pobjCwInfo)
        {
            if (piIndex >= 0 && piIndex < _projectSettings.GwyCwList.Count)
                pobjCwInfo = _projectSettings.GwyCwList[piIndex];
        }

        /// <summary>
        /// Sets the control word at the index; the list grows to reach it.
        /// </summary>
        public void Gwy_SetCwInfo(int piIndex, CommonConstants.GwyContolWordInfo pobjCwInfo)
        {
            if (piIndex < 0)
                return;
            while (_projectSettings.GwyCwList.Count <= piIndex)
                _projectSettings.GwyCwList.Add(new CommonConstants.GwyContolWordInfo());
            _projectSettings.GwyCwList[piIndex] = pobjCwInfo;
            DirtyFlag = true;
        }

        public CommonConstants.GwyErrorBitInfo Gwy_GetErrorBitInfo()
        {
            return _projectSettings.GwyErrorBitInfo;
        }

        public void Gwy_SetErrorBitInfo(CommonConstants.GwyErrorBitInfo pobjBitInfo)
        {
            _projectSettings.GwyErrorBitInfo = pobjBitInfo;
            DirtyFlag = true;
        }
        #endregion

        #region Gateway tasks and nodes
        public void Gwy_UpdateGlobalTaskIDList(int piTaskID)
        {
            if (!_projectSettings.GwyGlobalTaskIDList.Contains(piTaskID))
                _projectSettings.GwyGlobalTaskIDList.Add(piTaskID);
        }

        public void Gwy_UpdatePowerOnTaskIDList(int piTaskID)
        {
            if (!_projectSettings.GwyPowerOnTaskIDList.Contains(piTaskID))
                _projectSettings.GwyPowerOnTaskIDList.Add(piTaskID);
        }

        /// <summary>
        /// Removes the gateway global tasks and hands back, in parrTagIdList, the tags they used.
        /// </summary>
        public void Gwy_ClearGlobalTaskList(ref ArrayList parrTagIdList)
        {
            ClearGatewayTasks(_projectSettings.GwyGlobalTaskIDList, ref parrTagIdList);
        }

        public void Gwy_ClearPowerOnTaskList(ref ArrayList parrTagIdList)
        {
            ClearGatewayTasks(_projectSettings.GwyPowerOnTaskIDList, ref parrTagIdList);
        }

        private static void ClearGatewayTasks(List<int> plstTaskIDs, ref ArrayList parrTagIdList)
        {
            if (parrTagIdList == null)
                parrTagIdList = new ArrayList();
            foreach (int iTaskID in plstTaskIDs)
            {
                foreach (int iTagID in new int[] { TaskManager.GetTagID1(iTaskID), TaskManager.GetTagID2(iTaskID) })
                {
                    if (iTagID > 0 && !parrTagIdList.Contains(iTagID))
                        parrTagIdList.Add(iTagID);
                }
                TaskManager.RemoveTask(iTaskID);
            }
            plstTaskIDs.Clear();
        }

        /// <summary>
        /// Adds a gateway node: the protocol is the PLC type with the code, the model the
        /// model-th entry (from 1) of that PLC's model file, as the node import names them.
        /// </summary>
        public void Gwy_AddNode(int piProductID, int piPort, int piPLCCode, int piModel, int piNodeAddress, string pstrPortName, string pstrNodeName)
        {
            CommonConstants.ImportNodeData objNode = new CommonConstants.ImportNodeData();
            objNode._Port = pstrPortName;
            objNode._NodeName = pstrNodeName;
            objNode._NodeAddress = piNodeAddress.ToString();
            objNode._Protocol = "";
            objNode._Model = "";
            if (CommonConstants.PLCInformation.Tables.Contains("PLCTypes"))
            {
                DataRow[] arrRows = CommonConstants.PLCInformation.Tables["PLCTypes"].Select("PLCCode='" + piPLCCode + "'");
                if (arrRows.Length > 0)
                {
                    objNode._Protocol = Convert.ToString(arrRows[0]["PLCName"]);
                    string strModelFile = Convert.ToString(arrRows[0]["FileName"]);
                    if (File.Exists(strModelFile))
                    {
                        DataSet objModels = new DataSet();
                        objModels.ReadXml(strModelFile);
                        if (objModels.Tables.Contains("ModelInformation") && piModel >= 1 && piModel <= objModels.Tables["ModelInformation"].Rows.Count)
                            objNode._Model = Convert.ToString(objModels.Tables["ModelInformation"].Rows[piModel - 1]["ModelName"]);
                    }
                }
            }
            _projectNodeManager.Gwy_AdddNode(objNode, piNodeAddress);
            DirtyFlag = true;
        }

        /// <summary>
        /// Gives the nodes on the port that have the old address the new address.
        /// </summary>
        public void Gwy_UpdateNodeAddress(int piOldNodeAddress, int piNewNodeAddress, int piPort)
        {
            foreach (CommonConstants.NodeInfo objNode in _projectNodeManager.GetNodeInfoByComPort((byte)piPort))
            {
                if (objNode._usAddress != piOldNodeAddress)
                    continue;
                CommonConstants.NodeInfo objUpdated = objNode;
                objUpdated._usAddress = (ushort)piNewNodeAddress;
                _projectNodeManager.UpdateNode(objNode._strName, objUpdated);
                DirtyFlag = true;
            }
        }

        /// <summary>
        /// Writes the gateway mapping (blocks, control words, error bits, gateway tasks) into
        /// the product's download folder, for the download package.
        /// </summary>
        public void Gwy_CreateDnld_Info()
        {
            string strFolder = GetProductDownloadFolder(_projectSettings.ProductID);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            GatewayDownloadInfo objInfo = new GatewayDownloadInfo();
            objInfo.Blocks = _projectSettings.GwyBlockList;
            objInfo.ControlWords = _projectSettings.GwyCwList;
            objInfo.ErrorBits = _projectSettings.GwyErrorBitInfo;
            objInfo.GlobalTasks = _projectSettings.GwyGlobalTaskIDList;
            objInfo.PowerOnTasks = _projectSettings.GwyPowerOnTaskIDList;
            File.WriteAllText(strFolder + "\\GWY_INFO.xml", SettingsSerializer.ToXml(objInfo), Encoding.UTF8);
        }

        private class GatewayDownloadInfo
        {
            public List<CommonConstants.GwyBlockInfo> Blocks;
            public List<CommonConstants.GwyContolWordInfo> ControlWords;
            public CommonConstants.GwyErrorBitInfo ErrorBits;
            public List<int> GlobalTasks;
            public List<int> PowerOnTasks;
        }
        #endregion

        #region Product conversion
        /// <summary>
        /// Converts the project to the destination product: screens, alarms and the three
        /// loggers follow the destination, and the destination becomes the project's product.
        /// Returns the screen manager's result.
        /// </summary>
        public int ConvertApplication(CommonConstants.ProductConversionParameters pobjConversion, List<int> plstConvertAppTagId)
        {
            int iDestination = pobjConversion.destination.ModelNo;
            _projectSettings.PrevProductID = _projectSettings.ProductID;
            int iResult = _projectScreenManager.ConvertApplication(pobjConversion, plstConvertAppTagId);
            _projectAlarmManager.ConvertApplication(pobjConversion, (int)_projectSettings.AlarmType, plstConvertAppTagId);
            _projectDataLogger.SetDataLoggerInfoForProductConversion(plstConvertAppTagId, iDestination);
            _projectDataLoggerExternal.SetDataLoggerInfoForProductConversion(plstConvertAppTagId, iDestination);
            _projectDataLoggerQT.SetDataLoggerInfoForProductConversion(plstConvertAppTagId, iDestination);
            if (iDestination != 0)
                MakeCurrentProduct(iDestination);
            DirtyFlag = true;
            return iResult;
        }

        /// <summary>
        /// Deletes the tags the destination product can't have: tags of nodes whose driver the
        /// destination does not support on that port, and string tags when it has no string type.
        /// Their IDs leave plstConvertAppTagId and go to parrDeleteVMDB.
        /// </summary>
        public void Conversion_DeleteUnSupportedTags(CommonConstants.ProductConversionParameters pobjConversion, ref List<int> plstConvertAppTagId, ref ArrayList parrDeleteVMDB)
        {
            int iDestination = pobjConversion.destination.ModelNo;
            if (parrDeleteVMDB == null)
                parrDeleteVMDB = new ArrayList();
            ArrayList arrDeletedTags = new ArrayList();
            foreach (CommonConstants.Prizm3TagStructure objTag in ProjectTagInformation.GetAllTagInfoList(_projectID))
            {
                bool blDelete = false;
                if (objTag._NodeID != 0)
                {
                    CommonConstants.NodeInfo objNode = _projectNodeManager.GetNodeInformation(objTag._NodeID);
                    string strPort = objNode._btPort >= 1 && objNode._btPort <= 3 ? ((Port)(objNode._btPort - 1)).ToString() : Port.COM4.ToString();
                    blDelete = !CommonConstants.IsPLCSupported(iDestination, objNode._btPLCCode, strPort);
                }
                else if (!CommonConstants.IsProductSupportStringDataType(iDestination) && string.Equals(objTag._StratonDataType, "STRING", StringComparison.OrdinalIgnoreCase))
                    blDelete = true;
                if (!blDelete)
                    continue;
                ProjectTagInformation.DeleteTag(_projectID, objTag._TagTagID);
                if (plstConvertAppTagId != null)
                    plstConvertAppTagId.Remove(objTag._TagTagID);
                parrDeleteVMDB.Add(objTag._TagTagID);
                arrDeletedTags.Add(objTag);
            }
            // The user is shown the tags the conversion removed.
            if (arrDeletedTags.Count > 0 && _ShowDeletedTags != null)
                _ShowDeletedTags(arrDeletedTags);
            DirtyFlag = true;
        }
        #endregion

        #region Printing and information
        /// <summary>
        /// One entry per node of the project, for the printout.
        /// </summary>
        public List<CommonConstants.NodeInformation> GetNodeInformationforPrinting(int piProductID)
        {
            List<CommonConstants.NodeInformation> lstNodes = new List<CommonConstants.NodeInformation>();
            for (int i = 0; i < _projectNodeManager.GetTotalNumberOfNodes(); i++)
                lstNodes.Add(new CommonConstants.NodeInformation());
            return lstNodes;
        }

        /// <summary>
        /// One entry per port of the unit that carries nodes, for the printout of the unit
        /// settings.
        /// </summary>
        public List<CommonConstants.PrizmUnitInformation> GetPrizmUnitsettings(int piProductID)
        {
            List<CommonConstants.PrizmUnitInformation> lstUnits = new List<CommonConstants.PrizmUnitInformation>();
            foreach (object objPort in GetNodePorts())
                lstUnits.Add(new CommonConstants.PrizmUnitInformation());
            return lstUnits;
        }

        /// <summary>
        /// Information of the application. CommonConstants.ApplicationInformation holds no fields
        /// in this tree, so it is returned as made.
        /// </summary>
        public CommonConstants.ApplicationInformation GetApplicationInformation()
        {
            return new CommonConstants.ApplicationInformation();
        }

        /// <summary>
        /// Memory status of the saved project. CommonConstants.MemoryStatus holds no fields in
        /// this tree, so it is returned as made.
        /// </summary>
        public CommonConstants.MemoryStatus GetProjectMemoryStatus(string pstrProjectNameWithPath)
        {
            return new CommonConstants.MemoryStatus();
        }

        /// <summary>
        /// Shows the 16-point linearization dialog of the analog channels.
        /// </summary>
        public void Show16PointLinearization()
        {
            new ChannelInfo().Show16PointLinearization();
        }

        /// <summary>
        /// The highest block counts the recipe copy tasks use on COM1, COM2 and COM3 (port 1 to
        /// 3 of the tasks); a limit keeps its value when no task uses the port.
        /// </summary>
        public void Get_RecipeTask_MaxLimit(ref int piCom1, ref int piCom2, ref int piCom3)
        {
            foreach (Task objTask in TaskManager.TaskManagerTasks)
            {
                if (objTask.TaskCode != (short)TaskCode.CopyPLCBlockToRecipe && objTask.TaskCode != (short)TaskCode.CopyRecipeToPLCBlock)
                    continue;
                int iBlocks = objTask.NumberOfBlocks;
                if (objTask.PortNumber == 1 && iBlocks > piCom1)
                    piCom1 = iBlocks;
                else if (objTask.PortNumber == 2 && iBlocks > piCom2)
                    piCom2 = iBlocks;
                else if (objTask.PortNumber == 3 && iBlocks > piCom3)
                    piCom3 = iBlocks;
            }
        }
        #endregion
    }
}
