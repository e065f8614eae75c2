/*
 * Builds the contents of the factory hardware test screens on a Screen. One method attaches key
 * tasks and bit-button tasks according to the screen name and tag name it receives. Each remaining
 * method creates one display object, appends it to _screenShapes, configures it and draws it once
 * into an off-screen Graphics sized from Prizm3ScreenStructure. The key method can bind a tag only
 * to a register object already in _screenShapes, so the objects must be added before the tasks are
 * set. Repeated calls append to _screenScreenKeys, _screenBSTaskIDList and _screenShapes and never
 * clear them.
 */
using System;
using System.Drawing;

namespace ClassList
{
    #region Factory Hardware Test Screens

    /// <summary>
    /// This class corresponds to a single screen.
    /// </summary>
    public partial class Screen
    {

        #region Methods
        #region Public Methods

        #region SetFHWTScreenKeyTasksFor4020
        /// <summary>
        /// To Set tasks for Screens
        /// </summary>
        public void SetFHWTScreenKeyTasksFor4020(int pTagId,
                                                 string pTagName,
                                                 string pScreenName,
                                                 int piProductId,
                                                 ushort pScreenNumber)
        {
            // eTemp holds the value that each WriteValueToTag key writes; every assignment parses
            // a hex string with base 16, so "CC" becomes 204 and "1F" becomes 31.
            uint eTemp = 0;
            byte bKeyFlagValue;
            String strAddData;
            ushort usPopupScreenNo = 0;
            ushort usScreenNo = 0;
            ushort usNullScreenNo;

            // Screen names are compared exactly and case-sensitively, including the trailing space
            // in this one. The blocks are separate ifs rather than else-ifs, but every name
            // literal differs, so at most one block runs per call.
            if (pScreenName == "Mode Selection Menu ")
            {
                // On this screen the SW0116 tag gets two numeric keys that write to the tag; any
                // other tag name is treated as one of the bit buttons in the else branch.
                if (pTagName == "SW0116")
                {
                    // Flag value 2 is passed to every WriteValueToTag key this method builds.
                    bKeyFlagValue = Convert.ToByte(2);
                    strAddData = "AA";
                    eTemp = Convert.ToUInt32(strAddData, 16);
                    usNullScreenNo = 0;
                    // Numeric key One writes "AA" parsed as hex, which is 170, to the tag passed
                    // in.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyOne, (byte)15));
                    // Count is 1 only when the key just added is the only key on the screen, so
                    // the extra GoToScreen press task goes onto index 0 once, on the first call;
                    // later calls leave index 0 unchanged.
                    if (_screenScreenKeys.Count == 1)
                    {
                        // usNullScreenNo is 0 and fills both trailing screen-number arguments of
                        // the GoToScreen task.
                        _screenScreenKeys[0].PressTaskIDList.Add(TaskManager.AddTask(TaskCode.GoToScreen, (ushort)64951, usNullScreenNo, usNullScreenNo));
                    }
                    strAddData = "CC";
                    eTemp = Convert.ToUInt32(strAddData, 16);
                    // Numeric key Three writes 0xCC, which is 204, through the same tag.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyThree, (byte)17));
                }
                else
                {
                    // The count check admits calls while the list holds 0, 1 or 2 entries; a
                    // fourth bit-button tag sees 3 and is skipped. Tags other than S00039 to
                    // S00041 pass the check but add nothing.
                    if (_screenBSTaskIDList.Count <= 2)
                    // only three bit buttons are present on the menu screen
                    {
                        // The total is set to 3 on every admitted call, whether or not a task is
                        // added.
                        _screenPrizm3._ToalBSTasks = 3;
                        // On the menu, S00039 and S00041 turn their bit on and S00040 turns it
                        // off; the FHWT-1 and FHWT-2 blocks below give the same three tags
                        // different on and off choices.
                        if (pTagName == "S00039") // Needle Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                        else if (pTagName == "S00040") ////Remedial Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                        else if (pTagName == "S00041") // Cassette Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                    }
                }
            }
            // On FHWT-1 the SW0116 tag gets next and previous navigation plus a key that writes to
            // the tag; other tags fall through to the bit-button branch.
            if (pScreenName == "FHWT-1")
            {
                if (pTagName == "SW0116")
                {
                    bKeyFlagValue = Convert.ToByte(2);
                    // The navigation keys take only a task code and a trailing byte; every screen
                    // in this method uses 15 for next and 16 for previous.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                    strAddData = "CC";
                    eTemp = Convert.ToUInt32(strAddData, 16);
                    // Numeric key Three writes 0xCC, which is 204, as it does on the menu screen.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyThree, (byte)17));

                }
                else
                {
                    // This branch follows the same three-task limit as the menu, but with S00039
                    // and S00041 off and S00040 on.
                    if (_screenBSTaskIDList.Count <= 2)
                    // only three bit buttons are present on the FHWT-1 screen
                    {
                        _screenPrizm3._ToalBSTasks = 3;
                        if (pTagName == "S00039") // Needle Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                        else if (pTagName == "S00040") //Remedial Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                        else if (pTagName == "S00041") // Cassette Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                    }
                }
            }
            // On FHWT-2, SW0117 adds navigation only, SW0125 binds a data-entry register, and any
            // other tag is handled as a bit button.
            if (pScreenName == "FHWT-2")
            {
                if (pTagName == "SW0117")
                {
                    bKeyFlagValue = Convert.ToByte(2);
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                }
                else if (pTagName == "SW0125")
                {
                    // The loop walks the shapes in list order and binds pTagId to the first
                    // data-entry register whose direct tag ID is still -1. It sets the direct and
                    // indirect IDs together, and the break stops after one binding. If no register
                    // is unassigned, the tag is not used.
                    for (int I = 0; I < _screenShapes.Count; I++)
                    {
                        if (((Shape)_screenShapes[I])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                        {
                            if (((Shape)_screenShapes[I]).ShapeDirectAddressTagID == -1)
                            {
                                ((Shape)_screenShapes[I]).ShapeDirectAddressTagID = pTagId;
                                ((Shape)_screenShapes[I]).ShapeIdirectAddressTagID = pTagId;
                                break;
                            }
                        }
                    }
                }
                else
                {

                    // Same three-task limit; here S00039 turns its bit off and S00040 and S00041
                    // turn theirs on.
                    if (_screenBSTaskIDList.Count <= 2)
                    // only three bit buttons are present on the FHWT-2 screen
                    {
                        _screenPrizm3._ToalBSTasks = 3;
                        if (pTagName == "S00039") // Needle Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOff, pTagId));
                        else if (pTagName == "S00040") //Remedial Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                        else if (pTagName == "S00041") // Cassette Loading Bit Button
                            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.TurnBitOn, pTagId));
                    }
                }
            }
            // No tag name is checked here, so every call for this screen adds all four keys again.
            if (pScreenName == "LCD-Keypad Test")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));

