/*
 * Builds shape objects for bit and word wizard entries while a screen is loaded from a file, and
 * reports whether the loaded screen refers to any tag. Each read method takes an already-parsed
 * object header and the open stream. It picks a wizard class by the header's object type code (61
 * and 62 for bit wizards, 63 and 64 for word wizards) and lets that object read its own body from
 * the stream. It then appends the shape to _screenShapes and increments its per-type object count.
 * Each appended shape is adjusted afterwards through _screenShapes[Count - 1], so nothing else may
 * be added to that list between the Add and those steps; IsScreenTagAssociatedScreen later walks
 * the same list to test for tag links.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace ClassList
{
        public partial class Screen
        {
            /// <summary>
            /// Reads one bit wizard body from the stream's current position and appends the
            /// resulting shape. Type 61 is read with Read and treated as a command button whose
            /// kind comes from the stored ShapeID. Type 62 is read with Read_Prizm and always
            /// becomes a bit lamp. Any other type reads nothing from the stream and adds nothing.
            /// </summary>
            private void ReadBitWizardObjectInfo_Prizm(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
            {
                // Both branches overwrite this placeholder before using it; it only serves as
                // scratch for the fetch, change and assign-back steps on ev3ScreenObject.
                Shape.EV3Shape shapeEV3Shape = new Shape.EV3Shape();

                // 61 marks a bit button whose exact command is decided only after its body has
                // been read.
                if (pEV3ScreenObject._ObjectType == 61)
                {
                    BitWizard bitWizard = new BitWizard((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                    // Defaults are set before the animation is copied, so the caller's _Animation
                    // is not replaced by a default value.
                    bitWizard.SetDefaultProperties();
                    // The record is fetched, changed and assigned back as a whole, so the new
                    // shape carries the caller's animation setting while its body is read.
                    shapeEV3Shape = bitWizard.ev3ScreenObject;
                    shapeEV3Shape._Animation = pEV3ScreenObject._Animation;
                    bitWizard.ev3ScreenObject = shapeEV3Shape;

                    // Advances the stream by this object's body; the caller continues reading from
                    // wherever this call leaves the position.
                    bitWizard.Read(pFileStream);

                    // After reading, the caller's header record replaces the working record, so
                    // anything the read stored in ev3ScreenObject is not kept; only what was read
                    // into the wizard's other members remains.
                    bitWizard.ev3ScreenObject = pEV3ScreenObject;
                    // From here on _screenShapes[Count - 1] is this wizard, and the remaining
                    // steps set its fields through that list entry.
                    _screenShapes.Add(bitWizard);

                    // Stamps type 61 on the listed shape's record and assigns the record back.
                    shapeEV3Shape = ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject;
                    shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    (_screenShapes[_screenShapes.Count - 1] as Shape).ev3ScreenObject = shapeEV3Shape;

                    // The ShapeID loaded from the file picks the button's action, and each case
                    // sets a Task text, a ShapeName and the matching _shapeID. For example, a
                    // stored PREV gives Task "Goto Previous Screen", ShapeName StrPrev and
                    // _shapeID PREV.
                    switch ((DrawingObjects)bitWizard.ShapeID)
                    {
                        case DrawingObjects.GOTO:
                            bitWizard.Task = Convert.ToString("GoTo Screen");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrGoto;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.GOTO;
                            break;
                        case DrawingObjects.NEXT:
                            bitWizard.Task = Convert.ToString("Goto Next Screen");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrNext;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.NEXT;
                            break;
                        case DrawingObjects.PREV:
                            bitWizard.Task = Convert.ToString("Goto Previous Screen");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrPrev;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.PREV;
                            break;
                        case DrawingObjects.GOTOPOPUPSCREEN:
                            bitWizard.Task = Convert.ToString("Goto Popup Screen");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrPopup;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.GOTOPOPUPSCREEN;
                            break;
                        case DrawingObjects.HIDEPOPUPSCREEN:
                            // Hide-popup buttons get no ShapeName here, only their Task, ID and
                            // popup bounds.
                            bool popupScreenInScreen = false;
                            bitWizard.Task = Convert.ToString("X");

                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.HIDEPOPUPSCREEN;
                            // When the button's bottom-right corner is exactly (10, 10), pixel
                            // data is fetched now and again after the popup bounds are copied from
                            // Prizm3ScreenStructure; a button of any other size skips both calls.
                            if (((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.X == 10 && ((Shape)_screenShapes[_screenShapes.Count - 1]).ShapeBR.Y == 10)
                            {
                                ((BitWizard)_screenShapes[_screenShapes.Count - 1]).getPixelData();
                                popupScreenInScreen = true;
                            }
                            (_screenShapes[_screenShapes.Count - 1] as BitWizard).PopupScreenTL = new System.Drawing.Point((int)this.Prizm3ScreenStructure._TopLeftX, (int)this.Prizm3ScreenStructure._TopLeftY);
                            (_screenShapes[_screenShapes.Count - 1] as BitWizard).PopupScreenBR = new System.Drawing.Point((int)this.Prizm3ScreenStructure._BottomRightX, (int)this.Prizm3ScreenStructure._BottomRightY);
                            (_screenShapes[_screenShapes.Count - 1] as BitWizard).PopUpScreenTop = this.Prizm3ScreenStructure._TopLeftY;
                            (_screenShapes[_screenShapes.Count - 1] as BitWizard).PopUpScreenRight = this.Prizm3ScreenStructure._BottomRightX;

                            // This second fetch runs after PopupScreenTL, PopupScreenBR,
                            // PopUpScreenTop and PopUpScreenRight have been set from the screen
                            // structure.
                            if (popupScreenInScreen)
                            {
                                ((BitWizard)_screenShapes[_screenShapes.Count - 1]).getPixelData();
                            }

                            break;
                        case DrawingObjects.SET:
                            bitWizard.Task = Convert.ToString("Set");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrSet;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.SET;
                            break;
                        case DrawingObjects.RESET:
                            bitWizard.Task = Convert.ToString("Reset");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrReset;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.RESET;
                            break;
                        case DrawingObjects.MOMENTARY:
                            bitWizard.Task = Convert.ToString("Momentary");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrMomentary;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.MOMENTARY;
                            break;
                        case DrawingObjects.TOGGLE:
                            bitWizard.Task = Convert.ToString("Toggle");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrToggle;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.TOGGLE;
                            break;
                        case DrawingObjects.HOLDON:
                            bitWizard.Task = Convert.ToString("Hold On");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrHoldon;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.HOLDON;
                            break;
                        case DrawingObjects.HOLDOFF:
                            bitWizard.Task = Convert.ToString("Hold Off");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrHoldoff;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.HOLDOFF;
                            break;
                        case DrawingObjects.WRITEVALUETOTAG:
                            bitWizard.Task = Convert.ToString(CommonConstants.WriteValueToTag);

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrWriteValueToTag;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.WRITEVALUETOTAG;
                            break;
                        case DrawingObjects.ADDVALUETOTAG:
                            bitWizard.Task = Convert.ToString(CommonConstants.AddAConstantValueToATag);

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrAddValueToTag;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.ADDVALUETOTAG;
                            break;
                        case DrawingObjects.SUBTRACTVALUEFROMTAG:
                            bitWizard.Task = Convert.ToString(CommonConstants.SubtractAConstantValueFromATag);

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrSubTractValueToTag;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.SUBTRACTVALUEFROMTAG;
                            break;
                        case DrawingObjects.ADDTAGS:
                            bitWizard.Task = Convert.ToString(CommonConstants.AddTagBToTagA);

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrAddTags;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.ADDTAGS;
                            break;
                        case DrawingObjects.SUBTRACTTAGS:
                            bitWizard.Task = Convert.ToString(CommonConstants.SubtractTagBFromTagA);

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = "Subtract TagB From TagA";
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.SUBTRACTTAGS;
                            break;
                        case DrawingObjects.PRINT:
                            bitWizard.Task = Convert.ToString("Print Data");

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrPrintData;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.PRINT;
                            break;
                        // A plain bit button keeps whatever Task the read produced; only its name
                        // and ID are set.
                        case DrawingObjects.BITBUTTON:
                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrBitbutton;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.BITBUTTON;

                            break;
                        case DrawingObjects.NEXT_ALARM:
                            bitWizard.Task = CommonConstants.NextAlarm;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.NextAlarm;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.NEXT_ALARM;
                            break;
                        case DrawingObjects.PREV_ALARM:
                            bitWizard.Task = CommonConstants.PrevAlarm;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.PrevAlarm;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.PREV_ALARM;
                            break;
                        case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                            bitWizard.Task = CommonConstants.AcknowledgeAllAlarms;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.AckAllAlarms;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.ACKNOWLEDGE_ALL_ALARMS;
                            break;
                        case DrawingObjects.ACKNOWLEDGE_ALARM:
                            bitWizard.Task = CommonConstants.AcknowledgeAlarm;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.AckAlarm;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.ACKNOWLEDGE_ALARM;
                            break;
                        case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                            bitWizard.Task = CommonConstants.CopyPLCToPrizm;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.CopyPLCToPrizm;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK;
                            break;
                        case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                            bitWizard.Task = CommonConstants.CopyPrizmToPLC;

                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.CopyPrizmToPLC;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;
                            break;
                        // Any ShapeID not listed above, including a value outside the enum, is
                        // treated as a plain bit button, so every shape in this branch ends with a
                        // known _shapeID and a name.
                        default:
                            (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrBitbutton;
                            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.BITBUTTON;
                            break;
                    }

                    // The count is keyed by the final _shapeID, not the stored ShapeID, so an
                    // unknown stored value is counted as a bit button. Convert.ToByte throws
                    // OverflowException if the enum value is above 255.
                    bitWizard.IncrementObjectCount(Convert.ToByte((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID));
                    // The screen's background index selects a row of ColorArray, and columns 0, 1
                    // and 2 are used as red, green and blue. For a row holding 255, 255, 255 the
                    // result is white.
                    bitWizard.ScreenBGColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 2]);
                }
                else if (pEV3ScreenObject._ObjectType == 62)
                {
                    // The setup matches the 61 branch, but no command switch follows, because a
                    // lamp always becomes BITLAMP.
                    BitWizard bitWizard = new BitWizard((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                    bitWizard.SetDefaultProperties();
                    shapeEV3Shape = bitWizard.ev3ScreenObject;
                    shapeEV3Shape._Animation = pEV3ScreenObject._Animation;
                    bitWizard.ev3ScreenObject = shapeEV3Shape;

                    // Lamps read their body with Read_Prizm instead of Read.
                    bitWizard.Read_Prizm(pFileStream);

                    // As in the 61 branch, the caller's record replaces the working one after
                    // reading, and the record is then stamped with type 62.
                    bitWizard.ev3ScreenObject = pEV3ScreenObject;
                    _screenShapes.Add(bitWizard);

                    shapeEV3Shape = ((Shape)_screenShapes[_screenShapes.Count - 1]).ev3ScreenObject;
                    shapeEV3Shape._ObjectType = Convert.ToByte(62);
                    (_screenShapes[_screenShapes.Count - 1] as Shape).ev3ScreenObject = shapeEV3Shape;

                    (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.BITLAMP;
                    (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrBitlamp;

                    // Lamps are counted under BITLAMP and get the same background color lookup as
                    // buttons.
                    bitWizard.IncrementObjectCount(Convert.ToByte((_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID));
                    bitWizard.ScreenBGColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[this._screenPrizm3._ScreenBgColorIndex, 2]);
                }
            }


        /// <summary>
        /// Reads one word wizard body and appends it: type 63 is read with Read and becomes a word
        /// button, and 64 is read with Read_Prizm and becomes a word lamp. Unlike the bit wizard
        /// path, there is no SetDefaultProperties call. The caller's record is set before reading
        /// and kept afterwards, so whatever the read stores in ev3ScreenObject stays on the shape.
        /// Other types read and add nothing.
        /// </summary>
        private void ReadWordWizardObjectInfo_Prizm(FileStream pFileStream, Shape.EV3Shape pEV3ScreenObject)
        {
            Shape.EV3Shape shapeEV3Shape = new Shape.EV3Shape();

            if (pEV3ScreenObject._ObjectType == 63)
            {
                WordWizard windowButton = new WordWizard((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                windowButton.ev3ScreenObject = pEV3ScreenObject;

                // The animation copy writes back the caller's own value, so the record ends up as
                // given.
                shapeEV3Shape = windowButton.ev3ScreenObject;
                shapeEV3Shape._Animation = pEV3ScreenObject._Animation;
                windowButton.ev3ScreenObject = shapeEV3Shape;
                // Reads the button body from the stream's current position; the caller continues
                // from wherever this call leaves it.
                windowButton.Read(pFileStream);

                // The ID is set after the body is read, and getDrawData is called before the shape
                // joins the list.
                windowButton._shapeID = DrawingObjects.WORDBUTTON;
                windowButton.getDrawData();
                _screenShapes.Add(windowButton);

                // Counted under WORDBUTTON; the ShapeName below is set through the list's last
                // element, which is this button.
                windowButton.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDBUTTON));

                (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrWordbutton;
            }
            else if (pEV3ScreenObject._ObjectType == 64)
            {

                // Mirrors the 63 branch, using Read_Prizm for the body and WORDLAMP as both the ID
                // and the count key.
                WordWizard objWordLamp_Prizm = new WordWizard((int)pEV3ScreenObject._TopLeftX, (int)pEV3ScreenObject._TopLeftY, (int)pEV3ScreenObject._BottomRightX, (int)pEV3ScreenObject._BottomRightY);
                objWordLamp_Prizm.ev3ScreenObject = pEV3ScreenObject;

                shapeEV3Shape = objWordLamp_Prizm.ev3ScreenObject;
                shapeEV3Shape._Animation = pEV3ScreenObject._Animation;
                objWordLamp_Prizm.ev3ScreenObject = shapeEV3Shape;
                objWordLamp_Prizm.Read_Prizm(pFileStream);

                objWordLamp_Prizm._shapeID = DrawingObjects.WORDLAMP;
                // As for buttons, getDrawData runs after reading and after the ID is set, and
                // before the Add.
                objWordLamp_Prizm.getDrawData();
                _screenShapes.Add(objWordLamp_Prizm);

                objWordLamp_Prizm.IncrementObjectCount(Convert.ToByte(DrawingObjects.WORDLAMP));

                (_screenShapes[_screenShapes.Count - 1] as Shape).ShapeName = CommonConstants.StrWordlamp;
            }
        }
        /// <summary>
        /// Scans shapes in list order and returns true at the first one linked to a tag. A link is
        /// either a task of a writing command shape that refers to a tag, or an indirect address
        /// tag on any shape. An empty list, or one with no such link, returns false.
        /// </summary>
        public bool IsScreenTagAssociatedScreen()
        {
            ArrayList iTaskIDList = new ArrayList();

            ArrayList taskIDList = new ArrayList();
            DrawingObjects iShapeID = DrawingObjects.NOOBJECT;

            // Every entry is cast to Shape, and both checks below read through that cast.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                iShapeID = (_screenShapes[i] as Shape)._shapeID;

                // Only these command shapes have their task lists checked. GOTO, NEXT, PREV,
                // popup, hold, print, alarm, copy and lamp shapes skip this test but still reach
                // the indirect tag check below.
                if (iShapeID == DrawingObjects.BITBUTTON
                    || iShapeID == DrawingObjects.SET
                    || iShapeID == DrawingObjects.RESET
                    || iShapeID == DrawingObjects.MOMENTARY
                    || iShapeID == DrawingObjects.TOGGLE
                    || iShapeID == DrawingObjects.WRITEVALUETOTAG
                    || iShapeID == DrawingObjects.ADDVALUETOTAG
                    || iShapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                    || iShapeID == DrawingObjects.ADDTAGS
                    || iShapeID == DrawingObjects.SUBTRACTTAGS
                    || iShapeID == DrawingObjects.WORDBUTTON)
                {

                    // Collects every task ID attached to this shape so they can be tested
                    // together.
                    taskIDList = ((_screenShapes[i] as Shape).GetAllTaskID());

                    // TaskManager decides whether any of the collected task IDs refers to a tag.
                    if (TaskManager.IsTaskContainTagID(taskIDList))
                        return true;
                }
                // -1 marks a shape without an indirect address tag, and any other value, on any
                // shape type, makes the screen count as tag-associated. For example, a GOTO button
                // with ShapeIdirectAddressTagID 5 returns true here even though its tasks were
                // never checked.
                if (((_screenShapes[i] as Shape).ShapeIdirectAddressTagID) != -1)
                    return true;

            }

            // Reached only when no shape matched either test.
            return false;

        }
        }
    }
