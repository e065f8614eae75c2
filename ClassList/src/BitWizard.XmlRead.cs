/*
 * Loads one BitWizard shape's settings from an XML-backed DataSet, and reads and writes the
 * shape's press, pressed and release task lists. ReadXML filters each table (animation, object
 * info, label, on text, off text, text characters, frame) by object ID and copies the column
 * values into the shape's fields. For image button styles it also builds fonts and picture objects
 * from files beside the project file, then disposes the tables it used. WriteTaskInfoXML appends a
 * "Keys" summary row, hands each non-empty task ID list to TaskManager and saves the task file.
 * ReadTaskInfoXML refills the count fields and ID arrays from a copy of the task DataSet, and
 * IsEmailGroupUsedInTask scans those three arrays. Before each TaskManager read or write,
 * TaskManager.TaskShapeObjectId and TaskStateNumber are set as shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.VisualBasic;
using System.Drawing;

namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        #region ReadXML
        
        /// <summary>
        /// Fills this shape from the rows whose ObjID equals pObjID. The order matters: ButtonStyle
        /// is read in the object-info section, and both text sections and the final shape-size
        /// adjustment branch on it. A column guarded by Columns.Contains is optional; every other
        /// column named here must be present, or the DataRow indexer throws. Neither pFilePath nor
        /// the other parameters beyond pFileStream, xmlDataSet and pObjID are read in this method.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, DataSet xmlDataSet, string pFilePath, int pObjID)
        {
            // Drops everything from the last dot of the stream's file name, so
            // "C:\proj\screen1.xml" becomes "C:\proj\screen1", the folder used below for relative
            // image names; a name with no dot makes LastIndexOf return -1 and Remove throw
            // ArgumentOutOfRangeException.
            string sFolderName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(@"."));

            // The DataSet name indexer yields null for a missing table. Only Animation is checked
            // with Contains; the other six tables are dereferenced without a check, so they must
            // exist.
            DataTable AnimationDataTable = xmlDataSet.Tables["Animation"];
            DataTable ObjectInfoTable = xmlDataSet.Tables["ObjInfo"];
            DataTable LabelTable = xmlDataSet.Tables["LabelInfo"];
            DataTable OnTextTable = xmlDataSet.Tables["OnTextInfo"];
            DataTable OffTextTable = xmlDataSet.Tables["OffTextInfo"];
            DataTable TextCharTable = xmlDataSet.Tables["TextCharInfo"];
            DataTable FrameTable = xmlDataSet.Tables["FrameInfo"];
            DataRow[] myRow;

            if (xmlDataSet.Tables.Contains("Animation"))
            {
                AnimationDataTable = xmlDataSet.Tables["Animation"];

                // The filter compares ObjID against a quoted string literal, and only the first
                // matching animation row is passed to ReadAnimationXML.
                myRow = AnimationDataTable.Select("ObjID = '" + pObjID + "'");

                if (myRow.Length > 0)
                    ReadAnimationXML(pFileStream, myRow[0]);
            }

            // Built in a local and assigned to ObjProp once, after the loop; if no ObjInfo row
            // matches, ObjProp receives this default value.
            BitWizard.ObjProperty objProperty = default(BitWizard.ObjProperty);
            myRow = ObjectInfoTable.Select("ObjID='" + pObjID + "'");
            // With several matching rows, each row overwrites the values from the one before, so
            // the last row wins; with none, the fields keep whatever they held before.
            foreach (DataRow curRow in myRow)
            {
                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                    _bitwizardTransparency = Convert.ToBoolean(curRow["Trans"]);

                // ObjectID is reassigned from every table's row below, all with the same pObjID
                // filter.
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                ShapeDirectAddressTagID = Convert.ToInt32(curRow["DTgID"]);
                ShapeIdirectAddressTagID = Convert.ToInt32(curRow["IDTgID"]);
                //create List of old array data id
                SetOldArrayIndexdata(ShapeDirectAddressTagID, true);
                SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);
                IndexSimLang = Convert.ToByte(curRow["SimLang"]);
                ShowHideEnableTaskBit = Convert.ToBoolean(curRow["ShwHdEnblTsk"]);
                ShapeTouchActionTagID = Convert.ToInt32(curRow["EnblBitTgID"]);
                NoOfLanguage = Convert.ToInt16(curRow["NoOfLang"]);
                // The flag is stored as a number, so it goes through byte first: "0" gives false,
                // and any non-zero byte such as "1" gives true.
                _bitwizardFBTag = Convert.ToBoolean(Convert.ToByte(curRow["FBTag"]));
                ButtonStyle = Convert.ToByte(curRow["BtnStyle"]);
                ShapeID = Convert.ToByte(curRow["ShpID"]);

                // GetButtonStyle turns each stored byte code into a border style, separately for
                // the on and off states.
                _bwOnTextBorder3DStyle = GetButtonStyle(Convert.ToByte(curRow["OnTxtBtnStyle"]));
                _bwOffTextBorder3DStyle = GetButtonStyle(Convert.ToByte(curRow["OffTxtBtnStyle"]));

                // Border and label are kept as raw bytes in the local property value rather than
                // as typed settings.
                objProperty._opObjBorder = Convert.ToByte(curRow["Border"]);
                objProperty._opObjLabel = Convert.ToByte(curRow["Lbl"]);

                // Gradient, OnClickAction and MouseHover are optional columns, so files without
                // them leave those fields unchanged.
                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                    Gradient = Convert.ToByte(curRow["Gradient"]);

                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("OnClickAction"))
                    _bitwizardOnClickAction = Convert.ToString(curRow["OnClickAction"]);

                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("MouseHover"))
                    MouseHover = Convert.ToByte(curRow["MouseHover"]);

                ReadArrayIndexTagAXML(curRow, "ObjInfo", xmlDataSet);
                // An absent TextAlign column resets the alignment to 0 instead of keeping the
                // previous value.
                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TextAlign"))
                    m_Text_Alignmnet = Convert.ToByte(curRow["TextAlign"]);
                else
                    m_Text_Alignmnet = 0;

                // Both access levels are forced to 0 for every row; no column is read for them.
                objProperty._opAccessLevelToShow = 0x00;
                objProperty._opAccessLevelToEdit = 0x00;
            }

            ObjProp = objProperty;

            myRow = LabelTable.Select("ObjID='" + pObjID + "'");

            // Label colour, background, pattern and pattern-colour indexes collect here and are
            // stored into LblTextInfo after the loop.
            BitWizard.TextInfo LblPropInfo = default(BitWizard.TextInfo);

            foreach (DataRow curRow in myRow)
            {
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                LblPosition = Convert.ToByte(curRow["LblPos"]);
                LblPropInfo._txtinfoTxtColIndex = Convert.ToByte(curRow["LblColr"]);
                LblPropInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(curRow["LblBGColr"]);
                LblPropInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(curRow["LblPtrn"]);
                LblPropInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(curRow["LblPtrnCol"]);

                // The face-name string is held twice: as a short array with one element per
                // character, filled by StringToShortArray, and as the family name of the Font
                // built below.
                LblCharOfFaceName = new short[curRow["LblChrOfFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(curRow["LblChrOfFaceNm"].ToString(), LblCharOfFaceName);
                // The size string goes through ConvertStringToFloat, and the style integer is cast
                // to FontStyle flags, so 3 means Bold|Italic (1|2).
                float l_FntSize = CommonConstants.ConvertStringToFloat(curRow["LblFntSz"].ToString());
                int l_FontStyle = Convert.ToInt32(curRow["LblFntStyle"]);
                LabelTextMappedFont = new Font(curRow["LblChrOfFaceNm"].ToString(), l_FntSize, ((FontStyle)l_FontStyle));
            }

            // With no matching label row, LblTextInfo receives the default TextInfo.
            LblTextInfo = LblPropInfo;

            // The on-text colour columns are read in one of two ways, depending on the product.
            myRow = OnTextTable.Select("ObjID='" + pObjID + "'");
            BitWizard.TextInfo OnTextPropInfo = default(BitWizard.TextInfo);

            foreach (DataRow curRow in myRow)
            {
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                // QT-capable products store the three colours as 32-bit true colours in separate
                // fields. On other products the same columns are read as byte palette indexes into
                // OnTextPropInfo, and there a stored value above 255 makes Convert.ToByte throw
                // OverflowException.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    OnTxtTrueCol = Convert.ToUInt32(curRow["TxtColIndx"]);
                    OnTxtBgTrueCol = Convert.ToUInt32(curRow["LblTxtBgCol"]);
                    OnTxtPatternTrueCol = Convert.ToUInt32(curRow["LblTxtPtrnCol"]);
                }
                else
                {
                    OnTextPropInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(curRow["LblTxtPtrnCol"]);
                    OnTextPropInfo._txtinfoTxtColIndex = Convert.ToByte(curRow["TxtColIndx"]);
                    OnTextPropInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(curRow["LblTxtBgCol"]);
                }
                // The pattern index is read as a byte on both product paths.
                OnTextPropInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(curRow["LblTxtPtrn"]);

                OnTextCharOfFaceName = new short[curRow["OnTxtChrFaceNm"].ToString().Length];
                // The face-name length is stored as a byte, so the cast keeps only the low 8 bits
                // of names longer than 255 characters.
                _bitwizardOnTextFontInfo._fLenOfFaceName = (byte)OnTextCharOfFaceName.Length;
                CommonConstants.StringToShortArray(curRow["OnTxtChrFaceNm"].ToString(), OnTextCharOfFaceName);
                float f_FntSize = CommonConstants.ConvertStringToFloat(curRow["OnTxtFntSz"].ToString());
                int l_FontStyle = Convert.ToInt32(curRow["OnTxtFntStyle"]);

                OnTextMappedFont = new Font(curRow["OnTxtChrFaceNm"].ToString(), f_FntSize, ((FontStyle)l_FontStyle));

                // Button styles 4 through 7 take an image from the ImgNm column. Products without
                // 2-colour support build an AdvancedPicture from the ev3ScreenObject corners; the
                // others build a Picture from ShapeTL and ShapeBR.
                if (ButtonStyle == 4 || ButtonStyle == 5 ||
                    ButtonStyle == 6 || ButtonStyle == 7)
                {
                    if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    {
                        FileName = curRow["ImgNm"].ToString();

                        // A name with no backslash is treated as relative to the project folder:
                        // "btn.bmp" becomes "C:\proj\screen1\btn.bmp".
                        if (!FileName.Contains(@"\"))
                            FileName = sFolderName + @"\" + FileName;

                        // g_Picture_Read is set for the duration of the AdvancedPicture
                        // constructor call and cleared right after it.
                        CommonConstants.g_Picture_Read = true;

                        _bwAdPict = new AdvancedPicture();
                        _bwAdPict = new AdvancedPicture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY,
                            (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileName);

                        CommonConstants.g_Picture_Read = false;
                    }
                    else
                    {
                        FileName = curRow["ImgNm"].ToString();
                        if (!FileName.Contains(@"\"))
                            FileName = sFolderName + @"\" + FileName;
                        // The Picture path uses the shape's own TL/BR points rather than
                        // ev3ScreenObject's corners.
                        _bwPict = new Picture(ShapeTL.X, ShapeTL.Y, ShapeBR.X, ShapeBR.Y, FileName);
                    }
                }

                // The gradient, click-action and mouse-hover true colours are taken only from the
                // on-text row, not the off-text row.
                if (xmlDataSet.Tables["OnTextInfo"].Columns.Contains("GradientCol"))
                    _gradientTrueCol = Convert.ToUInt32(curRow["GradientCol"]);

                if (xmlDataSet.Tables["OnTextInfo"].Columns.Contains("OnClickActionCol"))
                    _onClickActionTrueCol = Convert.ToUInt32(curRow["OnClickActionCol"]);
                if (xmlDataSet.Tables["OnTextInfo"].Columns.Contains("MouseHoverCol"))
                    _MouseHoverTrueCol = Convert.ToUInt32(curRow["MouseHoverCol"]);
            }

            // The off-text section mirrors the on-text one. The differences: images also require
            // FBTag, the name "NoImage.bmp" skips the AdvancedPicture, and the Picture branch uses
            // ImgNm without the folder prefix.
            OnTextInfo = OnTextPropInfo;
            //Off Text Info
            myRow = OffTextTable.Select("ObjID='" + pObjID + "'");
            BitWizard.TextInfo OffTextPropInfo = default(BitWizard.TextInfo);
            // As with the other tables, the last matching off-text row determines the values kept.
            foreach (DataRow curRow in myRow)
            {
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    OFFTxtTrueCol = Convert.ToUInt32(curRow["TxtColIndx"]);
                    OFFTxtBgTrueCol = Convert.ToUInt32(curRow["LblTxtBgCol"]);
                    OFFTxtPatternTrueCol = Convert.ToUInt32(curRow["LblTxtPtrnCol"]);
                }
                else
                {
                    OffTextPropInfo._txtinfoTxtColIndex = Convert.ToByte(curRow["TxtColIndx"]);
                    OffTextPropInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(curRow["LblTxtBgCol"]);
                    OffTextPropInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(curRow["LblTxtPtrnCol"]);
                }
                OffTextPropInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(curRow["LblTxtPtrn"]);
                // The off face name is converted the same way as the on face name, and its length
                // is stored as a byte in _bitwizardOffTextFontInfo.
                OffTextCharOfFaceName = new short[curRow["OffTxtChrFaceNm"].ToString().Length];
                _bitwizardOffTextFontInfo._fLenOfFaceName = (byte)OffTextCharOfFaceName.Length;
                CommonConstants.StringToShortArray(curRow["OffTxtChrFaceNm"].ToString(), OffTextCharOfFaceName);
                float f_FntSize = CommonConstants.ConvertStringToFloat(curRow["OffTxtFntSz"].ToString());
                int l_FontStyle = Convert.ToInt32(curRow["OffTxtFntStyle"]);

                OffTextMappedFont = new Font(curRow["OffTxtChrFaceNm"].ToString(), f_FntSize, ((FontStyle)l_FontStyle));

                // Unlike the on-text image, the off image is loaded only when FBTag is also true
                // as well as the button style matching.
                if ((ButtonStyle == 4 || ButtonStyle == 5 ||
                    ButtonStyle == 6 || ButtonStyle == 7) && FBTag)
                {
                    if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    {
                        FileNameOff = curRow["ImgNm"].ToString();

                        if (!FileNameOff.Contains(@"\"))
                            FileNameOff = sFolderName + @"\" + FileNameOff;

                        // The test uses the raw column value, not the prefixed path. When it is
                        // "NoImage.bmp", FileNameOff still holds the prefixed path and
                        // _bwAdPictOff keeps its earlier value.
                        if (curRow["ImgNm"].ToString() != "NoImage.bmp")
                        {
                            CommonConstants.g_Picture_Read = true;

                            _bwAdPictOff = new AdvancedPicture();
                            _bwAdPictOff = new AdvancedPicture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY,
                                (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileNameOff);

                            CommonConstants.g_Picture_Read = false;
                        }
                    }
                    else
                    {
                        // This branch passes the column value unchanged, so a bare name is
                        // resolved by Picture itself rather than against sFolderName.
                        FileNameOff = curRow["ImgNm"].ToString();
                        _bwPictOff = new Picture();
                        _bwPictOff = new Picture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY,
                            (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileNameOff);
                    }
                }
            }
            OffTextInfo = OffTextPropInfo;
            // Runs once per call, after both text sections. Image button styles extend the
            // bottom-right corner by one in Y, and 2-colour products also extend it by one in X.
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                _shapeBR.Y = _shapeBR.Y + 1;
                if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                    _shapeBR.X = _shapeBR.X + 1;
            }
            // Each matching row fills slot k of the label, on and off character arrays in row
            // order. Those arrays must already have at least as many slots as there are matching
            // rows, or an IndexOutOfRangeException is thrown.
            myRow = TextCharTable.Select("ObjID='" + pObjID + "'");

            int k = 0;
            foreach (DataRow curRow in myRow)
            {
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                // Each text becomes one UInt16 per character, and its length is stored as a byte
                // next to it, e.g. "Start" gives 5.
                LblTextChar[k] = new UInt16[Convert.ToString(curRow["LblTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(curRow["LblTxtChr"]), LblTextChar[k]);
                LblTextLength[k] = (byte)LblTextChar[k].Length;
                OnTextChar[k] = new UInt16[Convert.ToString(curRow["OnTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(curRow["OnTxtChr"]), OnTextChar[k]);
                OnTextLength[k] = (byte)OnTextChar[k].Length;
                OffTextChar[k] = new UInt16[Convert.ToString(curRow["OffTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(curRow["OffTxtChr"]), OffTextChar[k]);
                OffTextLength[k] = (byte)OffTextChar[k].Length;
                k++;
            }

            // Frame rows hold palette indexes rather than colours; each one is resolved through
            // ProductDataInfo.ColorArray.
            myRow = FrameTable.Select("ObjID='" + pObjID + "'");
            foreach (DataRow curRow in myRow)
            {
                // colorIndex is reused for every frame colour lookup in this row.
                int colorIndex = 0x00;
                ObjectID = Convert.ToUInt32(curRow["ObjID"]);
                OnTextFrameAlignmentValue = Convert.ToByte(curRow["FrmAlignVal"]);
                OnTextFrameWidth = Convert.ToByte(curRow["FrmWidth"]);

                colorIndex = Convert.ToInt32(curRow["BRColr"]);
                // Columns 0, 1 and 2 of the colour row are passed as red, green and blue, giving
                // an opaque colour; index 3 with the row {255,0,0} gives red. An index outside the
                // array throws IndexOutOfRangeException.
                OnTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                colorIndex = Convert.ToInt32(curRow["TLColr"]);

                OnTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1]),
                Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]));

                colorIndex = Convert.ToInt32(curRow["BLColr"]);

                OnTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                colorIndex = Convert.ToInt32(curRow["TRColr"]);

                OnTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                colorIndex = Convert.ToInt32(curRow["ShpLineColr"]);

                ShapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                    CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);
                // 0 selects TopLeft_BottomRight; any other byte value selects TopRight_BottomLeft.
                if (OnTextFrameAlignmentValue == 0x00)
                    OnTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                else
                    OnTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;

                // The off-frame columns are checked through the single OffFrmAlignVal column. If
                // it is absent, all off-frame fields keep their previous values, while
                // ShapeLineColor is taken from the on-frame columns only.
                if (FrameTable.Columns.Contains("OffFrmAlignVal"))
                {
                    OffTextFrameAlignmentValue = Convert.ToByte(curRow["OffFrmAlignVal"]);
                    OffTextFrameWidth = Convert.ToByte(curRow["OffFrmWidth"]);

                    colorIndex = Convert.ToInt32(curRow["OffBRColr"]);

                    OffTextBottomRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                    colorIndex = Convert.ToInt32(curRow["OffTLColr"]);

                    OffTextTopLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                    colorIndex = Convert.ToInt32(curRow["OffBLColr"]);

                    OffTextBottomLeftColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                    colorIndex = Convert.ToInt32(curRow["OffTRColr"]);

                    OffTextTopRightColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1],
                        CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

                    if (OffTextFrameAlignmentValue == 0x00)
                        OffTextFrameAlignment = FrameAlignment.TopLeft_BottomRight;
                    else
                        OffTextFrameAlignment = FrameAlignment.TopRight_BottomLeft;
                }
            }
            // AnimationDataTable is null when the DataSet has no Animation table, so its Dispose
            // is guarded while the others are not.
            if (AnimationDataTable != null)
            {
                AnimationDataTable.Dispose();
            }
            ObjectInfoTable.Dispose();
            LabelTable.Dispose();
            OnTextTable.Dispose();
            OffTextTable.Dispose();
            TextCharTable.Dispose();
            FrameTable.Dispose();
            // Force to disable
            _bwConvertToLogFont = false;
        }
        #endregion ReadXML
        #region WriteTaskInfoXML
        /// <summary>
        /// Adds this shape's task counts to the "Keys" table, writes each non-empty task list
        /// through TaskManager, then saves the whole DataSet to the screen's task file. If that
        /// file does not exist yet, the template is loaded into screenObjectTask and emptied first;
        /// otherwise screenObjectTask must already contain the Keys table. fp is only passed
        /// through to TaskManager.
        /// </summary>
        public override void WriteTaskInfoXML(FileStream fp, string screenSpecificDir, DataSet screenObjectTask)
        {
        
            DataTable dtPressTask;
            string _headElement = "Keys";
            // The template path is built from the process's current working directory, so it moves
            // if the working directory changes.
            string objectTaskFileTemplate = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.objectTaskFile;
            string objectTaskFile = screenSpecificDir + "\\" + CommonConstants.objectTaskFile;
            if (File.Exists(objectTaskFile))
            {
                // An existing file is not re-read here; the rows already held in screenObjectTask
                // are kept and appended to.
                dtPressTask = screenObjectTask.Tables[_headElement];
            }
            else
            {
                // ReadXml brings in the template's tables and any sample rows. Clearing Keys,
                // Press, Pressed and Released leaves only the structure for the rows added below.
                screenObjectTask.ReadXml(objectTaskFileTemplate);
                dtPressTask = screenObjectTask.Tables[_headElement];
                dtPressTask.Rows.Clear();
                DataTable dtPress;
                dtPress = screenObjectTask.Tables["Press"];
                dtPress.Rows.Clear();
                dtPress = screenObjectTask.Tables["Pressed"];
                dtPress.Rows.Clear();
                dtPress = screenObjectTask.Tables["Released"];
                dtPress.Rows.Clear();
            }
            // LoLmt, HiLmt, StateNo, ShapeTchActnTg and ShwHideEnblTskBit are always written as 0
            // for this shape; only the ID and the six counts vary.
            DataRow rowPressTask = dtPressTask.NewRow();
            rowPressTask["ObjId"] = ObjectID;
            rowPressTask["NoOfPrsTsk"] = NoOfPressTasks;
            rowPressTask["NoOfPrsdTsk"] = NoOfPressedTasks;
            rowPressTask["NoOfRelsdTsk"] = NoOfReleaseTasks;
            rowPressTask["TlPrsTsks"] = TotalPressTasks;
            rowPressTask["TlPrsdTsks"] = TotalPressedTasks;
            rowPressTask["TlRelsdTsks"] = TotalReleaseTasks;
            rowPressTask["LoLmt"]=0;
            rowPressTask["HiLmt"] = 0;
            rowPressTask["StateNo"] = 0;
            rowPressTask["ShapeTchActnTg"] = 0;
            rowPressTask["ShwHideEnblTskBit"] = 0;
            // The Keys row is added before the task lists, so it is part of the file written at
            // the end.
            dtPressTask.Rows.Add(rowPressTask);
            // Each non-empty list is copied into a new List<int>. The TaskManager statics are set
            // just before each call so WriteTaskXML stamps the rows with this object and state 0.
            // _headElement is reused as the target table name.
            if (NoOfPressTasks > 0)
            {
                List<int> listPressID = new List<int>(_bitwizardPressTaskID);
                _headElement = "Press";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.TaskStateNumber = 0;
                TaskManager.WriteTaskXML(fp,screenObjectTask, listPressID,_headElement, screenSpecificDir);
            }
            if (NoOfPressedTasks > 0)
            {
                List<int> listPressedID = new List<int>(_bitwizardPressedTaskID);
                _headElement = "Pressed";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.TaskStateNumber = 0;
                TaskManager.WriteTaskXML(fp,screenObjectTask, listPressedID, _headElement, screenSpecificDir);
            }
            if (NoOfReleaseTasks > 0)
            {
                List<int> listReleaseID = new List<int>(_bitwizardReleaseTaskID);
                _headElement = "Released";
                TaskManager.TaskShapeObjectId = ObjectID;
                TaskManager.TaskStateNumber = 0;
                TaskManager.WriteTaskXML(fp,screenObjectTask, listReleaseID, _headElement, screenSpecificDir);
            }
            // The whole DataSet is written, including other shapes' rows already held in it.
            screenObjectTask.WriteXml(objectTaskFile);
            // AcceptChanges runs after the write and marks every row as unchanged.
            screenObjectTask.AcceptChanges();
        }
        #endregion WriteTaskInfoXML

        /*VMD Path read starts here*/

        #region ReadTaskInfoXML
        public override void ReadTaskInfoXML(FileStream fp, DataSet pobjShapeTask, string screenSpecificDir,uint ShapeObjectId)
        {
            Int32 lTmpPressID = 0;
            DataSet tmpObjShapeTask = new DataSet();
            // Copy duplicates schema and data, so the TaskManager reads below work on the copy and
            // not on the caller's DataSet.
            tmpObjShapeTask = pobjShapeTask.Copy();
            DataTable taskTable = tmpObjShapeTask.Tables["Keys"];
            // Every Keys row for this object is visited in turn; each one overwrites the counts
            // and ID arrays, so the last matching row decides the result.
            DataRow[] taskRow = taskTable.Select("ObjId='" + ShapeObjectId + "'");
            string XMLKey_String = "";
            
            for (int State = 0; State < taskRow.Length; State++)
            {
                // These six fields come straight from the Keys columns written by
                // WriteTaskInfoXML.
                _bitwizardNoOfPressTasks = Convert.ToInt16(taskRow[State]["NoOfPrsTsk"]);
                _bitwizardNoOfPressedTasks = Convert.ToInt16(taskRow[State]["NoOfPrsdTsk"]);
                _bitwizardNoOfReleaseTasks = Convert.ToInt16(taskRow[State]["NoOfRelsdTsk"]);
                _bitwizardTotalPressTasks = Convert.ToInt16(taskRow[State]["TlPrsTsks"]);
                _bitwizardTotalPressedTasks = Convert.ToInt16(taskRow[State]["TlPrsdTsks"]);
                _bitwizardTotalReleaseTasks = Convert.ToInt16(taskRow[State]["TlRelsdTsks"]);
               

                //Press Task
                _bitwizardPressTaskID = new Int32[NoOfPressTasks];
                // The arrays are sized from the task-count properties first; a zero count leaves
                // an empty array, which IsEmailGroupUsedInTask then loops over harmlessly.
                _bitwizardPressedTaskID = new Int32[NoOfPressedTasks];
                _bitwizardReleaseTaskID = new Int32[NoOfReleaseTasks];
                
                // ReadTaskXML returns the whole list for the "Press" head element, and its result
                // replaces the array allocated above. TaskStateNumber is 0 whatever the State
                // index is.
                for (Int32 i = 0; i < NoOfPressTasks; i++)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = 0;
                    XMLKey_String = "Press";
                    _bitwizardPressTaskID = TaskManager.ReadTaskXML(fp, tmpObjShapeTask, XMLKey_String).ToArray();
                }
                // For each press task, _shapeID selects which task fields are copied into the
                // shape. GOTO shapes take a screen number, write/add/subtract shapes take value
                // and limit strings, and copy shapes take tag IDs and a block count.
                // GetTaskIDIndex maps a task ID to its position in TaskManagerTasks.
                for (int j = 0; j < _bitwizardPressTaskID.Length; j++)
                {

                    // GOTO and GOTOPOPUPSCREEN copy only the target ScreenNumber.
                    if ((_shapeID == DrawingObjects.GOTO) || (_shapeID == DrawingObjects.GOTOPOPUPSCREEN))
                    {
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                        ScreenNumber = TaskManager.TaskManagerTasks[lTmpPressID].ScreenNumber;
                    }
                    else if ((_shapeID == DrawingObjects.WRITEVALUETOTAG) || (_shapeID == DrawingObjects.ADDVALUETOTAG) || (_shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG))
                    {
                        // NumberType decides both the source field and the string form.
                        // HEXADECIMAL and BCD share Conversion.Hex, FLOAT and Long_FLOAT use the
                        // float and double fields, and any other type falls back to SignedNumber.
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                        _bwDataType = TaskManager.TaskManagerTasks[lTmpPressID].NumberType;
                        if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                        {
                            _strwNumber = TaskManager.TaskManagerTasks[lTmpPressID].UnsignedNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) || _bwDataType == Convert.ToByte(NumberType.BCD))
                        {
                            _strwNumber = Conversion.Hex(TaskManager.TaskManagerTasks[lTmpPressID].UnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                        {
                            _strwNumber = CommonConstants.Convert_To_BinFromDec(TaskManager.TaskManagerTasks[lTmpPressID].UnsignedNumber.ToString());
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                        {
                            _strwNumber = TaskManager.TaskManagerTasks[lTmpPressID].FloatNumber.ToString();
                        }
                        else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                        {
                            _strwNumber = TaskManager.TaskManagerTasks[lTmpPressID].FloatNumber_double.ToString();
                        }
                        else
                        {
                            _strwNumber = TaskManager.TaskManagerTasks[lTmpPressID].SignedNumber.ToString();
                        }

                        // The same ValLimit fields become the maximum for add shapes and the
                        // minimum for subtract shapes; write-value shapes set neither limit.
                        if (_shapeID == DrawingObjects.ADDVALUETOTAG)
                        {
                            if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                            {
                                _bwValueMaxLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString();
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) || _bwDataType == Convert.ToByte(NumberType.BCD))
                            {
                                _bwValueMaxLimit = Conversion.Hex(TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString());
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                            {
                                _bwValueMaxLimit = CommonConstants.Convert_To_BinFromDec(TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString());
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                            {
                                _bwValueMaxLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitfloatNumber.ToString();
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                            {
                                _bwValueMaxLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitfNumber_double.ToString();
                            }
                            else
                            {
                                _bwValueMaxLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitSignedNumber.ToString();
                            }
                        }
                        else if (_shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                        {
                            if (_bwDataType == Convert.ToByte(NumberType.UNSIGNED))
                            {
                                _bwValueMinLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString();
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.HEXADECIMAL) || _bwDataType == Convert.ToByte(NumberType.BCD))
                            {
                                _bwValueMinLimit = Conversion.Hex(TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString());
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.BINARY))
                            {
                                _bwValueMinLimit = CommonConstants.Convert_To_BinFromDec(TaskManager.TaskManagerTasks[lTmpPressID].ValLimitUnsignedNumber.ToString());
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.FLOAT))
                            {
                                _bwValueMinLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitfloatNumber.ToString();
                            }
                            else if (_bwDataType == Convert.ToByte(NumberType.Long_FLOAT))
                            {
                                _bwValueMinLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitfNumber_double.ToString();
                            }
                            else
                            {
                                _bwValueMinLimit = TaskManager.TaskManagerTasks[lTmpPressID].ValLimitSignedNumber.ToString();
                            }
                        }

                    }
                    else if ((_shapeID == DrawingObjects.NEXT_ALARM) || (_shapeID == DrawingObjects.PREV_ALARM) ||
                     (_shapeID == DrawingObjects.ACKNOWLEDGE_ALARM) || (_shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS))
                    {
                        // Alarm shapes only resolve the task index; no shape field is copied from
                        // the task.
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                    }
                    else if (_shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                    {
                        // Both copy directions store Tag1 and Tag2. The PRIZM-to-PLC block count
                        // goes to _bwBlockSize and the PLC-to-PRIZM count goes to _bwBlockSizeU.
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                        _bwTagID1 = TaskManager.TaskManagerTasks[lTmpPressID].Tag1;
                        _bwTagID2 = TaskManager.TaskManagerTasks[lTmpPressID].Tag2;
                        _bwBlockSize = TaskManager.TaskManagerTasks[lTmpPressID].NumberOfBlocks;
                    }
                    else if (_shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                    {
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                        _bwTagID1 = TaskManager.TaskManagerTasks[lTmpPressID].Tag1;
                        _bwTagID2 = TaskManager.TaskManagerTasks[lTmpPressID].Tag2;
                        _bwBlockSizeU = TaskManager.TaskManagerTasks[lTmpPressID].NumberOfBlocks;
                    }
                    else if (_bitwizardPressTaskID.Length > 0)
                    {
                        lTmpPressID = TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[j]);
                        if (TaskManager.TaskManagerTasks[lTmpPressID].NumericKeyCode == Convert.ToInt16(KeyTaskCode.HidePopUpScreen))
                        {

                        }
                    }

                }

                //Pressed Task
                for (Int32 i = 0; i < NoOfPressedTasks; i++)
                {
                    // Pressed and released lists are read the same way as press tasks, without
                    // copying any task fields into the shape.
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = 0;
                    XMLKey_String = "Pressed";
                    _bitwizardPressedTaskID = TaskManager.ReadTaskXML(fp, tmpObjShapeTask, XMLKey_String).ToArray();
                }

                //Release Task
                for (Int32 i = 0; i < NoOfReleaseTasks; i++)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = 0;
                    XMLKey_String = "Released";
                    _bitwizardReleaseTaskID = TaskManager.ReadTaskXML(fp, tmpObjShapeTask, XMLKey_String).ToArray();
                }
            }
        }
        //VMD Path read ends here
        #endregion

        public override bool IsEmailGroupUsedInTask(string pgroupname)
        {   
            // All three ID arrays must be non-null. They are set by ReadTaskInfoXML or elsewhere before
            // this is called.
            for (int k = 0; k < _bitwizardPressTaskID.Length; k++)
            {
                // GetTaskCode filters first, so only SendEmail tasks are looked up through
                // GetTaskIDIndex. The group-name test with == is ordinal and case-sensitive, so
                // "Ops" does not match "ops".
                if (TaskManager.GetTaskCode(_bitwizardPressTaskID[k]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task Task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressTaskID[k])];
                    if (Task.EmailGroupName == pgroupname)
                        return true;
                }
            }
            // The pressed list is reached only when no press task matched the group.
            for (int k = 0; k < _bitwizardPressedTaskID.Length; k++)
            {
                if (TaskManager.GetTaskCode(_bitwizardPressedTaskID[k]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task Task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardPressedTaskID[k])];
                    if (Task.EmailGroupName == pgroupname)
                        return true;
                }
            }
            // The release list is checked last, using the same test.
            for (int k = 0; k < _bitwizardReleaseTaskID.Length; k++)
            {
                if (TaskManager.GetTaskCode(_bitwizardReleaseTaskID[k]) == Convert.ToInt16(TaskCode.SendEmail))
                {
                    Task Task = TaskManager.TaskManagerTasks[TaskManager.GetTaskIDIndex(_bitwizardReleaseTaskID[k])];
                    if (Task.EmailGroupName == pgroupname)
                        return true;
                }
            }
            // No SendEmail task in any of the three lists names this group; when all three arrays
            // are empty, the method comes here directly.
            return false;
        }        

    }


}
