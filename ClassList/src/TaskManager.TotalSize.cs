/*
 * Builds the static task list `_taskManagerTasks` and works out how many bytes each task takes
 * when it is serialized. The `AddTask` overloads and `AddNumericTask` each append one new task.
 * `AddArrayIndex` then attaches array-index settings to whichever task was appended last, so it
 * must follow the add it belongs to. `AssignTagID` rewrites tag IDs inside chosen tasks.
 * `GetTotalSize` finds a task by ID and sums field widths chosen by its task code, by `_taskVerNo`
 * and, through the two `getArrayIndex` helpers, by its array-index settings. `GetTaskCode` turns a
 * task's display text into its numeric code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Add operation with operend is constant vlaue
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, byte pOperationType, byte pOperandType, int pNumber, byte pbtDataType)
        {
            // Creates the task and passes it, with the code, tag, operation, operand and data-type
            // arguments, to the six-argument `AddTask` overload. Only after that does it store the
            // integer constant in `SignedNumber` and append the task. The returned `TaskID` is
            // whatever the task holds once that overload has run, and callers use it later to find
            // the task again, for example in `GetTotalSize`.
            Task t = new Task();
            AddTask(t, pTaskCode, pTagAID, pOperationType, pOperandType, pbtDataType);
            t.SignedNumber = pNumber;
            _taskManagerTasks.Add(t);
            return t.TaskID;
        }

        /// <summary>
        /// Same steps as the integer overload, but the constant goes into `FloatNumber`. The
        /// overload is chosen by the static type of `pNumber`, so an `int` argument always binds to
        /// the integer version, not to this one.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, byte pOperationType, byte pOperandType, float pNumber, byte pbtDataType)
        {
            Task t = new Task();
            AddTask(t, pTaskCode, pTagAID, pOperationType, pOperandType, pbtDataType);
            t.FloatNumber = pNumber;
            _taskManagerTasks.Add(t);
            return t.TaskID;
        }

        /// <summary>
        /// Adds a task that works on two tags: tag A goes into `Tag1` and tag B into `Tag2`, with
        /// the operation and operand type bytes alongside. Unlike the constant overloads it sets
        /// every field itself, so every task made here has `TaskBytes` 4 and `TaskAdjByte` 0.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, byte pOperationType, byte pOperandType, int pTagBID)
        {
            Task t = new Task();
           
            byte btTaskAdjByte = 0;
            t.TaskBytes = Convert.ToByte(4);
            t.TaskCode = Convert.ToInt16(pTaskCode);

            // The new ID is the last entry's ID plus one, not the list count. With tasks whose IDs
            // are 0, 1 and 5 in that order, the next ID is 6, and an empty list starts at 0. IDs
            // stay distinct as long as the last entry holds the highest ID.
            if (_taskManagerTasks.Count == 0)
                t.TaskID = 0;
            else
                t.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;

            t.TaskAdjByte = btTaskAdjByte;
            t.Tag1 = pTagAID;
            t.OperationType = pOperationType;
            t.OperandType = pOperandType;
            t.Tag2 = pTagBID;
            _taskManagerTasks.Add(t);
            return t.TaskID;
        }


        /// <summary>
        /// Single-tag form of the overload above, with the same ID rule and the same `TaskBytes` 4
        /// and `TaskAdjByte` 0. `Tag2` keeps whatever a new `Task` holds by default.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, byte pOperationType, byte pOperandType)
        {
            Task t = new Task();
          
            byte btTaskAdjByte = 0;
            t.TaskBytes = Convert.ToByte(4);
            t.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count == 0)
                t.TaskID = 0;
            else
                t.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;

            t.TaskAdjByte = btTaskAdjByte;
            t.Tag1 = pTagAID;
            t.OperationType = pOperationType;
            t.OperandType = pOperandType;
            _taskManagerTasks.Add(t);
            return t.TaskID;
        }

        /// <summary>
        /// Copies array-index settings into tag A's index of the most recently appended task, so it
        /// has to be called straight after the `AddTask` call it belongs to. A null argument leaves
        /// every task untouched. A non-null argument on an empty list makes the `Count - 1` index
        /// throw `ArgumentOutOfRangeException`.
        /// </summary>
        public static void AddArrayIndex(TaskArrayIndex taskArrayIndex)
        {
            if (taskArrayIndex != null)
            {
                Task t = _taskManagerTasks[_taskManagerTasks.Count - 1];

                 // Fields are copied one by one into the task's own `taskArrayIndexTagA`, so this
                 // method does not attach the caller's object and later edits to it do not reach
                 // the stored task. A field added to `TaskArrayIndex` has to be copied here and in
                 // the two-tag overload, or it is silently dropped.
                 t.taskArrayIndexTagA.IsTagArray = taskArrayIndex.IsTagArray;
                t.taskArrayIndexTagA.FixedVariable = taskArrayIndex.FixedVariable;
               t.taskArrayIndexTagA.ArrayDim1 = taskArrayIndex.ArrayDim1;
                t.taskArrayIndexTagA.ArrayDim2 = taskArrayIndex.ArrayDim2;
               t.taskArrayIndexTagA.ArrayDim3 = taskArrayIndex.ArrayDim3;
                t.taskArrayIndexTagA.VariableTag1D = taskArrayIndex.VariableTag1D;
               t.taskArrayIndexTagA.VariableTag2D = taskArrayIndex.VariableTag2D;
               t.taskArrayIndexTagA.VariableTag3D = taskArrayIndex.VariableTag3D;
                t.taskArrayIndexTagA.Fixed1D = taskArrayIndex.Fixed1D;
               t.taskArrayIndexTagA.Fixed2D = taskArrayIndex.Fixed2D;
               t.taskArrayIndexTagA.Fixed3D = taskArrayIndex.Fixed3D;
               t.taskArrayIndexTagA.VariableTagName1 = taskArrayIndex.VariableTagName1;
               t.taskArrayIndexTagA.VariableTagName2 = taskArrayIndex.VariableTagName2;
               t.taskArrayIndexTagA.VariableTagName3 = taskArrayIndex.VariableTagName3;
                
            }
        }

        //For two tags
        public static void AddArrayIndex(TaskArrayIndex taskArrayIndexTagA, TaskArrayIndex taskArrayIndexTagB)
        {
            // Two-tag form for tasks that use both `Tag1` and `Tag2`. Each argument is handled on
            // its own, so null for one side updates only the other side, and both sides write into
            // the same last-appended task.
            if (taskArrayIndexTagA != null)
            {
                Task t = _taskManagerTasks[_taskManagerTasks.Count - 1];

                t.taskArrayIndexTagA.IsTagArray = taskArrayIndexTagA.IsTagArray;
                t.taskArrayIndexTagA.FixedVariable = taskArrayIndexTagA.FixedVariable;
                t.taskArrayIndexTagA.ArrayDim1 = taskArrayIndexTagA.ArrayDim1;
                t.taskArrayIndexTagA.ArrayDim2 = taskArrayIndexTagA.ArrayDim2;
                t.taskArrayIndexTagA.ArrayDim3 = taskArrayIndexTagA.ArrayDim3;
                t.taskArrayIndexTagA.VariableTag1D = taskArrayIndexTagA.VariableTag1D;
                t.taskArrayIndexTagA.VariableTag2D = taskArrayIndexTagA.VariableTag2D;
                t.taskArrayIndexTagA.VariableTag3D = taskArrayIndexTagA.VariableTag3D;
                t.taskArrayIndexTagA.Fixed1D = taskArrayIndexTagA.Fixed1D;
                t.taskArrayIndexTagA.Fixed2D = taskArrayIndexTagA.Fixed2D;
                t.taskArrayIndexTagA.Fixed3D = taskArrayIndexTagA.Fixed3D;
                t.taskArrayIndexTagA.VariableTagName1 = taskArrayIndexTagA.VariableTagName1;
                t.taskArrayIndexTagA.VariableTagName2 = taskArrayIndexTagA.VariableTagName2;
                t.taskArrayIndexTagA.VariableTagName3 = taskArrayIndexTagA.VariableTagName3;

            }
            // Tag B settings go to `taskArrayIndexTagB`, which `getArrayIndexTotalSizeForTwoTag`
            // reads when it sizes the second index block.
            if (taskArrayIndexTagB != null)
            {
                Task t = _taskManagerTasks[_taskManagerTasks.Count - 1];

                t.taskArrayIndexTagB.IsTagArray = taskArrayIndexTagB.IsTagArray;
                t.taskArrayIndexTagB.FixedVariable = taskArrayIndexTagB.FixedVariable;
                t.taskArrayIndexTagB.ArrayDim1 = taskArrayIndexTagB.ArrayDim1;
                t.taskArrayIndexTagB.ArrayDim2 = taskArrayIndexTagB.ArrayDim2;
                t.taskArrayIndexTagB.ArrayDim3 = taskArrayIndexTagB.ArrayDim3;
                t.taskArrayIndexTagB.VariableTag1D = taskArrayIndexTagB.VariableTag1D;
                t.taskArrayIndexTagB.VariableTag2D = taskArrayIndexTagB.VariableTag2D;
                t.taskArrayIndexTagB.VariableTag3D = taskArrayIndexTagB.VariableTag3D;
                t.taskArrayIndexTagB.Fixed1D = taskArrayIndexTagB.Fixed1D;
                t.taskArrayIndexTagB.Fixed2D = taskArrayIndexTagB.Fixed2D;
                t.taskArrayIndexTagB.Fixed3D = taskArrayIndexTagB.Fixed3D;
                t.taskArrayIndexTagB.VariableTagName1 = taskArrayIndexTagB.VariableTagName1;
                t.taskArrayIndexTagB.VariableTagName2 = taskArrayIndexTagB.VariableTagName2;
                t.taskArrayIndexTagB.VariableTagName3 = taskArrayIndexTagB.VariableTagName3;

            }
        }

        /// <summary>
        /// add Numeric Task Entry
        /// </summary>
        public static int AddNumericTask(KeyTaskCode pTaskCode)
        {
            // Creates a key-task entry that holds only the task code and the next `TaskID`;
            // `TaskBytes`, the tags and the other fields keep the defaults of a new `Task`. The
            // `KeyTaskCode` value is stored as its number converted to `short`, and `GetTotalSize`
            // later casts that number to `TaskCode` when it picks a case.
            Task t = new Task();
            t.TaskCode = Convert.ToInt16(pTaskCode);
           
            if (_taskManagerTasks.Count == 0)
                t.TaskID = 0;
            else
                t.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            _taskManagerTasks.Add(t);
            return t.TaskID;
        }

        /// <summary>
        /// In this function we are checking whether 2 task having same tag id's and updating that tag with new
        /// </summary>
        /// <param name="piPrevTagID">prev tag id</param>
        /// <param name="piNewTagID">new tag id</param>
        /// <param name="parrTaskID">list of task ids which to be checked</param>
        public static void AssignTagID(int piPrevTagID, int piNewTagID, List<int> parrTaskID)
        {
            int nIndex;
            // For each listed task ID, looks up the list position and replaces `piPrevTagID` with
            // `piNewTagID` in `Tag1` and in `Tag2` separately. Tasks not named in `parrTaskID` are
            // never touched, and an empty list does nothing.
            for (int i = 0; i < parrTaskID.Count; i++)
            {
                // The returned position indexes `_taskManagerTasks` directly, so every ID in
                // `parrTaskID` is expected to exist in the list.
                nIndex = GetTaskIDIndex(Convert.ToInt32(parrTaskID[i]));

                if (_taskManagerTasks[nIndex].Tag1 == piPrevTagID)
                    _taskManagerTasks[nIndex].Tag1 = piNewTagID;
                // A separate `if`, not `else if`, so a task that uses the old ID for both tags has
                // both changed. When `piNewTagID` equals `piPrevTagID` the writes change nothing.
                if (_taskManagerTasks[nIndex].Tag2 == piPrevTagID)
                    _taskManagerTasks[nIndex].Tag2 = piNewTagID;
            }
        }
        /// <summary>
        /// Get total size of the bytes(byte array) which send to QT
        /// </summary>
        public static int GetTotalSize(int pTaskID)
        {
            // Returns the byte length of the task with `pTaskID`, built by adding fixed field
            // widths for its task code. Almost every case starts with the 4-byte header for the
            // task-bytes and task-code fields. An ID that cannot be found, or a code with no case
            // below, gives 0.
            int nTotalSize = 0;
            int nIndex = 0;
            // A -1 index is treated as an error, and 0 is returned at once rather than indexing
            // the list.
            if ((nIndex = GetTaskIDIndex(pTaskID)) == -1) // error
            {
                return nTotalSize;
            }
            byte[] arrBytes = new byte[2];

            CommonConstants.BREAKWORD(arrBytes, _taskManagerTasks[nIndex].TaskCode);

            // The stored `short` is cast back to `TaskCode` to choose the case. A number with no
            // matching enum member still casts and simply lands in `default`.
            TaskCode temp = (TaskCode)_taskManagerTasks[nIndex].TaskCode;
            switch (temp)
            {
                // 4-byte header plus a 2-byte screen number, 6 in total.
                case TaskCode.GoToScreen:
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 2; // screen number
                    break;
                // These three codes carry no data, only the 4-byte header.
                case TaskCode.GoToNextScreen:
                case TaskCode.GoToPreviousScreen:
                case TaskCode.HidePopUpScreen:
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    break;
                // Header plus parent screen, start x and start y at 2 bytes each: 4 + 6 = 10.
                case TaskCode.GoToPopUpScreen:
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 2; // parent screen number
                    nTotalSize += 2; // start x
                    nTotalSize += 2; // start y
                    break;
                case TaskCode.WriteValueToTag:
                    {
                        // With `NumberType` 9 the constant slot is 8 bytes instead of 4. Example:
                        // `NumberType` 9 at `_taskVerNo` 43 gives 4 + 6 + 1 + 1 + 8 + 37 = 57
                        // before the array-index bytes, and any other `NumberType` gives 53. Below
                        // version 43 the totals drop to 20 and 16.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; // tag a
                        nTotalSize += 1; // operation type(=)
                        nTotalSize += 1; // operand type(constant)
                        if (_taskManagerTasks[nIndex].NumberType == 9)
                        {
                            nTotalSize += 8; // 1(string length) + 7(string)
                        }
                        else
                            nTotalSize += 4; // constant number
                        // From `_taskVerNo` 43 the indirect-addressing block is added: one flag
                        // byte and six 6-byte fields, 37 bytes. The same 37-byte block recurs in
                        // later cases, each with its own version threshold, so a change to it must
                        // be repeated in every case.
                        if (_taskVerNo>=43)
                        {
                            nTotalSize += 1; //Indirect 
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name
                        }
                        nTotalSize += getArrayIndexTotalSize(pTaskID);
                    }
                    break;
                case TaskCode.AddaConstValueToTag:
                case TaskCode.SubaConstValueFromTag:
                    {
                        // The fixed part is 4 + 6 + 6 + 1 + 1 = 18, then 4 or 8 for the constant,
                        // the 37-byte block from version 49, and 9 more bytes that are always
                        // added. Example: a non-string constant at version 49 gives 18 + 4 + 37 +
                        // 9 = 68, and at version 48 it gives 31, both before the array-index
                        // bytes.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; // tag a
                        nTotalSize += 6;// Tag List Name
                        nTotalSize += 1; // operand type(constant)
                        nTotalSize += 1;// Indirect Checkbox
                        if (_taskManagerTasks[nIndex].NumberType == 9)
                        {
                            nTotalSize += 8; // 1(string length) + 7(string)
                        }
                        else
                            nTotalSize += 4; // constant number
                        if (_taskVerNo >= 49)
                        {
                            nTotalSize += 1; //Indirect
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name


                        }
                         // These 9 bytes (1 + 8) follow the version block whatever `_taskVerNo`
                         // is.
                         nTotalSize += 1; //Indirect Checkbox
                        nTotalSize += 8;     // Image MaxValue
                        nTotalSize += getArrayIndexTotalSize(pTaskID);
                    }
                    break;
                case TaskCode.AddTagBToTagA:
                case TaskCode.SubTagBFromTagA:
                    {
                        // Two tag references with their list names plus a 2-byte operand field: 4
                        // + 24 + 2 = 30, or 67 from version 49. The two-tag array-index size is
                        // added because either tag may be an array element.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; // tag a
                        nTotalSize += 6;// Tag List Name
                        nTotalSize += 6; // tag b
                        nTotalSize += 6;// Tag ListName
                        nTotalSize += 2; // operand type(tag b)
                        if (_taskVerNo >= 49)
                        {
                            nTotalSize += 1; //Indirect
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name
                        }
                        nTotalSize += getArrayIndexTotalSizeForTwoTag(pTaskID);
                    }
                    break;
                case TaskCode.SwapTagAandTagBBoth:
                    // Same tag fields as the add and subtract case but without the operand field:
                    // 28 bytes, 65 from version 49, plus the two-tag array-index size.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6; // tag a
                    nTotalSize += 6;// Tag List Name
                    nTotalSize += 6; // tag b
                    nTotalSize += 6;// Tag ListName
                    if (_taskVerNo >= 49)
                    {
                        nTotalSize += 1; //Indirect
                        nTotalSize += 6; //Tag Name
                        nTotalSize += 6; //X Coordinate
                        nTotalSize += 6; //Tag Name
                        nTotalSize += 6; //Y Coordinate
                        nTotalSize += 6; //Constant  Value
                        nTotalSize += 6; //BufferIndex Tag Name
                    }
                    nTotalSize += getArrayIndexTotalSizeForTwoTag(pTaskID);
                    break;

                case TaskCode.CopyTagBToTagA:
                    {
                        // Same 28-byte layout as the swap case, but the 37-byte block is added
                        // from version 43 rather than 49.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; // tag a
                        nTotalSize += 6;// Tag List Name
                        nTotalSize += 6; // tag b                        
                        nTotalSize += 6;// Tag ListName
                        if (_taskVerNo>=43)
                        {
                            nTotalSize += 1; //Indirect 
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name

                        }
                        nTotalSize += getArrayIndexTotalSizeForTwoTag(pTaskID);
                    }
                    break;
                case TaskCode.TurnBitOn:
                case TaskCode.TurnBitOff:
                    {
                        // Single tag with its list name: 16 bytes, 53 from version 43, plus the
                        // single-tag array-index size.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; //TaG A
                        nTotalSize += 6;// Tag List Name
                        if (_taskVerNo>=43)
                        {
                            nTotalSize += 1; //Indirect 
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name
                        }
                        nTotalSize += getArrayIndexTotalSize(pTaskID);
                    }
                    break;
                case TaskCode.ToggleBit:
                    {
                        // Same layout as `TurnBitOn`/`TurnBitOff`, but the block starts only at
                        // version 51. At version 49 a toggle task is therefore 16 bytes while a
                        // set task is 53, before array-index bytes.
                        nTotalSize += 4; //2(taskbytes) + 2(taskcode)
                        nTotalSize += 6;//TaG A
                        nTotalSize += 6;// Tag List Name
                        if (_taskVerNo>=51)
                        {
                            nTotalSize += 1; //Indirect 
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name
                        }
                        nTotalSize += getArrayIndexTotalSize(pTaskID);
                    }
                    break;
                case TaskCode.SetRTC:
                    // Header plus a 2-byte time field: 6.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 2; // 2(hour -> time)
                    break;
                case TaskCode.PrintData:
                    // Header only: 4.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)                    
                    break;
                case TaskCode.CopyTagToSTR:
                    // 16 bytes plus the single-tag array-index size; no version block is added for
                    // this code.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6; // tag a
                    nTotalSize += 6;// Tag List Name  
                    nTotalSize += getArrayIndexTotalSize(pTaskID);
                    break;
                case TaskCode.CopyTagToLED:
                    // 16 bytes, or 53 from version 49, with no array-index bytes even when array
                    // indexing is supported.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6; // tag a
                    nTotalSize += 6;// Tag List Name    
                    if (_taskVerNo>=49)
                    {
                        nTotalSize += 1; //Indirect 
                        nTotalSize += 6; //Tag Name
                        nTotalSize += 6; //X Coordinate
                        nTotalSize += 6; //Tag Name
                        nTotalSize += 6; //Y Coordinate
                        nTotalSize += 6; //Constant  Value
                        nTotalSize += 6; //BufferIndex Tag Name
                    }

                    break;
                case TaskCode.Delay:
                    // Header, two delay-time bytes and a 2-byte delay code: 8.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)                
                    nTotalSize += 1; //delay time byte 1
                    nTotalSize += 1; //delay time byte 2
                    nTotalSize += 2; //Delay Code
                    break;
                case TaskCode.KeySpecificTask:
                    // Header only, unless the key code needs a group number: the logger start/stop
                    // codes or the printing start/stop codes add 2 bytes, giving 6.
                    // `NumericKeyCode` is compared with each `KeyTaskCode` value passed through
                    // `Convert.ToByte`, which throws `OverflowException` for a value above 255.
                    nTotalSize += 4; // taskbytes(2) + taskcode(2) 
                    if (_taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) ||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) ||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo)||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo)||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
                    {
                        nTotalSize += 2;
                    }
                    if (_taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) ||
                        _taskManagerTasks[nIndex].NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
                    {
                        nTotalSize += 2;
                    }
                    break;

                case TaskCode.USBHostUpload:
                case TaskCode.SDCardUpload:
                    // Fixed 4 + 6 + 1 + 1 + 4 = 16 bytes. From version 43 the increment and the
                    // six 6-byte additions form the same 37-byte block, for 53.
                    nTotalSize += 4;    // For Task code 
                    nTotalSize += 6;    //For Source 
                    nTotalSize += 1;
                    nTotalSize += 1;
                    nTotalSize += 4;
                    if (_taskVerNo >= 43)
                    {
                        nTotalSize++;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                    }
                   
                    break;

                case TaskCode.CopyRecipeToPLCBlock:
                    {
                        // 4 + 6 + 6 + 2 = 18 bytes, or 55 from version 43, plus the two-tag
                        // array-index size.
                        nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                        nTotalSize += 6; // tag a
                        nTotalSize += 6; // tag b
                        nTotalSize += 2; // operand type(TagB)
                        if (_taskVerNo >= 43)
                        {
                            nTotalSize += 1; //Indirect 
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //X Coordinate
                            nTotalSize += 6; //Tag Name
                            nTotalSize += 6; //Y Coordinate
                            nTotalSize += 6; //Constant  Value
                            nTotalSize += 6; //BufferIndex Tag Name
                        }
                        nTotalSize += getArrayIndexTotalSizeForTwoTag(pTaskID);
                    }
                    break;
                case TaskCode.CopyPLCBlockToRecipe:
                    // Same sizes as `CopyRecipeToPLCBlock`: 18, or 55 from version 43, plus the
                    // two-tag array-index size.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6; // tag a
                    nTotalSize += 6; // tag b
                    nTotalSize += 2;
                    if (_taskVerNo >= 43)
                    {
                        nTotalSize++;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                    }   
                    nTotalSize += getArrayIndexTotalSizeForTwoTag(pTaskID);
                    break;
                case TaskCode.CopyRTCToPLCBlock:
                    // Only one tag field here: 4 + 6 + 2 = 12, or 49 from version 43, with no
                    // array-index bytes.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6;// Tag Name
                    nTotalSize += 2; // operand type(TagB)
                    if (_taskVerNo >= 43)
                    {
                        nTotalSize++;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                        nTotalSize += 6;
                    }
                    break;
                case TaskCode.Wait:
                    // The base is 4 + 6 + 6 + four single bytes = 20. `OperandType` 0 adds a
                    // 4-byte constant (24 in total) and 1 adds two 6-byte fields (32 in total);
                    // any other `OperandType` adds nothing and leaves 20.
                    nTotalSize += 4; // 2(taskbytes) + 2(taskcode)
                    nTotalSize += 6; // Tag name
                    nTotalSize += 6;
                    nTotalSize += 1;
                    nTotalSize += 1;
                    nTotalSize += 1;
                    nTotalSize += 1;
                    if (_taskManagerTasks[nIndex].OperandType == 0) // constant
                    {
                        nTotalSize += 4;
                    }
                    else if (_taskManagerTasks[nIndex].OperandType == 1) // variable
                    {
                        nTotalSize += 6;
                        nTotalSize += 6;
                    }
                    break;
                case TaskCode.USBDataLogUpload:
                    // Starts at 29 bytes. When `FilenameOrTag` is exactly "Yes" (case-sensitive),
                    // the name is stored inline as one data-type byte plus `Filename.Length`,
                    // which counts UTF-16 characters. Any other value uses two 6-byte tag fields
                    // instead.
                    nTotalSize += 4 + 6 + 6 + 6 + 6 + 1;  // For Task code + Source +Yfile path +SubDir + Filename +Use Dtimestamp
                    if (_taskManagerTasks[nIndex].FilenameOrTag == "Yes")
                    {
                        nTotalSize += 1 + _taskManagerTasks[nIndex].Filename.Length; // For data type   +Filename
                    }
                    else
                    {
                        nTotalSize += 6 + 6;                                         // For TagName +tag name id
                    }

                    // These 12 bytes are always added. Example: "Yes" with an 8-character filename
                    // gives 29 + 9 + 12 = 50, and any other `FilenameOrTag` value gives 29 + 12 +
                    // 12 = 53.
                    nTotalSize += 6 + 6;                                                 // For those bool (overwrite flag and Log num) + 
                    // parent id+task_screen no  
                    break;
                case TaskCode.ShowCursor:
                case TaskCode.HideCursor:
                    // Header only: 4.
                    nTotalSize += 4;
                    break;
                // Codes that `GetTaskCode` can return but that have no case here, such as
                // `ExecutePLCLogicBlock` or `SendEmail`, come back as 0 bytes.
                default:
                    break;
            }
            return nTotalSize;
        }
        
        /// <summary>
        /// Size of the single-tag array-index block for `pTaskID`. With support on, a 1-byte marker
        /// is always counted. If tag A is an array, 6 bytes are added for the array name and 1 for
        /// the fixed/variable flag, then 6 for a fixed index or 18 for three variable tag names.
        /// The result is therefore 0, 1, 14 or 26.
        /// </summary>
        public static int getArrayIndexTotalSize(int pTaskID)
        {
            int nTotalSize = 0;
            // Both conditions come from `CommonConstants`. If either is false the method returns
            // 0, whatever the task's array settings are.
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // The marker byte is counted even when the ID is not in the list or tag A is not
                // an array.
                nTotalSize += 1;
                for (int i = 0; i < _taskManagerTasks.Count; i++)
                {
                    if (_taskManagerTasks[i].TaskID == pTaskID)
                    {
                        if (_taskManagerTasks[i].taskArrayIndexTagA.IsTagArray)
                        {
                            nTotalSize += 6;    //Array Tag Name
                            nTotalSize += 1;    //Constant/Variable
                            if (_taskManagerTasks[i].taskArrayIndexTagA.FixedVariable)
                            { //Fixed
                                nTotalSize += 6;    //Constant
                            }
                            else
                            {
                                //Variable
                                nTotalSize += 18;   //Three Tag Names
                            }
                            // Leaves the loop once the matching array task is counted. When tag A
                            // is not an array, the scan runs on without adding anything.
                            break;
                        }
                    }
                }
            }
            return nTotalSize;
        }

        /// <summary>
        /// Two-tag form: the block is counted once for tag A and once for tag B, each with its own
        /// 1-byte marker. With support on, the result ranges from 2 (neither tag an array) to 52
        /// (both indexed by variables). Example: tag A fixed and tag B variable give 1 + 13 + 1 +
        /// 25 = 40.
        /// </summary>
        public static int getArrayIndexTotalSizeForTwoTag(int pTaskID)
        {
            int nTotalSize = 0;
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                nTotalSize += 1;
                for (int i = 0; i < _taskManagerTasks.Count; i++)
                {
                    if (_taskManagerTasks[i].TaskID == pTaskID)
                    {
                        if (_taskManagerTasks[i].taskArrayIndexTagA.IsTagArray)
                        {
                            nTotalSize += 6;    //Array Tag Name
                            nTotalSize += 1;    //Constant/Variable
                            if (_taskManagerTasks[i].taskArrayIndexTagA.FixedVariable)
                            { //Fixed
                                nTotalSize += 6;    //Constant
                            }
                            else
                            {
                                //Variable
                                nTotalSize += 18;   //Three Tag Names
                            }
                        }
                        // Unlike the single-tag helper, this `break` sits outside the `IsTagArray`
                        // test, so the scan ends at the first task with the ID whether or not tag
                        // A is an array.
                        break;
                    }
                }
                // Tag B's marker byte is counted even when no task matched in the first loop.
                nTotalSize += 1;
                for (int i = 0; i < _taskManagerTasks.Count; i++)
                {
                    if (_taskManagerTasks[i].TaskID == pTaskID)
                    {
                        if (_taskManagerTasks[i].taskArrayIndexTagB.IsTagArray)
                        {
                            nTotalSize += 6;    //Array Tag Name
                            nTotalSize += 1;    //Constant/Variable
                            if (_taskManagerTasks[i].taskArrayIndexTagB.FixedVariable)
                            { //Fixed
                                nTotalSize += 6;    //Constant
                            }
                            else
                            {
                                //Variable
                                nTotalSize += 18;   //Three Tag Names
                            }
                        }
                        // The same first-match rule applies to tag B.
                        break;
                    }
                }
            }
            return nTotalSize;
        }


        /// <summary>
        /// Maps a task's display text to its `TaskCode` number by exact, ordinal, case-sensitive
        /// comparison, tried in order so the first equal string wins. Some keys are literals and
        /// others come from `CommonConstants` fields. Text that matches none of them, including
        /// different capitalisation such as "set" for "Set", returns the `GoToScreen` code, the
        /// same value "GoTo Screen" itself gives.
        /// </summary>
        public static short GetTaskCode(string pTaskCode)
        {
            // `Convert.ToInt16` turns each enum member into its underlying number as a `short`,
            // and throws `OverflowException` for a member whose value lies outside the `short`
            // range.
            if (pTaskCode == "GoTo Screen")
                return Convert.ToInt16(TaskCode.GoToScreen);
            else if (pTaskCode == "Goto Next Screen")
                return Convert.ToInt16(TaskCode.GoToNextScreen);
            else if (pTaskCode == "Goto Previous Screen")
                return Convert.ToInt16(TaskCode.GoToPreviousScreen);
            else if (pTaskCode == "Goto Popup Screen")
                return Convert.ToInt16(TaskCode.GoToPopUpScreen);
            else if (pTaskCode == "X")
                return Convert.ToInt16(TaskCode.HidePopUpScreen);
            else if (pTaskCode == "Set")
                return Convert.ToInt16(TaskCode.TurnBitOn);
            else if (pTaskCode == "Reset")
                return Convert.ToInt16(TaskCode.TurnBitOff);
            else if (pTaskCode == "Toggle")
                return Convert.ToInt16(TaskCode.ToggleBit);
            else if (pTaskCode == CommonConstants.WriteValueToTag)
                return Convert.ToInt16(TaskCode.WriteValueToTag);
            else if (pTaskCode == CommonConstants.AddAConstantValueToATag)
                return Convert.ToInt16(TaskCode.AddaConstValueToTag);
            else if (pTaskCode == CommonConstants.SubtractAConstantValueFromATag)
                return Convert.ToInt16(TaskCode.SubaConstValueFromTag);
            else if (pTaskCode == CommonConstants.AddTagBToTagA)
                return Convert.ToInt16(TaskCode.AddTagBToTagA);
            else if (pTaskCode == CommonConstants.SubtractTagBFromTagA)
                return Convert.ToInt16(TaskCode.SubTagBFromTagA);
            else if (pTaskCode == CommonConstants.CopyTagBToTagA)
                return Convert.ToInt16(TaskCode.CopyTagBToTagA);
            else if (pTaskCode == CommonConstants.SwapTagAAndTagB)
                return Convert.ToInt16(TaskCode.SwapTagAandTagBBoth);
            else if (pTaskCode == CommonConstants.CopyTagToSTR)
                return Convert.ToInt16(TaskCode.CopyTagToSTR);
            else if (pTaskCode == CommonConstants.CopyTagToLED)
                return Convert.ToInt16(TaskCode.CopyTagToLED);
            else if (pTaskCode == "Delay")
                return Convert.ToInt16(TaskCode.Delay);
            else if (pTaskCode == "Wait")
                return Convert.ToInt16(TaskCode.Wait);
            else if (pTaskCode == CommonConstants.CopyPrizmToPLC)
                return Convert.ToInt16(TaskCode.CopyRecipeToPLCBlock);
            else if (pTaskCode == CommonConstants.CopyPLCToPrizm)
                return Convert.ToInt16(TaskCode.CopyPLCBlockToRecipe);
            else if (pTaskCode == CommonConstants.CopyRTCToPLC)
                return Convert.ToInt16(TaskCode.CopyRTCToPLCBlock);
            else if (pTaskCode == CommonConstants.ExecutePLCLogicBlock)
                return Convert.ToInt16(TaskCode.ExecutePLCLogicBlock);
            else if (pTaskCode == "Set RTC")
                return Convert.ToInt16(TaskCode.SetRTC);
            else if (pTaskCode == "Print Data")
                return Convert.ToInt16(TaskCode.PrintData);
            else if (pTaskCode == "Key's Specific Task")
                return Convert.ToInt16(TaskCode.KeySpecificTask);
            else if (pTaskCode == CommonConstants.USBDataLogUpload)
                return Convert.ToInt16(TaskCode.USBDataLogUpload);
            else if (pTaskCode == CommonConstants.USBHostUpload)
                return Convert.ToInt16(TaskCode.USBHostUpload);
            else if (pTaskCode == CommonConstants.SDCardUpload)
                return Convert.ToInt16(TaskCode.SDCardUpload);
            else if (pTaskCode == CommonConstants.ShowCursor)
                return Convert.ToInt16(TaskCode.ShowCursor);
            else if (pTaskCode == CommonConstants.HideCursor)
                return Convert.ToInt16(TaskCode.HideCursor);
            else if (pTaskCode == "Export DataLog group CSV")
                return Convert.ToInt16(TaskCode.ExportDataLogQT);
            else if (pTaskCode == "Safely Remove")
                return Convert.ToInt16(TaskCode.SafelyRemoveQT);

            else if (pTaskCode == "Safely Remove SD Card")
                return Convert.ToInt16(TaskCode.SafelyRemoveSDCard);
            else if (pTaskCode == "System Menu")
                return Convert.ToInt16(TaskCode.SystemMenuQT);
            else if (pTaskCode == "ClearBit Alarm")
                return Convert.ToInt16(TaskCode.ClearBitAlarm);
            else if (pTaskCode == "ClearBitAll Alarm")
                return Convert.ToInt16(TaskCode.ClearBitAlarmAll);
            else if (pTaskCode == "Send Email")
                return Convert.ToInt16(TaskCode.SendEmail);
            else if (pTaskCode == "Email On Fly")
                return Convert.ToInt16(TaskCode.EmailOnFly);
            else if (pTaskCode == "Import Recipe")
                return Convert.ToInt16(TaskCode.ImportRecipe);
            else if (pTaskCode == "Export Recipe")
                return Convert.ToInt16(TaskCode.ExportRecipe);
            else if (pTaskCode == "Email Log Clear")
                return Convert.ToInt16(TaskCode.EmailLogClear);
            else
                return Convert.ToInt16(TaskCode.GoToScreen);
        }
    }
}
