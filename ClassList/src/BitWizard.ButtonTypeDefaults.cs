/*
 * Fills in the default caption, press/release tasks and descriptive label of a button shape,
 * chosen by the value already held in _shapeID. The four setters split the button kinds into
 * alarm, recipe, navigation and simple (bit, register and print) groups. Each matched case follows
 * the same sequence: it sizes the press-task array, writes one caption into caption slots 0 to 8,
 * registers the button's action with TaskManager and keeps the returned ID, then stamps the object
 * type and ShapeID. Every call registers new tasks, so calling a setter twice for one shape adds a
 * second set of tasks. The caption length and character arrays must already exist with at least
 * nine entries, because the loops index them directly.
 */
using System;


namespace ClassList
{
    public partial class BitWizard : Rectangular
    {


        /// <summary>
        /// Sets alarm-navigation button defaults. Each of the four alarm cases registers one
        /// KeySpecificTask that carries a different KeyTaskCode. An unmatched _shapeID leaves every
        /// field except the language count unchanged.
        /// </summary>
        private void SetAlarmButtonsDefaultProperties()
        {
            // The language count comes from the global language list and is refreshed on every
            // call. Convert.ToInt16 throws OverflowException if the list ever holds more than
            // 32767 entries.
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // _shapeID must be set before this call, because it alone picks the case. No other
            // field is read to choose the branch.
            switch (_shapeID)
            {
                case DrawingObjects.NEXT_ALARM:
                    // Each alarm button gets exactly one press task, so the ID array is recreated
                    // with a single slot. Any array held from earlier is discarded.
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    // The caption is copied into slots 0 to 8 whatever _bitwizardNoOfLang holds,
                    // so every language slot starts with the same text. Each pass allocates a new
                    // character array sized to the caption before filling it.
                    for (int i = 0; i < 9; i++)
                    {
                        // Caption lengths are stored as bytes, so Convert.ToByte throws
                        // OverflowException for a caption longer than 255 characters. This rule
                        // applies to every caption loop in the file.
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.NextAlarm.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        // The character array must be created at the caption's length first,
                        // because StringToUShortArray writes into the array passed in rather than
                        // returning one.
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.NextAlarm), _bitwizardOnTxtChar[i]);
                    }
                    // The key code is converted to a byte and then to a short. A KeyTaskCode value
                    // outside 0 to 255 would therefore throw before the task is added. The fixed 0
                    // fills the second AddTask argument.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToInt16(Convert.ToByte(KeyTaskCode.NextAlarm)));
                    // Every case in this file writes the same object type value 61 to the EV3
                    // shape. The button kind is told apart only by ShapeID and the registered
                    // tasks.
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    // ShapeID is reassigned through its property to the same value the switch
                    // matched on.
                    ShapeID = Convert.ToByte(DrawingObjects.NEXT_ALARM);
                    // _bitwizardTask holds the readable action name, kept separately from the
                    // on-screen caption.
                    _bitwizardTask = CommonConstants.NextAlarm;
                    break;
                case DrawingObjects.PREV_ALARM:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.PrevAlarm.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.PrevAlarm), _bitwizardOnTxtChar[i]);
                    }
                    // Same pattern as the next-alarm case, with PreviousAlarm as the key code.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToInt16(Convert.ToByte(KeyTaskCode.PreviousAlarm)));
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.PREV_ALARM);
                    _bitwizardTask = CommonConstants.PrevAlarm;
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALARM:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.AckAlarm.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.AckAlarm), _bitwizardOnTxtChar[i]);
                    }
                    // Registers the single-alarm acknowledge key code.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToInt16(Convert.ToByte(KeyTaskCode.AcknowledgeAlarm)));
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.ACKNOWLEDGE_ALARM);
                    // The label uses CommonConstants.AcknowledgeAlarm while the caption above uses
                    // CommonConstants.AckAlarm. The shown text and the stored action name
                    // therefore come from two separate constants.
                    _bitwizardTask = CommonConstants.AcknowledgeAlarm;
                    break;
                case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.AckAllAlarms.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.AckAllAlarms), _bitwizardOnTxtChar[i]);
                    }
                    // Registers the acknowledge-all key code. The caption and label again come
                    // from two different constants.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.KeySpecificTask, Convert.ToInt16(0), Convert.ToInt16(Convert.ToByte(KeyTaskCode.AcknowledgeAllAlarms)));
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.ACKNOWLEDGE_ALL_ALARMS);
                    _bitwizardTask = CommonConstants.AcknowledgeAllAlarms;
                    break;
                // Shape IDs outside the four alarm buttons fall through with no tasks added.
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets recipe-copy button defaults. One case copies a PLC block into the recipe and the
        /// other copies the recipe back to a PLC block.
        /// </summary>
        private void SetRecipeButtonDefaultProperties()
        {
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // Both tag IDs are set to -1 before the switch, so even an unmatched shape ID leaves
            // them at -1.
            _bwTagID1 = -1;
            _bwTagID2 = -1;
            switch (_shapeID)
            {
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.CopyPLCToPrizm.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.CopyPLCToPrizm), _bitwizardOnTxtChar[i]);
                    }
                    // Registers the PLC-to-recipe copy with two Int32 zeros and an Int16 value of
                    // 1. This overload differs from the two-argument one used by the bit and
                    // register buttons.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.CopyPLCBlockToRecipe, Convert.ToInt32(0), Convert.ToInt32(0), Convert.ToInt16(1));
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK);
                    // The label is the same constant used as the caption.
                    _bitwizardTask = Convert.ToString(CommonConstants.CopyPLCToPrizm);

                    break;
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.CopyPrizmToPLC.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.CopyPrizmToPLC), _bitwizardOnTxtChar[i]);
                    }
                    // The reverse copy uses the same argument pattern as the case above, with only
                    // the task code changed.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.CopyRecipeToPLCBlock, Convert.ToInt32(0), Convert.ToInt32(0), Convert.ToInt16(1));
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK);
                    _bitwizardTask = Convert.ToString(CommonConstants.CopyPrizmToPLC);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets screen-navigation button defaults. These cover go-to, next, previous, show-popup
        /// and hide-popup.
        /// </summary>
        private void SetNavigationButtonDefaultProperties()
        {
            // Both locals stay 0 and are passed as the third and fourth AddTask arguments for the
            // go-to and popup tasks.
            UInt16 screenno = 0;
            UInt16 taskvalueid = 0;
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            switch (_shapeID)
            {
                case DrawingObjects.GOTO:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        // For "GoTo", each of the nine slots gets length 4 and a four-element
                        // UInt16 array.
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("GoTo".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("GoTo"), _bitwizardOnTxtChar[i]);
                    }
                    // The target screen argument is _bitwizardScreenNo, as read at the time of the
                    // call. The popup case below passes ScreenNumber instead.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.GoToScreen, _bitwizardScreenNo, screenno, taskvalueid);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.GOTO);
                    // The label "GoTo Screen" is longer than the caption "GoTo".
                    _bitwizardTask = Convert.ToString("GoTo Screen");
                    break;
                case DrawingObjects.NEXT:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Next".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Next"), _bitwizardOnTxtChar[i]);
                    }
                    // Next-screen and previous-screen tasks are added with the task code alone and
                    // take no screen arguments.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.GoToNextScreen);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.NEXT);
                    _bitwizardTask = Convert.ToString("Goto Next Screen");
                    break;
                case DrawingObjects.PREV:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Previous".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Previous"), _bitwizardOnTxtChar[i]);
                    }
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPreviousScreen);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.PREV);
                    _bitwizardTask = Convert.ToString("Goto Previous Screen");
                    break;
                //Task Popup
                case DrawingObjects.GOTOPOPUPSCREEN:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Popup".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Popup"), _bitwizardOnTxtChar[i]);
                    }
                    // The popup task receives ScreenNumber followed by the two zero locals.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, ScreenNumber, screenno, taskvalueid);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.GOTOPOPUPSCREEN);
                    _bitwizardTask = Convert.ToString("Goto Popup Screen");
                    break;
                case DrawingObjects.HIDEPOPUPSCREEN:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        // The hide-popup caption is the single character "X", so each slot holds a
                        // one-element array.
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("X".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("X"), _bitwizardOnTxtChar[i]);
                    }
                    // This task is added with its code only.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.HidePopUpScreen);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.HIDEPOPUPSCREEN);
                    // This case assigns no _bitwizardTask, so the label keeps whatever value it
                    // held before the call.
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets defaults for bit buttons (set, reset, momentary, toggle, hold), register-arithmetic
        /// buttons and the print button. Most cases add a task with -1 as the second argument and
        /// then write a default tag into that task.
        /// </summary>
        private void SetSimpleButtonDefaultProperties()
        {
            _bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            switch (_shapeID)
            {
                case DrawingObjects.SET:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Set".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Set"), _bitwizardOnTxtChar[i]);
                    }
                    // The task is created with -1 as its second argument. The default bit tag is
                    // written into Tag1 afterwards.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.TurnBitOn, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.SET);
                    _bitwizardTask = Convert.ToString("Turn Bit On");
                    // GetTaskIDIndex turns the stored task ID into an index into TaskManagerTasks.
                    // This lookup must come after AddTask, because the ID only exists once the
                    // task is added.
                    int taskIndex = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    // The new task gets the default bit tag, so the button acts on a tag from the
                    // start.
                    TaskManager.TaskManagerTasks[taskIndex].Tag1 = CommonConstants.DefaultBitTagId;
                    break;

                case DrawingObjects.RESET:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Reset".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Reset"), _bitwizardOnTxtChar[i]);
                    }
                    // Same as the set case, but with TurnBitOff.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.TurnBitOff, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.RESET);
                    _bitwizardTask = Convert.ToString("Turn Bit Off");
                    int taskIndex1 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex1].Tag1 = CommonConstants.DefaultBitTagId;
                    break;
                case DrawingObjects.MOMENTARY:
                    _bitwizardNoOfPressTasks = 1;
                    // Only the momentary button fills _bitwizardReleaseTaskID. The other cases
                    // leave both the release array and its count as they were.
                    _bitwizardNoOfReleaseTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    _bitwizardReleaseTaskID = new int[_bitwizardNoOfReleaseTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Momentary".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Momentary"), _bitwizardOnTxtChar[i]);
                    }
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.TurnBitOn, -1);
                    // On press the bit turns on and on release it turns off. Both tasks must point
                    // at the same tag, as set below.
                    _bitwizardReleaseTaskID[0] = TaskManager.AddTask(TaskCode.TurnBitOff, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.MOMENTARY);
                    _bitwizardTask = Convert.ToString("Momentary Bit");
                    // The taskIndex2 variable is reused. The press task and then the release task
                    // are each looked up and given DefaultBitTagId.
                    int taskIndex2 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex2].Tag1 = CommonConstants.DefaultBitTagId;
                    taskIndex2 = TaskManager.GetTaskIDIndex(_bitwizardReleaseTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex2].Tag1 = CommonConstants.DefaultBitTagId;
                    break;
                case DrawingObjects.TOGGLE:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Toggle".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Toggle"), _bitwizardOnTxtChar[i]);
                    }
                    // A single ToggleBit task flips the bit on each press, so no release task is
                    // needed.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.ToggleBit, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.TOGGLE);
                    _bitwizardTask = Convert.ToString("Toggle Bit");
                    int taskIndex3 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex3].Tag1 = CommonConstants.DefaultBitTagId;
                    break;
                case DrawingObjects.HOLDON:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Hold On".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Hold On"), _bitwizardOnTxtChar[i]);
                    }
                    // The hold-on button registers no task. Its one press-task slot keeps the int
                    // default of 0.
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.HOLDON);
                    _bitwizardTask = Convert.ToString("Hold On");
                    break;

                // Hold-off follows the hold-on pattern: a caption, the object type and a label,
                // with no task added.
                case DrawingObjects.HOLDOFF:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Hold Off".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Hold Off"), _bitwizardOnTxtChar[i]);
                    }
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.HOLDOFF);
                    _bitwizardTask = Convert.ToString("Hold Off");
                    break;
                //Regwizard functions
                case DrawingObjects.WRITEVALUETOTAG:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.WriteValueToTag.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.WriteValueToTag), _bitwizardOnTxtChar[i]);
                    }
                    // Register tasks get DefaultRegTagId instead of the bit default. The register
                    // and bit tags are kept apart because these tasks act on a value rather than a
                    // bit.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.WriteValueToTag, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.WRITEVALUETOTAG);
                     _bitwizardTask = Convert.ToString(CommonConstants.WriteValueToTag);
                    int taskIndex4 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex4].Tag1 = CommonConstants.DefaultRegTagId;
                    break;
                case DrawingObjects.ADDVALUETOTAG:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        // The literal "Add Value To Tag" is 16 characters, so each slot holds 16
                        // UInt16 values.
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Add Value To Tag".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Add Value To Tag"), _bitwizardOnTxtChar[i]);
                    }
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.AddaConstValueToTag, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.ADDVALUETOTAG);
                    // The label comes from AddAConstantValueToATag, not from the literal caption.
                    _bitwizardTask = Convert.ToString(CommonConstants.AddAConstantValueToATag);
                    int taskIndex5 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex5].Tag1 = CommonConstants.DefaultRegTagId;
                    break;
                case DrawingObjects.SUBTRACTVALUEFROMTAG:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        // The literal "Sub Value From Tag" is 18 characters.
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Sub Value From Tag".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Sub Value From Tag"), _bitwizardOnTxtChar[i]);
                    }
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.SubaConstValueFromTag, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.SUBTRACTVALUEFROMTAG);
                    _bitwizardTask = Convert.ToString("Subtract Constant Value From Tag");
                    int taskIndex6 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex6].Tag1 = CommonConstants.DefaultRegTagId;
                    break;
                case DrawingObjects.ADDTAGS:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.AddTagBToTagA.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.AddTagBToTagA), _bitwizardOnTxtChar[i]);
                    }
                    // The two-tag add task names both operands. Tag1 and Tag2 are both set to the
                    // default register tag after the lookup.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.AddTagBToTagA, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.ADDTAGS);
                    _bitwizardTask = Convert.ToString(CommonConstants.AddTagBToTagA);
                    int taskIndex7 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex7].Tag1 = CommonConstants.DefaultRegTagId;
                    TaskManager.TaskManagerTasks[taskIndex7].Tag2 = CommonConstants.DefaultRegTagId;
                    break;
                case DrawingObjects.SUBTRACTTAGS:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    // The IndexSimLang slot is given a fixed length of 18 and filled before the
                    // loop. If IndexSimLang lies between 0 and 8, the loop then overwrites that
                    // slot with the constant's own length.
                    _bitwizardLenOfOnTxt[IndexSimLang] = 18;
                    _bitwizardOnTxtChar[IndexSimLang] = new UInt16[_bitwizardLenOfOnTxt[IndexSimLang]];
                    CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.SubtractTagBFromTagA), _bitwizardOnTxtChar[IndexSimLang]);
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte(CommonConstants.SubtractTagBFromTagA.Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString(CommonConstants.SubtractTagBFromTagA), _bitwizardOnTxtChar[i]);
                    }
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.SubTagBFromTagA, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.SUBTRACTTAGS);
                    _bitwizardTask = Convert.ToString(CommonConstants.SubtractTagBFromTagA);
                    int taskIndex8 = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[0]);
                    TaskManager.TaskManagerTasks[taskIndex8].Tag1 = CommonConstants.DefaultRegTagId;
                    // Both operands of the subtract task start on the same default register tag.
                    TaskManager.TaskManagerTasks[taskIndex8].Tag2 = CommonConstants.DefaultRegTagId;
                    break;
                //Print functions
                case DrawingObjects.PRINT:
                    _bitwizardNoOfPressTasks = 1;
                    _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                    for (int i = 0; i < 9; i++)
                    {
                        _bitwizardLenOfOnTxt[i] = Convert.ToByte("Print Data".Length);
                        _bitwizardOnTxtChar[i] = new UInt16[_bitwizardLenOfOnTxt[i]];
                        CommonConstants.StringToUShortArray(Convert.ToString("Print Data"), _bitwizardOnTxtChar[i]);
                    }
                    // The print task is added with -1 and, unlike the register cases, gets no
                    // default tag afterwards.
                    _bitwizardPressTaskID[0] = TaskManager.AddTask(TaskCode.PrintData, -1);
                    _shapeEV3Shape._ObjectType = Convert.ToByte(61);
                    ShapeID = Convert.ToByte(DrawingObjects.PRINT);
                    _bitwizardTask = Convert.ToString("Print Data");
                    break;
                // Shape IDs not handled here change only the language count.
                default:
                    break;
            }
        }
    }
}
