/*
 * Acts as the facade between callers and the open projects held in the _appProjects list, locating
 * each project by ID and forwarding the request to it. Calls pass a project ID to GetProjectIndex,
 * which yields -1 when no open project has that ID. On a match the entry is cast to Project or
 * ProjectPrizm3 and the call is delegated; on -1 the method returns an empty list, empty string,
 * false, zero or -1 instead. OnProjectOpen and OnProjectNew insert the new project at index 0 and
 * subscribe Application's handlers to its events before it reads or builds content.
 * setScreenSaver, SetFloatFormat and GetTagInformation_download act on index 0 directly, so they
 * depend on that insertion order. AddNewProjectInRecentList maintains two tables in the shared
 * CommonConstants.dsRecentProjectsData data set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Linq;


using System.Runtime.InteropServices;
using System.Data;

namespace ClassList
{
    //* ****************************************************************************
    //**
    //Description: Defines the Application which is a class
    //
    //Details     : This class contains the Application class. This is the
    //              root of the  tree in the object model tree.
    //*****************************************************************************


    public partial class Application
    {

        #region Internal Methods
        /// <summary>
        /// Forwards an imported screen's template update to the import project with
        /// ImportProjectID. Does nothing when that project is not open.
        /// </summary>
        public void updateTemplateScreenInfoImportScreen(Screen OldScreen, ushort ScreenNumber, string screenName, Int32 ImportProjectID)
        {
            // The -1 check must stay ahead of the cast and indexing, because indexing the
            // ArrayList with -1 would throw.
            Int32 liAppIndex = GetProjectIndex(ImportProjectID);
            if (liAppIndex != -1)
            {
                ((ProjectPrizm3)(_appProjects[liAppIndex])).updateTemplateScreenInfoImportScreen(OldScreen, ScreenNumber, screenName);
            }

        }

        /// <summary>
        /// Forwards removal of a template screen reference to the import project with
        /// ImportProjectID. Silently does nothing when that project is not open.
        /// </summary>
        public void RemoveRefrenceofTemplateScreenFromImportScreenList(Screen objScreenInfo, Int32 ImportProjectID)
        {
            Int32 liAppIndex = GetProjectIndex(ImportProjectID);
            if (liAppIndex != -1)
            {
                ((ProjectPrizm3)(_appProjects[liAppIndex])).RemoveRefrenceofTemplateScreenFromImportScreenList(objScreenInfo);
            }
        }


        /// <summary>
        /// Returns false both when the project is not open and when the name is absent, so a false
        /// result does not show whether the project exists.
        /// </summary>
        public bool IsScreenNamePresent(int piProjectId, string pstrScreenName)
        {
            Int32 liAppIndex = GetProjectIndex(piProjectId);
            if (liAppIndex != -1)
                return ((ProjectPrizm3)(_appProjects[liAppIndex])).IsScreenNamePresent(pstrScreenName);
            else
                return false;

        }

        /// <summary>
        /// Like IsScreenNamePresent, but matches on screen number; an unknown project also gives
        /// false.
        /// </summary>
        public bool IsScreenNumberPresent(int piProjectId, int pintScreenNumber)
        {

            Int32 liAppIndex = GetProjectIndex(piProjectId);
            if (liAppIndex != -1)
                return ((ProjectPrizm3)(_appProjects[liAppIndex])).IsScreenNumberPresent(pintScreenNumber);
            else
                return false;

        }
        #endregion
        #region Events

        /* This is called on Open.
         * pstrFileName: project complete file name and path.
         * blUpload: identifies whether the file is opened from an upload.*/
        public Int32 OnProjectOpen(string pstrFileName, bool blUpload)
        {
            // Zero means success; a nonzero value from Read or UploadFileOpen is returned
            // unchanged to the caller.
            int liError = 0;

            // The project object is created empty and only filled by the read call below, after
            // its events are wired.
            ProjectPrizm3 ProjectPrizm3 = new ProjectPrizm3();

            // Inserting at position 0 makes the newest project the first entry; the property
            // settings below, the rollback on error, and members such as setScreenSaver that
            // address index 0 all rely on this.
            _appProjects.Insert(0, ProjectPrizm3); //Project

            ((Project)_appProjects[0]).Projecttype = ProjectType.Prizm3;

            ((Project)_appProjects[0]).ProjectPath = pstrFileName;


            // Date and time are taken only when the file exists. The time is built from hours,
            // minutes and seconds without zero padding, so a write time of 09:05:03 becomes
            // "9:5:3".
            if (System.IO.File.Exists(pstrFileName))
            {
                ((Project)_appProjects[0]).DateLastEdited = System.IO.File.GetLastWriteTime(pstrFileName).ToShortDateString();
                ((Project)_appProjects[0]).TimeLastEdited = System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Hours + ":"
                     + System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Minutes + ":"
                     + System.IO.File.GetLastWriteTime(pstrFileName).TimeOfDay.Seconds;
            }

            // Handlers are subscribed before Read or UploadFileOpen runs, so progress and status
            // events raised while reading reach Application. OnProjectNew subscribes the same set
            // of handlers.
            ProjectPrizm3._projectprizm3DownloadPercentage += new ProjectPrizm3.DownloadPercentage(GetPercentage);
            ProjectPrizm3._projectprizm3DownloadStatus += new ProjectPrizm3.DownloadStatus(serial__deviceDownloadStatus);
            ProjectPrizm3._projectprizm3DownloadStatusForQT += new ProjectPrizm3.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);
            ProjectPrizm3._projectprizm3ImportProgressValue += new ProjectPrizm3.ImportProgressValue(ProjectPrizm3__projectprizm3ImportProgressValue);
            ProjectPrizm3._projectPrizm3ExportProgressValue += new ProjectPrizm3.ExportProgressValue(ProjectPrizm3__projectPrizm3ExportProgressValue);
            ProjectPrizm3._exportObjectProgressBar += new ProjectPrizm3.ExportObjectProgressBar(ProjectPrizm3__exportObjectProgressBar);

            // These subscriptions route tag and node requests raised during import back to
            // Application's handlers.
            ProjectPrizm3._evntAddTagInStratonVMDB += new ProjectPrizm3.AddTagInStratonVMDB(ProjectPrizm3__evntAddTagInStratonVMDB);
            ProjectPrizm3._evntAddNodeStatusTagOnImport += new ProjectPrizm3.AddNodeStatusTagOnImport(ProjectPrizm3__evntAddNodeStatusTagOnImport);
            ProjectPrizm3._importSlaveTagAtCom1Com2 += new ProjectPrizm3.ImportSlaveTagAtCom1Com2(ProjectPrizm3__importSlaveTagAtCom1Com2);
            ProjectPrizm3._importSlaveTagAtEthernet += new ProjectPrizm3.ImportSlaveTagAtEthernet(ProjectPrizm3__importSlaveTagAtEthernet);

            ProjectPrizm3._importModbusSlaveTagAtCom1Com2 += new ProjectPrizm3.ImportModbusSlaveTagAtCom1Com2(ProjectPrizm3__importModbusSlaveTagAtCom1Com2);
            ProjectPrizm3._importModbusSlaveTagAtEthernet += new ProjectPrizm3.ImportModbusSlaveTagAtEthernet(ProjectPrizm3__importModbusSlaveTagAtEthernet);
            ProjectPrizm3._importNodeSelection += new ProjectPrizm3.ImportNodeSelection(ProjectPrizm3__importNodeSelection);

            ProjectPrizm3._ShowImportTags += new ProjectPrizm3.ShowImportTags(ProjectPrizm3__ShowImportTags);
            ProjectPrizm3._ShowDeletedTags += new ProjectPrizm3.ShowDeletedTags(ProjectPrizm3__ShowDeletedTags);

            // A normal open reads the file with Read; an upload opens it with UploadFileOpen. Both
            // return 0 on success.
            if (!blUpload)
                liError = ProjectPrizm3.Read(pstrFileName);
            else
                liError = ProjectPrizm3.UploadFileOpen(pstrFileName);


            // On failure the half-built project is rolled back: its tag selection info is removed,
            // the entry inserted at index 0 is dropped, and its tag information is cleared. A
            // later GetProjectIndex call therefore cannot find it.
            if (liError != 0)
            {
                ((ProjectPrizm3)(_appProjects[0])).RemoveTagSelectionInfoObject();
                _appProjects.RemoveAt(0);
                // The tag information of the project that failed to open is dropped with it.
                ProjectTagInformation.RemoveProject(ProjectPrizm3.ProjectID);
                // Clears the local reference only; the subscribed handlers stay attached to the
                // discarded object.
                ProjectPrizm3 = null;
            }
            // The caller gets 0 when the project is now open at index 0, otherwise the reader's
            // error code.
            return liError;
        }

        /// <summary>
        /// Relays the project's tag-creation request to AddTagInStratonVMDBHandler with the same
        /// arguments and returns that handler's result.
        /// </summary>
        private bool ProjectPrizm3__evntAddTagInStratonVMDB(String pstrPrefix, byte btStratonBlockType, String InitialValue, String GroupName, CommonConstants.Prizm3TagStructure pobjTagdata)
        {
            return AddTagInStratonVMDBHandler.Invoke(pstrPrefix, btStratonBlockType, InitialValue,GroupName,pobjTagdata);
        }

        #endregion

        #region Public Methods to Copy Screen
        /// <summary>
        /// Returns an empty list, not null, when the project is not open, so callers can iterate
        /// the result without a check.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetScreenInformation(int pProjectID)
        {
            Int32 ProjectIndex;
            List<CommonConstants.ScreenInfo> pScreenInfoList = new List<CommonConstants.ScreenInfo>();

            ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                pScreenInfoList = ((Project)_appProjects[ProjectIndex]).GetScreenInformation();

            return pScreenInfoList;
        }

        /// <summary>
        /// When the project is not open, a default-constructed ScreenInfo comes back, not an error.
        /// </summary>
        public CommonConstants.ScreenInfo GetScreenInformation(int pProjectID, int piScreenNo)
        {
            Int32 ProjectIndex;
            CommonConstants.ScreenInfo pScreenInfoList;
            pScreenInfoList = new CommonConstants.ScreenInfo();
            ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                pScreenInfoList = ((Project)_appProjects[ProjectIndex]).GetScreenInformation(piScreenNo);

            return pScreenInfoList;
        }

        /// <summary>
        /// Returns the Screen objects for the requested numbers; the list is empty when the project
        /// is not open.
        /// </summary>
        public List<Screen> GetSelectedScreensInformation(int pProjectID, List<int> pScreenNumberList)
        {
            Int32 ProjectIndex;
            List<Screen> pScreenInfoList = new List<Screen>();

            ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                pScreenInfoList = ((Project)_appProjects[ProjectIndex]).GetSelectedScreensInformation(pScreenNumberList);

            return pScreenInfoList;
        }

        /// <summary>
        /// Copies screens into the target project, then remaps every tag those screens use onto
        /// tags of the target. A tag matches by its node's PLC code and model and by tag address. A
        /// matching address reuses the target's tag ID; otherwise the tag is added as undefined.
        /// Task tag IDs are copied last by CopyScreenTaskTagID.
        /// </summary>
        public void CopyScreenAcrossProjects(int pSourceProjectID, int pTargetProjectID, List<Screen> pScreenList, List<Screen> pExistingScreenList)
        {
            int SourceProjectIndex, TargetProjectIndex;
            ArrayList TagIDList = new ArrayList();
            List<CommonConstants.Prizm3TagStructure> TagInfoList = new List<CommonConstants.Prizm3TagStructure>();
            CommonConstants.NodeInfo pNodeInfo = new CommonConstants.NodeInfo();
            Int32 liNewTagID;
            int liNodeID;


            // The target copies the screens first, so the loop below reads tag IDs from the
            // target's copies, which still hold the source project's IDs.
            TargetProjectIndex = GetProjectIndex(pTargetProjectID);
            if (TargetProjectIndex != -1)
                ((Project)_appProjects[TargetProjectIndex]).CopyScreenAcrossProjects(pScreenList, pExistingScreenList);

            // Tag and node details are looked up in the source project, because the IDs collected
            // from the copied screens belong to it.
            SourceProjectIndex = GetProjectIndex(pSourceProjectID);

            // The outer loop runs once per copied screen, and the tag remapping below is applied
            // to that screen number.
            for (int i = 0; i < pScreenList.Count; i++)
            {
                // Collects the tag IDs referenced by this copied screen in the target.
                TagIDList = ((Project)_appProjects[TargetProjectIndex]).GetTagIDList((int)pScreenList[i].ScreenNumber);
                if (SourceProjectIndex != -1)
                    TagInfoList = ((Project)_appProjects[SourceProjectIndex]).GetTagInformation(TagIDList);

                // Each tag is resolved separately, and a message box is shown per tag, so a screen
                // with many tags produces many dialogs.
                for (int Tag_Index = 0; Tag_Index < TagInfoList.Count; Tag_Index++)
                {
                    liNodeID = TagInfoList[Tag_Index]._NodeID;
                    // The tag's source node supplies the PLC code and model used to find a
                    // matching node in the target.
                    pNodeInfo = ((Project)_appProjects[SourceProjectIndex]).GetNodeInformation(liNodeID);
                    CommonConstants.Prizm3TagStructure TagInfoListTemp = new CommonConstants.Prizm3TagStructure();
                    TagInfoListTemp = TagInfoList[Tag_Index];
                    // A bit tag whose address has no "_" yet is given "_" plus the string from
                    // GetBitNumberStringValues for its bit number. Its name is then looked up
                    // again under that extended address in the source project.
                    if (TagInfoList[Tag_Index]._BitNumber > 0 && TagInfoList[Tag_Index]._TagAddress.Contains("_") == false)
                    {
                        TagInfoListTemp = TagInfoList[Tag_Index];
                        TagInfoListTemp._TagAddress = TagInfoList[Tag_Index]._TagAddress + "_" + GetBitNumberStringValues(Convert.ToInt32(TagInfoList[Tag_Index]._BitNumber));
                        TagInfoListTemp._TagName = GetTagName(TagInfoListTemp._TagAddress, pSourceProjectID);
                    }
                    // Nodes match only on PLC code and model, not on name; the source node's name
                    // is copied onto the tag.
                    if (((Project)_appProjects[TargetProjectIndex]).IsNodePresent(pNodeInfo._btPLCCode, pNodeInfo._btPLCModel))
                    {

                        TagInfoListTemp._NodeName = pNodeInfo._strName;

                        // When the target already has this address, its existing tag ID is reused.
                        // Otherwise the tag is added as undefined and gets a fresh ID. Either way,
                        // AssignNewTagID then replaces the old ID with the new one in this screen.
                        if (((Project)_appProjects[TargetProjectIndex]).IsTagAddressPresent(TagInfoListTemp._TagAddress, TagInfoListTemp))
                        {
                            MessageBox.Show(TagInfoListTemp._TagAddress + " tag address is already present in new project.");

                            // Reuses the ID of the tag the target already has at this address.
                            liNewTagID = ((Project)_appProjects[TargetProjectIndex]).GetTagID(TagInfoListTemp._TagAddress);
                        }
                        else
                        {
                            MessageBox.Show(TagInfoListTemp._TagAddress + " not present in new project. It will be added as undefined tag.");

                            // Adds the tag as undefined in the target and takes the ID it assigns.
                            liNewTagID = ((Project)_appProjects[TargetProjectIndex]).AddUndefinedTags(TagInfoListTemp)._TagTagID;
                        }


                        ((Project)_appProjects[TargetProjectIndex]).AssignNewTagID(TagInfoListTemp._TagTagID, liNewTagID, pScreenList[i].ScreenNumber);

                     }
                    else
                    {
                        // When no node matches, AssignNewTagID is not called for this tag, so the
                        // copied screen keeps the source tag ID.
                        MessageBox.Show("No matching PLC. Add PLC and add tag.");
                    }


                }
            }

            //For Copy ScreenTopLayerTagID
            CopyScreenTaskTagID(pSourceProjectID, pTargetProjectID, pScreenList, pExistingScreenList);
        }

        /// <summary>
        /// The project fills pExistingScreenList by reference with the screens it already holds.
        /// When the project is not open, the list is left as passed and false is returned.
        /// </summary>
        public bool IsScreenAlreadyPresent(int pProjectID, List<Screen> pScreenList, ref List<Screen> pExistingScreenList)
        {
            bool blIsScreenAlreadyPresent = false;

            int liProjectIndex = GetProjectIndex(pProjectID);

            if (liProjectIndex != -1)
                blIsScreenAlreadyPresent = ((Project)_appProjects[liProjectIndex]).IsScreenAlreadyPresent(pScreenList, ref pExistingScreenList);

            return blIsScreenAlreadyPresent;
        }
        #endregion


        #region Compile Methods

        /// <summary>
        /// This method compiles the Application tasks.
        /// This compiles Tasks in the following manner : Read Tasks, Write Tasks and Data entry tasks.
        /// Application tasks can be read tasks, write tasks and data entry tasks are defined in the application.
        /// </summary>
        /// <param name="pProjectID">Selected project</param>

         public ArrayList Compile(int pProjectID)
        {

            // Collects the project's compile errors; the task errors are appended to this same
            // list.
            ArrayList taskErrorList = new ArrayList();
            ArrayList FtpFiletaskErrorList = new ArrayList();
             //Compile Macros in a particular project
            int ProjectIndex = GetProjectIndex(pProjectID);

            // Project-level compile errors come first in the returned list.
            if (ProjectIndex != -1)
                taskErrorList = ((Project)_appProjects[ProjectIndex]).Compile();

            if (ProjectIndex != -1)
            {
                // TaskCompile finds the project again by ID; its errors are appended in order
                // after the project errors.
                FtpFiletaskErrorList = TaskCompile(pProjectID);
                for (int j = 0; j < FtpFiletaskErrorList.Count; j++)
                {
                    taskErrorList.Add(FtpFiletaskErrorList[j]);
                }
            }

            return taskErrorList;
        }



        /// <summary>
        /// Compiles only the project's tasks through ProjectPrizm3. The result is an empty list
        /// when the project is not open.
        /// </summary>
        public ArrayList TaskCompile(int pProjectID)
        {

            ArrayList TaskErrorList = new ArrayList();
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                TaskErrorList = ((ProjectPrizm3)_appProjects[ProjectIndex]).TaskCompile();

            return TaskErrorList;
        }
        #endregion

        /// <summary>
        /// Passes the error's source ID and screen number to the project, which picks the form that
        /// shows the faulty object.
        /// </summary>
        public void SelectErrorObject(int pProjectID, uint pErrorSourceID, int pScreenNumber)
        {
            //The same error dialoag is applicable for both screen builder and Ladder . 
            //Depending on the type of error, screenBuilder or ladder form is activated.

            int projectIndex = GetProjectIndex(pProjectID);

            if (projectIndex != -1)
                ((Project)_appProjects[projectIndex]).SelectErrorObject(pErrorSourceID, pScreenNumber);
        }

        //Property:noOfShapesInScreen
        public int noOfShapesInScreen(int pProjectID, int pScreenNumber)
        {
            // Zero is returned both for an empty screen and for a project that is not open.
            int noOfShapesInScreen = 0;
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                noOfShapesInScreen = ((Project)_appProjects[ProjectIndex]).noOfShapesInScreen(pScreenNumber);

            return noOfShapesInScreen;
        }

        // This call is used to get the Node names from the nodelist
        // INPUT  : None
        // OUTPUT : array list of node names from the node list.
        // NOTE   : This function gets called when project list tree is opened.

        public ArrayList GetNodeNames(int pProjectID)
        {
            // Returns an empty list when the project is not open.
            ArrayList NodeNames = new ArrayList();
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                NodeNames = ((Project)_appProjects[ProjectIndex]).GetNodeNames();
            return NodeNames;
        }

        /// <summary>
        /// Takes a position in _appProjects, not a project ID, and has no -1 check. The caller must
        /// pass a valid index, or the ArrayList throws ArgumentOutOfRangeException.
        /// </summary>
        public ArrayList GetNodeBlockList(Int32 pIndex)
        {
            return ((Project)_appProjects[pIndex]).GetNodeBlockList();
        }

        #region Save methods
        /// <summary>
        /// Saves the project through WriteXML. Returns -1 when the project is not open, otherwise
        /// WriteXML's result.
        /// </summary>
        public Int32 OnProjectSave(string pstrFileName, Int32 pProjectID, bool pResetDirtyFlag)
        {

            // Stays -1 when no open project has the ID.
            Int32 liError = -1;
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
            {
                // The project is cast to ProjectPrizm3 because WriteXML is called on that type.
                liError = ((ProjectPrizm3)_appProjects[ProjectIndex]).WriteXML(pstrFileName);

                // The dirty flag is reset whenever the caller asks, whatever code WriteXML
                // returned.
                if (pResetDirtyFlag)
                    ((Project)_appProjects[ProjectIndex]).ResetDirtyFlag();
            }

            return liError;
        }
        #endregion Save methods

         /// <summary>
         /// Marks one screen of the project as modified; does nothing when the project is not open.
         /// </summary>
         public void SetScreenDirtyFlag(int pProjectID, Int32    scrNumber)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
            {
                ((ProjectPrizm3)_appProjects[ProjectIndex]).SetScreenDirtyFlag(scrNumber);
            }
        }

         /// <summary>
         /// Re-reads one screen of the project; does nothing when the project is not open.
         /// </summary>
         public void ReReadScreen(int pProjectID, Int32 scrNumber)
         {
             Int32 ProjectIndex = GetProjectIndex(pProjectID);

             // The screen is re-read only when CommonConstants.ProjectReadVersion is at least 69;
             // below that, the call has no effect.
             if (ProjectIndex != -1 && CommonConstants.ProjectReadVersion >= 69)//Add V 2.21, to avoid inappropriate comparison
             {
                 ((ProjectPrizm3)_appProjects[ProjectIndex]).ReReadScreen(scrNumber);
             }
         }





        #region Download methods

        /// <summary>
        /// Adds a downloaded tag to the project, passing the product ID that GetProductID returns
        /// for the same project ID.
        /// </summary>
        public void AddTag_Download(Int32 pProjectID, CommonConstants.Prizm3TagStructure pTagStructure, CommonConstants.Prizm3BlockStructure pBlockStructure, Boolean pblUndefinedTag, Int32 piUndefinedTag)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((Project)_appProjects[ProjectIndex]).AddTag_Download(pTagStructure, pBlockStructure, GetProductID(pProjectID), pblUndefinedTag, piUndefinedTag);

        }


        /// <summary>
        /// Like OnProjectSave, but writes through Project.Write instead of WriteXML. It also
        /// returns -1 for an unknown project and resets the dirty flag whenever asked.
        /// </summary>
        public Int32 OnProjectSave_Download(string pstrFileName, Int32 pProjectID, bool pResetDirtyFlag)
        {
            Int32 liError = -1;
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
            {
                liError = ((Project)_appProjects[ProjectIndex]).Write(pstrFileName);

                if (pResetDirtyFlag)
                    ((Project)_appProjects[ProjectIndex]).ResetDirtyFlag();
            }

            return liError;
        }

        /// <summary>
        /// Returns the project's download tag information for one node, or an empty list when the
        /// project is not open.
        /// </summary>
        public ArrayList GetTagInformation_Download(int pProjectID, Int32 piNodeID)
        {
            Int32 ProjectIndex;
            ArrayList Tag_Info = new ArrayList();


            ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                Tag_Info = ((Project)_appProjects[ProjectIndex]).GetTagInformation_Download(piNodeID);

            return Tag_Info;
        }

        /// <summary>
        /// Clears the project's block list and tag names; does nothing when the project is not
        /// open.
        /// </summary>
        public void ClearBlocklistAndTagNames(Int32 pProjectID)
        {
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((Project)_appProjects[ProjectIndex]).ClearBlocklistAndTagNames();
        }
        /// <summary>
        /// Returns an empty string when the project is not open; otherwise whatever ProjectPrizm3
        /// returns for the node ID.
        /// </summary>
        public string GetNodeNameFromNodeID(Int32 pProjectID,int pNodeid)
        {
            Int32 ProjectIndex;

            String pstrNodeName = "";


            ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                pstrNodeName = ((ProjectPrizm3)_appProjects[ProjectIndex]).GetNodeNameFromNodeID(pNodeid);            

            return pstrNodeName;
        }

        /// <summary>
        /// Reads from the project at index 0, which is the most recently opened or created one,
        /// whatever its ID.
        /// </summary>
        public ArrayList GetTagInformation_download()
        {
            return ((Project)_appProjects[0]).GetTagInfo_download();

        }
        #endregion Download methods

        #region Create Methods

        /// <summary>
        /// This method creates a new Project.
        /// The first step is to create a project instance.
        /// if its a prizm3, create a project object of Xpath type.
        /// Download status event handler is initialized here.
        /// </summary>
        /// <param name="pProjectType">ProjectType - type of project</param>
        /// <param name="pProductID">product</param>
        /// <param name="pstrProjectPath">path for storing the project</param>
        /// <returns>0 -If there is no error
        ///         -1 If it is not a prizm3 project type</returns>
        ///         
        public Int32 OnProjectNew(ProjectType pProjectType, Int32 pProductID, string pstrProjectPath, bool blOrientation)
        {

            // Only ProjectType.Prizm3 is handled; any other type returns -1 and adds nothing to
            // _appProjects.
            if (pProjectType == ProjectType.Prizm3)   //Xpath
            {
                ProjectPrizm3 _ProjectPrizm3 = new ProjectPrizm3();

                // Non-PLC products get a default application task, except IDs 2001 to 2003 and
                // products accepted by IsProductGWY_K22.
                if (!CommonConstants.IsProductPLC(pProductID))
                {
                    if (pProductID == 2001 || pProductID == 2002 || pProductID == 2003)
                    {
                        //No Default Task for these products
                    }
                    else if (CommonConstants.IsProductGWY_K22(pProductID))
                    {
                        //No Default Task for GWY-K22 PE
                    }
                    else
                        _ProjectPrizm3.CreateDefaultAppTaskForNewProject();
                }

                // When _isProductVertical is set, the caller's orientation flag is used. Otherwise
                // SetVerticalByte derives it from the product ID.
                if (CommonConstants._isProductVertical)
                {
                    _ProjectPrizm3.Orientation = blOrientation;
                }
                else
                    _ProjectPrizm3.Orientation = SetVerticalByte(pProductID);

                // Applies whichever orientation was chosen above to the project.
                _ProjectPrizm3.SetOrientation(_ProjectPrizm3.Orientation);
                // The global key task test uses the model-series ID from GetModelSeriesProductId.
                // The call inside still receives the original pProductID.
                int liProductId = CommonConstants.GetModelSeriesProductId(pProductID);

                if (liProductId == 501 || liProductId == 502 || liProductId == 503 || liProductId == 505 ||
                   liProductId == 507 || liProductId == 509 || liProductId == 500 || liProductId == 508 || liProductId == 721 ||
                    liProductId == 526 || liProductId == 3503 || liProductId == 3801 || liProductId == 3504 ||
                    liProductId == 5706 || liProductId == 5707 || liProductId == 5708 || liProductId == 5709 || liProductId == 5713 ||
                    liProductId == 5712 || liProductId == 5710 || liProductId == 5711 || CommonConstants.IsProductFlexiPanels(liProductId))
                {

                    // Creates the default global key task for the product IDs listed above and for
                    // those IsProductFlexiPanels accepts.
                    _ProjectPrizm3.CreateDefaultGlobalKeyTaskForNewProject(pProductID);
                }



                // The same handlers as in OnProjectOpen are attached, so new and opened projects
                // report progress and import requests the same way.
                _ProjectPrizm3._projectprizm3DownloadPercentage += new ProjectPrizm3.DownloadPercentage(GetPercentage);
                _ProjectPrizm3._projectprizm3DownloadStatus += new ProjectPrizm3.DownloadStatus(serial__deviceDownloadStatus);
                _ProjectPrizm3._projectprizm3DownloadStatusForQT += new ProjectPrizm3.DownloadStatusForQT(StatusMsgQT__deviceDownloadStatusForQT);
                _ProjectPrizm3._projectprizm3ImportProgressValue += new ProjectPrizm3.ImportProgressValue(ProjectPrizm3__projectprizm3ImportProgressValue);
                _ProjectPrizm3._projectPrizm3ExportProgressValue += new ProjectPrizm3.ExportProgressValue(ProjectPrizm3__projectPrizm3ExportProgressValue);
                _ProjectPrizm3._exportObjectProgressBar += new ProjectPrizm3.ExportObjectProgressBar(ProjectPrizm3__exportObjectProgressBar);

                _ProjectPrizm3._evntAddTagInStratonVMDB += new ProjectPrizm3.AddTagInStratonVMDB(ProjectPrizm3__evntAddTagInStratonVMDB);
                _ProjectPrizm3._evntAddNodeStatusTagOnImport += new ProjectPrizm3.AddNodeStatusTagOnImport(ProjectPrizm3__evntAddNodeStatusTagOnImport);
                _ProjectPrizm3._importSlaveTagAtCom1Com2 += new ProjectPrizm3.ImportSlaveTagAtCom1Com2(ProjectPrizm3__importSlaveTagAtCom1Com2);
                _ProjectPrizm3._importSlaveTagAtEthernet += new ProjectPrizm3.ImportSlaveTagAtEthernet(ProjectPrizm3__importSlaveTagAtEthernet);

                _ProjectPrizm3._importModbusSlaveTagAtCom1Com2 += new ProjectPrizm3.ImportModbusSlaveTagAtCom1Com2(ProjectPrizm3__importModbusSlaveTagAtCom1Com2);
                _ProjectPrizm3._importModbusSlaveTagAtEthernet += new ProjectPrizm3.ImportModbusSlaveTagAtEthernet(ProjectPrizm3__importModbusSlaveTagAtEthernet);
                _ProjectPrizm3._importNodeSelection += new ProjectPrizm3.ImportNodeSelection(ProjectPrizm3__importNodeSelection);

                _ProjectPrizm3._ShowImportTags += new ProjectPrizm3.ShowImportTags(ProjectPrizm3__ShowImportTags);
                _ProjectPrizm3._ShowDeletedTags += new ProjectPrizm3.ShowDeletedTags(ProjectPrizm3__ShowDeletedTags);


                // The project enters the list at index 0 only after its tasks, orientation and
                // handlers are set up. Type and path are assigned before NewProject runs.
                _appProjects.Insert(0, _ProjectPrizm3);  //Project
                ((Project)_appProjects[0]).Projecttype = ProjectType.Prizm3;

                ((Project)_appProjects[0]).ProjectPath = pstrProjectPath;

                //Xpath
                _ProjectPrizm3.NewProject((short)pProductID);

                // 0 signals that the new project now sits at index 0.
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// Yields true only for product ID 1256; every other ID gives false.
        /// </summary>
        private Boolean SetVerticalByte(Int32 ProductId)
        {
            Boolean lbVertical = false;

            if (ProductId == 1256)
                lbVertical = true;

            return lbVertical;
        }

        /// <summary>
        /// Returns false when the project is not open, the same value as a project whose
        /// Orientation is false.
        /// </summary>
        public Boolean GetOrientation(Int32 pProjectID)
        {

            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[ProjectIndex]).Orientation;
            else
                return false;

        }

        /// <summary>
        /// Returns false when the project is not open.
        /// </summary>
        public bool GetScreenSaverStatus(int pProjectID)
        {
            Int32 liAppIndex = GetProjectIndex(pProjectID);
            if (liAppIndex != -1)
                return ((ProjectPrizm3)_appProjects[liAppIndex]).EnableScreenSaver;
            else
                return false;

        }

        /// <summary>
        /// Returns 0 when the project is not open.
        /// </summary>
        public UInt16 GetScreenSaverTime(int pProjectID)
        {
            Int32 liAppIndex = GetProjectIndex(pProjectID);
            if (liAppIndex != -1)
                return ((ProjectPrizm3)_appProjects[liAppIndex]).ScreenSaverTime;
            else
                return 0;

        }
        #endregion Create Methods

        #region XML File Import Methods

        //Fix for Import. 05-Mar-07

        public void SetProjectInformation(Int32 piProjectID, String pTitle, String pAuthor, String pPassword,
             String pDateLastEdited, String pTimeLastEdited, String pDescription)
        {
            // Stores the given title, author, password, edit date, edit time and description on
            // the project. Does nothing when the project is not open.
            Int32 ProjectIndex = GetProjectIndex(piProjectID);
            if (ProjectIndex != -1)
            {
                ((Project)_appProjects[ProjectIndex]).SetProjectInformation(pTitle, pAuthor, pPassword, pDateLastEdited, pTimeLastEdited, pDescription);
            }
        }


        #endregion

        #region Interface to Download TagName
        public void SetDownLoadTagNameFlag(Boolean pDownLoadTagName)
        {
        }

        /// <summary>
        /// Returns the project's DownLoadTagName flag, or false when the project is not open.
        /// </summary>
        public Boolean GetDownLoadTagName(Int32 pProjectID)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                return ((ProjectPrizm3)_appProjects[ProjectIndex]).DownLoadTagName;

            else
                return false;
        }
        #endregion


        #region Get InterFace from Project Resource

        /// <summary>
        /// Returns an empty string when the project is not open.
        /// </summary>
        public string GetProjectTitle(int pProjectID)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).ProjectTitle;
            else
                return "";
        }

        /// <summary>
        /// Returns an empty string when the project is not open.
        /// </summary>
        public string GetProjectAuthor(int pProjectID)
        {

            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).ProjectAuthor;
            else
                return "";

        }

        /// <summary>
        /// Returns an empty string when the project is not open.
        /// </summary>
        public string GetProjectPassword(int pProjectID)
        {

            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).ProjectPassword;
            else
                return "";

        }

        /// <summary>
        /// Returns the stored date text, or an empty string when the project is not open.
        /// </summary>
        public string GetProjectDateLastEdited(int pProjectID)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).DateLastEdited;
            else
                return "";
        }

        /// <summary>
        /// Returns the stored time text, or an empty string when the project is not open.
        /// </summary>
        public string GetProjectTimeLastEdited(int pProjectID)
        {

            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).TimeLastEdited;
            else
                return "";

        }

        /// <summary>
        /// Returns an empty string when the project is not open.
        /// </summary>
        public string GetProjectDescription(int pProjectID)
        {
            Int32 ProjectIndex = GetProjectIndex(pProjectID);
            if (ProjectIndex != -1)
                return ((Project)_appProjects[ProjectIndex]).ProjectDescription;
            else
                return "";

        }
        #endregion

        /// <summary>
        /// Moves the project to the top of the "ProjectData" recent list and records it in
        /// "LastCloseProjectPath". Both tables live in the shared dsRecentProjectsData and are
        /// created on first use.
        /// </summary>
        public void AddNewProjectInRecentList(string pProjectName, string pProjectPath,string pstrProduct, Boolean pblCloseApplication)
        {
            DataRow tempDataRow;
            String strProjectPath = "";
            Int32 index = 0;
            Int32 totalRows = 0;
            Int32 projectAlreadyAdded = 0;

            // The first call creates the table with the columns Project, Path and Product in that
            // order, so ItemArray[1] below is the path.
            if (!CommonConstants.dsRecentProjectsData.Tables.Contains("ProjectData"))
            {
                DataTable locDataTable = new DataTable("ProjectData");

                locDataTable.Columns.Add("Project");
                locDataTable.Columns.Add("Path");
                locDataTable.Columns.Add("Product");

                CommonConstants.dsRecentProjectsData.Tables.Add(locDataTable);
            }

            totalRows = CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.Count;

            // Searches for an existing row whose path equals pProjectPath exactly. The loop stops
            // at the first match, leaving index on that row.
            while (index < totalRows)
            {
                if (pProjectPath.Equals(CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows[index].ItemArray[1].ToString()))
                {
                    strProjectPath = CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows[index].ItemArray[1].ToString();
                    if (string.Compare(pProjectPath, strProjectPath, true) == 0)
                    {
                        projectAlreadyAdded = 1;
                        break;
                    }
                }
                index++;
            }
            // A match is removed so it can be re-added at the top. For a new path, the last row is
            // dropped once the table holds 4 or more rows. Example: with 4 rows, a new path leaves
            // 3, and the insert below restores 4; a path already at row 2 moves to row 0 with the
            // count unchanged.
            if (projectAlreadyAdded == 1)
            {
                CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.RemoveAt(index);
            }
            else
            {
                if (CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.Count >= 4)
                    CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.RemoveAt(CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.Count - 1);
            }
            // The new or moved entry always goes in at row 0, so row order runs from most recent
            // to oldest.
            tempDataRow = CommonConstants.dsRecentProjectsData.Tables["ProjectData"].NewRow();
            tempDataRow["Project"] = pProjectName;
            tempDataRow["Path"] = pProjectPath;
            tempDataRow["Product"] = pstrProduct;            
            CommonConstants.dsRecentProjectsData.Tables["ProjectData"].Rows.InsertAt(tempDataRow, 0);

            Int32 index1 = 0;
            Int32 rowCount1 = 0;
            projectAlreadyAdded = 0;

            // The second table holds only Project and Path, with no Product column.
            if (!CommonConstants.dsRecentProjectsData.Tables.Contains("LastCloseProjectPath"))
            {
                DataTable locDataTable = new DataTable("LastCloseProjectPath");

                locDataTable.Columns.Add("Project");
                locDataTable.Columns.Add("Path");
                

                CommonConstants.dsRecentProjectsData.Tables.Add(locDataTable);
            }

             rowCount1 = CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].Rows.Count;

            // The loop body runs at most once and breaks at once, so any existing first row is
            // marked for removal.
            while (index1 < rowCount1)
            {
             
                strProjectPath = CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].Rows[index1].ItemArray[1].ToString();
                projectAlreadyAdded = 1;
                break;
                
            }
              // Removes the row at index1, which is 0 here whenever the table had any row.
              if (projectAlreadyAdded == 1)
              {
                  CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].Rows.RemoveAt(index1);
              }
            tempDataRow = CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].NewRow();
            tempDataRow["Project"] = pProjectName;
            tempDataRow["Path"] = pProjectPath;
            // DataRowCollection.InsertAt appends when the position exceeds the row count. Example:
            // with one row before the call, that row is removed, and the new row is appended as
            // the only one.
            CommonConstants.dsRecentProjectsData.Tables["LastCloseProjectPath"].Rows.InsertAt(tempDataRow, 1);
        }

        /// <summary>
        /// Acts on the project at index 0, not on a project ID, and only when the type given is
        /// ProjectType.Prizm3.
        /// </summary>
        public void setScreenSaver(bool pEnableScreenSaver, ushort pScreenSaverTime, ProjectType pProjectType)
        {
            if (pProjectType == ProjectType.Prizm3)
            {
                ((ProjectPrizm3)_appProjects[0]).EnableScreenSaver = pEnableScreenSaver;

                ((ProjectPrizm3)_appProjects[0]).ScreenSaverTime = pScreenSaverTime;
            }
        }

        /// <summary>
        /// The two word-order flags are always set as opposites: passing true sets
        /// HighWordLowWordFloatFormat true and LowWordHighWordFloatFormat false.
        /// </summary>
        public void SetFloatFormat(bool pHighWordLowWord, ProjectType pProjectType)
        {
            if (pProjectType == ProjectType.Prizm3)
            {
                ((ProjectPrizm3)_appProjects[0]).HighWordLowWordFloatFormat = pHighWordLowWord;
                ((ProjectPrizm3)_appProjects[0]).LowWordHighWordFloatFormat = !pHighWordLowWord;
            }
        }

        #region ScreenBuilder methods

        /// <summary>
        /// This method is called when a New screen is added.
        /// </summary>
        /// <param name="pProjectID">Selected project</param>
        /// <param name="pScreenInfo">Screen information of the new screen</param>
        public void AddNewScreen(int pProjectID, CommonConstants.ScreenInfo pScreenInfo)
        {
            // Adds the screen to the project; does nothing when the project is not open.
            Int32 ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((Project)_appProjects[ProjectIndex]).AddNewScreen(pScreenInfo);
        }

        /// <summary>
        /// This method is called when a new screen is added or property of a screen is changed.
        /// </summary>
        /// <param name="pProjectID">Selected project</param>
        /// <param name="pScreenInfo">Screen information of the new screen</param>
        /// <param name="pIndex">index in the arraylist</param>

        public void UpdateScreen(int pProjectID, CommonConstants.ScreenInfo pScreenInfo, int pIndex)
        {
            // pIndex is passed through unchanged as the screen's position in the project's list.
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((Project)_appProjects[ProjectIndex]).UpdateScreen(pScreenInfo, pIndex);
        }

        /// <summary>
        /// Replaces pOldScreenNumber with pNewScreenNumber in all of the project's data entry
        /// references.
        /// </summary>
        public void UpdateAllDataEntryScreenNumber(int pProjectID, UInt16 pOldScreenNumber, UInt16 pNewScreenNumber)
        {
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[ProjectIndex]).UpdateAllDataEntryScreenNumber(pOldScreenNumber, pNewScreenNumber);
        }


        /// <summary>
        /// This method is used to remove a screen object from the project
        /// </summary>
        /// <param name="pProjectID">Selected project</param>
        /// <param name="pScreenNumber">Number of the screen to remove</param>
        /// <returns>DeleteScreenMessage : A message of type delete screen message.</returns>
        public DeleteScreenMessage DeleteScreen(int pProjectID, int pScreenNumber, ref StringBuilder pListOfAssociatedScreens)
        {
            // Starts as DeleteScreenMessage.None, and that value is returned when the project is
            // not open.
            DeleteScreenMessage eMessage = DeleteScreenMessage.None;
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                eMessage = ((Project)_appProjects[ProjectIndex]).DeleteScreen(pScreenNumber, ref pListOfAssociatedScreens);

            return eMessage;
        }

        /// <summary>
        /// Collects, by reference, the screens and object variable info that use the screen; does
        /// nothing when the project is not open.
        /// </summary>
        public void DeleteScreen_Usage(int pProjectID, int pScreenNumber, ref StringBuilder pListOfAssociatedScreens, ref ArrayList scrObjListVarInfo)
        {
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[ProjectIndex]).DeleteScreen_Usage(pScreenNumber, ref pListOfAssociatedScreens, ref scrObjListVarInfo);
        }

        /// <summary>
        /// This method is invoked when a screen is duplicated. Hence a new screen is added to the list of
        /// screens associated with this particular project.
        /// </summary>
        /// <param name="pProjectID">Selected project</param>
        /// <param name="pIndex">index in the arraylist</param>
        public void DuplicateScreen(int pProjectID, string pScreenName, int pScreenNumber, int pIndex)
        {
            // Forwards the new screen name and number and the list index to the project, which
            // adds the duplicate.
            int ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((Project)_appProjects[ProjectIndex]).DuplicateScreen(pScreenName, pScreenNumber, pIndex);
        }


        #region Ethernet Download methods
        /// <summary>
        /// Starts a download through ProjectPrizm3.Download, passing the address, file name,
        /// product, response timeout and setup frame bytes unchanged.
        /// </summary>
        public void OnEthernetDownload(Int32 pProjectID, DownloadData pDownloadData, string pComNoOrIpAddress, Int32 pProductID, string pFileName, Int32 piResponseTimeOut, Byte[] _setupFrameMode)
        {
            Int32 ProjectIndex = 0;

            ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[ProjectIndex])
                    .Download(pDownloadData, pComNoOrIpAddress, pFileName, pProductID, piResponseTimeOut, _setupFrameMode);

        }
        /// <summary>
        /// Starts an FTP download to the given IP address and port; does nothing when the project
        /// is not open.
        /// </summary>
        public void OnFTPEthernetDownload(Int32 pProjectID, DownloadType pDownloadType, string ipAddress, Int32 portNumber, Int32 pProductID)
        {
            Int32 ProjectIndex;

            ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[ProjectIndex])
                    .FTPDownload(pDownloadType, ipAddress, portNumber, pProductID);

        }

        #endregion ethernet download methods end


        #region USB Download Methods
        /// <summary>
        /// Starts a USB download on strComPort for the given download type and product; does
        /// nothing when the project is not open.
        /// </summary>
        public void OnUSBDownload(int pProjectID, DownloadType pDownloadType, Int32 pProductID, String strComPort)
        {
            Int32 ProjectIndex;

            ProjectIndex = GetProjectIndex(pProjectID);

            if (ProjectIndex != -1)
                ((ProjectPrizm3)_appProjects[ProjectIndex]).USBDownload(pDownloadType, pProductID, strComPort);
        }

        #endregion
        #endregion ScreenBuilder methods end

    }
}
