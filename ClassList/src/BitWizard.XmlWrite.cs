/*
 * Saves and restores one button object that has separate on and off text, fonts, frames and
 * optional images. The object is stored as rows in a group of related DataTables that are
 * serialized to XML. WriteXML appends this object's rows to the shared xmlWDataSet and rewrites
 * the whole XML file. The rows go into the object, label, on-text, off-text, frame and
 * per-language text tables, plus an animation table when animation is on. ReadXML loads the file
 * into a fresh DataSet, keeps only rows whose ObjID matches the requested object, and copies their
 * values back into fields, rebuilding fonts, pictures and colours. Both directions share the same
 * table and column names, so a column changed on one side must be changed on the other.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
namespace ClassList
{
    public partial class BitWizard : Rectangular
    {
        /// <summary>
        /// Adds this object's rows to xmlWDataSet and writes the whole set to SavePath plus a file
        /// named 61 with the object XML extension. When that file does not exist yet, both DataSets
        /// are cleared and reloaded from the templates, so only this object's rows are written.
        /// When the file exists, rows are appended to the tables already in memory. That path
        /// relies on xmlWDataSet having been filled by an earlier call for the same file. The name
        /// of pfilestream is used to relocate image paths.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
		{
            // Built from the current working directory, so the template is only found when the
            // process runs from the folder that holds the template folder.
            string pobjectTempFile = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + System.Convert.ToString(61) + CommonConstants.objectXMLFileExtension;
            string AnimationFile = System.IO.Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            // SavePath now names the file itself, and the same path is used both for the existence
            // test and as the WriteXml target.
            SavePath = SavePath + "\\" + System.Convert.ToString(61) + CommonConstants.objectXMLFileExtension;

            // These hold the on and off 3D border styles after GetButtonStyleByte encodes them for
            // the byte columns.
            byte tmpOnTextBorder3DStyle = 0;
            byte tmpOffTextBorder3DStyle = 0;

            DataTable AnimationInfoTable;
            DataTable ObjInfoTable;
            DataTable LblInfoTable;
            DataTable OnTextInfoTable;
            DataTable OffTextInfoTable;
            DataTable TextCharInfoTable;
            DataTable FrameInfoTable;

            // An existing file means earlier objects were already saved in this pass, so the
            // in-memory tables are reused and this object's rows are appended to theirs.
            if (System.IO.File.Exists(SavePath))
            {
                AnimationInfoTable = xmlWDataSet.Tables["Animation"];
                ObjInfoTable = xmlWDataSet.Tables["ObjInfo"];
                LblInfoTable = xmlWDataSet.Tables["LabelInfo"];
                OnTextInfoTable = xmlWDataSet.Tables["OnTextInfo"];
                OffTextInfoTable = xmlWDataSet.Tables["OffTextInfo"];
                TextCharInfoTable = xmlWDataSet.Tables["TextCharInfo"];
                FrameInfoTable = xmlWDataSet.Tables["FrameInfo"];

                // The Animation table is only created once the first animated object is saved into
                // an existing file; with no animated object it stays absent.
                if (AnimationInfoTable == null)
                {
                    // Modes 1, 2 and 3 are the only values that produce animation rows; every
                    // other value skips the animation table entirely.
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)
                    {
                        xmlWAnimDataSet.ReadXml(AnimationFile);
                        // Copy gives a table that is not owned by xmlWAnimDataSet, which matters
                        // because a DataTable can belong to only one DataSet. Clearing the rows
                        // keeps only the column layout.
                        AnimationInfoTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                        AnimationInfoTable.Rows.Clear();
                        xmlWDataSet.Tables.Add(AnimationInfoTable);
                    }
                }
            }
            else
            {
                //Clear Dataset Table
                if (xmlWDataSet.Tables.Count > 0)
                    xmlWDataSet.Tables.Clear();
                // Both sets are emptied so the template reads below start from no tables, instead
                // of merging with whatever a previous file left behind.
                if (xmlWAnimDataSet.Tables.Count > 0)
                    xmlWAnimDataSet.Tables.Clear();

                // The template gives the table and column layout; every table's template rows are
                // cleared right after, so only the structure is kept.
                xmlWDataSet.ReadXml(pobjectTempFile);
                xmlWAnimDataSet.ReadXml(AnimationFile);
                // In this branch the Animation table is always added, even when this object has no
                // animation, so later objects in the same file find it present.
                AnimationInfoTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                AnimationInfoTable.Rows.Clear();
                ObjInfoTable = xmlWDataSet.Tables["ObjInfo"];
                ObjInfoTable.Rows.Clear();
                LblInfoTable = xmlWDataSet.Tables["LabelInfo"];
                LblInfoTable.Rows.Clear();
                OnTextInfoTable = xmlWDataSet.Tables["OnTextInfo"];
                OnTextInfoTable.Rows.Clear();
                OffTextInfoTable = xmlWDataSet.Tables["OffTextInfo"];
                OffTextInfoTable.Rows.Clear();
                TextCharInfoTable = xmlWDataSet.Tables["TextCharInfo"];
                TextCharInfoTable.Rows.Clear();
                FrameInfoTable = xmlWDataSet.Tables["FrameInfo"];
                FrameInfoTable.Rows.Clear();

                // Added last, after all template rows are cleared, so the set now holds every
                // table the writers below expect.
                xmlWDataSet.Tables.Add(AnimationInfoTable);
            }

            // Both branches above guarantee AnimationInfoTable is set whenever the mode is 1, 2 or
            // 3, so it is never null when passed here.
            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)
                WriteAnimationXML(pfilestream, AnimationInfoTable);

            // Exactly one ObjInfo row per call; ReadXML takes its values from whichever row has
            // the matching ObjID.
            DataRow ObjInfodrNexr = ObjInfoTable.NewRow();

            ObjInfodrNexr["ObjID"] = this.ObjectID;
            ObjInfodrNexr["DTgID"] = this.ShapeDirectAddressTagID; // Set Direct Address Tag ID write to xml
            ObjInfodrNexr["IDTgID"] = this.ShapeIdirectAddressTagID;
            ObjInfodrNexr["SimLang"] = this.IndexSimLang;
            ObjInfodrNexr["ShwHdEnblTsk"] = this.ShowHideEnableTaskBit;
            ObjInfodrNexr["EnblBitTgID"] = this.ShapeTouchActionTagID;
            ObjInfodrNexr["NoOfLang"] = this.NoOfLanguage;

            // Stored as 1 or 0; ReadXML turns it back with Convert.ToByte and then
            // Convert.ToBoolean, so any non-zero value reads as true.
            ObjInfodrNexr["FBTag"] = Convert.ToByte(_bitwizardFBTag);
            ObjInfodrNexr["BtnStyle"] = this.ButtonStyle;
            ObjInfodrNexr["ShpID"] = this.ShapeID;

            // GetButtonStyleByte must stay the inverse of GetButtonStyle, which ReadXML uses on
            // these two columns.
            tmpOnTextBorder3DStyle = GetButtonStyleByte(_bwOnTextBorder3DStyle);
            ObjInfodrNexr["OnTxtBtnStyle"] = tmpOnTextBorder3DStyle;

            tmpOffTextBorder3DStyle = GetButtonStyleByte(_bwOffTextBorder3DStyle);
            ObjInfodrNexr["OffTxtBtnStyle"] = tmpOffTextBorder3DStyle;

            // Only Border and Lbl of ObjProp are saved; ReadXML sets the two access levels to 0
            // because they have no columns.
            ObjInfodrNexr["Border"] = ObjProp._opObjBorder;
            ObjInfodrNexr["Lbl"] = ObjProp._opObjLabel;
            ObjInfodrNexr["Trans"] = this.Transparency;
            ObjInfodrNexr["TextAlign"] = m_Text_Alignmnet;
            ObjInfodrNexr["Gradient"] = this.Gradient;
            ObjInfodrNexr["OnClickAction"] = _bitwizardOnClickAction;

            ObjInfodrNexr["MouseHover"] = this.MouseHover;
            // Called before Rows.Add, so whatever columns it fills end up in this same row.
            WriteArrayIndexTagAXML(ObjInfodrNexr);
            ObjInfoTable.Rows.Add(ObjInfodrNexr);
            ObjInfoTable.AcceptChanges();

            // Each of these helpers adds exactly one row keyed by ObjectID to its own table; all
            // must run before WriteXml below or their rows are missing from the file.
            WriteLabelInfoXML(pfilestream, LblInfoTable);

            WriteOnTextInfoXML(pfilestream, OnTextInfoTable);

            WriteOffTextInfoXML(pfilestream, OffTextInfoTable);

            WriteFrameInfoXML(pfilestream, FrameInfoTable);

            // One row per language with LangID 0 to NoOfLanguage minus 1; with NoOfLanguage 3 that
            // is LangID 0, 1 and 2, and with 0 no rows are added. The three text arrays need at
            // least NoOfLanguage entries.
            for (int i = 0; i < this.NoOfLanguage; i++)
            {
                DataRow TextCharInfodrNexr = TextCharInfoTable.NewRow();

                TextCharInfodrNexr["ObjID"] = this.ObjectID;
                TextCharInfodrNexr["LangID"] = i;

                // Each ushort array is flattened to a string; ReadXML rebuilds it with
                // StringToUShortArray, sizing the array by the string's length.
                TextCharInfodrNexr["LblTxtChr"] = CommonConstants.UShortArrayToString(this.LblTextChar[i]);

                TextCharInfodrNexr["OnTxtChr"] = CommonConstants.UShortArrayToString(this.OnTextChar[i]);

                TextCharInfodrNexr["OffTxtChr"] = CommonConstants.UShortArrayToString(this.OffTextChar[i]);

                TextCharInfoTable.Rows.Add(TextCharInfodrNexr);
            }

            // Writes every row in the set, including those of objects saved earlier into the same
            // file, so the file always reflects the full list so far.
            xmlWDataSet.WriteXml(SavePath);
            xmlWDataSet.AcceptChanges();

            string[] ImgName = new string[6];
            // The bare image file name: for "D:\work\img.bmp" it is "img.bmp". With no backslash,
            // LastIndexOf gives -1, so the start index is 0 and the whole string is kept.
            string FileNameTemp = FileName.Substring((FileName.LastIndexOf("\\") + 1));

            FileInfo csvfileInfo;
            string CSVExcelname;
            FileInfo Saveinfo;
            string SaveCSVExcelname;

            // fileName is the project file behind the stream, not the image path held in FileName.
            string fileName = pfilestream.Name;

            // Only styles 4 to 7 carry images, so only they get their image paths moved under the
            // project folder.
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                if (FileName.Contains("\\"))
                {
                    ImgName[1] = fileName.Substring((fileName.LastIndexOf("\\") + 1));

                    csvfileInfo = new FileInfo(ImgName[1]);
                    CSVExcelname = ImgName[1];
                    // Strips the extension to get a folder name. For a project "D:\work\Proj.abc",
                    // CSVExcelname is "Proj" and SaveCSVExcelname is "D:\work", so FileName
                    // becomes "D:\work\Proj\img.bmp". ReadXML rebuilds the same folder from the
                    // stream name.
                    if (csvfileInfo.Extension != "")
                        CSVExcelname = ImgName[1].Remove(ImgName[1].LastIndexOf(csvfileInfo.Extension));

                    Saveinfo = new FileInfo(fileName);

                    SaveCSVExcelname = Saveinfo.Directory.ToString();

                    // Download and simulation project files keep the image paths unchanged; only a
                    // real project save moves them.
                    if (Saveinfo.Name != "Dwnl" + CommonConstants.ProjectExtension && Saveinfo.Name != "___Sim___" + CommonConstants.ProjectExtension)
                    {
                        FileName = SaveCSVExcelname + "\\" + CSVExcelname + "\\" + FileNameTemp;
                        // On products where IsProductSupports2Color holds, the first "_T" anywhere
                        // in the path is removed: "D:\work\Proj\img_T.bmp" becomes
                        // "D:\work\Proj\img.bmp".
                        if(FileName.Contains("_T") && CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                            FileName = FileName.Remove(FileName.IndexOf("_T"), 2);
                    }
                }

                // The same relocation as above, applied to the off-state image in FileNameOff.
                FileNameTemp = FileNameOff.Substring((FileNameOff.LastIndexOf("\\") + 1));

                if (FileNameOff.Contains("\\"))
                {
                    ImgName[1] = fileName.Substring((fileName.LastIndexOf("\\") + 1));

                    csvfileInfo = new FileInfo(ImgName[1]);
                    CSVExcelname = ImgName[1].Remove(ImgName[1].LastIndexOf(csvfileInfo.Extension));

                    Saveinfo = new FileInfo(fileName);

                    SaveCSVExcelname = Saveinfo.Directory.ToString();

                    if (Saveinfo.Name != "Dwnl" + CommonConstants.ProjectExtension && Saveinfo.Name != "___Sim___" + CommonConstants.ProjectExtension)
                    {
                        FileNameOff = SaveCSVExcelname + "\\" + CSVExcelname + "\\" + FileNameTemp;
                        if (FileNameOff.Contains("_T") && CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                            FileNameOff = FileNameOff.Remove(FileNameOff.IndexOf("_T"), 2);
                    }
                }
            }

            // These tables are still referenced by xmlWDataSet, which the next call reuses when
            // the file already exists.
            ObjInfoTable.Dispose();
            ObjInfoTable.Dispose();
            LblInfoTable.Dispose();
            OnTextInfoTable.Dispose();
            OffTextInfoTable.Dispose();
            TextCharInfoTable.Dispose();
            FrameInfoTable.Dispose();
        }

        /// <summary>
        /// Adds one LabelInfo row holding the position, the four palette or pattern indices from
        /// LblTextInfo, the face name and the font. The font style is stored as its integer flag
        /// value in text; Bold with Italic gives "3", which ReadXML casts back to FontStyle.
        /// </summary>
        private void WriteLabelInfoXML(FileStream fp, DataTable LabelInfoTable)
        {
            DataRow LabelInfodrNexr = LabelInfoTable.NewRow();

            LabelInfodrNexr["ObjID"] = this.ObjectID;
            LabelInfodrNexr["LblPos"] = this.LblPosition;

            LabelInfodrNexr["LblColr"] = this.LblTextInfo._txtinfoTxtColIndex;
            LabelInfodrNexr["LblBGColr"] = this.LblTextInfo._txtinfoLblTxtBgColIndex;
            LabelInfodrNexr["LblPtrn"] = this.LblTextInfo._txtinfoLblTxtPatternIndex;
            LabelInfodrNexr["LblPtrnCol"] = this.LblTextInfo._txtinfoLblTxtPatternColIndex;

            // The face-name short array is stored as a string; ReadXML also uses that same string
            // directly as the font family name.
            LabelInfodrNexr["LblChrOfFaceNm"] = CommonConstants.ShortArrayToString(this.LblCharOfFaceName);

            // ReadXML parses this size back through ConvertStringToFloat.
            LabelInfodrNexr["LblFntSz"] = this.LabelTextMappedFont.Size;
            LabelInfodrNexr["LblFntStyle"] = Convert.ToInt32(this.LabelTextMappedFont.Style).ToString();

            LabelInfoTable.Rows.Add(LabelInfodrNexr);

            LabelInfoTable.AcceptChanges();
        }

        /// <summary>
        /// Adds one OnTextInfo row with colours, pattern, face name, font, image name and three
        /// extra true colours. The colour columns hold true colours when IsProductSupportQTProduct
        /// is true and palette indices otherwise. ReadXML must see the same product to read them
        /// the same way.
        /// </summary>
        private void WriteOnTextInfoXML(FileStream fp, DataTable ShapeOnTextInfo)
        {
            DataRow OnTextInfodrNexr = ShapeOnTextInfo.NewRow();

            OnTextInfodrNexr["ObjID"] = this.ObjectID;
			// EV3_SCR_ADV_TRUE_v02.04.03.00 : Changes are done back to true color.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                OnTextInfodrNexr["TxtColIndx"] = this.OnTxtTrueCol;
                OnTextInfodrNexr["LblTxtBgCol"] = this.OnTxtBgTrueCol;
                OnTextInfodrNexr["LblTxtPtrnCol"] = this.OnTxtPatternTrueCol;
            }
            else
            {
                OnTextInfodrNexr["TxtColIndx"] = this.OnTextInfo._txtinfoTxtColIndex;
                OnTextInfodrNexr["LblTxtBgCol"] = this.OnTextInfo._txtinfoLblTxtBgColIndex;
                OnTextInfodrNexr["LblTxtPtrnCol"] = this.OnTextInfo._txtinfoLblTxtPatternColIndex;
            }
          
            // The pattern index always comes from OnTextInfo, whatever the product.
            OnTextInfodrNexr["LblTxtPtrn"] = this.OnTextInfo._txtinfoLblTxtPatternIndex;

            OnTextInfodrNexr["OnTxtChrFaceNm"] = CommonConstants.ShortArrayToString(this.OnTextCharOfFaceName);

            OnTextInfodrNexr["OnTxtFntSz"] = this.OnTextMappedFont.Size; // EFP_KEYTOP_STANDARD_V2.49.07.00
            OnTextInfodrNexr["OnTxtFntStyle"] = Convert.ToInt32(this.OnTextMappedFont.Style).ToString(); // EFP_KEYTOP_STANDARD_V2.49.07.00

            // Styles 4 to 7 write an image name; every other style writes an empty string.
            if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
            {
                // Products that do not support two colours take the name from AdPict, the others
                // from Pict. Each is built by getDrawData when it is still null, because its name
                // is read right after.
                if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (AdPict == null)
                        getDrawData();
                    // A null name is stored as empty. Otherwise only the file name is kept,
                    // without its folder, and ReadXML puts the project folder back in front.
                    if (AdPict.ImageName == null)
                        OnTextInfodrNexr["ImgNm"] = "";
                    else
                    {
                        FileInfo info = new FileInfo(AdPict.ImageName);
                        OnTextInfodrNexr["ImgNm"] = info.Name;
                    }

                }
                else
                {
                    if (Pict == null)
                        getDrawData();
                    // ImageNameXML takes precedence when set; ImageName is used only when
                    // ImageNameXML is null.
                    if (Pict.ImageNameXML == null)
                    {
                        FileInfo info = new FileInfo(Pict.ImageName);
                        OnTextInfodrNexr["ImgNm"] = info.Name;
                    }
                    else
                    {
                        FileInfo info = new FileInfo(Pict.ImageNameXML);
                        OnTextInfodrNexr["ImgNm"] = info.Name;
                    }
                }
            }
            else
                OnTextInfodrNexr["ImgNm"] = "";

            // These three are written as true colours on every product, unlike the text colours
            // above.
            OnTextInfodrNexr["GradientCol"] = this.GradientTrueCol;
            OnTextInfodrNexr["OnClickActionCol"] = this.OnClickActionTrueCol;
            OnTextInfodrNexr["MouseHoverCol"] = this.MouseHoverTrueCol;

            ShapeOnTextInfo.Rows.Add(OnTextInfodrNexr);
            ShapeOnTextInfo.AcceptChanges();
        }

        /// <summary>
        /// Adds one OffTextInfo row using the same column rules as the on-text row, but without the
        /// gradient, click and hover colours. An image name is written only when the style is 4 to
        /// 7 and FBTag is also set.
        /// </summary>
        private void WriteOffTextInfoXML(FileStream fp, DataTable ShapeOffTextInfo)
        {
            DataRow OffTextInfodrNexr = ShapeOffTextInfo.NewRow();
            OffTextInfodrNexr["ObjID"] = this.ObjectID;

            OffTextInfodrNexr["LblTxtPtrn"] = this.OffTextInfo._txtinfoLblTxtPatternIndex;

            OffTextInfodrNexr["OffTxtChrFaceNm"] = CommonConstants.ShortArrayToString(this.OffTextCharOfFaceName);

            OffTextInfodrNexr["OffTxtFntSz"] = this.OffTextMappedFont.Size; // EFP_KEYTOP_STANDARD_V2.49.07.00
            OffTextInfodrNexr["OffTxtFntStyle"] = Convert.ToInt32(this.OffTextMappedFont.Style).ToString(); // EFP_KEYTOP_STANDARD_V2.49.07.00
			// EV3_SCR_ADV_TRUE_v02.04.03.00 : Changes are done back to true color.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                OffTextInfodrNexr["TxtColIndx"] = this.OFFTxtTrueCol;
                OffTextInfodrNexr["LblTxtBgCol"] = this.OFFTxtBgTrueCol;
                OffTextInfodrNexr["LblTxtPtrnCol"] = this.OFFTxtPatternTrueCol;
            }
            else
            {
                OffTextInfodrNexr["TxtColIndx"] = this.OffTextInfo._txtinfoTxtColIndex;
                OffTextInfodrNexr["LblTxtBgCol"] = this.OffTextInfo._txtinfoLblTxtBgColIndex;
                OffTextInfodrNexr["LblTxtPtrnCol"] = this.OffTextInfo._txtinfoLblTxtPatternColIndex;
            }

            // Without FBTag the off state stores no image even for image styles, and ReadXML
            // applies the same condition when loading.
            if ((ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7) && FBTag)
            {
                if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                {
                    if (AdPictOff == null)
                        getDrawData();
                    if (AdPictOff.ImageName == null)
                        OffTextInfodrNexr["ImgNm"] = "";
                    else
                    {
                        FileInfo info = new FileInfo(AdPictOff.ImageName);
                        OffTextInfodrNexr["ImgNm"] = info.Name;
                    }
                }
                else
                {
                    if (PictOff == null)
                        getDrawData();
                    // ImageNameXML is preferred, falling back to ImageName when it is null, the
                    // same rule as for the on image.
                    if (PictOff.ImageNameXML == null)
                    {
                        FileInfo info = new FileInfo(PictOff.ImageName);
                        OffTextInfodrNexr["ImgNm"] = info.Name;
                    }
                    else
                    {
                        FileInfo info = new FileInfo(PictOff.ImageNameXML);
                        OffTextInfodrNexr["ImgNm"] = info.Name;
                    }
                }
            }
            else
                OffTextInfodrNexr["ImgNm"] = "";

            ShapeOffTextInfo.Rows.Add(OffTextInfodrNexr);
            ShapeOffTextInfo.AcceptChanges();
        }

        /// <summary>
        /// Adds one FrameInfo row: alignment, width and four corner colours for both the on and the
        /// off frame, plus the shape line colour. Colours are stored as palette indices from
        /// GetColorIndex, and ReadXML turns each index back into a Color through ColorArray.
        /// </summary>
        private void WriteFrameInfoXML(FileStream fp, DataTable ShapeFrameInfo)
        {
            DataRow FrameInfodrNexr = ShapeFrameInfo.NewRow();

            FrameInfodrNexr["ObjID"] = this.ObjectID;

            FrameInfodrNexr["FrmAlignVal"] = this.OnTextFrameAlignmentValue;
            FrameInfodrNexr["FrmWidth"] = this.OnTextFrameWidth;
            FrameInfodrNexr["BRColr"] = this.GetColorIndex(this.OnTextBottomRightColor);
            FrameInfodrNexr["TLColr"] = this.GetColorIndex(this.OnTextTopLeftColor);
            FrameInfodrNexr["BLColr"] = this.GetColorIndex(this.OnTextBottomLeftColor);
            FrameInfodrNexr["TRColr"] = this.GetColorIndex(this.OnTextTopRightColor);

            FrameInfodrNexr["OffFrmAlignVal"] = this.OffTextFrameAlignmentValue;
            FrameInfodrNexr["OffFrmWidth"] = this.OffTextFrameWidth;
            FrameInfodrNexr["OffBRColr"] = this.GetColorIndex(this.OffTextBottomRightColor);
            FrameInfodrNexr["OffTLColr"] = this.GetColorIndex(this.OffTextTopLeftColor);
            FrameInfodrNexr["OffBLColr"] = this.GetColorIndex(this.OffTextBottomLeftColor);
            FrameInfodrNexr["OffTRColr"] = this.GetColorIndex(this.OffTextTopRightColor);
            FrameInfodrNexr["ShpLineColr"] = this.GetColorIndex(this.ShapeLineColor);

            ShapeFrameInfo.Rows.Add(FrameInfodrNexr);
            ShapeFrameInfo.AcceptChanges();
        }

        /// <summary>
        /// Loads the object whose ObjID equals pObjID from the XML at pFilePath. For each table,
        /// the matching rows are copied into fields; if several rows match, later ones overwrite
        /// earlier ones. If none match, fields keep their values, except ObjProp and the three
        /// TextInfo structures, which become fresh defaults.
        /// </summary>
        public override void // ClassList_BitWizardObject_V01.01.01.00
            ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            // A new local DataSet on every call, kept apart from xmlWDataSet so reading never
            // disturbs rows being gathered for a save.
            System.Data.DataSet Shape_ReadDataSet = new System.Data.DataSet();
            Shape_ReadDataSet.ReadXml(pFilePath);

            // The project path without its extension, so "D:\work\Proj.abc" becomes
            // "D:\work\Proj", the same folder WriteXML moves images into. The stream name needs a
            // '.', since Remove(-1) throws.
            string pFileName_pFileStream = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf("."));

            // A table missing from the file comes back null from the indexer. Only Animation is
            // tested with Contains; the other tables are used as if present.
            System.Data.DataTable Shape_AnimationInfoTable = Shape_ReadDataSet.Tables["Animation"];
            System.Data.DataTable Shape_ObjInfoTable = Shape_ReadDataSet.Tables["ObjInfo"];
            System.Data.DataTable Shape_LblInfoTable = Shape_ReadDataSet.Tables["LabelInfo"];
            System.Data.DataTable Shape_OnTextInfoTable = Shape_ReadDataSet.Tables["OnTextInfo"];
            System.Data.DataTable Shape_OffTextInfoTable = Shape_ReadDataSet.Tables["OffTextInfo"];
            System.Data.DataTable Shape_TextCharInfoTable = Shape_ReadDataSet.Tables["TextCharInfo"];
            System.Data.DataTable Shape_FrameInfoTable = Shape_ReadDataSet.Tables["FrameInfo"];

            if (Shape_ReadDataSet.Tables.Contains("Animation"))
            {
                Shape_AnimationInfoTable = Shape_ReadDataSet.Tables["Animation"];
                // With pObjID 7 the filter is "ObjID = '7'"; the quoted value is converted to the
                // column's type for the comparison. Only the first matching row is passed on.
                System.Data.DataRow[] foundRows = Shape_AnimationInfoTable.Select("ObjID = '" + pObjID + "'");
                if (foundRows.Length > 0)
                    ReadAnimationXML(pFileStream, foundRows[0]);
            }

            // Access levels have no columns in the file, so they are forced to 0 on every load.
            ObjProperty tmpObjProp = new ObjProperty();
            DataRow[] dtrowarry_ObjInfo = Shape_ObjInfoTable.Select("ObjID='" + pObjID + "'");

            foreach (DataRow drow in dtrowarry_ObjInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);
                this.ShapeDirectAddressTagID = Convert.ToInt32(drow["DTgID"]);
                this.ShapeIdirectAddressTagID = Convert.ToInt32(drow["IDTgID"]);
                this.IndexSimLang = Convert.ToByte(drow["SimLang"]);
                this.ShowHideEnableTaskBit = Convert.ToBoolean(drow["ShwHdEnblTsk"]);
                this.ShapeTouchActionTagID = Convert.ToInt32(drow["EnblBitTgID"]);
                this.NoOfLanguage = Convert.ToInt16(drow["NoOfLang"]);
                // The stored byte goes back to bool: 0 gives false, any other value true.
                this._bitwizardFBTag = Convert.ToBoolean(Convert.ToByte(drow["FBTag"]));
                // ButtonStyle set here decides the image handling in the on-text and off-text
                // loops below, so ObjInfo must be read before those tables.
                this.ButtonStyle = Convert.ToByte(drow["BtnStyle"]);
                this.ShapeID = Convert.ToByte(drow["ShpID"]);
                this._bwOnTextBorder3DStyle = GetButtonStyle(Convert.ToByte(drow["OnTxtBtnStyle"]));
                this._bwOffTextBorder3DStyle = GetButtonStyle(Convert.ToByte(drow["OffTxtBtnStyle"]));

                tmpObjProp._opObjBorder = Convert.ToByte(drow["Border"]);
                tmpObjProp._opObjLabel = Convert.ToByte(drow["Lbl"]);
                tmpObjProp._opAccessLevelToShow = 0;
                tmpObjProp._opAccessLevelToEdit = 0;
            }

            // Replaced even when no ObjInfo row matched, which leaves ObjProp at its defaults.
            ObjProp = tmpObjProp; //7.1.11

            //Label Info
            DataRow[] dtrowarry_LblInfo = Shape_LblInfoTable.Select("ObjID='" + pObjID + "'");
            TextInfo tmpLblTextInfo = new TextInfo();
            foreach (DataRow drow in dtrowarry_LblInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);
                this.LblPosition = Convert.ToByte(drow["LblPos"]);
                tmpLblTextInfo._txtinfoTxtColIndex = Convert.ToByte(drow["LblColr"]);
                tmpLblTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(drow["LblBGColr"]);
                tmpLblTextInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(drow["LblPtrn"]);
                tmpLblTextInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(drow["LblPtrnCol"]);
                // The array is sized to the string's length before StringToShortArray fills it.
                this.LblCharOfFaceName = new short[drow["LblChrOfFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(drow["LblChrOfFaceNm"].ToString(), this.LblCharOfFaceName);

                #region EFP_KEYTOP_STANDARD_V2.49.07.00 : Label TextInfo
                //EFP_KEYTOP_STANDARD_V2.49.07.00 : Label TextInfo
                float tmplblfontsize = CommonConstants.ConvertStringToFloat(drow["LblFntSz"].ToString());
                int tmplblfontstyle = Convert.ToInt32(drow["LblFntStyle"]);
                // The font family is the stored face-name string; the size comes from the parsed
                // float, and the style comes from the integer flag value written by
                // WriteLabelInfoXML.
                this.LabelTextMappedFont = new Font((drow["LblChrOfFaceNm"].ToString()) // Font Name
                                                         , tmplblfontsize // Font Size
                                                         , (FontStyle)tmplblfontstyle // Font Style
                                                          );
                #endregion
            }

            // Assigned after the loop, so a missing LabelInfo row gives default label colours.
            this.LblTextInfo = tmpLblTextInfo;

            //OnText Info
			
            DataRow[] dtrowarry_OnTextInfo = Shape_OnTextInfoTable.Select("ObjID='" + pObjID + "'");
            TextInfo tmpOnTextInfo = new TextInfo();
            foreach (DataRow drow in dtrowarry_OnTextInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);
				// EV3_SCR_ADV_TRUE_v02.04.03.00 : Changes are done back to true color.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    this.OnTxtTrueCol = Convert.ToUInt32(drow["TxtColIndx"]);
                    this.OnTxtBgTrueCol = Convert.ToUInt32(drow["LblTxtBgCol"]);
                    this.OnTxtPatternTrueCol = Convert.ToUInt32(drow["LblTxtPtrnCol"]);
                }
                else
                {
                    tmpOnTextInfo._txtinfoTxtColIndex = Convert.ToByte(drow["TxtColIndx"]);
                    tmpOnTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(drow["LblTxtBgCol"]);
                    tmpOnTextInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(drow["LblTxtPtrnCol"]);
                }
                tmpOnTextInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(drow["LblTxtPtrn"]);

                this.OnTextCharOfFaceName = new short[drow["OnTxtChrFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(drow["OnTxtChrFaceNm"].ToString(), this.OnTextCharOfFaceName);
                #region EFP_KEYTOP_STANDARD_V2.49.07.00 : OnText TextInfo
                float tmpontextfontsize = CommonConstants.ConvertStringToFloat(drow["OnTxtFntSz"].ToString());
                int tmpontextfontstyle = Convert.ToInt32(drow["OnTxtFntStyle"]);
                this.OnTextMappedFont = new Font((drow["OnTxtChrFaceNm"].ToString()) // Font Name
                                                         , tmpontextfontsize // Font Size
                                                         , (FontStyle)tmpontextfontstyle  // Font Style
                                                          );

                #endregion
                // Uses the ButtonStyle just loaded from ObjInfo, matching the rule
                // WriteOnTextInfoXML used when it wrote ImgNm.
                if (ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7)
                {
                    if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    {
                        // A bare name is put under the project folder: "img.bmp" becomes
                        // "D:\work\Proj\img.bmp". A value that already contains a backslash is
                        // used as it is.
                        FileName = drow["ImgNm"].ToString();
                        if (!FileName.Contains("\\"))
                            FileName = pFileName_pFileStream + "\\" + FileName;

                        _bwAdPict = new AdvancedPicture();
                        // AdvancedPicture is given the ev3ScreenObject corners, while the Picture
                        // branch below uses ShapeTL and ShapeBR.
                        _bwAdPict = new AdvancedPicture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY, (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileName);
                    }
                    else
                    {
                        FileName = drow["ImgNm"].ToString();
                        if (!FileName.Contains("\\"))
                            FileName = pFileName_pFileStream + "\\" + FileName;
                        _bwPict = new Picture(ShapeTL.X, ShapeTL.Y, ShapeBR.X, ShapeBR.Y, FileName);
                    }
                }

            }
            this.OnTextInfo = tmpOnTextInfo;

            //OffText Info
            DataRow[] dtrowarry_OffTextInfo = Shape_OffTextInfoTable.Select("ObjID='" + pObjID + "'");
            TextInfo tmpOffTextInfo = new TextInfo();
            foreach (DataRow drow in dtrowarry_OffTextInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);
                // The same product test as for on text decides whether the colours go to the OFF
                // true-colour fields or into tmpOffTextInfo.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    this.OFFTxtTrueCol = Convert.ToUInt32(drow["TxtColIndx"]);
                    this.OFFTxtBgTrueCol = Convert.ToUInt32(drow["LblTxtBgCol"]);
                    this.OFFTxtPatternTrueCol = Convert.ToUInt32(drow["LblTxtPtrnCol"]);
                }
                else
                {
                    tmpOffTextInfo._txtinfoTxtColIndex = Convert.ToByte(drow["TxtColIndx"]);
                    tmpOffTextInfo._txtinfoLblTxtBgColIndex = Convert.ToByte(drow["LblTxtBgCol"]);
                    tmpOffTextInfo._txtinfoLblTxtPatternColIndex = Convert.ToByte(drow["LblTxtPtrnCol"]);
                }
                tmpOffTextInfo._txtinfoLblTxtPatternIndex = Convert.ToByte(drow["LblTxtPtrn"]);

                this.OffTextCharOfFaceName = new short[drow["OffTxtChrFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(drow["OffTxtChrFaceNm"].ToString(), this.OffTextCharOfFaceName);

                #region EFP_KEYTOP_STANDARD_V2.49.07.00 : OffText TextInfo
                float tmpofftextfontsize = CommonConstants.ConvertStringToFloat(drow["OffTxtFntSz"].ToString());
                int tmpofftextfontstyle = Convert.ToInt32(drow["OffTxtFntStyle"]);
                this.OffTextMappedFont = new Font((drow["OffTxtChrFaceNm"].ToString()) // Font Name
                                                         , tmpofftextfontsize // Font Size
                                                         , (FontStyle)tmpofftextfontstyle  // Font Style
                                                          );

                #endregion
                // Requires FBTag as well as an image style, mirroring WriteOffTextInfoXML.
                if ((ButtonStyle == 4 || ButtonStyle == 5 || ButtonStyle == 6 || ButtonStyle == 7) && FBTag)
                {
                    if (!CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                    {
                        FileNameOff = drow["ImgNm"].ToString();
                        if (!FileNameOff.Contains("\\"))
                            FileNameOff = pFileName_pFileStream + "\\" + FileNameOff;
                        // The test uses the raw column value; a stored "NoImage.bmp" leaves
                        // _bwAdPictOff unchanged.
                        if (drow["ImgNm"].ToString() != "NoImage.bmp")
                        {
                            _bwAdPictOff = new AdvancedPicture();
                            _bwAdPictOff = new AdvancedPicture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY, (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileNameOff);
                        }
                    }
                    else
                    {
                        // This branch keeps the stored name without adding the project folder and
                        // uses the ev3ScreenObject corners, unlike the on-text Picture branch.
                        FileNameOff = drow["ImgNm"].ToString();
                        _bwPictOff = new Picture();
                        _bwPictOff = new Picture((int)ev3ScreenObject._TopLeftX, (int)ev3ScreenObject._TopLeftY, (int)ev3ScreenObject._BottomRightX, (int)ev3ScreenObject._BottomRightY, FileNameOff);
                    }
                }
            }
            this.OffTextInfo = tmpOffTextInfo;

            // Rows fill language slots 0, 1, 2 and so on in the order Select returns them; the
            // LangID column is not read. The text arrays need at least as many entries as there
            // are matching rows.
            DataRow[] dtrowarry_TextCharInfo = Shape_TextCharInfoTable.Select("ObjID='" + pObjID + "'");
            int i = 0;
            foreach (DataRow drow in dtrowarry_TextCharInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);

                //LblTextChar
                this.LblTextChar[i] = new ushort[Convert.ToString(drow["LblTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(drow["LblTxtChr"]), this.LblTextChar[i]);
                // The length is cast to byte, so counts above 255 wrap; a 300-character text
                // records a length of 44.
                this.LblTextLength[i] = (byte)this.LblTextChar[i].Length;

                //OnTextChar
                this.OnTextChar[i] = new ushort[Convert.ToString(drow["OnTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(drow["OnTxtChr"]), this.OnTextChar[i]);
                this.OnTextLength[i] = (byte)this.OnTextChar[i].Length;

                //OffTextChar
                this.OffTextChar[i] = new ushort[Convert.ToString(drow["OffTxtChr"]).Length];
                CommonConstants.StringToUShortArray(Convert.ToString(drow["OffTxtChr"]), this.OffTextChar[i]);
                this.OffTextLength[i] = (byte)this.OffTextChar[i].Length;

                i++;
            }

            DataRow[] dtrowarry_FrameInfo = Shape_FrameInfoTable.Select("ObjID='" + pObjID + "'");

            foreach (DataRow drow in dtrowarry_FrameInfo)
            {
                this.ObjectID = Convert.ToUInt32(drow["ObjID"]);
                this.OnTextFrameAlignmentValue = Convert.ToByte(drow["FrmAlignVal"]);
                this.OnTextFrameWidth = Convert.ToByte(drow["FrmWidth"]);

                // Each stored index selects a row of ProductDataInfo.ColorArray whose first three
                // entries become red, green and blue. An index outside the array throws.
                int iRecivedIndex = Convert.ToInt32(drow["BRColr"]);
                this.OnTextBottomRightColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);
                
                iRecivedIndex = Convert.ToInt32(drow["TLColr"]);
                this.OnTextTopLeftColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["BLColr"]);
                this.OnTextBottomLeftColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["TRColr"]);
                this.OnTextTopRightColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["ShpLineColr"]);
                this.ShapeLineColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                // The off-frame values are read from the same row as the on-frame values, so one
                // FrameInfo row restores both states.
                this.OffTextFrameAlignmentValue = Convert.ToByte(drow["OffFrmAlignVal"]);
                this.OffTextFrameWidth = Convert.ToByte(drow["OffFrmWidth"]);

                iRecivedIndex = Convert.ToInt32(drow["OffBRColr"]);
                this.OffTextBottomRightColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["OffTLColr"]);
                this.OffTextTopLeftColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["OffBLColr"]);
                this.OffTextBottomLeftColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);

                iRecivedIndex = Convert.ToInt32(drow["OffTRColr"]);
                this.OffTextTopRightColor = Color.FromArgb
                                        (
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 0],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 1],
                                        CommonConstants.ProductDataInfo.ColorArray[iRecivedIndex, 2]);
            }

            // The Animation table may be null when the file has none, so it alone is checked; the
            // other tables are disposed directly.
            Shape_ReadDataSet.Dispose();
            if (Shape_AnimationInfoTable != null)
            {
                Shape_AnimationInfoTable.Dispose();
            }
            Shape_ObjInfoTable.Dispose();
            Shape_LblInfoTable.Dispose();
            Shape_OnTextInfoTable.Dispose();
            Shape_OffTextInfoTable.Dispose();
            Shape_TextCharInfoTable.Dispose();
            Shape_FrameInfoTable.Dispose();
            // Cleared at the end of every load that gets this far.
            _bwConvertToLogFont = false;
        }
    }
}
