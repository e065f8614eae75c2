/*
 * Extends Screen with helpers that build fixed screen content and that read or set per-line
 * address tag data. One helper adds a register text display whose texts and limits are chosen by
 * pair count and background color. Another reads rows from an XML file picked by orientation and
 * product, turns each row into a rectangle, text, bit button, register text display or data entry
 * shape, and then appends a write task to the before-save task list. Three checks add up task
 * sizes from the WS, BS and AH task ID lists through TaskManager and flag totals above 32767, and
 * a fourth compares a key count against 65535. The remaining methods walk _screenShapes and one
 * level of Group members to collect line object IDs, or to set and get the start/end X/Y direct
 * and indirect address tags of the line whose ObjectID matches.
 */
using System;
using System.Collections;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Adds a register text display to _screenShapes, sets its appearance and bounds, fills its
        /// text table and per-pair limits, sizes it and draws it into a memory graphics context
        /// that spans the screen. The text set depends on bToatalRange and, for a count of 3, on
        /// bBackClr. The combinations filled here are 10, 4, and 3 with either the ForestGreen or
        /// the Red color index.
        /// </summary>
        public void SetPropertiesOfRegTextDisplayData(byte bBorder, byte bBackClr, byte bFont, int iBtmRghtX, int iBtmRghtY, int iTopLftX, int iTopLftY, byte bToatalRange, int iZlevel)
        {
            // Limit tables are indexed by pair position: values serves the ten-text set,
            // values_temp the four-text set and values_temp2 both three-text sets. Each table's
            // length equals the text count it serves, so the later loop, bounded by Text.Length,
            // stays inside the table it reads.
            uint[] values = new uint[10] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0x3F };
            //Added for changing the values in the combobox For 050 UFC.
            uint[] values_temp = new uint[4] { 0x11, 0x22, 0x33, 0x3F };
            uint[] values_temp2 = new uint[3] { 0x11, 0x22, 0x3F };
            Shape.EV3Shape shape;
            // The memory context uses the screen bounds from Prizm3ScreenStructure and is only the
            // target of the Draw call at the end of the method.
            System.Drawing.Graphics dc = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                           Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX,
                           Prizm3ScreenStructure._BottomRightY);
            RegisterTextDisplayData objRegisterTextDisplayData = new RegisterTextDisplayData();
            // The new shape is placed at the end of _screenShapes, which is why the next line can
            // reach it with Count - 1.
            _screenShapes.Add(objRegisterTextDisplayData);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            objRegisterTextDisplayData.ShapeBorder = bBorder;
            objRegisterTextDisplayData.SetTextDisplayDataProperties();
            objRegisterTextDisplayData.ShapeBgColor = bBackClr;
            objRegisterTextDisplayData._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
            objRegisterTextDisplayData.ShapeFont = bFont;
            // Bottom-right is set before top-left, the same order used for every shape built in
            // this file.
            objRegisterTextDisplayData.SetBottomRight(iBtmRghtX, iBtmRghtY);
            objRegisterTextDisplayData.SetTopLeft(iTopLftX, iTopLftY);
            objRegisterTextDisplayData.TotalNoOfPairsOfRangeAndTexts = bToatalRange;
            // Text is a jagged array with one byte array per pair. Its length, bToatalRange, sets
            // the sizes of LenOfText, ValueOfBytesForEachPair, LowLimit and HighLimit below.
            objRegisterTextDisplayData.Text = new byte[bToatalRange][];
            // ASCII encoding gives one byte per character, so each LenOfText entry equals the
            // character count of its string: 6 for "115200" and 1 for "?".
            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();

            //Added for UFC
            if (bToatalRange == 10)
            {
                // Ten-pair set: nine numeric texts followed by "?" in the last slot, matched index
                // by index with the ten entries of values.
                objRegisterTextDisplayData.Text[0] = asen.GetBytes("1200");
                objRegisterTextDisplayData.Text[1] = asen.GetBytes("2400");
                objRegisterTextDisplayData.Text[2] = asen.GetBytes("4800");
                objRegisterTextDisplayData.Text[3] = asen.GetBytes("9600");
                objRegisterTextDisplayData.Text[4] = asen.GetBytes("19200");
                objRegisterTextDisplayData.Text[5] = asen.GetBytes("38400");
                objRegisterTextDisplayData.Text[6] = asen.GetBytes("57600");
                objRegisterTextDisplayData.Text[7] = asen.GetBytes("115200");
                objRegisterTextDisplayData.Text[8] = asen.GetBytes("187500");
                objRegisterTextDisplayData.Text[9] = asen.GetBytes("?");
                // LenOfText is created inside each branch from Text.Length and each entry is cast
                // to byte. Every string here is far shorter than 256 characters, so the cast keeps
                // the full length.
                objRegisterTextDisplayData.LenOfText = new byte[objRegisterTextDisplayData.Text.Length];
                objRegisterTextDisplayData.LenOfText[0] = (byte)objRegisterTextDisplayData.Text[0].Length;
                objRegisterTextDisplayData.LenOfText[1] = (byte)objRegisterTextDisplayData.Text[1].Length;
                objRegisterTextDisplayData.LenOfText[2] = (byte)objRegisterTextDisplayData.Text[2].Length;
                objRegisterTextDisplayData.LenOfText[3] = (byte)objRegisterTextDisplayData.Text[3].Length;
                objRegisterTextDisplayData.LenOfText[4] = (byte)objRegisterTextDisplayData.Text[4].Length;
                objRegisterTextDisplayData.LenOfText[5] = (byte)objRegisterTextDisplayData.Text[5].Length;
                objRegisterTextDisplayData.LenOfText[6] = (byte)objRegisterTextDisplayData.Text[6].Length;
                objRegisterTextDisplayData.LenOfText[7] = (byte)objRegisterTextDisplayData.Text[7].Length;
                objRegisterTextDisplayData.LenOfText[8] = (byte)objRegisterTextDisplayData.Text[8].Length;
                objRegisterTextDisplayData.LenOfText[9] = (byte)objRegisterTextDisplayData.Text[9].Length;
            }
            else if (bToatalRange == 4)
            {
                // Four-pair set, matched with values_temp. The last slot again holds "?".
                objRegisterTextDisplayData.Text[0] = asen.GetBytes("None");
                objRegisterTextDisplayData.Text[1] = asen.GetBytes("Even");
                objRegisterTextDisplayData.Text[2] = asen.GetBytes("Odd");
                objRegisterTextDisplayData.Text[3] = asen.GetBytes("?");
                objRegisterTextDisplayData.LenOfText = new byte[objRegisterTextDisplayData.Text.Length];
                objRegisterTextDisplayData.LenOfText[0] = (byte)objRegisterTextDisplayData.Text[0].Length;
                objRegisterTextDisplayData.LenOfText[1] = (byte)objRegisterTextDisplayData.Text[1].Length;
                objRegisterTextDisplayData.LenOfText[2] = (byte)objRegisterTextDisplayData.Text[2].Length;
                objRegisterTextDisplayData.LenOfText[3] = (byte)objRegisterTextDisplayData.Text[3].Length;
            }
            else if (bToatalRange == 3 && ((ControlConstants.ColorIndex)bBackClr) == ControlConstants.ColorIndex.ForestGreen) //Data bits in
            {
                // Three-pair set chosen by a count of 3 together with the ForestGreen background
                // index. The background color alone separates this set from the next one, so
                // changing the color passed in changes which texts appear.
                objRegisterTextDisplayData.Text[0] = asen.GetBytes("Data Bit 7");
                objRegisterTextDisplayData.Text[1] = asen.GetBytes("Data Bit 8");
                objRegisterTextDisplayData.Text[2] = asen.GetBytes("?");
                objRegisterTextDisplayData.LenOfText = new byte[objRegisterTextDisplayData.Text.Length];
                objRegisterTextDisplayData.LenOfText[0] = (byte)objRegisterTextDisplayData.Text[0].Length;
                objRegisterTextDisplayData.LenOfText[1] = (byte)objRegisterTextDisplayData.Text[1].Length;
                objRegisterTextDisplayData.LenOfText[2] = (byte)objRegisterTextDisplayData.Text[2].Length;
            }
            else if (bToatalRange == 3 && ((ControlConstants.ColorIndex)bBackClr) == ControlConstants.ColorIndex.Red) //Stop bits
            {
                // Same count as the set above but selected by the Red background index. Both
                // three-pair sets take their limits from values_temp2.
                objRegisterTextDisplayData.Text[0] = asen.GetBytes("Stop Bit 1");
                objRegisterTextDisplayData.Text[1] = asen.GetBytes("Stop Bit 2");
                objRegisterTextDisplayData.Text[2] = asen.GetBytes("?");
                objRegisterTextDisplayData.LenOfText = new byte[objRegisterTextDisplayData.Text.Length];
                objRegisterTextDisplayData.LenOfText[0] = (byte)objRegisterTextDisplayData.Text[0].Length;
                objRegisterTextDisplayData.LenOfText[1] = (byte)objRegisterTextDisplayData.Text[1].Length;
                objRegisterTextDisplayData.LenOfText[2] = (byte)objRegisterTextDisplayData.Text[2].Length;
            }
            //added for changing the values in the combobox For 050 UFC.
            objRegisterTextDisplayData.ValueOfBytesForEachPair = new byte[objRegisterTextDisplayData.Text.Length];
            objRegisterTextDisplayData.LowLimit = new uint[objRegisterTextDisplayData.Text.Length];
            objRegisterTextDisplayData.HighLimit = new uint[objRegisterTextDisplayData.Text.Length];
            // One pass per pair fills the byte count and both limits. LenOfText must already have
            // been created by one of the branches above, because the byte count reads it.
            for (int iIndx = 0; iIndx < objRegisterTextDisplayData.ValueOfBytesForEachPair.Length; iIndx++)
            {
                // Each pair's byte count is 8 plus its text length: "19200" is 5 bytes, giving 13,
                // and "?" gives 9. Convert.ToByte throws OverflowException if the sum goes past
                // 255.
                objRegisterTextDisplayData.ValueOfBytesForEachPair[iIndx] = System.Convert.ToByte(8 + objRegisterTextDisplayData.LenOfText[iIndx]);


                //Added for changing the values in the combobox For 050 UFC.
                if (bToatalRange == 10)
                {
                    // Low and high limits take the same table entry, so each text is tied to one
                    // value. With 10 pairs, index 3 gets values[3] for both.
                    objRegisterTextDisplayData.LowLimit[iIndx] = values[iIndx];
                    objRegisterTextDisplayData.HighLimit[iIndx] = values[iIndx];
                }
                else if (bToatalRange == 4)
                {

                    // values_temp has four entries, one per text in the four-pair set.
                    objRegisterTextDisplayData.LowLimit[iIndx] = values_temp[iIndx];
                    objRegisterTextDisplayData.HighLimit[iIndx] = values_temp[iIndx];
                }
                else if (bToatalRange == 3 && ((ControlConstants.ColorIndex)bBackClr) == ControlConstants.ColorIndex.ForestGreen)
                {
                    // values_temp2 has three entries and serves both three-pair branches.
                    objRegisterTextDisplayData.LowLimit[iIndx] = values_temp2[iIndx];
                    objRegisterTextDisplayData.HighLimit[iIndx] = values_temp2[iIndx];
                }
                else if (bToatalRange == 3 && ((ControlConstants.ColorIndex)bBackClr) == ControlConstants.ColorIndex.Red)
                {
                    objRegisterTextDisplayData.LowLimit[iIndx] = values_temp2[iIndx];
                    objRegisterTextDisplayData.HighLimit[iIndx] = values_temp2[iIndx];
                }
            }
            // SetTotalSize runs only after the texts, lengths, byte counts and limits are all in
            // place.
            objRegisterTextDisplayData.SetTotalSize();
            objRegisterTextDisplayData._shapeZLevel = iZlevel;
            // Draws into the memory context created at the start of the method.
            objRegisterTextDisplayData.Draw(dc);
        }

        /// <summary>
        /// calculate total bytes in FHWT screen for Write Screen Task compilation.
        /// </summary>
        /// <returns></returns>
        private bool CompilationErrorForWSScreenTaskByes()
        {
            // Adds TaskManager.GetTotalSize over every ID in _screenWSTaskIDList. The IDs are
            // stored as objects in the ArrayList and are converted with Convert.ToInt32 before the
            // lookup.
            int _totalWSScreenTaskBytes = 0;
            int iSingleTaskBytes = 0;
            for (int _iWsTaskCnt = 0; _iWsTaskCnt < _screenWSTaskIDList.Count; _iWsTaskCnt++)
            {
                iSingleTaskBytes = TaskManager.GetTotalSize(Convert.ToInt32(_screenWSTaskIDList[_iWsTaskCnt]));
                _totalWSScreenTaskBytes += iSingleTaskBytes;
            }

            // With task sizes 20000, 10000 and 3000 the total is 33000, which is above 32767, so
            // the method returns true. An empty list totals 0 and returns false, and a total of
            // exactly 32767 also returns false.
            if (_totalWSScreenTaskBytes > 32767)
                return true;
            else
                return false;
        }

        /// <summary>
        /// calculate total bytes in FHWT screen for Before Save Screen Task compilation.
        /// </summary>
        /// <returns></returns>
        private bool CompilationErrorForBSScreenTaskByes()
        {
            // Same summation as the WS check, run over _screenBSTaskIDList.
            int _totalBSScreenTaskBytes = 0;
            int iSingleTaskBytes = 0;
            for (int _iBsTaskCnt = 0; _iBsTaskCnt < _screenBSTaskIDList.Count; _iBsTaskCnt++)
            {
                iSingleTaskBytes = TaskManager.GetTotalSize(Convert.ToInt32(_screenBSTaskIDList[_iBsTaskCnt]));
                _totalBSScreenTaskBytes += iSingleTaskBytes;
            }

            // Uses the same 32767 limit as the WS check.
            if (_totalBSScreenTaskBytes > 32767)
                return true;
            else
                return false;
        }

        /// <summary>
        /// calculate total bytes in FHWT screen for After Hide Screen Task compilation.
        /// </summary>
        /// <returns></returns>
        private bool CompilationErrorForAHScreenTaskByes()
        {
            // Same summation again, run over _screenAHTaskIDList.
            int _totalAHScreenTaskBytes = 0;
            int iSingleTaskBytes = 0;
            for (int _iAhTaskCnt = 0; _iAhTaskCnt < _screenAHTaskIDList.Count; _iAhTaskCnt++)
            {
                iSingleTaskBytes = TaskManager.GetTotalSize(Convert.ToInt32(_screenAHTaskIDList[_iAhTaskCnt]));
                _totalAHScreenTaskBytes += iSingleTaskBytes;
            }

            // Uses the same limit and the same strict greater-than test as the other two task-size
            // checks.
            if (_totalAHScreenTaskBytes > 32767)
                return true;
            else
                return false;
        }

        /// <summary>
        /// calculate total bytes for Screen Key Task compilation.
        /// </summary>
        /// <returns></returns>
        private bool CompilationErrorForScreenKeysTaskByes()
        {
            // No summing happens here. The method compares the iScreenKeysCount field directly, so
            // 65535 passes and 65536 is flagged.
            if (iScreenKeysCount > 65535)
                return true;
            else
                return false;
        }

        /// <summary>
        /// CheckWhileShowingScreenTaskTags
        /// </summary>
        /// <param name="objTagMnger">TagManager</param>
        /// <param name="objNodeMnger">NodeManager</param>
        /// <param name="objList">ArrayList</param>
        /// <param name="objScreenList">ArrayList</param>
        /// <param name="screenName">string</param>
        /// <param name="screenNumber">ushort</param>
        public void CheckWhileShowingScreenTaskTags(TagManager objTagMnger, NodeManager objNodeMnger, System.Collections.ArrayList objList, System.Collections.ArrayList objScreenList, string screenName, ushort screenNumber)
        {
            // The loop bound is _screenPrizm3._TotalWSTasks rather than the list's Count. That
            // count must not exceed the entries in _screenWSTaskIDList, or the ArrayList index
            // throws ArgumentOutOfRangeException. Each task ID is handed to TaskManager together
            // with the caller's tag manager, node manager, both lists and the screen name and
            // number.
            for (int iWsTaskCnt = 0; iWsTaskCnt < _screenPrizm3._TotalWSTasks; iWsTaskCnt++)
            {
                TaskManager.CheckWhileShowingScreenTaskTags(_screenWSTaskIDList[iWsTaskCnt], objTagMnger, objNodeMnger, objList, objScreenList, screenName, screenNumber);
            }
        }

        /// <summary>
        /// Returns the list of shapeid for direct bytes
        /// </summary>
        /// <param name="parrShapeIDList"></param>
        /// <returns></returns>
        public System.Collections.ArrayList GetDirectAddLineShapeIDList(System.Collections.ArrayList parrShapeIDList)
        {
            DrawingObjects drawingObject;
            // Collects the ObjectIDs of LINE shapes at top level and inside top-level groups. It
            // appends them to the caller's list and returns that same list, so calling it twice
            // with one list adds the IDs twice. Groups nested inside groups are not opened.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                drawingObject = ((Shape)_screenShapes[shapeCount])._shapeID;
                if (drawingObject == DrawingObjects.LINE)
                    parrShapeIDList.Add(((Shape)_screenShapes[shapeCount]).ObjectID);
                // A top-level shape is tested both as LINE and as GROUP. Only one test can match,
                // because _shapeID holds a single value.
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        drawingObject = ((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj])._shapeID;
                        if (drawingObject == DrawingObjects.LINE)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID);
                    }
                }
            }
            // Returns the argument itself. A null argument throws NullReferenceException as soon
            // as a line ID is added.
            return parrShapeIDList;
        }

        /// <summary>
        /// GetLineShapeIDList
        /// </summary>
        /// <param name="parrShapeIDList">ArrayList</param>
        /// <returns>ArrayList</returns>
        public System.Collections.ArrayList GetLineShapeIDList(System.Collections.ArrayList parrShapeIDList)
        {
            // Yields the same IDs in the same order as GetDirectAddLineShapeIDList, but uses
            // if/else: a group is opened one level, and any other shape is tested as a LINE.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj])._shapeID == DrawingObjects.LINE)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID);
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.LINE)
                        parrShapeIDList.Add(((Shape)_screenShapes[shapeCount]).ObjectID);
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// SetLineStartXDirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineStartXDirectAddTagID(int piTagID, int piShapeID)
        {
            // Compares piShapeID with top-level ObjectIDs after Convert.ToUInt32, which throws
            // OverflowException for a negative ID. A top-level match is cast to Line, so the ID
            // must belong to a line, and the method returns at once.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Line)_screenShapes[shapeCount]).LineStartXDirectAddressTagID = piTagID;
                    return;
                }
                else
                {
                    // When the shape at this position is a group holding the ID, the group variant
                    // makes the assignment. The loop then continues over the remaining shapes.
                    if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                    {
                        SetLineStartXGroupDirectAddTagID(piTagID, piShapeID);
                    }
                }
            }
        }

        /// <summary>
        /// SetLineStartYDirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineStartYDirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X direct setter, but it writes
            // LineStartYDirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Line)_screenShapes[shapeCount]).LineStartYDirectAddressTagID = piTagID;
                    return;
                }
                else
                {
                    if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                    {
                        SetLineStartYGroupDirectAddTagID(piTagID, piShapeID);
                    }
                }
            }
        }

        /// <summary>
        /// SetLineEndXDirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineEndXDirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X direct setter, but it writes LineEndXDirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Line)_screenShapes[shapeCount]).LineEndXDirectAddressTagID = piTagID;
                    return;
                }
                else
                {
                    if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                    {
                        SetLineEndXGroupDirectAddTagID(piTagID, piShapeID);
                    }
                }
            }
        }

        /// <summary>
        /// SetLineEndYDirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineEndYDirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X direct setter, but it writes LineEndYDirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                {
                    ((Line)_screenShapes[shapeCount]).LineEndYDirectAddressTagID = piTagID;
                    return;
                }
                else
                {
                    if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                    {
                        SetLineEndYGroupDirectAddTagID(piTagID, piShapeID);
                    }
                }
            }
        }

        /// <summary>
        /// GetLineStartXDirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineStartXDirectAddBytes(int piShapeID)
        {
            // Starts from a new six-byte zero array, which is what the caller gets back when
            // nothing matches. A group containing the ID ends the search at once through the group
            // helper. A top-level match replaces the result but the loop goes on, so a later entry
            // with the same ID would replace it again.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                {
                    addressByte = GetLineStartXDirectAddBytesGroupObject(piShapeID, shapeCount);
                    break;
                }
                // ObjectID is compared with the int ID directly, without Convert.ToUInt32, so a
                // negative ID finds no top-level match instead of throwing.
                if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    addressByte = ((Line)_screenShapes[shapeCount]).LineStartXDirectAddressTag;
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineStartYDirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineStartYDirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X getter, but it reads the start-Y tag bytes.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                {
                    addressByte = GetLineStartYDirectAddBytesGroupObject(piShapeID, shapeCount);
                    break;
                }
                if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    addressByte = ((Line)_screenShapes[shapeCount]).LineStartYDirectAddressTag;
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineEndXDirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns> byte[]</returns>
        public byte[] GetLineEndXDirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X getter, but it reads the end-X tag bytes.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                {
                    addressByte = GetLineEndXDirectAddBytesGroupObject(piShapeID, shapeCount);
                    break;
                }
                if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    addressByte = ((Line)_screenShapes[shapeCount]).LineEndXDirectAddressTag;
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineEndYDirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineEndYDirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X getter, but it reads the end-Y tag bytes.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (IsGroupShapeContainsObject(piShapeID, shapeCount))
                {
                    addressByte = GetLineEndYDirectAddBytesGroupObject(piShapeID, shapeCount);
                    break;
                }
                if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    addressByte = ((Line)_screenShapes[shapeCount]).LineEndYDirectAddressTag;
            }
            return addressByte;
        }

        /// <summary>
        /// SetLineStartXIndirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineStartXIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Unlike the direct setters, this one searches group members inline. Every member of
            // every group whose ObjectID equals piShapeID gets the tag, and the loop continues. A
            // non-group top-level match is cast to Line, assigned, and ends the method.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).LineStartXIndirectAddressTagID = piTagID;
                        }
                    }
                }
                else
                {
                    // Convert.ToUInt32 is used only on this branch. The group branch compares the
                    // uint ObjectID with the int directly.
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((Line)_screenShapes[shapeCount]).LineStartXIndirectAddressTagID = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// SetLineStartYIndirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineStartYIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X indirect setter, but it writes
            // LineStartYIndirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).LineStartYIndirectAddressTagID = piTagID;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((Line)_screenShapes[shapeCount]).LineStartYIndirectAddressTagID = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// SetLineEndXIndirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineEndXIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X indirect setter, but it writes
            // LineEndXIndirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).LineEndXIndirectAddressTagID = piTagID;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((Line)_screenShapes[shapeCount]).LineEndXIndirectAddressTagID = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// SetLineEndYIndirectAddTagID
        /// </summary>
        /// <param name="piTagID">int</param>
        /// <param name="piShapeID">int</param>
        public void SetLineEndYIndirectAddTagID(int piTagID, int piShapeID)
        {
            // Same search as the start-X indirect setter, but it writes
            // LineEndYIndirectAddressTagID.
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).LineEndYIndirectAddressTagID = piTagID;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == Convert.ToUInt32(piShapeID))
                    {
                        ((Line)_screenShapes[shapeCount]).LineEndYIndirectAddressTagID = piTagID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// GetLineStartXIndirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineStartXIndirectAddBytes(int piShapeID)
        {
            // The bytes come from the Line's own GetLineStartXIndirectAddBytes. A match inside a
            // group returns at once. A top-level match only replaces the default six zero bytes,
            // and the scan continues.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            addressByte = ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).GetLineStartXIndirectAddBytes();
                            return addressByte;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    {
                        addressByte = ((Line)_screenShapes[shapeCount]).GetLineStartXIndirectAddBytes();
                    }
                }
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineStartYIndirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineStartYIndirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X indirect getter, but it calls the Line's start-Y method.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            addressByte = ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).GetLineStartYIndirectAddBytes();
                            return addressByte;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    {
                        addressByte = ((Line)_screenShapes[shapeCount]).GetLineStartYIndirectAddBytes();
                    }
                }
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineEndXIndirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineEndXIndirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X indirect getter, but it calls the Line's end-X method.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            addressByte = ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).GetLineEndXIndirectAddBytes();
                            return addressByte;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    {
                        addressByte = ((Line)_screenShapes[shapeCount]).GetLineEndXIndirectAddBytes();
                    }
                }
            }
            return addressByte;
        }

        /// <summary>
        /// GetLineEndYIndirectAddBytes
        /// </summary>
        /// <param name="piShapeID">int</param>
        /// <returns>byte[]</returns>
        public byte[] GetLineEndYIndirectAddBytes(int piShapeID)
        {
            // Same lookup as the start-X indirect getter, but it calls the Line's end-Y method.
            byte[] addressByte = new byte[6];
            for (int shapeCount = 0; shapeCount < _screenShapes.Count; shapeCount++)
            {
                //To perform operation on shape insdie group object
                if (((Shape)_screenShapes[shapeCount])._shapeID == DrawingObjects.GROUP)
                {
                    for (int iObj = 0; iObj < ((Group)_screenShapes[shapeCount]).ShapesInGroup.Count; iObj++)
                    {
                        if (((Shape)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).ObjectID == piShapeID)
                        {
                            addressByte = ((Line)((Group)_screenShapes[shapeCount]).ShapesInGroup[iObj]).GetLineEndYIndirectAddBytes();
                            return addressByte;
                        }
                    }
                }
                else
                {
                    if (((Shape)_screenShapes[shapeCount]).ObjectID == piShapeID)
                    {
                        addressByte = ((Line)_screenShapes[shapeCount]).GetLineEndYIndirectAddBytes();
                    }
                }
            }
            return addressByte;
        }

        /// <summary>
        /// This activity is done to use this data to new FHWT screen
        /// Does not contains Multistate LED, Screenshot Button, Script Button, Allen Bradley EIP, Screen Saver Flag and Pulse Output Button
        /// this should be done manually
        /// </summary>
        /// <param name="iProductID"></param>
        public void AddObjectsOn_ScreenSaverPswScreen(int iProductID, TagManager objTagMgr)
        {
            // One memory context sized to the screen is shared by every shape drawn below.
            System.Drawing.Graphics dc = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                                                        Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY); ;
            // Any exception from reading the file, finding the table or converting a row stops the
            // remaining rows. The exception is logged, and the method still goes on to add the
            // before-save task after the catch. Shapes added before the failure stay in
            // _screenShapes.
            try
            {
                //Generate FHWT XML file
                System.Data.DataSet fhwtData = new System.Data.DataSet();
                //For vertical screen use xml which provides screensaver and password screen - vertical
                if (CommonConstants._isProductVertical)
                {
                    // ReadXml with a relative path resolves against the process working directory.
                    // The vertical flag alone decides which of the two files is read.
                    fhwtData.ReadXml("FHWTScreenSaverV.xml");
                }
                else
                {
                    fhwtData.ReadXml("FHWTScreenSaver.xml");
                }
                // The table name comes from the product ID. If the file has no table of that name,
                // the DataSet indexer returns null, Select throws, and the catch logs the failure.
                string tableName = GetTableNameFHWT(iProductID);
                System.Data.DataTable fhwtDataTable = fhwtData.Tables[tableName];
                // Select with no filter expression returns every row of the table.
                System.Data.DataRow[] fhwtProducts = fhwtDataTable.Select();
                foreach (System.Data.DataRow fhwtRow in fhwtProducts)
                {
                    // A RectangleShape is built for every row but is only added to the screen when
                    // ObjectId is 14.
                    RectangleShape objRect = new RectangleShape();
                    TextWizard lblText;
                    // Every row must carry all of these columns in numeric form, whatever kind of
                    // object it describes. A missing column or a non-numeric value throws, and
                    // through the catch it stops the loop.
                    string strText = fhwtRow["Text"].ToString();
                    int font = Convert.ToInt32(fhwtRow["Font"].ToString());
                    int type = Convert.ToInt32(fhwtRow["Type"].ToString());
                    int IndexFill = Convert.ToInt32(fhwtRow["IndexFill"].ToString());
                    int Indexline = Convert.ToInt32(fhwtRow["Indexline"].ToString());
                    int setbottomrtx = Convert.ToInt32(fhwtRow["SetBottomRtx"].ToString());
                    int setbottomrty = Convert.ToInt32(fhwtRow["SetBottomRty"].ToString());
                    int settoplftx = Convert.ToInt32(fhwtRow["SetTopLeftx"].ToString());
                    int settoplfty = Convert.ToInt32(fhwtRow["SetTopLefty"].ToString());
                    System.Drawing.Point bottomrt = new System.Drawing.Point(setbottomrtx, setbottomrty);
                    System.Drawing.Point toplt = new System.Drawing.Point(settoplftx, settoplfty);
                    // Convert.ToByte throws OverflowException above 255, and Convert.ToUInt16
                    // throws above 65535.
                    byte length = Convert.ToByte(fhwtRow["Length"].ToString());
                    ushort screennum = Convert.ToUInt16(fhwtRow["ScreenNumber"].ToString());
                    //Address Tags
                    string strTagAddress = fhwtRow["TagAddress"].ToString();
                    // The tag ID is resolved from TagAddress for every row before the ObjectId
                    // tests. Only the register text display and data entry branches read
                    // iLocalTypeTagId.
                    int iLocalTypeTagId = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, strTagAddress, 50, 2, 0)._TagTagID;
                    // HideData stays as text and is converted only in the data entry branch. There
                    // Convert.ToBoolean accepts true or false in any case; any other text throws
                    // FormatException and stops the loop.
                    string hidedata = fhwtRow["HideData"].ToString();
                    //rectangle
                    if (Convert.ToInt32(fhwtRow["ObjectId"].ToString()) == 14)
                    {
                        // The ObjectId column is parsed again for each kind test. The tests are
                        // separate ifs, but a row has a single ObjectId, so it produces at most
                        // one shape.
                        _screenShapes.Add(objRect);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
                        objRect.SetBottomRight(bottomrt.X,bottomrt.Y);
                        objRect.SetTopLeft(toplt.X,toplt.Y);
                        objRect.SetColorValues(RectangleColorValue.BlackAndGray, 0);
                        // This method never changes _objZLevel, so every shape it adds gets the
                        // same z-level.
                        objRect._shapeZLevel = _objZLevel;
                        objRect.Draw(dc);
                        // Each shape is drawn and then has getDrawData called. Every branch below
                        // ends with the same two steps.
                        objRect.getDrawData();
                    }
                    //Text
                    if (Convert.ToInt32(fhwtRow["ObjectId"].ToString()) == 19)
                    {
                        lblText = new TextWizard();
                        _screenShapes.Add(lblText);
                        // The row's text, font, type and fill and line indexes go straight into
                        // SetTextProperties.
                        lblText.SetTextProperties(strText, font, type, IndexFill, Indexline);               
                        lblText.SetBottomRight(bottomrt.X, bottomrt.Y);
                        lblText.SetTopLeft(toplt.X, toplt.Y);
                        lblText._shapeZLevel = _objZLevel;
                        lblText.Draw(dc);
                        lblText.getDrawData();
                    }

                    //Button - Bit Button
                    if (Convert.ToInt32(fhwtRow["ObjectId"].ToString()) == 24)
                    {
                        BitWizard btn;
                        btn = new BitWizard();
                        _screenShapes.Add(btn);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        btn.SetDefaultProperties();
                        btn.ShapeName = "Bit Button";
                        btn._shapeID = DrawingObjects.BITBUTTON;
                        btn.SetTaskForPWDScreen();
                        btn.SetBottomRight(bottomrt.X, bottomrt.Y);
                        btn.SetTopLeft(toplt.X, toplt.Y);
                        btn.ButtonStyle = 0;
                        btn.SetMenuScreenBitButtonValues(strText, 1254);  //1254 ReturnToMenu for backwards compatiblibilty
                        btn.SetFillColor(System.Drawing.Color.Gray);
                        btn.LblPosition = 0;
                        btn.LanguageIndex = 0;
                        btn._shapeZLevel = _objZLevel;
                        btn.Draw(dc);
                        btn.getDrawData();
                    }

                    //PSW setting objects
                    //registerTextDisplayData
                    if (Convert.ToInt32(fhwtRow["ObjectId"].ToString()) == 5)
                    {
                        // The constructor receives the message text directly, so this branch fills
                        // no text table the way SetPropertiesOfRegTextDisplayData does. The row's
                        // Text column is not used here.
                        RegisterTextDisplayData objRegisterTextDisplayData = new RegisterTextDisplayData("Username/Password entered is incorrect");
                        _screenShapes.Add(objRegisterTextDisplayData);
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                        // SetTotalSize is called right after the shape is added, before its bounds
                        // and font are set. SetPropertiesOfRegTextDisplayData instead sizes its
                        // shape last.
                        objRegisterTextDisplayData.SetTotalSize();
                        objRegisterTextDisplayData.SetBottomRight(bottomrt.X, bottomrt.Y);
                        objRegisterTextDisplayData.SetTopLeft(toplt.X, toplt.Y);
                        objRegisterTextDisplayData._shapeZLevel = _objZLevel;
                        objRegisterTextDisplayData.ShapeFont = Convert.ToByte(font);
                        // The indirect address tag gets the ID resolved from this row's
                        // TagAddress.
                        objRegisterTextDisplayData.ShapeIdirectAddressTagID = iLocalTypeTagId;                        
                        objRegisterTextDisplayData.Draw(dc);
                        objRegisterTextDisplayData.getDrawData();
                    }
                    //Data Entry - Register Data Entry is used for touch Data Entry objects instead of a normal control
                    if (Convert.ToInt32(fhwtRow["ObjectId"].ToString()) == 3)
                    {
                        RegisterDataEntry objRegisterDataEntry = new RegisterDataEntry();
                        _screenShapes.Add(objRegisterDataEntry);
                        // Adding a data entry sets the screen-wide _screenIsDataEntryObjectPresent
                        // flag. Nothing in this file clears it.
                        _screenIsDataEntryObjectPresent = true;
                        objRegisterDataEntry.ShapeBgColor = 97;
                        objRegisterDataEntry.ShapeBorder = 0;
                        objRegisterDataEntry.ShapeTextColor = System.Drawing.Color.Black;
                        objRegisterDataEntry.DataType = 6;
                        objRegisterDataEntry.Keypad = true;
                        objRegisterDataEntry.ObjectNumber = 1;
                        objRegisterDataEntry.ScreenName = "Ascii Keypad";
                        // Length and ScreenNumber come from the row. The other settings around
                        // them are fixed for every data entry built here.
                        objRegisterDataEntry.Length = length;
                        objRegisterDataEntry.ScreenNumber = screennum;
                        objRegisterDataEntry.ClearAsciiBuff = false;
                        objRegisterDataEntry.PopUpScreenNumber = 65004;
                        objRegisterDataEntry._shapeID = DrawingObjects.DATAENTRYREGISTER;
                        // The direct and indirect address tags both point at the same tag from
                        // this row.
                        objRegisterDataEntry.ShapeDirectAddressTagID = iLocalTypeTagId;
                        objRegisterDataEntry.ShapeIdirectAddressTagID = iLocalTypeTagId;
                        objRegisterDataEntry.ShapeFont = Convert.ToByte(font);
                        objRegisterDataEntry.SetBottomRight(bottomrt.X, bottomrt.Y);
                        objRegisterDataEntry.SetTopLeft(toplt.X, toplt.Y);
                        objRegisterDataEntry.Hidedataflag = Convert.ToBoolean(hidedata);
                        objRegisterDataEntry.SetTextColor(System.Drawing.Color.Black);
                        // This call must follow the PopUpScreenNumber, ScreenNumber and
                        // ObjectNumber assignments, because it reads those three properties as its
                        // arguments.
                        objRegisterDataEntry.SetTasksForFactoryScreenObject(objRegisterDataEntry.PopUpScreenNumber, objRegisterDataEntry.ScreenNumber, objRegisterDataEntry.ObjectNumber);
                        // Sizing runs after the tasks are set up and before the shape is drawn.
                        objRegisterDataEntry.SetTotalSize();
                        objRegisterDataEntry._shapeZLevel = _objZLevel;
                        objRegisterDataEntry.Draw(dc);
                        objRegisterDataEntry.getDrawData();
                    }
                }
                // Drops the DataSet reference once every row is processed. This line is skipped
                // when an exception leaves the loop early.
                fhwtData = null;
            }
            catch (Exception exp)
            {
                // The exception is only logged, so the caller sees no failure.
                ExceptionLogger.Operationslog(exp);
            }

            // This is the value the task below writes into the language tag.
            int iFhwtPasswordWriteValue = 1;

            //Multiperson Task Tab
            this._screenPrizm3._ToalBSTasks = 1;
            // The language tag ID is looked up with the same getTagInfoDefaultTag arguments used
            // for each row's TagAddress, except for the address string.
            int iLanguageTagID = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, CommonConstants.LanguageTagAddr, 50, 2, 0)._TagTagID;
            // The before-save task count is set to 1 rather than increased, and one
            // WriteValueToTag task is appended to _screenBSTaskIDList. Both happen whether or not
            // the XML step failed. The BS size check earlier in this file adds up whatever IDs
            // this list holds.
            this._screenBSTaskIDList.Add(
                TaskManager.AddTask(
                TaskCode.WriteValueToTag,
                iLanguageTagID,
                Convert.ToByte(0),
                Convert.ToUInt32(iFhwtPasswordWriteValue)
                )
                );

        }

        /// <summary>
        /// Following method checks the product from where xml to be read.
        /// </summary>
        /// <param name="productId">int</param>
        /// <returns> tablename</returns>
        public string GetTableNameFHWT(int productId)
        {
            // Stays empty when no check matches. AddObjectsOn_ScreenSaverPswScreen then finds no
            // table by that name.
            string tableName = "";

            // The checks run in order and the first match wins. ID 1256 is tested before the next
            // family check, so it gets its own table even if that check would accept it.
            if (CommonConstants.IsProductSupportedFP4035(productId))
                tableName = "FP4035";
            else if (1256 == productId)
                tableName = "FP4057T_E_VERTICAL";
            else if (CommonConstants.IsProductSupportedFP4057(productId))
                tableName = "FP4057";
            else if (CommonConstants.IsProductSupportedFP5043(productId))
                tableName = "FP5043";
            else if (CommonConstants.IsProductSupportedFP3035(productId))
                tableName = "FP3035";
            else if (CommonConstants.IsProductSupportedFP5070(productId))
                tableName = "FP5070";
            else if (CommonConstants.IsProductSupportedFP5121(productId))
            {
                // Within this family, ID 1282 gets a separate table, and every other ID in the
                // family shares the plain one.
                if (1282 == productId)
                    tableName = "FP5121-S0";
                else
                    tableName = "FP5121";
            }
            
            return tableName;
        }

    }
}
