/*
 * Represents an XY plot as a rectangular screen shape and holds its label fonts and texts,
 * reference-line settings, tag IDs, grid geometry and colour state. Both constructors follow the
 * same order: set the corner coordinates and shape identity, and size the object from the
 * marshaled `_shapeEV3Shape` plus `ShapeIndirectAddressTag`. They then advance `_xYPlotObjectID`
 * and call `SetDefaultProperties`, after which they override selected defaults. On screens other
 * than factory screens they also fill the limit and reference-line tag IDs with default register
 * or bit tag IDs. The four-argument constructor also allocates a pixel buffer sized from the final
 * corners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClassList
{
	[Serializable]
	public partial class XYTrend:Rectangular
	{
		/// <summary>
		/// Receives the value of `_xYPlotObjectID` after each constructor increments it, so it
		/// holds the counter value at the moment this plot was created.
		/// </summary>
		protected uint _XYPlotObjectCount;
		/// <summary>
		/// Starts empty for every instance because the initializer runs before either constructor
		/// body.
		/// </summary>
		private List<CommonConstants.XYPlotInfoForFirmwareStructure> XYInfo = new List<CommonConstants.XYPlotInfoForFirmwareStructure>();
		protected int _trendLabelHeight = 20;
		protected const int SideGap = 34;

		/// <summary>
		/// Five entries, matching the five rows of the jagged reference-line arrays declared below.
		/// </summary>
		protected byte[] _reference_line_control_feature_showforAll = new byte[5];


		public int _xyPlotsimulationValueX = 30;
		public int _xyPlotsimulationValueY = 26;
		private string _xyPlotName = "";
		private string _xyPlotPropId = "";
		public bool _deletetagfromXYPlot = false;
		protected bool _xyPlotLblConvertToLogFont;
		protected string _xyPlotLblText;
		protected string _Reference_Line_label_Text;
		protected string _xyPlotLblTextX_Axis;
		protected string _xyPlotLblTextY_Axis;
		protected CommonConstants.FontInfo _XYPlotLblFontInfo;
		protected byte _xyPlotObjlabelCheck;
		protected byte _Reference_Line_label_Check;
		protected byte _reference_line_control_feature_show;
		protected byte _ReferenceLineCheck;
		protected System.Drawing.Font _xyPlotLblMappedFont;
		protected System.Drawing.Font _Reference_Line_Label_MappedFont;
		protected CommonConstants.LOGFONT _xyPlotLblLogFont;
		protected CommonConstants.LOGFONT _Reference_Line_Label_LogFont;
		protected CommonConstants.FontInfo _xyPlotLblFontInfo;
		protected CommonConstants.FontInfo Reference_Line_Label_FontInfo;
		protected short[] _xyPlotLblCharOfFaceName;
		protected short[] _Reference_Line_Label_CharOfFaceName;




		protected int tx1;
		protected int ty1;
		protected int tx2;
		protected int ty2;
		public double _xyPlotLowLimitValue_X;
		public double _xyPlotHighLimitValue_X;
		public double _RefLineHighLimitValue_X;
		public double[] _tempRefLineHighLimitValue_XX;
		public double[] _tempRefLineHighLimitValue_YY;
		/// <summary>
		/// These jagged arrays are created with five rows, but this initializer does not allocate
		/// the rows. The constructors write elements 0 to 2 of every row, so each row must exist
		/// with at least three elements before those loops run.
		/// </summary>
		public double[][] _tempRefLineHighLimitValue_X = new double[5][];
		public double[][] _tempRefLineHighLimitValue_Y = new double[5][];
		public double[][] _tempReflineTagid_X = new double[5][];
		public double[][] _tempReflineTagid_Y = new double[5][];
		public double[][] _reference_line_control_feature_tagID = new double[5][];
		public double _RefLineHighLimitValue_Y;
		protected byte _xyPlotX_axisTagLowLimit;
		protected byte _xyPlotX_axisTagHighLimit;
		protected byte _RefLineX_axisTagHighLimit;
		public byte[] _RefLineX_axisTagHighLimit_temp;
		public byte[] _RefLineY_axisTagHighLimit_temp;
		/// <summary>
		/// Five rows each, like the double jagged arrays above; the rows themselves start
		/// unassigned.
		/// </summary>
		public byte[][] _RefLineX_axisTagHighLimit_temp_pointer = new byte[5][];
		public byte[][] _RefLineY_axisTagHighLimit_temp_pointer = new byte[5][];
		protected byte _RefLineY_axisTagHighLimit;
		protected byte _xyPlotType;
		protected byte[] _xyPlotRefLineType;
		protected XYTrend.Properties _xyPlotstProperties;
		private double _tempSidegapFloat;
		private TagType _xyPlotHighLimitTagType;
		private TagType _xyPlotLowLimitTagType;
		protected byte _trendLblColorIndex;
		protected byte _RefLineColorIndex;
		protected byte _trendLblBgColorIndex;
		protected byte[] _xyPlotLabelTextLength;
		/// <summary>
		/// Two-dimensional array of label lengths, paired with the three-level
		/// `_Reference_Line_label_TextChar` array below.
		/// </summary>
		protected byte[,] _Reference_Line_Label_Text_Length;
		protected byte[] _xyPlotLabelTextLengthX_axis;
		protected byte[] _xyPlotLabelTextLengthY_axis;
		protected ushort[][] _xyPlotLabelTextChar;
		protected ushort[][][] _Reference_Line_label_TextChar;
		protected ushort[][] _xyPlotLabelTextCharX_axis;
		protected ushort[][] _xyPlotLabelTextCharY_axis;


		public byte _trendSimulationByte;
		protected CommonConstants.TEXTMETRIC _trendLblTextMetric;
		protected byte[] _trendTagColorIndex;
		protected byte[] _lastPointColorIndex;
		protected byte[] _lineColorIndex;
		private uint[] _xyTruePointCol;
		private uint[] _xyTrueLineCol;

		protected byte[] _RefLineColorIndexxxx;
		private uint[] _RefLineTrueColorIndex;
		protected byte _trendNoofTags;
		protected byte _trendNoofRefLine;
		protected byte _trendNoofPointinRefLine;
		private string _xyPlotSel_Ref_Line_Point;
		protected byte[] _trendNoofPointinRefLinetemp;
		protected byte _trendmajorXFormat;
		public short _xyPlotTopLeftXofEndXlbltext;
		protected XYTrend.BoundingRect _trendstBoundingRect;
		protected byte _xyPlotGrid;
		protected short[] _trendTopLeftXofMajorXGrid;
		protected short[] _trendTopLeftYofMajorXGrid;
		protected short[] _trendBottomRightXofMajorXGrid;
		protected short[] _trendBottomRightYofMajorXGrid;
		protected byte _trendLabelMajorX;
		protected byte _trendMajorXLabelTextColorIndex;
		protected XYTrend.MajorXLabel[] _trendstMajorXLabel;
		protected XYTrend.MajorYLabel[] _trendstMajorYLabel;
		protected XYTrend.MajorYLabel[] _trendstMajorYLabel_T;
		protected XYTrend.MajorYLabel[] _trendstMajorYLabel_temp;
		public short _trendTopLeftXofStartLblTxtY;
		public short _trendTopLeftYofStartLblTxtY;
		public short _trendTopLeftXofEndYlbltext;
		public short _trendTopLeftYofEndYlbltext;
		public short _xyPlotTopLeftXofStartLblTxtX;
		public short _xyPlotTopLeftYofStartLblTxtX;
		public short _xyPlotTopLeftYofEndXlbltext;
		protected short[] _trendTopLeftXofMajorYGrid;
		protected short[] _trendTopLeftYofMajorYGrid;
		protected short[] _trendBottomRightXofMajorYGrid;
		protected short[] _trendBottomRightYofMajorYGrid;
		protected byte _trendLabelMajorY;
		protected byte _trendMajorYLabelTextColorIndex;
		public double _trendLowLimitValueX;
		public double _trendHighLimitValueX;
		public double _trendLowLimitValueY;
		public double _trendHighLimitValueY;
		protected double[] _xyPlotsimulationValuebuffX;
		protected double[] _xyPlotsimulationValuebuffY;
		private string Yaxis_LB;
		private string Xaxis_LB;
		protected byte _trendBGColor;
		protected bool _trendFlag;
		protected short _trendNoofLang;
		protected int[] _trendTagid;
		protected int[] _trendTagidArray_X;
		public int[] _ReflinetrendTagid;
		public int[] _ReflinetrendTagidY;
		public int[] _reference_line_control_tagID;
		protected int[] _trendTagid_Y;
		protected int[] _trendTagidArray_Y;
		protected int _trendLowLimitTagid;
		protected int _trendHighLimitTagid;
		protected int _trendLowLimitTagidY;
		protected int _trendHighLimitTagidY;
		protected int _tagIDImageTag;
		protected string _xyPlotPointTagname;
		protected string _xyPlotPointTagnameInRefLine;
		protected string[] _xyPlotPointTagnameInRefLine_temp;
		protected string _referenceLinename;
		protected byte _trendGrid;
		private float _datefontsize;
		public double _xyPlotLowLimitValue_Y;
		public double _xyPlotHighLimitValue_Y;
		protected byte _xyPlotY_axisTagLowLimit;
		protected byte _xyPlotY_axisTagHighLimit;
		protected byte _xyPlotAdjustByte;
		protected XYTrend.TagAddr[] _xyPlotstTagAddr;
		protected XYTrend.TagData _xyPlotstTagData;
		protected int _xyPlotPictAdd;
		protected int _RefPictAdd;
		public byte _radious;
		protected byte _trendMajorYColorIndex;
		protected byte _trendMajorXColorIndex;
		protected byte _xyPlotMajorXFontSizeLblTxt;
		protected byte _xyPlotMajorYFontSizeLblTxt;
		private byte _xyPlotStyle;
		protected int _NoOfPointNewStyle;
		protected byte _xyRetainDataNewStyle;
		protected byte _xyActionAftMemoryFullNewStyle;
		protected byte _xyPOINTStyle;
		public int _StartCoil_tagID;
		public int _StopCoil_tagID;
		public int _arrayIndex_tagID;
		public double[] _tempDrawLine;
		public double[] _tempDrawLineY;
		protected byte _xyNewPointRadious;
		protected byte _xyLineWidth;

		private uint _xyBgTrueCol;
		private uint _xyErrMsgTrueCol;
		private uint _xyGridTrueCol;
		private List<String> m_listImageName = new List<string>();

		/// <summary>
		/// Builds a 25 by 25 plot at the origin with the five-by-seven font and a fixed background
		/// colour. It then applies defaults through `SetDefaultProperties` and, outside factory
		/// screens, assigns default tag IDs, reference-line colours and coil tags.
		/// </summary>
		public XYTrend()
		{
			_shapeTL.X = 0;
			_shapeTL.Y = 0;
			_shapeBR.X = 25;
			_shapeBR.Y = 25;
			_shapeID = DrawingObjects.XYTREND;
			ShapeName = CommonConstants.StrXYPlot;
			_trendMajorYColorIndex=0;
			_trendMajorXColorIndex=0;
			_xyPlotGrid=1;
			_xyPlotLblLogFont=new CommonConstants.LOGFONT();
			_Reference_Line_Label_LogFont=new CommonConstants.LOGFONT();
			_trendLblTextMetric=new CommonConstants.TEXTMETRIC();
			// The stored object size is the marshaled byte size of `_shapeEV3Shape` plus the
			// length of `ShapeIndirectAddressTag`. The result is written to both
			// `_ScreenObjectSize` and `_shapeObjectSize` so the two values agree.
			_shapeEV3Shape._ScreenObjectSize = _shapeObjectSize =
				Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
			_shapeEV3Shape._ObjectType = Convert.ToByte(97);
			// Increments the counter and copies the new value into this instance; for example, a
			// counter of 3 becomes 4 in both fields.
			_XYPlotObjectCount = _xYPlotObjectID = _xYPlotObjectID + 1U;
			ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
			// Runs before the assignments that follow, so every later value here replaces whatever
			// `SetDefaultProperties` set.
			SetDefaultProperties();
			// The ARGB colour (255, 208, 240, 208) and palette index 137 are set together for the
			// background.
			ShapeBgTrueCol = (uint)Color.FromArgb(255, 208, 240, 208).ToArgb();
			BackGroundColorIndex = 137;
			ShapeBgColor = 137;
			_trendNoofTags=1;
			_NoOfPointNewStyle=1;
			// `ShapeFont` was assigned just above, so the result depends on the value of
			// `PrizmFont.FIVExSEVEN`. Fonts 1 and 3 get a 22-pixel error-message offset, and any
			// other font gets 12.
			if (ShapeFont == 1 || ShapeFont == 3)
			{
				_xyPlotstProperties._trendErrMsgOffsetheight = 22;
			}
			else
			{
				_xyPlotstProperties._trendErrMsgOffsetheight = 12;
			}
			// Four major divisions on each axis.
			_xyPlotstProperties._trendMajorDivX = 4;
			_xyPlotstProperties._trendMajorDivY = 4;
			_shapeLineWidth = 1;
			// Tag defaults are applied only when the screen is not a factory screen; otherwise
			// these fields keep what `SetDefaultProperties` or the type defaults left.
			if (!CommonConstants.blIsFactoryScreen)
			{
				HighLimitTagid = CommonConstants.DefaultRegTagId;
				LowLimitTagid = CommonConstants.DefaultRegTagId;
				HighLimitTagidY = CommonConstants.DefaultRegTagId;
				LowLimitTagidY = CommonConstants.DefaultRegTagId;
				int i;
				// Only columns 0 to 2 of each of the five rows are filled; X and Y reference-line
				// tags get the default register tag.
				for (i = 0; i < _tempReflineTagid_X.GetLength(0); i++) {
					for (int j = 0; j < 3; j++) {
						_tempReflineTagid_X [i] [j] = CommonConstants.DefaultRegTagId;
					}
				}
				for (i = 0; i < _tempReflineTagid_Y.GetLength(0); i++) {
					for (int j = 0; j < 3; j++) {
						_tempReflineTagid_Y [i] [j] = CommonConstants.DefaultRegTagId;
					}
				}
				// Control-feature tags take the default bit tag rather than the register tag.
				for (i = 0; i < _reference_line_control_feature_tagID.GetLength (0); i++) {
					for (int j = 0; j < 3; j++) {
						_reference_line_control_feature_tagID [i] [j] = CommonConstants.DefaultBitTagId;
					}
				}
				// Loops `NoofRefLine` times, so `_RefLineTrueColorIndex` must already hold at
				// least that many entries. Each entry becomes opaque black, ARGB (255, 0, 0, 0).
				for (i = 0; i < NoofRefLine; i++) {
					_RefLineTrueColorIndex [i] = (uint)Color.FromArgb (255,0,0,0).ToArgb ();

				}
				// The start and stop coils are bit tags, while the array index is a register tag.
				_StartCoil_tagID=CommonConstants.DefaultBitTagId;
				_StopCoil_tagID=CommonConstants.DefaultBitTagId;
				_arrayIndex_tagID=CommonConstants.DefaultRegTagId;
			}
		}

		/// <summary>
		/// Builds a plot with the given corner coordinates and a z-level of 0, and turns on label
		/// conversion to a log font. Unlike the parameterless constructor, it sets neither
		/// `ShapeFont` nor the background colour, and skips the reference-line colour loop and coil
		/// tag defaults. It finishes by allocating the pixel buffer.
		/// </summary>
		public XYTrend(int startX, int startY, int endX, int endY)
		{
			_shapeTL.X = startX;
			_shapeTL.Y = startY;
			_shapeBR.X = endX;
			_shapeBR.Y = endY;
			_shapeZLevel = 0;
			_shapeID = DrawingObjects.XYTREND;
			ShapeName = CommonConstants.StrXYPlot;
			_shapeEV3Shape._ScreenObjectSize = _shapeObjectSize =
				Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length;
			_shapeEV3Shape._ObjectType = Convert.ToByte(97);
			// The parameterless constructor does not assign this flag.
			_xyPlotLblConvertToLogFont=true;
			_xyPlotLblLogFont=new CommonConstants.LOGFONT();
			_Reference_Line_Label_LogFont=new CommonConstants.LOGFONT();
			_trendLblTextMetric=new CommonConstants.TEXTMETRIC();
			_XYPlotObjectCount = _xYPlotObjectID = _xYPlotObjectID + 1U;
			_xyPlotGrid=1;
			_trendMajorYColorIndex=0;
			_trendMajorXColorIndex=0;
			SetDefaultProperties();
			_trendNoofTags=1;
			_NoOfPointNewStyle=1;
			// This constructor never assigns `ShapeFont`, so the offset depends on the font left
			// by `SetDefaultProperties` or by the base shape.
			if (ShapeFont == 1 || ShapeFont == 3)
			{
				_xyPlotstProperties._trendErrMsgOffsetheight = 22;
			}
			else
			{
				_xyPlotstProperties._trendErrMsgOffsetheight = 12;
			}
			_xyPlotstProperties._trendMajorDivX = 4;
			_xyPlotstProperties._trendMajorDivY = 4;
			_shapeLineWidth = 1;
			if (!CommonConstants.blIsFactoryScreen)
			{
				HighLimitTagid = CommonConstants.DefaultRegTagId;
				LowLimitTagid = CommonConstants.DefaultRegTagId;
				HighLimitTagidY = CommonConstants.DefaultRegTagId;
				LowLimitTagidY = CommonConstants.DefaultRegTagId;
				int i;
				for (i = 0; i < _tempReflineTagid_X.GetLength(0); i++) {
					for (int j = 0; j < 3; j++) {
						_tempReflineTagid_X [i] [j] = CommonConstants.DefaultRegTagId;
					}
				}
				for (i = 0; i < _tempReflineTagid_Y.GetLength(0); i++) {
					for (int j = 0; j < 3; j++) {
						_tempReflineTagid_Y [i] [j] = CommonConstants.DefaultRegTagId;
					}
				}
				for (i = 0; i < _reference_line_control_feature_tagID.GetLength (0); i++) {
					for (int j = 0; j < 3; j++) {
						_reference_line_control_feature_tagID [i] [j] = CommonConstants.DefaultBitTagId;
					}
				}
			}
			// Both ends are inclusive, hence the +1 on each side. For example, corners (10, 20)
			// and (109, 69) give 100 by 50, a 5000-byte buffer. Negative sizes arise if the end
			// corner lies above or left of the start.
			_rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
		}
	}
}
