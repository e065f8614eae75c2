/*
 * Presets a BitWizard button with fixed factory values for one product: the shared shape header,
 * the label font record, the screen background, palette indexes for label and on-state text, the
 * text stored in nine text slots, and the mapped display fonts.
 * SetBrightnessCrtScrAdvanceBitBtnValues builds a labelled step button whose label word depends on
 * its on-text. SetBitButtonValues builds an unlabelled button whose colours and font are picked by
 * matching its name against fixed name lists. Both methods only overwrite fields, so a field a
 * branch skips keeps whatever an earlier call left in it. Most choices use the piProductId
 * argument, but the nested size checks read the global CommonConstants.ProductIdentifier.
 */
using System;
using System.Drawing;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /*-----------------------------Set brightness,contrast,current and advance bit button values-----------------------------*/
        public void SetBrightnessCrtScrAdvanceBitBtnValues(String strOntext, int piProductId)
        {
            // This fills the shape header shared with SetBitButtonValues. Only this preset fixes
            // the object number at 1 and the screen object size at 178, and it leaves the off-text
            // colour as it was.
            _shapeEV3Shape._AdjustingByte = 0;
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._Border = 1;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            // Color.FromArgb(255, 0, 0, 0) is opaque black. ToArgb returns it as the signed int
            // -16777216, and the cast to uint reads the same bits as 0xFF000000.
            _onTxtTrueCol = (uint)Color.FromArgb(255, (byte)0, (byte)0, (byte)0).ToArgb();
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            _shapeEV3Shape._ObjectNumber = 1;
            _shapeEV3Shape._ObjectType = 61;
            _shapeEV3Shape._ScreenObjectSize = 178;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._ZLevel = 0;
            // The off-text gets no 3D border here, whereas SetBitButtonValues gives it a raised
            // one.
            _bwOffTextBorder3DStyle = RectBorderStyle.None;

            //screen background color
            if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5712) || (piProductId == 1250))
            {
                // Products 3503, 5708, 5712 and 1250 get a white screen. Product 1230, which the
                // colour and font lists below do include, is not matched here, so it reaches the
                // compatibility checks that follow.
                _bwScreenBGColor = Color.White;
            }
            else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5710))
            {
                // Red, green and blue are read from row 15 of the product palette. Color.FromArgb
                // with three arguments makes the colour fully opaque.
                Int32 objColorIndex = 15;
                _bwScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 2]);
            }
            else if ((CommonConstants.IsProductCompatibleWith4043(piProductId)) || (CommonConstants.IsProductCompatibleWith4070(piProductId)))
            {
                // 4043- and 4070-compatible products that did not match the explicit IDs above use
                // palette row 26. A product matching none of the three branches keeps its previous
                // background colour.
                Int32 objColorIndex = 26;
                _bwScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 2]);
            }

            //bitwizardObjProp
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            // Together with the edit level set just above, both access levels are 0. The border
            // and label flags are 1, and the label flag pairs with the label text this preset
            // writes below; SetBitButtonValues sets the flag to 0 and writes no label text.
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            _bitwizardObjProp._opObjLabel = 1;
            //font info
            _bitwizardLblFontInfo._fCharSet = 1;
            // The label font record gets exactly the same values in both presets. The values are
            // duplicated in each method rather than shared, so editing one method leaves the other
            // unchanged.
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
            _bitwizardLblFontInfo._fWeight = 400;

            //color details.
            if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5712) || (piProductId == 1230) || (CommonConstants.IsProductCompatibleWith4043(piProductId))
                || (CommonConstants.IsProductCompatibleWith4070(piProductId)))
            {
                // Products 3503, 5708, 5712, 1230 and the 4043/4070-compatible ones get label
                // background index 240 with text index 0. The on-text record is not touched in
                // this branch, so it keeps whatever an earlier preset stored.
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 240;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
            }
            else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5710))
            {
                // Products 5706, 3801 and 5710 use index 15 for the label background and reverse
                // the on-text pair: background 0, text 15. A product in neither list leaves both
                // text records unchanged.
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 15;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOnTextInfo._txtinfoTxtColIndex = 15;
            }

            //fill Lbl char dimensions.
            String strLblText;
            // count is reused by every loop below. An on-text other than the four listed symbols
            // leaves every text slot unchanged. A null on-text does the same, because == against a
            // string literal is then false.
            int count;

            // The four branches differ only in the label word. Each writes that label into slots 0
            // through 8, then the on-text symbol itself into on-text slots 0 through 8.
            if (strOntext == "--")
            {
                strLblText = "Coarse";
                for (count = 0; count < 9; count++)
                {
                    // For each slot the byte length is stored first and the UInt16 array is sized
                    // from it. This keeps the character array and its recorded length equal before
                    // StringToUShortArray fills it. Indexing slots 0 through 8 needs at least nine
                    // entries in each slot collection.
                    _bitwizardLenOfLblTxt[count] = Convert.ToByte(strLblText.Length);
                    _bitwizardLblTxtChar[count] = new UInt16[_bitwizardLenOfLblTxt[count]];
                    CommonConstants.StringToUShortArray(strLblText, _bitwizardLblTxtChar[count]);
                }

                for (count = 0; count < 9; count++)
                {
                    // Here the on-text is the two-character symbol, so each on-text slot records
                    // length 2 and holds a two-element array.
                    _bitwizardLenOfOnTxt[count] = Convert.ToByte(strOntext.Length);
                    _bitwizardOnTxtChar[count] = new UInt16[_bitwizardLenOfOnTxt[count]];
                    CommonConstants.StringToUShortArray(strOntext, _bitwizardOnTxtChar[count]);
                }
            }
            else if (strOntext == "++")
            {
                // As in the "--" branch, "++" also gets the "Coarse" label; only the stored symbol
                // differs.
                strLblText = "Coarse";
                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfLblTxt[count] = Convert.ToByte(strLblText.Length);
                    _bitwizardLblTxtChar[count] = new UInt16[_bitwizardLenOfLblTxt[count]];
                    CommonConstants.StringToUShortArray(strLblText, _bitwizardLblTxtChar[count]);
                }

                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfOnTxt[count] = Convert.ToByte(strOntext.Length);
                    _bitwizardOnTxtChar[count] = new UInt16[_bitwizardLenOfOnTxt[count]];
                    CommonConstants.StringToUShortArray(strOntext, _bitwizardOnTxtChar[count]);
                }
            }
            else if (strOntext == "-")
            {
                // The single-character symbols get the "Fine" label, with an on-text length of 1
                // in every slot.
                strLblText = "Fine";
                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfLblTxt[count] = Convert.ToByte(strLblText.Length);
                    _bitwizardLblTxtChar[count] = new UInt16[_bitwizardLenOfLblTxt[count]];
                    CommonConstants.StringToUShortArray(strLblText, _bitwizardLblTxtChar[count]);
                }

                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfOnTxt[count] = Convert.ToByte(strOntext.Length);
                    _bitwizardOnTxtChar[count] = new UInt16[_bitwizardLenOfOnTxt[count]];
                    CommonConstants.StringToUShortArray(strOntext, _bitwizardOnTxtChar[count]);
                }
            }
            else if (strOntext == "+")
            {
                // This matches the "-" branch except that the stored symbol is "+".
                strLblText = "Fine";
                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfLblTxt[count] = Convert.ToByte(strLblText.Length);
                    _bitwizardLblTxtChar[count] = new UInt16[_bitwizardLenOfLblTxt[count]];
                    CommonConstants.StringToUShortArray(strLblText, _bitwizardLblTxtChar[count]);
                }

                for (count = 0; count < 9; count++)
                {
                    _bitwizardLenOfOnTxt[count] = Convert.ToByte(strOntext.Length);
                    _bitwizardOnTxtChar[count] = new UInt16[_bitwizardLenOfOnTxt[count]];
                    CommonConstants.StringToUShortArray(strOntext, _bitwizardOnTxtChar[count]);
                }
            }

            //Font details
            if (piProductId == 5710 || piProductId == 5712)
            {
                // Products 5710 and 5712 use 8-point regular Tahoma for both on-text and label,
                // whatever the global product identifier is.
                _bwOnTextMappedFont = new Font("Tahoma", 8f, FontStyle.Regular);
                _bwLabelTextMappedFont = new Font("Tahoma", 8f, FontStyle.Regular);
            }
            else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5708) || (piProductId == 1230))
            {
                // Inside this branch the size comes from the global
                // CommonConstants.ProductIdentifier, not from piProductId, so the same argument
                // can yield different fonts depending on the current global product. 4070
                // compatibility is tested before 4121, so an identifier compatible with both gets
                // 18 points.
                if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new Font("Tahoma", 18f, FontStyle.Regular);
                    _bwLabelTextMappedFont = new Font("Tahoma", 18f, FontStyle.Regular);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new Font("Tahoma", 22f, FontStyle.Regular);
                    _bwLabelTextMappedFont = new Font("Tahoma", 22f, FontStyle.Regular);
                }
                else
                {
                    // When neither compatibility applies, 10-point regular Tahoma is used.
                    _bwOnTextMappedFont = new Font("Tahoma", 10f, FontStyle.Regular);
                    _bwLabelTextMappedFont = new Font("Tahoma", 10f, FontStyle.Regular);
                }
            }
            else if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // 4043-compatible products reach this branch only after missing the explicit IDs
                // above. They get 10-point bold, the only bold choice in this method.
                _bwOnTextMappedFont = new Font("Tahoma", 10f, FontStyle.Bold);
                _bwLabelTextMappedFont = new Font("Tahoma", 10f, FontStyle.Bold);
            }
            else if ((CommonConstants.IsProductCompatibleWith4070(piProductId)))
            {
                // A product matching no font branch keeps its previous mapped fonts.
                _bwOnTextMappedFont = new Font("Tahoma", 14f, FontStyle.Regular);
                _bwLabelTextMappedFont = new Font("Tahoma", 14f, FontStyle.Regular);
            }
        }
        /*-----------------------------Set bit button values-----------------------------*/
        public void SetBitButtonValues(String strName, int piProductId)
        {
            // This is the same shape header as the brightness preset, except that object number
            // and screen object size are not assigned and keep their previous values.
            _shapeEV3Shape._AdjustingByte = 0;
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._Border = 1;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            _shapeEV3Shape._ObjectType = 61;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._ZLevel = 0;
            // Both on- and off-text colours are opaque black, stored as the uint 0xFF000000.
            _onTxtTrueCol = (uint)Color.FromArgb(255, (byte)0, (byte)0, (byte)0).ToArgb();
            _oFFTxtTrueCol = (uint)Color.FromArgb(255, (byte)0, (byte)0, (byte)0).ToArgb();
            // Unlike the brightness preset, the off-text border is raised here.
            _bwOffTextBorder3DStyle = RectBorderStyle.Raised;

            //screen background color
            if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5712) || (piProductId == 1250) || (piProductId == 1230))
            {
                // Here 1230 joins the white-background group, unlike in the brightness preset.
                _bwScreenBGColor = Color.White;
            }
            else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5710))
            {
                // Palette row 15 is used, as the brightness preset does for the same three
                // products.
                int objColorIndex = 15;
                _bwScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 0],
                             CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 1],
                             CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 2]);
            }
            else if ((CommonConstants.IsProductCompatibleWith4043(piProductId)) || (CommonConstants.IsProductCompatibleWith4070(piProductId)) ||
                (CommonConstants.IsProductSupportsEthernet(piProductId) && !CommonConstants.IsProductPLC(piProductId)))
            {
                // Besides 4043/4070-compatible products, any product that supports Ethernet and is
                // not a PLC also gets palette row 26. A product matching none of the branches
                // keeps its previous background.
                int objColorIndex = 26;
                _bwScreenBGColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[objColorIndex, 2]);
            }

            //_bitwizardObjProp
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            // The label is switched off and no label text is written below, so the label slots
            // keep whatever they held before.
            _bitwizardObjProp._opObjLabel = 0;
            //Font info
            _bitwizardLblFontInfo._fCharSet = 1;
            // These values are identical to the label font record in the brightness preset.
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
            _bitwizardLblFontInfo._fWeight = 400;

            //color details.
            _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 19;
            // Together with the background index 19 set just above, the label text record is the
            // same for every product here. The brightness preset, by contrast, varies it by
            // product.
            _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
            _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
            _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;


            /*---------------------------------------------------*/
            if ((piProductId == 3503) || (piProductId == 5708) || (piProductId == 5712) || (piProductId == 1250) || (piProductId == 1230) || (CommonConstants.IsProductCompatibleWith4043(piProductId)) || (CommonConstants.IsProductSupportsEthernet(piProductId) && !CommonConstants.IsProductPLC(piProductId)) || (CommonConstants.IsProductCompatibleWith4070(piProductId)))
            {
                // In this product group the on-text background index depends on the list the name
                // falls in. The numeric and DBit names get 241, the parity and SBit names 48, the
                // result and port names 101, and the navigation and default names 240, all with
                // text index 97. "Valid" and any unlisted name get 19 with text 0. For example,
                // "9600" gives 241/97 and "RTC" gives 19/0.
                if ((strName == "1200") || (strName == "9600") || (strName == "57600") ||
                   (strName == "2400") || (strName == "4800") || (strName == "19200") || (strName == "38400")
                   || (strName == "115200") || (strName == "187500") || (strName == "DBit-7") || (strName == "DBit-8"))
                {
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 241;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 97;
                }
                else if (strName == "None" || strName == "Even" || strName == "Odd" || strName == "SBit-1" || strName == "SBit-2")
                {
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 48;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 97;

                }
                else if (strName == "Confirm" || strName == "Save Result" || strName == "Erase Result" || strName == "Display Result" ||
                    strName == "Send Result To PLC" || strName == "Result To USB Stick" || strName == "Serial Port 2" || strName == "Serial Port 1" ||
                    strName == "LoopBack" || strName == "Without LoopBack")
                {
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 101;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 97;
                }
                else if (strName == "Exit" || strName == "Next" || strName == "Prev" || strName == "System Setup Menu" ||
                    strName == "Default Brightness" || strName == "Default Contrast")
                {
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 240;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 97;
                }
                else if (strName == "Valid")
                {
                    // Only "Valid" in this group sets the on-text 3D border to None. No other path
                    // in this method assigns that border, so for other names it keeps its previous
                    // style.
                    _bwOnTextBorder3DStyle = RectBorderStyle.None;

                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 19;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
                else
                {
                    // These are the same colour values as "Valid", but the on-text border style is
                    // left as it was.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 19;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
            }
            else if ((piProductId == 5706) || (piProductId == 3801) || (piProductId == 5710))
            {
                // For 5706, 3801 and 5710, the navigation, result and port names get the reversed
                // scheme: background 0, text 15. "Result To USB Stick" is not in this list and
                // falls to the default of background 15 and text 0.
                if ((strName == "Exit") || (strName == "Next") || (strName == "Prev") || (strName == "System Setup Menu") ||
                    (strName == "Default Brightness") || (strName == "Default Contrast") || (strName == "Confirm") ||
                    (strName == "Save Result") || (strName == "Display Result") || (strName == "Erase Result") ||
                    (strName == "Send Result To PLC") || (strName == "Serial Port 2") || (strName == "Serial Port 1") || (strName == "LoopBack") || (strName == "Without LoopBack"))
                {
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 15;
                }
                else if (strName == "Valid")
                {
                    // These values are identical to the default below, so "Valid" has its own
                    // branch but gets no different colours in this group.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 15;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
                else
                {
                    // Any other name, including the numeric ones, gets background 15 and text 0. A
                    // product in neither group skips this whole block and keeps its previous
                    // on-text colours.
                    _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 15;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                    _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                    _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;
                }
            }

            // The name itself becomes the on-text in slots 0 through 8. A null name throws
            // NullReferenceException at Length. A name longer than 255 characters makes
            // Convert.ToByte throw OverflowException. In both cases the fields assigned earlier in
            // this method have already changed.
            int counter = 0;
            for (counter = 0; counter < 9; counter++)
            {
                _bitwizardLenOfOnTxt[counter] = Convert.ToByte(strName.Length);
                _bitwizardOnTxtChar[counter] = new UInt16[_bitwizardLenOfOnTxt[counter]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOnTxtChar[counter]);
            }

            /*------------------------------ Font Details -------------------------------*/
            if ((piProductId == 5710) || (piProductId == 5712))
            {
                // For 5710 and 5712 the choice depends only on the name: "Valid" gets 10-point
                // bold Microsoft Sans Serif, and every other name gets 9-point regular Arial.
                if ((strName == "Valid"))
                    _bwOnTextMappedFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                else
                    _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);

            }
            else if ((piProductId == 3503) || (piProductId == 5706) || (piProductId == 3801) || (piProductId == 5708) || (piProductId == 1250) || (piProductId == 1230))
            {
                // Each name list in this group checks the global ProductIdentifier, testing 4070
                // before 4121. 4070 always gives 18-point Arial. 4121 gives 22 points, except for
                // the navigation list, which gets 24. The fallback size depends on the list. A
                // name in no list, such as "Default Contrast" or "Send Result To PLC", leaves the
                // font unchanged.
                if ((strName == "LoopBack") || (strName == "Without LoopBack"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        _bwOnTextMappedFont = new Font("Arial", 12f, FontStyle.Regular);
                    }
                }
                else if ((strName == "Valid"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        // Without either compatibility, "Valid" uses 10-point bold Microsoft Sans
                        // Serif, matching the 5710/5712 branch.
                        _bwOnTextMappedFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                    }
                }
                else if ((strName == "Exit") || (strName == "Next") || (strName == "Prev") || (strName == "Confirm") || (strName == "System Setup Menu") || (strName == "Default Brightness"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 24f, FontStyle.Regular);
                    }
                    else
                    {
                        // The fallback for the navigation names is 10-point regular Arial.
                        _bwOnTextMappedFont = new Font("Arial", 10f, FontStyle.Regular);
                    }
                }
                else if ((strName == "1200") || (strName == "9600") || (strName == "57600") ||
                        (strName == "2400") || (strName == "4800") || (strName == "19200") || (strName == "38400") ||
                        (strName == "115200") || (strName == "187500") || (strName == "DBit-7") || (strName == "DBit-8") ||
                        (strName == "None") || (strName == "Even") || (strName == "Odd") ||
                        (strName == "SBit-1") || (strName == "SBit-2"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        // The numeric, DBit, parity and SBit names fall back to 12-point bold, the
                        // only bold Arial in this product group.
                        _bwOnTextMappedFont = new Font("Arial", 12f, FontStyle.Bold);
                    }
                }
                else if ((strName == "LCD") || (strName == "Touch Screen") || (strName == "Flash") || (strName == "SRAM") ||
                        (strName == "RTC") || (strName == "EEPROM") || (strName == "Function Keys") || (strName == "Power LED") ||
                        (strName == "Power Down") || (strName == "Backlight") || (strName == "Function Key LED") ||
                        (strName == "RS 232 Com1") || (strName == "RS 485 Com1") || (strName == "USB") || (strName == "Expansion Port") ||
                        (strName == "Buzzer") || (strName == "RTC"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        // The device names fall back to 9-point regular Arial.
                        _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);
                    }
                }
                else if ((strName == "Result To USB Stick") || (strName == "RS 485 Com2") || (strName == "RS 232 Com2") || (strName == "Save Result") || (strName == "Erase Result") ||
                    (strName == "Display Result"))
                {
                    // This list, "Ethernet Port" and the serial port names below all resolve to
                    // 18-, 22- or 9-point regular Arial, exactly as the device names above do.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);
                    }
                }
                else if ((strName == "Ethernet Port"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                    {
                        _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);
                    }
                }
                else if ((strName == "Serial Port 2") || (strName == "Serial Port 1"))
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 18f, FontStyle.Regular);
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        _bwOnTextMappedFont = new Font("Arial", 22f, FontStyle.Regular);
                    }
                    else
                        _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);

                }
            }
            else if (CommonConstants.IsProductCompatibleWith4043(piProductId))
            {
                // 4043-compatible products choose by name without any size check. Names outside
                // the three lists, such as "LoopBack", leave the font unchanged.
                if ((strName == "Exit") || (strName == "Next") || (strName == "Prev") || (strName == "Confirm") || (strName == "System Setup Menu") || (strName == "Default Brightness"))
                {
                    _bwOnTextMappedFont = new Font("Arial", 12f, FontStyle.Bold);
                }
                else if ((strName == "1200") || (strName == "9600") || (strName == "57600") ||
                        (strName == "2400") || (strName == "4800") || (strName == "19200") ||
                        (strName == "38400") || (strName == "115200") || (strName == "187500") ||
                        (strName == "DBit-7") || (strName == "DBit-8") ||
                        (strName == "None") || (strName == "Even") || (strName == "Odd") ||
                        (strName == "SBit-1") || (strName == "SBit-2"))
                {
                    _bwOnTextMappedFont = new Font("Arial", 9f, FontStyle.Regular);
                }
                else if ((strName == "Valid"))
                {
                    _bwOnTextMappedFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                }
            }
            else if ((CommonConstants.IsProductCompatibleWith4070(piProductId)))
            {
                // This branch is reached only when piProductId matched neither the explicit IDs
                // nor the 4043 check. Navigation and serial port names get 14-point regular Arial,
                // and the numeric, DBit, parity and SBit names get 12-point bold.
                if ((strName == "Exit") || (strName == "Next") || (strName == "Prev") || (strName == "Confirm") || (strName == "System Setup Menu") || (strName == "Default Brightness"))
                {
                    _bwOnTextMappedFont = new Font("Arial", 14f, FontStyle.Regular);
                }
                else if ((strName == "1200") || (strName == "9600") || (strName == "57600") ||
                        (strName == "2400") || (strName == "4800") || (strName == "19200") || (strName == "38400")
                        || (strName == "115200") || (strName == "187500") || (strName == "DBit-7") || (strName == "DBit-8")
                        || (strName == "None") || (strName == "Even") || (strName == "Odd") ||
                        (strName == "SBit-1") || (strName == "SBit-2"))
                {
                    _bwOnTextMappedFont = new Font("Arial", 12f, FontStyle.Bold);
                }
                else if ((strName == "Serial Port 1") || (strName == "Serial Port 2"))
                {
                    _bwOnTextMappedFont = new Font("Arial", 14f, FontStyle.Regular);
                }
                else if ((strName == "Valid"))
                {
                    _bwOnTextMappedFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                }
            }
            /*---------------------------------------------------------------------------*/
            if (CommonConstants.blIsFactoryScreen == false)
            {
                // Outside the factory screen, the direct, indirect and touch-action tags are reset
                // to the default register and bit tag IDs. On the factory screen they keep their
                // current IDs.
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
            }
        }
    }
}
