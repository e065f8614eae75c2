/*
 * Presets the shape, colour, font and caption fields of this BitWizard partial for touch buttons,
 * picking values by product identifier and, in the first method, by the button's caption. Both
 * methods only write instance fields and return nothing. Products fall into two explicit
 * identifier lists, plus the 4043/4070 compatibility checks, and each list gets its own palette
 * indices and Arial sizes. A field that no branch reaches for a given product or caption keeps
 * whatever an earlier call left in it, so the result of a call depends on the object's prior state
 * as well as on its arguments.
 */
using System;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Writes fixed shape and label-font values, then a screen background, colours and fonts
        /// chosen by product group and exact caption. It copies strName into every state's on-text
        /// buffer. Only for "Screen Saver On" does it also fill the off-text buffers and font with
        /// the caption "Screen Saver Off". A null strName throws at strName.Length in the buffer
        /// loop, after the colour fields have already been written.
        /// </summary>
        public void SetMenuScreenBitButtonValues(String strName, Int32 piProductId)
        {
            // Stays empty unless "Screen Saver On" matches in one of the two product groups; being
            // non-empty is the only thing that later triggers writing the off-text buffers and the
            // off-text font.
            string strInvertedButtonText = "";
            _shapeEV3Shape._AdjustingByte = 0;
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._Border = 1;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            // These shape values are reset to the same constants on every call, whatever the
            // product or caption.
            _shapeEV3Shape._ObjectType = (byte)CommonConstants.ObjectTypes.OP_PERMISSABLE_TOUCH;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._ZLevel = 0;
            // Opaque black: ToArgb of (255, 0, 0, 0) is the signed int -16777216, which the cast
            // reinterprets as 0xFF000000. Only the on-text colour is set here; the on-text
            // background true colour is left untouched.
            _onTxtTrueCol  = (uint) System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            
            // Raised off-text border for menu buttons; the date/time method below sets None
            // instead.
            _bwOffTextBorder3DStyle = RectBorderStyle.Raised;
            // The checks run in order and the first match wins, so an identifier in this explicit
            // list gets white even if it is also 4043- or 4070-compatible. The literal 5708 is
            // compared directly alongside the named identifiers. An identifier in none of the
            // three branches leaves _bwScreenBGColor at its previous value.
            if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER)
            {
                _bwScreenBGColor = System.Drawing.Color.White;
            }
            else if (piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
            {
                // ColorArray is indexed by the palette index, and columns 0, 1 and 2 are passed as
                // red, green and blue; the three-argument FromArgb makes the colour fully opaque.
                Int32 iBgColorIndex = CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                _bwScreenBGColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 2]);
            }
            else if (CommonConstants.IsProductCompatibleWith4043(piProductId) || CommonConstants.IsProductCompatibleWith4070(piProductId)) 
            {
                Int32 iBgColorIndex = CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_CYAN_INDEX_26;
                _bwScreenBGColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 2]);
            }
            // The object label flag is 0 for menu buttons, whereas the date/time method sets it to
            // 1.
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            _bitwizardObjProp._opObjLabel = 0;
            // The label font is the same for every product and caption: height -12, width 9,
            // face-name length 5, weight 700. The on-text and off-text fonts below differ only in
            // weight 400 and are written only for "Screen Saver On".
            _bitwizardLblFontInfo._fCharSet = 1;
            _bitwizardLblFontInfo._fClipPrecision = 0;
            _bitwizardLblFontInfo._fEscapement = 0;
            _bitwizardLblFontInfo._fFontAdjByte = 0;

            _bitwizardLblFontInfo._fFontHeight = -12;
            _bitwizardLblFontInfo._fFontWidth = 9;
            _bitwizardLblFontInfo._fItalic = 0;
            _bitwizardLblFontInfo._fLenOfFaceName = 5;
            _bitwizardLblFontInfo._fOrientation = 0;
            _bitwizardLblFontInfo._fOutPrecision = 0;
            _bitwizardLblFontInfo._fPitchFamily = 0;
            _bitwizardLblFontInfo._fPtSzForFont = -11;
            _bitwizardLblFontInfo._fQuality = 0;
            _bitwizardLblFontInfo._fStrikeOut = 0;
            _bitwizardLblFontInfo._fUnderline = 0;
            _bitwizardLblFontInfo._fWeight = 700;
            // This is the same explicit list as the background check, widened by the 4043/4070
            // checks. The caption tests are separate ifs rather than an else-if chain, but since
            // the strings differ, at most one matches. A caption not named here leaves
            // _bitwizardFBTag and every text-info field unchanged.
            if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER
                || CommonConstants.IsProductCompatibleWith4043(piProductId)
                || CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                // String == is an exact, case-sensitive ordinal comparison, so "screen saver on"
                // or a caption with trailing spaces matches nothing.
                if (strName == "Screen Saver On")
                {
                    // The paired caption later fills the off-text buffers, 16 characters for each
                    // state.
                    strInvertedButtonText = "Screen Saver Off";

                    // _bitwizardFBTag becomes true for every caption named in this group except
                    // "OK", which sets it to false.
                    _bitwizardFBTag = true;
                    // "Screen Saver On" is the only caption that writes the label and off-text
                    // colour blocks and both text fonts; the other named captions write only the
                    // on-text colour block.
                    _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_GREEN_INDEX_19;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_ORANGE_INDEX_133;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                    _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_CYAN_INDEX_57;
                    _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOffTextInfo._txtinfoTxtColIndex = 0;
                    // The off-text and on-text fonts are identical, and they match the label font
                    // except for weight 400 instead of 700.
                    _bitwizardOffTextFontInfo._fCharSet = 1;
                    _bitwizardOffTextFontInfo._fClipPrecision = 0;
                    _bitwizardOffTextFontInfo._fEscapement = 0;
                    _bitwizardOffTextFontInfo._fFontAdjByte = 0;

                    _bitwizardOffTextFontInfo._fFontHeight = -12;
                    _bitwizardOffTextFontInfo._fFontWidth = 9;
                    _bitwizardOffTextFontInfo._fItalic = 0;
                    _bitwizardOffTextFontInfo._fLenOfFaceName = 5;
                    _bitwizardOffTextFontInfo._fOrientation = 0;
                    _bitwizardOffTextFontInfo._fOutPrecision = 0;
                    _bitwizardOffTextFontInfo._fPitchFamily = 0;
                    _bitwizardOffTextFontInfo._fPtSzForFont = -11;
                    _bitwizardOffTextFontInfo._fQuality = 0;
                    _bitwizardOffTextFontInfo._fStrikeOut = 0;
                    _bitwizardOffTextFontInfo._fUnderline = 0;
                    _bitwizardOffTextFontInfo._fWeight = 400;
                    _bitwizardOnTextFontInfo._fCharSet = 1;
                    _bitwizardOnTextFontInfo._fClipPrecision = 0;
                    _bitwizardOnTextFontInfo._fEscapement = 0;
                    _bitwizardOnTextFontInfo._fFontAdjByte = 0;

                    _bitwizardOnTextFontInfo._fFontHeight = -12;
                    _bitwizardOnTextFontInfo._fFontWidth = 9;
                    _bitwizardOnTextFontInfo._fItalic = 0;
                    _bitwizardOnTextFontInfo._fLenOfFaceName = 5;
                    _bitwizardOnTextFontInfo._fOrientation = 0;
                    _bitwizardOnTextFontInfo._fOutPrecision = 0;
                    _bitwizardOnTextFontInfo._fPitchFamily = 0;
                    _bitwizardOnTextFontInfo._fPtSzForFont = -11;
                    _bitwizardOnTextFontInfo._fQuality = 0;
                    _bitwizardOnTextFontInfo._fStrikeOut = 0;
                    _bitwizardOnTextFontInfo._fUnderline = 0;
                    _bitwizardOnTextFontInfo._fWeight = 400;
                }
                if (strName == "TurnOn Beeper")
                {
                    _bitwizardFBTag = true;
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_MAGENTA_INDEX_112;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
                if (strName == "TurnOff Beeper")
                {
                    _bitwizardFBTag = true;
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_DARK_MAGENTA_INDEX_48;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
                // "OK" is the only caption in this group with a non-zero text colour index
                // (GREEN_INDEX_97) and a false _bitwizardFBTag.
                if (strName == "OK")
                {
                    _bitwizardFBTag = false;
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_YELLOW_INDEX_101;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_GREEN_INDEX_97;
                }
                if (strName == "Exit")
                {
                    _bitwizardFBTag = true;
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_GREEN_INDEX_19;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
            }
            else if (piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
            {

                // Here an else-if chain ends in a catch-all else, so every caption writes the
                // on-text colour block. _bitwizardFBTag is set only for "Screen Saver On"; for
                // "OK" and all other captions it keeps its previous value.
                if (strName == "Screen Saver On")
                {
                    strInvertedButtonText = "Screen Saver Off";
                   
                    _bitwizardFBTag = true;
                    _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                    // In this group the on-text colours are inverted: background index 0 and text
                    // WHITE_INDEX_15. The label and off-text blocks use WHITE_INDEX_15 as
                    // background with text index 0.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                    _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                    _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOffTextInfo._txtinfoTxtColIndex = 0;
                    _bitwizardOffTextFontInfo._fCharSet = 1;
                    _bitwizardOffTextFontInfo._fClipPrecision = 0;
                    _bitwizardOffTextFontInfo._fEscapement = 0;
                    _bitwizardOffTextFontInfo._fFontAdjByte = 0;

                    _bitwizardOffTextFontInfo._fFontHeight = -12;
                    _bitwizardOffTextFontInfo._fFontWidth = 9;
                    _bitwizardOffTextFontInfo._fItalic = 0;
                    _bitwizardOffTextFontInfo._fLenOfFaceName = 5;
                    _bitwizardOffTextFontInfo._fOrientation = 0;
                    _bitwizardOffTextFontInfo._fOutPrecision = 0;
                    _bitwizardOffTextFontInfo._fPitchFamily = 0;
                    _bitwizardOffTextFontInfo._fPtSzForFont = -11;
                    _bitwizardOffTextFontInfo._fQuality = 0;
                    _bitwizardOffTextFontInfo._fStrikeOut = 0;
                    _bitwizardOffTextFontInfo._fUnderline = 0;
                    _bitwizardOffTextFontInfo._fWeight = 400;
                    _bitwizardOnTextFontInfo._fCharSet = 1;
                    _bitwizardOnTextFontInfo._fClipPrecision = 0;
                    _bitwizardOnTextFontInfo._fEscapement = 0;
                    _bitwizardOnTextFontInfo._fFontAdjByte = 0;

                    _bitwizardOnTextFontInfo._fFontHeight = -12;
                    _bitwizardOnTextFontInfo._fFontWidth = 9;
                    _bitwizardOnTextFontInfo._fItalic = 0;
                    _bitwizardOnTextFontInfo._fLenOfFaceName = 5;
                    _bitwizardOnTextFontInfo._fOrientation = 0;
                    _bitwizardOnTextFontInfo._fOutPrecision = 0;
                    _bitwizardOnTextFontInfo._fPitchFamily = 0;
                    _bitwizardOnTextFontInfo._fPtSzForFont = -11;
                    _bitwizardOnTextFontInfo._fQuality = 0;
                    _bitwizardOnTextFontInfo._fStrikeOut = 0;
                    _bitwizardOnTextFontInfo._fUnderline = 0;
                    _bitwizardOnTextFontInfo._fWeight = 400;
                }
                else if (strName == "OK")
                {
                    // "OK" gets the same inverted on-text colouring as "Screen Saver On", but no
                    // fonts or off-text fields are written.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                }
                else
                {
                    // Any other caption, including empty text, gets a white background with text
                    // index 0.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }

            }
            // This loop runs for every product, unlike the colour branches. Each state gets its
            // own new array, so the states never share one buffer. For example, "Exit" stores
            // length 4 and a four-element array in every state. Convert.ToByte throws
            // OverflowException for a caption longer than 255 characters.
            for (int stateCount = 0; stateCount < (int)CommonConstants.StateCount.CINSETANDSTATESIZEOFBITANDBTN; stateCount++)
            {
                _bitwizardLenOfOnTxt[stateCount] = Convert.ToByte(strName.Length);
                _bitwizardOnTxtChar[stateCount] = new ushort[_bitwizardLenOfOnTxt[stateCount]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOnTxtChar[stateCount]);
            }
            // Ordered font checks: 5712 and 5710 are split out from their colour groups and share
            // Arial 9. An identifier that matches no branch keeps its previous on-text font.
            if (piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
            {
                _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
            }
            else if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER)
            {
                // These checks test the shared CommonConstants.ProductIdentifier rather than
                // piProductId. The result is Arial 18 if that value is 4070-compatible, 24 if it
                // is 4121-compatible, and otherwise 10. 4070 is tested first, so a value
                // compatible with both gets 18.
                if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Regular);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
                }
            }
            else if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {

                // In this branch "OK" gets bold Arial 12, and every other caption, listed or not,
                // ends up with regular Arial 12.
                if (strName == "OK")
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold); 
                else if (strName == "LCD" || strName == "Touch Screen" || strName == "Flash" || strName == "SRAM" ||
                        strName == "RTC" || strName == "EEPROM" || strName == "Function Keys" || strName == "Power LED" ||
                        strName == "Power Down" || strName == "Backlight" || strName == "Function Key LED" ||
                        strName == "RS 232 Com1" || strName == "RS 485 Com1" || strName == "USB" || strName == "Expansion Port" ||
                        strName == "Buzzer" || strName == "RTC")
                {
                    if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    {
                        _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    }
                }
                else
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular);
                
            }
            else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                
                // For 4070-compatible products, "OK" is bold 12 and the listed hardware captions,
                // including the Com2 ports, are regular 12. Anything else gets 14; for example,
                // "Exit" is 14 while "USB" is 12.
                if (strName == "OK")
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold); 
                else if (strName == "LCD" || strName == "Touch Screen" || strName == "Flash" || strName == "SRAM" ||
                    strName == "RTC" || strName == "EEPROM" || strName == "Function Keys" || strName == "Power LED" ||
                    strName == "Power Down" || strName == "Backlight" || strName == "Function Key LED" ||
                    strName == "RS 232 Com1" || strName == "RS 485 Com1" || strName == "USB" || strName == "Expansion Port" ||
                    strName == "Buzzer" || strName == "RTC" || strName == "RS 232 Com2" || strName == "RS 485 Com2")
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular);
                else
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Regular);
                    
            }
            // Reached only after "Screen Saver On" matched in one of the two colour groups.
            // Otherwise the off-text lengths, buffers and font keep their earlier values.
            if (strInvertedButtonText != "")
            {
                // This uses the same per-state copying as the on-text loop; "Screen Saver Off"
                // stores length 16 and a new 16-element array for each state.
                for (int stateCount = 0; stateCount < (int)CommonConstants.StateCount.CINSETANDSTATESIZEOFBITANDBTN; stateCount++)
                {
                    _bitwizardLenOfOffTxt[stateCount] = Convert.ToByte(strInvertedButtonText.Length);
                    _bitwizardOffTxtChar[stateCount] = new ushort[_bitwizardLenOfOffTxt[stateCount]];
                    CommonConstants.StringToUShortArray(strInvertedButtonText, _bitwizardOffTxtChar[stateCount]);
                }
                // Off-text sizes are 9 for 5712/5710, 10 for the second list, 12 for
                // 4043-compatible and 14 for 4070-compatible products. The shared-identifier check
                // used for the on-text font is not applied here. Every identifier that can set the
                // inverted caption falls into one of these four branches, so the off-text font is
                // always replaced.
                if (piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                    || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
                {
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                }
                else if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER)
                {
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
                }
                else if(CommonConstants.IsProductCompatibleWith4043(piProductId))
                {
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular);
                }
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                {
                    _bwOffTextMappedFont = new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// Presets a date/time advance button. It writes fixed shape values and both on-text true
        /// colours, sets the label position from the caption, and chooses the background, colour
        /// indices and on-text font by product. strLabel affects only _bitwizardLblPosition: no
        /// caption characters, font-info blocks or _bitwizardFBTag are written. An identifier in
        /// neither product list keeps its earlier background, text colours and font.
        /// </summary>
        public void SetDateTimeScrAdvanceBitBtnValues(String strLabel, Int32 piProductId)
        {
            _shapeEV3Shape._AdjustingByte = 0;
            _shapeEV3Shape._Animation = 0;
            // Unlike the menu method, this one sets the shape background palette index and both
            // true colours: the on-text background is opaque white (0xFFFFFFFF) and the text is
            // opaque black (0xFF000000).
            _shapeEV3Shape._BGColor = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_CYAN_INDEX_26;
            _onTxtBgTrueCol = (uint)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            _onTxtTrueCol = (uint)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            _shapeEV3Shape._Border = 1;
            // Only the exact string "+" gives position 1. Any other label, including "-", an empty
            // string or null (== with null does not throw), gives 0.
            if (strLabel == "+") _bitwizardLblPosition = 1;
            else _bitwizardLblPosition = 0;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            // The object number 1 and screen object size 186 are fixed here; the menu method
            // leaves both fields as they were.
            _shapeEV3Shape._ObjectNumber = 1;
            _shapeEV3Shape._ObjectType = (byte)CommonConstants.ObjectTypes.OP_PERMISSABLE_TOUCH;
            _shapeEV3Shape._ScreenObjectSize = 186;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._ZLevel = 0;
            // No 3D border for the off text, where menu buttons use Raised.
            _bwOffTextBorder3DStyle = RectBorderStyle.None;
            // Here 4043- and 4070-compatible products get plain white rather than the light cyan
            // row used by the menu method. Other identifiers keep their previous background.
            if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER
                || CommonConstants.IsProductCompatibleWith4043(piProductId)
                || CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                _bwScreenBGColor = System.Drawing.Color.White;
            }
            else if (piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
            {
                Int32 iBgColorIndex = CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                _bwScreenBGColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[iBgColorIndex, 2]);
            }
            
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            // The label flag is 1 here, where the menu method sets 0.
            _bitwizardObjProp._opObjLabel = 1;
            // First group: the label has a LIGHT_GREEN_INDEX_240 background with GREEN_INDEX_97
            // text, and the on-text has a LIGHT_GREEN_INDEX_19 background with text index 0. The
            // font is Arial 16 when piProductId itself is 4070-compatible, otherwise Arial 9.
            if (piProductId == CommonConstants.ProductDataInfo.P3503_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == 5708
                || piProductId == CommonConstants.ProductDataInfo.P5712_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1250_MICRO24_DB9PORTS_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P1230_TINY10_PROGRAM_IDENTIFIER
                || CommonConstants.IsProductCompatibleWith4043(piProductId)
                || CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_GREEN_INDEX_240;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_GREEN_INDEX_97;
                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_LIGHT_GREEN_INDEX_19;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Regular);
                else
                    _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
            }
            else if (piProductId == CommonConstants.ProductDataInfo.P5706_SERIES_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P3801_MICRO24_PROGRAM_IDENTIFIER
                || piProductId == CommonConstants.ProductDataInfo.P5710_PROGRAM_IDENTIFIER)
            {
                // Second group: a white label with text index 0, and inverted on-text with
                // background 0 and WHITE_INDEX_15 text. The font is always Arial 9 here.
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOnTextInfo._txtinfoTxtColIndex = (byte)CommonConstants.ProductDataInfo.WindowsColor.PALETTERELATIVE_WHITE_INDEX_15;
                _bwOnTextMappedFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
            }
        }
    }
}
