/*
 * Writes an XY trend's settings to a binary FileStream as fixed, unlabeled byte sequences:
 * per-language label text, axis label and grid geometry, the bounding rectangle, axis limit tags
 * and reference-line tags. ReadReflineTag_X and ReadReflineTag_Y read reference-line tags back.
 * The public Set… methods copy address bytes into _xyPlotstTagAddr and _xyPlotstTagData, and the
 * tag writers later emit those same arrays. A limit or reference-line tag becomes either twelve
 * address bytes or one constant, depending first on the address mode and then on the axis data
 * type. Every screen coordinate is shifted by PopUpScreenLeft or PopUpScreenTop before it is
 * written as a 2-byte word. Nothing marks where one record ends, so callers must write and read
 * the pieces in the same order.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Writes the raw bytes that CommonConstants.RawSerialize produces for the font structure.
        /// The byte count comes from the serialized array itself.
        /// </summary>
        private void WriteFontInfo(FileStream fp, CommonConstants.FontInfo pFontInfo)
        {
            byte[] bytes = new byte[Marshal.SizeOf(pFontInfo)];
            bytes = CommonConstants.RawSerialize(pFontInfo);
            fp.Write(bytes, 0, bytes.Length);
        }
        /// <summary>
        /// Loops over the first _trendNoofLang languages and writes three strings for each one: the
        /// main label, then the X-axis label, then the Y-axis label. Each string is a length byte,
        /// a zero byte, and then one 2-byte word per character. For example, a two-character label
        /// takes 2 + 2×2 = 6 bytes.
        /// </summary>
        public void WriteLabelTextInfo(FileStream pfilestream)
        {
            byte[] temp = new byte[2];
            for (int j = 0; j < _trendNoofLang; j++)
            {
                // Convert.ToByte throws OverflowException for lengths above 255. The length
                // therefore has to fit in the single byte that precedes the characters.
                pfilestream.WriteByte(Convert.ToByte(LabelTextLength[j]));
                pfilestream.WriteByte(0);

                // The length arrays decide how many characters are written. Each character array
                // must hold at least that many entries, or indexing throws.
                for (uint i = 0; i < LabelTextLength[j]; i++)
                {
                    CommonConstants.BREAKWORD(temp, LabelTextChar[j][i]);
                    pfilestream.Write(temp, 0, 2);
                }

                pfilestream.WriteByte(Convert.ToByte(LabelTextLengthX_axis[j]));
                pfilestream.WriteByte(0);
                for (uint i = 0; i < LabelTextLengthX_axis[j]; i++)
                {
                    CommonConstants.BREAKWORD(temp, LabelTextCharX_axis[j][i]);
                    pfilestream.Write(temp, 0, 2);
                }


                pfilestream.WriteByte(Convert.ToByte(LabelTextLengthY_axis[j]));
                pfilestream.WriteByte(0);
                for (uint i = 0; i < LabelTextLengthY_axis[j]; i++)
                {
                    CommonConstants.BREAKWORD(temp, LabelTextCharY_axis[j][i]);
                    pfilestream.Write(temp, 0, 2);
                }
              
            }
        }
        /// <summary>
        /// Writes every reference-line label, with languages in the outer loop and lines in the
        /// inner loop, using the same length-byte, zero-byte and 2-byte-character layout as
        /// WriteLabelTextInfo. If any exception occurs, writing stops and the exception is
        /// discarded. The stream may then hold only part of this block, and the caller gets no
        /// signal.
        /// </summary>
        public void WriteReference_Line_LabelTextInfo(FileStream pfilestream)
        {
            try
            {
                byte[] temp = new byte[2];
                for (int i = 0; i < _trendNoofLang; i++)
                {

                    for (int j = 0; j < NoofRefLine; j++)
                    {
                        pfilestream.WriteByte(Convert.ToByte(_Reference_Line_Label_Text_Length[i, j]));
                        pfilestream.WriteByte(0);

                        // _Reference_Line_Label_Text_Length is a rectangular [language, line]
                        // array, while the characters come from a jagged [language][line][char]
                        // array. Both must be sized for _trendNoofLang by NoofRefLine.
                        for (uint k = 0; k < _Reference_Line_Label_Text_Length[i, j]; k++)
                        {
                            CommonConstants.BREAKWORD(temp, _Reference_Line_label_TextChar[i][j][k]);
                            pfilestream.Write(temp, 0, 2);
                        }
                    }

                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes the Y-axis major label block. It starts with a font-size byte, a colour byte and
        /// a zero byte. Then it writes 2-byte X,Y words for the start label, one pair for each
        /// division from 1 to _trendMajorDivY, and one pair for the end label. The total is 3 + 4 ×
        /// (_trendMajorDivY + 2) bytes. _trendstMajorYLabel_T must hold at least _trendMajorDivY +
        /// 1 entries.
        /// </summary>
        protected void WriteMajorYLabel(FileStream pfilestream)
        {
            byte  byttemp = 0;
            // After these assignments, _trendstMajorYLabel is a new array of _trendMajorDivY + 2
            // entries. _trendstMajorYLabel_T still refers to its previous array, and the positions
            // below are read from that array.
            _trendstMajorYLabel_temp = new MajorYLabel[_xyPlotstProperties._trendMajorDivY + 2];

            _trendstMajorYLabel_temp = _trendstMajorYLabel_T;
            _trendstMajorYLabel = new MajorYLabel[_xyPlotstProperties._trendMajorDivY + 2];
            _trendstMajorYLabel_T = _trendstMajorYLabel_temp;
            // The font size written here is taken from _trendFontSizeforErrorMessage, and it also
            // updates the stored Y-label font size.
            _xyPlotMajorYFontSizeLblTxt = _xyPlotstProperties._trendFontSizeforErrorMessage;
            pfilestream.WriteByte(Convert.ToByte(_xyPlotMajorYFontSizeLblTxt));
            // When IsColorReverse is set, the colour index is passed through
            // CommonConstants.ReverseByte before it is written. The grid and X-label writers
            // handle their colour bytes the same way.
            if (CommonConstants.ProductDataInfo.IsColorReverse) pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorYLabelTextColorIndex))); else pfilestream.WriteByte(Convert.ToByte(_trendMajorYLabelTextColorIndex));
            pfilestream.WriteByte(byttemp);
            byte[] temp = new byte[2];
            _trendTopLeftXofStartLblTxtY = _trendstMajorYLabel_T[0]._trendTopleftXofMajorYGridLbltext;

            // The start label is raised 15 units above its stored Y position. The result is also
            // kept in _trendTopLeftYofStartLblTxtY.
            _trendTopLeftYofStartLblTxtY = Convert.ToInt16(_trendstMajorYLabel_T[0]._trendTopleftYofMajorYGridLbltext - 15);

            // Each coordinate is offset by the pop-up screen origin and then narrowed with
            // Convert.ToInt16, which throws if the sum falls outside −32768..32767.
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftXofStartLblTxtY + PopUpScreenLeft)));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftYofStartLblTxtY + PopUpScreenTop)));
            pfilestream.Write(temp, 0, 2);

            // Index 0 is already written as the start label, so this loop covers entries 1 through
            // _trendMajorDivY.
            for (int i = 1; i <= _xyPlotstProperties._trendMajorDivY; i++)
            {
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstMajorYLabel_T[i]._trendTopleftXofMajorYGridLbltext + PopUpScreenLeft)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstMajorYLabel_T[i]._trendTopleftYofMajorYGridLbltext + PopUpScreenTop)));
                pfilestream.Write(temp, 0, 2);
            }

            // The end-label position comes from fields that must already be set before this call.
            // Its Y coordinate is written 4 units higher.
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftXofEndYlbltext + PopUpScreenLeft)));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftYofEndYlbltext + PopUpScreenTop - 4)));
            pfilestream.Write(temp, 0, 2);
        }
        /// <summary>
        /// Writes the X-axis major label block, with the same layout as the Y block: three header
        /// bytes, the start position, one position per division from 1 to _trendMajorDivX, and the
        /// end position. Some X offsets depend on the axis value that each label represents.
        /// </summary>
        protected void WriteMajorXLabel(FileStream pfilestream)
        {
            byte byttemp = 0;
            _xyPlotMajorXFontSizeLblTxt = _xyPlotstProperties._trendFontSizeforErrorMessage;
            pfilestream.WriteByte(Convert.ToByte(_xyPlotMajorXFontSizeLblTxt));
            if (CommonConstants.ProductDataInfo.IsColorReverse) pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorXLabelTextColorIndex))); else pfilestream.WriteByte(Convert.ToByte(_trendMajorXLabelTextColorIndex));
            pfilestream.WriteByte(byttemp);
            byte[] temp = new byte[2];
            // The first X label is shifted 10 units to the right, and the shifted value is stored
            // in _xyPlotTopLeftXofStartLblTxtX.
            _xyPlotTopLeftXofStartLblTxtX = Convert.ToInt16(_trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext + 10);

            _xyPlotTopLeftYofStartLblTxtX = _trendstMajorXLabel[0]._trendTopleftYofMajorXGridLbltext;

            CommonConstants.BREAKWORD(temp, Convert.ToInt16(_xyPlotTopLeftXofStartLblTxtX + PopUpScreenLeft));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16(_xyPlotTopLeftYofStartLblTxtX + PopUpScreenTop));
            pfilestream.Write(temp, 0, 2);
            for (int i = 1; i <= _xyPlotstProperties._trendMajorDivX; i++)
            {
                // The label value is the low limit plus i equal steps of (high − low) /
                // (_trendMajorDivX + 1). For example, with low 0, high 100 and 4 divisions, the
                // step is 20, so i = 1 gives 20.
                double xValue = Convert.ToDouble(_xyPlotLowLimitValue_X + i * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivX + 1)));
                String sDigitsAfterDecimal = Convert.ToString(xValue);

                // Values up to 999 are shifted 15 units right, and larger values use the stored X
                // unchanged. In the example above, 20 is not over 999, so the label is written at
                // its X position + 15.
                if (xValue > 999)
                    CommonConstants.BREAKWORD(temp, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext + PopUpScreenLeft));
                else
                    CommonConstants.BREAKWORD(temp, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext + 15 + PopUpScreenLeft));

                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext + PopUpScreenTop));
                pfilestream.Write(temp, 0, 2);
            }

            // The end label uses the last entry of _trendstMajorXLabel, and its value is computed
            // with that entry's index. For example, with 6 entries, low 0, high 1000 and 4
            // divisions, the index is 5, the step is 200, and the end value is 1000.
            int lastXLabelIndex = _trendstMajorXLabel.Length; lastXLabelIndex -= 1;
            double endXValue = Convert.ToDouble(_xyPlotLowLimitValue_X + lastXLabelIndex * ((_xyPlotHighLimitValue_X - _xyPlotLowLimitValue_X) / (_xyPlotstProperties._trendMajorDivX + 1)));
            String sDigitsAfterDecimalEnd = Convert.ToString(endXValue);

            // The offset depends on the length of the value's string form. "1000" has 4
            // characters, so the label moves 5 units right. "1234.5" has 6 characters, so it moves
            // 6 + 5 = 11 units left.
            if (sDigitsAfterDecimalEnd.Length > 5)
            {
                _xyPlotTopLeftXofEndXlbltext = Convert.ToInt16((_trendstMajorXLabel[lastXLabelIndex]._trendTopleftXofMajorXGridLbltext - (sDigitsAfterDecimalEnd.Length + 5)));
            }
            else
            {
                _xyPlotTopLeftXofEndXlbltext = Convert.ToInt16((_trendstMajorXLabel[lastXLabelIndex]._trendTopleftXofMajorXGridLbltext + 5));
            }

            _xyPlotTopLeftYofEndXlbltext = _trendstMajorXLabel[lastXLabelIndex]._trendTopleftYofMajorXGridLbltext;
            CommonConstants.BREAKWORD(temp, Convert.ToInt16(_xyPlotTopLeftXofEndXlbltext + PopUpScreenLeft));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16(_xyPlotTopLeftYofEndXlbltext + PopUpScreenTop));
            pfilestream.Write(temp, 0, 2);
        }
        /// <summary>
        /// Writes the X-axis high limit. In direct address mode it writes 6 direct-address bytes
        /// followed by 6 indirect-address bytes. Otherwise it writes the constant in the format set
        /// by _trendDataType: a serialized FloatDataXYTrend for float, and 4 bytes for signed or
        /// unsigned integers.
        /// </summary>
        protected void WriteHighLimitTag_X(FileStream pfilestream)
        {
            FloatDataXYTrend s_float_high_X = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_high_X)];

            if (_xyPlotX_axisTagHighLimit == ((byte)Addressmode.Directmode))
            {
                // These are the arrays filled by SetHighLimitDirectAddressBytes and
                // SetHighLimitIndirectAddressBytes. Each must hold at least 6 bytes.
                pfilestream.Write(_xyPlotstTagData._xyPlotLowHighTagDirectAddr, 0, 6);
                pfilestream.Write(_xyPlotstTagData._xyPlotLowHighTagIndirectAddr, 0, 6);
            }//for float
            else if (_xyPlotstProperties._trendDataType == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                s_float_high_X.fLimit = Convert.ToSingle(_xyPlotHighLimitValue_X);
                bytes = CommonConstants.RawSerialize(s_float_high_X);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForHighLimitTagOfXaxis = new byte[4];
                // Convert.ToInt32 rounds a fractional limit to the nearest integer, with halves
                // going to the even neighbour, and throws if the value is outside the Int32 range.
                CommonConstants.BREAKINT(ConstantForHighLimitTagOfXaxis, Convert.ToInt32(_xyPlotHighLimitValue_X));
                pfilestream.Write(ConstantForHighLimitTagOfXaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForHighLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForHighLimitTagOfXaxis, Convert.ToUInt32(_xyPlotHighLimitValue_X));
                pfilestream.Write(ConstantForHighLimitTagOfXaxis, 0, 4);
            }

        }
        /// <summary>
        /// Y-axis high limit, with the same layout as WriteHighLimitTag_X. It reads the Y address
        /// arrays and _xyPlotHighLimitValue_Y, and the constant format follows _trendDataTypeY.
        /// </summary>
        protected void WriteHighLimitTag_Y(FileStream pfilestream)
        {
            FloatDataXYTrend s_float_high_Y = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_high_Y)];

            if (_xyPlotY_axisTagHighLimit == ((byte)Addressmode.Directmode))
            {
                pfilestream.Write(_xyPlotstTagData._xyPlotLowHighTagDirectAddrY, 0, 6);
                pfilestream.Write(_xyPlotstTagData._xyPlotLowHighTagIndirectAddrY, 0, 6);
            }//for float
            else if (_xyPlotstProperties._trendDataTypeY == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                s_float_high_Y.fLimit = Convert.ToSingle(_xyPlotHighLimitValue_Y);
                bytes = CommonConstants.RawSerialize(s_float_high_Y);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForHighLimitTagOfYaxis = new byte[4];
                CommonConstants.BREAKINT(ConstantForHighLimitTagOfYaxis, Convert.ToInt32(_xyPlotHighLimitValue_Y));
                pfilestream.Write(ConstantForHighLimitTagOfYaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForHighLimitTagOfYaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForHighLimitTagOfYaxis, Convert.ToUInt32(_xyPlotHighLimitValue_Y));
                pfilestream.Write(ConstantForHighLimitTagOfYaxis, 0, 4);
            }

        }
        /// <summary>
        /// X-axis low limit, with the same three-way encoding as the high limit. The address bytes
        /// come from the _xyPlotLowLimitTag… arrays, and the constant comes from
        /// _xyPlotLowLimitValue_X.
        /// </summary>
        protected void WriteLowLimitTag_X(FileStream pfilestream)
        {
            FloatDataXYTrend s_float_low_X = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_low_X)];

            if (_xyPlotX_axisTagLowLimit == ((byte)Addressmode.Directmode))
            {
                pfilestream.Write(_xyPlotstTagData._xyPlotLowLimitTagDirectAddr, 0, 6);
                pfilestream.Write(_xyPlotstTagData._xyPlotLowLimitTagIndirectAddr, 0, 6);

            }//for float 
            else if (_xyPlotstProperties._trendDataType == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                s_float_low_X.fLimit = Convert.ToSingle(_xyPlotLowLimitValue_X);
                bytes = CommonConstants.RawSerialize(s_float_low_X);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKINT(ConstantForLowLimitTagOfXaxis, Convert.ToInt32(_xyPlotLowLimitValue_X));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForLowLimitTagOfXaxis, Convert.ToUInt32(_xyPlotLowLimitValue_X));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }

        }
        /// <summary>
        /// Writes one reference-line point for language or slot i and line j. Its address mode is
        /// taken from ReferenceLineMaximumX_temp_pointer[i][j] instead of an axis-wide setting.
        /// ReadReflineTag_X reads back exactly this layout, provided the mode and _trendDataType
        /// have the same values as when the point was written.
        /// </summary>
        protected void WriteReflinePointTag_X(FileStream pfilestream, int i, int j)
        {
            FloatDataXYTrend s_float_low_X = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_low_X)];

            if (ReferenceLineMaximumX_temp_pointer[i][j] == ((byte)Addressmode.Directmode))
            {
                // Both 6-byte arrays for line j are set through SetDirectAddressBytesforRef and
                // SetIndirectAddressBytesforRef.
                pfilestream.Write(_xyPlotstTagAddr[i]._RefLineDirectTagAddr[j], 0, 6);
                pfilestream.Write(_xyPlotstTagAddr[i]._RefLineIndirectTagAddr[j], 0, 6);

            }//for float 
            else if (_xyPlotstProperties._trendDataType == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                // The constant is the stored value for [i][j], encoded in the same float, signed
                // or unsigned form as the X-axis limits.
                s_float_low_X.fLimit = Convert.ToSingle(_tempRefLineHighLimitValue_X[i][j]);
                bytes = CommonConstants.RawSerialize(s_float_low_X);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKINT(ConstantForLowLimitTagOfXaxis, Convert.ToInt32(_tempRefLineHighLimitValue_X[i][j]));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForLowLimitTagOfXaxis, Convert.ToUInt32(_tempRefLineHighLimitValue_X[i][j]));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }

        }
        /// <summary>
        /// Y counterpart of WriteReflinePointTag_X, taking addresses from the YY arrays. The
        /// constant encoding is chosen by _trendDataTypeY.
        /// </summary>
        protected void WriteReflinePointTag_Y(FileStream pfilestream, int i, int j)
        {

            // The Y variant reuses the _X-named locals, but it reads Y data throughout.
            FloatDataXYTrend s_float_low_X = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_low_X)];

            if (ReferenceLineMaximumY_temp_pointer[i][j] == ((byte)Addressmode.Directmode))
            {
                pfilestream.Write(_xyPlotstTagAddr[i]._RefLineDirectTagAddrYY[j], 0, 6);
                pfilestream.Write(_xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY[j], 0, 6);

            }//for float 
            else if (_xyPlotstProperties._trendDataTypeY == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                s_float_low_X.fLimit = Convert.ToSingle(_tempRefLineHighLimitValue_Y[i][j]);
                bytes = CommonConstants.RawSerialize(s_float_low_X);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKINT(ConstantForLowLimitTagOfXaxis, Convert.ToInt32(_tempRefLineHighLimitValue_Y[i][j]));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForLowLimitTagOfXaxis, Convert.ToUInt32(_tempRefLineHighLimitValue_Y[i][j]));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }

        }
        /// <summary>
        /// Reads back one X reference-line point in the form WriteReflinePointTag_X writes it. The
        /// branch is chosen by the stored address mode and _trendDataType, so both must be set
        /// before this call. If the point was written with a different mode or type, a different
        /// number of bytes is consumed and every later read in the stream is misaligned.
        /// </summary>
        protected void ReadReflineTag_X(FileStream pfilestream, int i, int j)
        {
            FloatDataXYTrend s_float_v = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_v)];

            byte[] ConstantForLowLimitTagOfXaxis = new byte[4];


            if (ReferenceLineMaximumX_temp_pointer[i][j] == ((byte)Addressmode.Directmode))
            {

                byte[] ConstantStartCoilTagOfXaxis = new byte[6];

                // The first 6 bytes go to the direct address of line j, and the next 6 go to the
                // indirect address. The same scratch buffer is reused for both reads.
                pfilestream.Read(ConstantStartCoilTagOfXaxis, 0, 6);

                int b = 6; for (int k = 0; k < b; k++)
                { _xyPlotstTagAddr[i]._RefLineDirectTagAddr[j][k] = ConstantStartCoilTagOfXaxis[k]; }

                b = 6; pfilestream.Read(ConstantStartCoilTagOfXaxis, 0, 6);
                for (int k = 0; k < b; k++)
                { _xyPlotstTagAddr[i]._RefLineIndirectTagAddr[j][k] = ConstantStartCoilTagOfXaxis[k]; }
            }//for float
            else if (_xyPlotstProperties._trendDataType == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                // Reads as many bytes as FloatDataXYTrend marshals to, then rebuilds the structure
                // with CommonConstants.RawDeserialize.
                pfilestream.Read(bytes, 0, bytes.Length);

                s_float_v = (FloatDataXYTrend)CommonConstants.RawDeserialize(bytes, s_float_v.GetType());

                _tempRefLineHighLimitValue_X[i][j] = s_float_v.fLimit;
                // Converting the float to a string and back stores the double that matches the
                // float's printed digits. For example, 0.1f becomes 0.1 rather than
                // 0.100000001490116.
                _tempRefLineHighLimitValue_X[i][j] = Convert.ToDouble(s_float_v.fLimit.ToString());

                // Values at or above 1.0E+10 are stored as 9.999999998E+009, so the loaded value
                // always stays below that bound.
                if (_tempRefLineHighLimitValue_X[i][j] >= 1.0E+010)
                {
                    _tempRefLineHighLimitValue_X[i][j] = 9.999999998E+009;
                    s_float_v.fLimit = 1.0E+010f;
                }
            }//for integer
            else if (_xyPlotstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)//XY-TREND BIT OR INTEGER
            {
                pfilestream.Read(ConstantForLowLimitTagOfXaxis, 0, 4);
                // The signed branch rebuilds a 4-byte integer with MAKEINT, and every other
                // non-float type uses MAKEUINT. This mirrors the BREAKINT and BREAKUINT choice
                // made when writing.
                _tempRefLineHighLimitValue_X[i][j] = CommonConstants.MAKEINT(ConstantForLowLimitTagOfXaxis);
            }//for unsigned integer
            else
            {
                pfilestream.Read(ConstantForLowLimitTagOfXaxis, 0, 4);
                _tempRefLineHighLimitValue_X[i][j] = CommonConstants.MAKEUINT(ConstantForLowLimitTagOfXaxis);
            }
        }
        /// <summary>
        /// Y counterpart of ReadReflineTag_X. The mode comes from
        /// ReferenceLineMaximumY_temp_pointer, the address bytes go to the YY arrays, the format
        /// follows _trendDataTypeY, and values are stored in _tempRefLineHighLimitValue_Y.
        /// </summary>
        protected void ReadReflineTag_Y(FileStream pfilestream, int i, int j)
        {
            FloatDataXYTrend s_float_v = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_v)];

            byte[] ConstantForLowLimitTagOfXaxis = new byte[4];


            if (ReferenceLineMaximumY_temp_pointer[i][j] == ((byte)Addressmode.Directmode))
            {

                byte[] ConstantStartCoilTagOfXaxis = new byte[6];

                pfilestream.Read(ConstantStartCoilTagOfXaxis, 0, 6);

                int b = 6; for (int k = 0; k < b; k++)
                { _xyPlotstTagAddr[i]._RefLineDirectTagAddrYY[j][k] = ConstantStartCoilTagOfXaxis[k]; }

                b = 6; pfilestream.Read(ConstantStartCoilTagOfXaxis, 0, 6);
                for (int k = 0; k < b; k++)
                { _xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY[j][k] = ConstantStartCoilTagOfXaxis[k]; }
            }//for float
            else if (_xyPlotstProperties._trendDataTypeY == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                pfilestream.Read(bytes, 0, bytes.Length);

                s_float_v = (FloatDataXYTrend)CommonConstants.RawDeserialize(bytes, s_float_v.GetType());

                _tempRefLineHighLimitValue_Y[i][j] = s_float_v.fLimit;
                _tempRefLineHighLimitValue_Y[i][j] = Convert.ToDouble(s_float_v.fLimit.ToString());

                // Uses the same 1.0E+10 clamp as the X reader.
                if (_tempRefLineHighLimitValue_Y[i][j] >= 1.0E+010)
                {
                    _tempRefLineHighLimitValue_Y[i][j] = 9.999999998E+009;
                    s_float_v.fLimit = 1.0E+010f;
                }
            }//for integer
            else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)//XY-TREND BIT OR INTEGER
            {
                pfilestream.Read(ConstantForLowLimitTagOfXaxis, 0, 4);
                _tempRefLineHighLimitValue_Y[i][j] = CommonConstants.MAKEINT(ConstantForLowLimitTagOfXaxis);
            }//for unsigned integer
            else
            {
                pfilestream.Read(ConstantForLowLimitTagOfXaxis, 0, 4);
                _tempRefLineHighLimitValue_Y[i][j] = CommonConstants.MAKEUINT(ConstantForLowLimitTagOfXaxis);
            }
        }
        /// <summary>
        /// Y-axis low limit, with the same layout as the other limit writers. It uses the Y
        /// low-limit address arrays, _xyPlotLowLimitValue_Y and _trendDataTypeY.
        /// </summary>
        protected void WriteLowLimitTag_Y(FileStream pfilestream)
        {
            FloatDataXYTrend s_float_low_Y = new FloatDataXYTrend();
            byte[] bytes = new byte[Marshal.SizeOf(s_float_low_Y)];

            if (_xyPlotY_axisTagLowLimit == ((byte)Addressmode.Directmode))
            {
                pfilestream.Write(_xyPlotstTagData._xyPlotLowLimitTagDirectAddrY, 0, 6);
                pfilestream.Write(_xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY, 0, 6);

            }//for float 
            else if (_xyPlotstProperties._trendDataTypeY == (int)CommonConstants.LabelTagType.FLOATVAL)
            {
                s_float_low_Y.fLimit = Convert.ToSingle(_xyPlotLowLimitValue_Y);
                bytes = CommonConstants.RawSerialize(s_float_low_Y);
                pfilestream.Write(bytes, 0, bytes.Length);
            }//for integer
            else if (_xyPlotstProperties._trendDataTypeY == (byte)ClassList.DataType.SIGNED)
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKINT(ConstantForLowLimitTagOfXaxis, Convert.ToInt32(_xyPlotLowLimitValue_Y));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }//for unsigned integer
            else
            {
                byte[] ConstantForLowLimitTagOfXaxis = new byte[4];
                CommonConstants.BREAKUINT(ConstantForLowLimitTagOfXaxis, Convert.ToUInt32(_xyPlotLowLimitValue_Y));
                pfilestream.Write(ConstantForLowLimitTagOfXaxis, 0, 4);
            }

        }
        /// <summary>
        /// Writes the vertical grid lines for the X divisions: a zero byte, the division count, a
        /// colour byte, and then four 2-byte words per line (top-left X,Y and bottom-right X,Y).
        /// For 4 divisions that is 3 + 4×8 = 35 bytes.
        /// </summary>
        protected void WriteMajorXGrid(FileStream pfilestream)
        {
            byte byttemp = 0;
            pfilestream.WriteByte(byttemp);
            // Convert.ToByte requires the division count to be in the range 0..255.
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivX));
            if (CommonConstants.ProductDataInfo.IsColorReverse) pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorXColorIndex))); else pfilestream.WriteByte(Convert.ToByte(_trendMajorXColorIndex));
            byte[] temp = new byte[2];

            // Grid arrays are read from index 1 up to _trendMajorDivX, so index 0 is never
            // written. Each array needs at least _trendMajorDivX + 1 entries.
            for (int i = 1; i <= _xyPlotstProperties._trendMajorDivX; i++)
            {
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftXofMajorXGrid[i] + PopUpScreenLeft)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftYofMajorXGrid[i] + PopUpScreenTop)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendBottomRightXofMajorXGrid[i] + PopUpScreenLeft)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendBottomRightYofMajorXGrid[i] + PopUpScreenTop)));
                pfilestream.Write(temp, 0, 2);
            }
        }
        /// <summary>
        /// Horizontal grid lines for the Y divisions, using the same 3-byte header and 8 bytes per
        /// line as WriteMajorXGrid. The count comes from _trendMajorDivY.
        /// </summary>
        protected void WriteMajorYGrid(FileStream pfilestream)
        {
            byte byttemp = 0;
            pfilestream.WriteByte(byttemp);
            pfilestream.WriteByte(Convert.ToByte(_xyPlotstProperties._trendMajorDivY));
            if (CommonConstants.ProductDataInfo.IsColorReverse) pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorYColorIndex))); else pfilestream.WriteByte(Convert.ToByte(_trendMajorYColorIndex));
            byte[] temp = new byte[2];

            for (int i = 1; i <= _xyPlotstProperties._trendMajorDivY; i++)
            {
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftXofMajorYGrid[i] + PopUpScreenLeft)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendTopLeftYofMajorYGrid[i] + PopUpScreenTop)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendBottomRightXofMajorYGrid[i] + PopUpScreenLeft)));
                pfilestream.Write(temp, 0, 2);
                CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendBottomRightYofMajorYGrid[i] + PopUpScreenTop)));
                pfilestream.Write(temp, 0, 2);
            }
        }
        /// <summary>
        /// Writes the trend's bounding rectangle as four 2-byte words, 8 bytes in all: top-left
        /// X,Y, then bottom-right X,Y, each shifted by the pop-up origin.
        /// </summary>
        protected void WriteBoundingRect(FileStream pfilestream)
        {
            byte[] temp = new byte[2];

            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + PopUpScreenLeft)));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstBoundingRect._trendTopLeftYofTrendBoundingRect + PopUpScreenTop)));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstBoundingRect._trendBottomRightXofTrendBoundingRect + PopUpScreenLeft)));
            pfilestream.Write(temp, 0, 2);
            CommonConstants.BREAKWORD(temp, Convert.ToInt16((_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + PopUpScreenTop)));
            pfilestream.Write(temp, 0, 2);
        }
        /// <summary>
        /// Returns a byte count built from fixed amounts, plus 4 bytes per major division for each
        /// axis whose labels are shown. For example, with both axes shown, 4 Y divisions and 5 X
        /// divisions: 2 + (2 + 4 + 16 + 4) + 2 + (4 + 4 + 20 + 4) = 62.
        /// </summary>
        public UInt16 CalculateBytesforTrendGrid()
        {
            UInt16 Trend = 0;

            Trend += 2;
            // The Y-label part is counted only when _trendLabelMajorY equals
            // LabelDisplayMode.Show. Otherwise only the fixed 2 bytes before and after this block
            // are counted.
            if (_trendLabelMajorY == ((byte)CommonConstants.LabelDisplayMode.Show))
            {
                Trend += 2;
                Trend += 4; //first Topleftcorner       
                for (int i = 0; i < _xyPlotstProperties._trendMajorDivY; i++)
                    Trend += 4;
                Trend += 4;  //end Topleftcorner 
            }
            Trend += 2;
            // The X-label part counts two fixed 4-byte items, one 4-byte item per division, and 4
            // bytes for the end position.
            if (_trendLabelMajorX == ((byte)CommonConstants.LabelDisplayMode.Show))
            {
                Trend += 4; //first Topleftcorner       
                Trend += 4;
                for (int i = 0; i < _xyPlotstProperties._trendMajorDivX; i++)
                    Trend += 4;
                Trend += 4;  //end Topleftcorner 
            }

            return Trend;

        }
        /// <summary>
        /// Copies the whole source array into the start of the main direct address for slot
        /// piIndex. A shorter source leaves the remaining bytes unchanged. A longer source throws
        /// ArgumentException, and a null source throws NullReferenceException. The other Set…
        /// methods follow the same copy rules for their own targets.
        /// </summary>
        public void SetDirectAddressBytes(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddr, 0);
        }
        /// <summary>
        /// LineNumber selects the reference line whose direct address WriteReflinePointTag_X later
        /// writes, and into which ReadReflineTag_X reads.
        /// </summary>
        public void SetDirectAddressBytesforRef(int piIndex, byte[] pbtdirectAddBytes, int LineNumber)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._RefLineDirectTagAddr[LineNumber], 0);
        }
        /// <summary>
        /// Fills the YY direct address for the line. WriteReflinePointTag_Y writes this address,
        /// and ReadReflineTag_Y reads into it.
        /// </summary>
        public void SetDirectAddressBytesforRefYY(int piIndex, byte[] pbtdirectAddBytes, int LineNumber)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._RefLineDirectTagAddrYY[LineNumber], 0);
        }
        public void SetDirectAddressBytesforStartCoil(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrStartCoil, 0);
        }
        public void SetDirectAddressBytesforStopCoil(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrStopCoil, 0);
        }

       
      
        /// <summary>
        /// Copies into the control-feature direct address for the reference line selected by
        /// LineNumber.
        /// </summary>
        public void SetDirectAddressBytesforRefControlfeature(int piIndex, byte[] pbtdirectAddBytes, int LineNumber)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._ControlFeatureRefLineDirectTagAddr[LineNumber], 0);
        }


        public void SetDirectAddressBytesY(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrY, 0);
        }
        public void SetIndirectAddressBytes(int piIndex, byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddr, 0);
        }
        /// <summary>
        /// Fills the indirect address that WriteReflinePointTag_X writes right after the direct
        /// address of the same line.
        /// </summary>
        public void SetIndirectAddressBytesforRef(int piIndex, byte[] pbtIndirectAddBytes, int linenumber)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._RefLineIndirectTagAddr[linenumber], 0);
        }
        public void SetIndirectAddressBytesforRefYY(int piIndex, byte[] pbtIndirectAddBytes, int linenumber)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._RefLineIndirectTagAddrYY[linenumber], 0);
        }
        /// <summary>
        /// The target of this copy is _ControlFeatureRefLineIndirectTagAddrYY.
        /// </summary>
        public void SetIndirectAddressBytesforRefControlfeature(int piIndex, byte[] pbtIndirectAddBytes, int linenumber)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._ControlFeatureRefLineIndirectTagAddrYY[linenumber], 0);
        }
        public void SetIndirectAddressBytesY(int piIndex, byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrY, 0);
        }
        /// <summary>
        /// WriteLowLimitTag_X writes this array when the X low limit uses direct address mode.
        /// </summary>
        public void SetLowLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowLimitTagDirectAddr, 0);
        }
        /// <summary>
        /// Fills _xyPlotLowHighTagDirectAddr, which is the array WriteHighLimitTag_X writes in
        /// direct mode.
        /// </summary>
        public void SetHighLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowHighTagDirectAddr, 0);
        }
        public void SetLowLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowLimitTagIndirectAddr, 0);
        }
        public void SetHighLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowHighTagIndirectAddr, 0);
        }
        /// <summary>
        /// The Y-axis limit setters fill the …Y arrays that WriteLowLimitTag_Y and
        /// WriteHighLimitTag_Y write.
        /// </summary>
        public void SetLowLimitDirectAddressBytesY(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowLimitTagDirectAddrY, 0);
        }
        public void SetHighLimitDirectAddressBytesY(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowHighTagDirectAddrY, 0);
        }
        public void SetLowLimitIndirectAddressBytesY(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY, 0);
        }
        public void SetHighLimitIndirectAddressBytesY(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagData._xyPlotLowHighTagIndirectAddrY, 0);
        }
        /// <summary>
        /// The array setters copy into per-slot address fields of _xyPlotstTagAddr[piIndex], using
        /// the same copy-at-offset-0 behaviour as the other setters.
        /// </summary>
        public void SetDirectAddressBytesArrayIndex(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrArrayIndex, 0);
        }
        public void SetDirectAddressBytesArray_X(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrArray_X, 0);
        }
        public void SetDirectAddressBytesArray_Y(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotDirectTagAddrArray_Y, 0);
        }
        public void SetIndirectAddressBytesArray_X(int piIndex, byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_xyPlotstTagAddr[piIndex]._xyPlotIndirectTagAddrArray_X, 0);
        }
    }
}
