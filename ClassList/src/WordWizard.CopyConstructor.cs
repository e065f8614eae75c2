/*
 * Creates a new word shape as a copy of an existing WordWizard, either within one project or when
 * pasting into another running instance. The constructor takes the source's corners, shape ID and
 * screen colour, lets AllocateMemory and SetDefaultProperties build the defaults, and then sizes
 * the per-state arrays from the source's state count before copying each state's limits, colours,
 * styles, text and picture names. When CommonConstants._isCopyPasteAnotherInstance is set, picture
 * files are copied into the current project's folder, tag IDs are looked up again through
 * CommonConstants.GetTagID, and word button tasks are added again from
 * CommonConstants.ArrCopyPasteTask. Otherwise button tasks are duplicated with
 * TaskManager.CopyTask. The object count is incremented only after all state, label and task data
 * is in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        /// <summary>
        /// The block copy tasks whose two tags are checked before a pasted task is added, the
        /// codes BitWizard's copy constructor tests as 4096 and 4352.
        /// </summary>
        private static class TaskCodes
        {
            /// <summary>
            /// Each pasted task's TaskCode is compared with both constants: a task with either code
            /// is added only when both of its tags pass the TaggingStatus test, while a task with
            /// any other code is added without that test.
            /// </summary>
            public const short READ_PROGRAM = (short)TaskCode.CopyPLCBlockToRecipe;
            public const short WRITE_PROGRAM = (short)TaskCode.CopyRecipeToPLCBlock;
        }

        /// <summary>
        /// The _TagBy value the pasted tags must have (BitWizard tests _TagBy == 1).
        /// </summary>
        private enum TaggingStatus
        {
            /// <summary>
            /// Cast to int and compared with the _TagBy field of both tag records that
            /// ProjectTagInformation.GetTagInformation returns for a pasted block copy task.
            /// </summary>
            DefaultTagGroup = 1
        }

        /// <summary>
        /// pWordWizard must not be null, and its per-state arrays must hold at least
        /// ComProp.btNoOfStates entries, because every copy loop indexes them up to that count
        /// without checking their lengths.
        /// </summary>
        public WordWizard(WordWizard pWordWizard) : base()
        {
            //Copy properties from all states
            _shapeTL = pWordWizard.ShapeTL;
            // The corners are copied first because the pixel buffer allocated at the end is sized
            // from ShapeTL and ShapeBR.
            _shapeBR = pWordWizard.ShapeBR;
            // The font and text metric structures start out new and empty rather than being taken
            // from the source.
            _wwTextLogFont = new CommonConstants.LOGFONT();
            _wwLabelTextLogFont = new CommonConstants.LOGFONT();
            _wwTextTextMetric = new CommonConstants.TEXTMETRIC();
            _wwLabelTextTextMetric = new CommonConstants.TEXTMETRIC();

            // Both the property and its backing field are assigned, because the object type branch
            // and the default text lookup below test the shape ID.
            ShapeID = pWordWizard.ShapeID;
            _shapeID = pWordWizard._shapeID;
            ScreenBackGroundColor = pWordWizard.ScreenBackGroundColor;

            // Called before any source values are copied, so the assignments that follow replace
            // whatever defaults these calls set.
            AllocateMemory();               // Memory allocation done for dynamic arrays
            SetDefaultProperties();         // Default properties assigned to all states

            // A word lamp gets object type 64 and every other shape ID gets 63.
            if (ShapeID == Convert.ToByte(DrawingObjects.WORDLAMP))
                _shapeEV3Shape._ObjectType = Convert.ToByte(64);
            else
                _shapeEV3Shape._ObjectType = Convert.ToByte(63);

            /// Common Properties allocation
            _wwComProp.btNoOfStates = pWordWizard.ComProp.btNoOfStates;
            // The language count comes from the current CommonConstants.LanguageIdList, not from
            // the source, so a paste into a project with another language set uses the target's
            // count in the loops below.
            _wwComProp.sNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _wwComProp.btBorder = pWordWizard.ComProp.btBorder;

            //02-AUG-2016 - To identify label is display or not , based on this flag 
            _wwComProp.btLabelCheck = pWordWizard.ComProp.btLabelCheck;
            // Label position is copied together with the label flag, which later decides whether
            // the source's label text replaces the default.
            LabelPosition = pWordWizard.LabelPosition;

            //Creating temporary memory to accomodate language strings
            _wwLabelTextChar = new UInt16[Constants.MAX_LANG][];
            _wwLabelTextLength = new Byte[Constants.MAX_LANG];
            PictAddrStateButton = new Int32[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];

            // If the source has zero states, these arrays are empty and the state copy loop does
            // nothing.
            TextCheck = new Boolean[_wwComProp.btNoOfStates];

            TextChar = new UInt16[Constants.MAX_NO_OF_STATES][][];
            StateTextTrueColor = new UInt32[_wwComProp.btNoOfStates];
            StateTextTrueBackgroundColor = new UInt32[_wwComProp.btNoOfStates];
            TextColor = new Byte[_wwComProp.btNoOfStates];
            TextBGColor = new Byte[_wwComProp.btNoOfStates];

            LowLimit = new UInt16[_wwComProp.btNoOfStates];
            HighLimit = new UInt16[_wwComProp.btNoOfStates];
            ButtonStyle = new Byte[_wwComProp.btNoOfStates];
            GradientCheck = new Boolean[_wwComProp.btNoOfStates];
            OnActionClickCheck = new String[_wwComProp.btNoOfStates];
            MouseHoverCheck = new Boolean[_wwComProp.btNoOfStates];

            GradientTrueCol = new UInt32[_wwComProp.btNoOfStates];
            OnClickActionTrueCol = new UInt32[_wwComProp.btNoOfStates];
            MouseHoverTrueCol = new UInt32[_wwComProp.btNoOfStates];

            // TextLength is indexed by state and language and is filled only where the source has
            // text for that pair.
            TextLength = new Byte[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];

            TextMappedFont = new Font[_wwComProp.btNoOfStates];
            TextFont = new CommonConstants.FontInfo[_wwComProp.btNoOfStates];
            TextCharOfFaceName = new Int16[_wwComProp.btNoOfStates][];

            _wwBorder3DStyle = new RectBorderStyle[_wwComProp.btNoOfStates];
            _wwFrameWidth = new Byte[_wwComProp.btNoOfStates];
            _wwFrameAllignment = new FrameAlignment[_wwComProp.btNoOfStates];
            _wwTextBottamLeftColor = new Byte[_wwComProp.btNoOfStates];
            _wwTextBottamRightColor = new Byte[_wwComProp.btNoOfStates];
            _wwTextTopLeftColor = new Byte[_wwComProp.btNoOfStates];
            _wwTextTopRightColor = new Byte[_wwComProp.btNoOfStates];
            _wwBorderColor = new Byte[_wwComProp.btNoOfStates];
            _wwFileName = new String[_wwComProp.btNoOfStates];
            _wwFileNameXML = new String[_wwComProp.btNoOfStates];
            _wwPicFileName = new String[_wwComProp.btNoOfStates];
            _wwFrameAllignmentValue = new Byte[_wwComProp.btNoOfStates];

            // This per-state, per-language buffer is left zeroed here.
            _wwRectangularPixelArray = new Byte[_wwComProp.btNoOfStates, Constants.MAX_LANG];

            // State 0 starts at width 16, and the copy near the end of the first loop pass
            // replaces it with the source's width.
            _wwFrameWidth[0] = 16;

            // Every state slot gets an inner array of MAX_LANG null entries, so TextChar[j][k] can
            // be indexed and null-tested without a null outer entry.
            for (Int32 i = 0; i < Constants.MAX_NO_OF_STATES; i++)
            {
                TextChar[i] = new UInt16[Constants.MAX_LANG][];
            }

            // One pass per source state copies that state's values. It also handles picture file
            // copying for another instance, so a failing File.Copy stops construction partway
            // through.
            for (Int32 j = 0; j < pWordWizard.ComProp.btNoOfStates; j++)
            {
                LowLimit[j] = pWordWizard.LowLimit[j];

                HighLimit[j] = pWordWizard.HighLimit[j];

                ButtonStyle[j] = pWordWizard.ButtonStyle[j];

                StateTextTrueBackgroundColor[j] = pWordWizard.StateTextTrueBackgroundColor[j];

                GradientCheck[j] = pWordWizard.GradientCheck[j];

                OnActionClickCheck[j] = pWordWizard.OnActionClickCheck[j];

                MouseHoverCheck[j] = pWordWizard.MouseHoverCheck[j];

                GradientTrueCol[j] = pWordWizard.GradientTrueCol[j];

                OnClickActionTrueCol[j] = pWordWizard.OnClickActionTrueCol[j];

                MouseHoverTrueCol[j] = pWordWizard.MouseHoverTrueCol[j];

                TextBGColor[j] = pWordWizard.TextBGColor[j];

                TextCheck[j] = pWordWizard.TextCheck[j];
                _wwBorder3DStyle[j] = pWordWizard.BorderStyle[j];

                // Text colour, mapped font and true text colour are copied only for states that
                // show text; other states keep zero or null.
                if (TextCheck[j])
                {
                    TextColor[j] = pWordWizard.TextColor[j];

                    // 01-Dec-2016 - Fixed bug: - no preview in word button
                    TextMappedFont[j] = pWordWizard.TextMappedFont[j];

                    StateTextTrueColor[j] = pWordWizard.StateTextTrueColor[j];
                }

                // The loop runs over the target's language count. The guard below finds the
                // source's language count by dividing the total length of PictAddrStateButton by
                // its first dimension, for example a 4 by 3 source gives 12 / 4 = 3, so languages
                // 0 to 2 are copied and any higher ones are left unset.
                for (int k = 0; k < _wwComProp.sNoOfLang; k++)
                {
                    //Extract each state button ID 

                    if (k < (pWordWizard.PictAddrStateButton.Length / pWordWizard.PictAddrStateButton.GetLength(0)))
                    {
                        // The picture address is copied for every language within range, whether
                        // or not the state shows text.
                        PictAddrStateButton[j, k] = pWordWizard.PictAddrStateButton[j, k];

                        if (TextCheck[j])
                        {
                            // Extract State text into temporary array
                            if (pWordWizard.TextChar[j][k] != null)
                            {
                                // Convert.ToByte throws an OverflowException when a source text is
                                // longer than 255 characters.
                                TextLength[j, k] = Convert.ToByte(pWordWizard.TextChar[j][k].Length);
                                // A new array is allocated and filled with CopyTo, so the copy
                                // does not share the source's text buffer.
                                TextChar[j][k] = new UInt16[TextLength[j, k]];

                                // Copy text string of array to temporary array - based on ascii
                                pWordWizard.TextChar[j][k].CopyTo(TextChar[j][k], 0);
                            }
                        }
                    }
                }

                // Frame-styled states get default corner colours, a 16 pixel width and top-left to
                // bottom-right alignment. The block of assignments after the picture handling then
                // writes the source's values over all of these for every state.
                if (_wwBorder3DStyle[j] == RectBorderStyle.Frame)
                {
                    // GetInitializationColorIndex receives the number of rows in the product
                    // colour table and a value, and its result is stored as a byte index.
                    _wwTextTopLeftColor[j] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                    _wwTextTopRightColor[j] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                    _wwTextBottamLeftColor[j] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                    _wwTextBottamRightColor[j] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                    _wwFrameWidth[j] = 16;
                    _wwFrameAllignment[j] = FrameAlignment.TopLeft_BottomRight;
                    _wwBorderColor[j] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
                }

                //Extract state text / language picture file name

                if (_wwPicFileName[j] != null || _wwPicFileName[j] != "")
                    _wwPicFileName[j] = pWordWizard._wwPicFileName[j];

                // The source's file names are copied directly from its private fields.
                if (_wwFileName[j] != null || _wwFileName[j] != "")
                    _wwFileName[j] = pWordWizard._wwFileName[j];

                // IsColorReverse chooses which picture holder is updated: _wwPict takes
                // TextPicFileName and _wwAddPict takes TextFileName, and either step is skipped
                // when that holder is null.
                if (!CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    if (_wwPict != null)
                        _wwPict.ImageName = TextPicFileName[j];
                }
                else
                {
                    if (_wwAddPict != null)
                        _wwAddPict.ImageName = TextFileName[j];
                }

                // These copies come after the frame defaults, so the source's frame colours,
                // alignment and width are what the copy keeps.
                _wwTextTopLeftColor[j] = pWordWizard._wwTextTopLeftColor[j];
                _wwTextTopRightColor[j] = pWordWizard._wwTextTopRightColor[j];
                _wwTextBottamLeftColor[j] = pWordWizard._wwTextBottamLeftColor[j];
                _wwTextBottamRightColor[j] = pWordWizard._wwTextBottamRightColor[j];
                _wwBorderColor[j] = pWordWizard._wwBorderColor[j];
                _wwFrameAllignment[j] = pWordWizard._wwFrameAllignment[j];
                _wwFrameWidth[j] = pWordWizard._wwFrameWidth[j];

                //Do copy past in another instance copy language file
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    // These strings are used only when a picture file is copied into the current
                    // project's folder.
                    String strFileName = "";
                    String CopyPath = "";
                    String InstancePath = "";
                    String PicName = "";


                    // A picture is copied only for button styles of 4 and above, and only when the
                    // file exists at the path stored in the source.
                    if (ButtonStyle[j] >= 4)
                    {
                        //Check the picture already exist
                        if (File.Exists(pWordWizard._wwPicFileName[j]))
                        {
                            // The project extension's length is removed from the end of
                            // g_ProjectPath, giving a folder. For example, with ".prj" as the
                            // extension, C:\Work\Demo.prj becomes C:\Work\Demo\, and pic.bmp is
                            // then copied to C:\Work\Demo\pic.bmp.
                            int limit = CommonConstants.ProjectExtension.Length;
                            String SubProjectPath = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - limit, limit);
                            InstancePath = SubProjectPath + "\\";
                            //copy the file into new project folder
                            strFileName = pWordWizard._wwPicFileName[j].ToString();
                            PicName = Path.GetFileName(strFileName);
                            CopyPath = Path.Combine(InstancePath, PicName);
                            // The last argument is true, so an existing file of the same name in
                            // the project folder is overwritten.
                            File.Copy(pWordWizard._wwPicFileName[j], CopyPath, true);
                            // The copy's picture path now points at the file in the current
                            // project instead of the other instance's path.
                            _wwPicFileName[j] = CopyPath;
                        }
                    }
                }
            }
            // This loop walks all MAX_NO_OF_STATES by MAX_LANG slots, including states beyond the
            // source's count. Each slot that received no copied text gets the default string from
            // GetWordWizardStrings for this shape ID, stored in _wwTextLength and _wwTextChar.
            for (int j = 0; j < Constants.MAX_NO_OF_STATES; j++)
            {
                for (int k = 0; k < Constants.MAX_LANG; k++)
                {
                    if ((TextChar[j][k]) == null)
                    {
                        _wwTextLength[j, k] = Convert.ToByte(GetWordWizardStrings(_shapeID).Length);
                        _wwTextChar[j][k] = new UInt16[_wwTextLength[j, k]];
                        CommonConstants.StringToUShortArray(GetWordWizardStrings(_shapeID), _wwTextChar[j][k]);
                    }
                }
            }
            // Every language's label is first set to the literal "Label" (5 characters). The block
            // below replaces it with the source's label only when the label flag is set.
            for (int k = 0; k < Constants.MAX_LANG; k++)
            {
                _wwLabelTextLength[k] = Convert.ToByte("Label".Length);   //Take length of string 
                _wwLabelTextChar[k] = new UInt16[_wwLabelTextLength[k]];
                CommonConstants.StringToUShortArray("Label", _wwLabelTextChar[k]);
            }

            // Label colours, font and border style are copied whether or not the label is shown.
            LabelBGColor = pWordWizard.LabelBGColor;
            LabelTextColor = pWordWizard.LabelTextColor;

            LabelTextMappedFont = pWordWizard.LabelTextMappedFont;
            LabelBorderStyle = pWordWizard.LabelBorderStyle;
            // BorderStyle and TextBGColor are replaced by clones of the source arrays, so they
            // take the source's length and do not share storage with it. TextBGColor had already
            // been filled in the state loop.
            BorderStyle = (RectBorderStyle[])pWordWizard.BorderStyle.Clone();
            TextBGColor = (byte[])pWordWizard.TextBGColor.Clone();

            // A nonzero btLabelCheck means the label is shown. The loop then needs the source's
            // LabelTextChar to have a non-null entry for each of the target's languages.
            if (Convert.ToBoolean(_wwComProp.btLabelCheck))
            {
                for (int i = 0; i < ComProp.sNoOfLang; i++)
                {
                    // As with state text, a label longer than 255 characters makes Convert.ToByte
                    // throw.
                    LabelTextLength[i] = Convert.ToByte(pWordWizard.LabelTextChar[i].Length);
                    LabelTextChar[i] = new ushort[LabelTextLength[i]];

                    pWordWizard.LabelTextChar[i].CopyTo(LabelTextChar[i], 0);
                }
            }

            // The current state and the simulation language index are taken from the source.
            CurrState = pWordWizard.CurrState;
            IndexSimLang = pWordWizard.IndexSimLang;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                // A paste into another instance always starts at language index 0, whatever the
                // source used.
                IndexSimLang = 0;
            }
            // Only a word button has task lists; any other shape ID skips all task copying.
            if (_shapeID == DrawingObjects.WORDBUTTON)
            {
                PressTaskID = new Int32[_wwComProp.btNoOfStates][];
                PressedTaskID = new Int32[_wwComProp.btNoOfStates][];
                ReleasedTaskID = new Int32[_wwComProp.btNoOfStates][];
                TaskList4EachState = new CommonConstants.TaskListInfo4ES[_wwComProp.btNoOfStates];
                TaskList4AllStates = new CommonConstants.TaskListInfo4AS();
                CondnTaskInfo = new CommonConstants.CondTaskInfo();
                // The objects created just above are replaced right away by the source's
                // all-states task list and condition task info.
                TaskList4AllStates = pWordWizard.TaskList4AllStates;
                CondnTaskInfo = pWordWizard.CondnTaskInfo;

                for (int i = 0; i < pWordWizard.ComProp.btNoOfStates; i++)
                {
                    // The per-state task counts and limits are copied field by field into
                    // _wwTL4ES, which must already have an entry for each source state.
                    _wwTL4ES[i].btStateNo = pWordWizard.TaskList4EachState[i].btStateNo;
                    _wwTL4ES[i].usLowLimit = pWordWizard.TaskList4EachState[i].usLowLimit;
                    _wwTL4ES[i].usHighLimit = pWordWizard.TaskList4EachState[i].usHighLimit;
                    _wwTL4ES[i].sTouchKeyByte = pWordWizard.TaskList4EachState[i].sTouchKeyByte;
                    _wwTL4ES[i].sNoOfPressTasks = pWordWizard.TaskList4EachState[i].sNoOfPressTasks;
                    _wwTL4ES[i].sNoOfPressedTasks = pWordWizard.TaskList4EachState[i].sNoOfPressedTasks;
                    _wwTL4ES[i].sNoOfReleaseTasks = pWordWizard.TaskList4EachState[i].sNoOfReleaseTasks;
                    _wwTL4ES[i].sTotalPressTasks = pWordWizard.TaskList4EachState[i].sTotalPressTasks;
                    _wwTL4ES[i].sTotalPressedTasks = pWordWizard.TaskList4EachState[i].sTotalPressedTasks;
                    _wwTL4ES[i].sTotalReleaseTasks = pWordWizard.TaskList4EachState[i].sTotalReleaseTasks;

                    // Each task ID array is sized from the copied counts, so there is one slot per
                    // press, pressed or release task. A slot that no task fills below stays 0.
                    PressTaskID[i] = new Int32[_wwTL4ES[i].sNoOfPressTasks];
                    PressedTaskID[i] = new Int32[_wwTL4ES[i].sNoOfPressedTasks];
                    ReleasedTaskID[i] = new Int32[_wwTL4ES[i].sNoOfReleaseTasks];

                    // In a paste into another instance, each source press task ID is looked up in
                    // ArrCopyPasteTask. Otherwise TaskManager.CopyTask duplicates the task and its
                    // new ID is stored.
                    for (int j = 0; j < pWordWizard.TaskList4EachState[i].sNoOfPressTasks; j++)
                    {
                        if (CommonConstants._isCopyPasteAnotherInstance)
                        {
                            //search for copypaste task list,need to update the identity of tag
                            int counter = 0;
                            List<Task> arrCopypasteTask = CommonConstants.ArrCopyPasteTask;
                            for (counter = 0; counter < arrCopypasteTask.Count; counter++)
                            {
                                // Every matching list entry is handled, so if the list holds the
                                // same TaskID twice, the last match decides the slot. If nothing
                                // matches, the slot stays 0.
                                if (Convert.ToInt32(pWordWizard.PressTaskID[i][j]) == arrCopypasteTask[counter].TaskID)
                                {
                                    int taskId = 0;
                                    int tag1Id = 0;
                                    int tag2Id = 0;
                                    Task copyPasteTask = new Task();
                                    copyPasteTask = arrCopypasteTask[counter];
                                    // The task's stored tags go through GetTagID, and the IDs it
                                    // returns replace Tag1 and Tag2 before the task is added.
                                    tag1Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag1);
                                    tag2Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag2);
                                    copyPasteTask.Tag1 = tag1Id;
                                    copyPasteTask.Tag2 = tag2Id;
                                    // 02-Mar-2016 - To avoid copy paste chip tag based task
                                    if ((copyPasteTask.TaskCode == TaskCodes.READ_PROGRAM) ||
                                        (copyPasteTask.TaskCode == TaskCodes.WRITE_PROGRAM))
                                    {
                                        // For the two block copy codes, both tags are looked up in
                                        // the selected project. The task is added only when both
                                        // have _TagBy equal to DefaultTagGroup; otherwise the slot
                                        // keeps 0.
                                        CommonConstants.Prizm3TagStructure Tag1Info = new CommonConstants.Prizm3TagStructure();
                                        CommonConstants.Prizm3TagStructure Tag2Info = new CommonConstants.Prizm3TagStructure();

                                        Tag1Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1Id);
                                        Tag2Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2Id);

                                        //copy the tasklist if it contains defaulttaggroup
                                        if ((Tag1Info._TagBy == (int)TaggingStatus.DefaultTagGroup) &&
                                              (Tag2Info._TagBy == (int)TaggingStatus.DefaultTagGroup))
                                        {
                                            // CopyObjectTaskAddition adds the task and returns its
                                            // new ID, which takes the place of the source ID in
                                            // this slot.
                                            taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                            PressTaskID[i][j] = taskId;
                                        }
                                    }
                                    else
                                    {
                                        taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                        PressTaskID[i][j] = taskId;
                                    }
                                }
                            }
                        }
                        else
										PressTaskID[i][j] = TaskManager.CopyTask(Convert.ToInt32(pWordWizard.PressTaskID[i][j]));
                    }

                    // Pressed tasks follow the same matching, tag lookup and block copy filter as
                    // press tasks, writing into PressedTaskID.
                    for (int k = 0; k < pWordWizard.TaskList4EachState[i].sNoOfPressedTasks; k++)
                    {
                        if (CommonConstants._isCopyPasteAnotherInstance)
                        {
                            //search for copypaste task list,need to update the identity of tag
                            int counter = 0;
                            List<Task> arrCopypasteTask = CommonConstants.ArrCopyPasteTask;
                            for (counter = 0; counter < arrCopypasteTask.Count; counter++)
                            {
                                // The source ID is matched against every entry in the list, in
                                // order.
                                if (Convert.ToInt32(pWordWizard.PressedTaskID[i][k]) == arrCopypasteTask[counter].TaskID)
                                {
                                    int taskId = 0;
                                    int tag1Id = 0;
                                    int tag2Id = 0;
                                    Task copyPasteTask = new Task();
                                    copyPasteTask = arrCopypasteTask[counter];
                                    tag1Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag1);
                                    tag2Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag2);
                                    copyPasteTask.Tag1 = tag1Id;
                                    copyPasteTask.Tag2 = tag2Id;
                                    // 02-Mar-2016 - To avoid copy paste chip tag based task
                                    if ((copyPasteTask.TaskCode == TaskCodes.READ_PROGRAM) ||
                                        (copyPasteTask.TaskCode == TaskCodes.WRITE_PROGRAM))
                                    {
                                        CommonConstants.Prizm3TagStructure Tag1Info = new CommonConstants.Prizm3TagStructure();
                                        CommonConstants.Prizm3TagStructure Tag2Info = new CommonConstants.Prizm3TagStructure();

                                        Tag1Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1Id);
                                        Tag2Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2Id);

                                        //copy the tasklist if it contains defaulttaggroup
                                        if ((Tag1Info._TagBy == (int)TaggingStatus.DefaultTagGroup) &&
                                              (Tag2Info._TagBy == (int)TaggingStatus.DefaultTagGroup))
                                        {
                                            taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                            PressedTaskID[i][k] = taskId;
                                        }
                                    }
                                    else
                                    {
                                        taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                        PressedTaskID[i][k] = taskId;
                                    }
                                }
                            }
                        }
                        else
                            PressedTaskID[i][k] = TaskManager.CopyTask(Convert.ToInt32(pWordWizard.PressedTaskID[i][k]));
                    }

                    // Release tasks follow the same path again, writing into ReleasedTaskID.
                    for (int l = 0; l < pWordWizard.TaskList4EachState[i].sNoOfReleaseTasks; l++)
                    {
                        if (CommonConstants._isCopyPasteAnotherInstance)
                        {
                            //search for copypaste task list,need to update the identity of tag
                            int counter = 0;
                            List<Task> arrCopypasteTask = CommonConstants.ArrCopyPasteTask;
                            for (counter = 0; counter < arrCopypasteTask.Count; counter++)
                            {
                                // If no entry in the list has this ID, the release slot keeps 0.
                                if (Convert.ToInt32(pWordWizard.ReleasedTaskID[i][l]) == arrCopypasteTask[counter].TaskID)
                                {
                                    int taskId = 0;
                                    int tag1Id = 0;
                                    int tag2Id = 0;
                                    Task copyPasteTask = new Task();
                                    copyPasteTask = arrCopypasteTask[counter];
                                    tag1Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag1);
                                    tag2Id = CommonConstants.GetTagID(arrCopypasteTask[counter].Tag2);
                                    copyPasteTask.Tag1 = tag1Id;
                                    copyPasteTask.Tag2 = tag2Id;
                                    // 02-Mar-2016 - To avoid copy paste chip tag based task
                                    if ((copyPasteTask.TaskCode == TaskCodes.READ_PROGRAM) ||
                                        (copyPasteTask.TaskCode == TaskCodes.WRITE_PROGRAM))
                                    {
                                        CommonConstants.Prizm3TagStructure Tag1Info = new CommonConstants.Prizm3TagStructure();
                                        CommonConstants.Prizm3TagStructure Tag2Info = new CommonConstants.Prizm3TagStructure();

                                        Tag1Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1Id);
                                        Tag2Info = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2Id);

                                        //copy the tasklist if it contains defaulttaggroup
                                        if ((Tag1Info._TagBy == (int)TaggingStatus.DefaultTagGroup) &&
                                              (Tag2Info._TagBy == (int)TaggingStatus.DefaultTagGroup))
                                        {
                                            taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                            ReleasedTaskID[i][l] = taskId;
                                        }
                                    }
                                    else
                                    {
                                        taskId = TaskManager.CopyObjectTaskAddition(copyPasteTask);
                                        ReleasedTaskID[i][l] = taskId;
                                    }
                                }
                            }
                        }
                        else
                            ReleasedTaskID[i][l] = TaskManager.CopyTask(Convert.ToInt32(pWordWizard.ReleasedTaskID[i][l]));
                    }
                }
            }

            // The object count is raised only after all copying. The pixel buffer is sized from
            // the copied corners; for example, TL (10,20) and BR (19,24) give (24 - 20 + 1) * (19
            // - 10 + 1) = 5 * 10 = 50 bytes.
            IncrementObjectCount(ShapeID);
            _rectanglePixelArray = new Byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            // The indirect address tag ID is looked up again through GetTagID in a paste into
            // another instance, the same way task tags are.
            ShapeIdirectAddressTagID = pWordWizard.ShapeIdirectAddressTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                Int32 counter = 0;

                counter = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = counter;
            }
            ShapeIndirectAddressTag = pWordWizard.ShapeIndirectAddressTag;
            // The copy always starts out not transparent, whatever the source's setting, while
            // _wwTransparency is still copied from the source.
            IsShapeTransparent = false;
            TaskArrayIndexTagA = pWordWizard.TaskArrayIndexTagA;

            _wwTransparency = pWordWizard._wwTransparency;
            m_Text_Alignmnet = pWordWizard.m_Text_Alignmnet;
        }
    }
}
