/*
 * Rebuilds wizard and display-data shapes of a screen from an open screen-file stream, and answers
 * questions about the screen's shape list and its screen keys. Each Read...ObjectInfo method
 * receives an object header that the caller has already read. It builds the matching shape from
 * the header's corners, lets the shape's Read consume its own bytes from the stream, and appends
 * the shape to _screenShapes, so shapes land in file order. The search methods walk _screenShapes,
 * opening one level of groups where they look inside groups at all. The boolean checks stop at the
 * first match, while the _usage forms collect every match as a report row.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace ClassList
{
    public partial class Screen
    {
        #region " Private Functions "

        // This function reads the BitWizard object information from the ev3 screen file.
        private void ReadBitWizardObjectInfo(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            // Scratch record; each use below fetches a shape's ev3ScreenObject, changes one field
            // and stores the record back through the property.
            Shape.EV3Shape objectType = new Shape.EV3Shape();
            // Only the two bit wizard object types are handled; a header of any other type returns
            // without reading from the stream or adding a shape.
            if (pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD)
            {
                BitWizard bitWizard;
                // The header's corners, converted to int, become the wizard's top-left and
                // bottom-right.
                bitWizard = new BitWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));
                // Defaults are applied before anything is read, so values set later by Read or by
                // this method take precedence over them.
                bitWizard.SetDefaultProperties();

				// The popup origin is taken from Prizm3ScreenStructure's top-left corner and is in
				// place before Read runs.
				bitWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
				bitWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;

                // Only the header's animation value is copied into the wizard's own record before
                // Read, so Read works with that setting while the record keeps its other fields.
                objectType = bitWizard.ev3ScreenObject;
                objectType._Animation = pEV3ScreenObject._Animation;
                bitWizard.ev3ScreenObject = objectType;
                // Read consumes this object's bytes, so the stream must be positioned at the start
                // of the wizard's data.
                bitWizard.Read(pFileStream);
                // After Read the wizard's record is replaced as a whole by the caller's header, so
                // anything Read placed in that record is dropped; the type byte is overwritten
                // just below.
                bitWizard.ev3ScreenObject = pEV3ScreenObject;

                // The wizard is appended here, so index Count - 1 refers to it in every statement
                // that follows; the list must not change before this method ends.
                _screenShapes.Add(bitWizard);
                objectType = ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject;
                // Every bit wizard is stored with object type 61, whatever type byte the header
                // carried.
                objectType._ObjectType = Convert.ToByte(61);
                ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject = objectType;
                // The shape ID found on the wizard after Read selects the Task text, the display
                // name and _shapeID; in every listed case the ID written equals the case label, so
                // only unlisted IDs are changed, by the default.
                switch ((DrawingObjects)bitWizard.ShapeID)
                {
                    case DrawingObjects.GOTO:
                        bitWizard.Task = Convert.ToString("GoTo Screen");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrGoto;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.GOTO;
                        break;

                    case DrawingObjects.NEXT:
                        bitWizard.Task = Convert.ToString("Goto Next Screen");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrNext;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.NEXT;
                        break;

                    case DrawingObjects.PREV:
                        bitWizard.Task = Convert.ToString("Goto Previous Screen");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrPrev;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PREV;
                        break;

                    case DrawingObjects.GOTOPOPUPSCREEN:
                        bitWizard.Task = Convert.ToString("Goto Popup Screen");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrPopup;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.GOTOPOPUPSCREEN;
                        break;

                    case DrawingObjects.HIDEPOPUPSCREEN:
						// Records whether pixel data was fetched before the popup rectangle was
						// set, so that it can be fetched again once it is.
						bool bPopupLoaded = false;
						bitWizard.Task = Convert.ToString("X");
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HIDEPOPUPSCREEN;

						// Only a wizard whose bottom-right corner is exactly (10, 10) takes this
						// path; at any other size getPixelData is not called in this case.
						if ((((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X == 10) & (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y == 10))
						{
							((BitWizard)_screenShapes[_screenShapes.Count - 1]).getPixelData();
							bPopupLoaded = true;
						}

                        ((BitWizard) _screenShapes[_screenShapes.Count - 1]).PopupScreenTL = new System.Drawing.Point((int) Prizm3ScreenStructure._TopLeftX,(int) Prizm3ScreenStructure._TopLeftY);
                        ((BitWizard)_screenShapes[_screenShapes.Count - 1]).PopupScreenBR = new System.Drawing.Point((int)Prizm3ScreenStructure._BottomRightX, (int)Prizm3ScreenStructure._BottomRightY);
                        ((BitWizard)_screenShapes[_screenShapes.Count - 1]).PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
                        ((BitWizard)_screenShapes[_screenShapes.Count - 1]).PopUpScreenRight = Prizm3ScreenStructure._BottomRightX;

						// The second getPixelData call runs only when the first one did, now after
						// PopupScreenTL, PopupScreenBR, top and right have been taken from
						// Prizm3ScreenStructure.
						if (bPopupLoaded)
						{
							((BitWizard)_screenShapes[_screenShapes.Count - 1]).getPixelData();
						}

                        break;

                    case DrawingObjects.SET:
                        bitWizard.Task = Convert.ToString("Set");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrSet;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SET;
                        break;

                    case DrawingObjects.RESET:
                        bitWizard.Task = Convert.ToString("Reset");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrReset;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RESET;
                        break;

                    case DrawingObjects.MOMENTARY:
                        bitWizard.Task = Convert.ToString("Momentary");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrMomentary;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.MOMENTARY;
                        break;

                    case DrawingObjects.TOGGLE:
                        bitWizard.Task = Convert.ToString("Toggle");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrToggle;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TOGGLE;
                        break;

                    case DrawingObjects.HOLDON:
                        bitWizard.Task = Convert.ToString("Hold On");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrHoldon;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HOLDON;
                        break;

                    case DrawingObjects.HOLDOFF:
                        bitWizard.Task = Convert.ToString("Hold Off");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrHoldoff;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.HOLDOFF;
                        break;

                    case DrawingObjects.WRITEVALUETOTAG:
                        // The tag arithmetic cases take their Task text from CommonConstants
                        // rather than from a literal.
                        bitWizard.Task = Convert.ToString(CommonConstants.WriteValueToTag);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrWriteValueToTag;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.WRITEVALUETOTAG;
                        break;

                    case DrawingObjects.ADDVALUETOTAG:
                        bitWizard.Task = Convert.ToString(CommonConstants.AddAConstantValueToATag);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrAddValueToTag;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADDVALUETOTAG;
                        break;

                    case DrawingObjects.SUBTRACTVALUEFROMTAG:
                        bitWizard.Task = Convert.ToString(CommonConstants.SubtractAConstantValueFromATag);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrSubTractValueToTag;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SUBTRACTVALUEFROMTAG;

                        break;

                    case DrawingObjects.ADDTAGS:
                        bitWizard.Task = Convert.ToString(CommonConstants.AddTagBToTagA);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrAddTags;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADDTAGS;
                        break;

                    case DrawingObjects.SUBTRACTTAGS:
                        bitWizard.Task = Convert.ToString(CommonConstants.SubtractTagBFromTagA);
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = "Subtract TagB From TagA";
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SUBTRACTTAGS;
                        break;

                    case DrawingObjects.PRINT:
                        bitWizard.Task = Convert.ToString("Print Data");
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrPrintData;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PRINT;
                        break;

                    // Only the name and ID are set for a bit button; Task keeps whatever value it
                    // had after Read.
                    case DrawingObjects.BITBUTTON:
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrBitbutton;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        break;

                    case DrawingObjects.NEXT_ALARM:
                        bitWizard.Task = CommonConstants.NextAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.NextAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.NEXT_ALARM;
                        break;

                    case DrawingObjects.PREV_ALARM:
                        bitWizard.Task = CommonConstants.PrevAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.PrevAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.PREV_ALARM;
                        break;

                    case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                        bitWizard.Task = CommonConstants.AcknowledgeAllAlarms;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.AckAllAlarms;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ACKNOWLEDGE_ALL_ALARMS;
                        break;

                    case DrawingObjects.ACKNOWLEDGE_ALARM:
                        bitWizard.Task = CommonConstants.AcknowledgeAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.AckAlarm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ACKNOWLEDGE_ALARM;
                        break;


                    case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                        bitWizard.Task = CommonConstants.CopyPLCToPrizm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.CopyPLCToPrizm;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK;
                        break;

                    case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                        bitWizard.Task = CommonConstants.CopyPrizmToPLC;
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.CopyPrizmToPLC;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;
                        break;

                    // Any other value, including one with no name in the enum, is relabelled as a
                    // bit button, so every bit wizard ends with one of the IDs listed above.
                    default:
                        ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrBitbutton;
                        ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                        break;
                }
                // Counting happens after the switch, so the count goes to the final ID; for
                // example, an unlisted ID is counted as BITBUTTON.
                bitWizard.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
                // The background colour is looked up in the product colour table: row
                // _ScreenBgColorIndex, with columns 0, 1 and 2 passed as red, green and blue.
                bitWizard.ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
            }
            else if (pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_BIT_WIZARD_REGISTER)
            {
                // The register form goes through the same build, defaults, popup origin,
                // animation, Read and header steps as the bit wizard above, but has no switch.
                BitWizard bitWizard;

                bitWizard = new BitWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));
                bitWizard.SetDefaultProperties();

				bitWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
				bitWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;

                objectType = bitWizard.ev3ScreenObject;
                objectType._Animation = pEV3ScreenObject._Animation;
                bitWizard.ev3ScreenObject = objectType;
                bitWizard.Read(pFileStream);
                bitWizard.ev3ScreenObject = pEV3ScreenObject;

                _screenShapes.Add(bitWizard);
                objectType = ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject;
                // The stored type becomes 62, and the shape is always a bit lamp, whatever ID Read
                // left on it.
                objectType._ObjectType = Convert.ToByte(62);
                ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject = objectType;
				((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITLAMP;
                ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrBitlamp;

                // Counted under BITLAMP because _shapeID was set just above.
                bitWizard.IncrementObjectCount(Convert.ToByte(((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID));
                bitWizard.ScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_screenPrizm3._ScreenBgColorIndex, 2]);
            }
        } 
		#endregion

		#region " Private Functions "

		// This function reads the WordWizard object information from the ev3 screen file.
		private void ReadWordWizardObjectInfo(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            Shape.EV3Shape objectType = new Shape.EV3Shape();

            // As with bit wizards, a header of any other type is ignored and nothing is read from
            // the stream.
            if (pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD)
            {
                WordWizard wordWizard;
                wordWizard = new WordWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));

                // Unlike the bit wizard, the header is attached before Read and is not replaced
                // afterwards.
                wordWizard.ev3ScreenObject = pEV3ScreenObject;
                objectType = wordWizard.ev3ScreenObject;
                objectType._Animation = pEV3ScreenObject._Animation;
                wordWizard.ev3ScreenObject = objectType;

				wordWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
				wordWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;

				// Read consumes this object's bytes after the popup origin is in place.
				wordWizard.Read(pFileStream);
                // _shapeID is set after Read, so any ID Read stored is overridden, and before
                // getDrawData, which therefore runs with the button ID.
                wordWizard._shapeID = DrawingObjects.WORDBUTTON;
                wordWizard.getDrawData();
                // The shape is appended before the name is set, so the name assignment below
                // reaches it through the last list index.
                _screenShapes.Add(wordWizard);
                wordWizard.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDBUTTON));

                ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrWordbutton;
            }
            else if (pEV3ScreenObject._ObjectType == (byte)CommonConstants.ObjectType.OBJECT_WORD_WIZARD_REGISTER)
            {
                // Register form: the same steps, except that the shape becomes a WORDLAMP, is
                // counted as one and is named as a word lamp.
                WordWizard wordWizard;
                wordWizard = new WordWizard(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));

                wordWizard.ev3ScreenObject = pEV3ScreenObject;
                objectType = wordWizard.ev3ScreenObject;
                objectType._Animation = pEV3ScreenObject._Animation;
                wordWizard.ev3ScreenObject = objectType;

				wordWizard.PopUpScreenLeft = Prizm3ScreenStructure._TopLeftX;
				wordWizard.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;

				wordWizard.Read(pFileStream);
                wordWizard._shapeID = DrawingObjects.WORDLAMP;
                wordWizard.getDrawData();
                _screenShapes.Add(wordWizard);
                wordWizard.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDLAMP));

                ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeName = CommonConstants.StrWordlamp;
            }
        }

        // This function reads the display data object information from the ev3 screen file.
        private void ReadDisplayDataObjectInfo(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            // Type bytes 4, 5 and 6 select coil, register and register-text display shapes; any
            // other value reads nothing and adds nothing.
            if (pEV3ScreenObject._ObjectType == 4)
            {
                CoilDisplayData coilDisplayData;

                coilDisplayData = new CoilDisplayData(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));

                // In all three branches the header is attached before Read, and this method
                // changes nothing after Read, so no type byte is rewritten here.
                coilDisplayData.ev3ScreenObject = pEV3ScreenObject;
                coilDisplayData.Read(pFileStream);
                _screenShapes.Add(coilDisplayData);
            }
            else if (pEV3ScreenObject._ObjectType == 5)
            {
                RegisterDisplayData registerDisplayData;

                registerDisplayData = new RegisterDisplayData(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));

                registerDisplayData.ev3ScreenObject = pEV3ScreenObject;
                registerDisplayData.Read(pFileStream);
                _screenShapes.Add(registerDisplayData);
            }
            else if (pEV3ScreenObject._ObjectType == 6)
            {
                RegisterTextDisplayData registerTextDisplayData;

                registerTextDisplayData = new RegisterTextDisplayData(Convert.ToInt32(pEV3ScreenObject._TopLeftX), Convert.ToInt32(pEV3ScreenObject._TopLeftY), Convert.ToInt32(pEV3ScreenObject._BottomRightX), Convert.ToInt32(pEV3ScreenObject._BottomRightY));
                registerTextDisplayData.ev3ScreenObject = pEV3ScreenObject;
                registerTextDisplayData.Read(pFileStream);
                _screenShapes.Add(registerTextDisplayData);
            }
        }

        // This function returns the index of the object in the shape array from the object number.
        // Each screen object has an object number associated with it. When there is a option to jump to that object
        // through this dialog we can get the list of the object nmber and the index of the object in the shape list
        // using this function.
        private int GetObjectIndex(int pObjectNumber)
        {
            // Linear scan of the top-level list only: shapes inside groups are not examined, and
            // if numbers repeat, the first shape with a matching ScreenObjectNumber wins.
            for (int i = 0; i <= _screenShapes.Count - 1; i++)
            {
                if (((Shape)_screenShapes[i]).ScreenObjectNumber == pObjectNumber)
                {
                    return i;
                }
            }
            // -1 means that no top-level shape carries that number, which includes an empty list;
            // callers must check for it before indexing.
            return (-1);
        }

        // This function gets the addbutton indices.
        private int[] GetButtonIndices()
        {
            // The result holds top-level indices into _screenShapes in ascending order, each at
            // most once; for shapes [GOTO, group of BITMAP and BITLAMP, BITMAP] it is {0, 1}, the
            // group qualifying through its lamp.
            int[] _ShapeIndices = null;
            ArrayList _shapeIndicesAL = new ArrayList();
            for (int i = 0; i <= _screenShapes.Count - 1; i++)
            {
                // If it is a group look for objects in it.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    // Only direct members are checked; a group nested inside a group is not
                    // opened.
                    for (int j = 0; j <= ((Group)_screenShapes[i]).ShapesInGroup.Count - 1; j++)
                    {
                        if (IsAddButtonIndex((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]))
                        {
                            // A member qualifies when IsAddButtonIndex accepts it and it is none
                            // of these seven picture, text, trend and cursor kinds.
                            if ((((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.BITMAP &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.ADVANCEDPICTURE &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.TEXTWIZARD &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.TREND &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.HISTORICALTRENDS &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.XYTREND &&
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID != DrawingObjects.CURSOR))
                            {
                                _shapeIndicesAL.Add(i);
                                // break stops at the first qualifying member, so the group's index
                                // is added only once.
                                break;
                            }
                        }
                    }
                }
                // For a group this test is false, because GROUP is not in IsAddButtonIndex's list,
                // so a group is never added a second time here.
                if (IsAddButtonIndex((Shape)_screenShapes[i]))
                {
                    if ((((Shape)_screenShapes[i])._shapeID != DrawingObjects.BITMAP &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.ADVANCEDPICTURE &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.TEXTWIZARD &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.TREND &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.HISTORICALTRENDS &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.XYTREND &&
                        ((Shape)_screenShapes[i])._shapeID != DrawingObjects.CURSOR))
                        _shapeIndicesAL.Add(i);
                }
            }
            // An empty list yields a zero-length array, not null; the elements are boxed ints, so
            // CopyTo into an int[] works.
            _ShapeIndices = new int[_shapeIndicesAL.Count];
            _shapeIndicesAL.CopyTo(_ShapeIndices, 0);
            _shapeIndicesAL.Clear();
            _shapeIndicesAL = null;
            return _ShapeIndices;
        }


        // This function returns true if the object is a button.
        private bool IsAddButtonIndex(Shape pShape)
        {
            // This is not valid for text based products.
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                // On a text-based product every shape is rejected, so GetButtonIndices returns an
                // empty array.
                return false;
            }

            // A plain membership test against a fixed list of IDs; GROUP is absent from it, which
            // keeps GetButtonIndices from counting a group twice.
            if (pShape._shapeID == DrawingObjects.WORDBUTTON ||
                pShape._shapeID == DrawingObjects.WORDLAMP ||
                pShape._shapeID == DrawingObjects.BITBUTTON ||
                pShape._shapeID == DrawingObjects.GOTO ||
                pShape._shapeID == DrawingObjects.NEXT ||
                pShape._shapeID == DrawingObjects.PREV ||
                pShape._shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                pShape._shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                pShape._shapeID == DrawingObjects.SET ||
                pShape._shapeID == DrawingObjects.RESET ||
                pShape._shapeID == DrawingObjects.MOMENTARY ||
                pShape._shapeID == DrawingObjects.TOGGLE ||
                pShape._shapeID == DrawingObjects.HOLDON ||
                pShape._shapeID == DrawingObjects.HOLDOFF ||
                pShape._shapeID == DrawingObjects.WRITEVALUETOTAG ||
                pShape._shapeID == DrawingObjects.ADDVALUETOTAG ||
                pShape._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                pShape._shapeID == DrawingObjects.ADDTAGS ||
                pShape._shapeID == DrawingObjects.SUBTRACTTAGS ||
                pShape._shapeID == DrawingObjects.PRINT ||
                pShape._shapeID == DrawingObjects.TEXTWIZARD ||
                pShape._shapeID == DrawingObjects.BITLAMP ||
                pShape._shapeID == DrawingObjects.BITMAP ||
                pShape._shapeID == DrawingObjects.ADVANCEDPICTURE ||
                pShape._shapeID == DrawingObjects.CURSOR ||
                pShape._shapeID == DrawingObjects.KEYPAD ||
                pShape._shapeID == DrawingObjects.CUSTOMKEYPAD ||
                pShape._shapeID == DrawingObjects.KEYPADWITHTAG ||
                pShape._shapeID == DrawingObjects.ASCIIKEYPAD ||
                pShape._shapeID == DrawingObjects.KEYPADPASSWORD ||
                pShape._shapeID == DrawingObjects.ANALOGMETER ||
                pShape._shapeID == DrawingObjects.ADVANGMETER ||
                pShape._shapeID == DrawingObjects.DATAENTRYCOIL ||
                pShape._shapeID == DrawingObjects.TREND ||
                pShape._shapeID == DrawingObjects.XYTREND ||
                pShape._shapeID == DrawingObjects.HISTORICALTRENDS ||
                pShape._shapeID == DrawingObjects.DATAENTRYREGISTER ||
                pShape._shapeID == DrawingObjects.PREV_ALARM ||
                pShape._shapeID == DrawingObjects.NEXT_ALARM ||
                pShape._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                pShape._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                pShape._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                pShape._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK ||
                pShape._shapeID == DrawingObjects.ALARM )
            {
                return true;
            }
            else
                return false;
        }
		#endregion

		#region " Public Functions "

		// This function returns the true flag, if the screen number given is used in any task.
		public bool IsScreenUsedInAnyTask(int pScreenNumber)
        {
            DrawingObjects _ShapeId = DrawingObjects.NOOBJECT;

            // Only top-level shapes of these four kinds are asked, and each checks its own tasks;
            // group members and other kinds are not examined.
            for (int _idx = 0; _idx <= _screenShapes.Count - 1; _idx++)
            {
                _ShapeId = ((Shape)_screenShapes[_idx])._shapeID;
                if ((_ShapeId == DrawingObjects.BITBUTTON || _ShapeId == DrawingObjects.GOTO ||
                     _ShapeId == DrawingObjects.GOTOPOPUPSCREEN || _ShapeId == DrawingObjects.WORDBUTTON))
                {
                    if (((Shape)_screenShapes[_idx]).IsScreenUsedInAnyTask(pScreenNumber))
                        return true;
                }
            }

            // Check the TaskManager tasks for the screen key action tasks.
            for (int _idx = 0; _idx <= _screenScreenKeys.Count - 1; _idx++)
            {
                // Each screen key's three task lists are checked the same way: only tasks whose
                // code is GoToScreen are fetched, at the index from GetTaskIDIndex, and compared
                // on ScreenNumber.
                for (int _idx1 = 0; _idx1 < _screenScreenKeys[_idx].PressTaskIDList.Count; _idx1++)
                {
                    if (TaskManager.GetTaskCode(_screenScreenKeys[_idx].PressTaskIDList[_idx1]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task _Task =
                            TaskManager.TaskManagerTasks[
                                            TaskManager.GetTaskIDIndex(_screenScreenKeys[_idx].PressTaskIDList[_idx1])];
                        if (_Task.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
                for (int _idx1 = 0; _idx1 < _screenScreenKeys[_idx].PressedTaskIDList.Count; _idx1++)
                {
                    if (TaskManager.GetTaskCode(_screenScreenKeys[_idx].PressedTaskIDList[_idx1]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task _Task =
                            TaskManager.TaskManagerTasks[
                                            TaskManager.GetTaskIDIndex(_screenScreenKeys[_idx].PressedTaskIDList[_idx1])];
                        if (_Task.ScreenNumber == pScreenNumber) 
                            return true;
                    }
                }
                for (int _idx1 = 0; _idx1 < _screenScreenKeys[_idx].ReleasedTaskIDList.Count; _idx1++)
                {
                    if (TaskManager.GetTaskCode(_screenScreenKeys[_idx].ReleasedTaskIDList[_idx1]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task _Task =
                            TaskManager.TaskManagerTasks[
                                            TaskManager.GetTaskIDIndex(_screenScreenKeys[_idx].ReleasedTaskIDList[_idx1])];
                        if (_Task.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
            }
            // Reached only when no object and no key task targets pScreenNumber, which includes
            // the case where both lists are empty.
            return false;
        } 
		#endregion

        #region Screen usage

        /// <summary>
        /// Replaces the three screen task lists (before showing, while showing, after hiding).
        /// A null list leaves that list empty.
        /// </summary>
        public void SetScreenTasksListIDList(List<int> pBeforeShowingTaskIDList, List<int> pWhileShowingTaskIDList, List<int> pAfterHidingTaskIDList)
        {
            // The lists are stored by reference, not copied, so later changes the caller makes to
            // them appear in the screen's lists.
            _screenBSTaskIDList = pBeforeShowingTaskIDList ?? new List<int>();
            _screenWSTaskIDList = pWhileShowingTaskIDList ?? new List<int>();
            _screenAHTaskIDList = pAfterHidingTaskIDList ?? new List<int>();
            // Marks the screen as changed even when the new lists match the old ones.
            DirtyFlag = true;
        }

        /// <summary>
        /// Reporting form of IsScreenUsedInAnyTask: every object task and screen key task of this
        /// screen that goes to screen pScreenNumber adds one ScreenTaskUsage to scrObjListVarInfo,
        /// reported against actualScreenNumber (this screen's number as the user sees it).
        /// </summary>
        public void IsScreenUsedInAnyTask_usage(int pScreenNumber, ref ArrayList scrObjListVarInfo, int actualScreenNumber)
        {
            // Because the list is passed by ref, a null argument is replaced here and the caller
            // receives the new list.
            if (scrObjListVarInfo == null)
                scrObjListVarInfo = new ArrayList();
            // Unlike the boolean form, this scan does not stop at a hit; every matching task adds
            // its own row.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                DrawingObjects shapeID = shape._shapeID;
                // The same four kinds IsScreenUsedInAnyTask asks; the shape reports its own tasks.
                if (shapeID == DrawingObjects.BITBUTTON || shapeID == DrawingObjects.GOTO ||
                    shapeID == DrawingObjects.GOTOPOPUPSCREEN || shapeID == DrawingObjects.WORDBUTTON)
                    shape.IsScreenUsedInAnyTask_usage(pScreenNumber, ref scrObjListVarInfo, Convert.ToInt32(shape.ObjectID), actualScreenNumber);
            }

            // For each key, the three lists are reported in press, pressed, released order, so
            // each key's rows come in that order.
            for (int iKey = 0; iKey < _screenScreenKeys.Count; iKey++)
            {
                AddKeyTaskUsage(_screenScreenKeys[iKey], _screenScreenKeys[iKey].PressTaskIDList, "PressTask", TaskIdentification.PressTask, pScreenNumber, actualScreenNumber, scrObjListVarInfo);
                AddKeyTaskUsage(_screenScreenKeys[iKey], _screenScreenKeys[iKey].PressedTaskIDList, "PressedTask", TaskIdentification.PressedTask, pScreenNumber, actualScreenNumber, scrObjListVarInfo);
                AddKeyTaskUsage(_screenScreenKeys[iKey], _screenScreenKeys[iKey].ReleasedTaskIDList, "ReleasedTask", TaskIdentification.ReleasedTask, pScreenNumber, actualScreenNumber, scrObjListVarInfo);
            }
        }

        /// <summary>
        /// Adds one ScreenTaskUsage for each ID in plstTaskIDs that is a GoToScreen task aimed at
        /// pScreenNumber; pstrTaskKind labels the row, and pTaskKind is stored as its integer
        /// value.
        /// </summary>
        private static void AddKeyTaskUsage(GlobalKeys pKey, List<int> plstTaskIDs, string pstrTaskKind, TaskIdentification pTaskKind,
            int pScreenNumber, int pActualScreenNumber, ArrayList parrUsage)
        {
            for (int i = 0; i < plstTaskIDs.Count; i++)
            {
                // Tasks of other kinds are skipped before the lookup, so only GoToScreen tasks are
                // fetched from TaskManagerTasks.
                if (TaskManager.GetTaskCode(plstTaskIDs[i]) != Convert.ToInt16(TaskCode.GoToScreen))
                    continue;
                Task objTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(plstTaskIDs[i])];
                if (objTask.ScreenNumber != pScreenNumber)
                    continue;
                CommonConstants.ScreenTaskUsage usage = new CommonConstants.ScreenTaskUsage();
                usage.ScreenNumber = pActualScreenNumber;
                // Keys have no position, so the row names the key by FirstKeyNumber and uses "-"
                // as the coordinate; key 3 with a matching press task gives "Screen Key 3" and a
                // TaskName starting "PressTask : ".
                usage.ObjectText = "Screen Key " + pKey.FirstKeyNumber.ToString();
                usage.Coordinate = "-";
                usage.TaskName = pstrTaskKind + " : " + CommonConstants.GetTaskName((TaskCode)objTask.TaskCode);
                usage.iClassIdentification = ClassIdentification.KEYTASK_CLASS;
                usage.iEntityId = pKey.FirstKeyNumber;
                usage.screenTaskType = Convert.ToInt32(pTaskKind);
                // The task ID is kept so the row points at the exact task that matched, not just
                // the key.
                usage.screenTaskID = plstTaskIDs[i];
                parrUsage.Add(usage);
            }
        }

        /// <summary>
        /// True when a data entry register of the screen (top level or in a group) opens popup
        /// screen pScreenNumber (the 65001.. register popups).
        /// </summary>
        public bool IsDataEntryObjectAssigned(int pScreenNumber)
        {
            // Group members are checked one level deep; the group shape itself is not tested.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                Shape shape = (Shape)_screenShapes[i];
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    foreach (object member in ((Group)shape).ShapesInGroup)
                    {
                        if (IsDataEntryWithPopup((Shape)member, pScreenNumber))
                            return true;
                    }
                }
                else if (IsDataEntryWithPopup(shape, pScreenNumber))
                    return true;
            }
            return false;
        }

        private static bool IsDataEntryWithPopup(Shape pShape, int pScreenNumber)
        {
            // The cast to RegisterDataEntry is reached only when the ID test passes, since &&
            // stops at the first false operand.
            return pShape._shapeID == DrawingObjects.DATAENTRYREGISTER && ((RegisterDataEntry)pShape).PopUpScreenNumber == pScreenNumber;
        }

        /// <summary>
        /// Holds the rows from the latest IsDataEntryObjectAssigned_usage call and is replaced by
        /// each new call.
        /// </summary>
        private List<CommonConstants.ScreenTaskUsage> _screenDataEntryObjectUsage = new List<CommonConstants.ScreenTaskUsage>();

        /// <summary>
        /// Reporting form of IsDataEntryObjectAssigned: lists the data entry registers of the
        /// screen that open popup screen pScreenNumber in DataEntryObjectUsage (emptied first).
        /// </summary>
        public void IsDataEntryObjectAssigned_usage(int pScreenNumber)
        {
            // A new list is created rather than clearing the old one, so a list obtained after an
            // earlier call keeps its rows.
            _screenDataEntryObjectUsage = new List<CommonConstants.ScreenTaskUsage>();
            foreach (object item in _screenShapes)
            {
                Shape shape = (Shape)item;
                // The candidates are either a group's direct members or the single shape itself,
                // so a group never produces a row of its own.
                List<Shape> lstCandidates = new List<Shape>();
                if (shape._shapeID == DrawingObjects.GROUP)
                {
                    foreach (object member in ((Group)shape).ShapesInGroup)
                        lstCandidates.Add((Shape)member);
                }
                else
                    lstCandidates.Add(shape);
                foreach (Shape candidate in lstCandidates)
                {
                    if (!IsDataEntryWithPopup(candidate, pScreenNumber))
                        continue;
                    CommonConstants.ScreenTaskUsage usage = new CommonConstants.ScreenTaskUsage();
                    // Rows carry this screen's ScreenNumber, whereas the key-task report takes the
                    // number to show as a parameter.
                    usage.ScreenNumber = ScreenNumber;
                    usage.ObjectText = candidate.ShapeName;
                    // The coordinate is the shape's top-left corner; for example, ShapeTL (40,
                    // 120) gives "( X = 40 Y = 120 )".
                    usage.Coordinate = "( X = " + candidate.ShapeTL.X.ToString() + " Y = " + candidate.ShapeTL.Y.ToString() + " )";
                    usage.TaskName = "Popup screen of data entry";
                    usage.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                    usage.iEntityId = Convert.ToInt32(candidate.ObjectID);
                    _screenDataEntryObjectUsage.Add(usage);
                }
            }
        }

        #endregion
	}
}
