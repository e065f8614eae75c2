/*
 * Turns project XML datasets into rows for a SQLite file: display-data, text-wizard,
 * button-wizard, time, date, keypad, alarm and header information. The object writers (wizard,
 * display, time, date, alarm text) run no SQL; they append quoted VALUES tuples such as
 * ('12','12_1.png','1'), to builders the class shares (strBuilderTextWiz, txtval, Dispdatabuilder,
 * TimeVal) and add image paths to _imglist_WizText. The keypad and alarm writers build multi-row
 * INSERT statements and run them on m_dbConnection. Alarm output starts at
 * Write_Alarm_Information, which reads the alarm file and calls Write_Alarm_Config, then
 * Write_Alarm_Bit_Info, which calls Write_Alarm_TEXT once per alarm and draws text ids from the
 * shared counter iTextID. Every text placed inside a quoted literal first has each ' doubled to ''
 * so the generated SQL stays well formed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
namespace ClassList
{
    public partial class SqliteConvert
    {
        #region Methods

        #region Get Configuration Data

        /// <summary>
        /// Queues wizard images and texts for a two-state button, one pass per TextCharInfo row of
        /// the object (one row per language). The OFF image is queued under m_Textid and the ON
        /// image under _off_Textid. The label text goes into txtval only when label_Textid is
        /// nonzero. An object with no TextCharInfo rows queues nothing.
        /// </summary>
        private void Write_BTN_TEXT_ON_OFF_Wizard(System.Data.DataSet xmlTextObjDataSet, uint Screen_no, ushort _objType, uint ObjectID, int m_Textid,int _off_Textid,int label_Textid)
        {
            // The transaction is opened and then committed with no SQL in between; the rows are
            // only appended to builders here.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
            System.Data.DataTable ObjInfo = xmlTextObjDataSet.Tables["ObjInfo"];
            System.Data.DataRow[] ObjInfo_info = ObjInfo.Select("ObjID = '" + ObjectID + "'");        

            System.Data.DataTable TextCharInfo = xmlTextObjDataSet.Tables["TextCharInfo"];
            // The filter quotes the object id, e.g. ObjID = '12', so the comparison matches string
            // or numeric ObjID columns alike.
            System.Data.DataRow[] TextCharInfo_info = TextCharInfo.Select("ObjID = '" + ObjectID + "'");
            foreach (System.Data.DataRow SinglerowTextCharInfo in TextCharInfo_info)
            {
                ushort _LangID = System.Convert.ToUInt16(SinglerowTextCharInfo["LangID"]);
                string _wOffTxtChr = System.Convert.ToString(SinglerowTextCharInfo["OffTxtChr"]);
                string _wOnTxtChr = System.Convert.ToString(SinglerowTextCharInfo["OnTxtChr"]);
                string _wLabelTxtChr = System.Convert.ToString(SinglerowTextCharInfo["LblTxtChr"]);
                // Both _LangID and _Lang_ID end up as the stored language plus one, e.g. 0 becomes
                // 1, so the written language numbers start at 1.
                ushort _Lang_ID = _LangID += 1;

                // Doubling quotes keeps the text valid inside the '...' literals of the VALUES
                // tuple, e.g. it's becomes it''s.
                if (_wOnTxtChr.Contains("'"))
                {
                    _wOnTxtChr = _wOnTxtChr.Replace("'", "''");
                }

                if (_wOffTxtChr.Contains("'"))
                {
                    _wOffTxtChr = _wOffTxtChr.Replace("'", "''");
                }
               //Image obj Indexing based on off text as it is first
                 string FileName = "";
                // For object 12 and stored language 0 this gives 12_OFF_1.png.
                FileName = ObjectID.ToString() + "_OFF_" + _Lang_ID.ToString() + ".png";//wiz image|temp
                string ImageFolder = CommonConstants.g_Path_Common_TempFolder + "\\Sqlite_WizText_ImageData";
                int len = 0;
                string ImagePath = "";
                string ObjectIDpath = "";
                // Images are looked up per screen and object type:
                // <temp>\Sqlite_WizText_ImageData\Screen_3\<objType>\12_OFF_1.png for screen 3.
                ObjectIDpath = ImageFolder + "\\Screen_" + Screen_no.ToString();
                ImagePath = ObjectIDpath + "\\" + _objType + "\\" + FileName;
                
               // A tuple is queued only when the image file exists, so the SQLite rows never name
               // an image that is missing from the temp folder.
               if (System.IO.File.Exists(ImagePath))
                {
                    // Contains keeps the same path from being added twice when several objects or
                    // passes resolve to one file.
                    if (!_imglist_WizText.Contains(ImagePath)) _imglist_WizText.Add(ImagePath);
                    strBuilderTextWiz.Append("('" + m_Textid + "','" + FileName + "','" + _Lang_ID + "'),");
                }
                else
                {
                    // A missing OFF image is logged and skipped; the loop goes on with the ON
                    // image of the same language.
                    LogWriter.WriteLog("Wizard Image file not found : " + ImagePath);
                }
                len = 1;
                // Same folder layout as the OFF image, with _ON_ in the name, e.g. 12_ON_1.png.
                FileName = ObjectID.ToString() + "_ON_" + _Lang_ID.ToString() + ".png";
                ImageFolder = CommonConstants.g_Path_Common_TempFolder + "\\Sqlite_WizText_ImageData";
                ImagePath = "";
                ObjectIDpath = "";
                ObjectIDpath = ImageFolder + "\\Screen_" + Screen_no.ToString();
                ImagePath = ObjectIDpath + "\\" + _objType + "\\" + FileName;
                // A missing ON image is skipped without a log entry.
                if (System.IO.File.Exists(ImagePath))
                {
                    if (!_imglist_WizText.Contains(ImagePath)) _imglist_WizText.Add(ImagePath);
                    strBuilderTextWiz.Append("('" + _off_Textid + "','" + FileName + "','" + _Lang_ID + "'),");
                }
                // A label id of 0 means the button has no label, so no label text is queued.
                if (label_Textid != 0)
                {
                    if (_wLabelTxtChr.Contains("'"))
                    {
                        _wLabelTxtChr = _wLabelTxtChr.Replace("'", "''");
                    }
                    // Label text is stored as text in txtval, not as an image; its quotes were
                    // doubled on the line above.
                    txtval.Append("('" + label_Textid + "','" + _wLabelTxtChr + "','"+ _Lang_ID + "'),");
                }                
            }
            trans.Commit();
        }
        /// <summary>
        /// Gets the keypad information & Writes into Sqlite file
        /// </summary>
        public void Write_KeypadInformation()
        {
            // Collects tuples of the form ('keypad id','display range flag'), for one multi-row
            // INSERT at the end.
            System.Text.StringBuilder strBuilderKeypadText = new System.Text.StringBuilder();

            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
           
             // Overwritten by each Hdr row before use; the starting value 1 is never written.
             int keypadId = 1;
            int disrangval = 0;
            System.Data.DataSet XkybdDataSet = new System.Data.DataSet();

            // The keypad definitions come from the keyboard XML under XProjectData in
            // DEFAULT_PATH.
            string m_OpenFilepath = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.LXKYDBXMLFile;

           
            // Any read failure (missing file, malformed XML) rolls back the transaction and
            // returns before anything is written.
            try
            {
                foreach (System.Data.DataTable singleDt in XkybdDataSet.Tables)
                {
                    singleDt.BeginLoadData();
                }

                // ReadXml infers the tables from the file, so Hdr exists only when the file has
                // Hdr elements.
                XkybdDataSet.ReadXml(m_OpenFilepath);

                foreach (System.Data.DataTable singleDt in XkybdDataSet.Tables)
                {
                    singleDt.EndLoadData();
                }

            }
            catch
            {
                trans.Rollback();
                return;
            }

           // If the file has no Hdr table, Hdr is null and Select throws.
           System.Data.DataTable Hdr = XkybdDataSet.Tables["Hdr"];
              System.Data.DataRow[] Server_Tag_info = Hdr.Select();

                foreach (System.Data.DataRow myRow in Server_Tag_info)
                {
                    // ToUInt16 throws OverflowException for an ID outside 0 to 65535.
                    keypadId = System.Convert.ToUInt16(myRow["ID"]);
                    string dispValue = System.Convert.ToString(myRow["DispRng"]);
          
            // Only the exact string "False" gives 0; any other value, including an empty one,
            // gives 1.
            if (dispValue == "False")
                disrangval = 0;
            else
                disrangval = 1;
                     strBuilderKeypadText.Append("('" + keypadId + "','" + disrangval + "'),");
                }
                // Commit comes before the INSERT, so the INSERT below is not part of that
                // transaction.
                trans.Commit();
                // With no Hdr rows the builder stays empty and no INSERT is run.
                if (strBuilderKeypadText.Length > 0)
                {
                    // Drops the trailing comma: "('1','0'),('2','1')," becomes
                    // "('1','0'),('2','1')".
                    strBuilderKeypadText = strBuilderKeypadText.Remove(strBuilderKeypadText.Length - 1, 1);
                    string sql = "INSERT INTO Keypad (KeypadType,DispRng) values" + strBuilderKeypadText;
                    System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                    command.ExecuteNonQuery();
                }
            
        }
        /// <summary>
        /// Writes the object data into Sqlite file.
        /// </summary>
        /// <param name="xmlDisplayDataObjDataSet">The XML display data obj data set.</param>
        /// <param name="Screen_no">The screen_no.</param>
        /// <param name="_objType">Type of the _obj.</param>
        /// <param name="ObjectID">The object identifier.</param>
        private void Write_Display_Data(System.Data.DataSet xmlDisplayDataObjDataSet, uint Screen_no, ushort _objType, uint _fgClr, ushort _thickness, uint ObjectID)
        {
            string _ForeColrNm = "";
            int _FontInx = 0;
            int _FontStyle = 0;
             double _FontSz = 0.0;
            string _FontNm = string.Empty;
            string _IntegerDigits = string.Empty;
            int m_FntInx = 0;
            int m_DispTagId = 0;
            ushort _comport = 0;


            int m_TagId_EnableTag = 0;
            string _strFontSz = "";
            byte ByteOrderEveryWord = 0;
 
            ushort m_DispNodeId = 0;
            ushort _node_port = 0;
            ushort _node_address = 0;

            int operat1val = 0;
            int operat2val = 0;
            int operat1type = 0;
            int operat2type = 0;
            int uvalue = 0;
            
            // No SQL runs inside this transaction; the row goes into Dispdatabuilder, and
            // Write_ScreenTag is called from within it.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();

            System.Data.DataTable ObjInfo = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
            System.Data.DataRow[] ObjInfo_info = ObjInfo.Select("ObjID = '" + ObjectID + "'");

            // Only the first matching ObjInfo row is used, even if the object id appears more than
            // once.
            if (ObjInfo_info.Length > 0)
            {
                int _tagID = System.Convert.ToInt32(ObjInfo_info[0]["IDTgID"]);
                int _objdataType = System.Convert.ToInt32(ObjInfo_info[0]["DType"]);
                int objPointLocFrmRight = System.Convert.ToInt32(ObjInfo_info[0]["PtLocFrmRight"]);
                int objTotalDigits = System.Convert.ToInt32(ObjInfo_info[0]["TlDgtsInNo"]);
                // LdZrBlnk is read as a boolean and stored as 1 or 0; the flag is inverted a few
                // lines below.
                ushort objLeadZeroBlank = System.Convert.ToUInt16(System.Convert.ToBoolean(ObjInfo_info[0]["LdZrBlnk"]));
                byte objAlign = System.Convert.ToByte(ObjInfo_info[0]["TxtAlign"]);
                string ByteOrderEW = System.Convert.ToString(ObjInfo_info[0]["ByteOrdr"]);

                // For data types 6 and 7 the digit count comes from Len rather than TlDgtsInNo,
                // and the ByteOrdr flag is kept; for other types ByteOrderEveryWord stays 0.
                if (_objdataType == 6 || _objdataType == 7) 
                {
                    objTotalDigits = System.Convert.ToInt32(ObjInfo_info[0]["Len"]);
                 
                    // Only the exact string "True" sets the flag; "true" or an empty value gives
                    // 0.
                    if (ByteOrderEW == "True")
                    {
                        ByteOrderEveryWord = 1;
                    }
                    else
                    {
                        ByteOrderEveryWord = 0;
                    }
                }
                // Inverts the flag: LdZrBlnk true is written as 0, false as 1.
                if (objLeadZeroBlank == 0)
                    objLeadZeroBlank = 1;
                else
                    objLeadZeroBlank = 0;

        string _cBackColrStyle= System.Convert.ToString(ObjInfo_info[0]["HdDflg"]);   // Display string according to Default zero
        int cBackstyle = 0;
        // Only the exact string "False" gives 0; any other value gives 1.
        if (_cBackColrStyle == "False")
                    cBackstyle = 0;
                else
                    cBackstyle = 1;

                int operator1 = System.Convert.ToInt32(ObjInfo_info[0]["FrstOper"]);
                double operand1 = 0;
                int operator2 = System.Convert.ToInt32(ObjInfo_info[0]["ScndOper"]);
                double operand2 = 0;
                // A missing or non-numeric operand leaves the operands at 0. If the first operand
                // fails, the second is not read and also stays 0.
                try
                {
                    operand1 = System.Convert.ToDouble(ObjInfo_info[0]["FrstOpernd"]);                    
                    operand2 = System.Convert.ToDouble(ObjInfo_info[0]["ScndOpernd"]);
                }
                catch (Exception)
                {
                }


                int objFntInx = System.Convert.ToInt32(ObjInfo_info[0]["FntIndx"]);
                byte _ucAlign = 0;

                

                _FontNm = System.Convert.ToString(ObjInfo_info[0]["ChrOfFaceNm"]);
                _FontStyle = System.Convert.ToInt32(ObjInfo_info[0]["FntStyle"]);
                // The raw FntSz text goes through FontSzFormat, and that returned text is what the
                // row stores.
                _strFontSz = FontSzFormat(System.Convert.ToString(ObjInfo_info[0]["FntSz"]));
                DataTagID = _tagID;
                // A tag id of -1 marks no tag and is stored as 0; 0 and -1 register no tag, and
                // only a positive id is passed to Write_ScreenTag.
                if (DataTagID == -1)
                {
                    DataTagID = 0;
                }
               
               
                else if (DataTagID > 0)
                    {
                     // Older files may lack the ATgIsTA column; without it, or when it is false,
                     // the plain Write_ScreenTag overload is used.
                     if (ObjInfo.Columns.Contains("ATgIsTA"))
                    {
                        // An array tag is registered with its whole ObjInfo row, and
                        // _istagApresentForArray is set, so the array details reach
                        // Write_ScreenTag.
                        if (Convert.ToBoolean(ObjInfo_info[0]["ATgIsTA"]))
                        {
                            _istagApresentForArray = true;
                            Write_ScreenTag(Screen_no, DataTagID, ObjInfo_info[0]);
                        }
                        else
                           Write_ScreenTag(Screen_no, DataTagID);
                    }
                    else
                        Write_ScreenTag(Screen_no, DataTagID);
                }


                    // The lookup uses the raw _tagID, so -1 matches no tag row. If several rows
                    // match, the last one decides the com port and node.
                    System.Data.DataRow[] Tag_row = TagDataTable.Select("TagID = '" + _tagID + "'");
                    foreach (System.Data.DataRow myRow in Tag_row)
                    {
                        // When no tag row matches, _comport and m_DispNodeId stay 0.
                        _comport = System.Convert.ToUInt16(myRow["Comport"]);
                        m_DispNodeId = System.Convert.ToUInt16(myRow["NodeID"]);
                    }
                    //------------------------------------------------------------------------------
                    System.Data.DataRow[] Node_row = NodeDataTable.Select("NdID = '" + m_DispNodeId + "'");
                    foreach (System.Data.DataRow myRow in Node_row)
                    {
                        _node_port = System.Convert.ToUInt16(myRow["NdPort"]);
                        _node_address = System.Convert.ToUInt16(myRow["NdAddr"]);
                    }
                    //-----------------------------------------------------------------------------------------------
                    //Station tags are added only if comport exist


                    if (_comport > 0)
                    {

                        // Finds every tag bound to the same node port and address as the display
                        // tag, e.g. port 1 address 5, and registers each one with a positive id.
                        System.Data.DataRow[] ChildTag_info = TagDataTable.Select("StNodePort = '" + _node_port + "' AND StNodeAddr = '" + _node_address + "'");

                        foreach (System.Data.DataRow myRow in ChildTag_info)
                        {
                            m_TagId_EnableTag = System.Convert.ToInt32(myRow["TagID"]);
                            if (m_TagId_EnableTag > 0)
                            {
                                Write_ScreenTag(Screen_no, m_TagId_EnableTag);
                            }

                        }

                    }


               /*Sqlite_Statement*/
                _ForeColrNm = TrueRGBSupportColor(_fgClr);
                isTransparent = System.Convert.ToString(ObjInfo_info[0]["Trans"]);
                // The font index is derived from the face name read from ChrOfFaceNm.
                _FontInx = FontIndexcalc(_FontNm);

                // The tuple's field order must match the column list of the INSERT that later
                // consumes Dispdatabuilder; _IntegerDigits fills two neighbouring slots.
                Dispdatabuilder.Append("('" + ObjectID + "','" + _objdataType + "','" + objPointLocFrmRight + "','" + objLeadZeroBlank + "','" + cBackstyle + "','" + m_FntInx + "','" + m_DispTagId +
                    "','" + operator1 + "','" + operand1 + "','" + operator2 + "','" + operand2 + "','" + _ForeColrNm + "','" + _strFontSz + "','" + _FontInx + "','" + objTotalDigits + "','" + _IntegerDigits +  "','" + _IntegerDigits +
                     "','" + _FontStyle + "','" + objAlign + "','" + ByteOrderEveryWord + 
                    "','" + _ucAlign + "','" + operat1val + "','" + operat2val + "','" + operat1type + "','" + operat2type + "','" + uvalue + "'),");
             

            }
            

            trans.Commit();
        }
        /// <summary>
        /// Function to write wizard text
        /// </summary>
        /// <param name="xmlTextObjDataSet"></param>
        /// <param name="Screen_no"></param>
        /// <param name="_objTypeushort"></param>
        /// <param name="ObjectID"></param>
        /// <param name="m_TextID"></param>
        private void Write_Text_Wizard(System.Data.DataSet xmlTextObjDataSet, uint Screen_no, ushort _objTypeushort, uint ObjectID, int m_TextID)
        {
            // No SQL runs inside this transaction; tuples are only appended to the shared builder.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();

            System.Data.DataTable ObjInfo = xmlTextObjDataSet.Tables["ObjInfo"];
            System.Data.DataRow[] ObjInfo_info = ObjInfo.Select("ObjID = '" + ObjectID + "'");

            string FileName = "";
            string ImageFolder = "";

            // The text rows are read only when the object itself has an ObjInfo row.
            if (ObjInfo_info.Length > 0)
            {
                System.Data.DataTable TxtChrInfo = xmlTextObjDataSet.Tables["TxtChrInfo"];
                System.Data.DataRow[] TxtChrInfo_info = TxtChrInfo.Select("ObjID = '" + ObjectID + "'");



                String _strObjTextData;
                foreach (System.Data.DataRow myRow in TxtChrInfo_info)
                {                    
                    _strObjTextData = myRow["TxtChr"].ToString();
                  
                    
                        ushort _LangID = System.Convert.ToUInt16(myRow["LangID"]);

                        // The stored language is raised by one, e.g. 0 becomes 1, and the result
                        // names the image file.
                        ushort _Lang_ID = _LangID += 1;

                        if (_strObjTextData.Contains("'"))
                        {
                            _strObjTextData = _strObjTextData.Replace("'", "''");
                        }


                        // For object 20 and stored language 1 the file is 20_2.png.
                        FileName = ObjectID.ToString() + "_" + _Lang_ID.ToString() + ".png";//wiz image|temp
                         ImageFolder = CommonConstants.g_Path_Common_TempFolder + "\\Sqlite_WizText_ImageData";
                        string ImagePath = "";
                        string ObjectIDpath = "";
                    //----------------------------------------------------------------------
                    ObjectIDpath = ImageFolder + "\\Screen_" + Screen_no.ToString();
                        // The type folder is the text-wizard object type, whatever _objTypeushort
                        // holds.
                        ImagePath = ObjectIDpath + "\\" + (int)CommonConstants.ObjectType.OBJECT_TEXT_WIZARD + "\\" + FileName;
                        if (System.IO.File.Exists(ImagePath))
                        {
                            // Contains keeps the image list free of repeated paths.
                            if (!_imglist_WizText.Contains(ImagePath)) _imglist_WizText.Add(ImagePath);
                            // Each language's image is queued under the same text id m_TextID,
                            // with the language number telling them apart.
                            strBuilderTextWiz.Append("('" + m_TextID + "','" + FileName + "','" + _Lang_ID + "'),");
                        }
                        else
                        {
                            LogWriter.WriteLog("Wizard Image file not found : " + ImagePath);
                        }
               
                }

            }
            trans.Commit();
        }
        /// <summary>
        /// Appends one time-object tuple to the shared TimeVal builder, built from the object's
        /// first ObjInfo row: object id, time format, transparency slot, a literal 0, formatted
        /// font size, font index and font style. It also sets the isTransparent field from the
        /// Trans column.
        /// </summary>
        private void Write_Time_Object(System.Data.DataSet xmlPicObjDataSet, uint ObjectID)
        {

            string _fontFaceName = "";
            int _ForeColr = 0;
            int _FontStyle = 0;
            double _FontSz = 0.0;
            int m_FntInx = 0;
            byte Trans = 0;
            string FntSz = string.Empty;
            // No SQL runs inside this transaction.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
            System.Data.DataTable ObjInfo = xmlPicObjDataSet.Tables["ObjInfo"];
            System.Data.DataRow[] ObjInfo_info = ObjInfo.Select("ObjID = '" + ObjectID + "'");
            // Objects without an ObjInfo row queue nothing.
            if (ObjInfo_info.Length > 0)
            {
                // TimeFrmt must fit in 0 to 65535, or ToUInt16 throws.
                ushort m_dispTimeFormat = System.Convert.ToUInt16(ObjInfo_info[0]["TimeFrmt"]);             
                // The font index is derived from the face name.
                _fontFaceName = System.Convert.ToString(ObjInfo_info[0]["ChrOfFaceNm"]);
                _FontStyle = System.Convert.ToInt32(ObjInfo_info[0]["FntStyle"]);
                isTransparent =System.Convert.ToString(ObjInfo_info[0]["Trans"]);
                FntSz = System.Convert.ToString(ObjInfo_info[0]["FntSz"]);
                // The size text goes through FontSzFormat before it is stored.
                FntSz = FontSzFormat(FntSz);
                m_FntInx = FontIndexcalc(_fontFaceName);
                // Time tuples put the format second and the transparency value third; the fourth
                // slot is a literal 0.
                TimeVal.Append("('" + ObjectID + "','" + m_dispTimeFormat + "','" + Trans + "','" + 0 + "','" + FntSz + "','" + m_FntInx + "','" + _FontStyle + "'),");
            }
            trans.Commit();
        }                         

        /// <summary>
        /// Writes the date object.
        /// </summary>
        /// <param name="xmlPicObjDataSet">The XML pic obj data set.</param>
        /// <param name="ObjectID">The object identifier.</param>
        private void Write_Date_Object(System.Data.DataSet xmlPicObjDataSet, uint ObjectID)
        {
          
            string _fontFaceName = "";
            int _ForeColr = 0;
            int _FontStyle = 0;
            ushort _FontSz = 0;
            int m_FntInx = 0;
            int _Trans = 0;

            // No SQL runs inside this transaction.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
            string FntSz = string.Empty;
            System.Data.DataTable ObjInfo = xmlPicObjDataSet.Tables["ObjInfo"];
            System.Data.DataRow[] ObjInfo_info = ObjInfo.Select("ObjID = '" + ObjectID + "'");
            // Objects without an ObjInfo row queue nothing.
            if (ObjInfo_info.Length > 0)
            {
                
                 ushort ObjDateFormat =    System.Convert.ToUInt16(ObjInfo_info[0]["DtFrmt"]);
               
                 // DtDay goes into the fourth slot, where a time tuple has a literal 0.
                 ushort DtDay = System.Convert.ToUInt16(ObjInfo_info[0]["DtDay"]);

                _fontFaceName = System.Convert.ToString(ObjInfo_info[0]["ChrOfFaceNm"]);
                _FontStyle = System.Convert.ToInt32(ObjInfo_info[0]["FntStyle"]);
                             
                // The Trans column sets the isTransparent field; the tuple's transparency slot is
                // written from _Trans.
                isTransparent = System.Convert.ToString(ObjInfo_info[0]["Trans"]);
                FntSz = System.Convert.ToString(ObjInfo_info[0]["FntSz"]);
                FntSz = FontSzFormat(FntSz);
                m_FntInx = FontIndexcalc(_fontFaceName);
                // Same seven-field shape as a time tuple, so both kinds can share one INSERT
                // column list.
                TimeVal.Append("('" + ObjectID + "','" + _Trans + "','" + ObjDateFormat + "','" + DtDay + "','" + FntSz + "','" + m_FntInx + "','" + _FontStyle + "'),");
            }
            trans.Commit();
        }
        #endregion

        #region Write alarm Information

        /// <summary>
        /// To Write the Alarm Information
        /// </summary>
        private void Write_Alarm_Information()
        {
            System.Data.DataSet dsAlarm = new System.Data.DataSet();
            string DB_Develop_path = DEFAULT_PATH + "\\XProjectData";

            string filepath = DB_Develop_path +"\\" + CommonConstants.AlarmInformationXML;

            // GetFiles with the file name as the pattern checks that the file exists; an empty
            // result returns before the file is read.
            string[] AlarmInFilePath = System.IO.Directory.GetFiles(DB_Develop_path, CommonConstants.AlarmInformationXML);
            if (AlarmInFilePath.Length == 0)
            {
                return;
            }

            foreach (System.Data.DataTable singleDt in dsAlarm.Tables)
            {
                singleDt.BeginLoadData();
            }

            // ReadXml creates only the tables present in the file, so later steps check for them
            // by name.
            dsAlarm.ReadXml(filepath);

            foreach (System.Data.DataTable singleDt in dsAlarm.Tables)
            {
                singleDt.EndLoadData();
            }

            // Alarm_Config is written first. The per-alarm tables are written only if the file
            // contains a BitAlrmInfo table.
            Write_Alarm_Config(dsAlarm);

            if (dsAlarm.Tables.Contains("BitAlrmInfo"))
            {
                Write_Alarm_Bit_Info(dsAlarm);
            }
        }

        /// <summary>
        /// Writes one Alarm_Config row from the first ConfigInfo row, with config id fixed at 1. Any
        /// further ConfigInfo rows are ignored.
        /// </summary>
        private void Write_Alarm_Config(System.Data.DataSet dsAlarm)
        {
            // Holds at most one tuple, because only the first ConfigInfo row is used.
            System.Text.StringBuilder strBuilderAlarmConfigCommand = new System.Text.StringBuilder();

            ushort iAlarmConfigId = 1;
            // The INSERT runs inside this transaction and is committed with it.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
            // If the file has no ConfigInfo table, Configdt is null and Select throws.
            System.Data.DataTable Configdt = dsAlarm.Tables["ConfigInfo"];

            // select command added to handle single record
            System.Data.DataRow[] alarm_config_info = Configdt.Select();
            if (alarm_config_info.Length > 0)
            {

                // The conversion throws on a missing or non-numeric count. The project keeps no
                // auto-acknowledge or memory-full setting in its alarm file: those take 0.
                int AlarmCnt = System.Convert.ToInt32(alarm_config_info[0]["bitAlrmCnt"]);
                ushort int_AutoAck = 0;
                ushort int_MemFull = 0;

                // The config id 1 goes into the AutoAckTagId column, as the INSERT's column order
                // shows.
                strBuilderAlarmConfigCommand.Append("('" + AlarmCnt + "','" + int_AutoAck + "','" + int_MemFull + "','" + iAlarmConfigId + "'),");
            }

            // With no ConfigInfo rows nothing is inserted, and the transaction commits empty.
            if (strBuilderAlarmConfigCommand.Length > 0)
            {
                // Drops the trailing comma before the tuple is placed after "values".
                strBuilderAlarmConfigCommand = strBuilderAlarmConfigCommand.Remove(strBuilderAlarmConfigCommand.Length - 1, 1);
                string sql = "INSERT INTO Alarm_Config (Alarms,AutoAck,MemStatus,AutoAckTagId) values" + strBuilderAlarmConfigCommand;
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }

            trans.Commit();
        }

        /// <summary>
        /// Turns every BitAlrmInfo row into one AlarmInfo, one AlarmTags and one EmailAlarmInfo
        /// tuple, each sent as one multi-row INSERT, and queues each alarm's texts through
        /// Write_Alarm_TEXT. Along the way it rebuilds AlarmusedTags from the alarm and condition
        /// tags and sends their TagDataTable rows to RetentiveTagEntryInLogic. Each alarm takes the
        /// next id from the shared iTextID counter.
        /// </summary>
        private void Write_Alarm_Bit_Info(System.Data.DataSet dsAlarm)
        {
            // AlarmusedTags is rebuilt from scratch, so it reflects only the alarms in this file.
            AlarmusedTags.Clear();

            // All three INSERTs below run inside this transaction and are committed together at
            // the end.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();

            System.Data.DataTable AlarmInfo = dsAlarm.Tables["BitAlrmInfo"];
            // If the file has no BitAlrmTxtInfo table this is null, and the first Write_Alarm_TEXT
            // call throws.
            System.Data.DataTable AlrmTextInfo = dsAlarm.Tables["BitAlrmTxtInfo"];

            // select command added to handle single record
            System.Data.DataRow[] alarm_bit_info = AlarmInfo.Select();
            
            System.Text.StringBuilder builderAlarmBitInfo = new System.Text.StringBuilder();
            System.Text.StringBuilder builderAlarmTags = new System.Text.StringBuilder();
            System.Text.StringBuilder builderEmailAlarmInfo = new System.Text.StringBuilder();

            int TextId = 0;
            int LogFlag = 0;

            ushort iAutoAckFlag = 0;
            // The e-mail values are declared outside the loop. Column presence is checked per
            // table, so for a given file each one is either read on every row or keeps its initial
            // value (0 or -1) on every row.
            int EmailEvent = 0;
            int scrn_num = -1;
            int iAckAlarm = 0;
            int scrn_num_Ack = -1;
            int OccuGrp = -1;
            int AckGrp = -1;
            int ClrGrp = -1;
            int iAlarmClear = -1;
            int scrn_num_Clear = -1;
            int ClearFlag = 0;
            int ClearTagId = 0;

            foreach (System.Data.DataRow AlarmBitSingleRow in alarm_bit_info)
            {
                int iAlarmNumber = System.Convert.ToInt32(AlarmBitSingleRow["AlrmNo"]);
                // The project keeps no group name, no bit condition and no clear bit for an
                // alarm: the group stays empty, a bit alarm goes off on a set bit (condition 0)
                // and the clear bit is off.
                string GroupName = "";
                // A no-op on the empty name, kept so a group name would be quoted safely in the
                // tuple.
                GroupName = GroupName.Replace("'", "''");
                ushort iConditionType = System.Convert.ToUInt16(AlarmBitSingleRow["CondAlrmFlg"]);
                // The alarm's tag is its group's tag (AlrmInfo); a bit alarm's group is its bit
                // alarm number / 16, a conditional alarm's group its bit alarm number.
                byte btBitAlarmNumber = System.Convert.ToByte(AlarmBitSingleRow["BitAlrmNo"]);
                // Condition type 0 picks the group with CommonConstants.GetGroupNumber; types 1
                // and 2 use the bit alarm number directly.
                System.Data.DataRow[] alarm_group_info = dsAlarm.Tables["AlrmInfo"].Select("GrpNo = '" + (iConditionType == 0 ? CommonConstants.GetGroupNumber(btBitAlarmNumber) : btBitAlarmNumber) + "'");
                // With no matching AlrmInfo group the alarm tag is 0, and the tag lookups below
                // find nothing.
                int iAlarmTagId = alarm_group_info.Length > 0 ? System.Convert.ToInt32(alarm_group_info[0]["TgID"]) : 0;
                // AutoAck 0 and 1 carry an acknowledge tag, 2 none.
                string iAlarmAutoAck = System.Convert.ToString(AlarmBitSingleRow["AutoAck"]) != "2" ? "True" : "False";
                int iAutoAckTagId = System.Convert.ToInt32(AlarmBitSingleRow["AutoAckTagID"]);
                int iAlarmCondition = System.Convert.ToInt32(AlarmBitSingleRow["CondOpertr"]);
                int iRegCondValueType = System.Convert.ToInt32(AlarmBitSingleRow["CompWith"]);
                int iConditionTag = System.Convert.ToInt32(AlarmBitSingleRow["CondTgID"]);
                int iConstantValue = System.Convert.ToInt32(AlarmBitSingleRow["CondConstVal"]);
                // The bit inside the 16-bit word: bit alarm number 35 gives bit 3.
                int iBitNumber = btBitAlarmNumber % 16;
                // Attrib goes unchanged into the Log column; the Print column takes LogFlag, which
                // is derived from Prnt.
                int iLogFlag = System.Convert.ToInt32(AlarmBitSingleRow["Attrib"]);
                // Prnt is read as a byte; any nonzero value becomes "True", so LogFlag is 1.
                string iPrintFlag = System.Convert.ToBoolean(System.Convert.ToByte(AlarmBitSingleRow["Prnt"])).ToString();
                string iBitCondValueType = "True";

               string ClearFlagena = "False";
               
                // ClearFlagena is fixed to "False" just above, so this branch always takes the
                // else path.
                if (ClearFlagena == "True" || ClearFlagena =="true")
                {
                     ClearTagId = System.Convert.ToInt32(AlarmBitSingleRow["int_TagID_Clear"]);
                     ClearFlag = 1;
                }
                else
                {
                     ClearTagId = 0;
                     ClearFlag = 0;
                }
               
               //Email

                if (AlarmBitSingleRow.Table.Columns.Contains("EmailAlarmOccure"))
                {
                    EmailEvent = System.Convert.ToInt32(AlarmBitSingleRow["EmailAlarmOccure"]);
                }
                if (AlarmBitSingleRow.Table.Columns.Contains("EmailAlarmScrnNm"))
                {
                    scrn_num = System.Convert.ToInt32(AlarmBitSingleRow["EmailAlarmScrnNm"]);
                }
                if (AlarmBitSingleRow.Table.Columns.Contains("EmailAlarmAck"))
                {
                    iAckAlarm = System.Convert.ToInt32(AlarmBitSingleRow["EmailAlarmAck"]);
                }
                if (AlarmBitSingleRow.Table.Columns.Contains("EmailAckScrnNm"))
                {
                    scrn_num_Ack = System.Convert.ToInt32(AlarmBitSingleRow["EmailAckScrnNm"]);
                }
                if (AlarmBitSingleRow.Table.Columns.Contains("EmailAlarmClr"))
                {
                    iAlarmClear = System.Convert.ToInt32(AlarmBitSingleRow["EmailAlarmClr"]);
                }
                if (AlarmBitSingleRow.Table.Columns.Contains("EmailClearScrnNm"))
                {
                    scrn_num_Clear = System.Convert.ToInt32(AlarmBitSingleRow["EmailClearScrnNm"]);
                }

                // The group index resets to -1 on each row, so an empty name or one not in
                // EmailGroup_Table is written as -1.
                if (AlarmBitSingleRow.Table.Columns.Contains("OccureGrpName"))
                {
                   OccuGrp = -1;
                    string alarm_grp_name = System.Convert.ToString(AlarmBitSingleRow["OccureGrpName"]);

                    if (alarm_grp_name != "")
                    {
                        System.Data.DataRow[] alarm_grp_info;
                        // Quotes are doubled because the name sits inside a DataTable filter
                        // literal.
                        alarm_grp_info = EmailGroup_Table.Select("grpName = '" + alarm_grp_name.Replace("'", "''") + "'");

                        // If several groups share the name, the last match's grpIndx wins.
                        foreach (System.Data.DataRow AlarmGrNameSingleRow in alarm_grp_info)
                        {
                           
                           OccuGrp = System.Convert.ToInt16(AlarmGrNameSingleRow["grpIndx"]);
                        }
                    }
                }

               

                // Same lookup as the occurrence group, for the acknowledge group; no match gives
                // -1.
                if (AlarmBitSingleRow.Table.Columns.Contains("AckGrpName"))
                {
                    AckGrp = -1;
                    string alarm_grp_name_Ack = System.Convert.ToString(AlarmBitSingleRow["AckGrpName"]);                  

                    if (alarm_grp_name_Ack != "")
                    {
                        System.Data.DataRow[] alarm_grp_info;
                        alarm_grp_info = EmailGroup_Table.Select("grpName = '" + alarm_grp_name_Ack.Replace("'", "''") + "'");

                        foreach (System.Data.DataRow AlarmGrpNameSingleRow in alarm_grp_info)
                        { AckGrp = System.Convert.ToInt16(AlarmGrpNameSingleRow["grpIndx"]); 
                        }
                    }
                }

                // Same lookup for the clear group; no match gives -1.
                if (AlarmBitSingleRow.Table.Columns.Contains("ClrGrpName"))
                {
                    ClrGrp = -1;

                    string alarm_grp_name_Ack_Clear = System.Convert.ToString(AlarmBitSingleRow["ClrGrpName"]);

                    if (alarm_grp_name_Ack_Clear != "")
                    {
                        System.Data.DataRow[] alarm_grp_info;
                        alarm_grp_info = EmailGroup_Table.Select("grpName = '" + alarm_grp_name_Ack_Clear.Replace("'", "''") + "'");

                        foreach (System.Data.DataRow AlarmGrpNameAckClrSingleRow in alarm_grp_info)
                        {
                            ClrGrp = System.Convert.ToInt16(AlarmGrpNameAckClrSingleRow["grpIndx"]);
                        }
                    }
                }

                // With iBitCondValueType fixed to "True", types 0 and 2 always store condition 0;
                // type 1 keeps the CondOpertr value read earlier.
                if (iConditionType == 0)
                {
                    if(iBitCondValueType == "True")
                    {
                        iAlarmCondition = 0;
                    }
                    else
                      iAlarmCondition = 1;
                }
                else if(iConditionType == 1)
                {
                   
                }
                else if(iConditionType == 2) 
                {
                    if(iBitCondValueType == "True")
                    {
                        iAlarmCondition = 0;
                    }
                    else
                      iAlarmCondition = 1;
                }

                
               
                //add used alarm tag to comm tag
                AlarmusedTags.Add(iAlarmTagId);
                // query the datatable to chek whether the tag is retentive datatype
                System.Data.DataRow[] tag_row = TagDataTable.Select("TagID = '" + iAlarmTagId + "'");
                // Each matching tag row goes to RetentiveTagEntryInLogic with the fixed argument
                // 65535u.
                foreach (System.Data.DataRow myRow in tag_row)
                {
                    RetentiveTagEntryInLogic(myRow, 65535u);
                }
                // A condition tag is tracked only when its id is positive.
                if (iConditionTag > 0)
                {
                   AlarmusedTags.Add(iConditionTag);
                  
                    System.Data.DataRow[] condition_tag_row = TagDataTable.Select("TagID = '" + iConditionTag + "'");
                    foreach (System.Data.DataRow myRow in condition_tag_row)
                    {
                     RetentiveTagEntryInLogic(myRow, 65535u);
                    }
                }
                //--------------------------------

                if (iPrintFlag == "False")
                    LogFlag = 0;
                else
                    LogFlag = 1;

                // Converts the text flag to the 0/1 value stored in the AutoAck column.
                if (iAlarmAutoAck == "True")
                    iAutoAckFlag = 1;
                else
                    iAutoAckFlag = 0;

               // Severity has no column check; a missing or non-numeric value throws and ends the
               // whole alarm write.
               int iSeverity = System.Convert.ToInt32(AlarmBitSingleRow["Severity"]);

                // Pre-increment: if iTextID is 40, this alarm gets 41, and the counter stays at 41
                // for the next caller.
                TextId = ++iTextID;
                // The 17 quoted values must stay in the same order as the AlarmInfo column list in
                // the INSERT below.
                builderAlarmBitInfo.Append("('" + iAlarmNumber + "','" + GroupName + "','" + iAlarmTagId + "','" + iConditionType + "','" + iAutoAckFlag + "','" + iAutoAckTagId + "','" + iAlarmCondition + "','" + iRegCondValueType + "','" + iConditionTag + "','" + iConstantValue + "','" + iBitNumber + "','" + iLogFlag + "','" + LogFlag + "','" + iSeverity + "','" + TextId + "','" + ClearFlag + "','" + ClearTagId +"'),");
                builderAlarmTags.Append("('" + iAlarmNumber + "','" + iAlarmTagId + "','" + iAutoAckTagId + "'),");
                builderEmailAlarmInfo.Append("('" + iAlarmNumber + "','" + EmailEvent + "','" + scrn_num + "','" + iAckAlarm + "','" + scrn_num_Ack + "','" + OccuGrp + "','" + AckGrp + "','" + iAlarmClear + "','" + scrn_num_Clear + "','" + ClrGrp + "'),");

                // The alarm's texts are queued under the same TextId that its AlarmInfo row
                // carries, which links the two.
                Write_Alarm_TEXT(AlrmTextInfo, iAlarmNumber, TextId);
            }

            // A file with BitAlrmInfo but no rows writes no alarm tables.
            if (builderAlarmBitInfo.Length > 0)
            {
                // Drops the trailing comma so the tuples form a valid VALUES list.
                builderAlarmBitInfo = builderAlarmBitInfo.Remove(builderAlarmBitInfo.Length - 1, 1);
                string sql = "INSERT INTO AlarmInfo (AlarmNo,GrpNo,TgID,TagType,AutoAck,AutoAckTgID,AlarmCond,TagORConstant,ConditionTagID,ConstantValue,BitNo,Log,Print,Severity,TextID,ClearBit,ClearTagId) values" + builderAlarmBitInfo;
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }
            //Alarm_Tags

            if (builderAlarmTags.Length > 0)
            {
                // The AlarmTags tuples come from the same rows as AlarmInfo, so the two tables
                // list the same alarm numbers.
                builderAlarmTags = builderAlarmTags.Remove(builderAlarmTags.Length - 1, 1);
                string sql = "INSERT INTO AlarmTags (AlarmNo,TgID,AutoAckTgID) values" + builderAlarmTags;
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }

            if (builderEmailAlarmInfo.Length > 0)
            {
                // One EmailAlarmInfo row is written per alarm, whether or not the file has e-mail
                // columns; defaults are 0 and -1.
                builderEmailAlarmInfo = builderEmailAlarmInfo.Remove(builderEmailAlarmInfo.Length - 1, 1);
                string sql = "INSERT INTO EmailAlarmInfo (AlarmNo,EmailEvent,ScrnNo,EmailAck,AckScrnNo,OccureGrpNo,AckGrpNo,EmailClr,ClrScrnNo,ClrGrpNo) values" + builderEmailAlarmInfo;
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }
            // Committing here makes the three INSERTs succeed or fail as a group.
            trans.Commit();
        }

        /// <summary>
        /// Queues one (text id, text, language + 1) tuple per BitAlrmTxtInfo row whose AlrmNo
        /// matches. An alarm with no text rows adds nothing.
        /// </summary>
        private void Write_Alarm_TEXT(System.Data.DataTable ObjAlarmText_info, int _AlarmNo, int iTextID)
        {
            // No SQL runs inside this transaction; text tuples only go into txtval.
            System.Data.SQLite.SQLiteTransaction trans = m_dbConnection.BeginTransaction();
            System.Data.DataRow[] AlrmTextInfo = ObjAlarmText_info.Select("AlrmNo = '" + _AlarmNo + "'");

            foreach (System.Data.DataRow myRow in AlrmTextInfo)
            {
                ushort _LangID = System.Convert.ToUInt16(myRow["LangID"]);
                string _strObjTextData = System.Convert.ToString(myRow["Txt"]);
               

                // The stored language is raised by one, e.g. 0 becomes 1.
                ushort _Lang_ID = _LangID += 1;

                if (_strObjTextData.Contains("'"))
                {
                    _strObjTextData = _strObjTextData.Replace("'", "''");
                }

                // All languages of one alarm share iTextID; the language number separates the
                // rows.
                txtval.Append("('" + iTextID + "','" + _strObjTextData + "','"+_Lang_ID +"'),");
            }
            trans.Commit();
        }
        #endregion

        #region Project Info For Default Communication


        /// <summary>
        /// Function to get ProjectInfo
        /// </summary>
        private void ProjectInfoForDefComm()
        {
            System.Text.StringBuilder strBuilderProjInfo = new System.Text.StringBuilder();          
            ushort protocl_Usage = 0;          
            ushort node_Count = 0;                  
            byte First_DSPCode = 0;                                   
            ushort wstnID = 0;
            //------------------------------------------------------------------------
            System.Data.DataSet prjInfoDataSet = new System.Data.DataSet();

            // The header file is looked for under XProjectData in DEFAULT_PATH.
            string m_ProjectFolder = DEFAULT_PATH + "\\"+ "XProjectData";
            //Opening fpx file in required paaths
            string m_OpenProjectInfoFileName = m_ProjectFolder + "\\" + CommonConstants.HeaderXMLFile;

            //checking about its presence
            string[] ProjectInfoFilePath_details = System.IO.Directory.GetFiles(m_ProjectFolder, CommonConstants.HeaderXMLFile);
            // With no header file nothing is read and HardwareInfo keeps its earlier value.
            if (ProjectInfoFilePath_details.Length == 0)
            {
                return;
            }


            foreach (System.Data.DataTable singleDt in prjInfoDataSet.Tables)
            {
                singleDt.BeginLoadData();
            }

            // ReadXml builds the tables from the file; HWInfo is null when the file has no such
            // elements.
            prjInfoDataSet.ReadXml(m_OpenProjectInfoFileName);

            foreach (System.Data.DataTable singleDt in prjInfoDataSet.Tables)
            {
                singleDt.EndLoadData();
            }
             //getting hardware information table
            HardwareInfo = prjInfoDataSet.Tables["HWInfo"];
            if (HardwareInfo != null)
            {
                // The loop overwrites the three flags on every row, so only the last HWInfo row
                // counts.
                System.Data.DataRow[] ProjectFlags_Info = HardwareInfo.Select();
                byte _byteports = 0;
                byte _intports = 0;
                byte _flotsports = 0;
                foreach (System.Data.DataRow prj_Flags_Row in ProjectFlags_Info)
                {
                    // ToByte throws if a flag is not a number in 0 to 255.
                    _flotsports = System.Convert.ToByte(prj_Flags_Row["FltFrmtPort1"]);

                    _intports = System.Convert.ToByte(prj_Flags_Row["IntFrmtPort1"]);

                    _byteports = System.Convert.ToByte(prj_Flags_Row["ByteFrmtPort1"]);
                }

                //0000_0111 this bits are data info to be sent with node 1 in all comm packets used by hmi plc in multiple splice
                if (_flotsports == 1)
                    HwDataInfoForNode += 4;
                if (_intports == 1)
                    HwDataInfoForNode += 2;
                if (_byteports == 1)
                    HwDataInfoForNode += 1;

            }
        }

        

        #endregion
        #endregion
    }
}
