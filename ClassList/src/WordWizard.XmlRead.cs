/*
 * Rebuilds a word button or word lamp shape from XML project data. Both ReadXML overloads pick
 * this object's rows out of seven tables by ObjID and fill per-state arrays sized by NoOfStates,
 * per-language text sized by NoOfLang, then label and frame data; one overload loads the XML file
 * itself, the other takes a DataSet already loaded and also reads array-index tag data and text
 * alignment. ReadTaskInfoXML then reads each state's press, pressed and release task IDs, sizing
 * its arrays from ComProp.btNoOfStates, which ReadXML assigns.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class WordWizard : Rectangular
    {
        #region XML for Object

        /// <summary>
        /// Only the Name of pFileStream is used, to locate this screen's image folder; the table
        /// data comes from parsing pFilePath into a fresh DataSet on every call. Each state loop
        /// below advances stateIndex once per matching row, so an object must have no more
        /// StateInfo, TxtInfo or FrameInfo rows than its NoOfStates, or the array writes go out of
        /// range.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            string xmlDirNames = "";
            // Drops the last extension from the stream's file name to get the folder that holds
            // this screen's images, e.g. "C:\proj\Screen1.xml" becomes "C:\proj\Screen1"; a name
            // with no dot gives LastIndexOf of -1 and Remove throws ArgumentOutOfRangeException.
            string XmldirName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf("."));

            // Widens the stored bottom-right corner by one pixel. Two-colour products always add 1
            // to X, and add 1 to Y unless the object type is 63 and the project was saved at the
            // current version. Example: type 63 read from an older project gets X+1 and Y+1, while
            // the same type at the current version gets only X+1. Other products add 1 to Y only.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier)) // 2 color matrix products
            {
                _shapeBR.X += 1;
                if (_shapeEV3Shape._ObjectType == 63)
                {
                    if (CommonConstants.ProjectReadVersion < CommonConstants.ProjectCurrentVersion)
                    {
                        _shapeBR.Y += 1;
                    }
                }
                else
                {
                    _shapeBR.Y += 1;
                }
            }
            else
            {
                _shapeBR.Y += 1;
            }

            // Object type 64 becomes a WORDLAMP and every other type a WORDBUTTON.
            if (_shapeEV3Shape._ObjectType == 64)
                _shapeID = DrawingObjects.WORDLAMP;
            else
                _shapeID = DrawingObjects.WORDBUTTON;

            DataSet wwDataSet = new DataSet();
            wwDataSet.ReadXml(pFilePath);         
           
            // The indexer returns null for a table name missing from the file, so a missing table
            // makes its Select call below throw NullReferenceException.
            DataTable wwObjInfo = wwDataSet.Tables["ObjInfo"];
            DataTable wwStateInfo = wwDataSet.Tables["StateInfo"];
            DataTable wwTextInfo = wwDataSet.Tables["TxtInfo"];
            DataTable wwTextChrInfo = wwDataSet.Tables["TxtChrInfo"];
            DataTable wwLblInfo = wwDataSet.Tables["LblInfo"];
            DataTable wwLblChrInfo = wwDataSet.Tables["LblChrInfo"];
            DataTable wwFrameInfo = wwDataSet.Tables["FrameInfo"];

            int stateIndex = 0;

            // If several ObjInfo rows match, each is applied in turn and the last one's values
            // remain.
            DataRow[] ObjInfo = wwObjInfo.Select("ObjID='" + pObjID + "'");

            CommonProperties wwComProp = new CommonProperties();
            CommonConstants.TaskListInfo4AS wwTL4AS = new CommonConstants.TaskListInfo4AS();

            foreach (DataRow objr in ObjInfo)
            {
                // Convert.ToByte throws OverflowException for values above 255, so the state
                // count, language count and the other byte fields must fit in 0 to 255, even
                // though sNoOfLang is declared as a short.
                ObjectID = Convert.ToUInt32(objr["ObjID"]);
                ShapeDirectAddressTagID = Convert.ToInt32(objr["DTgID"]);
                ShapeIdirectAddressTagID = Convert.ToInt32(objr["IDTgID"]);

                wwComProp.btBorder = Convert.ToByte(objr["Border"]);
                wwComProp.btLabelCheck = Convert.ToByte(objr["LblChk"]);
                wwComProp.btNoOfStates = Convert.ToByte(objr["NoOfStates"]);
                wwComProp.sNoOfLang = Convert.ToByte(objr["NoOfLang"]);
                LabelPosition = Convert.ToByte(objr["LblPos"]);

                wwTL4AS.sNoOfPressTasks = Convert.ToInt16(objr["NoOfPrsTsk"]);
                wwTL4AS.sNoOfPressedTasks = Convert.ToInt16(objr["NoOfPrsdTsk"]);
                wwTL4AS.sNoOfReleaseTasks = Convert.ToInt16(objr["NoOfRelsdTsk"]);
                // Trans is optional; when the column is absent _wwTransparency keeps the value it
                // had before this call.
                if (wwDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                    _wwTransparency = Convert.ToBoolean(objr["Trans"]);
            }

            ComProp = wwComProp;
            TaskList4AllStates = wwTL4AS;
            // Reallocating discards values from any earlier load. With NoOfStates of 0 the arrays
            // are empty, and any StateInfo row for the object then throws
            // IndexOutOfRangeException.
            _wwLowLimit = new ushort[ComProp.btNoOfStates];
            _wwHighLimit = new ushort[ComProp.btNoOfStates];
            _wwBtnStyle = new byte[ComProp.btNoOfStates];
            _wwTextBGColor = new byte[ComProp.btNoOfStates];
            _wbStateTextTrueBackgroundColor = new uint[ComProp.btNoOfStates];

            DataRow[] StateInfo = wwStateInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow stater in StateInfo)
            {               
                _wwLowLimit[stateIndex] = Convert.ToUInt16(stater["LoLmt"]);
                _wwHighLimit[stateIndex] = Convert.ToUInt16(stater["HiLmt"]);
                _wwBtnStyle[stateIndex] = Convert.ToByte(stater["BtnStyle"]);
                // QT products keep the state background colour as a 32-bit value; others keep it
                // in a byte, where a value above 255 throws OverflowException.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    _wbStateTextTrueBackgroundColor[stateIndex] = Convert.ToUInt32(stater["TxtBGColr"]);
                else
                    _wwTextBGColor[stateIndex] = Convert.ToByte(stater["TxtBGColr"]);

                // The following columns are optional; a missing column leaves that state's entry
                // unchanged.
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("Gradient"))
                    _wwGradientCheck[stateIndex] = Convert.ToBoolean(stater["Gradient"]);
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("OnClickAction"))
                    _wwOnClickActionCheck[stateIndex] = Convert.ToString(stater["OnClickAction"]);
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("MouseHover"))
                    _wwMouseHoverCheck[stateIndex] = Convert.ToBoolean(stater["MouseHover"]);
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("GradientCol"))
                    _gradientTrueCol[stateIndex] = Convert.ToUInt32(stater["GradientCol"]);
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("OnClickActionCol"))
                    _onClickActionTrueCol[stateIndex] = Convert.ToUInt32(stater["OnClickActionCol"]);
                if (wwDataSet.Tables["StateInfo"].Columns.Contains("MouseHoverCol"))
                    _MouseHoverTrueCol[stateIndex] = Convert.ToUInt32(stater["MouseHoverCol"]);
                
                // Styles 4 and 6 send the image name to _wwPicFileName, and styles 5 and 7 to
                // _wwFileName; other styles ignore ImgNm. A name containing a backslash is cut
                // down to its file name and re-rooted under the screen folder, e.g.
                // "D:\old\pic.bmp" with stream "C:\proj\Screen1.xml" gives
                // "C:\proj\Screen1\pic.bmp".
                if ((ButtonStyle[stateIndex] == 4) || (ButtonStyle[stateIndex] == 6))
                {
                    xmlDirNames = stater["ImgNm"].ToString();
                    if (xmlDirNames.Contains("\\"))
                    {
                        FileInfo fileInfo = new FileInfo(xmlDirNames);
                        xmlDirNames = fileInfo.Name;
                    }
                    _wwPicFileName[stateIndex] = XmldirName + "\\" + xmlDirNames;
                }
                else if ((ButtonStyle[stateIndex] == 5) || (ButtonStyle[stateIndex] == 7))
                {
                    xmlDirNames = stater["ImgNm"].ToString();
                    if (xmlDirNames.Contains("\\"))
                    {
                        FileInfo fileInfo = new FileInfo(xmlDirNames);
                        xmlDirNames = fileInfo.Name;
                    }
                    _wwFileName[stateIndex] = XmldirName + "\\" + xmlDirNames;
                }

                stateIndex++;
            }

            // stateIndex here is the position of the row among this object's TxtInfo rows, and it
            // is also used as StateNo in the TxtChrInfo filter. The TxtInfo rows must therefore
            // come in state order for the text to match the right state.
            _wwTextCol = new byte[ComProp.btNoOfStates];
            _wwTextCheck = new bool[ComProp.btNoOfStates];
            _wwTextMappedFont = new Font[ComProp.btNoOfStates];
            _wwTextCharOfFaceName = new short[ComProp.btNoOfStates][];
            TextFont = new CommonConstants.FontInfo[ComProp.btNoOfStates];
            DataRow[] TextInfo = wwTextInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow textr in TextInfo)
            {
                _wwTextCheck[stateIndex] = Convert.ToBoolean(textr["TxtChk"]);
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    _wbStateTextTrueColor[stateIndex] = Convert.ToUInt32(textr["TxtColr"]);
                    _wbStateTextTrueBackgroundColor[stateIndex] = Convert.ToUInt32(textr["TxtBGColr"]);
                }
                else
                {
                    _wwTextCol[stateIndex] = Convert.ToByte(textr["TxtColr"]);

                    _wwTextBGColor[stateIndex] = Convert.ToByte(textr["TxtBGColr"]);
                }
                // The face name's characters go into a short array of exactly the string's length
                // via StringToShortArray. The same string is also used below as the family name
                // for the GDI+ Font.
                _wwTextCharOfFaceName[stateIndex] = new short[textr["TxtChrOfFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(textr["TxtChrOfFaceNm"].ToString(), _wwTextCharOfFaceName[stateIndex]);

                float _fntSize = Convert.ToSingle(textr["TxtFntSz"]);
                Int32 _fntStyle = Convert.ToInt32(textr["TxtFntStyle"]);
                // Font throws ArgumentException when the size is zero, negative, infinite or NaN.
                // The style integer is cast directly to the FontStyle flags.
                _wwTextMappedFont[stateIndex] = new Font(textr["TxtChrOfFaceNm"].ToString(), _fntSize, (FontStyle)_fntStyle);

                // One text per state and language. When no TxtChrInfo row matches, that slot keeps
                // its prior content, and when several match, the last one wins. The stored length
                // is a byte, so a text longer than 255 characters throws OverflowException.
                for (int lan = 0; lan < ComProp.sNoOfLang; lan++)
                {
                    DataRow[] TextChrInfo = wwTextChrInfo.Select("ObjID='" + pObjID + "' and StateNo ='" + stateIndex + "' and LangId='" + lan + "'");
                    foreach (DataRow textChrr in TextChrInfo)
                    {
                        _wwTextChar[stateIndex][lan] = new ushort[textChrr["TxtChr"].ToString().Length];
                        CommonConstants.StringToUShortArray(textChrr["TxtChr"].ToString(), _wwTextChar[stateIndex][lan]);

                        _wwTextLength[stateIndex, lan] = Convert.ToByte(textChrr["TxtChr"].ToString().Length);
                    }
                }

                stateIndex++;
            }

            // Label data are single values for the whole object, not per state, so when several
            // LblInfo rows match, the last row's values remain.
            DataRow[] LblInfo = wwLblInfo.Select("ObjID='" + pObjID + "'");
            foreach (DataRow lblr in LblInfo)
            {
                LabelTextColor = Convert.ToByte(lblr["LblTxtColr"]);
                LabelBGColor = Convert.ToByte(lblr["LblBGColr"]);

                LabelCharOfFaceName = new short[lblr["LblFntFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(lblr["LblFntFaceNm"].ToString(), LabelCharOfFaceName);
                float lblSize = Convert.ToSingle(lblr["LblFntSz"]);
                Int32 lblStyle = Convert.ToInt32(lblr["LblFntStyle"]);
                LabelTextMappedFont = new Font(lblr["LblFntFaceNm"].ToString(), lblSize, (FontStyle)lblStyle);

                ALtoShow = Convert.ToByte(lblr["ALtoShw"]);
                ALtoEdit = Convert.ToByte(lblr["ALtoEdit"]);
                CurrState = Convert.ToByte(lblr["CurrState"]);
                IndexSimLang = Convert.ToByte(lblr["IndxSimLang"]);

                // Label text is filtered by object and language only, giving one label string per
                // language that is shared by all states.
                for (int lan = 0; lan < ComProp.sNoOfLang; lan++)
                {
                    DataRow[] LblChrInfo = wwLblChrInfo.Select("ObjID='" + pObjID + "' and LangId='" + lan + "'");
                    foreach (DataRow lblChrr in LblChrInfo)
                    {
                        LabelTextChar[lan] = new ushort[lblChrr["TxtChr"].ToString().Length];
                        CommonConstants.StringToUShortArray(lblChrr["TxtChr"].ToString(), LabelTextChar[lan]);
                        LabelTextLength[lan] = Convert.ToByte(lblChrr["TxtChr"].ToString().Length);
                    }
                }
            }

            // Frame and border arrays are reallocated per state before the FrameInfo rows for this
            // object are applied by position.
            _wwBorder3DStyle = new RectBorderStyle[_wwComProp.btNoOfStates];
            TextFrameAllignmentValue = new byte[ComProp.btNoOfStates];
            _wwFrameWidth = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamRightColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopRightColor = new byte[_wwComProp.btNoOfStates];
            _wwBorderColor = new byte[_wwComProp.btNoOfStates];
            _wwFrameAllignment = new FrameAlignment[_wwComProp.btNoOfStates];
            DataRow[] FrameInfo = wwFrameInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow framer in FrameInfo)
            {               
                // GetButtonStyle converts the stored BtnStyle byte into the RectBorderStyle kept
                // for this state.
                _wwBorder3DStyle[stateIndex] = GetButtonStyle(Convert.ToByte(framer["BtnStyle"]));
                TextFrameAllignmentValue[stateIndex] = Convert.ToByte(framer["TxtFrmAlignVal"]);
                FrameWidth[stateIndex] = Convert.ToByte(framer["FrmWidth"]);
                TextBottamRightcolor[stateIndex] = Convert.ToByte(framer["TxtBRColr"]);
                TextTopLeftColor[stateIndex] = Convert.ToByte(framer["TxtTLColr"]);
                TextBottamLeftColor[stateIndex] = Convert.ToByte(framer["TxtBLColr"]);
                TextTopRightColor[stateIndex] = Convert.ToByte(framer["TxtTRColr"]);
                BorderColor[stateIndex] = Convert.ToByte(framer["BrdrColr"]);

                stateIndex++;
            }

            // Deleting Datasets...
            wwObjInfo.Dispose();
            // All tables and the DataSet were created inside this method, so they are released
            // before it returns.
            wwStateInfo.Dispose();
            wwTextInfo.Dispose();
            wwTextChrInfo.Dispose();
            wwLblInfo.Dispose();
            wwLblChrInfo.Dispose();
            wwFrameInfo.Dispose();
            wwDataSet.Dispose();

            _wwConvertToLogFont = false;
        }
        /// <summary>
        /// Works like the file-based overload, but reads from a DataSet the caller has already
        /// loaded. It also passes the tag IDs to SetOldArrayIndexdata, reads array-index tag data
        /// and TextAlign, resets the optional per-state arrays, and parses font styles as UInt16.
        /// It disposes xmlDataSet at the end, so the caller should not use that DataSet afterwards.
        /// </summary>
        public override void ReadXML(FileStream pFileStream, DataSet xmlDataSet, string pFilePath, int pObjID)
        {
            string xmlDirNames = "";
            // Same folder derivation as the other overload: the stream name minus its last
            // extension, which throws if the name has no dot.
            string XmldirName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf("."));

            // Same bottom-right adjustment as the other overload: X grows by one on two-colour
            // products, and Y grows by one except for type 63 saved at the current project
            // version.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductIdentifier)) // 2 color matrix products
            {
                _shapeBR.X += 1;
                if (_shapeEV3Shape._ObjectType == 63)
                {
                    if (CommonConstants.ProjectReadVersion < CommonConstants.ProjectCurrentVersion)
                    {
                        _shapeBR.Y += 1;
                    }
                }
                else
                {
                    _shapeBR.Y += 1;
                }
            }
            else
            {
                _shapeBR.Y += 1;
            }

            if (_shapeEV3Shape._ObjectType == 64)
                _shapeID = DrawingObjects.WORDLAMP;
            else
                _shapeID = DrawingObjects.WORDBUTTON;

            DataTable wwObjInfo = xmlDataSet.Tables["ObjInfo"];
            DataTable wwStateInfo = xmlDataSet.Tables["StateInfo"];
            DataTable wwTextInfo = xmlDataSet.Tables["TxtInfo"];
            DataTable wwTextChrInfo = xmlDataSet.Tables["TxtChrInfo"];
            DataTable wwLblInfo = xmlDataSet.Tables["LblInfo"];
            DataTable wwLblChrInfo = xmlDataSet.Tables["LblChrInfo"];
            DataTable wwFrameInfo = xmlDataSet.Tables["FrameInfo"];

            int stateIndex = 0;

            // Rows are matched by ObjID, and the last matching ObjInfo row determines the final
            // values.
            DataRow[] ObjInfo = wwObjInfo.Select("ObjID='" + pObjID + "'");

            CommonProperties wwComProp = new CommonProperties();
            CommonConstants.TaskListInfo4AS wwTL4AS = new CommonConstants.TaskListInfo4AS();

            foreach (DataRow objr in ObjInfo)
            {
                ObjectID = Convert.ToUInt32(objr["ObjID"]);
                ShapeDirectAddressTagID = Convert.ToInt32(objr["DTgID"]);
                ShapeIdirectAddressTagID = Convert.ToInt32(objr["IDTgID"]);

                // Called right after both tag IDs are read, with true for the direct tag and false
                // for the indirect tag.
                SetOldArrayIndexdata(ShapeDirectAddressTagID, true);
                SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);

                wwComProp.btBorder = Convert.ToByte(objr["Border"]);
                wwComProp.btLabelCheck = Convert.ToByte(objr["LblChk"]);
                wwComProp.btNoOfStates = Convert.ToByte(objr["NoOfStates"]);
                wwComProp.sNoOfLang = Convert.ToByte(objr["NoOfLang"]);
                LabelPosition = Convert.ToByte(objr["LblPos"]);

                wwTL4AS.sNoOfPressTasks = Convert.ToInt16(objr["NoOfPrsTsk"]);
                wwTL4AS.sNoOfPressedTasks = Convert.ToInt16(objr["NoOfPrsdTsk"]);
                wwTL4AS.sNoOfReleaseTasks = Convert.ToInt16(objr["NoOfRelsdTsk"]);
                // Receives the current row together with the table name and the whole DataSet, so
                // it can read any array-index tag columns of this ObjInfo row.
                ReadArrayIndexTagAXML(objr, "ObjInfo", xmlDataSet);
                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                    _wwTransparency = Convert.ToBoolean(objr["Trans"]);
                // Unlike Trans, which keeps its previous value when the column is absent, a
                // missing TextAlign column resets the alignment to 0.
                if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TextAlign"))
                    m_Text_Alignmnet = Convert.ToByte(objr["TextAlign"]);
                else
                    m_Text_Alignmnet = 0;

            }

            ComProp = wwComProp;
            TaskList4AllStates = wwTL4AS;
            _wwLowLimit = new ushort[ComProp.btNoOfStates];
            _wwHighLimit = new ushort[ComProp.btNoOfStates];
            _wwBtnStyle = new byte[ComProp.btNoOfStates];
            _wbStateTextTrueBackgroundColor = new uint[ComProp.btNoOfStates];
            _wwTextBGColor = new byte[ComProp.btNoOfStates];

            // Allocating these optional-column arrays before the loop means a state whose column
            // is absent gets false, null or 0 rather than a value from an earlier load, and the
            // writes below have arrays of the right length.
            _wwGradientCheck = new bool[ComProp.btNoOfStates];
            _wwOnClickActionCheck = new string[ComProp.btNoOfStates];
            _wwMouseHoverCheck = new bool[ComProp.btNoOfStates];
            _wwGraditentColor = new byte[ComProp.btNoOfStates];
            _wwOnClickActionColor = new byte[ComProp.btNoOfStates];
            _wwMouseHoverColor = new byte[ComProp.btNoOfStates];
            _gradientTrueCol = new uint[ComProp.btNoOfStates];
            _onClickActionTrueCol = new uint[ComProp.btNoOfStates];
            _MouseHoverTrueCol = new uint[ComProp.btNoOfStates];

            DataRow[] StateInfo = wwStateInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow stater in StateInfo)
            {
                _wwLowLimit[stateIndex] = Convert.ToUInt16(stater["LoLmt"]);
                _wwHighLimit[stateIndex] = Convert.ToUInt16(stater["HiLmt"]);
                _wwBtnStyle[stateIndex] = Convert.ToByte(stater["BtnStyle"]);
                // As in the other overload, QT products keep a 32-bit background colour and others
                // a byte that must not exceed 255.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    _wbStateTextTrueBackgroundColor[stateIndex] = Convert.ToUInt32(stater["TxtBGColr"]);
                else
                    _wwTextBGColor[stateIndex] = Convert.ToByte(stater["TxtBGColr"]);

                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("Gradient"))
                    _wwGradientCheck[stateIndex] = Convert.ToBoolean(stater["Gradient"]);
                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("OnClickAction"))
                    _wwOnClickActionCheck[stateIndex] = Convert.ToString(stater["OnClickAction"]);
                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("MouseHover"))
                    _wwMouseHoverCheck[stateIndex] = Convert.ToBoolean(stater["MouseHover"]);
                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("GradientCol"))
                    _gradientTrueCol[stateIndex] = Convert.ToUInt32(stater["GradientCol"]);
                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("OnClickActionCol"))
                    _onClickActionTrueCol[stateIndex] = Convert.ToUInt32(stater["OnClickActionCol"]);
                if (xmlDataSet.Tables["StateInfo"].Columns.Contains("MouseHoverCol"))
                    _MouseHoverTrueCol[stateIndex] = Convert.ToUInt32(stater["MouseHoverCol"]);

                // Image names for styles 4 and 6 go to _wwPicFileName, and for 5 and 7 to
                // _wwFileName; each is cut to its file name and placed under the screen folder.
                if ((ButtonStyle[stateIndex] == 4) || (ButtonStyle[stateIndex] == 6))
                {
                    xmlDirNames = stater["ImgNm"].ToString();
                    if (xmlDirNames.Contains("\\"))
                    {
                        FileInfo fileInfo = new FileInfo(xmlDirNames);
                        xmlDirNames = fileInfo.Name;
                    }
                    _wwPicFileName[stateIndex] = XmldirName + "\\" + xmlDirNames;
                }
                else if ((ButtonStyle[stateIndex] == 5) || (ButtonStyle[stateIndex] == 7))
                {
                    xmlDirNames = stater["ImgNm"].ToString();
                    if (xmlDirNames.Contains("\\"))
                    {
                        FileInfo fileInfo = new FileInfo(xmlDirNames);
                        xmlDirNames = fileInfo.Name;
                    }
                    _wwFileName[stateIndex] = XmldirName + "\\" + xmlDirNames;
                }

                stateIndex++;
            }

            // Both true-colour arrays are reallocated here, so for QT products the background
            // colour kept for each state is the one read from TxtInfo, and states without a
            // TxtInfo row hold 0.
            _wbStateTextTrueColor = new uint[ComProp.btNoOfStates];
            _wbStateTextTrueBackgroundColor = new uint[ComProp.btNoOfStates];
            _wwTextCol = new byte[ComProp.btNoOfStates];
            _wwTextCheck = new bool[ComProp.btNoOfStates];
            _wwTextMappedFont = new Font[ComProp.btNoOfStates];
            _wwTextCharOfFaceName = new short[ComProp.btNoOfStates][];
            TextFont = new CommonConstants.FontInfo[ComProp.btNoOfStates];
            DataRow[] TextInfo = wwTextInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow textr in TextInfo)
            {
                _wwTextCheck[stateIndex] = Convert.ToBoolean(textr["TxtChk"]);
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    _wbStateTextTrueColor[stateIndex] = Convert.ToUInt32(textr["TxtColr"]);
                    _wbStateTextTrueBackgroundColor[stateIndex] = Convert.ToUInt32(textr["TxtBGColr"]);
                }
                else
                {
                    _wwTextCol[stateIndex] = Convert.ToByte(textr["TxtColr"]);
                    _wwTextBGColor[stateIndex] = Convert.ToByte(textr["TxtBGColr"]);
                }

                // The face name is stored as a short array the same length as the string, and the
                // same string is used as the Font family below.
                _wwTextCharOfFaceName[stateIndex] = new short[textr["TxtChrOfFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(textr["TxtChrOfFaceNm"].ToString(), _wwTextCharOfFaceName[stateIndex]);

                // Font style is read as UInt16 here, so a negative value throws an OverflowException.
                float _fntSize = Convert.ToSingle(textr["TxtFntSz"]);
                Int32 _fntStyle = Convert.ToUInt16(textr["TxtFntStyle"]);
                _wwTextMappedFont[stateIndex] = new Font(textr["TxtChrOfFaceNm"].ToString(), _fntSize, (FontStyle)_fntStyle);

                // As in the other overload, stateIndex doubles as StateNo in the filter, so the
                // TxtInfo rows must be in state order. Each language's text must not be longer
                // than 255 characters, because its length is stored with Convert.ToByte.
                for (int lan = 0; lan < ComProp.sNoOfLang; lan++)
                {
                    DataRow[] TextChrInfo = wwTextChrInfo.Select("ObjID='" + pObjID + "' and StateNo ='" + stateIndex + "' and LangId='" + lan + "'");
                    foreach (DataRow textChrr in TextChrInfo)
                    {
                        _wwTextChar[stateIndex][lan] = new ushort[textChrr["TxtChr"].ToString().Length];
                        CommonConstants.StringToUShortArray(textChrr["TxtChr"].ToString(), _wwTextChar[stateIndex][lan]);

                        _wwTextLength[stateIndex, lan] = Convert.ToByte(textChrr["TxtChr"].ToString().Length);
                    }
                }

                stateIndex++;
            }

            // Label values are single, object-wide properties, so the last matching LblInfo row
            // wins.
            DataRow[] LblInfo = wwLblInfo.Select("ObjID='" + pObjID + "'");
            foreach (DataRow lblr in LblInfo)
            {
                LabelTextColor = Convert.ToByte(lblr["LblTxtColr"]);
                LabelBGColor = Convert.ToByte(lblr["LblBGColr"]);

                LabelCharOfFaceName = new short[lblr["LblFntFaceNm"].ToString().Length];
                CommonConstants.StringToShortArray(lblr["LblFntFaceNm"].ToString(), LabelCharOfFaceName);
                // Font style is read as UInt16 here, so a negative value throws an OverflowException.
                float lblSize = Convert.ToSingle(lblr["LblFntSz"]);
                Int32 lblStyle = Convert.ToUInt16(lblr["LblFntStyle"]);
                LabelTextMappedFont = new Font(lblr["LblFntFaceNm"].ToString(), lblSize, (FontStyle)lblStyle);

                ALtoShow = Convert.ToByte(lblr["ALtoShw"]);
                ALtoEdit = Convert.ToByte(lblr["ALtoEdit"]);
                CurrState = Convert.ToByte(lblr["CurrState"]);
                IndexSimLang = Convert.ToByte(lblr["IndxSimLang"]);

                // Label text is keyed by language only; a missing row leaves that language's text
                // unchanged.
                for (int lan = 0; lan < ComProp.sNoOfLang; lan++)
                {
                    DataRow[] LblChrInfo = wwLblChrInfo.Select("ObjID='" + pObjID + "' and LangId='" + lan + "'");
                    foreach (DataRow lblChrr in LblChrInfo)
                    {
                        LabelTextChar[lan] = new ushort[lblChrr["TxtChr"].ToString().Length];
                        CommonConstants.StringToUShortArray(lblChrr["TxtChr"].ToString(), LabelTextChar[lan]);
                        LabelTextLength[lan] = Convert.ToByte(lblChrr["TxtChr"].ToString().Length);
                    }
                }
            }

            // Frame arrays are sized per state and filled by row position from this object's
            // FrameInfo rows.
            _wwBorder3DStyle = new RectBorderStyle[_wwComProp.btNoOfStates];
            TextFrameAllignmentValue = new byte[ComProp.btNoOfStates];
            _wwFrameWidth = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamRightColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextBottamLeftColor = new byte[_wwComProp.btNoOfStates];
            _wwTextTopRightColor = new byte[_wwComProp.btNoOfStates];
            _wwBorderColor = new byte[_wwComProp.btNoOfStates];
            _wwFrameAllignment = new FrameAlignment[_wwComProp.btNoOfStates];
            DataRow[] FrameInfo = wwFrameInfo.Select("ObjID='" + pObjID + "'");
            stateIndex = 0;
            foreach (DataRow framer in FrameInfo)
            {
                _wwBorder3DStyle[stateIndex] = GetButtonStyle(Convert.ToByte(framer["BtnStyle"]));
                TextFrameAllignmentValue[stateIndex] = Convert.ToByte(framer["TxtFrmAlignVal"]);
                FrameWidth[stateIndex] = Convert.ToByte(framer["FrmWidth"]);
                TextBottamRightcolor[stateIndex] = Convert.ToByte(framer["TxtBRColr"]);
                TextTopLeftColor[stateIndex] = Convert.ToByte(framer["TxtTLColr"]);
                TextBottamLeftColor[stateIndex] = Convert.ToByte(framer["TxtBLColr"]);
                TextTopRightColor[stateIndex] = Convert.ToByte(framer["TxtTRColr"]);
                BorderColor[stateIndex] = Convert.ToByte(framer["BrdrColr"]);

                stateIndex++;
            }

            // Deleting Datasets...
            wwObjInfo.Dispose();
            wwStateInfo.Dispose();
            wwTextInfo.Dispose();
            wwTextChrInfo.Dispose();
            wwLblInfo.Dispose();
            wwLblChrInfo.Dispose();
            wwFrameInfo.Dispose();
            // Disposes the DataSet supplied by the caller, not a copy of it.
            xmlDataSet.Dispose();

            _wwConvertToLogFont = false;
        }

        /// <summary>
        /// Reads one Keys row per state, in row order, for this shape's object ID. It stores the
        /// task counts and limits, then fetches each non-zero task group's IDs through TaskManager.
        /// ComProp.btNoOfStates must already hold the state count, which ReadXML sets, and there
        /// must be no more Keys rows than states.
        /// </summary>
        public override void ReadTaskInfoXML(FileStream fp, DataSet pobjShapeTask, string screenSpecificDir, uint ShapeObjectId)
        {
            byte[] TaskInfoBuf4Press = new byte[2];
            byte[] TaskInfoBuf4Pressed = new byte[4];
            int length = 0;
            byte bCounter = 0;

            DataSet objShapeTask = new DataSet();
            // Copy duplicates both the structure and the data, so the task reads below work on a
            // separate DataSet rather than on pobjShapeTask.
            objShapeTask = pobjShapeTask.Copy();

            DataTable objShapeTable = objShapeTask.Tables["Keys"];
            // The rows are taken in the order Select returns them, and xmlIndex becomes the state
            // number for each row.
            DataRow[] objShapeRow = objShapeTable.Select("ObjId='" + ShapeObjectId + "'");
            string tasktype = "";

            // _wwTL4ES is an array of structs, so each element's fields are assigned in place
            // below without needing a temporary copy.
            _wwTL4ES = new CommonConstants.TaskListInfo4ES[ComProp.btNoOfStates];

            _wwPressTaskID = new int[ComProp.btNoOfStates][];
            _wwPressedTaskID = new int[ComProp.btNoOfStates][];
            _wwReleaseTaskID = new int[ComProp.btNoOfStates][];

            for (int xmlIndex = 0; xmlIndex < objShapeRow.Length; xmlIndex++)
            {
                _wwTL4ES[xmlIndex].sNoOfPressTasks = Convert.ToInt16(objShapeRow[xmlIndex]["NoOfPrsTsk"]);
                _wwTL4ES[xmlIndex].sNoOfPressedTasks = Convert.ToInt16(objShapeRow[xmlIndex]["NoOfPrsdTsk"]);
                _wwTL4ES[xmlIndex].sNoOfReleaseTasks = Convert.ToInt16(objShapeRow[xmlIndex]["NoOfRelsdTsk"]);
                _wwTL4ES[xmlIndex].sTotalPressTasks = Convert.ToInt16(objShapeRow[xmlIndex]["TlPrsTsks"]);
                _wwTL4ES[xmlIndex].sTotalPressedTasks = Convert.ToInt16(objShapeRow[xmlIndex]["TlPrsdTsks"]);
                _wwTL4ES[xmlIndex].sTotalReleaseTasks = Convert.ToInt16(objShapeRow[xmlIndex]["TlRelsdTsks"]);
                _wwTL4ES[xmlIndex].usLowLimit = Convert.ToUInt16(objShapeRow[xmlIndex]["LoLmt"]);
                _wwTL4ES[xmlIndex].usHighLimit = Convert.ToUInt16(objShapeRow[xmlIndex]["HiLmt"]);
                
                // Each ID array starts with the length given by its count, so a group with a count
                // of 0 stays an empty array. A group with a positive count has its array replaced
                // by whatever ReadTaskXML returns.
                _wwPressTaskID[xmlIndex] = new int[_wwTL4ES[xmlIndex].sNoOfPressTasks];
                _wwPressedTaskID[xmlIndex] = new int[_wwTL4ES[xmlIndex].sNoOfPressedTasks];
                _wwReleaseTaskID[xmlIndex] = new int[_wwTL4ES[xmlIndex].sNoOfReleaseTasks];

                if (_wwTL4ES[xmlIndex].sNoOfPressTasks > 0)
                {
                    // The object ID and state number are set on TaskManager just before each
                    // ReadTaskXML call, because the call itself gets only the stream, the copied
                    // DataSet and the task type string.
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = xmlIndex;
                    tasktype = "Press";
                    _wwPressTaskID[xmlIndex] = (TaskManager.ReadTaskXML(fp, objShapeTask, tasktype)).ToArray();
                }

                // Same sequence for the "Pressed" group, with the context set again for this state
                // before the call.
                if (_wwTL4ES[xmlIndex].sNoOfPressedTasks > 0)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = xmlIndex;
                    tasktype = "Pressed";
                    _wwPressedTaskID[xmlIndex] = (TaskManager.ReadTaskXML(fp, objShapeTask, tasktype)).ToArray();
                }

                // Same sequence for the "Released" group. Note that the type string is "Released"
                // while the count column is NoOfRelsdTsk.
                if (_wwTL4ES[xmlIndex].sNoOfReleaseTasks > 0)
                {
                    TaskManager.TaskShapeObjectId = ShapeObjectId;
                    TaskManager.TaskStateNumber = xmlIndex;
                    tasktype = "Released";
                    _wwReleaseTaskID[xmlIndex] = (TaskManager.ReadTaskXML(fp, objShapeTask, tasktype)).ToArray();
                }
            }

        }
        #endregion

        /// <summary>
        /// With sequential layout and Pack = 1 the fields are marshalled in declaration order with
        /// no padding, i.e. 2 + 1 + 1 + 1 = 5 bytes. The Serializable attribute makes the struct
        /// usable with binary serialization.
        /// </summary>
        [Serializable()]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct CommonProperties
        {
            /// <summary>
            /// Declared as a short, but both ReadXML overloads fill it through Convert.ToByte, so
            /// values read from XML lie in 0 to 255.
            /// </summary>
            public short sNoOfLang;
            /// <summary>
            /// Sets the length of every per-state array in this file, and is also the size of the
            /// task arrays in ReadTaskInfoXML.
            /// </summary>
            public Byte btNoOfStates;
            public Byte btLabelCheck;
            public Byte btBorder;
        }

        private static uint _wwWordButtonObjectID = 0;
        private static uint _wwWordLampObjectID = 0;
        private static uint _bitmapObjectID = 0;
        /// <summary>
        /// Being static, this single DataSet instance is shared by every WordWizard object.
        /// </summary>
        private static DataSet xmlWDataSet = new DataSet();       

        /// <summary>
        /// Delegate type for a parameterless method that returns an int.
        /// </summary>
        public delegate int IsDataLoggerPresent();
    }
}
