/*
 * Draws an analog meter onto a GDI+ Graphics and records the geometry that other code reads
 * afterwards. Styles 3, 4 and 5 are handed to DrawNewStyle. All other styles go through one long
 * pass in Draw. That pass normalises the shape corners and paints the background, border and
 * optional label bar. It then insets the area and asks GetArcQuadrant, through setShapeQuadrant,
 * for the dial square. From that square it derives an outer and an inner circle and draws the tick
 * marks, range labels, colour patches, arcs and needle. Draw changes shared fields along the way:
 * tx1 to ty2, the shape size, the start and end angles for style 1, the BCD display range and
 * _amTotalAngle. It puts some of them back before it returns, so the order of steps inside Draw
 * matters.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ClassList
{
    public partial class AnalogMeter : Rectangular
    {
        #region Public Methods
        /// <summary>
        /// Paints the meter in layers, each over the last: background, border, label bar, dial
        /// fill, tick marks with range labels, colour patches, outlines and needle. It then stores
        /// the needle origin and length and the shape corners. It also leaves tx1 to ty2,
        /// _shapeWidth and _shapeHeight changed, and these values differ from the ones it read on
        /// entry.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            // Styles 3, 4 and 5 are drawn entirely by DrawNewStyle with anti-aliasing. For them
            // none of the layout below runs, so the fields it sets keep whatever values they
            // already had.
            if (CommonInfo._btStyle == 3 || CommonInfo._btStyle == 4 || CommonInfo._btStyle == 5)
            {
                pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawNewStyle(pG);
            }
            else
            {
                if (CommonInfo._btStyle == 2)
                {
                    // The sweep is measured forward from the start angle and wraps past 360. Start
                    // 300 and end 60 gives 60 + 360 - 300 = 120, and equal angles give a full 360.
                    // Only style 2 recomputes _amTotalAngle here; other styles use the value
                    // already held in the field.
                    if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                        _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
                    else
                        _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;

                    // The gap reserves room round the dial for range labels. For style 2 with
                    // labels, a sweep up to 90 takes 28. A wider sweep takes 39 when the maximum
                    // range prints as two or more characters (100 gives 39) and 35 otherwise.
                    // Without labels the gap is 8, and every style other than 2 uses 40.
                    if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                        _amVerticalGap = 28;
                    else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                    {
                        if (_amCommonInfo._sMaxDispRange.ToString().Length >= 2)
                        {
                            _amVerticalGap = 39;
                        }
                        else
                            _amVerticalGap = 35;
                    }
                    else
                        _amVerticalGap = 8;
                }
                else
                {
                    _amVerticalGap = 40;
                }

                // Called once the gap is chosen and before the shape corners are copied into tx1
                // to ty2 below.
                CheckForMinObjectSize();

                int iStart, iTemp;
                // iTotalAngle keeps the full sweep. Inside the tick loop _amTotalAngle is divided
                // down to one major division and then restored from this copy. The colour patches
                // after the loop also use it as the whole sweep.
                int iTotalAngle = _amTotalAngle;
                short sStartAngleActual = 0, sEndAngleActual = 0;

                double dbCenterX = 0;
                double dbCenterX1 = 0;

                double dbCenterX2 = 0, dbCenterY2 = 0;
                double iHalfMeterWidth, tmpMeterWidth;

                // These offsets push range labels outward from the tick ends. Both centre pairs
                // are still zero here, so they start at 0 and are recomputed for every major tick.
                int dbDiffCenterX = 0;
                int dbDiffCenterY = 0;
                dbDiffCenterX = Convert.ToInt32(dbCenterX - dbCenterX2);
                dbDiffCenterY = Convert.ToInt32(dbCenterX1 - dbCenterY2);
                Rectangle rect3 = new Rectangle();
                Rectangle rect4 = new Rectangle();
                Rectangle rect5;

                // Text-and-graphics products override the band width with 11 and replace the gaps
                // chosen above with their own values (20, 31 or 8 for style 2, otherwise 25). On
                // other products _amMeterWidth keeps its stored value.
                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    _amMeterWidth = 11;

                    if (CommonInfo._btStyle == 2)
                    {
                        if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && _amTotalAngle <= 90)
                            _amVerticalGap = 20;
                        else if (Convert.ToBoolean(CommonInfo._btDispRangeCheck) && (_amTotalAngle > 90 || _amTotalAngle > 180))
                            _amVerticalGap = 31;
                        else
                            _amVerticalGap = 8;
                    }
                    else
                    {
                        _amVerticalGap = 25;
                    }
                }

                // The stored log font is converted into a Font only while the flag is set.
                // Clearing the flag afterwards means later draws reuse _amLabelTextMappedFont
                // until something sets the flag again.
                if (_amConvertToLogFont)
                {
                    IntPtr hdc;
                    hdc = pG.GetHdc();
                    // The point size is scaled by the device value for index 90 and divided by 72
                    // points per inch. The result is negated, which marks it as a character height
                    // in the log font sense. For example, 10 pt at a device value of 96 gives
                    // about -13.
                    _amLabelFontInfo._fFontHeight = -(_amLabelFontInfo._fPtSzForFont * GetDeviceCaps(hdc,
                                90)) / 72;
                    // The handle taken from GetHdc must be released before pG is used for drawing
                    // again, because GDI+ calls on a Graphics fail while its device context is
                    // held.
                    pG.ReleaseHdc();
                    _amLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_amLabelTextLogFont,
                            ref _amLabelFontInfo, _amLabelCharOfFaceName);
                    _amConvertToLogFont = false;
                }

                // The corners are copied and then swapped where needed so that tx1 <= tx2 and ty1
                // <= ty2, whichever way the shape was dragged. _shapeTL and _shapeBR themselves
                // are left unsorted.
                tx1 = _shapeTL.X;
                ty1 = _shapeTL.Y;
                tx2 = _shapeBR.X;
                ty2 = _shapeBR.Y;

                int iTempRectCord;
                if (tx1 > tx2)
                {
                    iTempRectCord = tx1;
                    tx1 = tx2;
                    tx2 = iTempRectCord;
                }
                if (ty1 > ty2)
                {
                    iTempRectCord = ty1;
                    ty1 = ty2;
                    ty2 = iTempRectCord;
                }

                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;

                // QT-capable products store the colour as a packed ARGB integer. Other products
                // look up red, green and blue in columns 0 to 2 of the palette row chosen by the
                // background colour index.
                Color _fillingColor = Color.White;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    _fillingColor = Color.FromArgb((int)_meterBgTrueCol);
                else
                    _fillingColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btIndexOfBgColor, 2]);

                // A ShapeGradient of 0 means a flat fill. The +1 on both sizes reaches the right
                // and bottom pixel column and row, which the border rectangle below draws on.
                if (ShapeGradient == 0)
                {
                    pG.FillRectangle(new SolidBrush(_fillingColor), (float)tx1, (float)ty1, (float)(_shapeWidth + 1),
                                    (float)(_shapeHeight + 1));
                }
                else
                {
                    Rectangle rect = new Rectangle(tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                    // Otherwise the fill blends from the background colour to
                    // _shapeGradientFillTrueColor along a 270 degree line across the same
                    // rectangle.
                    LinearGradientBrush gradientLinearBrush = new LinearGradientBrush(rect, _fillingColor,
                                                _shapeGradientFillTrueColor, 270, true);
                    pG.FillRectangle(gradientLinearBrush, rect);
                }

                // The border is drawn before the label bar, so the bar and its own outline paint
                // over the top or bottom strip of the border.
                if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                    pG.DrawRectangle(Pens.Black, (float)tx1, (float)ty1, (float)_shapeWidth,
                                    (float)_shapeHeight);

                // The bar height comes from measuring the label text for the current simulation
                // language at the page-scaled font size. A larger font therefore gives a taller
                // bar and a smaller dial.
                if (Convert.ToBoolean(CommonInfo._btLabelCheck))
                {
                    // The family name is copied into LabelCharOfFaceName, which has one slot
                    // beyond the name length, and then read back to name the font used for
                    // drawing.
                    LabelCharOfFaceName = new short[LabelMappedFont.FontFamily.
                                        Name.Length + 1];
                    CommonConstants.StringToShortArray(LabelMappedFont.FontFamily.
                                        Name, LabelCharOfFaceName);

                    string meterLabelFontFamilyName = CommonConstants.ShortArrayToString(LabelCharOfFaceName);
                    // The size is multiplied by PageScale, so at a scale of 2 a 10 point label is
                    // built at 20 and the bar height is measured at that size.
                    meterLabelFont = new Font(meterLabelFontFamilyName, ((float)(LabelMappedFont.Size * pG.PageScale)),
                                      LabelMappedFont.Style, LabelMappedFont.Unit);

                    // Get the height of the title bar
                    SizeF size = pG.MeasureString(CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]),
                                meterLabelFont);

                    // The measured height is rounded to whole pixels. The label bar rectangles,
                    // the later shift of the dial area and the undo at the end of Draw all use
                    // this value.
                    meterTitleBarHeight = Convert.ToInt32(size.Height);

                    //Set Meter label property
                    if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                    {
                        // TOP places a full-width bar at the upper edge, filled from the label
                        // background palette row and outlined when the meter border is on.
                        Rectangle rect = new Rectangle(tx1, ty1, tx2 - tx1, meterTitleBarHeight);
                        pG.FillRectangle(new SolidBrush(Color.FromArgb(
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), rect);
                        if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                            pG.DrawRectangle(Pens.Black, rect);

                        if (LabelTextChar != null)
                        {
                            meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);

                            // The text rectangle is inset 2 px left and right and 1 px from the
                            // top, and the text is centred horizontally in it.
                            Rectangle titleBarRect = new Rectangle(tx1 + 2, ty1 + 1, tx2 - tx1 - 4,
                                                        meterTitleBarHeight - 2);
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Center;

                            pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(
                                                Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                                                CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1],
                                                CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])),
                                                (RectangleF)titleBarRect, stringFormat);
                        }

                        // Moving ty1 below the bar, plus 2 px, keeps the dial layout out of the
                        // bar. Near the end of Draw the edge is moved back by the bar height minus
                        // 2.
                        ty1 = ty1 + meterTitleBarHeight + 2;
                    }//End if 

                    else if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.BOTTOM))
                    {
                        // BOTTOM mirrors TOP: the bar sits on the lower edge, and the same
                        // background, outline and centred text are used.
                        Rectangle rect = new Rectangle(tx1, ty2 - meterTitleBarHeight, tx2 - tx1, meterTitleBarHeight);

                        pG.FillRectangle(new SolidBrush(Color.FromArgb(
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelBgColor, 2])), rect);
                        if (Convert.ToBoolean(_amCommonInfo._btMeterBorder))
                            pG.DrawRectangle(Pens.Black, rect);

                        if (LabelTextChar != null)
                        {
                            meterLabel = CommonConstants.UShortArrayToString(LabelTextChar[CommonInfo._btSimulateLanguage]);

                            // The text top is ty2 - bar - 1, which places the text 1 px below the
                            // top of the bottom bar.
                            Rectangle titleBarRect = new Rectangle(tx1 + 2, ty2 + 1 - meterTitleBarHeight - 2,
                                                        tx2 - tx1 - 4, meterTitleBarHeight - 2);
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Center;

                            pG.DrawString(meterLabel, meterLabelFont, new SolidBrush(
                                                Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 0],
                                                CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 1],
                                                CommonConstants.ProductDataInfo.ColorArray[IndexOfLabelColor, 2])),
                                                (RectangleF)titleBarRect, stringFormat);
                        }

                        // Raising ty2 above the bar and its 2 px margin keeps the dial out of the
                        // bottom bar.
                        ty2 = ty2 - meterTitleBarHeight - 2;
                    }//End Else if -> with a space of 2 pixels for black border 
                }//End if -> Judging whether Label Check is checked or not 

                // The area is inset on all four sides by half the gap, using integer division. A
                // gap of 40 turns a 200 x 150 area into 160 x 110, and a gap of 35 takes 17 px per
                // side.
                tx1 = tx1 + _amVerticalGap / 2;
                tx2 = tx2 - _amVerticalGap / 2;
                ty1 = ty1 + _amVerticalGap / 2;
                ty2 = ty2 - _amVerticalGap / 2;

                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;

                // Style 1 always lays out a 180 to 360 half dial. The user's angles are parked in
                // sStartAngleActual and sEndAngleActual and written back after the outlines, or in
                // the fallback further down when that step is not reached.
                if (CommonInfo._btStyle == 1)
                {
                    sStartAngleActual = _amCommonInfo._sStartAngle;
                    sEndAngleActual = _amCommonInfo._sEndAngle;
                    _amCommonInfo._sStartAngle = 180;
                    _amCommonInfo._sEndAngle = 360;
                }

                //****Setting the Shape basical Properties as per Product Selection 
                setShapeQuadrant();

                // *****Helping User to Select Max range values as HEX value******
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
                {
                    // For BCD, each limit is turned into hex digit text and read back as a decimal
                    // number, so 100 becomes "64" and then 64. Tick labels and colour patches
                    // below are computed from these converted values. Both limits are converted
                    // back later by parsing the text as base 16.
                    _amCommonInfo._sMaxDispRange = Convert.ToDouble(Microsoft.VisualBasic.Conversion.Hex(_amCommonInfo._sMaxDispRange));
                    _amCommonInfo._sMinDispRange = Convert.ToDouble(Microsoft.VisualBasic.Conversion.Hex(_amCommonInfo._sMinDispRange));
                }

                // Counts the characters of the maximum range beyond two, and is 0 below three
                // characters. For example, 1000 gives 4 - 2 = 2.
                int i16_textLength = _amCommonInfo._sMaxDispRange.ToString().Length >= 3 ?
                (int)((float)_amCommonInfo._sMaxDispRange.ToString().Length - 2.0) : 0;

                // Style 2 without range labels keeps the dial rectangle as it is. Otherwise the
                // rectangle shrinks 5 px per side for each extra character, so 2 extra characters
                // take 10 px per side and 20 px off both width and height.
                if (CommonInfo._btStyle == 2 && CommonInfo._btDispRangeCheck != 1)
                {
                    _amMeterRectangle = new Rectangle(_amMeterRectangle.X, _amMeterRectangle.Y, _amMeterRectangle.Width,
                                                _amMeterRectangle.Height);
                }
                else
                    _amMeterRectangle = new Rectangle(_amMeterRectangle.X + i16_textLength * 5, _amMeterRectangle.Y +
                        i16_textLength * 5, _amMeterRectangle.Width - i16_textLength * 10, _amMeterRectangle.Height -
                        i16_textLength * 10);

                // Nothing of the dial is drawn when the rectangle has no area. In that case rect3
                // and rect4 remain empty defaults, and the later checks on rect4 rely on that.
                if (_amMeterRectangle.Height > 0 && _amMeterRectangle.Width > 0)
                {
                    dbDiffCenterX = Convert.ToInt32(dbCenterX - dbCenterX2);
                    dbDiffCenterY = Convert.ToInt32(dbCenterX1 - dbCenterY2);
                    // rect3 is the outer circle, grown by half the band width on each side, and
                    // rect4 is the inner circle, shrunk by it. Both share the dial centre. A band
                    // of 11 moves each edge 5 px and changes the size by 11.
                    rect3 = new Rectangle(_amMeterRectangle.X - _amMeterWidth / 2, _amMeterRectangle.Y - _amMeterWidth / 2,
                                    _amMeterRectangle.Width + _amMeterWidth, _amMeterRectangle.Height + _amMeterWidth);
                    rect4 = new Rectangle(_amMeterRectangle.X + _amMeterWidth / 2, _amMeterRectangle.Y + _amMeterWidth / 2,
                                    _amMeterRectangle.Width - _amMeterWidth, _amMeterRectangle.Height - _amMeterWidth);
                    if (CommonInfo._btStyle == 2)
                    {
                        // For style 2 on text-and-graphics products with labels, both circles move
                        // 10 px up and left and grow by 22. Their common centre therefore shifts 1
                        // px down and right.
                        if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) && CommonInfo._btDispRangeCheck == 1)
                        {
                            rect4.X = rect4.X - 10;
                            rect4.Y = rect4.Y - 10;
                            rect4.Height = rect4.Height + 22;
                            rect4.Width = rect4.Width + 22;

                            rect3.X = rect3.X - 10;
                            rect3.Y = rect3.Y - 10;
                            rect3.Height = rect3.Height + 22;
                            rect3.Width = rect3.Width + 22;
                        }
                    }

                    // Fills, ticks, labels, patches and outlines are drawn only when the inner
                    // circle has area.
                    if (rect4.Height > 0 && rect4.Width > 0)
                    {
                        // Styles 0 and 2 fill only when the background check is on, and then fill
                        // the sector of the outer circle over the sweep. Every other style always
                        // fills the upper half disc of the inner circle, starting at 180 and
                        // sweeping 180.
                        if (CommonInfo._btStyle == 2 || CommonInfo._btStyle == 0)
                        {
                            if (CommonInfo._btMeterBgCheck == 1)
                            {
                                // The fill colour is the packed ARGB value on QT products and the
                                // palette row _btMeterColor elsewhere. The inner test reads
                                // _amCommonInfo._btStyle, while the outer test reads
                                // CommonInfo._btStyle.
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    if (_amCommonInfo._btStyle == 0 || _amCommonInfo._btStyle == 2)
                                        pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), rect3, _amCommonInfo._sStartAngle, (float)_amTotalAngle);
                                    else
                                        pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), rect4, 180, 180);
                                }
                                else
                                {
                                    if (_amCommonInfo._btStyle == 0 || _amCommonInfo._btStyle == 2)
                                        pG.FillPie(new SolidBrush(Color.FromArgb(
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0],
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1],
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])),
                                                    rect3, _amCommonInfo._sStartAngle, (float)_amTotalAngle);
                                    else
                                        pG.FillPie(new SolidBrush(Color.FromArgb(
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0],
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1],
                                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])),
                                                    rect4, 180, 180);
                                }


                            }//End if
                        }//end if 2,0
                        else
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                pG.FillPie(new SolidBrush(Color.FromArgb((int)_meterFillTrueCol)), rect4, 180, 180);
                            else
                                pG.FillPie(new SolidBrush(Color.FromArgb(
                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 0],
                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 1],
                                    CommonConstants.ProductDataInfo.ColorArray[_amCommonInfo._btMeterColor, 2])),
                                    rect4, 180, 180);
                        }

                        int noOfDivisions = 0;
                        // Each major tick stores two points, the inner end then the outer end, for
                        // i from 0 to the division count inclusive. That takes (major + 1) x 2
                        // slots, so 4 divisions need 10. The minor array has major x minor x 2 + 2
                        // slots for the minor pairs added at every major tick except the last.
                        Point[] MajorpointArray = new Point[(_amCommonInfo._btMajorDivision * 2) + 2];
                        Point[] MinorpointArray = new Point[(_amCommonInfo._btMajorDivision * _amCommonInfo._btMinorDivision * 2) + 2];
                        for (int i = 0; i <= _amCommonInfo._btMajorDivision; i++)
                        {
                            if (CommonInfo._btStyle == 2)
                            {
                                // The tick angle uses integer arithmetic, multiplying before
                                // dividing. Start 180, sweep 180 and 4 divisions give 180, 225,
                                // 270, 315 and 360. A sweep of 100 over 3 divisions gives offsets
                                // of 0, 33, 66 and 100.
                                iStart = _amCommonInfo._sStartAngle + i * _amTotalAngle / _amCommonInfo._btMajorDivision;

                                iHalfMeterWidth = rect4.Width / 2;
                                tmpMeterWidth = dbCenterX = iHalfMeterWidth;
                                // cx - r·cos(a + 180) equals cx + r·cos a, and likewise for y, so
                                // the point sits at GDI+ clockwise angle a on the inner circle. An
                                // angle of 270 lands straight above the centre. The radius comes
                                // from the width alone, so the circle is taken as round.
                                dbCenterX = dbCenterX * Math.Cos((iStart + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iStart + 180) * Math.PI / 180);
                                dbCenterX = rect4.X + ((rect4.Width / 2)) - Math.Round(dbCenterX);
                                dbCenterX1 = rect4.Y + (rect4.Height / 2) - Math.Round(tmpMeterWidth);


                                // The same angle on rect3 gives the outer end of the tick.
                                iHalfMeterWidth = rect3.Width / 2;
                                tmpMeterWidth = dbCenterX2 = iHalfMeterWidth;
                                dbCenterX2 = dbCenterX2 * Math.Cos((iStart + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iStart + 180) * Math.PI / 180);
                                dbCenterX2 = rect3.X + ((rect3.Width / 2)) - Math.Round(dbCenterX2);
                                dbCenterY2 = rect3.Y + ((rect3.Height / 2) - Math.Round(tmpMeterWidth));
                                // The inner-minus-outer difference is scaled by 2.3 across, or 2.7
                                // when the maximum range has four or more characters, and by 1.5
                                // down. Subtracting this offset from the outer end later places
                                // the label beyond the tick.
                                float CorrectionFactor = 2.3f;               // Added for the Screen Resolution Changes
                                if ((i16_textLength >= 2))
                                    CorrectionFactor = 2.7f;
                                dbDiffCenterX = Convert.ToInt32((dbCenterX - dbCenterX2) * CorrectionFactor);         // Added for the Screen Resolution Changes
                                dbDiffCenterY = Convert.ToInt32((dbCenterX1 - dbCenterY2) * 1.5);
                                if (dbDiffCenterX < 1 && dbDiffCenterX > -1)
                                    dbDiffCenterX = 0;
                                if (dbDiffCenterY < 1 && dbDiffCenterY > -1)
                                    dbDiffCenterY = 0;
                                MajorpointArray[i * 2] = new Point(Convert.ToInt32(dbCenterX), Convert.ToInt32(dbCenterX1));
                                MajorpointArray[i * 2 + 1] = new Point(Convert.ToInt32(dbCenterX2),
                                                                            Convert.ToInt32(dbCenterY2));
                            }
                            else
                            {
                                // Same geometry as style 2, except that the stored outer end is
                                // pulled in as shown below.
                                iStart = _amCommonInfo._sStartAngle + i * _amTotalAngle / _amCommonInfo._btMajorDivision;

                                iHalfMeterWidth = rect4.Width / 2;
                                tmpMeterWidth = dbCenterX = iHalfMeterWidth;
                                dbCenterX = dbCenterX * Math.Cos((iStart + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iStart + 180) * Math.PI / 180);
                                dbCenterX = rect4.X + ((rect4.Width / 2)) - Math.Round(dbCenterX);
                                dbCenterX1 = rect4.Y + (rect4.Height / 2) - Math.Round(tmpMeterWidth);


                                iHalfMeterWidth = rect3.Width / 2;
                                tmpMeterWidth = dbCenterX2 = iHalfMeterWidth;
                                dbCenterX2 = dbCenterX2 * Math.Cos((iStart + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iStart + 180) * Math.PI / 180);
                                dbCenterX2 = rect3.X + ((rect3.Width / 2)) - Math.Round(dbCenterX2);
                                dbCenterY2 = rect3.Y + ((rect3.Height / 2) - Math.Round(tmpMeterWidth));
                                float CorrectionFactor = 2.3f;               // Added for the Screen Resolution Changes
                                if ((i16_textLength >= 2))
                                    CorrectionFactor = 2.7f;
                                dbDiffCenterX = Convert.ToInt32((dbCenterX - dbCenterX2) * CorrectionFactor);         // Added for the Screen Resolution Changes
                                dbDiffCenterY = Convert.ToInt32((dbCenterX1 - dbCenterY2) * 1.5);
                                if (dbDiffCenterX < 1 && dbDiffCenterX > -1)
                                    dbDiffCenterX = 0;
                                if (dbDiffCenterY < 1 && dbDiffCenterY > -1)
                                    dbDiffCenterY = 0;
                                MajorpointArray[i * 2] = new Point(Convert.ToInt32(dbCenterX), Convert.ToInt32(dbCenterX1));
                                // The outer end moves a quarter of the label offset back toward
                                // the centre, which shortens major ticks in every style other than
                                // 2.
                                MajorpointArray[i * 2 + 1] = new Point(Convert.ToInt32(dbCenterX2 - (dbDiffCenterX / 4)),
                                                        Convert.ToInt32(dbCenterY2 - (dbDiffCenterY / 4)));
                            }

                            // Adjusts the offsets by case. Both under 8: X +16 and Y +8. Only X
                            // under 8: X +8. Only Y under 8: X -8 and Y +8. Both 8 or more:
                            // unchanged. For example, (4, 20) becomes (12, 20).
                            if (dbDiffCenterX < 8)
                                if (dbDiffCenterY < 8)
                                {
                                    dbDiffCenterX = dbDiffCenterX + 16;
                                    dbDiffCenterY = dbDiffCenterY + 8;
                                }
                                else
                                    dbDiffCenterX = dbDiffCenterX + 8;
                            else
                                if (dbDiffCenterY < 8)
                                {
                                    dbDiffCenterX = dbDiffCenterX - 8;
                                    dbDiffCenterY = dbDiffCenterY + 8;
                                }


                            //Displaying the min max values on the meter

                            double dbDispRanVal = _amCommonInfo._sMinDispRange + i *
                            (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision;
                            // Tick values step linearly from minimum to maximum. With min 0, max
                            // 100 and 4 divisions, tick 1 is 25. The FLOAT type shows this value
                            // rounded to two decimals.
                            double dbDispRanVal2 = Math.Round(dbDispRanVal, 2);
                            string lpszDispValue = dbDispRanVal.ToString();
                            // Data types other than FLOAT and HEXADECIMAL go through
                            // Convert.ToUInt64 for BCD and UNSIGNED, or Convert.ToInt64 for
                            // SIGNED, both of which round to the nearest integer (33.33 shows as
                            // "33"). Any remaining type prints the plain double.
                            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                            {
                                lpszDispValue = dbDispRanVal2.ToString();
                                lpszDispValue = lpszDispValue ?? "";
                            }
                            else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.HEXADECIMAL))
                                lpszDispValue = Microsoft.VisualBasic.Conversion.Hex(dbDispRanVal);
                            else
                            {
                                dbDispRanVal = _amCommonInfo._sMinDispRange + i *
                                    ((_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                                double Temp_Double = Convert.ToDouble(_amCommonInfo._sMinDispRange + i *
                                    (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange) / _amCommonInfo._btMajorDivision);
                                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD) ||
                                                            CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.UNSIGNED))
                                    lpszDispValue = Convert.ToUInt64(Temp_Double).ToString();
                                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                                    lpszDispValue = Convert.ToInt64(Temp_Double).ToString();
                                else
                                    lpszDispValue = Temp_Double.ToString();
                            }//End else

                            // Labels are drawn only when both the range check and the background
                            // check are on. The font is scaled up by PageScale for drawing and
                            // divided back afterwards, so the stored font keeps its unscaled size
                            // from one tick and one call to the next.
                            if (CommonInfo._btDispRangeCheck == 1 && CommonInfo._btMeterBgCheck == 1)
                            {
                                Font newFont = new Font(meterDisplayRangeFont.FontFamily,
                                    (float)(meterDisplayRangeFont.Size * pG.PageScale), meterDisplayRangeFont.Style);
                                meterDisplayRangeFont = newFont;
                                if (CommonInfo._btStyle != 2)
                                {
                                    // With start and end both at 180 the sweep is a full turn, so
                                    // the first and last ticks coincide. A "0" label there is
                                    // blanked.
                                    if (_amCommonInfo._sStartAngle == 180 && _amCommonInfo._sEndAngle == 180 && lpszDispValue == "0")
                                        lpszDispValue = "";
                                }
                                if (CommonInfo._btStyle == 2)
                                {
                                    // for case 3
                                    if (_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle ||
                                        (_amCommonInfo._sStartAngle == 0 && _amCommonInfo._sEndAngle == 360))
                                    {
                                        // For a style 2 full-turn dial, the last label, which
                                        // shares its tick with the first, is moved up or down. The
                                        // amount depends on which band the start and end angles
                                        // fall in: up to 45, up to 90, up to 225 or up to 360.
                                        if (_amCommonInfo._sStartAngle <= 90 && _amCommonInfo._sEndAngle <= 90)
                                        {
                                            if (i == _amCommonInfo._btMajorDivision)
                                            {
                                                if (_amCommonInfo._sStartAngle <= 45 && _amCommonInfo._sEndAngle <= 45)
                                                {
                                                    dbCenterY2 = dbCenterY2 + (dbDiffCenterY * 2) + 10;
                                                }
                                                else
                                                    dbCenterY2 = dbCenterY2 + (dbDiffCenterY / 2) - 2;
                                            }
                                        }
                                        else if (_amCommonInfo._sStartAngle <= 225 && _amCommonInfo._sEndAngle <= 225)
                                        {
                                            if (i == _amCommonInfo._btMajorDivision)
                                            {
                                                dbCenterY2 = dbCenterY2 - (dbDiffCenterY * 2);      // for case 3
                                            }

                                        }
                                        else if (_amCommonInfo._sStartAngle <= 360 && _amCommonInfo._sEndAngle <= 360)
                                        {
                                            if (i == _amCommonInfo._btMajorDivision)
                                            {
                                                dbCenterY2 = dbCenterY2 - (dbDiffCenterY / 6) - 8;      // for case 3
                                            }

                                        }
                                    }
                                }

                                // Text-and-graphics products blank a "0" only on the last tick of
                                // a full turn. The x position subtracts 3 px per character to
                                // roughly centre the text. Style 2 adds back a third of each
                                // offset and lifts the label 2 px.
                                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                {
                                    if ((_amCommonInfo._sStartAngle == _amCommonInfo._sEndAngle) &&
                                        i == _amCommonInfo._btMajorDivision && lpszDispValue == "0")
                                    {
                                        lpszDispValue = "";
                                    }
                                    if (CommonInfo._btStyle == 2)
                                        pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                                    Convert.ToInt32(dbCenterX2 - dbDiffCenterX - (lpszDispValue.Length * 3) + 1) +
                                                    dbDiffCenterX / 3, Convert.ToInt32(dbCenterY2 - dbDiffCenterY) +
                                                    dbDiffCenterY / 3 - 2);
                                    else
                                        pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                        Convert.ToInt32(dbCenterX2 - dbDiffCenterX - (lpszDispValue.Length * 3) + 1),
                                                    Convert.ToInt32(dbCenterY2 - dbDiffCenterY));
                                }
                                else
                                {

                                    if (CommonInfo._btStyle == 2)
                                    {
                                        // When the adjusting byte is 4, style 2 labels use the
                                        // offset formula shifted 5 px further left.
                                        if (_amCommonInfo._btAdjustingByte == 4)
                                            pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                            Convert.ToInt32(dbCenterX2 - dbDiffCenterX - (lpszDispValue.Length * 3) - 5),
                                            Convert.ToInt32(dbCenterY2 - dbDiffCenterY));
                                        else
                                        {
                                            Int16 sStartAngleRight;
                                            Int16 sEndAngleRight;
                                            sStartAngleRight = 0;
                                            sEndAngleRight = 0;

                                            // Both CommonInfo angles are turned half a circle,
                                            // wrapping into the range 1 to 360. For example, 90
                                            // becomes 270, 300 becomes 120, and 180 becomes 360.
                                            if ((CommonInfo._sStartAngle - 180) <= 0) sStartAngleRight = (Int16)(CommonInfo._sStartAngle + 180);
                                            else sStartAngleRight = (Int16)(CommonInfo._sStartAngle - 180);

                                            if ((CommonInfo._sEndAngle - 180) <= 0) sEndAngleRight = (Int16)(CommonInfo._sEndAngle + 180);
                                            else sEndAngleRight = (Int16)(CommonInfo._sEndAngle - 180);

                                            // When the turned start is above 180 and the turned
                                            // end is below 360, the label is centred on the point
                                            // 15 px beyond the outer circle at this tick's angle,
                                            // which iStart still holds, using the measured text
                                            // size. Otherwise the fixed offset formula is used
                                            // with +3.
                                            if (sStartAngleRight > 180 && sEndAngleRight < 360)
                                            {
                                                Int16 radius;
                                                float CenterX;
                                                float CenterY;
                                                float destX;
                                                float destY;

                                                radius = (Int16)(rect3.Width / 2);
                                                CenterX = rect3.Left + (rect3.Width / 2);
                                                CenterY = rect3.Top + (rect3.Height / 2);
                                                destX = (float)(CenterX + ((radius + (15.0f)) * Math.Cos((iStart) * Math.PI / 180)));
                                                destY = (float)(CenterY + ((radius + (15.0f)) * Math.Sin((iStart) * Math.PI / 180)));
                                                SizeF size = pG.MeasureString(lpszDispValue, meterDisplayRangeFont);
                                                pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                                                            destX - (float)(size.Width * 0.5),
                                                                            destY - (float)(size.Height * 0.5));
                                            }
                                            else
                                            {
                                                pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                                Convert.ToInt32(dbCenterX2 - dbDiffCenterX - (lpszDispValue.Length * 3) + 3),
                                                                            Convert.ToInt32(dbCenterY2 - dbDiffCenterY));
                                            }
                                        }


                                    }
                                    else
                                    {
                                        // Styles other than 2 blank a "0" on a 180/180 full turn
                                        // and then place the label at the offset, 3 px left per
                                        // character.
                                        if (_amCommonInfo._sStartAngle == 180 && _amCommonInfo._sEndAngle == 180 && lpszDispValue == "0")
                                            lpszDispValue = "";
                                        pG.DrawString(lpszDispValue, meterDisplayRangeFont, Brushes.Black,
                                                Convert.ToInt32(dbCenterX2 - dbDiffCenterX - (lpszDispValue.Length * 3)),
                                                    Convert.ToInt32(dbCenterY2 - dbDiffCenterY));
                                    }
                                }

                                Font newFont1 = new Font(meterDisplayRangeFont.FontFamily,
                                    (float)(meterDisplayRangeFont.Size / pG.PageScale), meterDisplayRangeFont.Style);
                                meterDisplayRangeFont = newFont1;
                            }

                            // _amTotalAngle briefly becomes the span of one major division, which
                            // is 45 for 180 over 4, and is restored from iTotalAngle at the end of
                            // each outer pass.
                            iTotalAngle = _amTotalAngle;
                            _amTotalAngle = _amTotalAngle / (_amCommonInfo._btMajorDivision);

                            // Minor pairs are built only when the background check is on and never
                            // after the last major tick. noOfDivisions advances 2 per minor tick,
                            // so the entries for major i start at i x minor x 2.
                            for (int j = 0; j < _amCommonInfo._btMinorDivision && i != _amCommonInfo._btMajorDivision &&
                                    CommonInfo._btMeterBgCheck == 1; j++, noOfDivisions += 2)
                            {
                                // With a span of 45 and 3 minor divisions, the offsets are 0, 15
                                // and 30. The j = 0 entry lands on the major tick itself.
                                iTemp = j * _amTotalAngle;
                                iTemp = iStart + iTemp / _amCommonInfo._btMinorDivision;

                                // Growing rect4 back by the band width gives _amMeterRectangle
                                // again, unless rect4 was shifted for style 2 above. Minor ticks
                                // therefore run from the middle of the band to the outer circle
                                // and are shorter than major ticks.
                                rect5 = new Rectangle(rect4.X - _amMeterWidth / 2, rect4.Y - _amMeterWidth / 2,
                                                rect4.Width + _amMeterWidth, rect4.Height + _amMeterWidth);

                                iHalfMeterWidth = rect5.Width / 2;
                                tmpMeterWidth = dbCenterX = iHalfMeterWidth;
                                dbCenterX = dbCenterX * Math.Cos((iTemp + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iTemp + 180) * Math.PI / 180);
                                dbCenterX = rect5.X + ((rect5.Width / 2)) - Math.Round(dbCenterX);
                                dbCenterX1 = rect5.Y + ((rect5.Height / 2) - Math.Round(tmpMeterWidth));

                                iHalfMeterWidth = rect3.Width / 2;
                                tmpMeterWidth = dbCenterX2 = iHalfMeterWidth;
                                dbCenterX2 = dbCenterX2 * Math.Cos((iTemp + 180) * Math.PI / 180);
                                tmpMeterWidth = tmpMeterWidth * Math.Sin((iTemp + 180) * Math.PI / 180);
                                dbCenterX2 = rect3.X + ((rect3.Width / 2)) - Math.Round(dbCenterX2);
                                dbCenterY2 = rect3.Y + ((rect3.Height / 2) - Math.Round(tmpMeterWidth));

                                MinorpointArray[noOfDivisions] = new Point(Convert.ToInt32(dbCenterX), Convert.ToInt32(dbCenterX1));
                                MinorpointArray[noOfDivisions + 1] = new Point(Convert.ToInt32(dbCenterX2),
                                                                            Convert.ToInt32(dbCenterY2));
                            }//End Inner For  
                            _amTotalAngle = iTotalAngle;
                        }//End Outer For 

                        // The first ColorRanges entry is the baseline. Patch k runs from
                        // ColorRanges[k] to the next entry, or to the maximum display range for
                        // the last entry, both measured from the baseline. Degrees come from the
                        // full sweep divided by (max - min). Only the first _btNoOfColorPatches
                        // entries are drawn, and only when both checks are on.
                        double dbCurAngle = ColorRanges[0];
                        for (int k = 0; k < ColorRanges.Length; k++)
                        {
                            if (CommonInfo._btColorRangeheck == 1 && CommonInfo._btMeterBgCheck == 1 &&
                                k < _amCommonInfo._btNoOfColorPatches)
                            {
                                double dbStartAngle, dbEndAngle;
                                if (k != ColorRanges.Length - 1)
                                {
                                    dbStartAngle = Convert.ToDouble(ColorRanges[k] - dbCurAngle);
                                    dbEndAngle = Convert.ToDouble(ColorRanges[k + 1] - dbCurAngle);
                                }
                                else
                                {
                                    dbStartAngle = Convert.ToDouble(ColorRanges[k] - dbCurAngle);
                                    dbEndAngle = Convert.ToDouble(_amCommonInfo._sMaxDispRange - dbCurAngle);
                                }
                                Double iEndAngle = Convert.ToDouble(iTotalAngle);
                                Double iRange = Convert.ToDouble(iEndAngle / (_amCommonInfo._sMaxDispRange - _amCommonInfo._sMinDispRange));
                                // When max equals min the ratio is infinite or NaN, and that patch
                                // is skipped.
                                if (Double.IsNaN(iRange) || Double.IsInfinity(iRange))
                                    continue;
                                // Example: sweep 180, min 0, max 100, ColorRanges {0, 50}, start
                                // 180. Patch 0 starts at 180 and sweeps 50 x 1.8 = 90, plus 2,
                                // giving 92. The last patch starts at 270 and sweeps 90 with no
                                // extra, so every patch but the last overlaps the next by 2
                                // degrees.
                                Double iStartAngle = Convert.ToDouble(dbStartAngle * iRange) + _amCommonInfo._sStartAngle;
                                Double usAngle = Convert.ToDouble((dbEndAngle - dbStartAngle) * iRange);
                                double startangle = Math.Round(iStartAngle);
                                double sweepangle = Math.Round(k + 1 ==
                                    ColorRanges.Length ? usAngle : usAngle + 2.0);

                                // The patch colour comes from the palette row held in
                                // _amIndexOfColorPatch for this patch.
                                Color colorPatch = Color.FromArgb(
                                    CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[k], 0],
                                    CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[k], 1],
                                    CommonConstants.ProductDataInfo.ColorArray[_amIndexOfColorPatch[k], 2]);
                                // Style 2 on text-and-graphics products strokes the patch with a
                                // half-band pen on a circle just outside rect4 (7 px up and left,
                                // 16 px larger). Every other case strokes a full-band pen on the
                                // dial rectangle, which centres the patch on the middle of the
                                // band.
                                if (CommonInfo._btStyle == 2)
                                {
                                    if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                    {
                                        Rectangle rc1 = new Rectangle();
                                        rc1.X = rect4.X - 7;
                                        rc1.Y = rect4.Y - 7;
                                        rc1.Height = rect4.Height + 16;
                                        rc1.Width = rect4.Width + 16;
                                        pG.DrawArc(
                                            new Pen(colorPatch,
                                                (float)(_amMeterWidth / 2)),
                                            rc1,
                                            (Convert.ToSingle(startangle)),
                                            (Convert.ToSingle(sweepangle)));
                                    }
                                    else
                                    {
                                        pG.DrawArc(
                                           new Pen(colorPatch, (float)_amMeterWidth),
                                           _amMeterRectangle,
                                           (Convert.ToSingle(startangle)),
                                           (Convert.ToSingle(sweepangle)));
                                    }
                                }
                                else
                                    pG.DrawArc(
                                        new Pen(colorPatch, (float)_amMeterWidth),
                                        _amMeterRectangle,
                                        (Convert.ToSingle(startangle)),
                                        (Convert.ToSingle(sweepangle)));

                            }//End if -> Getting NoOfColorPatches from the max and min range value
                        }//End for 

                        //Making the Maxrange and min range value finally as a decimal value
                        if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
                        {
                            // Parsing the text as base 16 reverses the earlier conversion, so 64
                            // becomes 100 again. Because rect4 stays empty whenever this block is
                            // skipped, exactly one of this restore and the fallback below runs on
                            // each call.
                            _amCommonInfo._sMaxDispRange = System.Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                            _amCommonInfo._sMinDispRange = System.Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
                        }

                        noOfDivisions = 0;
                        if (CommonInfo._btMeterBgCheck == 1)
                        {
                            for (int i = 0; i <= _amCommonInfo._btMajorDivision; i++)
                            {
                                // Nudge tick end points that are one pixel apart so the ticks render properly
                                if ((MajorpointArray[i * 2].X + 1) == MajorpointArray[i * 2 + 1].X)
                                    MajorpointArray[i * 2].X += 1;
                                if (MajorpointArray[i * 2].X == (MajorpointArray[i * 2 + 1].X + 1))
                                    MajorpointArray[i * 2 + 1].X += 1;

                                if ((MajorpointArray[i * 2].Y + 1) == MajorpointArray[i * 2 + 1].Y)
                                    MajorpointArray[i * 2].Y += 1;
                                if (MajorpointArray[i * 2].Y == (MajorpointArray[i * 2 + 1].Y + 1))
                                    MajorpointArray[i * 2 + 1].Y += 1;
                                // draw major tickmarks of a meter.

                                pG.DrawLine(Pens.Black, MajorpointArray[i * 2],
                                    MajorpointArray[i * 2 + 1]);
                                // Adding 2 steps past the minor entry at j = 0, which sits on the
                                // major tick just drawn. The inner loop then draws the remaining
                                // minor - 1 ticks and stops at the end of the array.
                                noOfDivisions += 2;

                                //draw minor tickmarks of a meter. 
                                for (int j = 0; j < _amCommonInfo._btMinorDivision - 1 && noOfDivisions < MinorpointArray.Length;
                                                                                        j++, noOfDivisions += 2)
                                    pG.DrawLine(Pens.Black, MinorpointArray[noOfDivisions], MinorpointArray[noOfDivisions + 1]);

                            }//End for 
                        }//End if 

                        // Styles 0 and 2 outline the outer circle over the full sweep and then the
                        // inner arc; style 2 on text-and-graphics products puts the inner arc on a
                        // circle 4 px out and 10 px larger. Style 1 instead writes the user's
                        // saved angles back.
                        if (CommonInfo._btMeterBgCheck == 1)
                        {
                            if (CommonInfo._btStyle == 0 || CommonInfo._btStyle == 2)
                            {
                                pG.DrawArc(Pens.Black, rect3, _amCommonInfo._sStartAngle, (float)_amTotalAngle);
                                if (CommonInfo._btStyle == 2)
                                {
                                    if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                                    {
                                        Rectangle rc1 = new Rectangle();
                                        rc1.X = rect4.X - 4;
                                        rc1.Y = rect4.Y - 4;
                                        rc1.Height = rect4.Height + 10;
                                        rc1.Width = rect4.Width + 10;
                                        pG.DrawArc(new Pen(Color.Black, 1),
                                                    rc1,
                                                    (_amCommonInfo._sStartAngle),
                                                    (float)_amTotalAngle);
                                    }
                                    else
                                        pG.DrawArc(new Pen(Color.Black, 1),
                                                    rect4,
                                                    (_amCommonInfo._sStartAngle),
                                                    (float)_amTotalAngle);
                                }
                                else
                                    pG.DrawArc(new Pen(Color.Black, 1),
                                                rect4,
                                                (_amCommonInfo._sStartAngle),
                                                (float)_amTotalAngle);
                            }//End if 
                            else
                            {   //Saving the initial Starting and Ending Angle
                                // When _amCommonInfo._btStyle is 0, the saved start is turned half
                                // a circle first, with 360 treated as 0. So 90 becomes 270, 270
                                // becomes 90, and 360 becomes 180.
                                if (_amCommonInfo._btStyle == 0)
                                {
                                    if (sStartAngleActual == 360)
                                        sStartAngleActual = 0;
                                    if (sStartAngleActual + 180 > 360)
                                        sStartAngleActual = Convert.ToInt16(sStartAngleActual - 180);
                                    else
                                        sStartAngleActual = Convert.ToInt16(sStartAngleActual + 180);
                                }
                                _amCommonInfo._sStartAngle = Convert.ToInt16(sStartAngleActual);
                                _amCommonInfo._sEndAngle = sEndAngleActual;
                            }
                        }//End if 
                    }//end if -> for drawing the lines and the pies 
                }//End if -> for checking if the height and width are grater than 0

                // This is the BCD restore for calls where no dial was drawn.
                if (!(rect4.Height > 0 && rect4.Width > 0))
                {
                    //Making the Maxrange and min range value finally as a decimal value
                    if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.BCD))
                    {
                        _amCommonInfo._sMaxDispRange = System.Convert.ToUInt64(_amCommonInfo._sMaxDispRange.ToString(), 16);
                        _amCommonInfo._sMinDispRange = System.Convert.ToUInt64(_amCommonInfo._sMinDispRange.ToString(), 16);
                    }
                }

                // This restores the style 1 angles when the background check is off or the inner
                // circle is empty, since the restore inside the drawing block was not reached.
                if (CommonInfo._btStyle == 1 && (CommonInfo._btMeterBgCheck != 1 || !(rect4.Height > 0 && rect4.Width > 0)))
                {
                    _amCommonInfo._sStartAngle = sStartAngleActual;
                    _amCommonInfo._sEndAngle = sEndAngleActual;
                }

                // The flag is cleared here and tested near the end of Draw. Only something that
                // sets it during the rest of this pass triggers the nested redraw.
                _amMouseUpFlag = false;

                //Setting the need pointer for the Analog Meter 

                Color m_color = Color.Empty;
                // The needle colour is the packed ARGB value on QT products and the palette row
                // _btNeedleColor elsewhere.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    m_color = Color.FromArgb((int)_meterNeedleTrueColor);
                else
                    m_color = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 0],
                        CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 1],
                        CommonConstants.ProductDataInfo.ColorArray[CommonInfo._btNeedleColor, 2]);

                // ShapeDrawFlag is set at the end of every pass, so a call made while it is false
                // draws no needle.
                if (ShapeDrawFlag)
                    if (rect4.Height > 0 && rect4.Width > 0)
                    {
                        // The dial angles are turned half a circle. The start wraps at 360 or
                        // more, while the end wraps only above 360. So 180 to 360 becomes 0 to
                        // 180.
                        double dbStartAngle = (_amCommonInfo._sStartAngle + 180) >= 360 ? (_amCommonInfo._sStartAngle - 180) :
                                                        (_amCommonInfo._sStartAngle + 180);
                        double dbEndAngle = (_amCommonInfo._sEndAngle + 180) > 360 ? (_amCommonInfo._sEndAngle - 180) :
                                                        (_amCommonInfo._sEndAngle + 180);
                        // The current value is expressed as a percentage of the way from
                        // _sStartValue to _sEndValue.
                        double dbCurrAngle = (double)((_amSimulationValue - _amCommonInfo._sStartValue) * 100) /
                                                        (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue);

                        // Values outside the start-to-end range are reset to a quarter of the way
                        // in and rounded. Start 0 and end 100 give 25; start 10 and end 50 give
                        // 20.
                        if ((_amSimulationValue > _amCommonInfo._sEndValue || _amSimulationValue < _amCommonInfo._sStartValue))
                        {
                            _amSimulationValue = Convert.ToDouble(((_amCommonInfo._sEndValue - _amCommonInfo._sStartValue) / 4.0));
                            _amSimulationValue = _amSimulationValue + Convert.ToDouble(_amCommonInfo._sStartValue);
                            _amSimulationValue = Math.Round(_amSimulationValue);
                        }
                        // The percentage is recomputed so that it uses the value after that reset.
                        dbCurrAngle = (double)((_amSimulationValue - _amCommonInfo._sStartValue) * 100) /
                                        (_amCommonInfo._sEndValue - _amCommonInfo._sStartValue);

                        // Style 1 always maps the needle over a 0 to 180 span.
                        if (_amCommonInfo._btStyle == 1)
                        {
                            dbStartAngle = 0;
                            dbEndAngle = 180;
                        }

                        // The percentage is converted to degrees of that span, so 25% of 180 is
                        // 45.
                        dbCurrAngle = dbCurrAngle * (dbEndAngle - dbStartAngle) / 100;

                        // The needle radius is the inner circle's radius minus 2 px.
                        tmpMeterWidth =
                        dbCenterY2 = rect4.Width / 2.0f - 2.0f;

                        // 45 becomes 225, and the start angle is added. The same +180 trick as the
                        // ticks is then used, and cos and sin of 405 place the tip up and left of
                        // centre at 45 degrees, a quarter of the way along an upper half dial.
                        dbCurrAngle = dbCurrAngle + 180 > 360 ? dbCurrAngle - 180 : dbCurrAngle + 180;

                        dbCurrAngle = dbCurrAngle + dbStartAngle;
                        dbCenterY2 = dbCenterY2 * Math.Cos((dbCurrAngle + 180) * Math.PI / 180);
                        tmpMeterWidth = tmpMeterWidth * Math.Sin((dbCurrAngle + 180) * Math.PI / 180);
                        dbCenterY2 = rect3.X + ((rect3.Width / 2.0f)) - Math.Round(dbCenterY2);
                        tmpMeterWidth = rect3.Y + ((rect3.Height / 2.0f) - Math.Round(tmpMeterWidth));

                        // The needle is drawn from the centre of rect3 to the computed tip.
                        NeedleThickness(pG, m_color, (int)(rect3.Left + rect3.Width / 2.0f), rect3.Top + rect3.Height / 2,
                                            (int)dbCenterY2, (int)tmpMeterWidth);
                    }//End if

                // The needle origin is 1 px left of the outer circle's centre. The length is the
                // inner radius minus 2 px, the same for both product branches.
                _amCommonInfo._sNeedleStartX = Convert.ToInt16(rect3.Left + (rect3.Width / 2) - 1);
                _amCommonInfo._sNeedleStartY = Convert.ToInt16(rect3.Top + (rect3.Height / 2));

                if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    _amCommonInfo._sNeedleLength = Convert.ToInt16(rect4.Width / 2 - 2);
                }
                else
                {
                    _amCommonInfo._sNeedleLength = Convert.ToInt16(rect4.Width / 2 - 2);
                }

                //Saving all the Shape Information 

                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
                // The stored corners come from the unsorted _shapeTL and _shapeBR. Convert.ToInt16
                // throws for values outside the short range.
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

                // The area grows by a fifth of the gap on each side. A gap of 40 moves each edge 8
                // px, which does not fully undo the half-gap inset applied earlier.
                tx1 = tx1 - _amVerticalGap / 5;
                tx2 = tx2 + _amVerticalGap / 5;
                ty1 = ty1 - _amVerticalGap / 5;
                ty2 = ty2 + _amVerticalGap / 5;

                _shapeHeight = ty2 - ty1;
                _shapeWidth = tx2 - tx1;

                ShapeDrawFlag = true;

                // This length is derived from the left edges and widths of rect4 and rect3. It is
                // 0-based on the empty rectangles when no dial was drawn.
                meterNeedleLength = (rect4.Left + (rect4.Width / 3)) - rect3.Left + (rect3.Width / 2) - 10;

                // The nested Draw runs with anti-aliasing. The flag is cleared first, so the
                // redraw repeats only if something sets the flag again.
                if (_amMouseUpFlag)
                {
                    _amMouseUpFlag = false;
                    pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    Draw(pG);
                }
                // The label shift is undone by the bar height minus 2. Every label position other
                // than TOP adjusts ty2.
                if (Convert.ToBoolean(CommonInfo._btLabelCheck))
                {
                    if (_amCommonInfo._btLabelPosition == Convert.ToByte(LabelPosition.TOP))
                    {
                        ty1 = ty1 - (meterTitleBarHeight - 2);
                    }
                    else
                        ty2 = ty2 + (meterTitleBarHeight - 2);
                }

                // FP3000 & FP5000 Products

                if (CommonConstants.IsProductSupportedFP3series
                    (CommonConstants.ProductDataInfo.iProductID) ||
                    CommonConstants.IsProductSupportedFP5043
                    (CommonConstants.ProductDataInfo.iProductID) ||
                    CommonConstants.IsProductSupportedFP5070
                    (CommonConstants.ProductDataInfo.iProductID) ||
                    CommonConstants.IsProductSupportedFP5121
                      (CommonConstants.ProductDataInfo.iProductID))
                {
                    // For the product families tested here the stored thickness keeps
                    // _shapeLineWidth. Every other product first forces the line width to 1.
                    _shapeEV3Shape._Thickness = _shapeLineWidth;
                }
                else
                {
                    _shapeLineWidth = 1;
                    _shapeEV3Shape._Thickness = _shapeLineWidth;
                }
            }
        }

        /// <summary>
        /// Sets _amMeterRectangle to the dial circle for the current angles inside the area
        /// tx1, ty1 to tx2, ty2.
        /// </summary>
        private void setShapeQuadrant()
        {
            // Draw calls this after style 1 has forced 180 to 360, so the half-dial angles shape
            // the rectangle.
            _amMeterRectangle = GetArcQuadrant(tx1, ty1, tx2, ty2, _amCommonInfo._sStartAngle, _amCommonInfo._sEndAngle);
        }

        /// <summary>
        /// Bounding square of the largest circle whose arc from pStartAngle to pEndAngle (degrees,
        /// clockwise as DrawArc measures them; equal angles mean a full turn) fits, together with
        /// its centre, inside the area pX1, pY1 to pX2, pY2, centred there. The upper half dial
        /// (180 to 360) in a 200 x 100 area gives the square (0, 0, 200, 200) offset by the area.
        /// </summary>
        internal static Rectangle GetArcQuadrant(int pX1, int pY1, int pX2, int pY2, int pStartAngle, int pEndAngle)
        {
            // Same sweep rule as Draw: a forward sweep that wraps past 360, with equal angles
            // giving 360.
            int sweep = pEndAngle > pStartAngle ? pEndAngle - pStartAngle : pEndAngle + 360 - pStartAngle;
            // Both ends of the arc are candidate extremes. The end is kept as start plus sweep, so
            // it may exceed 360.
            System.Collections.Generic.List<int> angles = new System.Collections.Generic.List<int> { pStartAngle, pStartAngle + sweep };
            // Every multiple of 90 strictly between start and end is added, because the circle
            // reaches its furthest x or y there. Start 180 with sweep 180 adds only 270; start 45
            // with sweep 360 adds 90, 180, 270 and 360.
            for (int a = (int)Math.Floor(pStartAngle / 90.0 + 1) * 90; a < pStartAngle + sweep; a += 90)
                angles.Add(a);
            // The bounds start at 0, so the centre of the unit circle always lies inside the box.
            // The returned circle therefore keeps its centre within the area.
            double minX = 0, maxX = 0, minY = 0, maxY = 0;
            foreach (int a in angles)
            {
                // These are unit-circle extents in GDI+ coordinates, where a positive sine points
                // down the screen.
                minX = Math.Min(minX, Math.Cos(a * Math.PI / 180));
                maxX = Math.Max(maxX, Math.Cos(a * Math.PI / 180));
                minY = Math.Min(minY, Math.Sin(a * Math.PI / 180));
                maxY = Math.Max(maxY, Math.Sin(a * Math.PI / 180));
            }
            double width = pX2 - pX1, height = pY2 - pY1;
            // The radius is the largest scale that fits both width and height. The 0.001 floor
            // avoids dividing by zero when an extent is zero.
            double radius = Math.Min(width / Math.Max(maxX - minX, 0.001), height / Math.Max(maxY - minY, 0.001));
            // The box is centred in the space left over. A full turn in 200 x 100 has extents of 2
            // by 2, so the radius is min(100, 50) = 50, centreX = 0 + 50 + 50 = 100, centreY = 0 +
            // 0 + 50 = 50, and the square is (50, 0, 100, 100).
            double centreX = pX1 + (width - radius * (maxX - minX)) / 2 - radius * minX;
            double centreY = pY1 + (height - radius * (maxY - minY)) / 2 - radius * minY;
            // The centre and radius are rounded to whole pixels. Width and height are both twice
            // the radius, so the result is always square.
            return new Rectangle((int)Math.Round(centreX - radius), (int)Math.Round(centreY - radius), (int)Math.Round(2 * radius), (int)Math.Round(2 * radius));
        }
        #endregion Public Methods
    }
}
