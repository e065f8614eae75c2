/*
 * Builds multi-row SQLite INSERT statements for block-read (FLT), round-robin (BRT, RPT),
 * animation and screen-tag tables, using lists and builders shared across the partial class. Each
 * Execute method walks one list of entries. For each entry it looks up the tag row in TagDataTable
 * and the node index in tblNodeIndex, then appends one quoted, parenthesised tuple with a trailing
 * comma. Each Write method feeds its three lists (lst, gbl, pwr) into one builder, strips the
 * final comma and runs one INSERT between BeginTransaction and Commit. Screen-tag methods record
 * each TagID once per set (Prev_TagID, pData_TagID) into builders that Execute_Scrn_Map_Tags later
 * flushes. Array element tags are turned into virtual IDs by computing a row-major flat index and
 * matching it against ArrayTagStructure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

using Microsoft.Win32;
using Microsoft.CSharp;

namespace ClassList;


public partial class SqliteConvert
{
    #region Block Read Table


    /// <summary>
    /// Appends one 16-value tuple per entry to FLTval, in the column order of the FLT INSERT in
    /// Write_FLT. Tag metadata is taken from the first TagDataTable row whose TagID matches.
    /// </summary>
    private void ExecuteFltTable(List<FLTable> _tblFlt, ref StringBuilder FLTval)
    {
        int NoOfBytes = 0;
        string IsAtring = "";
        int StringSize = 0;
        int DataType = 0;
        string TagNameString = string.Empty;
        int TagNameLength = 0;
        int TagDataType = 0;

        for (int i = 0; i < _tblFlt.Count; i++)
        {
            // Cleared for each entry so that, when no TagDataTable row matches, the tuple gets an
            // empty name, a length of 0 and the non-string path.
            IsAtring = "";
            TagNameString = "";
            TagNameLength = 0;
            //get length of tag from TagData table using tagID
            DataRow[] dr = TagDataTable.Select("TagID = '" + _tblFlt[i].TagID + "'");
            if (dr.Length > 0)
            {
                NoOfBytes = Convert.ToInt32(dr[0]["NoOfBytes"]);
                // Columns 37 and 38 are read by position: the first is compared with "STRING" and
                // the second is the string size. A change in TagDataTable's column order changes
                // what these two values hold.
                IsAtring = dr[0].ItemArray[37].ToString();
                StringSize = Convert.ToInt32(dr[0].ItemArray[38].ToString());
                //get tag name
                TagNameString = Convert.ToString(dr[0]["TgNm"]);
                TagNameLength = 0;
                if (TagNameString != null)
                    TagNameLength = Convert.ToInt32(TagNameString.Length);

                // Column 8, read by position, is the type code that is tested against 194 below.
                TagDataType = Convert.ToInt32(dr[0][8]);
            }

            // The entry's own data type is used unless the string path below overrides it with 8.
            DataType = _tblFlt[i].TagDataType;
            int flindex = 0;
            uint nodeIndex = 0;
            // When NodeID is not a key, TryGetValue sets nodeIndex to 0, so the tuple carries 0.
            tblNodeIndex.TryGetValue(_tblFlt[i].NodeID, out nodeIndex);
            Dictionary<int, int> dicFldIndexnumber1 = new Dictionary<int, int>();
            // fldindexnumber is keyed first by screen number and then by TagID. flindex stays 0
            // when either key is missing.
            if (fldindexnumber.ContainsKey(_tblFlt[i].ScreenNo))
            {
                fldindexnumber.TryGetValue(_tblFlt[i].ScreenNo, out dicFldIndexnumber1);
                if ((dicFldIndexnumber1.ContainsKey(_tblFlt[i].TagID) && dicFldIndexnumber1.Count > 0))
                    dicFldIndexnumber1.TryGetValue(_tblFlt[i].TagID, out flindex);
            }
            int String_num_bytes = 0;
            // Type code 194 writes BlkStartAddr into the StartingAddress column. Any other code
            // writes BlockAddressPrefix into both the StartingAddress and AddrType columns.
            if (TagDataType == 194)
            {
                if (IsAtring.ToString() == "STRING")
                {
                    DataType = 8;
                    // The register count is the string size halved and rounded up. For example, a
                    // StringSize of 5 gives 2 + 1 = 3, and 4 gives 2 + 0 = 2.
                    String_num_bytes = (StringSize / 2) + (StringSize % 2);

                    // Single quotes in the tag name are doubled so the name stays inside its
                    // quoted SQL literal. The trailing comma separates tuples, and the caller
                    // removes the last one.
                    FLTval.Append("('" + _tblFlt[i].ScreenNo + "','" + _tblFlt[i].NodePort + "','" + _tblFlt[i].NodeID
                                                   + "','" + _tblFlt[i].TagID + "','" + _tblFlt[i].BlkStartAddr + "','" + _tblFlt[i].BlockAddressPrefix
                                                   + "','" + DataType + "','" + String_num_bytes + "','" + _tblFlt[i].Offset + "','" + _tblFlt[i].Bitno
                                                   + "','" + _tblFlt[i].NodeAddr + "','" + nodeIndex + "','" + flindex + "','" + _tblFlt[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");
                }
                else
                {

                    // Non-string tags write the entry's own NoOfReg instead of a register count
                    // computed from the string size.
                    FLTval.Append("('" + _tblFlt[i].ScreenNo + "','" + _tblFlt[i].NodePort + "','" + _tblFlt[i].NodeID
                                                   + "','" + _tblFlt[i].TagID + "','" + _tblFlt[i].BlkStartAddr + "','" + _tblFlt[i].BlockAddressPrefix
                                                   + "','" + DataType + "','" + _tblFlt[i].NoOfReg + "','" + _tblFlt[i].Offset + "','" + _tblFlt[i].Bitno
                                                   + "','" + _tblFlt[i].NodeAddr + "','" + nodeIndex + "','" + flindex + "','" + _tblFlt[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");

                }
            }
            else
            {
                if (IsAtring.ToString() == "STRING")
                {
                    DataType = 8;
                    String_num_bytes = (StringSize / 2) + (StringSize % 2);

                    // Same as the string tuple of the 194 branch, except that BlockAddressPrefix
                    // fills the StartingAddress slot as well.
                    FLTval.Append("('" + _tblFlt[i].ScreenNo + "','" + _tblFlt[i].NodePort + "','" + _tblFlt[i].NodeID
                                   + "','" + _tblFlt[i].TagID + "','" + _tblFlt[i].BlockAddressPrefix + "','" + _tblFlt[i].BlockAddressPrefix
                                   + "','" + DataType + "','" + String_num_bytes + "','" + _tblFlt[i].Offset + "','" + _tblFlt[i].Bitno
                                   + "','" + _tblFlt[i].NodeAddr + "','" + nodeIndex + "','" + flindex + "','" + _tblFlt[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");
                }
                else
                {

                    FLTval.Append("('" + _tblFlt[i].ScreenNo + "','" + _tblFlt[i].NodePort + "','" + _tblFlt[i].NodeID
                                                    + "','" + _tblFlt[i].TagID + "','" + _tblFlt[i].BlockAddressPrefix + "','" + _tblFlt[i].BlockAddressPrefix
                                                    + "','" + DataType + "','" + _tblFlt[i].NoOfReg + "','" + _tblFlt[i].Offset + "','" + _tblFlt[i].Bitno
                                                    + "','" + _tblFlt[i].NodeAddr + "','" + nodeIndex + "','" + flindex + "','" + _tblFlt[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");

                }

            }
        }
    }


    /// <summary>
    /// Rows go into one statement in the order lst, gbl, pwr. The transaction is committed even
    /// when no rows were built.
    /// </summary>
    private void Write_FLT()
    {
        int i = 0;
        StringBuilder sb = new StringBuilder();
        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
        ExecuteFltTable(lstFLTable, ref sb);
        ExecuteFltTable(gblFLTable, ref sb);
        ExecuteFltTable(pwrFLTable, ref sb);
        // Cleared only after all three lists are built, because ExecuteFltTable reads
        // fldindexnumber for every entry. Clearing it earlier would make flindex 0 for the later
        // lists.
        fldindexnumber.Clear();
        if (sb.Length > 0)
        {
            // Drops the comma left after the last tuple so that the VALUES list ends with a
            // closing parenthesis.
            sb = sb.Remove(sb.Length - 1, 1);
            // The column list must stay in step with the 16 values and their order in
            // ExecuteFltTable.
            string sql = "INSERT INTO FLT (ScreenNo,NodePort,NodeID,TagID,StartingAddress,AddrType,DataType,NoOfReg,Offset,BitNo,NodeAddr,NodeIndex,Indexno,LowHighByte,TagName,TagLength) values" + sb;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        transaction.Commit();
    }


    #endregion

    #region Round Robin Table

    #region BRT TABLE

    /// <summary>
    /// Appends one 13-value tuple per block entry, in the column order of the BRT INSERT in
    /// Write_BRT. The tag name comes from TagDataTable and the node index from tblNodeIndex.
    /// </summary>
    private void ExecuteBRT(List<BRTable> _BRTable, ref StringBuilder BRTval)
    {
        String TagNameString = string.Empty;
        int TagNameLength = 0;
        int i = 0;
        uint nodeIndex = 0;
        for (i = 0; i < _BRTable.Count; i++)
        {
            //get tag name
            DataRow[] dr = TagDataTable.Select("TagID = '" + _BRTable[i].TagID + "'");
            if (dr.Length > 0)
            {
                TagNameString = Convert.ToString(dr[0]["TgNm"]);
                TagNameLength = 0;
                if (TagNameString != null)
                    TagNameLength = Convert.ToInt32(TagNameString.Length);
            }
            // nodeIndex becomes 0 when NodeID is absent from tblNodeIndex.
            tblNodeIndex.TryGetValue(_BRTable[i].NodeID, out nodeIndex);
            // NoOfTags fills the NoOfReg column and BlkIndexNo fills Indexno. The tag name has its
            // single quotes doubled for the SQL literal.
            BRTval.Append("('" + _BRTable[i].ScreenNo + "','" + _BRTable[i].NodeID + "','" + _BRTable[i].BlockNo
                                + "','" + _BRTable[i].BlkStartAddr + "','" + _BRTable[i].BlockAddressPrefix + "','" + _BRTable[i].NoOfTags
                                + "','" + _BRTable[i].BlkIndexNo + "','" + _BRTable[i].NodePort + "','" + _BRTable[i].NodeAddr + "','" + nodeIndex + "','" + _BRTable[i].TagID + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");
        }
    }



    /// <summary>
    /// Combines the lst, gbl and pwr block lists into one INSERT, in that order, and commits even
    /// when the builder stays empty.
    /// </summary>
    private void Write_BRT()
    {
        StringBuilder sb = new StringBuilder();
        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
        ExecuteBRT(lstBRTable, ref sb);
        ExecuteBRT(gblBRTable, ref sb);
        ExecuteBRT(pwrBRTable, ref sb);
        if (sb.Length > 0)
        {
            // Removes the trailing comma after the last tuple.
            sb = sb.Remove(sb.Length - 1, 1);
            string sql = "INSERT INTO BRT (ScreenNo,NodeID,BlockNo,StartingAddr,AddrType,NoOfReg,Indexno,NodePort,NodeAddr,NodeIndex,TagID,TagName,TagLength) values" + sb;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();

        }
        transaction.Commit();
    }


    #endregion

    #region RPT TABLE

    /// <summary>
    /// Appends one 14-value tuple per entry for the RPT INSERT in Write_RPT. It adds a usage code
    /// that depends on whether the tag is in AlarmusedTags, LoggerTag or both.
    /// </summary>
    private void ExecuteRPTTable(List<RPTable> _RPTable, ref StringBuilder RPTval)
    {
        int NoOfBytes = 0;
        string IsAtring = "";
        int TagStatus = 0;
        int DataType = 0;
        string TagNameString = string.Empty;
        int TagNameLength = 0;

        for (int i = 0; i < _RPTable.Count; i++)
        {

            // Reset for each entry so that an entry with no TagDataTable row gets no name, usage 0
            // and the non-string path.
            IsAtring = "";
            TagNameString = "";
            TagNameLength = 0;
            TagStatus = 0;
            DataRow[] dr = TagDataTable.Select("TagID = '" + _RPTable[i].TagID + "'");
            if (dr.Length > 0)
            {
                NoOfBytes = Convert.ToInt32(dr[0]["NoOfBytes"]);
                // Column 37, read by position, holds the text compared with "STRING" below.
                IsAtring = dr[0].ItemArray[37].ToString();
                //get tag name
                TagNameString = Convert.ToString(dr[0]["TgNm"]);
                TagNameLength = 0;
                if (TagNameString != null)
                    TagNameLength = Convert.ToInt32(TagNameString.Length);
            }

            DataType = _RPTable[i].DataType;
            // The combined test must come first; otherwise the alarm-only branch would catch tags
            // that are in both sets. The codes are: 3 for both, 2 for alarm only, 1 for logger
            // only, and 0 for neither.
            if (AlarmusedTags.Contains(_RPTable[i].TagID) && LoggerTag.Contains(_RPTable[i].TagID))
            {
                TagStatus = 3;
            }
            else if (AlarmusedTags.Contains(_RPTable[i].TagID))
            {
                TagStatus = 2;
            }
            else if (LoggerTag.Contains(_RPTable[i].TagID))
            {
                TagStatus = 1;
            }
            uint nodeIndex = 0;
            tblNodeIndex.TryGetValue(_RPTable[i].NodeID, out nodeIndex);
            // String tags are written with data type 8; all other tags keep the entry's DataType.
            // Apart from that, the two tuples are identical.
            if (IsAtring.ToString() == "STRING")
            {
                DataType = 8;
                // TagStatus fills the TagUsage column and BlkIndexNo fills Indexno.
                RPTval.Append("('" + _RPTable[i].ScreenNo + "','" + _RPTable[i].NodeID + "','" + _RPTable[i].BlockNo + "','" + _RPTable[i].TagID + "','" + _RPTable[i].Offset + "','" + DataType + "','" + _RPTable[i].BitNo + "','" + _RPTable[i].BlkIndexNo + "','" + TagStatus + "','" + _RPTable[i].NodePort + "','" + nodeIndex + "','" + _RPTable[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");
            }
            else
            {
                RPTval.Append("('" + _RPTable[i].ScreenNo + "','" + _RPTable[i].NodeID + "','" + _RPTable[i].BlockNo + "','" + _RPTable[i].TagID + "','" + _RPTable[i].Offset + "','" + DataType + "','" + _RPTable[i].BitNo + "','" + _RPTable[i].BlkIndexNo + "','" + TagStatus + "','" + _RPTable[i].NodePort + "','" + nodeIndex + "','" + _RPTable[i].LowHigh + "','" + TagNameString.Replace("'", "''") + "','" + TagNameLength + "'),");
            }
        }
    }


    /// <summary>
    /// Combines the lst, gbl and pwr lists into one RPT INSERT, in that order, inside a transaction
    /// that is committed even when no rows were built.
    /// </summary>
    private void Write_RPT()
    {
        List<SQLiteParameter> vals = new List<SQLiteParameter>();
        StringBuilder sb = new StringBuilder();
        SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
        ExecuteRPTTable(lstRPTable, ref sb);
        ExecuteRPTTable(gblRPTable, ref sb);
        ExecuteRPTTable(pwrRPTable, ref sb);
        if (sb.Length > 0)
        {
            // Removes the trailing comma after the last tuple.
            sb = sb.Remove(sb.Length - 1, 1);
            string sql = "INSERT INTO RPT (ScreenNo,NodeID,BlockNo,TagID,Offset,DataType,BitNo,Indexno,TagUsage,NodePort,NodeIndex,LowHighByte,TagName,TagLength) values" + sb;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        transaction.Commit();
    }


    #endregion
    #endregion
    #region Animation

    /// <summary>
    /// Flushes three tuple builders that are filled elsewhere in the class. Each non-empty builder
    /// loses its last character and is sent as one INSERT, with no transaction of its own. The
    /// tuples must hold 5, 6 and 7 values for the visibility, flash and colour tables.
    /// </summary>
    private void Execute_All_Animation()
    {
        if (VisbAnimation.Length > 0)
        {
            // The result of Remove is assigned back, so the builder no longer ends with the
            // separating comma.
            VisbAnimation = VisbAnimation.Remove(VisbAnimation.Length - 1, 1);
            string sql = "INSERT INTO VisibilityAnimation (ObjectID,LowValue,HighValue,ShowInRange,TagID) values" + VisbAnimation;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (flashval.Length > 0)
        {
            flashval = flashval.Remove(flashval.Length - 1, 1);
            string sql = "INSERT INTO FlashAnimation (ObjectID,LowValue,HighValue,FlashInRange,FlashRate,TagID) values" + flashval;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (clrAnimation.Length > 0)
        {
            clrAnimation = clrAnimation.Remove(clrAnimation.Length - 1, 1);
            string sql = "INSERT INTO ColorAnimation (ObjectID,ClrTagR,ClrTagG,ClrTagB,LineTagR,LineTagG,LineTagB) values" + clrAnimation;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
    }


    #endregion
    #region ScreenTag



    /// <summary>
    /// Flushes the four screen-tag builders filled by Write_ScreenTag and
    /// Write_Screen_Tag_DataType, each as one multi-row INSERT, and skips any builder that is
    /// empty.
    /// </summary>
    private void Execute_Scrn_Map_Tags()
    {

        if (ScrnTagmap.Length > 0)
        {
            ScrnTagmap = ScrnTagmap.Remove(ScrnTagmap.Length - 1, 1);
            string sql = "INSERT INTO Screen_Tag_Map (ScrnNo,TagID) values" + ScrnTagmap;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (RDBTagmap.Length > 0)
        {
            RDBTagmap = RDBTagmap.Remove(RDBTagmap.Length - 1, 1);
            // RDBScreenTag is written through memdbConnection, not m_dbConnection, so these rows
            // land in that connection's database.
            string sql = "INSERT INTO RDBScreenTag (ScrnNo,TagID) values" + RDBTagmap;
            SQLiteCommand command = new SQLiteCommand(sql, memdbConnection);
            command.ExecuteNonQuery();
        }
        if (TagDtpval.Length > 0)
        {
            TagDtpval = TagDtpval.Remove(TagDtpval.Length - 1, 1);
            string sql = "INSERT INTO Screen_Tag_DataType (TagID,TagDatatype,NodeID,TagType) values" + TagDtpval;
            SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
            command.ExecuteNonQuery();
        }
        if (WebScrnTag.Length > 0)
        {
            WebScrnTag = WebScrnTag.Remove(WebScrnTag.Length - 1, 1);
            // WebScrnTag only holds rows for screens 64000 to 64099, as filtered in
            // Write_Screen_Tag_DataType.
            string sql1 = "INSERT INTO WebScrnTagInfo (ScreenNo,TagID,TagDataType) values" + WebScrnTag;
            SQLiteCommand command1 = new SQLiteCommand(sql1, m_dbConnection);
            command1.ExecuteNonQuery();
        }
    }



    /// <summary>
    /// Ignores TagIDs of 0 or below. Prev_TagID holds bare TagIDs with no screen number. So only
    /// the first call for a TagID appends map rows to both builders, runs LogicTagEntry on its
    /// TagDataTable rows and records the ID; a later call for another screen adds no map row.
    /// </summary>
    private void Write_ScreenTag(uint m_ScreenNo, int TagID)
    {
        bool _found = false;
        if (TagID > 0)
        {
            if (Prev_TagID.Contains(TagID))
            {
                _found = true;

            }
            if (!_found)
            {
                if (TagID > 0)
                {
                    this.ScrnTagmap.Append("('" + m_ScreenNo + "','" + TagID + "')" + ",");
                    this.RDBTagmap.Append("('" + m_ScreenNo + "','" + TagID + "')" + ",");
                    DataRow[] dr = TagDataTable.Select("TagID='" + TagID + "'");
                    LogicTagEntry(dr, m_ScreenNo);
                    Prev_TagID.Add(TagID);
                }

            }

            // Runs on every call with a positive TagID; Write_Screen_Tag_DataType has its own
            // once-per-TagID check in pData_TagID.
            Write_Screen_Tag_DataType(TagID, m_ScreenNo);
        }
    }

    /// <summary>
    /// Turns an array element reference into its virtual tag ID before recording it. Indices come
    /// from AtgF1 to AtgF3 in drow, and the dimension sizes come from the tag's _Dimension text. If
    /// all relevant indices are 0, or no ArrayTagStructure entry matches, the base TagID is kept.
    /// </summary>
    private void Write_ScreenTag(uint m_ScreenNo, int TagID, DataRow drow)
    {
        bool _found = false;
        // Keeps the base ID, because TagID may be replaced by a virtual address below and the
        // TagDataTable lookup needs the base ID.
        int old_TagID = TagID;
        bool U32NumericEnable = Convert.ToBoolean(drow["ATgIsTA"]);
        bool Indirect = Convert.ToBoolean(drow["ATgIsTA"]);
        int indexDim = 0;//computed via a method
        int indexDim1 = Convert.ToInt32(drow["AtgF1"]);
        int indexDim2 = Convert.ToInt32(drow["AtgF2"]);
        int indexDim3 = Convert.ToInt32(drow["AtgF3"]);
        CommonConstants.Prizm3TagStructure tagStruct = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, TagID);
        int MaxDim1 = 0;
        int MaxDim2 = 0;
        int MaxDim3 = 0;
        // A text of "3,4" gives MaxDim1 3, MaxDim2 4 and MaxDim3 0, so the two-dimension branch
        // runs. A text of "10" gives only MaxDim1 = 10. A split into any other count leaves all
        // three sizes at 0, so none of the branches below runs.
        if (tagStruct._Dimension.ToString().Contains(","))
        {
            string[] _Dimension = tagStruct._Dimension.ToString().Split(',');
            if (_Dimension.Length == 2)
            {
                MaxDim1 = Convert.ToInt32(_Dimension[0]);
                MaxDim2 = Convert.ToInt32(_Dimension[1]);
            }
            else if (_Dimension.Length == 3)
            {
                MaxDim1 = Convert.ToInt32(_Dimension[0]);
                MaxDim2 = Convert.ToInt32(_Dimension[1]);
                MaxDim3 = Convert.ToInt32(_Dimension[2]);
            }
        }
        else
            MaxDim1 = Convert.ToInt32(tagStruct._Dimension);
        // The number of nonzero sizes picks the branch. Here there is no range check:
        // GetActualArrayIndexValue returns 0 for out-of-range indices, which then matches the
        // entry with arrayIndex 0.
        if (MaxDim1 != 0 && MaxDim2 != 0 && MaxDim3 != 0)
        {
            if (indexDim1 == 0 && indexDim2 == 0 && indexDim3 == 0)
            {
            }
            else
            {
                ArrayList lstTags = new ArrayList();
                // ArrayTagStructure is keyed by the base tag ID as a uint. The first element whose
                // arrayIndex equals the flat index supplies the virtual address.
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    indexDim = GetActualArrayIndexValue(indexDim1, indexDim2, indexDim3, MaxDim1, MaxDim2, MaxDim3);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            // Sets the class field DataTagID as well as the local TagID.
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }
            }
        }
        else if (MaxDim1 != 0 && MaxDim2 != 0)
        {
            if (indexDim1 == 0 && indexDim2 == 0)
            {
            }
            else
            {
                ArrayList lstTags = new ArrayList();
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    indexDim = GetActualArrayIndexValue(indexDim1, indexDim2, MaxDim1, MaxDim2);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }
            }
        }
        else if (MaxDim1 != 0)
        {
            if (indexDim1 == 0)
            {
            }
            else
            {
                ArrayList lstTags = new ArrayList();
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    indexDim = GetActualArrayIndexValue(indexDim1, MaxDim1);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }
            }
        }
        // The check uses the resolved ID, so each array element is recorded separately from its
        // base tag.
        if (Prev_TagID.Contains(TagID))
        {
            _found = true;

        }
        if (!_found)
        {
            // Looks up rows by the base ID, not the resolved virtual one.
            DataRow[] dr = TagDataTable.Select("TagID='" + old_TagID + "'");
            // _istagApresentForArray is set elsewhere and is read and reset here. A nonzero first
            // value from GetArrayTagData replaces TagID. When both of the first two values are 0,
            // the tag falls back to LogicTagEntry.
            if (_istagApresentForArray)
            {
                int[] data = GetArrayTagData(dr, m_ScreenNo, old_TagID, 0, drow);
                if (data[0] != 0)
                    TagID = data[0];
                if (data[0] == 0 && data[1] == 0)
                    LogicTagEntry(dr, m_ScreenNo);
                _istagApresentForArray = false;
            }
            else
            {
                LogicTagEntry(dr, m_ScreenNo);
            }
            // Map rows and the Prev_TagID entry are added only for a positive ID, resolved or not.
            if (TagID > 0)
            {
                this.ScrnTagmap.Append("('" + m_ScreenNo + "','" + TagID + "')" + ",");
                this.RDBTagmap.Append("('" + m_ScreenNo + "','" + TagID + "')" + ",");
                Prev_TagID.Add(TagID);
            }
        }
        // IDs above VirtualAddNumber also pass the base ID to the three-argument overload. All
        // other IDs use the two-argument one.
        if (TagID > VirtualAddNumber)
            Write_Screen_Tag_DataType(TagID, old_TagID, m_ScreenNo);
        else
            Write_Screen_Tag_DataType(TagID, m_ScreenNo);
    }


    /// <summary>
    /// Maps an array element to the virtual tag ID stored for its flat index in ArrayTagStructure.
    /// The base TagID is returned when the index is all zeros or any part is out of range. On the
    /// path that falls through, the method returns the matched virtual ID. If no element matches,
    /// that is the base TagID.
    /// </summary>
    public int GetArrayVirtualTagID(int TagID, int indexDim1, int indexDim2, int indexDim3, int MaxDim1, int MaxDim2, int MaxDim3, ref int virtualArrIndex, ref string virtualTagAddress)
    {
        int indexDim = 0;
        if (MaxDim1 != 0 && MaxDim2 != 0 && MaxDim3 != 0)
        {
            if (indexDim1 == 0 && indexDim2 == 0 && indexDim3 == 0)
            {
                return TagID;
            }
            else
            {
                // Any index equal to or beyond its size returns the base ID before the lookup,
                // unlike the matching branch in Write_ScreenTag.
                if (indexDim1 >= MaxDim1 || indexDim2 >= MaxDim2 || indexDim3 >= MaxDim3)
                    return TagID;
                ArrayList lstTags = new ArrayList();
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    // For sizes 2,3,4 and indices 1,2,3 the flat index is 1*12 + 2*4 + 3 = 23.
                    indexDim = GetActualArrayIndexValue(indexDim1, indexDim2, indexDim3, MaxDim1, MaxDim2, MaxDim3);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }
            }
        }
        else if (MaxDim1 != 0 && MaxDim2 != 0)
        {
            if (indexDim1 == 0 && indexDim2 == 0)
            {
                return TagID;
            }
            else
            {
                if (indexDim1 >= MaxDim1 || indexDim2 >= MaxDim2)
                    return TagID;
                ArrayList lstTags = new ArrayList();
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    indexDim = GetActualArrayIndexValue(indexDim1, indexDim2, MaxDim1, MaxDim2);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }
            }
        }
        else if (MaxDim1 != 0)
        {
            if (indexDim1 == 0)
            {
                return TagID;
            }
            else
            {
                if (indexDim1 >= MaxDim1)
                    return TagID;
                ArrayList lstTags = new ArrayList();
                if (ArrayTagStructure.TryGetValue((uint)TagID, out lstTags))
                {
                    indexDim = GetActualArrayIndexValue(indexDim1, MaxDim1);
                    for (int i = 0; i < lstTags.Count; i++)
                    {
                        ArrayStructForFP4 arrayStruct = (ArrayStructForFP4)lstTags[i];
                        if (indexDim == arrayStruct.arrayIndex)
                        {
                            DataTagID = TagID = arrayStruct.virtualAddress;
                            break;
                        }
                    }
                }

            }
        }
        // When the TagID key is absent from ArrayTagStructure, the computed index is still 0, so
        // virtualArrIndex is 0.
        virtualArrIndex = indexDim;
        return TagID;
    }


    /// <summary>
    /// Counts odometer steps from (0,0,0) to the target, with the last index fastest, which gives
    /// i1*M2*M3 + i2*M3 + i3. For sizes 2,3,4 and indices (1,0,2) that is 12 + 0 + 2 = 14. An
    /// out-of-range index returns 0, the same value as (0,0,0).
    /// </summary>
    private int GetActualArrayIndexValue(int indexDim1, int indexDim2, int indexDim3, int MaxDim1, int MaxDim2, int MaxDim3)
    {
        int arrayIndex = 0;
        int Dim1 = 0;
        int Dim2 = 0;
        int Dim3 = 0;
        // Needed because the counters stop at size minus 1; an index at or above its size would
        // never be reached, and the loop would not end.
        if (indexDim1 >= MaxDim1 || indexDim2 >= MaxDim2 || indexDim3 >= MaxDim3)
            return 0;
        // Each pass adds 1 and advances Dim3, carrying into Dim2 and then Dim1 when a counter
        // reaches its last value.
        while (!((indexDim1 == Dim1 && indexDim2 == Dim2) && (indexDim3 == Dim3)))
        {
            arrayIndex++;
            if (Dim3 < MaxDim3 - 1)
            {
                Dim3++;
            }
            else
            {
                {
                    if (Dim2 < MaxDim2 - 1)
                    {
                        Dim2++;
                        Dim3 = 0;
                    }
                    else
                    {
                        if (Dim1 < MaxDim1 - 1)
                        {
                            Dim1++;
                            Dim2 = 0;
                            Dim3 = 0;
                        }
                    }
                }
            }
        }
        return arrayIndex;
    }

    /// <summary>
    /// Two-dimension version of the same count, which gives i1*M2 + i2. For sizes 3,4 and indices
    /// (2,1) that is 8 + 1 = 9. Out-of-range indices return 0.
    /// </summary>
    private int GetActualArrayIndexValue(int indexDim1, int indexDim2, int MaxDim1, int MaxDim2)
    {
        int arrayIndex = 0;
        int Dim1 = 0;
        int Dim2 = 0;
        if (indexDim1 >= MaxDim1 || indexDim2 >= MaxDim2)
            return 0;
        while (!((indexDim1 == Dim1) && (indexDim2 == Dim2)))
        {
            arrayIndex++;
            if (Dim2 < MaxDim2 - 1)
            {
                Dim2++;
            }
            else
            {
                {
                    if (Dim1 < MaxDim1 - 1)
                    {
                        Dim1++;
                        Dim2 = 0;
                    }
                }
            }
        }
        return arrayIndex;
    }

    /// <summary>
    /// For an in-range index this returns the index itself; for example, 5 with a size of 10 gives
    /// 5. Out-of-range indices return 0.
    /// </summary>
    private int GetActualArrayIndexValue(int indexDim1, int MaxDim1)
    {
        int arrayIndex = 0;
        int Dim1 = 0;
        if (indexDim1 >= MaxDim1)
            return 0;
        while (!(indexDim1 == Dim1))
        {
            arrayIndex++;
            if (Dim1 < MaxDim1 - 1)
            {
                Dim1++;
            }
        }
        return arrayIndex;
    }

    /// <summary>
    /// Appends one data-type tuple per TagID, checked against pData_TagID, and a web row for
    /// screens 64000 to 64099. If several TagDataTable rows match, the last row's values win. If
    /// none match, the tuple gets type 0, code 1 and node 0.
    /// </summary>
    private void Write_Screen_Tag_DataType(int TagID, uint m_ScreenNo)
    {
        bool _found = false;
        DataRow[] taglist = TagDataTable.Select("TagID = '" + TagID + "'");
        if (pData_TagID.Contains(TagID))
        {
            _found = true;
        }
        if (!_found)
        {
            byte DataType = 0;
            ushort Is_System_Tag = 1;
            ushort TagCode = 0;
            ushort no_bytes = 0;
            string DataTypeString = "";
            ushort NodeID = 0;
            UInt16 tgType;
            string isSysTg;
            string tName;
            foreach (System.Data.DataRow row in taglist)
            {

                DataTypeString = Convert.ToString(row["DType"]);
                tgType = Convert.ToUInt16(row["TgType"]);
                TagCode = Convert.ToUInt16(row["PLCCode"]);
                no_bytes = Convert.ToUInt16(row["NoOfBytes"]);
                isSysTg = row["IsSysTg"].ToString();
                NodeID = Convert.ToUInt16(row["NodeID"]);
                Is_System_Tag = 1;
                tName = row["TgNm"].ToString();
                // Compares the text form of IsSysTg with "True". Tags that are not system tags get
                // 2 when NodeID is 0 and bSlave is off, and 3 when NodeID is nonzero.
                if (isSysTg == "True")
                    Is_System_Tag = 1;
                else
                {
                    if ((NodeID == 0 && !bSlave))
                    {
                        Is_System_Tag = 2;
                    }
                    if ((NodeID == 0 && bSlave))
                    {
                        Tag_Table.CaseSensitive = false;
                        // Substring LIKE match against Tag_Table with case ignored, so the name
                        // Pump also matches Pump1. One or more hits give 4, none give 2.
                        DataRow[] slavetaglist = Tag_Table.Select("TgNm LIKE '%" + tName.Replace("'", "''") + "%'");
                        int count = slavetaglist.Length;
                        if (count > 0)
                            Is_System_Tag = 4;
                        else
                            Is_System_Tag = 2;


                    }
                    else if (NodeID != 0)
                    {
                        Is_System_Tag = 3;
                    }

                }

                // Tag_DataType derives the code from the type text, tag type, PLC code and byte
                // count.
                DataType = Tag_DataType(DataTypeString, tgType, TagCode, no_bytes);

            }


            // For PLC code 187, other than TIME and STRING, the byte count overrides the derived
            // type: 0 gives 1, 2 gives 17 and 4 gives 18. Any other count keeps the Tag_DataType
            // result. The check uses the values from the last row read.
            if ((TagCode == 187) && (DataTypeString != "TIME") && (DataTypeString != "STRING"))
            {
                if (no_bytes == 0)
                    DataType = 1;
                else if (no_bytes == 2)
                    DataType = 17;
                else if (no_bytes == 4)
                    DataType = 18;
            }
            // The tuple order matches the TagID, TagDatatype, NodeID and TagType columns of the
            // Screen_Tag_DataType INSERT.
            this.TagDtpval.Append("('" + TagID + "','" + DataType + "','" + NodeID + "','" + Is_System_Tag + "')" + ",");
            // Both ends of the range are included, so screens 64000 and 64099 also produce
            // WebScrnTagInfo rows.
            if (m_ScreenNo >= 64000 && m_ScreenNo <= 64099)
                this.WebScrnTag.Append("('" + m_ScreenNo + "','" + TagID + "','" + DataType + "')" + ",");
            pData_TagID.Add(TagID);
        }
    }

    #endregion
}
