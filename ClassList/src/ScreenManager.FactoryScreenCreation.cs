using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;



namespace ClassList
{
    /// <summary>
    /// Represents the class which stores manager screen collection
    /// </summary>
    public partial class ScreenManager
    {
        #region "Public Functions"
        /// <summary>
        /// this function retuns the list of speedometer shapes id of all the screens itereting one by one 
        /// </summary>
        public ArrayList GetSpeedometerShapeIDList()
        {
            // Each non-ladder screen appends its speedometer shape IDs to the list it is given and
            // returns it. The result holds entries in screen order, and it is empty when there are
            // no screens or every screen is a ladder screen.
            ArrayList _arrTagIDShpLst = new ArrayList();
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    _arrTagIDShpLst = _scrManagerScreens[loopVar].GetspeedometerShapeIDList(_arrTagIDShpLst);
                }
            }
            // This drops the spare capacity left from growing the list during the loop.
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;

        }

        /// <summary>
        /// this function retuns the list of trend shapes id of all the screens itereting one by one 
        /// </summary>
        public ArrayList GetTrendShapeIDList()
        {
            // Same accumulation as the speedometer list: ladder screens are skipped and an empty
            // list comes back if none match.
            ArrayList _arrTagIDShpLst = new ArrayList();
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    _arrTagIDShpLst = _scrManagerScreens[loopVar].GetTrendShapeIDList(_arrTagIDShpLst);
                }
            }
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;

        }

        /// <summary>
        /// this function retuns number of bars the shape
        /// </summary>
        public Byte GetNoOfBars(int piShapeID)
        {
            // The first non-ladder screen that reports a non-zero bar count wins. The result is 0
            // when the shape is on no screen or really has zero bars, so the caller cannot tell
            // these apart.
            byte _bytNoOfTags = 0;
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    _bytNoOfTags = _scrManagerScreens[loopVar].GetNoOfBars(piShapeID);
                    if (_bytNoOfTags != 0)
                    {
                        break;
                    }
                }
            }
            return _bytNoOfTags;
        }

        /// <summary>
        /// this function retuns no of tags in the shape
        /// </summary>
        public Byte GetNoOfTags(int piShapeID)
        {
            // The first non-zero tag count found wins. 0 means not found or no tags.
            byte _bytNoOfTags = 0;
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    _bytNoOfTags = _scrManagerScreens[loopVar].GetNoOfTags(piShapeID);
                    if (_bytNoOfTags != 0)
                    {
                        break;
                    }
                }
            }
            return _bytNoOfTags;
        }

        /// <summary>
        /// this function retuns the list of direct address shapes id of all the screens itereting one by one 
        /// </summary>
        public ArrayList GetDirectAddressTagIDList()
        {
            // The direct-address tag IDs of every non-ladder screen are appended in screen order.
            ArrayList _arrTagIDShpLst = new ArrayList();
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    _arrTagIDShpLst = _scrManagerScreens[loopVar].GetDirectAddTagIDList(_arrTagIDShpLst);
                }
            }
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;

        }

        /// <summary>
        /// this function retuns the list of updated direct address shapes id of all the screens itereting one by one 
        /// </summary>
        public ArrayList GetUpdatedDirectAddressTagIDList()
        {
            ArrayList _arrTagIDShpLst = new ArrayList();
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[loopVar].ScreenNumber))
                {
                    // Only screens whose ScreenFlag is set add their entries. Unflagged screens
                    // are left out of this updated list.
                    if (_scrManagerScreens[loopVar].ScreenFlag)
                        _arrTagIDShpLst = _scrManagerScreens[loopVar].GetDirectAddTagIDList(_arrTagIDShpLst);
                }
            }
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;

        }

        /// <summary>
        /// this function retuns the updated direct address shape id list in a particular screen
        /// </summary>
        /// <param name="pScrnIndex">screen index</param>
        /// <returns>List of array containing the tagid and shapeid</returns>
        public ArrayList GetDirectAddressTagIDList(int pScrnIndex)
        {
            // This takes a screen index, not a screen number. An index outside the collection
            // throws ArgumentOutOfRangeException. A ladder screen yields an empty list.
            ArrayList _arrTagIDShpLst = new ArrayList();
            if (!CommonConstants.IsLadderScreen(_scrManagerScreens[pScrnIndex].ScreenNumber))
            {
                _arrTagIDShpLst = _scrManagerScreens[pScrnIndex].GetDirectAddTagIDList(_arrTagIDShpLst);
            }
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;

        }
        #endregion
       

        #region " Public Query Functions "

        /// <summary>
        /// this function retuns the block object list for a specified screen
        /// </summary>
        /// <param name="piScreenNumber">screen number</param>
        /// <returns>the block object list for a specified screen</returns>
        public List<CommonConstants.BlockList> GetScreenBlockObjectList(int piScreenNumber)
        {
            // This searches by screen number. If no screen matches, a new empty list is returned;
            // otherwise the screen's own list is returned.
            List<CommonConstants.BlockList> _lstBlockList = new List<CommonConstants.BlockList>();

            for (int loopVer = 0; loopVer < _scrManagerScreens.Count; loopVer++)
            {
                if (_scrManagerScreens[loopVer].ScreenNumber == piScreenNumber)
                {
                    _lstBlockList = _scrManagerScreens[loopVer].ScreenBlockObjectList;
                    break;
                }
            }
            return _lstBlockList;
        }

        /// <summary>
        /// Get block list for a given shape id
        /// the function iterates the screen manager screens and return the blocklist for the screen
        /// in which the shape id is present 
        /// </summary>
        /// <param name="piShapeId">shapeid for which the block list is to be fetched</param>
        /// <returns>the blocklist for a shape id</returns>
        public List<CommonConstants.BlockList> GetScreenBlockListForShapeId(int piShapeId)
        {
            // The block list of the first screen holding the shape is returned. Ladder screens are
            // not excluded here. If no screen holds the shape, an empty list is returned.
            List<CommonConstants.BlockList> _lstBlockList = new List<CommonConstants.BlockList>();
            for (int loopVer = 0; loopVer < _scrManagerScreens.Count; loopVer++)
            {
                if (_scrManagerScreens[loopVer].IsScreenContainsShape(piShapeId))
                {
                    _lstBlockList = _scrManagerScreens[loopVer].ScreenBlockObjectList;
                    break;
                }
            }
            return _lstBlockList;
        }

        /// <summary>
        /// this function checks if a tag in any of the screen is present in historical trend group or not
        /// the function ietrates to check if any of the screen contains the tag id in any of its historical
        /// trend logging group
        /// </summary>
        /// <param name="pTagId">the tag ids to be checked for presence in historical managed screen collection</param>
        /// <returns>true if tag is present in historical trend else false</returns>
        public bool IsTagPresentinHistoricalTrend(int pTagId)
        {

            // Screens without a historical trend are skipped before their tags are checked. The
            // method returns true on the first match.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].IsHistoricalTrendPresent)
                {
                    if (_scrManagerScreens[loopVar].IsTagPresentInHistoricalTrend(pTagId))
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// this function gets the access group no and the group index for the specified shapeid
        /// the function uses the screen manager collection to get the tag ids and their group no and index
        /// </summary>
        /// <param name="piShapeID">the shape id for which the grp no and index is to be got</param>
        /// <returns>the access group no and group index if shape is found else 0</returns>
        public int[] GetHisLoggedTagIDs(int piShapeID)
        {
            // If the shape is not found, the result is a four-element array of zeros.
            int[] _arrTagIDShpLst = new int[4];

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsHistoricalTrendPresent && _scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _arrTagIDShpLst = _scrManagerScreens[i].GetHisLoggedIDList(piShapeID);
                        break;
                    }
                }
            }
            return _arrTagIDShpLst;
        }

        /// <summary>
        /// this function uses the manager collection to check in which screen the shape is present
        /// the function gives the ScreenObjectcls form of the shape to set the historical access group
        /// of the shape
        /// </summary>
        /// <param name="piShapeID">shapeid for which the access groups are to be set</param>
        /// <param name="btarrGrpNos">byte array containing the group no</param>
        /// <param name="btarrTagIndex">byte array containig the group index</param>
        public void SetHisTrendShapeGrpNo(int piShapeID, byte[] btarrGrpNos, byte[] btarrTagIndex)
        {
            
             // Only the first screen with a historical trend that holds the shape is updated. The
             // method returns without doing anything if none does.
             for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                 if (_scrManagerScreens[i].IsHistoricalTrendPresent && _scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                 {
                     _scrManagerScreens[i].SetHisTrendShapeGrpNo(piShapeID, btarrGrpNos, btarrTagIndex);
                     return;
                 }
             }
        }

        /// <summary>
        /// this function retuns the list of shapes id that has logging access group
        /// the function iterates the screens to get the shape id that has logging 
        /// access groups
        /// </summary>
        /// <returns>the list of shapes id that has historical trend</returns>
        public ArrayList GetHisTrendShapeIDList()
        {
            // The historical trend shape IDs of all non-ladder screens are collected in screen
            // order.
            ArrayList _arrTagIDShpLst = new ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    _arrTagIDShpLst = _scrManagerScreens[i].GetHisTrendShapeIDList(_arrTagIDShpLst);
                }
            }
            _arrTagIDShpLst.TrimToSize();
            return _arrTagIDShpLst;
        }

        /// <summary>
        /// this function uses the manager collection to change the language of the shapes 
        /// int the screens and sets the dirty flag of each changed screen
        /// </summary>
        /// <param name="pLanguageIndex">the selected language index</param>
        public void SelectedLanguageChange(int pLanguageIndex)
        {
            // Screen 0 and factory screens keep their text. ScreenType is stored as text, so the
            // enum is compared as the string of its integer value. Every changed screen is marked
            // dirty so it gets saved.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (_scrManagerScreens[i].ScreenNumber != 0 && _scrManagerScreens[i].ScreenType != Convert.ToInt32(ScreenType.Factory).ToString())
                {
                    _scrManagerScreens[i].SelectedLanguageChange(pLanguageIndex);
                    _scrManagerScreens[i].DirtyFlag = true;
                }
            }
        }

        /// <summary>
        /// this function returns the object count of the particular screen
        /// </summary>
        /// <param name="pstrScreenName">screen name</param>
        /// <returns>the object count of the particular screen</returns>
        public int GetObjectCount(String pstrScreenName)
        {
            // The loop does not stop at a match, so with duplicate names the last screen's shape
            // count is returned. 0 means no screen has that name.
            int _intObjeCnt = 0;
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
                if (_scrManagerScreens[loopVar].ScreenName == pstrScreenName)
                    _intObjeCnt = _scrManagerScreens[loopVar].ScreenShapes.Count;
            return _intObjeCnt;
        }

        /// <summary>
        /// this function gets screen information
        /// </summary>
        /// <param name="piScreenNo">screen number</param>
        /// <returns>return screen information as screeninfo type</returns>
        public CommonConstants.ScreenInfo GetScreensInformation(int piScreenNo)
        {
            List<CommonConstants.ScreenInfo> _arrLstTmpScrn = new List<CommonConstants.ScreenInfo>();
            CommonConstants.ScreenInfo _tempScrnInfo = new CommonConstants.ScreenInfo();

            // Screen 0 is listed only when password screen display is on. Otherwise asking for
            // screen 0 returns an empty ScreenInfo.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (CommonConstants.PasswordScreenDisplay)
                {
                    _arrLstTmpScrn.Add(FillScreenInfo(loopVar));
                }
                else
                {
                    if (_scrManagerScreens[loopVar].ScreenNumber != 0)
                    {
                        _arrLstTmpScrn.Add(FillScreenInfo(loopVar));
                    }
                }
            }
            for (int loopVar = 0; loopVar < _arrLstTmpScrn.Count; loopVar++)
            {
                if (_arrLstTmpScrn[loopVar].usScrNumber == piScreenNo)
                {
                    // With duplicate numbers the last match is kept. A missing screen returns a
                    // default ScreenInfo.
                    _tempScrnInfo = _arrLstTmpScrn[loopVar];
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    {
                        // This side effect updates the shared fp4Password for QT-capable products
                        // each time a matching screen's info is read.
                        CommonConstants.fp4Password = _scrManagerScreens[GetScreenIndex(piScreenNo)].FP4Password;
                    }
                }
            }
            return _tempScrnInfo;
        }


        /// <summary>
        /// this function sets the state information for tag
        /// </summary>
        /// <param name="pState">state information</param>
        /// <param name="pIncrDecr">whether it is international or not</param>
        public void SetState(int pState, Boolean pIncrDecr)
        {
            // Every screen gets the state, including ladder screens and screen 0.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                _scrManagerScreens[loopVar].SetState(pState, pIncrDecr);
            }
        }



        /// <summary>
        /// this function checks if past values button in data logger setup is added or not
        /// </summary>
        /// <param name="piGroupNo">group number</param>
        /// <returns>if past values button in data logger setup is added or not</returns>
        public Boolean IsLoggingTaskPresent(int piGroupNo)
        {
            // Screen 0 is not searched. The method returns true on the first screen that reports a
            // logging task for the group.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber != 0)
                {
                    if (_scrManagerScreens[loopVar].IsLoggingTaskPresent(piGroupNo)) return true;
                }
            }
            return false;

        }

        /// <summary>
        /// this function checks for the logging task present or not
        /// </summary>
        /// <param name="piGroupNo">group number to check</param>
        /// <returns>present or not</returns>
        public Boolean IsLoggingTaskPresentExternal(int piGroupNo)
        {
            // Like the check above, screen 0 is skipped and the method returns true on the first
            // hit.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber != 0)
                {
                    if (_scrManagerScreens[loopVar].IsLoggingTaskPresentExternal(piGroupNo)) return true;
                }
            }
            return false;

        }

        /// <summary>
        /// this function checks for the logging task present in QT or for any other product or not
        /// </summary>
        /// <param name="piGroupNo">group number</param>
        /// <returns>present or not</returns>
        public Boolean IsLoggingTaskPresentQT(int piGroupNo)
        {
            // Screen 0 is skipped. The first screen that reports a task returns true.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber != 0)
                {
                    if (_scrManagerScreens[loopVar].IsLoggingTaskPresentQT(piGroupNo)) return true;
                }
            }
            return false;

        }

        /// <summary>
        /// this function checks if the data logger group number is present in the bit button task or not
        /// </summary>
        /// <param name="pGroupIndex">group index</param>
        /// <returns>present or not</returns>
        public bool IsDataLoggerGroupPresentinBitButtonTaskQT(byte pGroupIndex)
        {
            // Screen 0 is skipped. The first screen using the data logger group in a bit button
            // task returns true.
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber != 0)
                {
                    if (_scrManagerScreens[loopVar].IsDataLoggerGroupPresentinBitButtonTaskQT(pGroupIndex)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// this function gets the memory status of the screen with the given screen number
        /// </summary>
        /// <param name="pusScreenNumber">screen number</param>
        /// <returns>memory status of the screen</returns>
        public CommonConstants.ScreenMemoryStatus GetScreenMemoryStatus(UInt16 pusScreenNumber)
        {
            // An unknown screen number returns a default memory status. Convert.ToInt16 throws if
            // the manager's product ID exceeds 32767.
            CommonConstants.ScreenMemoryStatus _screenMemoryStatus = new CommonConstants.ScreenMemoryStatus();
            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber == pusScreenNumber)
                {
                    _screenMemoryStatus = _scrManagerScreens[loopVar].GetScreenMemoryStatus(Convert.ToInt16(_screenManagerProductID));
                    break;
                }
            }

            return _screenMemoryStatus;
        }


        /// <summary>
        /// this function gets the key information of a particular screen on the based of screen number
        /// </summary>
        /// <param name="puiScreenNumber">screen number</param>
        /// <returns> key information of a particular screen on the based of screen number</returns>
        public List<GlobalKeys> GetScreenKeys(UInt16 puiScreenNumber)
        {
            // An unknown screen number returns a new empty key list. Otherwise the screen's own
            // key list is returned.
            List<GlobalKeys> _arrKeyinfo = new List<GlobalKeys>();

            for (int loopVar = 0; loopVar < _scrManagerScreens.Count; loopVar++)
            {
                if (_scrManagerScreens[loopVar].ScreenNumber == puiScreenNumber)
                {
                    _arrKeyinfo = _scrManagerScreens[loopVar].ScreenKeys;
                    break;
                }
            }

            return _arrKeyinfo;
        }

        /// <summary>
        /// this function gets object and shape for sqlite connection
        /// </summary>
        /// <returns>the key value pair as the object index as the key and shapt type as the value</returns>
        public Dictionary<int, int> GetObjectShapeForSqlite()
        {
            Dictionary<int, int> _dictObjIndxShapeInd = new Dictionary<int, int>();

            for (int loopVer = 0; loopVer < _scrManagerScreens.Count; loopVer++)
            {
                // Screen 0 is included only when password screen display is on.
                if (CommonConstants.PasswordScreenDisplay || _scrManagerScreens[loopVer].ScreenNumber != 0)
                {
                    int _intScreenNumber = GetScreenIndex(_scrManagerScreens[loopVer].ScreenNumber);
                    // Screens whose number cannot be mapped back to an index are skipped instead
                    // of indexing with -1. For a duplicate number, GetScreenIndex decides which
                    // screen's objects are added.
                    if (_intScreenNumber == -1)
                        continue;
                    // Each screen adds its object-index to shape-type pairs to the same
                    // dictionary.
                    _dictObjIndxShapeInd = _scrManagerScreens[_intScreenNumber].GetSqliteObjShapeList(_dictObjIndxShapeInd);
                }
            }
            return _dictObjIndxShapeInd;
        }
        #endregion

        #region "Factory Screen Creation"
        /// <summary>
        /// to update the factory screens in case of product conversion
        /// </summary>
        /// <param name="piScreenNumber">received screen number</param>
        /// <param name="iProductID">product ID</param>
        public void AddNewCommnFactoryScreens(int piScreenNumber, int iProductID)
        {
            // This header setup is repeated in each factory screen builder. It gives a full-screen
            // base at (0,0) sized to the current product's width and height, with no objects yet.
            Screen.Prizm3ScreenHeader _structScrn = new Screen.Prizm3ScreenHeader();
            _structScrn._Reserved = new byte[11];
            Shape.EV3Shape _tempShape = new Shape.EV3Shape();

            // Convert.ToUInt16 throws OverflowException for screen numbers outside 0..65535. The
            // factory numbers used here, 64901 to 64960, fit.
            _structScrn.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            _structScrn._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            _structScrn._TopLeftX = 0;
            _structScrn._TopLeftY = 0;
            // Convert.ToInt16 throws if the product screen size exceeds 32767.
            _structScrn._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            _structScrn._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            _structScrn._AllObjectSize = 0;
            _structScrn._BasePopupType = (byte)4;
            Screen _tempScreen = new Screen(_structScrn, _tempShape);
            _tempScreen.ProductID = (ProductID)this.ProductID;

            // The wait-for-PLC byte is set on the local header after the screen is built, so the
            // header has to be assigned back on the next line for the screen to carry the value 1.
            _structScrn._BytesForWaitForPLCData = 1;
            _tempScreen.Prizm3ScreenStructure = _structScrn;
            // Convert.ToByte(true) stores 1, marking the screen as newly created.
            _tempScreen.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(_tempScreen);
            // The progress event is raised once the screen is in the collection, before any shapes
            // are added to it.
            ExportObjProgressEvent(_tempScreen);

            switch (piScreenNumber)
            {

                case 64901:
                    // Objects placed on a factory screen keep tag -1, which the key-task binding looks for.
                    CommonConstants.blIsFactoryScreen = true;
                    AddModeSelectionMenuOnScreen(iProductID, 64901);
                    CommonConstants.blIsFactoryScreen = false;
                    _tempScreen.ScreenName = "Mode Selection Menu ";
                    break;

            }
            // The new screen is appended at the end, so the collection is sorted again to keep
            // screens in ascending screen-number order for code that walks it in sequence.
            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        /// <summary>
        /// to update the factory screens in case of product conversion
        /// </summary>
        /// <param name="piScreenNumber">recieved screen number</param>
        /// <param name="iProductID">product ID</param>
        public void AddNewFHWTFactoryScreensForNQ3(int piScreenNumber, int iProductID)
        {
            Screen.Prizm3ScreenHeader _structScrn = new Screen.Prizm3ScreenHeader();
            _structScrn._Reserved = new byte[11];
            Shape.EV3Shape _tempShape = new Shape.EV3Shape();

            _structScrn.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            _structScrn._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            _structScrn._TopLeftX = 0;
            _structScrn._TopLeftY = 0;
            _structScrn._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            _structScrn._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            _structScrn._AllObjectSize = 0;
            _structScrn._BasePopupType = (byte)4;
            Screen _tempScreen = new Screen(_structScrn, _tempShape);
            _tempScreen.ProductID = (ProductID)this.ProductID;

            _structScrn._BytesForWaitForPLCData = 1;
            _tempScreen.Prizm3ScreenStructure = _structScrn;
            _tempScreen.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(_tempScreen);
            ExportObjProgressEvent(_tempScreen);
            // Ethernet-capable panels add an Ethernet test at 64958, which moves the Com2 info
            // screens to 64959 and 64960.
            if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
            {
                switch (piScreenNumber)
                {
                    case 64951:
                        AddFHWT1OnScreen(iProductID, 64951); //FHWT -1
                        _tempScreen.ScreenName = "FHWT-1";
                        break;
                    case 64952:
                        AddFHWT2OnScreen(iProductID, 64952);//FHWT-2
                        _tempScreen.ScreenName = "FHWT-2";
                        break;
                    case 64953:
                        AddFHWT232InfoOnScreen(iProductID, 64953); //FHWT_232 Com1 Info
                        _tempScreen.ScreenName = "FHWT_232_Info";
                        break;
                    case 64954:
                        AddFHWT485InfoOnScreen(iProductID, 64954); //FHWT_485 Com1 Info
                        _tempScreen.ScreenName = "FHWT_485_Info";
                        break;
                    case 64955:
                        AddUSBTestOnScreen(iProductID, 64955);// USBTest
                        _tempScreen.ScreenName = "USB_Test";
                        break;
                    case 64956:
                        AddDisplayResltOnScreen(iProductID, 64956);
                        _tempScreen.ScreenName = "Display Result1";
                        break;
                    case 64957:
                        AddDisplayResltOnScreen(iProductID, 64957);
                        _tempScreen.ScreenName = "Display Result2";
                        break;
                    case 64958:
                        AddEthernetTestOnScreen(iProductID, 64958);// EthernetTest
                        _tempScreen.ScreenName = "Ethernet_Test";
                        break;
                    case 64959:
                        // Products 1242 and 1243 swap the Com2 screens: 64959 shows the RS-485
                        // info and 64960 the RS-232 info, the reverse of other products.
                        if (CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1243)
                        {
                            AddFHWT485InfoOnScreen(iProductID, 64959);
                            _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                        }
                        else
                        {
                            AddFHWT232InfoOnScreen(iProductID, 64959);//FHWT_232 Com2 Info
                            _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                        }
                        break;
                    case 64960:
                        if (CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1243)
                        {
                            AddFHWT232InfoOnScreen(iProductID, 64960);
                            _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                        }
                        else
                        {
                            AddFHWT485InfoOnScreen(iProductID, 64960);//FHWT_485 Com2 Info
                            _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                        }
                        break;

                }
            }
            else
            {
                // Without Ethernet there is no Ethernet test screen, so 64958 and 64959 hold the
                // Com2 info screens. A 64960 request gets a blank, unnamed screen.
                switch (piScreenNumber)
                {
                    case 64951:
                        AddFHWT1OnScreen(iProductID, 64951); //FHWT -1
                        _tempScreen.ScreenName = "FHWT-1";
                        break;
                    case 64952:
                        AddFHWT2OnScreen(iProductID, 64952);//FHWT-2
                        _tempScreen.ScreenName = "FHWT-2";
                        break;
                    case 64953:
                        AddFHWT232InfoOnScreen(iProductID, 64953); //FHWT_232 Com1 Info
                        _tempScreen.ScreenName = "FHWT_232_Info";
                        break;
                    case 64954:
                        AddFHWT485InfoOnScreen(iProductID, 64954); //FHWT_485 Com1 Info
                        _tempScreen.ScreenName = "FHWT_485_Info";
                        break;
                    case 64955:
                        AddUSBTestOnScreen(iProductID, 64955);// USBTest
                        _tempScreen.ScreenName = "USB_Test";
                        break;
                    case 64956:
                        AddDisplayResltOnScreen(iProductID, 64956);
                        _tempScreen.ScreenName = "Display Result1";
                        break;
                    case 64957:
                        AddDisplayResltOnScreen(iProductID, 64957);
                        _tempScreen.ScreenName = "Display Result2";
                        break;
                    case 64958:
                        AddFHWT232InfoOnScreen(iProductID, 64958);//FHWT_232 Com2 Info
                        _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                        break;
                    case 64959:
                        AddFHWT485InfoOnScreen(iProductID, 64959);//FHWT_485 Com2 Info
                        _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                        break;

                }
            }
            // The product data is read, its iProductID is changed and it is written back as a
            // whole. This way the shared product data refers to the product the factory screens
            // were just built for. Later code that reads CommonConstants.ProductDataInfo sees
            // iProductID from here on.
            CommonConstants.ProductData _ProductDataInfo = new CommonConstants.ProductData();
            _ProductDataInfo = CommonConstants.ProductDataInfo;
            _ProductDataInfo.iProductID = iProductID;
            CommonConstants.ProductDataInfo = _ProductDataInfo;

            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        /// <summary>
        /// to update the factory screens in case of product conversion
        /// </summary>
        /// <param name="piScreenNumber">received screen number</param>
        /// <param name="iProductID">product ID</param>
        public void AddNewSystemFactoryScreensForNQ3(int piScreenNumber, int iProductID)
        {
            Screen.Prizm3ScreenHeader _structScrn = new Screen.Prizm3ScreenHeader();
            _structScrn._Reserved = new byte[11];
            Shape.EV3Shape _tempShape = new Shape.EV3Shape();

            _structScrn.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            _structScrn._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            _structScrn._TopLeftX = 0;
            _structScrn._TopLeftY = 0;
            _structScrn._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            _structScrn._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            _structScrn._AllObjectSize = 0;
            _structScrn._BasePopupType = (byte)4;
            Screen _tempScreen = new Screen(_structScrn, _tempShape);
            _tempScreen.ProductID = (ProductID)this.ProductID;

            _structScrn._BytesForWaitForPLCData = 1;
            _tempScreen.Prizm3ScreenStructure = _structScrn;
            _tempScreen.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(_tempScreen);
            ExportObjProgressEvent(_tempScreen);

            // On Ethernet panels 64923 is the Ethernet settings screen, and Serial Port 2 and the
            // erase screens move up to 64925 to 64927.
            if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
            {
                switch (piScreenNumber)
                {
                    case 64911:
                        AddModeSystemSetupMenuOnScreen1(iProductID, 64911);
                        _tempScreen.ScreenName = "SystemSetupMenu-1";
                        break;
                    case 64912:
                        AddModeSystemSetupMenuOnScreen2(iProductID, 64912);
                        _tempScreen.ScreenName = "SystemSetupMenu-2";
                        break;
                    case 64913:
                        AddScreenSaverTimeOnScreen(iProductID, 64913);
                        _tempScreen.ScreenName = "Screen Saver Time";
                        break;
                    case 64914:
                        AddBrightnessControlOnScreen(iProductID, 64914);
                        _tempScreen.ScreenName = "Brightness Control";
                        break;
                    case 64915:
                        AddSerialPara1OnScreen(iProductID, 64915);
                        _tempScreen.ScreenName = "Serial Port 1";
                        break;
                    case 64916:
                        AddSetRTCOnScreen(iProductID, 64916);
                        _tempScreen.ScreenName = "Set RTC";
                        break;
                    case 64917:
                        AddBeeperOnScreen(iProductID, 64917);
                        _tempScreen.ScreenName = "Beeper Settings";
                        break;
                    case 64918:
                        AddBatteryStatusOnScreen(iProductID, 64918);
                        _tempScreen.ScreenName = "Battery Status";
                        break;
                    case 64919:
                        AddEraseApplnOnScreen(iProductID, 64919);
                        _tempScreen.ScreenName = "Appllication Erase";
                        break;
                    case 64920:
                        AddSystemInfoOnScreen(iProductID, 64920);
                        _tempScreen.ScreenName = "System Information";
                        break;
                    case 64921:
                        AddEraseFirmwareOnScreen(iProductID, 64921);
                        _tempScreen.ScreenName = "Firmware Erase";
                        break;
                    case 64922:
                        AddEraseRetentiveMemoryOnScreen(iProductID, 64922);
                        _tempScreen.ScreenName = "Retentive Erase";
                        break;
                    case 64923:
                        AddEthernetSettingsOnScreen(iProductID, 64923);
                        _tempScreen.ScreenName = "Ethernet Settings";
                        break;
                    case 64924:
                        AddSystemInfoOnScreen(iProductID, 64924);
                        _tempScreen.ScreenName = "System Information 2";
                        break;
                    case 64925:
                        AddSerialPara2OnScreen(iProductID, 64925);
                        _tempScreen.ScreenName = "Serial Port 2";
                        break;
                    case 64926:
                        AddEraseDataLogOnScreen(iProductID, 64926);
                        _tempScreen.ScreenName = "Data Log Erase";
                        break;
                    case 64927:
                        AddEraseHistAlarmOnScreen(iProductID, 64927);
                        _tempScreen.ScreenName = "Hist Alarm Erase";
                        break;
                }
            }
            else
            {
                // Only these products get system setup content on a non-Ethernet panel. For any
                // other product the screen is still added and sorted, but it has no shapes and no
                // name.
                if (iProductID == 3503 || iProductID == 3801 || iProductID == 1230 || CommonConstants.IsProductCompatibleWith4043(iProductID))
                {
                    switch (piScreenNumber)
                    {
                        case 64911:
                            AddModeSystemSetupMenuOnScreen1(iProductID, 64911);
                            _tempScreen.ScreenName = "SystemSetupMenu-1";
                            break;
                        case 64912:
                            AddModeSystemSetupMenuOnScreen2(iProductID, 64912);
                            _tempScreen.ScreenName = "SystemSetupMenu-2";
                            break;
                        case 64913:
                            AddScreenSaverTimeOnScreen(iProductID, 64913);
                            _tempScreen.ScreenName = "Screen Saver Time";
                            break;
                        case 64914:
                            AddBrightnessControlOnScreen(iProductID, 64914);
                            _tempScreen.ScreenName = "Brightness Control";
                            break;
                        case 64915:
                            AddSerialPara1OnScreen(iProductID, 64915);
                            _tempScreen.ScreenName = "Serial Port 1";
                            break;
                        case 64916:
                            AddSetRTCOnScreen(iProductID, 64916);
                            _tempScreen.ScreenName = "Set RTC";
                            break;
                        case 64917:
                            AddBeeperOnScreen(iProductID, 64917);
                            _tempScreen.ScreenName = "Beeper Settings";
                            break;
                        case 64918:
                            AddBatteryStatusOnScreen(iProductID, 64918);
                            _tempScreen.ScreenName = "Battery Status";
                            break;
                        case 64919:
                            AddEraseApplnOnScreen(iProductID, 64919);
                            _tempScreen.ScreenName = "Appllication Erase";
                            break;
                        case 64920:
                            AddSystemInfoOnScreen(iProductID, 64920);
                            _tempScreen.ScreenName = "System Information";
                            break;
                        case 64921:
                            AddEraseFirmwareOnScreen(iProductID, 64921);
                            _tempScreen.ScreenName = "Firmware Erase";
                            break;
                        case 64922:
                            AddEraseRetentiveMemoryOnScreen(iProductID, 64922);
                            _tempScreen.ScreenName = "Retentive Erase";
                            break;
                        case 64923:
                            AddSerialPara2OnScreen(iProductID, 64923);
                            _tempScreen.ScreenName = "Serial Port 2";
                            break;
                        case 64924:
                            AddEraseDataLogOnScreen(iProductID, 64924);
                            _tempScreen.ScreenName = "Data Log Erase";
                            break;
                        case 64925:
                            AddEraseHistAlarmOnScreen(iProductID, 64925);
                            _tempScreen.ScreenName = "Hist Alarm Erase";
                            break;
                    }
                }
            }
            CommonConstants.ProductData _ProductDataInfo = new CommonConstants.ProductData();
            _ProductDataInfo = CommonConstants.ProductDataInfo;
            _ProductDataInfo.iProductID = iProductID;
            CommonConstants.ProductDataInfo = _ProductDataInfo;

            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        /// <summary>
        /// to update the factory screens in case of product conversion
        /// </summary>
        /// <param name="piScreenNumber">received screen number</param>
        /// <param name="iProductID">product ID</param>
        public void AddNewFHWTFactoryScreensForNQ5(int piScreenNumber, int iProductID)
        {
            Screen.Prizm3ScreenHeader _structScrn = new Screen.Prizm3ScreenHeader();
            _structScrn._Reserved = new byte[11];
            Shape.EV3Shape _tempShape = new Shape.EV3Shape();

            _structScrn.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            _structScrn._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            _structScrn._TopLeftX = 0;
            _structScrn._TopLeftY = 0;
            _structScrn._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            _structScrn._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            _structScrn._AllObjectSize = 0;
            _structScrn._BasePopupType = (byte)4;
            Screen _tempScreen = new Screen(_structScrn, _tempShape);
            _tempScreen.ProductID = (ProductID)this.ProductID;

            _structScrn._BytesForWaitForPLCData = 1;
            _tempScreen.Prizm3ScreenStructure = _structScrn;
            _tempScreen.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(_tempScreen);
            ExportObjProgressEvent(_tempScreen);
            // Ethernet-capable panels get the Ethernet test at 64960.
            if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
            {
                switch (piScreenNumber)
                {
                    case 64951:
                        AddFHWT1OnScreen(iProductID, 64951); //FHWT -1
                        _tempScreen.ScreenName = "FHWT-1";
                        break;
                    case 64952:
                        AddFHWT2OnScreen(iProductID, 64952);//FHWT-2
                        _tempScreen.ScreenName = "FHWT-2";
                        break;
                    case 64953:
                        AddFHWT232InfoOnScreen(iProductID, 64953); //FHWT_232 Com1 Info
                        _tempScreen.ScreenName = "FHWT_232_Com1_Info";
                        break;
                    case 64954:
                        AddFHWT485InfoOnScreen(iProductID, 64954); //FHWT_485 Com1 Info
                        _tempScreen.ScreenName = "FHWT_485_Com1_Info";
                        break;
                    case 64955:
                        AddFHWT232Com2InfoOnScreen(iProductID, 64955);//FHWT_232 Com2 Info
                        _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                        break;
                    case 64956:
                        AddUSBTestOnScreen(iProductID, 64956);// USBTest
                        _tempScreen.ScreenName = "USB_Test";
                        break;
                    case 64957:
                        AddDisplayResltOnScreen(iProductID, 64957);
                        _tempScreen.ScreenName = "Display Result2";
                        break;
                    case 64958:
                        AddDisplayResltOnScreen(iProductID, 64958);
                        _tempScreen.ScreenName = "Display Result1";
                        break;
                    case 64959:
                        AddFHWT232Com2InfoOnScreen(iProductID, 64959);//FHWT_485 Com2 Info
                        _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                        break;
                    case 64960:
                        AddEthernetTestOnScreen(iProductID, 64960);// EthernetTest
                        _tempScreen.ScreenName = "Ethernet_Test";
                        break;
                }
            }
            else
            {
                // Products not matched here or by the 4070 check get an empty, unnamed FHWT
                // screen.
                if (iProductID == 5706 || iProductID == 5708 || iProductID == 5712 | iProductID == 5710 || iProductID == 1250)
                {
                    switch (piScreenNumber)
                    {
                        case 64951:
                            AddFHWT1OnScreen(iProductID, 64951); //FHWT -1
                            _tempScreen.ScreenName = "FHWT-1";
                            break;
                        case 64952:
                            AddFHWT2OnScreen(iProductID, 64952);//FHWT-2
                            _tempScreen.ScreenName = "FHWT-2";
                            break;
                        case 64953:
                            AddFHWT232InfoOnScreen(iProductID, 64953); //FHWT_232 Com1 Info
                            _tempScreen.ScreenName = "FHWT_232_Com1_Info";
                            break;
                        case 64954:
                            AddFHWT485InfoOnScreen(iProductID, 64954); //FHWT_485 Com1 Info
                            _tempScreen.ScreenName = "FHWT_485_Com1_Info";
                            break;
                        case 64955:
                            AddFHWT232Com2InfoOnScreen(iProductID, 64955);//FHWT_232 Com2 Info
                            _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                            break;
                        case 64956:
                            AddUSBTestOnScreen(iProductID, 64956);// USBTest
                            _tempScreen.ScreenName = "USB_Test";
                            break;
                        case 64957:
                            AddDisplayResltOnScreen(iProductID, 64957);
                            _tempScreen.ScreenName = "Display Result2";
                            break;
                        case 64958:
                            AddDisplayResltOnScreen(iProductID, 64958);
                            _tempScreen.ScreenName = "Display Result1";
                            break;
                        case 64959:
                            AddFHWT232Com2InfoOnScreen(iProductID, 64959);//FHWT_485 Com2 Info
                            _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                            break;
                    }
                }
                else if (CommonConstants.IsProductCompatibleWith4070(iProductID))
                {
                    // In this branch each screen number gets the content built for the next number
                    // up. For example, screen 64952 gets the RS-232 Com1 info built with 64953,
                    // and 64958 gets the Com2 content built with 64959. Keep the case numbers and
                    // the numbers passed to the builders in step when editing.
                    switch (piScreenNumber)
                    {
                        case 64951:
                            AddFHWT1OnScreen(iProductID, 64951); //FHWT -1
                            _tempScreen.ScreenName = "FHWT-1";
                            break;
                        case 64952:
                            AddFHWT232InfoOnScreen(iProductID, 64953); //FHWT_232 Com1 Info
                            _tempScreen.ScreenName = "FHWT_232_Com1_Info";
                            break;
                        case 64953:
                            AddFHWT485InfoOnScreen(iProductID, 64954); //FHWT_485 Com1 Info
                            _tempScreen.ScreenName = "FHWT_485_Com1_Info";
                            break;
                        case 64954:
                            AddFHWT232Com2InfoOnScreen(iProductID, 64955);//FHWT_232 Com2 Info
                            _tempScreen.ScreenName = "FHWT_232_Com2_Info";
                            break;
                        case 64955:
                            AddUSBTestOnScreen(iProductID, 64956);// USBTest
                            _tempScreen.ScreenName = "USB_Test";
                            break;
                        case 64956:
                            AddDisplayResltOnScreen(iProductID, 64957);
                            _tempScreen.ScreenName = "Display Result2";
                            break;
                        case 64957:
                            AddDisplayResltOnScreen(iProductID, 64958);
                            _tempScreen.ScreenName = "Display Result1";
                            break;
                        case 64958:
                            AddFHWT232Com2InfoOnScreen(iProductID, 64959);//FHWT_485 Com2 Info
                            _tempScreen.ScreenName = "FHWT_485_Com2_Info";
                            break;

                    }
                }
            }
            CommonConstants.ProductData _ProductDataInfo = new CommonConstants.ProductData();
            _ProductDataInfo = CommonConstants.ProductDataInfo;
            _ProductDataInfo.iProductID = iProductID;
            CommonConstants.ProductDataInfo = _ProductDataInfo;

            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        #endregion "Factory Screen Creation"
        #region "Business Logic Functions"

        /// <summary>
        /// this function sets the global on and off state on all the screens
        /// </summary>
        /// <param name="pState">global on/off state</param>
        public void SetGlobalOnOff(bool pState)
        {
            // The global on/off state goes to every screen with no filtering, including screen 0
            // and ladder screens.
            for (int loopVer = 0; loopVer < _scrManagerScreens.Count; loopVer++)
            {
                _scrManagerScreens[loopVer].SetGlobalOnOff(pState);
            }
        }
        #endregion
    }
}
