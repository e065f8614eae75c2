using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;

namespace ClassList
{
    public partial class Application
    {
        /// <summary>
        /// Sets and Gets the property value of RightToCreateNewProject
        /// </summary>
        public bool RightToCreateNewProject
        {
            set
            {
                _appRtToCreateNewProj = value;
            }
            get
            {
                return _appRtToCreateNewProj;
            }
        }

        /// <summary>
        /// Sets and Gets the property value of UserList
        /// </summary>
        public ArrayList UserList
        {
            get
            {
                return _appUserList;
            }
            set
            {
                _appUserList = value;
            }
        }

        /// <summary>
        /// Sets and Gets the property value of UserID
        /// </summary>
        public int UserID
        {
            set
            {
                _appUserID = value;
            }
            get
            {
                return _appUserID;
            }
        }

        /// <summary>
        /// Sets and Gets the property value of DirtyFlag
        /// </summary>
        public bool DirtyFlag
        {
            set
            {
                _appDirtyFlag = value;
            }
            get
            {
                return _appDirtyFlag;
            }
        }

        public ArrayList Ev3ModelNames
        {
            get
            {
                return _appEv3ModelNames;
            }

        }
        public ArrayList Ev3ModelBMPNames
        {
            get
            {
                return _appEv3ModelBMPNames;
            }

        }
        public ArrayList RecentProjectPath
        {
            get
            {
                return _appRecentProjectPaths;
            }
        }
        

        /// <summary>
        ///  This function gets the index of the ArrayList which holds the Project information.
        /// </summary>
        /// <param name="piProjectID">Project ID</param>
        /// <returns>Index</returns>
        private int GetProjectIndex(int piProjectID)
        {
            // Searches the open projects in order by ProjectID. The first match wins, and -1 means
            // the project is not open. Most public methods below check for -1 and return a default
            // value.
            for (int liLoopIndex = 0; liLoopIndex < _appProjects.Count; liLoopIndex++)
            {
                if (((Project)_appProjects[liLoopIndex]).ProjectID == piProjectID)
                    return liLoopIndex;
            }
            return -1;
        }

        /// <summary>
        /// Reports true only if the simulation process this editor started is still alive. That
        /// process must have the name "Simulation", the same id and executable path, and a main
        /// window.
        /// </summary>
        public bool IsSimulationAlreadyRunning()
        {
            bool brtn = false;
            // An empty FileName means no simulation has been started yet, so Id and HasExited are
            // not read.
            if (_appSimulationProcess.StartInfo.FileName != "")
            {
                if (_appSimulationProcess.HasExited)
                    brtn = false;
                else
                {
                    // Ids can be reused by the system after a process exits, so the executable
                    // path is compared as well as the id.
                    Process[] prs = Process.GetProcessesByName("Simulation");
                    foreach (Process p in prs)
                    {
                        // A process with no main window yet, or one that has hidden it, counts as
                        // not running.
                        if (p.Id == _appSimulationProcess.Id && p.MainModule.FileName == _appSimulationProcess.MainModule.FileName && p.MainWindowHandle != IntPtr.Zero)
                        {
                            brtn = true;
                            break;
                        }
                    }
                }
            }
            else
                brtn = false;
            return brtn;
        }

        /// <summary>
        /// This function sets EV3 model names, recent project paths and the last closed project path
        /// </summary>
        private void SetModelSpecificData()
                {
            // Fills the model lists and the recent project list from the shared data sets. The two
            // model lists are filled in the same loop, so index i in one matches index i in the
            // other. Rows with an empty model are skipped. The method only adds to the lists, so
            // calling it twice would give duplicate entries.
            DataRow[] drs=CommonConstants.dsRecentProjectList.Tables["ModelData"].Select("model<>''");
            foreach(DataRow dr in drs)
            {
                _appEv3ModelNames.Add(dr["model"].ToString());
                _appEv3ModelBMPNames.Add(dr["BMPFile"].ToString());
            }
            _appEv3ModelNames.TrimToSize();
            _appEv3ModelBMPNames.TrimToSize();
            // The recent project file may not have these tables, so each table is checked before
            // it is read.
            if (CommonConstants.dsRecentProjectsData.Tables.Contains("ProjectData"))
            {
            drs = CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Select("Project<>''");
            foreach (DataRow dr in drs)
            {
                _appRecentProjectPaths.Add(dr["Path"].ToString());

            }
            _appRecentProjectPaths.TrimToSize();
            }
            if (CommonConstants.dsRecentProjectsData.Tables.Contains("LastCloseProjectPath"))
            {

           
        // If there are several rows, the last path is kept.
        drs = CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].Select("Project<>''");
            foreach (DataRow dr in drs)
            {
                CommonConstants._lastCloseProjectPath = dr["Path"].ToString();
            }
            }
            if (drs != null)
                drs = null;
        
        }

