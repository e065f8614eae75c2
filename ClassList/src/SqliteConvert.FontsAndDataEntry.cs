/*
 * Converts in-memory project tables and XML-loaded DataSets into rows for an SQLite database. The
 * label, text-range and data-entry methods each read the first matching row for an object ID and
 * append one single-quoted value tuple, ending in a comma, to a shared StringBuilder
 * (labelbuilder, msgdata or Dispdatabuilder). Write_Font_Table and Read_MSMIN instead build and
 * run their own multi-row INSERTs. FontIndexcalc turns face names into numeric IDs by growing
 * _Fonttable and the iFontID counter, so Write_Font_Table has to run after every face name is
 * registered, or those fonts get no Font row. The label and combo-text methods share the iTextID
 * counter, and tag IDs found along the way are passed to Write_ScreenTag; each method that begins
 * a transaction on m_dbConnection commits it on every normal exit.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data.SQLite;
using System.IO.Compression;

namespace ClassList;

public partial class SqliteConvert 
 {
    /// <summary>
    /// For each _Fonttable row, resolves a font file base name, copies the matching non-empty files
    /// into an emptied ApplicationFonts folder, and records one file name. It then inserts one Font
    /// row per _Fonttable row with a single multi-row INSERT, so every registered font ID gets a
    /// row even when no file was found.
    /// </summary>
    private void Write_Font_Table()
     {
        {
            StringBuilder strBuilder = new StringBuilder();
            // Reset to true for every font row, so fontName takes the first file that the wildcard
            // search returns for that font.
            bool isfirsttime = false;
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            // Font Temp path
            string tempFontPath = Environment.GetEnvironmentVariable("windir") + "\\Fonts";
            // When the system Fonts folder is missing, the transaction is committed and nothing is
            // copied or inserted, so the Font table stays empty for this run.
            if (!Directory.Exists(tempFontPath))
             {
                sqlTran.Commit();
                return;
             }
            // These relative paths resolve against the process's current directory, so TempFont
            // and ApplicationFonts are looked up wherever the program was started.
            DirectoryInfo dirTempFontSourceInfo = new DirectoryInfo("TempFont");
            DirectoryInfo dirFontSourceInfo = new DirectoryInfo(tempFontPath); // Using Windows fonts Directly
            DirectoryInfo dirDestinationInfo = new DirectoryInfo("ApplicationFonts");
            // Writing files
            if (!Directory.Exists(dirDestinationInfo.FullName))
             {
                Directory.CreateDirectory(dirDestinationInfo.FullName);
             }
            else
             {
                // Attributes are set to Normal before each delete because File.Delete throws on
                // read-only files. After this step the folder holds only fonts copied in this run.
                Array.ForEach(Directory.GetFiles("ApplicationFonts"), path => { File.SetAttributes(path, FileAttributes.Normal); File.Delete(path); });
             }
            foreach (DataRow _Fonrow in _Fonttable.Rows)
             {
                int _lblfontID = Convert.ToInt32(_Fonrow["FontID"]);
                string _lblFont = Convert.ToString(_Fonrow["FontName"]);
                string fontName = "";
                isfirsttime = true;
                string fontFile = "";
                // TryGetValue sets fontFile to null when the face name is not a key, and that null
                // is what triggers the NewFonts.xml fallback below.
                ClassList.CommonConstants.dictfontnames.TryGetValue(_lblFont, out fontFile);
                if (fontFile == null)
                 {
                    // Re-reads NewFonts.xml for every unmapped font and keeps the FontFile of the
                    // last FontProperties row whose FontStyle equals the face name. A missing file
                    // or table raises an exception that is swallowed here, and if no row matches,
                    // fontFile stays null.
                    try
                     {
                        DataSet fontDSet = new DataSet();
                        fontDSet.ReadXml("NewFonts.xml");
                        DataTable fontTable = fontDSet.Tables["FontProperties"];
                        DataRow[] rows = fontTable.Select("FontStyle ='" + _lblFont.ToString() + "'");
                        foreach (DataRow dr in rows)
                         {
                            String fontData = dr["FontFile"].ToString();
                            fontFile = fontData;
                         }
                     }
                    catch (Exception)
                     { }
                 }
                // A null fontFile skips copying entirely, leaving fontName empty for this row.
                if (fontFile != null)
                 {
                    // Cuts everything from the first dot onward, e.g. "arialbd.ttf" becomes
                    // "arialbd", so the search pattern on the next line is "arialbd*".
                    if (fontFile.Contains("."))
                     {
                        int pos = fontFile.IndexOf(".");
                        fontFile = fontFile.Remove(pos);
                     }
                    string fileExtension = fontFile + "*";
                    foreach (FileInfo file in dirFontSourceInfo.GetFiles(fileExtension))
                     {
                        FileInfo fileinfo = file;
                        if (fileinfo.Length != 0)
                         {
                            string[] fileName = fileinfo.Name.Split(new Char[] { '.' });
                            if (fileName.Length >= 2 && fileName[0].ToUpper() == fontFile.ToUpper())
                             {
                                // Overwrite is enabled so that two font rows resolving to the same
                                // file do not throw on the second copy.
                                fileinfo.CopyTo(Path.Combine(dirDestinationInfo.ToString(), fileinfo.Name), true);
                             }
                         }
                        // fontName is taken from the first file the search yields, before and
                        // apart from the length and name checks above.
                        if (isfirsttime == true)
                         {
                            fontName = fileinfo.Name;
                            isfirsttime = false;
                         }
                     }
                    // For these two face names, the TempFont folder is also searched with the same
                    // pattern. fontName is only set from it when the system Fonts search returned
                    // nothing, because isfirsttime is still true only in that case.
                    if (_lblFont == "BM EULJIRO TTF" || _lblFont == "Garuda")
                     {
                        foreach (FileInfo file in dirTempFontSourceInfo.GetFiles(fileExtension))
                         {
                            FileInfo fileinfo = file;

                            if (fileinfo.Length != 0)
                             {
                                string[] fileName = fileinfo.Name.Split(new Char[] { '.' });
                                if (fileName.Length >= 2 && fileName[0].ToUpper() == fontFile.ToUpper())
                                 {
                                    fileinfo.CopyTo(Path.Combine(dirDestinationInfo.ToString(), fileinfo.Name), true);
                                 }
                             }
                            if (isfirsttime == true)
                             {
                                fontName = fileinfo.Name;
                                isfirsttime = false;
                             }
                         }
                     }
                 }
                // Emits ('id','file','family') with embedded apostrophes doubled so each value
                // stays inside its SQL string literal. A font with no located file gets an empty
                // file name.
                strBuilder.Append("(" + "'" + _lblfontID + "'" + "," + "'" + fontName.Replace("'", "''") + "'" + "," + "'" + _lblFont.Replace("'", "''") + "'" + "),");
             }
            if (strBuilder.Length > 0)
             {
                // Drops the trailing comma left by the last tuple. When _Fonttable has no rows,
                // the builder is empty and no INSERT runs.
                strBuilder = strBuilder.Remove(strBuilder.Length - 1, 1);
                string strQuery = "INSERT INTO Font (FontID,FontFile,FontFamilyName) values" + strBuilder;
                SQLiteCommand command = new SQLiteCommand(strQuery, m_dbConnection);
                command.ExecuteNonQuery();
             }
            sqlTran.Commit();
        }
     }

    /// <summary>
    /// Returns the FontID for a face name, adding a row to _Fonttable when the name is new. For
    /// example, with iFontID at 3, a first call for "Tahoma" adds (4, "Tahoma") and returns 4, and
    /// later calls return 4 again. "Arial Black" is folded into "Arial", so both share one ID.
    /// </summary>
    private int FontIndexcalc(string _lblFont)
     {
        if (_lblFont == "Arial Black") _lblFont = "Arial";
        int FontFile_ID = 0;
        DataRow[] fontindx = _Fonttable.Select("FontName='" + _lblFont + "'");
        DataRow newRow;
        if (fontindx.Length == 0)
         {
            newRow = _Fonttable.NewRow();
            // The new row is filled by position, column 0 with the pre-incremented ID and column 1
            // with the name; Write_Font_Table later reads them as FontID and FontName.
            newRow[0] = ++iFontID;
            newRow[1] = _lblFont;
            FontFile_ID = iFontID;
            _Fonttable.Rows.Add(newRow);
         }
        else
         {
            // If several rows share the name, the loop leaves FontFile_ID at the last one's ID.
            foreach (DataRow dr in fontindx)
             {
                FontFile_ID = Convert.ToInt32(dr["FontID"]);
             }
         }

        return FontFile_ID;
     }
    // Text label extraction from the CFG2 XML
    private int TrendLable_Table(DataSet xmlPicObjDataSet, uint _ObjID, uint _scrno)
     {
        {
            string _bclr;
            string _fclr;
            string _actclr;
            ushort _lblpos = 0;
            ushort _lblorn = 0;
            uint _lblAnclr = 0;
            int FontFile_ID;
            int testID;
            string _lblfntsz = string.Empty;

            // Reads the first LabelInfo row for the object and appends one 11-value label tuple to
            // labelbuilder. Position and orientation are written as 0, and the active colour is
            // derived from _lblAnclr, which stays 0 here. Returns iTextID, which is the newly
            // assigned text ID when a row matched and the unchanged counter value otherwise.
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataTable xmlTrendLblTable = xmlPicObjDataSet.Tables["LabelInfo"];
            DataRow[] _drdTrendLbl = xmlTrendLblTable.Select("ObjID = '" + _ObjID + "'");
            if (_drdTrendLbl.Length > 0)
             {
                uint _fgClr = Convert.ToUInt32(_drdTrendLbl[0]["LblColr"]);
                _fclr = TrueRGBSupportColor(_fgClr);
                uint _bgClr = Convert.ToUInt32(_drdTrendLbl[0]["LblBGColr"]);
                _bclr = TrueRGBSupportColor(_bgClr);
                _actclr = TrueRGBSupportColor(_lblAnclr);
                int _lblisOrn = 0;
                string _lblFont = Convert.ToString(_drdTrendLbl[0]["LblChrOfFaceNm"]);
                _lblfntsz = FontSzFormat(Convert.ToString(_drdTrendLbl[0]["LblFntSz"]));
                ushort _lblFntStl = Convert.ToUInt16(_drdTrendLbl[0]["LblFntStyle"]);
                // Registers the face name so a Font row is produced later, and writes its ID into
                // the ninth slot of the tuple.
                FontFile_ID = FontIndexcalc(_lblFont);
                // Pre-incrementing the shared counter gives this label the next text ID after
                // whatever the other label methods and ComboText_Entry have taken.
                testID = ++iTextID;
                labelbuilder.Append
                   (
                   "(" + "'" + _ObjID + "'" + "," + "'" + _lblpos + "'" + "," +
                   "'" + _fclr + "'" + "," + "'" + _bclr + "'" + "," + "'" + _lblorn + "'" + "," +
                   "'" + _actclr + "'" + "," + "'" + testID + "'" + "," + "'" + _lblisOrn + "'" + "," +
                   "'" + FontFile_ID + "'" + "," + "'" + _lblfntsz + "'" + "," + "'" + _lblFntStl + "'" +
                   "),"
                   );
             }
            sqlTran.Commit();
            return iTextID;
        }
     }

    private int WordButtonLable_Table(DataSet xmlPicObjDataSet, string _Header, uint _ObjID, uint _scrno)
     {
        {
            string _bclr;
            string _fclr;
            string _actclr;
            ushort _lblpos = 0;
            ushort _lblorn = 0;
            uint _lblAnclr = 0;
            int FontFile_ID = 0;
            int testID;
            string _lblfntsz = string.Empty;
            // Takes the label position from ObjInfo and the colours, size and style from LblInfo,
            // which is a differently named table with different column names than the one the
            // trend and button labels read.
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataTable xmlObjTable = xmlPicObjDataSet.Tables["ObjInfo"];
            DataRow[] _drdObj = xmlObjTable.Select("ObjID = '" + _ObjID + "'");
            if (_drdObj.Length > 0)
            {
                // If ObjInfo has no row for the object, the position stays 0 while the LblInfo
                // data is still used.
                _lblpos = Convert.ToUInt16(_drdObj[0]["LblPos"]);
            }
            DataTable xmloldLblTable = xmlPicObjDataSet.Tables["LblInfo"];
            DataRow[] _drdLbl = xmloldLblTable.Select("ObjID = '" + _ObjID + "'");
            if (_drdLbl.Length > 0)
            {
                uint _fgClr = Convert.ToUInt32(_drdLbl[0]["LblTxtColr"]);
                _fclr = TrueRGBSupportColor(_fgClr);
                uint _bgClr = Convert.ToUInt32(_drdLbl[0]["LblBGColr"]);
                _bclr = TrueRGBSupportColor(_bgClr);
                _actclr = TrueRGBSupportColor(_lblAnclr);
                int _lblisOrn = 0;
                string _lblFont = Convert.ToString(_drdLbl[0]["LblFntFaceNm"]);
                _lblfntsz = FontSzFormat(Convert.ToString(_drdLbl[0]["LblFntSz"]));
                ushort _lblFntStl = Convert.ToUInt16(_drdLbl[0]["LblFntStyle"]);
                // The ninth tuple slot is FontFile_ID, which stays 0 in this method, so the face
                // name read above does not reach the tuple.
                testID = ++iTextID;
                labelbuilder.Append
                   (
                   "(" + "'" + _ObjID + "'" + "," + "'" + _lblpos + "'" + "," +
                   "'" + _fclr + "'" + "," + "'" + _bclr + "'" + "," + "'" + _lblorn + "'" + "," +
                   "'" + _actclr + "'" + "," + "'" + testID + "'" + "," + "'" + _lblisOrn + "'" + "," +
                   "'" + FontFile_ID + "'" + "," + "'" + _lblfntsz + "'" + "," + "'" + _lblFntStl + "'" +
                   "),"
                   );
             }
            sqlTran.Commit();
            return iTextID;
        }
     }

    private int ButtonLable_Table(DataSet xmlPicObjDataSet, string _Header, uint _ObjID, uint _scrno)
     {
        {
            string _bclr;
            string _fclr;
            string _actclr;
            int _lblpos = 0;
            int _lblorn = 0;
            string _lblfntsz = string.Empty;
            // Builds the same 11-value tuple layout as the other label methods, with different
            // contents. The fifth slot carries LblPtrn, the sixth the colour from LblPtrnCol, and
            // the ninth slot, which the trend label fills with a font ID, gets _lblpos, which
            // stays 0.
            SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
            DataTable xmlLblTable = xmlPicObjDataSet.Tables["LabelInfo"];
            DataRow[] _drdLbl = xmlLblTable.Select("ObjID = '" + _ObjID + "'");
            if (_drdLbl.Length > 0)
             {
                // This unsigned lblpos read from the row goes into the second slot and is separate
                // from the int _lblpos declared above.
                uint lblpos = Convert.ToUInt32(_drdLbl[0]["LblPos"]);
                uint _fgClr = Convert.ToUInt32(_drdLbl[0]["LblColr"]);
                _fclr = TrueRGBSupportColor(_fgClr);
                uint _bgClr = Convert.ToUInt32(_drdLbl[0]["LblBGColr"]);
                _bclr = TrueRGBSupportColor(_bgClr);
                int lblPatryn = Convert.ToInt32(_drdLbl[0]["LblPtrn"]);
                uint _anclr = Convert.ToUInt32(_drdLbl[0]["LblPtrnCol"]);
                _actclr = TrueRGBSupportColor(_anclr);
                int _lblisOrn = 0;
                string _lblFont = Convert.ToString(_drdLbl[0]["LblChrOfFaceNm"]);
                _lblfntsz = FontSzFormat(Convert.ToString(_drdLbl[0]["LblFntSz"]));
                ushort _lblFntStl = Convert.ToUInt16(_drdLbl[0]["LblFntStyle"]);
                int testID = ++iTextID;
                labelbuilder.Append
                   (
                   "(" + "'" + _ObjID + "'" + "," + "'" + lblpos + "'" + "," +
                   "'" + _fclr + "'" + "," + "'" + _bclr + "'" + "," + "'" + lblPatryn + "'" + "," +
                   "'" + _actclr + "'" + "," + "'" + testID + "'" + "," + "'" + _lblisOrn + "'" + "," +
                   "'" + _lblpos + "'" + "," + "'" + _lblfntsz + "'" + "," + "'" + _lblFntStl + "'" +
                   "),"
                   );
             }
            sqlTran.Commit();
            return iTextID;
        }
     }

    /// <summary>
    /// Builds one SCT row (port, address, tag ID, data type) for each tag in Tag_Table whose TgNm
    /// matches rows in TagDataTable, then inserts them all with one statement. Array tags also get
    /// one extra row per element, with addresses stepping forward from the base address.
    /// </summary>
    private void Read_MSMIN()
     {
        StringBuilder strBuilder = new StringBuilder();
        ushort nodePort = 0;
        int nodeTagID = -1;
        ushort NdPort = 0;
        int ModTgAddr = 0;
        string dataType = "";
        string agNames = string.Empty;
        ushort NdAddr = 0;
        ushort NdPortTarget = 0;
        ushort NdAddrTarget = 0;
        byte intType = 0;
        int intArrayDim = 0;
        SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
        if (Tag_Table.Rows.Count > 0)
         {
            DataRow[] dr = Tag_Table.Select();
            foreach (DataRow _drt in dr)
             {
                NdPort = Convert.ToUInt16(_drt["ComPort"]);
                ModTgAddr = Convert.ToInt32(_drt["ModTgAddr"]);
                dataType = Convert.ToString(_drt["DType"]);
                intArrayDim = Convert.ToInt32(_drt["ArrDim"]);
                // Without a TgNm column every name is empty, so every Tag_Table row is skipped and
                // no SCT rows are produced.
                if (Tag_Table.Columns.Contains("TgNm")) agNames = Convert.ToString(_drt["TgNm"]); else agNames = "";
                if (agNames != "")
                 {
                    DataRow[] drTag = TagDataTable.Select("TgNm = '" + agNames + "'");
                    foreach (DataRow drTagDev in drTag)
                     {
                        nodeTagID = Convert.ToInt32(drTagDev["TagID"]);
                        if (intArrayDim > 0)
                         {
                            // The tag structure is fetched only for array tags. Its _NoOfBytes
                            // decides the address stride used for the element rows below.
                            ClassList.CommonConstants.Prizm3TagStructure _prTagStruct = ClassList.ProjectTagInformation.GetTagInformation(ClassList.CommonConstants.SelectedProjectID, nodeTagID);
                            intType = TagDataTypeGen(dataType);
                            // LogicTagEntry is called once for every SCT row emitted, both the
                            // base row and each element row.
                            LogicTagEntry(drTag, 65535);
                            strBuilder.Append("(" + "'" + NdPort + "'" + "," + "'" + ModTgAddr + "'" + "," + "'" + nodeTagID + "'" + "," + "'" + intType + "'" +
                               "),");
                            ArrayList _list = new ArrayList();
                            // The element list is keyed by the tag ID. When the tag has no entry,
                            // only the base row is written.
                            if (ArrayTagStructure.TryGetValue((uint)nodeTagID, out _list))
                             {
                                for (int ind = 0; ind < _list.Count; ind++)
                                 {
                                    ArrayStructForFP4 orgArrayTag;
                                    orgArrayTag = (ArrayStructForFP4)_list[ind];
                                    // DataTagID is a shared field and is left holding the last
                                    // element's virtual address after the loop.
                                    DataTagID = orgArrayTag.virtualAddress;
                                    intType = TagDataTypeGen(dataType);
                                    LogicTagEntry(drTag, 65535);
                                    // The address is advanced before each element row, so the base
                                    // row keeps the original address. For example, base 100 with a
                                    // 4-byte tag and three elements gives 100, 102, 104 and 106;
                                    // any other byte count steps by 1.
                                    if (_prTagStruct._NoOfBytes == 4)
                                       ModTgAddr += 2;
                                    else
                                       ModTgAddr += 1;
                                    strBuilder.Append("(" + "'" + NdPort + "'" + "," + "'" + ModTgAddr + "'" + "," + "'" + DataTagID + "'" + "," + "'" + intType + "'" +
                                       "),");
                                 }
                             }
                         }
                        else
                         {
                            intType = TagDataTypeGen(dataType);
                            LogicTagEntry(drTag, 65535);
                            strBuilder.Append("(" + "'" + NdPort + "'" + "," + "'" + ModTgAddr + "'" + "," + "'" + nodeTagID + "'" + "," + "'" + intType + "'" +
                               "),");
                        }
                    }
                 }
             }
            // The INSERT runs only when at least one row was built. The transaction is committed
            // whether or not rows exist.
            if (strBuilder.Length > 0)
             {
                strBuilder = strBuilder.Remove(strBuilder.Length - 1, 1);
                string strQuery = "INSERT INTO SCT (NodePort,TagAddr,TagID,DataType) values" + strBuilder;
                SQLiteCommand command1 = new SQLiteCommand(strQuery, m_dbConnection);
                command1.ExecuteNonQuery();
             }
         }
        sqlTran.Commit();
     }

    /// <summary>
    /// Reads the object's font, style, alignment and data tag from ObjInfo. It then appends one
    /// 10-value tuple to msgdata per RngTxtInfo row, and all tuples for an object share one colour,
    /// font ID, size, style and alignment.
    /// </summary>
    private void Write_Text_Property(DataSet xmlDisplayDataObjDataSet, uint Screen_no, ushort _objType, uint ObjectID, uint _fgClr, ushort _thickness)
     {
        string _fclr = "";
        ushort _DataType = 1;
        int isBold = 0;
        int _fontFile_ID = 0;
        double _dataFormatValue = 0;
        string _charfacenm = string.Empty;
        string _fntsz = string.Empty;
        byte _endalgnment = 2;
        SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
        DataTable xmlObjTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        DataTable xmlRngTable = xmlDisplayDataObjDataSet.Tables["RngTxtInfo"];
        DataRow[] _drd = xmlObjTable.Select("ObjID = '" + ObjectID + "'");
        DataRow[] _drdRng = xmlRngTable.Select("ObjID = '" + ObjectID + "'");
        if (_drd.Length > 0)
         {
            int idAdd = Convert.ToInt32(_drd[0]["IDTgID"]);
            _charfacenm = Convert.ToString(_drd[0]["ChrOfFaceNm"]);
            isBold = Convert.ToInt32(_drd[0]["FntStyle"]);
            _endalgnment = Convert.ToByte(_drd[0]["TxtAlign"]);
            _fntsz = FontSzFormat(Convert.ToString(_drd[0]["FntSz"]));
            // isTransparent is a shared field, so its value here stays visible to code that runs
            // after this method.
            isTransparent = Convert.ToString(_drd[0]["Trans"]);
            DataTagID = idAdd;
            // A tag ID of -1 is stored as 0. Only positive IDs are registered, and when ATgIsTA is
            // present and true the ObjInfo row is passed along and _istagApresentForArray is set.
            if (DataTagID == -1)
             {
                DataTagID = 0;
             }
            else if (DataTagID > 0)
             {
                if (xmlObjTable.Columns.Contains("ATgIsTA"))
                 {
                    if (Convert.ToBoolean(_drd[0]["ATgIsTA"]))
                     {
                        _istagApresentForArray = true;
                        Write_ScreenTag(Screen_no, DataTagID, _drd[0]);
                     }
                    else Write_ScreenTag(Screen_no, DataTagID);
                 }
                else Write_ScreenTag(Screen_no, DataTagID);
             }
         }
        // Runs even when no ObjInfo row matched, in which case _charfacenm still holds its initial
        // value.
        _fontFile_ID = FontIndexcalc(_charfacenm);
        string _bclr;
        _fclr = TrueRGBSupportColor(_fgClr);
        foreach (DataRow _drdr in _drdRng)
         {
            uint _lolmt = Convert.ToUInt32(_drdr["LoLmt"]);
            uint _himt = Convert.ToUInt32(_drdr["HiLmt"]);
            string _txt = Convert.ToString(_drdr["Txt"]);
            // Apostrophes are doubled because the text is placed inside a single-quoted SQL
            // literal.
            if (_txt.Contains("'"))
             {
                _txt = _txt.Replace("'", "''");
             }
            uint objId = Convert.ToUInt32(_drdr["ObjID"]);
            int rangeNum = Convert.ToInt32(_drdr["RngeNo"]);
            msgdata.Append
            (
            "(" + "'" + _lolmt + "'" + "," + "'" + _himt + "'" + "," + "'" + _txt + "'" + "," + "'" + objId + "'" + "," + "'" + rangeNum + "'" + "," +
            "'" + _fclr + "'" + "," + "'" + _fntsz + "'" + "," + "'" + _fontFile_ID + "'" + "," + "'" + isBold + "'" + "," + "'" + _endalgnment + "'" + "),"
            );
         }
        sqlTran.Commit();
     }

    /// <summary>
    /// Reads the object's ObjInfo row, registers its data, control, barcode and node status tags
    /// with Write_ScreenTag, and appends one 26-value tuple to Dispdatabuilder. Nothing is appended
    /// when no row matches, but the transaction is still committed.
    /// </summary>
    private void Write_Data_Entry(DataSet xmlDisplayDataObjDataSet, uint Screen_no, ushort _objType, uint _fgClr, ushort _thickness, uint ObjectID)
     {
        string _lblpos = "";
        string _fclr = "";
        int _fontIndex = 0;
        int isBold = 0;
        double _dataFormatValue = 0;
        ushort _etagtyp = 0;
        ushort _nodeID = 0;
        int _statusTagID = 0;
        string _charfacenm = string.Empty;
        int FirstOper = 0;
        int FirstOperand = 0;
        int ScndOper = 0;
        int ScndOperand = 0;
        int _FontIndex = 0;
        byte _endalgnment = 0;
        byte _isbyteorderset = 0;
        ushort valDTP = 0;
        ushort _BNxtWrd = 0;
        ushort _InOut = 0;
        int _BEntry = 0;
        int _BMode = 0;
        int _BTagIDKeypad = 0;
        int _BTagIDAuto = 0;
        int _BTagIDTrigger = 0;
        string _fntsz = string.Empty;
        SQLiteTransaction sqlTran = m_dbConnection.BeginTransaction();
        DataTable xmlObjTable = xmlDisplayDataObjDataSet.Tables["ObjInfo"];
        DataRow[] _drd = xmlObjTable.Select("ObjID = '" + ObjectID + "'");
        if (_drd.Length > 0)
         {
            int idAdd = Convert.ToInt32(_drd[0]["IDTgID"]);
            int _DType = Convert.ToInt32(_drd[0]["DType"]);
            int _cmrPtLocRight = Convert.ToInt32(_drd[0]["PtLocFrmRight"]);
            int lenofstr = Convert.ToInt32(_drd[0]["TlDgtsInNo"]);
            string _hdDflg = Convert.ToString(_drd[0]["HdDflg"]);
            _endalgnment = Convert.ToByte(_drd[0]["TxtAlign"]);
            string _byteOrder = Convert.ToString(_drd[0]["ByteOrdr"]);
            valDTP = Convert.ToByte(_drd[0]["IsDTP"]);
            // For DType 6 or 7, the length comes from Len instead of TlDgtsInNo, and the byte
            // order flag is 1 only when ByteOrdr is exactly "True". For other types the flag stays
            // 0.
            if (_DType == 6 || _DType == 7)
             {
                lenofstr = Convert.ToInt32(_drd[0]["Len"]);
                if (_byteOrder == "True")// Byte order is handled only for strings
                 {
                    _isbyteorderset = 1;
                 }
                else
                 {
                    _isbyteorderset = 0;
                 }
             }
            int _HdDflg;
            // Only the exact text "False" gives 0, so any other value, including an empty string,
            // gives 1.
            if (_hdDflg == "False")
               _HdDflg = 0;
            else
               _HdDflg = 1;
            double _loLmt = Convert.ToDouble(_drd[0]["LoLmt"]);
            double _hiLmt = Convert.ToDouble(_drd[0]["HiLmt"]);
            FirstOper = Convert.ToInt32(_drd[0]["FrstOper"]);
            FirstOperand = Convert.ToInt32(_drd[0]["FrstOpernd"]);
            ScndOper = Convert.ToInt32(_drd[0]["ScndOper"]);
            ScndOperand = Convert.ToInt32(_drd[0]["ScndOpernd"]);
            _FontIndex = Convert.ToInt32(_drd[0]["FntIndx"]);
            _charfacenm = Convert.ToString(_drd[0]["ChrOfFaceNm"]);
            isBold = Convert.ToInt32(_drd[0]["FntStyle"]);
            // A true BEntry sets the shared m_BarcodeStatus field to 1, and each positive barcode
            // tag ID is registered for the screen.
            if (Convert.ToBoolean(_drd[0]["BEntry"]))
             {
                _BEntry = 1;
                m_BarcodeStatus = 1;
                _BMode = Convert.ToInt32(_drd[0]["BMode"]);
                _BTagIDKeypad = Convert.ToInt32(_drd[0]["BTgIDKeypad"]);
                _BTagIDAuto = Convert.ToInt32(_drd[0]["BTgIDAuto"]);
                _BTagIDTrigger = Convert.ToInt32(_drd[0]["BTgIDTrigger"]);
                if (_BTagIDKeypad > 0)
                 {
                    Write_ScreenTag(Screen_no, _BTagIDKeypad);
                 }
                if (_BTagIDAuto > 0)
                 {
                    Write_ScreenTag(Screen_no, _BTagIDAuto);
                 }
                if (_BTagIDTrigger > 0)
                 {
                    Write_ScreenTag(Screen_no, _BTagIDTrigger);
                 }
             }
            _fntsz = FontSzFormat(Convert.ToString(_drd[0]["FntSz"]));
            DataTagID = idAdd;
            string _sftEnable = Convert.ToString(_drd[0]["ShwHdEnblTsk"]);
            // The enable-bit tag is used only when ShwHdEnblTsk reads exactly "True"; otherwise
            // ControlTagID is 0 and no control tag is registered.
            if (_sftEnable == "True")
             {
                ControlTagID = Convert.ToInt32(_drd[0]["EnblBitTgID"]);
             }
            else
             {
                ControlTagID = 0;
             }
            if (DataTagID == -1)
             {
                DataTagID = 0;
             }
            else if (DataTagID > 0)
             {
                if (xmlObjTable.Columns.Contains("ATgIsTA"))
                 {
                    if (Convert.ToBoolean(_drd[0]["ATgIsTA"]))
                     {
                        _istagApresentForArray = true;
                        Write_ScreenTag(Screen_no, DataTagID, _drd[0]);
                     }
                    else Write_ScreenTag(Screen_no, DataTagID);
                 }
                else Write_ScreenTag(Screen_no, DataTagID);
             }
            if (ControlTagID == -1)
             {
                ControlTagID = 0;
             }
            else if (ControlTagID > 0)
             {
                Write_ScreenTag(Screen_no, ControlTagID);
             }
            // The lookup uses the raw IDTgID, so when no tag matches, _etagtyp and _nodeID keep 0.
            // If several rows match, the last one wins.
            DataRow[] drTag = TagDataTable.Select("TagID = '" + idAdd + "'");
            foreach (DataRow drTagDev in drTag)
             {
                _etagtyp = Convert.ToUInt16(drTagDev["Comport"]);
                _nodeID = Convert.ToUInt16(drTagDev["NodeID"]);
             }
            // The node's port and address are read into _BNxtWrd and _InOut. If no node matches,
            // both stay 0 and the status search below looks for port 0, address 0.
            DataRow[] drNode = NodeDataTable.Select("NdID = '" + _nodeID + "'");
            foreach (DataRow drNodeDev in drNode)
             {
                _BNxtWrd = Convert.ToUInt16(drNodeDev["NdPort"]);
                _InOut = Convert.ToUInt16(drNodeDev["NdAddr"]);
             }
            // Status tags are searched only when the data tag has a positive Comport. Every
            // matching tag with a positive ID is registered for the screen.
            if (_etagtyp > 0)
             {
                DataRow[] StsbitRow = TagDataTable.Select("StNodePort = '" + _BNxtWrd + "' AND StNodeAddr = '" + _InOut + "'");
                foreach (DataRow NewRow_S in StsbitRow)
                 {
                    _statusTagID = Convert.ToInt32(NewRow_S["TagID"]);
                    if (_statusTagID > 0)
                     {
                        Write_ScreenTag(Screen_no, _statusTagID);
                     }
                 }
             }
            _fclr = TrueRGBSupportColor(_fgClr);
            isTransparent = Convert.ToString(_drd[0]["Trans"]);
            // _fontIndex receives the font ID that is written in the font column.
            // The label position is always empty and fills two columns.
            _fontIndex = FontIndexcalc(_charfacenm);
            // The tuple order must match the columns of the statement that consumes
            // Dispdatabuilder. _dataFormatValue stays 0 here, and _lblpos stays empty.
            Dispdatabuilder.Append
            (
            "(" + "'" + ObjectID + "'" + "," + "'" + _DType + "'" + "," + "'" + _cmrPtLocRight + "'" + "," + "'" + _dataFormatValue + "'" + "," + "'" + _HdDflg + "'" + "," +
            "'" + _loLmt + "'" + "," + "'" + _hiLmt + "'" + "," + "'" + FirstOper + "'" + "," + "'" + FirstOperand + "'" + "," + "'" + ScndOper + "'" + "," + "'" + ScndOperand + "'" + "," +
            "'" + _fclr + "'" + "," + "'" + _fntsz + "'" + "," + "'" + _fontIndex + "'" + "," + "'" + lenofstr + "'" + "," + "'" + _lblpos + "'" + "," + "'" + _lblpos + "'" + "," +
            "'" + isBold + "'" + "," + "'" + _endalgnment + "'" + "," + "'" + _isbyteorderset + "'" + "," + "'" + valDTP + "'" + "," + "'" + _BEntry + "'" + "," + "'" + _BMode + "'" + "," + "'" + _BTagIDKeypad + "'" + "," + "'" + _BTagIDAuto + "'" + "," + "'" + _BTagIDTrigger + "'" +
            "),"
            );
         }
        sqlTran.Commit();
     }

    /// <summary>
    /// Builds the three parameters for one text label: the Txt value, the next text ID from the
    /// shared iTextID counter, and a language ID fixed at 1. It returns the list without running
    /// any command, and unlike the builders above it passes values as parameters rather than as
    /// quoted literals.
    /// </summary>
    private List<SQLiteParameter> ComboText_Entry(DataRow dr)
     {
        List<SQLiteParameter> sqlParam = new List<SQLiteParameter>();
        ushort languageID = 1;
        string txt = Convert.ToString(dr["Txt"]);
        sqlParam.Add(new SQLiteParameter("@TextLabel", txt));
        sqlParam.Add(new SQLiteParameter("@TextID", ++iTextID));
        sqlParam.Add(new SQLiteParameter("@LanguageID", languageID));
        return sqlParam;
     }
 }//class
