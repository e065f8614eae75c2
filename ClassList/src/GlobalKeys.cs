/*
 * Holds one global key binding: its key numbers, priority, key password and three lists of task
 * IDs for the press, pressed and released phases. It moves that binding between the object, a
 * binary FileStream and a DataSet row. Constructors always create the three lists; the
 * task-building ones register one or two press tasks through TaskManager.AddTask and keep the
 * returned IDs. Task contents are read, written and sized through TaskManager by ID, so the lists
 * carry IDs only. The byte-size fields are written as stored, so SetGlobalKeyByteSize should run
 * before WriteKeys unless they were read or copied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;

namespace ClassList
{
    public class GlobalKeys
    {
        #region Private Members
        /// <summary>
        /// Total byte size of this key record as computed by SetGlobalKeyByteSize, or as read from
        /// the stream.
        /// </summary>
        private Int32 _gkeysBytes4Keys;
        private Byte _gkeys1stKeyNumber;
        private Byte _gkeys2ndKeyNumber;
        private Byte _gkeysHighestPriority;
        private UInt16 _gkeysKeyPassWord;
        /// <summary>
        /// Task counts that go into the header; WriteKeys and WriteKeysXML overwrite them from the
        /// list counts, so they can differ from the lists until one of those runs.
        /// </summary>
        private UInt16 _gkeysNoOfPressTasks;
        private UInt16 _gkeysNoOfPressedTasks;
        private UInt16 _gkeysNoOfReleasedTasks;
        /// <summary>
        /// Per-phase byte totals: 2 bytes for each task plus the size TaskManager reports for it.
        /// </summary>
        private UInt16 _gkeysBytesForPressTasks;
        private UInt16 _gkeysBytesForPressedTasks;
        private UInt16 _gkeysBytesForReleasedTasks;
        /// <summary>
        /// IDs returned by TaskManager.AddTask or ReadTask; list order is the order tasks are
        /// written and read.
        /// </summary>
        private List<Int32> _gkeysPressTaskIDList;
        private List<Int32> _gkeysPressedTaskIDList;
        private List<Int32> _gkeysReleasedTaskIDList;
        #endregion Private Members

        #region Constructor / Destructor
        public GlobalKeys()
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
        }

        /// <summary>
        /// Copies every scalar field and every task ID into fresh lists. The IDs are plain Int32
        /// values, so both objects refer to the same TaskManager tasks; no task is duplicated.
        /// </summary>
        public GlobalKeys(GlobalKeys pGlobalKeys)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            Bytes4Keys = pGlobalKeys.Bytes4Keys;
            FirstKeyNumber = pGlobalKeys.FirstKeyNumber;
            SecondKeyNumber = pGlobalKeys.SecondKeyNumber;
            HighestPriority = pGlobalKeys.HighestPriority;
            KeyPassWord = pGlobalKeys.KeyPassWord;
            // Counts are taken from the source lists rather than from its count fields, so the
            // copy loops below never index past the source lists.
            NoOfPressTasks = Convert.ToUInt16(pGlobalKeys.PressTaskIDList.Count);
            NoOfPressedTasks = Convert.ToUInt16(pGlobalKeys.PressedTaskIDList.Count);
            NoOfReleasedTasks = Convert.ToUInt16(pGlobalKeys.ReleasedTaskIDList.Count);
            BytesForPressTasks = pGlobalKeys.BytesForPressTasks;
            BytesForPressedTasks = pGlobalKeys.BytesForPressedTasks;
            BytesForReleasedTasks = pGlobalKeys.BytesForReleasedTasks;

            for (int i = 0; i < NoOfPressTasks; i++)
                PressTaskIDList.Add(pGlobalKeys.PressTaskIDList[i]);
            for (int i = 0; i < NoOfPressedTasks; i++)
                PressedTaskIDList.Add(pGlobalKeys.PressedTaskIDList[i]);
            for (int i = 0; i < NoOfReleasedTasks; i++)
                ReleasedTaskIDList.Add(pGlobalKeys.ReleasedTaskIDList[i]);
        }

        /// <summary>
        /// Registers one press task from the task code, passing the key task code converted to a
        /// byte. Convert.ToByte throws OverflowException if that enum value is outside 0 to 255.
        /// </summary>
        public GlobalKeys(TaskCode pTaskCode, KeyTaskCode pKeyTaskCode, Byte pFirstKeyNumber)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 1;

            // Zero is passed as AddTask's second argument.
            Int16 usVoid = 0;
            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, usVoid, Convert.ToByte(pKeyTaskCode)));
        }

        public GlobalKeys(TaskCode pTaskCode, Byte pFirstKeyNumber)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 1;

            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode));
        }

        /// <summary>
        /// Registers two press tasks with the same task code but different key task codes;
        /// pKeyTaskCode becomes element 0 and pKeyTaskCode1 element 1.
        /// </summary>
        public GlobalKeys(TaskCode pTaskCode, KeyTaskCode pKeyTaskCode, Byte pFirstKeyNumber, KeyTaskCode pKeyTaskCode1)
        { 
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 2;

            Int16 usVoid = 0;
            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, usVoid, Convert.ToByte(pKeyTaskCode)));
            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, usVoid, Convert.ToByte(pKeyTaskCode1)));
        }

        /// <summary>
        /// Registers one press task built from a tag ID, an operation type and a constant value.
        /// </summary>
        public GlobalKeys(TaskCode pTaskCode, Int32 pTagId, Byte pOperationType, UInt32 pusConstantValue, KeyTaskCode pKeyTaskCode, Byte pFirstKeyNumber)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 1;

            Int16 usVoid = 0;
            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, pTagId, pOperationType, pusConstantValue));
        }

        /// <summary>
        /// Registers one press task for a screen number, passing two zero IDs alongside it.
        /// </summary>
        public GlobalKeys(TaskCode pTaskCode, UInt16 pScreenNumber, KeyTaskCode pKeyTaskCode, Byte pFirstKeyNumber)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            UInt16 blankId = 0;
            UInt16 chkId = 0;
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 1;

            Int16 usVoid = 0;
            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, pScreenNumber, blankId,chkId));
        }

        /// <summary>
        /// Registers one press task that refers to a tag ID.
        /// </summary>
        public GlobalKeys(TaskCode pTaskCode, Byte pFirstKeyNumber, Int32 pTagId)
        {
            _gkeysPressTaskIDList = new List<Int32>();
            _gkeysPressedTaskIDList = new List<Int32>();
            _gkeysReleasedTaskIDList = new List<Int32>();
            FirstKeyNumber = pFirstKeyNumber;
            NoOfPressTasks = 1;

            PressTaskIDList.Add(TaskManager.AddTask(pTaskCode, pTagId));
        }      
        #endregion Constructor / Destructor

        #region Member Functions
        /// <summary>
        /// Reads the layout WriteKeys produces: a 4-byte total, three single bytes, seven 2-byte
        /// words, then the tasks for each phase. Tasks are appended, so reading into an object
        /// whose lists already hold IDs adds to them. ReadByte returns -1 at end of stream, and
        /// Convert.ToByte then throws OverflowException.
        /// </summary>
        public void ReadKeys(FileStream pFileStream)
        {
            Byte[] uiTemp = new Byte[2];
            Byte[] uiTempInt = new Byte[4];

            pFileStream.Read(uiTempInt, 0, 4);
            Bytes4Keys = CommonConstants.MAKEINT(uiTempInt);
            FirstKeyNumber = Convert.ToByte(pFileStream.ReadByte());
            SecondKeyNumber = Convert.ToByte(pFileStream.ReadByte());
            HighestPriority = Convert.ToByte(pFileStream.ReadByte());
            pFileStream.Read(uiTemp, 0, 2);
            KeyPassWord = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            NoOfPressTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            NoOfPressedTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            NoOfReleasedTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            BytesForPressTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            BytesForPressedTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
            pFileStream.Read(uiTemp, 0, 2);
            BytesForReleasedTasks = (ushort)CommonConstants.MAKEWORD(uiTemp);
           
            // The counts just read decide how many tasks are taken from the stream, in press,
            // pressed, released order, matching the write order.
            for (int i = 0; i < NoOfPressTasks; i++)
                PressTaskIDList.Add(TaskManager.ReadTask(pFileStream));

            for (int i = 0; i < NoOfPressedTasks; i++)
                PressedTaskIDList.Add(TaskManager.ReadTask(pFileStream));

            for (int i = 0; i < NoOfReleasedTasks; i++)
                ReleasedTaskIDList.Add(TaskManager.ReadTask(pFileStream));
        }

        /// <summary>
        /// Writes the header then every task. The byte-size fields and Bytes4Keys are written as
        /// they stand, not recalculated here.
        /// </summary>
        public void WriteKeys(FileStream pFileStream)
        {
            Byte[] uiTemp = new Byte[2];
            Byte[] uiTempInt = new Byte[4];

            // Counts are refreshed from the lists first so the header matches the tasks written
            // below; Convert.ToUInt16 throws if a list holds more than 65535 IDs.
            NoOfPressTasks = Convert.ToUInt16(PressTaskIDList.Count);
            NoOfPressedTasks = Convert.ToUInt16(PressedTaskIDList.Count);
            NoOfReleasedTasks = Convert.ToUInt16(ReleasedTaskIDList.Count);
            CommonConstants.BREAKINT(uiTempInt, Bytes4Keys);
            pFileStream.Write(uiTempInt, 0, 4);
            pFileStream.WriteByte(FirstKeyNumber);
            pFileStream.WriteByte(SecondKeyNumber);
            pFileStream.WriteByte(HighestPriority);
            CommonConstants.BREAKWORD(uiTemp, KeyPassWord);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, NoOfPressTasks);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, NoOfPressedTasks);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, NoOfReleasedTasks);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, BytesForPressTasks);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, BytesForPressedTasks);
            pFileStream.Write(uiTemp, 0, 2);
            CommonConstants.BREAKWORD(uiTemp, BytesForReleasedTasks);
            pFileStream.Write(uiTemp, 0, 2);
            
            // Task order here must match the reading loops in ReadKeys.
            for(int i=0; i < NoOfPressTasks; i++)
                TaskManager.WriteTask(pFileStream, PressTaskIDList[i]);

            for (int i = 0; i < NoOfPressedTasks; i++)
                TaskManager.WriteTask(pFileStream, PressedTaskIDList[i]);

            for (int i = 0; i < NoOfReleasedTasks; i++)
                TaskManager.WriteTask(pFileStream, ReleasedTaskIDList[i]);
        }

        /// <summary>
        /// Recomputes the per-phase byte totals from the current lists and sets Bytes4Keys to a
        /// fixed part plus those totals.
        /// </summary>
        public void SetGlobalKeyByteSize()
        {
            int nglobalKeySize = 0;
            // The fixed part adds up to 17: 2 + 1 + seven 2-byte words.
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 1;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            nglobalKeySize = nglobalKeySize + 2;
            // Totals are reset first so repeated calls do not accumulate.
            BytesForPressTasks = 0;
            BytesForPressedTasks = 0;
            BytesForReleasedTasks = 0;

            for (int i = 0; i < PressTaskIDList.Count; i++)
            {
                // Each task costs 2 bytes plus its TaskManager size. Example: one press task of
                // size 10 and no others gives BytesForPressTasks 12 and Bytes4Keys 17 + 12 = 29.
                // The UInt16 casts wrap past 65535, and Convert.ToUInt16 throws if a size is
                // negative or above 65535.
                BytesForPressTasks = (UInt16)(BytesForPressTasks + 2);
                BytesForPressTasks = (UInt16)(BytesForPressTasks + Convert.ToUInt16(TaskManager.GetTaskSize(PressTaskIDList[i])));
            }
            for (int i = 0; i < PressedTaskIDList.Count; i++)
            {
                BytesForPressedTasks = (UInt16)(BytesForPressedTasks + 2);
                BytesForPressedTasks = (UInt16)(BytesForPressedTasks + Convert.ToUInt16(TaskManager.GetTaskSize(PressedTaskIDList[i])));
            }
            for (int i = 0; i < ReleasedTaskIDList.Count; i++)
            {
                BytesForReleasedTasks = (UInt16)(BytesForReleasedTasks + 2);
                BytesForReleasedTasks = (UInt16)(BytesForReleasedTasks + Convert.ToUInt16(TaskManager.GetTaskSize(ReleasedTaskIDList[i])));
            }

            Bytes4Keys = nglobalKeySize + BytesForPressTasks + BytesForPressedTasks + BytesForReleasedTasks;
        }
        #endregion Member Functions

        #region Access Functions
        public Int32 Bytes4Keys
        {
            set { _gkeysBytes4Keys = value; }
            get { return _gkeysBytes4Keys; }
        }

        public Byte FirstKeyNumber
        {
            set { _gkeys1stKeyNumber = value; }
            get { return _gkeys1stKeyNumber; }
        }

        public Byte SecondKeyNumber
        {
            set { _gkeys2ndKeyNumber = value; }
            get { return _gkeys2ndKeyNumber; }
        }

        public Byte HighestPriority
        {
            set { _gkeysHighestPriority = value; }
            get { return _gkeysHighestPriority; }
        }

        public UInt16 KeyPassWord
        {
            set { _gkeysKeyPassWord = value; }
            get { return _gkeysKeyPassWord; }
        }

        public UInt16 NoOfPressTasks
        {
            set { _gkeysNoOfPressTasks = value; }
            get { return _gkeysNoOfPressTasks; }
        }

        public UInt16 NoOfPressedTasks
        {
            set { _gkeysNoOfPressedTasks = value; }
            get { return _gkeysNoOfPressedTasks; }
        }

        public UInt16 NoOfReleasedTasks
        {
            set { _gkeysNoOfReleasedTasks = value; }
            get { return _gkeysNoOfReleasedTasks; }
        }

        public UInt16 BytesForPressTasks
        {
            set { _gkeysBytesForPressTasks = value; }
            get { return _gkeysBytesForPressTasks; }
        }

        public UInt16 BytesForPressedTasks
        {
            set { _gkeysBytesForPressedTasks = value; }
            get { return _gkeysBytesForPressedTasks; }
        }

        public UInt16 BytesForReleasedTasks
        {
            set { _gkeysBytesForReleasedTasks = value; }
            get { return _gkeysBytesForReleasedTasks; }
        }

        /// <summary>
        /// The list setters replace the reference; ReadKeysXML uses them to install the lists
        /// TaskManager returns.
        /// </summary>
        public List<Int32> PressTaskIDList
        {
            set { _gkeysPressTaskIDList = value; }
            get { return _gkeysPressTaskIDList; }
        }

        public List<Int32> PressedTaskIDList
        {
            set { _gkeysPressedTaskIDList = value; }
            get { return _gkeysPressedTaskIDList; }
        }

        public List<Int32> ReleasedTaskIDList
        {
            set { _gkeysReleasedTaskIDList = value; }
            get { return _gkeysReleasedTaskIDList; }
        }
        #endregion Access Functions


        /// <summary>
        /// Loads key settings from a DataSet row, then loads each phase's tasks through TaskManager
        /// by group name. Bytes4Keys and the byte totals are not taken from the row;
        /// SetGlobalKeyByteSize can derive them from the loaded lists. A DBNull in any of these
        /// columns makes Convert throw InvalidCastException.
        /// </summary>
        public void ReadKeysXML(FileStream pFileStream, DataSet objKeyDataSet, DataRow drKeyRow)
        {
            Byte[] uiTemp = new Byte[2];
            Byte[] uiTempInt = new Byte[4];
            string pProject = "";
            FirstKeyNumber = Convert.ToByte(drKeyRow["FrstKeyNo"]);
            SecondKeyNumber = Convert.ToByte(drKeyRow["ScndKeyNo"]);
            HighestPriority = Convert.ToByte(drKeyRow["HighestPriority"]);
            KeyPassWord = Convert.ToUInt16(drKeyRow["KeyPwrd"]);
            NoOfPressTasks = Convert.ToUInt16(drKeyRow["NoOfPrsTsk"]);
            NoOfPressedTasks = Convert.ToUInt16(drKeyRow["NoOfPrsdTsk"]);
            NoOfReleasedTasks = Convert.ToUInt16(drKeyRow["NoOfRelsdTsk"]);

            // A phase with a zero count keeps its current list. The group strings "Press",
            // "Pressed" and "Released" must match those WriteKeysXML passes.
            if(NoOfPressTasks > 0)
            {
                pProject = "Press";
                PressTaskIDList = TaskManager.ReadKeysTaskXML(pFileStream, objKeyDataSet, pProject, FirstKeyNumber, SecondKeyNumber);
            }
            if(NoOfPressedTasks > 0)
            {
                pProject = "Pressed";
                PressedTaskIDList = TaskManager.ReadKeysTaskXML(pFileStream, objKeyDataSet, pProject, FirstKeyNumber, SecondKeyNumber);
            }
            if(NoOfReleasedTasks > 0)
            {
                pProject = "Released";
                ReleasedTaskIDList = TaskManager.ReadKeysTaskXML(pFileStream, objKeyDataSet, pProject, FirstKeyNumber, SecondKeyNumber);
            }
        }

        /// <summary>
        /// Fills the key row from this object, writes each non-empty phase's tasks through
        /// TaskManager, then adds the row to the named table.
        /// </summary>
        public void WriteKeysXML(FileStream pFileStream, DataSet xmlKeysDataSet, DataRow drKeyRow, string TableName, string saveFilePath)
        {
            Byte[] uiTemp = new Byte[2];
            Byte[] uiTempInt = new Byte[4];
            string pProject = "";
            // Counts are refreshed from the lists so the row and the task writes agree.
            NoOfPressTasks = Convert.ToUInt16(PressTaskIDList.Count);
            NoOfPressedTasks = Convert.ToUInt16(PressedTaskIDList.Count);
            NoOfReleasedTasks = Convert.ToUInt16(ReleasedTaskIDList.Count);
            
            drKeyRow["FrstKeyNo"] = FirstKeyNumber;
            drKeyRow["ScndKeyNo"] = SecondKeyNumber;
            drKeyRow["HighestPriority"] = HighestPriority;
            drKeyRow["KeyPwrd"] = KeyPassWord;
            drKeyRow["NoOfPrsTsk"] = NoOfPressTasks;
            drKeyRow["NoOfPrsdTsk"] = NoOfPressedTasks;
            drKeyRow["NoOfRelsdTsk"] = NoOfReleasedTasks;
            if(NoOfPressTasks > 0)
            {
                pProject = "Press";
                TaskManager.WriteKeyTaskXML(pFileStream, xmlKeysDataSet, PressTaskIDList, pProject, saveFilePath, FirstKeyNumber, SecondKeyNumber);
            }
            if(NoOfPressedTasks > 0)
            {
                pProject = "Pressed";
                TaskManager.WriteKeyTaskXML(pFileStream, xmlKeysDataSet, PressedTaskIDList, pProject, saveFilePath, FirstKeyNumber, SecondKeyNumber);
            }
            if(NoOfReleasedTasks > 0)
            {
                pProject = "Released";
                TaskManager.WriteKeyTaskXML(pFileStream, xmlKeysDataSet, ReleasedTaskIDList, pProject, saveFilePath, FirstKeyNumber, SecondKeyNumber);
            }
            // Rows.Add throws if drKeyRow belongs to another table or is already in one, so the
            // row must come from NewRow on this table. AcceptChanges then marks every row in the
            // whole DataSet unchanged.
            xmlKeysDataSet.Tables[TableName].Rows.Add(drKeyRow);
            xmlKeysDataSet.AcceptChanges();
        }
    }
}
