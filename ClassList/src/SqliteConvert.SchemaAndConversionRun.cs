/*
 * Builds the SQLite schema for a converted project and drives the conversion pass that fills it.
 * Prepare_Create_Query runs one CREATE TABLE IF NOT EXISTS per table, then closes both
 * connections. Every table goes on m_dbConnection except the two RDB tables, which go on
 * memdbConnection. XmlToSqliteConversion resets the class's shared counters, lists and builders
 * and seeds an in-memory font table with one default row. It then calls the other conversion steps
 * in a fixed sequence, and calls write_ExpansionInfo only for a listed set of product IDs.
 * Prepare_Delete_Querys sends a single statement on m_dbConnection and has no error handling of
 * its own.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Data.SQLite;

namespace ClassList
{
    public partial class SqliteConvert
    {
        /// <summary>
        /// Creates the project tables with IF NOT EXISTS, so running it again against an existing
        /// file leaves existing tables untouched. A column list changed here therefore does not
        /// alter a table that already exists in that file. Both connections must be open on entry.
        /// Both are closed when the method succeeds, so anything that uses them afterwards has to
        /// reopen them.
        /// </summary>
        private void Prepare_Create_Query()
        {
            // Everything, including the two Close calls, sits inside this one try. If any
            // statement throws, the later statements and both closes are skipped, and the tables
            // already created stay in the file.
            try
            {
                // ProjectInformation and the tables below it have no primary key or unique
                // constraint, so the database does not stop duplicate rows. SQLite also does not
                // enforce lengths such as varchar(255), and its type affinity accepts values that
                // differ from the declared type.
                string sqlisvisible = "create table if not exists ProjectInformation (Display int,HomeScreen int,AutoLogOFF int,AutoLogTime int,Orientation int, RecipeUsed int,BuzzerOnOff int)";
                // Each statement gets a new SQLiteCommand bound to m_dbConnection, and the
                // variable is reused. ExecuteNonQuery runs the DDL at once, so tables are created
                // in the order written.
                SQLiteCommand comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();
                // VisibilityAnimation and FlashAnimation share the ObjectID, LowValue, HighValue
                // and TagID columns. FlashAnimation has FlashInRange and FlashRate where
                // VisibilityAnimation has ShowInRange.
                sqlisvisible = "create table if not exists VisibilityAnimation (ObjectID int,LowValue int,HighValue int,ShowInRange int,TagID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                string sqlisflashvisible = "create table if not exists FlashAnimation (ObjectID int,LowValue int,HighValue int,FlashInRange int,FlashRate int,TagID int)";
                SQLiteCommand comando1isflaprojvisb = new SQLiteCommand(sqlisflashvisible, m_dbConnection);
                comando1isflaprojvisb.ExecuteNonQuery();

                // ColorAnimation keeps two R, G, B triples of tag columns, ClrTag and LineTag,
                // which gives six tag columns on each ObjectID row.
                string sqlisclrvisb = "create table if not exists ColorAnimation (ObjectID int,ClrTagR int,ClrTagG int,ClrTagB int,LineTagR int,LineTagG int,LineTagB int)";
                SQLiteCommand comandoclrprojvisb = new SQLiteCommand(sqlisclrvisb, m_dbConnection);
                comandoclrprojvisb.ExecuteNonQuery();

                // NodeIndex is varchar(50) here and in RPT, FLT, NodeStatus and Node, unlike the
                // int node columns (NodeID, NodePort) next to it.
                sqlisvisible = "create table if not exists BRT (ScreenNo int,NodeID int,BlockNo int,StartingAddr varchar(255),AddrType varchar(255),NoOfReg int,Indexno int,NodePort int,NodeAddr int,NodeIndex varchar(50))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                sqlisvisible = "create table if not exists RPT (ScreenNo int,NodeID int,BlockNo int,TagID int,Offset int,DataType int,BitNo int,Indexno int,TagUsage int,NodePort int,NodeIndex varchar(50))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists FLT (ScreenNo int,NodePort int,NodeID int,TagID int,StartingAddress varchar(255),AddrType varchar(255),DataType int,NoOfReg int,Offset int,BitNo int,NodeAddr int,NodeIndex varchar(50),Indexno int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists MQTTConfiguration (TagID int,NodeID int,TagAddress varchar(45),TagType int,BitNo int,TagRegion int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists SCT (NodePort int,TagAddr int,TagID int,DataType int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // StratonOffset is declared double here, as it is in Tag.
                sqlisvisible = "create table if not exists LogicTags (ScreenNo int,TagID int,TagDataType int,StratonOffset double,TagUsage int,RetentiveTag int,ArrayTag int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists NodeStatus (NodeID int,TagID int,NodePort int,StNodeAddr int,NodeIndex varchar(50),ReconnectTagID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                // Screen_Tag_Map and Screen_Tag_DataType have no key, so the same screen and tag
                // pair, or the same TagID, can be stored more than once.
                sqlisvisible = "create table if not exists Screen_Tag_Map (ScrnNo int,TagID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                sqlisvisible = "create table if not exists Screen_Tag_DataType (TagID int,TagDatatype int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists ObjectText (TextID int,ObjectID int,Color varchar(250),Font int,FontProps varchar(250),Align int,FontEffect int,Gradient int,GradientClr varchar(255))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists ButtonTask (ObjectID int,TaskID int,State int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                sqlisvisible = "create table if not exists Task (TaskID int,TaskCode int,TagA_ID int,TagB_ID int,ConstValue double,ConstDataType int,DoneTagID int,EnableTagID int,ErrorTagID int,ScreenID int,TaskType int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // ButtonProperty repeats the text styling columns of ObjectText (Color, Font,
                // FontProps, Align, FontEffect, Gradient, GradientClr). They sit next to per-state
                // button fields, and each row carries both ButtonStateID and ObjectID.
                sqlisvisible = "create table if not exists ButtonProperty (ButtonStateID int,ButtonState int,ButtonStyle int,BgColor varchar(250),Border int,BorderColor varchar(250),ImagePath varchar(255),LowValue int,HighValue int,TextID int,ObjectID int,LabelYesNo int,Color varchar(250),Font int,FontProps varchar(250),Align int,FontEffect int,Gradient int,GradientClr varchar(250),OnClickAction int,MouseHourClr varchar(250),OnClickClr varchar(250),MouseHourAction int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                // Text carries LanguageID, so one TextID can take several rows with different
                // LanguageID values. The schema does not enforce one row per TextID and LanguageID
                // pair.
                sqlisvisible = "create table if not exists Text (TextID int,TextLabel varchar(255),LanguageID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                

                sqlisvisible = "create table if not exists NumDataProperty (ObjectID int,DataType int,Format int,LeadZero int,HideData int,MinValue int,MaxValue int,MathOperation1 int,MathOperand1 int,MathOperation2 int,MathOperand2 int,FGColor varchar(250),FontSize varchar(250),FontType int,NoOfDigit int,OnText varchar(255),OffText varchar(255),FontEffect int,TextAlignment int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Picture (ObjectID int,ImageName varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // Object holds position, size and colours for each ObjectID, plus three tag
                // columns and ScreenID. The per-type tables, such as Picture, StaticObject,
                // BarGraph and MeterObject, repeat ObjectID next to their own columns.
                sqlisvisible = "create table if not exists Object (ObjectID int,ObjectType int,TLX int,TLY int,Width int,Height int,BgColor varchar(250),Border int,BorderColor varchar(250),DataTagID int, ControlTagID int, FeedbackTagID INT, ScreenID int,BCodeStatus int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                sqlisvisible = "create table if not exists Tag (TagID int,TagName varchar(250),TagAddress varchar(45),TagDataType int,ComPort int,Size int,NodeID int,TagType int,StratonOffset double,RetentiveTag int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // Node is the widest table in the schema. Serial settings (BaudRate, Parity,
                // StopBit) and network settings (IPAddr, IPPort) share a single row.
                sqlisvisible = "create table if not exists Node (NodeID int, NodeType int, NodePort int, NodeAddress varchar(250), PLCCode int, PLCModel int,NodeName varchar(250), BaudRate int, Parity int, DataInfo int,RetryCount int ,InterFrameDelay int, RespTime int,InterBitDelay int,IPAddr varchar(50),IPPort int, ScanTime int,RespTimeOut int,StopBit int,DefaultReg_AddrType varchar(255),DefaultReg_NoOfwords int,DefaultReg_SA int,PLCFloatformat int,PLCIntFormat int,PLCDIntFormat int,PLCLongFloatformat int,NodeIndex varchar(50),EnableReconnectCntrl int,StatusTagID int,FailedNodeRecnctTagID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Screen (ScreenID int,TLX int, TLY int,Width int, Height int,BgColor varchar(250),TotalAssoScreens int,AccsessLevel int,ScreenPassword int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists CustomKeypad (ObjectID int,NumOfKeys int,KeyGapWidth int,KeyGapHeight int,KeyWidth int,KeyHeight int,TitleBarColor varchar(250),BGColor varchar(250),NumOfRows int,NumOfColumns int,DisplayAvail int,TitleAvail int,TitleTextID int,DisplayTextID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists CustomKeypadKey (ParentID int,ObjectID int,TextCheck int,TextID int,ShowFlag int,MergeCode int,Enable int,Style int,TaskCode int,BGColor varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists NumTextProperty (LowValue int,HighValue int,TextLabel varchar(255),ObjectID int,State int,FGColor varchar(250),FontSize varchar(250),FontType int,FontEffect int, TextAlignment int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists StaticObject (ObjectID int,Pattern int,PatternColor varchar(250),LineColor varchar(250),Thickness int,OffTextpattern int,OffTextpatternClr varchar(250),Gradient int,GradientClr varchar(255))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists BarGraph (ObjectID int,Style int,Direction int,TagType int,MaxPer int,MinPer int,LoLmt int,HiLmt int,LoLmtTg int,HiLmtTg int,BgColor varchar(250),NoTick int,TickAlign int,MinorTickCnt int,LblFnt int,TickHeight int,TickClr varchar(250),LblClr varchar(250),LblSize varchar(250),ScaleBackClr varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();


                               

                sqlisvisible = "create table if not exists Slider (ObjectID int,TagID int,BackColor  varchar(250),MinValue int,MaxValue int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists ComboBox (ObjectID int,TagID int,BackColor  varchar(250), StartIDText int, ItemCount int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists CheckBox (ObjectID int,TagID int,BackColor  varchar(250),IDText int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists DateTimePicker (ObjectID int,TagIDHr int,TagIDMin int,TagIDWeekDay int,BackColor  varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // MaxValue and MinValue are BLOB columns. SQLite does not convert values stored in
                // them, so each value keeps the type it was bound with. XYPlot_Info,
                // XY_Ref_Point_Info and Logger_Group_info use BLOB columns the same way.
                sqlisvisible = "create table if not exists RealTimeTrend (ObjectID int,DataType int,ErrorClr varchar(255),Font varchar(250),Grid int,GridClr varchar(250),GridLabel int,Span int,SpanValue int,XGrid int,XFormat int,XScale int,XScaleClr varchar(255),YGrid int,YScale int,YScaleClr varchar(255),DigitDisplay int,Maximum int,MaxValue BLOB,Minimum int,MinValue BLOB,NoOfTag int,TrendBackground int,Theme int,StartTgDD int,StartTgMM int,StartTgYY int,StartTimehh int,StartTimemm int,StartTimess int,EndTgDD int,EndTgMM int,EndTgYY int,EndTimehh int,EndTimemm int,EndTimess int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Trend_Tags (ObjectID int,TagID int,TagColor varchar(255),PenSize int,TagName varchar(255),logfilename varchar(255))"; 
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists XYPlot_Info (ObjectID int,ErrorClr varchar(255),Grid int,GridClr varchar(255),Label int,XGrid int,YGrid int,RefLine int,NoOfRefLine int,PointClr varchar(255),XTag int,YTag int,XDataType int,XLow int,XLowValue BLOB,XHigh int,XHighValue BLOB,YDataType int,YLow int,YLowValue BLOB,YHigh int,YHighValue BLOB,XYbackground int,Theme int,RetnDt int,MemFull int,LineClr varchar(250),LnWidth int,NoofPnt int,PlotStyle int,PntColrIndex varchar(250),LstPntColr varchar(250),PntRadius int,Style int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists XY_Ref_Line_Info (ObjectID int,LineIndex int,CrossOver int,CrossOverTagID int,LnType int,Lineclr varchar(255),LnLblChk int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // A row here is identified by ObjectID, LineIndex and PointIndex together.
                // LineIndex also appears in XY_Ref_Line_Info, next to ObjectID.
                sqlisvisible = "create table if not exists XY_Ref_Point_Info (ObjectID int,LineIndex int,PointIndex int,Xcheck int,XValue BLOB,Ycheck int,YValue BLOB)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists MeterObject (ObjectID int,TagID int,MeterStyle int, StartAngle int, EndAngle int, DataType int, StartValue double, EndValue double, DispRangeCheck int, DispRangeMinValue double, DispRangeMaxValue double, MajorDiv int, MinorDiv int,NeedleLen int, NeedleStartX int,NeedleStartY int,NeedleWidth int,NeedleColor varchar(250),MeterBackCheck int,MeterBackColor varchar(250),MeterFillColor varchar(250), ColorRangeCheck int, ColorPatches int,Gradient int,GradientColor varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists MeterPatchInfo (ObjectID int,PatchNo int,LowLimit int, HighLimit int, PatchColor varchar(250))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists ButtonLable (ObjectID int,LablePos int,LableColor varchar(250),LableBGColor varchar(250),LablePattern int, LablePatternColor varchar(250), TextID int,LableHeight int,Font int,FontProps varchar(250),FontEffect int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists DateTimeObject (ObjectID int,TimeFormat int,DateFormat int,DisplayDay int,FontSize varchar(250), FontType int,FontEffect int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // Font stores FontID, font file and family name. It is separate from the in-memory
                // _Fonttable, which XmlToSqliteConversion seeds with FontID 1.
                sqlisvisible = "create table if not exists Font (FontID int,FontFile varchar(255),FontFamilyName varchar(255))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Logger_Memory_info (GroupNo int,MemoryStatus int,MemorySize int,LoggingDevice int,LoggedClrBit int,LoggedMemClr int,LoggMemUsage int,LoggMemFull int, LoggingType int )";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Logger_Group_info (GroupNo int,LoggMode int,LogAt BLOB,LogStart BLOB,LogStop BLOB,LogBit int,LogEvent int,LogState int,LogFileName varchar(50), SampleNumber int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Logger_Tag (GroupNo int,TagId int,TagName varchar(255), DataType int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists Alarm_Config (Alarms int,AutoAck int,MemStatus int,AutoAckTagId int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists AlarmInfo (AlarmNo int,GrpNo varchar(255),TgID int,TagType int,AutoAck int,AutoAckTgID int,AlarmCond int,TagORConstant int,ConditionTagID int,ConstantValue int,BitNo int,Log int,Print int,Severity int,TextID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists AlarmWindow (ObjectID int,AlarmType int,AlmHdr int,ClrActAck varchar(255),ClrActUnAck varchar(255),ClrInActUnAck varchar(255),Severity int,SortingOrder int,ColumnCount int,ScrollStyle int,FontClr varchar(255),FontSize int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists AlarmWindowCols (ObjectID int,ColNo int,SeqID int,HdngText varchar(255),ColProps int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists AlarmTags (AlarmNo int,TgID int,AutoAckTgID int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists AccessLevel (UserID int,UserName varchar(50),Password varchar(50),AccLevel int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists RecipeConfigInfo (NoOfgroup int,R_StatusTag int,R_SaveTag int,R_LoadTag int,R_SearchTag int,SG_NoNameTag int,SR_NoNameTag int,R_NoTag int,R_NameTag int,G_NoTag int,G_NameTag int,R_NoDisplayTag int,R_NameDisplayTag int,R_GrNoDisplayTag int,R_GroupDisplayTag int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();
                
                sqlisvisible = "create table if not exists RecipeGroupInfo (GroupNo int,GroupName varchar(50),NoOfRecipe int,NoOfElement int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists RecipeDataInfo (GroupNo int,RecipeNumber int,RecipeName varchar(50),Element int,Value varchar(50))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = "create table if not exists RecipeCommDataInfo (GroupNo int,Element int,DisplayDataType int, TagDataType int, TagID_Display int, TagID_Recipe int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // Transmit, Receive and UniversalSettings each start with Port. They keep several
                // numeric-looking settings, such as NumOfbytes and RetryCount, in Varchar(50)
                // columns.
                sqlisvisible = "create table if not exists Transmit(Port int,StartingAddrs int,NumOfbytes Varchar(50),SignatureSTX Varchar(50),SignatureETX Varchar(50),Chksum Varchar(50), ChksumType int,StartTxBit int, CmpltnTxBit int,Intervalofstartfm Varchar(50))";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // The chained assignment stores the same string in sqlisvisible, with the same
                // effect as a single assignment.
                sqlisvisible =sqlisvisible = "create table if not exists Receive(Port int,StartingAddrs int,NumOfbytes Varchar(50),SignatureSTX Varchar(50),SignatureETX Varchar(50),Chksum Varchar(50), ChksumType int,ChksumErrorbit int,AfterbreakofMs Varchar(50), RxStartType int,RxNoOrEXT int,StartRxBit int,CmpltnRxBit int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                sqlisvisible = sqlisvisible = "create table if not exists UniversalSettings(Port int,ResTimeOut Varchar(50),Interframedelay Varchar(50),ResTimeoutBit Varchar(50),RetryCount Varchar(50),ByteFormat int,NibbleFormat int)";
                comandoisprojvisb = new SQLiteCommand(sqlisvisible, m_dbConnection);
                comandoisprojvisb.ExecuteNonQuery();

                // The two RDB tables go on memdbConnection rather than m_dbConnection. RDBTagData
                // is the only table in this method with a PRIMARY KEY, so each TagID can occur
                // once, and a plain INSERT of an existing TagID fails with a constraint error.
                // RDBScreenTag has no such limit.
                string sqlRSARDB = "create table if not exists RDBTagData (TagID int PRIMARY KEY,TagValue varchar(255))";
                SQLiteCommand comancoRSARDB = new SQLiteCommand(sqlRSARDB, memdbConnection);
                comancoRSARDB.ExecuteNonQuery();
                sqlRSARDB = "create table if not exists RDBScreenTag (ScrnNo int,TagID int)";
                comancoRSARDB = new SQLiteCommand(sqlRSARDB, memdbConnection);
                comancoRSARDB.ExecuteNonQuery();
                // m_dbConnection is closed first and memdbConnection second. After this point both
                // must be reopened before any further command, including the one in
                // Prepare_Delete_Querys.
                m_dbConnection.Close();
                memdbConnection.Close();

            }
            catch
            {
                // The catch takes every exception and does not rethrow, so callers see no failure.
                // This message box is the only signal. If the throw came before the Close calls,
                // both connections are left open.
                MessageBox.Show("Failed to create Sqlite database tables");
            }
        }

        /// <summary>
        /// Sends one statement on m_dbConnection with no try block, so any exception from
        /// ExecuteNonQuery reaches the caller. The connection must be open, which it is not right
        /// after Prepare_Create_Query succeeds.
        /// </summary>
        public void Prepare_Delete_Querys()
        {
            string sql = "drop database FPSQLDB.sqlite";
            SQLiteCommand comando = new SQLiteCommand(sql, m_dbConnection);
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs one full conversion pass over the instance fields of this partial class. It first
        /// resets counters, lists and builders that an earlier pass on the same instance may have
        /// filled. It then calls the step methods in the fixed order below, so moving a call may
        /// change what state the later calls find.
        /// </summary>
        public void XmlToSqliteConversion()
        {
            // iFontID is set to 0 and pre-incremented for the default row. Arial therefore gets
            // FontID 1, and iFontID is left at 1 for the rest of the pass.
            iFontID = 0;
            // ds is a new empty DataSet. The same instance goes to Write_ScreenHeader and later to
            // Write_ScreenInfo.
            DataSet ds = new DataSet();

            // dictSysTagAddr gets a fresh dictionary before FetchSystemStatusTagAddress runs, so
            // no entries from an earlier pass survive.
            dictSysTagAddr = new Dictionary<string, string>();
            FetchSystemStatusTagAddress();
            // _Fonttable is rebuilt on every pass with two columns, FontID as int and FontName as
            // string, in that order.
            _Fonttable = new DataTable();
            DataColumn coldata;
            coldata = new DataColumn("FontID", typeof(int));
            _Fonttable.Columns.Add(coldata);
            coldata = new DataColumn("FontName", typeof(string));
            _Fonttable.Columns.Add(coldata);
            // The indexer writes depend on that column order: index 0 is FontID and index 1 is
            // FontName.
            DataRow fontrow = _Fonttable.NewRow();
            fontrow[0] = ++iFontID;
            fontrow[1] = "Arial";
            _Fonttable.Rows.Add(fontrow);
            // These lists and ID counters are replaced or zeroed rather than cleared. Any
            // reference to an old list held elsewhere keeps its old contents.
            Prev_TagID = new List<int>();
            pData_TagID = new List<int>();
            iButtonStateID = 0;
            iTextID = 0;
            DataTagID = 0;
            imglist = new List<string>();
            _imglist_XPlot = new List<string>();
            _imglist_WizText = new List<string>();
            // The remaining collections are emptied with Clear instead of being reallocated, so
            // each must already be non-null. A null field here throws NullReferenceException and
            // stops the pass before any Write_ step runs.
            ScrnTagmap.Clear();
            RDBTagmap.Clear();
            WebScrnTag.Clear();
            TagDtpval.Clear();
            clrAnimation.Clear();
            VisbAnimation.Clear();
            flashval.Clear();
            txtbuild.Clear();
            txtval.Clear();
            strBuilderTextWiz.Clear();
            picobjbuilder.Clear();
            Dispdatabuilder.Clear();
            msgdata.Clear();
            StaticObjbuilder.Clear();
            bargraphbuilder.Clear();
            trendbuilder.Clear();
            labelbuilder.Clear();
            trendTags.Clear();
            HistrendGroupColmnSet.Clear();
            Almbuilder.Clear();
            AlmButtonbld.Clear();
            alminfoval.Clear();
            xyplotbuilder.Clear();
            xyplotImage.Clear();
            xylineval.Clear();
            pointval.Clear();
            bitbuttonpro.Clear();
            Prjtskval.Clear();
            btntskval.Clear();
            LogicTags.Clear();
            Logstr.Clear();
            strArraySMem.Clear();
            Meterobj.Clear();
            MeterPatch.Clear();
            AdvanceAnalogMeterobj.Clear();
            AdvanceAnalogMeterPatch.Clear();
            Advancedbargraphbuilder.Clear();
            AdvanceBargraphPatch.Clear();
            ScaleObj.Clear();
            TimeVal.Clear();
            webscrnbuilder.Clear();
            ErrorMsgbuilder.Clear();
            ftpClientbuilder.Clear();
            EmailConfigbuilder.Clear();
            EmailContactbuilder.Clear();
            // Check_MSMIN runs before any screen, node or tag output. Read_MSMIN runs only later,
            // after Write_Project_Task.
            Check_MSMIN();
            // Write_ScreenHeader receives the shared DataSet before Fetch_TagInfo and the node and
            // tag writers run.
            Write_ScreenHeader(ds);
            // Fetch_TagInfo comes before Write_NodeDB and Write_TagDB in the sequence.
            Fetch_TagInfo();
            Write_NodeDB();
            
            Write_TagDB();
            Write_recipe();
            Write_EmailConfiguration_Information();
            Write_FTPClient();
            Write_MQTTConfig();
            ProjectInfo();
            Write_Alarm_Information();
            Write_DataLogger_Information();
            Write_Project_Task();
            Read_MSMIN();

            // Screen information and keypads are written after the project-level writers.
            // ExecuteAllObjects follows them, ahead of the FLT, BRT and RPT writers.
            Write_ScreenInfo(ds);
            Write_KeypadInformation();
            ExecuteAllObjects();
            Write_FLT();
            Write_BRT();
            Write_RPT();
            // Write_Font_Table runs after ExecuteAllObjects and the three communication-table
            // writers. At the start of this pass _Fonttable held only the Arial row.
            Write_Font_Table();
            Execute_Scrn_Map_Tags();

            // MQTTTags runs after Execute_Scrn_Map_Tags and is separate from Write_MQTTConfig,
            // which ran earlier in the pass.
            MQTTTags();
            Write_USDB_Info();
            LogicTagImplementation();
            Write_Image_Info();
            write_ErrorMsgInfo();
            // Execute_All_Animation runs near the end, after the image and error-message writers.
            // clrAnimation, VisbAnimation and flashval were cleared at the start of this pass.
            Execute_All_Animation();
            AccLevelInfo();
            // write_ExpansionInfo runs only when iProductID converts to one of the thirteen IDs
            // listed, and every other value skips it. The value is converted again in each
            // comparison, and the || chain stops at the first match.
            if (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 934 || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1855) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1856) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1857) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1858) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1859) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1870) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1881) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1882) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1883)|| (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1556) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1558) || (Convert.ToInt32(ClassList.CommonConstants.ProductDataInfo.iProductID) == 1570))
            {
                write_ExpansionInfo();
            }

            // WebScreenConfigInfo is the last step and runs for every product ID, whether or not
            // the expansion step ran.
            WebScreenConfigInfo();
        }
    }

    
}
