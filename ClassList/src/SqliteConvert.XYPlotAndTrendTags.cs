/*
 * Turns the XML description of XY plot, trend and historical-trend screen objects, held in a
 * DataSet, into parenthesised single-quoted value tuples for SQL. These tuples are appended to
 * shared builders such as xyplotbuilder, xyplotImage, labelbuilder, txtval, HistrendGroupColmnSet
 * and trendTags. Each method filters its tables by object ID, reads optional columns only when the
 * table has them, converts colour indexes with TrueRGBSupportColor and doubles single quotes in
 * free text. Tags an object refers to are registered for the screen through Write_ScreenTag.
 * XYPLOT_Implementation writes the plot row and then calls the line, point and label writers, and
 * the label writer passes each new text ID to XYplotText so a label and its texts share it. Each
 * method begins a transaction on m_dbConnection and commits it at the end.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Reads one XY plot object on screen _scrno, registers every tag it uses, and appends its
    /// settings row, its image rows, and its reference line, point and label rows.
    /// </summary>
    void XYPLOT_Implementation(System.Data.DataSet xmlPicObjDataSet, uint _ObjID, uint _scrno)
    {
        // These keep their initial values when the object has no ObjInfo row; lblChk then stays 0,
        // so the label step at the end is skipped.
        string borderColorr = string.Empty;
        string gridColor = string.Empty;
        string PointClor = string.Empty;
        ushort lblChk = 0;
        string RefLineColor = "";
        string PointTrkingClr = "";
        string LstPointTrkingClr = "";
        int RefrTime = 0;
        int PtrShape = 0;
        int PlotStyl = 0;
        int ImgCnt = 0;
        int ImgTagID = 0;
        int PlotSelect = 0;
        int NrofPoints = 0;

        SQLiteTransaction _trans = m_dbConnection.BeginTransaction();
        System.Data.DataTable ObjDataTable = xmlPicObjDataSet.Tables["ObjInfo"];
        System.Data.DataTable TagAttribTable = xmlPicObjDataSet.Tables["TagAttrib"];
        System.Data.DataTable RefLnAttribTgTable = xmlPicObjDataSet.Tables["RefLineAttrib"];
        System.Data.DataTable RfLnPntTgTable = xmlPicObjDataSet.Tables["RfLnPntTgAttrib"];
        System.Data.DataTable lblDataTable = xmlPicObjDataSet.Tables["ObjLabelInfo"];
        System.Data.DataTable TxtDataTable = xmlPicObjDataSet.Tables["TxtChrInfo"];
        System.Data.DataTable TgAttrDataTable = xmlPicObjDataSet.Tables["TagAttribNEw"];
        // The numeric ID is quoted in the filter, e.g. _ObjID 7 gives "ObjID = '7'"; any of these
        // arrays may come back empty.
        System.Data.DataRow[] ObjInfoRow = ObjDataTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] TagAttribRow = TagAttribTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] _RefLnAttryRow = RefLnAttribTgTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] _RfLnPntRow = RfLnPntTgTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] lblDataRow = lblDataTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] TxtDataRow = TxtDataTable.Select("ObjID = '" + _ObjID + "'");
        System.Data.DataRow[] TgAttrRow = TgAttrDataTable.Select("ObjID = '" + _ObjID + "'");
        ushort background = 0;
        ushort BckColrTheme = 0;
        // An empty ObjInfo result skips this whole block. Inside it, TagAttribRow[0] and
        // TgAttrRow[0] are read directly, so an object with an ObjInfo row needs matching
        // TagAttrib and TagAttribNEw rows.
        if (ObjInfoRow.Length > 0)
        {
            // The border colour is taken from the ErrTxtColr column.
            uint _borderclor = Convert.ToUInt32(ObjInfoRow[0]["ErrTxtColr"]);
            borderColorr = SqliteConvert.TrueRGBSupportColor(_borderclor);
            ushort _grid = Convert.ToUInt16(ObjInfoRow[0]["Grid"]);
            uint _gridclr = Convert.ToUInt32(ObjInfoRow[0]["GridColr"]);
            gridColor = SqliteConvert.TrueRGBSupportColor(_gridclr);
            lblChk = Convert.ToUInt16(ObjInfoRow[0]["lblChk"]);
            ushort _MjrDvX = Convert.ToUInt16(ObjInfoRow[0]["MjrDvX"]);          
            ushort _MjrDvY = Convert.ToUInt16(ObjInfoRow[0]["MjrDvY"]);   
            ushort _RfLnChk = Convert.ToUInt16(ObjInfoRow[0]["RfLnChk"]);
            ushort _NoRfLn = Convert.ToUInt16(ObjInfoRow[0]["NoofRfLn"]);
            ushort _DTypeX = Convert.ToUInt16(ObjInfoRow[0]["DTypeX"]);
            ushort _LwLmtX = Convert.ToUInt16(ObjInfoRow[0]["LwLmtX"]);
            Double _LwLmtXValTg = Convert.ToDouble(ObjInfoRow[0]["LwLmtXValTg"]);
            ushort _HiLmtX = Convert.ToUInt16(ObjInfoRow[0]["HiLmtX"]);
            Double _HiLmtXValTg = Convert.ToDouble(ObjInfoRow[0]["HiLmtXValTg"]);
            ushort _DTypeY = Convert.ToUInt16(ObjInfoRow[0]["DTypeY"]);
            ushort _LoLmtY = Convert.ToUInt16(ObjInfoRow[0]["LoLmtY"]);
            Double _LoLmtYValTg = Convert.ToDouble(ObjInfoRow[0]["LoLmtYValTg"]);
            ushort _HiLmtY = Convert.ToUInt16(ObjInfoRow[0]["HiLmtY"]);
            Double _HiLmtYValTg = Convert.ToDouble(ObjInfoRow[0]["HiLmtYValTg"]);

            // A tag ID of 0 means no tag on that axis. A non-zero ID is registered for the screen,
            // and each matching tag definition is passed to RetentiveTagEntryInLogic with 65535.
            ushort IDX = Convert.ToUInt16(TagAttribRow[0]["TgIDX"]);
            ushort IDY = Convert.ToUInt16(TagAttribRow[0]["TgIDY"]);
            if (IDX > 0)
            {
                Write_ScreenTag(_scrno, IDX);
                DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + IDX + "'");
                foreach (DataRow frow in TagDatarow)
                {
                    RetentiveTagEntryInLogic(frow, 65535);
                }
            }
            if (IDY > 0)
            {
                Write_ScreenTag(_scrno, IDY);
                DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + IDY + "'");
                foreach (DataRow frow in TagDatarow)
                {
                    RetentiveTagEntryInLogic(frow, 65535);
                }
            }
            // A limit flag of 1 means the limit is read from a tag whose ID is held in the ValTg
            // double, e.g. 12.0 is cast to 12 for Write_ScreenTag and prints as '12' in the
            // filter. Other flags register no tag, but the number is still written to the row
            // below.
            if(_LwLmtX==1)
            {
                if(_LwLmtXValTg>0)
                {
                    Write_ScreenTag(_scrno, (int)_LwLmtXValTg);
                    DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + _LwLmtXValTg + "'");
                    foreach (DataRow frow in TagDatarow)
                    {
                        RetentiveTagEntryInLogic(frow, 65535);
                    }
                }
            }
            // Same tag registration for the upper X limit.
            if (_HiLmtX == 1)
            {
                if (_HiLmtXValTg > 0)
                {
                    Write_ScreenTag(_scrno, (int)_HiLmtXValTg);
                    DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + _HiLmtXValTg + "'");
                    foreach (DataRow frow in TagDatarow)
                    {
                        RetentiveTagEntryInLogic(frow, 65535);
                    }
                }
            }
            // Same tag registration for the lower and then the upper Y limit.
            if (_LoLmtY == 1)
            {
                if (_LoLmtYValTg > 0)
                {
                    Write_ScreenTag(_scrno, (int)_LoLmtYValTg);
                    DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + _LoLmtYValTg + "'");
                    foreach (DataRow frow in TagDatarow)
                    {
                        RetentiveTagEntryInLogic(frow, 65535);
                    }
                }
            }
            if (_HiLmtY == 1)
            {
                if (_HiLmtYValTg > 0)
                {
                    Write_ScreenTag(_scrno, (int)_HiLmtYValTg);
                    DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + _HiLmtYValTg + "'");
                    foreach (DataRow frow in TagDatarow)
                    {
                        RetentiveTagEntryInLogic(frow, 65535);
                    }
                }
            }
            uint _tcolor = Convert.ToUInt32(TagAttribRow[0]["TgColrIndx"]);            
            PointClor = SqliteConvert.TrueRGBSupportColor(_tcolor); 
            // Optional columns: when one is absent the value falls back to 0. Background has no
            // else branch but is already 0 from its declaration.
            if (ObjInfoRow[0].Table.Columns.Contains("Background"))
                background = Convert.ToUInt16(ObjInfoRow[0]["Background"]);
            if (ObjInfoRow[0].Table.Columns.Contains("BckColrTheme"))
                BckColrTheme = Convert.ToUInt16(ObjInfoRow[0]["BckColrTheme"]);
            else
                BckColrTheme = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("PlotType"))
                PlotSelect = Convert.ToInt32(ObjInfoRow[0]["PlotType"]);
            else
                PlotSelect = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("NoPoints"))
                NrofPoints = Convert.ToInt32(ObjInfoRow[0]["NoPoints"]);
            else
                NrofPoints = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("RefrTime"))
                RefrTime = Convert.ToInt32(ObjInfoRow[0]["RefrTime"]);
            else
                RefrTime = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("PtrShape"))
                PtrShape = Convert.ToInt32(ObjInfoRow[0]["PtrShape"]);
            else
                PtrShape = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("PlotStyle"))
                PlotStyl = Convert.ToInt32(ObjInfoRow[0]["PlotStyle"]);
            else
                PlotStyl = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("ImgCnt"))
                ImgCnt = Convert.ToInt32(ObjInfoRow[0]["ImgCnt"]);
            else
                ImgCnt = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("ImgTagID"))
                ImgTagID = Convert.ToInt32(ObjInfoRow[0]["ImgTagID"]);
            else
                ImgTagID = 0;
            // A non-zero image tag is registered the same way as the axis and limit tags.
            if(ImgTagID>0)
            {
                Write_ScreenTag(_scrno,ImgTagID);
                DataRow[] TagDatarow = TagDataTable.Select("TagID = '" + ImgTagID + "'");
                foreach (DataRow frow in TagDatarow)
                {
                    RetentiveTagEntryInLogic(frow, 65535);
                }
            }
            int psside = 0;
            if (ObjInfoRow[0].Table.Columns.Contains("PtrShapeSize"))
                psside = Convert.ToInt32(ObjInfoRow[0]["PtrShapeSize"]);
            else
                psside = 0;
            // Line, point and last-point colours, line width, memory and retain settings come from
            // the TagAttribNEw row, not from ObjInfo.
            ushort retainData = Convert.ToUInt16(TgAttrRow[0]["RetnDt"]);
            ushort maxFull = Convert.ToUInt16(TgAttrRow[0]["MemFull"]);
            uint linecolor = Convert.ToUInt32(TgAttrRow[0]["LnColrIndex"]);
            ushort linewidth = Convert.ToUInt16(TgAttrRow[0]["LnWi"]);
            uint pointColor = Convert.ToUInt32(TgAttrRow[0]["PntColrIndex"]);
            uint lastPntColor = Convert.ToUInt32(TgAttrRow[0]["LstPntColrIndex"]);
            ushort Plotstyle = Convert.ToUInt16(TgAttrRow[0]["Styl"]);
            RefLineColor = SqliteConvert.TrueRGBSupportColor(linecolor);
            PointTrkingClr = SqliteConvert.TrueRGBSupportColor(pointColor);
            LstPointTrkingClr = SqliteConvert.TrueRGBSupportColor(lastPntColor);
            // Builds one 39-value tuple that ends in "),", so tuples for several objects can be
            // chained. Values are positional and must stay in the order of the column list these
            // tuples are inserted under. Plotstyle (Styl) and PlotStyl (PlotStyle from ObjInfo)
            // are both written, at different positions.
            xyplotbuilder.Append("('" + _ObjID + "','" + borderColorr + "','" + _grid + "','" + gridColor + "','" + lblChk + "','" + _MjrDvX + "',"
                     + "'" + _MjrDvY + "','" + _RfLnChk + "','" + _NoRfLn + "','" + PointClor + "','" + IDX + "','" + IDY + "','" + _DTypeX + "','" + _LwLmtX + "','" + _LwLmtXValTg + "','"
                     + _HiLmtX + "','" + _HiLmtXValTg + "','" + _DTypeY + "','" + _LoLmtY + "','" + _LoLmtYValTg + "','" + _HiLmtY + "','" + _HiLmtYValTg + "','" + background + "','" + BckColrTheme + "','"
                     + retainData + "','" + maxFull + "',"
                + "'" + RefLineColor + "','" + linewidth + "','" + NrofPoints + "','" + PlotSelect + "',"
                + "'" + PointTrkingClr + "','" + LstPointTrkingClr + "','" + psside + "','" + Plotstyle + "','" + RefrTime + "',"
                + "'" + PtrShape + "','" + PlotStyl + "','" + ImgCnt + "','" + ImgTagID + "'),");
            // Image rows are written only for background mode 2 with a positive ImgCnt. Every row
            // of the ImageInfo table is taken, with no filter on object ID.
            if (background == 2 && ImgCnt > 0)
            {
                DataTable dtImage = xmlPicObjDataSet.Tables["ImageInfo"];
                DataRow[] dri = dtImage.Select();
                foreach (DataRow d in dri)
                {
                    ushort imgid = Convert.ToUInt16(d["ImgID"]);
                    // ImgID is shifted down by one, e.g. 3 is written as 2.
                    imgid = (ushort)(imgid - 1);
                    string imgpath = Convert.ToString(d["ImgPath"]);
                    string imgname = String.Empty;
                    imgname = FilterImageName(imgpath);
                    // _imglist_XPlot collects each distinct non-empty path once, even when several
                    // plots use it. An empty path is not listed, but its tuple is still written.
                    if (imgpath != "")
                    {
                        if (!_imglist_XPlot.Contains(imgpath))
                        {
                            _imglist_XPlot.Add(imgpath);
                        }
                    }
                    // Single quotes are doubled so the name cannot end its quoted value early.
                    if (imgname != null)
                        imgname = imgname.Replace("'", "''");
                    xyplotImage.Append("('" + _ObjID + "','" + imgid + "','" + imgname + "'),");
                }
            }



           
        }
        // Reference lines and points are written even when no ObjInfo row was found. Labels are
        // written only when lblChk was read as non-zero.
        Write_XY_Line_Info(_RefLnAttryRow, _ObjID, _scrno);
        Write_XY_Point_Info(_RfLnPntRow, _ObjID);
        if (lblChk != 0)
            XYplotLabelInfo(lblDataRow, TxtDataRow, _ObjID);
        _trans.Commit();
    }

    /// <summary>
    /// For each label row, appends a label tuple with a fresh text ID and then that label's text
    /// tuples via XYplotText. display, border, labelVisible and the close colour (converted from 0)
    /// are fixed here and not read from the row.
    /// </summary>
    private void XYplotLabelInfo(System.Data.DataRow[] ObjLabelInfoRow, System.Data.DataRow[] ObjTextInfoRow, uint _ObjID)
    {
        string labelColor = string.Empty;
        string labelBkColor = string.Empty;
        string sCloseColorStr = string.Empty;
        ushort display = 0;
        ushort border = 0;
        uint sCloseColor = 0;
        int fontindex = 0;
        int textID = 0;
        string _srcfont = "";
        string _fntSz = "";
        ushort _fnttyp = 0;
        ushort _lbltype = 0;
       
        SQLiteTransaction _trans = m_dbConnection.BeginTransaction();
        foreach (System.Data.DataRow frow in ObjLabelInfoRow)
        {
            uint _color = Convert.ToUInt32(frow["LablColrIndx"]); //Color Index
            labelColor = SqliteConvert.TrueRGBSupportColor(_color);
            uint _labelBkColor = Convert.ToUInt32(frow["LablBgColrIndx"]);//labelBkColor Index
            labelBkColor = SqliteConvert.TrueRGBSupportColor(_labelBkColor);
            // sCloseColor is never changed from 0, so every label gets the colour string that
            // TrueRGBSupportColor returns for 0.
            sCloseColorStr = SqliteConvert.TrueRGBSupportColor(sCloseColor);
            int labelVisible = 0;
            _srcfont = Convert.ToString(frow["LblChrOfFaceNm"]);
            _fntSz = FontSzFormat(Convert.ToString(frow["LblFntSz"]));
            _fnttyp = Convert.ToUInt16(frow["LblFntStyle"]);
            _lbltype = Convert.ToUInt16(frow["LblType"]);
            // The font index is derived from the face name only, while size and style go into the
            // tuple as separate values.
            fontindex = FontIndexcalc( _srcfont );
            
            // Pre-incrementing the shared iTextID counter gives a text ID one above the last one
            // issued by any caller, e.g. 41 becomes 42. That ID links this label tuple to the
            // txtval tuples written next.
            textID = ++iTextID;
            labelbuilder.Append("('" + _ObjID + "','" + display + "','" + labelColor + "','" + labelBkColor + "','" + border + "','"
                                        + sCloseColorStr + "','" + textID + "','" + labelVisible + "','" + fontindex + "','" + _fntSz + "',"
                                        + "'" + _fnttyp + "'),");
            // Every text row of the object is passed for each label, so a label gets one text
            // tuple per text row, read from the column chosen by its type.
            XYplotText(ObjTextInfoRow,textID,_lbltype);
        }
        _trans.Commit();
    }

    /// <summary>
    /// Appends one txtval tuple per text row, all under the given text ID, taking the text from the
    /// column that matches the label type.
    /// </summary>
    private void XYplotText(System.Data.DataRow[] ObjTextInfoRow, int textid,ushort _lbltype)
    {
        SQLiteTransaction _trans = m_dbConnection.BeginTransaction();
        string labelString = "";
        foreach (System.Data.DataRow d in ObjTextInfoRow)
        {
            // Type 0 reads the general text, 1 the X-axis text and 2 the Y-axis text. Any other
            // type leaves labelString at its previous value, which is empty on the first row.
            if(_lbltype==0)
             labelString = Convert.ToString(d["LblTxtChr"]);
            if(_lbltype==1)
             labelString = Convert.ToString(d["LblTxtChrXAxs"]);
            if(_lbltype==2)
             labelString = Convert.ToString(d["LblTxtChrYAxs"]);
            ushort _langid = Convert.ToUInt16(d["LangID"]);
            // Language IDs are written one higher than stored, e.g. LangID 0 becomes 1.
            ushort langId = _langid = (ushort)(_langid + 1);
            // Single quotes are doubled before the text is placed inside a quoted value.
            if (labelString.Contains("'"))
            {
                labelString = labelString.Replace("'", "''");
            }
            txtval.Append("('" + textid + "','" + labelString + "','" + langId + "'),");
        }
        _trans.Commit();
    }

    /// <summary>
    /// Appends one tuple of serial-number, date and time column headers per DtTmSrGrpSt row of the
    /// object. When the table exists but no row matches, nothing is appended and the fallback below
    /// does not run.
    /// </summary>
    void HisTrendGrpSet_SrNoDateTime(System.Data.DataSet xmlDataSet, uint _ObjID, uint _scrno, ushort _objType)
    {
        // Begun outside the try, so that the fallback below ends it too.
        SQLiteTransaction _trans = m_dbConnection.BeginTransaction();
        try
        {

            System.Data.DataTable HistrendGrpSetting = xmlDataSet.Tables["DtTmSrGrpSt"];
            System.Data.DataRow[] HistrendGrpSet = HistrendGrpSetting.Select("ObjID = '" + _ObjID + "'");


            foreach (System.Data.DataRow hisColmn in HistrendGrpSet)
            {
                // Defaults for columns absent from the table: names 'SrNo.', 'Date' and 'Time',
                // width 70, alignment 1, and an empty colour string.
                uint srno_clr = 0;
                uint date_clr = 0;
                uint time_clr = 0;
                string srno = "SrNo.";
                uint srno_width = 70;
                string srno_clrStr = string.Empty;
                byte srno_Aln = (byte)1;
                string date = "Date";
                uint date_width = 70;
                string date_clrStr = string.Empty;
                byte date_Aln = (byte)1;
                string time = "Time";
                uint time_width = 70;
                string time_clrStr = string.Empty;
                byte time_Aln = (byte)1;

                // Each setting is read only when its column exists, so a missing column keeps the
                // default above.
                if (HistrendGrpSetting.Columns.Contains("SrAlgn"))
                    srno_Aln = Convert.ToByte(hisColmn["SrAlgn"]);
                if (HistrendGrpSetting.Columns.Contains("SrClNm"))
                    srno = Convert.ToString(hisColmn["SrClNm"]);
                if (HistrendGrpSetting.Columns.Contains("SrWdth"))
                    srno_width = Convert.ToUInt32(hisColmn["SrWdth"]);
                if (HistrendGrpSetting.Columns.Contains("SrClr"))
                {
                    srno_clr = Convert.ToUInt32(hisColmn["SrClr"]);
                    srno_clrStr = SqliteConvert.TrueRGBSupportColor(srno_clr);
                }
                if (HistrendGrpSetting.Columns.Contains("DtAlgn"))
                    date_Aln = Convert.ToByte(hisColmn["DtAlgn"]);
                if (HistrendGrpSetting.Columns.Contains("DtClNm"))
                    date = Convert.ToString(hisColmn["DtClNm"]);
                if (HistrendGrpSetting.Columns.Contains("DtWdth"))
                    date_width = Convert.ToUInt32(hisColmn["DtWdth"]);
                if (HistrendGrpSetting.Columns.Contains("DtClr"))
                {
                    date_clr = Convert.ToUInt32(hisColmn["DtClr"]);
                    date_clrStr = SqliteConvert.TrueRGBSupportColor(date_clr);
                }
                if (HistrendGrpSetting.Columns.Contains("TmAlgn"))
                    time_Aln = Convert.ToByte(hisColmn["TmAlgn"]);
                if (HistrendGrpSetting.Columns.Contains("TmClNm"))
                    time = Convert.ToString(hisColmn["TmClNm"]);
                if (HistrendGrpSetting.Columns.Contains("TmWdth"))
                    time_width = Convert.ToUInt32(hisColmn["TmWdth"]);
                if (HistrendGrpSetting.Columns.Contains("TmClr"))
                {
                    time_clr = Convert.ToUInt32(hisColmn["TmClr"]);
                    time_clrStr = SqliteConvert.TrueRGBSupportColor(time_clr);
                }
                // Quotes in header names are doubled for the quoted tuple values.
                srno = srno.Replace("'", "''");
                date = date.Replace("'", "''");
                time = time.Replace("'", "''");

                HistrendGroupColmnSet.Append("('" + _ObjID + "','"
                                                        + srno + "','" + srno_width + "','" + srno_clrStr + "','" + srno_Aln + "','"
                                                        + date + "','" + date_width + "','" + date_clrStr + "','" + date_Aln + "','"
                                                        + time + "','" + time_width + "','" + time_clrStr + "','" + time_Aln + "'),");



            }

            _trans.Commit();
        }
        catch (Exception ex)
        {
            // Any exception lands here, e.g. Select on a missing DtTmSrGrpSt table or a failed
            // conversion. One default tuple with black colours is appended, and tuples appended
            // before the failure remain. So a failure on the second row leaves the first row plus
            // this default. Color.Black.ToArgb() is 0xFF000000, negative as an int and 4278190080
            // after the cast to uint.
            uint defaultcolor = (uint)Color.Black.ToArgb();
            string rgbK = SqliteConvert.TrueRGBSupportColor(defaultcolor);
            string srno = "SrNo.";
            uint srno_width = 70;
            string srno_clrStr = rgbK;
            byte srno_Aln = (byte)1;
            string date = "Date";
            uint date_width = 70;
            string date_clrStr = rgbK;
            byte date_Aln = (byte)1;
            string time = "Time";
            uint time_width = 70;
            string time_clrStr = rgbK;
            byte time_Aln = (byte)1;

            HistrendGroupColmnSet.Append("('" + _ObjID + "','"
                                                       + srno + "','" + srno_width + "','" + srno_clrStr + "','" + srno_Aln + "','"
                                                       + date + "','" + date_width + "','" + date_clrStr + "','" + date_Aln + "','"
                                                       + time + "','" + time_width + "','" + time_clrStr + "','" + time_Aln + "'),");
            // The transaction was begun before the try, so this commit closes it on the fallback
            // path as well.
            _trans.Commit();

        }

    }

    /// <summary>
    /// Appends one tuple per tag of a trend or historical trend object, with colour, width, name,
    /// log file name, column and range settings. A TREND object writes only tags whose DsplTg is 1,
    /// and none if that column is missing. A HISTORICALTRENDS object writes every tag, and any
    /// other object type writes none.
    /// </summary>
    void Trend_Monotoring_Tags(System.Data.DataSet xmlPicObjDataSet, uint _ObjID, uint _scrno, ushort _objType)
    {
        SQLiteTransaction _trans = m_dbConnection.BeginTransaction();
        System.Data.DataTable _tagAttrib = xmlPicObjDataSet.Tables["TagAttrib"];
        // A trend saved without tags has no TagAttrib table in its file.
        System.Data.DataRow[] tagRow = _tagAttrib == null ? new System.Data.DataRow[0] : _tagAttrib.Select("ObjID = '" + _ObjID + "'");
        // trindex counts only the tags actually written, giving each a 1-based position, e.g.
        // DsplTg values 1, 0, 1 are written with positions 1 and 2.
        int trindex = 0;

        // With an empty row array the loop, which reads _tagAttrib.Columns, never runs, so a
        // missing table ends with just the commit.
        foreach (System.Data.DataRow row in tagRow)
        {
            int tagId = 0;
            ushort LineWidth = 0;
            string trendcolor = string.Empty;
            uint color = 0;
            string tgNm = "";
            int grpId = 0;
            string LgFlNm = "";
            uint _clmwdt = 0;
            string prefix = "Yes";
            string backColor = string.Empty;
            string tagColor = string.Empty;
            uint _bgColour = 0;
            uint _tgColor = 0;
            byte tgColumn = 0;
            
            LineWidth = Convert.ToUInt16(row["TgThicknsIndx"]); //width

            // Range defaults to 0..100 and alignment to LEFT when those columns are absent.
            int MinValue = 0;
            int MaxValue = 100;
            string TagAllign = "LEFT";
            tagId = Convert.ToInt32(row["TgID"]);
            color = Convert.ToUInt32(row["TgColrIndx"]);
            trendcolor = SqliteConvert.TrueRGBSupportColor(color);
            // DsplTg stays 0 when the column is absent, which excludes the tag for TREND objects.
            if (_tagAttrib.Columns.Contains("DsplTg"))
            {
                tgColumn = Convert.ToByte(row["DsplTg"]);
            }
            if ((_objType == (ushort)ScreenObjectType.TREND && tgColumn == 1) ||
                _objType == (ushort)ScreenObjectType.HISTORICALTRENDS)
            {
                if (_tagAttrib.Columns.Contains("ClmnWdth"))
                {
                    _clmwdt = Convert.ToUInt32(row["ClmnWdth"]);
                }
                if (_tagAttrib.Columns.Contains("PrfxZro"))
                {
                    prefix = Convert.ToString(row["PrfxZro"]);
                }
                if (_tagAttrib.Columns.Contains("BgColour"))
                {
                    _bgColour = Convert.ToUInt32(row["BgColour"]);
                    backColor = SqliteConvert.TrueRGBSupportColor(_bgColour);
                }
                if (_tagAttrib.Columns.Contains("TgColour"))
                {
                    _tgColor = Convert.ToUInt32(row["TgColour"]);
                    // When TgColour exists it replaces the colour taken from TgColrIndx in the
                    // written row.
                    trendcolor=tagColor= SqliteConvert.TrueRGBSupportColor(_tgColor);
                }
                if (_tagAttrib.Columns.Contains("MnVl"))
                {
                    MinValue = Convert.ToInt32(row["MnVl"]);
                }
                if (_tagAttrib.Columns.Contains("MxVl"))
                {
                    MaxValue = Convert.ToInt32(row["MxVl"]);
                }
                if (_tagAttrib.Columns.Contains("Algnmnt"))
                {
                    TagAllign = Convert.ToString(row["Algnmnt"]);
                }
                // LEFT, RIGHT and MIDDLE map to 0, 1 and 2; any other text keeps 0, the same as
                // LEFT.
                ushort TagAlignment = 0;
                if (TagAllign == "LEFT")
                    TagAlignment = 0;
                else if (TagAllign == "RIGHT")
                    TagAlignment = 1;
                else if (TagAllign == "MIDDLE")
                    TagAlignment = 2;
                // If several tag rows match, the last name wins; with none, the name stays empty.
                DataRow[] drTag = TagDataTable.Select("TagID='" + tagId + "'");
                foreach (DataRow row1 in drTag)
                {
                    tgNm = Convert.ToString(row1["TgNm"]);
                }
                // A tag found in no group keeps grpId 0, and GrpInfoQT is then searched for GrpID
                // 0. LgFlNm stays empty if nothing matches, and the last match wins otherwise.
                if (dsLogger.Tables.Contains("GrpTgsQT"))
                {
                    DataTable _dt = dsLogger.Tables["GrpTgsQT"];
                    DataRow[] _dr = _dt.Select("TagID = '" + tagId + "'");
                    foreach (DataRow d in _dr)
                    {
                        grpId = Convert.ToInt32(d["GrpID"]);
                    }
                }
                if (dsLogger.Tables.Contains("GrpInfoQT"))
                {
                    DataTable _dt = dsLogger.Tables["GrpInfoQT"];
                    DataRow[] _dr = _dt.Select("GrpID = '" + grpId + "'");
                    foreach (DataRow d in _dr)
                    {
                        LgFlNm = Convert.ToString(d["LgFlNm"]);
                    }
                }
                // A tag ID of 0 is not registered for the screen, but its tuple is still written.
                if (tagId != 0)
                    Write_ScreenTag(_scrno, tagId);
                ++trindex;
                // Name, log file name and prefix are free text, so their quotes are doubled.
                tgNm = tgNm.Replace("'", "''");
                LgFlNm = LgFlNm.Replace("'", "''");
                prefix = prefix.Replace("'", "''");
                // Thirteen positional values ending in "),", with trindex last as the tag's
                // display position.
                trendTags.Append("('" + _ObjID + "','" + tagId + "','" + trendcolor + "','" + LineWidth + "','" + tgNm + "','" + LgFlNm + "',"
                                    + "'" + _clmwdt + "','" + backColor + "','" + prefix + "','" + MinValue + "','" + MaxValue + "','" + TagAlignment + "','" + trindex + "'),");
            }
        }
        _trans.Commit();
    }
}
