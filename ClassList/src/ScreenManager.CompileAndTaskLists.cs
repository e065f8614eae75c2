using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;



namespace ClassList
{
    /// <summary>
    /// This class is the Screen Manger for Prizm. It manages
    /// all screen related information like screen content, 
    /// export, import bookmark etc
    /// </summary>
    public partial class ScreenManager
    {
        /// <summary>
        /// This method compiles all the screen in the screen manager.
        /// The compiled data is then transferred to target device. 
        /// </summary>
        /// <returns>ArrayList containing the error objects</returns>
        public ArrayList Compile()
        {
            // Errors are collected from every screen in list order, followed by the manager-level
            // errors. An empty list means the compile succeeded.
            ArrayList lstErrors = new ArrayList();
            ArrayList lstScreenErrors = new ArrayList();
            bool bBaseScreenPresent = false;

            /// Do not compile if the product is GWY_K22 because it does not support screens

            if (CommonConstants.IsProductGWY_K22(CommonConstants.ProductDataInfo.iProductID))
                return lstErrors;

            for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
            {
                // Factory screens are skipped completely. They are not compiled and are not
                // counted toward the base or GSM screen flags.
                if (_scrManagerScreens[iIndex].ScreenType == Convert.ToInt32(ScreenType.Factory).ToString())
                    continue;
                // With password-screen display enabled, every non-factory screen is compiled,
                // including screen number 0 and index 0.
                if (CommonConstants.PasswordScreenDisplay)
                {
                    lstScreenErrors = _scrManagerScreens[iIndex].Compile(FillScreenInfo(iIndex));
                    for (int iErrorIndex = 0; iErrorIndex < lstScreenErrors.Count; iErrorIndex++)
                        lstErrors.Add(lstScreenErrors[iErrorIndex]);
                }
                else
                {

                    // Without password-screen display, the screen at index 0 and any screen
                    // numbered 0 are not compiled, but they still take part in the base-screen
                    // checks below.
                    if (_scrManagerScreens[iIndex].ScreenNumber != 0 && iIndex != 0)
                    {
                        lstScreenErrors = _scrManagerScreens[iIndex].Compile(FillScreenInfo(iIndex));
                        for (int iErrorIndex = 0; iErrorIndex < lstScreenErrors.Count; iErrorIndex++)
                            lstErrors.Add(lstScreenErrors[iErrorIndex]);
                    }
                }


                // With exactly one screen in the list, this error is added on each pass of the
                // loop that reaches here. A Factory screen skips the check through the continue
                // above.
                if (_scrManagerScreens.Count == 1)
                {
                    lstErrors.Add(_scrManagerScreens[iIndex].FillErrorStructure(0, "", "", Convert.ToByte(ErrorType.NO_SCREEN_PRESENT), Convert.ToByte(WarningType.NONE)));
                }

                if (_scrManagerScreens[iIndex].ScreenNumber != 0)
                {
                    if (Convert.ToInt32(_scrManagerScreens[iIndex].ScreenType) == 0)
                    {
                        // Screen type 0 marks a base screen and type 5 a GSM screen. Either one is
                        // enough to suppress the missing-base-screen error for the screens after
                        // it in the list.
                        _screenManagerBaseScreenCount = true;
                    }
                    if (Convert.ToInt32(_scrManagerScreens[iIndex].ScreenType) == 5)
                    {
                        _screenManagerGSMScreenCount = true;
                    }
                }

                //check if first 2 bits of Host Byte 1 is 2(i.e Ladder Screen)
                byte btFirst2Bits = Convert.ToByte(_scrManagerScreens[iIndex].ScreenType);
                // ScreenType is parsed as a byte; the top two bits (value >> 6) give the screen
                // class. A value of 2 marks a ladder screen, e.g. 0x80 (128) >> 6 = 2, while 0x40
                // (64) >> 6 = 1.
                btFirst2Bits = Convert.ToByte(btFirst2Bits >> 6);

                if (btFirst2Bits == 2)  //screen type is 2(Ladder)
                {
                    //dont set the Ladder Screen error as the screenmanager.basescreencount will be always true always
                }
                else
                {
                    // The missing-base-screen error is added at most once per compile, because
                    // bBaseScreenPresent is set after the first report. Screens numbered 0 and
                    // ladder screens never raise it.
                    if (!_screenManagerBaseScreenCount && !_screenManagerGSMScreenCount && _scrManagerScreens[iIndex].ScreenNumber != 0 && !bBaseScreenPresent)
                    {
                        lstErrors.Add(_scrManagerScreens[iIndex].FillErrorStructure(0, "", "", Convert.ToByte(ErrorType.NO_BASESCREEN_PRESENT), Convert.ToByte(WarningType.NONE)));
                        bBaseScreenPresent = true;
                    }
                }

            }
            // Only the base-screen flag is reset here. The GSM flag set above stays true into the
            // next compile.
            _screenManagerBaseScreenCount = false;

            return lstErrors;
        }

