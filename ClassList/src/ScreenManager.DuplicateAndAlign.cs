/*
 * Manages the project's list of screens held in _scrManagerScreens. It clones a screen with all
 * its shapes, tasks and keys under a new number, merges screens brought in from another project,
 * answers whether a screen name or number is already in use, and builds blank screens from product
 * defaults. Most of the remaining methods find a screen by number with a linear search and pass a
 * UI event, alignment, ordering, styling, grouping or undo request on to that Screen; when no
 * screen matches, they do nothing or return a neutral value. Every method that adds screens
 * re-sorts the list with CompareScreenNumber, so a position in the list is not stable across
 * calls. For an import, IsScreenAlreadyPresent runs first and builds the collision list that
 * CopyScreenAcrossProjects then consumes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace ClassList
{
    public partial class ScreenManager
    {
        #region ScreenManagerFunctions Implementation

        /// <summary>
        /// pIndex is a position in _scrManagerScreens, not a screen number. pScreenNumber becomes
        /// the copy's number and goes through Convert.ToUInt16, so a value outside 0 to 65535
        /// throws OverflowException before anything is added. The source header gets the new number
        /// and is handed to the new Screen, then the source's settings are copied across one
        /// property at a time.
        /// </summary>
        public void DuplicateScreen(string pScreenName, int pScreenNumber, int pIndex)
        {
            Screen.Prizm3ScreenHeader scrHeader = _scrManagerScreens[pIndex].Prizm3ScreenStructure;
            scrHeader.usScreenNumber = Convert.ToUInt16(pScreenNumber);
            Shape.EV3Shape scrFooter = new Shape.EV3Shape();
            Screen newScreen = new Screen(scrHeader, scrFooter);
            newScreen.Prizm3ScreenStructure = scrHeader;
            newScreen.ProductID = (ProductID)this.ProductID;
            newScreen.ScreenName = pScreenName;
            Screen pScreen = _scrManagerScreens[pIndex];
            newScreen.ScreenDescription = pScreen.ScreenDescription;
            // NewlyCreatedScreen keeps the source's value here, rather than being set to 1 as in
            // AddNewProjectScreen.
            newScreen.NewlyCreatedScreen = pScreen.NewlyCreatedScreen;
            newScreen.Gradient = pScreen.Gradient;
            newScreen.GradientTrueColor = pScreen.GradientTrueColor;
            newScreen.uiScreenBgTrueColor = pScreen.uiScreenBgTrueColor;
            newScreen.ScreenAttachment = pScreen.ScreenAttachment;
            newScreen.ScreenSubjectPro = pScreen.ScreenSubjectPro;
            newScreen.ScreenCSVAttach = pScreen.ScreenCSVAttach;
            newScreen.FP4Password = pScreen.FP4Password;
            newScreen.UseTemplate = pScreen.UseTemplate;
            newScreen.NoOfTemplates = pScreen.NoOfTemplates;
            // Associated screen numbers are appended entry by entry to the new screen's own list
            // instead of assigning the source list object.
            for (int cntassociatedscr = 0; cntassociatedscr < pScreen.AsscoiatedScreenNumberList.Count; cntassociatedscr++)
            {
                newScreen.AsscoiatedScreenNumberList.Add(pScreen.AsscoiatedScreenNumberList[cntassociatedscr]);
            }
            // Template entries are copied starting at position 0 of the new screen's Templates, so
            // the destination must already have room for every source entry or CopyTo throws.
            pScreen.Templates.CopyTo(newScreen.Templates, 0);
            newScreen.Bookmark = pScreen.Bookmark;

            newScreen.Bookmark = pScreen.Bookmark;
            newScreen.setTempData(30);
            // The shape list is emptied first so that the loop below fills it only with fresh
            // copies of the source's shapes.
            newScreen.ScreenShapes.Clear();

            // The progress event fires here, before the shape loop and before the screen is in
            // _scrManagerScreens, so handlers see the new screen with an empty shape list.
            this.ExportObjProgressEvent(newScreen);
           

            // Each source shape is rebuilt through the copy constructor of its type, chosen by
            // _shapeID, and added in the source's order. The new screen therefore holds its own
            // shape objects. An ID with no case here leaves shObj null, and that null is what gets
            // added, so a new shape type needs its own case.
            for (int cntshape = 0; cntshape < pScreen.ScreenShapes.Count; cntshape++)
            {
                Shape shObj = null;

                switch (((Shape)pScreen.ScreenShapes[cntshape])._shapeID)
                {

                    case DrawingObjects.RECTANGLE:
                        shObj = new RectangleShape((RectangleShape)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ELLIPSE:
                        shObj = new Ellipse((Ellipse)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ROUNDRECT:
                        shObj = new RoundRect((RoundRect)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.PIE:
                        shObj = new Pie((Pie)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ARC:
                        shObj = new Arc((Arc)pScreen.ScreenShapes[cntshape]);
                        break;

                    // All of these button-style IDs share the BitWizard copy constructor. If the
                    // new number is a web screen, the copy's own ScreenNumber is reset to it.
                    // Otherwise the copy keeps whatever number the source shape held.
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
                    case DrawingObjects.NEXT_ALARM:
                    case DrawingObjects.PREV_ALARM:
                    case DrawingObjects.ACKNOWLEDGE_ALARM:
                    case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                    case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                    case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                    case DrawingObjects.MOMENTARY:
                        shObj = new BitWizard((BitWizard)pScreen.ScreenShapes[cntshape]);
                        if (CommonConstants.IsWebScreen(pScreenNumber))
                            ((BitWizard)shObj).ScreenNumber = Convert.ToUInt16(pScreenNumber);
                        break;

                    case DrawingObjects.TEXTWIZARD:
                        shObj = new TextWizard((TextWizard)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.DISPLAYDATACOIL:
                        shObj = new CoilDisplayData((CoilDisplayData)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.DISPLAYDATAREGISTER:
                        shObj = new RegisterDisplayData((RegisterDisplayData)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                        shObj = new RegisterTextDisplayData((RegisterTextDisplayData)pScreen.ScreenShapes[cntshape]);
                        break;


                    case DrawingObjects.BITMAP:
                        shObj = new Picture((Picture)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ADVANCEDPICTURE:
                        shObj = new AdvancedPicture((AdvancedPicture)pScreen.ScreenShapes[cntshape]);
                        break;


                    case DrawingObjects.CURSOR:
                        shObj = new AdvancedCursor((AdvancedCursor)pScreen.ScreenShapes[cntshape]);
                        break;


                    // WORDBUTTON and WORDLAMP both map to WordWizard.
                    case DrawingObjects.WORDBUTTON:
                        shObj = new WordWizard((WordWizard)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.WORDLAMP:
                        shObj = new WordWizard((WordWizard)pScreen.ScreenShapes[cntshape]);
                        break;

                    // The group is copied as a whole. Its direct members are then scanned, and the
                    // first HISTORICALTRENDS among them sets the screen flag, with the inner break
                    // ending the scan. Members of nested groups are not examined.
                    case DrawingObjects.GROUP:

                        shObj = new Group((Group)pScreen.ScreenShapes[cntshape]);
                        for (int cnIO = 0; cnIO < ((Group)pScreen.ScreenShapes[cntshape]).ShapesInGroup.Count; cnIO++)
                        {
                            if (((Shape)((Group)pScreen.ScreenShapes[cntshape]).ShapesInGroup[cnIO])._shapeID == DrawingObjects.HISTORICALTRENDS)
                            {
                                newScreen.IsHistoricalTrendPresent = true;
                                break;
                            }
                        }
                        break;


                    case DrawingObjects.LINE:
                        shObj = new Line((Line)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.POLYLINE:
                        shObj = new PolyLine((PolyLine)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ANALOGMETER:
                        shObj = new AnalogMeter((AnalogMeter)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.KEYPAD:
                        shObj = new Keypad((Keypad)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.DATE:
                        shObj = new Date((Date)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.TIME:
                        shObj = new Time((Time)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.SINGLEBARGRAPH:
                        shObj = new SingleBargraph((SingleBargraph)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.MULTIPLEBARGRAPH:
                        shObj = new BarGraph((BarGraph)pScreen.ScreenShapes[cntshape]);
                        break;


                    case DrawingObjects.TEXTOBJECT:
                        shObj = new TextObject((TextObject)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.TREND:
                        shObj = new Trend((Trend)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.DATAENTRYREGISTER:
                        shObj = new RegisterDataEntry((RegisterDataEntry)pScreen.ScreenShapes[cntshape]);
                        break;


                    case DrawingObjects.DATAENTRYCOIL:
                        shObj = new CoilDataEntry((CoilDataEntry)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ASCIIKEYPAD:
                        shObj = new AsciiKeypad((AsciiKeypad)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.CUSTOMKEYPAD:
                        shObj = new CustomKeypad((CustomKeypad)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.KEYPADWITHTAG:
                        shObj = new KeypadWithTag((KeypadWithTag)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ALARM:
                        shObj = new NewAlarmWindow((NewAlarmWindow)pScreen.ScreenShapes[cntshape]);
                        break;

                    // A top-level historical trend sets the same flag that the group scan sets.
                    case DrawingObjects.HISTORICALTRENDS:
                        shObj = new HistoricalTrend((HistoricalTrend)pScreen.ScreenShapes[cntshape]);
                        newScreen.IsHistoricalTrendPresent = true;
                        break;

                    case DrawingObjects.XYTREND:
                        shObj = new XYTrend((XYTrend)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.SPEEDOMETER:
                        shObj = new SpeedoMeter((SpeedoMeter)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.EMAILLOG:
                        shObj = new EmailLog((EmailLog)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ADVANGMETER:
                        shObj = new AdvancedAnalogMeter((AdvancedAnalogMeter)pScreen.ScreenShapes[cntshape]);
                        break;

                    case DrawingObjects.ADVBARGRAPH:
                        shObj = new AdvancedSingleBargraph((AdvancedSingleBargraph)pScreen.ScreenShapes[cntshape]);
                        break;
                    case DrawingObjects.SCALE:
                        shObj = new Scale((Scale)pScreen.ScreenShapes[cntshape]);
                        break;
                }
                newScreen.ScreenShapes.Add(shObj);
            }

            // Each task ID goes through TaskManager.CopyTask, and the value it returns is stored
            // in place of the source ID. For example, a source before-showing list [4, 9] makes
            // two CopyTask calls, and the new list holds the two returned values in the same
            // order. The while-showing and after-hiding lists are handled the same way.
            for (int cntShapeId = 0; cntShapeId < pScreen.BeforeShowingTaskIDList.Count; cntShapeId++)
                newScreen.BeforeShowingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(pScreen.BeforeShowingTaskIDList[cntShapeId])));
            for (int cntShapeId = 0; cntShapeId < pScreen.WhileShowingTaskIDList.Count; cntShapeId++)
                newScreen.WhileShowingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(pScreen.WhileShowingTaskIDList[cntShapeId])));
            for (int cntShapeId = 0; cntShapeId < pScreen.AfterHidingTaskIDList.Count; cntShapeId++)
                newScreen.AfterHidingTaskIDList.Add(TaskManager.CopyTask(Convert.ToInt32(pScreen.AfterHidingTaskIDList[cntShapeId])));
            // Screen keys are rebuilt with the GlobalKeys copy constructor rather than shared with
            // the source.
            for (int cntShapeId = 0; cntShapeId < pScreen.ScreenKeys.Count; cntShapeId++)
                newScreen.ScreenKeys.Add(new GlobalKeys(pScreen.ScreenKeys[cntShapeId]));
            // The copy is appended and the list re-sorted by CompareScreenNumber, so after this
            // call pIndex or any other saved position may point at a different screen.
            _scrManagerScreens.Add(newScreen);

            _scrManagerScreens.Sort(CompareScreenNumber);

            this.DirtyFlag = true;
        }
        /// <summary>
        /// pScreenList holds every incoming screen. pExistingScreenList holds the subset that
        /// collides with this project, as built by IsScreenAlreadyPresent. The incoming Screen
        /// objects themselves are placed in _scrManagerScreens; this method makes no copies.
        /// </summary>
        public void CopyScreenAcrossProjects(List<Screen> pScreenList, List<Screen> pExistingScreenList)
        {
            int nIndexScreenNum = 0;
            // Working list of the incoming screens. Each colliding screen is removed from it once
            // placed, so what remains afterwards are the screens to append. pScreenList itself is
            // left unchanged.
            List<Screen> scrLstScreens = new List<Screen>();
            for (int count = 0; count < pScreenList.Count; count++)
                scrLstScreens.Add(pScreenList[count]);


            // Each entry here must have a screen number or name that is already in this project,
            // and a screen number that is also in pScreenList. A screen matched only by name
            // replaces the project's screen of that name.
            for (int count = 0; count < pExistingScreenList.Count; count++)
            {
                // Example: the project holds 1 "Main" and 2 "Setup", and the incoming screens are
                // 2 "Setup2" and 5 "Main", both colliding. For 2, the number lookup gives index 1,
                // and incoming 2 replaces the old screen at index 1. For 5, the number lookup
                // gives -1, the name search finds "Main" at index 0, and incoming 5 replaces it
                // there. After sorting, the project holds 2 "Setup2" and 5 "Main".
                nIndexScreenNum = GetScreenIndex(pExistingScreenList[count].ScreenNumber);
                if (nIndexScreenNum == -1)
                {
                    // The name fallback searches the list as it stands at this point, which may
                    // already contain incoming screens placed by earlier iterations.
                    for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
                    {
                        if (_scrManagerScreens[cnt].ScreenName == pExistingScreenList[count].ScreenName)
                        {
                            nIndexScreenNum = cnt;
                            break;
                        }
                    }
                }

                // Removing and inserting at the same index puts the replacement in the old
                // screen's slot. If neither lookup matched, the index is still -1 and RemoveAt
                // throws ArgumentOutOfRangeException.
                _scrManagerScreens.RemoveAt(nIndexScreenNum);
                // The incoming screen is found by the collision entry's number. A result of -1
                // means none matched, and the indexer below does not accept -1.
                int nIndex = GetExistingScreenIndex(pExistingScreenList[count].ScreenNumber,
                                                    scrLstScreens);
                _scrManagerScreens.Insert(nIndexScreenNum, scrLstScreens[nIndex]);
                scrLstScreens.RemoveAt(nIndex);
            }

            // Incoming screens that collided with nothing are appended, then the full sort places
            // them in screen-number order.
            for (int count = 0; count < scrLstScreens.Count; count++)
            {
                _scrManagerScreens.Add(scrLstScreens[count]);
            }
            _scrManagerScreens.Sort(CompareScreenNumber);

            this.DirtyFlag = true;
        }
        /// <summary>
        /// Linear search of the given list for the first screen with this number. Returns its
        /// position, or -1 when nothing matches or the list is empty.
        /// </summary>
        private int GetExistingScreenIndex(int piScreenNumber,
                                    List<Screen> pScreenList)
        {
            int result = -1;
            for (int count = 0; count < pScreenList.Count; count++)
            {
                if (pScreenList[count].ScreenNumber == piScreenNumber)
                {
                    result = count;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Checks every incoming screen against this project, by number through GetScreenIndex and
        /// by name through IsScreenNamePresent. A screen that matches either way is appended once
        /// to pExistingScreenList, which is not cleared first, so entries from an earlier call stay
        /// in it. Returns true if at least one screen collided, and false for an empty pScreenList.
        /// </summary>
        public bool IsScreenAlreadyPresent(List<Screen> pScreenList,
                                                 ref List<Screen> pExistingScreenList)
        {
            int nIndexScreenNum  = 0;
            bool IsScreenNameDupe = false;
            bool res = false;
            for (int count = 0; count < pScreenList.Count; count++)
            {
                nIndexScreenNum = GetScreenIndex(pScreenList[count].ScreenNumber);

                IsScreenNameDupe = IsScreenNamePresent(pScreenList[count].ScreenName);

                if (nIndexScreenNum != -1 || IsScreenNameDupe)
                {
                    res = true;
                    pExistingScreenList.Add(pScreenList[count]);

                }
            }
            return res;
        }
        /// <summary>
        /// True only when one screen matches both the name and the number. A name used by one
        /// screen and a number used by another gives false. The name comparison uses string ==,
        /// which is ordinal and case-sensitive.
        /// </summary>
        public bool IsScreenPresentinProject(string pScreenName,
                                             int ScreenNumber)
        {

            for (int index = 0; index < _scrManagerScreens.Count; index++)
            {
                if (_scrManagerScreens[index].ScreenName == pScreenName &&
                    _scrManagerScreens[index].ScreenNumber == ScreenNumber)
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Number-only check; the screen name plays no part.
        /// </summary>
        public bool IsScreenPresentinProjectProceca(int ScreenNumber)
        {

            for (int index = 0; index < _scrManagerScreens.Count; index++)
            {
                if (_scrManagerScreens[index].ScreenNumber == ScreenNumber)
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Finds the first screen with pScreenNumber, passes the key event to it and returns that
        /// screen's result. Returns false when the number is not in the project.
        /// </summary>
        public bool ScreenKeyUp(System.Windows.Forms.KeyEventArgs e,
                                int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
            {
                return _scrManagerScreens[index].Screen_KeyUp(e);
            }
            return false;
        }
        /// <summary>
        /// Same lookup as ScreenKeyUp, but with no return value. A key event for an unknown number
        /// is dropped without telling the caller.
        /// </summary>
        public void ScreenKeyDown(System.Windows.Forms.KeyEventArgs e,
                                  int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].Screen_KeyDown(e);

        }
        /// <summary>
        /// The sender object goes unchanged to the matching screen's double-click handling.
        /// </summary>
        public void ScreenDoubleClick(Object pSender,
                                      int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].OnMouseDoubleClick(pSender);

        }
        /// <summary>
        /// Drag enter and drag drop each go to the matching screen's own handler. For an unknown
        /// number the event arguments are not touched, so Effect stays as the caller left it.
        /// </summary>
        public void ScreenDragEnter(System.Windows.Forms.DragEventArgs e,
                                    int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].Screen_DragEnter(e);
        }
        public void ScreenDragDrop(System.Windows.Forms.DragEventArgs e,
                                   int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].Screen_DragDrop(e);
        }
        /// <summary>
        /// pDivide is passed through unchanged to the screen's own preview drawing. Nothing is
        /// drawn on pG when the number is unknown.
        /// </summary>
        public void DrawPreview(System.Drawing.Graphics pG,
                                int pDivide,
                                int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }

            if (index != -1)
                _scrManagerScreens[index].DrawPreview(pG, pDivide);
        }
        /// <summary>
        /// Each alignment command repeats the same find-by-number loop and applies one operation to
        /// that screen; an unknown number makes the call a no-op. The four edge alignments differ
        /// only in the AlignTo value passed to AlignShapes_New.
        /// </summary>
        public void AlignLeft(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignShapes_New(AlignTo.Left);
        }
        public void AlignRight(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignShapes_New(AlignTo.Right);
        }
        public void AlignTop(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignShapes_New(AlignTo.Top);
        }
        public void AlignBottom(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignShapes_New(AlignTo.Bottom);
        }



        /// <summary>
        /// The middle alignments call their own Screen methods instead of AlignShapes_New.
        /// </summary>
        public void AlignMiddleHorizontally(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignMiddleHorizontally();
        }
        public void AlignMiddleVertically(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignMiddleVertically();
        }



        /// <summary>
        /// The wrtShape variants call Screen methods separate from the plain middle alignments
        /// above, so the two pairs are not interchangeable.
        /// </summary>
        public void AlignMiddleHorizontallywrtShape(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignMiddleHorizontalwrtShape();
        }
        public void AlignMiddleVerticallywrtShape(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].AlignMiddleVerticalwrtShape();
        }



        /// <summary>
        /// The spacing commands follow the same pattern and return nothing, so the caller cannot
        /// tell whether a screen was found.
        /// </summary>
        public void SpaceEvenHorizontally(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SpaceEvenHorizontally();
        }
        public void SpaceEvenVertically(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SpaceEvenVertically();
        }



        /// <summary>
        /// Size matching is done entirely by the Screen; this layer only finds the screen by
        /// number.
        /// </summary>
        public void MakeEqualHeight(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MakeEqualHeight();
        }
        public void MakeEqualWidth(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MakeEqualWidth();
        }
        public void MakeEqualSize(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MakeEqualSize();
        }
        /// <summary>
        /// Each reordering request (MoveForword, MoveBackword, SendToBack, MoveToFront) goes to the
        /// first screen with the given number and is ignored for an unknown number.
        /// </summary>
        public void MoveForword(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MoveForword();
        }
        public void MoveBackword(int pScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == pScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MoveBackword();
        }
        public void SendToBack(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SendToBack();
        }
        public void MoveToFront(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].MoveToFront();
        }
        /// <summary>
        /// Flips are forwarded the same way, one Screen method per direction.
        /// </summary>
        public void HorizontalFlip(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].HorizontalFlip();
        }
        public void VerticalFlip(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].VerticalFlip();
        }
        /// <summary>
        /// Undo is forwarded to the matching screen; an unknown number does nothing.
        /// </summary>
        public void UndoAction(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].UndoAction();
        }
        /// <summary>
        /// Reports the action an undo would reverse on that screen. ActionID.None also comes back
        /// for an unknown number, so None alone does not show that the screen exists.
        /// </summary>
        public ActionID GetUndoActionID(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                return _scrManagerScreens[index].GetUndoActionID();
            else
                return ActionID.None;
        }
        /// <summary>
        /// Mirror of GetUndoActionID for redo, with the same None result for an unknown number.
        /// </summary>
        public ActionID GetRedoActionID(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                return _scrManagerScreens[index].GetRedoActionID();
            else
                return ActionID.None;
        }
        /// <summary>
        /// Each styling setter passes one value on to the matching screen and does nothing for an
        /// unknown number.
        /// </summary>
        public void SetLineColor(System.Drawing.Color pColor,
                                 int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SetLineColor(pColor);
        }
        public void SetFillColor(System.Drawing.Color pColor,
                                 int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SetFillColor(pColor);
        }
        public void SetPatternColor(System.Drawing.Color pColor,
                                    int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SetPatternColor(pColor);
        }
        /// <summary>
        /// pBrushValue is an untyped object passed straight through together with pBrushType. This
        /// method does not check that the two agree.
        /// </summary>
        public void FillPattern(BrushType pBrushType,
                                object pBrushValue,
                                int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].FillPattern(pBrushType, pBrushValue);

        }
        /// <summary>
        /// Unlike the colour setters, the screen number comes first here and the width second.
        /// </summary>
        public void SetLineWidth(int piScreenNumber, LineWidth pLineWidth)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SetLineWidth(pLineWidth);
        }
        public void SetTextColor(System.Drawing.Color pColor,
                                 int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].SetTextColor(pColor);
        }
        /// <summary>
        /// There is no not-found guard here. An unknown number leaves index at -1 and the list
        /// indexer throws ArgumentOutOfRangeException, so callers must pass a number that exists.
        /// </summary>
        public ArrayList GetObjectList(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            return _scrManagerScreens[index].GetObjectList();
        }
        /// <summary>
        /// Same precondition as GetObjectList: the screen number must be in the project.
        /// </summary>
        public ArrayList GetSelectedObjectList(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            return _scrManagerScreens[index].GetSelectedObjectList();
        }
        /// <summary>
        /// After grouping, the first entry of SelectedShapes is read as a boxed int. The selection
        /// is then cleared and that one entry added back, leaving a single selected item. This
        /// needs SelectedShapes to hold at least one entry once MakeGroupFunction has run, or the
        /// read at index 0 throws.
        /// </summary>
        public void MakeGroup(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
            {
                _scrManagerScreens[index].MakeGroupFunction();
                int temp1 = (int)_scrManagerScreens[index].SelectedShapes[0];
                _scrManagerScreens[index].SelectedShapes.Clear();
                if (_scrManagerScreens[index].ScreenType == Convert.ToString(1))
                    _scrManagerScreens[index].SelectedShapes.Add(temp1);
                else
                    _scrManagerScreens[index].SelectedShapes.Add(temp1);
            }
        }
        public void RedoAction(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].RedoAction();
        }
        /// <summary>
        /// The list starts empty, so an unknown number yields an empty ArrayList rather than null.
        /// </summary>
        public ArrayList GetAnimationID(int piScreenNumber)
        {
            int index = -1;
            ArrayList lstAnimID = new ArrayList();
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                lstAnimID = _scrManagerScreens[index].GetAnimID();
            return lstAnimID;
        }
        /// <summary>
        /// Group breaking is forwarded to the matching screen; an unknown number is ignored.
        /// </summary>
        public void BreakGroup(int piScreenNumber)
        {
            int index = -1;
            for (int cnt = 0; cnt < _scrManagerScreens.Count; cnt++)
            {
                if (_scrManagerScreens[cnt].ScreenNumber == piScreenNumber)
                {
                    index = cnt;
                    break;
                }
            }
            if (index != -1)
                _scrManagerScreens[index].BreakGroupFunction();
        }
        /// <summary>
        /// Builds a blank screen whose header spans the product's full display, from (0,0) to
        /// ScreenWidth by ScreenHeight, together with the product's background colour index, print
        /// character count and print columns. The Convert calls throw OverflowException if a value
        /// does not fit. For example, a width of 800 fits Int16, while 40000 does not.
        /// </summary>
        public void AddNewProjectScreen(int piScreenNumber, Int32 iProductID)
        {
            Screen.Prizm3ScreenHeader scrHeader = new Screen.Prizm3ScreenHeader();
            scrHeader._Reserved = new Byte[11];
            Shape.EV3Shape scrFooter = new Shape.EV3Shape();
            scrHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            scrHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            scrHeader._TopLeftX = 0;
            scrHeader._TopLeftY = 0;
            scrHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            scrHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            scrHeader._AllObjectSize = 0;
            scrHeader._CharactersToPrint = Convert.ToUInt16(CommonConstants.ProductDataInfo.NoOfCharactersToPrint);
            scrHeader._ScreenPrintColumns = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenColumns);


            Screen newScreen = new Screen(scrHeader, scrFooter);
            newScreen.ProductID = (ProductID)this.ProductID;
            // _BytesForWaitForPLCData is set after the Screen constructor has already received the
            // header. The header is assigned again on the next line so that the screen's stored
            // header carries this value.
            scrHeader._BytesForWaitForPLCData = 1;
            newScreen.Prizm3ScreenStructure = scrHeader;
            // Convert.ToByte(false) gives 0.
            newScreen.Gradient = Convert.ToByte(false);
            // Color.FromArgb(255, 255, 255, 255).ToArgb() is -1, and the cast to uint gives
            // 0xFFFFFFFF (4294967295) in the default unchecked context. The gradient colour and
            // the background colour both start with this value.
            newScreen.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            newScreen.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();

            // The access level is written only for products that support it; for other products
            // this field is not touched here.
            if (CommonConstants.IsAccessLvlsupported(iProductID))
            {
                newScreen._accessLevelScreen = Convert.ToUInt32(CommonConstants.ProductDataInfo._accesslevlscr);
            }
            // Product IDs 2001, 2002 and 2003 name new screens with the "Sms" prefix, and every
            // other ID uses "Screen". So screen number 7 becomes "Sms7" or "Screen7". The name is
            // not checked against existing names.
            switch (iProductID)
            {

                case 2001:
                case 2002:
                case 2003:
                    newScreen.ScreenName = "Sms" + piScreenNumber;
                    break;

                default:
                    newScreen.ScreenName = "Screen" + piScreenNumber;
                    break;
            }


            // Convert.ToByte(true) stores 1.
            newScreen.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(newScreen);

            // The progress event fires after the add but before sorting, so during the handler the
            // new screen is still the last entry of _scrManagerScreens.
            this.ExportObjProgressEvent(newScreen);


            // Sorting last moves the new screen into number order among the existing ones.
            _scrManagerScreens.Sort(CompareScreenNumber);
        }
        #endregion
    }
}
