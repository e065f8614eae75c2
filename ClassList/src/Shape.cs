using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;

namespace ClassList
{
    /// <summary>
    /// Abstract Shape class: This is a base most class for object shapes.
    /// </summary>
    [Serializable]
    public abstract class Shape
    {
        /// <summary>
        /// Animation info structure
        /// </summary>
        [Serializable,StructLayout(LayoutKind.Sequential,Pack=1)]
        public struct AnimationStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] _IndirectAddressOfTag; //MAX bytes could be used for Tag ID = 6 Bytes
            /// <summary>
            /// For a bit tag this byte carries the on/off choice; for a range tag it carries the
            /// within/outside choice.
            /// </summary>
            public byte    _WithinOrOutSide;        //Pattern for Show Hide animation type.
            /// <summary>
            /// Pad byte. It keeps the two ushort limits that follow at the offsets the buffer
            /// expects.
            /// </summary>
            public byte    _AdjustingByte;          //Adjust To 8 bytes in form.
            public ushort    _LowLimit;               //Minimum limit for Show/Hide animation on tag.
            public ushort    _HighLimit;              //Maximum limit for Show/Hide animation on tag.
        }

        /// <summary>
        /// Structure Holds Shape data;
        /// Must in sync. with the Buffer.
        /// Buffer is received from ide cip  messaging while download, 
        /// Buffer is sending to IDE while upload.
        /// </summary>
        [Serializable,StructLayout(LayoutKind.Sequential,Pack=1)]
        public struct EV3Shape
        {
            /// <summary>
            /// The layout is packed to 1 byte, so the record is 24 bytes. Any change in field order
            /// or type changes the exchanged buffer.
            /// </summary>
            public int   _ScreenObjectSize;
            public byte  _ObjectType;
            public byte  _AdjustingByte;
            public short    _TopLeftX;
            public short    _TopLeftY;
            public short    _BottomRightX;
            public short    _BottomRightY;
            public byte  _ObjectNumber;
            public byte  _NumberOfAnotherChainedObject;
            public byte  _Thickness;
            public byte  _BGColor;
            public byte  _FGColor;
            public byte  _FlashScrollSpeed;
            public byte  _ZLevel;
            public byte  _Border;
            public byte  _Animation;
            public byte  _ColorAnimation;
        }

        /// <summary>
        /// The data holding screen object.
        /// This data is sending to PLC while DT war and at run time 
        /// </summary>
        protected EV3Shape _shapeEV3Shape;

        /// <summary>
        /// count of measurment object shapes.
        /// </summary>
        protected static int    _shapeObjectPictureBytes = 0;
        /// <summary>
        /// count of any objects on screen
        /// </summary>
        private static uint     _shapeObjectCount=0;
        /// <summary>
        /// Index to program and PLC map
        /// </summary>
        protected int           _shapeIndex;
        /// <summary>
        /// Used for copy/paste
        /// </summary>
        protected byte[]        _shapeTempData;
        /// <summary>
        /// Top left of shape used in screens
        /// </summary>
        protected Point         _shapeTL;
        /// <summary>
        /// Bottom right of shape used in screens.
        /// </summary>
        protected Point         _shapeBR;
        /// <summary>
        /// Width of shape used in screens.
        /// </summary>
        protected int           _shapeWidth;
        /// <summary>
        /// Height of the Shapes
        /// </summary>
        protected int           _shapeHeight;

        /// <summary>
        /// Line Color variables.
        /// </summary>
        protected Color         _shapeLineColor = Color.Black;
        protected Color         _shapeLineColor_r = Color.Black;
        protected Color         _shapeLineColor_g = Color.Black;
        protected Color         _shapeLineColor_b = Color.Black;

        /// <summary>
        /// Fill Color variables
        /// </summary>
        protected Color        _shapeFillColor_r = Color.Empty;
        protected Color        _shapeFillColor_g = Color.Empty;
        protected Color        _shapeFillColor_b = Color.Empty;
        protected Color        _shapeFillColor=Color.Empty;
        protected Color        ax=Color.Empty;
        protected Color        _shapeGradientFillTrueColor=Color.White;
        /// <summary>
        /// Pattern color while drawing on form.
        /// </summary>
        protected Color        _shapePatternColor=Color.Black;
        protected Color        _shapeTextColor=Color.Black;
        protected BrushType     _shapeBrushType =BrushType.Solid;
        protected byte          _shapeLineWidth;
        protected byte          _shapeLineStyle;
        public int              _shapeZLevel;
        /// <summary>
        /// Type of the drawing object.
        /// </summary>
        public DrawingObjects   _shapeID;


        /// <summary>
        /// Flag to align shape in opposite direction, using when draw object.
        /// For example, to draw triangle or right or left.
        /// </summary>
        protected bool          _polygonAlignShape=false;
        /// <summary>
        /// Minimum width and height of shape.
        /// </summary>
        protected int _shapeMinimumWidth= 10;
        protected int _shapeMinimumHeight=10;

        /// <summary>
        /// The shape brush used while drawing the object.
        /// </summary>
        protected object       _shapeBrushValue = null;
        /// <summary>
        /// Persistant shape name of an object.
        /// </summary>
        private  string         _shapeShapeName="";
        /// <summary>
        /// Every Shape should have a unique ID.
        /// On each Shape instance, ID is incremented.
        /// </summary>
        private  uint           _shapeObjectID=0;
        /// <summary>
        /// Flag to show wheather the shape is dirty or not.
        /// Used while adding or deleting any shape on edit menu.
        /// </summary>
        private bool            _shapeDirtyFlag=false;
        /// <summary>
        /// Keep track of tag id assigned to indirect address in shape.
        /// when IECRefreshTag is received,
        /// update new tag address if the addreess matches.
        /// </summary>
        private int             _shapeIndirectAddressTagID=-1;
        /// <summary>
        /// Keep track of tag id assigned to indirect address in shape.
        /// when IECRefreshTag is received,
        /// update new tag address if the addreess matches.
        /// </summary>
        private int             _shapeDirectAddressTagID=-1;
        /// <summary>
        /// Tag ID used for touch action.
        /// </summary>
        private int             _ShapeTouchActionTagID = -1;
        /// <summary>
        /// Flag to enable task on show/hide bit.
        /// </summary>
        private bool            _shapeShowHideEnableTaskBit = false;
        /// <summary>
        /// Language index of shape.
        /// </summary>
        protected int           _shapeLanguageIndex = -1;
        /// <summary>
        /// Flag to show whether shape is transparent.
        /// </summary>
        private bool            _shapeIsShapeTransparent = false;
        /// <summary>
        /// Default shape width while drawing shape.
        /// </summary>
        protected int _shapeDefaultWidth;
        /// <summary>
        /// Default height of shape while drawing shape.
        /// </summary>
        protected int _shapeDefaultHeight;
        /// <summary>
        /// Used to identify to draw shape or not.
        /// </summary>
        protected bool          _shapeDrawFlag; 
        protected int _ShapeSnapToGridResizeSide;
        protected byte _KeypadDisplayAreaFontSize;
        public static int MAX_WINDOW_SIZE_X;
        public static int MAX_WINDOW_SIZE_Y;
        /// <summary>
        /// Back ground color of screen.
        /// </summary>
        private byte            _shapeScrBgCol;
        /// <summary>
        /// Total size of the shape object.
        /// </summary>
        protected int            _shapeObjectSize;


        /// <summary>
        /// Show hide animation current object to display or not.
        /// </summary>
        private bool _shapeShowHideAnimation;
        /// <summary>
        /// Flashing animation current object is blinking or not.
        /// </summary>
        private bool _shapeFlashAnimation;
        /// <summary>
        /// Color animation of current object.
        /// </summary>
        private bool _shapeColorAnimation;
        /// <summary>
        /// Tag ID used for show hide animation
        /// </summary>
        private int _shapeShowHideAnimationTagID;
        /// <summary>
        /// Tag ID used for flash animation
        /// </summary>
        private int _shapeFlashAnimationTagID;

        /// <summary>
        /// Flash/Color Tag ID used for purticular shape objects.
        /// </summary>
        private int _shapeIECFillColorTagID;
        private int _shapeIECFillColorTagID_r;
        private int _shapeIECFillColorTagID_g;
        private int _shapeIECFillColorTagID_b;
        private int _shapeIECLineColorTagID_r;
        private int _shapeIECLineColorTagID_g;
        private int _shapeIECLineColorTagID_b;
        private int _shapeIECLineColorTagID=0;

        /// <summary>
        /// Color animation current object blinks on screen.
        /// When this is true and _shapeFillColor is not same as clrHistoryUnselShpBgColor or
        /// _shapeLineColor is not same as clrHistoryUnselShpClr or
        /// _shapeTextColor is not same as clrHistoryUnselShpClr,
        /// then those objects are directly drawn on screen in HistoryVT_WriteData function.
        /// </summary>
        protected byte[]        _shapeDirectAddressOfIECLineColorAnimationTag;
        protected byte[]        _shapeInDirectAddressOfIECLineColorAnimationTag;
        protected byte[]        _shapeDirectAddressOfIECFillColorAnimationTag;
        protected byte[]        _shapeInDirectAddressOfIECFillColorAnimationTag;

        private ushort _shapeTagAddressPenColor;
        private ushort _shapeTagAddressFillColor;

        /// <summary>
        /// Flash animation flash rate to blink between on and off color. 
        /// </summary>
        private byte _shapeFlashRate;

        /// <summary>
        /// Visibilty struct used in ide cip message to write shape data
        /// </summary>
        protected AnimationStruct _shapeShowHideAnimationStruct;

        /// <summary>
        /// Flashing struct used in ide cip message to write shape data
        /// </summary>
        protected AnimationStruct _shapeFlashAnimationStruct;
        
        /// <summary>
        /// Direct address byte array.
        /// </summary>
        protected byte[] _shapeDirectAddressOfTag;

        /// <summary>
        /// Indirect address bytes array.
        /// </summary>
        protected byte[] _shapeIndirectAddressOfTag;

        /// <summary>
        /// TouchAction data contains Tag type and its address.
        /// </summary>
        protected byte[] _TouchActionTagBytes;

        /// <summary>
        /// Flag to animation object on bit tag bit.
        /// </summary>
        private bool _shapeShowHideBitTag;
        /// <summary>
        /// Flag to flash object on bit tag bit.
        /// </summary>
        private bool _shapeFlashBitTag;

        /// <summary>
        /// True when Bit Animation On
        /// False when Bit Animation Flash
        /// </summary>
        private byte _shapeShowHideOnOff;
        /// <summary>
        /// Byte to decide show hide animation to do when bit tag is assigned.
        /// TRUE: Do Animation On
        /// False: Do Animation Over.
        /// </summary>
        private byte _shapeFlashOnOff;
        /// <summary>
        /// When Show Hide Object Animation is based on tag range,
        /// this flag is used to show object between the Tag address range
        /// or Otherside of tag address range.
        /// </summary>
        private byte _shapeShowHideWithinOutside;
        /// <summary>
        /// When Flashing Object Animation is based on tag range,
        /// this flag is used to flash object between the Tag address range
        /// or Otherside of tag address range.
        /// </summary>
        private byte _shapeFlashWithinOutside;

        /// <summary>
        /// While selecting the objects, all visual objects are displayed with tracker
        /// if flag is true.
        /// </summary>
        private bool _shapeSelected;

        /// <summary>
        /// Rectangle struct for canvas area.
        /// </summary>
        private Rectangle   _rect;

        /// <summary>
        /// Popup Top used at run time and display in upmost.
        /// This is run time property..
        /// </summary>
        private short _shapePopUpLeft;

        /// <summary>
        /// Popup Top used at run time and display in upmost.
        /// This is run time property..
        /// </summary>
        private short _shapePopUpTop;
        /// <summary>
        /// True (Pixel) pattern color selected on rectangle 
        /// in rgb(red, green, blue) foramt, 
        /// this value is equal to Red*0x1000000+Blue*0x10000+Green*0x100)
        /// </summary>
        protected UInt32 _rectangleTruePatternCol;
        /// <summary>
        ///  True (Pixel) Foreground color selected in rgb(red, green, blue) foramt, 
        /// this value is equal to Red*0x1000000+Blue*0x10000+Green*0x100)
        /// </summary>
        protected UInt32 _shapeFgTrueCol;
        /// <summary>
        /// True (Pixel) Background color selected in rgb(red, green, blue) foramt, 
        /// this value is equal to Red*0x1000000+Blue*0x10000+Green*0x100)
        /// </summary>
        protected UInt32 _shapeBgTrueCol;

        /// <summary>
        /// String byte value of shape.
        /// </summary>
        private string _shapeStrByte = "";

        /// <summary>
        /// Binary (True/False) value to indicate about gradient fill patter.
        /// if true, then gradient is filled.
        /// </summary>
        protected byte _shapegradient;

        /// <summary>
        /// Used to draw distance between image and border line.
        /// </summary>
        public int _shapetempborderdiff = 0;
        /// <summary>
        /// Tag name of direct or indirect address
        /// </summary>
        private string _shapeTagName = "";

        //Store Task Info
        /// <summary>
        /// Task number used to store touch release task.
        /// </summary>
        private ArrayList _shapeTaskTagNamePress;
        /// <summary>
        /// Task Number used to store touch pressed task.
        /// </summary>
        private ArrayList _shapeTaskTagNamePressed;
        /// <summary>
        /// Task number to store release touch screen task.
        /// </summary>
        private ArrayList _shapeTaskTagNameRelease;

        /// <summary>
        /// Color animation tag used in IDE.
        /// </summary>
        private string _shapeColorAnimationTagName = "";
        /// <summary>
        /// Show/Hide animation tag used in IDE.
        /// </summary>
        private string _shapeVisibilityAnimationTagName = "";


        //For Conversion
        private string _conversionScreenName;
        private UInt16 _conversionScreenNumber;


        /// <summary>
        /// Left screen object constructor.
        /// </summary>
        public Shape()
        {
            _shapeShowHideAnimationStruct = new AnimationStruct();
            _shapeFlashAnimationStruct = new AnimationStruct();

            _shapeDirectAddressOfTag = new byte[6];
            _shapeIndirectAddressOfTag = new byte[6];

            _shapeDirectAddressOfIECLineColorAnimationTag = new byte[6];
            _shapeInDirectAddressOfIECLineColorAnimationTag = new byte[6];
            _shapeDirectAddressOfIECFillColorAnimationTag = new byte[6];
            _shapeInDirectAddressOfIECFillColorAnimationTag = new byte[6];

            _TouchActionTagBytes = new byte[6];

            _shapeObjectSize = 0;

            // Both on/off pattern bytes start at 1 until an animation is read or copied.
            ShowHideOnOff = 1;
            FlashOnOff = 1;

            //copy default values to local variables.
            SetShapeDefaultValues();
        }

        /// <summary>
        /// Right panel constructor for screen object
        /// </summary>
        /// <param name="pEv3ScreenObject"> </param>
        public Shape( EV3Shape pEv3ScreenObject)
        {
            _shapeShowHideAnimationStruct = new AnimationStruct();
            _shapeFlashAnimationStruct = new AnimationStruct();

            _shapeDirectAddressOfTag = new byte[6];
            _shapeIndirectAddressOfTag = new byte[6];

            _shapeDirectAddressOfIECLineColorAnimationTag = new byte[6];
            _shapeInDirectAddressOfIECLineColorAnimationTag = new byte[6];
            _shapeDirectAddressOfIECFillColorAnimationTag = new byte[6];
            _shapeInDirectAddressOfIECFillColorAnimationTag = new byte[6];

            _TouchActionTagBytes = new byte[6];

            _shapeEV3Shape = new EV3Shape();

            _shapeTempData = new byte[6];

            //copy default values to local variables.
            SetShapeDefaultValues();
            _shapeEV3Shape = pEv3ScreenObject;
        }

        /// <summary>
        /// Any object alloted, Free the objects here.
        /// </summary>
        ~Shape()
        {
            _shapeTempData=null;
            _shapeDirectAddressOfTag=null;
            _shapeIndirectAddressOfTag=null;
            _TouchActionTagBytes=null;
        }

        /// <summary>
        /// To check the object is valid or not before uploading the project
        /// </summary>

        public bool IsInvalidObjectPresent()
        {
            return false;
        }

        /// <summary>
        /// Check whether the shape lies in the given rectangle.
        /// </summary>
        public abstract bool IsShapeInRect(Rectangle rect);

        /// <summary>
        /// Draw the tracker of the shape.
        /// </summary>
        public abstract void DrawTracker(Graphics pG);

        /// <summary>
        /// Get the tracker handle at the given point.
        /// </summary>
        public abstract int IsPointOnTracker(int X, int Y);

        /// <summary>
        /// Mouse down handler of the shape.
        /// </summary>
        public abstract void OnMouseDown(object sender, MouseEventArgs e);

        /// <summary>
        /// Mouse up handler of the shape.
        /// </summary>
        public abstract void OnMouseUp(object sender, MouseEventArgs e);

        /// <summary>
        /// Mouse move handler of the shape.
        /// </summary>
        public abstract void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject);

        /// <summary>
        /// Convert the shape for another product.
        /// </summary>
        public abstract int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId);

        /// <summary>
        /// Method to set top left point.
        /// </summary>
        /// <param name="x">left</param>
        /// <param name="y">top</param>
        public void     SetTopLeft( int x, int y)
        {
            //If Objects is Group , Cordinates has to be adjusted for all its childeren.

            if(_shapeID == DrawingObjects.GROUP)
            {
                // Offset of the move, computed before _shapeTL is overwritten at the end. Example:
                // moving TL from (10,20) to (15,18) gives dx=5, dy=-2, and each child is shifted
                // by that amount.
                int dx = -_shapeTL.X + x;
                int dy = -_shapeTL.Y + y;


                for(int nShapeCount = 0; nShapeCount < ((Group)this).ShapesInGroup.Count; nShapeCount++)
                {
                    if(_shapeID != DrawingObjects.LINE && 
                            _shapeID != DrawingObjects.POLYLINE &&
                                    _shapeID != DrawingObjects.POLYGON)
                    {
                        ((Shape)((Group)this).ShapesInGroup[nShapeCount]).SetTopLeft(
                                        ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeTL.X + dx ,
                                            ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeTL.Y + dy);
                    }
                    else if(_shapeID == DrawingObjects.LINE)
                    {
                        //No Action
                    }
                    else
                    {
                        ((PolyLine)((Group)this).ShapesInGroup[nShapeCount]).SetTopLeft(
                                ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeTL.X + dx,
                                ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeTL.Y + dy);

                    }
                }

            }
            else if( _shapeID == DrawingObjects.PIE)
            {
                ((Pie)this).ControlX1 +=(x - _shapeTL.X);
                ((Pie)this).ControlY1 +=(y - _shapeTL.Y);
            }
            else if( _shapeID == DrawingObjects.ARC)
            {
                ((Arc)this).ControlX1 += (x - _shapeTL.X);
                ((Arc)this).ControlY1 +=(y - _shapeTL.Y);
            }

            // Must stay after the group, pie and arc adjustments, because they compute their
            // offsets from the old top-left.
            _shapeTL.X = x;
            _shapeTL.Y = y;
        }   

        /// <summary>
        /// Method to set bottom right point.
        /// </summary>
        /// <param name="x">right</param>
        /// <param name="y">bottom</param>
        public void     SetBottomRight( int x, int y)
        {
            //Check for Group .
            //If Objects is Group , Cordinates has to be adjusted fo all its chil.
            if(_shapeID == DrawingObjects.GROUP)
            {
                // Offset measured from the old bottom-right before it is replaced below. Children
                // move by the same amount.
                int dx = -_shapeBR.X + x;
                int dy = -_shapeBR.Y + y;

                for(int nShapeCount = 0; nShapeCount < ((Group)this).ShapesInGroup.Count; nShapeCount++)
                {
                    if(_shapeID != DrawingObjects.LINE && 
                        _shapeID != DrawingObjects.POLYLINE &&
                                _shapeID != DrawingObjects.POLYGON)
                    {
                        ((Shape)((Group)this).ShapesInGroup[nShapeCount]).SetBottomRight(
                                        ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeBR.X + dx ,
                                            ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeBR.Y + dy );
                    }
                    else if(_shapeID == DrawingObjects.LINE)
                    {
                        //No Action
                    }
                    else
                    {
                        ((PolyLine)((Group)this).ShapesInGroup[nShapeCount]).SetBottomRight(
                                ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeBR.X + dx ,
                                ((Shape)((Group)this).ShapesInGroup[nShapeCount]).ShapeBR.Y + dy);

                    }
                }

            }
            else if(_shapeID == DrawingObjects.PIE)
            {
                ((Pie)this).ControlX2 += (x - _shapeBR.X);
                ((Pie)this).ControlY2 += (y - _shapeBR.Y);
            }
            else if(_shapeID == DrawingObjects.ARC)
            {
                ((Arc)this).ControlX2 += (x - _shapeBR.X);
                ((Arc)this).ControlY2 += (y - _shapeBR.Y);
            }

            // Updated last, because the offsets above read the old value.
            _shapeBR.X = x;
            _shapeBR.Y = y;
        }   

        /// <summary>
        /// To check not to overlapped specified object
        /// </summary>
        public bool IsShapeTypeisNotAllowedOverlappedobjects()
        {
            // With overlap allowed, the listed action, trend and keypad objects may not overlap.
            // Text-based products add their display objects to the list.
            if (CommonConstants.ProductDataInfo.IsOverlapAllowed)
            {
                if (_shapeID == DrawingObjects.GOTO || 
                    _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                    _shapeID == DrawingObjects.NEXT ||
                    _shapeID == DrawingObjects.PREV ||
                    _shapeID == DrawingObjects.BITBUTTON ||
                    _shapeID == DrawingObjects.SET ||
                    _shapeID == DrawingObjects.RESET ||
                    _shapeID == DrawingObjects.MOMENTARY ||
                    _shapeID == DrawingObjects.TOGGLE ||
                    _shapeID == DrawingObjects.HOLDON ||
                    _shapeID == DrawingObjects.HOLDOFF ||
                    _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                    _shapeID == DrawingObjects.ADDVALUETOTAG ||
                    _shapeID == DrawingObjects.ADDTAGS ||
                    _shapeID == DrawingObjects.SUBTRACTTAGS ||
                    _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                    _shapeID == DrawingObjects.PRINT ||
                    _shapeID == DrawingObjects.TREND ||
                    _shapeID == DrawingObjects.HISTORICALTRENDS ||
                    _shapeID == DrawingObjects.KEYPAD ||
                    _shapeID == DrawingObjects.ASCIIKEYPAD ||
                    _shapeID == DrawingObjects.CUSTOMKEYPAD ||
                    _shapeID == DrawingObjects.KEYPADWITHTAG ||
                    _shapeID == DrawingObjects.DATAENTRYCOIL ||
                    _shapeID == DrawingObjects.DATAENTRYREGISTER ||
                    _shapeID == DrawingObjects.WORDBUTTON ||
                    _shapeID == DrawingObjects.NEXT_ALARM ||
                    _shapeID == DrawingObjects.PREV_ALARM ||
                    _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                    _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                    _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                    _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK ||
                    _shapeID == DrawingObjects.XYTREND ||
                    _shapeID == DrawingObjects.EMAILLOG)
                {
                    return true;
                }
                
                if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_shapeID == DrawingObjects.TEXTOBJECT ||
                        _shapeID == DrawingObjects.SINGLEBARGRAPH ||
                        _shapeID == DrawingObjects.SCALE ||
                        _shapeID == DrawingObjects.ADVBARGRAPH ||
                        _shapeID == DrawingObjects.ALARM)
                    {
                        return true;
                    }
                }
            }
            else if (CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.PRODUCT_CONSTANTS.NT20S ||
                CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.PRODUCT_CONSTANTS.NT200M ||
                    CommonConstants.ProductDataInfo.iProductID == (int)CommonConstants.PRODUCT_CONSTANTS.PHASER_QT)
            {
                if (_shapeID == DrawingObjects.TEXTOBJECT ||
                    _shapeID == DrawingObjects.DISPLAYDATAREGISTER ||
                    _shapeID == DrawingObjects.DISPLAYDATACOIL ||
                    _shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
            
        }   

        /// <summary>
        /// To check button is normal object or Bit button object
        /// </summary>
        public bool IsShape_BitWizardObject()
        {
            if (_shapeID == DrawingObjects.BITBUTTON ||
                _shapeID == DrawingObjects.BITLAMP   ||
                _shapeID == DrawingObjects.GOTO ||
                _shapeID == DrawingObjects.NEXT ||
                _shapeID == DrawingObjects.PREV ||
                _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                _shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                _shapeID == DrawingObjects.ADDVALUETOTAG ||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                _shapeID == DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS ||
                _shapeID == DrawingObjects.SET ||
                _shapeID == DrawingObjects.RESET ||
                _shapeID == DrawingObjects.MOMENTARY ||
                _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON ||
                _shapeID == DrawingObjects.HOLDOFF ||
                _shapeID == DrawingObjects.NEXT_ALARM ||
                _shapeID == DrawingObjects.PREV_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS )
            return true;
            
            else return false;
        }
        /// <summary>
        /// To check whether shape contains bmp pictures or not.
        /// </summary>
        /// <returns></returns>
        public bool IsShapeContainNoBmpImages()
        {
            if(_shapeID == DrawingObjects.GOTO || 
                _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                _shapeID == DrawingObjects.NEXT ||
                _shapeID == DrawingObjects.PREV ||
                _shapeID == DrawingObjects.BITBUTTON ||
                _shapeID == DrawingObjects.SET ||
                _shapeID == DrawingObjects.RESET ||
                _shapeID == DrawingObjects.MOMENTARY ||
                _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON ||
                _shapeID == DrawingObjects.HOLDOFF ||
                _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                _shapeID == DrawingObjects.ADDVALUETOTAG ||
                _shapeID == DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS ||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                _shapeID == DrawingObjects.PRINT ||
                _shapeID == DrawingObjects.NEXT_ALARM ||
                _shapeID == DrawingObjects.PREV_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK ||
                _shapeID == DrawingObjects.BITLAMP)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// To check whether shape contains bmp pictures or not.
        /// </summary>
        /// <returns></returns>
        public bool IsWordWizardShapeContainNoBmpImages()
        {
            if (_shapeID == DrawingObjects.WORDBUTTON ||
                _shapeID == DrawingObjects.WORDLAMP)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// To check whether shape contains bmp pictures or not.
        /// </summary>
        /// <returns></returns>
        public bool IsAdvancedMeterNoBmpImages()
        {
            if (_shapeID == DrawingObjects.ADVANGMETER )
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        
        /// <summary>
        /// To check whether shape contains bmp pictures or not.
        /// </summary>
        /// <returns></returns>
        public bool IsShapeContainNoBmpImagesForPictureObject()
        {
            if (_shapeID == DrawingObjects.ADVANCEDPICTURE ||
                _shapeID == DrawingObjects.CURSOR ||
                _shapeID == DrawingObjects.BITMAP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// To check whether shape contains USerDefineTag or not.
        /// </summary>
        /// <returns></returns>
        public bool IsShapeContainNoUserDefineTag()
        {
            if(_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// To check export object or not
        /// </summary>
        public bool IsShapeTobeExport()
        {
            if ( _shapeID == DrawingObjects.GOTO ||
                _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                _shapeID == DrawingObjects.NEXT ||
                _shapeID == DrawingObjects.PREV ||
                _shapeID == DrawingObjects.BITBUTTON ||
                _shapeID == DrawingObjects.SET ||
                _shapeID == DrawingObjects.RESET ||
                _shapeID == DrawingObjects.MOMENTARY ||
                _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON ||
                _shapeID == DrawingObjects.HOLDOFF ||
                _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                _shapeID == DrawingObjects.ADDVALUETOTAG ||
                _shapeID == DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS ||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                _shapeID == DrawingObjects.PRINT ||
                _shapeID == DrawingObjects.TREND ||
                _shapeID == DrawingObjects.HISTORICALTRENDS ||
                _shapeID == DrawingObjects.KEYPAD ||
                _shapeID == DrawingObjects.ASCIIKEYPAD ||
                _shapeID == DrawingObjects.TEXTWIZARD ||
                _shapeID == DrawingObjects.WORDBUTTON ||
                _shapeID == DrawingObjects.BITLAMP ||
                _shapeID == DrawingObjects.WORDLAMP ||
                _shapeID == DrawingObjects.MULTIPLEBARGRAPH ||
                _shapeID == DrawingObjects.ANALOGMETER  ||
                _shapeID == DrawingObjects.ADVANGMETER  ||
                _shapeID == DrawingObjects.NEXT_ALARM ||
                _shapeID == DrawingObjects.PREV_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                 _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK ||
                _shapeID == DrawingObjects.CUSTOMKEYPAD )
                return true;
            else return false;
        }

        /// <summary>
        /// To check text of object while animation text feature
        /// </summary>
        public bool IsShapeisNotONandOFFText()
        {
            if (CommonConstants.ProductDataInfo.IsOverlapAllowed)
            {
                if (_shapeID == DrawingObjects.TREND ||
                    _shapeID == DrawingObjects.XYTREND ||
                    _shapeID == DrawingObjects.HISTORICALTRENDS ||
                    _shapeID == DrawingObjects.KEYPAD ||
                    _shapeID == DrawingObjects.DISPLAYDATACOIL ||
                    _shapeID == DrawingObjects.DISPLAYDATAREGISTER ||
                    _shapeID == DrawingObjects.ASCIIKEYPAD ||
                    _shapeID == DrawingObjects.CUSTOMKEYPAD ||
                    _shapeID == DrawingObjects.KEYPADWITHTAG ||
                    _shapeID == DrawingObjects.DATAENTRYCOIL ||
                    _shapeID == DrawingObjects.DATAENTRYREGISTER ||
                    _shapeID == DrawingObjects.WORDBUTTON ||
                    _shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT ||
                    _shapeID == DrawingObjects.EMAILLOG)
                {
                    return true;
                }

                if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_shapeID == DrawingObjects.TEXTOBJECT ||
                        _shapeID == DrawingObjects.SINGLEBARGRAPH ||
                        _shapeID == DrawingObjects.SCALE ||
                        _shapeID == DrawingObjects.ADVBARGRAPH ||
                        _shapeID == DrawingObjects.ALARM ||
                        _shapeID == DrawingObjects.DATAENTRYCOIL ||
                        _shapeID == DrawingObjects.DATAENTRYREGISTER)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // When overlap is not allowed, every shape counts as having no ON/OFF text.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rectangle Construction override function to get rectangle.
        /// </summary>
        /// <returns></returns>
        public Rectangle Rectangle()
        {
            int nRectLength = 4;
            int left = _shapeTL.X;
            int top = _shapeTL.Y;
            int right = _shapeBR.X;
            int bottom = _shapeBR.Y;

            // For a line the ends are ordered, but a (-1,-1,-1,-1) rectangle is returned in every
            // case.
            if( _shapeID == DrawingObjects.LINE )
            {
                //the below code is written because if the source point is greater than destination point 
                //the screen is flickering irrples are coming.
                int temp;
                if (left > right)
                {
                    temp = left;
                    left = right;
                    right = temp;
                }

                if (top > bottom)
                {
                    temp = top;
                    top = bottom;
                    bottom = temp;
                }
                _rect = new Rectangle(-1, -1, -1, -1);
            }
            else if (CommonConstants.IsProductIsTextBased(CommonConstants.ProductDataInfo.iProductID))
            {
                // Width and height use Math.Abs, so the size is never negative, but X/Y stay at
                // the top-left even when it lies right of or below the bottom-right.
                _rect = new Rectangle(_shapeTL.X,
                            _shapeTL.Y,
                            Math.Abs(_shapeBR.X - _shapeTL.X),
                            Math.Abs(_shapeBR.Y - _shapeTL.Y)); 
            }
            else
            _rect = new Rectangle(_shapeTL.X,
                                    _shapeTL.Y,
                                    Math.Abs(_shapeBR.X - _shapeTL.X),
                                    Math.Abs(_shapeBR.Y - _shapeTL.Y));

            return _rect;

        }

        /// <summary>
        /// To check shape doesn't contain language or not
        /// </summary>
        public bool IsShapeNotContainsLanguage()
        {
            if(_shapeID == DrawingObjects.LINE
                || _shapeID == DrawingObjects.RECTANGLE
                || _shapeID == DrawingObjects.ELLIPSE
                || _shapeID == DrawingObjects.POLYGON
                || _shapeID == DrawingObjects.ROUNDRECT
                || _shapeID == DrawingObjects.POLYLINE
                || _shapeID == DrawingObjects.PIE
                || _shapeID == DrawingObjects.ARC
                || _shapeID == DrawingObjects.BITMAP
                || _shapeID == DrawingObjects.ADVANCEDPICTURE
                || _shapeID == DrawingObjects.CURSOR
                || _shapeID == DrawingObjects.TEXTOBJECT
                || _shapeID == DrawingObjects.DATAENTRYCOIL
                || _shapeID == DrawingObjects.DATAENTRYREGISTER
                || _shapeID == DrawingObjects.DISPLAYDATACOIL
                || _shapeID == DrawingObjects.DISPLAYDATAREGISTER
                || _shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT
                || _shapeID == DrawingObjects.DATE
                || _shapeID == DrawingObjects.TIME
                || _shapeID == DrawingObjects.GROUP
                || _shapeID == DrawingObjects.SCALE
                || _shapeID == DrawingObjects.ADVBARGRAPH
                || _shapeID == DrawingObjects.SINGLEBARGRAPH
                )
            {
                return true;
            }
            else return false;

            
        }

        /// <summary>
        /// Methods define destination rectangle
        /// after selecting tools from menu bar
        /// </summary>
        public void SetWriteKeyPadCoordinate()
        {
                // Screen coordinates become grid cells by integer division. Example: with a grid
                // width of 8, X=37 becomes 4.
                _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeEV3Shape._TopLeftX /Convert.ToInt16( CommonConstants.FixedGridWidth));
                _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeEV3Shape._TopLeftY / Convert.ToInt16(CommonConstants.FixedGridHeight));
                _shapeEV3Shape._BottomRightX =Convert.ToInt16( _shapeEV3Shape._BottomRightX/CommonConstants.FixedGridWidth);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeEV3Shape._BottomRightY/CommonConstants.FixedGridHeight);
            
        }
        /// <summary>
        /// Methods define destination rectangle
        /// while reading data from software
        /// </summary>
        public void SetReadKeyPadCoordinate()
        {
            int nTempX, nTempY; 
            // This is the inverse of the write step: cells are multiplied back to pixels. The
            // example above returns 32, not 37, because of the earlier truncation. Convert.ToInt16
            // throws if the product exceeds the short range.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeEV3Shape._TopLeftX * CommonConstants.FixedGridWidth);
            nTempX = _shapeEV3Shape._TopLeftX;
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeEV3Shape._TopLeftY * CommonConstants.FixedGridHeight);
            nTempY = _shapeEV3Shape._TopLeftY;
            ShapeTL = new Point(nTempX, nTempY);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeEV3Shape._BottomRightX * CommonConstants.FixedGridWidth);
            nTempX = _shapeEV3Shape._BottomRightX;
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeEV3Shape._BottomRightY * CommonConstants.FixedGridHeight);
            nTempY = _shapeEV3Shape._BottomRightY;
            ShapeBR = new Point(nTempX, nTempY);

        }

        /// <summary>
        /// To Adjust elements to fix viewing gap in display FT5
        /// </summary>
        public void AdjustObjectCoordinatesForPictureObject_Write()
        {
            if (_shapeID == DrawingObjects.BITMAP)
            {
                //below the bottom right coordinates are reduced by one to reduce the gap,
                //so that the tag values are in perfect limit.
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - 1);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - 1);
            }
            else if ((_shapeID == DrawingObjects.BITLAMP || IsObjectBitButtonType()) &&
                (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) ||
                ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) ||
                ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE)))

            {
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X - 1);
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - 1);
            }
            else if (_shapeID == DrawingObjects.WORDLAMP || _shapeID == DrawingObjects.WORDBUTTON)
            {
                //these two values are taken , for redesigning of panel they are inport
                //hence written as plus one and minus one.
                _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X- 1);
                // A word button keeps its full height here.
                // AdjustObjectCoordinatesForWordWizard_Write can later reduce it by one.
                if (_shapeID == DrawingObjects.WORDBUTTON)
                {
                    _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
                }
                else
                {
                    _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - 1);
                }

            }
        }

        /// <summary>
        /// To Adjust WordWizard  elements to fix viewing gap in display FT5
        /// </summary>
        public void AdjustObjectCoordinatesForWordWizard_Write()
        {
            if (_shapeID == DrawingObjects.WORDLAMP || _shapeID == DrawingObjects.WORDBUTTON)
            {
                _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y - 1);
            }
           
           
        }

        /// <summary>
        /// To get shape type in string format for language correspondence
        /// </summary>
        public string GetShapeType()
        {
            if (_shapeID == DrawingObjects.GOTO) return "Goto screen button";
            else if (_shapeID == DrawingObjects.GOTOPOPUPSCREEN) return "Goto popup screen button";
            else if (_shapeID == DrawingObjects.NEXT) return "Goto next screen button";
            else if (_shapeID == DrawingObjects.PREV) return "Goto previous screen button";
            else if (_shapeID == DrawingObjects.BITBUTTON) return "Advance bit button";
            else if (_shapeID == DrawingObjects.SET) return "Set button";
            else if (_shapeID == DrawingObjects.RESET) return "Reset button";
            else if (_shapeID == DrawingObjects.MOMENTARY) return "Momentary button";
            else if (_shapeID == DrawingObjects.TOGGLE) return "Toggle button";
            else if (_shapeID == DrawingObjects.HOLDON) return "Hold ON button";
            else if (_shapeID == DrawingObjects.HOLDOFF) return "Hold OFF button";
            else if (_shapeID == DrawingObjects.WRITEVALUETOTAG) return "Write value to tag button";
            else if (_shapeID == DrawingObjects.ADDVALUETOTAG) return "Add value to tag button";
            else if (_shapeID == DrawingObjects.ADDTAGS) return "Add Tag A to Tag B button";
            else if (_shapeID == DrawingObjects.SUBTRACTTAGS) return "Subtract Tag B from Tag A button";
            else if (_shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG) return "Subtract Value from Tag button";
            else if (_shapeID == DrawingObjects.PRINT) return "Print button";
            else if (_shapeID == DrawingObjects.TREND) return "Trend";
            else if (_shapeID == DrawingObjects.HISTORICALTRENDS) return "Historical Trend";
            else if (_shapeID == DrawingObjects.KEYPAD) return "Keypad";
            else if (_shapeID == DrawingObjects.ASCIIKEYPAD) return "Ascii keypad";
            else if (_shapeID == DrawingObjects.TEXTWIZARD) return "Text wizard";
            else if (_shapeID == DrawingObjects.WORDBUTTON) return "Word button";
            else if (_shapeID == DrawingObjects.BITLAMP) return "Bitlamp";
            else if (_shapeID == DrawingObjects.WORDLAMP) return "Word lamp";
            else if (_shapeID == DrawingObjects.MULTIPLEBARGRAPH) return "Multiple Bargraph";
            else if (_shapeID == DrawingObjects.ANALOGMETER) return "Analog Meter";
            else if (_shapeID == DrawingObjects.ADVANGMETER) return "Advanced Meter";
            else if (_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK) return "Copy HMI/PLC Block To HMI Block";
            else if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK) return "Copy HMI Block To HMI/PLC Block";
            else if (_shapeID == DrawingObjects.ACKNOWLEDGE_ALARM) return "Acknowledge Alarm";
            else if (_shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS) return "Acknowledge All Alarms";
            else if (_shapeID == DrawingObjects.NEXT_ALARM) return "Next Alarm";
            else if (_shapeID == DrawingObjects.PREV_ALARM) return "Prev Alarm";
            else if (_shapeID == DrawingObjects.CUSTOMKEYPAD) return "Custom Keypad";
            else if (_shapeID == DrawingObjects.KEYPADWITHTAG) return "Advanced Custom keypad";
            // Types not listed return an empty string.
            return "";
        }

        /// <summary>
        /// To get shape type in string format
        /// </summary>
        public string GetShapeTextID()
        {
            if (_shapeID == DrawingObjects.GOTO) return "Goto screen button";
            else if (_shapeID == DrawingObjects.GOTOPOPUPSCREEN) return "Goto popup screen button";
            else if (_shapeID == DrawingObjects.NEXT) return "Goto next screen button";
            else if (_shapeID == DrawingObjects.PREV) return "Goto previous screen button";
            else if (_shapeID == DrawingObjects.BITBUTTON) return "Advance bit button";
            else if (_shapeID == DrawingObjects.SET) return "Set button";
            else if (_shapeID == DrawingObjects.RESET) return "Reset button";
            else if (_shapeID == DrawingObjects.MOMENTARY) return "Momentary button";
            else if (_shapeID == DrawingObjects.TOGGLE) return "Toggle button";
            else if (_shapeID == DrawingObjects.HOLDON) return "Hold ON button";
            else if (_shapeID == DrawingObjects.HOLDOFF) return "Hold OFF button";
            else if (_shapeID == DrawingObjects.WRITEVALUETOTAG) return "Write value to tag button";
            else if (_shapeID == DrawingObjects.ADDVALUETOTAG) return "Add value to tag button";
            else if (_shapeID == DrawingObjects.ADDTAGS) return "Add Tag A to Tag B button";
            else if (_shapeID == DrawingObjects.SUBTRACTTAGS) return "Subtract Tag B from Tag A button";
            else if (_shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG) return "Subtract Value from Tag button";
            else if (_shapeID == DrawingObjects.PRINT) return "Print button";
            else if (_shapeID == DrawingObjects.TREND) return "Trend";
            else if (_shapeID == DrawingObjects.HISTORICALTRENDS) return "Historical Trend";
            else if (_shapeID == DrawingObjects.KEYPAD) return "Keypad";
            else if (_shapeID == DrawingObjects.ASCIIKEYPAD) return "Ascii keypad";
            else if (_shapeID == DrawingObjects.TEXTWIZARD) return "Text wizard";
            else if (_shapeID == DrawingObjects.WORDBUTTON) return "Word button";
            else if (_shapeID == DrawingObjects.BITLAMP) return "Bitlamp";
            else if (_shapeID == DrawingObjects.WORDLAMP) return "Word lamp";
            else if (_shapeID == DrawingObjects.MULTIPLEBARGRAPH) return "Multiple Bargraph";
            else if (_shapeID == DrawingObjects.ANALOGMETER) return "Analog Meter";
            else if (_shapeID == DrawingObjects.ADVANGMETER) return "Advanced Meter";
            else if (_shapeID == DrawingObjects.ADVBARGRAPH) return "Advanced Single Bargraph";
            else if (_shapeID == DrawingObjects.SCALE) return "Scale";
            else if (_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK) return "Copy HMI/PLC Block To HMI Block";
            else if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK) return "Copy HMI Block To HMI/PLC Block";
            else if (_shapeID == DrawingObjects.ACKNOWLEDGE_ALARM) return "Acknowledge Alarm";
            else if (_shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS) return "Acknowledge All Alarms";
            else if (_shapeID == DrawingObjects.NEXT_ALARM) return "Next Alarm";
            else if (_shapeID == DrawingObjects.PREV_ALARM) return "Prev Alarm";
            else if (_shapeID == DrawingObjects.CUSTOMKEYPAD) return "Custom Keypad";
            else if (_shapeID == DrawingObjects.KEYPADWITHTAG) return "Advanced Custom keypad";
            else if (_shapeID == DrawingObjects.DATAENTRYREGISTER) return "Reg Data Entry";
            else if (_shapeID == DrawingObjects.DATAENTRYCOIL) return "Coil Data Entry";
            else if (_shapeID == DrawingObjects.DISPLAYDATACOIL) return "Coil Display Data";
            else if (_shapeID == DrawingObjects.DISPLAYDATAREGISTER) return "Reg Display Data";
            else if (_shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT) return "Reg text Display Data";
            else if (_shapeID == DrawingObjects.SINGLEBARGRAPH) return "Single Bargraph";

            return "";
        }

        /// <summary>
        /// To get properties which contains word so that it can be converted to other language
        /// </summary>
        public List<string> GetPropertiesNamesContainingText()
        {
            string strInvertedComma = CommonConstants.InvertedComma.ToString();
            List<string> strItemPropert = new List<string>();
            if (_shapeID == DrawingObjects.GOTO ||
                _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                _shapeID == DrawingObjects.NEXT ||
                _shapeID == DrawingObjects.PREV ||
                _shapeID == DrawingObjects.SET ||
                _shapeID == DrawingObjects.RESET ||
                _shapeID == DrawingObjects.MOMENTARY ||
                _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON ||
                _shapeID == DrawingObjects.HOLDOFF ||
                _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                _shapeID == DrawingObjects.ADDVALUETOTAG ||
                _shapeID == DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS ||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                _shapeID == DrawingObjects.PRINT ||
                _shapeID == DrawingObjects.NEXT_ALARM ||
                _shapeID == DrawingObjects.PREV_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK ||
                _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
               )
            {
                strItemPropert.Add(strInvertedComma + "On Text" + strInvertedComma);
                strItemPropert.Add(strInvertedComma + "Off Text" + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.BITBUTTON || _shapeID == DrawingObjects.BITLAMP)
            {
                strItemPropert.Add(strInvertedComma + "On Text" + strInvertedComma);
                strItemPropert.Add(strInvertedComma + "Off Text" + strInvertedComma);
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.TREND ||
                _shapeID == DrawingObjects.HISTORICALTRENDS ||
                _shapeID == DrawingObjects.ANALOGMETER || 
                _shapeID == DrawingObjects.ANALOGMETER ||
                _shapeID == DrawingObjects.ASCIIKEYPAD )            
            {
                //In history trend, the histitem structure and content structure are redundent.
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.WORDLAMP || _shapeID == DrawingObjects.WORDBUTTON)
            {
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
                // Word lamps and buttons expose a label plus 32 state texts.
                for (int i = 1; i <= 32; i++) strItemPropert.Add(strInvertedComma + "States" + i.ToString() + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.MULTIPLEBARGRAPH)
            {
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
                strItemPropert.Add(strInvertedComma + "Axis" + strInvertedComma);
                // Multiple bargraphs expose a label, an axis and 4 bar texts.
                for (int i = 1; i <= 4; i++) strItemPropert.Add(strInvertedComma + "Bar" + i.ToString() + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.TEXTWIZARD)
            {
                strItemPropert.Add(strInvertedComma + "Text" + strInvertedComma);
            }
            else if (_shapeID == DrawingObjects.KEYPAD)
            {
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
                for (int index = 0; index < ((Keypad)this).KeysInformation.Length; index++)
                {
                    strItemPropert.Add(strInvertedComma + "Key" + (index + 1).ToString() + strInvertedComma);
                }
            }
            else if (_shapeID == DrawingObjects.CUSTOMKEYPAD)
            {
                strItemPropert.Add(strInvertedComma + "Label" + strInvertedComma);
                // Custom keypads get one key text per grid cell. Example: 3 rows by 4 columns
                // gives Key1 to Key12.
                for (int index = 0; index < (((CustomKeypad)this).NoOfRow * ((CustomKeypad)this).NoOfCol); index++)
                {
                    strItemPropert.Add(strInvertedComma + "Key" + (index + 1).ToString() + strInvertedComma);
                }
            }
            return strItemPropert;

        }

        /// <summary>
        /// To get shape ID from name
        /// </summary>
        public DrawingObjects GetShapeIdFromName(string pstrObjectName)
        {
            DrawingObjects objectShapeID = DrawingObjects.NOOBJECT;
            // These must be the exact strings GetShapeType returns. Any other name maps to
            // NOOBJECT.
            if (pstrObjectName == "Goto screen button") return DrawingObjects.GOTO;
            else if (pstrObjectName == "Goto popup screen button") return DrawingObjects.GOTOPOPUPSCREEN;
            else if (pstrObjectName == "Goto next screen button") return DrawingObjects.NEXT;
            else if (pstrObjectName == "Goto previous screen button") return DrawingObjects.PREV;
            else if (pstrObjectName == "Advance bit button") return DrawingObjects.BITBUTTON;
            else if (pstrObjectName == "Set button") return DrawingObjects.SET;
            else if (pstrObjectName == "Reset button") return DrawingObjects.RESET;
            else if (pstrObjectName == "Momentary button") return DrawingObjects.MOMENTARY;
            else if (pstrObjectName == "Toggle button") return DrawingObjects.TOGGLE;
            else if (pstrObjectName == "Hold ON button") return DrawingObjects.HOLDON;
            else if (pstrObjectName == "Hold OFF button") return DrawingObjects.HOLDOFF;
            else if (pstrObjectName == "Write value to tag button") return DrawingObjects.WRITEVALUETOTAG;
            else if (pstrObjectName == "Add value to tag button") return DrawingObjects.ADDVALUETOTAG;
            else if (pstrObjectName == "Add Tag A to Tag B button") return DrawingObjects.ADDTAGS;
            else if (pstrObjectName == "Subtract Tag B from Tag A button") return DrawingObjects.SUBTRACTTAGS;
            else if (pstrObjectName == "Subtract Value from Tag button") return DrawingObjects.SUBTRACTVALUEFROMTAG;
            else if (pstrObjectName == "Print button") return DrawingObjects.PRINT;
            else if (pstrObjectName == "Trend") return DrawingObjects.TREND;
            else if (pstrObjectName == "Historical Trend") return DrawingObjects.HISTORICALTRENDS;
            else if (pstrObjectName == "Keypad") return DrawingObjects.KEYPAD;
            else if (pstrObjectName == "Ascii keypad") return DrawingObjects.ASCIIKEYPAD;
            else if (pstrObjectName == "Text wizard") return DrawingObjects.TEXTWIZARD;
            else if (pstrObjectName == "Word button") return DrawingObjects.WORDBUTTON;
            else if (pstrObjectName == "Bitlamp") return DrawingObjects.BITLAMP;
            else if (pstrObjectName == "Word lamp") return DrawingObjects.WORDLAMP;
            else if (pstrObjectName == "Multiple Bargraph") return DrawingObjects.MULTIPLEBARGRAPH;
            else if (pstrObjectName == "Analog Meter") return DrawingObjects.ANALOGMETER;
            else if (pstrObjectName == "Advanced Meter") return DrawingObjects.ADVANGMETER;
            else if (pstrObjectName == "Copy HMI/PLC Block To HMI Block") return DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK;
            else if (pstrObjectName == "Copy HMI Block To HMI/PLC Block") return DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK;
            else if (pstrObjectName == "Next Alarm") return DrawingObjects.NEXT_ALARM;
            else if (pstrObjectName == "Prev Alarm") return DrawingObjects.PREV_ALARM;
            else if (pstrObjectName == "Acknowledge Alarm") return DrawingObjects.ACKNOWLEDGE_ALARM;
            else if (pstrObjectName == "Acknowledge All Alarms") return DrawingObjects.ACKNOWLEDGE_ALL_ALARMS;
            else if (pstrObjectName == "Custom Keypad") return DrawingObjects.CUSTOMKEYPAD;
            else if (pstrObjectName == "Advanced Custom keypad") return DrawingObjects.KEYPADWITHTAG;
            return objectShapeID;
        }

        /// <summary>
        /// to check conatins undifined addresss (registerbitcoil)for that tag
        /// </summary>
        public bool IsShapeContainsUndefinedTag()
        {
            if (_shapeID == DrawingObjects.SET ||
                _shapeID == DrawingObjects.RESET ||
                _shapeID == DrawingObjects.MOMENTARY ||
                _shapeID == DrawingObjects.TOGGLE ||
                _shapeID == DrawingObjects.HOLDON ||
                _shapeID == DrawingObjects.HOLDOFF ||
                _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                _shapeID == DrawingObjects.ADDVALUETOTAG ||
                _shapeID == DrawingObjects.ADDTAGS ||
                _shapeID == DrawingObjects.SUBTRACTTAGS ||
                _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                return true;
            else return false;
        }

        /// <summary>
        /// To Check whether the default shape size is large or not
        /// </summary>
        public bool IsDefaultShapeSizeLarge()
        {
            int nxRange = _shapeEV3Shape._BottomRightX - _shapeEV3Shape._TopLeftX;
            int nyRange = _shapeEV3Shape._BottomRightY - _shapeEV3Shape._TopLeftY;
            // More than 75 units in either direction counts as large. Exactly 75 does not.
            if (nxRange > 75 || nyRange > 75)
                return true;
            else
                return false;
        }

        /// <summary>
        /// to check shape is bit wizard type or word wizard type
        /// </summary>
        public bool IsObjectBitButtonType()
        {
            if (_shapeID == DrawingObjects.NEXT ||
                   _shapeID == DrawingObjects.GOTO ||
                   _shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
                   _shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                   _shapeID == DrawingObjects.PREV ||
                   _shapeID == DrawingObjects.WRITEVALUETOTAG ||
                   _shapeID == DrawingObjects.ADDVALUETOTAG ||
                   _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
                   _shapeID == DrawingObjects.HIDEPOPUPSCREEN ||
                   _shapeID == DrawingObjects.ADDTAGS ||
                   _shapeID == DrawingObjects.SUBTRACTTAGS ||
                   _shapeID == DrawingObjects.BITBUTTON ||
                   _shapeID == DrawingObjects.SET ||
                   _shapeID == DrawingObjects.RESET ||
                   _shapeID == DrawingObjects.MOMENTARY ||
                   _shapeID == DrawingObjects.TOGGLE ||
                   _shapeID == DrawingObjects.HOLDON ||
                   _shapeID == DrawingObjects.HOLDOFF ||
                   _shapeID == DrawingObjects.NEXT_ALARM ||
                   _shapeID == DrawingObjects.PREV_ALARM ||
                   _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM ||
                   _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS ||
                   _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK ||
                   _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
            {
                return true;
            }
            else return false;

        }

        /// <summary>
        /// Special case: to update the point while resizing
        /// </summary>
        public void Update_ResizePoints()
        {
            // Side codes: 1 left, 2 right, 3 top-right, 4 bottom-left, 5 right edge, 6 left edge,
            // 7 top, 8 bottom. The first four move two coordinates and the edge codes move one.
            if (CommonConstants.g_Resize_ObjectInfo.Side == 1) //left
            {
                _shapeTL.X += CommonConstants.g_Resize_ObjectInfo.dx;
                _shapeTL.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 2) //right
            {
                _shapeBR.X += CommonConstants.g_Resize_ObjectInfo.dx;
                _shapeBR.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 3)//Top Right
            {
                _shapeBR.X += CommonConstants.g_Resize_ObjectInfo.dx;
                _shapeTL.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 4)//bottom left
            {
                _shapeTL.X += CommonConstants.g_Resize_ObjectInfo.dx;
                _shapeBR.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 5) // Right
            {
                _shapeBR.X += CommonConstants.g_Resize_ObjectInfo.dx;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 6)// left
            {
                _shapeTL.X += CommonConstants.g_Resize_ObjectInfo.dx;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 7)//Top
            {
                _shapeTL.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            else if (CommonConstants.g_Resize_ObjectInfo.Side == 8)//Bottom
            {
                _shapeBR.Y += CommonConstants.g_Resize_ObjectInfo.dy;
            }
            // The top-left is clamped to 0 so a resize cannot push the shape past the canvas
            // origin. A value of 0 stays 0.
            if (!(_shapeTL.X > 0)) _shapeTL.X = 0;
            if (!(_shapeTL.Y > 0)) _shapeTL.Y = 0;
        }

        /// <summary>
        /// Virtual method to get active shape rectangle for validating shape with mouse event.
        /// </summary>
        /// <returns></returns>
        public virtual Point    GetShapeRect()
        {
            return new Point(0, 0);
        }

        /// <summary>
        /// Virtual method to check shape belongs to shape.
        /// </summary>
        /// <param name="X">x coordinate.</param>
        /// <param name="Y">y coordinate.</param>
        /// <returns></returns>
        public virtual bool     IsPointInShape( int X, int Y)
        {
            return false;
        }

        /// <summary>
        /// Virtual method used for drawing the shape.
        /// </summary>
        /// <param name="pG"></param>
        public virtual void     Draw( Graphics pG)
        {
        }

        /// <summary>
        /// Virtual method to Read screen object data from a file pointer.
        /// </summary>
        /// <param name="pfilestream"> </param>
        public virtual void         Read( FileStream pfilestream)
        {
        }

        /// <summary>
        /// Virtual method to Write screen object data to file pointer.
        /// </summary>
        /// <param name="pfilestream"> </param>
        public virtual void         Write(  FileStream pfilestream)
        {
        }

        /// <summary>
        /// Virtual method to Read object's task from file pointer.
        /// </summary>
        /// <param name="pfilestream"> </param>
        public virtual void         ReadTaskInfo( FileStream pfilestream)
        {

        }

        /// <summary>
        /// Virtual method to store task info into the file.
        /// </summary>
        /// <param name="pfilestream"> </param>
        public virtual void     WriteTaskInfo( FileStream pfilestream)
        {

        }

        /// <summary>
        /// Special case:
        /// Object screen is outside of the target display.
        /// </summary>
        /// <param name="pScreenTL"></param>
        /// <param name="pScreenSize"></param>
        /// <returns></returns>
        public virtual bool     IsObjectOutsideScreenArea( Point pScreenTL, Size pScreenSize)
        {
            return false;
        }

        /// <summary>
        /// Check screen number does not exist.
        /// </summary>
        /// <param name="pScreenName"></param>
        /// <returns></returns>
        public virtual bool     IsScreenNumberNotPresent( ref string pScreenName)
        {
            return false;
        }

        /// <summary>
        /// Virtual method to set total size of object.
        /// This is used during sending EVT_WRT on downloading project.
        /// </summary>
        public virtual void     SetTotalSize()
        {
        }


        /// <summary>
        /// reads total size of array index information
        /// </summary>
        /// <returns></returns>
        public int getArrayIndexTotalSize()
        {
            // Byte count of the array-index block that WriteArrayIndexData produces. Not an array:
            // 1 byte. Fixed index: 1+6+1+6 = 14 bytes. Variable index: 1+6+1+18 = 26 bytes.
            int iToatalSize = 0;
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                iToatalSize += 1;
                if (taskArrayIndexTagA.IsTagArray)
                {
                    iToatalSize += 6; //ADB1, ADB2, ADB3
                    iToatalSize += 1; //FV
                    if (taskArrayIndexTagA.FixedVariable)
                    {
                        iToatalSize += 6; //F1, F2, F3
                    }
                    else
                    {
                        // Three 6-byte indirect addresses, one per dimension.
                        iToatalSize += 18; ///A1D, A2D, A3D
                    }
                }
            }
            return iToatalSize;
        }

        /// <summary>
        /// Method to check Tag Id exist in object or not.
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        public virtual bool             IsShapeContainsTagID( int piTagID)
        {
            return false;
        }

        /// <summary>
        /// Methods by which user can get a list of Tasks which are associated with the particular shape
        /// </summary>
        /// <returns>ArrayList of tasknumbers which are associated with a shape</returns>
        public virtual List<int>     GetPressTaskIDList()
        {
            return new List<int>();
        }

        /// <summary>
        /// Methods by which user can get a list of Tasks which are associated with the particular shape
        /// </summary>
        /// <returns>ArrayList of tasknumbers which are associated with a shape</returns>
        public virtual List<int>     GetPressedTaskIDList()
        {
            return new List<int>();
        }

        /// <summary>
        /// Methods by which user can get a list of Tasks which are associated with the particular shape
        /// </summary>
        /// <returns>ArrayList of tasknumbers which are associated with a shape</returns>
        public virtual List<int>     GetReleasedTaskIDList()
        {
            return new List<int>();
        }

        /// <summary>
        /// Methods that associate user tasks to a particular shape which has more than one task
        /// </summary>
        public virtual void         SetTouchScreenTasksListIDList(
            List<int> pPressTaskIDList,
            List<int> pPressedTaskIDList,
            List<int> pReleasedTaskIDList)
        {
        }

        /// <summary>
        /// Method by which user can get a list of Tasks which are associated with that object
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList     GetAllTaskID()
        {
            return new ArrayList();
        }

        /// <summary>
        /// Get tag tag ID occured only once.
        /// </summary>
        /// <param name="parrTagIDList"></param>
        /// <returns></returns>
        public virtual ArrayList GetUniqueTagID(ArrayList parrTagIDList)
        {
            return parrTagIDList;
        }

        /// <summary>
        /// To check shape tag whether it belongs to tag_a tag_b tag_value or not.
        /// </summary>
        /// <returns></returns>
        public virtual bool     IsTagAssociated()
        {
            return false;
        }

        /// <summary>
        /// Method by which user can get a list of Tasks which are associated with that object
        /// </summary>
        /// <param name="parrTaskIDList"></param>
        /// <returns></returns>
        public virtual List<int>     GetTaskIDList(List<int> parrTaskIDList)
        {
            return parrTaskIDList;
        }


        /// <summary>
        /// Pen color and fill color should be mapped into global/local tags.
        /// Set object as Color animation enabled.
        /// </summary>
        /// <param name="pColor"></param>
        public virtual void     SetLineColor( Color pColor)
        {
            ShapeLineColor = pColor;
        }

        /// <summary>
        /// Set fill color.
        /// </summary>
        /// <param name="pColor"></param>
        public virtual void     SetFillColor( Color pColor)
        {
            ShapeFillColor = pColor;
        }

        /// <summary>
        /// Set pettern color for brush.
        /// </summary>
        /// <param name="pColor"></param>
        public virtual void     SetPatternColor( Color pColor)
        {
            ShapePatternColor = pColor;
        }

        /// <summary>
        /// Fill shape with user defined pattern.
        /// </summary>
        /// <param name="pBrushType"></param>
        /// <param name="pBrushValue"></param>
        public virtual void     FillPattern(BrushType pBrushType, object pBrushValue)
        {
            ShapeBrushType = pBrushType;
            ShapeBrushValue = pBrushValue;
        }

        /// <summary>
        /// Check screen is used in task.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public virtual bool     IsScreenUsedInAnyTask(int pScreenNumber)
        {
            return false;
        }

        /// <summary>
        /// Check email group used in task
        /// </summary>
        /// <param name="pgroupname"></param>
        /// <returns></returns>
        public virtual bool IsEmailGroupUsedInTask(string pgroupname)
        {
            return false;
        }

        /// <summary>
        /// Check screen is used in task.
        /// </summary>
        /// <param name="pScreenNumber"></param>
        /// <returns></returns>
        public virtual void     IsScreenUsedInAnyTask_usage( int pScreenNumber,ref ArrayList scrObjListVarInfo, int _objShapeID, int actualScreenNumber)
        {
        }

        /// <summary>
        /// Set tag ID to -1;
        /// This method is used in exchange of tag mapping , for keeping track of tags assigned.
        /// </summary>
        public virtual void     ClearTagId()
        {
        }

        /// <summary>
        /// Check undefined tag is assigned
        /// This method updates all undefined tAG id to shape tags.
        /// This method is used when Inverse dependency map is constructed.
        /// </summary>
        /// <returns></returns>
        public virtual bool     IsUndefinedTagAssigned()
        {
            return false;
        }

        /// <summary>
        /// Get screen number from screen name
        /// </summary>
        /// <param name="pstrScreenName"></param>
        /// <returns></returns>
        public virtual int      GetScreenNumber(ref string pstrScreenName)
        {
            return 0;
        }

        /// <summary>
        /// To check keypad is present or not
        /// </summary>
        /// <returns></returns>
        public virtual bool     IsKeyPadPresent()
        {
            return false;
        }

        /// <summary>
        /// replace all the color selected in style list
        /// </summary>
        /// <param name="colorSource"></param>
        /// <param name="colorDest"></param>
        public virtual void ReplaceColor(int colorSource, int colorDest)
        {
        }


        /// <summary>
        /// To reassign tag mapped from deleted or new tags.
        /// This is when tags are reorder or deleted.
        /// </summary>
        /// <param name="OldTagID"></param>
        /// <param name="newTagID"></param>
        public virtual void     ReplaceTagID(int OldTagID, int newTagID)
        {
        }

        /// <summary>
        /// Method by which user can read animation for a particular screen object
        /// </summary>
        public void             ReadAnimation(FileStream pFileStream)
        {
            // ReadAnimation must mirror the WriteAnimation order: show/hide, then flash, then
            // color.
            if(_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION) //show/hide animation
            {
                _shapeShowHideAnimation = true;
                ReadShowHideAnimation(pFileStream);
            }
            else if(_shapeEV3Shape._Animation == (byte)Animation.FLASH) //flashing
            {
                _shapeFlashAnimation = true;
                ReadFlashAnimation(pFileStream);
            }
            else if(_shapeEV3Shape._Animation == (byte)Animation.BOTH) //show/hide and flash
            {
                _shapeShowHideAnimation = true;
                _shapeFlashAnimation = true;
                ReadShowHideAnimation(pFileStream);
                ReadFlashAnimation(pFileStream);
            }
            // Color animation is flagged separately from show/hide and flash, so it can be
            // combined with either.
            if(_shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION) //color animation
            {
                ReadColorAnimation(pFileStream);
            }
        }

        /// <summary>
        /// Method by which user can read animation for array index
        /// </summary>
        public void ReadArrayIndexDataTagA(FileStream pFileStream)
        {
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // Files older than read version 123 carry no array-index block at all, so nothing
                // is read from them.
                if (CommonConstants.ProjectReadVersion >= 123)
                {
                    int iArrayAvailable = pFileStream.ReadByte();
                    // Any value other than 1, including -1 at end of stream, leaves IsTagArray as
                    // it was.
                    if (iArrayAvailable == 1)
                    {
                        taskArrayIndexTagA.IsTagArray = true;

                        short slRead1 = 0, slRead2 = 0, slRead3 = 0;
                        byte[] rawArray1 = new byte[2];
                        byte[] rawArray2 = new byte[2];
                        byte[] rawArray3 = new byte[2];

                        // From version 126 on, each dimension is a 2-byte short. Older files store
                        // one byte per value.
                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            //ADB1
                            pFileStream.Read(rawArray1, 0, 2);
                            //ADB2
                            pFileStream.Read(rawArray2, 0, 2);
                            //ADB3
                            pFileStream.Read(rawArray3, 0, 2);

                            slRead1 = (short)CommonConstants.RawDeserialize(rawArray1, slRead1.GetType());
                            slRead2 = (short)CommonConstants.RawDeserialize(rawArray2, slRead2.GetType());
                            slRead3 = (short)CommonConstants.RawDeserialize(rawArray3, slRead3.GetType());

                            taskArrayIndexTagA.ArrayDim1 = slRead1;
                            taskArrayIndexTagA.ArrayDim2 = slRead2;
                            taskArrayIndexTagA.ArrayDim3 = slRead3;
                        }
                        else
                        {
                            taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                            taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                            taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                        }

                        int iFixedVariable = pFileStream.ReadByte();
                        // A 0 byte means fixed indices, matching the 0 written by
                        // WriteArrayIndexData for the fixed case.
                        if (iFixedVariable == 0)
                        {
                            taskArrayIndexTagA.FixedVariable = true;

                            if(CommonConstants.ProjectReadVersion>=126)
                            {
                                short slRead4 = 0, slRead5 = 0, slRead6 = 0;
                                byte[] rawArray4 = new byte[2];
                                byte[] rawArray5 = new byte[2];
                                byte[] rawArray6 = new byte[2];

                                //F1
                                pFileStream.Read(rawArray4, 0, 2);
                                //F2
                                pFileStream.Read(rawArray5, 0, 2);
                                //F3
                                pFileStream.Read(rawArray6, 0, 2);

                                slRead4 = (short)CommonConstants.RawDeserialize(rawArray4, slRead4.GetType());
                                slRead5 = (short)CommonConstants.RawDeserialize(rawArray5, slRead5.GetType());
                                slRead6 = (short)CommonConstants.RawDeserialize(rawArray6, slRead6.GetType());

                                taskArrayIndexTagA.Fixed1D = slRead4;
                                taskArrayIndexTagA.Fixed2D = slRead5;
                                taskArrayIndexTagA.Fixed3D = slRead6;
                            }
                            else
                            {
                                taskArrayIndexTagA.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                                taskArrayIndexTagA.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                                taskArrayIndexTagA.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                            }
                        }
                        else
                        {
                            taskArrayIndexTagA.FixedVariable = false;

                            byte[] bt1D = new byte[6]; //DD
                            byte[] bt2D = new byte[6]; //DD
                            byte[] bt3D = new byte[6]; //DD

                            //A1D
                            pFileStream.Read(bt1D, 0, bt1D.Length);
                            //A2D
                            pFileStream.Read(bt2D, 0, bt2D.Length);
                            //A3D
                            pFileStream.Read(bt3D, 0, bt3D.Length);

                            taskArrayIndexTagA.VariableTag1DIndeirectAddress = bt1D;
                            taskArrayIndexTagA.VariableTag2DIndeirectAddress = bt2D;
                            taskArrayIndexTagA.VariableTag3DIndeirectAddress = bt3D;
                        }
                    }
                }
            }
            else
                taskArrayIndexTagA.IsTagArray = false;
        }

        /// <summary>
        /// Method to get task information
        /// </summary>
        public TaskArrayIndex TaskArrayIndexTagA
        {
            get
            {
                // A fresh object is returned but not stored. Changes made to the returned value
                // are lost while the field stays null.
                if (taskArrayIndexTagA == null)
                {
                    // This does not trigger a save; the caller decides whether to assign.
                    return new TaskArrayIndex();
                }
                return taskArrayIndexTagA;
            }
            set
            {
                // The value passes through SetArrayIndexValue rather than being stored as given.
                taskArrayIndexTagA = CommonConstants.SetArrayIndexValue(value);
            }
        }

        private TaskArrayIndex taskArrayIndexTagA;

        /// <summary>
        /// Method by which user can write animation for a particular screen object
        /// </summary>
        public void WriteArrayIndexData(FileStream pFileStream)
        {
            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // A null array-index object writes nothing at all, not even the flag byte.
                // getArrayIndexTotalSize still counts 1 byte in that case.
                if (taskArrayIndexTagA != null)
                {
                    if (taskArrayIndexTagA.IsTagArray)
                    {
                        // This always writes the version-126 layout with 2-byte dimensions and
                        // indices, so any reader of this output must take the 2-byte branch.
                        pFileStream.WriteByte(Convert.ToByte(1));

                        byte[] rawData1 = new byte[2];
                        byte[] rawData2 = new byte[2];
                        byte[] rawData3 = new byte[2];

                        rawData1 = CommonConstants.RawSerialize(taskArrayIndexTagA.ArrayDim1);
                        rawData2 = CommonConstants.RawSerialize(taskArrayIndexTagA.ArrayDim2);
                        rawData3 = CommonConstants.RawSerialize(taskArrayIndexTagA.ArrayDim3);

                        pFileStream.Write(rawData1, 0, 2);
                        pFileStream.Write(rawData2, 0, 2);
                        pFileStream.Write(rawData3, 0, 2);

                        if (taskArrayIndexTagA.FixedVariable)
                        {
                            pFileStream.WriteByte(Convert.ToByte(0));

                            byte[] rawData4 = new byte[2];
                            byte[] rawData5 = new byte[2];
                            byte[] rawData6 = new byte[2];

                            rawData4 = CommonConstants.RawSerialize(taskArrayIndexTagA.Fixed1D);
                            rawData5 = CommonConstants.RawSerialize(taskArrayIndexTagA.Fixed2D);
                            rawData6 = CommonConstants.RawSerialize(taskArrayIndexTagA.Fixed3D);

                            pFileStream.Write(rawData4, 0, 2);
                            pFileStream.Write(rawData5, 0, 2);
                            pFileStream.Write(rawData6, 0, 2);
                        }
                        else
                        {
                            // 1 marks variable indices. The three address arrays are written at
                            // their own length, and the reader expects 6 bytes each.
                            pFileStream.WriteByte(Convert.ToByte(1));
                            pFileStream.Write(taskArrayIndexTagA.VariableTag1DIndeirectAddress, 0, taskArrayIndexTagA.VariableTag1DIndeirectAddress.Length);
                            pFileStream.Write(taskArrayIndexTagA.VariableTag2DIndeirectAddress, 0, taskArrayIndexTagA.VariableTag2DIndeirectAddress.Length);
                            pFileStream.Write(taskArrayIndexTagA.VariableTag3DIndeirectAddress, 0, taskArrayIndexTagA.VariableTag3DIndeirectAddress.Length);
                        }
                    }
                    else
                    {
                        pFileStream.WriteByte(Convert.ToByte(0));
                    }
                }
            }
        }



        /// <summary>
        /// Method by which user can write animation for a particular screen object
        /// </summary>
        public void     WriteAnimation(FileStream pFileStream)
        {
            // The order and flags must match ReadAnimation and the byte count from
            // GetShapeAnimationBytes.
            if(_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION) //show/hide animation
            {
                WriteShowHideAnimation(pFileStream);
            }
            else if(_shapeEV3Shape._Animation == (byte)Animation.FLASH) //flashing
            {
                WriteFlashAnimation(pFileStream);
            }
            else if(_shapeEV3Shape._Animation == (byte)Animation.BOTH) //show/hide and flash
            {
                WriteShowHideAnimation(pFileStream);
                WriteFlashAnimation(pFileStream);
            }
            if(_shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION) //color animation
            {
                WriteColorAnimation(pFileStream);
            }
        }

        /// <summary>
        /// To get shape animation total bytes
        /// </summary>
        /// <returns></returns>
        public int              GetShapeAnimationBytes()
        {
            int total_bytes=0;
            // Both flags are cleared first so that a turned-off animation is not left marked in
            // the header. The header flags chosen here decide what WriteAnimation and
            // ReadAnimation process.
            _shapeEV3Shape._Animation = 0;
            _shapeEV3Shape._ColorAnimation = 0;


            if(_shapeShowHideAnimation==true && _shapeFlashAnimation==false) //shapevisibility animation
            {
                _shapeEV3Shape._Animation = (byte) Animation.SHOWHIDEANIMATION;
                // AnimationStruct is packed to 1 byte: 6 address bytes, 1 pattern byte, 1 pad byte
                // and two ushorts, so it is 12 bytes. Show/hide alone adds 12 bytes.
                total_bytes += Marshal.SizeOf(_shapeShowHideAnimationStruct);
            }
            else if(_shapeShowHideAnimation==false&& _shapeFlashAnimation==true) //flash animation
            {
                _shapeEV3Shape._Animation = (byte) Animation.FLASH;
                
                //No of bytes for flashing animation info.
                total_bytes += (Marshal.SizeOf(_shapeFlashAnimationStruct) + 1+ 1);
            }
            else if(_shapeShowHideAnimation==true && _shapeFlashAnimation==true) //both animation
            {
                _shapeEV3Shape._Animation = (byte) Animation.BOTH;
                // With both animations the total is 12 + 14 = 26 bytes, written in
                // show/hide-then-flash order.
                total_bytes += Marshal.SizeOf(_shapeShowHideAnimationStruct);
                total_bytes +=(Marshal.SizeOf(_shapeFlashAnimationStruct) +1+ 1);
            }
            if(ColorAnimation == true) //color animation
            {
                if (CommonConstants.g_Support_IEC_Ladder)
                {
                    _shapeEV3Shape._ColorAnimation = (byte)Animation.COLORANIMATION;
                    // The IEC form writes four 6-byte addresses (fill direct and indirect, line
                    // direct and indirect), which is 24 bytes. The six 4s add up to the same 24.
                    total_bytes += (4 + 4 + 4 + 4 + 4 + 4);
                }
                else
                {
                    _shapeEV3Shape._ColorAnimation = (byte)Animation.COLORANIMATION;
                    // The non-IEC form writes two ushort tag addresses, so it adds 4 bytes.
                    total_bytes += 4;
                }
            }
            return total_bytes ;
        }

        /// <summary>
        /// To set animation for shape
        /// </summary>
        /// <param name="pShape"></param>
        public void     SetAnimation(Shape pShape)
        {
            ColorAnimation = pShape.ColorAnimation;
            TagAddressPenColor = pShape.TagAddressPenColor;
            TagAddressFillColor = pShape.TagAddressFillColor;

            int Tag_ID;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                // For lines only the line-color RGB tags are copied. Other shapes copy both the
                // fill and line RGB tags.
                if (pShape is Line)
                {
                    _shapeIECLineColorTagID_r = pShape._shapeIECLineColorTagID_r;
                    // When pasting into another instance, each copied tag ID is remapped through
                    // GetTagID. Otherwise the source IDs are kept as they are.
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_r);
                        _shapeIECLineColorTagID_r = Tag_ID;
                    }
                    _shapeIECLineColorTagID_g = pShape._shapeIECLineColorTagID_g;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_g);
                        _shapeIECLineColorTagID_g = Tag_ID;
                    }
                    _shapeIECLineColorTagID_b = pShape._shapeIECLineColorTagID_b;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_b);
                        _shapeIECLineColorTagID_b = Tag_ID;
                    }
                }
                else
                {
                    _shapeIECFillColorTagID_r = pShape._shapeIECFillColorTagID_r;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECFillColorTagID_r);
                        _shapeIECFillColorTagID_r = Tag_ID;
                    }
                    _shapeIECFillColorTagID_g = pShape._shapeIECFillColorTagID_g;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECFillColorTagID_g);
                        _shapeIECFillColorTagID_g = Tag_ID;
                    }
                    _shapeIECFillColorTagID_b = pShape._shapeIECFillColorTagID_b;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECFillColorTagID_b);
                        _shapeIECFillColorTagID_b = Tag_ID;
                    }

                    _shapeIECLineColorTagID_r = pShape._shapeIECLineColorTagID_r;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_r);
                        _shapeIECLineColorTagID_r = Tag_ID;
                    }
                    _shapeIECLineColorTagID_g = pShape._shapeIECLineColorTagID_g;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_g);
                        _shapeIECLineColorTagID_g = Tag_ID;
                    }
                    _shapeIECLineColorTagID_b = pShape._shapeIECLineColorTagID_b;
                    if (CommonConstants._isCopyPasteAnotherInstance)
                    {
                        Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID_b);
                        _shapeIECLineColorTagID_b = Tag_ID;
                    }
                }
            }
            else
            {
                _shapeIECFillColorTagID = pShape._shapeIECFillColorTagID;
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    Tag_ID = CommonConstants.GetTagID(_shapeIECFillColorTagID);
                    _shapeIECFillColorTagID = Tag_ID;
                }
                _shapeIECLineColorTagID = pShape._shapeIECLineColorTagID;
                if (CommonConstants._isCopyPasteAnotherInstance)
                {
                    Tag_ID = CommonConstants.GetTagID(_shapeIECLineColorTagID);
                    _shapeIECLineColorTagID = Tag_ID;
                }
            }
            
            ShowHideBitTag = pShape.ShowHideBitTag;
            ShowHideAnimation = pShape.ShowHideAnimation;
            // The struct copy shares the source's address array. The new copy made just below
            // replaces it, so the two shapes do not share bytes.
            _shapeShowHideAnimationStruct = pShape._shapeShowHideAnimationStruct;
            ShowHideAnimationTagID = pShape.ShowHideAnimationTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                Tag_ID = CommonConstants.GetTagID(ShowHideAnimationTagID);
                ShowHideAnimationTagID = Tag_ID;
            }
            // A null source array leaves this shape's array as the struct assignment set it.
            if (pShape.ShowHideAnimationTagBytes != null)
            {
                ShowHideAnimationTagBytes = new byte[pShape.ShowHideAnimationTagBytes.Length];
                pShape.ShowHideAnimationTagBytes.CopyTo(ShowHideAnimationTagBytes, 0);
            }

            ShowHideHighLimit = pShape.ShowHideHighLimit;
            ShowHideLowLimit = pShape.ShowHideLowLimit;
            ShowHideOnOff = pShape.ShowHideOnOff;
            ShowHideWithinOutSide = pShape.ShowHideWithinOutSide;


            FlashAnimation = pShape.FlashAnimation;
            this.FlashSpeed = pShape.FlashSpeed;
            _shapeFlashAnimationStruct = pShape._shapeFlashAnimationStruct;
            FlashAnimationTagID = pShape.FlashAnimationTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                Tag_ID = CommonConstants.GetTagID(FlashAnimationTagID);
                FlashAnimationTagID = Tag_ID;
            }
            if (pShape.FlashAnimationTagBytes != null)
            {
                FlashAnimationTagBytes = new byte[pShape.FlashAnimationTagBytes.Length];
                pShape.FlashAnimationTagBytes.CopyTo(FlashAnimationTagBytes, 0);
            }

            FlashOnOff = pShape.FlashOnOff;
            FlashWithinOutside = pShape.FlashWithinOutside;
            FlashBitTag = pShape.FlashBitTag;
            FlashHighLimit = pShape.FlashHighLimit;
            FlashLowLimit = pShape.FlashLowLimit;

            ShowHideEnableTaskBit = pShape.ShowHideEnableTaskBit;
            ShapeTouchActionTagID = pShape.ShapeTouchActionTagID;
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                Tag_ID = CommonConstants.GetTagID(ShapeTouchActionTagID);
                ShapeTouchActionTagID = Tag_ID;
            }
        }

        /// <summary>
        /// Copy default values to the shape data and assign a new object ID.
        /// </summary>
        private void SetShapeDefaultValues()
        {
            // Pre-increment of the shared counter gives the first shape ID 1, and every later
            // construction gets the next number.
            _shapeObjectID = ++_shapeObjectCount;
            _shapeEV3Shape._BGColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            _shapeEV3Shape._Thickness = CommonConstants.DefaultObjectThickness;
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(CommonConstants.DefaultObjectBottomRight.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(CommonConstants.DefaultObjectBottomRight.Y);
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(CommonConstants.DefaultObjectTopLeft.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(CommonConstants.DefaultObjectTopLeft.Y);
            _shapeEV3Shape._ObjectType = CommonConstants.DefaultObjectType;
            _shapeEV3Shape._ZLevel = CommonConstants.DefaultObjectZLevel;
            _shapeEV3Shape._Border = CommonConstants.DefaultObjectBorder;
            // A new array-index object is created for every shape, so the field is non-null after
            // either constructor runs.
            taskArrayIndexTagA = new TaskArrayIndex();
        }


        /// <summary>
        /// To Get/Set Flash Scroll Speed
        /// </summary>
        public byte FlashScrollSpeed
        {
            get
            {
                return _shapeEV3Shape._FlashScrollSpeed;
            }
            set
            {
                _shapeEV3Shape._FlashScrollSpeed = value;
            }
        }
 
        /// <summary>
        /// To Get/Set Flash  ON/OFF
        /// </summary>
	    public byte     FlashOnOff
	    {
                get
                {
                    return _shapeFlashOnOff;
                }
                set
                {
                    _shapeFlashOnOff = value;
                }
	    }

        /// <summary>
        /// To Get/Set ShowHide ON/OFF
        /// </summary>
        public byte     ShowHideOnOff
        {
            get
            {
                return _shapeShowHideOnOff;
            }
            set
            {
                _shapeShowHideOnOff = value;
            }
        }

        /// <summary>
        /// To Get/Set FlashBitTag
        /// </summary>
        public bool     FlashBitTag
	    {
                get
                {
                    return _shapeFlashBitTag;
                }
                set
                {
                    _shapeFlashBitTag = value;
                }
	    }

        /// <summary>
        /// To Get/Set ShowHideBitTag
        /// </summary>
        public bool     ShowHideBitTag
        {
            get
            {
                return _shapeShowHideBitTag;
            }
            set
            {
                _shapeShowHideBitTag = value;
            }
        }



        /// <summary>
        /// To Get/Set shapeluectdflag
        /// </summary>
        public bool ShapeSelected
        {
            get
            {
                return _shapeSelected;
            }
            set
            {
                _shapeSelected = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeBgColor
        /// </summary>
        public byte ShapeBgColor
	    {
		    get{return _shapeEV3Shape._BGColor;}
		    set
            {
                _shapeEV3Shape._BGColor = value;
                // The fill setter recomputes _BGColor from the RGB value. If several palette
                // entries share that color, the stored index can become the first match instead of
                // the value assigned.
                ShapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]);
            }
	    }

        /// <summary>
        /// To Get/Set ShapeFgColor
        /// </summary>
        public byte ShapeFgColor
        {
            get { return _shapeEV3Shape._FGColor; }
            set
            {
                _shapeEV3Shape._FGColor = value;
                // Text and line color both come from the same palette entry. Each setter also
                // rewrites _FGColor through GetColorIndex.
                ShapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]);
                ShapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[value, 0], CommonConstants.ProductDataInfo.ColorArray[value, 1], CommonConstants.ProductDataInfo.ColorArray[value, 2]);
            }
        }

        /// <summary>
        /// To Get/Set ShapeBorder
        /// </summary>
        public byte ShapeBorder
        {
            get { return _shapeEV3Shape._Border; }
            set { _shapeEV3Shape._Border = value; }
        }

        /// <summary>
        /// To Get/Set TempBorderDiff
        /// </summary>
        public int TempBorderDiff
        {
            get { return _shapetempborderdiff; }
            set { _shapetempborderdiff = value; }
        }
		
		
        /// <summary>
        /// To Get/Set ShapeFont
        /// </summary>
        public byte ShapeFont
        {
           get { return _shapeEV3Shape._Thickness; }
           set
           {
               // The shared font-change flag records whether this assignment changed the value. It
               // is reset on every set, including sets to the same value.
               if (_shapeEV3Shape._Thickness != value) CommonConstants._FontChngeFlag = true;
               else CommonConstants._FontChngeFlag = false;
               _shapeEV3Shape._Thickness = value; 
           }
        }

        /// <summary>
        /// To get top left point of shape
        /// </summary>
        public Point ShapeTL
        {
            get
            {
                return _shapeTL;
            }
            set
            {
                _shapeTL = value;
            }
        }

	    /// <summary>
        /// To get Bottom right point of shape
        /// </summary>
        public Point ShapeBR
        {
            get
            {
                return _shapeBR;
            }
            set
            {
                _shapeBR = value;
            }
        }

        /// <summary>
        /// To Get/Set dirtyflag value
        /// </summary>
        public bool DirtyFlag
        {
            get
            {
                return _shapeDirtyFlag;
            }
            set
            {
                _shapeDirtyFlag = value;
            }

        }


        /// <summary>
        /// To Get/Set EV3Screenobject value
        /// </summary>
        public EV3Shape ev3ScreenObject
        {
            get
            {
                return _shapeEV3Shape;
            }
            set
            {
                _shapeEV3Shape = value;
            }
        }

        /// <summary>
        /// To Get/Set Screen Object Number
        /// </summary>
        public byte ScreenObjectNumber
	    {
		    get{return _shapeEV3Shape._ObjectNumber;}
		    set{_shapeEV3Shape._ObjectNumber = value;}
	    }

        /// <summary>
        /// To Get/Set Chained Object Number
        /// </summary>
        public byte ChainedObjectNumber
	    {
		    get{return _shapeEV3Shape._NumberOfAnotherChainedObject;}
		    set{_shapeEV3Shape._NumberOfAnotherChainedObject = value;}
	    }


        /// <summary>
        /// To Get/Set temp data
        /// </summary>
        public byte[] TempData
        {
            get
            {
                return _shapeTempData;
            }
            set
            {
                _shapeTempData = value;
            }
        }


        /// <summary>
        /// To Get/Set Line color
        /// </summary>
        public Color ShapeLineColor
	    {
            get
            {
                return _shapeLineColor;
            }
            set
            {
                // Line and text color are kept equal: setting either one also sets the other.
                _shapeLineColor = value;
                _shapeTextColor = value;
                _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(value);
            }
	    }

        /// <summary>
        /// To Get/Set Line Red Color
        /// </summary>
        public Color ShapeLineColor_r
        {
            get
            {
                return _shapeLineColor_r;
            }
            set
            {
                _shapeLineColor_r = value;
            }
        }

        /// <summary>
        /// To Get/Set Line Green Color
        /// </summary>
        public Color ShapeLineColor_g
        {
            get
            {
                return _shapeLineColor_g;
            }
            set
            {
                _shapeLineColor_g = value;
            }
        }

        /// <summary>
        /// To Get/Set Line Blue Color
        /// </summary>
        public Color ShapeLineColor_b
        {
            get
            {
                return _shapeLineColor_b;
            }
            set
            {
                _shapeLineColor_b = value;
            }
        }

        /// <summary>
        /// To Get/Set FillColo Red Color
        /// </summary>
        public Color ShapeFillColor_r
        {
            get
            {
                return _shapeFillColor_r;
            }
            set
            {
                _shapeFillColor_r = value;
            }
        }

        /// <summary>
        /// To Get/Set FillColo Green Color
        /// </summary>
        public Color ShapeFillColor_g
        {
            get
            {
                return _shapeFillColor_g;
            }
            set
            {
                _shapeFillColor_g = value;
            }
        }

        /// <summary>
        /// To Get/Set FillColor Blue Color
        /// </summary>
        public Color ShapeFillColor_b
        {
            get
            {
                return _shapeFillColor_b;
            }
            set
            {
                _shapeFillColor_b = value;
            }
        }
        /// <summary>
        /// To Get/Set FillColor 
        /// </summary>
        public Color ShapeFillColor
        {
            get
            {
                return _shapeFillColor;
            }
            set
            {
                _shapeFillColor = value;
                _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(value);
            }
        }
        /// <summary>
        /// To Get/Set ShapeGradientFillColor
        /// </summary>
        public Color ShapeGradientFillColor
        {
            get
            {
                return ax;
            }
            set
            {
                ax = value;
                // The gradient color also overwrites the background index, so the last of fill or
                // gradient to be set wins.
                _shapeEV3Shape._BGColor = CommonConstants.GetColorIndex(value);
            }
        }

        /// <summary>
        /// To Get/Set ShapeGradientFillTrueColor
        /// </summary>
        public Color ShapeGradientFillTrueColor
        {
            get
            {
                return _shapeGradientFillTrueColor;
            }
            set
            {
                _shapeGradientFillTrueColor = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapePatternColor
        /// </summary>
        public Color ShapePatternColor
        {
            get
            {
                return _shapePatternColor;
            }
            set
            {
                _shapePatternColor = value;
            }
        }
		 
        /// <summary>
        /// To Get/Set Text color
        /// </summary>
        public Color ShapeTextColor
        {
            get
            {
                return _shapeTextColor;
            }
            set
            {
                _shapeTextColor = value;
                _shapeLineColor = value;
                // On QT products the text color does not update the _FGColor index.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                }
                else
                    _shapeEV3Shape._FGColor = CommonConstants.GetColorIndex(value);
            }
        }
		
		
		

        /// <summary>
        /// To Get/Set Shape brush type
        /// </summary>
        public BrushType ShapeBrushType
        {
            get
            {
                return _shapeBrushType;
            }
            set
            {
                _shapeBrushType = value;
            }
        }

        /// <summary>
        /// To Get/Set Shape brush value
        /// </summary>
        public object ShapeBrushValue
        {
            get { return _shapeBrushValue; }
            set { _shapeBrushValue = value; }
        }

        /// <summary>
        /// To Get/Set ShapeLineWidth
        /// </summary>
        public byte ShapeLineWidth
        {
                get { return _shapeLineWidth; }
                set { _shapeLineWidth = value; }
        }

        /// <summary>
        /// To Get/Set ShapeName
        /// </summary>
        public string ShapeName
        {
            get { return _shapeShapeName; }
                set { _shapeShapeName = value; }
        }

        /// <summary>
        /// To Get ShapeObjectSize
        /// </summary>
        public int ShapeObjectSize
        {
            get { return _shapeObjectSize; }
        }

        /// <summary>
        /// To Get ShapeObjectPictureBytes
        /// </summary>
        public int ShapeObjectPictureBytes
        {
            get { return _shapeObjectPictureBytes; }
        }

        /// <summary>
        /// To Get/Set ObjectID
        /// </summary>
        public uint ObjectID
        {
            get
            {
                return _shapeObjectID;
            }
            set
            {
                _shapeObjectID = value;
            }
        }

        /// <summary>
        /// To Get/Set Shape Object count
        /// </summary>
        public static uint shapeObjectCount
        {
            get
            {
                return _shapeObjectCount;
            }
            set
            {
                _shapeObjectCount = value;
            }
        }

        /// <summary>
        /// To Get/Set ScreenBackGroundColor
        /// </summary>
        public byte ScreenBackGroundColor
        {
            get { return _shapeScrBgCol; }
            set { _shapeScrBgCol = value; }
        }

        /// <summary>
        /// To Get/Set AlignShape
        /// </summary>
        public bool AlignShape
        {
            get { return _polygonAlignShape; }
            set { _polygonAlignShape = value; }
        }

	    /// <summary>
        /// To Get/Set ShowHideAnimation
        /// </summary>
        public bool     ShowHideAnimation
        {
                get
                {
                    return _shapeShowHideAnimation;
                }
                set
                {
                    _shapeShowHideAnimation = value;
                }
        }

        /// <summary>
        /// To Get/Set FlashAnimation
        /// </summary>
        public bool FlashAnimation
        {
            get
            {
                return _shapeFlashAnimation;
            }
            set
            {
                _shapeFlashAnimation = value;
            }
        }

        /// <summary>
        /// To Get/Set Color Animation
        /// </summary>
        public bool ColorAnimation
        {
            get
            {
                return _shapeColorAnimation;
            }
            set
            {
                _shapeColorAnimation = value;
            }
        }

        /// <summary>
        /// To Get/Set Fill-color id
        /// </summary>
        public int TagIdFillColorTag
        {
            get
            {
                return _shapeIECFillColorTagID;
            }
            set
            {
                _shapeIECFillColorTagID = value;
            }
        }

        /// <summary>
        /// To Get/Set Line Color Id
        /// </summary>
        public int TagIdLineColorTag
        {
            get
            {
                return _shapeIECLineColorTagID;
            }
            set
            {
                _shapeIECLineColorTagID = value;
            }
        }

        /// <summary>
        /// To get and set Line Color From Direct Address
        /// </summary>
        public byte[] ShapeDirectAddressOfIECLineColorAnimationTag
        {
            get
            {
                return _shapeDirectAddressOfIECLineColorAnimationTag;
            }
            set
            {
                _shapeDirectAddressOfIECLineColorAnimationTag = value;
            }
        }

        /// <summary>
        /// To get and set Line Color From Indirect Address
        /// </summary>
        public byte[] ShapeInDirectAddressOfIECLineColorAnimationTag
        {
            get
            {
                return _shapeInDirectAddressOfIECLineColorAnimationTag;
            }
            set
            {
                _shapeInDirectAddressOfIECLineColorAnimationTag = value;
            }
        }

        /// <summary>
        /// To get and set Fill Color from Indirect Address
        /// </summary>
        public byte[] ShapeDirectAddressOfIECFillColorAnimationTag
        {
            get
            {
                return _shapeDirectAddressOfIECFillColorAnimationTag;
            }
            set
            {
                _shapeDirectAddressOfIECFillColorAnimationTag = value;
            }
        }

        /// <summary>
        /// To get and set Fill Color from Indirect Address
        /// </summary>
        public byte[] ShapeInDirectAddressOfIECFillColorAnimationTag
        {
            get {return _shapeInDirectAddressOfIECFillColorAnimationTag;}
            set {_shapeInDirectAddressOfIECFillColorAnimationTag=value;}
        }

        /// <summary>
        /// To Get/Set ShowHideEnableTaskBit
        /// </summary>
        public bool ShowHideEnableTaskBit
        {
            get
            {
                return _shapeShowHideEnableTaskBit;
            }
            set
            {
                _shapeShowHideEnableTaskBit = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeTouchActionTagID
        /// </summary>
        public int ShapeTouchActionTagID
        {
            get
            {
                return _ShapeTouchActionTagID;
            }
            set
            {
                _ShapeTouchActionTagID = value;
            }
        }

        /// <summary>
        /// To Get/Set ShowHideAnimationTagID
        /// </summary>
        public int ShowHideAnimationTagID
        {
            get
            {
                return _shapeShowHideAnimationTagID;
            }
            set
            {
                _shapeShowHideAnimationTagID = value;
            }
        }

        /// <summary>
        /// To Get/Set FlashAnimationTagID
        /// </summary>
        public int FlashAnimationTagID
        {
            get
            {
                return _shapeFlashAnimationTagID;
            }
            set
            {
                _shapeFlashAnimationTagID = value;
            }
        }

        /// <summary>
        /// To Get/Set shapepencolor
        /// </summary>
        public ushort TagAddressPenColor
        {
            get
            {
                return _shapeTagAddressPenColor;
            }
            set
            {
                _shapeTagAddressPenColor = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdLineColorTag_r
        /// </summary>
        public int TagIdLineColorTag_r
        {
            get
            {
                return _shapeIECLineColorTagID_r;
            }
            set
            {
                _shapeIECLineColorTagID_r = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdLineColorTag_g
        /// </summary>
        public int TagIdLineColorTag_g
        {
            get
            {
                return _shapeIECLineColorTagID_g;
            }
            set
            {
                _shapeIECLineColorTagID_g = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdLineColorTag_b
        /// </summary>
        public int TagIdLineColorTag_b
        {
            get
            {
                return _shapeIECLineColorTagID_b;
            }
            set
            {
                _shapeIECLineColorTagID_b = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdFillColorTag_r
        /// </summary>
        public int TagIdFillColorTag_r
        {
            get
            {
                return _shapeIECFillColorTagID_r;

            }
            set
            {
                _shapeIECFillColorTagID_r = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdFillColorTag_g
        /// </summary>
        public int TagIdFillColorTag_g
        {
            get
            {
                return _shapeIECFillColorTagID_g;

            }
            set
            {
                _shapeIECFillColorTagID_g = value;
            }
        }

        /// <summary>
        /// To Get/Set TagIdFillColorTag_b
        /// </summary>
        public int TagIdFillColorTag_b
        {
            get
            {
                return _shapeIECFillColorTagID_b;

            }
            set
            {
                _shapeIECFillColorTagID_b = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeTagAddressFillColor
        /// </summary>
        public ushort TagAddressFillColor
        {
            get
            {
                return _shapeTagAddressFillColor;

            }
            set
            {
                _shapeTagAddressFillColor = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeDirectAddressTag
        /// </summary>
        public byte[] ShapeDirectAddressTag
        {
            get
            {
                return _shapeDirectAddressOfTag;
            }
            set
            {
                _shapeDirectAddressOfTag = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeIndirectAddressTag
        /// </summary>
        public byte[] ShapeIndirectAddressTag
        {
            get
            {
                return _shapeIndirectAddressOfTag;
            }
            set
            {
                _shapeIndirectAddressOfTag = value;
            }
        }

        /// <summary>
        /// To Get/Set TouchActionTagBytes
        /// </summary>
        public byte[] TouchActionTagBytes
        {
            get
            {
                return _TouchActionTagBytes;
            }
            set
            {
                _TouchActionTagBytes = value;
            }

        }

        /// <summary>
        /// To Get/Set FlashWithinOutside
        /// </summary>
        public byte FlashWithinOutside
        {
            get
            {
                return _shapeFlashWithinOutside;
            }
            set
            {
                _shapeFlashWithinOutside = value;
            }
	    }

        /// <summary>
        /// To Get/Set ShowHideWithin OutSide
        /// </summary>
        public byte ShowHideWithinOutSide
        {
            get
            {
                return _shapeShowHideWithinOutside;
            }
            set
            {
                _shapeShowHideWithinOutside = value;
            }
        }

        /// <summary>
        /// To Get/Set LowLimt of shapeshowhideanimationstruct
        /// </summary>
        public ushort ShowHideLowLimit
        {
            get
            {
                return _shapeShowHideAnimationStruct._LowLimit;
            }
            set
            {
                _shapeShowHideAnimationStruct._LowLimit = value;
            }
        }

        /// <summary>
        /// To Get/Set HighLimt of shapeshowhideanimationstruct
        /// </summary>
        public ushort ShowHideHighLimit
        {
            get
            {
                return _shapeShowHideAnimationStruct._HighLimit;
            }
            set
            {
                _shapeShowHideAnimationStruct._HighLimit = value;
            }
        }

        /// <summary>
        /// To Get/Set LowLimt of _shapeFlashAnimationStruct
        /// </summary>
        public ushort FlashLowLimit
        {
            get
            {
                return _shapeFlashAnimationStruct._LowLimit;
            }
            set
            {
                _shapeFlashAnimationStruct._LowLimit = value;
            }
        }

        /// <summary>
        /// To Get/Set HighLimt of _shapeFlashAnimationStructx
        /// </summary>
        public ushort FlashHighLimit
        {
            get
            {
                return _shapeFlashAnimationStruct._HighLimit;
            }
            set
            {
                _shapeFlashAnimationStruct._HighLimit = value;
            }
        }

        /// <summary>
        /// To Get/Set FlashRate
        /// </summary>
        public byte FlashSpeed
        {
            get
            {
                return _shapeFlashRate;
            }
            set
            {
                _shapeFlashRate = value;
            }
        }

        /// <summary>
        /// To Get/Set ShowHideAnimationTagBytes
        /// </summary>
        public byte[] ShowHideAnimationTagBytes
        {
            get
            {
                return _shapeShowHideAnimationStruct._IndirectAddressOfTag;
            }
            set
            {
                _shapeShowHideAnimationStruct._IndirectAddressOfTag = value;
            }
        }

        /// <summary>
        /// To Get/Set FlashAnimationTagBytes
        /// </summary>
        public byte[] FlashAnimationTagBytes
        {
            get
            {
                return _shapeFlashAnimationStruct._IndirectAddressOfTag;
            }
            set
            {
                _shapeFlashAnimationStruct._IndirectAddressOfTag = value;
            }
        }

        /// <summary>
        /// To Get\Set IndirectAddress of shapeIDirect address taggd
        /// </summary>
        public int ShapeIdirectAddressTagID
        {
            get
            {
                return _shapeIndirectAddressTagID;
            }
            set
            {
                _shapeIndirectAddressTagID = value;
            }
        }

        /// <summary>
        /// To Get\Set DirectAddress TagId of shapedirect address tagid
        /// </summary>
        public int ShapeDirectAddressTagID
        {
            get
            {
                return _shapeDirectAddressTagID;
            }
            set
            {
                _shapeDirectAddressTagID = value;
            }
        }

        /// <summary>
        /// To Get/Set LanguageIndex
        /// </summary>
        public virtual int LanguageIndex
        {
            get
            {
                return _shapeLanguageIndex;
            }
            set
            {
                _shapeLanguageIndex = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeDrawFlag
        /// </summary>
        public bool ShapeDrawFlag
        {
            get
            {
                return _shapeDrawFlag;
            }
            set
            {
                _shapeDrawFlag = value;
            }
        }

        /// <summary>
        /// To Get/Set IsShapeTransparent
        /// </summary>
        public bool IsShapeTransparent
        {
            get
            {
                return _shapeIsShapeTransparent;
            }
            set
            {
                _shapeIsShapeTransparent = value;
            }
        }

        /// <summary>
        /// To Get/Set Byte
        /// </summary>
        public string Byte
        {
            get
            {
                return _shapeStrByte;
            }
            set
            {
                _shapeStrByte = value;
            }
        }

        /// <summary>
        /// To Get/Set PopUpTop of shapedirect address tagid
        /// </summary>
        public short PopUpScreenTop
        {
            get { return _shapePopUpTop; }
            set { _shapePopUpTop = value; }
        }
        
        /// <summary>
        /// To Get/Set LeftPopUp of shapedirect address tagid
        /// </summary>
        public short PopUpScreenLeft
        {
            get { return _shapePopUpLeft; }
            set { _shapePopUpLeft = value; }
        }

        /// <summary>
        /// To Get/Set MinimumWidth
        /// </summary>
        public int MinimumWidth
        {
            get
            {
                return _shapeMinimumWidth;
            }
            set
            {
                _shapeMinimumWidth = value;
            }
        }

        /// <summary>
        /// ToGet/Set MinimumHeight
        /// </summary>
        public int Minimumheight
        {
            get
            {
                return _shapeMinimumHeight;
            }
            set
            {
                _shapeMinimumHeight = value;
            }
        }

        /// <summary>
        /// Get the task number for the release touch in a screen
        /// </summary>
        public ArrayList TaskTagNameRelease
        {
            get
            {
                return _shapeTaskTagNameRelease;
            }
            set
            {
                _shapeTaskTagNameRelease = value;
            }
        }

        /// <summary>
        /// Get the task number for the touch in a screen
        /// </summary>
        public ArrayList TaskTagNamePress
        {
            get
            {
                return _shapeTaskTagNamePress;
            }
            set
            {
                _shapeTaskTagNamePress = value;
            }
        }

        /// <summary>
        /// Get the task number for the touch pressed in a screen
        /// </summary>
        public ArrayList TaskTagNamePressed
        {
            get
            {
                return _shapeTaskTagNamePressed;
            }
            set
            {
                _shapeTaskTagNamePressed = value;
            }
        }

        /// <summary>
        /// To Get/Set ColorAnimationTagName
        /// </summary>
        public string ColorAnimationTagName
        {
            get
            {
                return _shapeColorAnimationTagName;
            }
            set
            {
                _shapeColorAnimationTagName = value;
            }
        }

        /// <summary>
        /// To Get/Set VisibilityAnimationTagName
        /// </summary>
        public string VisibilityAnimationTagName
        {
            get
            {
                return _shapeVisibilityAnimationTagName;
            }
            set
            {
                _shapeVisibilityAnimationTagName = value;
            }
        }

        /// <summary>
        /// To Get/Set TagNameStr
        /// </summary>
        public string TagNameStr
        {
            get
            {
                return _shapeTagName;
            }
            set
            {
                _shapeTagName = value;
            }
        }

        /// <summary>
        /// To Get/Set Conversion Screen Name
        /// </summary>
        public string ConversionScreenName
        {
             get
             {
                return _conversionScreenName;
             }
            set
            {
                _conversionScreenName = value;
            }
       }

        /// <summary>
        /// To Get/Set Conversion Screen Number
        /// </summary>
        public UInt16 ConversionScreenNumber
        {
            get
            {
                return _conversionScreenNumber;
            }
            set
            {
                _conversionScreenNumber = value;
            }
        }

        /// <summary>
        /// To Get/Set RectangleTruePatternCol
        /// </summary>
        public UInt32 RectangleTruePatternCol
        {
            get
            {
                return _rectangleTruePatternCol;
            }

            set
            {
                _rectangleTruePatternCol = value;
            }
        }

        /// <summary>
        ///To Get/Set ShapeFgTrueCol
        /// </summary>
        public UInt32 ShapeFgTrueCol
        {
            get
            {
                return _shapeFgTrueCol;
            }

            set
            {
                _shapeFgTrueCol = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeBgTrueCol
        /// </summary>
        public UInt32 ShapeBgTrueCol
        {
            get
            {
                return _shapeBgTrueCol;
            }

            set
            {
                _shapeBgTrueCol = value;
            }
        }

        /// <summary>
        /// To Get/Set ShapeGradient
        /// </summary>
        public byte ShapeGradient
        {
            get
            {
                return _shapegradient;
            }
            set
            {
                _shapegradient = value;
            }
        }

        /// <summary>
        /// Virtual method used to write all shapes info to xml
        /// </summary>
        /// <param name="pFilestream"> </param>
        public virtual void WriteXML(FileStream pFilestream, string SavePath)
        {

        }

        /// <summary>
        /// Virtual method used to read all shapes info from xml file
        /// </summary>
        /// <param name="pfilestream"> </param>
        public virtual void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {

        }

        /// <summary>
        /// Virtual method used to read dataset xml.
        /// </summary>
        /// <param name="pfilestream"></param>
        /// <param name="pobjShape"></param>
        /// <param name="pFilePath"></param>
        /// <param name="pObjID"></param>
        public virtual void ReadXML(FileStream pfilestream, DataSet pobjShape, string pFilePath, int pObjID)
        {

        }

        /// <summary>
        /// Object Should do its Tasklist can be saved only to a text file, not the SQL Server
        /// </summary>         
        public virtual void WriteTaskInfoXML(FileStream pfilestream, string FilePath, DataSet screenObjectTask)
        {

        }

        /// <summary>
        /// Object Should do its Tasklist can be read only from the  text file but not the SQL Server
        /// </summary>
        public virtual void ReadTaskInfoXML(FileStream pfilestream, DataSet pobjShapeTask, string FilePath, uint pObjID)
        {

        }

        /// <summary>
        /// To set old array index data
        /// </summary>
        /// <param name="_tagID"></param>
        /// <param name="Direct"></param>
        public void SetOldArrayIndexdata(int _tagID, bool Direct)
        {
            // An ID from the old array-tag list becomes a fixed-index array on its base tag. The
            // list and its info entries are looked up by the same index.
            if (CommonConstants._intOldArrayTagID.Contains(_tagID))
            {
                int iIndex = CommonConstants._intOldArrayTagID.IndexOf(_tagID);
                CommonConstants.oldArrayInformation _checkarrayinfo = CommonConstants._oldArrayDataList[iIndex];

                taskArrayIndexTagA.IsTagArray = true;
                taskArrayIndexTagA.FixedVariable = true;
                taskArrayIndexTagA.Fixed1D = Convert.ToInt16(_checkarrayinfo.setIndex1);
                taskArrayIndexTagA.Fixed2D = Convert.ToInt16(_checkarrayinfo.setIndex2);
                taskArrayIndexTagA.Fixed3D = Convert.ToInt16(_checkarrayinfo.setIndex3);

                taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(_checkarrayinfo.maxIndex1);
                taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(_checkarrayinfo.maxIndex2);
                taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(_checkarrayinfo.maxIndex3);

                // Direct selects which of the two address tag IDs receives the base tag.
                if (Direct)
                    ShapeDirectAddressTagID = Convert.ToInt32(_checkarrayinfo.baseTagId);
                else
                    ShapeIdirectAddressTagID = Convert.ToInt32(_checkarrayinfo.baseTagId);
            }
        }

        /// <summary>
        /// Method to Read array index from xml
        /// </summary>
        /// <param name="drRow"></param>
        /// <param name="TableName"></param>
        public void ReadArrayIndexTagAXML(DataRow drRow,string TableName, DataSet xmlTaskDataSet)
        {
            try
            {
                // A missing ATgIsTA column or a conversion error lands in the empty catch. Fields
                // set before the failure keep their new values.
                bool IsTagArray = Convert.ToBoolean(drRow["ATgIsTA"]);

                // When the row is not an array, the current array-index data is left as it was.
                if (IsTagArray)
                {
                    //If the table contains columns then the values are read to displaywithincoilobj structure
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgIsTA"))
                        taskArrayIndexTagA.IsTagArray = Convert.ToBoolean(drRow["ATgIsTA"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgIsFV"))
                        taskArrayIndexTagA.FixedVariable = Convert.ToBoolean(drRow["ATgIsFV"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD1"))
                        taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(drRow["ATgAD1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD2"))
                        taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(drRow["ATgAD2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ATgAD3"))
                        taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(drRow["ATgAD3"]);

                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF1"))
                        taskArrayIndexTagA.Fixed1D = Convert.ToInt16(drRow["AtgF1"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF2"))
                        taskArrayIndexTagA.Fixed2D = Convert.ToInt16(drRow["AtgF2"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgF3"))
                        taskArrayIndexTagA.Fixed3D = Convert.ToInt16(drRow["AtgF3"]);

                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV1D"))
                        taskArrayIndexTagA.VariableTag1D = Convert.ToString(drRow["AtgV1D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV2D"))
                        taskArrayIndexTagA.VariableTag2D = Convert.ToString(drRow["AtgV2D"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV3D"))
                        taskArrayIndexTagA.VariableTag3D = Convert.ToString(drRow["AtgV3D"]);

                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV1N"))
                        taskArrayIndexTagA.VariableTagName1 = Convert.ToString(drRow["AtgV1N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV2N"))
                        taskArrayIndexTagA.VariableTagName2 = Convert.ToString(drRow["AtgV2N"]);
                    if (xmlTaskDataSet.Tables[TableName].Columns.Contains("AtgV3N"))
                        taskArrayIndexTagA.VariableTagName3 = Convert.ToString(drRow["AtgV3N"]);
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Method to Write array index to xml
        /// </summary>
        /// <param name="drRow"></param>
        public void WriteArrayIndexTagAXML(DataRow drRow)
        {
            // All columns are written whether or not the shape uses an array. The reader skips
            // them unless ATgIsTA is true.
            drRow["ATgIsTA"] = taskArrayIndexTagA.IsTagArray;
            drRow["ATgIsFV"] = taskArrayIndexTagA.FixedVariable;
            drRow["ATgAD1"] = taskArrayIndexTagA.ArrayDim1;
            drRow["ATgAD2"] = taskArrayIndexTagA.ArrayDim2;;
            drRow["ATgAD3"] = taskArrayIndexTagA.ArrayDim3;

            drRow["AtgF1"] = taskArrayIndexTagA.Fixed1D;
            drRow["AtgF2"] = taskArrayIndexTagA.Fixed2D;
            drRow["AtgF3"] = taskArrayIndexTagA.Fixed3D;

            drRow["AtgV1D"] = taskArrayIndexTagA.VariableTag1D;
            drRow["AtgV2D"] = taskArrayIndexTagA.VariableTag2D;
            drRow["AtgV3D"] = taskArrayIndexTagA.VariableTag3D;

            drRow["AtgV1N"] = taskArrayIndexTagA.VariableTagName1;
            drRow["AtgV2N"] = taskArrayIndexTagA.VariableTagName2;
            drRow["AtgV3N"] = taskArrayIndexTagA.VariableTagName3;
        }

        /// <summary>
        /// Object Should do its Animation can be saved only to a text file, not the SQL Server
        /// </summary>
        public void WriteAnimationXML(FileStream pFileStream, DataTable dsAnimation)
        {
            // One row per shape, keyed by object ID. All three groups are written even when their
            // animation is off.
            DataRow drRow = dsAnimation.NewRow();
            drRow["ObjID"] = _shapeObjectID;

            //write animation flag
            WriteShowHideAnimationXML(pFileStream, drRow);
            WriteFlashAnimationXML(pFileStream, drRow);
            WriteColorAnimationXML(pFileStream, drRow);
            dsAnimation.Rows.Add(drRow);
        }

        /// <summary>
        /// Object Should do its Animation can be read only to a text file, not the SQL Server
        /// </summary>
        public void ReadAnimationXML(FileStream pFileStream, DataRow drAnimation)
        {
            // Only the groups flagged in the EV3 header are read, so _Animation and
            // _ColorAnimation must be loaded before this runs.
            if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION) //show/hide animation
            {
                _shapeShowHideAnimation = true;
                ReadShowHideAnimationXML(pFileStream, drAnimation);
            }
            else if (_shapeEV3Shape._Animation == (byte)Animation.FLASH) //flashing
            {
                _shapeFlashAnimation = true;
                ReadFlashAnimationXML(pFileStream, drAnimation);
            }
            else if (_shapeEV3Shape._Animation == (byte)Animation.BOTH) //show/hide and flash
            {
                _shapeShowHideAnimation = true;
                _shapeFlashAnimation = true;
                ReadShowHideAnimationXML(pFileStream, drAnimation);
                ReadFlashAnimationXML(pFileStream, drAnimation);
            }

            if (_shapeEV3Shape._ColorAnimation == (byte)Animation.COLORANIMATION)
            {
                ReadColorAnimationXML(pFileStream, drAnimation);
            }
        }

        /// <summary>
        /// Write ShowHide Data to XMl
        /// </summary>
        private void WriteShowHideAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            drRow["ShwIDTg"] = _shapeShowHideAnimationTagID;
            if (_shapeShowHideBitTag) drRow["ShwWthnOrOut"] = _shapeShowHideOnOff;
            else drRow["ShwWthnOrOut"] = _shapeShowHideWithinOutside;
            drRow["ShwLoLmt"] = _shapeShowHideAnimationStruct._LowLimit;
            drRow["ShwHiLmt"] = _shapeShowHideAnimationStruct._HighLimit;
        }

        /// <summary>
        /// Read ShowHide Details from XML
        /// </summary>
        private void ReadShowHideAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            _shapeShowHideAnimationTagID = Convert.ToInt32(drRow["ShwIDTg"]);
            // IDs in the old array-tag list are replaced with the default register tag when read.
            if (CommonConstants._intOldArrayTagID.Contains(_shapeShowHideAnimationTagID)) _shapeShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            // Same single-value scheme as the binary form: the stored byte feeds both the OnOff
            // and WithinOutside fields.
            _shapeShowHideOnOff = _shapeShowHideWithinOutside = Convert.ToByte(drRow["ShwWthnOrOut"]);
            _shapeShowHideAnimationStruct._LowLimit = Convert.ToUInt16(drRow["ShwLoLmt"]);
            _shapeShowHideAnimationStruct._HighLimit = Convert.ToUInt16(drRow["ShwHiLmt"]);

        }

        /// <summary>
        /// Write Flash Details to XMl
        /// </summary>
        private void WriteFlashAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            drRow["FlshIDTg"] = _shapeFlashAnimationTagID;
            if (_shapeFlashBitTag) drRow["FlshWthnOrOut"] = _shapeFlashOnOff;
            else drRow["FlshWthnOrOut"] = _shapeFlashWithinOutside;
            drRow["FlshLoLmt"] = _shapeFlashAnimationStruct._LowLimit;
            drRow["FlshHiLmt"] = _shapeFlashAnimationStruct._HighLimit;
            drRow["FlshRate"] = _shapeFlashRate;
        }

        /// <summary>
        /// Read Flash Details From XMl
        /// </summary>
        private void ReadFlashAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            _shapeFlashAnimationTagID = Convert.ToInt32(drRow["FlshIDTg"]);
            if (CommonConstants._intOldArrayTagID.Contains(_shapeFlashAnimationTagID)) _shapeFlashAnimationTagID = CommonConstants.DefaultRegTagId;
            // One stored byte feeds both flash pattern fields; FlashBitTag decides which one
            // applies.
            _shapeFlashOnOff = _shapeFlashWithinOutside = Convert.ToByte(drRow["FlshWthnOrOut"]);
            _shapeFlashAnimationStruct._LowLimit = Convert.ToUInt16(drRow["FlshLoLmt"]);
            _shapeFlashAnimationStruct._HighLimit = Convert.ToUInt16(drRow["FlshHiLmt"]);
            _shapeFlashRate = Convert.ToByte(drRow["FlshRate"]);
        }

        /// <summary>
        /// Write Color Details to XMl
        /// </summary>
        private void WriteColorAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    drRow["pencolr_r"] = _shapeIECLineColorTagID_r;
                    drRow["pencolr_g"] = _shapeIECLineColorTagID_g;
                    drRow["pencolr_b"] = _shapeIECLineColorTagID_b;
                    drRow["FillColr_r"] = _shapeIECFillColorTagID_r;
                    drRow["FillColr_g"] = _shapeIECFillColorTagID_g;
                    drRow["FillColr_b"] = _shapeIECFillColorTagID_b;
                }
                else
                {
                    drRow["PenColr"] = _shapeIECLineColorTagID;
                    drRow["FillColr"] = _shapeIECFillColorTagID;
                }
            }
            else
            {
                drRow["PenColr"] = _shapeTagAddressPenColor;
                drRow["FillColr"] = _shapeTagAddressFillColor;
            }
        }

        /// <summary>
        /// Read Color Details From XMl
        /// </summary>
        private void ReadColorAnimationXML(FileStream pFileStream, DataRow drRow)
        {
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                _shapeColorAnimation = true;
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    // The read column names here differ in case from the write side in
                    // WriteColorAnimationXML.
                    _shapeIECLineColorTagID_r = Convert.ToInt32(drRow["PenColr_r"]);
                    _shapeIECLineColorTagID_g = Convert.ToInt32(drRow["PenColr_g"]);
                    _shapeIECLineColorTagID_b = Convert.ToInt32(drRow["PenColr_b"]);
                    _shapeIECFillColorTagID_r = Convert.ToInt32(drRow["FillColr_r"]);
                    _shapeIECFillColorTagID_g = Convert.ToInt32(drRow["FillColr_g"]);
                    _shapeIECFillColorTagID_b = Convert.ToInt32(drRow["FillColr_b"]);
                }
                else
                {
                    _shapeIECLineColorTagID = Convert.ToInt32(drRow["PenColr"]);
                    if (CommonConstants._intOldArrayTagID.Contains(_shapeIECLineColorTagID)) _shapeIECLineColorTagID = CommonConstants.DefaultRegTagId;
                    _shapeIECFillColorTagID = Convert.ToInt32(drRow["FillColr"]);
                    if (CommonConstants._intOldArrayTagID.Contains(_shapeIECFillColorTagID)) _shapeIECFillColorTagID = CommonConstants.DefaultRegTagId;
                }
            }
            else
            {
                _shapeColorAnimation = true;
                _shapeTagAddressPenColor = Convert.ToUInt16(drRow["PenColr"]);
                _shapeTagAddressFillColor = Convert.ToUInt16(drRow["FillColr"]);
            }
        }

        /// <summary>
        /// Write Show/Hide Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void WriteShowHideAnimation( FileStream pFileStream)
        {
            //update animation flag depends on tag
            if (_shapeShowHideBitTag)
                _shapeShowHideAnimationStruct._WithinOrOutSide = _shapeShowHideOnOff;
            else
                _shapeShowHideAnimationStruct._WithinOrOutSide = _shapeShowHideWithinOutside;


            // The preallocated array is replaced by the RawSerialize result; only that result's
            // length is written.
            byte[] rawdata = new byte[Marshal.SizeOf(_shapeShowHideAnimationStruct)];
            rawdata = CommonConstants.RawSerialize(_shapeShowHideAnimationStruct);
            pFileStream.Write(rawdata, 0, rawdata.Length);
            rawdata = null;
        }

        /// <summary>
        /// Write Flash Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void WriteFlashAnimation( FileStream pFileStream)
        {
            //update animation flag depends on tag
            if (_shapeFlashBitTag)
                _shapeFlashAnimationStruct._WithinOrOutSide = _shapeFlashOnOff;
            else
                _shapeFlashAnimationStruct._WithinOrOutSide = _shapeFlashWithinOutside;


            byte[] rawdata = new byte[Marshal.SizeOf(_shapeFlashAnimationStruct)];
            rawdata = CommonConstants.RawSerialize(_shapeFlashAnimationStruct);
            pFileStream.Write(rawdata, 0, rawdata.Length);
            rawdata = null;
            pFileStream.WriteByte(_shapeFlashRate);
            // Pad byte after the rate. ReadFlashAnimation skips exactly one byte here, so the two
            // must stay paired.
            pFileStream.WriteByte(0);
        }

        /// <summary>
        /// Write Color Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void WriteColorAnimation( FileStream pFileStream)
        {
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                // The order is fill direct, fill indirect, line direct, line indirect, and
                // ReadColorAnimation reads in the same order.
                pFileStream.Write(ShapeDirectAddressOfIECFillColorAnimationTag, 0, ShapeDirectAddressOfIECFillColorAnimationTag.Length);
                pFileStream.Write(ShapeInDirectAddressOfIECFillColorAnimationTag, 0, ShapeInDirectAddressOfIECFillColorAnimationTag.Length);
                pFileStream.Write(ShapeDirectAddressOfIECLineColorAnimationTag, 0, ShapeDirectAddressOfIECLineColorAnimationTag.Length);
                pFileStream.Write(ShapeInDirectAddressOfIECLineColorAnimationTag, 0, ShapeInDirectAddressOfIECLineColorAnimationTag.Length);
            }
            else
            {
                byte[] rawdata = new byte[2];
                rawdata = CommonConstants.RawSerialize(_shapeTagAddressFillColor);
                pFileStream.Write(rawdata, 0, rawdata.Length);
                rawdata = CommonConstants.RawSerialize(_shapeTagAddressPenColor);
                pFileStream.Write(rawdata, 0, rawdata.Length);
            }
        }

        /// <summary>
        /// Read ShowHide Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void ReadShowHideAnimation( FileStream pFileStream)
        {
            byte[] rawdata = new byte[Marshal.SizeOf(_shapeShowHideAnimationStruct)];
            pFileStream.Read(rawdata, 0, rawdata.Length);
            _shapeShowHideAnimationStruct = (AnimationStruct)CommonConstants.RawDeserialize(rawdata, _shapeShowHideAnimationStruct.GetType());
            // The file holds one pattern byte. It carries OnOff for a bit tag or WithinOutside for
            // a range tag, so both fields are loaded from it and the bit-tag flag decides which
            // one is used.
            _shapeShowHideWithinOutside = _shapeShowHideOnOff = _shapeShowHideAnimationStruct._WithinOrOutSide;
            rawdata = null;
        }

        /// <summary>
        /// Read Flashing Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void ReadFlashAnimation( FileStream pFileStream)
        {
            // Both structs are AnimationStruct, so either size gives the same 12 bytes.
            byte[] rawdata = new byte[Marshal.SizeOf(_shapeShowHideAnimationStruct)];
            pFileStream.Read(rawdata, 0, rawdata.Length);
            _shapeFlashAnimationStruct = (AnimationStruct)CommonConstants.RawDeserialize(rawdata, _shapeFlashAnimationStruct.GetType());
            _shapeFlashWithinOutside = _shapeFlashOnOff = _shapeFlashAnimationStruct._WithinOrOutSide;
            rawdata = null;
            _shapeFlashRate = Convert.ToByte(pFileStream.ReadByte());
            // Consumes the pad byte written after the flash rate, keeping the stream aligned with
            // WriteFlashAnimation.
            pFileStream.ReadByte(); //dummy read, adjust the word;
        }

        /// <summary>
        /// Read Color Animation data to text.
        /// </summary>
        /// <param name="pFileStream"> </param>
        private void ReadColorAnimation(FileStream pFileStream)
        {
            byte[] rawdata = new byte[6];
            if (CommonConstants.g_Support_IEC_Ladder)
            {
                _shapeColorAnimation = true;
                // Reads 6 bytes straight into each existing address array. Each array must already
                // hold at least 6 bytes.
                pFileStream.Read(ShapeDirectAddressOfIECFillColorAnimationTag,0,rawdata.Length);
                pFileStream.Read(ShapeInDirectAddressOfIECFillColorAnimationTag, 0, rawdata.Length);
                pFileStream.Read(ShapeDirectAddressOfIECLineColorAnimationTag, 0, rawdata.Length);
                pFileStream.Read(ShapeInDirectAddressOfIECLineColorAnimationTag, 0, rawdata.Length);
            }
            else
            {
                byte[] data = new byte[2];

                _shapeColorAnimation = true;
                // Fill comes before pen, matching WriteColorAnimation.
                pFileStream.Read(data, 0, data.Length);
                _shapeTagAddressFillColor = Convert.ToUInt16(CommonConstants.RawDeserialize(data, _shapeTagAddressFillColor.GetType()));
                pFileStream.Read(data, 0, data.Length);
                _shapeTagAddressPenColor = Convert.ToUInt16(CommonConstants.RawDeserialize(data, _shapeTagAddressPenColor.GetType()));
            }
        }

        /// <summary>
        /// Checks the object contains the current tag id or not
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        protected bool IsAnimationContainsTagID(int piTagID)
        {
            if (CommonConstants._g_MasterProtocol)
            {
                bool bReturn = false;
                int _iRegularType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, piTagID);
                // Under the master protocol a match resets the tag to the default register or bit
                // tag, depending on the tag type, and reports true. This check changes the shape.
                if (((this._shapeShowHideAnimationTagID == piTagID && this._shapeShowHideAnimation)
                                    || (this._shapeFlashAnimationTagID == piTagID && this._shapeFlashAnimation)
                                    || (this._shapeFlashAnimationTagID == piTagID && this._shapeFlashAnimation)
                                    || (this._ShapeTouchActionTagID == piTagID && this._shapeShowHideEnableTaskBit))
                                        )
                {
                    if (this._shapeShowHideAnimationTagID == piTagID && this._shapeShowHideAnimation)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this._shapeShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this._shapeShowHideAnimationTagID = CommonConstants.DefaultBitTagId;
                        // Each matching reference is replaced on its own, so several fields can be
                        // reset in one call.
                        bReturn = true;
                    }
                    if (this._shapeFlashAnimationTagID == piTagID && this._shapeFlashAnimation)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this._shapeFlashAnimationTagID = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this._shapeFlashAnimationTagID = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                    if (this._ShapeTouchActionTagID == piTagID && this._shapeShowHideEnableTaskBit)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this._ShapeTouchActionTagID = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this._ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                }
                //Color Animation
                if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation)
                {
                    if (this.TagIdLineColorTag == piTagID)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdLineColorTag = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdLineColorTag = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                    if (this.TagIdFillColorTag == piTagID)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdFillColorTag = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdFillColorTag = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }

                    if (this.TagIdLineColorTag_r == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdLineColorTag_r = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdLineColorTag_r = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                    if (this.TagIdFillColorTag_r == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdFillColorTag_r = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdFillColorTag_r = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }

                    if (this.TagIdLineColorTag_g == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdLineColorTag_g = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdLineColorTag_g = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                    if (this.TagIdFillColorTag_g == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdFillColorTag_g = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdFillColorTag_g = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }

                    if (this.TagIdLineColorTag_b == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdLineColorTag_b = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdLineColorTag_b = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    }
                    if (this.TagIdFillColorTag_b == piTagID)
                    {
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this.TagIdFillColorTag_b = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this.TagIdFillColorTag_b = CommonConstants.DefaultBitTagId;
                        bReturn = true;
                    } 
                }
                // Without a match the tag type is still looked up but nothing changes.
                if (bReturn) return true;
                else return false;
            }
            else
            {
                // Without the master protocol this only reports a match and leaves every field as
                // it is.
                if (((this._shapeShowHideAnimationTagID == piTagID && this._shapeShowHideAnimation)
                                    || (this._shapeFlashAnimationTagID == piTagID && this._shapeFlashAnimation)
                                    || (this._ShapeTouchActionTagID == piTagID && this._shapeShowHideEnableTaskBit))
                                        ) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdLineColorTag == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdFillColorTag == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdLineColorTag_r == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdFillColorTag_r == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdLineColorTag_g == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdFillColorTag_g == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdLineColorTag_b == piTagID) return true;
                else if (CommonConstants.g_Support_IEC_Ladder && this._shapeColorAnimation && this.TagIdFillColorTag_b == piTagID) return true;
                else return false;
            }
        }

        /// <summary>
        /// Checks the object contains the current tag id or not
        /// </summary>
        /// <param name="piTagID"></param>
        /// <returns></returns>
        protected bool IsArrayContainsTagID(int piTagID)
        {
            if (taskArrayIndexTagA.IsTagArray)
            {
                // The variable index fields hold tag IDs as numeric strings. An empty string means
                // no tag, and non-numeric text throws.
                if (taskArrayIndexTagA.VariableTag1D != "")
                    if (Convert.ToInt32(taskArrayIndexTagA.VariableTag1D) == piTagID)
                        return true;
                if (taskArrayIndexTagA.VariableTag2D != "")
                    if (Convert.ToInt32(taskArrayIndexTagA.VariableTag2D) == piTagID)
                        return true;
                if (taskArrayIndexTagA.VariableTag3D != "")
                    if (Convert.ToInt32(taskArrayIndexTagA.VariableTag3D) == piTagID)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Replace Direct Address Tag ID and InDirect Address Tag ID
        /// </summary>
        protected bool IsDirIndAddressContainsTagID(int piTagID)
        {
            int _iRegularType = ProjectTagInformation.GetRegisterType(CommonConstants.SelectedProjectID, piTagID);
            bool bReturn = false;

            if (CommonConstants._g_MasterProtocol)
            {
                if (this._shapeDirectAddressTagID == piTagID || this._shapeIndirectAddressTagID == piTagID)
                {
                    TaskArrayIndex _taskArrayINdexTagA;
                    if (this._shapeDirectAddressTagID == piTagID)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this._shapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this._shapeDirectAddressTagID = CommonConstants.DefaultBitTagId;
                        // A reset address also drops any array-index setup by installing a fresh
                        // TaskArrayIndex.
                        if (taskArrayIndexTagA.IsTagArray)
                        {
                            _taskArrayINdexTagA = new TaskArrayIndex();
                            TaskArrayIndexTagA = _taskArrayINdexTagA;
                        }
                        bReturn = true;
                    }
                    if (this._shapeIndirectAddressTagID == piTagID)
                    {
                        //Reason: This tag should not a defined tag, it is used only for displying colors or images.
                        //No validation required for undefined tag.
                        if (_iRegularType == CommonConstants.TagTypeBitRegCoil.REGISTER)
                            this._shapeIndirectAddressTagID = CommonConstants.DefaultRegTagId;
                        else if (_iRegularType == CommonConstants.TagTypeBitRegCoil.COIL)
                            this._shapeIndirectAddressTagID = CommonConstants.DefaultBitTagId;
                        
                        if (taskArrayIndexTagA.IsTagArray)
                        {
                            _taskArrayINdexTagA = new TaskArrayIndex();
                            TaskArrayIndexTagA = _taskArrayINdexTagA;
                        }
                        bReturn = true;
                    }
                }
                if (bReturn) return true;
                else return false;
            }
            else
            {
                // Here a match is only reported; nothing is reset.
                if (this._shapeDirectAddressTagID == piTagID || this._shapeIndirectAddressTagID == piTagID) return true;
                else return false;
            }
        }

        /// <summary>
        /// To get color index
        /// </summary>
        protected byte GetColorIndex(Color pColor)
        {
            byte _iRed = 0;
            byte _iGreen = 0;
            byte _iBlue = 0;
            byte _iAlpha = 0;
            int nIndex;

            _iRed = pColor.R;
            _iGreen = pColor.G;
            _iBlue = pColor.B;
            _iAlpha = pColor.A;

            // Alpha is ignored and the first RGB match wins. If nothing matches, the loop ends at
            // 256 and the mask turns that into index 0.
            for (nIndex = 0; nIndex < 256; nIndex++)
            {
                if ((_iRed == CommonConstants.ProductDataInfo.ColorArray[nIndex, 0])
                    && (_iGreen == CommonConstants.ProductDataInfo.ColorArray[nIndex, 1])
                        && (_iBlue == CommonConstants.ProductDataInfo.ColorArray[nIndex, 2])
                            )
                {
                    break;
                }
            }
            return Convert.ToByte(nIndex & 0xff);
        }

        protected void ReplaceAnimationTagID(int OldID, int NewID)
        {
            if (this._shapeShowHideAnimationTagID == OldID) this._shapeShowHideAnimationTagID = NewID;
            if (this._shapeFlashAnimationTagID == OldID) this._shapeFlashAnimationTagID = NewID;
        }

        protected void ReplaceDirectIndirect_AddressTagID(int OldID, int NewID)
        {
            if (this._shapeDirectAddressTagID == OldID) this._shapeDirectAddressTagID = NewID;
            if (this._shapeIndirectAddressTagID == OldID) this._shapeIndirectAddressTagID = NewID;
        }

        /// <summary>
        /// To set object type
        /// </summary>
        /// <param name="Type"></param>
        public void SeObjectType(byte Type)
        {
            _shapeEV3Shape._ObjectType = Type;
        }

        public void SetDataEntryKeypadSettings()
        {
            if (_shapeID == DrawingObjects.DATAENTRYCOIL)
            {
                // Keypad-only products turn off the keypad option. Otherwise a fixed popup screen
                // number is assigned per entry type.
                if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductDataInfo.iProductID))
                    ((CoilDataEntry)this).Keypad = false;
                else
                {
                    ((CoilDataEntry)this).Keypad = true;
                    ((CoilDataEntry)this).PopUpScreenNumber = 65003;
                }
            }
            if (_shapeID == DrawingObjects.DATAENTRYREGISTER)
            {

                if (CommonConstants.IsProductSupportsKeypadOnly(CommonConstants.ProductDataInfo.iProductID))
                    ((RegisterDataEntry)this).Keypad = false;
                else
                {
                    ((RegisterDataEntry)this).Keypad = true;
                    ((RegisterDataEntry)this).PopUpScreenNumber = 65001;
                    ((RegisterDataEntry)this).SetDefaultTaskForDataEntry();
                }
                
            }



        }


    }
}
