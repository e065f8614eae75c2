/*
 * Finds shapes on this screen by their ObjectID and reads or writes the tag and indirect-address
 * data of XY trends, trends, speedometers, single bar graphs and advanced single bar graphs. Every
 * method scans _screenShapes in order and opens each GROUP entry to check its direct members, so a
 * shape is found whether it is at the top level or one level inside a group. The ID-list methods
 * append the ObjectID of each shape of one kind to a list the caller supplies, and those are the
 * values the lookup methods compare piShapeID against. Getters return a default (zero, 15 or a new
 * six-byte array) when nothing matches, and setters then change nothing. The matched shape is cast
 * to the type the method expects, so the ID must belong to a shape of that type.
 */
using System;
using System.Collections;

namespace ClassList{
    public partial class Screen{
        /// <summary>
        /// Each entry is cast to Shape, and an entry whose _shapeID is GROUP is also cast to Group;
        /// the field must be set before any method here runs, since every scan begins by reading
        /// its Count.
        /// </summary>
        protected ArrayList _screenShapes;//a list of shapes in the screen		
        /// <summary>
        /// Writes piTagID into slot piBarNo of Tagid_Y on the matching XY trend. A match inside a
        /// group does not stop the scan, so every grouped shape with that ID is written, while a
        /// top-level match ends the scan. For example, with ID 5 inside a group at index 0 and
        /// again at top level at index 3, both get the tag; piBarNo outside the array's range
        /// throws.
        /// </summary>
        public void SetxyPlotShapeIndirectAddTagIDY(int piTagID,int piShapeID,int piBarNo)
        {
            for(int a=0;a<_screenShapes.Count;a++)
            {
				// Only the direct members of a group are checked, so a group nested inside a group
				// is never opened; its own ObjectID is compared like any other member's.
				if(((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
				{
					for(int b=0;b<((Group)_screenShapes[a]).ShapesInGroup.Count;b++)
					{
						if(((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((XYTrend)((Group)_screenShapes[a]).ShapesInGroup[b]).Tagid_Y[piBarNo] = piTagID;
                    }
				}
                else
                {
                    // Convert.ToUInt32 throws OverflowException for a negative piShapeID. It runs
                    // for each top-level non-group shape the scan reaches, so a negative ID fails
                    // at the first such shape, even when a grouped match was already written.
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)(_screenShapes[a])).Tagid_Y[piBarNo] = piTagID;
                        // This ends the whole outer scan, so no group that comes later in the list
                        // is searched.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns NoofTags of the matching XY trend, or 0 when no shape matches. A grouped match
        /// does not stop the scan, so a later grouped match or a top-level match overwrites bTemp,
        /// and the last one wins. For example, ID 7 in a group at index 0 with 4 tags and at top
        /// level at index 2 with 2 tags gives 2.
        /// </summary>
        public byte GetNoOfTagsofXYPlot(int piShapeID)
        {
            // A caller cannot tell this default from a matched plot that reports zero tags.
            byte bTemp = 0;
            for (int a = 0; a < _screenShapes.Count; a++)
            {
				if(((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
				{
					for(int b = 0;b < ((Group)_screenShapes[a]).ShapesInGroup.Count;b++)
					{
						if(((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            bTemp  = ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b])).NoofTags;
                    }
				}
                else
                {
                    // Unlike the setters, this top-level compare uses piShapeID with no
                    // conversion, so a negative ID does not throw here.
                    if (((Shape)_screenShapes[a]).ObjectID == piShapeID)
                    {
                        bTemp = ((XYTrend)(_screenShapes[a])).NoofTags;
                        break;
                    }
                }
            }
            return bTemp;
        }
       

        /// <summary>
        /// Stores piTagID in the single ArrayIndexTagID field of the matching XY trend. The search
        /// follows the same rules as the Y-tag setter: every grouped match is written, the first
        /// top-level match ends the scan, and a negative ID throws in the top-level compare.
        /// </summary>
        public void SetxyPlotShapeIndirectAddArrayIndexTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b])).ArrayIndexTagID = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)_screenShapes[a]).ArrayIndexTagID = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns NoofPlotPoint_NEwStyle of the matching XY trend as an int, or 0 when nothing
        /// matches. As with the tag count, grouped matches keep the scan going, so the last match
        /// found is the one returned.
        /// </summary>
        public int GetNoOfNewPointsofXYPlot(int piShapeID)
        {
            int iTemp = 0;
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            iTemp = ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b])).NoofPlotPoint_NEwStyle;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == piShapeID)
                    {
                        iTemp = ((XYTrend)(_screenShapes[a])).NoofPlotPoint_NEwStyle;
                        break;
                    }
                }
            }
            return iTemp;
        }

