/*
 * Converts project data kept as XML files under DEFAULT_PATH\XProjectData into rows of the SQLite
 * database on m_dbConnection. It covers project header and home-screen settings, user access
 * levels, recipe configuration, groups, values and tag links, and e-mail and data-logger settings.
 * Each file-reading entry point returns quietly when its file is absent, loads the file into a
 * DataSet with ReadXml and builds a multi-row INSERT as text, doubling single quotes in string
 * values and dropping the trailing comma before running it. State is shared between steps:
 * RecipeConfigInfo sets RecipeUsed and Write_Email_Contact_Information sets m_GrpDef, and
 * ProjectInfo writes both into ProjectInformation, so their values there depend on which ran
 * first. Tag IDs are resolved through TagDataTable and the found rows go to LogicTagEntry, while
 * the e-mail methods only collect tuples in the shared EmailConfigbuilder and EmailContactbuilder
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace ClassList
{
    #region CLASS
    public partial class SqliteConvert
    {
        /// <summary>
        /// Sets the four PLC format fields from a hardware row for one node port, and does nothing
        /// when HardwareInfo is null or the port is not 1 to 4. Ports 1, 2 and 4 store one byte per
        /// format, each inverted into its field, and port 3 packs three of them into one byte.
        /// </summary>
        private void ProjectInfoForDefAllComPort(DataRow drHW, byte _NodePort)
        {
            if (HardwareInfo != null)
            {
                if (_NodePort == 1)
                {
                    // Example: FltFrmtPort1 = 0 gives PLCFloatformat = 1, and any nonzero value
                    // gives 0; the other three columns, and ports 2 and 4, follow the same rule
                    // and differ only in the column suffix.
                    if (Convert.ToByte(drHW["FltFrmtPort1"]) == 0)
                    PLCFloatformat = 1; else PLCFloatformat = 0;
                    if (Convert.ToByte(drHW["ByteFrmtPort1"]) == 0)
                    PLCIntFormat = 1; else PLCIntFormat = 0;
                    if (Convert.ToByte(drHW["IntFrmtPort1"]) == 0)
                    PLCDIntFormat = 1; else PLCDIntFormat = 0;
                    if (Convert.ToByte(drHW["Lrl8btcom1"]) == 0)
                    PLCLongFloatformat = 1; else PLCLongFloatformat = 0;
                }
                if (_NodePort == 2)
                {
                    if (Convert.ToByte(drHW["FltFrmtPort2"]) == 0)
                    PLCFloatformat = 1; else PLCFloatformat = 0;
                    if (Convert.ToByte(drHW["ByteFrmtPort2"]) == 0)
                    PLCIntFormat = 1; else PLCIntFormat = 0;
                    if (Convert.ToByte(drHW["IntFrmtPort2"]) == 0)
                    PLCDIntFormat = 1; else PLCDIntFormat = 0;
                    if (Convert.ToByte(drHW["Lrl8btcom2"]) == 0)
                    PLCLongFloatformat = 1; else PLCLongFloatformat = 0;
                }
                if (_NodePort == 4)
                {
                    if (Convert.ToByte(drHW["FltFrmtPort4"]) == 0)
                    PLCFloatformat = 1; else PLCFloatformat = 0;
                    if (Convert.ToByte(drHW["ByteFrmtPort4"]) == 0)
                    PLCIntFormat = 1; else PLCIntFormat = 0;
                    if (Convert.ToByte(drHW["IntFrmtPort4"]) == 0)
                    PLCDIntFormat = 1; else PLCDIntFormat = 0;
                    if (Convert.ToByte(drHW["Lrl8btcom4"]) == 0)
                    PLCLongFloatformat = 1; else PLCLongFloatformat = 0;
                }

                if (_NodePort == 3)
                {
                    // Port 3 keeps the raw byte in PLCEthernetPort3, then starts from
                    // PLCFloatformat, PLCIntFormat and PLCDIntFormat at 1 with PLCLongFloatformat
                    // at 0, so the long-float flag is 0 for this port whatever the byte holds.
                    PLCEthernetPort3 = Convert.ToByte(drHW["FrmtPort3"]);

                    PLCFloatformat = 1;
                    PLCIntFormat = 1;
                    PLCDIntFormat = 1;
                    PLCLongFloatformat = 0;

                    // The cases read the byte as three bits: 4 clears PLCFloatformat, 2 clears
                    // PLCDIntFormat and 1 clears PLCIntFormat. Example: 6 (4+2) leaves float 0,
                    // int 1, DInt 0. A value of 0 or above 7 matches no case and keeps all
                    // defaults.
                    switch (PLCEthernetPort3)
                    {
                        case 7: PLCFloatformat = 0; PLCIntFormat = 0; PLCDIntFormat = 0;
                            break;
                        case 6: PLCFloatformat = 0; PLCDIntFormat = 0;
                            break;
                        case 5: PLCFloatformat = 0; PLCIntFormat = 0;
                            break;
                        case 4: PLCFloatformat = 0;
                            break;
                        case 3: PLCIntFormat = 0; PLCDIntFormat = 0;
                            break;
                        case 2: PLCDIntFormat = 0;
                            break;
                        case 1: PLCIntFormat = 0;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes ProjectInformation from the header XML. Header and EV3Object values are read
        /// first, then each AccessLvlHomScrNum row becomes one VALUES tuple that combines them, and
        /// HWInfo only updates CommonConstants flags. No row is inserted when the access-screen
        /// table is absent or empty.
        /// </summary>
        private void ProjectInfo() 
        {
            StringBuilder builder = new StringBuilder();

            ushort nDISPLAY = 0;
            ushort Bzrstat = 0;
            byte lpEbl = 0;
            ushort Password = 0;
            ushort TouchDsp = 0;
            int mIntervalType = 0;

            byte chkSystPswrd = 0;
            string SystPswrd = string.Empty;

            // MsgBx and tmpErrMsgStatus keep 0 and 1 when the header has no rdbtnErrMsg column.
            byte? MsgBx = 0, tmpErrMsgStatus = 1;

            DataSet xmlDataSet = new DataSet();
            string paththree = DEFAULT_PATH + "\\XProjectData";
            string filename = paththree + "\\" + CommonConstants.HeaderXMLFile;
            // Returns before reading anything when the header file is absent, so
            // ProjectInformation and the CommonConstants flags stay as they were.
            String[] tmp = Directory.GetFiles(paththree, CommonConstants.HeaderXMLFile);
            if (tmp.Length == 0)
            {
                return;
            }
            foreach (DataTable dataTable in xmlDataSet.Tables)
            {
                dataTable.BeginLoadData();
            }
            xmlDataSet.ReadXml(filename);
            foreach (DataTable dataTable in xmlDataSet.Tables)
            {
                dataTable.EndLoadData();
            }
            DataTable xmlPrjHeader = xmlDataSet.Tables["Headers"];
            DataTable xmlAccscrn = xmlDataSet.Tables["AccessLvlHomScrNum"];
            DataTable xmlEV3Object = xmlDataSet.Tables["EV3Object"];
            DataTable xmlHWInfo = xmlDataSet.Tables["HWInfo"];
            if (xmlPrjHeader != null)
            {
                DataRow[] filerow = xmlPrjHeader.Select();
                // With several header rows each assignment is overwritten, so the last row's
                // values are the ones written.
                foreach (DataRow drPrjHeader in filerow)
                {
                    nDISPLAY = Convert.ToUInt16(drPrjHeader["Disp"]);
                    Bzrstat = Convert.ToUInt16(drPrjHeader["Bzrstat"]);
                    // The buzzer setting is also published to CommonConstants._BuzzerFlag as a
                    // side effect.
                    CommonConstants._BuzzerFlag = Bzrstat;

                    chkSystPswrd = Convert.ToByte(drPrjHeader["chkSystPswrd"]);
                    SystPswrd = Convert.ToString(drPrjHeader["SystPswrd"]);

                    // PSWchkUpld is optional; without it Password stays 0, which later empties
                    // _PasswordFlag.
                    if (xmlPrjHeader.Columns.Contains("PSWchkUpld"))
                    {
                        Password = Convert.ToUInt16(drPrjHeader["PSWchkUpld"]);
                    }

                    if (xmlPrjHeader.Columns.Contains("rdbtnErrMsg"))
                    {
                        MsgBx = Convert.ToByte(drPrjHeader["rdbtnErrMsg"]);
                        
                        // MsgDurtn is read only when rdbtnErrMsg exists. The byte plus 1 is an
                        // int, so a duration of 2 stores 3, while 255 gives 256 and Convert.ToByte
                        // throws OverflowException.
                        byte tmpErrMsgDuration = Convert.ToByte(drPrjHeader["MsgDurtn"]);
                        tmpErrMsgStatus = Convert.ToByte(tmpErrMsgDuration + 1);
                    }
                }
            }
            // Doubling single quotes lets the password sit inside its quoted SQL literal; ab'c
            // becomes ab''c.
            if (SystPswrd.Contains("'"))
            {
                SystPswrd = SystPswrd.Replace("'", "''");
            }
            if (xmlEV3Object != null)
            {
                DataRow[] filerow = xmlEV3Object.Select();
                foreach (DataRow drPrjHeader in filerow)
                {
                    TouchDsp = Convert.ToUInt16(drPrjHeader["TchScrnDisp"]);
                }
                // In simulation mode TouchDsp is forced to 0 after the loop, whatever the file
                // holds.
                if (CommonConstants.g_Sqlite_Simulation)
                    TouchDsp = 0;
            }
            if (xmlAccscrn != null)
            {
                DataRow[] filerow = xmlAccscrn.Select();
                foreach (DataRow dr in filerow)
                {
                    ushort ScrNum = Convert.ToUInt16(dr["ScrnumNum"]);
                    string AutoLogoff = Convert.ToString(dr["AutoLogOff"]);

                    // Only the exact text "False" turns auto logoff off; "false", an empty value
                    // or anything else gives 1.
                    if (AutoLogoff == "False")
                    {
                        lpEbl = 0;
                    }
                    else
                        lpEbl = 1;

                    int AutoLogoffTime = Convert.ToInt32(dr["AutoLogOffTime"]);
                    int TmrInterval = CommonConstants.g_IntervalTI;

                    // mIntervalType becomes 1 when m_ScrnDef and m_GrpDef are both true and is not
                    // reset inside the loop. m_GrpDef comes from Write_Email_Contact_Information,
                    // so the value here depends on that method having run earlier.
                    if (m_ScrnDef && m_GrpDef)
                    { 
                        mIntervalType = 1;
                    }
                    // Values map by position onto the INSERT column list, so TouchDsp lands in
                    // Orientation, mIntervalType in EmailDef, MsgBx in CancelButton and
                    // tmpErrMsgStatus in MessageDuration. RecipeUsed is whatever RecipeConfigInfo
                    // last set. Every value is written as a quoted text literal.
                    builder.Append("('" + nDISPLAY + "','" + ScrNum + "','"
                        + lpEbl + "','" +AutoLogoffTime +"','" 
                        + TouchDsp + "','" + RecipeUsed + "','"
                        + Bzrstat + "','" + mIntervalType + 
                        "','" + chkSystPswrd + "','" + SystPswrd + 
                        "','" + MsgBx +
                        "','" + tmpErrMsgStatus + "','" + TmrInterval +
                        "','" + FTPEnable + "'),");
                }
            }
            if (xmlHWInfo != null)
            {
                DataRow[] filerow = xmlHWInfo.Select();
                foreach (DataRow drHW in filerow)
                {
                    CommonConstants._EraseInfoFlag = Convert.ToUInt16(drHW["EraseDLMem"]);
                    // A zero PSWchkUpld empties _PasswordFlag; otherwise the decrypted Pwd is
                    // wrapped in single quotes, so a result abc becomes 'abc'. Without an HWInfo
                    // table the flag keeps its earlier value, and with several rows the last one
                    // wins.
                    if (Password == 0)
                    {
                        CommonConstants._PasswordFlag = "";
                    }
                    else
                    {
                        CommonConstants._PasswordFlag = CommonConstants.Decrypt(Convert.ToString(drHW["Pwd"]));
                        CommonConstants._PasswordFlag = "'" + CommonConstants._PasswordFlag + "'";
                    }
                }
            }
            // Drops the comma after the last tuple and inserts all rows in a single statement.
            if (builder.Length > 0)
            {
                builder = builder.Remove(builder.Length - 1, 1);
                String queryString = "INSERT INTO ProjectInformation (Display,HomeScreen,AutoLogOFF,AutoLogTime,Orientation,RecipeUsed,BuzzerOnOff,EmailDef,IsSystemPassDef,Passwrd,CancelButton,MessageDuration,TmrInterval,FTPClientExist) values" + builder;
                SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Copies each UInfo row into AccessLevel with one INSERT, doubling quotes in the user name
        /// and password. The password text is stored as read from the file. A missing file, table
        /// or row list writes nothing.
        /// </summary>
        private void AccLevelInfo()
        {
            StringBuilder builder = new StringBuilder();
            DataSet xmlDataSetAccLevel = new DataSet();
            string paththree = DEFAULT_PATH + "\\XProjectData";
            string filename = paththree + "\\" + CommonConstants.AccessLvluserXML;
            String[] tmp = Directory.GetFiles(paththree, CommonConstants.AccessLvluserXML);
            if (tmp.Length == 0)
            {
                return;
            }
            foreach (DataTable dataTable in xmlDataSetAccLevel.Tables)
            {
                dataTable.BeginLoadData();
            }
            xmlDataSetAccLevel.ReadXml(filename);
            foreach (DataTable dataTable in xmlDataSetAccLevel.Tables)
            {
                dataTable.EndLoadData();
            }
            DataTable xmlUser_table = xmlDataSetAccLevel.Tables["UInfo"];
            if (xmlUser_table != null)
            {
                DataRow[] filerow = xmlUser_table.Select();
                foreach (DataRow dr in filerow)
                {
                    int ID = Convert.ToInt32(dr["ID"]);
                    string UsrNm = Convert.ToString(dr["UsrNm"]);
                    string Pwd = Convert.ToString(dr["Pwd"]);
                    int AccLvl = Convert.ToInt32(dr["AccLvl"]);
                    if (UsrNm.Contains("'"))
                    {
                        UsrNm = UsrNm.Replace("'", "''");
                    }
                    if (Pwd.Contains("'"))
                    {
                        Pwd = Pwd.Replace("'", "''");
                    }
                    builder.Append("('" + ID + "','" + UsrNm + "','" + Pwd + "','" + AccLvl + "'),");
                }
                if (builder.Length > 0)
                {
                    // All users go into one statement, with no size-based flushing as in the
                    // recipe writers.
                    builder = builder.Remove(builder.Length - 1, 1);
                    String queryString = "INSERT INTO AccessLevel (UserID,UserName,Password,AccLevel) values" + builder;
                    SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Reads RECIPE.fpx as XML and hands the same DataSet to the four recipe writers in a fixed
        /// order. RecipeConfigInfo comes first and sets RecipeUsed. RecipeDataInfo and
        /// RecipeCommDataInfo both walk the DataInfo table, one for values and one for tag links.
        /// </summary>
        private void Write_recipe()
        {
            DataSet xmlRecipeDataSet = new DataSet();
            string paththree = DEFAULT_PATH + "\\XProjectData";
            string xmlRecipePath = paththree + "\\RECIPE.fpx";
            String[] tmp = Directory.GetFiles(paththree, "RECIPE.fpx");
            if (tmp.Length == 0)
            {
                return;
            }
            foreach (DataTable dataTable in xmlRecipeDataSet.Tables)
            {
                dataTable.BeginLoadData();
            }
            xmlRecipeDataSet.ReadXml(xmlRecipePath);

            foreach (DataTable dataTable in xmlRecipeDataSet.Tables)
            {
                dataTable.EndLoadData();
            }
            RecipeConfigInfo(xmlRecipeDataSet);
            RecipeGroupInfo(xmlRecipeDataSet);
            RecipeDataInfo(xmlRecipeDataSet);
            RecipeCommDataInfo(xmlRecipeDataSet);
        }
        /// <summary>
        /// Writes one RecipeConfigInfo row per CfgInfo row, holding the group count and the 14 tag
        /// IDs. It also sets the RecipeUsed field that ProjectInfo later stores.
        /// </summary>
        private void RecipeConfigInfo(DataSet dsTag)
        {
            StringBuilder builder = new StringBuilder();
            DataTable CfgInfo_Table = dsTag.Tables["CfgInfo"];
            if (CfgInfo_Table != null)
            {
                DataRow[] filerow = CfgInfo_Table.Select();
                foreach (DataRow dr in filerow)
                {
                    string bits = Convert.ToString(dr["EnableRecipe"]);
                    // Only the exact text "True" sets RecipeUsed to 1; with several rows the last
                    // one decides.
                    if (bits == "True")
                        RecipeUsed = 1;
                    else RecipeUsed = 0;
                    int countGroups = Convert.ToInt32(dr["countGroups"]);
                    int TagID_RecipeStatus = Convert.ToInt32(dr["TagID_RecipeStatus"]);
                    int TagID_RecipeSave = Convert.ToInt32(dr["TagID_RecipeSave"]);
                    int TagID_RecipeLoad = Convert.ToInt32(dr["TagID_RecipeLoad"]);
                    int TagID_RecipeSearch = Convert.ToInt32(dr["TagID_RecipeSearch"]);
                    int TagID_SearchGrp_NumberName = Convert.ToInt32(dr["TagID_SearchGrp_NumberName"]);
                    int TagID_SearchRecipe_NumberName = Convert.ToInt32(dr["TagID_SearchRecipe_NumberName"]);
                    int TagID_RecipeNumber = Convert.ToInt32(dr["TagID_RecipeNumber"]);
                    int TagID_RecipeName = Convert.ToInt32(dr["TagID_RecipeName"]);
                    int TagID_GroupNumber = Convert.ToInt32(dr["TagID_GroupNumber"]);
                    int TagID_GroupName = Convert.ToInt32(dr["TagID_GroupName"]);
                    int TagID_DisplayRecipeNo = Convert.ToInt32(dr["TagID_DisplayRecipeNo"]);
                    int TagID_DisplayRecipeName = Convert.ToInt32(dr["TagID_DisplayRecipeName"]);
                    int TagID_DisplayGrpNo = Convert.ToInt32(dr["TagID_DisplayGrpNo"]);
                    int TagID_DisplayGrpName = Convert.ToInt32(dr["TagID_DisplayGrpName"]);

                    // The filter looks up all 14 tag IDs read above, and the TagID
                    // comparison is written as a quoted string. The selected rows are then
                    // registered through LogicTagEntry.
                    DataRow[] filerow_address = TagDataTable.Select("TagID = '" + TagID_RecipeStatus +
                        "' OR TagID = '" + TagID_RecipeSave + "' OR TagID = '" + TagID_RecipeLoad +
                        "' OR TagID = '" + TagID_RecipeSearch + "' OR TagID = '" + TagID_SearchGrp_NumberName +
                        "' OR TagID = '" + TagID_SearchRecipe_NumberName + "' OR TagID = '" + TagID_RecipeNumber +
                        "' OR TagID = '" + TagID_RecipeName +
                        "' OR TagID = '" + TagID_GroupNumber + "' OR TagID = '" + TagID_GroupName +
                        "' OR TagID = '" + TagID_DisplayRecipeNo + "' OR TagID = '" + TagID_DisplayRecipeName +
                        "' OR TagID = '" + TagID_DisplayGrpNo + "' OR TagID = '" + TagID_DisplayGrpName + "'");

                    LogicTagEntry(filerow_address, 65538);
                    builder.Append("('" + countGroups + "','" + TagID_RecipeStatus + "','"
                        + TagID_RecipeSave + "','" + TagID_RecipeLoad + "','" + TagID_RecipeSearch + "','"
                        + TagID_SearchGrp_NumberName + "','" + TagID_SearchRecipe_NumberName + "','"
                        + TagID_RecipeNumber + "','" + TagID_RecipeName + "','" + TagID_GroupNumber + "','"
                        + TagID_GroupName + "','" + TagID_DisplayRecipeNo +
                        "','" + TagID_DisplayRecipeName + "','" + TagID_DisplayGrpNo
                        + "','" + TagID_DisplayGrpName + "'),");
                    // When the pending text passes 250000 characters it is flushed as one INSERT
                    // and the builder cleared, which caps statement size; with tuples of about 100
                    // characters that is a flush roughly every 2500 rows. Remove returns the same
                    // builder, so the reassignment changes nothing.
                    if (builder.Length > 250000)
                    {
                        builder = builder.Remove(builder.Length - 1, 1);
                        String queryString = "INSERT INTO RecipeConfigInfo (NoOfgroup,R_StatusTag,R_SaveTag,R_LoadTag,"
                            + "R_SearchTag,SG_NoNameTag,SR_NoNameTag,R_NoTag,R_NameTag,G_NoTag,"
                            + "G_NameTag,R_NoDisplayTag,R_NameDisplayTag,R_GrNoDisplayTag,R_GroupDisplayTag) values" + builder;
                        SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                        cmd.ExecuteNonQuery();
                        builder.Clear();
                    }
                }
                // Flushes whatever accumulated since the last flush; if the loop ended right after
                // a flush the builder is empty and no second statement runs.
                if (builder.Length > 0)
                {
                    builder = builder.Remove(builder.Length - 1, 1);
                    String queryString = "INSERT INTO RecipeConfigInfo (NoOfgroup,R_StatusTag,R_SaveTag,R_LoadTag,"
                        + "R_SearchTag,SG_NoNameTag,SR_NoNameTag,R_NoTag,R_NameTag,G_NoTag,"
                        + "G_NameTag,R_NoDisplayTag,R_NameDisplayTag,R_GrNoDisplayTag,R_GroupDisplayTag) values" + builder;
                    SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Writes one RecipeGroupInfo row per GrpInfo row with group number, quote-doubled name,
        /// recipe count and element count.
        /// </summary>
        private void RecipeGroupInfo(DataSet dsTag)
        {
            StringBuilder builder = new StringBuilder();
            DataTable GrpInfo_Table = dsTag.Tables["GrpInfo"];
            if (GrpInfo_Table != null)
            {
                DataRow[] filerow = GrpInfo_Table.Select();
                foreach (DataRow dr in filerow)
                {
                    int GroupNo = Convert.ToInt32(dr["GroupNo"]);
                    string GroupName = Convert.ToString(dr["GroupName"]);
                    int NoOfRecipe = Convert.ToInt32(dr["countRows"]);
                    int NoOfElement = Convert.ToInt32(dr["countColmns"]);
                    // The first two DataInfo columns are not elements: column 0 is skipped and
                    // column 1 holds the recipe name. So countColmns 7 gives 5 elements, numbered
                    // 0 to 4 by the ElementID -= 2 in the writers below.
                    NoOfElement -= 2;
                    if (GroupName.Contains("'"))
                    {
                        GroupName = GroupName.Replace("'", "''");
                    }
                    builder.Append("('" + GroupNo + "','" + GroupName + "','" + NoOfRecipe + "','" + NoOfElement + "'),");
                    if (builder.Length > 250000)
                    {
                        builder = builder.Remove(builder.Length - 1, 1);
                        String queryString = "INSERT INTO RecipeGroupInfo (GroupNo,GroupName,NoOfRecipe,NoOfElement) values" + builder;
                        SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                        cmd.ExecuteNonQuery();
                        builder.Clear();
                    }
                }
                if (builder.Length > 0)
                {
                    builder = builder.Remove(builder.Length - 1, 1);
                    String queryString = "INSERT INTO RecipeGroupInfo (GroupNo,GroupName,NoOfRecipe,NoOfElement) values" + builder;
                    SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Walks the DataInfo cells in file order and writes one RecipeDataInfo row per cell of
        /// column 2 and up, with group, row number, the current recipe name and the value. Row 0
        /// cells are included here, while RecipeCommDataInfo reads only Row 0.
        /// </summary>
        private void RecipeDataInfo(DataSet dsTag)
        {
            StringBuilder builder = new StringBuilder();
            string RecipeName = "";
            DataTable recpDataInfo = dsTag.Tables["DataInfo"];
            if (recpDataInfo != null)
            {
                DataRow[] filerow = recpDataInfo.Select();
                foreach (DataRow dr in filerow)
                {
                    int RecNo = Convert.ToInt32(dr["Row"]);
                    int ElementID = Convert.ToInt32(dr["Column"]);
                    // Column 0 produces nothing. Column 1 replaces RecipeName for the cells that
                    // follow, so a recipe's name cell must come before its element cells;
                    // otherwise the previous recipe's name, or "" at the start, is stored.
                    if (ElementID == 0)
                    {
                    }
                    else if (ElementID == 1)
                    {
                        RecipeName = Convert.ToString(dr["Value"]);
                    }
                    else
                    {
                        int GroupNo = Convert.ToInt32(dr["GroupNo"]);
                        // Quotes are doubled in a copy so RecipeName stays raw; A'B is written as
                        // A''B in every tuple of the recipe rather than being doubled again for
                        // each column.
                        string RecipeName1 = RecipeName;

                        // Column 2 becomes element 0, matching the NoOfElement count written by
                        // RecipeGroupInfo.
                        ElementID -= 2;
                        string v = Convert.ToString(dr["Value"]);

                        if (RecipeName1.Contains("'"))
                        {
                            RecipeName1 = RecipeName1.Replace("'", "''");
                        }

                        if (v.Contains("'"))
                        {
                            v = v.Replace("'", "''");
                        }

                        builder.Append("('" + GroupNo + "','" + RecNo + "','" + RecipeName1 + "','" + ElementID + "','" + v + "'),");
                        if (builder.Length > 250000)
                        {
                            builder = builder.Remove(builder.Length - 1, 1);
                            String queryString = "INSERT INTO RecipeDataInfo (GroupNo,RecipeNumber,RecipeName,Element,Value) values" + builder;
                            SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                            cmd.ExecuteNonQuery();
                            builder.Clear();
                        }
                    }
                }
                if (builder.Length > 0)
                {
                    builder = builder.Remove(builder.Length - 1, 1);
                    String queryString = "INSERT INTO RecipeDataInfo (GroupNo,RecipeNumber,RecipeName,Element,Value) values" + builder;
                    SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// For every Row 0 cell of column 2 and up, records the display and recipe tag IDs of the
        /// element, the file's data type and a type code taken from the recipe tag, and passes both
        /// tag rows to LogicTagEntry. The last-ID variables and dataType are declared outside the
        /// loop, so they carry from one column to the next, across group boundaries too.
        /// </summary>
        private void RecipeCommDataInfo(DataSet dsTag)
        {
            StringBuilder builder = new StringBuilder();

            int TagID_Display = 0; int LastIderDis = 0;
            int TagID_Recipe = 0; int LastIderRecp = 0;
            string dataType = "";

            DataTable recpDataInfo = dsTag.Tables["DataInfo"];
            if (recpDataInfo != null)
            {
                DataRow[] filerow = recpDataInfo.Select();
                foreach (DataRow dr in filerow)
                {
                    int RecNo = Convert.ToInt32(dr["Row"]);
                    int ElementID = Convert.ToInt32(dr["Column"]);
                    if (ElementID == 0 || ElementID == 1)
                    {

                    }
                    else if (RecNo == 0)
                    {
                        int GroupNo = Convert.ToInt32(dr["GroupNo"]);

                        TagID_Display = Convert.ToInt32(dr["TagID_Display"]);
                        // -1 means reuse the last real ID: TagID_Display values 10, -1, 12 over
                        // three columns give 10, 10, 12. A -1 before any real ID gives 0, the
                        // starting value. TagID_Recipe follows the same rule.
                        if (TagID_Display == -1)
                        {
                            TagID_Display = LastIderDis;
                        }
                        else
                        {
                            LastIderDis = TagID_Display;
                        }
                        TagID_Recipe = Convert.ToInt32(dr["TagID_Recipe"]);
                        if (TagID_Recipe == -1)
                        {
                            TagID_Recipe = LastIderRecp;
                        }
                        else
                        {
                            LastIderRecp = TagID_Recipe;
                        }
                        int datatype = Convert.ToInt32(dr["DataType"]);

                        DataRow[] filerow_address = TagDataTable.Select("TagID = '" + TagID_Recipe + "'");
                        // When the recipe tag is not found, dataType keeps its value from the
                        // previous column. When the display tag is not found, the REAL override
                        // does not apply.
                        if (filerow_address.Length > 0)
                        {
                            dataType = Convert.ToString(filerow_address[0]["DType"]);
                            DataRow[] filerow_address1 = TagDataTable.Select("TagID = '" + TagID_Display + "'");
                            string dataType1 = filerow_address1.Length > 0 ? Convert.ToString(filerow_address1[0]["DType"]) : "";

                            // Column index 12 is read by position, so this depends on
                            // TagDataTable's column order.
                            int format = Convert.ToInt32(filerow_address[0][12]);
                            int format1 = filerow_address1.Length > 0 ? Convert.ToInt32(filerow_address1[0][12]) : 0;

                            // The recipe tag's type becomes REAL only when the file's DataType is
                            // 3, both tag rows hold 4 at column index 12 and the display tag's
                            // DType is REAL.
                            if (datatype.Equals(3) && format.Equals(4) && format1.Equals(4) && (dataType1 == "REAL"))
                                dataType = "REAL";
                        }


                        // Maps the type name to the stored code. BYTE and USINT share 16, WORD and
                        // UINT 17, DWORD and UDINT 18, and an unknown or empty name leaves 0.
                        byte DataType = 0;
                        if (dataType == "BOOL")
                            DataType = 1; else if (dataType == "BYTE")
                            DataType = 16; else if (dataType == "WORD")
                            DataType = 17; else if (dataType == "DWORD")
                            DataType = 18; else if (dataType == "TIME")
                            DataType = 7; else if (dataType == "STRING")
                            DataType = 8; else if (dataType == "REAL")
                            DataType = 5; else if (dataType == "INT")
                            DataType = 12; else if (dataType == "LINT")
                            DataType = 4; else if (dataType == "SINT")
                            DataType = 2; else if (dataType == "DINT")
                            DataType = 3; else if (dataType == "USINT")
                            DataType = 16; else if (dataType == "UINT")
                            DataType = 17; else if (dataType == "UDINT")
                            DataType = 18;
                        int DataType1 = DataType;
                        ElementID -= 2;
                        // Both tags are fetched in one query; when the two IDs are equal only one
                        // row matches.
                        DataRow[] filerow_address2 = TagDataTable.Select("TagID = '" + TagID_Display +
                            "' OR TagID = '" + TagID_Recipe + "'");
                        LogicTagEntry(filerow_address2, 65538);
                        // The file's datatype goes to DisplayDataType and the mapped code to
                        // TagDataType.
                        builder.Append("('" + GroupNo + "','" + ElementID + "','" + datatype + "','" + DataType1 + "','" + TagID_Display + "','" + TagID_Recipe + "'),");
                        if (builder.Length > 250000)
                        {
                            builder = builder.Remove(builder.Length - 1, 1);
                            String queryString = "INSERT INTO RecipeCommDataInfo (GroupNo,Element,DisplayDataType,TagDataType,TagID_Display,TagID_Recipe) values" + builder;
                            SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                            cmd.ExecuteNonQuery();
                            builder.Clear();
                        }
                    }
                }
                if (builder.Length > 0)
                {
                    builder = builder.Remove(builder.Length - 1, 1);
                    String queryString = "INSERT INTO RecipeCommDataInfo (GroupNo,Element,DisplayDataType,TagDataType,TagID_Display,TagID_Recipe) values" + builder;
                    SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        private void Write_DataLogger_Information()
        {
            // dsLogger is replaced before the file check, so a missing logger file leaves it an
            // empty DataSet. Otherwise the memory, tag and group writers run in that order on the
            // same data.
            dsLogger = new DataSet();
            string paththree = DEFAULT_PATH + "\\XProjectData";
            string xmlLogDBPath = paththree + "\\" + CommonConstants.DataLoggerXMLFile;
            String[] tmp = Directory.GetFiles(paththree, CommonConstants.DataLoggerXMLFile);
            if (tmp.Length == 0)
            {
                return;
            }
            foreach (DataTable dataTable in dsLogger.Tables)
            {
                dataTable.BeginLoadData();
            }
            dsLogger.ReadXml(xmlLogDBPath);
            foreach (DataTable dataTable in dsLogger.Tables)
            {
                dataTable.EndLoadData();
            }
            Write_Log_Memory(dsLogger);
            Write_Log_Tag_info(dsLogger);
            Write_Log_Group_info(dsLogger);
        }
        /// <summary>
        /// EmailGroup_Table is reset to a fresh table before the file check. If the e-mail file
        /// (EmailInformation.xml) is missing, it stays empty and m_GrpDef keeps its earlier value.
        /// </summary>
        private void Write_EmailConfiguration_Information()
        {
            DataSet dsEmail = new DataSet();
            EmailGroup_Table = new DataTable();
            string paththree = DEFAULT_PATH + "\\XProjectData";
            string xmlEmailDBPath = paththree + "\\" + CommonConstants.EmailInformationXML;
            String[] tmp = Directory.GetFiles(paththree, CommonConstants.EmailInformationXML);
            if (tmp.Length == 0)
            {
                return;
            }
            foreach (DataTable dataTable in dsEmail.Tables)
            {
                dataTable.BeginLoadData();
            }
            dsEmail.ReadXml(xmlEmailDBPath);
            foreach (DataTable dataTable in dsEmail.Tables)
            {
                dataTable.EndLoadData();
            }
            // The contact groups (emGp): the alarm and task lookups ask for a group's name and number.
            EmailGroup_Table = dsEmail.Tables["emGp"];
            // The renames change the shared table itself, since EmailGroup_Table and
            // dsEmail.Tables["emGp"] are one object. They must come before
            // Write_Email_Contact_Information, which filters and reads by grpIndx.
            EmailGroup_Table.Columns["emGpNm"].ColumnName = "grpName";
            EmailGroup_Table.Columns["emGpNo"].ColumnName = "grpIndx";
            Write_Email_Detais(dsEmail);
            Write_Email_Contact_Information(dsEmail);
        }
        private void Write_Email_Detais(DataSet xmlEmailDataSet)
        {
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            DataTable EmConfigTable = xmlEmailDataSet.Tables["EmInfo"];
            // Select is called without a null check, so the EmInfo table must exist in the file.
            DataRow[] EmConfig_fileRow = EmConfigTable.Select();
            string mailAddr = "";int portNo = 0;
            if (EmConfig_fileRow.Length > 0)
            {
                // Only the first EmInfo row is used and later rows are ignored; with no rows
                // nothing is appended, but the transaction is still committed.
                string serNm = Convert.ToString(EmConfig_fileRow[0]["OGSmt"]);
                string userNm = Convert.ToString(EmConfig_fileRow[0]["UsrNm"]);
                string pwd = Convert.ToString(EmConfig_fileRow[0]["Pswd"]);
                // The project keeps no authentication, encryption, HMI or sender address setting:
                // those columns get 0 and an empty address.
                int authenticate = 0;
                int encrptconn = 0;
                int encrptNm = 0;
                int useHMI = 0;
                string mailAddress = "";
                int portNumber = Convert.ToInt32(EmConfig_fileRow[0]["OGPrt"]);
                int  emailinitialflag = 0,login_reqest_flag = 0,email_per_min = 0,data_pch_logic = 0;

                // Quotes are doubled so each string can sit inside a quoted SQL literal.
                serNm = serNm.Replace("'", "''");
                userNm = userNm.Replace("'", "''");
                pwd = pwd.Replace("'", "''");
                mailAddress = mailAddress.Replace("'", "''");

                // The four system addresses are appended to Email_tagsList on each call that finds
                // an EmInfo row.
                Email_tagsList.Add("SW0251");
                Email_tagsList.Add("SW0252");
                Email_tagsList.Add("S00060");
                Email_tagsList.Add("SW0253");

                string addrferenceFiled = "SW0251";
                // Each flag becomes the TagID of the TagDataTable row whose NAddr matches; with
                // several matches the last wins, with none it stays 0.
                DataRow[] filerow_emailinitialflag = TagDataTable.Select("NAddr = '" + addrferenceFiled + "'");
                foreach (DataRow drPrjHeader in filerow_emailinitialflag)
                {
                    emailinitialflag = Convert.ToInt32(drPrjHeader["TagID"]);
                }

                addrferenceFiled = "SW0252";
                DataRow[] filerow_login_reqest_flag = TagDataTable.Select("NAddr = '" + addrferenceFiled + "'");
                foreach (DataRow drPrjHeader in filerow_login_reqest_flag)
                {
                    login_reqest_flag = Convert.ToInt32(drPrjHeader["TagID"]);
                }

                addrferenceFiled = "S00060";
                DataRow[] filerow_email_per_min = TagDataTable.Select("NAddr = '" + addrferenceFiled + "'");
                foreach (DataRow drPrjHeader in filerow_email_per_min)
                {
                    email_per_min = Convert.ToInt32(drPrjHeader["TagID"]);
                }

                addrferenceFiled = "SW0253";
                DataRow[] filerow_data_pch_logic = TagDataTable.Select("NAddr = '" + addrferenceFiled + "'");
                foreach (DataRow drPrjHeader in filerow_data_pch_logic)
                {
                    data_pch_logic = Convert.ToInt32(drPrjHeader["TagID"]);
                }

                // Fifteen values are written, and mailAddr and portNo go in as "" and 0 beside
                // mailAddress and portNumber. The tuple keeps its trailing comma and no INSERT
                // runs here; the text stays in the EmailConfigbuilder field.
                EmailConfigbuilder.Append("('" + 
                    serNm   + "','" + 
                    userNm  + "','" + 
                    pwd     + "','" +  
                    authenticate + "','" + 
                    encrptconn + "','" + 
                    encrptNm + "','" + 
                    useHMI   + "','" + 
                    mailAddr + "','" + 
                    mailAddress + "','" + 
                    portNo   + "','" + 
                    portNumber + "','" + 
                    emailinitialflag + "','" + 
                    login_reqest_flag + "','" + 
                    email_per_min + "','" + 
                    data_pch_logic + "'),");
            }
            transaction.Commit();
        }
        private void Write_Email_Contact_Information(DataSet xmlEmailDataSet)
        {
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            // m_GrpDef becomes true whenever the emGp table exists, even if it has no rows.
            // ProjectInfo reads this flag to choose mIntervalType.
            m_GrpDef = false;
            DataTable Email_Contact_info_table = new DataTable();
            if (xmlEmailDataSet.Tables.Contains("emGp"))
            {
                Email_Contact_info_table = xmlEmailDataSet.Tables["emGp"];

                // One row per contact of a group; a project without groups writes one empty row.
                DataRow[] filerow_Email_info = Email_Contact_info_table.Select("grpIndx <> ''");
                foreach (DataRow drEmailinfo in filerow_Email_info)
                {
                    int grpindx = Convert.ToInt32(drEmailinfo["grpIndx"]);
                    string ContactID = Convert.ToString(drEmailinfo["emAd"]);
                    string ContactNm = Convert.ToString(drEmailinfo["emNm"]);
                    // The project keeps no identifier of a contact.
                    int ContactDesc = 0;

                    // Quotes are doubled so address and name can sit inside quoted SQL literals.
                    ContactID = ContactID.Replace("'", "''");
                    ContactNm = ContactNm.Replace("'", "''");

                    // Tuples accumulate in the shared EmailContactbuilder field with their
                    // trailing commas; no INSERT runs in this method.
                    EmailContactbuilder.Append("('" +
                        grpindx + "','" +
                        ContactID + "','" +
                        ContactNm + "','" +
                        ContactDesc + "'),");
                }
                m_GrpDef = true;
            }
            transaction.Commit();
        }
        /// <summary>
        /// Passes four system tags, found by name, to LogicTagEntry with 65537. Then, when the
        /// first GrpInfoQT row has a non-empty GrpID, InExLoggingGroupInfo fills the builder and
        /// the result goes into Logger_Group_info in one statement. Select runs without a null
        /// check, so GrpInfoQT must exist.
        /// </summary>
        private void Write_Log_Group_info(DataSet dsTag)
        {
            StringBuilder XmlDataStringBuilder = new StringBuilder();
            // Comparelist is handed to InExLoggingGroupInfo without being changed here.
            List<string> Comparelist = new List<string> { 
            "S00028",
            "S00029",
            "S00030",
            "S00031"
            };
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            DataTable GrpInfo_Table = dsTag.Tables["GrpInfoQT"];
            DataRow[] filerow = GrpInfo_Table.Select();

            string SWo3_01 = "";
            string SWo3_0 = "";
            string SW02 = "";
            string SW02_0 = "";
            // TryGetValue sets the out string to null when a key is absent, and concatenating null
            // yields "", so that term of the filter becomes TgNm = ''.
            dictSysTagAddr.TryGetValue("SW0003_01", out SWo3_01);
            dictSysTagAddr.TryGetValue("SW0003_00", out SWo3_0);
            dictSysTagAddr.TryGetValue("SW0002", out SW02);
            dictSysTagAddr.TryGetValue("S00043", out SW02_0);

            // Unlike the e-mail flags, these tags are matched by TgNm against the names from
            // dictSysTagAddr, not by NAddr.
            DataRow[] filerow_address = TagDataTable.Select("TgNm = '" + SWo3_01 + "' OR TgNm = '" + SWo3_0 + "' OR TgNm = '" + SW02 + "' OR TgNm = '" + SW02_0 + "'");
            LogicTagEntry(filerow_address, 65537);

            // The DataRow indexer gives DBNull.Value rather than null for a missing value, and
            // Convert.ToString turns that into "". So it is the string check that skips a blank
            // GrpID, and an empty GrpInfoQT skips too.
            if (filerow.Length > 0 && (filerow[0]["GrpID"] != null) && (Convert.ToString(filerow[0]["GrpID"]) != ""))
            {
                InExLoggingGroupInfo(filerow, XmlDataStringBuilder, Comparelist);
            }
            // Drops the trailing comma left by the last tuple before the single INSERT.
            if (XmlDataStringBuilder.Length > 0)
            {
                XmlDataStringBuilder = XmlDataStringBuilder.Remove(XmlDataStringBuilder.Length - 1, 1);
                String queryString = "INSERT INTO Logger_Group_info (GroupNo,LoggMode,LogAt,LogStart,LogStop,LogBit,LogEvent,LogState,LogFileName,SampleNumber) values" + XmlDataStringBuilder;
                SQLiteCommand cmd = new SQLiteCommand(queryString, m_dbConnection);
                cmd.ExecuteNonQuery();
            }
            transaction.Commit();
        }
    }
    #endregion CLASSS
}
