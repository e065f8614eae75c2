/*
 * Defines a serializable rectangular word-button shape whose state is held in parallel arrays: 128
 * slots of per-state text, file names, colours and task lists, plus a separate label with nine
 * language entries. The parameterless constructor sets only the shape bounds, colour defaults and
 * file-name slots, and leaves the text and label arrays unallocated. The sized constructor also
 * builds the pixel buffer, fills every text slot with "Word Button" and every label entry with
 * "Label", and maps the label font. Subscribers to _getHistoricaltagId supply the value that
 * GetDataLoggerSetting returns.
 */
using System;
using System.Drawing;

namespace ClassList
{
	[Serializable]
	public partial class WordWizard : Rectangular
	{
		private byte _wwLblPos;

		private CommonProperties _wwComProp;

		private int[,] _wwPictStateButtonAddr;

		private int[] _wwPictAddr;

		private ushort[] _wwLowLimit;

		private ushort[] _wwHighLimit;

		private byte[] _wwBtnStyle;

		private byte[] _wwTextCol;

		private bool[] _wwTextCheck;

		private byte[] _wwTextBGColor;

		private CommonConstants.FontInfo[] _wwTextFont;

		private short[][] _wwTextCharOfFaceName;

		private byte[,] _wwTextLength;

		private ushort[][][] _wwTextChar;

		private byte _wwLabelTextColor;

		private byte _wwLabelBGColor;

		private CommonConstants.FontInfo _wwLabelFont;

		private short[] _wwLabelCharOfFaceName;

		private byte[] _wwLabelTextLength;

		private ushort[][] _wwLabelTextChar;

		private byte _wwALtoShow;

		private byte _wwALtoEdit;

		private byte _wwCurrState;

		private byte _wwIndexSimLang;

		private CommonConstants.TaskListInfo4AS _wwTL4AS;

		private CommonConstants.CondTaskInfo _wwCondTL;

		private CommonConstants.TaskListInfo4ES[] _wwTL4ES;

		private Font[] _wwTextMappedFont;

		private Font _wwLabelTextMappedFont;

		private CommonConstants.LOGFONT _wwTextLogFont;

		private CommonConstants.LOGFONT _wwLabelTextLogFont;

		private CommonConstants.TEXTMETRIC _wwTextTextMetric;

		private CommonConstants.TEXTMETRIC _wwLabelTextTextMetric;

		private bool _wwConvertToLogFont;

		private byte _wwShapeID;

		private int[][] _wwPressTaskID;

		private int[][] _wwPressedTaskID;

		private int[][] _wwReleaseTaskID;

		private RectBorderStyle[] _wwBorder3DStyle;

		private byte[] _wwTopLeftColor;

		private byte[] _wwTopRightColor;

		private byte[] _wwBottamLeftColor;

		private byte[] _wwBottamRightColor;

		private byte[] _wwTextTopLeftColor;

		private byte[] _wwTextTopRightColor;

		private byte[] _wwTextBottamRightColor;

		private byte[] _wwTextBottamLeftColor;

		private byte[] _wwBorderColor;

		private byte[,] _wwRectangularPixelArray;

		private Picture _wwPict;

		private AdvancedPicture _wwAddPict;

		private byte btTextButtonStyle;

		private string[] _wwFileName;

		private string[] _wwFileNameXML;

		private string[] _wwPicFileName;

		private FrameAlignment[] _wwFrameAllignment;

		private Rectangle _wwInnerRectangle;

		private CommonProperties _wizardObjProp;

		private string _advancedPictureWordFileName;

		private byte[] _wwGraditentColor;

		private byte[] _wwOnClickActionColor;

		private byte[] _wwMouseHoverColor;

		private bool[] _wwGradientCheck;

		private string[] _wwOnClickActionCheck;

		private bool[] _wwMouseHoverCheck;

		private byte[] _wwFrameWidth;

		private byte[] _wwFrameAllignmentValue;

		private bool _wwTransparency = false;

		private int _Transparency_Key = 0;

		private uint _wwObjectCount = 0u;

		private bool _wwFlag = true;

		private Color _shapeGradientFillColor = Color.Empty;

		private Color _shapeOnClickActionFillColor = Color.Empty;

		private Color _shapeMouseHoverFillColor = Color.Empty;

		private RectBorderStyle _wwLabelBorder3DStyle = RectBorderStyle.Raised;

		private byte m_Text_Alignmnet = 0;

		private IsDataLoggerPresent _historicalTagIdHandler;

