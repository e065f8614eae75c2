/*
 * Routes per-shape and per-screen requests from the screen manager to the individual screens held
 * in _scrManagerScreens, and collects data from them for download and for product conversion. The
 * line-endpoint tag setters and getters search the non-ladder screens for the one that reports a
 * shape ID and delegate to that screen. The list builders walk the screens, mostly only dirty and
 * non-ladder ones, and pass an accumulator list through each screen's own collector. The
 * conversion methods resize and retarget screens, add or remove reserved screens (screen saver,
 * password, Ethernet settings) and delete ladder block screens the destination product does not
 * support. Several methods read a screen's kind from the numeric ScreenType string by shifting it
 * right six bits, and the methods here that add or remove a screen directly re-sort the list by
 * screen number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.Resources;


namespace ClassList
{
    public partial class ScreenManager
    {
        #region Common Function

        /// <summary>
        /// Finds the first non-ladder screen for which IsScreenContainsShape reports the shape ID
        /// and hands it the tag ID for the line's start X direct address. If no screen matches,
        /// nothing is stored and no error is raised.
        /// </summary>
        public void SetLineStartXDirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                // Ladder screens are excluded before the shape test, so a shape ID on a ladder
                // screen is never matched by any of these searches.
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineStartXDirectAddTagID(piTagID, piShapeID);
                        // Stops at the first match, so if two screens reported the same shape ID
                        // only the earlier one in list order would get the tag.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same search as the start X setter, storing the tag ID as the line's start Y direct
        /// address on the owning screen.
        /// </summary>
        public void SetLineStartYDirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineStartYDirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// End X direct address counterpart; the tag lands only on the first non-ladder screen that
        /// reports the shape.
        /// </summary>
        public void SetLineEndXDirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineEndXDirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// End Y direct address counterpart of the setters above, with the same first-match rule.
        /// </summary>
        public void SetLineEndYDirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineEndYDirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The four indirect-address setters mirror the direct ones and differ only in which screen
        /// method receives the tag ID, so a change to the search rule has to be made in all eight
        /// setters.
        /// </summary>
        public void SetLineStartXIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineStartXIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Start Y indirect address counterpart, first matching non-ladder screen only.
        /// </summary>
        public void SetLineStartYIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineStartYIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// End X indirect address counterpart, first matching non-ladder screen only.
        /// </summary>
        public void SetLineEndXIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineEndXIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// End Y indirect address counterpart, first matching non-ladder screen only.
        /// </summary>
        public void SetLineEndYIndirectAddressTagID(int piTagID, int piShapeID)
        {
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[liScreenCount].SetLineEndYIndirectAddTagID(piTagID, piShapeID);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the start X direct address bytes of the line with this shape ID. Unlike the
        /// setters this loop has no break, so when several non-ladder screens report the shape the
        /// last one in list order wins; when none does the caller gets a new six-byte array of
        /// zeros.
        /// </summary>
        public byte[] GetLineStartXDirectTagAddressBytes(int piShapeID)
        {
            // A match replaces this default with whatever array the screen returns, so the
            // returned length is decided by the screen, not by this method.
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineStartXDirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// Start Y direct counterpart, with the same last-match rule and six-byte default.
        /// </summary>
        public byte[] GetLineStartYDirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineStartYDirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// End X direct counterpart, with the same last-match rule and six-byte default.
        /// </summary>
        public byte[] GetLineEndXDirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineEndXDirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// End Y direct counterpart, with the same last-match rule and six-byte default.
        /// </summary>
        public byte[] GetLineEndYDirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineEndYDirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// The indirect getters follow the same last-match rule; the local keeps the name
        /// lbytDirectAddress but holds the indirect address bytes here.
        /// </summary>
        public byte[] GetLineStartXIndirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineStartXIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// Start Y indirect counterpart of the getter above.
        /// </summary>
        public byte[] GetLineStartYIndirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineStartYIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// End X indirect counterpart of the getter above.
        /// </summary>
        public byte[] GetLineEndXIndirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineEndXIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// End Y indirect counterpart of the getter above.
        /// </summary>
        public byte[] GetLineEndYIndirectTagAddressBytes(int piShapeID)
        {
            byte[] lbytDirectAddress = new byte[6];
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].IsScreenContainsShape(piShapeID))
                    {
                        lbytDirectAddress = _scrManagerScreens[liScreenCount].GetLineEndYIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbytDirectAddress;
        }

        /// <summary>
        /// Builds one list of line shape IDs from every non-ladder screen; DirtyFlag is not checked
        /// here, so unchanged screens contribute too.
        /// </summary>
        public ArrayList GetLineShapeIDList()
        {
            ArrayList larrLineIDList = new ArrayList();
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    // The screen receives the list built so far and returns the list to keep
                    // using, which replaces the local reference.
                    larrLineIDList = _scrManagerScreens[liScreenCount].GetLineShapeIDList(larrLineIDList);
                }
            }

            // Trims spare capacity once, after all screens have appended.
            larrLineIDList.TrimToSize();
            return larrLineIDList;
        }

        /// <summary>
        /// Records an undo action on the screen numbered CommonConstants.iActiveScreenNumber, found
        /// through GetScreenIndex; an index of -1 means no such screen and the action is dropped.
        /// </summary>
        public void AddActionIDInUndoStack(ActionID pActionID)
        {
            int index = GetScreenIndex(CommonConstants.iActiveScreenNumber);
            if (index != -1)
            {
                this._scrManagerScreens[index].AddActionIDInUndoStack(pActionID);
            }
            // Set even when no active screen was found, so the manager is marked changed after
            // every call.
            DirtyFlag = true; //1 E1630977
        }

        /// <summary>
        /// Forwards an updated tag structure to every screen whose number equals ScreenNumber;
        /// there is no break and no ladder filter, so all such screens are updated.
        /// </summary>
        public void SetObjectsPropertiesOnTagUpdate(int ScreenNumber, CommonConstants.Prizm3TagStructure pTagStruct)
        {
            for (int pos = 0; pos < _scrManagerScreens.Count; pos++)
                if (_scrManagerScreens[pos].ScreenNumber == ScreenNumber)
                {
                    _scrManagerScreens[pos].SetObjectsPropertiesOnTagUpdate(pTagStruct);
                }

        }

        /// <summary>
        /// Removes the screen numbered pScreenNumber and re-sorts the rest by number. The screen
        /// must exist: an index of -1 from GetScreenIndex makes RemoveAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveOldScreenSaver_PasswordScreeen(int pProjectID, int pScreenNumber)
        {
            int index = GetScreenIndex(pScreenNumber);
            _scrManagerScreens.RemoveAt(index);
            // Sorting with CompareScreenNumber keeps list order equal to screen-number order,
            // which the index-based searches in this class walk through.
            _scrManagerScreens.Sort(CompareScreenNumber);
        }

        //for ethernet setting change , screen needs to be downloaded
        public void UpdateScreen_DirtyFlag()
        {
            // Marks every screen dirty, ladder screens included, so the download collectors below
            // that filter on DirtyFlag pick all of them up.
            for (int pos = 0; pos < _scrManagerScreens.Count; pos++)
                _scrManagerScreens[pos].DirtyFlag = true;
            return;
        }

        /// <summary>
        /// Collects task IDs from dirty non-ladder screens by threading lval through each screen's
        /// GetTaskID; IDs appended by different screens are not merged, so duplicates are kept.
        /// </summary>
        public List<int> GetShapeAssTaskID(bool down)
        {
            List<int> lval = new List<int>();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                //down load
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[i].DirtyFlag == true)
                    {
                        lval = _scrManagerScreens[i].GetTaskID(lval);
                    }
                }
            }//end of for loop
            return lval;
        }

        /// <summary>
        /// Hands a task ID of the given type to the first screen named strScreenName, skipping
        /// block dialog screens, then stops; if no screen has that name nothing changes.
        /// </summary>
        public void UpdateTaskIDList(string strScreenName, int type, int taskID)
        {

            for (int i = 0; i < this._scrManagerScreens.Count; i++)
            {
                int lValScreenType;
                // ScreenType is a numeric string whose kind sits above the low six bits, so
                // shifting right by six leaves only the kind. For example 200 >> 6 is 3, and any
                // value from 0 to 63 gives 0.
                lValScreenType = Convert.ToInt32(this._scrManagerScreens[i].ScreenType);
                //Block Screen Validation
                lValScreenType = lValScreenType >> 6;
                // The skip comes before the name test, so a block dialog screen with the same name
                // never receives the task and the search continues to a later screen with that
                // name.
                if (lValScreenType == (int)ScreenTypeForDisplay.BlockDialogScreen)
                {
                    continue;
                }

                if (_scrManagerScreens[i].ScreenName == strScreenName)
                {
                    _scrManagerScreens[i].UpdateTaskIDList(type, taskID);
                    break;
                }
            }
        }

        /// <summary>
        /// Appends to the caller's list the names of base and popup screens other than screen
        /// number 0; entries already in the list are kept and duplicates are not filtered.
        /// </summary>
        public void GetScreenNamesList(ref List<string> arrScreenNamesList)
        {
            for (int i = 0; i < this._scrManagerScreens.Count; i++)
            {
                if (this._scrManagerScreens[i].ScreenNumber != 0)
                {
                    // The type test is an exact string match against the decimal text of the
                    // ScreenType byte value, so any other text for the same number does not match.
                    if (this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Base).ToString() || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Popup).ToString())
                        arrScreenNamesList.Add(this._scrManagerScreens[i].ScreenName);
                }
            }

        }

        /// <summary>
        /// Same dirty, non-ladder walk as GetShapeAssTaskID, but each screen appends through its
        /// GetScreenKeysTaskID instead.
        /// </summary>
        public List<int> GetScreenKeysTaskID(bool b)
        {
            List<int> lval = new List<int>();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                //down load
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[i].DirtyFlag == true)
                    {
                        lval = _scrManagerScreens[i].GetScreenKeysTaskID(lval);
                    }
                }

            }//end of for loop
            return lval;
        }

        /// <summary>
        /// Returns one CommonConstants.ScreenTagIDList entry per indirect-address tag ID on each
        /// dirty non-ladder screen, so a tag used on two screens appears twice, once with each
        /// screen number.
        /// </summary>
        public ArrayList GetIndirectAddressTagIDList(bool dn)
        {
            ArrayList larrTagIDList = new ArrayList();
            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {
                if (_scrManagerScreens[liScreenCount].DirtyFlag == true) //1 E1630977
                {
                    // A fresh list per screen lets each tag ID be paired with the screen it came
                    // from, which one shared accumulator would lose.
                    ArrayList larrIndirectAddTagIDList = new ArrayList();
                    if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                    {
                        larrIndirectAddTagIDList = _scrManagerScreens[liScreenCount].GetIndirectTagIDList(larrIndirectAddTagIDList);

                        for (int liCounter = 0; liCounter < larrIndirectAddTagIDList.Count; liCounter++)
                        {
                            CommonConstants.ScreenTagIDList lobjScreenTagIDList = new CommonConstants.ScreenTagIDList();
                            lobjScreenTagIDList.screenNumber = _scrManagerScreens[liScreenCount].ScreenNumber;
                            // The unboxing cast needs each element to be a boxed int; any other
                            // element type throws InvalidCastException.
                            lobjScreenTagIDList.TagID = (int)larrIndirectAddTagIDList[liCounter];
                            larrTagIDList.Add(lobjScreenTagIDList);
                        }
                    }
                }
            }
            larrTagIDList.TrimToSize();
            return larrTagIDList;
        }

        /// <summary>
        /// Lists the numbers of all dirty screens for download, in list order. Screen 0 is included
        /// only when CommonConstants.PasswordScreenDisplay is true, and ladder screens are not
        /// filtered out.
        /// </summary>
        public List<int> GetScreenNumbersList(bool download)
        {
            List<int> lval = new List<int>();

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                {
                    //download
                    if (_scrManagerScreens[i].DirtyFlag == true)
                    {
                        if (CommonConstants.PasswordScreenDisplay == true)
                            lval.Add((int)_scrManagerScreens[i].ScreenNumber);
                        else
                        {
                            if (_scrManagerScreens[i].ScreenNumber != 0)
                                lval.Add((int)_scrManagerScreens[i].ScreenNumber);
                        }
                    }

                }



            }//end of for loop
            return lval;

        }

        /// <summary>
        /// Concatenates, for each dirty screen, its before-showing, while-showing and after-hiding
        /// task ID lists in that order; a screen with lists [1], [2,3] and [] adds 1, 2, 3. No
        /// ladder filter is applied and duplicates across screens are kept.
        /// </summary>
        public List<int> GetScreenTasksListIDList(bool download)
        {
            List<int> brdVal = new List<int>();

            List<int> _screenBeforeShowingTaskIDList = new List<int>();
            List<int> _screenWhileShowingTaskIDList = new List<int>();
            List<int> _screenAfterHidingTaskIDList = new List<int>();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                //download
                if (_scrManagerScreens[i].DirtyFlag == true)
                {
                    // The locals take whatever lists the screen properties return; only their
                    // elements are read.
                    _screenBeforeShowingTaskIDList = _scrManagerScreens[i].BeforeShowingTaskIDList;
                    _screenWhileShowingTaskIDList = _scrManagerScreens[i].WhileShowingTaskIDList;
                    _screenAfterHidingTaskIDList = _scrManagerScreens[i].AfterHidingTaskIDList;

                    for (int j = 0; j < _screenBeforeShowingTaskIDList.Count; j++)
                        brdVal.Add(_screenBeforeShowingTaskIDList[j]);

                    for (int j = 0; j < _screenWhileShowingTaskIDList.Count; j++)
                        brdVal.Add(_screenWhileShowingTaskIDList[j]);

                    for (int j = 0; j < _screenAfterHidingTaskIDList.Count; j++)
                    { brdVal.Add(_screenAfterHidingTaskIDList[j]); }
                }
            }
            // Clearing the locals drops the references; the returned list holds the int values
            // themselves.
            _screenBeforeShowingTaskIDList = null;
            _screenWhileShowingTaskIDList = null;
            _screenAfterHidingTaskIDList = null;
            // Trims capacity to the final count before returning.
            brdVal.TrimExcess();
            return brdVal;

        }

        /// <summary>
        /// Only the while-showing task IDs of dirty screens, in list order; unlike the method
        /// above, the result is not trimmed.
        /// </summary>
        public List<int> GetScreenWhileShowingTasksListIDList(bool download)
        {
            List<int> brdVal = new List<int>();

            List<int> _screenWhileShowingTaskIDList = new List<int>();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                //down load
                if (_scrManagerScreens[i].DirtyFlag == true)
                {
                    _screenWhileShowingTaskIDList = _scrManagerScreens[i].WhileShowingTaskIDList;

                    for (int j = 0; j < _screenWhileShowingTaskIDList.Count; j++)
                        brdVal.Add(_screenWhileShowingTaskIDList[j]);
                }
            }
            _screenWhileShowingTaskIDList = null;
            return brdVal;

        }

        /// <summary>
        /// Same selection as the bool overload: dirty screens, with screen 0 included only when
        /// PasswordScreenDisplay is true. Callers pick an overload by passing a bool or an int.
        /// </summary>
        public List<int> GetScreenNumbersList(int download)
        {
            List<int> lval = new List<int>();

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                //download
                if (_scrManagerScreens[i].DirtyFlag == true)
                {
                    if (CommonConstants.PasswordScreenDisplay == true)
                        lval.Add((int)_scrManagerScreens[i].ScreenNumber);
                    else
                    {
                        if (_scrManagerScreens[i].ScreenNumber != 0)
                            lval.Add((int)_scrManagerScreens[i].ScreenNumber);
                    }
                }

            }//end of for loop
            return lval;

        }

        /// <summary>
        /// Gathers the direct-address tag IDs of dirty non-ladder screens into one ArrayList passed
        /// through each screen; unlike GetIndirectAddressTagIDList, the IDs carry no screen number.
        /// </summary>
        public ArrayList GetDirectAddressTagIDList(bool download)
        {
            ArrayList larrTagIDList = new ArrayList();

            for (int liScreenCount = 0; liScreenCount < _scrManagerScreens.Count; liScreenCount++)
            {


                //down load
                if (CommonConstants.IsLadderScreen(_scrManagerScreens[liScreenCount].ScreenNumber) == false)
                {
                    if (_scrManagerScreens[liScreenCount].DirtyFlag == true)
                    {
                        larrTagIDList = _scrManagerScreens[liScreenCount].GetDirectAddTagIDList(larrTagIDList);
                    }
                }

            }//end of for loop
            // Trims capacity once after every screen has appended.
            larrTagIDList.TrimToSize();

            return larrTagIDList;
        }

        //PRIZM_UpgradeQuestions_Task5_Start
        public bool Create_ImageData()
        {
            // Writes image data for every screen numbered above 0 that is not a block dialog,
            // template or web screen into its own Screen_<number> subfolder of a temp folder, then
            // adds data for each of its associated screens into the same subfolder. For screen 5
            // the folder is <temp>\Sqlite_WizText_ImageData\Screen_5. Returns false as soon as the
            // temp folder can't be reset or a screen's Create_ImageData fails; folders already
            // written stay on disk.
            string strTempSqlite3Folder = CommonConstants.g_Path_Common_TempFolder + "\\Sqlite_WizText_ImageData";// HMI Pro Circle - Sqlite_WizText;
            string strScreenFolder = "";
            int liScreenNumber = 0;

            // Clean out the temp folder(s).  These may be left over from failed attempts.
            try
            {
                // Deletes any existing folder recursively and polls in 10 ms steps until it is
                // gone before recreating it, so CreateDirectory does not run while the old folder
                // is still being removed; the wait has no upper bound.
                if (Directory.Exists(strTempSqlite3Folder) == true)
                {
                    Directory.Delete(strTempSqlite3Folder, true);
                    while (Directory.Exists(strTempSqlite3Folder) == true)
                        Thread.Sleep(10);
                }

                Directory.CreateDirectory(strTempSqlite3Folder);
            }
            catch (Exception ex)
            {
                // Any error while resetting the folder ends the export with false before any
                // screen is processed.
                return false;
            }

            for (int liScrnCount = 0; liScrnCount < _scrManagerScreens.Count; liScrnCount++)
            {
                byte lValScreenType;
                // Convert.ToByte needs ScreenType to parse to a number from 0 to 255; a larger or
                // non-numeric value throws here, outside the try above.
                lValScreenType = Convert.ToByte(this._scrManagerScreens[liScrnCount].ScreenType);
                //Block Screen Validation
                lValScreenType >>= 6;
                if (lValScreenType == (int)ScreenTypeForDisplay.BlockDialogScreen)
                {
                    continue;
                }

                ////Read only Base screen , Popup screen and Template screen PLC tag.
                if (_scrManagerScreens[liScrnCount].ScreenNumber > 0)
                {
                    // Template and web screens get no folder of their own; the associated-screen
                    // loop below is the only path that writes data for a screen listed there.
                    if (CommonConstants.IsTemplateScreen(_scrManagerScreens[liScrnCount].ScreenNumber) ||
                    CommonConstants.IsWebScreen(_scrManagerScreens[liScrnCount].ScreenNumber))
                    {
                        // HMI Pro Circle (convert from Micro HMI)
                        // do not do anything
                    }
                    else
                    {
                        //HMI Pro Circle (convert from Micro HMI)
                        // create _ImageData folder for the screen
                        strScreenFolder = strTempSqlite3Folder + @"\Screen_" + _scrManagerScreens[liScrnCount].ScreenNumber.ToString();
                        // CreateDirectory does nothing if the folder already exists, so two
                        // screens with the same number would write into one folder.
                        Directory.CreateDirectory(strScreenFolder);
                        if (_scrManagerScreens[liScrnCount].Create_ImageData(strScreenFolder) == false)
                        {
                            return false;
                        }

                        // Each associated screen number is looked up and its data written into
                        // this screen's folder; the bool from Create_ImageData_TemplateScreen is
                        // not checked, so a failure there does not stop the export.
                        if (_scrManagerScreens[liScrnCount].AsscoiatedScreenNumberList.Count > 0)
                        {
                            liScreenNumber = 0;
                            for (int liTemplate = 0; liTemplate < _scrManagerScreens[liScrnCount].AsscoiatedScreenNumberList.Count; liTemplate++)
                            {
                                // The cast unboxes the element to int, so the list must hold boxed
                                // ints.
                                liScreenNumber = (int)(_scrManagerScreens[liScrnCount].AsscoiatedScreenNumberList[liTemplate]);
                                Create_ImageData_TemplateScreen(liScreenNumber, strScreenFolder);
                            }
                        }
                    }
                }
            }

            return true;
        }
        //PRIZM_UpgradeQuestions_Task5_End

        //HMI Pro Circle (convert from Micro HMI)
        // based on passed Template number and Screen Folder path create _ImageData.txt file
        public bool Create_ImageData_TemplateScreen(int templateNo, string strScreenFolder)
        {
            // Finds the first non-block-dialog screen numbered templateNo and returns its
            // Create_ImageData result for strScreenFolder; if no such screen exists it returns
            // true, so a missing number counts as success.
            int liScrnCount = 0;

            for (liScrnCount = 0; liScrnCount < _scrManagerScreens.Count; liScrnCount++)
            {
                byte lValScreenType;
                lValScreenType = Convert.ToByte(this._scrManagerScreens[liScrnCount].ScreenType);
                //Block Screen Validation
                lValScreenType >>= 6;
                if (lValScreenType == (int)ScreenTypeForDisplay.BlockDialogScreen)
                {
                    continue;
                }

                if (_scrManagerScreens[liScrnCount].ScreenNumber == templateNo)
                {
                    return this._scrManagerScreens[liScrnCount].Create_ImageData(strScreenFolder);
                }
            }

            return true;
        }


        //Conversion : Validation Dialog
        public int ShapePictureBytes()
        {
            // Only the first screen in the list is asked; the result is 0 when there are no
            // screens or that screen has no shapes, so the screen's ShapePictureBytes is never
            // called on an empty shape list.
            if (this._scrManagerScreens.Count > 0 && this._scrManagerScreens[0].ScreenShapes.Count > 0)
            {
                return this._scrManagerScreens[0].ShapePictureBytes();
            }
            else
                return 0;
        }

        //Conversion : Validation Dialog
        internal void PrepareUsedImageList(ArrayList pImageList)
        {
            // Lets each base, popup, template, web and email screen add its images to the caller's
            // pImageList, matched by exact ScreenType text; screens of other types add nothing.
            for (int i = 0; i < this._scrManagerScreens.Count; i++)
            {
                if (this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Base).ToString() || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Popup).ToString()
                    || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Template).ToString() || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.WebScreen).ToString()
                    || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.EmailScreen).ToString())
                {
                    this._scrManagerScreens[i].PrepareUsedImageList(pImageList);
                }
            }
        }

        /// <summary>
        /// Converts each screen except the one named Screen0, block dialog screens and web screens.
        /// Base, template and email screens are first resized to the destination resolution, with
        /// the top-left left as it was, and given the destination model as ProductID; popups keep
        /// their size. The method returns 0 in every case.
        /// </summary>
        public int ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            for (int i = 0; i < this._scrManagerScreens.Count; i++)
            {
                byte lValScreenType;
                lValScreenType = Convert.ToByte(this._scrManagerScreens[i].ScreenType);
                //Block Screen Validation
                lValScreenType >>= 6;
                if (this._scrManagerScreens[i].ScreenName != "Screen0" && lValScreenType != (int)ScreenTypeForDisplay.BlockDialogScreen)
                {
                    //Ignore Web screen
                    if (this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.WebScreen).ToString())
                        continue;

                    //Conversion : Reset Position of Base screen / Emailscreen / Template
                    if (this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Template).ToString() || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.Base).ToString()
                        || this._scrManagerScreens[i].ScreenType == ((byte)ScreenType.EmailScreen).ToString())
                    {
                        //Conversion : Reset Screen Position and Size
                        this._scrManagerScreens[i].ScreenBottomRightX = System.Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX);
                        // Convert.ToInt16 throws OverflowException if a resolution exceeds 32767,
                        // and this happens outside the try below.
                        this._scrManagerScreens[i].ScreenBottomRightY = System.Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY);

                        ////Conversion : Updating Product ID after converting new product
                        this._scrManagerScreens[i].ProductID = (ProductID)prodConvrtPreferences.destination.ModelNo;
                    }

                    // An exception from one screen's conversion is caught and discarded, so the
                    // remaining screens are still converted and nothing reaches the caller.
                    try
                    {
                        this._scrManagerScreens[i].ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                    }
                    catch (System.Exception e)
                    {
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds the reserved screen saver screen for the destination model only when
        /// IsScreenPresentinProject does not find it by the name "Screen saver screen" and its
        /// reserved number.
        /// </summary>
        public void AddScreenSaverScreenDestinationProduct(CommonConstants.ProductConversionParameters prodConvrtPreferences)
        {
            int liPWDScreenNo = (int)CommonConstants.ReservedScreensNumbers.ScreenSaverScreen;
            string pScreenName = "Screen saver screen";
            bool isPresent = IsScreenPresentinProject(pScreenName, liPWDScreenNo);

            if (isPresent == false)
            {
                AddScreenSaverScreenProductConversion(prodConvrtPreferences.destination.ModelNo);
            }
        }

        public void AddScreenSaverScreenProductConversion(int iProductID)
        {
            // Nothing is added when the product in CommonConstants.ProductDataInfo is
            // DISPLAY_GTUV2; this reads the product before the method switches it to iProductID
            // near its end.
            if (CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.ProductCategory.DISPLAY_GTUV2) return;
            int iScreenSaverScreenNumber = (int)CommonConstants.ReservedScreensNumbers.ScreenSaverScreen;

            Screen.Prizm3ScreenHeader Prizm3ScreenStructure = new Screen.Prizm3ScreenHeader();
            Prizm3ScreenStructure._Reserved = new byte[11];
            Shape.EV3Shape lobjEV3Shape = new Shape.EV3Shape();

            Prizm3ScreenStructure.usScreenNumber = Convert.ToUInt16(iScreenSaverScreenNumber);
            Prizm3ScreenStructure._ScreenBgColorIndex = 97;
            Prizm3ScreenStructure._TopLeftX = 0;
            Prizm3ScreenStructure._TopLeftY = 0;
            // The screen spans the whole display of the product currently in ProductDataInfo, from
            // (0,0) to its width and height, not the size of iProductID; Convert.ToInt16 throws if
            // either exceeds 32767.
            Prizm3ScreenStructure._BottomRightX = System.Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            Prizm3ScreenStructure._BottomRightY = System.Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            Prizm3ScreenStructure._AllObjectSize = 0;
            // Sets the header type to the screen saver kind without password.
            Prizm3ScreenStructure._BasePopupType = (byte)BasePopupType.SCREEN_SAVER_NO_PASSWORD;

            Screen pNewScreenInstance = new Screen(Prizm3ScreenStructure, lobjEV3Shape);
            // Takes the manager's own ProductID, not iProductID.
            pNewScreenInstance.ProductID = (ProductID)ProductID; //1 763 Conversion : Validation Dialog
            
            //HMI Pro Circle : change for 0th bits of frame attributes and 2nd bit of screen atributes for Font toggle
            //NA69
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
            {
                // For products that IsProductSupportQTProduct accepts, gradient is turned off and
                // both true colors are set to opaque white;
                // Color.FromArgb(255,255,255,255).ToArgb() is -1, which the uint cast turns into
                // 0xFFFFFFFF.
                pNewScreenInstance.Gradient = Convert.ToByte(false);
                pNewScreenInstance.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
                pNewScreenInstance.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            }
          
            // This field is set after the Screen was built from the header, so the header is
            // assigned back on the next line for the screen to hold the new value.
            Prizm3ScreenStructure._BytesForWaitForPLCData = 1;
            pNewScreenInstance.Prizm3ScreenStructure = Prizm3ScreenStructure;

            // Flags the screen as newly created before it joins the list and gets its objects.
            pNewScreenInstance.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(pNewScreenInstance);

            // Reports progress for the new screen, then adds its objects for iProductID and names
            // it.
            ExportObjProgressEvent(pNewScreenInstance);            
            pNewScreenInstance.AddObjectsOn_ScreenSaverPswScreen(iProductID); //NA69
            pNewScreenInstance.ScreenName = "Screen saver screen";
            // ProductDataInfo is read, its iProductID changed and written back, switching the
            // global current product to iProductID for all later calls; the ProductData created
            // here is replaced at once.
            CommonConstants.ProductData loProductData = new CommonConstants.ProductData();

            loProductData = CommonConstants.ProductDataInfo;
            loProductData.iProductID = iProductID;
            CommonConstants.ProductDataInfo = loProductData;
            
            // Add placed the screen at the end, so re-sorting moves it to its number's position.
            _scrManagerScreens.Sort(CompareScreenNumber);
        }

        /// <summary>
        /// Deletes the reserved password screen when IsScreenPresentinProject finds it by the name
        /// Screen0 and its reserved number; otherwise nothing changes.
        /// </summary>
        public void RemovePasswordScreenSourceProduct()
        {
            int liPWDScreenNo = (int)CommonConstants.ReservedScreensNumbers.PasswordScreen;
            string pScreenName = "Screen0";//Systemscreen and Password screen must be the same name
            bool isPresent = IsScreenPresentinProject(pScreenName, liPWDScreenNo);

            if (isPresent)
            {
                DeleteScreenNumber(liPWDScreenNo);
            }
        }

        /// <summary>
        /// Adds the reserved password screen for the destination model only when it is not already
        /// present as Screen0 with its reserved number.
        /// </summary>
        public void AddPasswordScreenDestinationProduct(CommonConstants.ProductConversionParameters prodConvrtPreferences)
        {
            int liPWDScreenNo = (int)CommonConstants.ReservedScreensNumbers.PasswordScreen;
            string pScreenName = "Screen0"; //Systemscreen and Password screen must be the same name
            bool isPresent = IsScreenPresentinProject(pScreenName, liPWDScreenNo);

            if (isPresent == false)
            {
                AddPasswordScreen(prodConvrtPreferences.destination.ModelNo);
            }
        }

        /// <summary>
        /// Adds the reserved Ethernet settings screen with pProductID and the tag manager, only
        /// when no screen named Configure EthSetting with its reserved number exists.
        /// </summary>
        public void AddConfigureEthernetScreenDestinationProduct(int pProductID, TagManager objTagMgr)
        {
            int liConfigEthScreenNo = (int)CommonConstants.ReservedScreensNumbers.ConfigureEthSettingScreen;
            string pScreenName = "Configure EthSetting";
            bool isPresent = IsScreenPresentinProject(pScreenName, liConfigEthScreenNo);

            if (isPresent == false)
            {
                AddConfigureEthernetSettingScreen(pProductID, objTagMgr);
            }
        }
        //Conversion 
        public void Conversion_UpdateTagInfo_Ladder(List<int> lstConvertAppTagId, int SourceID, int DestID)
        {
            // Updates tag information on every ladder screen for the source-to-destination
            // conversion and records which are DU_PI blocks, DU_PII blocks and ladder screens in
            // general. Deletion waits until after the loop, so the screen list never shrinks while
            // it is being indexed.
            ArrayList ulstScrn_DUPI = new ArrayList();
            ArrayList ulstScrn_DUPII = new ArrayList();

            ArrayList ulstScrn_LadderScreens = new ArrayList();

            int ival = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                ival = System.Convert.ToInt32(this._scrManagerScreens[i].ScreenType);
                ival = ival >> 6;
                // Ladder screens are found by the kind above the low six bits of ScreenType; the
                // cast to LadderScreen then needs the object to be a LadderScreen, or
                // InvalidCastException is thrown.
                if (ival == (int)ScreenTypeForDisplay.LadderScreen)
                {
                    ((LadderScreen)_scrManagerScreens[i]).Conversion_UpdateTagInfo_Ladder(lstConvertAppTagId, SourceID, DestID);
                    if (((LadderScreen)_scrManagerScreens[i]).BlockType == (byte)eBlockType.DU_PI)
                        ulstScrn_DUPI.Add(this._scrManagerScreens[i].ScreenNumber);
                    else if (((LadderScreen)_scrManagerScreens[i]).BlockType == (byte)eBlockType.DU_PII)
                        ulstScrn_DUPII.Add(this._scrManagerScreens[i].ScreenNumber);

                    // Every ladder screen is recorded here whatever its block type, for the FP3035
                    // rule below.
                    ulstScrn_LadderScreens.Add(this._scrManagerScreens[i].ScreenNumber);
                }
            }

            ushort lui16ScrnNo = 0;
            // DU_PI block screens are deleted when the destination product lacks IO interrupt
            // block 1 support.
            if (CommonConstants.IsProductSupport_IOInterrupt_Block1(DestID) == false)
            {
                for (int i = 0; i < ulstScrn_DUPI.Count; i++)
                {
                    // Unboxing to ushort succeeds only if ScreenNumber is itself a ushort; any
                    // other boxed type throws InvalidCastException.
                    lui16ScrnNo = (ushort)ulstScrn_DUPI[i];
                    DeleteScreenNumber(lui16ScrnNo);
                }
            }
            // DU_PII block screens are deleted when the destination lacks IO interrupt block 2
            // support.
            if (CommonConstants.IsProductSupport_IOInterrupt_Block2(DestID) == false)
            {
                for (int i = 0; i < ulstScrn_DUPII.Count; i++)
                {
                    lui16ScrnNo = (ushort)ulstScrn_DUPII[i];
                    DeleteScreenNumber(lui16ScrnNo);
                }
            }

            // For a destination compatible with FP3035, DeleteScreenNumber is called for every
            // recorded ladder screen, including numbers already passed to it above.
            if (CommonConstants.IsProductCompatibleWithFP3035(DestID) == true)
            {
                for (int i = 0; i < ulstScrn_LadderScreens.Count; i++)
                {
                    lui16ScrnNo = (ushort)ulstScrn_LadderScreens[i];
                    DeleteScreenNumber(lui16ScrnNo);
                }
            }

        }
#endregion

        /// <summary>
        /// Predicate holder for finding a screen by number: set piScreenNumber, then pass IsMatch
        /// wherever a Predicate&lt;Screen&gt; is accepted.
        /// </summary>
        private sealed class ScreenNumberMatcher
        {
            /// <summary>
            /// Must be set before IsMatch is used; the parameterless constructor leaves it 0.
            /// </summary>
            public int piScreenNumber;

            public ScreenNumberMatcher()
            {
            }

            /// <summary>
            /// True only when the screen's number equals piScreenNumber.
            /// </summary>
            public bool IsMatch(Screen pScreen)
            {
                if (pScreen.ScreenNumber == piScreenNumber)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Callback shape for export progress: objects done so far, total objects, and the name of
        /// the screen being processed.
        /// </summary>
        public delegate void ExportObjectsProgressBar(int piObjectCount, int piTotalObjects, string pstrScreenName);
        public delegate List<CommonConstants.AlarmParameters> GeAlarmParametersInfo();
        /// <summary>
        /// The tag name and address for the given tag ID come back through the ref strings.
        /// </summary>
        public delegate void GetTagAdderessandNameFromTagId(int piTagId, ref string pstrTagName, ref string pstrTagAdderess);
        public delegate TagType GetTagTypeByTagId(int piTagId);
        public delegate DrawingObjects GetTagTypeForObjects(int piTagId);
        public delegate bool IsDataLoggerHasAllPLCTags();
        public delegate int IsDataLoggerPresent();
        public delegate List<int> IsLoggedTagPresent();
        public delegate bool IsTagIDPresent(int piTagId);
        /// <summary>
        /// Reads screen blocks from an open FileStream and returns an int whose meaning is set by
        /// the method bound to it.
        /// </summary>
        public delegate int ScreenManagerReadScreenBlocks(FileStream pFileStream);
    }
}
