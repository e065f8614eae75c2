/*
 * Converts universal serial settings from an XML file in the project data folder into rows of the
 * SQLite tables Transmit, Receive and UniversalSettings. Write_USDB_Info loads the XML into a
 * DataSet, walks every table and row, and picks a branch by table name; rows of tables with any
 * other name are skipped. Each branch reads fields by column position, packs them into short coded
 * strings such as a two-digit prefix plus a number or a count followed by hex bytes, and runs one
 * parameterized INSERT per row on the shared m_dbConnection. Tag IDs named in a row are looked up
 * in the shared TagDataTable, and each match is passed to RetentiveTagEntryInLogic with 0xffff. A
 * Settings row reuses the byte format left by the last Recieve row processed before it, so the
 * order of tables in the XML affects the result.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace ClassList
{
    public partial class SqliteConvert
    {
        /// <summary>
        /// Writes one SQLite row for each row of the Transmit, Recieve and Settings tables found in
        /// the XML. It expects m_dbConnection to be open, the three target tables to exist and
        /// TagDataTable to be filled, because all three are used directly. A missing or unreadable
        /// XML file ends the method without a message. Any failure during conversion shows a
        /// message box and stops all remaining rows.
        /// </summary>
        private void Write_USDB_Info()
        {
            string FileName = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.USDBXMLFile;

            // The DataSet starts empty. ReadXml below creates its tables and columns from the
            // file, so the positional indexes used later with ItemArray depend on the column order
            // that reading produces.
            DataSet ds = new DataSet();
            // NodeDataTable is a class field. It is replaced with an empty table here, before
            // anything is read, so its earlier contents are dropped even when the read below
            // fails.
            NodeDataTable = new DataTable();

            foreach (DataTable dt in ds.Tables)
                dt.BeginLoadData();


            try
            {
                // Without an embedded schema, ReadXml infers the tables and makes every inferred
                // column a string column. That is why every numeric field below is parsed with
                // Convert.ToInt32 or passed through Convert.ToString.
                ds.ReadXml(FileName);

                // EndLoadData is called on each table the read produced. It turns normal index and
                // constraint handling back on before the rows are walked.
                foreach (DataTable dt in ds.Tables)
                    dt.EndLoadData();

            }
            catch
            {
                // A missing file or malformed XML lands here. The method returns without writing
                // any SQLite row and without telling the user.
                return;
            }

            // A single try covers all tables and rows, so the first exception stops the whole
            // conversion. INSERTs that have already run are not undone by this method.
            try
            {
                // intPort lives outside both loops, so its value carries from one row and one
                // table to the next. Each branch sets it from column 0 before reading it, so no
                // stale port reaches an insert.
                int intPort = 0;
                // intByteFormat is set only by Recieve rows and read only by Settings rows. A
                // Settings row therefore gets the byte format of the last Recieve row processed
                // before it, or 0 if no Recieve row came first.
                int intByteFormat = 0;
                foreach (DataTable table in ds.Tables)
                {
                    // DataTable.ToString returns the table name, with the DisplayExpression
                    // appended if one is set. That string chooses the switch branch for every row
                    // of this table.
                    string tblData = table.ToString();

                    foreach (DataRow row in table.Rows)
                    {
                        // The coded fields are reset for each row. A field that the current row's
                        // flags do not set is written as "0" or 0, never as a value left over from
                        // an earlier row.
                        int intProto = 0;
                        int intEnable = 0;
                        string getNoofbytes = "0";
                        string getSignatureSTX = "0";
                        string getSignatureETX = "0";
                        string getChksum = "0";
                        int intTerminator = 0;
                        // exceptionhanldling is a scratch value that is reused for each flag or
                        // selector column the branches test.
                        int exceptionhanldling = 0;
                        string getAfterBreakOfTx = "0";
                        string getAfterBreakOfRx = "0";
                        string getResTimeOut = "0";
                        string getInterFrmDelay = "0";


                        string getSecondChksum = "0";
                        int intSecondLogicType = 0;
                        int intSelectStartAddress = 0;
                        string getFirstTxt = "0";
                        // TmpStr holds one byte at a time, converted to lowercase hex before it is
                        // padded and appended to a signature string.
                        string TmpStr = "0";
                        int inttxSelectrangetype = 0;
                        int intSelectTxStartTag = 0;
                        int intbytelen = 0;

                        TmpStr = "0";

                        string tempdata = tblData;
                        // The match is exact and case-sensitive. A table has to be named Transmit,
                        // Recieve or Settings, spelled exactly as in the case labels, or its rows
                        // are skipped.
                        switch (tempdata)
                        {
                            case "Transmit":
                                // Column 0 is the port. It also decides, further down, whether the
                                // second count in columns 31 to 34 is read. If a table has fewer
                                // columns than an index used here, the access throws and the outer
                                // handler ends the conversion.
                                intPort = Convert.ToInt32(row.ItemArray[0]);
                                // Column 4 is written to the StartingAddrs column of Transmit as
                                // an integer.
                                intEnable = Convert.ToInt32(row.ItemArray[4]);
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[5]);
                                // The byte count becomes a coded string. When column 5 is 75, the
                                // string is "00" plus column 7, with one more "0" for a
                                // single-character value, so 8 gives "0008" and 12 gives "0012". A
                                // value of three or more characters just gets the "00" prefix, so
                                // 250 gives "00250".
                                if (exceptionhanldling == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[7]).Length == 1)
                                        getNoofbytes = "000" + Convert.ToString(row.ItemArray[7]);
                                    else
                                        getNoofbytes = "00" + Convert.ToString(row.ItemArray[7]);
                                }
                                // When column 8 is 1, the result is replaced by "01" plus column 9
                                // with no padding, so 40 gives "0140" and 5 gives "015". The
                                // second character therefore shows which source was used. If
                                // neither flag matches, NumOfbytes stays "0". A non-numeric flag
                                // column throws FormatException into the outer handler.
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[8]);
                                if (exceptionhanldling == 1)
                                    getNoofbytes = "01" + Convert.ToString(row.ItemArray[9]);
                                TmpStr = "0";
                                // Column 12 holds how many start-signature bytes there are, from 1
                                // to 5. The bytes follow in columns 13 to 17, one per column. Any
                                // other count, including 0, leaves SignatureSTX as "0".
                                intTerminator = Convert.ToInt32(row.ItemArray[12]);
                                if (intTerminator == 1)
                                {
                                    // The signature is "0", then the count digit, then each byte
                                    // as lowercase hex padded to two characters. For count 1 and
                                    // byte value 2 the result is "0102". For byte value 171 it is
                                    // "01ab".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;
                                }
                                else if (intTerminator == 2)
                                {
                                    // With count 2, the first byte comes from column 13 and the
                                    // second from column 14. Bytes 2 and 27 give "02" + "02" +
                                    // "1b" = "02021b".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    // Each later byte is padded to two hex digits. As long as
                                    // every byte is between 0 and 255, each one keeps a fixed
                                    // width after the four-character head.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[14]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 3)
                                {
                                    // With count 3, the bytes come from columns 13, 14 and 15. The
                                    // values 170, 1 and 255 give "03aa01ff".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[14]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    // Convert.ToString with base 16 gives lowercase digits and no
                                    // padding. A value above 255 yields three or more digits and
                                    // widens the string. A negative value yields eight digits in
                                    // two's complement.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[15]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 4)
                                {
                                    // With count 4, the bytes come from columns 13 to 16. The
                                    // values 1, 2, 3 and 4 give "0401020304": a length of 2 + 2 ×
                                    // 4 = 10 characters when every byte fits in 0 to 255.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[14]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[15]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[16]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 5)
                                {
                                    // With count 5, all of columns 13 to 17 are used and the
                                    // result is 12 characters long. For example, 16, 0, 0, 0 and
                                    // 32 give "051000000020".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[14]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[15]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[16]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    // Column 17 is the last start-signature column the Transmit
                                    // branch reads.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[17]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }

                                TmpStr = "0";

                                // The end signature has the same layout as the start signature.
                                // Its count is in column 19 and its bytes are in columns 20 to 24.
                                // Count 3 with bytes 13, 10 and 0 gives "030d0a00". Any count
                                // outside 1 to 5 leaves SignatureETX as "0".
                                intTerminator = Convert.ToInt32(row.ItemArray[19]);
                                if (intTerminator == 1)
                                {
                                    // With count 1, only column 20 is used, so the value 3 gives
                                    // "0103".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[20]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;
                                }
                                else if (intTerminator == 2)
                                {
                                    // With count 2, columns 20 and 21 are used. The values 13 and
                                    // 10 give "020d0a".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[20]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[21]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 3)
                                {
                                    // With count 3, columns 20 to 22 are used, giving an
                                    // 8-character string when each byte is 0 to 255.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[20]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[21]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[22]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 4)
                                {
                                    // With count 4, columns 20 to 23 are used, giving 10
                                    // characters.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[20]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;


                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[21]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[22]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[23]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 5)
                                {
                                    // With count 5, columns 20 to 24 are used, giving 12
                                    // characters.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[20]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;


                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[21]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[22]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[23]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    // Column 24 is the last end-signature column the Transmit
                                    // branch reads.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[24]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }

                                TmpStr = "0";
                                // Column 25 turns the checksum on. Column 26 picks its kind: 0 is
                                // stored as "1" and 1 as "2", so "0" keeps meaning no checksum.
                                // Any other value in column 26 leaves Chksum at "0" even though
                                // the checksum is on.
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[25]);
                                if (exceptionhanldling == 1)
                                {
                                    if (row.ItemArray[26].ToString() == "0")
                                        getChksum = "1";
                                    else if (row.ItemArray[26].ToString() == "1")
                                        getChksum = "2";
                                    // Column 27 is raised by one, so that 0 in ChksumType stays
                                    // free to mean no checksum. A stored 1 stands for column value
                                    // 0. This step runs whenever column 25 is 1, whatever column
                                    // 26 holds.
                                    intProto = Convert.ToInt32(row.ItemArray[27]) + 1;
                                }
                                else
                                    getChksum = "0";

                                // Column 35 is a flag and column 39 its value. The value is parsed
                                // and printed again, so "007" becomes "7". It is written to the
                                // StartTxBit column.
                                if (Convert.ToInt32(row.ItemArray[35]) == 1)
                                    getAfterBreakOfTx = Convert.ToInt32(row.ItemArray[39]).ToString();


                                // In the same way, column 40 gates column 44, and the result ends
                                // up in the CmpltnTxBit column.
                                if (Convert.ToInt32(row.ItemArray[40]) == 1)
                                    getInterFrmDelay = Convert.ToInt32(row.ItemArray[44]).ToString();

                                // On port 3, columns 31 to 34 are not read, and Intervalofstartfm
                                // is stored as "0".
                                if (intPort != 3)
                                {
                                    // This uses the same 75 / 1 encoding as the byte count. A 75
                                    // in column 31 gives "00" plus column 32, padded to four
                                    // characters. A 1 in column 33 then replaces it with "01" plus
                                    // column 34.
                                    exceptionhanldling = Convert.ToInt32(row.ItemArray[31]);
                                    if (exceptionhanldling == 75)
                                    {
                                        if (Convert.ToString(row.ItemArray[32]).Length == 1)
                                            getSecondChksum = "000" + Convert.ToString(row.ItemArray[32]);
                                        else
                                            getSecondChksum = "00" + Convert.ToString(row.ItemArray[32]);
                                    }
                                    exceptionhanldling = Convert.ToInt32(row.ItemArray[33]);
                                    if (exceptionhanldling == 1)
                                        getSecondChksum = "01" + Convert.ToString(row.ItemArray[34]);
                                }



                                // These five tag columns are read by name rather than by position,
                                // and each holds a tag ID. A missing column throws an
                                // ArgumentException into the outer handler. Zero or a negative
                                // value means no tag.
                                int intResponseReady = Convert.ToInt32(row["StrtTagID"]);
                                int intSuccessfulTx = Convert.ToInt32(row["NoOfBytesTagID"]);
                                int intTxStatus = Convert.ToInt32(row["SIntervalTagID"]);
                                int intTxErrorStrtbit = Convert.ToInt32(row["StrtBitTagID"]);
                                int intTxErrorCmplbit = Convert.ToInt32(row["CmpltBitTagID"]);
                                if (intResponseReady > 0)
                                {
                                    // The filter quotes the ID as a string literal and compares it
                                    // with the TagID column. Every matching row is handled, so
                                    // duplicate IDs in TagDataTable each get a call, and no match
                                    // means no call.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intResponseReady + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;

                                        // Each referenced tag row is passed to
                                        // RetentiveTagEntryInLogic with 0xffff as its second
                                        // argument.
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }
                                if (intSuccessfulTx > 0)
                                {
                                    // This is the same lookup for the tag in NoOfBytesTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intSuccessfulTx + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }

                                if (intTxStatus > 0)
                                {
                                    // This is the same lookup for the tag in SIntervalTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intTxStatus + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }

                                if (intTxErrorStrtbit > 0)
                                {
                                    // This is the same lookup for the tag in StrtBitTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intTxErrorStrtbit + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }

                                }
                                if (intTxErrorCmplbit > 0)
                                {
                                    // This is the same lookup for the tag in CmpltBitTagID, the
                                    // last of the five Transmit tags.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intTxErrorCmplbit + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }

                                }

                                // All ten values are bound by name as parameters rather than
                                // written into the SQL text. StartingAddrs receives column 4.
                                // Intervalofstartfm receives the second count string.
                                string insertSQL = "INSERT INTO Transmit (Port,StartingAddrs, NumOfbytes, SignatureSTX, SignatureETX, Chksum, ChksumType,StartTxBit, CmpltnTxBit,Intervalofstartfm) values(@Port,@StartingAddrs,@NumOfbytes,@SignatureSTX,@SignatureETX,@Chksum,@ChksumType,@StartTxBit,@CmpltnTxBit,@Intervalofstartfm)";
                                // The command runs on the shared m_dbConnection, which has to be
                                // open already. Any SQLite error, such as a missing table or
                                // column, is caught by the outer handler.
                                SQLiteCommand command = new SQLiteCommand(insertSQL, m_dbConnection);
                                command.Parameters.AddWithValue("@Port", intPort);
                                command.Parameters.AddWithValue("@StartingAddrs", intEnable);
                                command.Parameters.AddWithValue("@NumOfbytes", getNoofbytes);
                                command.Parameters.AddWithValue("@SignatureSTX", getSignatureSTX);
                                command.Parameters.AddWithValue("@SignatureETX", getSignatureETX);
                                command.Parameters.AddWithValue("@Chksum", getChksum);
                                command.Parameters.AddWithValue("@ChksumType", intProto);
                                // These two conversions cannot fail. Both strings are either "0"
                                // or were produced by int.ToString above.
                                command.Parameters.AddWithValue("@StartTxBit", Convert.ToInt32(getAfterBreakOfTx));
                                command.Parameters.AddWithValue("@CmpltnTxBit", Convert.ToInt32(getInterFrmDelay));
                                command.Parameters.AddWithValue("@Intervalofstartfm", getSecondChksum);
                                // One row is inserted per Transmit row, with no check for an
                                // existing row with the same port. Duplicate ports in the XML give
                                // duplicate inserts unless a table constraint rejects them.
                                command.ExecuteNonQuery();

                                break;
                            // Recieve rows use a different column layout. The start signature is
                            // in columns 8 to 13, the byte count in 26 to 30, the end signature in
                            // 32 to 37 and the checksum fields start at column 43.
                            case "Recieve":
                                intPort = Convert.ToInt32(row.ItemArray[0]);
                                // Column 1 is stored in the method-level intByteFormat. It is
                                // written later, by Settings rows, and never by this branch.
                                intByteFormat = Convert.ToInt32(row.ItemArray[1]);
                                // Column 5 goes to StartingAddrs, which this table receives as a
                                // string.
                                intEnable = Convert.ToInt32(row.ItemArray[5]);
                                // The byte count uses the same encoding as on the Transmit side,
                                // but from columns 26 to 30. A 75 in column 26 takes column 28,
                                // padded to four characters. A 1 in column 29 then replaces it
                                // with "01" plus column 30.
                                intSelectStartAddress = Convert.ToInt32(row.ItemArray[26]);
                                if (intSelectStartAddress == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[28]).Length == 1)
                                        getNoofbytes = "000" + Convert.ToString(row.ItemArray[28]);
                                    else
                                        getNoofbytes = "00" + Convert.ToString(row.ItemArray[28]);
                                }
                                intSelectStartAddress = Convert.ToInt32(row.ItemArray[29]);
                                if (intSelectStartAddress == 1)
                                {
                                    getNoofbytes = "01" + Convert.ToString(row.ItemArray[30]);
                                }
                                TmpStr = "0";
                                // The start-signature count is in column 8 and its bytes are in
                                // columns 9 to 13. The string is built as on the Transmit side,
                                // and any count outside 1 to 5 leaves "0".
                                intTerminator = Convert.ToInt32(row.ItemArray[8]);

                                if (intTerminator == 1)
                                {
                                    // With count 1 and column 9 equal to 255, the result is
                                    // "01ff".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[9]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;
                                }
                                else if (intTerminator == 2)
                                {
                                    // With count 2, columns 9 and 10 are used. The values 1 and 2
                                    // give "020102".
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[9]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[10]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 3)
                                {
                                    // With count 3, columns 9 to 11 are used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[9]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[10]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[11]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 4)
                                {
                                    // With count 4, columns 9 to 12 are used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[9]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[10]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[11]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[12]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }
                                else if (intTerminator == 5)
                                {
                                    // With count 5, all of columns 9 to 13 are used, giving 12
                                    // characters when each byte is 0 to 255.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[9]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureSTX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[10]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[11]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[12]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                    // Column 13 is the last start-signature column the Recieve
                                    // branch reads.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[13]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureSTX = getSignatureSTX + "0" + TmpStr;
                                    else
                                        getSignatureSTX += TmpStr;
                                }

                                TmpStr = "0";
                                // The end-signature count is in column 32 and its bytes are in
                                // columns 33 to 37, using the same head-plus-hex layout.
                                intTerminator = Convert.ToInt32(row.ItemArray[32]);
                                if (intTerminator == 1)
                                {
                                    // With count 1, only column 33 is used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[33]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;
                                }
                                else if (intTerminator == 2)
                                {
                                    // With count 2, columns 33 and 34 are used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[33]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[34]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 3)
                                {
                                    // With count 3, columns 33 to 35 are used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[33]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[34]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[35]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 4)
                                {
                                    // With count 4, columns 33 to 36 are used.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[33]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[34]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[35]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[36]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }
                                else if (intTerminator == 5)
                                {
                                    // With count 5, columns 33 to 37 are used. Column 37 is the
                                    // last end-signature column read.
                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[33]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = "0" + intTerminator.ToString() + "0" + TmpStr;
                                    else
                                        getSignatureETX = "0" + intTerminator.ToString() + TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[34]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[35]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[36]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;

                                    TmpStr = Convert.ToString(Convert.ToInt32(row.ItemArray[37]), 16);
                                    if (TmpStr.Length == 1)
                                        getSignatureETX = getSignatureETX + "0" + TmpStr;
                                    else
                                        getSignatureETX += TmpStr;
                                }

                                // The checksum and the checksum-error tag are read only for ports
                                // other than 3. On port 3, Chksum stays "0", ChksumType stays 0
                                // and ChksumErrorbit is 0.
                                if (intPort != 3)
                                {
                                    // Column 43 turns the checksum on. A 1 in column 44 selects
                                    // kind "2", and any other value selects kind "1". So, unlike
                                    // Transmit, an unexpected kind still gives a non-zero Chksum.
                                    exceptionhanldling = Convert.ToInt32(row.ItemArray[43]);
                                    if (exceptionhanldling == 1)
                                    {
                                        intSelectStartAddress = Convert.ToInt32(row.ItemArray[44]);
                                        if (intSelectStartAddress == 1)
                                        {
                                            getChksum = "2";
                                            // ChksumType is column 45 plus one in both branches,
                                            // which keeps 0 for no checksum. Column 45 equal to 0
                                            // is stored as "1".
                                            intProto = Convert.ToInt32(row.ItemArray[45]) + 1;
                                        }
                                        else
                                        {
                                            getChksum = "1";
                                            intProto = Convert.ToInt32(row.ItemArray[45]) + 1;
                                        }

                                    }
                                    else
                                    {
                                        // With the checksum off, both fields are set back to their
                                        // no-checksum values explicitly.
                                        getChksum = "0";
                                        intProto = 0;
                                    }

                                    // Column 46 gates the tag ID in column 50. That ID is written
                                    // to ChksumErrorbit, and it is not looked up in TagDataTable.
                                    intSelectStartAddress = Convert.ToInt32(row.ItemArray[46]);
                                    if (intSelectStartAddress == 1)
                                        intSelectTxStartTag = Convert.ToInt32(row.ItemArray[50]);
                                    else
                                        intSelectTxStartTag = 0;
                                }

                                // Column 14 gates column 18, which is stored in StartRxBit. Column
                                // 14 is also the third candidate in the start-type choice below.
                                if (Convert.ToInt32(row.ItemArray[14]) == 1)
                                    getAfterBreakOfRx = Convert.ToInt32(row.ItemArray[18]).ToString();

                                // Column 38 gates column 42, which is stored in CmpltnRxBit.
                                if (Convert.ToInt32(row.ItemArray[38]) == 1)
                                    getInterFrmDelay = Convert.ToInt32(row.ItemArray[42]).ToString();

                                // RxStartType takes the first of columns 6, 7, 14 and 19 that
                                // equals 1, giving 1, 2, 3 or 4. If none of them is 1, it stays 0.
                                // For example, column 6 = 0, column 7 = 1 and column 14 = 1 give
                                // 2, because column 7 is checked first.
                                intSelectStartAddress = Convert.ToInt32(row.ItemArray[6]);
                                intbytelen = Convert.ToInt32(row.ItemArray[7]);
                                int intStartTagSelect = Convert.ToInt32(row.ItemArray[14]);
                                int TxVariableBytes = Convert.ToInt32(row.ItemArray[19]);
                                if (intSelectStartAddress == 1)
                                    inttxSelectrangetype = 1;
                                else if (intbytelen == 1)
                                    inttxSelectrangetype = 2;
                                else if (intStartTagSelect == 1)
                                    inttxSelectrangetype = 3;
                                else if (TxVariableBytes == 1)
                                    inttxSelectrangetype = 4;

                                // RxNoOrEXT uses the same first-match rule over two columns. It is
                                // 1 if column 25 is 1, otherwise 2 if column 31 is 1, otherwise 0.
                                int SecondCheckSumAvalible = Convert.ToInt32(row.ItemArray[25]);
                                int SecondCheckSumReplyType = Convert.ToInt32(row.ItemArray[31]);
                                if (SecondCheckSumAvalible == 1)
                                    intSecondLogicType = 1;
                                else if (SecondCheckSumReplyType == 1)
                                    intSecondLogicType = 2;

                                // A third count string is built from columns 20 to 24 with the 75
                                // / 1 encoding and goes to AfterbreakofMs. A 75 in column 20 with
                                // 9 in column 22 gives "0009".
                                intTerminator = Convert.ToInt32(row.ItemArray[20]);


                                if (intTerminator == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[22]).Length == 1)
                                        getFirstTxt = "000" + Convert.ToString(row.ItemArray[22]);
                                    else
                                        getFirstTxt = "00" + Convert.ToString(row.ItemArray[22]);
                                }
                                // A 1 in column 23 replaces the result with "01" plus column 24,
                                // so 15 there gives "0115".
                                intTerminator = Convert.ToInt32(row.ItemArray[23]);
                                if (intTerminator == 1)
                                    getFirstTxt = "01" + Convert.ToString(row.ItemArray[24]);

                                // These are the six named tag columns for Recieve rows.
                                // intserrespmsec is declared here and assigned again in the
                                // Settings branch, because all switch sections share one scope.
                                int intresponseready = Convert.ToInt32(row["RcStartTagID"]);
                                int intsuccessfulrx = Convert.ToInt32(row["RcOnBitTagID"]);
                                int intRecvStatus = Convert.ToInt32(row["RcAftrBrkOfTagID"]);
                                int intserrespmsec = Convert.ToInt32(row["RcNoOfByteTagID"]);
                                int intRecvErrorStrtbit = Convert.ToInt32(row["RcComplTagID"]);
                                int intRecvErrorCmplbit = Convert.ToInt32(row["RcChcksmErrBitTagID"]);
                                if (intresponseready > 0)
                                {
                                    // Each existing tag row referenced by RcStartTagID is passed
                                    // on with 0xffff, as in the Transmit branch.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intresponseready + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;

                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }

                                if (intsuccessfulrx > 0)
                                {
                                    // This is the same lookup for RcOnBitTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intsuccessfulrx + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }

                                if (intRecvStatus > 0)
                                {
                                    // This is the same lookup for RcAftrBrkOfTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intRecvStatus + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }


                                if (intserrespmsec > 0)
                                {
                                    // This is the same lookup for RcNoOfByteTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intserrespmsec + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }

                                if (intRecvErrorStrtbit > 0)
                                {
                                    // This is the same lookup for RcComplTagID.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intRecvErrorStrtbit + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }

                                }
                                if (intRecvErrorCmplbit > 0)
                                {
                                    // This is the same lookup for RcChcksmErrBitTagID, the last of
                                    // the six.
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intRecvErrorCmplbit + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }

                                }
                                // This insert has thirteen columns. Unlike the Transmit insert,
                                // every value except Port is bound as a string.
                                insertSQL = "INSERT INTO Receive (Port,StartingAddrs, NumOfbytes, SignatureSTX, SignatureETX,Chksum,ChksumType,ChksumErrorbit,AfterbreakofMs, RxStartType, RxNoOrEXT,StartRxBit, CmpltnRxBit) values(@Port,@StartingAddrs,@NumOfbytes,@SignatureSTX,@SignatureETX,@Chksum,@ChksumType,@ChksumErrorbit,@AfterbreakofMs,@RxStartType,@RxNoOrEXT,@StartRxBit,@CmpltnRxBit)";
                                // command and insertSQL were declared in the Transmit section.
                                // Because switch sections share a scope, they are assigned again
                                // here with a new command on the same connection.
                                command = new SQLiteCommand(insertSQL, m_dbConnection);
                                command.Parameters.AddWithValue("@Port", intPort);
                                command.Parameters.AddWithValue("@StartingAddrs", intEnable.ToString());
                                command.Parameters.AddWithValue("@NumOfbytes", getNoofbytes);
                                command.Parameters.AddWithValue("@SignatureSTX", getSignatureSTX);
                                command.Parameters.AddWithValue("@SignatureETX", getSignatureETX);
                                command.Parameters.AddWithValue("@Chksum", getChksum);
                                command.Parameters.AddWithValue("@ChksumType", intProto.ToString());
                                command.Parameters.AddWithValue("@ChksumErrorbit", intSelectTxStartTag.ToString());
                                command.Parameters.AddWithValue("@AfterbreakofMs", getFirstTxt);
                                command.Parameters.AddWithValue("@RxStartType", inttxSelectrangetype.ToString());
                                command.Parameters.AddWithValue("@RxNoOrEXT", intSecondLogicType.ToString());
                                command.Parameters.AddWithValue("@StartRxBit", getAfterBreakOfRx);
                                command.Parameters.AddWithValue("@CmpltnRxBit", getInterFrmDelay);
                                // One Receive row is inserted per Recieve row, again with no check
                                // for duplicate ports.
                                command.ExecuteNonQuery();

                                break;
                            // Settings rows carry timing values. Locals named for signatures and
                            // checksums are reused here for other fields: getSignatureSTX becomes
                            // ResTimeOut, getChksum becomes Interframedelay, getAfterBreakOfTx
                            // becomes ResTimeoutBit and getResTimeOut becomes RetryCount.
                            case "Settings":
                                intPort = Convert.ToInt32(row.ItemArray[0]);

                                // ResTimeOut uses the 75 / 1 encoding over columns 2 to 6. A 75 in
                                // column 2 with 50 in column 4 gives "0050". A 1 in column 5 with
                                // 300 in column 6 gives "01300", which wins over the first form.
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[2]);
                                if (exceptionhanldling == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[4]).Length == 1)
                                        getSignatureSTX = "000" + Convert.ToString(row.ItemArray[4]);
                                    else
                                        getSignatureSTX = "00" + Convert.ToString(row.ItemArray[4]);
                                }
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[5]);
                                if (exceptionhanldling == 1)
                                    getSignatureSTX = "01" + Convert.ToString(row.ItemArray[6]);

                                // Interframedelay uses the same encoding over columns 13 to 17: 75
                                // in column 13 takes column 15, and 1 in column 16 takes column
                                // 17.
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[13]);
                                if (exceptionhanldling == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[15]).Length == 1)
                                        getChksum = "000" + Convert.ToString(row.ItemArray[15]);
                                    else
                                        getChksum = "00" + Convert.ToString(row.ItemArray[15]);
                                }
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[16]);
                                if (exceptionhanldling == 1)
                                    getChksum = "01" + Convert.ToString(row.ItemArray[17]);

                                // Column 7 gates column 11, which is copied as text without being
                                // parsed. Unlike the Transmit and Recieve flag values, "007" stays
                                // "007".
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[7]);
                                if (exceptionhanldling == 1)
                                    getAfterBreakOfTx = Convert.ToString(row.ItemArray[11]);

                                // RetryCount uses the same encoding over columns 19 to 23: 75 in
                                // column 19 takes column 21, and 1 in column 22 takes column 23.
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[19]);
                                if (exceptionhanldling == 75)
                                {
                                    if (Convert.ToString(row.ItemArray[21]).Length == 1)
                                        getResTimeOut = "000" + Convert.ToString(row.ItemArray[21]);
                                    else
                                        getResTimeOut = "00" + Convert.ToString(row.ItemArray[21]);
                                }
                                exceptionhanldling = Convert.ToInt32(row.ItemArray[22]);
                                if (exceptionhanldling == 1)
                                    getResTimeOut = "01" + Convert.ToString(row.ItemArray[23]);


                                // These are four named tag columns. NibbleFormat is also read by
                                // name and has to parse as an integer, or the outer handler stops
                                // the conversion.
                                int intsuccessfulresp = Convert.ToInt32(row["SeRespToutMSecTagID"]);
                                int intrxerror = Convert.ToInt32(row["SeRespToutBitTagID"]);
                                intserrespmsec = Convert.ToInt32(row["SeIRDelayTagID"]);
                                int intserrespbit = Convert.ToInt32(row["SeRetryCntTagID"]);
                                int intNibbles = Convert.ToInt32(row["NibbleFormat"]);

                                // Each of the four Settings tags goes through the same
                                // TagDataTable lookup and is passed on with 0xffff.
                                if (intsuccessfulresp > 0)
                                {
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intsuccessfulresp + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;

                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }
                                if (intrxerror > 0)
                                {
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intrxerror + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }
                                if (intserrespmsec > 0)
                                {
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intserrespmsec + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }
                                if (intserrespbit > 0)
                                {
                                    DataRow[] drs = TagDataTable.Select("TagID = '" + intserrespbit + "'");
                                    foreach (DataRow dr in drs)
                                    {
                                        DataRow row1 = dr;
                                        RetentiveTagEntryInLogic(row1, 0xffff);
                                    }
                                }
                                // ByteFormat comes from the last Recieve row handled before this
                                // one, because intByteFormat is never reset. With no earlier
                                // Recieve row it is written as "0".
                                insertSQL = "INSERT INTO UniversalSettings (Port,ResTimeOut , Interframedelay , ResTimeoutBit , RetryCount,ByteFormat,NibbleFormat) values(@Port,@ResTimeOut,@Interframedelay,@ResTimeoutBit,@RetryCount,@ByteFormat,@NibbleFormat)";
                                command = new SQLiteCommand(insertSQL, m_dbConnection);
                                command.Parameters.AddWithValue("@Port", intPort);
                                command.Parameters.AddWithValue("@ResTimeOut", getSignatureSTX);
                                command.Parameters.AddWithValue("@Interframedelay", getChksum);
                                command.Parameters.AddWithValue("@ResTimeoutBit", getAfterBreakOfTx);
                                command.Parameters.AddWithValue("@RetryCount", getResTimeOut);
                                command.Parameters.AddWithValue("@ByteFormat", intByteFormat.ToString());
                                command.Parameters.AddWithValue("@NibbleFormat", intNibbles.ToString());
                                // One UniversalSettings row is inserted per Settings row.
                                command.ExecuteNonQuery();
                                break;
                            default:
                                // A row of any other table is skipped. continue moves on to the
                                // next row of the same table, so a table with an unknown name is
                                // skipped row by row.
                                continue;
                        }

                    }
                }

            }
            catch (Exception)
            {
            	// Any exception during conversion lands here, whether a parse failure on a
            	// malformed column, a missing named column or a SQLite error. The message gives no
            	// detail, and rows inserted before the failure remain in the database.
            	MessageBox.Show("Error while creating USDB!");
            }
        }

    }
}
