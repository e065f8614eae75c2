/*
 * Builds a confirmation screen that asks whether to erase the retentive registers. The screen has
 * the prompt text inside a rectangular frame of four lines, plus an OK button and a Prev button.
 * Layout is chosen in three tiers. Products compatible with 4043, then with 4070, are laid out
 * through the SetPropertiesOf helpers, which take hard-coded coordinates and the running
 * _objZLevel. Every other product is built by hand: each Line, TextObject and BitWizard is
 * appended to _screenShapes, positioned by product id, given a fixed z-level from 1 to 14, and
 * drawn onto a memory Graphics that is disposed at the end.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Appends the erase-retentive prompt shapes to _screenShapes for the product given by
        /// piProductId. Only the first two branches read and advance the shared _objZLevel. The
        /// hand-built branch assigns its own z-levels 1 to 14 and leaves _objZLevel as it was.
        /// </summary>
        public void AddEraseRetentiveMemoryOnScreen(int piProductId, int piScreenNo)
        {
            // The 4043 test comes first, so a product that is compatible with both 4043 and 4070
            // gets this smaller layout.
            if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                //Text Objects
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 434, 86, 60, 70, "Do you want to erase Retentive", _objZLevel, true);
                _objZLevel = _objZLevel + 1;
                // The four text calls step their vertical coordinates down by 22 to 24 pixels each
                // time (86, 108, 132, 156 and 70, 92, 116, 140), so the sentence reads top to
                // bottom.
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 432, 108, 61, 92, "Register? This will erase all", _objZLevel, true);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 432, 132, 59, 116, "the Retentive Registers in the", _objZLevel, true);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 432, 156, 60, 140, "unit and set them as 0xFF data", _objZLevel, true);
                _objZLevel = _objZLevel + 1;

                //Lines
                SetPropertiesOfLineObject(439, 56, 50, 56, _objZLevel, piProductId);
                // With the call above, the four lines close a box: top edge at y=56, bottom edge
                // at y=164, and verticals at x=49 and x=440. The text rows, whose y values run
                // from 70 to 156, sit inside it.
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfLineObject(439, 164, 49, 164, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // Left edge at x=49 runs from y=163 up to y=56, one pixel short of the bottom line
                // at 164.
                SetPropertiesOfLineObject(49, 163, 49, 56, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // Right edge at x=440, from y=163 to y=56.
                SetPropertiesOfLineObject(440, 163, 440, 56, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;

                //Bit Button
                SetPropertiesOfBitButtonObject(101, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, 283, 228, 197, 191, "OK", _objZLevel, 0, 0, piProductId);
                // The OK button's coordinates (197..283, 191..228) put it below the frame, whose
                // bottom is at y=164.
                _objZLevel = _objZLevel + 1;

                // Prev differs from OK in its first argument (240 against 101), its label and its
                // position. Its position is further right and lower, at 395..473 by 227..265.
                SetPropertiesOfBitButtonObject(240, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, 473, 265, 395, 227, "Prev", _objZLevel, 0, 0, piProductId);
                // This is the last increment in this branch, leaving _objZLevel one past the Prev
                // button's level.
                _objZLevel = _objZLevel + 1;
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                //Text Objects
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 589, 215, 192, 191, "Do you want to erase Retentive", _objZLevel, true);
                // Same four-row prompt as the 4043 branch, with the rows at y 191 to 296 and x 190
                // to 592, which places them on a larger canvas.
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 590, 241, 190, 217, "Register? This will erase all", _objZLevel, true);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 592, 269, 190, 248, "the Retentive Registers in the", _objZLevel, true);
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, 588, 296, 191, 274, "unit and set them as 0xFF data", _objZLevel, true);
                _objZLevel = _objZLevel + 1;

                //Lines
                SetPropertiesOfLineObject(598, 173, 182, 173, _objZLevel, piProductId);
                // With the call above, the frame is a box from x=182 to x=599 with top at y=173
                // and bottom at y=305. It encloses the text rows at y 191 to 296.
                _objZLevel = _objZLevel + 1;
                SetPropertiesOfLineObject(599, 305, 182, 305, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // Left edge at x=182, from y=305 to y=173.
                SetPropertiesOfLineObject(182, 305, 182, 173, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;
                // Right edge at x=599, over the same vertical span as the left edge.
                SetPropertiesOfLineObject(599, 305, 599, 173, _objZLevel, piProductId);
                _objZLevel = _objZLevel + 1;

                //Bit Button
                SetPropertiesOfBitButtonObject(101, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, 454, 367, 346, 321, "OK", _objZLevel, 0, 0, piProductId);
                // The OK button (346..454, 321..367) lies below the frame bottom at y=305.
                _objZLevel = _objZLevel + 1;

                // Prev sits near the lower-right of this layout, at 701..793 by 429..474.
                SetPropertiesOfBitButtonObject(240, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, 793, 474, 701, 429, "Prev", _objZLevel, 0, 0, piProductId);
                _objZLevel = _objZLevel + 1;
            }
            else
            {
                // All shapes in this branch are drawn onto this one memory Graphics, which spans
                // the corners held by Prizm3ScreenStructure. It is disposed only after the last
                // button is drawn.
                Graphics MemoryDC = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                                            Prizm3ScreenStructure._TopLeftY,
                                                                                            Prizm3ScreenStructure._BottomRightX,
                                                                                            Prizm3ScreenStructure._BottomRightY);

                // Set the Flags to Draw Shape List.
                Line aplLine1 = new Line();
                // The line is added to the list before it is configured. The cast expressions
                // below can only assign properties on a reference type, so they reach this same
                // object through _screenShapes[Count - 1].
                _screenShapes.Add(aplLine1);
                // The three animation flags below are set through the list's last element, which
                // is aplLine1 because it was just added.
                aplLine1._shapeID = DrawingObjects.LINE;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ColorAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).FlashAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ShowHideAnimation = false;
                // Ids fall into a two-id group (this test) and a six-id group (the next test). An
                // id in neither group skips both position branches, so the line is still added and
                // drawn but keeps whatever corners it had when constructed.
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    // Top edge of the frame for the two-id group: y=78 from x=11 to x=229.
                    aplLine1.SetBottomRight(229, 78);
                    aplLine1.SetTopLeft(11, 78);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    // In the six-id group, the layout is chosen by the global
                    // CommonConstants.ProductIdentifier, not by piProductId. Two calls with the
                    // same argument can therefore place shapes differently if that global changes.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // Top edge for the 4070-compatible layout: y=51 across x=15 to x=783.
                        aplLine1.SetBottomRight(783, 51);
                        aplLine1.SetTopLeft(15, 51);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // Top edge for the 4121-compatible layout: y=25 across x=14 to x=769.
                        aplLine1.SetBottomRight(769, 25);
                        aplLine1.SetTopLeft(14, 25);
                    }
                    else
                    {
                        // Top edge for the remaining six-id layout: y=55 across x=12 to x=309.
                        aplLine1.SetBottomRight(309, 55);
                        aplLine1.SetTopLeft(12, 55);
                    }
                }
                aplLine1._shapeZLevel = 1;
                // Drawing happens right after configuration, so later shapes paint over earlier
                // ones on MemoryDC in the same order as their z-levels.
                aplLine1.Draw(MemoryDC);

                Line aplLine2 = new Line();
                _screenShapes.Add(aplLine2);
                aplLine2._shapeID = DrawingObjects.LINE;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ColorAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).FlashAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ShowHideAnimation = false;
                // Bottom edge: for the two-id group, y=180 from x=11 to x=229, giving a frame 218
                // wide and 102 tall with the top at y=78.
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    aplLine2.SetBottomRight(229, 180);
                    aplLine2.SetTopLeft(11, 180);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // For the 4070 layout the bottom edge ends at x=785, two pixels past the
                        // top edge's 783, matching the right edge placed later at x=785.
                        aplLine2.SetBottomRight(785, 270);
                        aplLine2.SetTopLeft(15, 270);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        aplLine2.SetBottomRight(769, 251);
                        aplLine2.SetTopLeft(14, 251);
                    }
                    else
                    {
                        // The bottom edge of the remaining six-id layout is at y=132, which makes
                        // that frame 297 wide and 77 tall.
                        aplLine2.SetBottomRight(309, 132);
                        aplLine2.SetTopLeft(12, 132);
                    }
                }
                aplLine2._shapeZLevel = 2;
                aplLine2.Draw(MemoryDC);

                // Third line: the left vertical edge of the frame.
                Line aplLine3 = new Line();
                _screenShapes.Add(aplLine3);
                aplLine3._shapeID = DrawingObjects.LINE;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ColorAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).FlashAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ShowHideAnimation = false;
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    // For the two-id group it joins (11,78) to (11,180), the left ends of the top
                    // and bottom edges.
                    aplLine3.SetBottomRight(11, 180);
                    aplLine3.SetTopLeft(11, 78);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 left edge runs from y=50 to y=270, starting one pixel above the
                        // top edge at y=51.
                        aplLine3.SetBottomRight(15, 270);
                        aplLine3.SetTopLeft(15, 50);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        aplLine3.SetBottomRight(14, 251);
                        aplLine3.SetTopLeft(14, 25);
                    }
                    else
                    {
                        aplLine3.SetBottomRight(12, 132);
                        aplLine3.SetTopLeft(12, 55);
                    }
                }
                // The third line gets z-level 3, continuing the literal sequence after the bottom
                // edge's 2.
                aplLine3._shapeZLevel = 3;
                aplLine3.Draw(MemoryDC);

                // Fourth line: the right vertical edge, closing the frame.
                Line aplLine = new Line();
                _screenShapes.Add(aplLine);
                aplLine._shapeID = DrawingObjects.LINE;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ColorAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).FlashAnimation = false;
                ((Line)_screenShapes[_screenShapes.Count - 1]).ShowHideAnimation = false;
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    // For the two-id group the right edge is x=229, from y=78 to y=180.
                    aplLine.SetBottomRight(229, 180);
                    aplLine.SetTopLeft(229, 78);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        aplLine.SetBottomRight(785, 270);
                        aplLine.SetTopLeft(785, 50);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // The 4121 right edge at x=768 stops at y=250, one pixel short of the
                        // bottom edge at y=251.
                        aplLine.SetBottomRight(768, 250);
                        aplLine.SetTopLeft(768, 25);
                    }
                    else
                    {
                        aplLine.SetBottomRight(309, 132);
                        aplLine.SetTopLeft(309, 55);
                    }
                }
                // This completes the frame at z-level 4, before any text is added.
                aplLine._shapeZLevel = 4;
                aplLine.Draw(MemoryDC);

                // First prompt row. Its text, font and position depend on the product group.
                TextObject _lineText = new TextObject();
                _screenShapes.Add(_lineText);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                _lineText.ShowHideAnimation = false;
                _lineText.ShapeBorder = (int)BorderType.NONE;
                // Font13X22 is the default here. The 4070 and 4121 cases below replace it with
                // FontSegmentedStyle after the corners are set.
                _lineText.ShapeFont = (int)DisplayTextFont.Font13X22;
                // The two-id group shows only "Do you want to erase" on this row. Its narrower
                // frame (x 11..229) leaves the rest of the sentence to extra rows added further
                // down.
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    _lineText.SetBottomRight(224, 106);
                    _lineText.SetTopLeft(15, 82);
                    _lineText.TextObjectText = "Do you want to erase";
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    // The same sentence start is used by all six-id layouts; only the corners and,
                    // for 4070 and 4121, the font differ.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _lineText.SetBottomRight(761, 111);
                        _lineText.SetTopLeft(35, 66);
                        _lineText.TextObjectText = "Do you want to erase Retentive";
                        _lineText.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _lineText.SetBottomRight(749, 92);
                        _lineText.SetTopLeft(26, 52);
                        _lineText.TextObjectText = "Do you want to erase Retentive";
                        _lineText.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else
                    {
                        _lineText.SetBottomRight(305, 87);
                        _lineText.SetTopLeft(16, 63);
                        _lineText.TextObjectText = "Do you want to erase Retentive";
                    }
                }
                // SetTotalSize is called after both corners are set for the chosen layout.
                _lineText.SetTotalSize();
                _lineText._shapeID = DrawingObjects.TEXTOBJECT;
                // Background colour is chosen by id across both groups. Together with the next
                // test, every id in the two groups gets exactly one of White or Color2.
                if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5712 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    (_lineText).ShapeBgColor = (int)DisplayColor.White;
                }
                // This test is separate from the previous one, not an else, but the two id lists
                // do not overlap, so at most one assignment runs.
                if (piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM5710)
                {
                    (_lineText).ShapeBgColor = (int)DisplayColor.Color2;
                }
                // z-level 5 is the first text level, directly above the four frame lines.
                _lineText._shapeZLevel = 5;
                _lineText.Draw(MemoryDC);

                // Only the two-id group gets these four extra rows. The six-id group carries its
                // middle text on the rows at z-levels 11 and 12 further down.
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    // In the two-id layout, reading order follows vertical position, not z-level.
                    // The rows run _lineText (82), TextLine1 (98), _textLine2 (115), TextLine2
                    // (130), TextLine3 (146) and TextLine4 (161), so _textLine2 at z 10 sits
                    // between TextLine1 and TextLine2.
                    TextObject TextLine1 = new TextObject();
                    _screenShapes.Add(TextLine1);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextLine1.ShowHideAnimation = false;
                    TextLine1.ShapeBorder = (int)BorderType.NONE;
                    TextLine1.ShapeFont = (int)DisplayTextFont.Font13X22;
                    TextLine1.SetBottomRight(224, 122);
                    TextLine1.SetTopLeft(15, 98);
                    TextLine1.TextObjectText = "Retentive registers?";
                    TextLine1.SetTotalSize();
                    TextLine1._shapeID = DrawingObjects.TEXTOBJECT;
                    // This colour split matches the one used for _lineText: White for the first id
                    // of the two-id group and Color2 for the second.
                    if (piProductId == ProductVersions.PRIZM5712)
                    {
                        (TextLine1).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5710)
                    {
                        (TextLine1).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    // Rows 6 to 9 follow _lineText's level 5. _textLine2, created after this
                    // block, takes 10.
                    TextLine1._shapeZLevel = 6;
                    TextLine1.Draw(MemoryDC);

                    TextObject TextLine2 = new TextObject();
                    _screenShapes.Add(TextLine2);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextLine2.ShowHideAnimation = false;
                    TextLine2.ShapeBorder = (int)BorderType.NONE;
                    TextLine2.ShapeFont = (int)DisplayTextFont.Font13X22;
                    // This row spans y 130..154, overlapping the y 115..139 span given to
                    // _textLine2 below.
                    TextLine2.SetBottomRight(224, 154);
                    TextLine2.SetTopLeft(15, 130);
                    TextLine2.TextObjectText = "Retentive Registers in the";
                    TextLine2.SetTotalSize();
                    TextLine2._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == ProductVersions.PRIZM5712)
                    {
                        (TextLine2).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5710)
                    {
                        (TextLine2).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    TextLine2._shapeZLevel = 7;
                    TextLine2.Draw(MemoryDC);

                    TextObject TextLine3 = new TextObject();
                    _screenShapes.Add(TextLine3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextLine3.ShowHideAnimation = false;
                    TextLine3.ShapeBorder = (int)BorderType.NONE;
                    TextLine3.ShapeFont = (int)DisplayTextFont.Font13X22;
                    // The row height is 27 here (146..173) against 24 for the rows above.
                    TextLine3.SetBottomRight(224, 173);
                    TextLine3.SetTopLeft(15, 146);
                    TextLine3.TextObjectText = "unit and set them as ";
                    TextLine3.SetTotalSize();
                    TextLine3._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == ProductVersions.PRIZM5712)
                    {
                        (TextLine3).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5710)
                    {
                        (TextLine3).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    TextLine3._shapeZLevel = 8;
                    TextLine3.Draw(MemoryDC);

                    // The final row carries the end of the sentence. It is the lowest text, at y
                    // 161..188, still above the frame bottom at y=180 only in part.
                    TextObject TextLine4 = new TextObject();
                    _screenShapes.Add(TextLine4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    TextLine4.ShowHideAnimation = false;
                    TextLine4.ShapeBorder = (int)BorderType.NONE;
                    TextLine4.ShapeFont = (int)DisplayTextFont.Font13X22;
                    TextLine4.SetBottomRight(224, 188);
                    TextLine4.SetTopLeft(15, 161);
                    TextLine4.TextObjectText = "0xFF data.";
                    TextLine4.SetTotalSize();
                    TextLine4._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == ProductVersions.PRIZM5712)
                    {
                        (TextLine4).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5710)
                    {
                        (TextLine4).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    // z-level 9 is the last of the two-id extra rows.
                    TextLine4._shapeZLevel = 9;
                    TextLine4.Draw(MemoryDC);
                }

                // Second prompt row, present for both groups with different text.
                TextObject _textLine2 = new TextObject();
                _screenShapes.Add(_textLine2);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                _textLine2.ShowHideAnimation = false;
                _textLine2.ShapeBorder = (int)BorderType.NONE;
                _textLine2.ShapeFont = (int)DisplayTextFont.Font13X22;
                // For the two-id group this row reads "This will erase all the". Its position (y
                // 115..139) places it between "Retentive registers?" and "Retentive Registers in
                // the".
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    _textLine2.SetBottomRight(224, 139);
                    _textLine2.SetTopLeft(15, 115);
                    _textLine2.TextObjectText = "This will erase all the";
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    // The six-id wording starts with "registers?", continuing "Do you want to
                    // erase Retentive" from the first row.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _textLine2.SetBottomRight(760, 148);
                        _textLine2.SetTopLeft(36, 108);
                        _textLine2.TextObjectText = "registers? This will erase all";
                        _textLine2.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _textLine2.SetBottomRight(751, 138);
                        _textLine2.SetTopLeft(26, 98);
                        _textLine2.TextObjectText = "registers? This will erase all";
                        _textLine2.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else
                    {
                        _textLine2.SetBottomRight(305, 110);
                        _textLine2.SetTopLeft(16, 77);
                        _textLine2.TextObjectText = "registers? This will erase all";
                    }
                }
                // SetTotalSize follows the corner assignment in every case of this row.
                _textLine2.SetTotalSize();
                _textLine2._shapeID = DrawingObjects.TEXTOBJECT;
                // Same White/Color2 mapping as for _lineText, so each row of a given id shares one
                // background.
                if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5712 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    (_textLine2).ShapeBgColor = (int)DisplayColor.White;
                }
                if (piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM5710)
                {
                    (_textLine2).ShapeBgColor = (int)DisplayColor.Color2;
                }
                // z-level 10 is used by both groups. For the two-id group it lies above
                // TextLine1..4.
                _textLine2._shapeZLevel = 10;
                _textLine2.Draw(MemoryDC);

                // Four of the six-id products use one fixed small layout for rows 3 and 4, with no
                // 4070 or 4121 test. The other two six-id ids are handled by the next block, and
                // two-id ids reach neither block.
                if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801)
                {
                    TextObject _textLine3 = new TextObject();
                    _screenShapes.Add(_textLine3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    _textLine3.ShowHideAnimation = false;
                    _textLine3.ShapeBorder = (int)BorderType.NONE;
                    _textLine3.ShapeFont = (int)DisplayTextFont.Font13X22;
                    // These corners are fixed regardless of CommonConstants.ProductIdentifier,
                    // unlike the 4070 and 4121 cases used elsewhere in the six-id group.
                    _textLine3.SetBottomRight(305, 119);
                    _textLine3.SetTopLeft(16, 95);
                    _textLine3.SetTotalSize();
                    // This block splits the sentence as "...in the unit" / "and set them as 0xFF
                    // data.", while the next block splits it as "...in the" / "unit and set them
                    // as 0xFF data.".
                    _textLine3.TextObjectText = "the Retentive Registers in the unit";
                    _textLine3._shapeID = DrawingObjects.TEXTOBJECT;
                    // Within this block the first test can match only the two ids also in the
                    // enclosing condition, and the second matches the other two. Each of the four
                    // gets one colour.
                    if (piProductId == ProductVersions.PV3503 ||
                        piProductId == ProductVersions.PRIZM5708 ||
                        piProductId == ProductVersions.PRIZM1250 ||
                        piProductId == ProductVersions.PRIZM1230
                        )
                    {
                        (_textLine3).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5706 ||
                        piProductId == ProductVersions.PRIZM3801)
                    {
                        (_textLine3).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    // Levels 11 and 12 are also used by the next block. The two blocks' id lists
                    // do not overlap, so only one pair is created per call.
                    _textLine3._shapeZLevel = 11;
                    _textLine3.Draw(MemoryDC);

                    // Fourth row for these four ids. Its span (y 111..128) is shorter than the
                    // other rows' spans.
                    TextObject _textLine4 = new TextObject();
                    _screenShapes.Add(_textLine4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    _textLine4.ShowHideAnimation = false;
                    _textLine4.ShapeBorder = (int)BorderType.NONE;
                    _textLine4.ShapeFont = (int)DisplayTextFont.Font13X22;
                    _textLine4.SetBottomRight(304, 128);
                    _textLine4.SetTopLeft(16, 111);
                    _textLine4.SetTotalSize();
                    _textLine4.TextObjectText = "and set them as 0xFF data.";
                    _textLine4._shapeID = DrawingObjects.TEXTOBJECT;
                    if (piProductId == ProductVersions.PV3503 ||
                        piProductId == ProductVersions.PRIZM5708 ||
                        piProductId == ProductVersions.PRIZM1250 ||
                        piProductId == ProductVersions.PRIZM1230)
                    {
                        (_textLine4).ShapeBgColor = (int)DisplayColor.White;
                    }
                    else if (piProductId == ProductVersions.PRIZM5706 ||
                        piProductId == ProductVersions.PRIZM3801)
                    {
                        (_textLine4).ShapeBgColor = (int)DisplayColor.Color2;
                    }
                    // The last text level for these ids. The buttons continue at 13.
                    _textLine4._shapeZLevel = 12;
                    _textLine4.Draw(MemoryDC);
                }

                // The remaining two six-id ids get rows 3 and 4 with layouts that, unlike the
                // previous block, follow the 4070 and 4121 checks.
                if (piProductId == ProductVersions.PRIZM1250 || piProductId == ProductVersions.PRIZM1230)
                {
                    TextObject _textLine3 = new TextObject();
                    _screenShapes.Add(_textLine3);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    _textLine3.ShowHideAnimation = false;
                    _textLine3.ShapeBorder = (int)BorderType.NONE;
                    _textLine3.ShapeFont = (int)DisplayTextFont.Font13X22;

                    // As on the earlier rows, FontSegmentedStyle replaces Font13X22 only in the
                    // 4070 and 4121 layouts.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _textLine3.SetBottomRight(751, 208);
                        _textLine3.SetTopLeft(29, 163);
                        _textLine3.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _textLine3.SetBottomRight(741, 179);
                        _textLine3.SetTopLeft(21, 143);
                        _textLine3.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else
                    {
                        // The fallback corners equal those of the previous block's third row.
                        _textLine3.SetBottomRight(305, 119);
                        _textLine3.SetTopLeft(16, 95);
                    }
                    // SetTotalSize is called once the corners from whichever case ran are in
                    // place.
                    _textLine3.SetTotalSize();
                    _textLine3.TextObjectText = "the Retentive Registers in the";
                    _textLine3._shapeID = DrawingObjects.TEXTOBJECT;
                    (_textLine3).ShapeBgColor = (int)DisplayColor.White;
                    // These two ids are always given a White background on rows 3 and 4,
                    // consistent with the White they get on rows 1 and 2.
                    _textLine3._shapeZLevel = 11;
                    _textLine3.Draw(MemoryDC);

                    // Fourth row: the closing "unit and set them as 0xFF data.".
                    TextObject _textLine4 = new TextObject();
                    _screenShapes.Add(_textLine4);
                    ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TEXTOBJECT;
                    _textLine4.ShowHideAnimation = false;
                    _textLine4.ShapeBorder = (int)BorderType.NONE;
                    _textLine4.ShapeFont = (int)DisplayTextFont.Font13X22;
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        // The 4070 row spans y 212..257, below row 3's y 163..208 and inside the
                        // frame bottom at y=270.
                        _textLine4.SetBottomRight(777, 257);
                        _textLine4.SetTopLeft(32, 212);
                        _textLine4.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _textLine4.SetBottomRight(768, 231);
                        _textLine4.SetTopLeft(24, 193);
                        _textLine4.ShapeFont = (int)DisplayTextFont.FontSegmentedStyle;
                    }
                    else
                    {
                        _textLine4.SetBottomRight(304, 128);
                        _textLine4.SetTopLeft(16, 111);
                    }
                    _textLine4.SetTotalSize();
                    _textLine4.TextObjectText = "unit and set them as 0xFF data.";
                    _textLine4._shapeID = DrawingObjects.TEXTOBJECT;

                    (_textLine4).ShapeBgColor = (int)DisplayColor.White;

                    // z-level 12 mirrors the previous block's last text row.
                    _textLine4._shapeZLevel = 12;
                    _textLine4.Draw(MemoryDC);
                }

                // OK button, created the same way for every id in this branch.
                BitWizard _bitbutton = new BitWizard();
                _screenShapes.Add(_bitbutton);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                // SetDefaultProperties runs before the name, position, style, values, colour,
                // label position and language are assigned below.
                _bitbutton.SetDefaultProperties();
                _bitbutton.ShapeName = "Bit Button";
                _bitbutton._shapeID = DrawingObjects.BITBUTTON;
                // Two-id OK button at 81..151 by 189..220, centred under the frame (x 11..229) and
                // below its bottom at y=180.
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    _bitbutton.SetBottomRight(151, 220);
                    _bitbutton.SetTopLeft(81, 189);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    // The button corners again follow CommonConstants.ProductIdentifier for the
                    // six-id group.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bitbutton.SetBottomRight(512, 358);
                        _bitbutton.SetTopLeft(271, 283);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bitbutton.SetBottomRight(458, 348);
                        _bitbutton.SetTopLeft(318, 273);
                    }
                    else
                    {
                        // The fallback OK button (115..185, 142..173) sits below that layout's
                        // frame bottom at y=132.
                        _bitbutton.SetBottomRight(185, 173);
                        _bitbutton.SetTopLeft(115, 142);
                    }
                }
                _bitbutton.ButtonStyle = (int)SquareBtnStyle.Rectangle;
                // OK is configured through SetMenuScreenBitButtonValues, while Prev below uses
                // SetBitButtonValues.
                _bitbutton.SetMenuScreenBitButtonValues("OK", piProductId);
                _bitbutton.SetFillColor(Color.Black);
                _bitbutton.LblPosition = (int)eBitButtonLblPosition.OutsideRightTop;
                _bitbutton.LanguageIndex = (int)LanguageIndex.English;
                // z-level 13 puts the OK button above all text and frame lines.
                _bitbutton._shapeZLevel = 13;
                _bitbutton.Draw(MemoryDC);

                // Prev button, configured in the same sequence as OK, with a raised border set
                // explicitly.
                BitWizard _bitbutton1 = new BitWizard();
                _screenShapes.Add(_bitbutton1);
                ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                _bitbutton1.SetDefaultProperties();
                _bitbutton1.ShapeName = "Bit Button";
                _bitbutton1._shapeID = DrawingObjects.BITBUTTON;
                if (piProductId == ProductVersions.PRIZM5712 || piProductId == ProductVersions.PRIZM5710)
                {
                    // The two-id Prev button (183..236, 290..316) lies well below the frame,
                    // toward the right.
                    _bitbutton1.SetBottomRight(236, 316);
                    _bitbutton1.SetTopLeft(183, 290);
                }
                else if (piProductId == ProductVersions.PV3503 ||
                    piProductId == ProductVersions.PRIZM5708 ||
                    piProductId == ProductVersions.PRIZM5706 ||
                    piProductId == ProductVersions.PRIZM3801 ||
                    piProductId == ProductVersions.PRIZM1250 ||
                    piProductId == ProductVersions.PRIZM1230)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bitbutton1.SetBottomRight(792, 472);
                        _bitbutton1.SetTopLeft(551, 397);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        // The 4121 Prev button reaches y=591, further down than the 4121 OK
                        // button's bottom at y=348.
                        _bitbutton1.SetBottomRight(790, 591);
                        _bitbutton1.SetTopLeft(650, 516);
                    }
                    else
                    {
                        _bitbutton1.SetBottomRight(310, 235);
                        _bitbutton1.SetTopLeft(255, 208);
                    }
                }
                // OnTextBorderStyle is set only on Prev; the OK button keeps whatever
                // SetDefaultProperties leaves.
                _bitbutton1.OnTextBorderStyle = RectBorderStyle.Raised;
                _bitbutton1.ButtonStyle = (int)SquareBtnStyle.Rectangle;
                _bitbutton1.SetBitButtonValues("Prev", piProductId);
                _bitbutton1.SetFillColor(Color.Black);
                // z-level 14 is the highest in this branch, so Prev is drawn last.
                _bitbutton1._shapeZLevel = 14;
                _bitbutton1.LblPosition = (int)eBitButtonLblPosition.OutsideRightTop;
                _bitbutton1.LanguageIndex = (int)LanguageIndex.English;
                _bitbutton1.Draw(MemoryDC);

                // The memory Graphics created at the start of this branch is released here, after
                // all fourteen possible shapes have been drawn on it. The 4043 and 4070 branches
                // never create one.
                MemoryDC.Dispose();
            } //End: of else if - third part
        }//End: AddEraseRetentiveMemoryOnScreen() function
    }
}
