/*
 * Models a speedometer screen object built from four AnalogMeter sub-gauges held in ListOfMeters:
 * two side gauges (0 and 1), a centre gauge (2) and a fourth gauge (3) that spans the whole shape
 * and is drawn first. The constructors and SetDefaultProperties give each gauge its dial settings.
 * Draw splits the shape rectangle by the show flags, moves the side gauges onto the rim of the
 * enlarged centre dial and paints back to front. Read/Write and ReadXML/WriteXML persist a shared
 * header and let each gauge persist its own record, matched by position. SetTotalSize has to agree
 * with what Write emits, and most properties forward to one gauge or push a value to all four.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// A shape that hands its drawing, file records and tag handling to four AnalogMeter objects,
    /// while it keeps the shared header data, layout percentages and show flags itself. Many
    /// members index slots 0 to 3 directly, so ListOfMeters must hold four non-null gauges before
    /// they run.
    /// </summary>
    [Serializable]
    public class SpeedoMeter : Rectangular
    {
        #region Private Data Members 

        /// <summary>
        /// Backs NoOfLanguage. It sets how many 4-byte picture pointers Read skips and Write emits,
        /// and SetTotalSize resets it from CommonConstants.LanguageIdList.
        /// </summary>
        short                                               _amNoOfLang;
        /// <summary>
        /// Backs PictureAddress. The copy constructor sizes it to the copied language count, so two
        /// languages give two zero entries.
        /// </summary>
        Int32[]                                 _amPictAddr;
        CommonConstants.FontInfo                            _amLabelFontInfo;
        Font                                                _amLabelTextMappedFont;
        CommonConstants.LOGFONT                             _amLabelTextLogFont;
        CommonConstants.TEXTMETRIC                          _amLabelTextMetric;
        /// <summary>
        /// Backs LabelCharOfFaceName. The copy constructor assigns the source's array, so both
        /// shapes then share one array object.
        /// </summary>
        Int16[]                                 _amLabelCharOfFaceName;
        /// <summary>
        /// Runs in parallel with _amLabelTextChar: entry i here holds the length of array i there.
        /// The setup code fills nine slots.
        /// </summary>
        byte[]                                  _amLengthOfLabelText;
        UInt16[][]                              _amLabelTextChar;
        /// <summary>
        /// These touch and task counters are copied one for one by the copy constructor and exposed
        /// through plain properties.
        /// </summary>
        Int32                                   _amTouchKeyByte;
        Int16                                   _amPtTopLeftX;
        Int16                                   _amPtTopLeftY;
        Int16                                   _amPtBottomRtX;
        Int16                                   _amPtBottomRtY;
        Int16                                   _amNoOfPressTasks;
        Int16                                   _amNoOfPressedTasks;
        Int16                                   _amNoOfReleaseTasks;
        Int16                                   _amTotalPressTasks;
        Int16                                   _amTotalPressedTasks;
        Int16                                   _amTotalReleaseTasks;
        /// <summary>
        /// The copy constructor sets this to false instead of copying it.
        /// </summary>
        bool                                    _amConvertToLogFont; 
        /// <summary>
        /// Backs the ShapeID property, separate from the base _shapeID field. The copy constructor
        /// copies both.
        /// </summary>
        Byte                                    _amShapeID;
        Int32                                   _amTotalAngle;
        /// <summary>
        /// Set to 4 by the setup code. It sizes _speedoTagid and is written to XML as NoOfMtrs.
        /// </summary>
        byte                                    _speedoNoofMeter;
        Int32                                   _speedoSelectedMeter;
        /// <summary>
        /// Backs Tagid. Each read of Tagid first reloads it from the gauges' indirect tag IDs.
        /// </summary>
        Int32[]                                 _speedoTagid;
        /// <summary>
        /// Stays 0 for shapes built by the other constructors. The copy constructor gives each copy
        /// the next value of the static _amObjectID counter.
        /// </summary>
        uint                                    _amObjectCount = 0;
        /// <summary>
        /// The copy constructor gives this an array of the source's length whose entries start at
        /// zero.
        /// </summary>
        Byte[]                                  _amIndexOfColorPatch;
        byte                                    _amIndexOfLabelColor;
        byte                                    _amIndexOfLabelBgColor;
        /// <summary>
        /// Backs MeterRectangle. Draw uses ListOfMeters[2].MeterRectangle, not this field.
        /// </summary>
        Rectangle                               _amMeterRectangle;
        /// <summary>
        /// Default needle simulation value. The copy constructor carries it over through
        /// NeedleSimulationValue.
        /// </summary>
        double                                  _amSimulationValue = 35;
        /// <summary>
        /// Backs PicturByteFlag.
        /// </summary>
        bool                                    _amMouseUpFlag;
        /// <summary>
        /// Holds the enum name of Left_Meter as text, through ToString.
        /// </summary>
        string                                  _meterName = ((SpeedoMeterStyle)SpeedoMeterStyle.Left_Meter).ToString();
        /// <summary>
        /// Also used as an index into ListOfMeters by spmeternamecolor, so it must stay between 0
        /// and 3.
        /// </summary>
        public byte _meterStyle = Convert.ToByte(SpeedoMeterStyle.Left_Meter);

        #endregion

        #region Private Methods

        /// <summary>
        /// Native GDI entry points from gdi32.dll, which work on raw device-context and GDI object
        /// handles.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern uint SetPixel(IntPtr hdc, int X, int Y, uint crColor);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        #endregion

        #region Public Member Functions


        /// <summary>
        /// The field initializer has already created the four-slot _smListOfMeters array by the
        /// time this runs, so SetDefaultProperties can fill slots 0 to 3 at once.
        /// </summary>
        public SpeedoMeter()
            : base()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// Builds all four gauges with their default dial settings, resets the tag IDs and fills
        /// nine default label slots. ReadXML also calls it before loading, so the label arrays, tag
        /// IDs and MeterTextDisp start from these values there too.
        /// </summary>
        private void SetDefaultProperties()
        {
            // Object type code 99. ReadXML and WriteXML use the same number to name the XML file,
            // so the two must match.
            _shapeEV3Shape._ObjectType = Convert.ToByte(99);
            _shapeID = DrawingObjects.SPEEDOMETER;

            // This instance is only a starting value. Each gauge block below replaces it with that
            // gauge's own CommonInfo, edits it and stores it back.
            AnalogMeter.CommonInformation pCommonInfo = new AnalogMeter.CommonInformation();

            // Gauge 0 settings. Several fields are assigned twice, and the later value is the one
            // stored: style ends at 0x04 and end angle at 315, with start angle 135, display range
            // 0 to 500 and needle length 89 from (161,180).
            ListOfMeters[0] = new AnalogMeter();
            pCommonInfo = ListOfMeters[0].CommonInfo;

            pCommonInfo._btStyle = 0x03;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._sEndAngle = 120;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            // Two colour-range bounds, 0 and 400, which sit inside the 0 to 500 display range set
            // below.
            ListOfMeters[0].ColorRanges = new double[2];
            ListOfMeters[0].ColorRanges[0] = 0;
            ListOfMeters[0].ColorRanges[1] = 400;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x08;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x00;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x02;
            pCommonInfo._btNeedleColor = 47;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x04;
            pCommonInfo._sEndAngle = 315;
            pCommonInfo._sEndValue = 17;
            pCommonInfo._sMaxDispRange = 500;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 89;
            pCommonInfo._sNeedleStartX = 161;
            pCommonInfo._sNeedleStartY = 180;
            pCommonInfo._sStartAngle = 135;
            pCommonInfo._sStartValue = 0;

            // Storing the edited settings back through the CommonInfo setter is what leaves the
            // gauge holding them.
            ListOfMeters[0].CommonInfo = pCommonInfo;

            // Gauge 1 mirrors gauge 0: start angle 225, end angle 45, needle start x 640 instead
            // of 161, a border and needle colour index 239.
            ListOfMeters[1] = new AnalogMeter();
            pCommonInfo = ListOfMeters[1].CommonInfo;

            pCommonInfo._btStyle = 0x03;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x00;
            ListOfMeters[1].ColorRanges = new double[2];
            ListOfMeters[1].ColorRanges[0] = 0;
            ListOfMeters[1].ColorRanges[1] = 400;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x08;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x02;
            pCommonInfo._btNeedleColor = 239;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x04;
            pCommonInfo._sEndAngle = 45;
            pCommonInfo._sEndValue = 17;
            pCommonInfo._sMaxDispRange = 500;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 89;
            pCommonInfo._sNeedleStartX = 640;
            pCommonInfo._sNeedleStartY = 174;
            pCommonInfo._sStartAngle = 225;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[1].CommonInfo = pCommonInfo;

            // Gauge 2: the style is first set to 0x04 and then to 0x03, range 0 to 100, start
            // angle 180, end angle 360, needle 148 long from (399,282), one colour patch. Unlike
            // gauges 0 and 1 it gets no ColorRanges here.
            ListOfMeters[2] = new AnalogMeter();
            pCommonInfo = ListOfMeters[2].CommonInfo;

            pCommonInfo._btStyle = 0x04;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x0A;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x0A;
            pCommonInfo._btNeedleColor = 26;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x03;
            pCommonInfo._sEndAngle = 360;
            pCommonInfo._sEndValue = 100;
            pCommonInfo._sMaxDispRange = 100;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 148;
            pCommonInfo._sNeedleStartX = 399;
            pCommonInfo._sNeedleStartY = 282;
            pCommonInfo._sStartAngle = 180;
            pCommonInfo._sStartValue = 0;

            // Writes into IndexOfColorPatch without allocating it, so this relies on the new
            // AnalogMeter already holding that array: at least one entry here and three for gauge
            // 3.
            ListOfMeters[2].IndexOfColorPatch[0] = 242;
            ListOfMeters[2].CommonInfo = pCommonInfo;

            // Gauge 3: style 0x05, three colour patches, angles 230 to 310, range 0 to 100 and the
            // same needle geometry as gauge 2.
            ListOfMeters[3] = new AnalogMeter();
            pCommonInfo = ListOfMeters[3].CommonInfo;

            pCommonInfo._btStyle = 0x05;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x0A;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x0A;
            pCommonInfo._btNeedleColor = 26;
            pCommonInfo._btNoOfColorPatches = 0x03;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x05;
            pCommonInfo._sEndAngle = 310;
            pCommonInfo._sEndValue = 100;
            pCommonInfo._sMaxDispRange = 100;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 148;
            pCommonInfo._sNeedleStartX = 399;
            pCommonInfo._sNeedleStartY = 282;
            pCommonInfo._sStartAngle = 230;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[3].IndexOfColorPatch[0] = 242;
            ListOfMeters[3].IndexOfColorPatch[1] = 160;
            ListOfMeters[3].IndexOfColorPatch[2] = 55;
            // The three arc shares 25, 50 and 25 add up to 100. The coordinate constructor sets 1,
            // 1 and 1 instead.
            ListOfMeters[3].Meter4ArcPersentageLower = 25;
            ListOfMeters[3].Meter4ArcPersentageMiddle = 50;
            ListOfMeters[3].Meter4ArcPersentageUpper = 25;

            ListOfMeters[3].CommonInfo = pCommonInfo;

            // The number strings start empty. Read and ReadXML clear them again after they load.
            ListOfMeters[0].meterNumberString = "";
            ListOfMeters[1].meterNumberString = "";
            ListOfMeters[2].meterNumberString = "";
            ListOfMeters[3].meterNumberString = "";

            // Sizes the tag array to match the four gauges.
            _speedoNoofMeter = 4;
            _speedoTagid = new Int32[_speedoNoofMeter];
            for (int i = 0; i < _speedoNoofMeter; i++)
            {
                // Tagid's getter first refills the array from each gauge's
                // ShapeIdirectAddressTagID and then returns it, so this default stays only until
                // the next read of Tagid.
                Tagid[i] = CommonConstants.DefaultRegTagId;
            }
            // Setting MeterTextDisp goes through its setter, which writes 1 into all four gauges,
            // so it needs the gauges created above.
            meterLabel = "";
            MeterTextDisp = 1;
            pCommonInfo._btLabelCheck = Convert.ToByte(BoolValues.NO);
            pCommonInfo._btLabelPosition = Convert.ToByte(LabelPosition.TOP);
            // Nine label slots, each holding "Label": the length entry becomes 5 and
            // StringToUShortArray fills a 5-element UInt16 array.
            _amLabelTextChar = new UInt16[9][];
            _amLengthOfLabelText = new byte[9];
            for (int i = 0; i < 9; i++)
            {
                _amLengthOfLabelText[i] = Convert.ToByte("Label".Length);
                _amLabelTextChar[i] = new UInt16[_amLengthOfLabelText[i]];
                CommonConstants.StringToUShortArray(Convert.ToString("Label"), _amLabelTextChar[i]);
            }
        }

        /// <summary>
        /// Stores the given corners and then builds the same four gauges as SetDefaultProperties,
        /// with three differences: gauge 3's arc shares are 1, 1 and 1, the number strings are not
        /// cleared, and MeterTextDisp is not set. A change to the defaults has to be made both here
        /// and there.
        /// </summary>
        public SpeedoMeter(Int32 pStartX, Int32 pStartY, Int32 pEndX, Int32 pEndY)
            : base()
        {
            // The corners are stored as given, in any order. Draw swaps its local copies when the
            // top-left lies right of or below the bottom-right.
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _shapeZLevel = 0;

            // Only this constructor creates the font info, LOGFONT and TEXTMETRIC structures.
            _amLabelFontInfo = new CommonConstants.FontInfo();
            _amLabelTextLogFont = new CommonConstants.LOGFONT();
            _amLabelTextMetric = new CommonConstants.TEXTMETRIC();
            _shapeEV3Shape._ObjectType = Convert.ToByte(99);
            _shapeID = DrawingObjects.SPEEDOMETER;

            AnalogMeter.CommonInformation pCommonInfo = new AnalogMeter.CommonInformation();

            ListOfMeters[0] = new AnalogMeter();
            pCommonInfo = ListOfMeters[0].CommonInfo;

            pCommonInfo._btStyle = 0x03;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._sEndAngle = 120;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            ListOfMeters[0].ColorRanges = new double[2];
            ListOfMeters[0].ColorRanges[0] = 0;
            ListOfMeters[0].ColorRanges[1] = 400;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x08;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x00;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x02;
            pCommonInfo._btNeedleColor = 47;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x04;
            pCommonInfo._sEndAngle = 315;
            pCommonInfo._sEndValue = 17;
            pCommonInfo._sMaxDispRange = 500;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 89;
            pCommonInfo._sNeedleStartX = 161;
            pCommonInfo._sNeedleStartY = 180;
            pCommonInfo._sStartAngle = 135;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[0].CommonInfo = pCommonInfo;

            ListOfMeters[1] = new AnalogMeter();
            pCommonInfo = ListOfMeters[1].CommonInfo;

            pCommonInfo._btStyle = 0x03;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x00;
            ListOfMeters[1].ColorRanges = new double[2];
            ListOfMeters[1].ColorRanges[0] = 0;
            ListOfMeters[1].ColorRanges[1] = 400;
            pCommonInfo._btColorRangeheck = 0x00;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x08;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x02;
            pCommonInfo._btNeedleColor = 239;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x04;
            pCommonInfo._sEndAngle = 45;
            pCommonInfo._sEndValue = 17;
            pCommonInfo._sMaxDispRange = 500;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 89;
            pCommonInfo._sNeedleStartX = 640;
            pCommonInfo._sNeedleStartY = 174;
            pCommonInfo._sStartAngle = 225;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[1].CommonInfo = pCommonInfo;


            ListOfMeters[2] = new AnalogMeter();
            pCommonInfo = ListOfMeters[2].CommonInfo;

            pCommonInfo._btStyle = 0x04;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x0A;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x0A;
            pCommonInfo._btNeedleColor = 26;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x03;
            pCommonInfo._sEndAngle = 360;
            pCommonInfo._sEndValue = 100;
            pCommonInfo._sMaxDispRange = 100;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 148;
            pCommonInfo._sNeedleStartX = 399;
            pCommonInfo._sNeedleStartY = 282;
            pCommonInfo._sStartAngle = 180;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[2].IndexOfColorPatch[0] = 242;
            ListOfMeters[2].CommonInfo = pCommonInfo;

            ListOfMeters[3] = new AnalogMeter();
            pCommonInfo = ListOfMeters[3].CommonInfo;

            pCommonInfo._btStyle = 0x05;
            pCommonInfo._btNoOfColorPatches = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btColorRangeheck = 0x01;
            pCommonInfo._btDispRangeCheck = 0x00;
            pCommonInfo._btIndexOfBgColor = 0x00;
            pCommonInfo._btMajorDivision = 0x0A;
            pCommonInfo._btMeterBgCheck = 0x01;
            pCommonInfo._btMeterBorder = 0x01;
            pCommonInfo._btMeterColor = 0x00;
            pCommonInfo._btMeterDataTytpe = 0x00;
            pCommonInfo._btMinorDivision = 0x0A;
            pCommonInfo._btNeedleColor = 26;
            pCommonInfo._btNoOfColorPatches = 0x03;
            pCommonInfo._btSimulateLanguage = 0x00;
            pCommonInfo._btStyle = 0x05;
            pCommonInfo._sEndAngle = 310;
            pCommonInfo._sEndValue = 100;
            pCommonInfo._sMaxDispRange = 100;
            pCommonInfo._sMinDispRange = 0;
            pCommonInfo._sNeedleLength = 148;
            pCommonInfo._sNeedleStartX = 399;
            pCommonInfo._sNeedleStartY = 282;
            pCommonInfo._sStartAngle = 230;
            pCommonInfo._sStartValue = 0;

            ListOfMeters[3].IndexOfColorPatch[0] = 242;
            ListOfMeters[3].IndexOfColorPatch[1] = 160;
            ListOfMeters[3].IndexOfColorPatch[2] = 55;
            // These arc shares differ from the 25/50/25 split that SetDefaultProperties uses.
            ListOfMeters[3].Meter4ArcPersentageLower = 1;
            ListOfMeters[3].Meter4ArcPersentageMiddle = 1;
            ListOfMeters[3].Meter4ArcPersentageUpper = 1;

            ListOfMeters[3].CommonInfo = pCommonInfo;

            _speedoNoofMeter = 4;
            _speedoTagid = new Int32[_speedoNoofMeter];
            for (int i = 0; i < _speedoNoofMeter; i++)
            {
                Tagid[i] = CommonConstants.DefaultRegTagId;
            }
            // Unlike SetDefaultProperties, this leaves MeterTextDisp at whatever value it already
            // has.
            meterLabel = "";
            pCommonInfo._btLabelCheck = Convert.ToByte(BoolValues.NO);
            pCommonInfo._btLabelPosition = Convert.ToByte(LabelPosition.TOP);
            _amLabelTextChar = new UInt16[9][];
            _amLengthOfLabelText = new byte[9];
            for (int i = 0; i < 9; i++)
            {
                _amLengthOfLabelText[i] = Convert.ToByte("Label".Length);
                _amLabelTextChar[i] = new UInt16[_amLengthOfLabelText[i]];
                CommonConstants.StringToUShortArray(Convert.ToString("Label"), _amLabelTextChar[i]);
            }
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public SpeedoMeter(SpeedoMeter pAnalogMeter)
        {
            // Copies the shape ID into both the property-backed _amShapeID and the base _shapeID.
            ShapeID = pAnalogMeter.ShapeID;
            _shapeID = pAnalogMeter._shapeID;
            // The type code is forced to 99 instead of copied, the same value the other
            // constructors use.
            _shapeEV3Shape._ObjectType = Convert.ToByte(99);
            // Point is a struct, so the copy gets its own corner values.
            _shapeTL = pAnalogMeter.ShapeTL;
            _shapeBR = pAnalogMeter.ShapeBR;

            _amConvertToLogFont = false;
            _amNoOfLang = pAnalogMeter.NoOfLanguage;
            // NoOfLanguage is read right after _amNoOfLang is assigned, so the picture array has
            // the source's language count.
            _amPictAddr = new Int32[NoOfLanguage];
            ShapeBrushType = pAnalogMeter.ShapeBrushType;
            // A null source array leaves this one null. Otherwise it is sized like the source's,
            // with entries starting at zero.
            if (pAnalogMeter._amIndexOfColorPatch != null)
                _amIndexOfColorPatch = new Byte[pAnalogMeter._amIndexOfColorPatch.Length];

            _amIndexOfLabelColor = pAnalogMeter.IndexOfLabelColor;
            _amIndexOfLabelBgColor = pAnalogMeter.IndexOfLabelBgColor;
            // Font is a reference type, so the copy and the source share this label font object
            // and the meterLabelFont below.
            _amLabelTextMappedFont = pAnalogMeter.LabelMappedFont;
            _amSimulationValue = pAnalogMeter.NeedleSimulationValue;
            LabelCharOfFaceName = pAnalogMeter.LabelCharOfFaceName;
            meterLabelFont = pAnalogMeter.meterLabelFont;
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
            // Increments the static counter shared by all instances. The first copy made in a
            // process gets 1, the next 2, and so on.
            _amObjectCount = ++_amObjectID;

            // One byte per pixel with inclusive corners: TL (0,0) and BR (99,49) give 50 × 100 =
            // 5000 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
            // The copy gets a new Arial 8 range font instead of sharing one.
            meterDisplayRangeFont = new Font("Arial", 8);

            ShapeIdirectAddressTagID = pAnalogMeter.ShapeIdirectAddressTagID;

            SetAnimation(pAnalogMeter);

            // A new four-slot array whose gauges are new objects built by the AnalogMeter copy
            // constructor, so the copy and the source hold separate gauge objects.
            ListOfMeters = new AnalogMeter[4];
            Tagid = new int[4];
            for (int i = 0; i < ListOfMeters.Length; i++)
            {
                ListOfMeters[i] = new AnalogMeter(pAnalogMeter.ListOfMeters[i]);
            }
            // The show setters write MeterShow into ListOfMeters, so they have to follow the loop
            // that fills the array.
            MeterM1Show = pAnalogMeter.MeterM1Show;
            MeterM2Show = pAnalogMeter.MeterM2Show;
            MeterM3Show = pAnalogMeter.MeterM3Show;
            MeterM4Show = pAnalogMeter.MeterM4Show;
            // Assigned to the field, not the property, because the MeterShowSideMeters setter
            // would overwrite the M1, M2 and M4 flags just copied.
            _meterMeterShowSideMeters = pAnalogMeter.MeterShowSideMeters;


            ShapeBorder = 0; //no border as it is a composite

            ListOfMeters[0].meterNumberString = pAnalogMeter.ListOfMeters[0].meterNumberString;
            ListOfMeters[1].meterNumberString = pAnalogMeter.ListOfMeters[1].meterNumberString;
            ListOfMeters[2].meterNumberString = pAnalogMeter.ListOfMeters[2].meterNumberString;
            ListOfMeters[3].meterNumberString = pAnalogMeter.ListOfMeters[3].meterNumberString;

            // The setter also pushes the value into all four copied gauges.
            MeterTextDisp = pAnalogMeter.MeterTextDisp; //show y/n the meter value at the bar top
            _meterText = pAnalogMeter._meterText;
            // These are byte arrays, so the copy shares the source's array objects.
            _SPMeterArcColor = pAnalogMeter._SPMeterArcColor;
            _SPMeterNameColor = pAnalogMeter._SPMeterNameColor;
            _meterGreenPatch = pAnalogMeter._meterGreenPatch;
            _meterGreenPatchCenter = pAnalogMeter._meterGreenPatchCenter;

            // Centre-gauge colours held on this object. The spCentermeter* properties read and
            // write gauge 2's own fields instead.
            _spCenterMeterRangeColor = pAnalogMeter._spCenterMeterRangeColor;//center meter common information
            _spCenterMeterMajDivColor = pAnalogMeter._spCenterMeterMajDivColor;
            _spCenterMeterMinorDivColor = pAnalogMeter._spCenterMeterMinorDivColor;
            _spCenterMeterPatchColor = pAnalogMeter._spCenterMeterPatchColor;

            // Copies three patch colours, so gauge 3's IndexOfColorPatch must have at least three
            // entries.
            ListOfMeters[3].IndexOfColorPatch[0] = pAnalogMeter.ListOfMeters[3].IndexOfColorPatch[0];
            ListOfMeters[3].IndexOfColorPatch[1] = pAnalogMeter.ListOfMeters[3].IndexOfColorPatch[1];
            ListOfMeters[3].IndexOfColorPatch[2] = pAnalogMeter.ListOfMeters[3].IndexOfColorPatch[2];
            // The arc shares go into this object's own fields, not into ListOfMeters[3].
            _meter4ArcPersentageLower = pAnalogMeter.ListOfMeters[3].Meter4ArcPersentageLower;
            _meter4ArcPersentageMiddle = pAnalogMeter.ListOfMeters[3].Meter4ArcPersentageMiddle;
            _meter4ArcPersentageUpper = pAnalogMeter.ListOfMeters[3].Meter4ArcPersentageUpper;
            // Gauge 2's display range is copied again explicitly after the gauge copy.
            ListOfMeters[2].MaximumDispRange = pAnalogMeter.ListOfMeters[2].MaximumDispRange;
            ListOfMeters[2].MinimumDispRange = pAnalogMeter.ListOfMeters[2].MinimumDispRange;

        }

        /// <summary>
        /// Lays out and paints the composite. It normalises the corners, picks layout percentages
        /// from the show flags, places each gauge, fills the background and moves gauges 0 and 1
        /// onto the enlarged rim of gauge 2. It then draws gauge 3, then 0, then 1, then 2, so the
        /// centre gauge ends on top, and finally writes the corners into the EV3 shape record.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            int shapeCorner;
            Int32 siTLX = this._shapeTL.X;//shape upper left corner x
            Int32 siTLY = this._shapeTL.Y; //shape upper left corner y
            Int32 siBRX = _shapeBR.X;//shape lower right corner x
            Int32 siBRY = _shapeBR.Y; //shape lower right corner y
            // Works only on local copies: TL.X 300 with BR.X 100 gives siTLX 100 and siBRX 300,
            // while the stored corners stay as they were.
            if (siTLX > _shapeBR.X)
            {
                shapeCorner = siTLX;
                siTLX = siBRX;
                siBRX = shapeCorner;
            }
            if (siTLY > _shapeBR.Y)
            {
                shapeCorner = siTLY;
                siTLY = siBRY;
                siBRY = shapeCorner;
            }
            // Width and height are corner differences. The fill below adds 1 to each because both
            // corners are inclusive.
            _shapeHeight = siBRY - siTLY;
            _shapeWidth = siBRX - siTLX;

            // When gauge 4 is shown, the top edge used for the layout moves down 36 pixels. Gauge
            // 3 itself still uses the unshifted top.
            if (MeterM4Show) siTLY += 36;

            // The values are percentages of the shape size, worked out with integer division. When
            // both side gauges show: secondMeterStart 22, firstMeterEnd 44, secondMeterEnd 77,
            // thirdMeterStart 55.
            if (MeterM1Show && MeterM2Show) //  if meter 1 and meter 2 are shown
            {
                secondMeterStart = 44 / 2;
                firstMeterEnd = 88 / 2;
                secondMeterEnd = 154 / 2;
                thirdMeterStart = 110 / 2;

            }
            else if (MeterM1Show == false && MeterM2Show == false) //if meter 1 and meter 2 are not shown
            {
                //Draw Meter 3 - Assumed that only third meter will be sh
                secondMeterStart = 0;
                // With both side gauges hidden, gauge 0 gets zero width and gauge 2 spans from 0
                // to 100 percent.
                firstMeterEnd = 0;
                secondMeterEnd = 100;
                thirdMeterStart = 100;
            }
            else if (MeterM1Show == true && MeterM2Show == false) // IF First is shown but Second is amitted
            {
                // Gauge 1 hidden: gauge 0 ends at 55 percent, gauge 2 runs from 33 to 100 percent,
                // and gauge 1's relative start becomes 0.
                firstMeterEnd = 110 / 2;
                secondMeterStart = 66 / 2;
                secondMeterEnd = 100;
                thirdMeterStart = 0;

            }
            else if (MeterM1Show == false && MeterM2Show == true) //if Second is shown but first is not
            {
                //then move bith meter 2 and meter 3 to right
                firstMeterEnd = 0;
                // Gauge 0 hidden: gauge 2 runs from 0 to 66 percent, and gauge 1's relative start
                // is 44 percent.
                secondMeterStart = 0;
                secondMeterEnd = 132 / 2;
                thirdMeterStart = 88 / 2;
            }

            //create a signal meter that runs from sig meter start x to SignalMeter end X
            ListOfMeters[0].ShapeTL = new Point(ShapeTL.X, siTLY);
            // With TL (0,0), BR (400,200) and everything shown, siTLY is 36, so gauge 0 ends at x
            // = 400 × 44 / 100 = 176 and y = 200 + 164 × 22 / 100 = 236.
            ListOfMeters[0].ShapeBR = new Point(ShapeTL.X + ((ShapeBR.X - ShapeTL.X) * firstMeterEnd / 100), ShapeBR.Y + ((ShapeBR.Y - siTLY) * secondMeterStart / 100));

            // Gauge 1 mirrors gauge 0's width against the right edge: in the same example it spans
            // x 224 to 400.
            ListOfMeters[1].ShapeTL = new Point(ShapeBR.X - (ListOfMeters[0].ShapeBR.X - ListOfMeters[0].ShapeTL.X), siTLY);
            ListOfMeters[1].ShapeBR = new Point(ShapeBR.X, ShapeBR.Y + ((ShapeBR.Y - siTLY) * secondMeterStart / 100));

            // Gauge 2 spans from secondMeterStart to secondMeterEnd percent: x 88 to 308 and
            // bottom 200 − 36 = 164 in the example.
            ListOfMeters[2].ShapeTL = new Point(ShapeTL.X + ((ShapeBR.X - ShapeTL.X) * secondMeterStart / 100), siTLY);
            ListOfMeters[2].ShapeBR = new Point(ShapeTL.X + ((ShapeBR.X - ShapeTL.X) * secondMeterEnd / 100), ShapeBR.Y - ((ShapeBR.Y - siTLY) * secondMeterStart / 100));

            // Gauge 3 takes the whole stored shape rectangle, without the 36-pixel drop.
            ListOfMeters[3].ShapeTL = new Point(ShapeTL.X, ShapeTL.Y);
            ListOfMeters[3].ShapeBR = new Point(ShapeBR.X, ShapeBR.Y);

            // Columns 0, 1 and 2 of the ColorArray row picked by gauge 2's meter colour index give
            // red, green and blue for the background.
            pG.FillRectangle(new SolidBrush(Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[ListOfMeters[2].CommonInfo._btMeterColor, 0], CommonConstants.ProductDataInfo.ColorArray[ListOfMeters[2].CommonInfo._btMeterColor, 1],
                                            CommonConstants.ProductDataInfo.ColorArray[ListOfMeters[2].CommonInfo._btMeterColor, 2])),
                                            _shapeTL.X, _shapeTL.Y, _shapeWidth + 1, _shapeHeight + 1);
            // getDrawData may change gauge 2's picture flag, so the value is saved here and
            // restored after the call.
            bool PicturByteFlagTemp = ListOfMeters[2].PicturByteFlag;
            if (MeterM1Show)
            {
                // Gauge 2 is handed the shared array and its draw data is rebuilt only when gauge
                // 0 is shown.
                ListOfMeters[2].ListOfMeters = ListOfMeters; // Guage 3 should know each other arc positions
                ListOfMeters[2].getDrawData();
                ListOfMeters[2].PicturByteFlag = PicturByteFlagTemp;
            }

            //The following variable when modified will change ShapeFillColor of all analog meters
            this.ShapeBgColor = ListOfMeters[0].CommonInfo._btMeterColor;

            // Gauge 2's dial rectangle is grown on every side by 10 percent of its width, used for
            // both directions. A 100 × 80 rectangle at (50,40) becomes 120 × 100 at (40,30).
            RectangleF r = new RectangleF();
            r = (RectangleF)ListOfMeters[2].MeterRectangle;
            //I am enlarging center meter with 10%
            float p = 10;
            r = new RectangleF((r.X - (p * r.Width / 100)), r.Y - (p * r.Width / 100), r.Width + (((p * r.Width) / 100) * 2), r.Height + (((p * r.Width)) / 100) * 2);
            double DefX, DefY;
            // The radius is the smaller half-side: 50 in that example.
            DefX = (r.Width / 2 < r.Height / 2) ? r.Width / 2 : r.Height / 2;
            DefY = (r.Width / 2 < r.Height / 2) ? r.Width / 2 : r.Height / 2;
            // An angle of 192 degrees, with y growing downward, lands left of the centre and a
            // little above it: cos ≈ −0.978 and sin ≈ −0.208 give about (51.1, 69.6) in the
            // example.
            DefX *= Math.Cos((360 - 168) * (Math.PI) / 180);
            DefY *= Math.Sin((360 - 168) * (Math.PI) / 180);

            DefX = DefX + r.X + (r.Width / 2);
            DefY = DefY + r.Y + (r.Height / 2);

            // x and y are the distance from gauge 0's current centre to that rim point, cut to
            // integers. A centre of (88,136) gives x 36 and y 66, so the gauge moves to TL
            // (−36,−30).
            int x = (int)(ListOfMeters[0].ShapeTL.X + ((ListOfMeters[0].ShapeBR.X - ListOfMeters[0].ShapeTL.X) / 2) - DefX);
            int y = (int)(ListOfMeters[0].ShapeTL.Y + ((ListOfMeters[0].ShapeBR.Y - ListOfMeters[0].ShapeTL.Y) / 2) - DefY);
            ListOfMeters[0].ShapeTL = new Point(ListOfMeters[0].ShapeTL.X - x, ListOfMeters[0].ShapeTL.Y - y);
            ListOfMeters[0].ShapeBR = new Point(ListOfMeters[0].ShapeBR.X - x, ListOfMeters[0].ShapeBR.Y - y);
            // The applied shift is stored on the gauge as IntegrityFactor.
            ListOfMeters[0].IntegrityFactor = new Point(x, y);


            r = new RectangleF();
            r = (RectangleF)ListOfMeters[2].MeterRectangle;
            //I am enlarging center meter with 10%
            p = 10;
            //Start of the M1, M2 positioning logic
            r = new RectangleF((r.X - (p * r.Width / 100)), r.Y - (p * r.Width / 100), r.Width + (((p * r.Width) / 100) * 2), r.Height + (((p * r.Width)) / 100) * 2);
            DefX = (r.Width / 2 < r.Height / 2) ? r.Width / 2 : r.Height / 2;
            DefY = (r.Width / 2 < r.Height / 2) ? r.Width / 2 : r.Height / 2;
            // An angle of 348 degrees mirrors the 192-degree point across the vertical axis,
            // putting gauge 1 right of the centre: about (148.9, 69.6) in the same example.
            DefX *= Math.Cos((360 - 12) * (Math.PI) / 180);
            DefY *= Math.Sin((360 - 12) * (Math.PI) / 180);

            DefX = DefX + r.X + (r.Width / 2);
            DefY = DefY + r.Y + (r.Height / 2);

            // Same shift calculation as for gauge 0, applied to gauge 1.
            x = (int)(ListOfMeters[1].ShapeTL.X + ((ListOfMeters[1].ShapeBR.X - ListOfMeters[1].ShapeTL.X) / 2) - DefX);
            y = (int)(ListOfMeters[1].ShapeTL.Y + ((ListOfMeters[1].ShapeBR.Y - ListOfMeters[1].ShapeTL.Y) / 2) - DefY);
            ListOfMeters[1].ShapeTL = new Point(ListOfMeters[1].ShapeTL.X - x, ListOfMeters[1].ShapeTL.Y - y);
            ListOfMeters[1].ShapeBR = new Point(ListOfMeters[1].ShapeBR.X - x, ListOfMeters[1].ShapeBR.Y - y);
            ListOfMeters[1].IntegrityFactor = new Point(x, y);
            // end of the M1, M2 positioning logic
            pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Gauge 1's relative x is thirdMeterStart percent of the width: 400 × 55 / 100 = 220
            // in the example.
            ListOfMeters[0].RelativeStartX = 0;
            ListOfMeters[0].RelativeStartY = 0;
            ListOfMeters[1].RelativeStartX = ((ShapeBR.X - ShapeTL.X) * thirdMeterStart / 100);
            ListOfMeters[1].RelativeStartY = 0;
            // Every gauge gets the stored composite corners as its parent bounds.
            ListOfMeters[0].ParentTL = ShapeTL;
            ListOfMeters[0].ParentBR = ShapeBR;
            ListOfMeters[1].ParentTL = ShapeTL;
            ListOfMeters[1].ParentBR = ShapeBR;
            ListOfMeters[2].ParentTL = ShapeTL;
            ListOfMeters[2].ParentBR = ShapeBR;
            ListOfMeters[3].ParentTL = ShapeTL;
            ListOfMeters[3].ParentBR = ShapeBR;
                      
            //Shape Font passing to Meter Bar for RatioLabel
            ListOfMeters[2].ShapeFont = ShapeFont;
            // Gauge 3 is painted first, so the gauges drawn after it appear over it. Each gauge
            // gets the shared array before drawing so it can read the others' arc positions.
            ListOfMeters[3].ListOfMeters = ListOfMeters; // Guage 4 should know each other arc positions
            if (MeterM4Show)
                ListOfMeters[3].Draw(pG);

            ListOfMeters[0].ListOfMeters = ListOfMeters; // Guage 1 should know each other arc positions
            if (MeterM1Show)
                ListOfMeters[0].Draw(pG);

            ListOfMeters[1].ListOfMeters = ListOfMeters; //Guage 2 should know each other arc positions
            if (MeterM2Show)
                ListOfMeters[1].Draw(pG);

            ListOfMeters[2].ListOfMeters = ListOfMeters; //Guage 3 should know each other track arc positions
            if (MeterM3Show)
                ListOfMeters[2].Draw(pG);

            // The PicturByteFlag setter passes on only true, so this clears the flag on this
            // object alone and leaves the gauges' flags unchanged.
            PicturByteFlag = false;

            // Convert.ToInt16 throws OverflowException for corners outside −32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
        }

        /// <summary>
        /// Returns true as soon as any gauge has SpeedoMDrawFlag set, and false if none does or the
        /// array is empty.
        /// </summary>
        public bool IsShapeDrawInvalid()
        {
            for (int i = 0; i < ListOfMeters.Length; i++)
            {
                if (ListOfMeters[i].SpeedoMDrawFlag)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any gauge has SpeedoM4ArcPersentageFlag set, and false
        /// otherwise.
        /// </summary>
        public bool IsArcPersentageValueExceed()
        {
            for (int i = 0; i < ListOfMeters.Length; i++)
            {
                if (ListOfMeters[i].SpeedoM4ArcPersentageFlag)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the new Indirect address tag id and indirect address bytes
        /// </summary>
        /// <param name="piIndex"></param>
        /// <param name="pbtIndirectAddBytes"></param>
        public void SetIndirectAddressBytes(Int32 piIndex, Byte[] pbtIndirectAddBytes)
        {
            // An index outside 0 to ListOfMeters.Length − 1 is ignored without any error.
            if (piIndex < ListOfMeters.Length && piIndex >= 0)
                ListOfMeters[piIndex].ShapeIndirectAddressTag = pbtIndirectAddBytes;
        }

        /// <summary>
        /// Uses the same bounds check: an out-of-range index changes nothing.
        /// </summary>
        public void SetIndirectAddressTagID(Int32 piIndex, Int32 pTagID)
        {
            if (piIndex < ListOfMeters.Length && piIndex >= 0)
                ListOfMeters[piIndex].ShapeIdirectAddressTagID = pTagID;
        }

        /// <summary>
        /// Returns the indirect address tag id and indirect address bytes
        /// </summary>
        /// <param name="piIndex"></param>
        public Byte[] GetIndirectAddressBytes(Int32 piIndex)
        {
            // An out-of-range index returns six zero bytes. A valid index returns whatever the
            // gauge's ShapeIndirectAddressTag property gives.
            Byte[] btIndirectAddBytes = new Byte[6];
            if (piIndex < ListOfMeters.Length && piIndex >= 0)
                btIndirectAddBytes = ListOfMeters[piIndex].ShapeIndirectAddressTag;
            return btIndirectAddBytes;
        }

        /// <summary>
        /// Reads the layout that Write produces, field by field and in the same order, while
        /// throwing away the pointers and fixed fields. The four gauges are rebuilt from scratch
        /// and each reads its own record.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            Byte[] pBuffer = new Byte[2];
            Byte[] pbtPictDesAdd = new Byte[4];

            // The number of bytes read is the length the existing ShapeIndirectAddressTag array
            // already has, so that array must be sized before Read runs.
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            pFileStream.Read(pBuffer, 0, 2);
            // The two bytes go to CommonConstants.MAKEWORD in file order.
            NoOfLanguage = CommonConstants.MAKEWORD(pBuffer[0], pBuffer[1]);

            // One 4-byte picture pointer per language is read and discarded.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                pFileStream.Read(pbtPictDesAdd, 0, 4);
            }

            // These are the five fixed 2-byte fields that Write emits. They are discarded.
            pFileStream.Read(pBuffer, 0, 2);
            pFileStream.Read(pBuffer, 0, 2);
            pFileStream.Read(pBuffer, 0, 2);
            pFileStream.Read(pBuffer, 0, 2);
            pFileStream.Read(pBuffer, 0, 2);

            // Replaces the gauge array, so gauges from before the read, and their show flags, are
            // dropped.
            ListOfMeters = new AnalogMeter[4];

            ListOfMeters[0] = new AnalogMeter();
            ListOfMeters[1] = new AnalogMeter();
            ListOfMeters[2] = new AnalogMeter();
            ListOfMeters[3] = new AnalogMeter();
            
            for (int i = 0; i < 4; i++)
            {
                // Gauge records carry no number, so each gauge takes the next record in order.
                ListOfMeters[i].ReadSubMeter(pFileStream);
            }

            // Skips the 2-byte field that Write puts after the gauges.
            pFileStream.Read(pBuffer, 0, 2);
            // ReadByte returns −1 at end of stream, and Convert.ToByte(−1) then throws
            // OverflowException.
            _meterGreenPatch = Convert.ToByte(pFileStream.ReadByte());
            _meterGreenPatchCenter = Convert.ToByte(pFileStream.ReadByte());

            ListOfMeters[0].meterNumberString = "";
            ListOfMeters[1].meterNumberString = "";
            ListOfMeters[2].meterNumberString = "";
        }
        
        /// <summary>
        /// Binary layout, in order: indirect tag, 2-byte language count, one 4-byte picture pointer
        /// per language, five 2-byte fields, the four sub-gauges, a 2-byte field, then two
        /// patch-colour bytes.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            // A new buffer starts as zeros, so the high byte of the language count written below
            // is 0.
            Byte[] pbtBuffer = new Byte[2];
            Byte[] pbtPictDesAdd = new Byte[4];

            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // The cast keeps only the low 8 bits: 3 languages are written as 03 00.
            pbtBuffer[0] = (Byte)NoOfLanguage;
            pFileStream.Write(pbtBuffer, 0, 2); //No of Languages
            for (int i = 0; i < NoOfLanguage; i++)
            {
                // Records the stream offset of each 4-byte pointer slot in
                // CommonConstants.BitMapObjectAddress. The slot itself is written as zeros.
                CommonConstants.BitMapObjectAddress.Add(Convert.ToInt32(pFileStream.Position));
                pFileStream.Write(pbtPictDesAdd, 0, 4); //Ptr to each no of ratio
            }
            
            // The first fixed field is 04 01, and the next four are each 01 01.
            pbtBuffer[0] = 0x04;
            pbtBuffer[1] = 0x01;
            pFileStream.Write(pbtBuffer, 0, 2); //Meter Ratio length
            pbtBuffer[0] = 0x01;
            pbtBuffer[1] = 0x01;
            pFileStream.Write(pbtBuffer, 0, 2); //Meter Ratio displaystyle
            pFileStream.Write(pbtBuffer, 0, 2); //Meter Font spacing
            pFileStream.Write(pbtBuffer, 0, 2); //Meter Label
            pFileStream.Write(pbtBuffer, 0, 2); //Font String
            
            // All four sub-gauges are written, hidden ones too: records carry no gauge number,
            // so Read takes them by position.
            //write first meter's properties to file //Meter 1
            ListOfMeters[0].WriteSubMeter(pFileStream);
            //write Second meter's properties to file //Meter 2
            ListOfMeters[1].WriteSubMeter(pFileStream);
            //write THird meter's properties to file //Meter 3
            ListOfMeters[2].WriteSubMeter(pFileStream);
            //write 4th meter's properties to file //Meter 4
            ListOfMeters[3].WriteSubMeter(pFileStream);

            // The buffer still holds 01 01 from the fixed fields. Read skips these two bytes
            // before the patch colours.
            pFileStream.Write(pbtBuffer, 0, 2);//Hour glass- no time
            pFileStream.WriteByte(_meterGreenPatch);
            pFileStream.WriteByte(_meterGreenPatchCenter);
        }

        /// <summary>
        /// Replaces the tag in this shape's own animation first, then in every gauge.
        /// </summary>
        public override void ReplaceTagID(int OldTagID, int newTagID)
        {
            ReplaceAnimationTagID(OldTagID, newTagID);

            for (int i = 0; i < ListOfMeters.Length; i++)
            {
                ListOfMeters[i].ReplaceTagID(OldTagID, newTagID);
            }
        }

        /// <summary>
        /// Passes the colour swap on to every gauge.
        /// </summary>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            for (int i = 0; i < ListOfMeters.Length; i++)
            {
                ListOfMeters[i].ReplaceColor(colorSource, colorDest);
            }
        }

        /// <summary>
        /// Checks the shape's own animation first and then the gauges in order, stopping at the
        /// first match.
        /// </summary>
        public override bool IsShapeContainsTagID(int piTagID)
        {
            bool bIsShapeContainsTagID = false;
            bIsShapeContainsTagID = IsAnimationContainsTagID(piTagID);
            if (!bIsShapeContainsTagID)
            {
                for (int i = 0; i < ListOfMeters.Length; i++)
                {
                    bIsShapeContainsTagID = ListOfMeters[i].IsShapeContainsTagID(piTagID);
                    if (bIsShapeContainsTagID)
                        break;
                }
            }
            return bIsShapeContainsTagID;
        }

        /// <summary>
        /// Restores the shape from the type-99 XML file in the given folder. It picks this object's
        /// row by ObjID and then rebuilds the four gauges, each reading its own rows by its 1-based
        /// index.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, string pFilePath, Int32 pObjID)
        {

            // Runs first so the label arrays, tag defaults and MeterTextDisp have values before
            // the file is read.
            SetDefaultProperties();
            
            // Builds the path as folder + "\" + "99" + the object XML extension.
            pFilePath = pFilePath + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;
            DataSet pDataSetXMLRead = new DataSet();
            ObjectID = Convert.ToUInt32(pObjID);
            pDataSetXMLRead.ReadXml(pFilePath);
            
            if (System.IO.File.Exists(pFilePath))
            {
                ObjectID = Convert.ToUInt32(pObjID);
                if (pDataSetXMLRead.Tables.Contains("CommnInfo"))
                {
                    DataTable pObjectDataTable = new DataTable();
                    pObjectDataTable = pDataSetXMLRead.Tables["CommnInfo"];
                    // Uses a filter like ObjID = '7', so only this object's rows match.
                    DataRow[] staticTextDataRows = pObjectDataTable.Select("ObjID = '" + ObjectID + "'");

                    if (staticTextDataRows.Length > 0)
                    {
                        ShapeDirectAddressTagID = Convert.ToInt32(staticTextDataRows[0]["DTgID"]);
                        ShapeIdirectAddressTagID = Convert.ToInt32(staticTextDataRows[0]["IDTgID"]);
                        // Tag IDs listed in CommonConstants._intOldArrayTagID are replaced by the
                        // default register tag.
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                            ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        
                        if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                            ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                        
                        // NoOfLanguage comes from this row, but Write and SetTotalSize take the
                        // count from elsewhere.
                        NoOfLanguage = Convert.ToInt16(staticTextDataRows[0]["NoOfLang"]);
                        // The value goes through Int32 first. Anything above 255 makes
                        // Convert.ToByte throw OverflowException.
                        _meterGreenPatch = Convert.ToByte(Convert.ToInt32(staticTextDataRows[0]["GrnPtchColr"]));
                        _meterGreenPatchCenter = Convert.ToByte(Convert.ToInt32(staticTextDataRows[0]["GrnPtchColrCtr"]));
                    }

                    // The gauges are replaced whenever the CommnInfo table exists, even if no row
                    // matched this ObjID. Index i + 1 turns slots 0 to 3 into the 1 to 4 used in
                    // the file.
                    for (int i = 0; i < 4; i++)
                    {
                        int index = i + 1;
                        ListOfMeters[i] = new AnalogMeter();

                        ListOfMeters[i].ReadSubMeterXML(pDataSetXMLRead, index, pFileStream, pFilePath, pObjID);

                    }
                    // Reassigning through the setter pushes the stored _meterText into the four
                    // gauges just created.
                    MeterTextDisp = MeterTextDisp;
                    ListOfMeters[0].meterNumberString = "";
                    ListOfMeters[1].meterNumberString = "";
                    ListOfMeters[2].meterNumberString = "";
                    ListOfMeters[3].meterNumberString = "";
                }

            }
        }
 
        /// <summary>
        /// Saves the shape into the type-99 XML file under SavePath. It adds to the tables when
        /// that file exists and starts from the empty template tables otherwise, then adds this
        /// object's CommnInfo row and lets each gauge add its own rows.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {

            DataSet myDataSet = new DataSet();
            DataSet pDataSetXMLRead = new DataSet();
            DataTable pobjectAnimation;
            DataTable pObjectDataTable;

            // Templates are found relative to the process's current directory, not SavePath.
            string pPathXMLTemplate = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;
            string pObjectAnimationXMLTemplatePath = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder +
                                     "\\" + CommonConstants.ObjectAnimationXMLFile;

            SavePath = SavePath + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;

            // When the file exists, its tables are kept and new rows are added to them, so earlier
            // objects' rows stay in the file.
            if (System.IO.File.Exists(SavePath))
            {

                myDataSet.ReadXml(SavePath);
                pobjectAnimation = myDataSet.Tables["Animation"];
                pObjectDataTable = myDataSet.Tables["CommnInfo"];

                // An existing file may lack an Animation table. It is added empty from the
                // template only when this shape uses show/hide, flash or both.
                if (pobjectAnimation == null)
                {
                    if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH)
                    {
                        pDataSetXMLRead.ReadXml(pObjectAnimationXMLTemplatePath);
                        // Copy gives a table that belongs to no DataSet. A DataTable already owned
                        // by one DataSet cannot be added to another.
                        pobjectAnimation = pDataSetXMLRead.Tables["Animation"].Copy();
                        pobjectAnimation.Rows.Clear();

                        myDataSet.Tables.Add(pobjectAnimation);
                    }
                }
            }
            else
            {
                // A new file starts from the template's tables with all rows cleared, so no
                // template rows are saved.
                myDataSet.ReadXml(pPathXMLTemplate);
                pDataSetXMLRead.ReadXml(pObjectAnimationXMLTemplatePath);
                pobjectAnimation = pDataSetXMLRead.Tables["Animation"].Copy();

                pObjectDataTable = myDataSet.Tables["CommnInfo"];
                DataTable pobjectObjInfoTable = myDataSet.Tables["ObjInfo"];
                DataTable pObjPatchInfoDataTable = myDataSet.Tables["PatchInfo"];
                DataTable pLabelInfoDataTable = myDataSet.Tables["LblInfo"];
                DataTable pLabelLangInfoDataTable = myDataSet.Tables["LblLangInfo"];

                pobjectAnimation.Rows.Clear();
                pObjectDataTable.Rows.Clear();
                pobjectObjInfoTable.Rows.Clear();
                pObjPatchInfoDataTable.Rows.Clear();
                pLabelInfoDataTable.Rows.Clear();
                pLabelLangInfoDataTable.Rows.Clear();

                // The new file always gets an empty Animation table, whether or not this shape
                // animates.
                myDataSet.Tables.Add(pobjectAnimation);
            }

            // Animation rows are written only for show/hide, flash or both, the same kinds that
            // cause the table to be added above.
            if (_shapeEV3Shape._Animation == (byte)Animation.SHOWHIDEANIMATION || _shapeEV3Shape._Animation == (byte)Animation.FLASH || _shapeEV3Shape._Animation == (byte)Animation.BOTH)
                WriteAnimationXML(pFileStream, pobjectAnimation);

            // One CommnInfo row per object, keyed by ObjectID, which ReadXML later selects.
            DataRow meterInfoDatRow = pObjectDataTable.NewRow();
            meterInfoDatRow["ObjID"] = ObjectID;
            meterInfoDatRow["DTgID"] = ShapeDirectAddressTagID;
            meterInfoDatRow["IDTgID"] = ShapeIdirectAddressTagID;
            meterInfoDatRow["NoOfLang"] = NoOfLanguage;
            meterInfoDatRow["NoOfMtrs"] = NoofMeters;
            meterInfoDatRow["ShowFirstMtr"] = MeterTextDisp;
            // The second and third flags are always written as 1. ShowFirstMtr takes
            // MeterTextDisp.
            meterInfoDatRow["ShowSecndMtr"] = 1;
            meterInfoDatRow["ShowThirdMtr"] = 1;
            meterInfoDatRow["GrnPtchColr"] = _meterGreenPatch;
            meterInfoDatRow["GrnPtchColrCtr"] = _meterGreenPatchCenter;
            pObjectDataTable.Rows.Add(meterInfoDatRow);

            // Gauges are written with indexes 1 to 4, the same numbering ReadXML reads back.
            for (int i = 0; i < 4; i++)
            {
                int index = i + 1;
                ListOfMeters[i].WriteSubMeterXML(ObjectID, index, myDataSet, pFileStream, SavePath);
            }
            // Writes the whole merged DataSet over the file at SavePath.
            myDataSet.WriteXml(SavePath);
        }

        /// <summary>
        /// Computes the export size. It must match the byte count that Write produces.
        /// </summary>
        public override void SetTotalSize()
        {
            // Adds up the byte size that Write will produce and stores it in _shapeObjectSize and
            // the EV3 record.
            getDrawData();
            NoOfLanguage = 1;
            // The language count is taken from CommonConstants.LanguageIdList. Running this before
            // Write makes Write emit the same number of pointer slots that were counted here.
            NoOfLanguage = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
            _shapeEV3Shape._ScreenObjectSize = 0;
            _shapeObjectSize = 0;
            _shapeObjectSize += 2;//No.Of Lang
            // For example, with one language the fixed part is 2 + 4 + 10 + 4 = 20 bytes, before
            // the sub-gauges are added.
            for (int i = 0; i < NoOfLanguage; i++) //No Of BitMaps
            {
                _shapeObjectSize += 4;
            }
            _shapeObjectSize += 2;//length 
            _shapeObjectSize += 2;//displast
            _shapeObjectSize += 2;//size 
            _shapeObjectSize += 2;//length 
            _shapeObjectSize += 2;//length 

            // All four sub-gauges are counted, just as Write emits all four.
            _shapeObjectSize += ListOfMeters[0].SetSubMeterTotalSize();
            _shapeObjectSize += ListOfMeters[1].SetSubMeterTotalSize();
            _shapeObjectSize += ListOfMeters[2].SetSubMeterTotalSize();
            _shapeObjectSize += ListOfMeters[3].SetSubMeterTotalSize();
            _shapeObjectSize += 2;
            _shapeObjectSize += 2;
            // Both totals add the unmanaged size of _shapeEV3Shape from Marshal.SizeOf and the
            // indirect tag length, and the screen-object size comes out 4 smaller. A 40-byte
            // struct, 6-byte tag and 100-byte body give 142 and 146.
            _shapeEV3Shape._ScreenObjectSize = (Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + _shapeObjectSize);
            _shapeObjectSize = (Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + _shapeObjectSize);
            return;
        }

        /// <summary>
        /// Only gauges with style 0x04 or 0x05 write downloadable data. With the default settings
        /// these are gauges 0, 1 and 3, while gauge 2 ends at 0x03.
        /// </summary>
        public void GetDownloadable(FileStream pf)
        {
            for (int i = 0; i < 4; i++)
            {
                if(ListOfMeters[i].CommonInfo._btStyle == 0x04 || ListOfMeters[i].CommonInfo._btStyle == 0x05)
                ListOfMeters[i].GetDownloadable(pf);
            }

        }
       

        #endregion

        #region Public Properties
        /// <summary>
        /// The setter replaces the array itself, and many members index slots 0 to 3 of it
        /// directly.
        /// </summary>
        public AnalogMeter[] ListOfMeters
        {
            get
            {
                return _smListOfMeters;
            }
            set
            {
                _smListOfMeters = value;
            }
        }

        public short NoOfLanguage
        {
            get
            {
                return _amNoOfLang;
            }
            set
            {
                _amNoOfLang = value;
            }
        }

        public Int32[] PictureAddress
        {
            get
            {
                return _amPictAddr;
            }
            set
            {
                _amPictAddr = value;
            }
        }

        public Byte IndexOfLabelColor
        {
            get
            {
                return _amIndexOfLabelColor;
            }
            set
            {
                _amIndexOfLabelColor = value;
            }
        }

        public Byte IndexOfLabelBgColor
        {
            get
            {
                return _amIndexOfLabelBgColor;
            }
            set
            {
                _amIndexOfLabelBgColor = value;
            }
        }

        /// <summary>
        /// Reads gauge 0's value, or 0 when the array is empty. Setting it writes the same value to
        /// every gauge.
        /// </summary>
        public Byte IndexOfSimulation
        {
            get
            {
                if (ListOfMeters.Length > 0)
                    return ListOfMeters[0].CommonInfo._btSimulateLanguage;
                else
                    return 0;
            }
            set
            {
                for (int i = 0; i < ListOfMeters.Length; i++)
                {
                    ListOfMeters[i].IndexOfSimulation = value;
                }
            }
        }

        public CommonConstants.FontInfo LabelFontInfo
        {
            get
            {
                return _amLabelFontInfo;
            }
            set
            {
                _amLabelFontInfo = value;
            }
        }

        public Font LabelMappedFont
        {
            get
            {
                return _amLabelTextMappedFont;
            }
            set
            {
                // A null font is ignored and the previous font is kept.
                if (value != null)
                    _amLabelTextMappedFont = value;
            }
        }

        public Int16[] LabelCharOfFaceName
        {
            get
            {
                return _amLabelCharOfFaceName;
            }
            set
            {
                _amLabelCharOfFaceName = value;
            }
        }

        public byte[] LabelTextLength
        {
            get
            {
                return _amLengthOfLabelText;
            }
            set
            {
                _amLengthOfLabelText = value;
            }
        }

        public UInt16[][] LabelTextChar
        {
            get
            {
                return _amLabelTextChar;
            }
            set
            {
                _amLabelTextChar = value;
            }
        }

        public Int32 TouchKeyByte
        {
            get
            {
                return _amTouchKeyByte;
            }
            set
            {
                _amTouchKeyByte = value;
            }
        }

        public Int16 PtTopLeftX
        {
            get
            {
                return _amPtTopLeftX;
            }
            set
            {
                _amPtTopLeftX = value;
            }
        }

        public Int16 PtTopLeftY
        {
            get
            {
                return _amPtTopLeftY;
            }
            set
            {
                _amPtTopLeftY = value;
            }
        }

        public Int16 PtBottomRtX
        {
            get
            {
                return _amPtBottomRtX;
            }
            set
            {
                _amPtBottomRtX = value;
            }
        }

        public Int16 PtBottomRtY
        {
            get
            {
                return _amPtBottomRtY;
            }
            set
            {
                _amPtBottomRtY = value;
            }
        }

        public Int16 NoOfPressTasks
        {
            get
            {
                return _amNoOfPressTasks;
            }
            set
            {
                _amNoOfPressTasks = value;
            }
        }

        public Int16 NoOfPressedTasks
        {
            get
            {
                return _amNoOfPressedTasks;
            }
            set
            {
                _amNoOfPressedTasks = value;
            }
        }

        public Int16 NoOfReleaseTasks
        {
            get
            {
                return _amNoOfReleaseTasks;
            }
            set
            {
                _amNoOfReleaseTasks = value;
            }
        }

        public Int16 TotalPressTasks
        {
            get
            {
                return _amTotalPressTasks;
            }
            set
            {
                _amTotalPressTasks = value;
            }
        }

        public Int16 TotalPressedTasks
        {
            get
            {
                return _amTotalPressedTasks;
            }
            set
            {
                _amTotalPressedTasks = value;
            }
        }

        public Int16 TotalReleaseTasks
        {
            get
            {
                return _amTotalReleaseTasks;
            }
            set
            {
                _amTotalReleaseTasks = value;
            }
        }

        /// <summary>
        /// Independent of the base _shapeID field.
        /// </summary>
        public Byte ShapeID
        {
            get
            {
                return _amShapeID;
            }
            set
            {
                _amShapeID = value;
            }
        }

        public Int32 SelectedMeter
        {
            get
            {
                return _speedoSelectedMeter;
            }
            set
            {
                _speedoSelectedMeter = value;
            }
        }

        public byte NoofMeters
        {
            get
            {
                return _speedoNoofMeter;
            }
            set
            {
                _speedoNoofMeter = value;
            }
        }

        /// <summary>
        /// Reads and writes gauge 0's arc colour only.
        /// </summary>
        public Byte ArcColour
        {
            get
            {
                return ListOfMeters[0]._SPMeterArcColor;
            }
            set
            {
                ListOfMeters[0]._SPMeterArcColor = value;
            }
        }

        /// <summary>
        /// MeterStyle picks which gauge's text colour is used, so a style above 3 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Byte spmeternamecolor
        {
            get
            {
                return ListOfMeters[(int)MeterStyle]._spMeterTextColor;
            }
            set
            {
                ListOfMeters[(int)MeterStyle]._spMeterTextColor = value;
            }
        }

        /// <summary>
        /// The four centre-meter properties read and write gauge 2 directly.
        /// </summary>
        public Byte spCentermeterRangecolor
        {
            get
            {
                return ListOfMeters[2]._spCenterMeterRangeColor;
            }
            set
            {
                ListOfMeters[2]._spCenterMeterRangeColor = value;
            }
        }

        public Byte spCentermeterMajDivcolor
        {
            get
            {
                return ListOfMeters[2]._spCenterMeterMajDivColor;
            }
            set
            {
                ListOfMeters[2]._spCenterMeterMajDivColor = value;
            }
        }

        public Byte spCentermeterMinorDivcolor
        {
            get
            {
                return ListOfMeters[2]._spCenterMeterMinorDivColor;
            }
            set
            {
                ListOfMeters[2]._spCenterMeterMinorDivColor = value;
            }
        }

        /// <summary>
        /// Slot 0 of gauge 2's patch colours, which defaults to 242.
        /// </summary>
        public Byte spCentermeterPatchcolor
        {
            get
            {
                return ListOfMeters[2].IndexOfColorPatch[0];
            }
            set
            {
                ListOfMeters[2].IndexOfColorPatch[0] = value;
            }
        }

        /// <summary>
        /// The lower, middle and upper colours are slots 0, 1 and 2 of gauge 3's patch array,
        /// defaulting to 242, 160 and 55.
        /// </summary>
        public Byte spMeter4ColorLower
        {
            get
            {
                return ListOfMeters[3].IndexOfColorPatch[0];
            }
            set
            {
                ListOfMeters[3].IndexOfColorPatch[0] = value;
            }
        }

        public Byte spMeter4ColorMiddle
        {
            get
            {
                return ListOfMeters[3].IndexOfColorPatch[1];
            }
            set
            {
                ListOfMeters[3].IndexOfColorPatch[1] = value;
            }
        }

        public Byte spMeter4ColorUpper
        {
            get
            {
                return ListOfMeters[3].IndexOfColorPatch[2];
            }
            set
            {
                ListOfMeters[3].IndexOfColorPatch[2] = value;
            }
        }

        /// <summary>
        /// The three arc-share properties read and write gauge 3 directly.
        /// </summary>
        public int spMeter4ArcPersentageLower
        {
            get
            {
                return ListOfMeters[3].Meter4ArcPersentageLower;
            }
            set
            {
                ListOfMeters[3].Meter4ArcPersentageLower = value;
            }
        }

        public int spMeter4ArcPersentageMiddle
        {
            get
            {
                return ListOfMeters[3].Meter4ArcPersentageMiddle;
            }
            set
            {
                ListOfMeters[3].Meter4ArcPersentageMiddle = value;
            }
        }

        public int spMeter4ArcPersentageUpper
        {
            get
            {
                return ListOfMeters[3].Meter4ArcPersentageUpper;
            }
            set
            {
                ListOfMeters[3].Meter4ArcPersentageUpper = value;
            }
        }


        /// <summary>
        /// Read-only. It is nonzero only for shapes made by the copy constructor.
        /// </summary>
        public UInt32 ObjectCount
        {
            get
            {
                return _amObjectCount;
            }
        }

        /// <summary>
        /// The getter first overwrites the backing array with each gauge's indirect tag ID. The
        /// array must be at least as long as ListOfMeters.
        /// </summary>
        public Int32[] Tagid
        {
            get
            {
                for (int i = 0; i < ListOfMeters.Length; i++)
                    _speedoTagid[i] = ListOfMeters[i].ShapeIdirectAddressTagID;
                return _speedoTagid;
            }
            set 
            {
                _speedoTagid = value;
            }
        }

        public string MeterName
        {
            get
            {
                return _meterName;
            }
            set
            {
                _meterName = value;
            }
        }

        public string MeterTextLabel
        {
            get
            {
                return meterLabel;
            }
            set
            {
                meterLabel = value;
            }
        }

        public double NeedleSimulationValue
        {
            get
            {
                return _amSimulationValue;
            }
            set
            {
                _amSimulationValue = value;
            }
        }

        /// <summary>
        /// Backed by _amMouseUpFlag.
        /// </summary>
        public Boolean PicturByteFlag
        {
            get
            {
                return _amMouseUpFlag;
            }
            set
            {
                _amMouseUpFlag = value;

                // Only true is passed down to all four gauges. Setting false clears this object's
                // flag alone.
                if (value)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        ListOfMeters[i].PicturByteFlag = value;

                    }
                }
            }
        }

        /// <summary>
        /// Backed by the base _shapeLanguageIndex field.
        /// </summary>
        public override Int32 LanguageIndex
        {
            get
            {
                return _shapeLanguageIndex;
            }
            set
            {
                // Only the low 8 bits reach the gauges: 0x0102 sets simulation index 0x02 on every
                // gauge.
                IndexOfSimulation = (Byte)(value & 0xFF);
                _shapeLanguageIndex = value;
            }
        }

        public System.Drawing.Rectangle MeterRectangle
        {
            get
            {
                return _amMeterRectangle;
            }
            set
            {
                _amMeterRectangle = value;
            }
        }

        /// <summary>
        /// Used as an index into ListOfMeters by spmeternamecolor.
        /// </summary>
        public Byte MeterStyle
        {
            get
            {
                return _meterStyle;
            }
            set
            {
                _meterStyle = value;
            }
        }

        /// <summary>
        /// Reads gauge 0's background colour index and writes the new index to all four gauges.
        /// </summary>
        public Byte MeterBKColorIndex
        {
            get
            {
                return ListOfMeters[0].MeterBKColorIndex;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                    ListOfMeters[i].MeterBKColorIndex = value;
            }
        }

        /// <summary>
        /// The setter writes to the four gauges before storing the value, so it needs ListOfMeters
        /// filled.
        /// </summary>
        public Byte MeterTextDisp
        {
            get
            {
                return _meterText;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    ListOfMeters[i].MeterTextDisp = value;
                }
                _meterText = value;
            }
        }

        /// <summary>
        /// Each show flag is stored here and also written to the matching gauge's MeterShow. Draw
        /// reads these flags to choose the layout.
        /// </summary>
        public bool MeterM1Show
        {
            get
            {
                return _meterM1MeterShow;
            }
            set
            {
                ListOfMeters[0].MeterShow = value;
                _meterM1MeterShow = value;
            }
        }

        public bool MeterM2Show
        {
            get
            {
                return _meterM2MeterShow;
            }
            set
            {
                ListOfMeters[1].MeterShow = value;
                _meterM2MeterShow = value;
            }
        }

        public bool MeterM3Show
        {
            get
            {
                return _meterM3MeterShow;
            }
            set
            {
                ListOfMeters[2].MeterShow = value;
                _meterM3MeterShow = value;
            }
        }

        public bool MeterM4Show
        {
            get
            {
                return _meterM4MeterShow;
            }
            set
            {
                ListOfMeters[3].MeterShow = value;
                _meterM4MeterShow = value;
            }
        }

        /// <summary>
        /// Switches gauges 1, 2 and 4 (slots 0, 1 and 3) together and leaves the centre gauge's
        /// flag as it is.
        /// </summary>
        public bool MeterShowSideMeters
        {
            get
            {
                return _meterMeterShowSideMeters;
            }
            set
            {
                MeterM1Show = value;
                MeterM2Show = value;
                MeterM4Show = value;
                _meterMeterShowSideMeters = value;
            }
        }

        #endregion

        #region Private Data members

        /// <summary>
        /// Object ID for Meter Object
        /// </summary>
        private static UInt32 _amObjectID = 0;

        /// <summary>
        /// Backs MeterTextLabel. The setup code sets it to an empty string.
        /// </summary>
        private String meterLabel;
        public int meterActualX, meterActualY;
        int _amVerticalGap = 40;
        int _amMeterWidth = 16;
        private int meterTitleBarHeight = 20;
        private int meterNeedleLength;

        /// <summary>
        /// Three-entry colour-index arrays. The copy constructor shares them with the source rather
        /// than copying them.
        /// </summary>
        private byte[] _SPMeterArcColor = new byte[3] { 0x1A, 0x1A, 0x1A };
        private byte[] _SPMeterNameColor = new byte[3] { 0x1A, 0x1A, 0x0A };
        public byte _meterGreenPatch = 0x7f; //green color
        public byte _meterGreenPatchCenter = 0; //Center color
        /// <summary>
        /// Centre-gauge colours copied by the copy constructor. The spCentermeter* properties use
        /// gauge 2's fields instead of these.
        /// </summary>
        byte _spCenterMeterRangeColor = 0x1A;
        byte _spCenterMeterMajDivColor = 0x1A;
        byte _spCenterMeterMinorDivColor = 0x1A;
        byte _spCenterMeterPatchColor = 0xEC;
        byte _meterInnerCircleColorIndex = 0x1A;
        Font meterLabelFont;
        Font meterDisplayRangeFont;

        byte _meter4ColorLower = 242;
        byte _meter4ColorMiddle = 160;
        byte _meter4ColorUpper = 55;
        /// <summary>
        /// The copy constructor overwrites these with gauge 3's arc shares.
        /// </summary>
        int _meter4ArcPersentageLower = 1;
        int _meter4ArcPersentageMiddle = 1;
        int _meter4ArcPersentageUpper = 1;
        byte _meterText;
        /// <summary>
        /// All show flags start true, which matches the all-shown layout defaults below.
        /// </summary>
        bool _meterM1MeterShow = true;
        bool _meterM2MeterShow = true;
        bool _meterM3MeterShow = true;
        bool _meterM4MeterShow = true;
        bool _meterMeterShowSideMeters = true;

        /// <summary>
        /// Layout percentages for the all-shown case, after integer division: 44, 22, 77 and 55.
        /// Draw resets them from the show flags every time it runs.
        /// </summary>
        int firstMeterEnd = 88 / 2;
        int secondMeterStart = 44 / 2;
        int secondMeterEnd = 154 / 2;
        int thirdMeterStart = 110 / 2;
        /// <summary>
        /// The field initializer creates four empty slots before any constructor body runs, so the
        /// setup code can assign ListOfMeters[0] to [3] directly.
        /// </summary>
        AnalogMeter[] _smListOfMeters = new AnalogMeter[4];
        #endregion
    }
}
