/*
 * Converts project data held in DataSets into rows of a SQLite database: logging group settings,
 * the tags each logging group records, logging memory settings, picture-object image names and FTP
 * client settings. Most writers build a list of "('v1','v2',...)," tuples in a StringBuilder,
 * strip the final comma and run one multi-row INSERT on m_dbConnection. Some builders are only
 * filled here (the one passed to InExLoggingGroupInfo, and picobjbuilder), so the caller decides
 * when those rows are inserted. Tag IDs found along the way are looked up in TagDataTable and
 * passed to RetentiveTagEntryInLogic with a category option (logging, internal or global), and
 * every tag written to Logger_Tag is also collected in LoggerTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Resources;

namespace ClassList;


public partial class SqliteConvert
{
    #region Logging_convert

    /// <summary>
    /// Appends one VALUES tuple per logging group row to loggrpval and registers the group's
    /// trigger tag as a logging tag. Nothing is executed here; the caller must strip the trailing
    /// comma and run the INSERT.
    /// </summary>
    private void InExLoggingGroupInfo(DataRow[] drow, StringBuilder loggrpval, List<string> Loggersystags)
    {
        // Holds the trigger tag ID written into the tuple. It is reset for every row, so modes
        // without a trigger tag write 0.
        uint tgid = 0;

        for (int i = 0; i < drow.Length; i++)
        {
            DataRow dr = drow[i];
            int grpid = Convert.ToInt32(dr["GrpID"]);
            ushort freqmode = Convert.ToUInt16(dr["LgrMode"]);

            string freqhr = Convert.ToString(dr["LgrFreqHr"]);
            string freqmin = Convert.ToString(dr["LgrFreqMin"]);
            string freqsec = Convert.ToString(dr["LgrFreqSec"]);

            string starthr = Convert.ToString(dr["LgrStrtHr"]);
            string startmin = Convert.ToString(dr["LgrStrtMin"]);
            string startsec = Convert.ToString(dr["LgrStrtSec"]);

            ushort stophr = Convert.ToUInt16(dr["LgrStopHr"]);
            ushort stopmin = Convert.ToUInt16(dr["LgrStopMin"]);
            ushort stoptsec = Convert.ToUInt16(dr["LgrStopSec"]);

            ushort Logevent = Convert.ToUInt16(dr["LggEvnt"]);
            ushort LogMode = Convert.ToUInt16(dr["LggMode"]);

            string filename = Convert.ToString(dr["LgFlNm"]);
            uint SampleNo = Convert.ToUInt32(dr["SmplNmbr"]);

            // Hours, minutes and seconds are joined with commas into one column, e.g. 0, 5 and 0
            // give "0,5,0".
            string allFrHr = freqhr + "," + freqmin + "," + freqsec;
            string allStrHr = starthr + "," + startmin + "," + startsec;
            string allStpHr = stophr + "," + stopmin + "," + stoptsec;
            tgid = 0;

            // For this product case the stored mode is an index into ListofLogModFL100. It is
            // turned back into an index into ListofLogMod by matching the entry text. If no text
            // matches, freqmode keeps its stored value.
            if (CommonConstants.IsProductMXSpecialCase_OldModel(CommonConstants.ProductDataInfo.iProductID))
            {
                string NewModelmode = "";

                for (int j = 0; j < CommonConstants.ListofLogModFL100.Length; j++)
                {
                    if (freqmode == j)
                        NewModelmode = CommonConstants.ListofLogModFL100[j].ToString();
                }

                for (int j = 0; j < CommonConstants.ListofLogMod.Length; j++)
                {
                    if (NewModelmode == CommonConstants.ListofLogMod[j].ToString()) //resetting to old model
                    {
                        freqmode = (ushort)j;
                        break;
                    }
                }
            }

            // Exactly one of the three mode checks can match. Each reads the trigger tag ID from a
            // different column (FreqTg, GrpCntID or LogBitTg), then registers each matching
            // TagDataTable row as a logging tag.
            if (freqmode == Convert.ToUInt16(LoggingMode.LOGGING_WITH_RUNTIME_FREQUENCY))
            {
                tgid = Convert.ToUInt32(dr["FreqTg"]);

                DataRow[] rows = TagDataTable.Select("TagID = '" + tgid + "'");

                foreach (DataRow drows in rows)
                {
                    this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.LoggingTag);
                }
            }

            if (freqmode == Convert.ToUInt16(LoggingMode.BIT_TASK))
            {
                tgid = Convert.ToUInt32(dr["GrpCntID"]);

                DataRow[] rows = TagDataTable.Select("TagID = '" + tgid + "'");

                foreach (DataRow drows in rows)
                {
                    this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.LoggingTag);
                }

            }

            if (freqmode == Convert.ToUInt16(LoggingMode.EVENT_BASED))
            {
                tgid = Convert.ToUInt32(dr["LogBitTg"]);

                DataRow[] rows = TagDataTable.Select("TagID = '" + tgid + "'");

                foreach (DataRow drows in rows)
                {
                    this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.LoggingTag);
                }
            }

            
                // Single quotes in the file name are doubled so the value stays inside its SQL
                // string literal. The trailing comma is left for the caller to remove.
                loggrpval.Append("('" + grpid + "','" + freqmode + "','" + allFrHr + "','" + allStrHr + "','" + allStpHr + "','" + tgid + "','" + Logevent + "','" + LogMode + "','" + filename.Replace("'", "''") + "','" + SampleNo + "'),");
            
        }
    }


    /// <summary>
    /// Maps a memory size code 0–9 to a byte count. For example, 0 gives 262144 (256 KiB), 6 gives
    /// 12582912 (12 MiB) and 9 gives 52428800 (50 MiB). Any other code is returned unchanged.
    /// </summary>
    private int MemorySizeinBytes(int memorySize)
    {
        switch (memorySize)
        {

            case 0:
                memorySize = 262144; break;

            case 1:
                memorySize = 524288; break;

            case 2:
                memorySize = 1048576; break;

            case 3:
                memorySize = 2097152; break;

            case 4:
                memorySize = 4194304; break;

            case 5:
                memorySize = 8388608; break;

            case 6:
                memorySize = 12582912; break;

            case 7:
                memorySize = 16777216; break;

            case 8:
                memorySize = 20971520; break;

            case 9:
                memorySize = 52428800; break;
        }

        return memorySize;
    }


    /// <summary>
    /// Groups consecutive tag rows by GrpID and appends one tuple per tag to logtag. The group
    /// number written comes from the counter grpidtemp, not from the row. Each tag gets a sequence
    /// number that starts at 1 in its group, is added to LoggerTag and is registered as an internal
    /// tag.
    /// </summary>
    private void InternalExternalLoggingTags(DataRow[] drow, StringBuilder logtag)
    {

        List<int> taglist = new List<int>();
        // Starts at 0. A first row with GrpID 0 therefore flushes nothing and simply starts
        // collecting.
        int grpidtemp = 0;
        byte DataType = 0;
        string tagname = "";
        string DspDataType = string.Empty;
        string Header = string.Empty;
        byte Dgts = 0x00;
        byte Deciml = 0x00;
        Int32 slno = 0;

        for (int i = 0; i < drow.Length; i++)
        {
            DataRow dr = drow[i];
            int grpid = Convert.ToInt32(dr["GrpID"]);
            int tagid = Convert.ToUInt16(dr["TagID"]);

            //Adding Tags To List            
            if (grpid != grpidtemp)
            {
                slno = 0;
                
                for (int v = 0; v < taglist.Count; v++)
                {
                    DataRow[] rows = TagDataTable.Select("TagID = '" + taglist[v] + "'");

                    // If several TagDataTable rows share the ID, the last one supplies the name.
                    // If none match, tagname and DataType keep the values from the previous tag.
                    foreach (DataRow drows in rows)
                    {
                        tagname = Convert.ToString(drows["TgNm"]);
                    }

                    if (rows.Length > 0)
                    {
                        string datatype = Convert.ToString(rows[0]["DType"]);
                        DataType = TagDataTypeGen(datatype);
                    }

                    // Display format, header, digits and decimals come from the first row in the
                    // whole input whose TgNm equals the looked-up name, not only from rows of the
                    // current group.
                    for (int j = 0; j < drow.Length; j++)
                    {
                        DataRow drthree = drow[j];
                        if (tagname.Equals(Convert.ToString(drthree["TgNm"])))
                        {
                            DspDataType = Convert.ToString(drthree["DtDsplyFrmt"]);
                            Header = Convert.ToString(drthree["TgHdrNm"]);
                            Dgts = Convert.ToByte(drthree["Dgts"]);
                            Deciml = Convert.ToByte(drthree["Deciml"]);
                            break;
                        }

                    }

                    LoggerTag.Add(taglist[v]);
                    slno++;

                    // The display fields also keep their previous values when no input row matches
                    // the name. Text columns have their quotes doubled before being placed in the
                    // literal.
                    logtag.Append("('" + grpidtemp + "','" + taglist[v] + "','" + tagname.Replace("'", "''") + "','" + DataType + "','" + DspDataType.Replace("'", "''") + "','" + Header.Replace("'", "''") + "','" + Dgts + "','" + Deciml + "','" + slno + "'),");


                    foreach (DataRow drows in rows)
                    {
                        this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.InternalTag);
                    }
                    
                }

                grpidtemp++;
                taglist.Clear();
            }

           
            taglist.Add(tagid);
           
           

        }


        // Writes the last group, which the loop above never flushes because no later GrpID change
        // follows it. grpidtemp here already holds that group's number.
        if (taglist.Count != 0)
        {
            slno = 0;
            for (int v = 0; v < taglist.Count; v++)
            {
                Int32 tgid = Convert.ToInt32(taglist[v]);

                DataRow[] rows = TagDataTable.Select("TagID = '" + tgid + "'");

                foreach (DataRow drows in rows)
                {
                    tagname = Convert.ToString(drows["TgNm"]);
                }

                if (rows.Length > 0)
                {
                    string datatype = Convert.ToString(rows[0]["DType"]);
                    DataType = TagDataTypeGen(datatype);
                }

                for (int j = 0; j < drow.Length; j++)
                {
                    DataRow drthree = drow[j];
                    if (tagname.Equals(Convert.ToString(drthree["TgNm"])))
                    {
                        DspDataType = Convert.ToString(drthree["DtDsplyFrmt"]);
                        Header = Convert.ToString(drthree["TgHdrNm"]);
                        Dgts = Convert.ToByte(drthree["Dgts"]);
                        Deciml = Convert.ToByte(drthree["Deciml"]);
                        break;
                    }

                }

                LoggerTag.Add(taglist[v]);
                slno++;

                logtag.Append("('" + grpidtemp + "','" + taglist[v] + "','" + tagname.Replace("'", "''") + "','" + DataType + "','" + DspDataType.Replace("'", "''") + "','" + Header.Replace("'", "''") + "','" + Dgts + "','" + Deciml + "','"+ slno +"'),");

                foreach (DataRow drows in rows)
                {
                    this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.InternalTag);
                }
                
            }
        }


    }

 
    /// <summary>
    /// Rebuilds LoggerTag and inserts the Logger_Tag rows for every group from the GrpTgsQT table
    /// in one statement.
    /// </summary>
    private void Write_Log_Tag_info(DataSet dsTag)
    {
        // Cleared first so LoggerTag holds only the tags written by this call.
        LoggerTag.Clear();

        StringBuilder builder = new StringBuilder();

        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();

        if (dsTag.Tables.Contains("GrpTgsQT"))
        {
            DataTable tagtable = dsTag.Tables["GrpTgsQT"];
            DataRow[] rowtag = tagtable.Select();

            // Only the first row's GrpID is checked; a blank value there skips the whole table.
            if (rowtag.Length > 0 && rowtag[0]["GrpID"] != null && Convert.ToString(rowtag[0]["GrpID"]) != "")
            {
                InternalExternalLoggingTags(rowtag, builder);
            }

        }


        if (builder.Length > 0)
        {
            
            // Removes the trailing comma left by the last appended tuple so the VALUES list is
            // valid SQL.
            builder = builder.Remove((builder.Length - 1), 1); 
            string INSERT_DATA = "INSERT INTO Logger_Tag (GroupNo,TagId,TagName,DataType,DiaplayDataType,HeaderName,Digits,Decimal,SeqID) values" + 
                builder;
            SQLiteCommand insertData = new SQLiteCommand(INSERT_DATA, m_dbConnection);
            insertData.ExecuteNonQuery();
        }


        transaction.Commit();
    }

#endregion

    #region SQLITE_CONVERSION

    /// <summary>
    /// Reads the single HeaderQT row and, when its TlGrps count is nonzero, inserts one
    /// Logger_Memory_info row. That row holds the group count, the memory-full action, the size in
    /// bytes, the device, four system tag IDs, the sampling type and the CSV export flag.
    /// </summary>
    private void Write_Log_Memory(DataSet dsTag)
    {
        StringBuilder builder = new StringBuilder();
        // Resets the shared _logtype field before the memory settings are written.
        _logtype = 0;


        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();

        int LogDev = 0;
        int MemSize = 0;
        ushort memoryFull = 0;
        byte smplTyp = 0x00;
        byte ExpC = 0x00;

        DataTable memTable = dsTag.Tables["HeaderQT"];
        DataRow[] memrow = memTable.Select();
        uint grpsenabled = Convert.ToUInt32(memrow[0]["TlGrps"]);

        if (grpsenabled != 0)
        {
            if (memrow.Length > 0)
            {
                LogDev = Convert.ToInt32(memrow[0]["LogDev"]);
                MemSize = Convert.ToInt32(memrow[0]["MemSz"]);

                // Converts the stored size code to bytes, e.g. code 2 becomes 1048576.
                MemSize = MemorySizeinBytes(MemSize);
                memoryFull = Convert.ToUInt16(memrow[0]["MemFullActn"]);
                smplTyp = Convert.ToByte(memrow[0]["SmplTyp"]);
                ExpC = Convert.ToByte(memrow[0]["ExpC"]);

                string clrbit = "";
                string memclr = "";

                string logtagmem = "";
                string memfull = "";

                int ClrBitTag = 0;
                int MemClrTag = 0;
                int LogMemUsage = 0;
                int MemFullTag = 0;

                // Each system tag key resolves to a tag name through dictSysTagAddr. A missing key
                // leaves the name null, and the lookups below then find no row.
                dictSysTagAddr.TryGetValue("SW0003_01", out clrbit);
                dictSysTagAddr.TryGetValue("SW0002", out memclr);

                dictSysTagAddr.TryGetValue("S00043", out logtagmem);
                dictSysTagAddr.TryGetValue("SW0003_00", out memfull);

                // Name-to-ID lookups: the last matching row's TagID wins, and a name with no match
                // leaves its ID at 0. Each variable is written into the INSERT column at the same
                // position in the tuple.
                DataRow[] taglog = TagDataTable.Select("TgNm = '" + logtagmem + "'");

                foreach (DataRow drlog in taglog)
                {
                    ClrBitTag = Convert.ToInt32(drlog["TagID"]);
                }

                DataRow[] tagclr = TagDataTable.Select("TgNm = '" + clrbit + "'");

                foreach (DataRow drclr in tagclr)
                {
                    MemClrTag = Convert.ToInt32(drclr["TagID"]);
                }

                //Adding Memory Usage Tags & Memory Status Tags
                DataRow[] tagmem = TagDataTable.Select("TgNm = '" + memfull + "'");

                foreach (DataRow drmem in tagmem)
                {
                    MemFullTag = Convert.ToInt32(drmem["TagID"]);
                }

                DataRow[] tagmemsts = TagDataTable.Select("TgNm = '" + memclr + "'");

                foreach (DataRow drsts in tagmemsts)
                {
                    LogMemUsage = Convert.ToInt32(drsts["TagID"]);
                }


                // One tuple at most. Its ten values follow the column order of the INSERT below.
                builder.Append("('" + grpsenabled + "','" + memoryFull + "','" + MemSize + "','" + LogDev + "','" + ClrBitTag + "','" + MemClrTag + "','" + LogMemUsage + "','" + MemFullTag + "','" + smplTyp + "','" + ExpC + "'),");

            }

        }

        if (builder.Length > 0)
        {
            builder = builder.Remove((builder.Length - 1), 1);

            string INSERT_DATA = "INSERT INTO Logger_Memory_info (GroupNo,MemoryStatus,MemorySize,LoggingDevice,LoggedClrBit,LoggedMemClr,LoggMemUsage,LoggMemFull,LoggingType,CSVExport) values" +
                builder;

            SQLiteCommand insertData = new SQLiteCommand(INSERT_DATA, m_dbConnection);
            insertData.ExecuteNonQuery();

        }



        transaction.Commit();
    }


    /// <summary>
    /// To write Symbol and template to SQLite.
    /// </summary>
    /// <param name="xmlPicObjDataSet"></param>
    /// <param name="Screen_no"></param>
    /// <param name="ObjectID"></param>
    private void Write_Picture_Object(DataSet xmlPicObjDataSet, uint Screen_no, uint ObjectID)
    {


        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();


        DataTable objTable = xmlPicObjDataSet.Tables["ObjInfo"];
        // Finds the object row by ID in ObjInfo. If there is no match, nothing is recorded.
        DataRow[] objrow = objTable.Select("ObjID = '" + ObjectID + "'");

        if (objrow.Length > 0)
        {
            uint objID = Convert.ToUInt32(objrow[0]["ObjID"]);
            string pName = objrow[0]["ImgNm"].ToString();
            string name = FilterImageName(pName);


            // imglist keeps the unfiltered name, and a name is added only once however many
            // objects use it. The tuple below stores the filtered name.
            if (pName != "")
            {
                if (!imglist.Contains(pName))
                    imglist.Add(pName);
            }


            // Appended to the shared picobjbuilder, so the Picture rows are inserted by whichever
            // code runs that builder.
            picobjbuilder.Append("('" + objID + "','" + name.Replace("'", "''") + "'),");


        }


        transaction.Commit();
    }

    /// <summary>
    /// Returns a name usable as a file name. It first removes characters above code 255 from the
    /// part before the first dot. It then transliterates Turkish letters that remain to ASCII and
    /// re-attaches the text after the last dot. If neither step applies, the input is returned
    /// unchanged.
    /// </summary>
    public string FilterImageName(string imageName)
    {
        string orimg = imageName;
        int asciiValue = 0;
        bool anyAdjustment = false;
        // The extension is the last dot-separated part and the base is the first. For "a.b.png"
        // they are "png" and "a", so a rebuilt name drops "b".
        string filename = imageName.Split('.').Last();
        imageName = imageName.Split('.').First();

        //Removing characters beyond Latin-1
        for (int iChar = 0; iChar < imageName.Length; iChar++)
        {
            asciiValue = imageName[iChar];

            // Stepping iChar back after Remove re-checks the character that shifted into this
            // position. Without it, two adjacent high characters would leave the second one in
            // place.
            if (asciiValue > 255)
            {
                imageName = imageName.Remove(iChar, 1);
                iChar--;
                anyAdjustment = true;
            }
        }

        if (anyAdjustment)
        {
            // If every character was removed, the original input is kept. For "şeker.png", 'ş'
            // (code 351) is removed and the result is "eker.png".
            if (!string.IsNullOrEmpty(imageName))
            {
                imageName = imageName + "." + filename;
                orimg = imageName;
            }
        }

        // ı, ğ, İ, Ğ, ş and Ş are above code 255 and were already removed by the loop above. Only
        // ç, Ç, ö, Ö, ü and Ü can still match here, and they are checked on the base name alone.
        if (imageName.Contains('ı') || imageName.Contains('ğ') ||
                imageName.Contains('İ') || imageName.Contains('Ğ') ||
                imageName.Contains('ç') || imageName.Contains('Ç') ||
                imageName.Contains('ş') || imageName.Contains('Ş') ||
                imageName.Contains('ö') || imageName.Contains('Ö') ||
                imageName.Contains('ü') || imageName.Contains('Ü'))
        {


            if (imageName.Contains('.'))
                imageName = imageName.Split('.').First();

            int charAt = 0;
            char ch;

            for (charAt = 0; charAt < imageName.Length; charAt++)
            {
                ch = imageName[charAt];

                // Each case replaces every occurrence at once. Every replacement is one character
                // for one character, so the loop index stays valid.
                switch (ch)
                {

                    case 'ı':
                        imageName = imageName.Replace('ı', 'i');
                        break;

                    case 'ğ':
                        imageName = imageName.Replace('ğ', 'g');
                        break;

                    case 'İ':
                        imageName = imageName.Replace('İ', 'I');
                        break;

                    case 'Ğ':
                        imageName = imageName.Replace('Ğ', 'G');
                        break;

                    case 'ç':
                        imageName = imageName.Replace('ç', 'c');
                        break;

                    case 'Ç':
                        imageName = imageName.Replace('Ç', 'C');
                        break;

                    case 'ş':
                        imageName = imageName.Replace('ş', 's');
                        break;

                    case 'Ş':
                        imageName = imageName.Replace('Ş', 'S');
                        break;

                    case 'ö':
                        imageName = imageName.Replace('ö', 'o');
                        break;

                    case 'Ö':
                        imageName = imageName.Replace('Ö', 'O');
                        break;

                    case 'ü':
                        imageName = imageName.Replace('ü', 'u');
                        break;

                    case 'Ü':
                        imageName = imageName.Replace('Ü', 'U');
                        break;
                }
            }

            // For example, "çay.png" reaches this point as base "çay", becomes "cay" and is
            // returned as "cay.png".
            imageName = imageName + "." + filename;
            orimg = imageName;
        }

        return orimg;
    }


    /// <summary>
    /// To write FTP and mail configuration to Sqlite
    /// </summary>
    private void Write_FTPClient()
    {
        // The FTP settings are read from an XML file in the project data folder. Any read or parse
        // failure ends the method without writing a row.
        string filepath = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.FTPXMLFile;
        DataSet ftpMailSet = new DataSet();

        try
        {
            foreach (DataTable item in ftpMailSet.Tables)
            {
                item.BeginLoadData();
            }

            ftpMailSet.ReadXml(filepath);

            foreach (DataTable item in ftpMailSet.Tables)
            {
                item.EndLoadData();
            }
        }
        catch
        {
            return;
        }

        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();

        DataTable ftpInfo = ftpMailSet.Tables["FTInfo"];
        DataRow[] ftpRow = ftpInfo.Select();

        if (ftpRow.Length > 0)
        {
            // Stores the FTP enable setting in the FTPEnable field for use elsewhere in the class.
            FTPEnable = Convert.ToInt32(ftpRow[0]["bFTCfg"]);

            // Each b* flag selects the row's Type: 0 becomes 1 and any other value becomes 2. The
            // Type is written next to both the fixed value and the tag ID.
            int bGpNbr = Convert.ToInt32(ftpRow[0]["bGpNbr"]);
            if (bGpNbr == 0)
                bGpNbr = 1;
            else
                bGpNbr = 2;

            int bUnm = Convert.ToInt32(ftpRow[0]["bUnm"]);
            if (bUnm == 0)
                bUnm = 1;
            else
                bUnm = 2;

            int bPrd = Convert.ToInt32(ftpRow[0]["bPrd"]);
            if (bPrd == 0)
                bPrd = 1;
            else
                bPrd = 2;

            int bSrvAd = Convert.ToInt32(ftpRow[0]["bSrvAd"]);
            if (bSrvAd == 0)
                bSrvAd = 1;
            else
                bSrvAd = 2;

            int bdstPth = Convert.ToInt32(ftpRow[0]["bdstPth"]);
            if (bdstPth == 0)
                bdstPth = 1;
            else
                bdstPth = 2;

            int bSFlAtEv = Convert.ToInt32(ftpRow[0]["bSFlAtEv"]);
            if (bSFlAtEv == 0)
                bSFlAtEv = 1;
            else
                bSFlAtEv = 2;

            // Seven status and control rows always use Type 2 with the fixed value "0", so only
            // their tag IDs come from the file.
            int bEnableBit = 2;
            int bResend = 2;           
            int bMedia = 2;
            int bNetConn = 2;           
            int bFTP = 2;
            int bFileSND = 2;
            int bCommu = 2;

            string grpNumber = ftpRow[0]["GpNb"].ToString();
            string username = ftpRow[0]["Unm"].ToString();
            string password = ftpRow[0]["Prd"].ToString();
            string ServerAddress = ftpRow[0]["SrvAd"].ToString();
            string destinationPath = ftpRow[0]["dstPth"].ToString();
            // Hours, minutes and seconds are joined as "h:m:s" and converted to seconds. For
            // example, 1, 30 and 0 give "1:30:0", which becomes 5400.
            string fileSendInterval = ftpRow[0]["FlSndHr"].ToString() + ":" + ftpRow[0]["FlSndMn"].ToString() + ":" + ftpRow[0]["FlSndSc"].ToString();
            double totalsecondsInterval = TimeSpan.Parse(fileSendInterval).TotalSeconds; 
            string finalinterval = Convert.ToString(totalsecondsInterval);
            string fixedValue = "0";

            int grpNumberTag = Convert.ToInt32(ftpRow[0]["tgIDGpNbr"]);
            int usernameTag = Convert.ToInt32(ftpRow[0]["tgIDUNm"]);
            int passwordTag = Convert.ToInt32(ftpRow[0]["tgIDPrd"]);
            int ServerAddressTag = Convert.ToInt32(ftpRow[0]["tgIDSrvAd"]);
            int destinationPathTag = Convert.ToInt32(ftpRow[0]["tgIDDstPth"]);
            int fileSendIntervalTag = Convert.ToInt32(ftpRow[0]["tgIDFlSndAtEv"]);
            int enableBitTag = Convert.ToInt32(ftpRow[0]["tgIDEnblBt"]);
            int resendTag = Convert.ToInt32(ftpRow[0]["tgIDRsndBt"]);
            int mediaTag = Convert.ToInt32(ftpRow[0]["tgIDMdSt"]);
            int netconnectionTag = Convert.ToInt32(ftpRow[0]["tgIDNtCnSt"]);
            int ftpTag = Convert.ToInt32(ftpRow[0]["tgIDFTSt"]);
            int fileSendTag = Convert.ToInt32(ftpRow[0]["tgIDFlSndSt"]);
            int communicationTag = Convert.ToInt32(ftpRow[0]["tgIDFTBlkSt"]);

            List<int> allTagId = new List<int>();

            // Thirteen rows are appended in a fixed order, one per Identifier. Their text values
            // have quotes doubled before insertion.
            ftpClientbuilder.Append("('GroupNumber','" + bGpNbr + "','" + grpNumber.Replace("'", "''") + "','" + grpNumberTag + "'),");
            ftpClientbuilder.Append("('UserName','" + bUnm + "','" + username.Replace("'", "''") + "','" + usernameTag + "'),");
            ftpClientbuilder.Append("('Password','" + bPrd + "','" + password.Replace("'", "''") + "','" + passwordTag + "'),");
            ftpClientbuilder.Append("('ServerAddress','" + bSrvAd + "','" + ServerAddress.Replace("'", "''") + "','" + ServerAddressTag + "'),");
            ftpClientbuilder.Append("('DestinationPath','" + bdstPth + "','" + destinationPath.Replace("'", "''") + "','" + destinationPathTag + "'),");
            ftpClientbuilder.Append("('FileSendInterval','" + bSFlAtEv + "','" + finalinterval + "','" + fileSendIntervalTag + "'),");
            ftpClientbuilder.Append("('EnableBit','" + bEnableBit + "','" + fixedValue + "','" + enableBitTag + "'),");
            ftpClientbuilder.Append("('ResendBit','" + bResend + "','" + fixedValue + "','" + resendTag + "'),");
            ftpClientbuilder.Append("('Media','" + bMedia + "','" + fixedValue + "','" + mediaTag + "'),");
            ftpClientbuilder.Append("('NetConnection','" + bNetConn + "','" + fixedValue + "','" + netconnectionTag + "'),");
            ftpClientbuilder.Append("('FTP','" + bFTP + "','" + fixedValue + "','" + ftpTag + "'),");
            ftpClientbuilder.Append("('FileSend','" + bFileSND + "','" + fixedValue + "','" + fileSendTag + "'),");
            ftpClientbuilder.Append("('Communication','" + bCommu + "','" + fixedValue + "','" + communicationTag + "'),");


            // The same thirteen tag IDs are registered as global tags through GlobalContextTags.
            allTagId.Add(grpNumberTag);
            allTagId.Add(usernameTag);
            allTagId.Add(passwordTag);
            allTagId.Add(ServerAddressTag);
            allTagId.Add(destinationPathTag);
            allTagId.Add(fileSendIntervalTag);
            allTagId.Add(enableBitTag);
            allTagId.Add(resendTag);
            allTagId.Add(mediaTag);
            allTagId.Add(netconnectionTag);
            allTagId.Add(ftpTag);
            allTagId.Add(fileSendTag);
            allTagId.Add(communicationTag);

            GlobalContextTags(allTagId);
        }


        transaction.Commit();

        // ftpClientbuilder is a shared field, so any tuples already in it are inserted together
        // with these rows.
        if (ftpClientbuilder.Length > 0)
        {
            ftpClientbuilder = ftpClientbuilder.Remove((ftpClientbuilder.Length - 1), 1);

            string INSERT_DATA = "INSERT INTO FTPClientConfiguration (Identifier,Type,FixedValue,TagID) values" +
                ftpClientbuilder;

            SQLiteCommand insertData = new SQLiteCommand(INSERT_DATA, m_dbConnection);
            insertData.ExecuteNonQuery();

        }
    }


    /// <summary>
    /// To update all the FTP Client TAG
    /// </summary>
    /// <param name="tgList"></param>
    private void GlobalContextTags(List<int> tgList)
    {
        foreach (int tgid in tgList)
        {
            DataRow[] rows = TagDataTable.Select("TagID = '" + tgid + "'");

            foreach (DataRow drows in rows)
            {
                this.RetentiveTagEntryInLogic(drows, (uint)CommonConstants.TagIDOptions.GlobalTag);
            }
        }

    }


    #endregion


}