        /// <summary>
        /// This method fills the information about the screen in the screeninfo structure
        /// </summary>
        /// <param name="pIndex">index of the screen</param>
        /// <returns>ScreenInfo structure containing the valuable screen information</returns>
        private CommonConstants.ScreenInfo FillScreenInfo(int pIndex)
        {
            CommonConstants.ScreenInfo stScreenInfo;
            stScreenInfo = new CommonConstants.ScreenInfo();
            stScreenInfo.usScrNumber = _scrManagerScreens[pIndex].ScreenNumber;
            stScreenInfo.strScrName = _scrManagerScreens[pIndex].ScreenName;
            stScreenInfo.strDescription = _scrManagerScreens[pIndex].ScreenDescription;
            stScreenInfo.sPassword = _scrManagerScreens[pIndex].Prizm3ScreenStructure._Password;
            stScreenInfo.btScrType = _scrManagerScreens[pIndex].Prizm3ScreenStructure._BasePopupType;
            // The properties byte keeps only the top two bits of the host byte, the same shift
            // that is used to detect ladder screens.
            stScreenInfo.btScrProperties = Convert.ToByte(_scrManagerScreens[pIndex].Prizm3ScreenStructure._HBNoOfObectAndScreenType >> 6);
            stScreenInfo.btBGColor = _scrManagerScreens[pIndex].Prizm3ScreenStructure._ScreenBgColorIndex;

            // Gradient, true-colour, attachment, subject and CSV fields are filled only for
            // QT-capable products. On other products they keep the defaults of a new ScreenInfo.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                stScreenInfo.btGradient = _scrManagerScreens[pIndex].Gradient;
                stScreenInfo.uiGradientTrueColor = _scrManagerScreens[pIndex].GradientTrueColor;
                stScreenInfo.uiScreenBgTrueColor = _scrManagerScreens[pIndex].uiScreenBgTrueColor;
                stScreenInfo.scrnAttach = _scrManagerScreens[pIndex].ScreenAttachment;
                #region Screen Subject
                stScreenInfo.strScrSubject = _scrManagerScreens[pIndex].ScreenSubjectPro;

                #endregion

                #region ExportToCVSFile

                stScreenInfo.scrnCsvComm = _scrManagerScreens[pIndex].ScreenCSVAttach;

                #endregion


            }

            stScreenInfo.sTopLeftX = _scrManagerScreens[pIndex].Prizm3ScreenStructure._TopLeftX;
            stScreenInfo.sTopLeftY = _scrManagerScreens[pIndex].Prizm3ScreenStructure._TopLeftY;

            Point ptBottomRight;
            ptBottomRight = new Point();
            ptBottomRight.X = ((int)_scrManagerScreens[pIndex].Prizm3ScreenStructure._BottomRightX);
            ptBottomRight.Y = ((int)_scrManagerScreens[pIndex].Prizm3ScreenStructure._BottomRightY);

            // Height and width are taken from the corner points, e.g. a top-left Y of 10 and a
            // bottom-right Y of 250 give a height of 240. Convert.ToUInt16 throws
            // OverflowException if the bottom-right lies above or left of the top-left.
            stScreenInfo.sHeight = Convert.ToUInt16(ptBottomRight.Y - stScreenInfo.sTopLeftY);
            stScreenInfo.sWidth = Convert.ToUInt16(ptBottomRight.X - stScreenInfo.sTopLeftX);
            stScreenInfo.btBookmarks = _scrManagerScreens[pIndex].Bookmark;
            stScreenInfo.btNewlyCreatedScreen = _scrManagerScreens[pIndex].NewlyCreatedScreen;
            stScreenInfo.blDataEntryObjectPresent = _scrManagerScreens[pIndex].IsDataEntryObjectPresent;
            stScreenInfo.sScreenPrintColumns = _scrManagerScreens[pIndex].Prizm3ScreenStructure._ScreenPrintColumns;
            stScreenInfo.sCharactersToPrint = _scrManagerScreens[pIndex].Prizm3ScreenStructure._CharactersToPrint;
            stScreenInfo.btWaitForPLC = _scrManagerScreens[pIndex].Prizm3ScreenStructure._BytesForWaitForPLCData;
            stScreenInfo.useTemplate = _scrManagerScreens[pIndex].UseTemplate;
            stScreenInfo.NoofTemplates = _scrManagerScreens[pIndex].NoOfTemplates;
            stScreenInfo.lstAssociatedScreenList = new List<int>();

            stScreenInfo.TemplatesList = _scrManagerScreens[pIndex].Templates;
            // The associated screen numbers are copied into a fresh List<int>, so callers may
            // change the list without altering the screen.
            for (int i = 0; i < _scrManagerScreens[pIndex].AsscoiatedScreenNumberList.Count; i++)
            {
                stScreenInfo.lstAssociatedScreenList.Add(Convert.ToInt32(_scrManagerScreens[pIndex].AsscoiatedScreenNumberList[i]));
            }

            // The flag is set if any of the three screen task lists is non-empty.
            if (_scrManagerScreens[pIndex].AfterHidingTaskIDList.Count > 0 ||
                _scrManagerScreens[pIndex].BeforeShowingTaskIDList.Count > 0 ||
                _scrManagerScreens[pIndex].WhileShowingTaskIDList.Count > 0
                )
                stScreenInfo.blTaskAssociate = true;
            else
                stScreenInfo.blTaskAssociate = false;

            // The access level is copied only when the product supports access levels.
            if (CommonConstants.IsAccessLvlsupported(CommonConstants.ProductDataInfo.iProductID))
            {
                stScreenInfo.accessLevelScr = _scrManagerScreens[pIndex].AccessLevelscreen;
            }

            return stScreenInfo;
        }

