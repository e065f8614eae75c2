/*
 * Keeps the shared static task list `_taskManagerTasks` in step with edits, and writes chosen
 * tasks into `DataSet` tables. Setter methods find tasks by `TaskID` with linear scans and
 * overwrite their tag IDs, number and limit values and array-index objects. Query methods scan the
 * same list to report whether a tag, logger group or task code is used by a task. `WriteTaskXML`
 * and `WriteKeyTaskXML` turn a list of task IDs into new `DataRow`s. They split each task code
 * into a group byte and a subcode byte and dispatch to per-type writers that fill that kind's
 * columns before `FillEmptyColumns` and `Rows.Add`. Every method reads the same list through
 * `TaskManagerTasks`, so replacing it through the setter changes what all of them see.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

#endregion



namespace ClassList
{
    public partial class TaskManager
    {
        #region CONSTANTS

        /// <summary>
        /// Assign the Done flag Tag in the Direct Address in Task manager class
        /// </summary>
        /// <param name="piTaskID"></param>
        /// <param name="pbtTagAddressBytes"></param>
        public static void AssignDoneTagInDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            // Linear scan by `TaskID`. Because of the `break`, only the first task with a matching
            // ID is updated, and an unknown ID leaves the list untouched. The array reference
            // itself is stored on the task.
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].DoneTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }
        }

        /// <summary>
        /// Assign the Error flag Tag in the Direct Address in Task manager class
        /// </summary>
        /// <param name="piTaskID"></param>
        /// <param name="pbtTagAddressBytes"></param>
        public static void AssignErrorTagInDirectAddressBytes(int piTaskID, byte[] pbtTagAddressBytes)
        {
            // Same lookup as `AssignDoneTagInDirectAddressBytes`, storing the array in
            // `ErrorTagInDirectAddBytes` on the first matching task only.
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    _taskManagerTasks[i].ErrorTagInDirectAddBytes = pbtTagAddressBytes;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks if tasks contain Tag ID
        /// </summary>
        /// <param name="parrTaskIDList"></param>
        /// <returns></returns>
        public static bool IsTaskContainTagID(ArrayList parrTaskIDList)
        {
            // Returns true as soon as any listed ID names a task whose `Tag1` and `Tag2` are both
            // different from -1. For example, with list {7, 3}, task 7 with `Tag1` 12 and `Tag2`
            // -1 is passed over, and task 3 with both tags set returns true. An empty list or no
            // qualifying task returns false.
            for (int i = 0; i < parrTaskIDList.Count; i++)
            {
                for (int j = 0; j < _taskManagerTasks.Count; j++)
                {
                    // Each element goes through `Convert.ToInt32`, so the list may hold ints or
                    // numeric strings. An element that cannot be converted throws
                    // `FormatException` or `InvalidCastException`.
                    if (_taskManagerTasks[j].TaskID == Convert.ToInt32(parrTaskIDList[i]))
                    {
                        if (_taskManagerTasks[j].Tag1 != -1 && _taskManagerTasks[j].Tag2 != -1)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if tasks contain Tag ID
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piTaskID"></param>
        /// <returns></returns>
        public static bool IsTaskContainTagID(int piTagID, int piTaskID)
        {
            // Under the master protocol this overload does more than check. Every task with the
            // given ID that uses `piTagID` as `Tag1` or `Tag2` is reset, so calling it changes the
            // task list.
            if (CommonConstants._g_MasterProtocol)
            {
                // The register type of `piTagID` is looked up once before the scan, even when no
                // task matches. The values 50 and 49 decide which default tag ID replaces both
                // tags below.
                int Reg_Type = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, piTagID);//Get selected projet Register Type
                bool bIsTaskContainTagID = false;
                // There is no `break`, so every task carrying `piTaskID` is visited and duplicate
                // IDs are all reset.
                for (int v_TaskCnt = 0; v_TaskCnt < _taskManagerTasks.Count; v_TaskCnt++)
                {
                    if (_taskManagerTasks[v_TaskCnt].TaskID == piTaskID)
                    {
                        if (_taskManagerTasks[v_TaskCnt].Tag1 == piTagID || _taskManagerTasks[v_TaskCnt].Tag2 == piTagID)
                        {
                            // Both `Tag1` and `Tag2` are replaced even when only one of them held
                            // `piTagID`. For a register type other than 50 or 49 the tags keep
                            // their values, but the array indexes below are still replaced and
                            // true is still returned.
                            if (Reg_Type == 50)
                            {
                                // The default used depends only on the register type of `piTagID`,
                                // not on anything stored on the task.
                                _taskManagerTasks[v_TaskCnt].Tag1 = CommonConstants.DefaultRegTagId;
                                _taskManagerTasks[v_TaskCnt].Tag2 = CommonConstants.DefaultRegTagId;
                            }
                            else if (Reg_Type == 49)
                            {
                                _taskManagerTasks[v_TaskCnt].Tag1 = CommonConstants.DefaultBitTagId;
                                _taskManagerTasks[v_TaskCnt].Tag2 = CommonConstants.DefaultBitTagId;
                            }


                            // A fresh `TaskArrayIndex` replaces an index that was marked as a tag
                            // array. Indexes not marked as arrays are left as they are.
                            if (_taskManagerTasks[v_TaskCnt].taskArrayIndexTagA.IsTagArray)
                            {
                                TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();
                                _taskManagerTasks[v_TaskCnt].taskArrayIndexTagA = taskArrayIndexTagTemp;
                            }

                            if (_taskManagerTasks[v_TaskCnt].taskArrayIndexTagB.IsTagArray)
                            {
                                TaskArrayIndex taskArrayIndexTagTemp = new TaskArrayIndex();
                                _taskManagerTasks[v_TaskCnt].taskArrayIndexTagB = taskArrayIndexTagTemp;
                            }

                            // A flag is used instead of an early return so the scan goes on and
                            // resets every matching task.
                            bIsTaskContainTagID = true;
                        }
                    }
                }
                if (bIsTaskContainTagID)
                    return true;
                else
                    return false;
            }
            else
            {

                // The non-master branch only reads the list and returns at the first reference
                // found. Every check below, including the array-index ones, sits inside the
                // `TaskID` match despite the indentation.
                for (int i = 0; i < _taskManagerTasks.Count; i++)
                {
                    if (_taskManagerTasks[i].TaskID == piTaskID)
                    {
                        if (_taskManagerTasks[i].Tag1 == piTagID || _taskManagerTasks[i].Tag2 == piTagID)
                            return true;

                        // Enable, done and error tags count only when `EnableControl` is exactly
                        // the string "Yes". With any other value, a task whose `DoneTag` equals
                        // `piTagID` is not reported by this check.
                        if (_taskManagerTasks[i].EnableControl == "Yes" && (_taskManagerTasks[i].EnableTag == piTagID || _taskManagerTasks[i].DoneTag == piTagID || _taskManagerTasks[i].ErrorTag == piTagID))
                            return true;

                // Variable index tags are held as strings; empty strings are skipped and the rest
                // are parsed with `Convert.ToInt32`, which throws `FormatException` for
                // non-numeric text. For example, `VariableTag2D` "42" matches `piTagID` 42.
                if (_taskManagerTasks[i].taskArrayIndexTagA.IsTagArray)
                {
                    if(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag1D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag1D) == piTagID)
                            return true;
                    if (_taskManagerTasks[i].taskArrayIndexTagA.VariableTag2D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag2D) == piTagID)
                            return true;
                    if (_taskManagerTasks[i].taskArrayIndexTagA.VariableTag3D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag3D) == piTagID)
                            return true;
                }

                // The same three index-tag checks, for the Tag B array index.
                if (_taskManagerTasks[i].taskArrayIndexTagB.IsTagArray)
                {
                    if (_taskManagerTasks[i].taskArrayIndexTagB.VariableTag1D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag1D) == piTagID)
                            return true;
                    if (_taskManagerTasks[i].taskArrayIndexTagB.VariableTag2D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag2D) == piTagID)
                            return true;
                    if (_taskManagerTasks[i].taskArrayIndexTagB.VariableTag3D != "")
                        if (Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag3D) == piTagID)
                            return true;
                }

            }
              }
                // Reached when no task has `piTaskID` or none of its tag references equals
                // `piTagID`.
                return false;
            }
        }

        /// <summary>
        /// Checks if tasks contain Tag ID
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="piTaskID"></param>
        /// <returns></returns>
        public static bool IsTaskContainTagID_Blocklist(int piTagID, int piTaskID)
        {
            // Block-list variant: it checks only `Tag1` and `Tag2`, without enable or array-index
            // tags, and applies a special rule for one task code.
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID == piTaskID)
                {
                    // `GetTaskCode` is given the task ID, not the list position `i`.
                    TaskCode v_enTaskCode = (TaskCode)GetTaskCode(piTaskID);
                    int iRegisterType;
                    switch (v_enTaskCode)
                    {
                        // For `CopyTagBToTagA`, a match on `Tag2` always counts. A match on `Tag1`
                        // counts only when the register type of `piTagID` is 51; otherwise the
                        // scan continues and may end in false.
                        case TaskCode.CopyTagBToTagA:
                            {
                                if (_taskManagerTasks[i].Tag2 == piTagID)
                                    return true;
                                if (_taskManagerTasks[i].Tag1 == piTagID)
                                {
                                    iRegisterType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, piTagID);
                                    if (iRegisterType == 51)
                                    {
                                        return true;
                                    }
                                }
                            }
                            break;
                        default:
                            {
                                // Every other task code counts a match on either tag.
                                if (_taskManagerTasks[i].Tag1 == piTagID || _taskManagerTasks[i].Tag2 == piTagID)
                                    return true;
                            }
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Set the value to be written into the tag
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="DataType"></param>
        /// <param name="usNumber"></param>
        /// <param name="piTaskID"></param>
        public static void SetWriteValueToTag(int piTagID, string DataType, ushort usNumber, int piTaskID)
        {
            byte[] g_TagArray = new byte[6];
            byte[] g_TagArray1 = new byte[6];
            byte[] bytarray = new byte[4];

            // No `break`: every task with `piTaskID` receives the value.
            for (int t = 0; t < _taskManagerTasks.Count; t++)
            {
                if (_taskManagerTasks[t].TaskID == piTaskID)
                {
                    // `usNumber` is split into `bytarray` by `BREAKINT` and rebuilt by `MAKEINT`
                    // below, so the stored value is the result of that round trip.
                    CommonConstants.BREAKINT(bytarray, usNumber);
                    // `NumberType` is not changed here. The task's existing type decides which
                    // number field receives the value.
                    _taskManagerTasks[t].Tag1 = piTagID;

                    // Unsigned, hexadecimal, binary and float types are all stored in
                    // `UnsignedNumber`; every other type goes to `SignedNumber`.
                    if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.UNSIGNED) || _taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || _taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.BINARY)
                        || _taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.FLOAT))
                    {
                        _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(CommonConstants.MAKEINT(bytarray));
                    }
                    else
                    {
                        // Signed types keep the `MAKEINT` result as it is.
                        _taskManagerTasks[t].SignedNumber = CommonConstants.MAKEINT(bytarray);
                    }
                }
            }
            g_TagArray = null;
            g_TagArray1 = null;
        }

        /// <summary>
        /// Set the value to be written into the tag for particular task id
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="DataType"></param>
        /// <param name="Number"></param>
        /// <param name="piTaskID"></param>
        /// <param name="ValLimitNumber"></param>
        /// <param name="_bTagLimit"></param>
        public static void SetWriteValueToTag(int piTagID, string DataType, object Number, int piTaskID, object ValLimitNumber, bool _bTagLimit)
        {
            byte[] g_TagArray1 = new byte[6];
            byte[] g_TagArray2 = new byte[6];
            byte[] bytarray = new byte[4];
            byte[] bytarray1 = new byte[4];

            // No `break`: all tasks sharing `piTaskID` get the same type, tag, flag and values.
            for (int t = 0; t < _taskManagerTasks.Count; t++)
            {
                if (_taskManagerTasks[t].TaskID == piTaskID)
                {
                    // `DataType` is a numeric string read with `Convert.ToByte`, so "3" becomes 3.
                    // Non-numeric text or a value outside 0..255 throws before any other field of
                    // that task changes. The parsed type then picks which value and limit fields
                    // are written.
                    _taskManagerTasks[t].NumberType = Convert.ToByte(DataType);
                    _taskManagerTasks[t].Tag1 = piTagID;
                    // `TagLimit` is stored as given. The limit value below is written in every
                    // branch whatever this flag holds.
                    _taskManagerTasks[t].TagLimit = _bTagLimit;

                    // Binary values are converted to int and passed through the same `BREAKINT`
                    // and `MAKEINT` round trip as the ushort overload, for both the value and the
                    // limit.
                    if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.BINARY))
                    {
                        CommonConstants.BREAKINT(bytarray, Convert.ToInt32(Number));
                        _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(CommonConstants.MAKEINT(bytarray));
                        CommonConstants.BREAKINT(bytarray1, Convert.ToInt32(ValLimitNumber));
                        _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(CommonConstants.MAKEINT(bytarray1));
                    }
                    else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.UNSIGNED) || _taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.HEXADECIMAL))
                    {
                        _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(Number);
                        _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(ValLimitNumber);
                    }
                    else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.FLOAT))
                     {
                         _taskManagerTasks[t].FloatNumber = Convert.ToSingle(Number, CultureInfo.InvariantCulture);
                         _taskManagerTasks[t].ValLimitfloatNumber = Convert.ToSingle(ValLimitNumber, CultureInfo.InvariantCulture);
                     }
                     else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                     {
                         _taskManagerTasks[t].FloatNumber_double = Convert.ToDouble(Number,CultureInfo.InvariantCulture);
                         _taskManagerTasks[t].ValLimitfNumber_double = Convert.ToDouble(ValLimitNumber, CultureInfo.InvariantCulture);
                     }
                     else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.BCD))//BCD
                     {
                         _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(Number);
                         _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(ValLimitNumber);
                     }
                    else
                    {
                        _taskManagerTasks[t].SignedNumber = Convert.ToInt32(Number);
                        _taskManagerTasks[t].ValLimitSignedNumber = Convert.ToInt32(ValLimitNumber);
                    }
                }
            }
            
            g_TagArray1 = null;
            g_TagArray2 = null;

        }

        /// <summary>
        /// Set the value to be written into the tag for particular task id
        /// </summary>
        /// <param name="piTagID"></param>
        /// <param name="DataType"></param>
        /// <param name="Number"></param>
        /// <param name="piTaskID"></param>
        /// <param name="ValLimitNumber"></param>
        /// <param name="_bTagLimit"></param>
        public static void SetWriteValueToTag(int piTagID, string DataType, object Number, int piTaskID, object ValLimitNumber, bool _bTagLimit, TaskArrayIndex TaskArrayIndexTagA)
        {
            byte[] g_TagArray1 = new byte[6];
            byte[] g_TagArray2 = new byte[6];
            byte[] bytarray = new byte[4];
            byte[] bytarray1 = new byte[4];

            for (int t = 0; t < _taskManagerTasks.Count; t++)
            {
                if (_taskManagerTasks[t].TaskID == piTaskID)
                {
                    // Same conversion rules as the previous overload. In addition, the given
                    // `TaskArrayIndex` is attached to Tag A after the values are stored.
                    _taskManagerTasks[t].NumberType = Convert.ToByte(DataType);
                    _taskManagerTasks[t].Tag1 = piTagID;
                    _taskManagerTasks[t].TagLimit = _bTagLimit;

                    if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.BINARY))
                    {
                        CommonConstants.BREAKINT(bytarray, Convert.ToInt32(Number));
                        _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(CommonConstants.MAKEINT(bytarray));
                        CommonConstants.BREAKINT(bytarray1, Convert.ToInt32(ValLimitNumber));
                        _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(CommonConstants.MAKEINT(bytarray1));
                    }
                    else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.UNSIGNED) || _taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.HEXADECIMAL))
                    {
                        _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(Number);
                        _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(ValLimitNumber);
                    }
                    else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.FLOAT))
                     {
                         _taskManagerTasks[t].FloatNumber = Convert.ToSingle(Number, CultureInfo.InvariantCulture);
                         _taskManagerTasks[t].ValLimitfloatNumber = Convert.ToSingle(ValLimitNumber, CultureInfo.InvariantCulture);
                     }
                     else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                     {
                         _taskManagerTasks[t].FloatNumber_double = Convert.ToDouble(Number,CultureInfo.InvariantCulture);
                         _taskManagerTasks[t].ValLimitfNumber_double = Convert.ToDouble(ValLimitNumber, CultureInfo.InvariantCulture);
                     }
                     else if (_taskManagerTasks[t].NumberType == Convert.ToByte(NumberType.BCD))//BCD
                     {
                         _taskManagerTasks[t].UnsignedNumber = Convert.ToUInt32(Number);
                         _taskManagerTasks[t].ValLimitUnsignedNumber = Convert.ToUInt32(ValLimitNumber);
                     }
                    else
                    {
                        _taskManagerTasks[t].SignedNumber = Convert.ToInt32(Number);
                        _taskManagerTasks[t].ValLimitSignedNumber = Convert.ToInt32(ValLimitNumber);
                    }
                    
                    // Replaces any earlier Tag A index on each task with `piTaskID`.
                    _taskManagerTasks[t].taskArrayIndexTagA = TaskArrayIndexTagA ;
                }
            }
            
            g_TagArray1 = null;
            g_TagArray2 = null;

        }

        /// <summary>
        /// Add the Values to be Added/Subtracted under the specified Task ID
        /// </summary>
        /// <param name="piTaskID"></param>
        /// <param name="pTagAID"></param>
        /// <param name="pTagBID"></param>
        public static void SetAddTagsSubTagsData(int piTaskID, int pTagAID, int pTagBID)
        {
            // Sets both operand tags on the first task with `piTaskID` and stops. An unknown ID
            // changes nothing.
            for (int t = 0; t < _taskManagerTasks.Count; t++)
            {
                if (_taskManagerTasks[t].TaskID == piTaskID)
                {
                    _taskManagerTasks[t].Tag1 = pTagAID;
                    _taskManagerTasks[t].Tag2 = pTagBID;
                    break;
                }
            }
        }

        /// <summary>
        /// Add the Values to be Added/Subtracted under the specified Task ID
        /// </summary>
        /// <param name="piTaskID"></param>
        /// <param name="pTagAID"></param>
        /// <param name="pTagBID"></param>
        public static void SetAddTagsSubTagsData(int piTaskID, int pTagAID, int pTagBID, TaskArrayIndex TaskArrayIndexA, TaskArrayIndex TaskArrayIndexB)
        {
            // Same as the three-argument overload, and also replaces both array-index objects, all
            // on the first matching task only.
            for (int t = 0; t < _taskManagerTasks.Count; t++)
            {
                if (_taskManagerTasks[t].TaskID == piTaskID)
                {
                    _taskManagerTasks[t].Tag1 = pTagAID;
                    _taskManagerTasks[t].Tag2 = pTagBID;
                    _taskManagerTasks[t].taskArrayIndexTagA = TaskArrayIndexA;
                    _taskManagerTasks[t].taskArrayIndexTagB = TaskArrayIndexB;
                    break;
                }
            }
        }
       
        #endregion

        /// <summary>
        /// Returns true only for the six task codes listed below; any other value returned by
        /// `GetTaskCode` gives false.
        /// </summary>
        public static bool IsValidTaskForGlobalBlockList(int piTaskId)
        {
            int iTaskCode;
            iTaskCode = GetTaskCode(piTaskId);
            switch ((TaskCode)iTaskCode)
            {
                case TaskCode.ToggleBit:
                case TaskCode.CopyTagBToTagA://0600
                case TaskCode.CopyTagToLED://0A00
                case TaskCode.CopyTagToSTR://0A01
                case TaskCode.Wait://0D00
                case TaskCode.SwapTagAandTagBBoth://0700
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Collects, in list order, the IDs of all tasks whose code is 3840 into a new list, which
        /// is empty when none match. 3840 is hex 0F00, in the same form as the hex comments in
        /// `IsValidTaskForGlobalBlockList`.
        /// </summary>
        public static List<int> GetExecutePlcTaskIds()
        {
            List<int> v_Addresses = new List<int>();
            for (int v_TaskCount = 0; v_TaskCount < _taskManagerTasks.Count; v_TaskCount++)
            {
                if (_taskManagerTasks[v_TaskCount].TaskCode == 3840) //Execute PLC Task
                    v_Addresses.Add(_taskManagerTasks[v_TaskCount].TaskID);
            }
            return v_Addresses;
        }

        /// <summary>
        /// `GetTaskIDIndex` turns the ID into a list position, with -1 for not found, which yields
        /// an empty string rather than null.
        /// </summary>
        public static string GetBlockName(int piTaskId)
        {
            int v_TaskIndex = GetTaskIDIndex(piTaskId);
            if (v_TaskIndex != -1)
                return _taskManagerTasks[v_TaskIndex].BlockName;
            return "";
        }


        //Check the task passed is any Logger/Printing tasks checked for Particular Group
        public static bool IsLoggerTaskPresent(int piTaskId, int piGroup)
        {

            // `piTaskId` is used as a position in the list, not matched against `TaskID`. It must
            // lie in 0..Count-1, or the list indexer throws `ArgumentOutOfRangeException`. Only
            // key-specific tasks are examined.
            if (_taskManagerTasks[piTaskId].TaskCode == Convert.ToInt16(TaskCode.KeySpecificTask))
            {
                //Logging on/off and Printing on/off is common funcitons selected from the task list properties 
                if ((_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo)) || (_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo))
                    || (_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo)) || (_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo)))//Numeric Key code for logger on and off
                {
                    // Stored group numbers are one above the zero-based `piGroup`; for example,
                    // `piGroup` 2 matches `GroupNumber` 3.
                    if (_taskManagerTasks[piTaskId].GroupNumber == piGroup + 1)//'+1' is offset for taskcode
                        return true;
                }
            }
            return false;
        }

        //For external logger groups
        public static bool IsLoggerTaskPresentExternal(int piTaskId, int piGroup)
        {

            // Same position-based lookup as `IsLoggerTaskPresent`, but only the external logger
            // start and stop key codes count; printing codes do not.
            if (_taskManagerTasks[piTaskId].TaskCode == Convert.ToInt16(TaskCode.KeySpecificTask))
            {
                //Logging on/off and Printing on/off is common funcitons selected from the task list properties 
                if ((_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo)) || (_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)))//Numeric Key code for logger on and off
                {
                    // Same +1 offset: `piGroup` 0 matches `GroupNumber` 1.
                    if (_taskManagerTasks[piTaskId].GroupNumber == piGroup + 1)//'+1' is offset for taskcode
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the QT logger start/stop key codes, in the same way as IsLoggerTaskPresentExternal
        /// checks the external ones.
        /// </summary>
        public static bool IsLoggerTaskPresentQT(int piTaskId, int piGroup)
        {

            // Position-based like the other logger checks, counting only the QT logger start and
            // stop key codes.
            if (_taskManagerTasks[piTaskId].TaskCode == Convert.ToInt16(TaskCode.KeySpecificTask))
            {
                //Logging on/off and Printing on/off is common funcitons selected from the task list properties 
                if ((_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)) || (_taskManagerTasks[piTaskId].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo)))//Numeric Key code for logger on and off
                {
                    // Same +1 offset between the stored group and `piGroup`.
                    if (_taskManagerTasks[piTaskId].GroupNumber == piGroup + 1)//'+1' is offset for taskcode
                        return true;
                }
            }
            return false;
        }

        // Checks if the selected data log group is used by the task.
        public static bool IsDataLoggerGroupPresentinBitButtonTaskQT(int piTaskId, byte pGroupIndex)
        {
            // Unlike the logger checks, there is no task code test and no +1 offset. The stored
            // export group is compared directly with `pGroupIndex`, and `piTaskId` is again a list
            // position.
            if (_taskManagerTasks[piTaskId].GroupNoExportCSV == pGroupIndex)
                return true;

            return false;
        }


        public static void CheckGlobalTaskContainInternalTags(int pTaskId, TagManager objTagMngr,
            NodeManager objNodeMngr, ArrayList objArrList)
        {
        }


        public static void CheckWhileShowingScreenTaskTags(int pTaskId, TagManager objTagMngr,
            NodeManager objNodeMngr, ArrayList objArrList, ArrayList objScreenList, string screenName, ushort screenNumber)
        {
        }

        public static void ReplaceTagID(int OldID, int NewTagID)
        {
        }

        /// <summary>
        /// Fills in the given `Task` for a constant-value task but does not add it to
        /// `_taskManagerTasks`; the caller adds it.
        /// </summary>
        private static void AddTaskForConstantValue(Task pTask, TaskCode pTaskCode, int pTagID, byte pNumberType)
        {
            // For checking a byte in a task structure
            byte AdjByte = 0;
            // Updating the Task Bytes
            pTask.TaskBytes = Convert.ToByte(4);
            // Updating the task code : Task code with corresponding numbers and Ids
            // Converting the task code into short data type and updating
            pTask.TaskCode = Convert.ToInt16(pTaskCode);
            // Updating the Task ID

            if (_taskManagerTasks.Count != 0)
            {
                // The new ID is one more than the ID of the last task in the list, not the largest
                // ID. For example, IDs 0, 5, 2 give 3, and an empty list starts at 0.
                pTask.TaskID =_taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
                pTask.TaskID = 0;
            pTask.TaskAdjByte = AdjByte;
            pTask.Tag1 = pTagID;
            pTask.NumberType = pNumberType;
        }

        /// <summary>
        /// Exposes the live list itself. Changes made through the returned list are seen by every
        /// static method here, and the setter swaps the list they all use.
        /// </summary>
        public static List<Task> TaskManagerTasks
        {
            get
            {
                return _taskManagerTasks;
            }
            set
            {
                _taskManagerTasks = value;
            }
        }

        /// <summary>
        /// Appends a row per ID in `TaskList`, in that order. A row is added even when the ID is
        /// not found; it then carries only `ObjId` and `StateNo` if present, plus whatever
        /// `FillEmptyColumns` sets.
        /// </summary>
        public static void WriteTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, List<int> TaskList, String TableName, String saveFilePath)
        {
            bool v_bExist = false;
            FileInfo fileOP = new FileInfo(pFileStream.Name);
            string str = saveFilePath;

            bool v_bObjIdSatNoExist = false;

            Int32 i = 0;
            byte[] strOut = new Byte[2];
            byte swpTemp;
            DataTable dt = xmlTaskDataSet.Tables[TableName];

            // When the table has an `ObjId` column, `StateNo` is written as well. A table with
            // `ObjId` but no `StateNo` column makes the row indexer throw `ArgumentException`.
            if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ObjId"))
                v_bObjIdSatNoExist = true;

            for (int j = 0; j < TaskList.Count; j++)
            {
                DataRow NewjRow = dt.NewRow();
                i = TaskList[j];
                if (v_bObjIdSatNoExist)
                {
                    // Every row in this call gets the same `TaskShapeObjectId` and
                    // `TaskStateNumber`, read from static state at write time.
                    NewjRow["ObjId"] = TaskShapeObjectId;
                    NewjRow["StateNo"] = TaskStateNumber;
                }
                // -1 means the ID is not in `_taskManagerTasks`, and the type columns are then
                // skipped.
                int v_iIndex = GetTaskIDIndex(i);
                if (v_iIndex != -1)
                {
                    Task v_objTask = TaskManagerTasks[v_iIndex];

                    // `TskID` holds the task ID from `TaskList`, not the list position `v_iIndex`.
                    NewjRow["TskID"] = i;

                    // The 16-bit code is split into two bytes and swapped so that `strOut[0]` is
                    // the group used by the outer switch and `strOut[1]` is the subcode used by
                    // the inner ones. `TskCode` still gets the whole code unchanged. The hex
                    // comments in `IsValidTaskForGlobalBlockList` line up with this split: 0A01
                    // gives group 10 and subcode 1.
                    CommonConstants.BREAKWORD(strOut, v_objTask.TaskCode);
                    swpTemp = strOut[0];
                    strOut[0] = strOut[1];
                    strOut[1] = swpTemp;
                    NewjRow["TskCode"] = v_objTask.TaskCode;

                    // Each writer fills only the columns for its task kind. Groups 3 and 4 share
                    // the same two writers chosen by subcode 0 or 1, and any other subcode there
                    // writes no type columns.
                    switch (strOut[0])
                    {
                        case 01:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteGotoScreenTaskXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 02:
                            WriteValueToTagXML(NewjRow, v_objTask);
                            break;
                        case 03:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteAddSubConstantValueToTagXML(NewjRow, v_objTask);
                                    break;
                                case 01:
                                    WriteAddSubTagBToTagAXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 04:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteAddSubConstantValueToTagXML(NewjRow, v_objTask);
                                    break;
                                case 01:
                                    WriteAddSubTagBToTagAXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 06:
                            WriteCopyTagBToTagAXML(NewjRow, v_objTask);
                            break;
                        case 07:
                            WriteAddSubCopySwapTagBToTagAXML(NewjRow, v_objTask);
                            break;
                        // Subcodes 0 and 1 both go to `WriteTagAddTurnBitXML`; any other subcode
                        // is written as a toggle.
                        case 05:
                            switch (strOut[1])
                            {
                                case 00://zero pattern
                                    WriteTagAddTurnBitXML(NewjRow, v_objTask);
                                    break;
                                case 01://one pattern
                                    WriteTagAddTurnBitXML(NewjRow, v_objTask);
                                    break;
                                default://toggle pattern
                                    WriteTagAddTurnToggleBitXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 10:
                            // The subcode is passed on, so the writer receives 0 for
                            // `CopyTagToLED` (0A00) and 1 for `CopyTagToSTR` (0A01).
                            WriteCopyTagToSTRorLEDXML(NewjRow, v_objTask, strOut[1]);
                            break;
                        case 17:
                            WriteCopyPrizmToPLCXML(NewjRow, v_objTask);
                            break;
                        case 16:
                            WriteCopyPLCToPrizmXML(NewjRow, v_objTask);
                            break;
                        case 12://DelayXML
                            WriteDelayXML(NewjRow, v_objTask);
                            break;
                        case 13://WaitXML
                            WriteWaitXML(NewjRow, v_objTask);
                            break;
                        case 18:
                            WriteCopyRTCToPLCBlockXML(NewjRow, v_objTask);
                            break;
                        // Group 9 needs only the RTC number, written inline.
                        case 09:
                            NewjRow["RTCNo"] = v_objTask.RTCNumber;
                            break;
                        case 20:
                            WriteGoToPopUpScreenXML(NewjRow, v_objTask);
                            break;
                        // For subcode 47 the subcode itself is written as `NumKeyCode`; otherwise
                        // the task's `NumericKeyCode` is used. Only the logger, printing, external
                        // and QT start/stop key codes get the extra columns from
                        // `WriteKeySpecificTaskXML`.
                        case 14://0E
                            if (strOut[1] == 47)
                            {
                                NewjRow["NumKeyCode"] = strOut[1];
                            }
                            else
                            {
                                NewjRow["NumKeyCode"] = v_objTask.NumericKeyCode;
                            }
                            if ((v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo))
                                || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                                || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo))
                                || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo)))
                            {
                                WriteKeySpecificTaskXML(NewjRow, v_objTask);
                            }
                            break;
                        case 15://0F
                            WriteExecutePlcBlockXML(NewjRow, v_objTask);
                            break;
                        case 21:
                            WriteUSBDataLogUploadXML(NewjRow, v_objTask);
                            break;
                        // Groups 22 and 23 share one writer.
                        case 22:
                            WriteUSBHostUploadXML(NewjRow, v_objTask);
                            break;
                        case 23:
                            WriteUSBHostUploadXML(NewjRow, v_objTask);
                            break;
                        case 32:
                            WriteExportDataLogCSVXML_QT(NewjRow, v_objTask);
                            break;
                        case 35:
                            WriteSendEmailXML_QT(NewjRow, v_objTask);
                            break;
                        case 37:
                            WriteImportRecipeTaskXML(NewjRow, v_objTask);
                            break;
                        case 38:
                            WriteExportRecipeTaskXML(NewjRow, v_objTask);
                            break;
                        // Unlisted groups add no type-specific columns; the row keeps `TskID`,
                        // `TskCode` and what `FillEmptyColumns` supplies.
                        default:
                            break;
                    }
                }

                // Runs on every row, found or not, before the row joins the table.
                FillEmptyColumns(NewjRow);
                xmlTaskDataSet.Tables[TableName].Rows.Add(NewjRow);
                // `AcceptChanges` runs after each row, so the whole `DataSet` ends up `Unchanged`.
                // Code that relies on `RowState` to spot new rows will find none.
                xmlTaskDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes only the export group number, with no +1 offset, matching the direct comparison
        /// in `IsDataLoggerGroupPresentinBitButtonTaskQT`.
        /// </summary>
        public static void WriteExportDataLogCSVXML_QT(DataRow drRow, Task pTask)
        {
            byte[] v_strOut = new Byte[2];
            drRow["GrpNmbr"] = pTask.GroupNoExportCSV;
        }

        /// <summary>
        /// Writes only the import device into `ImprtTyp`.
        /// </summary>
        public static void WriteImportRecipeTaskXML(DataRow drRow, Task pTask)
        {
            byte[] v_strOut = new Byte[2];
            drRow["ImprtTyp"] = pTask.ImportRecipeDevice;
        }

        /// <summary>
        /// Writes only the export device into `ExprtTyp`.
        /// </summary>
        public static void WriteExportRecipeTaskXML(DataRow drRow, Task pTask)
        {
            byte[] v_strOut = new Byte[2];
            drRow["ExprtTyp"] = pTask.ExportRecipeDevice;
        }
        /// <summary>
        /// Writes the email group name, converted to a string, and the screen number.
        /// </summary>
        public static void WriteSendEmailXML_QT(DataRow drRow, Task pTask)
        {

            drRow["EmailGrpName"] = Convert.ToString(pTask.EmailGroupName);
            drRow["ScrnNo"] = pTask.ScreenNumber;

        }


        /// <summary>
        /// Key-task version of `WriteTaskXML`. It also records the two key numbers on each row,
        /// skips tasks already in the table, and dispatches a shorter set of groups.
        /// </summary>
        public static void WriteKeyTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, List<int> TaskList, String TableName, String saveFilePath, byte FirstKeyNumber, byte SecondKeyNumber)
        {
            bool v_bExist = false;
            FileInfo fileOP = new FileInfo(pFileStream.Name);
            string str = saveFilePath;
            Int32 i = 0;

            byte[] strOut = new Byte[2];
            DataTable dt = xmlTaskDataSet.Tables[TableName];
            #region "Code added for deleting all the Previous Task Manager Data From any other Key Tasks Selected"
            DataRow[] foundRows;
            // If the first row has both `TskID` and `TskCode` empty, every row is cleared before
            // writing. Only the first row is inspected, so a blank row further down is kept.
            foundRows = dt.Select();
            if (foundRows.Length > 0)
            {
                bool tskIdEmpty = foundRows[0]["TskID"].ToString() == "";
                bool tskCodeEmpty = foundRows[0]["TskCode"].ToString() == "";
                bool bothEmpty = tskIdEmpty && tskCodeEmpty;
                if (bothEmpty == true)
                    dt.Rows.Clear();
            }
            //Checking no of entries in  Task List passed to xml function writetasklist
            for (int j = 0; j < TaskList.Count; j++)
            {
                DataRow NewjRow = dt.NewRow();
                i = TaskList[j];
                // An ID not found gives -1, and the row is then added without `TskID`, key numbers
                // or type columns.
                int v_iIndex = GetTaskIDIndex(i);
                if (v_iIndex != -1)
                {
                    Task v_objTask = TaskManagerTasks[v_iIndex];

                    DataRow[] foundTaskNumRows;
                    // Skips a task whose ID and code are already in the table, using a filter such
                    // as `TskID='5' and TskCode='1536'`. New rows join `dt` inside this loop, so
                    // an ID repeated in `TaskList` is written once and the unused `NewjRow` is
                    // dropped.
                    foundTaskNumRows = dt.Select("TskID='" + i + "' and TskCode='" + v_objTask.TaskCode + "'");
                    //  Checking all the task values in saved xml then writing data into xml
                    if (foundTaskNumRows.Length > 0)
                        continue;

                    NewjRow["TskID"] = i;
                    // Both key numbers are the same for every row written in this call.
                    NewjRow["FrstKeyNo"] = FirstKeyNumber;
                    NewjRow["ScndKeyNo"] = SecondKeyNumber;

                    CommonConstants.BREAKWORD(strOut, v_objTask.TaskCode);
                    byte swpTemp = strOut[0];
                    strOut[0] = strOut[1];
                    strOut[1] = swpTemp;

                    NewjRow["TskCode"] = v_objTask.TaskCode;

                    // Same dispatch as `WriteTaskXML` for the groups listed. Groups 22, 23, 32,
                    // 35, 37 and 38 fall to `default` here and get only the common columns.
                    switch (strOut[0])
                    {
                        case 01:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteGotoScreenTaskXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 02:
                            WriteValueToTagXML(NewjRow, v_objTask);
                            break;
                        case 03:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteAddSubConstantValueToTagXML(NewjRow, v_objTask);
                                    break;
                                case 01:
                                    WriteAddSubTagBToTagAXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 04:
                            switch (strOut[1])
                            {
                                case 00:
                                    WriteAddSubConstantValueToTagXML(NewjRow, v_objTask);
                                    break;
                                case 01:
                                    WriteAddSubTagBToTagAXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 06:
                            WriteCopyTagBToTagAXML(NewjRow, v_objTask);
                            break;
                        case 07:
                            WriteAddSubCopySwapTagBToTagAXML(NewjRow, v_objTask);
                            break;
                        case 05:
                            switch (strOut[1])
                            {
                                case 00://zero pattern
                                    WriteTagAddTurnBitXML(NewjRow, v_objTask);
                                    break;
                                case 01://one pattern
                                    WriteTagAddTurnBitXML(NewjRow, v_objTask);
                                    break;
                                default://toggle pattern
                                    WriteTagAddTurnToggleBitXML(NewjRow, v_objTask);
                                    break;
                            }
                            break;
                        case 10:
                            WriteCopyTagToSTRorLEDXML(NewjRow, v_objTask, strOut[1]);
                            break;
                        case 17:
                            WriteCopyPrizmToPLCXML(NewjRow, v_objTask);
                            break;
                        case 16:
                            WriteCopyPLCToPrizmXML(NewjRow, v_objTask);
                            break;
                        case 12://DelayXML
                            WriteDelayXML(NewjRow, v_objTask);
                            break;
                        case 13://WaitXML
                            WriteWaitXML(NewjRow, v_objTask);
                            break;
                        case 18:
                            WriteCopyRTCToPLCBlockXML(NewjRow, v_objTask);
                            break;
                        case 09:
                            NewjRow["RTCNo"] = v_objTask.RTCNumber;
                            break;
                        case 20:
                            WriteGoToPopUpScreenXML(NewjRow, v_objTask);
                            break;
                        // Unlike `WriteTaskXML`, subcode 47 writes no `NumKeyCode` at all here.
                        // Other subcodes write `NumericKeyCode` and, for the logger and printing
                        // start/stop codes, the key-specific columns.
                        case 14://0E
                            if (strOut[1] != 47)
                            {
                                NewjRow["NumKeyCode"] = v_objTask.NumericKeyCode;
                                if ((v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo))
                                    || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                                    || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo))
                                    || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)) || (v_objTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo)))
                                {
                                    WriteKeySpecificTaskXML(NewjRow, v_objTask);
                                }
                            }
                            break;
                        case 15://0F
                            WriteExecutePlcBlockXML(NewjRow, v_objTask);
                            break;
                        case 21:
                            WriteUSBDataLogUploadXML(NewjRow, v_objTask);
                            break;
                        default:
                            break;
                    }
                }
                // Reached for found tasks that were not already present and for IDs
                // `GetTaskIDIndex` could not find.
                FillEmptyColumns(NewjRow);
                xmlTaskDataSet.Tables[TableName].Rows.Add(NewjRow);
                // As in `WriteTaskXML`, `AcceptChanges` after each row leaves the `DataSet` with
                // no pending changes.
                xmlTaskDataSet.AcceptChanges();
            }
            #endregion


        }
    }
}
