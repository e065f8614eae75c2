using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        #region Project tasks (power-on and global)
        public List<int> GetPowerOnTaskIDList()
        {
            return new List<int>(_projectSettings.PowerOnTaskIDList);
        }

        public List<int> GetGlobalTaskIDList()
        {
            return new List<int>(_projectSettings.GlobalTaskIDList);
        }

        public void SetPowerOnAndGlobalTasksIDList(List<int> plstPowerOnTaskIDList, List<int> plstGlobalTaskIDList)
        {
            _projectSettings.PowerOnTaskIDList = new List<int>(plstPowerOnTaskIDList);
            _projectSettings.GlobalTaskIDList = new List<int>(plstGlobalTaskIDList);
            DirtyFlag = true;
        }

        /// <summary>
        /// The task with the ID in the task table, or null.
        /// </summary>
        private static Task FindTask(int piTaskID)
        {
            foreach (Task objTask in TaskManager.TaskManagerTasks)
            {
                if (objTask.TaskID == piTaskID)
                    return objTask;
            }
            return null;
        }

        /// <summary>
        /// true when one of the tasks goes to (or pops up) the screen.
        /// </summary>
        private static bool IsScreenUsedInTasks(IEnumerable<int> plstTaskIDs, int piScreenNumber)
        {
            foreach (int iTaskID in plstTaskIDs)
            {
                Task objTask = FindTask(iTaskID);
                if (objTask == null)
                    continue;
                if ((objTask.TaskCode == (short)TaskCode.GoToScreen || objTask.TaskCode == (short)TaskCode.GoToPopUpScreen)
                    && objTask.ScreenNumber == piScreenNumber)
                    return true;
            }
            return false;
        }

        public bool IsScreenUsedInPowerOnTask(int piScreenNumber)
        {
            return IsScreenUsedInTasks(_projectSettings.PowerOnTaskIDList, piScreenNumber);
        }

        /// <summary>
        /// true when a global task or a task of a global key goes to the screen.
        /// </summary>
        public bool IsScreenUsedInGlobalKeysTask(int piScreenNumber)
        {
            if (IsScreenUsedInTasks(_projectSettings.GlobalTaskIDList, piScreenNumber))
                return true;
            foreach (GlobalKeys objKey in _projectSettings.GlobalKeysList)
            {
                if (IsScreenUsedInTasks(objKey.PressTaskIDList, piScreenNumber)
                    || IsScreenUsedInTasks(objKey.PressedTaskIDList, piScreenNumber)
                    || IsScreenUsedInTasks(objKey.ReleasedTaskIDList, piScreenNumber))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// true when a task of another screen (its screen tasks, keys or objects) goes to the
        /// screen.
        /// </summary>
        public bool IsScreenUsedInScreenTask(int piScreenNumber)
        {
            return _projectScreenManager.IsScreenUsedInAnyTasks(piScreenNumber);
        }

        /// <summary>
        /// A new project starts with one power-on task that shows screen 1 (the first base
        /// screen), the application the unit runs when it has no other.
        /// </summary>
        public void CreateDefaultAppTaskForNewProject()
        {
            int iTaskID = TaskManager.AddTask(TaskCode.GoToScreen, (ushort)1, (ushort)0, (ushort)0);
            _projectSettings.PowerOnTaskIDList.Add(iTaskID);
        }

        /// <summary>
        /// Number of power-on and global tasks that work on the port.
        /// </summary>
        public int GetPortTaskCount(byte pbtComPort)
        {
            int iCount = 0;
            List<int> lstTasks = new List<int>(_projectSettings.PowerOnTaskIDList);
            lstTasks.AddRange(_projectSettings.GlobalTaskIDList);
            foreach (int iTaskID in lstTasks)
            {
                Task objTask = FindTask(iTaskID);
                if (objTask != null && objTask.PortNumber == pbtComPort)
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// Collects into parrList the internal tags that the global tasks use (the unit runs the
        /// global tasks without a screen); true when there are any.
        /// </summary>
        public bool CheckGlobalTaskTags(ArrayList parrList)
        {
            int iCountBefore = parrList.Count;
            foreach (int iTaskID in _projectSettings.GlobalTaskIDList)
                TaskManager.CheckGlobalTaskContainInternalTags(iTaskID, _projectTagManager, _projectNodeManager, parrList);
            return parrList.Count > iCountBefore;
        }

        /// <summary>
        /// Checks the project tasks: a go-to-screen task must name a screen of the project.
        /// Returns the errors (CommonConstants.ErrorInfo) in the compile list's form.
        /// </summary>
        public ArrayList TaskCompile()
        {
            ArrayList arrErrors = new ArrayList();
            CheckTaskScreens(_projectSettings.PowerOnTaskIDList, "Power on task", arrErrors);
            CheckTaskScreens(_projectSettings.GlobalTaskIDList, "Global task", arrErrors);
            foreach (GlobalKeys objKey in _projectSettings.GlobalKeysList)
            {
                CheckTaskScreens(objKey.PressTaskIDList, "Global key", arrErrors);
                CheckTaskScreens(objKey.PressedTaskIDList, "Global key", arrErrors);
                CheckTaskScreens(objKey.ReleasedTaskIDList, "Global key", arrErrors);
            }
            return arrErrors;
        }

        private void CheckTaskScreens(IEnumerable<int> plstTaskIDs, string pstrSourceName, ArrayList parrErrors)
        {
            foreach (int iTaskID in plstTaskIDs)
            {
                Task objTask = FindTask(iTaskID);
                if (objTask == null)
                    continue;
                ErrorType enError;
                if (objTask.TaskCode == (short)TaskCode.GoToScreen)
                    enError = ErrorType.SCREEN_NOT_DEFINED;
                else if (objTask.TaskCode == (short)TaskCode.GoToPopUpScreen)
                    enError = ErrorType.POPUP_SCREEN_NOT_DEFINED;
                else
                    continue;
                if (_projectScreenManager.IsScreenNumberPresent(objTask.ScreenNumber))
                    continue;
                CommonConstants.ErrorInfo objError = new CommonConstants.ErrorInfo();
                objError.usScreenNumber = 0;
                objError.strScreenName = "";
                objError.uiErrorSourceID = (uint)iTaskID;
                objError.strErrorSourceName = pstrSourceName;
                objError.btErrorType = (byte)enError;
                objError.btWarningType = (byte)WarningType.NONE;
                objError.strScreenNotDefined = objTask.ScreenNumber.ToString();
                parrErrors.Add(objError);
            }
        }

        /// <summary>
        /// Reads the power-on and global tasks of another project from a stream in the layout
        /// the download file keeps them (count, then the task records) and appends them to this
        /// project's lists. Returns false when the stream holds no task records.
        /// </summary>
        public bool ImportProjectTask(FileStream pFileStream, ref CommonConstants.ImportTaskInfo pobjTaskInfo)
        {
            if (pFileStream == null || pFileStream.Position >= pFileStream.Length)
                return false;
            int iPowerOnCount = ReadWord(pFileStream);
            for (int i = 0; i < iPowerOnCount; i++)
                _projectSettings.PowerOnTaskIDList.Add(TaskManager.ReadTask(pFileStream));
            if (pFileStream.Position < pFileStream.Length)
            {
                int iGlobalCount = ReadWord(pFileStream);
                for (int i = 0; i < iGlobalCount; i++)
                    _projectSettings.GlobalTaskIDList.Add(TaskManager.ReadTask(pFileStream));
            }
            DirtyFlag = true;
            return true;
        }
        #endregion

        #region Global keys
        public List<GlobalKeys> GetGlobalKeysList()
        {
            return _projectSettings.GlobalKeysList;
        }

        public void SetGlobalKeysList(List<GlobalKeys> plstGlobalKeys)
        {
            _projectSettings.GlobalKeysList = plstGlobalKeys ?? new List<GlobalKeys>();
            DirtyFlag = true;
        }

        public void InitGlobalKeysList()
        {
            _projectSettings.GlobalKeysList = new List<GlobalKeys>();
        }

        /// <summary>
        /// The global keys a new project of a keypad product starts with: the data entry keys, on
        /// the key numbers the password screen gives the same keys (Screen.PrizmObjectRead.cs
        /// CreateDefaultScreenKeyTaskForPasswordScreen); the product's own key layout is not in
        /// this tree, so the key numbers are taken from there (a guess).
        /// </summary>
        public void CreateDefaultGlobalKeyTaskForNewProject(int piProductID)
        {
            if (CommonConstants.IsProductSupportsTouchscreenOnly(piProductID))
                return;
            KeyTaskCode[] arrKeys = new KeyTaskCode[] {
                KeyTaskCode.NumericKeyOne, KeyTaskCode.NumericKeyTwo, KeyTaskCode.NumericKeyThree, KeyTaskCode.NumericKeyFour,
                KeyTaskCode.NumericKeyFive, KeyTaskCode.NumericKeySix, KeyTaskCode.NumericKeySeven, KeyTaskCode.NumericKeyEight,
                KeyTaskCode.NumericKeyNine, KeyTaskCode.SignKeyAndZero, KeyTaskCode.CancelDataEntry, KeyTaskCode.AcceptDataEntry,
                KeyTaskCode.IncreaseValueByOne, KeyTaskCode.DecreaseValueByOne };
            byte[] arrKeyNumbers = new byte[] { 5, 6, 7, 8, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
            for (int i = 0; i < arrKeys.Length; i++)
                _projectSettings.GlobalKeysList.Add(new GlobalKeys(TaskCode.KeySpecificTask, arrKeys[i], arrKeyNumbers[i]));
        }
        #endregion
    }
}