        /// <summary>
        /// This function provides padding of zero to Numbers upto two character lenght.
        /// </summary>
        /// <param name="piNumber">Bit Number</param>
        /// <returns>Bit Number with following zeros</returns>
        private string GetBitNumberStringValues(int piNumber)
        {
            // Pads to at least two digits, so 3 gives "03" and 12 gives "12". This keeps suffixed
            // addresses sorting in number order up to bit 99. A negative one-digit number such as
            // -1 already has length 2 and is not padded.
            if (piNumber.ToString().Length < 2)
                return "0" + piNumber.ToString();
            else
                return piNumber.ToString();
        }

        /// <summary>
        /// This function extracts all the tags which have capital byte address (including tag with Bit set - C_03).
        /// </summary>
        /// <param name="parrAddressData">Complete tag address list.</param>
        /// <returns>Sorted tag list with capital byte address</returns>
        private ArrayList SortCapCharData(ArrayList parrAddressData)
        {
            // Keeps only the tags whose address starts with an upper-case letter. A tag with a
            // non-zero bit number gets "_" and a two-digit bit number added, for example "C0" with
            // bit 3 becomes "C0_03". The list is then sorted, so the position in it follows the
            // sort order, not the input order. An empty address throws in Substring.
            parrAddressData.TrimToSize();
            ArrayList arrCapCharData = new ArrayList();
            string strByteAddress;
            int iBitNumber;

            for (int liLoopCount = 0; liLoopCount < parrAddressData.Count; liLoopCount++)
            {
                strByteAddress = (((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._TagAddress).Substring(0, 1);
                if (Char.IsUpper(strByteAddress, 0))
                {
                    // Bit number 0 counts as no bit, so the plain address is stored.
                    iBitNumber = Convert.ToInt32(((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._BitNumber);
                    if (iBitNumber != 0)
                        arrCapCharData.Add(((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._TagAddress.ToString() + "_" + GetBitNumberStringValues(iBitNumber));
                    else
                        arrCapCharData.Add(((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._TagAddress.ToString());
                }
            }
            // ArrayList.Sort compares strings by the current culture, and GetTagName depends on
            // this same order.
            arrCapCharData.Sort();
            arrCapCharData.TrimToSize();
            return arrCapCharData;
        }

        /// <summary>
        /// This function extracts all the tags which have small case byte address.
        /// </summary>
        /// <param name="parrAddressData">Complete tag address list.</param>
        /// <returns>Sorted tag list with small cap byte address</returns>
        private ArrayList SortSmallCharData(ArrayList parrAddressData)
        {
            // Keeps only the tags whose address starts with a lower-case letter, and sorts them.
            // No bit suffix is added here, unlike the upper-case list.
            string strByteAddress;
            ArrayList arrSmallCharData = new ArrayList();

            for (int liLoopCount = 0; liLoopCount < parrAddressData.Count; liLoopCount++)
            {
                strByteAddress = (((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._TagAddress).Substring(0, 1);
                if (Char.IsLower(strByteAddress, 0))
                    arrSmallCharData.Add(((CommonConstants.Prizm3TagStructure)parrAddressData[liLoopCount])._TagAddress.ToString());
            }
            arrSmallCharData.Sort();
            arrSmallCharData.TrimToSize();
            return arrSmallCharData;
        }

        /// <summary>
        /// This function gets the tag name by checking both case (Upper & Lower) byte address. 
        /// </summary>
        /// <param name="pstrTagAddress"> Tag Address </param>
        /// <param name="piProjectID"> Project ID </param>
        /// <returns></returns>
        private string GetTagName(string pstrTagAddress, int piProjectID)
        {
            // Finds the name of a tag from its address. Upper-case addresses are searched first,
            // then lower-case ones. The index found is used as a position in the project's tag
            // name list, so that list must be in the same order as the address lists: the sorted
            // upper-case addresses first, then the sorted lower-case ones. An address that is not
            // found returns an empty string.
            int iIndex, iCapCharCount;
            string strTagName = "";
            ArrayList arrAddressData = new ArrayList();
            ArrayList arrTempCapCharData = new ArrayList();
            ArrayList arrTagNames=new ArrayList();

            arrAddressData = GetTagInformation(piProjectID);
            arrTempCapCharData = SortCapCharData(arrAddressData);
            arrTagNames = GetTagNames(piProjectID);
            arrAddressData.TrimToSize();
            arrTempCapCharData.TrimToSize();
            arrTagNames.TrimToSize();
            iCapCharCount = arrTempCapCharData.Count;
            // IndexOf compares the whole string, so a bit tag must be passed with its suffix, for
            // example "C0_03", not "C0".
            iIndex = arrTempCapCharData.IndexOf(pstrTagAddress);
            if (iIndex != -1)
            {
                strTagName = arrTagNames[iIndex].ToString();
                
            }
            else
            {
                // The upper-case count is taken before arrTempCapCharData is replaced, because it
                // is needed as the offset of the lower-case part in the name list.
                arrTempCapCharData = SortSmallCharData(arrAddressData);
                iIndex = arrTempCapCharData.IndexOf(pstrTagAddress);
                if (iIndex != -1)
                    strTagName = arrTagNames[iCapCharCount + iIndex].ToString();
            }

            return strTagName;
        }

        /// <summary>
        /// Copies the tag links of screen tasks into the target project. For each screen it reads
        /// the task IDs from the target project, gathers the two tag IDs of each task, then looks
        /// up those tags in the source project. Each tag is matched by address in the target
        /// project. If the tag is missing there, it is added as an undefined tag. The task is then
        /// pointed at the target tag ID.
        /// </summary>
        private void CopyScreenTaskTagID(int pSourceProjectID, int pTargetProjectID, List<Screen> pScreenList,List<Screen> pExistingScreenList)
        {
            List<int> arrTask = new List<int>();
            ArrayList arrTagID = new ArrayList();
            List<CommonConstants.Prizm3TagStructure> tempTagTagList = new List<CommonConstants.Prizm3TagStructure>();
            CommonConstants.NodeInfo stDestinationNodeInfo = new CommonConstants.NodeInfo();
            int iTargetProjectIndex, iSourceProjectIndex;
            int iTagID;

            // Both projects are found by number once, before the loop. The project list is not
            // changed inside the loop, so the indexes stay valid for the whole copy.
            iSourceProjectIndex = GetProjectIndex(pSourceProjectID);
            iTargetProjectIndex = GetProjectIndex(pTargetProjectID);
            for (int i = 0; i < pScreenList.Count; i++)
            {
                // Task IDs come from the target project, so the screens must already be in the
                // target project before this method is called.
                arrTask = ((Project)_appProjects[iTargetProjectIndex]).GetTaskIDList(pScreenList[i].ScreenNumber);
                for (int TaskCount = 0; TaskCount < arrTask.Count; TaskCount++)
                {
                    // A task can refer to up to two tags. -1 means there is no tag in that slot.
                    iTagID = TaskManager.GetTagID1(Convert.ToInt32(arrTask[TaskCount]));
                    if (iTagID != -1)
                    {
                        // arrTagID is created once outside the screen loop. Tag IDs from earlier
                        // screens stay in it, and the Contains check keeps each ID only once
                        // across all screens.
                        if (!arrTagID.Contains(iTagID))
                            arrTagID.Add(iTagID);
                    }

                    iTagID = TaskManager.GetTagID2(Convert.ToInt32(arrTask[TaskCount]));
                    if (iTagID != -1)
                    {
                        if (!arrTagID.Contains(iTagID))
                            arrTagID.Add(iTagID);
                    }

                }
                // If the source project is not open, tempTagTagList is not refreshed. It then
                // keeps the list from the previous screen, or stays empty on the first screen.
                if (iSourceProjectIndex != -1)
                    tempTagTagList = ((Project)_appProjects[iSourceProjectIndex]).GetTagInformation(arrTagID);

                for (int TagTagCount = 0; TagTagCount < tempTagTagList.Count; TagTagCount++)
                {
                    int iDestinationNodeID;

                    iDestinationNodeID = tempTagTagList[TagTagCount]._NodeID;
                    // The node (PLC) of the tag is read from the source project. It is used to
                    // check that the target has a PLC with the same code and model.
                    stDestinationNodeInfo = ((Project)_appProjects[iSourceProjectIndex]).GetNodeInformation(iDestinationNodeID);
                    /*This is done as most of time 
                     * _TagAddress=Address+"_"+Bit Number or Address +"."+Bit Number. It was making out of bound comparison*/
                    CommonConstants.Prizm3TagStructure TempTagTag = new CommonConstants.Prizm3TagStructure();
                    // The structure is copied first, so a tag that already has a bit suffix, or
                    // has no bit, keeps its address and name unchanged.
                    TempTagTag = tempTagTagList[TagTagCount];
                    // A bit tag whose stored address has no "_" suffix gets one here, for example
                    // address "C0" with bit 3 becomes "C0_03". This way the address matches the
                    // keys built by SortCapCharData.
                    if (tempTagTagList[TagTagCount]._BitNumber > 0 && (!tempTagTagList[TagTagCount]._TagAddress.Contains("_")))
                    {
                        TempTagTag = tempTagTagList[TagTagCount];
                        TempTagTag._TagAddress = tempTagTagList[TagTagCount]._TagAddress + "_" + GetBitNumberStringValues(Convert.ToInt32(tempTagTagList[TagTagCount]._BitNumber));
                        // The name is looked up again from the source project using the suffixed
                        // address, so the copied tag carries the name of that bit tag.
                        TempTagTag._TagName = GetTagName(TempTagTag._TagAddress, pSourceProjectID);
                    }
                    // Without a matching PLC in the target, the tag is skipped after a message and
                    // the task keeps its old tag ID.
                    if (!((Project)_appProjects[iTargetProjectIndex]).IsNodePresent(stDestinationNodeInfo._btPLCCode, stDestinationNodeInfo._btPLCModel))
                        MessageBox.Show("No matching PLC. Add PLC and add tag.");
                    else
                    {
                        // An existing tag at the same address is reused, so copying many screens
                        // does not create duplicate tags.
                        if (((Project)_appProjects[iTargetProjectIndex]).IsTagAddressPresent(TempTagTag._TagAddress,TempTagTag))
                        {
                                iTagID = ((Project)_appProjects[iTargetProjectIndex]).GetTagID(TempTagTag._TagAddress);
                        }
                        else
                        {
                            MessageBox.Show(TempTagTag._TagAddress + " not present in new project. It will be added as undefined tag.");
                            // AddUndefinedTags returns the new tag structure, and its _TagTagID is
                            // the ID that the tasks will point to.
                            iTagID = ((Project)_appProjects[iTargetProjectIndex]).AddUndefinedTags(TempTagTag)._TagTagID;
                        }
                        // Every task in arrTask that refers to the source tag ID is changed to
                        // refer to the target tag ID.
                        TaskManager.AssignTagID(TempTagTag._TagTagID, iTagID, arrTask);
                    }
                }
            }
            iSourceProjectIndex = GetProjectIndex(pSourceProjectID);
        }

        /// <summary>
        /// This function is used to get the Tag information from the Project.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Tag information inside ArrayList</returns>
        public ArrayList GetTagInformation(int pProjectID)
        {
            int iProjectIndex;
            ArrayList arrTagInformtion = new ArrayList();

            iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                arrTagInformtion = ((Project)_appProjects[iProjectIndex]).GetTagInfo();

            return arrTagInformtion;
        }

        /// <summary>
        /// This function is used to get the Tag information from the current Project.
        /// </summary>
        /// <returns>Tag information inside ArrayList</returns>
        public ArrayList GetTagInformation()
        {
            // Always uses the first open project, whatever its ID. It throws if no project is
            // open.
            return ((Project)_appProjects[0]).GetTagInfo();
        }

        /// <summary>
        /// This function is used to get the Protocol name of the port of PLC.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtPort">Port number</param>
        /// <returns>Protocol name of the port</returns>
        public string GetProtocolName(int pProjectID, byte pbtPort)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);

            if (iProjectIndex != -1)
                return ((Project)_appProjects[iProjectIndex]).GetProtocolName(pbtPort);
            else
                return "";
        }

        /// <summary>
        /// This function is used to get the Block Tag information from the Project.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Block Tag information inside DataTable</returns>
        public DataTable GetBlockTagInformation(int pProjectID)
        {
            int iProjectIndex;
            DataTable dtBlockTagInformtion = new DataTable();

            iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                dtBlockTagInformtion = ((Project)_appProjects[iProjectIndex]).GetBlockTagInformation();

            return dtBlockTagInformtion;
        }

        /// <summary>
        ///  This function is used to Check whether the project contains variable or fixed block
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns></returns>
        public bool IsVariableBlockSize(int pProjectID)
        {
            int iProjectIndex;
            DataTable dtBlockTagInformtion = new DataTable();

            iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
               return ((Project)_appProjects[iProjectIndex]).IsVariableBlockSize();

            return false;
        }
        /// <summary>
        /// This function is used to Check whether any file has been altered soo that 
        /// application prompts to save all the changes before exiting from the Update.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <returns>Whether any file has been altered or not</returns>
        public bool IsFlagDirty(int pProjectID)
        {
            // Unlike most methods here, the -1 index is not checked, so this needs the project to
            // be open.
            int iProjectIndex = GetProjectIndex(pProjectID);

            return ((Project)_appProjects[iProjectIndex]).IsProjectFlagDirty();
        }

        /// <summary>
        /// This function is used to get the port on which the PLC is. 
        /// </summary>
        /// <param name="piProjectID">Project ID</param>
        /// <param name="piNodeId">Node ID</param>
        /// <returns>Port number of PLC</returns>
        public int GetNodePort(int piProjectID, int piNodeId)
        {
                // The index is not checked for -1 here, so the project must be open.
                int iProjectIndex = GetProjectIndex(piProjectID);

                return ((Project)_appProjects[iProjectIndex]).GetNodePort(piNodeId);
        }

        /// <summary>
        /// This function is used to get the address of the PLC.
        /// </summary>
        /// <param name="piProjectID">Project ID</param>
        /// <param name="piNodeId">Node ID</param>
        /// <returns>Address of PLC</returns>
        public int GetNodeAddress(int piProjectID, int piNodeId)
        {
                // The index is not checked for -1 here, so the project must be open.
                int iProjectIndex = GetProjectIndex(piProjectID);

                return ((Project)_appProjects[iProjectIndex]).GetNodeAddress(piNodeId);
        }
        

        /// <summary>
        /// The two lists are stored as given, not copied, and the project is marked as changed. An
        /// unknown project ID does nothing.
        /// </summary>
        public void SetAnalogConfiguration(int piProjectID, List<CommonConstants.AnalogInputConfiguration> lstAnalogInputConfig, List<CommonConstants.AnalogOutputConfiguration> lstAnalogOutputConfig, bool InputEnable, bool OutputEnable)
        {
            int iProjectIndex = GetProjectIndex(piProjectID);
            if (iProjectIndex != -1)
            {
            ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputEnable = InputEnable;
            ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputEnable = OutputEnable;
            ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration = lstAnalogInputConfig;
            ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration = lstAnalogOutputConfig;
            ((ProjectPrizm3)_appProjects[iProjectIndex]).DirtyFlag = true;
            }
        }

        public bool GetAnalogConfigInputEnable(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex!=-1)
            return ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputEnable;
            return false;
        }

        public List<int> GetLoggerIDList(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                // QT products keep their logged tags in a separate list, so the product identifier
                // chooses which one is returned.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    return ((ProjectPrizm3)_appProjects[iProjectIndex]).GetLoggerTagIDListQT();
                else
                    return ((ProjectPrizm3)_appProjects[iProjectIndex]).GetLoggerTagIDList();
            }
            return new List<int>();
        }
        public List<int> GetLoggerTagIDListExternal(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).GetLoggerTagIDListExternal();
            return new List<int>();
        }


        public bool GetAnalogConfigOutputEnable(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputEnable;
            return false;
        }

        /// <summary>
        /// Returns a new list with each channel copied field by field into a new structure. Items
        /// added to or removed from the result do not change the project. If the project is not
        /// open, the list is empty.
        /// </summary>
        public List<CommonConstants.AnalogInputConfiguration> GetAnalogInputConfigurationlist(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            List<CommonConstants.AnalogInputConfiguration> AnalogInputConfig = new List<CommonConstants.AnalogInputConfiguration>();
            if (iProjectIndex != -1)
            {
            for (int AnalogIndex = 0; AnalogIndex < ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration.Count; AnalogIndex++)
            {

                CommonConstants.AnalogInputConfiguration AnalogConfigData = new CommonConstants.AnalogInputConfiguration();
                AnalogConfigData.AdjustingByte1 = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].AdjustingByte1;
                AnalogConfigData.BaudRate = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].BaudRate;
                AnalogConfigData.DataBit = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].DataBit;
                AnalogConfigData.DeviceId = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].DeviceId;
                AnalogConfigData.InputCalibration = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputCalibration;
                AnalogConfigData.InputChannelDependentTypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputChannelDependentTypeIndex;
                AnalogConfigData.InputChannelIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputChannelIndex;
                AnalogConfigData.InputChannelNo = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputChannelNo;
                AnalogConfigData.InputChannelTypeChar = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputChannelTypeChar;
                AnalogConfigData.InputChannelTypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputChannelTypeIndex;
                AnalogConfigData.InputDataRegister1TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister1TypeIndex;
                AnalogConfigData.InputDataRegister1Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister1Value;
                AnalogConfigData.InputDataRegister2TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister2TypeIndex;
                AnalogConfigData.InputDataRegister2Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister2Value;
                AnalogConfigData.InputDataRegister3TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister3TypeIndex;
                AnalogConfigData.InputDataRegister3Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister3Value;
                AnalogConfigData.InputDataRegister4TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister4TypeIndex;
                AnalogConfigData.InputDataRegister4Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].InputDataRegister4Value;
                AnalogConfigData.NormalizationFactor = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].NormalizationFactor;
                AnalogConfigData.Parity = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].Parity;
                AnalogConfigData.ReservedBytes = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].ReservedBytes;
                AnalogConfigData.StopBit = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogInputConfiguration[AnalogIndex].StopBit;
                