		/// <summary>
		/// The accessors update the delegate field without a lock, so that concurrent add and
		/// remove calls do not lose each other's subscriptions.
		/// </summary>
		public event IsDataLoggerPresent _getHistoricaltagId
		{
			add
			{
				IsDataLoggerPresent isDataLoggerPresent = _historicalTagIdHandler;
				IsDataLoggerPresent isDataLoggerPresent2;
				do
				{
					isDataLoggerPresent2 = isDataLoggerPresent;
					// Delegate.Combine builds a new invocation list from the snapshot.
					// CompareExchange stores it only if the field still holds that snapshot, and
					// otherwise returns the newer value so the loop retries with it.
					IsDataLoggerPresent value2 = (IsDataLoggerPresent)Delegate.Combine(isDataLoggerPresent2, value);
					isDataLoggerPresent = System.Threading.Interlocked.CompareExchange(ref _historicalTagIdHandler, value2, isDataLoggerPresent2);
				}
				while ((object)isDataLoggerPresent != isDataLoggerPresent2);
			}
			remove
			{
				IsDataLoggerPresent isDataLoggerPresent = _historicalTagIdHandler;
				IsDataLoggerPresent isDataLoggerPresent2;
				do
				{
					isDataLoggerPresent2 = isDataLoggerPresent;
					// Works like add, but uses Delegate.Remove. Removing a handler that was never
					// added leaves the list unchanged, so the loop exits after one pass.
					IsDataLoggerPresent value2 = (IsDataLoggerPresent)Delegate.Remove(isDataLoggerPresent2, value);
					isDataLoggerPresent = System.Threading.Interlocked.CompareExchange(ref _historicalTagIdHandler, value2, isDataLoggerPresent2);
				}
				while ((object)isDataLoggerPresent != isDataLoggerPresent2);
			}
		}

		/// <summary>
		/// Raises _getHistoricaltagId: the number the screen returns for the data logger setup
		/// (0 when nothing is subscribed).
		/// </summary>
		private int GetDataLoggerSetting()
		{
			// The field is copied to a local first, so a concurrent remove cannot set it to null
			// between the check and the call. With several subscribers, the multicast call returns
			// the last handler's value.
			IsDataLoggerPresent handler = _historicalTagIdHandler;
			return handler == null ? 0 : handler();
		}

		private uint _wwLableBgTrueCol;

		private uint _wwLableTxtTrueCol;

		private uint[] _wbStateTextTrueColor;

		private uint[] _wbStateTextTrueBackgroundColor;

		private uint[] _gradientTrueCol;

		private uint[] _onClickActionTrueCol;

		private uint[] _MouseHoverTrueCol;

