/*
 * Routes the screen work of the project to its screen manager, and keypad loading to the keypad
 * manager. A few steps are built here: adding missing default pop-up and factory screens by
 * number, handing factory screens the project's default tags, and filling web-screen tag address
 * bytes before HTML generation. It also reads and updates the selected objects of a screen and
 * imports a screen from another project through the manager's per-object import check. The
 * reserved-screen adders check IsScreenNumberPresent before each add, so calling them again adds
 * only the screens still missing. Add, update, duplicate, import and conversion calls set
 * DirtyFlag; most plain forwarders don't set it here.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Screens (screen manager)
        public override void AddNewScreen(CommonConstants.ScreenInfo pScreenInfo)
        {
            _projectScreenManager.AddNewScreen(pScreenInfo);
            // The flag is set after the manager call, so if the add throws, the project is not
            // marked dirty.
            DirtyFlag = true;
        }

        public override void UpdateScreen(CommonConstants.ScreenInfo pScreenInfo, int pIndex)
        {
            _projectScreenManager.UpdateScreen(pScreenInfo, pIndex);
            DirtyFlag = true;
        }

        public override DeleteScreenMessage DeleteScreen(int pScreenNumber, ref StringBuilder pListOfAssociatedScreens)
        {
            // Unlike AddNewScreen, UpdateScreen and DuplicateScreen, this override doesn't set
            // DirtyFlag itself; the caller gets the manager's DeleteScreenMessage unchanged.
            return _projectScreenManager.DeleteScreen(pScreenNumber, ref pListOfAssociatedScreens);
        }

        public override void DuplicateScreen(string pScreenName, int pScreenNumber, int pIndex)
        {
            _projectScreenManager.DuplicateScreen(pScreenName, pScreenNumber, pIndex);
            DirtyFlag = true;
        }

        public void AddActionIDInUndoStack(ActionID pActionID)
        {
            _projectScreenManager.AddActionIDInUndoStack(pActionID);
        }

        public void AddBatchEntryScreen(int iProductID)
        {
            _projectScreenManager.AddBatchEntryScreen(iProductID);
        }

        public void ConvertColorValues(int Source, int Dest)
        {
            _projectScreenManager.ConvertColorValues(Source, Dest);
        }

        public void CreateTouchKeysForLocalKeys(int Width, int height, Graphics g)
        {
            _projectScreenManager.CreateTouchKeysForLocalKeys(Width, height, g);
        }

        public void CreateZipFileFromUploadedProject()
        {
            _projectScreenManager.CreateZipFileFromUploadedProject();
        }

        public bool Create_ImageData()
        {
            return _projectScreenManager.Create_ImageData();
        }

        public void DeletePopupScreens()
        {
            _projectScreenManager.DeletePopupScreens();
        }

        public void DeleteScreenKeys()
        {
            _projectScreenManager.DeleteScreenKeys();
        }

        public void DeleteScreen_Usage(int pScreenNumber, ref StringBuilder pListOfAssociatedScreens, ref ArrayList scrObjListVarInfo)
        {
            _projectScreenManager.DeleteScreen_Usage(pScreenNumber, ref pListOfAssociatedScreens, ref scrObjListVarInfo);
        }

        public void DeleteWebScreenOnProductConversion(int ScreenNumber)
        {
            _projectScreenManager.DeleteWebScreenOnProductConversion(ScreenNumber);
        }

        public void GenerateHTMLPages(string strProjectPath, ushort scrNumber)
        {
            // Every web-screen tag that has a direct address is given its address bytes before any
            // page is generated. The bytes are computed by GetTagDirectAddressBytes from the tag
            // ID and the ID of the node that owns the tag. The (int) unboxing throws
            // InvalidCastException if the list holds anything other than boxed ints.
            foreach (object objID in _projectScreenManager.GetDirectAddressTagIDListForWebScreens())
            {
                int iTagID = (int)objID;
                _projectScreenManager.AssignDirectTagAddressBytesForWebScreens(iTagID, GetTagDirectAddressBytes(iTagID, ProjectTagInformation.GetNodeID(_projectID, iTagID)));
            }
            // Page generation runs after the loop, so every direct-address tag of the web screens
            // already has its bytes assigned.
            _projectScreenManager.GenerateHTMLPages(strProjectPath, scrNumber);
        }

        public void GetAddressList(ref ArrayList objList, string InstructionName, int Add, int pScreenNumber, ref ArrayList objFindList)
        {
            _projectScreenManager.GetAddressList(ref objList, InstructionName, Add, pScreenNumber, ref objFindList);
        }

        public List<int> GetAfterHidingTaskIDList(int pScreenNumber)
        {
            return _projectScreenManager.GetAfterHidingTaskIDList(pScreenNumber);
        }

        public List<CommonConstants.ScreenInfo> GetAllEmailScreensInfoExceptFactory()
        {
            return _projectScreenManager.GetAllEmailScreensInfoExceptFactory();
        }

        public List<CommonConstants.ScreenInfo> GetAllWebScreensInfoExceptFactory()
        {
            return _projectScreenManager.GetAllWebScreensInfoExceptFactory();
        }

        public ArrayList GetAssociatedTemplateScreenInfo(ArrayList listImportScreens)
        {
            return _projectScreenManager.GetAssociatedTemplateScreenInfo(listImportScreens);
        }

        public List<int> GetBeforeShowingTaskIDList(int pScreenNumber)
        {
            return _projectScreenManager.GetBeforeShowingTaskIDList(pScreenNumber);
        }

        public List<DriverInformation> GetDriverInformation()
        {
            return _projectScreenManager.GetDriverInformation();
        }

        public List<int> GetPressTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            return _projectScreenManager.GetPressTaskIDList(pScreenNumber, pShapeIndex);
        }

        public List<int> GetPressedTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            return _projectScreenManager.GetPressedTaskIDList(pScreenNumber, pShapeIndex);
        }

        public List<int> GetReleasedTaskIDList(int pScreenNumber, int pShapeIndex)
        {
            return _projectScreenManager.GetReleasedTaskIDList(pScreenNumber, pShapeIndex);
        }

        public Screen GetScreenDataForHistorical(int ScreenNumber)
        {
            return _projectScreenManager.GetScreenDataForHistorical(ScreenNumber);
        }

        public void GetScreenDetails(ref ArrayList objList)
        {
            _projectScreenManager.GetScreenDetails(ref objList);
        }

        public List<GlobalKeys> GetScreenKeysList(int pScreenNumber)
        {
            return _projectScreenManager.GetScreenKeysList(pScreenNumber);
        }

        public CommonConstants.ScreenMemoryStatus GetScreenMemoryStatus(ushort pusScreenNumber)
        {
            return _projectScreenManager.GetScreenMemoryStatus(pusScreenNumber);
        }

        public int GetScreenNumber(string strName)
        {
            return _projectScreenManager.GetScreenNumber(strName);
        }

        public ArrayList GetTemplateScreenInformation()
        {
            return _projectScreenManager.GetTemplateScreenInformation();
        }

        public int GetTotalBaseScreenCount()
        {
            return _projectScreenManager.GetTotalBaseScreenCount();
        }

        public int GetTotalTemplateScreenCount()
        {
            return _projectScreenManager.GetTotalTemplateScreenCount();
        }

        public List<int> GetWhileShowingTaskIDList(int pScreenNumber)
        {
            return _projectScreenManager.GetWhileShowingTaskIDList(pScreenNumber);
        }

        public bool IsAssociatedWithAnyScreen(int pScreenNumber, ref StringBuilder pListOfAssociatedScreens)
        {
            return _projectScreenManager.IsAssociatedWithAnyScreen(pScreenNumber, ref pListOfAssociatedScreens);
        }

        public bool IsDataLoggerGroupPresentinBitButtonTaskQT(byte pGroupIndex)
        {
            return _projectScreenManager.IsDataLoggerGroupPresentinBitButtonTaskQT(pGroupIndex);
        }

        public bool IsHMIScreenExists(int screenNumber)
        {
            return _projectScreenManager.IsHMIScreenExists(screenNumber);
        }

        public bool IsHistoricalTrendPresent()
        {
            return _projectScreenManager.IsHistoricalTrendPresent();
        }

        public bool IsImageUsedIn_XYPlot(string strImage)
        {
            return _projectScreenManager.IsImageUsedIn_XYPlot(strImage);
        }

        public bool IsKeypadWithTagObject_Defined(int ScreenNumber)
        {
            return _projectScreenManager.IsKeypadWithTagObject_Defined(ScreenNumber);
        }

        public bool IsObjectPresent(List<int> pilstScreenNumber)
        {
            return _projectScreenManager.IsObjectPresent(pilstScreenNumber);
        }

        public bool IsScreenNamePresent(string pScreenName)
        {
            return _projectScreenManager.IsScreenNamePresent(pScreenName);
        }

        public bool IsScreenNamePresent(string pstrScreenName, int piScreenNumber)
        {
            return _projectScreenManager.IsScreenNamePresent(pstrScreenName, piScreenNumber);
        }

        public bool IsScreenNumberPresent(int pintScreenNumber)
        {
            return _projectScreenManager.IsScreenNumberPresent(pintScreenNumber);
        }

        public bool IsScreenPresentinProject(string pScreenName, int ScreenNumber)
        {
            return _projectScreenManager.IsScreenPresentinProject(pScreenName, ScreenNumber);
        }

        public bool IsScreenUsedInAnyTasks(int pScreenNumber)
        {
            return _projectScreenManager.IsScreenUsedInAnyTasks(pScreenNumber);
        }

        public void LoadDefaultKeypads(LXKeypadInfo pKeypadData)
        {
            // Keypads are the one item in this region served by the keypad manager instead of the
            // screen manager.
            _projectKeypadManager.LoadDefaultKeypads(pKeypadData);
        }

        public void PropertyChange()
        {
            _projectScreenManager.PropertyChange();
        }

        public void ReReadScreen(int scrNumber)
        {
            _projectScreenManager.ReReadScreen(scrNumber);
        }

        public void RefreshPixelInfo()
        {
            _projectScreenManager.RefreshPixelInfo();
        }

        public void RemoveOldScreenSaver_PasswordScreeen(int pProjectID, int pScreenNumber)
        {
            _projectScreenManager.RemoveOldScreenSaver_PasswordScreeen(pProjectID, pScreenNumber);
        }

        public void RemoveRefrenceofTemplateScreenFromImportScreenList(Screen objScreen)
        {
            _projectScreenManager.RemoveRefrenceofTemplateScreenFromImportScreenList(objScreen);
        }

        public void RemoveUnSupportedObjects()
        {
            _projectScreenManager.RemoveUnSupportedObjects();
        }

        public void SelectedLanguageChange(int pLanguageIndex)
        {
            _projectScreenManager.SelectedLanguageChange(pLanguageIndex);
        }

        public void SetBaseScreenHeightWidth(short shBottomRightX, short shBottomRightY)
        {
            _projectScreenManager.SetBaseScreenHeightWidth(shBottomRightX, shBottomRightY);
        }

        public void SetDataEntryObjectKeypadSettings()
        {
            _projectScreenManager.SetDataEntryObjectKeypadSettings();
        }

        public void SetGlobalOnOff(bool pState)
        {
            _projectScreenManager.SetGlobalOnOff(pState);
        }

        public void SetScreenDirtyFlag(int scrNumber)
        {
            _projectScreenManager.SetScreenDirtyFlag(scrNumber);
        }

        public void SetScreenKeysList(int pScreenNumber, List<GlobalKeys> pScreenKeysList)
        {
            _projectScreenManager.SetScreenKeysList(pScreenNumber, pScreenKeysList);
        }

        public void SetScreenName(string pstrScreenName, int piCurrentScreenNumber)
        {
            _projectScreenManager.SetScreenName(pstrScreenName, piCurrentScreenNumber);
        }

        public void SetScreenTasksListIDList(int pScreenNumber, List<int> pBeforeShowingTaskIDList, List<int> pWhileShowingTaskIDList, List<int> pAfterHidingTaskIDList)
        {
            _projectScreenManager.SetScreenTasksListIDList(pScreenNumber, pBeforeShowingTaskIDList, pWhileShowingTaskIDList, pAfterHidingTaskIDList);
        }

        public void SetState(int pState, bool pIncrDecr)
        {
            _projectScreenManager.SetState(pState, pIncrDecr);
        }

        public void SetTagIDFromName_ForUndefinedTag(string strAddress, string strName, int TagID)
        {
            _projectScreenManager.SetTagIDFromName_ForUndefinedTag(strAddress, strName, TagID);
        }

        public void SetTouchScreenTasksListIDList(int pScreenNumber, int pShapeIndex, List<int> pPressTaskIDList, List<int> pPressedTaskIDList, List<int> pReleasedTaskIDList)
        {
            _projectScreenManager.SetTouchScreenTasksListIDList(pScreenNumber, pShapeIndex, pPressTaskIDList, pPressedTaskIDList, pReleasedTaskIDList);
        }

        public void UpdateScreen_DirtyFlag()
        {
            _projectScreenManager.UpdateScreen_DirtyFlag();
        }

        public void updateTemplateScreenInfoImportScreen(Screen OldScreen, ushort ScreenNumber, string screenName)
        {
            _projectScreenManager.updateTemplateScreenInfoImportScreen(OldScreen, ScreenNumber, screenName);
        }
        #endregion

        #region Reserved, factory and pop-up screens
        public void AddNew_PasswordScreen(int piProductID)
        {
            // The password, login and change-password screens are built from the product ID alone;
            // the screen saver and Ethernet setting screens below also get the project's tag
            // manager.
            _projectScreenManager.AddPasswordScreen(piProductID);
        }

        public void AddScreenSaver_PasswordScreeen(int piProductID)
        {
            _projectScreenManager.AddScreenSavePassScreen(piProductID, _projectTagManager);
        }

        public void AddConfigureEthernetSetting_Screen(int piProductID)
        {
            _projectScreenManager.AddConfigureEthernetSettingScreen(piProductID, _projectTagManager);
        }

        public void AddAccessLevel_LoginScreen(int piProductID)
        {
            _projectScreenManager.AddAccessLevelLoginScreen(piProductID);
        }

        public void AddAccessLevel_ChangeLoginScreenPassword(int piProductID)
        {
            _projectScreenManager.AddAccessLevelChangeLoginScreenPassword(piProductID);
        }

        /// <summary>
        /// Adds the default pop-up screens the screen manager builds (numeric, hex, bit and the
        /// fourth keypad pop-up, 65001 to 65004) that the project does not have yet.
        /// </summary>
        public void AddDefaultPopUpscrens(int piProductID)
        {
            // Covers four numbers, 65001 to 65004 inclusive. A number already in the project is
            // skipped, so an existing pop-up is never rebuilt. DirtyFlag is not set here.
            for (int iScreenNumber = 65001; iScreenNumber <= 65004; iScreenNumber++)
            {
                if (!_projectScreenManager.IsScreenNumberPresent(iScreenNumber))
                    _projectScreenManager.AddNewPopupDefaultScreen(iScreenNumber, piProductID);
            }
        }

        /// <summary>
        /// After a product conversion, adds the factory screens of the new product that the
        /// project lacks: the mode selection menu (64901) and, for 4030/4020-compatible products,
        /// the hardware test screens (64951 onwards), the numbers the screen manager's builders
        /// handle.
        /// </summary>
        public void AddFactoryScreens_AfterConversion(int piProductID)
        {
            // The 4030 test comes first, so a product that passes both tests gets the 4030 range.
            // Example: a 4030-compatible product gets 7 hardware test screens (64951-64957), and a
            // product that is only 4020-compatible gets 11 (64951-64961).
            bool bl4030 = CommonConstants.IsProductCompatibleWith4030(piProductID);
            if (bl4030 || CommonConstants.IsProductCompatibleWith4020(piProductID))
            {
                // The builder names 64951-64957 for the 4030 family and 64951-64961 for the 4020.
                for (int iScreenNumber = 64951; iScreenNumber <= (bl4030 ? 64957 : 64961); iScreenNumber++)
                {
                    if (!_projectScreenManager.IsScreenNumberPresent(iScreenNumber))
                        _projectScreenManager.AddNewFHWTFactoryScreensFor4030(iScreenNumber, piProductID);
                }
                // For both of these families, the mode selection menu is added after the test
                // screens through the 4030 builder.
                if (!_projectScreenManager.IsScreenNumberPresent(64901))
                    _projectScreenManager.AddNewCommnFactoryScreenFor4030(64901, piProductID);
            }
            else if (!_projectScreenManager.IsScreenNumberPresent(64901))
                _projectScreenManager.AddNewCommnFactoryScreens(64901, piProductID);
            // The project is marked dirty even when every screen was already present and nothing
            // was added.
            DirtyFlag = true;
        }

        /// <summary>
        /// Hands the factory screens of a panel their tasks: the tag IDs and addresses of the
        /// system tags the factory screen objects show, looked up by address in the tag table.
        /// The 4030/4020 screens bind panel keys; the factory screens of the other panels (the
        /// common mode selection menu) give their buttons tasks through SetFactoryScreenTaskList,
        /// whose rows hold the tag address and, second, the tag name.
        /// </summary>
        public void SetFactoryScreenTaskForFP()
        {
            // The default tags of this project are the source for both task setters below.
            List<CommonConstants.Prizm3TagStructure> lstDefaultTags = ProjectTagInformation.getDefaultTags(_projectID);
            int[] arrTagId = new int[lstDefaultTags.Count];
            string[] arrTagAddress = new string[lstDefaultTags.Count];
            // The two-column arrays feed SetFactoryScreenTaskList. Example: a tag with ID 12,
            // address A and a null name gives ID row {12, 12} and address row {A, ""}.
            int[,] arrTagIdRows = new int[lstDefaultTags.Count, 2];
            string[,] arrTagAddressRows = new string[lstDefaultTags.Count, 2];
            for (int i = 0; i < lstDefaultTags.Count; i++)
            {
                // The chained assignment puts the same tag ID in the flat array and in both
                // columns of its row.
                arrTagId[i] = arrTagIdRows[i, 0] = arrTagIdRows[i, 1] = lstDefaultTags[i]._TagTagID;
                arrTagAddress[i] = arrTagAddressRows[i, 0] = lstDefaultTags[i]._TagAddress;
                arrTagAddressRows[i, 1] = lstDefaultTags[i]._TagName ?? "";
            }
            // The product comes from the project settings, not from a parameter. This is the same
            // 4030/4020 test that AddFactoryScreens_AfterConversion uses. Both sets of arrays are
            // filled whichever branch runs.
            if (CommonConstants.IsProductCompatibleWith4030(_projectSettings.ProductID) || CommonConstants.IsProductCompatibleWith4020(_projectSettings.ProductID))
                _projectScreenManager.SetFactoryScreenTaskFor4030(arrTagId, arrTagAddress, _projectSettings.ProductID);
            else
                _projectScreenManager.SetFactoryScreenTaskList(arrTagIdRows, arrTagAddressRows, _projectSettings.ProductID);
        }

        /// <summary>
        /// Makes the product current and resizes every screen to it (product conversion).
        /// </summary>
        public void SetScreenWidthHeight(int piProductID, int piWidth, int piHeight, float pfZoomH, float pfZoomY, Graphics pGraphics, int piColorSource, int piColorDest)
        {
            // The product is made current before the manager resizes and recolours the screens,
            // and the project is marked dirty only after both steps.
            MakeCurrentProduct(piProductID);
            _projectScreenManager.SetScreenWidthHeight(piWidth, piHeight, pfZoomH, pfZoomY, pGraphics, piColorSource, piColorDest);
            DirtyFlag = true;
        }

        public void UpdateAllDataEntryScreenNumber(ushort pOldScreenNumber, ushort pNewScreenNumber)
        {
            _projectScreenManager.UpdateAllDataEntryScreenNumber(pOldScreenNumber, pNewScreenNumber);
        }

        public List<GlobalKeys> GetScreenKeys(ushort puiScreenNumber)
        {
            return _projectScreenManager.GetScreenKeys(puiScreenNumber);
        }

        /// <summary>
        /// true when the (pop-up keypad) screen is assigned to a data entry object.
        /// </summary>
        public bool IsDataEntryObjectAssigned(int piScreenNumber)
        {
            return _projectScreenManager.IsScreenUsedInDataEntryObject(piScreenNumber);
        }

        /// <summary>
        /// The same check as IsScreenNumberPresent.
        /// </summary>
        public bool IsScreenPresentinProjectObvirio(int piScreenNumber)
        {
            return _projectScreenManager.IsScreenNumberPresent(piScreenNumber);
        }
        #endregion

        #region Selected objects
        /// <summary>
        /// The object types (DrawingObjects) of the objects selected on the screen.
        /// </summary>
        public ArrayList GetSelectedObjShapeID(int piScreenNumber)
        {
            ArrayList arrTypes = new ArrayList();
            // Only Shape entries give a type, so the result can be shorter than the selection; the
            // order follows the selection list.
            foreach (object objShape in GetSelectedObjectList(piScreenNumber))
            {
                if (objShape is Shape)
                    arrTypes.Add(((Shape)objShape)._shapeID);
            }
            return arrTypes;
        }

        /// <summary>
        /// Makes the tag at the address tag A of the pressed tasks of the selected objects.
        /// </summary>
        public void AssignTagIDToSelectedShapePressedTasks(string pstrTagAddress, int piScreenNumber)
        {
            int iTagID = ProjectTagInformation.GetTagID(_projectID, pstrTagAddress);
            // GetTagID returns -1 when no tag has that address; the method then returns with no
            // task changed and the screen not marked dirty.
            if (iTagID == -1)
                return;
            foreach (object objShape in GetSelectedObjectList(piScreenNumber))
            {
                if (!(objShape is Shape))
                    continue;
                List<int> lstTasks = ((Shape)objShape).GetPressedTaskIDList();
                // A shape with a null task list is skipped. Otherwise every pressed task of every
                // selected shape gets the tag through SetTagID1.
                if (lstTasks == null)
                    continue;
                foreach (int iTaskID in lstTasks)
                    TaskManager.SetTagID1(iTaskID, iTagID);
            }
            // The screen is marked dirty once, even if no selected shape had any task; the
            // project's DirtyFlag is not set here.
            _projectScreenManager.SetScreenDirtyFlag(piScreenNumber);
        }
        #endregion

        #region Screen import
        /// <summary>
        /// The screen of this (import) project with the given number, or null.
        /// </summary>
        public Screen GetImportScreenData(int piScreenNumber)
        {
            // The manager is asked for a one-element screen list; a null or empty answer gives
            // null.
            List<Screen> lstScreens = _projectScreenManager.GetSelectedScreensInformation(new List<int>(new int[] { piScreenNumber }));
            if (lstScreens != null && lstScreens.Count > 0)
                return lstScreens[0];
            return null;
        }

        /// <summary>
        /// The screens of this (import) project.
        /// </summary>
        public List<CommonConstants.ScreenInfo> GetImportedScreenInformation()
        {
            // Calls the base method explicitly, because this class hides GetScreenInformation with
            // its own version below.
            return base.GetScreenInformation();
        }

        /// <summary>
        /// Number and name of every screen, for the printout. (Project.GetScreenInformation gives
        /// the full screen records; callers holding a ProjectPrizm3 get this list.)
        /// </summary>
        public new List<CommonConstants.ScreenInformation> GetScreenInformation()
        {
            // Follows the order of the base list. The number is turned into text, e.g. 65001
            // becomes "65001", and the name is copied as is.
            List<CommonConstants.ScreenInformation> lstScreens = new List<CommonConstants.ScreenInformation>();
            foreach (CommonConstants.ScreenInfo objScreen in base.GetScreenInformation())
            {
                CommonConstants.ScreenInformation objInfo = new CommonConstants.ScreenInformation();
                objInfo._ScreenNumber = objScreen.usScrNumber.ToString();
                objInfo._ScreenName = objScreen.strScrName;
                lstScreens.Add(objInfo);
            }
            return lstScreens;
        }

        /// <summary>
        /// Adds a screen taken from another project under the given name and number. Each object
        /// goes through the screen manager's import check (tags, pictures, languages); objects it
        /// rejects are left out and their errors go to the error list.
        /// </summary>
        public void AddImportedScreen(Screen pobjScreen, string pstrExistingApplPath, string pstrScreenName, ushort pusScreenNumber, ArrayList parrImportErrorsList, short pshLangCount)
        {
            // The screen's own shape list is edited in place, so the Screen object the caller
            // passed comes back holding only the accepted objects.
            ArrayList arrShapes = pobjScreen.ScreenShapes;
            ArrayList arrImported = new ArrayList();
            foreach (object objItem in arrShapes)
            {
                Shape objShape = objItem as Shape;
                if (objShape == null)
                    continue;
                bool blAddObject = true;
                // blAddObject starts true and the manager may clear it; an object is kept only
                // while it stays true and the returned shape is not null.
                Shape objImported = _projectScreenManager.GetImportedShape(objShape, pstrExistingApplPath, pstrScreenName, pusScreenNumber, parrImportErrorsList, ref blAddObject, pshLangCount);
                if (blAddObject && objImported != null)
                    arrImported.Add(objImported);
            }
            // The list is cleared and refilled after the loop, because changing an ArrayList while
            // foreach enumerates it throws InvalidOperationException.
            arrShapes.Clear();
            arrShapes.AddRange(arrImported);
            // The header is read into a local, given the new number and assigned back; if
            // Prizm3ScreenHeader is a struct, the assignment is what stores the change.
            Screen.Prizm3ScreenHeader objHeader = pobjScreen.Prizm3ScreenStructure;
            objHeader.usScreenNumber = pusScreenNumber;
            pobjScreen.Prizm3ScreenStructure = objHeader;
            pobjScreen.ScreenName = pstrScreenName;
            // The screen is tagged with this project's file product ID, cast to the ProductID
            // enum.
            pobjScreen.ProductID = (ProductID)ProductIDForFiles;
            List<Screen> lstScreens = new List<Screen>();
            lstScreens.Add(pobjScreen);
            List<Screen> lstExisting = new List<Screen>();
            // The existing-screen list is filled through ref by IsScreenAlreadyPresent and then
            // handed to CopyScreenAcrossProjects together with the one-screen list.
            _projectScreenManager.IsScreenAlreadyPresent(lstScreens, ref lstExisting);
            _projectScreenManager.CopyScreenAcrossProjects(lstScreens, lstExisting);
            DirtyFlag = true;
        }
        #endregion

        #region Screen checks
        /// <summary>
        /// Collects into parrList the tags of the screens' while-showing tasks that the unit can't
        /// reach; true when there are any.
        /// </summary>
        public bool CheckWhileShowingScreenTaskTags(ArrayList parrList, ArrayList parrScreenList)
        {
            // The count is taken before the call, so only entries the manager appends decide the
            // result. Example: a list with 3 entries that grows to 5 gives true, and one that
            // stays at 3 gives false. A null parrList throws NullReferenceException here.
            int iCountBefore = parrList.Count;
            _projectScreenManager.CheckWhileShowingScreenTaskTags(_projectTagManager, _projectNodeManager, parrList, parrScreenList);
            return parrList.Count > iCountBefore;
        }
        #endregion
    }
}
