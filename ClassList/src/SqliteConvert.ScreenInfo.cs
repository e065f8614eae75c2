/*
 * Converts screen definitions from per-screen XML files into the SQLite project database.
 * Write_ScreenInfo walks each ScreenInfo row, expands it into its template screens plus itself,
 * and reads each screen's task, object-task, object-header and per-type object-data XML files
 * under XProjectData\Screens\<screen number>. For every header object it calls the writer methods
 * for that object's type and adds one value tuple to a buffer, which becomes a single multi-row
 * INSERT into the Object table. All of this runs inside one transaction on m_dbConnection,
 * committed only after that INSERT. EmailLog_Implementation is one of the per-type handlers and
 * hands border and colour values back by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SQLite;

using System.Windows.Forms;



namespace ClassList
{
    public partial class SqliteConvert
    {
        #region ScreenInfo Details
        /// <summary>
        /// Expects screenHeaders to hold a ScreenInfo table with ScrnNo, TLX, TLY and the three
        /// task counts; AssociatedScrnInfo is optional. Object rows are not inserted one at a time:
        /// they are gathered in output and sent as one INSERT at the end, then the transaction
        /// commits. Shared fields such as Prev_TagID, Logstr, Scrnlang and the per-object tag IDs
        /// are reset here, so the method relies on them not being changed elsewhere during the
        /// call.
        /// </summary>
        void Write_ScreenInfo(DataSet screenHeaders)
        {
            string alm_headerinfoXmlPath = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.screenHeader;

            // An empty DataSet returns before the transaction is opened, so nothing is begun or
            // committed.
            if (screenHeaders.Tables.Count == 0)
            {
                return;
            }

            // Each ScreenInfo row is treated as a base screen and processed in table order.
            DataRow[] dr1 = screenHeaders.Tables["ScreenInfo"].Select();
            // Root of the per-screen folders; each screen's files sit in a subfolder named after
            // its number, e.g. Screens\12\ for screen 12.
            string xmlFilePath = DEFAULT_PATH + "\\XProjectData\\Screens";
            string backcolor = "";
            string bordercolor = "";
            // Collects one "(...)," value tuple per object across all screens; the trailing comma
            // is trimmed before the INSERT at the end.
            StringBuilder output = new StringBuilder();
            // Opened before the loop so the writers called below and the final INSERT share this
            // transaction; an exception skips Commit and goes straight to the finally block.
            SQLiteTransaction tran = this.m_dbConnection.BeginTransaction();
            try
            {
            // Object-data DataSets loaded for the screen being processed, keyed by (mapped) object
            // type, so each type's data file is read once per screen instead of once per object.
            // Cleared whenever the loop moves to another screen, because the same type on another
            // screen lives in a different folder.
            Dictionary<int, DataSet> d = new Dictionary<int, DataSet>();

            // Keeps the base screen's number while screenno walks through its template screens;
            // object rows, screen tags and press/release tasks are all filed under this number, so
            // objects read from a template screen are attributed to the base screen.
            UInt32 backup_ScreenNo = 0;
            foreach (DataRow dr in dr1)
            {
                // Per-base-screen state: the previous tag list and log buffer start empty, and
                // Scrnlang is raised so screen-level tags are written once for this screen.
                Prev_TagID = new List<int>();
                d.Clear();
                Logstr.Clear();
                DataSet objheadersds = new DataSet();
                Scrnlang = true;
                DataTable AssociatedScrnInfo = new DataTable();
                List<int> template_screens = new List<int>();
                // Template screens linked to this base screen, without duplicates; e.g.
                // AssociatedScrnInfo rows (BaseScrnNo 5, Template 90), (5, 90), (5, 91) give [90,
                // 91].
                int scrnno = Convert.ToInt32(dr["ScrnNo"]);
                if (screenHeaders.Tables.Contains("AssociatedScrnInfo"))
                {
                    AssociatedScrnInfo = screenHeaders.Tables["AssociatedScrnInfo"];
                    DataRow[] dr2 = AssociatedScrnInfo.Select("BaseScrnNo = '" + scrnno + "'");


                    foreach (DataRow d1 in dr2)
                    {
                        int s = Convert.ToInt32(d1["TemplateScrnNo"]);
                        if (!template_screens.Contains(s)) template_screens.Add(s);
                    }
                }
                // Convert.ToUInt16 limits screen numbers to 0..65535; larger values throw
                // OverflowException. tlx and tly are the screen's own origin, used below to shift
                // objects on screens above 65000.
                UInt32 screenno = Convert.ToUInt16(dr["ScrnNo"]);
                UInt16 tlx = Convert.ToUInt16(dr["TLX"]);
                UInt16 tly = Convert.ToUInt16(dr["TLY"]);
                backup_ScreenNo = screenno;
                // Decides whether a screen with no templates is converted at all; when templates
                // exist this is forced to true inside the loop.
                bool Associated = NotAllowedScreens(screenno);
                // Visits the base screen and its templates. With a non-empty queue the current
                // number is appended and the first queued one taken, and this swap repeats at the
                // top of each pass. Traced with templates [90, 91] and base 5: pass 1 queue [91,
                // 5], screen 90; afterwards 91 is taken, queue [5]; top of pass 2 appends 91 and
                // takes 5, queue [91]; after 5, 91 is taken with an empty queue, processed, and
                // the loop breaks. Order: 90, 5, 91, each once.
                while (true)
                {
                    if (template_screens.Count > 0)
                    {
                        Associated = true;
                        template_screens.Add(Convert.ToInt32(screenno));
                        screenno = Convert.ToUInt32(template_screens[0]);
                        template_screens.RemoveAt(0);
                        d.Clear();
                    }
                    if (Associated)
                    {
                        DataSet ds1 = new DataSet();
                        #region Screen_Tasks
                        // Task file of the screen currently processed, which may be a template
                        // rather than the base screen.
                        string xmlfullpath = xmlFilePath + @"\" + screenno + @"\" + CommonConstants.TaskXMLFile;
                        UInt16 BSTsk = 0;
                        UInt16 WSTsk = 0;
                        UInt16 HTsk = 0;
                        // Task counts come from the ScreenInfo row of the screen currently
                        // processed; if several rows match, the last one wins, and with none all
                        // three stay 0.
                        DataTable dt = screenHeaders.Tables["ScreenInfo"];
                        DataRow[] dr23 = dt.Select("ScrnNo = '" + screenno + "'");
                        foreach (DataRow row in dr23)
                        {
                            BSTsk = Convert.ToUInt16(row["TlBSTsks"]);
                            WSTsk = Convert.ToUInt16(row["TlWSTsks"]);
                            HTsk = Convert.ToUInt16(row["TlAHTsks"]);
                        }

                        // The task XML is read only when at least one count is non-zero; any read
                        // error is swallowed and leaves ds1 with no tables, which the check below
                        // treats as having no tasks.
                        if (BSTsk > 0 || WSTsk > 0 || HTsk > 0)
                        {
                            try
                            {
                                foreach (DataTable tttt in ds1.Tables)
                                {
                                    tttt.BeginLoadData();
                                }
                                ds1.ReadXml(xmlfullpath);
                                foreach (DataTable tttt in ds1.Tables)
                                {
                                    tttt.EndLoadData();
                                }
                            }
                            catch
                            { }
                        }
                        // Screen_Showing_Task receives screenno, not backup_ScreenNo, so these
                        // tasks are filed under the screen whose file they came from.
                        if (ds1.Tables.Count > 0) Screen_Showing_Task(ds1, BSTsk, WSTsk, HTsk, screenno);
                        #endregion Screen_Tasks

                        #region TimerTask
                        DataSet tmrds = new DataSet();
                        string TimeTskfile = xmlFilePath + @"\" + screenno + @"\" + CommonConstants.objectTaskFile;

                        // A missing or unreadable object-task file is ignored; with no tables
                        // loaded, the two writers below are skipped.
                        try
                        {
                            foreach (DataTable tttt in tmrds.Tables)
                            {
                                tttt.BeginLoadData();
                            }
                            tmrds.ReadXml(TimeTskfile);
                            foreach (DataTable tttt in tmrds.Tables)
                            {
                                tttt.EndLoadData();
                            }
                        }
                        catch { }
                        if (tmrds.Tables.Count > 0)
                        {
                            // Press/release tasks are filed under the base screen number,
                            // whichever screen the file came from.
                            Write_Press_Relese_Task(tmrds, backup_ScreenNo);
                            Write_Button_Task(tmrds);
                        }
                        #endregion TimerTask

                        DataSet ObjectHeaderDs = new DataSet();
                        FileInfo fi = new FileInfo(xmlFilePath + @"\" + screenno + @"\" + CommonConstants.objectHeader);
                        if (fi == null)
                        {
                            MessageBox.Show("Screen not found");
                            return;
                        }
                        string Xmlsreenpath = xmlFilePath + @"\" + screenno + @"\" + CommonConstants.objectHeader;

                        // A failed read of the object header leaves ObjectHeaderDs empty, so that
                        // screen contributes no object rows.
                        try
                        {
                            foreach (DataTable tttt in ObjectHeaderDs.Tables)
                            {
                                tttt.BeginLoadData();
                            }
                            ObjectHeaderDs.ReadXml(Xmlsreenpath);
                            foreach (DataTable tttt in ObjectHeaderDs.Tables)
                            {
                                tttt.EndLoadData();
                            }
                        }
                        catch { }
                        if (ObjectHeaderDs.Tables.Count > 0)
                        {

                            #region Object_data
                            DataTable objecttype = new DataTable();
                            // Distinct ObjType values of the header, so each type's data file is
                            // read once. Types 62, 64, 11 and 12 share the files of 61, 63 and 10,
                            // so they are mapped before the path is built and before the cache key
                            // is chosen.
                            objecttype = ObjectHeaderDs.Tables["ObjectHeader"].DefaultView.ToTable(true, "ObjType");
                            DataRow[] objectnames = objecttype.Select();
                            foreach (DataRow EachObjectType in objectnames)
                            {
                                DataSet onedataset = new DataSet();
                                UInt16 objType = Convert.ToUInt16(EachObjectType["ObjType"]);
                                switch (objType)
                                {
                                    case (62):
                                        objType = (61);
                                        break;
                                    case (64):
                                        objType = (63);
                                        break;
                                    case (11):
                                        objType = (10);
                                        break;
                                    case (12):
                                        objType = (10);
                                        break;
                                }
                                string FxPath = xmlFilePath + @"\" + screenno + @"\" + ObjectDataFile(objType);
                                foreach (DataTable tttt in onedataset.Tables)
                                {
                                    tttt.BeginLoadData();
                                }
                                // This ReadXml has no try around it: a missing data file for a
                                // type that appears in the header throws out of Write_ScreenInfo,
                                // skipping Commit.
                                onedataset.ReadXml(FxPath);
                                foreach (DataTable tttt in onedataset.Tables)
                                {
                                    tttt.EndLoadData();
                                }
                                // Types 11 and 12 both map to 10, so whichever is met second finds
                                // the key already present and is not stored again; both would have
                                // read the same file.
                                if (!d.ContainsKey((int)objType)) d.Add((int)objType, onedataset);

                            }
                            #endregion Object_data

                            #region Object_Header_data

                            DataTable objectheaderdt = ObjectHeaderDs.Tables["ObjectHeader"];
                            if (objectheaderdt != null)
                            {
                                for (int ObjectsNo = 0; ObjectsNo < objectheaderdt.Rows.Count; ObjectsNo++)
                                {
                                    // Reset before each object so a row carries only tag IDs,
                                    // transparency and barcode status set while handling this
                                    // object, not values left by the previous one.
                                    DataTagID = 0;
                                    ControlTagID = 0;
                                    FeedbackTagID = 0;
                                    FlashTagid = 0;
                                    isTransparent = "False";
                                    m_BarcodeStatus = 0;
                                    DataRow Satisfierow = objectheaderdt.Rows[ObjectsNo];
                                    UInt16 ObjType = Convert.ToUInt16(Satisfierow["ObjType"]);
                                    // ObjType1 is the type written to the ObjectType column;
                                    // ObjType selects the handler and the cached dataset. After
                                    // the mapping below they differ only for 11 and 12.
                                    UInt16 ObjType1 = ObjType;
                                    UInt16 TLX = Convert.ToUInt16(Satisfierow["TLX"]);
                                    UInt16 TLY = Convert.ToUInt16(Satisfierow["TLY"]);
                                    UInt16 BRX = Convert.ToUInt16(Satisfierow["BRX"]);
                                    UInt16 BRY = Convert.ToUInt16(Satisfierow["BRY"]);
                                    // For types 63 and 64 the bottom coordinate grows by one
                                    // before any origin shift.
                                    if (ObjType == 63 || ObjType == 64)
                                    {
                                        BRY++;
                                    }

                                    // On screens numbered above 65000, object coordinates are
                                    // stored relative to the screen's own top-left corner. Types
                                    // 5, 19, 22 and 26 (text wizard, trends) keep their absolute values. The shift
                                    // applies only when the screen's TLY is non-zero. For example,
                                    // with screen TLX 100 and TLY 50, an object at (120, 80) to
                                    // (220, 130) becomes (20, 30) to (120, 80).
                                    if (backup_ScreenNo > 65000)
                                    {
                                        switch (ObjType)
                                        {
                                            case (FS_DISPLAY_DATA):
                                            case ((int)ScreenObjectType.TEXTWIZARD):
                                            case ((int)ScreenObjectType.TREND):
                                            case ((int)ScreenObjectType.HISTORICALTRENDS):
                                                break;
                                            default:
                                                if (tly != 0)
                                                {
                                                    TLX -= tlx;
                                                    TLY -= tly;
                                                    BRX -= tlx;
                                                    BRY -= tly;
                                                }
                                                break;
                                        }
                                    }

                                    // PresenceMask is read from the Thickness column; it is passed
                                    // to several writers and becomes the border for static lines.
                                    UInt16 ObjectNo = Convert.ToUInt16(Satisfierow["ObjNo"]);
                                    UInt16 PresenceMask = Convert.ToUInt16(Satisfierow["Thickness"]);
                                    UInt32 BgClr = Convert.ToUInt32(Satisfierow["BGClr"]);
                                    UInt32 FgClr = Convert.ToUInt32(Satisfierow["FGClr"]);
                                    UInt16 FlshScrollSpd = Convert.ToUInt16(Satisfierow["FlshScrollSpd"]);
                                    UInt16 ZOrder = Convert.ToUInt16(Satisfierow["ZLvl"]);
                                    UInt16 Border = Convert.ToUInt16(Satisfierow["Brdr"]);
                                    UInt16 Animation = Convert.ToUInt16(Satisfierow["Animation"]);
                                    UInt16 ColrAnimation = Convert.ToUInt16(Satisfierow["ColrAnimation"]);
                                    UInt32 ObjectID = Convert.ToUInt32(Satisfierow["ObjID"]);
                                    // Same mapping as the cache above, repeated per object: 62 and
                                    // 64 are stored as 61 and 63 everywhere, while 11 and 12 use
                                    // type 10's file and handling but keep their own number in
                                    // ObjType1. E.g. a type 12 object is handled as type 10 and
                                    // its row still says 12.
                                    string objfilename = ObjType + ".obx";
                                    if (objfilename == "62.obx")
                                    {
                                        objfilename = "61.obx";
                                        ObjType1 = 61;
                                        ObjType = 61;
                                    }
                                    else if (objfilename == "64.obx")
                                    {
                                        objfilename = "63.obx";
                                        ObjType1 = 63;
                                        ObjType = 63;
                                    }
                                    else if (objfilename == "11.obx")
                                    {
                                        objfilename = "10.obx";
                                        ObjType1 = 11;
                                        ObjType = 10;
                                    }
                                    else if (objfilename == "12.obx")
                                    {
                                        objfilename = "10.obx";
                                        ObjType1 = 12;
                                        ObjType = 10;
                                    }
                                    // Path of this type's own XML file, used by the slider, combo
                                    // box, check box and date-time picker writers, which read the
                                    // file themselves.
                                    string OneObjectfullPath = xmlFilePath + @"\" + screenno + @"\" + Path.ChangeExtension(objfilename, CommonConstants.objectXMLFileExtension);
                                    // Replaced by TryGetValue in the matching case; a type with no
                                    // case below contributes only its header row.
                                    DataSet useddataset = new DataSet();
                                    switch (ObjType)
                                    {
                                        case (int)ScreenObjectType.TEXTWIZARD:
                                            // Write_SPL_TEXT runs first because its Txtid is
                                            // passed to Write_Text_Wizard; its border index and
                                            // colours then replace the header's values for this
                                            // row.
                                            d.TryGetValue((int)ScreenObjectType.TEXTWIZARD, out useddataset);
                                            ObjTextWizardData objtextdata = new ObjTextWizardData();
                                            objtextdata = Write_SPL_TEXT(useddataset, ObjectID);
                                            Write_Text_Wizard(useddataset, backup_ScreenNo, ObjType, ObjectID, objtextdata.Txtid);
                                            MultiLingalAnimation(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Border = objtextdata.Brdrindx;
                                            BgClr = objtextdata.BGcol;
                                            FgClr = objtextdata.FGCol;
                                            break;
                                        case FS_PICTURE:
                                            d.TryGetValue(FS_PICTURE, out useddataset);
                                            Write_Picture_Object(useddataset, backup_ScreenNo, ObjectID);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_DISPLAY_DATA:
                                            d.TryGetValue(FS_DISPLAY_DATA, out useddataset);
                                            Write_Display_Data(useddataset, backup_ScreenNo, ObjType, FgClr, PresenceMask, ObjectID);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_DATA_ENTRY:
                                            d.TryGetValue(FS_DATA_ENTRY, out useddataset);
                                            Write_Data_Entry(useddataset, backup_ScreenNo, ObjType, FgClr, PresenceMask, ObjectID);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_BTNWIZARD:
                                            d.TryGetValue(FS_BTNWIZARD, out useddataset);
                                            int oninxml = 0;
                                            int offinxml = 0;
                                            int labelinxml = 0;
                                            int datacheck = 0;
                                            // datacheck is set by SPL_Button_ON; the label table
                                            // is written only when it comes back as 1, and the
                                            // three returned ids go together to
                                            // Write_BTN_TEXT_ON_OFF_Wizard.
                                            oninxml = SPL_Button_ON(useddataset, backup_ScreenNo, ObjType, ObjectID, ref datacheck);
                                            offinxml = SPL_Button_OFF(useddataset, backup_ScreenNo, ObjType, ObjectID);
                                            if (datacheck == 1)
                                            {
                                                labelinxml = ButtonLable_Table(useddataset, Xmlsreenpath, ObjectID, backup_ScreenNo);
                                            }
                                            Write_BTN_TEXT_ON_OFF_Wizard(useddataset, backup_ScreenNo, ObjType, ObjectID, oninxml, offinxml, labelinxml);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 4);
                                            // Border takes the class field Borderindx instead of
                                            // the header's Brdr value; the same substitution is
                                            // made for word buttons and both meter types.
                                            Border = Borderindx;
                                            break;
                                        case FS_WORDBTNWIZARD:
                                            d.TryGetValue(FS_WORDBTNWIZARD, out useddataset);
                                            int Worddata = 0;
                                            UInt16 Wordtextid = 0;
                                            // Wordtextid is filled by Word_Button; label tables
                                            // and text are written only when it is non-zero.
                                            Word_Button(useddataset, backup_ScreenNo, ObjType, ObjectID, ref Wordtextid);
                                            if (Wordtextid != 0)
                                            {
                                                Worddata = WordButtonLable_Table(useddataset, Xmlsreenpath, ObjectID, backup_ScreenNo);
                                                Label_Text_Entry(useddataset, ObjectID, Worddata);
                                            }
                                            Border = Borderindx;
                                            break;
                                        case FS_BITDATA_DISPLAY:
                                            d.TryGetValue(FS_BITDATA_DISPLAY, out useddataset);
                                            Bit_Data_Entry(useddataset, ObjectID, backup_ScreenNo, FgClr, PresenceMask);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_BITDATA_ENTRY:
                                            d.TryGetValue(FS_BITDATA_ENTRY, out useddataset);
                                            Bit_Data_Entry(useddataset, ObjectID, backup_ScreenNo, FgClr, PresenceMask);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_Text_Property:
                                            d.TryGetValue(FS_Text_Property, out useddataset);
                                            Write_Text_Property(useddataset, backup_ScreenNo, ObjType, ObjectID, FgClr, PresenceMask);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_Static_Line:
                                            d.TryGetValue(FS_Static_Line, out useddataset);
                                            // FlashTagid is cleared for static lines, rectangles,
                                            // time and date objects; for lines the row's border
                                            // becomes the header's Thickness value.
                                            FlashTagid = 0;
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 1);
                                            Border = PresenceMask;
                                            break;
                                        case FS_Static_Rect:
                                            d.TryGetValue(FS_Static_Rect, out useddataset);
                                            FlashTagid = 0;
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 2);
                                            break;
                                        case FS_BARGRAPH:
                                            d.TryGetValue(FS_BARGRAPH, out useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            // The last argument of Write_Static_ObjectProperty
                                            // differs by object family: 1 for lines, 2 for
                                            // rectangles, 3 for bar graphs and scales, 4 for
                                            // button wizards, 0 for both meter types.
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 3);

                                            Bar_Implimentation(useddataset, ObjectID, FgClr, backup_ScreenNo);
                                            break;
                                        case FS_ADVANED_BARGRAPH:// Advanced Bargraph
                                            d.TryGetValue(FS_ADVANED_BARGRAPH, out useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 3);
                                            Write_Advanced_Bargraph(useddataset, ObjectID, FgClr, backup_ScreenNo);
                                            break;
                                        case FS_SCALE://scale
                                            d.TryGetValue(FS_SCALE, out useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 3);
                                            Write_Scale(useddataset, ObjectID, FgClr, backup_ScreenNo);
                                            break;
                                        case FS_ADV_AnalogMeter://Advance Analog Meter
                                            d.TryGetValue(FS_ADV_AnalogMeter, out useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 0);
                                            Write_AdvanceAnalogMeter(useddataset, backup_ScreenNo, ObjectID, PresenceMask);
                                            Border = Borderindx;
                                            break;
                                        case FS_Analog_Meter:
                                            d.TryGetValue(FS_Analog_Meter, out useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            Write_Static_ObjectProperty(useddataset, backup_ScreenNo, PresenceMask, FgClr, ObjectID, 0);
                                            Write_Meter(useddataset, backup_ScreenNo, ObjectID, PresenceMask);
                                            Border = Borderindx;
                                            break;
                                        case (int)ScreenObjectType.TREND:
                                        case (int)ScreenObjectType.HISTORICALTRENDS:
                                            // In SQLite simulation mode historical trends are
                                            // skipped entirely, though their header row is still
                                            // added below; plain trends always proceed.
                                            if (CommonConstants.g_Sqlite_Simulation)
                                            {
                                                if (ObjType == (int)ScreenObjectType.HISTORICALTRENDS) break;
                                            }
                                            if (ObjType == (int)ScreenObjectType.TREND) d.TryGetValue((int)ScreenObjectType.TREND, out useddataset);
                                            else d.TryGetValue((int)ScreenObjectType.HISTORICALTRENDS, out useddataset);

                                            UInt16 Trnddata = 0;
                                            int Wordtextid1 = 0;
                                            int tagNo = 0;
                                            // Trend_implementation reports a tag through tagNo,
                                            // which becomes this row's ControlTagID; a return of 1
                                            // means trend labels are written next.
                                            Trnddata = Trend_implementation(useddataset, ObjectID, backup_ScreenNo, ref tagNo);
                                            ControlTagID = tagNo;
                                            if (Trnddata == 1)
                                            {
                                                Wordtextid1 = TrendLable_Table(useddataset, ObjectID, backup_ScreenNo);
                                                Trend_Label_Text_Entry(useddataset, ObjectID, Wordtextid1);
                                            }
                                            Trend_Monotoring_Tags(useddataset, ObjectID, backup_ScreenNo, ObjType);
                                            // Only historical trends get the serial-number and
                                            // date-time group settings.
                                            if (ObjType == (int)ScreenObjectType.HISTORICALTRENDS) HisTrendGrpSet_SrNoDateTime(useddataset, ObjectID, backup_ScreenNo, ObjType);
                                            break;
                                        case FS_Alarm:
                                            d.TryGetValue(FS_Alarm, out useddataset);
                                            bool isHistAlm = false;
                                            // isHistAlm comes back from Write_Alarm_Object; when
                                            // set, the stored bottom coordinate is reduced by 28,
                                            // and Convert.ToUInt16 throws OverflowException if BRY
                                            // is below 28.
                                            Write_Alarm_Object(backup_ScreenNo, ObjectID, FgClr, PresenceMask, useddataset, out isHistAlm);
                                            Write_Alarm_Coil_Info(ObjectID, useddataset);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            if (isHistAlm)
                                            {
                                                BRY = Convert.ToUInt16(BRY - 28);
                                            }
                                            break;
                                        case FS_SLIDER://slider
                                            d.TryGetValue(FS_SLIDER, out useddataset);
                                            // These four writers take the object's own XML path;
                                            // the dataset fetched from the cache is not passed to
                                            // them.
                                            Write_Slider_Object(OneObjectfullPath, backup_ScreenNo, ObjectID);
                                            break;
                                        case FS_COMBOBOX:
                                            d.TryGetValue(FS_COMBOBOX, out useddataset);
                                            Write_ComboBox_Object(OneObjectfullPath, backup_ScreenNo, ObjectID);
                                            break;
                                        case FS_CHECKBOX:
                                            d.TryGetValue(FS_CHECKBOX, out useddataset);
                                            Write_CheckBox_Object(OneObjectfullPath, backup_ScreenNo, ObjectID);
                                            break;
                                        case FS_DTPICKER:
                                            d.TryGetValue(FS_DTPICKER, out useddataset);
                                            Write_DTPicker_Object(OneObjectfullPath, backup_ScreenNo, ObjectID);
                                            break;
                                        case FS_TIME:
                                            d.TryGetValue(FS_TIME, out useddataset);
                                            FlashTagid = 0;
                                            Write_Time_Object(useddataset, ObjectID);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_DATE:
                                            d.TryGetValue(FS_DATE, out useddataset);
                                            FlashTagid = 0;
                                            Write_Date_Object(useddataset, ObjectID);
                                            Animation_Table(useddataset, Animation, ColrAnimation, FlshScrollSpd, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_XYPLOT:
                                            d.TryGetValue(FS_XYPLOT, out useddataset);
                                            XYPLOT_Implementation(useddataset, ObjectID, backup_ScreenNo);
                                            break;
                                        case FS_EMAILLOG: //Email Log Configurator
                                            d.TryGetValue(FS_EMAILLOG, out useddataset);
                                            // Border and FgClr are passed by reference so the log
                                            // object's grid settings replace the header's values
                                            // in this row.
                                            EmailLog_Implementation(useddataset, ObjectID, ref Border, ref FgClr);
                                            break;


                                    }

                                    // Colours are converted after the switch because several cases
                                    // replace BgClr, FgClr or Border; a handler that sets
                                    // isTransparent to "True" makes the background "transparent"
                                    // instead.
                                    backcolor = TrueRGBSupportColor(BgClr);
                                    if (isTransparent == "True")
                                    {
                                        backcolor = "transparent";
                                    }
                                    else
                                    {
                                        backcolor = backcolor;
                                    }
                                    bordercolor = TrueRGBSupportColor(FgClr);
                                    // Runs on the first object processed for each base screen
                                    // only, since Scrnlang is cleared below, so screen-level tags
                                    // are written once and under the base number; screens 64000 to
                                    // 64099 skip them. Each tag ID is written when positive;
                                    // LaguageTagID and EmailControlBitTagID equal to -1 are reset
                                    // to 0 without being written.
                                    if (Scrnlang)
                                    {
                                        if (backup_ScreenNo < 64000 || backup_ScreenNo > 64099)
                                        {
                                            if (LaguageTagID == -1)
                                            {
                                                LaguageTagID = 0;
                                            }
                                            else if (LaguageTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, LaguageTagID);
                                            }
                                            if (TriggerTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, TriggerTagID);
                                            }
                                            if (Popup_screen_TagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, Popup_screen_TagID);
                                            }
                                            if (Forced_Buzzer_Control_TagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, Forced_Buzzer_Control_TagID);
                                            }
                                            if (Popup_Trigger_TagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, Popup_Trigger_TagID);
                                            }
                                            if (EmailControlBitTagID == -1)
                                            {
                                                EmailControlBitTagID = 0;
                                            }
                                            else if (EmailControlBitTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, EmailControlBitTagID);
                                            }
                                            if (USBStausTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, USBStausTagID);
                                            }
                                            if (SDTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, SDTagID);
                                            }
                                            if (ExportTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, ExportTagID);
                                            }
                                            if (ScreenSaverTagID > 0)
                                            {
                                                Write_ScreenTag(backup_ScreenNo, ScreenSaverTagID);
                                            }
                                        }
                                        Scrnlang = false;
                                    }
                                    // One tuple per object in the INSERT's column order, every
                                    // value quoted as text; BRX and BRY fill the Width and Height
                                    // columns.
                                    output
                                        .Append("('" + ObjectID + "','" + ObjType1 + "','" + TLX + "','" + TLY + "','"
                                        + BRX + "','" + BRY + "','" + backcolor + "','"
                                        + Border + "','" + bordercolor + "','" + DataTagID
                                        + "','" + ControlTagID + "','" + FeedbackTagID + "','" + backup_ScreenNo + "','" + m_BarcodeStatus + "'),");
                                }
                            }
                            #endregion Object_Header_data
                        }
                        // The queue is empty only once the base screen and all its templates have
                        // been processed; otherwise the next queued screen is taken and the
                        // object-data cache cleared.
                        if (template_screens.Count == 0) break;
                        screenno = Convert.ToUInt32(template_screens[0]);
                        template_screens.RemoveAt(0);
                        d.Clear();

                    }
                    else
                    {
                        // A screen without templates for which NotAllowedScreens returned false is
                        // skipped with no rows.
                        break;
                    }
                }
            }
            // One INSERT covers the whole call; with no objects at all nothing is inserted, but
            // Commit still runs for the writers' work.
            if (output.Length > 0)
            {
                // Drops the trailing comma left by the last tuple.
                output = output.Remove(output.Length - 1, 1);
                string insertsql = "INSERT INTO Object (ObjectID,ObjectType,TLX,TLY,Width,Height,BgColor,Border,BorderColor,DataTagID,ControlTagID,FeedbackTagID,ScreenID,BCodeStatus) values" + output;
                SQLiteCommand insert = new SQLiteCommand(insertsql, m_dbConnection);
                insert.ExecuteNonQuery();
            }
            // Reached only after every screen and the INSERT succeed; otherwise the finally block
            // disposes the transaction without committing.
            tran.Commit();
            }
            finally
            {
                tran.Dispose();
            }
        }
        #endregion ScreenInfo Details

        #region EmailLog
        /// <summary>
        /// Called from the object loop with the cached dataset for this type, and expects it to
        /// hold an ObjInfo table. Finds the ObjInfo rows whose ObjID matches and copies the first
        /// one's Grid into brdr and GridColr into _fgClr; with no match both keep the header's
        /// values, which the caller then writes into the Object row.
        /// </summary>
        void EmailLog_Implementation(DataSet xmlLogObjDataSet, uint _ObjID, ref UInt16 brdr, ref UInt32 _fgClr)
        {
            SQLiteTransaction tran1 = this.m_dbConnection.BeginTransaction();
            string query = string.Empty;
            DataTable dt_ObjInfo = xmlLogObjDataSet.Tables["ObjInfo"];
            DataRow[] dr_ObjInfo = dt_ObjInfo.Select("ObjID = '" + _ObjID + "'");
            if (dr_ObjInfo.Length > 0)
            {
                brdr = Convert.ToUInt16(dr_ObjInfo[0]["Grid"]);
                _fgClr = Convert.ToUInt32(dr_ObjInfo[0]["GridColr"]);
            }
            tran1.Commit();
        }
        #endregion

    }

}
