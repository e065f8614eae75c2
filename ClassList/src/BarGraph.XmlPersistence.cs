/*
 * Saves and loads a bar graph's settings as rows in an XML file named after the BarGraph type, so
 * one file can hold several bar graphs told apart by ObjID. WriteXML loads the existing save file,
 * or the templates when there is none, appends this object's rows and rewrites the whole file: one
 * ObjInfo row, one BarInfo row per bar, one TxtChrInfo row per language, and BarChrInfo rows for
 * each labelled bar and language. ReadXML applies defaults first, then reads this object's rows
 * table by table. The text helpers must run after ObjInfo and BarInfo are read, because they rely
 * on the label flag, axis flag, language count and per-bar label flags those rows set.
 */
using System;
using System.IO;
using System.Data;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace ClassList
{
    public partial class BarGraph : Rectangular
    {

        #region Variables Declaration

        /// <summary>
        /// Property for holding language index
        /// </summary>
        public int SimulationIndex
        {
            get { return _bargraphSimulationIndex; }
            set { _bargraphSimulationIndex = value; }
        }

        public override int LanguageIndex
        {
            get { return _shapeLanguageIndex; }
            // Only the low byte goes to SimulationIndex while the full value stays in
            // _shapeLanguageIndex; for example 0x0103 (259) gives SimulationIndex 3 and
            // LanguageIndex 259.
            set { SimulationIndex = (byte)((value) & 0x0ff); _shapeLanguageIndex = value; }
        }
        /// <summary>
        /// One string per language; the label text helpers index it by language number, so it needs
        /// at least _bargraphNoofLang entries.
        /// </summary>
        public string[] YAxisText
        {
            get { return _bargraphYaxisLabelText; }
            set { _bargraphYaxisLabelText = value; }
        }
        /// <summary>
        /// Property for holding simulation array
        /// </summary>
        public double[] Simulation
        {
            get { return _bargraphSimulation; }
            set { _bargraphSimulation = value; }
        }

        /// <summary>
        /// Property for holding font info
        /// </summary>
        public Font BargraphLblMappedFont
        {
            get { return _bargraphLblMappedFont; }
            set { _bargraphLblMappedFont = value; }
        }

        /// <summary>
        /// Property for holding font info
        /// </summary>
        public CommonConstants.FontInfo LabelFont
        {
            get { return _bargraphLblFontInfo; }
            set { _bargraphLblFontInfo = value; }
        }

        /// <summary>
        /// Property for holding char of facename
        /// </summary>
        public short[] BargraphLblFaceName
        {
            get { return _bargraphLblFaceName; }
            set { _bargraphLblFaceName = value; }
        }
        /// <summary>
        /// Property for holding char of facename
        /// </summary>
        public short[] LabelCharOfFaceName
        {
            get { return _bargraphLblCharOfFaceName; }
            set { _bargraphLblCharOfFaceName = value; }
        }

        /// <summary>
        /// Property for holding flag of picture
        /// </summary>
        public bool PicturByteFlag
        {
            get { return _bargraphFlag; }
            set { _bargraphFlag = value; }
        }

        /// <summary>
        /// Property for holding selected bar
        /// </summary>
        public int SelectedBar
        {
            get { return _bargraphSelectedBar; }
            set { _bargraphSelectedBar = value; }
        }

        /// <summary>
        /// Property for holding indirect single dimension address that stores tag id and control property that is used at Run-time
        /// </summary>
        public byte[,] IndirectTagAddressArray
        {
            get { return _bargraphIndirectTagAddress; }
            set { _bargraphIndirectTagAddress = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Function for breaking Int into bytes
        /// </summary>
        /// <param name="pTemparr"></param>
        /// <param name="pProperty"></param>
        public void BREAKINT(byte[] pTemparr, uint pProperty)
            {
                // Splits the value little-endian, lowest byte first: 0x12345678 gives [0]=0x78,
                // [1]=0x56, [2]=0x34, [3]=0x12. The array must hold at least four bytes, and only
                // indices 0 to 3 are written.
                pTemparr[3] = (byte)((pProperty & 0xff000000) >> 24);
                pTemparr[2] = (byte)((pProperty & 0x00ff0000) >> 16);
                pTemparr[1] = (byte)((pProperty & 0x0000ff00) >> 8);
                pTemparr[0] = (byte)((pProperty & 0x000000ff));
            }

            /// <summary>
            /// Function to write the Bargraph object properties in to XML
            /// </summary>
            public override void WriteXML(FileStream pfilestream, string SavePath)
            {
                // objDataSet ends up holding the whole file content and is written back to
                // SavePath at the end, so rows already stored for other bar graphs are kept.
                DataSet objDataSet = new DataSet();
                DataSet objDataSetAnimation = new DataSet();
                // Both templates are read relative to the current working directory, so WriteXML
                // depends on that directory at call time; the object template's name is the
                // integer value of the BarGraph enum plus the object extension.
                string animationXMLfile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToInt32(HMIObjects.enumObjects.BarGraph) + CommonConstants.objectXMLFileExtension;
                string animationXMLFilePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
                // The save file carries the same numeric name, so every bar graph saved to this
                // folder shares one file and is distinguished only by ObjID.
                SavePath = SavePath + "\\" + Convert.ToInt32(HMIObjects.enumObjects.BarGraph) + CommonConstants.objectXMLFileExtension;


                //animation data table
                DataTable animationTable = new DataTable();
                DataTable ObjInfoTable = new DataTable();

                DataTable BarGraphTable = new DataTable();
                DataTable BargraphLabelInfoTable = new DataTable();
                DataTable BargraphBarTextInfoTable = new DataTable();

                // With an existing file its tables and rows are reused, and this object's rows are
                // appended to them.
                if (File.Exists(SavePath))
                {
                    objDataSet.ReadXml(SavePath);
                    animationTable = objDataSet.Tables["Animation"];
                    ObjInfoTable = objDataSet.Tables["ObjInfo"];
                    BarGraphTable = objDataSet.Tables["BarInfo"];
                    BargraphLabelInfoTable = objDataSet.Tables["TxtChrInfo"];
                    BargraphBarTextInfoTable = objDataSet.Tables["BarChrInfo"];
                    // An Animation table is added only when this object animates (mode 1 to 3);
                    // otherwise the table may stay null, which is harmless because
                    // WriteAnimationXML is then skipped.
                    if (animationTable == null)
                    {
                        if (_shapeEV3Shape._Animation >= 1 && _shapeEV3Shape._Animation <= 3)
                        {
                            objDataSetAnimation.ReadXml(animationXMLFilePath);
                            // Copy is needed because a DataTable can belong to only one DataSet;
                            // clearing the rows keeps just the template's column schema.
                            animationTable = objDataSetAnimation.Tables["Animation"].Copy();
                            animationTable.Rows.Clear();
                            objDataSet.Tables.Add(animationTable);
                        }
                    }
                }
                else
                {
                    // Without a save file, the object template supplies the schemas of the four
                    // object tables and the animation template supplies the Animation schema; all
                    // template rows are cleared so only this object's rows get written.
                    objDataSet.ReadXml(animationXMLfile);
                    objDataSetAnimation.ReadXml(animationXMLFilePath);

                    animationTable = objDataSetAnimation.Tables["Animation"].Copy();

                    ObjInfoTable = objDataSet.Tables["ObjInfo"];
                    BarGraphTable = objDataSet.Tables["BarInfo"];
                    BargraphLabelInfoTable = objDataSet.Tables["TxtChrInfo"];
                    BargraphBarTextInfoTable = objDataSet.Tables["BarChrInfo"];

                    animationTable.Rows.Clear();
                    ObjInfoTable.Rows.Clear();
                    BarGraphTable.Clear();
                    BargraphLabelInfoTable.Clear();
                    BargraphBarTextInfoTable.Clear();

                    objDataSet.Tables.Add(animationTable);
                }
                // Both branches above leave animationTable non-null whenever the mode is 1 to 3,
                // so this call never receives null.
                if (_shapeEV3Shape._Animation >= 1 && _shapeEV3Shape._Animation <= 3)
                    WriteAnimationXML(pfilestream, animationTable);


                #region Bargraph object attributes

                // Every ObjInfo field is written whatever the label and axis flags are, while
                // ReadXML reads the label and Y axis fields back only when those flags are 1.
                DataRow objRow = ObjInfoTable.NewRow();
                objRow["ObjID"] = ObjectID;
                objRow["DTgID"] = ShapeDirectAddressTagID;
                objRow["IDTgID"] = ShapeIdirectAddressTagID;
                objRow["NoofBar"] = _bargraphNoofBar;
                objRow["BrgapWidth"] = _bargraphBargapWidth;
                objRow["BrWidth"] = _bargraphBarWidth;
                objRow["BGColr"] = _bargraphBGColor;
                objRow["Border"] = _bargraphBorder;
                objRow["DType"] = _bargraphDataType;
                objRow["ObjLblChk"] = _bargraphObjLabelCheck;
                objRow["LblBckColr"] = _bargraphLabelBackColor;
                objRow["LblPos"] = _bargraphLblPosition;
                objRow["LblColrIndx"] = _bargraphLabelColorIndex;
                objRow["NoofLang"] = _bargraphNoofLang;
                objRow["SimIndx"] = _bargraphSimulationIndex;
                objRow["Style"] = _bargraphStyle;
                // The face name is stored as text converted from the short array; ReadXML turns it
                // back and also uses that same text as the Font family name.
                objRow["LblChrOfFaceNm"] = CommonConstants.ShortArrayToString(_bargraphLblCharOfFaceName);
                objRow["LblFntSz"] = _bargraphLblMappedFont.Size;
                // The style is saved as the integer value of the FontStyle flags, for example Bold
                // | Italic becomes "3".
                objRow["LblFntStyle"] = Convert.ToInt32(_bargraphLblMappedFont.Style).ToString();
                objRow["Axis"] = _bargraphAxis;
                objRow["YAxsColr"] = _bargraphYaxisColor;
                objRow["MnrDivY"] = _bargraphMinorDivY;
                objRow["MjrDivY"] = _bargraphMajorDivY;
                // ReadXML maps the keys YaxsDisp and YaxsDiv to these same two fields, so any
                // change to this pairing must be made on both sides.
                objRow["YaxsDisp"] = _bargraphYaxisDivisionCheck;
                objRow["YaxsDiv"] = _bargraphYaxisDisplayCheck;
                // Limits are stored in the form of the data type: FLOAT keeps the value as is,
                // SIGNED writes an Int32 and every other type writes a UInt32; ReadXML converts
                // back with the matching type.
                if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                {
                    objRow["MinValY"] = _bargraphMinValY;
                    objRow["MaxValY"] = _bargraphMaxValY;
                }
                else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                {
                    if (Convert.ToInt32(_bargraphMinValY) > Int32.MaxValue)
                        objRow["MinValY"] = Int32.MaxValue;
                    else
                        objRow["MinValY"] = Convert.ToInt32(_bargraphMinValY);

                    // The maximum is truncated and compared as Int64, so a value above the Int32
                    // range such as 3e9 is saved as Int32.MaxValue rather than overflowing.
                    // Otherwise the value comes from Convert.ToInt32, which rounds half to even,
                    // so 6.5 becomes 6 and 7.5 becomes 8.
                    if (Convert.ToInt64(Math.Truncate(_bargraphMaxValY)) > Int32.MaxValue)
                        objRow["MaxValY"] = Int32.MaxValue;
                    else
                        objRow["MaxValY"] = Convert.ToInt32(_bargraphMaxValY);
                }
                else
                {
                    // Values above the UInt32 range are clamped, for example 5e9 becomes
                    // 4294967295. A negative value such as -1 makes Convert.ToUInt64 throw
                    // OverflowException, so unsigned limits must be zero or above.
                    if (Convert.ToUInt64(_bargraphMinValY) > UInt32.MaxValue)
                        objRow["MinValY"] = UInt32.MaxValue;
                    else
                        objRow["MinValY"] = Convert.ToUInt32(_bargraphMinValY);
                    if (Convert.ToUInt64(Math.Truncate(_bargraphMaxValY)) > UInt32.MaxValue)
                        objRow["MaxValY"] = UInt32.MaxValue;
                    else
                        objRow["MaxValY"] = Convert.ToUInt32(_bargraphMaxValY);
                }


                objRow["YaxsLbl"] = _bargraphYaxisLblCheck;
                objRow["YaxsLblTxtColr"] = _bargraphYaxisLblTextColor;
                objRow["YaxsLblTxtbgColr"] = _bargraphYaxisLblTextbgColor;

                ObjInfoTable.Rows.Add(objRow);
                ObjInfoTable.AcceptChanges();

                #endregion


                // One BarInfo row per bar, with BrIndx holding the bar's position; every per-bar
                // array and Simulation must have at least _bargraphNoofBar entries.
                for (int i = 0; i < _bargraphNoofBar; i++)
                {
                    DataRow BGraphRow = BarGraphTable.NewRow();
                    BGraphRow["ObjID"] = ObjectID;
                    BGraphRow["BrIndx"] = i;
                    BGraphRow["FillColr"] = _bargraphFillColorIndex[i];
                    BGraphRow["XaxisBrLbl"] = _bargraphXaxisLblCheck[i];
                    BGraphRow["BrLblBckColr"] = _bargraphBarLabelBackColor[i];
                    BGraphRow["LblXTxtColr"] = _bargraphLabelXTextIndex[i];
                    BGraphRow["BrLineColr"] = _bargraphBarLineColorIndex[i];
                    // Per-bar tag limits follow the same type rules, clamping and rounding as the
                    // Y axis limits above.
                    if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                    {
                        BGraphRow["MinTgVal"] = _bargraphMinTagValue[i];
                        BGraphRow["MaxTgVal"] = _bargraphMaxTagValue[i];

                    }
                    else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                    {
                        if (Convert.ToInt32(_bargraphMinTagValue[i]) > Int32.MaxValue)
                            BGraphRow["MinTgVal"] = Int32.MaxValue;
                        else
                            BGraphRow["MinTgVal"] = Convert.ToInt32(_bargraphMinTagValue[i]);

                        if (Convert.ToInt64(Math.Truncate(_bargraphMaxTagValue[i])) > Int32.MaxValue)
                            BGraphRow["MaxTgVal"] = Int32.MaxValue;
                        else
                            BGraphRow["MaxTgVal"] = Convert.ToInt32(_bargraphMaxTagValue[i]);
                    }
                    else
                    {
                        if (Convert.ToUInt64(_bargraphMinTagValue[i]) > UInt32.MaxValue)
                            BGraphRow["MinTgVal"] = UInt32.MaxValue;
                        else
                            BGraphRow["MinTgVal"] = Convert.ToUInt32(_bargraphMinTagValue[i]);
                        if (Convert.ToUInt64(Math.Truncate(_bargraphMaxTagValue[i])) > UInt32.MaxValue)
                            BGraphRow["MaxTgVal"] = UInt32.MaxValue;
                        else
                            BGraphRow["MaxTgVal"] = Convert.ToUInt32(_bargraphMaxTagValue[i]);

                    }

                    BGraphRow["BrTg"] = _bargraphTagid[i];
                    BGraphRow["TLX"] = _bargraphTopLeftX[i];
                    BGraphRow["TLY"] = _bargraphTopLeftY[i];
                    BGraphRow["BRX"] = _bargraphBottomRightX[i];
                    BGraphRow["BRY"] = _bargraphBottomRightY[i];

                    // The simulation value follows the same rule, so a SIGNED 3e9 is saved as
                    // Int32.MaxValue and an unsigned 5e9 as UInt32.MaxValue.
                    if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                    {
                        BGraphRow["BrSimVal"] = Simulation[i];
                    }
                    else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                    {
                        if (Convert.ToInt64(Math.Truncate(Simulation[i])) > Int32.MaxValue)
                            BGraphRow["BrSimVal"] = Int32.MaxValue;
                        else
                            BGraphRow["BrSimVal"] = Convert.ToInt32(Simulation[i]);
                    }
                    else
                    {
                        if (Convert.ToUInt64(Simulation[i]) > UInt32.MaxValue)
                            BGraphRow["BrSimVal"] = UInt32.MaxValue;
                        else
                            BGraphRow["BrSimVal"] = Convert.ToUInt32(Simulation[i]);
                    }

                    BarGraphTable.Rows.Add(BGraphRow);
                    BarGraphTable.AcceptChanges();

                }

                // Text rows are added after the bar rows; both helpers only add rows and leave
                // saving to the WriteXml call below.
                WriteLabelTextInfoXML(BargraphLabelInfoTable);
                BargraphLabelInfoTable.AcceptChanges();

                WriteBarTextInfoXML(BargraphBarTextInfoTable);
                BargraphBarTextInfoTable.AcceptChanges();

                // Writes the whole DataSet over SavePath, including any rows that were already in
                // the file.
                objDataSet.WriteXml(SavePath);
            }

            /// <summary>
            /// Function to read the Bargraph object properties from XML
            /// </summary>
            /// <param name="pFilePath"></param>
            /// <param name="pObjID"></param>
            public override void ReadXML(FileStream pfilestream, String pFilePath, int pObjID)
            {
                // When the file is missing, the object keeps the defaults set below and its
                // ObjectID is left unchanged.
                DataSet objDataSet = new DataSet();
                pFilePath = pFilePath + "\\" + Convert.ToInt32(HMIObjects.enumObjects.BarGraph) + CommonConstants.objectXMLFileExtension;

                DataTable animationTable = new DataTable();
                DataTable objInfoTable = new DataTable();
                DataTable barinfoTable = new DataTable();

                DataTable BargraphLabelInfoTable = new DataTable();
                DataTable BargraphBarInfoTable = new DataTable();

                // The bar count of 4 is set before SetDefaultProperties and before any row is
                // read; if no ObjInfo row matches below, the count and the other fields stay as
                // these two steps leave them.
                _bargraphNoofBar = 4;
                SetDefaultProperties();

                if (File.Exists(pFilePath))
                {
                    // ObjectID is taken from pObjID only when the file exists, because it is the
                    // key every Select below filters on, for example "ObjId = '7'".
                    ObjectID = Convert.ToUInt32(pObjID);
                    objDataSet.ReadXml(pFilePath);

                    if (objDataSet.Tables.Contains("Animation"))
                    {
                        animationTable = objDataSet.Tables["Animation"];
                        // Only the first matching animation row is used.
                        DataRow[] animationRow = animationTable.Select("ObjId = " + "\'" + ObjectID + "\'");
                        if (animationRow.Length > 0)
                            ReadAnimationXML(pfilestream, animationRow[0]);
                    }
                    if (objDataSet.Tables.Contains("ObjInfo"))
                    {
                        objInfoTable = objDataSet.Tables["ObjInfo"];

                        DataRow[] row = objInfoTable.Select("ObjId = " + "\'" + ObjectID + "\'");

                        if (row.Length > 0)
                        {

                            ShapeDirectAddressTagID = Convert.ToInt32(row[0]["DTgID"]);
                            ShapeIdirectAddressTagID = Convert.ToInt32(row[0]["IDTgID"]);
                            // Tag IDs listed in CommonConstants._intOldArrayTagID are replaced
                            // with DefaultRegTagId, so those IDs never remain on a loaded object.
                            if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                            if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                                ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;
                            // NoofBar goes through Convert.ToByte, so a stored count above 255
                            // throws OverflowException.
                            _bargraphNoofBar = Convert.ToByte(row[0]["NoofBar"]);
                            _bargraphBargapWidth = Convert.ToInt32(row[0]["BrgapWidth"]);
                            _bargraphBarWidth = Convert.ToInt32(row[0]["BrWidth"]);
                            _bargraphBGColor = Convert.ToByte(row[0]["BGColr"]);
                            _bargraphBorder = Convert.ToByte(row[0]["Border"]);
                            _bargraphDataType = Convert.ToByte(row[0]["DType"]);
                            _bargraphObjLabelCheck = Convert.ToInt32(row[0]["ObjLblChk"]);
                            // Label fields are read only when ObjLblChk is 1; otherwise the
                            // defaults remain, even though WriteXML stored values for them.
                            if (_bargraphObjLabelCheck == 1)
                            {
                                _bargraphLabelBackColor = Convert.ToByte(row[0]["LblBckColr"]);

                                _bargraphLblPosition = Convert.ToByte(row[0]["LblPos"]);
                                _bargraphLabelColorIndex = Convert.ToByte(row[0]["LblColrIndx"]);
                                // The short array is sized to the string length, one element per
                                // character, before StringToShortArray fills it.
                                _bargraphLblCharOfFaceName = new short[row[0]["LblChrOfFaceNm"].ToString().Length];
                                CommonConstants.StringToShortArray(row[0]["LblChrOfFaceNm"].ToString(),
                                    _bargraphLblCharOfFaceName);
                                float FontSize = Convert.ToSingle(row[0]["LblFntSz"]);
                                int tempStyle = Convert.ToInt32(row[0]["LblFntStyle"]);
                                // The Font is built from the face name text, the saved size and
                                // the integer style cast back to FontStyle, which reverses the
                                // conversion on the write side.
                                _bargraphLblMappedFont = new Font(row[0]["LblChrOfFaceNm"].ToString(), FontSize, (FontStyle)tempStyle);
                            }
                            _bargraphNoofLang = Convert.ToInt16(row[0]["NoofLang"]);
                            _bargraphSimulationIndex = Convert.ToInt32(row[0]["SimIndx"]);
                            _bargraphStyle = Convert.ToByte(row[0]["Style"]);
                            _bargraphAxis = Convert.ToByte(row[0]["Axis"]);
                            // Y axis settings and limits are read only when Axis is 1.
                            if (_bargraphAxis == 1)
                            {
                                _bargraphYaxisColor = Convert.ToByte(row[0]["YAxsColr"]);
                                _bargraphMinorDivY = Convert.ToByte(row[0]["MnrDivY"]);
                                _bargraphMajorDivY = Convert.ToByte(row[0]["MjrDivY"]);
                                _bargraphYaxisDivisionCheck = Convert.ToByte(row[0]["YaxsDisp"]);
                                _bargraphYaxisDisplayCheck = Convert.ToByte(row[0]["YaxsDiv"]);
                                // Each limit is parsed with the type matching the data type,
                                // mirroring the way WriteXML stored it.
                                if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                                {
                                    _bargraphMinValY = Convert.ToSingle(row[0]["MinValY"]);
                                    _bargraphMaxValY = Convert.ToSingle(row[0]["MaxValY"]);
                                }
                                else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                                {
                                    _bargraphMinValY = Convert.ToInt32(row[0]["MinValY"]);
                                    _bargraphMaxValY = Convert.ToInt32(row[0]["MaxValY"]);
                                }
                                else
                                {
                                    _bargraphMinValY = Convert.ToUInt32(row[0]["MinValY"]);
                                    _bargraphMaxValY = Convert.ToUInt32(row[0]["MaxValY"]);
                                }

                                _bargraphYaxisLblCheck = Convert.ToInt32(row[0]["YaxsLbl"]);
                                _bargraphYaxisLblTextColor = Convert.ToByte(row[0]["YaxsLblTxtColr"]);
                                _bargraphYaxisLblTextbgColor = Convert.ToByte(row[0]["YaxsLblTxtbgColr"]);
                            }
                        }

                        // The BarInfo, TxtChrInfo and BarChrInfo lookups sit inside the ObjInfo
                        // check, so none of them run when the file has no ObjInfo table. They also
                        // run after the ObjInfo row has set the data type, label flag, axis flag
                        // and language count they rely on.
                        if (objDataSet.Tables.Contains("BarInfo"))
                        {
                            barinfoTable = objDataSet.Tables["BarInfo"];

                            // Rows are sorted by BrIndx and stored by their position in the sorted
                            // list, not by the BrIndx value, so bars with indices 0, 1 and 3 load
                            // into slots 0, 1 and 2. The arrays must hold at least as many entries
                            // as there are matching rows.
                            DataRow[] row1 = barinfoTable.Select("ObjId =" + "\'" + ObjectID + "\'", "ObjId,BrIndx ASC");
                            if (row1.Length > 0)
                            {
                                for (int i = 0; i < row1.Length; i++)
                                {
                                    DataRow barRow = row1[i];
                                    _bargraphFillColorIndex[i] = Convert.ToByte(barRow["FillColr"]);
                                    _bargraphXaxisLblCheck[i] = Convert.ToByte(barRow["XaxisBrLbl"]);
                                    // Label colours are read only for bars whose X axis label flag
                                    // is 1; the fill colour and the flag itself are always read.
                                    if (_bargraphXaxisLblCheck[i] == 1)
                                    {
                                        _bargraphBarLabelBackColor[i] = Convert.ToByte(barRow["BrLblBckColr"]);
                                        _bargraphLabelXTextIndex[i] = Convert.ToInt32(barRow["LblXTxtColr"]);
                                        _bargraphBarLineColorIndex[i] = Convert.ToInt32(barRow["BrLineColr"]);
                                    }
                                    if (_bargraphDataType == (byte)ClassList.DataType.FLOAT)
                                    {
                                        _bargraphMinTagValue[i] = Convert.ToSingle(barRow["MinTgVal"]);
                                        _bargraphMaxTagValue[i] = Convert.ToSingle(barRow["MaxTgVal"]);
                                        // Simulation values use the same type rule as the tag
                                        // limits.
                                        Simulation[i] = Convert.ToSingle(barRow["BrSimVal"]);

                                    }
                                    else if (_bargraphDataType == (byte)ClassList.DataType.SIGNED)
                                    {
                                        _bargraphMinTagValue[i] = Convert.ToInt32(barRow["MinTgVal"]);
                                        _bargraphMaxTagValue[i] = Convert.ToInt32(barRow["MaxTgVal"]);
                                        Simulation[i] = Convert.ToInt32(barRow["BrSimVal"]);
                                    }
                                    else
                                    {
                                        _bargraphMinTagValue[i] = Convert.ToUInt32(barRow["MinTgVal"]);
                                        _bargraphMaxTagValue[i] = Convert.ToUInt32(barRow["MaxTgVal"]);
                                        Simulation[i] = Convert.ToUInt32(barRow["BrSimVal"]);
                                    }

                                    _bargraphTagid[i] = Convert.ToInt32(barRow["BrTg"]);
                                    // Coordinates go through Convert.ToInt16, so values outside
                                    // -32768 to 32767 throw OverflowException.
                                    _bargraphTopLeftX[i] = Convert.ToInt16(barRow["TLX"]);
                                    _bargraphTopLeftY[i] = Convert.ToInt16(barRow["TLY"]);
                                    _bargraphBottomRightX[i] = Convert.ToInt16(barRow["BRX"]);
                                    _bargraphBottomRightY[i] = Convert.ToInt16(barRow["BRY"]);
                                }
                            }
                        }
                        if (objDataSet.Tables.Contains("TxtChrInfo"))
                        {
                            BargraphLabelInfoTable = objDataSet.Tables["TxtChrInfo"];
                            ReadLabelTextInfoXML(BargraphLabelInfoTable);
                        }
                        if (objDataSet.Tables.Contains("BarChrInfo"))
                        {
                            BargraphBarInfoTable = objDataSet.Tables["BarChrInfo"];
                            ReadBarTextInfoXML(BargraphBarInfoTable);
                        }


                        // This flag is cleared only when an ObjInfo table was found.
                        _bargraphLblConvertToLogFont = false;
                    }
                }

            }
            /// <summary>
            /// Adds one TxtChrInfo row per language, with LangID counting up from 0, holding that
            /// language's label characters as text and its Y axis text. LabelTextChar and
            /// _bargraphYaxisLabelText need at least _bargraphNoofLang entries, and no row is added
            /// when the count is 0.
            /// </summary>
            private void WriteLabelTextInfoXML(DataTable pLabelInfoTable)
            {
                //write for language
                for (int i = 0; i < _bargraphNoofLang; i++)
                {
                    DataRow labelRow = pLabelInfoTable.NewRow();
                    labelRow["ObjID"] = ObjectID;
                    labelRow["LangID"] = i;
                    labelRow["LblTxtChr"] = CommonConstants.UShortArrayToString(LabelTextChar[i]);
                    labelRow["AxsTxtChr"] = _bargraphYaxisLabelText[i];
                    pLabelInfoTable.Rows.Add(labelRow);
                }
            }

            /// <summary>
            /// Reads this object's TxtChrInfo rows in LangId order and stores the i-th row in
            /// language slot i. The label array is always resized to the stored text length, but it
            /// is filled and given a length only when the object label flag is 1; the Y axis text
            /// is copied only when Axis is 1.
            /// </summary>
            private void ReadLabelTextInfoXML(DataTable pLabelInfoTable)
            {
                DataRow[] row = pLabelInfoTable.Select("ObjId=" + "\'" + ObjectID + "\'"
                    , "ObjId,LangId Asc");
                for (int i = 0; i < row.Length; i++)
                {

                    LabelTextChar[i] = new ushort[row[i]["LblTxtChr"].ToString().Length];
                    if (_bargraphObjLabelCheck == 1)
                    {
                        CommonConstants.StringToUShortArray(row[i]["LblTxtChr"].ToString(), LabelTextChar[i]);
                        // LabelTextLength is a byte, so stored text longer than 255 characters
                        // makes Convert.ToByte throw.
                        LabelTextLength[i] = Convert.ToByte(row[i]["LblTxtChr"].ToString().Length);
                    }
                    if (_bargraphAxis==1)
                    _bargraphYaxisLabelText[i] = row[i]["AxsTxtChr"].ToString();
                }
            }

            /// <summary>
            /// Rows are added only for bars whose X axis label flag is 1, one row per language, in
            /// bar-then-language order; ReadBarTextInfoXML depends on exactly this layout.
            /// </summary>
            private void WriteBarTextInfoXML(DataTable pBarTextInfoTable)
            {
                for (int i = 0; i < _bargraphNoofBar; i++)
                {
                    if (_bargraphXaxisLblCheck[i] == 1)
                    {
                        for (int j = 0; j < _bargraphNoofLang; j++)
                        {
                            //write to xml
                            DataRow labelRow = pBarTextInfoTable.NewRow();
                            labelRow["ObjID"] = ObjectID;
                            labelRow["BrIndx"] = i;
                            labelRow["LangID"] = j;
                            labelRow["BrTxtChr"] = _bargraphTextX[i][j];
                            pBarTextInfoTable.Rows.Add(labelRow);
                        }
                    }
                }
            }

            /// <summary>
            /// Walks the sorted rows with a single running counter instead of matching BrIndx and
            /// LangID, so it needs the same bar flags and language count that WriteBarTextInfoXML
            /// used. For example, with three bars, bar 1 unlabelled and two languages, rows (0,0),
            /// (0,1), (2,0) and (2,1) take counts 0 to 3 and fill _bargraphTextX[0][0], [0][1],
            /// [2][0] and [2][1].
            /// </summary>
            private void ReadBarTextInfoXML(DataTable pBarTextInfoTable)
            {
                DataRow[] row = pBarTextInfoTable.Select("ObjId=" + "\'" + ObjectID + "\'"
                    , "ObjId,BrIndx,LangId Asc");
                int count = 0;
                for (int i = 0; i < _bargraphNoofBar; i++)
                {
                    if (_bargraphXaxisLblCheck[i] == 1)
                    {
                        for (int j = 0; j < _bargraphNoofLang; j++)
                        {
                            _bargraphTextX[i][j] = row[count++]["BrTxtChr"].ToString();
                        }
                    }
                }
            }

        #endregion

        #region Variables 

        private static uint _bargraphObjectID = 0;

        #endregion
    }
}
