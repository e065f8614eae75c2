/*
 * Fills an XYTrend with its starting state. This covers label texts and fonts, axis ranges and
 * grid divisions, per-point color and tag-ID tables for up to 250 points, three reference lines of
 * three points each, and zeroed six-byte tag-address buffers. All of it happens in
 * SetDefaultProperties, which sets many fields in an early pass and again in a later pass; the
 * later assignment is the one left in place. Shared CommonConstants state (the QT-product check,
 * _XYSTYLE2, ShapeFont, the language list and the palette) chooses between alternative defaults.
 * Several array sizes come from values assigned earlier in the same method, so statement order
 * matters.
 */
using System;
using System.Drawing;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        /// <summary>
        /// Takes no parameters and reads shared state from CommonConstants. It also writes
        /// CommonConstants._XYSTYLE2 in the QT branch, so a call changes process-wide state and not
        /// only this instance.
        /// </summary>
        public void SetDefaultProperties()
        {
            // Some label texts set here are overwritten later in the method. _xyPlotLblTextX_Axis
            // ends as "X-Label", and the axis captions end as "X_Label" and "Y_Label".
            this._xyPlotLblText = "XY Plot";
            this._xyPlotLblTextX_Axis = "X_Label";
            this._trendGrid = (byte)0;
            // SetTTFFontInfo must fill the font info first, because the face-name buffer on the
            // next line takes its length from _fLenOfFaceName.
            CommonConstants.SetTTFFontInfo(ref this._xyPlotLblFontInfo);
            this._xyPlotLblCharOfFaceName = new short[(int)this._xyPlotLblFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", this._xyPlotLblCharOfFaceName);
            // The mapped font returned here is replaced later in the method by a plain 12-point
            // Arial Font, so this value does not survive the call.
            this._xyPlotLblMappedFont = CommonConstants.ConvertLogFontToFont(this._xyPlotLblLogFont, ref this._XYPlotLblFontInfo, this._xyPlotLblCharOfFaceName);
            // Same sequence as for the plot label: fill the font info, size the face-name buffer
            // from it, copy "Arial" in, then map the font.
            CommonConstants.SetTTFFontInfo(ref Reference_Line_Label_FontInfo);
            this._Reference_Line_Label_CharOfFaceName = new short[(int)this.Reference_Line_Label_FontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", this._Reference_Line_Label_CharOfFaceName);
            this._Reference_Line_Label_MappedFont = CommonConstants.ConvertLogFontToFont(this._Reference_Line_Label_LogFont, ref this.Reference_Line_Label_FontInfo, this._Reference_Line_Label_CharOfFaceName);

            // ShapeFont values 1 and 3 give an error-message offset height of 22. Every other
            // value, including 0, gives 12.
            if (ShapeFont == 1 || ShapeFont == 3)
                _xyPlotstProperties._trendErrMsgOffsetheight = 22;
            else
                _xyPlotstProperties._trendErrMsgOffsetheight = 12;

            // Caps the per-point tables at 250 entries. Several allocations below use the literal
            // 250 instead of this local, so changing only this value would leave those arrays at
            // 250 while loops bounded by Noof_Points run to the new count.
            int Noof_Points = 250;
            this._xyPlotPictAdd = 4;
            this._RefPictAdd = 4;
            // Convert.ToInt16 throws OverflowException if the language list holds more than 32767
            // entries.
            this._trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            // First allocation of the per-point color and reference-line tables. Most of these
            // fields are allocated again further down, and the later arrays are the ones kept.
            this._trendTagColorIndex = new byte[Noof_Points];
            this._lineColorIndex = new byte[Noof_Points];
            this._xyTruePointCol = new uint[Noof_Points];
            this._xyTrueLineCol = new uint[Noof_Points];
            this._RefLineTrueColorIndex = new uint[Noof_Points];
            this._RefLineColorIndexxxx = new byte[Noof_Points];
            this.Tag_InRefLine_temp = new string[Noof_Points];
            this._trendNoofPointinRefLinetemp = new byte[Noof_Points];
            this._tempRefLineHighLimitValue_X = new double[Noof_Points][];
            this._tempRefLineHighLimitValue_Y = new double[Noof_Points][];
            this._tempReflineTagid_X = new double[Noof_Points][];
            this._tempReflineTagid_Y = new double[Noof_Points][];
            this._reference_line_control_feature_tagID = new double[Noof_Points][];

            // Each of the 250 point slots starts with three reference-line points.
            for (int ino = 0; ino < _trendNoofPointinRefLinetemp.Length; ino++)
            {
                _trendNoofPointinRefLinetemp[ino] = 3;
            }
            // Jagged tables get one three-element row per point, matching the three reference-line
            // points per slot.
            for (int ino = 0; ino < _tempRefLineHighLimitValue_X.GetLength(0); ino++)
            {
                _tempRefLineHighLimitValue_X[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempReflineTagid_X.GetLength(0); ino++)
            {
                _tempReflineTagid_X[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempReflineTagid_Y.GetLength(0); ino++)
            {
                _tempReflineTagid_Y[ino] = new double[3];
            }
            for (int ino = 0; ino < _reference_line_control_feature_tagID.GetLength(0); ino++)
            {
                _reference_line_control_feature_tagID[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempRefLineHighLimitValue_Y.GetLength(0); ino++)
            {
                this._tempRefLineHighLimitValue_Y[ino] = new double[3];
            }
            // The grid count is 30. The major division counts assigned next are what size the grid
            // arrays.
            this._xyPlotstProperties._trendNoofGrids = (byte)30;
            this._trendLabelMajorX = (byte)1;
            this._trendLabelMajorY = (byte)1;
            // Trend range starts as X 0–100 and Y 0–200, while the plot range starts as 0–100 on
            // both axes.
            this._trendLowLimitValueX = 0.0;
            this._trendHighLimitValueX = 100.0;
            this._xyPlotHighLimitValue_X = 100.0;
            this._xyPlotHighLimitValue_Y = 100;
            this._xyPlotLowLimitValue_X = 0;
            this._xyPlotLowLimitValue_Y = 0;
            this._trendLowLimitValueY = 0.0;
            this._trendHighLimitValueY = 200.0;
            this._xyPlotX_axisTagLowLimit = (byte)0;
            // These division counts size the grid-coordinate and grid-label arrays later in the
            // method (divisions + 2), so they must be assigned before those allocations.
            this._xyPlotstProperties._trendMajorDivX = (byte)4;
            this._xyPlotstProperties._trendMajorDivY = (byte)4;
            this._xyPlotstProperties._trendBackground = (byte)0;
            this._xyPlotstProperties._trendBackgroundTheme = (byte)0;
            // QT products pick between two point-count and plot-type presets. Other products get
            // one point, and _trendPlotType is left untouched.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Clearing _XYSTYLE2 here means the style check near the end of this method sees
                // false. A QT product with the flag set therefore ends with _xyPlotStyle 0, two
                // points and plot type 1. The flag also stays cleared for later callers in the
                // same process.
                if (CommonConstants._XYSTYLE2)
                {
                    CommonConstants._XYSTYLE2 = false;
                    this._xyPlotStyle = (byte)0;
                    this._xyPlotstProperties._trendNo_OfPoints = (byte)2;
                    this._xyPlotstProperties._trendPlotType = (byte)1;
                }
                else
                {
                    this._xyPlotstProperties._trendNo_OfPoints = (byte)1;
                    this._xyPlotstProperties._trendPlotType = (byte)0;
                }

            }
            else
                this._xyPlotstProperties._trendNo_OfPoints = (byte)1;
            this._xyPlotstProperties._trendRefreshTime = 1000;
            this._xyPlotstProperties._trendPointerShape = (byte)0;
            this._xyPlotstProperties._trendPointerSize = (byte)0;
            this._xyPlotstProperties._trendPlotStyle = (byte)0;
            this._xyPlotstProperties._trendBackImageCount = (byte)0;
            // Second allocation pass. These fresh arrays replace the ones created above and are
            // what the fill loops below write into. LastPointColorIndex is allocated only here.
            this._trendTagColorIndex = new byte[250];
            LastPointColorIndex = new byte[250];
            this._lineColorIndex = new byte[250];
            this._RefLineColorIndexxxx = new byte[Noof_Points];
            this.Tag_InRefLine_temp = new string[Noof_Points];
            this._xyTruePointCol = new uint[250];
            this._xyTrueLineCol = new uint[250];
            this._RefLineTrueColorIndex = new uint[Noof_Points];

            // The jagged tables are replaced again, so their three-element rows have to be
            // recreated before the value-filling loops can index into them.
            this._tempRefLineHighLimitValue_X = new double[Noof_Points][];
            this._tempRefLineHighLimitValue_Y = new double[Noof_Points][];
            this._tempReflineTagid_X = new double[Noof_Points][];
            this._tempReflineTagid_Y = new double[Noof_Points][];
            this._reference_line_control_feature_tagID = new double[Noof_Points][];

            for (int ino = 0; ino < _tempRefLineHighLimitValue_X.GetLength(0); ino++)
            {
                _tempRefLineHighLimitValue_X[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempReflineTagid_X.GetLength(0); ino++)
            {
                _tempReflineTagid_X[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempReflineTagid_Y.GetLength(0); ino++)
            {
                _tempReflineTagid_Y[ino] = new double[3];
            }
            for (int ino = 0; ino < _reference_line_control_feature_tagID.GetLength(0); ino++)
            {
                _reference_line_control_feature_tagID[ino] = new double[3];
            }
            // Every reference-line high limit on X starts at 100. The Y side gets the same value
            // only after its rows are rebuilt further down.
            for (int ino = 0; ino < _tempRefLineHighLimitValue_X.GetLength(0); ino++)
            {
                for (int ij = 0; ij < 3; ij++)
                {
                    _tempRefLineHighLimitValue_X[ino][ij] = 100;

                }
            }
            // Reference-line X and Y tag IDs start as DefaultRegTagId. The control-feature table
            // below uses DefaultBitTagId instead.
            for (int ino = 0; ino < _tempReflineTagid_X.GetLength(0); ino++)
            {
                for (int ij = 0; ij < 3; ij++)
                {
                    _tempReflineTagid_X[ino][ij] = CommonConstants.DefaultRegTagId;

                }
            }
            for (int ino = 0; ino < _tempReflineTagid_Y.GetLength(0); ino++)
            {
                for (int ij = 0; ij < 3; ij++)
                {
                    _tempReflineTagid_Y[ino][ij] = CommonConstants.DefaultRegTagId;

                }
            }
            for (int ino = 0; ino < _reference_line_control_feature_tagID.GetLength(0); ino++)
            {
                for (int ij = 0; ij < 3; ij++)
                {
                    _reference_line_control_feature_tagID[ino][ij] = CommonConstants.DefaultBitTagId;

                }
            }
            // The Y high-limit rows are rebuilt here, just before the loop that writes 100 into
            // them. The fill has to come after this allocation or it would write into arrays that
            // are then discarded.
            for (int ino = 0; ino < _tempRefLineHighLimitValue_Y.GetLength(0); ino++)
            {
                this._tempRefLineHighLimitValue_Y[ino] = new double[3];
            }
            for (int ino = 0; ino < _tempRefLineHighLimitValue_Y.GetLength(0); ino++)
            {
                for (int ij = 0; ij < 3; ij++)
                {
                    _tempRefLineHighLimitValue_Y[ino][ij] = 100;

                }
            }

            // Each grid endpoint array holds divisions + 2 entries, which is 6 shorts with the 4
            // divisions set above. These arrays are not resized when the division counts are
            // assigned again later, and they stay in step only because the same value 4 is
            // written.
            this._trendTopLeftXofMajorYGrid = new short[(int)this._xyPlotstProperties._trendMajorDivY + 2];
            this._trendTopLeftYofMajorYGrid = new short[(int)this._xyPlotstProperties._trendMajorDivY + 2];
            this._trendBottomRightXofMajorYGrid = new short[(int)this._xyPlotstProperties._trendMajorDivY + 2];
            this._trendBottomRightYofMajorYGrid = new short[(int)this._xyPlotstProperties._trendMajorDivY + 2];
            this._trendTopLeftXofMajorXGrid = new short[(int)this._xyPlotstProperties._trendMajorDivX + 2];
            this._trendTopLeftYofMajorXGrid = new short[(int)this._xyPlotstProperties._trendMajorDivX + 2];
            this._trendBottomRightXofMajorXGrid = new short[(int)this._xyPlotstProperties._trendMajorDivX + 2];
            this._trendBottomRightYofMajorXGrid = new short[(int)this._xyPlotstProperties._trendMajorDivX + 2];
            // Major-axis label arrays use the same divisions + 2 sizing, so 6 entries per axis
            // with the current defaults.
            this._trendstMajorYLabel_T = new XYTrend.MajorYLabel[(int)this._xyPlotstProperties._trendMajorDivY + 2];
            this._trendstMajorXLabel = new XYTrend.MajorXLabel[(int)this._xyPlotstProperties._trendMajorDivX + 2];
            // Sized from simulation counts that this method does not set. A negative count makes
            // the allocation throw OverflowException.
            this._xyPlotsimulationValuebuffX = new double[_xyPlotsimulationValueX];
            this._xyPlotsimulationValuebuffY = new double[_xyPlotsimulationValueY];
            // Xaxis_LB copies the X-axis text as it stands right now ("X_Label"). Both axis
            // captions are reassigned near the end of the method.
            this.Yaxis_LB = "Pressure(in Bar)";
            this.Xaxis_LB = this._xyPlotLblTextX_Axis;
            _xyPlotObjlabelCheck = 0;
            // Nine label slots are created for the plot title. Each slot gets a buffer sized to
            // its default text in the loop further down.
            this._xyPlotLabelTextChar = new ushort[9][];
            this._xyPlotLabelTextLength = new byte[9];
            // this.NoofRefLine must be set before the next two allocations, which take their
            // second dimension from it. That gives a 9 × 3 length table and 9 rows of 3 label
            // buffers.
            this.NoofRefLine = 3;
            this._Reference_Line_Label_Text_Length = new byte[9, this.NoofRefLine];
            this.Reference_Line_Label_TextChar = new ushort[9][][];

            for (int iii = 0; iii < 9; iii++)
            {
                this.Reference_Line_Label_TextChar[iii] = new ushort[this.NoofRefLine][] ;
            }

            for (int iii = 0; iii < 9; iii++)
            {
                for (int iiii = 0; iiii < this.NoofRefLine; iiii++)
                {
                    // "RLabel" has 6 characters, so each reference-line label buffer starts as 6
                    // ushorts.
                    this._Reference_Line_Label_Text_Length[iii, iiii] = Convert.ToByte("RLabel".Length);
                    this.Reference_Line_Label_TextChar[iii][iiii] = new ushort[this._Reference_Line_Label_Text_Length[iii, iiii]];
                }
            }

            // Color indexes are derived from the palette size in ProductDataInfo.ColorArray.
            // Convert.ToByte throws OverflowException if the returned index falls outside 0–255.
            this._trendLblBgColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            this._trendLblColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this._xyPlotLblText = "XY Plot";
            this._xyPlotLabelTextCharX_axis = new ushort[9][];
            this._xyPlotLabelTextLengthX_axis = new byte[9];
            this._xyPlotLblTextX_Axis = "X-Label";
            this._xyPlotLabelTextCharY_axis = new ushort[9][];
            this._xyPlotLabelTextLengthY_axis = new byte[9];
            this._xyPlotLblTextY_Axis = "Y-Label";
            CommonConstants.SetTTFFontInfo(ref this._xyPlotLblFontInfo);
            this._xyPlotLblCharOfFaceName = new short[(int)this._xyPlotLblFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", this._xyPlotLblCharOfFaceName);
            this._xyPlotLblMappedFont = CommonConstants.ConvertLogFontToFont(this._xyPlotLblLogFont, ref this._xyPlotLblFontInfo, this._xyPlotLblCharOfFaceName);
            // Replaces the font just mapped from the log font with a fixed 12-point Arial. This is
            // the plot label font that remains after the call.
            this._xyPlotLblMappedFont = new Font("Arial", 12);
            CommonConstants.SetTTFFontInfo(ref Reference_Line_Label_FontInfo);
            this._Reference_Line_Label_CharOfFaceName = new short[(int)this.Reference_Line_Label_FontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", this._Reference_Line_Label_CharOfFaceName);
            this._Reference_Line_Label_MappedFont = CommonConstants.ConvertLogFontToFont(this._Reference_Line_Label_LogFont, ref this.Reference_Line_Label_FontInfo, this._Reference_Line_Label_CharOfFaceName);
            // Same replacement for the reference-line label font, which also ends as 12-point
            // Arial.
            this._Reference_Line_Label_MappedFont = new Font("Arial", 12);

            // For each of the nine slots, the buffers are sized to the exact length of their
            // default text (Label 5, X-Label 7, Y-Label 7, RLabel 6) and only then filled.
            // StringToUShortArray therefore always receives an array already allocated to that
            // length. The reference-line buffers are allocated anew here, replacing the ones built
            // earlier.
            for (int index = 0; index < 9; ++index)
            {
                this._xyPlotLabelTextLength[index] = Convert.ToByte("Label".Length);
                this._xyPlotLabelTextLengthX_axis[index] = Convert.ToByte("X-Label".Length);
                this._xyPlotLabelTextLengthY_axis[index] = Convert.ToByte("Y-Label".Length);
                this._xyPlotLabelTextChar[index] = new ushort[(int)this._xyPlotLabelTextLength[index]];
                this._xyPlotLabelTextCharX_axis[index] = new ushort[(int)this._xyPlotLabelTextLengthX_axis[index]];
                this._xyPlotLabelTextCharY_axis[index] = new ushort[(int)this._xyPlotLabelTextLengthY_axis[index]];
                for (int iiii = 0; iiii < this.NoofRefLine; iiii++)
                {
                    this._Reference_Line_Label_Text_Length[index, iiii] = Convert.ToByte("RLabel".Length);
                    this.Reference_Line_Label_TextChar[index][iiii] = new ushort[(int)this._Reference_Line_Label_Text_Length[index, iiii]];
                }
                CommonConstants.StringToUShortArray(Convert.ToString("Label"), this._xyPlotLabelTextChar[index]);
                CommonConstants.StringToUShortArray(Convert.ToString("X-Label"), this._xyPlotLabelTextCharX_axis[index]);
                CommonConstants.StringToUShortArray(Convert.ToString("Y-Label"), this._xyPlotLabelTextCharY_axis[index]);
                for (int iiii = 0; iiii < this.NoofRefLine; iiii++)
                {
                    CommonConstants.StringToUShortArray(Convert.ToString("RLabel"), this.Reference_Line_Label_TextChar[index][iiii]);
                }
            }
            // Background color index 26 matches the index used above for the label background.
            this._trendBGColor = (byte)26;
            this._trendNoofTags = (byte)4;
            // _NoOfPointNewStyle is 4 only until it is reset to 1 further down. The Y tag-array
            // fill below reads it while it is still 4.
            this._NoOfPointNewStyle = 4;
            this._trendNoofPointinRefLine = (byte)3;
            this._xyPlotstProperties._trendDataType = (byte)0;
            // Three reference-line points get X, Y and control tag IDs, all starting at
            // DefaultRegTagId.
            this._ReflinetrendTagid = new int[(int)this._trendNoofPointinRefLine];
            for (int index = 0; (long)index < (long)this._trendNoofPointinRefLine; ++index)
                this._ReflinetrendTagid[index] = CommonConstants.DefaultRegTagId;
            this._ReflinetrendTagidY = new int[(int)this._trendNoofPointinRefLine];
            for (int index = 0; (long)index < (long)this._trendNoofPointinRefLine; ++index)
                this._ReflinetrendTagidY[index] = CommonConstants.DefaultRegTagId;
            this._reference_line_control_tagID = new int[(int)this._trendNoofPointinRefLine];
            for (int index = 0; (long)index < (long)this._trendNoofPointinRefLine; ++index)
                this._reference_line_control_tagID[index] = CommonConstants.DefaultRegTagId;
            // _trendTagid holds one ID per tag (4 entries). _trendTagidArray_X covers all 250
            // points and every entry is set to DefaultRegTagId.
            this._trendTagid = new int[(int)this._trendNoofTags];
            this._trendTagidArray_X = new int[250];
            for (int index = 0; (long)index < (long)this._trendNoofTags; ++index)
            {
                this._trendTagid[index] = CommonConstants.DefaultRegTagId;
            }
            for (int index = 0; (long)index < (long)250; ++index)
            {
                this._trendTagidArray_X[index] = CommonConstants.DefaultRegTagId;
            }
            this._trendTagid_Y = new int[(int)this._trendNoofTags];
            this._trendTagidArray_Y = new int[250];
            for (int index = 0; (long)index < (long)this._trendNoofTags; ++index)
            {
                this._trendTagid_Y[index] = CommonConstants.DefaultRegTagId;
            }
            // The loop is bounded by _NoOfPointNewStyle, which is 4 here. Only entries 0–3 of the
            // 250-entry Y array receive DefaultRegTagId, and the rest keep the int default 0.
            for (int index = 0; (long)index < (long)this._NoOfPointNewStyle; ++index)
                this._trendTagidArray_Y[index] = CommonConstants.DefaultRegTagId;
            // Default names for the first plot point, the first reference line and its first
            // point.
            this._xyPlotPointTagname = "Point1";
            this._referenceLinename = "Ref. Line 1";
            this._xyPlotPointTagnameInRefLine = "R-Point1";
            this._xyPlotSel_Ref_Line_Point = "R-Point1";
            // TagAddr elements are modified through the array index without being constructed.
            // That only works because TagAddr is a value type; with a reference type every element
            // would be null.
            this._xyPlotstTagAddr = new XYTrend.TagAddr[Noof_Points];

            // Low/high limit tag addresses are six bytes each, with X and Y variants. The Y
            // buffers are allocated before the shared zeroing loop.
            this._xyPlotstTagData._xyPlotLowHighTagDirectAddr = new byte[6];
            this._xyPlotstTagData._xyPlotLowHighTagIndirectAddr = new byte[6];
            this._xyPlotstTagData._xyPlotLowLimitTagDirectAddr = new byte[6];
            this._xyPlotstTagData._xyPlotLowLimitTagIndirectAddr = new byte[6];
            // Each point gets six rows of six bytes for every reference-line address family.
            // Direct and indirect arrays of a pair get the same row count, which the loops below
            // rely on: each loop is bounded by one array's length and writes both.
            for (int index1 = 0; index1 < Noof_Points; ++index1)
            {
                this._xyPlotstTagAddr[index1]._RefLineDirectTagAddr = new byte[6][];
                this._xyPlotstTagAddr[index1]._RefLineDirectTagAddrYY = new byte[6][];
                this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddr = new byte[6][];
                this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddrYY = new byte[6][];
                this._xyPlotstTagAddr[index1]._ControlFeatureRefLineDirectTagAddr = new byte[6][];
                this._xyPlotstTagAddr[index1]._ControlFeatureRefLineIndirectTagAddrYY = new byte[6][];

                for (int iii = 0; iii < this._xyPlotstTagAddr[index1]._RefLineDirectTagAddr.GetLength(0) ; iii++)
                {
                    this._xyPlotstTagAddr[index1]._RefLineDirectTagAddr[iii] = new byte[6];
                    this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddr[iii] = new byte[6];

                }
                for (int iii = 0; iii < this._xyPlotstTagAddr[index1]._RefLineDirectTagAddrYY.GetLength(0); iii++)
                {
                    this._xyPlotstTagAddr[index1]._RefLineDirectTagAddrYY[iii] = new byte[6];
                    this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddrYY[iii] = new byte[6];

                }
                for (int iii = 0; iii < this._xyPlotstTagAddr[index1]._ControlFeatureRefLineDirectTagAddr.GetLength(0); iii++)
                {
                    this._xyPlotstTagAddr[index1]._ControlFeatureRefLineDirectTagAddr[iii] = new byte[6];
                    this._xyPlotstTagAddr[index1]._ControlFeatureRefLineIndirectTagAddrYY[iii] = new byte[6];

                }
               
            }
            // Zeroes every byte of the reference-line address rows for all 250 points, walking
            // each direct/indirect pair together.
            for (int index1 = 0; index1 < Noof_Points; ++index1)
            {
                for (int index2 = 0; index2 < this._xyPlotstTagAddr[index1]._RefLineDirectTagAddr.Length; ++index2)
                {
                    for (int index3 = 0; index3 < 6; ++index3)
                    {
                        this._xyPlotstTagAddr[index1]._RefLineDirectTagAddr[index2][index3] = Convert.ToByte(0);
                        this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddr[index2][index3] = Convert.ToByte(0);
                    }
                }
                for (int index2 = 0; index2 < this._xyPlotstTagAddr[index1]._RefLineDirectTagAddrYY.Length; ++index2)
                {
                    for (int index3 = 0; index3 < 6; ++index3)
                    {
                        this._xyPlotstTagAddr[index1]._RefLineDirectTagAddrYY[index2][index3] = Convert.ToByte(0);
                        this._xyPlotstTagAddr[index1]._RefLineIndirectTagAddrYY[index2][index3] = Convert.ToByte(0);
                    }
                }
                for (int index2 = 0; index2 < this._xyPlotstTagAddr[index1]._ControlFeatureRefLineDirectTagAddr.Length; ++index2)
                {
                    for (int index3 = 0; index3 < 6; ++index3)
                    {
                        this._xyPlotstTagAddr[index1]._ControlFeatureRefLineDirectTagAddr[index2][index3] = Convert.ToByte(0);
                        this._xyPlotstTagAddr[index1]._ControlFeatureRefLineIndirectTagAddrYY[index2][index3] = Convert.ToByte(0);
                    }
                }
            }

            // The Y limit buffers must exist before the next loop, which writes X and Y variants
            // in the same iteration.
            this._xyPlotstTagData._xyPlotLowHighTagDirectAddrY = new byte[6];
            this._xyPlotstTagData._xyPlotLowHighTagIndirectAddrY = new byte[6];
            this._xyPlotstTagData._xyPlotLowLimitTagDirectAddrY = new byte[6];
            this._xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY = new byte[6];
            for (int index = 0; index < 6; ++index)
            {
                this._xyPlotstTagData._xyPlotLowHighTagDirectAddr[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowHighTagIndirectAddr[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowLimitTagDirectAddr[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowLimitTagIndirectAddr[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowHighTagDirectAddrY[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowHighTagIndirectAddrY[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowLimitTagDirectAddrY[index] = (byte)0;
                this._xyPlotstTagData._xyPlotLowLimitTagIndirectAddrY[index] = (byte)0;
            }
            // Each point's own X and Y tag addresses get six direct and six indirect bytes, all
            // zero.
            for (int index1 = 0; index1 < Noof_Points; ++index1)
            {
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddr = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddr = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrY = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrY = new byte[6];
                for (int index2 = 0; index2 < 6; ++index2)
                {
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddr[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddr[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrY[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrY[index2] = (byte)0;
                }
            }
            // Color.FromArgb(255, 208, 48, 0).ToArgb() is the negative int 0xFFD03000. The uint
            // cast keeps the bit pattern (4291833856) in the default unchecked context. The loop
            // writes through XYPlotTruePointCol, so that array must already hold at least
            // Noof_Points entries.
            for (int index = 0; (long)index < (long)Noof_Points; ++index)
            {
                this.XYPlotTruePointCol[index] = (uint)Color.FromArgb(byte.MaxValue, 208, 48, 0).ToArgb();
                this._trendTagColorIndex[index] = (byte)47;
            }
            for (int index = 0; (long)index < (long)Noof_Points; ++index)
            {
                // Every point's last-point color index starts at 235.
                LastPointColorIndex[index] = (byte)235;
            }

            // Line colors use the same packed value and index 47 as the point colors.
            for (int index = 0; (long)index < (long)Noof_Points; ++index)
            {
                this._xyTrueLineCol[index] = (uint)Color.FromArgb(byte.MaxValue, 208, 48, 0).ToArgb();
                this._lineColorIndex[index] = (byte)47;
            }

            // This local hides the NoofRefLine member for the rest of the method. Unqualified
            // NoofRefLine now means this local 3, while this.NoofRefLine is the member set
            // earlier.
            int NoofRefLine = 3;
            this._xyPlotRefLineType = new byte[NoofRefLine];
            this._RefLineX_axisTagHighLimit_temp = new byte[NoofRefLine];
            this._RefLineY_axisTagHighLimit_temp = new byte[NoofRefLine];
            _tempRefLineHighLimitValue_XX = new double[NoofRefLine];
            _tempRefLineHighLimitValue_YY = new double[NoofRefLine];
            for (int ino = 0; ino < NoofRefLine; ino++)
            {
                // Requires _RefLineX_axisTagHighLimit_temp_pointer and its Y counterpart to
                // already hold at least three slots, since this method only fills them. Each slot
                // gets a three-byte array sized from the temp arrays allocated just above.
                _RefLineX_axisTagHighLimit_temp_pointer[ino] = new byte[_RefLineX_axisTagHighLimit_temp.Length];
                _RefLineY_axisTagHighLimit_temp_pointer[ino] = new byte[_RefLineY_axisTagHighLimit_temp.Length];
                this._xyPlotRefLineType[ino] = (byte)0;
                this._RefLineX_axisTagHighLimit_temp[ino] = (byte)0;
                this._RefLineY_axisTagHighLimit_temp[ino] = (byte)0;
            }
            // Final axis captions, replacing "Pressure(in Bar)" and the earlier copied X text.
            this.Xaxis_LB = "X_Label";
            this.Yaxis_LB = "Y_Label";
            // The grid is switched on here (_trendGrid 1 replaces the earlier 0). The division
            // counts are rewritten as 4, matching the sizes already used for the grid arrays.
            this._xyPlotstProperties._trendGridColorIndex = (byte)241;
            this._trendGrid = (byte)1;
            this._xyPlotstProperties._trendMajorDivX = (byte)4;
            this._xyPlotstProperties._trendMajorDivY = (byte)4;
            this._xyPlotstProperties._trendErrTxtColorIndex = (byte)241;
            // Color.FromArgb(255, 48, 48, 240) packs to 0xFF3030F0, which is 4281348336 as uint.
            // Grid lines and error text share this color.
            this._xyGridTrueCol = (uint)Color.FromArgb(byte.MaxValue, 48, 48, 240).ToArgb();
            this._xyErrMsgTrueCol = (uint)Color.FromArgb(byte.MaxValue, 48, 48, 240).ToArgb();
            // _XYSTYLE2 is true here only when the QT branch above did not clear it, i.e. for
            // non-QT products with the flag set. Those end with style 1; all other cases end with
            // style 0.
            if (!CommonConstants._XYSTYLE2)
                this._xyPlotStyle = (byte)0;
            else
                this._xyPlotStyle = (byte)1;
            // New-style defaults: one point, point radius 7, line width 1, and retain and
            // memory-full action both 0.
            this._NoOfPointNewStyle = 1;
            this._xyRetainDataNewStyle = (byte)0;
            this._xyNewPointRadious = (byte)7;
            this._xyLineWidth = (byte)1;
            this._xyActionAftMemoryFullNewStyle = (byte)0;
            this._xyPOINTStyle = (byte)0;
            // Each of the 250 points gets six-byte direct and indirect address buffers for the X
            // and Y arrays, start and stop coils, and the array index.
            for (int index1 = 0; index1 < Noof_Points; ++index1)
            {
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArray_X = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArray_X = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArray_Y = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArray_Y = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrStartCoil = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrStopCoil = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrStartCoil = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrStopCoil = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArrayIndex = new byte[6];
                this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArrayIndex = new byte[6];
                for (int index2 = 0; index2 < 6; ++index2)
                {
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArray_X[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArray_X[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArray_X[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArray_Y[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrStartCoil[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrStopCoil[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrStartCoil[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrStopCoil[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotDirectTagAddrArrayIndex[index2] = (byte)0;
                    this._xyPlotstTagAddr[index1]._xyPlotIndirectTagAddrArrayIndex[index2] = (byte)0;
                }
            }
            // Called after all label buffers and the language count exist, so it runs against
            // fully allocated label state.
            SetLanguageID(CommonConstants.LanguageIdList);
            // The image tag starts unassigned with the default register tag ID, like the other
            // tag-ID fields in this method.
            this.tagIDImageTag = CommonConstants.DefaultRegTagId;
        }

    }
}
