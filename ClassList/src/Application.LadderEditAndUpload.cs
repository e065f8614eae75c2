/*
 * Routes per-project requests to the project objects held in _appProjects: ladder editing,
 * compiling and display, tag and operand lookups, printer and logging tag IDs, PLC module, serial
 * I/O and expansion configuration, and ladder upload. Apart from the two upload methods, every
 * method first maps the project ID to a position in _appProjects through GetProjectIndex. It then
 * casts that entry to ProjectPrizm3 or Project and calls the member of the same or a similar name,
 * passing its own arguments on. When the ID is not found (-1), setters do nothing and getters
 * return a default or leave their ref arguments unchanged. The upload methods open their own USB
 * or serial link, attach progress and status handlers, request files by id and reduce the device
 * reply to a few result codes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

using ExpansionConfiguration;
using System.Drawing;


namespace ClassList
{
	public partial class Application
	{
		#region Public Methods

        /// <summary>
        /// Returns the project's alarm entries for printing. An unknown project ID yields an empty
        /// list, not null, so callers can iterate without a null check.
        /// </summary>
        public List<CommonConstants.AlarmInformation> GetAlarmInformationForPrinting(int pProjectID)
        {
            List<CommonConstants.AlarmInformation> Results = new List<CommonConstants.AlarmInformation>();

            // GetProjectIndex turns the ID into a position in _appProjects, and -1 means no open
            // project has that ID. Every method below tests this same value.
            int index = GetProjectIndex(pProjectID);

            // The direct cast throws InvalidCastException if the stored entry is not a
            // ProjectPrizm3. The -1 test guards only against a missing ID.
            if (index != -1)
                Results = ((ProjectPrizm3)_appProjects[index]).GetAlarmInformationForPrinting();

            return Results;
        }

        /// <summary>
        /// Returns the name the project gives for piTagId, or an empty string when the project ID
        /// is unknown.
        /// </summary>
        public string GetTagName(int piTagId, int pProjectID)
        {
            string pstrTagName = "";

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                pstrTagName = ((ProjectPrizm3)_appProjects[index]).GetTagName(piTagId);

            return pstrTagName;
        }

        /// <summary>
        /// Returns the printer settings for pPort. If the project is not found, the caller gets a
        /// freshly constructed PrinterPortSettings.
        /// </summary>
        public CommonConstants.PrinterPortSettings GetPrinterPortSettings(Port pPort, int pProjectID)
        {
            CommonConstants.PrinterPortSettings Results = new CommonConstants.PrinterPortSettings();

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                Results = ((ProjectPrizm3)_appProjects[index]).GetPrinterPortSettings(pPort);

            return Results;
        }

        /// <summary>
        /// Forwards the settings for pPort to the project. An unknown project ID makes this a
        /// silent no-op, with no error reported.
        /// </summary>
        public void SetPrinterPortSettings(CommonConstants.PrinterPortSettings pPrinterPortSettings, Port pPort, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetPrinterPortSettings(pPrinterPortSettings, pPort);
        }

        /// <summary>
        /// Hands the logging bit tag ID array to the project's SetLoggingBitTagsTagId. Nothing
        /// happens for an unknown project ID.
        /// </summary>
        public void SetLoggingBitTagId(int[] pIntarrLoggingBitTagId,int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetLoggingBitTagsTagId(pIntarrLoggingBitTagId);
        }

        /// <summary>
        /// External counterpart of SetLoggingBitTagId. It calls the project's
        /// SetLoggingBitTagsTagIdExternal with the array as given.
        /// </summary>
        public void SetLoggingBitTagIdExternal(int[] pIntarrLoggingBitTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetLoggingBitTagsTagIdExternal(pIntarrLoggingBitTagId);
        }

        /// <summary>
        /// Stores a single tag ID for the memory-used register. The member name is spelled the same
        /// way on the project.
        /// </summary>
        public void SetmemoryUesdRegTagId(int pIntarrMemoryUsedTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetmemoryUesdRegTagId(pIntarrMemoryUsedTagId);
        }

        /// <summary>
        /// Stores the single tag ID the project keeps for the data log clear bit.
        /// </summary>
        public void SetDataLogClearBitTagId(int pIntarrDataLogClearTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLogClearBitTagId(pIntarrDataLogClearTagId);
        }

        /// <summary>
        /// Stores the single tag ID the project keeps for the device safe-remove bit.
        /// </summary>
        public void SetDeviceSafeRemovelBitTagId(int pIntarrDeviceSafeRemoveTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDeviceSafeRemovelBitTagId(pIntarrDeviceSafeRemoveTagId);
        }

        /// <summary>
        /// Passes the group control bit tag ID array to the project.
        /// </summary>
        public void SetGroupControlBitTagId(int[] pIntarrGroupControlBitTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetGroupControlBitTagId(pIntarrGroupControlBitTagId);
        }
         
        /// <summary>
        /// The QT setters from here through SetGroupControlBitTagIdQT mirror the setters above.
        /// They call the project's QT-suffixed members instead.
        /// </summary>
        public void SetLoggingBitTagIdQT(int[] pIntarrLoggingBitTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetLoggingBitTagsTagIdQT(pIntarrLoggingBitTagId);
        }

        /// <summary>
        /// QT variant of the memory-used register tag ID setter.
        /// </summary>
        public void SetmemoryUesdRegTagIdQT(int pIntarrMemoryUsedTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetmemoryUesdRegTagIdQT(pIntarrMemoryUsedTagId);
        }

        /// <summary>
        /// QT variant of the data log clear bit tag ID setter.
        /// </summary>
        public void SetDataLogClearBitTagIdQT(int pIntarrDataLogClearTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataLogClearBitTagIdQT(pIntarrDataLogClearTagId);
        }

        /// <summary>
        /// QT variant of the device safe-remove bit tag ID setter.
        /// </summary>
        public void SetDeviceSafeRemovelBitTagIdQT(int pIntarrDeviceSafeRemoveTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDeviceSafeRemovelBitTagIdQT(pIntarrDeviceSafeRemoveTagId);
        }

        /// <summary>
        /// QT variant of the group control bit tag ID setter.
        /// </summary>
        public void SetGroupControlBitTagIdQT(int[] pIntarrGroupControlBitTagId, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetGroupControlBitTagIdQT(pIntarrGroupControlBitTagId);
        }

        /// <summary>
        /// When the project is missing, this returns a 4-element array of zeros. The External,
        /// group control and QT getters fall back to 50 elements instead. Code that indexes the
        /// fallback past element 3 here throws IndexOutOfRangeException.
        /// </summary>
        public int[] GetLoggingBitTagId(int pProjectID)
        {
            int[] retvalue = new int[4];

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
               retvalue = ((ProjectPrizm3)_appProjects[index]).GetLoggingBitTagId();

            return retvalue;
        }

        /// <summary>
        /// Falls back to a 50-element zero array when the project ID is unknown.
        /// </summary>
        public int[] GetLoggingBitTagIdExternal(int pProjectID)
        {
            int[] retvalue = new int[50];

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetLoggingBitTagIdExternal();

            return retvalue;
        }

        /// <summary>
        /// Returns 0 for an unknown project. A caller cannot tell that apart from a project that
        /// stores tag ID 0.
        /// </summary>
        public int GetMemoryUsedRegTagId(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetMemoryUsedRegTagId();

            return retvalue;
        }

        /// <summary>
        /// Same rule as above: 0 when the project is not found.
        /// </summary>
        public int GetDataLogClearBitTagId(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetDataLogClearBitTagId();

            return retvalue;
        }

        /// <summary>
        /// Same rule as above: 0 when the project is not found.
        /// </summary>
        public int GetDeviceSafeRemovelBitTagId(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetDeviceSafeRemovelBitTagId();

            return retvalue;
        }

        /// <summary>
        /// Falls back to a 50-element zero array when the project ID is unknown.
        /// </summary>
        public int[] GetGroupControlBitTagId(int pProjectID)
        {
            int[] retvalue = new int[50];

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetGroupControlBitTagId();

            return retvalue;
        }

        /// <summary>
        /// QT logging bit IDs, with a 50-element zero array as the fallback. GetLoggingBitTagId
        /// falls back to 4 elements.
        /// </summary>
        public int[] GetLoggingBitTagIdQT(int pProjectID)
        {
            int[] retvalue = new int[50];

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetLoggingBitTagIdQT();

            return retvalue;
        }

        /// <summary>
        /// QT memory-used register tag ID, or 0 when the project is missing.
        /// </summary>
        public int GetMemoryUsedRegTagIdQT(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetMemoryUsedRegTagIdQT();

            return retvalue;
        }

        /// <summary>
        /// QT data log clear bit tag ID, or 0 when the project is missing.
        /// </summary>
        public int GetDataLogClearBitTagIdQT(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetDataLogClearBitTagIdQT();

            return retvalue;
        }

        /// <summary>
        /// QT device safe-remove bit tag ID, or 0 when the project is missing.
        /// </summary>
        public int GetDeviceSafeRemovelBitTagIdQT(int pProjectID)
        {
            int retvalue = 0;

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetDeviceSafeRemovelBitTagIdQT();

            return retvalue;
        }

        /// <summary>
        /// QT group control bit IDs, or a 50-element zero array when the project is missing.
        /// </summary>
        public int[] GetGroupControlBitTagIdQT(int pProjectID)
        {
            int[] retvalue = new int[50];

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetGroupControlBitTagIdQT();

            return retvalue;
        }

        /// <summary>
        /// The project returns a list of nodes for piComPortNode, and only its first entry is
        /// passed back.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInformationPort(int pProjectID, byte piComPortNode)
        {
            List<CommonConstants.NodeInfo> returnNodeInfo = new List<CommonConstants.NodeInfo>();
            // This default is what callers get both for an unknown project and for a port with no
            // nodes.
            CommonConstants.NodeInfo defaultNodeInfo = new CommonConstants.NodeInfo();

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                returnNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeInformationPort(piComPortNode);

            // If the project returned several nodes, all but index 0 are dropped.
            if (returnNodeInfo.Count != 0)
                return returnNodeInfo[0];
            else
                return defaultNodeInfo;
        }

        /// <summary>
        /// Looks up one node by COM port and node name. A default-constructed NodeInfo comes back
        /// when the project ID is unknown.
        /// </summary>
        public CommonConstants.NodeInfo GetNodeInfoByComPortNodeName(int pProjectID, byte piComPort, string pstrNodeName)
        {
            CommonConstants.NodeInfo returnNodeInfo = new CommonConstants.NodeInfo();

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                returnNodeInfo = ((ProjectPrizm3)_appProjects[index]).GetNodeInfoByComPortNodeName(piComPort, pstrNodeName);

            return returnNodeInfo;
        }

        /// <summary>
        /// Despite its name, this returns nothing. It hands FileName to the project's
        /// GetUploadedEthernetSettings and does nothing for an unknown ID.
        /// </summary>
        public void GetUploadedEthernetSettings(int pProjectId, string FileName)
        {
            int index = GetProjectIndex(pProjectId);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetUploadedEthernetSettings(FileName);
        }
               
        /// <summary>
        /// Returns the memory size the project reports as available with the data logger counted,
        /// or 0 for an unknown project.
        /// </summary>
        public uint GetAvailablememorySizeWithDataLogger(int pProjectID)
        {
            int index;

            uint retvalue=0;

            index = GetProjectIndex(pProjectID);

            if (index != -1)
                retvalue = ((ProjectPrizm3)_appProjects[index]).GetAvailablememorySizeWithDataLogger();
         
            return retvalue;            

        }
        /// <summary>
        /// Compiles through a Project cast, not ProjectPrizm3. The error list, header info and I/O
        /// allocation are ref so the project can fill or replace them. Returns false when the
        /// project is missing, leaving those arguments as passed.
        /// </summary>
        public bool Compile_Ladder(int pProjectID, ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, 
                                                             ref ArrayList objListIOAllocation)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((Project)_appProjects[index]).Compile_Ladder(ref arrErrorList, ref objHeaderInfo, ref objListIOAllocation);
            else
                return false;
        }

        /// <summary>
        /// Compiles through the ProjectPrizm3 cast with the same three ref outputs. strFolder and
        /// tempList are passed by value. Returns false for an unknown project.
        /// </summary>
        public bool Compile_stLadder(int pProjectID, ref ArrayList arrErrorList, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo,
                                                             ref ArrayList objListIOAllocation, string strFolder, ArrayList tempList)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).Compile_stLadder(ref arrErrorList, ref objHeaderInfo, ref objListIOAllocation, strFolder, tempList);
            else
                return false;
        }
        /// <summary>
        /// Returns what the project's GetDefaultTagList produces for _usedTagsList. A new empty
        /// ArrayList comes back when the project ID is unknown.
        /// </summary>
        public ArrayList GetUsedTagList(int pProjectID, ArrayList _usedTagsList)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetDefaultTagList(_usedTagsList);
            else
                return new ArrayList();
        }



        /// <summary>
        /// Passes the timer tag table and the other blocks' tags to the project unchanged.
        /// </summary>
        public void SetTimerLadderTags(int pProjectID, Hashtable TimerTags, ArrayList OtherBlockTags)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetTimerLadderTags(TimerTags, OtherBlockTags);
        }

        /// <summary>
        /// tempList is ref so the project can add to it or replace it. For an unknown project it
        /// stays as the caller passed it.
        /// </summary>
        public void FillDefaultTagList(int pProjectID, ref ArrayList tempList)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).FillDefaultTagList(ref tempList);
        }
        
        /// <summary>
        /// Records which rung should take focus on the given ladder screen, via the Project cast.
        /// </summary>
        public void SetFocusRungNumber(int pProjectID, int pScreenNumber, int RungNO)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).SetFocusRungNumber(pScreenNumber, RungNO);
        }
                
        /// <summary>
        /// Returns the project's optimisation result, or false if the ID is unknown.
        /// </summary>
        public bool Optimize_Ladder(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((Project)_appProjects[index]).Optimize_Ladder();
            else
                return false;
        }

        /// <summary>
        /// Collects into objArraylist the tag addresses the project reports for communication on
        /// that screen, given rectClient. The list is untouched for an unknown project.
        /// </summary>
        public void GetTagAddressListForCommunication(int pProjectID, int pScreenNumber,Rectangle rectClient, ref ArrayList objArraylist)
        {
         
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
               ((Project)_appProjects[index]).GetTagAddressListForCommunication(pScreenNumber,rectClient,ref objArraylist);



        }

        /// <summary>
        /// Returns false both for an unknown project and for a block name the project does not
        /// report as defined.
        /// </summary>
        public bool IsBlockNameDefined(int pProjectID, string strBlockName)
        {

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((Project)_appProjects[index]).IsBlockNameDefined(strBlockName);
            else
                return false;
        }

        /// <summary>
        /// Forwards a live tag value to the ladder instructions on a screen. Type and TagAddress
        /// are passed to the project unchanged.
        /// </summary>
        public void Refresh_LadderInstruction_TagValue(int pProjectID, int pScreenNumber, int Type, string TagAddress, double TagValue)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).Refresh_LadderInstruction_TagValue(pScreenNumber, Type, TagAddress, TagValue);

        }

        /// <summary>
        /// Same as Refresh_LadderInstruction_TagValue, but also passes the client rectangle to the
        /// project's New variant.
        /// </summary>
        public void Refresh_LadderInstruction_TagValueNew(int pProjectID, int pScreenNumber, int Type, string TagAddress, double TagValue, Rectangle objClientRect)
        {

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).Refresh_LadderInstruction_TagValueNew(pScreenNumber, Type, TagAddress, TagValue,objClientRect);

        }

        /// <summary>
        /// Hit-tests Pt on the screen. ShapeID and objArrayList are set by the project only when it
        /// is found, and otherwise keep the caller's values.
        /// </summary>
        public bool IsPointInObject(int pProjectID, int pScreenNumber, Point Pt, ref int ShapeID,ref ArrayList objArrayList)
        {

            int index = GetProjectIndex(pProjectID);

            if (index != -1)
            {
                return ((Project)_appProjects[index]).IsPointInObject(pScreenNumber, Pt, ref ShapeID, ref objArrayList);
            }
            else
                return false;
        }

        /// <summary>
        /// Fills objArrayList with the project's ladder block print information. The list is
        /// untouched for an unknown project.
        /// </summary>
        public void GetLadderBlocksPrintInfo(int pProjectID,ref ArrayList objArrayList)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
            {
                ((Project)_appProjects[index]).GetLadderBlocksPrintInfo(ref objArrayList);
               
            }
        }

        /// <summary>
        /// PageHeight is changed only by the project. If the ID is unknown, the caller's value
        /// comes back unchanged.
        /// </summary>
        public void GetLAdderNewPageHeight(int pProjectID, int ScreenNumber, Point ptEnd, ref int PageHeight)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((Project)_appProjects[index]).GetLAdderNewPageHeight(ScreenNumber, ptEnd, ref PageHeight);
            }
        }

        /// <summary>
        /// Reports whether the page area objRect on the screen is empty. Returns false for an
        /// unknown project, so false does not prove the page has content.
        /// </summary>
        public bool IsPageEmpty(int pProjectID, int ScreenNumber, Rectangle objRect)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                return ((Project)_appProjects[index]).IsPageEmpty(ScreenNumber, objRect);
            }
            else
                return false;
            
        }


        /// <summary>
        /// Returns the project's HMI node name, or an empty string when the project ID is unknown.
        /// </summary>
        public string GetHMINodeName(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).GetHMINodeName();
            return "";
        }


        /// <summary>
        /// OpType goes to the project unchanged, and the project decides whether a rung line is
        /// inserted or deleted.
        /// </summary>
        public void InsertDeleteRungLine(int pProjectId, int OpType, int screenNumber)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).InsertDeleteRungLine(OpType, screenNumber);
            }
        }

        /// <summary>
        /// Asks the project to show the comment area on the given screen.
        /// </summary>
        public void ShowCommentArea(int pProjectId, int ScreenNumber)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).ShowCommentArea(ScreenNumber);
            }
        }


        /// <summary>
        /// Hit-tests pt against rung comments. runNo, rectComment and strComment are filled by the
        /// project only. All three keep the caller's values, and the result is false, when the
        /// project is missing.
        /// </summary>
        public bool IsPtInCommentArea(int pProjectId, int screenNumber, Point pt, ref int runNo, ref Rectangle rectComment, ref string strComment)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                return ((ProjectPrizm3)_appProjects[projIndex]).IsPtInCommentArea(screenNumber, pt, ref runNo, ref rectComment, ref  strComment);
            }
            else
                return false;
        }

        /// <summary>
        /// Replaces the comment text of rung RungNo on the given screen.
        /// </summary>
        public void UpdateRungCommentText(int pProjectId, int screenNumber, int RungNo, string strCommentText)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).UpdateRungCommentText(screenNumber, RungNo, strCommentText);
            }
        }

        /// <summary>
        /// Deletes a rung line on the screen. Which rung is removed is decided by the project,
        /// since no rung number is passed.
        /// </summary>
        public void DeleteRungLine(int pProjectId, int screenNumber)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).DeleteRungLine(screenNumber);
            }

        }
       

        /// <summary>
        /// Adds a ladder screen through the Project cast. The block type, IEC block type and block
        /// name go to the project unchanged.
        /// </summary>
        public void AddNewLadderScreen(int pProjectID, CommonConstants.ScreenInfo pScreenInfo, int BlockType, int IECBlockType, string strBlockName)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).AddNewLadderScreen(pScreenInfo, BlockType, IECBlockType, strBlockName);
        }

        /// <summary>
        /// Stores the ladder screen info for ScreenNumber in the project.
        /// </summary>
        public void SetLadderInfo(int pProjectId, int ScreenNumber,CommonConstants.LadderScreenInfo objLadderInfo)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).SetLadderInfo(ScreenNumber, objLadderInfo);
            }
        }

        /// <summary>
        /// objLadderInfo is filled by the project. It keeps the caller's value when the project ID
        /// is unknown.
        /// </summary>
        public void GetLadderInfo(int pProjectId, int ScreenNumber, ref CommonConstants.LadderScreenInfo objLadderInfo)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                 ((ProjectPrizm3)_appProjects[projIndex]).GetLadderInfo(ScreenNumber, ref objLadderInfo);
            }
        }



        /// <summary>
        /// Adds a ladder tag. It also passes the project's product ID, looked up again from
        /// pProjectID by GetProductID.
        /// </summary>
        public void AddTagForLadder(int pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, 
                                                 CommonConstants.Prizm3BlockStructure pBlockStructure)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).AddTagForLadder(pTagStructure, pBlockStructure, GetProductID(pProjectID));
        }

        /// <summary>
        /// Returns the project's block count, or 0 when the project is missing.
        /// </summary>
        public int GetTotalNumberOfBlocks(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((Project)_appProjects[index]).GetTotalNumberOfBlocks();
            else
                return 0;
        }

        /// <summary>
        /// Returns the screen number of the first block, or 0 when the project is missing. 0 may
        /// also be a real screen number.
        /// </summary>
        public int GetFirstBlock_ScreenNumber(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((Project)_appProjects[index]).GetFirstBlock_ScreenNumber();
            else
                return 0;
        }

        /// <summary>
        /// Asks the project to duplicate the ladder block given by screen name, screen number and
        /// pIndex.
        /// </summary>
        public void DuplicateLadderBlock(int pProjectID, string pScreenName, int pScreenNumber, int pIndex)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((Project)_appProjects[index]).DuplicateLadderBlock(pScreenName, pScreenNumber, pIndex);
        }

        /// <summary>
        /// Tests whether pt falls on an operand address. objLadderOperandInfo is filled only by the
        /// project. Returns false when the ID is unknown.
        /// </summary>
        public bool IsPtInOperandAddressArea(int pProjectId,int screenNumber,Point pt, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
              return  ((ProjectPrizm3)_appProjects[projIndex]).IsPtInOperandAddressArea(screenNumber,pt, ref objLadderOperandInfo);
            }
            else
                return false;
        }

        /// <summary>
        /// Like IsPtInOperandAddressArea, but also passes the selector which to the project.
        /// </summary>
        public bool GetOperandInfo(int pProjectId, int pScreenNumber, Point pt,int which, ref CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                return ((ProjectPrizm3)_appProjects[projIndex]).GetOperandInfo(pScreenNumber, pt,which, ref objLadderOperandInfo);
            }
            else
                return false;
        }

        /// <summary>
        /// Collects the operand rectangles of a screen into objList. The list stays as passed for
        /// an unknown project.
        /// </summary>
        public void GetOperandRectList(int pProjectId,int pScreenNumber, ref ArrayList objList)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).GetOperandRectList(pScreenNumber,ref objList);
            }
        }


        /// <summary>
        /// Writes the address held in objLadderOperandInfo back to the operand on that screen.
        /// </summary>
        public void UpdateOperandAddress(int pProjectId,int pScreenNumber, CommonConstants.LadderOperandInfo objLadderOperandInfo)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                 ((ProjectPrizm3)_appProjects[projIndex]).UpdateOperandAddress(pScreenNumber,objLadderOperandInfo);
            }
        }

        /// <summary>
        /// Asks the project to refresh the tag names in its ladder instructions from their stored
        /// tag IDs.
        /// </summary>
        public void SetLAdderInstructionsTagNamesFromTagID(int pProjectId)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
                ((ProjectPrizm3)_appProjects[projIndex]).SetLAdderInstructionsTagNamesFromTagID();            
        }

        /// <summary>
        /// Builds ladder content in the project from uploaded header info, I/O allocation and the
        /// ladder file name. This is typically called after one of the upload methods below has
        /// written strLdrFileName.
        /// </summary>
        public void CreateLadderFromUploadedData(int pProjectId, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, 
                                                 ArrayList objListIOAllocation, string strLdrFileName)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)            
                ((ProjectPrizm3)_appProjects[projIndex]).CreateLadderFromUploadedData(objHeaderInfo, objListIOAllocation, strLdrFileName);            
        }

        /// <summary>
        /// Asks the project to create a zip file from the uploaded project.
        /// </summary>
        public void CreateZipFileFromUploadedProject(int pProjectId)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)            
                ((ProjectPrizm3)_appProjects[projIndex]).CreateZipFileFromUploadedProject();            
        }

        /// <summary>
        /// strBlockName is set by the project. It keeps the caller's value if the project is
        /// missing or leaves it alone.
        /// </summary>
        public void GetLadderBlockName_ForUsedTag(int pProjectId, string strTagAddress, ref string strBlockName)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
                ((ProjectPrizm3)_appProjects[projIndex]).GetLadderBlockName_ForUsedTag(strTagAddress, ref strBlockName);
        }

        /// <summary>
        /// Passes the old address, new address and new name for a tag to the project, which updates
        /// its ladder instructions.
        /// </summary>
        public void UpdateTagInfo_LadderInstructions(int pProjectId, string strOldAddress, string strNewAddress, string strNewName)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
                ((ProjectPrizm3)_appProjects[projIndex]).UpdateTagInfo_LadderInstructions(strOldAddress, strNewAddress, strNewName);            
        }

        /// <summary>
        /// Collects operand addresses across the project into objList.
        /// </summary>
        public void GetOperandAddressList(int pProjectId, ref ArrayList objList)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).GetOperandAddressList(ref objList);
            }
        }

        /// <summary>
        /// Overload restricted to one ScreenNumber. It calls the project overload that takes the
        /// screen.
        /// </summary>
        public void GetOperandAddressList(int pProjectId, ref ArrayList objList, int ScreenNumber)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).GetOperandAddressList(ref objList, ScreenNumber);
            }
        }

        /// <summary>
        /// Collects operand names into objList. The list stays as passed for an unknown project.
        /// </summary>
        public void GetOperandNameList(int pProjectId, ref ArrayList objList)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).GetOperandNameList(ref objList);
            }
        }

        /// <summary>
        /// Assigns TagID and the byte count NoOfBytes to the operand at strAddress.
        /// </summary>
        public void SetTagIDForOperandAddress(int pProjectId, string strAddress, int TagID, int NoOfBytes)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).SetTagIDForOperandAddress(strAddress, TagID, NoOfBytes);
            }
        }

        /// <summary>
        /// Sets the tag ID for an operand identified by address and name, as the method name says,
        /// for a tag that was undefined.
        /// </summary>
        public void SetTagIDFromName_ForUndefinedTag(int pProjectId, string strAddress, string strName, int TagID)
        {
            int projIndex = GetProjectIndex(pProjectId);

            if (projIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[projIndex]).SetTagIDFromName_ForUndefinedTag(strAddress, strName, TagID);
            }
        }

        //upload ladder from USB
        public int OnUSBUpload_Ladder(int pProjectID, DownloadData pDownloadData, string pFileName)
        {
            // Starts at -1, so a failed connection returns -1 without any file being requested.
            int Response = -1;

            // A new USB2 link is made on each call from the product ID narrowed to short. The
            // handlers are attached before connecting, so progress and status reach GetPercentage
            // and serial__deviceDownloadStatus.
            USB2 _deviceUSB = new USB2((short)GetProductID(pProjectID));
            _deviceUSB._deviceDownloadUSBPercentage += new USB2.DownloadPercentage(GetPercentage);
            _deviceUSB._deviceDownloadUSBStatus += new USB2.DownloadStatus(serial__deviceDownloadStatus);
            // Only a return of 0 from Connect_ForFirstTime counts as connected. Anything else
            // skips both transfers.
            if (_deviceUSB.Connect_ForFirstTime() == 0)
            {
                // DownloadData is tested as bit flags, so Application and Ladder can both be
                // requested in one call.
                if ((pDownloadData & DownloadData.Application) == DownloadData.Application)
                {
                    // Requests file id 0xBB into pFileName.
                    Response = _deviceUSB.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(0xBB));

                    // Keeps 0 and 2 as returned and folds every other reply into -1. For example,
                    // a reply of 3 becomes -1 here, though the serial path keeps 3.
                    if (Response == 0)
                        Response = 0;
                    else if (Response == 2)
                        Response = 2;

                    else
                        Response = -1;
                }

                // When both flags are set, this request runs second and its code replaces the
                // application result. Only the ladder transfer's outcome then reaches the caller.
                if ((pDownloadData & DownloadData.Ladder) == DownloadData.Ladder)
                {
                    // Both branches of bUploadFromGUI request LADDER_UPLD_FILEID and map the reply
                    // the same way.
                    if (CommonConstants.bUploadFromGUI)
                    {

                        Response = _deviceUSB.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(CommonConstants.LADDER_UPLD_FILEID));

                        if (Response == 0)
                            Response = 0;
                        else if (Response == 2)
                            Response = 2;

                        else
                            Response = -1;
                    }
                    else
                    {
                        Response = _deviceUSB.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(CommonConstants.LADDER_UPLD_FILEID));

                        if (Response == 0)
                            Response = 0;
                        else if (Response == 2)
                            Response = 2;

                        else
                            Response = -1;
                    }

                }
            }

            // Returns 0, 2 or -1.
            return Response;
        }

        //upload ladder from serial
        public int OnSerialUpload_Ladder(int pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress,
                                          string pFileName, int pBaudRate, byte pParity, byte pByteSize, byte pStopBits)
        {
            // A new 10-element byte array is passed to the Serial constructor.
            byte[] byt = new byte[10];

            // Stays -1 if Connect does not return 0.
            int Response = -1;

            // pComNoOrIpAddress and the line settings go straight to Serial. The progress and
            // status handlers are the same ones the USB path uses.
            Serial _deviceSerial = new Serial(pComNoOrIpAddress, pBaudRate, pParity, pByteSize, pStopBits, byt);
            _deviceSerial._deviceDownloadPercentage += new Serial.DownloadPercentage(GetPercentage);
            _deviceSerial._deviceDownloadStatus += new Serial.DownloadStatus(serial__deviceDownloadStatus);
            // Transfers run only when Connect returns 0.
            if (_deviceSerial.Connect() == 0)
            {
                // Flag test as in the USB path, so both transfers can run in one call.
                if ((pDownloadData & DownloadData.Application) == DownloadData.Application)
                {
                    // Requests file id 0xBB, as the USB path does.
                    Response = _deviceSerial.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(0xBB));

                    // The serial path keeps 0, 2 and 3 and maps anything else to -1. For example,
                    // 5 becomes -1.
                    if (Response == 0)
                        Response = 0;
                    else if (Response == 2)
                        Response = 2;
                    else if (Response == 3)
                        Response = 3;
                    else
                        Response = -1;
                }

                // If Application was also set, this result overwrites it, as in the USB path.
                if ((pDownloadData & DownloadData.Ladder) == DownloadData.Ladder)
                {
                    // Both branches request LADDER_UPLD_FILEID with the same 0/2/3/-1 mapping.
                    if (CommonConstants.bUploadFromGUI)
                    {
                        Response = _deviceSerial.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(CommonConstants.LADDER_UPLD_FILEID));

                        if (Response == 0)
                            Response = 0;
                        else if (Response == 2)
                            Response = 2;
                        else if (Response == 3)
                            Response = 3;
                        else
                            Response = -1;
                    }
                    else
                    {
                        Response = _deviceSerial.ReceiveFile_UploadLadder(pFileName, Convert.ToByte(CommonConstants.LADDER_UPLD_FILEID));

                        if (Response == 0)
                            Response = 0;
                        else if (Response == 2)
                            Response = 2;
                        else if (Response == 3)
                            Response = 3;
                        else
                            Response = -1;
                    }
                }
            }

            // Returns 0, 2, 3 or -1.
            return Response;
        }
        #endregion

        /// <summary>
        /// Asks the project to initialise its PLC module information. This sits outside the Public
        /// Methods region but is public like the rest.
        /// </summary>
        public void InitPLCModuleInfo(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).InitPLCModuleInfo();
        }

        /// <summary>
        /// pObjCommModule is filled by the project. It keeps the caller's value when the project ID
        /// is unknown.
        /// </summary>
        public void GetcommunicationModuleInfo(int pProjectID, ref CommonConstants.CommnicationModuleInfo pObjCommModule)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetcommunicationModuleInfo(ref pObjCommModule);
        }

        /// <summary>
        /// Stores the communication module info in the project.
        /// </summary>
        public void SetcommunicationModuleInfo(int pProjectID,  CommonConstants.CommnicationModuleInfo pObjCommModule)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetcommunicationModuleInfo(pObjCommModule);
        }

        /// <summary>
        /// Both ref arguments are filled by the project. They are left as passed for an unknown ID.
        /// </summary>
        public void GetExpansioSettingInfo(int pProjectID, ref IOConfigurationSetting objExpData, ref ArrayList _objExpansionInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetExpansioSettingInfo(ref objExpData,ref _objExpansionInfo);
        }

        /// <summary>
        /// Stores the I/O configuration and expansion list in the project.
        /// </summary>
        public void SetExpansioSettingInfo(int pProjectID, IOConfigurationSetting objExpData, ArrayList _objExpansionInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetExpansioSettingInfo(objExpData, _objExpansionInfo);
        }

        /// <summary>
        /// Returns the project's flag, read without using blFlag. Returns false when the project is
        /// missing.
        /// </summary>
        public bool GetDownloadConfiguration(int pProjectID,bool blFlag)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
               return ((ProjectPrizm3)_appProjects[index]).GetDownloadConfiguration();

            return false;
        }

        /// <summary>
        /// Forwards blFlag to the project. This does nothing for an unknown ID.
        /// </summary>
        public void SetDownloadConfiguration(int pProjectID, bool blFlag)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDownloadConfiguration(blFlag);

        }

        /// <summary>
        /// Stores the expansion slot checkbox state in the project.
        /// </summary>
        public void SetExpSlotsChkBox(int pProjectID, CommonConstants.ExpansionSlotsCheckBox objListSlotsCheckbox)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetExpSlotsChkBox(objListSlotsCheckbox);

        }

        /// <summary>
        /// ObjListSlotsCheckbox is filled by the project, or left as passed when the project is
        /// missing.
        /// </summary>
        public void GetExpSlotsChkBox(int pProjectID, ref CommonConstants.ExpansionSlotsCheckBox ObjListSlotsCheckbox)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetExpSlotsChkBox(ref ObjListSlotsCheckbox);
        }

        /// <summary>
        /// Uses an as cast, unlike the direct casts elsewhere, then forwards blConversion to
        /// IsBaseConversion_Click.
        /// </summary>
        public void IsBaseConversion_Click(int pProjectId, bool blConversion)
        {
            int index = GetProjectIndex(pProjectId);

            if (index != -1)
                (_appProjects[index] as ProjectPrizm3).IsBaseConversion_Click(blConversion);
        }

        /// <summary>
        /// Header info and module list are filled by the project. They are unchanged for an unknown
        /// ID.
        /// </summary>
        public void GetPLCModuleInfo(int pProjectID, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo,ref ArrayList objListModuleInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetPLCModuleInfo( ref objHeaderInfo, ref objListModuleInfo);
        }

        /// <summary>
        /// Stores the PLC module header and module list in the project.
        /// </summary>
        public void SetPLCModuleInfo(int pProjectID, CommonConstants.PlcModuleHeaderInfo objHeaderInfo,ArrayList objListModuleInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetPLCModuleInfo(objHeaderInfo, objListModuleInfo);
        }


        /// <summary>
        /// Type goes to the project unchanged and selects which serial I/O information is
        /// initialised there.
        /// </summary>
        public void InitSerialIOInfo(int Type, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).InitSerialIOInfo(Type);
        }

        /// <summary>
        /// Type selects the serial I/O set to read. The ref outputs are untouched for an unknown
        /// project.
        /// </summary>
        public void GetSerialIOInfo(int Type, int pProjectID, ref CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ref ArrayList objListModuleInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetSerialIOInfo(Type, ref objHeaderInfo, ref objListModuleInfo);
        }

        /// <summary>
        /// Stores the serial I/O header and module list for the given Type.
        /// </summary>
        public void SetSerialIOInfo(int Type, int pProjectID, CommonConstants.PlcModuleHeaderInfo objHeaderInfo, ArrayList objListModuleInfo)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetSerialIOInfo(Type, objHeaderInfo, objListModuleInfo);
        }



        /// <summary>
        /// Returns the project's data monitor list, or a new empty ArrayList when the project ID is
        /// unknown.
        /// </summary>
        public ArrayList GetDataMonitorInfo(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);

            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetDataMonitorInfo();

            ArrayList newList = new ArrayList();

            return newList;
        }
    }
}
