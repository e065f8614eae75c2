/*
 * Saves and loads one analog meter's settings as rows in DataSet XML files, and rescales it when
 * an application moves to another product. WriteXML and ReadXML use the file "107" in a save
 * folder, which holds the tables ObjInfo, PatchInfo, LblInfo, LblLangInfo and optionally
 * Animation; every meter saved there shares these tables, and its rows are found by ObjID.
 * ReadSubMeterXML and WriteSubMeterXML work on a DataSet the caller holds, with rows keyed by the
 * parent id PObjID and the sub-meter index sObjID; the writer only adds rows and the caller writes
 * the file. Most values pass through the _amCommonInfo struct, and writer and reader use the same
 * product tests, so the colour columns are read in the form they were written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class AdvancedAnalogMeter : Rectangular
    {
        #region Common Structures
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields in declared order with no padding, so
        /// the struct takes 2 + 4 + 16 + 2 + 6 + 8 + 16 + 4 = 58 bytes when marshalled. It has no
        /// string fields, so CharSet has no effect.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct CommonInformation
        {
            public byte _btMeterDataTytpe;
            public byte _btAdjustingByte;
            public short _sStartAngle;
            public short _sEndAngle;
            /// <summary>
            /// The display range limits and the start and end values are doubles, whatever their
            /// prefix says. They are written to and read from the XML as doubles.
            /// </summary>
            public double _sMinDispRange;
            public double _sMaxDispRange;
            /// <summary>
            /// The three palette bytes are saved only when the QT-product test is false; otherwise
            /// the true-colour fields go into the same columns.
            /// </summary>
            public byte _btNeedleColor;
            public byte _btMeterColor;
            public short _sNeedleLength;
            public short _sNeedleStartX;
            public short _sNeedleStartY;
            public byte _btStyle;
            public byte _btLabelCheck;
            public byte _btLabelPosition;
            public byte _btMeterBorder;
            public byte _btMeterBgCheck;
            public byte _btDispRangeCheck;
            public byte _btColorRangeheck;
            public byte _btSimulateLanguage;
            public double _sStartValue;
            public double _sEndValue;
            public byte _btMajorDivision;
            public byte _btMinorDivision;
            public byte _btIndexOfBgColor;
            /// <summary>
            /// With N patches, the PatchInfo table gets N + 1 rows. The extra row carries the end
            /// value.
            /// </summary>
            public byte _btNoOfColorPatches;
        }


        #endregion

        #region Private Members
        /// <summary>
        /// Static, so one value is shared by every meter instance.
        /// </summary>
        private static uint _amObjectID = 0; //Initialised to 0;
        #endregion

        #region Public Methods
        /// <summary>
        /// Appends this meter's rows to the save folder's "107" file. If that file exists, its
        /// tables and the rows of meters saved earlier are kept; otherwise empty table layouts are
        /// taken from the template of the same number and from the animation template. One ObjInfo
        /// row, N + 1 PatchInfo rows, one LblInfo row and one LblLangInfo row per language are then
        /// added. The whole DataSet is written back over the file. pFileStream is only passed on to
        /// WriteAnimationXML.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, string SavePath)
        {
            DataSet dsDataSet = new DataSet();
            DataSet dsAnimation = new DataSet();

            // Both template paths sit under the process's current directory, not under the save
            // folder, so they depend on where the process was started.
            string sXMLTemplateName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(107) + CommonConstants.objectXMLFileExtension;
            string sAnimationXMLName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            DataTable dtAnimation;
            DataTable _objInfo;
            DataTable _patchInfo;
            DataTable _lblInfo;
            DataTable _lblLngInfo;

            // SavePath now holds the full file path; the folder path it held before is not kept.
            SavePath = SavePath + "\\" + Convert.ToString(107) + CommonConstants.objectXMLFileExtension;
            if (File.Exists(SavePath)) //if file already exists
            {
                // The loaded tables keep the rows of every meter already saved there; this meter's
                // rows are appended to them below.
                dsDataSet.ReadXml(SavePath); 
                dtAnimation = dsDataSet.Tables["Animation"];
                _objInfo = dsDataSet.Tables["ObjInfo"];
                _patchInfo = dsDataSet.Tables["PatchInfo"];
                _lblInfo = dsDataSet.Tables["LblInfo"];
                _lblLngInfo = dsDataSet.Tables["LblLangInfo"];
                // A file saved earlier may lack the Animation table. It is added empty only when
                // this meter uses animation type 1, 2 or 3; otherwise dtAnimation stays null, and
                // the WriteAnimationXML call is skipped by the same test.
                if (dtAnimation == null)
                {
                    if (_shapeEV3Shape._Animation == 1 ||
                        _shapeEV3Shape._Animation == 2 ||
                        _shapeEV3Shape._Animation == 3)
                    {
                        dsAnimation.ReadXml(sAnimationXMLName);
                        // A DataTable can belong to only one DataSet, so a copy is taken before it
                        // is added to dsDataSet; adding the table still owned by dsAnimation would
                        // throw.
                        dtAnimation = dsAnimation.Tables["Animation"].Copy();
                        dtAnimation.Rows.Clear();
                        dsDataSet.Tables.Add(dtAnimation);
                    }
                }
            }
            else //read from the template
            {               
                // The template supplies the column layouts. The Rows.Clear calls below drop any
                // rows it holds, so only this meter's rows end up in a new file.
                dsDataSet.ReadXml(sXMLTemplateName);
                dsAnimation.ReadXml(sAnimationXMLName);

                dtAnimation = dsAnimation.Tables["Animation"].Copy();
                _objInfo = dsDataSet.Tables["ObjInfo"];
                _patchInfo = dsDataSet.Tables["PatchInfo"];
                _lblInfo = dsDataSet.Tables["LblInfo"];
                _lblLngInfo = dsDataSet.Tables["LblLangInfo"];
                dtAnimation.Rows.Clear();
                _objInfo.Rows.Clear();
                _patchInfo.Rows.Clear();
                _lblInfo.Rows.Clear();
                _lblLngInfo.Rows.Clear();
                dsDataSet.Tables.Add(dtAnimation);
            }

            //Add information to animation XML
             if (_shapeEV3Shape._Animation == 1 ||
                 _shapeEV3Shape._Animation == 2 ||
                 _shapeEV3Shape._Animation == 3)
                WriteAnimationXML(pFileStream, dtAnimation);
           

            // Rows are created from their own tables so they carry those columns. They are added
            // to the tables only at the end, so an exception part way through leaves the file on
            // disk unchanged.
            DataRow _row = _objInfo.NewRow();
            DataRow _rowPatch = _patchInfo.NewRow();
            DataRow _rowLbl = _lblInfo.NewRow();
            DataRow _rowLbLLang = _lblLngInfo.NewRow();


            _row["ObjID"] = ObjectID;
            _row["DTgID"] = ShapeDirectAddressTagID;
            _row["IDTgID"] = ShapeIdirectAddressTagID;
            _row["MtrDTytpe"] = _amCommonInfo._btMeterDataTytpe;
            _row["NoOfLang"] = NoOfLanguage;
            _row["EndAngle"] = _amCommonInfo._sEndAngle;
            _row["StrtAngle"] = _amCommonInfo._sStartAngle;
            _row["MinDispRnge"] = _amCommonInfo._sMinDispRange;
            _row["MaxDispRnge"] = _amCommonInfo._sMaxDispRange;
            _row["StrtVal"] = _amCommonInfo._sStartValue;
            _row["EndVal"] = _amCommonInfo._sEndValue;
            _row["NdlLen"] = _amCommonInfo._sNeedleLength;
            _row["NdlStrtX"] = _amCommonInfo._sNeedleStartX;
            _row["NdlStrtY"] = _amCommonInfo._sNeedleStartY;
            // QT products store the 32-bit true colours in NdlColr, IndxOfBgColr and MtrColr.
            // Other products store the palette bytes from _amCommonInfo in the same columns, and
            // ReadXML makes the same test to read them back.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _row["NdlColr"] = this._meterNeedleTrueColor;
                _row["IndxOfBgColr"] = this._meterBgTrueCol;
                _row["MtrColr"] = this._meterFillTrueCol;
            }
            else
            {
                _row["NdlColr"] = _amCommonInfo._btNeedleColor;
                _row["IndxOfBgColr"] = _amCommonInfo._btIndexOfBgColor;
                _row["MtrColr"] = _amCommonInfo._btMeterColor;
            }
            _row["Gradient"] = ShapeGradient;
            // ToArgb returns an int, and the cast to uint keeps its bits. Opaque white, -1, is
            // stored as 4294967295, and ReadXML casts it back to int before Color.FromArgb.
            _row["GradientCol"] = (uint)this.ShapeGradientFillTrueColor.ToArgb();
            _row["MinorDiv"] = _amCommonInfo._btMinorDivision;
            _row["MajorDiv"] = _amCommonInfo._btMajorDivision;
            // Templates or files whose ObjInfo table has no Label column are still saved, without
            // a label. A null label is written as a single space.
            if (dsDataSet.Tables["ObjInfo"].Columns.Contains("Label"))
            {
                if (_Label != null)
                    _row["Label"] = _Label;
                else
                    _row["Label"] = " ";
            }
            _row["GlowEffect"] = _GlowEffect;
            _row["ShowValueonMeter"] = _showValueonMeter;
            _row["MinorDivColor"] = this._MinorDivisionColour;
            _row["MajorDivColor"] = this._MajorDivisionColour;
            _row["NdleStyl"] = this._NeedleStyle;
            _row["Opcty"] = this._Opacity;
            // Written only when the column exists, as a boolean; ReadXML makes the same column
            // check.
            if (dsDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                _row["Trans"] = Convert.ToBoolean(_aMeterTransparency);
            _row["LblTxtClr"] = (uint)this.LabelTextTrueColor.ToArgb();
            _row["ShwMtrTxtValClr"] = (uint)this.ShowValueTextTrueColor.ToArgb();
            _row["DsplyRngClr"] = (uint)this.DisplayRangeTrueColor.ToArgb();
            _row["Dvsn"] = this._dMeterDivision;
            // getDrawData is run first when the font has not been built yet.
            if (MappedFont == null)
                getDrawData();
            _row["ChrOfFaceNm"] = this.MappedFont.FontFamily.Name.ToString();
            _row["FntSz"] = this.MappedFont.Size;
            // The style flags are stored as integer text: Bold plus Italic is 1 + 2, stored as
            // "3". Both readers cast the number back to FontStyle.
            _row["FntStyle"] = Convert.ToInt32(this.MappedFont.Style).ToString();
            // Non-2-colour products save AdPict's XML image name, or a blank when it has none.
            // 2-colour products save Pict's XML name and fall back to its ImageName. Only the file
            // name is kept, so a full path ending in meter.bmp is stored as "meter.bmp".
            if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                if (AdPict == null)
                    getDrawData();
                if (AdPict.ImageNameXML == null)
                    _row["ImgNm"] = "";
                else
                {
                    FileInfo fileDetails = new FileInfo(AdPict.ImageNameXML);
                    _row["ImgNm"] = fileDetails.Name;
                }
            }
            else
            {
                if (Pict == null)
                    getDrawData();
                if (Pict.ImageNameXML == null)
                {
                    FileInfo fileDetails = new FileInfo(Pict.ImageName);
                    _row["ImgNm"] = fileDetails.Name;
                }
                else
                {
                    FileInfo fileDetails = new FileInfo(Pict.ImageNameXML);
                    _row["ImgNm"] = fileDetails.Name;
                }
            }
            _row["NoOfColrPatches"] = _amCommonInfo._btNoOfColorPatches;
            _row["SimLang"] = _amCommonInfo._btSimulateLanguage;
            _row["AdjByte"] = _amCommonInfo._btAdjustingByte;
            _row["btStyle"] = _amCommonInfo._btStyle;
            _row["LblChk"] = _amCommonInfo._btLabelCheck;
            _row["LblPos"] = _amCommonInfo._btLabelPosition;
            _row["MtrBgChk"] = _amCommonInfo._btMeterBgCheck;
            _row["MtrBrdr"] = _amCommonInfo._btMeterBorder;
            _row["DispRngeChk"] = _amCommonInfo._btDispRangeCheck;
            _row["ColrRngchk"] = _amCommonInfo._btColorRangeheck;

            //Color Patch
            for (int Index = 0; Index <=  CommonInfo._btNoOfColorPatches; Index++)
            {
                // The loop runs N + 1 times. With N = 3, rows 0 to 2 take ColorRanges[0..2] and
                // patch colours 0 to 2, and row 3 takes the end value with colour 2. At least one
                // patch is expected, because the last row reads index N - 1.
                _rowPatch = _patchInfo.NewRow();
                if (Index == CommonInfo._btNoOfColorPatches)
                {
                    _rowPatch["ObjID"] = ObjectID.ToString();
                    _rowPatch["PatchID"] = Index.ToString();
                    _rowPatch["RngeIndx"] = _amCommonInfo._sEndValue.ToString();
                    // This closing row is why the readers find N + 1 PatchInfo rows per meter.
                    _rowPatch["ColrID"] = this._TrueColorPatch[Index - 1].ToString();
                }
                else
                {
                    _rowPatch["ObjID"] = ObjectID.ToString();
                    _rowPatch["PatchID"] = Index.ToString();
                    _rowPatch["RngeIndx"] = ColorRanges[Index].ToString();
                    _rowPatch["ColrID"] = this._TrueColorPatch[Index].ToString();
                }
                _patchInfo.Rows.Add(_rowPatch);
            }

            //Label Text
            for (int Index = 0; Index < NoOfLanguage; Index++)
            {
                _rowLbLLang = _lblLngInfo.NewRow();
                // LabelTextLength is refreshed from the current text as a side effect of saving.
                LabelTextLength[Index] = Convert.ToByte(LabelTextChar[Index].Length);
                _rowLbLLang["ObjID"] = ObjectID.ToString();
                _rowLbLLang["LangID"] = Index.ToString();
                // The label is stored as text built from the per-language ushort character codes.
                _rowLbLLang["LblTxt"] = CommonConstants.UShortArrayToString(LabelTextChar[Index]);
                _lblLngInfo.Rows.Add(_rowLbLLang);
            }
            _rowLbl["ObjID"] = ObjectID.ToString();
            _rowLbl["LblColr"] = IndexOfLabelColor.ToString();
            _rowLbl["LblBGColr"] = IndexOfLabelBgColor.ToString();
            _rowLbl["LblFntFaceNm"] = LabelMappedFont.Name;
            _rowLbl["LblFntSz"] = LabelMappedFont.Size.ToString();
            _rowLbl["LblFntStyle"] = Convert.ToInt32(LabelMappedFont.Style).ToString();
            // AcceptChanges commits the added rows in each of the four tables before the write.
            _patchInfo.AcceptChanges();
            _lblInfo.Rows.Add(_rowLbl);
            _lblInfo.AcceptChanges();
            _lblLngInfo.AcceptChanges();
            _objInfo.Rows.Add(_row);
            _objInfo.AcceptChanges();
            // The whole DataSet is written, including every other meter's rows and the Animation
            // table, and it replaces the file.
            dsDataSet.WriteXml(SavePath);
        }

        /// <summary>
        /// Loads this meter from the rows WriteXML saved for pObjID in the "107" file of the save
        /// folder. A missing file or a missing ObjInfo row leaves every field as it was.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            DataSet dsDataSet = new DataSet();
            // This is the same "107" file name that WriteXML builds from its save folder.
            string sDataFileName = pFilePath + "\\" + Convert.ToString(107) + CommonConstants.objectXMLFileExtension;
            if (!File.Exists(sDataFileName))
                return;
            // ObjectID is set before any row is found, so it changes even when the method later
            // returns early for a missing ObjInfo row.
            ObjectID = Convert.ToUInt32(pObjID);
            dsDataSet.ReadXml(sDataFileName);
            // The id is quoted, so the filter compares it as text.
            string filter = "ObjID='" + ObjectID.ToString() + "'";
            if (dsDataSet.Tables.Contains("Animation"))
            {
                DataRow[] rowAnimation = dsDataSet.Tables["Animation"].Select(filter);
                // Only the first matching animation row is used. The animation is loaded even when
                // the ObjInfo row later turns out to be missing.
                if (rowAnimation.Length > 0)
                    ReadAnimationXML(pFileStream, rowAnimation[0]);
            }
            DataRow[] rowObjInfo = dsDataSet.Tables["ObjInfo"].Select(filter);
            if (rowObjInfo.Length == 0)
                return;
            DataRow row = rowObjInfo[0];
            ShapeDirectAddressTagID = Convert.ToInt32(row["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(row["IDTgID"]);
            NoOfLanguage = Convert.ToInt16(row["NoOfLang"]);
            // A new address array sized to the language count replaces the old one.
            _amPictAddr = new int[NoOfLanguage];
            _amCommonInfo._btMeterDataTytpe = Convert.ToByte(row["MtrDTytpe"]);
            _amCommonInfo._sEndAngle = Convert.ToInt16(row["EndAngle"]);
            _amCommonInfo._sStartAngle = Convert.ToInt16(row["StrtAngle"]);
            _amCommonInfo._sMinDispRange = Convert.ToDouble(row["MinDispRnge"]);
            _amCommonInfo._sMaxDispRange = Convert.ToDouble(row["MaxDispRnge"]);
            _amCommonInfo._sStartValue = Convert.ToDouble(row["StrtVal"]);
            _amCommonInfo._sEndValue = Convert.ToDouble(row["EndVal"]);
            _amCommonInfo._sNeedleLength = Convert.ToInt16(row["NdlLen"]);
            _amCommonInfo._sNeedleStartX = Convert.ToInt16(row["NdlStrtX"]);
            _amCommonInfo._sNeedleStartY = Convert.ToInt16(row["NdlStrtY"]);
            // Same product test as WriteXML, so the colour columns are read in the form written.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _meterNeedleTrueColor = Convert.ToUInt32(row["NdlColr"]);
                _meterBgTrueCol = Convert.ToUInt32(row["IndxOfBgColr"]);
                _meterFillTrueCol = Convert.ToUInt32(row["MtrColr"]);
            }
            else
            {
                _amCommonInfo._btNeedleColor = Convert.ToByte(row["NdlColr"]);
                _amCommonInfo._btIndexOfBgColor = Convert.ToByte(row["IndxOfBgColr"]);
                _amCommonInfo._btMeterColor = Convert.ToByte(row["MtrColr"]);
            }
            ShapeGradient = Convert.ToByte(row["Gradient"]);
            // Casting back to int restores the signed ARGB value that WriteXML stored as uint.
            ShapeGradientFillTrueColor = Color.FromArgb((int)Convert.ToUInt32(row["GradientCol"]));
            _amCommonInfo._btMinorDivision = Convert.ToByte(row["MinorDiv"]);
            _amCommonInfo._btMajorDivision = Convert.ToByte(row["MajorDiv"]);
            if (dsDataSet.Tables["ObjInfo"].Columns.Contains("Label"))
                _Label = Convert.ToString(row["Label"]);
            _GlowEffect = Convert.ToByte(row["GlowEffect"]);
            _showValueonMeter = Convert.ToByte(row["ShowValueonMeter"]);
            _MinorDivisionColour = Convert.ToUInt32(row["MinorDivColor"]);
            _MajorDivisionColour = Convert.ToUInt32(row["MajorDivColor"]);
            _NeedleStyle = Convert.ToByte(row["NdleStyl"]);
            _Opacity = Convert.ToByte(row["Opcty"]);
            if (dsDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                _aMeterTransparency = Convert.ToBoolean(row["Trans"]);
            LabelTextTrueColor = Color.FromArgb((int)Convert.ToUInt32(row["LblTxtClr"]));
            ShowValueTextTrueColor = Color.FromArgb((int)Convert.ToUInt32(row["ShwMtrTxtValClr"]));
            DisplayRangeTrueColor = Color.FromArgb((int)Convert.ToUInt32(row["DsplyRngClr"]));
            _dMeterDivision = Convert.ToByte(row["Dvsn"]);
            // The main font is rebuilt from the face name, the size as a float and the integer
            // style flags.
            MappedFont = new Font(Convert.ToString(row["ChrOfFaceNm"]), Convert.ToSingle(row["FntSz"]), (FontStyle)Convert.ToInt32(row["FntStyle"]));
            // WriteXML keeps only the image file name; it is found in the save folder.
            string imageName = Convert.ToString(row["ImgNm"]);
            // A bare name such as "meter.bmp" is joined to pFilePath. A name that already contains
            // a backslash is used as it stands.
            if (imageName != "" && !imageName.Contains("\\"))
                imageName = pFilePath + "\\" + imageName;
            if (imageName != "")
            {
                _bwFileName = imageName;
                // 2-colour products fill _bwPict and others fill _bwAdPict, creating the picture
                // when needed. A blank name leaves both pictures and _bwFileName as they were.
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (_bwPict == null)
                        _bwPict = new Picture();
                    _bwPict.ImageName = imageName;
                    _bwPict.ImageNameXML = imageName;
                }
                else
                {
                    if (_bwAdPict == null)
                        _bwAdPict = new AdvancedPicture();
                    _bwAdPict.ImageName = imageName;
                    _bwAdPict.ImageNameXML = imageName;
                }
            }
            _amCommonInfo._btNoOfColorPatches = Convert.ToByte(row["NoOfColrPatches"]);
            _amCommonInfo._btSimulateLanguage = Convert.ToByte(row["SimLang"]);
            _amCommonInfo._btAdjustingByte = Convert.ToByte(row["AdjByte"]);
            _amCommonInfo._btStyle = Convert.ToByte(row["btStyle"]);
            _amCommonInfo._btLabelCheck = Convert.ToByte(row["LblChk"]);
            _amCommonInfo._btLabelPosition = Convert.ToByte(row["LblPos"]);
            _amCommonInfo._btMeterBgCheck = Convert.ToByte(row["MtrBgChk"]);
            _amCommonInfo._btMeterBorder = Convert.ToByte(row["MtrBrdr"]);
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(row["DispRngeChk"]);
            _amCommonInfo._btColorRangeheck = Convert.ToByte(row["ColrRngchk"]);

            // N patches were saved as N + 1 rows; the last one holds the end value, read above.
            DataRow[] rowPatchInfo = dsDataSet.Tables["PatchInfo"].Select(filter);
            // Both arrays get N slots, so the closing end-value row that WriteXML adds is not
            // copied into them.
            _amColorRanges = new double[_amCommonInfo._btNoOfColorPatches];
            _TrueColorPatch = new uint[_amCommonInfo._btNoOfColorPatches];
            // The index array is only grown, so existing entries are kept. Array.Resize creates
            // the array when it is null.
            if (_amIndexOfColorPatch == null || _amIndexOfColorPatch.Length < _amCommonInfo._btNoOfColorPatches)
                Array.Resize(ref _amIndexOfColorPatch, _amCommonInfo._btNoOfColorPatches);
            // The loop stops at whichever is smaller, N or the number of rows found. Slots with no
            // row stay 0.
            for (int Index = 0; Index < _amCommonInfo._btNoOfColorPatches && Index < rowPatchInfo.Length; Index++)
            {
                _amColorRanges[Index] = Convert.ToDouble(rowPatchInfo[Index]["RngeIndx"]);
                _TrueColorPatch[Index] = Convert.ToUInt32(rowPatchInfo[Index]["ColrID"]);
            }

            DataRow[] rowLblLngInfo = dsDataSet.Tables["LblLangInfo"].Select(filter);
            // _amLabelTextChar and _amLengthOfLabelText are not reallocated here, so they must
            // already have NoOfLanguage slots. Rows are used in the order Select returns them;
            // LangID is not checked.
            for (int Index = 0; Index < NoOfLanguage && Index < rowLblLngInfo.Length; Index++)
            {
                string labelText = Convert.ToString(rowLblLngInfo[Index]["LblTxt"]);
                _amLabelTextChar[Index] = new ushort[labelText.Length];
                CommonConstants.StringToUShortArray(labelText, _amLabelTextChar[Index]);
                _amLengthOfLabelText[Index] = Convert.ToByte(labelText.Length);
            }
            DataRow[] rowLblInfo = dsDataSet.Tables["LblInfo"].Select(filter);
            if (rowLblInfo.Length > 0)
            {
                IndexOfLabelColor = Convert.ToByte(rowLblInfo[0]["LblColr"]);
                IndexOfLabelBgColor = Convert.ToByte(rowLblInfo[0]["LblBGColr"]);
                LabelMappedFont = new Font(Convert.ToString(rowLblInfo[0]["LblFntFaceNm"]), Convert.ToSingle(rowLblInfo[0]["LblFntSz"]), (FontStyle)Convert.ToInt32(rowLblInfo[0]["LblFntStyle"]));
                // ConvertFontToLogFont runs first because the face-name length on the next line is
                // read from _amLabelFontInfo, which it receives by ref.
                CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);
                _amLabelCharOfFaceName = new short[_amLabelFontInfo._fLenOfFaceName];
                CommonConstants.StringToShortArray(LabelMappedFont.Name, _amLabelCharOfFaceName);
            }
            // Cleared once the label font has been set from the file, as at the end of
            // ReadSubMeterXML.
            _amConvertToLogFont = false;
        }

        /// <summary>
        /// Loads sub-meter Index of the parent object pObjID from speedoDataSet, which the caller
        /// has already loaded; no file is opened here. Rows are matched on PObjID and sObjID
        /// together, the two keys WriteSubMeterXML writes.
        /// </summary>
        public void ReadSubMeterXML(DataSet speedoDataSet, Int32 Index, FileStream pFileStream, string pFilePath, int pObjID)
        {
            //// To read object specific XML File
            DataSet dsDataSet = speedoDataSet;
            string sXMLTemplateName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;
            string sDtatFileName = pFilePath + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;

            // ObjectID takes the parent's id, not one of its own.
            ObjectID = Convert.ToUInt32(pObjID);
            DataTable _objInfo = dsDataSet.Tables["ObjInfo"];
            DataTable _PatchInfo = dsDataSet.Tables["PatchInfo"];
            DataTable _lblInfo = dsDataSet.Tables["LblInfo"];
            DataTable _lblLngInfo = dsDataSet.Tables["LblLangInfo"];

            // Fecthing the rows for the object with "ObjID"
            DataRow[] rowObjInfo = _objInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            DataRow[] rowPatchInfo = _PatchInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            DataRow[] rowLblInfo = _lblInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            DataRow[] rowLblLngInfo = _lblLngInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");

            // rowObjInfo[0] is read without a length check, so a matching ObjInfo row must exist.
            ShapeDirectAddressTagID = Convert.ToInt32(rowObjInfo[0]["DTgID"]);
            ShapeIdirectAddressTagID = Convert.ToInt32(rowObjInfo[0]["IDTgID"]);
            NoOfLanguage = Convert.ToInt16(rowObjInfo[0]["NoOfLang"]);
            this._amPictAddr = new int[NoOfLanguage];

            _amCommonInfo._btMeterDataTytpe = Convert.ToByte(rowObjInfo[0]["MtrDTytpe"]);
            _amCommonInfo._sEndAngle = Convert.ToInt16(rowObjInfo[0]["EndAngle"]);
            _amCommonInfo._sStartAngle = Convert.ToInt16(rowObjInfo[0]["StrtAngle"]);
            _amCommonInfo._sMinDispRange = Convert.ToDouble(rowObjInfo[0]["MinDispRnge"]);
            _amCommonInfo._sMaxDispRange = Convert.ToDouble(rowObjInfo[0]["MaxDispRnge"]);
            _amCommonInfo._sStartValue = Convert.ToDouble(rowObjInfo[0]["StrtVal"]);
            _amCommonInfo._sEndValue = Convert.ToDouble(rowObjInfo[0]["EndVal"]);
            _amCommonInfo._sNeedleLength = Convert.ToInt16(rowObjInfo[0]["NdlLen"]);
            _amCommonInfo._sNeedleStartX = Convert.ToInt16(rowObjInfo[0]["NdlStrtX"]);
            _amCommonInfo._sNeedleStartY = Convert.ToInt16(rowObjInfo[0]["NdlStrtY"]);
            // Chooses between the true-colour and palette-byte forms of the three colour columns.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                _meterNeedleTrueColor = Convert.ToUInt32(rowObjInfo[0]["NdlColr"]);
                _meterFillTrueCol = Convert.ToUInt32(rowObjInfo[0]["MtrColr"]);
                _meterBgTrueCol = Convert.ToUInt32(rowObjInfo[0]["IndxOfBgColr"]);
            }
            else
            {
                _amCommonInfo._btMeterColor = Convert.ToByte(rowObjInfo[0]["MtrColr"]);
                _amCommonInfo._btNeedleColor = Convert.ToByte(rowObjInfo[0]["NdlColr"]);
                _amCommonInfo._btIndexOfBgColor = Convert.ToByte(rowObjInfo[0]["IndxOfBgColr"]);
            }
            _amCommonInfo._btMinorDivision = Convert.ToByte(rowObjInfo[0]["MinorDiv"]);
            _amCommonInfo._btMajorDivision = Convert.ToByte(rowObjInfo[0]["MajorDiv"]);
            // The patch count is read here because it sizes the range and index arrays below.
            _amCommonInfo._btNoOfColorPatches = Convert.ToByte(rowObjInfo[0]["NoOfColrPatches"]);


            _amCommonInfo._btSimulateLanguage = Convert.ToByte(rowObjInfo[0]["SimLang"]);
            _amCommonInfo._btAdjustingByte = Convert.ToByte(rowObjInfo[0]["AdjByte"]);
            _amCommonInfo._btStyle = Convert.ToByte(rowObjInfo[0]["btStyle"]);
            _amCommonInfo._btLabelCheck = Convert.ToByte(rowObjInfo[0]["LblChk"]);
            _amCommonInfo._btLabelPosition = Convert.ToByte(rowObjInfo[0]["LblPos"]);
            _amCommonInfo._btMeterBgCheck = Convert.ToByte(rowObjInfo[0]["MtrBgChk"]);
            _amCommonInfo._btMeterBorder = Convert.ToByte(rowObjInfo[0]["MtrBrdr"]);
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(rowObjInfo[0]["DispRngeChk"]);
            _amCommonInfo._btColorRangeheck = Convert.ToByte(rowObjInfo[0]["ColrRngchk"]);
            // The range array gets N + 1 slots so that the closing row can be read too; the loop
            // below is followed by a cut back to N. The index array gets N + 2 slots.
            _amColorRanges = new double[CommonInfo._btNoOfColorPatches + 1];
            _amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches + 2];
            // The name, range, division and arc colours are kept as single bytes.
            _spMeterTextColor = Convert.ToByte(rowObjInfo[0]["NameColr"]);
            _spCenterMeterRangeColor = Convert.ToByte(rowObjInfo[0]["RngColr"]);
            _spCenterMeterMajDivColor = Convert.ToByte(rowObjInfo[0]["MajDivColr"]);
            _spCenterMeterMinorDivColor = Convert.ToByte(rowObjInfo[0]["MnorDivColr"]);
            _SPMeterArcColor = Convert.ToByte(rowObjInfo[0]["ArcColr"]);
            // The three arc colours of the fourth sub-meter go into slots 0 to 2. This needs a
            // length of at least 3, so _btNoOfColorPatches must be at least 1. Only the low byte
            // of each stored value is kept.
            _amIndexOfColorPatch[0] = unchecked((byte)Convert.ToUInt32(rowObjInfo[0]["M4LowerColor"]));
            _amIndexOfColorPatch[1] = unchecked((byte)Convert.ToUInt32(rowObjInfo[0]["M4MiddleColor"]));
            _amIndexOfColorPatch[2] = unchecked((byte)Convert.ToUInt32(rowObjInfo[0]["M4UpperColor"]));
            // These are the arc percentages of the fourth sub-meter, which WriteSubMeterXML copies
            // from ListOfMeters[3].
            _meter4ArcPersentageLower = Convert.ToByte(rowObjInfo[0]["M4ArcPerLower"]);
            _meter4ArcPersentageMiddle = Convert.ToByte(rowObjInfo[0]["M4ArcPerMiddle"]);
            _meter4ArcPersentageUpper = Convert.ToByte(rowObjInfo[0]["M4ArcPerUpper"]);


            // Reads N + 1 rows, including the closing end-value row, so rowPatchInfo must have
            // that many. TrueColorPatch is not reallocated here and needs N + 1 slots.
            for (int Inner = 0; Inner <= CommonInfo._btNoOfColorPatches; Inner++)
            {
                ColorRanges[Inner] = Convert.ToDouble(rowPatchInfo[Inner]["RngeIndx"]);
                TrueColorPatch[Inner] = Convert.ToUInt32(rowPatchInfo[Inner]["ColrID"]);
            }
            // Drops the closing row's entry. With N = 3, four values are read and three are kept.
            Array.Resize(ref _amColorRanges, ColorRanges.Length - 1);
            Array.Resize(ref _TrueColorPatch, TrueColorPatch.Length - 1);

            // Label data is read only when the label check byte is nonzero; otherwise the label
            // fields keep their previous values.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                string FaceName = Convert.ToString(rowLblInfo[0]["LblFntFaceNm"]);
                // Here the label size is converted to an int, unlike ReadXML, which keeps it as a
                // float.
                int Size = Convert.ToInt32(rowLblInfo[0]["LblFntSz"]);
                int Style = Convert.ToInt32(rowLblInfo[0]["LblFntStyle"]);
                _amLabelCharOfFaceName = new Int16[LabelFontInfo._fLenOfFaceName];
                IndexOfLabelColor = Convert.ToByte(rowLblInfo[0]["LblColr"]);
                IndexOfLabelBgColor = Convert.ToByte(rowLblInfo[0]["LblBGColr"]);
                LabelMappedFont = new System.Drawing.Font(FaceName, Size, (FontStyle)Style);
                CommonConstants.ConvertFontToLogFont(LabelMappedFont, _amLabelTextLogFont, ref _amLabelFontInfo);
                // Needs NoOfLanguage matching LblLangInfo rows. LabelTextChar and
                // _amLengthOfLabelText must already have that many slots.
                for (int Inner = 0; Inner < NoOfLanguage; Inner++)
                {
                    LabelTextChar[Inner] = new ushort[Convert.ToString(rowLblLngInfo[Inner]["LblTxt"]).Length];
                    CommonConstants.StringToUShortArray(Convert.ToString(rowLblLngInfo[Inner]["LblTxt"]), LabelTextChar[Inner]);
                    _amLengthOfLabelText[Inner] = Convert.ToByte(Convert.ToString(rowLblLngInfo[Inner]["LblTxt"]).Length);
                }
            }
            // Cleared after loading, as in ReadXML.
            _amConvertToLogFont = false;
        }

        /// <summary>
        /// Adds the rows for sub-meter index of parent pObjId to SpeedoDataSet. Nothing is written
        /// to disk here; the caller saves the DataSet. The four tables must already exist in it.
        /// </summary>
        public void WriteSubMeterXML(uint pObjId,int index, DataSet SpeedoDataSet, FileStream pFileStream, string SavePath)
        {
            DataSet SpeedoDataEditSet = SpeedoDataSet;
            DataSet dsAnimation = new DataSet();
            string sXMLTemplateName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;
            string sAnimationXMLName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString(99) + CommonConstants.objectXMLFileExtension;

            DataTable _objInfo = SpeedoDataEditSet.Tables["ObjInfo"];
            DataTable _patchInfo = SpeedoDataEditSet.Tables["PatchInfo"];
            DataTable _lblInfo = SpeedoDataEditSet.Tables["LblInfo"];
            DataTable _lblLngInfo = SpeedoDataEditSet.Tables["LblLangInfo"];
            DataRow _row = _objInfo.NewRow();
            DataRow _rowPatch = _patchInfo.NewRow();
            DataRow _rowLbl = _lblInfo.NewRow();
            DataRow _rowLbLLang = _lblLngInfo.NewRow();

            // sObjID, together with PObjID set below, is the key that ReadSubMeterXML filters on.
            _row["sObjID"] = index;
            _row["DTgID"] = ShapeDirectAddressTagID;
            _row["IDTgID"] = ShapeIdirectAddressTagID;
            _row["MtrDTytpe"] = _amCommonInfo._btMeterDataTytpe;
            _row["NoOfLang"] = NoOfLanguage;
            _row["EndAngle"] = _amCommonInfo._sEndAngle;
            _row["StrtAngle"] = _amCommonInfo._sStartAngle;
            _row["MinDispRnge"] = _amCommonInfo._sMinDispRange;
            _row["MaxDispRnge"] = _amCommonInfo._sMaxDispRange;
            _row["StrtVal"] = _amCommonInfo._sStartValue;
            _row["EndVal"] = _amCommonInfo._sEndValue;
            _row["NdlLen"] = _amCommonInfo._sNeedleLength;
            _row["NdlStrtX"] = _amCommonInfo._sNeedleStartX;
            _row["NdlStrtY"] = _amCommonInfo._sNeedleStartY;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                _row["NdlColr"] = this._meterNeedleTrueColor;
                _row["IndxOfBgColr"] = this._meterBgTrueCol;
                _row["MtrColr"] = this._meterFillTrueCol;
            }
            else
            {
                _row["NdlColr"] = _amCommonInfo._btNeedleColor;
                _row["IndxOfBgColr"] = _amCommonInfo._btIndexOfBgColor;
                _row["MtrColr"] = _amCommonInfo._btMeterColor;
            }
            _row["MinorDiv"] = _amCommonInfo._btMinorDivision;
            _row["MajorDiv"] = _amCommonInfo._btMajorDivision;
            _row["NoOfColrPatches"] = _amCommonInfo._btNoOfColorPatches;


            _row["SimLang"] = _amCommonInfo._btSimulateLanguage;
            _row["AdjByte"] = _amCommonInfo._btAdjustingByte;
            _row["btStyle"] = _amCommonInfo._btStyle;
            _row["LblChk"] = _amCommonInfo._btLabelCheck;
            _row["LblPos"] = _amCommonInfo._btLabelPosition;
            _row["MtrBgChk"] = _amCommonInfo._btMeterBgCheck;
            _row["MtrBrdr"] = _amCommonInfo._btMeterBorder;
            _row["DispRngeChk"] = _amCommonInfo._btDispRangeCheck;
            _row["ColrRngchk"] = _amCommonInfo._btColorRangeheck;
            _row["PObjID"] = pObjId;
                _row["NameColr"] = this._spMeterTextColor;
                _row["RngColr"] = this._spCenterMeterRangeColor;
                _row["MajDivColr"] = this._spCenterMeterMajDivColor;
                _row["MnorDivColr"] = this._spCenterMeterMinorDivColor;
                // The circle colour index is always written as "0".
                _row["CrcleColrIdx"] = "0";
                _row["ArcColr"] = _SPMeterArcColor;
                // The three arc colours and percentages always come from the fourth entry of
                // ListOfMeters, whatever index is being written. ListOfMeters needs at least 4
                // meters, and that meter needs at least 3 patch colours. The reader keeps only the
                // low byte of each colour.
                _row["M4LowerColor"] = this.ListOfMeters[3].TrueColorPatch[0];
                _row["M4MiddleColor"] = this.ListOfMeters[3].TrueColorPatch[1];
                _row["M4UpperColor"] = this.ListOfMeters[3].TrueColorPatch[2];
                _row["M4ArcPerLower"] = this.ListOfMeters[3].Meter4ArcPersentageLower;
                _row["M4ArcPerMiddle"] = this.ListOfMeters[3].Meter4ArcPersentageMiddle;
                _row["M4ArcPerUpper"] = this.ListOfMeters[3].Meter4ArcPersentageUpper;

            //Color Patch
            for (int Outer = 0; Outer <= CommonInfo._btNoOfColorPatches; Outer++)
            {
                // Runs N + 1 times. With N = 2, rows 0 and 1 take ColorRanges[0..1], and row 2
                // takes the end value with colour 1. At least one patch is expected, because the
                // last row reads index N - 1.
                _rowPatch = _patchInfo.NewRow();
                if (Outer == CommonInfo._btNoOfColorPatches)
                {
                    _rowPatch["sObjID"] = index.ToString();
                    _rowPatch["PatchID"] = Outer.ToString();
                    _rowPatch["RngeIndx"] = _amCommonInfo._sEndValue.ToString();
                    _rowPatch["ColrID"] = this.TrueColorPatch[Outer - 1].ToString();
                    _rowPatch["PObjID"] = pObjId.ToString();
                }
                else
                {
                    _rowPatch["sObjID"] = index.ToString();
                    _rowPatch["PatchID"] = Outer.ToString();
                    _rowPatch["RngeIndx"] = ColorRanges[Outer].ToString();
                    _rowPatch["ColrID"] = this.TrueColorPatch[Outer].ToString();
                    _rowPatch["PObjID"] = pObjId.ToString();
                }
                _patchInfo.Rows.Add(_rowPatch);
            }
            //Label Text
            for (int Index = 0; Index < NoOfLanguage; Index++)
            {
                _rowLbLLang = _lblLngInfo.NewRow();
                // LabelTextLength is refreshed from the current text as a side effect.
                LabelTextLength[Index] = Convert.ToByte(LabelTextChar[Index].Length);
                _rowLbLLang["sObjID"] = index.ToString();
                _rowLbLLang["LangID"] = Index.ToString();
                _rowLbLLang["LblTxt"] = CommonConstants.UShortArrayToString(LabelTextChar[Index]);
                _rowLbLLang["PObjID"] = pObjId.ToString();
                _lblLngInfo.Rows.Add(_rowLbLLang);
            }

            _rowLbl["sObjID"] = index.ToString();
            _rowLbl["LblColr"] = IndexOfLabelColor.ToString();
            _rowLbl["LblBGColr"] = IndexOfLabelBgColor.ToString();
            _rowLbl["LblFntFaceNm"] = LabelMappedFont.Name;
            _rowLbl["LblFntSz"] = LabelMappedFont.Size.ToString();
            _rowLbl["LblFntStyle"] = Convert.ToInt32(LabelMappedFont.Style).ToString();
            _rowLbl["PObjID"] = pObjId.ToString();
            // All four tables are committed; this row-adding step never writes them to a file.
            _patchInfo.AcceptChanges();
            _lblInfo.Rows.Add(_rowLbl);
            _lblInfo.AcceptChanges();
            _lblLngInfo.AcceptChanges();
            _objInfo.Rows.Add(_row);
            _objInfo.AcceptChanges();
        }


        /// <summary>
        /// Calls the base conversion, then scales the label font for the destination screen and
        /// sets the outline thickness for the destination model. Always returns 0.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
            // These are the destination-to-source resolution ratios, computed separately for X and
            // Y.
            float fConvertResolutionX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
            float fConvertResolutionY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
            // The smaller ratio is used, so the label fits on both axes. For a 320x240 source and
            // an 800x480 destination, the Y ratio of 2 is not larger than X, so 2 is used.
            float fConvertResolution = fConvertResolutionX > fConvertResolutionY ? fConvertResolutionY : fConvertResolutionX;
            // The new size is rounded to a whole number; with a ratio of 2, a size-9 label font
            // becomes 18.
            LabelMappedFont = new Font(LabelMappedFont.Name, Convert.ToInt32(LabelMappedFont.Size * fConvertResolution), LabelMappedFont.Style);

            // For the listed model families, the current line width is kept as the thickness.
            // Every other destination has its line width forced to 1.
            if (CommonConstants.IsProductSupportedFP3series(prodConvrtPreferences.destination.ModelNo) || CommonConstants.IsProductSupportedFP5043(prodConvrtPreferences.destination.ModelNo) || CommonConstants.IsProductSupportedFP5070(prodConvrtPreferences.destination.ModelNo) || CommonConstants.IsProductSupportedFP5121(prodConvrtPreferences.destination.ModelNo))
            {
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
            else
            {
                _shapeLineWidth = 1;
                _shapeEV3Shape._Thickness = _shapeLineWidth;
            }
            return 0;
        }

        #endregion




    }
}
