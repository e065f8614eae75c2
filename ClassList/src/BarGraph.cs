/*
 * Holds a multi-bar graph screen object: per-bar tag, value range, colour and rectangle data in
 * parallel arrays, plus Y-axis settings, a per-language object label and per-bar X-axis label
 * text. SetDefaultProperties builds every array and default value, and each constructor and
 * ReadInfo call it before filling in their own values. Read parses the binary project layout in a
 * fixed order (animation, indirect-address tag, then ReadInfo with its helpers ReadLabelTextInfo
 * and ReadLabelX), and Write emits animation, tag and WriteInfo in that same order. The copy
 * constructor clones another instance, and convertApplication resets listed tags and rescales the
 * label font for a new screen resolution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
namespace ClassList
{
	[Serializable]
	public partial class BarGraph : ClassList.Rectangular
	{
		/// <summary>
		/// Six indirect-address bytes per bar, one row per bar index; GetIndirectAddBytes copies a
		/// row out and ReadInfo fills rows straight from the stream.
		/// </summary>
		private byte[,] _bargraphIndirectTagAddress;

		/// <summary>
		/// Language count; ReadInfo reads it as a 16-bit word and uses it to bound the
		/// picture-address, label-text and axis-text loops.
		/// </summary>
		private short _bargraphNoofLang;

		/// <summary>
		/// Picture address from the stream; ReadInfo reads one per language and keeps the last, and
		/// Read seeks to it.
		/// </summary>
		private int _bargraphPictAdd;

		/// <summary>
		/// Number of bars in use; loops over the per-bar arrays stop here even when the arrays hold
		/// more slots.
		/// </summary>
		private byte _bargraphNoofBar;

		private int[] _bargraphNodePort;

		private int[] _bargraphSizeCode;

		private int[] _bargraphActAdd;

		private int[] _bargraphBitNo;

		private int[] _bargraphreserved;

		/// <summary>
		/// Per-bar value range, decoded as float, signed or unsigned according to
		/// _bargraphDataType.
		/// </summary>
		private float[] _bargraphMinTagValue;

		private float[] _bargraphMaxTagValue;

		private int[] _bargraphTagid;

		private int[] _bargraphFillColorIndex;

		private int[] _bargraphBarLineColorIndex;

		/// <summary>
		/// Per-bar rectangle corners, each read as a 16-bit word in ReadInfo.
		/// </summary>
		private short[] _bargraphTopLeftX;

		private short[] _bargraphTopLeftY;

		private short[] _bargraphBottomRightX;

		private short[] _bargraphBottomRightY;

		/// <summary>
		/// Y-axis range, encoded in the stream the same way as the per-bar ranges.
		/// </summary>
		private float _bargraphMinValY;

		private float _bargraphMaxValY;

		private int SideGap = 28;

		private int _bargraphNoOfBytesOfTag = 2;

		private int _bargraphTotalByte = 0;

		private int _bargraphLabelHeight = 20;

		private int tx1;

		private int ty1;

		private int tx2;

		private int ty2;

		private byte _bargraphBGColor;

		private byte _bargraphBorder;

		/// <summary>
		/// Bar style; ReadInfo swaps the stored codes in pairs, 0 with 2 and 1 with 3.
		/// </summary>
		private byte _bargraphStyle;

		private int _bargraphBargapWidth;

		private int _bargraphBarWidth;

		private byte _bargraphMinorDivY;

		private byte _bargraphMajorDivY;

		private int _bargraphObjLabelCheck;

		private int _bargraphYaxisLblCheck;

		private byte _bargraphYaxisDisplayCheck;

		private byte _bargraphYaxisDivisionCheck;

		/// <summary>
		/// Language slot used by the copy constructor to size and copy the label text first.
		/// </summary>
		private int _bargraphSimulationIndex;

		private byte _bargraphYaxisColor;

		private byte _bargraphYaxisLblTextColor;

		private byte _bargraphYaxisLblTextbgColor;

		private int _bargraphTextLen;

		private int _bargraphLengthLabelText;

		/// <summary>
		/// Per-bar flag; 1 means the stream carries X-axis label colour and text for that bar.
		/// </summary>
		private byte[] _bargraphXaxisLblCheck;

		private int[] _bargraphLabelXTextIndex;

		private int _bargraphLabelXTextbgColor;

		private int _bargraphTextLengthX;

		private string[] _bargraphYaxisLabelText;

		private string _bargraphLableFontFace;

		private string _bargraphLableText;

		private string _bargraphbarname = "Bar1";

		/// <summary>
		/// X-axis label text indexed [bar][language], with nine language slots per bar.
		/// </summary>
		private string[][] _bargraphTextX;

		private Point _initTopLeft;

		private Point _initBottomRight;

		/// <summary>
		/// Value encoding for ranges: 4 is a float pair, 1 is signed 32-bit, anything else is
		/// unsigned 32-bit.
		/// </summary>
		private byte _bargraphDataType;

		/// <summary>
		/// Value 1 means the stream carries a Y-axis block after the object label.
		/// </summary>
		private byte _bargraphAxis = 1;

		private byte[] _bargraphBarLabelBackColor;

		private byte _bargraphLblPosition;

		private byte _bargraphLabelColorIndex;
		private byte _bargraphLabelBackColor;
		private byte[] _bargraphLabelTextLength;

		/// <summary>
		/// Object label text per language, held as UTF-16 code units with the lengths in
		/// _bargraphLabelTextLength.
		/// </summary>
		private ushort[][] _bargraphLabelTextChar;

		private Font _bargraphLblMappedFont;

		private CommonConstants.LOGFONT _bargraphLblLogFont;

		private CommonConstants.TEXTMETRIC _bargraphLblTextMetric;

		private CommonConstants.FontInfo _bargraphLblFontInfo;

		private short[] _bargraphLblCharOfFaceName;

		private bool _bargraphLblConvertToLogFont;

		private short[] _bargraphLblFaceName;

		/// <summary>
		/// Set in every constructor from the incremented _bargraphObjectID, so each new instance
		/// advances that counter.
		/// </summary>
		private uint _bargraphObjectCount = 0U;

		private int tempYSideGap = 0;

		private int tempXSideGap = 0;

		/// <summary>
		/// A UnicodeEncoding despite the name; it decodes each 2-byte unit of axis and X-label text
		/// as UTF-16.
		/// </summary>
		private UnicodeEncoding ascii = new UnicodeEncoding();

		private ASCIIEncoding asciiencoding = new ASCIIEncoding();

		private byte[] btindirectaddresstag = new byte[6];

		private bool _bargraphFlag;

		/// <summary>
		/// Per-bar simulation value, 50 by default.
		/// </summary>
		private double[] _bargraphSimulation;

		private int _bargraphSelectedBar;

		/// <summary>
		/// Builds a 25x25 graph at the origin. SetDefaultProperties runs after the raw field values
		/// are set, so colour fields such as the Y-axis label background set to 26 here are
		/// replaced by palette-mapped indices.
		/// </summary>
		public BarGraph()
		{
			tempXSideGap = 0;
			tempYSideGap = 0;
			_bargraphTotalByte = 0;
			_bargraphNoOfBytesOfTag = 2;
			SideGap = 28;
			_shapeTL.X = 0;
			_shapeTL.Y = 0;
			_shapeBR.X = 25;
			_shapeBR.Y = 25;
			_bargraphYaxisLblTextColor = 0;
			_bargraphYaxisLblTextbgColor = 26;
			_bargraphTextLen = 0;
			_bargraphbarname = "Bar1";
			_shapeID = DrawingObjects.MULTIPLEBARGRAPH;
			ShapeName = CommonConstants.StrMultibargraph;
			_shapeEV3Shape._ObjectType = Convert.ToByte(66);
			_initTopLeft.X = _shapeTL.X;
			_initTopLeft.Y = _shapeTL.Y;
			_initBottomRight.X = _shapeBR.X;
			_initBottomRight.Y = _shapeBR.Y;
			// Each constructor bumps the shared counter and keeps the new value as this object's
			// count.
			_bargraphObjectCount = (_bargraphObjectID += 1u);
			_bargraphAxis = 1;
			_bargraphStyle = 0;
			_shapeLineWidth = 1;
			_bargraphYaxisDisplayCheck = 1;
			_bargraphLblConvertToLogFont = false;
			_bargraphLblLogFont = new CommonConstants.LOGFONT();
			_bargraphLblTextMetric = new CommonConstants.TEXTMETRIC();
			SetDefaultProperties();
			IsShapeTransparent = false;
			// Outside a factory screen the indirect-address and show/hide tags start at the
			// default register tag.
			if (!CommonConstants.blIsFactoryScreen)
			{
				ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
				ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
			}
		}

		/// <summary>
		/// Builds a graph spanning the given corners, with the object label set to use logical-font
		/// conversion.
		/// </summary>
		public BarGraph(int startX, int startY, int endX, int endY)
		{
			tempXSideGap = 0;
			tempYSideGap = 0;
			_bargraphTotalByte = 0;
			_bargraphNoOfBytesOfTag = 2;
			SideGap = 28;
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			_shapeZLevel = 0;
			_shapeID = DrawingObjects.MULTIPLEBARGRAPH;
			ShapeName = CommonConstants.StrMultibargraph;
			// Object size is the marshalled size of _shapeEV3Shape plus the indirect-address tag
			// length; Convert.ToByte throws OverflowException if the sum passes 255.
			_shapeEV3Shape._ScreenObjectSize = _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length);
			_shapeEV3Shape._ObjectType = Convert.ToByte(66);
			_initTopLeft.X = _shapeTL.X;
			_initTopLeft.Y = _shapeTL.Y;
			_initBottomRight.X = _shapeBR.X;
			_initBottomRight.Y = _shapeBR.Y;
			_bargraphObjectCount = (_bargraphObjectID += 1u);
			_bargraphLblConvertToLogFont = true;
			_bargraphLblLogFont = new CommonConstants.LOGFONT();
			_bargraphLblTextMetric = new CommonConstants.TEXTMETRIC();
			SetDefaultProperties();
			// Corners are inclusive, so 0,0 to 9,4 needs (4-0+1)*(9-0+1) = 50 pixel bytes.
			_rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
			IsShapeTransparent = false;
		}

		/// <summary>
		/// Copies pB into a new instance. SetDefaultProperties runs first, then the per-bar arrays
		/// are reallocated at exactly pB's bar count, so the copy's arrays hold only the bars in
		/// use rather than the default capacity.
		/// </summary>
		public BarGraph(BarGraph pB)
		{
			SetDefaultProperties();
			_shapeTL.X = pB._shapeTL.X;
			_shapeTL.Y = pB._shapeTL.Y;
			_shapeBR.X = pB._shapeBR.X;
			_shapeBR.Y = pB._shapeBR.Y;
			_shapeZLevel = 0;
			_shapeLineWidth = 1;
			tempXSideGap = pB.tempXSideGap;
			tempYSideGap = pB.tempYSideGap;
			_shapeID = DrawingObjects.MULTIPLEBARGRAPH;
			ShapeName = CommonConstants.StrMultibargraph;
			_shapeEV3Shape._ObjectType = Convert.ToByte(66);
			_initTopLeft.X = _shapeTL.X;
			_initTopLeft.Y = _shapeTL.Y;
			_initBottomRight.X = _shapeBR.X;
			_initBottomRight.Y = _shapeBR.Y;
			_rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
			_bargraphObjectCount = (_bargraphObjectID += 1u);
			_bargraphLblLogFont = new CommonConstants.LOGFONT();
			_bargraphLblTextMetric = new CommonConstants.TEXTMETRIC();
			_bargraphObjLabelCheck = pB._bargraphObjLabelCheck;
			this.LabelPosition = pB.LabelPosition;
			_bargraphNoofLang = pB._bargraphNoofLang;
			_bargraphPictAdd = pB._bargraphPictAdd;
			_bargraphNoofBar = pB._bargraphNoofBar;
			// These sizes assume pB's per-bar arrays hold at least _bargraphNoofBar entries; a
			// shorter source array throws IndexOutOfRangeException in the loops below.
			_bargraphIndirectTagAddress = new byte[_bargraphNoofBar, 6];
			_bargraphNodePort = new int[_bargraphNoofBar];
			_bargraphSizeCode = new int[_bargraphNoofBar];
			_bargraphActAdd = new int[_bargraphNoofBar];
			_bargraphBitNo = new int[_bargraphNoofBar];
			_bargraphreserved = new int[_bargraphNoofBar];
			_bargraphMinTagValue = new float[_bargraphNoofBar];
			_bargraphMaxTagValue = new float[_bargraphNoofBar];
			_bargraphTagid = new int[_bargraphNoofBar];
			_bargraphFillColorIndex = new int[_bargraphNoofBar];
			_bargraphBarLineColorIndex = new int[_bargraphNoofBar];
			_bargraphTopLeftX = new short[_bargraphNoofBar];
			_bargraphTopLeftY = new short[_bargraphNoofBar];
			_bargraphBottomRightX = new short[_bargraphNoofBar];
			_bargraphBottomRightY = new short[_bargraphNoofBar];
			_bargraphTextX = new string[_bargraphNoofBar][];
			_bargraphLabelXTextIndex = new int[_bargraphNoofBar];
			_bargraphXaxisLblCheck = new byte[_bargraphNoofBar];
			_bargraphBarLabelBackColor = new byte[_bargraphNoofBar];
			_bargraphLblCharOfFaceName = new short[9];
			_bargraphLabelTextLength = new byte[9];
			_bargraphLabelTextChar = new ushort[9][];
			_bargraphFlag = pB._bargraphFlag;
			_shapeDrawFlag = pB._shapeDrawFlag;
			int num;
			for (num = 0; num < _bargraphNoofBar; num++)
			{
				for (int num2 = 0; num2 < 6; num2++)
				{
					_bargraphIndirectTagAddress[num, num2] = pB._bargraphIndirectTagAddress[num, num2];
				}
			}
			for (num = 0; num < _bargraphNoofBar; num++)
			{
				_bargraphNodePort[num] = pB._bargraphNodePort[num];
				_bargraphSizeCode[num] = pB._bargraphSizeCode[num];
				_bargraphActAdd[num] = pB._bargraphActAdd[num];
				_bargraphBitNo[num] = pB._bargraphBitNo[num];
				_bargraphreserved[num] = pB._bargraphreserved[num];
				_bargraphTagid[num] = pB._bargraphTagid[num];
				// When pasting into another instance, each bar's tag ID is remapped through
				// GetTagID instead of being kept as-is.
				if (CommonConstants._isCopyPasteAnotherInstance)
				{
					int tagID = CommonConstants.GetTagID(_bargraphTagid[num]);
					_bargraphTagid[num] = tagID;
				}
				_bargraphMinTagValue[num] = pB._bargraphMinTagValue[num];
				_bargraphMaxTagValue[num] = pB._bargraphMaxTagValue[num];
				_bargraphBarLineColorIndex[num] = pB._bargraphBarLineColorIndex[num];
				_bargraphTopLeftX[num] = pB._bargraphTopLeftX[num];
				_bargraphTopLeftY[num] = pB._bargraphTopLeftY[num];
				_bargraphBottomRightX[num] = pB._bargraphBottomRightX[num];
				_bargraphBottomRightY[num] = pB._bargraphBottomRightY[num];
				_bargraphTagid[num] = pB._bargraphTagid[num];
				if (CommonConstants._isCopyPasteAnotherInstance)
				{
					int tagID = CommonConstants.GetTagID(_bargraphTagid[num]);
					_bargraphTagid[num] = tagID;
				}
				_bargraphFillColorIndex[num] = pB._bargraphFillColorIndex[num];
			}
			_bargraphLblCharOfFaceName = new short[_bargraphNoofLang];
			_bargraphLabelBackColor = pB._bargraphLabelBackColor;
			_bargraphLabelColorIndex = pB._bargraphLabelColorIndex;
			_bargraphLblLogFont = pB._bargraphLblLogFont;
			_bargraphLblTextMetric = pB._bargraphLblTextMetric;
			_bargraphLblFontInfo = pB._bargraphLblFontInfo;
			_bargraphLblMappedFont = pB._bargraphLblMappedFont;
			_bargraphLabelTextLength = new byte[9];
			_bargraphLabelTextLength[SimulationIndex] = Convert.ToByte(pB.LabelTextChar[pB.SimulationIndex].Length);
			LabelTextChar = new ushort[9][];
			LabelTextChar[SimulationIndex] = new ushort[_bargraphLabelTextLength[SimulationIndex]];
			pB.LabelTextChar[pB.SimulationIndex].CopyTo(LabelTextChar[SimulationIndex], 0);
			_bargraphBGColor = pB._bargraphBGColor;
			_bargraphLabelXTextbgColor = pB._bargraphLabelXTextbgColor;
			_bargraphMinValY = pB._bargraphMinValY;
			_bargraphMaxValY = pB._bargraphMaxValY;
			_bargraphStyle = pB._bargraphStyle;
			_bargraphBorder = pB._bargraphBorder;
			_bargraphAxis = pB._bargraphAxis;
			_bargraphBargapWidth = pB._bargraphBargapWidth;
			_bargraphBarWidth = pB._bargraphBarWidth;
			_bargraphMinorDivY = pB._bargraphMinorDivY;
			_bargraphMajorDivY = pB._bargraphMajorDivY;
			_bargraphObjLabelCheck = pB._bargraphObjLabelCheck;
			_bargraphYaxisLblCheck = pB._bargraphYaxisLblCheck;
			// Array Clone gives the copy its own array; the strings inside are shared but
			// immutable, so editing the copy does not touch pB.
			_bargraphYaxisLabelText = (pB._bargraphYaxisLabelText == null) ? null : (string[])pB._bargraphYaxisLabelText.Clone();
			_bargraphYaxisDisplayCheck = pB._bargraphYaxisDisplayCheck;
			_bargraphYaxisDivisionCheck = pB._bargraphYaxisDivisionCheck;
			_bargraphLblPosition = pB._bargraphLblPosition;
			_bargraphSimulationIndex = pB._bargraphSimulationIndex;
			_bargraphLabelColorIndex = pB._bargraphLabelColorIndex;
			_bargraphYaxisColor = pB._bargraphYaxisColor;
			_bargraphYaxisLblTextColor = pB._bargraphYaxisLblTextColor;
			_bargraphTextLen = pB._bargraphTextLen;
			_bargraphLengthLabelText = pB._bargraphLengthLabelText;
			_bargraphTextLengthX = pB._bargraphTextLengthX;
			_bargraphDataType = pB._bargraphDataType;
			_bargraphLableFontFace = pB._bargraphLableFontFace;
			_bargraphLableText = string.Copy(pB._bargraphLableText);
			_bargraphYaxisLblTextbgColor = pB._bargraphYaxisLblTextbgColor;
			num = 1;
			while (num <= _bargraphNoofBar)
			{
				_bargraphBarLabelBackColor[num - 1] = pB._bargraphBarLabelBackColor[num - 1];
				num++;
			}
			num = 1;
			while (num <= _bargraphNoofBar)
			{
				_bargraphXaxisLblCheck[num - 1] = pB._bargraphXaxisLblCheck[num - 1];
				num++;
			}
			num = 1;
			while (num <= _bargraphNoofBar)
			{
				// Each bar's language array is cloned separately, because cloning only the outer
				// array would leave both objects sharing the inner arrays.
				_bargraphTextX[num - 1] = (pB._bargraphTextX[num - 1] == null) ? null : (string[])pB._bargraphTextX[num - 1].Clone();
				_bargraphLabelXTextIndex[num - 1] = pB._bargraphLabelXTextIndex[num - 1];
				num++;
			}
			_shapeEV3Shape._ObjectType = Convert.ToByte(66);
			_shapeEV3Shape = pB._shapeEV3Shape;
			// All nine language slots are cloned, which requires every slot in pB to be non-null;
			// SetDefaultProperties and ReadLabelTextInfo keep them filled.
			for (int i = 0; i < 9; i++)
			{
				LabelTextChar[i] = (ushort[])pB.LabelTextChar[i].Clone();
				LabelTextLength[i] = pB.LabelTextLength[i];
			}
			for (int k = 0; k < pB.LabelTextChar.Length; k++)
			{
				Array.Copy(pB.LabelTextChar[k], LabelTextChar[k], pB.LabelTextChar[k].Length);
			}
			// Simulation values are cloned so changing them on the copy leaves pB unchanged.
			_bargraphSimulation = (pB.Simulation == null) ? null : (double[])pB.Simulation.Clone();
			_bargraphSelectedBar = pB.SelectedBar;
			IsShapeTransparent = false;
			// Animation settings are taken from pB last, after all graph fields are in place.
			SetAnimation(pB);
		}

		/// <summary>
		/// Resets every setting to its default and rebuilds every per-bar array. The arrays are
		/// sized for any bar count the byte NoofBar can hold, so Read, ReadXML and a later change of
		/// NoofBars can fill every bar; the bar count itself is left as the caller set it.
		/// </summary>
		public void SetDefaultProperties()
		{
			// 255 is byte.MaxValue, the largest count _bargraphNoofBar can hold, so no bar index
			// read from a file can run past these arrays.
			int capacity = byte.MaxValue;
			// Palette size is handed to GetInitializationColorIndex with a preferred index, so
			// defaults follow the current product's colour table.
			int colorCount = CommonConstants.ProductDataInfo.ColorArray.GetLength(0);
			_bargraphNoofLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
			_bargraphIndirectTagAddress = new byte[capacity, 6];
			_bargraphNodePort = new int[capacity];
			_bargraphSizeCode = new int[capacity];
			_bargraphActAdd = new int[capacity];
			_bargraphBitNo = new int[capacity];
			_bargraphreserved = new int[capacity];
			_bargraphMinTagValue = new float[capacity];
			_bargraphMaxTagValue = new float[capacity];
			_bargraphTagid = new int[capacity];
			_bargraphFillColorIndex = new int[capacity];
			_bargraphBarLineColorIndex = new int[capacity];
			_bargraphTopLeftX = new short[capacity];
			_bargraphTopLeftY = new short[capacity];
			_bargraphBottomRightX = new short[capacity];
			_bargraphBottomRightY = new short[capacity];
			_bargraphTextX = new string[capacity][];
			_bargraphLabelXTextIndex = new int[capacity];
			_bargraphXaxisLblCheck = new byte[capacity];
			_bargraphBarLabelBackColor = new byte[capacity];
			_bargraphSimulation = new double[capacity];
			for (int i = 0; i < capacity; i++)
			{
				_bargraphMaxTagValue[i] = 100;
				_bargraphSimulation[i] = 50;
				_bargraphTagid[i] = CommonConstants.DefaultRegTagId;
				_bargraphFillColorIndex[i] = CommonConstants.GetInitializationColorIndex(colorCount, 57);
				_bargraphBarLineColorIndex[i] = CommonConstants.GetInitializationColorIndex(colorCount, 0);
				_bargraphLabelXTextIndex[i] = CommonConstants.GetInitializationColorIndex(colorCount, 0);
				_bargraphBarLabelBackColor[i] = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 26));
				_bargraphTextX[i] = new string[9];
				for (int k = 0; k < 9; k++)
				{
					// Default bar names count from 1: bar index 2 gets "Bar3" in all nine language
					// slots.
					_bargraphTextX[i][k] = "Bar" + (i + 1);
				}
			}
			_bargraphMinValY = 0;
			_bargraphMaxValY = 100;
			_bargraphMajorDivY = 5;
			_bargraphMinorDivY = 1;
			_bargraphBarWidth = 20;
			_bargraphBargapWidth = 10;
			_bargraphBorder = 1;
			_bargraphYaxisDisplayCheck = 1;
			_bargraphYaxisDivisionCheck = 1;
			_bargraphBGColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 26));
			_bargraphYaxisColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 0));
			_bargraphYaxisLblTextColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 0));
			_bargraphYaxisLblTextbgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 26));
			_bargraphLabelColorIndex = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 0));
			_bargraphLabelBackColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(colorCount, 26));
			_bargraphLableText = "Label";
			_bargraphYaxisLabelText = new string[9];
			_bargraphLabelTextLength = new byte[9];
			_bargraphLabelTextChar = new ushort[9][];
			// Every language slot gets its own "Label" array of five code units, so later edits to
			// one language do not change the others.
			for (int k = 0; k < 9; k++)
			{
				_bargraphYaxisLabelText[k] = "Axis";
				_bargraphLabelTextLength[k] = Convert.ToByte("Label".Length);
				_bargraphLabelTextChar[k] = new ushort[_bargraphLabelTextLength[k]];
				CommonConstants.StringToUShortArray("Label", _bargraphLabelTextChar[k]);
			}
			CommonConstants.SetTTFFontInfo(ref _bargraphLblFontInfo);
			// Face-name buffer length comes from the font info that SetTTFFontInfo just filled in.
			_bargraphLblCharOfFaceName = new short[_bargraphLblFontInfo._fLenOfFaceName];
			CommonConstants.StringToShortArray("Arial", _bargraphLblCharOfFaceName);
			_bargraphLblMappedFont = new Font("Arial", 12);
		}

		/// <summary>
		/// Reads in the same order Write writes: animation, indirect-address tag, then the graph
		/// block.
		/// </summary>
		public override void Read(FileStream pfilestream)
		{
			long num = 0L;
			ReadAnimation(pfilestream);
			pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
			ReadInfo(pfilestream);
			// Position after the graph block is saved so the reader can jump to the picture
			// address and come back.
			long position = pfilestream.Position;
			// Rebuilds the pixel buffer from the corners now set, using the same inclusive size
			// rule as the constructors.
			_rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
			_shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
			_shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
			_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
			_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
			num = _bargraphPictAdd;
			pfilestream.Seek(num, SeekOrigin.Begin);
			byte[] array = new byte[4];
			pfilestream.Read(array, 0, array.Length);
			pfilestream.Read(array, 0, array.Length);
			// Returns to the saved position so reading of the next object resumes right after this
			// graph's block.
			pfilestream.Seek(position, SeekOrigin.Begin);
		}

		public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
		{
			// Only bars in use are checked; any bar whose tag is in the conversion list is reset
			// to the default tag and the change is logged.
			for (int i = 0; i < _bargraphNoofBar; i++)
			{
				if (lstConvertAppTagId.Contains(_bargraphTagid[i]))
				{
					_bargraphTagid[i] = CommonConstants.DefaultRegTagId;
					CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " Bar" + (i + 1) + ": tag is set to " + CommonConstants.DefaultRegTagName);
				}
			}
			base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
			float num2 = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
			float num3 = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
			// Uses the smaller of the two resolution ratios so the label keeps its shape: if X
			// doubles and Y triples, the factor is 2 and a 12-point label becomes 24 points.
			float num4 = (!(num2 > num3)) ? num2 : num3;
			LabelMappedFont = new Font(LabelMappedFont.Name, Convert.ToInt32(LabelMappedFont.Size * num4), LabelMappedFont.Style);
			return 0;
		}

		public override void Write(FileStream pfilestream)
		{
			// This order must match Read, or the reader would interpret bytes as the wrong fields.
			WriteAnimation(pfilestream);
			pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
			WriteInfo(pfilestream);
		}

		public override bool IsShapeContainsTagID(int piTagID)
		{
			// Checks animation tags first, then the direct and indirect address, then each bar in
			// use, stopping at the first match.
			bool num = IsAnimationContainsTagID(piTagID);
			if (!num)
			{
				num = IsDirIndAddressContainsTagID(piTagID);
				if (!num)
				{
					for (int i = 0; i < _bargraphNoofBar; i++)
					{
						if (_bargraphTagid[i] == piTagID)
						{
							num = true;
							break;
						}
					}
				}
			}
			return num;
		}

		public override void ClearTagId()
		{
			// Clears every slot up to the array length, including slots beyond the current bar
			// count.
			for (int i = 0; i < _bargraphTagid.Length; i++)
			{
				_bargraphTagid[i] = -1;
			}
		}

		/// <summary>
		/// Returns a fresh 6-byte copy of one bar's indirect address; a bar index outside the array
		/// throws IndexOutOfRangeException.
		/// </summary>
		public byte[] GetIndirectAddBytes(int piBarNo)
		{
			byte[] array = new byte[6];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = _bargraphIndirectTagAddress[piBarNo, i];
			}
			return array;
		}

		public void ReadInfo(FileStream pfilestream)
		{
			byte[] array = new byte[2];
			byte[] pvBytes = new byte[4];
			FloatDataMultipleBarGraph floatDataMultipleBarGraph = default(FloatDataMultipleBarGraph);
			byte[] pvBytes2 = new byte[Marshal.SizeOf(floatDataMultipleBarGraph)];
			// Bar count is set to 4 before defaults are applied and stays so until the file's own
			// count is read below.
			_bargraphNoofBar = 4;
			SetDefaultProperties();
			_bargraphNoofLang = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
			int num = 0;
			// Each language has a 4-byte picture address; the stream position of each is recorded
			// in BitMapObjectAddress before it is read.
			while (num < _bargraphNoofLang)
			{
				CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
				byte[] array2 = new byte[4];
				pfilestream.Read(array2, 0, 4);
				_bargraphPictAdd = CommonConstants.MAKEINT(array2);
				num++;
			}
			_bargraphStyle = Convert.ToByte(pfilestream.ReadByte());
			int num2 = 0;
			// Nine bytes here are skipped so the bar count and data type that follow are read from
			// the right offset.
			while (num2 < 9)
			{
				pfilestream.ReadByte();
				num2++;
			}
			_bargraphNoofBar = Convert.ToByte(pfilestream.ReadByte());
			_bargraphDataType = Convert.ToByte(pfilestream.ReadByte());
			int num3 = 0;
			// Each bar record holds six address bytes, a min/max pair, fill and line colour bytes,
			// then four 16-bit corner words.
			while (num3 < _bargraphNoofBar)
			{
				byte[] array3 = new byte[6];
				pfilestream.Read(array3, 0, 6);
				for (int i = 0; i < array3.Length; i++)
				{
					_bargraphIndirectTagAddress[num3, i] = array3[i];
				}
				// Type 4 reads the pair as one marshalled FloatDataMultipleBarGraph struct; type 1
				// reads two signed ints and other types two unsigned ints, each converted to
				// float.
				if (_bargraphDataType == 4)
				{
					pfilestream.Read(pvBytes2, 0, pvBytes2.Length);
					floatDataMultipleBarGraph = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(pvBytes2, floatDataMultipleBarGraph.GetType());
					_bargraphMinTagValue[num3] = floatDataMultipleBarGraph.fData1;
					_bargraphMaxTagValue[num3] = floatDataMultipleBarGraph.fData2;
				}
				else if (_bargraphDataType == 1)
				{
					pfilestream.Read(pvBytes, 0, 4);
					_bargraphMinTagValue[num3] = CommonConstants.MAKEINT(pvBytes);
					pfilestream.Read(pvBytes, 0, 4);
					_bargraphMaxTagValue[num3] = CommonConstants.MAKEINT(pvBytes);
				}
				else
				{
					pfilestream.Read(pvBytes, 0, 4);
					_bargraphMinTagValue[num3] = CommonConstants.MAKEUINT(pvBytes);
					pfilestream.Read(pvBytes, 0, 4);
					_bargraphMaxTagValue[num3] = CommonConstants.MAKEUINT(pvBytes);
				}
				// On products with reversed colours each colour byte passes through ReverseByte
				// before being stored.
				if (CommonConstants.ProductDataInfo.IsColorReverse)
				{
					_bargraphFillColorIndex[num3] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
					_bargraphBarLineColorIndex[num3] = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
				}
				else
				{
					_bargraphFillColorIndex[num3] = pfilestream.ReadByte();
					_bargraphBarLineColorIndex[num3] = pfilestream.ReadByte();
				}
				_bargraphTopLeftX[num3] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
				_bargraphTopLeftY[num3] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
				_bargraphBottomRightX[num3] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
				_bargraphBottomRightY[num3] = CommonConstants.MAKEWORD(Convert.ToByte(pfilestream.ReadByte()), Convert.ToByte(pfilestream.ReadByte()));
				num3++;
			}
			if (_bargraphDataType == 4)
			{
				pfilestream.Read(pvBytes2, 0, pvBytes2.Length);
				floatDataMultipleBarGraph = (FloatDataMultipleBarGraph)CommonConstants.RawDeserialize(pvBytes2, floatDataMultipleBarGraph.GetType());
				_bargraphMinValY = floatDataMultipleBarGraph.fData1;
				_bargraphMaxValY = floatDataMultipleBarGraph.fData2;
			}
			else if (_bargraphDataType == 1)
			{
				pfilestream.Read(pvBytes, 0, 4);
				_bargraphMinValY = CommonConstants.MAKEINT(pvBytes);
				pfilestream.Read(pvBytes, 0, 4);
				_bargraphMaxValY = CommonConstants.MAKEINT(pvBytes);
			}
			else
			{
				pfilestream.Read(pvBytes, 0, 4);
				_bargraphMinValY = CommonConstants.MAKEUINT(pvBytes);
				pfilestream.Read(pvBytes, 0, 4);
				_bargraphMaxValY = CommonConstants.MAKEUINT(pvBytes);
			}
			if (CommonConstants.ProductDataInfo.IsColorReverse)
			{
				_bargraphBGColor = CommonConstants.ReverseByte(Convert.ToByte(pfilestream.ReadByte()));
			}
			else if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
			{
				byte b = (byte)pfilestream.ReadByte();
				_bargraphBGColor = ((b != 100) ? ((byte)0) : ((byte)1));
			}
			else
			{
				_bargraphBGColor = Convert.ToByte(pfilestream.ReadByte());
			}
			_bargraphBorder = Convert.ToByte(pfilestream.ReadByte());
			_bargraphStyle = Convert.ToByte(pfilestream.ReadByte());
			// Codes 0 and 2 swap, as do 1 and 3; a stored 0 becomes 2, and values above 3 are kept
			// as read.
			switch (_bargraphStyle)
			{
			case 0:
				_bargraphStyle = Convert.ToByte(2);
				break;
			case 1:
				_bargraphStyle = Convert.ToByte(3);
				break;
			case 2:
				_bargraphStyle = Convert.ToByte(0);
				break;
			case 3:
				_bargraphStyle = Convert.ToByte(1);
				break;
			}
			_bargraphBargapWidth = Convert.ToByte(pfilestream.ReadByte());
			// This byte sits between gap width and bar width and is read only to advance the
			// stream.
			byte b2 = 0;
			b2 = Convert.ToByte(pfilestream.ReadByte());
			_bargraphBarWidth = Convert.ToByte(pfilestream.ReadByte());
			byte[] array4 = new byte[3];
			int num6 = 0;
			// Three more bytes are read here to keep the following fields aligned.
			while (num6 < 3)
			{
				array4[num6] = Convert.ToByte(pfilestream.ReadByte());
				num6++;
			}
			_bargraphMinorDivY = Convert.ToByte(pfilestream.ReadByte());
			_bargraphMajorDivY = Convert.ToByte(pfilestream.ReadByte());
			_bargraphObjLabelCheck = pfilestream.ReadByte();
			_bargraphAxis = Convert.ToByte(pfilestream.ReadByte());
			_bargraphYaxisLblCheck = pfilestream.ReadByte();
			_bargraphYaxisDisplayCheck = Convert.ToByte(pfilestream.ReadByte());
			_bargraphYaxisDivisionCheck = Convert.ToByte(pfilestream.ReadByte());
			_bargraphLblPosition = Convert.ToByte(pfilestream.ReadByte());
			_bargraphSimulationIndex = pfilestream.ReadByte();
			// The object-label block exists only when the label flag is 1: text and back colour,
			// font info, face-name characters, then per-language text.
			if (_bargraphObjLabelCheck == 1)
			{
				_bargraphLabelColorIndex = Convert.ToByte(pfilestream.ReadByte());
				_bargraphLabelBackColor = Convert.ToByte(pfilestream.ReadByte());
				_bargraphLabelTextChar = new ushort[9][];
				_bargraphLabelTextLength = new byte[9];
				if (CommonConstants.ProductDataInfo.IsColorReverse)
				{
					_bargraphLabelColorIndex = CommonConstants.ReverseByte(_bargraphLabelColorIndex);
					_bargraphLabelBackColor = CommonConstants.ReverseByte(_bargraphLabelBackColor);
				}
				// With a two-colour palette a stored 100 becomes index 1 for both label colours.
				if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
				{
					if (_bargraphLabelColorIndex == 100)
					{
						_bargraphLabelColorIndex = 1;
					}
					if (_bargraphLabelBackColor == 100)
					{
						_bargraphLabelBackColor = 1;
					}
				}
				ReadFontInfo(pfilestream, ref _bargraphLblFontInfo);
				LabelFont = _bargraphLblFontInfo;
				_bargraphLblCharOfFaceName = new short[_bargraphLblFontInfo._fLenOfFaceName];
				int num7 = 0;
				while (num7 < _bargraphLblFontInfo._fLenOfFaceName)
				{
					pfilestream.Read(array, 0, 2);
					_bargraphLblCharOfFaceName[num7] = CommonConstants.MAKEWORD(array[0], array[1]);
					num7++;
				}
				ReadLabelTextInfo(pfilestream);
			}
			// The Y-axis block is present only when the axis flag is 1: axis colour and a skipped
			// byte, then, if the Y label flag is 1, its colours and per-language text.
			if (_bargraphAxis == 1)
			{
				_bargraphYaxisColor = Convert.ToByte(pfilestream.ReadByte());
				pfilestream.ReadByte();
				if (_bargraphYaxisLblCheck == 1)
				{
					_bargraphYaxisLblTextColor = Convert.ToByte(pfilestream.ReadByte());
					_bargraphYaxisLblTextbgColor = Convert.ToByte(pfilestream.ReadByte());
					for (int num8 = 0; num8 < _bargraphNoofLang; num8++)
					{
						string text = "";
						// Each language entry is a length byte, a skipped byte, then that many
						// 2-byte UTF-16 units; a length of 0 gives an empty string.
						int num9 = pfilestream.ReadByte();
						pfilestream.ReadByte();
						for (int num11 = 0; num11 < num9; num11++)
						{
							byte[] array5 = new byte[2];
							pfilestream.Read(array5, 0, 2);
							text += ascii.GetString(array5);
						}
						_bargraphYaxisLabelText[num8] = text;
					}
				}
			}
			// X-axis labels come last, one record per bar in use.
			ReadLabelX(pfilestream);
		}

		/// <summary>
		/// Reads one label entry per language into the nine-slot arrays, so a language count above
		/// 9 would throw IndexOutOfRangeException.
		/// </summary>
		private void ReadLabelTextInfo(FileStream pfilestream)
		{
			byte[] array = new byte[2];
			for (int i = 0; i < _bargraphNoofLang; i++)
			{
				_bargraphLabelTextLength[i] = Convert.ToByte(pfilestream.ReadByte());
				pfilestream.ReadByte();
				// Each entry is a length byte and a skipped byte followed by that many 2-byte
				// units combined with MAKEUWORD.
				_bargraphLabelTextChar[i] = new ushort[_bargraphLabelTextLength[i]];
				for (int j = 0; j < _bargraphLabelTextLength[i]; j++)
				{
					pfilestream.Read(array, 0, 2);
					_bargraphLabelTextChar[i][j] = CommonConstants.MAKEUWORD(array[0], array[1]);
				}
			}
		}

		/// <summary>
		/// Each bar begins with a flag byte and a skipped byte; bars whose flag is not 1 carry
		/// nothing more and keep their default "BarN" names.
		/// </summary>
		private void ReadLabelX(FileStream pfilestream)
		{
			for (int i = 0; i < _bargraphNoofBar; i++)
			{
				string text = "";
				_bargraphXaxisLblCheck[i] = Convert.ToByte(pfilestream.ReadByte());
				pfilestream.ReadByte();
				if (_bargraphXaxisLblCheck[i] == 1)
				{
					// For a flagged bar, a text colour index and a back colour come before the
					// per-language text.
					_bargraphLabelXTextIndex[i] = pfilestream.ReadByte();
					_bargraphBarLabelBackColor[i] = Convert.ToByte(pfilestream.ReadByte());
					for (int j = 0; j < _bargraphNoofLang; j++)
					{
						// Each language has its own length byte; after the loop
						// _bargraphTextLengthX holds only the last length read.
						_bargraphTextLengthX = pfilestream.ReadByte();
						pfilestream.ReadByte();
						text = "";
						for (int k = 0; k < _bargraphTextLengthX; k++)
						{
							byte[] array = new byte[2];
							pfilestream.Read(array, 0, 2);
							text += ascii.GetString(array);
						}
						_bargraphTextX[i][j] = text;
					}
				}
			}
		}
	}
}
