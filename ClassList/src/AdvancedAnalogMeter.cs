/*
 * Models an analog meter screen object derived from Rectangular. It holds the meter's
 * configuration: angles, display range, colour patches, per-language label text, fonts, touch
 * tasks and gauge drawing values. It can also compute the object's serialized byte size. Every
 * constructor calls AllocateMemory before SetDefaultProperties, because the defaults are written
 * into the structs that AllocateMemory creates. The copy constructor starts from those defaults
 * and then overwrites them from the source meter. When pasting into another instance, it also
 * copies the source image file and remaps the tag ID. SetTotalSize adds up the bytes from the
 * language count, colour patches, optional label block, style 4 extras and animation data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClassList
{
    [Serializable]
    public partial class AdvancedAnalogMeter : Rectangular
    {
        /// <summary>
        /// Language count. SetDefaultProperties sets it from CommonConstants.LanguageIdList.Count,
        /// and the copy constructor takes it from the source meter.
        /// </summary>
        short _amNoOfLang;
        /// <summary>
        /// Holds one int per language. SetDefaultProperties and the copy constructor both
        /// reallocate it with NoOfLanguage entries.
        /// </summary>
        int[] _amPictAddr;
        /// <summary>
        /// Set in each constructor to the value of _amObjectID after incrementing it, so every
        /// construction, copies included, advances the shared counter.
        /// </summary>
        uint _amObjectCount = 0;
        double _amSimulationValue = 35.0;
        int _amVerticalGap = 40;
        int _amMeterThicknessForStyle4 = 40;
        int _amMeterWidth = 16;
        int meterTitleBarHeight = 20;
        public int meterInnerCircleRadius = 0;
        public int meterRelativeStartX = 0;
        public int meterRelativeStartY = 0;
        CommonConstants.FontInfo _amLabelFontInfo;
        CommonConstants.LOGFONT _amLabelTextLogFont;
        CommonConstants.TEXTMETRIC _amLabelTextMetric;
        AdvancedAnalogMeter.CommonInformation _amCommonInfo;
        /// <summary>
        /// Three arc percentages whose defaults of 25, 50 and 25 add up to 100. The copy
        /// constructor copies all three together.
        /// </summary>
        int _meter4ArcPersentageLower = 25;
        int _meter4ArcPersentageMiddle = 50;
        int _meter4ArcPersentageUpper = 25;
        bool _meterShow = true;
        /// <summary>
        /// These palette indexes default to 26, which is also the default _btMeterColor and
        /// _btIndexOfBgColor in SetDefaultProperties.
        /// </summary>
        public byte _SPMeterArcColor = (byte)26;
        public byte _spMeterTextColor = (byte)26;
        public byte _spCenterMeterRangeColor = (byte)26;
        public byte _spCenterMeterMajDivColor = (byte)26;
        public byte _spCenterMeterMinorDivColor = (byte)26;

        AdvancedAnalogMeter[] _smListOfMeters = new AdvancedAnalogMeter[4];
        Color _DisplayRangeTrueColor = Color.BlueViolet;

        /// <summary>
        /// The copy constructor assigns this font by reference, so a copied meter shares the same
        /// Font instance with its source.
        /// </summary>
        Font _meterMappedFont = new Font("Arial", 10, FontStyle.Regular);
        /// <summary>
        /// Native GDI imports for working directly with device contexts, GDI objects and single
        /// pixels.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern uint SetPixel(IntPtr hdc, int X, int Y, uint crColor);
        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);

        #region Private Variable META TAGS
        /// <summary>
        /// Range thresholds, one per colour patch. SetDefaultProperties sizes this array from
        /// _btNoOfColorPatches and fills it with 0, 100, 200, 300 and 400.
        /// </summary>
        double[] _amColorRanges;
        /// <summary>
        /// Palette index per colour patch, parallel to _amColorRanges. SetDefaultProperties picks
        /// the values according to the size of the product's colour array.
        /// </summary>
        byte[] _amIndexOfColorPatch;
        byte _amIndexOfLabelColor;
        byte _amIndexOfLabelBgColor;
        Color _ShowValueTextTrueColor = Color.Black;
        Color _labelTextTrueColor = Color.Black;
        bool _aMeterTransparency = false;

        short _amLabelTextByteSize;
        Font _amLabelTextMappedFont;
        short[] _amLabelCharOfFaceName;
        /// <summary>
        /// Per-language label storage with nine slots each: a byte length and an array of UTF-16
        /// code units. Because the length is a byte, a label can have at most 255 units.
        /// </summary>
        byte[] _amLengthOfLabelText;
        ushort[][] _amLabelTextChar;
        int _amTouchKeyByte;
        short _amPtTopLeftX;
        short _amPtTopLeftY;
        short _amPtBottomRtX;
        short _amPtBottomRtY;
        short _amNoOfPressTasks;
        short _amNoOfPressedTasks;
        short _amNoOfReleaseTasks;
        short _amTotalPressTasks;
        short _amTotalPressedTasks;
        short _amTotalReleaseTasks;

        /// <summary>
        /// Set to true only by the bounded constructor; the default and copy constructors set it to
        /// false.
        /// </summary>
        bool _amConvertToLogFont;
        byte _amShapeID;
        /// <summary>
        /// Arc span in degrees, derived from the start and end angles in the default constructor.
        /// </summary>
        int _amTotalAngle;
        Rectangle _amMeterRectangle;
        Rectangle _amMeterOuterRectangle;
        bool _amMouseUpFlag;

        string meterLabel;
        int meterNeedleLength;
        Font meterLabelFont;
        Font meterDisplayRangeFont;
        int tx1;
        int ty1;
        int tx2;
        int ty2;
        Point meterIntegrityFactor;
        Point meterParentTL;
        Point meterParentBR;
        /// <summary>
        /// Starts true, and every gauge property setter sets it to true again, so the cached gauge
        /// background is rebuilt on the next draw.
        /// </summary>
        bool drawGaugeBackground = true;
        /// <summary>
        /// Default gauge geometry: the centre is at (100,100) and the scale runs from 0 to 400.
        /// </summary>
        Point m_Center = new Point(100, 100);
        float m_MinValue = 0;
        float m_MaxValue = 400;
        float m_value;
        Color BgColor;
        Font mfont = new Font("Verdana", 12, FontStyle.Bold);
        // Base Arc
        Color m_BaseArcColor = Color.Black;
        int m_BaseArcRadius = 130;
        /// <summary>
        /// A base arc starting at 135 and sweeping 270 ends at 405, which is the same direction as
        /// 45, leaving a 90 degree gap.
        /// </summary>
        int m_BaseArcStart = 135;
        int m_BaseArcSweep = 270;
        int m_BaseArcWidth = 10;

        // Scale Lines Interior
        Color m_ScaleLinesInterColor = Color.Black;
        int m_ScaleLinesInterInnerRadius = 125;
        int m_ScaleLinesInterOuterRadius = 135;
        int m_ScaleLinesInterWidth = 2;

        // Scale Lines Minor
        int m_ScaleLinesMinorTicks = 9;
        Color m_ScaleLinesMinorColor = Color.Black;
        int m_ScaleLinesMinorInnerRadius = 125;
        int m_ScaleLinesMinorOuterRadius = 135;
        int m_ScaleLinesMinorWidth = 2;

        // Scale Lines Major
        float m_ScaleLinesMajorStepValue = 50;
        Color m_ScaleLinesMajorColor = Color.Black;
        int m_ScaleLinesMajorInnerRadius = 120;
        int m_ScaleLinesMajorOuterRadius = 135;
        int m_ScaleLinesMajorWidth = 6;

        // Scale Numbers
        string m_ScaleNumbersFormat;
        /// <summary>
        /// The radius of 160 places the scale numbers outside the tick lines, whose outer radius is
        /// 135.
        /// </summary>
        int m_ScaleNumbersRadius = 160;
        Color m_ScaleNumbersColor = Color.Orange;
        int m_ScaleNumbersStartScaleLine = 0;
        int m_ScaleNumbersStepScaleLines = 1;
        int m_ScaleNumbersRotation = 0;

        // Needle
        NeedleType m_NeedleType;
        int m_NeedleRadius = 80;
        AGaugeNeedleColor m_NeedleColor1 = AGaugeNeedleColor.Gray;
        Color m_NeedleColor2 = Color.DimGray;
        int m_NeedleWidth = 2;

        // Range
        AGaugeRangeCollection _GaugeRanges;
        AGaugeLabelCollection _GaugeLabels;
        AGaugeLabel AGvalLbl = new AGaugeLabel();
        AGaugeLabel AGHdrLbl = new AGaugeLabel();
        public string meterNumberString;

        /// <summary>
        /// Backing fields for the value-changed and value-in-range-changed event handlers.
        /// </summary>
        EventHandler _valueChangedHandler;
        EventHandler<ValueInRangeChangedEventArgs> _valueInRangeChangedHandler;
        Dictionary<Point, Point> data;

        bool AutoSize = true;
        int charIndex = 0;
        int symbolCount = 0;
        float fontBoundY1;
        float fontBoundY2;
        int WidthOfChar = 0;
        int HeightOfChar = 0;
        byte _meterTextCheck;
        public bool _speedoMDrawFlag;
        public bool _speedoM4ArcPersentageFlag;
        /// <summary>
        /// Four points each. Every constructor allocates these as its last step.
        /// </summary>
        protected Point[] _NeedleThicknessShapeTL;
        protected Point[] _NeedleThicknessShapeBR;
        
        //ANIMATION VARIABLES
        uint _meterNeedleTrueColor;
        uint _meterBgTrueCol;
        uint _meterFillTrueCol;
        uint[] _TrueColorPatch;

        #endregion

        #region Meta tag properties
        Bitmap gaugeBitmap;

        /// <summary>
        /// The getter returns the stored array itself, so a caller that writes into it changes this
        /// meter's patch colours directly.
        /// </summary>
        public uint[] TrueColorPatch
        {
            get
            {
                return _TrueColorPatch;
            }

            set
            {
                _TrueColorPatch = value;
            }
        }
        
        public Picture Pict { get { return _bwPict; } set { _bwPict = value; } }
        public Color DisplayRangeTrueColor { get { return _DisplayRangeTrueColor; } set { _DisplayRangeTrueColor = value; } }

        public AdvancedPicture AdPict { get { return _bwAdPict; } set { _bwAdPict = value; } }
        public string FileName { get { return _bwFileName; } set { _bwFileName = value; } }
        public byte D_Meter_Division { get { return _dMeterDivision; } set { _dMeterDivision = value; } }

        public Font MappedFont { get { return _meterMappedFont; } set { _meterMappedFont = value; } }
        public Color ShowValueTextTrueColor { get { return _ShowValueTextTrueColor; } set { _ShowValueTextTrueColor = value; } }
        public Color LabelTextTrueColor { get { return _labelTextTrueColor; } set { _labelTextTrueColor = value; } }
        public bool Transparency { get { return _aMeterTransparency; } set { _aMeterTransparency = value; } }

        private Picture _bwPict;
        private AdvancedPicture _bwAdPict;
        private string _bwFileName;
       
        //------------------New field added for ANalog meter------------------------------
        private byte _dMeterDivision;
        private byte _NeedleStyle;
        private byte _Opacity;
        private uint _MajorDivisionColour;
        private uint _MinorDivisionColour;
        private string _Label;
        private byte _GlowEffect;
        private byte _showValueonMeter;

        public byte NeedleStyle { get { return _NeedleStyle; } set { _NeedleStyle = value; } }
        public byte Opacity { get { return _Opacity; } set { _Opacity = value; } }
        public uint MajorDivisionColour { get { return _MajorDivisionColour; } set { _MajorDivisionColour = value; } }
        public uint MinorDivisionColour { get { return _MinorDivisionColour; } set { _MinorDivisionColour = value; } }
        public string Label { get { return _Label; } set { _Label = value; } }
        public byte GlowEffect { get { return _GlowEffect; } set { _GlowEffect = value; } }
        public byte ShowValueonMeter { get { return _showValueonMeter; } set { _showValueonMeter = value; } }

        // Gauge drawing values over the m_* fields. Each set marks the cached gauge bitmap for
        // redrawing, so the next Draw rebuilds it from the current values.
        public Point Center { get { return m_Center; } set { m_Center = value; drawGaugeBackground = true; } }
        /// <summary>
        /// MinValue and MaxValue accept a double but store a float, so values with more precision
        /// than a float are rounded.
        /// </summary>
        public double MinValue { get { return m_MinValue; } set { m_MinValue = (float)value; drawGaugeBackground = true; } }
        public double MaxValue { get { return m_MaxValue; } set { m_MaxValue = (float)value; drawGaugeBackground = true; } }
        public float Value { get { return m_value; } set { m_value = value; drawGaugeBackground = true; } }
        public int BaseArcStart { get { return m_BaseArcStart; } set { m_BaseArcStart = value; drawGaugeBackground = true; } }
        public int BaseArcSweep { get { return m_BaseArcSweep; } set { m_BaseArcSweep = value; drawGaugeBackground = true; } }
        public Color ScaleLinesInterColor { get { return m_ScaleLinesInterColor; } set { m_ScaleLinesInterColor = value; drawGaugeBackground = true; } }
        public int ScaleLinesInterWidth { get { return m_ScaleLinesInterWidth; } set { m_ScaleLinesInterWidth = value; drawGaugeBackground = true; } }
        public Color ScaleLinesMinorColor { get { return m_ScaleLinesMinorColor; } set { m_ScaleLinesMinorColor = value; drawGaugeBackground = true; } }
        public int ScaleLinesMinorWidth { get { return m_ScaleLinesMinorWidth; } set { m_ScaleLinesMinorWidth = value; drawGaugeBackground = true; } }
        public int ScaleLinesMinorTicks { get { return m_ScaleLinesMinorTicks; } set { m_ScaleLinesMinorTicks = value; drawGaugeBackground = true; } }
        public Color ScaleLinesMajorColor { get { return m_ScaleLinesMajorColor; } set { m_ScaleLinesMajorColor = value; drawGaugeBackground = true; } }
        public int ScaleLinesMajorWidth { get { return m_ScaleLinesMajorWidth; } set { m_ScaleLinesMajorWidth = value; drawGaugeBackground = true; } }
        public float ScaleLinesMajorStepValue { get { return m_ScaleLinesMajorStepValue; } set { m_ScaleLinesMajorStepValue = value; drawGaugeBackground = true; } }
        public Color ScaleNumbersColor { get { return m_ScaleNumbersColor; } set { m_ScaleNumbersColor = value; drawGaugeBackground = true; } }
        public int ScaleNumbersStartScaleLine { get { return m_ScaleNumbersStartScaleLine; } set { m_ScaleNumbersStartScaleLine = value; drawGaugeBackground = true; } }
        #endregion

        #region Constructors

        /// <summary>
        /// Builds a 10x10 meter at the origin. Unlike the other constructors, it allocates no
        /// _rectanglePixelArray and no meterDisplayRangeFont.
        /// </summary>
        public AdvancedAnalogMeter()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            AllocateMemory();
            _amConvertToLogFont = false;
            // Every constructor writes object type 107 into the EV3 shape header.
            _shapeEV3Shape._ObjectType = Convert.ToByte(107);
            _shapeID = DrawingObjects.ADVANGMETER;
            _amObjectCount = ++_amObjectID;
            _shapeLineWidth = 1;
            // When the end angle is greater than the start angle, the span is their difference.
            // Otherwise it wraps through 360. For example, start 270 and end 90 give 90 + 360 -
            // 270 = 180, and equal angles give 360.
            if (_amCommonInfo._sEndAngle > _amCommonInfo._sStartAngle)
                _amTotalAngle = _amCommonInfo._sEndAngle - _amCommonInfo._sStartAngle;
            else
                _amTotalAngle = _amCommonInfo._sEndAngle + 360 - _amCommonInfo._sStartAngle;
            // Snapshot of the initial bounds, taken before SetDefaultProperties runs.
            tx1 = _shapeTL.X;
            ty1 = _shapeTL.Y;
            tx2 = _shapeBR.X;
            ty2 = _shapeBR.Y;
            SetDefaultProperties();
            this.ShapeBorder = 0;
            // Outside the factory screen, both tag IDs start at the default register tag.
            if (!CommonConstants.blIsFactoryScreen)
            {
                this.ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                this.ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            }
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        /// <summary>
        /// Builds a meter over the given corners. It also sets the shape name and a pixel buffer
        /// sized to those bounds.
        /// </summary>
        public AdvancedAnalogMeter(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            AllocateMemory();
            _amConvertToLogFont = true;
            _shapeID = DrawingObjects.ADVANGMETER;
            ShapeName = CommonConstants.StrAnalogmeter;
            _shapeEV3Shape._ObjectType = Convert.ToByte(107);
            _amObjectCount = ++_amObjectID;
            // One byte per pixel, with both corners inclusive. For example, TL (0,0) and BR (9,4)
            // give (4+1)*(9+1) = 50 bytes.
            _rectanglePixelArray = new byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];
            _shapeLineWidth = 1;
            SetDefaultProperties();
            meterDisplayRangeFont = new Font("Arial", 8f);
            this.ShapeBorder = 0;
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        /// <summary>
        /// Starts from the defaults and then copies the source meter's settings over them. Some
        /// fields are copied twice; later assignments, such as the whole CommonInfo, override
        /// earlier partial copies.
        /// </summary>
        public AdvancedAnalogMeter(AdvancedAnalogMeter pAnalogMeter)
        {
            AllocateMemory();
            SetDefaultProperties();
            _labelTextTrueColor = pAnalogMeter._labelTextTrueColor;
            _ShowValueTextTrueColor = pAnalogMeter._ShowValueTextTrueColor;
            _MajorDivisionColour = pAnalogMeter._MajorDivisionColour;
            _MinorDivisionColour = pAnalogMeter._MinorDivisionColour;
            NeedleTrueColor = pAnalogMeter.NeedleTrueColor;
            NeedleStyle = pAnalogMeter.NeedleStyle;
            Opacity = pAnalogMeter.Opacity;
            _dMeterDivision = pAnalogMeter._dMeterDivision;
            _amCommonInfo._btMinorDivision = pAnalogMeter._amCommonInfo._btMinorDivision;
            Transparency = pAnalogMeter.Transparency;
            _amCommonInfo._btMeterBgCheck = pAnalogMeter._amCommonInfo._btMeterBgCheck;
            FillTrueCol = pAnalogMeter.FillTrueCol;
            GlowEffect = pAnalogMeter.GlowEffect;
            string FullPath, NewDir, ImageFileName, NewPath;
            int NoOfLetters;
            string temp2;
            // When pasting into another instance, an existing source image is copied into a folder
            // named after the project path with its extension removed. The copy overwrites any
            // file of the same name, and the source meter's FileName is changed to the new path.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                FullPath = "";
                NewDir = "";
                ImageFileName = "";
                NewPath = "";
                if (System.IO.File.Exists(pAnalogMeter.FileName))
                {
                    NoOfLetters = CommonConstants.ProjectExtension.Length;
                    // Removes as many trailing characters as ProjectExtension has, leaving the
                    // project path without its extension.
                    temp2 = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - NoOfLetters, NoOfLetters);

                    NewDir = temp2 + @"\";
                    FullPath = pAnalogMeter.FileName.ToString();
                    ImageFileName = System.IO.Path.GetFileName(FullPath);
                    NewPath = System.IO.Path.Combine(NewDir, ImageFileName);
                    System.IO.File.Copy(pAnalogMeter.FileName, NewPath, true);
                    pAnalogMeter.FileName = NewPath;
                }
            }
            // The default "NoImage.bmp" is replaced only when the source file name is neither null
            // nor empty.
            if (pAnalogMeter.FileName != null)
                if(pAnalogMeter.FileName!="")
                this.FileName = pAnalogMeter.FileName;
            // Two-colour products keep the image in a Picture, and other products keep it in an
            // AdvancedPicture.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {

                if (this._bwPict != null)
                {
                    this._bwPict.ImageName = FileName; this._bwPict.ImageNameXML = pAnalogMeter.Pict.ImageNameXML;
                }
                else if (pAnalogMeter.Pict != null)
                {
                    this._bwPict = new Picture(pAnalogMeter.Pict);
                }
            }
            else
            {
                // SetDefaultProperties has already created an AdvancedPicture here, so this branch
                // renames that picture to FileName.
                if (this._bwAdPict != null)
                {
                    this._bwAdPict.ImageName = FileName; this._bwAdPict.ImageNameXML = FileName;
                }
                else if (pAnalogMeter.AdPict != null) this._bwAdPict = new AdvancedPicture(pAnalogMeter._bwAdPict);

            }
            // The font and label are copied by reference. Strings are immutable, but the Font
            // instance is shared with the source.
            _meterMappedFont = pAnalogMeter._meterMappedFont;
            _showValueonMeter = pAnalogMeter._showValueonMeter;
            _Label = pAnalogMeter._Label;
            DisplayRangeTrueColor = pAnalogMeter.DisplayRangeTrueColor;
            _shapeGradientFillTrueColor = pAnalogMeter._shapeGradientFillTrueColor;
            _shapegradient = pAnalogMeter._shapegradient;
            NeedleTrueColor = pAnalogMeter.NeedleTrueColor;

            _meterNeedleTrueColor = pAnalogMeter._meterNeedleTrueColor;
            _meterBgTrueCol = pAnalogMeter._meterBgTrueCol;
            _meterFillTrueCol = pAnalogMeter._meterFillTrueCol;
            ShapeID = pAnalogMeter.ShapeID;

            _shapeID = pAnalogMeter._shapeID;
            _shapeEV3Shape._ObjectType = Convert.ToByte(107);
            _shapeTL = pAnalogMeter.ShapeTL;
            _shapeBR = pAnalogMeter.ShapeBR;
            _amConvertToLogFont = false;
            _amNoOfLang = pAnalogMeter.NoOfLanguage;
            // CopyTo throws if the source PictureAddress has more entries than NoOfLanguage.
            _amPictAddr = new int[NoOfLanguage];
            pAnalogMeter.PictureAddress.CopyTo(_amPictAddr, 0);
            // Copies the whole CommonInfo, including the start and end angles, style, ranges and
            // patch count.
            _amCommonInfo = pAnalogMeter.CommonInfo;
            ShapeBrushType = pAnalogMeter.ShapeBrushType;
            _shapeLineWidth = pAnalogMeter._shapeLineWidth;
            // The colour arrays are sized from the source meter and filled element by element, so
            // they do not share storage with the source.
            _amColorRanges = new double[pAnalogMeter._amColorRanges.Length];
            _TrueColorPatch = new uint[pAnalogMeter._TrueColorPatch.Length];
            pAnalogMeter.ColorRanges.CopyTo(_amColorRanges, 0);
            pAnalogMeter.TrueColorPatch.CopyTo(_TrueColorPatch, 0);
            _amIndexOfColorPatch = new byte[pAnalogMeter._amIndexOfColorPatch.Length];
            pAnalogMeter._amIndexOfColorPatch.CopyTo(_amIndexOfColorPatch, 0);
            _amIndexOfLabelColor = pAnalogMeter.IndexOfLabelColor;
            _amIndexOfLabelBgColor = pAnalogMeter.IndexOfLabelBgColor;
            _amLabelTextMappedFont = pAnalogMeter.LabelMappedFont;
            _amSimulationValue = pAnalogMeter.NeedleSimulationValue;
            LabelCharOfFaceName = pAnalogMeter.LabelCharOfFaceName;
            meterLabelFont = pAnalogMeter.meterLabelFont;
            // The label text of every language slot is copied; an empty source slot keeps the
            // "Label" default. Convert.ToByte throws OverflowException for a text longer than 255
            // characters.
            for (int i = 0; i < LabelTextChar.Length; i++)
            {
                if (pAnalogMeter.LabelTextChar[i] == null)
                    continue;
                LabelTextLength[i] = Convert.ToByte(pAnalogMeter.LabelTextChar[i].Length);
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
            // A copied meter takes a new object count instead of the source's value.
            _amObjectCount = ++_amObjectID;
            // Sized from the copied bounds, using the same inclusive pixel count as the bounded
            // constructor.
            _rectanglePixelArray = new byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((ShapeBR.X - ShapeTL.X) + 1)];
            meterDisplayRangeFont = new Font("Arial", 8f);
            ShapeIdirectAddressTagID = pAnalogMeter.ShapeIdirectAddressTagID;
            int TagID;
            // When pasting into another instance, the copied tag ID is replaced by the value
            // CommonConstants.GetTagID returns for it.
            if(CommonConstants._isCopyPasteAnotherInstance)
            {
                TagID = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = TagID;
            }
            SetAnimation(pAnalogMeter);
            this.ShapeBorder = 0;
            _NeedleThicknessShapeTL = new Point[4];
            _NeedleThicknessShapeBR = new Point[4];
        }

        /// <summary>
        /// Replaces the font info, LOGFONT, TEXTMETRIC and CommonInformation with new instances.
        /// Calling it after SetDefaultProperties discards every default written into those structs.
        /// </summary>
        public void AllocateMemory()
        {
            _amLabelFontInfo = new CommonConstants.FontInfo();
            _amLabelTextLogFont = new CommonConstants.LOGFONT();
            _amLabelTextMetric = new CommonConstants.TEXTMETRIC();
            _amCommonInfo = new AdvancedAnalogMeter.CommonInformation();
        }

        /// <summary>
        /// Resets colours, angles, ranges, colour patches, the font and the label text to their
        /// defaults. This depends on AllocateMemory having created _amCommonInfo and
        /// _amLabelFontInfo.
        /// </summary>
        public void SetDefaultProperties()
        {
            _amNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            ShowValueonMeter = Convert.ToByte(1);
            // A picture is created only when none exists, so an AdPict that is already assigned is
            // kept.
            if (AdPict == null)
            {
                AdPict = new AdvancedPicture();
                AdPict.ImageName = "NoImage.bmp";
                AdPict.ImageNameXML = "NoImage.bmp";

            }
            _bwFileName = "NoImage.bmp";
            _labelTextTrueColor = Color.FromArgb(255, 0, 0, 255);
            _ShowValueTextTrueColor = Color.FromArgb(255, 0, 0, 0);
            // Colours are stored as packed ARGB. For example, FromArgb(255, 0, 204, 255) becomes
            // 0xFF00CCFF.
            _MajorDivisionColour = (uint)Color.FromArgb(255, 0, 204, 255).ToArgb();
            _MinorDivisionColour = (uint)Color.FromArgb(255, 51, 153, 102).ToArgb();
            NeedleTrueColor = (uint)Color.FromArgb(255, 255, 0, 0).ToArgb();
            NeedleStyle = Convert.ToByte(1);
            Opacity = Convert.ToByte(100);
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(BoolValues.YES);
            _dMeterDivision = Convert.ToByte(50);
            _Label = " ";
            _amCommonInfo._btMajorDivision = Convert.ToByte(5);
            _amCommonInfo._btMinorDivision = Convert.ToByte(4);
            Transparency = Convert.ToBoolean(0);
            _amCommonInfo._btMeterBgCheck = Convert.ToByte(0);
            FillTrueCol = (uint)Color.FromArgb(255, 250, 0, 0).ToArgb();
            GlowEffect = Convert.ToByte(0);

            // There are always nine label slots, whatever the current language count. SetTotalSize
            // refills any slot that is null.
            _amLabelTextChar = new ushort[9][];
            _amLengthOfLabelText = new byte[9];
            _amPictAddr = new int[NoOfLanguage];
            _amCommonInfo._btMeterDataTytpe = Convert.ToByte(DataType.UNSIGNED);
            // With a start of 180 and an end of 360, the angle formula gives a span of 360 - 180 =
            // 180 degrees.
            _amCommonInfo._sStartAngle = 180;
            _amCommonInfo._sEndAngle = 360;
            _amCommonInfo._sMinDispRange = 0;
            _amCommonInfo._sMaxDispRange = 500;
            _meterBgTrueCol = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _amCommonInfo._btNeedleColor = 0;
            _amCommonInfo._btMeterColor = (byte)26;
            _amCommonInfo._sNeedleLength = 0;
            _amCommonInfo._sNeedleStartX = 0;
            _amCommonInfo._sNeedleStartY = 0;
            _amCommonInfo._btStyle = Convert.ToByte(AdvanceMeterStyle.ANALOG_METER);
            _amCommonInfo._btLabelCheck = Convert.ToByte(BoolValues.NO);
            _amCommonInfo._btLabelPosition = Convert.ToByte(LabelPosition.TOP);
            _amCommonInfo._btMeterBorder = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btColorRangeheck = Convert.ToByte(BoolValues.YES);
            _amCommonInfo._btSimulateLanguage = 0;
            _amCommonInfo._sStartValue = 0;
            _amCommonInfo._sEndValue = 500;
            _amCommonInfo._btIndexOfBgColor = 26;
            // Five patches. The range, palette index and true colour arrays are all sized from
            // this count, so it must match their lengths.
            _amCommonInfo._btNoOfColorPatches = 5;
            _amColorRanges = new double[CommonInfo._btNoOfColorPatches];
            meterLabel = "";
            _amIndexOfLabelColor = 0;
            _amIndexOfLabelBgColor = 26;
            _amColorRanges[0] = 0;
            _amColorRanges[1] = 100;
            _amColorRanges[2] = 200;
            _amColorRanges[3] = 300;
            _amColorRanges[4] = 400;
            _amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches];
            _TrueColorPatch = new uint[CommonInfo._btNoOfColorPatches];

            _TrueColorPatch[0] = (uint)Color.FromArgb(255, 0, 0, 255).ToArgb();
            _TrueColorPatch[1] = (uint)Color.FromArgb(255, 255, 255, 0).ToArgb();
            _TrueColorPatch[2] = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            _TrueColorPatch[3] = (uint)Color.FromArgb(255, 0, 255, 0).ToArgb();
            _TrueColorPatch[4] = (uint)Color.FromArgb(255, 255, 0, 0).ToArgb();

            // The patch and background palette indexes depend on the number of rows in the
            // product's colour array: 2 rows, 4 rows, or a larger palette that is either normal or
            // reversed.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                _amIndexOfColorPatch[0] = (byte)1;
                _amIndexOfColorPatch[1] = (byte)1;
                _amIndexOfColorPatch[2] = (byte)1;
                _amIndexOfColorPatch[3] = (byte)1;
                _amIndexOfColorPatch[4] = (byte)1;
                _amCommonInfo._btIndexOfBgColor = (byte)1;
                _amIndexOfLabelBgColor = (byte)1;
                _amCommonInfo._btMeterColor = (byte)1;
            }
            else if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 4)
            {
                _amIndexOfColorPatch[0] = (byte)1;
                _amIndexOfColorPatch[1] = (byte)3;
                _amIndexOfColorPatch[2] = (byte)2;
                _amIndexOfColorPatch[3] = (byte)0;
                _amIndexOfColorPatch[4] = (byte)1;
                _amCommonInfo._btIndexOfBgColor = (byte)3;
                _amIndexOfLabelBgColor = (byte)3;
                _amCommonInfo._btMeterColor = (byte)3;

            }
            else if (!CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _amIndexOfColorPatch[0] = (byte)236;
                _amIndexOfColorPatch[1] = (byte)160;
                _amIndexOfColorPatch[2] = (byte)26;
                _amIndexOfColorPatch[3] = (byte)124;
                _amIndexOfColorPatch[4] = (byte)57;
            }
            else
            {
                _amIndexOfColorPatch[0] = (byte)15;
                _amIndexOfColorPatch[1] = (byte)15;
                _amIndexOfColorPatch[2] = (byte)15;
                _amIndexOfColorPatch[3] = (byte)15;
                _amIndexOfColorPatch[4] = (byte)15;
                _amCommonInfo._btIndexOfBgColor = (byte)3;
                _amIndexOfLabelBgColor = (byte)15;
                _amCommonInfo._btMeterColor = (byte)15;
            }
            // The face name array is sized from the length that SetTTFFontInfo reports, then
            // filled with "Arial".
            CommonConstants.SetTTFFontInfo(ref _amLabelFontInfo);
            _amLabelCharOfFaceName = new short[_amLabelFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _amLabelCharOfFaceName);
            LabelMappedFont = new Font("Arial", 12);
            // Each of the nine slots gets the 5-unit text "Label".
            for (int i = 0; i < 9; i++)
            {
                _amLengthOfLabelText[i] = Convert.ToByte("Label".Length);
                _amLabelTextChar[i] = new ushort[_amLengthOfLabelText[i]];
                CommonConstants.StringToUShortArray(Convert.ToString("Label"), _amLabelTextChar[i]);
            }
        }
        #endregion

        /// <summary>
        /// Totals the serialized size of the meter and stores it in two header fields. For colour
        /// products, getDrawData runs first, before anything is counted.
        /// </summary>
        public override void SetTotalSize()
        {
            if (CommonConstants.IsProductSupportsColor(CommonConstants.ProductDataInfo.iProductID))getDrawData();
            int AnimationDatabytes = GetShapeAnimationBytes();
            int bytesOccupied = 0;
            bytesOccupied += 2;
            // Refreshes the language count from the current language list, so the per-language
            // sizes follow the project's languages.
            NoOfLanguage = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            // Refills any null label slot with "Label", so every language counted below has text
            // to measure.
            for (int i = 0; i < 9; i++)
            {
                if (_amLabelTextChar[i] == null)
                {
                    _amLengthOfLabelText[i] = Convert.ToByte("Label".Length);
                    _amLabelTextChar[i] = new ushort[_amLengthOfLabelText[i]];
                    CommonConstants.StringToUShortArray(Convert.ToString("Label"), _amLabelTextChar[i]);
                }
            }
            for (int i = 0; i < NoOfLanguage; i++)
                bytesOccupied += 4;
            // Counts CommonInfo's marshalled size minus 16 bytes. The 10 bytes before it are a
            // fixed amount.
            bytesOccupied += 10;
            bytesOccupied += Convert.ToInt16(Marshal.SizeOf(CommonInfo)) - 16;
            // Colours...
            for (int i = 0; i <= CommonInfo._btNoOfColorPatches; i++)
            {
                bytesOccupied += 4;
                bytesOccupied++;
                bytesOccupied++;
            }
            // The label block is counted only when the label check is nonzero. It covers two index
            // bytes, the FontInfo struct, 2 bytes per face name character, and for each language a
            // 2-byte length plus 2 bytes per character. For example, two languages with "Label"
            // add 2 × (2 + 10) = 24 bytes.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                bytesOccupied++;
                bytesOccupied++; // for _amIndexOfLabelColor
                bytesOccupied += Convert.ToInt16(Marshal.SizeOf(LabelFontInfo));
                for (int i = 0; i < LabelFontInfo._fLenOfFaceName; i++)
                    bytesOccupied += 2;
                for (int i = 0; i < NoOfLanguage; i++)
                {
                    bytesOccupied += 2;
                    for (int j = 0; j < LabelTextLength[i]; j++)
                        bytesOccupied += 2;
                }
            }
            // Style 4 adds 6 more bytes.
            if (CommonInfo._btStyle == 4)
            {
                bytesOccupied++;
                bytesOccupied++;
                bytesOccupied += 4;
            }
            // The screen object size leaves 4 bytes of the indirect address tag out of the count,
            // while _shapeObjectSize includes the whole tag. The two lines after this pair compute
            // the same values again.
            _shapeEV3Shape._ScreenObjectSize =
            Convert.ToInt16(Marshal.SizeOf(_shapeEV3Shape)) +
            ShapeIndirectAddressTag.Length - 4 + bytesOccupied + AnimationDatabytes;
            _shapeObjectSize = Convert.ToInt16(Marshal.SizeOf(_shapeEV3Shape)) + ShapeIndirectAddressTag.Length + bytesOccupied + AnimationDatabytes;
            _shapeEV3Shape._ScreenObjectSize = Convert.ToInt16(Marshal.SizeOf(_shapeEV3Shape)) +
            ShapeIndirectAddressTag.Length - 4 + bytesOccupied + AnimationDatabytes;

            _shapeObjectSize = Convert.ToInt16(Marshal.SizeOf(_shapeEV3Shape)) + ShapeIndirectAddressTag.Length + bytesOccupied + AnimationDatabytes;
            
        }
    }
}
