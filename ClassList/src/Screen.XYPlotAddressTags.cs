using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// This function is used to get the Indirect Add Bytes of the Object on Indexed in a group
        /// </summary>
        /// <param name="iShapeId">Shape ID</param>
        /// <param name="iIndex"></param>
        /// <returns>Indirect Add bytes of in a GroupObject</returns>
        private List<byte[]> GetInDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            // The list collects the group member's own address bytes, followed by the index
            // addresses of its array tag.
            List<byte[]> lstBytes = new List<byte[]>();
            byte[] bytes = new byte[6];
            // The iIndex argument is overwritten here, so the scan always starts at the first
            // screen shape whatever the caller passes.
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; i++)
                    {
                        if ((((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            // The shape's own indirect address bytes always come first in the
                            // list, before any array index addresses.
                            bytes = ((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ShapeIndirectAddressTag;
                            lstBytes.Add(bytes);
                            // Array index addresses are added only for an array tag whose index is
                            // variable; a fixed index adds nothing beyond the shape's own bytes.
                            if (((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.IsTagArray)
                            {
                                if (!((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.FixedVariable)
                                {
                                    lstBytes.Add(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.VariableTag1DIndeirectAddress);
                                    // A zero ArrayDim2 means there is no second dimension, so its
                                    // index address is left out. For a 1D array the list holds 2
                                    // entries, for 2D 3 entries, and for 3D 4 entries.
                                    if (((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.ArrayDim2 != 0)
                                        lstBytes.Add(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.VariableTag2DIndeirectAddress);
                                    // This check does not depend on ArrayDim2, so a nonzero
                                    // ArrayDim3 adds the third index address even when ArrayDim2
                                    // is zero.
                                    if (((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.ArrayDim3 != 0)
                                        lstBytes.Add(((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).TaskArrayIndexTagA.VariableTag3DIndeirectAddress);

                                }

                            }
                            // This break only leaves the inner loop over the group's members. The
                            // outer loop carries on, so another group holding the same ObjectID
                            // appends its bytes to the same list.
                            break;
                        }
                    }
                }
            }
            // The list is empty when no group contains the id. Shapes at the top level of the
            // screen are never searched here.
            return lstBytes;
        }
        /// <summary>
        /// This function is used to get the Direct Add Bytes of the Object on Indexed in a group
        /// </summary>
        /// <param name="iShapeId">Shape ID</param>
        /// <param name="iIndex"></param>
        /// <returns>Direct Add bytes of in a GroupObject</returns>
        private byte[] GetDirectAddBytesGroupObject(int piShapeId, int iIndex)
        {
            // The zeroed 6-byte array is the fallback result when nothing matches.
            byte[] bytes = new byte[6];

            // As in the other group helpers, iIndex is reset, so the argument only matches the
            // caller's signature.
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; i++)
                    {

                        if ((((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piShapeId)
                        {
                            bytes = ((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ShapeDirectAddressTag;
                            // This break leaves only the inner loop. A later group with a member
                            // of the same ObjectID overwrites the result, so the last matching
                            // group wins.
                            break;
                        }
                    }
                }
            }
            // With no match this is a fresh zeroed 6-byte array, not null.
            return bytes;
        }
        /// <summary>
        /// This function is used to get the Direct Add Bytes of the Object in that Screen
        /// </summary>
        /// <param name="iShapeId">Shape ID</param>
        /// <returns>Direct Add bytes of that Object</returns>
        public byte[] GetShapeDirectAddBytes(int piShapeID)
        {
            // The zeroed array is returned unchanged when the id is not found anywhere.
            byte[] bytes = new byte[6];

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // IsGroupShapeContainsObject scans every group on the screen, not shape i. If any
                // group holds the id, the first pass takes this branch, and the top-level
                // comparison below is never reached.
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    // The index i is passed but ignored by the helper, which searches all groups
                    // itself.
                    bytes = GetDirectAddBytesGroupObject(piShapeID, i);
                    break;
                }
                // No break on a top-level match, so if several top-level shapes share the id, the
                // last one in the list supplies the bytes.
                if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    bytes = (((Shape)_screenShapes[i]).ShapeDirectAddressTag);
            }
            // Returns a zeroed 6-byte array when the id is neither grouped nor at the top level.
            return bytes;
        }

        /// <summary>
        /// This function is used to check whether Object is present in the Group or not
        /// </summary>
        /// <param name="iObjectId">Object ID</param>
        /// <param name="iIndex"></param>
        /// <returns>true if a group contains the Object</returns>
        private bool IsGroupShapeContainsObject(int piObjectId, int iIndex)
        {
            // Returns false for an empty screen or a screen with no groups.
            bool blnIsShapeInGroup = false;
            // The scan covers every shape on the screen. The incoming index does not limit it.
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if (((Shape)_screenShapes[iIndex])._shapeID == DrawingObjects.GROUP)
                {
                    for (int i = 0; i < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; i++)
                    {

                        if ((((Shape)(((Group)_screenShapes[iIndex]).ShapesInGroup[i])).ObjectID) == piObjectId)
                        {
                            blnIsShapeInGroup = true;

                            // The break only leaves the inner loop; the outer loop keeps scanning,
                            // but the result stays true once set.
                            break;
                        }
                    }
                }
            }
            return blnIsShapeInGroup;
        }

        /// <summary>
        /// This function is used to set the Bar Shape TagID  in Main screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="iBarNo">Bar Number</param>
        public void SetShapeIndirectAddTagID(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Group members are matched before the top-level shape itself. A group is never
                // compared by its own ObjectID, so setting the tag of a group id does nothing.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // There is no return after a group match, so every grouped shape with this
                        // ObjectID across all groups receives the tag. Each match must be a
                        // BarGraph, or the cast throws InvalidCastException.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((BarGraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).Tagid[piBarNo] = piTagID;

                        }
                    }
                }
                else
                {
                    // Convert.ToUInt32 throws OverflowException for a negative piShapeID, whereas
                    // the group branch compares the id directly.
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((BarGraph)_screenShapes[i]).Tagid[piBarNo] = piTagID;
                        // Stops at the first top-level match, unlike the group branch. piBarNo
                        // must be a valid index into Tagid.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the Speedometer Shape TagID  in Main screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="imeterNo">Meter Number</param>
        public void SetSpeedometerIndirectAddressTagID(int piTagID, int piShapeID, int pimeterNo)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The structure matches the bar graph setter: grouped matches keep scanning, while
                // a top-level match returns.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // The grouped path writes ListOfMeters directly, and the top-level path
                        // goes through SetIndirectAddressTagID. Both need pimeterNo to be a valid
                        // meter index.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((SpeedoMeter)(((Group)_screenShapes[i]).ShapesInGroup[j])).ListOfMeters[pimeterNo].ShapeIdirectAddressTagID = piTagID;

                        }
                    }
                }
                else
                {
                    // A negative piShapeID makes Convert.ToUInt32 throw before any comparison.
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((SpeedoMeter)_screenShapes[i]).SetIndirectAddressTagID(pimeterNo, piTagID);
                        // Only the first top-level SpeedoMeter with this id is updated.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the Span TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetTrendShapeSpanIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Sets only the span tag id. Unlike the limit setters, no data type is stored with it.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {

                        // Every grouped Trend with this id is updated; the loop does not stop at
                        // the first one.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).SpanTagid = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((Trend)_screenShapes[i]).SpanTagid = piTagID;

                        // A top-level match ends the search, so later shapes are left untouched.
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// This function is used to set the LowLimit TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetTrendShapeLowLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {

                        // The tag id and its type are written as a pair, so the stored type always
                        // follows the latest id in both branches.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagid = piTagID;
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    // A negative id throws from Convert.ToUInt32 here.
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((Trend)_screenShapes[i]).LowLimitTagid = piTagID;

                        ((Trend)_screenShapes[i]).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        // Returns after the first top-level Trend match.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the HighLimit TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetTrendShapeHighLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // The high limit id and type are updated together, like the low limit.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagid = piTagID;
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((Trend)_screenShapes[i]).HighLimitTagid = piTagID;
                        ((Trend)_screenShapes[i]).HighLimitTagType = GetTagTypeOfTag(piTagID);
                        // Stops at the first top-level match. Grouped matches never stop the scan.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the Trend Shape TagID  in Main screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="iBarNo">Bar Number</param>
        public void SetTrendShapeIndirectAddTagID(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // piBarNo must lie within the Trend's Tagid array, or
                        // IndexOutOfRangeException is thrown.
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).Tagid[piBarNo] = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((Trend)_screenShapes[i]).Tagid[piBarNo] = piTagID;
                        // Only the first top-level Trend with this id is changed.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the indirect Add of the Shape in Main Screen
        /// </summary>
        /// <param name="iBarNo">Bar Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetShapeIndirectAddBytes(int piBarNo, int piShapeID)
        {
            // The default of 6 zero bytes is what callers see for an unknown id.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Getters return as soon as a grouped member matches. A top-level match does not
                // return, so a later top-level shape with the same id replaces the result.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            // The matching member must be a BarGraph. piBarNo is passed through
                            // unchecked.
                            bytes = ((BarGraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytes(piBarNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((BarGraph)_screenShapes[i]).GetIndirectAddBytes(piBarNo);
                    }
                }
            }
            // When nothing matches, the result is a zeroed 6-byte array rather than null.
            return bytes;
        }

        /// <summary>
        /// This function is used to get the indirect Add of the Span of shape in Main Screen
        /// </summary>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Span</returns>
        public byte[] GetTrendShapeSpanIndirectAddBytes(int piShapeID)
        {
            // Falls back to 6 zero bytes when no Trend has this id.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            // The first grouped match wins and returns at once.
                            bytes = ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetSpanIndirectAddBytes();
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        // No return here, so the last top-level match supplies the span bytes.
                        bytes = ((Trend)_screenShapes[i]).GetSpanIndirectAddBytes();
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to get the indirect Add of LowLimit X shape in Main Screen
        /// </summary>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an LowLimit X</returns>
        public byte[] GetxyPlotShapeLowLimitIndirectAddBytesX(int piShapeID)
        {
            // Same lookup order as the other getters: grouped members return first, and top-level
            // matches keep scanning.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            // The matching shape must be an XYTrend, or the cast throws.
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytesX();
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetLowLimitIndirectAddBytesX();
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the LowLimit X TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetxyPlotShapeLowLimitIndirectAddTagIDX(int piTagID, int piShapeID)
        {
            // X low limit: the id and its type are set together.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagid = piTagID;
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).LowLimitTagid = piTagID;
                        ((XYTrend)_screenShapes[i]).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        // Ends the scan after the first top-level XYTrend.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the indirect Add of HighLimit X shape in Main Screen
        /// </summary>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an High X</returns>
        public byte[] GetxyPlotShapeHighLimitIndirectAddBytesX(int piShapeID)
        {
            // Returns 6 zero bytes when nothing matches.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytesX();
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetHighLimitIndirectAddBytesX();
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the High X TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetxyPlotShapeHighLimitIndirectAddTagIDX(int piTagID, int piShapeID)
        {
            // Grouped matches are all updated, while a top-level match returns right after both
            // fields are written.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagid = piTagID;
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).HighLimitTagid = piTagID;
                        ((XYTrend)_screenShapes[i]).HighLimitTagType = GetTagTypeOfTag(piTagID); return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the indirect Add of LowLimit Y shape in Main Screen
        /// </summary>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an LowLimit Y</returns>
        public byte[] GetxyPlotShapeLowLimitIndirectAddBytesY(int piShapeID)
        {
            // Y low limit bytes, with the same fallback to 6 zero bytes.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytesY();
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetLowLimitIndirectAddBytesY();
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the LowLimit Y TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetxyPlotShapeLowLimitIndirectAddTagIDY(int piTagID, int piShapeID)
        {
            // The Y setters store the id in the ...Y field, and the data type in the field shown.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagidY = piTagID;
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).LowLimitTagidY = piTagID;
                        ((XYTrend)_screenShapes[i]).LowLimitTagType = GetTagTypeOfTag(piTagID);
                        // Only the first top-level match is updated.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the indirect Add of HighLimit Y shape in Main Screen
        /// </summary>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an High Y</returns>
        public byte[] GetxyPlotShapeHighLimitIndirectAddBytesY(int piShapeID)
        {
            // The last top-level match wins, but any grouped match returns immediately.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytesY();
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetHighLimitIndirectAddBytesY();
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the High Y TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        public void SetxyPlotShapeHighLimitIndirectAddTagIDY(int piTagID, int piShapeID)
        {
            // All grouped matches are set; a top-level match stops the search.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagidY = piTagID;
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).HighLimitTagType = GetTagTypeOfTag(piTagID);
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).HighLimitTagidY = piTagID;
                        ((XYTrend)_screenShapes[i]).HighLimitTagType = GetTagTypeOfTag(piTagID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the Indirect Add of the X Shape in Main Screen
        /// </summary>
        /// <param name="iTagNo">Tag Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetxyPlotShapeIndirectAddBytesX(int piTagNo, int piShapeID)
        {
            // piTagNo is passed to the XYTrend unchecked; range checking, if any, is left to
            // GetIndirectAddBytesX.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesX(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesX(piTagNo);
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to get the Indirect Add of array of the shape in Main Screen
        /// </summary>
        /// <param name="iTagNo">Tag Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetxyPlotShapeIndirectArrayAddBytesX(int piTagNo, int piShapeID)
        {
            // Reads the bytes of the X array tag for piTagNo, falling back to 6 zero bytes.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesArrayX(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesArrayX(piTagNo);
                    }
                }
            }
            return bytes;
        }
        /// <summary>
        /// Same lookup rules, returning the bytes of the array index entry for piTagNo.
        /// </summary>
        public byte[] GetxyPlotShapeIndirectArrayIndex(int piTagNo, int piShapeID)
        {
            // Zeroed fallback when no shape has this id.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesArrayIndex(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesArrayIndex(piTagNo);
                    }
                }
            }
            return bytes;
        }
        
        /// <summary>
        /// This function is used to get the Indirect Add of the start of the shape in Main Screen
        /// </summary>
        /// <param name="iTagNo">Tag Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetxyPlotShapeIndirectStartAddBytesX(int piTagNo, int piShapeID)
        {
            // Reads the start coil address bytes for the XYTrend, falling back to 6 zero bytes.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesStartX(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesStartX(piTagNo);
                    }
                }
            }
            return bytes;
        }
        /// <summary>
        /// Reads the stop coil address bytes for the XYTrend, with the same lookup order as the
        /// start getter.
        /// </summary>
        public byte[] GetxyPlotShapeIndirectStopAddBytesX(int piTagNo, int piShapeID)
        {
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesStopX(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesStopX(piTagNo);
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the X-ARRAY TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="iBarNo">Bar Number</param>
        public void SetxyPlotShapeIndirectAddArrayTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // piBarNo indexes TagidArray_X and must be in range on every matching shape.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).TagidArray_X[piBarNo] = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).TagidArray_X[piBarNo] = piTagID;
                        // Returns on the first top-level match.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the start coil tag id. piBarNo is not read; a single coil id is stored per shape.
        /// </summary>
        public void SetxyPlotShapeIndirectAddStartTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).StratCoilTagID = piTagID;
                             
                        }
                    }
                }
                else
                {
                    // A negative piShapeID throws from Convert.ToUInt32.
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).StratCoilTagID = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the stop coil tag id. As with the start coil, piBarNo is not read.
        /// </summary>
        public void SetxyPlotShapeIndirectAddStopTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).StopCoilTagID = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).StopCoilTagID = piTagID;
                        // Only the first top-level XYTrend is updated.
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// This function is used to get the Indirect Add of the Y-Array Shape in Main Screen
        /// </summary>
        /// <param name="iTagNo">Tag Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetxyPlotShapeIndirectArrayAddBytesY(int piTagNo, int piShapeID)
        {
            // Reads the Y array bytes, with the same grouped-first lookup and zeroed fallback.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesArrayY(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesArrayY(piTagNo);
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// This function is used to set the Y-ARRAY TagID in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="iBarNo">Bar Number</param>
        public void SetxyPlotShapeIndirectAddArrayTagIDY(int piTagID, int piShapeID, int piBarNo)
        {
            // piBarNo indexes TagidArray_Y and must be within its length.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).TagidArray_Y[piBarNo] = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).TagidArray_Y[piBarNo] = piTagID;
                        // Ends the search after the first top-level match.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the X-Single Tag value in Main Screen
        /// </summary>
        /// <param name="iTagID">Tag ID</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <param name="iBarNo">Bar Number</param>
        public void SetxyPlotShapeIndirectAddTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // Sets a single X tag in Tagid at piBarNo on every matching XYTrend.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).Tagid[piBarNo] = piTagID;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[i]).Tagid[piBarNo] = piTagID;
                        // Stops at the first top-level match.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to get the Indirect Add of the Y Shape in Main Screen
        /// </summary>
        /// <param name="iTagNo">Tag Number</param>
        /// <param name="iShapeID">Shape ID</param>
        /// <returns>In direct Add bytes of an Object</returns>
        public byte[] GetxyPlotShapeIndirectAddBytesY(int piTagNo, int piShapeID)
        {
            // Reads the single Y tag bytes for piTagNo, falling back to 6 zero bytes.
            byte[] bytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((((Shape)(((Group)_screenShapes[i]).ShapesInGroup[j])).ObjectID) == piShapeID)
                        {
                            // Returns the first grouped match immediately.
                            bytes = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesY(piTagNo);
                            return bytes;
                        }
                    }
                }
                else
                {
                    if ((((Shape)_screenShapes[i]).ObjectID) == piShapeID)
                    {
                        // No return here, so the last top-level match decides the result.
                        bytes = ((XYTrend)_screenShapes[i]).GetIndirectAddBytesY(piTagNo);
                    }
                }
            }
            return bytes;
        }

        #region Historical trends

        /// <summary>
        /// Historical trend objects of the screen, top level and group members, in screen order.
        /// </summary>
        private List<HistoricalTrend> GetHistoricalTrends()
        {
            List<HistoricalTrend> lstTrends = new List<HistoricalTrend>();
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    ArrayList arrMembers = ((Group)shape).ShapesInGroup;
                    for (int j = 0; j < arrMembers.Count; j++)
                    {
                        if (((Shape)arrMembers[j])._shapeID == DrawingObjects.HISTORICALTRENDS)
                            lstTrends.Add((HistoricalTrend)arrMembers[j]);
                    }
                }
                else if (shape._shapeID == DrawingObjects.HISTORICALTRENDS)
                    lstTrends.Add((HistoricalTrend)shape);
            }
            return lstTrends;
        }

        /// <summary>
        /// The historical trend with ObjectID piShapeID, or null.
        /// </summary>
        private HistoricalTrend GetHistoricalTrend(int piShapeID)
        {
            foreach (HistoricalTrend trend in GetHistoricalTrends())
            {
                if (trend.ObjectID == (uint)piShapeID)
                    return trend;
            }
            return null;
        }

        /// <summary>
        /// A tag was renamed: the logged-tag columns of the historical trends (header and tag
        /// name) follow.
        /// </summary>
        public void updateHisTrend_TagName(string strOldName, string strNewName)
        {
            List<HistoricalTrend> lstTrends = GetHistoricalTrends();
            foreach (HistoricalTrend trend in lstTrends)
                trend.updateTagName(strOldName, strNewName);
            if (lstTrends.Count > 0)
                DirtyFlag = true;
        }

        /// <summary>
        /// Sets start/end tag slot piStartEndNo (0..11) of the historical trend piShapeID.
        /// </summary>
        public void SetHisTrendStartEndIndirectAddTagID(int piTagID, int piShapeID, int piStartEndNo)
        {
            HistoricalTrend trend = GetHistoricalTrend(piShapeID);
            if (trend != null)
                trend.StarEndTagid[piStartEndNo] = piTagID;
        }

        /// <summary>
        /// Indirect address bytes of start/end slot piStartEndNo of the historical trend
        /// piShapeID; six zero bytes when the screen has no such trend.
        /// </summary>
        public byte[] GetHisTrendStartEndIndirectAddBytes(int piStartEndNo, int piShapeID)
        {
            HistoricalTrend trend = GetHistoricalTrend(piShapeID);
            return trend == null ? new byte[6] : trend.GetStartEndIndirectAddBytes(piStartEndNo);
        }

        /// <summary>
        /// Direct address bytes of start/end slot piStartEndNo of the historical trend piShapeID;
        /// six zero bytes when the screen has no such trend.
        /// </summary>
        public byte[] GetHisTrendStartEndDirectAddBytes(int piStartEndNo, int piShapeID)
        {
            HistoricalTrend trend = GetHistoricalTrend(piShapeID);
            return trend == null ? new byte[6] : trend.GetStartEndDirectAddBytes(piStartEndNo);
        }

        /// <summary>
        /// True when a historical trend of the screen shows the logged tag.
        /// </summary>
        public bool IsTagPresentInHistoricalTrend(int pTagId)
        {
            foreach (HistoricalTrend trend in GetHistoricalTrends())
            {
                if (trend.IsLoggedTagPresent(pTagId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Logged tag ids of the historical trend piShapeID (one per pen slot); four zeros when the
        /// screen has no such trend.
        /// </summary>
        public int[] GetHisLoggedIDList(int piShapeID)
        {
            HistoricalTrend trend = GetHistoricalTrend(piShapeID);
            if (trend == null || trend.Tagid == null)
                return new int[4];
            return (int[])trend.Tagid.Clone();
        }

        /// <summary>
        /// Sets the logger access group and the index in that group of each pen of the historical
        /// trend piShapeID. Entries past the trend's pen count are ignored.
        /// </summary>
        public void SetHisTrendShapeGrpNo(int piShapeID, byte[] btarrGrpNos, byte[] btarrTagIndex)
        {
            HistoricalTrend trend = GetHistoricalTrend(piShapeID);
            if (trend == null)
                return;
            if (btarrGrpNos != null)
            {
                for (int i = 0; i < btarrGrpNos.Length && i < trend._historicalTrendGroupNumber.Length; i++)
                    trend._historicalTrendGroupNumber[i] = btarrGrpNos[i];
            }
            if (btarrTagIndex != null)
            {
                for (int i = 0; i < btarrTagIndex.Length && i < trend._historicalTrendTagIndex.Length; i++)
                    trend._historicalTrendTagIndex[i] = btarrTagIndex[i];
            }
            DirtyFlag = true;
        }

        /// <summary>
        /// Adds the ObjectIDs of the screen's historical trends to parrShapeIDList and returns the
        /// same list.
        /// </summary>
        public ArrayList GetHisTrendShapeIDList(ArrayList parrShapeIDList)
        {
            if (parrShapeIDList == null)
                parrShapeIDList = new ArrayList();
            foreach (HistoricalTrend trend in GetHistoricalTrends())
                parrShapeIDList.Add(trend.ObjectID);
            return parrShapeIDList;
        }

        #endregion
    }
}
