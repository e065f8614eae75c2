/*
 * Holds the state of a rectangular button-or-lamp shape driven by a bit tag: its per-language
 * label, on and off text, fonts, colors, images, touch settings and the task IDs run on press,
 * while pressed and on release. Most per-language data sits in nine-slot arrays indexed by a
 * language number, and IndexSimLang picks the slot used for simulation. Of the three constructors,
 * the copy constructor does most of the work: it duplicates each linked task through TaskManager.
 * When pasting from another program instance, it also copies image files into the current project
 * folder and remaps tag IDs with CommonConstants.GetTagID. An event with lock-free add and remove
 * keeps handlers of the IsDataLoggerPresent delegate type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    [Serializable]
    public partial class BitWizard : Rectangular
    {
        #region "Class Data Members"

            /// <summary>
            /// Starts at 0, but the copy constructor always replaces it with the count of
            /// CommonConstants.LanguageIdList, whatever the source held.
            /// </summary>
            private Int16 _bitwizardNoOfLang = 0;       //No of language, text should be in  
            private Boolean _bitwizardFBTag = false;            //false-to enabled false true-to enabled History Data to display
            private Byte _bitwizardButtonStyle = 0;         //button style vlaue 0-Image Button,1-Bit Button
            /// <summary>
            /// Nine slots, one per language index. The copy constructor gives the copy its own
            /// arrays and copies the values in, so the two shapes do not share these arrays.
            /// </summary>
            private Int32[] _bitwizardOnPictAddr = new Int32[9];   //on state image address(Byte Address)
            private Int32[] _bitwizardOffPictAddr = new Int32[9];  //off state image address(Byte Address)
			private BitWizard.ObjProperty _bitwizardObjProp = new BitWizard.ObjProperty();                  //Security/Visibility settings(0- never logged/visible,3-always logged/visible)
			/// <summary>
			/// Only the two lowest bits carry meaning per the note below. The copy constructor
			/// copies the whole byte through the LblPosition property.
			/// </summary>
			private Byte _bitwizardLblPosition = 0;         //1st bit "0- Left,1- Right"
															//2nd bit "0- Text on Button state,1- Text on Label state"
			private BitWizard.TextInfo _bitwizardLblTextInfo = new BitWizard.TextInfo();
            private BitWizard.TextInfo _bitwizardOnTextInfo = new BitWizard.TextInfo();
            private BitWizard.TextInfo _bitwizardOffTextInfo = new BitWizard.TextInfo();
            private Byte _bitwizardLblAdjByte = 0;		//Bit1to4:-Button;Bit5to8:-Label
			/// <summary>
			/// The label, on and off text groups each use parallel nine-slot arrays: a length, a
			/// font adjust byte and a UInt16 character array for each language index.
			/// </summary>
			private Byte[] _bitwizardLenOfLblTxt = new Byte[9];              //Length of the Label Text
            private Byte[] _bitwizardLblTxtFontAdjByte= new Byte[9];     //Button State Label Text Attributes(Font Color,Effect)
            /// <summary>
            /// Jagged array: the outer nine slots exist, but the inner character arrays start null
            /// until something assigns them. Any code that reads .Length on a slot needs that slot
            /// filled first.
            /// </summary>
            private UInt16[][] _bitwizardLblTxtChar= new UInt16[9][];      //Unicode text
            private Byte[] _bitwizardLenOfOnTxt = new Byte[9];               //Length of the On state text
            private Byte[] _bitwizardOnTxtFontAdjByte= new Byte[9];      //Label State Label Text Attributes(Font Color,Effect)
            /// <summary>
            /// The copy constructor copies this outer array slot by slot as references. Afterwards
            /// the copy's slots point at the same inner arrays as the source's.
            /// </summary>
            private UInt16[][] _bitwizardOnTxtChar= new UInt16[9][];       //Unicode text
            private Byte[] _bitwizardLenOfOffTxt= new Byte[9];               //Length of the Off state text
            private Byte[] _bitwizardOffTxtFontAdjByte= new Byte[9];       //Button State Text Attributes(Font Color,Effect)
            private UInt16[][] _bitwizardOffTxtChar= new UInt16[9][];         //Unicode text
			private CommonConstants.FontInfo _bitwizardLblFontInfo = new CommonConstants.FontInfo();	//Button State Label font information
			private CommonConstants.FontInfo _bitwizardOnTextFontInfo = new CommonConstants.FontInfo();	//Label State Label font information
			private CommonConstants.FontInfo _bitwizardOffTextFontInfo = new CommonConstants.FontInfo();	//Button State font information
			private Int16[] _bitwizardLblCharOfFaceName = new Int16[9];    //Button State Label Text font character
			private Int16[] _bitwizardOnTextCharOfFaceName = new Int16[9];   //Label State Label Text font character
			private Int16[] _bitwizardOffTextCharOfFaceName = new Int16[9];    //Button State Text font character
			private Int32 _bitwizardTouchKeyByte = 0;           //Touch and key byte
			private Int16 _bitwizardPtTopLeftX;    //Coordinate of the selection area TopLeftX(Scrren Coordinate)
			private Int16 _bitwizardPtTopLeftY;    //Coordinate of the selection area TopLeftY(Scrren Coordinate)
			private Int16 _bitwizardPtBottomRtX;   //Coordinate of the selection area BottomRtX(Scrren Coordinate)
			private Int16 _bitwizardPtBottomRtY;   //Coordinate of the selection area BottomRtX(Scrren Coordinate)
			/// <summary>
			/// The NoOf counts size the three task ID arrays in the copy constructor. The Total
			/// values are only carried across from the source there.
			/// </summary>
			private Int16 _bitwizardNoOfPressTasks = 0;         //Number of Press Tasks
			private Int16 _bitwizardNoOfPressedTasks = 0;       //Number of Pressed Tasks
			private Int16 _bitwizardNoOfReleaseTasks = 0;       //Number of Release Tasks
			private Int16 _bitwizardTotalPressTasks = 0;        //Total Number of Press Tasks
			private Int16 _bitwizardTotalPressedTasks = 0;      //Total Number of Pressed Tasks
			private Int16 _bitwizardTotalReleaseTasks = 0;      //Total Number of Release Tasks
			private Byte _bitwizardIndexSimLang = 0;            //Current language index 0 = English,1=franch,2=germany,3=italy,4=russian
			private Byte _bitwizardAdjByte = 0;                 //Not used for now. Save it. to maintain the fizeof(m_lpBitWizard)=512/
			private UInt16 _bitwizardScreenNo = 0;              //Screen number that is attached with the button
			/// <summary>
			/// Stays null until the copy constructor allocates it with exactly NoOfPressTasks
			/// entries. Slots that receive no task ID keep the default 0.
			/// </summary>
			private Int32[] _bitwizardPressTaskID = null;      //array with taskids of the press tasks
			private Int32[] _bitwizardPressedTaskID = null;    //array with taskids of the pressed tasks
			private Int32[] _bitwizardReleaseTaskID = null;    //array with taskids of the release tasks
			private string _bitwizardSimulation = "";              //This field is used to store simulation information (On or off) used for object's data
			private System.Drawing.Font _bwOnTextMappedFont;
            private System.Drawing.Font _bwOffTextMappedFont;
            private System.Drawing.Font _bwLabelTextMappedFont = null;
            private CommonConstants.LOGFONT _bwOnTextLogFont;
            private CommonConstants.LOGFONT _bwOffTextLogFont;
            private CommonConstants.LOGFONT _bwLabelTextLogFont;
            private CommonConstants.TEXTMETRIC _bwOnTextTextMetric;
            private CommonConstants.TEXTMETRIC _bwOffTextTextMetric;
            private CommonConstants.TEXTMETRIC _bwLabelTextTextMetric;
            private Boolean _bwConvertToLogFont = false;
            private Byte _bwShapeID = 0;
            private Point _bwPopupScreenTL;
            private Point _bwPopupScreenBR;
            private ArrayList _bwScreenNotDefinedList;
            /// <summary>
            /// Public and copied by reference in the copy constructor, so a copy and its source
            /// share one off-text pixel buffer.
            /// </summary>
            public byte[] _bitWizardOffTextPixelArray;
            private Color _bwOnTextTopLeftColor;
            private	Color _bwOnTextBottomRightColor;	
            private	Color _bwOnTextTopRightColor;	
            private Color _bwOnTextBottomLeftColor;	
            private Color _bwOffTextTopLeftColor;	
            private Color _bwOffTextBottomRightColor;	
            private Color _bwOffTextTopRightColor;	
            private Color _bwOffTextBottomLeftColor;	
            private Rectangle _bwInnerRect;
            private Color _bwTopLeftColor;
            private Color _bwBottomRightColor;	
            private Color _bwTopRightColor;	
            private Color _bwBottomLeftColor;	
            private int _bwTagID = 0;
            private string _strwNumber = "";
            private Byte _bwDataType = 0;
            private string _bwFileName;
			private string _bwOffFileName;
            private Picture _bwPict = null;
            private Picture _bwPictOff = null;
            private AdvancedPicture _bwAdPict = null;
            private AdvancedPicture _bwAdPictOff = null;
            private Color _bwScreenBGColor;
            private Byte _bwOnTextFrameAlignmentValue = 0;
            private Byte _bwOffTextFrameAlignmentValue = 0;

			private string _bitwizardTask = "";                    //Name of the task resides in PAC or Project file
            private String _bitwizardOnClickAction = "";
            private bool _bitwizardTransparency = false;
            private int  _Transparency_Key = 0;
            private string _bitwizardScreenName = "";
            private Boolean _bwFlag = true;
            private UInt32 _bwObjectCount = 0;
            private RectBorderStyle _bwOnTextBorder3DStyle = RectBorderStyle.Raised;
            private RectBorderStyle _bwOffTextBorder3DStyle = RectBorderStyle.None;
            private ScreenType _bwScreenType = ScreenType.Base;
            private Int16 _bwPopUpTop = 0;
            /// <summary>
            /// The popup right edge defaults to the standard popup screen width, converted to
            /// Int16. Convert.ToInt16 throws if that constant does not fit in 16 bits.
            /// </summary>
            private Int16 _bwPopUpRight = Convert.ToInt16(CommonConstants.DEFAULT_POPUP_SCREEN_WIDTH);
            private Byte _bwOnTextFrameWidth = 16;
            private FrameAlignment _bwOnTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
            private Byte _bwOffTextFrameWidth = 16;
            private FrameAlignment _bwOffTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
            private Byte _bwFrameWidth = 16;
            private FrameAlignment _bwframeAlignment = FrameAlignment.TopLeft_BottomRight;
            private int _bwTagID1 = 0;
            private int _bwTagID2 = 0;
            /// <summary>
            /// Both block sizes default to 1.
            /// </summary>
            private Int16 _bwBlockSize = 1;
            private Int16 _bwBlockSizeU = 1;
            private tagBITMAPFILEHEADER BITMAPFILEHEADER = new tagBITMAPFILEHEADER();
            private tagBITMAPINFOHEADER BITMAPINFOHEADER = new tagBITMAPINFOHEADER();
            private string _bwstrNodeName = "";
            private string _bwstrRegCoilType = "";
            private string _bwstrNewTagAddress = "";
            private string _bwstrNewTagName = "";
            private bool _bwOnTextTransperantColor = false;
            private bool _bwOffTextTransperantColor = false;
            private string _strTagName = "";
            private Color _shapeGradientFillColor = Color.Empty;
            private Color _shapeOnClickActionFillColor = Color.Empty;
            private Color _shapeMouseHoverFillColor = Color.Empty;
            private byte _ObjGradient = 0;
            private byte _ObjMouseHover = 0;
            private byte m_Text_Alignmnet = 0;
            /// <summary>
            /// Limits are kept as strings. Both constructors shown set them to "0" and "65535", the
            /// full range of an unsigned 16-bit value, and the copy constructor copies the source's
            /// strings.
            /// </summary>
            private string _bwValueMinLimit;
            private string _bwValueMaxLimit;

        #endregion

        #region "Class Properties"

        /// <summary>
        /// Packed colors as unsigned ints. The copy constructor copies the on and off text fields
        /// directly, and the gradient, click and hover colors through their properties.
        /// </summary>
        private uint _onTxtBgTrueCol;
        private uint _oFFTxtBgTrueCol;
        private uint _onTxtTrueCol;
        private uint _oFFTxtTrueCol;
        private uint _onTxtPatternTrueCol;
        private uint _oFFTxtPatternTrueCol;
        private uint _gradientTrueCol;
        private uint _onClickActionTrueCol;
        private uint _MouseHoverTrueCol;
        private string _advancedPictureBitFileName;
        private BitWizard.IsDataLoggerPresent _getHistoricaltagIdHandler;
        /// <summary>
        /// Custom accessors that replace the handler field without a lock, so concurrent
        /// subscribers do not lose each other's handlers.
        /// </summary>
        public event IsDataLoggerPresent _getHistoricaltagId
        {
            add
            {
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_Old;
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_New;
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_Cur;
                // Reads a snapshot of the current delegate list. The loop below builds the
                // combined list from that snapshot.
                IsDataLoggerPresent_Event_Old = this._getHistoricaltagIdHandler;
                do
                {
                    IsDataLoggerPresent_Event_Cur = IsDataLoggerPresent_Event_Old;
                    IsDataLoggerPresent_Event_New = (IsDataLoggerPresent)System.Delegate.Combine(IsDataLoggerPresent_Event_Cur, value);
                    // CompareExchange stores the combined list only if the field still holds the
                    // snapshot, and returns whatever was in the field. If another thread changed
                    // the field in between, the returned value differs, and the loop retries with
                    // it as the new snapshot.
                    IsDataLoggerPresent_Event_Old = System.Threading.Interlocked.CompareExchange<IsDataLoggerPresent>(ref this._getHistoricaltagIdHandler, IsDataLoggerPresent_Event_New, IsDataLoggerPresent_Event_Cur);
                }
                while ((System.Object)IsDataLoggerPresent_Event_Old != (System.Object)IsDataLoggerPresent_Event_Cur);
            }
            remove
            {
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_Old;
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_New;
                BitWizard.IsDataLoggerPresent IsDataLoggerPresent_Event_Cur;
                // Same retry pattern as add, but with Delegate.Remove. Removing a handler that is
                // not subscribed leaves the list unchanged, and the loop then ends on the first
                // pass.
                IsDataLoggerPresent_Event_Old = this._getHistoricaltagIdHandler;
                do
                {
                    IsDataLoggerPresent_Event_Cur = IsDataLoggerPresent_Event_Old;
                    IsDataLoggerPresent_Event_New = (IsDataLoggerPresent)System.Delegate.Remove(IsDataLoggerPresent_Event_Cur, value);
                    IsDataLoggerPresent_Event_Old = System.Threading.Interlocked.CompareExchange<IsDataLoggerPresent>(ref this._getHistoricaltagIdHandler, IsDataLoggerPresent_Event_New, IsDataLoggerPresent_Event_Cur);
                }
                while ((System.Object)IsDataLoggerPresent_Event_Old != (System.Object)IsDataLoggerPresent_Event_Cur);
            }
        }

        #endregion

        #region "Class functions"

        /// <summary>
        /// GDI imports for drawing pixels and copying between device contexts. SetPixel is
        /// internal, so other classes in this assembly can call it, while the rest are private to
        /// this class.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern int SetPixel(IntPtr hDC, int x, int y, int color);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, UInt32 dwRop);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Default shape: corners (0,0) and (10,10), simulation "On", placeholder image names for
        /// both states, and LOGFONT conversion turned off.
        /// </summary>
        public BitWizard()
        {
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _shapeZLevel = 0;
            _bitwizardSimulation = "On";
            // AllocateMemory runs before any field that depends on it is used. The copy
            // constructor also calls it first.
            AllocateMemory();
            _bwConvertToLogFont = false;
            _bwFileName = "NoImage.bmp";
            _bwOffFileName = "NoImage.bmp";
            this.IsShapeTransparent = false;
            _strTagName = "";
			// On factory screens, the indirect-address and touch-action tags are left unset.
			// Otherwise both start at the project's default bit tag.
			if(!CommonConstants.blIsFactoryScreen)
            {
				this.ShapeIdirectAddressTagID = CommonConstants.DefaultBitTagId;
                this.ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
			}
            // The limits start as text "0" to "65535", the same values the coordinate constructor
            // sets.
            _bwValueMinLimit = "0";
            _bwValueMaxLimit = "65535";
            this.m_Text_Alignmnet = 0;
        }

        /// <summary>
        /// Builds a shape from two corner points, typically the start and end of a drag, and
        /// allocates a pixel buffer for that area.
        /// </summary>
        public BitWizard(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;
            _bwValueMinLimit = "0";
            _bwValueMaxLimit = "65535";
            this._bitwizardSimulation = "On";
			AllocateMemory();
            _bwFileName = "NoImage.bmp";
			_bwOffFileName = "NoImage.bmp";
            // Unlike the default constructor, this one enables conversion to LOGFONT, so later
            // font handling can start from logical fonts.
            this._bwConvertToLogFont = true;
            // One byte per pixel, with both corners included. For example, TL (10,20) and BR
            // (59,39) give (39-20+1)*(59-10+1) = 20*50 = 1000 bytes. If BR is left of or above TL,
            // the size is zero or negative, and a negative size throws.
            PrizmPixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            this.IsShapeTransparent = false;
            // Counts each button made this way through _bwBitButtonObjectID.
            _bwBitButtonObjectID++;
            this._strTagName = "";
            this.m_Text_Alignmnet = 0;
        }

        /// <summary>
        /// Copy constructor used for duplicating or pasting. When
        /// CommonConstants._isCopyPasteAnotherInstance is set, it also copies image files, rewrites
        /// task tags and remaps the indirect tag so they fit the current project. It changes the
        /// source too: its IndexSimLang and image file names.
        /// </summary>
        public BitWizard(BitWizard pBitWizard)
        {
            AllocateMemory();

            // The shape ID is set before SetDefaultProperties, and assigned again later from the
            // source before the object count is incremented.
            _shapeID = pBitWizard._shapeID;			
			SetDefaultProperties();
            this.IsShapeTransparent = false;

            _onTxtBgTrueCol = pBitWizard._onTxtBgTrueCol;
            _onTxtTrueCol = pBitWizard._onTxtTrueCol;
            _onTxtPatternTrueCol = pBitWizard._onTxtPatternTrueCol;

            _oFFTxtPatternTrueCol = pBitWizard._oFFTxtPatternTrueCol;
            _oFFTxtBgTrueCol = pBitWizard._oFFTxtBgTrueCol;
            _oFFTxtTrueCol = pBitWizard._oFFTxtTrueCol;

            _shapeTL = pBitWizard.ShapeTL;
            _shapeBR = pBitWizard.ShapeBR;

			_bwConvertToLogFont = false;
			
			_bitwizardSimulation = pBitWizard.Simulation;
			_bitwizardButtonStyle = pBitWizard._bitwizardButtonStyle;
			// The language count comes from the current project's language list, not from the
			// source, so it fits the project the copy lands in.
			_bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
			_bitwizardIndexSimLang = pBitWizard.IndexSimLang;
			// When pasting from another instance, both this object and the source fall back to
			// language slot 0. The text copying below indexes by pBitWizard.IndexSimLang, so it
			// then reads slot 0 of the source.
			if (CommonConstants._isCopyPasteAnotherInstance)
			{
				_bitwizardNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
				_bitwizardIndexSimLang = 0;
				pBitWizard.IndexSimLang = 0;
			}
			this._bitwizardOnPictAddr = new Int32[9];
            this._bitwizardOffPictAddr = new Int32[9];
            pBitWizard.OnPictAddr.CopyTo(this._bitwizardOnPictAddr, 0);
            pBitWizard.OffPictAddr.CopyTo(this._bitwizardOffPictAddr, 0);
            // These three font adjust arrays are recreated empty and are not copied from the
            // source, so every slot reads 0.
            this._bitwizardLblTxtFontAdjByte = new Byte[9];
            this._bitwizardOnTxtFontAdjByte = new Byte[9];
            this._bitwizardOffTxtFontAdjByte = new Byte[9];

			_bitwizardOnTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.OnTextInfo._txtinfoLblTxtBgColIndex;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.OnTextInfo._txtinfoLblTxtPatternColIndex;
            _bitwizardOnTextInfo._txtinfoTxtColIndex = pBitWizard.OnTextInfo._txtinfoTxtColIndex;
            _bitwizardOnTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.OnTextInfo._txtinfoLblTxtPatternIndex;

			if(CommonConstants._isCopyPasteAnotherInstance)
            {
				// Only button styles of 4 and above reach the file copy below; lower styles keep
				// their file paths as they are.
				if(_bitwizardButtonStyle >= 4)
                {
					string fileName="";
					string strDesignPath="";
					string  newName="";
					string newFullfileName="";
					if(System.IO.File.Exists(pBitWizard.FileName))
                    {
						// Removes the project extension from the end of g_ProjectPath to get a
						// folder path. For example, "D:\Work\Plant.xyz" with extension ".xyz"
						// (length 4) becomes "D:\Work\Plant", and "\" is appended. This assumes
						// the path ends in that extension; a shorter path makes Remove throw.
						int nLastIdx = CommonConstants.ProjectExtension.Length ;
						string strTemp = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - nLastIdx, nLastIdx);
						strDesignPath = strTemp + "\\";
						fileName = pBitWizard.FileName.ToString();
						newName = Path.GetFileName(fileName);
						newFullfileName = Path.Combine(strDesignPath, newName);
						// Overwrites any file of the same name in the target folder. The source's
						// FileName is then pointed at the copy, so the assignment to this.FileName
						// further down picks up the new location.
						System.IO.File.Copy(pBitWizard.FileName, newFullfileName, true);
						pBitWizard.FileName = newFullfileName;
					}
					// Same copy-and-repoint steps for the off-state image.
					if (System.IO.File.Exists(pBitWizard.FileNameOff))
					{
						int nLastIdx = CommonConstants.ProjectExtension.Length;
						string strTemp = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - nLastIdx, nLastIdx);
						strDesignPath = strTemp + "\\";
						fileName = pBitWizard.FileNameOff.ToString();
						newName = Path.GetFileName(fileName);
						newFullfileName = Path.Combine(strDesignPath, newName);
						System.IO.File.Copy(pBitWizard.FileNameOff, newFullfileName, true);
						pBitWizard.FileNameOff = newFullfileName;
					}
				}
			}
		
            // A null or empty source name is skipped, so this object keeps whatever file name the
            // defaults gave it.
            if (pBitWizard.FileName != null && pBitWizard.FileName != "")
                this.FileName = pBitWizard.FileName;

            // Products that support 2 colors use Picture objects, and all others use
            // AdvancedPicture. Only the type that matches the current product is copied.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                // If a picture already exists on this object, only its names are updated.
                // Otherwise the source's picture, when present, is cloned through the Picture copy
                // constructor.
                if (this._bwPict != null)
                {
                    this._bwPict.ImageName = FileName;
                    this._bwPict.ImageNameXML = pBitWizard.Pict.ImageNameXML;
                }
                else if (pBitWizard.Pict != null)
                {
                    this._bwPict = new Picture(pBitWizard.Pict);
                }
            }
            else
            {
                // In this branch both ImageName and ImageNameXML take this object's FileName,
                // while the Picture branch takes the XML name from the source.
                if (this._bwAdPict != null)
                {
                    this._bwAdPict.ImageName = FileName;
                    this._bwAdPict.ImageNameXML = FileName;
                }
                else if (pBitWizard.AdPict != null)
                    this._bwAdPict = new AdvancedPicture(pBitWizard._bwAdPict);
            }

            // The off-state image goes through the same steps as the on-state image above, using
            // FileNameOff, PictOff and AdPictOff.
            if (pBitWizard.FileNameOff != null && pBitWizard.FileNameOff != "")
                this.FileNameOff = pBitWizard.FileNameOff;

            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (this._bwPictOff != null)
                {
                    this._bwPictOff.ImageName = FileNameOff;
                    this._bwPictOff.ImageNameXML = pBitWizard.PictOff.ImageNameXML;
                }
                else if (pBitWizard.PictOff != null)
                    this._bwPictOff = new Picture(pBitWizard.PictOff);
            }
            else
            {
                if (this._bwAdPictOff != null)
                {
                    this._bwAdPictOff.ImageName = FileNameOff;
                    this._bwAdPictOff.ImageNameXML = FileNameOff;
                }
                else if (pBitWizard.AdPictOff != null)
                    this._bwAdPictOff = new AdvancedPicture(pBitWizard.AdPictOff);
            }
            this.ShapeBrushType = pBitWizard.ShapeBrushType; 
			// The first three steps give the simulation-language slot its own array, sized from
			// the source text, and copy the characters into it. The two whole-array CopyTo calls
			// then copy every length and every inner array reference, so each slot, including that
			// one, ends up referring to the source's arrays.
			this.OnTextLength[pBitWizard.IndexSimLang] = Convert.ToByte(pBitWizard.OnTextChar[pBitWizard.IndexSimLang].Length);
			// this.IndexSimLang was taken from the source above, or both were set to 0, so this
			// index is the same slot as pBitWizard.IndexSimLang.
			this.OnTextChar[IndexSimLang] = new UInt16[OnTextLength[IndexSimLang]];
            pBitWizard.OnTextChar[pBitWizard.IndexSimLang].CopyTo(this.OnTextChar[IndexSimLang], 0);
            pBitWizard.OnTextLength.CopyTo(this.OnTextLength, 0);
            pBitWizard.OnTextChar.CopyTo(this.OnTextChar, 0);
            this.OnTextMappedFont = pBitWizard.OnTextMappedFont;
			this.OnTextBorderStyle = pBitWizard.OnTextBorderStyle;
		
			_bitwizardOffTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.OffTextInfo._txtinfoLblTxtBgColIndex;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.OffTextInfo._txtinfoLblTxtPatternColIndex;
            _bitwizardOffTextInfo._txtinfoTxtColIndex = pBitWizard.OffTextInfo._txtinfoTxtColIndex;
            _bitwizardOffTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.OffTextInfo._txtinfoLblTxtPatternIndex;

            // Off text uses the same sequence as on text: it sizes and copies the
            // simulation-language slot, then copies the length array and the inner array
            // references across all slots.
            this.OffTextLength[pBitWizard.IndexSimLang] = Convert.ToByte(pBitWizard.OffTextChar[pBitWizard.IndexSimLang].Length);
            this.OffTextChar[IndexSimLang] = new UInt16[OffTextLength[IndexSimLang]];
            pBitWizard.OffTextChar[pBitWizard.IndexSimLang].CopyTo(this.OffTextChar[IndexSimLang], 0);
            pBitWizard.OffTextLength.CopyTo(this.OffTextLength, 0);
            pBitWizard.OffTextChar.CopyTo(this.OffTextChar, 0);
            this.OffTextMappedFont = pBitWizard.OffTextMappedFont;
            this.OffTextBorderStyle = pBitWizard.OffTextBorderStyle;

			this._bitwizardLblTextInfo._txtinfoLblTxtBgColIndex = pBitWizard.LblTextInfo._txtinfoLblTxtBgColIndex;
            this._bitwizardLblTextInfo._txtinfoLblTxtPatternColIndex = pBitWizard.LblTextInfo._txtinfoLblTxtPatternColIndex;
            this._bitwizardLblTextInfo._txtinfoTxtColIndex = pBitWizard.LblTextInfo._txtinfoTxtColIndex;
            this._bitwizardLblTextInfo._txtinfoLblTxtPatternIndex = pBitWizard.LblTextInfo._txtinfoLblTxtPatternIndex;

            // Unlike the on and off text, every label slot gets a new array with the characters
            // copied in, so the copy's label text is independent of the source. Each source slot
            // must be non-null, because its Length is read.
            for (int i = 0; i < 9; i++)
            {
                this.LblTextLength[i] = pBitWizard.LblTextLength[i];
                this.LblTextChar[i] = new UInt16[pBitWizard.LblTextChar[i].Length];
                pBitWizard.LblTextChar[i].CopyTo(this.LblTextChar[i], 0);
            }
            this.LabelTextMappedFont = pBitWizard.LabelTextMappedFont;
            this.LblPosition = pBitWizard.LblPosition;
            this._bitwizardFBTag = pBitWizard.FBTag;
            // Edit and show access levels are reset to 0 for the copy, not taken from the source.
            // Border and label flags are copied.
            this._bitwizardObjProp._opAccessLevelToEdit = 0; // Access level to edit object
            this._bitwizardObjProp._opAccessLevelToShow = 0; // Access level to show (Visibility)
            this._bitwizardObjProp._opObjBorder = pBitWizard.ObjProp._opObjBorder;
            this._bitwizardObjProp._opObjLabel = pBitWizard.ObjProp._opObjLabel;
            this.OnClickAction = pBitWizard.OnClickAction;
            this.MouseHover = pBitWizard._ObjMouseHover;
            this.GradientTrueCol = pBitWizard.GradientTrueCol;
            this.OnClickActionTrueCol = pBitWizard.OnClickActionTrueCol;
            this.MouseHoverTrueCol = pBitWizard.MouseHoverTrueCol;
            this.Gradient = pBitWizard._ObjGradient;
            // Sets the object type code in the EV3 shape data: one code for a bit lamp shape and
            // another for every other shape that uses this class.
            if (this.ShapeID == Convert.ToByte(DrawingObjects.BITLAMP))
                this._shapeEV3Shape._ObjectType = 62;
            else
                this._shapeEV3Shape._ObjectType = 61;
            this.Task = pBitWizard.Task;
            this.ScreenName = pBitWizard.ScreenName;
			this.ScreenNumber = pBitWizard.ScreenNumber;
			this.Datatype = pBitWizard.Datatype;
			this.Number = pBitWizard.Number;
            _bwValueMinLimit = pBitWizard._bwValueMinLimit;
            _bwValueMaxLimit = pBitWizard._bwValueMaxLimit;
			this.ScreenBGColor = System.Drawing.Color.FromArgb(pBitWizard._bwScreenBGColor.A, pBitWizard._bwScreenBGColor);
			_shapeID = pBitWizard._shapeID;
			// The two tag IDs and the tag count apply to shapes that copy between a Prizm block
			// and a PLC block. Each direction copies its own count property, NoOfTags or
			// NoOfTagsU.
			if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
			{
				this._bwTagID1 = pBitWizard.TagID1;
				this._bwTagID2 = pBitWizard.TagID2;
				this.NoOfTags = pBitWizard.NoOfTags;
			}
			if (_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
			{
				this._bwTagID1 = pBitWizard.TagID1;
				this._bwTagID2 = pBitWizard.TagID2;
				this.NoOfTagsU = pBitWizard.NoOfTagsU;
			}
			// Counts the new object under its shape ID, which was assigned again just before this
			// call.
			IncrementObjectCount(Convert.ToByte(_shapeID));

			this.TouchKeyByte = pBitWizard.TouchKeyByte;
			this.NoOfPressTasks = pBitWizard.NoOfPressTasks;
			this.NoOfPressedTasks = pBitWizard.NoOfPressedTasks;
			this.NoOfReleaseTasks = pBitWizard.NoOfReleaseTasks;
			this.TotalPressTasks = pBitWizard.TotalPressTasks;
			this.TotalPressedTasks = pBitWizard.TotalPressedTasks;
			this.TotalReleaseTasks = pBitWizard.TotalReleaseTasks;
			// The task ID arrays are sized from the copied counts. The loops below fill each one
			// slot by slot, and a slot that finds no match keeps 0.
			this._bitwizardPressTaskID = new Int32[NoOfPressTasks];
			this._bitwizardPressedTaskID = new Int32[NoOfPressedTasks];
			this._bitwizardReleaseTaskID = new Int32[NoOfReleaseTasks];
			// In a paste from another instance, each source task ID is looked up in
			// CommonConstants.ArrCopyPasteTask. On a match, the task's two tags are remapped to
			// this project's IDs and the task is added again. If several entries match, the last
			// one added wins. Within one instance, TaskManager.CopyTask duplicates the task and
			// returns the new ID.
			for (int i = 0; i < pBitWizard.NoOfPressTasks; i++)
			{
				if (CommonConstants._isCopyPasteAnotherInstance == true)
				{
					int j = 0;
					List<Task> arrTask = CommonConstants.ArrCopyPasteTask;
					for (j = 0; j < arrTask.Count; j++)
					{
						if (Convert.ToInt32(pBitWizard._bitwizardPressTaskID[i]) == arrTask[j].TaskID)
						{
							int addedTaskID = 0;
							int tag1 = CommonConstants.GetTagID(arrTask[j].Tag1);
							int tag2 = CommonConstants.GetTagID(arrTask[j].Tag2);
							Task arrTempTask = new Task();
							arrTempTask = arrTask[j];
							arrTempTask.Tag1 = tag1;
							arrTempTask.Tag2 = tag2;
							// Recipe block copy tasks (CopyRecipeToPLCBlock, CopyPLCBlockToRecipe) are added only when both remapped tags have
							// _TagBy == 1. Otherwise the slot stays 0.
							if (arrTempTask.TaskCode == (short)TaskCode.CopyRecipeToPLCBlock || arrTempTask.TaskCode == (short)TaskCode.CopyPLCBlockToRecipe)
							{
								CommonConstants.Prizm3TagStructure tg3Tag1 = new CommonConstants.Prizm3TagStructure();
								CommonConstants.Prizm3TagStructure tg3Tag2 = new CommonConstants.Prizm3TagStructure();
								tg3Tag1 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1);
								tg3Tag2 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2);
								if ((tg3Tag1._TagBy == 1) && (tg3Tag2._TagBy == 1))
								{
									addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
									_bitwizardPressTaskID[i] = addedTaskID;
								}
							}
							else
							{
								addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
								_bitwizardPressTaskID[i] = addedTaskID;
							}
						}
					}
				}
				else
				{
					this._bitwizardPressTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(pBitWizard._bitwizardPressTaskID[i]));
				}
			}
			for (int i = 0; i < pBitWizard.NoOfPressedTasks; i++)
			{
				if (CommonConstants._isCopyPasteAnotherInstance == true)
				{
					int j = 0;
					List<Task> arrTask = CommonConstants.ArrCopyPasteTask;
					for (j = 0; j < arrTask.Count; j++)
					{
						if (Convert.ToInt32(pBitWizard._bitwizardPressedTaskID[i]) == arrTask[j].TaskID)
						{
							int addedTaskID = 0;
							int tag1 = CommonConstants.GetTagID(arrTask[j].Tag1);
							int tag2 = CommonConstants.GetTagID(arrTask[j].Tag2);
							Task arrTempTask = new Task();
							arrTempTask = arrTask[j];
							arrTempTask.Tag1 = tag1;
							arrTempTask.Tag2 = tag2;
							// The recipe block copy rule from the press loop applies here too:
							// both remapped tags must have _TagBy equal to 1, or the slot stays 0.
							if (arrTempTask.TaskCode == (short)TaskCode.CopyRecipeToPLCBlock || arrTempTask.TaskCode == (short)TaskCode.CopyPLCBlockToRecipe)
							{
								CommonConstants.Prizm3TagStructure tg3Tag1 = new CommonConstants.Prizm3TagStructure();
								CommonConstants.Prizm3TagStructure tg3Tag2 = new CommonConstants.Prizm3TagStructure();
								tg3Tag1 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1);
								tg3Tag2 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2);
								if ((tg3Tag1._TagBy == 1) && (tg3Tag2._TagBy == 1))
								{
									addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
									_bitwizardPressedTaskID[i] = addedTaskID;
								}
							}
							else
							{
								addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
								_bitwizardPressedTaskID[i] = addedTaskID;
							}
						}
					}
				}
				else
				{
					this._bitwizardPressedTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(pBitWizard._bitwizardPressedTaskID[i]));
				}
			}
			for (int i = 0; i < pBitWizard.NoOfReleaseTasks; i++)
			{
				if (CommonConstants._isCopyPasteAnotherInstance == true)
				{
					int j = 0;
					List<Task> arrTask = CommonConstants.ArrCopyPasteTask;
					for (j = 0; j < arrTask.Count; j++)
					{
						if (Convert.ToInt32(pBitWizard._bitwizardReleaseTaskID[i]) == arrTask[j].TaskID)
						{
							int addedTaskID = 0;
							int tag1 = CommonConstants.GetTagID(arrTask[j].Tag1);
							int tag2 = CommonConstants.GetTagID(arrTask[j].Tag2);
							Task arrTempTask = new Task();
							arrTempTask = arrTask[j];
							arrTempTask.Tag1 = tag1;
							arrTempTask.Tag2 = tag2;
							// The same recipe block copy rule applies to release tasks.
							if (arrTempTask.TaskCode == (short)TaskCode.CopyRecipeToPLCBlock || arrTempTask.TaskCode == (short)TaskCode.CopyPLCBlockToRecipe)
							{
								CommonConstants.Prizm3TagStructure tg3Tag1 = new CommonConstants.Prizm3TagStructure();
								CommonConstants.Prizm3TagStructure tg3Tag2 = new CommonConstants.Prizm3TagStructure();
								tg3Tag1 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag1);
								tg3Tag2 = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tag2);
								if ((tg3Tag1._TagBy == 1) && (tg3Tag2._TagBy == 1))
								{
									addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
									_bitwizardReleaseTaskID[i] = addedTaskID;
								}
							}
							else
							{
								addedTaskID = TaskManager.CopyObjectTaskAddition(arrTempTask);
								_bitwizardReleaseTaskID[i] = addedTaskID;
							}
						}
					}
				}
				else
				{
					this._bitwizardReleaseTaskID[i] = TaskManager.CopyTask(Convert.ToInt32(pBitWizard._bitwizardReleaseTaskID[i]));
				}
			}
            // The indirect-address tag is copied as is. In a paste from another instance, it is
            // then mapped to the matching tag ID in this project.
            this.ShapeIdirectAddressTagID = pBitWizard.ShapeIdirectAddressTagID;
			if (CommonConstants._isCopyPasteAnotherInstance == true)
			{
				int tagID = CommonConstants.GetTagID(this.ShapeIdirectAddressTagID);
				this.ShapeIdirectAddressTagID = tagID;
			}

            // Allocated again for the copied corners, with the same one-byte-per-pixel size as in
            // the coordinate constructor. For example, corners (0,0) and (99,49) give 50*100 =
            // 5000 bytes.
            PrizmPixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            _bwOnTextTopLeftColor = pBitWizard._bwOnTextTopLeftColor;
            _bwOnTextTopRightColor = pBitWizard._bwOnTextTopRightColor;
            _bwOffTextTopLeftColor = pBitWizard._bwOffTextTopLeftColor;
            _bwOffTextTopRightColor = pBitWizard._bwOffTextTopRightColor;
            _bwOnTextBottomLeftColor = pBitWizard._bwOnTextBottomLeftColor;
            _bwOnTextBottomRightColor = pBitWizard._bwOnTextBottomRightColor;
            _bwOffTextBottomLeftColor = pBitWizard._bwOffTextBottomLeftColor;
            _bwOffTextBottomRightColor = pBitWizard._bwOffTextBottomRightColor;
            _bwBottomLeftColor = pBitWizard._bwBottomLeftColor;
            _bwBottomRightColor = pBitWizard._bwBottomRightColor;
            _bwOffTextFrameWidth = pBitWizard.OffTextFrameWidth;
            _bwOnTextFrameWidth = pBitWizard.OnTextFrameWidth;
            _bwOffTextFrameAlignment = pBitWizard._bwOffTextFrameAlignment;
            _bwOnTextFrameAlignment = pBitWizard._bwOnTextFrameAlignment;
            this._shapeLineColor = pBitWizard._shapeLineColor;
            // Both pixel arrays are assigned by reference, so the copy and its source share these
            // buffers until one of them is reassigned.
            this._rectanglePixelArray = pBitWizard._rectanglePixelArray;
			this._bitWizardOffTextPixelArray = pBitWizard._bitWizardOffTextPixelArray;
            this.m_Text_Alignmnet = pBitWizard.m_Text_Alignmnet;
            this._bwFlag = true;
            // Animation settings come from the source through SetAnimation, after the geometry and
            // colors have been set.
            this.SetAnimation(pBitWizard);
            this._strTagName = pBitWizard._strTagName;
            this.TaskArrayIndexTagA = pBitWizard.TaskArrayIndexTagA;
            _bitwizardTransparency = pBitWizard._bitwizardTransparency;
        }

        #endregion
    }
}