                // Key Four writes 1 and key Five writes 7; both strings are parsed as hex, which
                // gives the same numbers.
                strAddData = "1";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyFour, (byte)18));

                strAddData = "7";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyFive, (byte)19));

            }
            // Every call adds navigation plus key Six writing 8 and key Zero writing 5.
            if (pScreenName == "RTC-EEPROM Test")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                strAddData = "8";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeySix, (byte)20));
                strAddData = "5";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyZero, (byte)13));
            }
            if (pScreenName == "FHWT_232_Com1_Info")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                // Hex "15" is 21; numeric key One writes it.
                strAddData = "15";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyOne, (byte)2));
                // Hex "16" is 22; numeric key Two writes it.
                strAddData = "16";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyTwo, (byte)3));
            }
            if (pScreenName == "FHWT_485_Com1_Info")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                // Hex "18" is 24 and goes on key Nine; hex "17" below is 23 and goes on key Eight.
                strAddData = "18";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyNine, (byte)12));
                strAddData = "17";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyEight, (byte)11));
            }
            if (pScreenName == "USB_Test")
            {
                // Navigation is added first, so on the first call for this screen the key list
                // holds exactly those two entries.
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));

                // For product 1154, key Three jumps to a fixed screen instead of writing hex "B",
                // which is 11, to the tag. The Count == 2 test passes only on that first call, so
                // later calls add no second GoToScreen key.
                if (piProductId == 1154)
                {
                    if (_screenScreenKeys.Count == 2)
                        _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToScreen, (ushort)64961,
                           KeyTaskCode.NumericKeyThree, (byte)4));
                }
                else
                {
                    strAddData = "B";
                    eTemp = System.Convert.ToUInt32(strAddData, 16);
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyThree, (byte)4));
                }
                // Key Four writes 9 whatever the product.
                strAddData = "9";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyFour, (byte)5));

            }
            if (pScreenName == "PowerDown_Test")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                // Hex "1F" is 31 on key Four; the later "CC" is 204 on key Zero.
                strAddData = "1F";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyFour, (byte)18));
                strAddData = "CC";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeyZero, (byte)13));
            }
            if (pScreenName == "Key-Power LED Test")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToNextScreen, (byte)15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                // Hex "1D" is 29 on key Six and hex "1E" is 30 on key Seven.
                strAddData = "1D";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeySix, (byte)9));
                strAddData = "1E";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.NumericKeySeven, (byte)10));
            }
            // This screen has only a previous-screen key. Accept writes 0xAA, which is 170, and
            // Cancel writes 0xBB, which is 187, to the tag.
            if (pScreenName == "Display Result1")
            {
                bKeyFlagValue = Convert.ToByte(2);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToPreviousScreen, (byte)16));
                strAddData = "AA";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.AcceptDataEntry, (byte)14));
                strAddData = "BB";
                eTemp = System.Convert.ToUInt32(strAddData, 16);
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.WriteValueToTag, pTagId, bKeyFlagValue, eTemp, KeyTaskCode.CancelDataEntry, (byte)8));
            }
            if (pScreenName == "Temp_Test")
            {
                // Only SW0112 is bound, here to the first display-data register whose direct tag
                // ID is -1, using the same first-match search as the SW0125 case.
                if (pTagName == "SW0112")
                {
                    for (int I = 0; I < _screenShapes.Count; I++)
                    {
                        if (((Shape)_screenShapes[I])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                        {
                            if (((Shape)_screenShapes[I]).ShapeDirectAddressTagID == -1)
                            {
                                ((Shape)_screenShapes[I]).ShapeDirectAddressTagID = pTagId;
                                ((Shape)_screenShapes[I]).ShapeIdirectAddressTagID = pTagId;
                                break;
                            }
                        }
                    }
                }
                // The GoToScreen key on key Four is added on every call for this screen, whatever
                // the tag name.
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.GoToScreen,
                                                    (ushort)64956,
                                                    KeyTaskCode.NumericKeyFour,
                                                    (byte)5));

            }
        }
        #endregion

        #region SetPropertiesOfBitButtonObject
        /// <summary>
        /// To set the property of the bit button object
        /// </summary>
        public void SetPropertiesOfBitButtonObject(byte bBackGrndClr,
                                                         byte bBorder,
                                                         byte bBtnStyle,
                                                         int iBtmRghtX,
                                                         int iBtmRghtY,
                                                         int iTopLftX,
                                                         int iTopLftY,
                                                         string strTxt,
                                                         int iZlevel,
                                                         byte bLabelPose,
                                                         int iLangIndex,
                                                         int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            // The memory Graphics covers the Prizm3 screen rectangle; the object draws into it
            // once, and it is disposed at the end of the method.
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The button is added to _screenShapes before it is configured. The cast on the next
            // line reaches the same instance through the list, so both _shapeID writes land on one
            // object.
            BitWizard BitObject = new BitWizard();
            _screenShapes.Add(BitObject);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            // Defaults are applied first, so every explicit property set after this call takes
            // effect over them.
            BitObject.SetDefaultProperties();
            BitObject._shapeID = DrawingObjects.BITBUTTON;
            BitObject.ShowHideAnimation = false;
            BitObject.ShapeBgColor = bBackGrndClr;
            BitObject.ShapeBorder = bBorder;
            BitObject.ButtonStyle = bBtnStyle;
            // Bottom-right is set before top-left, the same order every method here uses.
            BitObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            BitObject.SetTopLeft(iTopLftX, iTopLftY);
            // The caption selects the setter that fills the button's values: listed captions go to
            // SetBitButtonValues, the three beeper captions to SetBitButtonValuesForBeeper, and
            // any other text to SetMenuScreenBitButtonValues. Matching is exact, so "exit" falls
            // to the menu setter.
            if (strTxt == "Exit" || strTxt == "Next" || strTxt == "Prev" || strTxt == "Confirm" || strTxt == "System Setup Menu" ||
                strTxt == "Default Brightness" || strTxt == "Valid" || strTxt == "Confirm" || strTxt == "Save Result" ||
                strTxt == "Erase Result" || strTxt == "Display Result" || strTxt == "Send Result To PLC" || strTxt == "Result To USB Stick" ||
                strTxt == "Serial Port 2" || strTxt == "Serial Port 1" || strTxt == "LoopBack" || strTxt == "Without LoopBack" ||
                strTxt == "1200" || strTxt == "9600" || strTxt == "57600" || strTxt == "2400" || strTxt == "4800" || strTxt == "19200" ||
                strTxt == "38400" || strTxt == "115200" || strTxt == "187500" || strTxt == "DBit-7" || strTxt == "DBit-8" || strTxt == "None" ||
                strTxt == "Even" || strTxt == "Odd" || strTxt == "SBit-1" || strTxt == "SBit-2")
                BitObject.SetBitButtonValues(strTxt, iPId);
            else if (strTxt == "Beeper is On" || strTxt == "Valid Key Beeper On" || strTxt == "InvalidKey Beeper On")
            {
                // FBTag is set before the beeper setter runs, so that setter sees it already true.
                BitObject.FBTag = true;
                BitObject.SetBitButtonValuesForBeeper(strTxt, iPId);
            }
            else
                BitObject.SetMenuScreenBitButtonValues(strTxt, iPId);
            // Z-level, label position and language are assigned after the value setter and before
            // Draw, so the drawn image uses these values.
            BitObject._shapeZLevel = iZlevel;
            BitObject.LblPosition = bLabelPose;
            BitObject.LanguageIndex = iLangIndex;
            BitObject.Draw(ObjGraphics);
            // The Graphics is released here, after Draw.
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfDataEntryObject
        /// <summary>
        /// To set the properties of data entry register Object
        /// </summary>
        public void SetPropertiesOfDataEntryObject(byte bBackGrndClr,
                                                         byte bBorder,
                                                         byte bDataType,
                                                         byte bFont,
                                                         UInt16 uObjNu,
                                                         byte bNuOfDigit,
                                                         double dMaxValue,
                                                         double dMinValue,
                                                         int iBtmRghtX,
                                                         int iBtmRghtY,
                                                         int iTopLftX,
                                                         int iTopLftY,
                                                         int iZlevel,
                                                         int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);

            // Adding this object also sets _screenIsDataEntryObjectPresent, so the screen records
            // that it holds a data-entry object.
            RegisterDataEntry DataEntryObject = new RegisterDataEntry();
            _screenShapes.Add(DataEntryObject);
            _screenIsDataEntryObjectPresent = true;
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATAENTRYREGISTER;

            DataEntryObject.ShapeBgColor = bBackGrndClr;
            DataEntryObject.ShapeBorder = bBorder;
            DataEntryObject.ShapeTextColor = Color.Black;
            DataEntryObject.DataType = bDataType;
            // The keypad is enabled, and the limits below take the caller's maximum and minimum,
            // so a value outside dMinValue to dMaxValue falls outside the object's limits.
            DataEntryObject.Keypad = true;
            // ObjectNumber must be set before the task call below, which reads it back from the
            // object.
            DataEntryObject.ObjectNumber = uObjNu;
            DataEntryObject.NumberOfDigits = bNuOfDigit;
            DataEntryObject.HighLimit = dMaxValue;
            DataEntryObject.LowLimit = dMinValue;
            DataEntryObject._shapeID = DrawingObjects.DATAENTRYREGISTER;
            DataEntryObject.ShapeFont = bFont;
            DataEntryObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            DataEntryObject.SetTopLeft(iTopLftX, iTopLftY);
            DataEntryObject.SetTextColor(Color.Black);
            // Tasks are built from the object's own PopUpScreenNumber and ScreenNumber, which this
            // method does not set, and the ObjectNumber assigned above.
            DataEntryObject.SetTasksForFactoryScreenObject(DataEntryObject.PopUpScreenNumber,
                                                           DataEntryObject.ScreenNumber,
                                                           DataEntryObject.ObjectNumber);
            // The total size is computed after the corners, font and digit count are set, then the
            // object is drawn and the Graphics disposed.
            DataEntryObject.SetTotalSize();
            DataEntryObject._shapeZLevel = iZlevel;
            DataEntryObject.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfBitButtonObjectWithLabel
        /// <summary>
        /// To set the properties bit button with label objects.
        /// </summary>
        public void SetPropertiesOfBitButtonObjectWithLabel(byte bBtnStyle,
                                                            int iBtmRghtX,
                                                            int iBtmRghtY,
                                                            int iTopLftX,
                                                            int iTopLftY,
                                                            string strTxt,
                                                            int iZlevel,
                                                            byte bLabelPose,
                                                            int iLangIndex,
                                                            int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The labelled button takes no background or border parameters; it is named "Bit
            // Button", its on-text border is removed and it is filled black.
            BitWizard BitObject = new BitWizard();
            _screenShapes.Add(BitObject);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            BitObject.SetDefaultProperties();
            BitObject.ShapeName = "Bit Button";
            BitObject._shapeID = DrawingObjects.BITBUTTON;
            BitObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            BitObject.SetTopLeft(iTopLftX, iTopLftY);
            BitObject.OnTextBorderStyle = RectBorderStyle.None;
            BitObject.ButtonStyle = bBtnStyle;
            BitObject.SetFillColor(Color.Black);
            // The values come from SetBrightnessCrtScrAdvanceBitBtnValues, which receives the
            // caption and product ID; label position, language and z-level are set afterwards.
            BitObject.SetBrightnessCrtScrAdvanceBitBtnValues(strTxt, iPId);
            BitObject.LblPosition = bLabelPose;
            BitObject.LanguageIndex = iLangIndex;

            BitObject._shapeZLevel = iZlevel;
            BitObject.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfAdvancedSingleBarGraphObject
        /// <summary>
        /// To set the properties of Advanced Single BarGraph object
        /// </summary>
        public void SetPropertiesOfAdvancedSingleBarGraphObject(byte bPatrnClr,
                                                                  byte bDataType,
                                                                  byte bDirection,
                                                                  int iBtmRghtX,
                                                                  int iBtmRghtY,
                                                                  int iTopLftX,
                                                                  int iTopLftY,
                                                                  int iZlevel,
                                                                  int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The bar graph is added and tagged ADVBARGRAPH, and color and show/hide animation are
            // turned off before any drawing.
            AdvancedSingleBargraph ObjectAdvSingleBarGraph = new AdvancedSingleBargraph();
            _screenShapes.Add(ObjectAdvSingleBarGraph);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ADVBARGRAPH;
            ObjectAdvSingleBarGraph.ColorAnimation = false;
            ObjectAdvSingleBarGraph.ShowHideAnimation = false;

            // Products that CommonConstants reports as compatible with 4043 first get the
            // brightness-control bar colors. The line color and pattern index are set after that
            // call, so they are applied last.
            if (CommonConstants.IsProductCompatibleWith4043(iPId))
            {
                ObjectAdvSingleBarGraph.SetBrightnessCntrlBarGraphColor();
            }
            ObjectAdvSingleBarGraph.SetLineColor(Color.Black);
            ObjectAdvSingleBarGraph.PatternColorIndex = bPatrnClr;
            ObjectAdvSingleBarGraph._shapeID = DrawingObjects.ADVBARGRAPH;
            ObjectAdvSingleBarGraph.ShapeName = "Advanced Single BarGraph";
            // The data type and direction come from the caller; SetTotalSize runs after both
            // corners are set.
            ObjectAdvSingleBarGraph.DataType = bDataType;
            ObjectAdvSingleBarGraph.Direction = bDirection;
            ObjectAdvSingleBarGraph.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectAdvSingleBarGraph.SetTopLeft(iTopLftX, iTopLftY);
            ObjectAdvSingleBarGraph.SetTotalSize();
            ObjectAdvSingleBarGraph._shapeZLevel = iZlevel;
            ObjectAdvSingleBarGraph.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfScaleObject
        /// <summary>
        /// Builds a Scale in the same sequence as the bar graph methods: add it to the list, turn
        /// off animation, apply the 4043 color step, set colors, type, direction and corners, size
        /// it, draw it, dispose the Graphics.
        /// </summary>
        public void SetPropertiesOfScaleObject(byte bPatrnClr,
                                                        byte bDataType,
                                                        byte bDirection,
                                                        int iBtmRghtX,
                                                        int iBtmRghtY,
                                                        int iTopLftX,
                                                        int iTopLftY,
                                                        int iZlevel,
                                                        int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            Scale ObjectScale = new Scale();
            _screenShapes.Add(ObjectScale);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SCALE;
            ObjectScale.ColorAnimation = false;
            ObjectScale.ShowHideAnimation = false;

            // Same product check as the bar graphs; it runs before the line color and pattern
            // index are assigned.
            if (CommonConstants.IsProductCompatibleWith4043(iPId))
            {
                ObjectScale.SetBrightnessCntrlBarGraphColor();
            }
            ObjectScale.SetLineColor(Color.Black);
            ObjectScale.PatternColorIndex = bPatrnClr;
            // This sets the shape's own ID to SCALE, matching the list entry set above.
            ObjectScale._shapeID = DrawingObjects.SCALE;
            ObjectScale.ShapeName = "Scale";
            ObjectScale.DataType = bDataType;
            ObjectScale.Direction = bDirection;
            ObjectScale.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectScale.SetTopLeft(iTopLftX, iTopLftY);
            // The size is computed from the corners set just above, before the z-level and Draw.
            ObjectScale.SetTotalSize();
            ObjectScale._shapeZLevel = iZlevel;
            ObjectScale.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfSingleBarGraphObject
        /// <summary>
        /// To set the properties of Single BarGraph object
        /// </summary>
        public void SetPropertiesOfSingleBarGraphObject(byte bPatrnClr,
                                                        byte bDataType,
                                                        byte bDirection,
                                                        int iBtmRghtX,
                                                        int iBtmRghtY,
                                                        int iTopLftX,
                                                        int iTopLftY,
                                                        int iZlevel,
                                                        int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // A single bar graph is tagged SINGLEBARGRAPH and otherwise configured step for step
            // like the advanced one.
            SingleBargraph ObjectSingleBarGraph = new SingleBargraph();
            _screenShapes.Add(ObjectSingleBarGraph);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.SINGLEBARGRAPH;
            ObjectSingleBarGraph.ColorAnimation = false;
            ObjectSingleBarGraph.ShowHideAnimation = false;

            // The brightness-control color step runs only for 4043-compatible products, ahead of
            // the black line color.
            if (CommonConstants.IsProductCompatibleWith4043(iPId))
            {
                ObjectSingleBarGraph.SetBrightnessCntrlBarGraphColor();
            }
            ObjectSingleBarGraph.SetLineColor(Color.Black);
            ObjectSingleBarGraph.PatternColorIndex = bPatrnClr;
            ObjectSingleBarGraph._shapeID = DrawingObjects.SINGLEBARGRAPH;
            ObjectSingleBarGraph.ShapeName = "Single BarGraph";
            ObjectSingleBarGraph.DataType = bDataType;
            ObjectSingleBarGraph.Direction = bDirection;
            ObjectSingleBarGraph.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectSingleBarGraph.SetTopLeft(iTopLftX, iTopLftY);
            ObjectSingleBarGraph.SetTotalSize();
            ObjectSingleBarGraph._shapeZLevel = iZlevel;
            ObjectSingleBarGraph.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfDateObject
        /// <summary>
        /// To set the properties of date object.
        /// </summary>
        public void SetPropertiesOfDateObject(byte bShapeFont,
                                              int iBtmRghtX,
                                              int iBtmRghtY,
                                              int iTopLftX,
                                              int iTopLftY,
                                              int iZlevel,
                                              int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);

            // The date object takes its font from the caller, gets product-specific values from
            // SetDateValues, and then computes its size.
            Date ObjDate = new Date();
            _screenShapes.Add(ObjDate);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.DATE;
            ObjDate.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjDate.SetTopLeft(iTopLftX, iTopLftY);
            ObjDate.ShapeFont = bShapeFont;
            ObjDate.SetDateValues(iPId);
            ObjDate.SetTotalSize();
            ObjDate._shapeZLevel = iZlevel;
            ObjDate.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        #region SetPropertiesOfTimeObject
        /// <summary>
        /// To set the properties of Time object.
        /// </summary>
        public void SetPropertiesOfTimeObject(int iBtmRghtX,
                                                         int iBtmRghtY,
                                                         int iTopLftX,
                                                         int iTopLftY,
                                                         int iZlevel,
                                                         int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The time object computes its size right after its corners and before SetTimeValues,
            // the reverse of the date object's order.
            Time ObjTime = new Time();
            _screenShapes.Add(ObjTime);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.TIME;
            ObjTime.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjTime.SetTopLeft(iTopLftX, iTopLftY);
            ObjTime.SetTotalSize();
            ObjTime.SetTimeValues(iPId);
            ObjTime._shapeZLevel = iZlevel;
            ObjTime.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }
        #endregion

        public void SetPropertiesOfLineObject(int iBtmRghtX,
                                                          int iBtmRghtY,
                                                          int iTopLftX,
                                                          int iTopLftY,
                                                          int iZlevel,
                                                          int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // A Line object is created despite the variable name. Color, flash and show/hide
            // animation are all turned off, and only its corners and z-level are set.
            Line ObjectArc = new Line();
            _screenShapes.Add(ObjectArc);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.LINE;
            ObjectArc.ColorAnimation = false;
            ObjectArc.FlashAnimation = false;
            ObjectArc.ShowHideAnimation = false;
            ObjectArc.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectArc.SetTopLeft(iTopLftX, iTopLftY);
            ObjectArc._shapeZLevel = iZlevel;
            ObjectArc.Draw(ObjGraphics);
            ObjGraphics.Dispose();
        }

        #region SetPropertiesOfBitButtonObjectWithLabelForRTCScreen
        /// <summary>
        /// To set the properties bit button with label objects for RTC screen.
        /// </summary>
        public void SetPropertiesOfBitButtonObjectWithLabelForRTCScreen(byte bBtnStyle,
                                                                        int iBtmRghtX,
                                                                        int iBtmRghtY,
                                                                        int iTopLftX,
                                                                        int iTopLftY,
                                                                        string strTxt,
                                                                        string strLabelTxt,
                                                                        int iZlevel,
                                                                        byte bLabelPose,
                                                                        int iLangIndex,
                                                                        int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The RTC-screen button is configured like the labelled button, except that its values
            // come from SetDateTimeScrAdvanceBitBtnValues.
            BitWizard BitObject = new BitWizard();
            _screenShapes.Add(BitObject);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
            BitObject.SetDefaultProperties();
            BitObject.ShapeName = "Bit Button";
            BitObject._shapeID = DrawingObjects.BITBUTTON;
            BitObject.SetBottomRight(iBtmRghtX, iBtmRghtY);
            BitObject.SetTopLeft(iTopLftX, iTopLftY);
            BitObject.OnTextBorderStyle = RectBorderStyle.None;
            BitObject.ButtonStyle = bBtnStyle;
            BitObject.LblPosition = bLabelPose;
            BitObject.SetFillColor(Color.Black);
            BitObject.SetDateTimeScrAdvanceBitBtnValues(strTxt, iPId);
            // The language index is fixed at 0 here; the iLangIndex parameter is not used.
            BitObject.LanguageIndex = 0;
            string strVal, strLabelVal;
            strVal = strTxt;
            strLabelVal = strLabelTxt;
            // Every language slot gets the same label string. Convert.ToByte on its length throws
            // an OverflowException for strings longer than 255 characters, and the array is sized
            // to that length before StringToUShortArray fills it.
            for (int I = 0; I < (int)LanguageIndex.TotalLanguages; I++)
            {
                BitObject.LblTextLength[I] = Convert.ToByte(strLabelVal.Length);
                BitObject.LblTextChar[I] = new ushort[BitObject.LblTextLength[I]];
                // 4070-compatible products get a 16-point Arial label font and all others 9-point.
                // A new font is assigned on each pass, so the last one created stays on the
                // button.
                if(CommonConstants.IsProductCompatibleWith4070(iPId))
                    BitObject.LabelTextMappedFont = new System.Drawing.Font("Arial", 16, FontStyle.Regular);
                else
                    BitObject.LabelTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                CommonConstants.StringToUShortArray(strLabelVal, BitObject.LblTextChar[I]);
            }
            // The on-text is filled the same way as the label, with the same length limit and font
            // choice for every language slot.
            for (int I = 0; I < (int)LanguageIndex.TotalLanguages; I++)
            {
                BitObject.OnTextLength[I] = Convert.ToByte(strVal.Length);
                BitObject.OnTextChar[I] = new ushort[BitObject.OnTextLength[I]];
                if (CommonConstants.IsProductCompatibleWith4070(iPId))
                    BitObject.OnTextMappedFont = new System.Drawing.Font("Arial", 16, FontStyle.Regular);
                else
                    BitObject.OnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                CommonConstants.StringToUShortArray(strVal, BitObject.OnTextChar[I]);
            }
            BitObject._shapeZLevel = iZlevel;
            // The button is drawn into the memory Graphics after its texts and z-level are set.
            BitObject.Draw(ObjGraphics);
        }
        #endregion

        #region SetPropertiesOfRectangleObject
        /// <summary>
        /// To set the properties of Rectangle object
        /// </summary>
        public void SetPropertiesOfRectangleObject(int iBtmRghtX,
                                                    int iBtmRghtY,
                                                    int iTopLftX,
                                                    int iTopLftY,
                                                    int iZlevel,
                                                    int iPId,
                                                    int iScreenNo)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The rectangle is added and tagged RECTANGLE; only its corners and z-level are set
            // here.
            RectangleShape ObjectRectangleScreen = new RectangleShape();
            _screenShapes.Add(ObjectRectangleScreen);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
            ObjectRectangleScreen.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectRectangleScreen.SetTopLeft(iTopLftX, iTopLftY);
            // SetRectangleValues receives both the product ID and the screen number, so the
            // rectangle's values can differ per product and per screen.
            ObjectRectangleScreen.SetRectangleValues(iPId, iScreenNo);

            ObjectRectangleScreen._shapeZLevel = iZlevel;
            ObjectRectangleScreen.Draw(ObjGraphics);
        }
        #endregion

        #region SetPropertiesOfBitLampObject
        /// <summary>
        /// To set the properties of bit lamp Object
        /// </summary>
        public void SetPropertiesOfBitLampObject(int iBtmRghtX,
                                                         int iBtmRghtY,
                                                         int iTopLftX,
                                                         int iTopLftY,
                                                         string strTxt,
                                                         int iZlevel,
                                                         int iPId)
        {
            Shape.EV3Shape Points = new Shape.EV3Shape();
            Graphics ObjGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX,
                                                                  Prizm3ScreenStructure._TopLeftY,
                                                                  Prizm3ScreenStructure._BottomRightX,
                                                                  Prizm3ScreenStructure._BottomRightY);
            // The lamp is a BitWizard like the buttons, but its list entry is tagged BITLAMP
            // rather than BITBUTTON.
            BitWizard ObjectBitLamp = new BitWizard();
            _screenShapes.Add(ObjectBitLamp);
            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.BITLAMP;
            ObjectBitLamp.SetDefaultProperties();
            ObjectBitLamp.SetBottomRight(iBtmRghtX, iBtmRghtY);
            ObjectBitLamp.SetTopLeft(iTopLftX, iTopLftY);
            // Simulation is set to "On" before SetBitLampValues runs, so the lamp's values are
            // applied with simulation already on.
            ObjectBitLamp.Simulation = "On";
            // The caption and product ID go to SetBitLampValues; the z-level follows, and the lamp
            // is then drawn.
            ObjectBitLamp.SetBitLampValues(strTxt, iPId);
            ObjectBitLamp._shapeZLevel = iZlevel;
            ObjectBitLamp.Draw(ObjGraphics);
        }
        #endregion

        #endregion
        #endregion
    }
    #endregion
}
