/*
 * Holds the Word Wizard's screen-usage lookups, colour remapping, application conversion and
 * picture decoding. The screen lookups and the conversion read the same per-state task ID arrays
 * (press, pressed and release) and resolve each ID through TaskManager. convertApplication runs
 * the base conversion first. It then hands each non-empty list of each state to convertTasks as a
 * List<int>, writes the possibly shortened list back as an array and updates the matching count in
 * _wwTL4ES. The two picture readers decode a run-length colour stream or a column-ordered
 * monochrome stream into a bitmap sized from the shape's corners. Both then save copies next to
 * the stream's file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ClassList
{


    /*This Class is for Word Wizard which is Rectangular class */
    /// <summary>
    /// This class contains properties and methods to support Word Wizard. 
    /// </summary>
    public partial class WordWizard : Rectangular
    {
        #region Methods

        /// <summary>
        /// Determines whether screen is used in any Task.
        /// </summary>
        /// <param name="pScreenNumber">screen number.</param>
        /// <returns>True if screen is use, otherwise false.</returns>
        public override Boolean IsScreenUsedInAnyTask(int pScreenNumber)
        {
            // The task object is looked up only for IDs whose code is GoToScreen, and the same
            // variable is reused across all three lists.
            Task lobjT;
            // Walks every state index from 0 to btNoOfStates - 1, and each state has its own
            // press, pressed and release arrays. With zero states no list is checked and the
            // method returns false.
            for (int iCtr = 0; iCtr < _wwComProp.btNoOfStates; iCtr++)
            {
                // Only GoToScreen tasks carry a target screen, so any other task code is skipped
                // without fetching the task object.
                for (int i = 0; i < _wwPressTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwPressTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        // A task ID is not a position, so GetTaskIDIndex first maps it to an index
                        // into TaskManager.TaskManagerTasks.
                        lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwPressTaskID[iCtr][i])];
                        if (lobjT.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
                // The pressed list of the same state is checked in the same way. The method
                // returns at the first match, so later states are not visited.
                for (int i = 0; i < _wwPressedTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwPressedTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwPressedTaskID[iCtr][i])];
                        if (lobjT.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
                // The release list is the last of the three checked for each state before moving
                // to the next state.
                for (int i = 0; i < _wwReleaseTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwReleaseTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwReleaseTaskID[iCtr][i])];
                        if (lobjT.ScreenNumber == pScreenNumber)
                            return true;
                    }
                }
            }
            // Reached only when no GoToScreen task in any list of any state targets pScreenNumber.
            // Empty arrays simply add nothing to the search.
            return false;
        }

        /// <summary>
        /// Forms usage information and returns ArrayList
        /// </summary>
        /// <param name="pScreenNumber">Screen Number</param>
        /// <param name="scrObjListVarInfo">ArrayList which holds listed information.</param>
        /// <param name="_objShapeID">Object ID</param>
        /// <param name="actualScreenNumber">actual Screen Number</param>
        public override void IsScreenUsedInAnyTask_usage(int pScreenNumber, ref System.Collections.ArrayList scrObjListVarInfo, int _objShapeID, int actualScreenNumber)
        {
            // One ScreenTaskUsage instance is created before the loops. Its fields are overwritten
            // for each match just before it is added to the list.
            CommonConstants.ScreenTaskUsage lobjScrUseInTask = new CommonConstants.ScreenTaskUsage();
            // Follows the same walk as IsScreenUsedInAnyTask but does not stop at the first hit.
            // It adds an entry for every matching task, so a GoToScreen on press in state 1 and
            // another on release in state 2 give two entries.
            for (int iCtr = 0; iCtr < _wwComProp.btNoOfStates; iCtr++)
            {
                for (int i = 0; i < _wwPressTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwPressTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwPressTaskID[iCtr][i])];
                        // The task name is resolved from the task's own code before the screen
                        // comparison, and is used only for the TaskName label.
                        TaskCode objTaskCode = (TaskCode)lobjT.TaskCode;
                        string ltaskname = CommonConstants.GetTaskName(objTaskCode);

                        if (lobjT.ScreenNumber == pScreenNumber)
                        {
                            // The entry stores actualScreenNumber rather than pScreenNumber, so
                            // the caller can match on one number and report another.
                            lobjScrUseInTask.ScreenNumber = actualScreenNumber;
                            // ObjectText is assigned only when the shape ID's text is exactly
                            // "WORDBUTTON". For any other shape it keeps whatever the shared
                            // instance already holds.
                            if (_shapeID.ToString() == "WORDBUTTON")
                                lobjScrUseInTask.ObjectText = "Word Button";

                            // The position is the shape's top-left corner, so a shape at (10, 20)
                            // gives the text "( X = 10 Y = 20 )".
                            lobjScrUseInTask.Coordinate = "( X = " + _shapeTL.X + " Y = " + _shapeTL.Y + " )";
                            // The prefix tells the lists apart in the report: "PressTask : " here,
                            // "Pressed : " and "ReleaseTask : " in the next two loops.
                            lobjScrUseInTask.TaskName = "PressTask : " + ltaskname;


                            // The entity is tagged as a shape whose ID is the caller's
                            // _objShapeID, so the report entry can be traced back to this object.
                            lobjScrUseInTask.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                            lobjScrUseInTask.iEntityId = _objShapeID;

                            scrObjListVarInfo.Add(lobjScrUseInTask);
                        }
                    }
                }
                for (int i = 0; i < _wwPressedTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwPressedTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwPressedTaskID[iCtr][i])];
                        TaskCode objTaskCode = (TaskCode)lobjT.TaskCode;
                        string ltaskname = CommonConstants.GetTaskName(objTaskCode);

                        if (lobjT.ScreenNumber == pScreenNumber)
                        {
                            lobjScrUseInTask.ScreenNumber = actualScreenNumber;
                            if (_shapeID.ToString() == "WORDBUTTON")
                                lobjScrUseInTask.ObjectText = "Word Button";

                            lobjScrUseInTask.Coordinate = "( X = " + _shapeTL.X + " Y = " + _shapeTL.Y + " )";
                            // Same fields as the press branch; only the "Pressed : " prefix
                            // differs.
                            lobjScrUseInTask.TaskName = "Pressed : " + ltaskname;
                            lobjScrUseInTask.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                            lobjScrUseInTask.iEntityId = _objShapeID;

                            scrObjListVarInfo.Add(lobjScrUseInTask);
                        }
                    }
                }
                for (int i = 0; i < _wwReleaseTaskID[iCtr].Length; i++)
                {
                    if (TaskManager.GetTaskCode(_wwReleaseTaskID[iCtr][i]) == Convert.ToInt16(TaskCode.GoToScreen))
                    {
                        Task lobjT = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_wwReleaseTaskID[iCtr][i])];
                        TaskCode objTaskCode = (TaskCode)lobjT.TaskCode;
                        string ltaskname = CommonConstants.GetTaskName(objTaskCode);

                        if (lobjT.ScreenNumber == pScreenNumber)
                        {
                            lobjScrUseInTask.ScreenNumber = actualScreenNumber;
                            if (_shapeID.ToString() == "WORDBUTTON")
                                lobjScrUseInTask.ObjectText = "Word Button";

                            lobjScrUseInTask.Coordinate = "( X = " + _shapeTL.X + " Y = " + _shapeTL.Y + " )";
                            // Same fields again, with the "ReleaseTask : " prefix for the release
                            // list.
                            lobjScrUseInTask.TaskName = "ReleaseTask : " + ltaskname;
                            lobjScrUseInTask.iClassIdentification = ClassIdentification.SHAPE_CLASS;
                            lobjScrUseInTask.iEntityId = _objShapeID;

                            scrObjListVarInfo.Add(lobjScrUseInTask);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces source color with destination color
        /// </summary>
        /// <param name="colorSource">Source color ID</param>
        /// <param name="colorDest">Destination color ID</param>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            // Each stored palette index goes through GetConversionIndex with the source and
            // destination IDs, and the result replaces it. The two label colours are single
            // values, so they are converted once outside the state loop.
            _wwLabelBGColor = CommonConstants.GetConversionIndex(_wwLabelBGColor, colorSource, colorDest);
            _wwLabelTextColor = CommonConstants.GetConversionIndex(_wwLabelTextColor, colorSource, colorDest);
            // Each per-state colour array is indexed up to ComProp.btNoOfStates - 1, so each must
            // hold at least that many entries.
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                _wwTextBGColor[i] = CommonConstants.GetConversionIndex(_wwTextBGColor[i], colorSource, colorDest);
                _wwGraditentColor[i] = CommonConstants.GetConversionIndex(_wwGraditentColor[i], colorSource, colorDest);
                _wwOnClickActionColor[i] = CommonConstants.GetConversionIndex(_wwOnClickActionColor[i], colorSource, colorDest);
                _wwMouseHoverColor[i] = CommonConstants.GetConversionIndex(_wwMouseHoverColor[i], colorSource, colorDest);
                _wwTextCol[i] = CommonConstants.GetConversionIndex(_wwTextCol[i], colorSource, colorDest);
                _wwTextTopLeftColor[i] = CommonConstants.GetConversionIndex(_wwTextTopLeftColor[i], colorSource, colorDest);
                _wwTextTopRightColor[i] = CommonConstants.GetConversionIndex(_wwTextTopRightColor[i], colorSource, colorDest);
                _wwTextBottamLeftColor[i] = CommonConstants.GetConversionIndex(_wwTextBottamLeftColor[i], colorSource, colorDest);
                _wwTextBottamRightColor[i] = CommonConstants.GetConversionIndex(_wwTextBottamRightColor[i], colorSource, colorDest);
                _wwBorderColor[i] = CommonConstants.GetConversionIndex(_wwBorderColor[i], colorSource, colorDest);
            }
        }

        /// <summary>
        /// Converts word objects according to given product Convert parameter.
        /// </summary>
        /// <param name="prodConvrtPreferences">Product conversion parameter</param>
        /// <param name="lstConvertAppTagId">list of ConvertAppTagId.</param>
        /// <returns>Always 0.</returns>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            bool stateFlag = false;
            bool WBFlag = false;
            // The base conversion runs before any task list here is touched, so the shared shape
            // properties are converted first.
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            // Each factor is the destination resolution divided by the source resolution on that
            // axis.
            float widthFactor = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
            float heightFactor = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
            // Keeps the smaller factor, so with a width factor of 2 and a height factor of 1 the
            // result is 1.
            float magFactor = (widthFactor > heightFactor) ? heightFactor : widthFactor;

            // Only word buttons have their task lists converted. Any other shape ID returns 0
            // right after the base call.
            if (_shapeID == DrawingObjects.WORDBUTTON)
            {
                int no_of_states = ComProp.btNoOfStates;
                for (int i = 0; i < no_of_states; i++)
                {
                    // WBFlag is cleared at the start of each state. It is passed in convertTasks'
                    // stateFlag position, while stateFlag, never cleared here, goes in the WBFlag
                    // position. As a result the "State n" heading is logged at most once per
                    // state, and the shape name at most once per call.
                    WBFlag = false;
                    // Each non-empty array is copied into a List<int> because convertTasks may
                    // remove entries. Empty arrays are skipped entirely.
                    if (PressTaskID[i].Length > 0)
                    {
                        List<int> arrPressTasksId = new List<int>(PressTaskID[i]);
                        convertTasks(prodConvrtPreferences, arrPressTasksId, lstConvertAppTagId, "Press", i, ref WBFlag, ref stateFlag);
                        // The list is written back as an array and the state's count is set to the
                        // new length, so three press tasks with one deleted give sNoOfPressTasks
                        // 2.
                        PressTaskID[i] = arrPressTasksId.ToArray();
                        _wwTL4ES[i].sNoOfPressTasks = Convert.ToInt16(PressTaskID[i].Length);
                    }
                    // The lists run in the order Press, Released, Pressed, and that order fixes
                    // the order of their lines in the conversion log.
                    if (ReleasedTaskID[i].Length > 0)
                    {
                        List<int> arrReleaseTasksId = new List<int>(ReleasedTaskID[i]);
                        convertTasks(prodConvrtPreferences, arrReleaseTasksId, lstConvertAppTagId, "Released", i, ref WBFlag, ref stateFlag);
                        ReleasedTaskID[i] = arrReleaseTasksId.ToArray();
                        _wwTL4ES[i].sNoOfReleaseTasks = Convert.ToInt16(ReleasedTaskID[i].Length);
                    }
                    if (PressedTaskID[i].Length > 0)
                    {
                        List<int> arrPressedTasksId = new List<int>(PressedTaskID[i]);
                        convertTasks(prodConvrtPreferences, arrPressedTasksId, lstConvertAppTagId, "Pressed", i, ref WBFlag, ref stateFlag);
                        PressedTaskID[i] = arrPressedTasksId.ToArray();
                        _wwTL4ES[i].sNoOfPressedTasks = Convert.ToInt16(PressedTaskID[i].Length);
                    }
                }
            }
            // Returns 0 on every path, whether or not any task changed.
            return 0;
        }

        /// <summary>
        /// Logs conversion related information.
        /// </summary>
        /// <param name="source">Name of Tasks(Press,Pressed or Release )</param>
        /// <param name="objTaskCode">Details will be logged on Task.</param>
        /// <param name="prevTagId">Previously assigned Tagid.</param>
        /// <param name="newTagId">Present Tagid.</param>
        ///    
        public void ConversionLogOfTasks(string source, TaskCode objTaskCode, int prevTagId, int newTagId)
        {
            // The old tag's name comes from the conversion lookup, and the new one from the
            // selected project's tag information. This gives a line such as "Press : <task name>
            // 'Old' is replaced by 'New'".
            string prevTagName = CommonConstants.Conversion_GetTagNameFromTagID(prevTagId);
            string presentTagName = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, newTagId);
            System.Text.StringBuilder msglog = new System.Text.StringBuilder();
            msglog.Append(source + " : " + CommonConstants.GetTaskName(objTaskCode));
            msglog.Append(" '" + prevTagName + "'");
            msglog.Append(" is replaced by '" + presentTagName + "'");
            // Only the log is written here. The callers in convertTasks assign the new tag after
            // this call, so the old ID is still on the task while logging.
            CommonConstants.ConversionLog(msglog.ToString());
        }

        /// <summary>
        ///  Converts Task according to given product convert parameters.
        /// </summary>
        /// <param name="prodConvrtPreferences">product Convert parameter.</param>
        /// <param name="arrTasksId">List of Task Ids</param>
        /// <param name="lstConvertAppTagId">list of ConvertAppTagId.</param>
        /// <param name="tasks">Name of Tasks(Press,Pressed or Release ) </param>
        /// <param name="state">index of the WordWizard state</param>
        /// <param name="stateFlag">Used for Logging</param>
        /// <param name="WBFlag">Used for Logging</param>
        public void convertTasks(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> arrTasksId, List<int> lstConvertAppTagId, string tasks, int state, ref bool stateFlag, ref bool WBFlag)
        {
            // Count is read again on each pass because several cases remove the current entry and
            // step i back.
            for (int i = 0; i < arrTasksId.Count; i++)
            {
                int iTaskId = arrTasksId[i];
                // The task ID is turned into a position in TaskManager.TaskManagerTasks before the
                // task object is fetched.
                int iTask = TaskManager.GetTaskIDIndex(iTaskId);
                Task lobjTask = TaskManager.TaskManagerTasks[iTask];
                TaskCode objTaskCode = (TaskCode)lobjTask.TaskCode;

                // Each case either moves tag references found in lstConvertAppTagId to a default
                // tag, or removes the task ID from arrTasksId. Task codes not listed here are left
                // as they are.
                switch (objTaskCode)
                {
                    case TaskCode.WriteValueToTag:
                    case TaskCode.AddaConstValueToTag:
                    case TaskCode.SubaConstValueFromTag:
                    case TaskCode.CopyTagToSTR:
                    case TaskCode.CopyTagToLED:
                    case TaskCode.Wait:
                        {
                            // These tasks use Tag1 as a register. When that tag is in the
                            // conversion list it is pointed at DefaultRegTagId.
                            if (lstConvertAppTagId.Contains(lobjTask.Tag1))
                            {
                                //Conversion Logging starts
                                if (!stateFlag)
                                {
                                    // The headings come first: the shape name once, then "State "
                                    // with the 1-based state, so index 0 is logged as "State 1".
                                    // Both are skipped once the flags are set.
                                    if (!WBFlag)
                                        CommonConstants.ConversionLog(_shapeID.ToString());
                                    WBFlag = true;
                                    CommonConstants.ConversionLog("State " + (state + 1));
                                    stateFlag = true;
                                }

                                // The change is logged before Tag1 is overwritten, so the old
                                // tag's name can still be resolved.
                                ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag1, CommonConstants.DefaultRegTagId);
                                //Conversion Logging ends


                                lobjTask.Tag1 = CommonConstants.DefaultRegTagId;
                            }
                        } break;
                    // Bit tasks follow the same steps as register tasks but fall back to
                    // DefaultBitTagId.
                    case TaskCode.TurnBitOn:
                    case TaskCode.TurnBitOff:
                    case TaskCode.ToggleBit:
                        {
                            if (lstConvertAppTagId.Contains(lobjTask.Tag1))
                            {
                                //Conversion Logging starts
                                if (!stateFlag)
                                {
                                    if (!WBFlag)
                                        CommonConstants.ConversionLog(_shapeID.ToString());
                                    WBFlag = true;
                                    CommonConstants.ConversionLog("State " + (state + 1));
                                    stateFlag = true;
                                }

                                ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag1, CommonConstants.DefaultBitTagId);

                                //Conversion Logging Ends

                                lobjTask.Tag1 = CommonConstants.DefaultBitTagId;
                            }
                        } break;
                    // These two-tag tasks check Tag1 and Tag2 separately, so neither, one or both
                    // may be redirected to the default register tag.
                    case TaskCode.AddTagBToTagA:
                    case TaskCode.SubTagBFromTagA:
                    case TaskCode.CopyTagBToTagA:
                    case TaskCode.SwapTagAandTagBBoth:
                        {
                            if (lstConvertAppTagId.Contains(lobjTask.Tag1))
                            {
                                //Conversion Logging starts
                                if (!stateFlag)
                                {
                                    if (!WBFlag)
                                        CommonConstants.ConversionLog(_shapeID.ToString());
                                    WBFlag = true;
                                    CommonConstants.ConversionLog("State " + (state + 1));
                                    stateFlag = true;
                                }
                                ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag1, CommonConstants.DefaultRegTagId);

                                //Conversion Logging Ends
                                lobjTask.Tag1 = CommonConstants.DefaultRegTagId;
                            }
                            // If Tag1 already logged the headings, the flags are set and Tag2's
                            // change adds only its own replacement line.
                            if (lstConvertAppTagId.Contains(lobjTask.Tag2))
                            {
                                //Conversion Logging starts
                                if (!stateFlag)
                                {
                                    if (!WBFlag)
                                        CommonConstants.ConversionLog(_shapeID.ToString());
                                    WBFlag = true;
                                    CommonConstants.ConversionLog("State " + (state + 1));
                                    stateFlag = true;

                                }
                                ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag2, CommonConstants.DefaultRegTagId);
                                //Conversion Logging Ends

                                lobjTask.Tag2 = CommonConstants.DefaultRegTagId;
                            }
                        } break;
                    case TaskCode.KeySpecificTask:
                        {
                            // The key code decides the outcome. Key codes not listed here leave
                            // the task in place.
                            switch ((KeyTaskCode)lobjTask.NumericKeyCode)
                            {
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
                                    // Logger tasks are deleted when the destination has no data
                                    // logger, or when GetDataLoggerSetting() is zero or less. Log memory clearing
                                    // depends only on logger support.
                                    if (!CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo) || GetDataLoggerSetting() <= 0)
                                    {
                                        // A deletion logs the same shape and state headings before
                                        // the "is deleted" line.
                                        if (!stateFlag)
                                        {
                                            if (!WBFlag)
                                                CommonConstants.ConversionLog(_shapeID.ToString());
                                            WBFlag = true;
                                            CommonConstants.ConversionLog("State " + (state + 1));
                                            stateFlag = true;
                                        }
                                        // RemoveAt shifts later IDs down one place, and i-- makes
                                        // the loop look at the ID that moved into slot i. For
                                        // example, [5, 7, 9] with 7 removed at i = 1 becomes [5,
                                        // 9], i drops to 0, and the next pass reads 9 at index 1.
                                        arrTasksId.RemoveAt(i);
                                        i--;

                                        // The log uses lobjTask, which still holds the removed
                                        // task, so its code and key code stay readable after
                                        // RemoveAt.
                                        CommonConstants.ConversionLog(tasks + " : " + CommonConstants.GetTaskName(objTaskCode) + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)lobjTask.NumericKeyCode) + " is deleted.");

                                    }
                                    break;
                                case KeyTaskCode.ClearLogMemory:
                                    // Log memory clearing is removed only when the destination
                                    // model lacks data logger support. GetDataLoggerSetting plays
                                    // no part here.
                                    if (!CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo))
                                    {
                                        if (!stateFlag)
                                        {
                                            if (!WBFlag)
                                                CommonConstants.ConversionLog(_shapeID.ToString());
                                            WBFlag = true;
                                            CommonConstants.ConversionLog("State " + (state + 1));
                                            stateFlag = true;
                                        }
                                        arrTasksId.RemoveAt(i);
                                        i--;

                                        CommonConstants.ConversionLog(tasks + " : " + CommonConstants.GetTaskName(objTaskCode) + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)lobjTask.NumericKeyCode) + " is deleted.");
                                    }
                                    break;
                                case KeyTaskCode.RefreshTrendWindow:
                                    // Trend window refresh is removed when the destination model
                                    // has no trend support.
                                    if (!CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                                    {
                                        if (!stateFlag)
                                        {
                                            if (!WBFlag)
                                                CommonConstants.ConversionLog(_shapeID.ToString());
                                            WBFlag = true;
                                            CommonConstants.ConversionLog("State " + (state + 1));
                                            stateFlag = true;
                                        }
                                        arrTasksId.RemoveAt(i);
                                        i--;

                                        CommonConstants.ConversionLog(tasks + " : " + CommonConstants.GetTaskName(objTaskCode) + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)lobjTask.NumericKeyCode) + " is deleted.");
                                    }
                                    break;
                                case KeyTaskCode.ShowEthernetConfigurationScreen:
                                    // The Ethernet configuration screen task is removed when the
                                    // destination model lacks Ethernet support.
                                    if (!CommonConstants.IsProductSupportsEthernet(prodConvrtPreferences.destination.ModelNo))
                                    {
                                        if (!stateFlag)
                                        {
                                            if (!WBFlag)
                                                CommonConstants.ConversionLog(_shapeID.ToString());
                                            WBFlag = true;
                                            CommonConstants.ConversionLog("State " + (state + 1));
                                            stateFlag = true;
                                        }
                                        arrTasksId.RemoveAt(i);
                                        i--;
                                        CommonConstants.ConversionLog(tasks + " : " + CommonConstants.GetTaskName(objTaskCode) + " : " + CommonConstants.GetKeySpecificTaskName((KeyTaskCode)lobjTask.NumericKeyCode) + " is deleted.");
                                    }
                                    break;
                            }//swtich End
                        } break;
                    case TaskCode.USBDataLogUpload:
                        {
                            // When the destination supports the data logger, each of the four tag
                            // fields is checked on its own and redirected to the default register
                            // tag. This branch logs replacement lines without the shape and state
                            // headings.
                            if (CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo))
                            {
                                if (lstConvertAppTagId.Contains(lobjTask.StartEndDateTimeTag))
                                {
                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.StartEndDateTimeTag, CommonConstants.DefaultRegTagId);
                                    lobjTask.StartEndDateTimeTag = CommonConstants.DefaultRegTagId;
                                }
                                if (lstConvertAppTagId.Contains(lobjTask.DataLoggerGroupTag))
                                {
                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.DataLoggerGroupTag, CommonConstants.DefaultRegTagId);
                                    lobjTask.DataLoggerGroupTag = CommonConstants.DefaultRegTagId;
                                }
                                if (lstConvertAppTagId.Contains(lobjTask.StartRegisterFilenameTag))
                                {
                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.StartRegisterFilenameTag, CommonConstants.DefaultRegTagId);
                                    lobjTask.StartRegisterFilenameTag = CommonConstants.DefaultRegTagId;
                                }
                                if (lstConvertAppTagId.Contains(lobjTask.StatusRegisterTag))
                                {
                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.StatusRegisterTag, CommonConstants.DefaultRegTagId);
                                    lobjTask.StatusRegisterTag = CommonConstants.DefaultRegTagId;
                                }
                            }
                            else
                            {
                                // Without data logger support the whole upload task is removed.
                                // Its log line names ConversionScreenName as well.
                                if (!stateFlag)
                                {
                                    if (!WBFlag)
                                        CommonConstants.ConversionLog(_shapeID.ToString());
                                    WBFlag = true;
                                    CommonConstants.ConversionLog("State " + (state + 1));
                                    stateFlag = true;
                                }
                                arrTasksId.RemoveAt(i);
                                i--;

                                CommonConstants.ConversionLog("On " + ConversionScreenName + " " + tasks + " : " + CommonConstants.GetTaskName(objTaskCode) + " is deleted.");
                            }
                        } break;
                    case TaskCode.CopyPLCBlockToRecipe:
                    case TaskCode.CopyRecipeToPLCBlock:
                        {
                            List<CommonConstants.Prizm3TagStructure> arrUserTags;
                            // The selected project's user-defined tags are fetched each time a
                            // recipe task is found, and the first one is the replacement for both
                            // tags.
                            arrUserTags = ProjectTagInformation.GetUserDefinedTagInformation(CommonConstants.SelectedProjectID, true, false);

                            // When the project has no user-defined tags, the recipe task is
                            // removed from the list and no log line is written for it.
                            if (arrUserTags.Count > 0)
                            {
                                if (lstConvertAppTagId.Contains(lobjTask.Tag1))
                                {

                                    //Conversion Logging starts
                                    if (!stateFlag)
                                    {
                                        if (!WBFlag)
                                            CommonConstants.ConversionLog(_shapeID.ToString());
                                        WBFlag = true;
                                        CommonConstants.ConversionLog("State " + (state + 1));
                                        stateFlag = true;
                                    }
                                    // Tag1 and Tag2 both take arrUserTags[0]._TagTagID, so a task
                                    // with both tags converted ends with the same tag in both.
                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag1, arrUserTags[0]._TagTagID);
                                    //Conversion Logging Ends

                                    lobjTask.Tag1 = arrUserTags[0]._TagTagID;
                                }
                                if (lstConvertAppTagId.Contains(lobjTask.Tag2))
                                {
                                    //Conversion Logging starts
                                    if (!stateFlag)
                                    {
                                        if (!WBFlag)
                                            CommonConstants.ConversionLog(_shapeID.ToString());
                                        WBFlag = true;
                                        CommonConstants.ConversionLog("State " + (state + 1));
                                        stateFlag = true;
                                    }

                                    ConversionLogOfTasks(tasks, objTaskCode, lobjTask.Tag2, arrUserTags[0]._TagTagID);
                                    //Conversion Logging Ends

                                    lobjTask.Tag2 = arrUserTags[0]._TagTagID;
                                }
                            }
                            else
                            {
                                // Stepping i back keeps the next ID from being skipped after the
                                // removal, as in the logger case.
                                arrTasksId.RemoveAt(i);
                                i--;
                            }
                        } break;
                }//switch End
            }
        }

        /// <summary>
        /// Reads Picture Bytes from file.
        /// </summary>
        /// <param name="pfilestream">file stream.</param>
        /// <param name="iStateNo">state number.</param>
        private void ReadPictureBytes(FileStream pfilestream, int iStateNo)
        {
            // tiCol and tiRow form the write cursor. It fills the bitmap row by row from the
            // top-left pixel.
            int tiCol = 0;
            int tiRow = 0;
            string pzpExt = ".pzp";
            // This four-byte buffer is filled first with the size header, then reused two bytes at
            // a time for each colour index.
            Byte[] bTwoBytes = new Byte[4];
            pfilestream.Read(bTwoBytes, 0x0, 0x4);

            int iWidth = 0;
            int iHeight = 0;
            // The bitmap size comes from the shape's corners, so TL (10, 20) and BR (110, 60) give
            // 100 by 40 pixels.
            iWidth = _shapeBR.X - _shapeTL.X;
            iHeight = _shapeBR.Y - _shapeTL.Y;

            // The low word comes from bytes 0 and 1. Bytes 2 and 3 are shifted to bits 16 and 24,
            // so a byte 2 of 1 adds 65536 to the size.
            int iSize = CommonConstants.MAKEWORD(bTwoBytes[0], bTwoBytes[1]);
            iSize += (bTwoBytes[2] << 16) + (bTwoBytes[3] << 24);

            #region decode run-length colour picture.

            // The Bitmap constructor throws ArgumentException if the width or height from the
            // corners is zero or negative.
            Bitmap wordBmp = new Bitmap(iWidth, iHeight);
            // Each run record is four bytes (a 2-byte colour index and a 2-byte count), so the
            // loop steps by 4 through the byte size read from the header.
            for (long i = 0; i < iSize; i = i + 4)//loop for iSize of document
            {
                pfilestream.Read(bTwoBytes, 0, 2);//index of colour to be repeated

                // When the product flags colours as reversed, both index bytes go through
                // ReverseByte before they are combined.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    bTwoBytes[0] = CommonConstants.ReverseByte(bTwoBytes[0]);
                    bTwoBytes[1] = CommonConstants.ReverseByte(bTwoBytes[1]);
                }
                // The index is stored low byte first, so the bytes 0x05 and 0x01 give 5 + 256 =
                // 261.
                int dwIndex = bTwoBytes[0] + bTwoBytes[1] * 256;
                // The run length is also read low byte first, so 0x0A then 0x00 repeats the colour
                // 10 times.
                int nCount = pfilestream.ReadByte();
                nCount = nCount + pfilestream.ReadByte() * 256;
                for (int j = 0; j < nCount; j++)
                {
                    // An index past the last row of the palette is replaced by 0.
                    if (dwIndex >= CommonConstants.ProductDataInfo.ColorArray.GetLength(0))
                        dwIndex = 0;

                    // Once the column reaches the width, the cursor wraps to column 0 of the next
                    // row.
                    if (!(tiCol < iWidth))
                    {
                        tiRow++;
                        tiCol = 0;
                        // When the rows are used up, i and j are set to their limits so both loops
                        // end. Any records left in the stream are not read.
                        if (tiRow >= iHeight)
                        {
                            tiRow = 0;
                            i = iSize;
                            j = nCount;
                        }
                    }
                    else
                    {
                        // Palette columns 0, 1 and 2 supply the red, green and blue values of the
                        // pixel.
                        Color cPixel = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[dwIndex, 0], CommonConstants.ProductDataInfo.ColorArray[dwIndex, 1], CommonConstants.ProductDataInfo.ColorArray[dwIndex, 2]);
                        wordBmp.SetPixel(tiCol++, tiRow, (cPixel == Color.FromArgb(240, 240, 240)) ? cPixel : cPixel);
                    }
                }
            }// For loop End
            // used for advance picture
            String fileName = pfilestream.Name;
            // The stream's file name without its directory and extension becomes a folder name, so
            // "App.dat" gives "App".
            String xmlFileName = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
            FileInfo fiName = new FileInfo(xmlFileName);
            string fileNameWithOutExtension = xmlFileName.Remove(xmlFileName.LastIndexOf(fiName.Extension));
            FileInfo fileinfo = new FileInfo(fileName);
            // Location is the directory that holds the stream's file, and the copies are written
            // beneath it.
            string Location = fileinfo.Directory.ToString();

            String filename = _advancedPictureWordFileName;
            // The part of the picture file name before its first dot forms the copies' names, so
            // "Word1.bmp" gives "Word1".
            filename = _advancedPictureWordFileName.Substring(_advancedPictureWordFileName.LastIndexOf(@"\") + 1);
            string[] f = filename.Split('.');
            // The bitmap is saved to _advancedPictureWordFileName and disposed, then loaded again
            // from that file before the copies are written.
            wordBmp.Save(_advancedPictureWordFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            wordBmp.Dispose();
            Bitmap wordCreatorAdvPicBitmap = new Bitmap(_advancedPictureWordFileName);
            // The copies go to Location\App\Picture\Word1_T.pzp and .bmp in the example above.
            // That folder must already exist, because Save does not create directories.
            String pathToSavePicpzp = Location + @"\" + fileNameWithOutExtension + @"\" + @"Picture\" + f[0].ToString() + "_T" + pzpExt;
            // The .pzp copy is still written in BMP format; only its extension differs from the
            // .bmp copy.
            wordCreatorAdvPicBitmap.Save(pathToSavePicpzp, System.Drawing.Imaging.ImageFormat.Bmp);
            String pathToSavePicbmp = Location + @"\" + fileNameWithOutExtension + @"\" + @"Picture\" + f[0].ToString() + "_T" + ".bmp";
            wordCreatorAdvPicBitmap.Save(pathToSavePicbmp, System.Drawing.Imaging.ImageFormat.Bmp);
            wordCreatorAdvPicBitmap.Dispose();

            #endregion

        }
        /// <summary>
        /// Reads monochrome picture bytes
        /// </summary>
        /// <param name="pfilestream">file stream.</param>
        /// <param name="iStateNo">state number.</param>
        private void ReadMonoChromePictureBytes(FileStream pfilestream, int iStateNo)
        {
            // The row is computed again for each bit from the band and the bit position.
            int tiRow_curPos = 0;//for setting pixel vertical direction
            string pzpExt = ".pzp";

            int iWidth = 0;
            int iHeight = 0;
            iWidth = _shapeBR.X - _shapeTL.X;
            iHeight = _shapeBR.Y - _shapeTL.Y;

            // The monochrome picture is drawn into a 16-bit RGB565 bitmap using only black and
            // white.
            Bitmap wordBmp = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
            int nCount = 0;
            int tinBit = 0;
            int binBit = 0;
            string binNum = "";
            int no_of_cols_lines = iWidth;
            // Each column is stored as bands of 8 vertical pixels, one byte per band. The number
            // of bands is the height divided by 8, rounded up, so a height of 20 gives 3.
            int no_lin_in_a_col = iHeight / 8;
            if ((iHeight % 8) > 0)
                no_lin_in_a_col++;

            Color cPixel;
            // Columns run from left to right, and within each column the bands run from top to
            // bottom. The stream must therefore hold width times bands bytes.
            for (int tiLine = 0; tiLine < no_of_cols_lines; tiLine++)
            {

                for (int tiCol1 = 0; tiCol1 < no_lin_in_a_col; tiCol1++)
                {
                    nCount = pfilestream.ReadByte();
                    binNum = "";
                    // The byte is turned into a binary digit string indexed from 0 to 7, so that
                    // string must have at least 8 characters.
                    binNum = CommonConstants.FormatedDecimalToBinary((UInt16)nCount);
                    for (tinBit = 7; tinBit >= 0; tinBit--)
                    {
                        // The character at 7 - tinBit sets row band * 8 + tinBit. The last
                        // character of the string therefore lands on the band's top row and the
                        // first on its bottom row. A '1' gives white; anything else gives black.
                        binBit = binNum[7 - tinBit];
                        if (binBit == '1')
                            cPixel = Color.FromArgb(255, 255, 255);
                        else
                            cPixel = Color.FromArgb(0, 0, 0);

                        tiRow_curPos = tiCol1 * 8 + tinBit;
                        // Rows past the height in the last band are dropped. With a height of 20,
                        // band 2 sets rows 16 to 19 and discards the rest.
                        if (tiRow_curPos < iHeight)
                        {
                            wordBmp.SetPixel(tiLine, tiRow_curPos, cPixel);
                        }
                    }
                }

            }
            // The output folder and file names are derived as in ReadPictureBytes.
            String fileName = pfilestream.Name;
            String xmlFileName = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
            FileInfo fiName = new FileInfo(xmlFileName);
            string fileNameWithOutExtension = xmlFileName.Remove(xmlFileName.LastIndexOf(fiName.Extension));
            FileInfo fileinfo = new FileInfo(fileName);
            string Location = fileinfo.Directory.ToString();

            String filename = _advancedPictureWordFileName;
            filename = _advancedPictureWordFileName.Substring(_advancedPictureWordFileName.LastIndexOf(@"\") + 1);
            string[] f = filename.Split('.');
            // Save, dispose, reload and the two copies follow the same sequence as the colour
            // reader.
            wordBmp.Save(_advancedPictureWordFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            wordBmp.Dispose();
            Bitmap wordCreatorAdvPicBitmap = new Bitmap(_advancedPictureWordFileName);
            String pathToSavePicpzp = Location + @"\" + fileNameWithOutExtension + @"\" + @"Picture\" + f[0].ToString() + "_T" + pzpExt;
            wordCreatorAdvPicBitmap.Save(pathToSavePicpzp, System.Drawing.Imaging.ImageFormat.Bmp);
            String pathToSavePicbmp = Location + @"\" + fileNameWithOutExtension + @"\" + @"Picture\" + f[0].ToString() + "_T" + ".bmp";
            wordCreatorAdvPicBitmap.Save(pathToSavePicbmp, System.Drawing.Imaging.ImageFormat.Bmp);
            wordCreatorAdvPicBitmap.Dispose();
        }

        public void SetDefaultWidthHeight(int Width, int Height)
        {

        }
        #endregion
    }//word wizard end
}//namespace end
