/*
 * Presets a BitWizard object's drawing and text state in one of two ways. SetBitLampValues sets up
 * a lamp-style object: the caller supplies the on text, and a product ID chooses the colors and
 * fonts. SetToggelBitValues sets up a toggle-style object with a fixed position, fixed colors and
 * fixed on/off texts. Both methods only write fields of this partial class and read
 * CommonConstants, and each overwrites the shape record, object properties, text color indices,
 * font records and all nine on/off text slots. Fields that a branch does not touch keep their
 * earlier values, so the result can depend on what was set before.
 */
using System;
using System.Drawing;
namespace ClassList
{
    public partial class BitWizard : Rectangular
    {

        /// <summary>
        /// Fills the lamp preset. strName becomes the on text in every slot and also selects the
        /// font variant, and piProductId selects one of two color schemes. strName must not be
        /// null, because its Length is read, and must be at most 255 characters long, or
        /// Convert.ToByte throws OverflowException.
        /// </summary>
        public void SetBitLampValues(string strName, int piProductId)
        {
            // Off text. It stays empty when piProductId matches neither product group below, which
            // gives zero-length off arrays.
            String Sstr = "";

            //Shape Values

            _shapeEV3Shape._AdjustingByte = 0;
            // The bounds (_TopLeftX and the others) are not set here, so the lamp keeps whatever
            // position it already had. ObjectType 62 and ScreenObjectSize 174 differ from the
            // toggle preset's 61 and 232.
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._BGColor = 26;
            _shapeEV3Shape._Border = 1;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            _shapeEV3Shape._ObjectNumber = 1;
            _shapeEV3Shape._ScreenObjectSize = 174;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._ObjectType = 62;
            _shapeEV3Shape._ZLevel = 0;


            // Packs white as an unsigned ARGB value: FromArgb(255,255,255,255).ToArgb() is -1,
            // which the cast turns into 0xFFFFFFFF under the default unchecked arithmetic. The
            // black on the next line becomes 0xFF000000. Both are set for every product.
            _onTxtBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _onTxtTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();


            // This is the same product test as the color-index block below, and the two must be
            // kept in step. Product IDs that match neither list leave _bwScreenBGColor unchanged.
            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230
                    || CommonConstants.IsProductCompatibleWith4043(piProductId)
                    || CommonConstants.IsProductCompatibleWith4070(piProductId))
                _bwScreenBGColor = Color.White;
            else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
            {
                // Columns 0, 1 and 2 of row 15 in ColorArray supply red, green and blue. The
                // three-argument Color.FromArgb makes the color fully opaque. Index 15 is also the
                // label background index used in the matching branch below.
                int nMyColor = 15;
                _bwScreenBGColor =
                    Color.FromArgb(
                        CommonConstants.ProductDataInfo.ColorArray[nMyColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[nMyColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[nMyColor, 2]);
            }

            // These object properties get the same values SetToggelBitValues writes, and they are
            // applied whatever the product.
            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            _bitwizardObjProp._opObjLabel = 0;


            // Sets per-group color indices and border styles for the label, on text and off text.
            // If neither group matches, all of these and both border styles keep their previous
            // values and Sstr stays empty.
            if (piProductId == 3503 || piProductId == 5708 || piProductId == 5712 || piProductId == 1250 || piProductId == 1230
                    || CommonConstants.IsProductCompatibleWith4043(piProductId)
                    || CommonConstants.IsProductCompatibleWith4070(piProductId))
            {
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 97;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                _bwOffTextBorder3DStyle = RectBorderStyle.Raised;
                _bwOnTextBorder3DStyle = RectBorderStyle.Raised;

                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 48;
                _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 112;
                // "Battery OK" is 10 characters, so each off slot below gets a length byte of 10
                // and a 10-element array.
                Sstr = "Battery OK";

                _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOnTextInfo._txtinfoTxtColIndex = 97;

                _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOffTextInfo._txtinfoTxtColIndex = 97;
            }
            else if (piProductId == 5706 || piProductId == 3801 || piProductId == 5710)
            {
                _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 15;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;
                // This group draws the off text without a 3D border and the on text raised,
                // whereas the first group raises both.
                _bwOffTextBorder3DStyle = RectBorderStyle.None;
                _bwOnTextBorder3DStyle = RectBorderStyle.Raised;

                _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 0;
                _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 15;
                // Both recognised groups use the same off text, so only the colors and border
                // styles differ between them.
                Sstr = "Battery OK";

                _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOnTextInfo._txtinfoTxtColIndex = 15;

                _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
                _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
                _bitwizardOffTextInfo._txtinfoTxtColIndex = 0;

            }

            // The off and on font records receive identical values for every product, unlike the
            // Font objects chosen later. _fLenOfFaceName 5 equals the length of "Arial", the face
            // used for the mapped fonts.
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


            // Each of the nine slots gets its own array sized to strName. For example, "Battery
            // Failed" (14 characters) stores the length byte 14 and a 14-element UInt16 array per
            // slot, filled by StringToUShortArray.
            for (int iLen = 0; iLen < 9; iLen++)
            {

                _bitwizardLenOfOnTxt[iLen] = Convert.ToByte(strName.Length);
                _bitwizardOnTxtChar[iLen] = new UInt16[_bitwizardLenOfOnTxt[iLen]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOnTxtChar[iLen]);
            }

            //initializes the font for the label for ON text
            if (strName == "Battery Failed")
            {
                // For "Battery Failed" the first two checks use piProductId, but the next two test
                // CommonConstants.ProductIdentifier. Those two can only apply when piProductId is
                // neither 4043- nor 4070-compatible: such an ID with a 4121-compatible
                // ProductIdentifier gives Arial 22 Regular. The final fallback here is 9 Regular,
                // while the branch for other texts falls back to 9 Bold.
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOnTextMappedFont = new Font("Arial", 16, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOnTextMappedFont = new Font("Arial", 14, FontStyle.Regular);
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new Font("Arial", 18, FontStyle.Regular);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _bwOnTextMappedFont = new Font("Arial", 22, FontStyle.Regular);
                }
                else
                {
                    _bwOnTextMappedFont = new Font("Arial", 9, FontStyle.Regular);
                }
            }
            else
            {
                //else part of the previous if (when the text is other than "Battery Failed")
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOnTextMappedFont = new Font("Arial", 16, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOnTextMappedFont = new Font("Arial", 14, FontStyle.Regular);
                else
                    _bwOnTextMappedFont = new Font("Arial", 9, FontStyle.Bold);
            }

            for (int iLen = 0; iLen < 9; iLen++)
            {

                // The off slots always use Sstr, never strName. With no product match Sstr is
                // empty, Convert.ToByte(0) gives 0, and each slot gets a zero-length array.
                _bitwizardLenOfOffTxt[iLen] = Convert.ToByte(Sstr.Length);
                _bitwizardOffTxtChar[iLen] = new UInt16[_bitwizardLenOfOffTxt[iLen]];
                CommonConstants.StringToUShortArray(Sstr, _bitwizardOffTxtChar[iLen]);
            }

            if (strName == "Battery Failed")
            {
                // The off font is chosen by the same rule as the on font and is keyed on strName,
                // not on Sstr. So a "Battery Failed" on text also changes the font of the "Battery
                // OK" off text. The result is a separate Font instance from the on font.
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOffTextMappedFont = new Font("Arial", 16, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOffTextMappedFont = new Font("Arial", 14, FontStyle.Regular);
                else if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                {
                    _bwOffTextMappedFont = new Font("Arial", 18, FontStyle.Regular);
                }
                else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                {
                    _bwOffTextMappedFont = new Font("Arial", 22, FontStyle.Regular);
                }
                else
                {
                    _bwOffTextMappedFont = new Font("Arial", 9, FontStyle.Regular);
                }
            }
            else
            {
                //else part of the previous if (when the text is other than "Battery Failed")
                if (CommonConstants.IsProductCompatibleWith4043(piProductId))
                    _bwOffTextMappedFont = new Font("Arial", 16, FontStyle.Bold);
                else if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    _bwOffTextMappedFont = new Font("Arial", 14, FontStyle.Regular);
                else
                    _bwOffTextMappedFont = new Font("Arial", 9, FontStyle.Bold);
            }

            // The direct, indirect and touch tag IDs are reset to the defaults only outside
            // factory screens. On a factory screen they keep their prior values.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
            }

        }


        /// <summary>
        /// Fills the toggle preset. It takes no input and has no product branches. Unlike
        /// SetBitLampValues it also sets the bounds and _bitwizardFBTag. It leaves
        /// _bwScreenBGColor, the mapped Font objects, the border styles and the tag IDs as they
        /// were.
        /// </summary>
        public void SetToggelBitValues()
        {

            //Shape Values

            _shapeEV3Shape._AdjustingByte = 0;
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._BGColor = 26;
            _shapeEV3Shape._Border = 1;
            // The bounds run from (25,78) to (173,112), a span of 148 by 34.
            _shapeEV3Shape._BottomRightX = 173;
            _shapeEV3Shape._BottomRightY = 112;
            _shapeEV3Shape._ColorAnimation = 0;
            _shapeEV3Shape._FGColor = 0;
            _shapeEV3Shape._FlashScrollSpeed = 0;
            _shapeEV3Shape._NumberOfAnotherChainedObject = 0;
            _shapeEV3Shape._ObjectNumber = 1;
            _shapeEV3Shape._ObjectType = 61;
            _shapeEV3Shape._ScreenObjectSize = 232;
            _shapeEV3Shape._Thickness = 1;
            _shapeEV3Shape._TopLeftX = 25;
            _shapeEV3Shape._TopLeftY = 78;
            _shapeEV3Shape._ZLevel = 0;
            // Produces the same packed white (0xFFFFFFFF) and black (0xFF000000) as the lamp
            // preset.
            _onTxtBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _onTxtTrueCol = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();

            _bitwizardObjProp._opAccessLevelToEdit = 0;
            _bitwizardObjProp._opAccessLevelToShow = 0;
            _bitwizardObjProp._opObjBorder = 1;
            _bitwizardObjProp._opObjLabel = 0;

            // The label and on text share color index 19. The off text uses 26, the same index
            // assigned to _BGColor above.
            _bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = 19;
            _bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = 0;
            _bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = 0;
            _bitwizardLblTextInfo._txtinfoTxtColIndex = 0;

            _bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = 19;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = 0;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = 0;
            _bitwizardOnTextInfo._txtinfoTxtColIndex = 0;

            _bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = 26;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = 0;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = 0;
            _bitwizardOffTextInfo._txtinfoTxtColIndex = 0;

            // Gives the same font record values as the lamp preset, so switching between the two
            // presets leaves these records unchanged.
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


            // Only this method sets the flag. SetBitLampValues never writes it, so applying a lamp
            // preset after a toggle preset leaves it true.
            _bitwizardFBTag = true;

            // "Screen Saver is Off" (19 characters) goes into all nine on slots as a 19-element
            // array each.
            string strName = "Screen Saver is Off";
            for (int iLen = 0; iLen < 9; iLen++)
            {

                _bitwizardLenOfOnTxt[iLen] = Convert.ToByte(strName.Length);
                _bitwizardOnTxtChar[iLen] = new UInt16[_bitwizardLenOfOnTxt[iLen]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOnTxtChar[iLen]);
            }

            // strName is reused for the off text and the lengths are recomputed, so each of the
            // nine off slots gets 15 and a fresh 15-element array for "Screen Saver On".
            strName = "Screen Saver On";
            for (int iLen = 0; iLen < 9; iLen++)
            {

                _bitwizardLenOfOffTxt[iLen] = Convert.ToByte(strName.Length);
                _bitwizardOffTxtChar[iLen] = new UInt16[_bitwizardLenOfOffTxt[iLen]];
                CommonConstants.StringToUShortArray(strName, _bitwizardOffTxtChar[iLen]);
            }
        }

    }


}
