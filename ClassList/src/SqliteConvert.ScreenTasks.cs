/*
 * Turns screen, text and task data held in DataSets into SQLite value tuples, and appends them to
 * shared buffers (TagDtpval, WebScrnTag, txtbuild, btntskval, Prjtskval). Each tuple ends in a
 * comma, so every buffer grows as a comma-separated list. Tags named by tasks are looked up in
 * TagDataTable and given type codes through Tag_DataType or TagDataType. Execute_Task_Query does
 * most of the work: Screen_Showing_Task calls it for the BS, WS and AH tables with task types 5, 6
 * and 7. Write_Press_Relese_Task sends the Press, Pressed and Released tables to Screen_Press with
 * types 2, 3 and 4. Shared fields such as pData_TagID, iTextID and isTransparent carry state from
 * one call to the next.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ClassList;

public partial class SqliteConvert
{
    #region Efficiency Changes
    /// <summary>
    /// Returns a one-byte type code for a tag. Tag types 49, 51 and 50 with a nonzero PLC code are
    /// decided by tag type alone, and type 50 also uses the byte length. Every other tag falls
    /// through to the DType string. Example: tgtype 50, plCode 5, TagLen 2 gives 0x11. With plCode
    /// 187 the same tag goes to the string branch instead. Any case that matches nothing returns 0.
    /// </summary>
    byte Tag_DataType(string dt, ushort _tgtype, ushort _plCode, ushort _TagLen)
    {
        byte Data_type = 0;
        // Because each of the first three branches needs _plCode != 0, a tag with PLC code 0 is
        // always typed by its DType string.
        if (_tgtype == 49 && _plCode != 0)
        {
            Data_type = 0x01;
        }
        else if (_tgtype == 51 && _plCode != 0)
        {
            Data_type = 0x11;
        }
        else if ((_tgtype == 50 && _plCode != 0 && _plCode != 187))
        {
            if (_tgtype == 50)
            {
                // Only byte lengths 1, 2 and 4 give a code. A type-50 tag of length 3 keeps
                // Data_type at 0.
                if (_TagLen == 1)
                {
                    Data_type = 0x10;
                }
                else if (_TagLen == 2)
                {
                    Data_type = 0x11;
                }
                else if (_TagLen == 4)
                {
                    Data_type = 0x12;
                }
            }
        }
        else
        {
            // Comparisons are exact and case-sensitive. The unsigned names share codes with the
            // byte-width names: USINT and BYTE give 0x10, UINT and WORD give 0x11, UDINT and DWORD
            // give 0x12.
            if (dt == "BOOL")
                Data_type = 0x01;
            else if (dt == "BYTE")
                Data_type = 0x10;
            else if (dt == "WORD")
                Data_type = 0x11;
            else if (dt == "DWORD")
                Data_type = 0x12;
            else if (dt == "TIME")
                Data_type = 0x07;
            else if (dt == "STRING")
                Data_type = 0x08;
            else if (dt == "REAL")
                Data_type = 0x05;
            else if (dt == "INT")
                Data_type = 0x0C;
            else if (dt == "LINT")
                Data_type = 0x04;
            else if (dt == "SINT")
                Data_type = 0x02;
            else if (dt == "DINT")
                Data_type = 0x03;
            else if (dt == "USINT")
                Data_type = 0x10;
            else if (dt == "UINT")
                Data_type = 0x11;
            else if (dt == "UDINT")
                Data_type = 0x12;
        }
        return Data_type;
    }

    /// <summary>
    /// Writes at most one type tuple per TagID over the whole conversion. TagID is the key that
    /// gets written, while actualTagID is the key used to find the row in TagDataTable, so the two
    /// can differ.
    /// </summary>
    void Write_Screen_Tag_DataType(int TagID, int actualTagID, uint m_ScreenNo)
    {

        bool isTagID_Found = false;
        DataRow[] Datarow = TagDataTable.Select("TagID = '" + actualTagID + "'");
        if (pData_TagID.Contains(TagID))
        {
            isTagID_Found = true;
        }
        if (isTagID_Found == false)
        {
            byte Data_Type = 0;
            ushort NodeId = 0;
            ushort tskSetting = 1;
            // If several rows match, the values from the last row win. If none match, the tuple is
            // written with Data_Type 0, NodeId 0 and tskSetting 1.
            foreach (DataRow dr in Datarow)
            {
                string sData_Type = Convert.ToString(dr["DType"]);
                ushort _tgtype = Convert.ToUInt16(dr["TgType"]);
                ushort _plCode = Convert.ToUInt16(dr["PLCCode"]);
                ushort _TagLen = Convert.ToUInt16(dr["NoOfBytes"]);
                string _bIsSys = dr["IsSysTg"].ToString();
                NodeId = Convert.ToUInt16(dr["NodeID"]);
                tskSetting = 1;
                string _tname = dr["TgNm"].ToString();
                // tskSetting is chosen as follows: system tag gives 1; node 0 with bSlave false
                // gives 2; node 0 with bSlave true gives 4 if Tag_Table has a matching name,
                // otherwise 2; any nonzero node gives 3.
                if (_bIsSys == "True")
                    tskSetting = 1;
                else
                {
                    if (NodeId == 0 && !(bSlave))
                    {
                        tskSetting = 2;
                    }

                    if (NodeId == 0 && bSlave)
                    {
                        // With CaseSensitive off, LIKE ignores case. The wildcards on both sides
                        // make it a substring match, so a name "Tag1" also matches a row named
                        // "tag10".
                        Tag_Table.CaseSensitive = false;
                        DataRow[] foundRows = Tag_Table.Select("TgNm LIKE '%" + _tname + "%'");
                        int len = foundRows.Length;
                        if (len > 0)
                            tskSetting = 4;
                        else
                            tskSetting = 2;
                    }
                    else if (NodeId != 0)
                    {
                        tskSetting = 3;
                    }
                }

                Data_Type = Tag_DataType(sData_Type, _tgtype, _plCode, _TagLen);
            }
            TagDtpval.Append("('" + TagID + "','" + Data_Type + "','" + NodeId + "','" + tskSetting + "'),");
            // Screens 64000 to 64099, both ends included, also get a screen/tag/type row in
            // WebScrnTag.
            if (m_ScreenNo >= 64000 && m_ScreenNo <= 64099)
            {
                WebScrnTag.Append("('" + m_ScreenNo + "','" + TagID + "','" + Data_Type + "'),");
            }
            // The ID is recorded only after the tuple is appended. Any later call with the same
            // TagID then skips straight past the block above.
            pData_TagID.Add(TagID);
        }
    }

    /// <summary>
    /// Reads the first ObjInfo row for ObjectID and appends one text tuple under a new text ID. It
    /// returns the border index, the background and border colors, and that ID. If no row matches,
    /// the default object is returned and iTextID is not advanced.
    /// </summary>
    ObjTextWizardData Write_SPL_TEXT(DataSet xmlTextObjDataSet, uint ObjectID)
    {
        string TxtCol = string.Empty;
        ushort TxtAlign = 0;
        int isabsent = 0;
        int txtid = 0;
        ushort FGCol = 0;
        uint GradientVal = 0;
        string GradientCol = "";
        string Txtsz = "";
        SQLiteTransaction tr = m_dbConnection.BeginTransaction();
        DataTable obj_info = xmlTextObjDataSet.Tables["ObjInfo"];

        DataRow[] _txtFilter = obj_info.Select("ObjID = '" + ObjectID + "'");

        ObjTextWizardData ReturnObjectData = new ObjTextWizardData();
        if (_txtFilter.Length > 0)
        {
            ReturnObjectData.Brdrindx = Convert.ToUInt16(_txtFilter[0]["Border"]);
            ReturnObjectData.BGcol = Convert.ToUInt32(_txtFilter[0]["BgCol"]);
            ReturnObjectData.FGCol = Convert.ToUInt32(_txtFilter[0]["BrdrCol"]);
            UInt32 m_TxtCol = Convert.ToUInt32(_txtFilter[0]["TxtCol"]);
            string txt_font = Convert.ToString(_txtFilter[0]["ChrOfFaceNm"]);
            // isTransparent is a field, so the value stays set after this call returns.
            isTransparent = Convert.ToString(_txtFilter[0]["Trans"]);
            Txtsz = FontSzFormat(Convert.ToString(_txtFilter[0]["FntSz"]));
            ushort TxtStyleId = Convert.ToUInt16(_txtFilter[0]["FntStyle"]);
            TxtAlign = Convert.ToUInt16(_txtFilter[0]["TxtAlign"]);
            // The local FGCol holds the Gradient flag, not the border color returned in
            // ReturnObjectData.FGCol. A missing Gradient or GradientCol column yields 0.
            if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                FGCol = Convert.ToUInt16(_txtFilter[0]["Gradient"]);
            else
                FGCol = 0;
            if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                GradientVal = Convert.ToUInt32(_txtFilter[0]["GradientCol"]);
            else
                GradientVal = 0u;

            // A transparent object always writes a gradient flag of 0, even when a Gradient column
            // is present.
            if (isTransparent == "True")
                FGCol = 0;
            // Both colors are passed through TrueRGBSupportColor and written as the strings it
            // returns, not as raw numbers.
            GradientCol = TrueRGBSupportColor(GradientVal);

            TxtCol = TrueRGBSupportColor(m_TxtCol);

            // Pre-increment: if iTextID was 7, the tuple and ReturnObjectData.Txtid both get 8.
            // isabsent stays 0 in every tuple.
            txtid = ++iTextID;
            txtbuild.Append("('" + txtid + "','" + ObjectID + "','" + TxtCol + "','" + isabsent + "','" + Txtsz + "','" + TxtAlign + "','" + TxtStyleId + "','" + FGCol + "','" + GradientCol + "'),");
            ReturnObjectData.Txtid = iTextID;

        }
        tr.Commit();
        return ReturnObjectData;
    }

    /// <summary>
    /// Passes the Press, Pressed and Released tables, in that order and only those that exist, to
    /// Button_Property. The tuples do not record which table they came from.
    /// </summary>
    void Write_Button_Task(DataSet xmlTaskDataSet)
    {
        DataTable Task_info;
        if (xmlTaskDataSet.Tables.Contains("Press"))
        {
            Task_info = xmlTaskDataSet.Tables["Press"];
            Button_Property(Task_info);
        }
        if (xmlTaskDataSet.Tables.Contains("Pressed"))
        {
            Task_info = xmlTaskDataSet.Tables["Pressed"];
            Button_Property(Task_info);
        }
        if (xmlTaskDataSet.Tables.Contains("Released"))
        {
            Task_info = xmlTaskDataSet.Tables["Released"];
            Button_Property(Task_info);
        }
    }
    void Button_Property(DataTable Task_info)
    {
        SQLiteTransaction tr = m_dbConnection.BeginTransaction();

        // One tuple per row, holding ObjId, TskID and StateNo as quoted values.
        for (int i = 0; i < Task_info.Rows.Count; i++)
        {
            DataRow dataRow = Task_info.Rows[i];
            UInt32 ObjId = Convert.ToUInt32(dataRow["ObjId"]);
            UInt32 TskID = Convert.ToUInt32(dataRow["TskID"]);
            int StateNo = Convert.ToInt32(dataRow["StateNo"]);
            btntskval.Append("('" + ObjId + "','" + TskID + "','" + StateNo + "'),");
        }
        tr.Commit();
    }
    /// <summary>
    /// Builds one Prjtskval tuple per task row. For each row it reads the columns, registers the
    /// enable, done and error tags, and zeroes them unless the task type allows them. It then
    /// applies task-code overrides, registers block or array tags for codes 0x1000 and 0x1100, and
    /// moves screen numbers for 0x101 and 0x102. Finally it resolves array tags and packs the data
    /// types of both tags with NoType.
    /// </summary>
    void Execute_Task_Query(DataTable Task_info_BS, int bTaskType, uint m_screenNo)
    {
        SQLiteTransaction tr = m_dbConnection.BeginTransaction();
        // Written as the final column of each tuple, and it is 0 in every case here.
        double num = 0;
        for (int i = 0; i < Task_info_BS.Rows.Count; i++)
        {
            DataRow dataRow = Task_info_BS.Rows[i];
            UInt32 TskID = Convert.ToUInt32(dataRow["TskID"]);
            ushort TskCode = Convert.ToUInt16(dataRow["TskCode"]);
            double ScrnNo = Convert.ToDouble(dataRow["ScrnNo"]);
            int TagA = Convert.ToInt32(dataRow["TgA"]);
            int TagB = Convert.ToInt32(dataRow["TgB"]);
            uint TskTagA = 0;
            uint TskTagB = 0;
            // A value of -1 marks an absent tag, which stays 0 here. Converting -1 with
            // Convert.ToUInt32 would throw an OverflowException, which is why the guard is needed.
            if (TagA != -1)
                TskTagA = Convert.ToUInt32(dataRow["TgA"]);
            if (TagB != -1)
                TskTagB = Convert.ToUInt32(dataRow["TgB"]);
            ushort NoType = Convert.ToUInt16(dataRow["NoType"]);
            double No = Convert.ToDouble(dataRow["No"]);
            ushort EnblCtrl = Convert.ToUInt16(dataRow["EnblCtrl"]);
            uint EnblTg = Convert.ToUInt32(dataRow["EnblTg"]);
            uint DoneTg = Convert.ToUInt32(dataRow["DoneTg"]);
            uint ErrTg = Convert.ToUInt32(dataRow["ErrTg"]);
            byte OpertnType = Convert.ToByte(dataRow["OpertnType"]);
            bool AtgisArray = false;
            bool BtgisArray = false;
            uint sTagA = 0;
            uint sTagB = 0;
            // Registers the three control tags through LogicTagEntry. Any exception during lookup
            // is ignored so that the row is still written.
            if (EnblCtrl == 1)
            {
                try
                {
                    DataRow[] Eblrow = TagDataTable.Select("TagID='" + EnblTg + "'");
                    LogicTagEntry(Eblrow, m_screenNo);
                    DataRow[] Donerow = TagDataTable.Select("TagID='" + DoneTg + "'");
                    LogicTagEntry(Donerow, m_screenNo);
                    DataRow[] Errrow = TagDataTable.Select("TagID='" + ErrTg + "'");
                    LogicTagEntry(Errrow, m_screenNo);
                }
                catch (Exception) { }
            }
            // The control tags survive into the tuple only when EnblCtrl is 1 and bTaskType is 6
            // (the WS table), or when EnblCtrl is some value other than 0 or 1. In every other
            // case they are written as 0.
            if (EnblCtrl == 0)
            {
                EnblTg = 0;
                DoneTg = 0;
                ErrTg = 0;
            }
            else if (EnblCtrl == 1 && bTaskType != 6)
            {
                EnblTg = 0;
                DoneTg = 0;
                ErrTg = 0;
            }
            // For code 0xd00, the EnblTg and DoneTg columns carry OpertnType and Opernd instead.
            // This runs after the zeroing above, so these values are kept.
            if (TskCode == 0xd00)
            {
                EnblTg = Convert.ToUInt32(dataRow["OpertnType"]);
                DoneTg = Convert.ToUInt32(dataRow["Opernd"]);
            }
            // Codes 0x100, 0x101, 0x102 and 0xe00 take TriggerTagID as tag A. Code 0x1400 uses the
            // fixed ID 40, which the data-type step below also leaves out.
            if (TskCode == 0x100 || TskCode == 0x101 || TskCode == 0x102 || TskCode == 0xe00)
                TskTagA = Convert.ToUInt32(TriggerTagID);
            else if (TskCode == 0x1400)
                TskTagA = 40;
            // No becomes the screen number for 0x100, 0x1400 and 0xe00, DelayVal for 0xc00, and
            // NoOfBlks for 0x1000 and 0x1100. Any other code keeps the row's No column.
            if (TskCode == 0x100 || TskCode == 0x1400 || TskCode == 0xe00)
                No = ScrnNo;
            else if (TskCode == 0xc00)
                No = Convert.ToDouble(dataRow["DelayVal"]);
            else if (TskCode == 0x1000 || TskCode == 0x1100)
            {
                No = Convert.ToDouble(dataRow["NoOfBlks"]);
                // Tag A counts as an array when its Dimen is not "0" and its PLC code is 0. Dimen
                // is read as "L", "L,W" or "L,W,H"; for example "4,5" gives Dimlength 4 and
                // Dimwidth 5. A Dimen with four or more parts leaves every dimension at 0.
                DataRow[] Arr_rows = TagDataTable.Select("TagID = '" + TskTagA + "'");
                if (Arr_rows.Length > 0)
                {
                    int Plccode = Convert.ToInt32(Arr_rows[0]["PLCCode"]);
                    if (Arr_rows[0]["Dimen"].ToString() != "0" && Plccode == 0)
                    {
                        int parentBlockSize = 0;
                        int Dimlength = 0;
                        int Dimwidth = 0;
                        int Dimheight = 0;
                        int iAtgF1 = Convert.ToInt32(dataRow["AtgF1"]);
                        int iAtgF2 = Convert.ToInt32(dataRow["AtgF2"]);
                        int iAtgF3 = Convert.ToInt32(dataRow["AtgF3"]);
                        if (Arr_rows[0]["Dimen"].ToString().Contains(","))
                        {
                            string[] Dimens = Arr_rows[0]["Dimen"].ToString().Split(',');
                            if (Dimens.Length == 2)
                            {
                                Dimlength = Convert.ToInt32(Dimens[0]);
                                Dimwidth = Convert.ToInt32(Dimens[1]);
                                parentBlockSize = (Dimlength * Dimwidth);
                            }
                            else if (Dimens.Length == 3)
                            {
                                Dimlength = Convert.ToInt32(Dimens[0]);
                                Dimwidth = Convert.ToInt32(Dimens[1]);
                                Dimheight = Convert.ToInt32(Dimens[2]);
                                parentBlockSize = (Dimlength * Dimwidth * Dimheight);
                            }
                        }
                        else
                            Dimlength = Convert.ToInt32(Arr_rows[0]["Dimen"]);

                        int Array_Pos = 0;
                        string ArrayName = "";
                        ArrayList arrayList = new ArrayList();
                        // If ArrayTagStructure has no entry for tag A, no element of it is
                        // registered.
                        if (ArrayTagStructure.TryGetValue(TskTagA, out arrayList))
                        {
                            int virtualAtg = GetArrayVirtualTagID((int)TskTagA, iAtgF1, iAtgF2, iAtgF3, Dimlength, Dimwidth, Dimheight, ref Array_Pos, ref ArrayName);
                            // When GetArrayVirtualTagID returns the base ID, the base row is
                            // registered first. After that, up to No elements are taken from the
                            // start of the list.
                            if (virtualAtg == TskTagA)
                            {
                                if (Plccode == 0)
                                {
                                    RetentiveTagEntryInLogic(Arr_rows[0], Convert.ToUInt32(m_screenNo));
                                    for (int obj_nobj = 0; obj_nobj < No && obj_nobj < arrayList.Count; obj_nobj++)
                                    {
                                        ArrayStructForFP4 ASFS = (ArrayStructForFP4)arrayList[obj_nobj];
                                        int id = Convert.ToInt32(ASFS.virtualAddress);
                                        DataRow Dr = Arr_rows[0];
                                        RetentiveTagEntryInLogic_Array(id, Dr, m_screenNo, ASFS.SToffset);
                                    }
                                }
                            }
                            else
                            {
                                bool isFIP_All = false;
                                int cnt, obj_nobj;
                                // isFIP_All latches on at the first element whose arrayIndex
                                // equals Array_Pos. From then on each following entry is taken
                                // until No are registered. Example: Array_Pos 3 and No 2 register
                                // the index-3 entry and the entry right after it.
                                for (cnt = 0, obj_nobj = 0; cnt < arrayList.Count && obj_nobj < No; cnt++)
                                {
                                    ArrayStructForFP4 ASFS = (ArrayStructForFP4)arrayList[cnt];
                                    if (Array_Pos == ASFS.arrayIndex || isFIP_All)
                                    {
                                        int id = Convert.ToInt32(ASFS.virtualAddress);
                                        DataRow Dr = Arr_rows[0];
                                        RetentiveTagEntryInLogic_Array(id, Dr, m_screenNo, ASFS.SToffset);
                                        isFIP_All = true;
                                        obj_nobj++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a non-array block, No consecutive IDs are registered starting at tag
                        // A, but only rows with PLC code 0. Example: TskTagA 100 and No 3 give
                        // 100, 101 and 102. Because No is a double, a value of 2.5 runs three
                        // times.
                        for (int obj_nobj = 0; obj_nobj < No; obj_nobj++)
                        {
                            int id = Convert.ToInt32(TskTagA + obj_nobj); DataRow[] Drdata = TagDataTable.Select("TagID = '" + id + "'");
                            foreach (DataRow Dr in Drdata)
                            {
                                int plccode = Convert.ToInt32(Dr["PLCCode"]);
                                if (plccode == 0)
                                    RetentiveTagEntryInLogic(Dr, Convert.ToUInt32(m_screenNo));
                            }
                        }
                    }
                }
                // Tag B gets the same array or block registration as tag A, using the BtgF1 to
                // BtgF3 indexes. This part runs only for codes 0x1000 and 0x1100.
                DataRow[] Arr_TskTagPressB = TagDataTable.Select("TagID = '" + TskTagB + "'");
                if (Arr_TskTagPressB.Length > 0)
                {
                    int Plccode = Convert.ToInt32(Arr_TskTagPressB[0]["PLCCode"]);
                    if (Arr_TskTagPressB[0]["Dimen"].ToString() != "0" && Plccode == 0)
                    {
                        int parentBlockSize = 0;
                        int Dimlength = 0;
                        int Dimwidth = 0;
                        int Dimheight = 0;
                        int iAtgF1 = Convert.ToInt32(dataRow["BtgF1"]);
                        int iAtgF2 = Convert.ToInt32(dataRow["BtgF2"]);
                        int iAtgF3 = Convert.ToInt32(dataRow["BtgF3"]);
                        if (Arr_TskTagPressB[0]["Dimen"].ToString().Contains(","))
                        {
                            string[] Dimens = Arr_TskTagPressB[0]["Dimen"].ToString().Split(',');
                            if (Dimens.Length == 2)
                            {
                                Dimlength = Convert.ToInt32(Dimens[0]);
                                Dimwidth = Convert.ToInt32(Dimens[1]);
                                parentBlockSize = (Dimlength * Dimwidth);
                            }
                            else if (Dimens.Length == 3)
                            {
                                Dimlength = Convert.ToInt32(Dimens[0]);
                                Dimwidth = Convert.ToInt32(Dimens[1]);
                                Dimheight = Convert.ToInt32(Dimens[2]);
                                parentBlockSize = (Dimlength * Dimwidth * Dimheight);
                            }
                        }
                        else
                            Dimlength = Convert.ToInt32(Arr_TskTagPressB[0]["Dimen"]);
                        int Array_Pos = 0;
                        string ArrayName = "";
                        ArrayList arrayList = new ArrayList();
                        if (ArrayTagStructure.TryGetValue(TskTagB, out arrayList))
                        {
                            int virtualAtg = GetArrayVirtualTagID((int)TskTagB, iAtgF1, iAtgF2, iAtgF3, Dimlength, Dimwidth, Dimheight, ref Array_Pos, ref ArrayName);
                            if (virtualAtg == TskTagB)
                            {
                                if (Plccode == 0)
                                    RetentiveTagEntryInLogic(Arr_TskTagPressB[0], Convert.ToUInt32(m_screenNo));
                                for (int obj_nobj = 0; obj_nobj < No && obj_nobj < arrayList.Count; obj_nobj++)
                                {
                                    ArrayStructForFP4 ASFS = (ArrayStructForFP4)arrayList[obj_nobj];
                                    int id = Convert.ToInt32(ASFS.virtualAddress);
                                    DataRow Dr = Arr_TskTagPressB[0];
                                    if (Plccode == 0)
                                        RetentiveTagEntryInLogic_Array(id, Dr, m_screenNo, ASFS.SToffset);
                                }
                            }
                            else
                            {
                                bool isFIP_All = false;
                                int cnt, obj_nobj;
                                for (cnt = 0, obj_nobj = 0; cnt < arrayList.Count && obj_nobj < No; cnt++)
                                {
                                    ArrayStructForFP4 ASFS = (ArrayStructForFP4)arrayList[cnt];
                                    if (Array_Pos == ASFS.arrayIndex || isFIP_All)
                                    {
                                        int id = Convert.ToInt32(ASFS.virtualAddress);
                                        DataRow Dr = Arr_TskTagPressB[0];
                                        if (Plccode == 0)
                                            RetentiveTagEntryInLogic_Array(id, Dr, m_screenNo, ASFS.SToffset);
                                        isFIP_All = true;
                                        obj_nobj++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int obj_nobj = 0; obj_nobj < No; obj_nobj++)
                        {
                            int id = Convert.ToInt32(TskTagB + obj_nobj);
                            DataRow[] Drdata = TagDataTable.Select("TagID = '" + id + "'");
                            foreach (DataRow Dr in Drdata)
                            {
                                int plccode = Convert.ToInt32(Dr["PLCCode"]);
                                if (plccode == 0)
                                    RetentiveTagEntryInLogic(Dr, Convert.ToUInt32(m_screenNo));
                            }
                        }
                    }
                }
            }
            // For 0x101, No becomes the screen after ScrnNo in _ScrnnoList. For example, with the
            // list [1,5,9] and ScrnNo 5, No becomes 9. If ScrnNo is last in the list or not found,
            // No keeps the row's value.
            if (TskCode == 0x101)
            {
                int index = _ScrnnoList.IndexOf(Convert.ToInt32(ScrnNo));
                if (index != -1)
                {
                    if ((index) < (_ScrnnoList.Count - 1))
                    {
                        No = _ScrnnoList[index + 1];
                    }
                }
            }
            // For 0x102 the same lookup steps backward: with [1,5,9] and ScrnNo 5, No becomes 1.
            // The first entry, or a screen not in the list, leaves No unchanged.
            if (TskCode == 0x102)
            {
                int index = _ScrnnoList.IndexOf(Convert.ToInt32(ScrnNo));
                if (index != -1)
                {
                    if (index > 0)
                    {
                        No = _ScrnnoList[index - 1];
                    }
                }
            }
            // Saves the original tag IDs before array resolution may replace them. The type
            // lookups below need the real tag rows, not the resolved IDs.
            sTagA = TskTagA;
            sTagB = TskTagB;
            DataRow[] Tagrows = TagDataTable.Select("TagID = '" + TskTagA + "' OR TagID = '" + TskTagB + "'");
            // Array resolution runs only when the ATgIsTA column exists. A nonzero result replaces
            // that tag ID and flags it as an array. Tagrows go through LogicTagEntry only when
            // both results are 0.
            if (Task_info_BS.Columns.Contains("ATgIsTA"))
            {
                int[] arrayInd = GetArrayTagData(Tagrows, m_screenNo, Convert.ToInt32(TskTagA), Convert.ToInt32(TskTagB), dataRow);
                if (arrayInd[0] != 0)
                {
                    TskTagA = (uint)arrayInd[0];
                    AtgisArray = true;
                }
                if (arrayInd[1] != 0)
                {
                    TskTagB = (uint)arrayInd[1];
                    BtgisArray = true;
                }
                if (arrayInd[0] == 0 && arrayInd[1] == 0)
                    LogicTagEntry(Tagrows, m_screenNo);
            }
            else
                LogicTagEntry(Tagrows, m_screenNo);
            uint Tag1_Datatype = 0;
            uint Tag2_Datatype = 0;
            uint Tag1_SizeoOfDatatype = 0, Tag2_SizeoOfDatatype = 0;

            // Tag A is typed unless it is 0 or the fixed ID 40. An array tag is looked up by its
            // saved original ID.
            if (TskTagA != 0 && TskTagA != 40)
            {
                DataRow[] Drdata;
                if (AtgisArray == true)
                    Drdata = TagDataTable.Select("TagID = '" + sTagA + "'");
                else
                    Drdata = TagDataTable.Select("TagID = '" + TskTagA + "'");
                if (Drdata.Length != 0)
                {
                    Tag1_SizeoOfDatatype = Convert.ToUInt32(Drdata[0]["NoOfBytes"]);
                    ushort plcCode = Convert.ToUInt16(Drdata[0]["PLCCode"]);
                    // For PLC codes 9, 90, 132, 201 and 44, a 4-byte tag gives 0x12 and a 1-byte
                    // tag gives 0x10. Other sizes, and all other PLC codes, go to TagDataType.
                    switch (plcCode)
                    {
                        case 9:
                        case 90:
                        case 132:
                        case 201:
                        case 44:
                            if (Tag1_SizeoOfDatatype == 4)
                            {
                                Tag1_Datatype = 0x12;
                            }
                            else if (Tag1_SizeoOfDatatype == 1)
                            {
                                Tag1_Datatype = 0x10;
                            }
                            else
                            {
                                string sData_Type = Convert.ToString(Drdata[0]["DType"]);
                                ushort _tgtype = Convert.ToUInt16(Drdata[0]["TgType"]);
                                Tag1_Datatype = Convert.ToUInt32(TagDataType(sData_Type, _tgtype, plcCode));
                            }
                            break;
                        default:
                            string sData_Type2 = Convert.ToString(Drdata[0]["DType"]);
                            ushort _tgtype2 = Convert.ToUInt16(Drdata[0]["TgType"]);
                            Tag1_Datatype = Convert.ToUInt32(TagDataType(sData_Type2, _tgtype2, plcCode));
                            break;
                    }
                }
            }
            // Tag B is typed by the same rules as tag A, but without the exclusion of ID 40.
            if (TskTagB != 0)
            {
                DataRow[] Drdata;
                if (BtgisArray == true)
                    Drdata = TagDataTable.Select("TagID = '" + sTagB + "'");
                else
                    Drdata = TagDataTable.Select("TagID = '" + TskTagB + "'");
                if (Drdata.Length != 0)
                {
                    Tag2_SizeoOfDatatype = Convert.ToUInt32(Drdata[0]["NoOfBytes"]);
                    ushort plcCode = Convert.ToUInt16(Drdata[0]["PLCCode"]);
                    switch (plcCode)
                    {
                        case 9:
                        case 90:
                        case 132:
                        case 201:
                        case 44:
                            if (Tag2_SizeoOfDatatype == 4)
                            {
                                Tag2_Datatype = 0x12;
                            }
                            else if (Tag2_SizeoOfDatatype == 1)
                            {
                                Tag2_Datatype = 0x10;
                            }
                            else
                            { string sData_Type = Convert.ToString(Drdata[0]["DType"]);
                                ushort _tgtype = Convert.ToUInt16(Drdata[0]["TgType"]);
                                Tag2_Datatype = Convert.ToUInt32(TagDataType(sData_Type, _tgtype, plcCode));
                            }
                            break;
                        default:
                            string sData_Type2 = Convert.ToString(Drdata[0]["DType"]);
                            ushort _tgtype2 = Convert.ToUInt16(Drdata[0]["TgType"]);
                            Tag2_Datatype = Convert.ToUInt32(TagDataType(sData_Type2, _tgtype2, plcCode));
                            break;
                    }
                }
            }
            // Packs the types into one value: bits 0 to 7 hold tag A, bits 8 to 15 hold tag B, and
            // bit 16 and up hold NoType. Example: A 0x12, B 0x10 and NoType 1 give 0x11012, which
            // is 69650.
            uint _TskDatatype = Tag1_Datatype;
            _TskDatatype |= (Tag2_Datatype << 8);
            uint taskType = Convert.ToUInt32(NoType);
            _TskDatatype |= (taskType << 16);
            // Column order is TskID, TskCode, A, B, No, packed type, DoneTg, EnblTg, ErrTg,
            // screen, task type, num. Note that DoneTg comes before EnblTg.
            Prjtskval.Append("('" + TskID + "','" + TskCode + "','" + TskTagA + "','" + TskTagB + "','" + No + "','" + _TskDatatype + "','" + DoneTg + "','" + EnblTg + "','" + ErrTg + "','" + m_screenNo + "','" + bTaskType + "','" + num + "'),");

        }
        tr.Commit();
    }
    /// <summary>
    /// Each table runs only when its counter is above zero and the table exists. BS uses task type
    /// 5, WS uses 6 and AH uses 7, and only type 6 keeps the enable, done and error tags.
    /// </summary>
    void Screen_Showing_Task(DataSet xmlTaskDataSet, ushort BS_Task, ushort WS_Task, ushort AH_Task, uint m_screenNo)
    {
        if (BS_Task > 0)
        {
            if (xmlTaskDataSet.Tables.Contains("BS"))
            {
                DataTable ScrnSHtask = xmlTaskDataSet.Tables["BS"]; int BStype = 5;
                Execute_Task_Query(ScrnSHtask, BStype, m_screenNo);
            }
        }
        if (WS_Task > 0)
        {
            if (xmlTaskDataSet.Tables.Contains("WS"))
            {
                DataTable ScrnSHtask = xmlTaskDataSet.Tables["WS"]; int WStype = 6;
                Execute_Task_Query(ScrnSHtask, WStype, m_screenNo);
            }
        }
        if (AH_Task > 0)
        {
            if (xmlTaskDataSet.Tables.Contains("AH"))
            {
                DataTable ScrnSHtask = xmlTaskDataSet.Tables["AH"]; int AHtype = 7;
                Execute_Task_Query(ScrnSHtask, AHtype, m_screenNo);
            }
        }
    }

    /// <summary>
    /// Reads the same three event tables as Write_Button_Task, but hands them to Screen_Press with
    /// task types 2, 3 and 4. Tables that are missing are skipped.
    /// </summary>
    void Write_Press_Relese_Task(DataSet xmlTaskDataSet, uint m_screenNo)
    {
        DataTable Task_info;
        int tskType;
        if (xmlTaskDataSet.Tables.Contains("Press"))
        {
            Task_info = xmlTaskDataSet.Tables["Press"];
            tskType = 2;
            Screen_Press(Task_info, tskType, m_screenNo);
        }
        if (xmlTaskDataSet.Tables.Contains("Pressed"))
        {
            Task_info = xmlTaskDataSet.Tables["Pressed"];
            tskType = 3;
            Screen_Press(Task_info, tskType, m_screenNo);
        }
        if (xmlTaskDataSet.Tables.Contains("Released"))
        {
            Task_info = xmlTaskDataSet.Tables["Released"];
            tskType = 4;
            Screen_Press(Task_info, tskType, m_screenNo);
        }

    }
    #endregion
}
