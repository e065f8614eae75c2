/*
 * Loads one XY plot object's saved settings from an XML file into XYTrend's fields. It also
 * provides two later passes: one reorders per-language label text to follow the current language
 * list, and one swaps tag IDs found in a conversion list for default tag IDs. ReadXML reads the
 * whole file into a DataSet and then visits its tables in a fixed order: animation, object info,
 * point tags, new-style attributes, point attributes, labels, reference lines and images. It takes
 * only rows whose ObjID matches this object, and flags read from earlier tables decide whether
 * later tables are read. Two private helpers fill per-language text arrays from label tables.
 * Packed sequential structs at the end group the plot's coordinates, properties and tag address
 * data.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class XYTrend : Rectangular
    {
        #region HelpMethods
        /// <summary>
        /// Starts from defaults and overwrites them with whatever the XML holds for pObjID. If the
        /// file does not exist, the object keeps its defaults and ObjectID is not changed.
        /// pfilestream is only passed on to ReadAnimationXML. Each table is looked up by name and
        /// skipped when absent, and only rows whose ObjID equals this object's ID are used, so one
        /// file can hold several objects of this type.
        /// </summary>
        public override void ReadXML(System.IO.FileStream pfilestream, string pFilePath, int pObjID)
        {
            // The DataSet lives only for this call; all values are copied out of its rows into
            // fields.
            DataSet ds = new DataSet();

            // Add objType sub folder to path
            pFilePath = pFilePath + "\\" + Convert.ToString(97) + CommonConstants.objectXMLFileExtension;
            // These empty tables are placeholders; each variable is replaced by the DataSet's
            // table of the same role only when that table exists.
            DataTable XYTrendInfo = new DataTable();
            DataTable ObjInfo = new DataTable();
            DataTable TagInfo = new DataTable();
            DataTable RefLineInfo = new DataTable();
            DataTable RefLineTxtChrInfo = new DataTable();
            DataTable tblObjLabelInfo = new DataTable();
            DataTable tblTxtChrInfo = new DataTable();
            DataTable tabTagInfoNew = new DataTable();

            // Defaults are applied before the existence check. A missing file, table or optional
            // column therefore still leaves every property initialised.
            SetDefaultProperties();
            if (System.IO.File.Exists(pFilePath))
            {
                // ObjectID must be set before any lookup, because every Select filter below
                // compares against it.
                ObjectID = Convert.ToUInt32(pObjID);
                // ReadXml infers tables and columns from the XML itself. Any column read below
                // without a Columns.Contains guard must be present: indexing a DataRow by a column
                // name the table lacks throws ArgumentException instead of falling back to a
                // default.
                ds.ReadXml(pFilePath);
                DataRow[] foundobj;
                if (ds.Tables.Contains("Animation"))
                {
                    XYTrendInfo = ds.Tables["Animation"];
                    // The filter compares ObjID with the ID as a quoted literal, for example
                    // "ObjID = '12'". Only the first matching row is passed to ReadAnimationXML.
                    foundobj = XYTrendInfo.Select("ObjID = '" + ObjectID + "'");
                    if (foundobj.Length > 0) ReadAnimationXML(pfilestream, foundobj[0]);
                }
                if (ds.Tables.Contains("ObjInfo"))
                {
                    ObjInfo = ds.Tables["ObjInfo"];
                    foundobj = ObjInfo.Select("ObjID = '" + ObjectID + "'");
                    if (foundobj.Length > 0)
                    {
                        ShapeDirectAddressTagID = Convert.ToInt32(foundobj[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(foundobj[0]["IDTgID"]);

                        // Any ID listed in CommonConstants._intOldArrayTagID is replaced by the
                        // default register tag right after reading. The same remap follows every
                        // tag ID read in this method, so later code never sees those IDs.
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID)) ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID)) ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                        // _trendNoofLang is later used by ReadRefLabelTextInfoXML as the number of
                        // language rows it reads per reference line, so it has to be loaded before
                        // the reference lines are.
                        _trendNoofLang = Convert.ToInt16(foundobj[0]["NoOfLang"]);

                        // These values go into the _xyPlotstProperties struct. NoOfGridbyte is
                        // parsed with Convert.ToByte and widened into a UInt16 field, so a stored
                        // value above 255 throws OverflowException.
                        _xyPlotstProperties._trendMajorDivX = Convert.ToByte(foundobj[0]["MjrDvX"]);
                        _xyPlotstProperties._trendMajorDivY = Convert.ToByte(foundobj[0]["MjrDvY"]);
                        _xyPlotstProperties._trendFontSizeforErrorMessage = Convert.ToByte(foundobj[0]["FntSzErrMsg"]);
                        _xyPlotstProperties._trendErrMsgOffsetheight = Convert.ToByte(foundobj[0]["ErrMsgOffsetHght"]);
                        _trendGrid = Convert.ToByte(foundobj[0]["Grid"]);
                        _xyPlotstProperties._trendNoofGrids = Convert.ToByte(foundobj[0]["NoOfGridbyte"]);
                        _xyPlotObjlabelCheck = Convert.ToByte(foundobj[0]["lblChk"]);
                        _xyPlotMajorXFontSizeLblTxt = Convert.ToByte(foundobj[0]["lblFntSzLblTxt"]);
                        _trendMajorXLabelTextColorIndex = Convert.ToByte(foundobj[0]["lblLblTxtColrIndx"]);
                        // The Y-axis label color has no column of its own and is copied from the
                        // X-axis value.
                        _trendMajorYLabelTextColorIndex = _trendMajorXLabelTextColorIndex;
                        _xyPlotstProperties._trendDataType = Convert.ToByte(foundobj[0]["DTypeX"]);
                        _xyPlotstProperties._trendDataTypeY = Convert.ToByte(foundobj[0]["DTypeY"]);
                        // When IsProductSupportQTProduct is true, colors are read as 32-bit values
                        // into the true-color fields. Otherwise the same columns are read as byte
                        // color indexes into the properties struct.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            _xyErrMsgTrueCol = Convert.ToUInt32(foundobj[0]["ErrTxtColr"]);
                            _xyGridTrueCol = Convert.ToUInt32(foundobj[0]["GridColr"]);
                        }
                        else
                        {
                            _xyPlotstProperties._trendErrTxtColorIndex = Convert.ToByte(foundobj[0]["ErrTxtColr"]);
                            _xyPlotstProperties._trendGridColorIndex = Convert.ToByte(foundobj[0]["GridColr"]);
                        }
                        // Each axis limit is a flag column plus a shared value column. Flag 1
                        // means the value column holds a tag ID, read as int; any other flag means
                        // it holds a constant, read as double. For example, LwLmtX = 1 with
                        // LwLmtXValTg = 42 sets LowLimitTagid to 42, while LwLmtX = 0 with 12.5
                        // sets _xyPlotLowLimitValue_X to 12.5.
                        _xyPlotX_axisTagLowLimit = Convert.ToByte(foundobj[0]["LwLmtX"]);
                        if (_xyPlotX_axisTagLowLimit == 1)
                        {
                            LowLimitTagid = Convert.ToInt32(foundobj[0]["LwLmtXValTg"]);
                        }
                        else
                        {
                            _xyPlotLowLimitValue_X = Convert.ToDouble(foundobj[0]["LwLmtXValTg"]);
                        }
                        _xyPlotX_axisTagHighLimit = Convert.ToByte(foundobj[0]["HiLmtX"]);
                        if (_xyPlotX_axisTagHighLimit == 1)
                        {
                            HighLimitTagid = Convert.ToInt32(foundobj[0]["HiLmtXValTg"]);
                        }
                        else
                        {
                            _xyPlotHighLimitValue_X = Convert.ToDouble(foundobj[0]["HiLmtXValTg"]);
                        }
                        _xyPlotY_axisTagLowLimit = Convert.ToByte(foundobj[0]["LoLmtY"]);
                        if (_xyPlotY_axisTagLowLimit == 1)
                        {
                            LowLimitTagidY = Convert.ToInt32(foundobj[0]["LoLmtYValTg"]);
                        }
                        else
                        {
                            _xyPlotLowLimitValue_Y = Convert.ToDouble(foundobj[0]["LoLmtYValTg"]);
                        }
                        _xyPlotY_axisTagHighLimit = Convert.ToByte(foundobj[0]["HiLmtY"]);
                        if (_xyPlotY_axisTagHighLimit == 1)
                        {
                            HighLimitTagidY = Convert.ToInt32(foundobj[0]["HiLmtYValTg"]);
                        }
                        else
                        {
                            _xyPlotHighLimitValue_Y = Convert.ToDouble(foundobj[0]["HiLmtYValTg"]);
                        }

                        // Update old array tagids as RegTag
                        if (CommonConstants._intOldArrayTagID.Contains(LowLimitTagid)) LowLimitTagid = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(_xyPlotLowLimitValue_X)) _xyPlotLowLimitValue_X = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(HighLimitTagid)) HighLimitTagid = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(_xyPlotHighLimitValue_X)) _xyPlotHighLimitValue_X = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(LowLimitTagidY)) LowLimitTagidY = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(_xyPlotLowLimitValue_Y)) _xyPlotLowLimitValue_Y = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(HighLimitTagidY)) HighLimitTagidY = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(_xyPlotHighLimitValue_Y)) _xyPlotHighLimitValue_Y = CommonConstants.DefaultRegTagId;

                        // NoofRfLn is read only when RfLnChk is 1; otherwise NoofRefLine keeps its
                        // default. convertApplication later uses NoofRefLine as its reference-line
                        // bound.
                        _trendNoofTags = Convert.ToByte(foundobj[0]["NoofPnt"]);
                        _ReferenceLineCheck = Convert.ToByte(foundobj[0]["RfLnChk"]);
                        if (_ReferenceLineCheck == 1) NoofRefLine = Convert.ToByte(foundobj[0]["NoofRfLn"]);
                        _trendSimulationByte = Convert.ToByte(foundobj[0]["SimByte"]);

                        // Columns guarded by Columns.Contains are optional. XML that lacks them
                        // leaves the values set by SetDefaultProperties in place.
                        if (ObjInfo.Columns.Contains("Background")) XYBackground = Convert.ToByte(foundobj[0]["Background"]);
                        if (ObjInfo.Columns.Contains("BckColrTheme")) XYBackgroundTheme = Convert.ToByte(foundobj[0]["BckColrTheme"]);
                        if (ObjInfo.Columns.Contains("PlotType")) XYPlotType = Convert.ToByte(foundobj[0]["PlotType"]);
                        if (ObjInfo.Columns.Contains("NoPoints")) XYNo_OfPoints = Convert.ToByte(foundobj[0]["NoPoints"]);
                        if (ObjInfo.Columns.Contains("RefrTime")) XYRefreshTime = Convert.ToInt32(foundobj[0]["RefrTime"]);
                        if (ObjInfo.Columns.Contains("PtrShape")) XYPointerShape = Convert.ToByte(foundobj[0]["PtrShape"]);
                        if (ObjInfo.Columns.Contains("PtrShapeSize")) XYPointerSize = Convert.ToByte(foundobj[0]["PtrShapeSize"]);
                        if (ObjInfo.Columns.Contains("PlotStyle")) XYTrendPlotStyle = Convert.ToByte(foundobj[0]["PlotStyle"]);
                        if (ObjInfo.Columns.Contains("ImgTagID")) tagIDImageTag = Convert.ToInt32(foundobj[0]["ImgTagID"]);
                        if (ObjInfo.Columns.Contains("ImgCnt")) XYBackImageCount = Convert.ToInt32(foundobj[0]["ImgCnt"]);


                    }
                }
                if (ds.Tables.Contains("TagAttrib"))
                {
                    TagInfo = ds.Tables["TagAttrib"]; //For tabTagAttrib
                    // Rows are sorted by TgIndx, and row k fills slot k of the per-point arrays.
                    // Slots are chosen by position, not by the TgIndx value, and the row count is
                    // not compared with _trendNoofTags here.
                    DataRow[] foundTagAttri = TagInfo.Select("ObjID = '" + ObjectID + "'", "ObjID,TgIndx ASC");
                    if (foundTagAttri.Length > 0)
                    {
                        for (int colCount = 0; colCount < foundTagAttri.Length; colCount++)
                        {
                            // The point color goes to the 32-bit color array on QT-capable
                            // products and to the byte color index array otherwise.
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                _xyTruePointCol[colCount] = Convert.ToUInt32(foundTagAttri[colCount]["TgColrIndx"]);
                            else
                                _trendTagColorIndex[colCount] = Convert.ToByte(foundTagAttri[colCount]["TgColrIndx"]);

                            _trendTagid[colCount] = Convert.ToInt32(foundTagAttri[colCount]["TgIDX"]);
                            _trendTagid_Y[colCount] = Convert.ToInt32(foundTagAttri[colCount]["TgIDY"]);

                            // Update old array tagids as RegTag
                            if (CommonConstants._intOldArrayTagID.Contains(_trendTagid[colCount])) _trendTagid[colCount] = CommonConstants.DefaultRegTagId;
                            if (CommonConstants._intOldArrayTagID.Contains(_trendTagid_Y[colCount])) _trendTagid_Y[colCount] = CommonConstants.DefaultRegTagId;

                        }
                    }
                }
                // Every matching row rewrites the same scalar fields. _xyPlotStyle ends up with
                // the last row's Styl, while the other fields keep the values from the last row
                // whose Styl was 1.
                if (ds.Tables.Contains("TagAttribNEw"))
                {
                    tabTagInfoNew = ds.Tables["TagAttribNEw"];
                    DataRow[] foundTagAttri = tabTagInfoNew.Select("ObjID = '" + ObjectID + "'", "ObjID");
                    if (foundTagAttri.Length > 0)
                    {
                        for (int colCount = 0; colCount < foundTagAttri.Length; colCount++)
                        {
                            _xyPlotStyle = Convert.ToByte(foundTagAttri[colCount]["Styl"]);
                            // Only style 1 rows carry the new-style fields; a row with any other
                            // style sets _xyPlotStyle and nothing else.
                            if (_xyPlotStyle == 1)
                            {
                                _xyLineWidth = Convert.ToByte(foundTagAttri[colCount]["LnWi"]);
                                NewPointRadious = Convert.ToByte(foundTagAttri[colCount]["PntRad"]);
                                LastPointColorIndex[0] = Convert.ToByte(foundTagAttri[colCount]["LstPntColrIndex"]);

                                // The array index tag and the start and stop coil tags below get
                                // the same old-array-ID remap as the other tag IDs.
                                ArrayIndexTagID = Convert.ToInt32(foundTagAttri[colCount]["ArrayTagID"]);

                                // Update old array tagids as RegTag
                                if (CommonConstants._intOldArrayTagID.Contains(ArrayIndexTagID)) ArrayIndexTagID = CommonConstants.DefaultRegTagId;
                                NoofPlotPoint_NEwStyle = Convert.ToByte(foundTagAttri[colCount]["NoofNewPnt"]);
                                RetainData = Convert.ToByte(foundTagAttri[colCount]["RetnDt"]);
                                ActionAftMemoryFull_NewStyle = Convert.ToByte(foundTagAttri[colCount]["MemFull"]);
                                PointStyleNEw = Convert.ToByte(foundTagAttri[colCount]["PlotNewSty"]);
                                StratCoilTagID = Convert.ToInt32(foundTagAttri[colCount]["StrCoilTagID"]);
                                StopCoilTagID = Convert.ToInt32(foundTagAttri[colCount]["StpCoilTagID"]);

                                if (CommonConstants._intOldArrayTagID.Contains(StratCoilTagID)) StratCoilTagID = CommonConstants.DefaultRegTagId;
                                if (CommonConstants._intOldArrayTagID.Contains(StopCoilTagID)) StopCoilTagID = CommonConstants.DefaultRegTagId;

                                // ObjNO is compared against the static _xYPlotObjectID, which is
                                // shared by every XYTrend. It is raised to the largest ObjNO read
                                // so far; loading objects with ObjNO 3, 5 and then 4 leaves it at
                                // 5.
                                _XYPlotObjectCount = Convert.ToByte(foundTagAttri[colCount]["ObjNO"]);

                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                {
                                    // In new style only slot 0 of the line and point color arrays
                                    // is set here; per-point color indexes are read afterwards
                                    // from PntAttribNEw.
                                    _xyTrueLineCol[0] = Convert.ToUInt32(foundTagAttri[colCount]["LnColrIndex"]);
                                    _xyTruePointCol[0] = Convert.ToUInt32(foundTagAttri[colCount]["PntColrIndex"]);
                                }
                                else
                                {
                                    LineColorIndex[0] = Convert.ToByte(foundTagAttri[colCount]["LnColrIndex"]);
                                    _trendTagColorIndex[0] = Convert.ToByte(foundTagAttri[colCount]["PntColrIndex"]);
                                }
                                if (_XYPlotObjectCount > _xYPlotObjectID)
                                {
                                    _xYPlotObjectID = _XYPlotObjectCount;
                                }
                            }
                        }
                    }
                }
                if (ds.Tables.Contains("PntAttribNEw"))
                {
                    // Point attributes are read only when the final _xyPlotStyle left by
                    // TagAttribNEw is 1.
                    if (_xyPlotStyle == 1)
                    {
                        tabTagInfoNew = ds.Tables["PntAttribNEw"];
                        // Sorting by ObjID alone leaves the rows of one object in table order, and
                        // that order decides which point each row fills.
                        DataRow[] foundTagAttri = tabTagInfoNew.Select("ObjID = '" + ObjectID + "'", "ObjID");
                        if (foundTagAttri.Length > 0)
                        {
                            // The loop runs NoofPlotPoint_NEwStyle times rather than over the row
                            // count. The table must therefore hold at least that many rows for
                            // this object, or indexing foundTagAttri throws
                            // IndexOutOfRangeException. Row k sets point k's color index and its X
                            // and Y array tag IDs.
                            for (int colCount = 0; colCount < NoofPlotPoint_NEwStyle; colCount++)
                            {
                                _trendTagColorIndex[colCount] = Convert.ToByte(foundTagAttri[colCount]["PntClorIndex"]);
                                TagidArray_X[colCount] = Convert.ToInt32(foundTagAttri[colCount]["PntTagArrIDx"]);
                                TagidArray_Y[colCount] = Convert.ToInt32(foundTagAttri[colCount]["PntTagArrIDy"]);

                                // Update old array tagids as RegTag
                                if (CommonConstants._intOldArrayTagID.Contains(TagidArray_X[colCount])) TagidArray_X[colCount] = CommonConstants.DefaultRegTagId;
                                if (CommonConstants._intOldArrayTagID.Contains(TagidArray_Y[colCount])) TagidArray_Y[colCount] = CommonConstants.DefaultRegTagId;
                            }
                        }
                    }
                }
                // Label data is read only when lblChk from ObjInfo is 1; otherwise the label font,
                // colors and text keep their defaults.
                if (_xyPlotObjlabelCheck == 1)
                {
                    if (ds.Tables.Contains("ObjLabelInfo"))
                    {
                        tblObjLabelInfo = ds.Tables["ObjLabelInfo"];
                        DataRow[] foundobj1 = tblObjLabelInfo.Select("ObjID = '" + ObjectID + "'");
                        if (foundobj1.Length > 0)
                        {
                            // Every pass reads the same first row. Only the first pass builds
                            // _xyPlotLblMappedFont, from the face name, LblFntSz and the style
                            // integer cast to FontStyle flags. The two color indexes end with that
                            // row's values.
                            for (int i = 0; i < 3; ++i)
                            {
                                float fontsize;
                                if (i == 0)
                                {
                                    fontsize = Convert.ToSingle(foundobj1[0]["LblFntSz"]);
                                }
                                else
                                {
                                    fontsize = Convert.ToSingle(8); //set to default font Size
                                }
                                int fontstyle = Convert.ToInt32(foundobj1[0]["LblFntStyle"]);

                                //Create the required font from above details
                                //Load Label's Font
                                if (i == 0)
                                    _xyPlotLblMappedFont = new System.Drawing.Font((foundobj1[0]["LblChrOfFaceNm"]).ToString(), fontsize, (System.Drawing.FontStyle)(fontstyle));
                                _trendLblBgColorIndex = Convert.ToByte(foundobj1[0]["LablBgColrIndx"]);
                                _trendLblColorIndex = Convert.ToByte(foundobj1[0]["LablColrIndx"]);
                            }
                        }
                    }
                    if (ds.Tables.Contains("TxtChrInfo"))
                    {
                        tblTxtChrInfo = ds.Tables["TxtChrInfo"];
                        ReadObjLabelTextInfoXML(tblTxtChrInfo);
                    }
                    // The flag is cleared whenever the label check is 1, whether or not the label
                    // tables were present.
                    _xyPlotLblConvertToLogFont = false;
                }
                // Reference lines are read only when RfLnChk from ObjInfo was 1.
                if (_ReferenceLineCheck == 1)
                {
                    if (ds.Tables.Contains("RefLineAttrib"))
                    {
                        RefLineInfo = ds.Tables["RefLineAttrib"];
                        // Rows are ordered by LnIndx, so row r fills reference-line slot r in
                        // every per-line array.
                        DataRow[] foundobj2 = RefLineInfo.Select("ObjID = '" + ObjectID + "'", "ObjID,LnIndx ASC");
                        if (foundobj2.Length > 0)
                        {
                            for (int RefobjCount = 0; RefobjCount < foundobj2.Length; RefobjCount++)
                            {
                                // Each line's point count recorded here bounds the point loop
                                // below and the point loop in convertApplication.
                                NoofPointinRefLinetemp[RefobjCount] = Convert.ToByte(foundobj2[RefobjCount]["LnNoOfPnt"]);
                                Reference_Line_Control_Feature_showforALL[RefobjCount] = Convert.ToByte(foundobj2[RefobjCount]["CrossOverDetectChk"]);
                                // Only element 0 of each line's control-feature tag array is set
                                // here.
                                _reference_line_control_feature_tagID[RefobjCount][0] = Convert.ToInt32(foundobj2[RefobjCount]["LnCrossOvrDetTgID"]);
                                _xyPlotRefLineType[RefobjCount] = Convert.ToByte(foundobj2[RefobjCount]["LnType"]);
                                // Reference_Line_Label_Check and _trendBGColor are single fields,
                                // so the last row's values remain after the loop.
                                Reference_Line_Label_Check = Convert.ToByte(foundobj2[RefobjCount]["LnLblChk"]);
                                _trendBGColor = Convert.ToByte(foundobj2[RefobjCount]["LnLblBGcolr"]);
                                // Font size, style and face name are always taken from the first
                                // row, so every reference line shares one label font, which is
                                // rebuilt on each pass.
                                float fontsize = Convert.ToSingle(foundobj2[0]["LnLblFntSZ"]);
                                int fontstyle = Convert.ToInt32(foundobj2[0]["LnLblFntStyle"]);

                                _Reference_Line_Label_MappedFont = new System.Drawing.Font((foundobj2[0]["LnLblChrFaceNm"]).ToString(), fontsize, (System.Drawing.FontStyle)(fontstyle));
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                {
                                    _RefLineTrueColorIndex[RefobjCount] = Convert.ToUInt32(foundobj2[RefobjCount]["Lncolr"]);
                                    _RefLineTrueColorIndex[RefobjCount] = Convert.ToUInt32(foundobj2[RefobjCount]["LnLblcolrIndx"]);
                                }
                                else
                                {
                                    _RefLineColorIndexxxx[RefobjCount] = Convert.ToByte(foundobj2[RefobjCount]["Lncolr"]);
                                    _RefLineColorIndexxxx[RefobjCount] = Convert.ToByte(foundobj2[RefobjCount]["LnLblcolrIndx"]);
                                }
                            }

                            // The second pass looks up points where LnIndx equals the loop
                            // position. It finds them only when LnIndx values run 0, 1, 2 and so
                            // on, in step with the rows sorted in the first pass.
                            for (int RefobjCount = 0; RefobjCount < foundobj2.Length; RefobjCount++)
                            {
                                TagInfo = ds.Tables["RfLnPntTgAttrib"];
                                DataRow[] foundTagInfo = TagInfo.Select("ObjID = '" + ObjectID + "' and LnIndx = '" + RefobjCount + "'", "ObjID,LnIndx,LnPntIndx ASC");
                                if (foundTagInfo.Length > 0)
                                {
                                    // The point count read in the first pass bounds this loop, so
                                    // the table needs at least that many point rows for the line.
                                    // As with axis limits, a check value of 1 sends LnPntXTgVal to
                                    // the tag array and any other value sends it to the constant
                                    // array, both as double. For example, check 1 with value 7
                                    // stores 7.0 in the X tag slot.
                                    for (int i = 0; i < NoofPointinRefLinetemp[RefobjCount]; i++)
                                    {
                                        ReferenceLineMaximumX_temp_pointer[RefobjCount][i] = Convert.ToByte(foundTagInfo[i]["LnPntXTgValchk"]);
                                        if (ReferenceLineMaximumX_temp_pointer[RefobjCount][i] == 1)
                                        {
                                            _tempReflineTagid_X[RefobjCount][i] = Convert.ToDouble(foundTagInfo[i]["LnPntXTgVal"]);
                                        }
                                        else
                                        {
                                            _tempRefLineHighLimitValue_X[RefobjCount][i] = Convert.ToDouble(foundTagInfo[i]["LnPntXTgVal"]);
                                        }
                                        ReferenceLineMaximumY_temp_pointer[RefobjCount][i] = Convert.ToByte(foundTagInfo[i]["LnPntYTgValchk"]);
                                        if (ReferenceLineMaximumY_temp_pointer[RefobjCount][i] == 1)
                                        {
                                            _tempReflineTagid_Y[RefobjCount][i] = Convert.ToDouble(foundTagInfo[i]["LnPntYTgVal"]);
                                        }
                                        else
                                        {
                                            _tempRefLineHighLimitValue_Y[RefobjCount][i] = Convert.ToDouble(foundTagInfo[i]["LnPntYTgVal"]);
                                        }
                                    }
                                }

                                // Label text is read inside the per-line loop, once for each
                                // reference line index.
                                if (ds.Tables.Contains("RefLineTxtChrInfo"))
                                {
                                    RefLineTxtChrInfo = ds.Tables["RefLineTxtChrInfo"];
                                    ReadRefLabelTextInfoXML(RefobjCount, RefLineTxtChrInfo);
                                }
                            }
                        }
                    }
                }
                //Read Image List
                m_listImageName.Clear();
                // m_listImageName is cleared just before this, so repeated reads do not pile up
                // paths. Every row is scanned, and a path is kept, in table order, only when its
                // ObjID parses to this object's ID and the path is non-empty.
                if (ds.Tables.Contains("ImageInfo"))
                {
                    DataTable tbl = ds.Tables["ImageInfo"];

                    for (int row = 0; row < tbl.Rows.Count; row++)
                    {
                        uint objID = 0;
                        String strImagePath = "";

                        DataRow drow = tbl.Rows[row];
                        objID = Convert.ToUInt32(drow["ObjID"].ToString());
                        strImagePath = drow["ImgPath"].ToString();
                        if (objID == ObjectID)
                        {
                            if (strImagePath != null && strImagePath.Length > 0)
                                m_listImageName.Add(strImagePath);
                        }
                    }
                    if (tbl != null)
                        tbl.Dispose();
                }


            }
        }
        /// <summary>
        /// Fills the per-language label text for the plot and both axes from this object's rows,
        /// ordered by LangID, with row i going to language slot i. Each text becomes a ushort array
        /// as long as the string, filled through CommonConstants.StringToUShortArray. Its length is
        /// stored as a byte, so a text longer than 255 characters makes Convert.ToByte throw
        /// OverflowException. The row count has to fit the target arrays.
        /// </summary>
        private void ReadObjLabelTextInfoXML(DataTable pLabelInfoTable)
        {
            DataRow[] foundRows;
            foundRows = pLabelInfoTable.Select(("ObjID=" + "'" + ObjectID) + "'", "ObjID,LangID Asc");
            for (int i = 0; i < foundRows.Length; i++)
            {
                LabelTextChar[i] = new ushort[(foundRows[i]["LblTxtChr"]).ToString().Length];
                CommonConstants.StringToUShortArray((foundRows[i]["LblTxtChr"]).ToString(), LabelTextChar[i]);
                _xyPlotLabelTextLength[i] = Convert.ToByte((foundRows[i]["LblTxtChr"]).ToString().Length);
                LabelTextCharX_axis[i] = new ushort[(foundRows[i]["LblTxtChrXAxs"]).ToString().Length];
                CommonConstants.StringToUShortArray((foundRows[i]["LblTxtChrXAxs"]).ToString(), LabelTextCharX_axis[i]);
                LabelTextLengthX_axis[i] = Convert.ToByte((foundRows[i]["LblTxtChrXAxs"]).ToString().Length);
                LabelTextCharY_axis[i] = new ushort[(foundRows[i]["LblTxtChrYAxs"]).ToString().Length];
                CommonConstants.StringToUShortArray((foundRows[i]["LblTxtChrYAxs"]).ToString(), LabelTextCharY_axis[i]);
                LabelTextLengthY_axis[i] = Convert.ToByte((foundRows[i]["LblTxtChrYAxs"]).ToString().Length);
            }
        }
        /// <summary>
        /// Reads reference line ReflineNo's label text for each language, with row i, in LangID
        /// order, filling language i. It does nothing when no rows match. When any rows match it
        /// reads exactly _trendNoofLang of them, so at least that many must exist. The stored
        /// length comes from the built array, which was sized from the string.
        /// </summary>
        private void ReadRefLabelTextInfoXML(int ReflineNo, DataTable pLabelInfoTable)
        {
            DataRow[] foundRows;
            foundRows = pLabelInfoTable.Select("ObjID = '" + ObjectID + "' and RfLnIndx = '" + ReflineNo + "'", "RfLnIndx,LangID Asc");
            if (foundRows.Length > 0)
            {
                for (int i = 0; i < _trendNoofLang; i++)
                {
                    Reference_Line_Label_TextChar[i][ReflineNo] = new ushort[(foundRows[i]["RfLnLblTxtChr"]).ToString().Length];
                    CommonConstants.StringToUShortArray((foundRows[i]["RfLnLblTxtChr"]).ToString(), Reference_Line_Label_TextChar[i][ReflineNo]);
                    Reference_Line_Label_Text_Length[i, ReflineNo] = Convert.ToByte(Reference_Line_Label_TextChar[i][ReflineNo].Length);
                }
            }
        }
        /// <summary>
        /// Rebuilds the nine label slots so their order follows CommonConstants.LanguageIdList.
        /// Returns true only when IslanguageChanged reports a change for _rectangleLangID;
        /// otherwise it returns false and changes nothing.
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool retValue = false;
            if (IslanguageChanged(_rectangleLangID))
            {
                int firstDataIndex = -1;
                int secondDataIndex = -1;
                bool isLangIdPresent = false;

                // Nine slots are assumed throughout; because the language list is written into
                // them by position, it must hold at most nine entries.
                int[] tempRectangleLangID = new int[9];

                ushort[][] tempLabelTextChar = new ushort[9][];
                byte[] tempLabelTextLength = new byte[9];

                //Load Default Language as English for Text
                for (int i = 0; i < 9; i++)
                {
                    // Each slot starts with the text "Label" (length 5) and language ID 0. A
                    // listed language that had no text before keeps this default.
                    tempLabelTextLength[i] = Convert.ToByte("Label".ToString().Length);
                    tempLabelTextChar[i] = new ushort[("Label".ToString().Length)];
                    CommonConstants.StringToUShortArray("Label".ToString(), tempLabelTextChar[i]);
                    tempRectangleLangID[i] = 0;
                }

                //Match the required language id with language id list
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    // Slot j takes the j-th language ID from the list, so the rebuilt slots follow
                    // the list's order.
                    tempRectangleLangID[i] = CommonConstants.LanguageIdList[i].LanguageId;
                }

                // Each old slot i whose language ID appears at list position j has its ID, length
                // and text moved to slot j, and if two old slots share an ID the later one wins.
                // Example: old IDs [3, 1, 0, …] with list [1, 2, 3] give slot 0 old slot 1's text,
                // slot 1 the default "Label", and slot 2 old slot 0's text.
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                    {
                        if (_rectangleLangID[i] == CommonConstants.LanguageIdList[j].LanguageId)
                        {
                            secondDataIndex = i;
                            firstDataIndex = j;
                            isLangIdPresent = true;
                            break;
                        }
                        else
                        {
                            isLangIdPresent = false;
                        }
                    }
                    if (isLangIdPresent)
                    {
                        tempRectangleLangID[firstDataIndex] = _rectangleLangID[secondDataIndex];
                        tempLabelTextLength[firstDataIndex] = LabelTextLength[secondDataIndex];
                        tempLabelTextChar[firstDataIndex] = LabelTextChar[secondDataIndex];
                    }
                }
                // The results are copied back into the existing field arrays. The text arrays are
                // copied as references, so each slot points at the same ushort array that was
                // moved into the temporary array.
                tempRectangleLangID.CopyTo(_rectangleLangID, 0);
                tempLabelTextChar.CopyTo(LabelTextChar, 0);
                tempLabelTextLength.CopyTo(LabelTextLength, 0);
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// Replaces every tag ID held by the plot that appears in lstConvertAppTagId with a default
        /// tag, and logs each replacement through CommonConstants.ConversionLog with the screen
        /// name and shape ID. It returns 0 in all cases.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Point tags are bounded by the point count and reference line tags by the reference
            // line count; the loop runs to the larger of the two.
            for (int count = 0; count < Math.Max(NoofRefLine, _trendNoofTags); count++)
            {
                //Convert If any of XY points or Y axis Tags or Reference Line are AppTagId (array/L tags)
                if (count < _trendNoofTags && lstConvertAppTagId.Contains(_trendTagid[count])) //Convert tag is array/L tag X-Axis Tag
                {
                    // Point X and Y tags are replaced with the default register tag ID.
                    _trendTagid[count] = CommonConstants.DefaultRegTagId;
                    CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + "X tag is set to " + CommonConstants.DefaultRegTagName);
                }
                if (count < _trendNoofTags && lstConvertAppTagId.Contains(_trendTagid_Y[count])) //Convert tag is array/L tag Y-Axis Tag
                {
                    _trendTagid_Y[count] = CommonConstants.DefaultRegTagId;
                    CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + "Y tag is set to " + CommonConstants.DefaultRegTagName);
                }
                if (count < NoofRefLine && lstConvertAppTagId.Contains(Convert.ToInt32(_reference_line_control_feature_tagID[count][0]))) //Convert tag is array/L tag Reference Line Tag
                {
                    // The reference line control tag is replaced with
                    // CommonConstants.DefaultBitTagId.
                    _reference_line_control_feature_tagID[count][0] = CommonConstants.DefaultBitTagId;
                    CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + "Reference line tag is set to " + CommonConstants.DefaultRegTagName);
                }
                // Convert If Any of Reference Line point's X axis or Y axis Tag (i.e Linetemp pointer *NoofPointinRefLine[RefobjCount]) is array tag
                for (int i = 0; count < NoofRefLine && i < NoofPointinRefLinetemp[count]; i++)
                {
                    // The stored reference-line point values are converted to int for the lookup.
                    // The count < NoofRefLine test in the loop condition skips the point loop for
                    // positions beyond the last reference line.
                    if (lstConvertAppTagId.Contains(Convert.ToInt32(_TempReflineTagid_X[count][i]))) //Convert tag is array/L tag Reference Line X Value
                    {
                        _TempReflineTagid_X[count][i] = CommonConstants.DefaultRegTagId;
                        CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + "Reference line tag for X axis is set to " + CommonConstants.DefaultRegTagName);
                    }
                    if (lstConvertAppTagId.Contains(Convert.ToInt32(_TempReflineTagid_Y[count][i]))) //Convert tag is array/L tag Reference Line Y Value
                    {
                        _TempReflineTagid_Y[count][i] = CommonConstants.DefaultRegTagId;
                        CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + "Reference line tag for Y axis is set to " + CommonConstants.DefaultRegTagName);
                    }
                }
            }
            return 0;
        }
        #endregion
        #region Data Members
        
        /// <summary>
        /// Sequential layout with Pack = 1 places the fields in declaration order with no padding.
        /// BoundingRect holds a rectangle's top-left and bottom-right corners as 16-bit
        /// coordinates.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct BoundingRect
        {
            public Int16 _trendTopLeftXofTrendBoundingRect;
            public Int16 _trendTopLeftYofTrendBoundingRect;
            public Int16 _trendBottomRightXofTrendBoundingRect;
            public Int16 _trendBottomRightYofTrendBoundingRect;

        };
        /// <summary>
        /// Top-left position of a major X grid label, as two 16-bit coordinates.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct MajorXLabel
        {
            public Int16 _trendTopleftXofMajorXGridLbltext;
            public Int16 _trendTopleftYofMajorXGridLbltext;
        };
        /// <summary>
        /// Top-left position of a major Y grid label, as two 16-bit coordinates.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct MajorYLabel
        {
            public Int16 _trendTopleftXofMajorYGridLbltext;
            public Int16 _trendTopleftYofMajorYGridLbltext;
        };
        /// <summary>
        /// Public packed property block for the plot; ReadXML fills the fields of the
        /// _xyPlotstProperties instance from ObjInfo.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct Properties
        {
            public byte _trendMajorDivY;
            public byte _trendMajorDivX;
            /// <summary>
            /// Declared as UInt16 but loaded from a byte-parsed column in ReadXML, so values read
            /// from XML stay between 0 and 255.
            /// </summary>
            public UInt16 _trendNoofGrids;
            public byte _trendFontSizeforErrorMessage; //Additional property for XYPlot
            public byte _trendErrMsgOffsetheight;      //Additional property for XYPlot
            public byte _trendGridColorIndex;         //Additional property for XYPlot
            public byte _trendDataType;               //Additional property for XYPlot
            public byte _trendDataTypeY;              //Additional property for XYPlot
            public byte _trendSpanTimeTag;
            public byte _trendErrTxtColorIndex;       //Additional property for XYPlot
            public byte _trendBackground;             //Additional property for XYPlot
            public byte _trendBackgroundTheme;        //Additional property for XYPlot
            public byte _trendPlotType;               //Additional property for XYPlot
            public byte _trendNo_OfPoints;            //Additional property for XYPlot
            public int _trendRefreshTime;             //Additional property for XYPlot
            public byte _trendPointerShape;           //Additional property for XYPlot
            public byte _trendPointerSize;            //Additional property for XYPlot
            public byte _trendPlotStyle;              //Additional property for XYPlot
            public int _trendBackImageCount;         //Additional property for XYPlot
        };
        /// <summary>
        /// Groups direct and indirect address byte arrays for each tag role: plot X and Y tags,
        /// reference line points and control tags, and the array, start coil, stop coil and array
        /// index tags whose IDs ReadXML loads.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct TagAddr
        {
            public byte[] _xyPlotDirectTagAddr; //To clearly retrieve the properties of the current selected insertion type
            public byte[] _xyPlotIndirectTagAddr;
            public byte[] _xyPlotDirectTagAddrY; //To clearly retrieve the properties of the current selected insertion type
            public byte[] _xyPlotIndirectTagAddrY;
            public byte[][] _RefLineDirectTagAddr;
            public byte[][] _RefLineIndirectTagAddr;
            public byte[][] _RefLineDirectTagAddrYY;
            public byte[][] _RefLineIndirectTagAddrYY;
            public byte[][] _ControlFeatureRefLineDirectTagAddr;
            public byte[][] _ControlFeatureRefLineIndirectTagAddrYY;
            //Additional property for XYPlot
            public byte[] _xyPlotDirectTagAddrArray_X;
            public byte[] _xyPlotIndirectTagAddrArray_X;
            public byte[] _xyPlotDirectTagAddrArray_Y;
            public byte[] _xyPlotIndirectTagAddrArray_Y;
            public byte[] _xyPlotDirectTagAddrStartCoil;
            public byte[] _xyPlotIndirectTagAddrStartCoil;
            public byte[] _xyPlotDirectTagAddrStopCoil;
            public byte[] _xyPlotIndirectTagAddrStopCoil;
            public byte[] _xyPlotDirectTagAddrArrayIndex;
            public byte[] _xyPlotIndirectTagAddrArrayIndex;
        }
        /// <summary>
        /// Groups a per-point color index array with direct and indirect address arrays for the
        /// limit tags on both axes.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        protected struct TagData
        {
            public byte[] _xyPlotTagColorIndex;               //Additional property for XYPlot
            public byte[] _xyPlotLowLimitTagDirectAddr;       //Additional property for XYPlot
            public byte[] _xyPlotLowLimitTagIndirectAddr;       //Additional property for XYPlot
            public byte[] _xyPlotLowHighTagDirectAddr;        //Additional property for XYPlot
            public byte[] _xyPlotLowHighTagIndirectAddr;        //Additional property for XYPlot
            public byte[] _xyPlotLowLimitTagDirectAddrY;       //Additional property for XYPlot
            public byte[] _xyPlotLowLimitTagIndirectAddrY;       //Additional property for XYPlot
            public byte[] _xyPlotLowHighTagDirectAddrY;        //Additional property for XYPlot
            public byte[] _xyPlotLowHighTagIndirectAddrY;        //Additional property for XYPlot
        }
        #endregion
        /// <summary>
        /// Static, so shared by all XYTrend instances. ReadXML only ever raises it, to the largest
        /// ObjNO found in TagAttribNEw style 1 rows, and nothing here lowers it.
        /// </summary>
        protected static uint _xYPlotObjectID = 0;
    }
}
