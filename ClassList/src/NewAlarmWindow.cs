/*
 * Holds the settings of an alarm window screen object: its column layout, headings, colours,
 * scroll and hold timing values with their tag addresses, and the press, pressed and release task
 * IDs of its scroll bars. A default constructor applies product-dependent defaults, and a
 * corner-point constructor places the window between two points. A copy constructor duplicates
 * another window. It clones scroll tasks through TaskManager and copies the tag address byte
 * arrays, so the copy can change them on its own, but it shares the inner heading text arrays with
 * its source. Task ID slots hold -1 to mark an unused entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ExpansionConfiguration;


namespace ClassList
{
    [Serializable()]
    public partial class NewAlarmWindow : Rectangular
    {
        /// <summary>
        /// Fourteen display-field identifiers run from 0 to 13, and the heading text arrays are
        /// sized 14 to match. Both default-style constructors set the single entry of
        /// _alarmSequenceID to 2, the value of ALARMTEXTID.
        /// </summary>
        private const int ALARMNUMBERID = 0;
        private const int ALARMTAG = 1;
        private const int ALARMTEXTID = 2;
        private const int ONTIMEID = 3;
        private const int OFFTIMEID = 4;
        private const int ACTIVEID = 5;
        private const int ACKNOWLEDGEID = 6;
        private const int ONDATEID = 7;
        private const int OFFDATEID = 8;
        private const int ACKTIMEID = 9;
        private const int ACKDATEID = 10;
        private const int SEVERITYID = 11;
        private const int CLEARDATEID = 12;
        private const int CLEARTIMEID = 13;
        /// <summary>
        /// Action button identifiers run from 1 to 6, starting at 1 where the field identifiers
        /// start at 0.
        /// </summary>
        private const int AcknowledgeID = 1;
        private const int AcknowledgeAllID = 2;
        private const int ResetID = 3;
        private const int ResetAllID = 4;
        private const int NextID = 5;
        private const int PreviousID = 6;

        #region --------- Public Variables ---------
        /// <summary>
        /// Only the default constructor sets this to 1; the corner-point and copy constructors
        /// leave it at 0.
        /// </summary>
        public int objAlarmrFlag = 0;        
        /// <summary>
        /// This is an instance field, not a static one, so each constructor increments it from 0
        /// and every new object ends with 1 here.
        /// </summary>
        private uint _alarmObjectCount = 0; /// total count of alarm objects
        private byte _alarmType;
        private byte _alarmShowHeadings = 0;
        //required in new Alarm window
        private string[] btnsizeData;
        private byte _NoOfAlarmToScroll;
        private byte _pixelShiftType = 0;
        private ushort _pixelShiftValue = 0;
        private int _newAlarmWindowPixelShiftTagid;
        private int _newAlarmWindowScrollSpeedTagid;
        private byte _scrollSpeedType = 0;
        private ushort _scrollSpeedValue = 0;
        private int _newAlarmWindowHoldTimeTagid;
        private byte _holdTimeType = 0;
        private ushort _holdTimeValue = 0;
        private NewAlarmWindowTagData _newAlarmWindowTagData;        
        private byte _alarmInterColumnDistance;
        private byte _alarmTotalNoOfColumn;
        /// <summary>
        /// One entry per column, in display order. The copy constructor copies it element by
        /// element, so a null array on the source throws NullReferenceException.
        /// </summary>
        private byte[] _alarmSequenceID = null;
        /// <summary>
        /// Screen-button counterpart of _alarmSequenceID. The default and copy constructors start
        /// it at 8 bytes and the corner-point constructor at 1 byte.
        /// </summary>
        private byte[] _alarmSequenceIDScreenButton = null;
        private byte NoOfButtons = 0;
        public string[] _tempHeading = null;
        private byte _alarmScrollBarStyle = 0;
        private ushort _alarmusNoOfAlarmTextPixels = 0;
        private byte[] _alarmHeadingSize = null;
        private short[][] _alarmHeadingTextChar = null;
        /// <summary>
        /// Allocated with 14 slots at declaration, so every constructor starts with the outer array
        /// in place; the inner arrays stay null until assigned.
        /// </summary>
        private string[][] _alarmHeadingTextCore = new string[14][];
        private string _alarmFont = "Courier New";
        /// <summary>
        /// Column widths, parallel to _alarmSequenceID. The default constructor makes one column of
        /// 10 and the corner-point constructor one column of 0.
        /// </summary>
        private byte[] _alarmLenghtOfColumn = null;
        private byte[] _alarmLenghtOfColumnScreenButton;
        private byte _alarmWindowSeverity;
        private byte _alarmWindowActiveAlarmColor;
        private byte _alarmwindowInActiveAlarmColor;
        private byte _alarmOrder; //whether user want to display on alarm occurance or on alarm screen
        private byte _alarmFlashType;
        #region ---------- Touch key variables and members -----------
        private int _alarmTouchKeyByte;
        private short _alarmPtTopLeftX;
        private short _alarmPtTopLeftY;
        private short _alarmPtBottomRtX;
        private short _alarmPtBottomRtY;
        private short _alarmNoOfPressTasks;
        private short _alarmNoOfPressedTasks;
        private short _alarmNoOfReleaseTasks;
        private short _alarmTotalPressTasks;
        private short _alarmTotalPressedTasks;
        private short _alarmTotalReleaseTasks;        
        /// <summary>
        /// Each scroll bar event gets four task slots, and -1 in a slot means no task is assigned
        /// there.
        /// </summary>
        private int[] _alarmVScrPressTaskID;
        private int[] _alarmHScrPressTaskID;  
        private int[] _alarmVScrPressedTaskID;
        private int[] _alarmHScrPressedTaskID;
        private int[] _alarmVScrReleaseTaskID;
        private int[] _alarmHScrReleaseTaskID;
        private int[] _alarmPictAddr;       
        #endregion
        private uint _AlarmFlashColour;
        /// <summary>
        /// None of the constructors below sets this except the copy constructor, so windows built
        /// any other way start with a font size of 0.
        /// </summary>
        private float _alarmFontSize;
        
        //used for display of alarm object on the PC S/W
        private Rectangle HScrollboxRect; //to locate the scroll bar
        private Rectangle[] HScrollbtnRect; 
        private Rectangle AlarmScreenButtonRect;
        private Rectangle[] AlarmScreenButtonbtnRect;
        private Rectangle AlarmScreenButtonRect5;
        private Rectangle[] AlarmScreenButtonbtnRect5;
        private Rectangle VScrollboxRect; //to locate the scroll bar
        private Rectangle[] VScrollbtnRect;
        public Rectangle[] ColHeadingTextRect;

        private long filePos;
        private long tempPos;
        private string _bitmapFileName;

        public bool _almMouseUpFlag;
        public bool _almPicturByteFlag;
        
        byte[] btVScrTemparr4 = new byte[4];
        byte[] btHScrTemparr4 = new byte[4];
        byte[] btVScrTempTaskarr4 = new byte[4];
        byte[] btHScrTempTaskarr4 = new byte[4];
        byte[] btAlmtxtPictSizeTemparr4 = new byte[4];
        byte[] btAlmtxtPictAddrTemparr4 = new byte[4];
        private string path;
        #endregion
        protected Size _alarmSize;
        private byte[] _alarmSelectDisplayFields;
        private byte _alarmColHeadingVisible;
        private byte[] _alarmHeadingSequenceNo;
        private byte _alarmTimeFormat;
        private byte _alarmLanguageList;
        private byte[] _alarmYes_NoFormat;
        private byte _alarmCustomHeadingText;
        private byte _alarmScrollBarWidth = 0;
        private byte _alarmScrollBarHight = 0;
        private byte _alarmDisplayButtonWidth = 0;
        private byte _alarmDisplayButtonBarHight = 0;
        private byte _AckAlarmColor;

        //required in new Alarm window
        private uint _awBgTrueCol;
        private uint _awFontTrueCol;
        private uint _aWActiveAndAckTrueColor;
        private uint _awInActiveAndUnAckTrueColor;
        private uint _awActiveAndUnAckTrueColor;
        private string m_strGroupName = "";
        private int[] _AlmVScrollPictAddr;
        private int[] _AlmHScrollPictAddr;
        private int[] _AlmVScrollPictSize;
        private int[] _AlmHScrollPictSize;
        private byte[] _AlmTextPictWidth;
        private int[] _AlmTextPictSize;
        private int[] _AlmTextPictAddr;
        bool almTempFlag = false;
        private int[] _arrAlmVTaskID;
        private int[] _arrAlmHTaskID;
        private byte _almIndexSimLang;
        byte[] picAddress = new byte[4];

        #region constructor
        public NewAlarmWindow()
        {
            AlarmScreenButtonbtnRect = new Rectangle[4];
            AlarmScreenButtonbtnRect5 = new Rectangle[4];
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            // Bottom-right starts at (10, 10), reusing ACKDATEID's value of 10 as a default size,
            // with the top-left corner at the origin.
            _shapeBR.X = ACKDATEID;
            _shapeBR.Y = ACKDATEID;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ALARM;
            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            // Both sizes are the marshalled size of the EV3 shape structure plus the indirect
            // address tag length plus 2, and the screen object size is 4 less. For a 20-byte
            // structure and a 6-byte tag this gives 24 and 28. Convert.ToByte throws
            // OverflowException if either sum exceeds 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 2);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 2);
            _shapeEV3Shape._Thickness = 0;
            // Picks a row of the product colour table from its row count and 26. Columns 0, 1 and
            // 2 of that row are passed to Color.FromArgb as red, green and blue.
            byte indexColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(
                       CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[indexColor, 0],
                                                       CommonConstants.ProductDataInfo.ColorArray[indexColor, 1], CommonConstants.ProductDataInfo.ColorArray[indexColor, 2]);

            // ToArgb returns a signed int, so the cast reinterprets its bits. Opaque white becomes
            // 0xFFFFFFFF, and black from the three-argument FromArgb, which sets alpha to 255,
            // becomes 0xFF000000.
            _shapeBgTrueCol = (uint)(Color.FromArgb(0xff, 0xff, 0xff, 0xff).ToArgb());
            _shapeFgTrueCol = (uint)(Color.FromArgb(0x00, 0x00, 0x00).ToArgb());
            _awActiveAndUnAckTrueColor = (uint)(Color.FromArgb(0x00, 0x00, 0x00).ToArgb());
            _aWActiveAndAckTrueColor = (uint)(Color.FromArgb(0x00, 0x00, 0x00).ToArgb());
            _awInActiveAndUnAckTrueColor = (uint)(Color.FromArgb(0x00, 0x00, 0x00).ToArgb());
            _AlarmFlashColour = (uint)(Color.FromArgb(0x00, 0x00, 0x00).ToArgb());
            objAlarmrFlag = 1;
            // The scroll count and pixel shift both default to 10 through ACKDATEID's value.
            // Scroll speed 5 and hold time 50 are set alongside them.
            _NoOfAlarmToScroll = ACKDATEID;
            _pixelShiftValue = ACKDATEID;
            _scrollSpeedValue =5;
            // Each tag address, direct and indirect, gets its own six-byte buffer, which the
            // allocation leaves zero-filled.
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr = new byte[6];
            // All three tag IDs start at the product's default register tag, set through their
            // properties.
            PixelShiftTagid = CommonConstants.DefaultRegTagId;
            ScrollSpeedTagid = CommonConstants.DefaultRegTagId;
            _holdTimeValue = 50;
            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr = new byte[6];
            HoldTimeTagid = CommonConstants.DefaultRegTagId;
            _alarmTotalNoOfColumn = 1;
            _alarmInterColumnDistance = 1;
            _alarmSequenceID = new byte[1];
            _alarmSequenceID[0] = 2;
            // Eight screen-button sequence slots are created, all zero, and the matching length
            // array gets 8 in its first slot.
            _alarmSequenceIDScreenButton = new byte[8];
            
            _alarmLenghtOfColumn = new byte[1];
            _alarmLenghtOfColumn[0] = ACKDATEID;
            _alarmLenghtOfColumnScreenButton = new byte[8];
            _alarmLenghtOfColumnScreenButton[0] = 8;
            _alarmusNoOfAlarmTextPixels = 100;
            _alarmTimeFormat = 0;
            _alarmYes_NoFormat = new byte[1];
            _alarmYes_NoFormat[0] = 1;
            _alarmHeadingSize = new byte[9];
            _alarmHeadingSize[0] = 1;

            // Products that pass one of the listed MR product checks default to alarm order 0, and
            // all others default to 1. The corner-point constructor uses 1 whatever the product.
            if ((CommonConstants.IsProductSupportedFP4020MR(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductSupportedFP4030MR(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.ProductDataInfo.iProductID == (int)ProductIDs.LT2604MR || CommonConstants.ProductDataInfo.iProductID == (int)ProductIDs.LT2205MR) && ((CommonConstants.ProductDataInfo.iProductID) != (int)ProductIDs.LT2501MR || CommonConstants.ProductDataInfo.iProductID != (int)ProductIDs.LT2502MR))
            {
                _alarmOrder = 0; //default value
            }
            else
            {
                _alarmOrder = 1; //default value
            }
            // These rectangle arrays are allocated again here, replacing the ones created at the
            // top. ColHeadingTextRect gets 11 slots here but 13 in the copy constructor.
            AlarmScreenButtonbtnRect = new Rectangle[4];
            AlarmScreenButtonbtnRect5 = new Rectangle[4];
            HScrollbtnRect = new Rectangle[4];
            VScrollbtnRect = new Rectangle[4];
            ColHeadingTextRect = new Rectangle[11];

            MouseUpFlag = true;
            // The picture address arrays are set through properties, and the copy constructor
            // reads them back from its source through the same properties.
            VScrollPictAddr = new int[4];
            HScrollPictAddr = new int[4];
            _arrAlmVTaskID = new int[4];
            _arrAlmHTaskID = new int[4];
            _AlmTextPictAddr = new int[11];
            _AlmTextPictSize = new int[11];
            _AlmTextPictWidth = new byte[1];


            // This constructor creates twelve heading slots, where the other two create fourteen.
            // A source built here still fits when the copy constructor copies its rows into a
            // 14-slot array.
            _alarmHeadingTextChar = new short[12][];
            _alarmHScrPressTaskID = new int[4];  //Initialize to -1
            _alarmHScrPressedTaskID = new int[4];//Initialize to -1
            _alarmHScrReleaseTaskID = new int[4];//Initialize to -1
            _alarmVScrPressTaskID = new int[4];//Initialize to -1
            _alarmVScrPressedTaskID = new int[4];//Initialize to -1
            _alarmVScrReleaseTaskID = new int[4];//Initialize to -1
            // Every scroll task slot starts empty at -1, the same marker the copy constructor uses
            // for slots past its task counts.
            for (int iCont = 0; iCont < 4; iCont++)
            {
                _alarmHScrPressTaskID[iCont] = -1;  //Initialize to -1
                _alarmHScrPressedTaskID[iCont] = -1;//Initialize to -1
                _alarmHScrReleaseTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrPressTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrPressedTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrReleaseTaskID[iCont] = -1;//Initialize to -1
            }
            // Copies the picture addresses from PictureAddress into a nine-slot array. CopyTo
            // throws ArgumentException if the source has more than nine entries.
            _alarmPictAddr = new int[9];
            PictureAddress.CopyTo(_alarmPictAddr, 0);
            #region  ----------- To Handle Fixed Sized Product ----------
            // Fixed grid-size products get no border.
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeEV3Shape._Border = 0;
            }
            #endregion
            _alarmObjectCount = ++_alarmObjectCount;

            // Outside factory screens, the show/hide animation tag starts at the default register
            // tag. On a factory screen this constructor leaves it untouched.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            }

            // QT products get scroll bar style 1 and flash type 0. Other products keep the field
            // default of 0 for both.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _alarmScrollBarStyle = 1; //Default color for QT product
                _alarmFlashType = 0;
            }
            m_strGroupName = "";           
        }
        #endregion

        #region constructor
        /// <summary>
        /// Places the window between two corner points and derives its size from them. For corners
        /// (10, 20) and (110, 70), the width is 100 and the height 50. The corners are not
        /// reordered, so an end point left of or above the start gives a negative width or height.
        /// </summary>
        public NewAlarmWindow(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            AlarmScreenButtonbtnRect = new Rectangle[4];
            AlarmScreenButtonbtnRect5 = new Rectangle[4];
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;

            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;

            _shapeHeight = pEndY - pStartY;
            _shapeWidth = pEndX - pStartX;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.ALARM;
            // This constructor names the shape but sets no colours, so every true-colour field
            // keeps its default of 0.
            ShapeName = CommonConstants.StrAlarm;

            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 2);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 2);
            _alarmPictAddr = new int[9];
            PictureAddress.CopyTo(_alarmPictAddr, 0);
            _alarmSequenceID = new byte[1];
            _alarmSequenceID[0] = 2;                
            // The single column length stays 0 here, where the default constructor uses 10.
            _alarmLenghtOfColumn = new byte[1];
            _alarmHeadingSize = new byte[9];
            _alarmHeadingSize[0] = 1;
            _alarmSequenceIDScreenButton = new byte[1];
            _alarmLenghtOfColumnScreenButton = new byte[1];
            _AlmTextPictAddr = new int[11];
            _AlmTextPictSize = new int[11];
            _AlmTextPictWidth = new byte[1];
            _alarmHeadingTextChar = new short[14][];
            _alarmTimeFormat = 0;
            _alarmYes_NoFormat = new byte[1];
            _alarmYes_NoFormat[0] = 1;
            // Alarm order is fixed at 1 here, whatever the product.
            _alarmOrder = 1;
            
            _alarmHScrPressTaskID = new int[4];  //Initialize to -1
            _alarmHScrPressedTaskID = new int[4];//Initialize to -1
            _alarmHScrReleaseTaskID = new int[4];//Initialize to -1
            _alarmVScrPressTaskID = new int[4];//Initialize to -1
            _alarmVScrPressedTaskID = new int[4];//Initialize to -1
            _alarmVScrReleaseTaskID = new int[4];//Initialize to -1

            #region ----- Initialize the new Variable ------
                                   
            // The scroll defaults match the default constructor: 10 alarms, 10 pixels and speed 5.
            // The hold time is not set here and stays 0, not 50.
            _NoOfAlarmToScroll = ACKDATEID;
            _pixelShiftValue = ACKDATEID;
            _scrollSpeedValue = 5; 
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr = new byte[6];


            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr = new byte[6];
            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr = new byte[6];

            for (int iCount = 0; iCount < 6; iCount++)
            {
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr[iCount] = 0;
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr[iCount] = 0;
                _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr[iCount] = 0;
                _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr[iCount] = 0;


                _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr[iCount] = 0;
                _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr[iCount] = 0;

            }
            for (int iCont = 0; iCont < 4; iCont++)
            {
                _alarmHScrPressTaskID[iCont] = -1;  //Initialize to -1
                _alarmHScrPressedTaskID[iCont] = -1;//Initialize to -1
                _alarmHScrReleaseTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrPressTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrPressedTaskID[iCont] = -1;//Initialize to -1
                _alarmVScrReleaseTaskID[iCont] = -1;//Initialize to -1
            }
            #endregion

            _alarmObjectCount = ++_alarmObjectCount;

            m_strGroupName = "";          

        }
        #endregion
        /// <summary>
        /// Copy constructor. Scalar settings are copied directly. The sequence, column length,
        /// yes/no format and tag address arrays are duplicated. Scroll tasks are cloned through
        /// TaskManager.CopyTask, and the heading text rows are shared by reference.
        /// </summary>
        public NewAlarmWindow(NewAlarmWindow pAlarm)
        {
            AlarmScreenButtonbtnRect = new Rectangle[4];
            AlarmScreenButtonbtnRect5 = new Rectangle[4];
            // This eight-byte array is assigned first, so the window still has a screen-button
            // array if the copy inside the try block below fails.
            _alarmSequenceIDScreenButton = new byte[8];
            //Mandatory members
            _shapeID = DrawingObjects.ALARM;
            _shapeEV3Shape._ObjectType = Convert.ToByte(16);
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + 2);
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 2);

            _aWActiveAndAckTrueColor = pAlarm._aWActiveAndAckTrueColor;
            _awActiveAndUnAckTrueColor = pAlarm._awActiveAndUnAckTrueColor;
            _awInActiveAndUnAckTrueColor = pAlarm._awInActiveAndUnAckTrueColor;
            _AlarmFlashColour = pAlarm._AlarmFlashColour;
            _alarmWindowSeverity = pAlarm._alarmWindowSeverity;
            _shapeTL.X = pAlarm._shapeTL.X;
            _shapeTL.Y = pAlarm._shapeTL.Y;
            _shapeBR.X = pAlarm._shapeBR.X;
            _shapeBR.Y = pAlarm._shapeBR.Y;
            _shapeFillColor = pAlarm._shapeFillColor;
            _shapeLineColor = pAlarm._shapeLineColor;

            // On QT products the true-colour fields are copied. On other products the palette
            // indices are derived from the source's fill and line colours.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeBgTrueCol = pAlarm._shapeBgTrueCol;
                _shapeFgTrueCol = pAlarm._shapeFgTrueCol;
            }
            else
            {
                _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(pAlarm._shapeFillColor);
                _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(pAlarm._shapeLineColor);
            }
            _shapeEV3Shape._ScreenObjectSize = pAlarm.ev3ScreenObject._ScreenObjectSize;

            _shapeEV3Shape = pAlarm.ev3ScreenObject;
            _alarmType = pAlarm._alarmType;
            _alarmShowHeadings = pAlarm._alarmShowHeadings;

            _alarmInterColumnDistance = pAlarm._alarmInterColumnDistance;         
            _alarmWindowActiveAlarmColor = pAlarm._alarmWindowActiveAlarmColor;
            _alarmwindowInActiveAlarmColor = pAlarm._alarmwindowInActiveAlarmColor;
            _AckAlarmColor = pAlarm._AckAlarmColor;

            _alarmPictAddr = new int[9];
            pAlarm.PictureAddress.CopyTo(_alarmPictAddr, 0);

            _alarmFontSize = pAlarm._alarmFontSize;

            _alarmFlashType = pAlarm._alarmFlashType;
            _AlarmFlashColour = pAlarm._AlarmFlashColour;

            // Element-by-element copies keep the new window's arrays separate from the source's,
            // so later edits to one leave the other unchanged.
            _alarmSequenceID = new byte[pAlarm._alarmSequenceID.Length];
            for (int i = 0; i < pAlarm._alarmSequenceID.Length; i++)
                _alarmSequenceID[i] = pAlarm._alarmSequenceID[i];

            _alarmLenghtOfColumn = new byte[pAlarm._alarmLenghtOfColumn.Length];
            for (int i = 0; i < pAlarm._alarmSequenceID.Length; i++)
                _alarmLenghtOfColumn[i] = pAlarm._alarmLenghtOfColumn[i];

            // Any exception in this block is caught and ignored, leaving whichever screen-button
            // arrays were assigned before it was thrown. A null source array, for example, ends
            // the copy at that point.
            try
            {
                _alarmSequenceIDScreenButton = new byte[pAlarm._alarmSequenceIDScreenButton.Length];
                for (int i = 0; i < pAlarm._alarmSequenceIDScreenButton.Length; i++)
                    _alarmSequenceIDScreenButton[i] = pAlarm._alarmSequenceIDScreenButton[i];

                _alarmLenghtOfColumnScreenButton = new byte[pAlarm._alarmLenghtOfColumnScreenButton.Length];
                for (int i = 0; i < pAlarm._alarmSequenceIDScreenButton.Length; i++)
                    _alarmLenghtOfColumnScreenButton[i] = pAlarm._alarmLenghtOfColumnScreenButton[i];
            }
            catch (Exception)
            {

            }
            _alarmusNoOfAlarmTextPixels = pAlarm._alarmusNoOfAlarmTextPixels;

            _alarmYes_NoFormat = new byte[pAlarm._alarmYes_NoFormat.Length];
            for (int i = 0; i < pAlarm._alarmYes_NoFormat.Length; i++)
                _alarmYes_NoFormat[i] = pAlarm._alarmYes_NoFormat[i];

            _alarmHeadingSize = new byte[pAlarm._alarmHeadingSize.Length];
            for (int i = 0; i < pAlarm._alarmHeadingSize.Length; i++)
                _alarmHeadingSize[i] = pAlarm._alarmHeadingSize[i];

            _alarmOrder = pAlarm._alarmOrder;
            // The group name is a string, so sharing the reference is enough; strings cannot be
            // changed in place.
            m_strGroupName = pAlarm.m_strGroupName;

            _AlmVScrollPictAddr = new int[4]; //one for up arraow,one for thumb and one for down array and one for composite bitmap
            pAlarm.VScrollPictAddr.CopyTo(_AlmVScrollPictAddr, 0);


            _AlmHScrollPictAddr = new int[4];
            pAlarm.HScrollPictAddr.CopyTo(_AlmHScrollPictAddr, 0);

            // The task counts are copied first. The loops below read the same counts from the
            // source.
            TouchKeyByte = pAlarm.TouchKeyByte;
            NoOfPressTasks = pAlarm.NoOfPressTasks;        
            NoOfPressedTasks = pAlarm.NoOfPressedTasks;     
            NoOfReleaseTasks = pAlarm.NoOfReleaseTasks;    
            TotalPressTasks = pAlarm.TotalPressTasks;       
            TotalPressedTasks = pAlarm.TotalPressedTasks;    
            TotalReleaseTasks = pAlarm.TotalReleaseTasks;    

            _alarmVScrPressTaskID = new int[4];   
            _alarmVScrPressedTaskID = new int[4]; 
            _alarmVScrReleaseTaskID = new int[4]; 
            _alarmHScrPressTaskID = new int[4];  
            _alarmHScrPressedTaskID = new int[4];
            _alarmHScrReleaseTaskID = new int[4];
            // CopyTask gives the new window its own task for each used slot, rather than sharing
            // the source's task ID. The arrays hold four slots, so a count above 4 throws
            // IndexOutOfRangeException.
            for (int iCount = 0; iCount < pAlarm.NoOfPressTasks; iCount++)
                _alarmVScrPressTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmVScrPressTaskID[iCount]));

            for (int iCount = 0; iCount < pAlarm.NoOfPressedTasks; iCount++)
                _alarmVScrPressedTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmVScrPressedTaskID[iCount]));
            
            for (int iCount = 0; iCount < pAlarm.NoOfReleaseTasks; iCount++)
                _alarmVScrReleaseTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmVScrReleaseTaskID[iCount]));
            
            // The horizontal bar's loops use the same three counts as the vertical bar's.
            for (int iCount = 0; iCount < pAlarm.NoOfPressTasks; iCount++)
                _alarmHScrPressTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmHScrPressTaskID[iCount]));
                         
            for (int iCount = 0; iCount < pAlarm.NoOfPressedTasks; iCount++)
                _alarmHScrPressedTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmHScrPressedTaskID[iCount]));

              for (int iCount = 0; iCount < pAlarm.NoOfReleaseTasks; iCount++)
                _alarmHScrReleaseTaskID[iCount] = TaskManager.CopyTask(Convert.ToInt32(pAlarm._alarmHScrReleaseTaskID[iCount]));



             
              _AlmTextPictAddr = new int[11];
              _AlmTextPictSize = new int[11];
              _AlmTextPictWidth = new byte[1];

              _alarmHeadingTextChar = new short[14][];
              // Slots at or past each count are set to -1. With two press tasks, slots 0 and 1 get
              // copied IDs and slots 2 and 3 become -1.
              for (int iCont = 0; iCont < 4; iCont++)
              {
                  if (iCont >= pAlarm.NoOfPressTasks) _alarmHScrPressTaskID[iCont] = -1;  //Initialize to -1
                  if (iCont >= pAlarm.NoOfPressedTasks) _alarmHScrPressedTaskID[iCont] = -1;//Initialize to -1
                  if (iCont >= pAlarm.NoOfReleaseTasks) _alarmHScrReleaseTaskID[iCont] = -1;//Initialize to -1
                  if (iCont >= pAlarm.NoOfPressTasks) _alarmVScrPressTaskID[iCont] = -1;//Initialize to -1
                  if (iCont >= pAlarm.NoOfPressedTasks) _alarmVScrPressedTaskID[iCont] = -1;//Initialize to -1
                  if (iCont >= pAlarm.NoOfReleaseTasks) _alarmVScrReleaseTaskID[iCont] = -1;//Initialize to -1
              }
            ScrollbarStyle = pAlarm.ScrollbarStyle;
            // These rectangle arrays take the source's lengths but hold empty rectangles; only the
            // sizes are carried over.
            VScrollbtnRect = new Rectangle[pAlarm.VScrollbtnRect.Length];
            HScrollbtnRect = new Rectangle[pAlarm.HScrollbtnRect.Length];
            AlarmScreenButtonbtnRect = new Rectangle[pAlarm.AlarmScreenButtonbtnRect.Length];
            ColHeadingTextRect = new Rectangle[13];

            _alarmHeadingSize = new byte[9];

            _alarmHeadingTextChar = new short[14][];

            _alarmHeadingTextCore = new string[14][];
            // Only the inner array references are copied, so both windows share each heading row,
            // and an in-place edit to a row in one window shows in the other. A source with more
            // than 14 rows would throw IndexOutOfRangeException.
            for (int iCount = 0; iCount < pAlarm._alarmHeadingTextChar.Length; iCount++)
            {
                _alarmHeadingTextChar[iCount] = pAlarm._alarmHeadingTextChar[iCount];
            }
            for (int iCount = 0; iCount < pAlarm._alarmHeadingTextCore.Length; iCount++)
            {
                _alarmHeadingTextCore[iCount] = pAlarm._alarmHeadingTextCore[iCount];
            }
            TouchKeyByte = pAlarm.TouchKeyByte;
            PtTopLeftX = pAlarm.PtTopLeftX;           
            PtTopLeftY =pAlarm.PtTopLeftY;          
            PtBottomRtX = pAlarm.PtBottomRtX;        
            PtBottomRtY = pAlarm.PtBottomRtY;        
           
            // The tag address arrays are copied, so setting the addresses of one window leaves
            // those of the other alone.
            _newAlarmWindowTagData = pAlarm._newAlarmWindowTagData;
            // The ?. operator leaves a null source buffer null instead of throwing. A non-null
            // buffer is cloned into a new byte array with the same length and contents.
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr?.Clone();
            _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr?.Clone();
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr?.Clone();
            _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr?.Clone();
            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr?.Clone();
            _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr = (byte[])pAlarm._newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr?.Clone();
            // The tag IDs, the values and types of pixel shift, scroll speed and hold time, and
            // the scroll count are copied as plain values.
            _newAlarmWindowScrollSpeedTagid = pAlarm._newAlarmWindowScrollSpeedTagid;
            _newAlarmWindowPixelShiftTagid = pAlarm._newAlarmWindowPixelShiftTagid;
            _NoOfAlarmToScroll = pAlarm._NoOfAlarmToScroll;
            _pixelShiftValue = pAlarm._pixelShiftValue;
            _pixelShiftType = pAlarm._pixelShiftType;
            _scrollSpeedValue = pAlarm._scrollSpeedValue;
            _scrollSpeedType = pAlarm._scrollSpeedType;
            _newAlarmWindowHoldTimeTagid = pAlarm._newAlarmWindowHoldTimeTagid;
            _holdTimeValue = pAlarm._holdTimeValue;
            _holdTimeType = pAlarm._holdTimeType;
            // SetAnimation receives the source only after every alarm field has been set.
            SetAnimation(pAlarm);
            // Increments the new object's own count from 0 to 1.
            _alarmObjectCount++;
        }

      

    }
}
