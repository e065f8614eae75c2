/*
 * Converts task rows between the DataSet form of an XML task file and Task objects kept in the
 * shared _taskManagerTasks list. ReadKeysTaskXML selects the rows for one key, splits each row's
 * 16-bit task code into a high byte that picks the task family and a low byte that picks the
 * variant, and copies only that family's columns into a new Task. Each new task is appended with
 * the next ID in sequence, and those IDs are returned. The private Write helpers go the other way:
 * each fills one DataRow from a Task, and most share the column names the reader uses. The flag
 * and version read by ReadKeysTaskXML come from shared static fields (_taskFactoryScreensFlag,
 * _taskVerNo), so they must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;

namespace ClassList
{
    public partial class TaskManager
    {
        #region ReadXMLTaskKeys
        /// <summary>
        /// Appends one Task to _taskManagerTasks for each row in TableName whose key columns match,
        /// and returns the new tasks' IDs in row order. The stream argument is not read in this
        /// method. Columns are read with Convert, so a missing column, a DBNull or text that does
        /// not fit the target type throws and stops the loop. Tasks added before the failing row
        /// stay in the shared list.
        /// </summary>
        public static List<int> ReadKeysTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, String TableName, Byte FirstKeyNumber, Byte SecondKeyNumber)
        {
            UInt16 ui16ScreenNo = 0;
            Task task;
            Int16 i16TaskCode;
            byte btLow = 0;
            byte btHigh = 0;
            byte btAdjByte = 0;
            Byte[] btTaskCode = new Byte[2];
            int iOffset = 0;
            int iTaskID = 0;
            List<int> lstRemovedTasks = new List<int>();

            // DataTableCollection returns null for an unknown name, so a TableName that is not in
            // the DataSet fails on the Columns check below with a NullReferenceException.
            DataTable dtTask = xmlTaskDataSet.Tables[TableName];
            DataRow[] drRow;
            // The key bytes are built into a DataTable filter expression. For example, keys 3 and
            // 5 give "FrstKeyNo='3' and ScndKeyNo='5'". A table without a ScndKeyNo column is
            // filtered on the first key only, and SecondKeyNumber is ignored.
            if (dtTask.Columns.Contains("ScndKeyNo"))
                drRow = dtTask.Select("FrstKeyNo='" + FirstKeyNumber + "' and ScndKeyNo='" + SecondKeyNumber + "'");
            else
                drRow = dtTask.Select("FrstKeyNo='" + FirstKeyNumber + "'");

            // If no rows match, the loop does not run, nothing is added to _taskManagerTasks and
            // an empty list is returned.
            for (int i = 0; i < drRow.Length; i++)
            {
                // A fresh Task is made for every row. Any field that the matching branch below
                // does not set keeps the Task default.
                task = new Task();
                iTaskID = Convert.ToInt32(drRow[i]["TskID"]);

                // TskCode is read as a signed 16-bit value, so text outside -32768..32767 throws
                // an OverflowException.
                i16TaskCode = Convert.ToInt16(drRow[i]["TskCode"]);
                // After the split, element 0 is used as the low byte (the variant) and element 1
                // as the high byte (the task family).
                CommonConstants.BREAKWORD(btTaskCode, i16TaskCode); //Created for read task Code from XML File
                // Reset for every row and never changed afterwards, so each task read here gets an
                // adjust byte of 0.
                btAdjByte = 0;
                btLow = btTaskCode[0];
                btHigh = btTaskCode[1];

                // For the numeric keypad and LED control families, the stored code keeps only the
                // high byte and the low byte is forced to 0. Every other family is rebuilt from
                // both bytes unchanged.
                if (btHigh == Convert.ToByte(TaskFirstKeyCode.NumericKeypad) || btHigh == Convert.ToByte(TaskFirstKeyCode.LedControlProperties))
                    i16TaskCode = CommonConstants.MAKEWORD(0, btHigh);
                else
                    i16TaskCode = CommonConstants.MAKEWORD(btLow, btHigh);

                // Dispatches on the family byte. A high byte with no case here still produces a
                // task that has only its code, adjust byte and ID set.
                switch (btHigh)
                {
                    case (byte)TaskFirstKeyCode.ExecuteTask:
                        switch (btLow)
                        {
                            // These two variants take no extra columns, and neither does a low
                            // byte that matches none of the cases.
                            case (byte)TaskSecondKeyCode.ExecuteSingleTaskOrAutoRefreshObjects:
                            case (byte)TaskSecondKeyCode.ExecuteMultipleTasks:
                                break;

                            case (byte)TaskSecondKeyCode.GotoScreen:
                                // ScrnNo must fit 0..65535, or Convert throws.
                                ui16ScreenNo = Convert.ToUInt16(drRow[i]["ScrnNo"]);

                                //Condition for Task Factory Screens Flag
                                // With the flag set, source screen 2 is given the number
                                // 65535 - 584 = 64951. Every other screen keeps its number.
                                if (_taskFactoryScreensFlag == 1 && ui16ScreenNo == 2)
                                    task.ScreenNumber = 65535 - 584;
                                else
                                    task.ScreenNumber = ui16ScreenNo;
                                break;

                            // Toggle and home screen read no columns beyond the code.
                            case (byte)TaskSecondKeyCode.ToggleScreen:
                                break;

                            case (byte)TaskSecondKeyCode.HomeScreen:
                                break;
                        }
                        break;

                    case (byte)TaskFirstKeyCode.FundamentalOperations:
                        // In this family TgA is the target tag, and the number type decides which
                        // number field is filled below.
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                        // The number type decides which of the number fields receives "No".
                        // Only that field is set and the others keep their defaults. Float is
                        // parsed with the invariant culture, so the stored text must use a dot as
                        // the decimal separator whatever the machine's locale.
                        if (task.NumberType == Convert.ToByte(NumberType.UNSIGNED) || task.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || task.NumberType == Convert.ToByte(NumberType.BINARY) || task.NumberType == Convert.ToByte(NumberType.BCD))
                            task.UnsignedNumber = Convert.ToUInt32(drRow[i]["No"]);
                        else if (task.NumberType == Convert.ToByte(NumberType.FLOAT))
                            task.FloatNumber = Convert.ToSingle(drRow[i]["No"], CultureInfo.InvariantCulture);
                        else if (task.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                            task.FloatNumber_double = Convert.ToDouble(drRow[i]["No"], CultureInfo.InvariantCulture);
                        else
                            task.SignedNumber = Convert.ToInt32(drRow[i]["No"]);
                        // EnblCtrl must parse as a byte (0..255). The value 1 gives "Yes" and any
                        // other value, such as 0 or 2, gives "No". Every branch below that reads
                        // EnblCtrl maps it the same way.
                        iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                        if (iOffset == 1)
                            task.EnableControl = "Yes";
                        else
                            task.EnableControl = "No";
                        // The enable, done and error tags are read unconditionally, so these three
                        // columns must be present on every row of this family.
                        task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                        task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                        task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        break;

                    case (byte)TaskFirstKeyCode.AdditionAndSubtraction:

                        switch (btLow)
                        {
                            // Reads the same columns, with the same number-type rule, as the
                            // fundamental operations family.
                            case (byte)TaskSecondKeyCode.AddOrSubConstantValueToTag:
                                task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                                if (task.NumberType == Convert.ToByte(NumberType.UNSIGNED) || task.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || task.NumberType == Convert.ToByte(NumberType.BINARY) || task.NumberType == Convert.ToByte(NumberType.BCD))
                                    task.UnsignedNumber = Convert.ToUInt32(drRow[i]["No"]);
                                else if (task.NumberType == Convert.ToByte(NumberType.FLOAT))
                                    task.FloatNumber = Convert.ToSingle(drRow[i]["No"], CultureInfo.InvariantCulture);
                                else if (task.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                                    task.FloatNumber_double = Convert.ToDouble(drRow[i]["No"], CultureInfo.InvariantCulture);
                                else
                                    task.SignedNumber = Convert.ToInt32(drRow[i]["No"]);
                                iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                if (iOffset == 1)
                                    task.EnableControl = "Yes";
                                else
                                    task.EnableControl = "No";
                                task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                break;

                            case (byte)TaskSecondKeyCode.AddOrSubTag1ToTag2:
                                // At a task version of 47 or later, NoType is also read. Below 47
                                // the task keeps its default NumberType. WriteAddSubTagBToTagAXML
                                // writes NoType in either case.
                                if (_taskVerNo >= 47)
                                {
                                    task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                    task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                                    task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                                    iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                    if (iOffset == 1)
                                        task.EnableControl = "Yes";
                                    else
                                        task.EnableControl = "No";
                                    task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                    task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                    task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                }
                                else
                                {
                                    // Same columns as the branch above, except that NoType is not
                                    // read.
                                    task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                    task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                                    iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                    if (iOffset == 1)
                                        task.EnableControl = "Yes";
                                    else
                                        task.EnableControl = "No";
                                    task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                    task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                    task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                }
                                break;
                        }
                        break;

                    // The low byte selects the layout here. ADJUST_BYTE_0 reads a tag and a
                    // constant, like the add/sub constant case. ADJUST_BYTE_1 reads two tags, like
                    // the add/sub tag case. Any other low byte leaves the task with only its code
                    // and ID.
                    case (byte)TaskFirstKeyCode.SelectButtonOperations:
                        switch (btLow)
                        {
                            case (byte)AdjustByte.ADJUST_BYTE_0:
                                task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                                if (task.NumberType == Convert.ToByte(NumberType.UNSIGNED) || task.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || task.NumberType == Convert.ToByte(NumberType.BINARY) || task.NumberType == Convert.ToByte(NumberType.BCD))
                                    task.UnsignedNumber = Convert.ToUInt32(drRow[i]["No"]);
                                else if (task.NumberType == Convert.ToByte(NumberType.FLOAT))
                                    task.FloatNumber = Convert.ToSingle(drRow[i]["No"], CultureInfo.InvariantCulture);
                                else if (task.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                                    task.FloatNumber_double = Convert.ToDouble(drRow[i]["No"], CultureInfo.InvariantCulture);
                                else
                                    task.SignedNumber = Convert.ToInt32(drRow[i]["No"]);
                                iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                if (iOffset == 1)
                                    task.EnableControl = "Yes";
                                else
                                    task.EnableControl = "No";
                                task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                break;

                            case (byte)AdjustByte.ADJUST_BYTE_1:
                                // The same version rule as the add/sub tag case applies: NoType is
                                // read only at version 47 or later.
                                if (_taskVerNo >= 47)
                                {
                                    task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                    task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                                    task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                                    iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                    if (iOffset == 1)
                                        task.EnableControl = "Yes";
                                    else
                                        task.EnableControl = "No";
                                    task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                    task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                    task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                }
                                else
                                {
                                    task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                                    task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                                    iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                                    if (iOffset == 1)
                                        task.EnableControl = "Yes";
                                    else
                                        task.EnableControl = "No";
                                    task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                                    task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                                    task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                                }
                                break;
                        }
                        break;

                    // Copy and swap share one column layout: two tags plus the enable, done and
                    // error columns.
                    case (byte)TaskFirstKeyCode.CopyTagBToTagA:
                    case (byte)TaskFirstKeyCode.SwapTagBWithTagA:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                        iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                        if (iOffset == 1)
                            task.EnableControl = "Yes";
                        else
                            task.EnableControl = "No";
                        task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                        task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                        task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        break;

                    // Only tag A and the enable columns are read for set/reset bit tasks.
                    case (byte)TaskFirstKeyCode.SetOrResetABitInWord:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                        if (iOffset == 1)
                            task.EnableControl = "Yes";
                        else
                            task.EnableControl = "No";
                        task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                        task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                        task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        break;

                    // TgA is always read. The enable, done and error columns are read only for the
                    // ADJUST_BYTE_1 variant, which matches the btLow check in
                    // WriteCopyTagToSTRorLEDXML.
                    case (byte)TaskFirstKeyCode.CopyTagToSTROrLEDTag:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        if (btLow == (byte)AdjustByte.ADJUST_BYTE_1)
                        {
                            iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                            if (iOffset == 1)
                                task.EnableControl = "Yes";
                            else
                                task.EnableControl = "No";
                            task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                            task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                            task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        }
                        break;

                    // Both copy directions share the same columns. NoOfBlks must fit a signed
                    // 16-bit value.
                    case (byte)TaskFirstKeyCode.CopyPrismToPLC:
                    case (byte)TaskFirstKeyCode.CopyPLCToPrism:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                        task.NumberOfBlocks = Convert.ToInt16(drRow[i]["NoOfBlks"]);
                        iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                        if (iOffset == 1)
                            task.EnableControl = "Yes";
                        else
                            task.EnableControl = "No";
                        task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                        task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                        task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        break;

                    // Both delay columns are read as bytes, so each must be in the range 0..255.
                    case (byte)TaskFirstKeyCode.Delay:
                        task.TypeOfDelayValue = Convert.ToByte(drRow[i]["TypeOfDelay"]);
                        task.DelayValue = Convert.ToByte(drRow[i]["DelayVal"]);
                        break;

                    // A wait task compares tag A with either a constant or tag B. Which one is
                    // read depends on Opernd.
                    case (byte)TaskFirstKeyCode.Wait:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        task.OperationType = Convert.ToByte(drRow[i]["OpertnType"]);
                        task.OperandType = Convert.ToByte(drRow[i]["Opernd"]);
                        task.NumberType = Convert.ToByte(drRow[i]["NoType"]);
                        if (task.OperandType == Convert.ToByte(OperandType.NUMBER))
                        {
                            // This split differs from the other families: only UNSIGNED,
                            // HEXADECIMAL and BCD go to the unsigned field, SIGNED goes to the
                            // signed field, and every other type, BINARY and Long_FLOAT included,
                            // is parsed as a float. WriteWaitXML uses the same split.
                            if (task.NumberType == Convert.ToByte(NumberType.UNSIGNED) || task.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || task.NumberType == Convert.ToByte(NumberType.BCD))
                                task.UnsignedNumber = Convert.ToUInt32(drRow[i]["No"]);
                            else if (task.NumberType == Convert.ToByte(NumberType.SIGNED))
                                task.SignedNumber = Convert.ToInt32(drRow[i]["No"]);
                            else
                                task.FloatNumber = Convert.ToSingle(drRow[i]["No"], CultureInfo.InvariantCulture);
                        }
                        else if (task.OperandType == Convert.ToByte(OperandType.TAG))
                        {
                            task.Tag2 = Convert.ToInt32(drRow[i]["TgB"]);
                        }
                        break;

                    // Reads tag A plus the enable, done and error columns.
                    case (byte)TaskFirstKeyCode.CopyRTCTagToPLCBlock:
                        task.Tag1 = Convert.ToInt32(drRow[i]["TgA"]);
                        iOffset = Convert.ToByte(drRow[i]["EnblCtrl"]);
                        if (iOffset == 1)
                            task.EnableControl = "Yes";
                        else
                            task.EnableControl = "No";
                        task.EnableTag = Convert.ToInt32(drRow[i]["EnblTg"]);
                        task.DoneTag = Convert.ToInt32(drRow[i]["DoneTg"]);
                        task.ErrorTag = Convert.ToInt32(drRow[i]["ErrTg"]);
                        break;

                    case (byte)TaskFirstKeyCode.LedControlProperties:
                        // For this family the task code's low byte was already set to 0 above, so
                        // RTCNo is the only detail stored.
                        task.RTCNumber = Convert.ToUInt16(drRow[i]["RTCNo"]);
                        break;

                    case (byte)TaskFirstKeyCode.GoToPopUpScreen:
                        // All three popup columns must fit 0..65535.
                        task.ScreenNumber = Convert.ToUInt16(drRow[i]["ScrnNo"]);
                        task.ScreenNumberOfDataEntry = Convert.ToUInt16(drRow[i]["ScrnNoOfDEntry"]);
                        task.ObjectNumberOfDataEntry = Convert.ToUInt16(drRow[i]["ObjNoOfDEntry"]);
                        break;

                    case (byte)TaskFirstKeyCode.NumericKeypad:
                        task.NumericKeyCode = Convert.ToByte(drRow[i]["NumKeyCode"]);
                        // Only the logger, external logger, QT logger and printing start/stop
                        // codes read more columns. Any other keypad code keeps only NumKeyCode.
                        if (task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                            task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo) ||
                            task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                            task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                        {
                            // Logger start/stop codes take only a group number.
                            if (task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                                task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                                task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                            {
                                task.GroupNumber = Convert.ToInt16(drRow[i]["GrpNo"]);
                            }
                            // Printing start/stop codes also take a port number along with the
                            // group.
                            if (task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || task.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                            {
                                task.GroupNumber = Convert.ToInt16(drRow[i]["GrpNo"]);
                                task.PortNumber = Convert.ToInt16(drRow[i]["PortNo"]);
                            }
                        }
                        break;

                    case (byte)TaskFirstKeyCode.USBHostDeviceFileOperations:
                        // No columns are read for this family, so the task keeps only its code and
                        // ID.
                        break;

                    case (byte)TaskFirstKeyCode.DataLogFilenameOperation:
                        {
                            iOffset = 0;
                            task.StartEndDateTimeTag = Convert.ToInt32(drRow[i]["DateTimeTg"]);
                            task.DataLoggerGroupTag = Convert.ToInt16(drRow[i]["GrpTg"]);
                            // FilenmOrTg is parsed as Int16 here rather than as a byte. The value
                            // 1 sets "Yes" and reads a literal name from FileNm. Any other value
                            // sets "No" and reads a register tag from FileNmTg, so only one of the
                            // two columns needs a value.
                            iOffset = Convert.ToInt16(drRow[i]["FilenmOrTg"]);
                            if (iOffset == 1)
                                task.FilenameOrTag = "Yes";
                            else
                                task.FilenameOrTag = "No";
                            if (iOffset == 1)
                            {
                                task.Filename = Convert.ToString(drRow[i]["FileNm"]);
                            }
                            else
                            {
                                task.StartRegisterFilenameTag = Convert.ToInt32(drRow[i]["FileNmTg"]);
                            }
                            task.StatusRegisterTag = Convert.ToInt32(drRow[i]["StatRegTg"]);
                        }
                        break;
                }

                // The code stored here is the possibly adjusted word from above, not the raw
                // TskCode.
                task.TaskCode = i16TaskCode;
                task.TaskAdjByte = btAdjByte;

                // IDs continue from the last task in the list, not from the largest ID. For
                // example, if the last task has ID 7, this task gets 8. An empty list starts at 0.
                // TskID from the row is not used for this.
                if (_taskManagerTasks.Count != 0)
                    task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
                else
                    task.TaskID = 0;
                // The task is added to the shared list before the next row is read, so the next
                // row's ID builds on this one.
                _taskManagerTasks.Add(task);
                lstRemovedTasks.Add(task.TaskID);
            }
            // Holds only the IDs of tasks added by this call, in the order the rows were selected.
            return lstRemovedTasks;
        }
        #endregion

        #region WriteXMLTask
        /// <summary>
        /// Writes only ScrnNo. The number is written as the task holds it, so a screen remapped
        /// while reading keeps its remapped number.
        /// </summary>
        private static void WriteGotoScreenTaskXML(DataRow drRow, Task pTask)
        {
            byte[] btScreenNo = new byte[2];
            drRow["ScrnNo"] = pTask.ScreenNumber;
        }

        /// <summary>
        /// Writes the number to "No" from the field that matches NumberType. Long_FLOAT writes the
        /// double field here, and the reader reads such a value back into the double field.
        /// </summary>
        private static void WriteValueToTagXML(DataRow drRow, Task pTask)
        {
            byte[] btLongFloat = new byte[4];
            float ft = 0;
            int size = Marshal.SizeOf(ft);
            Byte[] floatData = new Byte[size];
            // Tag A and the number type are written before the number, whose column depends on the
            // type.
            drRow["TgA"] = pTask.Tag1;            

            drRow["NoType"] = pTask.NumberType;
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || 
                pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                drRow["No"] = pTask.UnsignedNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                drRow["No"] = pTask.FloatNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                drRow["No"] = pTask.FloatNumber_double;
            }
            else
            {
                drRow["No"] = pTask.SignedNumber;
            }

            // The comparison is exact and case-sensitive: only "Yes" gives 1, and "yes", null or
            // any other text gives 0.
            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            // Runs last, after all the shared columns are set.
            WriteArrayIndexTagAXML(drRow, pTask);
        }

        /// <summary>
        /// Writes the same columns as WriteValueToTagXML but makes no array-index call.
        /// </summary>
        private static void WriteUSBHostUploadXML(DataRow drRow, Task pTask)
        {
            byte[] btLongFloat = new byte[4];
            float ft = 0;
            int size = Marshal.SizeOf(ft);
            Byte[] floatData = new Byte[size];
            drRow["TgA"] = pTask.Tag1;

            drRow["NoType"] = pTask.NumberType;

            // Only the unsigned-family types and FLOAT have their own branches here. Any other
            // type, Long_FLOAT included, writes SignedNumber.
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
               pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                drRow["No"] = pTask.UnsignedNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                drRow["No"] = pTask.FloatNumber;
            }
            else
            {
                drRow["No"] = pTask.SignedNumber;
            }

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
        }
        
        /// <summary>
        /// Writes both tags, the number and the enable columns. It also writes the optional limit
        /// columns, but only where the table has them.
        /// </summary>
        private static void WriteAddSubConstantValueToTagXML(DataRow drRow, Task pTask)
        {
            byte[] btLongFloat = new byte[4];
            float ft = 0;
            int size = Marshal.SizeOf(ft);
            Byte[] floatData = new Byte[size];

            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2; 

            drRow["NoType"] = pTask.NumberType;

            // TgLmt is written only when the table defines it, so a table without that column is
            // filled without error. A true flag writes 1 and false writes 0.
            if (drRow.Table.Columns.Contains("TgLmt"))
            {
                if (pTask.TagLimit)
                    drRow["TgLmt"] = 1;
                else
                    drRow["TgLmt"] = 0;
            }

            // The limit written to ValRnge comes from the same number-type family as "No". For
            // example, FLOAT writes FloatNumber and ValLimitfloatNumber.
            if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||
               pTask.NumberType == Convert.ToByte(NumberType.BINARY) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
            {
                drRow["No"] = pTask.UnsignedNumber;
                if (drRow.Table.Columns.Contains("ValRnge"))
                    drRow["ValRnge"] = pTask.ValLimitUnsignedNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.FLOAT))
            {
                drRow["No"] = pTask.FloatNumber;
                if (drRow.Table.Columns.Contains("ValRnge"))
                    drRow["ValRnge"] = pTask.ValLimitfloatNumber;
            }
            else if (pTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                drRow["No"] = pTask.FloatNumber_double;
                if (drRow.Table.Columns.Contains("ValRnge"))
                    drRow["ValRnge"] = pTask.ValLimitfNumber_double;
            }
            else
            {
                drRow["No"] = pTask.SignedNumber;
                if (drRow.Table.Columns.Contains("ValRnge"))
                    drRow["ValRnge"] = pTask.ValLimitSignedNumber;
            }

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            // Array-index columns are written for both tags because this task carries a tag B.
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        /// <summary>
        /// NoType is always written here, whatever the task version.
        /// </summary>
        private static void WriteAddSubTagBToTagAXML(DataRow drRow, Task pTask)
        {
            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2;

            drRow["NoType"] = pTask.NumberType;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        /// <summary>
        /// Same body as WriteAddSubCopySwapTagBToTagAXML: two tags, the enable columns, and
        /// array-index calls for both tags.
        /// </summary>
        private static void WriteCopyTagBToTagAXML(DataRow drRow, Task pTask)
        {
            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        private static void WriteAddSubCopySwapTagBToTagAXML(DataRow drRow, Task pTask)
        {
            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        /// <summary>
        /// Same body as WriteTagAddTurnToggleBitXML: one tag, the enable columns, and the tag A
        /// array-index call.
        /// </summary>
        private static void WriteTagAddTurnBitXML(DataRow drRow, Task pTask)
        {
            drRow["TgA"] = pTask.Tag1;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
        }
        private static void WriteTagAddTurnToggleBitXML(DataRow drRow, Task pTask)
        {
            drRow["TgA"] = pTask.Tag1;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
        }

        /// <summary>
        /// btLow is passed in because only the ADJUST_BYTE_1 variant writes the enable, done and
        /// error columns. The reader makes the same check.
        /// </summary>
        private static void WriteCopyTagToSTRorLEDXML(DataRow drRow, Task pTask, byte btLow)
        {
            drRow["TgA"] = pTask.Tag1;
            if (btLow == (byte)AdjustByte.ADJUST_BYTE_1)
            {
                if (pTask.EnableControl == "Yes")
                {
                    drRow["EnblCtrl"] = 1;
                }
                else
                {
                    drRow["EnblCtrl"] = 0;
                }
                drRow["EnblTg"] = pTask.EnableTag;
                drRow["DoneTg"] = pTask.DoneTag;
                drRow["ErrTg"] = pTask.ErrorTag;
            }
            // Called for every variant, whether or not the enable columns were written.
            WriteArrayIndexTagAXML(drRow, pTask);
        }

        /// <summary>
        /// Same columns as WriteCopyPLCToPrizmXML. The reader handles both directions with one
        /// case.
        /// </summary>
        private static void WriteCopyPrizmToPLCXML(DataRow drRow, Task pTask)
        {
            byte[] btNoOfBlocks = new byte[2];

            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2;

            // NumberOfBlocks is written as held. The reader parses it back as Int16.
            drRow["NoOfBlks"] = pTask.NumberOfBlocks;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        private static void WriteCopyPLCToPrizmXML(DataRow drRow, Task pTask)
        {
            byte[] btNoOfBlocks = new byte[2];

            drRow["TgA"] = pTask.Tag1;
            drRow["TgB"] = pTask.Tag2;

            drRow["NoOfBlks"] = pTask.NumberOfBlocks;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
            WriteArrayIndexTagAXML(drRow, pTask);
            WriteArrayIndexTagBXML(drRow, pTask);
        }

        /// <summary>
        /// The reader parses both values back as bytes, so values above 255 throw on the next read.
        /// </summary>
        private static void WriteDelayXML(DataRow drRow, Task pTask)
        {
            byte[] btDelayVal = new byte[2];

            drRow["TypeOfDelay"] = pTask.TypeOfDelayValue;
            drRow["DelayVal"] = pTask.DelayValue;
        }

        /// <summary>
        /// Writes the operation and operand types first, then either the number or tag B, depending
        /// on the operand type.
        /// </summary>
        private static void WriteWaitXML(DataRow drRow, Task pTask)
        {
            byte[] btLongFloat = new byte[4];
            float ft = 0;
            int size = Marshal.SizeOf(ft);
            Byte[] floatData = new Byte[size];

            drRow["TgA"] = pTask.Tag1;
            drRow["OpertnType"] = pTask.OperationType;
            drRow["Opernd"] = pTask.OperandType;
            drRow["NoType"] = pTask.NumberType;

            if (pTask.OperandType == Convert.ToByte(OperandType.NUMBER))
            {
                // Uses the same type split as the reader's wait case: BINARY and Long_FLOAT fall
                // through to FloatNumber.
                if (pTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || pTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || pTask.NumberType == Convert.ToByte(NumberType.BCD))
                {
                    drRow["No"] = pTask.UnsignedNumber;
                }
                else if (pTask.NumberType == Convert.ToByte(NumberType.SIGNED))
                {
                    drRow["No"] = pTask.SignedNumber;
                }
                else
                {
                    drRow["No"] = pTask.FloatNumber;
                }
            }
            else if (pTask.OperandType == Convert.ToByte(OperandType.TAG))
            {
                // For a tag operand, "No" is left as it was in the row.
                drRow["TgB"] = pTask.Tag2;
            }
        }

        /// <summary>
        /// Writes tag A and the enable columns only, with no array-index call.
        /// </summary>
        private static void WriteCopyRTCToPLCBlockXML(DataRow drRow, Task pTask)
        {
            byte[] btBlkSize = new byte[2];

            drRow["TgA"] = pTask.Tag1;

            if (pTask.EnableControl == "Yes")
            {
                drRow["EnblCtrl"] = 1;
            }
            else
            {
                drRow["EnblCtrl"] = 0;
            }

            drRow["EnblTg"] = pTask.EnableTag;
            drRow["DoneTg"] = pTask.DoneTag;
            drRow["ErrTg"] = pTask.ErrorTag;
        }

        /// <summary>
        /// Writes the target screen plus the data-entry screen and object numbers, which the reader
        /// parses back as UInt16.
        /// </summary>
        private static void WriteGoToPopUpScreenXML(DataRow drRow, Task pTask)
        {
            byte[] btScreenNo = new byte[2];

            drRow["ScrnNo"] = pTask.ScreenNumber;
            drRow["ScrnNoOfDEntry"] = pTask.ScreenNumberOfDataEntry;
            drRow["ObjNoOfDEntry"] = pTask.ObjectNumberOfDataEntry;
        }

        #endregion

    }
}
