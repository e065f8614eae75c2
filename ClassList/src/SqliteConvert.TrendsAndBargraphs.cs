/*
 * Turns the display settings of trend, bar graph, advanced bar graph and scale objects into SQL
 * value tuples. Each method looks up the object's row in the DataSet's "ObjInfo" table, converts
 * its raw fields with TrueRGBSupportColor, FontSzFormat and FontIndexcalc, and appends one
 * parenthesised tuple ending in a comma to a shared builder field (trendbuilder, bargraphbuilder,
 * Advancedbargraphbuilder, AdvanceBargraphPatch or ScaleObj). Any tag ID the object depends on is
 * passed with the screen number to Write_ScreenTag. The bar graph methods also pass the tag's
 * TagDataTable rows to RetentiveTagEntryInLogic. Every method opens a transaction on
 * m_dbConnection first and commits it last.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ClassList;

public partial class SqliteConvert
{
    ////////////////////////////////////////////////////////////////

    //////////        SQLITE CREATION STARTS               /////////

    ////////////////////////////////////////////////////////////////
    private ushort Trend_implementation(DataSet xmlDisplayDataObjDataSet, uint _ObjID, uint _scrno,ref int graphORTabular)
    {
        // create a list
        List<int> trendList = new List<int>();
        // Collects one trend object's settings into a tuple in trendbuilder and returns its
        // ObjLblChk value; graphORTabular is passed by ref so the caller also gets the
        // graph-or-tabular mode. If no ObjInfo row matches _ObjID, nothing is appended, 0 is
        // returned and graphORTabular keeps the caller's value. The transaction stays open across
        // every Write_ScreenTag call below and is committed once at the end.
        System.Data.SQLite.SQLiteTransaction myTransaction = m_dbConnection.BeginTransaction();
        var TextColor = string.Empty;
        var styleText = string.Empty;
        var gridcolor = string.Empty;
        var xLabelColor = string.Empty;
        var yLabelColor = string.Empty;
        int showlabeltype = 0;
        ushort showlabel = 0; 
        double UpperLimitValue = 0;
        double LowerLimitValue = 0;
        ushort Background = 0;
        ushort bckColrTheme = 0;
        // Placeholder written into all twelve trend-tag columns when the object has no SETimeTgs
        // rows.
        int noTag = 0;
        int noOfTags;
        DataTable objDataTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        // Only the first matching row (index 0) is read from here on; any further rows with the
        // same ObjID are ignored.
        DataRow[] curObject1 = objDataTable.Select("ObjID = '" + _ObjID + "'");

        if (curObject1.Length > 0)
        {
            ushort GrpOrTags = 0;
            // Reset only when the object exists, so a missing object leaves the caller's value
            // untouched.
            graphORTabular = 0;
            int samplerate = 0;
            int samplenumber = 0;
            int GrpColumnWidth = 0;
            string LoggedFileName = "";
            byte Grp = 0;
            byte StartEndTimeType = 0;
            string StartDateTime = "";
            string EndDateTime = "";
            byte DTPValTyp = 0;
            byte Dt = 0;
            byte Tm = 0;
            byte DsplyLstRcrd = 0;
            byte DsplyStyl = 0;
            byte SrNmbr = 0;
            
            
            // Reads DType as an unsigned 16-bit value and widens it to int for the tuple.
            int ObjType = System.Convert.ToUInt16(curObject1[0]["DType"]);

            UInt32 errTextColor = System.Convert.ToUInt32(curObject1[0]["ErrTxtColr"]);
            // Colours are stored as numbers in the DataSet and turned into their string form
            // before being written, and the same applies to the grid and axis label colours below.
            TextColor = TrueRGBSupportColor(errTextColor);
            styleText = FontSzFormat(System.Convert.ToString(curObject1[0]["FntSzErrMsg"]));

            uint Grid = System.Convert.ToUInt32(curObject1[0]["Grid"]);

            UInt32 gridColorValue = System.Convert.ToUInt32(curObject1[0]["GridColr"]);
            gridcolor = TrueRGBSupportColor(gridColorValue);

            showlabel = System.Convert.ToUInt16(curObject1[0]["ObjLblChk"]);

            // SpnTimeTg selects how showlabeltype is filled: 0 means a fixed value from the
            // SpnTime column, anything else means a tag ID from SpnTimeTgID. Either way it lands
            // in the same tuple column, so its meaning depends on the triggertag value written
            // beside it.
            ushort triggertag = System.Convert.ToUInt16(curObject1[0]["SpnTimeTg"]);
            if (triggertag == 0)
            {
                // A missing SpnTime column gives 0 instead of a lookup on a column that isn't
                // there.
                if (xmlDisplayDataObjDataSet.Tables["ObjInfo"].Columns.Contains("SpnTime"))
                    showlabeltype = System.Convert.ToInt32(curObject1[0]["SpnTime"]);  //setvalfrom define tags
                else showlabeltype = 0;
            }
            else
            {
                showlabeltype = System.Convert.ToInt32(curObject1[0]["SpnTimeTgID"]);

                // Tag ID 0 means no tag, so only positive IDs are registered with the screen.
                if (showlabeltype > 0)
                {
                    Write_ScreenTag(_scrno, showlabeltype);                
                }  
            }
            ushort XAuto = System.Convert.ToUInt16(curObject1[0]["MjrDvX"]);
            ushort Legends = System.Convert.ToUInt16(curObject1[0]["MjrDvY"]);
            ushort XFormat = System.Convert.ToUInt16(curObject1[0]["MjrXFrmt"]);
            ushort Xlblshow = System.Convert.ToUInt16(curObject1[0]["LblMjrX"]);

            UInt32 xLabelColorValue = System.Convert.ToUInt32(curObject1[0]["MjrXLblTxtColr"]);
            xLabelColor = TrueRGBSupportColor(xLabelColorValue);

            ushort YAuto = System.Convert.ToUInt16(curObject1[0]["MjrDvY"]); ;
            ushort Ylblshow = System.Convert.ToUInt16(curObject1[0]["LblMjrY"]);

            UInt32 yLabelColorValue = System.Convert.ToUInt32(curObject1[0]["MjrYLblTxtColr"]);
            yLabelColor = TrueRGBSupportColor(yLabelColorValue);

            // Background and BckColrTheme are optional columns and default to 0 when absent.
            if (xmlDisplayDataObjDataSet.Tables["ObjInfo"].Columns.Contains("Background"))
                Background = System.Convert.ToUInt16(curObject1[0]["Background"]);
            else
                Background = 0;
            if (xmlDisplayDataObjDataSet.Tables["ObjInfo"].Columns.Contains("BckColrTheme"))
                bckColrTheme = System.Convert.ToUInt16(curObject1[0]["BckColrTheme"]);
            else
                bckColrTheme = 0;
            ushort DgtDsp = System.Convert.ToUInt16(curObject1[0]["DgtDsp"]);
            // NoofTgs gives the tag count unless a NoofTgsQT column replaces it further down,
            // which only happens when the SETimeTgs table exists.
            noOfTags = System.Convert.ToUInt16(curObject1[0]["NoofTgs"]);
            ushort UpperLmt = System.Convert.ToUInt16(curObject1[0]["HiLmt"]);
            int UpperLimitTag;
            // HiLmt selects the limit source: 0 uses the constant HiLmtVal. Otherwise HiLmtTg is
            // read both as the tag ID to register and as UpperLimitValue, so the tuple then
            // carries the tag ID in the value column.
            if (UpperLmt == 0)
            {
                UpperLimitValue = System.Convert.ToDouble(curObject1[0]["HiLmtVal"]);
            }
            else
            {

                UpperLimitTag = System.Convert.ToInt32(curObject1[0]["HiLmtTg"]);
                UpperLimitValue = System.Convert.ToDouble(curObject1[0]["HiLmtTg"]);

                if (UpperLimitTag > 0)
                {
                    Write_ScreenTag(_scrno, UpperLimitTag);
                }

            }
            // Same scheme as the upper limit: LoLmt 0 takes LoLmtVal, anything else takes the tag
            // ID in LoLmtTg for both the value and registration.
            ushort LowerLmt = System.Convert.ToUInt16(curObject1[0]["LoLmt"]);
            int LowerLimitTag;
            if (LowerLmt == 0)
            {
                LowerLimitValue = System.Convert.ToDouble(curObject1[0]["LoLmtVal"]);
            }
            else
            {

                LowerLimitTag = System.Convert.ToInt32(curObject1[0]["LoLmtTg"]);
                LowerLimitValue = System.Convert.ToDouble(curObject1[0]["LoLmtTg"]);

                if (LowerLimitTag > 0)
                {
                    Write_ScreenTag(_scrno, LowerLimitTag);
                }

            }

            // Every later field is read only inside this block, so without a SETimeTgs table the
            // trend keeps its defaults: no pen tags, graphORTabular 0, empty file name and date
            // strings, and zero sample settings.
            if (xmlDisplayDataObjDataSet.Tables.Contains("SETimeTgs"))
            {
                DataTable TrendTagIDDataTable = xmlDisplayDataObjDataSet.Tables["SETimeTgs"];
                // Each matching row adds its TgID to trendList in table order, including zeros.
                // Zeros are kept as list entries so that positions stay aligned with the twelve
                // tuple columns, but they are not registered.
                foreach (DataRow TrendTagIDDataRow in TrendTagIDDataTable.Select("ObjID = '" + _ObjID + "'"))
                {
                    int TrendTag = System.Convert.ToInt32(TrendTagIDDataRow["TgID"]);
                    trendList.Add(TrendTag);

                    if (TrendTag > 0)
                    {
                        Write_ScreenTag(_scrno, TrendTag);
                    }
                }
                if (objDataTable.Columns.Contains("Grphclortablr"))
                {
                    graphORTabular = System.Convert.ToInt32(curObject1[0]["Grphclortablr"]);
                }
                // When present, NoofTgsQT overwrites the NoofTgs count read earlier.
                if (objDataTable.Columns.Contains("NoofTgsQT"))
                {
                    noOfTags = System.Convert.ToUInt16(curObject1[0]["NoofTgsQT"]);
                }
                // These optional columns each keep the default assigned above when absent.
                if (objDataTable.Columns.Contains("GrpOrTags")) GrpOrTags = System.Convert.ToUInt16(curObject1[0]["GrpOrTags"]);
                if (objDataTable.Columns.Contains("SmplRt")) samplerate = System.Convert.ToInt32(curObject1[0]["SmplRt"]);
                if (objDataTable.Columns.Contains("SmplNum")) samplenumber = System.Convert.ToInt32(curObject1[0]["SmplNum"]);
                if (objDataTable.Columns.Contains("StEndTmTyp")) StartEndTimeType = System.Convert.ToByte(curObject1[0]["StEndTmTyp"]);
                if (objDataTable.Columns.Contains("DTPValTyp")) DTPValTyp = System.Convert.ToByte(curObject1[0]["DTPValTyp"]);
                if (objDataTable.Columns.Contains("StrtDtTm")) StartDateTime = System.Convert.ToString(curObject1[0]["StrtDtTm"]);
                if (objDataTable.Columns.Contains("EndDtTm")) EndDateTime = System.Convert.ToString(curObject1[0]["EndDtTm"]);
                if (objDataTable.Columns.Contains("Dt")) Dt = System.Convert.ToByte(curObject1[0]["Dt"]);
                if (objDataTable.Columns.Contains("Tm")) Tm = System.Convert.ToByte(curObject1[0]["Tm"]);
                if (objDataTable.Columns.Contains("DsplyLstRcrd")) DsplyLstRcrd = System.Convert.ToByte(curObject1[0]["DsplyLstRcrd"]);
                if (objDataTable.Columns.Contains("DsplyStyl")) DsplyStyl = System.Convert.ToByte(curObject1[0]["DsplyStyl"]);
                if (objDataTable.Columns.Contains("SrNmbr")) SrNmbr = System.Convert.ToByte(curObject1[0]["SrNmbr"]);

                // The column width is cleared whenever graphORTabular is 0. For example, ColWdth
                // 120 with Grphclortablr 0 leaves GrpColumnWidth at 0, while Grphclortablr 1 keeps
                // 120.
                if (objDataTable.Columns.Contains("ColWdth"))
                {
                    GrpColumnWidth = System.Convert.ToInt32(curObject1[0]["ColWdth"]);

                    if (graphORTabular == 0)
                    {
                        GrpColumnWidth = 0;
                    }
                }


                // Grp is a logger group ID. Its rows in dsLogger's GrpInfoQT table give the logged
                // file name and decide which extra tag the screen needs.
                if (objDataTable.Columns.Contains("Grp"))
                {
                    Grp = System.Convert.ToByte(curObject1[0]["Grp"]);
                    if (dsLogger.Tables.Contains("GrpInfoQT"))
                    {
                        DataTable GrpInfoDataTable = dsLogger.Tables["GrpInfoQT"];
                        DataRow[] GrpRow = GrpInfoDataTable.Select("GrpID = '" + Grp + "'");
                        // If several rows share the GrpID, LoggedFileName ends up holding the last
                        // row's LgFlNm, while each row's tag is registered.
                        foreach (DataRow gr in GrpRow)
                        {
                            LoggedFileName = System.Convert.ToString(gr["LgFlNm"]);
                            ushort loggingMode = System.Convert.ToUInt16(gr["LgrMode"]);
                            // Event-based logging registers the group's log-bit tag (LogBitTg),
                            // whereas BIT_TASK mode registers the tag in GrpCntID. Other modes
                            // register nothing.
                            if (loggingMode == System.Convert.ToUInt16(LoggingMode.EVENT_BASED))
                            {
                                int LogBitTg = System.Convert.ToInt32(gr["LogBitTg"]);
                                Write_ScreenTag(_scrno, LogBitTg);
                            }
                            if (loggingMode == System.Convert.ToUInt16(LoggingMode.BIT_TASK))
                            {
                                int LogBitTg = System.Convert.ToInt32(gr["GrpCntID"]);
                                Write_ScreenTag(_scrno, LogBitTg);
                            }
                        }
                    }                
                }
            }
            // Both branches emit the same 47 columns in the same order. They differ only in the
            // twelve pen-tag slots, which come from trendList or are all noTag (0).
            if (trendList.Count > 0)
            {
                // This branch reads trendList[0] through trendList[11] by index, so it relies on
                // the object having at least twelve SETimeTgs rows; rows past the twelfth are not
                // written. Only the three free-text values have single quotes doubled for the SQL
                // literal.
                trendbuilder.Append("('" + _ObjID + "','" + ObjType + "','" + TextColor + "','" + styleText + "','" + Grid + "','" + gridcolor + "','" + showlabel + "','" + triggertag + "','" + showlabeltype + "','" + XAuto + "','" + XFormat + "','" + Xlblshow + "','" + xLabelColor + "','" + YAuto + "','" + Ylblshow + "','" + yLabelColor + "','" + DgtDsp + "','" + UpperLmt + "','" + UpperLimitValue + "','" + LowerLmt + "','" + LowerLimitValue + "','" + noOfTags + "','" + Background + "','" + bckColrTheme + "','" + trendList[0] + "','" + trendList[1] + "','" + trendList[2] + "','" + trendList[3] + "','" + trendList[4] + "','" + trendList[5] + "','" + trendList[6] + "','" + trendList[7] + "','" + trendList[8] + "','" + trendList[9] + "','" + trendList[10] + "','" + trendList[11] + "','" + samplerate + "','" + LoggedFileName.Replace("'", "''") + "','" + StartEndTimeType + "','" + StartDateTime.Replace("'", "''") + "','" + EndDateTime.Replace("'", "''") + "','" + DTPValTyp + "','" + Dt + "','" + Tm + "','" + DsplyLstRcrd + "','" + DsplyStyl + "','" + SrNmbr + "'),");
               
            }
            else
            {
                trendbuilder.Append("('" + _ObjID + "','" + ObjType + "','" + TextColor + "','" + styleText + "','" + Grid + "','" + gridcolor + "','" + showlabel + "','" + triggertag + "','" + showlabeltype + "','" + XAuto + "','" + XFormat + "','" + Xlblshow + "','" + xLabelColor + "','" + YAuto + "','" + Ylblshow + "','" + yLabelColor + "','" + DgtDsp + "','" + UpperLmt + "','" + UpperLimitValue + "','" + LowerLmt + "','" + LowerLimitValue + "','" + noOfTags + "','" + Background + "','" + bckColrTheme + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + noTag + "','" + samplerate + "','" + LoggedFileName.Replace("'", "''") + "','" + StartEndTimeType + "','" + StartDateTime.Replace("'", "''") + "','" + EndDateTime.Replace("'", "''") + "','" + DTPValTyp + "','" + Dt + "','" + Tm + "','" + DsplyLstRcrd + "','" + DsplyStyl + "','" + SrNmbr + "'),");
                
            }
            
        }

        // Reached on every path that does not throw, whether or not a row was appended.
        myTransaction.Commit();

        // Returns the ObjLblChk flag, or 0 when the object was not found.
        return showlabel;
    }

    ////////////////////////
    //Bargraph Table Creation
    ////////////////////////

    private void Bar_Implimentation(DataSet xmlDisplayDataObjDataSet, uint _ObjID, uint _fgClr,uint _scrno)
    {
        string ForeColor = string.Empty;
        int fonFamilyField = 0; //fontname

        // Builds one plain bar graph tuple in bargraphbuilder. Unlike the advanced bar graph and
        // scale writers, it appends without checking for a duplicate, so calling it twice for the
        // same object adds two tuples.
        System.Data.SQLite.SQLiteTransaction myTransaction1 = m_dbConnection.BeginTransaction();

        DataTable objDataTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        DataRow[] curObject1 = objDataTable.Select("ObjID = '" + _ObjID + "'");
        int Style;
        int Dirtn;
        int ObjType;

        double UpperLimit;
        double LowerLimit;


        uint Lolmt;
        uint Hilmt;
        int loval;
        int hival;

        // Without a matching ObjInfo row nothing is appended, but the transaction is still
        // committed.
        if (curObject1.Length > 0)
        {
            Style = System.Convert.ToInt32(curObject1[0]["Style"]);
            Dirtn = System.Convert.ToInt32(curObject1[0]["Dirtn"]);
            ObjType = System.Convert.ToInt32(curObject1[0]["DType"]);
            // MaxPer and MinPer become the bar's upper and lower limits.
            UpperLimit = System.Convert.ToDouble(curObject1[0]["MaxPer"]);


            LowerLimit = System.Convert.ToDouble(curObject1[0]["MinPer"]);


            Lolmt = System.Convert.ToUInt32(curObject1[0]["LoLmt"]);
            Hilmt = System.Convert.ToUInt32(curObject1[0]["HiLmt"]);
            loval = System.Convert.ToInt32(curObject1[0]["LoLmtTg"]);
            hival = System.Convert.ToInt32(curObject1[0]["HiLmtTg"]);


            // A limit flag of exactly 1 means the limit comes from a tag. A positive tag ID is
            // registered with the screen, and each TagDataTable row with that TagID is handed to
            // RetentiveTagEntryInLogic for the same screen.
            if (Lolmt == 1)
            {
                if (loval > 0)
                {
                    Write_ScreenTag(_scrno, loval); 
                    DataRow[] filteredRows = TagDataTable.Select("TagID = '" + loval + "'");
                    foreach (DataRow _dr in filteredRows)
                    {
                        RetentiveTagEntryInLogic(_dr, _scrno);
                    }                
                }
            }
            // Same handling as the low limit, for HiLmt and HiLmtTg.
            if (Hilmt == 1)
            {
                if (hival > 0)
                {
                    Write_ScreenTag(_scrno, hival);
                    DataRow[] filteredRows = TagDataTable.Select("TagID = '" + hival + "'");
                    foreach (DataRow _dr in filteredRows)
                    {
                        RetentiveTagEntryInLogic(_dr, _scrno);
                    }
                }

            }
            // The foreground colour comes from the caller's _fgClr argument, not from the ObjInfo
            // row.
            ForeColor = TrueRGBSupportColor(_fgClr);

            uint dangClr = 0;
            // These scale settings are fixed values, not read from the DataSet: 5 notches, 1
            // section, 5 major and 1 minor divisions, and colour 0 for the fill and both division
            // colours.
            ushort noteched = 5;
            ushort NoOfSections = 1;
            ushort Majordiv = 5;
            ushort Minordiv = 1;
            UInt32 MinorClr = 0;
            UInt32 MajorClr = 0;

            string scaledefaultfontSize = string.Empty;
            string scaledefaultFontName = "10";
            // The string "10" is passed to FontSzFormat as the size, and the face "Arial" is
            // turned into an index by FontIndexcalc.
            scaledefaultfontSize = FontSzFormat(scaledefaultFontName);

            string scaledefaultChrOfFaceNm = "Arial";
            fonFamilyField = FontIndexcalc(scaledefaultChrOfFaceNm);

            string ObjfillColorStr = TrueRGBSupportColor(dangClr);
            string minorColor = TrueRGBSupportColor(MinorClr);
            string majorColor = TrueRGBSupportColor(MajorClr);

            //construct the string
            string constructstr = "('" + _ObjID + "','" + Style + "','" + Dirtn + "','" + ObjType + "','" + UpperLimit + "','" + LowerLimit + "','" + Lolmt + "','" + Hilmt
            + "','" + loval + "'," + "'" + hival + "'" +  ",'" + ForeColor + "','"+ noteched +"','" + NoOfSections +"','" + Majordiv +"','" + fonFamilyField +"','" + Minordiv + "','" + minorColor + "','" + majorColor + "','"+ scaledefaultfontSize + "'," + "'" + ObjfillColorStr + "')";

            // The tuple has 20 columns: the ten values read from the row, the converted foreground
            // colour, then the fixed scale defaults in their column order.
            bargraphbuilder.Append(constructstr + ",");


        }
        myTransaction1.Commit();
    }




    ///////////////////////////////////////////////
    //Advanced Bargraph Table Creation - 28 May 19
    ///////////////////////////////////////////////
    private void Write_Advanced_Bargraph(DataSet xmlDisplayDataObjDataSet, uint _ObjID, uint _fgClr, uint _scrno)
    {   
        string ForeColor = string.Empty;
        int fonFamilyField = 0; //fontname

        // Builds one advanced bar graph tuple in Advancedbargraphbuilder, then one tuple per
        // colour range in AdvanceBargraphPatch. Both builders are searched for the exact tuple
        // text before appending, so repeated calls for the same object with unchanged data add
        // nothing new.
        System.Data.SQLite.SQLiteTransaction myTransaction1 = m_dbConnection.BeginTransaction();

        DataTable objDataTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        DataRow[] curObject1 = objDataTable.Select("ObjID = '" + _ObjID + "'");
        int Style;
        int Dirtn;
        int ObjType;
        double UpperLimit;
        double LowerLimit;
        uint Lolmt;
        uint Hilmt;
        int loval;
        int hival;
        int tickstyle;
        int tickinterval;
        int scalemark;
        uint scalecolor;
        int valueshow;
        uint valueColor;
        int tickposition;
        int glow;
        int bordersize;
        bool transparency;
        int transparent;
        string textUnit;
        // The first ten fields match the plain bar graph. The rest add scale ticks, show-value
        // text, division counts and colours, glow, border, transparency and unit.
        if (curObject1.Length > 0)
        {
            Style = System.Convert.ToInt32(curObject1[0]["Style"]);
            Dirtn = System.Convert.ToInt32(curObject1[0]["Dirtn"]);
            ObjType = System.Convert.ToInt32(curObject1[0]["DType"]);
            UpperLimit = System.Convert.ToDouble(curObject1[0]["MaxPer"]);
            LowerLimit = System.Convert.ToDouble(curObject1[0]["MinPer"]);
            Lolmt = System.Convert.ToUInt32(curObject1[0]["LoLmt"]);
            Hilmt = System.Convert.ToUInt32(curObject1[0]["HiLmt"]);
            loval = System.Convert.ToInt32(curObject1[0]["LoLmtTg"]);
            hival = System.Convert.ToInt32(curObject1[0]["HiLmtTg"]);
            tickstyle = System.Convert.ToInt32(curObject1[0]["Scl"]);
            tickinterval = System.Convert.ToInt32(curObject1[0]["SclStyl"]);
            scalemark = System.Convert.ToInt32(curObject1[0]["SclMrk"]);
            scalecolor = System.Convert.ToUInt32(curObject1[0]["SclClr"]);
            valueshow = System.Convert.ToInt32(curObject1[0]["ShwVal"]);
            valueColor = System.Convert.ToUInt32(curObject1[0]["ShwValClr"]);
            tickposition = System.Convert.ToInt32(curObject1[0]["SclMrkUpDwn"]);
            glow = System.Convert.ToInt32(curObject1[0]["GlwEfct"]);
            bordersize = System.Convert.ToInt32(curObject1[0]["Brdr"]);
            transparency = System.Convert.ToBoolean(curObject1[0]["Trans"]);
            // The Trans boolean is stored as 1 or 0.
            transparent = System.Convert.ToByte(transparency);
            textUnit = " ";
            // textUnit stays a single space when there is no Unt column.
            if (xmlDisplayDataObjDataSet.Tables["ObjInfo"].Columns.Contains("Unt"))
            {
                if (curObject1[0]["Unt"] != null) textUnit = System.Convert.ToString(curObject1[0]["Unt"]);
            }
            int valueCfOfFc = 0;
            int valueSty = 0;
            string valueFace = string.Empty;
            string valueTextSize = string.Empty;
            // The scale font and the show-value font each give a face index via FontIndexcalc, a
            // formatted size via FontSzFormat and a raw style number.
            valueFace = System.Convert.ToString(curObject1[0]["SclChrOfFaceNm"]);
            valueSty = System.Convert.ToInt32(curObject1[0]["SclFntStyle"]);
            valueCfOfFc = FontIndexcalc(valueFace);
            valueTextSize = FontSzFormat(System.Convert.ToString(curObject1[0]["SclFntSz"]));

            int showvalueFontIndex = 0;
            int showvalueFieldStyleField = 0;
            string showvalueFntChrOfFaceNm = string.Empty;
            string showstyleText = string.Empty;
            showvalueFntChrOfFaceNm = System.Convert.ToString(curObject1[0]["ShowValFntChrOfFaceNm"]);
            showvalueFieldStyleField = System.Convert.ToInt32(curObject1[0]["ShowValFntStyle"]);
            // This holds the font index of the show-value face.
            showvalueFontIndex = FontIndexcalc(showvalueFntChrOfFaceNm);
            showstyleText = FontSzFormat(System.Convert.ToString(curObject1[0]["ShowValFntSz"]));
            int minorNum = 0;
            int majorNum = 0;
            // The object's own MinorDiv and MajorDiv counts and colours are read here. The fixed
            // Majordiv 5 and Minordiv 1 defaults below are still written too, in separate columns.
            minorNum = System.Convert.ToInt32(curObject1[0]["MinorDiv"]);
            majorNum = System.Convert.ToInt32(curObject1[0]["MajorDiv"]);
            string majorcolorField = "";
            uint majorDivColor = 0;
            string minorcolorField = "";
            uint minorDivColor = 0;
            minorDivColor = System.Convert.ToUInt32(curObject1[0]["MinorDivColor"]);
            minorcolorField = TrueRGBSupportColor(minorDivColor);
            majorDivColor = System.Convert.ToUInt32(curObject1[0]["MajorDivColor"]);
            majorcolorField = TrueRGBSupportColor(majorDivColor);

            // Tag-sourced limits are handled the same way as in Bar_Implimentation: flag 1 and a
            // positive tag ID lead to registration plus RetentiveTagEntryInLogic for each matching
            // TagDataTable row.
            if (Lolmt == 1)
            {
                if (loval > 0)
                {
                    Write_ScreenTag(_scrno, loval);
                    DataRow[] filteredRows = TagDataTable.Select("TagID = '" + loval + "'");
                    foreach (DataRow _dr in filteredRows)
                    {
                        RetentiveTagEntryInLogic(_dr, _scrno);
                    }                
                }
            }
            if (Hilmt == 1)
            {
                if (hival > 0)
                {
                    Write_ScreenTag(_scrno, hival);
                    DataRow[] filteredRows = TagDataTable.Select("TagID = '" + hival + "'");
                    foreach (DataRow _dr in filteredRows)
                    {
                        RetentiveTagEntryInLogic(_dr, _scrno);
                    }
                }

            }
            ForeColor = TrueRGBSupportColor(_fgClr);

            uint dangClr = 0;
            ushort noteched = 5;
            ushort NoOfSections = 1;
            ushort Majordiv = 5;
            ushort Minordiv = 1;
            UInt32 MinorClr = 0;
            UInt32 MajorClr = 0;

            string scaledefaultfontSize = string.Empty;
            string scaledefaultFontName = "10";
            scaledefaultfontSize = FontSzFormat(scaledefaultFontName);

            string scaledefaultChrOfFaceNm = "Arial";
            fonFamilyField = FontIndexcalc(scaledefaultChrOfFaceNm);

            string ObjfillColorStr = TrueRGBSupportColor(dangClr);
            string minorColor = TrueRGBSupportColor(MinorClr);
            string majorColor = TrueRGBSupportColor(MajorClr);
            // The scale and show-value colours are read from the row, unlike the fixed zero
            // colours above.
            string scaleColorStr = TrueRGBSupportColor(scalecolor);
            string textColor = TrueRGBSupportColor(valueColor);       
            // construct the string
            string constructstr = "('" + _ObjID + "','" + Style + "','" + Dirtn + "','" + ObjType + "','" + UpperLimit + "','" + LowerLimit + "','" + Lolmt + "','" + Hilmt
            + "','" + loval + "'," + "'" + hival + "'" + ",'" + ForeColor + "','" + noteched + "','" + NoOfSections + "','" + Majordiv + "','" + fonFamilyField + "','" + Minordiv + "','" + minorColor + "','" + majorColor +
            "','" + scaledefaultfontSize + "','" + ObjfillColorStr + "','" + majorNum + "','" + minorNum + "','" + majorcolorField + "','" + minorcolorField + "','" + tickstyle + "','" + tickinterval + "','" + scalemark + "','" + scaleColorStr + "','" + valueshow + "','" + valueCfOfFc + "','" + valueTextSize + "','" + valueSty + "','" + showvalueFontIndex + "','" + showstyleText + "','" + showvalueFieldStyleField + "','" + textColor + "','" + tickposition + "','" + glow + "','" + bordersize + "','" + transparent + "','" + textUnit.Replace("'", "''") + "')";
            // The tuple has 41 columns: the 20 plain bar graph columns followed by the advanced
            // ones, with the major division colour before the minor one. Only the unit text has
            // its quotes doubled. Checking Contains on the whole builder text skips an identical
            // tuple already present.
            if (!Advancedbargraphbuilder.ToString().Contains(constructstr)) Advancedbargraphbuilder.Append(constructstr + ",");

        }
        //Patches Table
        DataTable patchDataTable = xmlDisplayDataObjDataSet.Tables["PatchInfo"];
        // The patch table is read even when no ObjInfo row matched, since this block sits outside
        // the check above.
        DataRow[] curObject4 = patchDataTable.Select("ObjID = '" + _ObjID + "'");
        double PerCentTagID;
        uint PatchColor = 0;
        string AdbgPatchPrkClr = "";
        double lastNum = 0;
        int x = 0;
        if (curObject4.Length > 0)
        {
            // Consecutive PatchInfo rows form ranges: patch j runs from row j's RngeIndx to row
            // j+1's, using row j's colour. The last row only closes the previous range, so its
            // colour is not written, and a single row yields no patch.
            for (int j = 0; j < curObject4.Length - 1; j++)
            {
                // x numbers the patches from 1. For example, rows with RngeIndx 0, 40 and 100 give
                // (obj,1,0,40,colour0) and (obj,2,40,100,colour1).
                x = j + 1;
                PerCentTagID = System.Convert.ToDouble(curObject4[j]["RngeIndx"]);
                lastNum  = System.Convert.ToDouble(curObject4[j + 1]["RngeIndx"]);
                PatchColor = System.Convert.ToUInt32(curObject4[j]["ColrID"]);
                AdbgPatchPrkClr = TrueRGBSupportColor(PatchColor);

                string constructstr = "('" + _ObjID + "','" + x  + "','" + PerCentTagID + "','" + lastNum + "','" + AdbgPatchPrkClr + "')";
                // Like the main tuple, a patch tuple already in the builder text is not appended
                // again.
                if (!AdvanceBargraphPatch.ToString().Contains(constructstr)) AdvanceBargraphPatch.Append(constructstr + ",");
            }
        }
        // Committed whether or not any ObjInfo or PatchInfo rows were found.
        myTransaction1.Commit();
    }

    //////////////////////
    //Scale Table Creation
    //////////////////////
    private void Write_Scale(DataSet xmlDisplayDataObjDataSet, uint _ObjID, uint _fgClr, uint _scrno)
    {
        string ForeColor = string.Empty;
        int fonFamilyField = 0; //fontname

        // Builds one scale tuple in ScaleObj from the object's ObjInfo row. No tags are registered
        // here, and _scrno is not used.
        System.Data.SQLite.SQLiteTransaction myTransaction1 = m_dbConnection.BeginTransaction();

        DataTable objDataTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        DataRow[] curObject1 = objDataTable.Select("ObjID = '" + _ObjID + "'");
        int Dirtn;
        double UpperLimit;
        double LowerLimit;
        int tickstyle;
        int tickinterval;
        int scalemark;
        uint scalecolor;
        int tickposition;
        int glow;
        int bordersize;
        bool transparency;
        int transparent;
        // Without a matching row nothing is appended. The reads mirror the advanced bar graph's
        // scale fields but leave out style, type, limit tags, show-value flag and colour, and
        // unit.
        if (curObject1.Length > 0)
        {
            Dirtn = System.Convert.ToInt32(curObject1[0]["Dirtn"]);
            UpperLimit = System.Convert.ToDouble(curObject1[0]["MaxPer"]);
            LowerLimit = System.Convert.ToDouble(curObject1[0]["MinPer"]);
            tickstyle = System.Convert.ToInt32(curObject1[0]["Scl"]);
            tickinterval = System.Convert.ToInt32(curObject1[0]["SclStyl"]);
            scalemark = System.Convert.ToInt32(curObject1[0]["SclMrk"]);
            scalecolor = System.Convert.ToUInt32(curObject1[0]["SclClr"]);
            tickposition = System.Convert.ToInt32(curObject1[0]["SclMrkUpDwn"]);
            glow = System.Convert.ToInt32(curObject1[0]["GlwEfct"]);
            bordersize = System.Convert.ToInt32(curObject1[0]["Brdr"]);
            transparency = System.Convert.ToBoolean(curObject1[0]["Trans"]);
            // As with the advanced bar graph, Trans becomes 1 or 0.
            transparent = System.Convert.ToByte(transparency);

            int valueCfOfFc = 0;
            int valueSty = 0;
            string valueFace = string.Empty;
            string valueTextSize = string.Empty;
            valueFace = System.Convert.ToString(curObject1[0]["SclChrOfFaceNm"]);
            valueSty = System.Convert.ToInt32(curObject1[0]["SclFntStyle"]);
            valueCfOfFc = FontIndexcalc(valueFace);
            valueTextSize = FontSzFormat(System.Convert.ToString(curObject1[0]["SclFntSz"]));

            int showvalueFontIndex = 0;
            int showvalueFieldStyleField = 0;
            string showvalueFntChrOfFaceNm = string.Empty;
            showvalueFntChrOfFaceNm = System.Convert.ToString(curObject1[0]["ShowValFntChrOfFaceNm"]);
            showvalueFieldStyleField = System.Convert.ToInt32(curObject1[0]["ShowValFntStyle"]);
            showvalueFontIndex = FontIndexcalc(showvalueFntChrOfFaceNm);
            int minorNum = 0;
            int majorNum = 0;
            minorNum = System.Convert.ToInt32(curObject1[0]["MinorDiv"]);
            majorNum = System.Convert.ToInt32(curObject1[0]["MajorDiv"]);
            string majorcolorField = "";
            uint majorDivColor = 0;
            string minorcolorField = "";
            uint minorDivColor = 0;
            minorDivColor = System.Convert.ToUInt32(curObject1[0]["MinorDivColor"]);
            minorcolorField = TrueRGBSupportColor(minorDivColor);
            majorDivColor = System.Convert.ToUInt32(curObject1[0]["MajorDivColor"]);
            majorcolorField = TrueRGBSupportColor(majorDivColor);


            // The foreground colour comes from the caller's _fgClr argument.
            ForeColor = TrueRGBSupportColor(_fgClr);

            uint dangClr = 0;
            ushort noteched = 5;
            ushort NoOfSections = 1;
            ushort Majordiv = 5;
            ushort Minordiv = 1;
            UInt32 MinorClr = 0;
            UInt32 MajorClr = 0;

            string scaledefaultfontSize = string.Empty;
            string scaledefaultFontName = "10";
            scaledefaultfontSize = FontSzFormat(scaledefaultFontName);

            string scaledefaultChrOfFaceNm = "Arial";
            fonFamilyField = FontIndexcalc(scaledefaultChrOfFaceNm);
            string ObjfillColorStr = TrueRGBSupportColor(dangClr);
            string minorColor = TrueRGBSupportColor(MinorClr);
            string majorColor = TrueRGBSupportColor(MajorClr);
            string scaleColorStr = TrueRGBSupportColor(scalecolor);

            // The tuple has 29 columns. Here the minor division colour comes before the major one,
            // the reverse of the advanced bar graph tuple, so column order must be matched per
            // table.
            string constructstr = "('" + _ObjID + "','" + Dirtn + "','" + UpperLimit + "','" + LowerLimit + "','" + ForeColor + "','" + noteched + "','" + NoOfSections + "','" + Majordiv + "','" + fonFamilyField + "','" + Minordiv + "','" + minorColor + "','" + majorColor + "','" + scaledefaultfontSize + "','" + ObjfillColorStr + "','" + majorNum + "','" + minorNum + "','" + minorcolorField + "','" + majorcolorField + "','" + tickstyle + "','" + tickinterval + "','" + scalemark + "','" + scaleColorStr + "','" + valueCfOfFc + "','" + valueTextSize + "','" + showvalueFontIndex + "','" + tickposition + "','" + glow + "','" + bordersize + "','" + transparent + "')";

            // An identical tuple already in ScaleObj's text is not appended again.
            if (!ScaleObj.ToString().Contains(constructstr)) ScaleObj.Append(constructstr + ",");

        }
        // Committed on every path that does not throw, including when no row matched.
        myTransaction1.Commit();
    }


    ////////////////////////////////////////////////////////////////

    //////////        SQLITE CREATION  ENDS                ////////// 
            
    ////////////////////////////////////////////////////////////////
}
