/*
 * Builds the factory hardware test (FHWT) screens by adding text labels and register objects to
 * _screenShapes, drawing each one into a memory graphics context, and then wiring key tasks for
 * those screens. Each Add...OnScreenFP method that branches on the product checks 4030
 * compatibility first and uses SetPropertiesOfTextObject4030; otherwise, if the product is
 * 4020-compatible, it uses the shorter SetPropertiesOfTextObject4020. A product matching neither
 * check adds nothing. Most layout methods reset the shared _objZLevel to 1 and raise it after each
 * object, so the shapes from one call get rising z-levels. SetFHWTScreenKeyTasksFor4030 matches
 * the screen name against fixed names and then appends GlobalKeys to _screenScreenKeys, appends
 * tasks to _screenBSTaskIDList, or binds a tag to a data-entry register. For the SW0125 tag that
 * register must already be in _screenShapes, so the layout call has to come first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Lays out the FHWT mode screen: a title, a serial-number label, three function-key labels
        /// and, on 4030 products, a numeric data-entry register.
        /// </summary>
        public void AddFHWTModeOnScreenFP(int piProductId, int piScreenNo)
        {
            // 4030 compatibility is tested before 4020 compatibility, so a product that passes
            // both checks gets the 4030 layout.
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                // The z-level restarts at 1 on every call, and the increments between labels give
                // the five labels levels 1 to 5.
                _objZLevel = 1;
                // After the four style values, the coordinates are bottom-right first and then
                // top-left, so this title occupies the box from (32,2) to (86,10).
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 86, 10, 32, 2, "FHWT MODE", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 89, 23, 5, 15, "Serial Number:", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 43, 60, 1, 52, "F1:NEXT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 124, 60, 82, 52, "F2:PREV", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 84, 50, 42, 42, "F3:EXIT", _objZLevel, true);

                // The register below is drawn into a memory context that spans the
                // Prizm3ScreenStructure screen bounds.
                Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                RegisterDataEntry theRDE = new RegisterDataEntry();

                // The register is added to the list before its properties are set. The list holds
                // the same object, so the setters that follow still apply to the stored entry.
                _screenShapes.Add(theRDE);
                // Marks that this screen now contains a data-entry object.
                _screenIsDataEntryObjectPresent = true;
                (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.DATAENTRYREGISTER;
                theRDE.ShapeBorder = 0;
                theRDE.ShapeFont = 0;
                theRDE.ShapeTextColor = System.Drawing.Color.Black;
                theRDE.DataType = 0;
                theRDE.Keypad = false;
                theRDE.ObjectNumber = 1;
                theRDE.ScreenName = "Numeric Keypad";
                // SetFHWTScreenKeyTasksFor4030 uses this same value, 64951, as the GoToScreen
                // target for the Mode Selection Menu. The 4020 variant in AddFHWTTestsOnScreenFP
                // uses 64952 instead.
                theRDE.ScreenNumber = 64951;
                theRDE.PopUpScreenNumber = 65001;
                // HighLimit equals uint.MaxValue, so together with LowLimit 0 the register accepts
                // the whole unsigned 32-bit range.
                theRDE.HighLimit = 4294967295;
                theRDE.LowLimit = 0;
                theRDE.NumberOfDigits = 6;
                theRDE._shapeID = DrawingObjects.DATAENTRYREGISTER;
                theRDE.SetTextColor(System.Drawing.Color.Black);
                // The entry box runs from (69,25) to (117,33), to the right of the Serial Number
                // label.
                theRDE.SetBottomRight(117, 33);
                theRDE.SetTopLeft(69, 25);
                // Reads the popup screen, screen number and object number assigned above, so those
                // three must be set before this call.
                theRDE.SetTasksForFactoryScreenObject(theRDE.PopUpScreenNumber, theRDE.ScreenNumber, theRDE.ObjectNumber);
                // Called only after both corners have been set.
                theRDE.SetTotalSize();
                // Takes the current z-level and then advances it for anything added next.
                theRDE._shapeZLevel = _objZLevel++;
                theRDE.Draw(g);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                // The 4020 branch adds labels only, on two 16-pixel rows: the title and F3 on the
                // top row, F1 and F2 on the row below.
                _objZLevel = 1;
                SetPropertiesOfTextObject4020(48, 16, 0, 0, "FHWT", _objZLevel);
                _objZLevel++;
                SetPropertiesOfTextObject4020(84, 32, 0, 16, "F1:NEXT", _objZLevel);
                _objZLevel++;
                SetPropertiesOfTextObject4020(192, 32, 108, 16, "F2:PREV", _objZLevel);
                _objZLevel++;
                SetPropertiesOfTextObject4020(192, 16, 108, 0, "F3:EXIT", _objZLevel);
            }

        }

        /// <summary>
        /// Lists the hardware tests and their keys. On 4030 products the screen is only labels; on
        /// 4020 products it instead shows a serial-number label followed by a numeric entry
        /// register.
        /// </summary>
        public void AddFHWTTestsOnScreenFP(int piProductId, int piScreenNo)
        {

            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                _objZLevel = 1;
                // All seven 4030 labels start near the left edge and sit on rows spaced about 11
                // pixels apart, with the navigation keys on the bottom row.
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 76, 9, 10, 1, "F4:LCD TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 94, 20, 10, 12, "F5:KEYPAD TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 76, 32, 10, 24, "F6:RTC TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 100, 42, 10, 34, "KEY1:FLASH TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 106, 53, 10, 45, "KEY2:EEPROM TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 43, 63, 1, 55, "F1:NEXT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 122, 63, 80, 55, "F2:PREV", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {

                _objZLevel = 1;
                // The label box runs from (24,0) to (180,16), which is the top row of the 4020
                // display.
                int x1 = 180, y1 = 16, x2 = 24, y2 = 0;
                string strValue = "SERIAL NUMBER";
                SetPropertiesOfTextObject4020(x1, y1, x2, y2, strValue, _objZLevel++);

                Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                RegisterDataEntry theRDE = new RegisterDataEntry();

                _screenShapes.Add(theRDE);
                _screenIsDataEntryObjectPresent = true;
                (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.DATAENTRYREGISTER;
                theRDE.ShapeBorder = 0;
                theRDE.ShapeFont = 0;
                theRDE.ShapeTextColor = System.Drawing.Color.Black;
                theRDE.DataType = 0;
                theRDE.Keypad = false;
                theRDE.ObjectNumber = 1;
                theRDE.ScreenName = "Numeric Keypad";
                // The screen number here is 64952, not the 64951 used on the 4030 mode screen. The
                // popup screen 65001 is the same in both.
                theRDE.ScreenNumber = 64952;
                theRDE.PopUpScreenNumber = 65001;
                theRDE.HighLimit = 4294967295;
                theRDE.LowLimit = 0;
                theRDE.NumberOfDigits = 6;
                theRDE._shapeID = DrawingObjects.DATAENTRYREGISTER;
                theRDE.SetTextColor(System.Drawing.Color.Black);
                // Places the entry box on the second row, from (60,16) to (132,32), under the
                // label.
                theRDE.SetBottomRight(132, 32);
                theRDE.SetTopLeft(60, 16);
                theRDE.SetTasksForFactoryScreenObject(theRDE.PopUpScreenNumber, theRDE.ScreenNumber, theRDE.ObjectNumber);
                theRDE.SetTotalSize();
                theRDE._shapeZLevel = _objZLevel++;
                theRDE.Draw(g);
            }
        }

        //Below function to Support FHWT LCD & Keypad Test
        public void AddFHWTLCD_KeypadOnScreenFP(int piProductId, int piScreenNo)
        {
            // No product check is made: the labels always use the 4020 helper, whatever
            // piProductId holds.
            _objZLevel = 1;
            // The first label gets level 1. With the extra increment on the next line, the second
            // label gets level 3.
            SetPropertiesOfTextObject4020(144, 16, 0, 0, "F4:LCD TEST", _objZLevel++);
            _objZLevel++;
            SetPropertiesOfTextObject4020(180, 32, 0, 16, "F5:KEYPAD TEST", _objZLevel);
        }

        //Below function to Support FHWT RTC & EEPROM Test
        public void AddFHWTRTC_EEPROMOnScreenFP(int piProductId, int piScreenNo)
        {
            // As in the method above, there is no product branch. The two labels get levels 1 and
            // 2, on the top and bottom rows.
            _objZLevel = 1;
            SetPropertiesOfTextObject4020(144, 16, 0, 0, "F6:RTC TEST", _objZLevel++);
            SetPropertiesOfTextObject4020(192, 32, 0, 16, "KEY0:EEPROM TEST", _objZLevel);
        }

        //Below function to Support FHWT KEY_LED & POWER_LED Test
        public void AddKeyLED_PowerLEDOnScreenFP(int piProductId, int piScreenNo)
        {
            // Uses the same two-row 4020 layout. KEY6 is on the top row at level 1 and KEY7 is
            // below it at level 2.
            _objZLevel = 1;
            SetPropertiesOfTextObject4020(156, 16, 0, 0, "KEY6:KEY LEDs", _objZLevel++);
            SetPropertiesOfTextObject4020(168, 32, 0, 16, "KEY7:POWER LEDs", _objZLevel);
        }

        /// <summary>
        /// On 4030 products, each loopback key label is followed by a COM1 RS232 caption indented
        /// to x=32. On 4020 products, both tests fit on two rows as short labels.
        /// </summary>
        public void AddFHWTLoopBack232OnScreenFP(int piProductId, int piScreenNo)
        {
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                _objZLevel = 1;
                // Pairs of rows repeat at an offset of 24 pixels (5/29 for the key labels, 18/42
                // for the captions), with the navigation keys below them.
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 127, 13, 1, 5, "KEY3:WITHOUT LOOPBACK", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 122, 26, 32, 18, "COM1 RS232 TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 109, 37, 1, 29, "KEY4:WITH LOOPBACK", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 122, 50, 32, 42, "COM1 RS232 TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 45, 62, 3, 54, "F1:NEXT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 121, 63, 79, 55, "F2:PREV", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                _objZLevel = 1;
                // The label uses level 1 and the post-increment moves _objZLevel to 2 for the
                // second row.
                SetPropertiesOfTextObject4020(192, 16, 0, 0, "KEY1:C1 RS232 LB", _objZLevel++);
                SetPropertiesOfTextObject4020(192, 32, 0, 16, "KEY2:C1 RS232 WL", _objZLevel);
            }
        }

        /// <summary>
        /// Has the same geometry as the RS232 method, with RS485 captions. On 4020 products, keys
        /// KEY8 and KEY9 are shown in place of KEY1 and KEY2.
        /// </summary>
        public void AddFHWTLoopBack485OnScreenFP(int piProductId, int piScreenNo)
        {
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 127, 13, 1, 5, "KEY3:WITHOUT LOOPBACK", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 122, 26, 32, 18, "COM1 RS485 TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 109, 37, 1, 29, "KEY4:WITH LOOPBACK", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 122, 50, 32, 42, "COM1 RS485 TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 45, 62, 3, 54, "F1:NEXT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 121, 63, 79, 55, "F2:PREV", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4020(192, 16, 0, 0, "KEY8:C1 RS485 LB", _objZLevel++);
                SetPropertiesOfTextObject4020(192, 32, 0, 16, "KEY9:C1 RS485 WL", _objZLevel);
            }
        }

        public void AddFHWTUSBOnScreenFP(int piProductId, int piScreenNo)
        {
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                // With an expansion port, four test rows include KEY6:EXPANSION TEST. Without one,
                // KEY6 is left out and the other three rows are respaced to tops 8, 23 and 37. The
                // USB_Test key wiring adds the NumericKeySix task under the same condition.
                if (CommonConstants.IsProductSupports_ExpansionPort(piProductId))
                {
                    _objZLevel = 1;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 121, 11, 1, 3, "KEY5:USB DEVICE TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 115, 24, 1, 16, "KEY6:EXPANSION TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 115, 36, 1, 28, "KEY7:BACKLIGHT TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 127, 48, 1, 40, "KEY8:FUN KEY LED TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 43, 62, 1, 54, "F1:NEXT", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 126, 62, 84, 54, "F2:PREV", _objZLevel, true);
                }
                else
                {
                    _objZLevel = 1;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 121, 16, 1, 8, "KEY5:USB DEVICE TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 115, 31, 1, 23, "KEY7:BACKLIGHT TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 127, 45, 1, 37, "KEY8:FUN KEY LED TEST", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 43, 62, 1, 54, "F1:NEXT", _objZLevel, true);
                    _objZLevel++;
                    SetPropertiesOfTextObject4030(1, 0, 0, 0, 126, 62, 84, 54, "F2:PREV", _objZLevel, true);
                }
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                _objZLevel = 1;
                // Product id 1154 shows KEY3:TempTest in place of the USB label; the backlight row
                // is the same for every 4020 product.
                if (piProductId == 1154)
                {
                    SetPropertiesOfTextObject4020(156, 16, 0, 0, "KEY3:TempTest", _objZLevel++);
                }
                else
                {
                    SetPropertiesOfTextObject4020(156, 16, 0, 0, "KEY3:USB DEV.", _objZLevel++);
                }
                // Takes the level left by the post-increment above, which is 2.
                SetPropertiesOfTextObject4020(168, 32, 0, 16, "KEY4:BACKLIGHT", _objZLevel);
            }
        }

        /// <summary>
        /// Adds a temperature readout on 4020 products; there is no 4030 branch. _objZLevel is not
        /// reset here, so the levels continue from whatever value it holds when this is called.
        /// </summary>
        public void AddFHWTTempTestOnScreenFP(int piProductId, int piScreenNo)
        {
            // set the screen object for viewing the Temp Values
            if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                // The label fills the top row from (0,0) to (156,16). The display register below
                // sits on the same row, from (72,0) to (144,16).
                SetPropertiesOfTextObject4020(156, 16, 0, 0, "Temp:", _objZLevel);
                _objZLevel++;

                Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);

                // This is a display register, not a data-entry register, so
                // _screenIsDataEntryObjectPresent is left unchanged.
                RegisterDisplayData theRDD = new RegisterDisplayData();

                _screenShapes.Add(theRDD);
                (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.DISPLAYDATAREGISTER;
                theRDD.ShapeBorder = 0;
                theRDD.ShapeFont = 0;
                theRDD.ShapeTextColor = System.Drawing.Color.Black;
                theRDD.DataType = 1;
                theRDD.NumberOfDigits = 5;
                theRDD.DecimalPoint = 1;
                theRDD._shapeID = DrawingObjects.DISPLAYDATAREGISTER;
                theRDD.SetTextColor(System.Drawing.Color.Black);
                theRDD.SetBottomRight(144, 16);
                theRDD.SetTopLeft(72, 0);
                theRDD.SetTotalSize();
                // The register takes the level after the Temp label, and the KEY4:PREV label below
                // takes the next level.
                theRDD._shapeZLevel = _objZLevel++;
                theRDD.Draw(g);
                // Puts the PREV key label on the bottom row, from (0,16) to (120,32).
                SetPropertiesOfTextObject4020(120, 32, 0, 16, "KEY4:PREV", _objZLevel);
            }
        }

        /// <summary>
        /// Shows the power-down test keys. On 4020 products the second row shows the erase-result
        /// key.
        /// </summary>
        public void AddFHWTPowerDownOnScreenFP(int piProductId, int piScreenNo)
        {
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 118, 22, 4, 14, "F4:POWERDOWN TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 118, 40, 4, 32, "KEY9:POWER LED TEST", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 46, 59, 4, 51, "F1:NEXT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 124, 60, 82, 52, "F2:PREV", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4020(192, 16, 0, 0, "F4:POWERDOWN", _objZLevel++);
                SetPropertiesOfTextObject4020(192, 32, 0, 16, "K0:ERASE RESULT", _objZLevel);
            }
        }

        /// <summary>
        /// The 4030 result screen has no F1:NEXT label, only F2:PREV. This matches the Display
        /// Result1 wiring, which adds a previous-screen key but no next-screen key.
        /// </summary>
        public void AddFHWTResultOnScreenFP(int piProductId, int piScreenNo)
        {
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 106, 16, 4, 8, "KEY0:ERASE RESULT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 124, 30, 4, 22, "KEY ENT:STORE RESULT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 124, 44, 4, 36, "KEY ESC:DISP. RESULT", _objZLevel, true);
                _objZLevel++;
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 124, 60, 82, 52, "F2:PREV", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                _objZLevel = 1;
                SetPropertiesOfTextObject4020(192, 16, 0, 0, "ENT:STORE RESULT", _objZLevel++);
                SetPropertiesOfTextObject4020(192, 32, 0, 16, "ESC:DISP. RESULT", _objZLevel);
            }
        }

        /// <summary>
        /// Creates one text label, appends it to _screenShapes and draws it. Each call creates its
        /// own graphics context and disposes it at the end. When bBlackClr is false, the text
        /// colour comes from SetColorOfText using the label text. Every call in this file passes
        /// true, with background 1 and border and font 0.
        /// </summary>
        public void SetPropertiesOfTextObject4030(Byte bBackGrndClr, Byte bBorder, Byte bFont, int iTxtClr, int iBtmRghtX, int iBtmRghtY, int iTopLftX, int iTopLftY, string strTxt, int iZlevel, Boolean bBlackClr)
        {
            Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            TextObject theTextObject = new TextObject();
            _screenShapes.Add(theTextObject);
            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.TEXTOBJECT;
            theTextObject.ShowHideAnimation = false;
            theTextObject.ShapeBgColor = bBackGrndClr;
            theTextObject.ShapeBorder = bBorder;
            theTextObject.ShapeFont = bFont;
            // Bottom-right is set before top-left, in the same order as the parameters.
            theTextObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            theTextObject.SetTopLeft(iTopLftX, iTopLftY);
            theTextObject.TextObjectText = strTxt;
            if (bBlackClr)
                theTextObject.ShapeTextColor = System.Drawing.Color.Black;
            else
                theTextObject.SetColorOfText(strTxt);
            theTextObject._shapeID = DrawingObjects.TEXTOBJECT;
            theTextObject._shapeZLevel = iZlevel;
            theTextObject.Draw(g);
            g.Dispose();
        }
        /// <summary>
        /// Sets only the geometry, text and z-level, so background, border, font and text colour
        /// keep the values TextObject starts with.
        /// </summary>
        public void SetPropertiesOfTextObject4020(int iBtmRghtX, int iBtmRghtY, int iTopLftX, int iTopLftY, string strTxt, int iZlevel)
        {
            Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            TextObject theTextObject = new TextObject();
            _screenShapes.Add(theTextObject);
            (_screenShapes[_screenShapes.Count - 1] as Shape)._shapeID = DrawingObjects.TEXTOBJECT;
            theTextObject.ShowHideAnimation = false;
            theTextObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            theTextObject.SetTopLeft(iTopLftX, iTopLftY);
            theTextObject.TextObjectText = strTxt;
            theTextObject._shapeID = DrawingObjects.TEXTOBJECT;
            theTextObject._shapeZLevel = iZlevel;
            theTextObject.Draw(g);
            g.Dispose();
        }
        /// <summary>
        /// Adds key and background tasks for one tag of a named FHWT screen. The Mode Selection
        /// Menu and FHWT-1 branches depend on pTagName. The other screens ignore it, so every call
        /// for them appends their whole key set again.
        /// </summary>
        public void SetFHWTScreenKeyTasksFor4030(int pTagId, string pTagName, string pScreenName, int piProductId, ushort pScreenNumber)
        {
            // Each strHexa below is parsed in base 16, so "16" gives 22, "1D" gives 29 and "AA"
            // gives 170.
            uint nValue = 0;
            byte nIndex;
            string strHexa;
            ushort PScreenIDMSB, iData = 0;
            // The comparison is exact, including the trailing space in this name, so any other
            // spelling matches no branch.
            if (pScreenName == "Mode Selection Menu ")
            {
                if (pTagName == "SW0116")
                {
                    nIndex = Convert.ToByte(2);     //word
                    strHexa = "AA";
                    nValue = Convert.ToUInt32(strHexa, 16);
                    PScreenIDMSB = 64951;
                    // Numeric key one writes 170 (0xAA) to the tag at index 2.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyOne, 1));
                    // The GoToScreen task is attached only when this key became the first entry,
                    // meaning the list was empty before. It jumps to 64951, the screen number
                    // given to the register on the 4030 mode screen.
                    if (_screenScreenKeys.Count == 1)
                        _screenScreenKeys[0].PressTaskIDList.Add(TaskManager.AddTask(TaskCode.GoToScreen, PScreenIDMSB, iData, iData));

                    strHexa = "CC";
                    nValue = Convert.ToUInt32(strHexa, 16);
                    // Numeric key three writes 204 (0xCC) to the same tag and index.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyThree, 13));
                }
                else
                {
                    // The Count <= 2 test lets at most three entries in over all calls, which
                    // matches _ToalBSTasks = 3. Tag names other than the three listed set the
                    // total but add no task.
                    if (_screenBSTaskIDList.Count <= 2)
                    {
                        _screenPrizm3._ToalBSTasks = 3;
                        // On this screen S00039 and S00041 turn their bits on and S00040 turns its
                        // bit off. FHWT-1 below swaps S00039 and S00040.
                        if (pTagName == "S00039")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                        else if (pTagName == "S00040")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                        else if (pTagName == "S00041")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                    }
                }
            }

            // These screen checks are separate if blocks, not else-if, but the names are all
            // different, so at most one block runs per call.
            if (pScreenName == "FHWT-1")
            {
                if (pTagName == "SW0116")
                {
                    nIndex = Convert.ToByte(2);     //word
                    strHexa = "AA";
                    nValue = Convert.ToUInt32(strHexa, 16);
                    // The next and previous navigation keys take only a task code and a number,
                    // not the tag or value.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                    strHexa = "CC";
                    nValue = Convert.ToUInt32(strHexa, 16);
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyThree, 13));
                }
                else if (pTagName == "SW0125")
                {
                    // Binds pTagId as both the direct and indirect address of the first data-entry
                    // register whose direct tag is still -1. The break limits this to one register
                    // per call, so repeated SW0125 calls fill the registers in list order. If no
                    // such register exists, nothing changes.
                    for (int i = 0; i < _screenShapes.Count; i++)
                    {
                        if ((_screenShapes[i] as Shape)._shapeID == DrawingObjects.DATAENTRYREGISTER)
                        {
                            if ((_screenShapes[i] as Shape).ShapeDirectAddressTagID == -1)
                            {
                                (_screenShapes[i] as Shape).ShapeDirectAddressTagID = pTagId;
                                (_screenShapes[i] as Shape).ShapeIdirectAddressTagID = pTagId;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Uses the same limit of three background tasks as the Mode Selection Menu,
                    // but with the S00039 and S00040 bit actions reversed.
                    if (_screenBSTaskIDList.Count <= 2)
                    {
                        _screenPrizm3._ToalBSTasks = 3;

                        if (pTagName == "S00039")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                        else if (pTagName == "S00040")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                        else if (pTagName == "S00041")
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                    }
                }
            }

            if (pScreenName == "FHWT-2")
            {
                // Each test key below writes its own value to the tag at index 2: key four writes
                // 1, key five 7, key six 8, key one 3 and key two 5.
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));

                strHexa = "1";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFour, 2));

                strHexa = "7";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFive, 8));

                strHexa = "8";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeySix, 14));

                strHexa = "3";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyOne, 9));

                strHexa = "5";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyTwo, 15));

            }

            // RS232 loopback: numeric key three writes 22 (0x16) and numeric key four writes 21
            // (0x15).
            if (pScreenName == "FHWT_232_Com1_Info")
            {
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                strHexa = "16";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyThree, 4));
                strHexa = "15";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFour, 10));
            }

            // RS485 loopback has the same key layout as RS232, with values 24 (0x18) for key three
            // and 23 (0x17) for key four.
            if (pScreenName == "FHWT_485_Com1_Info")
            {
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                strHexa = "18";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyThree, 4));
                strHexa = "17";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFour, 10));
            }

            if (pScreenName == "USB_Test")
            {
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                strHexa = "B";
                nValue = Convert.ToUInt32(strHexa, 16);
                // Numeric key five writes 11 (0xB).
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFive, 16));

                // The expansion test key (six, value 17 from "11") is added only under the same
                // condition that puts the KEY6 label on the USB screen.
                if (CommonConstants.IsProductSupports_ExpansionPort(piProductId))
                {
                    strHexa = "11";
                    nValue = Convert.ToUInt32(strHexa, 16);
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeySix, 5));
                }

                // Keys seven and eight write 9 and 29 (0x1D) regardless of the expansion port.
                strHexa = "9";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeySeven, 11));
                strHexa = "1D";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyEight, 17));
            }

            // Power-down screen: numeric key four writes 31 (0x1F) and numeric key nine writes 30
            // (0x1E), after the usual navigation keys.
            if (pScreenName == "PowerDown_Test")
            {
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, 1));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                strHexa = "1F";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyFour, 2));
                strHexa = "1E";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyNine, 6));
            }
            // Gets no next-screen key. Numeric key zero writes 204 (0xCC), accepting data entry
            // writes 170 (0xAA) and cancelling data entry writes 187 (0xBB).
            if (pScreenName == "Display Result1")
            {
                nIndex = Convert.ToByte(2);         //word
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, 7));
                strHexa = "CC";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.NumericKeyZero, 3));
                strHexa = "AA";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.AcceptDataEntry, 18));
                strHexa = "BB";
                nValue = Convert.ToUInt32(strHexa, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, nIndex, nValue, KeyTaskCode.CancelDataEntry, 12));
            }
        }
    }
}
