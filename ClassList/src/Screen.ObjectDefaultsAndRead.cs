/*
 * Copies style settings from an earlier shape of the same kind onto the shape just added to the
 * screen, and reads static shapes, button task data and groupings from a stream into the screen's
 * shape list. All five SetDefualtProperties methods scan _screenShapes from the end. The first
 * match for the requested shape ID is treated as the newly added shape, and the second match is
 * the source whose settings are copied. The read methods append to or walk _screenShapes.
 * ReadGroupObjectInfo then uses _screenSelectedShapes as the working selection that MakeGroup acts
 * on.
 */
using System;
using System.IO;
using System.Collections;

namespace ClassList
{
	public partial class Screen
	{
        //For word wizard
        private void SetDefualtPropertiesofWordWizardWizard(byte pShapeID)
        {
            // The loop variable is declared outside the for statement, but it is only used inside
            // the loop.
            int AddedShapeIndex;
            int noOfShapesFound = 0;
            // This stays 0 until the first match is found. It is only used after a second match,
            // and by then the first match has always set it.
            int newlyAddedShapeIndex = 0;
            // An empty list skips everything. With fewer than two shapes of this ID, the loop ends
            // without copying anything.
            if (_screenShapes.Count != 0)
            {
                // Scanning from the end means the first hit is the most recently added shape of
                // this ID and the second hit is the one added before it. Example: shapes [A, B, A,
                // B] with the ID of B gives newlyAddedShapeIndex 3 and a source at index 1.
                for (AddedShapeIndex = (_screenShapes.Count - 1); AddedShapeIndex >= 0; AddedShapeIndex--)
                {

                    // Compares the numeric value of the shape's ID with pShapeID. Every shape in
                    // the list is cast to Shape here.
                    if (Convert.ToByte(((Shape)_screenShapes[AddedShapeIndex])._shapeID) == pShapeID)
                    {
                        // Only the first match, which is the newest, is recorded as the copy
                        // target.
                        if (noOfShapesFound < 1)
                        {
                            newlyAddedShapeIndex = AddedShapeIndex;
                        }

                        noOfShapesFound++;
                        // Copying happens exactly once, at the second match. Later matches only
                        // raise the counter past 2 and do nothing more.
                        if (noOfShapesFound == 2)
                        {
                            // The state count and language count of the source set the size of
                            // every per-state and per-language array built below.
                            Byte noOfStates = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.btNoOfStates;
                            Int16 numofLang = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.sNoOfLang;

                            // A fresh CommonProperties is filled with four fields from the source.
                            // Any other fields of the target's ComProp are replaced by whatever a
                            // new CommonProperties holds.
                            WordWizard.CommonProperties _CommonProperties = new WordWizard.CommonProperties();
                            _CommonProperties.btNoOfStates = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.btNoOfStates;
                            _CommonProperties.sNoOfLang = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.sNoOfLang;
                            _CommonProperties.btBorder = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.btBorder;
                            _CommonProperties.btLabelCheck = ((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.btLabelCheck;
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).ComProp = _CommonProperties;
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelPosition = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelPosition;
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCheck = new Boolean[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextChar = new UInt16[noOfStates][][];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextColor = new Byte[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextBGColor = new Byte[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LowLimit = new UInt16[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).HighLimit = new UInt16[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).ButtonStyle = new Byte[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextLength = new Byte[noOfStates, numofLang];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextMappedFont = new System.Drawing.Font[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextFont = new CommonConstants.FontInfo[noOfStates];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCharOfFaceName = new Int16[noOfStates][];
                            ((WordWizard)_screenShapes[newlyAddedShapeIndex]).BorderStyle = new RectBorderStyle[noOfStates];
                            // Per-state values are copied for every state. Text, colour and font
                            // data are only copied for states whose TextCheck flag is set.
                            for (Int32 i = 0; i < noOfStates; i++)
                            {
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LowLimit[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).LowLimit[i];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).HighLimit[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).HighLimit[i];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).ButtonStyle[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).ButtonStyle[i];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextBGColor[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).TextBGColor[i];
                                
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCheck[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).TextCheck[i];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).BorderStyle[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).BorderStyle[i];
                                // For a checked state, this allocates the per-language text table.
                                // It also allocates a face-name buffer sized to the source font's
                                // name length, but leaves that buffer unfilled. For unchecked
                                // states, TextChar[i] and TextCharOfFaceName[i] stay null.
                                if (((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCheck[i] == true)
                                {
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextColor[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).TextColor[i];

                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextMappedFont[i] = ((WordWizard)_screenShapes[AddedShapeIndex]).TextMappedFont[i];
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextChar[i] = new UInt16[numofLang][];
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCharOfFaceName[i] = new Int16[((WordWizard)_screenShapes[AddedShapeIndex]).TextMappedFont[i].Name.Length];
                                }
                                // The test is repeated inside the language loop, so unchecked
                                // states never touch the null TextChar[i].
                                for (int j = 0; j < numofLang; j++)
                                {
                                    // Each language's characters are copied into a new array sized
                                    // by TextLength[i, j]. Array.CopyTo throws if the source array
                                    // is longer than that length, so the stored length must cover
                                    // the source text.
                                    if (((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextCheck[i] == true)
                                    {
                                        ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextLength[i, j] = ((WordWizard)_screenShapes[AddedShapeIndex]).TextLength[i, j];
                                        ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextChar[i][j] = new UInt16[((WordWizard)_screenShapes[AddedShapeIndex]).TextLength[i, j]];
                                        ((WordWizard)_screenShapes[AddedShapeIndex]).TextChar[i][j].CopyTo(((WordWizard)_screenShapes[newlyAddedShapeIndex]).TextChar[i][j], 0);
                                    }

                                }
                            }
                            // The label block runs only when btLabelCheck is nonzero, since
                            // Convert.ToBoolean treats any nonzero byte as true.
                            if (Convert.ToBoolean(((WordWizard)_screenShapes[AddedShapeIndex]).ComProp.btLabelCheck))
                            {
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelCharOfFaceName = new Int16[numofLang];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextLength = new Byte[numofLang];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextChar = new UInt16[numofLang][];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelBGColor = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelBGColor;
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextColor = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelTextColor;
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextMappedFont = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelTextMappedFont;
                                // Label text is copied per language into new arrays sized by
                                // LabelTextLength. As with state text, the stored length must be
                                // at least the source array length for CopyTo to succeed.
                                for (Int32 i1 = 0; i1 < numofLang; i1++)
                                {
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextLength[i1] = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelTextLength[i1];
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextChar[i1] = new UInt16[((WordWizard)_screenShapes[AddedShapeIndex]).LabelTextLength[i1]];
                                    ((WordWizard)_screenShapes[AddedShapeIndex]).LabelTextChar[i1].CopyTo(((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelTextChar[i1], 0);
                                }
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).LabelBorderStyle = ((WordWizard)_screenShapes[AddedShapeIndex]).LabelBorderStyle;
                            }
                            // Word buttons also get task structures. Task IDs are not copied from
                            // the source shape. Each array is sized from the target's own
                            // TaskList4EachState entry, which is assigned just above.
                            if (pShapeID == (byte)DrawingObjects.WORDBUTTON)
                            {
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).PressTaskID = new int[noOfStates][];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).PressedTaskID = new int[noOfStates][];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).ReleasedTaskID = new int[noOfStates][];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TaskList4EachState = new CommonConstants.TaskListInfo4ES[noOfStates];
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).TaskList4AllStates = new CommonConstants.TaskListInfo4AS();
                                ((WordWizard)_screenShapes[newlyAddedShapeIndex]).CondnTaskInfo = new CommonConstants.CondTaskInfo();

                                // The press, pressed and release arrays for each state take their
                                // lengths from the matching counts in that state's task-list
                                // entry.
                                for (Int32 i = 0; i < noOfStates; i++)
                                {
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).PressTaskID[i] = new int[((WordWizard)_screenShapes[newlyAddedShapeIndex]).TaskList4EachState[i].sNoOfPressTasks];
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).PressedTaskID[i] = new int[((WordWizard)_screenShapes[newlyAddedShapeIndex]).TaskList4EachState[i].sNoOfPressedTasks];
                                    ((WordWizard)_screenShapes[newlyAddedShapeIndex]).ReleasedTaskID[i] = new int[((WordWizard)_screenShapes[newlyAddedShapeIndex]).TaskList4EachState[i].sNoOfReleaseTasks];
                                }
                            }
                        }
                    }


                }
            }
        }
        //For text wizard
        private void SetDefualtPropertiesofTextWizard(byte pShapeID)
        {
            // The text wizard uses the same backward scan: the first hit is the target and the
            // second hit is the source.
            int AddedShapeIndex;
            int noOfShapesFound = 0;
            int newlyAddedShapeIndex = 0;
            if (_screenShapes.Count != 0)
            {
                for (AddedShapeIndex = (_screenShapes.Count - 1); AddedShapeIndex >= 0; AddedShapeIndex--)
                {
                    if (Convert.ToByte(((Shape)_screenShapes[AddedShapeIndex])._shapeID) == pShapeID)
                    {

                        if (noOfShapesFound < 1)
                        {
                            newlyAddedShapeIndex = AddedShapeIndex;
                        }

                        noOfShapesFound++;
                        if (noOfShapesFound == 2)
                        {
                            // Only colours and the border flag are carried over into a new
                            // ComProp. The target's other ComProp fields take the values of a
                            // newly created ComProp.
                            TextWizard.ComProp _CommonProperty = new TextWizard.ComProp();
                            _CommonProperty._yBgCol = ((TextWizard)_screenShapes[AddedShapeIndex]).CommonProperty._yBgCol;
                            // Border colour is copied together with the border flag so the border
                            // looks the same when it is shown.
                            _CommonProperty._yBorderCol = ((TextWizard)_screenShapes[AddedShapeIndex]).CommonProperty._yBorderCol;
                            _CommonProperty._yTextCol = ((TextWizard)_screenShapes[AddedShapeIndex]).CommonProperty._yTextCol;
                            // After this, the length table is sized by the source's language
                            // count. Only the slot at the target's IndexSimLang is filled, with
                            // the source text length. Convert.ToByte throws if that length exceeds
                            // 255.
                            _CommonProperty._bBorder = ((TextWizard)_screenShapes[AddedShapeIndex]).CommonProperty._bBorder;
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).CommonProperty = _CommonProperty;
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).LenOfText = new Byte[((TextWizard)_screenShapes[AddedShapeIndex]).NoOfLanguage];
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).LenOfText[((TextWizard)_screenShapes[newlyAddedShapeIndex]).IndexSimLang] = Convert.ToByte(((TextWizard)_screenShapes[AddedShapeIndex]).TextChar[((TextWizard)_screenShapes[AddedShapeIndex]).IndexSimLang].Length);
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).TextChar = new Int32[((TextWizard)_screenShapes[AddedShapeIndex]).NoOfLanguage][];
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).TextChar[((TextWizard)_screenShapes[newlyAddedShapeIndex]).IndexSimLang] = new Int32[((TextWizard)_screenShapes[newlyAddedShapeIndex]).LenOfText[((TextWizard)_screenShapes[newlyAddedShapeIndex]).IndexSimLang]];
                            ((TextWizard)_screenShapes[AddedShapeIndex]).TextChar[((TextWizard)_screenShapes[AddedShapeIndex]).IndexSimLang].CopyTo(((TextWizard)_screenShapes[newlyAddedShapeIndex]).TextChar[((TextWizard)_screenShapes[newlyAddedShapeIndex]).IndexSimLang], 0);
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).MappedFont = ((TextWizard)_screenShapes[AddedShapeIndex]).MappedFont;
                            ((TextWizard)_screenShapes[newlyAddedShapeIndex]).TextAlignment = ((TextWizard)_screenShapes[AddedShapeIndex]).TextAlignment;
                        }
                    }
                }
            }
        }
        //For all rectangular shapes
        private void SetDefualtPropertiesofRectangularShapes(byte pShapeID)
        {
            // The rectangular-shape copy uses the same newest-first matching. Every shape with
            // this ID must be a Rectangular, or the casts below throw.
            int AddedShapeIndex;
            int noOfShapesFound = 0;
            int newlyAddedShapeIndex = 0;
            if (_screenShapes.Count != 0)
            {
                for (AddedShapeIndex = (_screenShapes.Count - 1); AddedShapeIndex >= 0; AddedShapeIndex--)
                {
                    if (Convert.ToByte(((Shape)_screenShapes[AddedShapeIndex])._shapeID) == pShapeID)
                    {

                        // The first match is recorded as the newly added shape that receives the
                        // copied values.
                        if (noOfShapesFound < 1)
                        {
                            newlyAddedShapeIndex = AddedShapeIndex;
                        }

                        noOfShapesFound++;
                        // The fill, line and pattern colours and the brush settings are copied for
                        // every rectangular type.
                        if (noOfShapesFound == 2)
                        {
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeFillColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeFillColor;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeLineColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeLineColor;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapePatternColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapePatternColor;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeBrushValue = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeBrushValue;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeBrushType = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeBrushType;
                            // Only plain rectangles also take the two edge colours and the frame
                            // width, and those shapes must then cast to RectangleShape.
                            if (pShapeID == (byte)DrawingObjects.RECTANGLE)
                            {
                                ((RectangleShape)_screenShapes[newlyAddedShapeIndex]).TopLeftColor = ((RectangleShape)_screenShapes[AddedShapeIndex]).TopLeftColor;
                                ((RectangleShape)_screenShapes[newlyAddedShapeIndex]).BottomRightColor = ((RectangleShape)_screenShapes[AddedShapeIndex]).BottomRightColor;
                                ((RectangleShape)_screenShapes[newlyAddedShapeIndex]).FrameWidth = ((RectangleShape)_screenShapes[AddedShapeIndex]).FrameWidth;
                            }
                        }
                    }
                }
            }
        }
        //For line
        private void SetDefualtPropertiesofLine(byte pShapeID)
        {
            // The line copy uses the same newest-first matching, with the second match as the
            // source.
            int AddedShapeIndex;
            int noOfShapesFound = 0;
            int newlyAddedShapeIndex = 0;
            if (_screenShapes.Count != 0)
            {
                for (AddedShapeIndex = (_screenShapes.Count - 1); AddedShapeIndex >= 0; AddedShapeIndex--)
                {
                    if (Convert.ToByte(((Shape)_screenShapes[AddedShapeIndex])._shapeID) == pShapeID)
                    {

                        if (noOfShapesFound < 1)
                        {
                            newlyAddedShapeIndex = AddedShapeIndex;
                        }

                        noOfShapesFound++;
                        // Line colour is the only value a line inherits.
                        if (noOfShapesFound == 2)
                        {
                            ((Line)_screenShapes[newlyAddedShapeIndex]).ShapeLineColor = ((Line)_screenShapes[AddedShapeIndex]).ShapeLineColor;
                        }
                    }
                }
            }
        }
        //For display coil, display register and display register text
        private void SetDefualtPropertiesofDisplayDataShapes(byte pShapeID)
        {
            // Display-data shapes must be Rectangular for the common colour copy. The switch below
            // then casts to the specific display class for the three handled IDs.
            int AddedShapeIndex;
            int noOfShapesFound = 0;
            int newlyAddedShapeIndex = 0;
            if (_screenShapes.Count != 0)
            {
                for (AddedShapeIndex = (_screenShapes.Count - 1); AddedShapeIndex >= 0; AddedShapeIndex--)
                {
                    if (Convert.ToByte(((Shape)_screenShapes[AddedShapeIndex])._shapeID) == pShapeID)
                    {
                        if (noOfShapesFound < 1)
                        {
                            newlyAddedShapeIndex = AddedShapeIndex;
                        }

                        noOfShapesFound++;
                        // The common part copies fill, line and text colours, the border and the
                        // font. Type-specific data follows in the switch.
                        if (noOfShapesFound == 2)
                        {
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeFillColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeFillColor;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeLineColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeLineColor;
                            ((Rectangular)_screenShapes[newlyAddedShapeIndex]).ShapeTextColor = ((Rectangular)_screenShapes[AddedShapeIndex]).ShapeTextColor;
                            ((Shape)_screenShapes[newlyAddedShapeIndex]).ShapeBorder = ((Shape)_screenShapes[AddedShapeIndex]).ShapeBorder;
                            ((Shape)_screenShapes[newlyAddedShapeIndex]).ShapeFont = ((Shape)_screenShapes[AddedShapeIndex]).ShapeFont;
                            // An ID outside the three cases gets only the common settings.
                            switch ((DrawingObjects)pShapeID)
                            {
                                // The coil case copies the on and off text sizes. The arrays
                                // allocated from those sizes are then replaced by the source's
                                // OnText and OffText values.
                                case DrawingObjects.DISPLAYDATACOIL:
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).SizeOfOnText = ((CoilDisplayData)_screenShapes[AddedShapeIndex]).SizeOfOnText;
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).SizeOfOffText = ((CoilDisplayData)_screenShapes[AddedShapeIndex]).SizeOfOffText;
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).OnText = new Byte[((CoilDisplayData)_screenShapes[AddedShapeIndex]).SizeOfOnText];
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).OffText = new Byte[((CoilDisplayData)_screenShapes[AddedShapeIndex]).SizeOfOffText];
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).OnText = ((CoilDisplayData)_screenShapes[AddedShapeIndex]).OnText;
                                    ((CoilDisplayData)_screenShapes[newlyAddedShapeIndex]).OffText = ((CoilDisplayData)_screenShapes[AddedShapeIndex]).OffText;
                                    break;
                                // DataType is copied first because the branch below reads it from
                                // the target.
                                case DrawingObjects.DISPLAYDATAREGISTER:
                                    ((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).DataType =((RegisterDisplayData)_screenShapes[AddedShapeIndex]).DataType;

                                    // ASCII registers take a Length. Other number types take digit
                                    // count and decimal point instead. The leading-zero setting is
                                    // copied in both cases.
                                    if (!(((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).DataType == System.Convert.ToByte(NumberType.ASCII)))
                                    {
                                        ((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).NumberOfDigits = ((RegisterDisplayData)_screenShapes[AddedShapeIndex]).NumberOfDigits;
                                        ((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).DecimalPoint = ((RegisterDisplayData)_screenShapes[AddedShapeIndex]).DecimalPoint;
                                    }
                                    else
                                    {
                                        ((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).Length = ((RegisterDisplayData)_screenShapes[AddedShapeIndex]).Length;
                                    }
                                    ((RegisterDisplayData)_screenShapes[newlyAddedShapeIndex]).LeadingZerosBlank = ((RegisterDisplayData)_screenShapes[AddedShapeIndex]).LeadingZerosBlank;

                                    break;
                                // The register-text case sizes all per-pair arrays from the copied
                                // pair count. Example: 3 pairs give three limits, lengths, values
                                // and text slots.
                                case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts;
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).ValueOfBytesForEachPair = new Byte[((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts];
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).LenOfText = new Byte[((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts];
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).LowLimit = new UInt32[((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts];
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).HighLimit = new UInt32[((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts];
                                    ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).Text = new Byte[((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts][];
                                    // If the pair count is 0, the arrays are empty and this loop
                                    // does not run.
                                    for (int l = 0; l < ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).TotalNoOfPairsOfRangeAndTexts; l++)
                                    {
                                        // The chained assignment stores the source length in the
                                        // target and keeps it in len for sizing the text slot.
                                        // That slot is then overwritten by the source Text[l]
                                        // value.
                                        Byte len = ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).LenOfText[l] = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).LenOfText[l];
                                        ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).LowLimit[l] = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).LowLimit[l];
                                        ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).HighLimit[l] = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).HighLimit[l];
                                        ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).Text[l] = new Byte[len];
                                        ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).Text[l] = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).Text[l];
                                        ((RegisterTextDisplayData)_screenShapes[newlyAddedShapeIndex]).ValueOfBytesForEachPair[l] = ((RegisterTextDisplayData)_screenShapes[AddedShapeIndex]).ValueOfBytesForEachPair[l];
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
        //To read and pass the static Ev3 objects to respective classes
        private void ReadStaticObjectInfo(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            // Read Rectangle object
            if (pEV3ScreenObject._ObjectType == 10)
            {
                // Object type 10 is read as a rectangle. The four corner coordinates are cast to
                // int for the constructor, and the EV3 record is attached before Read. This order
                // lets Read use the record's data.
                RectangleShape lRectangle = new RectangleShape((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                lRectangle.ev3ScreenObject = pEV3ScreenObject;
                // Read consumes this object's data from the current stream position. The shape is
                // only added to the list after Read returns, so a failing read leaves the list
                // unchanged.
                lRectangle.Read(pFileStream);
                _screenShapes.Add(lRectangle);
            }
            // Read Ellipse object
            else if (pEV3ScreenObject._ObjectType == 11)
            {
                // Object type 11 follows the same construct, attach, read and add sequence, but as
                // an Ellipse.
                Ellipse lEllipse = new Ellipse((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                lEllipse.ev3ScreenObject = pEV3ScreenObject;
                lEllipse.Read(pFileStream);
                _screenShapes.Add(lEllipse);

            }
            else if (pEV3ScreenObject._ObjectType == 12)
            {
                // Object type 12 is built as a RoundRect with the same sequence.
                RoundRect lRoundRect = new RoundRect((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                lRoundRect.ev3ScreenObject = pEV3ScreenObject;
                lRoundRect.Read(pFileStream);
                _screenShapes.Add(lRoundRect);
            }
            else if (pEV3ScreenObject._ObjectType == 13)
            {
                // Object type 13 is built as a Line from the same four coordinates.
                Line lLine = new Line((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                lLine.ev3ScreenObject = pEV3ScreenObject;
                lLine.Read(pFileStream);

                _screenShapes.Add(lLine);
            }
        }
        //To read task info
        private void ReadTaskInfoOfScreenObjects(FileStream pFileStream)
        {
            // Each entry is an index into _screenShapes, taken from GetButtonIndices.
            Int32[] lButtonIndex; // To store indices of button objects

            // Getting button indices 
            lButtonIndex = GetButtonIndices();

            // Parse the button index to get task IDs
            for (int lCount = 0; lCount < lButtonIndex.Length; lCount++)
            {
                // The same stream is passed to every call in index order, so task records are
                // taken in the order the indices are returned. For a group, only members accepted
                // by IsAddButtonIndex read task info, in member order.
                if (((Shape)_screenShapes[lButtonIndex[lCount]])._shapeID == DrawingObjects.GROUP)
                {
                    // The member count is re-read on each pass through the loop.
                    for (int i = 0; i < ((Group)_screenShapes[lButtonIndex[lCount]]).ShapesInGroup.Count; i++)
                    {
                        // Group members that IsAddButtonIndex rejects read nothing from the
                        // stream.
                        if (IsAddButtonIndex((Shape)(((Group)_screenShapes[lButtonIndex[lCount]]).ShapesInGroup[i])) == true)
                        {
                            ((Shape)((Group)_screenShapes[lButtonIndex[lCount]]).ShapesInGroup[i]).ReadTaskInfo(pFileStream);
                        }
                    }
                }
                else if (((Shape)_screenShapes[lButtonIndex[lCount]])._shapeID == DrawingObjects.WORDLAMP)
                {
                }
                else if (((Shape)_screenShapes[lButtonIndex[lCount]])._shapeID == DrawingObjects.DATAENTRYCOIL)
                {
                    ((Shape)_screenShapes[lButtonIndex[lCount]]).ReadTaskInfo(pFileStream);
                }
                else if (((Shape)_screenShapes[lButtonIndex[lCount]])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                {
                    ((Shape)_screenShapes[lButtonIndex[lCount]]).ReadTaskInfo(pFileStream);
                }
                else
                {
                    ((Shape)_screenShapes[lButtonIndex[lCount]]).ReadTaskInfo(pFileStream);
                }
            }
        }
        /// <summary>
        /// For each chain number from 1 to pMinChainedObjectNo, selects every shape with that
        /// ChainedObjectNumber and groups them when there are at least two. Example: chain numbers
        /// [1, 2, 1] with pMinChainedObjectNo 2 group indices 0 and 2 for chain 1. Chain 2 has a
        /// single shape and is left ungrouped. A zero or negative pMinChainedObjectNo does nothing.
        /// </summary>
        private void ReadGroupObjectInfo(Boolean pGroupFlag, Int32 pMinChainedObjectNo, Byte[] pBtEv3ScreenObject)
        {
            Boolean lGroupObject = false;
            Byte[] lSignature = new Byte[4];
            // Any earlier selection is discarded so only shapes chosen here are grouped.
            _screenSelectedShapes.Clear();
            System.Collections.ArrayList lNumberOfImportedShapes = new System.Collections.ArrayList();
                // Chain numbers start at 1. Shapes whose ChainedObjectNumber is 0, or larger than
                // pMinChainedObjectNo, are never selected.
                for (int i = 1; i <= pMinChainedObjectNo; i++)
                {
                    // The selection is reset for each chain number, so indices from the previous
                    // chain never mix in, even when that chain had only one shape and was not
                    // grouped.
                    _screenSelectedShapes.Clear();
                    // When pGroupFlag is false, this inner loop never runs, so no selection is
                    // built and no group is made.
                    for (int j = 0; ((j < _screenShapes.Count) && (pGroupFlag)); j++)
                    {
                        
                        // If imported data will be having the shapes, then push to list
                        if (_screenShapes[j] != null)
                        if (((Shape)_screenShapes[j]).ChainedObjectNumber == i)
                        {
                            // The selection stores list indices, not the shapes themselves.
                            _screenSelectedShapes.Add(j);
                        }
                    }
                    // Create a group of the selected shapes.
                    if (_screenSelectedShapes.Count > 1)
                    {
                        // MakeGroup works on _screenSelectedShapes, so it is called while the
                        // selection still holds this chain's indices. The selection is cleared
                        // afterwards.
                        MakeGroup();
                        _screenSelectedShapes.Clear();
                        lNumberOfImportedShapes.Clear();
                    }           
                }
            if (lGroupObject)
                pBtEv3ScreenObject = null;
            lSignature = null;
        }
       
    }
}
