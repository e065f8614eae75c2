/*
 * Builds Task records and appends them to the shared static list _taskManagerTasks, returning each
 * new record's TaskID. Most overloads follow one path: create a Task, fill a common header, store
 * the fields their parameters carry, and append the task last. The header holds TaskBytes of 4,
 * the TaskCode as a short, and a TaskID one greater than the ID of the list's last element, or 0
 * when the list is empty. Because the ID is read from the list before the append, deriving the ID
 * must always come before the Add. Array-indexed tags are rebuilt by SetArrayIndexValue, and the
 * constant-value overloads hand their header to AddTaskForConstantValue. The void overload fills a
 * caller's Task without adding it, and the uint overload that follows it does the append.
 */
using System;

namespace ClassList
{
    public partial class TaskManager
    {
        #region For Press Ok
        /// <summary>
        /// Create Task and add it to the task list
        /// </summary>
        /// <param name="pTaskCode">The taskcode of Task</param>
        /// <param name="pTagAID">The TagAID of Task</param>
        /// <param name="pTagBID">The TagBID of Task</param>
        /// <param name="dataType">The number type of Task</param>
        /// <returns>The TaskID of the new Task</returns>

        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, byte dataType)
        {
            // A new Task is created on each call, so every call appends its own record, even when
            // the arguments repeat an earlier call.
            Task Task = new Task();
            // m_Byte is never reassigned, so TaskAdjByte always ends up 0 here; most overloads
            // below repeat this pattern.
            Byte m_Byte = 0;

            // Convert.ToByte(4) yields the byte 4, the same TaskBytes value the other headers in
            // this class receive.
            Task.TaskBytes = Convert.ToByte(4);
            // The enum goes through Convert.ToInt16, which throws OverflowException if the
            // TaskCode's numeric value lies outside the short range.
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            // The ID follows the last element, not the count. With IDs 0, 1 and 2 in the list the
            // new ID is 3. With three tasks whose last ID is 7 it is 8. An empty list gives 0.
            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.NumberType = dataType;

            // The append must come after the ID is set. If the task were added first, the last
            // element would be this task itself, and its ID would be computed from its own unset
            // value.
            _taskManagerTasks.Add(Task);
            // The returned TaskID is read after the append, so it is the ID the stored task
            // carries and can be used to refer to it.
            return Task.TaskID;
        }
        /// <summary>
        /// Builds the same record as the tag-pair overload with a data type, and adds array
        /// indexing for both tags. Each index is rebuilt through SetArrayIndexValue before it is
        /// stored.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, byte dataType,TaskArrayIndex TaskArrayIndexA,TaskArrayIndex TaskArrayIndexB)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;

            // SetArrayIndexValue builds a new instance on each call, so tags A and B get separate
            // index objects even when the caller passes the same argument twice.
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            Task.taskArrayIndexTagB = SetArrayIndexValue(TaskArrayIndexB);

            // NumberType is set after the indices here, but no assignment in this block reads
            // another, so their order does not change the result.
            Task.NumberType = dataType;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a tag-pair task with a data type that also carries the enable/done/error
        /// handshake: a control string and three tag IDs.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, byte dataType, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.NumberType = dataType;
            // pEnableControl is stored exactly as given, with no check, so a null reference
            // reaches the task unchanged.
            Task.EnableControl = pEnableControl;

            // The three handshake tag IDs are stored without any lookup or range check.
            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a key-code task. pKeyTaskCode is always stored, but the group and port numbers
        /// are kept only for the key codes tested below.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, short pGroupNumber, short pPortNumber, Byte pKeyTaskCode)
        {
            Task taskStruct = new Task();
            Byte m_Byte = 0;

            taskStruct.TaskBytes = Convert.ToByte(4);
            taskStruct.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                taskStruct.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                taskStruct.TaskID = 0;
            }

            taskStruct.TaskAdjByte = m_Byte;
            taskStruct.NumericKeyCode = pKeyTaskCode;

