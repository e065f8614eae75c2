/*
 * Computes the size of an XY plot screen object's record, writes that record to a file, and draws
 * the object's reference-line label box. SetTotalSize adds up, section by section and in the order
 * Write emits them, the bytes of the record's variable part, and stores the totals in the shape's
 * size fields. Write then streams the same sections, using WriteObjectLabel and
 * WriteReferenceLineLabel for the two label blocks. Both methods branch on the same kinds of flag
 * bytes, and both clear _ReferenceLineCheck for Style 1, so the reference-line section drops out
 * of the count and out of the file together. Colour bytes go through ReverseByte when the product
 * sets IsColorReverse, and the file positions of picture addresses are added to
 * CommonConstants.BitMapObjectAddress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Management;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Fills the rectangle from tx1,ty1 to tx2,ty2 with the shape fill colour. When the shape
        /// has a nonzero width and height, it also draws the first language's text of the first
        /// reference line in a box of the shape's size.
        /// </summary>
        private void DrawReferenceLine(Graphics pG)
        {
            StringFormat myStringFormat = new StringFormat();
            string textChar;
            textChar = CommonConstants.UShortArrayToString(_Reference_Line_label_TextChar[0][0]);
            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            Font tempFnt;
            bool IsMappedFonttempFnt = false;
            Font unscaledFont = _Reference_Line_Label_MappedFont;
            // A size under 100 is scaled by the page scale for this draw only. The scaled font is
            // stored in the field while drawing, and the unscaled one is put back at the end.
            if (_Reference_Line_Label_MappedFont.Size < 100f)
            {
                tempFnt = new Font(_Reference_Line_Label_MappedFont.FontFamily, _Reference_Line_Label_MappedFont.Size * pG.PageScale, _Reference_Line_Label_MappedFont.Style);
                IsMappedFonttempFnt = true;
                _Reference_Line_Label_MappedFont = tempFnt;
            }
            SizeF sizeInbytes = pG.MeasureString(_Reference_Line_label_Text, _Reference_Line_Label_MappedFont);
            int i = -1;
            int nNoOfLine = 1;
            // This counts lines by '\r', searching from index 0. For example, "A\rB\rC" gives 3,
            // and text without '\r' (empty text included) gives 1.
            while (true)
            {
                i = textChar.IndexOf('\r', i + 1);
                if (i == -1 || i > textChar.Length)
                {
                    break;
                }
                nNoOfLine++;
            }
            // The fill rectangle's width and height are the differences between the tx and ty
            // corner coordinates.
            Rectangle mRect = new Rectangle(tx1, ty1, tx2 - tx1, ty2 - ty1);
            Rectangle mRectTemp = mRect;
            pG.FillRectangle(new SolidBrush(_shapeFillColor), mRectTemp);
            if (_shapeWidth != 0 && _shapeHeight != 0)
            {
                // Text is drawn one bit per pixel with grid fitting, so it is not antialiased.
                pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                string sTemptextNew = textChar;
                SizeF tempSizeInbytes = pG.MeasureString(sTemptextNew, _Reference_Line_Label_MappedFont);

                short txwdth = (short)(tempSizeInbytes.Width - _Reference_Line_Label_MappedFont.Size / 2 + _Reference_Line_Label_MappedFont.Size / 2 + _Reference_Line_Label_MappedFont.Size - 1);

                // Only the size is replaced; the box keeps its tx1,ty1 origin. The text is
                // therefore centred in a _shapeWidth by _shapeHeight area measured from that
                // corner, not in the filled rectangle.
                mRectTemp.Width = Convert.ToInt32(_shapeWidth);
                mRectTemp.Height = _shapeHeight;

                // Both alignments are Center, so text with '\r' breaks is centred vertically as a
                // block and each line is centred horizontally.
                pG.DrawString(textChar,
                               _Reference_Line_Label_MappedFont,
                               new SolidBrush(_shapeTextColor),
                               mRectTemp,
                               myStringFormat);
            }
            if (IsMappedFonttempFnt)
            {
                _Reference_Line_Label_MappedFont = unscaledFont;
            }
        }

        /// <summary>
        /// Stores the marshalled shape size plus the byte count of everything Write emits after the
        /// indirect address tag. Each block below mirrors a block of Write, so adding or removing a
        /// field in one needs the same change in the other, or the stored size will stop matching
        /// the bytes written. It also fills missing label texts with defaults, and Write later
        /// reads those texts.
        /// </summary>
        public override void SetTotalSize()
        {
            _trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            int sum = 0;

            getDrawData();

            // Header bytes: the type byte and a pad byte, then 4 for the tag count, the X and Y
            // data types and the adjust byte.
            sum = 0;
            sum++;
            sum++;
            sum += 4;
            int temp = 0;
            // Each tag costs 26 bytes: a colour byte, an adjust byte and four 6-byte addresses.
            // For example, 3 tags add 78.
            for (temp = 0; temp < _trendNoofTags; temp++)
            {
                sum += 26;
            }
            int temp_i;

            // The Style 1 block matches Write. It has a 2-byte point count, 6 single bytes of line
            // and point settings, and 12 for the two array-index addresses. Then come 26 per
            // point, 4 bytes of retain, memory-full, point-style and object-count data, and 26 for
            // the start and stop coil addresses with their adjust bytes.
            if (Style == 1)
            {
                sum += 2;
                // _XYPlotStyle2NumberofBytes is a shared CommonConstants counter that each call
                // adds to without resetting. One call adds 4+2+1+1+1+24+24+12 = 69 bytes plus 26
                // per point, so with 10 points it grows by 329.
                CommonConstants._XYPlotStyle2NumberofBytes += 4;//extra 4 bytes for (16 point) recipe style
                CommonConstants._XYPlotStyle2NumberofBytes += 2;
                CommonConstants._XYPlotStyle2NumberofBytes += 1;
                CommonConstants._XYPlotStyle2NumberofBytes += 1;
                CommonConstants._XYPlotStyle2NumberofBytes += 1;

                CommonConstants._XYPlotStyle2NumberofBytes += 24;
                CommonConstants._XYPlotStyle2NumberofBytes += 24;
                CommonConstants._XYPlotStyle2NumberofBytes += 12;
                for (temp_i = 0; temp_i < _NoOfPointNewStyle; temp_i++)
                {
                    CommonConstants._XYPlotStyle2NumberofBytes += 26;
                }
                sum += 1;
                sum += 5;
                sum += 12;
                for (temp = 0; temp < _NoOfPointNewStyle; temp++)
                {
                    sum += 26;
                }
                sum += 4;
                sum += 26;
                // Style 1 turns the reference-line section off here, and Write clears it the same
                // way. Only the flag byte counted next is then written.
                _ReferenceLineCheck = 0;
            }

            // Counts the _ReferenceLineCheck flag byte, which is written whatever its value.
            sum += 1;

            int i;
            if (_ReferenceLineCheck == 1)
            {
                // Counts the reference-line count byte and the zero byte after it.
                sum += 2;
                for (temp = 0; temp < NoofRefLine; temp++)
                {
                    // Counts the label-check byte written for each reference line.
                    sum += 1;

                    if (Reference_Line_Label_Check == 1)
                    {
                        // When the label is on, adds two zero bytes and the 2-byte language count.
                        sum += 1;
                        sum += 1;
                        sum += 2;
                        _trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

                        // Fills every missing reference-line label text in the 9 language slots
                        // with "RLabel" (6 code units). The length table counted further down and
                        // the texts that Write measures then have values in each slot.
                        for (i = 0; i < 9; i++)
                        {
                            for (int j = 0; j < NoofRefLine; j++)
                            {
                                if (Reference_Line_Label_TextChar[i][j] == null)
                                {
                                    Reference_Line_Label_Text_Length[i, j] = Convert.ToByte("RLabel".Length);
                                    Reference_Line_Label_TextChar[i][j] = new ushort[Reference_Line_Label_Text_Length[i, j]];
                                    CommonConstants.StringToUShortArray("RLabel", Reference_Line_Label_TextChar[i][j]);
                                }
                            }
                        }
                        // Write emits 9 bytes per language here: a 4-byte picture address, a
                        // 2-byte text height, a 2-byte text width and an alignment byte.
                        for (int lang = 0; lang < _trendNoofLang; lang++)
                        {
                            sum += 9;//language ID + 8 bytes for the text offset
                        }
                    }
                    // Counts the line colour byte, the line type byte and the point-count byte.
                    sum += 3;

                    // Each point costs 2 bytes for its flag and pad, plus 12 when the flag is 1
                    // and 4 otherwise. For example, one point with an X flag of 1 and a Y flag of
                    // 0 adds 2+12+2+4 = 20.
                    for (temp_i = 0; temp_i < NoofPointinRefLinetemp[temp]; temp_i++)
                    {
                        sum += 2;
                        if (ReferenceLineMaximumX_temp_pointer[temp][temp_i] == 1)
                        {
                            sum += 12;
                        }
                        else
                        {
                            sum += 4;
                        }
                        sum += 2;
                        if (ReferenceLineMaximumY_temp_pointer[temp][temp_i] == 1)
                        {
                            sum += 12;
                        }
                        else
                        {
                            sum += 4;
                        }
                    }
                    // Counts the on/off byte and the show-for-all flag. When that flag is 1, the
                    // 13 extra bytes are two 6-byte addresses and a zero byte.
                    sum += 1;
                    sum += 1;
                    if (Reference_Line_Control_Feature_showforALL[temp] == 1)
                    {
                        sum += 13;
                    }
                }
            }

            // Counts the 2-byte language count that comes before the per-language picture
            // addresses.
            sum += 2;
            _trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            // Fills unset plot, X-axis and Y-axis label texts in all 9 language slots with
            // "Label", "X-Label" and "Y-Label", setting each slot's length to match.
            for (temp = 0; temp < 9; temp++)//languages
            {
                if (_xyPlotLabelTextChar[temp] == null)
                {
                    _xyPlotLabelTextLength[temp] = (byte)("Label".Length);
                    _xyPlotLabelTextChar[temp] = new ushort[_xyPlotLabelTextLength[temp]];
                    CommonConstants.StringToUShortArray("Label", _xyPlotLabelTextChar[temp]);
                }

                //For storing X-axis name multilanguage
                if (_xyPlotLabelTextCharX_axis[temp] == null)
                {
                    _xyPlotLabelTextLengthX_axis[temp] = (byte)("X-Label".Length);
                    _xyPlotLabelTextCharX_axis[temp] = new ushort[_xyPlotLabelTextLengthX_axis[temp]];
                    CommonConstants.StringToUShortArray("X-Label", _xyPlotLabelTextCharX_axis[temp]);
                }

                //For storing Y-axis name multilanguage
                if (_xyPlotLabelTextCharY_axis[temp] == null)
                {
                    _xyPlotLabelTextLengthY_axis[temp] = (byte)("Y-Label".Length);
                    _xyPlotLabelTextCharY_axis[temp] = new ushort[_xyPlotLabelTextLengthY_axis[temp]];
                    CommonConstants.StringToUShortArray("Y-Label", _xyPlotLabelTextCharY_axis[temp]);
                }
            }

            //space for label offset for different language and picture offsets
            for (temp = 0; temp < _trendNoofLang; temp++)
            {
                sum += 4;
            }

            // Fixed-size fields follow. The 10 bytes are the two major and two minor division
            // counts plus six zero bytes. The 2 bytes are the grid count, and the 4 bytes are the
            // error-message font size, offset, text colour and background byte.
            sum += 10;
            sum += 2;
            sum += 4;
            sum += 9;
            sum += 1;
            sum += 2;
            sum += 1;
            sum += 1;
            sum += 1;

            // With the grid on, each axis costs 1+2 bytes plus 8 per major division. For example,
            // 5 Y and 4 X divisions add 3+40+3+32 = 78.
            if (_trendGrid == 1)
            {
                sum += 1;
                sum += 2;
                for (temp = 0; temp < _xyPlotstProperties._trendMajorDivY; temp++)
                {
                    sum += 8;
                }
                sum += 1;
                sum += 2;
                for (temp = 0; temp < _xyPlotstProperties._trendMajorDivX; temp++)
                {
                    sum += 8;
                }
            }

            // Each of the four limits costs a flag byte and an adjust byte, plus 12 when its flag
            // is 1 and 4 otherwise.
            sum += 2;
            if (_xyPlotX_axisTagLowLimit == 1)
            {
                sum += 12;
            }
            else
            {
                sum += 4;
            }

            sum += 2;
            if (_xyPlotX_axisTagHighLimit == 1)
            {
                sum += 12;
            }
            else
            {
                sum += 4;
            }

            sum += 2;
            if (_xyPlotY_axisTagLowLimit == 1)
            {
                sum += 12;
            }
            else
            {
                sum += 4;
            }

            sum += 2;
            if (_xyPlotY_axisTagHighLimit == 1)
            {
                sum += 12;
            }
            else
            {
                sum += 4;
            }

            // The label flag, division count and zero byte are always counted. When major X labels
            // are on, they add 2+1+4, then 4 per division and 4 more, so 5 divisions give 7+20+4 =
            // 31.
            sum += 2;
            sum += 1;

            if (_trendLabelMajorX == 1)
            {
                sum += 2;
                sum += 1;
                sum += 4;
                for (temp = 0; temp < _xyPlotstProperties._trendMajorDivX; temp++)
                {
                    sum += 4;
                }
                sum += 4;
            }

            sum += 2;
            sum += 1;

            if (_trendLabelMajorY == 1)
            {
                sum += 2;
                sum += 1;
                sum += 4;
                for (temp = 0; temp < _xyPlotstProperties._trendMajorDivY; temp++)
                {
                    sum += 4;
                }
                sum += 4;
            }

            // Counts the object label flag and simulation byte. When the label is on, it adds 2
            // colour bytes, the marshalled font-info struct and 2 bytes per face-name character.
            // For each language it adds three length-prefixed texts at 2 bytes per code unit, so a
            // 5-unit label with 7-unit axis names costs 2+10+2+14+2+14 = 44.
            sum += 2;
            if (_xyPlotObjlabelCheck == 1)
            {
                sum += 2;
                sum += Convert.ToInt16(Marshal.SizeOf(_xyPlotLblFontInfo));

                for (temp = 0; temp < _xyPlotLblFontInfo._fLenOfFaceName; temp++)
                    sum += 2;

                for (temp = 0; temp < _trendNoofLang; temp++)
                {
                    sum += 2;
                    for (i = 0; i < LabelTextLength[temp]; i++)
                    {
                        sum += 2;
                    }

                    sum += 2;
                    for (i = 0; i < LabelTextLengthX_axis[temp]; i++)
                    {
                        sum += 2;
                    }

                    sum += 2;
                    for (i = 0; i < LabelTextLengthY_axis[temp]; i++)
                    {
                        sum += 2;
                    }
                }
            }

            sum += 2;//Reference_Line_Label_Check

            if (Reference_Line_Label_Check == 1)
            {
                for (int f0 = 0; f0 < NoofRefLine; f0++)
                {
                    sum += 1;//_RefLineColorIndexxxx[f0]
                }
                sum += 1;//_trendLblBgColorIndex

                sum += Convert.ToInt16(Marshal.SizeOf(Reference_Line_Label_FontInfo));

                // The font info is refreshed from the mapped font before its face-name length is
                // read. WriteReferenceLineLabel does the same conversion, so the count here
                // matches the characters written there.
                CommonConstants.ConvertFontToLogFont(_Reference_Line_Label_MappedFont, _Reference_Line_Label_LogFont, ref Reference_Line_Label_FontInfo);
                for (int f0 = 0; f0 < Reference_Line_Label_FontInfo._fLenOfFaceName; f0++)
                {
                    sum += 2;//Reference_Line_Label_CharOfFaceName[f] size
                }
                // Each language and line costs a 2-byte length plus 2 per code unit. For example,
                // 2 languages by 3 lines of "RLabel" give 6 × (2+12) = 84.
                for (int f0 = 0; f0 < _trendNoofLang; f0++)
                {
                    for (int f1 = 0; f1 < NoofRefLine; f1++)
                    {
                        sum += 2;//Reference_Line_Label_TextLenth[f] size
                        for (i = 0; i < Reference_Line_Label_Text_Length[f0, f1]; i++)
                        {
                            sum += 2;//Reference_Line_Label_TextChar[lIndex][f][i] size
                        }
                    }
                }
            }




            // Both totals add the marshalled shape struct, the indirect address tag and the
            // animation bytes to sum. _ScreenObjectSize comes out 4 bytes smaller than
            // _shapeObjectSize.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + sum + GetShapeAnimationBytes();
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + sum + GetShapeAnimationBytes();
        }

        /// <summary>
        /// Writes the record in a fixed order: animation, indirect address tag, header and per-tag
        /// addresses, the Style 1 block, reference lines, picture addresses, grid, limits, axis
        /// labels, object label and reference-line label. Each optional block follows its flag
        /// byte, which is written in every case, and the block itself is written only when that
        /// flag is 1. Multi-byte values are split with BREAKWORD and BREAKINT.
        /// </summary>
        public override void Write(FileStream pfilestream)
        {
            // FirmwareXYInfo collects data types, counts and addresses as they are written. Only
            // the Style 1 branch passes it to XYPlotInfoClass.AddInformation.
            CommonConstants.XYPlotInfoForFirmwareStructure FirmwareXYInfo;
            FirmwareXYInfo = new CommonConstants.XYPlotInfoForFirmwareStructure();
            FirmwareXYInfo._DirectTagAddrArray_X = new List<byte[]>(); FirmwareXYInfo._DirectTagAddrArray_Y = new List<byte[]>();
            FirmwareXYInfo._IndirectTagAddrArray_X = new List<byte[]>(); FirmwareXYInfo._IndirectTagAddrArray_Y = new List<byte[]>();


            byte[] temparray = new byte[2];
            // temp stays 0 for the whole method, so every WriteByte(temp) writes a zero byte.
            byte temp = 0;

            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // Style 1 writes type 1 whatever xyPlotType holds.
            if (Style == 1)
            {
                pfilestream.WriteByte(Convert.ToByte(1));
            }
            else
            {
                pfilestream.WriteByte(xyPlotType);
            }

            pfilestream.WriteByte(temp);

            pfilestream.WriteByte(_trendNoofTags);
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendDataType));
            FirmwareXYInfo.XAxisDataType = Convert.ToByte(_xyPlotstProperties._trendDataType);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendDataTypeY));
            FirmwareXYInfo.YAxisDataType = Convert.ToByte(_xyPlotstProperties._trendDataTypeY);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
            int temp_i = 0;
            for (temp_i = 0; temp_i < _trendNoofTags; temp_i++)
            {
                // Each tag writes its colour index, bit-reversed when IsColorReverse is set, then
                // the adjust byte and four 6-byte addresses. That is 26 bytes, as SetTotalSize
                // counts.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendTagColorIndex[temp_i])));
                else
                    pfilestream.WriteByte(Convert.ToByte(_trendTagColorIndex[temp_i]));

                pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
                pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddr, 0, 6);
                // These FirmwareXYInfo fields are overwritten on each pass, so after the loop they
                // hold the last tag's addresses.
                FirmwareXYInfo._xDirectTagAddr = _xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddr;

                pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddr, 0, 6);
                FirmwareXYInfo._xIndirectTagAddr = _xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddr;

                pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrY, 0, 6);
                FirmwareXYInfo._yDirectTagAddr = _xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrY;

                pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrY, 0, 6);
                FirmwareXYInfo._yIndirectTagAddr = _xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrY;


            }

            if (Style == 1)
            {
                // Clearing the flag here matches SetTotalSize, so the check below writes a 0 and
                // skips the reference-line body.
                _ReferenceLineCheck = 0;

                temparray = new byte[2];
                CommonConstants.BREAKWORD(temparray, Convert.ToInt16(_NoOfPointNewStyle));
                pfilestream.Write(temparray, 0, 2);
                FirmwareXYInfo.NoOfPoint = _NoOfPointNewStyle;
                pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
                pfilestream.WriteByte(Convert.ToByte(LineWidth));
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(LineColorIndex[0])));
                else
                    pfilestream.WriteByte(Convert.ToByte(LineColorIndex[0]));

                byte intLastPointSize = 0;
                // Maps the point radius to a size code: 7 becomes 3, 10 becomes 5 and 15 becomes
                // 7. Any other radius writes 0.
                if (NewPointRadious == 7)
                {
                    intLastPointSize = 3;//3 means 7 postel which is calling as 3 in firmware also 3 means LastPointSmall
                }
                else if (NewPointRadious == 10)
                {
                    intLastPointSize = 5;//10 postel which is calling as 5 in firmware also 5 means LastPointMedium
                }
                else if (NewPointRadious == 15)
                {
                    intLastPointSize = 7;//15 postel which is calling as 7 in firmware also 7 means LastPointLarge
                }
                pfilestream.WriteByte(Convert.ToByte(intLastPointSize));

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendTagColorIndex[0])));
                else
                    pfilestream.WriteByte(Convert.ToByte(_trendTagColorIndex[0]));

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(LastPointColorIndex[0])));
                else
                    pfilestream.WriteByte(Convert.ToByte(LastPointColorIndex[0]));

                String s = String.Empty;
                int nindex = 0;
                for (nindex = 0; nindex < 6; nindex++)
                {
                    s += Convert.ToString((_xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex[nindex]) + " , ");
                }
                // The array-index addresses come from the first tag entry only.
                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex, 0, 6);
                FirmwareXYInfo._DirectTagAddrArrayIndex = _xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex;

                s = String.Empty;
                nindex = 0;
                for (nindex = 0; nindex < 6; nindex++)
                {
                    s += Convert.ToString(_xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex[nindex] + " , ");
                }
                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex, 0, 6);
                FirmwareXYInfo._IndirectTagAddrArrayIndex = _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex;

                // Each plot point writes a colour byte, an adjust byte and four 6-byte addresses,
                // 26 bytes in all. Entry temp_i of _xyPlotstTagAddr supplies point temp_i, and its
                // addresses are appended to the FirmwareXYInfo lists in point order.
                for (temp_i = 0; temp_i < NoofPlotPoint_NEwStyle; temp_i++)
                {
                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                        pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendTagColorIndex[0])));
                    else
                        pfilestream.WriteByte(Convert.ToByte(_trendTagColorIndex[0]));

                    pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
                    s = String.Empty;
                    nindex = 0;
                    for (nindex = 0; nindex < 6; nindex++)
                    {
                        s += Convert.ToString(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_X[nindex] + " , ");
                    }
                    pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_X, 0, 6);
                    FirmwareXYInfo._DirectTagAddrArray_X.Add(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_X);

                    s = String.Empty;
                    nindex = 0;
                    for (nindex = 0; nindex < 6; nindex++)
                    {
                        s += Convert.ToString(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_X[nindex] + " , ");
                    }
                    pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_X, 0, 6);
                    FirmwareXYInfo._IndirectTagAddrArray_X.Add(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_X);

                    s = String.Empty;
                    nindex = 0;
                    for (nindex = 0; nindex < 6; nindex++)
                    {
                        s += Convert.ToString(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_Y[nindex] + " , ");
                    }
                    pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_Y, 0, 6);
                    FirmwareXYInfo._DirectTagAddrArray_Y.Add(_xyPlotstTagAddr[temp_i]._xyPlotDirectTagAddrArray_Y);

                    s = String.Empty;
                    nindex = 0;
                    for (nindex = 0; nindex < 6; nindex++)
                    {
                        s += Convert.ToString(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_Y[nindex] + " , ");
                    }
                    pfilestream.Write(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_Y, 0, 6);
                    FirmwareXYInfo._IndirectTagAddrArray_Y.Add(_xyPlotstTagAddr[temp_i]._xyPlotIndirectTagAddrArray_Y);


                }

                pfilestream.WriteByte(_xyRetainDataNewStyle);
                pfilestream.WriteByte(_xyActionAftMemoryFullNewStyle);
                FirmwareXYInfo.ActionAftMemFull = _xyActionAftMemoryFullNewStyle;

                pfilestream.WriteByte(_xyPOINTStyle);

                // The object count is followed by the start and stop coil addresses from the first
                // entry, each direct/indirect pair ending in an adjust byte.
                pfilestream.WriteByte(Convert.ToByte(_XYPlotObjectCount));
                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotDirectTagAddrStartCoil, 0, 6);
                FirmwareXYInfo._DirectTagAddrStartCoil = _xyPlotstTagAddr[0]._xyPlotDirectTagAddrStartCoil;
                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStartCoil, 0, 6);
                FirmwareXYInfo._IndirectTagAddrStartCoil = _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStartCoil;
                pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));

                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotDirectTagAddrStopCoil, 0, 6);
                FirmwareXYInfo._DirectTagAddrStopCoil = _xyPlotstTagAddr[0]._xyPlotDirectTagAddrStopCoil;
                pfilestream.Write(_xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStopCoil, 0, 6);
                FirmwareXYInfo._IndirectTagAddrStopCoil = _xyPlotstTagAddr[0]._xyPlotIndirectTagAddrStopCoil;
                pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));

                // The collected info is registered first, and XYInfo is cleared after that.
                XYPlotInfoClass.AddInformation(FirmwareXYInfo);
                XYInfo.Clear();
            }

            pfilestream.WriteByte(_ReferenceLineCheck);

            if (_ReferenceLineCheck == 1)
            {
                // Writes the line count and then a zero byte.
                pfilestream.WriteByte(NoofRefLine);
                pfilestream.WriteByte(0);

                for (temp_i = 0; temp_i < NoofRefLine; temp_i++)
                {
                    //Label
                    pfilestream.WriteByte(Reference_Line_Label_Check);

                    if (Reference_Line_Label_Check == 1)
                    {
                        pfilestream.WriteByte(temp);
                        pfilestream.WriteByte(temp);
                        temparray = new byte[2];

                        //Label Language
                        CommonConstants.BREAKWORD(temparray, _trendNoofLang);
                        pfilestream.Write(temparray, 0, 2);

                        for (int j = 0; j < _trendNoofLang; j++)
                        {
                            // The stream position is recorded just before the 4-byte picture
                            // address, so BitMapObjectAddress holds where that address sits in the
                            // file.
                            CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);

                            byte[] temparraysss = new byte[4];
                            CommonConstants.BREAKINT(temparraysss, Convert.ToInt32(_RefPictAdd));
                            pfilestream.Write(temparraysss, 0, 4);

                            byte[] temparrayOFFSET1 = new byte[2];
                            byte[] temparrayOFFSET2 = new byte[2];

                            // The height is the font's line height minus 3. A font whose Height is
                            // 16 writes 13.
                            short TEXTHEIGHT = (short)(Reference_Line_Label_MappedFont.Height - 3);
                            CommonConstants.BREAKWORD(temparrayOFFSET1, TEXTHEIGHT);
                            pfilestream.Write(temparrayOFFSET1, 0, 2);

                            // A 1×1 bitmap provides a Graphics object only for measuring the text;
                            // nothing is drawn on it.
                            Bitmap TempSizeCheckingBitmap = new Bitmap(1, 1);
                            Graphics tempG = Graphics.FromImage(TempSizeCheckingBitmap);
                            string textChar;
                            // Measures the text for language j of reference line temp_i.
                            textChar = CommonConstants.UShortArrayToString(Reference_Line_Label_TextChar[j][temp_i]);
                            SizeF tempSize = tempG.MeasureString(textChar, Reference_Line_Label_MappedFont);
                            // The value works out to the measured width plus 3, truncated to
                            // short. A measured width of 40.6 writes 43.
                            short TEXTWIDTH = (short)(tempSize.Width - Reference_Line_Label_MappedFont.Size / 2 + Reference_Line_Label_MappedFont.Size / 2 + 3);
                            CommonConstants.BREAKWORD(temparrayOFFSET2, TEXTWIDTH);
                            pfilestream.Write(temparrayOFFSET2, 0, 2);

                            pfilestream.WriteByte(temp);// _horAlign
                        }
                    }

                    if (CommonConstants.ProductDataInfo.IsColorReverse)
                    {
                        pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_RefLineColorIndexxxx[temp_i])));
                    }
                    else
                    {
                        pfilestream.WriteByte(Convert.ToByte(_RefLineColorIndexxxx[temp_i]));
                    }

                    // Writes the line type and point count, then for each point the X flag, a pad,
                    // the X tag, the Y flag, a pad and the Y tag. SetTotalSize counts each tag as
                    // 12 bytes when its flag is 1 and 4 otherwise.
                    pfilestream.WriteByte(_xyPlotRefLineType[temp_i]);
                    pfilestream.WriteByte(NoofPointinRefLinetemp[temp_i]);

                    for (int j = 0; j < NoofPointinRefLinetemp[temp_i]; j++)
                    {
                        pfilestream.WriteByte(ReferenceLineMaximumX_temp_pointer[temp_i][j]);
                        pfilestream.WriteByte(0);
                        WriteReflinePointTag_X(pfilestream, temp_i, j);

                        pfilestream.WriteByte(ReferenceLineMaximumY_temp_pointer[temp_i][j]);
                        pfilestream.WriteByte(0);
                        WriteReflinePointTag_Y(pfilestream, temp_i, j);

                    }

                    pfilestream.WriteByte(temp);//_refLineOnOff
                    pfilestream.WriteByte(Reference_Line_Control_Feature_showforALL[temp_i]);

                    // When show-for-all is 1, the control-feature addresses come from
                    // _xyPlotstTagAddr at the reference line's index.
                    if (Reference_Line_Control_Feature_showforALL[temp_i] == 1)
                    {
                        pfilestream.Write(_xyPlotstTagAddr[temp_i]._ControlFeatureRefLineDirectTagAddr[0], 0, 6);
                        pfilestream.Write(_xyPlotstTagAddr[temp_i]._ControlFeatureRefLineIndirectTagAddrYY[0], 0, 6);
                        pfilestream.WriteByte(temp);
                    }
                }

            }

            // Writes the language count, then one picture address per language, recording each
            // address's position as above.
            byte[] temparray2 = new byte[2];
            CommonConstants.BREAKWORD(temparray2, _trendNoofLang);
            pfilestream.Write(temparray2, 0, 2);

            for (temp_i = 0; temp_i < _trendNoofLang; temp_i++)
            {
                CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
                byte[] temparraysss = new byte[4];
                CommonConstants.BREAKINT(temparraysss, Convert.ToInt32(_xyPlotPictAdd));
                pfilestream.Write(temparraysss, 0, 4);
            }

            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivY));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivX));
            pfilestream.WriteByte(temp);//_trendMinorDivY
            pfilestream.WriteByte(temp);//_trendMinorDivX

            // Writes six zero bytes.
            byte[] temparrayY = new byte[6];
            pfilestream.Write(temparrayY, 0, 6);

            // The grid count is computed just before it is written, so it reflects the current
            // division settings.
            _xyPlotstProperties._trendNoofGrids = CalculateBytesforTrendGrid();
            byte[] temparray1Y = new byte[2];
            CommonConstants.BREAKWORD(temparray1Y, (_xyPlotstProperties._trendNoofGrids));
            pfilestream.Write(temparray1Y, 0, 2);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendFontSizeforErrorMessage));//_trendFontSizeforErrorMessage
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendErrMsgOffsetheight));//_trendErrMsgOffsetheight

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_xyPlotstProperties._trendErrTxtColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendErrTxtColorIndex));

            pfilestream.WriteByte(temp);//_trendErrTxtBgColorIndex

            WriteBoundingRect(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));

            // _style is fixed at 0, so the radius branch always runs.
            Byte _style = 0;
            pfilestream.WriteByte(Convert.ToByte(_style));

            if (_style == 0)
            {
                // The radius is the shape height divided by 20 and then halved, using integer
                // division, so a height of 200 gives 5. A result above 255 makes Convert.ToByte
                // throw an OverflowException.
                _radious = Convert.ToByte((_shapeHeight / 20) / 2);
                pfilestream.WriteByte(Convert.ToByte(_radious));
                pfilestream.WriteByte(temp);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendGrid));
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_xyPlotstProperties._trendGridColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendGridColorIndex));
            pfilestream.WriteByte(temp);//_trendGridBgClrIdx

            // The grids are written only when the grid flag written just above is 1.
            if (_trendGrid == 1)
            {
                WriteMajorYGrid(pfilestream);
                WriteMajorXGrid(pfilestream);
            }

            // Each limit writes a flag byte, an adjust byte, and then its limit writer's output.
            pfilestream.WriteByte(Convert.ToByte(_xyPlotX_axisTagLowLimit));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
            WriteLowLimitTag_X(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotX_axisTagHighLimit));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
            WriteHighLimitTag_X(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotY_axisTagLowLimit));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
            WriteLowLimitTag_Y(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_xyPlotY_axisTagHighLimit));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotAdjustByte));
            WriteHighLimitTag_Y(pfilestream);

            // Writes the flag, the division count and a zero byte. The per-division labels follow
            // only when the flag is 1.
            pfilestream.WriteByte(Convert.ToByte(_trendLabelMajorX));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivX));
            pfilestream.WriteByte(temp);
            if (_trendLabelMajorX == 1)
            {
                WriteMajorXLabel(pfilestream);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendLabelMajorY));
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivY));
            pfilestream.WriteByte(temp);
            if (_trendLabelMajorY == 1)
            {
                WriteMajorYLabel(pfilestream);
            }

            // Writes the object label flag, then the simulation byte.
            pfilestream.WriteByte(Convert.ToByte(_xyPlotObjlabelCheck));
            pfilestream.WriteByte(Convert.ToByte(_trendSimulationByte));
            if (_xyPlotObjlabelCheck == 1)
            {
                WriteObjectLabel(pfilestream);
            }

            // Writes the reference-line label flag and the simulation byte. The label body follows
            // only when the flag is 1.
            pfilestream.WriteByte(Convert.ToByte(_Reference_Line_label_Check));
            pfilestream.WriteByte(Convert.ToByte(_trendSimulationByte));
            if (_Reference_Line_label_Check == 1)
            {
                if (_Reference_Line_label_Check == 1)
                { WriteReferenceLineLabel(pfilestream); }
            }
        }

        /// <summary>
        /// Writes the label colour and background colour, the font-info struct and the face name as
        /// 2-byte words, then passes the texts to WriteLabelTextInfo.
        /// </summary>
        protected void WriteObjectLabel(FileStream pfilestream)
        {
            byte[] temparray = new byte[2];
            // The reversal works on copies, so the fields keep their values for the next write.
            byte lblColorIndex = _trendLblColorIndex;
            byte lblBgColorIndex = _trendLblBgColorIndex;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                lblColorIndex = CommonConstants.ReverseByte(lblColorIndex);
                lblBgColorIndex = CommonConstants.ReverseByte(lblBgColorIndex);
            }
            // With a two-entry colour table, index 1 is written as 100. The test sees each value
            // after any bit reversal.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (lblColorIndex == 1)
                    lblColorIndex = 100;
                if (lblBgColorIndex == 1)
                    lblBgColorIndex = 100;
            }
            pfilestream.WriteByte(Convert.ToByte(lblColorIndex));
            pfilestream.WriteByte(Convert.ToByte(lblBgColorIndex));

            // The number of face-name words written after the struct is _fLenOfFaceName, the same
            // count SetTotalSize uses.
            WriteFontInfo(pfilestream, _xyPlotLblFontInfo);

            for (int temp_i = 0; temp_i < _xyPlotLblFontInfo._fLenOfFaceName; temp_i++)
            {
                CommonConstants.BREAKWORD(temparray, _xyPlotLblCharOfFaceName[temp_i]);
                pfilestream.Write(temparray, 0, 2);
            }
            WriteLabelTextInfo(pfilestream);
        }

        /// <summary>
        /// Writes one colour byte per reference line, then the background byte, the font info, the
        /// face name and the texts. This is the layout SetTotalSize counts in its
        /// Reference_Line_Label_Check block.
        /// </summary>
        protected void WriteReferenceLineLabel(FileStream pfilestream)
        {
            byte[] temparray = new byte[2];
            // The reversal works on copies, so the colour array and the background colour keep
            // their values for the next write.
            byte[] refLineColorIndex = (byte[])RefLineColorIndexxxx.Clone();
            byte lblBgColorIndex = _trendLblBgColorIndex;

            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                for (int i = 0; i < NoofRefLine; i++)
                {
                    refLineColorIndex[i] = CommonConstants.ReverseByte(refLineColorIndex[i]);
                }

                lblBgColorIndex = CommonConstants.ReverseByte(lblBgColorIndex);
            }

            for (int i = 0; i < NoofRefLine; i++)
            {
                // With a two-entry colour table, index 1 becomes 100 for each line colour and for
                // the background.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (refLineColorIndex[i] == 1)
                        refLineColorIndex[i] = 100;
                    if (lblBgColorIndex == 1)
                        lblBgColorIndex = 100;
                }

                pfilestream.WriteByte(Convert.ToByte(refLineColorIndex[i]));
            }

            pfilestream.WriteByte(Convert.ToByte(lblBgColorIndex));

            // The log font and font info are rebuilt from the mapped font, and the face-name array
            // is re-created at the reported length. The loop below therefore writes exactly
            // _fLenOfFaceName words.
            CommonConstants.ConvertFontToLogFont(_Reference_Line_Label_MappedFont, _Reference_Line_Label_LogFont, ref Reference_Line_Label_FontInfo);
            _Reference_Line_Label_CharOfFaceName = new Int16[Reference_Line_Label_FontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray(_Reference_Line_Label_LogFont.lfFaceName, _Reference_Line_Label_CharOfFaceName);

            WriteFontInfo(pfilestream, Reference_Line_Label_FontInfo);

            for (int i = 0; i < _Reference_Line_Label_CharOfFaceName.Length; i++)
            {
                CommonConstants.BREAKWORD(temparray, _Reference_Line_Label_CharOfFaceName[i]);
                pfilestream.Write(temparray, 0, 2);
            }
            WriteReference_Line_LabelTextInfo(pfilestream);
        }
    }
}
