/*
 * Models a trend chart as a rectangular screen object: it draws an editor preview, writes the
 * object as a binary project record and as rows in a per-type XML file, and reads both back.
 * SetDefaultProperties allocates every array at a fixed capacity (4 or 30 tag slots, 12 grid and
 * label entries, 9 caption slots), and Read, ReadXML and the constructors check or copy counts
 * against those sizes. Draw calls DrawBorder, DrawObjectLabel, AdjustBoundingRect,
 * DrawBoundingRect and DrawXAxisLabel in that order, and each one narrows the working rectangle
 * tx1..ty2 or stores grid and label coordinates in fields for the next. Write emits the
 * coordinates last stored by a draw pass or by Read, SetTotalSize must count exactly the bytes
 * Write produces, and Read must consume them in the same order. A static counter shared by all
 * instances gives each new object its number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Linq;


namespace ClassList
{
    [Serializable]
    public class Trend : Rectangular
    {
        /// <summary>
        /// Nothing here ever resets this counter, so numbers keep rising across every trend created
        /// in the process, and the first trend made after start-up gets 1 because the counter
        /// starts at 0 and is incremented before it is copied.
        /// </summary>
        protected static uint _trendObjectID = 0;
        protected uint _trendObjectCount = 0;
        /// <summary>
        /// Per-object settings kept together in one packed struct. Write and Read handle its fields
        /// one at a time, in their own order, so the field order declared here does not set the
        /// file layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        public struct Properties
        {
            /// <summary>
            /// Count of inner horizontal grid divisions. The Y grid and Y label arrays hold this
            /// count plus 2 entries, where index 0 and the last index are the bottom and top edges
            /// of the plot.
            /// </summary>
            public byte _trendMajorDivY;
            /// <summary>
            /// Count of inner vertical divisions. The X grid and X label arrays likewise hold this
            /// count plus 2 entries, with index 0 at the left edge and the last index at the right
            /// edge.
            /// </summary>
            public byte _trendMajorDivX;
            /// <summary>
            /// Write refreshes this word from CalculateBytesforTrendGrid before every write, so
            /// whatever SetDefaultProperties or Read left here is replaced on output.
            /// </summary>
            public UInt16 _trendNoofGrids;
            /// <summary>
            /// Also serves as the font byte for the whole object: the copy constructor copies it
            /// into ShapeFont, and WriteMajorXLabel and WriteMajorYLabel copy it into the scale
            /// font bytes before writing them.
            /// </summary>
            public byte _trendFontSizeforErrorMessage;
            /// <summary>
            /// Height in pixels that DrawObjectLabel removes from the bottom of the shape for the
            /// error-message strip. FontIndex and SetDefaultProperties set it to 22 or 12 according
            /// to the font.
            /// </summary>
            public byte _trendErrMsgOffsetheight;
            /// <summary>
            /// Palette index of the grid colour, used on products that do not take true ARGB
            /// colours. Read and Write pass it through ReverseByte when the product has
            /// IsColorReverse set.
            /// </summary>
            public byte _trendGridColorIndex;
            /// <summary>
            /// Compared with the ClassList.DataType values. It decides how fixed limit values are
            /// encoded in the record (a FloatDataTrend struct for FLOAT, 4-byte signed or unsigned
            /// otherwise) and how the preview formats the value-scale labels.
            /// </summary>
            public byte _trendDataType;
            /// <summary>
            /// A value of 1 means the span comes from a tag, so the record carries two 6-byte span
            /// addresses. Any other value makes Write emit a 4-byte span time instead, which is why
            /// SetTotalSize counts 12 or 4 bytes.
            /// </summary>
            public byte _trendSpanTimeTag;
            public byte _trendErrTxtColorIndex;
            /// <summary>
            /// Background and theme are not part of the binary record. Only DrawBorder and the XML
            /// reader and writer use them.
            /// </summary>
            public byte _trendBackground;
            public byte _trendBackgroundTheme; 
        }

        /// <summary>
        /// Plot rectangle in screen pixels. DrawBoundingRect computes it inside the working
        /// rectangle, and WriteBoundingRect writes it with the pop-up screen offset added to each
        /// coordinate.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct BoundingRect
        {
            /// <summary>
            /// The four words are read and written in the order left, top, right, bottom, each as
            /// two bytes.
            /// </summary>
            public short _trendTopLeftXofTrendBoundingRect;
            public short _trendTopLeftYofTrendBoundingRect;
            public short _trendBottomRightXofTrendBoundingRect;
            public short _trendBottomRightYofTrendBoundingRect;
        }

        /// <summary>
        /// Top-left text position of one value-scale label. The arrays of these hold div + 2
        /// entries so the start and end labels share the array with the inner ones.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct MajorYLabel
        {
            public short _trendTopleftXofMajorYGridLbltext;
            public short _trendTopleftYofMajorYGridLbltext;
        }

        /// <summary>
        /// Top-left text position of one time-scale label, stored in arrays of div + 2 entries in
        /// the same way as the value-scale labels.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct MajorXLabel
        {
            public short _trendTopleftXofMajorXGridLbltext;
            public short _trendTopleftYofMajorXGridLbltext;
        }

        /// <summary>
        /// Addresses of the limit tags. The _trendLowHighTag buffers are the ones that
        /// SetHighLimitDirectAddressBytes, ReadHighLimitTag and WriteHighLimitTag use, and the
        /// _trendLowLimitTag buffers belong to the low limit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct TagData
        {
            public byte[] _trendTagColorIndex;
            public byte[] _trendLowLimitTagDirectAddr;
            public byte[] _trendLowLimitTagIndirectAddr;
            public byte[] _trendLowHighTagDirectAddr;
            public byte[] _trendLowHighTagIndirectAddr;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct TagLimit
        {
            public UInt16 _trendTagLowLimitAddr;
            public UInt16 _trendTagLowLimitValue;
            public UInt16 _trendTaghighLimitAddr;
            public UInt16 _trendTagHighLimitValue;
        }

        /// <summary>
        /// One entry per tag slot. Both buffers are 6 bytes long; SetDefaultProperties allocates
        /// them, Read replaces them with fresh 6-byte arrays, and Write always emits exactly 6
        /// bytes of each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        [Serializable]
        protected struct TagAddr
        {
            public byte[] _trendDirectTagAddr;
            public byte[] _trendIndirectTagAddr;
        }

        protected const int SideGap = 34;
        /// <summary>
        /// Working rectangle for the current draw pass. DrawBorder sets it from the shape corners,
        /// then LabelCheck moves ty1 down past the caption while DrawObjectLabel and
        /// AdjustBoundingRect move ty2 up, so its value depends on how far the pass has got.
        /// </summary>
        protected int tx1;
        protected int ty1;
        protected int tx2;
        protected int ty2;

        /// <summary>
        /// Number of languages in the record. SetTotalSize refreshes it from LanguageIdList, and
        /// Read and ReadXML check it against the 9 caption slots before any loop indexes with it.
        /// </summary>
        protected Int16 _trendNoofLang;
        /// <summary>
        /// Four-byte picture address, written once for each language. ReadPicAddr overwrites it on
        /// every pass, so after a read it holds the value stored for the last language.
        /// </summary>
        protected int _trendPictAdd;

        /// <summary>
        /// Number of tag slots in use. Every loop over the tag arrays stops at this count, so it
        /// must not exceed the 4 or 30 entries those arrays hold.
        /// </summary>
        protected byte _trendNoofTags;
        protected byte _trendMajorDivYm;
        protected byte _trendMajorDivXn;
        protected byte _trendReserved;
        /// <summary>
        /// Six-byte addresses of the span-time tag. They are written only when _trendSpanTimeTag is
        /// 1 and are otherwise left at the zeros from SetDefaultProperties.
        /// </summary>
        protected byte[] _trendDirectSpanTimeTagAddr;
        protected byte[] _trendInDirectSpanTimeTagAddr;
        /// <summary>
        /// Fixed span value, 60 after SetDefaultProperties. WriteSpanTime emits it as a 4-byte int
        /// when no span tag is in use.
        /// </summary>
        protected UInt32 _trendSpantime;
        protected byte _trendMajorYColorIndex;
        /// <summary>
        /// A value of 1 turns the grid on: Write then emits the grid block with its line
        /// coordinates, and the preview draws the inner lines.
        /// </summary>
        protected byte _trendGrid;
        /// <summary>
        /// End points of the horizontal grid lines. DrawBoundingRect fills index 0 at the bottom
        /// edge up to index div + 1 at the top edge, and both ends of a line share one Y value.
        /// </summary>
        protected Int16[] _trendTopLeftXofMajorYGrid;
        protected Int16[] _trendTopLeftYofMajorYGrid;
        protected Int16[] _trendBottomRightXofMajorYGrid;
        protected Int16[] _trendBottomRightYofMajorYGrid;
        protected byte _trendMajorXColorIndex;
        /// <summary>
        /// End points of the vertical grid lines. Index 0 is at the left edge and index div + 1 at
        /// the right, and both ends of a line share one X value.
        /// </summary>
        protected Int16[] _trendTopLeftXofMajorXGrid;
        protected Int16[] _trendTopLeftYofMajorXGrid;
        protected Int16[] _trendBottomRightXofMajorXGrid;
        protected Int16[] _trendBottomRightYofMajorXGrid;
        /// <summary>
        /// Positions of the first and last value-scale labels. WriteMajorYLabel writes these in
        /// place of entries 0 and div + 1 of _trendstMajorYLabel, and ReadMajorYLabel copies the
        /// start point back into entry 0.
        /// </summary>
        public Int16 _trendTopLeftXofStartLblTxtY;
        public Int16 _trendTopLeftYofStartLblTxtY;
        public Int16 _trendTopLeftXofEndYlbltext;
        public Int16 _trendTopLeftYofEndYlbltext;
        /// <summary>
        /// Same pair for the time scale. DrawXAxisLabel sets the end X, and DrawBoundingRect sets
        /// the start X and both Y values.
        /// </summary>
        public Int16 _trendTopLeftXofStartLblTxtX;
        public Int16 _trendTopLeftYofStartLblTxtX;
        public Int16 _trendTopLeftXofEndXlbltext;
        public Int16 _trendTopLeftYofEndXlbltext;
        /// <summary>
        /// Besides the simulation setting, this byte selects the caption language slot:
        /// LanguageIndex writes its low byte here, and LabelCheck indexes LabelTextChar with it.
        /// </summary>
        public byte _trendSimulationByte;
        /// <summary>
        /// One byte reused as the padding byte after several flags in the record. Read overwrites
        /// it many times, and also takes the final division counts from it, so its value after a
        /// read is simply the last byte read into it.
        /// </summary>
        protected byte _trendAdjustByte;

        /// <summary>
        /// A value of 1 means the limit comes from a tag and two 6-byte addresses are stored; any
        /// other value stores a fixed value. The Minimum and Maximum properties expose these flags.
        /// </summary>
        protected byte _trendTagLowLimit;
        protected byte _trendTagHighLimit;
        /// <summary>
        /// Fixed limit values, 0 and 100 by default. They feed the value-scale labels and
        /// CalculateSideGap, and are written as a float struct, an int or a uint according to the
        /// data type.
        /// </summary>
        public Double _trendLowLimitValue;
        public Double _trendHighLimitValue;
        /// <summary>
        /// A value of 1 shows the value scale and adds its label block to the record.
        /// ShowValueScale exposes it.
        /// </summary>
        protected byte _trendLabelMajorY;
        protected byte _trendMajorYFontSizeLblTxt;
        protected byte _trendMajorYLabelTextColorIndex;
        /// <summary>
        /// A value of 1 shows the time scale and adds its label block to the record. ShowScale
        /// exposes it.
        /// </summary>
        protected byte _trendLabelMajorX;
        /// <summary>
        /// Time format byte, compared with TimeFormats.eHHMM and eHHMMSS. ReadMajorXLabel also sets
        /// _trendFormat from it; the Format property exposes it.
        /// </summary>
        protected byte _trendmajorXFormat;
        protected byte _trendMajorXFontSizeLabelText;
        protected byte _trendMajorXFontSizeLblTxt;
        protected byte _trendMajorXLabelTextColorIndex;
        /// <summary>
        /// Palette colour index for each tag slot. On products for which IsProductSupportQTProduct
        /// returns true, the preview and the XML use _trendSelectedTagTrueCol instead.
        /// </summary>
        protected byte[] _trendTagColorIndex;
        protected string _trendTagname;
        /// <summary>
        /// Line thickness index for each tag slot. The preview draws each sample line with a pen
        /// one pixel wider than this value, so index 0 gives a 1-pixel line.
        /// </summary>
        protected byte[] _trendTagThicknessIndex;
        /// <summary>
        /// Set from ShapeFont just before a scale label is drawn or measured. When ShapeFont is
        /// none of the three fonts tested, it keeps its previous value, which is 0 on a fresh
        /// object.
        /// </summary>
        private float _datefontsize;

        /// <summary>
        /// Caption height in pixels. LabelCheck resets it from the mapped font just before moving
        /// ty1 down by the same amount.
        /// </summary>
        protected int _trendLabelHeight = 20;
        protected Properties _trendstProperties;
        protected BoundingRect _trendstBoundingRect;
        /// <summary>
        /// Label position arrays with div + 2 entries, 12 by default. Read and ReadXML check
        /// division counts against their length minus the two edge slots.
        /// </summary>
        protected MajorYLabel[] _trendstMajorYLabel;
        protected MajorXLabel[] _trendstMajorXLabel;
        protected TagData _trendstTagData;
        protected TagAddr[] _trendstTagAddr;


        protected byte _trendLengthofLblTxt;

        /// <summary>
        /// Tag id for each slot. The array has 4 entries, or 30 when the copy constructor copies a
        /// QT historical trend. ReplaceTagID, IsShapeContainsTagID and convertApplication scan only
        /// the first _trendNoofTags entries.
        /// </summary>
        protected Int32[] _trendTagid;
        /// <summary>
        /// Tag ids of the span and the two limits. SetDefaultProperties sets them to -1, and the
        /// parameterless constructor then moves them to the default register tag outside the
        /// factory screen.
        /// </summary>
        protected Int32 _trendSpanTagid;
        protected Int32 _trendLowLimitTagid;
        protected Int32 _trendHighLimitTagid;
        /// <summary>
        /// When true, the next DrawBorder converts the caption point size and rebuilds the mapped
        /// font once, then clears the flag.
        /// </summary>
        protected bool _trendLblConvertToLogFont;
        protected string _trendLblText;
        protected byte _trendObjlabelCheck;
        protected byte _trendLblColorIndex;
        protected byte _trendLblBgColorIndex;

        /// <summary>
        /// Caption text for each of the 9 language slots. The length array is written before the
        /// characters, and both must agree because the writers loop on the stored length.
        /// </summary>
        protected byte[] _trendLabelTextLength;
        protected UInt16[][] _trendLabelTextChar;

        /// <summary>
        /// Digit count written in the record header. Read replaces a stored 0 with 4, and
        /// CalculateSideGap sizes a tag-driven value scale from it.
        /// </summary>
        protected int _maxNumOfDigit = 4;
        protected Font _trendLblMappedFont;
        protected byte _trendBGColor;
        protected string _trendFormat;

        /// <summary>
        /// Set to true by OnMouseUp; the PicturByteFlag property exposes it.
        /// </summary>
        protected bool _trendFlag;
        protected CommonConstants.LOGFONT _trendLblLogFont;
        protected CommonConstants.TEXTMETRIC _trendLblTextMetric;
        protected CommonConstants.FontInfo _trendLblFontInfo;
        /// <summary>
        /// Caption face name as 16-bit characters. WriteObjectLabel writes
        /// _trendLblFontInfo._fLenOfFaceName entries of it, so the array must be at least that
        /// long.
        /// </summary>
        protected Int16[] _trendLblCharOfFaceName;
        /// <summary>
        /// Kept across calls. CalculateSideGap replaces it only with a value whose text form is
        /// longer than its current text form.
        /// </summary>
        private Double _tempSidegapFloat;
        /// <summary>
        /// Register widths of the limit tags. CalculateSideGap picks the range of the wider of the
        /// two when a limit comes from a tag.
        /// </summary>
        private TagType _trendHighLimitTagType;
        private TagType _trendLowLimitTagType;


        /// <summary>
        /// Stored in the first byte of the six-byte style block of the record; Write sends the
        /// other five bytes as zero.
        /// </summary>
        protected byte _trendStyle = 0; 

        /// <summary>
        /// ARGB colours used in place of palette indexes on QT products. The constructors start
        /// them as opaque black, with the background true colour set to opaque white.
        /// </summary>
        protected UInt32 _trendErrMsgFontTrueCol;
        protected UInt32 _trendGridTrueCol;
        protected UInt32[] _trendSelectedTagTrueCol;
        protected UInt32 _trendTimeScaleTrueCol;
        protected UInt32 _trendValueScaleTrueCol;

        /// <summary>
        /// Historical-trend settings for QT products. The binary record written by Write contains
        /// none of them, and the copy constructor copies only some of them, and only from a QT
        /// historical trend.
        /// </summary>
        protected byte _trendGraphicalOrTabular;
        protected byte _trendGroupOrNoOfTags;
        protected byte _trendGroup;
        protected int _trendSampleRate;
        protected int _trendSampleNumber;
        protected byte[] _trendColumnWidth;
        protected string _trendTagnameQT;
        protected byte[] _trendTagPenSizeQTIndex;
        protected byte _trendNoofTagsQT;

        protected string _histrendHeaderNameQT;
        protected string _histrendStartDateTime;
        protected string _histrendEndDateTime;
        protected List<CommonConstants.DHistTrendLoggerGroupInfoQT> _histrendDLoggerGroupInfo;
        protected byte _histrendStrtEndDatTimType;
        protected byte _histrendDateQT;
        protected byte _histrendTimeQT;
        protected byte _histrendDisplayLastRecordQT;
        protected byte _histrendDisplayStyle;
        protected Double _histrendiMaxValueQT;
        protected Double _histrendiMinValueQT;
        protected byte _histrendSerialNumbrQT;
        protected byte _histrendDTPType;
        protected List<CommonConstants.HisTrendGrpSetingDateTimeInfoQT> _hisTrendGrpSetingDateTimeInfoQT;

        #region Constructor 
        /// <summary>
        /// The static counter is shared by every trend. Each new instance takes the next number as
        /// its ObjectCount.
        /// </summary>
        public Trend()
        {
            // Default footprint of 25 by 25 pixels at the origin.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 25;
            _shapeBR.Y = 25;
            _shapeID = DrawingObjects.TREND;
            ShapeName = CommonConstants.StrTrend;
            _trendMajorYColorIndex = 0;
            _trendReserved = 0;
            _trendGrid = 1;
            // The font records are created before SetDefaultProperties runs, because it passes
            // _trendLblLogFont to ConvertLogFontToFont.
            _trendLblLogFont = new CommonConstants.LOGFONT();
            _trendLblTextMetric = new CommonConstants.TEXTMETRIC();
            // The initial size is only the header plus the indirect-address tag. SetTotalSize
            // recomputes it before the object is written.
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.TREND);
            _trendObjectCount = _trendObjectID = _trendObjectID + 1;
            // ShapeFont is set before SetDefaultProperties, so the error-message offset chosen
            // there already follows the 5x7 font.
            ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
            // SetDefaultProperties leaves four tag slots in use; the next line narrows a new
            // default trend to one, while the arrays keep their full capacity.
            SetDefaultProperties();
            _trendNoofTags = 1;
         
            // Opaque black for the error text, grid and both scales, and opaque white for the
            // background. These true colours are the ones QT products draw with.
            _trendErrMsgFontTrueCol = (UInt32)(Color.FromArgb(255, 0, 0, 0).ToArgb());
            _trendGridTrueCol = (UInt32)(Color.FromArgb(255, 0, 0, 0).ToArgb());
            _trendValueScaleTrueCol = (UInt32)(Color.FromArgb(255, 0, 0, 0).ToArgb());
            _trendTimeScaleTrueCol = (UInt32)(Color.FromArgb(255, 0, 0, 0).ToArgb());
            _shapeBgTrueCol = (UInt32)(Color.FromArgb(255, 255, 255, 255).ToArgb());

            // With ShapeFont set to 5x7 just above, this test always picks 22 in this constructor.
            if (ShapeFont == (int)PrizmFont.FIVExSEVEN || ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                _trendstProperties._trendErrMsgOffsetheight = 22;
            else
                _trendstProperties._trendErrMsgOffsetheight = 12;

            // Replaces the 10 and 10 divisions from SetDefaultProperties with 2 vertical and 4
            // horizontal divisions; the arrays keep their 12-entry capacity, so more divisions can
            // be set later up to 10.
            _trendstProperties._trendMajorDivX = 2;
            _trendstProperties._trendMajorDivY = 4;
            _shapeLineWidth = 1;
            // Outside the factory screen, the limit and span tags start on the default register
            // tag rather than -1.
            if (!CommonConstants.blIsFactoryScreen)
            {
                 HighLimitTagid= CommonConstants.DefaultRegTagId;
                 LowLimitTagid = CommonConstants.DefaultRegTagId;
                 SpanTagid = CommonConstants.DefaultRegTagId;
            }
            _trendStyle = 0;
        }

        /// <summary>
        /// This constructor does not set a font or the default tag ids that the parameterless
        /// constructor sets. It does allocate one pixel byte per point of the inclusive rectangle.
        /// </summary>
        public Trend(int startX, int startY, int endX, int endY)
        {
            // Corners are stored as given. DrawBorder swaps them on the working rectangle if they
            // are reversed.
            _shapeTL.X = startX;
            _shapeTL.Y = startY;
            _shapeBR.X = endX;
            _shapeBR.Y = endY;
            _shapeZLevel = 0;
            _shapeID = DrawingObjects.TREND;
            ShapeName = CommonConstants.StrTrend;
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.TREND);
            // True so that the first DrawBorder converts the caption point size and builds the
            // mapped font.
            _trendLblConvertToLogFont = true;
            _trendLblLogFont = new CommonConstants.LOGFONT();
            _trendLblTextMetric = new CommonConstants.TEXTMETRIC();
            _trendObjectCount = _trendObjectID = _trendObjectID + 1;



            _trendGrid = 1;
            _trendMajorYColorIndex = 0;
            _trendReserved = 0;
            // ShapeFont is not assigned in this constructor, so SetDefaultProperties and the
            // offset test below use whatever ShapeFont already holds.
            SetDefaultProperties();

            _trendNoofTags = 1;

            if (ShapeFont == (int)PrizmFont.FIVExSEVEN || ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                _trendstProperties._trendErrMsgOffsetheight = 22;
            else
                _trendstProperties._trendErrMsgOffsetheight = 12;

            _trendstProperties._trendMajorDivX = 2;
            _trendstProperties._trendMajorDivY = 4;
            _shapeLineWidth = 1;
            _trendStyle=0;
            // Example: a rectangle from (0,0) to (99,49) allocates 100 * 50 = 5000 bytes.
            _rectanglePixelArray = new byte[((_shapeBR.Y - _shapeTL.Y) + 1) * ((_shapeBR.X - _shapeTL.X) + 1)];
        }

        /// <summary>
        /// Copy constructor used for copy and paste. Arrays are copied into the buffers that
        /// SetDefaultProperties has just allocated, so the source must not hold more tags or
        /// divisions than those sizes.
        /// </summary>
        public Trend(Trend pB)
        {
            // Font records exist before SetDefaultProperties, which passes _trendLblLogFont to a
            // conversion.
            _trendLblLogFont = new CommonConstants.LOGFONT();
            _trendLblTextMetric = new CommonConstants.TEXTMETRIC();
            _shapeID = DrawingObjects.TREND;
            // Every array is allocated at its default capacity here, before anything is copied
            // into it, so the source's arrays must fit those sizes unless a branch below
            // reallocates them.
            SetDefaultProperties(); 

            _shapeTL.X = pB._shapeTL.X; 
            _shapeTL.Y = pB._shapeTL.Y; 
            _shapeBR.X = pB._shapeBR.X; 
            _shapeBR.Y = pB._shapeBR.Y; 
            _shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.TREND);
            _shapeZLevel = pB._shapeZLevel; 
            ShapeName = CommonConstants.StrTrend;
            _trendObjectCount = _trendObjectID = _trendObjectID + 1;
            _trendGrid = pB._trendGrid; 

            _trendPictAdd = pB._trendPictAdd;
            _trendObjlabelCheck = pB._trendObjlabelCheck;
            _trendNoofLang = pB._trendNoofLang;
            _trendPictAdd = pB._trendPictAdd; 
            _trendNoofTags = pB._trendNoofTags; 
            _trendLabelMajorX = pB._trendLabelMajorX;
            MaxNumOfDigit = pB.MaxNumOfDigit;
            // String.Copy throws on null, so the source must hold non-null format and caption
            // strings, as SetDefaultProperties ensures.
            _trendFormat = String.Copy(pB._trendFormat);
            _trendHighLimitValue = pB._trendHighLimitValue;
            _trendLabelMajorY = pB._trendLabelMajorY;
            // All nine caption slots are cloned, so the source must have every slot non-null;
            // SetDefaultProperties fills each with "Label".
            for (int i = 0; i < 9; i++)
            {
                _trendLabelTextChar[i] = (UInt16[])pB._trendLabelTextChar[i].Clone();  
            }
            for (int i = 0; i < pB._trendLabelTextChar.Length; i++)
            {
                Array.Copy(pB._trendLabelTextChar[i], _trendLabelTextChar[i], pB._trendLabelTextChar[i].Length);
            }
           _trendLabelTextLength = (byte[])pB._trendLabelTextLength.Clone();
           pB._trendLabelTextLength.CopyTo(_trendLabelTextLength, 0);
            _trendLblBgColorIndex = pB._trendLblBgColorIndex;
            _trendLblCharOfFaceName = (Int16[])pB._trendLblCharOfFaceName.Clone();
            pB._trendLblCharOfFaceName.CopyTo(_trendLblCharOfFaceName,0);
            _trendLblColorIndex = pB._trendLblColorIndex;
            _trendLblConvertToLogFont= pB._trendLblConvertToLogFont;
            _trendLblFontInfo = pB._trendLblFontInfo;
            _trendLblLogFont = pB._trendLblLogFont;
            // The Font object is shared with the source rather than cloned, so both trends refer
            // to the same Font instance.
            _trendLblMappedFont = pB._trendLblMappedFont;
            _trendLblText = String.Copy(pB._trendLblText);
            
            _trendLowLimitValue = pB._trendLowLimitValue; 
            _trendMajorXColorIndex = pB._trendMajorXColorIndex;
            _trendMajorXLabelTextColorIndex = pB._trendMajorXLabelTextColorIndex; 
            _trendMajorYColorIndex = pB._trendMajorYColorIndex; 
            _trendMajorYLabelTextColorIndex = pB._trendMajorYLabelTextColorIndex; 
            _trendSpantime = pB._trendSpantime; 
            _trendSimulationByte = pB._trendSimulationByte;
            // BoundingRect holds only shorts, so this assignment is a full value copy.
            _trendstBoundingRect = pB._trendstBoundingRect; 
            // Label positions are copied entry by entry into the 12-entry arrays from
            // SetDefaultProperties, so the source arrays must not be longer.
            pB._trendstMajorXLabel.CopyTo(_trendstMajorXLabel, 0); 
            pB._trendstMajorYLabel.CopyTo(_trendstMajorYLabel, 0); 

            // Properties holds only value fields, so this assignment copies every setting,
            // including the divisions, data type, span flag and background.
            _trendstProperties = pB._trendstProperties;
            // ShapeFont follows the error-message font byte of the source.
            ShapeFont = pB._trendstProperties._trendFontSizeforErrorMessage;
            // A QT historical trend source needs the 30-entry arrays. Copying into the default
            // 4-entry array would overflow.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) && pB._shapeID == DrawingObjects.HISTORICALTRENDS)
            {
                _trendstTagAddr = new TagAddr[30];
                pB._trendstTagAddr.CopyTo(_trendstTagAddr, 0);
            }
            else
                pB._trendstTagAddr.CopyTo(_trendstTagAddr, 0); 
            // The structs hold only references, so the copy gets address buffers of its own.
            for (int i = 0; i < pB._trendstTagAddr.Length; i++)
            {
                _trendstTagAddr[i]._trendDirectTagAddr = (byte[])pB._trendstTagAddr[i]._trendDirectTagAddr.Clone();
                _trendstTagAddr[i]._trendIndirectTagAddr = (byte[])pB._trendstTagAddr[i]._trendIndirectTagAddr.Clone();
            }

            // The struct copy would leave the four limit-address arrays shared with the source, so
            // each one is cloned on the following lines.
            _trendstTagData = pB._trendstTagData;
            _trendstTagData._trendLowLimitTagDirectAddr = (byte[])pB._trendstTagData._trendLowLimitTagDirectAddr.Clone();
            _trendstTagData._trendLowLimitTagIndirectAddr = (byte[])pB._trendstTagData._trendLowLimitTagIndirectAddr.Clone();
            _trendstTagData._trendLowHighTagDirectAddr = (byte[])pB._trendstTagData._trendLowHighTagDirectAddr.Clone();
            _trendstTagData._trendLowHighTagIndirectAddr = (byte[])pB._trendstTagData._trendLowHighTagIndirectAddr.Clone();
            // Colour and thickness arrays are copied into arrays sized by SetDefaultProperties, so
            // those must be at least as long as the source's.
            pB._trendTagColorIndex.CopyTo(_trendTagColorIndex, 0);
            pB._trendTagThicknessIndex.CopyTo(_trendTagThicknessIndex, 0);
            _trendTagHighLimit = pB._trendTagHighLimit;
            _trendTagLowLimit = pB._trendTagLowLimit; 

            // Span and limit ids are copied first, then remapped individually when the paste goes
            // to another instance.
            _trendSpanTagid = pB._trendSpanTagid;
            int piNewID;
            // When pasting into another instance, each tag id is remapped through GetTagID so it
            // refers to the matching tag there.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                piNewID = CommonConstants.GetTagID(_trendSpanTagid);
                _trendSpanTagid = piNewID;
            }

            _trendLowLimitTagid = pB._trendLowLimitTagid;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                piNewID = CommonConstants.GetTagID(_trendLowLimitTagid);
                _trendLowLimitTagid = piNewID;
            }
            _trendHighLimitTagid = pB._trendHighLimitTagid;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                piNewID = CommonConstants.GetTagID(_trendHighLimitTagid);
                _trendHighLimitTagid = piNewID;
            }
            pB._trendDirectSpanTimeTagAddr.CopyTo(_trendDirectSpanTimeTagAddr, 0);
            pB._trendInDirectSpanTimeTagAddr.CopyTo(_trendInDirectSpanTimeTagAddr, 0);
            _trendmajorXFormat = pB._trendmajorXFormat;
            // The background palette colour is copied through the ShapeBgColor property.
            ShapeBgColor = pB.ShapeBgColor;


            _trendNoofTags = pB._trendNoofTags; 
            _trendstProperties._trendMajorDivX = pB._trendstProperties._trendMajorDivX; 
            _trendstProperties._trendMajorDivY = pB._trendstProperties._trendMajorDivY;
            _trendstProperties._trendErrMsgOffsetheight = pB._trendstProperties._trendErrMsgOffsetheight;

            _shapeLineWidth = pB._shapeLineWidth;

            // The pixel buffer array is shared with the source, not cloned.
            _rectanglePixelArray = pB._rectanglePixelArray;
            _trendFlag = pB._trendFlag;
            _trendAdjustByte = pB._trendAdjustByte;
            ShapeDrawFlag = pB.ShapeDrawFlag;

            _trendStyle = pB._trendStyle; 

            // A QT historical source gets fresh 30-entry id and true-colour arrays, then its pen
            // sizes and QT display settings are copied.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) && pB._shapeID == DrawingObjects.HISTORICALTRENDS)
            {
                _trendTagid = new Int32[30];
                _trendSelectedTagTrueCol = new UInt32[30];
                _trendTagPenSizeQTIndex = new byte[30];
                pB._trendTagPenSizeQTIndex.CopyTo(_trendTagPenSizeQTIndex, 0);
                SampleNumber = pB.SampleNumber;
                SampleRate = pB.SampleRate;
                NoofTagsQT = pB.NoofTagsQT;
                GroupOrNoOfTags = pB.GroupOrNoOfTags;
                GraphicalOrTabular = pB.GraphicalOrTabular;
                Group = pB.Group;
            }
            else
            {
                // Other sources get fresh 4-entry arrays, so the source's id and colour arrays
                // must not hold more than 4 entries for the copies below.
                _trendTagid = new Int32[4];

                _trendSelectedTagTrueCol = new UInt32[4];
            }
            Int32 piTagID;
            // Only the first pB._trendNoofTags ids are remapped. The remaining entries keep 0 from
            // the fresh array.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                for (Int32 i = 0; i < pB._trendNoofTags; i++)
                {
                    _trendTagid[i] = pB._trendTagid[i];
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        piTagID = CommonConstants.GetTagID(_trendTagid[i]);
                        _trendTagid[i] = piTagID;
                    }
                }
            }
            else
                pB._trendTagid.CopyTo(_trendTagid, 0); 
            _trendHighLimitTagType=pB._trendHighLimitTagType;
            _trendLowLimitTagType = pB._trendLowLimitTagType;
            
            
            _trendValueScaleTrueCol = pB._trendValueScaleTrueCol;
            _trendTimeScaleTrueCol = pB._trendTimeScaleTrueCol;
            _shapeBgTrueCol = pB._shapeBgTrueCol;
            _trendErrMsgFontTrueCol = pB._trendErrMsgFontTrueCol;
            _trendGridTrueCol = pB._trendGridTrueCol;
            // Tag true colours are copied last, into the array just allocated with 4 or 30
            // entries.
            pB._trendSelectedTagTrueCol.CopyTo(_trendSelectedTagTrueCol, 0);
        }
        #endregion 

        #region DrawBorder()
        /// <summary>
        /// Normalises the corners so tx1 &lt;= tx2 and ty1 &lt;= ty2, then fills the background and
        /// draws the border.
        /// </summary>
        public void DrawBorder(Graphics pG)
        {
            IntPtr hDC;

            if (_trendLblConvertToLogFont)
            {
                // GetHdc locks the Graphics object until ReleaseHdc, so no drawing through pG may
                // happen between these two calls.
                hDC = pG.GetHdc();
                // Converts the caption point size into a negative pixel height using the vertical
                // DPI, where GDI index 90 is LOGPIXELSY. Example: 12 pt at 96 DPI gives
                // -(12*96)/72 = -16.
                _trendLblFontInfo._fFontHeight = -(_trendLblFontInfo._fPtSzForFont * GetDeviceCaps(hDC, 90)) / 72;
                pG.ReleaseHdc();
                // The mapped font is rebuilt from the log font and face-name characters only when
                // a caption is enabled.
                if (Convert.ToBoolean(_trendObjlabelCheck))
                    _trendLblMappedFont = CommonConstants.ConvertLogFontToFont(_trendLblLogFont, ref _trendLblFontInfo, _trendLblCharOfFaceName);
                // The font conversion runs only once, until something sets the flag again.
                _trendLblConvertToLogFont = false;
            }

            tx1 = _shapeTL.X; 
            ty1 = _shapeTL.Y; 
            tx2 = _shapeBR.X; 
            ty2 = _shapeBR.Y; 

            int temp;
            if (tx1 > tx2)
            {
                temp = tx1; 
                tx1 = tx2; 
                tx2 = temp; 
            }
            if (ty1 > ty2)
            {
                temp = ty1; 
                ty1 = ty2; 
                ty2 = temp; 
            }
            // Width and height are distances between corners: a shape from x = 10 to x = 110 has
            // width 100, while the fill below adds 1 so both edge pixels are covered.
            _shapeHeight = ty2 - ty1; 
            _shapeWidth = tx2 - tx1;

            // A QT historical trend reserves 25 extra pixels of height.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) && _shapeID == DrawingObjects.HISTORICALTRENDS)
                _shapeSize.Height = _shapeHeight + 25;
            else
                _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;



            Color oColor = new Color();

            // On QT products Background 0 means a solid fill in the true background colour, and
            // any other value fills with one of the gradient themes.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (Background == 0)
                {
                    oColor = Color.FromArgb((int)ShapeBgTrueCol);
                    pG.FillRectangle(new SolidBrush(oColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                    // A border value of 1 draws a black outline; otherwise a transparent pen is
                    // used, which leaves nothing visible.
                    if (ev3ScreenObject._Border == 1)
                        pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                    else
                        pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);
                }
                else
                {
                    LinearGradientBrush linearGradientBrush;
                    Rectangle rect = new Rectangle(tx1, ty1, _shapeHeight, _shapeWidth);
                    // The 90-degree angle makes each gradient vertical. Themes 0 and 1 blend two
                    // colours; any other theme value gives one flat colour, because both stops are
                    // the same.
                    if (BackgroundTheme == 0)
                        linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(255, 5, 95, 134), Color.FromArgb(255, 14, 38, 64), 90, true);
                    else if (BackgroundTheme == 1)
                        linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(255, 45, 47, 57), Color.FromArgb(255, 21, 22, 28), 90, true);
                    else
                        linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(255, 243, 236, 224), Color.FromArgb(255, 243, 236, 224), 90, true);

                    pG.FillRectangle(linearGradientBrush, tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                    if (ev3ScreenObject._Border == 1)
                        pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                    else
                        pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);
                }
            }
            else
            {
                // Other products map ShapeBgColor through the product palette, passing columns 0,
                // 1 and 2 of ColorArray to Color.FromArgb as red, green and blue.
                oColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 0], CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 1], CommonConstants.ProductDataInfo.ColorArray[ShapeBgColor, 2]);
                pG.FillRectangle(new SolidBrush(oColor), tx1, ty1, _shapeWidth + 1, _shapeHeight + 1);
                if (ev3ScreenObject._Border == 1)
                    pG.DrawRectangle(Pens.Black, tx1, ty1, _shapeWidth, _shapeHeight);
                else
                    pG.DrawRectangle(Pens.Transparent, tx1, ty1, _shapeWidth, _shapeHeight);
            }
        }
        #endregion 

        #region DrawObjectLabel()
        /// <summary>
        /// Draws the caption and the error-message strip. It moves ty1 down and ty2 up, so it must
        /// run before the grid is laid out inside the remaining area.
        /// </summary>
        public void DrawObjectLabel(Graphics pG)
        {


            // Before drawing, the log font and face-name characters are refreshed from the current
            // mapped font so that LabelCheck draws with up-to-date font data.
            if (Convert.ToBoolean(_trendObjlabelCheck))
            {
                CommonConstants.ConvertFontToLogFont(_trendLblMappedFont, _trendLblLogFont, ref _trendLblFontInfo);
                LabelCharOfFaceName = new Int16[_trendLblFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_trendLblLogFont.lfFaceName, LabelCharOfFaceName);
            }

            LabelCheck(pG); 
            // Width and height are recomputed after LabelCheck so that they describe the area left
            // below the caption.
            _shapeHeight = ty2 - ty1; 
            _shapeWidth = tx2 - tx1;
            // Keeps room at the bottom for the error message. The height depends on the font; see
            // FontIndex.
            ty2 -= _trendstProperties._trendErrMsgOffsetheight;
            // Separator line along the top of the reserved error-message strip, drawn with the
            // shape's line width.
            pG.DrawLine(new Pen(new SolidBrush(Color.Black), _shapeLineWidth), tx1, ty2, tx2, ty2);

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) && _shapeID == DrawingObjects.HISTORICALTRENDS)
            {
                // A QT historical trend also reserves a 30-pixel toolbar strip. Each button is
                // drawn only when it still fits inside the right edge.
                ty2 -= 30;
                pG.DrawLine(new Pen(new SolidBrush(Color.Black), _shapeLineWidth), tx1, ty2, tx2, ty2);
                string fileName;
                Int32 sidegap = 20;
                Int32 sideheight = 20;

                // Bitmaps are loaded by bare file name, so they resolve against the current
                // directory. The play button is always drawn 45 pixels in, and the next three sit
                // at 90, 140 and 190.
                fileName = "play.bmp";
                Bitmap bitmap = new Bitmap(fileName);
                Rectangle rect = new Rectangle(tx1 + 45, ty2 + 5, sidegap, sideheight);
                pG.DrawImage(bitmap, rect);

                // Example: with tx1 = 0, the zoom-in button is drawn only when _shapeBR.X is above
                // 120, the refresh button above 170 and the zoom-out button above 220.
                if ((tx1 + (100 + sidegap)) < _shapeBR.X)
                {
                    fileName = "zoomin.bmp";
                    bitmap = new Bitmap(fileName);
                    rect = new Rectangle(tx1 + 90, ty2 + 5, sidegap, sideheight);
                    pG.DrawImage(bitmap, rect);
                }

                if ((tx1 + (150 + sidegap)) < _shapeBR.X)
                {
                    fileName = "refrresh.bmp";
                    bitmap = new Bitmap(fileName);
                    rect = new Rectangle(tx1 + 140, ty2 + 5, sidegap, sideheight);
                    pG.DrawImage(bitmap, rect);
                }

                if ((tx1 + (200 + sidegap)) < _shapeBR.X)
                {
                    fileName = "zoomout.bmp";
                    bitmap = new Bitmap(fileName);
                    rect = new Rectangle(tx1 + 190, ty2 + 5, sidegap, sideheight);
                    pG.DrawImage(bitmap, rect);
                }
            }
            // The final size is the plot area left after the caption, the error strip and, for a
            // QT historical trend, the toolbar strip.
            _shapeHeight = ty2 - ty1; 
            _shapeWidth = tx2 - tx1;
        }
        #endregion

        #region Draw & Read Picture Address
        /// <summary>
        /// Records each picture-address position in the shared list so the address can be patched
        /// later. Only the value of the last language is kept.
        /// </summary>
        public void ReadPicAddr(FileStream pFileStream, Int16 NoofLang)
        {
            for (int j = 0; j < NoofLang; j++)
            {
                CommonConstants.BitMapObjectAddress.Add(pFileStream.Position);
                // Four bytes per language, matching the 4 bytes per language that Write emits and
                // SetTotalSize counts.
                byte[] btArr = new byte[4];
                pFileStream.Read(btArr, 0, sizeof(byte) * 4);
                _trendPictAdd = CommonConstants.MAKEINT(btArr); 
            }
        }
        #endregion 

        /// <summary>
        /// Copies the caller's bytes into the existing 6-byte buffer of slot piIndex. CopyTo throws
        /// when the source is longer than the buffer, so the source must be 6 bytes or fewer and
        /// piIndex below the slot count.
        /// </summary>
        public void SetIndirectAddressBytes(int piIndex, byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_trendstTagAddr[piIndex]._trendIndirectTagAddr, 0);
        }

        /// <summary>
        /// Same in-place copy into the direct-address buffer of the slot, with the same length and
        /// index rules.
        /// </summary>
        public void SetDirectAddressBytes(int piIndex, byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_trendstTagAddr[piIndex]._trendDirectTagAddr, 0);
        }


        /// <summary>
        /// Fills the span tag's indirect buffer in place. Write emits it only when the span comes
        /// from a tag.
        /// </summary>
        public void SetSpanIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_trendInDirectSpanTimeTagAddr, 0);
        }

        /// <summary>
        /// Fills the span tag's direct buffer in place; it must receive 6 bytes or fewer.
        /// </summary>
        public void SetSpanDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_trendDirectSpanTimeTagAddr, 0);
        }


        /// <summary>
        /// Low-limit addresses, emitted by WriteLowLimitTag only when _trendTagLowLimit is 1.
        /// </summary>
        public void SetLowLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_trendstTagData._trendLowLimitTagIndirectAddr, 0);
        }

        public void SetLowLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_trendstTagData._trendLowLimitTagDirectAddr, 0);
        }


        /// <summary>
        /// High-limit addresses go into the _trendLowHighTag buffers, the same ones that
        /// ReadHighLimitTag fills and WriteHighLimitTag writes.
        /// </summary>
        public void SetHighLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_trendstTagData._trendLowHighTagIndirectAddr, 0);
        }

        /// <summary>
        /// Direct high-limit address, copied in place into its 6-byte buffer.
        /// </summary>
        public void SetHighLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_trendstTagData._trendLowHighTagDirectAddr, 0);
        }



        #region Read Bounding Rectangle
        /// <summary>
        /// Reads four 16-bit words in the order left, top, right, bottom.
        /// </summary>
        public void ReadBoundingRect(System.IO.FileStream pfilestream)
        {
            // Each word is built by MAKEWORD from two bytes in stream order. At the end of the
            // stream ReadByte returns -1, which Convert.ToByte rejects with an exception, so a
            // truncated file stops the read here.
            _trendstBoundingRect._trendTopLeftXofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendTopLeftYofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendBottomRightXofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
        }
        #endregion



        #region Get Byte of Address
        /// <summary>
        /// The address is always 6 bytes long. The source buffer is assumed to hold at least that
        /// many.
        /// </summary>
        public byte[] GetSpanIndirectAddBytes()
        {
            byte[] btAddArr = new byte[6];
            // The element-by-element copy gives the caller a new array, so changing the result
            // does not alter the stored address.
            for (int i = 0; i < btAddArr.Length; i++)
                btAddArr[i] = _trendInDirectSpanTimeTagAddr[i];
            return btAddArr;
        }

        /// <summary>
        /// Same fresh 6-byte copy, taken from the low-limit indirect buffer.
        /// </summary>
        public byte[] GetLowLimitIndirectAddBytes()
        {
            byte[] btAddArr = new byte[6];
            for (int i = 0; i < btAddArr.Length; i++)
                btAddArr[i] = _trendstTagData._trendLowLimitTagIndirectAddr[i];
            return btAddArr;

        }
        /// <summary>
        /// High-limit indirect address, copied from the _trendLowHighTagIndirectAddr buffer.
        /// </summary>
        public byte[] GetHighLimitIndirectAddBytes()
        {
            byte[] btAddArr = new byte[6];
            for (int i = 0; i < btAddArr.Length; i++)
                btAddArr[i] = _trendstTagData._trendLowHighTagIndirectAddr[i];
            return btAddArr;
        }

        /// <summary>
        /// piBarNo selects the tag slot and must be below the slot count of 4 or 30.
        /// </summary>
        public byte[] GetIndirectAddBytes(int piBarNo)
        {
            byte[] btAddArr = new byte[6];
            for (int i = 0; i < btAddArr.Length; i++)
                btAddArr[i] = _trendstTagAddr[piBarNo]._trendIndirectTagAddr[i];
            return btAddArr;
        }
        #endregion 
        
        #region SetTotalSize()
        /// <summary>
        /// Works out the byte size of the record Write will produce. Every addition must mirror one
        /// write in Write or in the helpers it calls. Changing one side without the other misplaces
        /// everything that follows in the project file.
        /// </summary>
        public override void SetTotalSize()
        {
            int lSize = 0;
            // getDrawData is called first, and the size is then counted from the fields as they
            // stand after that call.
            getDrawData(); 
            lSize = 0; 
            // 2 bytes: the language count word.
            lSize += 2;
            // The language count is refreshed here and Write uses this value without refreshing
            // it, so SetTotalSize must run before Write for the two to agree.
            _trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count); 

            // Any language slot that is still empty gets "Label", so that the per-language loop
            // below never reads a null array.
            for (int i = 0; i < 9; i++)
            {
                if (_trendLabelTextChar[i] == null)
                {
                    _trendLabelTextLength[i] = Convert.ToByte("Label".Length);
                    _trendLabelTextChar[i] = new ushort[_trendLabelTextLength[i]];
                    CommonConstants.StringToUShortArray("Label", _trendLabelTextChar[i]);
                }
            }

            // Example: three languages add 12 bytes.
            for (int i = 0; i < _trendNoofLang; i++)
            {
                // 4 bytes per language: the picture address.
                lSize += 4;//4
            }

            // 10 bytes: the two division counts, the digit count, the decimals byte and the
            // six-byte style block.
            lSize += 10;//10

            // 2 bytes: the grid byte-length word.
            lSize += 2;

            // 6 bytes: error-message font size, offset height, grid colour, data type, span flag
            // and error text colour.
            lSize += 6;

            if (_trendstProperties._trendSpanTimeTag == 1)
            {
                // 12 bytes: a direct and an indirect span-time tag address of 6 bytes each.
                // Otherwise a 4-byte span time is written.
                lSize += 12;//12
            }
            else
            {
                lSize += 4;//4
            }

            lSize += 1; //_trendGrid

            // 9 bytes: the 8-byte bounding rectangle plus the adjust byte.
            lSize += 9;

            if (_trendGrid == 1)
            {
                // 2 bytes: division count and colour, then 8 bytes for each inner grid line. The
                // same layout repeats for X.
                lSize += 2;//2

                // Example: the default 10 Y and 10 X divisions add 2 + 80 + 2 + 80 = 164 bytes.
                for (int i = 0; i < _trendstProperties._trendMajorDivY; i++)
                {
                    lSize += 8;//8
                }

                lSize += 2;
                for (int i = 0; i < _trendstProperties._trendMajorDivX; i++)
                {
                    lSize += 8;
                }
            }

            // 2 bytes: the low-limit flag and the adjust byte. Then either two 6-byte addresses or
            // a 4-byte value follows. The 4-byte case assumes the FLOAT serialisation of the limit
            // is also 4 bytes long.
            lSize += 2;
            if (_trendTagLowLimit == 1)
            {
                lSize += 12;//12
            }
            else
            {
                lSize += 4;//4
            }

            // Two bytes: the high-limit flag and its padding byte, followed by the same 12 or 4
            // bytes as the low limit.
            lSize += 2;

            if (_trendTagHighLimit == 1)
            {
                lSize += 12;//12
            }
            else
            {
                lSize += 4;//4
            }

            // 2 bytes: the scale flag and the division count. The scale block adds its font and
            // colour bytes, the start point, 4 bytes per inner label and the end point.
            lSize += 2;
            // Example: 10 value-scale divisions add 2 + 4 + 40 + 4 = 50 bytes on top of the flag
            // and count.
            if (_trendLabelMajorY == 1)
            {
                lSize += 2;//2

                lSize += 4;//4

                for (int i = 0; i < _trendstProperties._trendMajorDivY; i++)
                {
                    lSize += 4;//4
                }
                lSize += 4;
            }

            lSize += 2;
            if (_trendLabelMajorX == 1)
            {
                // The time scale also carries a format byte and an adjust byte, so its header is 4
                // bytes where the value scale has 2.
                lSize += 4;//4

                lSize += 4;//4
                for (int i = 0; i < _trendstProperties._trendMajorDivX; i++)
                {
                    lSize += 4;//4
                }
                lSize += 4;
            }

            // Two bytes: the tag count and its padding byte.
            lSize += 2;
            // 14 bytes per tag: colour, thickness, then a direct and an indirect address of 6
            // bytes each.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                // Example: four tags add 56 bytes.
                lSize += 14;//14
            }


            // 2 bytes: the caption flag and the simulation byte. When a caption exists it adds its
            // colours, the font info, 2 bytes per face-name character, and for each language a
            // 2-byte length plus 2 bytes per character.
            lSize += 2;
            if (_trendObjlabelCheck == 1)
            {
                lSize += 2;//2
                // The font info is counted at its marshalled size, the same size ReadFontInfo
                // reads back.
                lSize += Convert.ToInt16(Marshal.SizeOf(_trendLblFontInfo));

                for (int i = 0; i < _trendLblFontInfo._fLenOfFaceName; i++)
                    lSize += 2;
                for (int i = 0; i < _trendNoofLang; i++)
                {
                    lSize += 2;
                    // Example: two languages with captions of 5 and 8 characters add 2 + 10 + 2 +
                    // 16 = 30 bytes.
                    for (int j = 0; j < _trendLabelTextLength[i]; j++)
                    {
                        lSize += 2;
                    }
                }
            }
            // The screen-object size is 4 bytes smaller than the object size. The two values
            // differ only by that constant.
            _shapeEV3Shape._ScreenObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + lSize + GetShapeAnimationBytes();
            // The object size adds the shape header, the indirect-address tag and the animation
            // bytes to lSize; the screen-object size is 4 bytes less.
            _shapeObjectSize = Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + lSize + GetShapeAnimationBytes();
        }
        #endregion

        #region read Grid 
        /// <summary>
        /// Counts the bytes of the value-scale and time-scale blocks with the same rules
        /// SetTotalSize uses. Example: both scales on with 10 divisions each gives (2+2+4+40+4) +
        /// (2+4+4+40+4) = 106.
        /// </summary>
        public UInt16 CalculateBytesforTrendGrid()
        {
            
            UInt16 BytesofTrendGrid = 0;
            // Two bytes: the value-scale flag and its division count.
            BytesofTrendGrid += 2;

            if (_trendLabelMajorY == 1)
            {
                BytesofTrendGrid += 2;//2

                BytesofTrendGrid += 4;//4

                for (int i = 0; i < _trendstProperties._trendMajorDivY; i++)
                {
                    BytesofTrendGrid += 4;//4
                }
                BytesofTrendGrid += 4;
            }

            // Two bytes: the time-scale flag and its division count.
            BytesofTrendGrid += 2;
            if (_trendLabelMajorX == 1)
            {
                BytesofTrendGrid += 4;//4

                BytesofTrendGrid += 4;//4
                for (int i = 0; i < _trendstProperties._trendMajorDivX; i++)
                {
                    BytesofTrendGrid += 4;//4
                }
                BytesofTrendGrid += 4;
            }
            return BytesofTrendGrid;
        }
        #endregion

        /// <summary>
        /// Rejects counts from a file or XML that would index past a fixed-size array. A count
        /// equal to the capacity is allowed.
        /// </summary>
        private static void CheckCount(int count, int capacity)
        {
            if (count > capacity)
                throw new InvalidDataException("Count out of range.");
        }

        /// <summary>
        /// Only the inner lines 1..div are stored in the file. Index 0 and div + 1 are the
        /// rectangle edges, which DrawBoundingRect recomputes.
        /// </summary>
        public void ReadMajorYGrid(System.IO.FileStream pfilestream, byte MajorYDiv)
        {
            // The capacity is the array length minus the two edge slots, which is 10 for the
            // default 12-entry arrays.
            CheckCount(MajorYDiv, _trendTopLeftXofMajorYGrid.Length - 2);
           
            for (int i = 1; i <= MajorYDiv; i++)
            {

                // Each inner line is four words: left, top, right and bottom. They are kept as
                // read, including any pop-up offset that WriteMajorYGrid added.
                _trendTopLeftXofMajorYGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendTopLeftYofMajorYGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightXofMajorYGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightYofMajorYGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }

            
        }
        public void ReadMajorXGrid(System.IO.FileStream pfilestream, byte MajorXDiv)
        {
            // Same check and layout as ReadMajorYGrid, for the vertical lines.
            CheckCount(MajorXDiv, _trendTopLeftXofMajorXGrid.Length - 2);
            for (int i = 1; i <= MajorXDiv; i++)
            {

                _trendTopLeftXofMajorXGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendTopLeftYofMajorXGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightXofMajorXGrid[i] =  CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendBottomRightYofMajorXGrid[i] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }
        }

        #region read write
        #region read trend
        /// <summary>
        /// Rebuilds the object from the binary project file. The fields must be read in exactly the
        /// order that Write emits them, because nothing in the stream marks where a field starts or
        /// ends. SetDefaultProperties runs first so that every array exists at its full capacity
        /// before any count from the file is checked against it.
        /// </summary>
        public override void Read(System.IO.FileStream pfilestream)
        {
            SetDefaultProperties();
            // The animation block comes first, matching WriteAnimation at the start of Write.
            ReadAnimation(pfilestream);

            // The indirect-address tag bytes fill the existing buffer, and its length decides how
            // many bytes are read.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // The language count is a 16-bit word. It is checked against the 9 caption slots
            // before ReadPicAddr and the caption reader loop over it.
            _trendNoofLang = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            CheckCount(_trendNoofLang, _trendLabelTextLength.Length);
            ReadPicAddr(pfilestream, _trendNoofLang);
            _trendstProperties._trendMajorDivY = Convert.ToByte(pfilestream.ReadByte());
            _trendstProperties._trendMajorDivX = Convert.ToByte(pfilestream.ReadByte());

            // A stored digit count of 0 is treated as the default 4.
            MaxNumOfDigit = Convert.ToByte(pfilestream.ReadByte());
            if (MaxNumOfDigit == 0)
            {
                MaxNumOfDigit = 4;
            }
            // The decimals byte is skipped; Write recomputes it from the high limit on every
            // write.
            pfilestream.ReadByte();
            // Six-byte style block, of which only the first byte is kept.
            byte[] array = new byte[6];
            pfilestream.Read(array, 0, array.Length);
            _trendStyle = array[0]; 
            


            // Label-block byte length written by Write. It is stored but plays no part in parsing
            // the rest of the record.
            _trendstProperties._trendNoofGrids = CommonConstants.MAKEUSHORT(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendstProperties._trendFontSizeforErrorMessage = Convert.ToByte(pfilestream.ReadByte());
            _trendstProperties._trendErrMsgOffsetheight = Convert.ToByte(pfilestream.ReadByte());

            // Write applies ReverseByte to this colour under the same IsColorReverse condition.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _trendstProperties._trendGridColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                _trendstProperties._trendGridColorIndex = Convert.ToByte(pfilestream.ReadByte());

            _trendstProperties._trendDataType = Convert.ToByte(pfilestream.ReadByte());
            // The span flag is read before the span block because it decides that block's size, 12
            // bytes or 4.
            _trendstProperties._trendSpanTimeTag = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _trendstProperties._trendErrTxtColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                _trendstProperties._trendErrTxtColorIndex = Convert.ToByte(pfilestream.ReadByte());

            if (_trendstProperties._trendSpanTimeTag == 1)
            {
                // Six bytes each go into the span buffers allocated by SetDefaultProperties.
                pfilestream.Read(_trendDirectSpanTimeTagAddr, 0, sizeof(byte) * 6);
                pfilestream.Read(_trendInDirectSpanTimeTagAddr, 0, sizeof(byte) * 6);
            }
            else
            {
                byte[] btArr = new byte[4];
                pfilestream.Read(btArr, 0, sizeof(byte) * 4);
                // A 4-byte value built by MAKEINT and stored as unsigned.
                _trendSpantime = (UInt32)CommonConstants.MAKEINT(btArr);
            }
            _trendGrid = Convert.ToByte(pfilestream.ReadByte());
            ReadBoundingRect(pfilestream);

            // Padding byte that follows the bounding rectangle.
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            
            // The grid block is present only when the grid flag is 1. Its division counts replace
            // the header ones, and the scale blocks later replace them again.
            if (_trendGrid == 1)
            {
                _trendstProperties._trendMajorDivY = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendMajorYColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendMajorYColorIndex = Convert.ToByte(pfilestream.ReadByte());

                ReadMajorYGrid(pfilestream, _trendstProperties._trendMajorDivY);

                _trendstProperties._trendMajorDivX = Convert.ToByte(pfilestream.ReadByte());

                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendMajorXColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendMajorXColorIndex = Convert.ToByte(pfilestream.ReadByte());

                ReadMajorXGrid(pfilestream, _trendstProperties._trendMajorDivX);
            }


            // Limit flag and padding byte. The flag tells ReadLowLimitTag whether two addresses or
            // a value follow.
            _trendTagLowLimit = Convert.ToByte(pfilestream.ReadByte());
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            // A fixed limit is encoded according to _trendDataType, which was read earlier in this
            // record.
            ReadLowLimitTag(pfilestream);

            _trendTagHighLimit = Convert.ToByte(pfilestream.ReadByte());
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            ReadHighLimitTag(pfilestream);

            _trendLabelMajorY = Convert.ToByte(pfilestream.ReadByte());
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            // The division count that follows the value-scale flag is the one kept. It overwrites
            // the values read at the head of the record and in the grid block, so a file whose
            // three copies disagree ends up with this one.
            _trendstProperties._trendMajorDivY = _trendAdjustByte;
            // Label arrays hold div + 2 entries: index 0 is the start label, indexes 1..div are
            // the inner labels, and div + 1 is the end label. That is why the capacity checked
            // here is Length - 2.
            CheckCount(_trendstProperties._trendMajorDivY, _trendstMajorYLabel.Length - 2);

            if (_trendLabelMajorY == 1)
            {
                ReadMajorYLabel(pfilestream);
            }

            _trendLabelMajorX = Convert.ToByte(pfilestream.ReadByte());
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());

            // Same rule as the Y count: the X division count that comes with the time-scale flag
            // replaces every earlier X count.
            _trendstProperties._trendMajorDivX = _trendAdjustByte;
            CheckCount(_trendstProperties._trendMajorDivX, _trendstMajorXLabel.Length - 2);

            if (_trendLabelMajorX == 1)
            {
                ReadMajorXLabel(pfilestream);
            }

            _trendNoofTags = Convert.ToByte(pfilestream.ReadByte());
            // The tag count is limited by the smaller of the colour array and the address array.
            // Both are 4 long, or 30 for a historical trend on QT products.
            CheckCount(_trendNoofTags, Math.Min(_trendTagColorIndex.Length, _trendstTagAddr.Length));

            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            // Each tag takes 14 bytes: colour, thickness, direct address and indirect address, in
            // the order Write uses.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _trendTagColorIndex[i] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
                else
                    _trendTagColorIndex[i] = Convert.ToByte(pfilestream.ReadByte());

                _trendTagThicknessIndex[i] = Convert.ToByte(pfilestream.ReadByte());
  

                // The same 6-byte buffer is reused for both addresses, and fresh 6-byte arrays
                // replace the slot's buffers before the bytes are copied in.
                byte[] btTempArr1 = new byte[6];
                pfilestream.Read(btTempArr1, 0, 6);
                int lByteSize = 6;

                _trendstTagAddr[i]._trendDirectTagAddr = new byte[6];
                _trendstTagAddr[i]._trendIndirectTagAddr = new byte[6];
                for (int j = 0; j < lByteSize; j++)
                {
                    _trendstTagAddr[i]._trendDirectTagAddr[j] = btTempArr1[j];
                }
                lByteSize = 6;
                pfilestream.Read(btTempArr1, 0, 6);
                for (int k = 0; k < lByteSize; k++)
                {
                    _trendstTagAddr[i]._trendIndirectTagAddr[k] = btTempArr1[k];
                }
            }

            // The caption flag and the simulation byte always come as a pair; the caption block
            // follows only when the flag is 1.
            _trendObjlabelCheck = Convert.ToByte(pfilestream.ReadByte());
            _trendSimulationByte = Convert.ToByte(pfilestream.ReadByte());
            if (_trendObjlabelCheck == 1)
            {

                ReadObjectLabel(pfilestream);
            }


        }

        /// <summary>
        /// Each caption is a length byte and a padding byte, followed by that many 16-bit
        /// characters. The number of languages was checked against the array size before this is
        /// called.
        /// </summary>
        public void ReadLabelTextInfo(System.IO.FileStream pfilestream)
        {
            byte[] btTemparr = new byte[2];
            for (int i = 0; i < _trendNoofLang; i++)
            {
                // Example: a caption "Pump" is stored as 4, then 0, then four 2-byte characters,
                // 10 bytes in all.
                _trendLabelTextLength[i] = Convert.ToByte(pfilestream.ReadByte());
                pfilestream.ReadByte();
                // The slot array is replaced at the stored length, so a stored length of 0 gives
                // an empty caption.
                _trendLabelTextChar[i] = new UInt16[_trendLabelTextLength[i]];

                for (int j = 0; j < (int)_trendLabelTextLength[i]; j++)
                {
                    pfilestream.Read(btTemparr, 0, 2);
                    _trendLabelTextChar[i][j] = CommonConstants.MAKEUWORD(btTemparr[0], btTemparr[1]);

                }
            }
        }
        #endregion 

        #region write trend
        /// <summary>
        /// Writes the binary record. The order must match Read, and the byte total must match
        /// SetTotalSize, because the object size is announced ahead of the data.
        /// </summary>
        public override void Write(System.IO.FileStream pfilestream)
        {
            WriteAnimation(pfilestream);

            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            byte[] btLangByte = new byte[2];
            // BREAKWORD splits the language count into the two bytes that Read joins again with
            // MAKEWORD.
            CommonConstants.BREAKWORD(btLangByte, _trendNoofLang);
            pfilestream.Write(btLangByte, 0, 2);

            // Each address position is logged in BitMapObjectAddress before it is written, as
            // ReadPicAddr does on read, so the address can be patched later.
            for (int i = 0; i < _trendNoofLang; i++)
            {
                CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
                byte[] btTempArr = new byte[4];
                CommonConstants.BREAKINT(btTempArr, Convert.ToInt32(_trendPictAdd));
                pfilestream.Write(btTempArr, 0, 4);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivY));
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivX));


            // The digit count is stored as one byte; Convert.ToByte throws for a value above 255
            // or below 0.
            pfilestream.WriteByte(Convert.ToByte(MaxNumOfDigit));

            // The byte after the digit count holds the number of decimals only for FLOAT data. For
            // every other data type it is zero.
            if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                pfilestream.WriteByte((byte)GetNoOfDigitsAfterDecimal());
            else
                pfilestream.WriteByte((byte)0x00);

            // Only the style byte is set; the other five bytes go out as zero.
            byte[] array = new byte[6];
            array[0] = _trendStyle;
            pfilestream.Write(array, 0, array.Length);



            // The stored grid count is really a byte length of the label blocks, computed by
            // CalculateBytesforTrendGrid. It is refreshed on every write so it always matches the
            // label flags and division counts that follow.
            _trendstProperties._trendNoofGrids = CalculateBytesforTrendGrid();
            byte[] btTempArr456 = new byte[2];

            CommonConstants.BREAKWORD(btTempArr456, _trendstProperties._trendNoofGrids);
            pfilestream.Write(btTempArr456, 0, 2);

            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendFontSizeforErrorMessage));
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendErrMsgOffsetheight));

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendstProperties._trendGridColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendGridColorIndex));

            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendDataType));
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendSpanTimeTag));

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendstProperties._trendErrTxtColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendErrTxtColorIndex));

            // WriteSpanTime emits 12 address bytes or a 4-byte span according to the span flag,
            // matching the count in SetTotalSize.
            WriteSpanTime(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_trendGrid));
            WriteBoundingRect(pfilestream);
            // Padding byte after the bounding rectangle. The same field is written as padding
            // after several flags below.
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));

            if (_trendGrid == 1)
            {
                // Each grid block carries its own division count and colour before the line
                // coordinates; the Y block comes before the X block.
                WriteMajorYGrid(pfilestream);

                WriteMajorXGrid(pfilestream);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendTagLowLimit));
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));
            WriteLowLimitTag(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_trendTagHighLimit));
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));
            WriteHighLimitTag(pfilestream);

            pfilestream.WriteByte(Convert.ToByte(_trendLabelMajorY));
            // The division count is written again here because Read takes its final value from
            // this position.
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivY));

            if (_trendLabelMajorY == 1)
            {
                WriteMajorYLabel(pfilestream);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendLabelMajorX));
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivX));

            if (_trendLabelMajorX == 1)
            {
                WriteMajorXLabel(pfilestream);
            }

            pfilestream.WriteByte(Convert.ToByte(_trendNoofTags));
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));
            for (int i = 0; i < _trendNoofTags; i++)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendTagColorIndex[i])));
                else
                    pfilestream.WriteByte(Convert.ToByte(_trendTagColorIndex[i]));

                pfilestream.WriteByte(Convert.ToByte(_trendTagThicknessIndex[i]));
                // Exactly 6 bytes of each address buffer are written, matching the 14 bytes per
                // tag that SetTotalSize counts.
                pfilestream.Write(_trendstTagAddr[i]._trendDirectTagAddr, 0, 6);
                pfilestream.Write(_trendstTagAddr[i]._trendIndirectTagAddr, 0, 6);
            }

             // Caption flag and simulation byte; the caption block follows only when the flag is
             // 1.
             pfilestream.WriteByte(Convert.ToByte(_trendObjlabelCheck));
             pfilestream.WriteByte(Convert.ToByte(_trendSimulationByte));
             if (_trendObjlabelCheck == 1)
             {
                 WriteObjectLabel(pfilestream);
             }


        }




        /// <summary>
        /// Mirror of ReadLabelTextInfo: a length byte, then a zero pad byte, then the characters.
        /// </summary>
        public void WriteLabelTextInfo(System.IO.FileStream pfilestream)
        {

            byte[] btTempArr = new byte[2];

            for (int i = 0; i < _trendNoofLang; i++)
            {
                // LabelTextLength and LabelTextChar are the properties over the same arrays that
                // ReadLabelTextInfo fills.
                pfilestream.WriteByte(Convert.ToByte(LabelTextLength[i]));
                pfilestream.WriteByte(0x00);
                // The stored length drives the loop, so each character array must hold at least
                // that many entries.
                for (uint j = 0; j < LabelTextLength[i]; j++)
                {
                    CommonConstants.BREAKWORD(btTempArr, LabelTextChar[i][j]);
                    pfilestream.Write(btTempArr, 0, 2);
                }
            }

        }

        #endregion 
        #endregion

        /// <summary>
        /// Counts the characters after '.' in the default string form of the number. Example: 12.25
        /// gives 2.
        /// </summary>
        private int GetNoOfDigitsAfterDecimal(Double pfNumber)
        {
            // This overload looks for '.' whatever the current culture is, while the parameterless
            // overload further down uses the culture's decimal separator.
            if (pfNumber.ToString().Contains("."))
                return pfNumber.ToString().Substring((pfNumber.ToString().IndexOf(".") + 1)).Length;
            else
                return 0;
        }

        /// <summary>
        /// Tag ids beyond _trendNoofTags are not touched.
        /// </summary>
        public override void ReplaceTagID(Int32 OldTagID, Int32 newTagID)
        {
            // Animation tags and the direct and indirect address tags are remapped by the base
            // helpers first, then the trend's own tag slots.
            ReplaceAnimationTagID(OldTagID, newTagID);
            ReplaceDirectIndirect_AddressTagID(OldTagID, newTagID);
            // Only the per-tag ids are scanned here; the span and limit tag ids keep their values.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                if (_trendTagid[i] == OldTagID)
                {
                    _trendTagid[i] = newTagID;
                }
            }
        }

        public CommonConstants.FontInfo LabelFont
        {
            get
            {
                return _trendLblFontInfo;
            }
            set
            {
                _trendLblFontInfo = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that changes it changes the stored caption
        /// lengths, which must stay in step with LabelTextChar.
        /// </summary>
        public byte[] LabelTextLength
        {
            get
            {
                return (byte[])_trendLabelTextLength;
            }
            set
            {
                _trendLabelTextLength = value;
            }
        }
        public uint SpanTime
        {
            get
            {
                return _trendSpantime;
            }
            set
            {
                _trendSpantime = value;
            }
        }
        public byte[] TagColorIndex
        {
            get
            {
                return _trendTagColorIndex;
            }
            set
            {
                _trendTagColorIndex = value;
            }
        }

        public Int16[] LabelCharOfFaceName
        {
            get
            {
                return _trendLblCharOfFaceName;
            }
            set
            {
                _trendLblCharOfFaceName = value;
            }
        }

        public Font TrendLblMappedFont
        {
            get
            {
                return _trendLblMappedFont;
            }
            set
            {
                _trendLblMappedFont = value;
            }
        }
        public byte BackGroundColorIndex
        {
            get
            {
                return _trendBGColor;
            }
            set
            {
                _trendBGColor = value;
            }
        }

        /// <summary>
        /// Exposes _trendFlag, which OnMouseUp sets to true.
        /// </summary>
        public bool PicturByteFlag
        {
            get
            {
                return _trendFlag;
            }
            set
            {
                _trendFlag = value;
            }
        }


        public Int16 NoOfLanguage
        {
            get
            {
                return _trendNoofLang;
            }
            set
            {
                _trendNoofLang = value;
            }
        }

        /// <summary>
        /// Any int is accepted here; Write stores the value as a single byte.
        /// </summary>
        public int MaxNumOfDigit
        {
            get
            {
                return _maxNumOfDigit;
            }
            set
            {
                _maxNumOfDigit = value;

            }
        }
        /// <summary>
        /// Setting replaces the array, and its length then bounds _trendNoofTags for every loop
        /// that indexes it.
        /// </summary>
        public Int32[] Tagid
        {
            get
            {
                return _trendTagid;
            }
            set
            {
                _trendTagid = value;
            }
        }
        public Int32 SpanTagid
        {
            get
            {
                return _trendSpanTagid;
            }
            set
            {
                _trendSpanTagid = value;
            }
        }

        /// <summary>
        /// A value of 1 selects a span tag, so the record carries span addresses instead of a span
        /// time.
        /// </summary>
        public byte Span
        {
            get
            {
                return _trendstProperties._trendSpanTimeTag;
            }
            set
            {
                _trendstProperties._trendSpanTimeTag = value;
            }
        }





        public Int32 LowLimitTagid
        {
            get
            {
                return _trendLowLimitTagid;
            }
            set
            {
                _trendLowLimitTagid = value;
            }
        }
        public Int32 HighLimitTagid
        {
            get
            {
                return _trendHighLimitTagid;
            }
            set
            {
                _trendHighLimitTagid = value;
            }
        }
        public byte DataType
        {
            get
            {
                return _trendstProperties._trendDataType;
            }
            set
            {
                _trendstProperties._trendDataType = value;
            }
        }

        public byte Background
        {
            get
            {
                return _trendstProperties._trendBackground;
            }
            set
            {
                _trendstProperties._trendBackground = value;
            }
        }

        public byte BackgroundTheme
        {
            get
            {
                return _trendstProperties._trendBackgroundTheme;
            }
            set
            {
                _trendstProperties._trendBackgroundTheme = value;
            }
        }

        public byte ErrorMessageColor
        {
            get
            {
                return _trendstProperties._trendErrTxtColorIndex;
            }
            set
            {
                _trendstProperties._trendErrTxtColorIndex = value;
            }
        }


        public byte GraphicalOrTabular
        {
            get
            {
                return _trendGraphicalOrTabular;
            }
            set
            {
                _trendGraphicalOrTabular = value;
            }
        }
        public byte GroupOrNoOfTags
        {
            get
            {
                return _trendGroupOrNoOfTags;
            }
            set
            {
                _trendGroupOrNoOfTags = value;
            }
        }
        public byte Group
        {
            get
            {
                return _trendGroup;
            }
            set
            {
                _trendGroup = value;
            }
        }
        public int SampleRate
        {
            get
            {
                return _trendSampleRate;
            }
            set
            {
                _trendSampleRate = value;
            }
        }
        public int SampleNumber
        {
            get
            {
                return _trendSampleNumber;
            }
            set
            {
                _trendSampleNumber = value;
            }
        }

        public byte NoofTagsQT
        {
            get
            {
                return _trendNoofTagsQT;
            }
            set
            {
                _trendNoofTagsQT = value;
            }
        }

        public String TagQT
        {
            get
            {
                return _trendTagnameQT;
            }
            set
            {
                _trendTagnameQT = value;
            }
        }

        public byte[] PenSizeQT
        {
            get
            {
                return _trendTagPenSizeQTIndex;
            }
            set
            {
                _trendTagPenSizeQTIndex = value;
            }
        }


        /// <summary>
        /// Must stay within the length of the tag arrays, 4 or 30, because the loops index those
        /// arrays up to this count.
        /// </summary>
        public byte NoofTags
        {
            get
            {
                return _trendNoofTags;
            }
            set
            {
                _trendNoofTags = value;
            }
        }
        public string LabelText
        {
            get
            {
                return _trendLblText;
            }
            set
            {
                _trendLblText = value;
            }
        }
        public byte Format
        {
            get
            {
                return _trendmajorXFormat;
            }
            set
            {
                _trendmajorXFormat = value;
            }
        }
        public byte LabelColor
        {
            get
            {
                return _trendLblColorIndex;
            }
            set
            {
                _trendLblColorIndex = value;
            }
        }
        /// <summary>
        /// Number of vertical divisions; at most 10, because the X grid and label arrays hold 12
        /// entries including both edges.
        /// </summary>
        public byte NoofXGrids
        {
            get
            {
                return _trendstProperties._trendMajorDivX;
            }
            set
            {
                _trendstProperties._trendMajorDivX = value;
            }
        }
        public byte ObjectLabelCheck
        {
            get
            {
                return _trendObjlabelCheck;
            }
            set
            {
                _trendObjlabelCheck = value;
            }
        }

        public string Tag
        {
            get
            {
                return _trendTagname;
            }
            set
            {
                _trendTagname = value;
            }
        }



        public byte[] TagThicknessIndex
        {
            get
            {
                return _trendTagThicknessIndex;
            }
            set
            {
                _trendTagThicknessIndex = value;
            }
        }
        public byte ShowGrid
        {
            get
            {
                return _trendGrid;
            }
            set
            {
                _trendGrid = value;
            }
        }
        /// <summary>
        /// Controls the time scale along X, not the value scale.
        /// </summary>
        public byte ShowScale
        {
            get
            {
                return _trendLabelMajorX;
            }
            set
            {
                _trendLabelMajorX = value;
            }
        }
        /// <summary>
        /// A value of 1 means the high limit comes from a tag rather than a fixed value.
        /// </summary>
        public byte Maximum
        {
            get
            {
                return _trendTagHighLimit;
            }
            set
            {
                _trendTagHighLimit = value;
            }
        }
     
        /// <summary>
        /// A value of 1 means the low limit comes from a tag rather than a fixed value.
        /// </summary>
        public byte Minimum
        {
            get
            {
                return _trendTagLowLimit;
            }
            set
            {
                _trendTagLowLimit = value;
            }
        }
        public byte ShowValueScale
        {
            get
            {
                return _trendLabelMajorY;
            }
            set
            {
                _trendLabelMajorY = value;
            }
        }
        /// <summary>
        /// Number of horizontal divisions; at most 10 for the same reason as NoofXGrids.
        /// </summary>
        public byte NoofYGrids
        {
            get
            {
                return _trendstProperties._trendMajorDivY;
            }
            set
            {
                _trendstProperties._trendMajorDivY = value;
            }
        }
        public byte GridColor
        {
            get
            {
                return _trendstProperties._trendGridColorIndex;
            }
            set
            {
                _trendstProperties._trendGridColorIndex = value;
            }
        }
        /// <summary>
        /// Nine 16-bit character arrays, one per language slot; the drawn caption is the one at
        /// index SimulationIndex.
        /// </summary>
        public UInt16[][] LabelTextChar
        {
            get
            {
                return _trendLabelTextChar;
            }
            set
            {
                _trendLabelTextChar = value;
            }
        }
        public byte XLabelColor
        {
            get
            {
                return _trendMajorXLabelTextColorIndex ;
            }
            set
            {
                _trendMajorXLabelTextColorIndex =value;
            }
        }
        public byte YLabelColor
        {
            get
            {
                return _trendMajorYLabelTextColorIndex;
            }
            set
            {
                _trendMajorYLabelTextColorIndex = value;
            }
        }

        public byte trendStyle
        {
            get
            {
                return _trendStyle;
            }
            set
            {
                _trendStyle = value;
            }
        }

        /// <summary>
        /// Changing the font also resets the error-message offset, which is 22 for 5x7 or 10x14 and
        /// 12 otherwise.
        /// </summary>
        public byte FontIndex
        {
            get
            {
                return _trendstProperties._trendFontSizeforErrorMessage;
            }
            set
            {
                _trendstProperties._trendFontSizeforErrorMessage = value;
                if (value == (int)PrizmFont.FIVExSEVEN || value == (int)PrizmFont.TENxFOURTEEN)
                    _trendstProperties._trendErrMsgOffsetheight = 22;
                else
                    _trendstProperties._trendErrMsgOffsetheight = 12;
            }
        }

        public byte SimulationIndex
        {
            get
            {
                return _trendSimulationByte;
            }
            set
            {
                _trendSimulationByte = value;
            }

        }

        /// <summary>
        /// Read-only; the constructors set it from the shared counter.
        /// </summary>
        public uint ObjectCount
        {
            get
            {
                return _trendObjectCount;
            }
        }
        /// <summary>
        /// Setting the language also selects the caption. The low byte becomes SimulationIndex,
        /// which LabelCheck uses to pick the caption slot, so it must stay below 9.
        /// </summary>
        public override int LanguageIndex
        {
            get
            {
                return _shapeLanguageIndex ;
            }
            set
            {
                
                // Example: a value of 0x0203 gives SimulationIndex 3.
                SimulationIndex = (byte)(value & 0xff);
                _shapeLanguageIndex=value;

            }
        }

        public TagType HighLimitTagType
        {
            get
            {
                return _trendHighLimitTagType;
            }
            set
            {
                _trendHighLimitTagType = value;
            }
        }

        public TagType LowLimitTagType
        {
            get
            {
                return _trendLowLimitTagType;
            }
            set
            {
                _trendLowLimitTagType = value;
            }
        }

        #region Properties Added for Trend 5.0
        public UInt32 TrendErrMsgFontTrueCol
        {
            set
            {
                _trendErrMsgFontTrueCol = value;
            }
            get
            {
                return _trendErrMsgFontTrueCol;
            }
        }
        /// <summary>
        /// Cast to int and passed to Color.FromArgb for the grid on QT products, and written to the
        /// GridColr column of the XML there.
        /// </summary>
        public UInt32 TrendGridTrueCol
        {
            set
            {
                _trendGridTrueCol = value;
            }
            get
            {
                return _trendGridTrueCol;
            }
        }
        /// <summary>
        /// One ARGB value per tag slot; Draw uses entry k for tag k on QT products.
        /// </summary>
        public UInt32[] TrendSelectedTagTrueCol
        {
            set
            {
                _trendSelectedTagTrueCol = value;
            }
            get
            {
                return _trendSelectedTagTrueCol;
            }
        }
        public UInt32 TrendTimeScaleTrueCol
        {
            set
            {
                _trendTimeScaleTrueCol = value;
            }
            get
            {
                return _trendTimeScaleTrueCol;
            }
        }
        public UInt32 TrendValueScaleTrueCol
        {
            set
            {
                _trendValueScaleTrueCol = value;
            }
            get
            {
                return _trendValueScaleTrueCol;
            }
        }
        #endregion

        #region Qt9:_histrendSerialNumbrQT
        public byte HistrytrendSerialNumbrQT
        {
            set
            {
                _histrendSerialNumbrQT = value;
            }
            get
            {
                return _histrendSerialNumbrQT;
            }
        }
        #endregion
        #region Qt10:_histrendDisplayStyle,_histrendiMaxValueQT,_histrendiMinValueQT
        /// <summary>
        /// DrawBoundingRect compares this with HisDispStyleQT.ABSOLUTE_VALUE to choose between the
        /// QT minimum and maximum and the limit values for the scale labels.
        /// </summary>
        public byte DisplayStyle
        {
            set
            {
                _histrendDisplayStyle = value;
            }
            get
            {
                return _histrendDisplayStyle;
            }
        }

        public byte HistrendDisplayLastRecordQT
        {
            set
            {
                _histrendDisplayLastRecordQT = value;
            }
            get
            {
                return _histrendDisplayLastRecordQT;
            }
        }
        #endregion
        #region 11:_histrendDateQT,_histrendTimeQT
        public byte HistrendDateQT
        {
            set
            {
                _histrendDateQT = value;
            }
            get
            {
                return _histrendDateQT;
            }
        }
        public byte HistrendTimeQT
        {
            set
            {
                _histrendTimeQT = value;
            }
            get
            {
                return _histrendTimeQT;
            }
        }
        #endregion
        #region  _histrendDateQT,_trendSampleRate,_histrendDLoggerGroupInfo
        public List<CommonConstants.DHistTrendLoggerGroupInfoQT> HistrendDLoggerGroupInfo
        {
            set
            {
                _histrendDLoggerGroupInfo = value;
            }
            get
            {
                return _histrendDLoggerGroupInfo;
            }
        }

        public List<CommonConstants.HisTrendGrpSetingDateTimeInfoQT> HisTrendGrpSetingDateTimeQT
        {
            set
            {
                _hisTrendGrpSetingDateTimeInfoQT = value;
            }
            get
            {
                return _hisTrendGrpSetingDateTimeInfoQT;
            }
        }

        /// <summary>
        /// Throws if the logger group list has not been assigned.
        /// </summary>
        public virtual bool IsTagSelected()
        {
            // Returns true at the first group entry whose _DisplayTag is 1, and false when no
            // entry has it or the list is empty.
            for (int i = 0; i < _histrendDLoggerGroupInfo.Count; i++)
            {
                if (_histrendDLoggerGroupInfo[i]._DisplayTag == 1)
                    return true;
            }
            return false;
        }
        public string HistrendHeaderNameQT
        {
            set
            {
                _histrendHeaderNameQT = value;
            }
            get
            {
                return _histrendHeaderNameQT;
            }
        }
        public string HistrendStartDateTimeQT
        {
            set
            {
                _histrendStartDateTime = value;
            }
            get
            {
                return _histrendStartDateTime;
            }
        }

        public string HistrendEndDateTimeQT
        {
            set
            {
                _histrendEndDateTime = value;
            }
            get
            {
                return _histrendEndDateTime;
            }
        }
        public byte HistrendStrtEndDatTimType
        {
            set
            {
                _histrendStrtEndDatTimType = value;
            }
            get
            {
                return _histrendStrtEndDatTimType;
            }
        }
        /// <summary>
        /// Used with iMinValueQT for absolute-value scale labels on QT products;
        /// SetDefaultProperties sets 100 and 0.
        /// </summary>
        public Double iMaxValueQT
        {
            set
            {
                _histrendiMaxValueQT = value;
            }
            get
            {
                return _histrendiMaxValueQT;
            }
        }

        public Double iMinValueQT
        {
            set
            {
                _histrendiMinValueQT = value;
            }
            get
            {
                return _histrendiMinValueQT;
            }
        }
        public byte HistrendDTPType
        {
            set
            {
                _histrendDTPType = value;
            }
            get
            {
                return _histrendDTPType;
            }
        }


        #endregion
        #region XML
        /// <summary>
        /// Appends this object's rows to the per-type XML file, creating it from the template when
        /// it does not exist yet. The animation table is added only when the file lacks it and the
        /// animation is pulse or rotate.
        /// </summary>
        public override void WriteXML(System.IO.FileStream pfilestream, string SavePath)
        {
            DataSet AnimationDataSet = new DataSet();
            DataSet AnimationDefinationDataSet = new DataSet();
            // The template paths are built from the current directory rather than the executable's
            // folder, so the working directory decides where templates are found.
            string strShpAnimationXML = System.IO.Directory.GetCurrentDirectory()
                + @"\" + CommonConstants.XMLTemplateFolder + @"\" + Convert.ToString((int)DrawingObjects.TREND) + CommonConstants.objectXMLFileExtension;

            string strShpanimationDefinationXML = System.IO.Directory.GetCurrentDirectory()
                + @"\" + CommonConstants.XMLTemplateFolder + @"\" + CommonConstants.ObjectAnimationXMLFile;

            // Every trend of the project shares one XML file, named after the TREND id, under
            // SavePath.
            SavePath = SavePath + "\\" + Convert.ToString((int)DrawingObjects.TREND) + CommonConstants.objectXMLFileExtension;

            DataTable AnimationTable = new DataTable();
            DataTable ObjInfoTable = new DataTable();
            DataTable rectangularShapeTable = new DataTable();
            DataTable BmpTable = new DataTable();
            DataTable LabelInfoTable = new DataTable();
            // An existing file is extended: its tables are used as loaded, and this object's rows
            // are appended to them.
            if (File.Exists(SavePath))
            {
                AnimationDataSet.ReadXml(SavePath);

                AnimationTable = AnimationDataSet.Tables["Animation"];
                ObjInfoTable = AnimationDataSet.Tables["ObjInfo"];
                rectangularShapeTable = AnimationDataSet.Tables["TagAttrib"];
                BmpTable = AnimationDataSet.Tables["TxtChrInfo"];
                LabelInfoTable = AnimationDataSet.Tables["LabelInfo"];
                if (AnimationTable == null)
                {
                    // Animation values 1, 2 and 3 need the animation table, which is copied from
                    // the definition file with all its rows removed.
                    if ((this._shapeEV3Shape._Animation == 1) || (this._shapeEV3Shape._Animation == 2) || (this._shapeEV3Shape._Animation == 3))
                    {
                        AnimationDefinationDataSet.ReadXml(strShpanimationDefinationXML);
                        AnimationTable = AnimationDefinationDataSet.Tables["Animation"].Copy();
                        AnimationTable.Rows.Clear();
                        AnimationDataSet.Tables.Add(AnimationTable);
                    }
                    
                }
            }
            else
            {
                // A new file starts from the type template with every table emptied, and the
                // animation table is always added from the definition file.
                AnimationDataSet.ReadXml(strShpAnimationXML);
                AnimationDefinationDataSet.ReadXml(strShpanimationDefinationXML);
                AnimationTable = AnimationDefinationDataSet.Tables["Animation"].Copy();
                ObjInfoTable = AnimationDataSet.Tables["ObjInfo"];
                rectangularShapeTable = AnimationDataSet.Tables["TagAttrib"];
                BmpTable = AnimationDataSet.Tables["TxtChrInfo"];
                LabelInfoTable = AnimationDataSet.Tables["LabelInfo"];
                AnimationTable.Rows.Clear();
                ObjInfoTable.Rows.Clear();
                rectangularShapeTable.Clear();
                BmpTable.Clear();
                LabelInfoTable.Clear();
                AnimationDataSet.Tables.Add(AnimationTable);
            }

            if ((this._shapeEV3Shape._Animation == 1) || (this._shapeEV3Shape._Animation == 2) || (this._shapeEV3Shape._Animation == 3))
                WriteAnimationXML(pfilestream, AnimationTable);

            // One ObjInfo row per object, keyed by ObjectID, which ReadXML uses to find it again.
            DataRow ObjInfoDr = ObjInfoTable.NewRow();
            ObjInfoDr["ObjID"] = this.ObjectID;
            ObjInfoDr["DTgID"] = this.ShapeDirectAddressTagID;
            ObjInfoDr["IDTgID"] = this.ShapeIdirectAddressTagID;
            ObjInfoDr["NoOfLang"] = this._trendNoofLang;
            ObjInfoDr["MjrDvY"] = this._trendstProperties._trendMajorDivY;
            ObjInfoDr["MjrDvX"] = this._trendstProperties._trendMajorDivX;
            ObjInfoDr["FntSzErrMsg"] = this._trendstProperties._trendFontSizeforErrorMessage;
            ObjInfoDr["ErrMsgOffsetHght"] = this._trendstProperties._trendErrMsgOffsetheight;
            ObjInfoDr["DType"] = this._trendstProperties._trendDataType;
            ObjInfoDr["SpnTimeTg"] = this._trendstProperties._trendSpanTimeTag;
            ObjInfoDr["SpnTimeTgID"] = this.SpanTagid;
            // Both the span id and the span time are written; ReadXML reads back only the one
            // selected by SpnTimeTg.
            ObjInfoDr["SpnTime"] = this._trendSpantime;
            ObjInfoDr["Grid"] = this._trendGrid;
            ObjInfoDr["AdjByte"] = this._trendAdjustByte;

            // QT products store full ARGB colours in the same columns that other products use for
            // palette indexes. Readers must use the same product test.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                ObjInfoDr["GridColr"] = this._trendGridTrueCol;
                ObjInfoDr["ErrTxtColr"] = this._trendErrMsgFontTrueCol;
                ObjInfoDr["MjrXLblTxtColr"] = this._trendTimeScaleTrueCol;
                ObjInfoDr["MjrYLblTxtColr"] = this._trendValueScaleTrueCol;
            }
            else
            {
                ObjInfoDr["GridColr"] = this._trendstProperties._trendGridColorIndex;
                ObjInfoDr["ErrTxtColr"] = this._trendstProperties._trendErrTxtColorIndex;
                ObjInfoDr["MjrXLblTxtColr"] = this._trendMajorXLabelTextColorIndex;
                ObjInfoDr["MjrYLblTxtColr"] = this._trendMajorYLabelTextColorIndex;
            }

            ObjInfoDr["MjrYColr"] = this._trendMajorYColorIndex;
            ObjInfoDr["MjrXColr"] = this._trendMajorXColorIndex;

            ObjInfoDr["LoLmt"] = this._trendTagLowLimit;
            ObjInfoDr["LoLmtTg"] = this.LowLimitTagid;
            ObjInfoDr["LoLmtVal"] = this._trendLowLimitValue;
            ObjInfoDr["HiLmt"] = this._trendTagHighLimit;
            ObjInfoDr["HiLmtTg"] = this.HighLimitTagid;
            ObjInfoDr["HiLmtVal"] = this._trendHighLimitValue;

            ObjInfoDr["LblMjrY"] = this._trendLabelMajorY;
            ObjInfoDr["MjrYFntSzLblTxt"] = this._trendMajorYFontSizeLblTxt;

            ObjInfoDr["LblMjrX"] = this._trendLabelMajorX;
            ObjInfoDr["MjrXFrmt"] = this._trendmajorXFormat;
            ObjInfoDr["MjrXFntSzLblTxt"] = this._trendMajorXFontSizeLblTxt;
            ObjInfoDr["NoofTgs"] = this._trendNoofTags;
            ObjInfoDr["ObjLblChk"] = this._trendObjlabelCheck;
            ObjInfoDr["SimByte"] = this._trendSimulationByte;
            // The last four columns of this row are the optional ones that ReadXML checks for
            // before reading.
            ObjInfoDr["DgtDsp"] = this.MaxNumOfDigit;
            ObjInfoDr["Background"] = this._trendstProperties._trendBackground;
            ObjInfoDr["BckColrTheme"] = this._trendstProperties._trendBackgroundTheme;
            ObjInfoDr["Style"] = this._trendStyle; 
            ObjInfoTable.Rows.Add(ObjInfoDr);
            ObjInfoTable.AcceptChanges();

            //Write Tag Attribute
            for (int trendindex = 0; trendindex < this._trendNoofTags; trendindex++)
            {
                // One TagAttrib row per tag slot in use, with TgIndx holding the slot number so
                // ReadXML can sort the rows back into place.
                DataRow rectangularShapeDr = rectangularShapeTable.NewRow();
                rectangularShapeDr["ObjID"] = this.ObjectID;
                rectangularShapeDr["TgIndx"] = trendindex;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    rectangularShapeDr["TgColrIndx"] = this._trendSelectedTagTrueCol[trendindex];
                else
                    rectangularShapeDr["TgColrIndx"] = this._trendTagColorIndex[trendindex];
             
                rectangularShapeDr["TgID"] = this._trendTagid[trendindex];
                rectangularShapeDr["TgThicknsIndx"] = this._trendTagThicknessIndex[trendindex];
                rectangularShapeTable.Rows.Add(rectangularShapeDr);
            }
            rectangularShapeTable.AcceptChanges();

            //Write LabelInfo
            DataRow lableInfoDr = LabelInfoTable.NewRow();
            // LabelInfo is written whether or not a caption is enabled; ReadXML reads it only when
            // ObjLblChk is 1.
            lableInfoDr["ObjID"] = this.ObjectID;
            lableInfoDr["LblChrOfFaceNm"] = CommonConstants.ShortArrayToString(this._trendLblCharOfFaceName);
            // Font size and style come from the mapped font, the style as its integer value in
            // string form.
            lableInfoDr["LblFntSz"] = this._trendLblMappedFont.Size;
            lableInfoDr["LblFntStyle"] = Convert.ToInt32(this._trendLblMappedFont.Style).ToString();
            lableInfoDr["LblColr"] = this._trendLblColorIndex;
            lableInfoDr["LblBGColr"] = this._trendLblBgColorIndex;
            LabelInfoTable.Rows.Add(lableInfoDr);
            LabelInfoTable.AcceptChanges();

            // Caption texts go into the TxtChrInfo table, one row per language.
            this.WriteLabelTextInfoXML( BmpTable);
            BmpTable.AcceptChanges();
        
            // The whole data set is written back, including the rows of other trends already in
            // the file.
            AnimationDataSet.WriteXml(SavePath);

            if (AnimationTable != null)
                AnimationTable.Dispose();
            ObjInfoTable.Dispose();
            rectangularShapeTable.Dispose();
            BmpTable.Dispose();
            LabelInfoTable.Dispose();
            AnimationDataSet.Dispose();
        }

        private void WriteLabelTextInfoXML( DataTable pLabelInfoTable)
        {
            // One row per language, with LangID equal to the slot index, which
            // ReadLabelTextInfoXML sorts on.
            for (int i = 0; i < _trendNoofLang; i++)
            {
                DataRow BmpTableDr = pLabelInfoTable.NewRow();
                BmpTableDr["ObjID"] = this.ObjectID;
                BmpTableDr["LangID"] = i;
                BmpTableDr["LblTxtChr"] = CommonConstants.UShortArrayToString(this.LabelTextChar[i]);
                pLabelInfoTable.Rows.Add(BmpTableDr);
            }
        }

        /// <summary>
        /// Reads back only the rows whose ObjID matches. Optional columns are checked first so that
        /// files written without them still load.
        /// </summary>
        public override void ReadXML(System.IO.FileStream pfilestream, string pFilePath, int pObjID)
        {
            DataSet dsRecShape = new DataSet();
           
            
            pFilePath = pFilePath + "\\" + Convert.ToString((int)DrawingObjects.TREND) + CommonConstants.objectXMLFileExtension;

            DataTable AnimationTable = new DataTable();
            DataTable ObjInfoTable = new DataTable();
            DataTable rectangularShapeTable = new DataTable();
            DataTable BmpTable = new DataTable();
            DataTable LabelInfoTable = new DataTable();

            // Defaults are set first, so any table or column missing from the file leaves the
            // default value in place.
            SetDefaultProperties();
            if (File.Exists(pFilePath))
            {
                // ObjectID takes the caller's id before rows are selected by it.
                ObjectID = Convert.ToUInt32(pObjID);


                dsRecShape.ReadXml(pFilePath);

                if (dsRecShape.Tables.Contains("Animation"))
                {
                    AnimationTable = dsRecShape.Tables["Animation"];
                    // Rows are selected with a string filter on ObjID, and only the first match is
                    // used.
                    DataRow[] dr = AnimationTable.Select("ObjID = '" + this.ObjectID + "'");
                    if (dr.Length > 0)
                        ReadAnimationXML(pfilestream, dr[0]);
                }
                if (dsRecShape.Tables.Contains("ObjInfo"))
                {
                    ObjInfoTable = dsRecShape.Tables["ObjInfo"];
                    DataRow[] dr = ObjInfoTable.Select("ObjID = '" + this.ObjectID + "'");
                    if (dr.Length > 0)
                    {
                        this.ShapeDirectAddressTagID = Convert.ToInt32(dr[0]["DTgID"]);
                        this.ShapeIdirectAddressTagID = Convert.ToInt32(dr[0]["IDTgID"]);
                        // Each count is checked right after it is read, before any array is
                        // indexed with it.
                        this._trendNoofLang = Convert.ToInt16(dr[0]["NoOfLang"]);
                        CheckCount(this._trendNoofLang, _trendLabelTextLength.Length);
                        this._trendstProperties._trendMajorDivY = Convert.ToByte(dr[0]["MjrDvY"]);
                        CheckCount(this._trendstProperties._trendMajorDivY, _trendstMajorYLabel.Length - 2);
                        this._trendstProperties._trendMajorDivX = Convert.ToByte(dr[0]["MjrDvX"]);
                        CheckCount(this._trendstProperties._trendMajorDivX, _trendstMajorXLabel.Length - 2);
                        this._trendstProperties._trendFontSizeforErrorMessage = Convert.ToByte(dr[0]["FntSzErrMsg"]);
                        this._trendstProperties._trendErrMsgOffsetheight = Convert.ToByte(dr[0]["ErrMsgOffsetHght"]);
                        // Colour columns hold ARGB values on QT products and palette bytes
                        // otherwise, mirroring WriteXML.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            this._trendErrMsgFontTrueCol = Convert.ToUInt32(dr[0]["ErrTxtColr"]);
                            this._trendGridTrueCol = Convert.ToUInt32(dr[0]["GridColr"]);
                        }
                        else
                        {
                            this._trendstProperties._trendErrTxtColorIndex = Convert.ToByte(dr[0]["ErrTxtColr"]);
                            this._trendstProperties._trendGridColorIndex = Convert.ToByte(dr[0]["GridColr"]);
                        }

                        this._trendstProperties._trendDataType = Convert.ToByte(dr[0]["DType"]);
                        this._trendstProperties._trendSpanTimeTag = Convert.ToByte(dr[0]["SpnTimeTg"]);					
                        // Only the span source that is active is read. The other one keeps its
                        // default.
                        if(this._trendstProperties._trendSpanTimeTag == 1)
						{
						    this.SpanTagid = Convert.ToInt32(dr[0]["SpnTimeTgID"]);
						}					
			            else
                        {
							this._trendSpantime = Convert.ToUInt32(dr[0]["SpnTime"]);
						}
                        
                        this._trendGrid = Convert.ToByte(dr[0]["Grid"]);
                        this._trendAdjustByte = Convert.ToByte(dr[0]["AdjByte"]);
                        // Grid colours are read only when the grid flag is 1.
                        if (this._trendGrid == 1)
                        {
                            this._trendMajorYColorIndex = Convert.ToByte(dr[0]["MjrYColr"]);
                            this._trendMajorXColorIndex = Convert.ToByte(dr[0]["MjrXColr"]);
                        }

                        this._trendTagLowLimit = Convert.ToByte(dr[0]["LoLmt"]);
                        if (this._trendTagLowLimit == 1)
                        {

                            this.LowLimitTagid = Convert.ToInt32(dr[0]["LoLmtTg"]);

                        }
                        else
                        {
                            if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                            {

                                // Going through float and a string keeps only single precision,
                                // matching what the binary format stores. Values of 1e10 or more
                                // are clamped so the low limit stays one below the clamped high
                                // limit.
                                String file = Convert.ToSingle(dr[0]["LoLmtVal"]).ToString();
                                this._trendLowLimitValue = Convert.ToDouble(file);

                                if (_trendLowLimitValue >= 1.0E+10)
                                {
                                    _trendLowLimitValue = 9999999998.000000;
                                }
                            }
                            else
                            {
                                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                                {
                                    // SIGNED limits go through Int32 and other types through
                                    // UInt32, so a negative value in an unsigned trend makes
                                    // Convert.ToUInt32 throw.
                                    this._trendLowLimitValue = Convert.ToInt32(dr[0]["LoLmtVal"]);
                                }
                                else
                                {
                                    this._trendLowLimitValue = Convert.ToUInt32(dr[0]["LoLmtVal"]);
                                }
                            }
                        }
                        this._trendTagHighLimit = Convert.ToByte(dr[0]["HiLmt"]);
                        if (this._trendTagHighLimit == 1)
                        {

                            this.HighLimitTagid = Convert.ToInt32(dr[0]["HiLmtTg"]);

                        }
                        else
                        {
                            if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                            {

                                String file = Convert.ToSingle(dr[0]["HiLmtVal"]).ToString();

                                this._trendHighLimitValue = Convert.ToDouble(file);
                                if (_trendHighLimitValue >= 1.0E+10)
                                {
                                    _trendHighLimitValue = 9999999999.000000;
                                }
                            }
                            else
                            {
                                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                                {
                                    this._trendHighLimitValue = Convert.ToInt32(dr[0]["HiLmtVal"]);
                                }
                                else
                                {
                                    this._trendHighLimitValue = Convert.ToUInt32(dr[0]["HiLmtVal"]);
                                }
                            }
                        }
                        this._trendLabelMajorY = Convert.ToByte(dr[0]["LblMjrY"]);
                        if (this._trendLabelMajorY == 1)
                        {
                            this._trendMajorYFontSizeLblTxt = Convert.ToByte(dr[0]["MjrYFntSzLblTxt"]);
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                this._trendValueScaleTrueCol = Convert.ToUInt32(dr[0]["MjrYLblTxtColr"]);
                            else
                                this._trendMajorYLabelTextColorIndex = Convert.ToByte(dr[0]["MjrYLblTxtColr"]);
                        }

                        this._trendLabelMajorX = Convert.ToByte(dr[0]["LblMjrX"]);
                        if (this._trendLabelMajorX == 1)
                        {
                            this._trendmajorXFormat = Convert.ToByte(dr[0]["MjrXFrmt"]);
                            this._trendMajorXFontSizeLblTxt = Convert.ToByte(dr[0]["MjrXFntSzLblTxt"]);
                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                this._trendTimeScaleTrueCol = Convert.ToUInt32(dr[0]["MjrXLblTxtColr"]);
                            else
                                this._trendMajorXLabelTextColorIndex = Convert.ToByte(dr[0]["MjrXLblTxtColr"]);
                        }
                        this._trendNoofTags = Convert.ToByte(dr[0]["NoofTgs"]);
                        // The smaller bound is the 4-entry id array from SetDefaultProperties, so
                        // more than four tags are rejected here.
                        CheckCount(this._trendNoofTags, Math.Min(_trendTagColorIndex.Length, _trendTagid.Length));
                        this._trendObjlabelCheck = Convert.ToByte(dr[0]["ObjLblChk"]);
                        this._trendSimulationByte = Convert.ToByte(dr[0]["SimByte"]);
                        // These columns may be absent in older files. The defaults stay in that
                        // case.
                        if (ObjInfoTable.Columns.Contains("DgtDsp"))
                            this.MaxNumOfDigit = Convert.ToByte(dr[0]["DgtDsp"]);
                        if (ObjInfoTable.Columns.Contains("Background"))
                            this.Background = Convert.ToByte(dr[0]["Background"]);
                        if (ObjInfoTable.Columns.Contains("BckColrTheme"))
                            this.BackgroundTheme = Convert.ToByte(dr[0]["BckColrTheme"]);
                        if (ObjInfoTable.Columns.Contains("Style"))
                            this._trendStyle = Convert.ToByte(dr[0]["Style"]);
                    }
                }

                if (dsRecShape.Tables.Contains("TagAttrib"))
                {
                    rectangularShapeTable = dsRecShape.Tables["TagAttrib"];
                    // Rows are sorted by TgIndx so that array position i matches the tag index
                    // written by WriteXML. More rows than the array holds would overflow.
                    DataRow[] TagDr = rectangularShapeTable.Select("ObjID = '" + this.ObjectID + "'", "ObjID,TgIndx ASC");
                    if (TagDr.Length > 0)
                    {
                        for (Int32 i = 0; i < TagDr.Length; i++)
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                this._trendSelectedTagTrueCol[i] = Convert.ToUInt32(TagDr[i]["TgColrIndx"]);
                            else
                                this._trendTagColorIndex[i] = Convert.ToByte(TagDr[i]["TgColrIndx"]);

                            this._trendTagid[i] = Convert.ToInt32(TagDr[i]["TgID"]);
                            // Ids listed as old array tags are replaced with the default register
                            // tag.
                            if (CommonConstants._intOldArrayTagID.Contains(this._trendTagid[i]))
                                this._trendTagid[i] = CommonConstants.DefaultRegTagId;
                            if (rectangularShapeTable.Columns.Contains("TgThicknsIndx"))
                            {
                                this._trendTagThicknessIndex[i] = Convert.ToByte(TagDr[i]["TgThicknsIndx"]);
                            }
                        }
                    }
                }
                if (this._trendObjlabelCheck == 1)
                {
                    if (dsRecShape.Tables.Contains("LabelInfo"))
                    {
                        LabelInfoTable = dsRecShape.Tables["LabelInfo"];
                        DataRow[] LabelInfoDr = LabelInfoTable.Select("ObjID = '" + this.ObjectID + "'");
                        if (LabelInfoDr.Length > 0)
                        {
                            this._trendLblColorIndex = Convert.ToByte(LabelInfoDr[0]["LblColr"]);
                            this._trendLblBgColorIndex = Convert.ToByte(LabelInfoDr[0]["LblBGColr"]);
                            // The face-name array is sized from the stored string's length.
                            this._trendLblCharOfFaceName = new Int16[LabelInfoDr[0]["LblChrOfFaceNm"].ToString().Length];
                            CommonConstants.StringToShortArray(System.Convert.ToString(LabelInfoDr[0]["LblChrOfFaceNm"]), this._trendLblCharOfFaceName);

                            float lFntSize = Convert.ToSingle(LabelInfoDr[0]["LblFntSz"]);
                            int FntStyle = Convert.ToInt32(LabelInfoDr[0]["LblFntStyle"]);
                            // The caption font is built straight from the face name, size and
                            // style columns; the style is the integer WriteXML stored.
                            _trendLblMappedFont = new Font(LabelInfoDr[0]["LblChrOfFaceNm"].ToString(), lFntSize, (FontStyle)FntStyle);
                        }
                    }
                    if (dsRecShape.Tables.Contains("TxtChrInfo"))
                    {
                        BmpTable = dsRecShape.Tables["TxtChrInfo"];
                        this.ReadLabelTextInfoXML(BmpTable);
                    }
                    // The font was built directly from XML, so the log-font conversion in
                    // DrawBorder is skipped.
                    this._trendLblConvertToLogFont = false;
                }
            }
            if (AnimationTable != null)
                AnimationTable.Dispose();
            ObjInfoTable.Dispose();
            rectangularShapeTable.Dispose();
            BmpTable.Dispose();
            LabelInfoTable.Dispose();
            dsRecShape.Dispose();
        }

        /// <summary>
        /// Rows are sorted by LangID so that slot i lines up with language i.
        /// </summary>
        private void ReadLabelTextInfoXML(DataTable pLabelInfoTable)
        {
            DataRow[] dr = pLabelInfoTable.Select("ObjID='" + this.ObjectID + "'", "ObjID,LangID Asc");
            for (int i = 0; i < dr.Length; i++)
            {
                // The length comes from the string, so a caption longer than 255 characters makes
                // Convert.ToByte throw.
                this.LabelTextChar[i] = new UInt16[dr[i]["LblTxtChr"].ToString().Length];

                CommonConstants.StringToUShortArray(System.Convert.ToString(dr[i]["LblTxtChr"]), LabelTextChar[i]);
                this._trendLabelTextLength[i] =  Convert.ToByte(dr[i]["LblTxtChr"].ToString().Length);
            }
         
        }
        #endregion

        #region Draw 
        /// <summary>
        /// Draws the inner vertical grid lines and the time labels at the positions
        /// DrawBoundingRect stored. It must run after that method.
        /// </summary>
        private void DrawXAxisLabel(Graphics pG)
        {

            // Grid lines use the grid colour: ARGB on QT products, the palette entry elsewhere.
            SolidBrush penDot;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                penDot = new SolidBrush(Color.FromArgb((int)_trendGridTrueCol));
            else
                penDot = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 2]));

            // The end label sits 20 pixels left of the right edge for HH:MI and 25 pixels for the
            // longer HH:MI:SS text.
            if (_trendmajorXFormat == (byte)TimeFormats.eHHMM)
                _trendTopLeftXofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightXofTrendBoundingRect - 20);
            else
                _trendTopLeftXofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightXofTrendBoundingRect - 25);

            if (ShapeDrawFlag == true)
            {
                int k;
                if (Convert.ToBoolean(_trendGrid))
                {
                    for (k = 1; k <= _trendstProperties._trendMajorDivX; k++)
                    {
                        pG.DrawLine(new Pen(penDot, _shapeLineWidth), (int)_trendTopLeftXofMajorXGrid[k], (int)_trendTopLeftYofMajorXGrid[k], (int)_trendBottomRightXofMajorXGrid[k], (int)_trendBottomRightYofMajorXGrid[k]);
                    }
                }

                if (Convert.ToBoolean(_trendLabelMajorX))
                {
                    SolidBrush xLabelBrush;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        xLabelBrush = new SolidBrush(Color.FromArgb((int)_trendTimeScaleTrueCol));
                    else
                        xLabelBrush = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorXLabelTextColorIndex, 2]));

                    // Labels run from 0 to div + 1 inclusive, covering both ends of the axis.
                    for (k = 0; k <= _trendstProperties._trendMajorDivX + 1; k++)
                    {
                        // The labels show the format pattern itself, not a time value.
                        string strLabelMajorX;
                        if (_trendmajorXFormat == (byte)TimeFormats.eHHMM)
                            strLabelMajorX = "HH:MI";
                        else
                            strLabelMajorX = "HH:MI:SS";

                        // The font size is picked per pixel font and multiplied by the page scale
                        // of pG.
                        if (ShapeFont == (int)PrizmFont.FIVExSEVEN)
                            _datefontsize = (float)7.2;

                        if (ShapeFont == (int)PrizmFont.SEVENxFOURTEEN)
                            _datefontsize = (float)9.7;

                        if (ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                            _datefontsize = (float)14.3;

                        pG.DrawString(strLabelMajorX, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), xLabelBrush, _trendstMajorXLabel[k]._trendTopleftXofMajorXGridLbltext, _trendstMajorXLabel[k]._trendTopleftYofMajorXGridLbltext);
                    }

                }
            }
        }

        #region Draw BoundingRect
        /// <summary>
        /// Reserves space below the plot for the time labels: 15 pixels, or 21 with the 10x14 font.
        /// </summary>
        private void AdjustBoundingRect()
        {
            if (Convert.ToBoolean(_trendLabelMajorX))
            {
                // Example: with ty2 = 300, the 10x14 font leaves ty2 at 279 and any other font at
                // 285.
                if (ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                    ty2 = ((ty2 - 15) - 6);
                else
                    ty2 -= 15;
            }
        }

        /// <summary>
        /// Fits the plot rectangle inside the area left after the caption. The width and height are
        /// trimmed so they split evenly into div + 1 steps. It also stores every grid and label
        /// point later written to the file.
        /// </summary>
        protected void DrawBoundingRect(Graphics pG)
        {
            // The culture's number format supplies the decimal separator used for the FLOAT label
            // checks below.
            NumberFormatInfo provider = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;
            // The side gap is the width reserved left of the plot for the value labels.
            int sidegap = CalculateSideGap();

            // The left edge sits one side gap to the right of tx1.
            _trendstBoundingRect._trendTopLeftXofTrendBoundingRect = Convert.ToInt16(tx1 + sidegap);
            // The top edge absorbs the remainder of the height. Example: ty1 = 0, ty2 = 205 and 10
            // divisions give 195 % 11 = 8, so the top is at 13 and the height is 187 = 11 * 17.
            _trendstBoundingRect._trendTopLeftYofTrendBoundingRect = Convert.ToInt16(ty1 + 5 + ((ty2 - 5) - (ty1 + 5)) % (_trendstProperties._trendMajorDivY + 1));

            // The right edge drops the remainder of the width. Example: tx1 = 0, gap 42, tx2 = 300
            // gives (275 - 42) % 11 = 2, so the right edge is at 273 and W = 231 = 11 * 21.
            _trendstBoundingRect._trendBottomRightXofTrendBoundingRect = Convert.ToInt16((tx2 - 25) - ((tx2 - 25) - (tx1 + sidegap)) % (_trendstProperties._trendMajorDivX + 1));
            // The bottom edge sits 5 pixels above ty2.
            _trendstBoundingRect._trendBottomRightYofTrendBoundingRect = Convert.ToInt16(ty2 - 5);

            int W = _trendstBoundingRect._trendBottomRightXofTrendBoundingRect - _trendstBoundingRect._trendTopLeftXofTrendBoundingRect;
            int H = _trendstBoundingRect._trendBottomRightYofTrendBoundingRect - _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;
            Rectangle rectBound = new Rectangle((int)_trendstBoundingRect._trendTopLeftXofTrendBoundingRect, (int)_trendstBoundingRect._trendTopLeftYofTrendBoundingRect, W, H);

            // A QT historical trend moves the drawn top down 20 pixels and reduces the height to
            // match, while the stored rectangle keeps its values.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) && _shapeID == DrawingObjects.HISTORICALTRENDS)
            {
                H = _trendstBoundingRect._trendBottomRightYofTrendBoundingRect - 20 - _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;
                rectBound = new Rectangle((int)_trendstBoundingRect._trendTopLeftXofTrendBoundingRect, _trendstBoundingRect._trendTopLeftYofTrendBoundingRect + 20, W, H);
            }

            SolidBrush pen;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                pen = new SolidBrush(Color.FromArgb((int)_trendGridTrueCol));
            else
                pen = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendstProperties._trendGridColorIndex, 2]));
            pG.DrawRectangle(new Pen(pen, _shapeLineWidth), rectBound);

            // With the trimmed height this step is exact. Line i is i steps above the bottom edge.
            int lDivYStep = H / (_trendstProperties._trendMajorDivY + 1);

            // The value-scale start label sits 2 pixels in from tx1 and 2 pixels above the bottom
            // edge; the end label is level with the top edge.
            _trendTopLeftXofStartLblTxtY = Convert.ToInt16(tx1 + 2);
            _trendTopLeftYofStartLblTxtY = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect - 2);
            _trendTopLeftYofEndYlbltext = _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;
            _trendTopLeftXofEndYlbltext = Convert.ToInt16(tx1 + 2);

            int i;
            // Every horizontal line spans the full width W from the left edge, and every value
            // label starts 2 pixels right of tx1.
            for (i = 0; i <= _trendstProperties._trendMajorDivY + 1; i++)
            {
                _trendTopLeftXofMajorYGrid[i] = _trendstBoundingRect._trendTopLeftXofTrendBoundingRect;
                _trendBottomRightXofMajorYGrid[i] = Convert.ToInt16(_trendTopLeftXofMajorYGrid[i] + W);
                _trendstMajorYLabel[i]._trendTopleftXofMajorYGridLbltext = Convert.ToInt16(tx1 + 2);

            }

            for (i = 0; i <= (_trendstProperties._trendMajorDivY + 1); i++)
            {
                _trendTopLeftYofMajorYGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect - (i * lDivYStep));
                // The bottom label goes 10 pixels below its line and every other label 5 pixels
                // above, so the first one does not overlap the time scale.
                if (i == 0)
                    _trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftYofMajorYGrid[i] + 10);
                else
                    _trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext = Convert.ToInt16(_trendTopLeftYofMajorYGrid[i] - 5);

                _trendBottomRightYofMajorYGrid[i] = _trendTopLeftYofMajorYGrid[i];
            }

            if (ShapeDrawFlag == true)
            {
                if (Convert.ToBoolean(_trendGrid))
                {
                    for (i = 1; i <= _trendstProperties._trendMajorDivY; i++)
                    {
                        pG.DrawLine(new Pen(pen, _shapeLineWidth), (int)_trendTopLeftXofMajorYGrid[i], (int)_trendTopLeftYofMajorYGrid[i], (int)_trendBottomRightXofMajorYGrid[i], (int)_trendBottomRightYofMajorYGrid[i]);
                    }
                }

                if (Convert.ToBoolean(_trendLabelMajorY))
                {
                    SolidBrush pen1;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        pen1 = new SolidBrush(Color.FromArgb((int)_trendValueScaleTrueCol));
                    else
                        pen1 = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendMajorYLabelTextColorIndex, 2]));

                    for (i = 0; i <= _trendstProperties._trendMajorDivY + 1; i++)
                    {

                        if (ShapeFont == (int)PrizmFont.FIVExSEVEN)
                            _datefontsize = (float)7.2;

                        if (ShapeFont == (int)PrizmFont.SEVENxFOURTEEN)
                            _datefontsize = (float)9.7;

                        if (ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                            _datefontsize = (float)14.3;
                        string file;
                        
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            if (_histrendDisplayStyle == Convert.ToByte(CommonConstants.HisDispStyleQT.ABSOLUTE_VALUE))
                            {
                                Double pValue=0;
                                // Label value i = min + i * (max - min) / (div + 1). Example:
                                // 0..100 with 4 divisions gives 0, 20, 40, 60, 80 and 100.
                                Double p = Convert.ToDouble(_histrendiMinValueQT + (i) * ((_histrendiMaxValueQT - _histrendiMinValueQT) / (_trendstProperties._trendMajorDivY + 1)));
                               
                                pValue = Convert.ToDouble(p);
                                file = pValue.ToString();

                                if (i == 0)
                                {
                                    // Label 0 is drawn at the start point raised 6 pixels rather
                                    // than at its slot in the label array.
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendTopLeftXofStartLblTxtY, _trendTopLeftYofStartLblTxtY - 6);


                                }
                                else
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendstMajorYLabel[i]._trendTopleftXofMajorYGridLbltext, _trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext);
                            }
                            else
                            {
                                // Other display styles spread the limit values the same way and
                                // format them with at most one decimal.
                                Double p = Convert.ToDouble(_trendLowLimitValue + (i) * ((_trendHighLimitValue - _trendLowLimitValue) / (_trendstProperties._trendMajorDivY + 1)));
                                file = p.ToString("0.#");

                                if (i == 0)
                                {
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendTopLeftXofStartLblTxtY, _trendTopLeftYofStartLblTxtY - 6);

                                }
                                else
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendstMajorYLabel[i]._trendTopleftXofMajorYGridLbltext, _trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext);
                            }
                        }
                        else
                        {
                            // Other products: label 0 shows the low limit, converted according to
                            // the data type.
                            if (i == 0)
                            {
                                Double p = Convert.ToDouble(_trendLowLimitValue);
                                // The "0.#" format rounds to at most one decimal, and the FLOAT
                                // branch keeps this text.
                                file = p.ToString("0.#");

                                if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                                {

                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                                {
                                    // Conversion.Hex renders the value in hexadecimal digits.
                                    file = Microsoft.VisualBasic.Conversion.Hex(p);
                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.SIGNED))
                                {
                                    Int32 signInt = 0;
                                    // The value is clamped before converting so that a limit
                                    // outside the type's range does not throw. UNSIGNED clamps the
                                    // same way at 2^32 - 1.
                                    if (p > 2147483647)
                                        signInt = Int32.MaxValue;
                                    else
                                        signInt = Convert.ToInt32(p);

                                    p = signInt;
                                    file = p.ToString();
                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.UNSIGNED))
                                {
                                    UInt32 uInt = 0;
                                    if (p > 4.2949672950E+9)
                                        uInt = UInt32.MaxValue;
                                    else
                                        uInt = Convert.ToUInt32(p);
                                    p = uInt;
                                    file = p.ToString();
                                }
                                else
                                {
                                    // Any remaining data type is capped at 99999999 before
                                    // conversion.
                                    UInt32 uInt = 0;
                                    if (p > 99999999)
                                        uInt = 99999999;
                                    else
                                        uInt = Convert.ToUInt32(p);
                                    p = uInt;
                                    file = p.ToString();
                                }
                                if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                                {
                                    string file11 = file;
                                    // FLOAT labels are cut to 11 characters and always show a
                                    // decimal separator followed by at least one digit.
                                    if (file.Length > 11)
                                    {
                                        if (file.Length != 11)
                                        {
                                            int k = file.Length - 11;
                                            // Each pass starts again from file, so only the last
                                            // pass, j = k, counts: it keeps the first 11
                                            // characters. Example: a 14-character string keeps its
                                            // first 11.
                                            for (int j = 1; j <= k; j++)
                                            {
                                                file11 = file.Remove(11, j);
                                            }
                                            // If the shortened text has no separator, a separator
                                            // and a zero are appended; if it ends in one, a zero
                                            // is appended.
                                            if (!file11.EndsWith(provider.NumberDecimalSeparator) && !file11.Contains(provider.NumberDecimalSeparator))
                                                file11 = file11 + provider.NumberDecimalSeparator + "0";
                                            if (file11.EndsWith(provider.NumberDecimalSeparator))
                                                file11 = file11 + "0";

                                        }
                                    }
                                    else
                                    {
                                        // Short labels without a separator get one plus a zero;
                                        // for example 100 becomes 100.0 with a period separator.
                                        if (!file11.EndsWith(provider.NumberDecimalSeparator) && !file11.Contains(provider.NumberDecimalSeparator))
                                            file11 = file + provider.NumberDecimalSeparator + "0";
                                    }
                                    file = file11;
                                }
                                // Both branches use the same position, 14 pixels above the start
                                // point.
                                if (ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendTopLeftXofStartLblTxtY, _trendTopLeftYofStartLblTxtY - 4 - 10);
                                else
                                    pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendTopLeftXofStartLblTxtY, _trendTopLeftYofStartLblTxtY - 4 - 10);
                            }
                            else
                            {
                                // Inner and end labels: value i is low + i * (high - low) / (div +
                                // 1). Example: 0..100 with 4 divisions gives 20 at i = 1 and 100
                                // at i = 5.
                                Double p = Convert.ToDouble((_trendLowLimitValue + (i) * ((_trendHighLimitValue - _trendLowLimitValue) / (_trendstProperties._trendMajorDivY + 1))));
                                file = p.ToString("0.#");
                                if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                                {

                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.HEXADECIMAL))
                                {
                                    file = Microsoft.VisualBasic.Conversion.Hex(p);
                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.SIGNED))
                                {
                                    Int32 signInt = 0;
                                    // Inner SIGNED and UNSIGNED labels are floored first, so 33.3
                                    // shows as 33.
                                    p = Convert.ToDouble(Math.Floor(p));
                                    if (p > 2147483647)
                                        p = 2147483647;
                                    signInt = Convert.ToInt32(p);
                                    p = signInt;
                                    file = p.ToString();
                                }
                                else if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.UNSIGNED))
                                {
                                    UInt32 uInt = 0;
                                    p = Convert.ToDouble(Math.Floor(p));
                                    if (p > 4.2949672950E+9)
                                        p = 4.2949672950E+9;
                                    uInt = Convert.ToUInt32(p);
                                    p = uInt;
                                    file = p.ToString();
                                }
                                else
                                {
                                    UInt32 uInt = 0;
                                    if (p > 99999999)
                                        uInt = 99999999;
                                    else
                                        uInt = Convert.ToUInt32(p);
                                    p = uInt;
                                    file = p.ToString();
                                }
                                if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
                                {
                                    string file11 = file;
                                    if (file.Length > 11)
                                    {
                                        if (file.Length != 11)
                                        {
                                            int k = file.Length - 11;
                                            for (int j = 1; j <= k; j++)
                                            {
                                                file11 = file.Remove(11, j);
                                            }
                                            if (!file11.EndsWith(provider.NumberDecimalSeparator) && !file11.Contains(provider.NumberDecimalSeparator))
                                                file11 = file11 + provider.NumberDecimalSeparator + "0";
                                            if (file11.EndsWith(provider.NumberDecimalSeparator))
                                                file11 = file11 + "0";

                                        }
                                    }
                                    else
                                    {
                                        if (!file11.EndsWith(provider.NumberDecimalSeparator) && !file11.Contains(provider.NumberDecimalSeparator))
                                            file11 = file + provider.NumberDecimalSeparator + "0";
                                    }
                                    file = file11;
                                }
                                pG.DrawString(file, new Font("Arial Narrow", (_datefontsize * pG.PageScale)), pen1, _trendstMajorYLabel[i]._trendTopleftXofMajorYGridLbltext, _trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext);
                            }
                        
                        }
                    }
                    
                }

            }
            // Vertical lines sit lDivXStep apart starting at the left edge. The label offsets
            // shift each text left by about half its width for the font in use.
            int lDivXStep = W / (_trendstProperties._trendMajorDivX + 1);
            for (i = 0; i <= _trendstProperties._trendMajorDivX + 1; i++)
            {
                // Every vertical line spans the plot height H from the top edge, and the time
                // labels sit 6 pixels below the bottom edge.
                _trendTopLeftYofMajorXGrid[i] = _trendstBoundingRect._trendTopLeftYofTrendBoundingRect;
                _trendBottomRightYofMajorXGrid[i] = Convert.ToInt16(_trendTopLeftYofMajorXGrid[i] + H);
                _trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);

            }
            for (i = 0; i <= _trendstProperties._trendMajorDivX + 1; i++)
            {
                // Line positions are the same for every font; only the label offsets differ.
                if (ShapeFont == (int)PrizmFont.FIVExSEVEN)
                {
                    _trendTopLeftXofMajorXGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + i * lDivXStep);
                    
                    // Example: the 5x7 font with HH:MI:SS moves the start and inner labels 20
                    // pixels left and the end label 25.
                    if (Format == (byte)TimeFormats.eHHMM)
                        _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 15);
                    else
                    {
                        if (i == 0)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20);
                        else if (i == _trendstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 5);
                        else
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20);
                    }

                    _trendBottomRightXofMajorXGrid[i] = _trendTopLeftXofMajorXGrid[i];
                }
                else if (ShapeFont == (int)PrizmFont.SEVENxFOURTEEN)
                {
                    // With the 7x14 font, HH:MI:SS labels move 30 pixels left and the end label
                    // 38.
                    _trendTopLeftXofMajorXGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + i * lDivXStep);
                    
                    if (Format == (byte)TimeFormats.eHHMM)
                        _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 15);
                    else
                    {
                        if (i == 0)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 10);
                        else if (i == _trendstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 8 - 10);
                        else
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 10);
                    }

                    _trendBottomRightXofMajorXGrid[i] = _trendTopLeftXofMajorXGrid[i];
                }
                else if (ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                {
                    // With the 10x14 font, HH:MI:SS labels move 40 pixels left at the start, 43
                    // for inner labels and 70 at the end.
                    _trendTopLeftXofMajorXGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + i * lDivXStep);
                    if (Format == (byte)TimeFormats.eHHMM)
                        _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 15);
                    else
                    {
                        if (i == 0)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 20);
                        else if (i == _trendstProperties._trendMajorDivX + 1)
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 50);
                        else
                            _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20 - 23);
                    }

                    _trendBottomRightXofMajorXGrid[i] = _trendTopLeftXofMajorXGrid[i];
                }
                else
                {
                    // Any other font uses 15 pixels for HH:MI and 20 otherwise, with no special
                    // case for the end label.
                    _trendTopLeftXofMajorXGrid[i] = Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + i * lDivXStep);
                    if(Format==(byte)TimeFormats.eHHMM)
                        _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 15);
                    else
                        _trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext = Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] - 20);
                    _trendBottomRightXofMajorXGrid[i] = _trendTopLeftXofMajorXGrid[i];
                }
            }
            // The start X is taken from label 0; the end X is set by DrawXAxisLabel, which Draw
            // calls after this method.
            _trendTopLeftXofStartLblTxtX = _trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext;
 
            _trendTopLeftYofEndXlbltext = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);
            _trendTopLeftYofStartLblTxtX = Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + 6);
        }



        #endregion

        #region label
        /// <summary>
        /// Draws the caption for the current language across the top and moves ty1 below it. It
        /// then refreshes the stored log-font data and the point size from the device context.
        /// </summary>
        private void LabelCheck(Graphics pG)
        {
            int lProductID = CommonConstants.ProductDataInfo.iProductID;
            if (Convert.ToBoolean(_trendObjlabelCheck))
            {
                // These product ids use a 16-colour palette, so any out-of-range index falls back
                // to 1.
                bool isLimitedColorProduct = lProductID == 3801 || lProductID == 5706 || lProductID == 5707 || lProductID == 5711 || lProductID == 5710;

                if (!isLimitedColorProduct)
                    _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2]);
                else
                {
                    if (_trendLblColorIndex > 15 || _trendLblColorIndex < 0)
                        _trendLblColorIndex = 1;
                    _shapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2]);
                }

                if (!isLimitedColorProduct)
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 2]);
                else
                {
                    if (_trendLblBgColorIndex > 15 || _trendLblBgColorIndex < 0)
                        _trendLblBgColorIndex = 1;
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblBgColorIndex, 2]);
                }


                // The text comes from slot SimulationIndex of LabelTextChar, so changing
                // LanguageIndex changes the caption drawn.
                _trendLblText = CommonConstants.UShortArrayToString(LabelTextChar[(int)SimulationIndex]);
                // The drawing font uses the log-font face name with the mapped size multiplied by
                // the page scale.
                Font LblFont = new Font(_trendLblLogFont.lfFaceName, _trendLblMappedFont.Size * pG.PageScale, _trendLblMappedFont.Style, _trendLblMappedFont.Unit);
                 // The height is measured from the unscaled mapped font, so ty1 moves by the same
                 // amount at any page scale.
                 _trendLabelHeight = (int)_trendLblMappedFont.GetHeight();
                // The caption box spans the full width and is 4 pixels taller than the font; the
                // text is centred horizontally.
                Rectangle LblRct = new Rectangle(tx1 + 1, ty1 + 1, tx2 - tx1, _trendLabelHeight+4);

                StringFormat drawFormat = new StringFormat(); drawFormat.Alignment = StringAlignment.Center;

                pG.DrawString(_trendLblText, LblFont, new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[_trendLblColorIndex, 2])), LblRct, drawFormat);

                ty1 += _trendLabelHeight;

                CommonConstants.ConvertFontToLogFont(_trendLblMappedFont, _trendLblLogFont, ref _trendLblFontInfo);
                _trendLblCharOfFaceName = new Int16[_trendLblFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(_trendLblLogFont.lfFaceName, _trendLblCharOfFaceName);
                IntPtr hDC = pG.GetHdc();
                GetTextMetrics(hDC, _trendLblTextMetric);
                // ConvertFontToLogFont has set the point size; its height is the negative character
                // height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.
                pG.ReleaseHdc();
            }
        }
        #endregion


        /// <summary>
        /// Draws the full preview. Every part except the border is skipped while the shape is 100
        /// pixels or less tall, or too narrow for the side gap and the caption.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            // CheckForMinObjectSize runs before the border is measured.
            CheckForMinObjectSize();

            // DrawBorder sets tx1..ty2 and the shape size that the size test below uses.
            DrawBorder(pG);

            // Example: the default caption TREND in Arial 12 needs a width above 30 + 12 + 68 =
            // 110 pixels.
            if ((_shapeHeight > 100) && (_shapeWidth > (100 + CalculateSideGap())) && (_shapeWidth > ((_trendLblText.Length * 6) + _trendLblMappedFont.Size + 34 + 34)))
            {

                DrawObjectLabel(pG);

                // AdjustBoundingRect must run before DrawBoundingRect, and DrawBoundingRect before
                // DrawXAxisLabel, because each uses the rectangle or the positions the previous
                // one left.
                if (ShapeDrawFlag == true)
                {
                    AdjustBoundingRect();
                    DrawBoundingRect(pG);
                    DrawXAxisLabel(pG);
                }

                if (ShapeDrawFlag == true)
                {
                    int sidegap = CalculateSideGap();
                    // The sample lines are placeholders. Tag k rises to (k + 1) quarters of the
                    // plot height at mid-width and falls back at the right edge. Example: a plot
                    // 200 pixels tall gives peaks at 50, 100, 150 and 200.
                    int lMaxYStep = Convert.ToInt32(ty2 - 5) - Convert.ToInt32(ty1 + 5);
                    int lMaxXStep = Convert.ToInt32(tx2 - 25) - Convert.ToInt32(tx1 + sidegap);
                    int lActualYstep = lMaxYStep / 4;
                    // This is the same remainder that DrawBoundingRect drops, so the sample lines
                    // end on the plot's right edge.
                    int lXRemainder = (tx2 - 25 - (tx1 + sidegap)) % (_trendstProperties._trendMajorDivX + 1);

                    for (int k = 0; k < (_trendNoofTags); k++)
                    {
                        SolidBrush lPenTrend;
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            lPenTrend = new SolidBrush(Color.FromArgb((int)_trendSelectedTagTrueCol[k]));
                        else
                            lPenTrend = new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_trendTagColorIndex[k], 0], CommonConstants.ProductDataInfo.ColorArray[_trendTagColorIndex[k], 1], CommonConstants.ProductDataInfo.ColorArray[_trendTagColorIndex[k], 2]));

                        int lPenwidth = _trendTagThicknessIndex[k] + 1;

                        // Each sample line starts at the plot's bottom-left corner.
                        pG.DrawLine(new Pen(lPenTrend, lPenwidth), Convert.ToInt32(tx1 + sidegap), Convert.ToInt32(ty2 - 5),
                                Convert.ToInt32(tx1 + sidegap) + lMaxXStep / 2, Convert.ToInt32(ty2 - 5) - (k * lActualYstep + lActualYstep));

                        pG.DrawLine(new Pen(lPenTrend, lPenwidth), Convert.ToInt32(tx1 + sidegap) + lMaxXStep / 2, Convert.ToInt32(ty2 - 5) - (k * lActualYstep + lActualYstep),
                            Convert.ToInt32(tx2 - 25 - lXRemainder), Convert.ToInt32(ty2 - 5));
                    }
                }
                
            }
            // ShapeDrawFlag is set on every call, so the grid is drawn again next time even if a
            // caller cleared the flag.
            ShapeDrawFlag = true;
            // The header corners are refreshed from the shape corners after every draw.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }
        #endregion 


        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            // Sets _trendFlag after the base handling; PicturByteFlag exposes it.
            _trendFlag = true;
        }



        /// <summary>
        /// With the master protocol on, this call also resets every matching tag and limit tag to
        /// the default register tag. The return value comes from the address and tag checks that
        /// follow.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            bool result = false;
            result = IsAnimationContainsTagID(piTagID);


            if (CommonConstants._g_MasterProtocol)
            {
                // Under the master protocol, result is taken from the address check alone,
                // replacing the animation result.
                result = IsDirIndAddressContainsTagID(piTagID);

                for (int i = 0; i < (int)_trendNoofTags; i++)
                {
                    if (_trendTagid[i] == piTagID)
                    {
                        _trendTagid[i] = CommonConstants.DefaultRegTagId;
                    }
                }

                if (CommonConstants._g_MasterProtocol)
                {
                    if ((Maximum == 1) && (HighLimitTagid == piTagID))
                        HighLimitTagid = CommonConstants.DefaultRegTagId;
                    if ((Minimum == 1) && (LowLimitTagid == piTagID))
                        LowLimitTagid = CommonConstants.DefaultRegTagId;
                }

            }
            // When nothing has matched yet, the address tags and then the tag slots are searched;
            // slots reset above now hold the default id and no longer match.
            if (result == false)
            {
                result = IsDirIndAddressContainsTagID(piTagID);
                if (result == false)
                {


                    for (int i = 0; i < (int)_trendNoofTags; i++)
                    {
                        if (_trendTagid[i] == piTagID)
                        {
                            result = true;
                            break;
                        }
                    }

                }
            }

            // Limit tag ids count only when their limit comes from a tag.
            if (result == false)
            {
                if (((Maximum == 1) && (HighLimitTagid == piTagID)) || ((Minimum == 1) && (LowLimitTagid == piTagID)))
                    result = true;
            }

            return result;
        }


        #region DefaultProperties
        /// <summary>
        /// Resets every setting and rebuilds every array at its full capacity. Read, ReadXML and
        /// the constructors all depend on these sizes.
        /// </summary>
        public void SetDefaultProperties()
        {
            _trendDirectSpanTimeTagAddr = new byte[6];
            _trendInDirectSpanTimeTagAddr = new byte[6];

            #region Default values

            _trendSpantime = 60;
            _trendPictAdd = 4;
            // The language count follows the current language list.
            _trendNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            _trendLabelMajorX = 1;
            _trendLabelMajorY = 1;
            _trendFormat = "HH:MI";

            _trendSimulationByte = 0;

            _trendTagname = "Tag1";
            // Four tag slots by default; the first two constructors narrow this to one afterwards.
            _trendNoofTags = 4;

            _trendNoofTagsQT = 1;
            _trendTagnameQT = "Tag1";

            // Caption colours come from GetInitializationColorIndex, given the palette size and
            // the requested indexes 26 and 0.
            _trendLblBgColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            _trendLblColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            _trendTagLowLimit = 0;
            _trendTagHighLimit = 0;
            _trendBGColor = 26;
            _trendLowLimitValue = 0;
            _trendHighLimitValue = 100;

            // The id array is sized by _trendNoofTags, so it has 4 entries, while the other slot
            // arrays use lBarCount.
            _trendTagid = new int[_trendNoofTags];
            _trendSpanTagid = -1;
            _trendLowLimitTagid = -1;
            _trendHighLimitTagid = -1;
            for (int i = 0; i < _trendNoofTags; i++)
            {
                _trendTagid[i] = CommonConstants.DefaultRegTagId;
            }

            Int32 lBarCount;
            // Only a HistoricalTrend on a QT product gets room for 30 tags. Every other trend gets
            // 4.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) && ((this.GetType().Name == "HistoricalTrend")))
                lBarCount = 30;
            else
                lBarCount = 4;
           

             _histrendHeaderNameQT = _trendTagname.ToString();


             // Start and end date-times default to the current moment as comma-separated day,
             // month, year, hour, minute and second.
             String dt=System.DateTime.Today.Day + "," + System.DateTime.Today.Month + "," + System.DateTime.Today.Year + "," + System.DateTime.Now.Hour + "," + System.DateTime.Now.Minute + "," + System.DateTime.Now.Second;
             String dt1 = dt;
             HistrendStartDateTimeQT = dt;
             HistrendEndDateTimeQT = dt1;
             _histrendDateQT = 1;
             _histrendTimeQT = 1;
             iMaxValueQT = 100.00;
             iMinValueQT = 0.00;
             _histrendSerialNumbrQT = 1;
             DisplayStyle = 1;
            _trendSampleRate = 150;
            
            #endregion
            // A fresh Properties resets every setting, including background and theme, before the
            // values below are set.
            _trendstProperties=new Properties();
            
            // Offset 22 goes with the 5x7 and 10x14 fonts and 12 with any other font. FontIndex
            // applies the same rule.
            if (ShapeFont == (int)PrizmFont.FIVExSEVEN || ShapeFont == (int)PrizmFont.TENxFOURTEEN)
                _trendstProperties._trendErrMsgOffsetheight = 22;
            else
                _trendstProperties._trendErrMsgOffsetheight = 12;
            // Provisional grid byte length; Write replaces it with the computed length.
            _trendstProperties._trendNoofGrids = 30;

            _trendstProperties._trendDataType = 0;
            _trendstProperties._trendBackground = 0;
            _trendstProperties._trendBackgroundTheme = 0;

            // The division defaults of 10 also fix the grid and label array lengths at 12. Later
            // counts are checked against that capacity and never resize the arrays.
            _trendstProperties._trendMajorDivX = 10;
            _trendstProperties._trendMajorDivY = 10;
            _trendstBoundingRect = new BoundingRect();
            // Tag colour, thickness and address arrays all get lBarCount entries.
            _trendSelectedTagTrueCol = new UInt32[lBarCount];
            _trendTagColorIndex = new byte[lBarCount];
            _trendTagThicknessIndex = new byte[lBarCount];
            _trendTopLeftXofMajorYGrid = new Int16[_trendstProperties._trendMajorDivY + 2];
            _trendTopLeftYofMajorYGrid = new Int16[_trendstProperties._trendMajorDivY + 2];
            _trendBottomRightXofMajorYGrid = new Int16[_trendstProperties._trendMajorDivY + 2];
            _trendBottomRightYofMajorYGrid = new Int16[_trendstProperties._trendMajorDivY + 2];
            _trendTopLeftXofMajorXGrid = new Int16[_trendstProperties._trendMajorDivX + 2];
            _trendTopLeftYofMajorXGrid = new Int16[_trendstProperties._trendMajorDivX + 2];
            _trendBottomRightXofMajorXGrid = new Int16[_trendstProperties._trendMajorDivX + 2];
            _trendBottomRightYofMajorXGrid = new Int16[_trendstProperties._trendMajorDivX + 2];
            _trendstMajorYLabel = new MajorYLabel[_trendstProperties._trendMajorDivY + 2];
            _trendstMajorXLabel = new MajorXLabel[_trendstProperties._trendMajorDivX + 2];
            _trendstTagAddr = new TagAddr[lBarCount];
            _trendstTagData._trendLowHighTagDirectAddr = new byte[6];
            _trendstTagData._trendLowHighTagIndirectAddr = new byte[6];
            _trendstTagData._trendLowLimitTagDirectAddr = new byte[6];
            _trendstTagData._trendLowLimitTagIndirectAddr = new byte[6];
            _trendDirectSpanTimeTagAddr = new byte[6];
            _trendInDirectSpanTimeTagAddr = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                _trendstTagData._trendLowHighTagDirectAddr[i] = 0;
                _trendstTagData._trendLowHighTagIndirectAddr[i] = 0;
                _trendstTagData._trendLowLimitTagDirectAddr[i] = 0;
                _trendstTagData._trendLowLimitTagIndirectAddr[i] = 0;
                _trendDirectSpanTimeTagAddr[i] = 0;
                _trendInDirectSpanTimeTagAddr[i] = 0;
            }
            for (int i = 0; i < lBarCount; i++)
            {
                _trendstTagAddr[i]._trendDirectTagAddr = new byte[6];
                _trendstTagAddr[i]._trendIndirectTagAddr = new byte[6];
                for (int j = 0; j < 6; j++)
                {
                    _trendstTagAddr[i]._trendDirectTagAddr[j] = 0;
                    _trendstTagAddr[i]._trendIndirectTagAddr[j] = 0;
                }
            }
            for (int i = 0; i < lBarCount; i++)
            {
                _trendTagThicknessIndex[i] = 0;
            }
            // Tag colours start as opaque black ARGB and palette index 0.
            for (int i = 0; i < lBarCount; i++)
            {
                _trendSelectedTagTrueCol[i] = (UInt32)(Color.FromArgb(0, 0, 0).ToArgb());
                _trendTagColorIndex[i] = 0;
            }

            _trendObjlabelCheck = 0;
            _hisTrendGrpSetingDateTimeInfoQT = new List<CommonConstants.HisTrendGrpSetingDateTimeInfoQT> ();
            // One default group with serial-number, date and time columns, each centred, black,
            // with the INT70 width.
            for (int GrpNo = 0; GrpNo < 1; GrpNo++)
            {
                CommonConstants.HisTrendGrpSetingDateTimeInfoQT GrpSetngInfo = new CommonConstants.HisTrendGrpSetingDateTimeInfoQT();

                GrpSetngInfo.GrpNo = GrpNo;
                GrpSetngInfo.SrAlignMent = Convert.ToUInt16(CommonConstants.TxtAlignMentQT.CENTRE);
                GrpSetngInfo.SrColor = (UInt32)(Color.Black.ToArgb());
                GrpSetngInfo.SrColumnName = Convert.ToString("Sr.No.");
                GrpSetngInfo.SrColumnWidth = Convert.ToUInt16(DriverConstantsQT.INT70);
                GrpSetngInfo.SrColumnType = Convert.ToUInt16(CommonConstants.HisTrendColumnTypeQT.SERIAL_NUMBER);

                GrpSetngInfo.DateAlignMent = Convert.ToUInt16(CommonConstants.TxtAlignMentQT.CENTRE);
                GrpSetngInfo.DateColor = (UInt32)(Color.Black.ToArgb());
                GrpSetngInfo.DateColumnName = Convert.ToString("Date");
                GrpSetngInfo.DateColumnWidth = Convert.ToUInt16(DriverConstantsQT.INT70);
                GrpSetngInfo.DateColumnType = Convert.ToUInt16(CommonConstants.HisTrendColumnTypeQT.DATE);

                GrpSetngInfo.TimeAlignMent = Convert.ToUInt16(CommonConstants.TxtAlignMentQT.CENTRE);
                GrpSetngInfo.TimeColor = (UInt32)(Color.Black.ToArgb());
                GrpSetngInfo.TimeColumnName = Convert.ToString("Time");
                GrpSetngInfo.TimeColumnWidth = Convert.ToUInt16(DriverConstantsQT.INT70);
                GrpSetngInfo.TimeColumnType = Convert.ToUInt16(CommonConstants.HisTrendColumnTypeQT.TIME);
                GrpSetngInfo.blShowTitle = true;
                _hisTrendGrpSetingDateTimeInfoQT.Add(GrpSetngInfo);
            }

            // Nine caption slots, one for each supported language index, each starting as "Label".
            _trendLabelTextChar = new UInt16[9][];
            _trendLabelTextLength = new byte[9];
            _trendLblBgColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            _trendLblColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            _trendLblText = "TREND";
            // SetTTFFontInfo fills the font info, whose face-name length sizes the array on the
            // next line.
            CommonConstants.SetTTFFontInfo(ref _trendLblFontInfo);
            _trendLblCharOfFaceName = new Int16[_trendLblFontInfo._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _trendLblCharOfFaceName);
            // The converted font is replaced straight away by Arial 12. The conversion still fills
            // _trendLblFontInfo as a side effect of the call.
            _trendLblMappedFont = CommonConstants.ConvertLogFontToFont(_trendLblLogFont, ref _trendLblFontInfo, _trendLblCharOfFaceName);
            _trendLblMappedFont =new Font("Arial",12);
            for (int i = 0; i < 9; i++)
            {
                _trendLabelTextLength[i] = Convert.ToByte("Label".Length);
                _trendLabelTextChar[i] = new UInt16[_trendLabelTextLength[i]];

                CommonConstants.StringToUShortArray(Convert.ToString("Label"), _trendLabelTextChar[i]);
            }
            SetLanguageID(CommonConstants.LanguageIdList);
            _trendGraphicalOrTabular = (byte)CommonConstants.HisTrendDispTypeQT.GRAPHICAL;
            _trendGroupOrNoOfTags = (byte)CommonConstants.HisTrendGrpTgInfoQT.NO_OF_TAGS;
        }
        #endregion

        /// <summary>
        /// Reads either two 6-byte addresses, or a limit value whose encoding depends on the data
        /// type. The data type must therefore already have been read.
        /// </summary>
        protected void ReadHighLimitTag(System.IO.FileStream pfilestream)
        {
            FloatDataTrend _trendTagHighLimitValueTemp;
            _trendTagHighLimitValueTemp = new FloatDataTrend();
            // The FLOAT buffer is as large as the marshalled FloatDataTrend struct.
            byte[] btTemparr = new byte[Marshal.SizeOf(_trendTagHighLimitValueTemp)];
            byte[] array4 = new byte[4];

            // A tag-driven limit reads two 6-byte addresses into fresh buffers.
            if (_trendTagHighLimit == 1)
            {
                byte[] btArr = new byte[6];
                pfilestream.Read(btArr, 0, 6);

                int lByteSize = 6;
                _trendstTagData._trendLowHighTagDirectAddr = new byte[6];
                _trendstTagData._trendLowHighTagIndirectAddr = new byte[6];
                for (int i = 0; i < lByteSize; i++)
                {
                    _trendstTagData._trendLowHighTagDirectAddr[i] = btArr[i];
                }
                lByteSize = 6;
                pfilestream.Read(btArr, 0, 6);
                for (int i = 0; i < lByteSize; i++)
                {
                    _trendstTagData._trendLowHighTagIndirectAddr[i] = btArr[i];
                }
            }
            else
            {
                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(btTemparr, 0, btTemparr.Length);
                    // RawDeserialize turns the bytes back into the struct; the float then passes
                    // through its string form.
                    _trendTagHighLimitValueTemp = ((FloatDataTrend)CommonConstants.RawDeserialize(btTemparr, _trendTagHighLimitValueTemp.GetType()));
                    
                    String file = Convert.ToSingle(_trendTagHighLimitValueTemp.fLimit).ToString();
                    this._trendHighLimitValue = Convert.ToDouble(file);
                    // The same clamp as in ReadXML: the high limit becomes 9999999999 and the low
                    // limit 9999999998.
                    if (_trendHighLimitValue >= 1.0E+10)
                    {
                        _trendHighLimitValue = 9999999999.000000;
                        _trendTagHighLimitValueTemp.fLimit = 1.0E+10f;
                    }
                }
                else if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                {
                    // SIGNED reads 4 bytes through MAKEINT and other types through MAKEUINT,
                    // matching WriteHighLimitTag.
                    pfilestream.Read(array4, 0, 4);
                    _trendHighLimitValue = CommonConstants.MAKEINT(array4);
                }
                else
                {
                    pfilestream.Read(array4, 0, 4);
                    _trendHighLimitValue = CommonConstants.MAKEUINT(array4);
                }
            }
        }

        /// <summary>
        /// The stored start point becomes label 0, followed by labels 1..div and then the end
        /// point, matching the layout that WriteMajorXLabel uses.
        /// </summary>
        protected void ReadMajorXLabel(System.IO.FileStream pfilestream)
        {
            // The format byte also sets the pattern string kept in _trendFormat.
            _trendmajorXFormat = Convert.ToByte(pfilestream.ReadByte());
            if (_trendmajorXFormat == (int)TimeFormats.eHHMMSS)
                _trendFormat = "HH:MI:SS";
            else
                _trendFormat = "HH:MI";
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            // The font byte is stored here, but WriteMajorXLabel replaces it with the
            // error-message font.
            _trendMajorXFontSizeLblTxt = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _trendMajorXLabelTextColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                _trendMajorXLabelTextColorIndex = Convert.ToByte(pfilestream.ReadByte());

            // The start point doubles as label 0, so drawing and writing find it in the array.
            _trendTopLeftXofStartLblTxtX = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofStartLblTxtX = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));

            _trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext = _trendTopLeftXofStartLblTxtX;
            _trendstMajorXLabel[0]._trendTopleftYofMajorXGridLbltext = _trendTopLeftYofStartLblTxtX;


            int j = 1;
            // Inner labels; the count is the X division count read with the time-scale flag and
            // already checked.
            for (j = 1; j <= _trendstProperties._trendMajorDivX; j++)
            {
                _trendstMajorXLabel[j]._trendTopleftXofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendstMajorXLabel[j]._trendTopleftYofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }

            _trendTopLeftXofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
        }

        /// <summary>
        /// The historical layout always has exactly two inner labels, whatever the division count.
        /// The final shifts undo the offsets added by WriteMajorXLabelForHistTrend.
        /// </summary>
        protected void ReadMajorXLabelForHistTrend(System.IO.FileStream pfilestream)
        {
            _trendmajorXFormat = Convert.ToByte(pfilestream.ReadByte());
            if (_trendmajorXFormat == (int)TimeFormats.eHHMMSS)
                _trendFormat = "HH:MI:SS";
            else
                _trendFormat = "HH:MI";
            _trendAdjustByte = Convert.ToByte(pfilestream.ReadByte());
            _trendMajorXFontSizeLblTxt = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _trendMajorXLabelTextColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                _trendMajorXLabelTextColorIndex = Convert.ToByte(pfilestream.ReadByte());

            _trendTopLeftXofStartLblTxtX = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofStartLblTxtX = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));

            _trendstMajorXLabel[0]._trendTopleftXofMajorXGridLbltext = _trendTopLeftXofStartLblTxtX;
            _trendstMajorXLabel[0]._trendTopleftYofMajorXGridLbltext = _trendTopLeftYofStartLblTxtX;


            int j = 1;
                _trendstMajorXLabel[j]._trendTopleftXofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendstMajorXLabel[j]._trendTopleftYofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendstMajorXLabel[j+1]._trendTopleftXofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendstMajorXLabel[j+1]._trendTopleftYofMajorXGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));

            _trendTopLeftXofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofEndXlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));

            // Example: a stored inner Y of 110 becomes 100.
            _trendstMajorXLabel[1]._trendTopleftYofMajorXGridLbltext = (short)(_trendstMajorXLabel[1]._trendTopleftYofMajorXGridLbltext - 10);
            _trendstMajorXLabel[2]._trendTopleftXofMajorXGridLbltext = (short)(_trendstMajorXLabel[2]._trendTopleftXofMajorXGridLbltext + 5);
            _trendTopLeftXofEndXlbltext += 5 ;
            _trendTopLeftYofEndXlbltext -= 10;
        }

        protected void ReadObjectLabel(System.IO.FileStream pfilestream)
        {
            byte[] btTemparr = new byte[2];
            // Label colour, then background colour, one byte each.
            _trendLblColorIndex = Convert.ToByte(pfilestream.ReadByte());
            _trendLblBgColorIndex = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _trendLblColorIndex = CommonConstants.ReverseByte(_trendLblColorIndex);
                _trendLblBgColorIndex = CommonConstants.ReverseByte(_trendLblBgColorIndex);
            }
            // Two-colour palettes store index 1 as 100 in the file. WriteObjectLabel applies the
            // reverse mapping.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_trendLblColorIndex == 100)
                    _trendLblColorIndex = 1;
                if (_trendLblBgColorIndex == 100)
                    _trendLblBgColorIndex = 1;
            }

            // Font info is read as a raw struct, then its face-name length sizes the character
            // array that follows.
            ReadFontInfo(pfilestream, ref _trendLblFontInfo);
            LabelFont = _trendLblFontInfo;
            _trendLblCharOfFaceName = new Int16[_trendLblFontInfo._fLenOfFaceName];
            for (int i = 0; i < _trendLblFontInfo._fLenOfFaceName; i++)
            {
                pfilestream.Read(btTemparr, 0, 2);
                _trendLblCharOfFaceName[i] = CommonConstants.MAKEWORD(btTemparr[0], btTemparr[1]);
            }

            // The caption texts for each language come last.
            ReadLabelTextInfo(pfilestream);
        }

        protected void ReadMajorYLabel(System.IO.FileStream pfilestream)
        {
            // Font byte and colour, then the start point, div inner points and end point, 4 bytes
            // each.
            _trendMajorYFontSizeLblTxt = Convert.ToByte(pfilestream.ReadByte());

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _trendMajorYLabelTextColorIndex = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
            else
                _trendMajorYLabelTextColorIndex =  Convert.ToByte(pfilestream.ReadByte());
            
            
            _trendTopLeftXofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofStartLblTxtY = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));

            // The start point doubles as label 0, as in ReadMajorXLabel.
            _trendstMajorYLabel[0]._trendTopleftXofMajorYGridLbltext = _trendTopLeftXofStartLblTxtY;
            _trendstMajorYLabel[0]._trendTopleftYofMajorYGridLbltext = _trendTopLeftYofStartLblTxtY;


            int j = 1;
            for (j = 1; j <= _trendstProperties._trendMajorDivY; j++)
            {
                _trendstMajorYLabel[j]._trendTopleftXofMajorYGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
                _trendstMajorYLabel[j]._trendTopleftYofMajorYGridLbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            }

            _trendTopLeftXofEndYlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
            _trendTopLeftYofEndYlbltext = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
        }

        /// <summary>
        /// Same layout as ReadHighLimitTag, for the low limit and its _trendLowLimitTag buffers.
        /// </summary>
        protected void ReadLowLimitTag(System.IO.FileStream pfilestream)
        {
            FloatDataTrend _trendTagLowLimitValueTemp;
            _trendTagLowLimitValueTemp = new FloatDataTrend();
            byte[] btTemparr = new byte[Marshal.SizeOf(_trendTagLowLimitValueTemp)];
            byte[] array1 = new byte[4];
          

            if (_trendTagLowLimit == 1)
            {
                byte[] btArr = new byte[6];
                pfilestream.Read(btArr, 0, 6);

                int lByteSize = 6;
                _trendstTagData._trendLowLimitTagDirectAddr = new byte[6];
                _trendstTagData._trendLowLimitTagIndirectAddr = new byte[6];
                for (int i = 0; i < lByteSize; i++)
                {
                    _trendstTagData._trendLowLimitTagDirectAddr[i] = btArr[i];
                }
                lByteSize = 6;
                pfilestream.Read(btArr, 0, 6);
                for (int i = 0; i < lByteSize; i++)
                {
                    _trendstTagData._trendLowLimitTagIndirectAddr[i] = btArr[i];
                }
            }
            else
            {
                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    pfilestream.Read(btTemparr, 0, btTemparr.Length);
                    _trendTagLowLimitValueTemp = ((FloatDataTrend)CommonConstants.RawDeserialize(btTemparr, _trendTagLowLimitValueTemp.GetType()));
                    // The float is first assigned directly, then replaced by its string round-trip
                    // value.
                    this._trendLowLimitValue = _trendTagLowLimitValueTemp.fLimit;
                    this._trendLowLimitValue = Convert.ToDouble(_trendTagLowLimitValueTemp.fLimit.ToString());

                    if (_trendLowLimitValue >= 1.0E+10)
                    {
                        _trendLowLimitValue = 9999999998.00000000;
                        _trendTagLowLimitValueTemp.fLimit = 1.0E+10f;
                    }
                }
                else if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                {
                    pfilestream.Read(array1, 0, 4);
                    _trendLowLimitValue = CommonConstants.MAKEINT(array1);
                }
                else
                {
                    pfilestream.Read(array1, 0, 4);
                    _trendLowLimitValue = CommonConstants.MAKEUINT(array1);
                }
            }
        }
        #region calculate Siede Gap

        /// <summary>
        /// Width reserved for the value scale: the longest expected label measured in Arial, minus
        /// 30, and never below 42.
        /// </summary>
        protected int CalculateSideGap()
        {
            NumberFormatInfo provider = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;

            Double lHighLimit = 0, lLowLimit = 0;
            ArrayList tempArrayList = new ArrayList();

            lHighLimit = _trendHighLimitValue;
            lLowLimit = _trendLowLimitValue;

            string highlmt = "";
            // Whichever limit has the longer default text is the starting sample. Example: limits
            // 0 and 100 pick "100".
            if (lHighLimit.ToString().Length >= lLowLimit.ToString().Length)
                highlmt = lHighLimit.ToString();
            else
                highlmt = lLowLimit.ToString();

            string rangeLow = "";
            string rangeHigh = "";
            // With any limit from a tag, the range string from GetTagDataTypeRanges for the wider
            // register type is used.
            if (Maximum == 1 || Minimum == 1)
            {
                if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.DoubleWord)
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.Word)
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                else if (HighLimitTagType == TagType.Word && LowLimitTagType == TagType.DoubleWord)
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                else if (HighLimitTagType == TagType.DoubleWord && LowLimitTagType == TagType.Word)
                    CommonConstants.GetTagDataTypeRanges(HighLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                highlmt = rangeHigh;
            }
            else
            {
                // Three extra characters of headroom when no limit tag is in use.
                highlmt += "000";
            }


            // For FLOAT with limit tags, the range texts are compared again, and adding 1 to a
            // string appends the character "1" to the longer one.
            if (this.DataType == (int)CommonConstants.TAG_DATATYPE.DT_FLOAT)
            {
                if (Maximum == 1 && Minimum == 1)
                {

                    string temp11 = "";
                    string temp22 = "";
                    temp11 = rangeHigh;
                    CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                    temp22 = rangeHigh;
                    if (temp11.Length > temp22.Length)
                        highlmt  = temp11 + 1;
                    else
                        highlmt  = temp22 + 1;
                }
                else
                    if (Maximum == 1 && Minimum == 0)
                    {
                        if (rangeHigh.Length > highlmt.Length)
                            highlmt  = rangeHigh + 1;
                    }
                    else
                        if (Maximum == 0 && Minimum == 1)
                        {
                            string temp44 = "";
                            CommonConstants.GetTagDataTypeRanges(LowLimitTagType, this.DataType, ref rangeLow, ref rangeHigh);
                            temp44 = rangeHigh;
                            if (temp44.Length > highlmt.Length)
                                highlmt  = temp44 + 1;
                        }
            }

            if (_trendstProperties._trendDataType == Convert.ToByte(ClassList.DataType.FLOAT))
            {

                // For FLOAT with fixed limits, every label value is built as in DrawBoundingRect,
                // cut to 11 characters, and the longest kept, unless highlmt already equals the
                // fixed text compared here.
                if ((highlmt != ("999999999" + provider.NumberDecimalSeparator + "000")) && Maximum == 0 && Minimum == 0)
                {
                    CommonConstants.GetTagDataTypeRanges(TagType.DoubleWord, this.DataType, ref rangeLow, ref rangeHigh);
                    highlmt  = rangeHigh + 1;
                    String lbltext = "";
                    Double pTemp = Convert.ToDouble(_trendLowLimitValue);
                    for (int i = 0; i <= _trendstProperties._trendMajorDivY + 1; i++)
                    {
                        if (i == 0)
                        {
                            pTemp = Convert.ToDouble(_trendLowLimitValue);
                            lbltext = pTemp.ToString();
                            String lbltemp = lbltext;
                            if (lbltext.Length > 11)
                            {
                                int count1 = lbltext.Length - 11;
                                for (int j = 1; j <= (count1); j++)
                                {
                                    lbltemp = lbltext.Remove(11, j);
                                }
                            }
                            
                            if( lbltemp.Length>_tempSidegapFloat.ToString().Length)
                                    _tempSidegapFloat = Convert.ToDouble( lbltemp);

                             tempArrayList.Add(lbltemp);
                        }
                        else
                        {
                            pTemp = Convert.ToDouble(_trendLowLimitValue + i * ((_trendHighLimitValue - _trendLowLimitValue) / (_trendstProperties._trendMajorDivY + 1)));
                            lbltext = pTemp.ToString();
                            String lbltemp = lbltext;
                            if (lbltext.Length > 11)
                            {
                                int count1 = lbltext.Length - 11;
                                for (int j = 1; j <= (count1); j++)
                                {
                                    lbltemp = lbltext.Remove(11, j);
                                }
                            }
                            
                            if( lbltemp.Length>_tempSidegapFloat.ToString().Length)
                                    _tempSidegapFloat = Convert.ToDouble( lbltemp);
                            tempArrayList.Add(lbltemp);
                        }
                    }
                    Double lSidegapFloat = Convert.ToDouble(_tempSidegapFloat);
                    highlmt = lSidegapFloat.ToString();
                    // Ties go to the later label, since >= is used.
                    for (int i = 0; i < tempArrayList.Count; i++)
                    {
                        if (i == 0)
                        {
                            highlmt = tempArrayList[i].ToString();
                        }
                        else
                        {
                            if (tempArrayList[i].ToString().Length >= highlmt.Length)
                                highlmt = tempArrayList[i].ToString();
                        }
                    }
                    // The chosen label is padded: a separator and four zeros for negatives without
                    // one, a separator and three zeros otherwise, or four zeros.
                    if (!highlmt.Contains(provider.NumberDecimalSeparator) && highlmt.Contains("-"))
                        highlmt = highlmt + provider.NumberDecimalSeparator + "0000";
                    else if (!highlmt.Contains(provider.NumberDecimalSeparator))
                        highlmt = highlmt + provider.NumberDecimalSeparator + "000";
                    else
                        highlmt += "0000";
                }
            }

            // Limit values that come from tags are unknown, so the width assumes MaxNumOfDigit + 2
            // nines. Example: 4 digits gives "999999".
            if (_trendTagLowLimit == 1 || _trendTagHighLimit == 1)
            {
                highlmt = "9";
                if (MaxNumOfDigit != 0)
                {
                    while (highlmt.Length != MaxNumOfDigit + 2)
                    {
                        highlmt += "9";
                    }
                }
            }
            if (ShapeFont == Convert.ToInt32(PrizmFont.FIVExSEVEN))
                _datefontsize = (float)7.2;

            if (ShapeFont == Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                _datefontsize = (float)9.7;

            if (ShapeFont == Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                _datefontsize = (float)14.3;

              // The width comes from TextRenderer, so it follows the system's text rendering
              // rather than the page scale.
              Size size = TextRenderer.MeasureText(highlmt, new Font("Arial", _datefontsize));
            // Example: a measured width of 90 pixels gives 60, and any width up to 72 gives 42.
            int gap = (int)size.Width-30;
            if (gap < 42)
               gap = 42;
            
            return gap;
        }
        #endregion

        #region Draw & Read FontInfo
        /// <summary>
        /// The font info is copied as a raw struct of its marshalled size. Its layout must stay
        /// byte-compatible with the file.
        /// </summary>
        private void ReadFontInfo(FileStream pFileStream, ref CommonConstants.FontInfo pFontInfo)
        {
            
            byte[] btArr;


            // The buffer size is Marshal.SizeOf of the struct, so the file must hold that many
            // bytes.
            btArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pFontInfo)];

            pFileStream.Read(btArr, 0, btArr.Length);

            pFontInfo = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(btArr, pFontInfo.GetType());

        }

        private void WriteFontInfo(FileStream fp, CommonConstants.FontInfo pFontInfo)
        {
            byte[] BtArr;
            BtArr = new byte[System.Runtime.InteropServices.Marshal.SizeOf(pFontInfo)];
            
            // RawSerialize produces the bytes written, and their length decides how many go out.
            BtArr = CommonConstants.RawSerialize(pFontInfo);
            fp.Write(BtArr, 0, BtArr.Length);

        }

        #endregion
        
        #region Write Bounding Rect

        /// <summary>
        /// Coordinates are stored relative to the panel screen, so the pop-up offset is added on
        /// output. They are not subtracted again on read.
        /// </summary>
        protected void WriteBoundingRect(System.IO.FileStream pfilestream)
        {
            byte[] btArr = new byte[2];
            // Example: left 50 with PopUpScreenLeft 100 is written as 150.
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstBoundingRect._trendTopLeftXofTrendBoundingRect + PopUpScreenLeft));
            pfilestream.Write(btArr, 0, 2);
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstBoundingRect._trendTopLeftYofTrendBoundingRect + PopUpScreenTop));
            pfilestream.Write(btArr, 0, 2);
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstBoundingRect._trendBottomRightXofTrendBoundingRect + PopUpScreenLeft));
            pfilestream.Write(btArr, 0, 2);
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstBoundingRect._trendBottomRightYofTrendBoundingRect + PopUpScreenTop));
            pfilestream.Write(btArr, 0, 2);
        }
        #endregion

        #region write Address

        #region Write SpanTime
        private void WriteSpanTime(System.IO.FileStream pfilestream)
        {
            if (_trendstProperties._trendSpanTimeTag == 1)
            {
                pfilestream.Write(_trendDirectSpanTimeTagAddr, 0, 6);
                pfilestream.Write(_trendInDirectSpanTimeTagAddr, 0, 6);
            }
            else
            {
                byte[] btTempArr = new byte[4];
                // The span is cast to int before BREAKINT splits it into 4 bytes.
                CommonConstants.BREAKINT(btTempArr, Convert.ToInt32((int)_trendSpantime));
                pfilestream.Write(btTempArr, 0, 4);
            }
        }
        #endregion
        #endregion

        #region Write Object Label 
        /// <summary>
        /// With a reversed palette the colours are reversed, and 1 -&gt; 100 mapped, in copies, so
        /// the colour fields keep their values for the next write.
        /// </summary>
        protected void WriteObjectLabel(System.IO.FileStream pfilestream)
        {
            byte[] btArr = new byte[2];
            byte lblColorIndex = _trendLblColorIndex;
            byte lblBgColorIndex = _trendLblBgColorIndex;

            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                lblColorIndex = CommonConstants.ReverseByte(lblColorIndex);
                lblBgColorIndex = CommonConstants.ReverseByte(lblBgColorIndex);
            }
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (lblColorIndex == 1)
                    lblColorIndex = 100;
                if (lblBgColorIndex == 1)
                    lblBgColorIndex = 100;
            }
            pfilestream.WriteByte(Convert.ToByte(lblColorIndex));
            pfilestream.WriteByte(Convert.ToByte(lblBgColorIndex));

            // Font info, face-name characters as words, then the captions: the same order
            // ReadObjectLabel reads.
            WriteFontInfo(pfilestream, _trendLblFontInfo);
            for (int i = 0; i < _trendLblFontInfo._fLenOfFaceName; i++)
            {
                CommonConstants.BREAKWORD(btArr, _trendLblCharOfFaceName[i]);
                pfilestream.Write(btArr, 0, 2);
            }
          
            WriteLabelTextInfo(pfilestream);
        }

        #endregion

        #region Write Major X Grid # Y Grid 

        protected void WriteHighLimitTag(System.IO.FileStream pfilestream)
        {
            FloatDataTrend _trendHighLimitValueTemp;
            _trendHighLimitValueTemp = new FloatDataTrend();
            // Buffer sized like the struct; for FLOAT it is replaced by RawSerialize's result.
            byte[] lHighLimitBytes = new byte[Marshal.SizeOf(_trendHighLimitValueTemp)];

            if (_trendTagHighLimit == 1)
            {
                pfilestream.Write(_trendstTagData._trendLowHighTagDirectAddr, 0, 6);
                pfilestream.Write(_trendstTagData._trendLowHighTagIndirectAddr, 0, 6);
            }
            else
            {
                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    // FLOAT limits are narrowed to single precision, so 0.1 is stored as the
                    // nearest float.
                    _trendHighLimitValueTemp.fLimit = Convert.ToSingle(_trendHighLimitValue);
                    lHighLimitBytes = CommonConstants.RawSerialize(_trendHighLimitValueTemp);

                    pfilestream.Write(lHighLimitBytes, 0, lHighLimitBytes.Length);
                }
                else
                {
                    byte[] lHighLimitBytes1;
                    if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                    {
                        lHighLimitBytes1 = new byte[4];
                        // Convert.ToInt32 rounds a fractional limit to the nearest integer and
                        // throws when it is outside Int32.
                        CommonConstants.BREAKINT(lHighLimitBytes1, Convert.ToInt32(_trendHighLimitValue));
                        pfilestream.Write(lHighLimitBytes1, 0, 4);
                    }
                    else
                    {
                        lHighLimitBytes1 = new byte[4];
                        // On the unsigned path a negative limit makes Convert.ToUInt32 throw.
                        CommonConstants.BREAKUINT(lHighLimitBytes1, Convert.ToUInt32(_trendHighLimitValue));
                        pfilestream.Write(lHighLimitBytes1, 0, 4);
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of WriteHighLimitTag, for the low limit and its _trendLowLimitTag buffers.
        /// </summary>
        protected void WriteLowLimitTag(System.IO.FileStream pfilestream)
        {
            FloatDataTrend _trendLowLimitValueTemp;
            _trendLowLimitValueTemp = new FloatDataTrend();
            byte[] lLowLimitBytes = new byte[Marshal.SizeOf(_trendLowLimitValueTemp)];

            if (_trendTagLowLimit == 1)
            {
                pfilestream.Write(_trendstTagData._trendLowLimitTagDirectAddr, 0, 6);
                pfilestream.Write(_trendstTagData._trendLowLimitTagIndirectAddr, 0, 6);

            }
            else
            {
                if (_trendstProperties._trendDataType == (byte)ClassList.DataType.FLOAT)
                {
                    _trendLowLimitValueTemp.fLimit = Convert.ToSingle(_trendLowLimitValue);
                    lLowLimitBytes = CommonConstants.RawSerialize(_trendLowLimitValueTemp);

                    pfilestream.Write(lLowLimitBytes, 0, lLowLimitBytes.Length);
                }
                else
                {
                    byte[] lLowLimitBytes1;
                    if (_trendstProperties._trendDataType == (byte)ClassList.DataType.SIGNED)
                    {
                        lLowLimitBytes1 = new byte[4];
                        CommonConstants.BREAKINT(lLowLimitBytes1, Convert.ToInt32(_trendLowLimitValue));
                        pfilestream.Write(lLowLimitBytes1, 0, 4);
                    }
                    else
                    {
                        lLowLimitBytes1 = new byte[4];
                        CommonConstants.BREAKUINT(lLowLimitBytes1, Convert.ToUInt32(_trendLowLimitValue));
                        pfilestream.Write(lLowLimitBytes1, 0, 4);
                    }
                }
            }
        }


        /// <summary>
        /// The historical layout writes the start point, one inner point and the end point twice.
        /// The pixel nudges depend on the font size byte.
        /// </summary>
        protected void WriteMajorXLabelForHistTrend(System.IO.FileStream pfilestream)
        {

            pfilestream.WriteByte(Convert.ToByte(_trendmajorXFormat));
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));
            // The font byte is taken from the error-message font and written after the format and
            // padding bytes.
            _trendMajorXFontSizeLblTxt = _trendstProperties._trendFontSizeforErrorMessage;
            pfilestream.WriteByte(Convert.ToByte(_trendMajorXFontSizeLblTxt));

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorXLabelTextColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendMajorXLabelTextColorIndex));


            byte[] btArr = new byte[2];
            // Start point: X moves right 10 for 7x14 and 20 for 10x14.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 10 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 20 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }

            // Inner point: built from the start X, with label 1's Y moved down 13, 20 or 10 pixels
            // according to the font.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 10 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[1]._trendTopleftYofMajorXGridLbltext + 13 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 20 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[1]._trendTopleftYofMajorXGridLbltext + 20 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[1]._trendTopleftYofMajorXGridLbltext + 10 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }

            // End X moved left 25, 55 or 5, paired with label 2's Y.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 25 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[2]._trendTopleftYofMajorXGridLbltext + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 55 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[2]._trendTopleftYofMajorXGridLbltext + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 5 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[2]._trendTopleftYofMajorXGridLbltext + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }

            // End point again, with its Y moved down 13, 20 or 10.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 25 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext + (Convert.ToInt16(13)) + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 55 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext + (Convert.ToInt16(20)) + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 5 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext + (Convert.ToInt16(10)) + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
        }

        /// <summary>
        /// The time-scale font byte is forced to equal the error-message font. The start, inner and
        /// end points are then shifted by offsets chosen for that font.
        /// </summary>
        protected void WriteMajorXLabel(System.IO.FileStream pfilestream)
        {

            pfilestream.WriteByte(Convert.ToByte(_trendmajorXFormat));
            pfilestream.WriteByte(Convert.ToByte(_trendAdjustByte));
            _trendMajorXFontSizeLblTxt = _trendstProperties._trendFontSizeforErrorMessage;
            pfilestream.WriteByte(Convert.ToByte(_trendMajorXFontSizeLblTxt));

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorXLabelTextColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendMajorXLabelTextColorIndex));


            byte[] btArr = new byte[2];
            // Start point: 7x14 moves it 10 right and 2 up, 10x14 moves it 15 right and 1 up, and
            // other fonts leave it unchanged.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 10 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX - 2 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + 15 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX - 1 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtX + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtX + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            // Inner points: 7x14 moves them 2 left and 2 up, 10x14 moves them 1 left and 1 up.
            for (int i = 1; i <= _trendstProperties._trendMajorDivX; i++)
            {
                if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
                {
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext  -2 + PopUpScreenLeft));
                    pfilestream.Write(btArr, 0, 2);
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext - 2 + PopUpScreenTop));
                    pfilestream.Write(btArr, 0, 2);
                }
                else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
                {
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext  -1 + PopUpScreenLeft));
                    pfilestream.Write(btArr, 0, 2);
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext - 1 + PopUpScreenTop));
                    pfilestream.Write(btArr, 0, 2);
                }
                else
                {
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext + PopUpScreenLeft));
                    pfilestream.Write(btArr, 0, 2);
                    CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext + PopUpScreenTop));
                    pfilestream.Write(btArr, 0, 2);
                }
            }
            // End point: 7x14 moves it 15 left, 10x14 moves it 50 left, each with the same upward
            // nudge.
            if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.SEVENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 15 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext - 2 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else if (_trendMajorXFontSizeLblTxt == (int)PrizmFont.TENxFOURTEEN)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext - 50 + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext - 1 + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
            else
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndXlbltext + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndXlbltext + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
        }
        #endregion

        #region Write Major Y Grid 

        /// <summary>
        /// Start point, then inner labels 1..div, then the end point, all shifted by the pop-up
        /// offset.
        /// </summary>
        protected void WriteMajorYLabel(System.IO.FileStream pfilestream)
        {
            // The font byte follows the error-message font, as for the time scale.
            _trendMajorYFontSizeLblTxt = _trendstProperties._trendFontSizeforErrorMessage;
            pfilestream.WriteByte(Convert.ToByte(_trendMajorYFontSizeLblTxt));

            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorYLabelTextColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendMajorYLabelTextColorIndex));


            byte[] btArr = new byte[2];
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofStartLblTxtY + PopUpScreenLeft));
            pfilestream.Write(btArr, 0, 2);
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofStartLblTxtY + PopUpScreenTop));
            pfilestream.Write(btArr, 0, 2);
            for (int i = 1; i <= _trendstProperties._trendMajorDivY; i++)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorYLabel[i]._trendTopleftXofMajorYGridLbltext + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendstMajorYLabel[i]._trendTopleftYofMajorYGridLbltext + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }

            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofEndYlbltext + PopUpScreenLeft));
            pfilestream.Write(btArr, 0, 2);
            CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofEndYlbltext + PopUpScreenTop));
            pfilestream.Write(btArr, 0, 2);
        }


        /// <summary>
        /// Only inner lines 1..div are written. The edges are the bounding rectangle.
        /// </summary>
        protected void WriteMajorXGrid(System.IO.FileStream pfilestream)
        {
            // Division count and colour come first, the 2 bytes SetTotalSize counts, then 8 bytes
            // per inner line.
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivX));
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorXColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendMajorXColorIndex));

            byte[] btArr = new byte[2];
            for (int i = 1; i <= _trendstProperties._trendMajorDivX; i++)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofMajorXGrid[i] + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofMajorXGrid[i] + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendBottomRightXofMajorXGrid[i] + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendBottomRightYofMajorXGrid[i] + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
        }
        /// <summary>
        /// Same layout for the horizontal lines; Write emits this Y block before the X block.
        /// </summary>
        protected void WriteMajorYGrid(System.IO.FileStream pfilestream)
        {
            pfilestream.WriteByte(Convert.ToByte(_trendstProperties._trendMajorDivY));
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(Convert.ToByte(_trendMajorYColorIndex)));
            else
                pfilestream.WriteByte(Convert.ToByte(_trendMajorYColorIndex));
            byte[] btArr = new byte[2];
            for (int i = 1; i <= _trendstProperties._trendMajorDivY; i++)
            {
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftXofMajorYGrid[i] + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendTopLeftYofMajorYGrid[i] + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendBottomRightXofMajorYGrid[i] + PopUpScreenLeft));
                pfilestream.Write(btArr, 0, 2);
                CommonConstants.BREAKWORD(btArr, Convert.ToInt16(_trendBottomRightYofMajorYGrid[i] + PopUpScreenTop));
                pfilestream.Write(btArr, 0, 2);
            }
        }
        #endregion

        #region get No. Of Digit after decimal
        /// <summary>
        /// Digits after the decimal separator of the high limit in the current culture, as a float
        /// string. When there is no separator it returns 1. Example: 12.5 gives 1 and 100 gives 1.
        /// </summary>
        protected byte GetNoOfDigitsAfterDecimal()
        {
            NumberFormatInfo provider = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name, true).NumberFormat;

            float pfNumber = Convert.ToSingle(_trendHighLimitValue);
            byte zerocount = 0;
            string LblStr;
            // The separator comes from the current culture, so "12,5" in a comma culture also
            // gives 1.
            if (pfNumber.ToString().Contains(provider.NumberDecimalSeparator))
            {
                LblStr = pfNumber.ToString().Substring((pfNumber.ToString().IndexOf(provider.NumberDecimalSeparator) + 1));
                zerocount = Convert.ToByte(LblStr.Length);
            }
            else
                zerocount = 1;
            return zerocount;
        }
        #endregion

        #region SetlangaugeText
        /// <summary>
        /// Reorders the per-language captions to match the current language list. A language with
        /// no earlier entry gets "Label".
        /// </summary>
        public override bool SetlangaugeText()
        {
            bool changed = false;
            // The reordering runs only when the stored language ids differ from the current list;
            // otherwise false is returned.
            if (IslanguageChanged(_rectangleLangID))
            {
                int index = -1;
                int langIndex = -1;
                bool ChangedisTrue = false;
                int[] langID = new int[9];
                UInt16[][] labeltextchar = new UInt16[9][];
                byte[] labeltextlength = new byte[9];

                // Fresh arrays of 9 slots start as "Label" with id 0.
                for (int i = 0; i < 9; i++)
                {
                    labeltextlength[i] = Convert.ToByte("Label".ToString().Length);
                    labeltextchar[i] = new UInt16["Label".ToString().Length];
                    CommonConstants.StringToUShortArray("Label".ToString(), labeltextchar[i]);
                    langID[i] = 0;
                }

                // The new order comes from LanguageIdList: slot j holds the j-th current language.
                for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                {
                    langID[j] = CommonConstants.LanguageIdList[j].LanguageId;
                }
                // Each old slot whose id is still listed moves its caption to that language's new
                // position. Example: old slot 0 whose id is now listed second ends up in slot 1.
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < CommonConstants.LanguageIdList.Count; j++)
                    {
                        if (_rectangleLangID[i] == CommonConstants.LanguageIdList[j].LanguageId)
                        {
                            langIndex = i;
                            index = j;
                            ChangedisTrue = true;
                            break;
                        }
                        // Cleared on each inner pass, so a slot with no match copies nothing.
                        ChangedisTrue = false;
                    }
                    if (ChangedisTrue)
                    {
                        langID[index] = _rectangleLangID[langIndex];
                        labeltextlength[index] = LabelTextLength[langIndex];
                        labeltextchar[index] = LabelTextChar[langIndex];
                    }
                }
                // The new ids and captions overwrite the stored arrays in place.
                langID.CopyTo(_rectangleLangID, 0);
                labeltextchar.CopyTo(this.LabelTextChar, 0);
                labeltextlength.CopyTo(_trendLabelTextLength, 0);
                changed = true;
            }
            return changed;
        }

        #endregion

        /// <summary>
        /// Any tag, high-limit tag or low-limit tag found in the conversion list is reset to the
        /// default register tag, and each reset is logged.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
           
            // Each tag slot in use whose id is in the list is reset and logged with its 1-based
            // trend number.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                if (lstConvertAppTagId.Contains(_trendTagid[i]))
                {
                    _trendTagid[i] = CommonConstants.DefaultRegTagId;
                    CommonConstants.ConversionLog("On " + ConversionScreenName+ ", "+_shapeID + ", Trend" + Convert.ToString(i + 1) + ": Tag is set to " + CommonConstants.DefaultRegTagName);                  
                }              
            }
            // Limit ids are checked whether or not the limits come from tags.
            if(lstConvertAppTagId.Contains(HighLimitTagid))
            {
                HighLimitTagid = CommonConstants.DefaultRegTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName+ ", "+_shapeID + ", High limit tag is set to " + CommonConstants.DefaultRegTagName);
            }
            if (lstConvertAppTagId.Contains(LowLimitTagid))
            {
                LowLimitTagid = CommonConstants.DefaultRegTagId;
                CommonConstants.ConversionLog("On " +ConversionScreenName+ ", "+_shapeID + ", Low limit tag is set to " + CommonConstants.DefaultRegTagName);
            }
            // Always returns 0.
            return 0;
        }
    }
}