        public ArrayList GetBlockListScreenNumbers()
        {
            ArrayList scrManagerScrNo = new ArrayList();
            // Only screens whose BlockListBytes is non-null and non-empty are listed. The result
            // holds screen numbers, not indexes.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
                if (_scrManagerScreens[i].BlockListBytes != null)
                    if (_scrManagerScreens[i].BlockListBytes.Length > 0)
                        scrManagerScrNo.Add(_scrManagerScreens[i].ScreenNumber);
            return scrManagerScrNo;
        }

        public int noOfShapesInScreen(int pScreenNumber)
        {
            int iIndex = 0;
            int iScreenIndex = GetScreenIndex(pScreenNumber);
            // An unknown screen number gives 0 shapes rather than an error.
            if (iScreenIndex != -1)
                iIndex = _scrManagerScreens[iScreenIndex].noOfShapesInScreen();
            return iIndex;
        }

        public ArrayList GetSelObjectShapeIDList(int piScreenNumber)
        {
            ArrayList lstscreenlist = new ArrayList();
            // An unknown screen number gives an empty list.
            int iScreenIndex = GetScreenIndex(piScreenNumber);
            if (iScreenIndex != -1)
                lstscreenlist = _scrManagerScreens[iScreenIndex].GetSelObjShapeIDList();

            return lstscreenlist;
        }

