/*
 * Pastes shapes from the clipboard onto the active screen, deletes the selected shapes, and
 * decides whether a drag can drop here. paste reads a clipboard ArrayList whose first nine entries
 * are header data: source screen, source product, project type, process ID, a format marker, and
 * tag, task and node tables. The entries after those are shapes, and each one is filtered by
 * screen kind and product before it is appended to _screenShapes and selected. paste and delete
 * both push an undo action and set DirtyFlag and ScreenFlag. Both also refresh
 * _isHistoricalTrendPresent. Screen_DragEnter applies the same per-screen-type group rules to
 * dragged data. IsPopupScreen gives the screen-number range used by these checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ClassList
{
    #region  SCREEN
    public partial class Screen
    {
        /// <summary>
        /// Builds new shapes from the clipboard list through createObject, appends the accepted
        /// ones to _screenShapes, and leaves exactly those shapes selected. Several shared
        /// CommonConstants values are set here for the rest of the paste to use: S_IEC, the
        /// copy-paste tag and task tables, g_Paste_MInstance and _isCopyPasteAnotherInstance. The
        /// method returns early with nothing added if the clipboard holds no ArrayList, the project
        /// types differ, or the format marker is unknown.
        /// </summary>
        public virtual void paste()
        {
            // Counts the shapes created in the web-screen branch only; the other branches never
            // raise it.
            int Count = 0;
            IDataObject idataobject;
            string[] strarr = new string[15];
            ArrayList list = null;
            // The old selection is thrown away, so after the paste only newly added shapes are
            // selected.
            _screenSelectedShapes = null;
            _screenSelectedShapes = new ArrayList();
            MesgBox objMesg = new MesgBox();
            idataobject = Clipboard.GetDataObject();
            // GetFormats returns the format names on the clipboard. The first name is used below
            // to fetch the data.
            strarr = idataobject.GetFormats();
            // Starts each paste as same-instance; this is switched to true only when the copy came
            // from a different process.
            CommonConstants.g_Paste_MInstance = false;
            if (Clipboard.ContainsData("System.Collections.ArrayList")) //all are in one group
            {
                if (idataobject.GetDataPresent("System.Collections.ArrayList"))
                {
                    object o = new Object();
                    // A null payload ends the paste before any state beyond the flags above is
                    // changed.
                    o = idataobject.GetData(strarr[0]);
                    if (o == null)
                        return;
                    // Copies the payload into a local ArrayList so that the header entries and
                    // shapes can be read by index.
                    list = new ArrayList((ICollection)o);  //get all the parameters contained in the arraylist
                    // list[3] holds the process ID of the copying instance. Equal IDs mean the
                    // copy was made in this same running program.
                    if (Convert.ToInt32(list[3]) == ProcessID) 
                    {
                        // list[2] is the source project type. A paste across project types
                        // silently does nothing.
                        if ((ProjectType)list[2] != _screenProjectType) //check if the model type is same or not for the copy and paste
                            return;

                        // The offset is 16 on text-based products and 15 otherwise, but it applies
                        // only when pasting back onto the screen the shapes were copied from.
                        if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                            _screenPastingGap = 16;
                        else
                            _screenPastingGap = 15;

                        // list[0] is the screen number the shapes were copied from.
                        int iScreenNumber = Convert.ToInt32(list[0]);

                        if (CommonConstants.iActiveScreenNumber == iScreenNumber)
                        {
                        }

                        else
                        {
                            // Pasting onto a different screen keeps the original positions, so no
                            // offset is used.
                            _screenPastingGap = 0;
                        }
                    }
                    else
                    {
                        // For a copy from another instance the offset is zero and the added-tag
                        // list is cleared. This gives the new tag bookkeeping for this paste a
                        // clean start.
                        _screenPastingGap = 0;
                        CommonConstants.g_list_AddedTags.Clear();
                        CommonConstants.g_Paste_MInstance = true;
                    }
                }
                else
                    return;
            }
            else
                return;

            // list[4] is a format marker: 2 sets S_IEC to true, 1 sets it to false, and any other
            // value rejects the paste.
            if (strarr.Length > 0)
            {
                if ((int)list[4] == 2)
                    CommonConstants.S_IEC = true;
                else if ((int)list[4] == 1)
                    CommonConstants.S_IEC = false;
                else
                {
                    MessageBox.Show("Copy paste from older version of software is not supported.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

            }
            else
            {
                // The clipboard listed no formats, so a localized error text is shown instead.
                string strError = objMesg.MesgBoxResourceManager.GetString("strCopy");

                MessageBox.Show(strError);
                return;
            }
            Shape s = null;
            _screenSelectedShapes.Clear();
            // Counts how many pastes this screen has done.
            _screenPastingTime++;
            // The data-logger setting is read once. A value above zero is what lets historical
            // trends be pasted and flagged further down.
            int iWebCount = GetDataLoggerSetting();

            // Entries 5 to 8 carry the source project's tags, tag array, tasks and node info into
            // shared state, where object creation can read them.
            CommonConstants.CopyPasteTag = (DataSet)list[5];
            CommonConstants.ArrCopyPasteTag = (ArrayList)list[6];
            CommonConstants.ArrCopyPasteTask = (List<Task>)list[7];
            CommonConstants.g_Source_NodeInfo = (List<CommonConstants.NodeInfo>)list[8];
            CommonConstants.GetDefault_TagNameList(CommonConstants.ProductDataInfo.iProductID);

            // Walks the shape entries from the last one down to index 9, so they are appended in
            // reverse clipboard order. For example, a 12-entry list creates list[11], then
            // list[10], then list[9].
            for (int i = (list.Count - 1); i >= 9; i--)   //1st is screen number
            {
                // On a web screen of a web-server-enabled product, only a fixed set of shape types
                // is accepted. Several of those types are accepted only if their own ScreenNumber
                // was also a web screen.
                if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) && CommonConstants.bEnableWebserver
                    && CommonConstants.IsWebScreen(CommonConstants.iActiveScreenNumber))
                {
                    if (((Shape)list[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    {
                        if (!CommonConstants.IsWebScreen(((CoilDataEntry)list[i]).ScreenNumber))
                            continue;
                    }
                    else if (((Shape)list[i])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                    {
                        if (!CommonConstants.IsWebScreen(((CoilDisplayData)list[i]).ScreenNumber))
                            continue;
                    }
                    else if (((Shape)list[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    {
                        if (!CommonConstants.IsWebScreen(((RegisterDataEntry)list[i]).ScreenNumber))
                            continue;
                    }
                    else if (((Shape)list[i])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                    {
                        if (!CommonConstants.IsWebScreen(((RegisterDisplayData)list[i]).ScreenNumber))
                            continue;
                    }
                    else if (((Shape)list[i])._shapeID == DrawingObjects.GOTO)
                    {
                        if (!CommonConstants.IsWebScreen(((BitWizard)list[i]).ScreenNumber))
                            continue;
                    }
                    else if (((Shape)list[i])._shapeID == DrawingObjects.SET || ((Shape)list[i])._shapeID == DrawingObjects.RESET
                            || ((Shape)list[i])._shapeID == DrawingObjects.MOMENTARY || ((Shape)list[i])._shapeID == DrawingObjects.TOGGLE
                            || ((Shape)list[i])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)list[i])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                            || ((Shape)list[i])._shapeID == DrawingObjects.ADDVALUETOTAG || ((Shape)list[i])._shapeID == DrawingObjects.ADDTAGS
                            || ((Shape)list[i])._shapeID == DrawingObjects.SUBTRACTTAGS || ((Shape)list[i])._shapeID == DrawingObjects.NEXT
                            || ((Shape)list[i])._shapeID == DrawingObjects.PREV)
                    {
                        // The button-like actions are kept only when they came from a web screen;
                        // otherwise the shape is skipped.
                        if (CommonConstants.IsWebScreen(((BitWizard)list[i]).ScreenNumber)) { }
                        else
                            continue;
                    }

                    // Any type not listed here is dropped on a web screen. Only this branch
                    // increases Count.
                    switch (((Shape)list[i])._shapeID)
                    {
                        case DrawingObjects.DATAENTRYCOIL:
                        case DrawingObjects.DATAENTRYREGISTER:
                        case DrawingObjects.DISPLAYDATACOIL:
                        case DrawingObjects.DISPLAYDATAREGISTER:
                        case DrawingObjects.TEXTWIZARD:
                        case DrawingObjects.GOTO:
                        case DrawingObjects.NEXT:
                        case DrawingObjects.PREV:
                        case DrawingObjects.SET:
                        case DrawingObjects.RESET:
                        case DrawingObjects.TOGGLE:
                        case DrawingObjects.WRITEVALUETOTAG:
                        case DrawingObjects.ADDVALUETOTAG:
                        case DrawingObjects.SUBTRACTVALUEFROMTAG:
                        case DrawingObjects.ADDTAGS:
                        case DrawingObjects.SUBTRACTTAGS:
                        case DrawingObjects.ADVANCEDPICTURE:
                        case DrawingObjects.MOMENTARY:
                        case DrawingObjects.CURSOR:
                            {
                                s = createObject((Shape)list[i], true);
                                Count++;
                                break;

                            }
                        default:
                            {
                                continue;
                            }
                    }
                }
                else if (CommonConstants.IsProductSupportsEmail(CommonConstants.ProductDataInfo.iProductID) && CommonConstants.IsEmailScreen(CommonConstants.iActiveScreenNumber))
                {

                    // Email screens accept only display, basic drawing, text and picture shapes;
                    // everything else is skipped.
                    switch (((Shape)list[i])._shapeID)
                    {
                        case DrawingObjects.DISPLAYDATACOIL:
                        case DrawingObjects.DISPLAYDATAREGISTER:
                        case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                        case DrawingObjects.LINE:
                        case DrawingObjects.ELLIPSE:
                        case DrawingObjects.RECTANGLE:
                        case DrawingObjects.ROUNDRECT:
                        case DrawingObjects.TEXTWIZARD:
                        case DrawingObjects.ADVANCEDPICTURE:
                            {
                                s = createObject((Shape)list[i], true);
                                break;

                            }
                        default:
                            {
                                continue;
                            }
                    }
                }
                else
                {
                    // Shapes from another instance are allowed only between compatible models.
                    // Both products must support color, and if either one is a QT product then
                    // both must be. For example, source color and QT with a destination that is
                    // color but not QT gives false, so the message appears.
                    if (Convert.ToInt32(list[3]) != ProcessID )
                    {
                        int SourceProductID = Convert.ToInt32(list[1]);
                        bool bResultColor = false, sourceQt = false, destQt = false, Sourcecolor = false  ,Destcolor =false;
                        sourceQt= CommonConstants.IsProductSupportQTProduct(SourceProductID);
                        destQt = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) ;
                        Sourcecolor = CommonConstants.IsProductSupportsColor(SourceProductID);
                        Destcolor = CommonConstants.IsProductSupportsColor(CommonConstants.ProductDataInfo.iProductID);
                        if(Sourcecolor && Destcolor)
                        {
                            if (sourceQt || destQt)
                            {
                                if (sourceQt && destQt)
                                    bResultColor = true;
                            }
                            else
                                bResultColor = true;

                        }

                        if (bResultColor)
                        {
                            // The cross-instance flag is raised only around this createObject call
                            // and is cleared again right after it.
                            CommonConstants._isCopyPasteAnotherInstance = true;
                            s = createObject((Shape)list[i], true);
                            CommonConstants._isCopyPasteAnotherInstance = false;
                        }
                        else
                        {
                            MessageBox.Show("Copy paste across selected models is not supported.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Ends the whole paste at the first incompatible shape.
                            return;
                        }
                    }
                    else
                    {
                        CommonConstants._isCopyPasteAnotherInstance = false;
                        s = createObject((Shape)list[i], true);
                    }
                }

                // These cases create the object but never add it: data entry on a popup screen,
                // PLC-to-block copy on a template screen, and historical trends on a template
                // screen when DataLoggerHasAllPLCTags() holds.
                if (IsPopupScreen(CommonConstants.iActiveScreenNumber) && (s._shapeID == DrawingObjects.DATAENTRYCOIL || s._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    || IsTemplateScreen(CommonConstants.iActiveScreenNumber) && s._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                    || ((IsTemplateScreen(CommonConstants.iActiveScreenNumber) && DataLoggerHasAllPLCTags())
                            && s._shapeID == DrawingObjects.HISTORICALTRENDS))
                {

                }
                else
                {

                    // Block copy objects of either direction go on only when IsTagIdPresent accepts both
                    // TagID1 and TagID2. All other shape types pass this test.
                    if (((s._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK) && IsTagIdPresent(((BitWizard)(Object)s).TagID1) && IsTagIdPresent(((BitWizard)(Object)s).TagID2))
                        || ((s._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK) && IsTagIdPresent(((BitWizard)(Object)s).TagID1) && IsTagIdPresent(((BitWizard)(Object)s).TagID2))
                        || !(s._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                        || s._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK))
                    {

                        // Historical trends are kept only when the data-logger value is above
                        // zero. Every other type passes this test.
                        if ((s._shapeID == DrawingObjects.HISTORICALTRENDS && iWebCount > 0) || (s._shapeID != DrawingObjects.HISTORICALTRENDS))
                        {
                            // bInvalid is true when the shape may be added; each rule below sets
                            // it to false to reject the shape.
                            bool bInvalid = true;

                            // Rejects a group if any of its members is a historical trend while
                            // the data-logger value is zero.
                            if (s._shapeID == DrawingObjects.GROUP)
                            {
                                for (int iGroup = 0; iGroup < ((Group)(Object)s).ShapesInGroup.Count; iGroup++)
                                {
                                    if (((Shape)((Group)(Object)s).ShapesInGroup[iGroup])._shapeID == DrawingObjects.HISTORICALTRENDS && iWebCount == 0)
                                    {
                                        bInvalid = false;
                                    }
                                }

                            }
                            else if (s._shapeID == DrawingObjects.DATAENTRYREGISTER)
                            {
                                // Barcode register entry is refused on screen numbers below 1 or
                                // at 49000 and above.
                                if ((CommonConstants.iActiveScreenNumber < 1 || CommonConstants.iActiveScreenNumber >= 49000)
                                    && (((RegisterDataEntry)(Object)s).barcodeEntry == true))
                                    bInvalid = false;
                            }

                            // Popup checks look at the group's members as they were stored in the
                            // clipboard list. PLC-to-block copy is refused when _screenType is 3,
                            // and data entry is refused when it is 1. A keypad member is refused
                            // when the popup already contains a keypad object.
                            if (((Shape)list[i])._shapeID == DrawingObjects.GROUP)
                            {
                                if ((IsPopupScreen(CommonConstants.iActiveScreenNumber)))
                                {
                                    for (int iGroup = 0; iGroup < ((Group)list[i]).ShapesInGroup.Count; iGroup++)
                                    {

                                        if ((((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK && _screenType == 3)
                                            || (((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.DATAENTRYREGISTER && _screenType == 1)
                                            || (((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.DATAENTRYCOIL && _screenType == 1))
                                        {
                                            bInvalid = false;
                                        }
                                        else if (((((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.KEYPAD
                                        || ((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.ASCIIKEYPAD
                                        || ((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.CUSTOMKEYPAD
                                        || ((Shape)((Group)list[i]).ShapesInGroup[iGroup])._shapeID == DrawingObjects.KEYPADWITHTAG)
                                        && (IsPopupScreen(CommonConstants.iActiveScreenNumber))
                                        && (IsScreenContainsKeypadObject())))
                                        {
                                            bInvalid = false;
                                        }
                                    }
                                }

                            }

                            if (bInvalid == true)
                            {

                                // The new shape's index equals the count before adding it, and it
                                // is recorded in the selection first. Its z-level is then set to
                                // the new count. For example, with 4 shapes present the index is 4
                                // and the z-level is 5.
                                _screenSelectedShapes.Add((_screenShapes.Count));
                                _screenShapes.Add(s);
                                (_screenShapes[((int)_screenSelectedShapes[_screenSelectedShapes.Count - 1])] as Shape)._shapeZLevel = _screenShapes.Count;

                                // Text-based products take no background color step.
                                if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                                {
                                }
                                else
                                {
                                    // For products 2001, 2002 and 2003 the color step is skipped
                                    // and the loop moves on to the next shape.
                                    if (CommonConstants.ProductDataInfo.iProductID == 2001 || CommonConstants.ProductDataInfo.iProductID == 2002
                                        || CommonConstants.ProductDataInfo.iProductID == 2003)
                                    {
                                        continue;
                                    }
                                    else if ((((Shape)_screenShapes[(_screenShapes.Count - 1)]).IsShapeTypeisNotAllowedOverlappedobjects() == true) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.HISTORICALTRENDS) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.DISPLAYDATACOIL) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTER) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.ASCIIKEYPAD) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.CUSTOMKEYPAD) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.KEYPADWITHTAG) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.DATAENTRYCOIL) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.DATAENTRYREGISTER) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.TREND) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.XYTREND) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.KEYPAD) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.DISPLAYDATAREGISTERTEXT) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.WORDBUTTON) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != DrawingObjects.WORDLAMP) &&
                                      ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID != (DrawingObjects.EMAILLOG)))
                                        (_screenShapes[(_screenShapes.Count - 1)] as BitWizard).ScreenBGColor =
                                            (System.Drawing.Color.FromArgb(
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 0],
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 1],
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 2]));
                                    else if ((_screenShapes[(_screenShapes.Count - 1)] as Shape)._shapeID == DrawingObjects.BITLAMP)
                                        (_screenShapes[(_screenShapes.Count - 1)] as BitWizard).ScreenBGColor =
                                            (System.Drawing.Color.FromArgb(
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 0],
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 1],
                                            (int)CommonConstants.ProductDataInfo.ColorArray[(int)_screenPrizm3._ScreenBgColorIndex, 2]));
                                }
                            }


                        }
                    }
                }
            }
            // The undo entry holds only how many shapes were added, which is enough to know how
            // many are selected. Both branches record the same count.
            ArrayList Temp1 = new ArrayList();

            if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) && CommonConstants.bEnableWebserver && CommonConstants.IsWebScreen(CommonConstants.iActiveScreenNumber) && (Count > 0))
            {
                Temp1.Add(_screenSelectedShapes.Count);//count
                _screenUndoActionStack.PushAction(ActionID.Paste, Temp1);
                // After pasting, the tool goes back to selecting, so the pasted shapes can be
                // moved at once.
                CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
            }
            else
            {
                Temp1.Add(_screenSelectedShapes.Count);
                _screenUndoActionStack.PushAction(ActionID.Paste, Temp1);
                CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
            }

            list = null;
            DirtyFlag = true;
            ScreenFlag = true;
            // The cross-instance flag is cleared here as well, so it never stays set after a
            // paste.
            CommonConstants._isCopyPasteAnotherInstance = false;
            // The historical-trend flag is set only if the screen has one and the data-logger
            // value is above zero.
            if (IsScreenContainsHistoricalTrend() && (iWebCount > 0))
                _isHistoricalTrendPresent = true;
            else
                _isHistoricalTrendPresent = false;
        }
        /// <summary>
        /// Removes every selected shape from _screenShapes and pushes a single Delete undo action
        /// that lists the removed shapes. The exception is while a polygon or polyline is being
        /// drawn: then the pending drawing is finished through Screen_DoubleClick and nothing is
        /// removed.
        /// </summary>
        protected void delete()
        {
            int iShapeCount = 0;

            IComparer myComparer = new myDescendingClass();
            // The loop below removes shapes by index, and each RemoveAt shifts later shapes down.
            // So the comparer must order indexes from highest to lowest, to keep the rest of the
            // indexes pointing at their shapes.
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer);
            ArrayList arrDeletedShapes = new ArrayList();

            if (CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON || CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE)
            {
                _screenNewPolygon = true;
                _screenNewPolyline = true;
                // Here Delete acts like a double-click that ends the polygon or polyline being
                // drawn.
                Screen_DoubleClick();
            }
            else
            {
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                {
                    iShapeCount = (int)_screenSelectedShapes[i];

                    if (((Shape)_screenShapes[iShapeCount])._shapeID == DrawingObjects.GROUP)
                    {
                        // A temporary selection group that is not a polygon or polyline group is
                        // stored member by member, so the undo action brings back the separate
                        // shapes. Any other group is stored whole.
                        if (((Group)_screenShapes[iShapeCount]).IsTempGroup == true &&
                                ((Group)_screenShapes[iShapeCount]).IsPolyGonGroup == false &&
                                ((Group)_screenShapes[iShapeCount]).IsPolyLineGroup == false)
                        {
                            for (int m = 0; m < ((Group)_screenShapes[iShapeCount]).ShapesInGroup.Count; m++)
                                arrDeletedShapes.Add(((Group)_screenShapes[iShapeCount]).ShapesInGroup[m]);
                        }
                        else
                            arrDeletedShapes.Add(_screenShapes[iShapeCount]);
                    }
                    else
                        arrDeletedShapes.Add(_screenShapes[iShapeCount]);

                    // Runs after the shape has been recorded, so the undo list holds the removed
                    // objects.
                    _screenShapes.RemoveAt(iShapeCount);
                }

                _screenUndoActionStack.PushAction(ActionID.Delete, arrDeletedShapes);
                // Selected indexes would be stale after the removals, so the selection is emptied.
                _screenSelectedShapes.Clear();
                if (IsScreenContainsHistoricalTrend())
                    _isHistoricalTrendPresent = true;
                else
                    _isHistoricalTrendPresent = false;

                DirtyFlag = true;
                ScreenFlag = true;



            }
        }
     
        /// <summary>
        /// Sets the drag effect from the dragged data. An ArrayList gets All if its content fits
        /// this screen, a list-view item gets Copy, and anything else gets None. Text-based
        /// products and a project-type mismatch return without setting the effect at all.
        /// </summary>
        public void Screen_DragEnter(DragEventArgs e)
        {
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                return;

            if (e.Data.GetDataPresent(Type.GetType("System.Collections.ArrayList")))  //datagridview
            {
                ArrayList list = new ArrayList();
                // In dragged data, list[2] is the project type and list[5] is the shape, which is
                // a different layout from the clipboard one.
                list = (ArrayList)e.Data.GetData(Type.GetType("System.Collections.ArrayList"));

                if ((ProjectType)list[2] != _screenProjectType)
                {
                    return;
                }
                // A group is checked one nesting level deep. PLC-to-block copy is refused when
                // _screenType is 3, and data entry is refused when it is 1, whether the shape is a
                // member or sits inside a member group.
                if (((Shape)list[5])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)list[5]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)list[5]).ShapesInGroup[j])._shapeID == DrawingObjects.GROUP)
                        {
                            for (int k = 0; k < ((Group)((Group)list[5]).ShapesInGroup[j]).ShapesInGroup.Count; k++)
                            {
                                if ((((Shape)((Group)((Group)list[5]).ShapesInGroup[j]).ShapesInGroup[k])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                                    && _screenType == 3)
                                    || (((Shape)((Group)((Group)list[5]).ShapesInGroup[j]).ShapesInGroup[k])._shapeID == DrawingObjects.DATAENTRYREGISTER
                                    && _screenType == 1)
                                    || (((Shape)((Group)((Group)list[5]).ShapesInGroup[j]).ShapesInGroup[k])._shapeID == DrawingObjects.DATAENTRYCOIL
                                    && _screenType == 1))
                                {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                            }
                        }

                        if ((((Shape)((Group)list[5]).ShapesInGroup[j])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                                    && _screenType == 3)
                                    || (((Shape)((Group)list[5]).ShapesInGroup[j])._shapeID == DrawingObjects.DATAENTRYREGISTER
                                    && _screenType == 1)
                                    || (((Shape)((Group)list[5]).ShapesInGroup[j])._shapeID == DrawingObjects.DATAENTRYCOIL
                                    && _screenType == 1))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                        // On screen type 3, historical trends are refused when DataLoggerHasAllPLCTags() holds.
                        if (((_screenType == 3 && DataLoggerHasAllPLCTags())
                             && ((Shape)((Group)list[5]).ShapesInGroup[j])._shapeID == DrawingObjects.HISTORICALTRENDS))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }

                }
                // Reached by any non-group shape, or by a group that passed every member check.
                e.Effect = DragDropEffects.All;

            }
            else if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))  //tagbrowser folder
            {
                // A dragged list-view item, the tag browser entry, is accepted as a copy.
                e.Effect = DragDropEffects.Copy;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        // Checks the current screen number is one of the pop up screen
        private bool IsPopupScreen(int pScreenNumber)
        {
            // The range is inclusive, so 65001 and 65534 count as popups while 65000 and 65535 do
            // not.
            if (pScreenNumber >= 65001 && pScreenNumber <= 65534)
                return true;

            return false;
        }

    }
    #endregion SCREEN
}
