/*
 * Builds a WordWizard shape either by copying an existing one into a project folder or by
 * resetting it to one default state. It also keeps the shape's per-state and per-language tables
 * in step with the global language list and its task byte sizes. The copy constructor first runs
 * SetDefaultProperties, then takes the source's counts and reallocates the per-state arrays to the
 * source's state count. It then copies values state by state, copies referenced image files into
 * ExistingApplPath, and rewrites the file names on both objects to the copied paths. Text and
 * label slots still left null after the copy fall back to default strings. SetlangaugeText
 * reorders the text and label tables to match CommonConstants.LanguageIdList, and
 * SetTouchKeyByteSize derives byte totals for the header, each state and each task list.
 */
using System;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        /// <summary>
        /// The table sizes the other WordWizard pieces write as literals: 128 states by 9
        /// languages.
        /// </summary>
        private static class Constants
        {
            public const int MAX_LANG = 9;
            public const int MAX_NO_OF_STATES = 128;
        }

        #region Constructors
        /// <summary>
        /// Copies pWordWizard into a new shape with the same corners, shape id and kind, and copies
        /// its image files into ExistingApplPath. The source object is changed as well: its image
        /// file names are replaced by the copied paths. For word buttons, each source task id is
        /// passed through TaskManager.CopyTask. The per-kind object counter is raised once, near
        /// the end.
        /// </summary>
        public WordWizard(WordWizard pWordWizard, string ExistingApplPath)
        {
            _wwComProp = new CommonProperties();
            _wwTL4AS = new CommonConstants.TaskListInfo4AS();
            _wwCondTL = new CommonConstants.CondTaskInfo();
            _wwTextLogFont = new CommonConstants.LOGFONT();
            _wwLabelTextLogFont = new CommonConstants.LOGFONT();
            _wwTextTextMetric = new CommonConstants.TEXTMETRIC();
            _wwLabelTextTextMetric = new CommonConstants.TEXTMETRIC();
            _wwConvertToLogFont = false;
            _shapeTL = pWordWizard.ShapeTL;
            _shapeBR = pWordWizard.ShapeBR;
            ShapeID = pWordWizard.ShapeID;

            _shapeID = pWordWizard._shapeID;
            ScreenBackGroundColor = pWordWizard.ScreenBackGroundColor;
            AllocateMemory();

            // Must follow the copy of _shapeID, because SetDefaultProperties chooses lamp or
            // button defaults and default strings from it. It also sets the state count to 1,
            // which is replaced just below.
            SetDefaultProperties();
            if (ShapeID == Convert.ToByte(DrawingObjects.WORDLAMP))
                _shapeEV3Shape._ObjectType = Convert.ToByte(64);
            else
                _shapeEV3Shape._ObjectType = Convert.ToByte(63);

            // The state count comes from the source, but the language count comes from the current
            // global list, not from the source. Copy loops below therefore follow the list's
            // languages.
            _wwComProp.btNoOfStates = pWordWizard.ComProp.btNoOfStates;
            _wwComProp.sNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _wwComProp.btBorder = pWordWizard.ComProp.btBorder;
            _wwComProp.btLabelCheck = pWordWizard.ComProp.btLabelCheck;
            LabelPosition = pWordWizard.LabelPosition;

            // Language-indexed tables keep the fixed width of 9, and the text and picture tables
            // keep all 128 states. Most per-state arrays below are sized to the source's state
            // count. Every array reassigned here starts as zeros, false or null, so values written
            // into the earlier arrays do not carry over unless they are copied from the source.
            _wwLabelTextChar = new ushort[Constants.MAX_LANG][];
            _wwLabelTextLength = new byte[Constants.MAX_LANG];
            PictAddrStateButton = new int[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];

            TextCheck = new bool[_wwComProp.btNoOfStates];
            TextChar = new ushort[Constants.MAX_NO_OF_STATES][][];
            StateTextTrueColor = new uint[_wwComProp.btNoOfStates];
            StateTextTrueBackgroundColor = new uint[_wwComProp.btNoOfStates];
            GradientCheck = new bool[_wwComProp.btNoOfStates];
            GradientTrueCol = new uint[_wwComProp.btNoOfStates];
            TextColor = new byte[_wwComProp.btNoOfStates];
            TextBGColor = new byte[_wwComProp.btNoOfStates];
            LowLimit = new ushort[_wwComProp.btNoOfStates];
            HighLimit = new ushort[_wwComProp.btNoOfStates];
            ButtonStyle = new byte[_wwComProp.btNoOfStates];
            TextLength = new byte[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];
            TextMappedFont = new Font[_wwComProp.btNoOfStates];
            TextFont = new CommonConstants.FontInfo[_wwComProp.btNoOfStates];
            TextCharOfFaceName = new short[_wwComProp.btNoOfStates][];
            _wwBorder3DStyle = new RectBorderStyle[_wwComProp.btNoOfStates];

            _wwFrameWidth = new byte[_wwComProp.btNoOfStates];
            _wwFrameAllignment = new FrameAlignment[_wwComProp.btNoOfStates];
            _wwTextBottamLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamRightColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopRightColor = new byte[_wwComProp.btNoOfStates];
            _wwBorderColor = new byte[_wwComProp.btNoOfStates];

            _wwFileName = new string[_wwComProp.btNoOfStates];
            _wwFileNameXML = new string[_wwComProp.btNoOfStates];
            _wwPicFileName = new string[_wwComProp.btNoOfStates];
            _wwFrameAllignmentValue = new byte[_wwComProp.btNoOfStates];
            _wwRectangularPixelArray = new byte[_wwComProp.btNoOfStates, Constants.MAX_LANG];
            // Needs at least one state: with btNoOfStates of 0 the array is empty and this index
            // throws.
            _wwFrameWidth[0] = 16;

            // Each of the 128 state rows gets a 9-slot language array whose slots are null. The
            // fallback pass after the copy loop looks for exactly those null slots.
            for (int state = 0; state < Constants.MAX_NO_OF_STATES; state++)
            {
                TextChar[state] = new ushort[Constants.MAX_LANG][];
            }

            _wwOnClickActionCheck = new string[ComProp.btNoOfStates];
            _wwMouseHoverCheck = new bool[ComProp.btNoOfStates];
            _onClickActionTrueCol = new uint[ComProp.btNoOfStates];
            _MouseHoverTrueCol = new uint[ComProp.btNoOfStates];
            _gradientTrueCol = new uint[ComProp.btNoOfStates];

            // Iterates only the source's states. Every per-state array indexed here was sized from
            // the same count, so the indexes stay in range.
            for (int state = 0; state < pWordWizard.ComProp.btNoOfStates; state++)
            {
                LowLimit[state] = pWordWizard.LowLimit[state];
                HighLimit[state] = pWordWizard.HighLimit[state];
                ButtonStyle[state] = pWordWizard.ButtonStyle[state];
                _wwGradientCheck[state] = pWordWizard.GradientCheck[state];
                _wwOnClickActionCheck[state] = pWordWizard.OnActionClickCheck[state];
                _wwMouseHoverCheck[state] = pWordWizard.MouseHoverCheck[state];
                _gradientTrueCol[state] = pWordWizard._gradientTrueCol[state];
                _onClickActionTrueCol[state] = pWordWizard._onClickActionTrueCol[state];
                _MouseHoverTrueCol[state] = pWordWizard._MouseHoverTrueCol[state];
                TextBGColor[state] = pWordWizard.TextBGColor[state];
                StateTextTrueBackgroundColor[state] = pWordWizard.StateTextTrueBackgroundColor[state];
                TextCheck[state] = pWordWizard.TextCheck[state];
                _wwBorder3DStyle[state] = pWordWizard.BorderStyle[state];
                // Text colour, true colour and mapped font are copied only for states with text
                // enabled. Other states keep 0 or null from the fresh arrays.
                if (TextCheck[state])
                {
                    StateTextTrueColor[state] = pWordWizard.StateTextTrueColor[state];
                    TextColor[state] = pWordWizard.TextColor[state];
                    TextMappedFont[state] = pWordWizard.TextMappedFont[state];
                }
                for (int lang = 0; lang < _wwComProp.sNoOfLang; lang++)
                {
                    // The language limit is derived from the source's picture table width. For
                    // example, a 3 x 4 table gives 12 / 3 = 4, so languages 0 to 3 are copied.
                    if (lang < (pWordWizard.PictAddrStateButton.Length / pWordWizard.PictAddrStateButton.GetLength(0)))
                    {
                        PictAddrStateButton[state, lang] = pWordWizard.PictAddrStateButton[state, lang];
                        if (TextCheck[state])
                        {
                            // A null source slot stays null here and later receives the default
                            // string.
                            if (pWordWizard.TextChar[state][lang] != null)
                            {
                                // Convert.ToByte throws OverflowException for text longer than 255
                                // characters, so such source text stops the constructor.
                                TextLength[state, lang] = Convert.ToByte(pWordWizard.TextChar[state][lang].Length);
                                // The characters go into a new array, so editing this shape's text
                                // leaves the source's arrays unchanged.
                                TextChar[state][lang] = new ushort[TextLength[state, lang]];
                                pWordWizard.TextChar[state][lang].CopyTo(TextChar[state][lang], 0);
                            }
                        }
                    }
                }
                if (_wwBorder3DStyle[state] == RectBorderStyle.Frame)
                {
                    _wwTextTopLeftColor[state] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                        CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                    _wwTextTopRightColor[state] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                        CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
                    _wwTextBottamLeftColor[state] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                        CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                    _wwTextBottamRightColor[state] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                        CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 255));
                    _wwFrameWidth[state] = 16;
                    _wwFrameAllignment[state] = FrameAlignment.TopLeft_BottomRight;
                    _wwBorderColor[state] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                        CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
                }
                if (_wwPicFileName[state] != null || _wwPicFileName[state] != "")
                    _wwPicFileName[state] = pWordWizard._wwPicFileName[state];
                if (_wwFileName[state] != null || _wwFileName[state] != "")
                {
                    // Image names that are null or exactly "NoImage.bmp" are left as they are. Any
                    // other path is copied into the project.
                    if(pWordWizard._wwFileName[state] != "NoImage.bmp" && pWordWizard._wwFileName[state] != null)
                    {
                        string FilePath = "";
                        // fileInfo.Name is the bare file name, so the copy lands directly in
                        // ExistingApplPath. For example, C:\art\logo.png becomes
                        // ExistingApplPath\logo.png.
                        FileInfo fileInfo = new FileInfo(pWordWizard._wwFileName[state]);

                        // A file of that name that is already present is kept. Two sources with
                        // the same file name therefore end up pointing at the first copy.
                        if (!File.Exists(ExistingApplPath + "\\" + fileInfo.Name))
                        {
                            File.Copy(pWordWizard._wwFileName[state], ExistingApplPath + "\\" + fileInfo.Name, true);
                        }

                        if (!Directory.Exists(ExistingApplPath + "\\Picture"))
                            Directory.CreateDirectory(ExistingApplPath + "\\Picture");

                        // Strips the extension to build the second copy's name: logo.png gives
                        // logo, so the file is Picture\logo_T.bmp. The bytes are copied unchanged;
                        // only the name gets the .bmp ending.
                        FilePath = fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf(fileInfo.Extension));

                        if (!File.Exists(ExistingApplPath + "\\Picture\\" + FilePath + "_T.bmp"))
                        {
                            File.Copy(pWordWizard._wwFileName[state], ExistingApplPath + "\\Picture\\" + FilePath + "_T.bmp", true);
                        }

                        // Rewrites the source object's path to the copied location. The new shape
                        // then takes this path, so both shapes refer to the file inside
                        // ExistingApplPath.
                        pWordWizard._wwFileName[state] = ExistingApplPath + "\\" + fileInfo.Name;
                    }
                    // Repeats the same copy and rename steps for the second image name,
                    // _wwPicFileName.
                    if (pWordWizard._wwPicFileName[state] != "NoImage.bmp" && pWordWizard._wwPicFileName[state] != null)
                    {
                        string FilePath = "";
                        FileInfo fileInfo = new FileInfo(pWordWizard._wwPicFileName[state]);

                        if (!File.Exists(ExistingApplPath + "\\" + fileInfo.Name))
                        {
                            File.Copy(pWordWizard._wwPicFileName[state], ExistingApplPath + "\\" + fileInfo.Name, true);
                        }

                        if (!Directory.Exists(ExistingApplPath + "\\Picture"))
                            Directory.CreateDirectory(ExistingApplPath + "\\Picture");

                        FilePath = fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf(fileInfo.Extension));

                        if (!File.Exists(ExistingApplPath + "\\Picture\\" + FilePath + "_T.bmp"))
                        {
                            File.Copy(pWordWizard._wwPicFileName[state], ExistingApplPath + "\\Picture\\" + FilePath + "_T.bmp", true);
                        }

                        pWordWizard._wwPicFileName[state] = ExistingApplPath + "\\" + fileInfo.Name;
                    }

                    _wwFileName[state] = pWordWizard._wwFileName[state];
                    _wwPicFileName[state] = pWordWizard._wwPicFileName[state];
                }
                // Which picture control gets an image name depends on the product's IsColorReverse
                // flag. Without it, TextPicFileName goes to _wwPict; with it, TextFileName goes to
                // _wwAddPict. A null control is skipped.
                if (!CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    if (_wwPict != null)
                        _wwPict.ImageName = TextPicFileName[state];
                }
                else
                {
                    if (_wwAddPict != null)
                        _wwAddPict.ImageName = TextFileName[state];
                }

                // The source's frame colours, alignment and width are copied last in each state,
                // so they take precedence over any value set earlier in the same iteration.
                _wwTextTopLeftColor[state] = pWordWizard._wwTextTopLeftColor[state];
                _wwTextTopRightColor[state] = pWordWizard._wwTextTopRightColor[state];
                _wwTextBottamLeftColor[state] = pWordWizard._wwTextBottamLeftColor[state];
                _wwTextBottamRightColor[state] = pWordWizard._wwTextBottamRightColor[state];
                _wwBorderColor[state] = pWordWizard._wwBorderColor[state];
                _wwFrameAllignment[state] = pWordWizard._wwFrameAllignment[state];
                _wwFrameWidth[state] = pWordWizard._wwFrameWidth[state];
            }
            // For every one of the 128 × 9 slots where TextChar is still null, _wwTextLength and
            // _wwTextChar receive the shape's default string from GetWordWizardStrings. This
            // covers states past the source's count, languages past the list or the source table,
            // and states with text disabled.
            for (int state = 0; state < Constants.MAX_NO_OF_STATES; state++)
            {
                for (int lang = 0; lang < Constants.MAX_LANG; lang++)
                {
                    if (TextChar[state][lang] == null)
                    {
                        _wwTextLength[state,lang] = Convert.ToByte(GetWordWizardStrings(_shapeID).Length);
                        _wwTextChar[state][lang] = new ushort[_wwTextLength[state, lang]];
                        CommonConstants.StringToUShortArray(GetWordWizardStrings(_shapeID),
                            _wwTextChar[state][lang]);
                    }
                }
            }
            // Label text is reset to "Label" (5 characters) in all 9 languages. The source's label
            // text replaces it only when the label check is set.
            for (int lang = 0; lang < Constants.MAX_LANG; lang++)
            {
                _wwLabelTextLength[lang] = Convert.ToByte("Label".Length);
                _wwLabelTextChar[lang] = new ushort[_wwLabelTextLength[lang]];
                CommonConstants.StringToUShortArray("Label", _wwLabelTextChar[lang]);
            }
            LabelBGColor = pWordWizard.LabelBGColor;
            LabelTextColor = pWordWizard.LabelTextColor;
            LabelTextMappedFont = pWordWizard.LabelTextMappedFont;
            LabelBorderStyle = pWordWizard.LabelBorderStyle;
            // Clone gives this shape its own arrays, so these three tables take the source's
            // length and later edits here do not reach the source.
            BorderStyle = (RectBorderStyle[])pWordWizard.BorderStyle.Clone();
            TextBGColor = (byte[])pWordWizard.TextBGColor.Clone();
            StateTextTrueBackgroundColor = (uint[])pWordWizard.StateTextTrueBackgroundColor.Clone();
            if (Convert.ToBoolean(_wwComProp.btLabelCheck))
            {
                // Needs a non-null label array in the source for each language up to the list
                // count; a null one throws NullReferenceException.
                for (int lang = 0; lang < ComProp.sNoOfLang; lang++)
                {
                    LabelTextLength[lang] = Convert.ToByte(pWordWizard.LabelTextChar[lang].Length);
                    LabelTextChar[lang] = new ushort[LabelTextLength[lang]];
                    pWordWizard.LabelTextChar[lang].CopyTo(LabelTextChar[lang], 0);
                }
            }

            CurrState = pWordWizard.CurrState;
            IndexSimLang = pWordWizard.IndexSimLang;

            // Only word buttons carry press, pressed and release task lists; lamps skip this
            // block.
            if (_shapeID == DrawingObjects.WORDBUTTON)
            {
                PressTaskID = new int[_wwComProp.btNoOfStates][];
                PressedTaskID = new int[_wwComProp.btNoOfStates][];
                ReleasedTaskID = new int[_wwComProp.btNoOfStates][];
                TaskList4EachState = new CommonConstants.TaskListInfo4ES[_wwComProp.btNoOfStates];
                TaskList4AllStates = new CommonConstants.TaskListInfo4AS();

                CondnTaskInfo = new CommonConstants.CondTaskInfo();

                TaskList4AllStates = pWordWizard.TaskList4AllStates;
                CondnTaskInfo = pWordWizard.CondnTaskInfo;

                for (int state = 0; state < pWordWizard.ComProp.btNoOfStates; state++)
                {
                    // Counts and totals are copied field by field from the source's per-state task
                    // info. The three counts then size the new task id arrays.
                    _wwTL4ES[state].btStateNo = pWordWizard.TaskList4EachState[state].btStateNo;
                    _wwTL4ES[state].usLowLimit = pWordWizard.TaskList4EachState[state].usLowLimit;
                    _wwTL4ES[state].usHighLimit = pWordWizard.TaskList4EachState[state].usHighLimit;
                    _wwTL4ES[state].sTouchKeyByte = pWordWizard.TaskList4EachState[state].sTouchKeyByte;
                    _wwTL4ES[state].sNoOfPressTasks = pWordWizard.TaskList4EachState[state].sNoOfPressTasks;
                    _wwTL4ES[state].sNoOfPressedTasks = pWordWizard.TaskList4EachState[state].sNoOfPressedTasks;
                    _wwTL4ES[state].sNoOfReleaseTasks = pWordWizard.TaskList4EachState[state].sNoOfReleaseTasks;
                    _wwTL4ES[state].sTotalPressTasks = pWordWizard.TaskList4EachState[state].sTotalPressTasks;
                    _wwTL4ES[state].sTotalPressedTasks = pWordWizard.TaskList4EachState[state].sTotalPressedTasks;
                    _wwTL4ES[state].sTotalReleaseTasks = pWordWizard.TaskList4EachState[state].sTotalReleaseTasks;

                    PressTaskID[state] = new int[_wwTL4ES[state].sNoOfPressTasks];
                    PressedTaskID[state] = new int[_wwTL4ES[state].sNoOfPressedTasks];
                    ReleasedTaskID[state] = new int[_wwTL4ES[state].sNoOfReleaseTasks];

                    // Each source task id goes through TaskManager.CopyTask, and the returned id
                    // is stored in place of the source's id.
                    for (int task = 0; task < pWordWizard.TaskList4EachState[state].sNoOfPressTasks; task++)
                        PressTaskID[state][task] = TaskManager.CopyTask(Convert.ToInt32(
                            pWordWizard.PressTaskID[state][task]));
                    for (int task = 0; task < pWordWizard.TaskList4EachState[state].sNoOfPressedTasks; task++)
                        PressedTaskID[state][task] = TaskManager.CopyTask(Convert.ToInt32(
                            pWordWizard.PressedTaskID[state][task]));
                    for (int task = 0; task < pWordWizard.TaskList4EachState[state].sNoOfReleaseTasks; task++)
                        ReleasedTaskID[state][task] = TaskManager.CopyTask(Convert.ToInt32(
                            pWordWizard.ReleasedTaskID[state][task]));
                    if (_wwPicFileName[state] != null || _wwPicFileName[state] != "")
                        _wwPicFileName[state] = pWordWizard._wwPicFileName[state];
                    if (_wwFileName[state] != null || _wwFileName[state] != "")
                        _wwFileName[state] = pWordWizard._wwFileName[state];
                }
            }
            // Raises the per-kind counter exactly once per copy, after all state data is in place.
            IncrementObjectCount(ShapeID);

            // One byte per pixel with both corners inclusive. For example, corners (10,20) and
            // (109,69) give 50 rows × 100 columns = 5000 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            ShapeIdirectAddressTagID = pWordWizard.ShapeIdirectAddressTagID;
            ShapeIndirectAddressTag = pWordWizard.ShapeIndirectAddressTag;
            IsShapeTransparent = false;
            // Transparency is copied only for products that IsProductSupportQTProduct accepts.
            // Others keep the value from the defaults.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                Transparency = pWordWizard.Transparency;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Raises the counter for the shape's kind and copies the new value into _wwObjectCount.
        /// For example, a lamp counter of 3 becomes 4 and _wwObjectCount becomes 4. Shape ids other
        /// than button and lamp change neither.
        /// </summary>
        public void IncrementObjectCount(byte pShapeID)
        {
            switch ((DrawingObjects)pShapeID)
            {
                case DrawingObjects.WORDBUTTON:
                    {
                        _wwObjectCount = _wwWordButtonObjectID = _wwWordButtonObjectID + 1;
                        break;
                    }
                case DrawingObjects.WORDLAMP:
                    {
                        _wwObjectCount = _wwWordLampObjectID = _wwWordLampObjectID + 1;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets the shape to a single state at index 0, with text enabled, rectangle style and
        /// limits of 0. Label and text fonts become Arial, and default texts fill all 128 × 9
        /// slots. Whether the shape is a lamp or a button is decided by _shapeID, so _shapeID must
        /// be set before the call. The method ends with SetLanguageID, so the language ids follow
        /// CommonConstants.LanguageIdList.
        /// </summary>
        public void SetDefaultProperties()
        {
            _wwComProp.btNoOfStates = 1;
            _wwComProp.sNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _wwCurrState = 0;
            _wwALtoEdit = 0;
            _wwALtoShow = 0;
            _wwComProp.btBorder = 1;
            _wwComProp.btLabelCheck = 0;
            _wwLblPos = 0;
            _wwLabelBGColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            _wwLabelTextColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));

            // Called after the state and language counts are set and before the first per-state
            // write below.
            AllocateMemory();
            TextCheck[CurrState] = true;

            ButtonStyle[CurrState] = Convert.ToByte(WizardDrawStyle.RECTANGLE);
            LowLimit[CurrState] = 0;
            HighLimit[CurrState] = 0;
            // SetTTFFontInfo fills _wwLabelFont, whose _fLenOfFaceName sizes the face name buffer.
            // That buffer holds "Arial" before the label LOGFONT is converted into a Font.
            CommonConstants.SetTTFFontInfo(ref _wwLabelFont);
            _wwLabelCharOfFaceName = new Int16[_wwLabelFont._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _wwLabelCharOfFaceName);
            _wwLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_wwLabelTextLogFont,
                           ref _wwLabelFont, LabelCharOfFaceName);
            for (int lang = 0; lang < Constants.MAX_LANG; lang++)
            {
                _wwLabelTextLength[lang] = Convert.ToByte("Label".Length);
                _wwLabelTextChar[lang] = new ushort[_wwLabelTextLength[lang]];
                CommonConstants.StringToUShortArray("Label",
                    _wwLabelTextChar[lang]);
            }
            CommonConstants.SetTTFFontInfo(ref _wwTextFont[CurrState]);
            _wwTextCharOfFaceName[CurrState] = new Int16[_wwTextFont[CurrState]._fLenOfFaceName];
            // Products that IsProductSupportQTProduct accepts get ARGB true colours: text
            // 0xFF000000 (black) on background 0xFFC0C0C0 (grey 192, 192, 192). Other products
            // store palette indices from GetInitializationColorIndex instead.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _wbStateTextTrueColor[CurrState] = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
                _wbStateTextTrueBackgroundColor[CurrState] = (uint)Color.FromArgb(255, 192, 192, 192).ToArgb();
            }
            else
            {
                _wwTextBGColor[CurrState] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                    CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 19));
                _wwTextCol[CurrState] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                    CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            }
            OnActionClickCheck[CurrState] = "No Action";
            _gradientTrueCol[CurrState] = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _onClickActionTrueCol[CurrState] = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            _MouseHoverTrueCol[CurrState] = (uint)Color.FromArgb(255, 0, 0, 0).ToArgb();
            // Applied after the colour branch, so on 2-colour products background index 1 and no
            // 3D border win over the palette defaults.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                _wwTextBGColor[CurrState] = 1;
                _wwBorder3DStyle[CurrState] = RectBorderStyle.None;
            }
            CommonConstants.StringToShortArray("Arial", _wwTextCharOfFaceName[CurrState]);
            // SetValue stores a 12-point Arial font at the current state's index of the mapped
            // font array.
            _wwTextMappedFont.SetValue(new Font("Arial", 12), CurrState);
            // A lamp fills every slot with "Word Lamp" (9 characters). Any other shape id takes
            // the button branch, gets "Word Button" (11 characters), and is turned into a word
            // button.
            if (_shapeID == DrawingObjects.WORDLAMP)
            {
                for (int state = 0; state < Constants.MAX_NO_OF_STATES; state++)
                {
                    for (int lang = 0; lang < Constants.MAX_LANG; lang++)
                    {
                        _wwTextLength[state, lang] = Convert.ToByte("Word Lamp".Length);
                        _wwTextChar[state][lang] = new ushort[_wwTextLength[state, lang]];

                        CommonConstants.StringToUShortArray("Word Lamp",
                            _wwTextChar[state][lang]);
                    }
                }
                _shapeEV3Shape._ObjectType = Convert.ToByte(64);
                ShapeID = Convert.ToByte(DrawingObjects.WORDLAMP);
            }
            else
            {
                for (int state = 0; state < Constants.MAX_NO_OF_STATES; state++)
                {
                    for (int lang = 0; lang < Constants.MAX_LANG; lang++)
                    {
                        _wwTextLength[state, lang] = Convert.ToByte("Word Button".Length);
                        _wwTextChar[state][lang] = new ushort[_wwTextLength[state, lang]];
                        CommonConstants.StringToUShortArray("Word Button",
                            _wwTextChar[state][lang]);
                    }
                }
                _shapeEV3Shape._ObjectType = Convert.ToByte(63);
                ShapeID = Convert.ToByte(DrawingObjects.WORDBUTTON);
                _wwShapeID = Convert.ToByte(DrawingObjects.WORDBUTTON);
            }
            SetLanguageID(CommonConstants.LanguageIdList);
        }

        /// <summary>
        /// Rebuilds the text and label tables when IslanguageChanged reports that _rectangleLangID
        /// differs, so that slot i belongs to entry i of CommonConstants.LanguageIdList. Texts of
        /// languages still in the list move to their new slot. New languages get the default
        /// strings, and dropped languages are discarded. For example, old ids [A, B] with list [B,
        /// C]: B's texts move from slot 1 to slot 0, slot 1 gets id C with defaults, and slots 2 to
        /// 8 get id 0. Returns true only when a rebuild happened.
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool isLanguageAdded = false;
            if (IslanguageChanged(_rectangleLangID))
            {
                int LanguageIndex = -1;
                int LanguageID = -1;
                bool isAvailable = false;

                // Slots past the list's length keep id 0 after the rebuild.
                Int32[] templangID = new Int32[Constants.MAX_LANG];

                ushort[][][] tempTextChar = new ushort[Constants.MAX_NO_OF_STATES][][];

                byte[,] tempTextLength = new byte[Constants.MAX_NO_OF_STATES, Constants.MAX_LANG];
                ushort[][] tempLabelTextChar = new ushort[Constants.MAX_LANG][];

                byte[] tempLabelTextLength = new byte[Constants.MAX_LANG];

                // Every state and language slot starts with the default string and every label
                // slot with "Label". Only slots matched below are replaced.
                for (int State = 0; State < Constants.MAX_NO_OF_STATES; State++)
                    tempTextChar[State] = new ushort[Constants.MAX_LANG][];
                for (int state = 0; state < Constants.MAX_NO_OF_STATES; state++)
                {
                    for (int lang = 0; lang < Constants.MAX_LANG; lang++)
                    {
                        tempTextLength[state, lang] = Convert.ToByte(
                            GetWordWizardStrings(_shapeID).Length);
                        tempTextChar[state][lang] = new ushort[GetWordWizardStrings(_shapeID).Length];
                        CommonConstants.StringToUShortArray(GetWordWizardStrings(_shapeID), tempTextChar[state][lang]);
                    }
                }
                for (int lang = 0; lang < Constants.MAX_LANG; lang++)
                {
                    tempLabelTextLength[lang] = Convert.ToByte("Label".ToString().Length);
                    tempLabelTextChar[lang] = new ushort["Label".ToString().Length];
                    CommonConstants.StringToUShortArray("Label".ToString(), tempLabelTextChar[lang]);
                    templangID[lang] = 0;
                }
                // Throws IndexOutOfRangeException if the list holds more than 9 languages.
                for (int lang = 0; lang < CommonConstants.LanguageIdList.Count; lang++)
                {
                    templangID[lang] = CommonConstants.LanguageIdList[lang].LanguageId;
                }

                // For each old slot rlang, finds the list entry with the same id. The break keeps
                // the first match, and isAvailable is cleared on each miss, so it is true after
                // the inner loop only when a match was found.
                for (int rlang = 0; rlang < Constants.MAX_LANG; rlang++)
                {
                    for (int TLang = 0; TLang < CommonConstants.LanguageIdList.Count; TLang++)
                    {
                        if (_rectangleLangID[rlang] == CommonConstants.LanguageIdList[TLang].LanguageId)
                        {
                            LanguageID = rlang;
                            LanguageIndex = TLang;
                            isAvailable = true;
                            break;
                        }
                        isAvailable = false;
                    }
                    if (isAvailable)
                    {
                        // If two old slots share an id, the later slot's texts overwrite the
                        // earlier one's in the target slot.
                        templangID[LanguageIndex] = _rectangleLangID[LanguageID];
                        for (int State = 0; State < Constants.MAX_NO_OF_STATES; State++)
                        {
                            tempTextLength[State, LanguageIndex] = TextLength[State, LanguageID];
                            // Moves the array reference, not a copy, so the new slot shares the
                            // old array.
                            tempTextChar[State][LanguageIndex] = TextChar[State][LanguageID];
                        }
                        tempLabelTextLength[LanguageIndex] = LabelTextLength[LanguageID];
                        tempLabelTextChar[LanguageIndex] = LabelTextChar[LanguageID];
                    }
                }

                // TextLength is two-dimensional, which Array.CopyTo does not accept, so it is
                // copied cell by cell below. The one-dimensional tables use CopyTo.
                templangID.CopyTo(_rectangleLangID, 0);
                tempTextChar.CopyTo(TextChar, 0);
                for (int cnt = 0; cnt < Constants.MAX_NO_OF_STATES; cnt++)
                {
                    for (int cnt1 = 0; cnt1 < Constants.MAX_LANG; cnt1++)
                    {
                        TextLength[cnt, cnt1] = tempTextLength[cnt, cnt1];
                    }
                }
                tempLabelTextChar.CopyTo(LabelTextChar, 0);
                tempLabelTextLength.CopyTo(LabelTextLength, 0);
                isLanguageAdded = true;
            }
            return isLanguageAdded;
        }

        /// <summary>
        /// Computes byte sizes for the touch key data: a 40-byte header, 20 bytes per state, and
        /// for buttons 2 bytes plus GetTaskSize for each task. Per-state and all-states task counts
        /// and totals are rebuilt from zero on every call. It then derives sTotalPressTasks and
        /// sBytes4CondTask for all states from the final iTouchKeyByte.
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            int iLangTouchKeyByte = 0;
            // The header adds up to 4 + 11 × 2 + 1 + 1 + 2 + 6 + 1 + 2 + 1 = 40 bytes.
            iLangTouchKeyByte += 4;
            iLangTouchKeyByte += 2; iLangTouchKeyByte += 2; iLangTouchKeyByte += 2;
            iLangTouchKeyByte += 2; iLangTouchKeyByte += 2; iLangTouchKeyByte += 2;
            iLangTouchKeyByte += 2; iLangTouchKeyByte += 2; iLangTouchKeyByte += 2;
            iLangTouchKeyByte += 2; iLangTouchKeyByte += 2;
            iLangTouchKeyByte++;
            iLangTouchKeyByte++;
            iLangTouchKeyByte += 2;
            iLangTouchKeyByte += 6;
            iLangTouchKeyByte++;
            iLangTouchKeyByte += 2;
            iLangTouchKeyByte++;

            _wwTL4AS.iTouchKeyByte = iLangTouchKeyByte;

            _wwTL4AS.sTotalPressTasks = 0;
            _wwTL4AS.sTotalPressedTasks = 0;
            _wwTL4AS.sTotalReleaseTasks = 0;

            _wwTL4AS.sNoOfPressTasks = 0;
            _wwTL4AS.sNoOfPressedTasks = 0;
            _wwTL4AS.sNoOfReleaseTasks = 0;

            for (int state = 0; state < ComProp.btNoOfStates; state++)
            {
                // Each state adds 1 + 1 + 9 × 2 = 20 bytes.
                int sizeTouch4ES = 0;
                TaskList4EachState[state].sTouchKeyByte = 0;
                sizeTouch4ES++;
                sizeTouch4ES++;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                sizeTouch4ES += 2;
                // iLangTouchKeyByte keeps growing by 20 for each state, so it holds the header
                // plus the states so far.
                iLangTouchKeyByte += sizeTouch4ES;

                TaskList4EachState[state].sTotalPressTasks = 0;
                TaskList4EachState[state].sTotalPressedTasks = 0;
                TaskList4EachState[state].sTotalReleaseTasks = 0;

                // Only word buttons and word lamps change the total. For any other ShapeID,
                // _wwTL4AS.iTouchKeyByte stays at the 40-byte header.
                switch ((DrawingObjects)ShapeID)
                {
                    case DrawingObjects.WORDBUTTON:
                        {
                            // Each task costs 2 bytes plus its GetTaskSize. For example, one press
                            // task of size 10 gives sTotalPressTasks = 12.
                            for (int i = 0; i < PressTaskID[state].Length; i++)
                            {
                                TaskList4EachState[state].sTotalPressTasks += Convert.ToInt16(2);
                                TaskList4EachState[state].sTotalPressTasks += Convert.ToInt16(TaskManager.
                                    GetTaskSize(PressTaskID[state][i]));
                            }
                            for (int i = 0; i < PressedTaskID[state].Length; i++)
                            {
                                TaskList4EachState[state].sTotalPressedTasks += Convert.ToInt16(2);
                                TaskList4EachState[state].sTotalPressedTasks += Convert.ToInt16(TaskManager.
                                    GetTaskSize(PressedTaskID[state][i]));
                            }
                            for (int i = 0; i < ReleasedTaskID[state].Length; i++)
                            {
                                TaskList4EachState[state].sTotalReleaseTasks += Convert.ToInt16(2);
                                TaskList4EachState[state].sTotalReleaseTasks += Convert.ToInt16(TaskManager.
                                    GetTaskSize(ReleasedTaskID[state][i]));
                            }
                            // A state's sTouchKeyByte is 12 plus its three task totals. With one
                            // press task of size 10, that is 12 + 12 = 24.
                            TaskList4EachState[state].sTouchKeyByte += 6;
                            TaskList4EachState[state].sTouchKeyByte += 6;
                            TaskList4EachState[state].sTouchKeyByte += Convert.ToInt16(TaskList4EachState[state].
                                sTotalPressTasks + TaskList4EachState[state].sTotalPressedTasks +
                                TaskList4EachState[state].sTotalReleaseTasks);

                            // The running total adds 20 plus this state's task totals. With one
                            // state and one press task of size 10, it is 40 + 20 + 12 = 72.
                            _wwTL4AS.iTouchKeyByte += sizeTouch4ES + TaskList4EachState[state].sTotalPressTasks
                                + TaskList4EachState[state].sTotalPressedTasks + TaskList4EachState[state].
                                sTotalReleaseTasks;
                            _wwTL4AS.sNoOfPressTasks += TaskList4EachState[state].sNoOfPressTasks;
                            _wwTL4AS.sNoOfPressedTasks += TaskList4EachState[state].sNoOfPressedTasks;
                            _wwTL4AS.sNoOfReleaseTasks += TaskList4EachState[state].sNoOfReleaseTasks;
                            _wwTL4AS.sTotalPressTasks += TaskList4EachState[state].sTotalPressTasks;
                            _wwTL4AS.sTotalPressedTasks += TaskList4EachState[state].sTotalPressedTasks;
                            _wwTL4AS.sTotalReleaseTasks += TaskList4EachState[state].sTotalReleaseTasks;
                            break;
                        }
                    case DrawingObjects.WORDLAMP:
                        {
                            // For a lamp, the total is the header plus 20 per state so far. For
                            // example, one state gives 40 + 20 = 60.
                            _wwTL4AS.iTouchKeyByte = iLangTouchKeyByte;
                            break;
                        }
                }
            }
            // Derived from the final byte total. For the 72-byte example, sTotalPressTasks becomes
            // 54 and sBytes4CondTask becomes 48. Convert.ToInt16 throws if the result leaves the
            // Int16 range.
            _wwTL4AS.sTotalPressTasks = Convert.ToInt16(_wwTL4AS.iTouchKeyByte - 18);
            _wwCondTL.sBytes4CondTask = Convert.ToInt16(_wwTL4AS.iTouchKeyByte - 24);
        }

        /// <summary>
        /// Stores the name for CurrState as given, without checks. CurrState must be a valid index
        /// into _wwFileName.
        /// </summary>
        public void SetCurrentStateImageFileName(string strFileName)
        {
            _wwFileName[CurrState] = strFileName;
        }

        public string GetCurrentStateImageFileName()
        {
            return _wwFileName[CurrState];
        }
        public int GetNoOfStates()
        {
            return ComProp.btNoOfStates;
        }
        #endregion
    }
}