            // The six logger start/stop codes keep only the group number, and pPortNumber is
            // ignored for them. Each KeyTaskCode member is converted with Convert.ToByte, which
            // throws OverflowException for a value above 255.
            if (pKeyTaskCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
            {
                taskStruct.GroupNumber = pGroupNumber;
            }

            // The two printing codes keep both numbers. Any other key code leaves GroupNumber and
            // PortNumber as a new Task has them. For example, group 2 and port 1 with
            // StartPrintingOfGroupNo store 2 and 1, while the same arguments with
            // StartLoggerOfGroupNo store only 2.
            if (pKeyTaskCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) ||
                pKeyTaskCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
            {
                taskStruct.GroupNumber = pGroupNumber;
                taskStruct.PortNumber = pPortNumber;
            }

            _taskManagerTasks.Add(taskStruct);
            return taskStruct.TaskID;
        }

        /// <summary>
        /// Builds a single-byte task whose byte lands in a different field depending on the task
        /// code.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, byte pGrpNmbr)
        {
            Task taskStruct = new Task();
            // m_Byte is unused here, and TaskAdjByte is never assigned, so it keeps whatever value
            // a new Task starts with.
            Byte m_Byte = 0;

            taskStruct.TaskBytes = Convert.ToByte(4);
            taskStruct.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                taskStruct.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                taskStruct.TaskID = 0;
            }

            // ExportDataLogQT stores the byte as a group number, and ImportRecipe and ExportRecipe
            // store it as a device. For any other code the byte is dropped and only the header is
            // stored. Convert.ToByte on a byte returns it unchanged.
            switch (pTaskCode)
            {
                case TaskCode.ExportDataLogQT:
                    taskStruct.GroupNoExportCSV = Convert.ToByte(pGrpNmbr);
                    break;

                case TaskCode.ImportRecipe:
                    taskStruct.ImportRecipeDevice = Convert.ToByte(pGrpNmbr);
                    break;

                case TaskCode.ExportRecipe:
                    taskStruct.ExportRecipeDevice = Convert.ToByte(pGrpNmbr);
                    break;
            }

