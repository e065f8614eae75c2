/*
 * Models a single bar graph screen object built on Rectangular. It holds the bar direction, style
 * and data type, and a minimum and maximum that are either constants or tag addresses. It also
 * holds an optional high/low limit band with its own values or tags and two colors. The same state
 * travels three routes that must agree: the binary project stream (Read and Write with their limit
 * helpers, plus SetTotalSize, which adds up the same optional sections Write emits), the per-type
 * XML file (WriteXML and ReadXML), and Draw, which paints a half-filled editor preview. Colors
 * live as Color values, as palette indexes into ProductDataInfo.ColorArray, or as packed
 * true-color integers on QT products, and several members convert between these forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace ClassList
{
    /// <summary>
    /// Marked serializable, so every instance field, including the two nested address structs,
    /// takes part when an object is serialized.
    /// </summary>
    [Serializable]
    public class SingleBargraph : Rectangular
    {
        // Bar Dirn
        private byte _singlebargraphDirection;
        // para 1
        // Specifies the type of data monitored by the Single Bargraph Object.
        private byte _singlebargraphDataType;
        // Minimum Percentage
        // para 3         
        private double _singlebargraphMinPer;
        // Maximum Percentage
        // para 2
        private double _singlebargraphMaxPer;
        // Tag Count
        // para 6-7
        private short _singlebargraphTagCount;
        // Single Bar Graph Height
        private int _singlebargraphHeight;
        // Single Bar Graph Width
        private int _singlebargraphWidth;
        // Style
        private byte _singlebargraphStyle;
        // Select when low limit is based on a tag
        // para 8 00001 
        private byte _singlebargraphTagLowLimit;
        // Select when High limit is based on a tag value
        // para 8 10000
        private byte _singlebargraphTagHighLimit;

        // High limit tag name id
        // Used to show the tag name in the reference view instead of displaying the address
        private int _singlebargraphHighLimitTagid;

        // Low limit tag name id
        // Used to show the tag name in the reference view instead of displaying the address
        private int _singlebargraphLowLimitTagid;

        // Tag Address - 12 Bytes
        private TagData _sbargraphTagData;

        //Added to support HighLow Limit
        private byte _singleBargraphTagValueStatus;
        /// <summary>
        /// Limit band values used when the band is based on constants. MinPercentageLow and
        /// MaxPercentageHigh read and write these same two fields, and the constructors start them
        /// at 0 and 100.
        /// </summary>
        private double _singleBarGraphLowLimitValue;
        private double _singleBarGraphHighLimitValue;

        /// <summary>
        /// Address bytes of the tags that feed the limit band when SingleBargraphTagValueStatus is
        /// non-zero. They are kept apart from _sbargraphTagData, which holds the tags for the bar's
        /// own minimum and maximum.
        /// </summary>
        private TagDataForHighLowLimit _tagDataForHighLowLimit; 
        // High range tag name id
        // Used to show the tag name in the reference view instead of displaying the address
        private int _singleBarGraphHighRangeTagID;

        // Low range tag name id
        // Used to show the tag name in the reference view instead of displaying the address
        private int _singleBarGraphLowRangeTagID;
        /// <summary>
        /// Turns the limit band on. Write, SetTotalSize and Read all branch on it, so the optional
        /// band block exists in the stream only while this is true.
        /// </summary>
        private bool _isHighLowLimitSelected;
        /// <summary>
        /// Pattern color as a packed ARGB value. Draw, WriteXML and ReadXML use it in place of the
        /// palette index on QT products.
        /// </summary>
        private uint _singlebargraphPatternTrueColor;

        /// <summary>
        /// Shared by all instances. Every constructor pre-increments it and stores the result in
        /// _singlebargraphObjectCount, so the first object created in a run gets 1 and the next
        /// gets 2. A copy gets a fresh number, not the source's.
        /// </summary>
        private static uint _singlebargraphObjectID = 0;
        private uint _singlebargraphObjectCount = 0;

        /// <summary>
        /// Direction codes that Draw compares with _singlebargraphDirection. The low nibble of the
        /// stored direction byte holds one of these four values.
        /// </summary>
        private int Left_To_Right = 0;
        private int Right_To_Left = 1;

        /// <summary>
        /// The constructors store 2, so a new object grows from bottom to top unless the product
        /// has a fixed grid size.
        /// </summary>
        private int Bottom_To_Top = 2;
        private int Top_To_Bottom = 3;

        /// <summary>
        /// Tag name text that is only carried along: it is set to empty by the constructors and
        /// copied by the copy constructor.
        /// </summary>
        private string _strTagName = "";

        /// <summary>
        /// Limit band colors, public fields wrapped by ShapeLowLimitColor and ShapeHighLimitColor.
        /// They stay Color.Empty until the band is configured or loaded.
        /// </summary>
        public Color _shapeLowLimitColor = Color.Empty;
        public Color _shapeHighLimitColor = Color.Empty;
        

        /// <summary>
        /// Builds a 10 by 10 object at the origin with product-dependent colors. Order matters
        /// here. The text-based product check runs after the color-reverse choice, so it overrides
        /// both the fill color and the background index. The QT true colors are taken from the
        /// final Color values at the very end.
        /// </summary>
        public SingleBargraph()
        {
            // Set the default starting point of the object
            _shapeTL.X = 0;
            _shapeTL.Y = 0;

            // Set the default ending point of the object
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeID = DrawingObjects.SINGLEBARGRAPH;

            // shape fill color
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
                _shapeFillColor = Color.FromArgb(240, 000, 000);

            //shape Line color
            _shapeLineColor = Color.Black;

            // Fill pattern
            _rectangleFillPattern = 0;

            // foreground color
            _shapeEV3Shape._FGColor = 0;

            // backgraound color
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeEV3Shape._BGColor = 0;
            else
                _shapeEV3Shape._BGColor = 57;

            //To Change the Product bondary Color to Black
            if ((CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))||
                (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID)))
            {
                _shapeEV3Shape._BGColor = 0;
                _shapeFillColor = Color.Black;
            }

            // pattern color
            _rectanglePatternColor = 0;

            // Bar direction
            _singlebargraphDirection = 2;

            // min&max percentage is 0 & 100
            _singlebargraphMinPer = 0;
            _singlebargraphMaxPer = 100;
            // TagData is a struct holding array references, so each of the four address arrays has
            // to be allocated. Write passes them to FileStream.Write with a fixed length of 6 and
            // would fail on null.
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

            // Same six-byte layout for the limit band tag addresses, which WriteLowLimitTagLimit
            // and WriteHighLimitTagLimit write out.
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

            _singleBarGraphHighLimitValue = 100;
            _singleBarGraphLowLimitValue = 0;

            //Border thickness is set to one by default to draw the filled graph.
            _shapeLineWidth = 1;
            // Draws the next number from the shared counter.
            _singlebargraphObjectCount = ++_singlebargraphObjectID;
            _shapeEV3Shape._ObjectType = Convert.ToByte(21);
            // On fixed grid products the default direction is switched from bottom-to-top to
            // left-to-right.
            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID))
                _singlebargraphDirection = Convert.ToByte(Left_To_Right);
            _strTagName = "";

            // Outside factory screens, every tag id reference starts at the default register tag
            // id and the limit band starts off. On a factory screen these keep whatever values
            // they already hold.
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

            // QT products draw from the true-color integers, so they are seeded from the Color
            // values chosen above. Draw later rebuilds the Colors from these integers, not the
            // other way round.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeBgTrueCol = (uint)_shapeFillColor.ToArgb();
                _shapeFgTrueCol = (uint)_shapeLineColor.ToArgb();
                _singlebargraphPatternTrueColor = (uint)_shapePatternColor.ToArgb();
            }
        }

        /// <summary>
        /// Builds a copy of pB for copy and paste. Geometry, colors, pattern, direction, limits,
        /// band settings and tag ids come from the source. Z-level is reset to 0, line width is
        /// reset to 1, and a new ObjectCount is taken from the shared counter.
        /// </summary>
        public SingleBargraph(SingleBargraph pB)
        {
            // Set the default starting point of the object
            _shapeTL.X = pB._shapeTL.X;
            _shapeTL.Y = pB._shapeTL.Y;

            // Set the default ending point of the object
            _shapeBR.X = pB._shapeBR.X;
            _shapeBR.Y = pB._shapeBR.Y;

            _shapeZLevel = 0;
            _shapeLineWidth = 1;
            _shapeID = DrawingObjects.SINGLEBARGRAPH;
            ShapeName = pB.ShapeName;
            _singlebargraphObjectCount = ++_singlebargraphObjectID;

            // shape line color
            _shapeLineColor = pB._shapeLineColor;

            // Object Color filled
            _shapeFillColor = pB._shapeFillColor;

            // Object Color filled true color
            _shapeBgTrueCol = pB._shapeBgTrueCol;

            // shape line true color
            _shapeFgTrueCol = pB._shapeFgTrueCol;

            _singlebargraphPatternTrueColor = pB._singlebargraphPatternTrueColor;

            // shape gradient fill true color
            _shapeGradientFillTrueColor = pB._shapeGradientFillTrueColor;

            // shape gradient
            _shapegradient = pB._shapegradient;

            // shape pattenr color
            _shapePatternColor = pB._shapePatternColor;

            // Fill pattern
            _rectangleFillPattern = pB._rectangleFillPattern;

            // Fill Pattern Color
            _rectanglePatternColor = pB._rectanglePatternColor;

            _singlebargraphDirection = pB._singlebargraphDirection;
            _singlebargraphDataType = pB._singlebargraphDataType;
            _singlebargraphMinPer = pB._singlebargraphMinPer;
            _singlebargraphMaxPer = pB._singlebargraphMaxPer;
            _shapeEV3Shape._ObjectType = Convert.ToByte(21);
            // The whole shape record is taken from pB, bringing over its stored palette indexes
            // and flags along with the object type.
            _shapeEV3Shape = pB._shapeEV3Shape;
            // Assigning the TagData struct copies only its array references. The next four lines
            // therefore replace each array with its own clone; without them, the copy and the
            // source would share and jointly change the same address bytes.
            _sbargraphTagData = pB._sbargraphTagData;
            _sbargraphTagData._sbargraphLowLimitTagDirectAddr = CloneBytes(pB._sbargraphTagData._sbargraphLowLimitTagDirectAddr);
            _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = CloneBytes(pB._sbargraphTagData._sbargraphLowLimitTagIndirectAddr);
            _sbargraphTagData._sbargraphHighLimitTagDirectAddr = CloneBytes(pB._sbargraphTagData._sbargraphHighLimitTagDirectAddr);
            _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = CloneBytes(pB._sbargraphTagData._sbargraphHighLimitTagIndirectAddr);

            _singlebargraphHighLimitTagid = pB._singlebargraphHighLimitTagid;

            // Each tag id copied from pB is passed through CommonConstants.GetTagID only when
            // pasting into another instance; otherwise the ids are kept as they are. The same
            // check repeats for the low limit id, both range ids and the indirect address id.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                // if copy paste , need to get new tag id
                int tagID = CommonConstants.GetTagID(_singlebargraphHighLimitTagid);
                _singlebargraphHighLimitTagid = tagID;
            }

            _singlebargraphLowLimitTagid = pB._singlebargraphLowLimitTagid;

            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tagID = CommonConstants.GetTagID(_singlebargraphLowLimitTagid);
                _singlebargraphLowLimitTagid = tagID;
            }

            _singlebargraphTagHighLimit = pB._singlebargraphTagHighLimit;
            _singlebargraphTagLowLimit = pB._singlebargraphTagLowLimit;

            _singleBarGraphHighLimitValue = pB._singleBarGraphHighLimitValue;
            _singleBarGraphLowLimitValue = pB._singleBarGraphLowLimitValue;


            _singleBarGraphHighRangeTagID = pB._singleBarGraphHighRangeTagID;

            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                // if copy paste , need to get new tag id
                int tagID = CommonConstants.GetTagID(_singleBarGraphHighRangeTagID);
                _singleBarGraphHighRangeTagID = tagID;
            }

            _singleBarGraphLowRangeTagID = pB._singleBarGraphLowRangeTagID;

            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                int tagID = CommonConstants.GetTagID(_singleBarGraphLowRangeTagID);
                _singleBarGraphLowRangeTagID = tagID;
            }

            _shapeLowLimitColor = pB._shapeLowLimitColor;
            _shapeHighLimitColor = pB._shapeHighLimitColor;
            
            _singleBargraphTagValueStatus = pB._singleBargraphTagValueStatus;


            // Same struct-then-clone step for the limit band addresses, so the copy owns separate
            // arrays.
            _tagDataForHighLowLimit = pB._tagDataForHighLowLimit;
            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = CloneBytes(pB._tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit);
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = CloneBytes(pB._tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit);
            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = CloneBytes(pB._tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit);
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = CloneBytes(pB._tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit);

            _isHighLowLimitSelected = pB._isHighLowLimitSelected;
            // Animation settings come from pB through SetAnimation.
            SetAnimation(pB);
            // The brush value first takes the pattern number and is then overwritten by pB's brush
            // value, so the copy ends with the source's brush. The brush type follows from the
            // pattern number: any non-zero pattern means Hatch.
            _shapeBrushValue = _rectangleFillPattern;
            _shapeBrushValue = pB._shapeBrushValue;
            if (_rectangleFillPattern > 0)
                _shapeBrushType = BrushType.Hatch;
            else
                _shapeBrushType = BrushType.Solid;

            // direct and  InDirect address tag id
            ShapeIdirectAddressTagID = pB.ShapeIdirectAddressTagID;

            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                // if copy paste , need to get new tag id
                int tagID = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
                ShapeIdirectAddressTagID = tagID;
            }

            // Style goes through its property. In the stream it is the high nibble of the
            // direction byte.
            Style = pB.Style;
            _strTagName = pB._strTagName;
        }
        /// <summary>
        /// Creates an object from drag coordinates, stored as given; Draw orders them later. Unlike
        /// the parameterless constructor, it sets the shape name and does not assign the tag ids,
        /// the line width or the QT true colors.
        /// </summary>
        public SingleBargraph(int startX, int startY, int endX, int endY)
        {
            // Set the default starting point of the object
            _shapeTL.X = startX;
            _shapeTL.Y = startY;

            // Set the default ending point of the object
            _shapeBR.X = endX;
            _shapeBR.Y = endY;

            _shapeZLevel = 0;
            _shapeID = DrawingObjects.SINGLEBARGRAPH;
            ShapeName = CommonConstants.StrSingleBargraph;
            _shapeEV3Shape._ObjectType = Convert.ToByte(21);

            // shape line color
            _shapeLineColor = Color.Black;

            // shape fill color
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _shapeFillColor = Color.Black;
            else
                _shapeFillColor = Color.FromArgb(240, 000, 000);

            //To Change the Product bondary Color to Black
            if ((CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID)) ||
                (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID)))
            {
                _shapeFillColor = Color.Black;
            }

            // Fill pattern
            _rectangleFillPattern = 0;

            // pattern color
            _rectanglePatternColor = 0;

            // Bar direction
            _singlebargraphDirection = 2;

            // min&max percentage is 0 & 100
            _singlebargraphMinPer = 0;
            _singlebargraphMaxPer = 100;
            _singleBarGraphHighLimitValue = 100;
            _singleBarGraphLowLimitValue = 0;
            // _sbargraphTagData is a struct field, so its arrays can be assigned directly without
            // first constructing it. Each array starts as six zero bytes.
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
        ///  Loads the single bargraph object from the project file stream.
        /// </summary>
        /// <param name="pfilestream"></param>
        public override void Read(FileStream pfilestream)
        {
            // Reads fields in the order Write produces them: animation block, indirect address
            // bytes, pattern, pattern color, direction byte, data type byte, low limit, high
            // limit, a two-byte tag count and, for project version 122 or later, the limit band
            // block. Any change to this order or these sizes must be matched in Write and
            // SetTotalSize. ReadByte returns -1 at end of stream, which makes Convert.ToByte throw
            // OverflowException.
            ReadAnimation(pfilestream);
            // The length of the inherited buffer decides how many address bytes are consumed here.
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // pattern for single bargraph
            _rectangleFillPattern = Convert.ToByte(pfilestream.ReadByte());

            // pattern color
            _rectanglePatternColor = Convert.ToByte(pfilestream.ReadByte());

            // Bar Direction
            _singlebargraphDirection = Convert.ToByte(pfilestream.ReadByte());

            // DataType
            _singlebargraphDataType = Convert.ToByte(pfilestream.ReadByte());
            
            // The direction byte packs two values: the high nibble is Style and the low nibble is
            // the direction. For example, 0x13 gives Style 1 and direction 3 (Top_To_Bottom).
            _singlebargraphStyle = Convert.ToByte(_singlebargraphDirection >> 4);
            _singlebargraphDirection = Convert.ToByte(_singlebargraphDirection & 0x0F);

            // The data type byte packs the tag flags above the type. Bit 4 is the low limit tag
            // flag, everything from bit 5 up becomes the high limit flag, and the low nibble is
            // the data type; 0x31 gives low flag 1, high flag 1 and type 1. These must be split
            // off before ReadLowLimitTag and ReadHighLimitTag run, because both choose their
            // layout from them.
            _singlebargraphTagLowLimit = Convert.ToByte((_singlebargraphDataType >> 4) & 0x01);
            _singlebargraphTagHighLimit = Convert.ToByte(_singlebargraphDataType >> 5);
            _singlebargraphDataType = Convert.ToByte(_singlebargraphDataType & 0x0F);



            // Read Low limit address
            ReadLowLimitTag(pfilestream);
            // Read High limit address



            ReadHighLimitTag(pfilestream);
            // Tag count
            byte val1 = Convert.ToByte(pfilestream.ReadByte());
            byte val2 = Convert.ToByte(pfilestream.ReadByte());
            // The two bytes just read are combined by MAKEWORD into the 16-bit tag count. Write
            // splits it back with BREAKWORD.
            _singlebargraphTagCount = CommonConstants.MAKEWORD(val1, val2);


            // Projects below version 122 stop here, leaving the limit band fields at their
            // constructor values.
            if (CommonConstants.ProjectReadVersion >= 122)
            {
                byte bReadValConstantStatus = Convert.ToByte(pfilestream.ReadByte());

                // A status byte of 1 means a limit band block follows. Any other value turns the
                // band off and nothing more is read.
                if (bReadValConstantStatus == 1)
                {
                    IsHighLowLimitSelected = true;
                    byte bTagValueStatus = Convert.ToByte(pfilestream.ReadByte());

                    // Sub-flag 0 means the band limits are two 4-byte integers, low first then
                    // high. Any other value means 24 bytes of tag addresses follow, 12 for the low
                    // tag and 12 for the high.
                    if (bTagValueStatus == 0)
                    {
                        SingleBargraphTagValueStatus = 0;
                        byte[] tempArray;
                        int intMinPercentageLow = 0;
                        tempArray = new byte[4];
                        pfilestream.Read(tempArray, 0, 4);
                        intMinPercentageLow = (int)CommonConstants.RawDeserialize(tempArray, intMinPercentageLow.GetType());
                        // The double fields are zeroed and then set from the deserialized integers
                        // through MinPercentageLow and MaxPercentageHigh, which write these same
                        // fields.
                        _singleBarGraphLowLimitValue = 0.0d;
                        MinPercentageLow = intMinPercentageLow;

                        byte[] tempArrayMax;
                        tempArrayMax = new byte[4];
                        pfilestream.Read(tempArrayMax, 0, 4);
                        _singleBarGraphHighLimitValue = 0.0d;
                        int intMaxPercentageHigh = 0;
                        intMaxPercentageHigh = (int)CommonConstants.RawDeserialize(tempArrayMax, intMaxPercentageHigh.GetType());
                        MaxPercentageHigh = intMaxPercentageHigh;
                    }
                    else
                    {
                        SingleBargraphTagValueStatus = 1;
                        ReadLowLimitTagLimit(pfilestream);
                        ReadHighLimitTagLimit(pfilestream);
                    }
                    // Limit colors are stored as palette indexes and turned into Color from
                    // ColorArray rows. An index past the table throws IndexOutOfRangeException.
                    byte bLowLimitColorVal = Convert.ToByte(pfilestream.ReadByte());
                    ShapeLowLimitColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bLowLimitColorVal, 0], CommonConstants.ProductDataInfo.ColorArray[bLowLimitColorVal, 1], CommonConstants.ProductDataInfo.ColorArray[bLowLimitColorVal, 2]);
                    byte bHighLimitColorVal = Convert.ToByte(pfilestream.ReadByte());
                    ShapeHighLimitColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[bHighLimitColorVal, 0], CommonConstants.ProductDataInfo.ColorArray[bHighLimitColorVal, 1], CommonConstants.ProductDataInfo.ColorArray[bHighLimitColorVal, 2]);
                }
                else
                {
                    IsHighLowLimitSelected = false;
                }
            }

            // Text-based products use only black and white. A zero foreground or background index
            // maps to black and any other index to white. Other products look both indexes up in
            // ColorArray.
            if ((CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductIdentifier)) ||
                (CommonConstants.IsProductIsTextBased(CommonConstants.ProductIdentifier)))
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
                // loading the default border line colors
                _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
                // loading the default border fill colors
                _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
            }

            // With color reversal, the stored pattern index passes through ReverseByte before the
            // palette lookup. It falls back to index 0 when the result is greater than
            // ColorArray.Length.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
                if (CommonConstants.ProductDataInfo.ColorArray.Length < _rectanglePatternColor) _rectanglePatternColor = 0;

                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);
            }
            else
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);

            // The pattern number is mapped back to a brush value. Any non-zero pattern selects a
            // hatch brush and 0 selects a solid one.
            CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);
            if (_rectangleFillPattern > 0)
                _shapeBrushType = BrushType.Hatch;
            else
                _shapeBrushType = BrushType.Solid;
        }

        /// <summary>
        /// Writes the single bargraph object to the project file stream.
        /// </summary>
        /// <param name="pfilestream"></param>
        public override void Write(FileStream pfilestream)
        {
            // Writes fields in the order Read expects. Unlike Read, it always emits the limit band
            // status byte, with no version check.
            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // The brush value chosen in the editor is converted into the stored pattern number
            // before writing. QT products use their own pattern table.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(_shapeBrushValue, ref _rectangleFillPattern);
            else
                CommonConstants.SetPatternIndex(_shapeBrushValue, ref _rectangleFillPattern);

            // pattern for single bargraph
            pfilestream.WriteByte(_rectangleFillPattern);


            // pattern color
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            // With color reversal, the field is passed through ReverseByte for the written byte
            // and passed through it again right after the write.
            pfilestream.WriteByte(_rectanglePatternColor);
            // Next, the direction byte is packed as (Style << 4) | direction, so Style 1 with
            // direction 2 gives 0x12. The data type byte is packed as (low flag << 4) | (high flag
            // << 5) | type. Convert.ToByte throws OverflowException if either result exceeds 255.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);

            // Bar Direction
            pfilestream.WriteByte(Convert.ToByte((Style << 4) | _singlebargraphDirection));

            // DataType
            pfilestream.WriteByte(Convert.ToByte((_singlebargraphTagLowLimit << 4) | (_singlebargraphTagHighLimit << 5)
                                                   | _singlebargraphDataType));

            // Low limit
            WriteLowLimitTag(pfilestream);

            // High limit
            WriteHighLimitTag(pfilestream);

            // BREAKWORD splits the 16-bit tag count into the two-byte buffer that Read rebuilds
            // with MAKEWORD.
            byte[] arrTag = new byte[2];
            CommonConstants.BREAKWORD(arrTag, _singlebargraphTagCount);
            // Tag count
            pfilestream.Write(arrTag, 0, 2);
            // The limit band block is a status byte of 1, a sub-flag, then either two 4-byte
            // integers or 24 bytes of tag addresses, then two palette color bytes. When the band
            // is off, only a single 0 byte is written.
            if (IsHighLowLimitSelected)
            {
                byte blReadValConstantStatus = 1;
                pfilestream.WriteByte(blReadValConstantStatus);
                if (SingleBargraphTagValueStatus == 0)
                {
                    byte btTagValueStatus = 0;
                    pfilestream.WriteByte(btTagValueStatus);
                    // The int cast truncates toward zero, so a limit of 12.9 is stored and read
                    // back as 12.
                    int minLimit = (int)MinPercentageLow;
                    byte[] byteArrayMinPercentage;
                    byteArrayMinPercentage = new byte[4];
                    byteArrayMinPercentage = CommonConstants.RawSerialize((object)minLimit);
                    pfilestream.Write(byteArrayMinPercentage, 0, 4);

                    int maxLimit = (int)MaxPercentageHigh;
                    byte[] byteArrayMaxPercentage;
                    byteArrayMaxPercentage = new byte[4];
                    byteArrayMaxPercentage = CommonConstants.RawSerialize((object)maxLimit);
                    pfilestream.Write(byteArrayMaxPercentage, 0, 4);
                }
                else
                {
                    byte btTagValueStatus = 1;
                    pfilestream.WriteByte(btTagValueStatus);
                    WriteLowLimitTagLimit(pfilestream);
                    WriteHighLimitTagLimit(pfilestream);
                }

                // GetColorIndex reduces each Color to a one-byte palette index, which Read maps
                // back through ColorArray.
                byte bLowLimitColorVal = CommonConstants.GetColorIndex(ShapeLowLimitColor);
                pfilestream.WriteByte(bLowLimitColorVal);

                byte bHighLimitColorVal = CommonConstants.GetColorIndex(ShapeHighLimitColor);
                pfilestream.WriteByte(bHighLimitColorVal);
            }
            else
            {
                byte blReadValConstantStatus = 0;
                pfilestream.WriteByte(blReadValConstantStatus);
            }
        }

        /// <summary>
        /// Writes the high band tag as 12 bytes, indirect address first and direct second. This
        /// order differs from WriteHighLimitTag, and ReadHighLimitTagLimit expects exactly this
        /// order.
        /// </summary>
        private void WriteHighLimitTagLimit(FileStream pfilestream)
        {
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit, 0, 6);
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit, 0, 6);
        }

        /// <summary>
        /// Same 12-byte layout for the low band tag: indirect six bytes, then direct six bytes.
        /// </summary>
        private void WriteLowLimitTagLimit(FileStream pfilestream)
        {
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit, 0, 6);
            pfilestream.Write(_tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit, 0, 6);
        }

        /// <summary>
        /// Reads 12 bytes into fresh arrays: the first six go to the indirect address and the next
        /// six to the direct address, matching WriteHighLimitTagLimit. The temporary buffer is
        /// reused for the second read only after its first six bytes have been copied out.
        /// </summary>
        private void ReadHighLimitTagLimit(FileStream pfilestream)
        {
            byte[] temparr;
            int iSize = 6;
            temparr = new byte[6];
            pfilestream.Read(temparr, 0, 6);

            _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit = new byte[6];
            for (int i = 0; i < iSize; i++)
            {
                _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i] = temparr[i];
            }

            iSize = 6;
            pfilestream.Read(temparr, 0, 6);
            for (int i = 0; i < iSize; i++)
            {
                _tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit[i] = temparr[i];
            }
        }
        /// <summary>
        /// Low band counterpart of ReadHighLimitTagLimit, with the same indirect-then-direct order.
        /// </summary>
        private void ReadLowLimitTagLimit(FileStream pfilestream)
        {
            byte[] temparr;
            int iSize = 6;
            temparr = new byte[6];
            pfilestream.Read(temparr, 0, 6);

            _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit = new byte[6];
            _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit = new byte[6];
            for (int i = 0; i < iSize; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i] = temparr[i];
            }

            iSize = 6;
            pfilestream.Read(temparr, 0, 6);
            for (int i = 0; i < iSize; i++)
            {
                _tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit[i] = temparr[i];
            }

        }

        /// <summary>
        /// Writes the maximum either as a tag or as a value. With the high limit tag flag at 1, it
        /// writes 12 address bytes, direct then indirect. Otherwise it writes 4 bytes chosen by
        /// data type: type 4 as a float via RawSerialize, type 1 as a signed int via
        /// CommonConstants.BREAKINT, and any other type as an unsigned int via this class's
        /// BREAKINT.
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
                if (_singlebargraphDataType == 4)
                {
                    byte[] arrMaxPer = new byte[4];
                    float fMaxPer = Convert.ToSingle(_singlebargraphMaxPer);
                    arrMaxPer = CommonConstants.RawSerialize(fMaxPer);
                    pfilestream.Write(arrMaxPer, 0, arrMaxPer.Length);

                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] arrMaxPer = new byte[4];
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // number, so 99.5 becomes 100 and 98.5 becomes 98.
                    CommonConstants.BREAKINT(arrMaxPer, Convert.ToInt32(_singlebargraphMaxPer));
                    pfilestream.Write(arrMaxPer, 0, 4);
                }
                else
                {
                    byte[] arrMaxPer = new byte[4];
                    // Convert.ToUInt32 throws OverflowException for a negative value such as -1
                    // when the data type is unsigned.
                    BREAKINT(arrMaxPer, Convert.ToUInt32(_singlebargraphMaxPer));
                    pfilestream.Write(arrMaxPer, 0, 4);
                }
            }
        }

        /// <summary>
        /// Low limit counterpart of WriteHighLimitTag, with the same flag test, the same data type
        /// choice and the same direct-then-indirect address order.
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
                    byte[] arrMinPer = new byte[4];
                    float fMinPer = Convert.ToSingle(_singlebargraphMinPer);
                    arrMinPer = CommonConstants.RawSerialize(fMinPer);
                    pfilestream.Write(arrMinPer, 0, arrMinPer.Length);

                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] arrMinPer = new byte[4];
                    CommonConstants.BREAKINT(arrMinPer, Convert.ToInt32(_singlebargraphMinPer));
                    pfilestream.Write(arrMinPer, 0, 4);
                }
                else
                {
                    byte[] arrMinPer = new byte[4];
                    BREAKINT(arrMinPer, Convert.ToUInt32(_singlebargraphMinPer));
                    pfilestream.Write(arrMinPer, 0, 4);
                }
            }
        }

        /// <summary>
        /// Mirrors WriteHighLimitTag, so the flag and data type must already be decoded. When the
        /// high limit comes from a tag, it reads 12 bytes, direct then indirect, and
        /// _singlebargraphMaxPer keeps its previous value. Otherwise it reads 4 bytes as a float
        /// for type 4, signed for type 1 and unsigned for the rest, and stores the result in
        /// _singlebargraphMaxPer.
        /// </summary>
        private void ReadHighLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagHighLimit == 1)
            {
                byte[] temparr;
                int iSize = 6;
                temparr = new byte[6];
                pfilestream.Read(temparr, 0, 6);
                _sbargraphTagData._sbargraphHighLimitTagDirectAddr = new byte[6];
                _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = new byte[6];
                for (int i = 0; i < iSize; i++)
                {
                    _sbargraphTagData._sbargraphHighLimitTagDirectAddr[i] = temparr[i];
                }

                iSize = 6;
                pfilestream.Read(temparr, 0, 6);
                for (int i = 0; i < iSize; i++)
                {
                    _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i] = temparr[i];
                }
            }
            else
            {
                if (_singlebargraphDataType == 4)
                {
                    byte[] temparr;
                    float fTemp = 0;
                    temparr = new byte[4];
                    pfilestream.Read(temparr, 0, temparr.Length);
                    fTemp = Convert.ToSingle(CommonConstants.RawDeserialize(temparr, fTemp.GetType()));
                    _singlebargraphMaxPer = fTemp;
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] temparr = new byte[4];
                    pfilestream.Read(temparr, 0, 4);
                    _singlebargraphMaxPer = CommonConstants.MAKEINT(temparr);
                }
                else
                {
                    byte[] temparr = new byte[4];
                    pfilestream.Read(temparr, 0, 4);
                    _singlebargraphMaxPer = CommonConstants.MAKEUINT(temparr);
                }
            }
        }

        /// <summary>
        /// Low limit counterpart of ReadHighLimitTag. It fills the low limit address arrays or
        /// _singlebargraphMinPer.
        /// </summary>
        private void ReadLowLimitTag(FileStream pfilestream)
        {
            if (_singlebargraphTagLowLimit == 1)
            {
                byte[] temparr;
                int iSize = 6;
                temparr = new byte[6];
                pfilestream.Read(temparr, 0, 6);
                _sbargraphTagData._sbargraphLowLimitTagDirectAddr = new byte[6];
                _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = new byte[6];
                for (int i = 0; i < iSize; i++)
                {
                    _sbargraphTagData._sbargraphLowLimitTagDirectAddr[i] = temparr[i];
                }

                iSize = 6;
                pfilestream.Read(temparr, 0, 6);
                for (int i = 0; i < iSize; i++)
                {
                    _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i] = temparr[i];
                }

            }
            else
            {
                if (_singlebargraphDataType == 4)
                {
                    byte[] temparr;
                    float fTemp = 0;
                    temparr = new byte[4];
                    pfilestream.Read(temparr, 0, temparr.Length);
                    fTemp = Convert.ToSingle(CommonConstants.RawDeserialize(temparr, fTemp.GetType()));
                    _singlebargraphMinPer = fTemp;
                }
                else if (_singlebargraphDataType == 1)
                {
                    byte[] temparr = new byte[4];
                    pfilestream.Read(temparr, 0, 4);
                    _singlebargraphMinPer = CommonConstants.MAKEINT(temparr);
                }
                else
                {
                    byte[] temparr = new byte[4];
                    pfilestream.Read(temparr, 0, 4);
                    _singlebargraphMinPer = CommonConstants.MAKEUINT(temparr);
                }
            }
        }

        /// <summary>
        /// Draws the single bargraph object on the given graphics surface.
        /// </summary>
        /// <param name="pG"></param>
        public override void Draw(System.Drawing.Graphics pG)
        {
            // Paints an editor preview rather than a live value. After ordering the corners, it
            // fills half of the bar (or half of the circle for non-zero Style) in the chosen
            // direction, using a solid, hatched or gradient brush. Finally it stores the ordered
            // corners in the shape record. On QT products the three colors are first rebuilt from
            // their true-color integers.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeFillColor = Color.FromArgb((int)_shapeBgTrueCol);
                _shapeLineColor = Color.FromArgb((int)_shapeFgTrueCol);
                _shapePatternColor = Color.FromArgb((int)_singlebargraphPatternTrueColor);
            }
            int x_start = _shapeTL.X;
            int y_start = _shapeTL.Y;
            int x_end = _shapeBR.X;
            int y_end = _shapeBR.Y;

            int temp;

            // Corners are swapped so the start is the smaller coordinate. A drag from (50,40) to
            // (10,20) becomes x 10..50 and y 20..40, giving a box 40 wide and 20 high.
            if (x_start > x_end)
            {
                temp = x_start;
                x_start = x_end;
                x_end = temp;
            }
            if (y_start > y_end)
            {
                temp = y_start;
                y_start = y_end;
                y_end = temp;
            }

            _shapeHeight = y_end - y_start;
            _shapeWidth = x_end - x_start;

            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            //Border thickness is set to one by default to draw the filled graph.
            if (CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductDataInfo.iProductID))
            {
                _shapeLineWidth = 1;
            }

            Rectangle shapeRect = new Rectangle(x_start, y_start, x_end - x_start, y_end - y_start);
            SolidBrush lineBrush = new SolidBrush(ShapeLineColor);

            // Style 0 is the rectangular bar. It gets an outline here and again after the fill, so
            // the border ends up on top of the fill.
            if (Style == 0)
                pG.DrawRectangle(new Pen(lineBrush, _shapeLineWidth), shapeRect);

            _singlebargraphHeight = y_end - y_start;
            _singlebargraphWidth = x_end - x_start;

            long height;

            if (_singlebargraphMaxPer == 0)
                height = Convert.ToInt64(_singlebargraphHeight);
            else
                height = Convert.ToInt64((_singlebargraphHeight) * (_singlebargraphMinPer / _singlebargraphMaxPer));

            long width;

            if (_singlebargraphMaxPer == 0)
                width = Convert.ToInt64(_singlebargraphWidth);
            else
                width = Convert.ToInt64((_singlebargraphWidth) * (_singlebargraphMinPer / _singlebargraphMaxPer));

            SolidBrush fillBrush;
            long middle;
            int min;
            long mid;

            // ShapeGradient 0 selects flat fills and 1 selects linear gradient fills. Any other
            // value leaves only the outline drawn above and the corner update at the end.
            if (ShapeGradient == 0)
            {

                fillBrush = new SolidBrush(_shapeFillColor);

                // Non-zero Style draws a circle inside a square whose side is the smaller of width
                // and height, anchored at the top-left corner. The solid fill is a 180-degree pie.
                // GDI+ angles run clockwise from the positive x axis, so a start of 90 fills the
                // left half, 270 the right half, 180 the top half and 0 the bottom half.
                if (Style != 0)
                {
                    middle = y_start + (_shapeHeight / 2); ;
                    // For a box 40 wide and 30 high, min is 30, so the circle is 30 by 30.
                    min = (x_end - x_start) < (y_end - y_start) ? (x_end - x_start) : (y_end - y_start);

                    if (_shapeBrushType == BrushType.Solid)
                    {
                        if (_singlebargraphDirection == Left_To_Right)
                            pG.FillPie(fillBrush, x_start, y_start, min, min, 90, 180);

                        if (_singlebargraphDirection == Right_To_Left)
                            pG.FillPie(fillBrush, x_start, y_start, min, min, 270, 180);

                        if (_singlebargraphDirection == Top_To_Bottom)
                            pG.FillPie(fillBrush, x_start, y_start, min, min, 180, 180);

                        if (_singlebargraphDirection == Bottom_To_Top)
                            pG.FillPie(fillBrush, x_start, y_start, min, min, 0, 180);

                    }
                    // The circle outline is drawn after the pie so that it sits above the fill.
                    pG.DrawEllipse(new Pen(lineBrush, _shapeLineWidth), x_start, y_start, min, min);

                    // In circle style, the hatch fill covers the upper half of the bounding
                    // rectangle, from y_start down to the vertical middle, and is drawn after the
                    // outline.
                    if (_shapeBrushType == BrushType.Hatch)
                    {
                        // A null brush value or a value of 0 falls back to a solid fill color.
                        // Otherwise the value is cast to HatchStyle and painted with the pattern
                        // color as foreground and the fill color as background.
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, x_end - x_start, middle - y_start);
                    }
                }
                // Left_To_Right
                else if (_singlebargraphDirection == Left_To_Right)
                {
                    // Left_To_Right fills the left half. For x 10..50, mid is 30 and the filled
                    // width is 20.
                    mid = x_start + _shapeWidth / 2;
                    if (_shapeBrushType == BrushType.Solid)
                    {
                        pG.FillRectangle(fillBrush, x_start, y_start, mid - x_start, y_end - y_start);
                    }
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, mid - x_start, y_end - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, mid - x_start, y_end - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, mid - x_start, y_end - y_start);
                    }
                }
                // Right_To_Left
                else if (_singlebargraphDirection == Right_To_Left)
                {
                    // Right_To_Left draws a divider line at the horizontal midpoint, then fills
                    // from the midpoint to x_end.
                    mid = x_end - _shapeWidth / 2;
                    pG.DrawLine(new Pen(lineBrush, _shapeLineWidth), mid, y_end, mid, y_start);
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(fillBrush, mid, y_start, x_end - mid, y_end - y_start);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), mid, y_start, x_end - mid, y_end - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), mid, y_start, x_end - mid, y_end - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                mid, y_start, x_end - mid, y_end - y_start);

                    }
                }
                // Bottom_To_Top
                else if (_singlebargraphDirection == Bottom_To_Top)
                {
                    // Bottom_To_Top draws a divider line and fills the lower half. For y 20..40,
                    // middle is 30 and the filled height is 10.
                    middle = y_end - _shapeHeight / 2;
                    pG.DrawLine(new Pen(lineBrush, _shapeLineWidth), x_start, middle, x_end, middle);
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(fillBrush, x_start, middle, x_end - x_start, y_end - middle);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, middle, x_end - x_start, y_end - middle);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, middle, x_end - x_start, y_end - middle);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, middle, x_end - x_start, y_end - middle);
                    }
                }
                // Top_To_Bottom
                else if (_singlebargraphDirection == Top_To_Bottom)
                {
                    // Top_To_Bottom fills the upper half, from y_start to the middle.
                    middle = y_start + (_shapeHeight / 2);

                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(fillBrush, x_start, y_start, x_end - x_start, middle - y_start);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, x_end - x_start, middle - y_start);
                    }
                }

                if (Style == 0)
                    pG.DrawRectangle(new Pen(lineBrush, _shapeLineWidth), shapeRect);
                // The fill and line brushes are disposed only after every fill and outline that
                // uses them has run.
                fillBrush.Dispose();
                lineBrush.Dispose();
            }
            else if (ShapeGradient == 1)
            {
                // This gradient brush spans the whole bounds and runs from the fill color to the
                // gradient true color at 270 degrees, so the gradient is vertical.
                LinearGradientBrush linGrBrush;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    linGrBrush = new LinearGradientBrush(shapeRect, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                else
                    linGrBrush = new LinearGradientBrush(shapeRect, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);

                LinearGradientBrush linGrBrushMiddle;
                if (Style != 0)
                {
                    middle = y_start + (_shapeHeight / 2); ;
                    min = (x_end - x_start) < (y_end - y_start) ? (x_end - x_start) : (y_end - y_start);

                    if (_shapeBrushType == BrushType.Solid)
                    {
                        // middle is narrowed to short for the half-height rectangle.
                        // Convert.ToInt16 throws OverflowException outside -32768..32767.
                        short middle1 = Convert.ToInt16(middle);
                        // This brush covers only the lower half of the bounds and is used for the
                        // top and bottom pie halves. linGrBrushMiddle spans the circle's square
                        // and is used for the left and right halves.
                        Rectangle shapeRect_Pie = new Rectangle(x_start, middle1, x_end - x_start, y_end - middle1);
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                        else
                            linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);

                        Rectangle shapeRect_Pie1 = new Rectangle(x_start, y_start, min, min);
                        linGrBrushMiddle = new LinearGradientBrush(shapeRect_Pie1, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                        if (_singlebargraphDirection == Left_To_Right)
                        {
                            pG.FillPie(linGrBrushMiddle, x_start, y_start, min, min, 90, 180);
                        }

                        if (_singlebargraphDirection == Right_To_Left)
                        {
                            pG.FillPie(linGrBrushMiddle, x_start, y_start, min, min, 270, 180);
                        }

                        if (_singlebargraphDirection == Top_To_Bottom)
                        {
                            // The vertical pie halves are shifted by one pixel: up for
                            // Top_To_Bottom and down for Bottom_To_Top.
                            pG.FillPie(linGrBrush, x_start, y_start - 1, min, min, 180, 180);
                        }

                        if (_singlebargraphDirection == Bottom_To_Top)
                        {
                            pG.FillPie(linGrBrush, x_start, y_start + 1, min, min, 0, 180);
                        }
                        linGrBrushMiddle.Dispose();
                    }
                    pG.DrawEllipse(new Pen(lineBrush, _shapeLineWidth), x_start, y_start, min, min);

                    if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, x_end - x_start, middle - y_start);
                    }
                }
                // Left_To_Right
                else if (_singlebargraphDirection == Left_To_Right)
                {
                    // Same left-half geometry as the flat branch, painted with the full-bounds
                    // gradient brush.
                    mid = x_start + _shapeWidth / 2;
                    if (_shapeBrushType == BrushType.Solid)
                    {
                        pG.FillRectangle(linGrBrush, x_start, y_start, mid - x_start, y_end - y_start);
                    }
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, mid - x_start, y_end - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, mid - x_start, y_end - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, mid - x_start, y_end - y_start);
                    }
                }
                // Right_To_Left
                else if (_singlebargraphDirection == Right_To_Left)
                {
                    // Right half from the midpoint to x_end, painted with the full-bounds gradient
                    // brush. Unlike the flat branch, no divider line is drawn.
                    mid = x_end - _shapeWidth / 2;
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(linGrBrush, mid, y_start, x_end - mid, y_end - y_start);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), mid, y_start, x_end - mid, y_end - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), mid, y_start, x_end - mid, y_end - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                mid, y_start, x_end - mid, y_end - y_start);

                    }
                }
                // Bottom_To_Top
                else if (_singlebargraphDirection == Bottom_To_Top)
                {
                    // Bottom_To_Top builds a gradient brush over just the lower half, then fills
                    // from one pixel below the middle line. Hatch fills start at the middle line
                    // itself.
                    middle = y_end - _shapeHeight / 2;
                    short middle1 = Convert.ToInt16(middle);
                    Rectangle shapeRect_Pie = new Rectangle(x_start, middle1, x_end - x_start, y_end - middle1);
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                    else
                        linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(linGrBrush, x_start, middle + 1, x_end - x_start, y_end - middle);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, middle, x_end - x_start, y_end - middle);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, middle, x_end - x_start, y_end - middle);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, middle, x_end - x_start, y_end - middle);
                    }
                }
                // Top_To_Bottom
                else if (_singlebargraphDirection == Top_To_Bottom)
                {
                    // Top_To_Bottom rebuilds the gradient brush and fills the upper half, starting
                    // one pixel above y_start for the solid case.
                    middle = y_start + (_shapeHeight / 2);
                    short middle1 = Convert.ToInt16(middle);
                    Rectangle shapeRect_Pie = new Rectangle(x_start, middle1, x_end - x_start, y_end - middle1);
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                    else
                        linGrBrush = new LinearGradientBrush(shapeRect_Pie, _shapeFillColor, _shapeGradientFillTrueColor, 270f, true);
                    if (_shapeBrushType == BrushType.Solid)
                        pG.FillRectangle(linGrBrush, x_start, y_start - 1, x_end - x_start, middle - y_start);
                    else if (_shapeBrushType == BrushType.Hatch)
                    {
                        if (_shapeBrushValue == null)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else if (Convert.ToByte(_shapeBrushValue) == 0)
                            pG.FillRectangle(new SolidBrush(_shapeFillColor), x_start, y_start, x_end - x_start, middle - y_start);
                        else
                            pG.FillRectangle(new HatchBrush((HatchStyle)Convert.ToByte(_shapeBrushValue),
                                _shapePatternColor == _shapeFillColor ? _shapePatternColor : _shapePatternColor,
                                _shapePatternColor == _shapeFillColor ? _shapeFillColor : _shapeFillColor),
                                x_start, y_start, x_end - x_start, middle - y_start);
                    }
                }

                if (Style == 0)
                    pG.DrawRectangle(new Pen(lineBrush, _shapeLineWidth), shapeRect);
                linGrBrush.Dispose();
                lineBrush.Dispose();
            }
            // The ordered corners are written back as 16-bit values, so after each draw the record
            // has top-left no greater than bottom-right. Convert.ToInt16 throws OverflowException
            // for coordinates beyond the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(x_start);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(y_start);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(x_end);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(y_end);
        }

        /// <summary>
        /// Set Fill Color
        /// </summary>
        /// <param name="pColor"></param>
        public override void SetFillColor(Color pColor)
        {
            // FillColorIndex is set from the palette index of the new color, which makes its
            // setter replace _shapeFillColor with that palette entry. The exact color passed in is
            // then handed to the base class.
            FillColorIndex = GetColorIndex(pColor);
            base.SetFillColor(pColor);
        }

        public override void SetLineColor(Color pColor)
        {
            // Same index-then-base sequence for the line color.
            LineColorIndex = GetColorIndex(pColor);
            base.SetLineColor(pColor);
        }

        public override void SetPatternColor(Color pColor)
        {
            // Same sequence for the pattern color. PatternColorIndex also stores the index in
            // _rectanglePatternColor, which Write and WriteXML save.
            PatternColorIndex = GetColorIndex(pColor);
            base.SetPatternColor(pColor);
        }

        /// <summary>
        /// The base class applies the new brush first, and the brush value is then converted into
        /// a pattern number. As a result, _rectangleFillPattern reflects the new brush.
        /// </summary>
        public override void FillPattern(BrushType pBrushType, object pBrushValue)
        {
            base.FillPattern(pBrushType, pBrushValue);
            // The QT and standard tables map brush values to different pattern numbers, so the
            // product decides which conversion runs.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(_shapeBrushValue, ref _rectangleFillPattern);
            else
                CommonConstants.SetPatternIndex(_shapeBrushValue, ref _rectangleFillPattern);
        }

        /// <summary>
        /// Maps a stored pattern number to a brush value and type, using the QT pattern enum on QT
        /// products and PatternBrush otherwise. It both updates the object's brush fields and
        /// returns the brush value. A number with no matching case leaves both fields unchanged and
        /// returns the current value. Draw later casts the value to HatchStyle.
        /// </summary>
        public object GetPatternBrush(byte pPattern)
        {
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                switch ((PatternBrushQT)pPattern)
                {
                    // pattern1 
                    case PatternBrushQT.NOFILL:
                        // NOFILL is the only case that gives a solid brush; its value 0 makes Draw
                        // use a plain fill.
                        _shapeBrushValue = 0;
                        _shapeBrushType = BrushType.Solid;
                        break;
                    //pattern2 
                    case PatternBrushQT.THREE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 0x10;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern3 
                    case PatternBrushQT.ONE_WHITE_ONE_BLACK:
                        _shapeBrushValue = 0x0C;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern4 
                    case PatternBrushQT.HORIZONTAL:
                        _shapeBrushValue = 0x19;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern5 
                    case PatternBrushQT.VERTICAL:
                        _shapeBrushValue = 0x18;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern6 
                    case PatternBrushQT.CROSS:
                        _shapeBrushValue = 0x30;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern7 
                    case PatternBrushQT.BACKWORD_DIAGONAL:
                        _shapeBrushValue = 0x03;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern8 
                    case PatternBrushQT.DIAGONAL_CROSS:
                        _shapeBrushValue = 0x05;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern9 
                    case PatternBrushQT.FORWORD_DIAGONAL:
                        _shapeBrushValue = 0x02;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern10 
                    case PatternBrushQT.PERCENT20:
                        _shapeBrushValue = 0x08;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern11 
                    case PatternBrushQT.PERCENT30:
                        _shapeBrushValue = 0x0A;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }
                return _shapeBrushValue;
            }
            else
            {
                switch ((PatternBrush)pPattern)
                {
                    // pattern1 
                    case (PatternBrush.NOFILL):
                        // Same solid, zero-value result for the standard table's NOFILL.
                        _shapeBrushValue = 0;
                        _shapeBrushType = BrushType.Solid;
                        break;
                    // pattenr2
                    case PatternBrush.ONE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 0x0E;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern3 
                    case PatternBrush.THREE_BLACK_ONE_WHITE:
                        _shapeBrushValue = 0x10;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern4 
                    case PatternBrush.ONE_BLACK_THREE_WHITE:
                        _shapeBrushValue = 0x07;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern5 
                    case PatternBrush.ONE_WHITE_ONE_BLACK:
                        _shapeBrushValue = 0x0C;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern6 
                    case PatternBrush.HORIZONTAL:
                        _shapeBrushValue = 0x19;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern7 
                    case PatternBrush.VERTICAL:
                        _shapeBrushValue = 0x18;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                    //pattern8 
                    case PatternBrush.CROSS:
                        _shapeBrushValue = 0x30;
                        _shapeBrushType = BrushType.Hatch;
                        break;
                }

                return _shapeBrushValue;
            }
        }

        /// <summary>
        /// Set Total SingleBargraph Object.
        /// </summary>
        public override void SetTotalSize()
        {
            // Adds up the bytes Write emits after the animation and address data, so both size
            // fields describe the stored record. That is four single bytes (pattern, pattern
            // color, direction, data type), 12 or 4 bytes for each limit, 2 for the tag count and
            // 1 for the band status. With no limit tags and the band off, the total is 4+4+4+2+1 =
            // 15.
            int lowhighLimitDataSize = 0;
            int animationSize = GetShapeAnimationBytes();
            // hile low limit
            lowhighLimitDataSize = lowhighLimitDataSize + 1;
            //Gradient
            lowhighLimitDataSize = lowhighLimitDataSize + 1;
            lowhighLimitDataSize = lowhighLimitDataSize + 1;
            lowhighLimitDataSize = lowhighLimitDataSize + 1;


            // Each limit takes 12 address bytes when its tag flag is 1 and a 4-byte value
            // otherwise, matching the choice made in WriteLowLimitTag and WriteHighLimitTag.
            if (_singlebargraphTagLowLimit == 1)
            {
                lowhighLimitDataSize = lowhighLimitDataSize + 12;
            }
            else
            {
                lowhighLimitDataSize = lowhighLimitDataSize + 4;
            }

            if (_singlebargraphTagHighLimit == 1)
            {
                lowhighLimitDataSize = lowhighLimitDataSize + 12;
            }
            else
            {
                lowhighLimitDataSize = lowhighLimitDataSize + 4;
            }
            lowhighLimitDataSize = lowhighLimitDataSize + 2;
            lowhighLimitDataSize = lowhighLimitDataSize + 1;

            // The band adds a sub-flag byte, then 8 bytes for two integer limits (counted as
            // 4+1+1+1+1) or 24 for two tag addresses, plus 2 color bytes. The integer case on top
            // of the base 15 totals 15+1+8+2 = 26.
            if (IsHighLowLimitSelected)
            {
                lowhighLimitDataSize = lowhighLimitDataSize + 1;

                if (SingleBargraphTagValueStatus == 0)
                {
                    lowhighLimitDataSize = lowhighLimitDataSize + 4 + 1 + 1 + 1 + 1;
                }
                else
                {
                    lowhighLimitDataSize = lowhighLimitDataSize + 24;
                }
                lowhighLimitDataSize = lowhighLimitDataSize + 2;
            }

            // _ScreenObjectSize is 4 less than _shapeObjectSize. Both pass through Convert.ToByte,
            // which throws OverflowException once the total exceeds 255.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) +  ShapeIndirectAddressTag.Length * 1  - 4 + animationSize + lowhighLimitDataSize);

            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length * 1 + animationSize + lowhighLimitDataSize);



            // This will force a circle style shape to remain circular
            if (Style == 1)
            {
                // Circle style keeps the bounds square by pulling the longer side in at the
                // bottom-right corner. TL (0,0) with BR (40,30) becomes BR (30,30), and TL (0,0)
                // with BR (20,50) becomes BR (20,20).
                if ((_shapeBR.X - _shapeTL.X) < (_shapeBR.Y - _shapeTL.Y))
                    _shapeBR.Y = _shapeBR.Y - ((_shapeBR.Y - _shapeTL.Y) - (_shapeBR.X - _shapeTL.X));
                else if ((_shapeBR.X - _shapeTL.X) > (_shapeBR.Y - _shapeTL.Y))
                    _shapeBR.X = _shapeBR.X - ((_shapeBR.X - _shapeTL.X) - (_shapeBR.Y - _shapeTL.Y));

                getDrawData();
            }
        }

        /// <summary>
        /// Convert Application
        /// </summary>
        /// <param name="prodConvrtPreferences"></param>
        /// <param name="lstConvertAppTagId"></param>
        /// <returns></returns>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // After the base class conversion runs, a Style 1 object is squared again in the same
            // way as SetTotalSize. The method always returns 0.
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);

            if (Style == 1)
            {
                if ((_shapeBR.X - _shapeTL.X) < (_shapeBR.Y - _shapeTL.Y))
                    _shapeBR.Y = _shapeBR.Y - ((_shapeBR.Y - _shapeTL.Y) - (_shapeBR.X - _shapeTL.X));
                else if ((_shapeBR.X - _shapeTL.X) > (_shapeBR.Y - _shapeTL.Y))
                    _shapeBR.X = _shapeBR.X - ((_shapeBR.X - _shapeTL.X) - (_shapeBR.Y - _shapeTL.Y));
            }

            return 0;
        }

        /// <summary>
        /// Check the Current Object Contains the Tag ID
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Checks in order: animation tags, the direct/indirect address, the minimum/maximum
            // limit tag ids, and then the band range ids. It stops at the first match.
            bool blTagFound = false;
            blTagFound = IsAnimationContainsTagID(piTagID);

            if (blTagFound == false)
            {
                blTagFound = IsDirIndAddressContainsTagID(piTagID);
                if (blTagFound == false)
                    blTagFound = IsDirIndAddressContainsTagIDMinOrMax(piTagID);
                if (blTagFound == false)
                    blTagFound = IsDirIndAddressContainsTagIDMinOrMaxLimit(piTagID);
            }
            return blTagFound;
        }

        /// <summary>
        /// Check the Current Object Contains the Tag ID
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        private bool IsDirIndAddressContainsTagIDMinOrMax(int piTagID)
        {
            // True when piTagID equals either the low or the high limit tag id, whether or not the
            // limit tag flags are set.
            if (_singlebargraphLowLimitTagid == piTagID || _singlebargraphHighLimitTagid == piTagID)
                return true;
            else
                return false;
        }
        //Set Low Limit Indirect Address Bytes
        public void SetLowLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            // Copies into the existing six-byte array. A longer source makes CopyTo throw
            // ArgumentException, and a shorter one leaves the remaining bytes unchanged.
            pbtIndirectAddBytes.CopyTo(_sbargraphTagData._sbargraphLowLimitTagIndirectAddr, 0);
        }

        //Set Low Limit Direct Address Bytes
        public void SetLowLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_sbargraphTagData._sbargraphLowLimitTagDirectAddr, 0);
        }

        //Set High Limit Indirect Address Bytes
        public void SetHighLimitIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_sbargraphTagData._sbargraphHighLimitTagIndirectAddr, 0);
        }

        //Set High Limit Direct Address Bytes
        public void SetHighLimitDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            // Same copy rules as the other three address setters: at most six bytes go into the
            // existing array.
            pbtdirectAddBytes.CopyTo(_sbargraphTagData._sbargraphHighLimitTagDirectAddr, 0);
        }

        /// <summary>
        /// Converts Generic Object to Particular Product Object
        /// </summary>
        /// <param name="prodConvrtPreferences"></param>
        public void ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Any limit tag id listed in lstConvertAppTagId is reset to the default register tag
            // id. Ids not in the list are kept.
            if (lstConvertAppTagId.Contains(_singlebargraphHighLimitTagid))
            {
                _singlebargraphHighLimitTagid = CommonConstants.DefaultRegTagId;
            }

            if (lstConvertAppTagId.Contains(_singlebargraphLowLimitTagid))
            {
                _singlebargraphLowLimitTagid = CommonConstants.DefaultRegTagId;
            }
        }

        //Get Low Limit Indirect Add Bytes
        public byte[] GetLowLimitIndirectAddBytes()
        {
            // Returns a new six-byte array, so callers can change it without touching the stored
            // address. A stored array shorter than six bytes throws IndexOutOfRangeException.
            byte[] tempArray = new byte[6];
            for (int i = 0; i < tempArray.Length; i++) tempArray[i] = _sbargraphTagData._sbargraphLowLimitTagIndirectAddr[i];
            return tempArray;
        }

        //Get High Limit Indirect Add Bytes
        public byte[] GetHighLimitIndirectAddBytes()
        {
            byte[] tempArray = new byte[6];
            for (int i = 0; i < tempArray.Length; i++) tempArray[i] = _sbargraphTagData._sbargraphHighLimitTagIndirectAddr[i];
            return tempArray;
        }

        //Added to support HighLow Limit
        /// <summary>
        /// Check the Current Object Contains the Tag ID
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        private bool IsDirIndAddressContainsTagIDMinOrMaxLimit(int piTagID)
        {
            // Band counterpart of IsDirIndAddressContainsTagIDMinOrMax, matching either range tag
            // id.
            if (_singleBarGraphLowRangeTagID == piTagID || _singleBarGraphHighRangeTagID == piTagID)
                return true;
            else
                return false;
        }

        //Set Low Limit Direct Address Bytes
        public void SetLowLimitDirectAddressBytesLimit(byte[] pbtdirectAddBytes)
        {
            // Copies into the existing band address array, with the same six-byte limit as the
            // other setters.
            pbtdirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphLowLimitTagDirectAddrLimit, 0);
        }

        //Set Low Limit Indirect Address Bytes
        public void SetLowLimitIndirectAddressBytesLimit(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit, 0);
        }

        //Set High Limit Indirect Address Bytes
        public void SetHighLimitIndirectAddressBytesLimit(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit, 0);
        }

        //Set High Limit Direct Address Bytes
        public void SetHighLimitDirectAddressBytesLimit(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_tagDataForHighLowLimit._sbargraphHighLimitTagDirectAddrLimit, 0);
        }

        /// <summary>
        /// Converts Generic Object to Particular Product Object
        /// </summary>
        /// <param name="prodConvrtPreferences"></param>
        public void ConvertApplicationHighLowRange(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            // Resets a band range id to the default register tag id when it appears in
            // lstConvertAppTagId.
            if (lstConvertAppTagId.Contains(_singleBarGraphHighRangeTagID))
            {
                _singleBarGraphHighRangeTagID = CommonConstants.DefaultRegTagId;
            }

            if (lstConvertAppTagId.Contains(_singleBarGraphLowRangeTagID))
            {
                _singleBarGraphLowRangeTagID = CommonConstants.DefaultRegTagId;
            }
        }

        //Get Low Limit Indirect Add Bytes
        public byte[] GetLowLimitIndirectAddBytesLimit()
        {
            // Returns a separate six-byte copy of the band's low indirect address.
            byte[] tempArray = new byte[6];
            for (int i = 0; i < tempArray.Length; i++) tempArray[i] = _tagDataForHighLowLimit._sbargraphLowLimitTagIndirectAddrLimit[i];
            return tempArray;
        }

        //Get High Limit Indirect Add Bytes
        public byte[] GetHighLimitIndirectAddBytesLimit()
        {
            byte[] tempArray = new byte[6];
            for (int i = 0; i < tempArray.Length; i++) tempArray[i] = _tagDataForHighLowLimit._sbargraphHighLimitTagIndirectAddrLimit[i];
            return tempArray;
        }

        /// <summary>
        /// To Set Color Code bar graph for Brightness Control Project
        /// </summary>
        public void SetBrightnessCntrlBarGraphColor()
        {
            // Only the Color value changes; the palette indexes and QT true colors stay as they
            // were. On QT products, Draw therefore replaces this color from _shapeBgTrueCol.
            _shapeFillColor = Color.Red;
        }

        public uint ObjectCount
        {
            // The number drawn from the shared counter when this instance was constructed.
            get { return _singlebargraphObjectCount; }
        }

        public byte FillPatternIndex
        {
            get
            {
                return _rectangleFillPattern;
            }
            set
            {
                // GetPatternBrush runs before the index is stored and sets both brush type and
                // value. An unknown number keeps the previous brush, but the index is still
                // stored.
                _shapeBrushValue = GetPatternBrush(value);
                _rectangleFillPattern = value;
            }
        }
        public byte PatternColorIndex
        {
            get
            {
                return _rectanglePatternColor;
            }
            set
            {
                // The palette lookup comes first, so an index past ColorArray throws
                // IndexOutOfRangeException and leaves both fields unchanged.
                _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]);
                _rectanglePatternColor = value;
            }
        }
        public byte DataType
        {
            // The limit code reads 4 as float, 1 as signed integer and anything else as unsigned.
            // Only the low nibble survives in the stream.
            get { return _singlebargraphDataType; }
            set { _singlebargraphDataType = value; }
        }

        public double SingleBarGraphLowLimitValue
        {
            get
            {
                return _singleBarGraphLowLimitValue;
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
                return _singleBarGraphHighLimitValue;
            }
            set
            {
                _singleBarGraphHighLimitValue = value;
            }
        }

        

        /// <summary>
        /// Read sets 0 for constant band limits and 1 for band tags. Write and SetTotalSize treat
        /// any non-zero value as tags.
        /// </summary>
        public byte SingleBargraphTagValueStatus
        {
            get
            {
                return _singleBargraphTagValueStatus;
            }
            set
            {
                _singleBargraphTagValueStatus = value;
            }
        }
 
        /// <summary>
        /// Deciding flag for the optional band block in Write, SetTotalSize and both XML methods.
        /// </summary>
        public bool IsHighLowLimitSelected
        {
            get
            {
                return _isHighLowLimitSelected;
            }
            set
            {
                _isHighLowLimitSelected = value;
            }
        }

        /// <summary>
        /// Stored through GetColorIndex as one palette byte in the stream, and as a full ARGB value
        /// in XML.
        /// </summary>
        public Color ShapeLowLimitColor
        {
            get
            {
                return _shapeLowLimitColor;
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
                return _shapeHighLimitColor;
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
                return _singleBarGraphHighRangeTagID;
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
                return _singleBarGraphLowRangeTagID;
            }
            set
            {
                _singleBarGraphLowRangeTagID = value;
            }
        }
        /// <summary>
        /// Another name for _singleBarGraphHighLimitValue, the field SingleBarGraphHighLimitValue
        /// also exposes. Write casts it to int.
        /// </summary>
        public double MaxPercentageHigh
        {
            get { return _singleBarGraphHighLimitValue; }
            set { _singleBarGraphHighLimitValue = value; }
        }

        /// <summary>
        /// Another name for _singleBarGraphLowLimitValue. Write casts it to int.
        /// </summary>
        public double MinPercentageLow
        {
            get { return _singleBarGraphLowLimitValue; }
            set { _singleBarGraphLowLimitValue = value; }
        }

        /// <summary>
        /// Gets or sets the low limit tag flag. A value of 1 means the minimum is read from a tag
        /// address, which changes the stream layout and the size computed in SetTotalSize.
        /// </summary>
        public byte Minimum
        {
            get { return _singlebargraphTagLowLimit; }
            set { _singlebargraphTagLowLimit = value; }
        }
        /// <summary>
        /// Gets or sets the high limit tag flag. Write packs it from bit 5 up in the data type
        /// byte, so values above 7 overflow the byte.
        /// </summary>
        public byte Maximum
        {
            get { return _singlebargraphTagHighLimit; }
            set { _singlebargraphTagHighLimit = value; }
        }

        /// <summary>
        /// Low limit tag id, used only for references and conversion; the stream carries the
        /// address bytes instead.
        /// </summary>
        public int LowLimitTagid
        {
            get { return _singlebargraphLowLimitTagid; }
            set { _singlebargraphLowLimitTagid = value; }
        }

        public int HighLimitTagid
        {
            get { return _singlebargraphHighLimitTagid; }
            set { _singlebargraphHighLimitTagid = value; }
        }

        /// <summary>
        /// Returns and replaces the stored arrays themselves, not copies, so a caller's changes
        /// reach this object. A replacement shorter than six bytes makes Write's fixed six-byte
        /// writes throw ArgumentException.
        /// </summary>
        public byte[] SBHighLimitDirectAddressTag
        {
            get { return _sbargraphTagData._sbargraphHighLimitTagDirectAddr; }
            set { _sbargraphTagData._sbargraphHighLimitTagDirectAddr = value; }
        }
        public byte[] SBHighLimitIndirectAddressTag
        {
            get { return _sbargraphTagData._sbargraphHighLimitTagIndirectAddr; }
            set { _sbargraphTagData._sbargraphHighLimitTagIndirectAddr = value; }
        }
        public byte[] SBLowLimitDirectAddressTag
        {
            get { return _sbargraphTagData._sbargraphLowLimitTagDirectAddr; }
            set { _sbargraphTagData._sbargraphLowLimitTagDirectAddr = value; }
        }
        public byte[] SBLowLimitIndirectAddressTag
        {
            get { return _sbargraphTagData._sbargraphLowLimitTagIndirectAddr; }
            set { _sbargraphTagData._sbargraphLowLimitTagIndirectAddr = value; }
        }

        /// <summary>
        /// The bar's maximum, written as 4 bytes by WriteHighLimitTag when no high limit tag is
        /// used.
        /// </summary>
        public double MaxPercentage
        {
            get { return _singlebargraphMaxPer; }
            set { _singlebargraphMaxPer = value; }
        }
        public double MinPercentage
        {
            get { return _singlebargraphMinPer; }
            set { _singlebargraphMinPer = value; }
        }

        /// <summary>
        /// The getter derives the index from the current color with GetColorIndex, so no separate
        /// index is stored. The setter replaces the color with the palette entry's RGB.
        /// </summary>
        public byte LineColorIndex
        {
            get { return GetColorIndex(_shapeLineColor); }
            set { _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]); }
        }
        /// <summary>
        /// Same derive-on-read, replace-on-write behavior for the fill color.
        /// </summary>
        public byte FillColorIndex
        {
            get { return GetColorIndex(_shapeFillColor); }
            set { _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]); }
        }
        /// <summary>
        /// Values 0 to 3 match the direction constants. Other values leave the bar or circle
        /// unfilled in Draw, and only the low nibble is kept in the stream.
        /// </summary>
        public byte Direction
        {
            get { return _singlebargraphDirection; }
            set { _singlebargraphDirection = value; }
        }
        /// <summary>
        /// 0 is the rectangular bar. Draw treats any non-zero value as the circle, while the
        /// squaring in SetTotalSize and convertApplication runs only for 1. It is stored in the
        /// high nibble of the direction byte, so it must stay below 16.
        /// </summary>
        public byte Style
        {
            get { return _singlebargraphStyle; }
            set { _singlebargraphStyle = value; }
        }
        public string strTagName
        {
            get { return _strTagName; }
            set { _strTagName = value; }
        }

        // used to break up words/dwords into bytes
        public void BREAKINT(byte[] pTemparr, uint pProperty)
        {
            // Little-endian split: byte 0 gets the lowest 8 bits. For example, 0x12345678 becomes
            // 0x78, 0x56, 0x34, 0x12.
            pTemparr[3] = Convert.ToByte((pProperty & 0xFF000000) >> 24);
            pTemparr[2] = Convert.ToByte((pProperty & 0x00FF0000) >> 16);
            pTemparr[1] = Convert.ToByte((pProperty & 0x0000FF00) >> 8);
            pTemparr[0] = Convert.ToByte((pProperty & 0x000000FF));
        }

        // Returns a separate copy of the given address bytes
        private static byte[] CloneBytes(byte[] pBytes)
        {
            // A null array stays null. Otherwise Clone is enough, because the elements are plain
            // bytes.
            return pBytes == null ? null : (byte[])pBytes.Clone();
        }

        /// <summary>
        /// True-color counterpart of PatternColorIndex, read by Draw on QT products.
        /// </summary>
        public uint SinglebargraphPatternTrueColor
        {
            get { return _singlebargraphPatternTrueColor; }
            set { _singlebargraphPatternTrueColor = value; }
        }

        // Loads an XML file into the data set without resolving external entities
        private static void ReadXmlFile(DataSet pDataSet, string pFilePath)
        {
            // DTDs are rejected, so a file containing one makes XmlReader throw XmlException. With
            // no resolver, no external resource is fetched while reading.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(pFilePath, settings))
                pDataSet.ReadXml(reader);
        }

        public override void WriteXML(FileStream pfilestream, string SavePath)
        {
            // Appends this object as one row to the per-type XML file under SavePath. When that
            // file does not exist yet, it is built from the template files in the current
            // directory's template folder. An animation row is added only when an animation or
            // color animation flag is set. The whole data set is rewritten on each call, so rows
            // for several objects of this type accumulate in the same file.
            DataSet InputDst = new DataSet();
            DataSet InputAnimDst = new DataSet();
            string ObjInfo_XMLFile, Animation_XMLFile;

            DataTable AnimationTbl, ObjInfoTbl;
            DataRow Newrow;
            ObjInfo_XMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.SINGLEBARGRAPH) + CommonConstants.objectXMLFileExtension;
            Animation_XMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)DrawingObjects.SINGLEBARGRAPH) + CommonConstants.objectXMLFileExtension;

            AnimationTbl = new DataTable();
            ObjInfoTbl = new DataTable();
            if (File.Exists(SavePath))
            {
                ReadXmlFile(InputDst, SavePath);
                AnimationTbl = InputDst.Tables["Animation"];
                ObjInfoTbl = InputDst.Tables["ObjInfo"];


                // An existing file may lack an Animation table. It is cloned empty from the
                // animation template only when this object has animation data to write.
                if (AnimationTbl == null)
                {
                    if ((this._shapeEV3Shape._Animation == 1) || (this._shapeEV3Shape._Animation == 2) || (this._shapeEV3Shape._Animation == 3) || (this._shapeEV3Shape._ColorAnimation == 1))
                    {
                        // Do not have animation data but they are copying to this file; have to create the animation XML data structure
                        ReadXmlFile(InputAnimDst, Animation_XMLFile);
                        AnimationTbl = InputAnimDst.Tables["Animation"].Copy();
                        AnimationTbl.Rows.Clear();

                        InputDst.Tables.Add(AnimationTbl);
                    }
                }
            }
            else
            {
                // For a new file, the templates are loaded and their rows cleared, keeping only
                // the column layout.
                ReadXmlFile(InputDst, ObjInfo_XMLFile);
                ReadXmlFile(InputAnimDst, Animation_XMLFile);
                AnimationTbl = InputAnimDst.Tables["Animation"].Copy();
                ObjInfoTbl = InputDst.Tables["ObjInfo"];
                AnimationTbl.Rows.Clear();
                ObjInfoTbl.Rows.Clear();
                InputDst.Tables.Add(AnimationTbl);

            }

            if (
                (this._shapeEV3Shape._Animation == 1) ||
                (this._shapeEV3Shape._Animation == 2) ||
                (this._shapeEV3Shape._Animation == 3) ||
                (this._shapeEV3Shape._ColorAnimation == 1))
                WriteAnimationXML(pfilestream, AnimationTbl);

            Newrow = ObjInfoTbl.NewRow();
            Newrow["ObjID"] = this.ObjectID;

            //Direct and InDirect Addres TagID
            Newrow["DTgID"] = ShapeDirectAddressTagID;
            Newrow["IDTgID"] = ShapeIdirectAddressTagID;

            // Refreshes _shapeBrushValue from the stored pattern number before the row is filled.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.GetPatternIndexForQtProducts(ref _shapeBrushValue, _rectangleFillPattern);
            else
                CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);
            // The column keeps the pattern number, which ReadXML maps back to the brush.
            Newrow["RectFillPtrn"] = _rectangleFillPattern;
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                Newrow["RectPtrnColr"] = _singlebargraphPatternTrueColor;
            }
            else
            {
                // Non-QT products save the palette index. With color reversal, the index is passed
                // through ReverseByte for the row and then passed through it again after being
                // stored.
                Newrow["RectPtrnColr"] = _rectanglePatternColor;
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);

            }
            Newrow["Style"] = Style;
            Newrow["Dirtn"] = _singlebargraphDirection;
            Newrow["DType"] = _singlebargraphDataType;
            Newrow["MinPer"] = _singlebargraphMinPer;
            Newrow["MaxPer"] = _singlebargraphMaxPer;
            Newrow["LoLmt"] = _singlebargraphTagLowLimit;
            Newrow["HiLmt"] = _singlebargraphTagHighLimit;
            Newrow["HiLmtTg"] = _singlebargraphHighLimitTagid;
            Newrow["LoLmtTg"] = _singlebargraphLowLimitTagid;
            Newrow["TagCount"] = _singlebargraphTagCount;
            Newrow["Gradient"] = ShapeGradient; 
            // Colors are saved as ARGB values cast to UInt32. ReadXML casts them back to int for
            // Color.FromArgb.
            Newrow["GradientCol"] = (UInt32)this.ShapeGradientFillTrueColor.ToArgb();

            Newrow["LwLmtCLR"] = (UInt32)ShapeLowLimitColor.ToArgb();
            Newrow["HiLmtCLR"] = (UInt32)ShapeHighLimitColor.ToArgb();
            Newrow["EnbDsb"] = IsHighLowLimitSelected;
            // HiLmtVal holds MinPercentageLow and LowLmtVal holds MaxPercentageHigh. ReadXML reads
            // them back with the same pairing, so the two methods must be changed together.
            Newrow["HiLmtVal"] = MinPercentageLow;
            Newrow["LowLmtVal"] = MaxPercentageHigh;
            Newrow["LoLmtTgMin"] = SingleBarGraphLowRangeTagID;
            Newrow["HiLmtTgMax"] = SingleBarGraphHighRangeTagID;
            Newrow["ValTgSel"] = SingleBargraphTagValueStatus; 

            ObjInfoTbl.Rows.Add(Newrow);
            ObjInfoTbl.AcceptChanges();
            // WriteXml rewrites the whole file, including rows for other objects loaded at the
            // start.
            InputDst.WriteXml(SavePath);
            if (AnimationTbl != null)
                AnimationTbl.Dispose();
            ObjInfoTbl.Dispose();
        }

        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            // Restores the object whose ObjID equals pObjID from the per-type XML file. Nothing is
            // read, not even the ObjectID, when the file is missing. When the ObjInfo table has no
            // matching row, only the color and brush derivation at the end runs.
            DataSet InputDst = new DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString((int)DrawingObjects.SINGLEBARGRAPH) + CommonConstants.objectXMLFileExtension;
            DataTable AnimationTbl = new DataTable();
            DataTable ObjInfoTbl = new DataTable();
            if (File.Exists(pFilePath))
            {
                this.ObjectID = Convert.ToUInt32((pObjID));
                ReadXmlFile(InputDst, pFilePath);
                DataRow[] row;
                if (InputDst.Tables.Contains("Animation"))
                {
                    AnimationTbl = InputDst.Tables["Animation"];
                    // Select filters with a string expression such as ObjID = '7', and only the
                    // first match is used.
                    row = AnimationTbl.Select("ObjID = '" + this.ObjectID + "'");
                    if (row.Length > 0)
                        ReadAnimationXML(pfilestream, row[0]);

                }
                if (InputDst.Tables.Contains("ObjInfo"))
                {
                    ObjInfoTbl = InputDst.Tables["ObjInfo"];
                    row = ObjInfoTbl.Select("ObjID = '" + this.ObjectID + "'");
                    if (row.Length > 0)
                    {
                        ShapeDirectAddressTagID = Convert.ToInt32(row[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(row[0]["IDTgID"]);

                        // Ids listed in _intOldArrayTagID are replaced by the default register tag
                        // id.
                        if (CommonConstants._intOldArrayTagID.Contains(this.ShapeDirectAddressTagID)) ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(this.ShapeIdirectAddressTagID)) ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;

                        _rectangleFillPattern = Convert.ToByte(row[0]["RectFillPtrn"]);
                        // RectPtrnColr holds a true-color integer for QT products and a palette
                        // index otherwise, matching WriteXML.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            _singlebargraphPatternTrueColor = Convert.ToUInt32(row[0]["RectPtrnColr"]);
                        else
                            _rectanglePatternColor = Convert.ToByte(row[0]["RectPtrnColr"]);
                        Style = Convert.ToByte(row[0]["Style"]);
                        _singlebargraphDirection = Convert.ToByte(row[0]["Dirtn"]);
                        _singlebargraphDataType = Convert.ToByte(row[0]["DType"]);
                        _singlebargraphMinPer = Convert.ToDouble(row[0]["MinPer"]);
                        _singlebargraphMaxPer = Convert.ToDouble(row[0]["MaxPer"]);
                        // The limit and band columns may be absent from a file. Each missing
                        // column gets a default: 0 for tag ids, flags and the low band value,
                        // Color.Empty for colors, false for the band switch and 100 for the high
                        // band value.
                        if (ObjInfoTbl.Columns.Contains("LoLmtTg"))
                        {
                            _singlebargraphLowLimitTagid = Convert.ToInt32(row[0]["LoLmtTg"]);
                        }
                        else
                        {
                            _singlebargraphLowLimitTagid = 0;
                        }

                        if (ObjInfoTbl.Columns.Contains("HiLmtTg"))
                        {
                            _singlebargraphHighLimitTagid = Convert.ToInt32(row[0]["HiLmtTg"]);
                        }
                        else
                        {
                            _singlebargraphHighLimitTagid = 0;
                        }

                        if (ObjInfoTbl.Columns.Contains("HiLmt"))
                        {
                            _singlebargraphTagHighLimit = Convert.ToByte(row[0]["HiLmt"]);
                        }
                        else
                        {
                            _singlebargraphTagHighLimit = 0; ;
                        }

                        if (ObjInfoTbl.Columns.Contains("LoLmt"))
                        {
                            _singlebargraphTagLowLimit = Convert.ToByte(row[0]["LoLmt"]);
                        }
                        else
                        {
                            _singlebargraphTagLowLimit = 0;
                        }

                        if (ObjInfoTbl.Columns.Contains("LwLmtCLR"))
                            ShapeLowLimitColor = Color.FromArgb((int)Convert.ToUInt32(row[0]["LwLmtCLR"]));
                        else
                            ShapeLowLimitColor = Color.Empty;

                        if (ObjInfoTbl.Columns.Contains("HiLmtCLR"))
                            ShapeHighLimitColor = Color.FromArgb((int)Convert.ToUInt32(row[0]["HiLmtCLR"]));
                        else
                            ShapeHighLimitColor = Color.Empty;

                        if (ObjInfoTbl.Columns.Contains("EnbDsb"))
                            IsHighLowLimitSelected = Convert.ToBoolean(row[0]["EnbDsb"]);
                        else
                            IsHighLowLimitSelected = false;

                        if (ObjInfoTbl.Columns.Contains("HiLmtVal"))
                            MinPercentageLow = Convert.ToDouble(row[0]["HiLmtVal"]);
                        else
                            MinPercentageLow = 0.0d;

                        if (ObjInfoTbl.Columns.Contains("LowLmtVal"))
                            MaxPercentageHigh = Convert.ToDouble(row[0]["LowLmtVal"]);
                        else
                            MaxPercentageHigh = 100.0d;

                        if (ObjInfoTbl.Columns.Contains("LoLmtTgMin"))
                            SingleBarGraphLowRangeTagID = Convert.ToInt32(row[0]["LoLmtTgMin"]);
                        else
                            SingleBarGraphLowRangeTagID = 0;

                        if (ObjInfoTbl.Columns.Contains("HiLmtTgMax"))
                            SingleBarGraphHighRangeTagID = Convert.ToInt32(row[0]["HiLmtTgMax"]);
                        else
                            SingleBarGraphHighRangeTagID = 0;

                        if (ObjInfoTbl.Columns.Contains("ValTgSel"))
                            SingleBargraphTagValueStatus = Convert.ToByte(row[0]["ValTgSel"]);
                        else
                            SingleBargraphTagValueStatus = 0;


                        // TagCount, like the columns read before the optional ones, has no
                        // presence check, so a file without it makes the row indexer throw
                        // ArgumentException.
                        _singlebargraphTagCount = Convert.ToInt16(row[0]["TagCount"]);

                        if (InputDst.Tables["ObjInfo"].Columns.Contains("Gradient"))
                            this.ShapeGradient = Convert.ToByte(row[0]["Gradient"]);

                        if (InputDst.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                        {
                            UInt32 TrueColor = Convert.ToUInt32(row[0]["GradientCol"]);
                            this.ShapeGradientFillTrueColor = Color.FromArgb((Int32)TrueColor);
                        }
                    }

                    // Non-QT products derive the pattern Color from the palette index just read.
                    if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    {
                        //Sets the Intensity level for the pattern fill color
                        _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);
                    }

                    // Text-based products map the shape record's indexes to black or white. On QT
                    // products the true colors are then refreshed from the resulting Colors.
                    if ((CommonConstants.IsProductIsTextAndGraphicsBased(CommonConstants.ProductIdentifier)) ||
                        (CommonConstants.IsProductIsTextBased(CommonConstants.ProductIdentifier)))
                    {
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
                        // Other non-QT products take both colors from the palette, while QT
                        // products skip this and keep their true-color values.
                        if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        {
                            _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
                            _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);
                        }
                    }

                    // _shapeBrushValue first takes the raw pattern number. GetPatternBrush then
                    // replaces the value and type with the mapped brush when the number has a
                    // case.
                    _shapeBrushValue = _rectangleFillPattern;
                    if (_rectangleFillPattern > 0)
                        _shapeBrushType = BrushType.Hatch;
                    else
                        _shapeBrushType = BrushType.Solid;

                    GetPatternBrush(_rectangleFillPattern);
                }
            }
        }

        /// <summary>
        /// Four six-byte address arrays for the minimum and maximum tags. Assignment copies the
        /// struct by value but shares the arrays, which is why the copy constructor clones each
        /// one.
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
        /// Same shape for the limit band tags. Its arrays are read and written in
        /// indirect-then-direct order, unlike TagData's direct-then-indirect order.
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