                AnalogInputConfig.Add(AnalogConfigData);
            }
            }
            return AnalogInputConfig;
        }
        /// <summary>
        /// Copies each output channel into a new list in the same way as for inputs. If the project
        /// is not open, the list is empty.
        /// </summary>
        public List<CommonConstants.AnalogOutputConfiguration> GetAnalogOutputConfigurationlist(int pProjectID)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            List<CommonConstants.AnalogOutputConfiguration> AnalogOutputConfig = new List<CommonConstants.AnalogOutputConfiguration>();
            if (iProjectIndex != -1)
            {
            for (int AnalogIndex = 0; AnalogIndex < ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration.Count; AnalogIndex++)
            {

                CommonConstants.AnalogOutputConfiguration AnalogConfigData = new CommonConstants.AnalogOutputConfiguration();
                AnalogConfigData.AdjustingByte3 = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].AdjustingByte3;
                AnalogConfigData.AdjustingByte4 = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].AdjustingByte4;
                AnalogConfigData.OutputCalibration = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputCalibration;
                AnalogConfigData.OutputChannelDependentTypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputChannelDependentTypeIndex;
                AnalogConfigData.OutputChannelIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputChannelIndex;
                AnalogConfigData.OutputChannelNo = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputChannelNo;
                AnalogConfigData.OutputChannelTypeChar = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputChannelTypeChar;
                AnalogConfigData.OutputChannelTypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputChannelTypeIndex;
                AnalogConfigData.OutputDataRegister1TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister1TypeIndex;
                AnalogConfigData.OutputDataRegister1Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister1Value;
                AnalogConfigData.OutputDataRegister2TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister2TypeIndex;
                AnalogConfigData.OutputDataRegister2Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister2Value;
                AnalogConfigData.OutputDataRegister3TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister3TypeIndex;
                AnalogConfigData.OutputDataRegister3Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister3Value;
                AnalogConfigData.OutputDataRegister4TypeIndex = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister4TypeIndex;
                AnalogConfigData.OutputDataRegister4Value = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].OutputDataRegister4Value;
                AnalogConfigData.ReservedBytes = ((ProjectPrizm3)_appProjects[iProjectIndex]).AnalogOutputConfiguration[AnalogIndex].ReservedBytes;

                AnalogOutputConfig.Add(AnalogConfigData);
            }
            }
            return AnalogOutputConfig;
        }

        /// <summary>
        /// This function calls Save Language function within the project.
        /// And saves the Language List for the project.
        /// </summary>
        /// <param name="pLanguageList">Language list to be saved</param>
        /// <param name="pProjectId">Project ID</param>
        public void SaveLanguageList(List<CommonConstants.LanguageInformation> pLanguageList, int pProjectId)
        {
            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
            {
                ((Project)_appProjects[iProjectIndex]).SaveLanguageList(pLanguageList);
            }
        }


        /// <summary>
        /// This function calls GetLanguageList function within the project.
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <returns>Languages List in the Project</returns>
        public List<CommonConstants.LanguageInformation> GetLanguageList(int pProjectId)
        {
            // If the project is not open, a new empty list is returned. Otherwise the project's
            // own list is returned.
            List<CommonConstants.LanguageInformation> languageList = new List<CommonConstants.LanguageInformation>();

            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
            {
                return ((Project)_appProjects[iProjectIndex]).GetLanguageList();
            }
            else
                return languageList;
        }

        /// <summary>
        /// This function calls the SetFloatFormatPort1 function within the project.
        /// And set the float format being transmitted through Port1.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatPort1(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatPort1(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the SetFloatFormatfor8bytePort1 function within the project.
        /// And set the Byte ordering of int and long variables being transmitted in 8 bytes
        /// enabled protocols.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatfor8bytePort1(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatfor8bytePort1(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the SetFloatFormatPort2 function within the project.
        /// And set the float format being transmitted through Port2.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatPort2(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatPort2(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the SetFloatFormatfor8bytePort2 function within the project.
        /// And set the Byte ordering of int and long variables being transmitted in 8 bytes
        /// enabled protocols.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatfor8bytePort2(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatfor8bytePort2(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the int format being transmitted through port1.
        /// And is used to deduce whether the format should be Byte or Natural int.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetIntFormatPort1(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetByteFormatPort1(pbtHighWordLowWord);
            }
        }
        /// <summary>
        /// This function calls the int format being transmitted through port2.
        /// And is used to deduce whether the format should be Byte or Natural int.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetIntFormatPort2(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetByteFormatPort2(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the SetFloatFormatPort4 function within the project.
        /// And set the float format being transmitted through Port4.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatPort4(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatPort4(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the SetFloatFormatfor8bytePort4 function within the project.
        /// And set the Byte ordering of int and long variables being transmitted in 8 bytes
        /// enabled protocols.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetFloatFormatfor8bytePort4(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetFloatFormatfor8bytePort4(pbtHighWordLowWord);
            }
        }

        /// <summary>
        /// This function calls the int format being transmitted through port4.
        /// And is used to deduce whether the format should be Byte or Natural int.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="pbtHighWordLowWord">byte</param>
        public void SetIntFormatPort4(int pProjectID, byte pbtHighWordLowWord)
        {
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetByteFormatPort4(pbtHighWordLowWord);
            }
        }
        
        /// <summary>
        /// Setting the product marks the project as changed so that it is saved. Overlapping and
        /// float format setters do not mark it here.
        /// </summary>
        public void SetProductId(int pProjectId, int pProductId)
        {
            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetProductID(pProductId);
                ((ProjectPrizm3)_appProjects[iProjectIndex]).DirtyFlag = true;
            }

        }

        public bool GetSnapToGridFlag(int pProjectId)
        {
            //This function calls the GetSnapToGrid function within the project
            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
            {
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).GetSnapToGrid();
            }
            else
                return false;
        }
        /// <summary>
        /// This function calls the SetOverlappingFlag within the project.
        /// And Set the value to know whether we allow overlapping of graphisc objects.
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <param name="Flag">true/false</param>
        public void SetOverlappingFlag(int pProjectId, bool Flag)
        {
            int iProjectIndex = GetProjectIndex(pProjectId);
            if(iProjectIndex!=-1)
            ((ProjectPrizm3)_appProjects[iProjectIndex]).IsOverlappingAllowed = Flag;
        }

        /// <summary>
        /// This function calls the GetOverlappingFlag within the project.
        /// And get the value to know whether we dont allow overlapping of graphisc objects.
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <returns>true/false</returns>
        public bool GetOverlappingFlag(int pProjectId)
        {
            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).IsOverlappingAllowed;
            
            return false;
        }

        /// <summary>
        /// This function calls the GetProjectMemoryStatus within the project.
        /// And Gets the memory status for the project.
        /// </summary>
        /// <param name="_strprizmMDISelProjectNameWithPath">Project Name with path</param>
        /// <param name="pProjectId">Project ID</param>
        /// <returns>Memory Status</returns>
        public CommonConstants.MemoryStatus GetProjectMemoryStatus(string _strprizmMDISelProjectNameWithPath, int pProjectId)
        {
            CommonConstants.MemoryStatus memoryStatus = new CommonConstants.MemoryStatus();

            int iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
            {
                memoryStatus = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetProjectMemoryStatus(_strprizmMDISelProjectNameWithPath);
            }
            return memoryStatus;
        }

        /// <summary>
        /// Despite the parameter name, this takes a project ID, which is turned into an index here.
        /// </summary>
        public void SetState(int pProjectIndex, int pState, bool pIncrDecr)
        {
            int iProjectIndex = GetProjectIndex(pProjectIndex);
            if (iProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetState(pState, pIncrDecr);
        }

        /// <summary>
        /// This function calls the GetTagInformation within the project.
        /// And Gets Tag Information present in the Project.
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <param name="piTagId">Tag ID</param>
        /// <returns></returns>
        public CommonConstants.Prizm3TagStructure GetTagInformationByTagId(int pProjectId, int piTagId)
        {
            int iProjectIndex;
            // If the project is not open, a default structure is returned.
            CommonConstants.Prizm3TagStructure prizm3TagInformation = new CommonConstants.Prizm3TagStructure();

            iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
                prizm3TagInformation = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetTagInformation(piTagId);

            return prizm3TagInformation;
        }

        /// <summary>
        /// This function calls the GetBlockInformation within the project.
        /// And Gets Block Information present in the Project.
        /// </summary>
        /// <param name="pProjectId">Project ID</param>
        /// <param name="piTagId">Tag ID</param>
        /// <returns></returns>
        public CommonConstants.Prizm3BlockStructure GetBlockInformation(int pProjectId, int piTagId)
        {
            int iProjectIndex;
            // If the project is not open, a default structure is returned.
            CommonConstants.Prizm3BlockStructure prizm3BlockInformation = new CommonConstants.Prizm3BlockStructure();

            iProjectIndex = GetProjectIndex(pProjectId);
            if (iProjectIndex != -1)
                prizm3BlockInformation = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetBlockInformation(piTagId);

            return prizm3BlockInformation;
        }

        /// <summary>
        /// This function calls the SetImportTagDataInfo within the project.
        /// And Sets the tag information for Import Tag.
        /// </summary>
        /// <param name="pProjectIndex">Project ID</param>
        /// <param name="ImportTag">all the data for tag saved in this strcutre</param>
        /// <param name="piProductId">product selcted in the project properties</param>
        public void SetImportTagDataInfo(int pProjectIndex, CommonConstants.ImportTagInfo ImportTag, int piProductId)
        {
            // The first parameter is a project ID, not an index.
            int iProjectIndex = GetProjectIndex(pProjectIndex);
            if (iProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetImportTagDataInfo(ImportTag, piProductId);
        }

        /// <summary>
        /// This function calls the GetImportTagDataInfoFromCSV within the project.
        /// And Gets the tag information for Import Tag.
        /// </summary>
        /// <param name="pProjectIndex">Project ID</param>
        /// <param name="ImportTag">all the data for tag saved in this strcutre</param>
        /// <param name="piProductId">product selcted in the project properties</param>
        public void GetImportTagDataInfoFromCSV(int pProjectIndex, CommonConstants.ImportTagInfo ImportTag, int piProductId, string selectedNodeName, bool Com1Selected, bool Com2Selected)
        {
            // The first parameter is a project ID, not an index.
            int iProjectIndex = GetProjectIndex(pProjectIndex);
            if (iProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[iProjectIndex]).GetImportTagDataInfoFromCSV(ImportTag, piProductId, selectedNodeName, Com1Selected, Com2Selected);
        }

        /// <summary>
        /// This function calls IsScreenNamePresent within the project.
        /// And check whether the Screen name is present or not except the current screen no.
        /// </summary>
        /// <param name="piProjectId">Project ID</param>
        /// <param name="pstrScreenName">Screen Name</param>
        /// <param name="piCurrentScreenNumber">Current Screen No.</param>
        /// <returns>Present or not</returns>
        public bool IsScreenNamePresent(int piProjectId, string pstrScreenName, int piCurrentScreenNumber)
        {
            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).IsScreenNamePresent(pstrScreenName, piCurrentScreenNumber);

            return false;
        }

        public bool IsScreenPresentinProject(int piProjectId, string pstrScreenName, int ScreenNumber)
        {
            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).IsScreenPresentinProject(pstrScreenName, ScreenNumber);

            return false;
        }
        
        public bool IsScreenPresentinProjectObvirio(int piProjectId, int ScreenNumber)
        {
            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).IsScreenPresentinProjectObvirio(ScreenNumber);

            return false;
        }


        /// <summary>
        /// This function calls SetScreenName within the project.
        /// And set the screen name with the help of current screen no.
        /// </summary>
        /// <param name="piProjectId">Project ID</param>
        /// <param name="pstrScreenName">Screen Name</param>
        /// <param name="piCurrentScreenNumber">Current Screen No.</param>
        public void SetNewScreenName(int piProjectId, string pstrScreenName, int piCurrentScreenNumber)
        {
            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[iProjectIndex]).SetScreenName(pstrScreenName, piCurrentScreenNumber);
        }

        /// <summary>
        /// This function calls ImportObjectsInfo within the project.
        /// And Add the new Objects if they are present in the pImportObjectsInfo
        /// else overrides the current project with all the screens and tags information.
        /// </summary>
        /// <param name="piProjectId">Project ID</param>
        /// <param name="pImportObjectsInfo">Combination of Tags and Screens with their information</param>
        /// <returns>True or False</returns>
        public bool ImportObjects(int piProjectId, CommonConstants.ImportObjectsInfo pImportObjectsInfo)
        {
            // If the project is not open, true is returned.
            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[iProjectIndex]).ImportObjectsInfo(pImportObjectsInfo);

            return true;
        }
        /// <summary>
        /// This function calls GetScreenMemoryStatus within the project.
        /// And Get the screen memory status.
        /// </summary>
        /// <param name="piProjectId">Project ID</param>
        /// <param name="pusScreenNumber">Sacreen No.</param>
        /// <returns></returns>
        public CommonConstants.ScreenMemoryStatus GetScreenMemoryStatus(int piProjectId, ushort pusScreenNumber)
        {
            CommonConstants.ScreenMemoryStatus screenMemoryStatus = new CommonConstants.ScreenMemoryStatus();

            int iProjectIndex = GetProjectIndex(piProjectId);
            if (iProjectIndex != -1)
                screenMemoryStatus = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetScreenMemoryStatus(pusScreenNumber);


            return screenMemoryStatus;
        }

        public CommonConstants.ApplicationInformation GetApplicationInformation(int pProjectID)
        {
            CommonConstants.ApplicationInformation appInfo = new CommonConstants.ApplicationInformation();
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                appInfo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetApplicationInformation();
            return appInfo;
        }
        /// <summary>
        /// This function is for Prizm and returns the values
        /// of GMT and Preload being saved in the application settings.
        /// </summary>
        /// <param name="pProjectID">Project ID</param>
        /// <param name="piProductId">Product ID</param>
        /// <returns></returns>
        public List<CommonConstants.PrizmUnitInformation> GetPrizmUnitsettings(int pProjectID, int piProductId)
        {
            List<CommonConstants.PrizmUnitInformation> PrizmUnitInfo = new List<CommonConstants.PrizmUnitInformation>();
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                PrizmUnitInfo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetPrizmUnitsettings(piProductId);
            return PrizmUnitInfo;
        }

        public byte GetGroupNoFromLoggedTagsID(int pProjectID, int piTagId, out int piTagIndex)
        {
            // The out index is set to 0 first, so callers get 0 for both values when the project
            // is not open.
            piTagIndex = 0;
            byte bGroupNo = 0;
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                bGroupNo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetGroupNoFromLoggedTagsID(piTagId, out piTagIndex);
            return bGroupNo; 
        }
        public byte GetGroupNoFromLoggedTagsIDExternal(int pProjectID, int piTagId, out int piTagIndex)
        {
            // The out index is set to 0 first, so a project that is not open gives group 0 and
            // index 0.
            piTagIndex = 0;
            byte bGroupNo = 0;
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                bGroupNo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetGroupNoFromLoggedTagsIDExternal(piTagId, out piTagIndex);
            return bGroupNo;
        }
        public byte GetGroupNoFromLoggedTagsIDQT(int pProjectID, int piTagId, out int piTagIndex)
        {
            // The out index is set to 0 first, so a project that is not open gives group 0 and
            // index 0.
            piTagIndex = 0;
            byte bGroupNo = 0;
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                bGroupNo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetGroupNoFromLoggedTagsIDQT(piTagId, out piTagIndex);
            return bGroupNo;
        }
        public List<CommonConstants.NodeInformation> GetNodeInformationforPrinting(int pProjectID, int piProductID)
        {
            // If the project is not open, the list is empty.
            List<CommonConstants.NodeInformation> NodeInfo = new List<CommonConstants.NodeInformation>();
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                NodeInfo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetNodeInformationforPrinting(piProductID);
            return NodeInfo;
        }
        public List<CommonConstants.ScreenInformation> GetScreenInformationForPrinting(int pProjectID)
        {
            // If the project is not open, the list is empty.
            List<CommonConstants.ScreenInformation> ScreenInfo = new List<CommonConstants.ScreenInformation>();
            int iProjectIndex = GetProjectIndex(pProjectID);
            if (iProjectIndex != -1)
                ScreenInfo = ((ProjectPrizm3)_appProjects[iProjectIndex]).GetScreenInformation();
            return ScreenInfo;
        }
    }
}
