/*
 * Converts one screen to a destination product during product conversion, editing the screen in
 * place. ConvertApplication first moves and resizes the popup area when the screen is a popup,
 * then walks every top-level shape. For each shape it rescales the coordinates from the source
 * resolution to the destination resolution, lets certain shape types convert themselves, and
 * removes any shape, top-level or inside a group, that the destination model cannot show. Each
 * removal is written to the conversion log. After the shapes, it passes every before-showing,
 * while-showing and after-hiding task, and every key press, released and pressed task, through
 * convertTasks, and drops the tasks it flags. The state it shares with the rest of the class is
 * _screenShapes, the task counters in _screenPrizm3, the task ID lists and the conversion log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Only screens of type Base, Popup, Template, WebScreen or EmailScreen get shape and task
        /// conversion; other screen types pass through with nothing changed. The popup geometry
        /// step applies to Popup screens only. The return value is 0 on every path, so callers
        /// learn what was removed or changed only from the conversion log.
        /// </summary>
        public int ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Holds the result of each convertTasks call. In every task loop below, a false result
            // is the branch that logs the task and removes it from its list.
            bool isTaskDeleted = false;
            List<int> iTagIds = new List<int>();
            // Data logger tag IDs are read once through the delegate and later passed to
            // HistoricalTrend.ConvertApplication. The delegate must be assigned before this call,
            // because invoking a null delegate throws NullReferenceException.
            iTagIds = _getDataLoggerTagIds.Invoke();
            int logInterval = 0;
            // The logging interval decides what happens to historical trend shapes on a
            // destination without trend support: with 0 they are removed, otherwise they may have
            // their tags converted.
            logInterval = _getDataLoggerInterval.Invoke();
            // Local flag, set only when a historical trend inside a group is removed. The check at
            // the end of that group's branch reads it to skip the remaining steps for that group,
            // then resets it.
            bool isHistoricalTrendPresent = false;
            // Ensures the blank line and the "<ScreenName> tasks" header are written to the
            // conversion log only once per screen, just before the first task removal message.
            bool isTasksLogged = false;
            // Becomes true only for a popup that already fits the destination. In that case shape
            // coordinates are left unscaled and the generic per-shape convertApplication is
            // skipped. For every other screen it stays false.
            bool isScreenCondition = false;

            // ScreenType is a string, so each enum value is converted to a byte and then to text
            // before comparing; for example, an enum value of 2 matches the string "2".
            if (ScreenType == Convert.ToByte(ClassList.ScreenType.Popup).ToString())
            {
                // The popup fits when the destination is no larger than the source in either axis
                // and the popup's bottom-right corner already lies inside the destination. For
                // example, with source 800x480, destination 400x240 and bottom-right (300,200),
                // 300<=400 and 200<=240, so the popup fits.
                if ((prodConvrtPreferences.destination.ResolutionX <= prodConvrtPreferences.source.ResolutionX) &&
                    (prodConvrtPreferences.destination.ResolutionY <= prodConvrtPreferences.source.ResolutionY) &&
                    (_screenPrizm3._BottomRightX <= prodConvrtPreferences.destination.ResolutionX) &&
                    (_screenPrizm3._BottomRightY <= prodConvrtPreferences.destination.ResolutionY)
                   )
                {
                    // From here on, shapes on this screen keep their coordinates; only the popup's
                    // top-left corner moves.
                    isScreenCondition = true;
                    // Only the top-left corner is scaled; the bottom-right stays as it was.
                    // Continuing the example, a top-left of (100,50) becomes X = 400*100/800 = 50
                    // and Y = 240*50/480 = 25. Convert.ToInt16 throws OverflowException if a
                    // result lies outside the short range.
                    _screenPrizm3._TopLeftX = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX * _screenPrizm3._TopLeftX / prodConvrtPreferences.source.ResolutionX);
                    _screenPrizm3._TopLeftY = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY * _screenPrizm3._TopLeftY / prodConvrtPreferences.source.ResolutionY);
                }
                else
                {
                    // When the popup does not fit, all four corners are scaled by the
                    // destination-to-source ratio per axis. This also happens when the destination
                    // is larger than the source, which enlarges the popup.
                    _screenPrizm3._TopLeftX = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX * _screenPrizm3._TopLeftX / prodConvrtPreferences.source.ResolutionX);
                    _screenPrizm3._TopLeftY = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY * _screenPrizm3._TopLeftY / prodConvrtPreferences.source.ResolutionY);
                    // Example: on 800x480 to 400x240, a bottom-right of (700,400) becomes
                    // (400*700/800, 240*400/480) = (350,200).
                    _screenPrizm3._BottomRightX = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX * _screenPrizm3._BottomRightX / prodConvrtPreferences.source.ResolutionX);
                    _screenPrizm3._BottomRightY = Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY * _screenPrizm3._BottomRightY / prodConvrtPreferences.source.ResolutionY);
                }
            }
            // Shape and task conversion run only for these five screen types.
            if (ScreenType == Convert.ToByte(ClassList.ScreenType.Base).ToString() ||
                ScreenType == Convert.ToByte(ClassList.ScreenType.Popup).ToString() ||
                ScreenType == Convert.ToByte(ClassList.ScreenType.Template).ToString() ||
                ScreenType == Convert.ToByte(ClassList.ScreenType.WebScreen).ToString() ||
                ScreenType == Convert.ToByte(ClassList.ScreenType.EmailScreen).ToString()
                )
            {
                // ScreenFlag is set for every screen that reaches the conversion below.
                ScreenFlag = true;
                // Walks the top-level shapes by index, since shapes can be removed while the loop
                // runs. Each removal below decrements LoopCounter and uses continue, so the loop
                // increment lands back on the same index, which now holds the next shape. For
                // example, in [A,B,C], removing B at index 1 sets the counter to 0; the increment
                // makes it 1, which is C.
                for (int LoopCounter = 0; LoopCounter < _screenShapes.Count; LoopCounter++)
                {
                    ((Shape)_screenShapes[LoopCounter]).ConversionScreenName = ScreenName;
                    ((Shape)_screenShapes[LoopCounter]).ConversionScreenNumber = ScreenNumber;
                    // The width and height are taken before any rescaling, so a text object can
                    // keep its original size further down.
                    int shapeWidth;
                    int shapeHeight;

                    // Width and height are the differences between the bottom-right and top-left
                    // corners in each axis.
                    shapeWidth = (((Shape)_screenShapes[LoopCounter])).ShapeBR.X - ((Shape)_screenShapes[LoopCounter]).ShapeTL.X;
                    shapeHeight = ((Shape)_screenShapes[LoopCounter]).ShapeBR.Y - ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y;

                    // Shape corners are scaled unless the popup fit. For example, top-left
                    // (200,100) and bottom-right (300,150) on 800x480 to 400x240 become (100,50)
                    // and (150,75).
                    if (!isScreenCondition)
                    {
                        ((Shape)_screenShapes[LoopCounter]).ShapeTL = new Point(Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX * ((Shape)_screenShapes[LoopCounter]).ShapeTL.X / prodConvrtPreferences.source.ResolutionX),
                                                                                        Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY * ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y / prodConvrtPreferences.source.ResolutionY));
                        ((Shape)_screenShapes[LoopCounter]).ShapeBR = new Point(Convert.ToInt16(prodConvrtPreferences.destination.ResolutionX * ((Shape)_screenShapes[LoopCounter]).ShapeBR.X / prodConvrtPreferences.source.ResolutionX),
                                                                                        Convert.ToInt16(prodConvrtPreferences.destination.ResolutionY * ((Shape)_screenShapes[LoopCounter]).ShapeBR.Y / prodConvrtPreferences.source.ResolutionY));
                    }

                    // A text object gets its bottom-right rebuilt from the scaled top-left plus
                    // the original width and height, so it moves but keeps its size. In the
                    // example above, the bottom-right becomes (100+100, 50+50) = (200,100) instead
                    // of (150,75).
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.TEXTOBJECT)
                        ((Shape)_screenShapes[LoopCounter]).ShapeBR = new Point(((Shape)_screenShapes[LoopCounter]).ShapeTL.X + shapeWidth, ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y + shapeHeight);

                    // Calls AlignShapes on a group after its own corners have been changed above.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        ((Group)_screenShapes[LoopCounter]).AlignShapes();

                        // Bit buttons, bit lamps and goto shapes get Screen__getHistoricaltagId
                        // attached to their _getHistoricaltagId delegate with +=, so each call to
                        // this method adds one more handler.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.BITBUTTON
                        || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.BITLAMP
                        || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GOTO)
                    {
                        (((BitWizard)_screenShapes[LoopCounter]))._getHistoricaltagId += new BitWizard.IsDataLoggerPresent(Screen__getHistoricaltagId);
                    }
                    // Word buttons get the same Screen__getHistoricaltagId handler, through
                    // WordWizard's delegate type.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.WORDBUTTON)
                        (((WordWizard)_screenShapes[LoopCounter]))._getHistoricaltagId += new WordWizard.IsDataLoggerPresent(Screen__getHistoricaltagId);
                    // A single bargraph converts itself with the same preferences and tag list. If
                    // the shape is a group instead, its members are checked one by one.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                    {
                        ((SingleBargraph)_screenShapes[LoopCounter]).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Group members are visited from last to first. The blocks further down
                        // remove members inside this same pattern, and walking backwards keeps the
                        // indices of unvisited members valid.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                            {
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as SingleBargraph).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                            }
                        }
                    }

                    // The high/low range conversion for single bargraphs runs after their
                    // ConvertApplication has run, both for top-level bargraphs and for bargraphs
                    // inside groups.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                        ((SingleBargraph)_screenShapes[LoopCounter]).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Same reverse walk over group members as above, here for the high/low
                        // range step.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as SingleBargraph).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                        }
                    }
                    // An advanced bargraph runs ConvertApplication and then
                    // ConvertApplicationHighLowRange back to back, whether it is top-level or
                    // inside a group.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.ADVBARGRAPH)
                    {
                        ((AdvancedSingleBargraph)_screenShapes[LoopCounter]).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                        ((AdvancedSingleBargraph)_screenShapes[LoopCounter]).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Reverse walk over group members, calling both steps for each advanced
                        // bargraph found.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.ADVBARGRAPH)
                            {
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as AdvancedSingleBargraph).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as AdvancedSingleBargraph).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                            }
                        }
                    }

                    // A scale shape follows the same two-step order as the advanced bargraph:
                    // ConvertApplication first, then the high/low range.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.SCALE)
                    {
                        ((Scale)_screenShapes[LoopCounter]).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                        ((Scale)_screenShapes[LoopCounter]).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Reverse walk over group members, calling both steps for each scale
                        // found.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.SCALE)
                            {
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as Scale).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as Scale).ConvertApplicationHighLowRange(prodConvrtPreferences, lstConvertAppTagId);
                            }
                        }
                    }


                    // An alarm window converts itself with the preferences and the converted tag
                    // list.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.ALARM)
                    {
                        ((NewAlarmWindow)_screenShapes[LoopCounter]).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Reverse walk over group members, converting each alarm window found.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.ALARM)
                            {
                                (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as NewAlarmWindow).ConvertApplication(prodConvrtPreferences, lstConvertAppTagId);
                            }
                        }
                    }

                    // Upload recipe buttons, which use the shape ID COPY_PLCBLOCKTOPRIZMBLOCK, are
                    // treated as BitWizard.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                    {
                        // When ConvertApplicationUploadRecipeButton returns true, the button is
                        // removed from the screen and processing moves on to the next shape. This
                        // removal is not written to the conversion log.
                        if (((BitWizard)_screenShapes[LoopCounter]).ConvertApplicationUploadRecipeButton(lstConvertAppTagId) == true)
                        {
                            // RemoveAt shifts later shapes down one place; the decrement and
                            // continue make the next pass look at the shape that now sits at this
                            // index.
                            _screenShapes.RemoveAt(LoopCounter);
                            LoopCounter--;
                            continue;
                        }
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Inside a group, a matching member is removed in place. The reverse walk
                        // means the removal cannot make the loop skip a member it has not yet
                        // visited.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                            {
                                // Same test as for a top-level button; a true result removes only
                                // that member, and the group stays on the screen.
                                if ((((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as BitWizard).ConvertApplicationUploadRecipeButton(lstConvertAppTagId) == true)
                                {
                                    ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                                }
                            }
                        }
                    }

                    // A trend shape is removed when the destination model fails
                    // IsProductSupportsTrend. The removal is logged with the screen name.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.TREND && !CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                    {
                        CommonConstants.ConversionLog("Trend object is deleted of " + ScreenName);
                        _screenShapes.RemoveAt(LoopCounter);
                        LoopCounter--;
                        continue;
                    }
                    else
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.XYTREND)
                    {
                        // An XY trend is kept only when the destination passes at least one of the
                        // three model checks IsProductSupportedFP5043, FP5070 or FP5121. Otherwise
                        // it is logged and removed.
                        if (!CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo))
                        {
                            CommonConstants.ConversionLog("XYTrend object is deleted of " + ScreenName);
                            _screenShapes.RemoveAt(LoopCounter);
                            LoopCounter--;
                            continue;
                        }
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // For a group, each member is tested against both the trend rule and the
                        // XY trend rule, walking backwards so that removals are safe.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            // A trend member goes when the destination fails
                            // IsProductSupportsTrend; the log line names the screen, not the
                            // group.
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.TREND && !CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                            {
                                CommonConstants.ConversionLog("Trend object is deleted of " + ScreenName);
                                ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                            }
                            else if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.XYTREND)
                            {
                                // An XY trend member is removed under the same three-model rule as
                                // a top-level XY trend.
                                if (!CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo))
                                {
                                    CommonConstants.ConversionLog("XYTrend object is deleted of " + ScreenName);
                                    ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                                }
                            }
                        }
                    }

                    // A speedometer follows the same three-model rule as the XY trend, with its
                    // own log message.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.SPEEDOMETER)
                    {
                        if (!CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo))
                        {
                            CommonConstants.ConversionLog("Speedo Meter object is deleted of " + ScreenName);
                            _screenShapes.RemoveAt(LoopCounter);
                            LoopCounter--;
                            continue;
                        }
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Group members that are speedometers are checked and removed under the
                        // same rule, walking backwards.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.SPEEDOMETER)
                            {
                                if (!CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) && !CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo))
                                {
                                    CommonConstants.ConversionLog("Speedo Meter object is deleted of " + ScreenName);
                                    ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                                }
                            }
                        }
                    }

                    // This branch is entered only when the destination model fails
                    // IsProductSupportsTrend. If the destination supports trends, historical
                    // trends are left untouched here.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.HISTORICALTRENDS && !CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                    {
                        // With no logging interval, the historical trend is logged, removed and
                        // the screen-level _isHistoricalTrendPresent field is cleared. Then the
                        // loop moves to the next shape.
                        if (logInterval == 0)
                        {
                            CommonConstants.ConversionLog("Historical Trend object is deleted of " + ScreenName);
                            _screenShapes.RemoveAt(LoopCounter);
                            LoopCounter--;
                            _isHistoricalTrendPresent = false;
                            continue;
                        }
                        else
                        {
                            // With a nonzero interval, the trend is kept. If
                            // IsHistoricalTagDeleted returns true for the converted tag list, the
                            // trend converts its tags using the data logger tag IDs read at the
                            // start.
                            if ((_screenShapes[LoopCounter] as HistoricalTrend).IsHistoricalTagDeleted(lstConvertAppTagId) && logInterval != 0)
                            {
                                (_screenShapes[LoopCounter] as HistoricalTrend).ConvertApplication(lstConvertAppTagId, iTagIds);
                            }
                        }
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Group members get the same historical trend rule, visited from last to
                        // first.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.HISTORICALTRENDS && !CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                            {
                                if (logInterval == 0)
                                {
                                    CommonConstants.ConversionLog("Historical Trend object is deleted of " + ScreenName);
                                    ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                                    // A removal inside a group clears the screen-level field and
                                    // sets the local flag. The check after this loop reads both.
                                    _isHistoricalTrendPresent = false;
                                    isHistoricalTrendPresent = true;
                                }
                                else
                                {
                                    // Members that are kept take the same IsHistoricalTagDeleted
                                    // test and tag conversion as a top-level historical trend.
                                    if ((((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as HistoricalTrend).IsHistoricalTagDeleted(lstConvertAppTagId) && logInterval != 0)
                                    {
                                        (((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i] as HistoricalTrend).ConvertApplication(lstConvertAppTagId, iTagIds);
                                    }
                                }
                            }
                        }

                        // Both values hold exactly when a historical trend was removed from this
                        // group during this pass. In that case continue skips the rest of this
                        // group's steps, including the hide-popup fields, convertApplication,
                        // getDrawData, the resize logs and the email check. There is no decrement
                        // here because the group itself stays in the list.
                        if (_isHistoricalTrendPresent == false && isHistoricalTrendPresent == true)
                        {
                            // The local flag is reset so the next group starts out clean.
                            isHistoricalTrendPresent = false;
                            continue;
                        }
                    }
                    // A hide-popup button receives the screen's top Y and bottom-right X, read
                    // from Prizm3ScreenStructure.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                    {
                        ((BitWizard)_screenShapes[LoopCounter]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                        ((BitWizard)_screenShapes[LoopCounter]).PopUpScreenRight = Prizm3ScreenStructure._BottomRightX;
                    }

                    // The generic per-shape conversion runs only when the popup did not fit, and
                    // never for keypad shapes.
                    if (!isScreenCondition)
                    {
                        if (!(((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.KEYPAD))
                            ((Shape)_screenShapes[LoopCounter]).convertApplication(prodConvrtPreferences, lstConvertAppTagId);
                    }

                    // The getDrawData refresh depends on the shape type. Bit wizard shapes, and
                    // the shape types listed below, refresh only when the screen's top-left X or Y
                    // is not greater than 0. Any other shape refreshes every time, except lines,
                    // which never do. For example, a popup at (0,120) refreshes because X is 0,
                    // while one at (40,120) does not.
                    if (CommonConstants.IsBitWizardObject(((Shape)_screenShapes[LoopCounter])._shapeID))
                    {
                        if ((!(Prizm3ScreenStructure._TopLeftY > 0)) || (!(Prizm3ScreenStructure._TopLeftX > 0)))
                        {
                            (((Rectangular)_screenShapes[LoopCounter])).getDrawData();
                        }
                    }
                    else if (!(((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.LINE))
                    {
                        // These listed types share the bit wizard rule. Every other non-line shape
                        // falls through to the unconditional refresh in the else branch.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.RECTANGLE || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.ROUNDRECT
                        || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.ELLIPSE || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DATE 
                        || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.SINGLEBARGRAPH || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.TIME || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATAREGISTER 
                        || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT || ((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                        {
                            // The refresh happens when either coordinate is 0 or negative; both
                            // must be positive to skip it.
                            if ((!(Prizm3ScreenStructure._TopLeftY > 0)) || (!(Prizm3ScreenStructure._TopLeftX > 0)))
                            {
                                (((Rectangular)_screenShapes[LoopCounter])).getDrawData();
                            }
                        }
                        else
                            (((Rectangular)_screenShapes[LoopCounter])).getDrawData();
                    }

                    // The check uses the current product ID in CommonConstants.ProductDataInfo,
                    // not the destination model. When that product is not a QT product, one
                    // "didn't resize" line is written for each text, data entry, display, time or
                    // date shape, with the screen name and top-left.
                    if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.TEXTOBJECT)
                        {
                            // The logged location is the top-left after the scaling above.
                            CommonConstants.ConversionLog("Object Text didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // A group writes one line for each matching member, but the location
                            // in the line is the group's own top-left, not the member's.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.TEXTOBJECT)
                                {
                                    CommonConstants.ConversionLog("Object Text didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Coil data entry shapes get their own "didn't resize" message.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DATAENTRYCOIL)
                        {
                            CommonConstants.ConversionLog("Object Coil data entry didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per coil data entry member, each giving the group's
                            // location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DATAENTRYCOIL)
                                {
                                    CommonConstants.ConversionLog("Object Coil data entry didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Register data entry shapes get their own message, both top-level and
                        // inside groups.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                        {
                            CommonConstants.ConversionLog("Object Register data entry didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per register data entry member, each giving the group's
                            // location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                                {
                                    CommonConstants.ConversionLog("Object Register data entry didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Bit text display shapes, whose ID is DISPLAYDATACOIL, are logged here.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                        {
                            CommonConstants.ConversionLog("Object Bit text display didn't resize on " + ScreenName + " Top Left Location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per bit text display member, each giving the group's
                            // location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                                {
                                    CommonConstants.ConversionLog("Object Bit text display didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Register value display shapes get their own message.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                        {
                            CommonConstants.ConversionLog("Object Register value display data didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per register value display member, each giving the group's
                            // location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                                {
                                    CommonConstants.ConversionLog("Object Register value display data didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Register text display shapes get their own message.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                        {
                            CommonConstants.ConversionLog("Object Register text display data didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per register text display member, each giving the group's
                            // location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                                {
                                    CommonConstants.ConversionLog("Object Register text display data didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Time shapes get their own message.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.TIME)
                        {
                            CommonConstants.ConversionLog("Object Time didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per time member, each giving the group's location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.TIME)
                                {
                                    CommonConstants.ConversionLog("Object Time didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }

                        // Date shapes get their own message.
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.DATE)
                        {
                            CommonConstants.ConversionLog("Object Date didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                        }
                        else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                        {
                            // One line per date member, each giving the group's location.
                            for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                            {
                                if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.DATE)
                                {
                                    CommonConstants.ConversionLog("Object Date didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                                }
                            }
                        }
                    }

                    // Alarm shapes are logged as not resized on every product, outside the QT
                    // product check.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.ALARM)
                    {
                        CommonConstants.ConversionLog("Object Alarm didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // One line per alarm member, each giving the group's location.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.ALARM)
                            {
                                CommonConstants.ConversionLog("Object Alarm didn't resize on " + ScreenName + " Top Left location X " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.X + ",Y " + ((Shape)_screenShapes[LoopCounter]).ShapeTL.Y);
                            }
                        }
                    }

                    // An email log shape is removed when the destination fails
                    // IsProductSupportsEmail. The removal is logged and the loop moves to the next
                    // shape in the same way as the other removals.
                    if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.EMAILLOG)
                    {
                        if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.EMAILLOG && !CommonConstants.IsProductSupportsEmail(prodConvrtPreferences.destination.ModelNo))
                        {
                            CommonConstants.ConversionLog("Email Log object is deleted of " + ScreenName);
                            _screenShapes.RemoveAt(LoopCounter);
                            LoopCounter--;
                            continue;
                        }
                    }
                    else if (((Shape)_screenShapes[LoopCounter])._shapeID == DrawingObjects.GROUP)
                    {
                        // Email log members inside a group are removed under the same rule,
                        // walking backwards.
                        for (int i = ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.Count - 1; i >= 0; i--)
                        {
                            if (((Shape)((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup[i])._shapeID == DrawingObjects.EMAILLOG && !CommonConstants.IsProductSupportsEmail(prodConvrtPreferences.destination.ModelNo))
                            {
                            CommonConstants.ConversionLog("Email Log object is deleted of " + ScreenName);
                            ((Group)(_screenShapes[LoopCounter] as Shape)).ShapesInGroup.RemoveAt(i);
                            }
                        }
                    }
                }
                // Before-showing tasks run while _ToalBSTasks, the count kept in the screen
                // structure, is greater than the index. Each removal lowers that count, which
                // keeps the loop bound in step with the shrinking list.
                for (int LoopCounter = 0; LoopCounter < _screenPrizm3._ToalBSTasks; LoopCounter++)
                {
                    #region Before Showing Screen Tasks
                    // convertTasks receives the task ID, the preferences, the converted tag list
                    // and a label naming the task group; a false result leads to removal in the
                    // branch below.
                    isTaskDeleted = convertTasks(BeforeShowingTaskIDList[LoopCounter], prodConvrtPreferences, lstConvertAppTagId,
                                    "Before Showing Screen Task");

                    if (isTaskDeleted == false)
                    {
                        if (isTasksLogged != true)
                        {
                            // A blank line and then the screen-name header are written before the
                            // first task removal message for this screen.
                            CommonConstants.ConversionLog(string.Empty);
                            CommonConstants.ConversionLog(ScreenName + " tasks");
                            isTasksLogged = true;
                        }

                        // The task ID is read before RemoveTask runs, so the logged name is the
                        // name of the task being removed.
                        var taskId = BeforeShowingTaskIDList[LoopCounter];

                        // The ID is mapped to an index with GetTaskIDIndex, that index selects the
                        // task in TaskManagerTasks, and its code is cast to TaskCode so
                        // GetTaskName can produce a readable name.
                        int taskIndex = TaskManager.GetTaskIDIndex(taskId);
                        Task taskManagerTask = TaskManager.TaskManagerTasks[taskIndex];
                        var taskCode = (TaskCode)taskManagerTask.TaskCode;

                        CommonConstants.ConversionLog("Before Showing Screen Task : " + CommonConstants.GetTaskName(taskCode) + " is deleted.");
                        // RemoveTask receives the list, the loop index by reference and the count
                        // from before the decrement on the next line.
                        RemoveTask(BeforeShowingTaskIDList, ref LoopCounter, _screenPrizm3._ToalBSTasks);

                        // The count is lowered after RemoveTask, so the loop bound shrinks with
                        // the list.
                        _screenPrizm3._ToalBSTasks--;
                    }
                    #endregion Before Showing Screen Tasks
                }

                // While-showing tasks follow the same convert, log, remove and decrement pattern,
                // bounded by _TotalWSTasks.
                for (int LoopCounter = 0; LoopCounter < _screenPrizm3._TotalWSTasks; LoopCounter++)
                {
                    #region While Showing Screen Tasks
                    // Same call as for before-showing tasks, labelled "While Showing Screen Task".
                    isTaskDeleted = convertTasks(WhileShowingTaskIDList[LoopCounter], prodConvrtPreferences, lstConvertAppTagId,
                                    "While Showing Screen Task");


                    if (isTaskDeleted == false)
                    {
                        if (isTasksLogged != true)
                        {
                            CommonConstants.ConversionLog(string.Empty);
                            CommonConstants.ConversionLog(ScreenName + " tasks");
                            isTasksLogged = true;
                        }

                        // As above, the ID is read and its name looked up before the task is
                        // removed.
                        var taskId = WhileShowingTaskIDList[LoopCounter];

                        int taskIndex = TaskManager.GetTaskIDIndex(taskId);
                        Task taskManagerTask = TaskManager.TaskManagerTasks[taskIndex];
                        var taskCode = (TaskCode)taskManagerTask.TaskCode;

                        CommonConstants.ConversionLog("While Showing Screen Task : " + CommonConstants.GetTaskName(taskCode) + " is deleted.");
                        // The count is passed through Convert.ToUInt16, which throws
                        // OverflowException if it is negative or above 65535.
                        RemoveTask(WhileShowingTaskIDList, ref LoopCounter, Convert.ToUInt16(_screenPrizm3._TotalWSTasks));

                        _screenPrizm3._TotalWSTasks--;
                    }
                    #endregion While Showing Screen Tasks
                }

                // After-hiding tasks follow the same pattern, bounded by _TotalAHTasks.
                for (int LoopCounter = 0; LoopCounter < _screenPrizm3._TotalAHTasks; LoopCounter++)
                {
                    #region After Hiding Screen Tasks
                    // Same call as above, labelled "After Hiding Screen Task".
                    isTaskDeleted = convertTasks(AfterHidingTaskIDList[LoopCounter], prodConvrtPreferences, lstConvertAppTagId,
                                    "After Hiding Screen Task");

                    if (isTaskDeleted == false)
                    {
                        if (isTasksLogged != true)
                        {
                            CommonConstants.ConversionLog(string.Empty);
                            CommonConstants.ConversionLog(ScreenName + " tasks");
                            isTasksLogged = true;
                        }

                        // The ID is read and its name looked up before removal, in the same way as
                        // the other two lists.
                        var taskId = AfterHidingTaskIDList[LoopCounter];

                        int taskIndex = TaskManager.GetTaskIDIndex(taskId);
                        Task taskManagerTask = TaskManager.TaskManagerTasks[taskIndex];
                        var taskCode = (TaskCode)taskManagerTask.TaskCode;

                        CommonConstants.ConversionLog("After Hiding Screen Task : " + CommonConstants.GetTaskName(taskCode) + " is deleted.");
                        // The count is converted to UInt16 for RemoveTask, with the same overflow
                        // rule as the while-showing list.
                        RemoveTask(AfterHidingTaskIDList, ref LoopCounter, Convert.ToUInt16(_screenPrizm3._TotalAHTasks));

                        _screenPrizm3._TotalAHTasks--;
                    }
                    #endregion After Hiding Screen Tasks
                }

                // Key tasks are converted only when the destination model supports a keypad,
                // either alone or together with a touchscreen. For every other model,
                // deleteKeySpecificTask handles the key tasks instead.
                if (CommonConstants.IsProductSupportsKeypadOnly(prodConvrtPreferences.destination.ModelNo)
                || CommonConstants.IsProductSupportsKeypadAndTouchscreen(prodConvrtPreferences.destination.ModelNo))
                {
                    // Each screen key has three task lists, press, released and pressed, and each
                    // list has its own count. A count is lowered whenever a task is removed from
                    // its list.
                    for (int keyLoopCounter = 0; keyLoopCounter < ScreenKeys.Count; keyLoopCounter++)
                    {
                        for (int i = 0; i < ScreenKeys[keyLoopCounter].NoOfPressTasks; i++)
                        {
                            #region Converting Press tasks

                            // Press tasks are converted with the label "Press Task". Unlike screen
                            // tasks, a removed key task gets no per-task name line, only the
                            // shared header.
                            isTaskDeleted = convertTasks(ScreenKeys[keyLoopCounter].PressTaskIDList[i], prodConvrtPreferences, lstConvertAppTagId,
                                "Press Task");

                            if (isTaskDeleted == false)
                            {
                                if (isTasksLogged != true)
                                {
                                    CommonConstants.ConversionLog(string.Empty);
                                    CommonConstants.ConversionLog(ScreenName + " tasks");
                                    isTasksLogged = true;
                                }
                                // The key's press count before the decrement is passed along with
                                // the loop index by reference.
                                RemoveTask(ScreenKeys[keyLoopCounter].PressTaskIDList, ref i, ScreenKeys[keyLoopCounter].NoOfPressTasks);

                                ScreenKeys[keyLoopCounter].NoOfPressTasks--;
                            }
                            #endregion Converting Press tasks
                        }

                        for (int i = 0; i < ScreenKeys[keyLoopCounter].NoOfReleasedTasks; i++)
                        {
                            #region Converting Released tasks

                            // Released tasks go through the same convert-and-remove step with the
                            // label "Released Task".
                            isTaskDeleted = convertTasks(ScreenKeys[keyLoopCounter].ReleasedTaskIDList[i], prodConvrtPreferences, lstConvertAppTagId,
                                "Released Task");

                            if (isTaskDeleted == false)
                            {
                                if (isTasksLogged != true)
                                {
                                    CommonConstants.ConversionLog(string.Empty);
                                    CommonConstants.ConversionLog(ScreenName + " tasks");
                                    isTasksLogged = true;
                                }
                                // Same removal pattern, using the key's released list and count.
                                RemoveTask(ScreenKeys[keyLoopCounter].ReleasedTaskIDList, ref i, ScreenKeys[keyLoopCounter].NoOfReleasedTasks);

                                ScreenKeys[keyLoopCounter].NoOfReleasedTasks--;

                            }
                            #endregion Converting Released tasks
                        }



                        for (int i = 0; i < ScreenKeys[keyLoopCounter].NoOfPressedTasks; i++)
                        {
                            #region Converting Pressed  tasks

                            // Pressed tasks, a list separate from the press tasks, use the label
                            // "Pressed Task".
                            isTaskDeleted = convertTasks(ScreenKeys[keyLoopCounter].PressedTaskIDList[i], prodConvrtPreferences, lstConvertAppTagId,
                                "Pressed Task");

                            if (isTaskDeleted == false)
                            {
                                if (isTasksLogged != true)
                                {
                                    CommonConstants.ConversionLog(string.Empty);
                                    CommonConstants.ConversionLog(ScreenName + " tasks");
                                    isTasksLogged = true;
                                }
                                // Same removal pattern, using the key's pressed list and count.
                                RemoveTask(ScreenKeys[keyLoopCounter].PressedTaskIDList, ref i, ScreenKeys[keyLoopCounter].NoOfPressedTasks);

                                ScreenKeys[keyLoopCounter].NoOfPressedTasks--;

                            }
                            #endregion Converting Pressed tasks
                        }

                    }
                }
                else
                {
                    // For a destination without keypad support, deleteKeySpecificTask is called
                    // instead of converting the key tasks.
                    deleteKeySpecificTask();
                }
            }


            // Always 0, whether or not any shapes or tasks were removed.
            return 0;
        }
    }
}
