/*
 * Collects the tag IDs used by the members of a group shape, and finds line shapes nested inside
 * groups by object ID to set or read their direct-address tag data. It also picks the mouse cursor
 * for the current drawing operation, and puts a copied or cut selection on the clipboard. All of
 * this works on _screenShapes, the screen's top-level shapes, some of which are Group objects that
 * hold their members in ShapesInGroup. _screenSelectedShapes holds integer indexes into
 * _screenShapes. Copy and cut build one ArrayList in a fixed order: screen number, product ID,
 * project type, process ID and ladder flag. On non-ladder screens the tag dataset, tag info list
 * and task list follow, then the node list, then the selected shapes; whatever reads it back has
 * to follow the same order.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;


#endregion
namespace ClassList
{
    public partial class Screen
    {
        #region "Private" function
        /// <summary>
        /// Walks every member of the group at iShapeIndex and appends the tag IDs it uses to the
        /// caller's list, skipping IDs already present, so the list stays free of duplicates across
        /// calls. The entry at iShapeIndex must be a Group, or the casts throw
        /// InvalidCastException. A tag ID of -1 means no tag and is skipped in every check except
        /// the data-entry register one. For example, with the list holding {5} and a multiple bar
        /// graph whose tags are 5, -1 and 7, the list ends as {5, 7}.
        /// </summary>
        private void GetUniqueTagIDListForGroup(int iShapeIndex, ArrayList arrUniqueTagIDList)
        {
            // Overwritten at the start of each member's iteration; the initial value is never
            // read.
            DrawingObjects drawingObject = DrawingObjects.NOOBJECT;
            int NoOfBars = 0;
            Int32 iTagId;

            // First pass: each member's common indirect tag, then its type-specific tags, in
            // member order.
            for (int j = 0; j < ((Group)_screenShapes[iShapeIndex]).ShapesInGroup.Count; j++)
            {
                // Shared index for the per-type loops below; each case resets it in its own for
                // statement.
                int i = 0;
                // The member's type code decides which cast and which tag fields apply below.
                drawingObject = ((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]))._shapeID;
                // A data-entry register also carries a direct-address tag ID, added here before
                // the common checks.
                if (drawingObject == DrawingObjects.DATAENTRYREGISTER)
                {
                    if (!arrUniqueTagIDList.Contains(((RegisterDataEntry)((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]).ShapeDirectAddressTagID))
                        arrUniqueTagIDList.Add(((RegisterDataEntry)((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]).ShapeDirectAddressTagID);
                }

                // Every member type has this indirect-address tag, so it is checked before the
                // type-specific switch.
                if ((((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShapeIdirectAddressTagID != -1) && (!arrUniqueTagIDList.Contains(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShapeIdirectAddressTagID)))
                {
                    arrUniqueTagIDList.Add(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShapeIdirectAddressTagID);
                }

                // Member types not listed here add only their indirect tag here and their
                // animation tags in the second pass.
                switch (drawingObject)
                {
                    // Button-style shapes get the same list through their own GetUniqueTagID, so
                    // their IDs are appended to this result.
                    case DrawingObjects.BITBUTTON:
                    case DrawingObjects.SET:
                    case DrawingObjects.RESET:
                    case DrawingObjects.MOMENTARY:
                    case DrawingObjects.TOGGLE:
                    case DrawingObjects.WRITEVALUETOTAG:
                    case DrawingObjects.ADDVALUETOTAG:
                    case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    case DrawingObjects.ADDTAGS:
                    case DrawingObjects.SUBTRACTTAGS:
                    case DrawingObjects.WORDBUTTON:
                        {
                            ((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).GetUniqueTagID(arrUniqueTagIDList);
                            break;
                        }
                    // NoofBars decides how many entries of Tagid are read; a value of 0 adds
                    // nothing.
                    case DrawingObjects.MULTIPLEBARGRAPH:
                        {
                            NoOfBars = ((BarGraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofBars;
                            for (i = 0; i < NoOfBars; ++i)
                            {
                                iTagId = ((BarGraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).Tagid[i];
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }

                            break;
                        }
                    case DrawingObjects.SPEEDOMETER:
                        {
                            // A speedometer always reads exactly four Tagid entries, so its array
                            // must hold at least four.
                            for (i = 0; i < 4; ++i)
                            {
                                iTagId = ((SpeedoMeter)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).Tagid[i];
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }
                            break;
                        }
                    // Both trend kinds share the Trend layout: NoofTags pen tags, then the span,
                    // low-limit and high-limit tags.
                    case DrawingObjects.TREND:
                    case DrawingObjects.HISTORICALTRENDS:
                        {
                            for (i = 0; i < ((Trend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofTags; i++)
                            {
                                iTagId = ((Trend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).Tagid[i];
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }
                            // Spanid
                            iTagId = ((Trend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).SpanTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((Trend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).LowLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((Trend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).HighLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            break;
                        }
                    // An XY trend has four tag sources: NoofTags Y tags, NoofPlotPoint_NEwStyle X
                    // tags, the X and Y point tags of each reference line, and the low and high
                    // limit tags.
                    case DrawingObjects.XYTREND:
                        {
                            for (i = 0; i < ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofTags; i++)
                            {
                                iTagId = ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).Tagid[i];
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }

                            for (i = 0; i < ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofPlotPoint_NEwStyle; i++)
                            {
                                iTagId = ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).TagidArray_X[i];
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }

                            // For each reference line i, NoofPointinRefLinetemp[i] sets how many X
                            // and Y point tags are read. Only element [0] of its control-feature
                            // entry is read.
                            for (i = 0; i < ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofRefLine; i++)
                            {
                                for (int k = 0; k < ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofPointinRefLinetemp[i]; k++)
                                {
                                    // The values are converted to int before Contains.
                                    // ArrayList.Contains compares boxed values with Equals, so a
                                    // boxed long 7 would not match a boxed int 7 already in the
                                    // list, and the ID would be added twice.
                                    iTagId = (Convert.ToInt32(((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]))._TempReflineTagid_X[i][k]));
                                    if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                        arrUniqueTagIDList.Add(iTagId);
                                }
                                for (int k = 0; k < ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).NoofPointinRefLinetemp[i]; k++)
                                {

                                    iTagId = (Convert.ToInt32(((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]))._tempReflineTagid_Y[i][k]));
                                    if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                        arrUniqueTagIDList.Add(iTagId);
                                }
                                // Only the first control-feature tag of each reference line is
                                // collected.
                                iTagId = (Convert.ToInt32(((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j]))._reference_line_control_feature_tagID[i][0]));
                                if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                    arrUniqueTagIDList.Add(iTagId);
                            }

                            iTagId = ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).LowLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((XYTrend)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).HighLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            break;
                        }
                    // A single bar graph can link four tags: low and high limit, and high and low
                    // range.
                    case DrawingObjects.SINGLEBARGRAPH:
                        {
                            // Low limit
                            iTagId = ((SingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).LowLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            // High limit
                            iTagId = ((SingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).HighLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((SingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).SingleBarGraphHighRangeTagID;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((SingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).SingleBarGraphLowRangeTagID;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);


                            break;
                        }
                    // The advanced bar graph is read through the same four fields as the single
                    // bar graph, under its own cast.
                    case DrawingObjects.ADVBARGRAPH:
                        {
                            // Low limit
                            iTagId = ((AdvancedSingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).LowLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            // High limit
                            iTagId = ((AdvancedSingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).HighLimitTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((AdvancedSingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).SingleBarGraphHighRangeTagID;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((AdvancedSingleBargraph)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).SingleBarGraphLowRangeTagID;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);


                            break;
                        }
                    // For an alarm window, the pixel-shift, scroll-speed and hold-time tags are
                    // collected.
                    case DrawingObjects.ALARM:
                        {
                            iTagId = ((NewAlarmWindow)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).PixelShiftTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((NewAlarmWindow)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ScrollSpeedTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);

                            iTagId = ((NewAlarmWindow)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).HoldTimeTagid;
                            if ((iTagId != -1) && (!arrUniqueTagIDList.Contains(iTagId)))
                                arrUniqueTagIDList.Add(iTagId);
                            break;
                        }
                }
            }

            // Second pass over the same members. Animation tags are therefore appended after all
            // first-pass IDs, and only when that animation is switched on, even if a tag ID is
            // set.
            for (int j = 0; j < ((Group)_screenShapes[iShapeIndex]).ShapesInGroup.Count; j++)
            {
                if ((((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShowHideAnimationTagID != -1) && (!arrUniqueTagIDList.Contains(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShowHideAnimationTagID)) && ((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShowHideAnimation)
                    arrUniqueTagIDList.Add(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).ShowHideAnimationTagID);

                if ((((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).FlashAnimationTagID != -1) && (!arrUniqueTagIDList.Contains(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).FlashAnimationTagID)) && ((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).FlashAnimation)
                    arrUniqueTagIDList.Add(((Shape)(((Group)_screenShapes[iShapeIndex]).ShapesInGroup[j])).FlashAnimationTagID);
            }
        }
        /// <summary>
        /// Searches every group on the screen for a member whose ObjectID equals piShapeID and sets
        /// its line start X direct-address tag ID. Top-level shapes that are not groups are never
        /// matched. If nothing matches, nothing changes. The break leaves only the inner loop, so a
        /// match in each group is updated. The matched member is cast to Line and throws if it is
        /// another type.
        /// </summary>
        private void SetLineStartXGroupDirectAddTagID(int piTagID, int piShapeID)
        {
            int iIndex = 0;

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        // ObjectID is widened to long before comparing, so it is compared with
                        // piShapeID as a number.
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeID)
                        {
                            ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineStartXDirectAddressTagID = piTagID;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same search as the start X setter, but assigns the line start Y direct-address tag ID.
        /// </summary>
        private void SetLineStartYGroupDirectAddTagID(int piTagID, int piShapeID)
        {
            int iIndex = 0;

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeID)
                        {
                            ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineStartYDirectAddressTagID = piTagID;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same search as the start X setter, but assigns the line end X direct-address tag ID.
        /// </summary>
        private void SetLineEndXGroupDirectAddTagID(int piTagID, int piShapeID)
        {
            int iIndex = 0;

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeID)
                        {
                            ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineEndXDirectAddressTagID = piTagID;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same search as the start X setter, but assigns the line end Y direct-address tag ID.
        /// </summary>
        private void SetLineEndYGroupDirectAddTagID(int piTagID, int piShapeID)
        {
            int iIndex = 0;

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeID)
                        {
                            ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineEndYDirectAddressTagID = piTagID;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the line start X direct-address tag bytes of the group member whose ObjectID
        /// equals piShapeId. The iIndex argument is overwritten by the loop at once, so the
        /// caller's value has no effect. The outer loop keeps going after a match, so if several
        /// groups hold a match, the last group's value is returned.
        /// </summary>
        private byte[] GetLineStartXDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            // Returned unchanged when no group member matches, so the caller always gets an array
            // of six bytes in that case.
            byte[] byLineStartXDirectAdd = new byte[6];

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            // The result is whatever the Line property returns; its length is set
                            // by that property, not by the six-byte default.
                            byLineStartXDirectAdd = ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineStartXDirectAddressTag;
                            break;
                        }
                    }
                }

            }

            return byLineStartXDirectAdd;
        }
        /// <summary>
        /// Same search as the start X getter, but returns the line start Y direct-address tag
        /// bytes, or the new six-byte array when nothing matches.
        /// </summary>
        private byte[] GetLineStartYDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            byte[] byLineStartYDirectAdd = new byte[6];

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            byLineStartYDirectAdd = ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineStartYDirectAddressTag;
                            break;
                        }
                    }
                }

            }

            return byLineStartYDirectAdd;
        }
        /// <summary>
        /// Same search as the start X getter, but returns the line end X direct-address tag bytes,
        /// or the new six-byte array when nothing matches.
        /// </summary>
        private byte[] GetLineEndXDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            byte[] byLineEndXDirectAdd = new byte[6];

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            byLineEndXDirectAdd = ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineEndXDirectAddressTag;
                            break;
                        }
                    }
                }

            }

            return byLineEndXDirectAdd;
        }
        /// <summary>
        /// Same search as the start X getter, but returns the line end Y direct-address tag bytes,
        /// or the new six-byte array when nothing matches.
        /// </summary>
        private byte[] GetLineEndYDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            byte[] byLineEndYDirectAdd = new byte[6];

            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {

                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < (((Group)_screenShapes[iIndex]).ShapesInGroup).Count; i++)
                    {
                        if ((long)(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            byLineEndYDirectAdd = ((Line)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).LineEndYDirectAddressTag;
                            break;
                        }
                    }
                }

            }

            return byLineEndYDirectAdd;
        }
        #endregion
        /// <summary>
        /// To Set Cursor in resizing side of the shape
        /// </summary>
        /// <param name="pSide">The resizing shape side </param>
        /// <returns>resized shape cursor</returns>
        public
            System.Windows.Forms.Cursor setCursor(int pSide, DrawingOperations pDrawOp)
        {
            // Selecting and moving share one cursor. pSide is ignored for every operation except
            // resizing.
            if (pDrawOp == DrawingOperations.SELECTING || pDrawOp == DrawingOperations.MOVING)
            {
                return Cursors.SizeAll;
            }
            else if (pDrawOp == DrawingOperations.DRAWING)
            {
                return Cursors.Cross;
            }
            else if (pDrawOp == DrawingOperations.RESIZING)
            {
                // Handle numbers map in pairs: 1 and 2 diagonal NW-SE, 3 and 4 diagonal NE-SW, 5
                // and 6 horizontal, 7 and 8 vertical. Values such as 9, 10 or 16 to 99 match
                // nothing and fall through to the default cursor.
                if (pSide == 1)
                    return Cursors.SizeNWSE;
                else if (pSide == 2)
                    return Cursors.SizeNWSE;
                else if (pSide == 3)
                    return Cursors.SizeNESW;
                else if (pSide == 4)
                    return Cursors.SizeNESW;
                else if (pSide == 5)
                    return Cursors.SizeWE;
                else if (pSide == 6)
                    return Cursors.SizeWE;
                else if (pSide == 7)
                    return Cursors.SizeNS;
                else if (pSide == 8)
                    return Cursors.SizeNS;
                else if (pSide >= 11 && pSide <= 15)
                {
                    // The relative path is resolved against the process's current directory, and a
                    // new Cursor is created on every call for handles 11 to 15.
                    if (File.Exists("arrow.cur"))
                        return new Cursor("arrow.cur");
                    else
                        return Cursors.Arrow;
                }
                else if (pSide == 100)	// Only width is resizable ( Used for DateTime,Bar-Graph,Message,Calendar)
                {
                    // Handle 100 is for shapes whose width alone can be resized.
                    return Cursors.SizeWE;
                }
                else if (pSide == 101)	// Only height is resizable ( Used for DateTime,Bar-Graph,Message,Calendar)
                {
                    // Handle 101 is for shapes whose height alone can be resized.
                    return Cursors.SizeNS;
                }
            }

            // Reached for operations other than the four above, and for unknown handle numbers
            // while resizing.
            return Cursors.Default;
        }

        /// <summary>
        /// Puts the selected shapes and the screen's context on the clipboard without changing
        /// _screenShapes. An empty selection returns at once and leaves the clipboard alone.
        /// </summary>
        private void copy()
        {
            if (_screenSelectedShapes.Count == 0)
                return;

            ArrayList objCopiedObjectData = new ArrayList();
            DataObject objDataObj = new DataObject();
            
            // Get the screen Tag list which should also be copied along with the shapes.
            System.Data.DataSet dsTagList = new DataSet();
            System.Collections.ArrayList arrTaskList = new ArrayList();
            List<Task> TaskList = new List<Task>();

            // The header starts here; a reader finds its fields by position, so new entries must
            // keep this order.
            objCopiedObjectData.Add(this.ScreenNumber);
            // Copy takes the product ID from CommonConstants.ProductDataInfo, while cut uses the
            // screen's own _screenProductID.
            objCopiedObjectData.Add(CommonConstants.ProductDataInfo.iProductID);
            objCopiedObjectData.Add(_screenProjectType);
            objCopiedObjectData.Add(_screenProcessID);

            // add ladder flag to avoid to open non-ladder screen in ladder project and vice versa
            if (CommonConstants.g_Support_IEC_Ladder) 
                objCopiedObjectData.Add((int)SDcDevice.IEC_LADDER);
            else
                objCopiedObjectData.Add((int)SDcDevice.Normal_Device);

            // Ladder screens skip these three entries, so their list is three items shorter before
            // the node list.
            if (!CommonConstants.IsLadderScreen(this.ScreenNumber))
            {
                // Get the screen tag list
                dsTagList = ClassList.ProjectTagInformation.GetAllTagInformationDataset(CommonConstants.SelectedProjectID);
                objCopiedObjectData.Add(dsTagList);

                arrTaskList = ClassList.ProjectTagInformation.GetAllTagInfoArrayList(CommonConstants.SelectedProjectID);
                objCopiedObjectData.Add(arrTaskList);

                // Get the screen task list
                TaskList = TaskManager.GetTaskList();
                objCopiedObjectData.Add(TaskList);
            }
            // The node list is added for every screen type, right before the shapes.
            objCopiedObjectData.Add(CommonConstants.g_NodeList);

            // Shapes are added in selection order, as the shape objects found through each
            // selected index.
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                objCopiedObjectData.Add(_screenShapes[(int)_screenSelectedShapes[i]]);
            }

            // SetData with only an object uses the object's type name as the data format. Cut
            // checks for that same format name with Clipboard.ContainsData.
            objDataObj.SetData(objCopiedObjectData);
            Clipboard.SetDataObject(objDataObj);

            // Both copy and cut set this to 0 whenever new content goes on the clipboard.
            _screenPastingTime = 0;

            // Clearing the locals does not touch the data already handed to the clipboard.
            objCopiedObjectData = null;
            objDataObj = null;

            // Both flags are set here although copy does not change the screen's shapes.
            DirtyFlag = true;
            ScreenFlag = true;
        }

        /// <summary>
        /// Builds the same clipboard list as copy, records an undo action, and then removes the
        /// selected shapes from the screen. An empty selection returns at once.
        /// </summary>
        private void cut()
        {
            if (_screenSelectedShapes.Count == 0)
                return;

            ArrayList objCutObjectData = new ArrayList();
            DataObject objDataObj = new DataObject();
            // Holds only the shapes, not the header, as the payload of the undo Cut action.
            ArrayList objActionObjData=new ArrayList();
            
            // Get the screen Tag list which should also be copied along with the shapes.
            System.Data.DataSet dsTagList = new DataSet();
            System.Collections.ArrayList arrTaskList = new ArrayList();
            List<Task> TaskList = new List<Task>();


            objCutObjectData.Add(this.ScreenNumber);
            // The product ID comes from this screen's field here, not from CommonConstants as in
            // copy.
            objCutObjectData.Add(this._screenProductID);
            objCutObjectData.Add(_screenProjectType);
            objCutObjectData.Add(_screenProcessID);

            // add ladder flag to avoid to open non-ladder screen in ladder project and vice versa
            if (CommonConstants.g_Support_IEC_Ladder) 
                objCutObjectData.Add((int)SDcDevice.IEC_LADDER);
            else
                objCutObjectData.Add((int)SDcDevice.Normal_Device);

            // Ladder screens skip the tag dataset, tag info list and task list, as in copy.
            if (!CommonConstants.IsLadderScreen(this.ScreenNumber))
            {
                // Get the screen tag list
                dsTagList = ClassList.ProjectTagInformation.GetAllTagInformationDataset(CommonConstants.SelectedProjectID);
                objCutObjectData.Add(dsTagList);

                //Get ProjectTagInfoList
                arrTaskList = ClassList.ProjectTagInformation.GetAllTagInfoArrayList(CommonConstants.SelectedProjectID);
                objCutObjectData.Add(arrTaskList);
                // Get the screen task list
                TaskList = TaskManager.GetTaskList();
                objCutObjectData.Add(TaskList);
            }
            
            objCutObjectData.Add(CommonConstants.g_NodeList);
            // The removal loop below deletes by index in the order of _screenSelectedShapes, so
            // the indexes must run from highest to lowest. For example, with {2, 5} in ascending
            // order, removing 2 first shifts the shape at 5 down to 4, and RemoveAt(5) would then
            // delete the wrong shape.
            myDescendingClass myComparerObj = new myDescendingClass();
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparerObj);

            // Shapes go to the clipboard and the undo record in the same sorted order.
            for (int i = 0; i < _screenSelectedShapes.Count; i++)//Copying the selected object data
            {
                objCutObjectData.Add(_screenShapes[(int)_screenSelectedShapes[i]]);
                objActionObjData.Add(_screenShapes[(int)_screenSelectedShapes[i]]);
            }
            // The undo action is recorded before the clipboard is set or any shape is removed.
            _screenUndoActionStack.PushAction(ActionID.Cut, objActionObjData );
            
            objDataObj.SetData(objCutObjectData);
            Clipboard.SetDataObject(objDataObj);

            // Shapes are removed only when the clipboard reports the ArrayList format set above.
            // Otherwise the method returns with the selection, paste counter and flags unchanged.
            if (Clipboard.ContainsData(typeof(ArrayList).ToString()))
            {
                // Each RemoveAt shifts only the shapes above the removed index, so the
                // higher-to-lower order keeps the remaining indexes valid.
                for (int i = 0; i < _screenSelectedShapes.Count; i++) //removing the selected shapes
                    _screenShapes.RemoveAt((int)_screenSelectedShapes[i]);
            }
            else
                return;



            _screenPastingTime = 0;
            // The selection is cleared because its indexes no longer point at the removed shapes.
            _screenSelectedShapes.Clear();

            objCutObjectData = null;
            objDataObj = null;

            // The screen now has fewer shapes, so it is marked as changed.
            DirtyFlag = true;
            ScreenFlag = true;
        }

    }
}
