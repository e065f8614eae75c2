/*
 * Sets up default OFF-text, label, colour and font values for a bit lamp or bit button, and
 * assigns the press task used on password screens. It also turns the object's screen rectangle
 * into task-area coordinates and works out the byte size of the object's serialized record.
 * Finally it realigns the per-language text slots when the project language list changes. All text
 * is kept in nine per-language slots, each holding a length byte and a UInt16 character array.
 * SetTotalSize fills any empty slot with a default caption from GetDefaultBitwizardStrings before
 * it sums the lengths, and SetlangaugeText reorders the slots so that slot j matches entry j of
 * CommonConstants.LanguageIdList. SetOffTextDefaultProperties writes into _bitwizardOffPictAddr,
 * so that array must already exist when it runs, and a later SetTotalSize replaces it with a fresh
 * zeroed array.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
namespace ClassList
{
    /************************************************************************
    Class               : bit wizard(bit lamp, bit button)                 
	************************************************************************/

    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Filler byte that SetTotalSize writes into every trailing byte of the six-byte
        /// indirect-address tag, whatever the shape kind.
        /// </summary>
        private const int VALUE_ZERO = 0;

        /************************************************************************
Function Name       : SetOffTextDefaultProperties							            
Return Type         : void
Description         : This function Set Default OR default 
						properties for OFF  text	            
Parameters          : NONE							            
************************************************************************/
        private void SetOffTextDefaultProperties()
        {
            // Indexes the OFF picture-address array with the current IndexSimLang, which is only
            // reset to 0 further down, so the array must have at least IndexSimLang+1 entries at
            // this point or an IndexOutOfRangeException is thrown.
            _bitwizardOffPictAddr[IndexSimLang] = 1143;
            // ColorArray is a palette with one row per colour and columns 0, 1 and 2 as red, green
            // and blue. GetInitializationColorIndex is given the palette row count and a requested
            // entry, and Convert.ToByte throws OverflowException if its result is above 255.
            byte bColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
            // The two top corners share one palette entry and the two bottom corners share
            // another, picked with a different request value below.
            _bwOffTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bColor, 0], CommonConstants.ProductDataInfo.ColorArray[bColor, 1],
                CommonConstants.ProductDataInfo.ColorArray[bColor, 2]);
            _bwOffTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[bColor, 1], CommonConstants.ProductDataInfo.ColorArray[bColor, 2]);
            bColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
            _bwOffTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[bColor, 1], CommonConstants.ProductDataInfo.ColorArray[bColor, 2]);
            _bwOffTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bColor, 0],
                CommonConstants.ProductDataInfo.ColorArray[bColor, 1], CommonConstants.ProductDataInfo.ColorArray[bColor, 2]);

            // QT-capable products keep OFF-text colours as packed 32-bit ARGB values, while other
            // products keep palette indices in _bitwizardOffTextInfo. Opaque light grey
            // (255,192,192,192), for example, packs to 0xFFC0C0C0, which is 4290822336.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // ToArgb returns a negative int whenever alpha is 255, and the cast to uint keeps
                // the same bits in the default unchecked context instead of throwing.
                _oFFTxtBgTrueCol = (uint)(System.Drawing.Color.FromArgb(255, 192, 192, 192).ToArgb());
                // The chained assignment gives the text colour and the pattern colour the same
                // opaque black value, 0xFF000000.
                this._oFFTxtTrueCol = this._oFFTxtPatternTrueCol = (uint)(System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb());
                this._gradientTrueCol = (uint)(System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb());
                this.OffTextBorderStyle = RectBorderStyle.Raised;

            }
            else
            {
                // Background uses palette request 19, and text colour, pattern colour and pattern
                // index all receive the value returned for request 0.
                _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(
                            CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 19));
                _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = _bitwizardOffTextInfo._txtinfoTxtColIndex
                    = _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(
                            CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            }

            // Runs after both branches, so on two-colour products the background index is forced
            // to 1 even when the index 19 result was just stored.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 1;
            }
            // SetTTFFontInfo fills the font info struct by reference, and the face-name length is
            // then raised to at least 6 so the array can hold the six characters of "Tahoma". A
            // length of 3 becomes 6, while a length of 10 stays 10.
            CommonConstants.SetTTFFontInfo(ref _bitwizardOffTextFontInfo);
            _bitwizardOffTextFontInfo._fLenOfFaceName = _bitwizardOffTextFontInfo._fLenOfFaceName > 5 ? Convert.ToByte(_bitwizardOffTextFontInfo._fLenOfFaceName) : Convert.ToByte(6);
            // SetTotalSize counts exactly _fLenOfFaceName Int16 values for this face name, so this
            // length fixes the serialized size as well as the array size.
            _bitwizardOffTextCharOfFaceName = new Int16[_bitwizardOffTextFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Tahoma", _bitwizardOffTextCharOfFaceName);
            // Each of the nine language slots receives "Off", stored as a length byte of 3 and a
            // three-element UInt16 array.
            _bitwizardOffTxtChar = new UInt16[9][];
            int i;
            // The mapped display font is a fixed 12-point Arial and is not built from the Tahoma
            // face name stored above.
            _bwOffTextMappedFont = new Font("Arial", 12f);
            for (i = 0; i < 9; i++)
            {
                _bitwizardLenOfOffTxt[i] = Convert.ToByte("Off".Length);
                _bitwizardOffTxtChar[i] = new UInt16[_bitwizardLenOfOffTxt[i]];
                CommonConstants.StringToUShortArray(Convert.ToString("Off"), _bitwizardOffTxtChar[i]);
            }
            IndexSimLang = 0;
            // A bit lamp refills the OFF slots the same way and then stamps the shape type byte,
            // ShapeID and ShapeName so that the object reports itself as a bit lamp.
            if (_shapeID == DrawingObjects.BITLAMP)
            {
                for (i = 0; i < 9; i++)
                {
                    _bitwizardLenOfOffTxt[i] = Convert.ToByte("Off".Length);
                    _bitwizardOffTxtChar[i] = new UInt16[_bitwizardLenOfOffTxt[i]];
                    CommonConstants.StringToUShortArray(Convert.ToString("Off"), _bitwizardOffTxtChar[i]);
                }
                _shapeEV3Shape._ObjectType = Convert.ToByte(62);
                ShapeID = Convert.ToByte(DrawingObjects.BITLAMP);
                ShapeName = CommonConstants.StrBitlamp;
            }
        }

        /************************************************************************
Function Name       : SetLabelTextDefaultProperties							            
Return Type         : void
Description         : This function Set Default properties
						for label text	            
Parameters          : NONE							            
************************************************************************/
        private void SetLabelTextDefaultProperties()
        {
            // A label flag of 0 keeps the label off. SetTotalSize adds the label block to the size
            // only when ObjProp._opObjLabel is nonzero.
            _bitwizardObjProp._opObjBorder = 1;
            _bitwizardObjProp._opObjLabel = 0;
            _bitwizardLblPosition = Convert.ToByte(LabelPosition.TOP);
            // Uses the same palette requests as the OFF text: 19 for the background, and 0 for the
            // text colour, the pattern colour and the pattern index.
            _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(
                        CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 19));
            _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = _bitwizardLblTextInfo._txtinfoTxtColIndex = Convert.ToByte(
                        CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(
                        CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            // Same minimum-length rule as the OFF-text font: the face-name length is raised to 6
            // if SetTTFFontInfo reports 5 or less.
            CommonConstants.SetTTFFontInfo(ref _bitwizardLblFontInfo);
            _bitwizardLblFontInfo._fLenOfFaceName = _bitwizardLblFontInfo._fLenOfFaceName > 5 ? Convert.ToByte(_bitwizardLblFontInfo._fLenOfFaceName) : Convert.ToByte(6);
            _bitwizardLblCharOfFaceName = new Int16[_bitwizardLblFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Tahoma", _bitwizardLblCharOfFaceName);
            // Called only after the Tahoma face name has been written into the label face-name
            // array, and the font info is passed by reference.
            _bwLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_bwLabelTextLogFont, ref _bitwizardLblFontInfo, LblCharOfFaceName);
            // Each of the nine label slots receives "Label", stored as a length byte of 5 and a
            // five-element UInt16 array.
            _bitwizardLblTxtChar = new UInt16[9][];
            for (int i = 0; i < 9; i++)
            {
                _bitwizardLenOfLblTxt[i] = Convert.ToByte("Label".Length);
                _bitwizardLblTxtChar[i] = new UInt16[_bitwizardLenOfLblTxt[i]];
                CommonConstants.StringToUShortArray("Label", _bitwizardLblTxtChar[i]);
            }
            if (_shapeID == DrawingObjects.BITLAMP)
            {
                for (int i = 0; i < 9; i++)
                {
                    _bitwizardLenOfLblTxt[i] = Convert.ToByte("Label".Length);
                    _bitwizardLblTxtChar[i] = new UInt16[_bitwizardLenOfLblTxt[i]];
                    CommonConstants.StringToUShortArray("Label", _bitwizardLblTxtChar[i]);
                }
            }

        }

        /************************************************************************
Function Name       : SetTaskForPWDScreen							            
Return Type         : void                                                      
Description         : This function sets the task if the object is used in 
                        Password Screen
Parameters          : NONE							            
************************************************************************/
        public void SetTaskForPWDScreen()
        {
            // Replaces any earlier press-task list with a single task, and keeps the ID returned
            // by TaskManager.AddTask in slot 0. The task is key-specific with an Int16 argument of
            // 0 and the AcceptPassword key code.
            _bitwizardNoOfPressTasks = 1;
            _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
            _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToByte(KeyTaskCode.AcceptPassword));
        }

        /************************************************************************
Function Name       : SetTaskForPWDScreenAccess							            
Return Type         : void                                                      
Description         : This function sets the task if the object is used in 
                        Password Screen
Parameters          : NONE							            
************************************************************************/
        public void SetTaskForPWDScreenAccess()
        {
            // Same as SetTaskForPWDScreen but with the login-screen password key code. Whichever
            // of the two methods runs last decides the object's only press task.
            _bitwizardNoOfPressTasks = 1;
            _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
            _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToByte(KeyTaskCode.AcceptLoginScreenPassword));
        }

        /************************************************************************
Function Name       : SetTaskSize							            
Return Type         : void
Description         : This function Set the Task start and
						task end points depending upon the Shape Type  	            
Parameters          : NONE							            
************************************************************************/
        private void SetTaskSize()
        {
            // Vertical products mirror the rectangle on both axes, so the new top-left comes from
            // the old bottom-right. With W=480, H=272 and an object from (10,20) to (110,60), the
            // task area runs from (370,212) to (470,262). Convert.ToInt16 throws if a result falls
            // outside the Int16 range.
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);
                PtTopLeftX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._BottomRightX);
                PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
                PtBottomRtX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._TopLeftX);
                // Clockwise-rotated vertical products throw away the mirrored values and use the
                // raw screen-object coordinates.
                if (CommonConstants.IsProductRotatedClockWise(CommonConstants.ProductDataInfo.iProductID))
                {
                    PtTopLeftX = ev3ScreenObject._TopLeftX;
                    PtTopLeftY = ev3ScreenObject._TopLeftY;
                    PtBottomRtX = ev3ScreenObject._BottomRightX;
                    PtBottomRtY = ev3ScreenObject._BottomRightY;
                }
            }
            else
                if (CommonConstants.ProductDataInfo.iProductID == 5712 ||
                    CommonConstants.ProductDataInfo.iProductID == 5713 ||
                        CommonConstants.ProductDataInfo.iProductID == 5710 ||
                            CommonConstants.ProductDataInfo.iProductID == 5711)
                {
                    // For these four product IDs, X and Y are swapped. An object from (10,20) to
                    // (110,60) gives PtTopLeftX=20, PtBottomRtX=60, PtTopLeftY=110 and
                    // PtBottomRtY=10.
                    PtBottomRtY = ev3ScreenObject._TopLeftX;
                    PtTopLeftY = ev3ScreenObject._BottomRightX;
                    PtTopLeftX = Convert.ToInt16(ev3ScreenObject._TopLeftY);
                    PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightY);
                }
                else
                {
                    // Other products keep X as it is and measure Y from the bottom as ScreenHeight
                    // minus y. When the shape X plus the popup X already equals the screen-object
                    // X, or the shape is a hide-popup button, no popup offset is applied.
                    // Otherwise the popup top-left is added to X and subtracted from the flipped
                    // Y. For example, with H=272, TL.Y=20 and a popup Y of 30, the result is
                    // 272-20-30=222.
                    if (ShapeTL.X + PopupScreenTL.X == ev3ScreenObject._TopLeftX || _shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                    {
                        PtTopLeftX = Convert.ToInt16(ev3ScreenObject._TopLeftX);
                        PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightX);
                        PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
                        PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);
                    }
                    else
                    {
                        PtTopLeftX = Convert.ToInt16(ev3ScreenObject._TopLeftX + PopupScreenTL.X);
                        PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightX + PopupScreenTL.X);
                        PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY - PopupScreenTL.Y);
                        PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY - PopupScreenTL.Y);
                    }
                }

            // Comes after every branch, so a bit lamp always ends up with an all-zero task area.
            if (_shapeID == DrawingObjects.BITLAMP)
            {
                PtTopLeftX = 0;
                PtBottomRtX = 0;
                PtTopLeftY = 0;
                PtBottomRtY = 0;
            }
        }

        /************************************************************************
Function Name       : GetDefaultBitwizardStrings							            
Return Type         : void
Description         : This function provides the default strings if
                      user has not changed the strings.	            
Parameters          : NONE							            
************************************************************************/
#region GetDefaultBitwizardStrings

        private string GetDefaultBitwizardStrings(DrawingObjects pShapeId)
        {
            // The caption is chosen from the _shapeID field. A shape kind with no case returns the
            // four-character text "null", which SetTotalSize and SetlangaugeText would then store
            // as the ON caption.
            string szstring = "null";

            switch (_shapeID)
            {
                case DrawingObjects.SET:
                    szstring = "Set";
                    break;
                case DrawingObjects.RESET:
                    szstring = "Reset";
                    break;
                case DrawingObjects.MOMENTARY:
                    szstring = "Momentary";
                    break;
                case DrawingObjects.TOGGLE:
                    szstring = "Toggle";
                    break;
                case DrawingObjects.HOLDON:
                    szstring = "Hold On";
                    break;
                case DrawingObjects.HOLDOFF:
                    szstring = "Hold Off";
                    break;

                /*To make Button text independent of object*/
                case DrawingObjects.WRITEVALUETOTAG:
                    // Some captions come from shared CommonConstants strings rather than inline
                    // literals.
                    szstring = CommonConstants.WriteValueToTag;
                    break;
                case DrawingObjects.ADDVALUETOTAG:
                    szstring = "Add Value To Tag";
                    break;
                case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    szstring = "Sub Value From Tag";
                    break;
                case DrawingObjects.ADDTAGS:
                    szstring = CommonConstants.AddTagBToTagA;
                    break;
                case DrawingObjects.SUBTRACTTAGS:
                    szstring = CommonConstants.SubtractTagBFromTagA;
                    break;
                case DrawingObjects.PRINT:
                    szstring = "Print Data";
                    break;
                case DrawingObjects.GOTO:
                    szstring = "GoTo";
                    break;
                case DrawingObjects.NEXT:
                    szstring = "Next";
                    break;
                case DrawingObjects.PREV:
                    szstring = "Previous";
                    break;
                case DrawingObjects.GOTOPOPUPSCREEN:
                    szstring = "Popup";
                    break;
                case DrawingObjects.HIDEPOPUPSCREEN:
                    szstring = "X";
                    break;
                // Bit lamps and bit buttons both default to "On", which pairs with the "Off"
                // default used for OFF text.
                case DrawingObjects.BITLAMP:
                    szstring = "On";
                    break;
                case DrawingObjects.BITBUTTON:
                    szstring = "On";
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALARM:
                    szstring = CommonConstants.AckAlarm;
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                    szstring = CommonConstants.AckAllAlarms;
                    break;
                case DrawingObjects.NEXT_ALARM:
                    szstring = CommonConstants.NextAlarm;
                    break;
                case DrawingObjects.PREV_ALARM:
                    szstring = CommonConstants.PrevAlarm;
                    break;
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                    szstring = CommonConstants.CopyPrizmToPLC;
                    break;
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                    szstring = CommonConstants.CopyPLCToPrizm;
                    break;
            }
            return szstring;
        }
        #endregion
        /************************************************************************
  Function Name       : SetTotalSize							            
  Return Type         : void
  Description         : This function calculates the object size.	
  Parameters          : NONE							            
  ************************************************************************/
        #region SetTotalSize

        public override void SetTotalSize()
        {
            // If the popup top or right is not positive, the drawing data is reloaded. Otherwise,
            // for button styles 4 to 7, the ON and OFF picture objects get their image names from
            // FileName and FileNameOff, except while a download is running.
            if ((this.PopUpScreenTop <= 0) || (this.PopUpScreenRight <= 0))
                getDrawData();
            else
            {
                if ((ButtonStyle == 4) || (ButtonStyle == 5) || (ButtonStyle == 6) || (ButtonStyle == 7))
                {
                    if (this.AdPict != null)
                        if (this.AdPict.ImageName != this.FileName && !CommonConstants.isDownloading)
                            this.AdPict.ImageName = this.FileName;

                    if (this.AdPictOff != null)
                        if (this.AdPictOff.ImageName != this.FileNameOff && !CommonConstants.isDownloading)
                            this.AdPictOff.ImageName = this.FileNameOff;
                }
            }
            // Animation bytes are kept apart from dwObjectSize and added only in the two final
            // size formulas.
            int iObjectSize = GetShapeAnimationBytes();
            // Both picture-address arrays are reallocated as zero-filled arrays each time the size
            // is computed, which drops any addresses set earlier.
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _bitwizardOffPictAddr = new int[NoOfLanguage];
            _bitwizardOnPictAddr = new int[NoOfLanguage];
            // Before sizing, every null slot among the nine is filled with default text so that
            // the length arrays read below hold real values. OFF text is filled only when
            // _bitwizardFBTag is set, matching the OFF block being counted only in that case.
            for (int k = 0; k < 9; k++)
            {
                if (LblTextChar[k] == null)
                {
                    _bitwizardLenOfLblTxt[k] = Convert.ToByte("Label".Length);
                    _bitwizardLblTxtChar[k] = new UInt16[_bitwizardLenOfLblTxt[k]];
                    CommonConstants.StringToUShortArray("Label", _bitwizardLblTxtChar[k]);
                }

                if (OnTextChar[k] == null)
                {
                    // For a TOGGLE shape, for example, the default is "Toggle", so the slot gets a
                    // length of 6 and a six-element array.
                    _bitwizardLenOfOnTxt[k] = Convert.ToByte(GetDefaultBitwizardStrings(_shapeID).Length);
                    _bitwizardOnTxtChar[k] = new UInt16[_bitwizardLenOfOnTxt[k]];
                    CommonConstants.StringToUShortArray(Convert.ToString(GetDefaultBitwizardStrings(_shapeID)), _bitwizardOnTxtChar[k]);
                }

                if (_bitwizardFBTag)
                {
                    if (OffTextChar[k] == null)
                    {
                        _bitwizardLenOfOffTxt[k] = Convert.ToByte("Off".Length);
                        _bitwizardOffTxtChar[k] = new UInt16[_bitwizardLenOfOffTxt[k]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Off"), _bitwizardOffTxtChar[k]);
                    }
                }
            }

            // Adds up the byte size of the serialized record field by field, in the order named by
            // the trailing comments. The header alone comes to 2+1+1 = 4 bytes.
            int dwObjectSize = 0;
            dwObjectSize = dwObjectSize + sizeof(Int16);                      //_noOfLang
            dwObjectSize = dwObjectSize + sizeof(byte);                      //_LBFlag

            dwObjectSize = dwObjectSize + sizeof(byte);                      //FBTag

            // With FBTag set, both an OFF and an ON picture address are counted, 8 bytes per
            // language. Without it only one 4-byte address is counted, so three languages give 24
            // bytes versus 12.
            if (_bitwizardFBTag)
            {
                for (int i = 0; i < NoOfLanguage; i++)                     //_bitWizardOffPictAddress
                {
                    dwObjectSize = dwObjectSize + sizeof(Int32);

                }
                for (int i = 0; i < NoOfLanguage; i++)                     //_bitWizardOnPictAddress
                {
                    dwObjectSize = dwObjectSize + sizeof(Int32);

                }
            }
            else
            {
                for (int i = 0; i < NoOfLanguage; i++)                     //_bitWizardOffPictAddress
                {
                    dwObjectSize = dwObjectSize + sizeof(Int32);

                }
            }
            // Five Int16 fields add 10 bytes.
            dwObjectSize = dwObjectSize + sizeof(Int16) * 5;                  //Top,Left,Bottom,Right,LblPos

            // Marshal.SizeOf gives the unmanaged size of the struct, including any padding its
            // layout adds.
            dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(ObjProp));                       //ObjProp;

            // The label block is counted only when the label flag is nonzero. It is 1 +
            // sizeof(LblTextInfo) + 1 + sizeof(LblFontInfo), plus 2 bytes per face-name character
            // and 2 + 2×length for each language. A six-character face name and two languages of
            // "Label" add 12 + 2×(2+10) = 36 bytes to the fixed part.
            if (Convert.ToBoolean(ObjProp._opObjLabel))
            {


                dwObjectSize = dwObjectSize + sizeof(byte);                     //lablelen
                dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(LblTextInfo));                      //labelBgdColor
                dwObjectSize = dwObjectSize + sizeof(byte);                     //_NoOfLblFaceName(fLength)
                dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(LblFontInfo));                      //_LblfontInfo

                for (int i = 0; i < LblFontInfo._fLenOfFaceName; i++)
                    dwObjectSize = dwObjectSize + sizeof(Int16);                 //_LblCharOfFaceName
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    dwObjectSize = dwObjectSize + sizeof(Int16);
                    // Text bytes are counted from the length arrays, not from the character
                    // arrays, so each length must match its array for the record to line up.
                    for (int j = 0; j < LblTextLength[i]; j++)
                        dwObjectSize = dwObjectSize + sizeof(Int16);

                }
            }
            // The ON text block is always present and has the same layout as the label text: info
            // struct, font struct, face name, then a length word and characters for each language.
            dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(OnTextInfo));                       //OnTextInfo;
            dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(OnTextFontInfo));
            for (int i = 0; i < OnTextFontInfo._fLenOfFaceName; i++)
                dwObjectSize = dwObjectSize + sizeof(Int16);
            for (int i = 0; i < NoOfLanguage; i++)
            {

                dwObjectSize = dwObjectSize + sizeof(Int16);
                for (int j = 0; j < OnTextLength[i]; j++)
                    dwObjectSize = dwObjectSize + sizeof(Int16);
            }


            // The OFF text block, with the same layout as the ON block, is counted only when FBTag
            // is set.
            if (_bitwizardFBTag)
            {
                dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(OffTextInfo));                       //OffTextInfo;
                dwObjectSize = dwObjectSize + Convert.ToInt16(Marshal.SizeOf(OffTextFontInfo));
                for (int i = 0; i < OffTextFontInfo._fLenOfFaceName; i++)
                    dwObjectSize = dwObjectSize + sizeof(Int16);
                for (int i = 0; i < NoOfLanguage; i++)
                {

                    dwObjectSize = dwObjectSize + sizeof(Int16);
                    for (int j = 0; j < OffTextLength[i]; j++)
                        dwObjectSize = dwObjectSize + sizeof(Int16);
                }

            }

            // Six more Int16 fields add 12 bytes, and the indirect-address tag offset that follows
            // adds another 2.
            dwObjectSize = dwObjectSize + sizeof(Int16);
            dwObjectSize = dwObjectSize + sizeof(Int16);
            dwObjectSize = dwObjectSize + sizeof(Int16);
            dwObjectSize = dwObjectSize + sizeof(Int16);
            dwObjectSize = dwObjectSize + sizeof(Int16);
            dwObjectSize = dwObjectSize + sizeof(Int16);

            //Press Objects sizing
            //Added Indirect address Tag Offset
            dwObjectSize = dwObjectSize + sizeof(Int16);

            dwObjectSize = dwObjectSize + this.getArrayIndexTotalSize();
            // Writes the six bytes of ShapeIndirectAddressTag by shape kind. The tag must have at
            // least six elements, or SetValue throws. Shape kinds not listed, such as PRINT or
            // WRITEVALUETOTAG, leave the tag unchanged.
            switch (_shapeID)
            {
                case DrawingObjects.SET:
                case DrawingObjects.RESET:
                case DrawingObjects.TOGGLE:
                case DrawingObjects.HOLDON:
                case DrawingObjects.HOLDOFF:
                case DrawingObjects.MOMENTARY:
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(73), 0);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(3), 1);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 2);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 3);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 4);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 5);
                    break;
                case DrawingObjects.NEXT_ALARM:
                case DrawingObjects.PREV_ALARM:
                case DrawingObjects.ACKNOWLEDGE_ALARM:
                case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                case DrawingObjects.PREV:
                case DrawingObjects.NEXT:
                case DrawingObjects.GOTOPOPUPSCREEN:
                case DrawingObjects.HIDEPOPUPSCREEN:
                case DrawingObjects.GOTO:
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 0);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 1);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 2);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 3);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 4);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 5);
                    break;
                case DrawingObjects.BITLAMP:
                case DrawingObjects.BITBUTTON:
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(115), 0);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(3), 1);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 2);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 3);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 4);
                    this.ShapeIndirectAddressTag.SetValue(Convert.ToByte(VALUE_ZERO), 5);
                    break;
            }

            // The two sizes use the same terms, but _ScreenObjectSize subtracts 4, so the pair
            // always differ by 4. With a 40-byte struct, a 6-byte tag, dwObjectSize 120 and no
            // animation bytes, the results are 162 and 166.
            _shapeEV3Shape._ScreenObjectSize = (Marshal.SizeOf(_shapeEV3Shape) + this.ShapeIndirectAddressTag.Length) -
                4 + dwObjectSize + iObjectSize;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + this.ShapeIndirectAddressTag.Length + dwObjectSize + iObjectSize;
        }

        #endregion

        #region Set Language Text
        public override bool SetlangaugeText()
        {
            bool textHelper = false;
            // Only acts when the stored language IDs differ from the current list, returning true
            // in that case and false otherwise.
            if (IslanguageChanged(_rectangleLangID))
            {
                int pos1 = -1;
                int pos2 = -1;
                bool langChange = false;
                int[] myTmpLangID = new int[9];
                UInt16[][] myTmpOnTxtChar = new UInt16[9][];
                byte[] myTmpOnTextLength = new byte[9];
                UInt16[][] myTmpOffTxtChar = new UInt16[9][];
                byte[] myTmpOffTextLength = new byte[9];
                UInt16[][] myTmpLblTxtChar = new UInt16[9][];
                byte[] myTmpLblTextLength = new byte[9];

                // All nine temporary slots start with default ON, "Off" and "Label" texts and a
                // language ID of 0, so languages that are new to the list end up with default
                // text.
                for (int i = 0; i < 9; i++)
                {
                    myTmpOnTextLength[i] = Convert.ToByte(GetDefaultBitwizardStrings(_shapeID).Length);
                    myTmpOnTxtChar[i] = new UInt16[GetDefaultBitwizardStrings(_shapeID).Length];
                    CommonConstants.StringToUShortArray(GetDefaultBitwizardStrings(_shapeID), myTmpOnTxtChar[i]);

                    myTmpOffTextLength[i] = Convert.ToByte("Off".ToString().Length);
                    myTmpOffTxtChar[i] = new UInt16["Off".ToString().Length];
                    CommonConstants.StringToUShortArray("Off".ToString(), myTmpOffTxtChar[i]);


                    myTmpLblTextLength[i] = Convert.ToByte("Label".ToString().Length);
                    myTmpLblTxtChar[i] = new UInt16["Label".ToString().Length];
                    CommonConstants.StringToUShortArray("Label".ToString(), myTmpLblTxtChar[i]);

                    myTmpLangID[i] = 0;

                }

                // Copies the current language IDs in list order. The list must hold at most nine
                // entries, or indexing myTmpLangID throws.
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    myTmpLangID[i] = CommonConstants.LanguageIdList[i].LanguageId;
                }
                // For each old slot, searches the list for its ID and moves that slot's texts to
                // the matching list position. Old IDs [7,3] with the list [3,5,7] give: slot 0
                // receives old slot 1, slot 1 keeps the defaults for ID 5, and slot 2 receives old
                // slot 0. Old slots whose ID has left the list are dropped.
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                    {
                        if (this._rectangleLangID[i] == CommonConstants.LanguageIdList[j].LanguageId)
                        {
                            pos2 = i;
                            pos1 = j;
                            langChange = true;
                            break;
                        }
                        else
                        {
                            langChange = false;
                        }
                    }
                    if (langChange)
                    {
                        myTmpLangID[pos1] = this._rectangleLangID[pos2];
                        myTmpOnTextLength[pos1] = OnTextLength[pos2];
                        // Only array references are moved here, so each new slot shares its
                        // character array with the old slot.
                        myTmpOnTxtChar[pos1] = OnTextChar[pos2];
                        myTmpOffTextLength[pos1] = OffTextLength[pos2];
                        myTmpOffTxtChar[pos1] = OffTextChar[pos2];
                        myTmpLblTextLength[pos1] = LblTextLength[pos2];
                        myTmpLblTxtChar[pos1] = LblTextChar[pos2];
                    }
                }
                // CopyTo overwrites, from index 0, the arrays that these members return, so each
                // target must have at least nine elements.
                myTmpLangID.CopyTo(this._rectangleLangID, 0);
                myTmpOnTxtChar.CopyTo(this.OnTextChar, 0);
                myTmpOnTextLength.CopyTo(this.OnTextLength, 0);
                myTmpOffTxtChar.CopyTo(this.OffTextChar, 0);
                myTmpOffTextLength.CopyTo(this.OffTextLength, 0);
                myTmpLblTxtChar.CopyTo(this.LblTextChar, 0);
                myTmpLblTextLength.CopyTo(this.LblTextLength, 0);
                textHelper = true;
            }
            return textHelper;
        }
        #endregion
    }
}
