/*
 * Builds BitWizard shapes either from defaults or as a copy of an existing shape placed into a
 * given application folder. The copy constructor first allocates fresh members, takes the source's
 * shape ID and runs the default setup so that the defaults for that shape type apply. It then
 * overwrites most settings with the source's values. While copying, it copies the on and off
 * images into the application folder and its Picture subfolder, passes the press, pressed and
 * release task IDs through TaskManager.CopyTask, and raises the object counter for the shape type.
 * The default setup fills nine per-language slots, sets colors from the product palette or as true
 * colors, and sets fonts, then adds extra settings for bit buttons, bit lamps and hide-popup
 * buttons.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        #region BitWizard
        /// <summary>
        /// Makes a copy of pBitWizard whose image files sit under ExistingApplPath. The source
        /// object is changed as well: its FileName and FileNameOff are repointed to the copied
        /// files, so afterwards both objects name the same paths.
        /// </summary>
        public BitWizard(BitWizard pBitWizard,string ExistingApplPath)
        {
            // AllocateMemory must run first, because SetDefaultProperties and the copies below
            // write into the text-info, font-info and object-property members it creates.
            AllocateMemory();
            // The shape ID must be set before SetDefaultProperties, which picks the bit-button,
            // bit-lamp and hide-popup defaults from it. It is assigned again further down.
            _shapeID = pBitWizard._shapeID;
            SetDefaultProperties();

            // A copy always starts opaque, whatever the source's setting is.
            IsShapeTransparent = false;
            _onTxtBgTrueCol = pBitWizard._onTxtBgTrueCol;
            _oFFTxtBgTrueCol = pBitWizard._oFFTxtBgTrueCol;
            _onTxtTrueCol = pBitWizard._onTxtTrueCol;
            _oFFTxtTrueCol = pBitWizard._oFFTxtTrueCol;
            _onTxtPatternTrueCol = pBitWizard._onTxtPatternTrueCol;
            _oFFTxtPatternTrueCol = pBitWizard._oFFTxtPatternTrueCol;
            // The bounds are copied after the defaults, so they replace any fixed hide-popup
            // bounds that SetDefaultProperties set. PrizmPixelArray below is sized from these
            // bounds.
            _shapeTL = pBitWizard.ShapeTL;
            _shapeBR = pBitWizard.ShapeBR;
            _bwConvertToLogFont = false;

            _bitwizardSimulation = pBitWizard.Simulation;
            _bitwizardButtonStyle = pBitWizard._bitwizardButtonStyle;
            // The language count comes from the current language list, not from the source.
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _bitwizardIndexSimLang = pBitWizard.IndexSimLang;

            // These arrays are reallocated after the defaults and filled from the source. CopyTo
            // throws ArgumentException if a source array has more than nine entries.
            _bitwizardOnPictAddr = new int[9];
            _bitwizardOffPictAddr = new int[9];
            pBitWizard.OnPictAddr.CopyTo(_bitwizardOnPictAddr, 0);
            pBitWizard.OffPictAddr.CopyTo(_bitwizardOffPictAddr, 0);              
              
            // The font adjust bytes start as zeros and are not taken from the source.
            _bitwizardLblTxtFontAdjByte = new byte[9];
            _bitwizardOnTxtFontAdjByte = new byte[9];
            _bitwizardOffTxtFontAdjByte = new byte[9];

            // Only these four palette indexes of the on-text info are copied over the defaults.
            // All other TextInfo members keep their default values.
            _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.OnTextInfo._txtinfoLblTxtBgColIndex;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.OnTextInfo._txtinfoLblTxtPatternColIndex;
            _bitwizardOnTextInfo._txtinfoTxtColIndex = pBitWizard.OnTextInfo._txtinfoTxtColIndex;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.OnTextInfo._txtinfoLblTxtPatternIndex;

            // A real image name other than the NoImage.bmp placeholder is copied twice: to the
            // application folder root under its own name, and to the Picture subfolder as
            // name_T.bmp. Each copy runs only when its target is missing, so existing files are
            // kept. For example, a source Lamp.bmp gives ExistingApplPath\Lamp.bmp and
            // ExistingApplPath\Picture\Lamp_T.bmp. A NoImage.bmp name is passed through unchanged.
            // An empty or null name leaves FileName at its default.
            if (pBitWizard.FileName != null && pBitWizard.FileName != "")
            {
                if (pBitWizard.FileName != "NoImage.bmp" && pBitWizard.FileName != null)
                {
                    string strImagename = "";

                    FileInfo f = new FileInfo(pBitWizard.FileName);
                    if (!File.Exists(ExistingApplPath + "\\" + f.Name))
                        File.Copy(pBitWizard.FileName, ExistingApplPath + "\\" + f.Name, true);

                    if (!Directory.Exists(ExistingApplPath + "\\Picture"))
                        Directory.CreateDirectory(ExistingApplPath + "\\Picture");
                    // Strips the extension. For Lamp.bmp, the Extension .bmp starts at index 4,
                    // which leaves Lamp.
                    strImagename = f.Name.Substring(0, f.Name.LastIndexOf(f.Extension));
                    if (!File.Exists(ExistingApplPath + "\\Picture\\" + strImagename + "_T.bmp"))
                        File.Copy(pBitWizard.FileName, ExistingApplPath + "\\Picture\\" + strImagename + "_T.bmp", true);

                    // Repoints the source object's own FileName at the copy in the application
                    // folder, and this object then takes that same path.
                    pBitWizard.FileName = ExistingApplPath + "\\" + f.Name;

                }
                FileName = pBitWizard.FileName;
            }
            // Two-color products keep their image in _bwPict and other products in _bwAdPict.
            // Whichever of these exists receives the resolved file name.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (_bwPict != null)
                    _bwPict.ImageName = FileName;
            }
            else 
            {
                if (_bwAdPict != null)
                    _bwAdPict.ImageName = FileName;
            }
            // The off-state image goes through the same copy and repointing steps, using
            // FileNameOff.
            if (pBitWizard.FileNameOff != null && pBitWizard.FileNameOff != "")
            {
                if (pBitWizard.FileNameOff != "NoImage.bmp")
                {
                    string strImagename = "";
                    FileInfo f = new FileInfo(pBitWizard.FileNameOff);
                    if (!File.Exists(ExistingApplPath + "\\" + f.Name))
                        File.Copy(pBitWizard.FileNameOff, ExistingApplPath + "\\" + f.Name, true);

                    if (!Directory.Exists(ExistingApplPath + "\\Picture"))
                        Directory.CreateDirectory(ExistingApplPath + "\\Picture");
                    strImagename = f.Name.Substring(0, f.Name.LastIndexOf(f.Extension));
                    if (!File.Exists(ExistingApplPath + "\\Picture\\" + strImagename + "_T.bmp"))
                        File.Copy(pBitWizard.FileNameOff, ExistingApplPath + "\\Picture\\" + strImagename + "_T.bmp", true);


                    pBitWizard.FileNameOff = ExistingApplPath + "\\" + f.Name;

                }
                FileNameOff = pBitWizard.FileNameOff;
            }
            // The off image name goes to _bwPictOff on two-color products and to _bwAdPictOff
            // otherwise, only when that holder exists.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (_bwPictOff != null)
                    _bwPictOff.ImageName = FileNameOff;
            }
            else
            {
                if (_bwAdPictOff != null)
                    _bwAdPictOff.ImageName = FileNameOff;
            }
            ShapeBrushType = pBitWizard.ShapeBrushType;

            // Sizes and fills the slot for the active simulation language from the source's text.
            // Convert.ToByte throws OverflowException for a text longer than 255 characters.
            // IndexSimLang here is this object's own, taken from the source near the top.
            OnTextLength[pBitWizard.IndexSimLang] = Convert.ToByte(pBitWizard.OnTextChar[pBitWizard.IndexSimLang].Length);
            OnTextChar[IndexSimLang] = new ushort[OnTextLength[IndexSimLang]];
            pBitWizard.OnTextChar[pBitWizard.IndexSimLang].CopyTo(OnTextChar[IndexSimLang], 0);

            // Then copies every language's length and text entry. Array.CopyTo on a jagged array
            // copies the references to the inner arrays, not their contents.
            pBitWizard.OnTextLength.CopyTo(OnTextLength, 0);
            pBitWizard.OnTextChar.CopyTo(OnTextChar, 0);

            OnTextMappedFont = pBitWizard.OnTextMappedFont;
            OnTextBorderStyle = pBitWizard.OnTextBorderStyle;

            // The off-state text follows the same steps as the on-state text: four palette
            // indexes, then the active language slot, then all slots.
            _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.OffTextInfo._txtinfoLblTxtBgColIndex;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.OffTextInfo._txtinfoLblTxtPatternColIndex;
            _bitwizardOffTextInfo._txtinfoTxtColIndex = pBitWizard.OffTextInfo._txtinfoTxtColIndex;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.OffTextInfo._txtinfoLblTxtPatternIndex;

            OffTextLength[pBitWizard.IndexSimLang] = Convert.ToByte(pBitWizard.OffTextChar[pBitWizard.IndexSimLang].Length);
            OffTextChar[IndexSimLang] = new ushort[OffTextLength[IndexSimLang]];
            pBitWizard.OffTextChar[pBitWizard.IndexSimLang].CopyTo(OffTextChar[IndexSimLang], 0);

            pBitWizard.OffTextLength.CopyTo(OffTextLength, 0);
            pBitWizard.OffTextChar.CopyTo(OffTextChar, 0);

            OffTextMappedFont = pBitWizard.OffTextMappedFont;
            OffTextBorderStyle = pBitWizard.OffTextBorderStyle;

            _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.LblTextInfo._txtinfoLblTxtBgColIndex;
            _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.LblTextInfo._txtinfoLblTxtPatternColIndex;
            _bitwizardLblTextInfo._txtinfoTxtColIndex = pBitWizard.LblTextInfo._txtinfoTxtColIndex;
            _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.LblTextInfo._txtinfoLblTxtPatternIndex;
          
            // Label text is copied deeply for all nine slots, each into a new array. Every source
            // slot must be non-null, or this throws NullReferenceException.
            for (int i = 0; i < 9; i++)
            {
                LblTextLength[i] = pBitWizard.LblTextLength[i];
                LblTextChar[i] = new ushort[pBitWizard.LblTextChar[i].Length];
                pBitWizard.LblTextChar[i].CopyTo(LblTextChar[i], 0);
            }
            
            LabelTextMappedFont = pBitWizard.LabelTextMappedFont;
           
            LblPosition = pBitWizard.LblPosition;
            
            _bitwizardFBTag = pBitWizard.FBTag;

            // The access levels are reset to 0 instead of being copied. The border and label flags
            // come from the source.
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = pBitWizard.ObjProp._opObjBorder;
            _bitwizardObjProp._opObjLabel = pBitWizard.ObjProp._opObjLabel;
            OnClickAction = pBitWizard.OnClickAction;
            MouseHover = pBitWizard._ObjMouseHover;
            Gradient = pBitWizard._ObjGradient;
            GradientTrueCol = pBitWizard.GradientTrueCol;

            OnClickActionTrueCol = pBitWizard.OnClickActionTrueCol;

            MouseHoverTrueCol = pBitWizard.MouseHoverTrueCol;

            // Sets the object type from the shape: 62 for a bit lamp and 61 for every other shape,
            // the same values SetOnTextDefaultProperties gives lamps and buttons.
            if (ShapeID == Convert.ToByte(DrawingObjects.BITLAMP))
                _shapeEV3Shape._ObjectType = Convert.ToByte(62);
            else
                _shapeEV3Shape._ObjectType = Convert.ToByte(61);
            Task = pBitWizard.Task;
            ScreenName = pBitWizard.ScreenName;
            ScreenNumber = pBitWizard.ScreenNumber;

            Datatype = pBitWizard.Datatype;
            Number = pBitWizard.Number;

            _bwValueMinLimit = pBitWizard._bwValueMinLimit;
            _bwValueMaxLimit = pBitWizard._bwValueMaxLimit;

            // Rebuilds the color from the source's ARGB value with the same alpha, so the copy is
            // an unnamed Color even when the source held a named one.
            ScreenBGColor = Color.FromArgb(pBitWizard._bwScreenBGColor.A, pBitWizard._bwScreenBGColor);
            _shapeID = pBitWizard._shapeID;
            // Block-copy shapes carry two tag IDs. The Prizm-to-PLC direction also copies
            // NoOfTags, and the PLC-to-Prizm direction copies NoOfTagsU.
            if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
            {
                _bwTagID1 = pBitWizard.TagID1;
                _bwTagID2 = pBitWizard.TagID2;
                NoOfTags = pBitWizard.NoOfTags;
            }
            if(_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
            {
                _bwTagID1 = pBitWizard.TagID1;
                _bwTagID2 = pBitWizard.TagID2;
                NoOfTagsU = pBitWizard.NoOfTagsU;
            }

          	// Raises the counter for this shape type once per copy. Non-button shapes leave the
          	// counter unchanged.
          	IncrementObjectCount(Convert.ToByte(_shapeID));  
            
            TouchKeyByte = pBitWizard.TouchKeyByte;
            NoOfPressTasks = pBitWizard.NoOfPressTasks;
            NoOfPressedTasks = pBitWizard.NoOfPressedTasks;
            NoOfReleaseTasks = pBitWizard.NoOfReleaseTasks;

            TotalPressTasks = pBitWizard.TotalPressTasks;
            TotalPressedTasks = pBitWizard.TotalPressedTasks;
            TotalReleaseTasks = pBitWizard.TotalReleaseTasks;

            // The task ID arrays are sized from the counts copied just above. Each slot then
            // stores what TaskManager.CopyTask returns for the matching source task ID. The source
            // arrays must hold at least as many entries as their counts.
            _bitwizardPressTaskID = new int[NoOfPressTasks];
            _bitwizardPressedTaskID = new int[NoOfPressedTasks];
            _bitwizardReleaseTaskID = new int[NoOfReleaseTasks];

            for (int i = 0; i < pBitWizard.NoOfPressTasks; i++)
                _bitwizardPressTaskID[i] = TaskManager.CopyTask(Convert.ToInt32( pBitWizard._bitwizardPressTaskID[i]));
            for (int i = 0; i < pBitWizard.NoOfPressedTasks; i++)
                _bitwizardPressedTaskID[i] = TaskManager.CopyTask(Convert.ToInt32( pBitWizard._bitwizardPressedTaskID[i]));
            for (int i = 0; i < pBitWizard.NoOfReleaseTasks; i++)
                _bitwizardReleaseTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(pBitWizard._bitwizardReleaseTaskID[i]));
            
            ShapeIdirectAddressTagID = pBitWizard.ShapeIdirectAddressTagID;

            // Allocates one byte per pixel over the inclusive bounds. For example, TL (10,20) and
            // BR (49,39) give 20 rows times 40 columns, which is 800 bytes.
            PrizmPixelArray = new byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];

            _bwOnTextTopLeftColor = pBitWizard._bwOnTextTopLeftColor;
            _bwOnTextTopRightColor = pBitWizard._bwOnTextTopRightColor;
            _bwOffTextTopLeftColor = pBitWizard._bwOffTextTopLeftColor;
            _bwOffTextTopRightColor = pBitWizard._bwOffTextTopRightColor;

            _bwOnTextBottomLeftColor = pBitWizard._bwOnTextBottomLeftColor;
            _bwOnTextBottomRightColor = pBitWizard._bwOnTextBottomRightColor;
            _bwOffTextBottomLeftColor = pBitWizard._bwOffTextBottomLeftColor;
            _bwOffTextBottomRightColor = pBitWizard._bwOffTextBottomRightColor;

            _bwBottomLeftColor = pBitWizard._bwBottomLeftColor;
            _bwBottomRightColor = pBitWizard._bwBottomRightColor;

            _bwOffTextFrameWidth = pBitWizard.OffTextFrameWidth;
            _bwOnTextFrameWidth = pBitWizard.OnTextFrameWidth;
            _bwOffTextFrameAlignment = pBitWizard._bwOffTextFrameAlignment;
            _bwOnTextFrameAlignment = pBitWizard._bwOnTextFrameAlignment;

            _shapeLineColor = pBitWizard._shapeLineColor;

            // These two pixel arrays are assigned directly from the source, not reallocated the
            // way PrizmPixelArray is above.
            _rectanglePixelArray = pBitWizard._rectanglePixelArray;
            _bitWizardOffTextPixelArray = pBitWizard._bitWizardOffTextPixelArray;

            // Transparency is carried over only for QT products. Other products keep the default
            // value.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _bitwizardTransparency = pBitWizard.Transparency;
            }
            // _bwFlag is set and SetAnimation runs only after every other property is in place.
            // The tag name is copied last.
            _bwFlag = true;       
            SetAnimation(pBitWizard);
            _strTagName = pBitWizard._strTagName;
        }

        /// <summary>
        /// Increment Object ID after copying.
        /// </summary>
        /// <param name="pShapeID">Shape ID</param>
        public void IncrementObjectCount(byte pShapeID)
        {
            // Each counted shape type has its own counter. The counter is raised by one, and the
            // new value is also stored in _bwObjectCount. For example, a GOTO copy with
            // _bwGotoObjectID at 4 leaves both values at 5. Cases that only break, and any shape
            // type not listed, change nothing, so _bwObjectCount keeps its previous value.
            switch ((DrawingObjects)(pShapeID))
            {
                case DrawingObjects.GOTO:
                   _bwObjectCount = _bwGotoObjectID = _bwGotoObjectID + 1;
                    break;
                case DrawingObjects.NEXT:
                    _bwObjectCount = _bwNextObjectID = _bwNextObjectID + 1;
                    break;
                case DrawingObjects.PREV:
                    _bwObjectCount = _bwPrevObjectID = _bwPrevObjectID + 1;
                    break;
                case DrawingObjects.GOTOPOPUPSCREEN:
                    _bwObjectCount = _bwGotoPopUpObjectID = _bwGotoPopUpObjectID + 1;
                    break;
                case DrawingObjects.HIDEPOPUPSCREEN:
                    _bwObjectCount = _bwHidePopUpObjectID = _bwHidePopUpObjectID + 1;
                    break;
                case DrawingObjects.SET:
                    _bwObjectCount = _bwSetBitObjectID = _bwSetBitObjectID + 1;
                    break;
                case DrawingObjects.RESET:
                    _bwObjectCount = _bwResetBitObjectID = _bwResetBitObjectID + 1;
                    break;
                case DrawingObjects.MOMENTARY:
                    _bwObjectCount = _bwMomentaryBitObjectID = _bwMomentaryBitObjectID + 1;
                    break;
                case DrawingObjects.TOGGLE:
                    _bwObjectCount = _bwToggleObjectID = _bwToggleObjectID + 1;
                    break;
                case DrawingObjects.HOLDON:
                    _bwObjectCount = _bwHoldOnObjectID = _bwHoldOnObjectID + 1;
                    break;
                case DrawingObjects.HOLDOFF:
                    _bwObjectCount = _bwHoldOffObjectID = _bwHoldOffObjectID + 1;
                    break;
                case DrawingObjects.WRITEVALUETOTAG:
                    _bwObjectCount = _bwWriteValueObjectID = _bwWriteValueObjectID + 1;
                    break;
                case DrawingObjects.ADDVALUETOTAG:
                    _bwObjectCount = _bwAddValueObjectID = _bwAddValueObjectID + 1;
                    break;
                case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    _bwObjectCount = _bwSubtractValueObjectID = _bwSubtractValueObjectID + 1;
                    break;
                case DrawingObjects.ADDTAGS:
                    _bwObjectCount = _bwAddTagsObjectID = _bwAddTagsObjectID + 1;
                    break;
                case DrawingObjects.SUBTRACTTAGS:
                    _bwObjectCount = _bwSubtractTagsObjectID = _bwSubtractTagsObjectID + 1;
                    break;
                case DrawingObjects.PRINT:
                    _bwObjectCount = _bwPrintObjectID = _bwPrintObjectID + 1;
                    break;
                case DrawingObjects.BITBUTTON:
                    _bwObjectCount = _bwBitButtonObjectID = _bwBitButtonObjectID + 1;
                    break;
                case DrawingObjects.BITLAMP:
                    _bwObjectCount = _bwBitLampObjectID = _bwBitLampObjectID + 1;
                    break;
                case DrawingObjects.NEXT_ALARM:
                    _bwObjectCount = _bwNextAlarmObjectID = _bwNextAlarmObjectID + 1;
                    break;
                case DrawingObjects.PREV_ALARM:
                    _bwObjectCount = _bwPrevAlarmObjectID = _bwPrevAlarmObjectID + 1;
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALARM:
                    _bwObjectCount = _bwAcknowledgeAlarmObjectID = _bwAcknowledgeAlarmObjectID + 1;
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                    _bwObjectCount = _bwAcknowledgeAllAlarmsObjectID = _bwAcknowledgeAllAlarmsObjectID + 1;
                    break;
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                    _bwObjectCount = _bwCopyPLCToPrizmBlock = _bwCopyPLCToPrizmBlock + 1;
                    break;
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                    _bwObjectCount = _bwCopyPrizmToPLCBlock = _bwCopyPrizmToPLCBlock + 1;
                    break;
                // From here on, each case only breaks and no counter changes.
                case DrawingObjects.WORDLAMP:
                    break;
                case DrawingObjects.TEXTWIZARD:
                    break;
                case DrawingObjects.ANALOGMETER:
                    break;
                case DrawingObjects.MULTIPLEBARGRAPH:
                    break;
                case DrawingObjects.TREND:
                    break;
                case DrawingObjects.NUMERICKEYPAD:
                    break;
                case DrawingObjects.WORDBUTTON:
                    break;
                case DrawingObjects.HISTORICALTRENDS:
                    break;
                case DrawingObjects.POLYLINES:
                    break;
                case DrawingObjects.POLYLINE:
                    break;
                case DrawingObjects.POLYGON:
                    break;
                case DrawingObjects.PIE:
                    break;
                case DrawingObjects.ARC:
                    break;
                case DrawingObjects.CHORD:
                    break;
                case DrawingObjects.GROUP:
                    break;
                case DrawingObjects.KEYPAD:
                    break;
                case DrawingObjects.KEYPADPASSWORD:
                    break;
                case DrawingObjects.ASCIIKEYPAD:
                    break;
                case DrawingObjects.CUSTOMKEYPAD:
                    break;
                case DrawingObjects.BIT_INSTRUCTION:
                    break;
                case DrawingObjects.COUNTER_INSTRUCTION:
                    break;
            }
        }
        #endregion

        #region AllocateMemory
        /// <summary>
        /// Creates new object-property, text-info, font-info, LOGFONT and TEXTMETRIC members and an
        /// empty screen list for this instance, replacing whatever these fields held before.
        /// </summary>
        public void AllocateMemory()
        {
            _bitwizardObjProp = new ObjProperty();
            _bitwizardLblTextInfo = new TextInfo();
            _bitwizardOnTextInfo = new TextInfo();
            _bitwizardOffTextInfo = new TextInfo();

            _bitwizardLblFontInfo = new CommonConstants.FontInfo();
            _bitwizardOnTextFontInfo = new CommonConstants.FontInfo();
            _bitwizardOffTextFontInfo = new CommonConstants.FontInfo();

            _bwOnTextLogFont = new CommonConstants.LOGFONT();
            _bwOffTextLogFont = new CommonConstants.LOGFONT();
            _bwLabelTextLogFont = new CommonConstants.LOGFONT();

            _bwOnTextTextMetric = new CommonConstants.TEXTMETRIC();
            _bwOffTextTextMetric = new CommonConstants.TEXTMETRIC();
            _bwLabelTextTextMetric = new CommonConstants.TEXTMETRIC();

            _bwScreenNotDefinedList = new ArrayList();

            // The task ID arrays start empty rather than null, so code that reads their lengths
            // works before any task is added. The copy constructor later replaces them.
            _bitwizardReleaseTaskID = new int[0];
            _bitwizardPressTaskID = new int[0];
            _bitwizardPressedTaskID = new int[0];
        }
        #endregion

        #region SetDefaultProperties

        /// <summary>
        /// Resets the shape to its defaults. It expects AllocateMemory to have run and _shapeID to
        /// be set, because it writes into the text-info and object-property members and branches on
        /// the shape ID.
        /// </summary>
        public void SetDefaultProperties()
        {
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _bitwizardIndexSimLang = 0;

            Number = "1";

            // An active screen numbered 64000 through 64900 inclusive sets the default screen to
            // 64000. Any other active screen sets it to 1. For example, 64010 gives 64000 and 7
            // gives 1.
            _bitwizardScreenNo = (CommonConstants.iActiveScreenNumber >= 64000) && (CommonConstants.iActiveScreenNumber <= 64900) ? (UInt16)64000 : (UInt16)1;
            _bitwizardObjProp._opAccessLevelToShow = 0;

            // Each per-language array has nine slots. The on-text and off-text holders are jagged
            // arrays whose slots are filled later by the text setup.
            _bitwizardLenOfOnTxt = new byte[9];
            _bitwizardOnPictAddr = new int[9];
            _bitwizardOffPictAddr = new int[9];
            _bitwizardLenOfLblTxt = new byte[9];
            _bitwizardLblTxtFontAdjByte = new byte[9];
            _bitwizardOnTxtFontAdjByte = new byte[9];
            _bitwizardLenOfOffTxt = new byte[9];
            _bitwizardOffTxtFontAdjByte = new byte[9];

            _bitwizardOnTxtChar = new ushort[9][];
            _bitwizardOffTxtChar = new ushort[9][];

            _bitwizardButtonStyle = Convert.ToByte(WizardDrawStyle.RECTANGLE);
            _bitwizardOnClickAction = Convert.ToString("No Action");

            // On-text defaults are set first, then off-text and label text, then the language IDs.
            SetOnTextDefaultProperties();
            SetOffTextDefaultProperties();
            SetLabelTextDefaultProperties();
            SetLanguageID(CommonConstants.LanguageIdList);

            // Bit buttons default the FB tag to false and bit lamps to true. Other shapes leave
            // the FB tag unchanged.
            if (_shapeID == DrawingObjects.BITBUTTON)
            {
                _bitwizardFBTag = false;
            }

            if (_shapeID == DrawingObjects.BITLAMP)
                _bitwizardFBTag = true;
            // The hide-popup button gets fixed bounds and Z level 100. Product 512 always uses the
            // box (117,0)-(127,12).
            if( _shapeID == DrawingObjects.HIDEPOPUPSCREEN)
            {
                if (512 == CommonConstants.ProductDataInfo.iProductID)
                {
                    _shapeTL.X = 117;
                    _shapeTL.Y = 0;
                    _shapeBR.X = 127;
                    _shapeBR.Y = 12;
                }
                else
                {
                    // On other products the button is a box 30 units wide ending at the popup's
                    // right edge and spanning rows 0 to 20. For example, a PopupScreenBR.X of 300
                    // gives (270,0)-(300,20). Only PopupScreenBR.X is tested; when it is not
                    // positive, the bounds stay as they were.
                    if (this.PopupScreenBR.X > 0 && this.PopupScreenBR.X > 0)
                    {
                        _shapeTL.X = this.PopupScreenBR.X - 30;
                        _shapeTL.Y = 0;
                        _shapeBR.X = this.PopupScreenBR.X;
                        _shapeBR.Y = 20;
                    }
                }
                _shapeZLevel = 100;
            }
        }

        /// <summary>
        /// Sets the on-state colors and font, then calls the four shape-family setters. For bit
        /// buttons and bit lamps it also fills every language slot with On.
        /// </summary>
        private void SetOnTextDefaultProperties()
        {
            // Uses IndexSimLang, so only the active language's picture address is written. The
            // other slots are already zero from the new array.
            _bitwizardOnPictAddr[IndexSimLang] = 0;

            //Fetching default initial color for button which is Light Grey
            int iColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
            // Convert.ToByte throws OverflowException if the returned index falls outside 0 to
            // 255. The same index fills both on-text top corners and both shape top corners.
            _bwOnTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwOnTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);

            //Fetching default initial color for button text which is Black
            iColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
            // The second index fills both on-text bottom corners and both shape bottom corners.
            _bwOnTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwOnTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);
            _bwBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iColorIndex, 2]);

            // QT products use true ARGB colors: grey 192,192,192 for the background, and opaque
            // black for text and pattern, since the three-argument FromArgb sets alpha to 255.
            // Other products store palette indexes instead.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _onTxtBgTrueCol = (uint)(Color.FromArgb(255, 192, 192, 192)).ToArgb();
                _onTxtTrueCol = _onTxtPatternTrueCol = (uint)(Color.FromArgb(0, 0, 0)).ToArgb();
            }
            else
            {
                _bitwizardOnTextInfo._txtinfoTxtColIndex = this._bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 19));
            }

            //Overriding On text background color for two color products.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                // This runs after the branch above, so on two-color products it replaces the
                // background index with 1 and also turns off both the on and off borders.
                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 1;
                this.OnTextBorderStyle = this.OffTextBorderStyle = RectBorderStyle.None;
            }

            CommonConstants.SetTTFFontInfo(ref _bitwizardOnTextFontInfo);
         
            // The face-name length is at least 6, which is enough for Tahoma. For example, a
            // reported length of 3 becomes 6, while 8 stays 8.
            _bitwizardOnTextFontInfo._fLenOfFaceName = _bitwizardOnTextFontInfo._fLenOfFaceName > 5 ? Convert.ToByte(_bitwizardOnTextFontInfo._fLenOfFaceName) : Convert.ToByte(6);// 6 = default length of face name
            _bitwizardOnTextCharOfFaceName = new Int16[_bitwizardOnTextFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Tahoma", _bitwizardOnTextCharOfFaceName);

            // ConvertLogFontToFont receives the font info by ref, but the Font it returns is
            // replaced right after: Arial 10 for the hide-popup button and Arial 12 for every
            // other shape.
            _bwOnTextMappedFont = CommonConstants.ConvertLogFontToFont(_bwOnTextLogFont, ref _bitwizardOnTextFontInfo, OnTextCharOfFaceName);
            if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                _bwOnTextMappedFont = new Font("Arial", 10);
            else
                _bwOnTextMappedFont = new Font("Arial", 12);
            // The shape-family setters run after the common colors and font, so any value they set
            // replaces the ones set above.
            SetNavigationButtonDefaultProperties();
            SetSimpleButtonDefaultProperties();
            SetAlarmButtonsDefaultProperties();
            SetRecipeButtonDefaultProperties();

            // Bit buttons and bit lamps get On as the text in all nine language slots. They also
            // get their object type, 61 or 62 as in the copy constructor, plus their shape ID and
            // shape name.
            if (_shapeID == DrawingObjects.BITBUTTON)
            {
                for (int i = 0; i < 9; i++)
                {
                    _bitwizardLenOfOnTxt[i] = Convert.ToByte("On".Length);
                    _bitwizardOnTxtChar[i] = new ushort[_bitwizardLenOfOnTxt[i]];
                    CommonConstants.StringToUShortArray(Convert.ToString("On"), _bitwizardOnTxtChar[i]);
                }
                _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                ShapeID = Convert.ToByte(DrawingObjects.BITBUTTON);
                ShapeName = CommonConstants.StrBitbutton;
            }
            if (_shapeID == DrawingObjects.BITLAMP)
            {
                for (int i = 0; i < 9; i++)
                {
                    _bitwizardLenOfOnTxt[i] = Convert.ToByte("On".Length);
                    _bitwizardOnTxtChar[i] = new ushort[_bitwizardLenOfOnTxt[i]];
                    CommonConstants.StringToUShortArray(Convert.ToString("On"), _bitwizardOnTxtChar[i]);
                }
                _shapeEV3Shape._ObjectType = Convert.ToByte(62);
                ShapeID = Convert.ToByte(DrawingObjects.BITLAMP);
                ShapeName = CommonConstants.StrBitlamp;
            }
        }
        #endregion
    }
}