        /// <summary>
        /// Returns the point count of reference line k from NoofPointinRefLinetemp on the matching
        /// XY trend. The two branches differ when k is out of range. A top-level match then yields
        /// 15, while a grouped match leaves btemp as it was, which is 0 unless an earlier match set
        /// it. For example, with NoofRefLine 2 and k 2, a top-level plot gives 15 and a grouped one
        /// gives 0.
        /// </summary>
        public byte GetNoOfRpointsofRefLine(int piShapeID,int k)
        {
            // This default stays as the result when no shape has the ID, and also after a grouped
            // match whose k is out of range.
            byte btemp = 0;
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                        {
                            // A grouped match does not break, so a later grouped or top-level
                            // shape with the same ID can replace the value read here.
                            int t = ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b])).NoofRefLine;
                            // Both the grouped branch and the top-level branch at the else test
                            // k < t, so the two paths accept the same range of k.
                            // NoofPointinRefLinetemp must be long enough for that bound.
                            if (k < t)
                                btemp = ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b])).NoofPointinRefLinetemp[k];
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == piShapeID)
                    {
                        int t = ((XYTrend)(_screenShapes[a])).NoofRefLine;
                        // A negative k passes this test, and the array read below then throws
                        // IndexOutOfRangeException.
                        if (k < t)
                        {
                            btemp = ((XYTrend)(_screenShapes[a])).NoofPointinRefLinetemp[k];
                        }
                        else
                        {
                            // The fixed value returned when k is not below NoofRefLine for a
                            // top-level plot.
                            btemp = 15;
                        }
                        // Any top-level match ends the scan, whether k was in range or not.
                        break;
                    }
                }
            }
            return (btemp);
        }

        /// <summary>
        /// Returns the bytes that GetIndirectAddBytesRefLineX gives for tag piTagNo of reference
        /// line RefLinenumber on the matching XY trend. A grouped match returns at once. A
        /// top-level match only stores the result and keeps scanning, so a later top-level match
        /// replaces it and a later grouped match returns its own bytes.
        /// </summary>
        public byte[] GetxyPlotShapeIndirectAddBytesofReflineX(int piTagNo, int piShapeID, int RefLinenumber)
        {
            // A new six-byte array, with every byte zero, is returned when no shape has the ID; a
            // match returns whatever array the shape builds, whose length this code does not fix.
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesRefLineX(piTagNo, RefLinenumber);
                            // Returning here skips the rest of the list, including any top-level
                            // shape with the same ID.
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        // With no break here, the loop goes on and the last top-level match found
                        // is the one returned.
                        bytTemp = ((XYTrend)(_screenShapes[i])).GetIndirectAddBytesRefLineX(piTagNo, RefLinenumber);
                    }
                }
            }
            return bytTemp;
        }

        /// <summary>
        /// Writes piTagID into _TempReflineTagid_X of the matching XY trend, indexed first by
        /// piBarNo and then by RefLinenumber. Every grouped match is written, the first top-level
        /// match ends the scan, and both indexes must be in range for the stored table.
        /// </summary>
        public void SetxyPlotShapeIndirectAddTagIDRefLineX(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b]))._TempReflineTagid_X[piBarNo][RefLinenumber] = piTagID;
                    }
                }
                else
                {
                    // Throws OverflowException for a negative piShapeID, as in the other setters.
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)(_screenShapes[a]))._TempReflineTagid_X[piBarNo][RefLinenumber] = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The Y-axis twin of the X reference-line getter: it calls GetIndirectAddBytesRefLineY and
        /// has the same rules. A grouped match returns at once, the last top-level match wins, and
        /// a new six-byte zeroed array comes back when nothing matches.
        /// </summary>
        public byte[] GetxyPlotShapeIndirectAddBytesofReflineY(int piTagNo, int piShapeID, int RefLinenumber)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesRefLineY(piTagNo, RefLinenumber);
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((XYTrend)(_screenShapes[i])).GetIndirectAddBytesRefLineY(piTagNo, RefLinenumber);
                    }
                }
            }
            return bytTemp;
        }

        /// <summary>
        /// Writes piTagID into _TempReflineTagid_Y[piBarNo][RefLinenumber] of the matching XY
        /// trend, searching as the X reference-line setter does: all grouped matches are written
        /// and the first top-level match stops the scan.
        /// </summary>
        public void SetxyPlotShapeIndirectAddTagIDRefLineY(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b]))._TempReflineTagid_Y[piBarNo][RefLinenumber] = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)(_screenShapes[a]))._TempReflineTagid_Y[piBarNo][RefLinenumber] = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the control-feature bytes of reference line RefLinenumber from
        /// GetIndirectAddBytesRefLineControlfeature, for tag piTagNo on the matching XY trend. The
        /// search has the same rules as the X and Y reference-line getters, including the six-byte
        /// default.
        /// </summary>
        public byte[] GetxyPlotShapeIndirectAddBytesofReflinecontrolfeature(int piTagNo, int piShapeID, int RefLinenumber)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((XYTrend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytesRefLineControlfeature(piTagNo, RefLinenumber);
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((XYTrend)(_screenShapes[i])).GetIndirectAddBytesRefLineControlfeature(piTagNo, RefLinenumber);
                    }
                }
            }
            return bytTemp;
        }

        /// <summary>
        /// Sets the control-feature tag of a reference line, at the same indexes on the grouped
        /// and ungrouped paths.
        /// </summary>
        public void SetxyPlotShapeIndirectAddTagIDRefLinecontrolfeature(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            // Every grouped shape with this ID is written, since the inner loop has no break; the
            // first top-level match ends the scan, and a negative ID throws in the top-level
            // Convert.ToUInt32.
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((XYTrend)(((Group)_screenShapes[a]).ShapesInGroup[b]))._reference_line_control_feature_tagID[piBarNo][RefLinenumber] = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((XYTrend)(_screenShapes[a]))._reference_line_control_feature_tagID[piBarNo][RefLinenumber] = piTagID;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns GetLowLimitIndirectAddBytes of the matching shape cast to Trend. The list of
        /// trend IDs also holds HISTORICALTRENDS shapes, so such an ID works here only when its
        /// object is a Trend; otherwise the cast throws InvalidCastException. A grouped match
        /// returns at once, the last top-level match wins, and the default is a new six-byte array.
        /// </summary>
        public byte[] GetTrendShapeLowLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((Trend)(_screenShapes[i])).GetLowLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Returns GetIndirectAddressBytes(pMeterNo) of the matching shape cast to SpeedoMeter;
        /// pMeterNo goes straight to the shape, and this code does not check it. The search rules
        /// and the six-byte default match the other byte getters.
        /// </summary>
        public byte[] GetSpeedometerIndirectAddBytes(int pMeterNo,int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((SpeedoMeter)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddressBytes(pMeterNo);
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((SpeedoMeter)(_screenShapes[i])).GetIndirectAddressBytes(pMeterNo);
                    }

                }
            }
            return bytTemp;
        }
        /// <summary>
        /// The high-limit twin of the trend low-limit getter: it calls GetHighLimitIndirectAddBytes
        /// on the matching Trend, with the same search order and default.
        /// </summary>
        public byte[] GetTrendShapeHighLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((Trend)(_screenShapes[i])).GetHighLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Returns GetIndirectAddBytes(piTagNo) of the matching Trend. A grouped match returns at
        /// once, the last top-level match is kept, and a new six-byte array comes back when nothing
        /// matches.
        /// </summary>
        public byte[] GetTrendShapeIndirectAddBytes(int piTagNo, int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((Trend)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetIndirectAddBytes(piTagNo);
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((Trend)(_screenShapes[i])).GetIndirectAddBytes(piTagNo);
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Returns GetLowLimitIndirectAddBytes of the matching shape cast to SingleBargraph. A
        /// shape of any other type with this ID throws InvalidCastException, and a missing ID gives
        /// a new six-byte array.
        /// </summary>
        public byte[] GetSBShapeLowLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((SingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((SingleBargraph)(_screenShapes[i])).GetLowLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Appends the ObjectID of every SPEEDOMETER shape, top-level or one level inside a group,
        /// to parrShapeIDList and returns that same list. The list is not cleared first, so IDs
        /// already in it stay and can repeat. Group members are added in place of their group, in
        /// list order, and a null list throws only once a speedometer is found.
        /// </summary>
        public ArrayList GetspeedometerShapeIDList (ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.SPEEDOMETER)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.SPEEDOMETER)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Returns GetHighLimitIndirectAddBytes of the matching SingleBargraph. A grouped match
        /// returns at once, the last top-level match wins, and the default is a new six-byte array.
        /// </summary>
        public byte[] GetSBShapeHighLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((SingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((SingleBargraph)(_screenShapes[i])).GetHighLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Sets LowLimitTagid of the matching SingleBargraph to piTagID. Every grouped match is
        /// written, the first top-level match stops the scan, and a negative ID throws
        /// OverflowException in the top-level compare.
        /// </summary>
        public void SetSBShapeLowLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((SingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).LowLimitTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((SingleBargraph)(_screenShapes[a])).LowLimitTagid = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets HighLimitTagid of the matching SingleBargraph, with the same search rules as the
        /// low-limit setter.
        /// </summary>
        public void SetSBShapeHighLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((SingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).HighLimitTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((SingleBargraph)(_screenShapes[a])).HighLimitTagid = piTagID;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns GetLowLimitIndirectAddBytesLimit of the matching SingleBargraph. This is a
        /// separate method from GetLowLimitIndirectAddBytes, and it pairs with the range-tag
        /// setters below rather than the limit-tag ones. The search rules and the six-byte default
        /// are as in the other getters.
        /// </summary>
        public byte[] GetSBShapeLowLimitIndirectAddBytesLimit(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((SingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytesLimit();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((SingleBargraph)(_screenShapes[i])).GetLowLimitIndirectAddBytesLimit();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Returns GetHighLimitIndirectAddBytesLimit of the matching SingleBargraph, searching as
        /// the low-limit Limit getter does.
        /// </summary>
        public byte[] GetSBShapeHighLimitIndirectAddBytesLimit(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((SingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytesLimit();

                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((SingleBargraph)(_screenShapes[i])).GetHighLimitIndirectAddBytesLimit();
                    }
                }
            }
            return bytTemp;
        }

        /// <summary>
        /// Writes piTagID into SingleBarGraphLowRangeTagID, not LowLimitTagid, on the matching
        /// SingleBargraph. Grouped matches are all written, and the first top-level match ends the
        /// scan.
        /// </summary>
        public void SetSBShapeLowLimitIndirectAddTagIDLimit(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((SingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).SingleBarGraphLowRangeTagID = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((SingleBargraph)(_screenShapes[a])).SingleBarGraphLowRangeTagID = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes piTagID into SingleBarGraphHighRangeTagID of the matching SingleBargraph, with
        /// the same search rules as the low-range setter.
        /// </summary>
        public void SetSBShapeHighLimitIndirectAddTagIDLimit(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((SingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).SingleBarGraphHighRangeTagID = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((SingleBargraph)(_screenShapes[a])).SingleBarGraphHighRangeTagID = piTagID;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Appends the ObjectID of each MULTIPLEBARGRAPH shape, top-level or directly inside a
        /// group, to the caller's list and returns it. Existing entries are kept, so calling twice
        /// with the same list adds each ID twice.
        /// </summary>
        public ArrayList GetMultipleBargraphShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Collects both TREND and HISTORICALTRENDS shapes into one list, top-level and grouped,
        /// appended to the caller's list in scan order. For example, a top-level TREND with ID 3
        /// followed by a group holding a HISTORICALTRENDS with ID 9 adds 3 and then 9.
        /// </summary>
        public ArrayList GetTrendShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.TREND
                            || ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.HISTORICALTRENDS)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.TREND
                        || ((Shape)_screenShapes[i])._shapeID == DrawingObjects.HISTORICALTRENDS)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Appends the ObjectID of every XYTREND shape, top-level or one level inside a group, to
        /// parrShapeIDList and returns that same list, without clearing it first.
        /// </summary>
        public ArrayList GetxyPlotShapeIDList(ArrayList parrShapeIDList)
		{
			for(int i = 0;i < _screenShapes.Count;i++)
			{
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
				{
					for(int j=0;j<((Group)_screenShapes[i]).ShapesInGroup.Count;j++)
					{
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.XYTREND)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
				}
				else
				{
					if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.XYTREND) 
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
			}
			return parrShapeIDList ;
		}

        /// <summary>
        /// Appends the ObjectID of every SINGLEBARGRAPH shape to the caller's list, with group
        /// members added where their group stands in _screenShapes.
        /// </summary>
        public ArrayList GetSBShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Appends the ObjectID of every ADVBARGRAPH shape, top-level or grouped, to
        /// parrShapeIDList and returns it. These IDs are the ones the AdvancedSingleBargraph
        /// getters and setters below cast for.
        /// </summary>
        public ArrayList GetASBShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID == DrawingObjects.ADVBARGRAPH)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.ADVBARGRAPH)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Returns GetLowLimitIndirectAddBytes of the matching shape cast to
        /// AdvancedSingleBargraph. A grouped match returns at once, a later top-level match
        /// replaces an earlier one, and a new six-byte array is the result when no shape matches.
        /// </summary>
        public byte[] GetASBShapeLowLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((AdvancedSingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetLowLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((AdvancedSingleBargraph)(_screenShapes[i])).GetLowLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }
        /// <summary>
        /// Returns GetHighLimitIndirectAddBytes of the matching AdvancedSingleBargraph, with the
        /// same search order and default as the low-limit getter.
        /// </summary>
        public byte[] GetASBShapeHighLimitIndirectAddBytes(int piShapeID)
        {
            byte[] bytTemp = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            bytTemp = ((AdvancedSingleBargraph)(((Group)_screenShapes[i]).ShapesInGroup[j])).GetHighLimitIndirectAddBytes();
                            return bytTemp;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                    {
                        bytTemp = ((AdvancedSingleBargraph)(_screenShapes[i])).GetHighLimitIndirectAddBytes();
                    }
                }
            }
            return bytTemp;
        }

        /// <summary>
        /// Sets LowLimitTagid of the matching AdvancedSingleBargraph. Every grouped match is
        /// written, and the first top-level match ends the scan. A negative piShapeID throws
        /// OverflowException once a top-level non-group shape is compared.
        /// </summary>
        public void SetASBShapeLowLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((AdvancedSingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).LowLimitTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((AdvancedSingleBargraph)(_screenShapes[a])).LowLimitTagid = piTagID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets HighLimitTagid of the matching AdvancedSingleBargraph, searching as the low-limit
        /// setter does: all grouped matches are written and the first top-level match ends the
        /// scan.
        /// </summary>
        public void SetASBShapeHighLimitIndirectAddTagID(int piTagID, int piShapeID)
        {
            for (int a = 0; a < _screenShapes.Count; a++)
            {
                if (((Shape)_screenShapes[a])._shapeID == DrawingObjects.GROUP)
                {
                    for (int b = 0; b < ((Group)_screenShapes[a]).ShapesInGroup.Count; b++)
                    {
                        if (((Shape)((Group)_screenShapes[a]).ShapesInGroup[b]).ObjectID == piShapeID)
                            ((AdvancedSingleBargraph)(((Group)_screenShapes[a]).ShapesInGroup[b])).HighLimitTagid = piTagID;
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[a]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((AdvancedSingleBargraph)(_screenShapes[a])).HighLimitTagid = piTagID;
                        break;
                    }
                }
            }
        }

    }
}
