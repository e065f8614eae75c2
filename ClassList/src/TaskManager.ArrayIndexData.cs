/*
 * Saves and loads the array-index settings that a task's first and second tags (taskArrayIndexTagA
 * and taskArrayIndexTagB) may carry, in two forms: a raw byte record appended to a FileStream, and
 * named columns on a DataRow of a task table. The byte writers run only when IEC ladder support is
 * on and the current product supports array indexing, and the two-tag writer emits TagA's record
 * before TagB's, so a reader has to consume them in that order. The row readers fill a tag only
 * when the row marks it as an array, skip columns the table lacks, and stop without error at the
 * first value that cannot be converted. The static task list shared by the whole class is exposed
 * here both directly and as a copy. A task can also be rebuilt by passing the fields its task code
 * uses to the matching AddTask overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Static, so one counter is shared across all of TaskManager; it begins at zero.
        /// </summary>
        private static int _taskManagerNextTaskID = 0;
        /// <summary>
        /// The single task list for the whole class; GetTaskListForAraay returns this very object,
        /// while GetTaskList returns a new list with the same elements.
        /// </summary>
        private static List<Task> _taskManagerTasks = new List<Task>();
        private static int _taskManagerGTFlag = 0;
        // Records written in this session have the current layout; a project reader of an older
        // version sets its own with SetVersionNumber.
        private static int _taskVerNo = CommonConstants.ProjectCurrentVersion;
        public static int _taskFactoryScreensFlag = 0;

        public static uint TaskShapeObjectId = 0;
        public static int TaskStateNumber = 0;
        /// <summary>
        /// Write Array Index Data to TaskClass
        /// </summary>
        /// <param name="pFileStream;"></param>
        /// <param name="pTask"></param>
        private static void WriteArrayIndexData(FileStream pFileStream, Task pTask)
        {
            // Both conditions must hold or nothing at all is written, not even the one-byte
            // marker, so the stream carries no array-index record for this task and a reader has
            // to apply the same test to stay aligned.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // Record layout for an array tag: marker byte 1, three two-byte dimensions, a mode
                // byte, then either three two-byte fixed indexes or three indirect-address byte
                // arrays. Example: a fixed-index array tag takes 1 + 6 + 1 + 6 = 14 bytes, and a
                // non-array tag takes a single 0 byte.
                if (pTask.taskArrayIndexTagA.IsTagArray == true)
                {
                    byte[] arr = new byte[2];
                    byte[] arr1 = new byte[2];
                    byte[] arr2 = new byte[2];
                    pFileStream.WriteByte(System.Convert.ToByte(1));// Array or nonArray?
                    // The Write calls below pass a count of 2, so only the first two bytes of each
                    // serialized value reach the stream and each dimension occupies exactly two
                    // bytes; a result shorter than two bytes makes Write throw.
                    arr = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.ArrayDim1); // Copy Array
                    arr1 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.ArrayDim2); // Copy Array
                    arr2 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.ArrayDim3); // Copy Array
                    pFileStream.Write(arr, 0, 2);  // Write Array
                    pFileStream.Write(arr1, 0, 2);  // Write Array
                    pFileStream.Write(arr2, 0, 2);  // Write Array
                    // FixedVariable true selects the fixed mode, which is recorded as mode byte 0;
                    // false selects the indirect mode, recorded as mode byte 1.
                    if (pTask.taskArrayIndexTagA.FixedVariable == true)
                    {
                        pFileStream.WriteByte(System.Convert.ToByte(0));    // Fixed or Variable
                        byte[] arr3 = new byte[2];
                        byte[] arr4 = new byte[2];
                        byte[] arr5 = new byte[2];
                        // Fixed indexes follow the same two-byte rule as the dimensions, in 1D,
                        // 2D, 3D order.
                        arr3 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.Fixed1D); // Copy Array
                        arr4 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.Fixed2D); // Copy Array
                        arr5 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagA.Fixed3D); // Copy Array
                        pFileStream.Write(arr3, 0, 2);  // Write Array
                        pFileStream.Write(arr4, 0, 2);  // Write Array
                        pFileStream.Write(arr5, 0, 2);  // Write Array
                    }
                    else
                    {
                        pFileStream.WriteByte(System.Convert.ToByte(1));    // Fixed or Indeirected
                        // Each address array is written at its full length with no length prefix,
                        // so the record's size depends on those arrays and a reader must already
                        // know their lengths; a null array throws on Length here.
                        pFileStream.Write(pTask.taskArrayIndexTagA.VariableTag1DIndeirectAddress, 0, pTask.taskArrayIndexTagA.VariableTag1DIndeirectAddress.Length); // Veriable Tag
                        pFileStream.Write(pTask.taskArrayIndexTagA.VariableTag2DIndeirectAddress, 0, pTask.taskArrayIndexTagA.VariableTag2DIndeirectAddress.Length); // Veriable Tag
                        pFileStream.Write(pTask.taskArrayIndexTagA.VariableTag3DIndeirectAddress, 0, pTask.taskArrayIndexTagA.VariableTag3DIndeirectAddress.Length); // Veriable Tag
                    }
                }
                else
                {
                    // A non-array tag is recorded as the single byte 0, with no dimension or mode
                    // data after it.
                    pFileStream.WriteByte(System.Convert.ToByte(0));
                }
            }
        }

        /// <summary>
        /// Write Array Index Data for Second TagB to TaskClass
        /// </summary>
        /// <param name="pFileStream;"></param>
        /// <param name="pTask"></param>
        private static void WriteArrayIndexDataForTwoTag(FileStream pFileStream, Task pTask)
        {
            // Same gate as in WriteArrayIndexData, which tests it again inside the call below;
            // with the gate off the stream receives nothing for either tag.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // TagA's record goes first; TagB's record below has the identical layout (marker,
                // dimensions, mode, fixed indexes or addresses), so a reader tells the two apart
                // only by their order.
                WriteArrayIndexData(pFileStream, pTask);    // For Write First TagA data
                if (pTask.taskArrayIndexTagB.IsTagArray == true)
                {
                    byte[] arr = new byte[2];
                    byte[] arr1 = new byte[2];
                    byte[] arr2 = new byte[2];
                    pFileStream.WriteByte(System.Convert.ToByte(1));// Array or nonArray?
                    // As for TagA, only two bytes of each dimension are written.
                    arr = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.ArrayDim1); // Copy Array
                    arr1 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.ArrayDim2); // Copy Array
                    arr2 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.ArrayDim3); // Copy Array
                    pFileStream.Write(arr, 0, 2);  // Write Array
                    pFileStream.Write(arr1, 0, 2);  // Write Array
                    pFileStream.Write(arr2, 0, 2);  // Write Array
                    // As for TagA, true means fixed and is recorded as mode byte 0.
                    if (pTask.taskArrayIndexTagB.FixedVariable == true)
                    {
                        pFileStream.WriteByte(System.Convert.ToByte(0));    // Fixed or Variable
                        byte[] arr3 = new byte[2];
                        byte[] arr4 = new byte[2];
                        byte[] arr5 = new byte[2];
                        arr3 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.Fixed1D); // Copy Array
                        arr4 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.Fixed2D); // Copy Array
                        arr5 = CommonConstants.RawSerialize(pTask.taskArrayIndexTagB.Fixed3D); // Copy Array
                        pFileStream.Write(arr3, 0, 2);  // Write Array
                        pFileStream.Write(arr4, 0, 2);  // Write Array
                        pFileStream.Write(arr5, 0, 2);  // Write Array
                    }
                    else
                    {
                        pFileStream.WriteByte(System.Convert.ToByte(1));    // Fixed or Indeirected
                        // Address arrays go out at full length without a prefix, as for TagA.
                        pFileStream.Write(pTask.taskArrayIndexTagB.VariableTag1DIndeirectAddress, 0, pTask.taskArrayIndexTagB.VariableTag1DIndeirectAddress.Length); // Veriable Tag
                        pFileStream.Write(pTask.taskArrayIndexTagB.VariableTag2DIndeirectAddress, 0, pTask.taskArrayIndexTagB.VariableTag2DIndeirectAddress.Length); // Veriable Tag
                        pFileStream.Write(pTask.taskArrayIndexTagB.VariableTag3DIndeirectAddress, 0, pTask.taskArrayIndexTagB.VariableTag3DIndeirectAddress.Length); // Veriable Tag
                    }
                }
                else
                    pFileStream.WriteByte(System.Convert.ToByte(0));
            }
        }

        /// <summary>
        ///  Write Array Index Data for First TagA to Task XML 
        /// </summary>
        /// <param name="drRow"></param>
        /// <param name="pTask"></param>
        private static void WriteArrayIndexTagAXML(DataRow drRow, Task pTask)
        {
            // Presence of ATgIsTA is taken as the sign that the table has the whole TagA column
            // set; the other thirteen columns are assigned without their own checks, so a table
            // holding this column but lacking another makes the indexer throw.
            if (drRow.Table.Columns.Contains("ATgIsTA"))
            {
                // Every field is stored whatever the mode, so fixed indexes and variable-tag
                // fields are both kept even when only one set applies.
                drRow["ATgIsTA"] = pTask.taskArrayIndexTagA.IsTagArray;    // Array Index is used TRUE/FALSE
                drRow["ATgIsFV"] = pTask.taskArrayIndexTagA.FixedVariable;    // For A and B Tag ArrayDim
                drRow["ATgAD1"] = pTask.taskArrayIndexTagA.ArrayDim1;    // For A and B Tag ArrayDim
                drRow["ATgAD2"] = pTask.taskArrayIndexTagA.ArrayDim2;    // For A and B Tag ArrayDim
                drRow["ATgAD3"] = pTask.taskArrayIndexTagA.ArrayDim3;    // For A and B Tag ArrayDim

                drRow["AtgF1"] = pTask.taskArrayIndexTagA.Fixed1D;    // Fixed Value (1,2,3 Dim Value)
                drRow["AtgF2"] = pTask.taskArrayIndexTagA.Fixed2D;    // Fixed Value (1,2,3 Dim Value)
                drRow["AtgF3"] = pTask.taskArrayIndexTagA.Fixed3D;    // Fixed Value (1,2,3 Dim Value)

                // The row form keeps the variable tag strings and names, whereas the byte form
                // above keeps the indirect-address bytes instead.
                drRow["AtgV1D"] = pTask.taskArrayIndexTagA.VariableTag1D;    // Variable Tag (1,2,3 Dim Address)
                drRow["AtgV2D"] = pTask.taskArrayIndexTagA.VariableTag2D;    // Variable Tag (1,2,3 Dim Address)
                drRow["AtgV3D"] = pTask.taskArrayIndexTagA.VariableTag3D;    // Variable Tag (1,2,3 Dim Address)

                drRow["AtgV1N"] = pTask.taskArrayIndexTagA.VariableTagName1; // Variable Tag (1,2,3 Dim Address)
                drRow["AtgV2N"] = pTask.taskArrayIndexTagA.VariableTagName2; // Variable Tag (1,2,3 Dim Address)
                drRow["AtgV3N"] = pTask.taskArrayIndexTagA.VariableTagName3; // Variable Tag (1,2,3 Dim Address)
            }
        }

        /// <summary>
        ///  Write Array Index Data for Second TagB to Task XML 
        /// </summary>
        /// <param name="drRow"></param>
        /// <param name="pTask"></param>
        private static void WriteArrayIndexTagBXML(DataRow drRow, Task pTask)
        {
            // Same rule as for TagA, keyed on BTgIsTA: its presence stands for the full TagB
            // column set.
            if (drRow.Table.Columns.Contains("BTgIsTA"))
            {
                // All TagB fields are stored regardless of IsTagArray or FixedVariable, mirroring
                // the TagA writer.
                drRow["BTgIsTA"] = pTask.taskArrayIndexTagB.IsTagArray;    // Array Index is used TRUE/FALSE
                drRow["BTgIsFV"] = pTask.taskArrayIndexTagB.FixedVariable;    // For A and B Tag ArrayDim
                drRow["BTgAD1"] = pTask.taskArrayIndexTagB.ArrayDim1;    // For A and B Tag ArrayDim
                drRow["BTgAD2"] = pTask.taskArrayIndexTagB.ArrayDim2;    // For A and B Tag ArrayDim
                drRow["BTgAD3"] = pTask.taskArrayIndexTagB.ArrayDim3;    // For A and B Tag ArrayDim

                drRow["BtgF1"] = pTask.taskArrayIndexTagB.Fixed1D;    // Fixed Value (1,2,3 Dim Value)
                drRow["BtgF2"] = pTask.taskArrayIndexTagB.Fixed2D;    // Fixed Value (1,2,3 Dim Value)
                drRow["BtgF3"] = pTask.taskArrayIndexTagB.Fixed3D;    // Fixed Value (1,2,3 Dim Value)

                drRow["BtgV1D"] = pTask.taskArrayIndexTagB.VariableTag1D;    // Variable Tag (1,2,3 Dim Address)
                drRow["BtgV2D"] = pTask.taskArrayIndexTagB.VariableTag2D;    // Variable Tag (1,2,3 Dim Address)
                drRow["BtgV3D"] = pTask.taskArrayIndexTagB.VariableTag3D;    // Variable Tag (1,2,3 Dim Address)

                drRow["BtgV1N"] = pTask.taskArrayIndexTagB.VariableTagName1; // Variable Tag (1,2,3 Dim Address)
                drRow["BtgV2N"] = pTask.taskArrayIndexTagB.VariableTagName2; // Variable Tag (1,2,3 Dim Address)
                drRow["BtgV3N"] = pTask.taskArrayIndexTagB.VariableTagName3; // Variable Tag (1,2,3 Dim Address)
            }
        }

        /// <summary>
        /// Read Array Index Data for First TagA From Task XML
        /// </summary>
        /// <param name="drRow"></param>
        /// <param name="pTask"></param>
        private static void ReadArrayIndexTagAXML(DataRow drRow, Task pTask, string TableName, DataSet xmlTaskDataSet)
        {
            // Any exception ends the read with no report; fields assigned before the failure keep
            // their new values and the rest keep what pTask already held.
            try
            {
                // Read before any column check, so a row without ATgIsTA throws here and nothing
                // is set; a DBNull value also fails to convert and ends the read the same way.
                bool IsTaskArray = Convert.ToBoolean(drRow["ATgIsTA"]);
                // When the flag is false nothing is copied, so TagA keeps its prior settings
                // rather than being reset.
                if (IsTaskArray == true)
                {
                    // Checks look at xmlTaskDataSet.Tables[TableName], not drRow.Table; an absent
                    // column leaves that field as it was, and an unknown TableName yields a null
                    // table whose Columns access throws and ends the read.
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgIsTA"))
                        pTask.taskArrayIndexTagA.IsTagArray = Convert.ToBoolean(drRow["ATgIsTA"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgIsFV"))
                        pTask.taskArrayIndexTagA.FixedVariable = Convert.ToBoolean(drRow["ATgIsFV"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD1"))
                        pTask.taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(drRow["ATgAD1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD2"))
                        pTask.taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(drRow["ATgAD2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD3"))
                        pTask.taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(drRow["ATgAD3"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF1"))
                        pTask.taskArrayIndexTagA.Fixed1D = Convert.ToInt16(drRow["AtgF1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF2"))
                        pTask.taskArrayIndexTagA.Fixed2D = Convert.ToInt16(drRow["AtgF2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF3"))
                        pTask.taskArrayIndexTagA.Fixed3D = Convert.ToInt16(drRow["AtgF3"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV1D"))
                        pTask.taskArrayIndexTagA.VariableTag1D = Convert.ToString(drRow["AtgV1D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV2D"))
                        pTask.taskArrayIndexTagA.VariableTag2D = Convert.ToString(drRow["AtgV2D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV3D"))
                        pTask.taskArrayIndexTagA.VariableTag3D = Convert.ToString(drRow["AtgV3D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV1N"))
                        pTask.taskArrayIndexTagA.VariableTagName1 = Convert.ToString(drRow["AtgV1N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV2N"))
                        pTask.taskArrayIndexTagA.VariableTagName2 = Convert.ToString(drRow["AtgV2N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV3N"))
                        pTask.taskArrayIndexTagA.VariableTagName3 = Convert.ToString(drRow["AtgV3N"]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read Array Index Data for Second TagB From Task XML
        /// </summary>
        /// <param name="drRow"></param>
        /// <param name="pTask"></param>
        private static void ReadArrayIndexTagBXML(DataRow drRow, Task pTask, string TableName, DataSet xmlTaskDataSet)
        {
            // Same rules as the TagA reader: any exception ends the read quietly, keeping fields
            // set before it.
            try
            {
                // A missing BTgIsTA column or a DBNull flag throws here, so TagB is left fully
                // unchanged.
                bool IsTaskArray = Convert.ToBoolean(drRow["BTgIsTA"]);
                // A false flag copies nothing, leaving TagB's earlier settings in place.
                if (IsTaskArray == true)
                {
                    // Column checks use the named table in xmlTaskDataSet; absent columns leave
                    // their fields unchanged.
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BTgIsTA"))
                        pTask.taskArrayIndexTagB.IsTagArray = Convert.ToBoolean(drRow["BTgIsTA"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BTgIsFV"))
                        pTask.taskArrayIndexTagB.FixedVariable = Convert.ToBoolean(drRow["BTgIsFV"]);
                    // Values beyond the Int16 range throw and stop the read at this field.
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BTgAD1"))
                        pTask.taskArrayIndexTagB.ArrayDim1 = Convert.ToInt16(drRow["BTgAD1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BTgAD2"))
                        pTask.taskArrayIndexTagB.ArrayDim2 = Convert.ToInt16(drRow["BTgAD2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BTgAD3"))
                        pTask.taskArrayIndexTagB.ArrayDim3 = Convert.ToInt16(drRow["BTgAD3"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgF1"))
                        pTask.taskArrayIndexTagB.Fixed1D = Convert.ToInt16(drRow["BtgF1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgF2"))
                        pTask.taskArrayIndexTagB.Fixed2D = Convert.ToInt16(drRow["BtgF2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgF3"))
                        pTask.taskArrayIndexTagB.Fixed3D = Convert.ToInt16(drRow["BtgF3"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV1D"))
                        pTask.taskArrayIndexTagB.VariableTag1D = Convert.ToString(drRow["BtgV1D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV2D"))
                        pTask.taskArrayIndexTagB.VariableTag2D = Convert.ToString(drRow["BtgV2D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV3D"))
                        pTask.taskArrayIndexTagB.VariableTag3D = Convert.ToString(drRow["BtgV3D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV1N"))
                        pTask.taskArrayIndexTagB.VariableTagName1 = Convert.ToString(drRow["BtgV1N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV2N"))
                        pTask.taskArrayIndexTagB.VariableTagName2 = Convert.ToString(drRow["BtgV2N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("BtgV3N"))
                        pTask.taskArrayIndexTagB.VariableTagName3 = Convert.ToString(drRow["BtgV3N"]);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// return the array 
        /// </summary>
        /// <returns></returns>
        public static List<Task> GetTaskListForAraay()    // Only for Array
        {
            // Returns the stored list itself, not a copy; adding, removing or reordering through
            // the result changes the manager's own tasks.
            return _taskManagerTasks;
        }
        /// <summary>
        /// return the task list
        /// </summary>
        /// <returns></returns>
        public static List<Task> GetTaskList()
        {
            List<Task> newTaskList;

            newTaskList = new List<Task>();
            // Builds a new list in the same order, so membership changes to the returned list do
            // not affect _taskManagerTasks; an empty store gives an empty list.
            for (int index = 0; index < _taskManagerTasks.Count; index++)
            {
                newTaskList.Add(_taskManagerTasks[index]);
            }

            return newTaskList;
        }

        /// <summary>
        /// Rebuilds a task from objTempTask by choosing the AddTask overload that fits its TaskCode
        /// and passing only the fields that code uses; the result is whatever that AddTask call
        /// returns, and a code with no case here returns 0 without any AddTask call.
        /// </summary>
        public static int CopyObjectTaskAddition(Task objTempTask)
        {
            int _copyObjectTaskAddition = 0;
            // Both stay 0 and are passed after the screen or RTC number for GoToScreen, SetRTC and
            // GoToPopUpScreen.
            ushort tempPTNo = 0;
            ushort tempTaskIndex = 0;

            // TaskCode is stored as a number and cast here; values matching no case skip the
            // switch entirely.
            switch ((TaskCode)objTempTask.TaskCode)
            {
                case TaskCode.GoToScreen:
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.ScreenNumber, tempPTNo, tempTaskIndex);
                    break;
                case TaskCode.GoToNextScreen:
                case TaskCode.GoToPreviousScreen:
                case TaskCode.HidePopUpScreen:
                    // These codes carry no operands, so only the code is passed; PrintData,
                    // ExecutePLCLogicBlock and the cursor codes below do the same.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode);
                    break;
                case TaskCode.WriteValueToTag:
                    // UNSIGNED, HEXADECIMAL, BINARY and BCD share UnsignedNumber, FLOAT uses
                    // FloatNumber, Long_FLOAT uses FloatNumber_double, and any other type falls
                    // through to SignedNumber. Example: a BCD write passes UnsignedNumber, a
                    // signed write passes SignedNumber.
                    if (objTempTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BINARY) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BCD))
                    {
                        // Carries the enable, done and error tags plus TagA's array-index settings
                        // along with the value.
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.UnsignedNumber, objTempTask.EnableControl,
                        objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA);
                    }
                    else if (objTempTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.FloatNumber, objTempTask.EnableControl, objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA);
                    else if (objTempTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.FloatNumber_double, objTempTask.EnableControl, objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA);
                    else
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.SignedNumber, objTempTask.EnableControl,
                        objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA);
                    break;
                case TaskCode.AddaConstValueToTag:
                case TaskCode.SubaConstValueFromTag:
                    // Same value selection as WriteValueToTag, but no enable, done or error tags;
                    // only TagA's array index goes along.
                    if (objTempTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BINARY) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BCD))
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.UnsignedNumber, objTempTask.taskArrayIndexTagA);
                    }
                    else if (objTempTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.FloatNumber, objTempTask.taskArrayIndexTagA);
                    else if (objTempTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.FloatNumber_double, objTempTask.taskArrayIndexTagA);
                    else
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.SignedNumber, objTempTask.taskArrayIndexTagA);
                    break;
                case TaskCode.AddTagBToTagA:
                case TaskCode.SubTagBFromTagA:
                    // Two-tag codes pass both tags and both array-index settings, so TagB's
                    // indexing is copied too.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.Tag2, objTempTask.NumberType, objTempTask.taskArrayIndexTagA, objTempTask.taskArrayIndexTagB);
                    break;
                case TaskCode.SwapTagAandTagBBoth:
                    // Swapping needs no number type, so only the two tags and their array-index
                    // settings are passed.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.Tag2, objTempTask.taskArrayIndexTagA, objTempTask.taskArrayIndexTagB);
                    break;
                case TaskCode.CopyTagBToTagA:
                    // Adds the enable, done and error tags to the two-tag call.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                    objTempTask.Tag1, objTempTask.Tag2, objTempTask.EnableControl, objTempTask.EnableTag,
                        objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA, objTempTask.taskArrayIndexTagB);
                    break;
                case TaskCode.TurnBitOn:
                case TaskCode.TurnBitOff:
                case TaskCode.ToggleBit:
                    // Bit codes carry TagA's index and the enable, done and error tags, but no
                    // value.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                    objTempTask.Tag1, objTempTask.EnableControl, objTempTask.EnableTag,
                        objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA);
                    break;
                case TaskCode.CopyTagToSTR:
                case TaskCode.CopyTagToLED:
                    // Only Tag1 and its array-index settings are needed for these copies.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                    objTempTask.Tag1, objTempTask.taskArrayIndexTagA);
                    break;
                case TaskCode.Wait:
                    // Wait has three forms: a number operand chosen by type (FLOAT gets
                    // FloatNumber, other types outside the unsigned group get SignedNumber), a tag
                    // operand passed as Tag2, or any other operand type with no operand value; no
                    // array-index settings are passed in any form.
                    if (objTempTask.OperandType == Convert.ToByte(OperandType.NUMBER))
                    {
                        if (objTempTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||
                            objTempTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                            objTempTask.NumberType == Convert.ToByte(NumberType.BINARY) ||
                            objTempTask.NumberType == Convert.ToByte(NumberType.BCD))
                        {
                            _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                                objTempTask.Tag1, objTempTask.OperationType, objTempTask.OperandType,
                                objTempTask.UnsignedNumber, objTempTask.NumberType);
                        }
                        else if (objTempTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                            _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                                objTempTask.Tag1, objTempTask.OperationType, objTempTask.OperandType,
                                objTempTask.FloatNumber, objTempTask.NumberType);
                        else
                            _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                                objTempTask.Tag1, objTempTask.OperationType, objTempTask.OperandType,
                                objTempTask.SignedNumber, objTempTask.NumberType);
                    }
                    else if (objTempTask.OperandType == Convert.ToByte(OperandType.TAG))
                    {
                        // With a tag operand the comparison value comes from Tag2 instead of a
                        // number field.
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.OperationType, objTempTask.OperandType, objTempTask.Tag2);
                    }
                    else
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.OperationType, objTempTask.OperandType);
                    }
                    break;
                case TaskCode.Delay:
                    // Passes the delay type and value only; no tags are involved.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.TypeOfDelayValue
                        , objTempTask.DelayValue);
                    break;
                case TaskCode.SetRTC:
                    // The RTC number takes the place a screen number takes for GoToScreen,
                    // followed by the two zero values.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.RTCNumber
                , tempPTNo, tempTaskIndex);
                    break;
                case TaskCode.PrintData:
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode);
                    break;
                case TaskCode.USBHostUpload:
                case TaskCode.SDCardUpload:
                    // Upload codes send FLOAT through FloatNumber and any other type outside the
                    // unsigned group through SignedNumber, with the enable, done and error tags
                    // but no array-index settings.
                    if (objTempTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BINARY) ||
                        objTempTask.NumberType == Convert.ToByte(NumberType.BCD))
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.UnsignedNumber, objTempTask.EnableControl,
                        objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag);
                    }
                    else if (objTempTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.FloatNumber, objTempTask.EnableControl, objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag);
                    else
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.Tag1, objTempTask.NumberType, objTempTask.SignedNumber, objTempTask.EnableControl,
                        objTempTask.EnableTag, objTempTask.DoneTag, objTempTask.ErrorTag);
                    break;
                case TaskCode.CopyPLCBlockToRecipe:
                case TaskCode.CopyRecipeToPLCBlock:
                    // Block copies pass both tags, the block count, the enable, done and error
                    // tags, and both array-index settings.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.Tag1
                        , objTempTask.Tag2, objTempTask.NumberOfBlocks, objTempTask.EnableControl, objTempTask.EnableTag,
                        objTempTask.DoneTag, objTempTask.ErrorTag, objTempTask.taskArrayIndexTagA, objTempTask.taskArrayIndexTagB);
                    break;
                case TaskCode.CopyRTCToPLCBlock:
                    // Passes Tag1 and DownloadTime only.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.Tag1, objTempTask.DownloadTime);
                    break;
                case TaskCode.ExecutePLCLogicBlock:
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode);
                    break;
                case TaskCode.KeySpecificTask:
                    // The eight start/stop printing and logger codes that act on a group use the
                    // form with GroupNumber, PortNumber and NumericKeyCode; any other key code
                    // casts GroupNumber to int and NumericKeyCode to short, which binds the call
                    // to a different overload that takes no port.
                    if (objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) ||
                        objTempTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode,
                        objTempTask.GroupNumber, objTempTask.PortNumber, objTempTask.NumericKeyCode);
                    }
                    else
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, (int)objTempTask.GroupNumber, (short)objTempTask.NumericKeyCode);
                    break;
                case TaskCode.GoToPopUpScreen:
                    // Popup screens reuse the GoToScreen call shape, with the same two zero
                    // values.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.ScreenNumber, tempPTNo, tempTaskIndex);
                    break;
                case TaskCode.USBDataLogUpload:
                    // Only the exact, case-sensitive string "Yes" puts Filename in the fourth
                    // argument; any other value, null included, passes StartRegisterFilenameTag in
                    // that position instead.
                    if (objTempTask.FilenameOrTag == "Yes")
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.FilenameOrTag
                       , objTempTask.StartEndDateTimeTag, objTempTask.DataLoggerGroupTag, objTempTask.Filename, objTempTask.StatusRegisterTag);
                    }
                    else
                    {
                        _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode, objTempTask.FilenameOrTag
                        , objTempTask.StartEndDateTimeTag, objTempTask.DataLoggerGroupTag, objTempTask.StartRegisterFilenameTag, objTempTask.StatusRegisterTag);
                    }
                    break;
                case TaskCode.ShowCursor:
                case TaskCode.HideCursor:
                    // Cursor codes carry no operands, so only the code is passed.
                    _copyObjectTaskAddition = AddTask((TaskCode)objTempTask.TaskCode);
                    break;

            }
            return _copyObjectTaskAddition;
        }
    }
}