        public void AssignIndirectTagAddressBytes(int piTagID, byte[] pbtTagIndirectAddBytes)
        {
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                // Ladder screens are skipped when tag address bytes are assigned.
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[iScreenIndex].ScreenNumber))
                    _scrManagerScreens[iScreenIndex].AssignIndirectTagAddressBytes(piTagID, pbtTagIndirectAddBytes);
            }
        }

        public void AssignDirectTagAddressBytes(int piTagID, byte[] pbtTagDirectAddBytes)
        {
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[iScreenIndex].ScreenNumber))
                {
                    // Direct address bytes are assigned only to screens whose DirtyFlag is set,
                    // unlike the indirect variant above.
                    if (_scrManagerScreens[iScreenIndex].DirtyFlag)
                        _scrManagerScreens[iScreenIndex].AssignDirectTagAddressByte(piTagID, pbtTagDirectAddBytes);
                }
            }
        }

        public ArrayList GetTagAssShapeNameList()
        {
            ArrayList lstscreenlist = new ArrayList();
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[iScreenIndex].ScreenNumber))
                    lstscreenlist.AddRange(_scrManagerScreens[iScreenIndex].GetTagAssObjectList());
            }

            return lstscreenlist;
        }

        /// <summary>
        /// This method tells if any of the properties in the screen have
        /// changed, causing the screen to change. This is used by the save methoid
        /// to decide whether the screen has to be saved.
        /// </summary>
        /// <returns>true if any screen is dirty</returns>
        public bool IsFlagDirty()
        {
            // Once DirtyFlag is true it stays true here. The scan stops at the first dirty screen
            // and latches the flag.
            if (!DirtyFlag)
            {
                for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
                    if (_scrManagerScreens[iIndex].IsFlagDirty())
                    {
                        DirtyFlag = true;
                        break;
                    }
            }
            return DirtyFlag;
        }

        /// <summary>
        /// This method searches whether particular screen has been used
        /// in any of the screen task 
        /// </summary>
        /// <param name="pScreenNumber">screen Number to be searched in the tasklist</param>
        /// <returns>true if found</returns>
        public bool IsScreenUsedInAnyTask(int pScreenNumber)
        {
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                int iIndex = 0;
                Task tskTask;
                // Only GoToScreen tasks are checked, in the order before-showing, while-showing,
                // then after-hiding. The first match returns true.
                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        // GetTaskIDIndex is assumed to find the task. An index it returns that
                        // lies outside TaskManagerTasks throws here.
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList[iIndex])];
                        if (tskTask.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }

                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].WhileShowingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].WhileShowingTaskIDList[iIndex])];
                        if (tskTask.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }

                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].AfterHidingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].AfterHidingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].AfterHidingTaskIDList[iIndex])];
                        if (tskTask.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
                // The screen's own objects and keys are searched after its three task lists.
                if (_scrManagerScreens[iScreenIndex].IsScreenUsedInAnyTask(pScreenNumber))
                    return true;
            }

            return false;
        }


        public void IsScreenUsedInAnyTask_usage(int pScreenNumber, ref ArrayList scrObjListVarInfo)
        {
            // One struct instance is reused for every match. Each Add copies the value only if
            // ScreenTaskUsage is a struct; if it is a class, every entry refers to the same
            // object.
            CommonConstants.ScreenTaskUsage scrTaskUsage = new CommonConstants.ScreenTaskUsage();
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                int iSNo = (int)_scrManagerScreens[iScreenIndex].ScreenNumber;
                int iIndex = 0;
                Task tskTask;
                TaskCode TskCode;
                string TaskName;
                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList[iIndex])];
                        TskCode = (TaskCode)tskTask.TaskCode;
                        // The task name is looked up before the screen-number test, so it is
                        // computed even for GoToScreen tasks that do not match.
                        TaskName = CommonConstants.GetTaskName(TskCode);
                        if (tskTask.ScreenNumber == pScreenNumber)
                        {
                            scrTaskUsage.ScreenNumber = pScreenNumber;
                            scrTaskUsage.ObjectText = "-";
                            scrTaskUsage.Coordinate = "-";
                            scrTaskUsage.TaskName = "Before Showing Screen Task : " + TaskName.ToString();
                            scrTaskUsage.iClassIdentification = ClassIdentification.TASK_CLASS;
                            scrTaskUsage.iEntityId = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            scrTaskUsage.screenTaskType = Convert.ToInt32(TaskIdentification.BeforeShowingTask);
                            scrTaskUsage.screenTaskID = Convert.ToInt32(_scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList[iIndex]);
                            // Each matching task adds one entry. ScreenNumber holds the target
                            // screen searched for, not the screen that owns the task.
                            scrObjListVarInfo.Add(scrTaskUsage);
                        }
                    }
                }

                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].WhileShowingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].WhileShowingTaskIDList[iIndex])];
                        TskCode = (TaskCode)tskTask.TaskCode;
                        TaskName = CommonConstants.GetTaskName(TskCode);
                        if (tskTask.ScreenNumber == pScreenNumber)
                        {
                            scrTaskUsage.ScreenNumber = pScreenNumber;
                            scrTaskUsage.ObjectText = "-";
                            scrTaskUsage.Coordinate = "-";
                            scrTaskUsage.TaskName = "While Showing Screen Task : " + TaskName.ToString();
                            scrTaskUsage.iClassIdentification = ClassIdentification.TASK_CLASS;
                            scrTaskUsage.iEntityId = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            scrTaskUsage.screenTaskType = Convert.ToInt32(TaskIdentification.WhileShowingTask);
                            scrTaskUsage.screenTaskID = Convert.ToInt32(_scrManagerScreens[iScreenIndex].WhileShowingTaskIDList[iIndex]);
                            scrObjListVarInfo.Add(scrTaskUsage);
                        }
                    }
                }

                for (iIndex = 0; iIndex < _scrManagerScreens[iScreenIndex].AfterHidingTaskIDList.Count; iIndex++)
                {
                    if (TaskManager.GetTaskCode(_scrManagerScreens[iScreenIndex].AfterHidingTaskIDList[iIndex]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        tskTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_scrManagerScreens[iScreenIndex].AfterHidingTaskIDList[iIndex])];
                        TskCode = (TaskCode)tskTask.TaskCode;
                        TaskName = CommonConstants.GetTaskName(TskCode);
                        if (tskTask.ScreenNumber == pScreenNumber)
                        {
                            scrTaskUsage.ScreenNumber = pScreenNumber;
                            scrTaskUsage.ObjectText = "-";
                            scrTaskUsage.Coordinate = "-";
                            scrTaskUsage.TaskName = "After Hiding Screen Task : " + TaskName.ToString();
                            scrTaskUsage.iClassIdentification = ClassIdentification.TASK_CLASS;
                            scrTaskUsage.iEntityId = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            scrTaskUsage.screenTaskType = Convert.ToInt32(TaskIdentification.AfterHidingTask);
                            scrTaskUsage.screenTaskID = Convert.ToInt32(_scrManagerScreens[iScreenIndex].AfterHidingTaskIDList[iIndex]);
                            scrObjListVarInfo.Add(scrTaskUsage);
                        }
                    }
                }
                // The owning screen number is passed so that object-level matches are reported
                // against the screen they sit on.
                _scrManagerScreens[iScreenIndex].IsScreenUsedInAnyTask_usage(pScreenNumber, ref scrObjListVarInfo, iSNo);
            }
        }


        /// <summary>
        /// Accessor to set the Screen Open Screen List
        /// </summary>
        /// <param name="pOpenScreenList"> Integer Array to the  ScreenOpen Screen List</param>
        public void SetOpenScreenList(int[] pOpenScreenList)
        {
            _screenManagerOpenScreenList = new int[pOpenScreenList.Length];
            // The array allocated on the line above is discarded. The field keeps the caller's
            // array itself, so later changes made by the caller are visible here.
            _screenManagerOpenScreenList = pOpenScreenList;
        }

        /// <summary>
        /// Accessor to Get the Screen Open Screen List
        /// </summary>
        /// <returns> Returns the Integer Array of the Screen Open Screen List</returns>
        public int[] GetOpenScreenList()
        {
            // This returns the stored array itself, not a copy.
            return _screenManagerOpenScreenList;
        }

        /// <summary>
        /// This method returns the list of all the screen tasklists
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>all the screen tasklists</returns>
        public List<int> GetScreenTasksListIDList()
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstBeforeShowingTaskIDList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();
            List<int> ilstAfterHidingTaskIDList = new List<int>();

            // Task IDs are appended screen by screen, in before, while, after order. Duplicates
            // are kept.
            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                ilstBeforeShowingTaskIDList = _scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList;
                ilstWhileShowingTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;
                ilstAfterHidingTaskIDList = _scrManagerScreens[iScreenIndex].AfterHidingTaskIDList;

                for (long iIndex = 0; iIndex < ilstBeforeShowingTaskIDList.Count; iIndex++)
                    ilstTaskList.Add(ilstBeforeShowingTaskIDList[(int)iIndex]);

                for (long iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                    ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);

                for (long iIndex = 0; iIndex < ilstAfterHidingTaskIDList.Count; iIndex++)
                    ilstTaskList.Add(ilstAfterHidingTaskIDList[(int)iIndex]);
            }

            ilstBeforeShowingTaskIDList = null;
            ilstWhileShowingTaskIDList = null;
            ilstAfterHidingTaskIDList = null;
            ilstTaskList.TrimExcess();
            return ilstTaskList;
        }

        /// <summary>
        /// This method returns the list of all the updated screen tasklists
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>all the updated screen tasklists</returns>
        public List<int> GetUpdatedScreenTasksListIDList()
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstBeforeShowingTaskIDList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();
            List<int> ilstAfterHidingTaskIDList = new List<int>();

            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                // Only screens with ScreenFlag set contribute task IDs.
                if (_scrManagerScreens[iScreenIndex].ScreenFlag)
                {
                    ilstBeforeShowingTaskIDList = _scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList;
                    ilstWhileShowingTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;
                    ilstAfterHidingTaskIDList = _scrManagerScreens[iScreenIndex].AfterHidingTaskIDList;

                    for (long iIndex = 0; iIndex < ilstBeforeShowingTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstBeforeShowingTaskIDList[(int)iIndex]);

                    for (long iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);

                    for (long iIndex = 0; iIndex < ilstAfterHidingTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstAfterHidingTaskIDList[(int)iIndex]);
                }
            }

            ilstBeforeShowingTaskIDList = null;
            ilstWhileShowingTaskIDList = null;
            ilstAfterHidingTaskIDList = null;
            ilstTaskList.TrimExcess();
            return ilstTaskList;
        }


        /// <summary>
        /// This method returns the list of the screen tasklists of one screen
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>the screen tasklists</returns>
        public List<int> GetScreenTasksListIDList(int pScrnIndex)
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstBeforeShowingTaskIDList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();
            List<int> ilstAfterHidingTaskIDList = new List<int>();

            // pScrnIndex is a list index, not a screen number. An out-of-range index throws.
            ilstBeforeShowingTaskIDList = _scrManagerScreens[pScrnIndex].BeforeShowingTaskIDList;
            ilstWhileShowingTaskIDList = _scrManagerScreens[pScrnIndex].WhileShowingTaskIDList;
            ilstAfterHidingTaskIDList = _scrManagerScreens[pScrnIndex].AfterHidingTaskIDList;

            for (long iIndex = 0; iIndex < ilstBeforeShowingTaskIDList.Count; iIndex++)
                ilstTaskList.Add(ilstBeforeShowingTaskIDList[(int)iIndex]);

            for (long iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);

            for (long iIndex = 0; iIndex < ilstAfterHidingTaskIDList.Count; iIndex++)
                ilstTaskList.Add(ilstAfterHidingTaskIDList[(int)iIndex]);

            ilstBeforeShowingTaskIDList = null;
            ilstWhileShowingTaskIDList = null;
            ilstAfterHidingTaskIDList = null;
            ilstTaskList.TrimExcess();
            return ilstTaskList;
        }

        /// <summary>
        /// This method returns the list of all the while showing screen tasklists
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>all the while showing screen tasklists</returns>
        public List<int> GetScreenWhileShowingTasksListIDList()
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();

            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                ilstWhileShowingTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;

                for (int iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                    ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);

            }

            ilstWhileShowingTaskIDList = null;

            return ilstTaskList;
        }

        /// <summary>
        /// This method returns the list of list of updated screen  while showing
        /// tasklists for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns> updated screen while showing tasklists</returns>
        public List<int> GetUpdatedScreenWhileShowingTasksListIDList()
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();

            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                if (_scrManagerScreens[iScreenIndex].ScreenFlag)
                {
                    ilstWhileShowingTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;

                    for (int iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);
                }
            }

            ilstWhileShowingTaskIDList = null;

            return ilstTaskList;
        }

        /// <summary>
        /// This method returns the while showing tasklist of one screen
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>the screen while tasklist</returns>
        public List<int> GetScreenWhileShowingTasksListIDList(int pScrnIndex)
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();


            // pScrnIndex is a list index. An out-of-range index throws
            // ArgumentOutOfRangeException.
            ilstWhileShowingTaskIDList = _scrManagerScreens[pScrnIndex].WhileShowingTaskIDList;

            for (int iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);

            ilstWhileShowingTaskIDList = null;

            return ilstTaskList;
        }

        /// <summary>
        /// This method returns the while showing tasklist of the screen with the given number
        /// for performing AddTagID, ReplaceAddTagIDList
        /// </summary>
        /// <returns>the screen while tasklist</returns>
        public List<int> GetScreenWhileShowingTasksListIDListFromScreenNumber(int pScreenNumber)
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstWhileShowingTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            // An unknown screen number gives an empty list.
            if (iScreenIndex != -1)
            {
                ilstWhileShowingTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;

                for (int iIndex = 0; iIndex < ilstWhileShowingTaskIDList.Count; iIndex++)
                    ilstTaskList.Add(ilstWhileShowingTaskIDList[(int)iIndex]);
            }

            ilstWhileShowingTaskIDList = null;

            return ilstTaskList;
        }


        public List<int> GetScreenKeysTasksListIDList()
        {
            List<int> ilstTaskList = new List<int>();
            List<int> ilstPressTaskIDList = new List<int>();
            List<int> ilstPressedTaskIDList = new List<int>();
            List<int> ilstReleasedTaskIDList = new List<int>();

            for (int iScreenIndex = 0; iScreenIndex < _scrManagerScreens.Count; iScreenIndex++)
            {
                // Task IDs from every key of every screen are flattened in press, pressed,
                // released order, with duplicates kept.
                for (int iShapeIndex = 0; iShapeIndex < _scrManagerScreens[iScreenIndex].ScreenKeys.Count; iShapeIndex++)
                {
                    ilstPressTaskIDList = _scrManagerScreens[iScreenIndex].ScreenKeys[iShapeIndex].PressTaskIDList;
                    ilstPressedTaskIDList = _scrManagerScreens[iScreenIndex].ScreenKeys[iShapeIndex].PressedTaskIDList;
                    ilstReleasedTaskIDList = _scrManagerScreens[iScreenIndex].ScreenKeys[iShapeIndex].ReleasedTaskIDList;

                    for (long iIndex = 0; iIndex < ilstPressTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstPressTaskIDList[(int)iIndex]);

                    for (long iIndex = 0; iIndex < ilstPressedTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstPressedTaskIDList[(int)iIndex]);

                    for (long iIndex = 0; iIndex < ilstReleasedTaskIDList.Count; iIndex++)
                        ilstTaskList.Add(ilstReleasedTaskIDList[(int)iIndex]);
                }
            }

            return ilstTaskList;
        }

        /// <summary>
        /// This method sets the list of all the screen tasklists
        /// for performing UpdateAddTagID, UpdateAddTagIDList
        /// </summary>
        /// <param name="pScreenNumber">screen numebr</param>
        /// <param name="pBeforeShowingTaskIDList">before tasklist</param>
        /// <param name="pWhileShowingTaskIDList">while tasklist</param>
        /// <param name="pAfterHidingTaskIDList">after tasklist</param>
        public void SetScreenTasksListIDList(int pScreenNumber, List<int> pBeforeShowingTaskIDList, List<int> pWhileShowingTaskIDList, List<int> pAfterHidingTaskIDList)
        {
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            // An unknown screen number is ignored without an error.
            if (iScreenIndex != -1)
                _scrManagerScreens[iScreenIndex].SetScreenTasksListIDList(pBeforeShowingTaskIDList, pWhileShowingTaskIDList,
                    pAfterHidingTaskIDList);
        }

        /// <summary>
        /// This method sets the list of all the screen tasklists
        /// for performing UpdatePressTagID, UpdatePressTagIDList
        /// </summary>
        /// <param name="pScreenNumber">screen numebr</param>
        /// <param name="pPressTaskIDList">press tasklist</param>
        /// <param name="pPressedTaskIDList">pressed tasklist</param>
        /// <param name="pReleasedTaskIDList">released tasklist</param>
        public void SetTouchScreenTasksListIDList(int pScreenNumber, int pShapeIndex, List<int> pPressTaskIDList, List<int> pPressedTaskIDList, List<int> pReleasedTaskIDList)
        {
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                _scrManagerScreens[iScreenIndex].SetTouchScreenTasksListIDList(pShapeIndex, pPressTaskIDList, pPressedTaskIDList, pReleasedTaskIDList);
        }

        /// <summary>
        /// This method gives the before list screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>before list screen task ids for this screen</returns>
        public List<int> GetBeforeShowingTaskIDList(int pScreenNumber)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            // For a known screen this returns the screen's own list, so changes made by the caller
            // affect the screen. An unknown number gives a new empty list.
            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].BeforeShowingTaskIDList;

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the while list screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>while list screen task ids for this screen</returns>
        public List<int> GetWhileShowingTaskIDList(int pScreenNumber)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].WhileShowingTaskIDList;

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the after hiding screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>after hiding screen task ids for this screen</returns>
        public List<int> GetAfterHidingTaskIDList(int pScreenNumber)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].AfterHidingTaskIDList;

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the press screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>press screen task ids for this screen</returns>
        public List<int> GetPressTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].GetPressTaskIDList(pShapeIndex);

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the pressed screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>pressed screen task ids for this screen</returns>
        public List<int> GetPressedTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].GetPressedTaskIDList(pShapeIndex);

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the released screen task ids for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>released screen task ids for this screen</returns>
        public List<int> GetReleasedTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            List<int> lScrTaskIDList = new List<int>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].GetReleasedTaskIDList(pShapeIndex);

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method gives the screen keys list for this screen
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <returns>screen keys list for this screen</returns>
        public List<GlobalKeys> GetScreenKeysList(int pScreenNumber)
        {
            List<GlobalKeys> lScrTaskIDList = new List<GlobalKeys>();
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                lScrTaskIDList = _scrManagerScreens[iScreenIndex].GetScreenKeysList();

            return lScrTaskIDList;
        }

        /// <summary>
        /// This method sets the screen keys list 
        /// </summary>
        /// <param name="pScreenNumber">screen number</param>
        /// <param name="pScreenKeysList">Screen keys list for this screen</param>
        public void SetScreenKeysList(int pScreenNumber, List<GlobalKeys> pScreenKeysList)
        {
            int iScreenIndex = GetScreenIndex(pScreenNumber);

            if (iScreenIndex != -1)
                _scrManagerScreens[iScreenIndex].SetScreenKeysList(pScreenKeysList);
        }

        /// <summary>
        /// This method reads the screen names from the FileStream passed and
        /// fills the template names of the base screens.
        /// </summary>
        /// <param name="pFileStream">FileStream Object</param>
        /// <param name="strName">The name of the class</param>
        /// <param name="piScreenCount">Number of screens to read</param>
        /// <param name="piReadCount">The current Index</param>
        /// <param name="version">file version</param>
        public void ReadName(System.IO.FileStream pFileStream, string strName, int piScreenCount, int piReadCount, int version)
        {
            string strScreenName;
            int iScreenIndex;

            // Names are assigned by position. The first piScreenCount screens must already exist
            // and be in file order. An empty name keeps the existing one.
            for (iScreenIndex = 0; iScreenIndex < piScreenCount; iScreenIndex++)
            {
                strScreenName = ReadScreenName(pFileStream, "", version);
                if (strScreenName != "")
                    _scrManagerScreens[iScreenIndex].ScreenName = strScreenName;
            }
            // The template names of base screens are resolved only after all names are read,
            // because an associated screen can come later in the list.
            for (iScreenIndex = 0; iScreenIndex < piScreenCount; iScreenIndex++)
            {
                if (_scrManagerScreens[iScreenIndex].ScreenType == Convert.ToByte(ScreenType.Base).ToString())
                {
                    int iTemplateIndex;
                    for (iTemplateIndex = 0; iTemplateIndex < _scrManagerScreens[iScreenIndex].AsscoiatedScreenNumberList.Count; iTemplateIndex++)
                    {
                        int count;
                        for (count = 0; count < piScreenCount; count++)
                        {
                            // The associated number is converted to UInt16 before the comparison,
                            // and only the first screen with that number is used. An unmatched
                            // number leaves the template slot unchanged.
                            if (Convert.ToUInt16(_scrManagerScreens[iScreenIndex].AsscoiatedScreenNumberList[iTemplateIndex]) == _scrManagerScreens[count].ScreenNumber)
                            {
                                _scrManagerScreens[iScreenIndex].Templates[iTemplateIndex] = _scrManagerScreens[count].ScreenName;
                                break;
                            }
                        }
                    }
                }
            }
        }
        public void ReadAssociatedTemplateNames(System.IO.FileStream pFileStream, string strName, int piScreenCount, int piReadCount)
        {
            string strScreenName;

            for (int iScreenIndex = 0; iScreenIndex < piScreenCount; iScreenIndex++)
            {
                // Each screen has exactly 10 template name records in the file, read in order
                // whether or not they are empty. Templates must have at least 10 slots.
                for (int j = 0; j < 10; j++)
                {
                    strScreenName = ReadTemplateName(pFileStream, "");
                    if (strScreenName != "")
                        _scrManagerScreens[iScreenIndex].Templates[j] = strScreenName;
                }
            }
        }
        /// <summary>
        /// This method returns all the screen names so that the concept of 
        /// GoToScreen can use it
        /// </summary>
        /// <returns>the screenName list</returns>
        public List<string> GetDownloadableScreenNamesList()
        {
            List<string> slist = new List<string>();
            for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
            {
                byte btFirst2Bits = Convert.ToByte(_scrManagerScreens[iIndex].ScreenType);
                btFirst2Bits = Convert.ToByte(btFirst2Bits >> 6);

                // Ladder screens are left out because they cannot be GoToScreen targets in this
                // list.
                if (btFirst2Bits != 2)  //screen type is not 2(Ladder)
                    slist.Add(_scrManagerScreens[iIndex].ScreenName);
            }
            return slist;
        }

        /// <summary>
        /// This method read the screen name from a given file stream
        /// </summary>
        /// <param name="pFileStream">file stream from where screen name has to be read</param>
        /// <param name="strDot">to restrict the no of characters</param>
        /// <returns>name read .</returns>
        private string ReadScreenName(System.IO.FileStream pFileStream, string strDot, int version)
        {
            // Files from version 127 onward store a 16-bit length followed by that many 16-bit
            // characters, e.g. a length of 3 means 6 more bytes. Older files store a one-byte
            // length followed by ASCII bytes.
            if (version >= 127)
            {
                int len = 0;
                string name = "";
                byte[] buffer = new byte[2];
                // The number of bytes actually read is not checked. At end of file the buffer
                // keeps stale bytes.
                pFileStream.Read(buffer, 0, 2);
                len = CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                for (int i = 0; i < len; i++)
                {
                    pFileStream.Read(buffer, 0, 2);
                    name += (char)CommonConstants.MAKEWORD(buffer[0], buffer[1]);
                }
                return name;
            }
            else
            {
                System.Text.ASCIIEncoding objAscEncoding = new System.Text.ASCIIEncoding();
                // ReadByte returns -1 at end of stream, and Convert.ToByte(-1) throws
                // OverflowException.
                byte btScreenNameLength = Convert.ToByte(pFileStream.ReadByte());
                Byte[] btArrScreenName = new Byte[btScreenNameLength];
                pFileStream.Read(btArrScreenName, 0, btArrScreenName.Length);

                return objAscEncoding.GetString(btArrScreenName);
            }
        }
        private string ReadTemplateName(System.IO.FileStream pFileStream, string strDot)
        {
            System.Text.ASCIIEncoding objAscEncoding = new System.Text.ASCIIEncoding();
            // Template names always use the one-byte-length ASCII layout, whatever the file
            // version.
            byte btTemplateNameLength = Convert.ToByte(pFileStream.ReadByte());
            Byte[] btArrTemplateName = new Byte[btTemplateNameLength];
            pFileStream.Read(btArrTemplateName, 0, btArrTemplateName.Length);

            return objAscEncoding.GetString(btArrTemplateName);
        }
        /// <summary>
        /// This method replaces the undefined tag Id created with defined tag Id 
        /// created so that while parsing stage, achieves its definition
        /// </summary>
        /// <param name="piUndefinedTagID">undefined tag id created</param>
        /// <param name="piDefinedTagID">defined tag Id created while adding symbol table</param>
        public void ReplaceUndefinedTagID(int piUndefinedTagID, int piDefinedTagID)
        {
            for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
            {
                _scrManagerScreens[iIndex].ReplaceUndefinedTagID(piUndefinedTagID, piDefinedTagID);
            }
        }

        public void GetLadderScreenName(ref ArrayList objList)
        {
            for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
            {
                byte btFirst2Bits = Convert.ToByte(_scrManagerScreens[iIndex].ScreenType);
                btFirst2Bits = Convert.ToByte(btFirst2Bits >> 6);

                if (btFirst2Bits == 2)  //screen type is 2(Ladder)
                {
                    objList.Add(_scrManagerScreens[iIndex].ScreenName);
                }
            }

            return;
        }

        /// <summary>
        /// Gets all tags of the Screen id from the lowest level
        /// </summary>
        /// <param name="piScreenNumber">screen number whose tag needs to be retrived</param>
        /// <returns>one and only one copy of tag present in the screen</returns>
        public ArrayList GetUniqueTagIDList(int piScreenNumber)
        {
            ArrayList lstUniqueTagIDList = new ArrayList();

            // There is no -1 check here. An unknown screen number makes the indexer throw.
            int iScreenIndex = GetScreenIndex(piScreenNumber);

            lstUniqueTagIDList = _scrManagerScreens[iScreenIndex].GetUniqueTagIDList(true);

            lstUniqueTagIDList.TrimToSize();
            return lstUniqueTagIDList;
        }

        /// <summary>
        /// Gets all tags of the Screen id from the lowest level
        /// </summary>
        /// <param name="piScreenNumber">screen number whose tag needs to be retrived</param>
        /// <returns>one and only one copy of tag present in the screen</returns>
        public ArrayList GetUniqueTagIDList(int piScreenNumber, bool pblAssociatedScreen)
        {
            ArrayList lstUniqueTagIDList = new ArrayList();
            List<int> lstAssociatedScreens = new List<int>();
            int iScreenIndex = GetScreenIndex(piScreenNumber);

            // The screen's own tags are gathered first. Each associated screen then merges its
            // tags into the same list, keeping one copy of each.
            lstUniqueTagIDList = _scrManagerScreens[iScreenIndex].GetUniqueTagIDList(true);

            if (pblAssociatedScreen)
            {
                lstAssociatedScreens = FillScreenInfo(iScreenIndex).lstAssociatedScreenList;
                for (int iIndex = 0; iIndex < lstAssociatedScreens.Count; iIndex++)
                {
                    // An associated screen number that does not exist gives -1, and the indexer
                    // throws.
                    iScreenIndex = GetScreenIndex(lstAssociatedScreens[iIndex]);
                    lstUniqueTagIDList = _scrManagerScreens[iScreenIndex].GetUniqueTagIDList(lstUniqueTagIDList);
                }
            }
            lstUniqueTagIDList.TrimToSize();
            return lstUniqueTagIDList;
        }

        /// <summary>
        /// Retrives tasks in the screen.
        /// </summary>
        /// <param name="piScreenNumber"></param>
        /// <returns>List of unique tasks.</returns>
        public List<int> GetUniqueTaskIDList(int piScreenNumber)
        {
            List<int> lstUniqueTaskIDList = new List<int>();

            // An unknown screen number gives -1, and the indexer throws.
            int iScreenIndex = GetScreenIndex(piScreenNumber);

            lstUniqueTaskIDList = _scrManagerScreens[iScreenIndex].GetTaskID(lstUniqueTaskIDList);

            lstUniqueTaskIDList.TrimExcess();
            return lstUniqueTaskIDList;
        }
        /// <summary>
        /// This methodupdates the screen name in all the tasks because of screen name
        /// change
        /// </summary>
        /// <param name="pstrOldScreenName">Old name to be searched</param>
        /// <param name="pstrNewScreenName">New name to be replaced</param>
        public void UpdateScreenName(string pstrOldScreenName, string pstrNewScreenName)
        {
            for (int iIndex = 0; iIndex < _scrManagerScreens.Count; iIndex++)
            {
                // Every screen that has the old name is renamed, not just the first.
                if (_scrManagerScreens[iIndex].ScreenName == pstrOldScreenName)
                    _scrManagerScreens[iIndex].ScreenName = pstrNewScreenName;
            }
        }

        /// <summary>
        /// This method assigns the ScreenBlockListBytes for a corresponding ScreenNumber
        /// </summary>
        /// <param name="piScreenNumber">ScreenNumber</param>
        /// <param name="pblistScreenBlockListBytes">Contains the TagBlockList</param>
        public void AssignScreenBlockListBytes(int piScreenNumber, List<byte> pblistScreenBlockListBytes)
        {
            int iScreenIndex = GetScreenIndex(piScreenNumber);

            if (iScreenIndex != -1)
            {
                // The existing bytes are cleared and then replaced in the given order. An unknown
                // screen number leaves everything unchanged.
                _scrManagerScreens[iScreenIndex].ScreenBlockListBytes.Clear();
                for (int iBlockListIndex = 0; iBlockListIndex < pblistScreenBlockListBytes.Count; iBlockListIndex++)
                    _scrManagerScreens[iScreenIndex].ScreenBlockListBytes.Add(pblistScreenBlockListBytes[iBlockListIndex]);
            }
        }
    }
}
