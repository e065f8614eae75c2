/*
 * Converts drawing objects from an imported screen into copies for the target project, and
 * provides screen lookups used while importing. GetImportedShape picks a copy path from the shape
 * ID. For button and data-entry objects it checks every task ID with AssignDefaultTask.
 * RemoveTaskRefrence moves each missing ID to the end of its array, the matching count is lowered,
 * and the array is then cut to that count. Each dropped task becomes a warning record, built by
 * FillErrorStructure with a name from TaskName, and is added to the caller's list. Groups are
 * handled by calling GetImportedShape again for each child. The remaining methods scan
 * _scrManagerScreens or the imported screens: a keypad-with-tag check, the associated screens of
 * the imported screens without duplicates, and info for template screens.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// Builds the copy of one drawing object that goes into the target project, dispatched on
        /// _shapeID; an ID with no case returns null. Button and data-entry tasks that
        /// AssignDefaultTask reports absent are dropped, and each one dropped adds a
        /// TASK_NOT_IMPORTED warning to ImportErrorsList. AddObject is only ever set to false here,
        /// never back to true, so the caller must reset it before each call.
        /// </summary>
        public Shape GetImportedShape(Shape objShape, string ExistingApplPath, string ScreenName, ushort ScreenNumber, ArrayList ImportErrorsList, ref Boolean AddObject, short LangCount)
        {
            // If no case below matches the shape ID, this stays null and is returned unchanged.
            Shape ImportedShape = null;
            // Holds the result of the most recent AssignDefaultTask call; each loop overwrites it
            // before reading it.
            Boolean IsTaskPresent = false;
            int[] ImportTask1;
            int[] ImportTask2;
            int[] ImportTask3;
            Task objtask;
            int TasksToRemove;
            int usTask;
            int RemainingTask;
            FileInfo fInfo;
            int TemplateButtonWord;
            // Jagged staging array for the word button case, with one row per button state.
            int[][] ImportTask;
            int alCount;

            // The case is chosen from the _shapeID field, not the object's runtime type. Each case
            // casts objShape to its own class, so an ID that does not match the object's class
            // throws InvalidCastException at that cast.
            switch (objShape._shapeID)
            {
                // Plain drawing shapes are copied through their copy constructor, then get both
                // animation pairs. The source's ShowHideOnOff is stored in ShowHideWithinOutSide,
                // and its FlashOnOff in FlashWithinOutside.
                case DrawingObjects.RECTANGLE:
                    ImportedShape = new RectangleShape((RectangleShape)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;
                
                // Follows the same copy-then-animations pattern as the rectangle case.
                case DrawingObjects.ELLIPSE:
                    ImportedShape = new Ellipse((Ellipse)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;
                
                case DrawingObjects.ROUNDRECT:
                    ImportedShape = new RoundRect((RoundRect)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                // Same pattern, applied to a pie.
                case DrawingObjects.PIE:
                    ImportedShape = new Pie((Pie)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                // Same pattern, applied to an arc.
                case DrawingObjects.ARC:
                    ImportedShape = new Arc((Arc)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                // Every one of these button and lamp IDs takes the same BitWizard path: clone, set
                // the target language count, then filter the pressed, released and press task
                // lists one after another.
                case DrawingObjects.BITLAMP:
                case DrawingObjects.BITBUTTON:
                case DrawingObjects.GOTO:
                case DrawingObjects.NEXT:
                case DrawingObjects.PREV:
                case DrawingObjects.GOTOPOPUPSCREEN:
                case DrawingObjects.HIDEPOPUPSCREEN:
				case DrawingObjects.SET:
                case DrawingObjects.RESET:
                case DrawingObjects.TOGGLE:
                case DrawingObjects.WRITEVALUETOTAG:
                case DrawingObjects.ADDVALUETOTAG:
                case DrawingObjects.SUBTRACTVALUEFROMTAG: 
                case DrawingObjects.ADDTAGS:
				case DrawingObjects.SUBTRACTTAGS        :
				case DrawingObjects.PRINT               :
 				case DrawingObjects.NEXT_ALARM          :
				case DrawingObjects.PREV_ALARM          :
				case DrawingObjects.ACKNOWLEDGE_ALARM   :
				case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS :
				case DrawingObjects.MOMENTARY           :


                    // Cleared before the first list is checked, so no value is left over from
                    // another case.
                    IsTaskPresent = false;

                    // The BitWizard copy constructor takes the target application path; the task
                    // arrays it holds are then filtered in place below.
                    ImportedShape = new BitWizard((BitWizard)objShape, ExistingApplPath);

                    ((BitWizard)ImportedShape).NoOfLanguage = LangCount;
                    ((BitWizard)ImportedShape).IndexSimLang = 0;
                    // Only the show/hide settings are carried over for bit buttons; the flash
                    // settings are not copied here.
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    // Starts as an empty array and replaces the pressed list only if that list is
                    // trimmed below.
                    ImportTask1 = new int[0];
                    int i;
                    // The bound NoOfPressedTasks is read again on every pass, so lowering it
                    // inside the loop also shortens the loop.
                    for (i = 0; i < ((BitWizard)ImportedShape).NoOfPressedTasks; i++)
                    {
                        // ScreenNumber and ScreenName follow the last task found present, so
                        // across the three task lists a later present task overrides an earlier
                        // one.
                        IsTaskPresent = AssignDefaultTask(((BitWizard)ImportedShape).PressedTaskID[i]);
                        if (IsTaskPresent == true)
                        {
                            // TaskManagerTasks is indexed directly by the task ID value taken from
                            // the array.
                            objtask = TaskManager.TaskManagerTasks[((BitWizard)ImportedShape).PressedTaskID[i]];
                            ((BitWizard)ImportedShape).ScreenNumber = objtask.ScreenNumber;
                            ((BitWizard)ImportedShape).ScreenName = GetScreenName(objtask.ScreenNumber);
                        }
                        // Worked example: IDs {5, 8, 3}, count 3, with 5 and 8 missing. At i 0, ID
                        // 5 is moved to give {8, 3, 5} with count 2. The step back re-checks slot
                        // 0, where ID 8 is moved to give {3, 5, 8} with count 1. ID 3 is then
                        // kept, the list is trimmed to {3}, and two warnings are added.
                        if (IsTaskPresent == false)
                        {
                            // The ID is saved before RemoveTaskRefrence runs, because after the
                            // move slot i holds the next ID.
                            TasksToRemove = ((BitWizard)ImportedShape).PressedTaskID[i];
                            RemoveTaskRefrence(((BitWizard)ImportedShape).PressedTaskID, i);
                            ((BitWizard)ImportedShape).NoOfPressedTasks = (short)(((BitWizard)ImportedShape).NoOfPressedTasks - 1);
                            // Step back so the entry just shifted into slot i is checked on the
                            // next pass; without this the task after a removed one would be
                            // skipped.
                            i--;
                            // The warning is tagged with the screen name and number passed in by
                            // the caller, not with the ScreenNumber that was just set on the
                            // shape.
                            ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Pressed task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));
                        }
                    }
                    // Entries past NoOfPressedTasks are the removed IDs moved to the end, so only
                    // the first NoOfPressedTasks are copied into a shorter array. For example,
                    // with IDs {7, 9, 4} and 9 absent, the array becomes {7, 4, 9} with count 2,
                    // and is then trimmed to {7, 4}.
                    if (((BitWizard)ImportedShape).NoOfPressedTasks < ((BitWizard)ImportedShape).PressedTaskID.Length)
                    {
                        RemainingTask = ((BitWizard)ImportedShape).NoOfPressedTasks;
                        ImportTask1 = new int[RemainingTask];
                        int j1;
                        for (j1 = 0; j1 < RemainingTask; j1++)
                            ImportTask1[j1] = ((BitWizard)ImportedShape).PressedTaskID[j1];

                        ((BitWizard)ImportedShape).PressedTaskID = ImportTask1;
                    }
                    // The released list goes through the same check, remove and trim steps. The
                    // field is used under the spelling RealeasedTaskID.
                    i = 0;
                    for (; i < ((BitWizard)ImportedShape).NoOfReleaseTasks; i++)
                    {
                        IsTaskPresent = AssignDefaultTask(((BitWizard)ImportedShape).RealeasedTaskID[i]);
                        if (IsTaskPresent == true)
                        {
                            // A present released task also updates ScreenNumber and ScreenName,
                            // overwriting any value set from a pressed task.
                            objtask = TaskManager.TaskManagerTasks[((BitWizard)ImportedShape).RealeasedTaskID[i]];
                            ((BitWizard)ImportedShape).ScreenNumber = objtask.ScreenNumber;
                            ((BitWizard)ImportedShape).ScreenName = GetScreenName(objtask.ScreenNumber);
                        }
                        if (IsTaskPresent == false)
                        {
                            TasksToRemove = ((BitWizard)ImportedShape).RealeasedTaskID[i];
                            RemoveTaskRefrence(((BitWizard)ImportedShape).RealeasedTaskID, i);
                            ((BitWizard)ImportedShape).NoOfReleaseTasks = (short)(((BitWizard)ImportedShape).NoOfReleaseTasks - 1);
                            i--;
                            ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Released task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));
                        }
                    }
                    // The trim only runs when at least one released task was removed; otherwise
                    // the original array is kept.
                    if (((BitWizard)ImportedShape).NoOfReleaseTasks < ((BitWizard)ImportedShape).RealeasedTaskID.Length)
                    {
                        RemainingTask = ((BitWizard)ImportedShape).NoOfReleaseTasks;
                        ImportTask2 = new int[RemainingTask];
                        int j2;
                        for (j2 = 0; j2 < RemainingTask; j2++)
                            ImportTask2[j2] = ((BitWizard)ImportedShape).RealeasedTaskID[j2];

                        ((BitWizard)ImportedShape).RealeasedTaskID = ImportTask2;
                    }
                    i = 0;
                    // The press list is handled last, so a present press task sets the final
                    // ScreenNumber and ScreenName.
                    for (; i < ((BitWizard)ImportedShape).NoOfPressTasks; i++)
                    {
                        IsTaskPresent = AssignDefaultTask(((BitWizard)ImportedShape).PressTaskID[i]);
                        if (IsTaskPresent == true)
                        {
                            objtask = TaskManager.TaskManagerTasks[((BitWizard)ImportedShape).PressTaskID[i]];
                            ((BitWizard)ImportedShape).ScreenNumber = objtask.ScreenNumber;
                            ((BitWizard)ImportedShape).ScreenName = GetScreenName(objtask.ScreenNumber);
                        }
                        if (IsTaskPresent == false)
                        {
                            TasksToRemove = ((BitWizard)ImportedShape).PressTaskID[i];
                            RemoveTaskRefrence(((BitWizard)ImportedShape).PressTaskID, i);
                            ((BitWizard)ImportedShape).NoOfPressTasks = (short)(((BitWizard)ImportedShape).NoOfPressTasks - 1);
                            i--;
                            ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Press task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));

                            // A GOTO object is only dropped when one of its press tasks is
                            // missing; a missing pressed or released task only removes that task.
                            if (objShape._shapeID == DrawingObjects.GOTO)
                                AddObject = false;
                        }
                    }
                    // Same trim as above, for the press list.
                    if (((BitWizard)ImportedShape).NoOfPressTasks < ((BitWizard)ImportedShape).PressTaskID.Length)
                    {
                        RemainingTask = ((BitWizard)ImportedShape).NoOfPressTasks;
                        ImportTask3 = new int[RemainingTask];
                        int j3;
                        for (j3 = 0; j3 < RemainingTask; j3++)
                            ImportTask3[j3] = ((BitWizard)ImportedShape).PressTaskID[j3];

                        ((BitWizard)ImportedShape).PressTaskID = ImportTask3;
                    }

                    ((Rectangular)ImportedShape).getPixelData();

                    break;

                // These two IDs keep every task ID and the source's show/hide settings as cloned;
                // no AssignDefaultTask check is made.
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:

                    // Copy-block buttons are cloned without any task filtering or language
                    // settings.
                    ImportedShape = new BitWizard((BitWizard)objShape, ExistingApplPath);
                    ((Rectangular)ImportedShape).getPixelData();
                    break;

                // Text wizards get the target language count and a zeroed IndexSimLang, plus
                // show/hide only; they have no task filtering.
                case DrawingObjects.TEXTWIZARD:
                    ImportedShape = new TextWizard((TextWizard)objShape);

                    ((TextWizard)ImportedShape).NoOfLanguage = LangCount;
                    ((TextWizard)ImportedShape).IndexSimLang = 0;
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    break;

                // The three display-data kinds copy both the show/hide and flash pairs, like the
                // plain shapes.
                case DrawingObjects.DISPLAYDATACOIL:
                    ImportedShape = new CoilDisplayData((CoilDisplayData)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                case DrawingObjects.DISPLAYDATAREGISTER:
                    ImportedShape = new RegisterDisplayData((RegisterDisplayData)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                case DrawingObjects.DISPLAYDATAREGISTERTEXT:
                    ImportedShape = new RegisterTextDisplayData((RegisterTextDisplayData)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;
                // Pictures are copied through the copy constructor alone, with no separate
                // animation assignments.
                case DrawingObjects.BITMAP:
                    ImportedShape = new Picture((Picture)objShape);
                    break;

                case DrawingObjects.ADVANCEDPICTURE:

                    // FileInfo is used only for its Name, the file name without folders, so the
                    // copy goes straight into the project folder.
                    fInfo = new FileInfo(((AdvancedPicture)objShape).ImageName);

                    // The image file is copied into the project folder only when no file of that
                    // name is already there, so an existing file with the same name is kept and
                    // the new shape points to it.
                    if (!File.Exists(ExistingApplPath + @"\" + fInfo.Name))
                    {
                        // The overwrite flag is true, but this line is only reached when the
                        // target file does not yet exist. File.Copy throws if the source image
                        // path cannot be found.
                        File.Copy(((AdvancedPicture)objShape).ImageName, ExistingApplPath + @"\" + fInfo.Name, true);
                    }

                    // The shape is rebuilt from its corners and the local copy of the image, not
                    // cloned from the source, so only the position and image carry over.
                    ImportedShape = new AdvancedPicture(((AdvancedPicture)objShape).ShapeTL.X, ((AdvancedPicture)(objShape)).ShapeTL.Y,
                        ((AdvancedPicture)(objShape)).ShapeBR.X, ((AdvancedPicture)(objShape)).ShapeBR.Y, ExistingApplPath + @"\" + fInfo.Name);
                    // The source shape's show/hide flag is applied to the new picture before the
                    // binding check below.
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    // Self-assignment; the value was already set on the line above.
                    ImportedShape.ShowHideAnimation = ImportedShape.ShowHideAnimation;
                    // When show/hide animation is on, it is bound to the default register tag with
                    // the limits 0 to 65535, the full unsigned 16-bit range, instead of the
                    // source's tag and limits.
                    if (ImportedShape.ShowHideAnimation)
                    {
                        // The tag comes from CommonConstants.ImportTempDefaultRegTagId rather than
                        // from the source shape.
                        ImportedShape.ShowHideAnimationTagID = CommonConstants.ImportTempDefaultRegTagId;
                        ImportedShape.ShowHideHighLimit = 65535;
                        ImportedShape.ShowHideLowLimit = 0;
                    }
                    break;

                case DrawingObjects.CURSOR:

                    // The cursor image follows the same copy-if-absent rule as the advanced
                    // picture.
                    fInfo = new FileInfo(((AdvancedCursor)objShape).ImageName);

                    if (!File.Exists(ExistingApplPath + @"\" + fInfo.Name))
                    {
                        File.Copy(((AdvancedCursor)objShape).ImageName, ExistingApplPath + @"\" + fInfo.Name, true);
                    }

                    // The cursor is also rebuilt from its corners and the local image path, not
                    // cloned from the source.
                    ImportedShape = new AdvancedCursor(((AdvancedCursor)objShape).ShapeTL.X, ((AdvancedCursor)(objShape)).ShapeTL.Y,
                        ((AdvancedCursor)(objShape)).ShapeBR.X, ((AdvancedCursor)(objShape)).ShapeBR.Y, ExistingApplPath + @"\" + fInfo.Name);
                    // Self-assignment, so the flag keeps whatever the AdvancedCursor constructor
                    // set. Unlike the picture case, the source shape's show/hide settings are not
                    // copied.
                    ImportedShape.ShowHideAnimation = ImportedShape.ShowHideAnimation;
                    if (ImportedShape.ShowHideAnimation)
                    {
                        // The same default tag and limits of 0 to 65535 are used as in the picture
                        // case.
                        ImportedShape.ShowHideAnimationTagID = CommonConstants.ImportTempDefaultRegTagId;
                        ImportedShape.ShowHideHighLimit = 65535;
                        ImportedShape.ShowHideLowLimit = 0;
                        // ShowHideWithinOutSide is set to 0x01 only when animation is on.
                        ImportedShape.ShowHideWithinOutSide = 0x01;
                    }
                    break;

                // Word buttons get the language count in their CommonProperties, then have the
                // task lists of every state filtered.
                case DrawingObjects.WORDBUTTON:

                    // CommonProperties is read, changed and written back as a whole, as a struct
                    // copy must be for the change to reach the shape.
                    ImportedShape = new WordWizard((WordWizard)objShape, ExistingApplPath);
                    WordWizard.CommonProperties comProp = ((WordWizard)ImportedShape).ComProp;
                    comProp.sNoOfLang = LangCount;
                    ((WordWizard)ImportedShape).ComProp = comProp;
                    ((WordWizard)ImportedShape).IndexSimLang = 0;

                    // The number of states in ComProp sizes the staging array; each state has its
                    // own task lists and counts in TaskList4EachState.
                    TemplateButtonWord = ((WordWizard)ImportedShape).ComProp.btNoOfStates;

                    // A state that loses no task leaves its slot null, since the slot is only
                    // filled by a trim.
                    ImportTask = new int[TemplateButtonWord][];
                    int NoOfState;
                    for (NoOfState = 0; NoOfState < TemplateButtonWord; NoOfState++)
                    {
                        // Both values are reset at the start of each state, so nothing carries
                        // over from the previous state's lists.
                        IsTaskPresent = false;
                        RemainingTask = 0;
                        int TaskIndex;
                        // The per-state count in TaskList4EachState bounds the loop and is lowered
                        // inside it, just as in the bit button loops.
                        for (TaskIndex = 0; TaskIndex < ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressedTasks; TaskIndex++)
                        {
                            // Unlike the bit button path, a present task here does not change any
                            // screen number or name on the shape.
                            IsTaskPresent = AssignDefaultTask(((WordWizard)ImportedShape).PressedTaskID[NoOfState][TaskIndex]);
                            if (IsTaskPresent == false)
                            {
                                TasksToRemove = ((WordWizard)ImportedShape).PressedTaskID[NoOfState][TaskIndex];
                                // The overload with a state index moves the ID only within row
                                // NoOfState.
                                RemoveTaskRefrence(((WordWizard)ImportedShape).PressedTaskID, NoOfState, TaskIndex);
                                ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressedTasks--;
                                // Steps back so the entry shifted into this slot is checked next.
                                TaskIndex--;
                                ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Pressed task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));
                            }
                        }
                        // ImportTask[NoOfState] is reassigned by each of the three trims below; it
                        // is only a staging slot, and each trimmed array is stored on the shape
                        // straight away.
                        if (((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressedTasks < ((WordWizard)ImportedShape).PressedTaskID[NoOfState].Length)
                        {
                            // The row is cut to the lowered count, dropping the moved IDs at its
                            // end.
                            RemainingTask = ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressedTasks;
                            ImportTask[NoOfState] = new int[RemainingTask];
                            for (usTask = 0; usTask < RemainingTask; usTask++)
                                ImportTask[NoOfState][usTask] = ((WordWizard)ImportedShape).PressedTaskID[NoOfState][usTask];

                            ((WordWizard)ImportedShape).PressedTaskID[NoOfState] = ImportTask[NoOfState];
                        }
                        // Released tasks of this state are checked the same way, after the pressed
                        // tasks.
                        for (TaskIndex = 0; TaskIndex < ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfReleaseTasks; TaskIndex++)
                        {
                            // The array name here is ReleasedTaskID, not the BitWizard spelling.
                            IsTaskPresent = AssignDefaultTask(((WordWizard)ImportedShape).ReleasedTaskID[NoOfState][TaskIndex]);
                            if (IsTaskPresent == false)
                            {
                                TasksToRemove = ((WordWizard)ImportedShape).ReleasedTaskID[NoOfState][TaskIndex];
                                RemoveTaskRefrence(((WordWizard)ImportedShape).ReleasedTaskID, NoOfState, TaskIndex);
                                ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfReleaseTasks--;
                                TaskIndex--;
                                ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Released task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));
                            }
                        }
                        if (((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfReleaseTasks < ((WordWizard)ImportedShape).ReleasedTaskID[NoOfState].Length)
                        {
                            RemainingTask = ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfReleaseTasks;
                            ImportTask[NoOfState] = new int[RemainingTask];
                            for (usTask = 0; usTask < RemainingTask; usTask++)
                                ImportTask[NoOfState][usTask] = ((WordWizard)ImportedShape).ReleasedTaskID[NoOfState][usTask];

                            ((WordWizard)ImportedShape).ReleasedTaskID[NoOfState] = ImportTask[NoOfState];
                        }
                        // Press tasks of this state are checked last. A missing one removes only
                        // that task; AddObject is never cleared for word buttons.
                        for (TaskIndex = 0; TaskIndex < ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressTasks; TaskIndex++)
                        {
                            IsTaskPresent = AssignDefaultTask(((WordWizard)ImportedShape).PressTaskID[NoOfState][TaskIndex]);
                            if (IsTaskPresent == false)
                            {
                                TasksToRemove = ((WordWizard)ImportedShape).PressTaskID[NoOfState][TaskIndex];
                                RemoveTaskRefrence(((WordWizard)ImportedShape).PressTaskID, NoOfState, TaskIndex);
                                ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressTasks--;
                                TaskIndex--;
                                ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Press task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));
                            }
                        }
                        // If nothing was removed, the count still equals the row length and the
                        // row is left as it was.
                        if (((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressTasks < ((WordWizard)ImportedShape).PressTaskID[NoOfState].Length)
                        {
                            RemainingTask = ((WordWizard)ImportedShape).TaskList4EachState[NoOfState].sNoOfPressTasks;
                            ImportTask[NoOfState] = new int[RemainingTask];
                            for (usTask = 0; usTask < RemainingTask; usTask++)
                                ImportTask[NoOfState][usTask] = ((WordWizard)ImportedShape).PressTaskID[NoOfState][usTask];

                            ((WordWizard)ImportedShape).PressTaskID[NoOfState] = ImportTask[NoOfState];
                        }
                    }

                    ((Rectangular)ImportedShape).getPixelData();
                    break;

                // Word lamps get the language count and a zeroed IndexSimLang but keep every task
                // ID, with no AssignDefaultTask check.
                case DrawingObjects.WORDLAMP:

                    ImportedShape = new WordWizard((WordWizard)objShape, ExistingApplPath);
                    WordWizard.CommonProperties ComProp2 = ((WordWizard)ImportedShape).ComProp;
                    ComProp2.sNoOfLang = LangCount;
                    ((WordWizard)ImportedShape).ComProp = ComProp2;
                    ((WordWizard)ImportedShape).IndexSimLang = 0;

                    ((Rectangular)ImportedShape).getPixelData();

                    break;

                case DrawingObjects.GROUP:
                    // The group copy constructor also receives the project path. The loop below
                    // walks the children of this copy, not those of objShape.
                    ImportedShape = new Group((Group)objShape, ExistingApplPath);
                    // objtemp is only a holder for the filtered lists, which then replace the
                    // group's lists.
                    Group objtemp = new Group();
                    // The child count is read from the copy's list, which is only replaced after
                    // the loop, so removing children does not disturb the index.
                    for (alCount = 0; alCount < ((Group)ImportedShape).ShapesInGroup.Count; alCount++)
                    {

                        // Children are converted recursively, each with its own flag, so a child
                        // that clears it is left out without affecting the others or the group.
                        Boolean AddChild = true;
                        // Each child goes through the same switch, so nested groups are converted
                        // at every depth.
                        Shape ObjShape = GetImportedShape((Shape)((Group)ImportedShape).ShapesInGroup[alCount], ExistingApplPath, ScreenName, ScreenNumber, ImportErrorsList, ref AddChild, LangCount);
                        if (AddChild)
                        {
                            // The child shape and its two relative corner entries are copied at
                            // the same index so the three lists stay aligned after children are
                            // dropped.
                            objtemp.ShapesInGroup.Add(ObjShape);
                            objtemp.RelativeBottomRight.Add(((Group)ImportedShape).RelativeBottomRight[alCount]);
                            objtemp.RelativeTopLeft.Add(((Group)ImportedShape).RelativeTopLeft[alCount]);
                        }
                    }

                    ((Group)ImportedShape).ShapesInGroup = objtemp.ShapesInGroup;
                    ((Group)ImportedShape).RelativeBottomRight = objtemp.RelativeBottomRight;
                    ((Group)ImportedShape).RelativeTopLeft = objtemp.RelativeTopLeft;

                    break;

                // Lines and polylines copy both animation pairs.
                case DrawingObjects.LINE:
                    ImportedShape = new Line((Line)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                case DrawingObjects.POLYLINE:
                    ImportedShape = new PolyLine((PolyLine)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                // Analog meters take the target language count and reset IndexOfSimulation to 0,
                // with show/hide only.
                case DrawingObjects.ANALOGMETER:
                    ImportedShape = new AnalogMeter((AnalogMeter)objShape);

                    ((AnalogMeter)ImportedShape).NoOfLanguage = LangCount;
                    ((AnalogMeter)ImportedShape).IndexOfSimulation = 0;
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;

                    break;

                case DrawingObjects.ADVANGMETER:

                    // The advanced meter is set up the same way as the analog meter.
                    ImportedShape = new AdvancedAnalogMeter((AdvancedAnalogMeter)objShape);
                    ((AdvancedAnalogMeter)ImportedShape).NoOfLanguage = LangCount;
                    ((AdvancedAnalogMeter)ImportedShape).IndexOfSimulation = 0;
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;

                    break;

                // Bar graphs and scales copy show/hide only, with no flash settings.
                case DrawingObjects.ADVBARGRAPH:
                    ImportedShape = new AdvancedSingleBargraph((AdvancedSingleBargraph)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    break;

                case DrawingObjects.SCALE:

                    ImportedShape = new Scale((Scale)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    break;

                case DrawingObjects.KEYPAD:

                    // Keypads are copied through the copy constructor only.
                    ImportedShape = new Keypad((Keypad)objShape);
                    break;

                // Date and time objects copy both animation pairs.
                case DrawingObjects.DATE:

                    ImportedShape = new Date((Date)objShape);

                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;

                    break;

                case DrawingObjects.TIME:
                    ImportedShape = new Time((Time)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                // The single bar graph copies show/hide only.
                case DrawingObjects.SINGLEBARGRAPH:
                    ImportedShape = new SingleBargraph((SingleBargraph)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    break;

                case DrawingObjects.MULTIPLEBARGRAPH:
                    // The multiple bar graph sets the language count through NoOfLanguage and
                    // resets SimulationIndex, not IndexOfSimulation.
                    ImportedShape = new BarGraph((BarGraph)objShape);
                    ((BarGraph)ImportedShape).NoOfLanguage = LangCount;
                    ((BarGraph)ImportedShape).SimulationIndex = 0;
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    break;

                case DrawingObjects.TEXTOBJECT:
                    // Text objects copy both animation pairs.
                    ImportedShape = new TextObject((TextObject)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    break;

                case DrawingObjects.TREND:
                    // Trends get the language count and a zeroed SimulationIndex; no animation
                    // settings are assigned here.
                    ImportedShape = new Trend((Trend)objShape);
                    ((Trend)ImportedShape).NoOfLanguage = LangCount;
                    ((Trend)ImportedShape).SimulationIndex = 0;
                    break;

                case DrawingObjects.DATAENTRYREGISTER:
                    // Register data entries copy both animation pairs, then check their press
                    // tasks.
                    ImportedShape = new RegisterDataEntry((RegisterDataEntry)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    // The loop variable i is reused from the bit button case; C# scoping allows
                    // this because i is declared in the enclosing switch block.
                    for (i = 0; i < ((RegisterDataEntry)ImportedShape).NoOfPressTasks; i++)
                    {
                        IsTaskPresent = AssignDefaultTask(((RegisterDataEntry)ImportedShape).PressTaskID[i]);
                        if (IsTaskPresent == true)
                        {
                            // A present task sets PopUpScreenNumber from that task. Each later
                            // present task overwrites it, so the last present one wins.
                            objtask = TaskManager.TaskManagerTasks[((RegisterDataEntry)ImportedShape).PressTaskID[i]];
                            ((RegisterDataEntry)ImportedShape).PopUpScreenNumber = objtask.ScreenNumber;

                        }
                        if (IsTaskPresent == false)
                        {
                            // Saved before the move, for the warning record below.
                            TasksToRemove = ((RegisterDataEntry)ImportedShape).PressTaskID[i];
                            RemoveTaskRefrence(((RegisterDataEntry)ImportedShape).PressTaskID, i);
                            ((RegisterDataEntry)ImportedShape).NoOfPressTasks = (short)(((RegisterDataEntry)ImportedShape).NoOfPressTasks - 1);
                            i--;
                            // The warning is labelled "Pressed task" although it comes from the
                            // PressTaskID list.
                            ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Pressed task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));

                            // Any missing press task drops the whole data-entry object. The
                            // removed ID is moved to the end but the array is not trimmed here;
                            // only NoOfPressTasks is lowered.
                            AddObject = false;
                        }
                    }

                    break;
                case DrawingObjects.DATAENTRYCOIL:
                    // Coil data entries follow the same rules as register data entries: the popup
                    // screen number comes from a present task, and any missing one clears
                    // AddObject.
                    ImportedShape = new CoilDataEntry((CoilDataEntry)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;
                    for (i = 0; i < ((CoilDataEntry)ImportedShape).NoOfPressTasks; i++)
                    {
                        IsTaskPresent = AssignDefaultTask(((CoilDataEntry)ImportedShape).PressTaskID[i]);
                        if (IsTaskPresent == true)
                        {
                            objtask = TaskManager.TaskManagerTasks[((CoilDataEntry)ImportedShape).PressTaskID[i]];
                            ((CoilDataEntry)ImportedShape).PopUpScreenNumber = objtask.ScreenNumber;
                        }
                        if (IsTaskPresent == false)
                        {
                            TasksToRemove = ((CoilDataEntry)ImportedShape).PressTaskID[i];
                            RemoveTaskRefrence(((CoilDataEntry)ImportedShape).PressTaskID, i);
                            ((CoilDataEntry)ImportedShape).NoOfPressTasks = (short)(((CoilDataEntry)ImportedShape).NoOfPressTasks - 1);
                            i--;
                            ImportErrorsList.Add(FillErrorStructure(ScreenName, ScreenNumber, TasksToRemove, "Pressed task", Convert.ToByte(ErrorType.NONE), (byte)WarningType.TASK_NOT_IMPORTED));

                            // Once cleared, AddObject stays false even if later tasks in the list
                            // are present.
                            AddObject = false;
                        }
                    }

                    break;

                case DrawingObjects.ASCIIKEYPAD:

                    // The ASCII, custom and tagged keypads are each copied through their copy
                    // constructor only.
                    ImportedShape = new AsciiKeypad((AsciiKeypad)objShape);
                    break;

                case DrawingObjects.CUSTOMKEYPAD:

                    ImportedShape = new CustomKeypad((CustomKeypad)objShape);
                    break;

                case DrawingObjects.KEYPADWITHTAG:

                    ImportedShape = new KeypadWithTag((KeypadWithTag)objShape);
                    break;

                case DrawingObjects.ALARM:
                    // Alarm windows copy both animation pairs and also call getPixelData on the
                    // copy.
                    ImportedShape = new NewAlarmWindow((NewAlarmWindow)objShape);
                    ImportedShape.ShowHideAnimation = objShape.ShowHideAnimation;
                    ImportedShape.ShowHideWithinOutSide = objShape.ShowHideOnOff;
                    ImportedShape.FlashAnimation = objShape.FlashAnimation;
                    ImportedShape.FlashWithinOutside = objShape.FlashOnOff;

                    ((Rectangular)ImportedShape).getPixelData();
                    break;

                case DrawingObjects.HISTORICALTRENDS:
                    // Historical and XY trends set the language count and reset SimulationIndex,
                    // like the plain trend.
                    ImportedShape = new HistoricalTrend((HistoricalTrend)objShape);
                    ((HistoricalTrend)ImportedShape).NoOfLanguage = LangCount;
                    ((HistoricalTrend)ImportedShape).SimulationIndex = 0;
                    break;

                case DrawingObjects.XYTREND:
                    ImportedShape = new XYTrend((XYTrend)objShape);
                    ((XYTrend)ImportedShape).NoOfLanguage = LangCount;
                    ((XYTrend)ImportedShape).SimulationIndex = 0;
                    break;

                case DrawingObjects.SPEEDOMETER:
                    // Speedometers set the language count and reset IndexOfSimulation; no
                    // animation settings are assigned.
                    ImportedShape = new SpeedoMeter((SpeedoMeter)objShape);

                    ((SpeedoMeter)ImportedShape).NoOfLanguage = LangCount;
                    ((SpeedoMeter)ImportedShape).IndexOfSimulation = 0;

                    break;

                case DrawingObjects.EMAILLOG:

                    // Email log objects are copied through their copy constructor only.
                    ImportedShape = new EmailLog((EmailLog)objShape);
                    break;
            }

            // Callers need both the returned shape and AddObject to decide whether to keep the
            // object.
            return ImportedShape;
        }

        /// <summary>
        /// Returns true only when a screen with this number exists, is a keypad popup, and reports
        /// a keypad-with-tag object. Returns false for any other screen type or an unknown number.
        /// </summary>
        public bool IsKeypadWithTagObject_Defined(int ScreenNumber)
        {
            // A linear scan over every screen in _scrManagerScreens.
            for (int scount = 0; scount < _scrManagerScreens.Count; scount++)
            {
                if (_scrManagerScreens[scount].ScreenNumber == ScreenNumber)
                {
                    // A matching screen that is not a keypad popup does not end the scan, so a
                    // later screen with the same number can still match.
                    if (_scrManagerScreens[scount].Prizm3ScreenStructure._BasePopupType == (int)POPUPTYPE.KEYPAD_POPUP)
                    {
                        // The answer comes from that screen's own IsKeypadWithTagObject_Defined
                        // method.
                        return _scrManagerScreens[scount].IsKeypadWithTagObject_Defined();
                    }
                }
            }
            // Reached when no screen has this number or none of the matches is a keypad popup.
            return false;
        }


        /// <summary>
        /// Moves the entry at taskId to the end of the array by swapping it forward one place at a
        /// time, so the entries after it shift down by one and keep their order. The array length
        /// never changes; callers lower the matching count and trim the array afterwards. If taskId
        /// is already the last index there is nothing to move.
        /// </summary>
        void RemoveTaskRefrence(int[] TaskListInfo, int taskId)
        {
            int arTemp = 0;
            // When taskId is the last index, the entry is already at the end. Without this return
            // the loop below would also run zero times.
            if ((taskId + 1) == TaskListInfo.Length)
                return;
            // Example: {2, 6, 1, 3} with taskId 0. The swaps give {6, 2, 1, 3}, then {6, 1, 2, 3},
            // then {6, 1, 3, 2}.
            for (int i = taskId; i < (TaskListInfo.Length - 1); i++)
            {
                arTemp = TaskListInfo[i];
                TaskListInfo[i] = TaskListInfo[i + 1];
                TaskListInfo[i + 1] = arTemp;
            }
        }

        /// <summary>
        /// Same move-to-end as the one-dimensional overload, applied to the state row selected by
        /// count. When taskId is the last index the loop simply does not run, so no early return is
        /// needed.
        /// </summary>
        void RemoveTaskRefrence(int[][] TaskListInfo, int count, int taskId)
        {
            int arTemp = 0;
            // Only row count is changed; the other state rows are left untouched.
            for (int i = taskId; i < (TaskListInfo[count].Length - 1); i++)
            {
                arTemp = TaskListInfo[count][i];
                TaskListInfo[count][i] = TaskListInfo[count][i + 1];
                TaskListInfo[count][i + 1] = arTemp;
            }
        }

        /// <summary>
        /// Builds one warning record. The task source label, such as "Pressed task", is stored in
        /// strScreenNotDefined.
        /// </summary>
        public CommonConstants.ErrorInfo FillErrorStructure(string ScreenName, ushort ScreenNumber, int taskId, string TaskSource, byte pErrorType, byte pWarningType)
        {
            // Declared without new, so every field must be assigned below before the value can be
            // returned.
            CommonConstants.ErrorInfo ErrInfo;

            ErrInfo.usScreenNumber = ScreenNumber;
            ErrInfo.strScreenName = ScreenName;
            // The int ID is cast to uint, so a negative value would wrap to a large number.
            ErrInfo.uiErrorSourceID = (uint)taskId;
            // TaskName looks the ID up in TaskManager, so the task must still be present there
            // when this is called.
            ErrInfo.strErrorSourceName = TaskName(taskId);
            ErrInfo.btErrorType = pErrorType;
            ErrInfo.btWarningType = pWarningType;
            ErrInfo.strScreenNotDefined = TaskSource;


            return ErrInfo;
        }

        /// <summary>
        /// Returns a display name only for the two block copy task codes. Every other task code
        /// gives an empty string.
        /// </summary>
        public string TaskName(int pTaskID)
        {
            // Starts empty, so any code with no case below returns "".
            String Name = "";

            // Here the ID is first mapped to a list index by GetTaskIDIndex before the task is
            // read.
            int iIndex = TaskManager.GetTaskIDIndex(pTaskID);
            Task objTask = TaskManager.TaskManagerTasks[iIndex];
            // The stored task code is cast to the TaskCode enum before the switch.
            switch (((TaskCode)objTask.TaskCode))
            {
                case TaskCode.CopyPLCBlockToRecipe:
                    Name = "Copy PLC to HMI";
                    break;
                case TaskCode.CopyRecipeToPLCBlock:
                    Name = "Copy HMI Block to HMI/PLC Block";
                    break;
            }
            return Name;
        }

        /// <summary>
        /// Gathers the screens associated with each imported screen, without duplicates. Each list
        /// entry is converted to an int screen number.
        /// </summary>
        public ArrayList GetAssociatedTemplateScreenInfo(ArrayList listImportScreens)
        {
            // Collects Screen objects, not screen numbers.
            ArrayList listTemplateScreen = new ArrayList();

            Screen oImportedScreen;
            Screen objAssScreen;
            for (int impCount = 0; impCount < listImportScreens.Count; impCount++)
            {
                // Each entry can be a boxed number or a numeric string, since Convert.ToInt32
                // accepts both.
                oImportedScreen = GetImportScreenData(Convert.ToInt32(listImportScreens[impCount]));

                byte btScreenType = Convert.ToByte(oImportedScreen.ScreenType);
                // Keeps the top two bits of the screen type byte. Neither this value nor
                // valIndexAssScreen is used further here.
                btScreenType >>= 6;

                // Walks every screen number listed as associated with this imported screen.
                for (int assScreenCount = 0; assScreenCount < oImportedScreen.AsscoiatedScreenNumberList.Count; assScreenCount++)
                {
                    int valIndexAssScreen = -1;

                    // Each associated number is loaded through GetImportScreenData, the same
                    // lookup used for the imported screen.
                    objAssScreen = GetImportScreenData(Convert.ToInt32(oImportedScreen.AsscoiatedScreenNumberList[assScreenCount]));
                    valIndexAssScreen = GetAssociatedScreenIndex(objAssScreen.ScreenNumber);
                    // Duplicates are matched on both name and number, so one screen linked from
                    // several imported screens is added once.
                    if (!IsTemplateScreenPresent(listTemplateScreen, objAssScreen))
                    {
                        // An associated screen is added the first time it is seen, so the list
                        // keeps first-seen order.
                        listTemplateScreen.Add(objAssScreen);
                    }
                }
            }
            return listTemplateScreen;
        }

        /// <summary>
        /// Scans the whole list even after a match is found. Returns false on an empty list.
        /// </summary>
        public bool IsTemplateScreenPresent(ArrayList objTemplateList, Screen objAssScreen)
        {
            // Walks every entry, casting each one to Screen.
            Screen objScreen;
            bool isScreenPresent = false;
            for (int count = 0; count < objTemplateList.Count; count++)
            {
                objScreen = (Screen)objTemplateList[count];
                // Both name and number must be equal for a match; a screen with the same number
                // but a different name counts as new.
                if (objScreen.ScreenName == objAssScreen.ScreenName && objScreen.ScreenNumber == objAssScreen.ScreenNumber)
                    isScreenPresent = true;
            }
            return isScreenPresent;
        }

        /// <summary>
        /// Returns a ScreenInfo built by FillScreenInfo for each screen whose type byte equals
        /// Template exactly. objSavScrInf is not used.
        /// </summary>
        public ArrayList GetTemplateScreenInformation()
        {
            ArrayList listTemplateScreen = new ArrayList();

            CommonConstants.ScreenInfo objSavScrInf = new CommonConstants.ScreenInfo();

            for (int scrCount = 0; scrCount < _scrManagerScreens.Count; scrCount++)
            {
                // The type byte is compared whole, so a byte with any other bits set does not
                // equal Template.
                byte btScreenType = Convert.ToByte(_scrManagerScreens[scrCount].ScreenType);
                if (btScreenType == Convert.ToByte(ScreenType.Template))
                    listTemplateScreen.Add(FillScreenInfo(scrCount));
            }
            // Entries follow the order of _scrManagerScreens; an empty list is returned when no
            // screen is a template.
            return listTemplateScreen;
        }
    }
}
