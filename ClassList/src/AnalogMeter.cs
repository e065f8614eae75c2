/*
 * Models an analog meter screen object. Every constructor calls AllocateMemory before
 * SetDefaultProperties, which writes defaults into the CommonInformation that AllocateMemory
 * creates: a 0 to 500 display range, five color patches, a 180 to 360 degree sweep and "Label" in
 * nine language slots. The constructors then either keep those defaults, take given corners, or
 * overwrite them from another meter. SetTotalSize and SetSubMeterTotalSize count the bytes the
 * meter's settings take when written out, using the current language, label, color patch and style
 * settings, so they give a correct result only once those settings are final. The remaining
 * methods look up and swap tag IDs and remap every palette index the meter holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// This Class contains the properties of Analog meter and 
    /// all the required methods used for drawing the meter
    /// </summary>
    [Serializable]
    public partial class AnalogMeter : Rectangular
    {
        #region "Variables"

        /// <summary>
        /// Language count, taken from LanguageIdList.Count in SetDefaultProperties and copied from
        /// the source meter in the copy constructor.
        /// </summary>
        private short _amNoOfLang;
        /// <summary>
        /// One picture address per language; SetTotalSize counts 4 bytes for each language.
        /// </summary>
        private int[] _amPictAddr;
        /// <summary>
        /// Receives the incremented _amObjectID in every constructor, so each new meter gets the
        /// next number.
        /// </summary>
        private uint _amObjectCount = 0;
        private CommonInformation _amCommonInfo;
        /// <summary>
        /// Patch thresholds, index-parallel to _amIndexOfColorPatch; both are sized by
        /// _btNoOfColorPatches, and the defaults are 0, 100, 200, 300 and 400 across the 0 to 500
        /// range.
        /// </summary>
        private double[] _amColorRanges;
        /// <summary>
        /// Needle value used for simulation; 35 unless the copy constructor takes another from the
        /// source meter.
        /// </summary>
        private double _amSimulationValue = 35;
        /// <summary>
        /// Palette index per color patch; ReplaceColor walks it using the length of _amColorRanges,
        /// so the two arrays must stay the same length.
        /// </summary>
        private byte[] _amIndexOfColorPatch;
        private byte _amIndexOfLabelColor;
        private byte _amIndexOfLabelBgColor;
        private CommonConstants.FontInfo _amLabelFontInfo;
        private System.Drawing.Font _amLabelTextMappedFont;
        private CommonConstants.LOGFONT _amLabelTextLogFont;
        private CommonConstants.TEXTMETRIC _amLabelTextMetric;
        private short[] _amLabelCharOfFaceName;
        /// <summary>
        /// Character count of each label slot; as a byte it cannot exceed 255, and Convert.ToByte
        /// throws OverflowException for longer texts.
        /// </summary>
        private byte[] _amLengthOfLabelText;
        /// <summary>
        /// Nine label slots are always allocated, independent of the language count; only the first
        /// NoOfLanguage slots are counted by the size methods.
        /// </summary>
        private ushort[][] _amLabelTextChar;
        private int _amTouchKeyByte;
        //Press coordinates
        private short _amPtTopLeftX;
        private short _amPtTopLeftY;
        private short _amPtBottomRtX;
        private short _amPtBottomRtY;
        //No of Tasks
        private short _amNoOfPressTasks;
        private short _amNoOfPressedTasks;
        private short _amNoOfReleaseTasks;
        //Task size for the screen
        private short _amTotalPressTasks;
        private short _amTotalPressedTasks;
        private short _amTotalReleaseTasks;

        private int _amVerticalGap = 40;
        private int _amMeterThicknessForStyle4 = 40;
        private int _amMeterWidth = 16;
        int meterTitleBarHeight = 20;
        public int meterInnerCircleRadius = 0;
        public int meterRelativeStartX = 0;
        public int meterRelativeStartY = 0;
        /// <summary>
        /// Style 4 split of the arc, 25, 50 and 25, which add up to 100; the copy constructor
        /// carries all three over.
        /// </summary>
        private int _meter4ArcPersentageLower = 25;
        private int _meter4ArcPersentageMiddle = 50;
        private int _meter4ArcPersentageUpper = 25;
        private bool _meterShow = true;

        private bool _amConvertToLogFont;
        private byte _amShapeID;
        /// <summary>
        /// Sweep in degrees between start and end angle; only the default constructor computes it.
        /// </summary>
        private int _amTotalAngle;
        private Rectangle _amMeterRectangle;
        private Rectangle _amMeterOuterRectangle;
        private bool _amMouseUpFlag;
        private string meterLabel;
        private int meterNeedleLength;
        private Font meterLabelFont, meterDisplayRangeFont;
        /// <summary>
        /// Copy of the corners taken by the default constructor after they are set.
        /// </summary>
        private int tx1, ty1, tx2, ty2;
        public byte _SPMeterArcColor = 26;
        public byte _spMeterTextColor = 26;
        public byte _spCenterMeterRangeColor = 26;
        public byte _spCenterMeterMajDivColor = 26;
        public byte _spCenterMeterMinorDivColor = 26;
        AnalogMeter[] _smListOfMeters = new AnalogMeter[4];
        //To check if any graph is overlapping this graph
        private Point meterIntegrityFactor;
        private Point meterParentTL, meterParentBR;
        public string meterNumberString;
        public bool _speedoMDrawFlag;
        public bool _speedoM4ArcPersentageFlag;
        protected Point[] _NeedleThicknessShapeTL;
        protected Point[] _NeedleThicknessShapeBR;
        private byte _meterTextCheck;
        private UInt32 _meterNeedleTrueColor;
        private UInt32 _meterBgTrueCol;
        private UInt32 _meterFillTrueCol;
        private Dictionary<Point, Point> data;
        private int charIndex = 0;
        private int symbolCount = 0;
        private int WidthOfChar = 0;
        private int HeightOfChar = 0;

        /// <summary>
        /// Native SetPixel from gdi32; SetSurfacePixel below does the same job through
        /// System.Drawing.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SetPixel")]
        private static extern uint SetPixel(IntPtr hdc, int X, int Y, uint crColor);

        /// <summary>
        /// SetPixel of gdi32 for the drawing code: paints one pixel of the COLORREF crColor
        /// (0x00BBGGRR) through System.Drawing on the surface of the device context, since gdi32
        /// has no counterpart under Mono.
        /// </summary>
        private static void SetSurfacePixel(IntPtr hdc, int X, int Y, uint crColor)
        {
            // A Graphics and a brush are created and disposed for every pixel. Example: crColor
            // 0x000080FF gives red 0xFF, green 0x80 and blue 0x00.
            using (Graphics g = Graphics.FromHdc(hdc))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(crColor & 0xFF), (int)((crColor >> 8) & 0xFF), (int)((crColor >> 16) & 0xFF))))
                g.FillRectangle(brush, X, Y, 1, 1);
        }

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion "Variables"

        #region "Constructors"

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AnalogMeter()
        {
            // A 10 by 10 box at the origin, used until real corners are assigned.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            AllocateMemory();
            _amConvertToLogFont = false;
            // Every constructor sets object type byte 65.
            _shapeEV3Shape._ObjectType = Convert.ToByte(65);
            _shapeID = DrawingObjects.ANALOGMETER;
            // Pre-increment, so the first meter built gets _amObjectID plus one, not its old
            // value.
            _amObjectCount = ++_amObjectID;
            _shapeLineWidth = 1;

            // Handles sweeps that cross zero. Example: start 300 and end 60 give 60 + 360 - 300 =
            // 120; equal angles give 360. It reads the angles left by AllocateMemory, because
            // SetDefaultProperties runs afterwards.
            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
            else
                _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;

            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;

            // Runs after the angle step, so the 180 and 360 defaults it sets are not reflected in
            // _amTotalAngle.
            SetDefaultProperties();
            // Text-and-graphics products draw the display range in 7 point Arial and all others in
            // 8 point.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                meterDisplayRangeFont = new Font("Arial", 7f);
            }
            else
            {
                meterDisplayRangeFont = new Font("Arial", 8f);
            }
            ShapeBorder = 0;

            // Outside factory screens, both the indirect address and the show/hide animation start
            // on the default register tag.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            }
            // Four-point arrays for the needle thickness shape, created empty in every
            // constructor.
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        /// <summary>
        /// Constructor which take Top left & Bottom right coordinates of the meter
        /// </summary>
        /// <param name="pStartX">Start X coordinate of the rectangle</param>
        /// <param name="pStartY">Stary Y coordinate of the rectangle</param>
        /// <param name="pEndX">End X coordinate of the rectangle</param>
        /// <param name="pEndY">End Y coordinate of the rectangle</param>
        public AnalogMeter(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            // Corners are stored as given, with no check that the end lies below and to the right
            // of the start.
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            AllocateMemory();
            // Only this constructor turns on conversion to a log font.
            _amConvertToLogFont = true;
            _shapeID = DrawingObjects.ANALOGMETER;
            ShapeName = CommonConstants.StrAnalogmeter;
            _shapeEV3Shape._ObjectType = Convert.ToByte(65);
            _amObjectCount = ++_amObjectID;
            // One byte per pixel of the inclusive box. Example: TL (10,20) and BR (109,69) give 50
            // * 100 = 5000 bytes; a BR left of or above TL gives a negative size and throws.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            _shapeLineWidth = 1;
            SetDefaultProperties();
            meterDisplayRangeFont = new Font("Arial", 8f);
            ShapeBorder = 0;
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        /// <summary>
        ///Will create a Analog Meter shape object based on the property values of the
        ///passed in analog meter.
        /// </summary>
        /// <param name="pAnalogMeter">Reference of analogmeter objecte whose property values will be copied to this one</param>
        public AnalogMeter(AnalogMeter pAnalogMeter)
        {
            // Defaults come first so every array exists and any field not copied below keeps its
            // default.
            AllocateMemory();
            SetDefaultProperties();

            //copy pAnalogMeter to this class' properties
            _shapeGradientFillTrueColor = pAnalogMeter._shapeGradientFillTrueColor;
            _shapegradient = pAnalogMeter._shapegradient;
            _meterNeedleTrueColor = pAnalogMeter._meterNeedleTrueColor;
            _meterBgTrueCol = pAnalogMeter._meterBgTrueCol;
            _meterFillTrueCol = pAnalogMeter._meterFillTrueCol;
            ShapeID = pAnalogMeter.ShapeID;

            _shapeID = pAnalogMeter._shapeID;
            _shapeEV3Shape._ObjectType = Convert.ToByte(65);
            _shapeTL = pAnalogMeter.ShapeTL;
            _shapeBR = pAnalogMeter.ShapeBR;
            _amConvertToLogFont = false;
            _amNoOfLang = pAnalogMeter.NoOfLanguage;
            // Sized by NoOfLanguage after the language count is copied; CopyTo throws
            // ArgumentException if the source holds more addresses than that.
            _amPictAddr = new int[NoOfLanguage];
            pAnalogMeter.PictureAddress.CopyTo(_amPictAddr, 0);
            _amCommonInfo = pAnalogMeter.CommonInfo;
            ShapeBrushType = pAnalogMeter.ShapeBrushType;
            _shapeLineWidth = pAnalogMeter._shapeLineWidth;
            // Sized to the source's arrays, so a meter with a changed patch count is copied whole
            // instead of being cut to the default five.
            _amColorRanges = new double[pAnalogMeter._amColorRanges.Length];
            _amIndexOfColorPatch = new byte[pAnalogMeter._amIndexOfColorPatch.Length];
            pAnalogMeter.ColorRanges.CopyTo(_amColorRanges, 0);
            pAnalogMeter.IndexOfColorPatch.CopyTo(_amIndexOfColorPatch, 0);
            _amIndexOfLabelColor = pAnalogMeter.IndexOfLabelColor;
            _amIndexOfLabelBgColor = pAnalogMeter.IndexOfLabelBgColor;
            _amLabelTextMappedFont = pAnalogMeter.LabelMappedFont;
            _amSimulationValue = pAnalogMeter.NeedleSimulationValue;
            LabelCharOfFaceName = pAnalogMeter.LabelCharOfFaceName;
            // Assigns the field directly, so both meters refer to the same Font instance.
            meterLabelFont = pAnalogMeter.meterLabelFont;

            // The label text of every language slot is copied; an empty source slot keeps the
            // "Label" default set by SetDefaultProperties. ToByte throws OverflowException if a
            // text is longer than 255 characters.
            for (int i = 0; i < LabelTextChar.Length; i++)
            {
                if (pAnalogMeter.LabelTextChar[i] == null)
                    continue;
                LabelTextLength[i] = System.Convert.ToByte(pAnalogMeter.LabelTextChar[i].Length);
                LabelTextChar[i] = new ushort[LabelTextLength[i]];
                pAnalogMeter.LabelTextChar[i].CopyTo(LabelTextChar[i], 0);
            }

            TouchKeyByte = pAnalogMeter.TouchKeyByte;
            PtTopLeftX = pAnalogMeter.PtTopLeftX;
            PtTopLeftY = pAnalogMeter.PtTopLeftY;
            PtBottomRtX = pAnalogMeter.PtBottomRtX;
            PtBottomRtY = pAnalogMeter.PtBottomRtY;
            NoOfPressTasks = pAnalogMeter.NoOfPressTasks;
            NoOfPressedTasks = pAnalogMeter.NoOfPressedTasks;
            NoOfReleaseTasks = pAnalogMeter.NoOfReleaseTasks;
            TotalPressTasks = pAnalogMeter.TotalPressTasks;
            TotalPressedTasks = pAnalogMeter.TotalPressedTasks;
            TotalReleaseTasks = pAnalogMeter.TotalReleaseTasks;

            _SPMeterArcColor = pAnalogMeter._SPMeterArcColor;
            _spMeterTextColor = pAnalogMeter._spMeterTextColor;
            _spCenterMeterRangeColor = pAnalogMeter._spCenterMeterRangeColor;
            _spCenterMeterMajDivColor = pAnalogMeter._spCenterMeterMajDivColor;
            _spCenterMeterMinorDivColor = pAnalogMeter._spCenterMeterMinorDivColor;
            _meter4ArcPersentageLower = pAnalogMeter._meter4ArcPersentageLower;
            _meter4ArcPersentageMiddle = pAnalogMeter._meter4ArcPersentageMiddle;
            _meter4ArcPersentageUpper = pAnalogMeter._meter4ArcPersentageUpper;
            // The copy gets its own number instead of sharing the source's number.
            _amObjectCount = ++_amObjectID;
            // Recomputed from the copied corners, not copied, so the copy starts with a zeroed
            // pixel buffer.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            meterDisplayRangeFont = new Font("Arial", 8f);

            ShapeIdirectAddressTagID = pAnalogMeter.ShapeIdirectAddressTagID;
            // When pasting into another instance, the copied tag ID is replaced by the value
            // GetTagID returns for it.
            if (CommonConstants._isCopyPasteAnotherInstance == true)
            {
                int iTagID = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = iTagID;
            }

            SetAnimation(pAnalogMeter);
            ShapeBorder = 0;
            // Needle thickness points are not copied; the copy starts with empty arrays.
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        #endregion "Constructors"

        #region "Methods"

        /// <summary>
        /// Replaces the CommonInformation object, so any meter settings held before the call are
        /// dropped; the constructors call it first for that reason.
        /// </summary>
        public void AllocateMemory()
        {
            _amLabelFontInfo = new CommonConstants.FontInfo();
            _amLabelTextLogFont = new CommonConstants.LOGFONT();
            _amLabelTextMetric = new CommonConstants.TEXTMETRIC();
            _amCommonInfo = new CommonInformation();
        }
        /// <summary>
        /// Resets meter settings, colors, patch arrays, font data and all nine labels; it does not
        /// touch corners, tags or animation.
        /// </summary>
        public void SetDefaultProperties()
        {
            _amNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // Fixed at nine slots, matching the nine-pass loops here and in SetTotalSize.
            _amLabelTextChar = new ushort[9][];
            _amLengthOfLabelText = new byte[9];
            _amPictAddr = new int[NoOfLanguage];
            _amCommonInfo._btMeterDataTytpe = Convert.ToByte(DataType.UNSIGNED);
            // Start 180 and end 360 give a 180 degree sweep.
            _amCommonInfo._sStartAngle = 180;
            _amCommonInfo._sEndAngle = 360;

            _amCommonInfo._sMinDispRange = 0;
            _amCommonInfo._sMaxDispRange = 500;

            // Opaque white converts to 0xFFFFFFFF and opaque black (the needle) to 0xFF000000 when
            // cast from ToArgb to UInt32.
            _meterBgTrueCol = (UInt32)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            _meterFillTrueCol = (UInt32)System.Drawing.Color.FromArgb(255, 255, 255, 255).ToArgb();
            _meterNeedleTrueColor = (UInt32)System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb();
            _amCommonInfo._btNeedleColor = (byte)0;
            _amCommonInfo._btMeterColor = (byte)26;

            _amCommonInfo._sNeedleLength = 0;
            _amCommonInfo._sNeedleStartX = 0;
            _amCommonInfo._sNeedleStartY = 0;
            _amCommonInfo._btStyle = Convert.ToByte(MeterStyle.Optimize);
            _amCommonInfo._btLabelCheck = Convert.ToByte(BoolValues.NO);
            _amCommonInfo._btLabelPosition = Convert.ToByte(LabelPosition.TOP);
            _amCommonInfo._btMeterBorder = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btMeterBgCheck = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(BoolValues.NO);
            _amCommonInfo._btColorRangeheck = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btSimulateLanguage = 0;
            _amCommonInfo._sStartValue = 0;
            _amCommonInfo._sEndValue = 500;
            _amCommonInfo._btMajorDivision = 4;
            _amCommonInfo._btMinorDivision = 2;
            _amCommonInfo._btIndexOfBgColor = 26;
            _amCommonInfo._btNoOfColorPatches = 5;
            // Both patch arrays take their length from _btNoOfColorPatches just set to 5, which
            // the five fixed assignments below depend on.
            _amColorRanges = new double[(int)CommonInfo._btNoOfColorPatches];

            meterLabel = "";
            _amIndexOfLabelColor = 0;
            _amIndexOfLabelBgColor = 26;
            _amIndexOfColorPatch = new byte[(int)CommonInfo._btNoOfColorPatches];

            _amColorRanges[0] = 0;
            _amColorRanges[1] = 100;
            _amColorRanges[2] = 200;
            _amColorRanges[3] = 300;
            _amColorRanges[4] = 400;

            // Patch, background, label background and meter color indexes are chosen by palette
            // size: a 2-entry palette, a 4-entry palette, or a larger palette split by
            // IsColorReverse.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                _amIndexOfColorPatch[0] = 1;
                _amIndexOfColorPatch[1] = 1;
                _amIndexOfColorPatch[2] = 1;
                _amIndexOfColorPatch[3] = 1;
                _amIndexOfColorPatch[4] = 1;
                _amCommonInfo._btIndexOfBgColor = 1;
                _amIndexOfLabelBgColor = 1;
                _amCommonInfo._btMeterColor = 1;
            }
            else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
            {
                _amIndexOfColorPatch[0] = 1;
                _amIndexOfColorPatch[1] = 3;
                _amIndexOfColorPatch[2] = 2;
                _amIndexOfColorPatch[3] = 0;
                _amIndexOfColorPatch[4] = 1;
                _amCommonInfo._btIndexOfBgColor = 3;
                _amIndexOfLabelBgColor = 3;
                _amCommonInfo._btMeterColor = 3;
            }
            else
            {
                if (!CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    _amIndexOfColorPatch[0] = 236;
                    _amIndexOfColorPatch[1] = 160;
                    _amIndexOfColorPatch[2] = 26;
                    _amIndexOfColorPatch[3] = 124;
                    _amIndexOfColorPatch[4] = 57;
                }
                else
                {
                    _amIndexOfColorPatch[0] = 15;
                    _amIndexOfColorPatch[1] = 15;
                    _amIndexOfColorPatch[2] = 15;
                    _amIndexOfColorPatch[3] = 15;
                    _amIndexOfColorPatch[4] = 15;
                    _amCommonInfo._btIndexOfBgColor = 3;
                    _amIndexOfLabelBgColor = 15;
                    _amCommonInfo._btMeterColor = 15;
                }
            }
            // SetTTFFontInfo fills the font info first, because its _fLenOfFaceName sizes the face
            // name array.
            CommonConstants.SetTTFFontInfo(ref _amLabelFontInfo);
            _amLabelCharOfFaceName = new short[_amLabelFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _amLabelCharOfFaceName);
            LabelMappedFont = new System.Drawing.Font("Arial", 12f);

            // Each of the nine slots gets "Label": length byte 5 and a 5-element ushort array.
            for (int i = 0; i < 9; i++)
            {
                _amLengthOfLabelText[i] = System.Convert.ToByte("Label".Length);
                _amLabelTextChar[i] = new ushort[_amLengthOfLabelText[i]];
                CommonConstants.StringToUShortArray(System.Convert.ToString("Label"), _amLabelTextChar[i]);
            }
        }
        /// <summary>
        /// This calculates and sets the total size of the analog meter shape object
        /// </summary>
        public override void SetTotalSize()
        {
            // Only color-capable products refresh draw data before sizing. The result lands in
            // _shapeEV3Shape._ScreenObjectSize and _shapeObjectSize, not in a return value.
            if (CommonConstants.IsProductSupportsColor(CommonConstants.ProductDataInfo.iProductID))
                getDrawData();
            int animationSize = GetShapeAnimationBytes();
            int shapeSize = 0;
            shapeSize += 2; //NoOfLanguage             defined as short
            // The language count is refreshed from LanguageIdList before it drives the picture
            // address and label loops.
            NoOfLanguage = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // Empty label slots get "Label" here, so the length bytes read below are never left
            // for a null slot.
            for (int j = 0; j < 9; j++)
            {
                if (_amLabelTextChar[j] == null)
                {
                    _amLengthOfLabelText[j] = Convert.ToByte("Label".Length); ;
                    _amLabelTextChar[j] = new ushort[_amLengthOfLabelText[j]];
                    CommonConstants.StringToUShortArray("Label", _amLabelTextChar[j]);
                }
            }
            // 4 bytes per language; with 2 languages that adds 8.
            for (int i = 0; i < NoOfLanguage; i++)
                shapeSize += 4;                     //PictureAddress     defined as int (32 bits) = 4 bytes

            shapeSize += 10;
            // CommonInfo's marshalled size minus 16, added to the fixed 10 bytes above.
            shapeSize += (Convert.ToInt16(Marshal.SizeOf(CommonInfo))) - 16; //Rest of the _amCommonInfo fields accounted for above
            // Runs _btNoOfColorPatches + 1 times at 6 bytes each; the default 5 patches add 36
            // bytes.
            for (int i = 0; i <= CommonInfo._btNoOfColorPatches; i++)
                shapeSize += 4 + 1 + 1; //colorrange and indexes as bytes

            // Label data counts only when the label is turned on: position, gap, font info, face
            // name and each language's text.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                shapeSize++; //label position
                shapeSize++; //label horizontal gap
                shapeSize += Convert.ToInt16(Marshal.SizeOf(LabelFontInfo));
                for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
                    shapeSize += 2;            //LabelCharOfFaceName  defined as ushort
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    shapeSize += 2; //labellength
                    // Uses the stored length byte, not the array length. Example: "Label" in one
                    // language adds 2 + 5 * 2 = 12 bytes.
                    for (int j = 0; j < LabelTextLength[i]; j++)
                        shapeSize += 2;        //adding length of each language to shape size
                }
            }

            // Style 4 adds 6 bytes for thickness, the percentage flag and the four percentages.
            if (CommonInfo._btStyle == 4)
            {
                shapeSize += 1;  // _amMeterThicknessForStyle4  1 Byte
                shapeSize += 1;  // _meter4ArcPersentageFlag
                shapeSize += 4;  // _meter4ArcPercentage 1-4 DWORD
            }

            // The screen object size leaves out 4 bytes that _shapeObjectSize includes, so the two
            // always differ by 4.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + shapeSize + animationSize;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + shapeSize + animationSize;
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length -4 + shapeSize + animationSize;
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length +shapeSize + animationSize;
        }


        /// <summary>
        /// Returns the byte count for the meter in sub-meter form and sets no size field, unlike
        /// SetTotalSize; only LabelTextLength and NoOfLanguage are updated as a side effect.
        /// </summary>
        public int SetSubMeterTotalSize()
        {
            if (CommonConstants.IsProductSupportsColor(CommonConstants.ProductDataInfo.iProductID))
                getDrawData();
            int animationSize = 0;
            int shapeSize = 0;
            NoOfLanguage = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            // Fixed blocks; with the data type and IsColorReverse branches below adding the same
            // amount either way, everything before the patch loop totals 48 bytes.
            shapeSize += 6;
            shapeSize += 6;
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
            {
                shapeSize += 4;
                shapeSize += 4;
            }
            else
            {
                shapeSize += 4;  //_amCommonInfo._sMinDispRange;
                shapeSize += 4;  //_amCommonInfo._sMaxDispRange;
            }
            // Both branches add one byte, so IsColorReverse does not change the total here or in
            // the later pairs.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                shapeSize += 1;
            else
                shapeSize += 1;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                shapeSize += 1;
            else
                shapeSize += 1;

            shapeSize += 7;
            shapeSize += 7;
            if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
            {
                shapeSize += 4;
                shapeSize += 4;
            }
            else
            {
                shapeSize += 4;  //_amCommonInfo._sMinDispRange;
                shapeSize += 4;  //_amCommonInfo._sMaxDispRange;
            }
            shapeSize += 2;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                shapeSize += 1;
            else
                shapeSize += 1;
            shapeSize += 1;

            // Exactly _btNoOfColorPatches passes at 6 bytes each, whatever the data type; the
            // default 5 patches add 30.
            for (int i = 0; i < CommonInfo._btNoOfColorPatches; i++)
            {
                if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.SIGNED))
                {
                    shapeSize += 4;
                }
                else if (CommonInfo._btMeterDataTytpe == Convert.ToByte(DataType.FLOAT))
                {
                    shapeSize += 4;
                }
                else
                {
                    shapeSize += 4;
                }
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    shapeSize += 1;
                else
                    shapeSize += 1;
                shapeSize += 1;
            }

            // With no label and a style other than 3, 4 or 5, the defaults total 48 + 30 + 6 = 84
            // bytes.
            shapeSize += 6;
            // Label block: 2 bytes, font info, 2 per face name character, then per language 2
            // bytes plus 2 per character.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    shapeSize += 2;
                }
                else
                {
                    shapeSize += 2;
                }

                shapeSize += Marshal.SizeOf(LabelFontInfo);
                for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
                {
                    shapeSize += 2;
                }
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    shapeSize += 1;
                    shapeSize += 1;
                    // Lengths are rewritten from the actual arrays, so each slot below
                    // NoOfLanguage must be non-null here; a null slot throws
                    // NullReferenceException.
                    LabelTextLength[i] = Convert.ToByte(LabelTextChar[i].Length);
                    for (int j = 0; j < LabelTextChar[i].Length; j++)
                    {
                        shapeSize += 2;                        //adding length of each language to shape size
                    }
                }
            }

            // Style 4 counts 7 bytes here, one more than SetTotalSize, because thickness takes 2
            // bytes.
            if (CommonInfo._btStyle == 4)
            {
                shapeSize += 2;  // _amMeterThicknessForStyle4
                shapeSize += 1;  // _meter4ArcPersentageFlag
                shapeSize += 4;  // _meter4ArcPercentage 1-4 DWORD
            }
            // Style 3 adds 3 bytes.
            if (CommonInfo._btStyle == 3)
            {
                shapeSize += 2; // meter4ArcPersentageLower
                shapeSize += 1; //meter3ColorPatchFlag
            }

            // Style 5 adds 1 + 3 + 3 + 3 + 4 + 6 = 20 bytes.
            if (CommonInfo._btStyle == 5)
            {
                shapeSize += 1;
                shapeSize += 3;
                shapeSize += 3;
                shapeSize += 3;
                shapeSize += 4;
                shapeSize += 6;

            }
            return (shapeSize);
        }
        public void SetTouchKeyByteSize()
        {
            // Touch key data always counts as zero bytes.
            _amTouchKeyByte = 0;
        }
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Show/hide and level animation tags are checked first; the address tags are searched
            // only when no animation match is found.
            bool blStatus = false;
            blStatus = IsAnimationContainsTagID(piTagID);  //Check in Show/Hide and Level animation tag
            if (!blStatus)
                blStatus = IsDirIndAddressContainsTagID(piTagID); //If not found in animation Check in In/Direct address
            return blStatus;
        }

        public override void ReplaceTagID(int OldTagID, int newTagID)
        {
            //Check in Show/Hide
            ReplaceAnimationTagID(OldTagID, newTagID);
            // Both the animation tags and the direct/indirect address tags are searched, so every
            // use of the old ID is replaced.
            ReplaceDirectIndirect_AddressTagID(OldTagID, newTagID);
        }

        public override void ReplaceColor(int colorSource, int colorDest)
        {
            // Each palette index the meter stores is mapped through GetConversionIndex: label,
            // label background, needle, meter, background and every color patch.
            _amIndexOfLabelColor = CommonConstants.GetConversionIndex(_amIndexOfLabelColor, colorSource, colorDest);
            _amIndexOfLabelBgColor = CommonConstants.GetConversionIndex(_amIndexOfLabelBgColor, colorSource, colorDest);
            _amCommonInfo._btNeedleColor = CommonConstants.GetConversionIndex(_amCommonInfo._btNeedleColor, colorSource, colorDest);
            _amCommonInfo._btMeterColor = CommonConstants.GetConversionIndex(_amCommonInfo._btMeterColor, colorSource, colorDest);
            _amCommonInfo._btIndexOfBgColor = CommonConstants.GetConversionIndex(_amCommonInfo._btIndexOfBgColor, colorSource, colorDest);
            // The loop bound is the length of ColorRanges while it indexes _amIndexOfColorPatch,
            // which is safe only while the two arrays keep equal lengths.
            for (int i = 0; i < ColorRanges.Length; i++)
            {
                _amIndexOfColorPatch[i] = CommonConstants.GetConversionIndex(_amIndexOfColorPatch[i], colorSource, colorDest);
            }
        }

        #endregion "Methods"
    }
}
