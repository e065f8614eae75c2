/*
 * Turns tag rows from the project's tag tables into text rows for a logic-tag table and an
 * internal array-memory table. Each row is a quoted, comma-terminated tuple appended to LogicTags
 * or strArraySMem. Logstr, checkServerTag and lstInternalArrayTags are kept across calls and
 * record what has already been written, so a tag that a later call sees again is skipped. The
 * three entry methods differ in where they get a tag's offset: dictTagOffset, an array element
 * found through ArrayTagStructure, or dictTagOffset with a cap on how many rows are read.
 * Fetch_TagInfo loads the tag XML into TagDataTable and caches the IDs of fixed system addresses;
 * Write_Project_Task reads the task XML and runs power-on and global tasks; the rest are type-code
 * and array-size helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Collections;

namespace ClassList;

/// <summary>
/// This class is for carrying out the database conversion
/// for a given firmware version
/// </summary>
public partial class SqliteConvert
{
    /// <summary>
    /// For logic tag entry
    /// </summary>
    /// <param name="tagtyp"></param>
    /// <param name="_PowerScreenNo"></param>
    private void LogicTagEntry(DataRow[] tagtyp1, UInt32 _PowerScreenNo)
    {
        double offsetVal = 0;
        int AlarmUsedOrnot;
        double _lSMOffset = 0;
        UInt16 trgType = 0;
        UInt16 plcCode = 0;
        byte temp = 0;
        byte isStructorArrayTag;
        int passId;
        // Each row is keyed by its TagID and the screen number passed in. The key is added to
        // Logstr only when a logic row is actually written.
        foreach (DataRow tagdata in tagtyp1)
        {
            LogicStruct logct = new LogicStruct();
            temp = 0;
            isStructorArrayTag = 0;
            passId = Convert.ToInt32(tagdata["TagID"]);
            logct._Tagid = passId;
            logct.ScreenNo = _PowerScreenNo;

            // Logstr holds keys from earlier rows and earlier calls. A tag already written for
            // this screen is skipped completely, including the array-memory step at the end.
            if (!Logstr.Contains(logct))
            {
                // On a miss, TryGetValue leaves _lSMOffset at its default of 0. Every "_lSMOffset
                // > 0" check below then drops the tag.
                dictTagOffset.TryGetValue(Convert.ToUInt32(passId), out _lSMOffset);

                // The flag combines two lists: 1 means logger only, 2 means alarm only, 3 means
                // both, 0 means neither. For example, a tag in both AlarmusedTags and LoggerTag
                // gets 3.
                if (AlarmusedTags.Contains(passId) && LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 3;
                else if (AlarmusedTags.Contains(passId))
                    AlarmUsedOrnot = 2;
                else if (LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 1;
                else
                    AlarmUsedOrnot = 0;
                string dt = Convert.ToString(tagdata["DType"]);
                trgType = Convert.ToUInt16(tagdata["TgType"]);
                plcCode = Convert.ToUInt16(tagdata["PLCCode"]);
                UInt16 strtnType = Convert.ToUInt16(tagdata["StrtnBlkType"]);
                UInt16 isRettn = Convert.ToUInt16(tagdata["IsRetR"]);
                string ArrDim = Convert.ToString(tagdata["Dimen"]);
                string ArrTgInfo = Convert.ToString(tagdata["ArrTgInfo"]);
                
                // For structure purpose 
                string strStruct = Convert.ToString(tagdata["StructureName"]);
                string strStructObj = Convert.ToString(tagdata["StructureObjName"]);
                // temp, the sixth tuple column, is 1 only when StrtnBlkType is 1, IsRetR is 0 and
                // PLCCode is 0. In every other case it stays at the 0 set at the top of the loop.
                if (strtnType == 1 && isRettn == 0 && plcCode == 0)
                {
                    temp = 1;
                }
                // A structure name that is non-empty and not "0" marks the row at once. Otherwise
                // the array test runs, and the order matters there. A Dimen containing a comma
                // short-circuits before Convert.ToInt32, so "2,3" is never parsed. A Dimen without
                // a comma must parse as an integer or the conversion throws.
                if (strStruct != null && strStruct.Length > 0 && strStruct != "0")
                {
                    //// for structure tags
                    isStructorArrayTag = 1;
                }
                // for array tags
                else if (ArrDim.Contains(",") || Convert.ToInt32(tagdata["Dimen"]) > 0 || ArrTgInfo.Length > 1)
                {
                    isStructorArrayTag = 1;
                }

                // The type code comes from TagDataType, which lets TgType 49 with a non-zero
                // PLCCode override the type name.
                byte _datatype = this.TagDataType(dt, trgType, plcCode);
                // Screens 64000 through 64099 share checkServerTag. A tag is therefore handled
                // once across that whole range, and its row always carries 65535 as the screen
                // value rather than _PowerScreenNo.
                if (_PowerScreenNo >= 64000 && _PowerScreenNo <= 64099)
                {
                    // for PLC/HMI/Server Group Data 
                    if (!this.checkServerTag.Contains(passId))
                    {
                        this.checkServerTag.Add(passId);
                        // A row is written only with a positive offset and a PLCCode other than
                        // 187.
                        if (_lSMOffset > 0 && plcCode != 187)
                        {
                            UInt32 ser = 65535;
                            // Tuple column order: screen, tag ID, type code, offset, alarm/logger
                            // flag, temp, struct-or-array flag.
                            LogicTags.Append("('" + ser + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "','" + AlarmUsedOrnot + "','" + temp + "','" + isStructorArrayTag + "'),");
                            Logstr.Add(logct);

                        }
                    }
                }
                else
                {
                    // for Control Category Tags
                    if (_PowerScreenNo == 65535 && !this.checkServerTag.Contains(passId))
                    {
                        this.checkServerTag.Add(passId);
                        if (_lSMOffset > 0 && plcCode != 187)
                        {
                            UInt32 ser = 65535;
                            LogicTags.Append("('" + ser + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "','" + AlarmUsedOrnot + "','" + temp + "','" + isStructorArrayTag + "'),");
                            Logstr.Add(logct);
                        }
                    }
                    else if (_PowerScreenNo != 65535)
                    {
                        if (_lSMOffset > 0 && plcCode != 187)
                        {
                            LogicTags.Append("('" + _PowerScreenNo + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "','" + AlarmUsedOrnot + "','" + temp + "','" + isStructorArrayTag + "'),");
                            Logstr.Add(logct);
                        }
                    }
                }
                // fetch a list that contains only internal array tags
                if (_lSMOffset > 0 && isStructorArrayTag == 1 && plcCode == 0)
                {
                    stPLCArrayData arrayStruct = new stPLCArrayData();
                    arrayStruct.BaseTagID = passId;
                    arrayStruct.VirtualTagID = passId;
                    arrayStruct.DataType = _datatype;
                    arrayStruct.offset = _lSMOffset;

                    // lstInternalArrayTags keeps the array row unique across all screens and
                    // calls. For example, a tag reached from two screens gets two logic rows but
                    // only one array-memory row.
                    if (!lstInternalArrayTags.Contains(arrayStruct))
                    {
                        this.strArraySMem.Append("('" + passId + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "'),");

                        this.lstInternalArrayTags.Add(arrayStruct);
                    }
                }
            }
        }
    }

    /// <summary>
    /// For Logic Tag entry 
    /// for those structure and array tags 
    /// </summary>
    /// <param name="tagtyp"></param>
    /// <param name="_PowerScreenNo"></param>
    private void LogicTagEntry(DataRow[] tagtyp1, UInt32 _PowerScreenNo, DataRow arrayTag, bool isTagBPresent)
    {
        double offsetVal = 0;
        int AlarmUsedOrnot;
        double _lSMOffset = 0;
        UInt16 trgType = 0;
        UInt16 plcCode = 0;
        byte isTagArray = 0;
        byte temp = 0;
        byte isStructorArrayTag;
        // Offset, flags and the index fields are reset for every row. That way a row whose element
        // lookup fails cannot inherit the previous row's offset and be written with it.
        foreach (DataRow tagdata in tagtyp1)
        {
            LogicStruct logct = new LogicStruct();
            isTagArray = 0;
            _lSMOffset = 0;
            temp = 0;
            isStructorArrayTag = 0;
            int passId = Convert.ToInt32(tagdata["TagID"]);
            // baseTagId keeps the row's own TagID. passId may later be replaced by a virtual
            // element ID, and the array-memory row needs both values.
            int baseTagId = passId;
            logct.ScreenNo = _PowerScreenNo;
            // combination varaibles for tag a
            int isTagA = 1;
            int f1 = 0;
            int f2 = 0;
            int f3 = 0;
            int a1 = 0;
            int a2 = 0;
            int a3 = 0;
            int arrayIndex = 0;
            uint arrDim = 0;
            // isTagBPresent decides which column set of arrayTag describes the index: the
            // A-prefixed columns when false, the B-prefixed ones when true. Only one set is ever
            // read.
            if (!isTagBPresent)
            {
                // When ATgIsTA is null no index is resolved. passId then stays the base ID and
                // _lSMOffset stays 0, because it is never looked up from dictTagOffset in this
                // overload.
                if (!arrayTag.IsNull("ATgIsTA"))
                {
                    isTagA = Convert.ToBoolean(arrayTag["ATgIsTA"]) ? 1 : 0;
                    f1 = Convert.ToInt32(arrayTag["AtgF1"]);
                    f2 = Convert.ToInt32(arrayTag["AtgF2"]);
                    f3 = Convert.ToInt32(arrayTag["AtgF3"]);
                    a1 = Convert.ToInt32(arrayTag["ATgAD1"]);
                    a2 = Convert.ToInt32(arrayTag["ATgAD2"]);
                    a3 = Convert.ToInt32(arrayTag["ATgAD3"]);
                    // How many of a1..a3 are non-zero chooses the index form. All three non-zero
                    // gives the three-dimension call, a1 and a2 non-zero gives the two-dimension
                    // call, and anything else falls back to f1 and a1 only. For example, a1=5,
                    // a2=0, a3=7 uses the single-dimension form because a2 is zero, and a3 is
                    // ignored.
                    if (a1 != 0 && a2 != 0 && a3 != 0)
                        arrayIndex = this.GetActualArrayIndexValue(f1, f2, f3, a1, a2, a3);
                    else if (a1 != 0 && a2 != 0)
                        arrayIndex = this.GetActualArrayIndexValue(f1, f2, a1, a2);
                    else
                        arrayIndex = this.GetActualArrayIndexValue(f1, a1);
                    // fetch the attrbuites list for virtual tag ID and offset
                    ArrayList obj1 = new System.Collections.ArrayList();
                    // Each base tag's element list is searched for the computed index. If nothing
                    // matches, passId stays the base ID and _lSMOffset stays 0, so no row is
                    // written for a missing element.
                    if (this.ArrayTagStructure.TryGetValue((uint)passId, out obj1))
                    {
                        // A linear scan where the first element with a matching arrayIndex wins.
                        // It supplies both the virtual tag ID and its offset.
                        for (int a = 0; a < obj1.Count; a++)
                        {
                            ArrayStructForFP4 tempObj = (ArrayStructForFP4)obj1[a];
                                if (arrayIndex == tempObj.arrayIndex)
                                {
                                    passId = tempObj.virtualAddress;
                                    _lSMOffset = tempObj.SToffset;
                                    break;
                                }
                        }
                    }
                }
            }
            // combination varaibles for tag b
            if (isTagBPresent)
            {
                // This resolves the index the same way as the A branch, using the B-prefixed
                // columns. A null BTgIsTA leaves passId as the base ID and _lSMOffset at 0, so
                // nothing is written for the row.
                if (!arrayTag.IsNull("BTgIsTA"))
                {
                    isTagA = Convert.ToBoolean(arrayTag["BTgIsTA"]) ? 1 : 0;
                    bool isTagAB = Convert.ToBoolean(arrayTag["BTgIsTA"]);
                    f1 = Convert.ToInt32(arrayTag["BtgF1"]);
                    f2 = Convert.ToInt32(arrayTag["BtgF2"]);
                    f3 = Convert.ToInt32(arrayTag["BtgF3"]);
                    a1 = Convert.ToInt32(arrayTag["BTgAD1"]);
                    a2 = Convert.ToInt32(arrayTag["BTgAD2"]);
                    a3 = Convert.ToInt32(arrayTag["BTgAD3"]);
                    if (a1 != 0 && a2 != 0 && a3 != 0)
                        arrayIndex = this.GetActualArrayIndexValue(f1, f2, f3, a1, a2, a3);
                    else if (a1 != 0 && a2 != 0)
                        arrayIndex = this.GetActualArrayIndexValue(f1, f2, a1, a2);
                    else
                        arrayIndex = this.GetActualArrayIndexValue(f1, a1);

                    // fetch the attrbuites list for virtual tag ID and offset
                    ArrayList obj1 = new System.Collections.ArrayList();
                    if (this.ArrayTagStructure.TryGetValue((uint)passId, out obj1))
                    {
                        for (int a = 0; a < obj1.Count; a++)
                        {
                            ArrayStructForFP4 tempObj = (ArrayStructForFP4)obj1[a];
                                if (arrayIndex == tempObj.arrayIndex)
                                {
                                    passId = tempObj.virtualAddress;
                                    _lSMOffset = tempObj.SToffset;
                                    break;
                                }
                        }
                    }
                }
            }
            // The Logstr key uses the resolved ID. Different elements of one base array are
            // therefore separate entries for the same screen.
            logct._Tagid = passId;
            if (!Logstr.Contains(logct))
            {
                if (AlarmusedTags.Contains(passId) && LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 3;
                else if (AlarmusedTags.Contains(passId))
                    AlarmUsedOrnot = 2;
                else if (LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 1;
                else
                    AlarmUsedOrnot = 0;
                string dt = Convert.ToString(tagdata["DType"]);
                trgType = Convert.ToUInt16(tagdata["TgType"]);
                plcCode = Convert.ToUInt16(tagdata["PLCCode"]);
                UInt16 strtnType = Convert.ToUInt16(tagdata["StrtnBlkType"]);
                UInt16 isRettn = Convert.ToUInt16(tagdata["IsRetR"]);
                string ArrDim = Convert.ToString(tagdata["Dimen"]);
                string ArrTgInfo = Convert.ToString(tagdata["ArrTgInfo"]);

                // For structure purpose 
                string strStruct = Convert.ToString(tagdata["StructureName"]);
                string strStructObj = Convert.ToString(tagdata["StructureObjName"]);
                if (strtnType == 1 && isRettn == 0 && plcCode == 0)
                {
                    temp = 1;
                }
                if (strStruct != null && strStruct.Length > 0 && strStruct != "0")
                {
                    //// for structure tags
                    isStructorArrayTag = 1;
                }
                // for array tags
                else if (ArrDim.Contains(",") || Convert.ToInt32(tagdata["Dimen"]) > 0 || ArrTgInfo.Length > 1)
                {
                    isStructorArrayTag = 1;
                }
                byte _datatype = this.TagDataType(dt, trgType, plcCode);
                // This overload does no screen-range handling: _PowerScreenNo is written as given,
                // even when it is 65535 or in the 64000–64099 range. The PLCCode 187 exclusion
                // still applies.
                if (_lSMOffset > 0 && plcCode != 187)
                {
                    LogicTags.Append("('" + _PowerScreenNo + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "','" + AlarmUsedOrnot + "','" + temp + "','" + isStructorArrayTag + "'),");
                    Logstr.Add(logct);
                }
                // fetch a list that contains only internal array tags
                if (_lSMOffset > 0 && isStructorArrayTag == 1 && plcCode == 0)
                {
                    stPLCArrayData arrayStruct = new stPLCArrayData();
                    // Unlike the other two methods, the array-memory row here pairs the parent's
                    // base ID with the resolved element ID. For example, base 10 resolved to
                    // virtual 250 writes ('10','250',...).
                    arrayStruct.BaseTagID = baseTagId;
                    arrayStruct.VirtualTagID = passId;
                    arrayStruct.DataType = _datatype;
                    arrayStruct.offset = _lSMOffset;

                    if (!lstInternalArrayTags.Contains(arrayStruct))
                    {
                        this.strArraySMem.Append("('" + baseTagId + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "'),");
                        
                        this.lstInternalArrayTags.Add(arrayStruct);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Insert Logic Tags for tasks
    /// </summary>
    /// <param name="tagtyp"></param>
    /// <param name="_no"></param>
    /// <param name="_PowerScreenNo"></param>
    private void InsertInLogicTag(DataRow[] tagtyp1, double _no, UInt32 _PowerScreenNo)
    {
        double offsetVal = 0;
        int AlarmUsedOrnot;
        double _lSMOffset = 0;
        UInt16 trgType = 0;
        UInt16 plcCode = 0;
        byte isInternalArrayTag = 0;
        byte temp = 0;
        byte isStructorOrArrayTag;
        foreach (DataRow tagdata in tagtyp1)
        {
            // offsetVal counts rows from 1, and the method returns once the count exceeds _no. For
            // example, _no = 3 handles the first three rows and stops on the fourth, and _no = 0
            // handles none. Rows skipped by the Logstr check still count toward the limit.
            offsetVal++;
            if (offsetVal > _no)
            {
                return;
            }
            LogicStruct logct = new LogicStruct();
            int passId = Convert.ToInt32(tagdata["TagID"]);
            logct._Tagid = passId;
            logct.ScreenNo = _PowerScreenNo;
            temp = 0;
            isStructorOrArrayTag = 0;

            if (!Logstr.Contains(logct))
            {
                // As in LogicTagEntry, a tag missing from dictTagOffset keeps offset 0 and
                // produces no rows.
                dictTagOffset.TryGetValue(Convert.ToUInt32(passId), out _lSMOffset);

                if (AlarmusedTags.Contains(passId) && LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 3;
                else if (AlarmusedTags.Contains(passId))
                    AlarmUsedOrnot = 2;
                else if (LoggerTag.Contains(passId))
                    AlarmUsedOrnot = 1;
                else
                    AlarmUsedOrnot = 0;
                ArrayStructForFP4 storeVlaues = new ArrayStructForFP4();

                string dt = Convert.ToString(tagdata["DType"]);
                trgType = Convert.ToUInt16(tagdata["TgType"]);
                plcCode = Convert.ToUInt16(tagdata["PLCCode"]);

                // For structure purpose 
                UInt16 strtnType = Convert.ToUInt16(tagdata["StrtnBlkType"]);
                UInt16 isRettn = Convert.ToUInt16(tagdata["IsRetR"]);
                string ArrDim = Convert.ToString(tagdata["Dimen"]);
                string ArrTgInfo = Convert.ToString(tagdata["ArrTgInfo"]);
                string strStruct = Convert.ToString(tagdata["StructureName"]);
                string strStructObj = Convert.ToString(tagdata["StructureObjName"]);
                if (strtnType == 1 && isRettn == 0 && plcCode == 0)
                {
                    temp = 1;
                }
                if (strStruct != null && strStruct.Length > 0 && strStruct != "0")
                {
                    //// for structure tags
                    isStructorOrArrayTag = 1;
                }
                // for array tags
                else if (ArrDim.Contains(",") || Convert.ToInt32(tagdata["Dimen"]) > 0 || ArrTgInfo.Length > 1)
                {
                    isStructorOrArrayTag = 1;
                    isInternalArrayTag = 1;
                }

                byte _datatype = this.TagDataType(dt, trgType, plcCode);
                // This method requires only a positive offset for the logic row. PLCCode 187 is
                // not excluded here, unlike in the two LogicTagEntry overloads.
                if (_lSMOffset > 0)
                {
                    LogicTags.Append("('" + _PowerScreenNo + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "','" + AlarmUsedOrnot + "','" + temp + "','" + isStructorOrArrayTag + "'),");
                    Logstr.Add(logct);
                }
                // fetch a list that contains only internal array tags
                if (_lSMOffset > 0 && isStructorOrArrayTag == 1 && plcCode == 0)
                {
                    stPLCArrayData arrayStruct = new stPLCArrayData();
                    arrayStruct.BaseTagID = passId;
                    arrayStruct.VirtualTagID = passId;
                    arrayStruct.DataType = _datatype;
                    arrayStruct.offset = _lSMOffset;
                    if (!lstInternalArrayTags.Contains(arrayStruct))
                    {
                        this.strArraySMem.Append("('" + passId + "','" + passId + "','" + _datatype + "','" + _lSMOffset + "'),");
                        this.lstInternalArrayTags.Add(arrayStruct);
                    }
                }

            }

        }
    }


    /// <summary>
    /// Reads the task XML under DEFAULT_PATH into a DataSet, then runs the power-on tasks and then
    /// the global tasks, each only when its flag in the configuration row is non-zero.
    /// </summary>
    private void Write_Project_Task()
    {
        // Using the DataSet class to read the XML file
        DataSet ds = new DataSet();
        // Holding the file location in a variable
        string project_task_path = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.TaskXMLFile;



        // Reading XML file from the system
        try
        {
            foreach (DataTable dtt in ds.Tables)
            {
                dtt.BeginLoadData();
            }
            // Any exception while reading, such as a missing file or malformed XML, returns before
            // any task runs. No error is reported.
            ds.ReadXml(project_task_path);
            foreach (DataTable dtt in ds.Tables)
            {
                dtt.EndLoadData();
            }
        }
        catch
        {
            return;
        }

        // The flags come from the row Check_GlobalAndPowerTask returns. TlPwrOnTsk and TlGblTsk
        // must be convertible to UInt32 or the conversion throws.
        DataRow configure_result = Check_GlobalAndPowerTask();
        UInt32 power_on_task_flag = Convert.ToUInt32(configure_result["TlPwrOnTsk"]);


        // Check if the PowerOn Tasks are available or not
        if (power_on_task_flag != 0)
        {
            // The DataSet indexer returns null when the XML had no table by that name. The result
            // is passed on as is.
            DataTable power_on_results = ds.Tables["PowerOn"];
            this.ExecutePowerOnTask(power_on_results);
        }

        // Global Task
        // Check if the Global Tasks are available or not
        UInt32 global_flag = Convert.ToUInt32(configure_result["TlGblTsk"]);

        // Global tasks are handled after power-on tasks, and independently of them: either one can
        // run without the other.
        if (global_flag != 0)
        {
            DataTable global_Results = ds.Tables["Global"];
            this.ExecuteGlobalTask(global_Results);
        }
    }

    /// <summary>
    /// DataType check and conversion
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="_tgtype"></param>
    /// <param name="_plCode"></param>
    /// <returns></returns>
    private byte TagDataType(string dt, UInt16 _tgtype, UInt16 _plCode)
    {
        // TgType 49 with a non-zero PLCCode gives 1 whatever the type name is. Otherwise an exact,
        // case-sensitive name match picks the code. Pairs share codes: BYTE and USINT give 16,
        // WORD and UINT give 17, DWORD and UDINT give 18. Any unlisted name, including lower case
        // or one with surrounding spaces, gives 0.
        byte _len = 0;
        if (_tgtype == 49 && _plCode != 0)
        {
            _len = 1;//bool
        }
        else
        {
            if (dt == "BOOL")
                _len = 1;
            else if (dt == "BYTE")
                _len = 16;
            else if (dt == "WORD")
                _len = 17;
            else if (dt == "DWORD")
                _len = 18;
            else if (dt == "TIME")
                _len = 7;
            else if (dt == "STRING")
                _len = 8;
            else if (dt == "REAL")
                _len = 5;
            else if (dt == "INT")
                _len = 12;
            else if (dt == "LINT")
                _len = 4;
            else if (dt == "SINT")
                _len = 2;
            else if (dt == "DINT")
                _len = 3;
            else if (dt == "USINT")
                _len = 16;
            else if (dt == "UINT")
                _len = 17;
            else if (dt == "UDINT")
                _len = 18;
            
        }
        return _len;
    }


    /// <summary>
    /// DataType check and conversion
    /// </summary>        
    /// <param name="dt"></param>
    /// <returns></returns>
    private byte TagDataTypeGen(string dt)
    {
        // The same name-to-code table as TagDataType, without the TgType/PLCCode override. For
        // example, "INT" gives 12 and an unknown name gives 0.
        byte _len = 0;
        if (dt == "BOOL")
        {
            _len = 1;
        }
        else if (dt == "BYTE")
        {
            _len = 16;
        }
        else if (dt == "WORD")
        {
            _len = 17;
        }
        else if (dt == "DWORD")
        {
            _len = 18;
        }
        else if (dt == "TIME")
        {
            _len = 7;
        }
        else if (dt == "STRING")
        {
            _len = 8;
        }
        else if (dt == "REAL")
        {
            _len = 5;
        }
        else if (dt == "INT")
        {
            _len = 12;
        }
        else if (dt == "LINT")
        {
            _len = 4;
        }
        else if (dt == "SINT")
        {
            _len = 2;
        }
        else if (dt == "DINT")
        {
            _len = 3;
        }
        else if (dt == "USINT")
        {
            _len = 16;
        }
        else if (dt == "UINT")
        {
            _len = 17;
        }
        else if (dt == "UDINT")
        {
            _len = 18;
        }
        
        return _len;
    }


    /// <summary>
    /// Loads the tag XML into TagDataTable and caches the TagID of each fixed system address into
    /// its own field. These fields are left unchanged when an address is not found.
    /// </summary>
    private void Fetch_TagInfo()
    {
        // TagDataTable is replaced before reading, so a failed read leaves an empty table instead
        // of the previous project's tags.
        TagDataTable = new DataTable();
        // Holding the file location in a variable
        string nameAd_path = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.TagDBXMLFile;

        DataSet ds = new DataSet();

        // Reading XML file from the system
        try
        {
            // A read failure returns at once. All the cached ID fields then keep whatever values
            // they had before this call.
            ds.ReadXml(nameAd_path);
        }
        catch (Exception e)
        {
            return;
        }
        // Only the table named Prizm3Tag is used. Every lookup below is a Select on its NAddr
        // column.
        TagDataTable = ds.Tables["Prizm3Tag"];
        string SW0_sel_lang;
        SW0_sel_lang = "SW0001";

        string SW0_Trigger;
        SW0_Trigger = "SW0005";

        string SW0_popup;
        SW0_popup = "SW0023";

        string SC0_ScrSav;
        SC0_ScrSav = "S00020";

        string SC0_USBStatus;
        SC0_USBStatus = "S00061";

        string SC0_SDStatus;
        SC0_SDStatus = "S00062";

        string SW0_Export;
        SW0_Export = "SW0268";

        string Forced_Buzzer_Control;
        Forced_Buzzer_Control = "S00057";

        // obtain Forced Buzzer Address
        DataRow[] Forced_Buzzer_Control_TagResult = TagDataTable.Select("NAddr = '" + Forced_Buzzer_Control + "'");

        // Obtain the Language Change Address using the Nf Tag
        DataRow[] SW0_lang = TagDataTable.Select("NAddr = '" + SW0_sel_lang + "'");

        // Obtain the Trigger Bit Address using the Nf Tag
        DataRow[] SW0_Trigger_Result = TagDataTable.Select("NAddr = '" + SW0_Trigger + "'");

        // Obtain the Popup Address using the Nf Tag
        DataRow[] SW0_popup_result = TagDataTable.Select("NAddr = '" + SW0_popup + "'");

        // Obtain the Screen Saver Trigger Bit Address using the Nf Tag
        DataRow[] SC0_ScrSave = TagDataTable.Select("NAddr = '" + SC0_ScrSav + "'");

        // Obtain the USB Status Trigger Bit Address using the Nf Tag
        DataRow[] SC0_USB_Status = TagDataTable.Select("NAddr = '" + SC0_USBStatus + "'");

        // Obtain the SD Status Trigger Bit Address using the Nf Tag
        DataRow[] SC0_SD_Status = TagDataTable.Select("NAddr = '" + SC0_SDStatus + "'");

        // Obtain the Export Trigger Bit Address using the Nf Tag
        DataRow[] SW0_Export_Results = TagDataTable.Select("NAddr = '" + SW0_Export + "'");

        // Each of these loops keeps the last matching row's TagID. If several rows share an
        // address the last one wins, and if none match the field is not changed.
        foreach (DataRow generateMemoryMap in SW0_lang)
        {
            this.LaguageTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding Trigger Bit Address
        foreach (DataRow generateMemoryMap in SW0_Trigger_Result)
        {
            this.TriggerTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding popup screen Tag ID 
        foreach (DataRow generateMemoryMap in SW0_popup_result)
        {
            this.Popup_screen_TagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding Forced Buzzer Control
        foreach (DataRow generateMemoryMap in Forced_Buzzer_Control_TagResult)
        {
            this.Forced_Buzzer_Control_TagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding Popup Trigger Address
        foreach (DataRow generateMemoryMap in SC0_ScrSave)
        {
            this.Popup_Trigger_TagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }


        // The list is rebuilt on every call and holds address strings, not tag IDs. S00060 is both
        // in this list and looked up separately for EmailControlBitTagID.
        this.Email_tagsList = new List<string>();
        string SC0_EmailControl = "S00060";

        #region Email Related Bits
        this.Email_tagsList.Add("SW0251");
        this.Email_tagsList.Add("SW0252");
        this.Email_tagsList.Add("S00060");
        this.Email_tagsList.Add("SW0253");
        #endregion

        // Retrieving all corresponding Email Control Address
        DataRow[] control_results = TagDataTable.Select("NAddr = '" + SC0_EmailControl + "'");

        // Retrieving all corresponding Email Control Tag ID
        foreach (DataRow generateMemoryMap in control_results)
        {
            this.EmailControlBitTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding USB Status Tag ID
        foreach (DataRow generateMemoryMap in SC0_USB_Status)
        {
            this.USBStausTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding SD Status Tag ID
        foreach (DataRow generateMemoryMap in SC0_SD_Status)
        {
            this.SDTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }

        // Retrieving all corresponding Export Tag ID
        foreach (DataRow generateMemoryMap in SW0_Export_Results)
        {
            this.ExportTagID = Convert.ToInt32(generateMemoryMap["TagID"]);
        }
        string screen_saver_time = "S00008";

        // Retrieving all corresponding Screen Saver Tag ID
        DataRow[] scr_saver_time = TagDataTable.Select("NAddr = '" + screen_saver_time + "'");
        // The screen-saver address is looked up here rather than with the other Selects, but with
        // the same rule that the last match wins.
        foreach (DataRow get_saver_time in scr_saver_time)
        {
            this.ScreenSaverTagID = Convert.ToInt32(get_saver_time["TagID"]);
        }

        // fetch the address of internal expansions
        if (ClassList.CommonConstants.ProductDataInfo.iProductID == 1860)
        {
            this.ExpansionTagsAddress();
            this.FetchExpansionAddress();
        }
    }



    /// <summary>
    /// To obtain multi dimension value in case of array
    /// </summary>
    /// <param name="strDim"></param>
    /// <returns></returns>
    private UInt32 getmultiDimensionValue(String strDim)
    {
        // Returns the total element count for a dimension string. For example, "5" gives 5, "2,3"
        // gives 6 and "2,3,4" gives 24. Null or empty gives 0, and four or more comma parts also
        // give 0. A part that is not a non-negative integer makes Convert.ToUInt32 throw.
        uint dimOffsetValue = 0;
        if (strDim != null && strDim != "" && strDim.Length > 0)
        {
            if (!strDim.Contains(","))
            {
                dimOffsetValue = Convert.ToUInt32(strDim);
            }
            else
            {
                string[] tempArrayDim;
                tempArrayDim = strDim.Split(',');
                if (tempArrayDim.Length == 2)
                {
                    UInt32 dim_1 = Convert.ToUInt32(tempArrayDim[0]);
                    UInt32 dim_2 = Convert.ToUInt32(tempArrayDim[1]);
                    dimOffsetValue = dim_1 * dim_2;
                }
                else if (tempArrayDim.Length == 3)
                {
                    UInt32 dim_1 = Convert.ToUInt32(tempArrayDim[0]);
                    UInt32 dim_2 = Convert.ToUInt32(tempArrayDim[1]);
                    UInt32 dim_3 = Convert.ToUInt32(tempArrayDim[2]);
                    dimOffsetValue = dim_1 * dim_2 * dim_3;
                }
            }
        }
        return dimOffsetValue;
    }

    private double getMaxOffsetValueArray(string ArrayType, uint dimValue, double pMaxArray)
    {
        // Adds the byte size of dimValue elements to the running offset pMaxArray. BOOL, BYTE,
        // SINT and USINT count 1 byte each; WORD, INT and UINT count 2; DWORD, REAL, DINT and
        // UDINT count 4. For example, pMaxArray 100 with "INT" and 6 elements gives 112. Unlisted
        // names such as TIME, STRING or LINT return pMaxArray unchanged.
        double maxOffset = pMaxArray;
        if (ArrayType == "BOOL")
        {
            maxOffset = maxOffset + dimValue;
        }
        else if (ArrayType == "BYTE")
        {
            maxOffset = maxOffset + dimValue;
        }
        else if (ArrayType == "WORD")
        {
            maxOffset = maxOffset + (dimValue * 2);
        }
        else if (ArrayType == "DWORD")
        {
            maxOffset = maxOffset + (dimValue * 4);
        }
        else if (ArrayType == "REAL")
        {
            maxOffset = maxOffset + (dimValue * 4);
        }
        else if (ArrayType == "INT")
        {
            maxOffset = maxOffset + (dimValue * 2);
        }
        else if (ArrayType == "SINT")
        {
            maxOffset = maxOffset + (dimValue * 1);
        }
        else if (ArrayType == "DINT")
        {
            maxOffset = maxOffset + (dimValue * 4);
        }
        else if (ArrayType == "USINT")
        {
            maxOffset = maxOffset + (dimValue * 1);
        }
        else if (ArrayType == "UINT")
        {
            maxOffset = maxOffset + (dimValue * 2);
        }
        else if (ArrayType == "UDINT")
        {
            maxOffset = maxOffset + (dimValue * 4);
        }
        return maxOffset;
    }
}
