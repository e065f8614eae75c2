/*
 * Draws the alarm window onto a Graphics surface in one pass of Draw. It orders the stored
 * corners, then fills and borders the frame. The button and scroll bar helpers draw their parts
 * and receive the working bounds by ref. It then builds two text templates from the column
 * sequence: a heading line and a placeholder row whose width comes from each column's length. The
 * headings are padded so each lines up with its placeholder column. Rows are drawn until the space
 * above the scroll bar height is used, with a rule under the heading row. Draw reads and writes
 * shared fields (heading cache, scroll bar sizes, font size, flags), so each call sees what the
 * previous one left, and it ends by copying the corners into the shape record.
 */
using System.Drawing;
using ExpansionConfiguration;
using System.Drawing.Drawing2D;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace ClassList
{
    public partial class NewAlarmWindow : Rectangular
    {
        /// <summary>
        /// Everything is recomputed on each call except the cached default headings, which persist
        /// in _alarmHeadingTextCore. Fields such as _alarmScrollBarHight and ScrollbarStyle are
        /// read here before this call resets them, so their values carry over from the previous
        /// draw.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pG)
        {
            // The heading cache is indexed by sequence ID, 0 to 13, so all 14 rows are created the
            // first time. Slot 0 of each row later holds the heading text, either a default or one
            // already stored there.
            if (_alarmHeadingTextCore[0] == null)
            {
                for (int i = 0; i < 14; i++)
                {

                    _alarmHeadingTextCore[i] = new string[10];
                }
            }

            int alarmDaLenght = 0;
            int alarmScrollLen = 0;

            // Each font index sets a starting column width and the row height used by the
            // single-line alarm layout. Only alarmScrollLen outlives this switch, because the
            // heading loop reassigns alarmDaLenght for each column. A font outside 0 to 6 leaves
            // both values at 0.
            switch (ShapeFont)
            {

                case 0:
                    {
                        alarmDaLenght = 6;

                        alarmScrollLen = 8;
                        break;
                    }
                case 1:
                    {
                        alarmDaLenght = 12;

                        alarmScrollLen = 16;
                        break;
                    }
                case 2:
                    {
                        alarmDaLenght = 24;

                        alarmScrollLen = 32;
                        break;
                    }

                case 3:
                    {
                        alarmDaLenght = 8;

                        alarmScrollLen = 16;
                        break;
                    }

                case 4:
                    {
                        alarmDaLenght = 28;

                        alarmScrollLen = 26;
                        break;
                    }

                case 5:
                    {
                        alarmDaLenght = 35;

                        alarmScrollLen = 31;
                        break;
                    }
                /*Prizm8 Font*/
                case 6:
                    {
                        alarmDaLenght = 44;

                        alarmScrollLen = 42;
                        break;
                    }
            }
            Rectangle cTemp;

            // For alarm type 2 on non-QT products the window is reduced to one text row. The width
            // is kept, because Right is _shapeTL.X plus the old width, and only the bottom moves.
            // For example, font 0 with a stored scroll bar height of 0 gives a height of 8 + 0 + 5
            // = 13.
            if (_alarmType == 2 && !(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))
            {
                if (ShapeFont == 1)
                    cTemp = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, alarmScrollLen + _alarmScrollBarHight + 6);
                else
                    cTemp = new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, alarmScrollLen + _alarmScrollBarHight + 5);
                // The reduced rectangle is written back to the stored corners, so the change
                // persists after this call.
                _shapeTL.X = cTemp.Left;
                _shapeTL.Y = cTemp.Top;
                _shapeBR.X = cTemp.Right;
                _shapeBR.Y = cTemp.Bottom;
                // Setting the style to none makes the scroll bar block below zero both bar sizes.
                // On the next draw, the height formula above then adds 0 for the bar.
                ScrollbarStyle = 0;
            }

            int tempLeft, tempTop, tempRight, tempBottom, temptrans;

            // The stored corners may be in any order, for example when the shape was dragged up or
            // to the left, so working copies are taken and swapped into left <= right and top <=
            // bottom. TL (100,50) with BR (40,80) gives left 40, right 100, top 50, bottom 80.
            tempLeft = _shapeTL.X;
            tempTop = _shapeTL.Y;
            tempRight = _shapeBR.X;
            tempBottom = _shapeBR.Y;

            if (tempLeft > tempRight)
            {
                temptrans = tempLeft;
                tempLeft = tempRight;
                tempRight = temptrans;
            }
            if (tempTop > tempBottom)
            {
                temptrans = tempTop;
                tempTop = tempBottom;
                tempBottom = temptrans;
            }

            // The width and height are measured from the ordered copies, so they are never
            // negative.
            _shapeHeight = tempBottom - tempTop;
            _shapeWidth = tempRight - tempLeft;

            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            // With no border the fill is one pixel larger in each direction. Only _shapeSize
            // grows; _shapeHeight and _shapeWidth keep the measured values.
            if (ev3ScreenObject._Border == 0 /* No Border*/)
            {
                _shapeSize.Height = _shapeSize.Height + 1;
                _shapeSize.Width = _shapeSize.Width + 1;
            }

            #region "BackGround Fill"
            //Draw Window
            //Fill the Window
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // QT products store a packed ARGB value, used directly. Other products look up the
                // palette index _BGColor in ColorArray, whose columns 0, 1 and 2 hold red, green
                // and blue.
                _shapeFillColor = System.Drawing.Color.FromArgb((int)_shapeBgTrueCol);
            }
            else
            {
                _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
            }

            Rectangle r;
            // r starts as the filled area. Later text rectangles and the heading rule take their
            // widths from r.Width.
            r = new Rectangle(tempLeft, tempTop, _shapeSize.Width, _shapeSize.Height);
            pG.FillRectangle(new SolidBrush(_shapeFillColor), r);

            if (ev3ScreenObject._Border == 1 /* ThinBorder*/)
            {
                pG.DrawRectangle(Pens.Black, r);
            }

            else if (ev3ScreenObject._Border == 2 /* ThickBorder*/)
            {
                // A thick border is two outlines, the second 2 px outside the first on every side.
                // Because r is reassigned to the larger rectangle, later widths taken from r are 4
                // px wider in this case.
                pG.DrawRectangle(Pens.Black, r);
                r = new Rectangle(r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
                pG.DrawRectangle(Pens.Black, r);
            }
            #endregion
            #region "Buttons"
            try
            {
                // Buttons are drawn only when the first button entry is non-zero. The helper
                // receives the working bounds by ref, so it can shrink the area left for scroll
                // bars and text.
                if (_alarmSequenceIDScreenButton[0] != 0)
                {
                    // The button count is the length of the whole array. Convert.ToByte throws
                    // above 255. That exception, and any other from the helper, is swallowed by
                    // the empty catch, and drawing continues.
                    NoOfButtons = Convert.ToByte(_alarmSequenceIDScreenButton.Length);
                    ShowDisplayButtons(pG, ref tempLeft, ref tempRight, ref tempTop, ref tempBottom, NoOfButtons);
                }
            }
            catch (Exception)
            { }
            #endregion


            string p;
            // The directory of the running executable is stored in the path field before the
            // scroll bar helpers run.
            p = Process.GetCurrentProcess().MainModule.FileName.ToString();
            path = Path.GetDirectoryName(p);

            #region "ScrollBars"
            // The scroll bar sizes set here are subtracted later from the text row width
            // (_alarmScrollBarWidth) and from the usable height (_alarmScrollBarHight). A style
            // with no bar in one direction therefore zeroes that dimension.
            if (ScrollbarStyle == 0)
            {
                _alarmScrollBarWidth = 0;
                _alarmScrollBarHight = 0;
            }

            // A vertical-only bar zeroes the height. The width keeps its current field value,
            // which the helper sees while it draws and adjusts the bounds.
            if (ScrollbarStyle == 1 /* Vertical */)
            {
                _alarmScrollBarHight = 0;
                ShowVerticalScrollbar(pG, ref tempLeft, ref tempRight, ref tempTop, ref tempBottom);
            }

            // A horizontal-only bar zeroes the width and keeps the current height for the helper.
            if (ScrollbarStyle == 2 /* Horizental */)
            {
                _alarmScrollBarWidth = 0;
                ShowHorizentalScrollbar(pG, ref tempLeft, ref tempRight, ref tempTop, ref tempBottom);
            }

            if (ScrollbarStyle == 3 /* Both */)
            {
                // With both bars, each dimension is fixed at 24 px before either helper runs. The
                // vertical bar is drawn first, so the horizontal helper receives the bounds as the
                // vertical one left them.
                _alarmScrollBarHight = 24;
                _alarmScrollBarWidth = 24;

                ShowVerticalScrollbar(pG, ref tempLeft, ref tempRight, ref tempTop, ref tempBottom);
                ShowHorizentalScrollbar(pG, ref tempLeft, ref tempRight, ref tempTop, ref tempBottom);
            }
            #endregion

            string temp;
            temp = "";
            p = "";
            int sum;
            int sum1;
            int sum2;
            int sum3;
            sum = 0;
            sum1 = 0;
            sum2 = 0;
            sum3 = 0;

            // Both per-column heading arrays are rebuilt on every draw. A column with no heading
            // pass (headings off) therefore has size 0, which the long template relies on when it
            // picks the larger of length and heading size.
            _alarmHeadingTextChar = new short[14][];

            _alarmHeadingSize = new byte[14];

            #region "Short Template Creation"
            // The heading pass builds p, the heading texts joined by '/', together with each
            // column's UTF-16 code units, character count and hit rectangle.
            if (Convert.ToInt16(_alarmShowHeadings) == 1)
            {
                int length;
                length = 0;

                _alarmHeadingSize = new byte[14];

                // Column x shows field _alarmSequenceID[x]. IDs 0 to 13 each have a branch. Any
                // other ID leaves temp empty and the column's heading arrays unset.
                for (int x = 0; x < _alarmSequenceID.Length; x++)
                {
                    temp = "";
                    // The column length is the default width. The time-type IDs (3, 4, 9, 13)
                    // replace it with 8 when the length is 0 and 5 otherwise, and the date-type
                    // IDs (7, 8, 10, 12) use 8.
                    alarmDaLenght = _alarmLenghtOfColumn[x];
                    if (_alarmSequenceID[x] == 0)
                    {

                        // A missing heading is filled with its default and stored in the cache, so
                        // later draws and other readers of slot 0 see the default text.
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {
                            temp = "No.";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        // The heading is copied into the column's short array, one element per
                        // char. Its char count is stored as a byte, so a heading over 255
                        // characters makes Convert.ToByte throw.
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        // length is always 0 here, so the size equals the heading's char count,
                        // for example 3 for "No.".
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }
                    else if (_alarmSequenceID[x] == 1)
                    {

                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {
                            temp = "Tag Name";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }
                    else if (_alarmSequenceID[x] == 2)
                    {

                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {
                            temp = "Alarm Text";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }
                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }
                    else if (_alarmSequenceID[x] == 3)
                    {

                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {
                            temp = "ON Time";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }


                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);

                        alarmDaLenght = (_alarmLenghtOfColumn[x] == 0 ? 8 : 5);
                    }
                    else if (_alarmSequenceID[x] == 4)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "OFF Time";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();                        
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        
                        alarmDaLenght = (_alarmLenghtOfColumn[x] == 0 ? 8 : 5);
                    }
                    else if (_alarmSequenceID[x] == 9)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "ACK Time";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }
                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        alarmDaLenght = (_alarmLenghtOfColumn[x] == 0 ? 8 : 5);
                    }
                    else if (_alarmSequenceID[x] == 5)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "ACT ";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();

                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }

                    else if (_alarmSequenceID[x] == 6)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "ACK ";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();

                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }

                    else if (_alarmSequenceID[x] == 7)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "ON Date";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        alarmDaLenght = 8;
                    }
                    else if (_alarmSequenceID[x] == 8)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "OFF Date";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        alarmDaLenght = 8;
                    }

                    else if (_alarmSequenceID[x] == 10)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "ACK Date";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }
                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        alarmDaLenght = 8;
                    }
                    else if (_alarmSequenceID[x] == 11)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "Severity";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();

                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                    }
                    else if (_alarmSequenceID[x] == 12)
                    {
                        // Only the Clear Date branch guards its work. If it fails, the column
                        // keeps a null short array and a size of 0, and the rest of the pass
                        // continues.
                        try
                        {
                            if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                            {

                                temp = "Clear Date";
                                _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                            }
                            else
                            {
                                temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                            }



                            string sOutput;
                            sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                            sOutput.Normalize();
                            _alarmHeadingTextChar[x] = new short[sOutput.Length];
                            CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                            _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                            alarmDaLenght = 8;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (_alarmSequenceID[x] == 13)
                    {
                        if (_alarmHeadingTextCore[_alarmSequenceID[x]][0] == null)
                        {

                            temp = "Clear Time";
                            _alarmHeadingTextCore[_alarmSequenceID[x]][0] = temp;
                        }
                        else
                        {
                            temp = _alarmHeadingTextCore[_alarmSequenceID[x]][0].ToString();
                        }

                        string sOutput;
                        sOutput = new string((_alarmHeadingTextCore[_alarmSequenceID[x]][0]).ToCharArray());
                        sOutput.Normalize();
                        _alarmHeadingTextChar[x] = new short[sOutput.Length];
                        CommonConstants.StringToShortArray(sOutput, _alarmHeadingTextChar[x]);
                        _alarmHeadingSize[x] = System.Convert.ToByte(sOutput.Length + length);
                        alarmDaLenght = (_alarmLenghtOfColumn[x] == 0 ? 8 : 5);
                    }

                    int lenDifference;
                    lenDifference = alarmDaLenght > _alarmHeadingSize[x] ? alarmDaLenght : _alarmHeadingSize[x];
                    // Headings are joined with '/', and the split below recovers them by position.
                    // A '/' inside a heading text would therefore shift every later heading by one
                    // column.
                    if (p != string.Empty)
                        p = p + '/' + temp;
                    else
                        p += temp;

                    // Inter-column spaces follow every heading except the last. The later Trim
                    // removes them again unless the heading is already as long as its placeholder.
                    for (int i2 = 0; i2 < _alarmInterColumnDistance && x < _alarmSequenceID.Length - 1; i2++)
                        p += " ";

                    decimal avgCharWidth;
                    avgCharWidth = 0;
                    // The heading box width per character depends on _shapeEV3Shape._Thickness,
                    // not on ShapeFont. A thickness without a case, such as 2, leaves 0, so every
                    // box has zero width and height.
                    switch (_shapeEV3Shape._Thickness)
                    {
                        case 1:
                            avgCharWidth = 13.2m;
                            break;
                        case 3:
                            avgCharWidth = 8.6m;
                            break;
                        case 0:
                            avgCharWidth = 6;
                            break;
                        case 4:
                            avgCharWidth = 18;
                            break;
                        case 5:
                            avgCharWidth = 22;
                            break;
                        case 6:
                            avgCharWidth = 30;
                            break;
                    }

                    // The boxes are laid out left to right. sum is the current left edge, sum1 the
                    // top, sum2 the right edge, and sum3 the bottom, which is fixed by column 0.
                    // Column index 13 has no case, so a fourteenth column gets no box.
                    switch (x)
                    {
                        case 0:
                            sum = tempLeft;
                            sum1 = tempTop;
                            // Width is (char count + 1) times the average width. For example, left
                            // 40, "No." (3) and width 6 give a right edge of 40 + 4 × 6 = 64 and a
                            // box 24 wide and 6 high. Convert.ToInt32 rounds the decimal to the
                            // nearest integer, with halves going to the even one.
                            sum2 = Convert.ToInt32(sum + (_alarmHeadingSize[x] + 1) * avgCharWidth);
                            sum3 = Convert.ToInt32(sum1 + avgCharWidth);
                            ColHeadingTextRect[0] = new System.Drawing.Rectangle(sum, sum1, sum2 - sum, sum3 - sum1);
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            // Later columns reuse the row top and height from column 0 and start
                            // where the previous box ended plus the gap. With a gap of 2, "Tag
                            // Name" (8) starts at 66 and ends at 66 + 9 × 6 = 120.
                            sum2 = Convert.ToInt32(sum + (_alarmHeadingSize[x] + 1) * avgCharWidth);
                            ColHeadingTextRect[x] = new System.Drawing.Rectangle(sum, sum1, sum2 - sum, sum3 - sum1);
                            break;
                    }

                    // The next box starts after the inter-column gap. sum1 is reset to the row
                    // top, so all boxes share one line.
                    sum = sum2 + _alarmInterColumnDistance;
                    sum1 = tempTop;
                }
            }
            #endregion
            /*The Long Template */
            string p_Long = "";
            // The column count is the length of the sequence array, stored as a byte, so more than
            // 255 columns makes Convert.ToByte throw.
            _alarmTotalNoOfColumn = Convert.ToByte(_alarmSequenceID.Length);
            string p1;
            p1 = string.Empty;
            for (int i1 = 0; i1 < _alarmSequenceID.Length; i1++)
            {
                temp = "";
                // Each column gets a placeholder string of its display format. The placeholders
                // joined with gaps make p_Long, the line drawn for every data row.
                if (_alarmSequenceID[i1] == 0)
                {
                    temp = CommonConstants.AlarmAlarmNumberDisplay;
                }
                else if (_alarmSequenceID[i1] == 1)
                {
                    // Tag Name placeholders repeat a filler string once per unit of column length,
                    // so a length of 0 gives an empty placeholder before padding.
                    for (int i2 = 0; i2 < _alarmLenghtOfColumn[i1]; i2++)
                        temp += CommonConstants.AlarmOtherDisplay;
                }
                else if (_alarmSequenceID[i1] == 2)
                {
                    // On products outside the 4020/4030 checks, the Alarm Text width comes from a
                    // pixel budget divided by the font's average character width, not from the
                    // column length.
                    if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
                    {
                        decimal avgWidth = 0;

                        // Font 2 (20x24) takes the 24 px width IsAlarmObjectsFits_WithinScreen gives it.
                        if (ShapeFont == 0)
                            avgWidth = 6;

                        else if (ShapeFont == 3)
                            avgWidth = 8.6m;

                        else if (ShapeFont == 1)
                            avgWidth = 11.2m;

                        else if (ShapeFont == 2)
                            avgWidth = 24;

                        else if (ShapeFont == 4)
                            avgWidth = 18;

                        else if (ShapeFont == 5)
                            avgWidth = 22;

                        else if (ShapeFont == 6)
                            avgWidth = 30;

                        decimal noOfAlarmTxt;
                        // For example, 120 px at font 0 (6 px) gives 20 repeats, and at font 1
                        // (11.2 px) 10.71 rounds to 11. decimal.Round sends halves to the even
                        // number, so 2.5 becomes 2.
                        noOfAlarmTxt = decimal.Divide(Convert.ToDecimal(_alarmusNoOfAlarmTextPixels), Convert.ToDecimal(avgWidth));
                        decimal noOfDottedAlarmText;
                        // A budget that rounds to zero or below still gets one filler, so the
                        // column never vanishes.
                        noOfDottedAlarmText = decimal.Round(noOfAlarmTxt);
                        if (noOfDottedAlarmText <= 0)
                            noOfDottedAlarmText = 1;

                        for (int i2 = 0; i2 < noOfDottedAlarmText; i2++)
                            temp += CommonConstants.AlarmTextStringDisplay;
                    }

                    else
                    {
                        for (int i2 = 0; i2 < _alarmLenghtOfColumn[i1]; i2++)
                            temp += CommonConstants.AlarmTextStringDisplay;
                    }
                }
                else if (_alarmSequenceID[i1] == 3 || _alarmSequenceID[i1] == 4 || _alarmSequenceID[i1] == 9 || _alarmSequenceID[i1] == 13)
                {
                    // For time columns the column length is an index into the time format table,
                    // not a character count. The value must be a valid index into
                    // AlarmTimeFormats.
                    temp = CommonConstants.AlarmTimeFormats[_alarmLenghtOfColumn[i1]];
                }
                else if (_alarmSequenceID[i1] == 5 || _alarmSequenceID[i1] == 6)
                {
                    // For the two Y/N columns the length likewise selects an entry of
                    // AlarmYNFormat.
                    temp = CommonConstants.AlarmYNFormat[_alarmLenghtOfColumn[i1]]; ;
                }
                else if (_alarmSequenceID[i1] == 7 || _alarmSequenceID[i1] == 8 || _alarmSequenceID[i1] == 10 || _alarmSequenceID[i1] == 12)
                {
                    temp = CommonConstants.AlarmDateFormat;
                }
                else if (_alarmSequenceID[i1] == 11)
                {
                    // Severity is a single-character placeholder. Padding below widens it to the
                    // column length or the heading, whichever is larger.
                    temp += "S";
                }
                // for checking wheather temp's length is greater than alarmLength

                int lenDifference;
                // The target width is the larger of the column length and the heading size. With
                // headings off every size is 0, so the column length alone decides. For example,
                // "Tag Name" (8) over a length-5 column pads the placeholder to 8.
                lenDifference = _alarmLenghtOfColumn[i1] > _alarmHeadingSize[i1] ? _alarmLenghtOfColumn[i1] : _alarmHeadingSize[i1];
                // Products in the 4020/4030 group pad every column, Alarm Text included, to the
                // target width.
                if (CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) || CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
                {
                    for (int j = temp.Length; j < lenDifference; j++) // To add spaces
                    {
                        temp = temp + " ";
                    }
                }
                // All other products pad each column except Alarm Text, whose width was already
                // set from the pixel budget. For 4020/4030 products this second pass finds nothing
                // left to add.
                if (_alarmSequenceID[i1] != 2)
                {
                    if (temp.Length < lenDifference)
                    {
                        for (int jj = temp.Length; jj < lenDifference; jj++) // To add spaces
                        {
                            temp = temp + " ";
                        }
                    }
                }

                string h;
                // h keeps the padded placeholder without the gap, so the heading alignment below
                // compares headings against the bare column width.
                h = temp;

                // As in the heading line, the gap is added after every column except the last, so
                // p_Long has no trailing spaces.
                for (int i2 = 0; i2 < _alarmInterColumnDistance && i1 < _alarmSequenceID.Length - 1; i2++)
                {
                    temp += " ";
                }

                p_Long = p_Long + temp;

                // The bare placeholders are joined with '-', and the split below matches them to
                // headings by position. A '-' inside a format string would therefore produce extra
                // pieces.
                if (p1 != string.Empty)
                    p1 = p1 + '-' + h;
                else
                    p1 += h;
            }

            // Creation of Long Template Completed.
            #region "Formatting"

            string[] temp_Algn_H;
            string[] templong;
            string temp_Math;
            int temp_Math_Len;
            string strBody = string.Empty;
            string hedTxt = p;
            // Splitting p undoes the '/' joins. With headings off, p is empty and the split gives
            // a single empty piece.
            temp_Algn_H = hedTxt.Split('/');
            templong = p1.Split('-');
            p = string.Empty;

            for (int i = 0; i < temp_Algn_H.Length; i++)
            {
                temp_Math = temp_Algn_H[i].Trim();
                // A heading shorter than its placeholder is trimmed and padded to the
                // placeholder's length plus the gap. For example, "No." over a 4-character
                // placeholder with a gap of 2 becomes 6 characters. A heading at least as long is
                // not reassigned and keeps the gap spaces it had in p.
                if (temp_Math.Length < templong[i].Length)
                {
                    for (int i2 = temp_Math.Length; i2 < templong[i].Length + _alarmInterColumnDistance; i2++) // To add spaces
                    {
                        temp_Math = temp_Math + " ";
                    }
                    temp_Algn_H[i] = temp_Math;
                }
            }
            p = string.Empty;

            temp_Math_Len = 0;
            // The padded pieces are concatenated without separators. Each heading then starts at
            // the same character position as its column in p_Long.
            for (; temp_Math_Len < temp_Algn_H.Length; temp_Math_Len++)
            {
                p += temp_Algn_H[temp_Math_Len];
            }

            // The aligned headings are kept per column in _tempHeading.
            _tempHeading = temp_Algn_H;

            if (Convert.ToInt16(_alarmShowHeadings) == 1)
            {
                for (int x = 0; x < _alarmSequenceID.Length; x++)
                {
                    temp = "";
                    alarmDaLenght = _alarmLenghtOfColumn[x];
                    if (_alarmSequenceID[x] == 0)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 1)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 2)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();

                    }
                    else if (_alarmSequenceID[x] == 3)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();

                    }
                    else if (_alarmSequenceID[x] == 4)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();

                    }
                    else if (_alarmSequenceID[x] == 9)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 5)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();

                    }

                    else if (_alarmSequenceID[x] == 6)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();

                    }

                    else if (_alarmSequenceID[x] == 7)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 8)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }

                    else if (_alarmSequenceID[x] == 10)
                    {

                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 11)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 12)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                    else if (_alarmSequenceID[x] == 13)
                    {
                        temp = temp_Algn_H[x].ToString();

                        string sOutput;
                        sOutput = new string(temp.ToCharArray());
                        sOutput.Normalize();
                    }
                }
            }
            #endregion

            // Fixed-grid products always draw in the 10x14 font. The change is written back to
            // ShapeFont, so it persists on the shape.
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && (this.ShapeFont != Convert.ToByte(PrizmFont.TENxFOURTEEN)))
                this.ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);

            // Each font sets the point size used for the row text and as the row pitch in pixels
            // in the row loops below.
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 6);
                // _alarmFontSize must be set by one of these branches. A font outside them keeps
                // whatever value the field already had.
                _alarmFontSize = 7;
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 8);
                _alarmFontSize = 10;
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 12);
                _alarmFontSize = 14;
            }
            else if (ShapeFont == Convert.ToInt32(PrizmFont.TWENTYxTWENTYFOUR))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 22);
                _alarmFontSize = 27;
            }

            else if (ShapeFont == Convert.ToInt32(4))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 16);
                _alarmFontSize = 18;
            }

            else if (ShapeFont == Convert.ToInt32(5))
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 19);
                _alarmFontSize = 22;
            }

            else if (ShapeFont == Convert.ToInt32(6))
            {
                /*Prizm8 Font*/
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeTL.X + p_Long.Length * 27);
                _alarmFontSize = 30;
            }
            //if Display resolution is 120DPI then font size will reduce to 75 percentage
            if (pG.DpiX > 96)
                _alarmFontSize -= ((_alarmFontSize * 25) / 100);
            System.Drawing.Font f1;
            // The font is scaled by the surface's PageScale.
            f1 = new Font(_alarmFont, _alarmFontSize * pG.PageScale);
            SizeF sfSize;
            sfSize = pG.MeasureString(p_Long, f1);

            // The text colour is chosen the same way as the fill: a packed ARGB value on QT
            // products, a palette lookup of _FGColor otherwise.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeTextColor = System.Drawing.Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                _shapeTextColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
            }
            Brush brush;
            brush = new SolidBrush(_shapeTextColor);

            // Every text row starts 2 px inside the left edge.
            int colDistance;
            colDistance = 2;

            int row;
            row = 0;


            // NoWrap keeps each template on one line inside its layout rectangle.
            StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);

            // When PicturByteFlag is set, the text rows are skipped for this one draw. The flag is
            // cleared right after, and the heading rule below is still drawn.
            if (true != PicturByteFlag)
            {
                // Rows are drawn while the next row's bottom stays 2 px above the scroll bar
                // height. For example, top 50, bottom 130, size 14 and no bar give a limit of 128.
                // Row i = 4 ends at 120, and i = 5 would end at 134, so rows 0 to 4 are drawn.
                for (int i = 0; tempTop + _alarmFontSize * (i + 1) <= tempBottom - _alarmScrollBarHight - 2; i++)
                {
                    if ((i == 0 && Convert.ToInt16(_alarmShowHeadings) == 1))
                    {
                        // Row 0 shows the aligned heading line when headings are on. The rectangle
                        // spans the full shape height, but the text still sits on one line at this
                        // row's top.
                        Rectangle rect = new Rectangle(tempLeft + colDistance, tempTop + Convert.ToInt32(_alarmFontSize * i), r.Width + colDistance - _alarmScrollBarWidth, _shapeHeight);
                        pG.DrawString(p, f1, brush, rect, drawFormat);
                        row = i;
                    }
                    else

                        if (i == 1 && (Convert.ToInt16(_alarmShowHeadings) == 1))
                    {
                            // Row 1 is reserved for the separator when headings are on. No text is
                            // drawn in it, so data rows start at row 2, each drawn 2 px higher
                            // than its slot.
                            Rectangle rect = new Rectangle(tempLeft + colDistance, tempTop + Convert.ToInt32(_alarmFontSize * i) - 2, r.Width + colDistance - _alarmScrollBarWidth, _shapeHeight);
                        pG.DrawString("", f1, brush, rect, drawFormat);

                        row = i;
                        
                        int borderY;
                        // The rule sits half a row below the slot top, plus 2 px. For example, top
                        // 50 and size 14 put it at 50 + 14 + 7 + 2 = 73.
                        borderY = Convert.ToInt32(tempTop + _alarmFontSize * i) + Convert.ToInt32(_alarmFontSize / 2) + 2;
                        // With a thick border the rule is shortened by 5 px, since r.Width
                        // includes the 4 px outer outline.
                        if (ev3ScreenObject._Border == 2)
                            pG.DrawLine(Pens.Black, tempLeft, borderY, tempLeft + r.Width - _alarmScrollBarWidth - 5, borderY);
                        else
                            pG.DrawLine(Pens.Black, tempLeft, borderY, tempLeft + r.Width - _alarmScrollBarWidth, borderY);
                    }
                    else
                    {
                            // Every remaining row repeats the same placeholder template, clipped 5
                            // px short of the scroll bar on the right.
                            Rectangle rect = new Rectangle(tempLeft + colDistance, tempTop + Convert.ToInt32(_alarmFontSize * i) - 2, r.Width + colDistance - _alarmScrollBarWidth - 5, _shapeHeight);

                        pG.DrawString(p_Long, f1, brush, rect, drawFormat);
                            row = i;
                    }
                }
            }

            // The flag is cleared before the second pass, so only one draw skips the text.
            PicturByteFlag = false;
            // for drawing line under heading
            for (int i = 0; tempTop + _alarmFontSize * (i + 1) <= tempBottom - _alarmScrollBarHight - 2; i++)
            {
                // This pass redraws only the heading rule, with the same geometry as in the text
                // loop. The rule therefore appears even when the text rows were skipped.
                if (i == 1 && Convert.ToInt16(_alarmShowHeadings) == 1)
                {
                    Rectangle rect = new Rectangle(tempLeft + colDistance, tempTop + Convert.ToInt32(_alarmFontSize * i) - 2, r.Width + colDistance - _alarmScrollBarWidth, _shapeHeight);

                    pG.DrawString("", f1, brush, rect, drawFormat);

                    row = i;
                    int borderY;
                    borderY = Convert.ToInt32(tempTop + _alarmFontSize * i) + Convert.ToInt32(_alarmFontSize / 2) + 2;
                    if (ev3ScreenObject._Border == 2)
                        pG.DrawLine(Pens.Black, tempLeft, borderY, tempLeft + r.Width - _alarmScrollBarWidth - 5, borderY);
                    else
                        pG.DrawLine(Pens.Black, tempLeft, borderY, tempLeft + r.Width - _alarmScrollBarWidth, borderY);
                }
            }
            // The mouse-up flag triggers one call to getPixelData with the finished drawing, on
            // non-QT products only.
            if (_almMouseUpFlag == true)
            {
                _almMouseUpFlag = false;
                if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    getPixelData(pG);
            }

            // The flag is cleared on every path, so a set flag never reaches the next draw, on QT
            // products too.
            _almMouseUpFlag = false;

            // The stored corners, not the ordered copies, go into the shape record, including any
            // bottom reduced by the type-2 layout. Convert.ToInt16 throws for a coordinate outside
            // the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);

            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }
    }
}
