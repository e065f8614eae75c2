/*
 * Builds an XY plot shape as a copy of another one and paints that shape's background, border and
 * label divider. The copy constructor resets the new object through SetDefaultProperties, then
 * copies geometry, label text buffers, colours, plot settings and tag-address buffers from the
 * source. It clones or refills the label and address arrays so the copy owns its own buffers. When
 * CommonConstants._isCopyPasteAnotherInstance is set, the scalar and per-point tag IDs pass
 * through CommonConstants.GetTagID. DrawBorder puts the corners in order in the tx1, ty1, tx2 and
 * ty2 fields and fills the background, and DrawObjectLabel then reads those same fields to place a
 * divider line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        #region Constructor

        public XYTrend(XYTrend pB)
        {
            // The font and text-metric records are created fresh before SetDefaultProperties runs.
            // Every value assigned after that call overrides whatever default it set for the same
            // field.
            _xyPlotLblLogFont = new CommonConstants.LOGFONT();
            _Reference_Line_Label_LogFont = new CommonConstants.LOGFONT();
            _trendLblTextMetric = new CommonConstants.TEXTMETRIC();
            SetDefaultProperties();
            _shapeTL.X = pB._shapeTL.X;
            _shapeTL.Y = pB._shapeTL.Y;
            _shapeBR.X = pB._shapeBR.X;
            _shapeBR.Y = pB._shapeBR.Y;
            // The object size is the unmanaged (marshalled) size of the _shapeEV3Shape record plus
            // the length of ShapeIndirectAddressTag. The same total is stored both in the record's
            // own size field and in _shapeObjectSize.
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
            _shapeEV3Shape._ObjectType = Convert.ToByte(97);
            _shapeZLevel = pB._shapeZLevel;
            _shapeID = DrawingObjects.XYTREND;
            ShapeName = CommonConstants.StrXYPlot;
            // The ID counter is pre-incremented and the new value is stored in both fields. For
            // example, a counter at 4 becomes 5, and _XYPlotObjectCount also reads 5.
            _XYPlotObjectCount = _xYPlotObjectID = ++_xYPlotObjectID;
            // Clone gives the copy its own face-name arrays, so later edits to one object's arrays
            // do not show in the other's.
            _xyPlotLblCharOfFaceName = (short[])pB._xyPlotLblCharOfFaceName.Clone();
            _Reference_Line_Label_CharOfFaceName = (short[])pB._Reference_Line_Label_CharOfFaceName.Clone();
            _xyPlotGrid = pB._xyPlotGrid;
            _xyPlotPictAdd = pB._xyPlotPictAdd;
            _RefPictAdd = pB._RefPictAdd;
            _xyPlotObjlabelCheck = pB._xyPlotObjlabelCheck;
            _trendNoofLang = pB._trendNoofLang;
            _xyPlotPictAdd = pB._xyPlotPictAdd;
            _RefPictAdd = pB._RefPictAdd;
            _trendNoofTags = pB._trendNoofTags;
            _NoOfPointNewStyle = pB._NoOfPointNewStyle;
            _trendLabelMajorX = pB._trendLabelMajorX;
            _trendLabelMajorY = pB._trendLabelMajorY;
            _Reference_Line_label_Check = pB._Reference_Line_label_Check;
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < Reference_Line_Label_TextChar.Length; j++)
                    _xyPlotLabelTextChar[i] = (UInt16[])pB._xyPlotLabelTextChar[i].Clone();
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < NoofRefLine; j++)
                    for (int k = 0; k < Reference_Line_Label_TextChar.Length; k++)
                        _Reference_Line_Label_Text_Length[i, j] = pB._Reference_Line_Label_Text_Length[i, j];
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < NoofRefLine; j++)
                    for (int k = 0; k < Reference_Line_Label_TextChar.Length; k++)
                        _Reference_Line_label_TextChar[i][j] = (UInt16[])pB._Reference_Line_label_TextChar[i][j].Clone();
            for (int i = 0; i < pB._xyPlotLabelTextChar.Length; i++)
                Array.Copy(pB._xyPlotLabelTextChar[i], _xyPlotLabelTextChar[i], pB._xyPlotLabelTextChar[i].Length);
            for (int i = 0; i < pB._Reference_Line_label_TextChar.Length; i++)
                Array.Copy(pB._Reference_Line_label_TextChar[i], _Reference_Line_label_TextChar[i], pB._Reference_Line_label_TextChar[i].Length);
            // Only the first nine X-axis label buffers are cloned here, so the source must hold at
            // least nine entries or indexing throws.
            for (int i = 0; i < 9; i++)
                _xyPlotLabelTextCharX_axis[i] = (UInt16[])pB._xyPlotLabelTextCharX_axis[i].Clone();
            for (int i = 0; i < pB._xyPlotLabelTextChar.Length; i++)
                Array.Copy(pB._xyPlotLabelTextCharX_axis[i], _xyPlotLabelTextCharX_axis[i], pB._xyPlotLabelTextCharX_axis[i].Length);

            // Only the first nine Y-axis label buffers are cloned, as for the X axis, so the
            // source must hold at least nine.
            for (int i = 0; i < 9; i++)
                _xyPlotLabelTextCharY_axis[i] = (UInt16[])pB._xyPlotLabelTextCharY_axis[i].Clone();
            for (int i = 0; i < pB._xyPlotLabelTextChar.Length; i++)
                Array.Copy(pB._xyPlotLabelTextCharY_axis[i], _xyPlotLabelTextCharY_axis[i], pB._xyPlotLabelTextCharY_axis[i].Length);

            // The label lengths are cloned into a new byte array, so the copy's lengths change
            // independently of the source.
            _xyPlotLabelTextLength = (byte[])pB._xyPlotLabelTextLength.Clone();
            pB._xyPlotLabelTextLength.CopyTo(_xyPlotLabelTextLength, 0);
            // The shape font is taken from the source's error-message font size held in its plot
            // properties, not from a separate label font setting.
            ShapeFont = pB._xyPlotstProperties._trendFontSizeforErrorMessage;
            _xyPlotLabelTextLengthX_axis = (byte[])pB._xyPlotLabelTextLengthX_axis.Clone();
            pB._xyPlotLabelTextLengthX_axis.CopyTo(_xyPlotLabelTextLengthX_axis, 0);
            _xyPlotLabelTextLengthY_axis = (byte[])pB._xyPlotLabelTextLengthY_axis.Clone();
            pB._xyPlotLabelTextLengthY_axis.CopyTo(_xyPlotLabelTextLengthY_axis, 0);
            _trendLblBgColorIndex = pB._trendLblBgColorIndex;
            pB._xyPlotLblCharOfFaceName.CopyTo(_xyPlotLblCharOfFaceName, 0);
            pB._Reference_Line_Label_CharOfFaceName.CopyTo(_Reference_Line_Label_CharOfFaceName, 0);
            _trendLblColorIndex = pB._trendLblColorIndex;
            // The pending-conversion flag is copied as it is. If the source had not yet built its
            // mapped font, DrawBorder on the copy will rebuild it on its first call.
            _xyPlotLblConvertToLogFont = pB._xyPlotLblConvertToLogFont;
            _XYPlotLblFontInfo = pB._XYPlotLblFontInfo;
            _xyPlotLblLogFont = pB._xyPlotLblLogFont;
            _Reference_Line_Label_LogFont = pB._Reference_Line_Label_LogFont;
            _xyPlotLblMappedFont = pB._xyPlotLblMappedFont;
            // String.Copy creates a separate string instance holding the same label text.
            _xyPlotLblText = String.Copy(pB._xyPlotLblText);
            _trendMajorXColorIndex = pB._trendMajorXColorIndex;
            _trendMajorXLabelTextColorIndex = pB._trendMajorXLabelTextColorIndex;
            _trendMajorYColorIndex = pB._trendMajorYColorIndex;
            _trendMajorYLabelTextColorIndex = pB._trendMajorYLabelTextColorIndex;
            _trendNoofTags = pB._trendNoofTags;
            _NoOfPointNewStyle = pB._NoOfPointNewStyle;
            _xyPlotstProperties._trendMajorDivX = pB._xyPlotstProperties._trendMajorDivX;
            _xyPlotstProperties._trendMajorDivY = pB._xyPlotstProperties._trendMajorDivY;
            _xyPlotstProperties._trendErrMsgOffsetheight = pB._xyPlotstProperties._trendErrMsgOffsetheight;
            _shapeLineWidth = pB._shapeLineWidth;
            _rectanglePixelArray = pB._rectanglePixelArray;
            _trendFlag = pB._trendFlag;
            _xyPlotAdjustByte = pB._xyPlotAdjustByte;
            ShapeDrawFlag = pB.ShapeDrawFlag;
            // These arrays are allocated fresh with 4 and 250 slots. The loops below index them up
            // to NoofRefLine and 250, so NoofRefLine must not exceed 4 here.
            _trendTagid = new int[4];
            _trendTagidArray_X = new int[250];

            // NoofRefLine at this point still holds the value left by SetDefaultProperties,
            // because the source's count is copied only further down. Every loop bounded by
            // NoofRefLine before that assignment runs over the default count.
            for (int i = 0; i < NoofRefLine; i++)
            {

                _trendTagid[i] = pB._trendTagid[i];
                // When the paste targets another instance, each copied tag ID is replaced by the
                // value GetTagID returns for it. Otherwise the source's ID is kept unchanged.
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    int tt = CommonConstants.GetTagID(_trendTagid[i]);
                    _trendTagid[i] = tt;
                }
            }

            // The per-point X tag IDs are translated through GetTagID when pasting into another
            // instance.
            for (int i = 0; i < 250; i++)
            {
                _trendTagidArray_X[i] = pB._trendTagidArray_X[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                    _trendTagidArray_X[i] = CommonConstants.GetTagID(_trendTagidArray_X[i]);
            }
            // The array takes the source's length, but only the first NoofRefLine entries are
            // copied and remapped. The remaining slots stay 0.
            _ReflinetrendTagid = new int[pB._ReflinetrendTagid.Length];
            for (int i = 0; i < NoofRefLine; i++)
            {
                _ReflinetrendTagid[i] = pB._ReflinetrendTagid[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    int tt = CommonConstants.GetTagID(_ReflinetrendTagid[i]);
                    _ReflinetrendTagid[i] = tt;
                }
            }
            // The Y reference-line IDs are sized to the source's array, and only the first
            // NoofRefLine entries are copied and remapped, as for X.
            _ReflinetrendTagidY = new int[pB._ReflinetrendTagidY.Length];
            for (int i = 0; i < NoofRefLine; i++)
            {
                _ReflinetrendTagidY[i] = pB._ReflinetrendTagidY[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    int tt = CommonConstants.GetTagID(_ReflinetrendTagidY[i]);
                    _ReflinetrendTagidY[i] = tt;
                }
            }
            _RefLineColorIndexxxx = pB._RefLineColorIndexxxx;
            _RefLineTrueColorIndex = pB._RefLineTrueColorIndex;

            // A new block of 250 tag-address records is built with every buffer allocated fresh.
            // Each plain buffer gets six bytes, and each reference-line field gets three six-byte
            // buffers. The CopyTo calls below therefore write into memory owned by the copy.
            _xyPlotstTagAddr = new TagAddr[250];
            for (int i = 0; i < _xyPlotstTagAddr.Length; i++)
            {
                _xyPlotstTagAddr[i]._ControlFeatureRefLineDirectTagAddr = new byte[3][];
                _xyPlotstTagAddr[i]._ControlFeatureRefLineIndirectTagAddrYY = new byte[3][];
                _xyPlotstTagAddr[i]._RefLineDirectTagAddr = new byte[3][];
                _xyPlotstTagAddr[i]._RefLineDirectTagAddrYY = new byte[3][];
                _xyPlotstTagAddr[i]._RefLineIndirectTagAddr = new byte[3][];
                _xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY = new byte[3][];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddr = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrY = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddr = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrY = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_X = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_Y = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_X = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_Y = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrStartCoil = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrStopCoil = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStartCoil = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStopCoil = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotDirectTagAddrArrayIndex = new byte[6];
                _xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArrayIndex = new byte[6];
                // Each source buffer is copied into its matching six-byte target. CopyTo throws
                // ArgumentException if a source buffer is longer than six bytes.
                for (int j = 0; j < 3; j++)
                {
                    _xyPlotstTagAddr[i]._ControlFeatureRefLineDirectTagAddr[j] = new byte[6];
                    _xyPlotstTagAddr[i]._ControlFeatureRefLineIndirectTagAddrYY[j] = new byte[6];
                    _xyPlotstTagAddr[i]._RefLineDirectTagAddr[j] = new byte[6];
                    _xyPlotstTagAddr[i]._RefLineDirectTagAddrYY[j] = new byte[6];
                    _xyPlotstTagAddr[i]._RefLineIndirectTagAddr[j] = new byte[6];
                    _xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY[j] = new byte[6];
                    pB._xyPlotstTagAddr[i]._ControlFeatureRefLineDirectTagAddr[j].CopyTo(_xyPlotstTagAddr[i]._ControlFeatureRefLineDirectTagAddr[j], 0);
                    pB._xyPlotstTagAddr[i]._ControlFeatureRefLineIndirectTagAddrYY[j].CopyTo(_xyPlotstTagAddr[i]._ControlFeatureRefLineIndirectTagAddrYY[j], 0);
                    pB._xyPlotstTagAddr[i]._RefLineDirectTagAddr[j].CopyTo(_xyPlotstTagAddr[i]._RefLineDirectTagAddr[j], 0);
                    pB._xyPlotstTagAddr[i]._RefLineDirectTagAddrYY[j].CopyTo(_xyPlotstTagAddr[i]._RefLineDirectTagAddrYY[j], 0);
                    pB._xyPlotstTagAddr[i]._RefLineIndirectTagAddr[j].CopyTo(_xyPlotstTagAddr[i]._RefLineIndirectTagAddr[j], 0);
                    pB._xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY[j].CopyTo(_xyPlotstTagAddr[i]._RefLineIndirectTagAddrYY[j], 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddr.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddr, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddrY.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddrY, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddr.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddr, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddrY.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddrY, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_X.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_X, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_Y.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddrArray_Y, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_X.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_X, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_Y.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddrArray_Y, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddrStartCoil.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddrStartCoil, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotDirectTagAddrStopCoil.CopyTo(_xyPlotstTagAddr[i]._xyPlotDirectTagAddrStopCoil, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStartCoil.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStartCoil, 0);
                    pB._xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStopCoil.CopyTo(_xyPlotstTagAddr[i]._xyPlotIndirectTagAddrStopCoil, 0);
                    pB._xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex.CopyTo(_xyPlotstTagAddr[0]._xyPlotDirectTagAddrArrayIndex, 0);
                    pB._xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex.CopyTo(_xyPlotstTagAddr[0]._xyPlotIndirectTagAddrArrayIndex, 0);
                }
            }
            // The single array-index tag ID is remapped under the same flag as the other tag IDs.
            _arrayIndex_tagID = pB._arrayIndex_tagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tt = CommonConstants.GetTagID(_arrayIndex_tagID);
                _arrayIndex_tagID = tt;
            }
            Reference_Line_Control_Feature_showforALL = pB.Reference_Line_Control_Feature_showforALL;
            _reference_line_control_tagID = new int[pB._reference_line_control_feature_tagID.Length];
            for (int i = 0; i < NoofRefLine; i++)
            {
                _reference_line_control_tagID[i] = pB._reference_line_control_tagID[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    int tt = CommonConstants.GetTagID(_reference_line_control_tagID[i]);
                    _reference_line_control_tagID[i] = tt;
                }
            }
            // The Y tag-ID arrays mirror the X ones: 4 scalar slots and 250 per-point slots, both
            // filled below.
            _trendTagid_Y = new int[4];
            _trendTagidArray_Y = new int[250];

            for (int i = 0; i < NoofRefLine; i++)
            {

                _trendTagid_Y[i] = pB._trendTagid_Y[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    int tt = CommonConstants.GetTagID(_trendTagid_Y[i]);
                    _trendTagid_Y[i] = tt;
                }
            }
            // The per-point Y tag IDs are translated through GetTagID, as for X.
            for (int i = 0; i < 250; i++)
            {
                _trendTagidArray_Y[i] = pB._trendTagidArray_Y[i];
                if (CommonConstants._isCopyPasteAnotherInstance)
                    _trendTagidArray_Y[i] = CommonConstants.GetTagID(_trendTagidArray_Y[i]);
            }
            ReferenceLineCheck = pB.ReferenceLineCheck;
            // From here on, NoofRefLine is the source's count, so the reference-line loops below
            // run over the source's number of lines. The copy's rows for those lines must already
            // exist.
            NoofRefLine = pB.NoofRefLine;
            NoofPointinRefLinetemp = pB.NoofPointinRefLinetemp;
            xyPlotRefLineType = pB.xyPlotRefLineType;
            ReferenceLineMaximumX_temp_pointer = pB.ReferenceLineMaximumX_temp_pointer;
            ReferenceLineMaximumY_temp_pointer = pB.ReferenceLineMaximumY_temp_pointer;
            // The temporary reference-line tag IDs are copied element by element with no GetTagID
            // remapping, even when _isCopyPasteAnotherInstance is set.
            for (int k = 0; k < NoofRefLine; k++)
            {
                for (int i = 0; i < _tempReflineTagid_X[k].Length; i++)
                {
                    _tempReflineTagid_X[k][i] = pB._tempReflineTagid_X[k][i];
                }
            }

            for (int k = 0; k < NoofRefLine; k++)
            {
                for (int i = 0; i < _tempReflineTagid_Y[k].Length; i++)
                {
                    _tempReflineTagid_Y[k][i] = pB._tempReflineTagid_Y[k][i];
                }
            }

            for (int k = 0; k < NoofRefLine; k++)
            {

                // The inner bound comes from the copy's own row length. Each source row must
                // therefore be at least as long as the matching row in the copy.
                for (int i = 0; i < _reference_line_control_feature_tagID[k].Length; i++)
                {
                    _reference_line_control_feature_tagID[k][i] = pB._reference_line_control_feature_tagID[k][i];
                }

            }
            _tempRefLineHighLimitValue_X = pB._tempRefLineHighLimitValue_X;
            _tempRefLineHighLimitValue_Y = pB._tempRefLineHighLimitValue_Y;
            _xyPlotHighLimitTagType = pB._xyPlotHighLimitTagType;
            _xyPlotLowLimitTagType = pB._xyPlotLowLimitTagType;
            _xyPlotX_axisTagLowLimit = pB._xyPlotX_axisTagLowLimit;
            _xyPlotLblTextX_Axis = pB._xyPlotLblTextX_Axis;
            _xyPlotLblTextY_Axis = pB._xyPlotLblTextY_Axis;
            _shapeFillColor = pB._shapeFillColor;
            // This member is assigned through the Shape type name, so it is a static value shared
            // by all shapes rather than a field of this instance.
            Shape._shapeObjectPictureBytes = pB.ShapeObjectPictureBytes;
            _shapeLanguageIndex = pB._shapeLanguageIndex;
            _trendBGColor = pB._trendBGColor;
            _trendGrid = pB._trendGrid;
            _trendHighLimitTagid = pB._trendHighLimitTagid;
            _tagIDImageTag = pB._tagIDImageTag;
            // The high and low limit tag IDs for both axes are each remapped under the same flag
            // after they are copied.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tt = CommonConstants.GetTagID(_trendHighLimitTagid);
                _trendHighLimitTagid = tt;
            }
            _trendHighLimitTagidY = pB._trendHighLimitTagidY;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tt = CommonConstants.GetTagID(_trendHighLimitTagidY);
                _trendHighLimitTagidY = tt;
            }
            _trendHighLimitValueX = pB._trendHighLimitValueX;
            _trendHighLimitValueY = pB._trendHighLimitValueY;
            _trendLabelMajorX = pB._trendLabelMajorX;
            _trendLabelMajorY = pB._trendLabelMajorY;
            _trendLowLimitTagid = pB._trendLowLimitTagid;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tt = CommonConstants.GetTagID(_trendLowLimitTagid);
                _trendLowLimitTagid = tt;
            }
            _trendLowLimitTagidY = pB._trendLowLimitTagidY;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tt = CommonConstants.GetTagID(_trendLowLimitTagidY);
                _trendLowLimitTagidY = tt;
            }
            _trendLowLimitValueX = pB._trendLowLimitValueX;
            _trendLowLimitValueY = pB._trendLowLimitValueY;
            _trendNoofTags = pB._trendNoofTags;
            _NoOfPointNewStyle = pB._NoOfPointNewStyle;
            _trendstMajorXLabel = pB._trendstMajorXLabel;
            _trendstMajorYLabel = pB._trendstMajorYLabel;
            _trendstMajorYLabel_T = pB._trendstMajorYLabel_T;
            _xyPlotGrid = pB._xyPlotGrid;
            _xyPlotHighLimitTagType = pB._xyPlotHighLimitTagType;
            _xyPlotHighLimitValue_X = pB._xyPlotHighLimitValue_X;
            _xyPlotHighLimitValue_Y = pB._xyPlotHighLimitValue_Y;
            _xyPlotLblText = pB._xyPlotLblText;
            _xyPlotLblTextX_Axis = pB._xyPlotLblTextX_Axis;
            _xyPlotLblTextY_Axis = pB._xyPlotLblTextY_Axis;
            _xyPlotLowLimitValue_X = pB._xyPlotLowLimitValue_X;
            _xyPlotLowLimitValue_Y = pB._xyPlotLowLimitValue_Y;
            // The whole plot properties value is replaced here, including the three fields that
            // were copied one by one earlier.
            _xyPlotstProperties = pB._xyPlotstProperties;
            BackGroundColorIndex = pB.BackGroundColorIndex;
            ShapeBgColor = pB.ShapeBgColor;
            _trendTagColorIndex = pB._trendTagColorIndex;
            // The last-point colour is set through its property, using the source's backing field
            // as the value.
            LastPointColorIndex = pB._lastPointColorIndex;
            _lineColorIndex = pB._lineColorIndex;
            _shapeLineWidth = pB._shapeLineWidth;
            _rectanglePixelArray = pB._rectanglePixelArray;
            _trendFlag = pB._trendFlag;
            _xyPlotAdjustByte = pB._xyPlotAdjustByte;
            ShapeDrawFlag = pB.ShapeDrawFlag;
            XYPlotType = pB.XYPlotType;
            XYNo_OfPoints = pB.XYNo_OfPoints;
            XYRefreshTime = pB.XYRefreshTime;
            XYPointerShape = pB.XYPointerShape;
            XYPointerSize = pB.XYPointerSize;
            XYTrendPlotStyle = pB.XYTrendPlotStyle;
            tagIDImageTag = pB.tagIDImageTag;
            XYBackImageCount = pB.XYBackImageCount;
            // A new list receives the source's image names, so adding or removing images on the
            // copy leaves the source's list unchanged.
            m_listImageName = new List<string>();
            for (int i = 0; i < pB.m_listImageName.Count; i++)
            {
                m_listImageName.Add(pB.m_listImageName[i]);
            }
            _xyPlotStyle = pB._xyPlotStyle;
            _NoOfPointNewStyle = pB._NoOfPointNewStyle;
            _xyRetainDataNewStyle = pB._xyRetainDataNewStyle;
            _xyActionAftMemoryFullNewStyle = pB._xyActionAftMemoryFullNewStyle;
            _xyPOINTStyle = pB._xyPOINTStyle;
            _xyNewPointRadious = pB._xyNewPointRadious;
            _xyLineWidth = pB._xyLineWidth;
            ShapeBgTrueCol = pB.ShapeBgTrueCol;
            XYPlotErrMsgTrueCol = pB.XYPlotErrMsgTrueCol;
            XYPlotGridTrueCol = pB.XYPlotGridTrueCol;
            XYPlotTrueLineCol = pB.XYPlotTrueLineCol;
            XYPlotTruePointCol = pB.XYPlotTruePointCol;
        }

        #endregion Constructor

        #region Methods

        // to draw the border of XY Plot access the draw function
        /// <summary>
        /// This function is of XYPlot it draws XYPlot Border.
        /// </summary>
        /// <param name="pG"> Reference to a Graphic instance.
        /// </param>
        /// <returns> It Returns nothing. </returns>
        public void DrawBorder(Graphics pG)
        {
            // The font conversion runs once. The flag is cleared afterwards, so later paints reuse
            // the mapped font until something sets the flag again.
            if (_xyPlotLblConvertToLogFont)
            {
                IntPtr lHdc = pG.GetHdc();
                // The font height is the point size scaled by the device value from GetDeviceCaps
                // over 72, then negated. For example, a device value of 96 and a 12-point size
                // give -16.
                _XYPlotLblFontInfo._fFontHeight = -(_XYPlotLblFontInfo._fPtSzForFont * GetDeviceCaps(lHdc, 90)) / 72;
                // ReleaseHdc must follow GetHdc before the Graphics object is used to draw again,
                // because GDI+ calls fail while the device context is held.
                pG.ReleaseHdc();
                // The mapped font is built only when the object label is enabled, although the
                // height is recomputed in either case.
                if (Convert.ToBoolean(_xyPlotObjlabelCheck))
                    _xyPlotLblMappedFont = CommonConstants.ConvertLogFontToFont(_xyPlotLblLogFont, ref _xyPlotLblFontInfo, _xyPlotLblCharOfFaceName);
                _xyPlotLblConvertToLogFont = false;
            }

            // The corners are put in order so that tx1 and ty1 hold the smaller coordinates. For
            // example, TL (50,80) and BR (10,20) give tx1=10, tx2=50, ty1=20 and ty2=80, so the
            // width is 40 and the height is 60. DrawObjectLabel reads these same fields.
            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;

            int temp;
            if (tx1 > tx2)
            {
                temp = tx1;
                tx1 = tx2;
                tx2 = temp;
            }
            if (ty1 > ty2)
            {
                temp = ty1;
                ty1 = ty2;
                ty2 = temp;
            }

            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            Color cColor;

            // Supported products paint from the stored true colour. Other products look up the
            // background index in the product colour table instead.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (XYBackground == 0)
                {
                    // Color.FromArgb(int) takes the value's high byte as alpha, so the stored true
                    // colour must carry its alpha byte.
                    cColor = Color.FromArgb((int)ShapeBgTrueCol);
                    // The fill is one pixel wider and taller than the rectangle outline.
                    // DrawRectangle with width w covers w+1 pixels, so the fill reaches the
                    // outline's right and bottom edges.
                    pG.FillRectangle(new SolidBrush(cColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                    // A border value of 1 draws a black outline. Any other value draws with a
                    // transparent pen, which leaves no visible edge.
                    if (ev3ScreenObject._Border == 1)
                        pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                    else pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);

                }
                else if (XYBackground == 1)
                {
                    LinearGradientBrush brushh;
                    Rectangle rect = new Rectangle(tx1, ty1, _shapeWidth, _shapeHeight);
                    // Themes 0 and 1 choose two-colour vertical gradients. Any other theme value
                    // uses the same colour at both ends, which gives a flat fill.
                    if (XYBackgroundTheme == 0)
                        brushh = new LinearGradientBrush(rect, Color.FromArgb(255, 5, 95, 134), Color.FromArgb(255, 14, 38, 64), 90f, true);
                    else if (XYBackgroundTheme == 1)
                        brushh = new LinearGradientBrush(rect, Color.FromArgb(255, 45, 47, 57), Color.FromArgb(255, 21, 22, 28), 90f, true);
                    else brushh = new LinearGradientBrush(rect, Color.FromArgb(255, 243, 236, 224), Color.FromArgb(255, 243, 236, 224), 90f, true);
                    pG.FillRectangle(brushh, tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);

                    if (ev3ScreenObject._Border == 1)
                        pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                    else pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);

                }
                else
                {
                    // Any other background value draws the first listed image. If the list is
                    // empty, it falls back to the solid fill.
                    string strFileName = "";
                    if (m_listImageName.Count > 0)
                        strFileName = m_listImageName[0];
                    if (m_listImageName.Count > 0)
                    {
                        string strFilePath = "";
                        string projectDir = "";
                        string xyFolder = "";
                        // The project folder is the project path with its extension's length cut
                        // from the end. The path must be at least that long, or Remove throws
                        // ArgumentOutOfRangeException.
                        projectDir = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - CommonConstants.ProjectExtension.Length, CommonConstants.ProjectExtension.Length);
                        xyFolder = projectDir + @"\XYImages";
                        // If the image folder or file is missing, this branch paints nothing at
                        // all, not even the background fill or the border.
                        if (Directory.Exists(xyFolder))
                        {
                            strFilePath = xyFolder + @"\" + strFileName;
                            if (File.Exists(strFilePath))
                            {
                                Bitmap bmp = new Bitmap(strFilePath);

                                // The image is inset by the gap on all four sides. For example, a
                                // width of 200 with a padding of 5 draws the image at tx1+5 and
                                // 190 pixels wide.
                                int padding = CalculateSideGap();

                                pG.DrawImage(bmp, tx1 + padding, ty1 + padding, _shapeWidth - 2 * padding, _shapeHeight - 2 * padding);
                                // The bitmap holds the image file open until it is disposed, so it
                                // is released right after drawing.
                                bmp.Dispose();
                            }
                        }
                    }
                    else
                    {
                        cColor = Color.FromArgb((int)ShapeBgTrueCol);
                        pG.FillRectangle(new SolidBrush(cColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                        if (ev3ScreenObject._Border == 1)
                            pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                        else pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);
                    }
                }
            }
            else
            {
                // The palette branch reads the red, green and blue columns of ColorArray at the
                // background index, and the index must be a valid row of that table.
                cColor = Color.FromArgb((int)CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 0], (int)CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 1], (int)CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 2]);
                pG.FillRectangle(new SolidBrush(cColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                if (ev3ScreenObject._Border == 1)
                    pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                else pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);
            }
        }

        /// <summary>
        /// This function is of XYPlot it draws XYPlot Object label.
        /// </summary>
        /// <param name="pG"> Reference to a Graphic instance.
        /// </param>
        /// <returns> It Returns nothing. </returns>
        public void DrawObjectLabel(Graphics pG)
        {
            // When the label is enabled, the mapped font is turned back into the log font. Its
            // face name is then stored in a short array sized to the face-name length reported in
            // the font info.
            if (Convert.ToBoolean(_xyPlotObjlabelCheck))
            {
                CommonConstants.ConvertFontToLogFont(_xyPlotLblMappedFont, _xyPlotLblLogFont, ref _xyPlotLblFontInfo);
                LabelCharOfFaceName = new short[_xyPlotLblFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_xyPlotLblLogFont.lfFaceName, LabelCharOfFaceName);
            }
            LabelCheck(pG);
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
            // The bottom edge is lifted by the error-message offset in place. For example, ty1=20,
            // ty2=80 and an offset of 15 give ty2=65 and a height of 45. Because ty2 itself
            // changes, a second call without DrawBorder in between lifts it again.
            ty2 -= (_xyPlotstProperties._trendErrMsgOffsetheight);

            // The divider is drawn across the full width at the lifted bottom edge, using the
            // shape's line width, and only when ShapeDrawFlag is set.
            if (ShapeDrawFlag)
                pG.DrawLine(new Pen(new SolidBrush(Color.Black), _shapeLineWidth), tx1, ty2, tx2, ty2);
            // The size is recomputed after the lift so that _shapeHeight excludes the
            // error-message strip.
            _shapeHeight = ty2 - ty1;
            _shapeWidth = tx2 - tx1;
        }

        /// <summary>
        /// Checks whether the major X labels are shown.
        /// </summary>
        private void AdjustBoundingRect()
        {
            if (Convert.ToBoolean(_trendLabelMajorX))
            {
            }
        }

        #endregion Methods
    }
}
