using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    #region "Application"

    /// <summary>
    /// A class that holds all the information that is independent of
    /// the projects. There will only be one instance of this class running
    /// in the environment.
    /// </summary>
    public partial class Application
    {
        /// <summary>
        ///  Function returns GlobalKeys list 
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public List<GlobalKeys> GetScreenKeysList(int pProjectID, int pScreenNumber)
        {
            List<GlobalKeys> listObjGlobalKeys = new List<GlobalKeys>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) listObjGlobalKeys = ((ProjectPrizm3)_appProjects[index]).GetScreenKeysList(pScreenNumber);
            return listObjGlobalKeys;
        }
        /// <summary>
        ///  Function returns string PopupScreentNames list 
        /// </summary>
        /// <param name="pProjectID"></param>        
        /// <returns></returns>
        public List<string> GetPopUpScreenNamesList(int pProjectID)
        {
            List<string> listScreenNames = new List<string>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) listScreenNames = ((Project)_appProjects[index]).GetPopUpScreenNamesList();
            return listScreenNames;
        }
        /// <summary>
        ///  Function returns PopupScreenNumbers list 
        /// </summary>
        /// <param name="pProjectID"></param>        
        /// <returns></returns>
        public List<int> GetPopUpScreenNumbersList(int pProjectID)
        {
            List<int> listScreenNumbers = new List<int>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) listScreenNumbers = ((Project)_appProjects[index]).GetPopUpScreenNumbersList();
            return listScreenNumbers;
        }

        /// <summary>
        ///  Function returns True if the screen is used in power 
        ///  on task else false.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public bool IsScreenUsedInPowerOnTask(int pProjectID, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).IsScreenUsedInPowerOnTask(pScreenNumber);
            else return false;
        }

        /// <summary>
        ///  Function returns True if the screen is associated with any other 
        ///  screen or Help else false.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public bool IsAssociatedWithAnyScreen(int pProjectID, int pScreenNumber, ref StringBuilder pListOfAssociatedScreens)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).IsAssociatedWithAnyScreen(pScreenNumber, ref pListOfAssociatedScreens);
            else return false;
        }


        /// <summary>
        /// Returns true if the screen is used in any of the tasks 
        /// else returns false
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public bool IsScreenUsedInAnyTask(int pProjectID, int pScreenNumber)
        {
            // The screen is reported as used if either the global-keys task or the screen task
            // refers to it. Both checks always run.
            int index;
            bool Result = false;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                // The cast to ProjectPrizm3 throws if the project found is a plain Project.
                Result |= ((ProjectPrizm3)_appProjects[index]).IsScreenUsedInGlobalKeysTask(pScreenNumber);
                Result |= ((ProjectPrizm3)_appProjects[index]).IsScreenUsedInScreenTask(pScreenNumber);
            }
            return Result;
        }

        /// <summary>
        ///  Function returns true if the project is present
        /// </summary>
        /// <param name="pstrProjectPathName"></param>
        /// <returns></returns>
        public bool IsProjectPresent(string pstrProjectPathName)
        {
            // The path is matched with an exact, case-sensitive string comparison, so the same
            // folder written differently is not detected.
            for (int i = 0; i < _appProjects.Count; i++)
                if (((Project)_appProjects[i]).ProjectPath == pstrProjectPathName)
                    return true;
            return false;
        }

        /// <summary>
        /// Gets the currently opened project path
        /// </summary>        
        public string GetProjectPath(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).ProjectPath;
            else return "";
        }

        /// <summary>
        /// Sets the new project path for project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrNewProjectPath"></param>
        public void SetProjectPath(int pProjectID, string pstrNewProjectPath)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).ProjectPath = pstrNewProjectPath;
        }

        /// <summary>
        /// Gets the tag information for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piTagID"></param>
        /// <returns></returns>
       
        public ArrayList GetTagUsageInformation(int pProjectID, int piTagID)
        {
            // When the project id is unknown, an empty list is returned. In either case the list
            // is trimmed to its count before it is returned.
            ArrayList arrTagUsageList = new ArrayList();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                arrTagUsageList = ((ProjectPrizm3)_appProjects[index]).GetTagUsageInformation(piTagID);
            }
            // This trims the ArrayList's capacity to its count. It throws if the project returned
            // a null list.
            arrTagUsageList.TrimToSize();
            return arrTagUsageList;
        }
        public void GetTagUsageInfoStraton(int pProjectID, string BlockName, ref ArrayList parrTagUsageList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).GetTagUsageInfoStraton(BlockName, ref parrTagUsageList);
            }
        }
        /// <summary>
        /// Gets the tag ID for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrTagAddress"></param>
        /// <returns></returns>
        public int GetTagID(int pProjectID, string pstrTagAddress)
        {
            // -1 means the project id is unknown or no tag matches. The project's own lookup may
            // also return -1.
            int pTagID = -1;
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pTagID = ((Project)_appProjects[index]).GetTagID(pstrTagAddress);
            }
            return pTagID;
        }

        /// <summary>
        /// set new address for node on import
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public int SetNewAddressForNode(int pProjectID)
        {
            // Assigns each master-protocol node a default communication address taken from the
            // lowest-address tag bound to that node. Returns the index of the first node that was
            // not handled, or 0 when every node was handled or the project id is unknown, so 0 is
            // also what comes back when the first node fails.
            ArrayList arrTagUsageInfo;
            List<CommonConstants.NodeInfo> lstObjNodeInfo;
            int index = -1;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                //select the tag having address and connected to the node based on the driver.

                arrTagUsageInfo = ((ProjectPrizm3)_appProjects[index]).GetTagListAll();

                lstObjNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeListAll();
                bool bReturn = false;
                int i = 0;
                for (i = 0; i < lstObjNodeInfo.Count; i++)
                {
                    CommonConstants.NodeInfo objNodeInfo = lstObjNodeInfo[i];

                    // Only these master protocols get an address. The FlexiLogics master driver
                    // counts only when g_Support_IEC_Ladder is set. Every other node is marked
                    // handled without any change.
                    if (objNodeInfo._strProtocol == "Modbus RTU ( Unit as Master )" || objNodeInfo._strProtocol == "Modbus ASCII (Unit as Master)"
                        || ("FlexiLogics Master Driver" == objNodeInfo._strProtocol && CommonConstants.g_Support_IEC_Ladder) || objNodeInfo._strProtocol == "Modbus/TCP Master (Client)")
                    {
                        byte btMaxAddr = objNodeInfo._btSpecialData2;
                        byte btCount = 0;
                        // bReturn is reset for each qualifying node. It stays false only when no
                        // tag on the node yields a nonzero numeric address, and then the loop
                        // returns this node's index.
                        bReturn = false;
                        Int64 i64min = 0;
                        Int64 i64tempval = 0;
                        Int32 iRegNo = 0;
                        string Datatype = "";
                        byte noofBytes = 0;
                        Int16 s16RegAddress = 0;
                        bool bIsNodeHasReqAddress = false;

                        // This reads the node's currently stored default-communication register.
                        // The bytes are deserialized as an Int16 so they can be compared with each
                        // tag's address.
                        byte[] bytePriziDefaultCommTemp = ((ProjectPrizm3)_appProjects[index]).GetNodeAddressForDefComm(objNodeInfo._iNodeId);
                        s16RegAddress = (Int16)CommonConstants.RawDeserialize(bytePriziDefaultCommTemp, s16RegAddress.GetType());

                        // The loop walks the tag list from the end back to the start. Because the
                        // test below uses >=, when two tags share the lowest address the one
                        // nearer the front of the list wins.
                        for (int k = arrTagUsageInfo.Count; k >= 1; k--)
                        {
                            try
                            {
                                // Any failure in this body is swallowed. That covers a non-tag
                                // entry in the list, an address that is empty or null or not
                                // numeric, and a value too large for Int16. When that happens the
                                // tag is skipped, but any fields already copied from it stay set.
                                CommonConstants.Prizm3TagStructure objTagStruct = (CommonConstants.Prizm3TagStructure)arrTagUsageInfo[k - 1];

                                if (objNodeInfo._strName == objTagStruct._NodeName)
                                {
                                    i64tempval = System.Convert.ToInt64(objTagStruct._TagAddress);
                                    // i64min == 0 stands for "nothing found yet". As a result, a
                                    // tag whose address is 0 is taken first but is replaced by the
                                    // next tag, and if 0 is the only address the node counts as
                                    // having no address at all.
                                    if (i64min >= i64tempval || i64min == 0)
                                    {
                                        i64min = i64tempval;
                                        iRegNo = objTagStruct._RegNo;
                                        noofBytes = objTagStruct._NoOfBytes;
                                        Datatype = objTagStruct._StratonDataType;
                                    }
                                   
                                    // A six-character address loses its first character before it
                                    // is compared with the stored register. For example, "400010"
                                    // becomes "00010", which is 10. Shorter addresses are compared
                                    // whole.
                                    if(objTagStruct._TagAddress.Length==6)
                                    {
                                        if (System.Convert.ToInt16(objTagStruct._TagAddress.Remove(0,1)) == s16RegAddress)
                                        {
                                            // This flag records that some tag on the node already
                                            // uses the stored register. It is passed on negated,
                                            // so the stored address is replaced only when no tag
                                            // still refers to it.
                                            bIsNodeHasReqAddress = true;
                                        }
                                    }
                                    else
                                    {
                                        if(System.Convert.ToInt16(objTagStruct._TagAddress)== s16RegAddress)
                                        {
                                        bIsNodeHasReqAddress= true;
                                        }
                                    }

                                }
                            }
                            catch (System.Exception)
                            { //Avoid the exception if TagAddress is Null or empty string.
                            }
                        }
                        // When i64min is still 0, no usable tag was found. The node is then left
                        // unchanged and its index is returned as the failure.
                        if (i64min != 0)
                        {
                            string strTagAddrss="";

                            // The same six-digit trimming is applied to the chosen minimum. For
                            // example, 300005 becomes "00005", which is 5, and that value must fit
                            // in a UInt16 or the conversion throws.
                            if (i64min.ToString().Length == 6)
                            {
                                 strTagAddrss = i64min.ToString().Remove(0, 1);
                            }
                            else
                            {
                                 strTagAddrss= i64min.ToString();
                            }
                            UInt16 ui16tempval = System.Convert.ToUInt16(strTagAddrss);
                            byte[] byteVal = new byte[2];
                            // The 16-bit address is serialized to two bytes. byteVal[0] and
                            // byteVal[1] are passed separately to the setters below, in that
                            // order.
                            byteVal = CommonConstants.RawSerialize(ui16tempval);
                            if ("FlexiLogics Master Driver" == objNodeInfo._strProtocol)
                            {
                                // For the FlexiLogics master driver, the register number taken
                                // from the tag is replaced by a code for the tag's Straton data
                                // type. Any type not listed keeps the tag's own _RegNo.
                                switch (Datatype)
                                {
                                    case "BOOL": iRegNo = 1; break;
                                    case "SINT": iRegNo = 2; break;
                                    case "USINT": iRegNo = 3; break;
                                    case "BYTE": iRegNo = 4; break;
                                    case "INT": iRegNo = 5; break;
                                    case "UINT": iRegNo = 6; break;
                                    case "WORD": iRegNo = 7; break;
                                    case "DINT": iRegNo = 8; break;
                                    case "UDINT": iRegNo = 9; break;
                                    case "DWORD": iRegNo = 10; break;
                                    case "LINT": iRegNo = 11; break;
                                    case "REAL": iRegNo = 12; break;
                                    case "LREAL": iRegNo = 13; break;
                                    case "TIME": iRegNo = 14; break;
                                    case "STRING": iRegNo = 15; break;
                                }


                                ((ProjectPrizm3)_appProjects[index]).SetNodeAddressForFlexiMaster(objNodeInfo._iNodeId, byteVal[0], System.Convert.ToByte(iRegNo), noofBytes, byteVal[1], !bIsNodeHasReqAddress);
                            }
                            else
                            {
                                // For the Modbus protocols, the address is written only when the
                                // product supports QT. Even when it is not written, the node still
                                // counts as handled.
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                     ((ProjectPrizm3)_appProjects[index]).SetNodeAddress(objNodeInfo._iNodeId, byteVal[0], System.Convert.ToByte(iRegNo), noofBytes, byteVal[1], !bIsNodeHasReqAddress);
                            }
                            bReturn = true;
                        }
                    }
                    else bReturn = true;
                    if (!bReturn) return i;
                }
            }
            return 0;
        }
        /// <summary>
        ///  returns true if the tag contains in tag list
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="TagId"></param>
        /// <returns></returns>
        public bool IsTagId_Present(int pProjectID, int TagId)
        {
            int index = -1;
            index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).IsTagIdPresent(TagId);
            else return false;
        }

        /// <summary>
        /// Gets the tag ID for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrTagAddress"></param>
        /// <param name="objOperandInfo"></param>
        /// <returns></returns>
        public int GetTagID(int pProjectID, string pstrTagAddress, CommonConstants.LadderOperandInfo objOperandInfo)
        {
            // This overload passes the ladder operand info through so the project can resolve the
            // address in that context.
            int pTagID = -1;
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pTagID = ((Project)_appProjects[index]).GetTagID(pstrTagAddress, objOperandInfo);
            }
            return pTagID;
        }

        /// <summary>
        /// Gets the tag ID  for the project based on the Tag Name
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrTagName"></param>
        /// <returns></returns>
        public int GetTagIDByTagName(int pProjectID, string pstrTagName)
        {
            int pTagID = -1;
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pTagID = ((Project)_appProjects[index]).GetTagIDByTagName(pstrTagName);
            }
            return pTagID;
        }

        public int GetTagIDByTagNameforAnimation(int pProjectID, string pstrTagName)
        {
            int pTagID = -1;
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pTagID = ((Project)_appProjects[index]).GetTagIDByTagNameForAnimation(pstrTagName);
            }
            return pTagID;
        }

        /// <summary>
        /// Function swaps the TagName Index for the underlying project.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piFirstTagNameIndex"></param>
        /// <param name="piSecondTagNameIndex"></param>
        public void SwapTagName(int pProjectID, int piFirstTagNameIndex, int piSecondTagNameIndex)
        {
            int index = -1;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((Project)_appProjects[index]).SwapTagNameIndex(piFirstTagNameIndex, piSecondTagNameIndex);
            }
        }

        /// <summary>
        /// Returns true if the pstrNodeName contains any tag
        /// </summary>
        public bool IsNodeContainsTag(int pProjectID, string pstrNodeName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsNodeContainsTag(pstrNodeName);
            else return false;
        }

        /// <summary>
        /// Returns true if the pstrNodeName contains Single Setting at PLC tag
        /// </summary>
        public bool IsNodeContainsSinglePLCSettingTag(int pProjectID, string pstrNodeName, ref string TagAddress)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).IsNodeContainsSinglePLCSettingTag(pstrNodeName,ref TagAddress);
            else return false;
        }
        /// <summary>
        /// Function to get the Tag Address for the  TagId
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        public string GetTagAddress(int pProjectID, int piTagID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((Project)_appProjects[index]).GetTagAddress(piTagID);
            else return "";
        }

        /// <summary>
        /// Gets the node information for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrNodeName"></param>
        /// <returns></returns>
        public CommonConstants.NodeInfo GetNodeInformation(int pProjectID, string pstrNodeName)
        {
            CommonConstants.NodeInfo objNodeInfo;
            // A default NodeInfo is returned when the project id is unknown. Callers cannot tell
            // that case apart from a blank node.
            objNodeInfo = new CommonConstants.NodeInfo();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) objNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeInformation(pstrNodeName);
            return objNodeInfo;
        }
        /// <summary>
        /// Function returns the node information for the node id
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pNodeID"></param>
        /// <returns></returns>
        public CommonConstants.NodeInfo GetNodeInformation(int pProjectID, int pNodeID)
        {
            CommonConstants.NodeInfo objNodeInfo;
            objNodeInfo = new CommonConstants.NodeInfo();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) objNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeInformation(pNodeID);
            return objNodeInfo;
        }

        /// <summary>
        /// Gets the node list for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<CommonConstants.NodeInfo> GetNodeList(int pProjectID)
        {
            List<CommonConstants.NodeInfo> lstNodeInfo = new List<CommonConstants.NodeInfo>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1) lstNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeList();
            return lstNodeInfo;
        }

        /// <summary>
        /// Relays the import event that adds a node status tag on to AddNodeStatusTagOnImportHandler.
        /// </summary>
        private void ProjectPrizm3__evntAddNodeStatusTagOnImport(string pNodename)
        {
            this.AddNodeStatusTagOnImportHandler(pNodename);
        }

        /// <summary>
        /// Function returns true if the project has Old Toshiba Node
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public bool IsOldToshibaInverterNodePresent(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) return ((ProjectPrizm3)_appProjects[index]).IsOldToshibaInverterNodePresent();
            else return false;
        }

        /// <summary>
        /// Function Change the text color associated with the Text string 
        /// in one particular screen.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pColor"></param>
        /// <param name="piScreenNumber"></param>
        public void SetTextColor(int pProjectID, Color pColor, int piScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).SetTextColor(pColor, piScreenNumber);
        }

        /// <summary>
        /// Function to Add or modify Tag
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pObjTagStruct"></param>
        /// <returns></returns>
        public CommonConstants.Prizm3TagStructure AddUndefinedTags(int pProjectID, CommonConstants.Prizm3TagStructure pObjTagStruct)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) pObjTagStruct = ((Project)_appProjects[index]).AddUndefinedTags(pObjTagStruct);
            return pObjTagStruct;
        }

        /// <summary>
        ///  Function gets the undefimed Tag List
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public ArrayList GetUndefinedTagList(int pProjectID)
        {
            int index;
            ArrayList ArrUndefinedTags = new ArrayList();
            index = GetProjectIndex(pProjectID);
            if (index != -1) ArrUndefinedTags = ((Project)_appProjects[index]).GetUndefinedTagList();
            return ArrUndefinedTags;
        }
        /// <summary>
        ///  Function gets the undefimed Tag Address
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piUndefinedTagID"></param>
        /// <returns></returns>
        public string GetUndefinedTagAddress(int pProjectID, int piUndefinedTagID)
        {
            int index;
            string strTagAddress = "";
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                strTagAddress = ((Project)_appProjects[index]).GetUndefinedTagAddress(piUndefinedTagID);
            }
            return strTagAddress;
        }
        /// <summary>
        ///  Function gets the undefimed Tag ID 
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrTagAddress"></param>
        /// <returns></returns>
        public int GetUndefinedTagID(int pProjectID, string pstrTagAddress)
        {
            int index;
            int pTagID = -1;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                pTagID = ((Project)_appProjects[index]).GetUndefinedTagID(pstrTagAddress);
            }
            return pTagID;
        }

        /// <summary>
        /// Relays the serial download status code to DownloadStatusHandler.
        /// </summary>
        public void serial__deviceDownloadStatus(int pMessage)
        {
            this.DownloadStatusHandler(pMessage);
        }

        /// <summary>
        /// Relays the QT download status code to DownloadStatusForQTHandler.
        /// </summary>
        public void StatusMsgQT__deviceDownloadStatusForQT(int pMessage)
        {
            this.DownloadStatusForQTHandler(pMessage);
        }

        /// <summary>
        /// Relays import progress, given as the current value and the total of nodes and tags, to
        /// ImportProgressValueHandler.
        /// </summary>
        private void ProjectPrizm3__projectprizm3ImportProgressValue(int piProgressValue, int piTotalNodeTag)
        {
            this.ImportProgressValueHandler(piProgressValue, piTotalNodeTag);
        }

        /// <summary>
        ///  Function deletes an empty screen
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="piScreenNumber"></param>
        public void DeleteScreenNumber(int pProjectID, int piScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).DeleteScreenNumber(piScreenNumber);
        }
        /// <summary>
        ///  Function updates the Screenname
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pstrOldScreenName"></param>
        /// <param name="pstrNewScreenName"></param>
        public void UpdateScreenName(int pProjectID, string pstrOldScreenName, string pstrNewScreenName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).UpdateScreenName(pstrOldScreenName, pstrNewScreenName);
        }

        /// <summary>
        ///  Function changes the Font for the particular project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pobjFont"></param>
        public void ChangeFont(int pProjectID, Font pobjFont, byte pbtShapeFont)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).ChangeFont(pobjFont, pbtShapeFont);
        }
        /// <summary>
        ///  Function takes backup for all the tags which are 
        ///  used in the screen
        /// </summary>
        /// <param name="pProjectID"></param>        
        /// <param name="IActiveScreenNumber"></param>
        public void UseAsDefault(int pProjectID, int IActiveScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).UseAsDefault(IActiveScreenNumber);
        }
        /// <summary>
        ///  Functions resets the values for the  
        ///  used in the screen
        /// </summary>
        /// <param name="pProjectID"></param>        
        /// <param name="IActiveScreenNumber"></param>
        public void RestoreDefault(int pProjectID, int IActiveScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1) ((Project)_appProjects[index]).RestoreDefault(IActiveScreenNumber);
        }

        /// <summary>
        /// Gets the alarm information for the project
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public List<CommonConstants.AlarmInfo> GetAlarmInformation(int pProjectID)
        {
            int index;
            List<CommonConstants.AlarmInfo> arrAlarmInfo = new List<CommonConstants.AlarmInfo>();
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                arrAlarmInfo = ((Project)_appProjects[index]).GetAlarmInfo();
            }
            return arrAlarmInfo;
        }

        /// <summary>
        /// Function to add alarm information into tag
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <param name="pobjAlarm"></param>
        /// <returns></returns>
        public AddAlarmTag AddAlarm(CommonConstants.AlarmInfo pobjAlarm, int pProjectID)
        {
            // The dirty flag is set before the lookup, so an unknown project id still marks the
            // state as changed.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectID);
            // AddAlarmTag.None is what comes back when the project id is unknown.
            AddAlarmTag ConstTagAddStatus = AddAlarmTag.None;
            if (index != -1)
            {
                ConstTagAddStatus = ((Project)_appProjects[index]).AddAlarm(pobjAlarm);
            }
            return ConstTagAddStatus;
        }

        /// <summary>
        /// Function to update the Export data in Alarms
        /// </summary>
        /// <param name="pProjectID"></param>      
        /// <param name="blIsExport"></param>     
        /// <param name="pBitTagID"></param>
        /// <param name="pStatusTagID"></param>       
        public void updateExportAlarmData(int pProjectID, bool blIsExport, int pBitTagID, int pStatusTagID)
        {            
            // Unlike most methods here, this one does not check index. An unknown project id gives
            // -1, and indexing with it throws.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).updateExportAlarmData(blIsExport, pBitTagID, pStatusTagID);
        }

        /// <summary>
        /// Function to get Historical alarms Information.
        /// </summary>
        /// <param name="pProjectID"></param>      
        /// <param name="pblIsExport"></param>     
        /// <param name="pBitTagID"></param>
        /// <param name="pRegTagID"></param>
        public void GetExportHistAlarmInfo(int pProjectID, ref bool pblIsExport, ref int pBitTagID, ref int pRegTagID)
        {
            // This method sets the dirty flag even though it only reads values. It also does not
            // check index, so an unknown project id throws.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).GetExportHistAlarmInfo(ref pblIsExport, ref pBitTagID, ref  pRegTagID);
        }

        /// <summary>
        /// delete alarm
        /// </summary>
        /// <param name="pSelAlarmId"></param>
        /// <param name="pProjectId"></param>
        public void DeleteAlarm(uint pSelAlarmId, int pProjectId)
        {
            // The dirty flag is set even when the project id is not found.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((Project)_appProjects[index]).DeleteAlarm(pSelAlarmId);
            }
        }
        /// <summary>
        /// Edit the alarm
        /// </summary>
        /// <param name="pobjAlarm"></param>
        /// <param name="pProjectId"></param>
        /// <param name="pSelAlarmId"></param>
        /// <param name="pPrevBitNo"></param>
        /// <param name="BtnClick"></param>
        /// <returns></returns>
        public AddAlarmTag EditAlarm(CommonConstants.AlarmInfo pobjAlarm, int pProjectId, uint pSelAlarmId, int pPrevBitNo, int BtnClick)
        {
            // The dirty flag is set before the lookup. pPrevBitNo and BtnClick are passed through
            // to the project unchanged.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectId);
            AddAlarmTag ConstTagAddStatus = AddAlarmTag.None;
            if (index != -1)
            {
                ConstTagAddStatus = ((Project)_appProjects[index]).EditAlarm(pobjAlarm, pSelAlarmId, pPrevBitNo, BtnClick);
            }
            return ConstTagAddStatus;
        }

        /// <summary>
        /// Function sets the Alarm configuration information.
        /// </summary>
        /// <param name="piProjectId"></param>
        /// <param name="pObjAlarmConfigInfo"></param>
        public void SetAlarmConfigInformation(int piProjectId, CommonConstants.AlarmConfigInfo pObjAlarmConfigInfo)
        {
            int index = GetProjectIndex(piProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).ProjectAlarmConfigInfo = pObjAlarmConfigInfo;
        }

        /// <summary>
        /// Function gets the alarm configuration information
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public CommonConstants.AlarmConfigInfo GetAlarmConfigInfo(int ProjectID)
        {
            CommonConstants.AlarmConfigInfo objAlarmConfig;
            objAlarmConfig = new CommonConstants.AlarmConfigInfo();
            // There is no index check here. An unknown project id yields -1 and makes the indexer
            // throw, so the initial default is never returned.
            int index = 0;
            index = GetProjectIndex(ProjectID);
            objAlarmConfig = ((ProjectPrizm3)_appProjects[index]).ProjectAlarmConfigInfo;
            return objAlarmConfig;
        }

        /// <summary>
        /// Function to Get Tags Location Information.
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public TagManager GetProjectTagManagerInfo(int pProjectID)
        {
            int index;
            // A new TagManager is returned when the project id is unknown.
            TagManager objTagmanager = new TagManager();
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                objTagmanager = ((Project)_appProjects[index]).GetProjectTagManagerInfo();
            }
            return objTagmanager;
        }

        /// <summary>
        /// Function to Get Nodes Locations Information
        /// </summary>
        /// <param name="pProjectID"></param>
        /// <returns></returns>
        public NodeManager GetProjectNodeManagerInfo(int pProjectID)
        {
            int index;
            // A new NodeManager is returned when the project id is unknown.
            NodeManager objNodeManager = new NodeManager();
            index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                objNodeManager = ((Project)_appProjects[index]).GetProjectNodeManagerInfo();
            }
            return objNodeManager;
        }
        /// <summary>
        /// Function to display the Historical alarms in csv format .
        /// </summary>
        /// <param name="Filename"></param>      
        public void DisplayHistAlarmCSVFormat(string Filename, int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).DisplayHistAlarmDataCSV(Filename);
        }

        /// <summary>
        /// Function to Export the tag and alarm information.
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="fileformat"></param> 
        /// <param name="pProjectID"></param>       
        public void Export(string filepath, string fileformat, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).Export(filepath, fileformat);
        }

        /// <summary>
        /// Function to Import the tag and alarm information.
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="pProjectID"></param>
        public void Import(string filepath, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).Import(filepath);
        }

        /// <summary>
        /// Function to set the maintained associate screen information.
        /// </summary>
        /// <param name="pobjAssoScreenInfo"></param>
        public void SetAssociatedScreenInfo(List<CommonConstants.AssociatedScreenInfo> pobjAssoScreenInfo, int pProjectID)
        {
            // The dirty flag is set even when the project id is unknown.
            DirtyFlag = true;
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((Project)_appProjects[index]).SetAssociatedScreenInfo(pobjAssoScreenInfo);
            }
        }

        /// <summary>
        /// Function to Get Logging Group information
        /// </summary>
        /// <param name="pProjectId"></param>
        public List<CommonConstants.LoggerGroupInfo> GetLoggerGroupsInformation(int pProjectId)
        {
            int index;
            List<CommonConstants.LoggerGroupInfo> LoggerGroups = new List<CommonConstants.LoggerGroupInfo>();
            // This getter sets the dirty flag, as the other logger-group getters here do.
            DirtyFlag = true;
            index = GetProjectIndex(pProjectId);
            if (index != -1) LoggerGroups = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupsInformation();
            return LoggerGroups;
        }

        public List<CommonConstants.LoggerGroupInfoExternal> GetLoggerGroupsInformationExternal(int pProjectId)
        {
            int index;
            List<CommonConstants.LoggerGroupInfoExternal> LoggerGroups = new List<CommonConstants.LoggerGroupInfoExternal>();
            // This getter sets the dirty flag, as GetLoggerGroupsInformation does.
            DirtyFlag = true;
            index = GetProjectIndex(pProjectId);
            if (index != -1) LoggerGroups = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupsInformationExternal();
            return LoggerGroups;
        }
        /// <summary>
        /// Function to retrieve logger group tag information Ext V3 format
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="gindex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsExternal(int pProjectId, int gindex)
        {
            int index;
            List<int> loglist = new List<int>();
            index = GetProjectIndex(pProjectId);
            if (index != -1) loglist = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupTagsInformationExternal(gindex);
            return loglist;
        }

        public void SetDataLoggerLoggingTypeExternal(int pProjectId, byte LoggingType)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetDataloggerLoggingTypeExternal(LoggingType);
        }

        /// <summary>
        /// Function to retrieve logger group tag DataType information.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="gindex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsDataTypeExternal(int pProjectId, int gindex)
        {
            int index;
            List<int> loglist = new List<int>();
            index = GetProjectIndex(pProjectId);
            if (index != -1) loglist = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupTagsDataTypeInformationExternal(gindex);
            return loglist;
        }

        /// <summary>
        /// 0 is returned when the project id is unknown, so it cannot be told apart from a stored
        /// size of 0.
        /// </summary>
        public byte GetDataLoggerMemorySizeQT(int pProjectId)
        {
            int index;
            byte btMemorySize = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btMemorySize = ((ProjectPrizm3)(_appProjects[index])).GetDataloggerMemSizeInformationQT();
            return btMemorySize;
        }

        public byte GetDataLoggerMemoryFullQT(int pProjectId)
        {
            int index;
            byte btMemoryFull = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btMemoryFull = ((ProjectPrizm3)(_appProjects[index])).GetDataloggerMemFullInformationQT();
            return btMemoryFull;
        }

        public List<CommonConstants.LoggerGroupInfoQT> GetLoggerGroupsInformationQT(int pProjectId)
        {
            int index;
            List<CommonConstants.LoggerGroupInfoQT> LoggerGroups = new List<CommonConstants.LoggerGroupInfoQT>();
            // This getter sets the dirty flag, like the non-QT logger-group getters.
            DirtyFlag = true;
            index = GetProjectIndex(pProjectId);
            if (index != -1) LoggerGroups = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupsInformationQT();
            return LoggerGroups;
        }

        /// <summary>
        /// Function to retrieve logger group tag information Ext V3 format QT version number.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="gindex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsQT(int pProjectId, int gindex)
        {
            int index;
            List<int> loglist = new List<int>();
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                loglist = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupTagsInformationQT(gindex);
            return loglist;
        }

        public void SetDataLoggerLoggingTypeQT(int pProjectId, byte LoggingType)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetDataloggerLoggingTypeQT(LoggingType);
        }

        /// <summary>
        /// Function to retrieve logger group tag DataType information in QT version.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="gindex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTagsDataTypeQT(int pProjectId, int gindex)
        {
            int index;
            List<int> loglist = new List<int>();
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                loglist = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupTagsDataTypeInformationQT(gindex);
            return loglist;
        }

        /// <summary>
        /// Function to Get SampleTypeInformation from project
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <returns></returns>
        public byte GetDataloggerSampleTypeInfoQT(int pProjectId)
        {
            int index;
            byte btSampleType = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1) btSampleType = ((ProjectPrizm3)_appProjects[index]).GetDataloggerSampleTypeInfoQT();
            return btSampleType;
        }

        public void SetDataLoggerSampleTypeQT(int pProjectId, byte SamplingType)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetDataLoggerSampleTypeQT(SamplingType);
        }

        public void SetErrorMessagesInfo(int pProjectId, CommonConstants.ErrorMessageInfoQT objErrorMessInfo)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).SetErrorMessagesInfo(objErrorMessInfo);
        }

        public void GetErrorMessagesInfo(int pProjectId, ref CommonConstants.ErrorMessageInfoQT objErrorMessInfo)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1) ((ProjectPrizm3)_appProjects[index]).GetErrorMessagesInfo(ref objErrorMessInfo);
        }

        /// <summary>
        /// 0 is returned when the project id is unknown.
        /// </summary>
        public byte GetDataLoggerMemorySize(int pProjectId)
        {
            int index;
            byte btMemorySize = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btMemorySize = ((ProjectPrizm3)_appProjects[index]).GetDataloggerMemSizeInformation();
            return btMemorySize;
        }

        public byte GetDataLoggerMemoryFull(int pProjectId)
        {
            int index;
            byte btMemoryFull = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btMemoryFull = ((ProjectPrizm3)_appProjects[index]).GetDataloggerMemFullInformation();
            return btMemoryFull;
        }
        /// <summary>
        /// Function to Get DataLogger Logging Type Information.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <returns></returns>
        public byte GetDataLoggerLoggingType(int pProjectId)
        {
            int index;
            byte btLogType = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btLogType = ((ProjectPrizm3)_appProjects[index]).GetDataLoggerLoggingTypeInfo();
            return btLogType;
        }

        /// <summary>
        /// function to set the external data logger LogCSVExport 
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="pLogCSVExport"></param>
        public void SetDataLoggerLoggingCSVExport(int pProjectId, byte pLogCSVExport)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerLoggingCSVExport(pLogCSVExport);
        }

        /// <summary>
        /// Function to get the external data logger LogCSVExport
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <returns></returns>
        public byte GetDataLoggerLoggingCSVExport(int pProjectId)
        {
            int index;
            byte btLogType = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btLogType = ((ProjectPrizm3)_appProjects[index]).GetDataLoggerLoggingCSVExport();
            return btLogType;
        }

        /// <summary>
        /// Function to retrieve logger group tag information.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="gindex"></param>
        /// <returns></returns>
        public List<int> GetLoggerGroupTags(int pProjectId, int gindex)
        {
            int index;
            List<int> loglist = new List<int>();
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                loglist = ((ProjectPrizm3)_appProjects[index]).GetLoggerGroupTagsInformation(gindex);
            return loglist;
        }

        /// <summary>
        /// Function to set DataLogger Memory full information.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="MemoryFull"></param>
        public void SetDataLoggerMemoryFull(int pProjectId, byte MemoryFull)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataloggerMemFullInformation(MemoryFull);
        }

        /// <summary>
        /// Function to set DataLogger Logging Type
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="LoggingType"></param>
        public void SetDataLoggerLoggingType(int pProjectId, byte LoggingType)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataloggerLoggingType(LoggingType);
        }

        /// <summary>
        /// Function to set DataLogger Memory Size.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="MemorySize"></param>
        public void SetDataLoggerMemorySize(int pProjectId, byte MemorySize)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerMemSizeInformation(MemorySize);
        }

        /// <summary>
        /// Function to set Logger Group Information.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="LoggerGroups"></param>
        public void SetDataLoggerGroupsInformation(int pProjectId, List<CommonConstants.LoggerGroupInfo> LoggerGroups)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerLoggerGroupsInformation(LoggerGroups);
        }

        public byte GetDataLoggerLoggingTypeExternal(int pProjectId)
        {
            int index;
            byte btLogType = 0;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                btLogType = ((ProjectPrizm3)_appProjects[index]).GetDataLoggerLoggingTypeExternal();
            return btLogType;
        }

        public void SetDataLoggerGroupsInformationExternal(int pProjectId, List<CommonConstants.LoggerGroupInfoExternal> LoggerGroups)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerLoggerGroupsInformationExternal(LoggerGroups);
        }

        /// <summary>
        /// The two-dimensional array is passed to the project as is. Its layout is decided by
        /// SetDataLoggerLogTagListExternal.
        /// </summary>
        public void SetDataLoggerLoggedTagsInformationExternal(int pProjectId, int[,] piGroupIdTagId)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerLogTagListExternal(piGroupIdTagId);
        }

        public List<CommonConstants.PrintTagsInformation> GetPrintTagsInformationExternal(int pProjectId, int GroupIndex)
        {
            int index;
            List<CommonConstants.PrintTagsInformation> pPrintTagsInfo = new List<CommonConstants.PrintTagsInformation>();
            // This getter sets the dirty flag even though it only reads values.
            DirtyFlag = true;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                pPrintTagsInfo = ((ProjectPrizm3)_appProjects[index]).GetPrintTagsInformationExternal(GroupIndex);
            return pPrintTagsInfo;
        }

        public void SetPrintTagsInformationExternal(int pProjectId, int gIndex, List<CommonConstants.PrintTagsInformation> PrintTagsInfo)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetPrintTagsInformationExternal(gIndex, PrintTagsInfo);
        }

        /// <summary>
        /// The array is passed through unchanged, in the same shape as the logged-tags setter.
        /// </summary>
        public void SetDataLoggerLoggedTagsDataTypeInformationExternal(int pProjectId, int[,] piGroupIdTagId)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerLoggedTagsDataTypeInformationExternal(piGroupIdTagId);
        }

        /// <summary>
        /// Function to set datalogger memory size QT version number.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="MemorySize"></param>
        public void SetDataLoggerMemorySizeQT(int pProjectId, byte MemorySize)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLoggerMemSizeInformationQT(MemorySize);
        }

        /// <summary>
        /// Function to set datalogger memory full QT version number.
        /// </summary>
        /// <param name="pProjectId"></param>
        /// <param name="MemoryFull"></param>
        public void SetDataLoggerMemoryFullQT(int pProjectId, byte MemoryFull)
        {
            int index;
            index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataloggerMemFullInformationQT(MemoryFull);
        }
    }
    #endregion
}
