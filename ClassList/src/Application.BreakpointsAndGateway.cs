/*
 * Forwards application-level requests to one project object held in _appProjects, picked by
 * project ID. Each method asks GetProjectIndex for that project's position in the list, casts the
 * entry to Project or ProjectPrizm3, and calls the matching method on it, so these methods keep no
 * state of their own. Most of them skip the call when the lookup gives -1. In that case they fall
 * back to false, an empty collection, a new object, or a ref argument left as the caller passed
 * it. The calls cover ladder editing, system memory and data monitor data, screens and keys,
 * breakpoint and step debugging, gateway blocks and control words, and recipe and totalizer
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public partial class Application
    {
        #region Methods to access Ladder and HMI objects

        /// <summary>
        /// Hands the data monitor list to the project's ProjectPrizm3 object. For an unknown
        /// project ID the list is dropped and no error is raised.
        /// </summary>
        public void SetDataMonitorInfo(int pProjectID, ArrayList objListData)
        {
            // GetProjectIndex gives the position of the project in _appProjects, or -1 when no
            // project has this ID. The -1 test below is the guard that nearly every method in this
            // file repeats.
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetDataMonitorInfo(objListData);
        }

        /// <summary>
        /// Asks the project to set up its system memory data. If the ID does not resolve, this does
        /// nothing.
        /// </summary>
        public void InitSystemMemoryData(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).InitSystemMemoryData();
        }

        public ArrayList GetSystemMemoryData(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).GetSystemMemoryData();
            else
            {
                // An unknown project yields a fresh empty ArrayList rather than null, so callers
                // can loop over the result without a null check.
                ArrayList objList = new ArrayList();
                return objList;
            }
        }

        /// <summary>
        /// Passes the caller's list to the project as its new system memory data. It is ignored
        /// when the ID is unknown.
        /// </summary>
        public void SetSystemMemoryData(int pProjectID, ArrayList objListData)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetSystemMemoryData(objListData);
        }

        /// <summary>
        /// Collects the objects of screen pScreenNumber that the project finds in objRectArea. The
        /// entry is cast only to Project, so this works for any Project entry, not just
        /// ProjectPrizm3 ones.
        /// </summary>
        public ArrayList GetObjectList_InRectangle(int pProjectID, int pScreenNumber, Rectangle objRectArea)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).GetObjectList_InRectangle(pScreenNumber, objRectArea);
            else
            {
                // Same empty-list fallback as GetSystemMemoryData, so an unknown project reads as
                // no objects in the rectangle.
                ArrayList objList = new ArrayList();
                return objList;
            }
        }

        /// <summary>
        /// The project fills objRect by reference with the rung line area chosen by which. When the
        /// ID is unknown, objRect keeps the value the caller passed in.
        /// </summary>
        public void GetRightClickedPt_LineRungRectArea(int pProjectID, int pScreenNumber, int which, ref System.Drawing.Rectangle objRect)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).GetRightClickedPt_LineRungRectArea(pScreenNumber, which, ref objRect);
        }

        /// <summary>
        /// Fills the caller's list, by reference, with the project's subroutine block names.
        /// </summary>
        public void GetSubroutineBlockNamesList(ref ArrayList prizmMDIBlockNameList, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            ((Project)_appProjects[index]).GetSubroutineBlockNamesList(ref prizmMDIBlockNameList);
        }

        /// <summary>
        /// Asks the project to assign block names to its call instructions. It has no effect for an
        /// unknown ID.
        /// </summary>
        public void SetBlockNames_ForCallInstructions(int pProjectID)
        {
            
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).SetBlockNames_ForCallInstructions();
        }

        /// <summary>
        /// Copies a rung line on screen pScreenNumber; the meaning of Type is left to the project
        /// method.
        /// </summary>
        public void CopyRungLine(int pProjectID, int pScreenNumber, int Type)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).CopyRungLine(pScreenNumber, Type);
        }

        /// <summary>
        /// Renames block references inside call instructions from strOldBlockName to
        /// strNewBlockName. UpdateBlockName_InCallInstruction takes the same kind of pair but goes
        /// through the ProjectPrizm3 cast.
        /// </summary>
        public void Refresh_BlockNameIn_CallInstruction(int pProjectID, string strOldBlockName,
                                                        string strNewBlockName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).Refresh_BlockNameIn_CallInstruction(strOldBlockName, strNewBlockName);
        }

        /// <summary>
        /// Gathers operand entries on one screen that the project matches against str for the given
        /// Type. Results arrive in objList by reference; for an unknown project, objList stays as
        /// passed.
        /// </summary>
        public void GetMatching_OperandInfoList(int pProjectID, int ScreenNumber, int Type, string str, ref ArrayList objList)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
               ((Project)_appProjects[index]).GetMatching_OperandInfoList(ScreenNumber, Type, str, ref objList);
        }

        /// <summary>
        /// Returns the project's result for replacing str with strReplace at position pos. False
        /// comes back both when the project reports false and when the ID is unknown, so a caller
        /// cannot tell these two apart from the return value.
        /// </summary>
        public bool ReplaceString(int pProjectID, int ScreenNumber, int Type, string str, string strReplace, int pos)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).ReplaceString(ScreenNumber, Type, str, strReplace, pos);
            else return false;
        }

        /// <summary>
        /// Reads the list of importable blocks from strFileName into ArrBlockList. Whether the
        /// file's ladder is supported comes back through IsLadderSupported; both ref values stay
        /// untouched for an unknown project.
        /// </summary>
        public void GetDetailsOfBlockListToImport(ref ArrayList ArrBlockList, string strFileName, ref bool IsLadderSupported, int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if(index != -1)
                ((ProjectPrizm3)_appProjects[index]).ReadLadderImport_Block(ref ArrBlockList, strFileName, ref IsLadderSupported);
        }

        /// <summary>
        /// Imports only the blocks named in SelectedBlockNames from strFileName into the project.
        /// </summary>
        public void ImportListOfBlockSelected(string strFileName, int pProjectID, ArrayList SelectedBlockNames)
        {
            int index = GetProjectIndex(pProjectID);
            if(index!= -1)
                ((ProjectPrizm3)_appProjects[index]).ReadImportInstructionToBlock(strFileName, SelectedBlockNames);
        }

        /// <summary>
        /// Fills objList by reference with the project's instruction list for screen pScreenNumber.
        /// </summary>
        public void GetInstructionList(int pProjectId, ref ArrayList objList, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).GetInstructionList(ref objList, pScreenNumber);

            }
        }

        /// <summary>
        /// Passes the four per-port Hashtables on in the same order, one to four.
        /// GetModbusSlaveComData reads the stored data back as a single ArrayList.
        /// </summary>
        public void SetModbusSlaveComData(int pProjectId, Hashtable ObjCom1, Hashtable ObjCom2, Hashtable ObjCom3, Hashtable ObjCom4)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).SetModbusSlaveComData(ObjCom1, ObjCom2, ObjCom3, ObjCom4);
            }
        }

        public ArrayList GetModbusSlaveComData(int pProjectId)
        {
            // Starts with an empty list so that an unknown ID still returns a non-null result. On
            // success, the project's own list replaces it.
            ArrayList objArrList = new ArrayList();
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                objArrList = ((ProjectPrizm3)_appProjects[index]).GetModbusSlaveComData();
            }
            return objArrList;
        }

        /// <summary>
        /// The project receives both ref lists plus the instruction name, the Add value and the
        /// screen number. Either list may come back changed; for an unknown ID neither is touched.
        /// </summary>
        public void GetAddressList(int pProjectId, ref ArrayList objList, string InstructionName, int Add, int pScreenNumber, ref ArrayList objFindList)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).GetAddressList(ref objList, InstructionName, Add, pScreenNumber, ref objFindList);
            }
        }

        /// <summary>
        /// Asks the project to add an end instruction to screen pScreenNumber.
        /// </summary>
        public void AddEndInstruction(int pProjectId, int pScreenNumber)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).AddEndInstruction(pScreenNumber);
            }
        }

        /// <summary>
        /// Returns false both for an unknown project and when the project reports no ladder screen
        /// with that number.
        /// </summary>
        public bool IsLadderscreenExists(int pProjectId, int screenNumber)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                return ((ProjectPrizm3)_appProjects[index]).IsLadderscreenExists(screenNumber);
            }
            return false;
        }

        /// <summary>
        /// Same pattern as IsLadderscreenExists, but the project answers for HMI screens.
        /// </summary>
        public bool IsHMIScreenExists(int pProjectId, int screenNumber)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                return ((ProjectPrizm3)_appProjects[index]).IsHMIScreenExists(screenNumber);
            }
            return false;
        }

        /// <summary>
        /// Renames call-instruction references from strBlkName to strNewName through the
        /// ProjectPrizm3 object.
        /// </summary>
        public void UpdateBlockName_InCallInstruction(int pProjectId, string strBlkName, string strNewName)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).UpdateBlockName_InCallInstruction(strBlkName, strNewName);
            }
        }

        /// <summary>
        /// Fills objList by reference with the project's logic block information.
        /// </summary>
        public void GetLogicBlockInfo(ref ArrayList objList, int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).GetLogicBlockInfo(ref objList);
            }
        }

        /// <summary>
        /// The project may set BlockName through ref while checking for an end instruction. For an
        /// unknown ID, BlockName is left unchanged and false is returned.
        /// </summary>
        public bool IsEndInstructionDefined(int pProjectID, ref string BlockName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((Project)_appProjects[index]).IsEndInstructionDefined(ref BlockName);
            return false;

        }

        /// <summary>
        /// Fills objList by reference with the project's screen details.
        /// </summary>
        public void GetScreenDetails(int pProjectId, ref ArrayList objList)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).GetScreenDetails(ref objList);
            }
        }

        /// <summary>
        /// Forwards the four string arrays in the order received. Nothing happens when the ID does
        /// not resolve.
        /// </summary>
        public void SetAlarmParameters(int piProjectId,string[] parrstrY, string[]parrstrN, string[]parrstrYes,string[]parrstrNo)
        {

            int index = GetProjectIndex(piProjectId);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetAlarmParameters(parrstrY, parrstrN, parrstrYes, parrstrNo);
           
        }

        public List<CommonConstants.AlarmParameters> GetAlarmParameters(int piProjectId)
        {
            // The preset empty list is what an unknown ID returns; otherwise the project's list
            // replaces it.
            List<CommonConstants.AlarmParameters> objList = new List<CommonConstants.AlarmParameters>();

            int index = GetProjectIndex(piProjectId);
            if (index != -1)
                objList = ((ProjectPrizm3)_appProjects[index]).GetAlarmParameters();
            return objList;

        }

        /// <summary>
        /// Reads node details through the Project cast into the caller's list.
        /// </summary>
        public void GetNodeDetails(int pProjectId, ref ArrayList objList)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
                ((Project)_appProjects[index]).GetNodeDetails(ref objList);
        }
            
        public bool CheckGlobalTaskTags(int pProjectID, ArrayList objArrList)
        {
            int index;
            // blnResponse starts false, so an unknown project reports the same as a failed check.
            bool blnResponse = false;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
                blnResponse = ((ProjectPrizm3)_appProjects[index]).CheckGlobalTaskTags(objArrList);
            return blnResponse;
        }

        /// <summary>
        /// Same false-by-default pattern as CheckGlobalTaskTags. The project also receives
        /// objScreenList.
        /// </summary>
        public bool CheckWhileShowingScreenTaskTags(int pProjectID, ArrayList objArrList,ArrayList objScreenList)
        {
            int index;
            bool blnResponse = false;
            index = GetProjectIndex(pProjectID);
            if (index != -1)
                blnResponse = ((ProjectPrizm3)_appProjects[index]).CheckWhileShowingScreenTaskTags(objArrList,objScreenList);
            return blnResponse;
        }

        /// <summary>
        /// The project writes the settings into objSettings through ref. For an unknown ID, the
        /// caller's value stays as it was; SetMITSQSettings below stores them back.
        /// </summary>
        public void GetMITSQSettings(int pProjectID, ref CommonConstants.MITQSettings objSettings)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetMITSQSettings(ref objSettings);
        }

        /// <summary>
        /// Stores the given settings in the project, or does nothing if the ID is unknown.
        /// </summary>
        public void SetMITSQSettings(int pProjectID, CommonConstants.MITQSettings objSettings)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetMITSQSettings(objSettings);
        }

        /// <summary>
        /// Reads the project's USS driver settings into objUSSSettings through ref;
        /// SetUSSDriverSettings is the matching write.
        /// </summary>
        public void GetUSSDriverSettings(int pProjectID, ref CommonConstants.USSDriverInfo objUSSSettings)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetUSSDriverSettings(ref objUSSSettings);
        }

        /// <summary>
        /// Writes the USS driver settings into the project.
        /// </summary>
        public void SetUSSDriverSettings(int pProjectID, CommonConstants.USSDriverInfo objUSSSettings)
        {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
               ((ProjectPrizm3)_appProjects[index]).SetUSSDriverSettings(objUSSSettings);
        }

        /// <summary>
        /// Reads the screen saver settings through ref and leaves them unchanged when the project
        /// is not found.
        /// </summary>
        public void GetScreenSaverSettings(int pProjectID, ref CommonConstants.ScreenSaverSettings objSettings)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).GetScreenSaverSettings(ref objSettings);

        }

        /// <summary>
        /// Writes the screen saver settings into the project.
        /// </summary>
        public void SetScreenSaverSettings(int pProjectID, CommonConstants.ScreenSaverSettings objSettings)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetScreenSaverSettings(objSettings);

        }

        /// <summary>
        /// Passes strCopySourceFrom to the project and returns its answer, or false for an unknown
        /// ID.
        /// </summary>
        public bool IsSameProtocolExceedConvertModel(int pProjectID, string strCopySourceFrom)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                return ((ProjectPrizm3)_appProjects[index]).IsSameProtocolExceedConvertModel(strCopySourceFrom);
            else return false;
        }

        /// <summary>
        /// The project method called here is GetNodeInformationPort. The preset empty list covers
        /// the unknown-ID case.
        /// </summary>
        public List<CommonConstants.NodeInfo> GetNodeInformationByComPort(int pProjectID, byte pbtComPort)
        {
            List<CommonConstants.NodeInfo> objList = new List<CommonConstants.NodeInfo>();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                objList = ((ProjectPrizm3)_appProjects[index]).GetNodeInformationPort(pbtComPort);
            return objList;
        }

        /// <summary>
        /// Hands the target size, the two zoom factors, the Graphics object and the source and
        /// destination color values to the project in one call.
        /// </summary>
        public void SetScreenWidthHeight(int pProjectID, int ProductID, int Width, int height, float zoomH, float zoomY, Graphics g, int colorSource, int colorDest)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetScreenWidthHeight(ProductID, Width, height, zoomH, zoomY, g, colorSource, colorDest);

        }
              
         /// <summary>
         /// Creates touch keys for local keys at the given width and height, using the caller's
         /// Graphics object.
         /// </summary>
         public void CreateTouchKeysForLocalKeys(int pProjectID, int Width, int height, Graphics g)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
             {
                 ((ProjectPrizm3)_appProjects[index]).CreateTouchKeysForLocalKeys(Width, height, g);
             }
         }

         /// <summary>
         /// Runs InitGlobalKeysList first and then CreateDefaultGlobalKeyTaskForNewProject, both on
         /// the same project object, so the default tasks are created after the list set-up.
         /// </summary>
         public void CreateDefaultGloabalKeys(int pProjectID, int ProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
             {
                 ((ProjectPrizm3)_appProjects[index]).InitGlobalKeysList();

                 ((ProjectPrizm3)_appProjects[index]).CreateDefaultGlobalKeyTaskForNewProject(ProductID);
             }
         }


         /// <summary>
         /// Calls the project's DeletePopupScreens; the spelling differs from this method's name.
         /// </summary>
         public void DeletePopUpScreens(int pProjectID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
             {
                 ((ProjectPrizm3)_appProjects[index]).DeletePopupScreens();

             }
         }
        /// <summary>
        /// Adds a password screen for ProductID. Nothing happens for an unknown project.
        /// </summary>
        public void AddNew_PasswordScreen(int pProjectID, int ProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddNew_PasswordScreen(ProductID);
         }

         /// <summary>
         /// Passes pProductID to the project's method of the same name.
         /// </summary>
         public void AddScreenSaver_PasswordScreeen(int pProjectID, int pProductID)
         {

             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddScreenSaver_PasswordScreeen(pProductID);
         }

         /// <summary>
         /// Adds the Ethernet settings screen for the given product.
         /// </summary>
         public void AddConfigureEthernetSetting_Screen(int pProjectID, int pProductID)
         {

             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddConfigureEthernetSetting_Screen(pProductID);
         }

       

         /// <summary>
         /// Adds the access level login screen for pProductID.
         /// </summary>
         public void AddAccessLevel_LoginScreen(int pProjectID, int pProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddAccessLevel_LoginScreen(pProductID);
         }

         /// <summary>
         /// Adds the screen for changing the login password.
         /// </summary>
         public void AddAccessLevel_ChangeLoginScreenPassword(int pProjectID, int pProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddAccessLevel_ChangeLoginScreenPassword(pProductID);
         }

         /// <summary>
         /// Forwards to AddBatchEntryScreen, so the name here does not match the project method's
         /// name.
         /// </summary>
         public void Batch_Entry_Screen(int pProjectID, int pProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddBatchEntryScreen(pProductID);
         }

         /// <summary>
         /// Adds the default pop-up screens for ProductID.
         /// </summary>
         public void AddDefaultPopUpscrens(int pProjectID, int ProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddDefaultPopUpscrens(ProductID);
         }

         /// <summary>
         /// Applies the project's keypad settings to data entry objects.
         /// </summary>
         public void SetDataEntryObjectKeypadSettings(int pProjectID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).SetDataEntryObjectKeypadSettings();
         }

 
         /// <summary>
         /// Asks the project to delete its screen keys.
         /// </summary>
         public void DeleteScreenKeys(int pProjectID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).DeleteScreenKeys();
         }

         /// <summary>
         /// Asks the project to remove objects it treats as unsupported.
         /// </summary>
         public void RemoveUnSupportedObjects(int pProjectID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).RemoveUnSupportedObjects();
         }

         /// <summary>
         /// Converts the project's color values, passing Source and Dest unchanged.
         /// </summary>
         public void ConvertColorValues(int pProjectID, int Source, int Dest)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).ConvertColorValues(Source, Dest);
         }

         /// <summary>
         /// Adds factory screens for ProductID through the project.
         /// </summary>
         public void AddFactoryScreens_AfterConversion(int pProjectID, int ProductID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).AddFactoryScreens_AfterConversion(ProductID);

         }

         /// <summary>
         /// Calls SetFactoryScreenTaskForFP, whose name differs from this wrapper's name.
         /// </summary>
         public void SetFactoryScreenTaskList(int pProjectID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).SetFactoryScreenTaskForFP();
         }

         /// <summary>
         /// Passes the port, the tag ID list and the RegID and CoilID values to the project's
         /// delete call.
         /// </summary>
         public void DeleteAllNodesOnPort(int pProjectID, int port, ArrayList objTagIDList, int RegID, int CoilID)
         {
             int index = GetProjectIndex(pProjectID);
             if (index != -1)
                 ((ProjectPrizm3)_appProjects[index]).DeleteAllNodesOnPort(port, objTagIDList, RegID, CoilID);
         }
         
         /// <summary>
         /// Sets the port for nodes matching PLCCode.
         /// </summary>
         public void SetNodePort(int pProjectID, int PLCCode, int port)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).SetNodePort(PLCCode, port);
        }

        /// <summary>
        /// Returns the project's answer for strName directly.
        /// </summary>
        public string GetBlockName(int pProjectID, string strName)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetBlockName(strName);

        }

        /// <summary>
        /// Returns the project's list of all block names as given.
        /// </summary>
        public ArrayList GetAll_BlockNames_List(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetAll_BlockNames_List();
        }

        /// <summary>
        /// Returns the project's answer for screen ScreenNumber directly.
        /// </summary>
        public bool IsKeypadWithTagObject_Defined(int pProjectID, int ScreenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).IsKeypadWithTagObject_Defined(ScreenNumber);
        }

        /// <summary>
        /// Goes through the Project cast. It passes the tag address, its value and the client
        /// rectangle so the project can refresh that ladder instruction on screen.
        /// </summary>
        public void Refresh_LadderInstruction_Step(int pProjectID, int pScreenNumber, int Type, string TagAddress, double TagValue,Rectangle objClientRect)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((Project)_appProjects[index]).Refresh_LadderInstruction_Step(pScreenNumber, Type, TagAddress, TagValue,objClientRect);
        }

        /// <summary>
        /// The project fills objInfo through ref; the bool result comes straight from the project.
        /// </summary>
        public bool GetDedugStepInfo(int pProjectID, int screenNumber, ref CommonConstants.DebugStepInfo objInfo)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetDedugStepInfo(screenNumber, ref objInfo);
        }

        /// <summary>
        /// Records breakpoint data for screen screenNumber. ID is a uint here, while
        /// ModifyBreakPoint takes an int ID.
        /// </summary>
        public void SetBreakPointInfo(int pProjectID, int screenNumber, uint ID, int type, bool b1, bool b2, long address)
        {
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).SetBreakPointInfo(screenNumber, ID, type, b1, b2, address);
        }

        /// <summary>
        /// The project returns its bool and writes the breakpoint address into address through ref.
        /// </summary>
        public bool GetBreakPointInfo(int pProjectID, int screenNumber, ref long address)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetBreakPointInfo(screenNumber, ref address);
        }

        /// <summary>
        /// Returns the project's breakpoint count as given.
        /// </summary>
        public int GetBreakPointCount(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetBreakPointCount();
        }

        /// <summary>
        /// Fills objList by reference with the project's breakpoints.
        /// </summary>
        public void  GetBreakPointList(int pProjectID, ref ArrayList objList)
        {
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).GetBreakPointList(ref objList);
        }

        /// <summary>
        /// Resets breakpoint information for the given type.
        /// </summary>
        public void ResetBreakPointInfo(int pProjectID, int type)
        {
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).ResetBreakPointInfo(type);
        }

        /// <summary>
        /// Changes the break and step flags of breakpoint ID on the given screen.
        /// </summary>
        public void ModifyBreakPoint(int pProjectID, int screenNumber, int ID, bool shBreak, bool shStep)
        {
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).ModifyBreakPoint(screenNumber, ID, shBreak, shStep);
        }

        /// <summary>
        /// Returns whether the project reports a breakpoint on screenNumber.
        /// </summary>
        public bool IsBreakPointDefined(int pProjectID, int screenNumber)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).IsBreakPointDefined(screenNumber);
        }

        /// <summary>
        /// Clears every breakpoint the project holds.
        /// </summary>
        public void RemoveAllBreakPoints(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            ((ProjectPrizm3)_appProjects[index]).RemoveAllBreakPoints();
        }

        /// <summary>
        /// From StepAddress, the project writes the next object ID into ID and its address into
        /// NextStepAddr, both through ref, and returns a bool.
        /// </summary>
        public bool GetNextStepObjectID(int pProjectID, int screenNumber, long StepAddress, ref int ID, ref long NextStepAddr)
        {
            int index = GetProjectIndex(pProjectID);
            return ((ProjectPrizm3)_appProjects[index]).GetNextStepObjectID(screenNumber, StepAddress, ref ID, ref NextStepAddr);
        }
        public Screen GetScreenDataForHistorical(int pProjectID, int ScreenNumber)
        {
            // A new Screen is the fallback result when the project is not found; otherwise the
            // project's screen replaces it.
            Screen objScreen = new Screen();
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                objScreen = ((ProjectPrizm3)_appProjects[index]).GetScreenDataForHistorical(ScreenNumber);
            return objScreen;

        }

        /// <summary>
        /// Renames a data monitor variable from strOld to strNew; an unknown ID gives false.
        /// </summary>
        public bool Replace_DataMonitor_VarName(int pProjectID, string strOld, string strNew)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                return ((ProjectPrizm3)_appProjects[index]).Replace_DataMonitor_VarName(strOld, strNew);
            }
            return false;
        }

        /// <summary>
        /// Sets the type of the data monitor variable strName to strNewType; an unknown ID gives
        /// false.
        /// </summary>
        public bool Replace_DataMonitor_VarType(int pProjectID, string strName, string strNewType)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                return ((ProjectPrizm3)_appProjects[index]).Replace_DataMonitor_VarType(strName, strNewType);
            }
            return false;
        }

        /// <summary>
        /// Passes objBlockInfo to the project's Gwy_AddBlock.
        /// </summary>
        public void Gwy_AddBlock(int pProjectId, CommonConstants.GwyBlockInfo objBlockInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_AddBlock(objBlockInfo);
            }
        }

        /// <summary>
        /// Index is the block position inside the project, not the local index, which is the
        /// project's position in _appProjects.
        /// </summary>
        public void Gwy_InsertBlock(int pProjectId, int Index, CommonConstants.GwyBlockInfo objBlockInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_InsertBlock(Index, objBlockInfo);
            }
        }

        /// <summary>
        /// Removes the gateway block at position Index from the project.
        /// </summary>
        public void Gwy_RemoveBlock(int pProjectId, int Index)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_RemoveBlock(Index);
            }
        }

        /// <summary>
        /// Reads the block at BlockIndex into objblockInfo through ref. For an unknown project,
        /// objblockInfo stays as passed.
        /// </summary>
        public void Gwy_GetBlockInfo(int pProjectId, int BlockIndex, ref CommonConstants.GwyBlockInfo objblockInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_GetBlockInfo(BlockIndex, ref objblockInfo);
            }
        }

        /// <summary>
        /// Writes objblockInfo into the block at BlockIndex.
        /// </summary>
        public void Gwy_SetBlockInfo(int pProjectId, int BlockIndex, CommonConstants.GwyBlockInfo objblockInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_SetBlockInfo(BlockIndex, objblockInfo);
            }
        }

        /// <summary>
        /// Returns the project's gateway block list as given.
        /// </summary>
        public List<CommonConstants.GwyBlockInfo> Gwy_GetBlockList(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return (((ProjectPrizm3)_appProjects[index])).Gwy_GetBlockList();
        }

        /// <summary>
        /// Returns the project's control word list as given.
        /// </summary>
        public List<CommonConstants.GwyContolWordInfo> Gwy_GetCwList(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return (((ProjectPrizm3)_appProjects[index])).Gwy_GetCwList();
        }

        /// <summary>
        /// Reads control word Index into objCwInfo through ref.
        /// </summary>
        public void Gwy_GetCwInfo(int pProjectId, int Index,ref CommonConstants.GwyContolWordInfo objCwInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_GetCwInfo(Index, ref objCwInfo);
            }
        }

        /// <summary>
        /// Writes objCwInfo into control word Index.
        /// </summary>
        public void Gwy_SetCwInfo(int pProjectId, int Index, CommonConstants.GwyContolWordInfo objCwInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_SetCwInfo(Index, objCwInfo);
            }
        }

        /// <summary>
        /// Passes taskID to the project's global task ID update.
        /// </summary>
        public void Gwy_UpdateGlobalTaskIDList(int pProjectId, int taskID)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_UpdateGlobalTaskIDList(taskID);
            }
        }

        /// <summary>
        /// tagIdList goes to the project by reference along with the clear request, so it may come
        /// back changed.
        /// </summary>
        public void Gwy_ClearGlobalTaskList(int pProjectId, ref ArrayList tagIdList)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_ClearGlobalTaskList(ref tagIdList);
            }
        }

        /// <summary>
        /// Passes taskID to the project's power-on task ID update.
        /// </summary>
        public void Gwy_UpdatePowerOnTaskIDList(int pProjectId, int taskID)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_UpdatePowerOnTaskIDList(taskID);
            }
        }

        /// <summary>
        /// Same ref-list pattern as Gwy_ClearGlobalTaskList, applied to the power-on task list.
        /// </summary>
        public void Gwy_ClearPowerOnTaskList(int pProjectId, ref ArrayList tagIdList)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Gwy_ClearPowerOnTaskList(ref tagIdList);
            }
        }

        /// <summary>
        /// Returns the project's error bit information as given.
        /// </summary>
        public CommonConstants.GwyErrorBitInfo Gwy_GetErrorBitInfo(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return (((ProjectPrizm3)_appProjects[index])).Gwy_GetErrorBitInfo();
        }

        /// <summary>
        /// Stores objbitInfo in the project as its error bit information.
        /// </summary>
        public void Gwy_SetErrorBitInfo(int pProjectId, CommonConstants.GwyErrorBitInfo objbitInfo)
        {
            int index = GetProjectIndex(pProjectId);
            (((ProjectPrizm3)_appProjects[index])).Gwy_SetErrorBitInfo(objbitInfo);
        }

        /// <summary>
        /// Moves node data from OldNodeAdd to NewNodeAdd on the given Port.
        /// </summary>
        public void Gwy_UpdateNodeAddress(int pProjectId, int OldNodeAdd, int NewNodeAdd, int Port)
        {
            int index = GetProjectIndex(pProjectId);
             (((ProjectPrizm3)_appProjects[index])).Gwy_UpdateNodeAddress(OldNodeAdd,NewNodeAdd,Port);
        }

        /// <summary>
        /// Asks the project to build its gateway download information.
        /// </summary>
        public void Gwy_CreateDnld_Info(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            (((ProjectPrizm3)_appProjects[index])).Gwy_CreateDnld_Info();
        }

        /// <summary>
        /// Passes all seven node values to the project in the same order.
        /// </summary>
        public void Gwy_AddNode(int pProjectId, int ProductID, int Port, int Plc_code, int Model, int nodeAddress, string strPortName, string strNodeName)
        {
            int index = GetProjectIndex(pProjectId);
            (((ProjectPrizm3)_appProjects[index])).Gwy_AddNode(ProductID,Port,Plc_code,Model,nodeAddress,strPortName,strNodeName);
        }

        /// <summary>
        /// The same list entry is read twice: once cast to Project for its ProjectPath, and once
        /// cast to ProjectPrizm3 to run the image removal on that path.
        /// </summary>
        public void RemoveUnusedImages(int pProjectID)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
            {
                ((ProjectPrizm3)_appProjects[index]).RemoveUnusedImagesFromProject(((Project)_appProjects[index]).ProjectPath);
            }
        }


        /// <summary>
        /// Fills objLadderInfo by reference with the hardware interrupt channels the project
        /// reports as used on ScreenNumber.
        /// </summary>
        public void GetHWIntr_UsedChannelList(int pProjectId, int ScreenNumber, ref ArrayList objLadderInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).GetHWIntr_UsedChannelList(ScreenNumber,ref objLadderInfo);
            }
        }

        /// <summary>
        /// Asks the project to update address information for its block copy instructions.
        /// </summary>
        public void Update_AddressInfo_BlockCopy_Instruction(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Update_AddressInfo_BlockCopy_Instruction();
            }
        }

        /// <summary>
        /// Asks the project to set tag IDs from direct addresses.
        /// </summary>
        public void SetTagID_FromDirectAddress(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).SetTagID_FromDirectAddress();
            }
        }

        /// <summary>
        /// Returns the project's recipe configuration as given.
        /// </summary>
        public CommonConstants.RecipeConfigInfo Get_RecipeConfigInfo(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return (((ProjectPrizm3)_appProjects[index])).Get_RecipeConfigInfo();
        }

        /// <summary>
        /// Stores objConfigInfo as the recipe configuration, or does nothing for an unknown ID.
        /// </summary>
        public void Set_RecipeConfigInfo(int pProjectId,CommonConstants.RecipeConfigInfo objConfigInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Set_RecipeConfigInfo(objConfigInfo);
            }
        }

        /// <summary>
        /// Returns the project's totalizer list as given.
        /// </summary>
        public List<CommonConstants.TotalizerInfo> Get_Totalizer_Info(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            return(((ProjectPrizm3)_appProjects[index])).Get_Totalizer_Info();
        }

        /// <summary>
        /// Stores the totalizer list in the project.
        /// </summary>
        public void Set_Totalizer_Info(int pProjectId, List<CommonConstants.TotalizerInfo> objInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Set_Totalizer_Info(objInfo);
            }
        }

        /// <summary>
        /// Passes the caller's variable list to the project to build its retain variable list.
        /// </summary>
        public void Create_RetainVarList(int pProjectId, List<CommonConstants.Retain_VMDBInfo> objList_VarInfo)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Create_RetainVarList(objList_VarInfo);
            }   
        }

        /// <summary>
        /// The three ref counts are written by the project, one per com port. For an unknown ID
        /// they keep their incoming values.
        /// </summary>
        public void Get_RecipeTask_MaxLimit(int pProjectId, ref int Com1, ref int Com2, ref int Com3)
        {
            int index = GetProjectIndex(pProjectId);
            if (index != -1)
            {
                (((ProjectPrizm3)_appProjects[index])).Get_RecipeTask_MaxLimit(ref Com1, ref Com2, ref Com3);
            }
        }

        /// <summary>
        /// Returns the project's task count for ComPort.
        /// </summary>
        public int GetPortTaskCount(int pProjectId,byte ComPort)
        {
            int index = GetProjectIndex(pProjectId);
            return(((ProjectPrizm3)_appProjects[index])).GetPortTaskCount(ComPort);
        }

        /// <summary>
        /// Asks the project to set its special Modbus node PLC data.
        /// </summary>
        public void SetModbus_NodeSpecial_PLCData(int pProjectId)
        {
            int index = GetProjectIndex(pProjectId);
            
                (((ProjectPrizm3)_appProjects[index])).SetModbus_NodeSpecial_PLCData();
        }

        /// <summary>
        /// Renames tag strOldName to strNewName in the project's group information.
        /// </summary>
        public void UpdateTagName_GroupInfo(int pProjectID, string strOldName, string strNewName)
        {
            int index = GetProjectIndex(pProjectID);
            if (index != -1)
                ((ProjectPrizm3)_appProjects[index]).UpdateTagName_GroupInfo(strOldName, strNewName);
        }

        /// <summary>
        /// Works on the first entry of _appProjects only, whatever project is current. The return
        /// value is 0 in every path shown.
        /// </summary>
        public int ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // The value tested against -1 is that entry's ProjectID, not a result of
            // GetProjectIndex.
            int index = ((Project)_appProjects[0]).ProjectID;
            if (index != -1)
                ((ProjectPrizm3)_appProjects[0]).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
            return 0;
        }

        #endregion
    }
}