            _taskManagerTasks.Add(taskStruct);
            return taskStruct.TaskID;
        }

        /// <summary>
        /// Builds an e-mail task that carries a screen number and a group name string.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, ushort pEmailscrn, string pgroupno)
        {
            Task taskStruct = new Task();
            Byte m_Byte = 0;

            taskStruct.TaskBytes = Convert.ToByte(4);
            taskStruct.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                taskStruct.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                taskStruct.TaskID = 0;
            }


            // Only SendEmail stores the two arguments, so any other code produces a header-only
            // task. As in the byte overload, TaskAdjByte is left unassigned here.
            switch (pTaskCode)
            {
                case TaskCode.SendEmail:
                    // Convert.ToUInt16 and Convert.ToString receive values already of those types
                    // and return them as they are, so a null pgroupno stays null.
                    taskStruct.ScreenNumber = Convert.ToUInt16(pEmailscrn);
                    taskStruct.EmailGroupName = Convert.ToString(pgroupno);
                    break;
            }

            _taskManagerTasks.Add(taskStruct);
            return taskStruct.TaskID;
        }

        /// <summary>
        /// Builds a header-only task for codes that take no operands, with TaskAdjByte set to 0.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);


            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, string pstrBlockName)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);


            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;

            // The block name is stored as given; nothing here checks it against anything else.
            Task.BlockName = pstrBlockName;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

         public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, int pNumber)
        {
            Task Task = new Task();

            // AddTaskForConstantValue receives the new task with the code, tag and number type.
            // The constant itself is set here, after that call and before the append.
            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            // The C# type of pNumber picks the field. An int fills SignedNumber, while the
            // overloads below put a float into FloatNumber, a double into FloatNumber_double and a
            // uint into UnsignedNumber. The other number fields are not touched.
            Task.SignedNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

         public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, int pNumber, TaskArrayIndex TaskArrayIndexA)
         {
             Task Task = new Task();

             AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

             Task.SignedNumber = pNumber;

             // The constant-value overloads carry a single tag, so only tag A gets an array index.
             Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

             _taskManagerTasks.Add(Task);
             return Task.TaskID;
         }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, float pNumber)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            // A float constant goes to FloatNumber. A double uses its own overload and field, and
            // no conversion between the two happens here.
            Task.FloatNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, float pNumber, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            Task.FloatNumber = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, double pNumber)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            // A double constant goes to FloatNumber_double, keeping its full precision instead of
            // narrowing it to float.
            Task.FloatNumber_double = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, double pNumber, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            Task.FloatNumber_double = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, uint pNumber)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            // An unsigned constant goes to UnsignedNumber, so values above int.MaxValue keep their
            // value instead of wrapping into SignedNumber.
            Task.UnsignedNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, uint pNumber, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType);

            Task.UnsignedNumber = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a fresh TaskArrayIndex and assigns each listed member from the argument, so the
        /// stored task does not hold the caller's instance itself. Any member of TaskArrayIndex not
        /// listed here keeps its default in the result, so a new member needs a matching line here
        /// before it can reach a task.
        /// </summary>
        static TaskArrayIndex SetArrayIndexValue(TaskArrayIndex TaskArrayIndex)
        {
            TaskArrayIndex newTaskArray = new TaskArrayIndex();

            newTaskArray.ArrayDim1 = TaskArrayIndex.ArrayDim1;
            newTaskArray.ArrayDim2 = TaskArrayIndex.ArrayDim2;
            newTaskArray.ArrayDim3 = TaskArrayIndex.ArrayDim3;

            newTaskArray.Fixed1D = TaskArrayIndex.Fixed1D;
            newTaskArray.Fixed2D = TaskArrayIndex.Fixed2D;
            newTaskArray.Fixed3D = TaskArrayIndex.Fixed3D;
            newTaskArray.FixedVariable = TaskArrayIndex.FixedVariable;

            // IsTagArray is copied along with both the fixed and the variable index members, so
            // whichever set the flag selects arrives intact.
            newTaskArray.IsTagArray = TaskArrayIndex.IsTagArray;

            newTaskArray.VariableTag1D = TaskArrayIndex.VariableTag1D;
            newTaskArray.VariableTag2D = TaskArrayIndex.VariableTag2D;
            newTaskArray.VariableTag3D = TaskArrayIndex.VariableTag3D;

            newTaskArray.VariableTag1DIndeirectAddress = TaskArrayIndex.VariableTag1DIndeirectAddress;
            newTaskArray.VariableTag2DIndeirectAddress = TaskArrayIndex.VariableTag2DIndeirectAddress;
            newTaskArray.VariableTag3DIndeirectAddress = TaskArrayIndex.VariableTag3DIndeirectAddress;

            newTaskArray.VariableTagName1 = TaskArrayIndex.VariableTagName1;
            newTaskArray.VariableTagName2 = TaskArrayIndex.VariableTagName2;
            newTaskArray.VariableTagName3 = TaskArrayIndex.VariableTagName3;

            return newTaskArray;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, uint pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();

            // The eight-argument helper fills the header, tag, number type and handshake fields,
            // and derives TaskID from the list, so it has to run before this task is added.
            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.UnsignedNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, uint pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.UnsignedNumber = pNumber;

            // The handshake variant also takes the index of tag A through the same rebuilding
            // step.
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, int pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();

            // This uses the same helper as the uint variant; only the field written afterwards
            // differs.
            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.SignedNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, int pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.SignedNumber = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, float pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();

            // With the handshake fields already filled by the helper, only the float constant
            // remains to be set.
            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.FloatNumber = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, float pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.FloatNumber = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, double pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();

            // The helper call comes first, and the double constant and the append follow it.
            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.FloatNumber_double = pNumber;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagID, byte pNumberType, double pNumber, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID, TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();

            AddTaskForConstantValue(Task, pTaskCode, pTagID, pNumberType, pEnableControl, pEnableTagID, pDoneTagID, pErrorTagID);

            Task.FloatNumber_double = pNumber;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Fills pTask's header, tag, number type and enable/done/error fields without adding it to
        /// the list, so the caller appends it afterwards. Because TaskID comes from the list's
        /// current last element, preparing two tasks with this helper before adding either gives
        /// both the same ID.
        /// </summary>
        private static void AddTaskForConstantValue(Task pTask, TaskCode pTaskCode, int pTagID, byte pNumberType, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Byte m_Byte = 0;

            pTask.TaskBytes = Convert.ToByte(4);
            pTask.TaskCode = Convert.ToInt16(pTaskCode);

            // This uses the same ID rule as the public overloads: the last element's ID plus one,
            // or 0 for an empty list.
            if (_taskManagerTasks.Count != 0)
            {
                pTask.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                pTask.TaskID = 0;
            }

            // Only Tag1 is set, matching the single-tag constant overloads that call this helper.
            pTask.TaskAdjByte = m_Byte;
            pTask.Tag1 = pTagID;
            pTask.NumberType = pNumberType;

            pTask.EnableControl = pEnableControl;

            pTask.EnableTag = pEnableTagID;
            pTask.DoneTag = pDoneTagID;
            pTask.ErrorTag = pErrorTagID;
        }

        /// <summary>
        /// Builds a tag-pair task with no data type, index or handshake fields.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a tag-pair task with both tags indexed, with each index rebuilt before it is
        /// stored.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, TaskArrayIndex TaskArrayIndexA, TaskArrayIndex TaskArrayIndexB)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            Task.taskArrayIndexTagB = SetArrayIndexValue(TaskArrayIndexB);
            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a tag-pair task with the enable/done/error handshake but no data type.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.EnableControl = pEnableControl;

            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        /// <summary>
        /// Combines the tag pair, both array indices and the handshake fields in one record.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID,string pEnableControl,int pEnableTagID,int pDoneTagID,int pErrorTagID,TaskArrayIndex TaskArrayIndexA,TaskArrayIndex TaskArrayIndexB)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;

            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            Task.taskArrayIndexTagB = SetArrayIndexValue(TaskArrayIndexB);

            Task.EnableControl = pEnableControl;

            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a single-tag task that holds only the header and Tag1.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a single-tag task whose tag also carries an array index.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID,TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagID;
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a single-tag task with the enable/done/error handshake.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagID;
            Task.EnableControl = pEnableControl;

            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        /// <summary>
        /// Builds a single-tag task with the handshake and an array index for the tag.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID,TaskArrayIndex TaskArrayIndexA)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagID;
            Task.EnableControl = pEnableControl;
            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a tag-pair task with a block count.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, short pNumberOfBlocks)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            // NumberOfBlocks is a short stored as given, so zero or negative counts pass through
            // unchanged.
            Task.NumberOfBlocks = pNumberOfBlocks;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a tag-pair task with a block count and the enable/done/error handshake.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, short pNumberOfBlocks, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.NumberOfBlocks = pNumberOfBlocks;
            Task.EnableControl = pEnableControl;

            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        /// <summary>
        /// Builds a tag-pair task with a block count, both array indices and the handshake fields.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagAID, int pTagBID, short pNumberOfBlocks,string pEnableControl,int pEnableTagID,int pDoneTagID,int pErrorTagID,TaskArrayIndex TaskArrayIndexA,TaskArrayIndex TaskArrayIndexB)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagAID;
            Task.Tag2 = pTagBID;
            Task.taskArrayIndexTagA = SetArrayIndexValue(TaskArrayIndexA);
            Task.taskArrayIndexTagB = SetArrayIndexValue(TaskArrayIndexB);
            Task.NumberOfBlocks = pNumberOfBlocks;
            Task.EnableControl = pEnableControl;

            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a single-tag task that carries a download time.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID, short pDownloadTime)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;

            Task.Tag1 = pTagID;
            Task.DownloadTime = pDownloadTime;

            // Times from 0 to 255 are also stored as NumericKeyCode; for example, 120 stores 120
            // in both fields. A time of 256 or more sets only DownloadTime. A negative short
            // passes the test and Convert.ToByte then throws OverflowException, so the time is
            // expected to be non-negative.
            if (pDownloadTime < 256)
                Task.NumericKeyCode = Convert.ToByte(pDownloadTime);

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds the download-time task with the enable/done/error handshake added.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, int pTagID, short pDownloadTime, string pEnableControl, int pEnableTagID, int pDoneTagID, int pErrorTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            Task.Tag1 = pTagID;
            Task.DownloadTime = pDownloadTime;

            // This uses the same 0 to 255 rule as the plain download-time overload, including the
            // OverflowException for a negative time.
            if (pDownloadTime < 256)
                Task.NumericKeyCode = Convert.ToByte(pDownloadTime);

            Task.EnableControl = pEnableControl;
            Task.EnableTag = pEnableTagID;
            Task.DoneTag = pDoneTagID;
            Task.ErrorTag = pErrorTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        /// <summary>
        /// Builds a task that names a file with a string and records four tag IDs: date-time,
        /// logger group, start-register filename and status.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, string pFilename, int pDateTimeTagID, int pGroupTagID, int pFilenameTagID, int pStatusTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;

            Task.FilenameOrTag = pFilename;
            Task.StartEndDateTimeTag = pDateTimeTagID;
            Task.DataLoggerGroupTag = pGroupTagID;
            // Here the file name can also come from a tag, whose ID is stored in
            // StartRegisterFilenameTag.
            Task.StartRegisterFilenameTag = pFilenameTagID;
            Task.StatusRegisterTag = pStatusTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }
        /// <summary>
        /// Matches the previous overload, except that the fifth argument is a literal file name
        /// stored in Filename, and StartRegisterFilenameTag is left unset. A null for that argument
        /// can only bind here, since int cannot be null.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, string pFilename, int pDateTimeTagID, int pGroupTagID, string strFilename, int pStatusTagID)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;

            Task.FilenameOrTag = pFilename;
            Task.StartEndDateTimeTag = pDateTimeTagID;
            Task.DataLoggerGroupTag = pGroupTagID;
            Task.Filename = strFilename;
            Task.StatusRegisterTag = pStatusTagID;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Builds a delay task from a delay type and a delay value.
        /// </summary>
        public static int AddTask(TaskCode pTaskCode, byte pTypeOfDelayValue, short pDelayValue)
        {
            Task Task = new Task();
            Byte m_Byte = 0;

            Task.TaskBytes = Convert.ToByte(4);
            Task.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                Task.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                Task.TaskID = 0;
            }

            Task.TaskAdjByte = m_Byte;
            // The type and the value are stored as given; nothing here checks that they fit each
            // other.
            Task.TypeOfDelayValue = pTypeOfDelayValue;
            Task.DelayValue = pDelayValue;

            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        /// <summary>
        /// Fills an existing Task for an operation on tag A without adding it, and the overload
        /// after it does the append. The task has to be appended before any other task is added, or
        /// both can end up with the same TaskID.
        /// </summary>
        public static void AddTask(Task pTask, TaskCode pTaskCode, int pTagAID, Byte pOperationType, Byte pOperandType, Byte pbtDataType)
        {
            Byte m_Byte = 0;

            pTask.TaskBytes = Convert.ToByte(4);
            pTask.TaskCode = Convert.ToInt16(pTaskCode);

            if (_taskManagerTasks.Count != 0)
            {
                pTask.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            }
            else
            {
                pTask.TaskID = 0;
            }

            pTask.TaskAdjByte = m_Byte;
            pTask.Tag1 = pTagAID;
            pTask.OperationType = pOperationType;
            pTask.OperandType = pOperandType;
            pTask.NumberType = pbtDataType;
        }

        public static int AddTask(TaskCode pTaskCode, int pTagAID, Byte pOperationType, Byte pOperandType, uint pNumber, Byte pbtDataType)
        {
            Task Task = new Task();

            // The void overload fills the header, tag A, operation, operand and data type, and the
            // unsigned constant is set after it.
            AddTask(Task, pTaskCode, pTagAID, pOperationType, pOperandType, pbtDataType);

            Task.UnsignedNumber = pNumber;
            
            // The append comes last, so the ID derived in the fill step is one greater than the ID
            // of the task that was last before this one.
            _taskManagerTasks.Add(Task);
            return Task.TaskID;
        }

        #endregion
    }
}
