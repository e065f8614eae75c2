/*
 * Reads task rows from one table of an XML-loaded DataSet and builds one Task per row. Each row's
 * task code is split into a control byte and a type byte, and the type byte picks which columns
 * are read. ReadTaskXML narrows the rows to the current shape object and state number when the
 * table has an ObjId column. Legacy array tag ids are mapped through the parallel lists in
 * CommonConstants, with SetOldArrayData writing the matching record onto tag A or tag B. The
 * method reads shared static state of TaskManager: the object and state filter values, the
 * factory-screen flag and the file version. It appends every new task to the shared task list,
 * numbers it one above the last listed task, and returns the new ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;



namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Turns each selected row of TableName into a Task, appends it to _taskManagerTasks and
        /// returns the ids given to the new tasks, in row order. Zero matching rows give an empty
        /// list and leave the shared list unchanged. A missing column or a value out of range for
        /// its Convert call throws, and tasks from earlier rows of the same call stay in the shared
        /// list.
        /// </summary>
        public static List<int> ReadTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, string TableName)
        {           
            // posScrnNo is declared outside the loop and is not reset per row. Types 1 and 35, the
            // two cases that use it, assign it from the current row before reading it, so no
            // screen number carries from one task to the next.
            ushort posScrnNo = 0;
            // tmpTask points at the task being built for the current row; it is replaced at the
            // top of every iteration.
            Task tmpTask;
            // wTskCode first holds the code read from the row. It is then overwritten with the
            // rebuilt code that is finally stored on the task.
            Int16 wTskCode;
            // tskType and tskControl are copies of the two bytes in tmpArr, taken once per row
            // before the switch runs.
            byte tskType = 0;
            byte tskControl = 0;
            byte control = 0;
            // adjByte is the adjust byte written onto every task after the switch.
            byte adjByte = 0;
            // The same two-element buffer is reused for every row, and BREAKWORD fills it before
            // either byte is read out.
            byte[] tmpArr = new byte[2];

            // EnableControl is an int that receives a byte conversion, and it is tested against 1
            // to choose "Yes" or "No".
            int EnableControl = 0;
          
            int taskId=0;
            
            // taskIds collects only the ids of tasks created in this call, in row order, and is
            // the method's result.
            List<int> taskIds = new List<int>();
            // dTaskRow holds the rows chosen by Select: the filtered subset or the whole table.
            DataRow[] dTaskRow;

            // bObjFlag records once whether the object-and-state filter applies to this table.
            bool bObjFlag=false;

            // TableName must name a table of xmlTaskDataSet, because its Columns collection is
            // read here before any row is touched. The column check looks at the table schema, so
            // its answer is the same for every row.
            if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ObjId")) bObjFlag = true;

            // tbl is the same table that the rest of the method looks up again by name for each
            // optional column check.
            DataTable tbl = xmlTaskDataSet.Tables[TableName];

            // When the table has an ObjId column, only the rows for the current shape object and
            // state number are taken. Both values are pasted into the filter expression as quoted
            // strings. Tables without that column hand back every row, so one call then reads the
            // whole table.
            if(bObjFlag==true)  dTaskRow = tbl.Select("ObjId='" + TaskShapeObjectId + "' and StateNo='" + TaskStateNumber + "'");
            else dTaskRow = tbl.Select();
            // Rows are handled in the order Select returned them, and the ids handed out follow
            // that order.
            for (int i = 0; i < dTaskRow.Length; i++)
            {
                // A new Task for each row means every field that this row's type does not read
                // keeps the Task default rather than a value from the previous row.
                tmpTask = new Task();
                // The TskID cell is converted even though the task's id is computed later. A
                // missing TskID column, an empty cell arriving as DBNull, or text that is not an
                // integer still throws here.
                taskId = Convert.ToInt32(dTaskRow[i]["TskID"]);
                // TskCode must fit a signed 16-bit value, -32768 to 32767. A value outside that
                // range throws OverflowException before any field is set, and no task is added for
                // the row.
                wTskCode = Convert.ToInt16(dTaskRow[i]["TskCode"]);
                // The file's task code is split into two bytes. tmpArr[0] is the control byte,
                // which picks a variant inside a type, and tmpArr[1] is the task type that drives
                // the switch below.
                CommonConstants.BREAKWORD(tmpArr, wTskCode);
                // ValLimit is declared inside the loop body, so it is scoped to one row. Only the
                // control-0 variants of types 3 and 4 set it from TgLmt.
                int ValLimit = 0;
                // ValLimit and adjByte are reset for every row so values from the previous task do
                // not carry over.
                adjByte = 0;
                // The control byte is kept apart from the type because several types branch on it
                // again inside their case.
                tskControl = tmpArr[0];
                tskType = tmpArr[1];

                // Types 14 and 9 keep a zero in place of the control byte in the stored code, so
                // every task of these types gets the same code whatever control value the file
                // held. All other types keep the control byte as it was read.
                if (tskType == 14 || tskType == 9) wTskCode = CommonConstants.MAKEWORD(0, tskType);
                else wTskCode = CommonConstants.MAKEWORD(tskControl, tskType);

                // Task types not listed here get no fields from the row. They still receive a
                // code, an adjust byte and an id, and are added to the list.
                switch (tskType)
                {
                    #region CHECK EXP SCN TASKS
                    // Display Screen Task
                    case 1:
                        // Only control byte 0 reads a screen number for this type. A type-1 task
                        // with any other control byte keeps the default ScreenNumber, but it is
                        // still added with that control byte in its code.
                        switch (tskControl)
                        {
                            case 0:
                                // ScrnNo is read as an unsigned 16-bit value, so it must lie from
                                // 0 to 65535. A negative or larger value throws before the
                                // factory-screen test runs.
                                posScrnNo = Convert.ToUInt16(dTaskRow[i]["ScrnNo"]);
                                // With the factory-screen flag set to 1, screen 2 is mapped to the
                                // fixed screen number 64951. Every other screen number, and every
                                // number without the flag, is used as it is.
                                if (_taskFactoryScreensFlag == 1 && posScrnNo == 2) tmpTask.ScreenNumber = 64951;
                                else tmpTask.ScreenNumber = posScrnNo;

                                break;
                        }
                        break;
                    #endregion

                    #region Compare Value Tag Task 
                    // This type does not check the control byte, so every control variant reads
                    // the same columns.
                    case 2:

                        // An empty TgA cell arrives as DBNull, which Convert.ToInt32 rejects with
                        // an InvalidCastException, so every row of this type must carry a tag A id
                        // that fits a signed 32-bit value.
                        tmpTask.Tag1 =Convert.ToInt32(dTaskRow[i]["TgA"]);
                        // _intOldArrayTagID and _oldArrayDataList are read as parallel lists: the
                        // position of the tag id in the first picks the array entry in the second.
                        // SetOldArrayData gets false for tag A and true for tag B. After that the
                        // tag is replaced by the entry's base tag id, so from here on Tag1 holds
                        // the base tag and not the id written in the file.
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            // IndexOf returns the first match. If the same id appears twice in
                            // _intOldArrayTagID, the earlier entry of _oldArrayDataList is used.
                            // The Contains check above keeps the index from being -1.
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            // The list entry is cast to oldArrayInformation, so an entry of any
                            // other type throws InvalidCastException here.
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            // SetOldArrayData reads only the array record and the flag, not Tag1,
                            // so calling it before Tag1 is replaced gives the same tag A data as
                            // calling it after.
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        // NoType must lie from 0 to 255. It is read before No because its value
                        // decides which Task field No is converted into.
                        tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);

                        // NoType decides which field takes the "No" column. Unsigned, hexadecimal,
                        // binary and BCD go into a 32-bit unsigned value, so a negative number
                        // throws an overflow. Float and long float are parsed with the invariant
                        // culture, so a value such as "1.5" reads the same on any machine locale.
                        // Every other type is read as a signed 32-bit integer.
                        if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || tmpTask.NumberType == Convert.ToByte(NumberType.BINARY) || tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                            tmpTask.UnsignedNumber = Convert.ToUInt32(dTaskRow[i]["No"]);
                        else if (tmpTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                            tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                        else if (tmpTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                            tmpTask.FloatNumber_double = Convert.ToDouble(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                        else
                            tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);

                        // The enable flag is stored as the text "Yes" or "No". Only 1 gives "Yes",
                        // and any other value from 0 to 255 gives "No". A value outside the byte
                        // range throws.
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        // Integer cells such as these tag ids are converted with Convert's default
                        // culture, while the float reads above pass CultureInfo.InvariantCulture.
                        // Enable, done and error tags are stored as read, with no old-array
                        // mapping.
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        // The array index data for tag A is read after all the other fields of the
                        // task.
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;
                    #endregion

                    #region Compare Limit Check Task
                    // Types 3 and 4 have two variants. Control 0 compares one tag with a number
                    // and an optional range value. Control 1 compares against a lower tag and an
                    // upper tag. Any other control byte reads no columns at all.
                    case 3:
                        switch (tskControl)
                        {
                            case 0:
                                // TgLmt and ValRnge are optional columns. When the table lacks
                                // them, TagLimit and the limit values keep their defaults, so
                                // tables with and without these columns can both be read.
                                if (xmlTaskDataSet.Tables[TableName].Columns.Contains("TgLmt"))
                                {
                                    // TgLmt is converted to Int32 here. Only 1 turns TagLimit on,
                                    // while 0 or any other integer turns it off.
                                    ValLimit = Convert.ToInt32(dTaskRow[i]["TgLmt"]);
                                    if (ValLimit == 1) tmpTask.TagLimit = true;
                                    else tmpTask.TagLimit = false;
                                }
                                tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                {
                                    int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                    CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                    SetOldArrayData(tmpTask, itm,false);
                                    tmpTask.Tag1 = itm.baseTagId;
                                }
                                // As in type 2, NoType steers the conversion of both No and
                                // ValRnge below.
                                tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);

                                // ValRnge goes into the same number family as No. A FLOAT task
                                // with ValRnge "2.5" sets ValLimitfloatNumber to 2.5, while an
                                // UNSIGNED task with a negative ValRnge throws OverflowException.
                                if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || tmpTask.NumberType == Convert.ToByte(NumberType.BINARY) || tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                                {
                                    tmpTask.UnsignedNumber = Convert.ToUInt32(dTaskRow[i]["No"]);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                        tmpTask.ValLimitUnsignedNumber = Convert.ToUInt32(dTaskRow[i]["ValRnge"]);
                                }
                                else if (tmpTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                                {
                                    tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                        tmpTask.ValLimitfloatNumber = Convert.ToSingle(dTaskRow[i]["ValRnge"], CultureInfo.InvariantCulture);
                                }
                                else if (tmpTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                                {
                                    tmpTask.FloatNumber_double = Convert.ToDouble(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                        tmpTask.ValLimitfNumber_double = Convert.ToDouble(dTaskRow[i]["ValRnge"], CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                        tmpTask.ValLimitSignedNumber = Convert.ToInt32(dTaskRow[i]["ValRnge"]);
                                }
                                EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                else tmpTask.EnableControl = "No";

                                tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);

                                // Only TgA is read in this variant, so only the tag A index reader
                                // is called.
                                ReadArrayIndexTagAXML(dTaskRow[i],tmpTask, TableName, xmlTaskDataSet);
                                break;

                            case 1:
                                // Both version branches read the same lower tag, upper tag and
                                // enable columns. Only files at version 47 or later also read
                                // NoType, so tasks from older files keep the default NumberType.
                                if (_taskVerNo >= 47)
                                {
                                    //Lower Tag
                                    tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,false);
                                        tmpTask.Tag1 = itm.baseTagId;
                                    }
                                    //Upper Tag
                                    tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,true);
                                        tmpTask.Tag2 = itm.baseTagId;
                                    }

                                    // NoType is stored, but no No or ValRnge column is read in
                                    // this variant, because the comparison limits come from the
                                    // two tags.
                                    tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);

                                    EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                    if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                    else tmpTask.EnableControl = "No";

                                    tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                    tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                    tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                                }
                                // This block reads the same columns as the one above except
                                // NoType, so NumberType stays at its Task default for older files.
                                if (_taskVerNo<47)
                                {
                                    //Lower Tag
                                    tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,false);
                                        tmpTask.Tag1 = itm.baseTagId;
                                    }
                                    //Upper Tag
                                    tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,true);
                                        tmpTask.Tag2 = itm.baseTagId;
                                    }

                                    EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                    if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                    else tmpTask.EnableControl = "No";

                                    tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                    tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                    tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                                }
                                // The index tags for A and B are read for both version branches.
                                ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                                // The tag B reader runs after the tag A reader, and both receive
                                // the same row, task, table name and data set.
                                ReadArrayIndexTagBXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                                break;
                        }
                        break;
                    #endregion

                    #region Range Check Task
                    // Type 4 has the same two control variants and column layout as type 3.
                    case 4:
                        switch (tskControl)
                        {
                            case 0:
                                if (xmlTaskDataSet.Tables[TableName].Columns.Contains("TgLmt"))
                                {
                                    // Here TgLmt is converted with Convert.ToInt16, so a value
                                    // outside -32768 to 32767 throws, while type 3 converts the
                                    // same column as Int32.
                                    ValLimit = Convert.ToInt16(dTaskRow[i]["TgLmt"]);
                                    if (ValLimit == 1) tmpTask.TagLimit = true;
                                    else tmpTask.TagLimit = false;
                                }

                                tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                {
                                    int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                    CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                    SetOldArrayData(tmpTask, itm,false);
                                    tmpTask.Tag1 = itm.baseTagId;
                                }
                                tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);

                                // The NoType branches and the optional ValRnge read match type 3,
                                // control 0.
                                if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || tmpTask.NumberType == Convert.ToByte(NumberType.BINARY) || tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                                {
                                    tmpTask.UnsignedNumber = Convert.ToUInt32(dTaskRow[i]["No"]);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                    {
                                        tmpTask.ValLimitUnsignedNumber =Convert.ToUInt32(dTaskRow[i]["ValRnge"]);
                                    }
                                }
                                else if (tmpTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                                {
                                    tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                    {
                                        tmpTask.ValLimitfloatNumber =Convert.ToSingle(dTaskRow[i]["ValRnge"], CultureInfo.InvariantCulture);
                                    }
                                }
                                else if (tmpTask.NumberType == Convert.ToByte(NumberType.Long_FLOAT))
                                {
                                    tmpTask.FloatNumber_double = Convert.ToDouble(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                    {
                                        tmpTask.ValLimitfNumber_double = Convert.ToDouble(dTaskRow[i]["ValRnge"], CultureInfo.InvariantCulture);
                                    }
                                }
                                else
                                {
                                    tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);
                                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ValRnge"))
                                    {
                                        tmpTask.ValLimitSignedNumber = Convert.ToInt32(dTaskRow[i]["ValRnge"]);
                                    }
                                }
                                EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                else tmpTask.EnableControl = "No";

                                tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);

                                ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                                break;

                            // This variant mirrors type 3, control 1: lower and upper tag with
                            // legacy mapping, and NoType only from version 47 on.
                            case 1:
                                if (_taskVerNo >= 47)
                                {

                                    //Lower Tag
                                    tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,false);
                                        tmpTask.Tag1 = itm.baseTagId;
                                    }
                                    //Upper Tag
                                    tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,true);
                                        tmpTask.Tag2 = itm.baseTagId;
                                    }
                                    tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);

                                    EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                    if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                    else tmpTask.EnableControl = "No";

                                    tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                    tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                    tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                                }
                                // As in type 3, files below version 47 leave NumberType at its
                                // default.
                                if (_taskVerNo<47)
                                {
                                    //Lower Tag
                                    tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,false);
                                        tmpTask.Tag1 = itm.baseTagId;
                                    }
                                    //Upper Tag
                                    tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                                    if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                                    {
                                        int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                                        CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                                        SetOldArrayData(tmpTask, itm,true);
                                        tmpTask.Tag2 = itm.baseTagId;
                                    }

                                    EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                                    if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                                    else tmpTask.EnableControl = "No";

                                    tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                                    tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                                    tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                                }
                                // Both index readers run whatever the version.
                                ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                                ReadArrayIndexTagBXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                                break;
                        }
                        break;
                    #endregion

                    // Types 6 and 7 use the same two-tag layout and differ only in their task
                    // code.
                    case 6:
                    case 7:
                        // The control byte is not checked for types 6 and 7, so every variant
                        // reads tag A, tag B and the enable fields.
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        // Mapping tag B with true writes only taskArrayIndexTagB, so tag A's
                        // legacy data from the lines above stays as set.
                        tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,true);
                            tmpTask.Tag2 = itm.baseTagId;
                        }
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        ReadArrayIndexTagBXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;

                    // Type 5 reads a single tag and the enable, done and error tags. It reads no
                    // number and no second tag, and only tag A index data.
                    case 5:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;

                    // Type 10 always reads TgA and the tag A index data. The control byte only
                    // decides whether the enable fields are read too.
                    case 10:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        // Enable, done and error tags are read only for control byte 1. Other
                        // variants of this type keep their defaults.
                        if (tskControl == 1)
                        {
                            EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                            if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                            else tmpTask.EnableControl = "No";
                            tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                            tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                            tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        }
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;

                    // Type 17 reads two tags with legacy mapping, a block count and the enable
                    // fields, followed by index data for both tags.
                    case 17:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,true);
                            tmpTask.Tag2 = itm.baseTagId;
                        }
                        // NoOfBlks is read as a 16-bit signed value, so it must lie from -32768 to
                        // 32767.
                        tmpTask.NumberOfBlocks = Convert.ToInt16(dTaskRow[i]["NoOfBlks"]);
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        ReadArrayIndexTagBXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;

                    // Type 16 reads exactly the same columns in the same order as type 17.
                    case 16:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag1))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag1);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,false);
                            tmpTask.Tag1 = itm.baseTagId;
                        }
                        tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                        if (CommonConstants._intOldArrayTagID.Contains(tmpTask.Tag2))
                        {
                            int ind = CommonConstants._intOldArrayTagID.IndexOf(tmpTask.Tag2);
                            CommonConstants.oldArrayInformation itm = (CommonConstants.oldArrayInformation)CommonConstants._oldArrayDataList[ind];
                            SetOldArrayData(tmpTask, itm,true);
                            tmpTask.Tag2 = itm.baseTagId;
                        }
                        // NoOfBlks has the same signed 16-bit range here as in type 17.
                        tmpTask.NumberOfBlocks = Convert.ToInt16(dTaskRow[i]["NoOfBlks"]);
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        ReadArrayIndexTagAXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        ReadArrayIndexTagBXML(dTaskRow[i], tmpTask, TableName, xmlTaskDataSet);
                        break;

                    #region Delay Task
                    // TypeOfDelay must lie from 0 to 255.
                    case 12:
                        tmpTask.TypeOfDelayValue = Convert.ToByte(dTaskRow[i]["TypeOfDelay"]);
                        // DelayVal is a 16-bit signed value. Values beyond 32767 throw.
                        tmpTask.DelayValue = Convert.ToInt16(dTaskRow[i]["DelayVal"]);
                        break;
                    #endregion

                    #region Address Step Tag Tasks
                    // Type 13 reads TgA without the legacy array lookup and without any index
                    // reader, so Tag1 keeps the id written in the file.
                    case 13:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        tmpTask.OperationType = Convert.ToByte(dTaskRow[i]["OpertnType"]);
                        tmpTask.OperandType = Convert.ToByte(dTaskRow[i]["Opernd"]);
                        // NoType is always read for this type, even when the operand is a tag and
                        // no number is read.
                        tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);
                        // The number is read only when the operand is a number, and TgB only when
                        // the operand is a tag, so the unused one keeps its default. In this type
                        // BINARY is not in the unsigned list, so it falls through to the float
                        // branch.
                        if (tmpTask.OperandType == Convert.ToByte(OperandType.NUMBER))
                        {
                            // Only UNSIGNED, HEXADECIMAL and BCD go to UnsignedNumber here, and
                            // SIGNED goes to SignedNumber. Every other number type, long float
                            // included, is read as a single-precision float.
                            if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) ||tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) ||tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                            {
                                tmpTask.UnsignedNumber =Convert.ToUInt32(dTaskRow[i]["No"]);
                            }
                            else if (tmpTask.NumberType == Convert.ToByte(NumberType.SIGNED))
                            {
                                tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);
                            }
                            else
                            {
                                tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                            }
                        }
                        else if (tmpTask.OperandType ==Convert.ToByte(OperandType.TAG))
                        {
                            // TgB is stored as read, with no legacy array lookup.
                            tmpTask.Tag2 = Convert.ToInt32(dTaskRow[i]["TgB"]);
                        }
                        break;
                    #endregion

                    // Type 18 reads one tag and the enable fields only. It has no number, no
                    // legacy array lookup and no index data.
                    case 18:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        break;

                    #region RTC Task
                    case 9:
                        // Only the RTC number is read. Its code keeps a zero control byte, as set
                        // above.
                        tmpTask.RTCNumber = Convert.ToUInt16(dTaskRow[i]["RTCNo"]);
                        break;
                    #endregion
                    #region Declare Screen Data Entry Location Task
                    // The control byte is not checked, so every variant of type 20 reads the same
                    // three columns.
                    case 20:
                        // This type holds two screen numbers: its own screen and the screen of the
                        // data entry object.
                        tmpTask.ScreenNumber = Convert.ToUInt16(dTaskRow[i]["ScrnNo"]);
                        tmpTask.ScreenNumberOfDataEntry = Convert.ToUInt16(dTaskRow[i]["ScrnNoOfDEntry"]);
                        // ScrnNoOfDEntry and ObjNoOfDEntry are unsigned 16-bit, so each must lie
                        // from 0 to 65535.
                        tmpTask.ObjectNumberOfDataEntry = Convert.ToUInt16(dTaskRow[i]["ObjNoOfDEntry"]);
                        break;
                    #endregion
                    #region Key Tasks Type7
                    case 14:
                        // NumKeyCode must lie from 0 to 255 and is compared against KeyTaskCode
                        // members converted to bytes.
                        tmpTask.NumericKeyCode =Convert.ToByte(dTaskRow[i]["NumKeyCode"]);
                        // Logger start and stop codes need only a group number. Printing codes
                        // also need a port number. Any other key code reads neither column.
                        if (tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                            tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo) ||
                            tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)
                            || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                        {
                            // The outer test is the union of the two inner tests, so exactly one
                            // inner block runs when it passes. The internal, external and QT
                            // logger start and stop codes read GrpNo only.
                            if (tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                                  tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)
                                || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                            {
                                tmpTask.GroupNumber = Convert.ToInt16(dTaskRow[i]["GrpNo"]);
                            }
                            // Start and stop printing read GrpNo and also PortNo, both as signed
                            // 16-bit values.
                            if (tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) || tmpTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                            {
                                tmpTask.GroupNumber =Convert.ToInt16(dTaskRow[i]["GrpNo"]);
                                tmpTask.PortNumber = Convert.ToInt16(dTaskRow[i]["PortNo"]);
                            }
                        }
                        break;
                    #endregion
                    #region Manual Sample Task
                    // Manual sample tasks carry no fields of their own.
                    case 15:
                        break;
                    #endregion

                    #region Start/end Datetime Tag and Filename Tasks 
                    // Type 21 reads the date-time tag, the group tag and the status tag on every
                    // row. It reads either FileNm or FileNmTg, depending on FilenmOrTg.
                    case 21:
                        // IsFileTask is declared inside the case, so it exists only for this type
                        // and starts at 0 for each row.
                        int IsFileTask = 0;
                        tmpTask.StartEndDateTimeTag = Convert.ToInt32(dTaskRow[i]["DateTimeTg"]);
                        // GrpTg is converted to Int16, so it must lie from -32768 to 32767, unlike
                        // the Int32 tag columns around it.
                        tmpTask.DataLoggerGroupTag = Convert.ToInt16(dTaskRow[i]["GrpTg"]);
                        // A FilenmOrTg value of 1 means the file name is stored as literal text.
                        // Any other value means the name comes from the register tag in FileNmTg.
                        IsFileTask =Convert.ToInt16(dTaskRow[i]["FilenmOrTg"]);
                        if (IsFileTask == 1) tmpTask.FilenameOrTag = "Yes";
                        else tmpTask.FilenameOrTag = "No";
                        // Only the column chosen by the flag is read. The other one is never
                        // touched for this row, and its Task field keeps its default.
                        if (IsFileTask == 1)
                        {
                            tmpTask.Filename = Convert.ToString(dTaskRow[i]["FileNm"]);
                        }
                        else
                        {
                            tmpTask.StartRegisterFilenameTag= Convert.ToInt32(dTaskRow[i]["FileNmTg"]);
                        }
                        // StatRegTg is read in both branches.
                        tmpTask.StatusRegisterTag = Convert.ToInt32(dTaskRow[i]["StatRegTg"]);
                        break;
                    #endregion

                    // Type 22 reads TgA as written, with no legacy array lookup and no index
                    // reader, and then reads a number chosen by NoType plus the enable fields.
                    case 22:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);
                        // Number types other than the four unsigned kinds and FLOAT are read as a
                        // signed 32-bit integer here, including long float.
                        if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || tmpTask.NumberType == Convert.ToByte(NumberType.BINARY) || tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                            tmpTask.UnsignedNumber = Convert.ToUInt32(dTaskRow[i]["No"]);
                        else if (tmpTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                            tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                        else
                            tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        break;

                    // Type 23 reads exactly the same columns and applies the same number rules as
                    // type 22.
                    case 23:
                        tmpTask.Tag1 = Convert.ToInt32(dTaskRow[i]["TgA"]);
                        tmpTask.NumberType = Convert.ToByte(dTaskRow[i]["NoType"]);
                        if (tmpTask.NumberType == Convert.ToByte(NumberType.UNSIGNED) || tmpTask.NumberType == Convert.ToByte(NumberType.HEXADECIMAL) || tmpTask.NumberType == Convert.ToByte(NumberType.BINARY) || tmpTask.NumberType == Convert.ToByte(NumberType.BCD))
                            tmpTask.UnsignedNumber = Convert.ToUInt32(dTaskRow[i]["No"]);
                        else if (tmpTask.NumberType == Convert.ToByte(NumberType.FLOAT))
                            tmpTask.FloatNumber = Convert.ToSingle(dTaskRow[i]["No"], CultureInfo.InvariantCulture);
                        else
                            tmpTask.SignedNumber = Convert.ToInt32(dTaskRow[i]["No"]);
                        EnableControl = Convert.ToByte(dTaskRow[i]["EnblCtrl"]);
                        if (EnableControl == 1) tmpTask.EnableControl = "Yes";
                        else tmpTask.EnableControl = "No";
                        tmpTask.EnableTag = Convert.ToInt32(dTaskRow[i]["EnblTg"]);
                        tmpTask.DoneTag = Convert.ToInt32(dTaskRow[i]["DoneTg"]);
                        tmpTask.ErrorTag = Convert.ToInt32(dTaskRow[i]["ErrTg"]);
                        break;

                    #region GroupNo Export CSV Task
                    // GrpNmbr must lie from 0 to 255. No other column is read for this type.
                    case 32:
                        tmpTask.GroupNoExportCSV = Convert.ToByte(dTaskRow[i]["GrpNmbr"]);
                        break;
                    #endregion
                    #region Email
                    case 35:
                        // The e-mail task stores its screen number directly, with no
                        // factory-screen mapping.
                        posScrnNo =Convert.ToUInt16(dTaskRow[i]["ScrnNo"]);
                        tmpTask.ScreenNumber = posScrnNo;
                        // EmailGrpName is read with Convert.ToString, so a numeric cell is stored
                        // as its text form.
                        tmpTask.EmailGroupName = Convert.ToString(dTaskRow[i]["EmailGrpName"]);
                        break;
                    #endregion

                    #region ImportRecipeDevice
                    case 37:
                        // When the table has no ImprtTyp column, the import device defaults to 1.
                        if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ImprtTyp")) tmpTask.ImportRecipeDevice = Convert.ToByte(dTaskRow[i]["ImprtTyp"]);
                            else tmpTask.ImportRecipeDevice =1;
                        break;
                    #endregion

                    #region ExportRecipeDevice
                    case 38:
                        // When the table has no ExprtTyp column, the export device defaults to 1.
                        if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ExprtTyp")) tmpTask.ExportRecipeDevice =Convert.ToByte(dTaskRow[i]["ExprtTyp"]);
                            else tmpTask.ExportRecipeDevice = 1;
                        break; 

                    #endregion

                }

                // The stored code is the one rebuilt before the switch. Types 9 and 14 carry a
                // zero control byte, and every other type carries the control byte from the file.
                tmpTask.TaskCode = wTskCode;
                // adjByte is never changed by any case, so each task read here gets an adjust byte
                // of 0.
                tmpTask.TaskAdjByte = adjByte;

                // The new id is one more than the id of the last task already in the shared list,
                // not its count, so ids keep counting on from whatever was added before, across
                // calls and across screen objects. With tasks 0 to 4 already listed, the next row
                // gets 5. An empty list starts at 0. The TskID column read from the row is not
                // used for this id.
                if (_taskManagerTasks.Count != 0) tmpTask.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
                else tmpTask.TaskID = 0;
                // Each task is added before the next row's id is worked out, so ids within one
                // call are consecutive. After a last id of 4, three rows get 5, 6 and 7.
                _taskManagerTasks.Add(tmpTask);
                // The id recorded here is the computed TaskID, so callers receive the ids as
                // stored in the shared list.
                taskIds.Add(tmpTask.TaskID);
            }
         

            // The returned list is new for each call, so it holds only this call's ids even though
            // the shared task list keeps growing.
            return taskIds;
        }


        
    }
}
