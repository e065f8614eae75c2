/*
 * Serializes a word-wizard shape into XML and exposes the per-state, per-language data it writes
 * through properties. WriteXML fills the shared xmlWDataSet tables in a fixed order: one object
 * row, then state, text, text-character, label, label-character and frame rows. It writes the
 * whole DataSet to the save folder and afterwards rewrites picture paths to point inside the
 * project's folder. WriteTaskInfoXML works the same way on a caller-supplied screen task DataSet:
 * it writes one Keys row per state and hands each state's press, pressed and release task IDs to
 * TaskManager. Both methods add rows to tables that may already hold rows from earlier writes;
 * they reload and empty a template only when the target file does not exist yet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        public byte[] MouseHoverColor
        {
            get { return _wwMouseHoverColor; }
            set { _wwMouseHoverColor = value; }
        }
        public byte[,] TextLength
        {
            get { return _wwTextLength; }
            set { _wwTextLength = value; }
        }
        public CommonConstants.FontInfo[] TextFont
        {
            get { return _wwTextFont; }
            set { _wwTextFont = value; }
        }
        /// <summary>
        /// Holds one face-name array per state. WriteTextInfoXML replaces a null entry with a
        /// five-element array holding "Arial", so writing can change this array.
        /// </summary>
        public short[][] TextCharOfFaceName
        {
            get { return _wwTextCharOfFaceName; }
            set { _wwTextCharOfFaceName = value; }
        }
        /// <summary>
        /// Indexed [state][language]. WriteXML reads TextChar[i][j] for every i below btNoOfStates
        /// and every j below sNoOfLang, so each inner array must exist for that whole range or the
        /// write throws.
        /// </summary>
        public ushort[][][] TextChar
        {
            get { return _wwTextChar; }
            set { _wwTextChar = value; }
        }
        public byte LabelTextColor
        {
            get { return _wwLabelTextColor; }
            set { _wwLabelTextColor = value; }
        }
        public byte LabelBGColor
        {
            get { return _wwLabelBGColor; }
            set { _wwLabelBGColor = value; }
        }
        public CommonConstants.FontInfo LabelFont
        {
            get { return _wwLabelFont; }
            set { _wwLabelFont = value; }
        }
        public short[] LabelCharOfFaceName
        {
            get { return _wwLabelCharOfFaceName; }
            set { _wwLabelCharOfFaceName = value; }
        }
        public byte[] LabelTextLength
        {
            get { return _wwLabelTextLength; }
            set { _wwLabelTextLength = value; }
        }
        /// <summary>
        /// Indexed by language only. WriteXML writes one label-character row per language from
        /// LabelTextChar[j].
        /// </summary>
        public ushort[][] LabelTextChar
        {
            get { return _wwLabelTextChar; }
            set { _wwLabelTextChar = value; }
        }
        public byte ALtoShow
        {
            get { return _wwALtoShow; }
            set { _wwALtoShow = value; }
        }
        public byte ALtoEdit
        {
            get { return _wwALtoEdit; }
            set { _wwALtoEdit = value; }
        }
        public byte CurrState
        {
            get { return _wwCurrState; }
            set { _wwCurrState = value; }
        }
        public byte IndexSimLang
        {
            get { return _wwIndexSimLang; }
            set { _wwIndexSimLang = value; }
        }
        public CommonConstants.TaskListInfo4AS TaskList4AllStates
        {
            get { return _wwTL4AS; }
            set { _wwTL4AS = value; }
        }


        public CommonConstants.CondTaskInfo CondnTaskInfo //View Sim
        {
            get { return _wwCondTL; }
            set { _wwCondTL = value; }
        }
        public CommonConstants.TaskListInfo4ES[] TaskList4EachState
        {
            get { return _wwTL4ES; }
            set { _wwTL4ES = value; }
        }
        /// <summary>
        /// Holds one font per state. WriteTextInfoXML replaces a null entry with Arial 8 regular,
        /// and its Size and Style are then written to TxtInfo.
        /// </summary>
        public Font[] TextMappedFont
        {
            get { return _wwTextMappedFont; }
            set { _wwTextMappedFont = value; }
        }
        public Font LabelTextMappedFont
        {
            get { return _wwLabelTextMappedFont; }
            set { _wwLabelTextMappedFont = value; }
        }
        public byte ShapeID
        {
            get { return _wwShapeID; }
            set { _wwShapeID = value; }
        }

        /// <summary>
        /// Holds one task-ID array per state. WriteTaskInfoXML copies entry i into a list only when
        /// state i has press tasks.
        /// </summary>
        public int[][] PressTaskID
        {
            get { return _wwPressTaskID; }
            set { _wwPressTaskID = value; }
        }

        public int[][] PressedTaskID
        {
            get { return _wwPressedTaskID; }
            set { _wwPressedTaskID = value; }
        }

        /// <summary>
        /// The backing field is _wwReleaseTaskID, and WriteTaskInfoXML reads that field directly
        /// for the "Released" table.
        /// </summary>
        public int[][] ReleasedTaskID
        {
            get { return _wwReleaseTaskID; }
            set { _wwReleaseTaskID = value; }
        }

        /// <summary>
        /// Holds one entry per state. WriteFrameInfoXML converts each entry with GetButtonStyleByte
        /// and writes the result as the frame row's BtnStyle.
        /// </summary>
        public RectBorderStyle[] BorderStyle
        {
            get { return _wwBorder3DStyle; }
            set { _wwBorder3DStyle = value; }
        }

        /// <summary>
        /// Transparency is checked only when this is set. A transparent shape always stores None,
        /// and turning Transparency on later does not change a style that is already stored.
        /// </summary>
        public RectBorderStyle LabelBorderStyle
        {
            get { return _wwLabelBorder3DStyle; }
            set { 
                _wwLabelBorder3DStyle = value;
                if (Transparency)
                {
                    _wwLabelBorder3DStyle = RectBorderStyle.None;
                }
            }
        }

        public Boolean PicturByteFlag
        {
            get { return _wwFlag; }
            set { _wwFlag = value; }
        }
        /// <summary>
        /// The setter keeps the full value but copies only its low byte into IndexSimLang. For
        /// example, 261 (0x105) leaves LanguageIndex at 261 and sets IndexSimLang to 5, which is
        /// the value WriteLabelInfoXML writes.
        /// </summary>
        public override int LanguageIndex
        {
            get
            {
                return _shapeLanguageIndex;
            }

            set
            {
                IndexSimLang = (byte)(value & 0xFF);
                _shapeLanguageIndex = value;
            }
        }

        public FrameAlignment[] TextFrameAllignment
        {
            get { return _wwFrameAllignment; }
            set { _wwFrameAllignment = value; }
        }

        public byte[] FrameWidth
        {
            get { return _wwFrameWidth; }
            set { _wwFrameWidth = value; }
        }

        public byte[] TextTopLeftColor
        {
            get { return _wwTextTopLeftColor; }
            set { _wwTextTopLeftColor = value; }
        }

        public byte[] TextTopRightColor
        {
            get { return _wwTextTopRightColor; }
            set { _wwTextTopRightColor = value; }
        }

        public byte[] TextBottamLeftColor
        {
            get { return _wwTextBottamLeftColor; }
            set { _wwTextBottamLeftColor = value; }
        }

        public byte[] BorderColor
        {
            get { return _wwBorderColor; }
            set { _wwBorderColor = value; }
        }

        public byte[] TextBottamRightcolor
        {
            get { return _wwTextBottamRightColor; }
            set { _wwTextBottamRightColor = value; }
        }

        // file names for pictures

        public string[] TextFileName
        {
            get { return _wwFileName; }
            set { _wwFileName = value; }
        }
        /// <summary>
        /// For button styles 5 and 7, a non-null entry here gives the ImgNm written in place of
        /// TextFileName's name, but only on two-color products.
        /// </summary>
        public string[] TextFileNameXML
        {
            get { return _wwFileNameXML; }
            set { _wwFileNameXML = value; }
        }
        /// <summary>
        /// Used for button styles 4 and 6. It supplies the state's ImgNm and is rewritten to the
        /// project folder after the save.
        /// </summary>
        public string[] TextPicFileName
        {
            get { return _wwPicFileName; }
            set { _wwPicFileName = value; }
        }

        public Picture FilePict
        {
            get { return _wwPict; }
            set { _wwPict = value; }
        }

        public AdvancedPicture AddPict
        {
            get { return _wwAddPict; }
            set { _wwAddPict = value; }
        }
        public Byte[,] PrizmPixelArray
        {
            get { return _wwRectangularPixelArray; }
            set { _wwRectangularPixelArray = value; }
        }
        /// <summary>
        /// Holds one value per state, written as TxtFrmAlignVal.
        /// </summary>
        public Byte[] TextFrameAllignmentValue
        {
            get { return _wwFrameAllignmentValue; }
            set { _wwFrameAllignmentValue = value; }
        }
        /// <summary>
        /// Written as the object row's TextAlign column.
        /// </summary>
        public byte Text_Alignmnet
        {
            get { return m_Text_Alignmnet; }
            set { m_Text_Alignmnet = value; }
        }

        //Color Field used in XML
        public uint WordWizLableBgTrueCol
        {
            get { return _wwLableBgTrueCol; }
            set { _wwLableBgTrueCol = value; }
        }
        public uint WordWizLableTxtTrueCol
        {
            get { return _wwLableTxtTrueCol; }
            set { _wwLableTxtTrueCol = value; }
        }
        /// <summary>
        /// Holds one 32-bit colour per state. It is written in place of the palette byte TextColor
        /// only on QT products.
        /// </summary>
        public uint[] StateTextTrueColor
        {
            get { return _wbStateTextTrueColor; }
            set { _wbStateTextTrueColor = value; }
        }
        /// <summary>
        /// On QT products this replaces TextBGColor in both the StateInfo and the TxtInfo rows.
        /// </summary>
        public uint[] StateTextTrueBackgroundColor
        {
            get { return _wbStateTextTrueBackgroundColor; }
            set { _wbStateTextTrueBackgroundColor = value; }
        }
        /// <summary>
        /// This array and the two after it are written for every state on every product, so each
        /// needs btNoOfStates entries.
        /// </summary>
        public uint[] GradientTrueCol
        {
            get { return _gradientTrueCol; }
            set { _gradientTrueCol = value; }
        }
        public uint[] OnClickActionTrueCol
        {
            get { return _onClickActionTrueCol; }
            set { _onClickActionTrueCol = value; }
        }
        public uint[] MouseHoverTrueCol
        {
            get { return _MouseHoverTrueCol; }
            set { _MouseHoverTrueCol = value; }
        }

        /// <summary>
        /// pFileStream is read only for its Name, which locates the project file when picture paths
        /// are rewritten. The shape XML itself goes to SavePath, which comes in as a folder and is
        /// turned into that folder plus the file name built from 63 and objectXMLFileExtension.
        /// </summary>
        public override void WriteXML(FileStream pFileStream, String SavePath)
        {
            // The template is found relative to the process's current directory, so a changed
            // working directory breaks the template load below.
            String strWordWizardShapeXMLFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" +
                Convert.ToString(63) + CommonConstants.objectXMLFileExtension;

            SavePath = SavePath + "\\" + Convert.ToString(63) + CommonConstants.objectXMLFileExtension;

            DataTable dtShapeInfo;
            DataTable dtShapeStateInfo;
            DataTable dtShapeTextInfo;
            DataTable dtShapeTextChrInfo;
            DataTable dtShapeLabelInfo;
            DataTable dtShapeLabelChrInfo;
            DataTable dtShapeFrameInfo;

            // An existing save file means xmlWDataSet is expected to already hold these tables
            // from an earlier write, so new rows are appended to them. A table that is missing
            // comes back null from the name lookup.
            if (File.Exists(SavePath))
            {
                dtShapeInfo = xmlWDataSet.Tables["ObjInfo"];
                dtShapeStateInfo = xmlWDataSet.Tables["StateInfo"];
                dtShapeTextInfo = xmlWDataSet.Tables["TxtInfo"];
                dtShapeTextChrInfo = xmlWDataSet.Tables["TxtChrInfo"];
                dtShapeLabelInfo = xmlWDataSet.Tables["LblInfo"];
                dtShapeLabelChrInfo = xmlWDataSet.Tables["LblChrInfo"];
                dtShapeFrameInfo = xmlWDataSet.Tables["FrameInfo"];

            }
            else
            {
                // Tables are dropped before ReadXml so the template loads into an empty DataSet
                // rather than merging into old tables. Clearing each table's rows then keeps any
                // rows that ship in the template out of the output, so only the schema is reused.
                if (xmlWDataSet.Tables.Count > 0)
                {
                    xmlWDataSet.Tables.Clear();
                }
                xmlWDataSet.ReadXml(strWordWizardShapeXMLFile);
                dtShapeInfo = xmlWDataSet.Tables["ObjInfo"];
                dtShapeInfo.Rows.Clear();
                dtShapeStateInfo = xmlWDataSet.Tables["StateInfo"];
                dtShapeStateInfo.Rows.Clear();
                dtShapeTextInfo = xmlWDataSet.Tables["TxtInfo"];
                dtShapeTextInfo.Rows.Clear();
                dtShapeTextChrInfo = xmlWDataSet.Tables["TxtChrInfo"];
                dtShapeTextChrInfo.Rows.Clear();
                dtShapeLabelInfo = xmlWDataSet.Tables["LblInfo"];
                dtShapeLabelInfo.Rows.Clear();
                dtShapeLabelChrInfo = xmlWDataSet.Tables["LblChrInfo"];
                dtShapeLabelChrInfo.Rows.Clear();
                dtShapeFrameInfo = xmlWDataSet.Tables["FrameInfo"];
                dtShapeFrameInfo.Rows.Clear();


            }

            //
            // Write ModelObject Information
            //
            DataRow drShapeInfo = dtShapeInfo.NewRow();
            // One ObjInfo row is written per object. ObjID ties it to every state, text, label and
            // frame row written below.
            drShapeInfo["ObjID"] = ObjectID;

            drShapeInfo["DTgID"] = ShapeDirectAddressTagID;
            drShapeInfo["IDTgID"] = ShapeIdirectAddressTagID;
            // A transparent shape is saved with Border "0" whatever ComProp.btBorder holds.
            if (Transparency)
            {
                drShapeInfo["Border"] = "0";
            }
            else
            { 
                drShapeInfo["Border"] = ComProp.btBorder; 
            }
            drShapeInfo["LblChk"] = ComProp.btLabelCheck;
            drShapeInfo["NoOfStates"] = ComProp.btNoOfStates;
            drShapeInfo["NoOfLang"] = ComProp.sNoOfLang;
            drShapeInfo["LblPos"] = LabelPosition;
            // These counts cover all states together. WriteTaskInfoXML writes the per-state counts
            // separately.
            drShapeInfo["NoOfPrsTsk"] = TaskList4AllStates.sNoOfPressTasks;
            drShapeInfo["NoOfPrsdTsk"] = TaskList4AllStates.sNoOfPressedTasks;
            drShapeInfo["NoOfRelsdTsk"] = TaskList4AllStates.sNoOfReleaseTasks;
            drShapeInfo["Trans"] = Transparency;
            drShapeInfo["TextAlign"] = m_Text_Alignmnet;
            // Fills further columns of this same row, so it has to run before the row is added.
            WriteArrayIndexTagAXML(drShapeInfo);
            dtShapeInfo.Rows.Add(drShapeInfo);

            // Write ShapeStateInfo

            WriteStateInfoXML(pFileStream, dtShapeStateInfo);
            //
            // WriteShapeTextInfo
            WriteTextInfoXML(pFileStream, dtShapeTextInfo);

            //
            //WriteShapeTextChrInfo
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                // Writes one row per state and language pair. For example, 3 states and 2
                // languages give 6 rows with (StateNo, LangId) pairs (0,0), (0,1), (1,0), (1,1),
                // (2,0), (2,1).
                for (int j = 0; j < ComProp.sNoOfLang; j++)
                {
                    DataRow drShapeTextChrInfo = dtShapeTextChrInfo.NewRow();
                    drShapeTextChrInfo["ObjID"] = ObjectID;
                    drShapeTextChrInfo["StateNo"] = i;
                    drShapeTextChrInfo["LangId"] = j;
                    drShapeTextChrInfo["TxtChr"] = CommonConstants.UShortArrayToString(TextChar[i][j]);

                    dtShapeTextChrInfo.Rows.Add(drShapeTextChrInfo);
                }
            }


            //
            //WriteShapeLabelInfo
            //
            WriteLabelInfoXML(pFileStream, dtShapeLabelInfo);

            //
            //WriteShapeLabelChrInfo

            for (int j = 0; j < ComProp.sNoOfLang; j++)
            {
                // Label characters have no state, so the label-character table gets exactly
                // sNoOfLang rows for this object.
                DataRow drShapeLabelChrInfo = dtShapeLabelChrInfo.NewRow();
                drShapeLabelChrInfo["ObjID"] = ObjectID;
                drShapeLabelChrInfo["LangId"] = j;
                drShapeLabelChrInfo["TxtChr"] = CommonConstants.UShortArrayToString(LabelTextChar[j]);
                dtShapeLabelChrInfo.Rows.Add(drShapeLabelChrInfo);
            }



            // Write ShapeFrameInfo
            WriteFrameInfoXML(pFileStream, dtShapeFrameInfo);


            // Writes every table in the DataSet, including rows added for other objects in earlier
            // calls. It runs before the path rewriting below, so the saved ImgNm values come from
            // the paths as they were.
            xmlWDataSet.WriteXml(SavePath);

            // After saving, each state's picture path is rewritten to sit in a folder named after
            // the project file, next to that file.
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                // st is the full path of the project file, the only part of pFileStream used here.
                String st = pFileStream.Name;
                // For example, a picture path C:\a\pic.bmp with project file D:\proj\demo.xyz
                // gives temp "pic.bmp", substr1 "demo" and str "D:\proj". The new path is
                // D:\proj\demo\Picture\pic.bmp, or D:\proj\demo\pic.bmp when the Picture branch
                // below is not taken.
                if ((ButtonStyle[i] == 5) && (TextFileName[i] != null))
                {
                    String temp = TextFileName[i].Substring(TextFileName[i].LastIndexOf("\\") + 1);
                    // A bare file name with no backslash is left unchanged.
                    if (TextFileName[i].Contains("\\"))
                    {
                        String substr = st.Substring(st.LastIndexOf("\\") + 1);
                        FileInfo finfo = new FileInfo(substr);
                        String substr1 = substr.Remove(substr.LastIndexOf(finfo.Extension));

                        FileInfo inf = new FileInfo(st);

                        string str = inf.Directory.ToString();

                        // When the project file is the Dwnl or ___Sim___ project, the paths are
                        // left untouched.
                        if ((inf.Name != "Dwnl" + CommonConstants.ProjectExtension) && (inf.Name != "___Sim___" + CommonConstants.ProjectExtension))
                        {
                            // Color-reverse and two-color products keep these pictures in a
                            // Picture subfolder of the project-named folder.
                            if (CommonConstants.ProductDataInfo.IsColorReverse || CommonConstants.IsProductSupports2Color (CommonConstants.ProductDataInfo.iProductID))
                            {
                                if (!TextFileName[i].Contains("_T" ))
                                {
                                TextFileName[i] = str + "\\" + substr1 + "\\Picture\\" + temp;

                                }
                                else
                                {
                                    TextFileName[i] = str + "\\" + substr1 + "\\Picture\\" + temp;
                                }
                            }
                            else
                            {
                                TextFileName[i] = str + "\\" + substr1 + "\\" + temp;
                            }
                        }
                    }
                }
            
                // Styles 4 and 6 take their picture from TextPicFileName. Its path is rewritten
                // into the project-named folder itself, with no Picture subfolder.
                if (((ButtonStyle[i] == 4) || (ButtonStyle[i] == 6)) && (TextPicFileName[i] != null))
                {
                    String temp = TextPicFileName[i].Substring(TextPicFileName[i].LastIndexOf("\\") + 1);
                    if (TextPicFileName[i].Contains("\\"))
                    {
                        String substr = st.Substring(st.LastIndexOf("\\") + 1);
                        FileInfo finfo = new FileInfo(substr);
                        String substr1 = substr.Remove(substr.LastIndexOf(finfo.Extension));

                        FileInfo inf = new FileInfo(st);

                        string str = inf.Directory.ToString();

                        if ((inf.Name != "Dwnl" + CommonConstants.ProjectExtension) && (inf.Name != "___Sim___" + CommonConstants.ProjectExtension))
                        {
                            TextPicFileName[i] = str + "\\" + substr1 + "\\" + temp;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds one StateInfo row per state, holding the state's limits, style, colours and picture
        /// name. The limit, style and colour arrays must each have btNoOfStates entries.
        /// </summary>
        void WriteStateInfoXML(FileStream fp, DataTable ShapeStateInfo)
        {
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                DataRow drShapeStateInfo = ShapeStateInfo.NewRow();
                drShapeStateInfo["ObjID"] = ObjectID;
                //
                // lower limit high limit
                drShapeStateInfo["LoLmt"] = LowLimit[i];
                drShapeStateInfo["HiLmt"] = HighLimit[i];
                drShapeStateInfo["BtnStyle"] = ButtonStyle[i];

                // QT products store the 32-bit true background colour. Other products store the
                // palette byte from TextBGColor.
                if (CommonConstants.IsProductSupportQTProduct (CommonConstants.ProductDataInfo.iProductID))
                    drShapeStateInfo["TxtBGColr"] = StateTextTrueBackgroundColor[i];
                else
                    drShapeStateInfo["TxtBGColr"] = TextBGColor[i];

                // The three check flags and their true colours are written on every product,
                // whatever the colour branch above chose.
                drShapeStateInfo["Gradient"] = GradientCheck[i];
                drShapeStateInfo["OnClickAction"] = OnActionClickCheck[i];
                drShapeStateInfo["MouseHover"] = MouseHoverCheck[i];
                drShapeStateInfo["GradientCol"] = GradientTrueCol[i];
                drShapeStateInfo["OnClickActionCol"] = OnClickActionTrueCol[i];
                drShapeStateInfo["MouseHoverCol"] = MouseHoverTrueCol[i];
                
                FileInfo inf;
                // Only the file name is saved, never the folder, so the path used for the picture
                // must be valid here. A picture style with no picture chosen (null) is stored with
                // an empty name.
                if (((ButtonStyle[i] == 4)||(ButtonStyle[i] == 6)) && (_wwPicFileName[i] != null))
                {
                    inf = new FileInfo(_wwPicFileName[i]);
                    drShapeStateInfo["ImgNm"] = inf.Name;
                
            }
                else if (((ButtonStyle[i] == 5) || (ButtonStyle[i] == 7)) && (_wwFileName[i] != null))
                 {
                     
                     inf = new FileInfo(_wwFileName[i]);

                     // For picture styles 5 and 7, the XML-specific file name is used when it is
                     // set and the product supports two colors. Otherwise the name comes from
                     // _wwFileName.
                     if ((_wwFileNameXML[i] != null) && CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier))
                         inf = new FileInfo(_wwFileNameXML[i]);
                     
                        drShapeStateInfo["ImgNm"] = inf.Name;
                 }
                else
                     drShapeStateInfo["ImgNm"] = "";
                 
                        // The row is added for every state, whichever picture branch ran.
                        ShapeStateInfo.Rows.Add(drShapeStateInfo);
            }
        }
        /// <summary>
        /// Adds one TxtInfo row per state, holding its check flag, colours, face name and font size
        /// and style.
        /// </summary>
        void WriteTextInfoXML(FileStream fp, DataTable ShapeTextInfo)
        {
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                DataRow drShapeTextInfo = ShapeTextInfo.NewRow();
                Byte btByteVar;
                       
                        drShapeTextInfo["ObjID"] = ObjectID;
                        drShapeTextInfo["TxtChk"] = TextCheck[i];
                
                // Mirrors WriteStateInfoXML's colour choice: true colours on QT products, palette
                // bytes converted with Convert.ToByte elsewhere.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                {
                    drShapeTextInfo["TxtColr"] = StateTextTrueColor[i];
                    drShapeTextInfo["TxtBGColr"] = StateTextTrueBackgroundColor[i];

                }
                else
                {
                    btByteVar = TextColor[i];
                    drShapeTextInfo["TxtColr"] = Convert.ToByte(btByteVar);
                    drShapeTextInfo["TxtBGColr"] = Convert.ToByte(TextBGColor[i]);
                }
                
                // The default is stored back into the shape, so later writes and reads see "Arial"
                // for this state.
                if (TextCharOfFaceName[i] == null)
                {
                    TextCharOfFaceName[i] = new short[5];
                    CommonConstants.StringToShortArray("Arial", TextCharOfFaceName[i]);
                }
                drShapeTextInfo["TxtChrOfFaceNm"] = CommonConstants.ShortArrayToString(TextCharOfFaceName[i]);
                
                // The replacement font is stored back into the array, so this state writes size 8
                // from now on.
                if (TextMappedFont[i] == null)
                    TextMappedFont[i] = new System.Drawing.Font("Arial", 8, FontStyle.Regular);

                drShapeTextInfo["TxtFntSz"] = TextMappedFont[i].Size;
                // The FontStyle flags are written as their integer text. For example, Bold (1)
                // combined with Italic (2) is written as "3".
                drShapeTextInfo["TxtFntStyle"] = (Convert.ToInt32(TextMappedFont[i].Style)).ToString();
                ShapeTextInfo.Rows.Add(drShapeTextInfo);
            }

        }
        /// <summary>
        /// Writes a single LblInfo row per object, since the label is not per state.
        /// LabelTextMappedFont and LabelCharOfFaceName are read directly with no default, so both
        /// must be set before writing.
        /// </summary>
        void WriteLabelInfoXML(FileStream fp, DataTable ShapeLabelInfo)
        {
            DataRow drShapeLabelInfo = ShapeLabelInfo.NewRow();

            //
            // Shape information
            //
            drShapeLabelInfo["ObjID"] = ObjectID;
            drShapeLabelInfo["LblTxtColr"] = LabelTextColor;
            drShapeLabelInfo["LblBGColr"] = LabelBGColor;
            drShapeLabelInfo["LblFntFaceNm"] = CommonConstants.ShortArrayToString(LabelCharOfFaceName);
            drShapeLabelInfo["LblFntSz"] = LabelTextMappedFont.Size;
            drShapeLabelInfo["LblFntStyle"] = (Convert.ToInt32(LabelTextMappedFont.Style)).ToString();
            drShapeLabelInfo["ALtoShw"] = ALtoShow;
            drShapeLabelInfo["ALtoEdit"] = ALtoEdit;
            drShapeLabelInfo["CurrState"] = CurrState;
            // This holds the low byte of LanguageIndex as copied by its setter.
            drShapeLabelInfo["IndxSimLang"] = IndexSimLang;
            ShapeLabelInfo.Rows.Add(drShapeLabelInfo);
        }
        /// <summary>
        /// Adds one FrameInfo row per state. Its BtnStyle is the converted 3D border style, which
        /// is a different value from the ButtonStyle written to StateInfo.
        /// </summary>
        void WriteFrameInfoXML(FileStream fp, DataTable ShapeFrameInfo)
        {
            Byte btByteVar;
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                DataRow drShapeFrameInfo = ShapeFrameInfo.NewRow();

                drShapeFrameInfo["ObjID"] = ObjectID;
                btByteVar = GetButtonStyleByte(_wwBorder3DStyle[i]);
                drShapeFrameInfo["BtnStyle"] = btByteVar;

                // Every frame and colour array read here needs btNoOfStates entries.
                drShapeFrameInfo["TxtFrmAlignVal"] = TextFrameAllignmentValue[i];
                drShapeFrameInfo["FrmWidth"] = FrameWidth[i];
                drShapeFrameInfo["TxtBRColr"] = TextBottamRightcolor[i];
                drShapeFrameInfo["TxtTLColr"] = TextTopLeftColor[i];
                drShapeFrameInfo["TxtBLColr"] = TextBottamLeftColor[i];
                drShapeFrameInfo["TxtTRColr"] = TextTopRightColor[i];
                drShapeFrameInfo["BrdrColr"] = BorderColor[i];
                ShapeFrameInfo.Rows.Add(drShapeFrameInfo);
            }
        }

        /// <summary>
        /// SetTaskSize runs even for WORDLAMP shapes, which then return without writing any task
        /// rows.
        /// </summary>
        public override void WriteTaskInfoXML(FileStream fp, String screenSpecificDir, DataSet screenObjectTask)
        {
            SetTaskSize();
            if (_shapeID == DrawingObjects.WORDLAMP)
            {
                return;
            }

            DataTable dtObjTask;
            DataTable dtTask;
            String refTaskTableName = "Keys";
            // mainFile is the template in the working directory's template folder. subFile is the
            // per-screen copy that collects the tasks of every object on the screen.
            String mainFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.objectTaskFile;
            String subFile = screenSpecificDir + "\\" + CommonConstants.objectTaskFile;
            // An existing subFile means screenObjectTask is expected to already hold its tables.
            // Otherwise the template is read into screenObjectTask without first dropping its
            // tables, and the Keys, Press, Pressed and Released rows are emptied.
            if (File.Exists(subFile))
            {
                dtObjTask = screenObjectTask.Tables[refTaskTableName];
            }
            else
            {
                screenObjectTask.ReadXml(mainFile);
                dtObjTask = screenObjectTask.Tables[refTaskTableName];
                dtObjTask.Rows.Clear();
                dtTask = screenObjectTask.Tables["Press"];
                dtTask.Rows.Clear();
                dtTask = screenObjectTask.Tables["Pressed"];
                dtTask.Rows.Clear();
                dtTask = screenObjectTask.Tables["Released"];
                dtTask.Rows.Clear();
            }

            // Writes one Keys row per state, and refTaskTableName is reused below. dtObjTask was
            // fetched while it still read "Keys", so reassigning the name in later passes does not
            // change which table receives these rows.
            for (int i = 0; i < ComProp.btNoOfStates; i++)
            {
                DataRow drObjTask = dtObjTask.NewRow();
                drObjTask["ObjId"] = ObjectID;
                drObjTask["NoOfPrsTsk"] = TaskList4EachState[i].sNoOfPressTasks;
                drObjTask["NoOfPrsdTsk"] = TaskList4EachState[i].sNoOfPressedTasks;
                drObjTask["NoOfRelsdTsk"] = TaskList4EachState[i].sNoOfReleaseTasks;
                drObjTask["TlPrsTsks"] = TaskList4EachState[i].sTotalPressTasks;
                drObjTask["TlPrsdTsks"] = TaskList4EachState[i].sTotalPressedTasks;
                drObjTask["TlRelsdTsks"] = TaskList4EachState[i].sTotalReleaseTasks;
                drObjTask["LoLmt"] = TaskList4EachState[i].usLowLimit;
                drObjTask["HiLmt"] = TaskList4EachState[i].usHighLimit;
                drObjTask["StateNo"] = Convert.ToByte(i);
                // Both columns are always written as -1 for this shape.
                drObjTask["ShapeTchActnTg"] = -1;
                drObjTask["ShwHideEnblTskBit"] = -1;

                dtObjTask.Rows.Add(drObjTask);

                // TaskManager's object and state are set before each call so WriteTaskXML can tag
                // its rows. For example, state 2 with 3 press tasks copies _wwPressTaskID[2] into
                // a list and writes to the "Press" table.
                if (TaskList4EachState[i].sNoOfPressTasks > 0)
                {
                    List<int> keyIdList = new List<int>(_wwPressTaskID[i]);
                    refTaskTableName = "Press";
                    TaskManager.TaskShapeObjectId = ObjectID;
                    TaskManager.TaskStateNumber = i;
                    TaskManager.WriteTaskXML(fp, screenObjectTask, keyIdList, refTaskTableName, screenSpecificDir);
                }

                if (TaskList4EachState[i].sNoOfPressedTasks > 0)
                {
                    List<int> keyIdList = new List<int>(_wwPressedTaskID[i]);
                    refTaskTableName = "Pressed";
                    TaskManager.TaskShapeObjectId = ObjectID;
                    TaskManager.TaskStateNumber = i;
                    TaskManager.WriteTaskXML(fp, screenObjectTask, keyIdList, refTaskTableName, screenSpecificDir);
                }

                if (TaskList4EachState[i].sNoOfReleaseTasks > 0)
                {
                    List<int> keyIdList = new List<int>(_wwReleaseTaskID[i]);
                    refTaskTableName = "Released";
                    TaskManager.TaskShapeObjectId = ObjectID;
                    TaskManager.TaskStateNumber = i;
                    TaskManager.WriteTaskXML(fp, screenObjectTask, keyIdList, refTaskTableName, screenSpecificDir);
                }
            }

            // Saves the whole task DataSet, including rows from other objects, only after every
            // state has been added.
            screenObjectTask.WriteXml(subFile);
        }
    }
}
