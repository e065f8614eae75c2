/*
 * Represents a screen object that shows an on/off text pair and opens a pop-up screen through one
 * press task. It also saves itself to binary project streams, to a download stream and to XML.
 * Each constructor seeds default texts, colours and fonts, registers a GoToPopUpScreen task with
 * TaskManager, and takes the next value of a static counter as its object number.
 * DrawForOtherDatatype draws the editor preview, either with a measured GDI+ font or, for
 * thickness outside 4 to 13, with bitmap glyphs through DisplayPrizmFontText and displayPrizmchar,
 * and stores the inner rectangle in _shapeEV3Shape, which Write and WriteTaskInfo later emit.
 * refreshData, get32BitPixelDataTT and GetDownloadable draw the object off-screen into a memory DC
 * and turn it into 16-bit pixel data and run-length records; DrawChar only works after one of them
 * has filled symbols. Read must mirror Write, ReadTaskInfo must mirror WriteTaskInfo, and the
 * ReadXML overloads must mirror WriteXML, field for field.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;


namespace ClassList
{
	/// <summary>
	/// Besides the base rectangle data, keeps the on/off byte texts, their per-language int copies
	/// for products passing IsProductSupportQTProduct, the popup screen and object numbers carried
	/// by the press task, the touch-area corners and task counts written by WriteTaskInfo, and the
	/// character cell size and font index written by Write.
	/// </summary>
	[Serializable()]
    public class CoilDataEntry : Rectangular
    {
        #region Entity Data Member
        /// <summary>
        /// Number of language slots; set to 9 on products passing IsProductSupportQTProduct,
        /// matching the nine entries allocated in each per-language array.
        /// </summary>
        private short _cdeNoOfLang;
        /// <summary>
        /// Slot in the per-language arrays used as the default text; the constructors set it to 0,
        /// and the copy constructor then takes the source's value.
        /// </summary>
        private byte _cdeIndexSimLang;
        /// <summary>
        /// Per-language lengths of the on and off texts, one byte per slot, parallel to
        /// _cdeOnTextChar and _cdeOffTextChar; SetlangaugeText moves a length together with its
        /// text so entry i here keeps describing row i there.
        /// </summary>
        private byte[] _cdeLenOfOnText;
        private byte[] _cdeLenOfOffText;
        /// <summary>
        /// Jagged arrays holding one int array of character codes per language slot. They are only
        /// allocated on QT-supporting products, so every use (SetTotalSize, WriteXML, the QT
        /// drawing branch) sits behind the same product check.
        /// </summary>
        private int[][] _cdeOnTextChar;
        private int[][] _cdeOffTextChar;
        /// <summary>
        /// Byte counts of _cdeOnText and _cdeOffText. Write puts each one ahead of its text and
        /// Read uses it to size the array it reads into, so each text is capped at 255 bytes;
        /// Convert.ToByte throws beyond that.
        /// </summary>
        private byte _cdeSizeOfOnText;
        private byte _cdeSizeOfOffText;
        /// <summary>
        /// ASCII bytes of the on and off texts; their lengths set the placeholder length in
        /// previews and decide the even-length padding in Write and Read.
        /// </summary>
        private byte[] _cdeOnText;
        private byte[] _cdeOffText;
        private byte _cdeShapeID;
        /// <summary>
        /// Static counter shared by all instances. Each constructor pre-increments it and copies
        /// the result into _cdeObjectCount, so the first object built in a process gets 1.
        /// </summary>
        private static uint _cdeObjectID = 0;
        private uint _cdeObjectCount = 0;
        /// <summary>
        /// Byte size of the touch-key record, computed by SetTouchKeyByteSize and written first by
        /// WriteTaskInfo.
        /// </summary>
        private int _cdeTouchKeyByte;
        /// <summary>
        /// Touch-area corners in the device's coordinate frame. SetTaskSize derives them from the
        /// EV3 rectangle right before WriteTaskInfo writes them.
        /// </summary>
        private short _cdePtTopLeftX;
        private short _cdePtTopLeftY;
        private short _cdePtBottomRtX;
        private short _cdePtBottomRtY;
        /// <summary>
        /// Whether a keypad press task is active. SetTouchKeyByteSize sets NoOfPressTasks to 1 or 0
        /// from it, and ReadTaskInfo derives it back from the press task count for newer project
        /// versions.
        /// </summary>
        private Boolean _cdeKeypad = true;
        private Boolean _cdeTransparency = false;
        /// <summary>
        /// Task counts written by WriteTaskInfo; NoOfPressTasks starts at 1 because each
        /// constructor registers exactly one press task.
        /// </summary>
        private short _cdeNoOfPressTasks;
        private short _cdeNoOfPressedTasks;
        private short _cdeNoOfReleaseTasks;
        private short _cdeTotalPressTasks;
        private short _cdeTotalPressedTasks;
        private short _cdeTotalReleaseTasks;
        /// <summary>
        /// Popup target and this entry's screen number; WriteTaskInfo and WriteTaskInfoXML copy
        /// them into the press task before writing it, and the readers copy them back out of the
        /// task.
        /// </summary>
        private ushort _cdePopUpScreenNo;
        /// <summary>
        /// IDs of tasks registered with TaskManager. Entry 0 is the GoToPopUpScreen task each
        /// constructor creates; ReadTaskInfoXML may replace the whole array.
        /// </summary>
        private int[] _cdePressTaskID;
        private ushort _cdeScreenNumber;
        private ushort _cdeObjectNumber;
        /// <summary>
        /// Alpha used for the background when Transparency is set; it starts at 0, which makes the
        /// background fully transparent in GDI+.
        /// </summary>
        private int _Transparency_Key = 0;
        /// <summary>
        /// Font size added to the top-left Y to preset the bottom edge in DrawForOtherDatatype; the
        /// measuring branches then overwrite that edge.
        /// </summary>
        private float _cdeObjectFontSize = 0;
        private string _cdeObjectFont = "Courier New";
        /// <summary>
        /// Placeholder drawn instead of the real values: a run of 'X' (or '#' for one product ID)
        /// as long as the longer of the on and off texts.
        /// </summary>
        private string _cdestring = string.Empty;
        /// <summary>
        /// Popup screen numbers found to be undefined; IsScreenNumberNotPresent reports a problem
        /// whenever this list holds any entry.
        /// </summary>
        private ArrayList _cdeScreenNotDefinedList;
        string _cdeScreenName;
        /// <summary>
        /// Strings DrawChar chooses from by charIndex. refreshData and get32BitPixelDataTT each
        /// replace the table, so DrawChar must run after one of them.
        /// </summary>
        private string[] symbols;
        /// <summary>
        /// Colours last resolved by DrawForOtherDatatype or DrawChar; DrawForOtherDatatype passes
        /// them on to DisplayPrizmFontText.
        /// </summary>
        Color bkColorValue;
        Color textColorValue;
        /// <summary>
        /// Character cell size read from and written to project files and XML. refreshData uses it
        /// as the off-screen bitmap size and returns early when either value is zero.
        /// </summary>
        private ushort _cddWidthOfChar;
        private ushort _cddHeightOfChar;
        /// <summary>
        /// Index into symbols used by DrawChar. GetDownloadable resets it to 0 and increments it
        /// once per rendered state, and DrawChar wraps it back to 0 once it passes 16.
        /// </summary>
        private int charIndex = 0;
        /// <summary>
        /// Point size DrawChar picked from the thickness; it also sets how far larger glyphs are
        /// shifted left.
        /// </summary>
        private int _cddFontSize = 0;
        /// <summary>
        /// Font index read from the file or XML; SetFontType resolves it to a global font name.
        /// </summary>
        private byte _cddFontIndex = 0;

        /// <summary>
        /// GDI+ font used to measure and draw on QT-supporting products. The copy constructor
        /// shares the same instance, and convertApplication replaces it with a rescaled one.
        /// </summary>
        private Font _cdeMappedFont = new Font("Arial", 10, FontStyle.Regular);
        private uint _cdeTextTrueCol;
        private uint _cdeTrueBgCol;
        /// <summary>
        /// Alignment code compared with ClassList.TextAlignment values to choose the StringFormat
        /// alignment; the constructors set it to Center.
        /// </summary>
        private byte _cdeTextAlignment;
        private string _strTagName = "";
        #endregion EntityData Member

		#region Constructor

		/// <summary>
		/// Builds a 10 by 10 object at the origin with default texts, colours, font and tags, and
		/// registers its single press task. When AddTask runs, the popup and screen numbers still
		/// hold their default 0, so WriteTaskInfo and SetTouchKeyByteSize later push the real
		/// values into the task.
		/// </summary>
		public CoilDataEntry()
		{
			_shapeTL.X = 0;
			_shapeTL.Y = 0;
			_shapeBR.X = 10;
			_shapeBR.Y = 10;
			_shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.DATAENTRYCOIL);
            _shapeID = DrawingObjects.DATAENTRYCOIL;
            // Pre-increments the shared counter and stores the result both back in the counter and
            // in this instance; if two objects were built before, both become 3.
            _cdeObjectCount = _cdeObjectID = ++_cdeObjectID;
            _cdeNoOfPressTasks = 1;
            // The size comes from NoOfPressTasks, which reads the _cdeNoOfPressTasks just set to
            // 1, so the array has exactly one slot for the task registered next.
            _cdePressTaskID = new int[NoOfPressTasks];
            // The object number is set before AddTask so the task carries it; Convert.ToUInt16
            // throws if the counter ever passes 65535.
            _cdeObjectNumber = Convert.ToUInt16(_cdeObjectCount);
            _cdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, _cdePopUpScreenNo, _cdeScreenNumber, _cdeObjectNumber);

            ASCIIEncoding sb = new ASCIIEncoding();
            // Default texts as ASCII bytes, two for the on text and three for the off text; the
            // size fields below record those counts for Write.
            _cdeOnText = sb.GetBytes("On");
			_cdeOffText = sb.GetBytes("Off");
            _cdeSizeOfOnText = Convert.ToByte(_cdeOnText.Length);
            _cdeSizeOfOffText = Convert.ToByte(_cdeOffText.Length);

            // Products passing IsProductSupportQTProduct also keep each text per language as int
            // arrays in nine slots, all filled with the same default text.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _cdeIndexSimLang = 0;
                _cdeNoOfLang = 9;

                _cdeLenOfOnText = new byte[9];
                _cdeLenOfOnText[_cdeIndexSimLang] = Convert.ToByte(2);
                _cdeLenOfOffText = new byte[9];
                _cdeLenOfOffText[_cdeIndexSimLang] = Convert.ToByte(3);

                _cdeOnTextChar = new int[9][];
                _cdeOffTextChar = new int[9][];

                // Each slot gets its own arrays, so editing one language's text later does not
                // change another's.
                for (int i = 0; i < 9; i++)
                {
                    _cdeLenOfOnText[i] = Convert.ToByte(2);
                    _cdeOnTextChar[i] = new int[_cdeLenOfOnText[i]];
                    CommonConstants.StringToIntArray("On", _cdeOnTextChar[i]);

                    _cdeLenOfOffText[i] = Convert.ToByte(3);
                    _cdeOffTextChar[i] = new int[_cdeLenOfOffText[i]];
                    CommonConstants.StringToIntArray("Off", _cdeOffTextChar[i]);
                }

                // Tags the nine slots with the project's language IDs; SetlangaugeText later
                // compares these IDs with the project list to reorder the texts.
                SetLanguageID(CommonConstants.LanguageIdList);	// Language ID
            }

            // Palette indices come from GetInitializationColorIndex with the palette size and a
            // preferred index (26 for background, 0 for foreground). The true-colour fields set
            // below are opaque white and opaque black, used by products that draw from ARGB
            // values.
            ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            ShapeBgTrueCol = (UInt32)Color.FromArgb(255, 255, 255, 255).ToArgb();
            ShapeFgTrueCol = (UInt32)Color.FromArgb(255, 0, 0, 0).ToArgb();
			_cdeTextAlignment = Convert.ToByte(ClassList.TextAlignment.Center);
			ShapeBorder = Convert.ToByte(BorderType.NONE);
			// Default bitmap font. The web-screen check below may replace it, and Draw replaces it
			// with TENxFOURTEEN on text-based products.
			ShapeFont = (byte)PrizmFont.FIVExSEVEN;

            //Set Font for Web Preview Screen
            if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) && CommonConstants.IsWebScreen(CommonConstants.iActiveScreenNumber))
                ShapeFont = Convert.ToByte(4);//Set Web_Font

            //For checking not defined screen numbers from current screen
            _cdeScreenNotDefinedList = new ArrayList();

            //** Keypad:if true, keypad indicator will be displayed; else not eg: Text Based Screen */
            if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Keypad-only and QT-supporting products start without a keypad, so
                // SetTouchKeyByteSize writes zero press tasks for them unless Keypad is turned on.
                _cdeKeypad = false;
            }

            // Factory screens leave the tag IDs as they are; all other screens start with the
            // default bit tag on both the direct and the indirect address.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeDirectAddressTagID = CommonConstants.DefaultBitTagId;
                ShapeIdirectAddressTagID = CommonConstants.DefaultBitTagId;
            }

        }

		/// <summary>
		/// Builds an object spanning the given corners and allocates its pixel buffer. Unlike the
		/// parameterless constructor it sets ShapeName, leaves colours, fonts and tags at the class
		/// defaults, and checks only the keypad-only product flag.
		/// </summary>
		public CoilDataEntry(int pStartX, int pStartY, int pEndX, int pEndY)
		{
			_shapeTL.X = pStartX;
			_shapeTL.Y = pStartY;
			_shapeBR.X = pEndX;
			_shapeBR.Y = pEndY;
			_shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.DATAENTRYCOIL);
            _shapeID = DrawingObjects.DATAENTRYCOIL;
            ShapeName = CommonConstants.StrDataEntryCoil;
            _cdeObjectCount = _cdeObjectID = ++_cdeObjectID;
            _cdeNoOfPressTasks = 1;
            _cdePressTaskID = new int[NoOfPressTasks];
            
            _cdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, _cdePopUpScreenNo, _cdeScreenNumber, _cdeObjectNumber);

			// One byte per pixel, counting both corners: corners (0,0) and (9,9) give 10 * 10 =
			// 100 bytes. The bottom-right corner is expected at or beyond the top-left; reversed
			// corners can give a negative size, which makes the allocation throw.
			_rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

			ASCIIEncoding sb = new ASCIIEncoding();
			_cdeOnText = sb.GetBytes("On");
			_cdeOffText = sb.GetBytes("Off");
			_cdeSizeOfOnText = Convert.ToByte(_cdeOnText.Length);
			_cdeSizeOfOffText = Convert.ToByte(_cdeOffText.Length);

            //For checking not defined screen numbers from current screen
            _cdeScreenNotDefinedList = new ArrayList();

            //** Keypad:if true, keypad indicator will be displayed; else not eg: Text Based Screen */
            if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductIdentifier))
            {
                _cdeKeypad = false;
            }
		}

        /// <summary>
        /// Creates a new object from an existing one. Geometry, colours, font, tags, texts,
        /// animation, keypad and transparency are copied, while a fresh object ID and a fresh press
        /// task are created, so the two objects never share a task ID.
        /// </summary>
        public CoilDataEntry(CoilDataEntry pCoilDataEntry)
        {
            _cdeShapeID = pCoilDataEntry.ShapeID;
            _shapeID = pCoilDataEntry._shapeID;
            ShapeName = CommonConstants.StrDataEntryCoil;
            // Point is a struct, so these assignments copy the corners rather than share them.
            _shapeTL = pCoilDataEntry.ShapeTL;
            _shapeBR = pCoilDataEntry.ShapeBR;
            _shapeFgTrueCol = pCoilDataEntry._shapeFgTrueCol;
            _shapeBgTrueCol = pCoilDataEntry._shapeBgTrueCol;
            _cdeTextAlignment = pCoilDataEntry._cdeTextAlignment;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.DATAENTRYCOIL);
            _shapeEV3Shape._BGColor = pCoilDataEntry._shapeEV3Shape._BGColor;
            _shapeEV3Shape._FGColor = pCoilDataEntry._shapeEV3Shape._FGColor;
            _shapeEV3Shape._Thickness = pCoilDataEntry._shapeEV3Shape._Thickness;
            // Font is a reference type, so both objects now hold the same Font instance.
            _cdeMappedFont = pCoilDataEntry.MappedFont;
            _shapeEV3Shape._Border = pCoilDataEntry._shapeEV3Shape._Border;
            ShapeIndirectAddressTag = pCoilDataEntry.ShapeIndirectAddressTag;
            ShapeDirectAddressTag = pCoilDataEntry.ShapeDirectAddressTag;
            ShapeDirectAddressTagID = pCoilDataEntry.ShapeDirectAddressTagID;
            ShapeIdirectAddressTagID = pCoilDataEntry.ShapeIdirectAddressTagID;
            _cdePopUpScreenNo = pCoilDataEntry.PopUpScreenNumber;
            _cdeScreenNumber = pCoilDataEntry.ScreenNumber;
            _cdeObjectNumber = pCoilDataEntry.ObjectNumber;
            _cdeSizeOfOnText = pCoilDataEntry.SizeOfOnText;
            _cdeSizeOfOffText = pCoilDataEntry.SizeOfOffText;
            // The arrays are sized from the source's size bytes; the CopyTo calls further down
            // fill them and need the source's OnText and OffText to fit in those sizes.
            _cdeOnText = new byte[_cdeSizeOfOnText];
            _cdeOffText = new byte[_cdeSizeOfOffText];
            // When pasting into another application instance, the tag ID is mapped through
            // GetTagID using the indirect tag, and the result is used for both the direct and the
            // indirect tag.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tagId = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = tagId;
                ShapeDirectAddressTagID = tagId;
            }

            // Starts from default nine-slot language data; the block after SetAnimation then
            // overwrites it with the source's values.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _cdeIndexSimLang = 0;
                _cdeNoOfLang = 9;
                _cdeLenOfOnText = new byte[9];
                _cdeLenOfOnText[_cdeIndexSimLang] = Convert.ToByte(2);
                _cdeLenOfOffText = new byte[9];
                _cdeLenOfOffText[_cdeIndexSimLang] = Convert.ToByte(3);
                _cdeOnTextChar = new int[9][];      // On
                _cdeOffTextChar = new int[9][];     // Off

                for (int i = 0; i < 9; i++)
                {
                    _cdeLenOfOnText[i] = Convert.ToByte(2);
                    _cdeOnTextChar[i] = new int[_cdeLenOfOnText[i]];
                    CommonConstants.StringToIntArray("On", _cdeOnTextChar[i]);

                    _cdeLenOfOffText[i] = Convert.ToByte(3);
                    _cdeOffTextChar[i] = new int[_cdeLenOfOffText[i]];
                    CommonConstants.StringToIntArray("Off", _cdeOffTextChar[i]);
                }

                SetLanguageID(CommonConstants.LanguageIdList);	// Language ID
            }

            // Copies the bytes, so the new object's text arrays are independent of the source's.
            pCoilDataEntry.OnText.CopyTo(_cdeOnText, 0);
            pCoilDataEntry.OffText.CopyTo(_cdeOffText, 0);
            _cdeKeypad = pCoilDataEntry.Keypad;

            // A new press task is registered with the popup, screen and object numbers just
            // copied, rather than reusing the source's ID, so deleting one object's task cannot
            // affect the other.
            _cdeNoOfPressTasks = 1;
            _cdePressTaskID = new int[NoOfPressTasks];
            _cdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, _cdePopUpScreenNo, _cdeScreenNumber, _cdeObjectNumber);

            // The object ID is taken after the task is created, so the new task carries the copied
            // object number until WriteTaskInfo or WriteTaskInfoXML refreshes it.
            _cdeObjectCount = _cdeObjectID = ++_cdeObjectID;
            //For checking not defined screen numbers from current screen
            _cdeScreenNotDefinedList = new ArrayList();

            SetAnimation(pCoilDataEntry);

            TaskArrayIndexTagA = pCoilDataEntry.TaskArrayIndexTagA;
            // Replaces the default language data with the source's. CopyTo on an outer jagged
            // array copies references to the source's inner int arrays, so both objects then share
            // each per-language array; the length bytes are copied by value.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _cdeOnTextChar[_cdeIndexSimLang] = new int[_cdeLenOfOnText[_cdeIndexSimLang]];
                pCoilDataEntry.OnTextChar.CopyTo(OnTextChar, 0);
                _cdeOffTextChar[_cdeIndexSimLang] = new int[_cdeLenOfOffText[_cdeIndexSimLang]];
                pCoilDataEntry.OffTextChar.CopyTo(OffTextChar, 0);
                _cdeIndexSimLang = pCoilDataEntry.IndexSimLang;
                _cdeNoOfLang = pCoilDataEntry.NoOfLanguage;

                _cdeLenOfOnText[IndexSimLang] = Convert.ToByte(pCoilDataEntry.OnTextChar[IndexSimLang].Length);
                _cdeLenOfOffText[IndexSimLang] = Convert.ToByte(pCoilDataEntry.OffTextChar[IndexSimLang].Length);

                pCoilDataEntry.LenOfOnText.CopyTo(LenOfOnText, 0);
                _cdeOnTextChar[_cdeIndexSimLang] = new int[_cdeLenOfOnText[_cdeIndexSimLang]];
                pCoilDataEntry.OnTextChar.CopyTo(OnTextChar, 0);
                pCoilDataEntry.LenOfOffText.CopyTo(LenOfOffText, 0);
                _cdeOffTextChar[_cdeIndexSimLang] = new int[_cdeLenOfOffText[_cdeIndexSimLang]];
                pCoilDataEntry.OffTextChar.CopyTo(OffTextChar, 0);
            }
            _cdeTransparency = pCoilDataEntry._cdeTransparency;

        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Converts the EV3 rectangle, whose Y grows downward, into the touch-area corners that
        /// WriteTaskInfo writes. By default Y is flipped against the screen height: with a height
        /// of 240 and a top-left Y of 10, PtTopLeftY becomes 230. Vertical products flip both axes
        /// and swap corners, except clockwise-rotated ones, which keep the raw values; four listed
        /// product IDs swap the X and Y axes instead.
        /// </summary>
        void SetTaskSize()
        {
            this.PtTopLeftX = ev3ScreenObject._TopLeftX;
            this.PtBottomRtX = ev3ScreenObject._BottomRightX;
            // Convert.ToInt16 throws if a difference falls outside the short range.
            this.PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
            this.PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);

            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // Both axes are mirrored and the opposite corner is used, so the top-left output
                // still holds the smaller values after the flip.
                this.PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._BottomRightY);
                this.PtTopLeftX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._BottomRightX);
                this.PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - ev3ScreenObject._TopLeftY);
                this.PtBottomRtX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - ev3ScreenObject._TopLeftX);

                // Clockwise-rotated vertical products overwrite the mirrored values with the EV3
                // coordinates unchanged.
                if (CommonConstants.IsProductRotatedClockWise(CommonConstants.ProductDataInfo.iProductID))
                {
                    this.PtTopLeftX = ev3ScreenObject._TopLeftX;
                    this.PtTopLeftY = ev3ScreenObject._TopLeftY;
                    this.PtBottomRtX = ev3ScreenObject._BottomRightX;
                    this.PtBottomRtY = ev3ScreenObject._BottomRightY;
                }
            }
            else if (CommonConstants.ProductDataInfo.iProductID == 5712 || CommonConstants.ProductDataInfo.iProductID == 5713 || CommonConstants.ProductDataInfo.iProductID == 5710 || CommonConstants.ProductDataInfo.iProductID == 5711)
            {
                this.PtBottomRtY = ev3ScreenObject._TopLeftX;
                this.PtTopLeftY = ev3ScreenObject._BottomRightX;

                this.PtTopLeftX = Convert.ToInt16(ev3ScreenObject._TopLeftY);
                this.PtBottomRtX = Convert.ToInt16(ev3ScreenObject._BottomRightY);
            }
        }

        /// <summary>
        /// Reorders this object's per-language texts to follow CommonConstants.LanguageIdList and
        /// returns true when it does. It fills nine temporary arrays with zero-filled
        /// default-length texts, moves each slot whose language ID appears in the list to that ID's
        /// list position, and only then copies the results back, so no slot is overwritten before
        /// it is read. For slot IDs [A, B] and list [B, A], slot 0's text moves to slot 1 and slot
        /// 1's to slot 0.
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool isLanguagechanged = false;

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                // Runs only when IslanguageChanged reports that the slot IDs differ; otherwise
                // nothing changes and the method returns false.
                if (IslanguageChanged(_rectangleLangID))
                {
                    int sourceIndex = -1;
                    int newFreshTextIndex = -1;
                    bool isLangManipulationNecessary = false;
                    int[] lstLngIndex = new int[9];
                    int[][] onTxtChrOrder = new int[9][];
                    byte[] onTxtLen = new byte[9];
                    int[][] offTxtChrOrder = new int[9][];
                    byte[] offTxtLen = new byte[9];
                    for (int i = 0; i < 9; i++)
                    {
                        onTxtLen[i] = Convert.ToByte(2);
                        onTxtChrOrder[i] = new int[onTxtLen[i]];

                        offTxtLen[i] = Convert.ToByte(3);
                        offTxtChrOrder[i] = new int[offTxtLen[i]];

                        lstLngIndex[i] = 0;
                    }

                    // Positions beyond the list's length keep language ID 0.
                    for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                    {
                        lstLngIndex[i] = CommonConstants.LanguageIdList[i].LanguageId;
                    }

                    for (int i = 0; i < 9; i++)
                    {
                        // Searches the list for slot i's language ID. On a match the break keeps
                        // the flag true; if nothing matches, the last comparison leaves it false
                        // and the slot's text is dropped.
                        for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                        {
                            if (_rectangleLangID[i] == CommonConstants.LanguageIdList[j].LanguageId)
                            {
                                newFreshTextIndex = i;
                                sourceIndex = j;
                                isLangManipulationNecessary = true;
                                break;
                            }
                            else
                            {
                                isLangManipulationNecessary = false;
                            }
                        }

                        if (isLangManipulationNecessary)
                        {
                            // These are reference assignments, not copies: the moved int arrays
                            // are the original objects. That is harmless because the outer arrays
                            // are replaced wholesale below.
                            lstLngIndex[sourceIndex] = _rectangleLangID[newFreshTextIndex];
                            onTxtLen[sourceIndex] = this.LenOfOnText[newFreshTextIndex];
                            onTxtChrOrder[sourceIndex] = this.OnTextChar[newFreshTextIndex];

                            offTxtLen[sourceIndex] = this.LenOfOffText[newFreshTextIndex];
                            offTxtChrOrder[sourceIndex] = this.OffTextChar[newFreshTextIndex];

                        }
                    }

                    // Copies back all nine slots, including zero-filled defaults for positions no
                    // slot moved into.
                    onTxtChrOrder.CopyTo(this.OnTextChar, 0);
                    onTxtLen.CopyTo(this.LenOfOnText, 0);
                    offTxtChrOrder.CopyTo(this.OffTextChar, 0);
                    offTxtLen.CopyTo(this.LenOfOffText, 0);
                    lstLngIndex.CopyTo(_rectangleLangID, 0);

                    isLanguagechanged = true;
                }
            }

            return isLanguagechanged;
        }

        /// <summary>
        /// On text-based products this assigns ShapeFont the TENxFOURTEEN font before delegating to
        /// DrawForOtherDatatype, which also resizes the shape.
        /// </summary>
        override public void Draw(Graphics pG)
        {
            //if TextBased then the font is fixed
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);
            }
            DrawForOtherDatatype(pG);

        }

        /// <summary>
        /// Returns the popup screen number as the target and passes back the stored screen name
        /// through the ref parameter; that name is null until ScreenName is assigned.
        /// </summary>
        public override int GetScreenNumber(ref string pstrScreenName)
        {
            pstrScreenName = this._cdeScreenName;
            return Convert.ToInt32(_cdePopUpScreenNo);
        }

        public override bool IsKeyPadPresent()
        {
            return _cdeKeypad;
        }
        /// <summary>
        /// Paints the editor preview: a placeholder string in the object's colours, inside an
        /// optional single or double border. The shape is resized to fit the measured text, so
        /// _shapeBR is an output here, and the inner rectangle (shape minus border width) is stored
        /// in the EV3 coordinates used when saving. QT-supporting products measure with the mapped
        /// font; others pick a point size from the thickness or fall back to bitmap glyphs.
        /// </summary>
        private void DrawForOtherDatatype(Graphics pG)
        {
            StringFormat Format = new StringFormat();
            int BW = 0;
            string str = string.Empty;
            // Provisional size from the text length and the object font size; the measuring
            // branches below replace it when they find a usable size.
            _shapeBR.X = _shapeTL.X + OnText.Length;
            _shapeBR.Y = _shapeTL.Y + (int)_cdeObjectFontSize;
            // Borders add 2 or 4 pixels here only when the thickness is above 3.
            if (this.ShapeBorder == 1 && _shapeEV3Shape._Thickness > 3)
            {
                this._shapeBR.X += 2;
                this._shapeBR.Y += 2;
            }
            else if (this.ShapeBorder == 2 && _shapeEV3Shape._Thickness > 3)
            {
                this._shapeBR.X += 4;
                this._shapeBR.Y += 4;
            }

            int x1 = this._shapeTL.X;
            int y1 = this._shapeTL.Y;
            int x2 = this._shapeBR.X;
            int y2 = this._shapeBR.Y;

            float pagescale = pG.PageScale;
            int temp;
            if (x1 > x2)
            {
                temp = x1;
                x1 = x2;
                x2 = temp;
            }

            if (y1 > y2)
            {
                temp = y1;
                y1 = y2;
                y2 = temp;
            }
            //Assign the colors from product supported color array.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // ARGB comes from the stored true-colour uints. The cast reinterprets the bits, so
                // 0xFFFFFFFF becomes -1, which FromArgb reads as opaque white.
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
                // Transparency changes only the alpha channel, to _Transparency_Key, and keeps the
                // RGB values.
                if (Transparency)
                {
                    bkColorValue = Color.FromArgb(_Transparency_Key, bkColorValue.R, bkColorValue.G, bkColorValue.B);
                }
            }
            else
            {
                // Palette path: the background and foreground indices select rows of ColorArray,
                // and its first three columns are used as red, green and blue.
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
                if (Transparency)
                {
                    bkColorValue = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0],
                                            CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                }
            }

            int size = 0;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {

                // Placeholder as wide as the longer text: an on text of "On" and an off text of
                // "Off" give "XXX".
                if (OnText.Length > OffText.Length)
                    _cdestring = new string('X', OnText.Length);
                else
                    _cdestring = new string('X', OffText.Length);
                string _name = _cdeMappedFont.Name;
                size = Convert.ToInt32(_cdeMappedFont.Size);
                FontStyle _style = _cdeMappedFont.Style;
                // A mapped font whose size rounds to 0 skips drawing entirely.
                if (size > 0)
                {
                    int _width = size;
                    int _height = size;
                    // The measuring font is one point larger than the mapped size and scaled by
                    // the page scale, so the box leaves room around the smaller drawing font
                    // created below.
                    Font font = new Font(_name, 1 + size * pG.PageScale, _style);
                    string str18 = ".";
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    string str19 = asciiEncoding.GetString(this.OnText);
                    string str20 = asciiEncoding.GetString(this.OffText);
                    // Width is decided by the language-0 int texts, not the ASCII bytes, and the
                    // box fits whichever of them measures wider.
                    string strToCalculateSize = CommonConstants.IntArrayToString(this.OnTextChar[0]);
                    string strToCalculateSize1 = CommonConstants.IntArrayToString(this.OffTextChar[0]);
                    SizeF textSize = pG.MeasureString(strToCalculateSize, font);
                    SizeF textSize1 = pG.MeasureString(strToCalculateSize1, font);
                    if (textSize.Width > textSize1.Width)
                    {
                        asciiEncoding = new ASCIIEncoding();
                        str18 = strToCalculateSize;
                    }
                    else
                    {
                        asciiEncoding = new ASCIIEncoding();
                        str18 = strToCalculateSize1;
                    }
                    int border = 0;
                    if (this.ShapeBorder == 1)
                        border = 2;
                    if (this.ShapeBorder == 2)
                        border = 4;


                    // Box = measured width, and measured height plus the border; then the border
                    // is added again to both axes below. With a double border and text measuring
                    // 40 by 16, the bottom-right ends 44 and 24 beyond the top-left.
                    SizeF textSizeMeasure = pG.MeasureString(str18, font);
                    _shapeBR.X = Convert.ToInt32(_shapeTL.X + textSizeMeasure.Width);
                    _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + textSizeMeasure.Height + border);

                    if (this.ShapeBorder == 1)
                    {
                        this._shapeBR.X += 2;
                        this._shapeBR.Y += 2;
                    }
                    else if (this.ShapeBorder == 2)
                    {
                        this._shapeBR.X += 4;
                        this._shapeBR.Y += 4;
                    }

                    SolidBrush MyBrush = new SolidBrush(bkColorValue);
                    // The fill is inset by the border on every side, so the border lines drawn
                    // afterwards stay visible.
                    pG.FillRectangle(MyBrush, this._shapeTL.X + border, this._shapeTL.Y + border, this._shapeBR.X - this._shapeTL.X - border * 2, this._shapeBR.Y - this._shapeTL.Y - border * 2);

                    // The drawing font is the size minus a third of it in integer division, e.g.
                    // 12 gives 12 - 4 = 8, then scaled by the page scale.
                    font = new Font(_name, (size - (int)(size / 3)) * pG.PageScale, _style);

                    Format.FormatFlags = StringFormatFlags.NoWrap;
                    // An alignment code other than Left, Right or Center leaves the StringFormat
                    // default, which is near alignment.
                    if (_cdeTextAlignment == Convert.ToByte(ClassList.TextAlignment.Left))
                        Format.Alignment = StringAlignment.Near;
                    else if (_cdeTextAlignment == Convert.ToByte(ClassList.TextAlignment.Right))
                        Format.Alignment = StringAlignment.Far;
                    else if (_cdeTextAlignment == Convert.ToByte(ClassList.TextAlignment.Center))
                        Format.Alignment = StringAlignment.Center;
                    Format.LineAlignment = StringAlignment.Center;
                    RectangleF rectF1 = new RectangleF(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    pG.DrawString(_cdestring, font, new SolidBrush(textColorValue), rectF1, Format);
                    // A single border draws one black outline; a double border adds a second
                    // outline inset by 2 pixels.
                    if (ShapeBorder == 1)
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    if (ShapeBorder == 2)
                    {
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                        pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, 2 + _shapeTL.Y, _shapeBR.X - _shapeTL.X - 4, _shapeBR.Y - _shapeTL.Y - 4);
                    }
                }

            }
            else
            {
                // One product ID uses '#' as the placeholder character instead of 'X'.
                if (CommonConstants.ProductDataInfo.iProductID == 1234)
                {
                    if (this.OnText.Length > this.OffText.Length)
                        _cdestring = new String('#', OnText.Length);
                    else
                        _cdestring = new String('#', OffText.Length);
                }
                else
                {
                    if (this.OnText.Length > this.OffText.Length)
                        _cdestring = new String('X', OnText.Length);
                    else
                        _cdestring = new String('X', OffText.Length);
                }
                // Thickness 4 to 13 maps to a GDI font point size; any other value leaves size at
                // 0 and selects the bitmap-font path below.
                switch (ev3ScreenObject._Thickness)
                {
                    case 4:
                        size = 12;
                        break;
                    case 5:
                        size = 14;
                        break;
                    case 6:
                        size = 18;
                        break;
                    case 7:
                        size = 22;
                        break;
                    case 8:
                        size = 30;
                        break;
                    case 9:
                        size = 42;
                        break;
                    case 10:
                        size = 50;
                        break;
                    case 11:
                        size = 62;
                        break;
                    case 12:
                        size = 72;
                        break;
                    case 13:
                        size = 90;
                        break;
                }

                if (size > 0)
                {
                    int _width = size;
                    int _height = size;
                    // Uses the global font name set by SetFontType, so the preview follows
                    // whichever font index was resolved last.
                    Font font = new Font(CommonConstants.strFontName, 1 + size * pG.PageScale, FontStyle.Regular);
                    string str18 = ".";
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    string str19 = asciiEncoding.GetString(this.OnText);
                    string str20 = asciiEncoding.GetString(this.OffText);
                    // Measured on the ASCII texts here, unlike the QT branch, which measures the
                    // language-0 int texts.
                    SizeF textSize = pG.MeasureString(str19, font);
                    SizeF textSize1 = pG.MeasureString(str20, font);
                    if (textSize.Width > textSize1.Width)
                    {
                        asciiEncoding = new ASCIIEncoding();
                        str18 = asciiEncoding.GetString(this.OnText);
                    }
                    else
                    {
                        asciiEncoding = new ASCIIEncoding();
                        str18 = asciiEncoding.GetString(this.OffText);
                    }
                    int border = 0;
                    if (this.ShapeBorder == 1)
                        border = 2;
                    if (this.ShapeBorder == 2)
                        border = 4;


                    SizeF textSizeMeasure = pG.MeasureString(str18, font);
                    _shapeBR.X = Convert.ToInt32(_shapeTL.X + textSizeMeasure.Width);
                    _shapeBR.Y = Convert.ToInt32(_shapeTL.Y + textSizeMeasure.Height + border);

                    if (this.ShapeBorder == 1)
                    {
                        this._shapeBR.X += 2;
                        this._shapeBR.Y += 2;
                    }
                    else if (this.ShapeBorder == 2)
                    {
                        this._shapeBR.X += 4;
                        this._shapeBR.Y += 4;
                    }

                    SolidBrush MyBrush = new SolidBrush(bkColorValue);
                    pG.FillRectangle(MyBrush, this._shapeTL.X + border, this._shapeTL.Y + border, this._shapeBR.X - this._shapeTL.X - border * 2, this._shapeBR.Y - this._shapeTL.Y - border * 2);

                    // Same two-thirds rule as the QT branch, e.g. size 18 draws at 12 points
                    // before page scaling.
                    font = new Font(CommonConstants.strFontName, (size - (int)(size / 3)) * pG.PageScale, FontStyle.Regular);

                    Format.LineAlignment = StringAlignment.Center;
                    Format.Alignment = StringAlignment.Center;
                    Format.FormatFlags = StringFormatFlags.NoWrap;
                    pG.DrawString(_cdestring, font, new SolidBrush(textColorValue), new Rectangle(_shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y), Format);
                    if (ShapeBorder == 1)
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                    if (ShapeBorder == 2)
                    {
                        pG.DrawRectangle(Pens.Black, _shapeTL.X, _shapeTL.Y, _shapeBR.X - _shapeTL.X, _shapeBR.Y - _shapeTL.Y);
                        pG.DrawRectangle(Pens.Black, _shapeTL.X + 2, 2 + _shapeTL.Y, _shapeBR.X - _shapeTL.X - 4, _shapeBR.Y - _shapeTL.Y - 4);
                    }
                }
                else
                {
                    // Here the thickness doubles as the bitmap font ID. DisplayPrizmFontText also
                    // rewrites the shape corners, and the character cell size is cleared
                    // afterwards.
                    DisplayPrizmFontText(ev3ScreenObject._Thickness, ev3ScreenObject._Border, textColorValue, bkColorValue, pG);
                    HeightOfChar = 0;
                    WidthOfChar = 0;
                }

            }

            // center a the text in the rectangle.
            Format.LineAlignment = StringAlignment.Center;
            Format.Alignment = StringAlignment.Center;
            // BW is the border width (2 or 4) removed on every side to get the inner rectangle
            // stored for the device.
            if (ShapeBorder == 1)
            {
                BW = 2;
            }
            else
                if (ShapeBorder == 2)
            {
                BW = 4;
            }
            else BW = 0;

            // Convert.ToInt16 throws when a coordinate lies outside the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + BW);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + BW);
            if (_shapeEV3Shape._Thickness > 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - BW);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - BW);
            }
            else
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - BW);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - BW);
            }

        }//function Draw
        /// <summary>
        /// Draws the current symbol, symbols[charIndex], in black over a white box covering the
        /// shape, using a GDI font sized from the thickness, and then stores the inner rectangle in
        /// the EV3 coordinates. symbols must already be filled by refreshData or
        /// get32BitPixelDataTT, and the thickness must be between 4 and 13, since the Font
        /// constructor rejects a size of 0.
        /// </summary>
        public void DrawChar(Graphics pG)
        {
            StringFormat Format = new StringFormat();
            int BW = 0;
            string str = string.Empty;

            int size = 0;
            switch (ev3ScreenObject._Thickness)
            {
                case 4:
                    size = 12;
                    break;
                case 5:
                    size = 14;
                    break;
                case 6:
                    size = 18;
                    break;
                case 7:
                    size = 22;
                    break;
                case 8:
                    size = 30;
                    break;
                case 9:
                    size = 42;
                    break;
                case 10:
                    size = 50;
                    break;
                case 11:
                    size = 62;
                    break;
                case 12:
                    size = 72;
                    break;
                case 13:
                    size = 90;
                    break;
                default:
                    size = 0;
                    break;
            }


            // Stored so the offset for larger fonts below can use it.
            this._cddFontSize = size;
            Font font = new Font(CommonConstants.strFontName, (float)size, FontStyle.Regular);
            string str18 = ".";
            ASCIIEncoding asciiEncoding;
            if (OnText.Length > OffText.Length)
            {
                asciiEncoding = new ASCIIEncoding();
                str18 = asciiEncoding.GetString(OnText);
            }
            else
            {
                asciiEncoding = new ASCIIEncoding();
                str18 = asciiEncoding.GetString(OffText);
            }


            int x1 = this._shapeTL.X;
            int y1 = this._shapeTL.Y;
            int x2 = this._shapeBR.X;
            int y2 = this._shapeBR.Y;
            float pagescale = pG.PageScale;
            int temp;
            if (x1 > x2)
            {
                temp = x1;
                x1 = x2;
                x2 = temp;
            }

            if (y1 > y2)
            {
                temp = y1;
                y1 = y2;
                y2 = temp;
            }
            //Assign the colors from product supported color array.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                bkColorValue = Color.FromArgb((int)_shapeBgTrueCol);
                textColorValue = Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                bkColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._BGColor, 2]);
                textColorValue = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[ev3ScreenObject._FGColor, 2]);
            }

            // The white fill is 4 pixels wider and 1 taller than the normalised box, clearing the
            // area before the glyph is drawn.
            pG.FillRectangle(Brushes.White, x1, y1, x2 - x1 + 4, y2 - y1 + 1);
            // Single-bit grid-fit rendering draws glyphs without anti-aliasing, so each captured
            // pixel is either the text colour or the fill.
            pG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            // center a the text in the rectangle.
            Format.LineAlignment = StringAlignment.Center;
            Format.Alignment = StringAlignment.Center;
            // Wraps once the index passes 16, keeping charIndex in 0 to 16; the entry at that
            // index must also be filled in the current symbols table.
            if (charIndex > 16)
                charIndex = 0;

            int DownMove = 2;
            if (this.ShapeBorder == 2)
            {
                DownMove = 4;
            }

            // Sizes 12 and 14 shift left by DownMove (2, or 4 with a double border); larger sizes
            // shift left by size / 10 + 2, so 30 gives 5 pixels. Both shift up by 2.
            if (size == 12 || size == 14)
                pG.DrawString(symbols[charIndex], font, Brushes.Black, new RectangleF(_shapeTL.X - DownMove, _shapeTL.Y - 2, x2 - x1, y2 - y1), Format);
            else
                pG.DrawString(symbols[charIndex], font, Brushes.Black, new RectangleF(_shapeTL.X - _cddFontSize / 10 - 2, _shapeTL.Y - 2, x2 - x1, y2 - y1), Format);

            BW = 0;
            if (ShapeBorder == 1)
            {
                BW = 2;
            }
            else
                if (ShapeBorder == 2)
            {
                BW = 4;
            }
            else BW = 0;

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X + BW);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y + BW);
            // For thickness 3 or below the bottom-right is pushed out by BW instead of pulled in.
            if (_shapeEV3Shape._Thickness > 3)
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - BW);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - BW);
            }
            else
            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X + BW);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y + BW);
            }

        }//function DrawChar

        /// <summary>
        /// Draws the placeholder string in one row with the built-in bitmap font given by font,
        /// cell by cell, and draws the chosen border. Cell width and height follow the font: 6x8,
        /// 12x16, 24x32 or 8x16, with 12x16 for any other value. The shape corners are moved to the
        /// drawn rectangle, so the shape shrinks or grows to fit the text.
        /// </summary>
        public void DisplayPrizmFontText(int font, int border, Color FG, Color BG, Graphics pG)
        {
            int i = 0;
            int j = 0;
            int WidthOfChar = 0;
            int HeigthOfChar = 0;
            int s = 0;
            int FontDataSelect = 0;
            int startAddrss = 12;
            int HeightOfChar = 16;
            int tx = 0;
            if (CommonConstants.ProductDataInfo.iProductID == 1234)
            {
                if (this.OnText.Length > this.OffText.Length)
                    _cdestring = new String('#', OnText.Length);
                else
                    _cdestring = new String('#', OffText.Length);
            }
            else
            {
                if (this.OnText.Length > this.OffText.Length)
                    _cdestring = new String('X', OnText.Length);
                else
                    _cdestring = new String('X', OffText.Length);
            }
            switch (font)
            {
                case (int)PrizmFont.FIVExSEVEN:
                    startAddrss = 6;
                    HeightOfChar = 8;
                    break;
                case (int)PrizmFont.TENxFOURTEEN:
                    startAddrss = 12;
                    HeightOfChar = 16;
                    break;
                case (int)PrizmFont.TWENTYxTWENTYFOUR:
                    startAddrss = 24;
                    HeightOfChar = 32;
                    break;
                case (int)PrizmFont.SEVENxFOURTEEN:
                    startAddrss = 8;
                    HeightOfChar = 16;
                    break;
            }

            Point p1 = new Point();
            Point p2 = new Point();
            Pen m_pen = new Pen(Color.Black, 1.0f);
            tx = 0;
            if (border == 1)
                tx = 2;
            if (border == 2)
                tx = 4;
            // Text area is the cell width times the string length by one cell: "XXX" in the 5x7
            // font is 18 by 8, offset by the border width.
            Rectangle r1 = new Rectangle((_shapeTL.X + tx), (_shapeTL.Y + tx), Convert.ToInt32(startAddrss * _cdestring.Length), HeightOfChar);
            if (border == 1)
            {
                p1 = _shapeTL;
                p2 = _shapeBR;
                p1.X += 2;
                p1.Y += 2;
                p2.X -= 2;
                p2.Y -= 2;
                // Single border: the outline is 4 pixels wider and taller than the text area, and
                // the shape corners become the outline's corners.
                Rectangle r = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(startAddrss * _cdestring.Length) + 4, HeightOfChar + 4);

                pG.DrawRectangle(m_pen, r);
                _shapeTL.X = r.Left;
                _shapeTL.Y = r.Top;
                _shapeBR.X = r.Right;
                _shapeBR.Y = r.Bottom;
            }
            else
                if (border == 2)
            {
                p1 = _shapeTL;
                p2 = _shapeBR;
                p1.X += 2;
                p1.Y += 2;
                p2.X -= 2;
                p2.Y -= 2;
                // Double border: the outer outline is 8 larger, the inner one 4 larger at an
                // offset of 2, and the glyph origin p1 moves 4 pixels in on each axis.
                Rectangle r = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(startAddrss * _cdestring.Length) + 8, HeightOfChar + 8);

                pG.DrawRectangle(m_pen, r);
                _shapeTL.X = r.Left;
                _shapeTL.Y = r.Top;
                _shapeBR.X = r.Right;
                _shapeBR.Y = r.Bottom;
                p1.X += 2;
                p1.Y += 2;
                p2.X -= 2;
                p2.Y -= 2;
                Rectangle r2 = new Rectangle(_shapeTL.X + 2, _shapeTL.Y + 2, Convert.ToInt32(startAddrss * _cdestring.Length) + 4, HeightOfChar + 4);

                pG.DrawRectangle(m_pen, r2);
            }
            else
            {
                // No border: the shape is exactly the text area.
                p1 = _shapeTL;
                p2 = _shapeBR;
                r1 = new Rectangle(_shapeTL.X, _shapeTL.Y, Convert.ToInt32(startAddrss * _cdestring.Length), HeightOfChar);
                _shapeTL.X = r1.Left;
                _shapeTL.Y = r1.Top;
                _shapeBR.X = r1.Right;
                _shapeBR.Y = r1.Bottom;
            }

            // Columns equal the string length and rows equal 1, because r1 was built as that many
            // cells by one cell.
            WidthOfChar = r1.Width / startAddrss;
            HeigthOfChar = r1.Height / HeightOfChar;
            Rectangle rect;
            rect = new Rectangle();
            rect.X = r1.X;
            rect.Y = r1.Y;
            rect.Width = r1.Width;
            rect.Height = r1.Height;
            // The background is filled first, because displayPrizmchar paints only foreground
            // pixels.
            SolidBrush m_sbrush = new SolidBrush(BG);

            pG.FillRectangle(m_sbrush, rect);
            int t = 0, w = 0;
            for (j = 0; j < HeigthOfChar; j++)
            {
                for (i = 0; i < WidthOfChar; i++)
                {
                    if (w <= _cdestring.Length - 1)
                    {
                        if (_cdestring[w] == (char)177)
                            t = 158;
                        else
                            t = _cdestring[w];
                    }
                    else
                        t = 32;

                    // Offset into FontDataBuff = a per-font base + the character code times the
                    // bytes per glyph. The bytes per glyph equal cell width times cell height / 8
                    // (6, 24, 96 and 16). 'X' (88) in the 5x7 font starts at 6 * 88 = 528.
                    switch (font)
                    {
                        case (int)PrizmFont.FIVExSEVEN:
                            FontDataSelect = 6 * t;
                            break;
                        case (int)PrizmFont.TENxFOURTEEN:
                            FontDataSelect = (1024 + 512) + 24 * t;
                            break;
                        case (int)PrizmFont.TWENTYxTWENTYFOUR:
                            FontDataSelect = (4096 + 2048 + 1024 + 512) + 96 * t;
                            break;
                        case (int)PrizmFont.SEVENxFOURTEEN:
                            FontDataSelect = 31744 + 512 + 16 * t;
                            break;
                    }
                    // Cells are laid out left to right from p1, which already sits inside the
                    // border.
                    displayPrizmchar(p1.X + i * startAddrss, p1.Y + j * HeightOfChar, startAddrss, HeightOfChar, FG, BG, FontDataSelect, pG);
                    w++;
                    if (w >= _cdestring.Length)
                    {
                        break;
                    }
                }
                if (w >= _cdestring.Length)
                    break;
            }
        }

        /// <summary>
        /// Draws one glyph from FontDataBuff as a charWidth by charHeight image at (startX,
        /// startY). The glyph data is column-major: each column has charHeight / 8 bytes, each
        /// covering 8 rows. Only pixels whose bit is '1' are set to FG; the rest stay transparent
        /// in the new bitmap, so whatever the caller painted beneath shows through, and BG is never
        /// used.
        /// </summary>
        public void displayPrizmchar(int startX, int startY, int charWidth, int charHeight, Color FG, Color BG, int startIndex, Graphics g)
        {
            int i = 0;
            int j = 0;
            byte[,] imageText = new byte[charHeight, charWidth];

            for (j = 0; j < charWidth; j++)
            {
                for (i = 0; i < charHeight; i++)
                {
                    imageText[i, j] = 0;
                }
            }

            int m_ImageWidth = charWidth;
            // charHeight must be a multiple of 8; any remainder rows are never filled.
            int m_ImageHeight = charHeight / 8;
            int m_ImageByteIndex = 0;
            string m_Char;
            for (j = 0; j < m_ImageWidth; j++)//loop all width
            {
                for (i = 0; i < m_ImageHeight; i++)//loop all height in 8bit
                {
                    // Get charecter from buffer.
                    m_Char = CommonConstants.FormatedDecimalToBinary(CommonConstants.FontDataBuff[startIndex + m_ImageByteIndex]);
                    m_ImageByteIndex = m_ImageByteIndex + 1;
                    int strlen = m_Char.Length;
                    // The bit string is read by position: character k goes to row 7 - k of the
                    // current 8-row band, so the string's last character lands on the band's top
                    // row. A string shorter than 8 characters would make this indexing throw.
                    for (int k = 0; k < 8; k++) imageText[7 - k + i * 8, j] = (byte)m_Char[k];

                }

            }
            Bitmap bitMap = new Bitmap(charWidth, charHeight);

            for (j = 0; j < charWidth; j++)
            {
                for (i = 0; i < charHeight; i++)
                {
                    // 49 is the character code of '1' stored by the loop above.
                    if (imageText[i, j] == 49) bitMap.SetPixel(j, i, FG);
                }

            }
            Rectangle r;
            r = new Rectangle(startX, startY, charWidth, charHeight);
            g.DrawImage(bitMap, r);


        }

        /// <summary>
        /// Loads Font.xml from the working directory and, for the first row whose first column
        /// equals fontIndex, sets the global font index and name used by the GDI drawing paths. If
        /// no row matches, the globals keep their previous values; a missing file makes ReadXml
        /// throw.
        /// </summary>
        public void SetFontType(byte fontIndex)
        {
            DataSet xmlReadDataSet = new DataSet();
            xmlReadDataSet.ReadXml("Font.xml");
            DataTable fontListDatatable = xmlReadDataSet.Tables[0];
            foreach (DataRow fontRow in fontListDatatable.Rows)
            {
                if (fontIndex == Convert.ToByte(fontRow.ItemArray[0].ToString()))
                {
                    CommonConstants.fontIndex = fontIndex;
                    CommonConstants.strFontName = fontRow.ItemArray[1].ToString();
                    break;
                }
            }
        }


        /// <summary>
        /// Redraws the object into an off-screen GDI bitmap using an 18-entry symbol table, sized
        /// WidthOfChar by HeightOfChar. The shape is moved to the origin for drawing and its
        /// corners are restored afterwards, because DrawForOtherDatatype and DrawChar both rewrite
        /// them. If either character dimension is 0, it returns early without drawing.
        /// </summary>
        public unsafe void refreshData()//for each simulation TT,keypad,coil
        {
            Color color;
            Graphics g, g2;
            IntPtr hdc, hdcSrc;
            Bitmap sbmp = new Bitmap(10, 10); ;

            Bitmap bmp;
            IntPtr hBmp;
            IntPtr hOldBmp;

            Point p = new Point(_shapeTL.X, _shapeTL.Y);
            Point end = new Point(_shapeTL.X + WidthOfChar, _shapeTL.Y + HeightOfChar);

            // Digits 0 to 9 followed by sign, punctuation, space, underscore and star: the symbols
            // DrawChar can show through charIndex.
            symbols = new string[18];
            symbols[0] = "0";
            symbols[1] = "1";
            symbols[2] = "2";
            symbols[3] = "3";
            symbols[4] = "4";
            symbols[5] = "5";
            symbols[6] = "6";
            symbols[7] = "7";
            symbols[8] = "8";
            symbols[9] = "9";
            symbols[10] = "+";
            symbols[11] = "-";
            symbols[12] = "?";
            symbols[13] = "!";
            symbols[14] = ".";
            symbols[15] = " ";
            symbols[16] = "_";
            symbols[17] = "*";	// After the last symbols .



            Size size;
            int index = 0;
            ShapeDrawFlag = false;
            _shapeHeight = HeightOfChar;
            _shapeWidth = WidthOfChar;

            if (_shapeWidth <= 0 || _shapeHeight <= 0)
            {
                return;
            }

            Point finalTL = _shapeTL;
            Point finalBR = _shapeBR;
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(_shapeWidth, _shapeHeight);

            int temp;
            int xLeft = _shapeTL.X;
            int yTop = _shapeTL.Y;
            int xRight = _shapeBR.X;
            int yBottom = _shapeBR.Y;
            // The bitmap is 2 pixels wider and 1 taller than the shape, so a 12 by 16 cell gives
            // 14 by 17.
            bmp = new Bitmap(((xRight - xLeft + 1) + 1), (yBottom - yTop + 1));
            // A memory DC compatible with the screen; GetHbitmap creates a separate GDI bitmap,
            // which is selected into the DC so Graphics.FromHdc draws into it.
            hdc = CreateCompatibleDC(IntPtr.Zero);

            hBmp = bmp.GetHbitmap();
            hOldBmp = SelectObject(hdc, hBmp);
            g = Graphics.FromHdc(hdc);

            DrawForOtherDatatype(g);
            DrawChar(g);

            // The order matters: the Graphics is released and the previous bitmap reselected
            // before the GDI bitmap and the DC are deleted, since a bitmap still selected into a
            // DC cannot be deleted.
            g.Dispose();
            SelectObject(hdc, hOldBmp);
            DeleteObject(hBmp);
            DeleteDC(hdc);

            // Restores the real position and sets the EV3 top-left to the shape corner, without
            // the border offset the draw calls added.
            _shapeTL = finalTL;
            _shapeBR = finalBR;
            _shapeEV3Shape._TopLeftX = System.Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = System.Convert.ToInt16(_shapeTL.Y);

            sbmp = bmp;
            bmp.Dispose();
        }

        /// <summary>
        /// Win32 GDI imports for the memory device contexts used by refreshData and
        /// get32BitPixelDataTT.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteDC(IntPtr hdc);
        /// <summary>
        /// Draws the object off-screen at the origin and reads every pixel back into
        /// _rectanglePixelArray as two bytes in a 5-5-5 layout. Its symbol table holds the on text,
        /// the off text and two fill strings as long as the longer text, so DrawChar with charIndex
        /// 0 to 3 draws one of these four states. The corners are then restored and DrawChar runs
        /// once more at the real position.
        /// </summary>
        public unsafe void get32BitPixelDataTT()//coil
        {
            Color color;
            Graphics g, g2;
            IntPtr hdc, hdcSrc;
            Bitmap sbmp;

            Bitmap bmp;
            IntPtr hBmp, hOldBmp, hObj;
            if (OnText.Length > OffText.Length)
                _cdestring = new string('X', OnText.Length);
            else
                _cdestring = new string('X', OffText.Length);


            color = new Color();

            sbmp = new Bitmap(10, 10);
            Point p = new Point(_shapeTL.X, _shapeTL.Y);
            Point end = new Point(_shapeBR.X, _shapeBR.Y);
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            symbols = new string[17];
            symbols[0] = asciiEncoding.GetString(OnText);
            symbols[1] = asciiEncoding.GetString(OffText);
            // Strings of character codes 33 and 63, each repeated to the longer text's length,
            // e.g. 3 characters for "On" and "Off".
            symbols[2] = new String((char)33, (symbols[0].Length > symbols[1].Length) ? symbols[0].Length : symbols[1].Length);
            symbols[3] = new String((char)63, (symbols[0].Length > symbols[1].Length) ? symbols[0].Length : symbols[1].Length);

            System.GC.Collect();
            int index = 0;
            ShapeDrawFlag = false;
            // Size comes from the current corners; a zero or negative width or height returns
            // before any drawing.
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth <= 0 || _shapeHeight <= 0)
            {
                return;
            }
            _shapeTL = new Point(0, 0);
            _shapeBR = new Point(_shapeWidth, _shapeHeight);
            int temp;
            int xLeft = _shapeTL.X;
            int yTop = _shapeTL.Y;
            int xRight = _shapeBR.X;
            int yBottom = _shapeBR.Y;
            bmp = new Bitmap(((xRight - xLeft + 1) + 1), (yBottom - yTop + 1));
            hdc = CreateCompatibleDC(IntPtr.Zero);
            hBmp = bmp.GetHbitmap();
            hOldBmp = SelectObject(hdc, hBmp);
            g = Graphics.FromHdc(hdc);

            DrawForOtherDatatype(g);
            DrawChar(g);

            // The post- and pre-increments move the loop bounds: the array holds (height + 1) *
            // (width + 2) pixels at 2 bytes each, while yBottom becomes height + 1 and xRight
            // becomes width + 1, so the loops read (height + 1) * (width + 1) pixels. For 20 by 10
            // that is 484 bytes allocated and 462 filled.
            _rectanglePixelArray = new byte[((yBottom++ - yTop + 1) * ((++xRight - xLeft + 1))) * 2];
            if (xLeft > xRight)
            {
                temp = xLeft;
                xLeft = xRight;
                xRight = temp;
            }

            if (yTop > yBottom)
            {
                temp = yTop;
                yTop = yBottom;
                yBottom = temp;
            }

            color = new Color();

            // Pixels are read through an HDC obtained from the Graphics, which must be released
            // with ReleaseHdc before the Graphics draws again.
            IntPtr hDC = g.GetHdc();
            index = 0;
            byte[] byArray = new byte[4];
            for (int y = yTop; y < yBottom; y++)
            {
                for (int x = xLeft; x < xRight; x++)
                {
                    color = Color.FromArgb(Rectangular.GetPixel(hDC, x, y));
                    // Red and blue are swapped on the value read before the conversion below.
                    color = Color.FromArgb(color.B, color.G, color.R);
                    if (_shapeID != DrawingObjects.BITMAP && _shapeID != DrawingObjects.ADVANCEDPICTURE && _shapeID != DrawingObjects.CURSOR)
                    {
                        // Converting 24BIT colors into 16BIT colors
                        int B = Convert.ToInt32((color.B & 248) << 7);
                        int G = Convert.ToInt32(color.G & 248) << 2;
                        int R = Convert.ToInt32((color.R & 248) >> 3);
                        // Blue's top 5 bits go to bits 10 to 14, green's to bits 5 to 9 and red's
                        // to bits 0 to 4; pure red (255, 0, 0) gives 31.
                        ushort ColorVal = Convert.ToUInt16(B + G + R);

                        // White, 31744 + 992 + 31 = 32767 with all 15 bits set, is stored as
                        // 65535, which also sets bit 15.
                        if (ColorVal == 32767)
                        {
                            ColorVal = 65535;
                        }

                        // BREAKWORD splits the value into the two bytes stored for each pixel.
                        CommonConstants.BREAKWORD(byArray, ColorVal);
                        _rectanglePixelArray[index++] = byArray[0];
                        _rectanglePixelArray[index++] = byArray[1];
                    }
                    else
                    {
                        sbmp.SetPixel(x - xLeft, y - yTop, color);
                    }
                }
            }
            g.ReleaseHdc(hDC);

            // The real corners are restored before the second DrawChar, so that call draws at the
            // real position and refreshes the EV3 coordinates from them.
            _shapeTL = new Point(p.X, p.Y);
            _shapeBR = new Point(end.X, end.Y);
            _shapeEV3Shape._TopLeftX = System.Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = System.Convert.ToInt16(_shapeTL.Y);
            DrawChar(g);

            // Same release order as in refreshData: the old bitmap is reselected before the GDI
            // bitmap and the DC are deleted.
            SelectObject(hdc, hOldBmp);
            DeleteObject(hBmp);
            g.Dispose();
            DeleteDC(hdc);

            int i = 0;
            int j = 0;

            Size m_ImageSize = new Size(xRight, yBottom);

            // Create bitmap with 16 bit color format
            Bitmap bitMap = new Bitmap(m_ImageSize.Width, m_ImageSize.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);

            int k;
            // Rebuilds the two bytes per pixel (first byte low) into a 16-bit RGB565 bitmap row by
            // row, stopping at the end of the buffer or after the last row.
            for (k = 0; k < _rectanglePixelArray.Length && k < (m_ImageSize.Width * m_ImageSize.Height) * 2;)
            {
                int imageText = _rectanglePixelArray[k++];
                imageText += _rectanglePixelArray[k++] * 256;
                if (i >= m_ImageSize.Width)
                {
                    i = 0;
                    j = j + 1;
                    if (j > m_ImageSize.Height)
                    {
                        j = 0;
                        break;
                    }
                }

                int r = Convert.ToInt32((imageText & 0xF800) >> 10);
                int b = Convert.ToInt32((imageText & 0x03E0) >> 5);
                int bl = Convert.ToInt32((imageText & 0x001F));
                if (r << 3 > 255) r = 255;
                else r = r << 3;
                Color cc = Color.FromArgb(bl << 3, b << 3, r);

                if (j < m_ImageSize.Height)
                    bitMap.SetPixel(i++, j, cc);

            }

            bitMap.Dispose();

            System.Diagnostics.Process text = new System.Diagnostics.Process();
            text.StartInfo.FileName = "kaps.bmp";
        }


        /// <summary>
        /// Appends the object's rendered states to the download stream in four passes. Each pass
        /// records its start offset in BitMapAddressDataCoil, draws through get32BitPixelDataTT
        /// with the next charIndex, and writes a header followed by run-length pixel records. The
        /// shape is shrunk by twice the border width during the passes and restored afterwards, and
        /// the stream is left at its end.
        /// </summary>
        public void GetDownloadable(System.IO.FileStream pf)//for coil TT
        {
            int i = 0;
            byte p = 0;
            byte pcounter = 0;

            byte[] d = new byte[2];
            d[0] = 1;
            d[1] = 0;

            // The global address lists and charIndex are reset, so pass n draws symbols[n].
            CommonConstants.BitMapAddressDataTT.Clear();
            CommonConstants.BitMapObjectAddressTT.Clear();
            charIndex = 0;

            int tmpTL_X = ShapeTL.X;
            int tmpBR_X = ShapeBR.X;
            int tmpTL_Y = ShapeTL.Y;
            int tmpBR_Y = ShapeBR.Y;

            int clearTL_X = ShapeTL.X;
            int clearBR_X = ShapeBR.X;
            int clearTL_Y = ShapeTL.Y;
            int clearBR_Y = ShapeBR.Y;

            // Shrinks by twice the border width, 4 for a single border and 8 for a double one; the
            // corners are restored after the loop.
            if (ShapeBorder == 1)
            {
                _shapeBR.X -= 4;
                _shapeBR.Y -= 4;
            }
            if (ShapeBorder == 2)
            {
                _shapeBR.X -= 8;
                _shapeBR.Y -= 8;
            }

            for (int sn = 0; sn < 4; sn++)
            {
                i = 0;
                p = 0;
                pcounter = 0;

                d = new byte[2];
                d[0] = 1;
                d[1] = 0;

                CommonConstants.BitMapAddressDataCoil.Add(Convert.ToInt32(pf.Position));
                // On web screens with the web server enabled, only the start offset is recorded
                // and no pixel data is written.
                if ((CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) && CommonConstants.IsWebScreen(ScreenNumber)) && CommonConstants.bEnableWebserver)
                {
                    //Do not add data
                }
                else
                {
                    get32BitPixelDataTT();
                    charIndex++;
                    // Header: a 2-byte 1 and then a 2-byte 0, each written low byte first.
                    pf.Write(d, 0, 2);

                    d[0] = 0;
                    pf.Write(d, 0, 2);
                    // A null PrizmPixelArray leaves the method at once, skipping the remaining
                    // passes, the corner restore and the address patching.
                    if (PrizmPixelArray == null) return;

                    // Provisional 4-byte length of 4 * PrizmPixelArray.Length, low byte first. Its
                    // position m is kept so the first two bytes can be patched once the real
                    // record size is known.
                    d[0] = Convert.ToByte((PrizmPixelArray.Length * 4) & 0xFF);
                    d[1] = Convert.ToByte(((4 * PrizmPixelArray.Length) >> 8) & 0xFF);

                    long m = pf.Position;
                    pf.Write(d, 0, 2);
                    d[0] = Convert.ToByte(((4 * PrizmPixelArray.Length) >> 16) & 0xFF);
                    d[1] = Convert.ToByte(((4 * PrizmPixelArray.Length) >> 24) & 0xFF);
                    pf.Write(d, 0, 2);

                    // Run-length encoding over pixel pairs: p and pcounter hold the current 2-byte
                    // pixel and i counts its repeats. A run goes on while the next pair matches, j
                    // modulo (width + 1) is non-zero (not a row boundary) and i is under 255.
                    // Otherwise the run is written as the two pixel bytes, a count byte and a zero
                    // byte, and a new run starts with a count of 1.
                    p = PrizmPixelArray[0];
                    pcounter = PrizmPixelArray[1];
                    for (int j = 0; j < PrizmPixelArray.Length; j++)
                    {
                        if (PrizmPixelArray[j] == p)
                            if (PrizmPixelArray[j + 1] == pcounter)
                                //->correctrun break when x==width
                                if (((j % ((_shapeBR.X - _shapeTL.X) + 1)) != 0) && i < 255)
                                {
                                    // This j++ plus the loop's own j++ advance by one 2-byte
                                    // pixel.
                                    j++;
                                    i++;
                                    continue;
                                }
                        pf.WriteByte(p);
                        pf.WriteByte(pcounter);
                        d[0] = Convert.ToByte(i & 0xFF);
                        d[1] = Convert.ToByte(0);
                        pf.Write(d, 0, 1);
                        //length of pixel = 2 bytes
                        pf.Write(d, 1, 1);
                        p = PrizmPixelArray[j++];
                        pcounter = PrizmPixelArray[j];
                        i = 1;
                    }
                    // Flushes the last run in the same four-byte form.
                    pf.WriteByte(p);
                    pf.WriteByte(pcounter);
                    d[0] = Convert.ToByte(i & 0xFF);
                    d[1] = Convert.ToByte(0);
                    pf.Write(d, 0, 2);

                    //to add binlength to the previous content in coil.bin
                    long dtstart = pf.Position;
                    // Back-patches the low 16 bits of the length field with the bytes written
                    // after it: position now, minus m, minus the 4-byte field; 40 bytes of runs
                    // after the field give 40.
                    pf.Seek(m, SeekOrigin.Begin);
                    d[0] = Convert.ToByte((dtstart - m - 4) & 0xFF);
                    d[1] = Convert.ToByte(((dtstart - m - 4) >> 8) & 0xFF);
                    pf.Write(d, 0, 2);
                    // Returns to the end so the next pass appends after this record.
                    pf.Seek(dtstart, SeekOrigin.Begin);

                    Shape._shapeObjectPictureBytes += Convert.ToInt32(d[0]);
                    Shape._shapeObjectPictureBytes += Convert.ToInt32(d[1]);
                }
            }
            _shapeTL.X = tmpTL_X;
            _shapeBR.X = tmpBR_X;
            _shapeTL.Y = tmpTL_Y;
            _shapeBR.Y = tmpBR_Y;

            //for updating addresses at ObjectAddress.cs file
            int binlength = Convert.ToInt32(pf.Position);
            // For each index present in both lists, writes the 4-byte serialised address at the
            // recorded object position; the shorter list bounds the loop.
            for (int IndexAddr = 0; (IndexAddr < CommonConstants.BitMapObjectAddressTT.Count) && (IndexAddr < CommonConstants.BitMapAddressDataTT.Count); IndexAddr++)
            {
                pf.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddressTT[IndexAddr]), SeekOrigin.Begin);
                pf.Write(CommonConstants.RawSerialize(CommonConstants.BitMapAddressDataTT[IndexAddr]), 0, 4);
            }
            // Leaves the stream at its end for the caller's next append.
            pf.Seek(pf.Length, SeekOrigin.Begin);
        }

        /// <summary>
        /// Reads the object block in the order Write emits it: animation, array-index tag data,
        /// direct and indirect tag bytes, each text as a length byte followed by its bytes, a pad
        /// byte when the count is odd, and, for project versions above 63, character width and
        /// height, three 4-byte address slots, thickness and font index. The shape corners are then
        /// rebuilt from the EV3 coordinates, pushed out by the border width.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            float tmpfontSize = 0;
            int fontStyle = 0;

            int BorderWidth = 0;
            int tmpHeight = 0;
            ReadAnimation(pFileStream);
            ReadArrayIndexDataTagA(pFileStream);

            pFileStream.Read(ShapeDirectAddressTag, 0, ShapeDirectAddressTag.Length);
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // ReadByte returns -1 at the end of the stream, which Convert.ToByte rejects with an
            // exception.
            _cdeSizeOfOnText = Convert.ToByte(pFileStream.ReadByte());
            _cdeOnText = new byte[(int)_cdeSizeOfOnText];
            pFileStream.Read(_cdeOnText, 0, _cdeOnText.Length);
            _cdeSizeOfOffText = Convert.ToByte(pFileStream.ReadByte());
            _cdeOffText = new byte[(int)_cdeSizeOfOffText];
            pFileStream.Read(_cdeOffText, 0, _cdeOffText.Length);

            // Padding to an even byte count
            int count = 2 + SizeOfOnText + SizeOfOffText;
            // Counts the two length bytes plus both texts: "On" and "Off" give 2 + 2 + 3 = 7,
            // which is odd, so one pad byte follows.
            if (count % 2 != 0)
                pFileStream.ReadByte();

            if (ShapeBorder == 1)
            {
                BorderWidth = 2;
            }
            else
                if (ShapeBorder == 2)
            {
                BorderWidth = 4;
            }
            else BorderWidth = 0;

            // Shape rectangle = EV3 rectangle grown by the border width, the reverse of what the
            // draw methods store.
            _shapeTL.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftX - BorderWidth));
            _shapeTL.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftY - BorderWidth));
            _shapeBR.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightX + BorderWidth));
            _shapeBR.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightY + BorderWidth));

            byte[] ByteData = new byte[4];
            byte[] shortByteData = new byte[2];
            if (CommonConstants.ProjectReadVersion > 63)
            {
                pFileStream.Read(shortByteData, 0, shortByteData.Length);
                WidthOfChar = CommonConstants.MAKEUWORD(shortByteData[0], shortByteData[1]);

                pFileStream.Read(shortByteData, 0, shortByteData.Length);
                HeightOfChar = CommonConstants.MAKEUWORD(shortByteData[0], shortByteData[1]);

                // The three 4-byte address slots are read past; this object keeps none of their
                // values.
                pFileStream.Read(ByteData, 0, ByteData.Length);
                pFileStream.Read(ByteData, 0, ByteData.Length);
                pFileStream.Read(ByteData, 0, ByteData.Length);

                _shapeEV3Shape._Thickness = Convert.ToByte(pFileStream.ReadByte() & 0xFF);
                _cddFontIndex = Convert.ToByte(pFileStream.ReadByte());
                // Resolves the font index to the global font name at once, so reading several
                // objects leaves the last one's font in the globals.
                SetFontType(_cddFontIndex);
            }
        }

        /// <summary>
        /// Reads the touch-key record written by WriteTaskInfo: key size, four corners, task
        /// counts, the press task itself through TaskManager, and the show/hide block. Versions
        /// before 53 have a keypad byte and a spare byte in place of the pressed-task count, and
        /// versions before 48 have no show/hide block. After the task is read, its popup and screen
        /// numbers are copied onto this object.
        /// </summary>
        public override void ReadTaskInfo(FileStream fp)
        {
            byte[] shortByteData = new byte[2];	/* Short temp buffer */
            byte[] intByteData = new byte[4];	/* INT temp buffer */
            int taskIDIndex = 0;
            Byte isShowHideEnableTaskBit = 0;

            fp.Read(intByteData, 0, 4);
            _cdeTouchKeyByte = CommonConstants.MAKEINT(intByteData);
            fp.Read(shortByteData, 0, 2);
            _cdePtTopLeftX = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdePtTopLeftY = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdePtBottomRtX = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdePtBottomRtY = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdeNoOfPressTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            // From version 53 on, the keypad flag is implied by a non-zero press task count.
            if (CommonConstants.ProjectReadVersion < 53)
            {
                _cdeKeypad = Convert.ToBoolean(fp.ReadByte());
                fp.ReadByte();
            }
            else
            {
                if (_cdeNoOfPressTasks > 0)
                {
                    _cdeKeypad = true;
                }
                else
                {
                    _cdeKeypad = false;
                }
                fp.Read(shortByteData, 0, 2);
                _cdeNoOfPressedTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            }
            fp.Read(shortByteData, 0, 2);
            _cdeNoOfReleaseTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            // Task Count
            _cdeTotalPressTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdeTotalPressedTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            fp.Read(shortByteData, 0, 2);
            _cdeTotalReleaseTasks = CommonConstants.MAKEWORD(shortByteData[0], shortByteData[1]);
            // Replaces entry 0 of the press task array; the array already exists because all three
            // constructors allocate it.
            _cdePressTaskID[0] = TaskManager.ReadTask(fp);
            taskIDIndex = TaskManager.GetTaskIDIndex(_cdePressTaskID[0]);
            PopUpScreenNumber = TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumber;
            ScreenNumber = TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumberOfDataEntry;

            // From version 48 on, a flag byte follows, then the touch action tag bytes when that
            // flag is 1.
            if (CommonConstants.ProjectReadVersion >= 48)
            {
                isShowHideEnableTaskBit = (byte)fp.ReadByte();
                if (isShowHideEnableTaskBit == 1)
                {
                    ShowHideEnableTaskBit = true;
                    fp.Read(TouchActionTagBytes, 0, TouchActionTagBytes.Length);
                }
                else
                    ShowHideEnableTaskBit = false;
            }
        }

		/// <summary>
		/// Writes the object block that Read reads back; the order and sizes here must match Read
		/// and the byte total from SetTotalSize. When the thickness is above 3,
		/// BitMapObjectAddressCoil receives four stream positions: the one before the character
		/// size fields and one before each of the three zeroed 4-byte address slots.
		/// </summary>
		public override void Write(FileStream pFileStream)
        {
            byte[] d = new byte[4];
            byte[] b = new byte[2];
            WriteAnimation(pFileStream);

            WriteArrayIndexData(pFileStream);

            pFileStream.Write(ShapeDirectAddressTag, 0, ShapeDirectAddressTag.Length);
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            pFileStream.WriteByte(this._cdeSizeOfOnText);
            pFileStream.Write(this._cdeOnText, 0, this._cdeOnText.Length);

            pFileStream.WriteByte(this._cdeSizeOfOffText);
            pFileStream.Write(this._cdeOffText, 0, this._cdeOffText.Length);

            // Padding to an even byte count
            int cnt = 2 + SizeOfOnText + SizeOfOffText;
            // Same even-length rule as in Read.
            if (cnt % 2 != 0)
                pFileStream.WriteByte(0x00);
            if (this.ev3ScreenObject._Thickness > 3)
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);
            // Width and height as 2-byte words through BREAKWORD, then three 4-byte zero
            // placeholders.
            CommonConstants.BREAKWORD(b, this.WidthOfChar);
            pFileStream.Write(b, 0, b.Length);
            CommonConstants.BREAKWORD(b, this.HeightOfChar);
            pFileStream.Write(b, 0, b.Length);
            if (this.ev3ScreenObject._Thickness > 3)
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);
            CommonConstants.BREAKINT(d, 0);
            pFileStream.Write(d, 0, d.Length);
            if (this.ev3ScreenObject._Thickness > 3)
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);
            CommonConstants.BREAKINT(d, 0);
            pFileStream.Write(d, 0, d.Length);
            if (this.ev3ScreenObject._Thickness > 3)
                CommonConstants.BitMapObjectAddressCoil.Add(pFileStream.Position);
            CommonConstants.BREAKINT(d, 0);
            pFileStream.Write(d, 0, d.Length);
            // Only the first byte of the thickness word is written, followed by the low byte of
            // the global font index last set by SetFontType.
            CommonConstants.BREAKWORD(b, (short)this.ev3ScreenObject._Thickness);
            pFileStream.Write(b, 0, 1);
            b[0] = Convert.ToByte((CommonConstants.fontIndex & 0xFF));
            pFileStream.Write(b, 0, 1);
        }


        /// <summary>
        /// Writes the touch-key record. SetTaskSize must run first to turn the EV3 rectangle into
        /// device touch coordinates. Vertical products write top-left Y, top-left X, bottom-right
        /// Y, bottom-right X; others write top-left X, bottom-right Y, bottom-right X, top-left Y.
        /// Before the press task is written, its popup screen, object and screen numbers are
        /// refreshed from this object; the show/hide byte and optional tag bytes come last.
        /// </summary>
        public override void WriteTaskInfo(FileStream fp)
        {
            this.SetTaskSize();
            byte[] shortByteData = new byte[2];
            byte[] intByteData = new byte[4];
            CommonConstants.BREAKINT(intByteData, this.TouchKeyByte);
            fp.Write(intByteData, 0, 4);
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                CommonConstants.BREAKWORD(shortByteData, this.PtTopLeftY);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtTopLeftX);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtBottomRtY);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtBottomRtX);
                fp.Write(shortByteData, 0, 2);

            }
            else
            {
                CommonConstants.BREAKWORD(shortByteData, this.PtTopLeftX);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtBottomRtY);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtBottomRtX);
                fp.Write(shortByteData, 0, 2);
                CommonConstants.BREAKWORD(shortByteData, this.PtTopLeftY);
                fp.Write(shortByteData, 0, 2);
            }
            CommonConstants.BREAKWORD(shortByteData, this.NoOfPressTasks);
            fp.Write(shortByteData, 0, 2);
            CommonConstants.BREAKWORD(shortByteData, this.NoOfPressedTasks);
            fp.Write(shortByteData, 0, 2);
            CommonConstants.BREAKWORD(shortByteData, this.NoOfReleaseTasks);
            fp.Write(shortByteData, 0, 2);
            CommonConstants.BREAKWORD(shortByteData, this.TotalPressTasks);
            fp.Write(shortByteData, 0, 2);
            CommonConstants.BREAKWORD(shortByteData, this.TotalPressedTasks);
            fp.Write(shortByteData, 0, 2);
            CommonConstants.BREAKWORD(shortByteData, this.TotalReleaseTasks);
            fp.Write(shortByteData, 0, 2);
            // GetTaskIDIndex maps the task ID to its slot in TaskManagerTasks; the three fields
            // must be set before WriteTask so the written task matches this object.
            int taskIDIndex = TaskManager.GetTaskIDIndex(this._cdePressTaskID[0]);
            TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumber = this.PopUpScreenNumber;
            TaskManager.TaskManagerTasks[taskIDIndex].ObjectNumberOfDataEntry = this.ObjectNumber;
            TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumberOfDataEntry = this.ScreenNumber;
            TaskManager.WriteTask(fp, this._cdePressTaskID[0]);
            if (ShowHideEnableTaskBit)
            {
                fp.WriteByte(1);
                fp.Write(TouchActionTagBytes, 0, TouchActionTagBytes.Length);
            }
            else
            {
                fp.WriteByte(0);
            }
        }

        /// <summary>
        /// Computes the object's size in bytes from the fields Write emits, for the header's size
        /// fields. For a non-QT product with "On" and "Off": 6 + 1 + 2 + 1 + 3 = 13; a pad byte (2
        /// + 2 + 3 is odd) gives 14; adding 4 for character size, 12 for the three addresses and 2
        /// for thickness and font index gives 32, before array-index bytes. Both totals pass
        /// through Convert.ToByte, which throws above 255.
        /// </summary>
        public override void SetTotalSize()
        {

            int animationBytes = GetShapeAnimationBytes();

            int totbyteDataLength = 0;
            totbyteDataLength = totbyteDataLength + 6;	// 2Bytes extra for storing this info.
            totbyteDataLength++;	//+1 For DispayText length
            // QT-supporting products count the language-0 int text length instead of the ASCII
            // byte length.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                totbyteDataLength = totbyteDataLength + OnTextChar[0].Length;
            else
                totbyteDataLength = totbyteDataLength + OnText.Length;
            totbyteDataLength++; //+1 For DispayText length
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                totbyteDataLength = totbyteDataLength + OffTextChar[0].Length;
            else
                totbyteDataLength = totbyteDataLength + OffText.Length;
            int cnt = 2 + SizeOfOnText + SizeOfOffText;
            if (cnt % 2 != 0) totbyteDataLength++;

            totbyteDataLength = totbyteDataLength + 4;	// For the character WIDTH & HEIGHT.
            totbyteDataLength = totbyteDataLength + 4;	// Bitmap address
            totbyteDataLength = totbyteDataLength + 4;	// Bitmap address
            totbyteDataLength = totbyteDataLength + 4;	// Bitmap address

            totbyteDataLength++;
            totbyteDataLength++;

            totbyteDataLength = totbyteDataLength + getArrayIndexTotalSize();

            // The screen-object size leaves out 4 bytes of the indirect tag that the object size
            // includes.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + totbyteDataLength + animationBytes);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + totbyteDataLength + animationBytes);

        }

        /// <summary>
        /// Static DataSets shared by every instance: rows from each WriteXML call build up here,
        /// and the whole set is written to the save file on every call.
        /// </summary>
        private static DataSet xmlWDataSet = new DataSet();
        private static DataSet xmlWAnimDataSet = new DataSet();

        /// <summary>
        /// Adds this object's row, plus an animation row for visibility or flash animation, to the
        /// shared DataSets and rewrites the screen's coil XML file. When the file does not exist
        /// yet, the templates are loaded and their rows cleared first; when it exists, the tables
        /// already in memory from earlier calls are reused, so each call adds to the rows written
        /// by the calls before it in this process.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {
            DataTable animationTable = new DataTable();
            DataTable objInfoDataTable = new DataTable();

            ASCIIEncoding sb = new ASCIIEncoding();
            string strOnText = "";
            string strOffText = "";

            string fileName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)CommonConstants.FileGroup.DATAENTRYCOIL) + CommonConstants.objectXMLFileExtension;
            string animationFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)CommonConstants.FileGroup.DATAENTRYCOIL) + CommonConstants.objectXMLFileExtension;

            if (System.IO.File.Exists(SavePath))
            {
                // With the file present, an animation table is created from the template only when
                // none is loaded yet and this object animates.
                animationTable = xmlWDataSet.Tables["Animation"];
                objInfoDataTable = xmlWDataSet.Tables["ObjInfo"];

                if (animationTable == null)
                {
                    if (_shapeEV3Shape._Animation == (int)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (int)AnimationType.Flash_Animation || _shapeEV3Shape._Animation == (int)AnimationType.Visibility_And_Flash_Animation)
                    {
                        xmlWAnimDataSet.ReadXml(animationFile);
                        animationTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                        animationTable.Rows.Clear();
                        xmlWDataSet.Tables.Add(animationTable);
                    }
                }
            }
            else
            {
                // Fresh file: clears any tables left over from an earlier screen before loading
                // the templates.
                if (xmlWDataSet.Tables.Count > 0) { xmlWDataSet.Tables.Clear(); }
                if (xmlWAnimDataSet.Tables.Count > 0) { xmlWAnimDataSet.Tables.Clear(); }

                xmlWDataSet.ReadXml(fileName);
                xmlWAnimDataSet.ReadXml(animationFile);
                animationTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                objInfoDataTable = xmlWDataSet.Tables["ObjInfo"];
                animationTable.Rows.Clear();
                objInfoDataTable.Rows.Clear();
                xmlWDataSet.Tables.Add(animationTable);
            }

            if (_shapeEV3Shape._Animation == (int)AnimationType.Visibility_Animation || _shapeEV3Shape._Animation == (int)AnimationType.Flash_Animation || _shapeEV3Shape._Animation == (int)AnimationType.Visibility_And_Flash_Animation)
                WriteAnimationXML(pFileStream, animationTable);

            strOnText = sb.GetString(this.OnText);
            strOffText = sb.GetString(this.OffText);

            DataRow newCoilRow = objInfoDataTable.NewRow();
            newCoilRow["ObjID"] = ObjectID;
            newCoilRow["DTgID"] = ShapeDirectAddressTagID;
            newCoilRow["IDTgID"] = ShapeIdirectAddressTagID;
            newCoilRow["Kypd"] = Keypad;

            // QT-supporting products save the language-0 texts, decoded from their int arrays.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                int newIndex = 0;
                newCoilRow["OnTxt"] = CommonConstants.IntArrayToString(OnTextChar[newIndex]);
                newCoilRow["OffTxt"] = CommonConstants.IntArrayToString(OffTextChar[newIndex]);
            }
            else
            {
                newCoilRow["OnTxt"] = strOnText;
                newCoilRow["OffTxt"] = strOffText;
            }

            newCoilRow["ShwHdEnblTsk"] = ShowHideEnableTaskBit;
            newCoilRow["EnblBitTgID"] = ShapeTouchActionTagID;
            newCoilRow["ChrWidth"] = WidthOfChar;
            newCoilRow["ChrHght"] = HeightOfChar;
            // Stores the global font index, which is the one SetFontType resolved last.
            newCoilRow["FntIndx"] = CommonConstants.fontIndex;
            newCoilRow["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
            if (MappedFont == null) this.getDrawData();

            newCoilRow["FntSz"] = MappedFont.Size;
            newCoilRow["FntStyle"] = (Convert.ToInt32((object)MappedFont.Style)).ToString();
            newCoilRow["TxtAlign"] = TextAlignment;
            newCoilRow["Trans"] = Transparency;
            this.WriteArrayIndexTagAXML(newCoilRow);

            objInfoDataTable.Rows.Add(newCoilRow);
            objInfoDataTable.AcceptChanges();
            // Rewrites the whole file with every row added so far.
            xmlWDataSet.WriteXml(SavePath);

            if (animationTable != null) animationTable.Dispose();
            objInfoDataTable.Dispose();

        }

        /// <summary>
        /// Loads this object's row, matched by ObjID, from the screen's coil XML file; if the file
        /// is missing it returns without changes. Optional columns that are absent (face name,
        /// size, style, alignment) leave defaults in place, and a font is built only when a face
        /// name is present. The shape corners are then rebuilt from the EV3 rectangle plus the
        /// border width, as in Read.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            DataSet xmlReadDataSet = new DataSet();
            ASCIIEncoding sb = new ASCIIEncoding();
            pFilePath = pFilePath + "\\" + Convert.ToString((int)CommonConstants.FileGroup.DATAENTRYCOIL) + CommonConstants.objectXMLFileExtension;
            DataTable animationTable = new DataTable();
            DataTable objectInfoTable = new DataTable();

            int BW = 0;
            if (!System.IO.File.Exists(pFilePath)) return;
            ObjectID = Convert.ToUInt32(pObjID);
            xmlReadDataSet.ReadXml(pFilePath);
            if (xmlReadDataSet.Tables.Contains("Animation"))
            {
                animationTable = xmlReadDataSet.Tables["Animation"];

                // The ObjID filter compares as a quoted string, e.g. ObjID = '5'.
                DataRow[] rows = animationTable.Select("ObjID = '" + ObjectID + "'");
                if (rows.Length > 0) ReadAnimationXML(pfilestream, rows[0]);
            }

            if (xmlReadDataSet.Tables.Contains("ObjInfo"))
            {
                objectInfoTable = xmlReadDataSet.Tables["ObjInfo"];

                DataRow[] rows = objectInfoTable.Select("ObjID = '" + ObjectID + "'");
                if (rows.Length > 0)
                {
                    ObjectID = Convert.ToUInt32(rows[0]["ObjID"]);
                    ShapeDirectAddressTagID = Convert.ToInt32(rows[0]["DTgID"]);
                    ShapeIdirectAddressTagID = Convert.ToInt32(rows[0]["IDTgID"]);
                    Keypad = Convert.ToBoolean(rows[0]["Kypd"]);

                    OnText = sb.GetBytes(rows[0]["OnTxt"].ToString());
                    OffText = sb.GetBytes(rows[0]["OffTxt"].ToString());

                    // The size bytes follow the new text lengths; Convert.ToByte throws for texts
                    // longer than 255 bytes.
                    _cdeSizeOfOnText = Convert.ToByte(OnText.Length);
                    _cdeSizeOfOffText = Convert.ToByte(OffText.Length);

                    ShowHideEnableTaskBit = Convert.ToBoolean(rows[0]["ShwHdEnblTsk"]);
                    ShapeTouchActionTagID = Convert.ToInt32(rows[0]["EnblBitTgID"]);

                    WidthOfChar = Convert.ToUInt16(rows[0]["ChrWidth"]);
                    HeightOfChar = Convert.ToUInt16(rows[0]["ChrHght"]);
                    _cddFontIndex = Convert.ToByte(rows[0]["FntIndx"]);

                    string fontName = string.Empty;
                    float fontSize = 0;
                    int fontStyle = 0;
                    if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm")) fontName = rows[0]["ChrOfFaceNm"].ToString();
                    if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("FntSz")) fontSize = CommonConstants.ConvertStringToFloat(rows[0]["FntSz"].ToString());
                    if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle")) fontStyle = Convert.ToInt32(rows[0]["FntStyle"]);

                    if (fontName != null && fontName != "") MappedFont = new Font(fontName, fontSize, (FontStyle)fontStyle);
                    if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign")) _cdeTextAlignment = Convert.ToByte(rows[0]["TxtAlign"]);

                    SetFontType(_cddFontIndex);
                }
            }

            if (ShapeBorder == 1)
            {
                BW = 2;
            }
            else if (ShapeBorder == 2)
            {
                BW = 4;
            }
            else BW = 0;

            _shapeTL.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftX - BW));
            _shapeTL.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftY - BW));
            _shapeBR.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightX + BW));
            _shapeBR.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightY + BW));
        }

        /// <summary>
        /// Works like the file-based ReadXML but uses a DataSet the caller has already loaded; the
        /// file must still exist. It also remaps array-index tags, restores transparency and
        /// array-index tag data, and on QT-supporting products rebuilds only language slot 0 of the
        /// nine per-language arrays.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, DataSet xmlDataSet, string pFilePath, int pObjID)
        {
            ASCIIEncoding sb = new ASCIIEncoding();
            pFilePath = pFilePath + "\\" + Convert.ToString((int)CommonConstants.FileGroup.DATAENTRYCOIL) + CommonConstants.objectXMLFileExtension;
            DataTable animationTable = new DataTable();
            DataTable objectInfoTable = new DataTable();

            int BW = 0;
            if (!System.IO.File.Exists(pFilePath)) return;
            ObjectID = Convert.ToUInt32(pObjID);
            if (xmlDataSet.Tables.Contains("Animation"))
            {
                animationTable = xmlDataSet.Tables["Animation"];

                DataRow[] rows = animationTable.Select("ObjID = '" + ObjectID + "'");
                if (rows.Length > 0) ReadAnimationXML(pfilestream, rows[0]);
            }

            if (xmlDataSet.Tables.Contains("ObjInfo"))
            {
                objectInfoTable = xmlDataSet.Tables["ObjInfo"];

                DataRow[] rows = objectInfoTable.Select("ObjID = '" + ObjectID + "'");
                if (rows.Length > 0)
                {
                    ObjectID = Convert.ToUInt32(rows[0]["ObjID"]);
                    ShapeDirectAddressTagID = Convert.ToInt32(rows[0]["DTgID"]);
                    ShapeIdirectAddressTagID = Convert.ToInt32(rows[0]["IDTgID"]);

                    SetOldArrayIndexdata(ShapeDirectAddressTagID, true);// converts taradless newtag with new tagName & new idex with old index
                    SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);// converts taradless newtag with new tagName & new idex with old index

                    Keypad = Convert.ToBoolean(rows[0]["Kypd"]);

                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    {
                        int defaultIndex = 0;
                        // Nine fresh slots with only slot 0 filled from the saved text; slots 1 to
                        // 8 stay null and their lengths stay 0.
                        OnTextChar = new int[9][];
                        _cdeLenOfOnText = new byte[9];
                        OnTextChar[defaultIndex] = new int[System.Convert.ToString(rows[0]["OnTxt"]).Length];
                        _cdeLenOfOnText[defaultIndex] = Convert.ToByte(rows[0]["OnTxt"].ToString().Length);
                        CommonConstants.StringToIntArray(System.Convert.ToString(rows[0]["OnTxt"]).ToString(), OnTextChar[defaultIndex]);
                        OffTextChar = new int[9][];
                        _cdeLenOfOffText = new byte[9];
                        OffTextChar[defaultIndex] = new int[System.Convert.ToString(rows[0]["OffTxt"]).Length];
                        _cdeLenOfOffText[defaultIndex] = Convert.ToByte(rows[0]["OffTxt"].ToString().Length);
                        CommonConstants.StringToIntArray(System.Convert.ToString(rows[0]["OffTxt"]).ToString(), OffTextChar[defaultIndex]);

                        OnText = sb.GetBytes(rows[0]["OnTxt"].ToString());
                        OffText = sb.GetBytes(rows[0]["OffTxt"].ToString());

                        _cdeSizeOfOnText = Convert.ToByte(OnText.Length);
                        _cdeSizeOfOffText = Convert.ToByte(OffText.Length);
                    }
                    else
                    {
                        OnText = sb.GetBytes(rows[0]["OnTxt"].ToString());
                        OffText = sb.GetBytes(rows[0]["OffTxt"].ToString());

                        _cdeSizeOfOnText = Convert.ToByte(OnText.Length);
                        _cdeSizeOfOffText = Convert.ToByte(OffText.Length);
                    }

                    ShowHideEnableTaskBit = Convert.ToBoolean(rows[0]["ShwHdEnblTsk"]);
                    ShapeTouchActionTagID = Convert.ToInt32(rows[0]["EnblBitTgID"]);

                    WidthOfChar = Convert.ToUInt16(rows[0]["ChrWidth"]);
                    HeightOfChar = Convert.ToUInt16(rows[0]["ChrHght"]);
                    _cddFontIndex = Convert.ToByte(rows[0]["FntIndx"]);

                    string fontName = string.Empty;
                    float fontSize = 0;
                    int fontStyle = 0;
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm")) fontName = rows[0]["ChrOfFaceNm"].ToString();
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz")) fontSize = CommonConstants.ConvertStringToFloat(rows[0]["FntSz"].ToString());
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle")) fontStyle = Convert.ToInt32(rows[0]["FntStyle"]);
                    if (fontName != null && fontName != "") MappedFont = new Font(fontName, fontSize, (FontStyle)fontStyle);
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign")) _cdeTextAlignment = Convert.ToByte(rows[0]["TxtAlign"]);
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans")) _cdeTransparency = Convert.ToBoolean(rows[0]["Trans"]);
                    this.ReadArrayIndexTagAXML(rows[0], "ObjInfo", xmlDataSet);

                    SetFontType(_cddFontIndex);
                }
            }

            if (ShapeBorder == 1)
            {
                BW = 2;
            }
            else if (ShapeBorder == 2)
            {
                BW = 4;
            }
            else BW = 0;

            _shapeTL.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftX - BW));
            _shapeTL.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._TopLeftY - BW));
            _shapeBR.X = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightX + BW));
            _shapeBR.Y = System.Convert.ToInt32(Convert.ToInt16(_shapeEV3Shape._BottomRightY + BW));
        }

        /// <summary>
        /// Restores the task counts and the press task list from the Keys rows whose ObjId matches,
        /// working on a copy of the DataSet. TaskManager's object ID and state number are set
        /// before ReadTaskXML reads the matching press tasks, and the popup and screen numbers are
        /// then read back from the first of them. With no matching row nothing changes.
        /// </summary>
        public override void ReadTaskInfoXML(FileStream fp, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
            byte[] shortByteData = new byte[2];	/* Short temp buffer */
            byte[] intByteData = new byte[4];	/* INT temp buffer */
            int taskIDIndex = 0;
            Byte isShowHideEnableTaskBit = 0;

            DataSet lobjShapeTask = new DataSet();
            lobjShapeTask = pobjShapeTask.Copy();

            DataTable keyDataTable = lobjShapeTask.Tables["Keys"];
            DataRow[] dataRowArray = keyDataTable.Select("ObjId='" + ShapeObjectId + "'");
            string taskType = "";
            for (int i = 0; i < dataRowArray.Length; i++)
            {
                _cdeNoOfPressTasks = Convert.ToInt16(dataRowArray[i]["NoOfPrsTsk"]);
                _cdeNoOfPressedTasks = Convert.ToInt16(dataRowArray[i]["NoOfPrsdTsk"]);
                _cdeNoOfReleaseTasks = Convert.ToInt16(dataRowArray[i]["NoOfRelsdTsk"]);
                _cdeTotalPressTasks = Convert.ToInt16(dataRowArray[i]["TlPrsTsks"]);
                _cdeTotalPressedTasks = Convert.ToInt16(dataRowArray[i]["TlPrsdTsks"]);
                _cdeTotalReleaseTasks = Convert.ToInt16(dataRowArray[i]["TlRelsdTsks"]);

                TaskManager.TaskShapeObjectId = ShapeObjectId;
                TaskManager.TaskStateNumber = 0;

                taskType = "Press";
                // Replaces the whole press task array with the IDs returned for this object.
                _cdePressTaskID = TaskManager.ReadTaskXML(fp, lobjShapeTask, taskType).ToArray();

                taskIDIndex = TaskManager.GetTaskIDIndex(_cdePressTaskID[0]);
                PopUpScreenNumber = TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumber;
                ScreenNumber = TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumberOfDataEntry;
            }
        }

        /// <summary>
        /// Adds this object's Keys row and press tasks to the screen's task DataSet and rewrites
        /// the task file. When the file does not exist, the template is loaded into the DataSet and
        /// its Keys, Press, Pressed and Released rows are cleared; otherwise rows are added to what
        /// the DataSet already holds. The limit, state and show/hide columns are written as 0.
        /// </summary>
        public override void WriteTaskInfoXML(FileStream fp, string screenSpecificDir, DataSet screenObjectTask)
        {
            DataTable keyDataTable, DataTable;
            string drawCommState = "Keys";
            string sourcePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.objectTaskFile;
            string destPath = screenSpecificDir + "\\" + CommonConstants.objectTaskFile;
            if (System.IO.File.Exists(destPath))
            {
                keyDataTable = screenObjectTask.Tables[drawCommState];
            }
            else
            {
                screenObjectTask.ReadXml(sourcePath);
                keyDataTable = screenObjectTask.Tables[drawCommState];
                keyDataTable.Rows.Clear();
                DataTable = screenObjectTask.Tables["Press"]; DataTable.Rows.Clear();
                DataTable = screenObjectTask.Tables["Pressed"]; DataTable.Rows.Clear();
                DataTable = screenObjectTask.Tables["Released"]; DataTable.Rows.Clear();
            }

            DataRow keyRow = keyDataTable.NewRow();
            keyRow["ObjId"] = ObjectID;
            keyRow["NoOfPrsTsk"] = NoOfPressTasks;
            keyRow["NoOfPrsdTsk"] = NoOfPressedTasks;
            keyRow["NoOfRelsdTsk"] = NoOfReleaseTasks;
            keyRow["TlPrsTsks"] = TotalPressTasks;
            keyRow["TlPrsdTsks"] = TotalPressedTasks;
            keyRow["TlRelsdTsks"] = TotalReleaseTasks;
            keyRow["LoLmt"] = 0;
            keyRow["HiLmt"] = 0;
            keyRow["StateNo"] = 0;
            keyRow["ShapeTchActnTg"] = 0;
            keyRow["ShwHideEnblTskBit"] = 0;
            keyDataTable.Rows.Add(keyRow);

            // Refreshes the first task's popup, object and screen numbers from this object before
            // the task is serialised.
            int taskIDIndex = TaskManager.GetTaskIDIndex(this._cdePressTaskID[0]);
            TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumber = this.PopUpScreenNumber;
            TaskManager.TaskManagerTasks[taskIDIndex].ObjectNumberOfDataEntry = this.ObjectNumber;
            TaskManager.TaskManagerTasks[taskIDIndex].ScreenNumberOfDataEntry = this.ScreenNumber;
            List<int> taskArry = new List<int>(this._cdePressTaskID);

            drawCommState = "Press";
            // TaskManager's object ID and state number are set as context before WriteTaskXML
            // runs.
            TaskManager.TaskShapeObjectId = ObjectID;
            TaskManager.TaskStateNumber = 0;
            TaskManager.WriteTaskXML(fp, screenObjectTask, taskArry, drawCommState, screenSpecificDir);
            screenObjectTask.WriteXml(destPath);
        }


        /// <summary>
        /// This function called when user deletes a coil and confirmed deletion of corresponding tasks.
        /// This function checks whether the tagId is available in any of the tasks.
        /// </summary>
        /// <param name="piTagID"></param>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Checks in order array-index tags, animation, direct and indirect addresses, then
            // each press task, and stops at the first match.
            if (IsArrayContainsTagID(piTagID)) return true;

            bool isTagIdAvailable = false;

            //check tagid animation
            isTagIdAvailable = IsAnimationContainsTagID(piTagID);
            if (isTagIdAvailable != true)
            {
                //checking coil tagId
                isTagIdAvailable = IsDirIndAddressContainsTagID(piTagID);
                if (isTagIdAvailable != true)
                {
                    //check task.
                    for (int i = 0; i < _cdePressTaskID.Length; i++)
                    {
                        if (TaskManager.IsTaskContainTagID(piTagID, _cdePressTaskID[i]))
                        {
                            isTagIdAvailable = true;
                            break;
                        }
                    }
                }
            }
            return isTagIdAvailable;
        }

        /// <summary>
        /// Checking CoilDataEntry Object is contatining not defined screen number ,if it present it will be 
        /// added into this._cdeScreenNotDefinedList
        /// </summary>
        /// <returns></returns>
        /// <param name="pScreenName"></param>
        public override bool IsScreenNumberNotPresent(ref string pScreenName)
        {
            //when pupup screen is not added in tasklist or entered pupup screenNo is not existing screen
            if (ScreenNotDefinedList != null && ScreenNotDefinedList.Count > 0)
            {
                // Any entry in the list counts as an undefined screen; the name reported is the
                // stored screen name.
                pScreenName = this._cdeScreenName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Color and postion convertion Coil DataEntry obj
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Base conversion runs first. QT-supporting products then scale the mapped font by the
            // smaller of the X and Y resolution ratios: 800x480 to 480x272 gives 0.6 and about
            // 0.567, so a 12-point font becomes about 6.8 points.
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                //Changing font
                //For new resolution get new ratio at x and y direction and take smaller ratio among the given direction

                float ratioX = ((float)prodConvrtPreferences.destination.ResolutionX / (float)prodConvrtPreferences.source.ResolutionX);
                float ratioY = ((float)prodConvrtPreferences.destination.ResolutionY / (float)prodConvrtPreferences.source.ResolutionY);
                float ratio = (ratioX > ratioY) ? ratioY : ratioX;
                if (MappedFont != null)
                    MappedFont = new Font(MappedFont.Name, (MappedFont.Size) * ratio, MappedFont.Style);

                getDrawData();
            }
            return 0;
        }
        #endregion Method
        #region Version3 Attributes

        /// <summary>
        /// Calculate touch key size bits for Data entry coil
        /// </summary>
        public void SetTouchKeyByteSize()
        {
            // Adds up the touch-key record field by field in WriteTaskInfo's order: 27 bytes, or
            // 33 with the show/hide block, plus 10 bytes reserved for press tasks, giving a
            // TouchKeyByte of 37 or 43. It also sets NoOfPressTasks from Keypad and, when the
            // keypad is on, pushes the popup screen and data-entry numbers into the press task.
            int touchKeyByteSizeBits = 0;

            //TouchKeyByte
            touchKeyByteSizeBits = touchKeyByteSizeBits + 4;

            //Push Push points - Start
            //1- PtTopLeftX
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2;
            //2- PtTopLeftY
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2;
            //3- PtBottomRtX
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2;
            //4- PtBottomRtY
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2;
            //Push Push points - End

            touchKeyByteSizeBits = touchKeyByteSizeBits + 2;

            //Task count
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //NoOfPressedTasks, 0 - as it is not used 
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //NoOfReleaseTasks, 0 - as it is not used 
            //Task count


            //Datatypes for tasks
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //TotalPressTasks
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //TotalPressedTasks, 0 - as it is not used 
            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //TotalReleaseTasks, 0 - as it is not used 

            touchKeyByteSizeBits = touchKeyByteSizeBits + 2; //1 PressTask datatype with 1 entry bytes of 10 tasks      

            //Visibility,Enable Disable
            touchKeyByteSizeBits = touchKeyByteSizeBits + 1;

            if (ShowHideEnableTaskBit)
            {
                touchKeyByteSizeBits = touchKeyByteSizeBits + 6;
            }


            if (this.Keypad)
            {
                // One press task when the keypad is on; the task's screen and data-entry numbers
                // are set here so they are current when WriteTaskInfo writes it.
                NoOfPressTasks = 1;

                TaskManager.SetScreenNumber(_cdePressTaskID[0], this.PopUpScreenNumber);
                TaskManager.SetDataEntryInofrmation(_cdePressTaskID[0], this._cdeScreenNumber, ev3ScreenObject._ObjectNumber);
            }
            else
            {
                NoOfPressTasks = 0;
            }

            // total number of Tasks shuld be 0x0A - It should be alywas 10 bytes though unused space is 0
            TotalPressTasks = 0x0A;
            TotalPressedTasks = 0;
            TotalReleaseTasks = 0;
            this.TouchKeyByte = touchKeyByteSizeBits + TotalPressTasks;	// Touch key Bytes plus 10 bytes for 1 tasks
        }

        #region Data Member

        public byte IndexSimLang
        {
            get { return _cdeIndexSimLang; }
            set { _cdeIndexSimLang = value; }
        }

        /// <summary>
        /// Number of language slots in use; 9 on QT-supporting products.
        /// </summary>
        public short NoOfLanguage
        {
            get { return _cdeNoOfLang; }
            set { _cdeNoOfLang = value; }
        }

        public byte[] LenOfOnText
        {
            get { return _cdeLenOfOnText; }
            set { _cdeLenOfOnText = value; }
        }

        /// <summary>
        /// To Get OnText as UINT8[][] per language ID
        /// </summary>
        public int[][] OnTextChar
        {
            // Slot i holds the character codes for the language whose ID sits at position i of the
            // object's language list.
            get { return _cdeOnTextChar; }
            set { _cdeOnTextChar = value; }
        }

        public byte[] LenOfOffText
        {
            get { return _cdeLenOfOffText; }
            set { _cdeLenOfOffText = value; }
        }

        /// <summary>
        /// To Get OffText as UINT8[][] per language ID
        /// </summary>
        public int[][] OffTextChar
        {
            get { return _cdeOffTextChar; }
            set { _cdeOffTextChar = value; }
        }

        /// <summary>
        /// Must match OnText.Length, or Write and Read fall out of step; ReadXML sets both
        /// together.
        /// </summary>
        public byte SizeOfOnText
        {
            get { return _cdeSizeOfOnText; }
            set { _cdeSizeOfOnText = value; }
        }

        public byte SizeOfOffText
        {
            get { return _cdeSizeOfOffText; }
            set { _cdeSizeOfOffText = value; }
        }

        public byte[] OnText
        {
            get { return _cdeOnText; }
            set { _cdeOnText = value; }
        }

        public byte[] OffText
        {
            get { return _cdeOffText; }
            set { _cdeOffText = value; }
        }

        public byte ShapeID
        {
            get { return _cdeShapeID; }
            set { _cdeShapeID = value; }
        }

        /// <summary>
        /// Read-only; the constructors set it once from the static counter.
        /// </summary>
        public uint ObjectCount
        {
            get { return _cdeObjectCount; }
        }

        public ushort PopUpScreenNumber
        {
            get { return _cdePopUpScreenNo; }
            set { _cdePopUpScreenNo = value; }
        }

        public ushort ScreenNumber
        {
            get { return _cdeScreenNumber; }
            set { _cdeScreenNumber = value; }
        }

        public string ScreenName
        {
            get { return _cdeScreenName; }
            set { _cdeScreenName = value; }
        }

        public ArrayList ScreenNotDefinedList
        {
            get { return _cdeScreenNotDefinedList; }
            set { _cdeScreenNotDefinedList = value; }
        }

        /// <summary>
        /// Setting also updates ScreenObjectNumber; Convert.ToByte throws for values above 255,
        /// before the field changes.
        /// </summary>
        public ushort ObjectNumber
        {
            get { return _cdeObjectNumber; }
            set
            {
                ScreenObjectNumber = Convert.ToByte(value);
                _cdeObjectNumber = value;
            }
        }

		public int TouchKeyByte
        {
            get { return _cdeTouchKeyByte; }
            set { _cdeTouchKeyByte = value; }
        }

        public short PtTopLeftX
        {
            get { return _cdePtTopLeftX; }
            set { _cdePtTopLeftX = value; }
        }

        public short PtTopLeftY
        {
            get { return _cdePtTopLeftY; }
            set { _cdePtTopLeftY = value; }
        }

        public short PtBottomRtX
        {
            get { return _cdePtBottomRtX; }
            set { _cdePtBottomRtX = value; }
        }

        public short PtBottomRtY
        {
            get { return _cdePtBottomRtY; }
            set { _cdePtBottomRtY = value; }
        }

        public short NoOfPressTasks
        {
            get { return _cdeNoOfPressTasks; }
            set { _cdeNoOfPressTasks = value; }
        }

        public short NoOfPressedTasks
        {
            get { return _cdeNoOfPressedTasks; }
            set { _cdeNoOfPressedTasks = value; }
        }

        public short NoOfReleaseTasks
        {
            get { return _cdeNoOfReleaseTasks; }
            set { _cdeNoOfReleaseTasks = value; }
        }

        public short TotalPressTasks
        {
            get { return _cdeTotalPressTasks; }
            set { _cdeTotalPressTasks = value; }
        }

        public short TotalPressedTasks
        {
            get { return _cdeTotalPressedTasks; }
            set { _cdeTotalPressedTasks = value; }
        }

        public short TotalReleaseTasks
        {
            get { return _cdeTotalReleaseTasks; }
            set { _cdeTotalReleaseTasks = value; }
        }

        /// <summary>
        /// When set, the drawing methods replace the background alpha with _Transparency_Key.
        /// </summary>
        public Boolean Transparency
        {
            get { return _cdeTransparency; }
            set { _cdeTransparency = value; }
        }

        /// <summary>
        /// Also decides the press task count in SetTouchKeyByteSize and is stored in the XML Kypd
        /// column.
        /// </summary>
        public Boolean Keypad
        {
            get { return _cdeKeypad; }
            set { _cdeKeypad = value; }
        }

        //To store the name of the objects so that the file names can be obtained for the objects
        public string strTagName
        {
            get { return _strTagName; }
            set { _strTagName = value; }
        }

        /// <summary>
        /// Cell size that refreshData uses as its bitmap size and that Write and WriteXML save.
        /// </summary>
        public ushort WidthOfChar
        {
            get { return _cddWidthOfChar; }
            set { _cddWidthOfChar = value; }
        }

        public ushort HeightOfChar
        {
            get { return _cddHeightOfChar; }
            set { _cddHeightOfChar = value; }
        }

        /// <summary>
        /// ReadXML and convertApplication can replace it, and the copy constructor shares the
        /// instance with its source.
        /// </summary>
        public Font MappedFont
        {
            get { return _cdeMappedFont; }
            set { _cdeMappedFont = value; }
        }

        /// <summary>
        /// Entry 0 must hold a task registered with TaskManager; the writers look it up with
        /// GetTaskIDIndex.
        /// </summary>
        public int[] PressTaskID
        {
            get { return _cdePressTaskID; }
            set { _cdePressTaskID = value; }
        }

        public uint CoilDataEntryTextTrueCol
        {
            get { return _cdeTextTrueCol; }
            set { _cdeTextTrueCol = value; }
        }

        public uint CoilDataEntryTrueBgCol
        {
            get { return _cdeTrueBgCol; }
            set { _cdeTrueBgCol = value; }
        }

        /// <summary>
        /// Compared with ClassList.TextAlignment in DrawForOtherDatatype and saved in the TxtAlign
        /// column.
        /// </summary>
        public byte TextAlignment
        {
            get { return _cdeTextAlignment; }
            set { _cdeTextAlignment = value; }
        }
        #endregion Data Member

        #endregion Version3 Attributes
    }    
}
