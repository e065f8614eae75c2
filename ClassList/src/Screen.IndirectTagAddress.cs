/*
 * Copies the resolved indirect address bytes of one tag into the places on this screen that refer
 * to that tag by ID. The shape loop compares the given tag ID with each tag-ID field a shape's
 * kind carries. On a match it stores the bytes in that slot or passes them to the shape's setter,
 * and it goes one level into groups. It then walks the screen's WS, BS and AH task ID lists and
 * each screen key's press, pressed and released task lists. There it writes the bytes into task
 * manager entries whose first or second tag matches. The checks are independent, so the search
 * never stops at the first hit and every matching slot is filled.
 */
#region "USING"

using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;


#endregion

namespace ClassList
{
    #region "GLOBAL PUBLIC CLASSES"

    //The Foll class defn is for the screen properties.
    //This is the class which is stored.

    public partial class Screen
    {
        //Indirect Address Check is also done....
        //How It Works :
        // The Passed in Tag_ID is compared with the Tags assigned in Screen Shapes List...

        public void AssignIndirectTagAddressBytes(int piTagID, byte[] pbtTagAddressBytes)
        {
            // j is reused by the shape loop, the three task-list loops and the screen-key loop
            // below. Each loop resets it to 0, so no value carries over from one loop to the next.
            int j = 0;

            //Check for Shapes List
            for (j = 0; j < _screenShapes.Count; j++)
            {
                // A group is not tested as a shape itself; only its members are. A member that is
                // itself a group goes through the member checks like any other shape, so the inner
                // loop does not visit its own members.
                if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.GROUP)
                {
                    // Each group member runs through the whole chain of checks below. They are
                    // separate if-statements, not else-ifs, so one member can match on several
                    // fields and receive the bytes in each.
                    for (int p = 0; p < ((Group)_screenShapes[j]).ShapesInGroup.Count; p++)
                    {
                        // Inside a group, the direct-address tag ID is tested only for data entry
                        // registers. The top-level branch also admits keypad-with-tag shapes at
                        // this point.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                        {
                            // A data entry register whose direct-address tag ID equals piTagID
                            // gets the bytes in ShapeIndirectAddressTag, the same field that the
                            // next check writes.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeDirectAddressTagID == piTagID)
                                ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeIndirectAddressTag = pbtTagAddressBytes;
                        }

                        // Every member, whatever its kind, is tested on its indirect-address tag
                        // ID. A data entry register matching on either this ID or the direct one
                        // ends up with the same bytes in ShapeIndirectAddressTag; if both match,
                        // the field is written twice with the same argument.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeIdirectAddressTagID == piTagID)
                            ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeIndirectAddressTag = pbtTagAddressBytes;

                        // A line has four separately addressed endpoint coordinates, each compared
                        // on its own. With piTagID 7, a line whose start X and end Y IDs are 7
                        // gets those two fields set, while start Y and end X keep whatever they
                        // held.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.LINE)
                        {
                            // The cast to Line relies on _shapeID having already identified the
                            // member as a line.
                            if (((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineStartXIndirectAddressTagID == piTagID)
                                ((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineStartXIndirectAddressTag = pbtTagAddressBytes;

                            if (((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineStartYIndirectAddressTagID == piTagID)
                                ((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineStartYIndirectAddressTag = pbtTagAddressBytes;

                            if (((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineEndXIndirectAddressTagID == piTagID)
                                ((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineEndXIndirectAddressTag = pbtTagAddressBytes;

                            if (((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineEndYIndirectAddressTagID == piTagID)
                                ((Line)((Group)_screenShapes[j]).ShapesInGroup[p]).LineEndYIndirectAddressTag = pbtTagAddressBytes;
                        }
                        //Multiple Bar Graph
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                        {
                            // Only the first NoofBars entries of Tagid are scanned. Each matching
                            // bar receives the bytes through its index i, so several bars sharing
                            // one tag all get them.
                            for (int i = 0; i < ((BarGraph)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofBars; i++)
                            {
                                // The bar index is passed to SetIndirectAddressBytes so the bytes
                                // land on the bar whose Tagid entry matched.
                                if (((BarGraph)((Group)_screenShapes[j]).ShapesInGroup[p]).Tagid[i] == piTagID)
                                    ((BarGraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                            }
                        }

                        // Historical trends also pass this test, so they first get all the
                        // ordinary trend checks (span, limits and per-pen tags) and then the extra
                        // start/end check further down. The cast to Trend is applied to both
                        // kinds.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.TREND ||
                                    ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.HISTORICALTRENDS)
                        {
                            //Span
                            if (((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).SpanTagid == piTagID)
                                ((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetSpanIndirectAddressBytes(pbtTagAddressBytes);

                            //Low Limit
                            if (((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).LowLimitTagid == piTagID)
                                ((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //High Limit
                            if (((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).HighLimitTagid == piTagID)
                                ((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //Tags
                            for (int i = 0; i < ((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofTags; i++)
                            {
                                // The pen index i goes to SetIndirectAddressBytes along with the
                                // bytes. The scan is bounded by NoofTags, not by the length of
                                // Tagid, so Tagid needs at least NoofTags entries.
                                if (((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).Tagid[i] == piTagID)
                                {
                                    ((Trend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                                }
                            }

                            // This is tested again inside the trend block because the enclosing
                            // condition also admits plain trends, which are never cast to
                            // HistoricalTrend.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.HISTORICALTRENDS)
                            {
                                // Exactly twelve StarEndTagid entries are scanned, whatever counts
                                // the shape holds, so that array needs at least twelve items or
                                // indexing throws.
                                for (int i = 0; i < 12; i++)
                                {
                                    // Each matching start/end entry is set through its own index,
                                    // so a tag used by several entries reaches all of them.
                                    if (((HistoricalTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).StarEndTagid[i] == piTagID)
                                    {
                                        ((HistoricalTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetStartEndIndirectAddressBytes(i, pbtTagAddressBytes);
                                    }
                                }
                            }
                        }
                        // An XY trend carries limit tags for both axes, per-pen X and Y tags,
                        // array plot points, an array index tag, start and stop coil tags and
                        // reference lines. Each of these is compared with piTagID independently.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.XYTREND)
                        {
                            //Low Limit
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).LowLimitTagid == piTagID)
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //High Limit
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).HighLimitTagid == piTagID)
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                            // Low Limit Y
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).LowLimitTagidY == piTagID)
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytesY(pbtTagAddressBytes);

                            //High Limit Y
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).HighLimitTagidY == piTagID)
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytesY(pbtTagAddressBytes);

                            //Tags
                            for (int i = 0; i < ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofTags; i++)
                            {
                                // Tagid and Tagid_Y share the index i and the bound NoofTags, so
                                // both need at least NoofTags entries. The X and Y tag of the same
                                // pen match independently and use different setters.
                                if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).Tagid[i] == piTagID)
                                {
                                    ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                                }
                                // The Y tag goes to SetIndirectAddressBytesY, not to the X setter
                                // used just above.
                                if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).Tagid_Y[i] == piTagID)
                                {
                                    ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesY(i, pbtTagAddressBytes);
                                }

                            }

                            // Array-style plot points have their own count,
                            // NoofPlotPoint_NEwStyle, separate from NoofTags. TagidArray_X and
                            // TagidArray_Y are read at the same index i.
                            for (int i = 0; i < ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofPlotPoint_NEwStyle; i++)
                            {
                                // A match on the X array at index i is passed to
                                // SetIndirectAddressBytesArray_X with that index.
                                if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).TagidArray_X[i] == piTagID)
                                {
                                    ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesArray_X(i, pbtTagAddressBytes);
                                }
                                if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).TagidArray_Y[i] == piTagID)
                                {
                                    ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesArray_Y(i, pbtTagAddressBytes);
                                }

                            }
                            // The array index, start coil and stop coil are single tags, so each
                            // of their setters is given slot 0 rather than a loop index.
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).ArrayIndexTagID == piTagID)
                            {
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesArrayIndex(0, pbtTagAddressBytes);
                            }

                            // The property is spelled StratCoilTagID while its setter is
                            // SetIndirectAddressBytesStartCoil.
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).StratCoilTagID == piTagID)
                            {
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesStartCoil(0, pbtTagAddressBytes);
                            }
                            if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).StopCoilTagID == piTagID)
                            {
                                ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesStopCoil(0, pbtTagAddressBytes);
                            }

                            //Reference lines
                            for (int z = 0; z < ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofRefLine; z++)
                            {
                                // For reference line z, the point count is
                                // NoofPointinRefLinetemp[z]. X tags are scanned first over that
                                // count, then Y tags over the same count, and each match passes
                                // both the line index z and the point index i.
                                for (int i = 0; i < ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofPointinRefLinetemp[z]; i++)
                                {
                                    // The setter takes the line index first, the bytes second and
                                    // the point index last. The Y setter below uses the same
                                    // argument order.
                                    if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p])._TempReflineTagid_X[z][i] == piTagID)
                                        ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesforRef(z, pbtTagAddressBytes, i);
                                }
                                // After the two point loops, only slot [z][0] of the line's
                                // control-feature tag array is compared, and its setter is passed
                                // 0 as the slot.
                                for (int i = 0; i < ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).NoofPointinRefLinetemp[z]; i++)
                                {
                                    // The Y tag array is read as _tempReflineTagid_Y (lower-case
                                    // t), while the X array above is _TempReflineTagid_X.
                                    if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p])._tempReflineTagid_Y[z][i] == piTagID)
                                        ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesforRefYY(z, pbtTagAddressBytes, i);
                                }

                                //Ref Line Control
                                if (((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p])._reference_line_control_feature_tagID[z][0] == piTagID)
                                {
                                    ((XYTrend)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAddressBytesforRefControlfeature(z, pbtTagAddressBytes, 0);
                                }
                            }
                        }



                        // Tasks in groups - >new format of task obj in BitWizard and Word Button shapes...
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ev3ScreenObject._ObjectType == Convert.ToByte(61))
                        {
                            ((BitWizard)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAdderessBytesforTasks(piTagID, pbtTagAddressBytes);
                        }
                        // Task-carrying buttons receive both the tag ID and the bytes through
                        // their own SetIndirectAdderessBytesforTasks, which does the matching, so
                        // no ID comparison appears here. The check just above picks members by an
                        // object type byte of 61, not by _shapeID, and casts them to BitWizard. A
                        // word button is picked by _shapeID and cast to WordWizard.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.WORDBUTTON)
                        {
                            ((WordWizard)((Group)_screenShapes[j]).ShapesInGroup[p]).SetIndirectAdderessBytesforTasks(piTagID, pbtTagAddressBytes);
                        }


                        //Flash Animation 
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).FlashAnimation)
                        {
                            // The flash tag ID is compared only while FlashAnimation is on for the
                            // member. With the flag off, a matching stored ID gets no bytes.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).FlashAnimationTagID == piTagID)
                                ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).FlashAnimationTagBytes = pbtTagAddressBytes;
                        }

                        //Show Hide
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShowHideAnimation)
                        {
                            // Likewise, the show/hide tag ID is compared only while
                            // ShowHideAnimation is on.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShowHideAnimationTagID == piTagID)
                                ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShowHideAnimationTagBytes = pbtTagAddressBytes;
                        }

                        //Single Remainder Bar Graph
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                        {
                            //Low Limit
                            if (((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).LowLimitTagid == piTagID)
                                ((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //High Limit
                            if (((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).HighLimitTagid == piTagID)
                                ((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //HighRange
                            if (((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SingleBarGraphHighRangeTagID == piTagID)
                                ((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytesLimit(pbtTagAddressBytes);

                            //LowRange
                            if (((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SingleBarGraphLowRangeTagID == piTagID)
                                ((SingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytesLimit(pbtTagAddressBytes);
                        }
                        // The advanced single bar graph repeats the single bar graph's four checks
                        // on the same property names. Range tags use the setters ending in Limit,
                        // and limit tags use those without it.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.ADVBARGRAPH)
                        {
                            //Low Limit
                            if (((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).LowLimitTagid == piTagID)
                                ((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //High Limit
                            if (((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).HighLimitTagid == piTagID)
                                ((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                            //HighRange
                            if (((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SingleBarGraphHighRangeTagID == piTagID)
                                ((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHighLimitIndirectAddressBytesLimit(pbtTagAddressBytes);

                            //LowRange
                            if (((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SingleBarGraphLowRangeTagID == piTagID)
                                ((AdvancedSingleBargraph)((Group)_screenShapes[j]).ShapesInGroup[p]).SetLowLimitIndirectAddressBytesLimit(pbtTagAddressBytes);
                        }

                        // color animation
                        if (CommonConstants.g_Support_IEC_Ladder == true)
                        {
                            // Colour animation tags are considered only while the global
                            // CommonConstants.g_Support_IEC_Ladder is true, and then only for
                            // members with ColorAnimation switched on.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ColorAnimation == true)
                            {

                                // Line and fill colour tags are tested separately, so one tag can
                                // feed both the line and fill colour slots.
                                if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TagIdLineColorTag == piTagID)
                                    ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeInDirectAddressOfIECLineColorAnimationTag = pbtTagAddressBytes;
                                // A fill colour match writes
                                // ShapeInDirectAddressOfIECFillColorAnimationTag.
                                if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TagIdFillColorTag == piTagID)
                                    ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).ShapeInDirectAddressOfIECFillColorAnimationTag = pbtTagAddressBytes;
                            }
                        }

                        // Alarm windows are cast to NewAlarmWindow. Pixel shift, scroll speed and
                        // hold time each have their own tag ID and setter, and any of them can
                        // match.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p])._shapeID == DrawingObjects.ALARM)
                        {
                            // The pixel shift tag uses its own setter, distinct from the scroll
                            // speed and hold time setters below.
                            if (((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).PixelShiftTagid == piTagID)
                                ((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).SetPixelShiftIndirectAddressBytes(pbtTagAddressBytes);

                            if (((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).ScrollSpeedTagid == piTagID)
                                ((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).SetScrollSpeedIndirectAddressBytes(pbtTagAddressBytes);

                            if (((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).HoldTimeTagid == piTagID)
                                ((NewAlarmWindow)((Group)_screenShapes[j]).ShapesInGroup[p]).SetHoldTimeIndirectAddressBytes(pbtTagAddressBytes);
                        }


                        // Array-indexed task tags are checked only when TaskArrayIndexTagA marks
                        // the tag as an array. The variable index tags below are compared only
                        // when FixedVariable is false as well.
                        if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.IsTagArray == true)
                        {
                            // With FixedVariable true, none of the 1D, 2D or 3D variable tags is
                            // compared.
                            if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.FixedVariable == false)
                            {
                                // VariableTag1D goes through Convert.ToInt32 before it is compared
                                // with piTagID.
                                if (piTagID == Convert.ToInt32(((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag1D))
                                    ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag1DIndeirectAddress = pbtTagAddressBytes;

                                // The dimensions nest. The 2D tag is checked only if ArrayDim2 is
                                // non-zero, and the 3D tag only if ArrayDim3 is non-zero as well.
                                // For example, ArrayDim2 = 0 with ArrayDim3 = 4 skips both,
                                // because the ArrayDim3 test sits inside the ArrayDim2 block.
                                if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.ArrayDim2 != 0)
                                {
                                    // As with 1D, the 2D variable tag is converted with
                                    // Convert.ToInt32 before the comparison.
                                    if (piTagID == Convert.ToInt32(((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag2D))
                                        ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag2DIndeirectAddress = pbtTagAddressBytes;

                                    if (((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.ArrayDim3 != 0)
                                    {
                                        // The 3D match writes VariableTag3DIndeirectAddress; the
                                        // property names keep that spelling.
                                        if (piTagID == Convert.ToInt32(((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag3D))
                                            ((Shape)((Group)_screenShapes[j]).ShapesInGroup[p]).TaskArrayIndexTagA.VariableTag3DIndeirectAddress = pbtTagAddressBytes;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    // At top level, both data entry registers and keypad-with-tag shapes have
                    // their direct-address tag ID tested. A match writes the same
                    // ShapeIndirectAddressTag field as the generic check that follows.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                        ((Shape)_screenShapes[j])._shapeID == DrawingObjects.KEYPADWITHTAG)
                    {
                        if (((Shape)_screenShapes[j]).ShapeDirectAddressTagID == piTagID)
                            ((Shape)_screenShapes[j]).ShapeIndirectAddressTag = pbtTagAddressBytes;

                    }

                    // This applies to every top-level shape that is not a group, whatever its
                    // kind.
                    if (((Shape)_screenShapes[j]).ShapeIdirectAddressTagID == piTagID)
                        ((Shape)_screenShapes[j]).ShapeIndirectAddressTag = pbtTagAddressBytes;

                    // These are the same four independent endpoint checks as for a line inside a
                    // group.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.LINE)
                    {
                        if (((Line)_screenShapes[j]).LineStartXIndirectAddressTagID == piTagID)
                            ((Line)_screenShapes[j]).LineStartXIndirectAddressTag = pbtTagAddressBytes;

                        if (((Line)_screenShapes[j]).LineStartYIndirectAddressTagID == piTagID)
                            ((Line)_screenShapes[j]).LineStartYIndirectAddressTag = pbtTagAddressBytes;

                        if (((Line)_screenShapes[j]).LineEndXIndirectAddressTagID == piTagID)
                            ((Line)_screenShapes[j]).LineEndXIndirectAddressTag = pbtTagAddressBytes;

                        if (((Line)_screenShapes[j]).LineEndYIndirectAddressTagID == piTagID)
                            ((Line)_screenShapes[j]).LineEndYIndirectAddressTag = pbtTagAddressBytes;
                    }
                    //Multiple Bar Graph
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                    {
                        // As in the group branch, the scan is bounded by NoofBars.
                        for (int i = 0; i < ((BarGraph)_screenShapes[j]).NoofBars; i++)
                        {
                            if (((BarGraph)_screenShapes[j]).Tagid[i] == piTagID)
                                ((BarGraph)_screenShapes[j]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                        }
                    }
                    //speedometer
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.SPEEDOMETER)
                    {
                        // Speedometers are checked only in this top-level branch. The bound is
                        // ListOfMeters.Length rather than a count field, so Tagid needs at least
                        // as many entries as ListOfMeters.
                        for (int i = 0; i < ((SpeedoMeter)_screenShapes[j]).ListOfMeters.Length; i++)
                        {
                            // A matching meter gets the bytes through its index i.
                            if (((SpeedoMeter)_screenShapes[j]).Tagid[i] == piTagID)
                                ((SpeedoMeter)_screenShapes[j]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                        }
                    }

                    // As in the group branch, historical trends also enter here and get the trend
                    // checks before their own start/end loop.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.TREND ||
                                ((Shape)_screenShapes[j])._shapeID == DrawingObjects.HISTORICALTRENDS)
                    {
                        //Span
                        if (((Trend)_screenShapes[j]).SpanTagid == piTagID)
                            ((Trend)_screenShapes[j]).SetSpanIndirectAddressBytes(pbtTagAddressBytes);
                        //Low Limit
                        if (((Trend)_screenShapes[j]).LowLimitTagid == piTagID)
                            ((Trend)_screenShapes[j]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //High Limit
                        if (((Trend)_screenShapes[j]).HighLimitTagid == piTagID)
                            ((Trend)_screenShapes[j]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //Tags
                        for (int i = 0; i < ((Trend)_screenShapes[j]).NoofTags; i++)
                        {
                            // The pen index is bounded by NoofTags, as for trends inside a group.
                            if (((Trend)_screenShapes[j]).Tagid[i] == piTagID)
                            {
                                ((Trend)_screenShapes[j]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                            }
                        }
                        // This is repeated inside the block because plain trends also reach it.
                        if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.HISTORICALTRENDS)
                        {
                            // Again, exactly twelve StarEndTagid entries are scanned.
                            for (int i = 0; i < 12; i++)
                            {
                                if (((HistoricalTrend)_screenShapes[j]).StarEndTagid[i] == piTagID)
                                {
                                    ((HistoricalTrend)_screenShapes[j]).SetStartEndIndirectAddressBytes(i, pbtTagAddressBytes);
                                }
                            }
                        }

                    }
                    // These checks are the same as for an XY trend inside a group, so grouped and
                    // ungrouped XY trends receive bytes in the same slots.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.XYTREND)
                    {
                        //Low Limit
                        if (((XYTrend)_screenShapes[j]).LowLimitTagid == piTagID)
                            ((XYTrend)_screenShapes[j]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //High Limit
                        if (((XYTrend)_screenShapes[j]).HighLimitTagid == piTagID)
                            ((XYTrend)_screenShapes[j]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                        // Low Limit Y
                        if (((XYTrend)_screenShapes[j]).LowLimitTagidY == piTagID)
                            ((XYTrend)_screenShapes[j]).SetLowLimitIndirectAddressBytesY(pbtTagAddressBytes);

                        //High Limit Y
                        if (((XYTrend)_screenShapes[j]).HighLimitTagidY == piTagID)
                            ((XYTrend)_screenShapes[j]).SetHighLimitIndirectAddressBytesY(pbtTagAddressBytes);

                        //Tags
                        for (int i = 0; i < ((XYTrend)_screenShapes[j]).NoofTags; i++)
                        {
                            // Per-pen X and Y tags share the index i and are matched
                            // independently.
                            if (((XYTrend)_screenShapes[j]).Tagid[i] == piTagID)
                            {
                                ((XYTrend)_screenShapes[j]).SetIndirectAddressBytes(i, pbtTagAddressBytes);
                            }
                            if (((XYTrend)_screenShapes[j]).Tagid_Y[i] == piTagID)
                            {
                                ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesY(i, pbtTagAddressBytes);
                            }

                        }

                        // Array-style plot points are bounded by NoofPlotPoint_NEwStyle, not by
                        // NoofTags.
                        for (int i = 0; i < ((XYTrend)_screenShapes[j]).NoofPlotPoint_NEwStyle; i++)
                        {
                            if (((XYTrend)_screenShapes[j]).TagidArray_X[i] == piTagID)
                            {
                                ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesArray_X(i, pbtTagAddressBytes);
                            }
                            if (((XYTrend)_screenShapes[j]).TagidArray_Y[i] == piTagID)
                            {
                                ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesArray_Y(i, pbtTagAddressBytes);
                            }

                        }
                        // The array index, start coil and stop coil are again written at slot 0.
                        if (((XYTrend)_screenShapes[j]).ArrayIndexTagID == piTagID)
                        {
                            ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesArrayIndex(0, pbtTagAddressBytes);
                        }

                        if (((XYTrend)_screenShapes[j]).StratCoilTagID == piTagID)
                        {
                            ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesStartCoil(0, pbtTagAddressBytes);
                        }
                        if (((XYTrend)_screenShapes[j]).StopCoilTagID == piTagID)
                        {
                            ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesStopCoil(0, pbtTagAddressBytes);
                        }

                        //Reference lines
                        for (int z = 0; z < ((XYTrend)_screenShapes[j]).NoofRefLine; z++)
                        {
                            // Each reference line's points are bounded by its own
                            // NoofPointinRefLinetemp[z] entry. The X and Y tag arrays for line z
                            // need at least that many entries.
                            for (int i = 0; i < ((XYTrend)_screenShapes[j]).NoofPointinRefLinetemp[z]; i++)
                            {
                                // A match passes the line index z, the bytes and then the point
                                // index i.
                                if (((XYTrend)_screenShapes[j])._TempReflineTagid_X[z][i] == piTagID)
                                    ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesforRef(z, pbtTagAddressBytes, i);
                            }
                            for (int i = 0; i < ((XYTrend)_screenShapes[j]).NoofPointinRefLinetemp[z]; i++)
                            {
                                if (((XYTrend)_screenShapes[j])._tempReflineTagid_Y[z][i] == piTagID)
                                    ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesforRefYY(z, pbtTagAddressBytes, i);
                            }

                            //Ref Line Control
                            if (((XYTrend)_screenShapes[j])._reference_line_control_feature_tagID[z][0] == piTagID)
                            {
                                ((XYTrend)_screenShapes[j]).SetIndirectAddressBytesforRefControlfeature(z, pbtTagAddressBytes, 0);
                            }
                        }
                    }

                    // Tasks in groups - >new format of task obj in BitWizard and Word Button shapes...
                    if (((Shape)_screenShapes[j]).ev3ScreenObject._ObjectType == Convert.ToByte(61))
                    {
                        ((BitWizard)_screenShapes[j]).SetIndirectAdderessBytesforTasks(piTagID, pbtTagAddressBytes);
                    }
                    // As in groups, the type-61 object above goes through BitWizard and a word
                    // button through WordWizard. Each matches the tag against its own tasks.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.WORDBUTTON)
                    {
                        ((WordWizard)_screenShapes[j]).SetIndirectAdderessBytesforTasks(piTagID, pbtTagAddressBytes);
                    }

                    //Flash Animation 
                    if (((Shape)_screenShapes[j]).FlashAnimation)
                    {
                        // The flash tag ID is compared only while FlashAnimation is on.
                        if (((Shape)_screenShapes[j]).FlashAnimationTagID == piTagID)
                            ((Shape)_screenShapes[j]).FlashAnimationTagBytes = pbtTagAddressBytes;
                    }

                    //Show Hide
                    if (((Shape)_screenShapes[j]).ShowHideAnimation)
                    {
                        // The show/hide tag ID is compared only while ShowHideAnimation is on.
                        if (((Shape)_screenShapes[j]).ShowHideAnimationTagID == piTagID)
                            ((Shape)_screenShapes[j]).ShowHideAnimationTagBytes = pbtTagAddressBytes;
                    }

                    //Show Hide EnableTaskBIt
                    if (((Shape)_screenShapes[j]).ShowHideEnableTaskBit)
                    {
                        // This check appears only at top level. When ShowHideEnableTaskBit is set,
                        // the touch-action tag ID is compared, and a match fills
                        // TouchActionTagBytes.
                        if (((Shape)_screenShapes[j]).ShapeTouchActionTagID == piTagID)
                            ((Shape)_screenShapes[j]).TouchActionTagBytes = pbtTagAddressBytes;
                    }
                    //Single Remainder Bar Graph
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                    {
                        //Low Limit
                        if (((SingleBargraph)_screenShapes[j]).LowLimitTagid == piTagID)
                            ((SingleBargraph)_screenShapes[j]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //High Limit
                        if (((SingleBargraph)_screenShapes[j]).HighLimitTagid == piTagID)
                            ((SingleBargraph)_screenShapes[j]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //LowRange
                        if (((SingleBargraph)_screenShapes[j]).SingleBarGraphLowRangeTagID == piTagID)
                            ((SingleBargraph)_screenShapes[j]).SetLowLimitIndirectAddressBytesLimit(pbtTagAddressBytes);

                        //highRange
                        if (((SingleBargraph)_screenShapes[j]).SingleBarGraphHighRangeTagID == piTagID)
                            ((SingleBargraph)_screenShapes[j]).SetHighLimitIndirectAddressBytesLimit(pbtTagAddressBytes);
                    }
                    // The same four advanced bar graph checks run as in groups. The low range is
                    // tested before the high range here, which makes no difference because the
                    // checks are independent.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.ADVBARGRAPH)
                    {
                        //Low Limit
                        if (((AdvancedSingleBargraph)_screenShapes[j]).LowLimitTagid == piTagID)
                            ((AdvancedSingleBargraph)_screenShapes[j]).SetLowLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //High Limit
                        if (((AdvancedSingleBargraph)_screenShapes[j]).HighLimitTagid == piTagID)
                            ((AdvancedSingleBargraph)_screenShapes[j]).SetHighLimitIndirectAddressBytes(pbtTagAddressBytes);

                        //LowRange
                        if (((AdvancedSingleBargraph)_screenShapes[j]).SingleBarGraphLowRangeTagID == piTagID)
                            ((AdvancedSingleBargraph)_screenShapes[j]).SetLowLimitIndirectAddressBytesLimit(pbtTagAddressBytes);

                        //highRange
                        if (((AdvancedSingleBargraph)_screenShapes[j]).SingleBarGraphHighRangeTagID == piTagID)
                            ((AdvancedSingleBargraph)_screenShapes[j]).SetHighLimitIndirectAddressBytesLimit(pbtTagAddressBytes);
                    }

                    // color animation
                    if (CommonConstants.g_Support_IEC_Ladder == true)
                    {
                        // This is reached only while the global IEC ladder setting is true, and
                        // then only for shapes with ColorAnimation on.
                        if (((Shape)_screenShapes[j]).ColorAnimation == true)
                        {

                            // The line colour and fill colour matches are independent, so one tag
                            // can fill both slots.
                            if (((Shape)_screenShapes[j]).TagIdLineColorTag == piTagID)
                                ((Shape)_screenShapes[j]).ShapeInDirectAddressOfIECLineColorAnimationTag = pbtTagAddressBytes;
                            if (((Shape)_screenShapes[j]).TagIdFillColorTag == piTagID)
                                ((Shape)_screenShapes[j]).ShapeInDirectAddressOfIECFillColorAnimationTag = pbtTagAddressBytes;

                        }
                    }

                    // The alarm window's three tags are checked just as for an alarm inside a
                    // group.
                    if (((Shape)_screenShapes[j])._shapeID == DrawingObjects.ALARM)
                    {
                        if (((NewAlarmWindow)_screenShapes[j]).PixelShiftTagid == piTagID)
                            ((NewAlarmWindow)_screenShapes[j]).SetPixelShiftIndirectAddressBytes(pbtTagAddressBytes);

                        if (((NewAlarmWindow)_screenShapes[j]).ScrollSpeedTagid == piTagID)
                            ((NewAlarmWindow)_screenShapes[j]).SetScrollSpeedIndirectAddressBytes(pbtTagAddressBytes);

                        if (((NewAlarmWindow)_screenShapes[j]).HoldTimeTagid == piTagID)
                            ((NewAlarmWindow)_screenShapes[j]).SetHoldTimeIndirectAddressBytes(pbtTagAddressBytes);
                    }

                    // The array-indexed task tag rules match the group branch: IsTagArray must be
                    // true and FixedVariable false.
                    if (((Shape)_screenShapes[j]).TaskArrayIndexTagA.IsTagArray == true)
                    {
                        if (((Shape)_screenShapes[j]).TaskArrayIndexTagA.FixedVariable == false)
                        {
                            if (piTagID == Convert.ToInt32(((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag1D))
                                ((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag1DIndeirectAddress = pbtTagAddressBytes;

                            // The 2D tag is checked only for a non-zero ArrayDim2, and the 3D tag
                            // only when ArrayDim3 is non-zero too.
                            if (((Shape)_screenShapes[j]).TaskArrayIndexTagA.ArrayDim2 != 0)
                            {
                                if (piTagID == Convert.ToInt32(((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag2D))
                                    ((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag2DIndeirectAddress = pbtTagAddressBytes;

                                if (((Shape)_screenShapes[j]).TaskArrayIndexTagA.ArrayDim3 != 0)
                                {
                                    if (piTagID == Convert.ToInt32(((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag3D))
                                        ((Shape)_screenShapes[j]).TaskArrayIndexTagA.VariableTag3DIndeirectAddress = pbtTagAddressBytes;
                                }
                            }
                        }
                    }

                }
            }            

            // IMP NOTE regarding WS and BS and AH tasks :

            // Any tag and/or screen ID referred in these tasks will ALWAYS be 
            // ONLY those in the taskmanager.  So if any of these tag is being
            // indirectly addressed, then this code needs to be called.
            // Directly addressed tags in these tasks have already been taken care of.

            // Backdrop might have tasks also but they won't be of the above 3 type
            // (like feedback tasks or pressentry tasks may apply to a screen level backdrop)
            // So, we don't check those tasks here.

            // Checking for "WSbutton" task and/or "BSbutton" tasks
            // and/or "AH" task of the Task manager object.

            for (j = 0; j < _screenWSTaskIDList.Count; j++)
            {
                // Task IDs that IsValidTaskForGlobalBlockList rejects are skipped entirely, so
                // neither of their tags is read or written.
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenWSTaskIDList[j]))
                {
                    // TaskManagerTasks is indexed by the task ID itself. A tag 1 match goes to
                    // TagAIndirectAddBytes and a tag 2 match to TagBIndirectAddBytes, so a task
                    // that uses the tag in both places gets the bytes in both.
                    if (TaskManager.GetTagID1(_screenWSTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenWSTaskIDList[j]].TagAIndirectAddBytes = pbtTagAddressBytes;

                    // This is tested independently of tag 1, not as an else branch.
                    if (TaskManager.GetTagID2(_screenWSTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenWSTaskIDList[j]].TagBIndirectAddBytes = pbtTagAddressBytes;
                }
            }

            // BS tasks follow the same validation and tag A/B pattern as the WS tasks above.
            for (j = 0; j < _screenBSTaskIDList.Count; j++)
            {
                // Only valid task IDs are looked up in TaskManagerTasks.
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenBSTaskIDList[j]))
                {
                    if (TaskManager.GetTagID1(_screenBSTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenBSTaskIDList[j]].TagAIndirectAddBytes = pbtTagAddressBytes;

                    if (TaskManager.GetTagID2(_screenBSTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenBSTaskIDList[j]].TagBIndirectAddBytes = pbtTagAddressBytes;
                }
            }

            // AH tasks are handled the same way, after the BS tasks.
            for (j = 0; j < _screenAHTaskIDList.Count; j++)
            {
                // Invalid AH task IDs are skipped without touching either tag.
                if (TaskManager.IsValidTaskForGlobalBlockList(_screenAHTaskIDList[j]))
                {
                    if (TaskManager.GetTagID1(_screenAHTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenAHTaskIDList[j]].TagAIndirectAddBytes = pbtTagAddressBytes;

                    if (TaskManager.GetTagID2(_screenAHTaskIDList[j]) == piTagID)
                        TaskManager.TaskManagerTasks[_screenAHTaskIDList[j]].TagBIndirectAddBytes = pbtTagAddressBytes;
                }
            }

            //screen key object tasks
            for (j = 0; j < _screenScreenKeys.Count; j++)
            {
                //Press tasks
                for (int i = 0; i < _screenScreenKeys[j].PressTaskIDList.Count; i++)
                {
                    // Each screen key has three task lists: press, pressed and released, walked in
                    // that order. A task ID found in more than one list, or on several keys, is
                    // processed each time with the same result.
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[j].PressTaskIDList[i]))
                    {
                        // A tag 1 match fills TagAIndirectAddBytes of the task the ID indexes.
                        if (TaskManager.GetTagID1(_screenScreenKeys[j].PressTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].PressTaskIDList[i]].TagAIndirectAddBytes = pbtTagAddressBytes;

                        if (TaskManager.GetTagID2(_screenScreenKeys[j].PressTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].PressTaskIDList[i]].TagBIndirectAddBytes = pbtTagAddressBytes;

                    }
                }
                //Pressed tasks
                for (int i = 0; i < _screenScreenKeys[j].PressedTaskIDList.Count; i++)
                {
                    // Pressed tasks use the same validity check and tag A/B assignment as press
                    // tasks.
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[j].PressedTaskIDList[i]))
                    {
                        if (TaskManager.GetTagID1(_screenScreenKeys[j].PressedTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].PressedTaskIDList[i]].TagAIndirectAddBytes = pbtTagAddressBytes;

                        if (TaskManager.GetTagID2(_screenScreenKeys[j].PressedTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].PressedTaskIDList[i]].TagBIndirectAddBytes = pbtTagAddressBytes;

                    }
                }
                //Release tasks
                for (int i = 0; i < _screenScreenKeys[j].ReleasedTaskIDList.Count; i++)
                {
                    // Released tasks come last, with the same validity check.
                    if (TaskManager.IsValidTaskForGlobalBlockList(_screenScreenKeys[j].ReleasedTaskIDList[i]))
                    {
                        if (TaskManager.GetTagID1(_screenScreenKeys[j].ReleasedTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].ReleasedTaskIDList[i]].TagAIndirectAddBytes = pbtTagAddressBytes;

                        // The tag 2 match for a released task fills TagBIndirectAddBytes. This is
                        // the final write the method makes.
                        if (TaskManager.GetTagID2(_screenScreenKeys[j].ReleasedTaskIDList[i]) == piTagID)
                            TaskManager.TaskManagerTasks[_screenScreenKeys[j].ReleasedTaskIDList[i]].TagBIndirectAddBytes = pbtTagAddressBytes;

                    }
                }
            }

        }//Addressing complete

    }//screen end





    #endregion
}
