/*
 * Turns task rows and button definitions into parenthesised, quoted value tuples that are appended
 * to the shared builders Prjtskval and bitbuttonpro. Screen_Press walks every task row on a screen
 * and resolves its action and bound tags. It registers those tags through the retentive, logic and
 * array helpers, packs their data types into one word and appends one task tuple per row.
 * SPL_Button_OFF and SPL_Button_ON each read one button's OffTextInfo, OnTextInfo and ObjInfo rows
 * and append one state tuple. Both bump the shared counters iButtonStateID and iTextID, add image
 * names to imglist, and leave the fields isTransparent, Borderindx and the tag IDs set for later
 * calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data.SQLite;
using ExpansionConfiguration;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Appends one 12-value tuple to Prjtskval per row of Task_info, in row order. The values are
    /// task ID, task code, action tag, bound tag, object ID, packed data types, the done, enable
    /// and error tags, screen number, TaskType and value range. On the way it registers the tags a
    /// row touches, so the tag registries grow as a side effect of building the text.
    /// </summary>
    private void Screen_Press(DataTable Task_info, int TaskType, uint m_screenNo)
    {
        // One transaction covers the whole row loop and is committed once, after the last row has
        // been appended.
        SQLiteTransaction mytransaction = m_dbConnection.BeginTransaction();
        // taskid lives outside the loop, so a 3584 row with no usable NumKeyCode reuses the key
        // code from the previous 3584 row, or 0 if there was none.
        byte taskid = 0; string keyScnNo = "";

        for (int Rowindx = 0; Rowindx < Task_info.Rows.Count; Rowindx++)
        {
            DataRow Rowdata = Task_info.Rows[Rowindx];
            uint TaskID = Convert.ToUInt32(Rowdata["TskID"]);
            double ObjID = Convert.ToDouble(Rowdata["No"]);
            UInt16 TskCode = Convert.ToUInt16(Rowdata["TskCode"]);


            double ScrnNo = Convert.ToDouble(Rowdata["ScrnNo"]);
            int ATagID = Convert.ToInt32(Rowdata["TgA"]);
            int BTagID = Convert.ToInt32(Rowdata["TgB"]);
            uint ActTagID = 0;
            uint BndTagID = 0;

            // A value of -1 in TgA or TgB means the row has no tag, and the ID then stays 0.
            // Converting -1 straight to uint would throw an OverflowException, so the check has to
            // come first.
            if (ATagID != -1)
                ActTagID = Convert.ToUInt32(Rowdata["TgA"]);
            if (BTagID != -1)
                BndTagID = Convert.ToUInt32(Rowdata["TgB"]);
            UInt16 NoType = Convert.ToUInt16(Rowdata["NoType"]);
            UInt16 EnblCtrl = Convert.ToUInt16(Rowdata["EnblCtrl"]);
            UInt32 EnblTg = Convert.ToUInt32(Rowdata["EnblTg"]);
            UInt32 DoneTg = Convert.ToUInt32(Rowdata["DoneTg"]);
            UInt32 ErrTg = Convert.ToUInt32(Rowdata["ErrTg"]);
            byte OpertnType = Convert.ToByte(Rowdata["OpertnType"]);
            byte GrpNo = Convert.ToByte(Rowdata["GrpNo"]);
            bool _exist = false;
            bool _exist2 = false;
            uint _actRowIndx = 0;
            uint _BndRowIndx = 0;

            // The three columns are still converted, so a non-numeric cell throws, but every tuple
            // carries 0 for the enable, done and error tags.
            EnblTg = 0;
            DoneTg = 0;
            ErrTg = 0;

            byte gpNmbr = 0;
            // For these group, import and export codes, ObjID comes from the matching column
            // rather than from "No".
            if (TskCode == 8192)
            {
                gpNmbr = Convert.ToByte(Rowdata["GrpNmbr"]);
                ObjID = gpNmbr;
            }
            else if (TskCode == 9472)
            {
                gpNmbr = Convert.ToByte(Rowdata["ImprtTyp"]);
                ObjID = gpNmbr;
            }
            else if (TskCode == 9728)
            {
                gpNmbr = Convert.ToByte(Rowdata["ExprtTyp"]);
                ObjID = gpNmbr;
            }
            else if (TskCode == 3584)
            {
                // For 3584 the task code is rebuilt by MAKEUWORD from the key code and 14. The
                // later checks against 3584 match only if that rebuilt word still equals 3584.
                if (Rowdata.Table.Columns.Contains("NumKeyCode"))
                {
                    if (Rowdata["NumKeyCode"] != "" && !DBNull.Value.Equals(Rowdata["NumKeyCode"]))
                        taskid = Convert.ToByte(Rowdata["NumKeyCode"]);
                }
                ObjID = GrpNo;
                TskCode = CommonConstants.MAKEUWORD(taskid, 14);
            }


            // Codes 256 to 258 and 3584 act on the TriggerTagID field, while 5120 uses the fixed
            // ID 40. The data type lookup further down skips ID 40.
            if (TskCode == 256 || TskCode == 257 || TskCode == 258 || TskCode == 3584)
                ActTagID = Convert.ToUInt32(TriggerTagID); // act tag id
            else if (TskCode == 5120)
                ActTagID = 40;

            // For 4096 and 4352, ObjID becomes NoOfBlks, the number of entries to register.
            // Retentive entries are then made for that many items of the action tag, and then of
            // the bound tag.
            if (TskCode == 256 || TskCode == 5120 || TskCode == 3584)
                ObjID = ScrnNo;
            else if (TskCode == 4096 || TskCode == 4352)
            {
                ObjID = Convert.ToDouble(Rowdata["NoOfBlks"]);
                DataRow[] _ownTagData = TagDataTable.Select("TagID = '" + ActTagID + "'");


                if (_ownTagData.Length > 0)
                {
                    int _plcCode = Convert.ToInt32(_ownTagData[0]["PLCCode"]);
                    // A Dimen of "0" marks a scalar tag. A non-zero Dimen with PLCCode 0 takes the
                    // array path, and anything else takes the consecutive-ID path further down.
                    if (_ownTagData[0]["Dimen"].ToString() != "0" && _plcCode == 0)
                    {
                        int _ndmen = 0;
                        int ndmenX = 0;
                        int ndmenx = 0;
                        int ndem = 0;
                        int afTyp1 = Convert.ToInt32(Rowdata["AtgF1"]);
                        int afTyp2 = Convert.ToInt32(Rowdata["AtgF2"]);
                        int afTyp3 = Convert.ToInt32(Rowdata["AtgF3"]);
                        // Dimen may hold one, two or three sizes. "3,4" gives ndmenX 3 and ndmenx
                        // 4, with ndem left at 0. "5" gives ndmenX 5 only. Any other comma count
                        // leaves all three sizes at 0.
                        if (_ownTagData[0]["Dimen"].ToString().Contains(","))
                        {
                            string[] strdmen = _ownTagData[0]["Dimen"].ToString().Split(',');
                            if (strdmen.Length == 2)
                            {
                                ndmenX = Convert.ToInt32(strdmen[0]);
                                ndmenx = Convert.ToInt32(strdmen[1]);
                                _ndmen = ndmenX * ndmenx;
                            }
                            else if (strdmen.Length == 3)
                            {
                                ndmenX = Convert.ToInt32(strdmen[0]);
                                ndmenx = Convert.ToInt32(strdmen[1]);
                                ndem = Convert.ToInt32(strdmen[2]);
                                _ndmen = ndmenX * ndmenx * ndem;
                            }
                        }
                        else
                            ndmenX = Convert.ToInt32(_ownTagData[0]["Dimen"]);

                        int arrayindex = 0;
                        string elementname="";
                        ArrayList _arraybiview = new ArrayList();
                        // TryGetValue replaces the fresh list with the tag's element list. A tag
                        // with no entry in ArrayTagStructure registers nothing on this path.
                        if (ArrayTagStructure.TryGetValue(ActTagID, out _arraybiview))
                        {
                            int _virtualAddress = GetArrayVirtualTagID((int)ActTagID, afTyp1, afTyp2, afTyp3, ndmenX, ndmenx, ndem, ref arrayindex, ref elementname);
                            // When GetArrayVirtualTagID hands back the tag's own ID, the base tag
                            // is registered first. Then elements from index 0 are registered, up
                            // to ObjID of them or the end of the list, whichever comes first.
                            if (_virtualAddress == ActTagID)
                            {
                                if (_plcCode == 0)
                                {
                                    RetentiveTagEntryInLogic(_ownTagData[0], Convert.ToUInt32(m_screenNo));

                                    for (int arrayTagIndx = 0; arrayTagIndx < ObjID && arrayTagIndx < _arraybiview.Count; arrayTagIndx++)
                                    {
                                        ArrayStructForFP4 _bitViewData = (ArrayStructForFP4)_arraybiview[arrayTagIndx];
                                        int _actVirtualTag = Convert.ToInt32(_bitViewData.virtualAddress);
                                        DataRow _actTagdata = _ownTagData[0];
                                        RetentiveTagEntryInLogic_Array(_actVirtualTag, _actTagdata, m_screenNo, _bitViewData.SToffset);
                                    }


                                }

                            }
                            else
                            {
                                // Otherwise arrayindex, set by reference, picks the starting
                                // element. Registration begins at the first element whose
                                // arrayIndex matches it, and _virtualok then takes every later
                                // element. For example, with ObjID 3, arrayindex 5 and elements
                                // numbered 0 to 9, elements 5, 6 and 7 are registered.
                                bool _virtualok = false;
                                int ii = 0; int _tagcnt;
                                for (_tagcnt = 0; ii < _arraybiview.Count && _tagcnt < ObjID; ii++)
                                {
                                    ArrayStructForFP4 _bitViewData = (ArrayStructForFP4)_arraybiview[ii];
                                    if (arrayindex == _bitViewData.arrayIndex || _virtualok == true)
                                    {
                                        int _actVirtualTag = Convert.ToInt32(_bitViewData.virtualAddress);
                                        DataRow _actTagdata = _ownTagData[0];
                                        RetentiveTagEntryInLogic_Array(_actVirtualTag, _actTagdata, m_screenNo, _bitViewData.SToffset);
                                        _virtualok = true;

                                        _tagcnt++;
                                    }
                                }
                            }



                        }

                    }
                    else
                    {
                        // For a scalar or PLC tag, the tags are treated as consecutive IDs. With
                        // ActTagID 100 and ObjID 3, the IDs 100, 101 and 102 are looked up, and
                        // only rows with PLCCode 0 get a retentive entry.
                        for (int arrayTagIndx = 0; arrayTagIndx < ObjID; arrayTagIndx++)
                        {
                            int _actVirtualTag = Convert.ToInt32(ActTagID + arrayTagIndx);
                            DataRow[] _actTagIDData = TagDataTable.Select("TagID = '" + _actVirtualTag + "'");
                            foreach (DataRow _actTagdata in _actTagIDData)
                            {
                                int _actPLCCode = Convert.ToInt32(_actTagdata["PLCCode"]);
                                if (_actPLCCode == 0)
                                    RetentiveTagEntryInLogic(_actTagdata, Convert.ToUInt32(m_screenNo));
                            }

                        }

                    }
                }
                // The bound tag goes through the same three cases, using its own BtgF1 to BtgF3
                // columns.
                DataRow[] _ownTagData1 = TagDataTable.Select("TagID = '" + BndTagID + "'");

                if (_ownTagData1.Length > 0)
                {
                    int _plcCode = Convert.ToInt32(_ownTagData1[0]["PLCCode"]);
                    if (_ownTagData1[0]["Dimen"].ToString() != "0" && _plcCode == 0)
                    {
                        int _ndmen = 0;
                        int ndmenX = 0;
                        int ndmenx = 0;
                        int ndem = 0;
                        int afTyp1 = Convert.ToInt32(Rowdata["BtgF1"]);
                        int afTyp2 = Convert.ToInt32(Rowdata["BtgF2"]);
                        int afTyp3 = Convert.ToInt32(Rowdata["BtgF3"]);
                        if (_ownTagData1[0]["Dimen"].ToString().Contains(","))
                        {
                            string[] strdmen = _ownTagData1[0]["Dimen"].ToString().Split(',');
                            if (strdmen.Length == 2)
                            {
                                ndmenX = Convert.ToInt32(strdmen[0]);
                                ndmenx = Convert.ToInt32(strdmen[1]);
                                _ndmen = ndmenX * ndmenx;
                            }
                            else if (strdmen.Length == 3)
                            {
                                ndmenX = Convert.ToInt32(strdmen[0]);
                                ndmenx = Convert.ToInt32(strdmen[1]);
                                ndem = Convert.ToInt32(strdmen[2]);
                                _ndmen = ndmenX * ndmenx * ndem;
                            }
                        }
                        else
                            ndmenX = Convert.ToInt32(_ownTagData1[0]["Dimen"]);

                        int arrayindex = 0;
                        string elementname = "";
                        ArrayList _arraybiview = new ArrayList();

                        if (ArrayTagStructure.TryGetValue(BndTagID, out _arraybiview))
                        {
                            int _virtualAddress = GetArrayVirtualTagID((int)BndTagID, afTyp1, afTyp2, afTyp3, ndmenX, ndmenx, ndem, ref arrayindex, ref elementname);
                            if (_virtualAddress == BndTagID)
                            {

                                // Reaching this branch already requires PLCCode 0, so the base
                                // bound tag is registered without a further check.
                                RetentiveTagEntryInLogic(_ownTagData1[0], Convert.ToUInt32(m_screenNo));

                                for (int arrayTagIndx = 0; arrayTagIndx < ObjID && arrayTagIndx < _arraybiview.Count; arrayTagIndx++)
                                {
                                    ArrayStructForFP4 _bitViewData = (ArrayStructForFP4)_arraybiview[arrayTagIndx];
                                    int _actVirtualTag = Convert.ToInt32(_bitViewData.virtualAddress);
                                    DataRow _actTagdata = _ownTagData1[0];
                                    RetentiveTagEntryInLogic_Array(_actVirtualTag, _actTagdata, m_screenNo, _bitViewData.SToffset);
                                }

                            }
                            else
                            {
                                bool _virtualok = false;
                                int ii = 0; int _tagcnt;
                                for (_tagcnt = 0; ii < _arraybiview.Count && _tagcnt < ObjID; ii++)
                                {
                                    ArrayStructForFP4 _bitViewData = (ArrayStructForFP4)_arraybiview[ii];
                                    if (arrayindex == _bitViewData.arrayIndex || _virtualok == true)
                                    {
                                        int _actVirtualTag = Convert.ToInt32(_bitViewData.virtualAddress);
                                        DataRow _actTagdata = _ownTagData1[0];
                                        RetentiveTagEntryInLogic_Array(_actVirtualTag, _actTagdata, m_screenNo, _bitViewData.SToffset);
                                        _virtualok = true;

                                        _tagcnt++;
                                    }
                                }
                            }



                        }

                    }
                    else
                    {
                        // Consecutive bound IDs start at BndTagID. With no bound tag this means 0
                        // upward, and only rows that exist with PLCCode 0 are registered.
                        for (int arrayTagIndx = 0; arrayTagIndx < ObjID; arrayTagIndx++)
                        {
                            int _actVirtualTag = Convert.ToInt32(BndTagID + arrayTagIndx);
                            DataRow[] _actTagIDData = TagDataTable.Select("TagID = '" + _actVirtualTag + "'");
                            foreach (DataRow _actTagdata in _actTagIDData)
                            {
                                int _actPLCCode = Convert.ToInt32(_actTagdata["PLCCode"]);
                                if (_actPLCCode == 0)
                                    RetentiveTagEntryInLogic(_actTagdata, Convert.ToUInt32(m_screenNo));
                            }
                        }

                    }
                }
            }

            // For 257, ObjID becomes the screen after m_screenNo in _ScrnnoList. With the list
            // [1,4,7], screen 4 gives 7. On the last screen, or a screen not in the list, ObjID
            // keeps the row's "No" value.
            if (TskCode == 257)
            {
                int ScrnNoindx = _ScrnnoList.IndexOf(Convert.ToInt32(m_screenNo));
                if (ScrnNoindx != -1)
                {
                    if (ScrnNoindx < (_ScrnnoList.Count - 1))
                    {
                        ObjID = _ScrnnoList[ScrnNoindx + 1];
                    }
                }
            }
            // For 258, the previous screen is used instead: with [1,4,7], screen 4 gives 1. Screen
            // 1, or a screen missing from the list, leaves ObjID unchanged.
            if (TskCode == 258)
            {
                int ScrnNoindx = _ScrnnoList.IndexOf(Convert.ToInt32(m_screenNo));
                if (ScrnNoindx != -1)
                {
                    if (ScrnNoindx > 0)
                    {
                        ObjID = _ScrnnoList[ScrnNoindx - 1];
                    }
                }
            }
            // The declared IDs are kept because GetArrayTagData may replace them with element
            // addresses. The data type lookups below then read the declared tag's row whenever a
            // replacement happened.
            uint ATagID1 = ActTagID;
            uint BTagID1 = BndTagID;
            // This picks up the rows of both tags in a single select. When a tag is absent its ID
            // is 0, so the filter also asks for tag 0.
            DataRow[] rows = TagDataTable.Select("TagID = '" + ActTagID + "' OR TagID = '" + BndTagID + "'");
            
            if (Task_info.Columns.Contains("ATgIsTA"))
            {
                // The returned array has two slots, for action and bound. A non-zero slot replaces
                // that tag ID and sets its _exist flag.
                int[] _virtualAddressArray = GetArrayTagData(rows, m_screenNo, Convert.ToInt32(ActTagID), Convert.ToInt32(BndTagID), Rowdata);

                if (_virtualAddressArray[0] != 0)
                {
                    ActTagID = (uint)_virtualAddressArray[0];
                    _exist = true;
                }
                if (_virtualAddressArray[1] != 0)
                {
                    BndTagID = (uint)_virtualAddressArray[1];
                    _exist2 = true;
                }
                // LogicTagEntry runs only when neither tag resolved to an element address, or when
                // the task table has no ATgIsTA column at all.
                if (_virtualAddressArray[0] == 0 && _virtualAddressArray[1] == 0)
                    LogicTagEntry(rows, m_screenNo);
            }

            else
                LogicTagEntry(rows, m_screenNo);

            UInt32 ActTagDataType = 0;
            UInt32 BndTagDataType = 0;
            UInt32 ActTagnoOfBytes = 0;
            UInt32 BndTagnoOfBytes = 0;
            double _valRange = 0;

            // A tag ID of 0 and the fixed ID 40 both leave the action data type at 0. A tag that
            // is not found in TagDataTable also leaves it at 0.
            if (ActTagID != 0 && ActTagID != 40)
            {
                DataRow[] ActtagRows;
                if (_exist)
                {
                    ActtagRows = TagDataTable.Select("TagID = '" + ATagID1 + "'");
                }
                else
                {
                    ActtagRows = TagDataTable.Select("TagID = '" + ActTagID + "'");
                }
                if (ActtagRows.Length != 0)
                {
                    ActTagnoOfBytes = Convert.ToUInt32(ActtagRows[0]["NoOfBytes"]);
                    UInt16 plcCode = Convert.ToUInt16(ActtagRows[0]["PLCCode"]);

                    // For these five PLC codes the byte width decides the type: 4 bytes gives 18
                    // and 1 byte gives 16. Any other width falls back to TagDataType, the same
                    // call every other PLC code uses.
                    if (plcCode == 9 ||
                        plcCode == 90 ||
                        plcCode == 132 ||
                        plcCode == 201 ||
                        plcCode == 44)
                    {
                        if (ActTagnoOfBytes == 4)
                        {
                            ActTagDataType = 18;
                        }
                        else if (ActTagnoOfBytes == 1)
                        {
                            ActTagDataType = 16;
                        }
                        else
                        {
                            string tagType = Convert.ToString(ActtagRows[0]["DType"]);
                            UInt16 TgType = Convert.ToUInt16(ActtagRows[0]["TgType"]);
                            ActTagDataType = Convert.ToUInt32(TagDataType(tagType, TgType, plcCode));
                        }
                    }
                    else
                    {
                        string tagType = Convert.ToString(ActtagRows[0]["DType"]);
                        UInt16 TgType = Convert.ToUInt16(ActtagRows[0]["TgType"]);
                        ActTagDataType = Convert.ToUInt32(TagDataType(tagType, TgType, plcCode));
                    }
                }
            }
            // The bound tag's data type follows the same rules. Bound tags have no exclusion for
            // ID 40.
            if (BndTagID != 0)
            {
                DataRow[] BndTagRows;
                if (_exist2)
                {
                    BndTagRows = TagDataTable.Select("TagID = '" + BTagID1 + "'");
                }
                else
                {
                    BndTagRows = TagDataTable.Select("TagID = '" + BndTagID + "'");
                }
                if (BndTagRows.Length != 0)
                {
                    BndTagnoOfBytes = Convert.ToUInt32(BndTagRows[0]["NoOfBytes"]);
                    UInt16 plcCode = Convert.ToUInt16(BndTagRows[0]["PLCCode"]);

                    if (plcCode == 9 ||
                        plcCode == 90 ||
                        plcCode == 132 ||
                        plcCode == 201 ||
                        plcCode == 44)
                    {
                        if (BndTagnoOfBytes == 4)
                        {
                            BndTagDataType = 18;
                        }
                        else if (BndTagnoOfBytes == 1)
                        {
                            BndTagDataType = 16;
                        }
                        else
                        {
                            string tagType = Convert.ToString(BndTagRows[0]["DType"]);
                            UInt16 TgType = Convert.ToUInt16(BndTagRows[0]["TgType"]);
                            BndTagDataType = Convert.ToUInt32(TagDataType(tagType, TgType, plcCode));
                        }
                    }
                    else
                    {
                        string tagType = Convert.ToString(BndTagRows[0]["DType"]);
                        UInt16 TgType = Convert.ToUInt16(BndTagRows[0]["TgType"]);
                        BndTagDataType = Convert.ToUInt32(TagDataType(tagType, TgType, plcCode));
                    }
                }
            }

            // The packed word holds the action type in bits 0 to 7, the bound type in bits 8 to 15
            // and NoType from bit 16. For example, types 18 and 16 with NoType 2 give 18 + 4096 +
            // 131072 = 135186. Nothing is masked, so a type above 255 would spill into the next
            // field.
            uint fp0A22DataTypeInfo = ActTagDataType;
            fp0A22DataTypeInfo |= ((BndTagDataType) << 8);
            uint noTypeInfo = Convert.ToUInt32(NoType);
            fp0A22DataTypeInfo |= (noTypeInfo << 16);

            // This runs after the types are packed, so the packed word still describes the tags
            // resolved above. ActTagID then becomes the screen number and BndTagID the grpIndx of
            // the named email group.
            if (TskCode == 8960)
            {
                ActTagID = Convert.ToUInt32(ScrnNo);
                string Email_group_name = Convert.ToString(Rowdata["EmailGrpName"]);
                try
                {
                    if (Email_group_name != null)
                    {
                        if (EmailGroup_Table != null)
                        {
                            // Quotes in the group name are doubled so that the name stays one
                            // literal in the filter expression. If several groups match, the last
                            // one wins.
                            DataRow[] EmailGroup_Selected_Rows = EmailGroup_Table.Select("grpName = '" + Email_group_name.Replace("'", "''") + "'");
                            foreach (DataRow r in EmailGroup_Selected_Rows)
                            {
                                BndTagID = Convert.ToUInt32(r["grpIndx"]);
                            }
                        }
                    }
                }
                catch (Exception e) { }
            }
            // For 768 and 1024, the value range comes from ValRnge when that column exists, and
            // otherwise stays 0. BndTagID is reused as a flag: 1 when the row's ObjId is a key of
            // dictShapeIDs, else 0.
            if (TskCode == 768 || TskCode == 1024)
            {
                if (Rowdata.Table.Columns.Contains("ValRnge"))
                {
                    _valRange = Convert.ToDouble(Rowdata["ValRnge"]);
                }

                int colIndx = Convert.ToInt32(Rowdata["ObjId"]);
                if (dictShapeIDs.ContainsKey(colIndx))
                    BndTagID = 1;
                else
                    BndTagID = 0;
            }


            // Every value is wrapped in single quotes, and each tuple ends with "),". The
            // accumulated text therefore has a comma after its last tuple.
            Prjtskval.Append("('" + TaskID + "','" + TskCode + "','" + ActTagID + "','" + BndTagID + "','" + ObjID + "','" +
                             fp0A22DataTypeInfo + "','" + DoneTg + "','" + EnblTg + "','" + ErrTg + "','" + m_screenNo + "','" +
                             TaskType + "','" + _valRange + "'),");
        }
        mytransaction.Commit();
    }

    /// <summary>
    /// Maps an on-click label to 0 through 4, and the match is exact and case-sensitive. Any other
    /// text gives 0, the same as "No Action", and so does a null label, which falls to the default
    /// case.
    /// </summary>
    private ushort OnClickActionIndex(string Action)
    {
        ushort _indx = 0;
        switch (Action)
        {
            case "No Action":
                _indx = 0;
                break;
            case "Reverse":
                _indx = 1;
                break;
            case "Zoom In":
                _indx = 2;
                break;
            case "Zoom Out":
                _indx = 3;
                break;
            case "Color":
                _indx = 4;
                break;
            default:
                break;
        }
        return _indx;
    }

    /// <summary>
    /// Appends the off-state tuple for button ObjectID to bitbuttonpro and returns the text ID it
    /// used. Only the first matching row of each table is read. The gradient, click and hover
    /// colours are taken from the on-state row, so both states carry the same values.
    /// </summary>
    private int SPL_Button_OFF(DataSet xmlTextObjDataSet, uint Screen_no, UInt16 _objType, uint ObjectID)
    {
        DataTable off_tt = xmlTextObjDataSet.Tables["OffTextInfo"];
        DataRow[] off_rows = off_tt.Select("ObjID = '" + ObjectID + "'");
        DataTable on_tt = xmlTextObjDataSet.Tables["OnTextInfo"];
        DataRow[] on_rows = on_tt.Select("ObjID = '" + ObjectID + "'");

        // The transaction brackets the state build and is committed before the method returns.
        SQLiteTransaction mytransaction = m_dbConnection.BeginTransaction();
        int labeltype = 0;
        string Img_Name = string.Empty;
        string ImageName = string.Empty;
        UInt32 LabelTxtColor = 0;
        ushort lblType = 0;
        uint backgroundcol = 0;
        string offTxtCol = "";
        string Off_Txt_ChrFaceNm = string.Empty;
        UInt32 TxtColIndx = 0;
        string fontsize = string.Empty;
        int FontID = 0;
        int StateID = 0;
        ushort FontStyleID = 0;
        int LabelYesNo = 0;
        int LblTxtPtrn = 0; int OnLblTxtPtrn = 0;
        UInt32 gradcolor = 0, OnClickcolor = 0, Mousecolor = 0;
        ushort OnClickAction = 0;
        string Onclick = "";
        int Gradient = 0;
        int MouseHover = 0;

        if (off_rows.Length > 0)
        {
            // The raw image name goes into imglist once, with duplicates skipped. The tuple itself
            // carries the name returned by FilterImageName.
            Img_Name = off_rows[0]["ImgNm"].ToString();
            ImageName = FilterImageName(Img_Name);
            if (Img_Name != "")
            {
                if (!imglist.Contains(Img_Name))
                {
                    imglist.Add(Img_Name);
                }
            }

            // The shared state counter advances only when an off row exists. Without one, StateID
            // stays 0.
            StateID = ++iButtonStateID;
            LabelTxtColor = Convert.ToUInt32(off_rows[0]["LblTxtBgCol"]);
            TxtColIndx = Convert.ToUInt32(off_rows[0]["TxtColIndx"]);
            Off_Txt_ChrFaceNm = Convert.ToString(off_rows[0]["OffTxtChrFaceNm"]);
            fontsize = FontSzFormat(off_rows[0]["OffTxtFntSz"].ToString());
            FontStyleID = Convert.ToUInt16(off_rows[0]["OffTxtFntStyle"]);
            LblTxtPtrn= Convert.ToUInt16(off_rows[0]["LblTxtPtrn"]);
        }
        if (on_rows.Length > 0)
        {
            gradcolor = Convert.ToUInt32(on_rows[0]["GradientCol"]);
            OnClickcolor = Convert.ToUInt32(on_rows[0]["OnClickActionCol"]);
            Mousecolor = Convert.ToUInt32(on_rows[0]["MouseHoverCol"]);
            OnLblTxtPtrn = Convert.ToUInt16(on_rows[0]["LblTxtPtrn"]);
        }
        DataTable objinf_tt = xmlTextObjDataSet.Tables["ObjInfo"];
        DataRow[] objinf_rows = objinf_tt.Select("ObjID = '" + ObjectID + "'");
        if (objinf_rows.Length > 0)
        {
            labeltype = Convert.ToInt32(objinf_rows[0]["BtnStyle"]);
            lblType = Convert.ToUInt16(objinf_rows[0]["Border"]);
            LabelYesNo = Convert.ToUInt16(objinf_rows[0]["Lbl"]);
            if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                Gradient=Convert.ToInt32(objinf_rows[0]["Gradient"]);
            else
                Gradient = 0;

           // A label text pattern on either state turns the gradient off.
           if(LblTxtPtrn!=0 || OnLblTxtPtrn!=0)
           {
            Gradient = 0;
           }    

            if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("OnClickAction"))
                Onclick = Convert.ToString(objinf_rows[0]["OnClickAction"]);
            else
                Onclick = "No Action";

            OnClickAction = OnClickActionIndex(Onclick);

             if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("MouseHover"))
                MouseHover = Convert.ToInt32(objinf_rows[0]["MouseHover"]);
             else
                 MouseHover = 0;

            // isTransparent is a field. When the button has no ObjInfo row, the value left by the
            // previous button is used.
            isTransparent = Convert.ToString(objinf_rows[0]["Trans"]);
        }

        string gbackgroundfil = TrueRGBSupportColor(LabelTxtColor);

        // A transparent button gets the background "transparent", no gradient and border 0. Any
        // other button has its border forced to 1, whatever the Border column held.
        if (isTransparent == "True")
        {
            gbackgroundfil = "transparent";
            Gradient = 0;
            lblType = 0;

        }
        else
        {
            lblType = 1;

        }
        offTxtCol = TrueRGBSupportColor(backgroundcol);
        string offlineTxtcol = TrueRGBSupportColor(TxtColIndx);
        string offTxtCol1 = TrueRGBSupportColor(gradcolor);
        string OnClickActionCol = "";
        OnClickActionCol = TrueRGBSupportColor(OnClickcolor);
        string MouseHoverCol = string.Empty;
        MouseHoverCol = TrueRGBSupportColor(Mousecolor);

        // Each call consumes the next shared text ID. The same value is written into the tuple and
        // returned to the caller.
        FontID = ++iTextID;
        // The tuple holds 23 values. The second value is '0' here and '1' in SPL_Button_ON, which
        // tells the off and on rows of the same ObjectID apart.
        bitbuttonpro.Append("('" + StateID + "','0','" + labeltype + "','" + gbackgroundfil + "','" + lblType + "','" + offTxtCol + "','" + ImageName + "','0','0','" + FontID + "','" + ObjectID + "','"
                            + LabelYesNo + "','" + offlineTxtcol + "','0','" + fontsize + "','0','" + FontStyleID + "','" + Gradient + "','" + offTxtCol1 + "','" + OnClickAction + "',"
                                +"'"+MouseHoverCol+"'"+",'"+OnClickActionCol+"'" + ",'" + MouseHover + "'),");
        mytransaction.Commit();
        return FontID;

    }

    /// <summary>
    /// Appends the on-state tuple and returns the text ID it used. It also sets the fields
    /// DataTagID, FeedbackTagID, ControlTagID and Borderindx, and registers the data and control
    /// tags with the screen. labelyesno is written only when an ObjInfo row exists, and otherwise
    /// keeps the caller's value.
    /// </summary>
    private int SPL_Button_ON(DataSet xmlTextObjDataSet, uint Screen_no, UInt16 _objType, uint ObjectID, ref int labelyesno)
    {
        DataTable on_tt = xmlTextObjDataSet.Tables["OnTextInfo"];
        DataRow[] on_rows = on_tt.Select("ObjID = '" + ObjectID + "'");
        DataTable off_tt = xmlTextObjDataSet.Tables["OffTextInfo"];
        DataRow[] off_rows = off_tt.Select("ObjID = '" + ObjectID + "'");

        SQLiteTransaction mytransaction = m_dbConnection.BeginTransaction();
        int tb_LabelTypeID = 1;
        string tb_Img_Name = string.Empty;
        string ImageName = string.Empty;
        UInt32 tb_LabelTxtColor = 0;
        ushort tb_LableType = 0;
        uint Labelbcolor = 0;
        string offbilledgrados = "";
        string tb_OnTxtColIndx = "";
        UInt32 TxtColIndx = 0;
        string tb_onTxt_ChrFaceNm = string.Empty;
        string tb_fontsize1 = string.Empty;
        ushort tb_OntxtFntStyle = 0;
        int tb_ParamsID = 0;
        int tb_label_boxID = 0;
        int tb_offonID = 0;
        int tb_ParamsID1 = 0;
        int LblTxtPtrn = 0;
        UInt32 gradcolor = 0, OnClickcolor = 0, Mousecolor = 0;
        ushort OnClickAction = 0;
        string Onclick="";
        int Gradient = 0;
        int MouseHover = 0;

        if (on_rows.Length > 0)
        {
            tb_Img_Name = on_rows[0]["ImgNm"].ToString();
            ImageName = FilterImageName(tb_Img_Name);
            if (tb_Img_Name != "")
            {
                if (!imglist.Contains(tb_Img_Name))
                {
                    imglist.Add(tb_Img_Name);
                }
            }

            // The next state ID becomes the tuple's first value. tb_offonID is overwritten later
            // with the new text ID.
            tb_offonID = ++iButtonStateID;
            tb_ParamsID = tb_offonID;
            tb_LabelTxtColor = Convert.ToUInt32(on_rows[0]["LblTxtBgCol"]);
            TxtColIndx = Convert.ToUInt32(on_rows[0]["TxtColIndx"]);
            tb_onTxt_ChrFaceNm = Convert.ToString(on_rows[0]["OnTxtChrFaceNm"]);
            tb_fontsize1 = FontSzFormat(on_rows[0]["OnTxtFntSz"].ToString());
            tb_OntxtFntStyle = Convert.ToUInt16(on_rows[0]["OnTxtFntStyle"]);
            gradcolor=Convert.ToUInt32(on_rows[0]["GradientCol"]);
            OnClickcolor=Convert.ToUInt32(on_rows[0]["OnClickActionCol"]);
            Mousecolor=Convert.ToUInt32(on_rows[0]["MouseHoverCol"]);
             LblTxtPtrn = Convert.ToInt32(on_rows[0]["LblTxtPtrn"]);
        }
        if (off_rows.Length > 0)
        {
            // The off row's text pattern is read only to decide whether the gradient is turned
            // off.
            tb_ParamsID1 = Convert.ToInt32(off_rows[0]["LblTxtPtrn"]);
        }
        DataTable objinf_tt = xmlTextObjDataSet.Tables["ObjInfo"];
        DataRow[] objinf_rows = objinf_tt.Select("ObjID = '" + ObjectID + "'");
        if (objinf_rows.Length > 0)
        {
            tb_label_boxID = Convert.ToInt32(objinf_rows[0]["BtnStyle"]);
            tb_LableType = Convert.ToUInt16(objinf_rows[0]["Border"]);
            Borderindx = tb_LableType;
                 labelyesno = Convert.ToUInt16(objinf_rows[0]["Lbl"]);

            if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                Gradient=Convert.ToInt32(objinf_rows[0]["Gradient"]);
            else
                Gradient = 0;

              if(LblTxtPtrn!=0 || tb_ParamsID1!=0)
              {
                  Gradient=0;
              }

               if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("OnClickAction"))
                   Onclick=Convert.ToString(objinf_rows[0]["OnClickAction"]);
               else
                   Onclick="No Action";

                   OnClickAction=OnClickActionIndex(Onclick);

                   if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("MouseHover"))
                    MouseHover=Convert.ToInt32(objinf_rows[0]["MouseHover"]);
                   else
                       MouseHover = 0;

            // A data tag of -1 means none and becomes 0, while a positive ID is registered with
            // the screen. When ATgIsTA is present and true, the row is passed along as well and
            // _istagApresentForArray is set. This method never clears that flag.
            DataTagID = Convert.ToInt32(objinf_rows[0]["IDTgID"]);
            FeedbackTagID = Convert.ToInt32(objinf_rows[0]["FBTag"]);
            string _isHiddenTagEnabled = Convert.ToString(objinf_rows[0]["ShwHdEnblTsk"]);
            // The control tag counts only when ShwHdEnblTsk reads "True", and otherwise it is 0. A
            // positive control tag is also registered with the screen.
            if (_isHiddenTagEnabled == "True")
            { ControlTagID = Convert.ToInt32(objinf_rows[0]["EnblBitTgID"]); }
            else
            {
                ControlTagID = 0;
            }
            if (DataTagID == -1)
            {
                DataTagID = 0;
            }
            else if (DataTagID > 0)
            {
                if (xmlTextObjDataSet.Tables["ObjInfo"].Columns.Contains("ATgIsTA"))
                {
                    if (Convert.ToBoolean(objinf_rows[0]["ATgIsTA"]))
                    {
                        _istagApresentForArray = true;
                        Write_ScreenTag(Screen_no, DataTagID, objinf_rows[0]);
                    }
                    else
                        Write_ScreenTag(Screen_no, DataTagID);

                }
                else
                    Write_ScreenTag(Screen_no, DataTagID);
            }
            if (ControlTagID == -1)
            {
                ControlTagID = 0;
            }
            else if (ControlTagID > 0)
            {
                Write_ScreenTag(Screen_no, ControlTagID);
            }

            isTransparent = Convert.ToString(objinf_rows[0]["Trans"]);
        }

        string gLabelbcolor = TrueRGBSupportColor(tb_LabelTxtColor);
        // The transparency rule matches SPL_Button_OFF, and Borderindx is kept equal to the border
        // written into the tuple.
        if (isTransparent == "True")
        {
            gLabelbcolor = "transparent";
            Gradient = 0;
            Borderindx = 0;
            tb_LableType = 0;
        }
        else
        {
            Borderindx = 1;
            tb_LableType = 1;
        }

        string Labelbcol = TrueRGBSupportColor(Labelbcolor);
        tb_OnTxtColIndx = TrueRGBSupportColor(TxtColIndx);

        offbilledgrados = TrueRGBSupportColor(gradcolor);
        string OnClickAcitonCol = "";
        OnClickAcitonCol = TrueRGBSupportColor(OnClickcolor);

         string MouseHovercol = string.Empty;
       MouseHovercol = TrueRGBSupportColor(Mousecolor);

        // This increments iTextID once. The new value becomes the tuple's text ID and is also the
        // value returned.
        iTextID = ++iTextID;
        tb_offonID = iTextID;
        bitbuttonpro.Append("('" + tb_ParamsID + "','" + tb_LabelTypeID + "','" + tb_label_boxID + "','" + gLabelbcolor + "','" + tb_LableType + "','" + Labelbcol + "','" + ImageName + "','0','0','" + tb_offonID + "','"
                            + ObjectID + "','" + labelyesno + "','" + tb_OnTxtColIndx + "','0','" + tb_fontsize1 + "','0','" + tb_OntxtFntStyle + "','" 
                            + Gradient + "','" + offbilledgrados + "','" + OnClickAction + "','" + MouseHovercol + "','" + OnClickAcitonCol  + "','" + MouseHover + "'),");
        mytransaction.Commit();
        return iTextID;
    }

    /// <summary>
    /// Normalises a font size to a dot decimal separator. "10,5" and "10'5" both give "10.5". A
    /// string containing commas has only its commas replaced, and any apostrophes stay.
    /// </summary>
    private string FontSzFormat(string strFontData)
    {
        if (strFontData.Contains(","))
        {
            strFontData = strFontData.Replace(",", ".");
        }
        else if (strFontData.Contains("'"))
        {
            strFontData = strFontData.Replace("'", ".");
        }
        return strFontData;
    }
}
