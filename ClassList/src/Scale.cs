/*
 * Draws and stores a linear scale for a single bar graph: a box with labelled major ticks, minor
 * ticks and an axis line, laid out vertically or horizontally between a minimum and a maximum
 * value. Read and Write exchange a packed binary record, and SetTotalSize must count its bytes
 * field for field. WriteXML and ReadXML keep the same settings as rows of ObjInfo, PatchInfo and
 * Animation tables keyed by object ID. Draw orders the corners, fills and borders the box and
 * stores an inner band in fields that DrawScales then reads, so DrawScales relies on Draw running
 * first. A static counter numbers each new instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Text;

namespace ClassList
{
    /// <summary>
    /// this class is used to take the scale parameter
    /// </summary>
    [Serializable]
    public class Scale : ClassList.Rectangular
    {

        #region Members
        /// <summary>
        /// Display range bounds, 0 and 500 after SetDefaultProperties. WriteXML emits the maximum
        /// as the range of the extra closing patch row. The float properties below narrow them with
        /// Convert.ToSingle.
        /// </summary>
        public double _sMinDispRange;
        public double _sMaxDispRange;
        /// <summary>
        /// Palette index for each colour patch, parallel to _amColorRanges, so entry i of both
        /// arrays describes patch i. SetDefaultProperties and ReadXML size both arrays to the patch
        /// count.
        /// </summary>
        private byte[] _amIndexOfColorPatch;
        /// <summary>
        /// Start value of each colour patch's range. With the defaults, the five patches start at
        /// 0, 100, 200, 300 and 400.
        /// </summary>
        private double[] _amColorRanges;
        //Single BarGraph
        private byte _btNoOfColorPatches;   //Number of Color Patches
        /// <summary>
        /// Display flags stored as bytes. Each starts at 0 here; SetDefaultProperties then sets
        /// ScaleProp and GlowEffect to 1 and leaves the others at 0.
        /// </summary>
        private byte _scaleMarkUpDown = 0, _glowEffect = 0, _border = 0, _scale = 0, _scaleStyle = 0, _scaleMark = 0;
        private string _unit;
        /// <summary>
        /// Serial number of this instance. Every constructor takes it from the static counter, and
        /// ObjectCount exposes it read-only.
        /// </summary>
        private uint _singlebargraphObjectCount = 0;
        private byte _showValueonMeter, _btMajorDivision, _btMinorDivision;
        private uint _MajorDivisionColour,_MinorDivisionColour;
        /// <summary>
        /// When true, Draw skips filling the box, so only the border and the scale are painted.
        /// SetDefaultProperties sets it true through Convert.ToBoolean(1).
        /// </summary>
        private bool _aMeterTransparency=false;
        /// <summary>
        /// Bar direction, kept in the low nibble of one binary byte. DrawScales treats 2 and 3 as
        /// vertical and every other value as horizontal. Direction 2 labels the top tick with the
        /// maximum, and direction 1 labels the left tick with the maximum.
        /// </summary>
        private byte _singlebargraphDirection;
        /// <summary>
        /// Direction codes matching the values kept in _singlebargraphDirection. The constructor
        /// uses Left_To_Right for fixed-grid products, while the drawing code compares against the
        /// literal numbers.
        /// </summary>
        int Left_To_Right = 0;
        int Right_To_Left = 1;
        int Bottom_To_Top = 2;
        int Top_To_Bottom = 3;
        /// <summary>
        /// Encoding of constant limit values in the binary record: 4 means a 4-byte float, 1 a
        /// signed 32-bit integer, and anything else an unsigned 32-bit integer. Only the low nibble
        /// of its byte holds this value; the upper bits carry the two tag flags.
        /// </summary>
        private byte _singlebargraphDataType;
        /// <summary>
        /// Value range of the bar, 0 to 100 by default. DrawScales spreads the labels between these
        /// two values. The binary record stores them as constants unless the matching tag flag is
        /// 1.
        /// </summary>
        private double _singlebargraphMinPer;
        private double _singlebargraphMaxPer;
        /// <summary>
        /// Tag count, stored as a 2-byte word in the binary record and as TagCount in XML. It is
        /// carried through both formats but not used for drawing.
        /// </summary>
        private short _singlebargraphTagCount;
        private int _singlebargraphHeight;
        private int _singlebargraphWidth;
        /// <summary>
        /// Style, kept in the high nibble of the direction byte. A value of 1 makes SetTotalSize
        /// and convertApplication trim the longer side so that the box becomes square.
        /// </summary>
        private byte _singlebargraphStyle;
        /// <summary>
        /// Limit source flags, read and set through Minimum and Maximum. A value of 1 means the
        /// limit comes from a pair of 6-byte tag addresses. Otherwise a 4-byte constant from
        /// _singlebargraphMinPer or _singlebargraphMaxPer is stored.
        /// </summary>
        private byte _singlebargraphTagLowLimit;
        private byte _singlebargraphTagHighLimit;
        /// <summary>
        /// Shared counter behind ObjectCount. Each constructor pre-increments it, so the first
        /// instance created gets 1 and copies get fresh numbers rather than their source's.
        /// </summary>
        private static UInt32 _singlebargraphObjectID = 0;
        /// <summary>
        /// Tag IDs for the bar's minimum and maximum limits. IsShapeContainsTagID matches against
        /// them, and ConvertApplication resets them to the default register tag when they are
        /// listed.
        /// </summary>
        private int _singlebargraphHighLimitTagid;
        private int _singlebargraphLowLimitTagid;
        /// <summary>
        /// Direct and indirect 6-byte addresses for the limit tags. They are read and written only
        /// when the matching tag flag is 1.
        /// </summary>
        private TagData _sbargraphTagData;
        /// <summary>
        /// Tag name, which the copy constructor carries over and strTagName exposes. The
        /// constructors start it empty.
        /// </summary>
        string _strTagName = "";
        /// <summary>
        /// Selects how the high/low limit block is stored. Status 0 writes two 4-byte integer
        /// limits, and status 1 writes two pairs of 6-byte tag addresses.
        /// </summary>
        private byte _singleBargraphTagValueStatus;
        /// <summary>
        /// High/low limit values, 0 and 100 by default. SingleBarGraphLowLimitValue and
        /// MinPercentageLow both read and write the low value; SingleBarGraphHighLimitValue and
        /// MaxPercentageHigh both read and write the high value.
        /// </summary>
        private double _singleBarGraphLowLimitValue;
        private double _singleBarGraphHighLimitValue;
        /// <summary>
        /// Addresses for the high/low limit block, used when SingleBargraphTagValueStatus is 1.
        /// They are kept apart from _sbargraphTagData, which serves the bar range limits.
        /// </summary>
        private TagDataForHighLowLimit _tagDataForHighLowLimit;
        /// <summary>
        /// Tag IDs for the high/low limit block. IsShapeContainsTagID checks them, and
        /// ConvertApplicationHighLowRange resets them.
        /// </summary>
        private int _singleBarGraphHighRangeTagID;
        private int _singleBarGraphLowRangeTagID;
        /// <summary>
        /// When true, Write and SetTotalSize include the high/low limit block. When false, a single
        /// 0 byte stands in its place.
        /// </summary>
        private bool _isHighLowLimitSelected;
        /// <summary>
        /// Colours for the low and high limits. The binary record stores them as palette indices
        /// from GetColorIndex, and XML stores their ARGB value.
        /// </summary>
        public Color _shapeLowLimitColor = Color.Empty;
        public Color _shapeHighLimitColor = Color.Empty;

        /// <summary>
        /// ARGB pattern colour used on QT products. On those products Draw reloads the pattern
        /// colour from this field instead of from the palette index.
        /// </summary>
        private uint _singlebargraphPatternTrueColor;

        /// <summary>
        /// Font for values shown on the meter. ReadXML replaces it when the XML names a font
        /// family.
        /// </summary>
        private Font _showValueFont = new Font("Arial", 10f, FontStyle.Regular);
        /// <summary>
        /// Font for the scale labels. DrawScales measures the widest label with it to size the
        /// ticks.
        /// </summary>
        private Font _scaleFont = new Font("Arial", 10f, FontStyle.Regular);
        /// <summary>
        /// Colour of the scale label text. DrawScales builds a brush from it for each label.
        /// </summary>
        private Color _scaleTrueColor = Color.Blue;
        private Color _ShowValueTextTrueColor = Color.Black;

        /// <summary>
        /// Left edge of the inner band. Draw sets it for horizontal scales, and DrawScales
        /// overwrites it with a box edge for vertical ones.
        /// </summary>
        private int tx1InnerR;
        /// <summary>
        /// Top edge of the inner band. Draw sets it for vertical scales, and DrawScales overwrites
        /// it with a box edge for horizontal ones.
        /// </summary>
        private int ty1InnerR;
        /// <summary>
        /// Length of the inner band along the scale axis. DrawScales divides it into major
        /// intervals and stops ticking once the running offset passes it.
        /// </summary>
        private int innerRectWidth = 0;
        private int innerRectHeight = 0;
        private Rectangle InnerRect = new Rectangle();

        /// <summary>
        /// Exposes the double display minimum as a float, so precision beyond single precision is
        /// lost on read. The setter widens the value back to double.
        /// </summary>
        public float MinimumDispRange
        {
            get
            {
                return (Convert.ToSingle(_sMinDispRange));
            }
            set
            {
                _sMinDispRange = value;
            }
        }
        public float MaximumDispRange
        {
            get
            {
                return (Convert.ToSingle(_sMaxDispRange));
            }
            set
            {
                _sMaxDispRange = value;
            }
        }
        /// <summary>
        /// Returns and accepts the live array, not a copy, so callers edit the patch indices in
        /// place.
        /// </summary>
        public byte[] IndexOfColorPatch
        {
            get
            {
                return (_amIndexOfColorPatch);
            }
            set
            {
                _amIndexOfColorPatch = value;
            }
        }
        /// <summary>
        /// Returns and accepts the live array, like IndexOfColorPatch. Both arrays must keep at
        /// least the patch count in entries, because WriteXML indexes them with one counter.
        /// </summary>
        public double[] ColorRanges
        {
            get
            {
                return (_amColorRanges);
            }
            set
            {
                _amColorRanges = value;
            }
        }
        public byte NoOfColorPatches
        {
            get
            {
                return (_btNoOfColorPatches);
            }
            set
            {
                _btNoOfColorPatches = value;
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        /// <summary>
        /// Applies to horizontal layouts with ScaleProp 1. A value of 1 hangs the major ticks down
        /// from the top edge with labels below them; 0 raises them from the bottom edge with labels
        /// at the top.
        /// </summary>
        public byte ScaleMark_UpDown
        {
            get
            {
                return (_scaleMarkUpDown);
            }
            set
            {
                _scaleMarkUpDown = value;
            }
        }

        public byte GlowEffect
        {
            get
            {
                return (_glowEffect);
            }
            set
            {
                _glowEffect = value;
            }
        }

        /// <summary>
        /// Draw outlines the box with the line colour only when this is 1.
        /// </summary>
        public byte Border
        {
            get
            {
                return (_border);
            }
            set
            {
                _border = value;
            }
        }

        public bool Transparency
        {
            get
            {
                return (_aMeterTransparency);
            }
            set
            {
                _aMeterTransparency = value;
            }
        }

        public Font ShowValueFont
        {
            get
            {
                return (_showValueFont);
            }
            set
            {
                _showValueFont = value;
            }
        }

        public Font ScaleFont
        {
            get
            {
                return (_scaleFont);
            }
            set
            {
                _scaleFont = value;
            }
        }

        public Color ScaleTrueColor
        {
            get
            {
                return (_scaleTrueColor);
            }
            set
            {
                _scaleTrueColor = value;
            }
        }

        /// <summary>
        /// A value of 1 draws labels and shortens the ticks to leave room for them. Any other value
        /// skips the labels and draws major ticks across the whole box.
        /// </summary>
        public byte ScaleProp
        {
            get
            {
                return (_scale);
            }
            set
            {
                _scale = value;
            }
        }

        public byte ScaleStyle
        {
            get
            {
                return (_scaleStyle);
            }
            set
            {
                _scaleStyle = value;
            }
        }

        /// <summary>
        /// Applies to vertical layouts. A value of 1 puts the axis and ticks on the left and
        /// left-aligned labels on the right. A value of 0 puts right-aligned labels on the left,
        /// with the ticks and axis at the right edge.
        /// </summary>
        public byte ScaleMark
        {
            get
            {
                return (_scaleMark);
            }
            set
            {
                _scaleMark = value;
            }
        }

        public Color ShowValueTextTrueColor
        {
            get
            {
                return (_ShowValueTextTrueColor);
            }
            set
            {
                _ShowValueTextTrueColor = value;
            }
        }

        public byte ShowValueonMeter
        {
            get
            {
                return (_showValueonMeter);
            }
            set
            {
                _showValueonMeter = value;
            }
        }

        /// <summary>
        /// Number of major intervals. DrawScales divides both the value range and the band length
        /// by it, so 5 divisions over 0 to 100 give labels every 20.
        /// </summary>
        public byte MajorDivision
        {
            get
            {
                return (_btMajorDivision);
            }
            set
            {
                _btMajorDivision = value;
            }
        }
        /// <summary>
        /// Number of minor steps inside one major interval. In vertical layouts, 4 gives three
        /// minor ticks, because the step at the major tick itself is skipped.
        /// </summary>
        public byte MinorDivision
        {
            get
            {
                return (_btMinorDivision);
            }
            set
            {
                _btMinorDivision = value;
            }
        }
        /// <summary>
        /// ARGB colours of the major and minor ticks, stored as uint. DrawScales casts them back to
        /// int for Color.FromArgb.
        /// </summary>
        public uint MajorDivisionColour
        {
            get
            {
                return (_MajorDivisionColour);
            }
            set
            {
                _MajorDivisionColour = value;
            }
        }
        public uint MinorDivisionColour
        {
            get
            {
                return (_MinorDivisionColour);
            }
            set
            {
                _MinorDivisionColour = value;
            }
        }
        #endregion

        /// <summary>
        /// constructor 
        /// </summary>
        public Scale()
        {
            // Starts as a 10 by 10 box at the origin.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeID = DrawingObjects.SCALE;
            // Defaults are applied first, so the product-specific colour choices below override
            // them.
            SetDefaultProperties();
            // Reverse-colour products fill black and others a mid grey. _BGColor below gets the
            // palette index that goes with that choice.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
             _shapeFillColor  = Color.FromArgb(169, 169, 169);
            _shapeLineColor = Color.Black;
            _rectangleFillPattern = 0;
            // Palette indices written to the binary record, kept in step with the Color fields set
            // here.
            _shapeEV3Shape._FGColor = 0;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeEV3Shape._BGColor = 0;
            else
                _shapeEV3Shape._BGColor = 57;
            // Text-based products override the fill to black with palette index 0, whatever was
            // chosen above.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeEV3Shape._BGColor = 0;
                _shapeFillColor = Color.Black;
            }
            _rectanglePatternColor = 0;

            // Vertical, bottom to top, unless a fixed-grid product switches it to left to right
            // below.
            _singlebargraphDirection = 2;  //Bottom to Top by default

            _singlebargraphMinPer = 0.0;
            _singlebargraphMaxPer = 100.0;

            // Each of the four address arrays is 6 bytes, the length that Read and Write move for
            // each address.
            _sbargraphTagData = new TagData();
            _sbargraphTagData._sbargraphLowLimitTagDirectAddr = new byte[6];
            _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = new byte[6];
            _sbargraphTagData._sbargraphHighLimitTagDirectAddr = new byte[6];
            _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = new byte[6];

            for (int i = 0; i < 6; i++)
            {
                _sbargraphTagData._sbargraphLowLimitTagDirectAddr[i] = 0;
                _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i] = 0;
                _sbargraphTagData._sbargraphHighLimitTagDirectAddr[i] = 0;
                _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i] = 0;
            }
            // Second address set, used by the high/low limit block.
            _tagDataForHighLowLimit = new TagDataForHighLowLimit();
            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = new byte[6];
            
            for (int i = 0; i < 6; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i] = 0;
            }
            // High/low limit defaults. Read and ReadXML replace them when a block or column is
            // present.
            _singleBarGraphHighLimitValue = 100.0;
            _singleBarGraphLowLimitValue = 0.0;

            _shapeLineWidth = 1;
            // The counter is pre-incremented before being stored, so every instance, copies
            // included, gets a number one above the last.
            _singlebargraphObjectCount = ++_singlebargraphObjectID;

            // Marks the record as a single bar graph object in the shared shape header.
            _shapeEV3Shape._ObjectType = Convert.ToByte((int)ObjectType.schema_Single_Bar_Graph_Object);
           
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))
                _singlebargraphDirection = Convert.ToByte(Left_To_Right);

            _strTagName = "";
            // Outside factory screens, every tag ID starts at the default register tag and the
            // high/low block is off.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                HighLimitTagid = CommonConstants.DefaultRegTagId;
                LowLimitTagid = CommonConstants.DefaultRegTagId;
                SingleBarGraphHighRangeTagID = CommonConstants.DefaultRegTagId;
                SingleBarGraphLowRangeTagID = CommonConstants.DefaultRegTagId;
                _isHighLowLimitSelected = false;
            }
            // On QT products, Draw reloads colours from these ARGB fields. Mirroring the colours
            // chosen above into them makes Draw show those colours.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                _shapeFgTrueCol = (uint)_shapeLineColor.ToArgb();
                _singlebargraphPatternTrueColor = (uint)_shapePatternColor.ToArgb();
            }
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="pB">instance of the class scale</param>
        public Scale(Scale pB)
        {
            // Defaults are applied first, so every field not copied below keeps its default. Z
            // level and line width are reset rather than copied.
            SetDefaultProperties();
            _shapeTL.X = pB._shapeTL.X;
            _shapeTL.Y = pB._shapeTL.Y;
            _shapeBR.X = pB._shapeBR.X ;
            _shapeBR.Y = pB._shapeBR.Y;
            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID =  DrawingObjects.SCALE;
            // Display range and patch count come from the source. The patch arrays are cloned
            // further down.
            _sMinDispRange = pB._sMinDispRange;
            _sMaxDispRange=  pB._sMaxDispRange;
            NoOfColorPatches = pB.NoOfColorPatches;
            _scaleTrueColor = pB._scaleTrueColor;
            _ShowValueTextTrueColor = pB._ShowValueTextTrueColor;
            _MajorDivisionColour = pB._MajorDivisionColour;
            _MinorDivisionColour = pB._MinorDivisionColour;
            MajorDivision=   pB.MajorDivision;
            MinorDivision = pB.MinorDivision;
            GlowEffect = pB.GlowEffect;
            ShowValueonMeter = pB.ShowValueonMeter;
            Transparency = pB.Transparency;
            Border = pB.Border;
            ScaleProp = pB.ScaleProp;
           this.ScaleMark=pB.ScaleMark ;
           ScaleMark_UpDown = pB.ScaleMark_UpDown;
           ShapeBgTrueCol = pB.ShapeBgTrueCol;

            // The arrays are cloned, so editing this object's patches leaves the source untouched.
            // A null array in the source throws NullReferenceException here.
            _amIndexOfColorPatch = (byte[])pB._amIndexOfColorPatch.Clone();
            _amColorRanges = (double[])pB._amColorRanges.Clone();

            ShapeName=      pB.ShapeName ;
            // The serial number is new, not copied from pB.
            _singlebargraphObjectCount = ++_singlebargraphObjectID;

            _shapeLineColor = pB._shapeLineColor;
            _shapeFillColor = pB._shapeFillColor;
            _shapeBgTrueCol = pB._shapeBgTrueCol;
            _shapeFgTrueCol = pB._shapeFgTrueCol;
            _singlebargraphPatternTrueColor = pB._singlebargraphPatternTrueColor;
            _shapeGradientFillTrueColor = pB._shapeGradientFillTrueColor;
            _shapegradient = pB._shapegradient; _shapePatternColor = pB._shapePatternColor;

            _rectangleFillPattern = pB._rectangleFillPattern;
            _rectanglePatternColor = pB._rectanglePatternColor;

            // Bar direction, data type and range are copied here; Style is copied near the end
            // through its property.
            _singlebargraphDirection = pB._singlebargraphDirection;
            _singlebargraphDataType = pB._singlebargraphDataType;
            _singlebargraphMinPer = pB._singlebargraphMinPer;
            _singlebargraphMaxPer = pB._singlebargraphMaxPer;

            _shapeEV3Shape._ObjectType = Convert.ToByte((int)ObjectType.schema_Single_Bar_Graph_Object);

            _shapeEV3Shape = pB._shapeEV3Shape;

            // The address arrays are copied so this object keeps its own addresses.
            _sbargraphTagData = pB._sbargraphTagData;
            _sbargraphTagData._sbargraphLowLimitTagDirectAddr = (byte[])pB._sbargraphTagData._sbargraphLowLimitTagDirectAddr.Clone();
            _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = (byte[])pB._sbargraphTagData._sbargraphLowLimitTagIndirectAddr.Clone();
            _sbargraphTagData._sbargraphHighLimitTagDirectAddr = (byte[])pB._sbargraphTagData._sbargraphHighLimitTagDirectAddr.Clone();
            _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = (byte[])pB._sbargraphTagData._sbargraphHighLimitTagIndirectAddr.Clone();

            _singlebargraphHighLimitTagid = pB._singlebargraphHighLimitTagid;
            int temp;
            // When pasting into another instance, each tag ID is mapped through GetTagID;
            // otherwise IDs are copied as they are. The same check repeats for every tag ID below.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                temp = CommonConstants.GetTagID(_singlebargraphHighLimitTagid);
                _singlebargraphHighLimitTagid = temp;
            }
            _singlebargraphLowLimitTagid = pB._singlebargraphLowLimitTagid;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                temp = CommonConstants.GetTagID(_singlebargraphLowLimitTagid);
                _singlebargraphLowLimitTagid = temp;
            }
            _singlebargraphTagHighLimit = pB._singlebargraphTagHighLimit;
            _singlebargraphTagLowLimit = pB._singlebargraphTagLowLimit;
            _singleBarGraphHighLimitValue = pB._singleBarGraphHighLimitValue;
            _singleBarGraphLowLimitValue = pB._singleBarGraphLowLimitValue;
            _singleBarGraphHighRangeTagID = pB._singleBarGraphHighRangeTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                temp = CommonConstants.GetTagID(_singleBarGraphHighRangeTagID);
                _singleBarGraphHighRangeTagID = temp;
            }
            _singleBarGraphLowRangeTagID = pB._singleBarGraphLowRangeTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                temp = CommonConstants.GetTagID(_singleBarGraphLowRangeTagID);
                _singleBarGraphLowRangeTagID = temp;
            }
            _shapeLowLimitColor = pB._shapeLowLimitColor;
            _shapeHighLimitColor = pB._shapeHighLimitColor;
            _singleBargraphTagValueStatus = pB._singleBargraphTagValueStatus;
            // TagDataForHighLowLimit is a struct, so this copies its fields, but the arrays are
            // still the source's until each one is replaced by a clone on the next lines.
            _tagDataForHighLowLimit = pB._tagDataForHighLowLimit;
            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = (byte[])pB._tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit.Clone();
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = (byte[])pB._tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit.Clone();
            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = (byte[])pB._tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit.Clone();
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = (byte[])pB._tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit.Clone();
            _isHighLowLimitSelected = pB._isHighLowLimitSelected;

            // Animation settings are copied from pB.
            SetAnimation(pB);

            // The brush value is copied from pB. The brush type is derived again from the fill
            // pattern code: hatch when the code is above 0, solid otherwise.
            _shapeBrushValue = _rectangleFillPattern;
            _shapeBrushValue = pB._shapeBrushValue;
            if (_rectangleFillPattern > 0)
                _shapeBrushType = BrushType.Hatch;
            else
                _shapeBrushType = BrushType.Solid;

            // The indirect address tag ID goes through the same paste remapping as the limit tags.
            ShapeIdirectAddressTagID = pB.ShapeIdirectAddressTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                temp = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = temp;
            }
            
            Style = pB.Style;
            _strTagName = pB._strTagName;

        }



        /// <summary>
        /// Builds a scale from the corner coordinates exactly as given; they are not ordered here,
        /// and Draw swaps them when needed. Unlike the parameterless constructor, it leaves the tag
        /// IDs, the high/low flag and the QT ARGB colours at their field defaults.
        /// </summary>
        public Scale(int startX, int startY, int endX, int endY)
        {
            SetDefaultProperties();
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
           _shapeID = DrawingObjects.SCALE ;

          // Uses the shared default name for scale objects.
          ShapeName = CommonConstants.strScaleObj;

            _shapeEV3Shape._ObjectType = Convert.ToByte((int)ObjectType.schema_Single_Bar_Graph_Object);
          
            _shapeLineColor = Color.Black;
            // Reverse-colour products fill black and others red. Text-based products are then
            // forced to black just after.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
             _shapeFillColor = Color.FromArgb(240, 0, 0);
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID) || CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFillColor = Color.Black; 
            }
            _rectangleFillPattern = 0;
            _rectanglePatternColor = 0;

            _singlebargraphDirection = 2; //Bottom to Top by default

            _singlebargraphMinPer = 0.0;
            _singlebargraphMaxPer = 100.0;
            _singleBarGraphHighLimitValue = 100.0;
            _singleBarGraphLowLimitValue = 0.0;
            // _sbargraphTagData is a struct field, so it needs no new here; only its four arrays
            // are allocated.
            _sbargraphTagData._sbargraphLowLimitTagDirectAddr = new byte[6];
            _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = new byte[6];
            _sbargraphTagData._sbargraphHighLimitTagDirectAddr = new byte[6];
            _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                _sbargraphTagData._sbargraphLowLimitTagDirectAddr[i] = 0;
                _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i] = 0;
                _sbargraphTagData._sbargraphHighLimitTagDirectAddr[i] = 0;
                _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i] = 0;
            }
            _tagDataForHighLowLimit = new TagDataForHighLowLimit();
            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit[i] = 0;
                _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i] = 0;
            }
            

            _singlebargraphObjectCount = ++_singlebargraphObjectID;
            _strTagName = "";
        }

        /// <summary>
        /// Resets look and range to defaults: scale colours, 5 major and 4 minor divisions, border
        /// off, transparency on, a display range of 0 to 500 and five colour patches. Every
        /// constructor calls it first, so later assignments override it.
        /// </summary>
        public void SetDefaultProperties()
        {
            _scaleTrueColor = Color.FromArgb(255, 135, 206, 235);
            _ShowValueTextTrueColor = Color.FromArgb(255, 0, 128, 0);
            _MajorDivisionColour = (uint)Color.FromArgb(255,0,204,255).ToArgb();
            _MinorDivisionColour = (uint)Color.FromArgb(255,51,153,102).ToArgb();
            MajorDivision = Convert.ToByte(5);
            MinorDivision = Convert.ToByte(4);
            GlowEffect = 1;
            ShowValueonMeter = 1;
            Transparency =  Convert.ToBoolean( 1);
            Border = 0;
            ScaleProp = 1;
            this.ScaleMark=0;
            ScaleMark_UpDown = 0;
            ShapeBgTrueCol = (uint)Color.FromArgb(255,128,255,255).ToArgb();
             _sMinDispRange = 0;
             _sMaxDispRange = 500;
             // The count is set before the arrays are sized from it. The fixed writes to indices 0
             // to 4 below need it to be at least 5.
             NoOfColorPatches = 5;
             _amIndexOfColorPatch = new byte[_btNoOfColorPatches];
             _amColorRanges = new double[_btNoOfColorPatches];
             _amColorRanges[0] = 0;
             _amColorRanges[1] = 100;
             _amColorRanges[2] = 200;
             _amColorRanges[3] = 300;
             _amColorRanges[4] = 400;

             // Palette index for each patch. Reverse-colour products give every patch the same
             // index.
             if (!CommonConstants.ProductDataInfo.IsColorReverse)
             {
                 _amIndexOfColorPatch[0] = 236;
                 _amIndexOfColorPatch[1] = 160;
                 _amIndexOfColorPatch[2] = 026;
                 _amIndexOfColorPatch[3] = 124;
                 _amIndexOfColorPatch[4] = 057;
             }
             else
             {
                 _amIndexOfColorPatch[0] = 015;
                 _amIndexOfColorPatch[1] = 015;
                 _amIndexOfColorPatch[2] = 015;
                 _amIndexOfColorPatch[3] = 015;
                 _amIndexOfColorPatch[4] = 015;
             }
        }
        /// <summary>
        /// Used to read objects of type Scale.
        /// </summary>
        /// <param name="pfilestream">pointer to file.</param>
        public override void Read(FileStream pfilestream)
        {
            // Fields are read in this order: animation data, the indirect address tag, the fill
            // pattern byte, the pattern colour byte, a style/direction byte, a flags/data-type
            // byte, the low limit, the high limit, a 2-byte tag count, and then, when the read
            // version allows, the high/low limit block. Write produces the same order, so the two
            // must change together.
            ReadAnimation(pfilestream);

            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            _rectangleFillPattern = Convert.ToByte(pfilestream.ReadByte());
            _rectanglePatternColor = Convert.ToByte(pfilestream.ReadByte());

            // Both packed bytes are read before unpacking, because the limit readers below need
            // the data type and the tag flags.
            _singlebargraphDirection = Convert.ToByte(pfilestream.ReadByte());
            _singlebargraphDataType = Convert.ToByte(pfilestream.ReadByte());

            // The high nibble is the style and the low nibble the direction, so 0x12 gives style 1
            // and direction 2.
            _singlebargraphStyle = Convert.ToByte(_singlebargraphDirection >> 4);
            _singlebargraphDirection = Convert.ToByte(_singlebargraphDirection & 0x0F);

            // Bit 4 is the low-limit tag flag, everything above bit 4 is the high-limit flag, and
            // the low nibble is the data type. For example, 0x34 gives low flag 1, high flag 1 and
            // data type 4.
            _singlebargraphTagLowLimit = Convert.ToByte((_singlebargraphDataType >> 4) & 0x01);
            _singlebargraphTagHighLimit = Convert.ToByte(_singlebargraphDataType >> 5);

            _singlebargraphDataType = Convert.ToByte(_singlebargraphDataType & 0x0F);

            // The low limit is read before the high limit to match Write. Each one reads 12 bytes
            // of addresses or a 4-byte constant, depending on its flag.
            ReadLowLimitTag(pfilestream);
            ReadHighLimitTag(pfilestream);

            // Tag count, rebuilt from two bytes with MAKEWORD to match BREAKWORD in Write.
            _singlebargraphTagCount = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            // Records with a project read version below 122 carry no high/low block. For those,
            // the flag and limits keep their current values.
            if (CommonConstants.ProjectReadVersion >= 122)
            {
                
                Byte isHighLowLimitSelected = Convert.ToByte(pfilestream.ReadByte());
                if (isHighLowLimitSelected == 1)
                {
                    IsHighLowLimitSelected = true;
                    Byte tagValueStatusSelected = Convert.ToByte(pfilestream.ReadByte());
                    // Status 0 holds two 4-byte integers, the low limit then the high limit.
                    // RawDeserialize turns each into an int, which is stored through
                    // MinPercentageLow and MaxPercentageHigh.
                    if (tagValueStatusSelected == 0)
                    {
                        SingleBargraphTagValueStatus = 0;
                        byte[] arrayMinPerLow = new byte[4];
                        int value1low = 0;
                        pfilestream.Read(arrayMinPerLow, 0, 4);
                        value1low = (int)CommonConstants.RawDeserialize(arrayMinPerLow, value1low.GetType());
                        _singleBarGraphLowLimitValue = 0l;
                        this.MinPercentageLow = value1low; 
                        byte[] arrayMaxLimitHigh = new byte[4];
                        pfilestream.Read(arrayMaxLimitHigh, 0, 4);
                        _singleBarGraphHighLimitValue = 0l;
                        int value2high = 0;
                        value2high = (int)CommonConstants.RawDeserialize(arrayMaxLimitHigh, value2high.GetType());
                        this.MaxPercentageHigh = value2high;
                    }
                    else
                    {
                        // Status 1 holds the low address pair then the high address pair, 12 bytes
                        // each.
                        SingleBargraphTagValueStatus = 1;
                        ReadLowLimitTagLimit(pfilestream);
                        ReadHighLimitTagLimit(pfilestream);
                    }

                    // Limit colours are stored as single palette indices, and each ColorArray row
                    // supplies red, green and blue. An index outside the table throws
                    // IndexOutOfRangeException.
                    Byte lowLimitColor = Convert.ToByte(pfilestream.ReadByte());
                    ShapeLowLimitColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[lowLimitColor, 0],
                                                                                        CommonConstants.ProductDataInfo.ColorArray[lowLimitColor, 1],
                                                                                        CommonConstants.ProductDataInfo.ColorArray[lowLimitColor, 2]);

                    Byte highLimitColor = Convert.ToByte(pfilestream.ReadByte());
                    ShapeHighLimitColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[highLimitColor, 0],
                                                                                        CommonConstants.ProductDataInfo.ColorArray[highLimitColor, 1],
                                                                                        CommonConstants.ProductDataInfo.ColorArray[highLimitColor, 2]);

                }
                else
                {
                    IsHighLowLimitSelected = false;
                }
            }

            // Text-based products map palette index 0 to black and any other index to white.
            // Graphic products look the indices up in ColorArray.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductIdentifier) || CommonConstants.IsProductIsTextBased(CommonConstants.ProductIdentifier))
            {
                if (_shapeEV3Shape._FGColor == 0)
                    _shapeLineColor = Color.Black;
                else
                    _shapeLineColor = Color.White;

                if (_shapeEV3Shape._BGColor == 0)
                    _shapeFillColor = Color.Black;
                else
                    _shapeFillColor = Color.White;
            }
            else
            {
                _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
                _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
            }

            // On reverse-colour products the stored pattern colour byte is passed through
            // ReverseByte before the lookup.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
                if (CommonConstants.ProductDataInfo.ColorArray.Length < _rectanglePatternColor) _rectanglePatternColor = 0;
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);
            }
            else
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0],
                    CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1],
                    CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);
            // Turns the stored pattern code into the brush value used for drawing. Code 0 means a
            // solid brush, and any higher code a hatch.
            CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);
            if (_rectangleFillPattern > 0)
                _shapeBrushType = BrushType.Hatch;
            else
                _shapeBrushType = BrushType.Solid;
        }
       
        /// <summary>
        /// Used to write objects of type Scale.
        /// </summary>
        /// <param name="pfilestream">Pointer to file.</param>
        public override void Write(FileStream pfilestream)
        {
            // Writes the sequence that Read expects. Unlike Read, it always writes the high/low
            // flag byte and the block that follows it.
            WriteAnimation(pfilestream);

            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // The pattern code is recomputed from the current brush value first, so the byte
            // written reflects the brush in use.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(_shapeBrushValue, ref _rectangleFillPattern);
            else CommonConstants.SetPatternIndex(_shapeBrushValue, ref _rectangleFillPattern);
            pfilestream.WriteByte(_rectangleFillPattern);
            // The reversed colour is written, and the field is then passed through ReverseByte
            // again rather than staying in its stored form.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            pfilestream.WriteByte(_rectanglePatternColor);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);

            // Packs the style into the high nibble and the direction into the low nibble, so style
            // 1 with direction 3 gives 0x13.
            pfilestream.WriteByte(Convert.ToByte((Style << 4) | _singlebargraphDirection));
            // Packs the low flag into bit 4, the high flag into bit 5 and the data type into the
            // low nibble. Flags 1 and 1 with type 4 give 0x34, which Read unpacks back into the
            // same three values.
            pfilestream.WriteByte(Convert.ToByte((_singlebargraphTagLowLimit << 4) | (_singlebargraphTagHighLimit << 5) | _singlebargraphDataType));
            WriteLowLimitTag(pfilestream);
            WriteHighLimitTag(pfilestream);


            // Tag count as a 2-byte word built by BREAKWORD, matching MAKEWORD in Read.
            byte[] TempArray = new byte[2];
            CommonConstants.BREAKWORD(TempArray, _singlebargraphTagCount);
            pfilestream.Write(TempArray, 0, 2);

            // Block layout: a flag byte of 1, a status byte, then either two 4-byte integer limits
            // (status 0) or four 6-byte addresses (status 1), then the low and high colour index
            // bytes. SetTotalSize counts the same bytes.
            if (IsHighLowLimitSelected)
            {
                Byte isHighLowLimitSelected = 1;
                pfilestream.WriteByte(isHighLowLimitSelected);
                if (SingleBargraphTagValueStatus == 0)
                {
                    Byte tagValueStatus = 0;
                    pfilestream.WriteByte(tagValueStatus);
                    //low limit
                    byte[] minLowLimit = new byte[4];
                    // The limits are cast to int before serializing, which drops any fraction, so
                    // 12.7 is written as 12.
                    minLowLimit = CommonConstants.RawSerialize((int)this.MinPercentageLow);
                   pfilestream.Write(minLowLimit, 0, 4);
                    //high limit
                    byte[] maxHighLimit=new byte[4];
                    maxHighLimit = CommonConstants.RawSerialize((int)this.MaxPercentageHigh);
                    pfilestream.Write(maxHighLimit, 0, 4);
                }
                else
                {
                    Byte tagValueStatus = 1;
                    pfilestream.WriteByte(tagValueStatus);

                    WriteLowLimitTagLimit(pfilestream);
                    WriteHighLimitTagLimit(pfilestream);
                }

                // Colours are written as palette indices from GetColorIndex, which Read turns back
                // into colours through ColorArray.
                Byte lowLimitColorIndex = CommonConstants.GetColorIndex(ShapeLowLimitColor);
                pfilestream.WriteByte(lowLimitColorIndex);
                Byte highLimitColorIndex = CommonConstants.GetColorIndex(ShapeHighLimitColor);
                pfilestream.WriteByte(highLimitColorIndex);
            }
            else {
                Byte isHighLowLimitSelected = 0;
                pfilestream.WriteByte(isHighLowLimitSelected);
            }
        }


        /// <summary>
        /// Writes the high address pair, indirect first and then direct; ReadHighLimitTagLimit
        /// reads them back in that order. An array shorter than 6 bytes makes FileStream.Write
        /// throw ArgumentException.
        /// </summary>
        private void WriteHighLimitTagLimit(FileStream pfilestream)
        {
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit, 0, 6);
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit, 0, 6);
        }
        /// <summary>
        /// Writes the low address pair in the same indirect-then-direct order as the high pair.
        /// </summary>
        private void WriteLowLimitTagLimit(FileStream pfilestream)
        {
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit, 0, 6);
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit, 0, 6);
        }
        /// <summary>
        /// Reads two 6-byte groups into newly allocated arrays: the first becomes the indirect
        /// address and the second the direct one, matching WriteHighLimitTagLimit. One buffer is
        /// reused for both reads.
        /// </summary>
        private void ReadHighLimitTagLimit(FileStream pfilestream)
        {
            byte[] buffer = new byte[6];

            pfilestream.Read(buffer, 0, 6);

            int subLength = 6;
            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = new byte[6];
            for (int i = 0; i < subLength; i++)
            {
                _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i] = buffer[i];
            }

            subLength = 6;
            pfilestream.Read(buffer, 0, 6);
            for (int i = 0; i < subLength; i++)
            {
                _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit[i] = buffer[i];
            }
        }
        /// <summary>
        /// Works like ReadHighLimitTagLimit for the low pair: the first 6 bytes are the indirect
        /// address and the next 6 the direct one.
        /// </summary>
        private void ReadLowLimitTagLimit(FileStream pfilestream)
        {
            byte[] buffer = new byte[6];

            pfilestream.Read(buffer, 0, 6);

            int subLength = 6;
            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = new byte[6];
            for (int i = 0; i < subLength; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i] = buffer[i];
            }

            subLength = 6;
            pfilestream.Read(buffer, 0, 6);

            for (int i = 0; i < subLength; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit[i] = buffer[i];
            }
        }

        /// <summary>
        /// With the tag flag set, writes the direct then the indirect address, 12 bytes in all.
        /// Otherwise writes _singlebargraphMaxPer as a 4-byte value encoded by data type.
        /// ReadHighLimitTag mirrors each branch.
        /// </summary>
        private void WriteHighLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagHighLimit == 1)
            {
                pfilestream.Write(_sbargraphTagData._sbargraphHighLimitTagDirectAddr, 0, 6);
                pfilestream.Write(_sbargraphTagData._sbargraphHighLimitTagIndirectAddr, 0, 6);
            }

            else
            {
                // Type 4 stores the value as a 4-byte float through RawSerialize.
                if (_singlebargraphDataType == 4)
                {
                    byte[] LowlimitArray = new byte[4];
                    float a1 = Convert.ToSingle(_singlebargraphMaxPer);
                    LowlimitArray = CommonConstants.RawSerialize(a1);
                    pfilestream.Write(LowlimitArray, 0, LowlimitArray.Length);
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] LowlimitArray = new byte[4];
                    CommonConstants.BREAKINT(LowlimitArray, Convert.ToInt32(_singlebargraphMaxPer));
                    pfilestream.Write(LowlimitArray, 0, 4);
                }
                else
                {
                    // Other types store an unsigned integer through this class's BREAKINT.
                    // Convert.ToUInt32 throws OverflowException for a negative maximum.
                    byte[] LowlimitArray = new byte[4];
                    BREAKINT(LowlimitArray, Convert.ToUInt32(_singlebargraphMaxPer));
                    pfilestream.Write(LowlimitArray, 0, 4);
                }
            }
        }

        /// <summary>
        /// Low-limit counterpart of WriteHighLimitTag, written from _singlebargraphMinPer. Write
        /// calls it before the high limit.
        /// </summary>
        private void WriteLowLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagLowLimit == 1)
            {
                pfilestream.Write(_sbargraphTagData._sbargraphLowLimitTagDirectAddr, 0, 6);
                pfilestream.Write(_sbargraphTagData._sbargraphLowLimitTagIndirectAddr, 0, 6);
            }
            else
            {
                if (_singlebargraphDataType == 4)
                {
                    byte[] LowlimitArray = new byte[4];
                    float a1 = Convert.ToSingle(_singlebargraphMinPer);
                    LowlimitArray = CommonConstants.RawSerialize(a1);
                    pfilestream.Write(LowlimitArray, 0, LowlimitArray.Length);
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] LowlimitArray = new byte[4];
                    CommonConstants.BREAKINT(LowlimitArray, Convert.ToInt32(_singlebargraphMinPer));
                    pfilestream.Write(LowlimitArray, 0, 4);
                }
                else
                {
                    byte[] LowlimitArray = new byte[4];
                    // A negative minimum with a data type other than 1 or 4 makes Convert.ToUInt32
                    // throw OverflowException.
                    BREAKINT(LowlimitArray, Convert.ToUInt32(_singlebargraphMinPer));
                    pfilestream.Write(LowlimitArray, 0, 4);
                }
            }
        }

        /// <summary>
        /// Reads the high limit in the form WriteHighLimitTag wrote it, choosing the branch from
        /// the tag flag and data type already unpacked in Read.
        /// </summary>
        private void ReadHighLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagHighLimit == 1)
            {
                byte[] buffer = new byte[6];

                // The first 6 bytes are the direct address and the next 6 the indirect one. This
                // is the reverse of the order used by the block-limit readers.
                pfilestream.Read(buffer, 0, 6);

                int subLength = 6;
                _sbargraphTagData._sbargraphHighLimitTagDirectAddr = new byte[6];
                _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = new byte[6];
                for (int i = 0; i < subLength; i++)
                {
                    _sbargraphTagData._sbargraphHighLimitTagDirectAddr[i] = buffer[i];
                }

                subLength = 6;
                pfilestream.Read(buffer, 0, 6);
                for (int i = 0; i < subLength; i++)
                {
                    _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i] = buffer[i];
                }
            }
            else
            {
                // In the constant branch, type 4 is a float, type 1 a signed integer read through
                // MAKEINT, and any other type an unsigned integer read through MAKEUINT, each 4
                // bytes long.
                if (_singlebargraphDataType == 4)
                {
                    byte[] LowlimitArray = new byte[4];
                    float value1 = 0;
                    pfilestream.Read(LowlimitArray, 0, LowlimitArray.Length);
                    value1 = Convert.ToSingle(CommonConstants.RawDeserialize(LowlimitArray, value1.GetType()));
                    _singlebargraphMaxPer = value1;
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] LowlimitArray = new byte[4];
                    pfilestream.Read(LowlimitArray, 0, 4);
                    _singlebargraphMaxPer = CommonConstants.MAKEINT(LowlimitArray);
                }
                else
                {
                    byte[] LowlimitArray = new byte[4];
                    pfilestream.Read(LowlimitArray, 0, 4);
                    _singlebargraphMaxPer = CommonConstants.MAKEUINT(LowlimitArray);
                }
            }
        }

        /// <summary>
        /// Low-limit counterpart of ReadHighLimitTag, filling _singlebargraphMinPer or the low
        /// address pair. It must run first to follow the record order.
        /// </summary>
        private void ReadLowLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagLowLimit == 1)
            {
                byte[] buffer = new byte[6];

                pfilestream.Read(buffer, 0, 6);

                int subLength = 6;
                _sbargraphTagData._sbargraphLowLimitTagDirectAddr = new byte[6];
                _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = new byte[6];
                for (int i = 0; i < subLength; i++)
                {
                    _sbargraphTagData._sbargraphLowLimitTagDirectAddr[i] = buffer[i];
                }

                subLength = 6;
                pfilestream.Read(buffer, 0, 6);
                for (int i = 0; i < subLength; i++)
                {
                    _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i] = buffer[i];
                }
            }
            else
            {
                if (_singlebargraphDataType == 4)
                {
                    byte[] LowlimitArray = new byte[4];
                    float value = 0;
                    pfilestream.Read(LowlimitArray, 0, LowlimitArray.Length);
                    value = Convert.ToSingle(CommonConstants.RawDeserialize(LowlimitArray, value.GetType()));
                    _singlebargraphMinPer = value;
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] LowlimitArray = new byte[4];
                    pfilestream.Read(LowlimitArray, 0, 4);
                    _singlebargraphMinPer = CommonConstants.MAKEINT(LowlimitArray);
                }
                else
                {
                    byte[] LowlimitArray = new byte[4];
                    pfilestream.Read(LowlimitArray, 0, 4);
                    _singlebargraphMinPer = CommonConstants.MAKEUINT(LowlimitArray);
                }
            }
        }

        /// <summary>
        /// Used to display objects of type Scale.
        /// </summary>
        /// <param name="pG">Screen.</param>
        public override void Draw(Graphics pG)
        {
            // QT products keep colours as ARGB values, so each draw reloads the fill, line and
            // pattern colours from them, replacing palette-based colours set elsewhere.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFillColor = System.Drawing.Color.FromArgb((int)_shapeBgTrueCol);
                _shapeLineColor = System.Drawing.Color.FromArgb((int)_shapeFgTrueCol);
                _shapePatternColor = System.Drawing.Color.FromArgb((int)_singlebargraphPatternTrueColor);
            }
            int left = _shapeTL.X;
            int top = _shapeTL.Y;
            int right = _shapeBR.X;
            int bottom = _shapeBR.Y;
            long lo_size;

            // Orders the corners so that left is at most right and top at most bottom. A box
            // dragged from (50,40) to (10,5) becomes left 10, top 5, right 50, bottom 40.
            if (left > right)
            {
                lo_size = left;
                left = right; right = (int)lo_size;
            }
            if (top > bottom)
            {
                lo_size = top;
                top = bottom; bottom = (int)lo_size;
            }
            // The size is derived from the ordered corners and stored in the shared size fields.
            _shapeHeight = bottom - top;
            _shapeWidth = right - left;

            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;

            // Text-and-graphics products always draw a 1-pixel border.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeLineWidth = 1;
            }

            Rectangle rect;
            // The same rectangle serves as the border outline and as the gradient bounds.
            rect = new Rectangle(left, top, right - left, bottom - top);
            SolidBrush brushBorder = new SolidBrush(ShapeLineColor);
            if (Border == 1) pG.DrawRectangle(new Pen(brushBorder, _shapeLineWidth), rect);
            _singlebargraphHeight = bottom - top;
            _singlebargraphWidth = right - left;

            long yline;
            long xline;

            if (_singlebargraphMaxPer == 0.0)
                yline = Convert.ToInt64(_singlebargraphHeight);
            else
                yline = Convert.ToInt64(_singlebargraphHeight * (_singlebargraphMinPer / _singlebargraphMaxPer));
            if (_singlebargraphMaxPer == 0.0)
                xline = Convert.ToInt64(_singlebargraphWidth);
            else
                xline = Convert.ToInt64(_singlebargraphWidth * (_singlebargraphMinPer / _singlebargraphMaxPer));
            SolidBrush brushFill;
         
            // Gradient 0 fills with the solid fill colour, and gradient 1 fills with a linear
            // gradient from the fill colour to the gradient colour at 270 degrees. In both cases
            // nothing is filled while Transparency is true.
            if (ShapeGradient == 0)
            {
                if (!Transparency)
                {
                    using (brushFill = new SolidBrush(_shapeFillColor))
                    {
                        pG.FillRectangle(brushFill, left, top, _shapeWidth, _shapeHeight);
                    }
                }
                if(Border==1) pG.DrawRectangle(new Pen(brushBorder,_shapeLineWidth), rect);
      
                brushBorder.Dispose();
            }
            else if (ShapeGradient == 1)
            {
                if (!Transparency)
                {
                    using (LinearGradientBrush patternBrush = new LinearGradientBrush(rect, _shapeFillColor, _shapeGradientFillTrueColor, 270.0f, true))
                    {
                        pG.FillRectangle(patternBrush, left, top, _shapeWidth, _shapeHeight);
                    }
                }
                if (Border == 1) pG.DrawRectangle(new Pen(brushBorder, _shapeLineWidth), rect);
                brushBorder.Dispose();
            }

            #region add
            //Single Bar Graph
            if (_shapeWidth > 10 && _shapeHeight > 10)
            {
                // Scale marks are drawn only when the box is wider and taller than 10 pixels. The
                // inner band is the box shortened by a tenth along the scale axis and centred. For
                // a vertical box 205 high, 205*10/100 gives 20 in integer arithmetic, so the band
                // starts 10 below the top and is 185 long.
                if (Direction == 2 || Direction == 3)
                {
                    float height = _shapeHeight * 10 / 100;
                    ty1InnerR = top + (int)(height / 2);
                    innerRectHeight = (int)(_shapeHeight - height);
                }
                else
                {
                    float width = _shapeWidth * 10 / 100;
                    tx1InnerR = left + (int)(width / 2);
                    innerRectWidth = (int)(_shapeWidth - width);
                }
               
                // DrawScales reads the band fields just set, so it must come after them.
                DrawScales(pG);
            }
            //End Single Bar Graph
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(left);
            // Stores the ordered corners in the shape header as 16-bit values. Convert.ToInt16
            // throws OverflowException for values outside -32768 to 32767.
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(top);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(right);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(bottom);
            #endregion
        }

        /// <summary>
        /// Draws major ticks with labels, minor ticks and the axis line inside the band that Draw
        /// prepared. Labels step by valueDiff per major tick, starting from the maximum or the
        /// minimum depending on direction. Tick lengths leave room for the widest label, and each
        /// label is drawn only if its rectangle fits inside the box.
        /// </summary>
        private void DrawScales(Graphics pG)
        {
            int scaleLineLength = 2;
            float ScaleRange = 0.0f;
            float ScaleValue = 0.0f;
            string strScaleValue = "";
            float lineWidth = 3;
            float shorterLineWidth = 2;
            SizeF size;
            StringFormat stringFormat = System.Drawing.StringFormat.GenericDefault;


            // Value step between labels: a range of 0 to 100 with 5 major divisions gives 20.
            float valueDiff = (float)(_singlebargraphMaxPer - _singlebargraphMinPer) / (float)this.MajorDivision;
            float majorDiv_pixel;

            Color clrMajorDiv = Color.FromArgb((int)_MajorDivisionColour);
            Color clrMinorDiv = Color.FromArgb((int)MinorDivisionColour);
            float minorDivison;

            int lineLength = 0;
            int subtractionLength = 0;

            // Vertical label alignment: ScaleMark 0 right-aligns labels within their rectangle,
            // and other values left-align them.
            StringFormat s6 = new StringFormat();
            if (this.ScaleMark == 0)
                s6.Alignment = StringAlignment.Far; else s6.Alignment = StringAlignment.Near;


            using (Pen penMajorDiv = new Pen(clrMajorDiv, lineWidth))
            using (Pen penMinorDiv = new Pen(clrMinorDiv, shorterLineWidth))
            using (SolidBrush scaleBrush = new SolidBrush(ScaleTrueColor))
            {
            // In the vertical layout, ticks run down the band from ty1InnerR. ScaleProp picks the
            // left or right box edge as tx1InnerR.
            if (Direction == 2 || Direction == 3) //vertical meter
            {
                //Draw the point notches from top
                #region vertical meter
                if (ScaleProp == 1)
                    tx1InnerR = ShapeTL.X;
                else
                    tx1InnerR = ShapeBR.X;
                // The longer of the rounded maximum and minimum labels, with a "0" appended for
                // slack, sets the width reserved for labels. When both have the same length, the
                // minimum's label is used.
                string maxLabel = Math.Round(_singlebargraphMaxPer, 4).ToString();
                string minLabel = Math.Round(_singlebargraphMinPer, 4).ToString();
                string maxLabel1 = (maxLabel.Length > minLabel.Length) ? maxLabel : minLabel;
                size = pG.MeasureString(maxLabel1 + 0, ScaleFont, -1, StringFormat.GenericTypographic);
                if (ScaleProp == 1)
                {
                    // With labels, the ticks are shortened to leave room. A box 80 wide with
                    // labels 24 wide gives major ticks 46 long and minor ticks 42 long.
                    if (_shapeWidth > (Convert.ToInt32(size.Width) + 10))
                    {

                        lineLength = _shapeWidth - Convert.ToInt32(size.Width) - 10;
                        if (lineLength > 4)
                            subtractionLength = lineLength - 4;
                    }
                }
                else
                {
                    // Without labels, major ticks span the full width and minor ticks are 6 pixels
                    // shorter.
                    lineLength = _shapeWidth;
                    if (lineLength > 4)
                        subtractionLength = lineLength - 6;
                    
                }
                // Pixel spacing: a 185-pixel band with 5 major divisions gives 37 pixels per major
                // interval, and 4 minor divisions give 9.25 pixels per minor step.
                majorDiv_pixel = innerRectHeight / (float)this.MajorDivision;
                minorDivison = majorDiv_pixel / this.MinorDivision;

                // One pass per major tick, from offset 0 to the end of the band. In the example
                // above, 5 divisions draw 6 ticks, at offsets 0, 37, 74, 111, 148 and 185.
                while (ScaleRange <= innerRectHeight)
                {
                    int x1 = tx1InnerR;
                    int y1 = ty1InnerR + (int)Math.Round(ScaleRange);

                    if (ScaleProp == 1)
                    {
                        #region print value on the left
                        StringFormat format1 = StringFormat.GenericTypographic;
                        PointF p1 = new PointF();
                        // Direction 2 labels the top tick with the maximum and counts down;
                        // direction 3 starts at the minimum. Values are rounded to 4 decimals.
                        // With 0 to 100 and 5 divisions, direction 2 gives the labels 100, 80, 60,
                        // 40, 20 and 0.
                        if (Direction == 2)
                            strScaleValue = Math.Round(_singlebargraphMaxPer - ScaleValue, 4).ToString();
                        else strScaleValue = Math.Round(_singlebargraphMinPer + ScaleValue, 4).ToString();
                        pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        SizeF size1 = pG.MeasureString(strScaleValue, ScaleFont, -1, StringFormat.GenericTypographic);
                        // Label rectangles are centred vertically on the tick and sized from the
                        // widest-label measurement, not from each label's own size.
                        if (this.ScaleMark == 1) x1 = this.ShapeBR.X - Convert.ToInt32(size.Width);
                        if (this.ScaleMark == 1)
                            p1 = new PointF(x1, y1 - size.Height / 2);
                        else p1 = new PointF(x1, y1 - size.Height / 2);
                        RectangleF r1 = new RectangleF(p1.X, p1.Y, size.Width, size.Height);
                        if (this.ScaleMark == 1)
                        {
                            // A label is drawn only when its rectangle lies inside the box; labels
                            // near the edges are skipped rather than clipped.
                            if (p1.X >= this.ShapeTL.X && Convert.ToInt32(p1.X + size.Width) <= _shapeBR.X && p1.Y + size.Height < ShapeBR.Y && p1.Y >= ShapeTL.Y)
                                pG.DrawString(strScaleValue, ScaleFont, new SolidBrush(ScaleTrueColor), r1, s6);
                        }
                        else
                        {
                            if (p1.X < _shapeBR.X && Convert.ToInt32(p1.X + size.Width) < _shapeBR.X && p1.Y + size.Height < ShapeBR.Y && p1.Y > ShapeTL.Y)
                                pG.DrawString(strScaleValue, ScaleFont, new SolidBrush(ScaleTrueColor), r1, s6);
                        }
                        #endregion

                    }

                    // The label value advances once per major tick, after the label is drawn.
                    ScaleValue += valueDiff;

                    //draw lines in right side
                    if (ScaleProp == 1)
                    {
                        // With ScaleMark 1 the major tick runs rightwards from the left edge;
                        // otherwise it runs leftwards from the right edge. Either way it is
                        // lineLength long.
                        if (this.ScaleMark == 1)
                            x1 = tx1InnerR; else x1 = this.ShapeBR.X;
                        if (this.ScaleMark == 1)
                        {
                            pG.DrawLine(penMajorDiv, new Point(x1, y1), new Point(x1 + lineLength, y1));

                        }
                        else
                        {
                            pG.DrawLine(penMajorDiv, new Point(x1, y1), new Point(this.ShapeBR.X - (lineLength), y1));
                        }
                    }
                    else
                    {
                        // Without labels, the major tick crosses the full width.
                        x1 = this.ShapeTL.X;
                        pG.DrawLine(penMajorDiv, new Point(x1, y1), new Point(this.ShapeBR.X,y1));
                        
                    }

                    // Minor ticks are placed at fractions of one major spacing below the current
                    // tick. Offset 0 is skipped because it coincides with the major tick, and
                    // ticks past the end of the band are dropped. Offsets 9.25, 18.5 and 27.75
                    // round to 9, 18 and 28, because Math.Round takes halves to even.
                    for (float scaleLine = 0; scaleLine < majorDiv_pixel; scaleLine += minorDivison)
                    {
                        int shorterLineY = y1 + (int)Math.Round(scaleLine);
                        if (shorterLineY <= ty1InnerR + innerRectHeight && shorterLineY != y1)
                        {
                            if (ScaleProp == 1)
                            {
                                if (this.ScaleMark == 1)
                                {
                                    pG.DrawLine(penMinorDiv, new Point(x1, shorterLineY), new Point(x1 + subtractionLength, shorterLineY));

                                }
                                else
                                {
                                    pG.DrawLine(penMinorDiv, new Point(x1, shorterLineY), new Point(this.ShapeBR.X - (subtractionLength), shorterLineY));
                                }
                            }
                            else
                            {
                                if (this.ScaleMark == 1)
                                {
                                    pG.DrawLine(penMinorDiv, new Point(x1, shorterLineY), new Point(x1 + subtractionLength, shorterLineY));

                                }
                                else
                                {
                                    pG.DrawLine(penMinorDiv, new Point(this.ShapeBR.X, shorterLineY), new Point(this.ShapeBR.X - (subtractionLength), shorterLineY));
                                }
                            }
                        }
                    }
                    ScaleRange += majorDiv_pixel;
                }
                // The axis line runs along the band on the left edge for ScaleMark 1 and on the
                // right edge otherwise.
                if (this.ScaleMark == 1)
                    pG.DrawLine(penMajorDiv, new Point(this.ShapeTL.X, ty1InnerR), new Point(this.ShapeTL.X, ty1InnerR + innerRectHeight));
                else
                    pG.DrawLine(penMajorDiv, new Point(this.ShapeBR.X, ty1InnerR), new Point(this.ShapeBR.X, ty1InnerR + innerRectHeight));

                #endregion
            }

            else
            {
                //Right To Left And LeftToRight
                #region normal meter
                //Draw the point notches from bottom
                s6 = new StringFormat();

                // In the horizontal layout, labels are centred on their tick, and their vertical
                // alignment within the label rectangle follows ScaleMark_UpDown.
                s6.Alignment = StringAlignment.Center;
                if (ScaleMark_UpDown== 0)
                    s6.LineAlignment = StringAlignment.Near;
                else
                    s6.LineAlignment = StringAlignment.Far;
                // With labels, y1 starts at the top edge; without labels, it sits on the bottom
                // edge.
                if (ScaleProp == 1)
                    ty1InnerR = ShapeTL.Y;
                else
                    ty1InnerR = ShapeBR.Y;
                string maxLabel = Math.Round(_singlebargraphMaxPer, 4).ToString();
                string minLabel = Math.Round(_singlebargraphMinPer, 4).ToString();
                string maxLabel1 = (maxLabel.Length > minLabel.Length) ? maxLabel : minLabel;
                size = pG.MeasureString(maxLabel1 + 0, ScaleFont, -1, StringFormat.GenericTypographic);
                if (ScaleProp == 1)
                {
                    // Tick length leaves room for one label row plus 10 pixels. A box 60 high with
                    // labels 14 high gives major ticks 36 long and minor ticks 32 long.
                    if (_shapeHeight > (Convert.ToInt32(size.Height) + 10))
                    {
                        lineLength = _shapeHeight - Convert.ToInt32(size.Height) - 10;
                        if (lineLength > 4)
                            subtractionLength = lineLength - 4;
                    }
                }
                else
                {
                    // Without labels, major ticks span the full height and minor ticks are 6
                    // pixels shorter.
                    lineLength = _shapeHeight;
                    if (lineLength > 4)
                        subtractionLength = lineLength - 6;
                }
                // Pixel spacing along the band width, computed as in the vertical case.
                majorDiv_pixel = innerRectWidth / (float)this.MajorDivision;
                minorDivison = majorDiv_pixel / this.MinorDivision;

                while (ScaleRange <= innerRectWidth)
                {
                    int y1 = ty1InnerR;
                    int x1 = tx1InnerR + (int)Math.Round(ScaleRange);

                    if (ScaleProp == 1)
                    {
                        #region print value in the down side
                        StringFormat format1 = StringFormat.GenericTypographic;
                        PointF p1 = new PointF();
                        // Direction 1 labels the left tick with the maximum and counts down; every
                        // other horizontal direction starts at the minimum. These labels are not
                        // rounded.
                        if (Direction == 1)
                            strScaleValue = (_singlebargraphMaxPer - ScaleValue).ToString();
                        else strScaleValue = (_singlebargraphMinPer + ScaleValue).ToString();
                        pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        SizeF size1 = pG.MeasureString(strScaleValue, ScaleFont, -1, StringFormat.GenericTypographic);
                        // With ScaleMark_UpDown 1 the label starts 10 pixels below the end of the
                        // tick; otherwise it starts at y1. Either way the rectangle is centred
                        // horizontally on the tick.
                        if (ScaleMark_UpDown == 1)
                            p1 = new PointF(x1 - size.Width / 2, y1 + lineLength + 10);
                        else p1 = new PointF(x1 - size.Width / 2, y1);
                        RectangleF r1 = new RectangleF(p1.X, p1.Y, size.Width, size.Height);
                        if (ScaleMark_UpDown == 1)
                        {
                            // A label is drawn only when its rectangle fits inside the box, so
                            // labels at the edges are dropped.
                            if (p1.X + size.Width < _shapeBR.X && p1.Y + size.Height < ShapeBR.Y && p1.Y >= ShapeTL.Y)
                                pG.DrawString(strScaleValue, ScaleFont, new SolidBrush(ScaleTrueColor), r1, s6);
                        }
                        else
                        {
                            if (p1.X + size.Width < _shapeBR.X && p1.Y + size.Height < ShapeBR.Y && p1.Y >= ShapeTL.Y)
                                pG.DrawString(strScaleValue, ScaleFont, new SolidBrush(ScaleTrueColor), r1, s6);
                        }
                        #endregion
                    }
                    ScaleValue += valueDiff;

                    if (ScaleProp == 1)
                    {
                        //draw lines at in the top side
                        if (ScaleMark_UpDown == 1)
                        {
                            // With ScaleMark_UpDown 1 the major tick hangs down from y1; with 0 it
                            // rises from the bottom edge. Without labels it always rises from the
                            // bottom edge.
                            pG.DrawLine(penMajorDiv, new Point(x1, y1), new Point(x1, y1 + (lineLength)));
                        }
                        else
                        {
                            pG.DrawLine(penMajorDiv, new Point(x1, ShapeBR.Y), new Point(x1, ShapeBR.Y - lineLength));
                        }
                    }
                    else
                    {
                        pG.DrawLine(penMajorDiv, new Point(x1, ShapeBR.Y), new Point(x1, ShapeBR.Y -  lineLength));
                    }
                    // Minor ticks along one major spacing. Offset 0 is skipped, and ticks beyond
                    // the end of the band are dropped. The loop bound includes the full spacing,
                    // so the last step can fall on the next major tick's position.
                    for (float scaleLine = 0.0f; scaleLine <= majorDiv_pixel; scaleLine += minorDivison)
                    {
                        int shorterLineX = x1 + (int)Math.Round(scaleLine);
                        if (shorterLineX <= tx1InnerR + innerRectWidth && shorterLineX != x1)
                        {
                            if (ScaleProp == 1)
                            {
                                if (ScaleMark_UpDown == 1)
                                {
                                    pG.DrawLine(penMinorDiv, new Point(shorterLineX, y1), new Point(shorterLineX, y1 + subtractionLength));
                                }
                                else
                                {
                                    pG.DrawLine(penMinorDiv, new Point(shorterLineX, ShapeBR.Y), new Point(shorterLineX, ShapeBR.Y - (subtractionLength)));
                                }
                            }
                            else
                            {
                                if (ScaleMark_UpDown == 1)
                                {
                                    pG.DrawLine(penMinorDiv, new Point(shorterLineX, ShapeTL.Y), new Point(shorterLineX, ShapeTL.Y + (subtractionLength)));
                                }
                                else
                                {
                                    pG.DrawLine(penMinorDiv, new Point(shorterLineX, ShapeBR.Y), new Point(shorterLineX, ShapeBR.Y - (subtractionLength)));
                                }
                            }
                        }
                    }

                    // The baseline runs at the top edge for ScaleMark_UpDown 1 and at the bottom
                    // edge otherwise. It is drawn inside the loop, once per major tick, always
                    // along the same line.
                    if (ScaleMark_UpDown == 1)
                        pG.DrawLine(penMajorDiv, new Point(tx1InnerR, ShapeTL.Y), new Point(tx1InnerR + innerRectWidth, ShapeTL.Y));
                    else
                        pG.DrawLine(penMajorDiv, new Point(tx1InnerR, ShapeBR.Y), new Point(tx1InnerR + innerRectWidth, ShapeBR.Y));
                    ScaleRange += majorDiv_pixel;

                }
                #endregion
            }
            }
        }
        /// <summary>
        /// This method fills a line with color.
        /// </summary>
        /// <param name="pColor"></param>
        public override void SetFillColor(Color pColor)
        {
            // Stores the palette index that matches the colour, then lets the base class apply the
            // colour itself.
            FillColorIndex = GetColorIndex(pColor);
            base.SetFillColor(pColor);
        }

        /// <summary>
        /// This method sets a line color.
        /// </summary>
        /// <param name="pColor"></param>
        public override void SetLineColor(Color pColor)
        {
            // Stores the matching palette index for the line colour before the base class applies
            // it.
            LineColorIndex = GetColorIndex(pColor);
            base.SetLineColor(pColor);
        }

        /// <summary>
        /// This method sets a patternColor of the shape.
        /// </summary>
        /// <param name="pColor">color of the pattern of the shape.</param>
        public override void SetPatternColor(Color pColor)
        {
            // Stores the matching palette index for the pattern colour before the base class
            // applies it.
            PatternColorIndex = GetColorIndex(pColor);
            base.SetPatternColor(pColor);
        }

        /// <summary>
        /// This method fills a pattern value in the shape.
        /// </summary>
        /// <param name="pBrushType">pointer to Brush enumerator.</param>
        /// <param name="pBrushValue">Brush value.</param>
        public override void FillPattern(BrushType pBrushType, object pBrushValue)
        //If brush mode is "Enumarator" then call  -> FillPattern(BrushType.Enum, EnumFontColor);                       
        //If brush mode is "Byte"  then call -> FillPattern(BrushType.Byte, BrushValue as Byte);                       
        //If brush mode is "Solid" then call -> FillPattern(BrushType.Solid, BrushValue as Solid); 
        {
            // The base class applies the new brush first, and the stored pattern code is then
            // synced from it.
            base.FillPattern(pBrushType, pBrushValue);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(_shapeBrushValue, ref this._rectangleFillPattern);
            else CommonConstants.SetPatternIndex(_shapeBrushValue, ref this._rectangleFillPattern);
        }

        /// <summary>
        /// This method returns a pattern brush.
        /// </summary>
        /// <param name="pPattern">pattern value.</param>
        /// <returns></returns>
        public Object GetPatternBrush(Byte pPattern)
        {
            // Maps a pattern code to a brush value and brush type, using the QT code table on QT
            // products and the other table elsewhere. NOFILL gives a solid brush with value 0, and
            // every other listed code a hatch. An unlisted code leaves the previous brush value
            // and type unchanged and returns that value.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                switch ((PatternBrushQT)pPattern)
                {
                    case PatternBrushQT.NOFILL:
                        _shapeBrushValue = 0;
                        _shapeBrushType = BrushType.Solid;
                        break;

                    case PatternBrushQT.THREE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 16;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.ONE_WHITE_ONE_BLACK:
                        _shapeBrushValue = 12;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.HORIZONTAL:
                        _shapeBrushValue = 25;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.VERTICAL:
                        _shapeBrushValue = 24;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.CROSS:
                        _shapeBrushValue = 48;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.BACKWORD_DIAGONAL:
                        _shapeBrushValue = 3;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.DIAGONAL_CROSS:
                        _shapeBrushValue = 5;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.FORWORD_DIAGONAL:
                        _shapeBrushValue = 2;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.PERCENT20:
                        _shapeBrushValue = 8;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrushQT.PERCENT30:
                        _shapeBrushValue = 10;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }

                // Returns the brush value boxed as an object; FillPatternIndex stores it back into
                // _shapeBrushValue.
                return _shapeBrushValue;
            }
            else
            {
                switch ((PatternBrush)pPattern)
                {
                    case PatternBrush.NOFILL:
                        _shapeBrushValue = 0;
                        _shapeBrushType = BrushType.Solid;
                        break;

                    case PatternBrush.ONE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 14;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.THREE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 16;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.ONE_BLACK_THREE_WHITE:
                        _shapeBrushValue = 7;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.ONE_WHITE_ONE_BLACK:
                        _shapeBrushValue = 12;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.HORIZONTAL:
                        _shapeBrushValue = 25;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.VERTICAL:
                        _shapeBrushValue = 24;
                        _shapeBrushType = BrushType.Hatch;
                        break;

                    case PatternBrush.CROSS:
                        _shapeBrushValue = 48;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }

                return _shapeBrushValue;
            }
        }
        /// <summary>
        /// Used to set total size of the object type Scale.
        /// </summary>
        public override void SetTotalSize()
        {
            // Counts the bytes that Write adds after the shape header: four single bytes (fill
            // pattern, pattern colour, style/direction and flags/type), 12 or 4 for each limit, 2
            // for the tag count and 1 for the high/low flag, plus the optional block.
            int mySizePath = 0;
            int AnimationBytes = GetShapeAnimationBytes();
            mySizePath += 1;
            mySizePath += 1;
            mySizePath += 1;
            mySizePath += 1;
            // 12 bytes for a tag address pair and 4 for a constant, matching WriteLowLimitTag and
            // WriteHighLimitTag.
            if (_singlebargraphTagLowLimit == 1)
            {
                mySizePath += 6 + 6;
            }
            else
            {
                mySizePath += 2 + 2;
            }
            if (_singlebargraphTagHighLimit == 1)
            {
                mySizePath += 6 + 6;
            }
            else
            {
                mySizePath += 2 + 2;
            }
            mySizePath += 2;
            mySizePath += 1;
            
            // Block bytes: 1 for the status, then 8 for two integer limits or 24 for four
            // addresses, then 2 for the colour indices. With no tags and no block, the total is 4
            // + 4 + 4 + 2 + 1 = 15; with both tag pairs and an address block, it is 58.
            if (IsHighLowLimitSelected)
            {
                mySizePath += 1;
                
                if (SingleBargraphTagValueStatus == 0)
                {
                    mySizePath += 4+4;
                }
                else
                {
                    mySizePath += 6 + 6+6 + 6;
                }
                mySizePath += 2;
            }
            
            // Two sizes are stored: the screen object size leaves 4 bytes of the header struct
            // out, and the object size counts all of it. Convert.ToByte throws OverflowException
            // when a total exceeds 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte((Marshal.SizeOf(_shapeEV3Shape)) - 4 + (ShapeIndirectAddressTag.Length) + AnimationBytes + mySizePath);
            _shapeObjectSize = Convert.ToByte((Marshal.SizeOf(_shapeEV3Shape)) + (ShapeIndirectAddressTag.Length) + AnimationBytes + mySizePath);
            
            // Style 1 forces a square by trimming the longer side at the bottom-right corner, so
            // TL (0,0) with BR (100,60) becomes BR (60,60). getDrawData is then called with the
            // trimmed corners.
            if (Style == 1)
            {
                if (ShapeBR.X - ShapeTL.X < ShapeBR.Y - ShapeTL.Y)
                    _shapeBR.Y = _shapeBR.Y - ((ShapeBR.Y - ShapeTL.Y) - (ShapeBR.X - ShapeTL.X));
                else if (ShapeBR.X - ShapeTL.X > ShapeBR.Y - ShapeTL.Y)
                    _shapeBR.X = _shapeBR.X - ((ShapeBR.X - ShapeTL.X) - (ShapeBR.Y - ShapeTL.Y));
                getDrawData();
            }
        }

        /// <summary>
        /// After the base conversion, Style 1 boxes are squared again in the same way as in
        /// SetTotalSize. The method always returns 0.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            if (Style == 1)
            {
                if (ShapeBR.X - ShapeTL.X < ShapeBR.Y - ShapeTL.Y)
                    _shapeBR.Y = _shapeBR.Y - ((ShapeBR.Y - ShapeTL.Y) - (ShapeBR.X - ShapeTL.X));
                else if (ShapeBR.X - ShapeTL.X > ShapeBR.Y - ShapeTL.Y)
                    _shapeBR.X = _shapeBR.X - ((ShapeBR.X - ShapeTL.X) - (ShapeBR.Y - ShapeTL.Y));
            }
            return 0;
        }

        /// <summary>
        /// This method checks whether the following tagid is 
        /// contained by the obect
        /// </summary>
        /// <param name="piTagID"> tagid of the screen</param>
        /// <returns>true  condition if successfull</returns>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Checks animation, then the shape's direct and indirect address tags, then the bar
            // range limit tags, then the high/low limit tags, stopping at the first match.
            bool retValue = false;
            retValue = IsAnimationContainsTagID(piTagID);
            if (!retValue)
            {
                retValue = IsDirIndAddressContainsTagID(piTagID);
                if (!retValue)
                    retValue = IsDirIndAddressContainsTagIDMinOrMax(piTagID);
                 if (!retValue)
                    retValue = IsDirIndAddressContainsTagIDMinOrMaxLimit(piTagID);
            }

            return retValue;
        }

        /// <summary>
        /// True when the ID matches either bar range limit tag.
        /// </summary>
        private bool IsDirIndAddressContainsTagIDMinOrMax(int piTagID)
        {
            if (_singlebargraphLowLimitTagid == piTagID || _singlebargraphHighLimitTagid == piTagID)
                return true;
            else return false;
        }
       

        /// <summary>
        /// Copies into the existing 6-byte array. A source longer than 6 bytes throws
        /// ArgumentException, and a shorter one overwrites only the leading bytes.
        /// </summary>
        public void SetLowLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_sbargraphTagData._sbargraphLowLimitTagIndirectAddr, 0);
        }
        public void SetLowLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_sbargraphTagData._sbargraphLowLimitTagDirectAddr, 0);
        }

        public void SetHighLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_sbargraphTagData._sbargraphHighLimitTagIndirectAddr, 0);
        }
        public void SetHighLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_sbargraphTagData._sbargraphHighLimitTagDirectAddr, 0);
        }

        /// <summary>
        /// Resets any bar range limit tag ID that appears in the conversion list to the default
        /// register tag.
        /// </summary>
        public void ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            if (lstConvertAppTagId.Contains(_singlebargraphHighLimitTagid))
            { _singlebargraphHighLimitTagid = CommonConstants.DefaultRegTagId; }

            if (lstConvertAppTagId.Contains(_singlebargraphLowLimitTagid))
            { _singlebargraphLowLimitTagid = CommonConstants.DefaultRegTagId; }

        }


        /// <summary>
        /// Returns a fresh 6-byte copy, so callers cannot change the stored address through it.
        /// </summary>
        public byte[] GetLowLimitIndirectAddBytes()
        {
            byte[] retValue = new byte[6];
            for (int i = 0; i < retValue.Length; i++)
                retValue[i] = _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i];
            return retValue;
        }
        public byte[] GetHighLimitIndirectAddBytes()
        {
            byte[] retValue = new byte[6];
            for (int i = 0; i < retValue.Length; i++)
                retValue[i] = _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i];
            return retValue;
        }

        /// <summary>
        /// True when the ID matches either high/low limit tag.
        /// </summary>
        private bool IsDirIndAddressContainsTagIDMinOrMaxLimit(int piTagID)
        {
            if (_singleBarGraphLowRangeTagID == piTagID || _singleBarGraphHighRangeTagID == piTagID)
                return true;
            else return false;
        }
        /// <summary>
        /// Follows the same copy rules as SetLowLimitDirectAddressBytes, for the high/low block
        /// addresses.
        /// </summary>
        public void SetLowLimitDirectAddressBytesLimit(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit, 0);
        }
        public void SetLowLimitIndirectAddressBytesLimit(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit, 0);
        }

        public void SetHighLimitIndirectAddressBytesLimit(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit, 0);
        }

        public void SetHighLimitDirectAddressBytesLimit(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit, 0);
        }
        /// <summary>
        /// High/low counterpart of ConvertApplication: listed range tag IDs fall back to the
        /// default register tag.
        /// </summary>
        public void ConvertApplicationHighLowRange(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            if (lstConvertAppTagId.Contains(_singleBarGraphHighRangeTagID))
            { _singleBarGraphHighRangeTagID = CommonConstants.DefaultRegTagId; }

            if (lstConvertAppTagId.Contains(_singleBarGraphLowRangeTagID))
            { _singleBarGraphLowRangeTagID = CommonConstants.DefaultRegTagId; }

        }

        /// <summary>
        /// Returns a fresh 6-byte copy of the stored address.
        /// </summary>
        public byte[] GetLowLimitIndirectAddBytesLimit()
        {

            byte[] retValue = new byte[6];
            for (int i = 0; i < retValue.Length; i++)
                retValue[i] = _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i];
            return retValue;
        }
        public byte[] GetHighLimitIndirectAddBytesLimit()
        {
            byte[] retValue = new byte[6];
            for (int i = 0; i < retValue.Length; i++)
                retValue[i] = _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i];
            return retValue;
        }
        /// <summary>
        /// Used for BrightnessControlBar
        /// </summary>
        public void SetBrightnessCntrlBarGraphColor()
        {
            // Changes only the fill colour. On QT products Draw reloads the fill from
            // _shapeBgTrueCol, which this method leaves unchanged.
            _shapeFillColor = Color.Red;
        }

        #region properties
        /// <summary>
        /// To get ObjectCount property.
        /// </summary>
        public UInt32 ObjectCount
        {
            get
            {
                return _singlebargraphObjectCount;
            }
        }

        /// <summary>
        /// To get or set FillPatternIndex property
        /// </summary>
        public byte FillPatternIndex
        {
            get
            {
                return _rectangleFillPattern;
            }

            // Sets the brush value and type from the code through GetPatternBrush, then stores the
            // code itself.
            set
            {
                _shapeBrushValue = GetPatternBrush(value);
                _rectangleFillPattern = value;
            }
        }


        /// <summary>
        /// To get or set PatternColorIndex property
        /// </summary>
        public Byte PatternColorIndex
        {
            get
            {
                return _rectanglePatternColor;
            }

            // Looks the index up in ColorArray. An index outside the table throws before the
            // stored index changes.
            set
            {
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0],
                                          CommonConstants.ProductDataInfo.ColorArray[value, 1],
                                          CommonConstants.ProductDataInfo.ColorArray[value, 2]);
                _rectanglePatternColor = value;
            }
        }

        /// <summary>
        /// To get or set DataType Property.
        /// </summary>
        public byte DataType
        {
            get
            {
                return _singlebargraphDataType;
            }

            set
            {
                _singlebargraphDataType = value;
            }
        }
        public double SingleBarGraphLowLimitValue
        {
            get
            {
                return (_singleBarGraphLowLimitValue);
            }
            set
            {
                _singleBarGraphLowLimitValue = value;
            }
        }
        public double SingleBarGraphHighLimitValue
        {
            get
            {
                return (_singleBarGraphHighLimitValue);
            }
            set
            {
                _singleBarGraphHighLimitValue = value;
            }
        }
        public byte SingleBargraphTagValueStatus
        {
            get
            {
                return (_singleBargraphTagValueStatus);
            }

            set
            {
                _singleBargraphTagValueStatus = value;
            }
        }
        public bool IsHighLowLimitSelected
        {
            get
            {
                return (_isHighLowLimitSelected);
            }

            set
            {
                _isHighLowLimitSelected = value;
            }
        }
       
        public Color ShapeLowLimitColor
        {
            get
            {
                return (_shapeLowLimitColor);
            }

            set
            {
                _shapeLowLimitColor = value;
            }
        }
        public Color ShapeHighLimitColor
        {
            get
            {
                return (_shapeHighLimitColor);
            }

            set
            {
                _shapeHighLimitColor = value;
            }
        }
        public int SingleBarGraphHighRangeTagID
        {
            get
            {
                return (_singleBarGraphHighRangeTagID);
            }

            set
            {
                _singleBarGraphHighRangeTagID = value;
            }
        }
        public int SingleBarGraphLowRangeTagID
        {
            get
            {
                return (_singleBarGraphLowRangeTagID);
            }

            set
            {
                _singleBarGraphLowRangeTagID = value;
            }
        }
        /// <summary>
        /// Shares its backing field with SingleBarGraphHighLimitValue, so reads and writes through
        /// either name affect the same value.
        /// </summary>
        public double MaxPercentageHigh
        {
            get
            {
                return (_singleBarGraphHighLimitValue);
            }

            set
            {
                _singleBarGraphHighLimitValue = value;
            }
        }

        /// <summary>
        /// Shares its backing field with SingleBarGraphLowLimitValue.
        /// </summary>
        public double MinPercentageLow
        {
            get
            {
                return (_singleBarGraphLowLimitValue );
            }

            set
            {
                _singleBarGraphLowLimitValue = value;
            }
        }

        /// <summary>
        /// To get or set Minimum Property
        /// </summary>
        public byte Minimum
        {
            // Returns the low-limit tag flag, not a numeric minimum; MinPercentage holds the value
            // itself.
            get
            {
                return _singlebargraphTagLowLimit;
            }

            set
            {
                _singlebargraphTagLowLimit = value;
            }
        }

        /// <summary>
        /// To get or set Maximum Property
        /// </summary>
        public byte Maximum
        {
            // Returns the high-limit tag flag; MaxPercentage holds the value itself.
            get
            {
                return _singlebargraphTagHighLimit;
            }

            set
            {
                _singlebargraphTagHighLimit = value;
            }
        }

        /// <summary>
        /// To get or set LowLimitTagid Property
        /// </summary>
        public int LowLimitTagid
        {
            get
            {
                return _singlebargraphLowLimitTagid;
            }

            set
            {
                _singlebargraphLowLimitTagid = value;
            }
        }

        /// <summary>
        /// To get or set HighLimitTagid Property
        /// </summary>
        public int HighLimitTagid
        {
            get
            {
                return _singlebargraphHighLimitTagid;
            }

            set
            {
                _singlebargraphHighLimitTagid = value;
            }
        }


        public byte[] SBHighLimitDirectAddressTag
        {
            // Returns the live array held in the TagData struct, so writing through it changes the
            // stored address.
            get
            {
                return _sbargraphTagData._sbargraphHighLimitTagDirectAddr;
            }
            set
            {
                _sbargraphTagData._sbargraphHighLimitTagDirectAddr = value;
            }
        }

        public byte[] SBHighLimitIndirectAddressTag
        {
            get
            {
                return _sbargraphTagData._sbargraphHighLimitTagIndirectAddr;
            }
            set
            {
                _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = value;
            }
        }

        public byte[] SBLowLimitDirectAddressTag
        {
            get
            {
                return _sbargraphTagData._sbargraphLowLimitTagDirectAddr;
            }
            set
            {
                _sbargraphTagData._sbargraphLowLimitTagDirectAddr = value;
            }
        }

        public byte[] SBLowLimitIndirectAddressTag
        {
            get
            {
                return _sbargraphTagData._sbargraphLowLimitTagIndirectAddr;
            }
            set
            {
                _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = value;
            }
        }
        /// <summary>
        /// To get or set MaxPercentage property
        /// </summary>
        public double MaxPercentage
        {
            // Maximum value of the bar, which also becomes the top or left label depending on
            // direction.
            get
            {
                return _singlebargraphMaxPer;
            }

            set
            {
                _singlebargraphMaxPer = value;
            }
        }

        /// <summary>
        /// To get or set MinPercentage property
        /// </summary>
        public double MinPercentage
        {
            get
            {
                return _singlebargraphMinPer;
            }

            set
            {
                _singlebargraphMinPer = value;
            }
        }


        /// <summary>
        /// To for get or set LineColorIndex Property.
        /// </summary>
        public Byte LineColorIndex
        {

            // Derives the index from the current colour on every read instead of storing it.
            get
            {
                return GetColorIndex(_shapeLineColor);
            }
            set
            {
                _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0],
                                             CommonConstants.ProductDataInfo.ColorArray[value, 1],
                                             CommonConstants.ProductDataInfo.ColorArray[value, 2]);
            }
        }



        /// <summary>
        /// To for get or set FillColorIndex property.
        /// </summary>
        public Byte FillColorIndex
        {
            get
            {
                return GetColorIndex(_shapeFillColor);
            }
            set
            {
                _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[value, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[value, 2]);
            }
        }

        /// <summary>
        /// To get or set Direction Property.
        /// </summary>
        public byte Direction
        {
            get
            {
                return _singlebargraphDirection;
            }

            set
            {
                _singlebargraphDirection = value;
            }
        }


        /// <summary>
        /// To get or set Style Property.
        /// </summary>
        public byte Style
        {
            get
            {
                return _singlebargraphStyle;
            }

            set
            {
                _singlebargraphStyle = value;
            }
        }

        public string strTagName
        {
            get { return _strTagName; }
            set { _strTagName = value; }
        }
        /// <summary>
        /// Splits a 32-bit value into 4 bytes, lowest byte first, so 0x01020304 becomes 04, 03, 02,
        /// 01.
        /// </summary>
        public void BREAKINT(byte[] pTemparr, UInt32 pProperty)
        {
            pTemparr[3] = (byte)((pProperty & 0xFF000000) >> 24);
            pTemparr[2] = (byte)((pProperty & 0x00FF0000) >> 16);
            pTemparr[1] = (byte)((pProperty & 0x0000FF00) >> 8);
            pTemparr[0] = (byte)((pProperty & 0x000000FF));

        }

               public uint SinglebargraphPatternTrueColor
        {
            get
            {
                return (_singlebargraphPatternTrueColor);
            }

            set
            {
                _singlebargraphPatternTrueColor = value;
            }
        }
        #endregion

        #region XML read and write

        /// <summary>
        /// Appends this object to the per-type XML file under SavePath. An existing file is loaded
        /// and extended; otherwise the template is loaded with its rows cleared. One ObjInfo row
        /// holds the settings, PatchInfo gets one row per patch plus a closing row, and the whole
        /// data set is then written back.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {
            DataSet myDataSetLibFile = new DataSet();
            DataSet myDataSetTemp = new DataSet();
            // Template paths are built from the current working directory, and the file name is
            // the object type number plus the XML extension.
            string backgroundXmlFilePath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + Convert.ToString((int)ObjectType.schema_Single_Bar_Graph_Object) + CommonConstants.objectXMLFileExtension;
            string backgroundAnimationXmlFilePath = Directory.GetCurrentDirectory() + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.ObjectAnimationXMLFile;
            //Set File Path
            SavePath = SavePath + @"\" + Convert.ToString((int)ObjectType.schema_Single_Bar_Graph_Object) + CommonConstants.objectXMLFileExtension;

            DataTable animationDataTable = new DataTable();
            DataTable ObjinfoDataTable = new DataTable();
            DataTable patchInfoDataTable;
            if (File.Exists(SavePath))
            {
                myDataSetLibFile.ReadXml(SavePath);
                patchInfoDataTable = myDataSetLibFile.Tables["PatchInfo"];
                animationDataTable = myDataSetLibFile.Tables["Animation"];
                ObjinfoDataTable = myDataSetLibFile.Tables["ObjInfo"];
                // An existing file without an Animation table gets an empty copy of the template
                // table, but only when this object has animation to write.
                if (animationDataTable == null)
                {
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                    {
                        myDataSetTemp.ReadXml(backgroundAnimationXmlFilePath);
                        animationDataTable = myDataSetTemp.Tables["Animation"].Copy();
                        animationDataTable.Rows.Clear();
                        myDataSetLibFile.Tables.Add(animationDataTable);
                    }
                }

            }
            else
            {
                // For a new file, ObjInfo and PatchInfo come from the type template and Animation
                // from the animation template. All are emptied, so only rows from this save
                // remain.
                myDataSetLibFile.ReadXml(backgroundXmlFilePath);
                myDataSetTemp.ReadXml(backgroundAnimationXmlFilePath);
                animationDataTable = myDataSetTemp.Tables["Animation"].Copy();
                ObjinfoDataTable = myDataSetLibFile.Tables["ObjInfo"];
                animationDataTable.Rows.Clear();
                ObjinfoDataTable.Rows.Clear();
                myDataSetLibFile.Tables.Add(animationDataTable);
                patchInfoDataTable = myDataSetLibFile.Tables["PatchInfo"];
                patchInfoDataTable.Rows.Clear();
            }
            // Animation rows are written only for animation types 1 to 3 or colour animation 1.
            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                WriteAnimationXML(pfilestream, animationDataTable);

            DataRow ObjrInfoDataRow = ObjinfoDataTable.NewRow();
            DataRow RingPatchInfoDataRow;

            ObjrInfoDataRow["ObjID"] = ObjectID; 
           
            ObjrInfoDataRow["DTgID"] = ShapeDirectAddressTagID;
            ObjrInfoDataRow["IDTgID"] = ShapeIdirectAddressTagID;
            // The brush follows the pattern number; the column keeps the pattern number, which
            // ReadXML reads back.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.GetPatternIndexForQtProducts(ref _shapeBrushValue, (int)_rectangleFillPattern);
            else CommonConstants.GetPatternIndex(ref _shapeBrushValue, (int)_rectangleFillPattern);
            ObjrInfoDataRow["RectFillPtrn"] = _rectangleFillPattern ;
            // Non-QT products store the palette pattern index, passed through ReverseByte on
            // reverse-colour products; QT products store the ARGB value.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                ObjrInfoDataRow["RectPtrnColr"] = _singlebargraphPatternTrueColor ;
            }
            else
            {
                ObjrInfoDataRow["RectPtrnColr"] = _rectanglePatternColor;
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            }
            ObjrInfoDataRow["Style"] = Style;
            ObjrInfoDataRow["Dirtn"] = _singlebargraphDirection ;
            ObjrInfoDataRow["DType"] = _singlebargraphDataType;
            ObjrInfoDataRow["MinPer"] = _singlebargraphMinPer;
            ObjrInfoDataRow["MaxPer"] = _singlebargraphMaxPer ;
            ObjrInfoDataRow["LoLmt"] = _singlebargraphTagLowLimit ;
            ObjrInfoDataRow["HiLmt"] = _singlebargraphTagHighLimit;
            ObjrInfoDataRow["HiLmtTg"] = _singlebargraphHighLimitTagid;
            ObjrInfoDataRow["LoLmtTg"] = _singlebargraphLowLimitTagid ;
            ObjrInfoDataRow["TagCount"] = _singlebargraphTagCount;
            ObjrInfoDataRow["Gradient"] = ShapeGradient;
            ObjrInfoDataRow["GradientCol"] = (uint)ShapeGradientFillTrueColor.ToArgb();

            ObjrInfoDataRow["MajorDiv"] = MajorDivision;
            ObjrInfoDataRow["MinorDiv"] = MinorDivision;

            ObjrInfoDataRow["MinorDivColor"] = MinorDivisionColour;
            ObjrInfoDataRow["MajorDivColor"] = MajorDivisionColour;
            ObjrInfoDataRow["Scl"] = ScaleProp;
            ObjrInfoDataRow["SclMrk"] = ScaleMark;
            ObjrInfoDataRow["ShwVal"] = ShowValueonMeter;
            ObjrInfoDataRow["ShwValClr"] = (uint)ShowValueTextTrueColor.ToArgb();
            ObjrInfoDataRow["SclStyl"] = this.ScaleStyle;
            ObjrInfoDataRow["SclClr"] = (uint)ScaleTrueColor.ToArgb() ;
            ObjrInfoDataRow["SclMrkUpDwn"] = ScaleMark_UpDown;
            // A null unit leaves the column empty.
            if (Unit != null)
                ObjrInfoDataRow["Unt"] = Unit;
            ObjrInfoDataRow["GlwEfct"] = GlowEffect;
            ObjrInfoDataRow["Brdr"] = Border;
            ObjrInfoDataRow["Trans"] = Transparency;
           
            ObjrInfoDataRow["SclChrOfFaceNm"] = ScaleFont.FontFamily.Name.ToString();
            if (ScaleFont == null)
                getDrawData();
            ObjrInfoDataRow["SclFntSz"] = ScaleFont.Size;
            ObjrInfoDataRow["SclFntStyle"] = Convert.ToInt32((ScaleFont.Style)).ToString();

            ObjrInfoDataRow["ShowValFntChrOfFaceNm"] = ShowValueFont.FontFamily.Name.ToString();
            if (ShowValueFont == null)
                getDrawData();
            ObjrInfoDataRow["ShowValFntSz"] = ShowValueFont.Size;
            ObjrInfoDataRow["ShowValFntStyle"] = Convert.ToInt32((ShowValueFont.Style)).ToString();

            RingPatchInfoDataRow = patchInfoDataTable.NewRow();
            ObjrInfoDataRow["NoOfColrPatches"] = _btNoOfColorPatches;

            // Writes NoOfColorPatches + 1 rows. Rows 0 to n-1 take ColorRanges[i] and
            // IndexOfColorPatch[i], and row n takes _sMaxDispRange with the last patch's colour.
            // With the defaults, the ranges are 0, 100, 200, 300, 400 and 500, with the last two
            // rows sharing a colour.
            for (int i = 0; i <= _btNoOfColorPatches; i++)
            {
                RingPatchInfoDataRow = patchInfoDataTable.NewRow();
                if (i == _btNoOfColorPatches)
                {

                    RingPatchInfoDataRow["ObjID"] = ObjectID.ToString();
                    RingPatchInfoDataRow["PatchID"] = i.ToString();
                    RingPatchInfoDataRow["RngeIndx"] = _sMaxDispRange.ToString();
                    RingPatchInfoDataRow["ColrID"] = IndexOfColorPatch[i - 1].ToString();
                }
                else
                {
                    RingPatchInfoDataRow["ObjID"] = ObjectID.ToString();
                    RingPatchInfoDataRow["PatchID"] = i.ToString();
                    RingPatchInfoDataRow["RngeIndx"] = ColorRanges[i].ToString();
                    RingPatchInfoDataRow["ColrID"] = IndexOfColorPatch[i].ToString();
                }

                patchInfoDataTable.Rows.Add(RingPatchInfoDataRow);
            }
            ObjrInfoDataRow["LwLmtCLR"] = (uint)ShapeLowLimitColor.ToArgb();
            ObjrInfoDataRow["HiLmtCLR"] = (uint)ShapeHighLimitColor.ToArgb();
            ObjrInfoDataRow["EnbDsb"] = IsHighLowLimitSelected;
            // HiLmtVal holds the low limit and LowLmtVal the high limit. ReadXML reads them back
            // into the same properties, so the pair round-trips.
            ObjrInfoDataRow["HiLmtVal"] = MinPercentageLow;
            ObjrInfoDataRow["LowLmtVal"] = MaxPercentageHigh;
            ObjrInfoDataRow["LoLmtTgMin"] = SingleBarGraphLowRangeTagID;
            ObjrInfoDataRow["HiLmtTgMax"] = SingleBarGraphHighRangeTagID;

            ObjrInfoDataRow["ValTgSel"] = SingleBargraphTagValueStatus;
            
            ObjinfoDataTable.Rows.Add(ObjrInfoDataRow);
            ObjinfoDataTable.AcceptChanges();

            // WriteXml saves every table in the set, so rows from earlier saves kept in the loaded
            // file are written again alongside the new ones.
            myDataSetLibFile.WriteXml(SavePath);
            if(animationDataTable != null)animationDataTable.Dispose ();
            ObjinfoDataTable.Dispose();
        }

        /// <summary>
        /// Loads the object whose ObjID matches pObjID from the per-type XML file in pFilePath; if
        /// the file does not exist, the object is left unchanged. Animation rows, the patch count,
        /// the patch rows and then the ObjInfo settings are read in that order.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, Int32 pObjID)
        {
            DataSet myDataSetLibFile = new DataSet();
            pFilePath = pFilePath + @"\" + Convert.ToString((int)ObjectType.schema_Single_Bar_Graph_Object) + CommonConstants.objectXMLFileExtension;
            DataTable animationDataTable = new DataTable();
            DataTable ObjinfoDataTable = new DataTable();
            if (File.Exists(pFilePath))
            {
                // ObjectID is set first, because every Select filter below matches on it as a
                // string.
                ObjectID = Convert.ToUInt32(pObjID);
                myDataSetLibFile.ReadXml(pFilePath);
                if (myDataSetLibFile.Tables.Contains("Animation"))
                {
                    animationDataTable = myDataSetLibFile.Tables["Animation"];
                    // Only the first matching animation row is applied.
                    DataRow[] animationRow = animationDataTable.Select("ObjID = '" + ObjectID + "'");
                    if (animationRow.Length > 0)
                        ReadAnimationXML(pfilestream, animationRow[0]);
                }
                // The patch count (ObjInfo) is read first, because it sizes the patch rows read
                // below.
                if (myDataSetLibFile.Tables.Contains("ObjInfo") && myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("NoOfColrPatches"))
                {
                    DataRow[] countRows = myDataSetLibFile.Tables["ObjInfo"].Select("ObjID = '" + ObjectID + "'");
                    if (countRows.Length > 0)
                        _btNoOfColorPatches = Convert.ToByte(countRows[0]["NoOfColrPatches"]);
                }
                // Reads NoOfColorPatches + 1 rows, in table order, as WriteXML wrote them. Fewer
                // matching rows than that throws IndexOutOfRangeException. The resize then drops
                // the closing row, so each array ends with one entry per patch.
                if (myDataSetLibFile.Tables.Contains("PatchInfo"))
                {
                    DataTable PatchInfofiltDataTable;
                    DataRow[] resultDataRows;
                    PatchInfofiltDataTable = myDataSetLibFile.Tables["PatchInfo"];
                    resultDataRows = PatchInfofiltDataTable.Select("ObjID='" + ObjectID.ToString() + "'");
                    _amColorRanges = new double[_btNoOfColorPatches + 1];
                    _amIndexOfColorPatch = new byte[_btNoOfColorPatches + 1];
                    for (int i = 0; i <= _btNoOfColorPatches; i++)
                    {
                        ColorRanges[i] = Convert.ToDouble(resultDataRows[i]["RngeIndx"]);
                        IndexOfColorPatch[i] = Convert.ToByte(resultDataRows[i]["ColrID"]);
                    }
                    Array.Resize(ref _amColorRanges, ColorRanges.Length - 1);
                    Array.Resize(ref _amIndexOfColorPatch, IndexOfColorPatch.Length - 1);
                }

                if (myDataSetLibFile.Tables.Contains("ObjInfo"))
                {
                    uint uiLineColor, uiFillColor, uiPatternColor;
                    ObjinfoDataTable = myDataSetLibFile.Tables["ObjInfo"];
                    DataRow[] objInfoDataRow = ObjinfoDataTable.Select("ObjID = '" + ObjectID + "'");
                    if (objInfoDataRow.Length > 0)
                    {
                        // Tag IDs found in the old array tag list are replaced with the default
                        // register tag.
                        ShapeDirectAddressTagID = Convert.ToInt32(objInfoDataRow[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(objInfoDataRow[0]["IDTgID"]);
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                            ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                            ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;

                        _rectangleFillPattern = Convert.ToByte(objInfoDataRow[0]["RectFillPtrn"]);
                        // The pattern colour column holds an ARGB value on QT products and a
                        // palette index elsewhere, matching WriteXML.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            _singlebargraphPatternTrueColor = Convert.ToUInt32(objInfoDataRow[0]["RectPtrnColr"]);
                        else _rectanglePatternColor = Convert.ToByte(objInfoDataRow[0]["RectPtrnColr"]);
                        Style = Convert.ToByte(objInfoDataRow[0]["Style"]);
                        _singlebargraphDirection = Convert.ToByte(objInfoDataRow[0]["Dirtn"]);
                        _singlebargraphDataType = Convert.ToByte(objInfoDataRow[0]["DType"]);
                        _singlebargraphMinPer = Convert.ToDouble(objInfoDataRow[0]["MinPer"]);
                        _singlebargraphMaxPer = Convert.ToDouble(objInfoDataRow[0]["MaxPer"]);
                        // Columns absent from the file fall back to defaults: 0 for tag IDs, flags
                        // and status, Color.Empty for the limit colours, false for the block flag,
                        // and 0 and 100 for the limits.
                        if (ObjinfoDataTable.Columns.Contains("LoLmtTg"))
                        {
                            _singlebargraphLowLimitTagid = Convert.ToInt32(objInfoDataRow[0]["LoLmtTg"]);
                        }
                        else
                        {
                            _singlebargraphLowLimitTagid = 0;
                        }
                        if (ObjinfoDataTable.Columns.Contains("HiLmtTg"))
                        {
                            _singlebargraphHighLimitTagid = Convert.ToInt32(objInfoDataRow[0]["HiLmtTg"]);
                        }
                        else
                        {
                            _singlebargraphHighLimitTagid = 0;
                        }
                        if (ObjinfoDataTable.Columns.Contains("HiLmt"))
                        {
                            _singlebargraphTagHighLimit = Convert.ToByte(objInfoDataRow[0]["HiLmt"]);
                        }
                        else
                        {
                            _singlebargraphTagHighLimit = 0;
                        }
                        if (ObjinfoDataTable.Columns.Contains("LoLmt"))
                        {
                            _singlebargraphTagLowLimit = Convert.ToByte(objInfoDataRow[0]["LoLmt"]);
                        }
                        else
                        {
                            _singlebargraphTagLowLimit = 0;
                        }
                        if (ObjinfoDataTable.Columns.Contains("LwLmtCLR"))
                            ShapeLowLimitColor = Color.FromArgb((int)Convert.ToUInt32(objInfoDataRow[0]["LwLmtCLR"]));
                        else ShapeLowLimitColor = Color.Empty;

                        if (ObjinfoDataTable.Columns.Contains("HiLmtCLR"))
                            ShapeHighLimitColor = Color.FromArgb((int)Convert.ToUInt32(objInfoDataRow[0]["HiLmtCLR"]));
                        else ShapeHighLimitColor = Color.Empty;

                        if (ObjinfoDataTable.Columns.Contains("EnbDsb"))
                            IsHighLowLimitSelected = Convert.ToBoolean(objInfoDataRow[0]["EnbDsb"]);
                        else IsHighLowLimitSelected = false;

                        // HiLmtVal feeds the low limit and LowLmtVal the high limit, mirroring
                        // WriteXML.
                        if (ObjinfoDataTable.Columns.Contains("HiLmtVal"))
                            MinPercentageLow = Convert.ToDouble(objInfoDataRow[0]["HiLmtVal"]);
                        else MinPercentageLow = 0;

                        if (objInfoDataRow[0].Table.Columns.Contains("LowLmtVal"))
                            MaxPercentageHigh = Convert.ToDouble(objInfoDataRow[0]["LowLmtVal"]);
                        else MaxPercentageHigh =100;

                        if (ObjinfoDataTable.Columns.Contains("LoLmtTgMin"))
                            SingleBarGraphLowRangeTagID = Convert.ToInt32(objInfoDataRow[0]["LoLmtTgMin"]);
                        else SingleBarGraphLowRangeTagID = 0;

                        if (ObjinfoDataTable.Columns.Contains("HiLmtTgMax"))
                            SingleBarGraphHighRangeTagID = Convert.ToInt32(objInfoDataRow[0]["HiLmtTgMax"]);
                        else SingleBarGraphHighRangeTagID = 0;

                        if (ObjinfoDataTable.Columns.Contains("ValTgSel"))
                            SingleBargraphTagValueStatus = Convert.ToByte(objInfoDataRow[0]["ValTgSel"]);
                        else SingleBargraphTagValueStatus = 0;

                        // TagCount has no column check, so the column must be present.
                        _singlebargraphTagCount = Convert.ToInt16(objInfoDataRow[0]["TagCount"]);
                        // From here on, a missing column leaves the current value as it is.
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("Gradient"))
                            ShapeGradient = Convert.ToByte(objInfoDataRow[0]["Gradient"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                        {
                            uiFillColor = Convert.ToUInt32(objInfoDataRow[0]["GradientCol"]);
                            ShapeGradientFillTrueColor = Color.FromArgb((int)uiFillColor);
                        }

                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("MajorDiv"))
                            MajorDivision = Convert.ToByte(objInfoDataRow[0]["MajorDiv"]);

                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("MinorDiv"))
                            MinorDivision = Convert.ToByte(objInfoDataRow[0]["MinorDiv"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("MinorDivColor"))
                            MinorDivisionColour = Convert.ToUInt32(objInfoDataRow[0]["MinorDivColor"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("MajorDivColor"))
                            MajorDivisionColour = Convert.ToUInt32(objInfoDataRow[0]["MajorDivColor"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("Scl"))
                            ScaleProp = Convert.ToByte(objInfoDataRow[0]["Scl"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclMrk"))
                            this.ScaleMark = Convert.ToByte(objInfoDataRow[0]["SclMrk"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("ShwVal"))
                            ShowValueonMeter = Convert.ToByte(objInfoDataRow[0]["ShwVal"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("ShwValClr"))
                        {
                            uiPatternColor = Convert.ToUInt32(objInfoDataRow[0]["ShwValClr"]);
                            ShowValueTextTrueColor = Color.FromArgb((int)uiPatternColor);
                        }
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclStyl"))
                            this.ScaleStyle = Convert.ToByte(objInfoDataRow[0]["SclStyl"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclClr"))
                        {
                            uiPatternColor = Convert.ToUInt32(objInfoDataRow[0]["SclClr"]);
                            ScaleTrueColor = Color.FromArgb((int)uiPatternColor);
                        }
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclMrkUpDwn"))
                            ScaleMark_UpDown = Convert.ToByte(objInfoDataRow[0]["SclMrkUpDwn"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("Unt"))
                            _unit = Convert.ToString(objInfoDataRow[0]["Unt"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("GlwEfct"))
                            _glowEffect = Convert.ToByte(objInfoDataRow[0]["GlwEfct"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("Brdr"))
                            _border = Convert.ToByte(objInfoDataRow[0]["Brdr"]);
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("Trans"))
                            Transparency = Convert.ToBoolean(objInfoDataRow[0]["Trans"]);
                       
                       
                        // A font is rebuilt only when a face name is found. Size and style default
                        // to 0 when their columns are missing, and a size of 0 makes the Font
                        // constructor throw ArgumentException.
                        string strLabelFontName = string.Empty;
                        float strLabelFontSize = 0;
                        int LabelFontStyle = 0;
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclChrOfFaceNm"))
                            strLabelFontName = objInfoDataRow[0]["SclChrOfFaceNm"].ToString();
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclFntSz"))
                            strLabelFontSize = CommonConstants.ConvertStringToFloat(objInfoDataRow[0]["SclFntSz"].ToString());
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("SclFntStyle"))
                            LabelFontStyle = Convert.ToInt32(objInfoDataRow[0]["SclFntStyle"]);
                        if (strLabelFontName != null && strLabelFontName != "")
                            ScaleFont = new Font(strLabelFontName, strLabelFontSize, (FontStyle)LabelFontStyle);

                        string strDefaultlFontName = "";
                        float strDefaultFontSize = 0;
                        int DefaultFontStyle = 0;
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("ShowValFntChrOfFaceNm"))
                            strDefaultlFontName = objInfoDataRow[0]["ShowValFntChrOfFaceNm"].ToString();
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("ShowValFntSz"))
                            strDefaultFontSize = CommonConstants.ConvertStringToFloat(objInfoDataRow[0]["ShowValFntSz"].ToString());
                        if (myDataSetLibFile.Tables["ObjInfo"].Columns.Contains("ShowValFntStyle"))
                            DefaultFontStyle = Convert.ToInt32(objInfoDataRow[0]["ShowValFntStyle"]);
                        if (strLabelFontName != null && strLabelFontName != "")
                            ShowValueFont = new Font(strDefaultlFontName, strDefaultFontSize, (FontStyle)DefaultFontStyle);
                    }
                    // Non-QT products rebuild the pattern colour from the palette index just read.
                    if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0],
                                                CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1],
                                                CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);

                    // Text-based products map the line and fill indices 0 to black and any other
                    // index to white. QT text-based products also mirror the results into the ARGB
                    // fields that Draw uses.
                    if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductIdentifier) || CommonConstants.IsProductIsTextBased(CommonConstants.ProductIdentifier))
                    {
                        //Just to decide the colours for text based devices
                        if (_shapeEV3Shape._FGColor == 0)
                            _shapeLineColor = Color.Black;
                        else
                            _shapeLineColor = Color.White;

                        if (_shapeEV3Shape._BGColor == 0)
                            _shapeFillColor = Color.Black;
                        else
                            _shapeFillColor = Color.White;

                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            _shapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                            _shapeFgTrueCol = (uint)_shapeLineColor.ToArgb();
                            _singlebargraphPatternTrueColor = (uint)_shapePatternColor.ToArgb();
                        }
                    }
                    else
                    {
                        // Graphic QT products keep their ARGB colours, while other products look
                        // the header indices up in ColorArray.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                        }
                        else
                        {
                            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0],
                                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1],
                                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
                            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0],
                                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1],
                                CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
                        }
                    }



                    // The brush type follows the pattern code. GetPatternBrush then maps a listed
                    // code to its brush value, replacing the raw code stored here.
                    _shapeBrushValue = _rectangleFillPattern;
                    if (_rectangleFillPattern > 0)
                        _shapeBrushType = BrushType.Hatch;
                    else _shapeBrushType = BrushType.Solid;
                    GetPatternBrush(_rectangleFillPattern);
                }
            }
        }
        #endregion

        /// <summary>
        /// Value type holding the four 6-byte limit addresses. Copying it copies the array
        /// references, not the arrays, which is why the copy constructor clones each array.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct TagData
        {
            public byte[] _sbargraphLowLimitTagDirectAddr;
            public byte[] _sbargraphLowLimitTagIndirectAddr;
            public byte[] _sbargraphHighLimitTagDirectAddr;
            public byte[] _sbargraphHighLimitTagIndirectAddr;
        }

        /// <summary>
        /// Same layout as TagData, used for the high/low limit block addresses.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct TagDataForHighLowLimit
        {
            public byte[] _sbargraphLowLimitTagDirectAddrLimit;
            public byte[] _sbargraphLowLimitTagIndirectAddrLimit;
            public byte[] _sbargraphHighLimitTagDirectAddrLimit;
            public byte[] _sbargraphHighLimitTagIndirectAddrLimit;
        }
    }
}
