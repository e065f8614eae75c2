/*
 * Saves an XY trend object's settings into a shared XML file by way of a DataSet, and exposes the
 * saved settings as get/set properties over the class's fields. WriteXML either loads the existing
 * file in the save folder or starts from a template with its rows cleared. When it loads an
 * existing file, it keeps the file's rows and copies in an animation or image table from a
 * template if one is missing. It then appends this object's rows, each keyed by ObjectID, to the
 * object, image, tag, new-style point, reference line and label tables, calls the two private
 * helpers for per-language label text, and writes the whole DataSet back. The properties must be
 * set, and their arrays sized, before WriteXML runs, since it indexes them by tag, point, line and
 * language counts.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;



namespace ClassList
{
    public partial class XYTrend : Rectangular
    {

        /// <summary>
        /// Written unchanged into the label check column of every reference line row, so one
        /// setting covers all lines of the object.
        /// </summary>
        public byte Reference_Line_Label_Check
        {
            get
            {
                return this._Reference_Line_label_Check;
            }
            set
            {
                this._Reference_Line_label_Check = value;
            }
        }

        public string Reference_Line_Label_Text
        {
            get
            {
                return this._Reference_Line_label_Text;
            }
            set
            {
                this._Reference_Line_label_Text = value;
            }
        }        

        /// <summary>
        /// Indexed as [language][reference line]; WriteRefLabelTextInfoXML turns each innermost
        /// character array into a string for one text row, so the outer array needs _trendNoofLang
        /// entries and each inner one an entry per reference line.
        /// </summary>
        public ushort[][][] Reference_Line_Label_TextChar
        {
            get
            {
                return this._Reference_Line_label_TextChar;
            }
            set
            {
                this._Reference_Line_label_TextChar = value;
            }
        }

        public CommonConstants.FontInfo Reference_Line_Label_Font
        {
            get
            {
                return this.Reference_Line_Label_FontInfo;
            }
            set
            {
                this.Reference_Line_Label_FontInfo = value;
            }
        }
        public byte Reference_Line_Control_Feature_show
        {
            get
            {
                return this._reference_line_control_feature_show;
            }
            set
            {
                this._reference_line_control_feature_show = value;
            }
        }
        /// <summary>
        /// One crossover detection flag per reference line, read by index in WriteXML, so it needs
        /// at least NoofRefLine entries.
        /// </summary>
        public byte[] Reference_Line_Control_Feature_showforALL
        {
            get
            {
                return this._reference_line_control_feature_showforAll;
            }
            set
            {
                this._reference_line_control_feature_showforAll = value;
            }
        }

        /// <summary>
        /// Indexed per reference line; WriteXML reads only the first element of each inner array,
        /// as the crossover detection tag ID.
        /// </summary>
        public double[][] Reference_Line_Control_Feature_TagID
        {
            get
            {
                return this._reference_line_control_feature_tagID;
            }
            set
            {
                this._reference_line_control_feature_tagID = value;
            }
        }

        /// <summary>
        /// Written as the Styl column of the single new-style tag row.
        /// </summary>
        public byte Style
        {
            get
            {
                return this._xyPlotStyle;
            }
            set
            {
                this._xyPlotStyle = value;
            }
        }          

        /// <summary>
        /// Changing the count sets _deletetagfromXYPlot; assigning the same count again leaves that
        /// flag as it was. The value also sets how many rows WriteXML adds to the new-style point
        /// table and how many entries of TagidArray_X and TagidArray_Y it reads.
        /// </summary>
        public int NoofPlotPoint_NEwStyle
        {
            get
            {
                return _NoOfPointNewStyle;
            }
            set
            {
                // The comparison runs before the store, so the flag is raised only by a real
                // change of count.
                if (_NoOfPointNewStyle != value)
                {
                    _deletetagfromXYPlot = true; //tkt# 0000156: unable to save deleted tags in database
                }
                _NoOfPointNewStyle = value;
            }
        }

        public byte RetainData
        {
            get
            {
                return _xyRetainDataNewStyle;
            }
            set
            {
                _xyRetainDataNewStyle = value;
            }
        }

        public byte NewPointRadious
        {
            get
            {
                return _xyNewPointRadious;
            }
            set
            {
                _xyNewPointRadious = value;
            }
        }

        public byte LineWidth
        {
            get
            {
                return _xyLineWidth;
            }
            set
            {
                _xyLineWidth = value;
            }
        }
        public byte ActionAftMemoryFull_NewStyle
        {
            get
            {
                return _xyActionAftMemoryFullNewStyle;
            }
            set
            {
                _xyActionAftMemoryFullNewStyle = value;
            }
        }

        public byte PointStyleNEw
        {
            get
            {
                return _xyPOINTStyle;
            }
            set
            {
                _xyPOINTStyle = value;
            }
        }

        public int StratCoilTagID
        {
            get
            {
                return _StartCoil_tagID;
            }
            set
            {
                _StartCoil_tagID = value;
            }
        }

        public int StopCoilTagID
        {
            get
            {
                return _StopCoil_tagID;
            }
            set
            {
                _StopCoil_tagID = value;
            }
        }

        public int ArrayIndexTagID
        {
            get
            {
                return _arrayIndex_tagID;
            }
            set
            {
                _arrayIndex_tagID = value;
            }
        }

        /// <summary>
        /// One X tag ID per new-style point; WriteXML reads entries 0 to NoofPlotPoint_NEwStyle -
        /// 1, so the array must be at least that long.
        /// </summary>
        public int[] TagidArray_X
        {
            get
            {
                return _trendTagidArray_X;
            }
            set
            {
                _trendTagidArray_X = value;
            }
        }

        /// <summary>
        /// Paired by index with TagidArray_X; each point row takes the entries at the same index
        /// from both arrays.
        /// </summary>
        public int[] TagidArray_Y
        {
            get
            {
                return _trendTagidArray_Y;
            }
            set
            {
                _trendTagidArray_Y = value;
            }
        }

        /// <summary>
        /// Only the first entry is written, as the line color of the new-style tag row, and only on
        /// products that pass the QT check; other products use LineColorIndex[0].
        /// </summary>
        public uint[] XYPlotTrueLineCol
        {
            get
            {
                return _xyTrueLineCol;
            }
            set
            {
                _xyTrueLineCol = value;
            }
        }

        public uint XYPlotBgTrueCol
        {
            get
            {
                return _xyBgTrueCol;
            }
            set
            {
                _xyBgTrueCol = value;
            }
        }

        public uint XYPlotErrMsgTrueCol
        {
            get
            {
                return _xyErrMsgTrueCol;
            }
            set
            {
                _xyErrMsgTrueCol = value;
            }
        }

        public uint XYPlotGridTrueCol
        {
            get
            {
                return _xyGridTrueCol;
            }
            set
            {
                _xyGridTrueCol = value;
            }
        }

        /// <summary>
        /// Read by tag index on products that pass the QT check, so it needs an entry for each of
        /// the _trendNoofTags tags.
        /// </summary>
        public uint[] XYPlotTruePointCol
        {
            get
            {
                return _xyTruePointCol;
            }
            set
            {
                _xyTruePointCol = value;
            }
        }

        /// <summary>
        /// Read by reference line index on products that pass the QT check, and used for both the
        /// line color and its label color.
        /// </summary>
        public uint[] RefLineTrueColorIndex
        {
            get
            {
                return _RefLineTrueColorIndex;
            }
            set
            {
                _RefLineTrueColorIndex = value;
            }
        }

        #region Functions

        /// <summary>
        /// Appends this object's rows to the XML file in the save folder and rewrites it.
        /// pfilestream is passed only to WriteAnimationXML; everything else goes through the
        /// DataSet ds, which is read from SavePath or a template and written back to SavePath.
        /// Because existing rows are kept, the file collects rows for many objects, told apart by
        /// ObjID.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {

            // ds holds the tables that are written back; dsModel1 and dsXYImg are only read from
            // templates so their tables can be copied into ds.
            DataSet ds = new DataSet();
            DataSet dsModel1 = new DataSet();
            DataSet dsXYImg = new DataSet();

            // Template for this object type's file, in the template folder under the current
            // working directory; it supplies the table layout when the save file does not exist
            // yet or lacks an image table.
            string templatePath =
                (new DirectoryInfo(Directory.GetCurrentDirectory())).FullName + "\\" + CommonConstants.XMLTemplateFolder
                + "\\" + Convert.ToString((int)CommonConstants.ObjectIndex.OBJ_TIMETRENDPLOT) + CommonConstants.objectXMLFileExtension;

            // A separate template that supplies the Animation table layout.
            string templatePathForModel1 =
                (new DirectoryInfo(Directory.GetCurrentDirectory())).FullName + "\\" + CommonConstants.XMLTemplateFolder
                + "\\" + CommonConstants.ObjectAnimationXMLFile;

            // SavePath is reassigned from a folder to the full file name, so the later
            // File.Exists, ReadXml and WriteXml calls all use the same file.
            SavePath = SavePath + "\\" + Convert.ToString((int)CommonConstants.ObjectIndex.OBJ_TIMETRENDPLOT)
                + CommonConstants.objectXMLFileExtension;

            // These start as empty placeholder tables and are replaced by the tables from ds
            // below; on the existing-file path any of them becomes null if the file has no table
            // of that name.
            DataTable dtAnimation = new DataTable();
            DataTable dtObjInfo = new DataTable();
            DataTable dtTagAttrib = new DataTable();
            DataTable dtRefLineAttrib = new DataTable();
            DataTable dtRefLinePntAttrib = new DataTable();
            DataTable dtTxtChrInfo = new DataTable();
            DataTable dtObjLabelInfo = new DataTable();
            DataTable dtRefLineTxtChrInfo = new DataTable();

            DataTable dtTagAttribNEw = new DataTable();
            DataTable dtPntAttribNEw = new DataTable();
            DataTable dtImageName = new DataTable(); // This Table is used to TIME TREND PLOT's BackGroundBitmapObj

            // Existing file: its tables and rows are kept as they are, and this object's rows are
            // appended after them.
            if (File.Exists(SavePath))
            {
                // ReadXml loads both schema and rows, so the tables taken from ds here already
                // hold rows from earlier saves.
                ds.ReadXml(SavePath);
                dtAnimation = ds.Tables["Animation"];
                dtObjInfo = ds.Tables["ObjInfo"];
                dtTagAttrib = ds.Tables["TagAttrib"];
                dtRefLineAttrib = ds.Tables["RefLineAttrib"];
                dtRefLinePntAttrib = ds.Tables["RfLnPntTgAttrib"];
                dtTxtChrInfo = ds.Tables["TxtChrInfo"];
                dtObjLabelInfo = ds.Tables["ObjLabelInfo"];
                dtRefLineTxtChrInfo = ds.Tables["RefLineTxtChrInfo"];
                dtTagAttribNEw = ds.Tables["TagAttribNEw"];
                dtPntAttribNEw = ds.Tables["PntAttribNEw"];
                dtImageName = ds.Tables["ImageInfo"];
                //for backward compatibility and also when they animation selection is there but the XML file does not have animations
                //Copy the animation info from the template
                if (dtAnimation == null)
                {
                    // The Animation table is added only when the shape uses one of these three
                    // animations, the same test that later decides whether WriteAnimationXML runs.
                    if (_shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Visibility
                      || _shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Blinking
                      || _shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Rotation)
                    {
                        dsModel1.ReadXml(templatePathForModel1);
                        // Copy gives a table not owned by dsModel1; a DataTable can belong to only
                        // one DataSet, so adding the original to ds would throw. Clearing the rows
                        // keeps only the column layout.
                        dtAnimation = dsModel1.Tables["Animation"].Copy();
                        dtAnimation.Rows.Clear();
                        ds.Tables.Add(dtAnimation);
                    }
                }
                if (dtImageName == null)
                {
                    // Only a picture background needs the image table; otherwise dtImageName stays
                    // null here, and the image block below never reads it because it runs under
                    // the same condition.
                    if (_xyPlotstProperties._trendBackground == (byte)CommonConstants.Backgr_style.Picture)
                    {
                        dsXYImg.ReadXml(templatePath);
                        dtImageName = dsXYImg.Tables["ImageInfo"].Copy();
                        dtImageName.Clear();
                        ds.Tables.Add(dtImageName);
                    }
                }
            }
            else //Read from the temaplte
            {
                // Template path: every table starts from the template's layout, so the new file
                // holds only this object's rows.
                ds.ReadXml(templatePath);
                dsModel1.ReadXml(templatePathForModel1);
                dtAnimation = dsModel1.Tables["Animation"].Copy();
                dtObjInfo = ds.Tables["ObjInfo"];
                dtTagAttrib = ds.Tables["TagAttrib"];
                dtRefLineAttrib = ds.Tables["RefLineAttrib"];
                dtRefLinePntAttrib = ds.Tables["RfLnPntTgAttrib"];
                dtTxtChrInfo = ds.Tables["TxtChrInfo"];
                dtObjLabelInfo = ds.Tables["ObjLabelInfo"];
                dtRefLineTxtChrInfo = ds.Tables["RefLineTxtChrInfo"];
                dtTagAttribNEw = ds.Tables["TagAttribNEw"];
                dtPntAttribNEw = ds.Tables["PntAttribNEw"];
                dtImageName = ds.Tables["ImageInfo"];

                // Rows are removed but the columns stay, so the NewRow calls below produce rows
                // with the template's columns.
                dtAnimation.Rows.Clear();
                dtObjInfo.Rows.Clear();
                dtTagAttrib.Clear();
                dtRefLineAttrib.Clear();
                dtRefLinePntAttrib.Clear();
                dtTxtChrInfo.Clear();
                dtRefLineTxtChrInfo.Clear();
                dtObjLabelInfo.Clear();
                dtTagAttribNEw.Clear();
                dtPntAttribNEw.Clear();
                dtImageName.Clear();

                // This is where the datatable for Animation will be loaded with rows
                ds.Tables.Add(dtAnimation);
            }
            // When this test passes, dtAnimation has been set up on either path above, and
            // WriteAnimationXML is given that table.
            if (_shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Visibility
            || _shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Blinking
            || _shapeEV3Shape._Animation == (byte)CommonConstants.Animations.Rotation)
                WriteAnimationXML(pfilestream, dtAnimation);

            // A single ObjInfo row per save holds the object-wide settings.
            DataRow drObjectInfo = dtObjInfo.NewRow();
            drObjectInfo["ObjID"] = ObjectID;
            drObjectInfo["DTgID"] = ShapeDirectAddressTagID;
            drObjectInfo["IDTgID"] = ShapeIdirectAddressTagID;

            drObjectInfo["NoOfLang"] = _trendNoofLang;
            drObjectInfo["MjrDvX"] = _xyPlotstProperties._trendMajorDivX;
            drObjectInfo["MjrDvY"] = _xyPlotstProperties._trendMajorDivY;
            drObjectInfo["FntSzErrMsg"] = _xyPlotstProperties._trendFontSizeforErrorMessage;
            drObjectInfo["ErrMsgOffsetHght"] = _xyPlotstProperties._trendErrMsgOffsetheight;
            drObjectInfo["Grid"] = _trendGrid;
            drObjectInfo["NoOfGridbyte"] = _xyPlotstProperties._trendNoofGrids;
            
            // Products passing the QT check store true color values; others store palette indexes
            // from the plot properties, in the same columns.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
            {
                drObjectInfo["ErrTxtColr"] = _xyErrMsgTrueCol;
                drObjectInfo["GridColr"] = _xyGridTrueCol;
            }
            else
            {
                drObjectInfo["ErrTxtColr"] = _xyPlotstProperties._trendErrTxtColorIndex;
                drObjectInfo["GridColr"] = _xyPlotstProperties._trendGridColorIndex;
            }
            drObjectInfo["lblChk"] = _xyPlotObjlabelCheck;
            drObjectInfo["lblFntSzLblTxt"] = _xyPlotMajorXFontSizeLblTxt;
            drObjectInfo["lblLblTxtColrIndx"] = _trendMajorXLabelTextColorIndex;

            drObjectInfo["DTypeX"] = _xyPlotstProperties._trendDataType;
            drObjectInfo["DTypeY"] = _xyPlotstProperties._trendDataTypeY;
            drObjectInfo["LwLmtX"] = _xyPlotX_axisTagLowLimit;
            // Each axis limit has a flag and one shared value column: with flag 1 the column holds
            // a tag ID, otherwise a fixed limit. For example, LwLmtX 1 writes LowLimitTagid into
            // LwLmtXValTg, while LwLmtX 0 writes _xyPlotLowLimitValue_X there. The three checks
            // below work the same way.
            if (_xyPlotX_axisTagLowLimit == 1)
            {
                drObjectInfo["LwLmtXValTg"] = LowLimitTagid;
            }
            else
            {
                drObjectInfo["LwLmtXValTg"] = _xyPlotLowLimitValue_X;
            }
            drObjectInfo["HiLmtX"] = _xyPlotX_axisTagHighLimit;
            if (_xyPlotX_axisTagHighLimit == 1)
            {
                drObjectInfo["HiLmtXValTg"] = HighLimitTagid;
            }
            else
            {
                drObjectInfo["HiLmtXValTg"] = _xyPlotHighLimitValue_X;
            }
            drObjectInfo["LoLmtY"] = _xyPlotY_axisTagLowLimit;
            if (_xyPlotY_axisTagLowLimit == 1)
            {
                drObjectInfo["LoLmtYValTg"] = LowLimitTagidY;
            }
            else
            {
                drObjectInfo["LoLmtYValTg"] = _xyPlotLowLimitValue_Y;
            }
            drObjectInfo["HiLmtY"] = _xyPlotY_axisTagHighLimit;
            if (_xyPlotY_axisTagHighLimit == 1)
            {
                drObjectInfo["HiLmtYValTg"] = HighLimitTagidY;
            }
            else
            {
                drObjectInfo["HiLmtYValTg"] = _xyPlotHighLimitValue_Y;
            }
            
            drObjectInfo["NoofPnt"] = _trendNoofTags;
            drObjectInfo["RfLnChk"] = _ReferenceLineCheck;
            drObjectInfo["NoofRfLn"] = NoofRefLine;
            drObjectInfo["SimByte"] = _trendSimulationByte;

            drObjectInfo["Background"] = _xyPlotstProperties._trendBackground;
            drObjectInfo["BckColrTheme"] = _xyPlotstProperties._trendBackgroundTheme;
            drObjectInfo["PlotType"] = _xyPlotstProperties._trendPlotType;
            drObjectInfo["NoPoints"] = _xyPlotstProperties._trendNo_OfPoints;
            drObjectInfo["RefrTime"] = _xyPlotstProperties._trendRefreshTime;
            drObjectInfo["PtrShape"] = _xyPlotstProperties._trendPointerShape;
            drObjectInfo["PtrShapeSize"] = _xyPlotstProperties._trendPointerSize;
            drObjectInfo["PlotStyle"] = _xyPlotstProperties._trendPlotStyle;
            drObjectInfo["ImgCnt"] = _xyPlotstProperties._trendBackImageCount;
            drObjectInfo["ImgTagID"] = tagIDImageTag;

            dtObjInfo.Rows.Add(drObjectInfo);

            dtObjInfo.AcceptChanges();


            #region ---This code is for Back Ground Image

            // One image row per entry of m_listImageName, with ImgID counting from 1, so the first
            // path gets ImgID 1 and the third gets ImgID 3.
            if (_xyPlotstProperties._trendBackground == (byte)CommonConstants.Backgr_style.Picture)
            {
                for (int i = 0; i < m_listImageName.Count; i++)
                {
                    int imageID = 0;
                    DataRow drImages = dtImageName.NewRow();
                    imageID = i + 1;
                    drImages["ObjID"] = ObjectID;
                    drImages["ImgID"] = imageID;
                    drImages["ImgPath"] = m_listImageName[i];
                    dtImageName.Rows.Add(drImages);
                }
                dtImageName.AcceptChanges();
            }
            #endregion------

            // One row per tag, with TgIndx counting from 0; the color, X tag and Y tag arrays must
            // each have at least _trendNoofTags entries.
            for (int i = 0; i < _trendNoofTags; i++)
            {
                DataRow drTAc = dtTagAttrib.NewRow();
                drTAc["ObjID"] = ObjectID;
                drTAc["TgIndx"] = i;  //Tag Number
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
                    drTAc["TgColrIndx"] = _xyTruePointCol[i];
                else
                    drTAc["TgColrIndx"] = _trendTagColorIndex[i];
                // The radius comes from the shape height, e.g. a height of 200 gives 200 / 20 =
                // 10, halved to 5.
                drTAc["TgRad"] = (_shapeHeight / 20) / 2;// converting  into ev3 object & then half the radius
                drTAc["TgIDX"] = _trendTagid[i];
                drTAc["TgIDY"] = _trendTagid_Y[i];
                
                dtTagAttrib.Rows.Add(drTAc);
            }
            dtTagAttrib.AcceptChanges();

            // The new-style settings go in a single row per object, unlike the per-tag rows above.
            DataRow drTAcNEw = dtTagAttribNEw.NewRow();
            drTAcNEw["ObjID"] = ObjectID;
            drTAcNEw["Styl"] = _xyPlotStyle;
            drTAcNEw["LnWi"] = LineWidth;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
                drTAcNEw["LnColrIndex"] = XYPlotTrueLineCol[0];
            else
                drTAcNEw["LnColrIndex"] = LineColorIndex[0];
            drTAcNEw["PntRad"] = NewPointRadious;
            drTAcNEw["PntColrIndex"] = _trendTagColorIndex[0]; //Always point color is same    
            // Only the first entry of LastPointColorIndex is written.
            drTAcNEw["LstPntColrIndex"] = LastPointColorIndex[0];
            drTAcNEw["ArrayTagID"] = ArrayIndexTagID;
            drTAcNEw["NoofNewPnt"] = NoofPlotPoint_NEwStyle;
            drTAcNEw["RetnDt"] = RetainData;
            drTAcNEw["MemFull"] = ActionAftMemoryFull_NewStyle;
            drTAcNEw["PlotNewSty"] = PointStyleNEw;
            drTAcNEw["StrCoilTagID"] = StratCoilTagID;
            drTAcNEw["StpCoilTagID"] = StopCoilTagID;
            drTAcNEw["ObjNO"] = _XYPlotObjectCount;

            dtTagAttribNEw.Rows.Add(drTAcNEw);
            dtTagAttribNEw.AcceptChanges();

            // Each new-style point row pairs the X and Y tag IDs at index i and reuses the first
            // tag color.
            for (int i = 0; i < NoofPlotPoint_NEwStyle; i++)
            {
                DataRow drPnttAc = dtPntAttribNEw.NewRow();
                drPnttAc["ObjID"] = ObjectID;
                drPnttAc["PntClorIndex"] = _trendTagColorIndex[0];
                drPnttAc["PntTagArrIDx"] = TagidArray_X[i];
                drPnttAc["PntTagArrIDy"] = TagidArray_Y[i];
                dtPntAttribNEw.Rows.Add(drPnttAc);
                dtPntAttribNEw.AcceptChanges();
            }

            // Each reference line adds one line row, then one row per point on that line, then one
            // text row per language, all tied together by ObjID and the line index i.
            for (int i = 0; i < NoofRefLine; i++)
            {
                DataRow drRfLn = dtRefLineAttrib.NewRow();
                drRfLn["ObjID"] = ObjectID;
                drRfLn["LnIndx"] = i;
                // The point count written here is also the bound of the inner point loop, so the
                // count in the file matches the number of point rows for this line.
                drRfLn["LnNoOfPnt"] = NoofPointinRefLinetemp[i];
                drRfLn["CrossOverDetectChk"] = Reference_Line_Control_Feature_showforALL[i];
                drRfLn["LnCrossOvrDetTgID"] = _reference_line_control_feature_tagID[i][0];
                drRfLn["LnType"] = _xyPlotRefLineType[i];
                // Line and label get the same color, either a true color on QT products or a
                // palette index.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
                {
                    drRfLn["Lncolr"] = _RefLineTrueColorIndex[i];
                    drRfLn["LnLblcolrIndx"] = _RefLineTrueColorIndex[i];
                }
                else
                {
                    drRfLn["Lncolr"] = _RefLineColorIndexxxx[i];
                    drRfLn["LnLblcolrIndx"] = _RefLineColorIndexxxx[i];
                }
                drRfLn["LnLblChk"] = Reference_Line_Label_Check;
                // Font name, size and style come from the mapped font; the style enum is stored as
                // its integer value written as a string.
                drRfLn["LnLblChrFaceNm"] = _Reference_Line_Label_MappedFont.Name;
                drRfLn["LnLblFntSZ"] = _Reference_Line_Label_MappedFont.Size;
                drRfLn["LnLblFntStyle"] = Convert.ToInt32(_Reference_Line_Label_MappedFont.Style).ToString();
                drRfLn["LnLblBGcolr"] = _trendBGColor;
                
                dtRefLineAttrib.Rows.Add(drRfLn);


                #region ---This Code is for RefLine's Point attribute            ---
                // Point rows are identified by LnIndx and LnPntIndx together, e.g. the third point
                // of the second line is written with LnIndx 1 and LnPntIndx 2.
                for (int j = 0; j < NoofPointinRefLinetemp[i]; j++)
                {
                    DataRow drRfLnp = dtRefLinePntAttrib.NewRow();
                    drRfLnp["ObjID"] = ObjectID;
                    drRfLnp["LnIndx"] = i; //RefLine No
                    drRfLnp["LnPntIndx"] = j; //Points No
                    // Flag 1 puts a tag ID in the value column, otherwise a fixed coordinate; the
                    // Y flag below works the same way, and each jagged array needs an entry for
                    // every point of every line.
                    drRfLnp["LnPntXTgValchk"] = ReferenceLineMaximumX_temp_pointer[i][j];
                    if (ReferenceLineMaximumX_temp_pointer[i][j] == 1)//Conditional To take Value or Tagid into XML
                    {
                        drRfLnp["LnPntXTgVal"] = _tempReflineTagid_X[i][j];
                    }
                    else
                    {
                        drRfLnp["LnPntXTgVal"] = _tempRefLineHighLimitValue_X[i][j];
                    }
                    drRfLnp["LnPntYTgValchk"] = ReferenceLineMaximumY_temp_pointer[i][j];
                    if (ReferenceLineMaximumY_temp_pointer[i][j] == 1)//Conditional To take Value or Tagid into XML
                    {
                        drRfLnp["LnPntYTgVal"] = _tempReflineTagid_Y[i][j];
                    }
                    else
                    {
                        drRfLnp["LnPntYTgVal"] = _tempRefLineHighLimitValue_Y[i][j];
                    }
                    dtRefLinePntAttrib.Rows.Add(drRfLnp);
                }
                #endregion ---

                // Text rows for line i are added right after its point rows, so each line's data
                // is complete before the next line begins.
                WriteRefLabelTextInfoXML(i, dtRefLineTxtChrInfo);
                dtRefLineTxtChrInfo.AcceptChanges();
            }

            dtRefLineAttrib.AcceptChanges();
            dtRefLinePntAttrib.AcceptChanges();

            // Three label rows with LblType 0, 1 and 2 share one face name, style and colors; only
            // type 0 takes the mapped font size, while the other two are fixed at size 8.
            for (int n = 0; n < 3; n++)
            {
                DataRow drLblfnt = dtObjLabelInfo.NewRow();
                drLblfnt["ObjID"] = ObjectID;
                drLblfnt["LblType"] = n;
                drLblfnt["LblChrOfFaceNm"] = CommonConstants.ShortArrayToString(_xyPlotLblCharOfFaceName);

                if (n == 0)
                {
                    drLblfnt["LblFntSz"] = _xyPlotLblMappedFont.Size;
                }
                else
                {
                    drLblfnt["LblFntSz"] = 8;
                }
                drLblfnt["LblFntStyle"] = Convert.ToInt32(_xyPlotLblMappedFont.Style).ToString();
                drLblfnt["LablColrIndx"] = _trendLblColorIndex;
                drLblfnt["LablBgColrIndx"] = _trendLblBgColorIndex;
                dtObjLabelInfo.Rows.Add(drLblfnt);
                dtObjLabelInfo.AcceptChanges();
            }
            // Per-language object label text is added once, after all the label rows.
            WriteObjLabelTextInfoXML(dtTxtChrInfo);
            dtTxtChrInfo.AcceptChanges();

            // Writes every table in ds, including rows read from the existing file, back to the
            // same path.
            ds.WriteXml(SavePath);

            if (dtAnimation != null) dtAnimation.Dispose();
            dtObjInfo.Dispose();
            dtTagAttrib.Dispose();
            dtTagAttribNEw.Dispose();
            dtPntAttribNEw.Dispose();
            if (dtRefLineAttrib != null) dtRefLineAttrib.Dispose();
            if (dtRefLinePntAttrib != null) dtRefLinePntAttrib.Dispose();
            ds.Dispose();
        }

        /// <summary>
        /// Adds one row per language to pLabelInfoTable, holding the main, X axis and Y axis label
        /// texts converted from their character arrays; each of the three arrays needs
        /// _trendNoofLang entries. With zero languages nothing is added.
        /// </summary>
        private void WriteObjLabelTextInfoXML(DataTable pLabelInfoTable)
        {
            
            for (int intLangEachObjCnt = 0; intLangEachObjCnt < _trendNoofLang; intLangEachObjCnt++)
            {
                DataRow drLbltxt = pLabelInfoTable.NewRow();

                drLbltxt["ObjID"] = ObjectID;
                drLbltxt["LangID"] = intLangEachObjCnt;
                drLbltxt["LblTxtChr"] = CommonConstants.UShortArrayToString(LabelTextChar[intLangEachObjCnt]);                
                drLbltxt["LblTxtChrXAxs"] = CommonConstants.UShortArrayToString(LabelTextCharX_axis[intLangEachObjCnt]);
                drLbltxt["LblTxtChrYAxs"] = CommonConstants.UShortArrayToString(LabelTextCharY_axis[intLangEachObjCnt]);
                pLabelInfoTable.Rows.Add(drLbltxt);
            }
        }


        /// <summary>
        /// Adds one text row per language for reference line ReflineNo, taking
        /// Reference_Line_Label_TextChar[language][ReflineNo]; the caller commits the rows with
        /// AcceptChanges after each line.
        /// </summary>
        private void WriteRefLabelTextInfoXML(int ReflineNo, DataTable pLabelInfoTable)
        {
            for (int intLangEachObjCnt = 0; intLangEachObjCnt < _trendNoofLang; intLangEachObjCnt++)
            {
                DataRow drRfLnLbltxt = pLabelInfoTable.NewRow();

                drRfLnLbltxt["ObjID"] = ObjectID;
                drRfLnLbltxt["LangID"] = intLangEachObjCnt;
                drRfLnLbltxt["RfLnIndx"] = ReflineNo;
                drRfLnLbltxt["RfLnLblTxtChr"] = CommonConstants.UShortArrayToString(Reference_Line_Label_TextChar[intLangEachObjCnt][ReflineNo]);
                pLabelInfoTable.Rows.Add(drRfLnLbltxt);
            }
        }

        #endregion
    }
}
