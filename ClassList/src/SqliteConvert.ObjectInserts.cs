/*
 * Writes HMI project settings into a SQLite database over m_dbConnection, reading some values from
 * XML .fpx files under DEFAULT_PATH\XProjectData and others from buffers that code elsewhere fills
 * with "(...)," value tuples. Each insert step removes the trailing comma from its buffer, stores
 * the trimmed value back into the field, and sends a single multi-row INSERT for that table.
 * WebScreenConfigInfo, MQTTTags, LogicTagImplementation and write_ErrorMsgInfo each open and
 * commit their own transaction, while ExecuteAllObjects opens none. GetSystemFontFileName looks up
 * a font's file name in the Windows registry, and Write_Image_Info copies the referenced image
 * files into a local Picture folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Reads the single web screen login from WSIN.fpx and inserts it as one (UserName,Password)
    /// row into WebScrnConfig inside its own transaction.
    /// </summary>
    private void WebScreenConfigInfo()
    {
        // The transaction is begun before the file check, so the early return has to close it;
        // here it is rolled back.
        SQLiteTransaction trans = m_dbConnection.BeginTransaction();
        string username = "";
        string password = "";

        DataSet ds = new DataSet();
        string workdir = DEFAULT_PATH + "\\XProjectData";
        string fileName = workdir + "\\WSIN.fpx";
        // Directory.GetFiles throws DirectoryNotFoundException if XProjectData does not exist, so
        // that folder must be present. Only a missing WSIN.fpx leads to the quiet return.
        string[] files = Directory.GetFiles(workdir, "WSIN.fpx");
        if (files.Length == 0)
        {
            trans.Rollback();
            return;
        }

        foreach (DataTable table in ds.Tables)
        {
            table.BeginLoadData();
        }
        // ReadXml builds the tables from the file, inferring a schema when the file has none, so
        // the WBInfo table and its UsrNm and Pwd columns have to come from the file itself.
        ds.ReadXml(fileName);
        foreach (DataTable table in ds.Tables)
        {
            table.EndLoadData();
        }

        // Each row overwrites username and password, so the last WBInfo row is the one that gets
        // stored. With no rows, both keep their "" start values and one row of empty strings is
        // inserted.
        DataTable xWeb_Infotable = ds.Tables["WBInfo"];
        DataRow[] xWeb_InfoRows = xWeb_Infotable.Select();
        foreach (DataRow drXWeb in xWeb_InfoRows)
        {
            username = Convert.ToString(drXWeb["UsrNm"]);
            password = Convert.ToString(drXWeb["Pwd"]);
        }
        // Single quotes are doubled so the value stays inside its SQL literal. For example, it's
        // becomes 'it''s' in the tuple.
        webscrnbuilder.Append("(" + "'" + username.Replace("'", "''") + "'" + "," + "'" + password.Replace("'", "''") + "'" + ")" + ",");

        if (webscrnbuilder.Length > 0)
        {
            // Drops the trailing comma added by the Append above. For example, ('u','p'), becomes
            // ('u','p') before it is joined to "values".
            webscrnbuilder = webscrnbuilder.Remove(webscrnbuilder.Length - 1, 1);
            string query = "INSERT INTO WebScrnConfig (UserName,Password) values" + webscrnbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        // The commit covers only this INSERT. It is not reached if ReadXml, the table lookup or
        // the command throws.
        trans.Commit();
    }


    /// <summary>
    /// Flushes every per-object buffer into its table, one multi-row INSERT per non-empty buffer,
    /// running on m_dbConnection without opening its own transaction. An empty buffer skips its
    /// table entirely, because "values" followed by no tuples would not be valid SQL.
    /// </summary>
    private void ExecuteAllObjects()
    {
        #region All Objects
        //Execute all strings for objects
        if (txtbuild.Length > 0)
        {
            // Each producer ends every tuple with a comma, so only the last character is removed.
            // For example, (1,2,'c'),(2,3,'d'), becomes (1,2,'c'),(2,3,'d').
            txtbuild = txtbuild.Remove(txtbuild.Length - 1, 1);
            // Each tuple in txtbuild must supply exactly nine values, in this column order, or
            // SQLite rejects the whole statement and none of its rows are inserted.
            string query = "INSERT INTO ObjectText (TextID,ObjectID,Color,Font,FontProps,Align,FontEffect,Gradient,GradientClr) values" + txtbuild;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        if (txtval.Length > 0)
        {
            txtval = txtval.Remove(txtval.Length - 1, 1);
            string query = "INSERT INTO Text (TextID,TextLabel,LanguageID) values" + txtval;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        if (picobjbuilder.Length > 0)
        {
            picobjbuilder = picobjbuilder.Remove(picobjbuilder.Length - 1, 1);
            string query = "INSERT INTO Picture (ObjectID,ImageName) values" + picobjbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        // EmailConfig tuples carry fifteen values, matching the column list from ServerName
        // through StatusTag.
        if (EmailConfigbuilder.Length > 0)
        {
            EmailConfigbuilder = EmailConfigbuilder.Remove(EmailConfigbuilder.Length - 1, 1);
            string query = "INSERT INTO EmailConfig (ServerName,UserName,passWord,EnblAuth,Enblencrypt,EncryptNm,EnblHMI,HMIName,MailAddr,EmailLog,PortNo,ScreenTag,GroupTag,ControlBit,StatusTag)" +
                           " values" + EmailConfigbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        if (EmailContactbuilder.Length > 0)
        {
            EmailContactbuilder = EmailContactbuilder.Remove(EmailContactbuilder.Length - 1, 1);
            string query = "INSERT INTO EmailGroupInfo (GroupIndex,ContactID,ContactNm,Identifier) values" +
            EmailContactbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        if (Dispdatabuilder.Length > 0)
        {
            Dispdatabuilder = Dispdatabuilder.Remove(Dispdatabuilder.Length - 1, 1);

            // NumDataProperty has the longest column list among the per-object tables here. A
            // tuple with a different value count fails the entire batch of numeric display rows.
            string query = "INSERT INTO NumDataProperty (ObjectID,DataType,Format,LeadZero,HideData,MinValue,MaxValue,MathOperation1,MathOperand1,MathOperation2,MathOperand2,FGColor,FontSize,FontType,NoOfDigit,OnText,OffText,FontEffect,TextAlignment,ByteOrder,DateTimePicker,BCodeEntry,BCodeMode,BCodeTagIDKeypad,BCodeTagIDAuto,BCodeTagIDTrigger)" +
                           " values" + Dispdatabuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        // msgdata rows give text per value range (LowValue to HighValue) for an ObjectID, and they
        // go into NumTextProperty after the NumDataProperty rows.
        if (msgdata.Length > 0)
        {
            msgdata = msgdata.Remove(msgdata.Length - 1, 1);
            string query = "INSERT INTO NumTextProperty (LowValue,HighValue,TextLabel,ObjectID,State,FGColor,FontSize,FontType,FontEffect,TextAlignment)" +
                           " values" + msgdata;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (StaticObjbuilder.Length > 0)
        {
            StaticObjbuilder = StaticObjbuilder.Remove(StaticObjbuilder.Length - 1, 1);
            string query = "INSERT INTO StaticObject (ObjectID,Pattern,PatternColor,LineColor,Thickness,OffTextpattern,OffTextpatternClr,Gradient,GradientClr)" +
                           " values" + StaticObjbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (bargraphbuilder.Length > 0)
        {
            bargraphbuilder = bargraphbuilder.Remove(bargraphbuilder.Length - 1, 1);
            string query =
                "INSERT INTO BarGraph (ObjectID,Style,Direction,TagType,MaxPer,MinPer,LoLmt,HiLmt,LoLmtTg,HiLmtTg,BgColor,NoTick,TickAlign,MinorTickCnt,LblFnt,TickHeight,TickClr,LblClr,LblSize,ScaleBackClr)" +
                " values" + bargraphbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (trendbuilder.Length > 0)
        {
            trendbuilder = trendbuilder.Remove(trendbuilder.Length - 1, 1);
            string query =
                "INSERT INTO RealTimeTrend (ObjectID,DataType,ErrorClr,Font,Grid,GridClr,GridLabel,Span,SpanValue,XGrid,XFormat,XScale,XScaleClr,YGrid,YScale,YScaleClr,DigitDisplay,Maximum,MaxValue,Minimum,MinValue,NoOfTag,TrendBackground,Theme,StartTgDD,StartTgMM,StartTgYY,StartTimehh,StartTimemm,StartTimess,EndTgDD,EndTgMM,EndTgYY,EndTimehh,EndTimemm,EndTimess,DisplaySample,GroupName,StartEndTimeType,StartTimeTag,EndTimeTag,DTPConstant,Date,Time,DisplayLastRecordFirstBit,DisplayStyle,SerialNumber)" +
                " values" + trendbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (labelbuilder.Length > 0)
        {
            labelbuilder = labelbuilder.Remove(labelbuilder.Length - 1, 1);
            // The table and column names are spelled as the schema defines them (ButtonLable,
            // LablePos and so on), so they must not be renamed here alone.
            string query = "INSERT INTO ButtonLable (ObjectID,LablePos,LableColor,LableBGColor,LablePattern,LablePatternColor, TextID,LableHeight,Font,FontProps,FontEffect)" +
                           " values" + labelbuilder;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (trendTags.Length > 0)
        {
            trendTags = trendTags.Remove(trendTags.Length - 1, 1);
            // Trend pen rows are ordered per trend object by SeqID, and this INSERT puts all of
            // them into Trend_Tags in one statement.
            string query = "INSERT INTO Trend_Tags (ObjectID,TagID,TagColor,PenSize,TagName,logfilename,ColumnWidth,BgColour,PrefixZero,MinValue,MaxValue,Alignment,SeqID)" +
                           " values" + trendTags;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (HistrendGroupColmnSet.Length > 0)
        {
            HistrendGroupColmnSet = HistrendGroupColmnSet.Remove(HistrendGroupColmnSet.Length - 1, 1);
            string query = "INSERT INTO TabularHeaderInfo (ObjectID,SrColName,SrColWidth,SrColor,SrAlignment,DateColName,DateColWidth,DateColor,DateAlignment,TimeColName,TimeColWidth,TimeColor,TimeAlignment)" +
                           " values" + HistrendGroupColmnSet;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (Almbuilder.Length > 0)
        {
            Almbuilder = Almbuilder.Remove(Almbuilder.Length - 1, 1);
            string query = "INSERT INTO AlarmWindow (ObjectID,AlarmType,AlmHdr,ClrActAck,ClrActUnAck,ClrInActUnAck,Severity,SortingOrder,ColumnCount,ScrollStyle,FontClr,FontSize,FlashClr,FlashType,GrpName)" +
                           " values" + Almbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (AlmButtonbld.Length > 0)
        {
            AlmButtonbld = AlmButtonbld.Remove(AlmButtonbld.Length - 1, 1);
            // Alarm window buttons store their own geometry (X, Y, Width, Height) and a SeqID,
            // keyed by ObjID rather than ObjectID.
            string query =
                "INSERT INTO AlarmButtonInfo  (ObjID,Identifier,SeqID,X,Y,Width,Height,Name)" +
                " values" + AlmButtonbld;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (alminfoval.Length > 0)
        {
            alminfoval = alminfoval.Remove(alminfoval.Length - 1, 1);
            string query = "INSERT INTO AlarmWindowCols (ObjectID,ColNo,SeqID,HdngText,ColProps)" +
                           " values" + alminfoval;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (xyplotbuilder.Length > 0)
        {
            xyplotbuilder = xyplotbuilder.Remove(xyplotbuilder.Length - 1, 1);
            string query =
                "INSERT INTO XYPlot_Info (ObjectID,ErrorClr,Grid,GridClr,Label,XGrid,YGrid,RefLine,NoOfRefLine,PointClr,XTag,YTag,XDataType,XLow,XLowValue,XHigh,XHighValue,YDataType,YLow,YLowValue,YHigh,YHighValue,XYbackground,Theme,RetnDt,MemFull,LineClr,LnWidth,NoofPnt,PlotStyle,PntColrIndex,LstPntColr,PntRadius,Style,RefrTime,PtrShape,PlotdrawingStyle,BckImgeCount,ImgeTagID ) values" + xyplotbuilder;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (xyplotImage.Length > 0)
        {
            xyplotImage = xyplotImage.Remove(xyplotImage.Length - 1, 1);
            string query = "INSERT INTO XYImageInfo (ObjectID,ImageID,Imagepath) values" + xyplotImage;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (xylineval.Length > 0)
        {
            xylineval = xylineval.Remove(xylineval.Length - 1, 1);
            string query =
                "INSERT INTO XY_Ref_Line_Info (ObjectID,LineIndex,CrossOver,CrossOverTagID,LnType,Lineclr,LnLblChk) values" +
                xylineval;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (pointval.Length > 0)
        {
            pointval = pointval.Remove(pointval.Length - 1, 1);

            string query =
                "INSERT INTO XY_Ref_Point_Info (ObjectID,LineIndex,PointIndex,Xcheck,XValue,Ycheck,YValue) " +
                "values" + pointval;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (bitbuttonpro.Length > 0)
        {
            bitbuttonpro = bitbuttonpro.Remove(bitbuttonpro.Length - 1, 1);
            // ButtonProperty holds one row per button state (ButtonStateID, ButtonState), and its
            // TextID and ObjectID come in the middle of the tuple rather than first.
            string query = "INSERT INTO ButtonProperty (ButtonStateID,ButtonState,ButtonStyle,BgColor,Border,BorderColor,ImagePath,LowValue,HighValue,TextID,ObjectID,LabelYesNo,Color,Font,FontProps,Align,FontEffect,Gradient,GradientClr,OnClickAction,MouseHourClr,OnClickClr,MouseHourAction) values" + bitbuttonpro;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (Prjtskval.Length > 0)
        {
            Prjtskval = Prjtskval.Remove(Prjtskval.Length - 1, 1);

            // Task rows are inserted before ButtonTask, whose tuples refer to a TaskID and a State
            // for each button ObjectID.
            string query =
                "INSERT INTO Task (TaskID,TaskCode,TagA_ID,TagB_ID,ConstValue,ConstDataType,DoneTagID,EnableTagID,ErrorTagID,ScreenID,TaskType,MaxMin) " +
                "values" + Prjtskval;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (btntskval.Length > 0)
        {
            btntskval = btntskval.Remove(btntskval.Length - 1, 1);
            string query =
                "INSERT INTO ButtonTask (ObjectID,TaskID,State) values" +
                btntskval;
            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }

        //meter inserts
        if (Meterobj.Length > 0)
        {
            // Basic meters go into MeterObject. Their colour ranges go separately into
            // MeterPatchInfo, one row per ObjectID and PatchNo.
            Meterobj = Meterobj.Remove(Meterobj.Length - 1, 1);
            string query = "INSERT INTO MeterObject (ObjectID,TagID,MeterStyle,StartAngle,EndAngle,DataType,StartValue,EndValue,DispRangeCheck,DispRangeMinValue,DispRangeMaxValue,MajorDiv,MinorDiv,NeedleLen,NeedleStartX,NeedleStartY,NeedleWidth,NeedleColor,MeterBackCheck,MeterBackColor,MeterFillColor,ColorRangeCheck,ColorPatches,Gradient,GradientColor) values" + Meterobj;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (MeterPatch.Length > 0)
        {
            MeterPatch = MeterPatch.Remove(MeterPatch.Length - 1, 1);
            string query = "INSERT INTO MeterPatchInfo (ObjectID,PatchNo,LowLimit,HighLimit,PatchColor) values" +
                           MeterPatch;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (AdvanceAnalogMeterobj.Length > 0)
        {
            AdvanceAnalogMeterobj = AdvanceAnalogMeterobj.Remove(AdvanceAnalogMeterobj.Length - 1, 1);
            // Advanced analog meters reuse the MeterObject columns and add glow, label, font and
            // bitmap fields, so their tuples are longer than Meterobj tuples.
            string query = "INSERT INTO AdvAnalogMeterObj (ObjectID,TagID,MeterStyle,StartAngle,EndAngle,DataType,StartValue,EndValue,DispRangeCheck,DispRangeMinValue,DispRangeMaxValue,MajorDiv,MinorDiv,NeedleLen,NeedleStartX,NeedleStartY,NeedleWidth,NeedleColor,MeterBackCheck,MeterBackColor,MeterFillColor,ColorRangeCheck,ColorPatches,Gradient,GradientColor,GlowEffect,ShowValue,Label, MinorDivColor, MajorDivColor, NeedleStyle, Opacity, Transparency, LabelTextColor, ShowValTextColor, FontIndex, FontData, FontEffect, DmeterDivision, DispRangColr,BitMapIMG) values" + AdvanceAnalogMeterobj;
            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (AdvanceAnalogMeterPatch.Length > 0)
        {
            AdvanceAnalogMeterPatch = AdvanceAnalogMeterPatch.Remove(AdvanceAnalogMeterPatch.Length - 1, 1);
            string query = "INSERT INTO AdvAnalogMeterPatch (ObjectID,PatchNo,LowLimit,HighLimit,PatchColor) values" + AdvanceAnalogMeterPatch;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        //scaleobject
        if (ScaleObj.Length > 0)
        {
            ScaleObj = ScaleObj.Remove(ScaleObj.Length - 1, 1);
            // Scale objects have their own column set, which includes the column name Transparancy
            // spelled as the schema has it.
            string query = "INSERT INTO ScaleObject (ObjectID,Direction,MaxPer,MinPer,BgColor,NoTick,TickAlign,MinorTickCnt,LblFnt,TickHeight,TickClr,LblClr,LblSize,ScaleBackClr,MajorDiv,MinorDiv,MajorDivColor,MinorDivColor,Scale,Scalestyle,ScalMark,Scalelcolor,FontIndex,strFontData,FontIndexShowValue,ScalMrkUpDwn,GlowEffect,Border,Transparancy) values" +
                           ScaleObj;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (Advancedbargraphbuilder.Length > 0)
        {
            Advancedbargraphbuilder = Advancedbargraphbuilder.Remove(Advancedbargraphbuilder.Length - 1, 1);
            // Advanced bar graphs extend the BarGraph column list with scale, show-value font and
            // unit fields. Their colour ranges follow in AdvancedBargraphPatch.
            string query =
                "INSERT INTO AdvancedBarGraph (ObjectID,Style,Direction,TagType,MaxPer,MinPer,LoLmt,HiLmt,LoLmtTg,HiLmtTg,BgColor,NoTick,TickAlign,MinorTickCnt,LblFnt,TickHeight,TickClr,LblClr,LblSize,ScaleBackClr,MajorDiv,MinorDiv,MajorDivColor,MinorDivColor,Scale,Scalestyle,ScalMark,Scalelcolor,ShowVal,ScaleFontIndex,strScaleFontData,ScaleFontEffect,ShowValFontIndex,ShowValFontData,ShowValFontEffect,ShowValuColor,ScalMrkUpDwn,GlowEffect,Border,Transparancy,Unit)" +
                " values" + Advancedbargraphbuilder;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (AdvanceBargraphPatch.Length > 0)
        {
            AdvanceBargraphPatch = AdvanceBargraphPatch.Remove(AdvanceBargraphPatch.Length - 1, 1);
            string query =
                "INSERT INTO AdvancedBargraphPatch (ObjectID,PatchNo,LowLimit,HighLimit,PatchColor) values" +
                               AdvanceBargraphPatch;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (TimeVal.Length > 0)
        {
            TimeVal = TimeVal.Remove(TimeVal.Length - 1, 1);
            string query = "INSERT INTO DateTimeObject (ObjectID,TimeFormat,DateFormat,DisplayDay,FontSize,FontType,FontEffect) values" + TimeVal;

            var command = new SQLiteCommand(query, m_dbConnection);

            int noofrowsaffected = command.ExecuteNonQuery();
        }

        if (strBuilderTextWiz.Length > 0)
        {
            // This is the last buffer flushed: image-based extended text entries, keyed by TextID
            // and LanguageID.
            strBuilderTextWiz = strBuilderTextWiz.Remove(strBuilderTextWiz.Length - 1, 1);

            string query = "INSERT INTO TextWizImgageInfo  (TextID,ImageName,LanguageID) values" + strBuilderTextWiz;

            var command = new SQLiteCommand(query, m_dbConnection);
            int noofrowsaffected = command.ExecuteNonQuery();
        }
        #endregion
    }
    //---------------------------------------------------------------------------------
    /// <summary>
    /// This function help to take MQTT tagID from tagInfile.
    /// </summary>
    // [in] - Read tag table to find MQTT Tags.
    // [out] - Write MQTTTags into Database
    //Perform db operation to write tags into Database.
    private void MQTTTags()
    {
        // Collects one tuple per MQTT tag from TagDataTable and inserts them all into
        // MQTTConfiguration within one transaction.
        StringBuilder mqtt_TagString = new StringBuilder();
        SQLiteTransaction trans;
        // tag_Region is declared outside the loop and is not reset per row. Rows that pass the
        // filter have at least one flag set, so each row assigns it before it is used.
        ushort tag_Region = 0;
        trans = m_dbConnection.BeginTransaction();
        // Only tags with NodeID 0 and PLCCode 0 that publish, subscribe or both are selected. An
        // empty result leaves the builder empty, so no INSERT runs, but the transaction is still
        // committed.
        DataRow[] drMqttGetTag = TagDataTable.Select("NodeID = 0 and PLCCode = 0 and (IsPub = True or IsSub = True)");
        foreach (DataRow dataRows in drMqttGetTag)
        {
            int TagID = Convert.ToInt32(dataRows["TagID"]);
            // The NodeID written to MQTTConfiguration is read from the SubNd column, not from the
            // NodeID column used in the filter.
            int NodeID = Convert.ToInt32(dataRows["SubNd"]);
            string TagAddress = Convert.ToString(dataRows["TgAddr"]);
            ushort TagType = Convert.ToUInt16(dataRows["TgType"]);
            ushort BitNo = Convert.ToUInt16(dataRows["BitNo"]);
            bool IsPub = Convert.ToBoolean(dataRows["IsPub"]);
            bool IsSub = Convert.ToBoolean(dataRows["IsSub"]);
            // Region encoding: publish and subscribe gives 3, publish only gives 1, subscribe only
            // gives 2.
            if (IsPub)
            {
                if (IsSub) tag_Region = 3;
                else tag_Region = 1;
            }
            else
            {
                if (IsSub)
                    tag_Region = 2;
            }
            mqtt_TagString.Append("(" + "'" + TagID + "'" + "," + "'" + NodeID + "'" + "," + "'" + TagAddress.Replace("'", "''") + "'" + "," + "'" + TagType + "'" + "," + "'" + BitNo + "'" + "," + "'" + tag_Region + "'" + ")" + ",");
        }


        int i = 0;
        if (mqtt_TagString.Length > 0)
        {
            mqtt_TagString = mqtt_TagString.Remove(mqtt_TagString.Length - 1, 1);
            string query = "INSERT INTO MQTTConfiguration (TagID,NodeID,TagAddress,TagType,BitNo,TagRegion) values" + mqtt_TagString;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }

        trans.Commit();
    }

    /// <summary>
    /// Inserts the logic tag buffers in one transaction. Both array-memory buffers go into the same
    /// ArraySMemTags table with identical column lists.
    /// </summary>
    private void LogicTagImplementation()
    {
        SQLiteTransaction trans = m_dbConnection.BeginTransaction();
        if (LogicTags.Length > 0)
        {
            LogicTags = LogicTags.Remove(LogicTags.Length - 1, 1);
            string query = "INSERT INTO LogicTags (ScreenNo,TagID,TagDataType,StratonOffset,TagUsage,RetentiveTag,ArrayTag) values" + LogicTags;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (strArraySMem.Length > 0)
        {
            // strArraySMem and strPLCArraySMem are trimmed and inserted separately, so their
            // tuples are not merged into one statement.
            strArraySMem = strArraySMem.Remove(strArraySMem.Length - 1, 1);
            string query = "INSERT INTO ArraySMemTags (TagId,VirtualTagId,TagDataType,StratonOffset) values" + strArraySMem;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (strPLCArraySMem.Length > 0)
        {
            strPLCArraySMem = strPLCArraySMem.Remove(strPLCArraySMem.Length - 1, 1);
            string query = "INSERT INTO ArraySMemTags (TagId,VirtualTagId,TagDataType,StratonOffset) values" + strPLCArraySMem;
            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }
        trans.Commit();
    }

    /// <summary>
    /// Records a PLC array tag mapping (base tag, virtual tag, data type, offset) in
    /// lstPLCArrayTags for later use.
    /// </summary>
    public void SetArraySMemPLCTag(int pBaseTagID, int pVirtualID, int pDType, float pOffset)
    {
        float offset = pOffset;

        // Starting from default gives every field of the struct a zero value before the four
        // assignments.
        stPLCArrayData data = default(stPLCArrayData);

        data.BaseTagID = pBaseTagID;
        data.VirtualTagID = pVirtualID;
        data.DataType = pDType;
        data.offset = pOffset;
        // Adds the entry only if lstPLCArrayTags does not already contain an equal one, so
        // repeated calls with the same four values keep a single entry.
        if (!lstPLCArrayTags.Contains(data))
            lstPLCArrayTags.Add(data);
    }

    /// <summary>
    /// Exposes dictShapeIDs directly. The setter replaces the dictionary reference rather than
    /// copying its entries.
    /// </summary>
    public Dictionary<int, int> ShapeIDs
    {
        get { return dictShapeIDs; }
        set { dictShapeIDs = value; }
    }

    /// <summary>
    /// Returns the font file name that the registry lists for a font, or null if no matching value
    /// exists. It throws if neither Fonts registry key can be opened.
    /// </summary>
    public static string GetSystemFontFileName(Font font)
    {
        RegistryKey key = null;
        try
        {
            // The key is opened read-only under HKEY_LOCAL_MACHINE. The Windows NT path is tried
            // first, and the other path only if that one is absent.
            key = Registry.LocalMachine.OpenSubKey(
                        @"Software\Microsoft\Windows NT\CurrentVersion\Fonts", false);
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(
                            @"Software\Microsoft\Windows\CurrentVersion\Fonts", false);
                if (key == null)
                {
                    throw new Exception("Can't find font registry database.");
                }
            }
            String[] stt = key.GetValueNames();
            // Builds the registry value name from the font's name and style. For example, Arial in
            // bold italic gives "Arial Bold Italic (TrueType)", and a regular font gives "Arial
            // (TrueType)".
            StringBuilder sb = new StringBuilder(font.Name);
            if (font.Bold)
                sb.Append(" Bold");
            if (font.Italic)
                sb.Append(" Italic");
            sb.Append(" (TrueType)");
            String registryFont = sb.ToString();
            String fonttype = font.Name + " (TrueType)";
            Object file = key.GetValue(registryFont);
            // If the styled name is not found, the plain "Name (TrueType)" entry is tried. The
            // check on registryFont != fonttype skips this second lookup for regular fonts, where
            // both names are the same.
            if (file == null && registryFont != fonttype)
            { file = key.GetValue(fonttype); }
            if (file != null)
                return file.ToString();
            else return null;
        }
        finally
        {
            // The finally block disposes the key whether a value was returned, null was returned
            // or the exception was thrown.
            if (key != null) key.Dispose();
        }
    }

    /// <summary>
    /// Reads the error message texts from ERRMSG.fpx and inserts each one as a separate
    /// ErrorMessageInfo row within one transaction.
    /// </summary>
    private void write_ErrorMsgInfo()
    {

        SQLiteTransaction trans = m_dbConnection.BeginTransaction();
        DataSet ds = new DataSet();
        string workdir = DEFAULT_PATH + "\\XProjectData";
        string fileName = workdir + "\\ERRMSG.fpx";
        // As in WebScreenConfigInfo, the XProjectData folder must exist. Here a missing ERRMSG.fpx
        // commits the empty transaction instead of rolling it back.
        string[] files = Directory.GetFiles(workdir, "ERRMSG.fpx");
        if (files.Length == 0)
        {
            trans.Commit();
            return;
        }

        foreach (DataTable table in ds.Tables)
        {
            table.BeginLoadData();
        }
        ds.ReadXml(fileName);
        foreach (DataTable table in ds.Tables)
        {
            table.EndLoadData();
        }

        // The file must provide an ErrMsgConfig table with all ten columns read below. ds.Tables
        // returns null for an unknown table name, and the Select call then throws.
        DataTable ErrMsgTbl = ds.Tables["ErrMsgConfig"];
        DataRow[] ErrMsgRows = ErrMsgTbl.Select();

        // Only the first row is used. Any further rows in ErrMsgConfig are ignored.
        if (ErrMsgRows.Length > 0)
        {
            string USBCnctd = Convert.ToString(ErrMsgRows[0]["USBCnctd"]);
            string SDCnctd = Convert.ToString(ErrMsgRows[0]["SDCnctd"]);
            string USBDscnctd = Convert.ToString(ErrMsgRows[0]["USBDscnctd"]);

            string SDDscnctd = Convert.ToString(ErrMsgRows[0]["SDDscnctd"]);
            string USBNtFnd = Convert.ToString(ErrMsgRows[0]["USBNtFnd"]);
            string SDNtFnd = Convert.ToString(ErrMsgRows[0]["SDNtFnd"]);

            string USBSflyRmv = Convert.ToString(ErrMsgRows[0]["USBSflyRmv"]);
            string SDSflyRmv = Convert.ToString(ErrMsgRows[0]["SDSflyRmv"]);
            string FlTrnsfr = Convert.ToString(ErrMsgRows[0]["FlTrnsfr"]);
            string FlTrnfrFld = Convert.ToString(ErrMsgRows[0]["FlTrnfrFld"]);

            // The append order fixes the row order in ErrorMessageInfo: USB connected, SD
            // connected, USB disconnected, SD disconnected, USB not found, SD not found, USB
            // removed, SD removed, then the two file transfer messages.
            ErrorMsgbuilder.Append("(" + "'" + USBCnctd.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + SDCnctd.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + USBDscnctd.Replace("'", "''") + "'" + ")" + ",");

            ErrorMsgbuilder.Append("(" + "'" + SDDscnctd.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + USBNtFnd.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + SDNtFnd.Replace("'", "''") + "'" + ")" + ",");

            ErrorMsgbuilder.Append("(" + "'" + USBSflyRmv.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + SDSflyRmv.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + FlTrnsfr.Replace("'", "''") + "'" + ")" + ",");
            ErrorMsgbuilder.Append("(" + "'" + FlTrnfrFld.Replace("'", "''") + "'" + ")" + ",");
        }

        if (ErrorMsgbuilder.Length > 0)
        {
            // Ten single-value tuples become ('a'),('b'),… once the final comma is removed.
            ErrorMsgbuilder = ErrorMsgbuilder.Remove(ErrorMsgbuilder.Length - 1, 1);
            string query = "INSERT INTO ErrorMessageInfo (ErrorMessages) values" + ErrorMsgbuilder;

            var command = new SQLiteCommand(query, m_dbConnection);
            command.ExecuteNonQuery();
        }
        trans.Commit();
    }

    /// <summary>
    /// Rebuilds the Picture folder from the image names gathered in imglist, _imglist_XPlot and
    /// _imglist_WizText.
    /// </summary>
    private void Write_Image_Info()
    {
        DirectoryInfo srcdir = new DirectoryInfo(DEFAULT_PATH);
        // "Picture" is a relative path, so it resolves against the process's current directory,
        // not against DEFAULT_PATH.
        DirectoryInfo destDir = new DirectoryInfo("Picture");
        if (!Directory.Exists(destDir.FullName))
        {
            Directory.CreateDirectory(destDir.FullName);
        }
        else
        {
            // Existing files in Picture are deleted, but subfolders are not, so files left over
            // from an earlier run do not remain.
            System.Array.ForEach(Directory.GetFiles("Picture"), path => File.Delete(path));
        }
        for (int i = 0; i < imglist.Count; i++)
        {
            string _imgnme = imglist[i];

            // Each name is used as a search pattern in the top level of DEFAULT_PATH only. An
            // exact name matches at most one file, and a name that is not found copies nothing.
            FileInfo[] allfiles = srcdir.GetFiles(_imgnme);
            foreach (FileInfo f in allfiles)
            {
                // Zero-length files are skipped. Copies overwrite, so a later list entry with the
                // same file name replaces an earlier one.
                if ((f.Length != 0))
                    f.CopyTo(Path.Combine(destDir.ToString(), f.Name), true);//"true" for overwriting existing file
            }
        }

        //copy images for xyPlot
        string path_SrcFile = "";
        string path_DesFile = "";
        string _imgName_temp = "";
        // XY plot images come from the XYImages subfolder of DEFAULT_PATH. Names with no file
        // there are skipped without error.
        for (int i = 0; i < _imglist_XPlot.Count; i++)
        {
            _imgName_temp = _imglist_XPlot[i];
            path_SrcFile = srcdir.FullName + "\\XYImages\\" + _imgName_temp;
            if (File.Exists(path_SrcFile))
            {
                path_DesFile = destDir.FullName + "\\" + _imgName_temp;
                File.Copy(path_SrcFile, path_DesFile, true);
            }
        }

        //copy images for Extended Text
        path_SrcFile = "";
        path_DesFile = "";
        _imgName_temp = "";
        // Extended text entries hold full source paths. Each existing file is copied into Picture
        // under its file name only, so two sources with the same name end with the last one
        // copied.
        for (int i = 0; i < _imglist_WizText.Count; i++)
        {
            path_SrcFile = _imglist_WizText[i];
            string strFileName = Path.GetFileName(path_SrcFile);
            if (File.Exists(path_SrcFile))
            {
                _imgName_temp = strFileName;
                path_DesFile = destDir.FullName + "\\" + _imgName_temp;
                File.Copy(path_SrcFile, path_DesFile, true);
            }
        }
    }
}
