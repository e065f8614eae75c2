/*
 * Keeps the ScreenManager's in-memory screen list, _scrManagerScreens, in step with files on disk
 * and answers queries over that list. WriteScreenInfoXML loads a header DataSet from an XML
 * template and passes it to each eligible screen to fill. It has each changed screen write its
 * objects, tasks and keys, then saves the headers under the project's data folder. ReReadScreen
 * reloads one screen from its .obj file, swaps it into the list and re-sorts. ScreenFlag links
 * these paths: SetScreenDirtyFlag sets it, WriteScreenInfoXML clears it and
 * GetUpdatedScreenNumbersList reports it, while the other methods filter or deep-copy the list and
 * relay Screen callbacks to ScreenManager lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Data;


namespace ClassList
{
    #region Screen Manager
    public partial class ScreenManager
    {
        /// <summary>
        /// Saves all screens for the project whose file is open in pFileStream. The header file is
        /// rebuilt for every eligible screen, but object, task and key files are rewritten only for
        /// screens that changed. Any exception is logged rather than rethrown, so callers get no
        /// failure signal.
        /// </summary>
        private void WriteScreenInfoXML(FileStream pFileStream, Int16 pProductID)
        {
            int i;
            FileStream ScreenInfoFile = null;
            FileInfo objFileInfo = new FileInfo(pFileStream.Name);

            // Project path without its extension, for example "D:\Work\Plant.xyz" becomes
            // "D:\Work\Plant". Every log call here uses it to point at the project's data folder.
            string strProject = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objFileInfo.Extension));

            try
            {
                // screenHeaders is a class field, so the DataSet built here stays reachable after
                // the method returns.
                screenHeaders = new DataSet();

                FileInfo objFile = new FileInfo(pFileStream.Name);
                string strScreenHeaderTemplatePath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.screenHeader;
                string strScreenHeaderPath = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objFile.Extension)) + @"\" + CommonConstants.XProjectData + @"\" + CommonConstants.screenHeader;
                // If the template is absent, the DataSet has no "ScreenInfo" table and the next
                // lines throw. The outer catch then logs it and no header file is written.
                if (File.Exists(strScreenHeaderTemplatePath))
                    screenHeaders.ReadXml(strScreenHeaderTemplatePath);

                DataTable dt = screenHeaders.Tables["ScreenInfo"];
                DataRow[] dr1 = dt.Select();
                // Removes the template's rows but keeps its schema, so the saved file holds only
                // the rows the screens add below.
                dt.Rows.Clear();

                DataTable dt1 = screenHeaders.Tables["AssociatedScrnInfo"];
                DataRow[] drAss = dt1.Select();
                dt1.Rows.Clear();

                // Each pass gets fresh template DataSets because every screen writes its own
                // object, key and task files from them. screenObjectTask starts empty and is not
                // read from a template.
                for (i = 0; i < _scrManagerScreens.Count; i++)
                {
                    screenObjHeader = new DataSet();
                    screenKeysTask = new DataSet();
                    screenTask = new DataSet();
                    screenObjectTask = new DataSet();

                    FileInfo objPojectFile = new FileInfo(pFileStream.Name);
                    string strScreenObjHeaderPath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.objectHeader;
                    string strScreenObjects = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objPojectFile.Extension)) + @"\" + CommonConstants.XProjectData + @"\" + CommonConstants.objectHeader;
                    string strKeysXMLPath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.KeysXMLFile;
                    string strTaskXMLPath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.TaskXMLFile;
                    string strObjectTaskFilePath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.objectTaskFile;
                    string strKeysoftag = "Keys";

                    screenObjHeader.ReadXml(strScreenObjHeaderPath);
                    screenKeysTask.ReadXml(strKeysXMLPath);
                    screenTask.ReadXml(strTaskXMLPath);

                    // ScreenType is a numeric string and only its top two bits are tested. "130"
                    // gives 130 >> 6 = 2, so that screen is skipped entirely, while "66" gives 1
                    // and is written. Every value from 128 to 191 is skipped, and a string above
                    // 255 makes Convert.ToByte throw, which aborts the whole save through the
                    // outer catch.
                    Byte b1 = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                    b1 = (Byte)(b1 >> 6);
                    if (b1 != ((byte)2))
                    {
                        try
                        {
                            // The header row is written for every eligible screen, changed or not,
                            // because the header table was cleared above and must list them all.
                            _scrManagerScreens[i].WriteScreenInfoXML(pFileStream, pProductID, screenHeaders);

                            // Objects, tasks and keys are rewritten only for flagged or dirty
                            // screens. If the bitmap folder path differs between the new and old
                            // project, every eligible screen is rewritten regardless of its flags.
                            if (_scrManagerScreens[i].ScreenFlag || _scrManagerScreens[i].DirtyFlag ||
                                CommonConstants._bitmapFileFolderPathNewProj != CommonConstants._bitmapFileFolderPathOldProj)
                            {
                                try
                                {
                                    _scrManagerScreens[i].WriteScreenObjectsXML(pFileStream, pProductID, screenObjHeader, screenObjectTask);
                                    _scrManagerScreens[i].WriteScreenTasksXML(pFileStream, screenTask);

                                    // Key definitions are written only for products that support a
                                    // keypad, alone or together with a touchscreen.
                                    if (CommonConstants.IsProductSupportsKeypadOnly(pProductID) || (CommonConstants.IsProductSupportsKeypadAndTouchscreen(pProductID)))
                                        _scrManagerScreens[i].WriteScreenKeysXML(pFileStream, screenKeysTask, strKeysoftag);
                                }
                                catch (Exception ex)
                                {
                                    // A failure here is logged per screen and the loop goes on
                                    // with the next screen. The header row already added for this
                                    // screen stays in the table.
                                    ExceptionLogger.log(ex, "Error occured for Screen no." + _scrManagerScreens[i].ScreenName + "(" + _scrManagerScreens[i].ScreenNumber + ")", CoreConstStrings.ExWrScrnInfo, strProject + @"\" + CommonConstants.XProjectData + @"\");
                                }

                                // Cleared even when the writes above failed and were logged. After
                                // this the screen no longer appears in GetUpdatedScreenNumbersList
                                // until SetScreenDirtyFlag marks it again.
                                _scrManagerScreens[i].ScreenFlag = false;
                            }
                        }
                        catch(Exception ex)
                        {
                            // A header failure also skips the object and task writes for this
                            // screen and leaves its ScreenFlag unchanged.
                            ExceptionLogger.log(ex,"Error occured for Screen Header "+_scrManagerScreens[i].ScreenName+"("+_scrManagerScreens[i].ScreenNumber+")",CoreConstStrings.ExWrScrnSaveHdr, strProject + @"\" + CommonConstants.XProjectData + @"\");
                        }
                    }

                    // The per-screen DataSets are released each pass. They were created at the top
                    // of the loop, so none is null here.
                    if (screenObjHeader != null)
                        screenObjHeader.Dispose();

                    if (screenKeysTask != null)
                        screenKeysTask.Dispose();

                    if (screenTask != null)
                        screenTask.Dispose();

                    if (screenObjectTask != null)
                        screenObjectTask.Dispose();
                }

                // Commits the rows added by the screens before the DataSet is serialized.
                screenHeaders.AcceptChanges();

                FileInfo objInfoFile = new FileInfo(pFileStream.Name);

                string strScreenHeaderPath1 = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objInfoFile.Extension)) +
                                         @"\" + CommonConstants.XProjectData + @"\" + CommonConstants.screenHeader;

                // The data folder may not exist yet for a new project. WriteXml needs the folder,
                // so it is created first.
                if (!Directory.Exists(pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objInfoFile.Extension)) + "\\" +
                    CommonConstants.XProjectData))
                    Directory .CreateDirectory (pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(objInfoFile.Extension)) + "\\" +
                    CommonConstants.XProjectData);
                screenHeaders.WriteXml(strScreenHeaderPath1);
            }
            catch (Exception ex)
            {
                // The catch covers the template read, the loop and the final write. One exception
                // here means no header file is written.
                ExceptionLogger.log(ex, CoreConstStrings.ExWrScrnSaveInfo, CoreConstStrings.ExWrScrnSaveHdr, strProject + @"\" + CommonConstants.XProjectData + @"\");
            }
        }

        /// <summary>
        /// Marks the first screen whose number matches so the next save rewrites its objects and
        /// tasks. Screens whose type shifts to 2 are never matched, the same rule
        /// WriteScreenInfoXML uses. An unknown number changes nothing.
        /// </summary>
        public void SetScreenDirtyFlag(int scrNumber)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                Byte b1 = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                b1 = (Byte)(b1 >> 6);
                if (b1 != ((byte)2))
                {
                    if (_scrManagerScreens[i].ScreenNumber == scrNumber)
                    {
                        _scrManagerScreens[i].ScreenFlag = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads one screen from its block file in the application's Screens folder and replaces
        /// the in-memory entry with that number. Timings are written to a text file in that folder.
        /// </summary>
        public void ReReadScreen(int scrNumber)
        {
            FileStream ScreenInfoFile = null;
            TextWriter tw = null;
            string strSrnFile = CommonConstants.ApplicationPath;

            string strBlkPath = strSrnFile + @"\Screens";
            // Names are listed from the Screens folder. The index of the requested number in that
            // list picks the .obj file to read.
            ArrayList objBlockList = ScreenNames(strBlkPath, 0);

            if (Directory.Exists(strBlkPath))
            {

                // The StreamWriter overwrites BinReadTime1.txt on each call. The start and end
                // times bracket the read.
                tw = new StreamWriter(strBlkPath + @"\BinReadTime1.txt");

                tw.WriteLine("Time taken to read from bin files");
                tw.WriteLine(DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString());
                int objBlockIndex = ScreenNamesIndex(strBlkPath, 0, scrNumber);
                Screen objScreen = new Screen();
                // The new screen gets the manager's product ID. ScreenFlag is false so the
                // reloaded screen is not reported as updated until it is marked.
                objScreen.ProductID = (ProductID)_screenManagerProductID;
                objScreen.ScreenFlag = false;

                string strBlk = strBlkPath + @"\" + objBlockList[objBlockIndex].ToString() + ".obj";
                if (File.Exists(strBlk))
                {
                    // The block file is copied to the application path plus ".obj", overwriting
                    // any earlier copy, and is read from that copy rather than from the original.
                    File.Copy(strBlk, strSrnFile + ".obj", true);
                    ScreenInfoFile = new FileStream(strSrnFile + ".obj",FileMode.Open);
                    // Masking with 0x7FFF clears the top bit, so the value fits Int16 and
                    // Convert.ToInt16 cannot overflow. For example, 0x8005 becomes 5.
                    objScreen.ReadScreenInfo(ScreenInfoFile, objBlockIndex, Convert.ToInt16(_screenManagerProductID & 0x7FFF));

                    // Only the first entry with the requested number is removed, so the list does
                    // not keep both the old and the reloaded screen.
                    for (int i = 0; i < _scrManagerScreens.Count; i++)
                    {
                        if (_scrManagerScreens[i].ScreenNumber == scrNumber)
                        {
                            _scrManagerScreens.RemoveAt(i);
                            break;
                        }
                    }
                    // The name is looked up by the number read from the file, not by scrNumber.
                    objScreen.ScreenName = this.ScreenNamesFromNumber(strBlkPath, 0, objScreen.ScreenNumber);
                    _scrManagerScreens.Add(objScreen);

                    // The reloaded screen needs the manager's callbacks wired before it can report
                    // progress or resolve tags.
                    ExportObjProgressEvent(objScreen);
                }
                // The stream is closed before the temporary copy is deleted, since deleting a file
                // that is still open fails on Windows.
                if (ScreenInfoFile != null)
                {
                    ScreenInfoFile.Close();
                    File.Delete(strSrnFile + ".obj");              
                }
                ScreenInfoFile = null;

                tw.WriteLine(DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString());
                tw.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------------------");

                // Re-sorting puts the appended screen back in order. This also runs when the block
                // file was missing and the list did not change.
                _scrManagerScreens.Sort(CompareScreenNumber);
            }
            if (tw != null)
            {
                tw.Close();
                tw = null;
            }
        }

        /// <summary>
        /// Uses the same CompareScreenNumber comparison that ReReadScreen applies after a reload.
        /// </summary>
        public void SortScreenMgrList()
        {
            _scrManagerScreens.Sort(CompareScreenNumber);
        }

        /// <summary>
        /// Returns the position of the first screen with that number, or -1 if none matches.
        /// Callers that index with the result must handle -1.
        /// </summary>
        private int GetScreenIndex(int piScreenNumber)
        {
            int liScreenNoIndex = -1;
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].ScreenNumber == piScreenNumber)
                {
                    liScreenNoIndex = liCnt;
                    break;
                }
            }
            return liScreenNoIndex;
        }

        /// <summary>
        /// Same linear search as GetScreenIndex: first matching position or -1.
        /// </summary>
        private int GetAssociatedScreenIndex(int piScreenNumber)
        {
            int liScreenNoLinkedIndex = -1;
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].ScreenNumber == piScreenNumber)
                {
                    liScreenNoLinkedIndex = liCnt;
                    break;
                }
            }
            return liScreenNoLinkedIndex;
        }

        /// <summary>
        /// Finds every screen that runs the task in its before-showing, while-showing or
        /// after-hiding list and records the usage against the task's block name. A pair of block
        /// name and screen already in lstTotalScrLadderTask is updated in place there. A new pair
        /// is returned in a fresh list and is not added to lstTotalScrLadderTask.
        /// </summary>
        private List<CommonConstants.ScreenLadderTaskInfo> GetScreenLadderTaskInfo(int piTaskId, ref List<CommonConstants.ScreenLadderTaskInfo> lstTotalScrLadderTask)
        {
            string pstrLdBlkName;
            int piLdBlkNameIndex;
            List<CommonConstants.ScreenLadderTaskInfo> lstScreenLadderTaskInfo = new List<CommonConstants.ScreenLadderTaskInfo>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].WhileShowingTaskIDList.Contains(piTaskId) ||
                    _scrManagerScreens[liCnt].BeforeShowingTaskIDList.Contains(piTaskId) ||
                    _scrManagerScreens[liCnt].AfterHidingTaskIDList.Contains(piTaskId))
                {
                    pstrLdBlkName = TaskManager.GetBlockName(piTaskId);
                    // Matches on both block name and screen number, so the same block used on two
                    // screens yields two entries.
                    piLdBlkNameIndex = GetExecutePlcBlockNameIndex(pstrLdBlkName, Convert.ToInt32(_scrManagerScreens[liCnt].ScreenNumber), lstTotalScrLadderTask);
                    CommonConstants.ScreenLadderTaskInfo objScreenLadderTaskInfo = new CommonConstants.ScreenLadderTaskInfo();
                    if (piLdBlkNameIndex == -1)
                    {

                        objScreenLadderTaskInfo.ScreenNo = _scrManagerScreens[liCnt].ScreenNumber;
                        objScreenLadderTaskInfo.ScreenName = _scrManagerScreens[liCnt].ScreenName;
                        if (_scrManagerScreens[liCnt].WhileShowingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInWhileShowingTasks = true;
                        if (_scrManagerScreens[liCnt].BeforeShowingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInBeforeShowingTasks = true;
                        if (_scrManagerScreens[liCnt].AfterHidingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInAfterHidingTasks = true;
                        objScreenLadderTaskInfo.BlockName = pstrLdBlkName;
                        lstScreenLadderTaskInfo.Add(objScreenLadderTaskInfo);
                    }
                    else
                    {
                        // The entry is changed and then written back at the same index, which
                        // keeps the change even if ScreenLadderTaskInfo is a value type. The flags
                        // are only ever set to true, never cleared.
                        objScreenLadderTaskInfo = lstTotalScrLadderTask[piLdBlkNameIndex];
                        if (_scrManagerScreens[liCnt].WhileShowingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInWhileShowingTasks = true;
                        if (_scrManagerScreens[liCnt].BeforeShowingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInBeforeShowingTasks = true;
                        if (_scrManagerScreens[liCnt].AfterHidingTaskIDList.Contains(piTaskId))
                            objScreenLadderTaskInfo.IsUsedInAfterHidingTasks = true;
                        lstTotalScrLadderTask[piLdBlkNameIndex] = objScreenLadderTaskInfo;
                    }

                }
            }
            return lstScreenLadderTaskInfo;
        }

        /// <summary>
        /// Linear search; returns the first index where both block name and screen number match, or
        /// -1.
        /// </summary>
        private int GetExecutePlcBlockNameIndex(string pstrBlockName, int piScreenNumber, List<CommonConstants.ScreenLadderTaskInfo> objTotalScrLadderTaskInfo)
        {
            for (int i = 0; i < objTotalScrLadderTaskInfo.Count; i++)
            {
                if ((objTotalScrLadderTaskInfo[i].BlockName == pstrBlockName) && (objTotalScrLadderTaskInfo[i].ScreenNo == piScreenNumber))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Forwards a screen's object-count progress to the manager's own progress report.
        /// </summary>
        void ScreenManager__exportObjectsProgressBar(int piObjectCount, int piTotalObjects, string pstrScreenName)
        {
            ReportExportProgress(piObjectCount, piTotalObjects, pstrScreenName);
        }

        /// <summary>
        /// Wires one screen's callbacks to ScreenManager lookups so the screen can query tags, data
        /// logger settings and other screens. Each call adds the handlers again, so calling it
        /// twice on the same screen makes each event fire its handler twice.
        /// </summary>
        private void ExportObjProgressEvent(Screen pobjScreen)
        {
            pobjScreen._exportObjectsProgressBar += new Screen.ExportObjectsProgressBar(ScreenManager__exportObjectsProgressBar);
            pobjScreen._getTagTypeForObjects +=new Screen.GetTagTypeForObjects(pobjScreen__getTagTypeForObjects);
            pobjScreen._isScreenPresent += new Screen.IsScreenPresent(pobjScreen__isScreenPresent);
            pobjScreen._getTagAdderessandNameFromTagId +=new Screen.GetTagAdderessandNameFromTagId(pobjScreen__getTagAdderessandNameFromTagId);
            pobjScreen._getTagId += new Screen.IsTagIDPresent(pobjScreen__getTagId);
            pobjScreen._getHistoricaltagId+=new Screen.IsDataLoggerPresent(pobjScreen__getHistoricaltagId);
            pobjScreen._getLoggedTagID+=new Screen.IsLoggedTagPresent(pobjScreen__getLoggedTagID);
            pobjScreen._getIsDataLoggerHasAllPLCTags+=new Screen.IsDataLoggerHasAllPLCTags(pobjScreen__getIsDataLoggerHasAllPLCTags);
            pobjScreen._getTagType+=new Screen.GetTagTypefromTagId(pobjScreen__getTagType);
            // Two events reuse the same handlers as above: the data logger tag IDs come from the
            // logged tag list, and the interval comes from GetDataLoggerSetting.
            pobjScreen._getDataLoggerTagIds += new Screen.IsLoggedTagPresent(pobjScreen__getLoggedTagID);
            pobjScreen._getDataLoggerInterval += new Screen.IsDataLoggerPresent(pobjScreen__getHistoricaltagId);
            
        }

        TagType pobjScreen__getTagType(int piTagId)
        {
            return GetTagTypeOfTag(piTagId);
        }

        bool pobjScreen__getIsDataLoggerHasAllPLCTags()
        {
            return DataLoggerHasAllPLCTags();
        }

        int pobjScreen__getHistoricaltagId()
        {
            return GetDataLoggerSetting();
        }

        List<int> pobjScreen__getLoggedTagID()
        {
            return GetLoggedTagIds();
        }

        bool pobjScreen__getTagId(int piTagId)
        {
            return IsTagIdPresent(piTagId);
        }

        void pobjScreen__getTagAdderessandNameFromTagId(int piTagId, ref string pstrTagName, ref string pstrTagAdderess)
        {
            GetTagAddressAndName(piTagId, ref pstrTagName, ref pstrTagAdderess);
        }

        /// <summary>
        /// Screen number 0 is always reported as absent, even if a screen with number 0 is in the
        /// list.
        /// </summary>
        bool pobjScreen__isScreenPresent(int piScreenNumber)
        {
            int liScreenNo = piScreenNumber;
            if (liScreenNo == 0)
                return false;
            return _scrManagerScreens.Exists(delegate(Screen pobjScreen) { return (pobjScreen.ScreenNumber == liScreenNo); });
        }

        /// <summary>
        /// Returns true as soon as one screen that holds a data-entry object reports the number as
        /// assigned. Screens without such objects are not asked.
        /// </summary>
        private bool IsDataEntryObjectIsAssigned(int pScreenNumber)
        {
            for (int liScrCnt = 0; liScrCnt < _scrManagerScreens.Count; liScrCnt++)
            {
                if (_scrManagerScreens[liScrCnt].IsDataEntryObjectPresent)
                {
                    if (_scrManagerScreens[liScrCnt].IsDataEntryObjectAssigned(pScreenNumber))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Every screen that holds a data-entry object is called.
        /// </summary>
        private void IsDataEntryObjectIsAssigned_usage(int pScreenNumber)
        {
            // Unlike IsDataEntryObjectIsAssigned there is no early stop and no result, so every
            // screen holding a data-entry object is asked.
            for (int liScrCnt = 0; liScrCnt < _scrManagerScreens.Count; liScrCnt++)
            {
                if (_scrManagerScreens[liScrCnt].IsDataEntryObjectPresent)
                {
                    _scrManagerScreens[liScrCnt].IsDataEntryObjectAssigned_usage(pScreenNumber);
                }
            }
        }

        DrawingObjects pobjScreen__getTagTypeForObjects(int piTagId)
        {
            return GetObjectTypeOfTag(piTagId);
        }

        /// <summary>
        /// Screen 0 is included only when PasswordScreenDisplay is set. Otherwise every screen
        /// except number 0 is returned, in list order.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetAllScreensInformation()
        {
            List<CommonConstants.ScreenInfo> lstScreenInfo = new List<CommonConstants.ScreenInfo>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (CommonConstants.PasswordScreenDisplay)
                {
                    lstScreenInfo.Add(FillScreenInfo(liCnt));
                }
                else
                {
                    if (_scrManagerScreens[liCnt].ScreenNumber != 0)
                    {
                        lstScreenInfo.Add(FillScreenInfo(liCnt));
                    }
                }
            }
            return lstScreenInfo;
        }

        /// <summary>
        /// When PasswordScreenDisplay is set, every screen is returned, including type "4". Only
        /// otherwise are screen 0 and type "4" screens left out.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetAllScreensInfoExceptFactory()
        {
            List<CommonConstants.ScreenInfo> lstScreenInfo = new List<CommonConstants.ScreenInfo>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (CommonConstants.PasswordScreenDisplay)
                {
                    lstScreenInfo.Add(FillScreenInfo(liCnt));
                }
                else
                {
                    if (_scrManagerScreens[liCnt].ScreenNumber != 0)
                    {
                        if(_scrManagerScreens[liCnt].ScreenType != "4")
                            lstScreenInfo.Add(FillScreenInfo(liCnt));
                    }
                }
            }
            return lstScreenInfo;
        }

        /// <summary>
        /// This function is to get specific screens requested by the caller
        /// </summary>
        public List<Screen> GetSelectedScreensInformation(List<int> pScreenNumberList)
        {
            // Builds independent copies of the requested screens, in the order of the requested
            // numbers. Number 0 is skipped.
            List<Screen> lstScreenInfo = new List<Screen>();
            Int32 lstScreenIndex = 0;
            for (int liCnt = 0; liCnt < pScreenNumberList.Count; liCnt++)
            {
                if (pScreenNumberList[liCnt] != 0)
                {
                    lstScreenIndex = GetScreenIndex(pScreenNumberList[liCnt]);

                    // The copy is built from the source's header structure and then assigned the
                    // same structure again through the property.
                    Screen.Prizm3ScreenHeader objpri3scrheader = _scrManagerScreens[lstScreenIndex].Prizm3ScreenStructure;
                    Screen objScreen = new Screen(objpri3scrheader);
                    objScreen.Prizm3ScreenStructure = objpri3scrheader;
                    //Copy Screen Members
                    objScreen.ProductID = _scrManagerScreens[lstScreenIndex].ProductID;
                    objScreen.ScreenName = _scrManagerScreens[lstScreenIndex].ScreenName;
                    objScreen.ScreenDescription = _scrManagerScreens[lstScreenIndex].ScreenDescription;

                    objScreen.NewlyCreatedScreen = _scrManagerScreens[lstScreenIndex].NewlyCreatedScreen;

                    // Resets the copy's working state before its shape list is emptied and
                    // refilled from the source.
                    objScreen.setTempData(30);
                    objScreen.ScreenShapes.Clear();

                    // Each shape is cloned through its type's copy constructor, chosen by
                    // _shapeID, so edits to the copy do not touch the original. An ID with no case
                    // leaves objshape null, and null is still added.
                    for (int liCount = 0; liCount < _scrManagerScreens[lstScreenIndex].ScreenShapes.Count; liCount++)
                    {
                        Shape objshape = null;
                        switch (((Shape)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount])._shapeID)
                        {
                            case DrawingObjects.RECTANGLE:
                                objshape = new RectangleShape(((RectangleShape)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.ELLIPSE:
                                objshape = new Ellipse(((Ellipse)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.ROUNDRECT:
                                objshape = new RoundRect(((RoundRect)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.PIE:
                                objshape = new Pie(((Pie)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.ARC:
                                objshape = new Arc(((Arc)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            // Every button and lamp action type in this group is cloned as a
                            // BitWizard.
                            case DrawingObjects.BITLAMP:
                            case DrawingObjects.BITBUTTON:
                            case DrawingObjects.GOTO:
                            case DrawingObjects.NEXT:
                            case DrawingObjects.PREV:
                            case DrawingObjects.GOTOPOPUPSCREEN:
                            case DrawingObjects.HIDEPOPUPSCREEN:
                            case DrawingObjects.SET:
                            case DrawingObjects.RESET:
                            case DrawingObjects.TOGGLE:
                            case DrawingObjects.WRITEVALUETOTAG:
                            case DrawingObjects.ADDVALUETOTAG:
                            case DrawingObjects.SUBTRACTVALUEFROMTAG:
                            case DrawingObjects.ADDTAGS:
                            case DrawingObjects.SUBTRACTTAGS:
                            case DrawingObjects.PRINT:
                            case DrawingObjects.MOMENTARY:
                                objshape = new BitWizard(((BitWizard)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.TEXTWIZARD:
                                objshape = new TextWizard(((TextWizard)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.DISPLAYDATACOIL:
                                objshape = new CoilDisplayData(((CoilDisplayData)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;

                            case DrawingObjects.DISPLAYDATAREGISTER:
                                objshape = new RegisterDisplayData(((RegisterDisplayData)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                                objshape = new RegisterTextDisplayData(((RegisterTextDisplayData)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.BITMAP:
                                objshape = new Picture(((Picture)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.ADVANCEDPICTURE:
                                objshape = new AdvancedPicture(((AdvancedPicture)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.CURSOR:
                                objshape = new AdvancedCursor(((AdvancedCursor)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            // Word buttons and word lamps are both cloned as WordWizard.
                            case DrawingObjects.WORDBUTTON:
                                objshape = new WordWizard(((WordWizard)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.WORDLAMP:
                                objshape = new WordWizard(((WordWizard)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.GROUP:
                                objshape = new Group(((Group)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.LINE:
                                objshape = new Line(((Line)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.POLYLINE:
                                objshape = new PolyLine(((PolyLine)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.ANALOGMETER:
                                objshape = new AnalogMeter(((AnalogMeter)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.KEYPAD:
                                objshape = new Keypad(((Keypad)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.DATE:
                                objshape = new Date(((Date)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.TIME:
                                objshape = new Time(((Time)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.SINGLEBARGRAPH:
                                objshape = new SingleBargraph(((SingleBargraph)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.MULTIPLEBARGRAPH:
                                objshape = new BarGraph(((BarGraph)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.TEXTOBJECT:
                                objshape = new TextObject(((TextObject)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.EMAILLOG:
                                objshape = new EmailLog(((EmailLog)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.ADVANGMETER:
                                objshape = new AdvancedAnalogMeter(((AdvancedAnalogMeter)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            case DrawingObjects.ADVBARGRAPH:
                                objshape = new AdvancedSingleBargraph(((AdvancedSingleBargraph)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                            //For Meter screen
                            case DrawingObjects.SCALE:
                                objshape = new Scale(((Scale)_scrManagerScreens[lstScreenIndex].ScreenShapes[liCount]));
                                break;
                        }
                        objScreen.ScreenShapes.Add(objshape);
                    }

                    // Tasks are passed through TaskManager.CopyTask one by one, and each result
                    // goes into the matching list on the copy. The before-showing, while-showing
                    // and after-hiding order is kept.
                    for (int liCount = 0; liCount < _scrManagerScreens[lstScreenIndex].BeforeShowingTaskIDList.Count; liCount++)
                        objScreen.BeforeShowingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(_scrManagerScreens[lstScreenIndex].BeforeShowingTaskIDList[liCount])));
                    for (int liCount = 0; liCount < _scrManagerScreens[lstScreenIndex].WhileShowingTaskIDList.Count; liCount++)
                        objScreen.WhileShowingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(_scrManagerScreens[lstScreenIndex].WhileShowingTaskIDList[liCount])));
                    for (int liCount = 0; liCount < _scrManagerScreens[lstScreenIndex].AfterHidingTaskIDList.Count; liCount++)
                        objScreen.AfterHidingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(_scrManagerScreens[lstScreenIndex].AfterHidingTaskIDList[liCount])));
                    lstScreenInfo.Add(objScreen);
                }
            }
            return lstScreenInfo;
        }

        /// <summary>
        /// Retrieves the names of all the screens in the current screen manager data set
        /// </summary>
        /// <returns></returns>
        public List<string> GetScreenNamesList()
        {
            // Screen 0's name is included only when PasswordScreenDisplay is set.
            List<string> lstScreenNames = new List<string>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (CommonConstants.PasswordScreenDisplay)
                {
                    lstScreenNames.Add(_scrManagerScreens[liCnt].ScreenName);
                }
                else
                {
                    if (_scrManagerScreens[liCnt].ScreenNumber != 0)
                    {
                        lstScreenNames.Add(_scrManagerScreens[liCnt].ScreenName);
                    }
                }
            }
            return lstScreenNames;
        }

        /// <summary>
        /// To get all the accessLevelHomeScreen's screen names list except current Access Level Home Screen for TSeriesX
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<string, int>> GetAccLvlHomScrNamesLst()
        {
            // Lists name and number pairs for screens of type "0", or also type "5" when the
            // product does not support access levels. Both cases need a nonzero number and
            // _accessLevelScreen equal to 0, so screens already tied to an access level are left
            // out.
            List<KeyValuePair<string, int>> lstScreenNames = new List<KeyValuePair<string, int>>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (CommonConstants.IsAccessLvlsupported(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_scrManagerScreens[liCnt].ScreenType == "0" && _scrManagerScreens[liCnt].ScreenNumber != 0
                    && _scrManagerScreens[liCnt]._accessLevelScreen == 0)
                        lstScreenNames.Add(new KeyValuePair<string, int>(_scrManagerScreens[liCnt].ScreenName, (int)_scrManagerScreens[liCnt].ScreenNumber));
                }
                else
                {
                    if ((_scrManagerScreens[liCnt].ScreenType == "0" || _scrManagerScreens[liCnt].ScreenType == "5")&& _scrManagerScreens[liCnt].ScreenNumber != 0
                        && _scrManagerScreens[liCnt]._accessLevelScreen == 0)
                        lstScreenNames.Add(new KeyValuePair<string, int>(_scrManagerScreens[liCnt].ScreenName, (int)_scrManagerScreens[liCnt].ScreenNumber));
                }
            }
            return lstScreenNames;
        }

        /// <summary>
        /// Retrieves the numbers of all the screens in the current screen manager data set
        /// </summary>
        /// <returns></returns>
        public List<int> GetScreenNumbersList()
        {
            // Same filter as GetScreenNamesList, returning numbers instead of names.
            List<int> lstScreenNumbers = new List<int>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (CommonConstants.PasswordScreenDisplay)
                {
                    lstScreenNumbers.Add((int)_scrManagerScreens[liCnt].ScreenNumber);
                }
                else
                {
                    if (_scrManagerScreens[liCnt].ScreenNumber != 0)
                    {
                        lstScreenNumbers.Add((int)_scrManagerScreens[liCnt].ScreenNumber);
                    }
                }
            }
            return lstScreenNumbers;
        }

        /// <summary>
        /// Retrieves the numbers of the updated screens in the current screen manager data set.
        /// Check only for screens being updated
        /// </summary>
        /// <returns></returns>
        public List<int> GetUpdatedScreenNumbersList()
        {
            // A screen counts as updated only while ScreenFlag is set. SetScreenDirtyFlag sets it,
            // and WriteScreenInfoXML clears it after writing the screen's objects.
            List<int> lstScreenNumbers = new List<int>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].ScreenFlag)
                {
                    if (CommonConstants.PasswordScreenDisplay)
                    {
                        lstScreenNumbers.Add((int)_scrManagerScreens[liCnt].ScreenNumber);
                    }
                    else
                    {
                        if (_scrManagerScreens[liCnt].ScreenNumber != 0)
                        {
                            lstScreenNumbers.Add((int)_scrManagerScreens[liCnt].ScreenNumber);
                        }
                    }
                }
            }
            return lstScreenNumbers;
        }


        public List<string> GetPopUpScreenNamesList()
        {
            // A screen counts as a popup when its header's _BasePopupType is 1. No screen-0 or
            // PasswordScreenDisplay filter applies here.
            List<string> lstScreenNames = new List<string>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].Prizm3ScreenStructure._BasePopupType == 1)
                {
                    lstScreenNames.Add(_scrManagerScreens[liCnt].ScreenName);
                }
            }
            return lstScreenNames;
        }

        public List<int> GetPopUpScreenNumbersList()
        {
            // Same popup test as GetPopUpScreenNamesList, returning numbers in list order.
            List<int> lstScreenNumbers = new List<int>();
            for (int liCnt = 0; liCnt < _scrManagerScreens.Count; liCnt++)
            {
                if (_scrManagerScreens[liCnt].Prizm3ScreenStructure._BasePopupType == 1)
                {
                    lstScreenNumbers.Add((int)_scrManagerScreens[liCnt].ScreenNumber);
                }
            }
            return lstScreenNumbers;
        }
    }
    #endregion 
}
