/*
 * Reports which of this button shape's tasks go to a given screen, checks its tag references,
 * converts its tasks and fonts for another product model, and reads parts of its binary record
 * from a stream. Tasks are kept as ID arrays and looked up through TaskManager. convertTasks edits
 * those Task objects in place and may drop IDs from the list it is given; convertApplication then
 * writes the shortened arrays and their counts back. The Read methods each read on from the
 * current stream position, and ReadLabelInfo relies on ObjProp and the label arrays that
 * ReadCommonInfo sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        #region :Public Functions:
        /// <summary>
        /// Gives the usage of Current Screen No from II List.
        /// </summary>
        /// <param name="pScreenNumber">Index Id of the Screen in which we have to search the Screen No.</param>
        public override void IsScreenUsedInAnyTask_usage(int pScreenNumber, ref ArrayList scrObjListVarInfo, int _objShapeID, int actualScreenNumber)
        {

            // One usage value is created here and reused by all three loops. Its fields are set
            // again before each Add, so a match never carries over text from an earlier match.
            CommonConstants.ScreenTaskUsage task_usage = new CommonConstants.ScreenTaskUsage();

            // The press task list reports GoToScreen, GoToPopUpScreen and SendEmail tasks. The
            // pressed list below leaves out SendEmail, and the release list includes it again.
            for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
            {

                // GetTaskCode returns a short, so each enum member is converted with
                // Convert.ToInt16 before it is compared.
                if (TaskManager.GetTaskCode(_bitwizardPressTaskID[i]) == Convert.ToInt16(TaskCode.GoToScreen) ||
                        TaskManager.GetTaskCode(_bitwizardPressTaskID[i]) == Convert.ToInt16(TaskCode.GoToPopUpScreen)
                        || TaskManager.GetTaskCode(_bitwizardPressTaskID[i]) == Convert.ToInt16(TaskCode.SendEmail))
                {

                    // A task ID is not a position. GetTaskIDIndex turns the ID into the index into
                    // TaskManagerTasks.
                    Task objTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[i])];
                    TaskCode objTaskCode = (TaskCode)objTask.TaskCode;
                    string taskName = CommonConstants.GetTaskName(objTaskCode);

                    // The search uses pScreenNumber, but the entry records actualScreenNumber. For
                    // example, a call with pScreenNumber 3 and actualScreenNumber 5 finds tasks
                    // that target screen 3 and lists them as used on screen 5.
                    if (objTask.ScreenNumber == pScreenNumber)
                    {
                        task_usage.ScreenNumber = actualScreenNumber;

                        // The shown text depends on the shape kind. GOTO shows the task's own
                        // name, BITBUTTON and GOTOPOPUPSCREEN show fixed labels, and any other
                        // kind shows its enum name.
                        if (_shapeID.ToString() == "GOTO")
                            task_usage.ObjectText = taskName.ToString();
                        else if (_shapeID.ToString() == "BITBUTTON")
                            task_usage.ObjectText = "Bit Button";
                        else if (_shapeID.ToString() == "GOTOPOPUPSCREEN")
                            task_usage.ObjectText = "Popup Screen";
                        else
                            task_usage.ObjectText = _shapeID.ToString();

                        // The position is the shape's top-left corner. A shape at (10, 20) gives
                        // "( X = 10 Y = 20 )".
                        task_usage.Coordinate = "( X = " + _shapeTL.X.ToString() + " Y = " + _shapeTL.Y.ToString() + " )";
                        // The prefix tells which event list the task came from: "PressTask : ",
                        // "Pressed : " or "ReleaseTask : ".
                        task_usage.TaskName = "PressTask : " + taskName;
                        // Class and entity id are set in each loop, so every entry names the
                        // shape it comes from.
                        task_usage.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                        task_usage.iEntityId = _objShapeID;
                        scrObjListVarInfo.Add(task_usage);

                    }
                }//End if PressTask.

            } //End for.

            // Only GoToScreen and GoToPopUpScreen are matched here. A SendEmail task in the
            // pressed list produces no entry.
            for (int i = 0; i < _bitwizardPressedTaskID.Length; i++)
            {
                if (TaskManager.GetTaskCode(_bitwizardPressedTaskID[i]) == Convert.ToInt16(TaskCode.GoToScreen) ||
                                            TaskManager.GetTaskCode(_bitwizardPressedTaskID[i]) == Convert.ToInt16(TaskCode.GoToPopUpScreen))
                {
                    Task objTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressedTaskID[i])];
                    TaskCode objTaskCode = (TaskCode)objTask.TaskCode;
                    string taskName = CommonConstants.GetTaskName(objTaskCode);

                    if (objTask.ScreenNumber == pScreenNumber)
                    {
                        // This has the same fill-and-add steps as the press loop. The only
                        // difference is the event prefix set below.
                        task_usage.ScreenNumber = actualScreenNumber;
                        if (_shapeID.ToString() == "GOTO")
                            task_usage.ObjectText = taskName.ToString();
                        else if (_shapeID.ToString() == "BITBUTTON")
                            task_usage.ObjectText = "Bit Button";
                        else if (_shapeID.ToString() == "GOTOPOPUPSCREEN")
                            task_usage.ObjectText = "Popup Screen";
                        else
                            task_usage.ObjectText = _shapeID.ToString();

                        task_usage.Coordinate = "( X = " + _shapeTL.X.ToString() + " Y = " + _shapeTL.Y.ToString() + " )";

                        task_usage.TaskName = "Pressed : " + taskName;
                        task_usage.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                        task_usage.iEntityId = _objShapeID;
                        scrObjListVarInfo.Add(task_usage);

                    }
                }//End if PressedTask.
            }//End for.

            // The release list matches the same three task codes as the press list.
            for (int i = 0; i < _bitwizardReleaseTaskID.Length; i++)
            {
                if (TaskManager.GetTaskCode(_bitwizardReleaseTaskID[i]) == Convert.ToInt16(TaskCode.GoToScreen)
                    || TaskManager.GetTaskCode(_bitwizardReleaseTaskID[i]) == Convert.ToInt16(TaskCode.GoToPopUpScreen) || TaskManager.GetTaskCode(_bitwizardReleaseTaskID[i]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task objTask = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardReleaseTaskID[i])];
                    TaskCode objTaskCode = (TaskCode)objTask.TaskCode;
                    string taskName = CommonConstants.GetTaskName(objTaskCode);

                    if (objTask.ScreenNumber == pScreenNumber)
                    {
                        task_usage.ScreenNumber = actualScreenNumber;

                        if (_shapeID.ToString() == "GOTO")
                            task_usage.ObjectText = taskName.ToString();
                        else if (_shapeID.ToString() == "BITBUTTON")
                            task_usage.ObjectText = "Bit Button";
                        else if (_shapeID.ToString() == "GOTOPOPUPSCREEN")
                            task_usage.ObjectText = "Popup Screen";
                        else
                            task_usage.ObjectText = _shapeID.ToString();


                        task_usage.Coordinate = "( X = " + _shapeTL.X.ToString() + " Y = " + _shapeTL.Y.ToString() + " )";

                        // This label marks the entry as coming from the release list.
                        task_usage.TaskName = "ReleaseTask : " + taskName;
                        task_usage.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                        task_usage.iEntityId = _objShapeID;
                        scrObjListVarInfo.Add(task_usage);

                    }
                }//End if ReleaseTask.

            } //End for.
        }
        /// <summary>
        /// This method check for the undefined tag assigned to task of shape
        /// </summary>
        public override bool IsUndefinedTagAssigned()
        {
         
            // flag and flag1 hold the tag IDs read from each press task. A value of -1 counts as
            // assigned, and anything below -1 counts as undefined.
            int flag = 0;

            int flag1 = 0;

            // The shape's own three tag fields are checked first, and the method returns at the
            // first undefined one. For example, -1 passes this test and -2 returns true.
            if (_bwTagID1 < -1 || _bwTagID < -1 || _bwTagID2 < -1)
            {
                return true;
            }
            else
            {
                // The loop walks the press task list and checks both tag slots of each task. It
                // stops at the first value below -1.
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    flag = TaskManager.GetTagID1(_bitwizardPressTaskID[i]);
                    if (flag < -1)
                    {
                        return true;
                    }
                    flag1 = TaskManager.GetTagID2(_bitwizardPressTaskID[i]);
                    if (flag1 < -1)
                    {
                        return true;
                    }

                }
                // This is reached only when no checked value is below -1.
                return false;
            }
        }
        #endregion :Public Functions:

        #region :Convert Application:


        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Each task array is copied into a List so that convertTasks can remove entries. The
            // result is then written back and the count set again. For example, with four press
            // tasks where one SendEmail task is dropped, PressTaskID ends with three IDs and
            // NoOfPressTasks becomes 3. An empty array is left as it is.
            if (PressTaskID.Length > 0)
            {
                List<int> arrPressTasksId = new List<int>(PressTaskID);
                convertTasks(prodConvrtPreferences, arrPressTasksId, lstConvertAppTagId, "Press");
                PressTaskID = arrPressTasksId.ToArray();
                // Convert.ToInt16 throws OverflowException for a length above 32767.
                NoOfPressTasks = Convert.ToInt16(PressTaskID.Length);
            }

            // The released list goes through the same copy, convert and write-back steps. It is
            // logged under the label "Released".
            if (RealeasedTaskID.Length > 0)
            {
                List<int> arrReleasedTasksId = new List<int>(RealeasedTaskID);
                convertTasks(prodConvrtPreferences, arrReleasedTasksId, lstConvertAppTagId, "Released");
                RealeasedTaskID = arrReleasedTasksId.ToArray();
                NoOfReleaseTasks = Convert.ToInt16(RealeasedTaskID.Length);
            }

            // initialise arrTasksId[] with all the press tasks in PressedTaskID[]
            if (PressedTaskID.Length > 0)
            {
                List<int> arrPressedTasksId = new List<int>(PressedTaskID);

                convertTasks(prodConvrtPreferences, arrPressedTasksId, lstConvertAppTagId, "Pressed");
                PressedTaskID = arrPressedTasksId.ToArray();
                NoOfPressedTasks = Convert.ToInt16(PressedTaskID.Length);
            }
            #region OnText & OFFText & LabelText

            // The font scale is the smaller of the two axis ratios, so text fits the axis that
            // shrinks most or grows least. For example, 320x240 to 640x720 gives ratios 2 and 3,
            // scale 2, and a 10 pt font becomes 20 pt.
            float xRatio = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
            float yRatio = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
            float fontSizeRatio = xRatio > yRatio ? yRatio : xRatio;

            // Each font is replaced with a new Font. Name and style stay the same and only the
            // size is scaled.
            OnTextMappedFont = new Font(OnTextMappedFont.Name, (OnTextMappedFont.Size * fontSizeRatio), OnTextMappedFont.Style);
            OffTextMappedFont = new Font(OffTextMappedFont.Name, (OffTextMappedFont.Size * fontSizeRatio), OffTextMappedFont.Style);
            LabelTextMappedFont = new Font(LabelTextMappedFont.Name, (LabelTextMappedFont.Size * fontSizeRatio), LabelTextMappedFont.Style);


            #endregion

            // getDrawData runs after all task and font changes, so it sees the converted values.
            // The method returns 0 on every path.
            getDrawData();
            return 0;


        }

        /// <summary>
        /// Returns true only when TagID2 is among the tags being converted and the project has no
        /// PLC tags under these filter arguments. Every other case returns false.
        /// </summary>
        public bool ConvertApplicationUploadRecipeButton(List<int> lstConvertAppTagId)
        {
            // The PLC tag list is fetched on every call, even when TagID2 is not in the conversion
            // list.
            List<CommonConstants.Prizm3TagStructure> arrPLCTagId = ProjectTagInformation.GetPLCTagsInfo(CommonConstants.SelectedProjectID, false, true, false);
            if (lstConvertAppTagId.Contains(TagID2))
            {
                if (arrPLCTagId.Count == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Conversion log will written here fro gotoscreen task..
        /// </summary>
        /// <param name="ScreenName">current screen name..</param>
        /// <param name="source">press / release / pressed task.</param>
        /// <param name="objTaskCode">task code.</param>
        /// <param name="prevTagId">previous tag id.</param>
        /// <param name="newTagId">new tag id.</param>
        public void ConversionLogOfTasks(string ScreenName, string source, TaskCode objTaskCode, int prevTagId, int newTagId)
        {
            // The two names come from different lookups. The old name comes from the conversion
            // helper and the new name from the project's tag table.
            string prevTagName = CommonConstants.Conversion_GetTagNameFromTagID(prevTagId);
            string newTagName = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, newTagId);

            StringBuilder msg = new StringBuilder();
            // The log line reads like "On Screen1, Press : <task name> 'OldTag' is replaced by
            // 'NewTag'".
            msg.Append("On " + ScreenName + ", " + source + " : " + CommonConstants.GetTaskName(objTaskCode));
            msg.Append(" '" + prevTagName + "'");
            msg.Append(" is replaced by '" + newTagName + "'");
            CommonConstants.ConversionLog(msg.ToString());
        }

        public void convertTasks(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> arrTasksId, List<int> lstConvertAppTagId, string tasks)
        {
            // The list is walked by index because entries may be removed during the walk. After
            // RemoveAt(i), the step i-- makes the element that shifted into slot i get checked
            // next. For example, with [7, 9, 12] and 9 removed at i = 1, i goes back to 0 and the
            // loop moves on to 12 at index 1.
            for (int i = 0; i < arrTasksId.Count; i++)
            {
                int TaskId = arrTasksId[i];
                // objTask is taken from TaskManagerTasks, and tag changes are made on that object
                // directly. No write-back to TaskManager follows.
                int activeTaskIndex = TaskManager.GetTaskIDIndex(TaskId);
                Task objTask = TaskManager.TaskManagerTasks[activeTaskIndex];
                TaskCode objTaskCode = (TaskCode)objTask.TaskCode;
                switch (objTaskCode)
                {
                    // These tasks use a single register tag. If Tag1 is in the conversion list, it
                    // is logged and replaced with the default register tag.
                    case TaskCode.WriteValueToTag:
                    case TaskCode.AddaConstValueToTag:
                    case TaskCode.SubaConstValueFromTag:
                    case TaskCode.CopyTagToSTR:
                    case TaskCode.CopyTagToLED:
                    case TaskCode.Wait:
                        if (lstConvertAppTagId.Contains(objTask.Tag1))
                        {
                            ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag1, CommonConstants.DefaultRegTagId);

                            objTask.Tag1 = CommonConstants.DefaultRegTagId;
                        }
                        break;
                    // Bit tasks get the default bit tag instead of the register tag.
                    case TaskCode.TurnBitOn:
                    case TaskCode.TurnBitOff:
                    case TaskCode.ToggleBit:
                        if (lstConvertAppTagId.Contains(objTask.Tag1))
                        {
                            ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag1, CommonConstants.DefaultBitTagId);

                            objTask.Tag1 = CommonConstants.DefaultBitTagId;
                        }
                        break;
                    // These tasks use two register tags. Tag1 and Tag2 are checked on their own,
                    // so one, both or neither may be replaced.
                    case TaskCode.AddTagBToTagA:
                    case TaskCode.SubTagBFromTagA:
                    case TaskCode.CopyTagBToTagA:
                    case TaskCode.SwapTagAandTagBBoth:
                        if (lstConvertAppTagId.Contains(objTask.Tag1))
                        {
                            ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag1, CommonConstants.DefaultRegTagId);

                            objTask.Tag1 = CommonConstants.DefaultRegTagId;
                        }
                        if (lstConvertAppTagId.Contains(objTask.Tag2))
                        {
                            ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag2, CommonConstants.DefaultRegTagId);

                            objTask.Tag2 = CommonConstants.DefaultRegTagId;
                        }
                        break;
                    // This task needs at least one PLC tag and one user-defined tag. Tag1 becomes
                    // the first user-defined tag and Tag2 the first PLC tag. If either list is
                    // empty, the task ID is dropped from the list and no log line is written.
                    case TaskCode.CopyPLCBlockToRecipe:
                        //read no of Plc Tags and No of User Defined Tags
                        List<CommonConstants.Prizm3TagStructure> PLCTags = ProjectTagInformation.GetPLCTagsInfo(CommonConstants.SelectedProjectID, false, true, false);
                        List<CommonConstants.Prizm3TagStructure> userTags = ProjectTagInformation.GetUserDefinedTagInformation(CommonConstants.SelectedProjectID, true, false);

                        if (PLCTags.Count > 0 && userTags.Count > 0)
                        {
                            if (lstConvertAppTagId.Contains(objTask.Tag1))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag1, userTags[0]._TagTagID);

                                objTask.Tag1 = userTags[0]._TagTagID;
                            }
                            if (lstConvertAppTagId.Contains(objTask.Tag2))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag2, PLCTags[0]._TagTagID);

                                objTask.Tag2 = PLCTags[0]._TagTagID;
                            }
                        }
                        else
                        {
                            arrTasksId.RemoveAt(i);
                            i--;
                        }

                        break;
                    // Both tags are replaced with the first entry of the list from
                    // GetUserDefinedTagInformation. When that list is empty, the task ID is
                    // dropped without a log entry.
                    case TaskCode.CopyRecipeToPLCBlock:
                        List<CommonConstants.Prizm3TagStructure>  PLCTagsInfo = ProjectTagInformation.GetUserDefinedTagInformation(CommonConstants.SelectedProjectID, true, false);
                 
                        if (PLCTagsInfo.Count > 0)
                        {
                            if (lstConvertAppTagId.Contains(objTask.Tag1))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag1, PLCTagsInfo[0]._TagTagID);

                                objTask.Tag1 = PLCTagsInfo[0]._TagTagID;
                            }
                            if (lstConvertAppTagId.Contains(objTask.Tag2))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.Tag2, PLCTagsInfo[0]._TagTagID);

                                objTask.Tag2 = PLCTagsInfo[0]._TagTagID;
                            }
                        }
                        else
                        {
                            arrTasksId.RemoveAt(i);
                            i--;
                        }
                        break;

                    // The data-log upload task is kept only if the destination model supports the
                    // data logger. Each of its four tag fields is then replaced on its own.
                    case TaskCode.USBDataLogUpload:
                        if (CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo))
                        {
                            if (lstConvertAppTagId.Contains(objTask.StartEndDateTimeTag))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.StartEndDateTimeTag, CommonConstants.DefaultRegTagId);

                                objTask.StartEndDateTimeTag = CommonConstants.DefaultRegTagId;
                            }
                            if (lstConvertAppTagId.Contains(objTask.DataLoggerGroupTag))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.DataLoggerGroupTag, CommonConstants.DefaultRegTagId);

                                objTask.DataLoggerGroupTag = CommonConstants.DefaultRegTagId;
                            }
                            if (lstConvertAppTagId.Contains(objTask.StartRegisterFilenameTag))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.StartRegisterFilenameTag, CommonConstants.DefaultRegTagId);

                                objTask.StartRegisterFilenameTag = CommonConstants.DefaultRegTagId;
                            }
                            if (lstConvertAppTagId.Contains(objTask.StatusRegisterTag))
                            {
                                ConversionLogOfTasks(ScreenName, tasks, objTaskCode, objTask.StatusRegisterTag, CommonConstants.DefaultRegTagId);

                                objTask.StatusRegisterTag = CommonConstants.DefaultRegTagId;
                            }
                        }
                        else
                        {
                            // This removal is logged with ConversionScreenName, while the email
                            // cases below use ScreenName.
                            arrTasksId.RemoveAt(i);
                            i--;
                            CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks
                                + " : " + CommonConstants.GetTaskName(objTaskCode) + " is deleted.");
                        }
                        break;
                    // These task codes pass through unchanged, as does any code with no case here.
                    case TaskCode.ExportDataLogQT:
                    case TaskCode.SafelyRemoveQT:
                    case TaskCode.SafelyRemoveSDCard:
                    case TaskCode.SystemMenuQT:
                        break;
                    // An email task is dropped and logged when the destination model has no email
                    // support.
                    case TaskCode.SendEmail:
                        if (!CommonConstants.IsProductSupportsEmail(prodConvrtPreferences.destination.ModelNo))
                        {
                            arrTasksId.RemoveAt(i);
                            i--;
                            CommonConstants.ConversionLog("On " + ScreenName + " " + tasks
                                + " : " + CommonConstants.GetTaskName(objTaskCode) + " : is deleted.");
                        }
                        break;
                    // EmailOnFly follows the same email support rule as SendEmail.
                    case TaskCode.EmailOnFly:
                        if (!CommonConstants.IsProductSupportsEmail(prodConvrtPreferences.destination.ModelNo))
                        {
                            arrTasksId.RemoveAt(i);
                            i--;
                            CommonConstants.ConversionLog("On " + ScreenName + " " + tasks
                                + " : " + CommonConstants.GetTaskName(objTaskCode) + " : is deleted.");
                        }
                        break;
                    case TaskCode.ImportRecipe:
                    case TaskCode.ExportRecipe:
                        break;
                    case TaskCode.EmailLogClear:
                        break;
                    // Key tasks are judged by their key code. Key codes with no case below are
                    // kept unchanged.
                    case TaskCode.KeySpecificTask:

                        KeyTaskCode code = (KeyTaskCode)objTask.NumericKeyCode;

                        switch (code)
                        {
                            // A logger start or stop task is dropped if the model lacks a data
                            // logger or if no data log setup record exists. Both a count of 0 and
                            // a negative count lead to removal.
                            case KeyTaskCode.StartLogger:
                            case KeyTaskCode.StopLogger:
                            case KeyTaskCode.StartLoggerOfGroupNo:
                            case KeyTaskCode.StopLoggerOfGroupNo:
                            case KeyTaskCode.StartExternalLogger:
                            case KeyTaskCode.StopExternalLogger:
                            case KeyTaskCode.StartExternalLoggerOfGroupNo:
                            case KeyTaskCode.StopExternalLoggerOfGroupNo:
                            case KeyTaskCode.StartQTLogger:
                            case KeyTaskCode.StopQTLogger:
                            case KeyTaskCode.StartQTLoggerOfGroupNo:
                            case KeyTaskCode.StopQTLoggerOfGroupNo:
                            {
                                if (!CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo) || CommonConstants.GetDataLogSetupRecordCount() <= 0)
                                {
                                    arrTasksId.RemoveAt(i);
                                    i--;
                                    CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks
                                        + " : " + CommonConstants.GetTaskName(objTaskCode)
                                        + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)objTask.NumericKeyCode) + " is deleted.");
                                }
                                // This break only leaves the inner switch. The outer switch ends
                                // at its own break below.
                                break;
                            }
                            // Clearing log memory depends only on data logger support, not on
                            // setup records.
                            case KeyTaskCode.ClearLogMemory:
                            {
                                if (!CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo))
                                {
                                    arrTasksId.RemoveAt(i);
                                    i--;
                                    CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks
                                        + " : " + CommonConstants.GetTaskName(objTaskCode)
                                        + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)objTask.NumericKeyCode) + " is deleted.");
                                }
                                break;
                            }
                            // Refreshing a trend window is dropped when the model has no trend
                            // support.
                            case KeyTaskCode.RefreshTrendWindow:
                                {
                                    if (!CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                                    {
                                        arrTasksId.RemoveAt(i);
                                        i--;
                                        CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks
                                            + " : " + CommonConstants.GetTaskName(objTaskCode)
                                            + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)objTask.NumericKeyCode) + " is deleted.");
                                    }
                                  
                                }
                                break;
                            // The Ethernet setup screen task is dropped when the model has no
                            // Ethernet support.
                            case KeyTaskCode.ShowEthernetConfigurationScreen:
                                {
                                    if (!CommonConstants.IsProductSupportsEthernet(prodConvrtPreferences.destination.ModelNo))
                                    {
                                        arrTasksId.RemoveAt(i);
                                        i--;
                                        CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks
                                            + " : " + CommonConstants.GetTaskName(objTaskCode)
                                            + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)objTask.NumericKeyCode) + " is deleted.");
                                    }
                                }
                                break;
                        }

                        break;
                }
            }
        }


        private void ReadCommonInfo(FileStream fp)
        {
            // The buffer size is the marshalled size of ObjProp, so the final read takes exactly
            // the bytes that RawDeserialize maps onto that struct.
            byte[] CommonBuffer = new byte[Marshal.SizeOf(ObjProp)];

            byte[] b1 = new byte[2];
            byte[] b2 = new byte[4];

            // The record starts with a 2-byte language count, then a flag byte and a button style
            // byte.
            fp.Read(b1, 0, 2);
            _bitwizardNoOfLang = CommonConstants.MAKEWORD(b1[0], b1[1]);

            _bitwizardFBTag = Convert.ToBoolean(fp.ReadByte());

            _bitwizardButtonStyle = Convert.ToByte(fp.ReadByte());

            _bitwizardOnPictAddr = new int[NoOfLanguage];
            _bitwizardOffPictAddr = new int[NoOfLanguage];
            // The label length array has a fixed nine slots, while the other per-language arrays
            // follow NoOfLanguage.
            _bitwizardLenOfLblTxt = new byte[9];
            _bitwizardLblTxtFontAdjByte = new byte[NoOfLanguage];
            _bitwizardOnTxtFontAdjByte = new byte[NoOfLanguage];
            _bitwizardOffTxtFontAdjByte = new byte[NoOfLanguage];

            int[] bitwizardOnPictAddr = new int[NoOfLanguage];
            int[] bitwizardOffPictAddr = new int[NoOfLanguage];
            int tempiInt;
            // When the flag is set, each language has an on address followed by an off address,
            // four bytes each. Otherwise only on addresses are stored.
            if (_bitwizardFBTag)
            {
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    fp.Read(b2, 0, 4);
                    tempiInt = CommonConstants.MAKEINT(b2);
                    // From read version 101 on, stored addresses are relative to the screen's
                    // start. For example, a stored 200 with a screen start of 5000 becomes 5200.
                    if ((CommonConstants.ProjectReadVersion >= 101))
                        tempiInt = tempiInt + CommonConstants.CurrenmtScreenStartPosition;
                    bitwizardOnPictAddr[i] = tempiInt;

                    fp.Read(b2, 0, 4);
                    tempiInt = CommonConstants.MAKEINT(b2);
                    if ((CommonConstants.ProjectReadVersion >= 101))
                        tempiInt = tempiInt + CommonConstants.CurrenmtScreenStartPosition;
                    bitwizardOffPictAddr[i] = tempiInt;
                }
                // CopyTo requires OnPictAddr (and OffPictAddr below) to hold at least NoOfLanguage
                // entries.
                bitwizardOnPictAddr.CopyTo(OnPictAddr, 0);
                bitwizardOffPictAddr.CopyTo(OffPictAddr, 0);
            }
            else
            {
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    fp.Read(b2, 0, 4);
                    tempiInt = CommonConstants.MAKEINT(b2);
                    if ((CommonConstants.ProjectReadVersion >= 101))
                        tempiInt = tempiInt + CommonConstants.CurrenmtScreenStartPosition;
                    bitwizardOnPictAddr[i] = tempiInt;
                }
                bitwizardOnPictAddr.CopyTo(OnPictAddr, 0);
            }
            _bwShapeID = Convert.ToByte(fp.ReadByte());

            _shapeID = (DrawingObjects)_bwShapeID;

            byte _bwOnStyle = Convert.ToByte(fp.ReadByte());

            byte _bwOffStyle = Convert.ToByte(fp.ReadByte());
            // The raw on and off style bytes are mapped to border styles through GetButtonStyle.
            _bwOnTextBorder3DStyle = GetButtonStyle(_bwOnStyle);
            _bwOffTextBorder3DStyle = GetButtonStyle(_bwOffStyle);

            m_Text_Alignmnet = Convert.ToByte(fp.ReadByte());

            // Six bytes are skipped so that the stream lines up with the ObjProp block.
            for (Byte i = 0; i < 6; i++)
                fp.ReadByte();

            fp.Read(CommonBuffer, 0, CommonBuffer.Length);
            ObjProp = (ObjProperty)CommonConstants.RawDeserialize(CommonBuffer, ObjProp.GetType());
        }

        private void ReadLabelInfo(FileStream fp)
        {
            byte[] CommonBuffer = new byte[Marshal.SizeOf(LblTextInfo)];

            byte[] b = new byte[2];

            // When the label flag is off, nothing is read, so the stream position is left for the
            // next section.
            if (Convert.ToBoolean(ObjProp._opObjLabel))
            {
                _bitwizardLblTxtChar = new ushort[9][];

                _bitwizardLblPosition = Convert.ToByte(fp.ReadByte());

                fp.Read(CommonBuffer, 0, CommonBuffer.Length);
                // Bytes 0, 1 and 3 of the text block are reversed first. The check for 100 then
                // sees the reversed value. It maps 100 to 1 only when the product's color array
                // has two rows.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    CommonBuffer[0] = CommonConstants.ReverseByte(CommonBuffer[0]);
                    CommonBuffer[1] = CommonConstants.ReverseByte(CommonBuffer[1]);
                    CommonBuffer[3] = CommonConstants.ReverseByte(CommonBuffer[3]);
                }
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (CommonBuffer[0] == (byte)100)
                        CommonBuffer[0] = (byte)1;
                    if (CommonBuffer[1] == (byte)100)
                        CommonBuffer[1] = (byte)1;
                    if (CommonBuffer[3] == (byte)100)
                        CommonBuffer[3] = (byte)1;
                }
                LblTextInfo = (TextInfo)CommonConstants.RawDeserialize(CommonBuffer, LblTextInfo.GetType());

                LblAdjByte = Convert.ToByte(fp.ReadByte());

                // ReadFontInfo fills the label font info. Its face-name length sets how many
                // 2-byte characters the loop reads next.
                ReadFontInfo(fp, ref _bitwizardLblFontInfo);
                LblFontInfo = _bitwizardLblFontInfo;
                short[] a = new short[LblFontInfo._fLenOfFaceName];

                _bitwizardLblCharOfFaceName = new short[LblFontInfo._fLenOfFaceName];
                for (int j = 0; j < LblFontInfo._fLenOfFaceName; j++)
                {
                    fp.Read(b, 0, 2);
                    a[j] = CommonConstants.MAKEWORD(b[0], b[1]);
                }
                a.CopyTo(_bitwizardLblCharOfFaceName, 0);

                // For each language there is a length byte, a font adjust byte, and then that many
                // 2-byte characters. With nine slots in the label arrays, this relies on
                // NoOfLanguage being at most 9. A length byte limits each text to 255 characters.
                for (int j = 0; j < NoOfLanguage; j++)
                {
                    _bitwizardLenOfLblTxt[j] = Convert.ToByte(fp.ReadByte());

                    _bitwizardLblTxtFontAdjByte[j] = Convert.ToByte(fp.ReadByte());

                    _bitwizardLblTxtChar[j] = new ushort[_bitwizardLenOfLblTxt[j]];

                    for (int i = 0; i < _bitwizardLenOfLblTxt[j]; i++)
                    {
                        fp.Read(b, 0, 2);
                        _bitwizardLblTxtChar[j][i] = CommonConstants.MAKEUWORD(b[0], b[1]);
                    }
                }
            }
        }

        private void ReadOnTextInfo(FileStream fp)
        {
            // This section has the same text block and color steps as the label, but no position
            // byte and no adjust byte before the font.
            byte[] CommonBuffer = new byte[Marshal.SizeOf(OnTextInfo)];

            byte[] b = new byte[2];

            fp.Read(CommonBuffer, 0, CommonBuffer.Length);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                CommonBuffer[0] = CommonConstants.ReverseByte(CommonBuffer[0]);
                CommonBuffer[1] = CommonConstants.ReverseByte(CommonBuffer[1]);
                CommonBuffer[3] = CommonConstants.ReverseByte(CommonBuffer[3]);
            }
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (CommonBuffer[0] == (byte)100)
                    CommonBuffer[0] = (byte)1;
                if (CommonBuffer[1] == (byte)100)
                    CommonBuffer[1] = (byte)1;
                if (CommonBuffer[3] == (byte)100)
                    CommonBuffer[3] = (byte)1;
            }
            OnTextInfo = (TextInfo)CommonConstants.RawDeserialize(CommonBuffer, OnTextInfo.GetType());

            ReadFontInfo(fp, ref _bitwizardOnTextFontInfo);
            OnTextFontInfo = _bitwizardOnTextFontInfo;
            short[] a = new short[OnTextFontInfo._fLenOfFaceName];

            _bitwizardOnTextCharOfFaceName = new short[OnTextFontInfo._fLenOfFaceName];
            for (int j = 0; j < OnTextFontInfo._fLenOfFaceName; j++)
            {
                fp.Read(b, 0, 2);
                a[j] = CommonConstants.MAKEWORD(b[0], b[1]);
            }
            // The decoded face name is copied into OnTextCharOfFaceName.
            a.CopyTo(OnTextCharOfFaceName, 0);
            for (int j = 0; j < NoOfLanguage; j++)
            {
                _bitwizardLenOfOnTxt[j] = Convert.ToByte(fp.ReadByte());

                // The per-language font adjust byte is read to keep the stream aligned, but it is
                // discarded and the stored value is set to 0.
                fp.ReadByte();
                _bitwizardOnTxtFontAdjByte[j] = 0;
                _bitwizardOnTxtChar[j] = new ushort[_bitwizardLenOfOnTxt[j]];

                for (int i = 0; i < _bitwizardLenOfOnTxt[j]; i++)
                {
                    fp.Read(b, 0, 2);
                    _bitwizardOnTxtChar[j][i] = CommonConstants.MAKEUWORD(b[0], b[1]);
                }
            }
        }

        private void ReadOffTextInfo(FileStream fp)
        {
            byte[] CommonBuffer = new byte[Marshal.SizeOf(OffTextInfo)];

            byte[] b = new byte[2];

            // The text block and color steps are the same as for the on text.
            fp.Read(CommonBuffer, 0, CommonBuffer.Length);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                CommonBuffer[0] = CommonConstants.ReverseByte(CommonBuffer[0]);
                CommonBuffer[1] = CommonConstants.ReverseByte(CommonBuffer[1]);
                CommonBuffer[3] = CommonConstants.ReverseByte(CommonBuffer[3]);
            }
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (CommonBuffer[0] == (byte)100)
                    CommonBuffer[0] = (byte)1;
                if (CommonBuffer[1] == (byte)100)
                    CommonBuffer[1] = (byte)1;
                if (CommonBuffer[3] == (byte)100)
                    CommonBuffer[3] = (byte)1;
            }
            OffTextInfo = (TextInfo)CommonConstants.RawDeserialize(CommonBuffer, OffTextInfo.GetType());

            ReadFontInfo(fp, ref _bitwizardOffTextFontInfo);
            OffTextFontInfo = _bitwizardOffTextFontInfo;
            short[] a = new short[OffTextFontInfo._fLenOfFaceName];

            _bitwizardOffTextCharOfFaceName = new short[OffTextFontInfo._fLenOfFaceName];
            for (int j = 0; j < OffTextFontInfo._fLenOfFaceName; j++)
            {
                fp.Read(b, 0, 2);
                a[j] = CommonConstants.MAKEWORD(b[0], b[1]);
            }
            a.CopyTo(_bitwizardOffTextCharOfFaceName, 0);
            for (int j = 0; j < NoOfLanguage; j++)
            {
                _bitwizardLenOfOffTxt[j] = Convert.ToByte(fp.ReadByte());
                // Only the first language keeps its font adjust byte. The others are read and
                // discarded to keep the stream aligned.
                if (j == 0)
                    _bitwizardOffTxtFontAdjByte[j] = Convert.ToByte(fp.ReadByte());
                else
                    fp.ReadByte();
                _bitwizardOffTxtChar[j] = new ushort[_bitwizardLenOfOffTxt[j]];

                // Each character is two bytes, combined by MAKEUWORD into an unsigned 16-bit
                // value.
                for (int i = 0; i < _bitwizardLenOfOffTxt[j]; i++)
                {
                    fp.Read(b, 0, 2);
                    _bitwizardOffTxtChar[j][i] = CommonConstants.MAKEUWORD(b[0], b[1]);
                }
            }
        }
        #endregion

    }
}
