/*
 * Renders the XY plot's object label and its Y- and X-axis captions, keeps the plot's tag ID
 * references in step when a tag is replaced or looked up, hands out six-byte indirect address
 * blocks, and exposes the plot's settings as properties. LabelCheck picks label text by
 * SimulationIndex, which the LanguageIndex setter derives. It also uses the X-caption offset
 * chosen by the FontIndex setter and moves the shared ty1 coordinate down as it lays out.
 * ReplaceTagID and IsShapeContainsTagID walk the same tag arrays, bounded by counts such as
 * NoofTags and NoofPointinRefLine. In master-protocol mode IsShapeContainsTagID also resets each
 * match to a default tag ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Check for Labels
        /// </summary>
        /// <param name="pG"></param>
        private void LabelCheck(Graphics pG)
        {
            // Draws the object label when ObjectLabelCheck is nonzero, then the Y- and X-axis
            // captions. It moves ty1 down past what it lays out, so later drawing that reads ty1
            // starts below them. The product ID read here only decides whether color indices are
            // wrapped before the ColorArray lookup.
            int product_id = CommonConstants.ProductDataInfo.iProductID;

            // Convert.ToBoolean on a byte is true for any nonzero value, so 1 and 255 both enable
            // the label block.
            if ((Convert.ToBoolean(_xyPlotObjlabelCheck)) == true)
            {
                switch (product_id)
                {

                    // For these five product IDs a text color index above 15 is reset to 1 before
                    // the lookup, e.g. 16 becomes 1 while 15 stays 15. The field itself is
                    // rewritten, so LabelColor returns the reset value afterwards. Other products
                    // use the index as it stands, so ColorArray must have a row for it.
                    case 3801:
                    case 5706:
                    case 5707:
                    case 5710:
                    case 5711:
                        if (_trendLblColorIndex > 15)
                            _trendLblColorIndex = 1;
                        _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2]);
                        break;
                    default:
                        _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2]);
                        break;
                }

                // The background color follows the same wrap rule with its own index. The result
                // goes to _shapeFillColor, a field that other drawing code can read; this method
                // does not paint with it.
                switch (product_id)
                {

                    case 3801:
                    case 5706:
                    case 5707:
                    case 5710:
                    case 5711:
                        if (_trendLblBgColorIndex > 15)
                            _trendLblBgColorIndex = 1;
                        _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 2]);
                        break;
                    default:
                        _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 2]);
                        break;
                }

                // The label text is chosen by SimulationIndex, so each language has its own UInt16
                // row in LabelTextChar, converted to a string here.
                _xyPlotLblText = CommonConstants.UShortArrayToString(LabelTextChar[SimulationIndex]);
                // The font size is the mapped font's size multiplied by the page scale, e.g. 10 at
                // PageScale 1.5 gives 15. The face name comes from the log-font record, and the
                // style and unit come from the mapped font.
                Font _DrawFont = new Font(_xyPlotLblLogFont.lfFaceName, ((_xyPlotLblMappedFont.Size) * (pG.PageScale)), _xyPlotLblMappedFont.Style, _xyPlotLblMappedFont.Unit);

                // The mapped font's line spacing, truncated to int. It sizes the label box and is
                // the amount ty1 moves down afterwards.
                _trendLabelHeight = (int)_xyPlotLblMappedFont.GetHeight();

                int strWidth = (int)_DrawFont.Size;

                int strLBHeight = _xyPlotLblText.Length * 6 + strWidth;
                int strGBoxLabelWidth = (tx2 - tx1);
                // The box spans the plot width tx2 - tx1, shifted one pixel right and down from
                // the corner, and is 4 pixels taller than a text line. Center alignment centers
                // the label horizontally inside it.
                Rectangle _labelboxArea = new Rectangle(tx1 + 1, ty1 + 1, (tx2 - tx1), _trendLabelHeight + 4);
                StringFormat _sf = new StringFormat();
                _sf.Alignment = StringAlignment.Center;

                // The brush color is recomputed from the same index as _shapeTextColor, so it
                // matches the possibly wrapped text color.
                pG.DrawString(_xyPlotLblText, _DrawFont, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2])), _labelboxArea, _sf);
                // Moving ty1 down by the label height places the Y-axis caption below the label
                // instead of over it.
                ty1 += _trendLabelHeight;

                // Refreshes the font info record by reference from the mapped and log fonts. The
                // face-name array is then sized by the length that record now reports and filled,
                // so LabelFont and LabelCharOfFaceName describe the font just drawn.
                CommonConstants.ConvertFontToLogFont(_xyPlotLblMappedFont, _xyPlotLblLogFont, ref _xyPlotLblFontInfo);

                _xyPlotLblCharOfFaceName = new short[_xyPlotLblFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_xyPlotLblLogFont.lfFaceName, _xyPlotLblCharOfFaceName);

                // While the device context is held, pG cannot be drawn on. ReleaseHdc must run
                // before the axis captions below are drawn. GetTextMetrics fills
                // _trendLblTextMetric from this device context.
                IntPtr hdc = pG.GetHdc();

                GetTextMetrics(hdc, _trendLblTextMetric);

                // ConvertFontToLogFont has set the point size; its height is the negative character
                // height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.

                pG.ReleaseHdc();
            }

            // Axis captions use a fixed 8 times PageScale, e.g. 16 at PageScale 2, whatever the
            // label font size is. This font is built even when the label is off.
            Font _FontForDrawStr = new Font(_xyPlotLblLogFont.lfFaceName, 8 * (pG.PageScale), _xyPlotLblMappedFont.Style, _xyPlotLblMappedFont.Unit);

            // The Y-axis caption is picked per language like the label and copied into Yaxis_LB,
            // which is the string drawn.
            _xyPlotLblTextY_Axis = CommonConstants.UShortArrayToString(LabelTextCharY_axis[SimulationIndex]);
            Yaxis_LB = _xyPlotLblTextY_Axis;
            // The box width grows one pixel per character plus 70. For example, a 10-character
            // caption gets an 80-pixel-wide, 15-pixel-tall box at the current ty1, with the text
            // centered.
            Rectangle _labelboxArea1 = new Rectangle(tx1, ty1, Yaxis_LB.Length + 70, 15);
            StringFormat _sf1 = new StringFormat();
            _sf1.Alignment = StringAlignment.Center;

            if (Convert.ToBoolean(_xyPlotObjlabelCheck) == true)
                pG.DrawString(Yaxis_LB, _FontForDrawStr, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2])), _labelboxArea1, _sf1);

            // ty1 advances by the caption box height of 15 whether or not the caption was drawn,
            // so the layout below does not depend on ObjectLabelCheck.
            ty1 += 15;

            // The X-axis caption uses XLabelColor, while the Y-axis caption above uses the label
            // color index.
            SolidBrush _lBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 2]));
            _xyPlotLblTextX_Axis = CommonConstants.UShortArrayToString(LabelTextCharX_axis[SimulationIndex]);
            Xaxis_LB = _xyPlotLblTextX_Axis;

            String Xaxis_LB_Format = Xaxis_LB;

            int _len = _trendstMajorXLabel.Length - 1;

            int _len1 = _trendstMajorXLabel.Length - 1;
            Font _labelFont = new Font("Arial Narrow", 8 * (pG.PageScale));
            // The width is measured with the same font used to draw it and truncated to int, so
            // the caption can end at tx2.
            int strlen = (int)pG.MeasureString(Xaxis_LB_Format, _FontForDrawStr).Width;

            // The point is the caption's top-left corner: x = tx2 - width and y = ty2 - 13 - the
            // offset set by FontIndex. For example, tx2 = 300, width 42, ty2 = 200 and FontIndex 3
            // give (258, 165). Any FontIndex other than 1 or 3 gives y = 175.
            if (Convert.ToBoolean(_xyPlotObjlabelCheck) == true)
                pG.DrawString(Xaxis_LB_Format, _FontForDrawStr, _lBrush, new Point(tx2 - strlen, ty2 - 13 - _xyPlotstProperties._trendErrMsgOffsetheight));
        }

        /// <summary>
        /// ReplaceTagID
        /// </summary>
        /// <param name="OldTagID"></param>
        /// <param name="newTagID"></param>
        public override void ReplaceTagID(int OldTagID, int newTagID)
        {
            ///For Multi Paramter Animation TagITD change
            ReplaceAnimationTagID(OldTagID, newTagID);

            ///For Multi Status Addresses  and compund macro and Multi Paramter Direct\Indirect Addressing available to Animation.defined inside baseshape class
            ReplaceDirectIndirect_AddressTagID(OldTagID, newTagID);

            // After the inherited animation and addressing updates, each tag ID field of the plot
            // is swept. Every slot equal to OldTagID takes newTagID, not just the first. Each
            // array is walked only up to its own count, so slots past the count keep their old
            // values.
            int i = 0;
            // _trendNoofTags bounds both the X and the Y tag array, so both must hold at least
            // that many entries or indexing throws.
            for (i = 0; i < _trendNoofTags; i++)
            {
                if (_trendTagid[i] == OldTagID)
                {
                    _trendTagid[i] = newTagID;
                }
                // The Y array is checked in the same pass, so an ID used on both axes of a point
                // is replaced on both.
                if (_trendTagid_Y[i] == OldTagID)
                {
                    _trendTagid_Y[i] = newTagID;
                }
            }

            // The new-style point arrays are bounded by _NoOfPointNewStyle here.
            // IsShapeContainsTagID bounds the same arrays by NoofPlotPoint_NEwStyle.
            for (i = 0; i < _NoOfPointNewStyle; i++)
            {
                if (_trendTagidArray_X[i] == OldTagID)
                {
                    _trendTagidArray_X[i] = newTagID;
                }
                if (_trendTagidArray_Y[i] == OldTagID)
                {
                    _trendTagidArray_Y[i] = newTagID;
                }
            }

            // The three reference-line arrays share the count _trendNoofPointinRefLine, so each
            // must be at least that long.
            for (i = 0; i < _trendNoofPointinRefLine; i++)
            {
                if (_ReflinetrendTagid[i] == OldTagID)
                {
                    _ReflinetrendTagid[i] = newTagID;
                }
            }

            for (i = 0; i < _trendNoofPointinRefLine; i++)
            {
                if (_ReflinetrendTagidY[i] == OldTagID)
                {
                    _ReflinetrendTagidY[i] = newTagID;
                }
            }
            for (i = 0; i < _trendNoofPointinRefLine; i++)
            {
                if (_reference_line_control_tagID[i] == OldTagID)
                {
                    _reference_line_control_tagID[i] = newTagID;
                }
            }
            // The single-value tag fields come last. The limit properties write straight to their
            // backing fields.
            if (_arrayIndex_tagID == OldTagID)
                _arrayIndex_tagID = newTagID;
            if (LowLimitTagid == OldTagID)
                LowLimitTagid = newTagID;
            if (LowLimitTagidY == OldTagID)
                LowLimitTagidY = newTagID;
            if (HighLimitTagid == OldTagID)
                HighLimitTagid = newTagID;
            if (HighLimitTagidY == OldTagID)
                HighLimitTagidY = newTagID;
        }

        /// <summary>
        /// Method which checks if given TagID is present in the shape
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Starts with the animation check, then branches on CommonConstants._g_MasterProtocol.
            // In master-protocol mode the check also clears: every matching slot is overwritten
            // with CommonConstants.DefaultRegTagId while the result becomes true. Otherwise
            // nothing is written, and the field sweep runs only when neither the animation nor the
            // addressing check matched.
            bool _TagIDPresent = false;

            _TagIDPresent = IsAnimationContainsTagID(piTagID);

            if (CommonConstants._g_MasterProtocol)
            {
                ///Applicable for Master Protocol...

                _TagIDPresent = IsDirIndAddressContainsTagID(piTagID) || _TagIDPresent;

                int i;

                // No loop here breaks on a match, so every matching slot is reset, e.g. an ID
                // found in both the X and Y arrays clears both.
                for (i = 0; i < _trendNoofTags; i++)
                {
                    if (_trendTagid[i] == piTagID)
                    {
                        _trendTagid[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }

                    if (_trendTagid_Y[i] == piTagID)
                    {
                        _trendTagid_Y[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }
                }

                for (i = 0; i < NoofPlotPoint_NEwStyle; i++)
                {
                    if (_trendTagidArray_X[i] == piTagID)
                    {
                        _trendTagidArray_X[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }

                    if (_trendTagidArray_Y[i] == piTagID)
                    {
                        _trendTagidArray_Y[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }
                }
                // The array-index tag is reset like the array entries.
                if (_arrayIndex_tagID == piTagID)
                {
                    _arrayIndex_tagID = CommonConstants.DefaultRegTagId;
                    _TagIDPresent = true;
                }


                for (i = 0; i < _trendNoofPointinRefLine; i++)
                {
                    if (_ReflinetrendTagid[i] == piTagID)
                    {
                        _ReflinetrendTagid[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }
                }
                for (i = 0; i < _trendNoofPointinRefLine; i++)
                {
                    if (_ReflinetrendTagidY[i] == piTagID)
                    {
                        _ReflinetrendTagidY[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }
                }
                for (i = 0; i < _trendNoofPointinRefLine; i++)
                {
                    if (_reference_line_control_tagID[i] == piTagID)
                    {
                        _reference_line_control_tagID[i] = CommonConstants.DefaultRegTagId;
                        _TagIDPresent = true;
                    }
                }
                if (LowLimitTagid == piTagID)
                {
                    LowLimitTagid = CommonConstants.DefaultRegTagId;
                    _TagIDPresent = true;
                }

                if (LowLimitTagidY == piTagID)
                {
                    LowLimitTagidY = CommonConstants.DefaultRegTagId;
                    _TagIDPresent = true;
                }

                if (HighLimitTagid == piTagID)
                {
                    HighLimitTagid = CommonConstants.DefaultRegTagId;
                    _TagIDPresent = true;
                }


                if (HighLimitTagidY == piTagID)
                {
                    HighLimitTagidY = CommonConstants.DefaultRegTagId;
                    _TagIDPresent = true;
                }
            }
            else
            {
                // This read-only path is skipped entirely when the animation check already
                // matched.
                if (!_TagIDPresent)
                {
                    _TagIDPresent = IsDirIndAddressContainsTagID(piTagID);
                    if (!_TagIDPresent)
                    {
                        int i;

                        // A break leaves only the current loop. The later loops and scalar checks
                        // still run, but once the result is true they cannot change it.
                        for (i = 0; i < _trendNoofTags; i++)
                        {
                            if (_trendTagid[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                            if (_trendTagid_Y[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                        }

                        // Bounded by NoofPlotPoint_NEwStyle, the same count the master-protocol
                        // branch uses for these arrays.
                        for (i = 0; i < NoofPlotPoint_NEwStyle; i++)
                        {
                            if (_trendTagidArray_X[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                            if (_trendTagidArray_Y[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                        }
                        if (_arrayIndex_tagID == piTagID)
                        {
                            _TagIDPresent = true;
                        }


                        for (i = 0; i < _trendNoofPointinRefLine; i++)
                        {
                            if (_ReflinetrendTagid[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                        }
                        for (i = 0; i < _trendNoofPointinRefLine; i++)
                        {
                            if (_ReflinetrendTagidY[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                        }
                        for (i = 0; i < _trendNoofPointinRefLine; i++)
                        {
                            if (_reference_line_control_tagID[i] == piTagID)
                            {
                                _TagIDPresent = true;
                                break;
                            }
                        }
                        if (LowLimitTagid == piTagID)
                        {
                            _TagIDPresent = true;
                        }

                        if (LowLimitTagidY == piTagID)
                        {
                            _TagIDPresent = true;
                        }

                        if (HighLimitTagid == piTagID)
                        {
                            _TagIDPresent = true;
                        }


                        if (HighLimitTagidY == piTagID)
                        {
                            _TagIDPresent = true;
                        }
                    }
                }
            }
            return _TagIDPresent;
        }

        /// <summary>
        /// Each getter like this one returns a new six-byte array copied from the stored address
        /// block, so callers can change it without touching the shape. The source must hold at
        /// least six bytes, or the copy throws IndexOutOfRangeException.
        /// </summary>
        public Byte[] GetLowLimitIndirectAddBytesX()
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagData._xyPlotLowLimitTagIndirectAddr[i];

            return _byteArray;
        }
        /// <summary>
        /// The X high-limit block is read from _xyPlotLowHighTagIndirectAddr. The Y getter below
        /// reads the field of the same name with a Y suffix.
        /// </summary>
        public Byte[] GetHighLimitIndirectAddBytesX()
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagData._xyPlotLowHighTagIndirectAddr[i];

            return _byteArray;
        }

        public Byte[] GetLowLimitIndirectAddBytesY()
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY[i];

            return _byteArray;
        }
        public Byte[] GetHighLimitIndirectAddBytesY()
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagData._xyPlotLowHighTagIndirectAddrY[i];

            return _byteArray;
        }
        /// <summary>
        /// piBarNo selects the per-point entry of _xyPlotstTagAddr. An index outside that array
        /// throws before any byte is copied.
        /// </summary>
        public Byte[] GetIndirectAddBytesX(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddr[i];

            return _byteArray;
        }
        public Byte[] GetIndirectAddBytesArrayX(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrArray_X[i];

            return _byteArray;
        }

        public Byte[] GetIndirectAddBytesArrayIndex(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrArrayIndex[i];

            return _byteArray;
        }

        public Byte[] GetIndirectAddBytesStartX(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrStartCoil[i];

            return _byteArray;
        }
        public Byte[] GetIndirectAddBytesStopX(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrStopCoil[i];

            return _byteArray;
        }
        public Byte[] GetIndirectAddBytesArrayY(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrArray_Y[i];

            return _byteArray;
        }

        public Byte[] GetIndirectAddBytesY(int piBarNo)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._xyPlotIndirectTagAddrY[i];

            return _byteArray;
        }
        /// <summary>
        /// Unlike the other getters, this one returns the stored per-reference-line array itself,
        /// because the new six-byte array is replaced before use. The result therefore has whatever
        /// length was stored, and changes made by the caller reach the shape's data.
        /// </summary>
        public Byte[] GetIndirectAddBytesRefLineX(int piBarNo, int RefLinenumber)
        {
            Byte[] _byteArray = new Byte[6];

            _byteArray = _xyPlotstTagAddr[piBarNo]._RefLineIndirectTagAddr[RefLinenumber];

            return _byteArray;
        }
        /// <summary>
        /// RefLinenumber picks the reference line within the entry, and only its first six bytes
        /// are copied.
        /// </summary>
        public Byte[] GetIndirectAddBytesRefLineY(int piBarNo, int RefLinenumber)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._RefLineIndirectTagAddrYY[RefLinenumber][i];

            return _byteArray;
        }
        public Byte[] GetIndirectAddBytesRefLineControlfeature(int piBarNo, int RefLinenumber)
        {
            Byte[] _byteArray = new Byte[6];

            for (int i = 0; i < _byteArray.Length; i++)
                _byteArray[i] = _xyPlotstTagAddr[piBarNo]._ControlFeatureRefLineIndirectTagAddrYY[RefLinenumber][i];

            return _byteArray;
        }

        /// <summary>
        /// Uses List&lt;string&gt;.Contains, so a name matches only if it is equal exactly, case
        /// included.
        /// </summary>
        public bool IsImageUsedIn_XYPlot(string strImage)
        {
            if (m_listImageName.Contains(strImage))
                return true;
            return false;
        }
        /// <summary>
        /// These temporary reference-line arrays are stored and returned by reference, with no copy
        /// or check.
        /// </summary>
        public double[][] _temp_RefLineHighLimitValue_X
        {
            set { _tempRefLineHighLimitValue_X = value; }
            get { return _tempRefLineHighLimitValue_X; }
        }
        public double[][] _TempReflineTagid_X
        {
            set { _tempReflineTagid_X = value; }
            get { return _tempReflineTagid_X; }
        }
        public double[][] _TempReflineTagid_Y
        {
            set { _tempReflineTagid_Y = value; }
            get { return _tempReflineTagid_Y; }
        }
        public double[][] _temp_RefLineHighLimitValue_Y
        {
            set { _tempRefLineHighLimitValue_Y = value; }
            get { return _tempRefLineHighLimitValue_Y; }
        }
        public double[] _temp_RefLineHighLimitValue_XX
        {
            set { _tempRefLineHighLimitValue_XX = value; }
            get { return _tempRefLineHighLimitValue_XX; }
        }
        public double[] _temp_RefLineHighLimitValue_YY
        {
            set { _tempRefLineHighLimitValue_YY = value; }
            get { return _tempRefLineHighLimitValue_YY; }
        }


        public byte BackGroundColorIndex
        {
            set { _trendBGColor = value; }
            get { return _trendBGColor; }
        }

        /// <summary>
        /// Properties that use _xyPlotstProperties read and write members of that record. The rest
        /// map onto plain fields.
        /// </summary>
        public byte DataType
        {
            set { _xyPlotstProperties._trendDataType = value; }
            get { return _xyPlotstProperties._trendDataType; }
        }

        public byte DataTypeY
        {
            set { _xyPlotstProperties._trendDataTypeY = value; }
            get { return _xyPlotstProperties._trendDataTypeY; }
        }

        public byte XYBackground
        {
            set { _xyPlotstProperties._trendBackground = value; }
            get { return _xyPlotstProperties._trendBackground; }
        }
        public byte XYBackgroundTheme
        {
            set { _xyPlotstProperties._trendBackgroundTheme = value; }
            get { return _xyPlotstProperties._trendBackgroundTheme; }
        }

        public byte XYPointerShape
        {
            set { _xyPlotstProperties._trendPointerShape = value; }
            get { return _xyPlotstProperties._trendPointerShape; }
        }

        public byte XYPointerSize
        {
            set { _xyPlotstProperties._trendPointerSize = value; }
            get { return _xyPlotstProperties._trendPointerSize; }
        }

        public int XYBackImageCount
        {
            set { _xyPlotstProperties._trendBackImageCount = value; }
            get { return _xyPlotstProperties._trendBackImageCount; }
        }

        public byte XYPlotType
        {
            set { _xyPlotstProperties._trendPlotType = value; }
            get { return _xyPlotstProperties._trendPlotType; }
        }

        public byte XYNo_OfPoints
        {
            set { _xyPlotstProperties._trendNo_OfPoints = value; }
            get { return _xyPlotstProperties._trendNo_OfPoints; }
        }

        /// <summary>
        /// The list is handed out by reference. IsImageUsedIn_XYPlot searches whichever list was
        /// last assigned, including changes made through this getter.
        /// </summary>
        public List<string> listImageName
        {
            get { return m_listImageName; }
            set { m_listImageName = value; }
        }

        public int XYRefreshTime
        {
            set { _xyPlotstProperties._trendRefreshTime = value; }
            get { return _xyPlotstProperties._trendRefreshTime; }
        }

        public byte XYTrendPlotStyle
        {
            set { _xyPlotstProperties._trendPlotStyle = value; }
            get { return _xyPlotstProperties._trendPlotStyle; }
        }

        public byte ErrorMessageColor
        {
            set { _xyPlotstProperties._trendErrTxtColorIndex = value; }
            get { return _xyPlotstProperties._trendErrTxtColorIndex; }
        }

        /// <summary>
        /// Besides storing the index, the setter picks the vertical offset LabelCheck subtracts
        /// when placing the X-axis caption. Indices 1 and 3 give 22 and any other value gives 12,
        /// so the caption sits 10 pixels higher for those two.
        /// </summary>
        public byte FontIndex
        {
            set
            {
                _xyPlotstProperties._trendFontSizeforErrorMessage = value;
                if ((value == 3) || (value == 1))
                    _xyPlotstProperties._trendErrMsgOffsetheight = 22;
                else
                    _xyPlotstProperties._trendErrMsgOffsetheight = 12;
            }

            get { return _xyPlotstProperties._trendFontSizeforErrorMessage; }

        }


        public byte ShowGrid
        {
            set { _trendGrid = value; }
            get { return _trendGrid; }
        }
        public byte GridColor
        {
            set { _xyPlotstProperties._trendGridColorIndex = value; }
            get { return _xyPlotstProperties._trendGridColorIndex; }
        }
        /// <summary>
        /// LabelCheck overwrites this field from LabelTextChar whenever the label is on, so a value
        /// set here lasts only until the next draw. LabelTextX_axis is overwritten on every draw.
        /// </summary>
        public string LabelText
        {
            set { _xyPlotLblText = value; }
            get { return _xyPlotLblText; }
        }
        /// <summary>
        /// For the five product IDs listed in LabelCheck, a value above 15 is reset to 1 on the
        /// next draw.
        /// </summary>
        public byte LabelColor
        {
            set { _trendLblColorIndex = value; }
            get { return _trendLblColorIndex; }
        }

        public CommonConstants.FontInfo LabelFont
        {
            set { _xyPlotLblFontInfo = value; }
            get { return _xyPlotLblFontInfo; }
        }

        public short[] LabelCharOfFaceName
        {
            set { _xyPlotLblCharOfFaceName = value; }
            get { return _xyPlotLblCharOfFaceName; }
        }

        /// <summary>
        /// These jagged arrays are indexed first by SimulationIndex. LabelCheck converts the
        /// selected row with UShortArrayToString.
        /// </summary>
        public UInt16[][] LabelTextChar
        {
            set { _xyPlotLabelTextChar = value; }
            get { return _xyPlotLabelTextChar; }
        }

        public string LabelTextX_axis
        {
            set { _xyPlotLblTextX_Axis = value; }
            get { return _xyPlotLblTextX_Axis; }
        }

        public UInt16[][] LabelTextCharX_axis
        {
            set { _xyPlotLabelTextCharX_axis = value; }
            get { return _xyPlotLabelTextCharX_axis; }
        }

        public UInt16[][] LabelTextCharY_axis
        {
            set { _xyPlotLabelTextCharY_axis = value; }
            get { return _xyPlotLabelTextCharY_axis; }
        }

        public Byte XLabelColor
        {
            set { _trendMajorXLabelTextColorIndex = value; }
            get { return _trendMajorXLabelTextColorIndex; }
        }

        public Byte YLabelColor
        {
            set { _trendMajorYLabelTextColorIndex = value; }
            get { return _trendMajorYLabelTextColorIndex; }
        }

        public short NoOfLanguage
        {
            set { _trendNoofLang = value; }
            get { return _trendNoofLang; }
        }

        public Byte NoofXGrids
        {
            set { _xyPlotstProperties._trendMajorDivX = value; }
            get { return _xyPlotstProperties._trendMajorDivX; }
        }
        public Byte NoofYGrids
        {
            set { _xyPlotstProperties._trendMajorDivY = value; }
            get { return _xyPlotstProperties._trendMajorDivY; }
        }

        public Byte Maximum
        {
            set { _xyPlotX_axisTagHighLimit = value; }
            get { return _xyPlotX_axisTagHighLimit; }
        }
        public Byte ReferenceLineMaximumX
        {
            set { _RefLineX_axisTagHighLimit = value; }
            get { return _RefLineX_axisTagHighLimit; }
        }
        public Byte[] ReferenceLineMaximumX_temp
        {
            set { _RefLineX_axisTagHighLimit_temp = value; }
            get { return _RefLineX_axisTagHighLimit_temp; }
        }

        public Byte[] ReferenceLineMaximumY_temp
        {
            set { _RefLineY_axisTagHighLimit_temp = value; }
            get { return _RefLineY_axisTagHighLimit_temp; }
        }

        public Byte[][] ReferenceLineMaximumX_temp_pointer
        {
            set { _RefLineX_axisTagHighLimit_temp_pointer = value; }
            get { return _RefLineX_axisTagHighLimit_temp_pointer; }
        }

        public Byte[][] ReferenceLineMaximumY_temp_pointer
        {
            set { _RefLineY_axisTagHighLimit_temp_pointer = value; }
            get { return _RefLineY_axisTagHighLimit_temp_pointer; }
        }

        public Byte ReferenceLineMaximumY
        {
            set { _RefLineY_axisTagHighLimit = value; }
            get { return _RefLineY_axisTagHighLimit; }
        }

        public byte[] xyPlotRefLineType
        {
            set { _xyPlotRefLineType = value; }
            get { return _xyPlotRefLineType; }
        }


        public Byte RefLineColor
        {
            set { _RefLineColorIndex = value; }
            get { return _RefLineColorIndex; }
        }

        public Byte xyPlotType
        {
            set { _xyPlotType = value; }
            get { return _xyPlotType; }
        }

        public Byte Minimum
        {
            set { _xyPlotX_axisTagLowLimit = value; }
            get { return _xyPlotX_axisTagLowLimit; }
        }

        public Byte MaximumY
        {
            set { _xyPlotY_axisTagHighLimit = value; }
            get { return _xyPlotY_axisTagHighLimit; }
        }

        public Byte MinimumY
        {
            set { _xyPlotY_axisTagLowLimit = value; }
            get { return _xyPlotY_axisTagLowLimit; }
        }

        public TagType HighLimitTagType
        {
            set { _xyPlotHighLimitTagType = value; }
            get { return _xyPlotHighLimitTagType; }
        }

        public TagType LowLimitTagType
        {
            set { _xyPlotLowLimitTagType = value; }
            get { return _xyPlotLowLimitTagType; }
        }

        /// <summary>
        /// Normally set through LanguageIndex. It selects which row of each label text array
        /// LabelCheck draws, so it must be below the row count of those arrays.
        /// </summary>
        public Byte SimulationIndex
        {
            set { _trendSimulationByte = value; }
            get { return _trendSimulationByte; }
        }
        public Byte Format
        {
            set { _trendmajorXFormat = value; }
            get { return _trendmajorXFormat; }
        }

        /// <summary>
        /// Any nonzero value turns on the label and both axis captions in LabelCheck.
        /// </summary>
        public Byte ObjectLabelCheck
        {
            set { _xyPlotObjlabelCheck = value; }
            get { return _xyPlotObjlabelCheck; }
        }

        public Byte ReferenceLineCheck
        {
            set { _ReferenceLineCheck = value; }
            get { return _ReferenceLineCheck; }
        }



        /// <summary>
        /// Bounds the tag loops in ReplaceTagID and IsShapeContainsTagID, so Tagid and Tagid_Y must
        /// be at least this long.
        /// </summary>
        public Byte NoofTags
        {
            set { _trendNoofTags = value; }
            get { return _trendNoofTags; }
        }
        public Byte NoofRefLine
        {
            set { _trendNoofRefLine = value; }
            get { return _trendNoofRefLine; }
        }
        /// <summary>
        /// Bounds all three reference-line tag loops in ReplaceTagID and IsShapeContainsTagID.
        /// </summary>
        public Byte NoofPointinRefLine
        {
            set { _trendNoofPointinRefLine = value; }
            get { return _trendNoofPointinRefLine; }
        }

        /// <summary>
        /// An empty string leaves the previous value in place. Null is not equal to "", so null is
        /// stored.
        /// </summary>
        public string ReflinePointName
        {
            set
            {
                if (value != "")
                    _xyPlotSel_Ref_Line_Point = value;
            }

            get { return _xyPlotSel_Ref_Line_Point; }
        }


        public Byte[] NoofPointinRefLinetemp
        {
            set { _trendNoofPointinRefLinetemp = value; }
            get { return _trendNoofPointinRefLinetemp; }
        }

        public Byte[] LabelTextLength
        {
            set { _xyPlotLabelTextLength = value; }
            get { return _xyPlotLabelTextLength; }
        }
        public Byte[,] Reference_Line_Label_Text_Length
        {
            set { _Reference_Line_Label_Text_Length = value; }
            get { return _Reference_Line_Label_Text_Length; }
        }

        public Byte[] LabelTextLengthX_axis
        {
            set { _xyPlotLabelTextLengthX_axis = value; }
            get { return _xyPlotLabelTextLengthX_axis; }
        }

        public Byte[] LabelTextLengthY_axis
        {
            set { _xyPlotLabelTextLengthY_axis = value; }
            get { return _xyPlotLabelTextLengthY_axis; }
        }

        public Byte[] TagColorIndex
        {
            set { _trendTagColorIndex = value; }
            get { return _trendTagColorIndex; }
        }

        public Byte[] LastPointColorIndex
        {
            set { _lastPointColorIndex = value; }
            get { return _lastPointColorIndex; }
        }

        public Byte[] LineColorIndex
        {
            set { _lineColorIndex = value; }
            get { return _lineColorIndex; }
        }
        public Byte[] RefLineColorIndexxxx
        {
            set { _RefLineColorIndexxxx = value; }
            get { return _RefLineColorIndexxxx; }
        }


        public Font xyPlotLblMappedFont
        {
            set { _xyPlotLblMappedFont = value; }
            get { return _xyPlotLblMappedFont; }
        }

        public Font Reference_Line_Label_MappedFont
        {
            set { _Reference_Line_Label_MappedFont = value; }
            get { return _Reference_Line_Label_MappedFont; }
        }

        public bool PicturByteFlag
        {
            set { _trendFlag = value; }
            get { return _trendFlag; }
        }

        /// <summary>
        /// The array itself is returned, so edits by ReplaceTagID and IsShapeContainsTagID show
        /// through this property and through the reference-line and Y variants.
        /// </summary>
        public int[] Tagid
        {
            set { _trendTagid = value; }
            get { return _trendTagid; }
        }
        public int[] _RefTagid
        {
            set { _ReflinetrendTagid = value; }
            get { return _ReflinetrendTagid; }
        }
        public int[] _RefTagidY
        {
            set { _ReflinetrendTagidY = value; }
            get { return _ReflinetrendTagidY; }
        }

        public int[] Tagid_Y
        {
            set { _trendTagid_Y = value; }
            get { return _trendTagid_Y; }
        }

        public int tagIDImageTag
        {
            set { _tagIDImageTag = value; }
            get { return _tagIDImageTag; }
        }

        /// <summary>
        /// The limit tag IDs are the scalar fields that ReplaceTagID rewrites and that
        /// IsShapeContainsTagID matches or resets.
        /// </summary>
        public int LowLimitTagid
        {
            set { _trendLowLimitTagid = value; }
            get { return _trendLowLimitTagid; }
        }

        public int HighLimitTagid
        {
            set { _trendHighLimitTagid = value; }
            get { return _trendHighLimitTagid; }
        }
        public int LowLimitTagidY
        {
            set { _trendLowLimitTagidY = value; }
            get { return _trendLowLimitTagidY; }
        }

        public int HighLimitTagidY
        {
            set { _trendHighLimitTagidY = value; }
            get { return _trendHighLimitTagidY; }
        }

        public string Tag
        {
            set { _xyPlotPointTagname = value; }
            get { return _xyPlotPointTagname; }
        }
        public string Tag_InRefLine
        {
            set { _xyPlotPointTagnameInRefLine = value; }
            get { return _xyPlotPointTagnameInRefLine; }
        }
        public string[] Tag_InRefLine_temp
        {
            set { _xyPlotPointTagnameInRefLine_temp = value; }
            get { return _xyPlotPointTagnameInRefLine_temp; }
        }

        public string ReferenceLineName
        {
            set { _referenceLinename = value; }
            get { return _referenceLinename; }
        }

        public Byte ShowScale
        {
            set { _trendLabelMajorX = value; }
            get { return _trendLabelMajorX; }
        }

        public Byte ShowValueScale
        {
            set { _trendLabelMajorY = value; }
            get { return _trendLabelMajorY; }
        }

        /// <summary>
        /// Read-only, so the count can only change inside the class.
        /// </summary>
        public uint ObjectCount
        {
            get { return _XYPlotObjectCount; }
        }

        public override int LanguageIndex
        {
            set
            {
                // Only the low byte goes to SimulationIndex, e.g. 0x0102 gives SimulationIndex 2,
                // while the getter still returns 0x0102. The mask keeps the value in 0–255, so
                // Convert.ToByte cannot overflow, even for negative input.
                SimulationIndex = Convert.ToByte(value & 0x00FF);
                _shapeLanguageIndex = value;
            }

            get { return _shapeLanguageIndex; }
        }
    }
}
