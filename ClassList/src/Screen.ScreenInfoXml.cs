/*
 * Moves one screen's header, associated-screen list, objects and keys between a Screen instance
 * and ADO.NET DataSets that are saved as XML beside the project file. ReadScreenInfoXML fills the
 * header struct and the QT-only colour and attachment fields from one ScreenInfo row. It then
 * hands the associated screens and the objects to other readers of the class. UpdateScreenInfoXML
 * rewrites the matching ScreenInfo row in place, while WriteScreenInfoXML appends a new row, and
 * each refills the AssociatedScrnInfo rows and accepts changes. WriteScreenObjectsXML and
 * WriteScreenKeysXML clear and refill a per-screen folder, writing one header row and one XML call
 * per shape or key. The bookmark byte is kept both in its own field and as the last byte of the
 * header's reserved array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassList
{
    //Member variable of this class include
    //FP3 - Prizm3ScreenStructure , object of screenobjstruct
    //FP4 - ev3ScreenStructure ,  object of Screenobjstruct

    //member variable of a FP3 screen object
    //shapes(FP3) - arrayListAssScreenNo

    //member variable of a FP4 screen object
    //uiScreenBgTrueColor,btGradient,uiGradient
    //shapes(FP4) - arrayLstAssScreenNo
    public partial class Screen
    {
        #region Read/Write SubRoutine
        /// <summary>
        /// This routine reads screen information of MT8 and QT screen
        /// This routine will get called irrespective of pObjectToRead value
        /// </summary>
        /// <param name="pFileStream">File Stream Object</param>
        /// <param name="iScreenCount">No of screen visited so far</param>
        /// <param name="pProductID">Product type from the projectinfo.pmi</param>
        /// <param name="pObjectToRead">True if objects to be added to
        /// object list False if only Screen information needs to be read.</param>
        /// <returns></returns>
        public bool ReadScreenInfoXML(FileStream pFileStream, int iScreenCount, short pProductID, bool pObjectToRead, DataRow drow, DataTable dsAssociatedScreen, DataTable pObjectTable, DataSet screenTask, DataSet ScreenKeyTask)
        {
            // The header is filled in this local and only assigned to _screenPrizm3 after every
            // column has been parsed, so a conversion failure leaves the header field as it was.
            // Fields such as fp4Password, _screenBookmarks and ScreenName are set directly on the
            // instance and do change before such a failure.
            Prizm3ScreenHeader prizm3ScreenHeader = new Prizm3ScreenHeader();
            // A new EV3Shape that receives nothing from the row; it is measured below and then
            // becomes _screenObject.
            var ev3ScreenStructure = new Shape.EV3Shape();

            // The stream's file name, minus its extension, becomes the project folder. For
            // example, "Demo.prj" gives "Demo", and then "Demo\<XProjectData>\", which is used
            // only as the log location in the catch block.
            FileInfo fie = new System.IO.FileInfo(pFileStream.Name);
            string strFileName = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(fie.Extension));
            string strFolderName = strFileName + "\\" + CommonConstants.XProjectData + "\\";
            try
            {
                // Marshal.SizeOf throws ArgumentException when a type has no marshalable layout.
                // That exception would land in the catch below and make the method return false
                // before any column is read.
                int nScreenTotalSize = Marshal.SizeOf(prizm3ScreenHeader);
                int nScreenobjTotalSize = Marshal.SizeOf(ev3ScreenStructure);

                //ReadScreenHeader MT8
                //screen bytes of a screen
                prizm3ScreenHeader._Reserved = new byte[11];
                // Every Convert call below throws on a DBNull cell or an out-of-range value, for
                // example a ScrnNo above 65535 for ToUInt16. The catch then logs the error and
                // returns false, so one bad column aborts the whole screen.
                prizm3ScreenHeader._ScreenBytes = Convert.ToInt32(drow["ScrnBytes"]);
                //screen number of a screen
                prizm3ScreenHeader.usScreenNumber = Convert.ToUInt16(drow["ScrnNo"]);
                //screen password 
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                    fp4Password = Convert.ToUInt32(drow["Pwd"]);
                else
                    prizm3ScreenHeader._Password = Convert.ToInt16(drow["Pwd"]);
                //Last bytes of total objects within a screen
                prizm3ScreenHeader._LBNoOfObjects = Convert.ToByte(drow["LBNoOfObj"]);
                //(Screen type and total objects count -9bits), 0 (1 bit ), total objects(4 bit), Screen type(2 bit)
                prizm3ScreenHeader._HBNoOfObectAndScreenType = Convert.ToByte(drow["HBNoOfObjAndScrnType"]);
                //total keys within a screen
                prizm3ScreenHeader._TotalKeys = Convert.ToInt16(drow["TlKeys"]);
                //total background screen tasks
                prizm3ScreenHeader._ToalBSTasks = Convert.ToByte(drow["TlBSTsks"]);
                //BG color index for a screen.
                prizm3ScreenHeader._ScreenBgColorIndex = Convert.ToByte(drow["ScrnBgColorIndex"]);
                //Total while screen tasks
                prizm3ScreenHeader._TotalWSTasks = Convert.ToInt16(drow["TlWSTsks"]);
                //Total active high tasks
                prizm3ScreenHeader._TotalAHTasks = Convert.ToInt16(drow["TlAHTsks"]);
                //Total size of screen objects
                prizm3ScreenHeader._AllObjectSize = Convert.ToInt32(drow["AllObjSz"]);


                //Total size of screen keys
                prizm3ScreenHeader._ScreenKeysSize = Convert.ToInt32(drow["ScrnKeysSz"]);
                //Total size of background screen tasks
                prizm3ScreenHeader._BSTasksSize = Convert.ToInt16(drow["BSTsksSz"]);
                //Total size of while screen tasks
                prizm3ScreenHeader._WSTasksSize = Convert.ToInt16(drow["WSTsksSz"]);
                //Total size of active high tasks
                prizm3ScreenHeader._AHTasksSize = Convert.ToInt16(drow["AHTsksSz"]);
                //Data Entries Keys
                prizm3ScreenHeader._DataEntries = Convert.ToByte(drow["DEntries"]);
                //Filler Byte

                prizm3ScreenHeader._FillerByte1 = Convert.ToByte(drow["FillerByte1"]);
                //size of screen data block
                prizm3ScreenHeader._ScreenBlocksSize = Convert.ToInt16(drow["ScrnBlksSz"]);
                //Total Associated screens
                prizm3ScreenHeader._TotalAssociatedScreens = Convert.ToByte(drow["TlAssocScrns"]);
                //Filler Byte
                prizm3ScreenHeader._FillerByte2 = Convert.ToByte(drow["FillerByte2"]);
                //base of screen, 0==Base screen, 1==Popup screen, 2==Toggle popup
                prizm3ScreenHeader._BasePopupType = Convert.ToByte(drow["BasePopupType"]);
                //Screen top left x coordinate
                prizm3ScreenHeader._TopLeftX = Convert.ToInt16(drow["TLX"]);
                //Screen top left y coordinate
                prizm3ScreenHeader._TopLeftY = Convert.ToInt16(drow["TLY"]);
                //Screen bottom right x coordinate
                prizm3ScreenHeader._BottomRightX = Convert.ToInt16(drow["BRX"]);
                //Screen bottom right y coordinate
                prizm3ScreenHeader._BottomRightY = Convert.ToInt16(drow["BRY"]);
                //Screen print output for columns
                prizm3ScreenHeader._ScreenPrintColumns = Convert.ToUInt16(drow["ScrnPrntCols"]);
                //Screen characters to print
                prizm3ScreenHeader._CharactersToPrint = Convert.ToUInt16(drow["ChrsToPrnt"]);
                //Screen local function keys
                prizm3ScreenHeader._NoOfLocalFunctionKeys = Convert.ToUInt16(drow["NoOfLclFuncKeys"]);
                //Bytesf or local function keys
                prizm3ScreenHeader._BytesForLocalFunctionKeys = Convert.ToUInt16(drow["BytesLclFuncKeys"]);
                //Reserved byte 
                prizm3ScreenHeader._ReservedOne = Convert.ToByte(drow["RsrvdOne"]);
                //Screen wait for Data
                prizm3ScreenHeader._BytesForWaitForPLCData = Convert.ToByte(drow["BytesWaitFrPLCData"]); ;
                //screen attribute bits defined
                if (drow.Table.Columns.Contains("Bookmrk"))
                    _screenBookmarks = Convert.ToByte(drow["Bookmrk"]);

                else
                {
                    // Rows without a Bookmrk column carry the bookmark in the Rsrvd string. That
                    // string is parsed into the 11-byte reserved array, and its last element is
                    // taken as the bookmark byte.
                    CommonConstants.StringToByteArray(drow["Rsrvd"].ToString(), prizm3ScreenHeader._Reserved);
                    _screenBookmarks = Convert.ToByte(prizm3ScreenHeader._Reserved[prizm3ScreenHeader._Reserved.Length - 1]);

                }
                // Both branches end with the last reserved byte equal to _screenBookmarks.
                // UpdateScreenInfoXML repeats the same assignment before saving, so the two copies
                // stay in step.
                prizm3ScreenHeader._Reserved[prizm3ScreenHeader._Reserved.Length - 1] = _screenBookmarks;
                //Screen Name
                ScreenName = drow["ScrnNm"].ToString();
                //Screen Type
                _screenType = Convert.ToByte(prizm3ScreenHeader._BasePopupType);
                // Optional columns are probed with Columns.Contains so that tables lacking them
                // still load. When a column is missing, the matching field keeps whatever value it
                // already had.
                if (drow.Table.Columns.Contains("ScrnDescp"))
                    ScreenDescription = drow["ScrnDescp"].ToString();
                // fp3 doesnt have support for access level
                if (CommonConstants.IsAccessLvlsupported(pProductID))
                {
                    //getting screen access level MT8
                    if (CommonConstants.ProjectReadVersion >= 84)
                    {

                        // The access level is read only when three things hold: the product
                        // supports it, ProjectReadVersion is at least 84, and the column exists.
                        // Otherwise _accessLevelScreen is left unchanged.
                        if (drow.Table.Columns.Contains("AccessLevel"))
                            _accessLevelScreen = Convert.ToByte(drow["AccessLevel"]);
                    }
                }



                //Reading product validation for QT Series product
                if (CommonConstants.IsProductSupportQTProduct(pProductID))
                {
                    // These QT-only fields are read only when pProductID is a QT product. A
                    // missing column leaves its field untouched, except Subject, which falls back
                    // to "".
                    if (drow.Table.Columns.Contains("ScrnBgTrClr"))
                        _uiScreenBgTrueColor = Convert.ToUInt32(drow["ScrnBgTrClr"]);
                    if (drow.Table.Columns.Contains("Gradient"))
                        _btGradient = Convert.ToByte(drow["Gradient"]);
                    if (drow.Table.Columns.Contains("GradientCol"))
                        _uiGradientTrueColor = Convert.ToUInt32(drow["GradientCol"]);
                    if (drow.Table.Columns.Contains("ScreenAttach"))
                    {
                        // A DBNull cell gives 0 instead of throwing, so ScreenAttach may be
                        // present but empty. ScreenCsvAttach is handled the same way below.
                        if (!DBNull.Value.Equals(drow["ScreenAttach"]))
                            _screenAttach = Convert.ToByte(drow["ScreenAttach"]);
                        else
                            _screenAttach = 0;
                    }
                    if (drow.Table.Columns.Contains("Subject"))
                    {
                        screensubject = Convert.ToString(drow["Subject"]);
                      
                    }
                    else
                        screensubject = "";
                    if (drow.Table.Columns.Contains("ScreenCsvAttach"))
                    {
                        if (!DBNull.Value.Equals(drow["ScreenCsvAttach"]))
                            _screenCSV = Convert.ToByte(drow["ScreenCsvAttach"]);
                        else
                            _screenCSV = 0;
                    }
                }
                //MT8 end

                //calculate total size of an object within a screen
                _screenTotalObjects = Convert.ToUInt16(prizm3ScreenHeader._LBNoOfObjects + ((prizm3ScreenHeader._HBNoOfObectAndScreenType & 0x3F) * 0X100));
                // The background index is reversed first, so the two-colour check below sees the
                // reversed value.
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    prizm3ScreenHeader._ScreenBgColorIndex = CommonConstants.ReverseByte(prizm3ScreenHeader._ScreenBgColorIndex);
                }
                // When the first dimension of the product colour table has length 2, a stored
                // index of 100 is replaced with 1. Every other index passes through unchanged.
                if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                {
                    if (prizm3ScreenHeader._ScreenBgColorIndex == 100)
                        prizm3ScreenHeader._ScreenBgColorIndex = 1;
                }
                // The empty EV3Shape from the top becomes the screen's object; none of the row
                // data went into it.
                _screenObject = ev3ScreenStructure;


                //Reading screen data
                _screenPrizm3 = prizm3ScreenHeader;

                //Read associated screen number for each screen header
                if (prizm3ScreenHeader._TotalAssociatedScreens > 0)
                    ReadAssociatedScreenNumbersXML(pFileStream, dsAssociatedScreen, System.Convert.ToInt32(prizm3ScreenHeader._TotalAssociatedScreens));

                // The block buffer is allocated zero-filled only for a positive size; a size of 0
                // or less leaves _screenBlockList as it was. The object count handed to
                // ReadScreenObjectsXML was built as LBNoOfObj + (HBNoOfObjAndScrnType & 0x3F) *
                // 0x100. For example, low byte 0x2C and high byte 0x41 give 44 + 1 * 256 = 300
                // objects.
                if (prizm3ScreenHeader._ScreenBlocksSize > 0)
                {
                    _screenBlockList = new byte[prizm3ScreenHeader._ScreenBlocksSize];
                }

                //Reading Objects from the screen(FP3)
                ReadScreenObjectsXML(pFileStream, _screenTotalObjects, pProductID, pObjectTable, screenTask, ScreenKeyTask);



                // SetTransparentProperty receives the index after both the reversal and the
                // two-colour remapping. DirtyFlag is raised only when the whole read, including
                // objects, succeeded.
                SetTransparentProperty(prizm3ScreenHeader._ScreenBgColorIndex);
                DirtyFlag = true;
            }

            catch (Exception ex)
            {
                // Any exception, including one from the associated-screen or object readers, is
                // logged against the project data folder and reported as false. Fields assigned
                // before the failure keep their new values.
                ExceptionLogger.Readlog(ex, "Error occured for Screen " + ScreenName + "(" + ScreenNumber + ")",
                    "Screen object Information read", strFolderName);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Copies the in-memory header back into the existing ScreenInfo row for this screen; if no
        /// row matches, nothing in the DataSet changes. Only the columns listed below are touched,
        /// so AccessLevel and the QT colour and attachment columns keep their stored values.
        /// </summary>
        public void UpdateScreenInfoXML(FileStream newFileStream, short pProductID, DataSet screenHeaders)
        {
            // ASCIIEncoding decodes any byte above 0x7F as '?'. Only reserved bytes in the 0–127
            // range survive the round trip through the Rsrvd text unchanged.
            ASCIIEncoding encod = new ASCIIEncoding();
            // The bookmark is copied into the last reserved byte before the reserved array is
            // turned into the Rsrvd text, keeping the older storage place current.
            _screenPrizm3._Reserved[_screenPrizm3._Reserved.Length - 1] = _screenBookmarks;
            DataTable scrnInfo = screenHeaders.Tables["ScreenInfo"];
            // The filter compares ScrnNo with ScreenNumber as a quoted literal. If several rows
            // match, only the first one is rewritten.
            DataRow[] updateRow = scrnInfo.Select("ScrnNo='" + ScreenNumber + "'");
            if (updateRow.Length > 0)
            {
                updateRow[0]["ScrnBytes"] = Prizm3ScreenStructure._ScreenBytes;
                updateRow[0]["ScrnNo"] = Prizm3ScreenStructure.usScreenNumber;
                // The password source is chosen by the current project product, not by pProductID.
                // A QT product stores the 32-bit fp4Password, while others store the 16-bit header
                // password.
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    updateRow[0]["Pwd"] = fp4Password;
                else
                    updateRow[0]["Pwd"] = Prizm3ScreenStructure._Password;
                updateRow[0]["LBNoOfObj"] = Prizm3ScreenStructure._LBNoOfObjects;
                updateRow[0]["HBNoOfObjAndScrnType"] = Prizm3ScreenStructure._HBNoOfObectAndScreenType;
                updateRow[0]["TlKeys"] = Prizm3ScreenStructure._TotalKeys;
                updateRow[0]["TlBSTsks"] = Prizm3ScreenStructure._ToalBSTasks;
                updateRow[0]["ScrnBgColorIndex"] = Prizm3ScreenStructure._ScreenBgColorIndex;
                updateRow[0]["TlWSTsks"] = Prizm3ScreenStructure._TotalWSTasks;
                updateRow[0]["TlAHTsks"] = Prizm3ScreenStructure._TotalAHTasks;
                updateRow[0]["AllObjSz"] = Prizm3ScreenStructure._AllObjectSize;
                updateRow[0]["ScrnKeysSz"] = Prizm3ScreenStructure._ScreenKeysSize;
                updateRow[0]["BSTsksSz"] = Prizm3ScreenStructure._BSTasksSize;
                updateRow[0]["WSTsksSz"] = Prizm3ScreenStructure._WSTasksSize;
                updateRow[0]["AHTsksSz"] = Prizm3ScreenStructure._AHTasksSize;
                updateRow[0]["DEntries"] = Prizm3ScreenStructure._DataEntries;
                updateRow[0]["FillerByte1"] = Prizm3ScreenStructure._FillerByte1;
                updateRow[0]["ScrnBlksSz"] = Prizm3ScreenStructure._ScreenBlocksSize;
                updateRow[0]["TlAssocScrns"] = Prizm3ScreenStructure._TotalAssociatedScreens;
                updateRow[0]["FillerByte2"] = Prizm3ScreenStructure._FillerByte2;
                updateRow[0]["BasePopupType"] = Prizm3ScreenStructure._BasePopupType;
                updateRow[0]["TLX"] = Prizm3ScreenStructure._TopLeftX;
                updateRow[0]["TLY"] = Prizm3ScreenStructure._TopLeftY;
                updateRow[0]["BRX"] = Prizm3ScreenStructure._BottomRightX;
                updateRow[0]["BRY"] = Prizm3ScreenStructure._BottomRightY;
                updateRow[0]["ScrnPrntCols"] = Prizm3ScreenStructure._ScreenPrintColumns;
                updateRow[0]["ChrsToPrnt"] = Prizm3ScreenStructure._CharactersToPrint;
                updateRow[0]["NoOfLclFuncKeys"] = Prizm3ScreenStructure._NoOfLocalFunctionKeys;
                updateRow[0]["BytesLclFuncKeys"] = Prizm3ScreenStructure._BytesForLocalFunctionKeys;
                updateRow[0]["RsrvdOne"] = Prizm3ScreenStructure._ReservedOne;
                updateRow[0]["BytesWaitFrPLCData"] = Prizm3ScreenStructure._BytesForWaitForPLCData;
                // The reserved bytes are stored as ASCII text, one character per byte, so zero
                // bytes become '\0' characters in the cell.
                updateRow[0]["Rsrvd"] = encod.GetString(Prizm3ScreenStructure._Reserved);
                // Bookmrk is written only when the table already has that column. Older tables
                // rely on the copy placed in the last Rsrvd character above.
                if (scrnInfo.Columns.Contains("Bookmrk"))
                    updateRow[0]["Bookmrk"] = _screenBookmarks;
                updateRow[0]["ScrnNm"] = ScreenName;
                updateRow[0]["ScrnDescp"] = ScreenDescription;
                // Associated rows are rebuilt only when the header count is above zero. The number
                // of inserted rows comes from _screenArrAssScreenNo.Count, not from the header
                // field, so the two can differ.
                if (Prizm3ScreenStructure._TotalAssociatedScreens > 0)
                {

                    //remove only associated screen of the current row
                    DataTable assScreens = screenHeaders.Tables["AssociatedScrnInfo"];

                    // Select returns a separate array, so removing its rows from the table inside
                    // the loop does not disturb the enumeration. Rows of other base screens are
                    // left alone.
                    DataRow[] dra = screenHeaders.Tables["AssociatedScrnInfo"].Select("BaseScrnNo='" + ScreenNumber + "'");
                    foreach (DataRow drNew in dra)
                        screenHeaders.Tables["AssociatedScrnInfo"].Rows.Remove(drNew);
                    //insert associated screen for the current row
                    for (int i = 0; i < this._screenArrAssScreenNo.Count; i++)
                    {

                        // Each entry of the associated list becomes one row pairing this screen as
                        // BaseScrnNo with the listed number as TemplateScrnNo.
                        DataRow drowAss = assScreens.NewRow();
                        drowAss["BaseScrnNo"] = ScreenNumber;
                        drowAss["TemplateScrnNo"] = _screenArrAssScreenNo[i];
                        screenHeaders.Tables["AssociatedScrnInfo"].Rows.Add(drowAss);
                    }

                }
                // AcceptChanges commits the edit: removed rows are detached and added or changed
                // rows become Unchanged before the DataSet is written out elsewhere.
                screenHeaders.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds a new ScreenInfo row from the in-memory state instead of looking one up. A second
        /// call for the same screen therefore adds a second row with the same ScrnNo.
        /// </summary>
        public void WriteScreenInfoXML(FileStream newFileStream, short pProductID, DataSet screenHeaders)
        {
            DataTable scrnInfo;
            scrnInfo = screenHeaders.Tables["ScreenInfo"];
            DataRow drow = scrnInfo.NewRow();
            // The columns mirror the ones ReadScreenInfoXML parses, so a row written here can be
            // read back into an equal header.
            drow["ScrnBytes"] = Prizm3ScreenStructure._ScreenBytes;
            drow["ScrnNo"] = Prizm3ScreenStructure.usScreenNumber;
            if(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                drow["Pwd"] = fp4Password;
            else
            drow["Pwd"] = Prizm3ScreenStructure._Password;
            drow["LBNoOfObj"] = Prizm3ScreenStructure._LBNoOfObjects;
            drow["HBNoOfObjAndScrnType"] = Prizm3ScreenStructure._HBNoOfObectAndScreenType;
            drow["TlKeys"] = Prizm3ScreenStructure._TotalKeys;
            drow["TlBSTsks"] = Prizm3ScreenStructure._ToalBSTasks;
            drow["ScrnBgColorIndex"] = Prizm3ScreenStructure._ScreenBgColorIndex;
            drow["TlWSTsks"] = Prizm3ScreenStructure._TotalWSTasks;
            drow["TlAHTsks"] = Prizm3ScreenStructure._TotalAHTasks;
            drow["AllObjSz"] = Prizm3ScreenStructure._AllObjectSize;
            drow["ScrnKeysSz"] = Prizm3ScreenStructure._ScreenKeysSize;
            drow["BSTsksSz"] = Prizm3ScreenStructure._BSTasksSize;
            drow["WSTsksSz"] = Prizm3ScreenStructure._WSTasksSize;
            drow["AHTsksSz"] = Prizm3ScreenStructure._AHTasksSize;
            drow["DEntries"] = Prizm3ScreenStructure._DataEntries;
            drow["FillerByte1"] = Prizm3ScreenStructure._FillerByte1;
            drow["ScrnBlksSz"] = Prizm3ScreenStructure._ScreenBlocksSize;
            drow["TlAssocScrns"] = Prizm3ScreenStructure._TotalAssociatedScreens;
            drow["FillerByte2"] = Prizm3ScreenStructure._FillerByte2;
            drow["BasePopupType"] = Prizm3ScreenStructure._BasePopupType;
            drow["TLX"] = Prizm3ScreenStructure._TopLeftX;
            drow["TLY"] = Prizm3ScreenStructure._TopLeftY;
            drow["BRX"] = Prizm3ScreenStructure._BottomRightX;
            drow["BRY"] = Prizm3ScreenStructure._BottomRightY;
            drow["ScrnPrntCols"] = Prizm3ScreenStructure._ScreenPrintColumns;
            drow["ChrsToPrnt"] = Prizm3ScreenStructure._CharactersToPrint;
            drow["NoOfLclFuncKeys"] = Prizm3ScreenStructure._NoOfLocalFunctionKeys;
            drow["BytesLclFuncKeys"] = Prizm3ScreenStructure._BytesForLocalFunctionKeys;
            drow["RsrvdOne"] = Prizm3ScreenStructure._ReservedOne;
            drow["BytesWaitFrPLCData"] = Prizm3ScreenStructure._BytesForWaitForPLCData;
            // Rsrvd is written empty because the bookmark now has its own column.
            // ReadScreenInfoXML prefers Bookmrk whenever that column exists, so the empty text is
            // not parsed on reload.
            drow["Rsrvd"] = "";
            // Unlike UpdateScreenInfoXML, this assignment does not check for the column first. The
            // DataRow indexer throws ArgumentException if ScreenInfo has no Bookmrk column.
            drow["Bookmrk"]=_screenBookmarks;
            drow["ScrnNm"] = ScreenName;
            drow["ScrnDescp"] = ScreenDescription;
            // AccessLevel is written whenever the product supports it. The reader additionally
            // requires ProjectReadVersion 84 or higher before it reads the value back.
            if (CommonConstants.IsAccessLvlsupported(pProductID))
            {
                drow["AccessLevel"] = _accessLevelScreen;
            }

            // The QT fields are gated on the current project product, while the access-level check
            // above uses pProductID. The reader gates the same fields on pProductID.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                drow["ScrnBgTrClr"] = _uiScreenBgTrueColor;
                drow["Gradient"] = _btGradient;
                drow["GradientCol"] = _uiGradientTrueColor;
                drow["ScreenAttach"] = _screenAttach;
                drow["Subject"] = screensubject;
                drow["ScreenCsvAttach"] = _screenCSV;
            }

            // The screen row is added before its associated rows. Both are then committed by the
            // single AcceptChanges at the end.
            screenHeaders.Tables["ScreenInfo"].Rows.Add(drow);
            // Unlike the update path, nothing is removed first, because this path assumes no
            // earlier associated rows for this screen.
            if (Prizm3ScreenStructure._TotalAssociatedScreens > 0)
            {
                DataTable assScreens = screenHeaders.Tables["AssociatedScrnInfo"];
                for (int i = 0; i < this._screenArrAssScreenNo.Count; i++)
                {
                    
                    DataRow drowAss = assScreens.NewRow();
                    drowAss["BaseScrnNo"] = ScreenNumber;
                    drowAss["TemplateScrnNo"] = _screenArrAssScreenNo[i];
                    screenHeaders.Tables["AssociatedScrnInfo"].Rows.Add(drowAss);
                }
            }
            // AcceptChanges marks all new rows Unchanged so that later Select and Remove calls in
            // UpdateScreenInfoXML work on committed rows.
            screenHeaders.AcceptChanges();
        }

        /// <summary>
        /// This routine writes screen object information of MT8, QT and above Prizm screen
        /// </summary>
        /// <param name="newFileStream">File Stream Current Object</param>
        /// <param name="pProductID">Product type from the projectinfo.pmi</param>
        public void WriteScreenObjectsXML(FileStream newFileStream, short pProductID, DataSet screenObjHeader, DataSet screenObjectTask)
        {
            // The target folder is <project file without extension>\<XProjectData>\Screens\<screen
            // number>. Every shape and the object header file of this screen go there.
            System.IO.FileInfo fie = new System.IO.FileInfo(newFileStream.Name);
            string strFileName = newFileStream.Name.Remove(newFileStream.Name.LastIndexOf(fie.Extension));
            //screen folder location
            string folderName = strFileName + "\\" + CommonConstants.XProjectData + "\\Screens\\" + Prizm3ScreenStructure.usScreenNumber;
            // The object header table is emptied and refilled with one row per shape written
            // below. Group members get rows of their own, and groups themselves get none.
            DataTable objectTable = screenObjHeader.Tables["ObjectHeader"];
            if (objectTable.Rows.Count > 0)
                objectTable.Rows.Clear();
            // An existing folder is emptied except for the two exception logs, and its subfolders
            // are deleted recursively. Any IO error ends the cleanup early without stopping the
            // write; a missing folder is created instead.
            if (Directory.Exists(folderName))
            {
                //all files except the exception logs are deleted, they will be written again
                string[] files = Directory.GetFiles(folderName);
                string[] dirctry = Directory.GetDirectories(folderName);
                try
                {
                    foreach (string file in files)
                    {
                        // The log names are matched by exact string, built the same way
                        // Directory.GetFiles returns paths under folderName.
                        if (file != folderName + "\\WExcp.fpe" && file != folderName + "\\RExcp.fpe")
                            File.Delete(file);
                    }

                    foreach (string dir in dirctry)
                    {
                        Directory.Delete(dir, true);
                    }
                }
                catch (Exception e)
                {
                }
            }
            else
                Directory.CreateDirectory(folderName);

            // Shapes are processed in list order, and that order is also the order of rows in the
            // object header. RegroupPolyShapeAfterWrite runs for every index at the end of each
            // pass, grouped or not.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Polygon and polyline groups are written as one Polygon/PolyLine, as in WriteScreenObjects.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP && (((Group)_screenShapes[i]).IsPolyGonGroup || ((Group)_screenShapes[i]).IsPolyLineGroup))
                    BreakPolyGroupForWrite(i);
                // _screenShapes[i] is read again after BreakPolyGroupForWrite, so the test sees
                // whatever entry now sits at index i.
                if (((Shape)_screenShapes[i])._shapeID == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {

                        try
                        {
                            // On fixed-grid products, outside a simulation save,
                            // SetWriteKeyPadCoordinate runs before the header values are copied
                            // and SetReadKeyPadCoordinate runs after the write. If the write
                            // throws, the catch skips the second call and the shape keeps its
                            // write-time coordinates.
                            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).SetWriteKeyPadCoordinate();//unavailable coordinates added
                            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).AdjustObjectCoordinatesForPictureObject_Write();//unavailable coordinates added
                            // The fresh EV3Shape is replaced at once by the member shape's own
                            // ev3ScreenObject. The header columns below are taken from that object
                            // after the coordinate adjustments above.
                            Shape.EV3Shape ev3ScreenObject = new Shape.EV3Shape();
                            ev3ScreenObject = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ev3ScreenObject;
                            DataRow updateObject;
                            updateObject = objectTable.NewRow();
                            updateObject["ScrnObjSz"] = ev3ScreenObject._ScreenObjectSize;
                            updateObject["ObjType"] = ev3ScreenObject._ObjectType;
                            updateObject["AdjByte"] = ev3ScreenObject._AdjustingByte;
                            updateObject["TLX"] = ev3ScreenObject._TopLeftX;
                            updateObject["TLY"] = ev3ScreenObject._TopLeftY;
                            updateObject["BRX"] = ev3ScreenObject._BottomRightX;
                            updateObject["BRY"] = ev3ScreenObject._BottomRightY;
                            updateObject["ObjNo"] = ev3ScreenObject._ObjectNumber;
                            updateObject["NoOfChainedObj"] = ev3ScreenObject._NumberOfAnotherChainedObject;
                            updateObject["Thickness"] = ev3ScreenObject._Thickness;
                            //For a QT series product write this property
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            {
                                //find the object wnd manipulate accordingly
                                updateObject["BGClr"] = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShapeBgTrueCol;
                                updateObject["FGClr"] = ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShapeFgTrueCol;
                            }
                            else
                            {
                                updateObject["BGClr"] = ev3ScreenObject._BGColor;
                                updateObject["FGClr"] = ev3ScreenObject._FGColor;
                            }

                            updateObject["FlshScrollSpd"] = ev3ScreenObject._FlashScrollSpeed;
                            updateObject["ZLvl"] = ev3ScreenObject._ZLevel;
                            updateObject["Brdr"] = ev3ScreenObject._Border;
                            updateObject["Animation"] = ev3ScreenObject._Animation;
                            updateObject["ColrAnimation"] = ev3ScreenObject._ColorAnimation;
                            // ObjID is stored as text so that the column accepts whatever type the
                            // ObjectID property returns.
                            updateObject["ObjID"] = Convert.ToString(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);


                            #region write shape logic

                            ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).WriteXML(newFileStream, folderName);

                            screenObjHeader.Tables["ObjectHeader"].Rows.Add(updateObject);
                            // AcceptChanges after each row commits the rows already written even
                            // if a later shape fails.
                            screenObjHeader.AcceptChanges();


                            #endregion

                            #region KeyPad Coordinates

                            if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).SetReadKeyPadCoordinate();//unavailable coordinates are mainted

                            #endregion
                        }
                        catch (Exception e)
                        {
                            // The failing member is logged with its shape ID and the screen name
                            // and number. The loop then continues with the next member of the
                            // group.
                            string strErr = "Error occured for object " + ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID.ToString() + "in group at Screen: " + ScreenName + "(" + ScreenNumber.ToString() + ")";
                            ExceptionLogger.log(e, strErr, CoreConstStrings.ExWrScrnObjGrpHdr, folderName + "\\");
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Same keypad-coordinate bracket as for group members: adjusted before the
                        // header is copied and restored after the write, except when an exception
                        // skips the restore.
                        if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                            ((Shape)_screenShapes[i]).SetWriteKeyPadCoordinate();//unacceptable coordinates added

                        if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
                            ((Shape)_screenShapes[i]).AdjustObjectCoordinatesForPictureObject_Write();//unacceptable coordinates added

                        // As for group members, the new EV3Shape is replaced at once by the
                        // shape's current header object.
                        Shape.EV3Shape ev3ScreenObject = new Shape.EV3Shape();
                        ev3ScreenObject = ((Shape)_screenShapes[i]).ev3ScreenObject;

                        #region Read shape logic with XML
                        string folderlocation = folderName;
                        #region changes for list comp
                        DataRow updateObject;
                        updateObject = objectTable.NewRow();
                        updateObject["ScrnObjSz"] = ev3ScreenObject._ScreenObjectSize;
                        updateObject["ObjType"] = ev3ScreenObject._ObjectType;
                        updateObject["AdjByte"] = ev3ScreenObject._AdjustingByte;
                        updateObject["TLX"] = ev3ScreenObject._TopLeftX;
                        updateObject["TLY"] = ev3ScreenObject._TopLeftY;
                        updateObject["BRX"] = ev3ScreenObject._BottomRightX;
                        updateObject["BRY"] = ev3ScreenObject._BottomRightY;
                        updateObject["ObjNo"] = ev3ScreenObject._ObjectNumber;
                        updateObject["NoOfChainedObj"] = ev3ScreenObject._NumberOfAnotherChainedObject;
                        updateObject["Thickness"] = ev3ScreenObject._Thickness;
                        //For a QT series product write this property
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            //find the object wnd manipulate accordingly
                            updateObject["BGClr"] = ((Shape)_screenShapes[i]).ShapeBgTrueCol;
                            updateObject["FGClr"] = ((Shape)_screenShapes[i]).ShapeFgTrueCol;
                        }
                        else
                        {
                            updateObject["BGClr"] = ev3ScreenObject._BGColor;
                            updateObject["FGClr"] = ev3ScreenObject._FGColor;
                        }

                        updateObject["FlshScrollSpd"] = ev3ScreenObject._FlashScrollSpeed;
                        updateObject["ZLvl"] = ev3ScreenObject._ZLevel;
                        updateObject["Brdr"] = ev3ScreenObject._Border;
                        updateObject["Animation"] = ev3ScreenObject._Animation;
                        updateObject["ColrAnimation"] = ev3ScreenObject._ColorAnimation;
                        updateObject["ObjID"] = Convert.ToString(((Shape)_screenShapes[i]).ObjectID);
                        ((Shape)_screenShapes[i]).WriteXML(newFileStream, folderlocation);
                        screenObjHeader.Tables["ObjectHeader"].Rows.Add(updateObject);
                        screenObjHeader.AcceptChanges();
                        #endregion
                        #endregion


                        #region Update Correct Keypad coordinates

                        if (CommonConstants.IsFixedGridSizeProduct(CommonConstants.ProductDataInfo.iProductID) && !CommonConstants.blSaveForSimulation)
                            ((Shape)_screenShapes[i]).SetReadKeyPadCoordinate();//unacceptable coordinates are maintained
                        #endregion
                    }
                    catch (Exception e)
                    {
                        // An ungrouped shape that fails is logged under the save header constant,
                        // and the loop moves on to the next index.
                        string strErr = "Error occured for object " + ((Shape)_screenShapes[i])._shapeID.ToString() + " at Screen: "
                                                            + ScreenName + "(" + ScreenNumber.ToString() + ")";
                        ExceptionLogger.log(e, strErr, CoreConstStrings.ExWrScrnSaveHdr, folderName + "\\");
                    }
                }
                // Undoes BreakPolyGroupForWrite for this index after the write. It runs even when
                // the shape was not a poly group or its write failed.
                RegroupPolyShapeAfterWrite(i);
            }
            // The whole screenObjHeader DataSet, not only the ObjectHeader table, is serialized
            // into this screen's folder under the objectHeader file name.
            string fileName = folderName + "\\" + CommonConstants.objectHeader;

            screenObjHeader.WriteXml(fileName);

            //only for supported product object tasked will be written
            if (!CommonConstants.IsProductSupportsKeypadOnly(pProductID))
                 WriteObjectTasksXML(newFileStream, screenObjectTask);

            // Stale ".obj" and "temp.obj" files for this screen are removed from under
            // ApplicationPath. That location is separate from the project folder written above.
            string label = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + screenobjfilename + ScreenNumber + ".obj";
            if (File.Exists(label))
                File.Delete(label);
            label = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + screenobjfilename + ScreenNumber + "temp.obj";

            if (File.Exists(label))
                File.Delete(label);
        }

        /// <summary>
        /// folderName here is a file path ending in KeysXMLFile. It is handed to each key and also
        /// used as the WriteXml target. When the screen has no keys, nothing is cleared or written
        /// and any existing keys file stays as it is.
        /// </summary>
        public void WriteScreenKeysXML(FileStream newFileStream, DataSet screenKeysTask, string TableName)
        {
            System.IO.FileInfo fie = new System.IO.FileInfo(newFileStream.Name);
            string strFileName = newFileStream.Name.Remove(newFileStream.Name.LastIndexOf(fie.Extension));
            string folderName = strFileName + "\\" + CommonConstants.XProjectData + "\\Screens\\" + Prizm3ScreenStructure.usScreenNumber
                + "\\" + CommonConstants.KeysXMLFile;
            if (_screenScreenKeys.Count > 0)
            {

                DataTable targetTable = screenKeysTask.Tables[TableName];
                // The named table is emptied so that it holds only the keys of this screen once
                // every key has written itself.
                targetTable.Rows.Clear();
                for (int i = 0; i < _screenScreenKeys.Count; i++)
                {
                    DataRow updateScreenKeys;
                    updateScreenKeys = targetTable.NewRow();
                    try
                    {
                        // The new row is passed to the key's WriteKeysXML together with the table
                        // name; this method never adds the row to the table itself.
                        _screenScreenKeys[i].WriteKeysXML(newFileStream, screenKeysTask, updateScreenKeys, TableName, folderName);
                    }
                    catch (Exception e)
                    {
                        // The key label uses the zero-based index, so the first key is logged as
                        // F0. The log location is the keys file path with a backslash appended.
                        string strErr = "Error occured for Screen key F" + i + " at Screen: "
                                               + ScreenName + "(" + ScreenNumber.ToString() + ")";
                        ExceptionLogger.log(e, strErr, CoreConstStrings.ExWrScrnKyTskHdr, folderName + "\\");
                    }


                }
                // The whole screenKeysTask DataSet is written to the keys file after every key has
                // been processed, including keys whose write failed.
                screenKeysTask.WriteXml(folderName);
            }
        }
        #endregion

        #region HelperFunction
        /// <summary>
        /// Maps an object type code to a display name through a fixed switch. For example, 91 gives
        /// "Polygon" and 10 gives "Rectangle", while a code with no case, such as 94, falls to
        /// "Default".
        /// </summary>
        private string GetShapeName(int objectType)
        {
            string shapeName = "";
            switch (objectType)
            {

                case 13:
                    {
                        shapeName = "Line";
                        break;
                    }
                case 11:
                    {
                        shapeName = "Ellipse";
                        break;
                    }
                case 10:
                    {
                        shapeName = "Rectangle";
                        break;
                    }
                case 12:
                    {
                        shapeName = "Round Rectangle";
                        break;
                    }
                case 91:
                    {
                        shapeName = "Polygon";
                        break;
                    }
                case 90:
                    {
                        shapeName = "Polyline";
                        break;
                    }
                case 92:
                    {
                        shapeName = "Arc";
                        break;
                    }
                case 93:
                    {
                        shapeName = "Pie";
                        break;
                    }
                case 61:
                    {
                        shapeName = "Bit Button";
                        break;
                    }
                case 63:
                    {
                        shapeName = "Word Button";
                        break;
                    }
                case 64:
                    {
                        shapeName = "Word Lamp";
                        break;
                    }
                case 21:
                    {
                        shapeName = "Single Bargraph";
                        break;
                    }
                case 8:
                    {
                        shapeName = "Date";
                        break;
                    }
                case 7:
                    {
                        shapeName = "Time";
                        break;
                    }
                case 41:
                    {
                        shapeName = "Mutilingual Text";
                        break;
                    }
                case 1:
                    {
                        shapeName = "Text";
                        break;
                    }
                case 66:
                    {
                        shapeName = "Multiple Bargraph";
                        break;
                    }
                case 0:
                    {
                        shapeName = "Bitmap";
                        break;
                    }
                case 96:
                    {
                        shapeName = "Picture";
                        break;
                    }
                case 65:
                    {
                        shapeName = "Analogmeter";
                        break;
                    }
                case 67:
                    {
                        shapeName = "Keypad";
                        break;
                    }
                case 68:
                    {
                        shapeName = "Trend";
                        break;
                    }
                case 69:
                    {
                        shapeName = "Historical Trend";
                        break;
                    }
                case 97:
                    {
                        shapeName = "XY Plot";
                        break;
                    }
                case 16:
                    {
                        shapeName = "Alarm";
                        break;
                    }
                case 42:
                    {
                        shapeName = "Keypad Password";
                        break;
                    }
                case 45:
                    {
                        shapeName = "Edit Password";
                        break;
                    }
                case 46:
                    {
                        shapeName = "Ascii Keypad";
                        break;
                    }
                case 95:
                    {
                        shapeName = "Custom Keypad";
                        break;
                    }
                case 98:
                    {
                        shapeName = "Advanced Custom keypad";
                        break;
                    }

                case 2:
                    {
                        shapeName = "Coil Data Entry";
                        break;
                    }
                case 3:
                    {
                        shapeName = "Register Data Entry";
                        break;
                    }
                case 4:
                    {
                        shapeName = "Display Data Coil";
                        break;
                    }
                case 5:
                    {
                        shapeName = "Display Data Register";
                        break;
                    }
                case 6:
                    {
                        shapeName = "Message Display Data";
                        break;
                    }
                case 101:
                    {
                        shapeName = "Cursor";
                        break;
                    }
                    case 106:
                    {
                        shapeName = "EmailLog";
                        break;
                    }
                case 107:
                    {
                        shapeName = "Advance Analog Meter";
                        break;
                    }
                case 108:
                    {
                        shapeName = "Advanced Bargraph";
                        break;
                    }
                case 109:
                    {
                        shapeName = "Scale";
                        break;
                    }
                // Any code not listed above, including negative values, returns the literal
                // "Default" rather than an empty string.
                default:
                    {
                        shapeName = "Default";
                        break;
                    }
            }
            // The result is always non-empty, because every case and the default branch assign a
            // name before returning.
            return shapeName;
        }
        #endregion
    }
}
