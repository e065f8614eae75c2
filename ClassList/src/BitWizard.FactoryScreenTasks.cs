/*
 * Builds the press-task lists, the look and the on/off text of a BitWizard object placed on
 * factory-generated setup screens. The SetTaskId methods map an object name, label or screen name
 * to a task code and parameters, register each task with TaskManager.AddTask and keep the returned
 * ids in _bitwizardPressTaskID, replacing the earlier array. SetBitButtonValuesForBeeper fills the
 * shape record, colour indices, font records and per-slot on/off text for a product id, and the
 * two GetFactoryScreen getters read that text back after copying slot 0 into every slot.
 * CopyTaskIDList, ReplaceColor and Convert_To_Image clone task lists, remap colour indices and
 * render the object to a PNG file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        // Public Methods
        public void SetTaskId(string pstrObjName, string pstrObjLabel, string pstrScreenName)
        {
            // All three parameters start at 0, so a "+" or "-" button whose label matches none of
            // the cases below still gets a SetRTC task with parameter 0, the same value Year "+"
            // gets.
            UInt16 taskParam1 = 0;
            UInt16 taskParam2 = 0;
            UInt16 taskParam3 = 0;
            int i;
            // Only the names "-", "+" and "System Setup Menu" create tasks here; any other name
            // returns with the press-task fields as they were.
            if (pstrObjName == "-" || pstrObjName == "+")
            {
                taskParam1 = 0;
                    // For every label the "-" code is the "+" code plus 7: Year 0/7, Month 1/8,
                    // Date 2/9, Hour 3/10, Min 4/11, Sec 5/12, Day Of Week 6/13. For example,
                    // label "Month" with name "-" gives taskParam1 = 8.
                    if(pstrObjLabel == "Day Of Week" && pstrObjName == "+") 
                    taskParam1 = 6;
                else if (pstrObjLabel == "Day Of Week" && pstrObjName == "-")
                    taskParam1 = 13;
                else if (pstrObjLabel == "Month" && pstrObjName == "+") 
                    taskParam1 = 1;
                else if (pstrObjLabel=="Month" && pstrObjName=="-") 
                    taskParam1 =8;
                else if (pstrObjLabel== "Date" && pstrObjName=="+") 
                    taskParam1 =2;
                else if (pstrObjLabel == "Date" && pstrObjName == "-") 
                    taskParam1 = 9;
                else if (pstrObjLabel == "Year" && pstrObjName == "+") 
                    taskParam1 = 0;
                else if (pstrObjLabel == "Year" && pstrObjName == "-") 
                    taskParam1 = 7;
                else if (pstrObjLabel == "Hour" && pstrObjName == "+") 
                    taskParam1 = 3;
                else if (pstrObjLabel == "Hour" && pstrObjName == "-") 
                    taskParam1 = 10;
                else if (pstrObjLabel == "Min" && pstrObjName == "+") 
                    taskParam1 = 4;
                else if (pstrObjLabel == "Min" && pstrObjName == "-") 
                    taskParam1 = 11;
                else if (pstrObjLabel == "Sec" && pstrObjName == "+") 
                    taskParam1 = 5;
                else if (pstrObjLabel == "Sec" && pstrObjName == "-") 
                    taskParam1 = 12;

                taskParam2 = 0;
                taskParam3 = 0;

                // Exactly one press task; the new array drops the earlier ids from this object,
                // and this code does not remove those tasks from TaskManager.
                _bitwizardNoOfPressTasks = 1;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // The id returned by TaskManager is what the object keeps; the parameters
                    // themselves live in the task.
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.SetRTC, taskParam1, taskParam2, taskParam3);
                }
            }
            else if(pstrObjName=="System Setup Menu")
            {
                // ScreenNumber is set only for the screen names "Set RTC" and ""; for any other
                // name it keeps its earlier value, and that value goes into the task below.
                if(pstrScreenName=="Set RTC")
                ScreenNumber =64911;

                else if(pstrScreenName=="")
                    ScreenNumber =64912;

                _bitwizardNoOfPressTasks=1;
                
                taskParam2 =0;
                taskParam3 =0;
                _bitwizardPressTaskID =new int[_bitwizardNoOfPressTasks];
                for (i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // ScreenNumber is the first task parameter; the other two are both taskParam2,
                    // which is 0 here.
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, taskParam2, taskParam2);
                }

            }
        }

        /// <summary>
        /// Handles the serial-port settings buttons. The tag id is written to, the object name
        /// picks the value, and the tag name, object id and screen name are not read.
        /// </summary>
        public void SetTaskIdOfSerialPortObjects(int piTagId, string pstrTagName, int piObjId, string piObjName, string pstrScreenName)
        {
            // An empty object name leaves the task fields unchanged.
            if (piObjName == "")
            {
            }
            else
            {
                UInt32 u32Number;
                int i;
                // Number is set on the object itself, so the chosen string stays there after the
                // call.
                if (piObjName == "None" || piObjName == "Odd" || piObjName == "Even")
                {
                    if (piObjName == "None")
                        Number = "11";
                    else if (piObjName == "Even")
                        Number = "22";
                    else if (piObjName == "Odd")
                        Number = "33";

                    _bitwizardNoOfPressTasks = 1;
                    u32Number = 0;
                    // Number is parsed as hexadecimal, so "11" becomes 17, "22" becomes 34 and
                    // "33" becomes 51.
                    u32Number = Convert.ToUInt32(Number, 16);

                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    
                    for (i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        // A WriteValueToTag task on piTagId with a byte of 2 as the second
                        // parameter and the parsed value as the third.
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag, piTagId, Convert.ToByte(2), u32Number);
                    }
                }
                else if (piObjName == "DBit-7" || piObjName == "DBit-8")
                {
                    // Same pattern for data-bit buttons: "DBit-7" writes 17 and "DBit-8" writes
                    // 34.
                    if (piObjName == "DBit-7")
                        Number = "11";
                    else if (piObjName == "DBit-8")
                        Number = "22";

                    _bitwizardNoOfPressTasks = 1;
                    u32Number = 0;
                    u32Number = Convert.ToUInt32(Number, 16);

                    
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                    for (i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag, piTagId, Convert.ToByte(2), u32Number);
                    }
                }
                else if (piObjName == "SBit-1" || piObjName == "SBit-2")
                {
                    // Same pattern for stop-bit buttons: "SBit-1" writes 17 and "SBit-2" writes
                    // 34. A name outside all three groups creates no task.
                    if (piObjName == "SBit-1")
                        Number = "11";
                    else if (piObjName == "SBit-2")
                        Number = "22";

                    _bitwizardNoOfPressTasks = 1;
                    u32Number = 0;
                    u32Number = Convert.ToUInt32(Number, 16);

                  
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                    for (i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag, piTagId, Convert.ToByte(2), u32Number);
                    }
                }

            }
        }

        /// <summary>
        /// Acts only for the "System Setup Menu" object whose tag name is "S00009"; every other
        /// call leaves the task fields untouched. The product id is not read.
        /// </summary>
        public void SetTaskIdForBatteryMenu(int piTagId, string pstrTagName, string piObjName, string pstrScreenName, int piProductId)
        {
            if (piObjName == "System Setup Menu" && pstrTagName == "S00009")
            {
                // ScreenNumber changes only for "Battery Status"; for any other screen name the
                // GoToScreen task uses whatever ScreenNumber already held.
                if (pstrScreenName == "Battery Status")
                    ScreenNumber = 64912;

                // Two press tasks run in this order: first the tag bit is turned on, then the
                // screen changes.
                _bitwizardNoOfPressTasks = 2;


                UInt16 taskParam2 = 0;
                UInt16 taskParam3 = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                // The body fills two slots in one pass. The inner i++ moves from slot 0
                // (TurnBitOn) to slot 1 (GoToScreen), and the loop's own i++ then makes i equal 2,
                // which ends the loop.
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.TurnBitOn, piTagId);
                    i++;

                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, taskParam2, taskParam2);
                }

            }
        }

        #region temp Application Used FactoryScreen Methods

        /// <summary>
        /// Makes every text slot hold slot 0's length and character array, then converts each slot
        /// in turn. The result is the text of the last slot, which after the copy is slot 0's text.
        /// A zero-length slot array skips the loop and returns string.Empty.
        /// </summary>
        public string GetFactoryScreenObjectName()
        {
            byte[] bbarray = new byte[_bitwizardLenOfOnTxt.Length];
            string objName = string.Empty;

            for (int ii = 0; ii < bbarray.Length; ii++)
            {
                //_bitwizardLenOfOnTxt[ii] is old Len 
                if (_bitwizardLenOfOnTxt[ii] != _bitwizardLenOfOnTxt[0])
                {
                    // Both branches do the same copy. After it, every slot refers to the same
                    // character array as slot 0, so a later in-place change to one slot shows in
                    // all of them.
                    _bitwizardLenOfOnTxt[ii] = _bitwizardLenOfOnTxt[0];
                    bbarray[ii] = _bitwizardLenOfOnTxt[ii];
                    _bitwizardOnTxtChar[ii] = _bitwizardOnTxtChar[0];
                }
                else
                {
                    if (_bitwizardLenOfOnTxt[ii] == _bitwizardLenOfOnTxt[0])
                    {
                        _bitwizardLenOfOnTxt[ii] = _bitwizardLenOfOnTxt[0];
                        bbarray[ii] = _bitwizardLenOfOnTxt[ii];
                        _bitwizardOnTxtChar[ii] = _bitwizardOnTxtChar[0];
                    }
                }

                // Reassigned on every pass; only the value from the final slot is returned.
                objName = CommonConstants.UShortArrayToString(_bitwizardOnTxtChar[ii]);
            }

            return objName;
        }

        /// <summary>
        /// Label counterpart of GetFactoryScreenObjectName: it copies slot 0's label length and
        /// characters into every slot and returns the last slot's text, or string.Empty when there
        /// are no slots.
        /// </summary>
        public string GetFactoryScreenObjectLabel()
        {

            byte[] bbarray = new byte[_bitwizardLenOfLblTxt.Length];
            string objLabel = string.Empty;

            for (int ii = 0; ii < bbarray.Length; ii++)
            {
                if (_bitwizardLenOfLblTxt[ii] != _bitwizardLenOfLblTxt[0])
                {
                    _bitwizardLenOfLblTxt[ii] = _bitwizardLenOfLblTxt[0];
                    bbarray[ii] = _bitwizardLenOfLblTxt[ii];

                    _bitwizardLblTxtChar[ii] = _bitwizardLblTxtChar[0];
                }
                else
                {
                    if (_bitwizardLenOfLblTxt[ii] == _bitwizardLenOfLblTxt[0])
                    {
                        _bitwizardLenOfLblTxt[ii] = _bitwizardLenOfLblTxt[0];
                        bbarray[ii] = _bitwizardLenOfLblTxt[ii];
                        _bitwizardLblTxtChar[ii] = _bitwizardLblTxtChar[0];
                    }
                }

                objLabel = CommonConstants.UShortArrayToString(_bitwizardLblTxtChar[ii]);
            }

            return objLabel;
        }
        #endregion


        /// <summary>
        /// Sets up a two-state button whose on text is strName. The off text is paired by name, and
        /// colours and fonts are chosen by product id. Colour fields are assigned only for the two
        /// product groups tested below; for any other product they keep their earlier values.
        /// </summary>
        public void SetBitButtonValuesForBeeper(string strName, Int32 piProductId)
        {
            string offStateName = "";
            // Fixed header values for the shape record. The object number is 1, the screen object
            // size is 174 and the object type is 61.
            this._shapeEV3Shape._AdjustingByte = 0;
            this._shapeEV3Shape._Animation = 0;
            this._shapeEV3Shape._BGColor = 26;//Screen BG Color
            // Stored as unsigned ARGB: opaque white gives 0xFFFFFFFF for the on-text background
            // and opaque black gives 0xFF000000 for the on text.
            _onTxtBgTrueCol = (UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _onTxtTrueCol = (UInt32)Color.FromArgb(255, 0, 0, 0).ToArgb(); ;
            this._shapeEV3Shape._Border = 1;
            this._shapeEV3Shape._ColorAnimation = 0;
            this._shapeEV3Shape._FGColor = 0;
            this._shapeEV3Shape._FlashScrollSpeed = 0;
            this._shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            this._shapeEV3Shape._ObjectNumber = 1;
            this._shapeEV3Shape._ScreenObjectSize = 174;
            this._shapeEV3Shape._ObjectType = 61;

            this._shapeEV3Shape._Thickness = 1;
            this._shapeEV3Shape._ZLevel = 0;
            // The same product test appears again below for the text colours, so a change to one
            // condition has to be made in both places to keep the background and the text styling
            // together.
            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230 ||
                CommonConstants.IsProductCompatibleWith4043(piProductId) ||
                (CommonConstants.IsProductSupportsEthernet(piProductId) && !CommonConstants.IsProductPLC(piProductId)) ||
                CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                this._bwScreenBGColor = Color.White;
            }
            else
            {
                // Products outside both groups leave _bwScreenBGColor unchanged.
                if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {
                    int colorIndex = 15;
                    // Takes the red, green and blue components from row 15 of the product colour
                    // table.
                    this._bwScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                }
            }
            this._bitwizardObjProp._opAccessLevelToEdit = 0;
            this._bitwizardObjProp._opAccessLevelToShow = 0;
            this._bitwizardObjProp._opObjBorder = 1;
            this._bitwizardObjProp._opObjLabel = 0;

            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230 ||
                CommonConstants.IsProductCompatibleWith4043(piProductId) ||
                (CommonConstants.IsProductSupportsEthernet(piProductId) && !CommonConstants.IsProductPLC(piProductId)) ||
                CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // First product group: the label, on text and off text get their own colour
                // indices, and both states use a raised border.
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 97;//water color
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;

                this._bwOffTextBorder3DStyle = RectBorderStyle.Raised;
                this._bwOnTextBorder3DStyle = RectBorderStyle.Raised;

                this._bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 112;
                this._bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                this._bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                this._bitwizardOnTextInfo._txtinfoTxtColIndex = 97;//water color

                this._bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 48;
                this._bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                this._bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                this._bitwizardOffTextInfo._txtinfoTxtColIndex = 97;//water color

                // Only these names get an off-state name. Any other strName leaves offStateName
                // empty, so the off text below is written with length 0.
                if (strName == "Beeper is On")
                {
                    offStateName = "Beeper is Off";
                }
                if (strName == "Valid Key Beeper On")
                {
                    offStateName = "Valid Key Beeper Off";
                }
                if (strName == "InvalidKey Beeper On")
                {
                    offStateName = "InvalidKey Beeper Off";
                }
                // "DHCP Enable" is paired only in this product group; in the second group it gets
                // an empty off text.
                if (strName == "DHCP Enable")
                {
                    offStateName = "DHCP Disable";
                }
            }
            else
            {
                // Second product group: the on state is raised and the off state has no border,
                // and the background, on-text and off-text indices use 0 and 15.
                if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
                {

                    
                    _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 15;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;

                    this._bwOffTextBorder3DStyle = RectBorderStyle.None;
                    this._bwOnTextBorder3DStyle = RectBorderStyle.Raised;
                    this._bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                    this._bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    this._bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    this._bitwizardOnTextInfo._txtinfoTxtColIndex = 15;
                    
                    this._bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 15;
                    this._bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    this._bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                    this._bitwizardOffTextInfo._txtinfoTxtColIndex = 0;

                    if (strName == "Beeper is On")
                    {
                        offStateName = "Beeper is Off";
                    }
                    if (strName == "Valid Key Beeper On")
                    {
                        offStateName = "Valid Key Beeper Off";
                    }
                    if (strName == "InvalidKey Beeper On")
                    {
                        offStateName = "InvalidKey Beeper Off";
                    }
                }

            }
           
            // The off and on font records receive the same values, so both states share one text
            // metric whatever the mapped display fonts below are.
            _bitwizardOffTextFontInfo._fCharSet = 0x01; // General
            _bitwizardOffTextFontInfo._fClipPrecision = 0x00; // Default
            _bitwizardOffTextFontInfo._fEscapement = 0x00; //  Never used
            _bitwizardOffTextFontInfo._fFontAdjByte = 0x00; // byte Adjuster
            _bitwizardOffTextFontInfo._fFontHeight = unchecked((short)-12);
            _bitwizardOffTextFontInfo._fFontWidth = 0x09;
            _bitwizardOffTextFontInfo._fItalic = 0x00;
            _bitwizardOffTextFontInfo._fLenOfFaceName = 0x05;
            _bitwizardOffTextFontInfo._fOrientation = 0x00;
            _bitwizardOffTextFontInfo._fOutPrecision = 0x00;
            _bitwizardOffTextFontInfo._fPitchFamily = 0x00;
            _bitwizardOffTextFontInfo._fPtSzForFont = unchecked((short)-11);
            _bitwizardOffTextFontInfo._fQuality = 0x00;
            _bitwizardOffTextFontInfo._fStrikeOut = 0x00;
            _bitwizardOffTextFontInfo._fUnderline = 0x00;
            _bitwizardOffTextFontInfo._fWeight = 400;

            _bitwizardOnTextFontInfo._fCharSet = 0x01; // General
            _bitwizardOnTextFontInfo._fClipPrecision = 0x00; // Default
            _bitwizardOnTextFontInfo._fEscapement = 0x00; // Never Used
            _bitwizardOnTextFontInfo._fFontAdjByte = 0x00; // byte Adjuster
            _bitwizardOnTextFontInfo._fFontHeight = unchecked((short)-12); // Font Height
            _bitwizardOnTextFontInfo._fFontWidth = 0x09; // Font Width
            _bitwizardOnTextFontInfo._fItalic = 0x00; // Style 
            _bitwizardOnTextFontInfo._fLenOfFaceName = 0x05;
            _bitwizardOnTextFontInfo._fOrientation = 0x00;
            _bitwizardOnTextFontInfo._fOutPrecision = 0x00;
            _bitwizardOnTextFontInfo._fPitchFamily = 0x00;
            _bitwizardOnTextFontInfo._fPtSzForFont = unchecked((short)-11);
            _bitwizardOnTextFontInfo._fQuality = 0x00;
            _bitwizardOnTextFontInfo._fStrikeOut = 0x00;
            _bitwizardOnTextFontInfo._fUnderline = 0x00;
            _bitwizardOnTextFontInfo._fWeight = 400; // ( 400 - Normal, 700 - Bold)

            // All nine text slots get their own array filled from strName. Convert.ToByte throws
            // an OverflowException if strName is longer than 255 characters.
            for (int i = 0; i < 9; i++)
            {
                _bitwizardLenOfOnTxt[i] = Convert.ToByte(strName.Length);
                _bitwizardOnTxtChar[i] = new ushort[_bitwizardLenOfOnTxt[i]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOnTxtChar[i]);
            }

            // The on-text display font depends on the name and the product. Product checks on
            // piProductId come first, then checks on the global CommonConstants.ProductIdentifier;
            // any other name gets 9 pt bold.
            if (strName == "Beeper is On" || strName == "Valid Key Beeper On" ||
                strName == "InvalidKey Beeper On" || strName == "DHCP Enable")
            {
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 14, FontStyle.Regular);
                else
                {
                    // Here the test uses the global product identifier instead of the argument,
                    // giving 18 pt for 4070-compatible and 22 pt for 4121-compatible products.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new System.Drawing.Font("Arial", 18, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new System.Drawing.Font("Arial", 22, FontStyle.Regular);
                    }
                    else
                    {
                        _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                    }
                }
            }
            else
                _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Bold);

            // With an empty offStateName, each slot gets a zero-length array.
            for (int i = 0; i < 9; i++)
            {
                _bitwizardLenOfOffTxt[i] = Convert.ToByte(offStateName.Length);
                _bitwizardOffTxtChar[i] = new ushort[_bitwizardLenOfOffTxt[i]];
                CommonConstants.StringToUShortArray(offStateName, _bitwizardOffTxtChar[i]);
            }

            if (strName == "Beeper is On" || strName == "Valid Key Beeper On" ||
                strName == "InvalidKey Beeper On" || strName == "DHCP Enable")
            {
                // The off font has no ProductIdentifier checks, so in that fallback case it is 9
                // pt regular even when the on font is 18 or 22 pt.
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 14, FontStyle.Regular);
                else
                {
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
                }
            }
            else
                _bwOffTextMappedFont = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
            
        }
        /// <summary>
        /// Each text, background and pattern colour index of the on, off and label text records is
        /// read through its property, passed through GetConversionIndex with the source and
        /// destination colours, and stored back.
        /// </summary>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            _bitwizardOnTextInfo._txtinfoTxtColIndex = CommonConstants.GetConversionIndex(OnTextInfo._txtinfoTxtColIndex, colorSource, colorDest);
            _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = CommonConstants.GetConversionIndex(OnTextInfo._txtinfoLblTxtBgColIndex, colorSource, colorDest);
            _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = CommonConstants.GetConversionIndex(OnTextInfo._txtinfoLblTxtPatternColIndex, colorSource, colorDest);

            _bitwizardOffTextInfo._txtinfoTxtColIndex = CommonConstants.GetConversionIndex(OffTextInfo._txtinfoTxtColIndex, colorSource, colorDest);
            _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = CommonConstants.GetConversionIndex(OffTextInfo._txtinfoLblTxtBgColIndex, colorSource, colorDest);
            _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = CommonConstants.GetConversionIndex(OffTextInfo._txtinfoLblTxtPatternColIndex, colorSource, colorDest);

            _bitwizardLblTextInfo._txtinfoTxtColIndex = CommonConstants.GetConversionIndex(LblTextInfo._txtinfoTxtColIndex, colorSource, colorDest);
            _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = CommonConstants.GetConversionIndex(LblTextInfo._txtinfoLblTxtBgColIndex, colorSource, colorDest);
            _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = CommonConstants.GetConversionIndex(LblTextInfo._txtinfoLblTxtPatternColIndex, colorSource, colorDest);

            // Both border styles are reset to None on every call, whatever colours were replaced.
            _bwOnTextBorder3DStyle = RectBorderStyle.None;
            _bwOffTextBorder3DStyle = RectBorderStyle.None;
        }

        /// <summary>
        /// type 0 replaces the press tasks, 1 the pressed tasks and 2 the release tasks; any other
        /// value changes nothing. Each id in objList is passed to TaskManager.CopyTask and the
        /// returned id is stored, so the new list holds copies of the tasks. An empty list leaves a
        /// zero-length array and a count of 0.
        /// </summary>
        public void CopyTaskIDList(int type, List<int> objList)
        {
            if (type == 0)
            {

                // The count is stored as a short next to the array and matches its length.
                _bitwizardNoOfPressTasks = (short)objList.Count;
                _bitwizardPressTaskID = new int[objList.Count];
                for (int i = 0; i < objList.Count; i++)
                    _bitwizardPressTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(objList[i]));
            }
            else if (type == 1)
            {
                _bitwizardNoOfPressedTasks = (short)objList.Count;
                _bitwizardPressedTaskID = new int[objList.Count];
                for (int i = 0; i < objList.Count; i++)
                    _bitwizardPressedTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(objList[i]));
            }
            else if (type == 2)
            {
                _bitwizardNoOfReleaseTasks = (short)objList.Count;
                _bitwizardReleaseTaskID = new int[objList.Count];
                for (int i = 0; i < objList.Count; i++)
                    _bitwizardReleaseTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(objList[i]));
            }
        }
        /// <summary>
        /// Renders the object into a bitmap the size of its rectangle, in the given language and on
        /// or off state, and saves it as a PNG at strFileName. Position, language and simulation
        /// state are changed only for the drawing and restored afterwards.
        /// </summary>
        public void Convert_To_Image(string strFileName, int LangIndex, bool state)
        {
            string switchStateVal = "";
            Bitmap myImg;
            System.Drawing.Imaging.Encoder myEncoder;
            System.Drawing.Imaging.EncoderParameter myEncoderParameter;
            System.Drawing.Imaging.EncoderParameters myEncoderParameters;
            System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo;
            int w = 0;
            int h = 0;
            int simLang = 0;
            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);
            // The bitmap is exactly as large as the object, so the object is drawn at the origin
            // to fill it.
            w = Rectangle().Width;
            h = Rectangle().Height;
            Bitmap myBitMap = new Bitmap(w, h);
            Graphics myGraph = Graphics.FromImage(myBitMap);
            simLang = this.IndexSimLang;
            // The corners, language index and simulation text are saved first because the next
            // steps overwrite them for the drawing.
            p1 = ShapeTL;
            p2 = ShapeBR;
            SetTopLeft(0, 0);
            SetBottomRight(w, h);
            this.IndexSimLang = (byte)LangIndex;
            switchStateVal = this.Simulation;
            // false draws the "Off" state and true draws the "On" state.
            if (state == false)
                this.Simulation = "Off";
            else
                this.Simulation = "On";
            Draw(myGraph);
            // Restores the real position, then the language and the simulation text.
            ShapeTL = p1;
            ShapeBR = p2;
            this.IndexSimLang = (byte)simLang;
            this.Simulation = switchStateVal;
            // Copies the restored corners back into the shape record. Convert.ToInt16 throws an
            // OverflowException for coordinates outside the range of a short.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            myEncoder = System.Drawing.Imaging.Encoder.Quality;
            myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
            // Quality 100 is the only encoder parameter; the codec is looked up by its PNG MIME
            // type.
            myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 100L);
            myEncoderParameters.Param[0] = myEncoderParameter;
            myImageCodecInfo = GetEncoderInfo("image/png");
            myBitMap.Save(strFileName, myImageCodecInfo, myEncoderParameters);
            // The Graphics object and the bitmap are released only after the file is written.
            myGraph.Dispose();
            myBitMap.Dispose();
        }

        /// <summary>
        /// True only for button styles 0, 1 and 2.
        /// </summary>
        public bool IsWizardSupport_Text()
        {
            if (ButtonStyle == 0 || ButtonStyle == 2 || ButtonStyle == 1)
                return true;
            else
                return false;
        }
    }
}
