using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    /// <summary>
    /// Register display: shows a register value in the way a register data entry does, but takes
    /// no input, so it has no keypad, no touch task and no direct (write) address. Its record is the
    /// data entry record without the direct address tag, as the coil display's record is the coil
    /// entry's; the keypad byte carries the leading-zero blanking flag.
    /// </summary>
    [Serializable]
    public class RegisterDisplayData : RegisterDataEntry
    {
        #region Member Variables

        private bool _rddLeadingZerosBlank = false;

        /// <summary>
        /// These are shared by all register displays and hold the tables of the file being written
        /// from one WriteXML call to the next.
        /// </summary>
        static DataSet xmlWDataSet = new DataSet();
        static DataSet xmlWAnimDataSet = new DataSet();

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// The chained constructor runs first, so these defaults override those set by the base
        /// class and the four-argument constructor.
        /// </summary>
        public RegisterDisplayData()
            : this(0, 0, 10, 10)
        {
            DataType = Convert.ToByte(NumberType.UNSIGNED);
            NumberOfDigits = 5;
            DecimalPoint = 0;
            Length = 10;
            NumberOfCharDisplayed = 10;
            this.ShapeBgTrueCol = (uint)(Color.FromArgb(255, 255, 255, 255).ToArgb());
            this.ShapeFgTrueCol = (uint)(Color.FromArgb(255, 0, 0, 0).ToArgb());
            TextAlignment = Convert.ToByte(ClassList.TextAlignment.Center);
            this.ShapeBgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26));
            this.ShapeFgColor = Convert.ToByte(CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0));
            this.ShapeBorder = Convert.ToByte(BorderType.NONE);
            this.ShapeFont = Convert.ToByte(PrizmFont.FIVExSEVEN);
            // Products that support web screens get font 4 when the active screen is a web screen.
            if (CommonConstants.IsProductSupportsWebScreens(CommonConstants.ProductDataInfo.iProductID) &&
                CommonConstants.IsWebScreen(CommonConstants.iActiveScreenNumber))
            {
                this.ShapeFont = Convert.ToByte(4);
            }
            // A display reads its register through the indirect address.
            if (!CommonConstants.blIsFactoryScreen)
                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
        }

        public RegisterDisplayData(int pStartX, int pStartY, int pEndX, int pEndY)
            : base(pStartX, pStartY, pEndX, pEndY)
        {
            // The shape and object type mark this as a display, not a data entry. With no keypad
            // and no press tasks, nothing is set up for input.
            _shapeID = DrawingObjects.DISPLAYDATAREGISTER;
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.DISPLAYDATAREGISTER);
            NoOfPressTasks = 0;
            Keypad = false;
        }

        /// <summary>
        /// The chained constructor sets the type, keypad and press tasks, and fields are then
        /// copied over it. The leading-zero flag is copied through its field.
        /// </summary>
        public RegisterDisplayData(RegisterDisplayData pRegisterDisplayData)
            : this(pRegisterDisplayData.ShapeTL.X, pRegisterDisplayData.ShapeTL.Y, pRegisterDisplayData.ShapeBR.X, pRegisterDisplayData.ShapeBR.Y)
        {
            this._shapeEV3Shape._BGColor = pRegisterDisplayData._shapeEV3Shape._BGColor;
            this._shapeEV3Shape._FGColor = pRegisterDisplayData._shapeEV3Shape._FGColor;
            this._shapeEV3Shape._Thickness = pRegisterDisplayData._shapeEV3Shape._Thickness;
            this._shapeEV3Shape._Border = pRegisterDisplayData._shapeEV3Shape._Border;
            this._shapeFgTrueCol = pRegisterDisplayData._shapeFgTrueCol;
            this._shapeBgTrueCol = pRegisterDisplayData._shapeBgTrueCol;
            this.ScreenNumber = pRegisterDisplayData.ScreenNumber;
            this.DataType = pRegisterDisplayData.DataType;
            this.MappedFont = pRegisterDisplayData.MappedFont;
            this.ByteOrder = pRegisterDisplayData.ByteOrder;
            this.Hidedataflag = pRegisterDisplayData.Hidedataflag;
            this.NumberOfDigits = pRegisterDisplayData.NumberOfDigits;
            this.DecimalPoint = pRegisterDisplayData.DecimalPoint;
            this.FirstOperation = pRegisterDisplayData.FirstOperation;
            this.FirstOperand = pRegisterDisplayData.FirstOperand;
            this.SecondOperation = pRegisterDisplayData.SecondOperation;
            this.SecondOperand = pRegisterDisplayData.SecondOperand;
            this.Length = pRegisterDisplayData.Length;
            this.NumberOfCharDisplayed = pRegisterDisplayData.NumberOfCharDisplayed;
            this.TextAlignment = pRegisterDisplayData.TextAlignment;
            this.Transparency = pRegisterDisplayData.Transparency;
            this._rddLeadingZerosBlank = pRegisterDisplayData._rddLeadingZerosBlank;
            ShapeIndirectAddressTag = pRegisterDisplayData.ShapeIndirectAddressTag;
            ShapeIdirectAddressTagID = pRegisterDisplayData.ShapeIdirectAddressTagID;
            // When pasting into another instance, the tag ID is passed through GetTagID. This must
            // happen before the animation is set, which comes after the tag fields.
            if (CommonConstants._isCopyPasteAnotherInstance)
                ShapeIdirectAddressTagID = CommonConstants.GetTagID(ShapeIdirectAddressTagID);
            SetAnimation(pRegisterDisplayData);
            TaskArrayIndexTagA = pRegisterDisplayData.TaskArrayIndexTagA;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// True when leading zeros of the value are shown as blanks.
        /// </summary>
        public bool LeadingZerosBlank
        {
            get { return _rddLeadingZerosBlank; }
            set { _rddLeadingZerosBlank = value; }
        }

        #endregion Properties

        #region Binary Read/Write

        /// <summary>
        /// Writes the display record. Field order and widths are those of the data entry record
        /// without the direct address; Read takes them back in the same order.
        /// </summary>
        public override void Write(FileStream pFileStream)
        {
            byte[] temparr = new byte[4];
            byte[] tempWorarr = new byte[2];
            bool isNumeric = IsNumericType();

            WriteAnimation(pFileStream);
            WriteArrayIndexData(pFileStream);
            pFileStream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            // SetDataTypeAsciiValue and GetDataTypeAsciiValue form the pair used for this byte.
            pFileStream.WriteByte(SetDataTypeAsciiValue(DataType));
            // Convert.ToByte(bool) writes 1 or 0, and Read turns nonzero back into true.
            pFileStream.WriteByte(Convert.ToByte(_rddLeadingZerosBlank));
            if (DataType != Convert.ToByte(NumberType.ASCII))
            {
                // One hex-style ASCII digit: counts of 10 and up become 'A' onwards.
                int digits = NumberOfDigits >= 10 ? NumberOfDigits + 7 : NumberOfDigits;
                // Worked numbers: 5 digits gives 5+48 = '5'; 12 digits gives 12+7+48 = 67 = 'C'.
                // Read undoes both steps.
                pFileStream.WriteByte(Convert.ToByte(digits + 48));
                pFileStream.WriteByte(Convert.ToByte(DecimalPoint + 48));
            }
            else
            {
                // ASCII types always save NumberOfCharDisplayed equal to Length, and this also
                // changes the object in memory on every save.
                NumberOfCharDisplayed = Length;
                pFileStream.WriteByte(NumberOfCharDisplayed);
                pFileStream.WriteByte(Length);
            }

            if (DataType == Convert.ToByte(NumberType.SIGNED))
            {
                CommonConstants.BREAKINT(temparr, Convert.ToInt32(LowLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
                CommonConstants.BREAKINT(temparr, Convert.ToInt32(HighLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
            }
            else if (DataType == Convert.ToByte(NumberType.FLOAT) || DataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                // Long_FLOAT limits are narrowed to a 4-byte single, the same as FLOAT, so the
                // record width does not depend on the type.
                temparr = CommonConstants.RawSerialize(Convert.ToSingle(LowLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
                temparr = CommonConstants.RawSerialize(Convert.ToSingle(HighLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
            }
            else
            {
                // Unsigned limits go through Convert.ToUInt32, which throws for negative values.
                BREAKINT(temparr, Convert.ToUInt32(LowLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
                BREAKINT(temparr, Convert.ToUInt32(HighLimit));
                pFileStream.Write(temparr, 0, temparr.Length);
            }

            // The byte is shared: byte order for ASCII types, the first operation for numeric
            // types, and 0 otherwise. Read branches on the same data type.
            if (DataType == Convert.ToByte(NumberType.ASCII) || DataType == Convert.ToByte(NumberType.ASCII_NUMERIC))
                pFileStream.WriteByte(Convert.ToByte(ByteOrder ? 1 : 0));
            else if (isNumeric)
                pFileStream.WriteByte(FirstOperation);
            else
                pFileStream.WriteByte(0);
            // Non-numeric types still write four zero bytes, so the record keeps one width and
            // Read can always take 4 bytes.
            if (isNumeric)
                temparr = CommonConstants.RawSerialize(Convert.ToSingle(FirstOperand));
            else
                CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);

            pFileStream.WriteByte(isNumeric ? SecondOperation : (byte)0);
            if (isNumeric)
                temparr = CommonConstants.RawSerialize(Convert.ToSingle(SecondOperand));
            else
                CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);

            CommonConstants.BREAKWORD(tempWorarr, WidthOfChar);
            pFileStream.Write(tempWorarr, 0, tempWorarr.Length);
            CommonConstants.BREAKWORD(tempWorarr, HeightOfChar);
            pFileStream.Write(tempWorarr, 0, tempWorarr.Length);

            // These 4 reserved bytes are always zero. Read skips them into temparr.
            CommonConstants.BREAKINT(temparr, 0);
            pFileStream.Write(temparr, 0, temparr.Length);
            CommonConstants.BREAKWORD(tempWorarr, (short)ev3ScreenObject._Thickness);
            // Only the first of the two bytes BREAKWORD fills is written, so thickness takes one
            // byte. Read takes back a single byte.
            pFileStream.Write(tempWorarr, 0, 1);
            // Only the low 8 bits of the font index fit the record.
            tempWorarr[0] = Convert.ToByte((CommonConstants.fontIndex & 0xff));
            pFileStream.Write(tempWorarr, 0, 1);
        }

        /// <summary>
        /// Reads the record that Write writes.
        /// </summary>
        public override void Read(FileStream pFileStream)
        {
            byte[] temparr = new byte[4];
            byte[] tempWorarr = new byte[2];

            ReadAnimation(pFileStream);
            ReadArrayIndexDataTagA(pFileStream);
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            DataType = GetDataTypeAsciiValue(Convert.ToByte(pFileStream.ReadByte()));
            _rddLeadingZerosBlank = Convert.ToBoolean(pFileStream.ReadByte());
            if (DataType != Convert.ToByte(NumberType.ASCII))
            {
                byte digits = GetByteForAscii(Convert.ToByte(pFileStream.ReadByte()));
                // Undoes the +7 that Write adds for counts of 10 and up, so a decoded 19 means 12
                // digits.
                NumberOfDigits = Convert.ToByte(digits >= 10 ? digits - 7 : digits);
                DecimalPoint = GetByteForAscii(Convert.ToByte(pFileStream.ReadByte()));
            }
            else
            {
                NumberOfCharDisplayed = Convert.ToByte(pFileStream.ReadByte());
                Length = Convert.ToByte(pFileStream.ReadByte());
            }

            if (DataType == Convert.ToByte(NumberType.SIGNED))
            {
                pFileStream.Read(temparr, 0, temparr.Length);
                LowLimit = CommonConstants.MAKEINT(temparr);
                pFileStream.Read(temparr, 0, temparr.Length);
                HighLimit = CommonConstants.MAKEINT(temparr);
            }
            else if (DataType == Convert.ToByte(NumberType.FLOAT) || DataType == Convert.ToByte(NumberType.Long_FLOAT))
            {
                pFileStream.Read(temparr, 0, temparr.Length);
                LowLimit = (float)CommonConstants.RawDeserialize(temparr, typeof(float));
                pFileStream.Read(temparr, 0, temparr.Length);
                HighLimit = (float)CommonConstants.RawDeserialize(temparr, typeof(float));
            }
            else
            {
                pFileStream.Read(temparr, 0, temparr.Length);
                // The uint cast is unchecked by default, so values above int.MaxValue that MAKEINT
                // returns as negative come back unchanged.
                LowLimit = (uint)CommonConstants.MAKEINT(temparr);
                pFileStream.Read(temparr, 0, temparr.Length);
                HighLimit = (uint)CommonConstants.MAKEINT(temparr);
            }

            // This must come after DataType is read, because each branch below has to match the
            // branch Write took for the same type.
            bool isNumeric = IsNumericType();
            byte slot = Convert.ToByte(pFileStream.ReadByte());
            if (DataType == Convert.ToByte(NumberType.ASCII) || DataType == Convert.ToByte(NumberType.ASCII_NUMERIC))
                ByteOrder = (slot == 1);
            else if (isNumeric)
                FirstOperation = slot;
            // These bytes are read for every type to stay in step with Write, but are kept only
            // for numeric types.
            pFileStream.Read(temparr, 0, temparr.Length);
            if (isNumeric)
                FirstOperand = (float)CommonConstants.RawDeserialize(temparr, typeof(float));
            slot = Convert.ToByte(pFileStream.ReadByte());
            if (isNumeric)
                SecondOperation = slot;
            pFileStream.Read(temparr, 0, temparr.Length);
            if (isNumeric)
                SecondOperand = (float)CommonConstants.RawDeserialize(temparr, typeof(float));

            pFileStream.Read(tempWorarr, 0, tempWorarr.Length);
            WidthOfChar = CommonConstants.MAKEUWORD(tempWorarr[0], tempWorarr[1]);
            pFileStream.Read(tempWorarr, 0, tempWorarr.Length);
            HeightOfChar = CommonConstants.MAKEUWORD(tempWorarr[0], tempWorarr[1]);
            pFileStream.Read(temparr, 0, temparr.Length);
            _shapeEV3Shape._Thickness = Convert.ToByte(pFileStream.ReadByte() & 0xFF);
            SetFontType(Convert.ToByte(pFileStream.ReadByte()));

            // This must come after thickness and data type are read, because both choose how the
            // box is grown.
            SetShapeFromDeviceBox();
        }

        /// <summary>
        /// A display has no touch task.
        /// </summary>
        public override void WriteTaskInfo(FileStream fp)
        {
        }

        /// <summary>
        /// A display has no touch task, so there is nothing to read.
        /// </summary>
        public override void ReadTaskInfo(FileStream fp)
        {
        }

        /// <summary>
        /// Sizes of the record Write writes: the 32 bytes after the indirect tag (data type,
        /// blanking flag, two digit bytes, two limits, two operations with operands, character
        /// size, reserved word, thickness and font) plus the array index data.
        /// </summary>
        public override void SetTotalSize()
        {
            // Drawing fills in the character size before the sizes are counted.
            using (Bitmap tempBitmap = new Bitmap(500, 500))
            using (Graphics graph = Graphics.FromImage(tempBitmap))
                this.Draw(graph);

            int iShapeAnimSize = GetShapeAnimationBytes();
            // 32 is the fixed part of Write after the indirect tag: 1 data type + 1 blanking + 2
            // digit bytes + 8 limits + 2×(1 operation + 4 operand) + 4 character size + 4 reserved
            // + 1 thickness + 1 font. Change it whenever a field is added to or dropped from
            // Write.
            int iSize = 32 + getArrayIndexTotalSize();
            // Both sizes go through Convert.ToByte, which throws OverflowException once the sum
            // passes 255. The screen object size is 4 less because it has no screen number.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + iSize + iShapeAnimSize);  //no screen number
            _shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + iSize + iShapeAnimSize);
        }

        #endregion Binary Read/Write

        #region Tags And Tasks

        public override bool IsShapeContainsTagID(int piTagID)
        {
            // Array index tags, animation tags and the address tags are checked in that order, and
            // the first hit returns.
            if (IsArrayContainsTagID(piTagID))
                return true;
            if (IsAnimationContainsTagID(piTagID))
                return true;
            return IsDirIndAddressContainsTagID(piTagID);
        }

        /// <summary>
        /// A display has no press task.
        /// </summary>
        public override List<int> GetPressTaskIDList()
        {
            // A new empty list is returned on each call, so callers can change it freely.
            return new List<int>();
        }

        #endregion Tags And Tasks

        #region XML

        /// <summary>
        /// Writes one ObjInfo row (and an Animation row when animated) to the per-screen file of
        /// register displays, object type 5. Rows build up across the objects of one save.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            // Template paths are relative to the current working directory, not to SavePath.
            string strOrgXMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)DrawingObjects.DISPLAYDATAREGISTER) + CommonConstants.objectXMLFileExtension;
            string strObjectAnimation = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)DrawingObjects.DISPLAYDATAREGISTER) + CommonConstants.objectXMLFileExtension;
            DataTable objAnimationData;
            DataTable objectInformationData;
            bool isAnimated = (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_Animation) ||
                              (_shapeEV3Shape._Animation == (byte)AnimationType.Flash_Animation) ||
                              (_shapeEV3Shape._Animation == (byte)AnimationType.Visibility_And_Flash_Animation);
            // When the file exists, rows are appended to the tables already held in xmlWDataSet.
            // Otherwise the template is loaded again and its rows dropped, so the first object
            // starts a new file.
            if (File.Exists(SavePath))
            {
                objAnimationData = xmlWDataSet.Tables["Animation"];
                objectInformationData = xmlWDataSet.Tables["ObjInfo"];
                // The Animation table is added on demand, only when an animated object needs it.
                // If it is not added, objAnimationData stays null, and it is used only when
                // isAnimated is true.
                if (objAnimationData == null && isAnimated)
                {
                    xmlWAnimDataSet.ReadXml(strObjectAnimation);
                    objAnimationData = xmlWAnimDataSet.Tables["Animation"].Copy();
                    // Copy keeps the template's columns. Clearing the rows leaves only rows this
                    // save adds.
                    objAnimationData.Rows.Clear();
                    xmlWDataSet.Tables.Add(objAnimationData);
                }
            }
            else
            {
                xmlWDataSet.Tables.Clear();
                xmlWAnimDataSet.Tables.Clear();
                xmlWDataSet.ReadXml(strOrgXMLFile);
                xmlWAnimDataSet.ReadXml(strObjectAnimation);
                objAnimationData = xmlWAnimDataSet.Tables["Animation"].Copy();
                objectInformationData = xmlWDataSet.Tables["ObjInfo"];
                objAnimationData.Rows.Clear();
                objectInformationData.Rows.Clear();
                xmlWDataSet.Tables.Add(objAnimationData);
            }
            if (isAnimated)
                WriteAnimationXML(pFileStream, objAnimationData);

            DataRow row = objectInformationData.NewRow();
            row["ObjID"] = ObjectID;
            row["DTgID"] = ShapeDirectAddressTagID;
            row["IDTgID"] = ShapeIdirectAddressTagID;
            row["DType"] = DataType;
            row["HdDflg"] = Hidedataflag;
            row["LdZrBlnk"] = LeadingZerosBlank;
            row["TlDgtsInNo"] = NumberOfDigits;
            row["PtLocFrmRight"] = DecimalPoint;
            row["TlChrDispd"] = NumberOfCharDisplayed;
            row["Len"] = Length;
            row["LoLmt"] = LowLimit;
            row["HiLmt"] = HighLimit;
            row["ByteOrdr"] = ByteOrder;
            row["FrstOper"] = FirstOperation;
            row["FrstOpernd"] = FirstOperand;
            row["ScndOper"] = SecondOperation;
            row["ScndOpernd"] = SecondOperand;
            row["ChrWidth"] = WidthOfChar;
            row["ChrHght"] = HeightOfChar;
            row["FntIndx"] = CommonConstants.fontIndex;
            // The font may not be set until drawing data is built, and its family, size and style
            // are read just below.
            if (MappedFont == null)
                getDrawData();
            row["ChrOfFaceNm"] = MappedFont.FontFamily.Name.ToString();
            row["FntSz"] = MappedFont.Size;
            row["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString();
            row["TxtAlign"] = TextAlignment;
            row["Trans"] = Transparency;
            WriteArrayIndexTagAXML(row);
            objectInformationData.Rows.Add(row);
            objectInformationData.AcceptChanges();
            // The whole data set is rewritten on each call, so the file always holds every row
            // added so far.
            xmlWDataSet.WriteXml(SavePath);
        }

        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            string filePath = pFilePath + "\\" + Convert.ToString((int)DrawingObjects.DISPLAYDATAREGISTER) + CommonConstants.objectXMLFileExtension;
            if (!File.Exists(filePath))
                return;
            DataSet xmlDataSet = new DataSet();
            xmlDataSet.ReadXml(filePath);
            ReadXML(pfilestream, xmlDataSet, pFilePath, pObjID);
        }

        /// <summary>
        /// Reads this object's rows, by ObjID, from the data set of the per-screen file. Columns
        /// checked with Contains are optional.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, DataSet xmlDataSet, string pFilePath, int pObjID)
        {
            // This returns without reading anything when the per-screen file is missing, even
            // though a data set was passed in.
            string filePath = pFilePath + "\\" + Convert.ToString((int)DrawingObjects.DISPLAYDATAREGISTER) + CommonConstants.objectXMLFileExtension;
            if (!File.Exists(filePath))
                return;
            ObjectID = Convert.ToUInt32(pObjID);
            if (xmlDataSet.Tables.Contains("Animation"))
            {
                // Rows are matched by ObjID as a string, and only the first match is used.
                DataRow[] drAnim = xmlDataSet.Tables["Animation"].Select("ObjID = '" + ObjectID + "'");
                if (drAnim.Length > 0)
                    ReadAnimationXML(pfilestream, drAnim[0]);
            }
            if (xmlDataSet.Tables.Contains("ObjInfo"))
            {
                DataTable table = xmlDataSet.Tables["ObjInfo"];
                DataRow[] drArr = table.Select("ObjID = '" + ObjectID + "'");
                if (drArr.Length > 0)
                {
                    DataRow row = drArr[0];
                    ShapeDirectAddressTagID = Convert.ToInt32(row["DTgID"]);
                    ShapeIdirectAddressTagID = Convert.ToInt32(row["IDTgID"]);
                    // This runs after the indirect tag ID is set, because it is given that ID.
                    SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);
                    DataType = Convert.ToByte(row["DType"]);
                    Hidedataflag = Convert.ToBoolean(row["HdDflg"]);
                    // Columns checked with Contains are optional. When a column is absent, the
                    // current value is left unchanged.
                    if (table.Columns.Contains("LdZrBlnk")) LeadingZerosBlank = Convert.ToBoolean(row["LdZrBlnk"]);
                    NumberOfDigits = Convert.ToByte(row["TlDgtsInNo"]);
                    DecimalPoint = Convert.ToByte(row["PtLocFrmRight"]);
                    NumberOfCharDisplayed = Convert.ToByte(row["TlChrDispd"]);
                    Length = Convert.ToByte(row["Len"]);
                    if (table.Columns.Contains("LoLmt")) LowLimit = Convert.ToDouble(row["LoLmt"]);
                    if (table.Columns.Contains("HiLmt")) HighLimit = Convert.ToDouble(row["HiLmt"]);
                    ByteOrder = Convert.ToBoolean(row["ByteOrdr"]);
                    FirstOperation = Convert.ToByte(row["FrstOper"]);
                    FirstOperand = Convert.ToDouble(row["FrstOpernd"]);
                    SecondOperation = Convert.ToByte(row["ScndOper"]);
                    SecondOperand = Convert.ToDouble(row["ScndOpernd"]);
                    WidthOfChar = Convert.ToUInt16(row["ChrWidth"]);
                    HeightOfChar = Convert.ToUInt16(row["ChrHght"]);
                    byte fontIndex = Convert.ToByte(row["FntIndx"]);
                    string fontFamily = string.Empty;
                    float emSize = 0;
                    int fontStyle = 0;
                    if (table.Columns.Contains("ChrOfFaceNm")) fontFamily = row["ChrOfFaceNm"].ToString();
                    if (table.Columns.Contains("FntSz")) emSize = CommonConstants.ConvertStringToFloat(row["FntSz"].ToString());
                    if (table.Columns.Contains("FntStyle")) fontStyle = Convert.ToInt32(row["FntStyle"]);
                    // A font is built only when a family name was stored. Otherwise MappedFont
                    // keeps its value.
                    if (fontFamily != null && fontFamily != "") MappedFont = new Font(fontFamily, emSize, (FontStyle)fontStyle);
                    if (table.Columns.Contains("TxtAlign")) TextAlignment = Convert.ToByte(row["TxtAlign"]);
                    if (table.Columns.Contains("Trans")) Transparency = Convert.ToBoolean(row["Trans"]);
                    ReadArrayIndexTagAXML(row, "ObjInfo", xmlDataSet);
                    // The font type is set last, after the row's character size and font have been
                    // read.
                    SetFontType(fontIndex);
                }
                // This runs even when no row matched, so the shape still follows the device box.
                SetShapeFromDeviceBox();
            }
        }

        /// <summary>
        /// A display has no task rows.
        /// </summary>
        public override void WriteTaskInfoXML(FileStream fp, string screenSpecificDir, DataSet screenObjectTask)
        {
        }

        /// <summary>
        /// A display has no task rows.
        /// </summary>
        public override void ReadTaskInfoXML(FileStream fp, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
        }

        #endregion XML

        #region Helpers

        private bool IsNumericType()
        {
            return DataType == Convert.ToByte(NumberType.SIGNED) || DataType == Convert.ToByte(NumberType.UNSIGNED)
                || DataType == Convert.ToByte(NumberType.FLOAT) || DataType == Convert.ToByte(NumberType.Long_FLOAT);
        }

        /// <summary>
        /// The stored corners are the device box; the editor shape is that box grown by the
        /// border, as for the data entry.
        /// </summary>
        private void SetShapeFromDeviceBox()
        {
            // Worked numbers: with border 2, a stored top-left X of 100 gives a shape X of 96.
            if (ShapeBorder == 1)
                _shapetempborderdiff = 2;
            else if (ShapeBorder == 2)
                _shapetempborderdiff = 4;
            else
                _shapetempborderdiff = 0;
            // Convert.ToInt16 throws OverflowException when a result is outside -32768..32767.
            _shapeTL.X = (int)Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
            _shapeTL.Y = (int)Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);
            // The bottom-right corner grows by the border for thin or ASCII displays and shrinks
            // by it otherwise. For example, with border 1, a stored X of 200 gives 202 or 198.
            if (_shapeEV3Shape._Thickness <= 3 || DataType == Convert.ToByte(NumberType.ASCII)
                || DataType == Convert.ToByte(NumberType.ASCII_NUMERIC))
            {
                _shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
                _shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
            }
            else
            {
                _shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX - _shapetempborderdiff);
                _shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY - _shapetempborderdiff);
            }
        }

        #endregion Helpers
    }
}
