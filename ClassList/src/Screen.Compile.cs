/*
 * Validates the shapes of one screen and returns the problems as ErrorInfo entries; it also
 * selects shapes, swaps tag IDs, gathers task IDs and copies screen keys in and out. Compile walks
 * _screenShapes several times: once for checks on each shape, then once each to collect
 * speedometers, trends, cursors and e-mail logs, counting group members one level deep. Every
 * entry is built by FillErrorStructure or FillWebScreenErrorStructure, which stamp it with this
 * screen's number and name. _screenSelectedShapes holds indices into _screenShapes, so selection,
 * tag assignment and the task getters rely on those indices matching the current shape list.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExpansionConfiguration;

namespace ClassList
{
    #region SCREEN CLASS

    public partial class Screen
    {
        /// <summary>
        /// Gathers every error and warning for this screen into one ArrayList of ErrorInfo values
        /// and returns it; an empty list means the screen passed. No check stops the others, so one
        /// shape can add several entries.
        /// </summary>
        public virtual ArrayList Compile(CommonConstants.ScreenInfo pScreenInfo)
        {
            ArrayList errorInfoList = new ArrayList();
            // Shapes are tested against this width and height, measured from the screen's top-left
            // corner taken below.
            Size hotspotArea = new Size(pScreenInfo.sWidth, pScreenInfo.sHeight);
            if ((CommonConstants.ProductDataInfo.iProductID == (int)ProductList.F174PRO_7) || 
                (CommonConstants.ProductDataInfo.iProductID == (int)ProductList.F174SRE_10) || 
                (CommonConstants.ProductDataInfo.iProductID == (int)ProductList.F174SRE_15))
            {
                // For these three product IDs the area is one unit smaller in each direction, so a
                // 320 by 240 screen is checked against 319 by 239.
                hotspotArea = new Size(pScreenInfo.sWidth - 1, pScreenInfo.sHeight - 1);
            }
            Point screenTopleftPoint = new Point((int)pScreenInfo.sTopLeftX, (int)pScreenInfo.sTopLeftY);
            // Passed by ref to IsScreenNumberNotPresent and GetScreenNumber, so those calls may
            // replace it. A replaced value is what every later entry carries as its not-defined
            // screen name, entries for later shapes included.
            string screenName = ScreenName;

            // Counts only top-level data entry and display data objects, because a group is seen
            // only by its GROUP ID in the switch below.
            int iWebScreenTagCount = 0;

            // The first pass checks each top-level shape on its own. A group is treated as one
            // shape here, except in the overlap and image checks, which look inside it.
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                //Check For Invalid Object
                if (((Shape)_screenShapes[index]).IsInvalidObjectPresent())
                {
                    errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.INVALID_OBJECT_PRESENT), Convert.ToByte(WarningType.NONE)));
                }
                // A shape reaching beyond the area is only a warning: the error type is NONE and
                // the warning is OUTSIDE_SCREEN_BOUNDARY.
                if (((Shape)_screenShapes[index]).IsObjectOutsideScreenArea(screenTopleftPoint, hotspotArea))
                {
                    errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NONE), Convert.ToByte(WarningType.OUTSIDE_SCREEN_BOUNDARY)));
                }
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.BITBUTTON)
                {
                    // A bit button is reported as soon as its own check finds the screen number
                    // missing.
                    if (((Shape)_screenShapes[index]).IsScreenNumberNotPresent(ref screenName))
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.SCREEN_NOT_DEFINED), Convert.ToByte(WarningType.NONE)));
                    }
                }
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GOTO)
                {
                    if (((Shape)_screenShapes[index]).IsScreenNumberNotPresent(ref screenName))
                    {
                        if (!IsScreenNumberPresent((_screenShapes[index] as Shape).GetScreenNumber(ref screenName)))
                            errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.SCREEN_NOT_DEFINED), Convert.ToByte(WarningType.NONE)));

                    }
                }
                // For data entry coils and registers with a keypad, SCREEN_NOT_DEFINED is added
                // when IsScreenNumberPresent rejects the number from GetScreenNumber.
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.DATAENTRYREGISTER || (_screenShapes[index] as Shape)._shapeID == DrawingObjects.DATAENTRYCOIL)
                {
                    if ((_screenShapes[index] as Shape).IsKeyPadPresent())
                    {
                        if (!IsScreenNumberPresent((_screenShapes[index] as Shape).GetScreenNumber(ref screenName)))
                            errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.SCREEN_NOT_DEFINED), Convert.ToByte(WarningType.NONE)));
                    }
                }
                // Same test as for goto objects, but the entry uses POPUP_SCREEN_NOT_DEFINED so
                // the popup case can be told apart.
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GOTOPOPUPSCREEN)
                {
                    if (((Shape)_screenShapes[index]).IsScreenNumberNotPresent(ref screenName))
                    {
                        if (!IsScreenNumberPresent((_screenShapes[index] as Shape).GetScreenNumber(ref screenName)))
                            errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.POPUP_SCREEN_NOT_DEFINED), Convert.ToByte(WarningType.NONE)));
                    }
                }
                // The historical trend tag check runs only for products that
                // IsProductSupportQTProduct accepts, and the overlap checks below only for those
                // it rejects, so a product gets one group of checks or the other.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.HISTORICALTRENDS)
                    {
                        if (!((Trend)_screenShapes[index]).IsTagSelected())
                        {
                            if (!IsScreenNumberPresent((_screenShapes[index] as Shape).GetScreenNumber(ref screenName)))
                                errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NO_TAG_ASSIGNED), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    // Checks the top-level shape against other top-level shapes; the next call
                    // checks members inside a group against each other. A shape that fails both
                    // gets two OVERLAP_OBJECT entries.
                    if (CompilationErrorofOverlappingObjects(index))
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.OVERLAP_OBJECT), Convert.ToByte(WarningType.NONE)));
                    }
                    if (IsWithinGroupOverlapping(index))
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.OVERLAP_OBJECT), Convert.ToByte(WarningType.NONE)));
                    }
                }
                // Covers a picture style bit button or lamp and an advanced meter, and members of
                // a group one level deep, that still show the placeholder image.
                if (CompilationErrorofNoImageBmp(index))
                {
                    if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.ADVANGMETER)
                    {
                        // The empty name is replaced on the shape itself, not just in the entry,
                        // so the error list and the shape both show "Advanced Meter" from then on.
                        if ((_screenShapes[index] as Shape).ShapeName == string.Empty)
                        {
                            (_screenShapes[index] as Shape).ShapeName = "Advanced Meter";
                        }
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NO_NOIMAGEBMP_PRESENT), Convert.ToByte(WarningType.NONE)));
                    }
                    else
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NO_NOIMAGEBMP_PRESENT), Convert.ToByte(WarningType.NONE)));
                    }
                }
                if (CompilationErrorOfUserDefinedtag(index))
                {
                    errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NO_USERDEFINETAG_PRESENT), Convert.ToByte(WarningType.NONE)));
                }
                
                // Picture and advanced picture objects without an image get their own error type,
                // NoIMAGEPICTURE_PRESENT, separate from the placeholder check above.
                if (CompilationErrorofNoImageBmpForPictureObject(index))
                {
                    errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.NoIMAGEPICTURE_PRESENT), Convert.ToByte(WarningType.NONE)));
                }
                // Reported only when the shape both contains an undefined tag and has one
                // assigned; either test alone adds nothing.
                if (((Shape)_screenShapes[index]).IsShapeContainsUndefinedTag())
                {
                    if (((Shape)_screenShapes[index]).IsUndefinedTagAssigned())
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.UNDEFINEDTAG_PRESENT), Convert.ToByte(WarningType.NONE)));
                    }
                }
                // The alarm column check applies only to products compatible with 4020 or 4030.
                if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductDataInfo.iProductID)
                    || CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductDataInfo.iProductID))
                {
                    if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.ALARM)
                    {
                        if (!((NewAlarmWindow)_screenShapes[index]).IsAlarmObjectsFits_WithinScreen())
                        {
                            errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID,
                                (_screenShapes[index] as Shape).ShapeName, screenName,
                                Convert.ToByte(ErrorType.ALARM_ERROR_COLUMN_OUTSIDE_SCREEN),
                                Convert.ToByte(WarningType.NONE)));
                        }
                        
                    }
                }
                // A cursor whose default size is too large for the screen is an error, not a
                // warning.
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.CURSOR)
                {
                    if (((Shape)_screenShapes[index]).IsDefaultShapeSizeLarge())
                    {
                        errorInfoList.Add(FillErrorStructure((_screenShapes[index] as Shape).ObjectID, (_screenShapes[index] as Shape).ShapeName, screenName, Convert.ToByte(ErrorType.CURSOR_ERROR_DEFAULT_SIZE_LARGE), Convert.ToByte(WarningType.NONE)));
                    }
                }

                // All three conditions must hold: the product supports web screens, this screen
                // number is a web screen and the web server is enabled. Otherwise nothing is
                // counted and the limit below cannot be reached.
                if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID)
                   && CommonConstants.IsWebScreen(ScreenNumber)
                   && CommonConstants.bEnableWebserver)
                {
                    switch ((_screenShapes[index] as Shape)._shapeID)
                    {
                        case DrawingObjects.DATAENTRYCOIL:
                        case DrawingObjects.DATAENTRYREGISTER:
                        case DrawingObjects.DISPLAYDATACOIL:
                        case DrawingObjects.DISPLAYDATAREGISTER:
                            iWebScreenTagCount++;
                            break;
                    }
                }
            }
            // One entry per screen, not per object: 101 counted objects give a single
            // WEBSCREEN_TAG_COUNT_EXCEED entry, and 100 give none.
            if (iWebScreenTagCount > 100)
            {
                // The screen number stands in the object ID slot and "Tags" as the source name,
                // and the entry carries the MAX_OBJECT_ONSCREEN warning as well as the error.
                errorInfoList.Add(FillWebScreenErrorStructure(ScreenNumber, "Tags", screenName, Convert.ToByte(ErrorType.WEBSCREEN_TAG_COUNT_EXCEED), Convert.ToByte(WarningType.MAX_OBJECT_ONSCREEN)));
            }
            // Speedometers are checked in their own pass so that those inside groups are found
            // too. Members are searched one level deep and every entry uses object ID 0.
            for (int index = 0; index < _screenShapes.Count; index++)
            {

                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GROUP)
                {
                    for (int jindex = 0; jindex < ((Group)(_screenShapes[index] as Shape)).ShapesInGroup.Count; jindex++)
                    {
                        if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as Shape)._shapeID == DrawingObjects.SPEEDOMETER)
                        {
                            if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as SpeedoMeter).IsShapeDrawInvalid())
                                errorInfoList.Add(FillErrorStructure(0, (((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as SpeedoMeter).ShapeName, screenName, Convert.ToByte(ErrorType.SPEEDOMETER_ERROR_INVALID_METER_DRAW), Convert.ToByte(WarningType.NONE)));
                            if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as SpeedoMeter).IsArcPersentageValueExceed())
                                errorInfoList.Add(FillErrorStructure(0, (((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as SpeedoMeter).ShapeName, screenName, Convert.ToByte(ErrorType.SPEEDOMETER_ERROR_INVALID_ARC_PERCENTAGE_VALUE), Convert.ToByte(WarningType.NONE)));
                        }
                    }
                }
                else if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.SPEEDOMETER)
                {
                    if ((_screenShapes[index] as SpeedoMeter).IsShapeDrawInvalid())
                    {
                        errorInfoList.Add(FillErrorStructure(0, (_screenShapes[index] as SpeedoMeter).ShapeName, screenName, Convert.ToByte(ErrorType.SPEEDOMETER_ERROR_INVALID_METER_DRAW), Convert.ToByte(WarningType.NONE)));
                    }
                    if ((_screenShapes[index] as SpeedoMeter).IsArcPersentageValueExceed())
                    {
                        errorInfoList.Add(FillErrorStructure(0, (_screenShapes[index] as SpeedoMeter).ShapeName, screenName, Convert.ToByte(ErrorType.SPEEDOMETER_ERROR_INVALID_ARC_PERCENTAGE_VALUE), Convert.ToByte(WarningType.NONE)));
                    }
                }
            }
            // Trends and historical trends, top-level and one level inside groups, are pooled so
            // that the screen-wide limit counts both kinds.
            ArrayList trendObjList = new ArrayList();
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GROUP)
                {
                    for (int jindex = 0; jindex < ((Group)(_screenShapes[index] as Shape)).ShapesInGroup.Count; jindex++)
                    {
                        if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as Shape)._shapeID == DrawingObjects.TREND
                            || (((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as Shape)._shapeID
                            == DrawingObjects.HISTORICALTRENDS)
                            trendObjList.Add(((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex]);
                    }
                }
                else if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.TREND
                    || (_screenShapes[index] as Shape)._shapeID == DrawingObjects.HISTORICALTRENDS)
                {
                    trendObjList.Add(_screenShapes[index] as Shape);
                }
            }
            // Three top-level trends plus two inside a group make five, which exceeds the limit
            // and adds one entry with an empty source name and ID 0.
            if (TrendObjectValidation(trendObjList))
                errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.TREND_ERROR_NOT_USE_MORE_THAN_FOUR), Convert.ToByte(WarningType.NONE)));
            // Cursors are collected the same way as trends, group members one level deep included,
            // and then checked against a limit of one.
            ArrayList cursorObjList = new ArrayList();
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GROUP)
                {
                    for (int jindex = 0; jindex < ((Group)(_screenShapes[index] as Shape)).ShapesInGroup.Count; jindex++)
                    {
                        if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as Shape)._shapeID == DrawingObjects.CURSOR)
                            cursorObjList.Add(((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex]);
                    }
                }
                else if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.CURSOR)
                {
                    cursorObjList.Add(_screenShapes[index] as Shape);
                }
            }
            if (CursorObjectValidation(cursorObjList))
                errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.CURSOR_ERROR_NOT_USE_MORE_THAN_ONE), Convert.ToByte(WarningType.NONE)));
            // E-mail log objects are collected the same way, and the single entry for too many
            // names its source "EmailLog".
            ArrayList emailLogObjList = new ArrayList();
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.GROUP)
                {
                    for (int jindex = 0; jindex < ((Group)(_screenShapes[index] as Shape)).ShapesInGroup.Count; jindex++)
                    {
                        if ((((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex] as Shape)._shapeID == DrawingObjects.EMAILLOG)
                            emailLogObjList.Add(((Group)(_screenShapes[index] as Shape)).ShapesInGroup[jindex]);
                    }
                }
                else if ((_screenShapes[index] as Shape)._shapeID == DrawingObjects.EMAILLOG)
                {
                    emailLogObjList.Add(_screenShapes[index] as Shape);
                }
            }
            if (EmailLogObjectValidation(emailLogObjList))
                errorInfoList.Add(FillErrorStructure(0, "EmailLog", screenName, Convert.ToByte(ErrorType.EMAILLOG_ERROR_NOT_USE_MORE_THAN_ONE), Convert.ToByte(WarningType.NONE)));
            
            // For EV4 products the four task byte checks form an else-if chain, so at most one of
            // them is reported, the first that fails, in the order screen keys, BS, WS, AH.
            if(CommonConstants.IsProductEv4(CommonConstants.ProductDataInfo.iProductID))
            {
                if (CompilationErrorForScreenKeysTaskByes())
                    errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.SCREEN_KEYS_TASK_BYTES), Convert.ToByte(WarningType.NONE)));
                else if (CompilationErrorForBSScreenTaskByes())
                    errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.SCREEN_BS_TASK_BYTES), Convert.ToByte(WarningType.NONE)));
                else if (CompilationErrorForWSScreenTaskByes())
                    errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.SCREEN_WS_TASK_BYTES), Convert.ToByte(WarningType.NONE)));
                else if (CompilationErrorForAHScreenTaskByes())
                    errorInfoList.Add(FillErrorStructure(0, "", screenName, Convert.ToByte(ErrorType.SCREEN_AH_TASK_BYTES), Convert.ToByte(WarningType.NONE)));
            }
            return errorInfoList;
        }

        /// <summary>
        /// Fills the same fields as FillErrorStructure. Compile calls it for the web screen limit,
        /// passing the screen number as pObjID.
        /// </summary>
        public CommonConstants.ErrorInfo FillWebScreenErrorStructure(uint pObjID, string pShapeName, string pScreenNotDefName, byte pErrorType, byte pWarningType)
        {
            CommonConstants.ErrorInfo errorInfo;

            errorInfo.usScreenNumber = Prizm3ScreenStructure.usScreenNumber;
            errorInfo.strScreenName = ScreenName;
            errorInfo.uiErrorSourceID = pObjID;
            errorInfo.strErrorSourceName = pShapeName;
            errorInfo.btErrorType = pErrorType;
            errorInfo.btWarningType = pWarningType;
            errorInfo.strScreenNotDefined = pScreenNotDefName;
            return errorInfo;
        }
        /// <summary>
        /// Stamps each entry with this screen's number from Prizm3ScreenStructure and with
        /// ScreenName, so callers pass only the shape details. pScreenNotDefName goes to
        /// strScreenNotDefined, not to the screen name.
        /// </summary>
        public CommonConstants.ErrorInfo FillErrorStructure(uint pObjID, string pShapeName, string pScreenNotDefName, byte pErrorType, byte pWarningType)
        {
            // The struct local is left uninitialized, so every field must be assigned before the
            // return or the code does not compile; a field added to ErrorInfo has to be set in
            // both fill methods.
            CommonConstants.ErrorInfo errorInfo;

            errorInfo.usScreenNumber = Prizm3ScreenStructure.usScreenNumber;
            errorInfo.strScreenName = ScreenName;
            errorInfo.uiErrorSourceID = pObjID;
            errorInfo.strErrorSourceName = pShapeName;
            errorInfo.btErrorType = pErrorType;
            errorInfo.btWarningType = pWarningType;
            errorInfo.strScreenNotDefined = pScreenNotDefName;
            return errorInfo;
        }
        /// <summary>
        /// Builds a coil or register data entry object from an EV3 record's corner coordinates,
        /// reads the rest of it from the stream and appends it to _screenShapes. Any other object
        /// type is ignored: nothing is read and the stream position does not move.
        /// </summary>
        private void ReadDataEntryObjectInfo(System.IO.FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            if (pEV3ScreenObject._ObjectType == (byte)DrawingObjects.DATAENTRYCOIL)
            {
                CoilDataEntry coil = new CoilDataEntry((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY,
                         (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                coil.ev3ScreenObject = pEV3ScreenObject;
                coil.ScreenNumber = this.ScreenNumber;
                // Reads from the stream's current position, so the caller must have placed it at
                // this object's data.
                coil.Read(pFileStream);
                _screenShapes.Add(coil);
                // Set only when a data entry object has actually been added.
                _screenIsDataEntryObjectPresent = true;
            }
            else if (pEV3ScreenObject._ObjectType == (byte)DrawingObjects.DATAENTRYREGISTER)
            {
                RegisterDataEntry register = new RegisterDataEntry((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY,
                         (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                register.ev3ScreenObject = pEV3ScreenObject;
                register.ScreenNumber = this.ScreenNumber;
                register.Read(pFileStream);
                _screenShapes.Add(register);
                _screenIsDataEntryObjectPresent = true;
            }
        }

        /// <summary>
        /// Returns one more than the number of data entry coils and registers among the first
        /// pCount shapes. With pCount 3 and one coil at index 1 the result is 2. pCount must not
        /// exceed _screenShapes.Count.
        /// </summary>
        private byte GetRegDataEntryObjectNumber(int pCount)
        {
            byte DataEntryObjCount = 0x01;
            for (int iObj = 0; iObj < pCount; iObj++)
            {
                if ((_screenShapes[iObj] as Shape)._shapeID == DrawingObjects.DATAENTRYCOIL
                    || (_screenShapes[iObj] as Shape)._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    DataEntryObjCount++;
            }
            return DataEntryObjCount;
        }

        /// <summary>
        /// Makes the shape with this object ID the only selection, for example after picking an
        /// entry in the error list. An unknown ID leaves the selection empty.
        /// </summary>
        public virtual void SelectErrorObject(uint pErrorSourceID)
        {
            _screenSelectedShapes.Clear();

            // Returns -1 when no shape has this ID, which the next check treats as not found.
            int pErrorSourceIndex = CommonConstants.GetShapeIndex(_screenShapes, pErrorSourceID);

            if (pErrorSourceIndex != -1)
                _screenSelectedShapes.Add(pErrorSourceIndex);

        }

        /// <summary>
        /// Writes the tag ID to each selected shape; the selection holds indices into
        /// _screenShapes, converted with Convert.ToInt32.
        /// </summary>
        public void AssignTagID(int piTagID)
        {
            for (int ictr = 0; ictr < _screenSelectedShapes.Count; ictr++)
            {
                ((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[ictr])]).ShapeIdirectAddressTagID = piTagID;
            }
        }

        /// <summary>
        /// Replaces every use of piPrevTagID with piNewTagID in the top-level shapes: show/hide,
        /// flash, and either the bar tags or the indirect address tag. Members of groups are not
        /// visited.
        /// </summary>
        public void AssignTagID(int piPrevTagID, int piNewTagID)
        {
            for (int iShape = 0; iShape < _screenShapes.Count; iShape++)
            {
                DrawingObjects spShape = ((Shape)_screenShapes[iShape])._shapeID;

                if (((Shape)_screenShapes[iShape]).ShowHideAnimationTagID == piPrevTagID)
                    ((Shape)_screenShapes[iShape]).ShowHideAnimationTagID = piNewTagID;
                if (((Shape)_screenShapes[iShape]).FlashAnimationTagID == piPrevTagID)
                    ((Shape)_screenShapes[iShape]).FlashAnimationTagID = piNewTagID;
                // A multiple bar graph keeps a tag for each bar, and the first NoofBars entries
                // are swapped. In this branch its indirect address tag is not changed.
                if (spShape == DrawingObjects.MULTIPLEBARGRAPH)
                {
                    for (int icount = 0; icount < ((BarGraph)_screenShapes[iShape]).NoofBars; icount++)
                    {
                        if (((BarGraph)_screenShapes[iShape]).Tagid[icount] == piPrevTagID)
                            ((BarGraph)_screenShapes[iShape]).Tagid[icount] = piNewTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[iShape]).ShapeIdirectAddressTagID == piPrevTagID)
                        ((Shape)_screenShapes[iShape]).ShapeIdirectAddressTagID = piNewTagID;
                }
            }
        }

        /// <summary>
        /// Adds the task IDs of each action object (bit, set, reset, momentary, toggle, value, tag
        /// arithmetic, word button and block copy objects) to the list and returns it. Groups are
        /// searched one level deep.
        /// </summary>
        public List<int> GetTaskID(List<int> parrTaskIDList)
        {
            DrawingObjects spShape = DrawingObjects.NOOBJECT;
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                spShape = ((Shape)_screenShapes[index])._shapeID;
                if (spShape == DrawingObjects.BITBUTTON
                    || spShape == DrawingObjects.SET
                    || spShape == DrawingObjects.RESET
                    || spShape == DrawingObjects.MOMENTARY
                    || spShape == DrawingObjects.TOGGLE
                    || spShape == DrawingObjects.WRITEVALUETOTAG
                    || spShape == DrawingObjects.ADDVALUETOTAG
                    || spShape == DrawingObjects.SUBTRACTVALUEFROMTAG
                    || spShape == DrawingObjects.ADDTAGS
                    || spShape == DrawingObjects.SUBTRACTTAGS
                    || spShape == DrawingObjects.WORDBUTTON
                    || spShape == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                    || spShape == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                {
                    // GetTaskIDList returns the list to carry forward, and its result replaces
                    // parrTaskIDList.
                    parrTaskIDList = ((Shape)_screenShapes[index]).GetTaskIDList(parrTaskIDList);
                }
                else
                {
                    if (((Shape)_screenShapes[index])._shapeID == DrawingObjects.GROUP)
                    {
                        for (int Jindex = 0; Jindex < ((Group)_screenShapes[index]).ShapesInGroup.Count; Jindex++)
                        {
                            spShape = ((Shape)((Group)_screenShapes[index]).ShapesInGroup[Jindex])._shapeID;
                            if (spShape == DrawingObjects.BITBUTTON
                                || spShape == DrawingObjects.SET
                                || spShape == DrawingObjects.RESET
                                || spShape == DrawingObjects.MOMENTARY
                                || spShape == DrawingObjects.TOGGLE
                                || spShape == DrawingObjects.WRITEVALUETOTAG
                                || spShape == DrawingObjects.ADDVALUETOTAG
                                || spShape == DrawingObjects.SUBTRACTVALUEFROMTAG
                                || spShape == DrawingObjects.ADDTAGS
                                || spShape == DrawingObjects.SUBTRACTTAGS
                                || spShape == DrawingObjects.WORDBUTTON
                                || spShape == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                                || spShape == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                            {
                                parrTaskIDList = ((Shape)((Group)_screenShapes[index]).ShapesInGroup[Jindex]).GetTaskIDList(parrTaskIDList);
                            }
                        }
                    }

                }
            }
            return parrTaskIDList;
        }

        /// <summary>
        /// Appends, for each screen key in order, its press, pressed and released task IDs. A key
        /// with press [3] and released [5, 6] adds 3, 5, 6. Duplicates are kept.
        /// </summary>
        public List<int> GetScreenKeysTaskID(List<int> parrTaskIDList)
        {
            for (int iKeys = 0; iKeys < _screenScreenKeys.Count; iKeys++)
            {
                for (int iKeyTask = 0; iKeyTask < _screenScreenKeys[iKeys].PressTaskIDList.Count; iKeyTask++)
                    parrTaskIDList.Add(_screenScreenKeys[iKeys].PressTaskIDList[iKeyTask]);

                for (int iKeyTask = 0; iKeyTask < _screenScreenKeys[iKeys].PressedTaskIDList.Count; iKeyTask++)
                    parrTaskIDList.Add(_screenScreenKeys[iKeys].PressedTaskIDList[iKeyTask]);

                for (int iKeyTask = 0; iKeyTask < _screenScreenKeys[iKeys].ReleasedTaskIDList.Count; iKeyTask++)
                    parrTaskIDList.Add(_screenScreenKeys[iKeys].ReleasedTaskIDList[iKeyTask]);
            }
            return parrTaskIDList;
        }

        /// <summary>
        /// Looks only at selected shapes and only at eleven action types; the two block copy types
        /// in GetTaskID are not included. Returns an empty list when no selected shape matches.
        /// </summary>
        public ArrayList GetSelectdObjectTaskID()
        {
            ArrayList TaskIDList = new ArrayList();
            DrawingObjects spShape = DrawingObjects.NOOBJECT;
            for (int index = 0; index < _screenSelectedShapes.Count; index++)
            {
                spShape = ((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[index])])._shapeID;
                if (spShape == DrawingObjects.BITBUTTON
                    || spShape == DrawingObjects.SET
                    || spShape == DrawingObjects.RESET
                    || spShape == DrawingObjects.MOMENTARY
                    || spShape == DrawingObjects.TOGGLE
                    || spShape == DrawingObjects.WRITEVALUETOTAG
                    || spShape == DrawingObjects.ADDVALUETOTAG
                    || spShape == DrawingObjects.SUBTRACTVALUEFROMTAG
                    || spShape == DrawingObjects.ADDTAGS
                    || spShape == DrawingObjects.SUBTRACTTAGS
                    || spShape == DrawingObjects.WORDBUTTON)
                {
                    TaskIDList = ((Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[index])]).GetAllTaskID();
                }
            }
            return TaskIDList;
        }

        public bool IsFlagDirty()
        {
            return DirtyFlag;
        }

        /// <summary>
        /// pShapeIndex is a top-level index into _screenShapes; a group member cannot be reached
        /// this way.
        /// </summary>
        public List<int> GetPressTaskIDList(int pShapeIndex)
        {
            return ((Shape)_screenShapes[pShapeIndex]).GetPressTaskIDList();
        }
        public List<int> GetPressedTaskIDList(int pShapeIndex)
        {
            return ((Shape)_screenShapes[pShapeIndex]).GetPressedTaskIDList();
        }
        public List<int> GetReleasedTaskIDList(int pShapeIndex)
        {
            return ((Shape)_screenShapes[pShapeIndex]).GetReleasedTaskIDList();
        }

        /// <summary>
        /// Hands all three task lists to the shape at the given top-level index in one call.
        /// </summary>
        public void SetTouchScreenTasksListIDList(int pShapeIndex,
                    List<int> pPressTaskIDList,
                    List<int> pPressedTaskIDList,
                    List<int> pReleasedTaskIDList)
        {
            ((Shape)_screenShapes[pShapeIndex]).SetTouchScreenTasksListIDList(pPressTaskIDList, pPressedTaskIDList, pReleasedTaskIDList);
        }

        /// <summary>
        /// Returns a new list of new GlobalKeys objects, each built from a stored key.
        /// </summary>
        public List<GlobalKeys> GetScreenKeysList()
        {
            List<GlobalKeys> parrScreenKeys = new List<GlobalKeys>();
            for (int index = 0; index < _screenScreenKeys.Count; index++)
            {
                parrScreenKeys.Add(new GlobalKeys(_screenScreenKeys[index]));
            }
            return parrScreenKeys;
        }

        /// <summary>
        /// Replaces the screen keys with new GlobalKeys built from the given ones, updates both key
        /// counts and marks the screen changed.
        /// </summary>
        public void SetScreenKeysList(List<GlobalKeys> pScreenKeysList)
        {
            _screenScreenKeys.Clear();
            for (int index = 0; index < pScreenKeysList.Count; index++)
            {
                _screenScreenKeys.Add(new GlobalKeys(pScreenKeysList[index]));
            }
            // Both counts take the list length. Convert.ToInt16 throws OverflowException above
            // 32767.
            _screenPrizm3._TotalKeys = Convert.ToInt16(pScreenKeysList.Count);
            _screenPrizm3._NoOfLocalFunctionKeys = Convert.ToUInt16(pScreenKeysList.Count);
            // Both flags are set even when the new list matches the old one.
            this.DirtyFlag = true;
            this.ScreenFlag = true;
        }
        /// <summary>
        /// Adds an entry mapping each top-level add-value or subtract-value object's ID to
        /// SQLITEWRITE, and returns the same dictionary.
        /// </summary>
        public Dictionary<int, int> GetSqliteObjShapeList(Dictionary<int, int> arrShapeIDs)
        {
            int iShapeID = 0;
            for (int iCtr = 0; iCtr < _screenShapes.Count; iCtr++)
            {
                if ((_screenShapes[iCtr] as Shape)._shapeID == DrawingObjects.ADDVALUETOTAG ||
                    (_screenShapes[iCtr] as Shape)._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                {
                    iShapeID = Convert.ToInt32((_screenShapes[iCtr] as Shape).ObjectID);
                    // An ID that is already a key keeps its existing value; the check also avoids
                    // the exception Dictionary.Add throws on a duplicate key.
                    if (!arrShapeIDs.ContainsKey(iShapeID))
                    {
                        arrShapeIDs.Add(iShapeID, (int)DrawingObjects.SQLITEWRITE);
                    }
                }

            }
            return arrShapeIDs;
        }


        #region Compile checks

        /// <summary>
        /// Whether the shape at this index may not overlap other objects: a group counts when one
        /// of its members may not.
        /// </summary>
        private bool IsOverlapRestricted(int piIndex)
        {
            if (((Shape)_screenShapes[piIndex])._shapeID == DrawingObjects.GROUP)
                return ((Group)_screenShapes[piIndex]).isNotAllowedOverlappingObjectsPresent();
            return ((Shape)_screenShapes[piIndex]).IsShapeTypeisNotAllowedOverlappedobjects();
        }

        /// <summary>
        /// Overlap rule between a group and another shape (or two groups), by list position: an
        /// intersection counts when the other shape may not overlap, or when it lies above the
        /// shape at i.
        /// </summary>
        private bool CompilationErrorofGroups(int i, int iSQ)
        {
            if (!((Shape)_screenShapes[i]).Rectangle().IntersectsWith(((Shape)_screenShapes[iSQ]).Rectangle()))
                return false;
            if (IsOverlapRestricted(iSQ))
                return true;
            return i < iSQ;
        }

        /// <summary>
        /// True when the shape at this index may not overlap and another top-level shape covers
        /// it: any other restricted shape, or any shape above it, as within groups
        /// (IsWithinGroupOverlapping).
        /// </summary>
        private bool CompilationErrorofOverlappingObjects(int piIndex)
        {
            // Only a restricted shape can fail. Two restricted shapes that overlap both fail,
            // because each finds the other restricted.
            if (!IsOverlapRestricted(piIndex))
                return false;
            for (int k = 0; k < _screenShapes.Count; k++)
            {
                // Hide popup objects never count as overlapping.
                if (k == piIndex || ((Shape)_screenShapes[k])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                    continue;
                if (!((Shape)_screenShapes[piIndex]).Rectangle().IntersectsWith(((Shape)_screenShapes[k]).Rectangle()))
                    continue;
                // For a restricted shape at index 2, an overlapping plain shape at index 5 is an
                // error, but one at index 0 is not.
                if (IsOverlapRestricted(k) || k > piIndex)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when a picture style object still shows the empty picture (NoImage.bmp): a bit
        /// button or lamp in a picture style (4 to 7; the off picture too when it has feedback) or
        /// an advanced meter. Group members are checked one level deep.
        /// </summary>
        private bool CompilationErrorofNoImageBmp(int piIndex)
        {
            // A group fails when any direct member shows the placeholder; members of nested groups
            // are not examined.
            Shape objShape = (Shape)_screenShapes[piIndex];
            if (objShape._shapeID == DrawingObjects.GROUP)
            {
                for (int j = 0; j < ((Group)objShape).ShapesInGroup.Count; j++)
                {
                    if (IsNoImageBmp((Shape)((Group)objShape).ShapesInGroup[j]))
                        return true;
                }
                return false;
            }
            return IsNoImageBmp(objShape);
        }

        private bool IsNoImageBmp(Shape pShape)
        {
            if (pShape._shapeID == DrawingObjects.ADVANGMETER)
                return string.IsNullOrEmpty(((AdvancedAnalogMeter)pShape).FileName) || ((AdvancedAnalogMeter)pShape).FileName == CommonConstants.NoImageDotBmp;
            if (pShape.IsShape_BitWizardObject() || pShape._shapeID == DrawingObjects.BITLAMP)
            {
                BitWizard objBitWizard = (BitWizard)pShape;
                // Styles 4 to 7 are the picture styles; a style 5 button with its on picture set,
                // feedback on and the off picture still NoImage.bmp returns true.
                if (objBitWizard.ButtonStyle >= 4 && objBitWizard.ButtonStyle <= 7)
                {
                    if (objBitWizard.FileName == CommonConstants.NoImageDotBmp)
                        return true;
                    if (objBitWizard.FBTag && objBitWizard.FileNameOff == CommonConstants.NoImageDotBmp)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a picture object (bitmap or advanced picture) has no image chosen. Group
        /// members are checked one level deep.
        /// </summary>
        private bool CompilationErrorofNoImageBmpForPictureObject(int piIndex)
        {
            Shape objShape = (Shape)_screenShapes[piIndex];
            if (objShape._shapeID == DrawingObjects.GROUP)
            {
                for (int j = 0; j < ((Group)objShape).ShapesInGroup.Count; j++)
                {
                    if (IsPictureWithoutImage((Shape)((Group)objShape).ShapesInGroup[j]))
                        return true;
                }
                return false;
            }
            return IsPictureWithoutImage(objShape);
        }

        private bool IsPictureWithoutImage(Shape pShape)
        {
            if (pShape._shapeID != DrawingObjects.BITMAP && pShape._shapeID != DrawingObjects.ADVANCEDPICTURE)
                return false;
            string strImage = ((AdvancedPicture)pShape).ImageName;
            return string.IsNullOrEmpty(strImage) || strImage == CommonConstants.NoImageDotBmp;
        }

        /// <summary>
        /// True when a block copy object (which needs user-defined tags) refers to a tag that does
        /// not exist.
        /// </summary>
        private bool CompilationErrorOfUserDefinedtag(int piIndex)
        {
            Shape objShape = (Shape)_screenShapes[piIndex];
            if (!objShape.IsShapeContainNoUserDefineTag())
                return false;
            // Either tag alone being absent is enough for the error.
            return !IsTagIdPresent(((BitWizard)objShape).TagID1) || !IsTagIdPresent(((BitWizard)objShape).TagID2);
        }

        /// <summary>
        /// A screen may hold at most four trends (historical ones included).
        /// </summary>
        private bool TrendObjectValidation(ArrayList parrTrendObjList)
        {
            // Four trends pass; a fifth makes the count 5 and raises the error.
            return parrTrendObjList.Count > 4;
        }

        /// <summary>
        /// A screen may hold at most one cursor.
        /// </summary>
        private bool CursorObjectValidation(ArrayList parrCursorObjList)
        {
            // One cursor passes; a second makes the count 2 and raises the error.
            return parrCursorObjList.Count > 1;
        }

        /// <summary>
        /// A screen may hold at most one e-mail log.
        /// </summary>
        private bool EmailLogObjectValidation(ArrayList parrEmailLogObjList)
        {
            // One e-mail log passes; a second makes the count 2 and raises the error.
            return parrEmailLogObjList.Count > 1;
        }

        #endregion
    }
    #endregion
}