		/// <summary>
		/// The shape defaults to bounds (0,0)-(10,10) and _wwConvertToLogFont is false. The
		/// TextChar, TextLength and label arrays are left null here.
		/// </summary>
		public WordWizard()
		{
			_shapeTL.X = 0;
			_shapeTL.Y = 0;
			_shapeBR.X = 10;
			_shapeBR.Y = 10;
			_shapeZLevel = 0;
			_wwConvertToLogFont = false;
			_wwComProp = default(CommonProperties);
			_wwTL4AS = default(CommonConstants.TaskListInfo4AS);
			_wwCondTL = default(CommonConstants.CondTaskInfo);
			_wwTextLogFont = new CommonConstants.LOGFONT();
			_wwLabelTextLogFont = new CommonConstants.LOGFONT();
			_wwTextTextMetric = new CommonConstants.TEXTMETRIC();
			_wwLabelTextTextMetric = new CommonConstants.TEXTMETRIC();
			// The indirect task address always gets six bytes, zero-filled.
			_wwCondTL.btIndirectAddrOfTask = new byte[6];
			_wwRectangularPixelArray = new byte[1, 1];
			_wwTextBottamLeftColor = new byte[1];
			_wwTextBottamRightColor = new byte[1];
			_wwTextTopLeftColor = new byte[1];
			_wwTextTopRightColor = new byte[1];
			_wwBottamLeftColor = new byte[1];
			_wwBottamRightColor = new byte[1];
			_wwBorderColor = new byte[1];
			_wwTopLeftColor = new byte[1];
			_wwTopRightColor = new byte[1];
			_wwFrameWidth = new byte[1];
			// The only frame-width slot starts at 16.
			_wwFrameWidth[0] = 16;
			// Each of the three file-name tables has 128 slots. Only slot 0 gets the "NoImage.bmp"
			// default, and the other slots stay null.
			_wwFileName = new string[128];
			_wwFileNameXML = new string[128];
			_wwPicFileName = new string[128];
			_wwPicFileName[0] = "NoImage.bmp";
			_wwFileName[0] = "NoImage.bmp";
			_wwFrameAllignment = new FrameAlignment[1];
			// Each colour is an index into the product palette, chosen by
			// GetInitializationColorIndex from the palette length and a requested value (70, 255
			// or 0). Convert.ToByte throws OverflowException if the returned index exceeds 255.
			_wwTextTopLeftColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
			_wwTextTopRightColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
			_wwTextBottamLeftColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), byte.MaxValue));
			_wwTextBottamRightColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), byte.MaxValue));
			_wwBorderColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
			base.IsShapeTransparent = false;
			_wwFrameAllignmentValue = new byte[1];
			// The default register tag becomes the indirect address only outside factory screens.
			// On factory screens the inherited value is kept.
			if (!CommonConstants.blIsFactoryScreen)
			{
				base.ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
			}
			m_Text_Alignmnet = 0;
		}

		/// <summary>
		/// Unlike the default constructor, this one sets _wwConvertToLogFont to true and allocates
		/// all text and label storage. It counts the new object and maps the label font.
		/// </summary>
		public WordWizard(int pStartX, int pStartY, int pEndX, int pEndY)
		{
			// The text tables are 128 slots by 9 entries. The loop after SetDefaultProperties
			// indexes _wwTextChar[k][i] and _wwTextLength[k, i] over that range, so those fields
			// must be allocated at these sizes by then.
			TextChar = new ushort[128][][];
			TextLength = new byte[128, 9];
			_wwLabelTextChar = new ushort[9][];
			_wwLabelTextLength = new byte[9];
			_shapeTL.X = pStartX;
			_shapeTL.Y = pStartY;
			_shapeBR.X = pEndX;
			_shapeBR.Y = pEndY;
			_wwConvertToLogFont = true;
			_wwComProp = default(CommonProperties);
			_wwTL4AS = default(CommonConstants.TaskListInfo4AS);
			_wwCondTL = default(CommonConstants.CondTaskInfo);
			_wwTextLogFont = new CommonConstants.LOGFONT();
			_wwLabelTextLogFont = new CommonConstants.LOGFONT();
			_wwTextTextMetric = new CommonConstants.TEXTMETRIC();
			_wwLabelTextTextMetric = new CommonConstants.TEXTMETRIC();
			_wwCondTL.btIndirectAddrOfTask = new byte[6];
			_wwFrameAllignment = new FrameAlignment[1];
			_wwFrameWidth = new byte[1];
			_wwFrameWidth[0] = 16;
			_wwFileName = new string[128];
			_wwFileNameXML = new string[128];
			_wwPicFileName = new string[128];
			_wwPicFileName[0] = "NoImage.bmp";
			_wwFileName[0] = "NoImage.bmp";
			_wwTextBottamLeftColor = new byte[1];
			_wwTextBottamRightColor = new byte[1];
			_wwTextTopLeftColor = new byte[1];
			_wwTextTopRightColor = new byte[1];
			_wwBorderColor = new byte[1];
			_wwRectangularPixelArray = new byte[1, 1];
			// The bounds are inclusive, so the buffer holds (height + 1) * (width + 1) bytes. For
			// example, (0,0)-(10,10) gives 11 * 11 = 121. The end point must not lie left of or
			// above the start, or the computed size goes negative and the allocation throws.
			_rectanglePixelArray = new byte[(base.ShapeBR.Y - base.ShapeTL.Y + 1) * (base.ShapeBR.X - base.ShapeTL.X + 1)];
			// Both object counters increase once for each shape built with this constructor.
			_bitmapObjectID++;
			_wwWordButtonObjectID++;
			for (int i = 0; i < 9; i++)
			{
				// "Label" is 5 characters, so each of the nine label entries gets a 5-element
				// ushort array holding its UTF-16 code units.
				_wwLabelTextLength[i] = Convert.ToByte("Label".Length);
				_wwLabelTextChar[i] = new ushort[_wwLabelTextLength[i]];
				CommonConstants.StringToUShortArray("Label", _wwLabelTextChar[i]);
			}
			for (int j = 0; j < 128; j++)
			{
				// Each of the 128 text slots gets nine inner entries. Their arrays are filled in
				// after SetDefaultProperties.
				TextChar[j] = new ushort[9][];
			}
			_wwTextTopLeftColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
			_wwTextTopRightColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 70));
			_wwTextBottamLeftColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), byte.MaxValue));
			_wwTextBottamRightColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), byte.MaxValue));
			_wwBorderColor[0] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
			// SetDefaultProperties runs after the border colours are set and before the text is
			// filled. Any text it assigns is overwritten by the loop below.
			SetDefaultProperties();
			for (int k = 0; k < 128; k++)
			{
				for (int i = 0; i < 9; i++)
				{
					// "Word Button" is 11 characters, so all 128 * 9 = 1152 entries get an
					// 11-element code-unit array.
					_wwTextLength[k, i] = Convert.ToByte("Word Button".Length);
					_wwTextChar[k][i] = new ushort[_wwTextLength[k, i]];
					CommonConstants.StringToUShortArray("Word Button", _wwTextChar[k][i]);
				}
			}
			CommonConstants.SetTTFFontInfo(ref _wwLabelFont);
			// The face-name buffer is sized from the font's _fLenOfFaceName, which SetTTFFontInfo
			// fills in just before. That is why it must be sized after that call.
			Array.Resize(ref _wwLabelCharOfFaceName, (int)_wwLabelFont._fLenOfFaceName);
			CommonConstants.StringToShortArray("Arial", _wwLabelCharOfFaceName);
			// The mapped label font is built only after the face-name buffer has been filled,
			// because the conversion reads LabelCharOfFaceName.
			_wwLabelTextMappedFont = CommonConstants.ConvertLogFontToFont(_wwLabelTextLogFont, ref _wwLabelFont, LabelCharOfFaceName);
			// The label background and text colours also come from the palette, using requested
			// values 26 and 0.
			_wwLabelBGColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
			_wwLabelTextColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
			_wwFrameAllignmentValue = new byte[1];
			base.IsShapeTransparent = false;
			m_Text_Alignmnet = 0;
		}
	}
}
