/*
 * Draws an alarm window's bottom display buttons and right-hand vertical scroll bar, reports the
 * download key count for each scroll bar style, and remaps its colors. It also exposes its
 * settings as properties and loads them from a per-project XML data set. ReadXML fills the fields
 * from the ObjInfo, ColInfo and optional Nobtn rows that match the object id, and allocates the
 * per-column arrays and the four-entry scroll button arrays. ShowVerticalScrollbar writes
 * VScrollbtnRect[0] to [3], so that array must already hold four entries, as ReadXML leaves it.
 * The drawing methods share _alarmScrollBarHight: ShowDisplayButtons zeroes it when its buttons do
 * not fit, and ShowVerticalScrollbar reserves that many pixels at the bottom of the bar.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class NewAlarmWindow : Rectangular
    {
        /// <summary>
        /// Takes the working rectangle through tx1, tx2, ty1 and ty2 by reference, and passes them
        /// on to DynamicDisplayButton. After the call, ty2 is always raised by the 29-pixel button
        /// height, whether or not any buttons were drawn, so anything laid out afterwards stops
        /// above the button row.
        /// </summary>
        private void ShowDisplayButtons(Graphics pG, ref int tx1, ref int tx2, ref int ty1, ref int ty2, byte NumberOfButtons)
        {
            int btnWidth, btnHeight;
            btnHeight = 29;
            btnWidth = 22;
            // The buttons are drawn only when the shape is wider than four 22-pixel buttons plus
            // _alarmDisplayButtonWidth, and taller than one button. For example, with
            // _alarmDisplayButtonWidth at 40 the shape must be wider than 88 + 40 = 128 and taller
            // than 29.
            if ((_shapeWidth > (btnWidth * 4) + _alarmDisplayButtonWidth) && _shapeHeight > btnHeight)
            {
                DynamicDisplayButton(pG, ref tx1, ref tx2, ref ty1, ref ty2, NumberOfButtons, btnHeight, btnWidth);
            }
            else
            {
                // When the buttons do not fit, the reserved height is zeroed, so
                // ShowVerticalScrollbar leaves no gap for them at the bottom of the bar.
                _alarmScrollBarHight = 0;
            }
            // This runs on both branches, so the caller's bottom edge moves up by 29 even when the
            // buttons were skipped.
            ty2 = ty2 - (btnHeight);
        }
        /// <summary>
        /// Draws a 24-pixel-wide gray bar down the right edge of the rectangle given by tx2, ty1
        /// and ty2, with two buttons at the top and two at the bottom. It fills VScrollboxRect and
        /// VScrollbtnRect[0] to [3], which other code can use to hit-test clicks.
        /// </summary>
        private void ShowVerticalScrollbar(Graphics pG, ref int tx1, ref int tx2, ref int ty1, ref int ty2)
        {
            Brush bs;
            // The file names go by the code: the top button shows PageUp.bmp, the second shows
            // UpScr.bmp, the third shows DownScr.bmp and the bottom one shows PageDown.bmp.
            string UpscrollArrow = path + "//PageUp.bmp";
            string PageUp = path + "//UpScr.bmp";
            string PageDown = path + "//DownScr.bmp";
            string DwnScrollARRow = path + "//PageDown.bmp";
            // This is set to 24 before the size check, and is reset to 0 below if the bar does not
            // fit. A reader of _alarmScrollBarWidth after this call therefore sees 24 when a bar
            // was drawn and 0 when it was not.
            _alarmScrollBarWidth = 24;
            //scroll box
            int iScrollbtnHeight = 22;
            int iScrollbtnWidth = 24;

                // The bar needs room for four 22-pixel buttons plus the reserved button-row
                // height. For example, with _alarmScrollBarHight at 0 the shape must be taller
                // than 88 and wider than 24.
                if ((_shapeHeight > (iScrollbtnHeight * 4) + _alarmScrollBarHight) && (_shapeWidth > iScrollbtnWidth))
                {
                    bs = new SolidBrush(Color.Gray);
                    Font f = new Font("Courier New", 10f);
                    StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                    sf.LineAlignment = StringAlignment.Center;
                    // With tx2 = 300, ty1 = 10 and ty2 = 210, the box is at (276, 10) with size 24
                    // by 200.
                    VScrollboxRect = new Rectangle(tx2 - _alarmScrollBarWidth, ty1, (int)_alarmScrollBarWidth, ty2 - ty1);
                    pG.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), VScrollboxRect);
                    pG.DrawRectangle(Pens.Black, VScrollboxRect);
                    // Each button is inset by one pixel and is 23 by 22. In the same example,
                    // button 0 sits at (277, 11).
                    VScrollbtnRect[0] = new Rectangle(tx2 - _alarmScrollBarWidth + 1, ty1 + 1, iScrollbtnWidth - 1, iScrollbtnHeight);
                    pG.DrawRectangle(Pens.Black, VScrollbtnRect[0]);
                    Bitmap newbmp;
                    // A missing bitmap file leaves only the outlined button, with no image and no
                    // error.
                    if (File.Exists(UpscrollArrow))
                    {
                        newbmp = new Bitmap(UpscrollArrow);
                        pG.DrawImage(newbmp, VScrollbtnRect[0]);
                        // The image is disposed as soon as it is drawn, so the bitmap loaded from
                        // disk is not held open between paints.
                        newbmp.Dispose();
                    }
                    
                    // This sits directly under button 0, at ty1 + 24. In the example that is y =
                    // 34.
                    VScrollbtnRect[1] = new Rectangle(tx2 - _alarmScrollBarWidth + 1, ty1 + iScrollbtnHeight + 2, iScrollbtnWidth - 1, iScrollbtnHeight);
                    pG.DrawRectangle(Pens.Black, VScrollbtnRect[1]);
                    if (File.Exists(PageUp))
                    {
                        newbmp = new Bitmap(PageUp);
                        pG.DrawImage(newbmp, VScrollbtnRect[1]);
                        newbmp.Dispose();
                    }
                    // This sits two buttons above the bottom, less the reserved height and one
                    // more pixel. In the example with _alarmScrollBarHight at 0, y = 210 - 44 - 0
                    // - 1 = 165.
                    VScrollbtnRect[2] = new Rectangle(tx2 - _alarmScrollBarWidth + 1, ty2 - (iScrollbtnHeight * 2) - _alarmScrollBarHight -1, iScrollbtnWidth - 1, iScrollbtnHeight);
                    pG.DrawRectangle(Pens.Black, VScrollbtnRect[2]);
                    if (File.Exists(PageDown))
                    {
                        newbmp = new Bitmap(PageDown);
                        pG.DrawImage(newbmp, VScrollbtnRect[2]);
                        newbmp.Dispose();
                    }
                    // This is the lowest button, ending at ty2 - _alarmScrollBarHight. In the
                    // example, y = 210 - 22 = 188, and the button ends at 210.
                    VScrollbtnRect[3] = new Rectangle(tx2 - _alarmScrollBarWidth + 1, ty2 - iScrollbtnHeight - _alarmScrollBarHight, iScrollbtnWidth - 1, iScrollbtnHeight);
                    pG.DrawRectangle(Pens.Black, VScrollbtnRect[3]);
                    if (File.Exists(DwnScrollARRow))
                    {
                        newbmp = new Bitmap(DwnScrollARRow);
                        pG.DrawImage(newbmp, VScrollbtnRect[3]);
                        newbmp.Dispose();
                    }
                }
                else
                {
                    _alarmScrollBarWidth = 0;
                }
        }
        /// <summary>
        /// Maps _alarmScrollBarStyle to a key count: 0 gives 0, 1 and 2 give 4, 3 gives 8, and any
        /// other value gives 0. The result depends only on this instance's style field.
        /// </summary>
        internal short GetTotalDownloadKeys(NewAlarmWindow newAlarmWindow)
        {
            if (_alarmScrollBarStyle == 0)
            {
                return 0;
            }
            else if (_alarmScrollBarStyle == 1)
            {
                return 4;
            }
            else if (_alarmScrollBarStyle == 2)
            {
                return 4;
            }
            else if (_alarmScrollBarStyle == 3)
            {
                return 8;
            }
            else
                return 0;
        }
        /// <summary>
        /// On products for which IsProductSupportQTProduct is true, the fill and line colors are
        /// rebuilt from the stored true-color values, and colorSource and colorDest are not used
        /// for them. On other products, each color and palette index is mapped from colorSource to
        /// colorDest.
        /// </summary>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // The stored 32-bit value is cast to int and read as ARGB, so its top byte becomes
                // the alpha channel.
                _shapeFillColor = Color.FromArgb((int)_shapeBgTrueCol);
                _shapeLineColor = Color.FromArgb((int)_shapeFgTrueCol);
            }
            else
            {
                _shapeFillColor = CommonConstants.GetConversionColor(_shapeFillColor, colorSource, colorDest);
                _shapeLineColor = CommonConstants.GetConversionColor(_shapeLineColor, colorSource, colorDest);
                _shapeTextColor = CommonConstants.GetConversionColor(_shapeTextColor, colorSource, colorDest);
                _shapePatternColor = CommonConstants.GetConversionColor(_shapePatternColor, colorSource, colorDest);
                // These palette-index colors use GetConversionIndex, not GetConversionColor,
                // because they are stored as bytes rather than Color values.
                _shapeEV3Shape._BGColor = CommonConstants.GetConversionIndex(_shapeEV3Shape._BGColor, colorSource, colorDest);
                _shapeEV3Shape._FGColor = CommonConstants.GetConversionIndex(_shapeEV3Shape._FGColor, colorSource, colorDest);
                InActiveAlarmColor = CommonConstants.GetConversionIndex(InActiveAlarmColor, colorSource, colorDest);
                AcknowledgeAlarmColor = CommonConstants.GetConversionIndex(AcknowledgeAlarmColor, colorSource, colorDest);
                ActiveAlarmColor = CommonConstants.GetConversionIndex(ActiveAlarmColor, colorSource, colorDest);//Added for version 88
            }
            // This check runs on both branches. A destination of 2 forces scroll bar style 0,
            // which GetTotalDownloadKeys then maps to 0 keys.
            if(colorDest==2)//version 97
            {
                _alarmScrollBarStyle = 0;
            }
        }
        /// <summary>
        /// This property is read-only and returns _alarmObjectCount, which this file never assigns.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _alarmObjectCount;
            }
        }
        public byte AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                _alarmType = value;
            }
        }
        public byte ScrollbarStyle
        {
            get
            {
                return _alarmScrollBarStyle;
            }
            set
            {
                _alarmScrollBarStyle = value;
            }
        }

        //Added for version 88
        public byte FlashStyle
        {
            get
            {
                return _alarmFlashType;
            }
            set
            {
                _alarmFlashType = value;
            }
        }

        /// <summary>
        /// This shares _alarmShowHeadings with ReadXML. That method overwrites the field once per
        /// column, so after loading this reflects the last column read.
        /// </summary>
        public byte AlarmWindowColoumnHeading
        {
            get
            {
                return _alarmShowHeadings;
            }
            set
            {
                _alarmShowHeadings = value;
            }
        }

        public byte AlarmWindowInterColoumnDistance
        {
            get
            {
                return _alarmInterColumnDistance;
            }
            set
            {
                _alarmInterColumnDistance = value;
            }
        }
        /// <summary>
        /// Returns the array itself, not a copy, so a caller that changes its elements changes this
        /// window's column order. ReadXML replaces the array with one sized to the column count.
        /// </summary>
        public byte[] SequenceID
        {
            get
            {
                return _alarmSequenceID;
            }
            set
            {
                _alarmSequenceID = value;
            }
        }
        /// <summary>
        /// ReadXML sizes this array to NoOfButtons and fills it, but only on products for which
        /// IsProductSupportQTProduct is true and only when the Nobtn table exists.
        /// </summary>
        public byte[] SequenceIDScreenButton
        {
            get
            {
                return _alarmSequenceIDScreenButton;
            }
            set
            {
                _alarmSequenceIDScreenButton = value;
            }
        }
        /// <summary>
        /// ReadXML fills one entry per column from the ColLn field.
        /// </summary>
        public byte[] LengthOfColumn
        {
            get
            {
                return _alarmLenghtOfColumn;
            }
            set
            {
                _alarmLenghtOfColumn = value;
            }
        }
        /// <summary>
        /// ReadXML allocates this array with NoOfButtons entries and leaves them zero.
        /// </summary>
        public byte[] LengthOfColumnScreenButton
        {
            get
            {
                return _alarmLenghtOfColumnScreenButton;
            }
            set
            {
                _alarmLenghtOfColumnScreenButton = value;
            }
        }

        public byte AlarmSeverity
        {
            get
            {
                return _alarmWindowSeverity;
            }
            set
            {
                _alarmWindowSeverity = value;
            }
        }
        /// <summary>
        /// ReplaceColor remaps this palette index on products for which IsProductSupportQTProduct
        /// is false. ReadXML loads it from ActAlrmColr on those products.
        /// </summary>
        public byte ActiveAlarmColor
        {
            get
            {
                return _alarmWindowActiveAlarmColor;
            }
            set
            {
                _alarmWindowActiveAlarmColor = value;
            }
        }
        public byte InActiveAlarmColor
        {
            get
            {
                return _alarmwindowInActiveAlarmColor;
            }
            set
            {
                _alarmwindowInActiveAlarmColor = value;
            }
        }
        /// <summary>
        /// ReadXML sets this to "All" when the GrpName column is absent or empty, so after loading
        /// it is never empty.
        /// </summary>
        public string strGroupName
        {
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }

        /// <summary>
        /// ReadXML reads this once per column, so the last column's NoOfAlrmTxtPixels value is the
        /// one kept.
        /// </summary>
        public ushort NoOfAlarmTextPixels
        {
            get
            {
                return _alarmusNoOfAlarmTextPixels;
            }
            set
            {
                _alarmusNoOfAlarmTextPixels = value;
            }
        }

        /************New Alarm************/
        public string[][] AlarmHeadingTEXTCore//Added for version 88
        {
            get
            {
                return _alarmHeadingTextCore;
            }
            set
            {
                _alarmHeadingTextCore = value;
            }
        }
        /// <summary>
        /// Returns the array reference directly, so a caller's writes land in this window's data.
        /// </summary>
        public int[] PictureAddress
        {
            get
            {
                return _alarmPictAddr;
            }
            set
            {
                _alarmPictAddr = value;
            }
        }
       
        /// <summary>
        /// ReadXML replaces this with a new four-entry array of zeros.
        /// </summary>
        public int[] HScrollPictAddr//Added for version 88
        {
            get
            {
                return _AlmHScrollPictAddr;
            }
            set
            {
                _AlmHScrollPictAddr = value;
            }
        }
        public int[] VScrollPictAddr//Added for version 88
        {
            get
            {
                return _AlmVScrollPictAddr;
            }
            set
            {
                _AlmVScrollPictAddr = value;
            }
        }

        public bool PicturByteFlag
        {
            get
            {
                return _almPicturByteFlag;
            }
            set
            {
                _almPicturByteFlag = value;
            }
        }

        public bool MouseUpFlag//Added for version 88
        {
            get
            {
                return _almMouseUpFlag;
            }
            set
            {
                _almMouseUpFlag = value;
            }
        }
        public byte IndexSimLang
        {
            get
            {
                return _almIndexSimLang;
            }
            set
            {
                _almIndexSimLang = value;
            }
        }
        /************End New Alarm************/

        public byte[] AlarmDisplayFields
        {
            get
            {
                return _alarmSelectDisplayFields;
            }
            set
            {
                _alarmSelectDisplayFields = value;
            }
        }

        public byte IsColumnHeadingVisible
        {
            get
            {
                return _alarmColHeadingVisible;
            }
            set
            {
                _alarmColHeadingVisible = value;
            }
        }

        public byte AlarmTimeFormat
        {
            get
            {
                return _alarmTimeFormat;
            }
            set
            {
                _alarmTimeFormat = value;
            }
        }
        public byte[] Alarm_Yes_NO_Format
        {
            get
            {
                return _alarmYes_NoFormat;
            }
            set
            {
                _alarmYes_NoFormat = value;
            }
        }

        public byte AlarmColumnHeadingLanguage
        {
            get
            {
                return _alarmLanguageList;
            }
            set
            {
                _alarmLanguageList = value;
            }
        }

        public byte AlarmHeadingText
        {
            get
            {
                return _alarmCustomHeadingText;
            }
            set
            {
                _alarmCustomHeadingText = value;
            }
        }

        /// <summary>
        /// On products for which IsProductSupportQTProduct is false, this is loaded from the
        /// AckAlrmColr field. On the other products, that same field fills
        /// AlarmWindow_ActiveAndAckTrueColor instead.
        /// </summary>
        public byte AcknowledgeAlarmColor//Added for version 88
        {
            get
            {
                return _AckAlarmColor;
            }
            set
            {
                _AckAlarmColor = value;
            }
        }
        
        /// <summary>
        /// ReadXML can reset a stored value of 1 to 0 for some products when the project read
        /// version is below 93.
        /// </summary>
        public byte AlarmOrder
        {
            get
            {
                return _alarmOrder;
            }
            set
            {
                _alarmOrder = value;
            }
        }

        public int TouchKeyByte
        {
            get
            {
                return _alarmTouchKeyByte;
            }
            set
            {
                _alarmTouchKeyByte = value;
            }
        }
        public short PtTopLeftX
        {
            get
            {
                return _alarmPtTopLeftX;
            }
            set
            {
                _alarmPtTopLeftX = value;
            }
        }

        public short PtTopLeftY
        {
            get
            {
                return _alarmPtTopLeftY;
            }
            set
            {
                _alarmPtTopLeftY = value;
            }
        }

        public short PtBottomRtX
        {
            get
            {
                return _alarmPtBottomRtX;
            }
            set
            {
                _alarmPtBottomRtX = value;
            }
        }

        public short PtBottomRtY
        {
            get
            {
                return _alarmPtBottomRtY;
            }
            set
            {
                _alarmPtBottomRtY = value;
            }
        }

        public short NoOfPressTasks
        {
            get
            {
                return _alarmNoOfPressTasks;
            }
            set
            {
                _alarmNoOfPressTasks = value;
            }
        }

        public short NoOfPressedTasks
        {
            get
            {
                return _alarmNoOfPressedTasks;
            }
            set
            {
                _alarmNoOfPressedTasks = value;
            }
        }

        public short NoOfReleaseTasks
        {
            get
            {
                return _alarmNoOfReleaseTasks;
            }
            set
            {
                _alarmNoOfReleaseTasks = value;
            }
        }

        public short TotalPressTasks
        {
            get
            {
                return _alarmTotalPressTasks;
            }
            set
            {
                _alarmTotalPressTasks = value;
            }
        }

        public short TotalPressedTasks
        {
            get
            {
                return _alarmTotalPressedTasks;
            }
            set
            {
                _alarmTotalPressedTasks = value;
            }
        }

        public short TotalReleaseTasks
        {
            get
            {
                return _alarmTotalReleaseTasks;
            }
            set
            {
                _alarmTotalReleaseTasks = value;
            }
        }
        public int[] AlmTextPictAddr//Added for version 88
        {
            get
            {
                return _AlmTextPictAddr;
            }
            set
            {
                _AlmTextPictAddr = value;
            }
        }

        public int[] AlmTextPictSize//Added for version 88
        {
            get
            {
                return _AlmTextPictSize;
            }
            set
            {
                _AlmTextPictSize = value;
            }
        }

        public byte[] AlmTextPictWidth//Added for version 88
        {
            get
            {
                return _AlmTextPictWidth;
            }
            set
            {
                _AlmTextPictWidth = value;
            }
        }

        /// <summary>
        /// ReadXML loads this, and the pixel shift, scroll speed and hold time settings below, only
        /// for window type 2 on products for which IsProductSupportQTProduct is false. In every
        /// other case they keep their previous values.
        /// </summary>
        public byte NoOfAlarmToScroll
        {
            get
            {
                return _NoOfAlarmToScroll;
            }
            set
            {
                _NoOfAlarmToScroll = value;
            }
        }
        public byte PixelShiftType
        {
            get
            {
                return _pixelShiftType;
            }
            set
            {
                _pixelShiftType = value;
            }
        }
        public ushort PixelShiftValue
        {
            get
            {
                return _pixelShiftValue;
            }
            set
            {
                _pixelShiftValue = value;
            }
        }
        public byte ScrollSpeedType
        {
            get
            {
                return _scrollSpeedType;
            }
            set
            {
                _scrollSpeedType = value;
            }
        }
        public ushort ScrollSpeedValue
        {
            get
            {
                return _scrollSpeedValue;
            }
            set
            {
                _scrollSpeedValue = value;
            }
        }
        /// <summary>
        /// ReadXML assigns this through the property setter, not the field.
        /// </summary>
        public int PixelShiftTagid
        {
            get
            {
                return _newAlarmWindowPixelShiftTagid;
            }
            set
            {
                _newAlarmWindowPixelShiftTagid = value;
            }
        }
        public int ScrollSpeedTagid
        {
            get
            {
                return _newAlarmWindowScrollSpeedTagid;
            }
            set
            {
                _newAlarmWindowScrollSpeedTagid = value;
            }
        }
        /// <summary>
        /// This property and the other tag address properties below read and write fields of
        /// _newAlarmWindowTagData, not fields of this class.
        /// </summary>
        public byte[] NewAlarmWindowpixelShiftTagDirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr = value;
            }
        }
        public byte[] NewAlarmWindowpixelShiftTagIndirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr = value;
            }
        }
        public byte[] NewAlarmWindowScrollSpeedTagDirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr = value;
            }
        }
        public byte[] NewAlarmWindowScrollSpeedTagIndirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr = value;
            }
        }
        public int HoldTimeTagid
        {
            get
            {
                return _newAlarmWindowHoldTimeTagid;
            }
            set
            {
                _newAlarmWindowHoldTimeTagid = value;
            }
        }

        public byte HoldTimeType
        {
            get
            {
                return _holdTimeType;
            }
            set
            {
                _holdTimeType = value;
            }
        }
        public ushort HoldTimeValue
        {
            get
            {
                return _holdTimeValue;
            }
            set
            {
                _holdTimeValue = value;
            }
        }
        public byte[] NewAlarmWindowHoldTimeTagDirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr = value;
            }
        }
        public byte[] NewAlarmWindowHoldTimeTagIndirectAddr
        {
            get
            {
                return _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr;
            }
            set
            {
                _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr = value;
            }
        }

        /// <summary>
        /// This property and the other true-color values below are 32-bit colors. ReadXML fills the
        /// active, acknowledged, inactive and flash colors only on products for which
        /// IsProductSupportQTProduct is true.
        /// </summary>
        public uint AlarmWindowBgTrueCol
        {
            get
            {
                return _awBgTrueCol;
            }
            set
            {
                _awBgTrueCol = value;
            }
        }
        public uint AlarmWindowFontTrueCol
        {
            get
            {
                return _awFontTrueCol;
            }
            set
            {
                _awFontTrueCol = value;
            }
        }
        public uint AlarmWindow_ActiveAndAckTrueColor
        {
            get
            {
                return _aWActiveAndAckTrueColor;
            }
            set
            {
                _aWActiveAndAckTrueColor = value;
            }
        }
        public uint AlarmWindow_FlashbColor
        {
            get
            {
                return _AlarmFlashColour;
            }
            set
            {
                _AlarmFlashColour = value;
            }
        }
        public uint AlarmWindow_InActiveAndUnAckTrueColor
        {
            get
            {
                return _awInActiveAndUnAckTrueColor;
            }
            set
            {
                _awInActiveAndUnAckTrueColor = value;
            }
        }
        public uint AlarmWindow_ActiveAndUnAckTrueColor
        {
            get
            {
                return _awActiveAndUnAckTrueColor;
            }
            set
            {
                _awActiveAndUnAckTrueColor = value;
            }
        }

        /// <summary>
        /// Reads the object's settings from the XML file in pFilePath, using the rows whose ObjID
        /// equals pObjID. It then builds the per-column arrays and resets the scroll rectangles to
        /// their defaults. A missing ObjInfo row makes Result[0] throw outside the try block, so
        /// the load stops partway.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, String pFilePath, int pObjID)
        {
            DataSet DataSetObj = new DataSet();
            string strFilePathName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(16) + CommonConstants.objectXMLFileExtension;
            // The data set file is named from the number 16 and
            // CommonConstants.objectXMLFileExtension, inside pFilePath.
            string dsFilePath = pFilePath + "\\" + Convert.ToString(16) + CommonConstants.objectXMLFileExtension;
            DataTable ObjInfo, ColInfo, Btninfo = null;
            DataRow[] Result, ColResult, btnResult = null;
            // ObjectID is set first because every later row filter is built from it.
            ObjectID = Convert.ToUInt32(pObjID);
            DataSetObj.ReadXml(dsFilePath);
            // The Animation table is optional. Only its first matching row is passed on, and no
            // match skips the animation step.
            if (DataSetObj.Tables.Contains("Animation"))
            {
                DataTable AnimationInfo = DataSetObj.Tables["Animation"];
                DataRow[] AniResult = AnimationInfo.Select("ObjID = '" + pObjID + "'");
                if (AniResult.Length > 0)
                    ReadAnimationXML(pfilestream, AniResult[0]);
            }
            ObjInfo = DataSetObj.Tables["ObjInfo"];
            ColInfo = DataSetObj.Tables["ColInfo"];
            if (DataSetObj.Tables.Contains("Nobtn"))
            {
                Btninfo = DataSetObj.Tables["Nobtn"];
            }
            // ObjInfo and ColInfo must exist: without them, Select is called on null and the load
            // fails here.
            Result = ObjInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            ColResult = ColInfo.Select("ObjID='" + ObjectID.ToString() + "'");
            // Any exception in this block is caught and dropped, so a missing btnseqNo row leaves
            // the remaining screen-button entries at 0 and loading continues.
            try
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    if (DataSetObj.Tables.Contains("Nobtn"))
                    {
                        btnResult = Btninfo.Select("ObjID='" + ObjectID.ToString() + "'");
                        // If the NoOfBtn column is absent, NoOfButtons keeps whatever value it had
                        // before, and that value sizes both arrays.
                        if (ObjInfo.Columns.Contains("NoOfBtn"))
                        {
                            NoOfButtons = Convert.ToByte(Result[0]["NoOfBtn"]);
                        }
                        _alarmSequenceIDScreenButton = new byte[NoOfButtons];
                        _alarmLenghtOfColumnScreenButton = new byte[NoOfButtons];
                        for (int j = 0; j < NoOfButtons; j++)
                        {
                            // One row is looked up per button index, from 0 to NoOfButtons - 1.
                            btnResult = Btninfo.Select("btnseqNo='" + j.ToString() + "' and ObjID='" + ObjectID.ToString() + "'");
                            _alarmSequenceIDScreenButton[j] = Convert.ToByte(btnResult[0]["ScreenSeqID"]);
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
            ShapeDirectAddressTagID = Convert.ToInt32(Result[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(Result[0]["IDTgID"]);

            // Tag ids found in CommonConstants._intOldArrayTagID are replaced with
            // CommonConstants.DefaultRegTagId. The direct and indirect ids are checked separately.
            if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
            if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
            // Window Type
            _alarmType = Convert.ToByte(Result[0]["Type"]);
            //Column Heading
            _alarmShowHeadings = Convert.ToByte(Result[0]["ShwHdngs"]);
            //inter column dist
            _alarmInterColumnDistance = Convert.ToByte(Result[0]["InterColDist"]);
            //No.of column
            _alarmTotalNoOfColumn = Convert.ToByte(Result[0]["NoOfCol"]);
            // window Severity
            _alarmWindowSeverity = Convert.ToByte(Result[0]["Severity"]);

            // Active Alarm
            // in-Active
            // Ack Alarm,Normal,Error Message Window
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                // The same three columns are read as 32-bit true colors here and as byte palette
                // indexes in the else branch. Which fields they fill depends on
                // IsProductSupportQTProduct.
                _aWActiveAndAckTrueColor = Convert.ToUInt32(Result[0]["AckAlrmColr"]);
                _awActiveAndUnAckTrueColor = Convert.ToUInt32(Result[0]["ActAlrmColr"]);
                _awInActiveAndUnAckTrueColor = Convert.ToUInt32(Result[0]["InActAlrmColr"]);

                //Flash Color
                if (ObjInfo.Columns.Contains("AlmFColr"))
                {
                    _AlarmFlashColour = Convert.ToUInt32(Result[0]["AlmFColr"]);
                }
                //Flash type
                if (ObjInfo.Columns.Contains("AlmFtyp"))
                {
                    _alarmFlashType = Convert.ToByte(Result[0]["AlmFtyp"]);
                }
            }
            else
            {
                _AckAlarmColor = Convert.ToByte(Result[0]["AckAlrmColr"]);
                _alarmWindowActiveAlarmColor = Convert.ToByte(Result[0]["ActAlrmColr"]);
                _alarmwindowInActiveAlarmColor = Convert.ToByte(Result[0]["InActAlrmColr"]);
            }
            // Alarm
            _alarmOrder = Convert.ToByte(Result[0]["Order"]);
            // For any of the four product checks, when CommonConstants.ProjectReadVersion is below
            // 93, a stored order of 1 is loaded as 0. Other orders, products and versions keep the
            // stored value.
            if ((CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4020MR(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4030MR(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductIdentifier)) && (CommonConstants.ProjectReadVersion < 93) && _alarmOrder == 1)
            {
                _alarmOrder = 0;
            }
            //Scroll Bar
            _alarmScrollBarStyle = Convert.ToByte(Result[0]["ScrollStyle"]);
            if (ObjInfo.Columns.Contains("GrpName"))
                m_strGroupName = (Result[0]["GrpName"]).ToString();
            else
                m_strGroupName = "All";
            // An empty GrpName value also falls back to "All".
            if (m_strGroupName.Length == 0)
                m_strGroupName = "All";
            // Window type 2 on non-QT products also carries scroll, pixel shift and hold time
            // settings. The pixel shift, scroll speed and hold time values are read as ushort,
            // matching their fields.
            if (_alarmType == 2 && !(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID)))//version 97
            {
                _NoOfAlarmToScroll = Convert.ToByte(Result[0]["NoAlrmToScrll"]);
                _pixelShiftType = Convert.ToByte(Result[0]["PxlShftTyp"]);
                _pixelShiftValue = Convert.ToUInt16(Result[0]["PxlShftVl"]);
                PixelShiftTagid = Convert.ToInt32(Result[0]["PxlShftTgId"]);
                _scrollSpeedType = Convert.ToByte(Result[0]["ScrlSpdTyp"]);
                _scrollSpeedValue = Convert.ToUInt16(Result[0]["ScrlSpdVl"]);
                ScrollSpeedTagid = Convert.ToInt32(Result[0]["ScrlSpdTgId"]);
                _holdTimeType = Convert.ToByte(Result[0]["HoldTimeTyp"]);
                _holdTimeValue = Convert.ToUInt16(Result[0]["HoldTimeVl"]);
                HoldTimeTagid = Convert.ToInt32(Result[0]["HoldTimeTgId"]);
            }
            // These arrays are sized by NoOfCol. With NoOfCol at 0 they are empty, the column loop
            // is skipped, and _alarmShowHeadings keeps its value from ObjInfo.
            _alarmSequenceID = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingSize = new byte[_alarmTotalNoOfColumn];
            _alarmHeadingTextChar = new short[_alarmTotalNoOfColumn][];
            _alarmLenghtOfColumn = new byte[_alarmTotalNoOfColumn];
            // Each of the first 14 slots gets a fresh 14-entry string array, so any heading text
            // from an earlier load is cleared. _alarmHeadingTextCore must already have at least 14
            // slots.
            for (int i = 0; i < 14; i++)
            {
                _alarmHeadingTextCore[i] = new string[14];
            }
            //Column fields
            for (int i = 0; i < _alarmTotalNoOfColumn; i++)
            {
                //Sequence ID
                ColResult = ColInfo.Select("Colno='" + i.ToString() + "' and ObjID='" + ObjectID.ToString() + "'");
                // The sequence ID is then used as an index into _alarmHeadingTextCore, so it must
                // be less than that array's length.
                _alarmSequenceID[i] = Convert.ToByte(ColResult[0]["SeqID"]);
                //Show Headings
                _alarmShowHeadings = Convert.ToByte(ColResult[0]["ShwHdngs"]);
                //Headings size
                _alarmHeadingSize[i] = Convert.ToByte(ColResult[0]["HdngSz"]);

                // This tests the value just read for this column, not the ObjInfo value.
                if (_alarmShowHeadings == 1)
                {
                    //Headings Text
                    _alarmHeadingTextChar[i] = new short[_alarmHeadingSize[i]];
                    // An inner array is replaced only when it is not longer than the heading size.
                    // With HdngSz 20, a 14-slot array becomes a 20-slot one; with HdngSz 10, the
                    // 14 slots are kept.
                    if (_alarmHeadingTextCore[_alarmSequenceID[i]].Length <= _alarmHeadingSize[i])
                        _alarmHeadingTextCore[_alarmSequenceID[i]] = new string[_alarmHeadingSize[i]];
                    // The heading characters are converted from the stored text into a short array
                    // sized by HdngSz, and then back into one string in slot 0.
                    CommonConstants.StringToShortArray(Convert.ToString(ColResult[0]["HdngTxtChr"]), _alarmHeadingTextChar[i]);
                    _alarmHeadingTextCore[_alarmSequenceID[i]][0] = CommonConstants.ShortArrayToString(_alarmHeadingTextChar[i]);
                }
                _alarmusNoOfAlarmTextPixels = Convert.ToUInt16(ColResult[0]["NoOfAlrmTxtPixels"]);
                //Length of Column
                _alarmLenghtOfColumn[i] = Convert.ToByte(ColResult[0]["ColLn"]);
            }
            // These defaults place a 16-pixel vertical bar along the right edge of the shape and a
            // 16-pixel horizontal bar along the bottom edge. ShowVerticalScrollbar later redraws
            // the vertical box 24 pixels wide.
            VScrollboxRect = new Rectangle(ShapeBR.X - 16, ShapeTL.Y, 16, ShapeBR.Y - ShapeTL.Y);
            HScrollboxRect = new Rectangle(ShapeTL.X, ShapeBR.Y - 16, ShapeBR.X - ShapeTL.X, 16);
            HScrollbtnRect = new Rectangle[4];
            // Four entries matches the indexes 0 to 3 that ShowVerticalScrollbar writes. Every
            // entry starts as an empty rectangle.
            VScrollbtnRect = new Rectangle[4];
            ColHeadingTextRect = new Rectangle[SEVERITYID];
            // These are assigned through the properties, so the caller and this window share the
            // new zeroed arrays.
            VScrollPictAddr = new int[4];
            HScrollPictAddr = new int[4];
        }
    }
}
