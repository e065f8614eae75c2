/*
 * Turns power-on task rows into value tuples for SQL inserts and adds the retentive logic-tag
 * entries those tasks need. ExecutePowerOnTask walks the task table and, for block tasks,
 * registers tag A and tag B through RetentiveTagEntryInLogic or RetentiveTagEntryInLogic_Array. It
 * then resolves array-indexed tags through GetArrayTagData, packs the destination types into a
 * target mode and appends a tuple to Prjtskval. The methods share state on the partial class:
 * Logstr prevents duplicate tag/screen entries, LogicTags and strArraySMem collect rows, and
 * lstInternalArrayTags prevents duplicate array static-memory rows. TagDataTable and
 * ArrayTagStructure are only read.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SQLite;
using ExpansionConfiguration;

namespace ClassList;
public partial class SqliteConvert
{
/// <summary>
/// This function executes power on task entries.
/// </summary>
private void ExecutePowerOnTask(System.Data.DataTable Task_info)
{
// Delay time and delay tag are never changed, so every tuple carries 0 for both.
int _DelyTime = 0;
uint _DlyTag = 0;
// Every retentive entry made here is keyed to this one screen number, so the Logstr duplicate
// check treats all power-on tasks as a single screen.
uint _PowerScreenNo = 65533;
System.Data.SQLite.SQLiteTransaction _sqlTransaction = m_dbConnection.BeginTransaction();
// Holds the tuple of the latest TskCode 0x100 row; each such row overwrites it, so only the last
// constant task's tuple is appended, after all the other rows. With no such row an empty string is
// appended.
string _Path = "";
for (int i = 0; i < Task_info.Rows.Count; i++)
{
System.Data.DataRow _drow = Task_info.Rows[i];
ushort TskID = Convert.ToUInt16(_drow["TskID"]);
double No = Convert.ToDouble(_drow["No"]);
ushort TskCode = Convert.ToUInt16(_drow["TskCode"]);
double _ScrnNo = Convert.ToDouble(_drow["ScrnNo"]);
int TgA = Convert.ToInt32(_drow["TgA"]);
int TgB = Convert.ToInt32(_drow["TgB"]);
uint _TagA = 0;
uint _TagB = 0;
// A value of -1 marks an absent tag and leaves the id at 0, which later skips the destination type
// lookup; it is checked as int first because -1 cannot convert to uint.
if (TgA != -1)
_TagA = Convert.ToUInt32(_drow["TgA"]);
if (TgB != -1)
_TagB = Convert.ToUInt32(_drow["TgB"]);
ushort NoType = Convert.ToUInt16(_drow["NoType"]);
ushort _EnblCtrl = Convert.ToUInt16(_drow["EnblCtrl"]);
uint _EnblTag = Convert.ToUInt32(_drow["EnblTg"]);
uint _DoneTag = Convert.ToUInt32(_drow["DoneTg"]);
uint _ErrTag = Convert.ToUInt32(_drow["ErrTg"]);
byte _OperationType = Convert.ToByte(_drow["OpertnType"]);
bool _ArrayRetTag = false;
bool _ArrayRetBTag = false;
double _offsetvalueTga = 0;
// The enable, done and error tags read above are zeroed, so every tuple carries 0 for all three.
_EnblTag = 0;
_DoneTag = 0;
_ErrTag = 0;
if (TskCode == 0x100 || TskCode == 0x101 || TskCode == 0x102 || TskCode == 0xE00)
_TagA = Convert.ToUInt32(TriggerTagID);
else if (TskCode == 0x1400)
_TagA = 40;
// For block tasks 0x1000 and 0x1100, No becomes the block count and bounds how many tags or array
// elements are registered as retentive.
if (TskCode == 0x100 || TskCode == 0x1400 || TskCode == 0xE00)
No = _ScrnNo;
else if (TskCode == 0x1000 || TskCode == 0x1100)
{
No = Convert.ToDouble(_drow["NoOfBlks"]);
System.Data.DataRow[] _TempAdap = TagDataTable.Select("TagID = '" + _TagA + "'");
if (_TempAdap.Length > 0)
{
int _TempA = Convert.ToInt32(_TempAdap[0]["PLCCode"]);
// Only a local tag (PLCCode 0) with a non-"0" Dimen takes the array path; any other tag takes the
// else branch, which registers consecutive tag ids.
if (_TempAdap[0]["Dimen"].ToString() != "0" && _TempA == 0) // modifying only for local tag section
{
int _Dimen = 0;
int _row1 = 0, _colm1 = 0, _plane1 = 0;
int _arrayindex1 = 0, _arrayindex2 = 0, _arrayindex3 = 0;
_arrayindex1 = Convert.ToInt32(_drow["AtgF1"]);
_arrayindex2 = Convert.ToInt32(_drow["AtgF2"]);
_arrayindex3 = Convert.ToInt32(_drow["AtgF3"]);
// "r,c" gives row r and column c, "r,c,p" also gives plane p, and a single value gives only the
// row; for example "3,4" yields _row1 3 and _colm1 4.
if (_TempAdap[0]["Dimen"].ToString().Contains(","))
{
string[] dimen = _TempAdap[0]["Dimen"].ToString().Split(',');
if (dimen.Length == 2)
{
_row1 = Convert.ToInt32(dimen[0]);
_colm1 = Convert.ToInt32(dimen[1]);
_Dimen = _row1 * _colm1;
}
else if (dimen.Length == 3)
{
_row1 = Convert.ToInt32(dimen[0]);
_colm1 = Convert.ToInt32(dimen[1]);
_plane1 = Convert.ToInt32(dimen[2]);
_Dimen = _row1 * _colm1 * _plane1;
}
}
else
_row1 = Convert.ToInt32(_TempAdap[0]["Dimen"]);
int _arrayindex11 = 0;
string _stagpath1 = "";
ArrayList _lst1 = new ArrayList();
// If tag A has no entry in ArrayTagStructure, nothing is registered for it on this path.
if (ArrayTagStructure.TryGetValue(_TagA, out _lst1)) // if the tag is in Array then only singular the array tag
{
int _virtID = GetArrayVirtualTagID((int)_TagA, _arrayindex1, _arrayindex2, _arrayindex3, _row1, _colm1, _plane1, ref _arrayindex11, ref _stagpath1);
// When the resolved id is the base tag itself, the base row is registered and then the first No
// list elements, capped at the list length.
if (_virtID == _TagA) // Singular array tag and its child tag
{
RetentiveTagEntryInLogic(_TempAdap[0], Convert.ToUInt32(_PowerScreenNo));
for (int j = 0; j < No && j < _lst1.Count; j++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst1[j];
RetentiveTagEntryInLogic_Array(Convert.ToInt32(_logStr.virtualAddress), _TempAdap[0], _PowerScreenNo, _logStr.SToffset);
}
}
else
{
// Otherwise the list is scanned until the element whose arrayIndex equals the resolved index, and
// that element and the ones after it are registered until No are done. For example, with indices
// 0..9 in order, index 4 and No 3 register elements 4, 5 and 6.
bool _blnAddressThere = false;
int j = 0;
for (int k = 0; k < _lst1.Count && j < No; k++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst1[k];
if (_arrayindex11 == _logStr.arrayIndex || _blnAddressThere)
{
RetentiveTagEntryInLogic_Array(Convert.ToInt32(_logStr.virtualAddress), _TempAdap[0], _PowerScreenNo, _logStr.SToffset);
_blnAddressThere = true;
j++;
}
}
}
}
}
else
{
// Registers No consecutive ids starting at tag A, keeping only local rows. For example, tag 100
// with No 3 checks ids 100, 101 and 102.
for (int j = 0; j < No; j++)
{
int _TagID = Convert.ToInt32(_TagA + j);
System.Data.DataRow[] _TagRows = TagDataTable.Select("TagID = '" + _TagID + "'");
foreach (System.Data.DataRow _TagRow in _TagRows)
{
int _PLCCodeA = Convert.ToInt32(_TagRow["PLCCode"]);
if (_PLCCodeA == 0)
RetentiveTagEntryInLogic(_TagRow, Convert.ToUInt32(_PowerScreenNo));
}
}
}
}
// Tag B goes through the same steps, using its own BtgF index columns.
System.Data.DataRow[] _TempBdap = TagDataTable.Select("TagID = '" + _TagB + "'");
if (_TempBdap.Length > 0)
{
int _TempB = Convert.ToInt32(_TempBdap[0]["PLCCode"]);
if (_TempBdap[0]["Dimen"].ToString() != "0" && _TempB == 0) // modifying only for local tag section
{
int _Dimen = 0;
int _row1 = 0, _colm1 = 0, _plane1 = 0;
int _arrayindex1 = 0, _arrayindex2 = 0, _arrayindex3 = 0;
_arrayindex1 = Convert.ToInt32(_drow["BtgF1"]);
_arrayindex2 = Convert.ToInt32(_drow["BtgF2"]);
_arrayindex3 = Convert.ToInt32(_drow["BtgF3"]);
if (_TempBdap[0]["Dimen"].ToString().Contains(","))
{
string[] dimen = _TempBdap[0]["Dimen"].ToString().Split(',');
if (dimen.Length == 2)
{
_row1 = Convert.ToInt32(dimen[0]);
_colm1 = Convert.ToInt32(dimen[1]);
_Dimen = _row1 * _colm1;
}
else if (dimen.Length == 3)
{
_row1 = Convert.ToInt32(dimen[0]);
_colm1 = Convert.ToInt32(dimen[1]);
_plane1 = Convert.ToInt32(dimen[2]);
_Dimen = _row1 * _colm1 * _plane1;
}
}
else
_row1 = Convert.ToInt32(_TempBdap[0]["Dimen"]);
int _arrayindex11 = 0;
string _stagpath1 = "";
ArrayList _lst1 = new ArrayList();
if (ArrayTagStructure.TryGetValue(_TagB, out _lst1)) // if the tag is in Array then only singular the array tag
{
int _virtID = GetArrayVirtualTagID((int)_TagB, _arrayindex1, _arrayindex2, _arrayindex3, _row1, _colm1, _plane1, ref _arrayindex11, ref _stagpath1);
if (_virtID == _TagB) // Singular array tag and its child tag
{
RetentiveTagEntryInLogic(_TempBdap[0], Convert.ToUInt32(_PowerScreenNo));
for (int j = 0; j < No && j < _lst1.Count; j++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst1[j];
RetentiveTagEntryInLogic_Array(Convert.ToInt32(_logStr.virtualAddress), _TempBdap[0], _PowerScreenNo, _logStr.SToffset);
}
}
else
{
bool _blnAddressThere = false;
int j = 0;
for (int k = 0; k < _lst1.Count && j < No; k++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst1[k];
if (_arrayindex11 == _logStr.arrayIndex || _blnAddressThere)
{
RetentiveTagEntryInLogic_Array(Convert.ToInt32(_logStr.virtualAddress), _TempBdap[0], _PowerScreenNo, _logStr.SToffset);
_blnAddressThere = true;
j++;
}
}
}
}
}
else
{
for (int j = 0; j < No; j++)
{
int _TagID = Convert.ToInt32(_TagB + j);
System.Data.DataRow[] _TagRows = TagDataTable.Select("TagID = '" + _TagID + "'");
foreach (System.Data.DataRow _TagRow in _TagRows)
{
int _PLCCodeB = Convert.ToInt32(_TagRow["PLCCode"]);
if (_PLCCodeB == 0)
RetentiveTagEntryInLogic(_TagRow, Convert.ToUInt32(_PowerScreenNo));
}
}
}
}
}
// Code 257 (0x101) points No at the screen after _ScrnNo in _ScrnnoList. If the screen is last or
// not listed, No keeps its earlier value.
if (TskCode == 257)
{
int scrnnoindex = _ScrnnoList.IndexOf(Convert.ToInt32(_ScrnNo));
if (scrnnoindex != -1)
{
if (scrnnoindex < _ScrnnoList.Count - 1)
{
No = _ScrnnoList[scrnnoindex + 1];
}
}
}
// Code 258 (0x102) points No at the previous screen in the list, under the same fallback.
if (TskCode == 258)
{
int scrnnoindex = _ScrnnoList.IndexOf(Convert.ToInt32(_ScrnNo));
if (scrnnoindex != -1)
{
if (scrnnoindex > 0)
{
No = _ScrnnoList[scrnnoindex - 1];
}
}
}
// Keeps the original ids, because GetArrayTagData may replace _TagA/_TagB with element addresses
// while the type lookup must still use the base tag rows.
uint _TgA = Convert.ToUInt32(_TagA);
uint _TgB = Convert.ToUInt32(_TagB);
DataRow[] _VirtualTgRow;
// The rows are selected before any array substitution, so they always describe the original tags.
_VirtualTgRow = TagDataTable.Select("TagID = '" + _TagA + "' OR TagID = '" + _TagB + "'");
// Array resolution is used only when the task table has the ATgIsTA column. A nonzero result
// replaces that tag with the element's virtual address and sets the matching flag.
if (Task_info.Columns.Contains("ATgIsTA"))
{
int[] _ArrayTag = GetArrayTagData(_VirtualTgRow, _PowerScreenNo, Convert.ToInt32(_TagA), Convert.ToInt32(_TagB), _drow);
if (_ArrayTag[0] != 0)
{
_TagA = (uint)_ArrayTag[0];
_ArrayRetTag = true;
}
if (_ArrayTag[1] != 0)
{
_TagB = (uint)_ArrayTag[1];
_ArrayRetBTag = true;
}
if (_ArrayTag[0] == 0 && _ArrayTag[1] == 0)
{
LogicTagEntry(_VirtualTgRow, _PowerScreenNo);
}
}
else
LogicTagEntry(_VirtualTgRow, _PowerScreenNo);
uint _TargMode = 0;
int _NoOfBytes1 = 0;
int _TargMode1 = 0;
uint _DestPLCType = 0;
DataRow[] _DestRow;
// Tag A's destination type is skipped when A is 0 (absent) or the fixed id 40.
if (_TagA != 0 && _TagA != 40)
{
if (_ArrayRetTag)
{
_DestRow = TagDataTable.Select("TagID = '" + _TgA + "'");
}
else
{
_DestRow = TagDataTable.Select("TagID = '" + _TagA + "'");
}
if (_DestRow.Length != 0)
{
_NoOfBytes1 = Convert.ToInt32(_DestRow[0]["NoOfBytes"]);
ushort _PLCCode = Convert.ToUInt16(_DestRow[0]["PLCCode"]);
switch (_PLCCode)
{
case 0x09:
case 0x5A:
case 0x84:
case 0xc9:
case 0x2C:
// For these PLC codes a 4-byte tag maps to 0x12 and a 1-byte tag to 0x10. Other sizes and other
// PLC codes are mapped by TagDataType.
if (_NoOfBytes1 == 4)
{
_DestPLCType = 0x12;
}
else if (_NoOfBytes1 == 1)
{
_DestPLCType = 0x10;
}
else
{
string _TgDataType = Convert.ToString(_DestRow[0]["DType"]);
ushort _tgType = Convert.ToUInt16(_DestRow[0]["TgType"]);
_DestPLCType = Convert.ToUInt32(TagDataType(_TgDataType, _tgType, _PLCCode));
}
break;
default:
string _TgDataType1 = Convert.ToString(_DestRow[0]["DType"]);
ushort _tgType1 = Convert.ToUInt16(_DestRow[0]["TgType"]);
_DestPLCType = Convert.ToUInt32(TagDataType(_TgDataType1, _tgType1, _PLCCode));
break;
}
}
}
// Tag B's type is worked out the same way but goes into _TargMode1; _NoOfBytes1 and _DestRow are
// reused from the tag A lookup.
if (_TagB != 0)
{
if (_ArrayRetBTag)
{
_DestRow = TagDataTable.Select("TagID = '" + _TgB + "'");
}
else
{
_DestRow = TagDataTable.Select("TagID = '" + _TagB + "'");
}
if (_DestRow.Length != 0)
{
_NoOfBytes1 = Convert.ToInt32(_DestRow[0]["NoOfBytes"]);
ushort _PLCCode = Convert.ToUInt16(_DestRow[0]["PLCCode"]);
switch (_PLCCode)
{
case 0x09:
case 0x5A:
case 0x84:
case 0xc9:
case 0x2C:
if (_NoOfBytes1 == 4)
{
_TargMode1 = 0x12;
}
else if (_NoOfBytes1 == 1)
{
_TargMode1 = 0x10;
}
else
{
string _TgDataType = Convert.ToString(_DestRow[0]["DType"]);
ushort _tgType = Convert.ToUInt16(_DestRow[0]["TgType"]);
_TargMode1 = Convert.ToInt32(TagDataType(_TgDataType, _tgType, _PLCCode));
}
break;
default:
string _TgDataType1 = Convert.ToString(_DestRow[0]["DType"]);
ushort _tgType1 = Convert.ToUInt16(_DestRow[0]["TgType"]);
_TargMode1 = Convert.ToInt32(TagDataType(_TgDataType1, _tgType1, _PLCCode));
break;
}
}
}
// Modified For Destination TgType
_TargMode = _DestPLCType;
_TargMode |= (uint)(_TargMode1) << 8;
uint _tskid1 = Convert.ToUInt32(NoType);
_TargMode |= _tskid1 << 16;
// Tuple order is task id, code, tag A, tag B, No, target mode, done, enable, error, delay tag,
// delay time, offset.
if (TskCode == 0x100) // In Case of Constant
{
_Path = "('" + TskID + "','" + TskCode + "','" + _TagA + "','" + _TagB + "','" + No + "','" + _TargMode + "','" + _DoneTag + "','" + _EnblTag + "','" + _ErrTag + "','" + _DlyTag + "','" + _DelyTime + "','" + _offsetvalueTga + "'),";
}
else
{
Prjtskval.Append("('" + TskID + "','" + TskCode + "','" + _TagA + "','" + _TagB + "','" + No + "','" + _TargMode + "','" + _DoneTag + "','" + _EnblTag + "','" + _ErrTag + "','" + _DlyTag + "','" + _DelyTime + "','" + _offsetvalueTga + "'),");
}
}
// The held-back constant-task tuple, or an empty string, goes after every other row.
Prjtskval.Append(_Path);
_sqlTransaction.Commit();
}
/// <summary>
/// Returns two virtual addresses: [0] for tag A's element and [1] for tag B's, with 0 meaning it
/// was not resolved. For each flagged tag it reads the dimensions, flattens the index fields
/// through GetActualArrayIndexValue, makes the LogicTagEntry call and looks up the matching
/// element.
/// </summary>
private int []GetArrayTagData(DataRow[] ScrTg, uint _ScrnNo, int _TagA, int _TagB, DataRow drow)
{
int []ArrayTg = new int[2];
bool FunKeyExecute = false, FunIsTA = false;
int _ActIndex = 0,_tgOffset=0;
int f = 0, e = 0, d = 0;
// Tag A is treated as an array only when ATgIsTA is non-null and true; otherwise a plain
// LogicTagEntry is made.
if (!drow.IsNull("ATgIsTA") )
if(Convert.ToBoolean(drow["ATgIsTA"]))
{
// Any exception in the array handling falls back to a plain LogicTagEntry and is logged.
try
{
FunKeyExecute = false;
FunIsTA = Convert.ToBoolean(drow["ATgIsTA"]);
_ActIndex = 0;
d = Convert.ToInt32(drow["AtgF1"]);
e = Convert.ToInt32(drow["AtgF2"]);
f = Convert.ToInt32(drow["AtgF3"]);
CommonConstants.Prizm3TagStructure _TOri = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, _TagA);
int _row, _colm,_plane;
_row = _colm = _plane = 0;
// This parse differs from the caller's: "a,b" sets column and plane, "a,b,c" also sets row, and a
// single value sets only the column. So "2,3" leaves row at 0 and takes the two-index branch.
if (_TOri._Dimension.ToString().Contains(","))
{
string[] dimen = _TOri._Dimension.ToString().Split(',');
if (dimen.Length == 2)
{
_colm = Convert.ToInt32(dimen[0]);
_plane = Convert.ToInt32(dimen[1]);
}
else if (dimen.Length == 3)
{
_colm = Convert.ToInt32(dimen[0]);
_plane = Convert.ToInt32(dimen[1]);
_row = Convert.ToInt32(dimen[2]);
}
}
else
_colm = Convert.ToInt32(_TOri._Dimension);
if (_colm != 0 && _plane != 0 && _row != 0)
{
_ActIndex = GetActualArrayIndexValue(d, e, f , _colm, _plane, _row);
// All-zero indices make a plain entry and leave FunKeyExecute false, so ArrayTg[0] stays 0 even
// though an index-0 element may exist.
if (d == 0 && e == 0 &&f == 0)
LogicTagEntry(ScrTg, _ScrnNo);
else
{
// Nonzero indices pass the task row with false (tag A) and mark the element lookup as needed.
LogicTagEntry(ScrTg, _ScrnNo, drow, false);
FunKeyExecute = true;
}
}
else if (_colm != 0 && _plane != 0)
{
_ActIndex = GetActualArrayIndexValue(d, e, _colm, _plane);
if (d == 0 && e == 0)
LogicTagEntry(ScrTg, _ScrnNo);
else
{
LogicTagEntry(ScrTg, _ScrnNo, drow, false);
FunKeyExecute = true;
}
}
else
{
_ActIndex = GetActualArrayIndexValue(d, _colm);
if (d != 0)
{
LogicTagEntry(ScrTg, _ScrnNo, drow, false);
FunKeyExecute = true;
}
else
LogicTagEntry(ScrTg, _ScrnNo);
}
ArrayList _lst = new ArrayList();
// If the tag has no entry in ArrayTagStructure, the else branch makes a plain LogicTagEntry call
// for it.
if (ArrayTagStructure.TryGetValue((uint)_TagA, out _lst))
{
if (FunKeyExecute)
{
for (int k = 0; k < _lst.Count; k++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst[k];
// The first element with a matching arrayIndex wins; if none matches, the result stays 0.
if (_ActIndex == _logStr.arrayIndex)
{
ArrayTg[0] = _logStr.virtualAddress;
break;
}
}
FunKeyExecute = false;
}
}
else
LogicTagEntry(ScrTg, _ScrnNo);
}
catch (Exception ex)
{
LogicTagEntry(ScrTg, _ScrnNo);
LogWriter.WriteLog("GetArrayTagdata exception TagA : " + ex.StackTrace + " Message : " + ex.ToString());
}
}
else
LogicTagEntry(ScrTg, _ScrnNo);
if (_TagB != 0)
if (!drow.IsNull("BTgIsTA") && Convert.ToBoolean(drow["BTgIsTA"]))
{
try
{
FunKeyExecute = false;
FunIsTA = Convert.ToBoolean(drow["BTgIsTA"]);
bool _Tgbisarray = Convert.ToBoolean(drow["BTgIsTA"]);
_ActIndex = 0;
d = Convert.ToInt32(drow["BtgF1"]);
e = Convert.ToInt32(drow["BtgF2"]);
f = Convert.ToInt32(drow["BtgF3"]);
CommonConstants.Prizm3TagStructure _TOri = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, _TagB);
int _row, _colm,_plane;
_row = _colm = _plane = 0;
if (_TOri._Dimension.ToString().Contains(","))
{
string[] dimen = _TOri._Dimension.ToString().Split(',');
if (dimen.Length == 2)
{
_colm = Convert.ToInt32(dimen[0]);
_plane = Convert.ToInt32(dimen[1]);
}
else if (dimen.Length == 3)
{
_colm = Convert.ToInt32(dimen[0]);
_plane = Convert.ToInt32(dimen[1]);
_row = Convert.ToInt32(dimen[2]);
}
}
else
_colm = Convert.ToInt32(_TOri._Dimension);
if (_colm != 0 && _plane != 0 && _row != 0)
{
_ActIndex = GetActualArrayIndexValue(d, e, f, _colm, _plane, _row);
if (d == 0 && e == 0 && f == 0)
LogicTagEntry(ScrTg, _ScrnNo);
else
{
// Passes true to mark the entry as tag B's.
LogicTagEntry(ScrTg, _ScrnNo, drow, true);
FunKeyExecute = true;
}
}
else if (_colm != 0 && _plane != 0)
{
_ActIndex = GetActualArrayIndexValue(d, e, _colm, _plane);
if (d == 0 && e == 0)
LogicTagEntry(ScrTg, _ScrnNo);
else
{
LogicTagEntry(ScrTg, _ScrnNo, drow, true);
FunKeyExecute = true;
}
}
else
{
_ActIndex = GetActualArrayIndexValue(d, _colm);
if (d != 0)
{
LogicTagEntry(ScrTg, _ScrnNo, drow, true);
FunKeyExecute = true;
}
else
LogicTagEntry(ScrTg, _ScrnNo);
}
ArrayList _lst = new ArrayList();
if (ArrayTagStructure.TryGetValue((uint)_TagB, out _lst))
{
if (FunKeyExecute)
{
for (int k = 0; k < _lst.Count; k++)
{
ArrayStructForFP4 _logStr = (ArrayStructForFP4)_lst[k];
if (_ActIndex == _logStr.arrayIndex)
{
ArrayTg[1] = _logStr.virtualAddress;
break;
}
}
}
}
else
LogicTagEntry(ScrTg, _ScrnNo);
}
catch (Exception ex)
{
LogicTagEntry(ScrTg, _ScrnNo);
LogWriter.WriteLog("GetArrayTagdata exception TagB  : " + ex.StackTrace + " Message : " + ex.ToString());
}
}
else
LogicTagEntry(ScrTg, _ScrnNo);
return ArrayTg;
}
/// <summary>
/// This function takes virtual tagid for the orignal tagid and returns list of relevant virtual tags.
/// </summary>
public ArrayList getVirtualArrayTags(int pTagID)
{
ArrayList _lst = new ArrayList();
if (ArrayTagStructure.TryGetValue((uint)pTagID, out _lst))
return _lst;
return _lst;
}
/// <summary>
/// Adds one retentive logic row for a tag under the given screen, using the offset stored in
/// dictTagOffset.
/// </summary>
private void RetentiveTagEntryInLogic(System.Data.DataRow typs, uint _PowerScreenNo)
{
int _Alarm;
double _offset = 0;
ushort _TgType = 0, _PlcType = 0;
byte _ArrayTgOption = 0;
ushort _SAMMemType = 0;
LogicStruct _logStr = new LogicStruct();
int _TagID = Convert.ToInt32(typs["TagID"]);
_logStr._Tagid = _TagID;
_logStr.ScreenNo = _PowerScreenNo;
// Logstr pairs the tag id with the screen, so repeated calls for the same tag on this screen add
// nothing once a row exists.
if (!Logstr.Contains(_logStr))
{
dictTagOffset.TryGetValue(Convert.ToUInt32(_TagID), out _offset);
// The alarm code is 3 when the tag is used by both alarms and the logger, 2 for alarms only, 1 for
// the logger only and 0 otherwise.
if (AlarmusedTags.Contains(_TagID) && LoggerTag.Contains(_TagID))
_Alarm = 3;
else if (AlarmusedTags.Contains(_TagID))
_Alarm = 2;
else if (LoggerTag.Contains(_TagID))
_Alarm = 1;
else
_Alarm = 0;
string _TgDataType = Convert.ToString(typs["DType"]);
_TgType = Convert.ToUInt16(typs["TgType"]);
_PlcType = Convert.ToUInt16(typs["PLCCode"]);
string _dim = Convert.ToString(typs["Dimen"]);
string _arInfo = Convert.ToString(typs["ArrTgInfo"]);
ushort _startup = Convert.ToUInt16(typs["StrtnBlkType"]);
ushort _Rtgtype = Convert.ToUInt16(typs["IsRetR"]);
string sname = Convert.ToString(typs["StructureName"]);
string soname = Convert.ToString(typs["StructureObjName"]);
// Static memory type 1 is only for local tags whose startup block type is 1 and whose IsRetR is 0.
if (_startup == 1 && _Rtgtype == 0 && _PlcType == 0)
{
_SAMMemType = 1;
}
if (sname != null && sname.Length > 0 && sname != "0")
{
_ArrayTgOption = 1;
}
else if (_dim.Contains(",") || Convert.ToInt32(typs["Dimen"]) > 0 || _arInfo.Length > 1)
{
_ArrayTgOption = 1;
}
byte _DataType = TagDataType(_TgDataType, _TgType, _PlcType);
// Only a positive offset writes the row and records the tag in Logstr, so a tag with zero offset
// is retried on later calls.
if (_offset > 0)
{
LogicTags.Append("('" + (_PowerScreenNo) + "','" + (_TagID) + "','" + _DataType + "','" + _offset + "','" + _Alarm + "','" + _SAMMemType + "','" + _ArrayTgOption + "'),");
Logstr.Add(_logStr);
}
// A local array tag with an offset also gets one static-memory row, where base and virtual id are
// both the tag id; lstInternalArrayTags stops duplicates.
if (_offset > 0 && _ArrayTgOption==1 && _PlcType == 0)
{
stPLCArrayData _ARRstr = new stPLCArrayData();
_ARRstr.BaseTagID = _TagID;
_ARRstr.VirtualTagID = _TagID;
_ARRstr.DataType = _DataType;
_ARRstr.offset = _offset;
if (!lstInternalArrayTags.Contains(_ARRstr))
{
strArraySMem.Append("('" + _TagID + "','" + _TagID + "','" + _DataType + "','" + _offset + "'),");
lstInternalArrayTags.Add(_ARRstr); // For array static memory storage
}
}
}
}
/// <summary>
/// Same as RetentiveTagEntryInLogic, except that the id and offset come from the array element
/// while type, flags and array option come from the base tag row typs.
/// </summary>
private void RetentiveTagEntryInLogic_Array(int _Tgid, System.Data.DataRow typs, uint _PowerScreenNo, double _offservalue)
{
int _Alarm = 0;
ushort _TgType = 0, _PlcType = 0;
byte _ArrayTgOption = 0;
ushort _SAMMemType = 0;
LogicStruct _logStr = new LogicStruct();
_logStr._Tagid = _Tgid;
_logStr.ScreenNo = _PowerScreenNo;
int _TagID = Convert.ToInt32(typs[0]);
if (!Logstr.Contains(_logStr))
{
// Alarm and logger use is checked against the element's virtual id, not the base tag.
if (AlarmusedTags.Contains(_Tgid) && LoggerTag.Contains(_Tgid))
_Alarm = 3;
else if (AlarmusedTags.Contains(_Tgid))
_Alarm = 2;
else if (LoggerTag.Contains(_Tgid))
_Alarm = 1;
else
_Alarm = 0;
string _TgDataType = Convert.ToString(typs["DType"]);
_TgType = Convert.ToUInt16(typs["TgType"]);
_PlcType = Convert.ToUInt16(typs["PLCCode"]);
string _dim = Convert.ToString(typs["Dimen"]);
string _arInfo = Convert.ToString(typs["ArrTgInfo"]);
ushort _startup = Convert.ToUInt16(typs["StrtnBlkType"]);
ushort _Rtgtype = Convert.ToUInt16(typs["IsRetR"]);
string sname = Convert.ToString(typs["StructureName"]);
string soname = Convert.ToString(typs["StructureObjName"]);
if (_startup == 1 && _Rtgtype == 0 && _PlcType == 0)
{
_SAMMemType = 1;
}
if (sname != null && sname.Length > 0 && sname != "0")
{
_ArrayTgOption = 1;
}
else if (_dim.Contains(",") || Convert.ToInt32(typs["Dimen"]) > 0 || _arInfo.Length > 1)
{
_ArrayTgOption = 1;
}
byte _DataType = TagDataType(_TgDataType, _TgType, _PlcType);
// The row is written only when the element's own offset is positive.
if (_offservalue > 0)
{
LogicTags.Append("('" + (_PowerScreenNo) + "','" + (_Tgid) + "','" + _DataType + "','" + _offservalue + "','" + _Alarm + "','" + _SAMMemType + "','" + _ArrayTgOption + "'),");
Logstr.Add(_logStr);
}
// The element's static-memory row uses its virtual id as both base and virtual id.
if (_offservalue > 0 && _ArrayTgOption==1 && _PlcType == 0)
{
stPLCArrayData _ARRstr = new stPLCArrayData();
_ARRstr.BaseTagID = _Tgid;
_ARRstr.VirtualTagID = _Tgid;
_ARRstr.DataType = _DataType;
_ARRstr.offset = _offservalue;
if (!lstInternalArrayTags.Contains(_ARRstr))
{
strArraySMem.Append("('" + _Tgid + "','" + _Tgid + "','" + _DataType + "','" + _offservalue + "'),");
lstInternalArrayTags.Add(_ARRstr); // For array static memory storage
}
}
}
}
}
