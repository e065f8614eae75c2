/*
 * Models a rectangular register data-entry object. It holds the settings for entering a value
 * (number type, digit count, decimal places, limits, two operations with operands, text length,
 * tags, colours and barcode options) and draws a placeholder for it. Every constructor raises the
 * shared static counter. The parameterless and copy constructors also each register one
 * go-to-pop-up press task with TaskManager, and GetPressTaskIDList hands out that task's ID. The
 * number type is encoded to and from a byte as an ASCII letter whose bit 7 carries the hidden-data
 * flag, so the two conversion methods share _rdeHidedataflag. Draw picks a drawing path from the
 * number type, and SetTaskSize turns screen-object corners into press-area coordinates for the
 * product's orientation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;


namespace ClassList
{
    [Serializable]
    public partial class RegisterDataEntry : Rectangular
    {
        #region Constructors And Destructors
        /// <summary>
        /// Builds a fresh object with a 10 by 10 box at the origin and product-dependent defaults.
        /// The steps run in a fixed order. The counter and object number are set before the press
        /// task is registered, so the task carries this object's number. The barcode block comes
        /// last because it overrides the number type chosen earlier.
        /// </summary>
        public RegisterDataEntry()

        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(3);
            _shapeID = DrawingObjects.DATAENTRYREGISTER;
            // Prefix increment on the class-wide counter, so the first object ever built gets 1
            // and the third gets 3. Copies and bounds-built objects draw numbers from the same
            // sequence.
            _rdeObjectCount = ++RegisterDataEntry._rdeObjectID;
            _rdeNoOfPressTasks = 1;
            // Sized from NoOfPressTasks after the count is set to 1, giving one slot that the task
            // registration below fills.
            _rdePressTaskID = new int[this.NoOfPressTasks];
            // Convert.ToUInt16 throws OverflowException once the count passes 65535.
            _rdeObjectNumber = Convert.ToUInt16(_rdeObjectCount);
            // The table is written at indices 0 to 19, which fits because symbolCount is 20.
            // Adding a symbol needs symbolCount raised first, or the write throws
            // IndexOutOfRangeException.
            symbols = new string[this.symbolCount];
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
            symbols[17] = "*";
            symbols[18] = "x";
            symbols[19] = "#";

            // The pop-up screen and screen number are not assigned anywhere in this constructor,
            // so the task is registered with their default value 0. The object number, by
            // contrast, is already this object's.
            _rdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, this._rdePopUpScreenNo, this._rdeScreenNumber, this._rdeObjectNumber);
            // The number type defaults to ASCII only when the product supports access levels and
            // the active screen is 49000. Every other case, including products without access
            // levels, gets UNSIGNED.
            if (CommonConstants.IsAccessLvlsupported(CommonConstants.ProductDataInfo.iProductID))
            {
                if (CommonConstants.iActiveScreenNumber == 49000)
                    _rdeDataType = Convert.ToByte(NumberType.ASCII);
                else
                    _rdeDataType = Convert.ToByte(NumberType.UNSIGNED);
            }
            else
            {
                _rdeDataType = Convert.ToByte(NumberType.UNSIGNED);
            }
            // Numeric defaults: five digits, no decimal places, both operations NOP and low limit
            // 0. The second operand and the high limit are 65535, the largest ushort value.
            this._rdeTotalDigitsInNumber = Convert.ToByte(5);
            this._rdeDecimalPtLocFromRight = Convert.ToByte(0);
            this._rdeFirstOperation = Convert.ToByte(OperationType.NOP);
            this._rdeFirstOperand = 0;
            this._rdeSecondOperation = Convert.ToByte(OperationType.NOP);
            this._rdeSecondOperand = 65535;
            this._rdeLength = 10;
            this._rdeNumberOfCharDisplayed = 10;
            this._rdeLowLimit = 0;
            this._rdeHighLimit = 65535;
            // Color.ToArgb packs alpha, red, green and blue into an int. Opaque white is -1, which
            // the cast to uint turns into 0xFFFFFFFF; opaque black becomes 0xFF000000.
            this.ShapeBgTrueCol = (uint)( System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb());
            this.ShapeFgTrueCol = (uint)(System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb());
            this._rdeTextAlignment = Convert.ToByte(ClassList.TextAlignment.Center);
            // Palette indexes are derived from the length of the first dimension of the product
            // colour array, asking for entry 26 for the background and entry 0 for the text.
            this.ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            this.ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this.ShapeBorder = Convert.ToByte(BorderType.NONE);
            this.ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
            // The 5x7 font set just above is replaced only when the product supports web screens
            // and the active screen is one of them.
            if( CommonConstants.IsProductSupportsWebScreens( CommonConstants.ProductDataInfo.iProductID ) &&
                CommonConstants.IsWebScreen( CommonConstants.iActiveScreenNumber ) )
            {
                this.ShapeFont = Convert.ToByte(4);
            }
            _rdeScreenNotDefinedList = new System.Collections.ArrayList();
            // _rdeKeypad starts true from its initializer and is switched off for keypad-only or
            // QT products; this constructor identifies the product by iProductID.
            if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductDataInfo.iProductID)
                || CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _rdeKeypad = false;
            }
            // Default register tag IDs are applied only outside factory screens. On a factory
            // screen, both tag IDs keep whatever the base object holds.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
            }

            // CommonConstants.g_New_Barcode_Object acts as a one-shot request. The next object
            // built this way becomes a barcode entry, forced to ASCII over the type picked above,
            // with all three barcode bit tags set to the default bit tag. The flag is then
            // cleared, so later objects come out as ordinary entries.
            if (CommonConstants.g_New_Barcode_Object)
            {
                m_barcodeEntry = true;
                _rdeDataType  = Convert.ToByte(NumberType.ASCII);
                _blDatatypechnge = true;
                m_barcode_tagID_Keypad = CommonConstants.DefaultBitTagId;
                m_barcode_tagID_Trigger = CommonConstants.DefaultBitTagId;
                m_barcode_tagID_AutoMode = CommonConstants.DefaultBitTagId;
                CommonConstants.g_New_Barcode_Object = false;
            }
            else
            {
                m_barcodeEntry = false;
            }
        }

        /// <summary>
        /// Builds an object for the given corners and names it. It registers no press task and sets
        /// none of the number or colour defaults, so the single _rdePressTaskID slot holds 0 and
        /// the numeric fields keep their initializers.
        /// </summary>
        public RegisterDataEntry(int pStartX, int pStartY, int pEndX, int pEndY)
        {


            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            _shapeEV3Shape._ObjectType = Convert.ToByte(3);
            _shapeID = DrawingObjects.DATAENTRYREGISTER;
            // ShapeName is assigned here and in the copy constructor; the parameterless
            // constructor does not assign it.
            ShapeName = CommonConstants.StrDataEnteryRegister;
            _rdeObjectCount = ++RegisterDataEntry._rdeObjectID;
            symbols = new string[this.symbolCount];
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
            symbols[17] = "*";
            symbols[18] = "x";
            symbols[19] = "#";
            _rdeNoOfPressTasks = 1;
            _rdePressTaskID = new int[this.NoOfPressTasks];
            // One byte per pixel, with both ends inclusive: corners (10,20) and (19,24) give 5
            // rows by 10 columns, or 50 bytes. A negative product of the two spans makes the array
            // creation throw OverflowException.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            _rdeScreenNotDefinedList = new System.Collections.ArrayList();
            // Here only keypad-only products turn the keypad off, checked through
            // ProductIdentifier rather than iProductID.
            if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductIdentifier))
            {

                _rdeKeypad = false;

            }

        }

        /// <summary>
        /// Copies the source's settings but registers a press task of its own and takes a new
        /// counter value, so the copy holds whatever ID AddTask returns for it. The pop-up screen,
        /// screen number and object number are copied before the registration because the new task
        /// is built from them.
        /// </summary>
        public RegisterDataEntry(RegisterDataEntry pRegisterDataEntry)
        {

            this._btDateTimePickerQT = pRegisterDataEntry._btDateTimePickerQT;
            // _rdeShapeID is taken from the source's ShapeID property, while _shapeID is copied
            // field to field.
            this._rdeShapeID = pRegisterDataEntry.ShapeID;
            this._shapeID = pRegisterDataEntry._shapeID;
            ShapeName = CommonConstants.StrDataEnteryRegister;
            this._shapeEV3Shape._ObjectType = Convert.ToByte(3);
            this._shapeEV3Shape._BGColor = pRegisterDataEntry._shapeEV3Shape._BGColor;
            this._shapeEV3Shape._FGColor = pRegisterDataEntry._shapeEV3Shape._FGColor;
            this._shapeEV3Shape._Thickness = pRegisterDataEntry._shapeEV3Shape._Thickness;
            this._shapeEV3Shape._Border = pRegisterDataEntry._shapeEV3Shape._Border;
            this._shapeTL = pRegisterDataEntry.ShapeTL;
            this._shapeBR = pRegisterDataEntry.ShapeBR;
            _rdePopUpScreenNo = pRegisterDataEntry.PopUpScreenNumber;
            this._rdeScreenNumber = pRegisterDataEntry._rdeScreenNumber;
            this._rdeObjectNumber = pRegisterDataEntry._rdeObjectNumber;
            _rdeHighLimit = pRegisterDataEntry.HighLimit;
            _rdeLowLimit = pRegisterDataEntry.LowLimit;
            this._rdeDataType = pRegisterDataEntry.DataType;
            this._rdeMappedFont = pRegisterDataEntry.MappedFont;
            this._rdeByteOrder = pRegisterDataEntry.ByteOrder;
            this._rdeHidedataflag = pRegisterDataEntry._rdeHidedataflag;
            _rdeDontClearAsciiBuff = pRegisterDataEntry._rdeDontClearAsciiBuff;
            this._rdeTotalDigitsInNumber = pRegisterDataEntry.NumberOfDigits;
            this._rdeDecimalPtLocFromRight = pRegisterDataEntry.DecimalPoint;
            this._rdeFirstOperation = pRegisterDataEntry.FirstOperation;
            this._rdeFirstOperand = pRegisterDataEntry.FirstOperand;
            this._rdeSecondOperation = pRegisterDataEntry.SecondOperation;
            this._rdeSecondOperand = pRegisterDataEntry.SecondOperand;
            this._rdeLength = pRegisterDataEntry.Length;
            this._rdeNumberOfCharDisplayed = pRegisterDataEntry.NumberOfCharDisplayed;
            _rdeNoOfPressTasks = 1;
            _rdePressTaskID = new int[this.NoOfPressTasks];
            this._rdeKeypad = pRegisterDataEntry.Keypad;

            _rdePressTaskID[0] = TaskManager.AddTask(TaskCode.GoToPopUpScreen, _rdePopUpScreenNo, _rdeScreenNumber, _rdeObjectNumber);
            // The counter still rises for the copy, but _rdeObjectNumber keeps the source's value,
            // so the source and the copy carry the same object number.
            _rdeObjectCount = ++RegisterDataEntry._rdeObjectID;
            this._shapeFgTrueCol = pRegisterDataEntry._shapeFgTrueCol;
            this._shapeBgTrueCol = pRegisterDataEntry._shapeBgTrueCol;
            this._rdeTextAlignment = pRegisterDataEntry._rdeTextAlignment;
            ShapeIndirectAddressTag = pRegisterDataEntry.ShapeIndirectAddressTag;
            ShapeDirectAddressTag = pRegisterDataEntry.ShapeDirectAddressTag;
            ShapeDirectAddressTagID = pRegisterDataEntry.ShapeDirectAddressTagID;
            ShapeIdirectAddressTagID = pRegisterDataEntry.ShapeIdirectAddressTagID;

            // A new empty list rather than the source's, so changes to one object's list do not
            // reach the other.
            _rdeScreenNotDefinedList = new System.Collections.ArrayList();
            // When pasting from another running instance, the direct and indirect tag IDs are
            // each remapped to their own mapped value.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tagId = CommonConstants.GetTagID(ShapeDirectAddressTagID);
                ShapeDirectAddressTagID = tagId;
                ShapeIdirectAddressTagID = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
            }
            symbols = new string[this.symbolCount];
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
            symbols[17] = "*";
            symbols[18] = "x";
            symbols[19] = "#";
            SetAnimation(pRegisterDataEntry);
            TaskArrayIndexTagA = pRegisterDataEntry.TaskArrayIndexTagA;
            _rdeTransparency = pRegisterDataEntry._rdeTransparency;

            // Barcode settings are copied as they stand. The global barcode flag is neither read
            // nor cleared here, so copying does not consume a pending barcode request.
            m_barcodeEntry = pRegisterDataEntry.m_barcodeEntry;
            m_barcodeMode = pRegisterDataEntry.m_barcodeMode;
            m_barcode_tagID_Keypad = pRegisterDataEntry.m_barcode_tagID_Keypad;
            m_barcode_tagID_Trigger = pRegisterDataEntry.m_barcode_tagID_Trigger;
            m_barcode_tagID_AutoMode = pRegisterDataEntry.m_barcode_tagID_AutoMode;

        }

        #endregion Constructors And Destructors

        #region P/Invoke Declarations
        /// <summary>
        /// EntryPoint binds this renamed private declaration to the gdi32 export
        /// SetTextCharacterExtra, which the public wrapper below calls only on Win32NT platforms.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SetTextCharacterExtra", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SetTextCharacterExtraGdi(System.IntPtr hdc, int nCharExtra);

        /// <summary>
        /// gdi32 is there only on Windows; elsewhere the spacing call is skipped (GDI+ text drawn
        /// afterwards does not use it) and 0 is returned.
        /// </summary>
        public static int SetTextCharacterExtra(System.IntPtr hdc, int nCharExtra)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT ? SetTextCharacterExtraGdi(hdc, nCharExtra) : 0;
        }

        /// <summary>
        /// SelectObject returns the object previously selected into the device context; that handle
        /// is the one to select back before deleting anything that was created.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion P/Invoke Declarations

        #region Member Variables
        /// <summary>
        /// Default font for the mapped-font setting; the copy constructor takes the source's
        /// MappedFont instead.
        /// </summary>
        private Font _rdeMappedFont = new Font("Arial", 10, FontStyle.Regular);
        private byte _rdeShapeID;
        /// <summary>
        /// Value of the static counter at construction, which orders objects by creation across all
        /// three constructors.
        /// </summary>
        private uint _rdeObjectCount = 0;
        /// <summary>
        /// True by default. Constructors clear it for keypad-only products, and the copy
        /// constructor takes the source's value.
        /// </summary>
        private bool _rdeKeypad = true;
        private bool _rdeTransparency = false;
        private int _rdeTouchKeyByte;
        private int _Transparency_Key=0;
        private short _rdePtTopLeftX;
        private short _rdePtTopLeftY;
        private short _rdePtBottomRtX;
        private short _rdePtBottomRtY;
        private short _rdeNoOfPressTasks;
        private short _rdeNoOfPressedTasks;
        private short _rdeNoOfReleaseTasks;
        private short _rdeTotalPressTasks;
        private short _rdeTotalPressedTasks;
        private short _rdeTotalReleaseTasks;
        /// <summary>
        /// Pop-up screen number passed to TaskManager.AddTask when a press task is registered. Of
        /// the constructors, only the copy constructor assigns it.
        /// </summary>
        private ushort _rdePopUpScreenNo;
        /// <summary>
        /// IDs of the registered press tasks, one slot per press task; GetPressTaskIDList reads
        /// from it.
        /// </summary>
        private int[] _rdePressTaskID;
        /// <summary>
        /// Entry length for the ASCII type, and also the number of '#' characters in the ASCII
        /// placeholder.
        /// </summary>
        private byte _rdeLength = 10;
        private byte _rdeNumberOfCharDisplayed;
        private byte _rdeDataType;
        private byte _rdeTotalDigitsInNumber;
        /// <summary>
        /// Decimal places used to place the point in the numeric placeholder. A value larger than
        /// the digit count is accepted, and the placeholder then puts the point one digit from the
        /// right.
        /// </summary>
        private byte _rdeDecimalPtLocFromRight;
        /// <summary>
        /// Limits are held as doubles so float types fit; the parameterless constructor sets them
        /// to 0 and 65535.
        /// </summary>
        private double _rdeLowLimit;
        private double _rdeHighLimit;
        private byte _rdeFirstOperation;
        private double _rdeFirstOperand;
        private byte _rdeSecondOperation;
        private double _rdeSecondOperand;
        private ushort _rdeScreenNumber;
        private ushort _rdeObjectNumber;
        private string _rdeObjectFont = "Courier New";
        private float _rdeObjectFontSize;
        /// <summary>
        /// Hidden-data flag carried in bit 7 of the encoded number-type byte. GetDataTypeAsciiValue
        /// writes it and SetDataTypeAsciiValue reads it.
        /// </summary>
        private bool _rdeHidedataflag = false;
        /// <summary>
        /// Every constructor creates this list empty.
        /// </summary>
        private System.Collections.ArrayList _rdeScreenNotDefinedList;
        private String _rdeScreenName;
        private System.Drawing.Color bkColorValue;
        private System.Drawing.Color textColorValue;

        private bool _rdeByteOrder = false;
        private bool _rdeDontClearAsciiBuff = true;

        private ushort _ttdeWidthOfChar;
        private ushort _ttdeHeightOfChar;
        private string _rdestring = string.Empty;
        private string[] symbols;
        /// <summary>
        /// Must stay at least 20, the number of entries every constructor writes into symbols.
        /// </summary>
        private int symbolCount = 20;
        private int charIndex = 0;
        private int _ttdeFontSize = 0;
        private byte _ttdeFontIndex = 0;
        //new data type changed
        private bool _blDatatypechnge = false;


        private byte _rdeTextAlignment;
        private uint _rdeTextTrueCol;
        private uint _rdeTrueBgCol;
        private byte _btDateTimePickerQT;

        //// bar code entry
        private bool m_barcodeEntry = false;
        private int m_barcodeMode = 0;
        /// <summary>
        /// Barcode tag IDs start at -1 and become the default bit tag ID when an object is built as
        /// a barcode entry.
        /// </summary>
        private int m_barcode_tagID_Keypad = -1;
        private int m_barcode_tagID_Trigger = -1;
        private int m_barcode_tagID_AutoMode = -1;
        #endregion Member Variables

 
        /// <summary>
        /// Copies the task IDs into a new list, so a caller that changes the list leaves
        /// _rdePressTaskID untouched. TrimExcess after filling cuts the capacity down to the count.
        /// With the single slot, the list holds one ID, which is 0 for an object from the bounds
        /// constructor.
        /// </summary>
        public override List<int> GetPressTaskIDList()
        {
            List<int> tskIdList = new List<int>();
            for(int idx =0; idx< this._rdePressTaskID.Length; idx++)
                tskIdList.Add(this._rdePressTaskID[idx]);
            tskIdList.TrimExcess();
            return tskIdList;

        }
        /// <summary>
        /// Turns the screen object's corners into press-area coordinates for the product's
        /// orientation. By default, X is kept and Y is flipped against the screen height: height
        /// 240 with top-left Y 200 and bottom-right Y 150 gives 40 and 90. Vertical products flip
        /// both axes, and clockwise-rotated ones keep the raw corners. Four listed product IDs swap
        /// X and Y. Convert.ToInt16 throws OverflowException outside the short range.
        /// </summary>
        private void SetTaskSize()
        {
            PtTopLeftX = this.ev3ScreenObject._TopLeftX;
            PtBottomRtX = this.ev3ScreenObject._BottomRightX;
            PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - this.ev3ScreenObject._TopLeftY);
            PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - this.ev3ScreenObject._BottomRightY);
            // Vertical example: width 320, height 240 and corners (10,20) and (60,50) give a
            // top-left of (260,190) and a bottom-right of (310,220), because each point is taken
            // from the opposite corner.
            if (CommonConstants.IsVerticalProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                PtTopLeftY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - this.ev3ScreenObject._BottomRightY);
                PtTopLeftX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - this.ev3ScreenObject._BottomRightX);
                PtBottomRtY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight - this.ev3ScreenObject._TopLeftY);
                PtBottomRtX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth - this.ev3ScreenObject._TopLeftX);
                // Clockwise rotation overwrites the flip just computed, passing the corners
                // through unchanged.
                if (CommonConstants.IsProductRotatedClockWise(CommonConstants.ProductDataInfo.iProductID))
                {
                    PtTopLeftX = this.ev3ScreenObject._TopLeftX;
                    PtTopLeftY = this.ev3ScreenObject._TopLeftY;
                    PtBottomRtX = this.ev3ScreenObject._BottomRightX;
                    PtBottomRtY = this.ev3ScreenObject._BottomRightY;
                }
            }
            else if (CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.ProductList.HG4X76 ||
                CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.ProductList.HG4X76TKC ||
                CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.ProductList.TV430U ||
                CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.ProductList.TV430BU)
            {
                // For these products, the screen object's X values become the press area's Y
                // values and its Y values become X. Top-left X feeds bottom-right Y, and
                // bottom-right X feeds top-left Y.
                PtBottomRtY = this.ev3ScreenObject._TopLeftX;
                PtTopLeftY = this.ev3ScreenObject._BottomRightX;
                PtTopLeftX = Convert.ToInt16(this.ev3ScreenObject._TopLeftY);
                PtBottomRtX = Convert.ToInt16(this.ev3ScreenObject._BottomRightY);
            }
        }

        /// <summary>
        /// Encodes a number type as its letter (U, S, H, D, B, F, A, N or L) and adds 128 when the
        /// hidden-data flag is set. For example, SIGNED with the flag gives 'S' 83 plus 128, which
        /// is 211. A value outside the listed types encodes as 'U'. The flag must be set before the
        /// call, since it is read here rather than passed in.
        /// </summary>
        protected byte SetDataTypeAsciiValue(byte pDataType)
        {
            byte asciiVal = Convert.ToByte('U');
            switch ((NumberType)pDataType)
            {
                case NumberType.UNSIGNED:
                    asciiVal = Convert.ToByte('U');
                    break;
                case NumberType.SIGNED:
                    asciiVal = Convert.ToByte('S');
                    break;
                case NumberType.HEXADECIMAL:
                    asciiVal = Convert.ToByte('H');
                    break;
                case NumberType.BCD:
                    asciiVal = Convert.ToByte('D');
                    break;
                case NumberType.BINARY:
                    asciiVal = Convert.ToByte('B');
                    break;
                case NumberType.FLOAT:
                    asciiVal = Convert.ToByte('F');
                    break;
                case NumberType.ASCII:
                    asciiVal = Convert.ToByte('A');
                    break;
                 case NumberType.ASCII_NUMERIC:
                    asciiVal = Convert.ToByte('N');
                    break;
                case NumberType.Long_FLOAT:
                    asciiVal = Convert.ToByte('L');
                    break;

            }
            if (_rdeHidedataflag)
                asciiVal += 128;
            return asciiVal;
        }


        /// <summary>
        /// Decodes a byte from SetDataTypeAsciiValue and, as a side effect, sets _rdeHidedataflag
        /// from bit 7. For example, 211 sets the flag, leaves 83 and returns SIGNED. A letter
        /// outside the nine known ones decodes as UNSIGNED. Encoding and then decoding a listed
        /// type returns the same type and flag.
        /// </summary>
        protected byte GetDataTypeAsciiValue(byte pDataType)
        {
            if(pDataType < 128)
                _rdeHidedataflag = false;
            else
            {
                 _rdeHidedataflag = true;
                 // pDataType is at least 128 on this path, so the subtraction yields 0 to 127 and
                 // Convert.ToByte cannot overflow.
                 pDataType = Convert.ToByte(pDataType - 128);
            }

            if (pDataType == Convert.ToByte('U'))
                return Convert.ToByte(NumberType.UNSIGNED);
            else if (pDataType == Convert.ToByte('S'))
                return Convert.ToByte(NumberType.SIGNED);
            else if (pDataType == Convert.ToByte('H'))
                return Convert.ToByte(NumberType.HEXADECIMAL);
            else if (pDataType == Convert.ToByte('D'))
                return Convert.ToByte(NumberType.BCD);
            else if (pDataType == Convert.ToByte('B'))
                return Convert.ToByte(NumberType.BINARY);
            else if (pDataType == Convert.ToByte('F'))
                return Convert.ToByte(NumberType.FLOAT);
            else if (pDataType == Convert.ToByte('L'))
                return Convert.ToByte(NumberType.Long_FLOAT);
            else if (pDataType == Convert.ToByte('A'))
                return Convert.ToByte(NumberType.ASCII);
            else if (pDataType == Convert.ToByte('N'))
                return Convert.ToByte(NumberType.ASCII_NUMERIC);
            else
                return Convert.ToByte(NumberType.UNSIGNED);
        }

        /// <summary>
        /// Maps each AsciiValueOfNumbers member, ZERO through THIRTYNINE, to the Numbers member of
        /// the same name. Any byte matching none of the forty cases becomes Numbers.ZERO, so an
        /// unknown input and a real zero give the same result.
        /// </summary>
        protected byte GetByteForAscii(byte pAsciiVal)
        {
            switch ((AsciiValueOfNumbers)pAsciiVal)
            {
                case AsciiValueOfNumbers.ZERO:
                    return Convert.ToByte(Numbers.ZERO);

                case AsciiValueOfNumbers.ONE:
                    return Convert.ToByte(Numbers.ONE);

                case AsciiValueOfNumbers.TWO:
                    return Convert.ToByte(Numbers.TWO);

                case AsciiValueOfNumbers.THREE:
                    return Convert.ToByte(Numbers.THREE);

                case AsciiValueOfNumbers.FOUR:
                    return Convert.ToByte(Numbers.FOUR);

                case AsciiValueOfNumbers.FIVE:
                    return Convert.ToByte(Numbers.FIVE);

                case AsciiValueOfNumbers.SIX:
                    return Convert.ToByte(Numbers.SIX);

                case AsciiValueOfNumbers.SEVEN:
                    return Convert.ToByte(Numbers.SEVEN);

                case AsciiValueOfNumbers.EIGHT:
                    return Convert.ToByte(Numbers.EIGHT);

                case AsciiValueOfNumbers.NINE:
                    return Convert.ToByte(Numbers.NINE);

                case AsciiValueOfNumbers.TEN:
                    return Convert.ToByte(Numbers.TEN);

                case AsciiValueOfNumbers.ELEVEN:
                    return Convert.ToByte(Numbers.ELEVEN);

                case AsciiValueOfNumbers.TWELVE:
                    return Convert.ToByte(Numbers.TWELVE);

                case AsciiValueOfNumbers.THIRTEEN:
                    return Convert.ToByte(Numbers.THIRTEEN);

                case AsciiValueOfNumbers.FOURTEEN:
                    return Convert.ToByte(Numbers.FOURTEEN);

                case AsciiValueOfNumbers.FIFTEEN:
                    return Convert.ToByte(Numbers.FIFTEEN);

                case AsciiValueOfNumbers.SIXTEEN:
                    return Convert.ToByte(Numbers.SIXTEEN);

                case AsciiValueOfNumbers.SEVENTEEN:
                    return Convert.ToByte(Numbers.SEVENTEEN);

                case AsciiValueOfNumbers.EIGHTEEN:
                    return Convert.ToByte(Numbers.EIGHTEEN);

                case AsciiValueOfNumbers.NINETEEN:
                    return Convert.ToByte(Numbers.NINETEEN);

                case AsciiValueOfNumbers.TWENTY:
                    return Convert.ToByte(Numbers.TWENTY);

                case AsciiValueOfNumbers.TWENTYONE:
                    return Convert.ToByte(Numbers.TWENTYONE);

                case AsciiValueOfNumbers.TWENTYTWO:
                    return Convert.ToByte(Numbers.TWENTYTWO);

                case AsciiValueOfNumbers.TWENTYTHREE:
                    return Convert.ToByte(Numbers.TWENTYTHREE);

                case AsciiValueOfNumbers.TWENTYFOUR:
                    return Convert.ToByte(Numbers.TWENTYFOUR);

                case AsciiValueOfNumbers.TWENTYFIVE:
                    return Convert.ToByte(Numbers.TWENTYFIVE);

                case AsciiValueOfNumbers.TWENTYSIX:
                    return Convert.ToByte(Numbers.TWENTYSIX);

                case AsciiValueOfNumbers.TWENTYSEVEN:
                    return Convert.ToByte(Numbers.TWENTYSEVEN);

                case AsciiValueOfNumbers.TWENTYEIGHT:
                    return Convert.ToByte(Numbers.TWENTYEIGHT);

                case AsciiValueOfNumbers.TWENTYNINE:
                    return Convert.ToByte(Numbers.TWENTYNINE);

                case AsciiValueOfNumbers.THIRTY:
                    return Convert.ToByte(Numbers.THIRTY);

                case AsciiValueOfNumbers.THIRTYONE:
                    return Convert.ToByte(Numbers.THIRTYONE);

                case AsciiValueOfNumbers.THIRTYTWO:
                    return Convert.ToByte(Numbers.THIRTYTWO);

                case AsciiValueOfNumbers.THIRTYTHREE:
                    return Convert.ToByte(Numbers.THIRTYTHREE);

                case AsciiValueOfNumbers.THIRTYFOUR:
                    return Convert.ToByte(Numbers.THIRTYFOUR);

                case AsciiValueOfNumbers.THIRTYFIVE:
                    return Convert.ToByte(Numbers.THIRTYFIVE);

                case AsciiValueOfNumbers.THIRTYSIX:
                    return Convert.ToByte(Numbers.THIRTYSIX);

                case AsciiValueOfNumbers.THIRTYSEVEN:
                    return Convert.ToByte(Numbers.THIRTYSEVEN);

                case AsciiValueOfNumbers.THIRTYEIGHT:
                    return Convert.ToByte(Numbers.THIRTYEIGHT);

                case AsciiValueOfNumbers.THIRTYNINE:
                    return Convert.ToByte(Numbers.THIRTYNINE);
                default:
                    return Convert.ToByte(Numbers.ZERO);
            }

        }

        /// <summary>
        /// Builds placeholder text sized like the value the entry will show. Non-ASCII types,
        /// ASCII_NUMERIC included, get one '9' per digit, a decimal point, and a '±' prefix for
        /// signed and float types. ASCII gets one '#' per character of length. Five digits with two
        /// places, SIGNED: '99999', then '999.99', then '±999.99'. Zero digits give an empty
        /// string.
        /// </summary>
        private string GetRegDataEntryString(Graphics pG)
        {
            string lblString = "";
            if (!(this._rdeDataType == Convert.ToByte(NumberType.ASCII)))
            {


                lblString = new string('9', _rdeTotalDigitsInNumber);

                if (this._rdeDecimalPtLocFromRight > 0)
                {

                    // When the number-type byte is 4, the decimal places are reset to 0 on the
                    // object itself rather than just skipped for this string, so the change
                    // persists after drawing.
                    if (this._rdeDataType == 4)
                        this._rdeDecimalPtLocFromRight = 0;
                    else
                    {
                        // With one digit or none, the point goes in front, so one digit gives
                        // '.9'. When the places exceed the digits, the point sits one place from
                        // the right: three digits and five places give '99.9'. Otherwise, the
                        // point is inserted at digits minus places from the left.
                        if (this._rdeTotalDigitsInNumber < 2)
                        {
                            lblString = lblString.Insert(0, ".");
                        }
                        else if (this._rdeTotalDigitsInNumber - this._rdeDecimalPtLocFromRight < 0)
                        {
                            lblString = lblString.Insert(this._rdeTotalDigitsInNumber - 1, ".");
                        }
                        else
                        {
                            lblString = lblString.Insert(this._rdeTotalDigitsInNumber - this._rdeDecimalPtLocFromRight, ".");
                        }
                    }
                }
                // SIGNED, FLOAT and Long_FLOAT get the sign prefix after the point is placed, so
                // the insert positions above count from the digits alone.
                switch ((NumberType)this._rdeDataType)
                {
                    case NumberType.SIGNED:
                    case NumberType.FLOAT:
                    case NumberType.Long_FLOAT:
                        lblString = lblString.Insert(0, "±");
                        break;
                }
            }
            else
            {
                // Depends only on _rdeLength, not on the digit settings; the default length of 10
                // gives ten '#' characters.
                lblString = new string('#', _rdeLength);
            }
            return lblString;
        }

        /// <summary>
        /// On text-based products, the font is forced to 10x14 on the object before drawing, and
        /// the change persists after the call. ASCII and ASCII_NUMERIC then draw through
        /// DrawForResizing, and every other type draws through DrawForOtherDatatype.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                this.ShapeFont = Convert.ToByte(PrizmFont.TENxFOURTEEN);
            }
            if (_rdeDataType != Convert.ToByte(NumberType.ASCII) && _rdeDataType != Convert.ToByte(NumberType.ASCII_NUMERIC))
            {
                DrawForOtherDatatype(pG);
            }
            else
            {
                int _x1 = _shapeTL.X;
                int _y1 = _shapeTL.Y;
                int _x2 = _shapeBR.X;
                int _y2 = _shapeBR.Y;

                DrawForResizing(pG);
            }
        }
    }
}
